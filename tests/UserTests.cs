/*
 * Exercises every IUser job through the BLL User class directly, using a GUID-based name so reruns
 * never collide.
 */
using System.Data;
using EvmeVex.BLL;
using EvmeVex.Model;
using Xunit;

namespace EvmeVex.Tests
{
    public class UserTests
    {
        [Fact]
        public void RunsTheFiveJobsOnTheAccessPath()
        {
            User user = new User();
            string name = "user" + System.Guid.NewGuid().ToString("N");
            UserInfo info = new UserInfo(name, 0);
            info.UserPass = "old";
            Assert.True(user.CheckUser(name));
            Assert.Equal(1, user.InsertUser(info));
            Assert.False(user.CheckUser(name));

            // Expects the new user in the first row, so it relies on SelectUser listing it first.
            DataRow row = user.SelectUser().Rows[0];
            Assert.Equal(name, row["UserName"]);
            // Convert.ToInt32 accepts whatever integer type the Id column comes back as.
            int id = System.Convert.ToInt32(row["Id"]);
            info.UserPass = "new";
            Assert.Equal(1, user.UpdateUser(id, info));
            Assert.Equal("new", user.SelectUser().Rows[0]["UserPass"]);

            Assert.Equal(1, user.DeleteUser(id));
            Assert.True(user.CheckUser(name));
        }
    }
}

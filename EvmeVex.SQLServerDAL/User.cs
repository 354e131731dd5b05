/*
 * Reads and writes the [User] table in SQL Server through SqlHelper, passing DBConfig.SqlStr as
 * the connection string on each call. Each method formats the table name into one SQL text and
 * returns SqlHelper's result: a count, an affected-row count or a DataTable.
 */
using System.Data;
using System.Data.SqlClient;
using EvmeVex.Common;
using EvmeVex.DALFactory;
using EvmeVex.Model;

using EvmeVex.DALProfile;

namespace EvmeVex.SQLServerDAL
{
    public class User : IUser
    {
        /// <summary>
        /// Brackets are needed because User is a reserved word in SQL Server.
        /// </summary>
        private string tableName = "[User]";

        /// <summary>
        /// Returns the number of rows with this exact name, so 0 means it is unused; null is
        /// matched as an empty string.
        /// </summary>
        public int CheckUser(string userName)
        {
            return (int)(SqlHelper.ExecuteScalar(DBConfig.SqlStr,
                CommandType.Text, 
                string.Format("Select count(1) From {0} Where UserName=@UserName",
                    tableName),
                new SqlParameter("@UserName", userName ?? string.Empty)));
        }

        public int InsertUser(UserInfo userInfo)
        {
            return SqlHelper.ExecuteNonQuery(DBConfig.SqlStr,
                CommandType.Text,
                string.Format("Insert Into {0}(UserName,UserPass) Values(@UserName,@UserPass)", 
                    tableName),
                new SqlParameter("@UserName", userInfo.UserName ?? string.Empty),
                new SqlParameter("@UserPass", userInfo.UserPass ?? string.Empty));
        }

        /// <summary>
        /// Only the password changes; the id is formatted into the text, the password passed as a
        /// parameter.
        /// </summary>
        public int UpdateUser(int id, UserInfo userInfo)
        {
             return SqlHelper.ExecuteNonQuery(DBConfig.SqlStr,
                CommandType.Text,
                string.Format("Update {0} Set UserPass=@UserPass Where Id={1}", 
                    tableName, 
                    id.ToString()),
                new SqlParameter("@UserPass", userInfo.UserPass ?? string.Empty));
        }

        public int DeleteUser(int id)
        {
            return SqlHelper.ExecuteNonQuery(DBConfig.SqlStr,
                CommandType.Text,
                string.Format("Delete From {0} Where Id={1}",
                    tableName,
                    id.ToString()));
        }

        /// <summary>
        /// Newest ids come first, with every column of the table.
        /// </summary>
        public DataTable SelectUser()
        {
            return SqlHelper.Execute(DBConfig.SqlStr,
                CommandType.Text,
                string.Format("Select * From {0} Order By Id Desc",
                    tableName));
        }
    }
}

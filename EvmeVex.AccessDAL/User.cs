/*
 * Reads and writes the bracketed User table in an Access database over OleDb, with every query run
 * against DBConfig.AccessStr through AccessHelper. Each method formats the table name into the SQL
 * text and sends user values as parameters, swapping null strings for empty ones.
 */
using EvmeVex.Common;
using EvmeVex.DALFactory;
using EvmeVex.DALProfile;
using EvmeVex.Model;

using System.Data;
using System.Data.OleDb;

namespace EvmeVex.AccessDAL {
    public class User : IUser {
        /// <summary>
        /// Brackets make Access read the name as a table identifier.
        /// </summary>
        private string tableName = "[User]"; 

        /// <summary>
        /// Returns how many rows have this exact name, so 0 means the name is free.
        /// </summary>
        public int CheckUser(string userName) {
            return (int)AccessHelper.ExecuteScalar(DBConfig.AccessStr, CommandType.Text, string.Format(
                "Select count(1) From {0} Where UserName=@UserName", tableName),
                new OleDbParameter("@UserName", userName ?? string.Empty));
        }

        public int InsertUser(UserInfo userInfo) {
            // OleDb binds parameters by position, not name, so they must follow the placeholder
            // order.
            return AccessHelper.ExecuteNonQuery(DBConfig.AccessStr, CommandType.Text, string.Format(
                "Insert Into {0}(UserName,UserPass) Values(@UserName,@UserPass)", tableName),
                new OleDbParameter("@UserName", userInfo.UserName ?? string.Empty),
                new OleDbParameter("@UserPass", userInfo.UserPass ?? string.Empty));
        }

        /// <summary>
        /// Only the password changes; the integer id goes straight into the SQL text.
        /// </summary>
        public int UpdateUser(int id, UserInfo userInfo) {
            return AccessHelper.ExecuteNonQuery(DBConfig.AccessStr, CommandType.Text, string.Format(
                "Update {0} Set UserPass=@UserPass Where Id={1}", tableName, id.ToString()),
                new OleDbParameter("@UserPass", userInfo.UserPass ?? string.Empty));
        }

        public int DeleteUser(int id) {
            return AccessHelper.ExecuteNonQuery(DBConfig.AccessStr, CommandType.Text, string.Format(
                "Delete From {0} Where Id={1}", tableName, id.ToString()));
        }

        /// <summary>
        /// Newest rows come first, since Id is sorted descending.
        /// </summary>
        public DataTable SelectUser() {
            return AccessHelper.Execute(DBConfig.AccessStr, CommandType.Text, string.Format(
                "Select * From {0} Order By Id Desc", tableName));
        }
    }
}

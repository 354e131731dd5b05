/*
 * Mirrors the Access helper for SqlClient. Each call opens its own connection in PrepareCommand,
 * runs one command and disposes the connection on leaving the using block. Callers get back only a
 * value, a row count or a filled table.
 */
using System.Data;
using System.Data.SqlClient;

namespace EvmeVex.DALProfile
{
    public static class SqlHelper
    {
        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // The scalar is read while the connection is still open; only the value survives
                // the dispose.
                return PrepareCommand(conn, cmdType, cmdText, commandParameters).ExecuteScalar();
            }
        }

        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                return PrepareCommand(conn, cmdType, cmdText, commandParameters).ExecuteNonQuery();
            }
        }

        public static DataTable Execute(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter(PrepareCommand(conn, cmdType, cmdText, commandParameters)).Fill(dt);
                return dt;
            }
        }

        private static SqlCommand PrepareCommand(SqlConnection conn, CommandType cmdType, string cmdText, SqlParameter[] commandParameters)
        {
            // Because the command is built on a connection opened here, it is only usable inside
            // the caller's using block.
            conn.Open();
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            cmd.Parameters.AddRange(commandParameters);
            return cmd;
        }
    }
}

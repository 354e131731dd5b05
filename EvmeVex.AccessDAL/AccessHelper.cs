/*
 * Runs one OleDb command per call. Each public method opens a new connection through
 * PrepareCommand and runs the command as a scalar, a row count or a filled DataTable. The using
 * block then disposes the connection, so nothing stays open between calls.
 */
using System.Data;
using System.Data.OleDb;

namespace EvmeVex.DALProfile
{
    public static class AccessHelper
    {
        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                return PrepareCommand(conn, cmdType, cmdText, commandParameters).ExecuteScalar();
            }
        }

        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                return PrepareCommand(conn, cmdType, cmdText, commandParameters).ExecuteNonQuery();
            }
        }

        public static DataTable Execute(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                DataTable dt = new DataTable();
                // Fill runs inside the using block, so the table is complete before the connection
                // closes; the DataTable is returned after that.
                new OleDbDataAdapter(PrepareCommand(conn, cmdType, cmdText, commandParameters)).Fill(dt);
                return dt;
            }
        }

        private static OleDbCommand PrepareCommand(OleDbConnection conn, CommandType cmdType, string cmdText, OleDbParameter[] commandParameters)
        {
            // The connection is opened here rather than by the caller, so every public method must
            // wrap it in using; the returned command is bound to that open connection.
            conn.Open();
            OleDbCommand cmd = new OleDbCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            cmd.Parameters.AddRange(commandParameters);
            return cmd;
        }
    }
}

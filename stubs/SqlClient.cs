// Stand-in for SQL Server's provider, which has no engine on this machine: stubs/Sqlite.cs runs
// each command on SQLite.
using EvmeVex.Stubs;

namespace System.Data.SqlClient
{
    public class SqlParameter : Tuple<string, object>
    {
        public SqlParameter(string parameterName, object value) : base(parameterName, value) { }
    }

    public class SqlConnection : Connection
    {
        public SqlConnection(string connectionString) : base(connectionString) { }
    }

    public class SqlCommand : Command
    {
        public SqlCommand(string cmdText, SqlConnection connection) : base(cmdText, connection) { }
    }

    public class SqlDataAdapter : DataAdapter
    {
        public SqlDataAdapter(SqlCommand selectCommand) : base(selectCommand) { }
    }
}

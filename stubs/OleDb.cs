// Stand-in for the Access engine's OleDb provider, which has no engine on this machine:
// stubs/Sqlite.cs runs each command on SQLite.
using EvmeVex.Stubs;

namespace System.Data.OleDb
{
    public class OleDbParameter : Tuple<string, object>
    {
        public OleDbParameter(string parameterName, object value) : base(parameterName, value) { }
    }

    public class OleDbConnection : Connection
    {
        public OleDbConnection(string connectionString) : base(connectionString) { }
    }

    public class OleDbCommand : Command
    {
        public OleDbCommand(string cmdText, OleDbConnection connection) : base(cmdText, connection) { }
    }

    public class OleDbDataAdapter : DataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) : base(selectCommand) { }
    }
}

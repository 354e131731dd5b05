// Stand-in for the SQL Server and Access engines, which can't be had here: the types of SqlClient.cs
// and OleDb.cs derive from these, which run each command on SQLite through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace EvmeVex.Stubs
{
    public class Connection : IDisposable
    {
        internal SqliteConnection sqlite;

        public Connection(string connectionString)
        {
            sqlite = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            sqlite.Open();
            // A new file has no User table: it is made here, with one administrator while it is empty.
            SqliteCommand cmd = new SqliteCommand("Create Table If Not Exists [User](Id integer primary key autoincrement, "
                + "UserName text, UserPass text, [Level] int default 0); Insert Into [User](UserName,UserPass,[Level]) "
                + "Select @UserName,@UserPass,2 Where Not Exists(Select 1 From [User])", sqlite);
            cmd.Parameters.AddWithValue("@UserName", "admin");
            cmd.Parameters.AddWithValue("@UserPass", "admin");
            cmd.ExecuteNonQuery();
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }
    }

    public class Command
    {
        public CommandType CommandType;
        public List<Tuple<string, object>> Parameters = new List<Tuple<string, object>>();
        private string cmdText;
        private Connection connection;

        public Command(string cmdText, Connection connection)
        {
            this.cmdText = cmdText;
            this.connection = connection;
        }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = new SqliteCommand(cmdText, connection.sqlite);
            cmd.CommandType = CommandType;
            foreach (Tuple<string, object> p in Parameters)
                cmd.Parameters.AddWithValue(p.Item1, p.Item2);
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            return ToSqlite().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            // SQLite gives COUNT as a long, where SQL Server and Access give an int.
            object obj = ToSqlite().ExecuteScalar();
            return obj is long ? (object)Convert.ToInt32(obj) : obj;
        }
    }

    public class DataAdapter
    {
        private Command command;

        public DataAdapter(Command command)
        {
            this.command = command;
        }

        public int Fill(DataTable dataTable)
        {
            return new SqliteDataAdapter(command.ToSqlite()).Fill(dataTable);
        }
    }
}

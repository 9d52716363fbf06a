// Stand-in for System.Data.OleDb: the Access database engine (Jet/ACE OLE DB), which Mono lacks.
// An .MDB file here is an SQLite database; every call hands on to Mono.Data.Sqlite. Only the
// members the programs call are here. The SQL is passed through as it is; positional '?'
// parameters stay positional, whatever name AddWithValue is given.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbException : DbException
    {
        public OleDbException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            Sqlite = new SqliteConnection("Data Source=" + DataSourcePath(connectionString) + ";FailIfMissing=True");
        }

        /// <summary>
        /// The "Data Source=" part of an OLE DB connection string. An absolute path joined with
        /// backslashes takes them as separators; a relative one is a file name as it is.
        /// </summary>
        private static string DataSourcePath(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    string path = part.Substring(eq + 1).Trim();
                    return path.StartsWith("/") ? path.Replace('\\', '/') : path;
                }
            }
            return "";
        }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            try
            {
                Sqlite.Open();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public void Close()
        {
            Sqlite.Close();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        /// <summary>Jet binds by position, so the name is not handed on.</summary>
        public void AddWithValue(string parameterName, object value)
        {
            command.Parameters.Add(new SqliteParameter { Value = value });
        }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand command = new SqliteCommand();
        private OleDbConnection connection;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
            Parameters = new OleDbParameterCollection(command);
        }

        public string CommandText
        {
            get { return command.CommandText; }
            set { command.CommandText = value; }
        }

        public OleDbConnection Connection
        {
            get { return connection; }
            set
            {
                connection = value;
                command.Connection = value == null ? null : value.Sqlite;
            }
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbDataReader ExecuteReader()
        {
            try
            {
                return new OleDbDataReader(command.ExecuteReader());
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public int ExecuteNonQuery()
        {
            try
            {
                return command.ExecuteNonQuery();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public void Dispose()
        {
            // The SQLite command stays alive for a reader that is still open on it.
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public object this[int ordinal]
        {
            get { return reader[ordinal]; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public int GetOrdinal(string name)
        {
            return reader.GetOrdinal(name);
        }

        public bool IsDBNull(int ordinal)
        {
            return reader.IsDBNull(ordinal);
        }

        public int GetInt32(int ordinal)
        {
            return reader.GetInt32(ordinal);
        }

        public string GetString(int ordinal)
        {
            return reader.GetString(ordinal);
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}

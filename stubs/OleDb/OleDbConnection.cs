// Stand-in for System.Data.OleDb.OleDbConnection (the Jet OLE DB provider over SQLite): a connection
// string "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=<file>" opens <file> as an SQLite database.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection, ICloneable
    {
        string connectionString = "";
        ConnectionState state = ConnectionState.Closed;
        internal SqliteConnection Inner;
        internal OleDbTransaction CurrentTransaction;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            // Any text is stored as is, and nothing is parsed until Open reads Data Source. The
            // provider class checks the string when it is set and rejects one that names no OLE DB
            // provider. Here the Provider keyword is never used to open the file.
            set
            {
                if (state != ConnectionState.Closed)
                    throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property while the connection (state=Open).");
                connectionString = value ?? "";
            }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string DataSource
        {
            get { return FileOf(connectionString); }
        }

        public string Provider
        {
            get { return ValueOf(connectionString, "Provider"); }
        }

        /// <summary>
        /// A fixed string, even while the connection is closed. The provider reports the version of
        /// the open data source and throws when the connection is closed.
        /// </summary>
        public override string ServerVersion
        {
            get { return "04.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return state; }
        }

        // The value of one "key=value" item of a connection string ("" when missing).
        internal static string ValueOf(string connString, string key)
        {
            foreach (string part in (connString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0)
                    continue;
                if (part.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim().Trim('"', '\'');
            }
            return "";
        }

        internal static string FileOf(string connString)
        {
            return ValueOf(connString, "Data Source");
        }

        public override void Open()
        {
            if (state != ConnectionState.Closed)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            string file = DataSource;
            if (file == "")
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            if (!File.Exists(file))
                throw new OleDbException("Could not find file '" + file + "'.");
            SqliteConnection c = new SqliteConnection("Data Source=" + file);
            try
            {
                c.Open();
            }
            catch (Exception e)
            {
                c.Dispose();
                throw new OleDbException("Unrecognized database format '" + file + "'.", e);
            }
            Inner = c;
            state = ConnectionState.Open;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (state == ConnectionState.Closed)
                return;
            CurrentTransaction = null;
            Inner.Close();
            Inner.Dispose();
            Inner = null;
            state = ConnectionState.Closed;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public new OleDbTransaction BeginTransaction()
        {
            return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return (OleDbTransaction)BeginDbTransaction(isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (state != ConnectionState.Open)
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
            // The isolation level is only stored in the OleDbTransaction. The SQLite transaction
            // is begun without it.
            CurrentTransaction = new OleDbTransaction(this, Inner.BeginTransaction(), isolationLevel);
            return CurrentTransaction;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand("", this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public object Clone()
        {
            return new OleDbConnection(connectionString);
        }

        // Whether the open database has a saved query (a view) of this name.
        internal bool HasQuery(string name)
        {
            using (SqliteCommand c = Inner.CreateCommand())
            {
                c.CommandText = "SELECT count(*) FROM sqlite_master WHERE type='view' AND name=@n COLLATE NOCASE";
                c.Parameters.Add(new SqliteParameter("@n", (object)name));
                return Convert.ToInt64(c.ExecuteScalar()) > 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}

// Stand-in for System.Data.OleDb.OleDbCommand (the Jet OLE DB provider over SQLite): runs the Jet SQL
// this program writes on the connection's SQLite file (translated by JetSql), with positional parameters.
// "Exec name" and CommandType.StoredProcedure run a saved select query (a view); a query that is not in
// the database fails as Jet fails.
using System.ComponentModel;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand, ICloneable
    {
        static readonly Regex noSuchColumn = new Regex(@"no such column: ([A-Za-z_][A-Za-z0-9_]*)\s*$");

        string commandText = "";
        OleDbConnection connection;
        OleDbTransaction transaction;
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            CommandType = CommandType.Text;
            CommandTimeout = 30;
            UpdatedRowSource = UpdateRowSource.Both;
            DesignTimeVisible = true;
        }

        public OleDbCommand(string cmdText)
            : this()
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
            : this(cmdText)
        {
            Connection = connection;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
            : this(cmdText, connection)
        {
            Transaction = transaction;
        }

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? ""; }
        }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; }

        public new OleDbConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OleDbConnection)value; }
        }

        public new OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        public new OleDbTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (OleDbTransaction)value; }
        }

        [DefaultValue(true)]
        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        /// <summary>
        /// Does nothing, unlike the provider's Cancel, which asks the data source to stop a running
        /// command; here every Execute call has already read its whole result before it returns.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing and accepts a closed or unset connection, unlike the provider's Prepare,
        /// which builds a prepared form of the command on the data source and throws when the
        /// connection is not open.
        /// </summary>
        public override void Prepare()
        {
        }

        public new OleDbParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            OleDbDataReader r = Run("ExecuteNonQuery", CommandBehavior.Default);
            r.Close();
            return r.RecordsAffected;
        }

        public override object ExecuteScalar()
        {
            OleDbDataReader r = Run("ExecuteScalar", CommandBehavior.Default);
            try
            {
                if (r.FieldCount > 0 && r.Read())
                    return r.GetValue(0);
                return null;
            }
            finally
            {
                r.Close();
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            return Run("ExecuteReader", CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return Run("ExecuteReader", behavior);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Run("ExecuteReader", behavior);
        }

        // The Jet statement for this command: saved queries and tables named by CommandType too.
        JetSql Statement()
        {
            string text = commandText.Trim();
            if (CommandType == CommandType.StoredProcedure)
                return SavedQuery(text);
            if (CommandType == CommandType.TableDirect)
                return JetSql.Parse("SELECT * FROM [" + text + "]");
            JetSql sql = JetSql.Parse(text);
            string verb = sql.Verb;
            if (verb == "EXEC" || verb == "EXECUTE")
                return SavedQuery(sql.ProcName);
            return sql;
        }

        JetSql SavedQuery(string name)
        {
            name = name.Trim().TrimStart('[').TrimEnd(']');
            if (name == "" || !connection.HasQuery(name))
                throw new OleDbException("The Microsoft Jet database engine cannot find the input table or query '"
                                         + name + "'.  Make sure it exists and that its name is spelled correctly.");
            return JetSql.Parse("SELECT * FROM [" + name + "]");
        }

        OleDbDataReader Run(string method, CommandBehavior behavior)
        {
            if (connection == null)
                throw new InvalidOperationException(method + ": Connection property has not been initialized.");
            if (connection.State != ConnectionState.Open)
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
            JetSql sql = Statement();
            // SQLite reports a name it cannot resolve as "no such column", where Jet takes such a
            // name as a parameter. So when MarkParameter accepts that name, the loop renders the
            // statement again, with one more positional parameter, and reruns it. Any other SQLite
            // error becomes an OleDbException.
            while (true)
            {
                int needed = sql.ParamCount;
                if (needed > parameters.Count)
                    throw new OleDbException("No value given for one or more required parameters.");
                using (SqliteCommand cmd = connection.Inner.CreateCommand())
                {
                    cmd.CommandText = sql.Render();
                    cmd.CommandTimeout = CommandTimeout;
                    OleDbTransaction tx = transaction ?? connection.CurrentTransaction;
                    if (tx != null && tx.Inner != null)
                        cmd.Transaction = tx.Inner;
                    for (int i = 0; i < needed; i++)
                        cmd.Parameters.Add(new SqliteParameter("@p" + i, parameters[i].StoreValue()));
                    try
                    {
                        OleDbConnection closeWith = (behavior & CommandBehavior.CloseConnection) != 0 ? connection : null;
                        return OleDbDataReader.Load(cmd, closeWith);
                    }
                    catch (SqliteException e)
                    {
                        Match m = noSuchColumn.Match(e.Message);
                        if (m.Success && sql.MarkParameter(m.Groups[1].Value))
                            continue;
                        throw new OleDbException(Message(e), e);
                    }
                }
            }
        }

        static string Message(SqliteException e)
        {
            string m = e.Message ?? "";
            if (m.StartsWith("SQLite error"))
                m = m.Substring("SQLite error".Length).Trim();
            return m;
        }

        public object Clone()
        {
            OleDbCommand c = new OleDbCommand(commandText, connection, transaction);
            c.CommandType = CommandType;
            c.CommandTimeout = CommandTimeout;
            c.UpdatedRowSource = UpdatedRowSource;
            c.DesignTimeVisible = DesignTimeVisible;
            foreach (OleDbParameter p in parameters)
                c.Parameters.Add((OleDbParameter)p.Clone());
            return c;
        }
    }
}

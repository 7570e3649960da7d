// Stand-in for System.Data.OleDb.OleDbTransaction (the Jet OLE DB provider over SQLite): a transaction
// on the connection's SQLite file.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// No Begin methods for nested transactions here, unlike the real OleDbTransaction, which
    /// offers Begin() and Begin(IsolationLevel).
    /// </summary>
    public sealed class OleDbTransaction : DbTransaction
    {
        readonly OleDbConnection connection;
        readonly IsolationLevel level;
        internal SqliteTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner, IsolationLevel level)
        {
            this.connection = connection;
            this.level = level;
            Inner = inner;
        }

        public new OleDbConnection Connection
        {
            get { return connection; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return level; }
        }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Inner != null)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}

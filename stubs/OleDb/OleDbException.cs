// Stand-in for System.Data.OleDb.OleDbException (the Jet OLE DB provider over SQLite): the error the
// engine raises for a statement it cannot run.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message)
            : base(message)
        {
        }

        internal OleDbException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}

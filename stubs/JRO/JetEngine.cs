// Stand-in for JRO (Microsoft Jet and Replication Objects) JetEngine: CompactDatabase writes a compacted
// copy of the source database (an SQLite file, see stubs/OleDb) to the destination's file (VACUUM INTO).
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    public class JetEngineClass : JetEngine
    {
        public virtual void CompactDatabase(string SourceConnection, string Destconnection)
        {
            string source = FileOf(SourceConnection);
            string dest = FileOf(Destconnection);
            if (!File.Exists(source))
                throw new IOException("Could not find file '" + source + "'.");
            if (dest == "" || File.Exists(dest))
                throw new IOException("Database already exists: '" + dest + "'.");
            using (SqliteConnection c = new SqliteConnection("Data Source=" + source))
            {
                c.Open();
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    cmd.CommandText = "VACUUM INTO '" + dest.Replace("'", "''") + "'";
                    cmd.ExecuteNonQuery();
                }
                c.Close();
            }
        }

        // The file of a Jet connection string's "Data Source=" item.
        static string FileOf(string connection)
        {
            foreach (string part in (connection ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim().Trim('"', '\'');
            }
            return "";
        }
    }
}

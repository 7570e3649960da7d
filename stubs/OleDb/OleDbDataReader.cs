// Stand-in for System.Data.OleDb.OleDbDataReader (the Jet OLE DB provider over SQLite): the rows of one
// statement, read whole from SQLite, each column in the .NET type of its declared Jet type
// (GUID -> Guid, Yes/No -> Boolean, dates -> DateTime, memo -> string, OLE object -> byte[]).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly string[] names;
        readonly string[] declared;
        readonly Type[] types;
        readonly List<object[]> rows;
        readonly int recordsAffected;
        readonly OleDbConnection closeWith;
        int current = -1;
        bool closed;

        OleDbDataReader(string[] names, string[] declared, Type[] types, List<object[]> rows,
                        int recordsAffected, OleDbConnection closeWith)
        {
            this.names = names;
            this.declared = declared;
            this.types = types;
            this.rows = rows;
            this.recordsAffected = recordsAffected;
            this.closeWith = closeWith;
        }

        /// <summary>
        /// Every row is read into memory, and the SQLite reader is closed before this returns. The
        /// provider's reader instead fetches rows as Read advances. Column types come from the
        /// declared SQLite type. Where that gives null, as for an expression column, the type is
        /// taken from the values in the rows, and each cell is then converted to that type.
        /// </summary>
        internal static OleDbDataReader Load(SqliteCommand command, OleDbConnection closeWith)
        {
            List<object[]> rows = new List<object[]>();
            string[] names;
            string[] declared;
            Type[] types;
            int affected;
            using (SqliteDataReader r = command.ExecuteReader())
            {
                int n = r.FieldCount;
                names = new string[n];
                declared = new string[n];
                types = new Type[n];
                for (int i = 0; i < n; i++)
                {
                    names[i] = r.GetName(i);
                    declared[i] = r.GetDataTypeName(i);
                    types[i] = JetValues.TypeOfDeclared(declared[i]);
                }
                while (r.Read())
                {
                    object[] row = new object[n];
                    for (int i = 0; i < n; i++)
                        row[i] = r.IsDBNull(i) ? DBNull.Value : r.GetValue(i);
                    rows.Add(row);
                }
                r.Close();
                affected = r.RecordsAffected;
                if (n == 0)
                    affected = Math.Max(affected, 0);
                else
                    affected = -1;
            }
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i] == null)
                    types[i] = JetValues.TypeOfValues(rows, i);
                foreach (object[] row in rows)
                    row[i] = JetValues.FromStore(row[i], types[i]);
            }
            return new OleDbDataReader(names, declared, types, rows, affected, closeWith);
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override int FieldCount
        {
            get { return names.Length; }
        }

        public override bool HasRows
        {
            get { return rows.Count > 0; }
        }

        public override bool IsClosed
        {
            get { return closed; }
        }

        public override int RecordsAffected
        {
            get { return recordsAffected; }
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override bool Read()
        {
            if (closed)
                throw new InvalidOperationException("Invalid attempt to call Read when reader is closed.");
            if (current < rows.Count)
                current++;
            return current < rows.Count;
        }

        public override bool NextResult()
        {
            current = rows.Count;
            return false;
        }

        public override void Close()
        {
            if (closed)
                return;
            closed = true;
            if (closeWith != null)
                closeWith.Close();
        }

        object[] Row
        {
            get
            {
                if (closed || current < 0 || current >= rows.Count)
                    throw new InvalidOperationException("No data exists for the row/column.");
                return rows[current];
            }
        }

        public override string GetName(int ordinal)
        {
            return names[ordinal];
        }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < names.Length; i++)
            {
                if (string.Equals(names[i], name, StringComparison.Ordinal))
                    return i;
            }
            for (int i = 0; i < names.Length; i++)
            {
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            throw new IndexOutOfRangeException(name);
        }

        public override Type GetFieldType(int ordinal)
        {
            return types[ordinal];
        }

        /// <summary>
        /// Gives the declared SQLite column type, or the .NET type name when none is declared. The
        /// provider gives OLE DB type names such as DBTYPE_I4.
        /// </summary>
        public override string GetDataTypeName(int ordinal)
        {
            return string.IsNullOrEmpty(declared[ordinal]) ? types[ordinal].Name : declared[ordinal];
        }

        public override object GetValue(int ordinal)
        {
            return Row[ordinal];
        }

        public override int GetValues(object[] values)
        {
            object[] row = Row;
            int n = Math.Min(values.Length, row.Length);
            Array.Copy(row, values, n);
            return n;
        }

        public override bool IsDBNull(int ordinal)
        {
            return Row[ordinal] is DBNull;
        }

        public override bool GetBoolean(int ordinal)
        {
            return (bool)GetValue(ordinal);
        }

        /// <summary>
        /// This getter and the numeric, date and string getters below convert through Convert with
        /// the invariant culture. So an Int32 column can be read with GetInt64, or a string column
        /// with GetDouble. The provider's getters do no conversion and throw InvalidCastException
        /// when the stored type differs. GetBoolean, GetGuid and GetBytes cast, as the provider
        /// does.
        /// </summary>
        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] data = (byte[])GetValue(ordinal);
            if (buffer == null)
                return data.Length;
            long n = Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override char GetChar(int ordinal)
        {
            return GetString(ordinal)[0];
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string data = GetString(ordinal);
            if (buffer == null)
                return data.Length;
            long n = Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, (int)n);
            return n;
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return Convert.ToDateTime(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override Guid GetGuid(int ordinal)
        {
            return (Guid)GetValue(ordinal);
        }

        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override long GetInt64(int ordinal)
        {
            return Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override string GetString(int ordinal)
        {
            return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        /// <summary>
        /// Fills only a subset of the provider's schema columns, with fixed values rather than
        /// column metadata. Byte[] columns get size int.MaxValue and IsLong true, and all others
        /// get 255. AllowDBNull is always true; IsKey, IsUnique and IsReadOnly are always false.
        /// </summary>
        public override DataTable GetSchemaTable()
        {
            DataTable t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("ColumnSize", typeof(int));
            t.Columns.Add("NumericPrecision", typeof(short));
            t.Columns.Add("NumericScale", typeof(short));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("ProviderType", typeof(int));
            t.Columns.Add("IsLong", typeof(bool));
            t.Columns.Add("AllowDBNull", typeof(bool));
            t.Columns.Add("IsReadOnly", typeof(bool));
            t.Columns.Add("IsUnique", typeof(bool));
            t.Columns.Add("IsKey", typeof(bool));
            t.Columns.Add("BaseColumnName", typeof(string));
            for (int i = 0; i < names.Length; i++)
            {
                bool isLong = types[i] == typeof(byte[]);
                t.Rows.Add(names[i], i, isLong ? int.MaxValue : 255, DBNull.Value, DBNull.Value, types[i],
                           DBNull.Value, isLong, true, false, false, false, names[i]);
            }
            return t;
        }
    }
}

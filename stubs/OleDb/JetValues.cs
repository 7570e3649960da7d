// Stand-in for the Jet engine's value handling (System.Data.OleDb over SQLite): how values are stored in
// the SQLite file and how they come back. GUIDs are stored as lower-case text '{xxxxxxxx-...}', Yes/No as
// 0/1, dates as 'yyyy-MM-dd HH:mm:ss'; reading maps the column's declared type name back to .NET types.
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetValues
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        static readonly Regex guidText = new Regex(
            @"^\{?[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}\}?$");

        // The stored form of a GUID: lower-case, with braces.
        public static string GuidText(Guid g)
        {
            return g.ToString("B");
        }

        public static bool LooksLikeGuid(string s)
        {
            if (s == null || !guidText.IsMatch(s))
                return false;
            return s.StartsWith("{") == s.EndsWith("}");
        }

        // .NET type of a column from its declared SQLite type name; null when the column has none
        // (an expression), then the values decide.
        public static Type TypeOfDeclared(string declared)
        {
            if (string.IsNullOrEmpty(declared))
                return null;
            string t = declared.ToUpperInvariant();
            int paren = t.IndexOf('(');
            if (paren >= 0)
                t = t.Substring(0, paren);
            t = t.Trim();
            switch (t)
            {
                case "GUID":
                case "UNIQUEIDENTIFIER":
                    return typeof(Guid);
                case "BIT":
                case "YESNO":
                case "BOOL":
                case "BOOLEAN":
                case "LOGICAL":
                    return typeof(bool);
                case "DATETIME":
                case "DATE":
                case "TIME":
                case "TIMESTAMP":
                    return typeof(DateTime);
                case "IMAGE":
                case "BLOB":
                case "LONGBINARY":
                case "OLEOBJECT":
                case "BINARY":
                case "VARBINARY":
                    return typeof(byte[]);
                case "DOUBLE":
                case "FLOAT":
                case "REAL":
                    return typeof(double);
                case "SINGLE":
                    return typeof(float);
                case "CURRENCY":
                case "MONEY":
                case "DECIMAL":
                case "NUMERIC":
                    return typeof(decimal);
                case "BYTE":
                case "TINYINT":
                    return typeof(byte);
                case "SMALLINT":
                case "SHORT":
                    return typeof(short);
                case "INTEGER":
                case "INT":
                case "LONG":
                case "COUNTER":
                case "AUTOINCREMENT":
                    return typeof(int);
                case "BIGINT":
                    return typeof(long);
                default:
                    return typeof(string);
            }
        }

        // .NET type of an expression column from the values it holds.
        public static Type TypeOfValues(System.Collections.Generic.List<object[]> rows, int col)
        {
            Type found = null;
            bool fitsInt = true;
            foreach (object[] row in rows)
            {
                object v = row[col];
                if (v == null || v is DBNull)
                    continue;
                Type t = v.GetType();
                if (t == typeof(long))
                {
                    long l = (long)v;
                    if (l < int.MinValue || l > int.MaxValue)
                        fitsInt = false;
                }
                if (found == null)
                    found = t;
                else if (found != t)
                {
                    bool numeric = (found == typeof(long) || found == typeof(double))
                                   && (t == typeof(long) || t == typeof(double));
                    found = numeric ? typeof(double) : typeof(object);
                }
            }
            if (found == null)
                return typeof(object);
            if (found == typeof(long) && fitsInt)
                return typeof(int);
            return found;
        }

        // A value read from SQLite, as the column's .NET type.
        public static object FromStore(object v, Type type)
        {
            if (v == null || v is DBNull)
                return DBNull.Value;
            if (type == null || type == typeof(object) || type.IsInstanceOfType(v))
                return v;
            if (type == typeof(Guid))
            {
                byte[] b = v as byte[];
                if (b != null && b.Length == 16)
                    return new Guid(b);
                return new Guid(Convert.ToString(v, CultureInfo.InvariantCulture));
            }
            if (type == typeof(bool))
            {
                string s = v as string;
                if (s != null)
                    return s == "1" || s == "-1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                return Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0;
            }
            if (type == typeof(DateTime))
            {
                string s = v as string;
                if (s != null)
                    return ParseDate(s);
                return Convert.ToDateTime(v, CultureInfo.InvariantCulture);
            }
            if (type == typeof(byte[]))
            {
                string s = v as string;
                if (s != null)
                    return Text.Encoding.UTF8.GetBytes(s);
                return v;
            }
            if (type == typeof(string))
            {
                byte[] b = v as byte[];
                if (b != null)
                    return Text.Encoding.UTF8.GetString(b);
                if (v is Guid)
                    return GuidText((Guid)v);
                if (v is DateTime)
                    return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
                return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
        }

        public static DateTime ParseDate(string s)
        {
            string[] formats = { "yyyy-M-d H:m:s", "yyyy-M-d H:m", "yyyy-M-d", "yyyy-M-d H:m:s.FFFFFFF",
                                 "yyyy-M-dTH:m:s", "yyyy-M-dTH:m:s.FFFFFFF", "M/d/yyyy", "M/d/yyyy H:m:s",
                                 "M/d/yyyy H:m", "H:m:s", "H:m" };
            DateTime d;
            if (DateTime.TryParseExact(s.Trim(), formats, CultureInfo.InvariantCulture,
                                       DateTimeStyles.AllowWhiteSpaces, out d))
                return d;
            return DateTime.Parse(s, CultureInfo.InvariantCulture);
        }

        // A parameter's value as it is bound to SQLite.
        public static object ToStore(object v, OleDbType type, bool typeGiven)
        {
            if (v == null || v is DBNull)
                return DBNull.Value;
            if (typeGiven)
                v = Coerce(v, type);
            if (v is Guid)
                return GuidText((Guid)v);
            string s = v as string;
            if (s != null)
            {
                // Any string parameter shaped like a GUID, with or without braces, is rewritten to
                // the braced lower-case form before binding, unlike the real provider, which
                // passes text parameters through unchanged.
                if (LooksLikeGuid(s))
                    return GuidText(new Guid(s));
                return s;
            }
            if (v is bool)
                return (bool)v ? 1L : 0L;
            if (v is DateTime)
                return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is byte[])
                return v;
            if (v is char)
                return v.ToString();
            if (v is Enum)
                return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long)
                return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is ulong || v is float || v is double || v is decimal)
                return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        // Jet converts a value to the parameter's declared type before it uses it.
        static object Coerce(object v, OleDbType type)
        {
            switch (type)
            {
                case OleDbType.Guid:
                    if (v is string)
                        return new Guid((string)v);
                    if (v is byte[] && ((byte[])v).Length == 16)
                        return new Guid((byte[])v);
                    return v;
                case OleDbType.Boolean:
                    if (v is string)
                    {
                        string s = ((string)v).Trim();
                        return s == "1" || s == "-1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                    }
                    return Convert.ToBoolean(v, CultureInfo.InvariantCulture);
                case OleDbType.Date:
                case OleDbType.DBDate:
                case OleDbType.DBTime:
                case OleDbType.DBTimeStamp:
                    if (v is string)
                        return ParseDate((string)v);
                    return v;
                case OleDbType.SmallInt:
                case OleDbType.Integer:
                case OleDbType.TinyInt:
                case OleDbType.UnsignedTinyInt:
                case OleDbType.UnsignedSmallInt:
                case OleDbType.UnsignedInt:
                case OleDbType.BigInt:
                    if (v is string || v is bool || v is double || v is float || v is decimal)
                        return Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    return v;
                case OleDbType.Single:
                case OleDbType.Double:
                case OleDbType.Currency:
                case OleDbType.Decimal:
                case OleDbType.Numeric:
                    // Text for a Currency, Decimal or Numeric parameter becomes a double here, and
                    // ToStore turns decimals into doubles as well, whereas the real provider binds
                    // these types as exact decimal values.
                    if (v is string)
                        return Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    return v;
                case OleDbType.Char:
                case OleDbType.WChar:
                case OleDbType.VarChar:
                case OleDbType.VarWChar:
                case OleDbType.LongVarChar:
                case OleDbType.LongVarWChar:
                case OleDbType.BSTR:
                    if (v is Guid)
                        return GuidText((Guid)v);
                    if (v is byte[] || v is string)
                        return v;
                    return Convert.ToString(v, CultureInfo.InvariantCulture);
                default:
                    return v;
            }
        }
    }
}

// Stand-in for System.Data.OleDb.OleDbParameter (the Jet OLE DB provider over SQLite): a positional
// parameter; its value is bound to SQLite in the stored form (see JetValues).
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter : DbParameter, ICloneable
    {
        string name = "";
        string sourceColumn = "";
        object value;
        OleDbType oleDbType = OleDbType.VarWChar;
        bool typeGiven;

        public OleDbParameter()
        {
            SourceVersion = DataRowVersion.Current;
            Direction = ParameterDirection.Input;
        }

        public OleDbParameter(string name, object value)
            : this()
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType)
            : this()
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbParameter(string name, OleDbType dataType, int size)
            : this(name, dataType)
        {
            Size = size;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
            : this(name, dataType, size)
        {
            SourceColumn = srcColumn;
        }

        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction,
                              bool isNullable, byte precision, byte scale, string srcColumn,
                              DataRowVersion srcVersion, object value)
            : this(parameterName, dbType, size, srcColumn)
        {
            Direction = direction;
            IsNullable = isNullable;
            Precision = precision;
            Scale = scale;
            SourceVersion = srcVersion;
            Value = value;
        }

        public OleDbType OleDbType
        {
            get
            {
                if (!typeGiven && value != null && !(value is DBNull))
                    return TypeOfValue(value);
                return oleDbType;
            }
            set
            {
                oleDbType = value;
                typeGiven = true;
            }
        }

        internal bool TypeGiven
        {
            get { return typeGiven; }
        }

        public override DbType DbType
        {
            get
            {
                switch (OleDbType)
                {
                    case OleDbType.Guid: return DbType.Guid;
                    case OleDbType.Boolean: return DbType.Boolean;
                    case OleDbType.SmallInt: return DbType.Int16;
                    case OleDbType.Integer: return DbType.Int32;
                    case OleDbType.BigInt: return DbType.Int64;
                    case OleDbType.TinyInt: return DbType.SByte;
                    case OleDbType.UnsignedTinyInt: return DbType.Byte;
                    case OleDbType.Single: return DbType.Single;
                    case OleDbType.Double: return DbType.Double;
                    case OleDbType.Currency: return DbType.Currency;
                    case OleDbType.Decimal:
                    case OleDbType.Numeric: return DbType.Decimal;
                    case OleDbType.Date:
                    case OleDbType.DBDate:
                    case OleDbType.DBTimeStamp: return DbType.DateTime;
                    case OleDbType.DBTime: return DbType.Time;
                    case OleDbType.Binary:
                    case OleDbType.VarBinary:
                    case OleDbType.LongVarBinary: return DbType.Binary;
                    case OleDbType.Char:
                    case OleDbType.VarChar:
                    case OleDbType.LongVarChar: return DbType.AnsiString;
                    default: return DbType.String;
                }
            }
            // Date and DateTime both become OleDbType.Date here, where the provider maps them to
            // DBDate and DBTimeStamp. Every DbType not listed, such as the unsigned integer types,
            // Object, String or StringFixedLength, falls back to VarWChar. The provider maps the
            // unsigned types to its unsigned OLE DB types and Object to Variant.
            set
            {
                switch (value)
                {
                    case DbType.Guid: OleDbType = OleDbType.Guid; break;
                    case DbType.Boolean: OleDbType = OleDbType.Boolean; break;
                    case DbType.Int16: OleDbType = OleDbType.SmallInt; break;
                    case DbType.Int32: OleDbType = OleDbType.Integer; break;
                    case DbType.Int64: OleDbType = OleDbType.BigInt; break;
                    case DbType.Byte: OleDbType = OleDbType.UnsignedTinyInt; break;
                    case DbType.SByte: OleDbType = OleDbType.TinyInt; break;
                    case DbType.Single: OleDbType = OleDbType.Single; break;
                    case DbType.Double: OleDbType = OleDbType.Double; break;
                    case DbType.Currency: OleDbType = OleDbType.Currency; break;
                    case DbType.Decimal: OleDbType = OleDbType.Decimal; break;
                    case DbType.Date:
                    case DbType.DateTime: OleDbType = OleDbType.Date; break;
                    case DbType.Time: OleDbType = OleDbType.DBTime; break;
                    case DbType.Binary: OleDbType = OleDbType.VarBinary; break;
                    case DbType.AnsiString:
                    case DbType.AnsiStringFixedLength: OleDbType = OleDbType.VarChar; break;
                    default: OleDbType = OleDbType.VarWChar; break;
                }
            }
        }

        /// <summary>
        /// Used only while no type has been set. A DateTime value gives OleDbType.Date, where the
        /// provider infers DBTimeStamp. Types not listed, such as char, sbyte, the unsigned
        /// integers and TimeSpan, give VarWChar, where the provider infers matching OLE DB types
        /// (for example DBTime for TimeSpan).
        /// </summary>
        static OleDbType TypeOfValue(object v)
        {
            if (v is Guid) return OleDbType.Guid;
            if (v is bool) return OleDbType.Boolean;
            if (v is short) return OleDbType.SmallInt;
            if (v is int) return OleDbType.Integer;
            if (v is long) return OleDbType.BigInt;
            if (v is byte) return OleDbType.UnsignedTinyInt;
            if (v is float) return OleDbType.Single;
            if (v is double) return OleDbType.Double;
            if (v is decimal) return OleDbType.Decimal;
            if (v is DateTime) return OleDbType.Date;
            if (v is byte[]) return OleDbType.VarBinary;
            return OleDbType.VarWChar;
        }

        public override void ResetDbType()
        {
            typeGiven = false;
            oleDbType = OleDbType.VarWChar;
        }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        public new byte Precision { get; set; }

        public new byte Scale { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn
        {
            get { return sourceColumn; }
            set { sourceColumn = value ?? ""; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        // The value as it is bound to SQLite.
        internal object StoreValue()
        {
            return JetValues.ToStore(value, oleDbType, typeGiven);
        }

        public object Clone()
        {
            OleDbParameter p = new OleDbParameter();
            p.name = name;
            p.sourceColumn = sourceColumn;
            p.value = value is ICloneable ? ((ICloneable)value).Clone() : value;
            p.oleDbType = oleDbType;
            p.typeGiven = typeGiven;
            p.Direction = Direction;
            p.IsNullable = IsNullable;
            p.Precision = Precision;
            p.Scale = Scale;
            p.Size = Size;
            p.SourceColumnNullMapping = SourceColumnNullMapping;
            p.SourceVersion = SourceVersion;
            return p;
        }

        public override string ToString()
        {
            return ParameterName;
        }
    }
}

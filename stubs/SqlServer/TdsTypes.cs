// A stand-in for SQL Server for local runs and tests: TDS data types, in (RPC parameters, bulk rows) and out (result sets).
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

// TYPE_INFO of an incoming value (RPC parameter or bulk-load column).
sealed class TdsType
{
    public byte Type;
    public int MaxLen;
    public byte Prec, Scale;
    public byte[] Collation;

    public bool Plp => MaxLen == 0xFFFF && (Type == 0xA5 || Type == 0xA7 || Type == 0xAD || Type == 0xAF || Type == 0xE7 || Type == 0xEF)
        || Type == 0xF1;

    static int FixedLen(byte t) => t switch
    {
        0x1F => 0, 0x30 => 1, 0x32 => 1, 0x34 => 2, 0x38 => 4, 0x7F => 8, 0x3A => 4,
        0x3B => 4, 0x3C => 8, 0x3D => 8, 0x3E => 8, 0x7A => 4, _ => -1
    };

    public static TdsType Read(TdsReader r, bool colMetadata)
    {
        var t = new TdsType { Type = r.Byte() };
        int fixedLen = FixedLen(t.Type);
        if (fixedLen >= 0) { t.MaxLen = fixedLen; return t; }
        switch (t.Type)
        {
            case 0x24: case 0x25: case 0x26: case 0x27: case 0x2D: case 0x2F:
            case 0x68: case 0x6D: case 0x6E: case 0x6F:
                t.MaxLen = r.Byte();
                if (t.Type == 0x27 || t.Type == 0x2F) t.Collation = r.Bytes(5);
                break;
            case 0x6A: case 0x6C:
                t.MaxLen = r.Byte(); t.Prec = r.Byte(); t.Scale = r.Byte();
                break;
            case 0x28:
                t.MaxLen = 3;
                break;
            case 0x29: case 0x2A: case 0x2B:
                t.Scale = r.Byte();
                break;
            case 0xA5: case 0xAD:
                t.MaxLen = r.UShort();
                break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                t.MaxLen = r.UShort(); t.Collation = r.Bytes(5);
                break;
            case 0x22: case 0x23: case 0x63:
                t.MaxLen = r.Int();
                if (t.Type != 0x22) t.Collation = r.Bytes(5);
                if (colMetadata) { int parts = r.Byte(); for (int i = 0; i < parts; i++) r.Ucs(r.UShort()); }
                break;
            case 0xF1:
                if (r.Byte() != 0) { r.BVarchar(); r.BVarchar(); r.Ucs(r.UShort()); }
                break;
            default:
                // Any type not handled above is refused with error 8016 in this stub, whereas SQL
                // Server accepts every data type TDS defines for RPC parameters, sql_variant among
                // them.
                throw new TdsError(8016, "The incoming TDS stream has an unsupported data type 0x" + t.Type.ToString("X2") + ".");
        }
        return t;
    }

    // Reads one value in the form RPC parameters and bulk-load rows use.
    public object ReadValue(TdsReader r)
    {
        if (Plp) return Decode(ReadPlp(r));
        switch (Type)
        {
            case 0x1F: return null;
            case 0x30: return (long)r.Byte();
            case 0x32: return r.Byte() != 0;
            case 0x34: return (long)(short)r.UShort();
            case 0x38: return (long)r.Int();
            case 0x7F: return r.Long();
            case 0x3B: return (double)BitConverter.Int32BitsToSingle(r.Int());
            case 0x3E: return BitConverter.Int64BitsToDouble(r.Long());
            case 0x3C: case 0x7A: case 0x3A: case 0x3D: return Fixed(r, Type, MaxLen);
            case 0x22: case 0x23: case 0x63:
            {
                int n = r.Int();
                return n < 0 ? null : Decode(r.Bytes(n));
            }
            case 0xA5: case 0xA7: case 0xAD: case 0xAF: case 0xE7: case 0xEF:
            {
                int n = r.UShort();
                return n == 0xFFFF ? null : Decode(r.Bytes(n));
            }
        }
        int len = r.Byte();
        if (len == 0 && Type != 0x25 && Type != 0x27) return null;
        switch (Type)
        {
            case 0x26: return len switch { 1 => (long)r.Byte(), 2 => (long)(short)r.UShort(), 4 => (long)r.Int(), _ => r.Long() };
            case 0x68: return r.Byte() != 0;
            case 0x6D: return len == 4 ? (double)BitConverter.Int32BitsToSingle(r.Int()) : BitConverter.Int64BitsToDouble(r.Long());
            case 0x6E: return Fixed(r, len == 4 ? (byte)0x7A : (byte)0x3C, len);
            case 0x6F: return Fixed(r, len == 4 ? (byte)0x3A : (byte)0x3D, len);
            case 0x24: return new Guid(r.Bytes(16)).ToString().ToUpperInvariant();
            case 0x6A: case 0x6C:
            {
                bool pos = r.Byte() != 0;
                var mag = new BigInteger(r.Bytes(len - 1), isUnsigned: true);
                var v = (decimal)mag / Pow10(Scale);
                return pos ? v : -v;
            }
            case 0x28: return Date(r).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            case 0x29: return new DateTime(1, 1, 1).Add(Time(r, len));
            case 0x2A: { var t = Time(r, len - 3); return Date(r).Add(t); }
            case 0x2B:
            {
                var t = Time(r, len - 5); var d = Date(r).Add(t);
                return d.AddMinutes((short)r.UShort());
            }
            default: return Decode(r.Bytes(len));
        }
    }

    static object Fixed(TdsReader r, byte type, int len)
    {
        switch (type)
        {
            case 0x7A: return r.Int() / 10000m;
            case 0x3C: { long hi = r.Int(); long lo = r.UInt(); return ((hi << 32) | lo) / 10000m; }
            case 0x3A: { int days = r.UShort(); int mins = r.UShort(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
            default:
            {
                int days = r.Int(); uint ticks = r.UInt();
                return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * 100000m / 3m));
            }
        }
    }

    static DateTime Date(TdsReader r)
    {
        int days = r.Byte() | r.Byte() << 8 | r.Byte() << 16;
        return new DateTime(1, 1, 1).AddDays(days);
    }

    TimeSpan Time(TdsReader r, int n)
    {
        long v = 0;
        for (int i = 0; i < n; i++) v |= (long)r.Byte() << (8 * i);
        for (int i = Scale; i < 7; i++) v *= 10;
        return new TimeSpan(v);
    }

    static byte[] ReadPlp(TdsReader r)
    {
        long total = r.Long();
        if (total == -1) return null;
        var ms = new MemoryStream(total > 0 ? (int)Math.Min(total, int.MaxValue) : 256);
        while (true)
        {
            int n = r.Int();
            if (n == 0) break;
            ms.Write(r.Bytes(n));
        }
        return ms.ToArray();
    }

    object Decode(byte[] b)
    {
        if (b == null) return null;
        switch (Type)
        {
            case 0xE7: case 0xEF: case 0x63: case 0xF1: return Encoding.Unicode.GetString(b);
            case 0xA7: case 0xAF: case 0x23: case 0x27: case 0x2F: return TdsCollation.Encoding(Collation).GetString(b);
            default: return b;
        }
    }

    public static decimal Pow10(int n)
    {
        decimal p = 1;
        for (int i = 0; i < n; i++) p *= 10;
        return p;
    }
}

static class TdsCollation
{
    // Korean_Wansung_CI_AS: LCID 0x412, flags IgnoreCase|IgnoreKana|IgnoreWidth, sort id 0. One collation everywhere.
    public static readonly byte[] Default = { 0x12, 0x04, 0xD0, 0x00, 0x00 };
    public const string Name = "Korean_Wansung_CI_AS";

    public static Encoding Encoding(byte[] collation)
    {
        int lcid = collation == null ? 0x412 : (collation[0] | collation[1] << 8 | (collation[2] & 0x0F) << 16);
        // Only four LCIDs get a code page of their own here and every other LCID falls back to
        // 1252, whereas SQL Server takes the code page from each collation's own locale, for
        // instance 1251 for Cyrillic collations.
        int cp = lcid switch { 0x412 => 949, 0x411 => 932, 0x804 => 936, 0x404 => 950, _ => 1252 };
        if ((collation != null) && (collation[3] & 0x04) != 0) cp = 65001; // UTF8 collation
        return System.Text.Encoding.GetEncoding(cp);
    }
}

enum Kind { NVarChar, NVarCharMax, Int1, Int2, Int4, Int8, Bit, Float, Decimal, VarBinaryMax, DateTime }

// One column of an outgoing result set.
sealed class OutColumn
{
    public string Name = "";
    public Kind Kind;
    public byte Prec = 18, Scale;

    // The T-SQL type that a declared column type stands for; null when the declared type says nothing.
    public static OutColumn FromDecl(string decl)
    {
        if (string.IsNullOrWhiteSpace(decl)) return null;
        string u = decl.ToUpperInvariant().Trim(), args = "";
        int p = u.IndexOf('(');
        if (p >= 0) { args = u.Substring(p + 1).TrimEnd(')', ' '); u = u.Substring(0, p).Trim(); }
        // UNIQUEIDENTIFIER and XML declarations come out here as nvarchar columns, whereas SQL
        // Server describes uniqueidentifier and xml columns with their own TDS types.
        var c = new OutColumn();
        if (u.Contains("CHAR") || u.Contains("TEXT") || u.Contains("CLOB") || u.Contains("XML") || u.Contains("STRING") || u == "SYSNAME" || u == "UNIQUEIDENTIFIER")
            c.Kind = args == "MAX" || u == "TEXT" || u == "NTEXT" || u == "CLOB" || u == "XML" ? Kind.NVarCharMax : Kind.NVarChar;
        else if (u.Contains("BINARY") || u.Contains("BLOB") || u == "IMAGE") c.Kind = Kind.VarBinaryMax;
        else if (u == "BIGINT") c.Kind = Kind.Int8;
        else if (u == "TINYINT") c.Kind = Kind.Int1;
        else if (u == "SMALLINT") c.Kind = Kind.Int2;
        else if (u.Contains("INT")) c.Kind = Kind.Int4;
        else if (u == "BIT" || u.StartsWith("BOOL")) c.Kind = Kind.Bit;
        else if (u.Contains("MONEY")) { c.Kind = Kind.Decimal; c.Prec = (byte)(u == "SMALLMONEY" ? 10 : 19); c.Scale = 4; }
        else if (u.StartsWith("DEC") || u.StartsWith("NUMERIC"))
        {
            c.Kind = Kind.Decimal;
            var a = args.Split(',');
            if (byte.TryParse(a[0].Trim(), out var prec) && prec >= 1 && prec <= 38) c.Prec = prec;
            if (a.Length > 1 && byte.TryParse(a[1].Trim(), out var sc) && sc <= c.Prec) c.Scale = sc;
        }
        else if (u.Contains("FLOA") || u.Contains("REAL") || u.Contains("DOUB")) c.Kind = Kind.Float;
        else if (u.Contains("DATE") || u.Contains("TIME")) c.Kind = Kind.DateTime;
        else return null;
        return c;
    }

    // The type of an expression column, from the values SQLite produced.
    public static OutColumn FromValues(List<object[]> rows, int i)
    {
        bool text = false, blob = false, real = false, any = false, big = false;
        foreach (var row in rows)
        {
            switch (row[i])
            {
                case string _: text = true; break;
                case byte[] _: blob = true; break;
                case double _: real = true; break;
                case long l: any = true; if (l < int.MinValue || l > int.MaxValue) big = true; break;
            }
        }
        var k = blob ? Kind.VarBinaryMax : text ? Kind.NVarChar : real ? Kind.Float : any ? (big ? Kind.Int8 : Kind.Int4) : Kind.NVarChar;
        return new OutColumn { Kind = k };
    }

    // Fits the column to its values: converts every value, and widens the type where a value does not fit.
    public void Fit(List<object[]> rows, int i)
    {
        while (true)
        {
            bool ok = true;
            foreach (var row in rows)
                if (!TryConvert(row[i], out _)) { ok = false; break; }
            if (ok) break;
            // The column's type widens until every value converts, so the reported type can depend
            // on the rows returned; SQL Server reports a column's declared type whatever values it
            // holds.
            Kind = Kind switch
            {
                Kind.Int1 or Kind.Int2 or Kind.Int4 => Kind.Int8,
                Kind.Int8 or Kind.Decimal => Kind.Float,
                Kind.Bit => Kind.Int4,
                Kind.NVarChar => Kind.NVarCharMax,
                _ => Kind.NVarChar
            };
        }
        foreach (var row in rows)
        {
            TryConvert(row[i], out var v);
            row[i] = v;
        }
    }

    static readonly string[] DateFormats =
    {
        "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
        "yyyy-MM-dd HH:mm", "yyyyMMdd"
    };

    // SQLite value (null, long, double, string, byte[]) -> the .NET value the column's TDS type carries.
    bool TryConvert(object raw, out object v)
    {
        v = null;
        if (raw == null) return true;
        var inv = CultureInfo.InvariantCulture;
        switch (Kind)
        {
            case Kind.NVarChar:
            case Kind.NVarCharMax:
                string s = raw switch
                {
                    string x => x,
                    long l => l.ToString(inv),
                    double d => d.ToString(inv),
                    byte[] b => Encoding.Unicode.GetString(b),
                    _ => raw.ToString()
                };
                v = s;
                return Kind == Kind.NVarCharMax || s.Length <= 4000;
            case Kind.VarBinaryMax:
                v = raw switch
                {
                    byte[] b => b,
                    string x => Encoding.UTF8.GetBytes(x),
                    long l => BitConverter.GetBytes(System.Buffers.Binary.BinaryPrimitives.ReverseEndianness(l)),
                    _ => BitConverter.GetBytes((double)raw)
                };
                return true;
            case Kind.Float:
                if (raw is double dd) { v = dd; return true; }
                if (raw is long ll) { v = (double)ll; return true; }
                if (raw is string fs && double.TryParse(fs.Trim(), NumberStyles.Float, inv, out var fd)) { v = fd; return true; }
                return false;
            case Kind.Decimal:
            {
                decimal m;
                if (raw is long l) m = l;
                else if (raw is double d) { if (double.IsNaN(d) || Math.Abs(d) > 7.9e28) return false; m = (decimal)d; }
                else if (raw is string x && decimal.TryParse(x.Trim(), NumberStyles.Float, inv, out var xm)) m = xm;
                else return false;
                if (Math.Abs(m) >= decimal.MaxValue / TdsType.Pow10(Scale)) return false;
                m = Math.Round(m, Scale, MidpointRounding.AwayFromZero);
                if (Prec - Scale < 29 && Math.Abs(m) >= TdsType.Pow10(Prec - Scale)) return false;
                v = m;
                return true;
            }
            case Kind.DateTime:
                if (raw is string ds && System.DateTime.TryParseExact(ds.Trim(), DateFormats, inv, DateTimeStyles.None, out var dt)
                    && dt.Year >= 1753) { v = dt; return true; }
                return false;
            case Kind.Bit:
                if (raw is long b0 && (b0 == 0 || b0 == 1)) { v = b0 == 1; return true; }
                return false;
            default:
            {
                long l;
                if (raw is long x) l = x;
                else if (raw is double d && d == Math.Floor(d) && Math.Abs(d) < 9e18) l = (long)d;
                else if (raw is string str && (str.Trim() == "" || long.TryParse(str.Trim(), NumberStyles.Integer, inv, out _)))
                    l = str.Trim() == "" ? 0 : long.Parse(str.Trim(), inv);
                else return false;
                long min = Kind switch { Kind.Int1 => 0, Kind.Int2 => short.MinValue, Kind.Int4 => int.MinValue, _ => long.MinValue };
                long max = Kind switch { Kind.Int1 => 255, Kind.Int2 => short.MaxValue, Kind.Int4 => int.MaxValue, _ => long.MaxValue };
                if (l < min || l > max) return false;
                v = l;
                return true;
            }
        }
    }

    int IntSize => Kind switch { Kind.Int1 => 1, Kind.Int2 => 2, Kind.Int4 => 4, _ => 8 };
    int DecSize => Prec <= 9 ? 4 : Prec <= 19 ? 8 : Prec <= 28 ? 12 : 16;

    // COLMETADATA entry: UserType, Flags (nullable, updatable), TYPE_INFO, ColName.
    public void WriteMeta(TdsWriter w)
    {
        w.Int(0);
        w.UShort(0x0009);
        switch (Kind)
        {
            // Every nvarchar column is described with a maximum of 8000 bytes and the one fixed
            // collation, whatever length was declared, whereas SQL Server describes each column
            // with its declared length and its own collation.
            case Kind.NVarChar: w.Byte(0xE7); w.UShort(8000); w.Bytes(TdsCollation.Default); break;
            case Kind.NVarCharMax: w.Byte(0xE7); w.UShort(0xFFFF); w.Bytes(TdsCollation.Default); break;
            case Kind.VarBinaryMax: w.Byte(0xA5); w.UShort(0xFFFF); break;
            case Kind.Bit: w.Byte(0x68); w.Byte(1); break;
            case Kind.Float: w.Byte(0x6D); w.Byte(8); break;
            // DATE, TIME and DATETIME2 declarations all go out as the 8-byte datetime type here,
            // whereas SQL Server sends date, time and datetime2 columns with their own TDS types.
            case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
            case Kind.Decimal: w.Byte(0x6A); w.Byte(1 + DecSize); w.Byte(Prec); w.Byte(Scale); break;
            default: w.Byte(0x26); w.Byte(IntSize); break;
        }
        w.BVarchar(Name.Length > 128 ? Name.Substring(0, 128) : Name);
    }

    // One value of a ROW token; v is what Fit() left in the row.
    public void WriteValue(TdsWriter w, object v)
    {
        switch (Kind)
        {
            case Kind.NVarChar:
                if (v == null) { w.UShort(0xFFFF); return; }
                var nb = Encoding.Unicode.GetBytes((string)v);
                w.UShort(nb.Length); w.Bytes(nb);
                return;
            case Kind.NVarCharMax:
            case Kind.VarBinaryMax:
                if (v == null) { w.Long(-1); return; }
                var pb = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                w.Long(pb.Length);
                if (pb.Length > 0) { w.Int(pb.Length); w.Bytes(pb); }
                w.Int(0);
                return;
        }
        if (v == null) { w.Byte(0); return; }
        switch (Kind)
        {
            case Kind.Bit: w.Byte(1); w.Byte((bool)v ? 1 : 0); return;
            case Kind.Float: w.Byte(8); w.Double((double)v); return;
            case Kind.DateTime:
            {
                var d = (DateTime)v;
                var since = d - new DateTime(1900, 1, 1);
                w.Byte(8); w.Int((int)Math.Floor(since.TotalDays));
                w.Int((int)Math.Round((d.TimeOfDay.Ticks) * 3m / 100000m));
                return;
            }
            case Kind.Decimal:
            {
                var m = (decimal)v;
                var mag = new BigInteger(Math.Abs(m) * TdsType.Pow10(Scale));
                var bytes = new byte[DecSize];
                mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                w.Byte(1 + DecSize); w.Byte(m < 0 ? 0 : 1); w.Bytes(bytes);
                return;
            }
            default:
            {
                long l = (long)v;
                w.Byte(IntSize);
                switch (IntSize)
                {
                    case 1: w.Byte((int)l); break;
                    case 2: w.UShort((int)l); break;
                    case 4: w.Int((int)l); break;
                    default: w.Long(l); break;
                }
                return;
            }
        }
    }
}

sealed class TdsError : Exception
{
    public readonly int Number;
    public readonly byte Class;
    public TdsError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
}

// Stand-in for Microsoft SQL Server (see Program.cs): SQL Server's data types, how their values are kept in
// SQLite (integer, real, text 'yyyy-MM-dd HH:mm:ss.fff' for dates, blob) and SQL Server's implicit conversions.
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;

sealed class SqlType
{
    public string Name;         // int, bigint, smallint, tinyint, bit, decimal, numeric, money, smallmoney, float, real,
                                // datetime, smalldatetime, date, datetime2, time, char, varchar, nchar, nvarchar, text,
                                // ntext, binary, varbinary, image, uniqueidentifier
    public int Len;             // character or byte length, -1 = max
    public byte Prec, Scale;

    public SqlType(string name, int len = 0, byte prec = 0, byte scale = 0)
    {
        Name = name; Len = len; Prec = prec; Scale = scale;
        if ((name == "decimal" || name == "numeric") && prec == 0) { Prec = 18; Scale = 0; }
    }

    public static readonly SqlType Int = new("int"), BigInt = new("bigint"), Bit = new("bit"), Float = new("float"),
        DateTime = new("datetime"), Money = new("money"), NVarChar = new("nvarchar", 4000),
        VarBinaryMax = new("varbinary", -1), NVarCharMax = new("nvarchar", -1);

    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

    public bool IsString => Name is "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext";
    public bool IsInteger => Name is "int" or "bigint" or "smallint" or "tinyint";
    public bool IsExact => Name is "decimal" or "numeric" or "money" or "smallmoney";
    public bool IsNumber => IsInteger || IsExact || Name is "float" or "real" or "bit";
    public bool IsDate => Name is "datetime" or "smalldatetime" or "date" or "datetime2" or "time";
    public bool IsBinary => Name is "binary" or "varbinary" or "image" or "timestamp" or "rowversion";

    // SQL Server's data type precedence: the higher one wins in an expression.
    static readonly string[] Order = { "binary", "varbinary", "char", "varchar", "nchar", "nvarchar", "uniqueidentifier",
        "image", "text", "ntext", "bit", "tinyint", "smallint", "int", "bigint", "smallmoney", "money", "decimal", "numeric",
        "real", "float", "time", "date", "smalldatetime", "datetime", "datetime2" };
    public int Precedence => Array.IndexOf(Order, Name);

    public override string ToString() => Len != 0 ? $"{Name}({(Len < 0 ? "max" : Len)})"
        : Name is "decimal" or "numeric" ? $"{Name}({Prec},{Scale})" : Name;

    // The declared type written into SQLite's schema; it keeps the T-SQL type and gives SQLite the right affinity.
    public string Decl => (Len != 0 ? $"{Name}_{(Len < 0 ? "max" : Len)}"
        : Name is "decimal" or "numeric" ? $"{Name}_{Prec}_{Scale}" : Name);

    public static SqlType FromDecl(string decl)
    {
        if (string.IsNullOrEmpty(decl)) return null;
        var p = decl.ToLowerInvariant().Split('_');
        if (Array.IndexOf(Order, p[0]) < 0) return null;
        var t = new SqlType(p[0]);
        if (t.Name is "decimal" or "numeric" && p.Length > 2 && byte.TryParse(p[1], out var pr)) { t.Prec = pr; t.Scale = byte.Parse(p[2]); }
        else if (p.Length > 1 && p[1] == "max") t.Len = -1;
        else if (p.Length > 1 && int.TryParse(p[1], out var l)) t.Len = l;
        return t;
    }

    public static SqlType FromRef(DataTypeReference r, int defaultLen = 1)
    {
        string name = r.Name.BaseIdentifier.Value.ToLowerInvariant();
        if (name == "sysname") return new SqlType("nvarchar", 128);
        // Both names become a plain varbinary(8) column here; in SQL Server a non-nullable
        // rowversion behaves as binary(8).
        if (name == "rowversion" || name == "timestamp") return new SqlType("varbinary", 8);
        // sql_variant and xml values are kept here as nvarchar(max) text, whereas SQL Server keeps
        // them as their own types with their own rules and functions.
        if (name == "sql_variant" || name == "xml") return NVarCharMax;
        if (Array.IndexOf(Order, name) < 0) throw new TsqlError(2715, $"Column, parameter, or variable: cannot find data type {name}.");
        var ps = (r as ParameterizedDataTypeReference)?.Parameters;
        var t = new SqlType(name);
        int Arg(int i) => ps[i] is MaxLiteral ? -1 : int.Parse(ps[i].Value, Inv);
        if (t.Name is "decimal" or "numeric") { if (ps?.Count > 0) { t.Prec = (byte)Arg(0); t.Scale = ps.Count > 1 ? (byte)Arg(1) : (byte)0; } }
        else if (t.IsString || t.Name is "binary" or "varbinary")
            t.Len = t.Name is "text" or "ntext" ? -1 : ps?.Count > 0 ? Arg(0) : defaultLen;
        else if (t.Name == "image") t.Len = -1;
        else if (t.Name == "float" && ps?.Count > 0 && Arg(0) <= 24) t.Name = "real";
        return t;
    }

    // A value as SQLite keeps it: long, double, string, byte[] or null.
    public static object Store(object v) => v switch
    {
        null or DBNull => null,
        bool b => b ? 1L : 0L,
        byte or short or int or long => System.Convert.ToInt64(v),
        float or double => System.Convert.ToDouble(v),
        decimal m => (double)m,
        System.DateTime d => d.ToString(DateFormat, Inv),
        Guid g => g.ToString().ToUpperInvariant(),
        _ => v
    };

    static string What(object v) => v is string ? "nvarchar" : v is long ? "int" : v is double ? "float" : "varbinary";

    // Implicit or explicit conversion of a stored value to this type (style as in CONVERT for dates and money).
    public object Convert(object v, int style = -1, SqlType from = null)
    {
        v = Store(v);
        if (v == null) return null;
        if (IsInteger || Name == "bit")
        {
            long r;
            if (v is long l) r = l;
            else if (v is double d) r = (long)Math.Truncate(d);
            else if (v is string s)
            {
                s = s.Trim();
                if (Name == "bit" && (s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("false", StringComparison.OrdinalIgnoreCase)))
                    return s.Length == 4 ? 1L : 0L;
                if (s.Length == 0) r = 0;
                else if (!long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out r))
                {
                    if (Name == "bit" || !decimal.TryParse(s, NumberStyles.Float, Inv, out var dm) || from == null || !from.IsExact)
                        throw new TsqlError(245, $"Conversion failed when converting the {(from ?? NVarChar).Name} value '{s}' to data type {Name}.");
                    r = (long)Math.Truncate(dm);
                }
            }
            else throw new TsqlError(529, $"Explicit conversion from data type varbinary to {Name} is not allowed.");
            return Name == "bit" ? (r != 0 ? 1L : 0L) : r;
        }
        if (IsExact || Name is "float" or "real")
        {
            // Exact types (decimal, numeric, money, smallmoney) are computed and held as double
            // here, unlike SQL Server's exact decimal arithmetic, so values with more than about
            // 15 significant digits lose digits.
            double r;
            if (v is long l) r = l;
            else if (v is double d) r = d;
            else if (v is string s)
            {
                s = s.Trim();
                if (s.Length == 0 && !IsExact) r = 0;
                else if (!double.TryParse(s, IsExact ? NumberStyles.Number : NumberStyles.Float, Inv, out r))
                    throw new TsqlError(8114, $"Error converting data type {(from ?? NVarChar).Name} to {Name}.");
            }
            else throw new TsqlError(529, $"Explicit conversion from data type varbinary to {Name} is not allowed.");
            if (IsExact) r = Math.Round(r, Name is "money" or "smallmoney" ? 4 : Scale, MidpointRounding.AwayFromZero);
            return r;
        }
        if (IsDate)
        {
            System.DateTime d;
            if (v is string s) d = ParseDate(s);
            else if (v is double or long) d = new System.DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v));
            else throw new TsqlError(529, $"Explicit conversion from data type varbinary to {Name} is not allowed.");
            if (Name == "date") d = d.Date;
            // For time, the full date and time text is returned, so a date part remains; SQL
            // Server's time type holds only the time of day.
            return d.ToString(DateFormat, Inv);
        }
        if (IsString || Name == "uniqueidentifier")
        {
            string s = v switch
            {
                string x => from != null && from.IsDate ? FormatDate(ParseDate(x), style) : x,
                long l => l.ToString(Inv),
                double d => from != null && from.IsExact ? ExactText(d, from, style) : FloatText(d),
                byte[] b => IsUnicode ? System.Text.Encoding.Unicode.GetString(b) : System.Text.Encoding.Latin1.GetString(b),
                _ => v.ToString()
            };
            if (Len > 0 && s.Length > Len) s = s.Substring(0, Len);
            return s;
        }
        if (IsBinary)
            return v switch { byte[] b => b, string s => from != null && !from.IsUnicode ? System.Text.Encoding.Latin1.GetBytes(s) : System.Text.Encoding.Unicode.GetBytes(s),
                long l => BitConverter.GetBytes(l).Reverse().ToArray(), _ => throw new TsqlError(529, $"Explicit conversion to {Name} is not allowed.") };
        return v;
    }

    public bool IsUnicode => Name is "nchar" or "nvarchar" or "ntext";

    static string ExactText(double d, SqlType from, int style) =>
        from.Name is "money" or "smallmoney" ? (style == 1 ? d.ToString("#,0.00", Inv) : style == 2 ? d.ToString("0.0000", Inv) : d.ToString("0.00", Inv))
        : d.ToString("F" + from.Scale, Inv);

    static string FloatText(double d) => Math.Abs(d) < 1e15 && Math.Abs(d) >= 1e-4 || d == 0 ? d.ToString("0.######", Inv) : d.ToString("0.#####e+0", Inv);

    static readonly string[] DateFormats = { DateFormat, "yyyy-MM-dd HH:mm:ss.ff", "yyyy-MM-dd HH:mm:ss.f", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm",
        "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss.fffffff",
        "M/d/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm", "M-d-yyyy", "M.d.yyyy", "MMM d yyyy", "MMM d yyyy h:mmtt", "HH:mm:ss", "HH:mm" };

    // Dates in text follow the login's language (us_english: month/day/year) unless they are in ISO form.
    public static System.DateTime ParseDate(string s)
    {
        s = s.Trim();
        if (System.DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out var d)) return d.Year < 1753 && s.Length <= 8 && s.Contains(':') ? new System.DateTime(1900, 1, 1).Add(d.TimeOfDay) : d;
        throw new TsqlError(241, "Conversion failed when converting date and/or time from character string.");
    }

    public static string FormatDate(System.DateTime d, int style) => style switch
    {
        1 => d.ToString("MM/dd/yy", Inv), 101 => d.ToString("MM/dd/yyyy", Inv),
        3 => d.ToString("dd/MM/yy", Inv), 103 => d.ToString("dd/MM/yyyy", Inv),
        4 => d.ToString("dd.MM.yy", Inv), 104 => d.ToString("dd.MM.yyyy", Inv),
        5 => d.ToString("dd-MM-yy", Inv), 105 => d.ToString("dd-MM-yyyy", Inv),
        8 or 108 => d.ToString("HH:mm:ss", Inv), 10 => d.ToString("MM-dd-yy", Inv), 110 => d.ToString("MM-dd-yyyy", Inv),
        11 => d.ToString("yy/MM/dd", Inv), 111 => d.ToString("yyyy/MM/dd", Inv), 12 => d.ToString("yyMMdd", Inv), 112 => d.ToString("yyyyMMdd", Inv),
        20 or 120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv), 21 or 121 => d.ToString(DateFormat, Inv), 23 => d.ToString("yyyy-MM-dd", Inv),
        126 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
        _ => $"{d.ToString("MMM", Inv)} {d.Day,2} {d.Year} {(d.Hour % 12 == 0 ? 12 : d.Hour % 12),2}:{d:mm}{(d.Hour < 12 ? "AM" : "PM")}"
    };

    // The CLR value the wire format needs for this type.
    public object ToClr(object v)
    {
        v = Convert(v);
        if (v == null) return null;
        if (IsInteger)
        {
            long l = (long)v;
            if (Name == "int" && l is < int.MinValue or > int.MaxValue || Name == "smallint" && l is < short.MinValue or > short.MaxValue || Name == "tinyint" && l is < 0 or > 255)
                throw new TsqlError(8115, $"Arithmetic overflow error converting expression to data type {Name}.");
            return l;
        }
        if (Name == "bit") return (long)v != 0;
        if (IsExact) return (decimal)(double)v;
        if (Name is "float" or "real") return (double)v;
        if (IsDate) return System.DateTime.ParseExact((string)v, DateFormat, Inv);
        // Text that is not a valid GUID becomes Guid.Empty here, whereas SQL Server raises a
        // conversion error.
        if (Name == "uniqueidentifier") return Guid.TryParse((string)v, out var g) ? g : Guid.Empty;
        return v;
    }

    // The type SQL Server gives a value whose type is not known from the query: judged from what SQLite holds.
    public static SqlType Guess(IEnumerable<object> values)
    {
        SqlType t = null;
        foreach (var v in values)
        {
            var n = v switch { long l => l is >= int.MinValue and <= int.MaxValue ? Int : BigInt, double => Float, string => NVarChar, byte[] => VarBinaryMax, _ => null };
            if (n == null) continue;
            if (t == null || n.Precedence > t.Precedence && !(t.IsString && n.IsNumber)) t = n;
            if (n.IsString && ((string)v).Length > 4000) t = NVarCharMax;
        }
        return t ?? Int;
    }

    // The result type of an arithmetic operator on two types.
    public static SqlType Arith(SqlType a, SqlType b, BinaryExpressionType op)
    {
        if (a == null || b == null) return a ?? b;
        var t = a.Precedence >= b.Precedence ? a : b;
        if (t.Name is "decimal" or "numeric")
        {
            SqlType Dec(SqlType x) => x.Name is "decimal" or "numeric" ? x : x.IsInteger || x.Name == "bit" ? new SqlType("decimal", 0, 19, 0) : new SqlType("decimal", 0, 19, 4);
            SqlType p = Dec(a), q = Dec(b);
            int s = op switch { BinaryExpressionType.Multiply => p.Scale + q.Scale, BinaryExpressionType.Divide => Math.Max(6, p.Scale + q.Prec + 1), _ => Math.Max(p.Scale, q.Scale) };
            // The result always has precision 38 and scale capped at 20; SQL Server derives the
            // precision from both operands and reduces the scale by its own rules when the
            // precision would exceed 38.
            return new SqlType("decimal", 0, 38, (byte)Math.Min(s, 20));
        }
        return t.IsString && a.IsString && b.IsString ? new SqlType(a.IsUnicode || b.IsUnicode ? "nvarchar" : "varchar", a.Len < 0 || b.Len < 0 ? -1 : Math.Min(a.Len + b.Len, a.IsUnicode || b.IsUnicode ? 4000 : 8000)) : t;
    }
}

// An error with SQL Server's number, class and text, sent to the client as an ERROR token.
sealed class TsqlError : Exception
{
    public int Number, Class;
    public string Proc = "";
    public int Line = 1;
    public string Where;        // the statement, for the log
    public TsqlError(int number, string message, int cls = 16) : base(message) { Number = number; Class = cls; }
    // Errors after which SQL Server goes on with the next statement of the batch.
    public bool StatementOnly => Number is 2627 or 2601 or 547 or 515;
}

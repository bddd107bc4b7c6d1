// Stand-in for Microsoft SQL Server (see Program.cs): the TDS 7.4 wire format as System.Data.SqlClient speaks it:
// packets, PRELOGIN, LOGIN7, SQL batches, RPC requests, transaction requests, and the tokens of the answers.
using System.Buffers.Binary;
using System.Text;

// One column of a result, or one parameter.
sealed class Col
{
    public string Name;
    public SqlType Type;
    public Col(string name, SqlType type) { Name = name; Type = type; }
}

// A parameter of an RPC request.
sealed class RpcParam
{
    public string Name;
    public bool Output;
    public SqlType Type;
    public object Value;    // as SQLite keeps it
}

sealed class TdsStream
{
    readonly Stream s;
    public int PacketSize = 4096;
    public TdsStream(Stream s) { this.s = s; }

    bool Fill(byte[] b)
    {
        for (int n = 0; n < b.Length;)
        {
            int r = s.Read(b, n, b.Length - n);
            if (r <= 0) return false;
            n += r;
        }
        return true;
    }

    // A whole message: its type, the status of its first packet and its payload; null when the client has gone.
    public (byte Type, byte Status, byte[] Data)? Read()
    {
        var ms = new MemoryStream();
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            var h = new byte[8];
            if (!Fill(h)) return null;
            var body = new byte[((h[2] << 8) | h[3]) - 8];
            if (!Fill(body)) return null;
            if (first) { type = h[0]; status = h[1]; }
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
        }
    }

    public void Write(byte type, byte[] data)
    {
        int max = PacketSize - 8, off = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(off + n >= data.Length ? 1 : 0);
            // Header bytes 4 and 5 stay zero, where SQL Server puts its session id (SPID).
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = id++;
            Array.Copy(data, off, p, 8, n);
            s.Write(p);
            off += n;
        } while (off < data.Length);
        s.Flush();
    }
}

// Reads the fields of a request.
sealed class TdsReader
{
    readonly byte[] b;
    public int Pos;
    public TdsReader(byte[] b, int pos = 0) { this.b = b; Pos = pos; }
    public bool End => Pos >= b.Length;
    public byte U8() => b[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
    public uint U32() { var v = BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
    public ulong U64() { var v = BinaryPrimitives.ReadUInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var r = b.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
    public string Chars(int n) { var r = Encoding.Unicode.GetString(b, Pos, n * 2); Pos += n * 2; return r; }
    public string Rest() => Encoding.Unicode.GetString(b, Pos, b.Length - Pos);
    public void SkipAllHeaders() { if (b.Length - Pos >= 4 && BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(Pos)) <= b.Length - Pos) Pos += (int)U32(); }

    // TYPE_INFO followed by the value, as SqlClient sends a parameter: always a nullable or variable-length type.
    public (SqlType, object) TypedValue()
    {
        byte t = U8();
        if (t is 0x26 or 0x68 or 0x6D or 0x6E or 0x6F or 0x24)
        {
            byte max = U8(), len = U8();
            SqlType type = t switch
            {
                0x26 => max switch { 1 => new SqlType("tinyint"), 2 => new SqlType("smallint"), 8 => SqlType.BigInt, _ => SqlType.Int },
                0x68 => SqlType.Bit,
                0x6D => max == 4 ? new SqlType("real") : SqlType.Float,
                0x6E => max == 4 ? new SqlType("smallmoney") : SqlType.Money,
                0x6F => max == 4 ? new SqlType("smalldatetime") : SqlType.DateTime,
                _ => new SqlType("uniqueidentifier")
            };
            if (len == 0) return (type, null);
            object v = t switch
            {
                0x26 => len switch { 1 => (long)U8(), 2 => (long)(short)U16(), 4 => (long)(int)U32(), _ => (long)U64() },
                0x68 => U8() != 0,
                0x6D => len == 4 ? BitConverter.Int32BitsToSingle((int)U32()) : BitConverter.Int64BitsToDouble((long)U64()),
                0x6E => Money(len),
                0x6F => DateTimeV(len),
                _ => new Guid(Bytes(16))
            };
            return (type, v);
        }
        if (t is 0x6A or 0x6C or 0x37 or 0x3F)
        {
            U8(); byte prec = U8(), scale = U8(), len = U8();
            var type = new SqlType("decimal", 0, prec, scale);
            if (len == 0) return (type, null);
            bool pos = U8() == 1;
            var digits = new System.Numerics.BigInteger(Bytes(len - 1), isUnsigned: true).ToString().PadLeft(scale + 1, '0');
            var text = (pos ? "" : "-") + digits.Insert(digits.Length - scale, ".");
            return (type, decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var v)
                ? v : double.Parse(text, System.Globalization.CultureInfo.InvariantCulture));
        }
        if (t is 0xE7 or 0xEF or 0xA7 or 0xAF or 0xA5 or 0xAD)
        {
            int max = U16();
            bool text = t is not (0xA5 or 0xAD), uni = t is 0xE7 or 0xEF;
            if (text) Bytes(5);
            var type = new SqlType(t switch { 0xE7 => "nvarchar", 0xEF => "nchar", 0xA7 => "varchar", 0xAF => "char", 0xA5 => "varbinary", _ => "binary" },
                max == 0xFFFF ? -1 : uni ? max / 2 : max);
            byte[] data;
            if (max == 0xFFFF)
            {
                ulong total = U64();
                if (total == ulong.MaxValue) return (type, null);
                var ms = new MemoryStream();
                for (uint n; (n = U32()) != 0;) ms.Write(Bytes((int)n));
                data = ms.ToArray();
            }
            else
            {
                int len = U16();
                if (len == 0xFFFF) return (type, null);
                data = Bytes(len);
            }
            // varchar and char values are decoded as Latin-1 whatever collation the client sent,
            // where SQL Server uses that collation's code page.
            return (type, !text ? data : uni ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data));
        }
        // Only the types handled above are accepted, so parameters of types such as date, time,
        // datetime2, datetimeoffset, xml or table-valued ones fail here, though SQL Server takes
        // them.
        throw new TsqlError(8009, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Type 0x{t:X2} is not supported.");
    }

    decimal Money(int len)
    {
        long v = len == 4 ? (int)U32() : ((long)(int)U32() << 32) | U32();
        return v / 10000m;
    }

    DateTime DateTimeV(int len)
    {
        if (len == 4) { int days = U16(), mins = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
        int d = (int)U32(); uint ticks = U32();
        return new DateTime(1900, 1, 1).AddDays(d).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
    }
}

// Builds the tokens of one answer.
sealed class TokenWriter
{
    public readonly MemoryStream Buf = new();
    long lastDone = -1;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // Latin1_General, LCID 0x0409, CI_AS

    public void U8(byte v) => Buf.WriteByte(v);
    public void U16(int v) { Span<byte> x = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(x, (ushort)v); Buf.Write(x); }
    public void U32(long v) { Span<byte> x = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(x, (uint)v); Buf.Write(x); }
    public void U64(ulong v) { Span<byte> x = stackalloc byte[8]; BinaryPrimitives.WriteUInt64LittleEndian(x, v); Buf.Write(x); }
    public void Raw(byte[] b) => Buf.Write(b);
    public void BVarChar(string s) { U8((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void USVarChar(string s) { U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

    // A token with a u16 length: the body is written by the action.
    void Sized(byte token, Action<TokenWriter> body)
    {
        var t = new TokenWriter();
        body(t);
        U8(token); U16((int)t.Buf.Length); Raw(t.Buf.ToArray());
    }

    public void EnvChange(byte type, string now, string before) => Sized(0xE3, t => { t.U8(type); t.BVarChar(now); t.BVarChar(before); });
    public void EnvChangeBytes(byte type, byte[] now, byte[] before) => Sized(0xE3, t =>
    {
        t.U8(type); t.U8((byte)now.Length); t.Raw(now); t.U8((byte)before.Length); t.Raw(before);
    });

    public void LoginAck() => Sized(0xAD, t =>
    {
        // Always reports TDS 7.4 and version 15.0.2000, where SQL Server reports its own version
        // and the TDS version agreed with the client.
        t.U8(1); t.Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 }); t.BVarChar("Microsoft SQL Server"); t.Raw(new byte[] { 15, 0, 0x07, 0xD0 });
    });

    public void Message(TsqlError e, string server) => Sized(0xAA, t =>
    {
        // Every message goes out as an ERROR token with state 1; SQL Server sends messages of
        // class 10 or below as INFO tokens and gives each message its own state.
        t.U32(e.Number); t.U8(1); t.U8((byte)e.Class); t.USVarChar(e.Message); t.BVarChar(server); t.BVarChar(e.Proc); t.U32(e.Line);
    });

    public const ushort More = 1, Error = 2, Count = 0x10, Attn = 0x20;
    public void Done(byte token, ushort status, ushort cmd, long count)
    {
        lastDone = Buf.Position;
        U8(token); U16(status); U16(cmd); U64((ulong)count);
    }

    // Ends the answer: the last DONE must not say that more follows.
    public void Finish(byte token)
    {
        if (lastDone >= 0 && lastDone + 13 == Buf.Length)
        {
            var b = Buf.GetBuffer();
            b[lastDone + 1] &= 0xFE;
        }
        else Done(token, 0, 0, 0);
    }

    public void ReturnStatus(int v) { U8(0x79); U32(v); }

    public void ReturnValue(int ordinal, RpcParam p, object clr)
    {
        U8(0xAC); U16(ordinal); BVarChar(p.Name ?? ""); U8(1); U32(0); U16(0x0009);
        TypeInfo(p.Type); Value(p.Type, clr);
    }

    public void ColMetadata(IList<Col> cols)
    {
        U8(0x81); U16(cols.Count);
        // Every column is marked nullable, where SQL Server reports each column's real
        // nullability.
        foreach (var c in cols) { U32(0); U16(0x0009); TypeInfo(c.Type); BVarChar(c.Name ?? ""); }
    }

    // A row of values already converted to their CLR types (SqlType.ToClr).
    public void Row(IList<Col> cols, object[] row)
    {
        U8(0xD1);
        for (int i = 0; i < cols.Count; i++) Value(cols[i].Type, row[i]);
    }

    static bool Plp(SqlType t) => t.Len < 0 || t.IsUnicode && t.Len > 4000 || (t.IsString || t.IsBinary) && t.Len > 8000 || t.Name is "text" or "ntext" or "image";

    static int DecLen(byte prec) => prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17;

    void TypeInfo(SqlType t)
    {
        switch (t.Name)
        {
            case "int": U8(0x26); U8(4); break;
            case "bigint": U8(0x26); U8(8); break;
            case "smallint": U8(0x26); U8(2); break;
            case "tinyint": U8(0x26); U8(1); break;
            case "bit": U8(0x68); U8(1); break;
            case "decimal": case "numeric": U8(t.Name == "decimal" ? (byte)0x6A : (byte)0x6C); U8((byte)DecLen(t.Prec)); U8(t.Prec); U8(t.Scale); break;
            case "money": U8(0x6E); U8(8); break;
            case "smallmoney": U8(0x6E); U8(4); break;
            case "float": U8(0x6D); U8(8); break;
            case "real": U8(0x6D); U8(4); break;
            case "datetime": U8(0x6F); U8(8); break;
            case "smalldatetime": U8(0x6F); U8(4); break;
            case "date": U8(0x28); break;
            // datetime2 and time are always described with scale 7, whatever scale the column was
            // declared with, whereas SQL Server reports the declared scale.
            case "datetime2": U8(0x2A); U8(7); break;
            case "time": U8(0x29); U8(7); break;
            case "uniqueidentifier": U8(0x24); U8(16); break;
            default:
                if (t.IsBinary) { U8(0xA5); U16(Plp(t) ? 0xFFFF : Math.Max(1, t.Len)); }
                else if (t.IsUnicode || t.Name == "uniqueidentifier") { U8(0xE7); U16(Plp(t) ? 0xFFFF : Math.Max(1, t.Len) * 2); Raw(Collation); }
                else { U8(0xA7); U16(Plp(t) ? 0xFFFF : Math.Max(1, t.Len)); Raw(Collation); }
                break;
        }
    }

    void Value(SqlType t, object v)
    {
        switch (t.Name)
        {
            case "int": case "bigint": case "smallint": case "tinyint":
                if (v == null) { U8(0); break; }
                long l = (long)v;
                int n = t.Name switch { "int" => 4, "bigint" => 8, "smallint" => 2, _ => 1 };
                U8((byte)n);
                for (int i = 0; i < n; i++) U8((byte)(l >> (8 * i)));
                break;
            case "bit": if (v == null) U8(0); else { U8(1); U8((bool)v ? (byte)1 : (byte)0); } break;
            case "decimal": case "numeric":
                if (v == null) { U8(0); break; }
                {
                    decimal m = Math.Round((decimal)v, t.Scale, MidpointRounding.AwayFromZero);
                    int len = DecLen(t.Prec);
                    U8((byte)len); U8(m < 0 ? (byte)0 : (byte)1);
                    var mag = new System.Numerics.BigInteger(decimal.Abs(m) * Pow10(t.Scale)).ToByteArray(isUnsigned: true, isBigEndian: false);
                    for (int i = 0; i < len - 1; i++) U8(i < mag.Length ? mag[i] : (byte)0);
                }
                break;
            case "money": case "smallmoney":
                if (v == null) { U8(0); break; }
                long mv = (long)Math.Round((decimal)v * 10000m);
                if (t.Name == "smallmoney") { U8(4); U32((int)mv); }
                else { U8(8); U32((int)(mv >> 32)); U32((uint)mv); }
                break;
            case "float": if (v == null) U8(0); else { U8(8); U64((ulong)BitConverter.DoubleToInt64Bits((double)v)); } break;
            case "real": if (v == null) U8(0); else { U8(4); U32(BitConverter.SingleToInt32Bits((float)(double)v)); } break;
            case "datetime": case "smalldatetime":
                if (v == null) { U8(0); break; }
                {
                    var d = (DateTime)v;
                    var days = (d.Date - new DateTime(1900, 1, 1)).Days;
                    if (t.Name == "smalldatetime") { U8(4); U16(days); U16((int)d.TimeOfDay.TotalMinutes); }
                    else { U8(8); U32(days); U32((long)Math.Round(d.TimeOfDay.Ticks / 10000 * 0.3)); }
                }
                break;
            case "date":
                if (v == null) { U8(0); break; }
                { int days = (((DateTime)v).Date - DateTime.MinValue).Days; U8(3); U8((byte)days); U8((byte)(days >> 8)); U8((byte)(days >> 16)); }
                break;
            case "datetime2": case "time":
                if (v == null) { U8(0); break; }
                {
                    var d = (DateTime)v; long ticks = d.TimeOfDay.Ticks; int days = (d.Date - DateTime.MinValue).Days;
                    U8(t.Name == "time" ? (byte)5 : (byte)8);
                    for (int i = 0; i < 5; i++) U8((byte)(ticks >> (8 * i)));
                    if (t.Name != "time") { U8((byte)days); U8((byte)(days >> 8)); U8((byte)(days >> 16)); }
                }
                break;
            case "uniqueidentifier": if (v == null) U8(0); else { U8(16); Raw(((Guid)v).ToByteArray()); } break;
            default:
                byte[] data = v == null ? null : v is byte[] b ? b : t.IsUnicode ? Encoding.Unicode.GetBytes(v.ToString()) : Encoding.Latin1.GetBytes(v.ToString());
                if (Plp(t))
                {
                    if (data == null) { U64(ulong.MaxValue); break; }
                    U64((ulong)data.Length);
                    if (data.Length > 0) { U32(data.Length); Raw(data); }
                    U32(0);
                }
                else if (data == null) U16(0xFFFF);
                else { U16(data.Length); Raw(data); }
                break;
        }
    }

    static decimal Pow10(int n) { decimal r = 1; while (n-- > 0) r *= 10; return r; }
}

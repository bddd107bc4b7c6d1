// Stand-in for Microsoft SQL Server (see Program.cs): runs T-SQL batches, procedures and functions on SQLite.
// Tables and views are SQLite's; procedures, functions and views keep their T-SQL text in the table __tsql_objects,
// and procedure and function bodies are interpreted statement by statement.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

sealed class Var
{
    public SqlType Type;
    public object Value;
}

sealed class Frame
{
    public readonly Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public string Proc = "";
    public long? Return;            // a procedure's return status
    public bool IsFunction;
    public object Value;            // a function's RETURN value
    public SqlType ValueType;
}

enum Flow { Next, Return }

// What the database holds besides its tables: procedures, functions and views, by "Schema.Name".
sealed class Catalog
{
    readonly Dictionary<string, (string Kind, TSqlStatement Def)> objs = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, List<Col>> cols = new(StringComparer.OrdinalIgnoreCase);
    HashSet<string> tables;

    public static TSqlStatement Parse(string text, out IList<ParseError> errors)
    {
        var script = new TSql160Parser(true).Parse(new StringReader(text), out errors) as TSqlScript;
        return script?.Batches.FirstOrDefault()?.Statements.FirstOrDefault();
    }

    public void Load(SqliteConnection db)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = "CREATE TABLE IF NOT EXISTS __tsql_objects (name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, definition TEXT)";
        cmd.ExecuteNonQuery();
        cmd.CommandText = "SELECT name, kind, definition FROM __tsql_objects";
        using var r = cmd.ExecuteReader();
        lock (this)
            while (r.Read()) objs[r.GetString(0)] = (r.GetString(1), Parse(r.GetString(2), out _));
    }

    public string Kind(Session s, string key)
    {
        lock (this)
        {
            if (objs.TryGetValue(key, out var o)) return o.Kind;
            if (tables == null)
            {
                tables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using var cmd = s.Db.CreateCommand();
                cmd.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND name <> '__tsql_objects'";
                using var r = cmd.ExecuteReader();
                while (r.Read()) tables.Add(r.GetString(0));
            }
            return tables.Contains(key) ? "U" : null;
        }
    }

    public TSqlStatement Def(string key) { lock (this) return objs.TryGetValue(key, out var o) ? o.Def : null; }

    public List<string> Functions() { lock (this) return objs.Where(o => o.Value.Kind == "FN").Select(o => o.Key).ToList(); }

    public List<Col> Columns(Session s, string key)
    {
        lock (this)
        {
            if (cols.TryGetValue(key, out var c)) return c;
            if (Def(key) is ViewStatementBody v)
            {
                new Translator(s).Query(v.SelectStatement.QueryExpression, null, out c);
                for (int i = 0; i < v.Columns.Count && i < c.Count; i++) c[i] = new Col(v.Columns[i].Value, c[i].Type);
            }
            else
            {
                c = new List<Col>();
                using var cmd = s.Db.CreateCommand();
                cmd.CommandText = $"PRAGMA table_info({Translator.Q(key)})";
                using var r = cmd.ExecuteReader();
                while (r.Read()) c.Add(new Col(r.GetString(1), SqlType.FromDecl(r.GetString(2))));
            }
            return cols[key] = c;
        }
    }

    public void Save(Session s, string key, string kind, string text, TSqlStatement def)
    {
        s.Sql("INSERT OR REPLACE INTO __tsql_objects (name, kind, definition) VALUES ($n, $k, $d)", ("$n", key), ("$k", kind), ("$d", text));
        lock (this) { objs[key] = (kind, def); Changed(); }
    }

    public void Changed() { lock (this) { tables = null; cols.Clear(); } }
}

sealed partial class Session : IDisposable
{
    public readonly SqliteConnection Db;
    public readonly Catalog Cat;
    public TokenWriter Out = new();
    public Frame F = new();
    public string Database = "IxnoLio";
    public static string ServerName = "IXNOLIO";
    static int spids = 50;
    public readonly int Spid = Interlocked.Increment(ref spids);
    public int TranCount, Depth, Errors;
    public bool NoCount;
    TsqlError pending;              // an error raised inside a SQLite callback
    long tranId;
    TSqlStatement current;
    readonly HashSet<string> udfs = new(StringComparer.OrdinalIgnoreCase);
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public Session(string file, Catalog cat)
    {
        Cat = cat;
        Db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 30 }.ToString());
        Db.Open();
        // A session blocked by another's write lock waits up to 30 seconds here and then fails,
        // whereas SQL Server by default waits for a lock without limit.
        Sql("PRAGMA journal_mode = WAL; PRAGMA synchronous = NORMAL; PRAGMA foreign_keys = ON; PRAGMA busy_timeout = 30000");
        Builtins();
        foreach (var f in cat.Functions()) Udf(f);
    }

    public void Dispose()
    {
        try { if (TranCount > 0 && SQLitePCL.raw.sqlite3_get_autocommit(Db.Handle) == 0) Sql("ROLLBACK"); } catch (Exception) { }
        Db.Dispose();
    }

    public byte[] TakeOutput() { var b = Out.Buf.ToArray(); Out = new TokenWriter(); return b; }

    // ---- plain SQLite access ----

    public long Sql(string sql, params (string, object)[] ps)
    {
        using var cmd = Db.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
        return cmd.ExecuteNonQuery();
    }

    long NonQuery(Translator tr, string sql)
    {
        using var cmd = Db.CreateCommand();
        cmd.CommandText = sql;
        tr.Bind(cmd);
        return cmd.ExecuteNonQuery();
    }

    List<object[]> Rows(Translator tr, string sql, out string[] decls)
    {
        using var cmd = Db.CreateCommand();
        cmd.CommandText = sql;
        tr?.Bind(cmd);
        using var r = cmd.ExecuteReader();
        decls = new string[r.FieldCount];
        for (int i = 0; i < decls.Length; i++) try { decls[i] = r.GetDataTypeName(i); } catch (Exception) { }
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            rows.Add(row);
        }
        return rows;
    }

    public Var Var(string name) =>
        F.Vars.TryGetValue(name, out var v) ? v : throw new TsqlError(137, $"Must declare the scalar variable \"{name}\".", 15);

    // ---- answers ----

    byte DoneToken => Depth > 0 ? (byte)0xFF : (byte)0xFD;

    void Done(ushort cmd, long count) =>
        Out.Done(DoneToken, (ushort)(TokenWriter.More | (NoCount ? 0 : TokenWriter.Count)), cmd, count);

    public void SendError(TsqlError e)
    {
        Console.Error.WriteLine($"[sqlserver] error {e.Number}: {e.Message}" + (e.Where != null && e.Number is not (2627 or 2601 or 547)
            ? $"\n    in: {e.Where}" : ""));
        Out.Message(e, ServerName);
        Out.Done(DoneToken, TokenWriter.More | TokenWriter.Error, 0, 0);
        Errors++;
    }

    static string Shorten(TSqlFragment f)
    {
        var s = Regex.Replace(Text(f), @"\s+", " ");
        return s.Length > 300 ? s.Substring(0, 300) + "..." : s;
    }

    void SendResult(List<Col> cols, List<object[]> rows, string[] decls)
    {
        for (int i = 0; i < cols.Count; i++)
        {
            var t = cols[i].Type ?? SqlType.FromDecl(decls?[i]) ?? SqlType.Guess(rows.Select(r => r[i]));
            if ((t.IsString || t.IsBinary) && t.Len >= 0 && rows.Any(r => r[i] is string s && s.Length > 4000 || r[i] is byte[] b && b.Length > 8000))
                t = new SqlType(t.Name, -1);
            cols[i] = new Col(cols[i].Name, t);
        }
        var clr = rows.Select(r => cols.Select((c, i) => c.Type.ToClr(r[i])).ToArray()).ToList();
        Out.ColMetadata(cols);
        foreach (var r in clr) Out.Row(cols, r);
        Done(0xC1, rows.Count);
    }

    // ---- errors ----

    TsqlError Wrap(Exception x)
    {
        if (x is TsqlError te) return te;
        if (pending != null) { var p = pending; pending = null; return p; }
        if (x is SqliteException se) return Map(se);
        Console.Error.WriteLine("[sqlserver] internal error: " + x);
        return new TsqlError(8624, "Internal error in the SQL Server stand-in: " + x.Message);
    }

    TsqlError Map(SqliteException x)
    {
        var msg = x.Message;
        int colon = msg.IndexOf("failed: ", StringComparison.Ordinal);
        var detail = colon >= 0 ? msg.Substring(colon + 8).Trim().TrimEnd('.', '\'') : "";
        string Table(string qualified) { int dot = qualified.LastIndexOf('.'); return dot > 0 ? qualified.Substring(0, dot) : qualified; }
        string verb = current switch { DeleteStatement => "DELETE", UpdateStatement => "UPDATE", _ => "INSERT" };
        switch (x.SqliteExtendedErrorCode)
        {
            case 1555:
            case 2067:
                {
                    var parts = detail.Split(", ");
                    var table = Table(parts[0]);
                    var columns = parts.Select(p => p.Substring(p.LastIndexOf('.') + 1)).ToList();
                    var (index, origin) = Index(table, columns);
                    if (origin == "c")
                        return new TsqlError(2601, $"Cannot insert duplicate key row in object '{table}' with unique index '{index}'.", 14);
                    return new TsqlError(2627, $"Violation of {(x.SqliteExtendedErrorCode == 1555 || origin == "pk" ? "PRIMARY KEY" : "UNIQUE KEY")} constraint '{index}'. Cannot insert duplicate key in object '{table}'.", 14);
                }
            // SQL Server's message for error 547 also names the constraint, table and column that
            // conflicted; here both the foreign key case and the check case name only the
            // database.
            case 787:
                return new TsqlError(547, verb == "DELETE"
                    ? $"The DELETE statement conflicted with the REFERENCE constraint. The conflict occurred in database \"{Database}\"."
                    : $"The {verb} statement conflicted with the FOREIGN KEY constraint. The conflict occurred in database \"{Database}\".");
            case 275:
                return new TsqlError(547, $"The {verb} statement conflicted with the CHECK constraint. The conflict occurred in database \"{Database}\".");
            case 1299:
                {
                    var col = detail.Substring(detail.LastIndexOf('.') + 1);
                    return new TsqlError(515, $"Cannot insert the value NULL into column '{col}', table '{Database}.{Table(detail)}'; column does not allow nulls. {verb} fails.");
                }
        }
        var m = Regex.Match(msg, @"no such (table|column|function): ([^'\s]+)");
        if (m.Success)
            return m.Groups[1].Value == "table" ? new TsqlError(208, $"Invalid object name '{m.Groups[2].Value}'.")
                : m.Groups[1].Value == "column" ? new TsqlError(207, $"Invalid column name '{m.Groups[2].Value.Split('.')[^1]}'.")
                : new TsqlError(195, $"'{m.Groups[2].Value}' is not a recognized built-in function name.");
        m = Regex.Match(msg, @"ambiguous column name: ([^'\s]+)");
        if (m.Success) return new TsqlError(209, $"Ambiguous column name '{m.Groups[1].Value.Split('.')[^1]}'.");
        Console.Error.WriteLine("[sqlserver] SQLite error: " + msg);
        return new TsqlError(8624, "Internal error in the SQL Server stand-in: " + msg);
    }

    // The name and origin of the unique index of a table on exactly these columns: pk, u (constraint) or c (CREATE INDEX).
    (string, string) Index(string table, List<string> columns)
    {
        using var cmd = Db.CreateCommand();
        cmd.CommandText = $"SELECT il.name, il.origin, (SELECT group_concat(ii.name, ',') FROM pragma_index_info(il.name) AS ii) FROM pragma_index_list({Translator.Lit(table)}) AS il WHERE il.[unique] = 1";
        using var r = cmd.ExecuteReader();
        while (r.Read())
            if (!r.IsDBNull(2) && r.GetString(2).Split(',').OrderBy(c => c, StringComparer.OrdinalIgnoreCase).SequenceEqual(columns.OrderBy(c => c, StringComparer.OrdinalIgnoreCase), StringComparer.OrdinalIgnoreCase))
            {
                var origin = r.GetString(1);
                return (origin == "c" ? r.GetString(0).Substring(table.Length + 1) : Constraint(table, origin, columns), origin);
            }
        return ("PK_" + table.Split('.')[^1], "pk");
    }

    // The constraint's name as the CREATE TABLE wrote it.
    string Constraint(string table, string origin, List<string> columns)
    {
        var ddl = Convert.ToString(Scalar("SELECT sql FROM sqlite_master WHERE name = $n", ("$n", table))) ?? "";
        foreach (Match m in Regex.Matches(ddl, @"CONSTRAINT ""([^""]+)"" (PRIMARY KEY|UNIQUE) \(([^)]*)\)"))
            if ((m.Groups[2].Value == "PRIMARY KEY") == (origin == "pk") &&
                m.Groups[3].Value.Replace("\"", "").Split(", ").OrderBy(c => c, StringComparer.OrdinalIgnoreCase).SequenceEqual(columns.OrderBy(c => c, StringComparer.OrdinalIgnoreCase), StringComparer.OrdinalIgnoreCase))
                return m.Groups[1].Value;
        return (origin == "pk" ? "PK_" : "UQ_") + table.Split('.')[^1];
    }

    object Scalar(string sql, params (string, object)[] ps)
    {
        using var cmd = Db.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
        var r = cmd.ExecuteScalar();
        return r is DBNull ? null : r;
    }

    // ---- requests ----

    public void RunBatch(string text)
    {
        F = new Frame();
        Depth = 0;
        current = null;
        try { RunText(text); }
        catch (Exception x) { SendError(Wrap(x)); }
        Out.Finish(0xFD);
    }

    void RunText(string text)
    {
        var script = new TSql160Parser(true).Parse(new StringReader(text), out var errors) as TSqlScript;
        if (errors.Count > 0)
            throw new TsqlError(102, $"{errors[0].Message} (line {errors[0].Line})", 15);
        foreach (var b in script.Batches) RunList(b.Statements);
    }

    // A procedure or sp_executesql called by RPC: output parameters and the return status follow its results.
    public void RunRpc(string name, List<RpcParam> ps)
    {
        F = new Frame();
        Depth = 1;
        current = null;
        int status = 0;
        var args = ps.Select(p => new Arg { Name = p.Name, Value = p.Value, Type = p.Type, Output = p.Output }).ToList();
        try
        {
            var key = ProcKey(name);
            status = key == "sp_executesql" ? ExecuteSql(args) : CallProc(key, name, args);
        }
        catch (Exception x) { SendError(Wrap(x)); }
        for (int i = 0; i < ps.Count; i++)
            if (ps[i].Output)
            {
                var v = args[i].Result;
                try { Out.ReturnValue(i, ps[i], ps[i].Type.ToClr(v)); }
                catch (TsqlError e) { SendError(e); Out.ReturnValue(i, ps[i], null); }
            }
        Out.ReturnStatus(status);
        Out.Done(0xFE, 0, 0, 0);
        Depth = 0;
    }

    public void RunTm(int type)
    {
        try
        {
            if (type == 5) Begin();
            else if (type == 7) Commit();
            else if (type == 8) Rollback();
        }
        catch (Exception x) { SendError(Wrap(x)); }
        Out.Finish(0xFD);
    }

    // RESETCONNECTION from a pooled connection; the second form (RESETCONNECTIONSKIPTRAN) keeps the transaction.
    public void Reset(bool transaction)
    {
        // Only the open transaction and NOCOUNT are reset here. SQL Server's connection reset also
        // restores the other SET options and the database context, and it drops temporary tables.
        if (transaction && TranCount > 0) { TranCount = 0; if (SQLitePCL.raw.sqlite3_get_autocommit(Db.Handle) == 0) Sql("ROLLBACK"); }
        NoCount = false;
    }

    byte[] TranBytes() => BitConverter.GetBytes(tranId);

    void Begin()
    {
        if (TranCount > 0) { TranCount++; return; }
        // BEGIN IMMEDIATE takes SQLite's write lock at once, so another session's write or BEGIN
        // waits until this transaction ends. SQL Server's BEGIN TRANSACTION takes no lock by
        // itself and locks rows as they are touched.
        Sql("BEGIN IMMEDIATE");
        TranCount = 1;
        // The transaction id is built from the spid and the tick count (spid 51 at tick 1234567
        // gives 51234567) rather than assigned by the server's transaction manager as in SQL
        // Server.
        tranId = Spid * 1000000L + Environment.TickCount % 1000000;
        Out.EnvChangeBytes(8, TranBytes(), Array.Empty<byte>());
    }

    void Commit()
    {
        if (TranCount == 0) throw new TsqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--TranCount > 0) return;
        Sql("COMMIT");
        Out.EnvChangeBytes(9, Array.Empty<byte>(), TranBytes());
    }

    void Rollback()
    {
        if (TranCount == 0) throw new TsqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        TranCount = 0;
        if (SQLitePCL.raw.sqlite3_get_autocommit(Db.Handle) == 0) Sql("ROLLBACK");
        Out.EnvChangeBytes(10, Array.Empty<byte>(), TranBytes());
    }

    // ---- procedures ----

    sealed class Arg
    {
        public string Name;         // null: by position
        public object Value;
        public SqlType Type;
        public bool Output;
        public object Result;       // the output value after the call
    }

    // "[Inventory].[sp_Units]", "Accounts .sp_X", "ExecuteSQL" -> "Inventory.sp_Units", "Accounts.sp_X", "dbo.ExecuteSQL".
    public static string ProcKey(string name)
    {
        var n = new TSql160Parser(true).ParseSchemaObjectName(new StringReader(name), out var errors);
        if (n == null || errors.Count > 0)
        {
            var parts = name.Split('.').Select(p => p.Trim().Trim('[', ']', '"').Trim()).ToArray();
            return parts[^1].Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) ? "sp_executesql" : (parts.Length > 1 ? parts[^2] : "dbo") + "." + parts[^1];
        }
        return ProcKey(n);
    }

    static string ProcKey(SchemaObjectName n) =>
        n.BaseIdentifier.Value.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) ? "sp_executesql" : Translator.Key(n);

    int CallProc(string key, string written, List<Arg> args)
    {
        if (Cat.Def(key) is not ProcedureStatementBody def)
            throw new TsqlError(2812, $"Could not find stored procedure '{written}'.");
        var frame = new Frame { Proc = key.Split('.')[^1] };
        var ps = def.Parameters;
        foreach (var a in args.Where(a => a.Name != null))
            if (!ps.Any(p => p.VariableName.Value.Equals(a.Name, StringComparison.OrdinalIgnoreCase)))
                throw new TsqlError(8145, $"{a.Name} is not a parameter for procedure {frame.Proc}.");
        var positional = args.Where(a => a.Name == null).ToList();
        var bound = new List<(ProcedureParameter, Arg)>();
        var saved = (F, NoCount);
        try
        {
            for (int i = 0; i < ps.Count; i++)
            {
                var p = ps[i];
                var t = SqlType.FromRef(p.DataType);
                var a = args.FirstOrDefault(x => x.Name != null && x.Name.Equals(p.VariableName.Value, StringComparison.OrdinalIgnoreCase))
                    ?? (i < positional.Count ? positional[i] : null);
                object v;
                if (a == null)
                {
                    if (p.Value == null)
                        throw new TsqlError(201, $"Procedure or function '{frame.Proc}' expects parameter '{p.VariableName.Value}', which was not supplied.");
                    F = new Frame();
                    v = Eval(p.Value, t);
                    F = saved.F;
                }
                else v = t.Convert(a.Value, from: a.Type);
                frame.Vars[p.VariableName.Value] = new Var { Type = t, Value = v };
                if (a != null && a.Output && p.Modifier == ParameterModifier.Output) bound.Add((p, a));
            }
            F = frame;
            Depth++;
            RunList(def.StatementList?.Statements ?? new List<TSqlStatement>());
        }
        finally
        {
            if (F == frame) Depth--;
            (F, NoCount) = saved;
        }
        foreach (var (p, a) in bound) { var v = frame.Vars[p.VariableName.Value]; a.Result = v.Value; a.Type ??= v.Type; }
        return (int)(frame.Return ?? 0);
    }

    // sp_executesql @stmt, @params, @p1 = ...: the statement runs in a scope of its own, with only those parameters.
    int ExecuteSql(List<Arg> args)
    {
        if (args.Count == 0) throw new TsqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
        var text = Convert.ToString(args[0].Value, Inv) ?? "";
        var decl = args.Count > 1 ? Convert.ToString(args[1].Value, Inv) : null;
        var frame = new Frame { Proc = "" };
        var outs = new List<(string, Arg)>();
        if (!string.IsNullOrWhiteSpace(decl))
        {
            var d = Catalog.Parse("DECLARE " + Regex.Replace(decl, @"\b(OUTPUT|OUT)\b", "", RegexOptions.IgnoreCase), out var errors) as DeclareVariableStatement;
            if (d == null || errors.Count > 0) throw new TsqlError(102, "Incorrect syntax in the parameter list of sp_executesql.", 15);
            var rest = args.Skip(2).ToList();
            for (int i = 0; i < d.Declarations.Count; i++)
            {
                var name = d.Declarations[i].VariableName.Value;
                var t = SqlType.FromRef(d.Declarations[i].DataType);
                var a = rest.FirstOrDefault(x => x.Name != null && x.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? (i < rest.Count && rest[i].Name == null ? rest[i] : null);
                frame.Vars[name] = new Var { Type = t, Value = a == null ? null : t.Convert(a.Value, from: a.Type) };
                if (a != null && a.Output) outs.Add((name, a));
            }
        }
        var saved = (F, NoCount);
        F = frame;
        Depth++;
        try { RunText(text); }
        finally { Depth--; (F, NoCount) = saved; }
        foreach (var (n, a) in outs) a.Result = frame.Vars[n].Value;
        return 0;
    }

    object CallFunction(string key, object[] args)
    {
        var def = (FunctionStatementBody)Cat.Def(key);
        var frame = new Frame { Proc = key.Split('.')[^1], IsFunction = true };
        for (int i = 0; i < def.Parameters.Count; i++)
        {
            var t = SqlType.FromRef(def.Parameters[i].DataType);
            frame.Vars[def.Parameters[i].VariableName.Value] = new Var { Type = t, Value = t.Convert(i < args.Length ? args[i] : null) };
        }
        var saved = (F, current);
        F = frame;
        Depth++;
        try { RunList(def.StatementList.Statements); }
        finally { Depth--; (F, current) = saved; }
        return SqlType.FromRef(((ScalarFunctionReturnType)def.ReturnType).DataType).Convert(frame.Value, from: frame.ValueType);
    }

    public string Udf(string key)
    {
        var name = "udf_" + Regex.Replace(key, @"\W", "_");
        if (udfs.Add(name)) Function(name, a => CallFunction(key, a));
        return name;
    }

    // ---- statements ----

    Flow RunList(IList<TSqlStatement> list)
    {
        foreach (var st in list)
        {
            Flow f;
            try
            {
                pending = null;
                f = Run(st);
            }
            catch (Exception x)
            {
                var e = Wrap(x);
                if (e.Proc == "" && F.Proc != "") { e.Proc = F.Proc; e.Line = st.StartLine; }
                e.Where ??= Shorten(current ?? st);
                if (!e.StatementOnly) throw e;
                SendError(e);
                continue;
            }
            if (f != Flow.Next) return f;
        }
        return Flow.Next;
    }

    Flow Run(TSqlStatement st)
    {
        if (st is not (IfStatement or BeginEndBlockStatement)) current = st;
        switch (st)
        {
            case SelectStatement s: RunSelect(s); break;
            case InsertStatement i: RunInsert(i.InsertSpecification); break;
            case UpdateStatement u: RunUpdate(u.UpdateSpecification); break;
            case DeleteStatement d: RunDelete(d.DeleteSpecification); break;
            case DeclareVariableStatement d:
                foreach (var v in d.Declarations)
                {
                    var t = SqlType.FromRef(v.DataType);
                    F.Vars[v.VariableName.Value] = new Var { Type = t };
                    if (v.Value != null) F.Vars[v.VariableName.Value].Value = Eval(v.Value, t);
                }
                break;
            case SetVariableStatement s:
                {
                    if (s.Expression == null) throw NotSupported(s);
                    var v = Var(s.Variable.Name);
                    v.Value = v.Type.Convert(Eval(s.Expression, null, out var from), from: from);
                    break;
                }
            case IfStatement i:
                if (Test(i.Predicate)) return Run(i.ThenStatement);
                if (i.ElseStatement != null) return Run(i.ElseStatement);
                break;
            case BeginEndBlockStatement b: return RunList(b.StatementList.Statements);
            case ReturnStatement r:
                if (r.Expression != null)
                {
                    F.Value = Eval(r.Expression, null, out F.ValueType);
                    if (!F.IsFunction) F.Return = (long?)SqlType.Int.Convert(F.Value, from: F.ValueType);
                }
                return Flow.Return;
            case ExecuteStatement e: RunExec(e.ExecuteSpecification); break;
            case PredicateSetStatement p: if ((p.Options & SetOptions.NoCount) != 0) NoCount = p.IsOn; break;
            // These are accepted and do nothing here. Isolation level, USE, CREATE and ALTER
            // DATABASE and all SET options but NOCOUNT have no effect, so Database never changes,
            // while SQL Server acts on each.
            case SetOnOffStatement or SetTransactionIsolationLevelStatement or UseStatement or CreateDatabaseStatement or AlterDatabaseStatement: break;
            case BeginTransactionStatement: Begin(); break;
            case CommitTransactionStatement: Commit(); break;
            case RollbackTransactionStatement: Rollback(); break;
            default: Ddl(st); break;
        }
        return Flow.Next;
    }

    static TsqlError NotSupported(TSqlFragment f) => Translator.NotSupported(f);

    // The value of an expression: literals and variables directly, anything else through SQLite.
    object Eval(ScalarExpression e, SqlType target) => Eval(e, target, out _);

    object Eval(ScalarExpression e, SqlType target, out SqlType type)
    {
        object v;
        switch (e)
        {
            case NullLiteral: type = null; v = null; break;
            case VariableReference r: { var x = Var(r.Name); type = x.Type; v = x.Value; break; }
            case StringLiteral s: type = new SqlType(s.IsNational ? "nvarchar" : "varchar", Math.Max(1, s.Value.Length)); v = s.Value; break;
            case IntegerLiteral i when long.TryParse(i.Value, out var l): type = SqlType.Int; v = l; break;
            default:
                {
                    var tr = new Translator(this);
                    var sql = tr.Expr(e, null, out type);
                    var rows = Rows(tr, "SELECT " + sql, out _);
                    v = rows[0][0];
                    break;
                }
        }
        return target == null ? v : target.Convert(v, from: type);
    }

    bool Test(BooleanExpression b)
    {
        var tr = new Translator(this);
        var sql = tr.Bool(b, null);
        return Rows(tr, $"SELECT CASE WHEN {sql} THEN 1 ELSE 0 END", out _)[0][0] is long l && l == 1;
    }

    void RunSelect(SelectStatement s)
    {
        // SELECT ... INTO is refused here, whereas SQL Server creates the new table from the
        // result.
        if (s.Into != null) throw NotSupported(s.Into);
        var tr = new Translator(this);
        var sql = tr.Query(s.QueryExpression, null, out var cols);
        var rows = Rows(tr, sql, out var decls);
        if (s.QueryExpression is QuerySpecification qs && qs.SelectElements.Any(e => e is SelectSetVariable))
        {
            if (rows.Count > 0)
                for (int i = 0; i < qs.SelectElements.Count; i++)
                    if (qs.SelectElements[i] is SelectSetVariable sv)
                    {
                        var v = Var(sv.Variable.Name);
                        v.Value = v.Type.Convert(rows[^1][i], from: cols[i].Type);
                    }
            Done(0xC1, rows.Count);
            return;
        }
        SendResult(cols, rows, decls);
    }

    void RunInsert(InsertSpecification spec)
    {
        if (spec.Target is not NamedTableReference target) throw NotSupported(spec.Target);
        var tr = new Translator(this);
        var key = Translator.Key(target.SchemaObject);
        var table = tr.Table(target, null, true);
        var tcols = Cat.Columns(this, key);
        var names = spec.Columns.Count > 0 ? spec.Columns.Select(c => c.MultiPartIdentifier.Identifiers[^1].Value).ToList()
            : tcols.Select(c => c.Name).ToList();
        var types = names.Select(n => tcols.FirstOrDefault(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase))?.Type
            ?? throw new TsqlError(207, $"Invalid column name '{n}'.")).ToList();
        string source;
        switch (spec.InsertSource)
        {
            case ValuesInsertSource { IsDefaultValues: true }: source = "DEFAULT VALUES"; break;
            case ValuesInsertSource v:
                source = "VALUES " + string.Join(", ", v.RowValues.Select(r =>
                {
                    if (r.ColumnValues.Count != names.Count)
                        throw new TsqlError(r.ColumnValues.Count > names.Count ? 110 : 109, "There are fewer columns in the INSERT statement than values specified in the VALUES clause.");
                    return "(" + string.Join(", ", r.ColumnValues.Select((e, i) => Translator.ToColumn(tr.Expr(e, null, out var t), t, types[i]))) + ")";
                }));
                break;
            case SelectInsertSource s: source = tr.Query(s.Select, null, out _); break;
            default: throw NotSupported(spec.InsertSource);
        }
        var n = NonQuery(tr, $"INSERT INTO {table.Substring(0, table.LastIndexOf(" AS ", StringComparison.Ordinal))} ({string.Join(", ", names.Select(Translator.Q))}) {source}");
        Done(0xC3, n);
    }

    void RunUpdate(UpdateSpecification spec)
    {
        // An UPDATE with a FROM clause or TOP is refused here, though SQL Server accepts both;
        // DELETE below is limited the same way.
        if (spec.Target is not NamedTableReference target || spec.FromClause != null || spec.TopRowFilter != null) throw NotSupported(spec);
        var tr = new Translator(this);
        var sc = new Scope();
        var table = tr.Table(target, sc, true);
        var tcols = sc.Sources[0].Cols;
        var sets = spec.SetClauses.Select(c =>
        {
            if (c is not AssignmentSetClause a || a.Column == null) throw NotSupported(c);
            var name = a.Column.MultiPartIdentifier.Identifiers[^1].Value;
            var col = tcols.FirstOrDefault(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? throw new TsqlError(207, $"Invalid column name '{name}'.");
            return Translator.Q(col.Name) + " = " + Translator.ToColumn(tr.Expr(a.NewValue, sc, out var t), t, col.Type);
        }).ToList();
        var sql = $"UPDATE {table} SET {string.Join(", ", sets)}";
        if (spec.WhereClause != null) sql += " WHERE " + tr.Bool(spec.WhereClause.SearchCondition, sc);
        var n = NonQuery(tr, sql);
        Done(0xC5, n);
    }

    void RunDelete(DeleteSpecification spec)
    {
        if (spec.Target is not NamedTableReference target || spec.TopRowFilter != null || spec.FromClause != null) throw NotSupported(spec);
        var tr = new Translator(this);
        var sc = new Scope();
        var sql = "DELETE FROM " + tr.Table(target, sc, true);
        if (spec.WhereClause != null) sql += " WHERE " + tr.Bool(spec.WhereClause.SearchCondition, sc);
        var n = NonQuery(tr, sql);
        Done(0xC4, n);
    }

    void RunExec(ExecuteSpecification spec)
    {
        if (spec.ExecutableEntity is not ExecutableProcedureReference { ProcedureReference.ProcedureReference.Name: { } name } pr) throw NotSupported(spec.ExecutableEntity);
        var args = pr.Parameters.Select(p =>
        {
            var a = new Arg { Name = p.Variable?.Name };
            a.Value = Eval(p.ParameterValue, null, out a.Type);
            return a;
        }).ToList();
        var key = ProcKey(name);
        int status = key == "sp_executesql" ? ExecuteSql(args) : CallProc(key, string.Join(".", name.Identifiers.Select(i => i.Value)), args);
        if (Depth == 0) { Out.ReturnStatus(status); Out.Done(0xFE, TokenWriter.More, 0xE0, 0); }
    }
}

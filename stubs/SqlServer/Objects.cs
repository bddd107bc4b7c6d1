// Stand-in for Microsoft SQL Server (see Program.cs): CREATE and DROP of schemas, tables, indexes, views,
// procedures and scalar functions, and SQL Server's built-in functions as SQLite functions.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

sealed partial class Session
{
    static string Q(string id) => Translator.Q(id);

    static string Text(TSqlFragment f) =>
        string.Concat(Enumerable.Range(f.FirstTokenIndex, f.LastTokenIndex - f.FirstTokenIndex + 1).Select(i => f.ScriptTokenStream[i].Text));

    void Exists(string key, bool create)
    {
        if (create && Cat.Kind(this, key) != null) throw new TsqlError(2714, $"There is already an object named '{key.Split('.')[^1]}' in the database.");
    }

    void Ddl(TSqlStatement st)
    {
        switch (st)
        {
            case CreateSchemaStatement s: Cat.Save(this, s.Name.Value, "SCHEMA", Text(st), null); break;
            case CreateTableStatement t: CreateTable(t); break;
            case ViewStatementBody v:
                {
                    var key = Translator.Key(v.SchemaObjectName);
                    Exists(key, v is CreateViewStatement);
                    var sql = new Translator(this).Query(v.SelectStatement.QueryExpression, null, out _);
                    Sql($"DROP VIEW IF EXISTS {Q(key)}");
                    Sql($"CREATE VIEW {Q(key)}{(v.Columns.Count > 0 ? "(" + string.Join(", ", v.Columns.Select(c => Q(c.Value))) + ")" : "")} AS {sql}");
                    Cat.Save(this, key, "V", Text(st), v);
                    break;
                }
            case ProcedureStatementBody p:
                {
                    var key = Translator.Key(p.ProcedureReference.Name);
                    Exists(key, p is CreateProcedureStatement);
                    Cat.Save(this, key, "P", Text(st), p);
                    break;
                }
            case FunctionStatementBody f:
                {
                    if (f.ReturnType is not ScalarFunctionReturnType) throw NotSupported(f.ReturnType);
                    var key = Translator.Key(f.Name);
                    Exists(key, f is CreateFunctionStatement);
                    Cat.Save(this, key, "FN", Text(st), f);
                    Udf(key);
                    break;
                }
            case CreateIndexStatement i:
                {
                    var key = Translator.Key(i.OnName);
                    if (Cat.Kind(this, key) != "U") throw new TsqlError(1088, $"Cannot find the object \"{key}\" because it does not exist or you do not have permissions.");
                    Sql($"CREATE {(i.Unique ? "UNIQUE " : "")}INDEX {Q(key + "." + i.Name.Value)} ON {Q(key)} ("
                        + string.Join(", ", i.Columns.Select(c => Q(c.Column.MultiPartIdentifier.Identifiers[^1].Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : ""))) + ")");
                    break;
                }
            case DropObjectsStatement d when d is DropTableStatement or DropViewStatement or DropProcedureStatement or DropFunctionStatement:
                foreach (var o in d.Objects)
                {
                    var key = Translator.Key(o);
                    var kind = Cat.Kind(this, key);
                    var want = d switch { DropTableStatement => "U", DropViewStatement => "V", DropProcedureStatement => "P", _ => "FN" };
                    if (kind != want)
                    {
                        if (d.IsIfExists) continue;
                        throw new TsqlError(3701, $"Cannot drop the object '{key}', because it does not exist or you do not have permission.", 11);
                    }
                    if (kind == "U") { Sql($"DROP TABLE {Q(key)}"); Cat.Changed(); }
                    else
                    {
                        if (kind == "V") Sql($"DROP VIEW {Q(key)}");
                        Cat.Remove(this, key);
                    }
                }
                break;
            default: throw NotSupported(st);
        }
    }

    void CreateTable(CreateTableStatement t)
    {
        var key = Translator.Key(t.SchemaObjectName);
        Exists(key, true);
        var def = t.Definition;
        var pk = def.TableConstraints.OfType<UniqueConstraintDefinition>().Where(u => u.IsPrimaryKey)
            .SelectMany(u => u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value))
            .Concat(def.ColumnDefinitions.Where(c => c.Constraints.OfType<UniqueConstraintDefinition>().Any(u => u.IsPrimaryKey)).Select(c => c.ColumnIdentifier.Value))
            .ToList();
        var defaults = def.TableConstraints.OfType<DefaultConstraintDefinition>().Where(d => d.Column != null)
            .ToDictionary(d => d.Column.Value, d => d.Expression, StringComparer.OrdinalIgnoreCase);
        var own = def.ColumnDefinitions.Select(c =>
        {
            var type = c.DataType == null ? null : SqlType.FromRef(c.DataType);
            if (type != null && c.IdentityOptions != null) type.Identity = true;
            return new Col(c.ColumnIdentifier.Value, type);
        }).ToList();
        var tr = new Translator(this);
        var scope = new Scope();
        scope.Sources.Add(new Source { Alias = null, Cols = own });
        string Named(ConstraintDefinition c) => c.ConstraintIdentifier == null ? "" : "CONSTRAINT " + Q(c.ConstraintIdentifier.Value) + " ";
        string Columns(IEnumerable<string> names) => "(" + string.Join(", ", names.Select(Q)) + ")";
        string References(ForeignKeyConstraintDefinition f)
        {
            var rk = Translator.Key(f.ReferenceTableName);
            var rcols = f.ReferencedTableColumns.Select(i => i.Value).ToList();
            if (rcols.Count == 0)
            {
                if (rk.Equals(key, StringComparison.OrdinalIgnoreCase)) rcols = pk;
                else
                {
                    using var cmd = Db.CreateCommand();
                    cmd.CommandText = $"SELECT name FROM pragma_table_info({Translator.Lit(rk)}) WHERE pk > 0 ORDER BY pk";
                    using var r = cmd.ExecuteReader();
                    while (r.Read()) rcols.Add(r.GetString(0));
                }
            }
            static string Action(DeleteUpdateAction a) => a switch
            {
                DeleteUpdateAction.Cascade => "CASCADE", DeleteUpdateAction.SetNull => "SET NULL", DeleteUpdateAction.SetDefault => "SET DEFAULT", _ => null
            };
            return $"REFERENCES {Q(rk)} {Columns(rcols)}" + (Action(f.DeleteAction) is { } d ? " ON DELETE " + d : "") + (Action(f.UpdateAction) is { } u ? " ON UPDATE " + u : "");
        }
        var lines = new List<string>();
        for (int i = 0; i < def.ColumnDefinitions.Count; i++)
        {
            var c = def.ColumnDefinitions[i];
            var name = c.ColumnIdentifier.Value;
            if (c.ComputedColumnExpression != null)
            {
                var x = tr.Expr(c.ComputedColumnExpression, scope, out var ct);
                own[i].Type = ct ?? SqlType.NVarChar;
                lines.Add($"{Q(name)} {own[i].Type.Decl} GENERATED ALWAYS AS ({x}) VIRTUAL");
                continue;
            }
            var type = own[i].Type;
            var sb = Q(name) + " " + type.Decl;
            if (!type.Identity && (pk.Contains(name, StringComparer.OrdinalIgnoreCase) || c.Constraints.OfType<NullableConstraintDefinition>().Any(n => !n.Nullable)))
                sb += " NOT NULL";
            var dflt = c.DefaultConstraint?.Expression ?? defaults.GetValueOrDefault(name);
            while (dflt is ParenthesisExpression pe) dflt = pe.Expression;
            if (dflt is Literal or UnaryExpression { Expression: Literal }) sb += " DEFAULT (" + Translator.Lit(Eval(dflt, type)) + ")";
            else if (dflt != null) sb += " DEFAULT (" + Translator.ToColumn(tr.Expr(dflt, null, out var dt), dt, type) + ")";
            if (type.IsString && !(c.Collation?.Value.Contains("_CS", StringComparison.OrdinalIgnoreCase) ?? false)) sb += " COLLATE NOCASE";
            foreach (var k in c.Constraints)
                sb += k switch
                {
                    UniqueConstraintDefinition u => " " + Named(u) + (u.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE"),
                    ForeignKeyConstraintDefinition f => " " + Named(f) + References(f),
                    CheckConstraintDefinition ck => " " + Named(ck) + "CHECK (" + tr.Bool(ck.CheckCondition, scope) + ")",
                    _ => ""
                };
            lines.Add(sb);
        }
        foreach (var k in def.TableConstraints)
            switch (k)
            {
                case UniqueConstraintDefinition u:
                    lines.Add(Named(u) + (u.IsPrimaryKey ? "PRIMARY KEY " : "UNIQUE ") + Columns(u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value)));
                    break;
                case ForeignKeyConstraintDefinition f: lines.Add(Named(f) + "FOREIGN KEY " + Columns(f.Columns.Select(c => c.Value)) + " " + References(f)); break;
                case CheckConstraintDefinition ck: lines.Add(Named(ck) + "CHECK (" + tr.Bool(ck.CheckCondition, scope) + ")"); break;
            }
        Sql($"CREATE TABLE {Q(key)} (\n    {string.Join(",\n    ", lines)}\n)");
        foreach (var (c, i) in def.ColumnDefinitions.Select((c, i) => (c, i)).Where(x => x.c.IdentityOptions != null))
        {
            // IDENTITY: a row inserted without the column gets the next number (seed and increment as declared).
            var seed = c.IdentityOptions.IdentitySeed != null ? Convert.ToString(Eval(c.IdentityOptions.IdentitySeed, SqlType.BigInt), CultureInfo.InvariantCulture) : "1";
            var step = c.IdentityOptions.IdentityIncrement != null ? Convert.ToString(Eval(c.IdentityOptions.IdentityIncrement, SqlType.BigInt), CultureInfo.InvariantCulture) : "1";
            var col = Q(own[i].Name);
            Sql($"CREATE TRIGGER {Q(key + ".identity")} AFTER INSERT ON {Q(key)} FOR EACH ROW WHEN NEW.{col} IS NULL BEGIN " +
                $"UPDATE {Q(key)} SET {col} = (SELECT ifnull(max({col}), ({seed}) - ({step})) + ({step}) FROM {Q(key)}) WHERE rowid = NEW.rowid; END");
        }
        Cat.Changed();
    }

    // ---- built-in functions of SQL Server that SQLite lacks ----

    void Function(string name, Func<object[], object> fn) =>
        Db.CreateFunction(name, (object[] a) =>
        {
            for (int i = 0; i < a.Length; i++) if (a[i] is DBNull) a[i] = null;
            try { return fn(a) ?? DBNull.Value; }
            catch (TsqlError e) { pending = e; throw; }
        }, false);

    static double Num(object v) => v switch { long l => l, double d => d, null => 0, _ => (double)SqlType.Float.Convert(v) };
    static long Int(object v) => (long)SqlType.BigInt.Convert(v);
    static DateTime Date(object v) => v is string s ? SqlType.ParseDate(s) : new DateTime(1900, 1, 1).AddDays(Num(v));
    static string Canon(DateTime d) => d.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture);

    static TsqlError DivideByZero() => new(8134, "Divide by zero error encountered.");

    void Builtins()
    {
        Function("ts_conv", a => SqlType.FromDecl((string)a[0]).Convert(a[1], a[2] is long st ? (int)st : -1, SqlType.FromDecl(a[3] as string)));
        Function("ts_add", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            if (a[0] is string x && a[1] is string y) return x + y;
            object N(object v) => v is string s ? (long.TryParse(s.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var l) ? l : SqlType.Float.Convert(s)) : v;
            var (m, n) = (N(a[0]), N(a[1]));
            return m is long p && n is long q ? p + q : Num(m) + Num(n);
        });
        Function("ts_div", a => a[0] == null || a[1] == null ? null : Num(a[1]) == 0 ? throw DivideByZero() : Num(a[0]) / Num(a[1]));
        Function("ts_intdiv", a => a[0] == null || a[1] == null ? null : Num(a[1]) == 0 ? throw DivideByZero()
            : a[0] is long x && a[1] is long y ? x / y : (long)Math.Truncate(Num(a[0]) / Num(a[1])));
        Function("ts_right", a => a[0] == null || a[1] == null ? null : a[0].ToString() is var s ? s.Substring(Math.Max(0, s.Length - (int)Math.Max(0, Int(a[1])))) : null);
        Function("ts_substring", a =>
        {
            if (a[0] == null || a[1] == null || a[2] == null) return null;
            string s = a[0].ToString();
            long start = Int(a[1]), end = start + Int(a[2]), from = Math.Max(1, start);
            return from > s.Length || end <= from ? "" : s.Substring((int)from - 1, (int)Math.Min(end - from, s.Length - from + 1));
        });
        Function("ts_abs", a => a[0] switch { null => null, long l => Math.Abs(l), _ => Math.Abs(Num(a[0])) });
        Function("ts_sign", a => a[0] switch { null => null, long l => (long)Math.Sign(l), _ => (double)Math.Sign(Num(a[0])) });
        Function("ts_ceiling", a => a[0] switch { null => null, long l => l, _ => Math.Ceiling(Num(a[0])) });
        Function("ts_floor", a => a[0] switch { null => null, long l => l, _ => Math.Floor(Num(a[0])) });
        Function("ts_round", a =>
        {
            if (a[0] == null || a.Length < 2 || a[1] == null) return a[0];
            int n = (int)Int(a[1]);
            bool trunc = a.Length > 2 && a[2] != null && Num(a[2]) != 0;
            double f = Math.Pow(10, n), x = Num(a[0]) * f;
            double r = (trunc ? Math.Truncate(x) : Math.Round(x, MidpointRounding.AwayFromZero)) / f;
            return a[0] is long ? (long)r : r;
        });
        Function("ts_power", a => a[0] == null || a[1] == null ? null : Math.Pow(Num(a[0]), Num(a[1])));
        Function("ts_sqrt", a => a[0] == null ? null : Math.Sqrt(Num(a[0])));
        Function("ts_charindex", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            string find = a[0].ToString(), s = a[1].ToString();
            int start = a.Length > 2 && a[2] != null ? (int)Math.Max(1, Int(a[2])) : 1;
            return start > s.Length ? 0L : (long)(s.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
        });
        Function("ts_replicate", a => a[0] == null || a[1] == null || Int(a[1]) < 0 ? null : string.Concat(Enumerable.Repeat(a[0].ToString(), (int)Int(a[1]))));
        Function("ts_quotename", a =>
        {
            if (a[0] == null) return null;
            var q = a.Length > 1 && a[1] != null ? a[1].ToString() : "[";
            var (open, close) = q switch { "\"" => ("\"", "\""), "'" => ("'", "'"), "(" or ")" => ("(", ")"), "<" or ">" => ("<", ">"), "{" or "}" => ("{", "}"), "`" => ("`", "`"), _ => ("[", "]") };
            return open + a[0].ToString().Replace(close, close + close) + close;
        });
        Function("ts_newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
        Function("ts_isnumeric", a => a[0] is long or double || a[0] is string s && double.TryParse(s.Trim(), NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, CultureInfo.InvariantCulture, out _) ? 1L : 0L);
        Function("ts_isdate", a => { try { return a[0] is string s ? (SqlType.ParseDate(s) > DateTime.MinValue ? 1L : 0L) : 0L; } catch (TsqlError) { return 0L; } });
        Function("ts_objectid", a =>
        {
            if (a[0] == null) return null;
            var key = ProcKey(a[0].ToString());
            var kind = Cat.Kind(this, key);
            var want = a.Length > 1 ? a[1]?.ToString().Trim().ToUpperInvariant() : null;
            return kind == null || want != null && want != kind && !(want is "IF" or "TF" && kind == "FN") ? null
                : (object)(long)(key.ToLowerInvariant().Aggregate(17, (h, ch) => unchecked(h * 31 + ch)) & 0x7FFFFFFF);
        });
        Function("ts_datepart", a => a[0] == null || a[1] == null ? null : Part(a[0].ToString(), Date(a[1])));
        Function("ts_datename", a => a[0] == null || a[1] == null ? null : a[0].ToString() is "month" or "mm" or "m" ? Date(a[1]).ToString("MMMM", CultureInfo.InvariantCulture)
            : a[0].ToString() is "weekday" or "dw" ? Date(a[1]).DayOfWeek.ToString() : Part(a[0].ToString(), Date(a[1])).ToString(CultureInfo.InvariantCulture));
        Function("ts_dateadd", a =>
        {
            if (a[0] == null || a[1] == null || a[2] == null) return null;
            var d = Date(a[2]);
            var n = Int(a[1]);
            return Canon(Unit(a[0].ToString()) switch
            {
                "year" => d.AddYears((int)n), "quarter" => d.AddMonths(3 * (int)n), "month" => d.AddMonths((int)n), "week" => d.AddDays(7 * n),
                "hour" => d.AddHours(n), "minute" => d.AddMinutes(n), "second" => d.AddSeconds(n), "millisecond" => d.AddMilliseconds(n), _ => d.AddDays(n)
            });
        });
        Function("ts_datediff", a =>
        {
            if (a[0] == null || a[1] == null || a[2] == null) return null;
            DateTime x = Date(a[1]), y = Date(a[2]);
            return Unit(a[0].ToString()) switch
            {
                "year" => (long)(y.Year - x.Year),
                "quarter" => (long)((y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3),
                "month" => (long)((y.Year - x.Year) * 12 + y.Month - x.Month),
                "week" => (long)((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).Days / 7),
                "hour" => (long)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
                "minute" => (long)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
                "second" => (long)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
                "millisecond" => (long)(y - x).TotalMilliseconds,
                _ => (long)(y.Date - x.Date).Days
            };
        });
    }

    static long Trunc(DateTime d, long unit) => d.Ticks - d.Ticks % unit;

    static string Unit(string part) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => "year", "quarter" or "qq" or "q" => "quarter", "month" or "mm" or "m" => "month",
        "dayofyear" or "dy" or "y" => "dayofyear", "week" or "wk" or "ww" => "week", "weekday" or "dw" or "w" => "weekday",
        "hour" or "hh" => "hour", "minute" or "mi" or "n" => "minute", "second" or "ss" or "s" => "second", "millisecond" or "ms" => "millisecond",
        _ => "day"
    };

    static long Part(string part, DateTime d) => Unit(part) switch
    {
        "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear,
        "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1, "weekday" => (int)d.DayOfWeek + 1,
        "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, "millisecond" => d.Millisecond, _ => d.Day
    };
}

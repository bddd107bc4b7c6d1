// Stand-in for Microsoft SQL Server (see Program.cs): CREATE of schemas, tables, views, procedures and scalar
// functions, and the SQLite functions that the translated SQL calls for SQL Server's arithmetic and conversions.
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;

sealed partial class Session
{
    static string Q(string id) => Translator.Q(id);

    static string Text(TSqlFragment f) =>
        string.Concat(Enumerable.Range(f.FirstTokenIndex, f.LastTokenIndex - f.FirstTokenIndex + 1).Select(i => f.ScriptTokenStream[i].Text));

    void Exists(string key)
    {
        if (Cat.Kind(this, key) != null) throw new TsqlError(2714, $"There is already an object named '{key.Split('.')[^1]}' in the database.");
    }

    void Ddl(TSqlStatement st)
    {
        switch (st)
        {
            // The schema is saved with no check for an existing name, unlike SQL Server, which
            // refuses to create a schema that already exists.
            case CreateSchemaStatement s: Cat.Save(this, s.Name.Value, "SCHEMA", Text(st), null); break;
            case CreateTableStatement t: CreateTable(t); break;
            case CreateViewStatement v:
                {
                    var key = Translator.Key(v.SchemaObjectName);
                    Exists(key);
                    var sql = new Translator(this).Query(v.SelectStatement.QueryExpression, null, out _);
                    Sql($"CREATE VIEW {Q(key)}{(v.Columns.Count > 0 ? "(" + string.Join(", ", v.Columns.Select(c => Q(c.Value))) + ")" : "")} AS {sql}");
                    Cat.Save(this, key, "V", Text(st), v);
                    break;
                }
            case CreateProcedureStatement p:
                {
                    var key = Translator.Key(p.ProcedureReference.Name);
                    Exists(key);
                    Cat.Save(this, key, "P", Text(st), p);
                    break;
                }
            case CreateFunctionStatement f:
                {
                    // Only scalar functions are accepted in this stub, while SQL Server also
                    // creates inline and multi-statement table-valued functions.
                    if (f.ReturnType is not ScalarFunctionReturnType) throw NotSupported(f.ReturnType);
                    var key = Translator.Key(f.Name);
                    Exists(key);
                    Cat.Save(this, key, "FN", Text(st), f);
                    Udf(key);
                    break;
                }
            default: throw NotSupported(st);
        }
    }

    // The script's tables: typed columns with NOT NULL and literal defaults, and named PRIMARY KEY, UNIQUE and
    // FOREIGN KEY (with its columns, ON DELETE CASCADE or NO ACTION) constraints.
    void CreateTable(CreateTableStatement t)
    {
        var key = Translator.Key(t.SchemaObjectName);
        Exists(key);
        var def = t.Definition;
        var pk = def.TableConstraints.OfType<UniqueConstraintDefinition>().Where(u => u.IsPrimaryKey)
            .SelectMany(u => u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value)).ToList();
        string Named(ConstraintDefinition c) => c.ConstraintIdentifier == null ? "" : "CONSTRAINT " + Q(c.ConstraintIdentifier.Value) + " ";
        string Columns(IEnumerable<string> names) => "(" + string.Join(", ", names.Select(Q)) + ")";
        var lines = new List<string>();
        foreach (var c in def.ColumnDefinitions)
        {
            var name = c.ColumnIdentifier.Value;
            var type = SqlType.FromRef(c.DataType);
            var sb = Q(name) + " " + type.Decl;
            if (pk.Contains(name, StringComparer.OrdinalIgnoreCase) || c.Constraints.OfType<NullableConstraintDefinition>().Any(n => !n.Nullable))
                sb += " NOT NULL";
            if (c.DefaultConstraint != null) sb += " DEFAULT (" + Translator.Lit(Eval(c.DefaultConstraint.Expression, type)) + ")";
            if (type.IsString) sb += " COLLATE NOCASE";
            lines.Add(sb);
        }
        // Table CHECK constraints, and column-level PRIMARY KEY, UNIQUE, CHECK and FOREIGN KEY
        // constraints, are dropped silently in this stub, whereas SQL Server enforces them.
        foreach (var k in def.TableConstraints)
            switch (k)
            {
                case UniqueConstraintDefinition u:
                    lines.Add(Named(u) + (u.IsPrimaryKey ? "PRIMARY KEY " : "UNIQUE ") + Columns(u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value)));
                    break;
                case ForeignKeyConstraintDefinition f:
                    lines.Add(Named(f) + "FOREIGN KEY " + Columns(f.Columns.Select(c => c.Value)) + $" REFERENCES {Q(Translator.Key(f.ReferenceTableName))} "
                        + Columns(f.ReferencedTableColumns.Select(i => i.Value)) + (f.DeleteAction == DeleteUpdateAction.Cascade ? " ON DELETE CASCADE" : ""));
                    break;
            }
        Sql($"CREATE TABLE {Q(key)} (\n    {string.Join(",\n    ", lines)}\n)");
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
        Function("ts_adddays", a => a[0] == null || a[1] == null ? null : Canon(Date(a[1]).AddDays(Int(a[0]))));
    }
}

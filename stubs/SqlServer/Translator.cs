// Stand-in for Microsoft SQL Server (see Program.cs): turns T-SQL queries and expressions, as parsed by ScriptDom,
// into SQLite SQL, and works out SQL Server's type of every expression on the way. Table Schema.Name is the SQLite
// table "Schema.Name"; @variables become bound SQLite parameters.
using System.Globalization;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

/// <summary>
/// Translates T-SQL into SQLite recursively: each query opens a Scope whose Sources let column
/// names resolve outwards to enclosing queries, and the SQL Server type of each expression is
/// derived alongside its SQL. Unlike SQL Server, it accepts only a subset of the language. Any
/// construct not handled raises error 40517, and built-in functions other than COUNT, SUM, MIN,
/// MAX, ISNULL and GETDATE raise error 195. Predicates are limited to comparisons, AND, OR, NOT, IS
/// NULL, LIKE and EXISTS, so IN and BETWEEN fail.
/// </summary>
sealed class Source
{
    public string Alias;
    public List<Col> Cols;
}

sealed class Scope
{
    public readonly List<Source> Sources = new();
    public Scope Parent;
}

sealed class Translator
{
    readonly Session S;
    readonly Dictionary<string, string> vars = new(StringComparer.OrdinalIgnoreCase);   // variable -> SQLite parameter
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

    public Translator(Session s) { S = s; }

    public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
    public static string Lit(object v) => v switch
    {
        null => "NULL",
        long l => l.ToString(Inv),
        double d => d.ToString("R", Inv),
        byte[] b => "X'" + Convert.ToHexString(b) + "'",
        _ => "'" + v.ToString().Replace("'", "''") + "'"
    };

    public void Bind(SqliteCommand cmd)
    {
        foreach (var (name, p) in vars) cmd.Parameters.AddWithValue(p, S.Var(name).Value ?? DBNull.Value);
    }

    public static TsqlError NotSupported(TSqlFragment f) =>
        new(40517, $"The SQL Server stand-in does not support {f.GetType().Name} (line {f.StartLine}).");

    // ---- queries ----

    public string Query(QueryExpression q, Scope outer, out List<Col> cols)
    {
        string sql;
        Scope scope = null;
        switch (q)
        {
            case QuerySpecification qs: sql = Spec(qs, outer, out cols, out scope); break;
            case BinaryQueryExpression b:
                {
                    var first = Member(b.FirstQueryExpression, outer, out cols);
                    var second = Member(b.SecondQueryExpression, outer, out var c2);
                    for (int i = 0; i < cols.Count && i < c2.Count; i++)
                        if (cols[i].Type == null || c2[i].Type != null && c2[i].Type.Precedence > cols[i].Type.Precedence)
                            cols[i] = new Col(cols[i].Name, c2[i].Type);
                    string op = b.BinaryQueryExpressionType switch
                    {
                        BinaryQueryExpressionType.Union => b.All ? "UNION ALL" : "UNION",
                        BinaryQueryExpressionType.Except => "EXCEPT",
                        _ => "INTERSECT"
                    };
                    sql = first + " " + op + " " + second;
                    break;
                }
            case QueryParenthesisExpression p: sql = Query(p.QueryExpression, outer, out cols); break;
            default: throw NotSupported(q);
        }
        if (q.OrderByClause != null)
        {
            var (s, c) = (scope, cols);
            sql += " ORDER BY " + string.Join(", ", q.OrderByClause.OrderByElements.Select(o =>
                OrderItem(o.Expression, s, c) + (o.SortOrder == SortOrder.Descending ? " DESC" : "")));
        }
        if (q is QuerySpecification { TopRowFilter: { } top })
        {
            if (top.Percent) throw NotSupported(top);
            // TOP becomes a LIMIT and WITH TIES is ignored, so rows tied with the last one are cut
            // off, where SQL Server returns them.
            sql += " LIMIT " + Expr(top.Expression, scope, out _);
        }
        return sql;
    }

    // A member of UNION: SQLite takes no ORDER BY, LIMIT or parentheses there.
    string Member(QueryExpression q, Scope outer, out List<Col> cols)
    {
        while (q is QueryParenthesisExpression p && p.QueryExpression.OrderByClause == null && p.OrderByClause == null) q = p.QueryExpression;
        var sql = Query(q, outer, out cols);
        return q.OrderByClause != null || q is QuerySpecification { TopRowFilter: not null } or QueryParenthesisExpression
            ? "SELECT * FROM (" + sql + ")" : sql;
    }

    string OrderItem(ScalarExpression e, Scope scope, List<Col> cols)
    {
        if (e is IntegerLiteral i) return i.Value;
        if (e is ColumnReferenceExpression { MultiPartIdentifier.Count: 1 } c)
        {
            var name = c.MultiPartIdentifier.Identifiers[0].Value;
            if (scope == null || cols.Any(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase))) return Q(name);
        }
        return Expr(e, scope, out _);
    }

    string Spec(QuerySpecification qs, Scope outer, out List<Col> cols, out Scope sc)
    {
        var scope = sc = new Scope { Parent = outer };
        var from = qs.FromClause == null ? null : string.Join(", ", qs.FromClause.TableReferences.Select(r => TableRef(r, scope)));
        var items = new List<string>();
        cols = new List<Col>();
        foreach (var el in qs.SelectElements)
        {
            switch (el)
            {
                case SelectScalarExpression e:
                    {
                        var sql = Expr(e.Expression, sc, out var t);
                        var name = e.ColumnName?.Value ?? (e.Expression is ColumnReferenceExpression c ? c.MultiPartIdentifier.Identifiers[^1].Value : "");
                        items.Add(name == "" ? sql : sql + " AS " + Q(name));
                        cols.Add(new Col(name, t));
                        break;
                    }
                case SelectSetVariable v:
                    items.Add(Expr(v.Expression, sc, out var vt));
                    cols.Add(new Col(v.Variable.Name, vt));
                    break;
                case SelectStarExpression star:
                    {
                        var q = star.Qualifier?.Identifiers[^1].Value;
                        bool any = false;
                        foreach (var s in sc.Sources)
                            if (q == null || string.Equals(s.Alias, q, StringComparison.OrdinalIgnoreCase))
                                foreach (var c in s.Cols) { items.Add(Q(s.Alias) + "." + Q(c.Name) + " AS " + Q(c.Name)); cols.Add(c); any = true; }
                        if (!any) throw new TsqlError(q == null ? 263 : 107, q == null ? "Must specify table to select from." : $"The column prefix '{q}' does not match with a table name or alias name used in the query.");
                        break;
                    }
                default: throw NotSupported(el);
            }
        }
        var sqlText = "SELECT " + (qs.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", items);
        if (from != null) sqlText += " FROM " + from;
        if (qs.WhereClause != null) sqlText += " WHERE " + Bool(qs.WhereClause.SearchCondition, sc);
        if (qs.GroupByClause != null)
        {
            sqlText += " GROUP BY " + string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g =>
                g is ExpressionGroupingSpecification eg ? Expr(eg.Expression, scope, out _) : throw NotSupported(g)));
        }
        if (qs.HavingClause != null) sqlText += " HAVING " + Bool(qs.HavingClause.SearchCondition, sc);
        return sqlText;
    }

    public static string Key(SchemaObjectName n) =>
        n.BaseIdentifier.Value.StartsWith('#') ? n.BaseIdentifier.Value : (n.SchemaIdentifier?.Value ?? "dbo") + "." + n.BaseIdentifier.Value;

    public string Table(NamedTableReference n, Scope sc, bool write = false)
    {
        var key = Key(n.SchemaObject);
        var kind = S.Cat.Kind(S, key);
        if (kind is not ("U" or "V") || write && kind != "U") throw new TsqlError(208, $"Invalid object name '{key}'.");
        var alias = n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value;
        sc?.Sources.Add(new Source { Alias = alias, Cols = S.Cat.Columns(S, key) });
        return Q(key) + " AS " + Q(alias);
    }

    string TableRef(TableReference r, Scope sc)
    {
        switch (r)
        {
            case NamedTableReference n: return Table(n, sc);
            case QualifiedJoin j:
                {
                    var left = TableRef(j.FirstTableReference, sc);
                    var right = TableRef(j.SecondTableReference, sc);
                    var kw = j.QualifiedJoinType switch
                    {
                        QualifiedJoinType.Inner => "JOIN",
                        QualifiedJoinType.LeftOuter => "LEFT JOIN",
                        QualifiedJoinType.RightOuter => "RIGHT JOIN",
                        _ => "FULL JOIN"
                    };
                    return left + " " + kw + " " + right + " ON " + Bool(j.SearchCondition, sc);
                }
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return TableRef(u.FirstTableReference, sc) + " CROSS JOIN " + TableRef(u.SecondTableReference, sc);
            case JoinParenthesisTableReference p: return "(" + TableRef(p.Join, sc) + ")";
            case QueryDerivedTable d:
                {
                    var sql = Query(d.QueryExpression, sc.Parent, out var cols);
                    if (d.Columns.Count > 0) throw NotSupported(d);
                    sc.Sources.Add(new Source { Alias = d.Alias.Value, Cols = cols });
                    return "(" + sql + ") AS " + Q(d.Alias.Value);
                }
            default: throw NotSupported(r);
        }
    }

    // ---- expressions ----

    string Column(MultiPartIdentifier id, Scope sc, out SqlType t)
    {
        var parts = id.Identifiers.Select(x => x.Value).ToList();
        string col = parts[^1], table = parts.Count > 1 ? parts[^2] : null;
        for (var s = sc; s != null; s = s.Parent)
            foreach (var src in s.Sources)
            {
                if (table != null && !string.Equals(src.Alias, table, StringComparison.OrdinalIgnoreCase)) continue;
                var c = src.Cols.FirstOrDefault(x => string.Equals(x.Name, col, StringComparison.OrdinalIgnoreCase));
                if (c == null) continue;
                t = c.Type;
                return Q(src.Alias) + "." + Q(c.Name);
            }
        // A column that no source in scope matches is passed on as written, with no type, unless
        // the query has no scope or sources at all; this leaves SQLite to resolve or reject it,
        // whereas SQL Server raises error 207 while compiling.
        if (sc == null || sc.Sources.Count == 0 && sc.Parent == null)
            throw new TsqlError(207, $"Invalid column name '{col}'.");
        t = null;
        return table == null ? Q(col) : Q(table) + "." + Q(col);
    }

    string VarRef(string name, out SqlType t)
    {
        t = S.Var(name).Type;
        if (!vars.TryGetValue(name, out var p)) vars[name] = p = "@p" + vars.Count;
        return p;
    }

    public string Expr(ScalarExpression e, Scope sc, out SqlType t)
    {
        switch (e)
        {
            case ColumnReferenceExpression c when c.ColumnType == ColumnType.Regular: return Column(c.MultiPartIdentifier, sc, out t);
            case IntegerLiteral i:
                // An integer literal beyond the int range is typed bigint here, whereas SQL Server
                // types such a constant as decimal.
                t = long.TryParse(i.Value, out var l) && l is >= int.MinValue and <= int.MaxValue ? SqlType.Int : SqlType.BigInt;
                return i.Value;
            case NumericLiteral n:
                {
                    var dot = n.Value.IndexOf('.');
                    byte scale = (byte)(dot < 0 ? 0 : n.Value.Length - dot - 1);
                    t = new SqlType("decimal", 0, (byte)Math.Max(n.Value.Count(char.IsDigit), scale + 1), scale);
                    return n.Value.StartsWith('.') ? "0" + n.Value : n.Value.EndsWith('.') ? n.Value + "0" : n.Value;
                }
            case RealLiteral r: t = SqlType.Float; return double.Parse(r.Value, Inv).ToString("R", Inv);
            case MoneyLiteral m: t = SqlType.Money; return m.Value.TrimStart('$');
            case StringLiteral s: t = new SqlType(s.IsNational ? "nvarchar" : "varchar", Math.Max(1, s.Value.Length)); return Lit(s.Value);
            case NullLiteral: t = null; return "NULL";
            // A binary literal is typed varbinary(max), where SQL Server gives it varbinary of its
            // own length.
            case BinaryLiteral b: t = SqlType.VarBinaryMax; return "X'" + (b.Value.Length > 2 ? b.Value.Substring(2) : "") + "'";
            case VariableReference v: return VarRef(v.Name, out t);
            case ParenthesisExpression p: return "(" + Expr(p.Expression, sc, out t) + ")";
            case UnaryExpression u:
                {
                    var x = Expr(u.Expression, sc, out t);
                    return u.UnaryExpressionType switch { UnaryExpressionType.Negative => "-" + x, UnaryExpressionType.BitwiseNot => "~" + x, _ => x };
                }
            case BinaryExpression b: return Binary(b, sc, out t);
            case FunctionCall f: return Function(f, sc, out t);
            case CastCall c: return Conversion(c.DataType, c.Parameter, null, sc, out t);
            case ConvertCall c: return Conversion(c.DataType, c.Parameter, c.Style, sc, out t);
            case NullIfExpression n: { var a = Expr(n.FirstExpression, sc, out t); return $"nullif({a}, {Expr(n.SecondExpression, sc, out _)})"; }
            case SearchedCaseExpression c:
                {
                    var ts = new List<SqlType>();
                    var sql = "CASE" + string.Concat(c.WhenClauses.Select(w => $" WHEN {Bool(w.WhenExpression, sc)} THEN {Expr(w.ThenExpression, sc, out var wt)}" + Add(ts, wt)));
                    if (c.ElseExpression != null) { sql += " ELSE " + Expr(c.ElseExpression, sc, out var et); ts.Add(et); }
                    t = Highest(ts);
                    return sql + " END";
                }
            case SimpleCaseExpression c:
                {
                    var ts = new List<SqlType>();
                    var input = Expr(c.InputExpression, sc, out var it);
                    var sql = "CASE " + input + string.Concat(c.WhenClauses.Select(w =>
                    {
                        var v = Expr(w.WhenExpression, sc, out var vt);
                        v = Harmonize(w.WhenExpression, v, vt, it);
                        return $" WHEN {v} THEN {Expr(w.ThenExpression, sc, out var wt)}" + Add(ts, wt);
                    }));
                    if (c.ElseExpression != null) { sql += " ELSE " + Expr(c.ElseExpression, sc, out var et); ts.Add(et); }
                    t = Highest(ts);
                    return sql + " END";
                }
            case ScalarSubquery q:
                {
                    var sql = Query(q.QueryExpression, sc, out var cols);
                    t = cols.Count > 0 ? cols[0].Type : null;
                    return "(" + sql + ")";
                }
            default: throw NotSupported(e);
        }
    }

    static string Add(List<SqlType> ts, SqlType t) { ts.Add(t); return ""; }

    static SqlType Highest(IEnumerable<SqlType> ts)
    {
        SqlType r = null;
        foreach (var t in ts) if (t != null && (r == null || t.Precedence > r.Precedence)) r = t;
        return r;
    }

    List<string> Args(IList<ScalarExpression> ps, Scope sc, out List<SqlType> ts)
    {
        var r = new List<string>();
        ts = new List<SqlType>();
        foreach (var p in ps) { r.Add(Expr(p, sc, out var t)); ts.Add(t); }
        return r;
    }

    string Binary(BinaryExpression b, Scope sc, out SqlType t)
    {
        var x = Expr(b.FirstExpression, sc, out var tx);
        var y = Expr(b.SecondExpression, sc, out var ty);
        t = SqlType.Arith(tx, ty, b.BinaryExpressionType);
        switch (b.BinaryExpressionType)
        {
            case BinaryExpressionType.Add:
                if (tx != null && ty != null && tx.IsString && ty.IsString) return x + " || " + y;
                if (tx != null && ty != null && tx.IsDate != ty.IsDate && (tx.IsDate ? ty : tx).IsNumber)
                    return tx.IsDate ? $"ts_adddays({y}, {x})" : $"ts_adddays({x}, {y})";
                if (tx != null && ty != null && !tx.IsString && !ty.IsString) return x + " + " + y;
                if (tx == null || ty == null) t = null;
                return $"ts_add({x}, {y})";
            case BinaryExpressionType.Subtract:
                if (tx != null && tx.IsDate && ty != null && ty.IsNumber) return $"ts_adddays(-({y}), {x})";
                return x + " - " + y;
            case BinaryExpressionType.Multiply: return x + " * " + y;
            case BinaryExpressionType.Divide:
                return tx != null && ty != null && (tx.IsInteger || tx.Name == "bit") && (ty.IsInteger || ty.Name == "bit") ? $"ts_intdiv({x}, {y})" : $"ts_div({x}, {y})";
            case BinaryExpressionType.Modulo: return x + " % " + y;
            case BinaryExpressionType.BitwiseAnd: return x + " & " + y;
            case BinaryExpressionType.BitwiseOr: return x + " | " + y;
            case BinaryExpressionType.BitwiseXor: return $"(({x}) | ({y})) - (({x}) & ({y}))";
            default: throw NotSupported(b);
        }
    }

    string Conversion(DataTypeReference dt, ScalarExpression value, ScalarExpression style, Scope sc, out SqlType t)
    {
        t = SqlType.FromRef(dt, 30);
        var x = Expr(value, sc, out var from);
        var st = style == null ? "NULL" : Expr(style, sc, out _);
        return $"ts_conv('{t.Decl}', {x}, {st}, '{from?.Decl}')";
    }

    // SQL Server converts the lower type of a comparison to the higher one: a number compared with text compares
    // as numbers, a date with text as dates.
    string Harmonize(ScalarExpression e, string sql, SqlType t, SqlType other)
    {
        if (other == null || t == null || !t.IsString || other.IsString || other.IsBinary) return sql;
        if (e is StringLiteral s)
        {
            try { return Lit(other.Convert(s.Value, from: t)); } catch (TsqlError) { return sql; }
        }
        return other.IsDate || other.Name == "bit" ? $"ts_conv('{other.Decl}', {sql}, NULL, '{t.Decl}')" : $"CAST({sql} AS NUMERIC)";
    }

    // The value written into a column of the given type: converted as SQL Server would when SQLite's affinity would not.
    public static string ToColumn(string sql, SqlType from, SqlType to)
    {
        if (to == null || sql == "NULL") return sql;
        bool wrap = to.IsString || to.Name == "uniqueidentifier" ? false
            : to.IsNumber ? from == null || from.IsString || to.Name == "bit" && from.Name != "bit" || to.IsInteger && !from.IsInteger && from.Name != "bit"
            : to.IsDate ? from == null || !from.IsDate
            : to.IsBinary && (from == null || from.IsString);
        return wrap ? $"ts_conv('{to.Decl}', {sql}, NULL, '{from?.Decl}')" : sql;
    }

    string Function(FunctionCall f, Scope sc, out SqlType t)
    {
        var name = f.FunctionName.Value.ToUpperInvariant();
        var ps = f.Parameters;
        string udf = null;
        if (f.CallTarget is MultiPartIdentifierCallTarget ct) udf = ct.MultiPartIdentifier.Identifiers[^1].Value + "." + f.FunctionName.Value;
        else if (S.Cat.Kind(S, "dbo." + f.FunctionName.Value) == "FN") udf = "dbo." + f.FunctionName.Value;
        if (udf != null)
        {
            var def = S.Cat.Def(udf) as FunctionStatementBody;
            if (def?.ReturnType is not ScalarFunctionReturnType rt) throw new TsqlError(4121, $"Cannot find either column \"{udf.Split('.')[0]}\" or the user-defined function or aggregate \"{udf}\", or the name is ambiguous.");
            t = SqlType.FromRef(rt.DataType);
            return S.Udf(udf) + "(" + string.Join(", ", Args(ps, sc, out _)) + ")";
        }
        string distinct = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
        switch (name)
        {
            case "COUNT":
                t = SqlType.Int;
                return ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard } ? "count(*)" : "count(" + distinct + Expr(ps[0], sc, out _) + ")";
            case "SUM":
                {
                    var x = Expr(ps[0], sc, out var at);
                    // bit is summed as int here, where SQL Server rejects SUM over a bit operand.
                    t = at == null ? null : at.IsInteger || at.Name == "bit" ? (at.Name == "bigint" ? SqlType.BigInt : SqlType.Int)
                        : at.Name is "decimal" or "numeric" ? new SqlType("decimal", 0, 38, at.Scale)
                        : at.IsExact ? SqlType.Money : SqlType.Float;
                    return "sum(" + distinct + x + ")";
                }
            case "MIN": case "MAX": return name.ToLowerInvariant() + "(" + distinct + Expr(ps[0], sc, out t) + ")";
            case "ISNULL": { var a = Args(ps, sc, out var ts); t = ts[0] ?? ts[1]; return $"ifnull({a[0]}, {ToColumn(a[1], ts[1], ts[0]?.IsString == false ? ts[0] : null)})"; }
            // Reads SQLite's local clock to the millisecond, while SQL Server's datetime result
            // moves in steps of 1/300 second.
            case "GETDATE": t = SqlType.DateTime; return Now;
            default: throw new TsqlError(195, $"'{f.FunctionName.Value}' is not a recognized built-in function name.");
        }
    }

    // ---- predicates ----

    public string Bool(BooleanExpression b, Scope sc)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                {
                    var x = Expr(c.FirstExpression, sc, out var tx);
                    var y = Expr(c.SecondExpression, sc, out var ty);
                    x = Harmonize(c.FirstExpression, x, tx, ty);
                    y = Harmonize(c.SecondExpression, y, ty, tx);
                    var op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=",
                        BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                        BooleanComparisonType.NotLessThan => ">=", BooleanComparisonType.NotGreaterThan => "<=",
                        _ => throw NotSupported(c)
                    };
                    // The comparison is left to SQLite, so how case and trailing spaces compare
                    // follows SQLite's collation for the operands. It does not follow the
                    // case-insensitive Latin1_General CI_AS collation announced at login, under
                    // which SQL Server also ignores trailing spaces.
                    return x + " " + op + " " + y;
                }
            case BooleanBinaryExpression bb:
                return "(" + Bool(bb.FirstExpression, sc) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(bb.SecondExpression, sc) + ")";
            case BooleanNotExpression n: return "NOT (" + Bool(n.Expression, sc) + ")";
            case BooleanParenthesisExpression p: return "(" + Bool(p.Expression, sc) + ")";
            case BooleanIsNullExpression n: return Expr(n.Expression, sc, out _) + (n.IsNot ? " IS NOT NULL" : " IS NULL");
            case LikePredicate l:
                // The pattern goes to SQLite's LIKE, which knows only % and _ and not SQL Server's
                // [ ] character sets, and any ESCAPE clause is dropped.
                return Expr(l.FirstExpression, sc, out _) + (l.NotDefined ? " NOT LIKE " : " LIKE ") + Expr(l.SecondExpression, sc, out _);
            case ExistsPredicate e: return "EXISTS (" + Query(e.Subquery.QueryExpression, sc, out _) + ")";
            default: throw NotSupported(b);
        }
    }
}

// Stand-in for SQL Server: runs the given T-SQL batches on PostgreSQL. Built-ins are functions created in the
// database (Functions.cs), syntax is rewritten (TSql.cs), and this small interpreter runs what PostgreSQL has no
// statement for: @variables (sent as parameters), IF / WHILE / BEGIN ... END, cursors and EXEC of a built string.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Evrenia.Stubs.SqlServer
{
    public class SqlResult
    {
        public DataTable Table { get; set; }
        public int RowsAffected { get; set; }
    }

    public static class SqlServerStandIn
    {
        public static IReadOnlyList<string> FunctionNames => Functions.Names;

        public static void InstallFunctions(DbConnection connection)
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            using (var command = connection.CreateCommand())
            {
                command.CommandText = Functions.Sql;
                command.ExecuteNonQuery();
            }
        }

        public static SqlResult Run(Func<DbCommand> newCommand, string batch)
        {
            var run = new Batch(newCommand, new SqlResult());
            run.Exec(Batch.Parse(TSql.Tokenize(batch ?? "")));
            return run.Result;
        }
    }

    internal sealed class Node
    {
        public string Kind;               // SQL, DECLARE, CURSOR, SET, SELECTSET, IF, WHILE, BLOCK, EXEC, OPEN, FETCH, CLOSE, BREAK, CONTINUE, RETURN, NOOP
        public List<Tok> Toks;            // the statement, condition or expression
        public string Name;               // cursor name
        public List<Node> Body = new List<Node>();
    }

    internal sealed class Batch
    {
        enum Flow { Next, Break, Continue, Return }
        sealed class Var { public string Type; public object Value; }

        readonly Func<DbCommand> newCommand;
        readonly Dictionary<string, Var> vars = new Dictionary<string, Var> { ["@@fetch_status"] = new Var { Type = "integer", Value = -1 } };
        readonly Dictionary<string, Queue<object[]>> cursors = new Dictionary<string, Queue<object[]>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, List<Tok>> cursorQueries = new Dictionary<string, List<Tok>>(StringComparer.OrdinalIgnoreCase);
        public readonly SqlResult Result;

        public Batch(Func<DbCommand> newCommand, SqlResult result) { this.newCommand = newCommand; Result = result; }

        static readonly string[] Starters = { "SELECT", "INSERT", "UPDATE", "DELETE", "MERGE", "CREATE", "ALTER", "DROP", "TRUNCATE", "DECLARE", "SET", "IF",
            "ELSE", "WHILE", "BEGIN", "END", "EXEC", "EXECUTE", "OPEN", "FETCH", "CLOSE", "DEALLOCATE", "PRINT", "RETURN", "BREAK", "CONTINUE" };

        // Where the statement that begins at start ends: at ";" or where the next statement begins.
        static int End(List<Tok> t, int start)
        {
            int depth = 0, cases = 0;
            bool select = t[start].Is("INSERT"), set = t[start].Is("UPDATE"), dml = t[start].Is("WITH");
            for (int k = start; k < t.Count; k++)
            {
                var x = t[k];
                if (x.IsOp("(")) depth++;
                else if (x.IsOp(")")) depth--;
                else if (depth == 0 && x.IsOp(";")) return k;
                if (k == start || depth > 0 || x.Kind != TokKind.Word || t[k - 1].IsOp(".") || t[k - 1].Is("AS")) continue;
                if (x.Is("CASE")) cases++;
                else if (x.Is("END") && cases > 0) cases--;
                else if (cases > 0 || !x.Is(Starters)) continue;
                else if (x.Is("SELECT") && (select || t[k - 1].Is("UNION", "ALL", "EXCEPT", "INTERSECT"))) select = false;
                else if (x.Is("SET") && set) set = false;
                else if (dml && x.Is("SELECT", "INSERT", "UPDATE", "DELETE")) { dml = false; select = x.Is("INSERT"); set = x.Is("UPDATE"); }
                else return k;
            }
            return t.Count;
        }

        public static List<Node> Parse(List<Tok> t)
        {
            var list = new List<Node>();
            for (int i = 0; i < t.Count;)
            {
                if (t[i].IsOp(";")) i++;
                else list.Add(ParseOne(t, ref i));
            }
            return list;
        }

        static Tok At(List<Tok> t, int k) => k < t.Count ? t[k] : new Tok(TokKind.Op, "");

        // The statement at i (tokens from i + skip to its end).
        static Node Take(List<Tok> t, ref int i, string kind, int skip)
        {
            int end = End(t, i);
            var node = new Node { Kind = kind, Toks = t.GetRange(i + skip, end - i - skip) };
            i = end;
            return node;
        }

        static Node ParseOne(List<Tok> t, ref int i)
        {
            var k = t[i];
            if (k.Is("BEGIN") && !At(t, i + 1).Is("TRAN", "TRANSACTION", "TRY", "CATCH"))
            {
                var block = new Node { Kind = "BLOCK" };
                for (i++; i < t.Count && !t[i].Is("END");)
                {
                    if (t[i].IsOp(";")) i++;
                    else block.Body.Add(ParseOne(t, ref i));
                }
                i++;
                return block;
            }
            if (k.Is("IF", "WHILE"))
            {
                var node = Take(t, ref i, k.Text.ToUpperInvariant(), 1);
                while (i < t.Count && t[i].IsOp(";")) i++;
                node.Body.Add(ParseOne(t, ref i));
                int at = i;
                while (at < t.Count && t[at].IsOp(";")) at++;
                if (k.Is("IF") && at < t.Count && t[at].Is("ELSE")) { i = at + 1; node.Body.Add(ParseOne(t, ref i)); }
                return node;
            }
            if (k.Is("DECLARE") && At(t, i + 2).Is("CURSOR"))
            {
                string name = At(t, i + 1).Raw;
                while (!t[i].Is("FOR")) i++;
                i++;
                var node = Take(t, ref i, "CURSOR", 0);
                node.Name = name;
                return node;
            }
            if (k.Is("DECLARE")) return Take(t, ref i, "DECLARE", 1);
            if (k.Is("SET")) return Take(t, ref i, At(t, i + 1).Kind == TokKind.Var ? "SET" : "NOOP", 1);
            if (k.Is("SELECT") && At(t, i + 1).Kind == TokKind.Var && (At(t, i + 2).IsOp("=") || At(t, i + 2).IsOp("+=") || At(t, i + 2).IsOp("-="))) return Take(t, ref i, "SELECTSET", 1);
            if (k.Is("EXEC", "EXECUTE")) return Take(t, ref i, "EXEC", 1);
            if (k.Is("OPEN", "CLOSE", "DEALLOCATE")) { var node = Take(t, ref i, k.Is("OPEN") ? "OPEN" : "CLOSE", 1); node.Name = node.Toks.Last().Raw; return node; }
            if (k.Is("FETCH")) return Take(t, ref i, "FETCH", 1);
            if (k.Is("PRINT", "BEGIN", "COMMIT", "ROLLBACK")) return Take(t, ref i, "NOOP", 1);
            if (k.Is("BREAK", "CONTINUE", "RETURN")) return Take(t, ref i, k.Text.ToUpperInvariant(), 1);
            // INSERT INTO t (...) EXEC proc 'a', 'b': the procedure stands as a set-returning function → INSERT ... SELECT * FROM proc('a', 'b').
            if (k.Is("INSERT") && At(t, End(t, i)).Is("EXEC", "EXECUTE"))
            {
                int exec = End(t, i), name = exec + 1, stop = End(t, exec);
                while (name < stop && (t[name].Kind == TokKind.Name || t[name].Kind == TokKind.Word || t[name].IsOp("."))) name++;
                var toks = t.GetRange(i, exec - i).Concat(TSql.Tokenize(" SELECT * FROM")).Concat(t.GetRange(exec + 1, name - exec - 1))
                    .Concat(new[] { new Tok(TokKind.Op, "(", ws: "") }).Concat(t.GetRange(name, stop - name)).Concat(new[] { new Tok(TokKind.Op, ")", ws: "") }).ToList();
                i = stop;
                return new Node { Kind = "SQL", Toks = toks };
            }
            return Take(t, ref i, "SQL", 0);
        }

        public void Exec(List<Node> nodes)
        {
            foreach (var node in nodes)
                if (Exec(node) != Flow.Next) return;
        }

        Flow Exec(Node node)
        {
            switch (node.Kind)
            {
                case "SQL":
                    Execute(node.Toks);
                    return Flow.Next;
                case "BLOCK":
                    foreach (var child in node.Body)
                    {
                        var flow = Exec(child);
                        if (flow != Flow.Next) return flow;
                    }
                    return Flow.Next;
                case "IF":
                    if (Test(node.Toks)) return Exec(node.Body[0]);
                    return node.Body.Count > 1 ? Exec(node.Body[1]) : Flow.Next;
                case "WHILE":
                    while (Test(node.Toks))
                    {
                        var flow = Exec(node.Body[0]);
                        if (flow == Flow.Break) break;
                        if (flow == Flow.Return) return flow;
                    }
                    return Flow.Next;
                case "DECLARE":
                    foreach (var part in TSql.Split(node.Toks, 0, node.Toks.Count))
                    {
                        int eq = part.FindIndex(x => x.IsOp("="));
                        var type = part.GetRange(1, (eq < 0 ? part.Count : eq) - 1).Where(x => !x.Is("AS")).ToList();
                        var v = vars[part[0].Text] = new Var { Type = TSql.MapType(type, false) };
                        if (eq > 0) v.Value = Scalar(part.GetRange(eq + 1, part.Count - eq - 1), v.Type);
                    }
                    return Flow.Next;
                case "SET":
                {
                    var v = Lookup(node.Toks[0]);
                    var expr = node.Toks.GetRange(2, node.Toks.Count - 2);
                    if (!node.Toks[1].IsOp("="))
                        expr = new[] { node.Toks[0], new Tok(TokKind.Op, node.Toks[1].Text.Substring(0, 1)), new Tok(TokKind.Op, "(") }
                            .Concat(expr).Concat(new[] { new Tok(TokKind.Op, ")") }).ToList();
                    v.Value = Scalar(expr, v.Type);
                    return Flow.Next;
                }
                case "SELECTSET":
                    SelectSet(node.Toks);
                    return Flow.Next;
                case "EXEC":
                    ExecString(node.Toks);
                    return Flow.Next;
                case "CURSOR":
                    cursorQueries[node.Name] = node.Toks;
                    return Flow.Next;
                case "OPEN":
                    cursors[node.Name] = new Queue<object[]>(Rows(cursorQueries[node.Name]).Skip(1));
                    return Flow.Next;
                case "FETCH":
                {
                    int into = node.Toks.FindIndex(x => x.Is("INTO"));
                    var queue = cursors[node.Toks[into - 1].Raw];
                    var row = queue.Count > 0 ? queue.Dequeue() : null;
                    vars["@@fetch_status"].Value = row == null ? -1 : 0;
                    var targets = node.Toks.Skip(into + 1).Where(x => x.Kind == TokKind.Var).ToList();
                    for (int c = 0; row != null && c < targets.Count; c++) Lookup(targets[c]).Value = row[c];
                    return Flow.Next;
                }
                case "CLOSE":
                    cursors.Remove(node.Name);
                    return Flow.Next;
                case "BREAK": return Flow.Break;
                case "CONTINUE": return Flow.Continue;
                case "RETURN": return Flow.Return;
                default: return Flow.Next;
            }
        }

        Var Lookup(Tok var)
        {
            if (!vars.TryGetValue(var.Text, out var v)) throw new InvalidOperationException("Must declare the scalar variable \"" + var.Text + "\".");
            return v;
        }

        static List<Tok> Wrap(string before, List<Tok> inner, string after) =>
            TSql.Tokenize(before).Concat(inner).Concat(TSql.Tokenize(" " + after)).ToList();

        bool Test(List<Tok> condition) => Convert.ToInt32(Scalar(Wrap("SELECT CASE WHEN (", condition, ") THEN 1 ELSE 0 END"), null)) == 1;

        object Scalar(List<Tok> expr, string type)
        {
            var rows = Rows(type == null ? expr : Wrap("SELECT CAST((", expr, ") AS " + type + ")"));
            return rows.Count > 1 ? rows[1][0] : null;
        }

        // SELECT @a = x, @b += y FROM ...: the row values go to the variables (each row in turn, as SQL Server does).
        void SelectSet(List<Tok> t)
        {
            var targets = new List<(Var Var, string Op)>();
            var select = new List<Tok>(TSql.Tokenize("SELECT"));
            int from = t.Count, depth = 0;
            for (int k = 0; k < t.Count; k++)
            {
                if (t[k].IsOp("(")) depth++; else if (t[k].IsOp(")")) depth--;
                if (depth == 0 && t[k].Is("FROM", "WHERE", "GROUP", "ORDER", "HAVING", "UNION")) { from = k; break; }
            }
            foreach (var item in TSql.Split(t, 0, from))
            {
                var v = Lookup(item[0]);
                string op = item[1].Text.Substring(0, 1);
                var expr = item.Skip(2).ToList();
                if (op == "=" && expr.Count > 2 && expr[0].Kind == TokKind.Var && expr[0].Text == item[0].Text && (expr[1].IsOp("+") || expr[1].IsOp("-")))
                {
                    op = expr[1].Text;
                    expr = expr.Skip(2).ToList();
                }
                if (targets.Count > 0) select.Add(new Tok(TokKind.Op, ","));
                select.AddRange(Wrap("CAST((", expr, ") AS " + v.Type + ")"));
                targets.Add((v, op));
            }
            select.AddRange(t.Skip(from));
            foreach (var row in Rows(select).Skip(1))
                for (int c = 0; c < targets.Count; c++)
                {
                    var (v, op) = targets[c];
                    object now = row[c];
                    if (op != "=") now = v.Value == null || now == null ? null
                        : v.Value is string s ? s + now
                        : (object)(Convert.ToDecimal(v.Value) + (op == "+" ? 1 : -1) * Convert.ToDecimal(now));
                    v.Value = now;
                }
        }

        // EXEC (@sql) / EXEC sp_executesql @sql: the string runs as a batch of its own (its own variables, same session).
        // EXEC proc a, b: a procedure that the database holds (a stand-in of the schema) is CALLed; any other is refused.
        void ExecString(List<Tok> t)
        {
            if (t.Count > 0 && t[0].Kind == TokKind.Word && Rows(TSql.Tokenize("SELECT proname FROM pg_proc WHERE prokind = 'p'"), false).Skip(1).Any(Row => t[0].Is((string)Row[0])))
            {
                Execute(TSql.Tokenize("CALL " + t[0].Text + "(").Concat(t.Skip(1)).Concat(TSql.Tokenize(")")).ToList());
                return;
            }
            if (t.Count > 0 && t[0].Is("sp_executesql")) t = t.Skip(1).ToList();
            else if (t.Count == 0 || !t[0].IsOp("(")) throw new NotSupportedException("EXEC of a stored procedure is not supported: " + TSql.Text(t));
            var args = TSql.Split(t, 0, t.Count);
            if (args.Count > 1) throw new NotSupportedException("sp_executesql with parameters is not supported");
            string sql = Convert.ToString(Scalar(args[0], "text"));
            new Batch(newCommand, Result).Exec(Parse(TSql.Tokenize(sql)));
        }

        // Variables become parameters: @v → CAST($n AS type).
        string Bind(List<Tok> t, List<object> args)
        {
            var index = new Dictionary<string, int>();
            return string.Concat(t.Select(x =>
            {
                if (x.Kind != TokKind.Var) return x.ToString();
                var v = Lookup(x);
                if (!index.TryGetValue(x.Text, out int n)) { args.Add(v.Value); index[x.Text] = n = args.Count; }
                return x.Ws + "CAST($" + n + " AS " + v.Type + ")";
            })).Trim();
        }

        DbDataReader Open(List<Tok> statement, out DbCommand command, bool rewrite = true)
        {
            var args = new List<object>();
            string sql = Bind(rewrite ? TSql.Rewrite(statement, ColumnsOf) : statement, args);
            command = newCommand();
            command.CommandText = sql;
            foreach (var arg in args)
            {
                var p = command.CreateParameter();
                p.Value = arg ?? DBNull.Value;
                command.Parameters.Add(p);
            }
            try { return command.ExecuteReader(); }
            catch (Exception e) { command.Dispose(); throw new InvalidOperationException(e.Message + "\nSQL: " + sql, e); }
        }

        // Rows of a query; the first entry holds the column names.
        List<object[]> Rows(List<Tok> statement, bool rewrite = true)
        {
            var rows = new List<object[]>();
            using (var reader = Open(statement, out var command, rewrite))
            using (command)
            {
                rows.Add(Enumerable.Range(0, reader.FieldCount).Select(c => (object)reader.GetName(c)).ToArray());
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row.Select(x => x == DBNull.Value ? null : x).ToArray());
                }
            }
            return rows;
        }

        List<string> ColumnsOf(List<Tok> source) => Rows(Wrap("SELECT * FROM", source, "LIMIT 0"), false)[0].Select(x => (string)x).ToList();

        void Execute(List<Tok> statement)
        {
            using (var reader = Open(statement, out var command))
            using (command)
            {
                if (reader.FieldCount == 0)
                {
                    if (reader.RecordsAffected > 0) Result.RowsAffected += reader.RecordsAffected;
                    return;
                }
                var table = new DataTable();
                for (int c = 0; c < reader.FieldCount; c++)
                {
                    string name = reader.GetName(c), unique = name;
                    for (int n = 1; table.Columns.Contains(unique); n++) unique = name + n;
                    table.Columns.Add(unique, reader.GetFieldType(c));
                }
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    table.Rows.Add(row);
                }
                Result.Table = table;
            }
        }
    }
}

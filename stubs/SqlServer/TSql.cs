// Stand-in for SQL Server: the tokenizer and the rewriter that turn T-SQL text into PostgreSQL text
// (string literals and comments are never rewritten; names are folded to lower case).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evrenia.Stubs.SqlServer
{
    internal enum TokKind { Word, Name, Str, Num, Var, Op }

    internal sealed class Tok
    {
        public TokKind Kind;
        public string Text;   // PostgreSQL text of the token
        public string Raw;    // the value: string contents, unquoted name, variable name
        public string Ws;     // white space before the token (a comment counts as a space)

        public Tok(TokKind kind, string text, string raw = null, string ws = " ")
        {
            Kind = kind; Text = text; Raw = raw ?? text; Ws = ws;
        }

        public bool Is(params string[] words) => Kind == TokKind.Word && words.Any(w => string.Equals(Text, w, StringComparison.OrdinalIgnoreCase));
        public bool IsOp(string op) => Kind == TokKind.Op && Text == op;
        public override string ToString() => Ws + Text;
    }

    internal static class TSql
    {
        public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
        public static string Text(IEnumerable<Tok> toks) => string.Concat(toks).Trim();
        public static Tok W(string text) => new Tok(TokKind.Word, text);

        public static List<Tok> Tokenize(string sql)
        {
            var list = new List<Tok>();
            var ws = new StringBuilder();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i], d = i + 1 < n ? sql[i + 1] : '\0';
                if (char.IsWhiteSpace(c)) { ws.Append(c); i++; continue; }
                if (c == '-' && d == '-') { while (i < n && sql[i] != '\n') i++; ws.Append(' '); continue; }
                if (c == '/' && d == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (sql[i] == '/' && i + 1 < n && sql[i + 1] == '*') { depth++; i += 2; }
                        else if (sql[i] == '*' && i + 1 < n && sql[i + 1] == '/') { depth--; i += 2; }
                        else i++;
                    } while (i < n && depth > 0);
                    ws.Append(' ');
                    continue;
                }
                if ((c == 'N' || c == 'n') && d == '\'') { i++; c = '\''; }
                int s = i;
                Tok tok;
                if (c == '\'' || c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : c;
                    var value = new StringBuilder();
                    for (i++; i < n; i++)
                    {
                        if (sql[i] != close) { value.Append(sql[i]); continue; }
                        if (i + 1 < n && sql[i + 1] == close) { value.Append(close); i++; continue; }
                        break;
                    }
                    i++;
                    string raw = value.ToString();
                    tok = c == '\'' ? new Tok(TokKind.Str, "'" + raw.Replace("'", "''") + "'", raw)
                                    : new Tok(TokKind.Name, Quote(raw.ToLowerInvariant()), raw);
                }
                else if (c == '#' || c == '@' || char.IsLetter(c) || c == '_')
                {
                    for (i++; i < n && (char.IsLetterOrDigit(sql[i]) || "_$#@".IndexOf(sql[i]) >= 0); i++) { }
                    string word = sql.Substring(s, i - s);
                    tok = c == '#' ? new Tok(TokKind.Name, Quote(word.ToLowerInvariant()), word)
                        : c == '@' ? new Tok(TokKind.Var, word.ToLowerInvariant())
                        : new Tok(TokKind.Word, word);
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(d)))
                {
                    for (i++; i < n && (char.IsDigit(sql[i]) || sql[i] == '.'); i++) { }
                    if (i + 1 < n && (sql[i] == 'e' || sql[i] == 'E') && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                        for (i += 2; i < n && char.IsDigit(sql[i]); i++) { }
                    tok = new Tok(TokKind.Num, sql.Substring(s, i - s));
                }
                else
                {
                    string two = sql.Substring(i, Math.Min(2, n - i));
                    string op = new[] { "<>", "!=", ">=", "<=", "!<", "!>", "+=", "-=", "||" }.Contains(two) ? two : c.ToString();
                    i += op.Length;
                    int j = i;
                    while (op.Length == 1 && "<>!".Contains(c) && j < n && char.IsWhiteSpace(sql[j])) j++;
                    if (j > i && j < n && (sql[j] == '=' || (c == '<' && sql[j] == '>'))) { op += sql[j]; i = j + 1; } // "> =" is ">="
                    tok = new Tok(TokKind.Op, op == "!=" ? "<>" : op == "!<" ? ">=" : op == "!>" ? "<=" : op);
                }
                tok.Ws = ws.Length == 0 && tok.Kind == TokKind.Word && list.Count > 0 && list[list.Count - 1].Kind == TokKind.Num ? " " : ws.ToString();
                ws.Clear();
                list.Add(tok);
            }
            // dbo.name and database..name lose their prefixes.
            for (int k = 0; k + 1 < list.Count; k++)
            {
                bool owner = (list[k].Kind == TokKind.Word || list[k].Kind == TokKind.Name) && list[k + 1].IsOp(".");
                if (owner && string.Equals(list[k].Raw, "dbo", StringComparison.OrdinalIgnoreCase)) { list[k + 2 < list.Count ? k + 2 : k + 1].Ws = list[k].Ws; list.RemoveRange(k, 2); k--; }
                else if (owner && k + 2 < list.Count && list[k + 2].IsOp(".") && (k == 0 || !list[k - 1].IsOp("."))) { list[k + 3 < list.Count ? k + 3 : k + 2].Ws = list[k].Ws; list.RemoveRange(k, 3); k--; }
            }
            return list;
        }

        // Index of the ")" that closes the "(" at open.
        public static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")") && --depth == 0) return i;
            }
            throw new InvalidOperationException("Unbalanced parentheses in: " + Text(t));
        }

        // Index of the "(" that encloses position at.
        public static int Open(List<Tok> t, int at)
        {
            for (int depth = 0, i = at - 1; i >= 0; i--)
            {
                if (t[i].IsOp(")")) depth++;
                else if (t[i].IsOp("(") && depth-- == 0) return i;
            }
            throw new InvalidOperationException("No enclosing parenthesis in: " + Text(t));
        }

        // The pieces of t[from..to) separated by commas outside parentheses.
        public static List<List<Tok>> Split(List<Tok> t, int from, int to, string sep = ",")
        {
            var parts = new List<List<Tok>> { new List<Tok>() };
            int depth = 0;
            for (int i = from; i < to; i++)
            {
                if (t[i].IsOp("(")) depth++;
                if (t[i].IsOp(")")) depth--;
                if (depth == 0 && t[i].IsOp(sep)) { parts.Add(new List<Tok>()); continue; }
                parts[parts.Count - 1].Add(t[i]);
            }
            return parts;
        }

        static readonly string[] Clause = { "FROM", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT", "INTO", "ON", "JOIN", "LEFT", "RIGHT",
            "INNER", "OUTER", "CROSS", "FULL", "FOR", "PIVOT", "WITH", "OPTION", "SELECT", "SET", "AND", "OR", "WHEN", "THEN", "ELSE", "END", "AS" };

        // T-SQL type (tokens) → PostgreSQL type. inCast: a CAST/CONVERT target, where a char type without a length has 30.
        public static string MapType(List<Tok> type, bool inCast)
        {
            string name = string.Join(" ", type.TakeWhile(x => x.Kind == TokKind.Word || x.Kind == TokKind.Name).Select(x => x.Raw.ToLowerInvariant()));
            int open = type.FindIndex(x => x.IsOp("("));
            string args = open < 0 ? "" : Text(type.Skip(open + 1).Take(type.Count - open - 2));
            bool max = args.Equals("max", StringComparison.OrdinalIgnoreCase);
            switch (name)
            {
                case "varchar": case "nvarchar": case "char": case "nchar": case "character varying":
                    return max ? "text" : "varchar(" + (args.Length > 0 ? args : inCast ? "30" : "1") + ")";
                case "text": case "ntext": case "sysname": case "xml": return "text";
                case "datetime": case "smalldatetime": case "datetime2": return "timestamp";
                case "datetimeoffset": return "timestamptz";
                case "tinyint": case "bit": return "smallint";
                case "int": return "integer";
                case "money": case "smallmoney": return "numeric(19,4)";
                case "decimal": case "numeric": return "numeric(" + (args.Length > 0 ? args : "18,0") + ")";
                case "float": case "real": return name == "real" ? "real" : "double precision";
                case "uniqueidentifier": return "uuid";
                case "varbinary": case "binary": case "image": return "bytea";
                default: return Text(type);
            }
        }

        static bool IsCharType(string pg) => pg == "text" || pg.StartsWith("varchar");
        static bool IsIntType(string pg) => pg == "integer" || pg == "bigint" || pg == "smallint";

        // Rewrites one statement (or expression). columnsOf gives the column names of a FROM source (for PIVOT).
        public static List<Tok> Rewrite(List<Tok> t, Func<List<Tok>, List<string>> columnsOf)
        {
            t = Functions(t);
            t = ForXml(t);
            t = Distinct(t);
            t = Top(t);
            t = Apply(t);
            t = Pivot(t, columnsOf);
            t = Into(Statement(t));
            for (int k = 1; k < t.Count; k++)
                if (t[k].Ws.Length == 0 && t[k].Kind != TokKind.Op && t[k - 1].Kind != TokKind.Op) t[k].Ws = " ";
            return t;
        }

        static List<Tok> Paren(List<Tok> inner, string before = "", string after = "")
        {
            var r = new List<Tok>();
            if (before.Length > 0) r.AddRange(Tokenize(before));
            r.Add(new Tok(TokKind.Op, "(", ws: ""));
            r.AddRange(inner);
            r.AddRange(Tokenize(after + ")"));
            return r;
        }

        // Built-in calls whose arguments PostgreSQL reads differently: date parts, CONVERT, CAST; and LIKE (case-insensitive).
        static List<Tok> Functions(List<Tok> t)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                var tok = t[i];
                if (tok.Is("LIKE") && (i == 0 || !t[i - 1].IsOp("."))) { r.Add(new Tok(TokKind.Word, "ILIKE", ws: tok.Ws)); continue; }
                if (tok.Is(PgOnlyKeywords) && (i == 0 || !t[i - 1].IsOp(".")) && !(i + 1 < t.Count && t[i + 1].IsOp("(")))
                {
                    r.Add(new Tok(TokKind.Name, Quote(tok.Text.ToLowerInvariant()), tok.Text, tok.Ws));
                    continue;
                }
                bool call = tok.Kind == TokKind.Word && i + 1 < t.Count && t[i + 1].IsOp("(") && (i == 0 || !t[i - 1].IsOp("."));
                if (call && tok.Is("AVG")) { r.Add(new Tok(TokKind.Word, "tsql_avg", ws: tok.Ws)); continue; }
                if (call && tok.Is("COUNT") && i + 2 < t.Count && t[i + 2].Is("CASE") && Close(t, i + 1) == CaseEnd(t, i + 2) + 1)
                {
                    // COUNT(CASE ... THEN a ELSE b END) counts the rows whose result is not null; each result is read as that
                    // alone, so results of types that SQL Server converts to one another (a date, ELSE 0) need not match here.
                    int end = CaseEnd(t, i + 2);
                    r.Add(tok);
                    r.Add(t[i + 1]);
                    var body = new List<Tok>();
                    for (int k = i + 2, from = -1; k <= end; k++)
                    {
                        bool edge = t[k].Is("WHEN", "ELSE", "END") && Depth(t.GetRange(i + 2, k - i - 2), k - i - 2) == 0 && CaseDepth(t, i + 2, k) == 1;
                        if (from >= 0 && edge)
                        {
                            body.AddRange(Tokenize(" CASE WHEN ("));
                            body.AddRange(t.GetRange(from, k - from));
                            body.AddRange(Tokenize(") IS NULL THEN NULL ELSE 1 END"));
                            from = -1;
                        }
                        if (from < 0) body.Add(t[k]);
                        if ((t[k].Is("THEN", "ELSE")) && CaseDepth(t, i + 2, k) == 1 && Depth(t.GetRange(i + 2, k - i - 2), k - i - 2) == 0) from = k + 1;
                    }
                    r.AddRange(Functions(body));
                    i = end;
                    continue;
                }
                if (!call || !tok.Is("DATEADD", "DATEDIFF", "DATENAME", "DATEPART", "CONVERT", "CAST")) { r.Add(tok); continue; }
                int close = Close(t, i + 1);
                var args = Split(t, i + 2, close);
                bool part = args[0].Count == 1 && args[0][0].Kind == TokKind.Word;
                args = args.Select(Functions).ToList();
                List<Tok> repl;
                if (tok.Is("CAST"))
                {
                    var inner = t.GetRange(i + 2, close - i - 2);
                    int cut = Enumerable.Range(0, inner.Count).Last(k => inner[k].Is("AS") && Depth(inner, k) == 0);
                    repl = Cast(Functions(inner.GetRange(0, cut)), inner.GetRange(cut + 1, inner.Count - cut - 1), null);
                }
                else if (tok.Is("CONVERT"))
                    repl = Cast(args[1], args[0], args.Count > 2 ? args[2] : null);
                else
                {
                    if (part) args[0] = new List<Tok> { new Tok(TokKind.Str, "'" + args[0][0].Raw.ToLowerInvariant() + "'") };
                    // A number as a DATEADD / DATEDIFF date is days after 1900-01-01 (DATEADD(yy, DATEDIFF(yy, 0, d), 0): d's year start).
                    for (int a = tok.Is("DATEADD") ? 2 : 1; a < args.Count && !tok.Is("DATENAME", "DATEPART"); a++)
                        if (args[a].Count == 1 && args[a][0].Kind == TokKind.Num || args[a].Count == 2 && args[a][0].IsOp("-") && args[a][1].Kind == TokKind.Num)
                            args[a] = Tokenize("(TIMESTAMP '1900-01-01' + " + string.Concat(args[a].Select(x => x.Text)) + " * INTERVAL '1 day')");
                    repl = new List<Tok> { tok, new Tok(TokKind.Op, "(", ws: "") };
                    for (int a = 0; a < args.Count; a++) { if (a > 0) repl.Add(new Tok(TokKind.Op, ",", ws: "")); repl.AddRange(args[a]); }
                    repl.Add(new Tok(TokKind.Op, ")", ws: ""));
                }
                repl[0].Ws = tok.Ws;
                r.AddRange(repl);
                i = close;
            }
            return r;
        }

        // The END that closes the CASE at start, and how many CASEs are open just before position at.
        static int CaseEnd(List<Tok> t, int start)
        {
            for (int k = start + 1; k < t.Count; k++) if (t[k].Is("END") && CaseDepth(t, start, k) == 1) return k;
            return -1;
        }

        static int CaseDepth(List<Tok> t, int start, int at)
        {
            int depth = 0;
            for (int k = start; k < at; k++) { if (t[k].Is("CASE")) depth++; else if (t[k].Is("END")) depth--; }
            return depth;
        }

        static int Depth(List<Tok> t, int at)
        {
            int depth = 0;
            for (int i = 0; i < at; i++) { if (t[i].IsOp("(")) depth++; else if (t[i].IsOp(")")) depth--; }
            return depth;
        }

        // Words that T-SQL lets stand as names but PostgreSQL reads as keywords.
        static readonly string[] PgOnlyKeywords = { "YEAR", "MONTH", "DAY", "HOUR", "MINUTE", "SECOND", "LIMIT", "OFFSET", "WINDOW", "ONLY", "BOTH",
            "LEADING", "TRAILING", "VARIADIC", "ANALYSE", "ANALYZE", "ASYMMETRIC", "SYMMETRIC", "PLACING", "RETURNING", "LATERAL", "ARRAY", "DO",
            "VERBOSE", "FREEZE", "NOTNULL", "OVERLAPS", "SIMILAR", "FILTER" };

        // CAST / CONVERT: char targets format through tsql_str (date styles), integer targets truncate, date targets read styles
        // (and '' as 1900-01-01).
        static List<Tok> Cast(List<Tok> expr, List<Tok> type, List<Tok> style)
        {
            string pg = MapType(type, true);
            string st = style == null ? "0" : Text(style);
            if (IsCharType(pg)) expr = Paren(expr, "tsql_str", ", " + st);
            else if (IsIntType(pg)) expr = Paren(expr, "tsql_int");
            else if (pg == "timestamp" || pg == "date") expr = Paren(expr, "tsql_todate", ", " + st);
            return Paren(expr.Concat(Tokenize(" AS " + pg)).ToList(), "CAST");
        }

        // (SELECT x FROM ... FOR XML PATH('')[, TYPE])[.value(...)] → (SELECT string_agg(x, '') FROM (SELECT x ...) s)
        static List<Tok> ForXml(List<Tok> t)
        {
            for (int i = 0; i + 2 < t.Count; i++)
            {
                if (!(t[i].Is("FOR") && t[i + 1].Is("XML") && t[i + 2].Is("PATH"))) continue;
                int open = Open(t, i), close = Close(t, open), depth = 0;
                int sel = open + 1;
                if (!t[sel].Is("SELECT")) throw new NotSupportedException("FOR XML outside a subquery");
                int k = sel + 1;
                var head = new List<Tok>();
                while (t[k].Is("DISTINCT", "ALL") || t[k].Is("TOP"))
                {
                    head.Add(t[k]);
                    if (t[k++].Is("TOP")) { if (t[k].IsOp("(")) { int c = Close(t, k); head.AddRange(t.GetRange(k, c - k + 1)); k = c + 1; } else head.Add(t[k++]); }
                }
                int from = k;
                for (; from < i; from++)
                {
                    if (t[from].IsOp("(")) depth++; else if (t[from].IsOp(")")) depth--;
                    else if (depth == 0 && t[from].Is("FROM", "WHERE", "GROUP", "ORDER")) break;
                }
                var items = Split(t, k, from).Select(StripAlias).ToList();
                var body = new List<Tok>(Tokenize("SELECT"));
                body.AddRange(head);
                body.AddRange(Paren(items.Count == 1 ? items[0] : Join(items), items.Count == 1 ? "" : "concat"));
                body.AddRange(Tokenize(" AS _x"));
                body.AddRange(t.GetRange(from, i - from));
                var agg = Tokenize("(SELECT string_agg(_x::text, '') FROM");
                agg.AddRange(Paren(body));
                agg.AddRange(Tokenize(" _xml)"));
                int end = close + 1;
                if (end + 1 < t.Count && t[end].IsOp(".") && t[end + 1].Is("value")) end = Close(t, end + 2) + 1;
                agg[0].Ws = t[open].Ws;
                t = t.Take(open).Concat(agg).Concat(t.Skip(end)).ToList();
                i = open;
            }
            return t;
        }

        static List<Tok> Join(List<List<Tok>> items)
        {
            var r = new List<Tok>();
            foreach (var item in items) { if (r.Count > 0) r.Add(new Tok(TokKind.Op, ",")); r.AddRange(item); }
            return r;
        }

        static List<Tok> StripAlias(List<Tok> item)
        {
            int n = item.Count;
            if (n > 2 && item[n - 2].Is("AS")) return item.Take(n - 2).ToList();
            bool alias = n > 1 && (item[n - 1].Kind == TokKind.Word || item[n - 1].Kind == TokKind.Name) && !item[n - 1].Is("END")
                && (item[n - 2].Kind != TokKind.Op || item[n - 2].IsOp(")")) && !item[n - 2].IsOp(".");
            return alias ? item.Take(n - 1).ToList() : item;
        }

        // End of the query level that starts at sel: a closing ")", UNION / EXCEPT / INTERSECT, ";" or the end.
        static int LevelEnd(List<Tok> t, int sel)
        {
            int depth = 0, k = sel + 1;
            for (; k < t.Count; k++)
            {
                if (t[k].IsOp("(")) depth++;
                else if (t[k].IsOp(")") && --depth < 0) break;
                else if (depth == 0 && (t[k].Is("UNION", "EXCEPT", "INTERSECT") || t[k].IsOp(";"))) break;
            }
            return k;
        }

        // SELECT DISTINCT without ORDER BY comes out sorted, as SQL Server's sort-based DISTINCT gives it (callers rely on the order).
        static List<Tok> Distinct(List<Tok> t)
        {
            for (int i = 0; i + 1 < t.Count; i++)
            {
                if (!t[i].Is("SELECT") || !t[i + 1].Is("DISTINCT")) continue;
                int end = LevelEnd(t, i), from = end;
                for (int k = i + 2, depth = 0; k < end; k++)
                {
                    if (t[k].IsOp("(")) depth++; else if (t[k].IsOp(")")) depth--;
                    else if (depth == 0 && t[k].Is("ORDER")) { from = -1; break; }
                    else if (depth == 0 && from == end && t[k].Is("FROM", "INTO")) from = k;
                }
                if (from < 0) continue;
                var items = Split(t, i + 2, from);
                if (items.Any(x => x.Count == 0 || x[x.Count - 1].IsOp("*") || x[0].Is("TOP"))) continue;
                t.InsertRange(end, Tokenize(" ORDER BY " + string.Join(", ", Enumerable.Range(1, items.Count))));
            }
            return t;
        }

        // SELECT [DISTINCT] TOP n ... → SELECT [DISTINCT] ... LIMIT n (at the end of that SELECT's query level).
        static List<Tok> Top(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("TOP") || i == 0) continue;
                int sel = t[i - 1].Is("DISTINCT", "ALL") ? i - 2 : i - 1;
                if (sel < 0 || !t[sel].Is("SELECT")) continue;
                int end = i + 1;
                List<Tok> count;
                if (t[end].IsOp("(")) { int c = Close(t, end); count = t.GetRange(end, c - end + 1); end = c + 1; }
                else count = new List<Tok> { t[end++] };
                t.RemoveRange(i, end - i);
                if (i < t.Count && t[i].Ws.Length == 0) t[i].Ws = " ";
                int k = LevelEnd(t, sel);
                var limit = Tokenize(" LIMIT");
                limit.AddRange(count);
                count[0].Ws = " ";
                bool union = k < t.Count && t[k].Is("UNION", "EXCEPT", "INTERSECT");
                if (union) limit.Add(new Tok(TokKind.Op, ")", ws: ""));
                t.InsertRange(k, limit);
                if (union) t.Insert(sel, new Tok(TokKind.Op, "(", ws: t[sel].Ws));
            }
            return t;
        }

        // CROSS APPLY x → CROSS JOIN LATERAL x; OUTER APPLY x → LEFT JOIN LATERAL x ON true.
        static List<Tok> Apply(List<Tok> t)
        {
            for (int i = 0; i + 1 < t.Count; i++)
            {
                if (!(t[i].Is("CROSS", "OUTER") && t[i + 1].Is("APPLY"))) continue;
                bool outer = t[i].Is("OUTER");
                var join = Tokenize(outer ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL");
                join[0].Ws = t[i].Ws;
                t.RemoveRange(i, 2);
                t.InsertRange(i, join);
                int k = i + 3;
                if (!t[k].IsOp("(")) { while (k + 1 < t.Count && !t[k + 1].IsOp("(")) k++; k++; }
                k = Close(t, k) + 1;
                if (k < t.Count && t[k].Is("AS")) k++;
                if (k < t.Count && (t[k].Kind == TokKind.Name || (t[k].Kind == TokKind.Word && !Clause.Any(w => t[k].Is(w))))) k++;
                if (k < t.Count && t[k].IsOp("(")) k = Close(t, k) + 1;
                if (outer) t.InsertRange(k, Tokenize(" ON true"));
            }
            return t;
        }

        // src [AS] x PIVOT (agg(v) FOR c IN ([a], [b])) [AS] p → (SELECT others, agg(v) FILTER (WHERE c::text = 'a') AS "a", ... FROM src x GROUP BY others) p
        static List<Tok> Pivot(List<Tok> t, Func<List<Tok>, List<string>> columnsOf)
        {
            int at = t.FindIndex(x => x.Is("PIVOT"));
            if (at < 0) return t;
            int from = t[at - 2].Is("AS") ? at - 3 : at - 2; // the source before its alias: a table or a (subquery)
            if (t[from].IsOp(")")) from = Open(t, from);
            else while (from >= 2 && t[from - 1].IsOp(".")) from -= 2;
            var source = t.GetRange(from, at - from);
            int open = at + 1, close = Close(t, open);
            int forAt = Enumerable.Range(open, close - open).First(k => t[k].Is("FOR") && Depth(t, k) == Depth(t, open) + 1);
            int inAt = Enumerable.Range(forAt, close - forAt).First(k => t[k].Is("IN"));
            var agg = t.GetRange(open + 1, forAt - open - 1);
            string aggName = agg[0].Text;
            var value = agg.GetRange(2, agg.Count - 3);
            var pivotCol = t.GetRange(forAt + 1, inAt - forAt - 1);
            var values = Split(t, inAt + 2, Close(t, inAt + 1));
            string Bare(List<Tok> x) => x[x.Count - 1].Raw.ToLowerInvariant();
            var others = columnsOf(source).Where(c => c != Bare(value) && c != Bare(pivotCol)).Select(Quote).ToList();
            var sql = new StringBuilder("(SELECT ");
            foreach (var c in others) sql.Append(c).Append(", ");
            sql.Append(string.Join(", ", values.Select(v => aggName + "(" + Text(value) + ") FILTER (WHERE (" + Text(pivotCol) + ")::text = '"
                + v[0].Raw.Replace("'", "''") + "') AS " + Quote(v[0].Raw.ToLowerInvariant()))));
            sql.Append(" FROM ").Append(Text(source));
            if (others.Count > 0) sql.Append(" GROUP BY ").Append(string.Join(", ", others)).Append(" ORDER BY ").Append(string.Join(", ", others));
            sql.Append(")");
            var repl = Tokenize(sql.ToString());
            repl[0].Ws = t[from].Ws;
            return t.Take(from).Concat(repl).Concat(t.Skip(close + 1)).ToList();
        }

        // WITH cte AS (... cte ...) → WITH RECURSIVE; OPTION (...) dropped; UPDATE / DELETE ... FROM in PostgreSQL's form.
        static List<Tok> Statement(List<Tok> t)
        {
            int option = Enumerable.Range(0, t.Count).LastOrDefault(k => t[k].Is("OPTION") && k + 1 < t.Count && t[k + 1].IsOp("(") && Depth(t, k) == 0);
            if (option > 0) t.RemoveRange(option, Close(t, option + 1) - option + 1);
            if (t[0].Is("WITH") && !t[1].Is("RECURSIVE"))
            {
                for (int k = 1; k < t.Count;)
                {
                    var cte = t[k].Raw;
                    while (!t[k].IsOp("(") || !t[k - 1].Is("AS")) k = t[k].IsOp("(") ? Close(t, k) + 1 : k + 1;
                    int close = Close(t, k);
                    if (t.GetRange(k, close - k).Any(x => string.Equals(x.Raw, cte, StringComparison.OrdinalIgnoreCase) && x.Kind != TokKind.Str)) { t.Insert(1, W("RECURSIVE")); break; }
                    if (close + 1 >= t.Count || !t[close + 1].IsOp(",")) break;
                    k = close + 2;
                }
            }
            if (!t[0].Is("UPDATE", "DELETE")) return t;
            if (t[0].Is("DELETE") && !t[1].Is("FROM")) t.Insert(1, W("FROM"));
            int target = t[0].Is("DELETE") ? 2 : 1;
            int set = t[0].Is("UPDATE") ? target + 1 : -1, from = -1, where = t.Count, depth = 0;
            for (int k = target + 1; k < t.Count; k++)
            {
                if (t[k].IsOp("(")) depth++; else if (t[k].IsOp(")")) depth--;
                else if (depth == 0 && t[k].Is("FROM") && from < 0) from = k;
                else if (depth == 0 && t[k].Is("WHERE")) { where = k; break; }
                else if (depth == 0 && set > 0 && from < 0 && (t[k - 1].Is("SET") || t[k - 1].IsOp(",")) && k + 3 < t.Count && t[k + 1].IsOp(".") && t[k + 3].IsOp("="))
                    t.RemoveRange(k, 2); // SET x.col = → SET col =
            }
            if (from < 0) return t;
            var head = t.Take(target).ToList();
            var name = t[target];
            var items = Split(t, from + 1, where);
            var conditions = new List<Tok>();
            for (int n = 0; n < items.Count; n++)
            {
                var item = items[n];
                int alias = item.Count > 1 && item[1].Is("AS") ? 2 : 1;
                bool aliased = item.Count > alias && (item[alias].Kind == TokKind.Word || item[alias].Kind == TokKind.Name) && !Clause.Any(w => item[alias].Is(w));
                bool match = aliased ? string.Equals(item[alias].Raw, name.Raw, StringComparison.OrdinalIgnoreCase) || string.Equals(item[0].Raw, name.Raw, StringComparison.OrdinalIgnoreCase)
                    : string.Equals(item[0].Raw, name.Raw, StringComparison.OrdinalIgnoreCase);
                if (!match || item[0].Kind == TokKind.Op) continue;
                int rest = aliased ? alias + 1 : 1;
                var target2 = item.Take(rest).ToList();
                var tail = item.Skip(rest).ToList();
                // Joins after the target become FROM items; their ON conditions go to WHERE.
                var pieces = new List<List<Tok>>();
                for (int k = 0; k < tail.Count;)
                {
                    int start = k;
                    while (k < tail.Count && tail[k].Is("INNER", "JOIN", "CROSS")) k++;
                    if (start == k) return t; // a LEFT / RIGHT / FULL join on the target: left as written
                    int on = k, d = 0;
                    for (; on < tail.Count; on++)
                    {
                        if (tail[on].IsOp("(")) d++; else if (tail[on].IsOp(")")) d--;
                        else if (d == 0 && tail[on].Is("ON", "INNER", "JOIN", "CROSS", "LEFT", "RIGHT", "FULL")) break;
                    }
                    var piece = tail.GetRange(k, on - k);
                    if (piece[0].Is("LATERAL") && set > 0)
                    {
                        // A lateral source may not see the UPDATE target: it gets its own copy of the target, matched on ctid.
                        string me = Text(target2.Skip(target2.Count - 1)), it = piece[piece.Count - 1].Text;
                        piece = Tokenize("(SELECT " + me + ".ctid AS _ctid, " + it + ".* FROM " + Text(target2) + " CROSS JOIN " + Text(piece) + ") " + it);
                        conditions.AddRange(Tokenize(me + ".ctid = " + it + "._ctid AND"));
                    }
                    pieces.Add(piece);
                    k = on;
                    if (k < tail.Count && tail[k].Is("ON"))
                    {
                        for (k++, d = 0; k < tail.Count; k++)
                        {
                            if (tail[k].IsOp("(")) d++; else if (tail[k].IsOp(")")) d--;
                            else if (d == 0 && tail[k].Is("INNER", "JOIN", "CROSS", "LEFT", "RIGHT", "FULL")) break;
                            conditions.Add(tail[k]);
                        }
                        conditions.Add(W("AND"));
                    }
                }
                items.RemoveAt(n);
                items.InsertRange(n, pieces);
                head.AddRange(target2);
                var result = head.Concat(set > 0 ? t.GetRange(set, from - set) : new List<Tok>()).ToList();
                if (items.Count > 0) result.AddRange(new[] { W(set > 0 ? "FROM" : "USING") }.Concat(Join(items)));
                var tailWhere = t.Skip(where + 1).ToList();
                if (conditions.Count > 0 || tailWhere.Count > 0) result.Add(W("WHERE"));
                result.AddRange(conditions);
                if (tailWhere.Count > 0) result.AddRange(Paren(tailWhere));
                else if (conditions.Count > 0) result.Add(W("true"));
                return result;
            }
            if (set < 0) t[from].Text = "USING";
            return t;
        }

        // SELECT ... INTO #t FROM ... → CREATE TEMP TABLE "#t" AS SELECT ... FROM ...; CREATE TABLE #t → CREATE TEMP TABLE.
        static List<Tok> Into(List<Tok> t)
        {
            if (t[0].Is("CREATE", "ALTER"))
            {
                for (int i = 1; i < t.Count; i++)
                {
                    if (!t[i].Is("nvarchar", "varchar", "nchar", "ntext", "datetime", "smalldatetime", "datetime2", "tinyint", "bit", "money", "uniqueidentifier") || t[i - 1].IsOp(".")) continue;
                    var type = i + 1 < t.Count && t[i + 1].IsOp("(") ? t.GetRange(i, Close(t, i + 1) - i + 1) : t.GetRange(i, 1);
                    var pg = new Tok(TokKind.Word, MapType(type, false), ws: t[i].Ws);
                    t.RemoveRange(i, type.Count);
                    t.Insert(i, pg);
                }
                if (t[0].Is("CREATE") && t.Count > 2 && t[1].Is("TABLE") && t[2].Raw.StartsWith("#"))
                    return Tokenize("CREATE TEMP").Concat(t.Skip(1)).ToList();
                return t;
            }
            if (!t[0].Is("SELECT", "WITH")) return t;
            int depth = 0;
            for (int i = 0; i + 1 < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")")) depth--;
                else if (depth == 0 && t[i].Is("INTO"))
                {
                    var name = t[i + 1];
                    t.RemoveRange(i, 2);
                    var create = Tokenize((name.Raw.StartsWith("#") ? "CREATE TEMP TABLE " : "CREATE TABLE ") + name.Text + " AS");
                    t[0].Ws = " ";
                    return create.Concat(t).ToList();
                }
            }
            return t;
        }
    }
}

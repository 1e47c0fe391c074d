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
        public static IReadOnlyList<string> FunctionNames
        {
            get
            {
                return Functions.Names;
            }
        }

        public static void InstallFunctions(DbConnection Connection)
        {
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }
            using (var Command = Connection.CreateCommand())
            {
                Command.CommandText = Functions.Sql;
                Command.ExecuteNonQuery();
            }
        }

        public static SqlResult Run(Func<DbCommand> NewCommand, string BatchText)
        {
            var Interpreter = new Batch(NewCommand, new SqlResult());
            Interpreter.Exec(Batch.Parse(TSql.Tokenize(BatchText ?? "")));
            return Interpreter.Result;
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
        #region Variables

        enum Flow { Next, Break, Continue, Return }
        sealed class Var { public string Type; public object Value; }

        readonly Func<DbCommand> newCommand;
        readonly Dictionary<string, Var> vars = new Dictionary<string, Var> { ["@@fetch_status"] = new Var { Type = "integer", Value = -1 } };
        readonly Dictionary<string, Queue<object[]>> cursors = new Dictionary<string, Queue<object[]>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, List<Tok>> cursorQueries = new Dictionary<string, List<Tok>>(StringComparer.OrdinalIgnoreCase);
        public readonly SqlResult Result;

        #endregion

        #region Constructor

        public Batch(Func<DbCommand> NewCommand, SqlResult BatchResult)
        {
            this.newCommand = NewCommand;
            Result = BatchResult;
        }

        #endregion

        #region Parsing

        static readonly string[] Starters = { "SELECT", "INSERT", "UPDATE", "DELETE", "MERGE", "CREATE", "ALTER", "DROP", "TRUNCATE", "DECLARE", "SET", "IF",
            "ELSE", "WHILE", "BEGIN", "END", "EXEC", "EXECUTE", "OPEN", "FETCH", "CLOSE", "DEALLOCATE", "PRINT", "RETURN", "BREAK", "CONTINUE" };

        // Where the statement that begins at start ends: at ";" or where the next statement begins.
        static int End(List<Tok> Tokens, int Start)
        {
            int Depth = 0, Cases = 0;
            bool Select = Tokens[Start].Is("INSERT"), Set = Tokens[Start].Is("UPDATE"), DataManipulation = Tokens[Start].Is("WITH");
            for (int Position = Start; Position < Tokens.Count; Position++)
            {
                var Token = Tokens[Position];
                if (Token.IsOp("("))
                {
                    Depth++;
                }
                else if (Token.IsOp(")"))
                {
                    Depth--;
                }
                else if (Depth == 0 && Token.IsOp(";"))
                {
                    return Position;
                }
                if (Position == Start || Depth > 0 || Token.Kind != TokKind.Word || Tokens[Position - 1].IsOp(".") || Tokens[Position - 1].Is("AS"))
                {
                    continue;
                }
                if (Token.Is("CASE"))
                {
                    Cases++;
                }
                else if (Token.Is("END") && Cases > 0)
                {
                    Cases--;
                }
                else if (Cases > 0 || !Token.Is(Starters))
                {
                    continue;
                }
                else if (Token.Is("SELECT") && (Select || Tokens[Position - 1].Is("UNION", "ALL", "EXCEPT", "INTERSECT")))
                {
                    Select = false;
                }
                else if (Token.Is("SET") && Set)
                {
                    Set = false;
                }
                else if (DataManipulation && Token.Is("SELECT", "INSERT", "UPDATE", "DELETE"))
                {
                    DataManipulation = false;
                    Select = Token.Is("INSERT");
                    Set = Token.Is("UPDATE");
                }
                else
                {
                    return Position;
                }
            }
            return Tokens.Count;
        }

        public static List<Node> Parse(List<Tok> Tokens)
        {
            var Nodes = new List<Node>();
            for (int i = 0; i < Tokens.Count;)
            {
                if (Tokens[i].IsOp(";"))
                {
                    i++;
                }
                else
                {
                    Nodes.Add(ParseOne(Tokens, ref i));
                }
            }
            return Nodes;
        }

        static Tok At(List<Tok> Tokens, int Position)
        {
            return Position < Tokens.Count ? Tokens[Position] : new Tok(TokKind.Op, "");
        }

        // The statement at Position (tokens from Position + Skip to its end).
        static Node Take(List<Tok> Tokens, ref int Position, string NodeKind, int Skip)
        {
            int EndPosition = End(Tokens, Position);
            var Statement = new Node { Kind = NodeKind, Toks = Tokens.GetRange(Position + Skip, EndPosition - Position - Skip) };
            Position = EndPosition;
            return Statement;
        }

        static Node ParseOne(List<Tok> Tokens, ref int Position)
        {
            var Keyword = Tokens[Position];
            if (Keyword.Is("BEGIN") && !At(Tokens, Position + 1).Is("TRAN", "TRANSACTION", "TRY", "CATCH"))
            {
                var Block = new Node { Kind = "BLOCK" };
                for (Position++; Position < Tokens.Count && !Tokens[Position].Is("END");)
                {
                    if (Tokens[Position].IsOp(";"))
                    {
                        Position++;
                    }
                    else
                    {
                        Block.Body.Add(ParseOne(Tokens, ref Position));
                    }
                }
                Position++;
                return Block;
            }
            if (Keyword.Is("IF", "WHILE"))
            {
                var Statement = Take(Tokens, ref Position, Keyword.Text.ToUpperInvariant(), 1);
                while (Position < Tokens.Count && Tokens[Position].IsOp(";"))
                {
                    Position++;
                }
                Statement.Body.Add(ParseOne(Tokens, ref Position));
                int Next = Position;
                while (Next < Tokens.Count && Tokens[Next].IsOp(";"))
                {
                    Next++;
                }
                if (Keyword.Is("IF") && Next < Tokens.Count && Tokens[Next].Is("ELSE"))
                {
                    Position = Next + 1;
                    Statement.Body.Add(ParseOne(Tokens, ref Position));
                }
                return Statement;
            }
            if (Keyword.Is("DECLARE") && At(Tokens, Position + 2).Is("CURSOR"))
            {
                string CursorName = At(Tokens, Position + 1).Raw;
                while (!Tokens[Position].Is("FOR"))
                {
                    Position++;
                }
                Position++;
                var Statement = Take(Tokens, ref Position, "CURSOR", 0);
                Statement.Name = CursorName;
                return Statement;
            }
            if (Keyword.Is("DECLARE"))
            {
                return Take(Tokens, ref Position, "DECLARE", 1);
            }
            if (Keyword.Is("SET"))
            {
                // A SET whose next token is not a variable, such as a session option, does nothing
                // here, unlike SQL Server, which applies the option to the session.
                return Take(Tokens, ref Position, At(Tokens, Position + 1).Kind == TokKind.Var ? "SET" : "NOOP", 1);
            }
            if (Keyword.Is("SELECT") && At(Tokens, Position + 1).Kind == TokKind.Var && (At(Tokens, Position + 2).IsOp("=") || At(Tokens, Position + 2).IsOp("+=") || At(Tokens, Position + 2).IsOp("-=")))
            {
                return Take(Tokens, ref Position, "SELECTSET", 1);
            }
            if (Keyword.Is("EXEC", "EXECUTE"))
            {
                return Take(Tokens, ref Position, "EXEC", 1);
            }
            if (Keyword.Is("OPEN", "CLOSE", "DEALLOCATE"))
            {
                // DEALLOCATE runs as CLOSE here: only the pending rows are dropped and the query
                // stays in cursorQueries, so the cursor can be opened again, unlike SQL Server,
                // where DEALLOCATE removes the cursor and frees its name.
                var Statement = Take(Tokens, ref Position, Keyword.Is("OPEN") ? "OPEN" : "CLOSE", 1);
                Statement.Name = Statement.Toks.Last().Raw;
                return Statement;
            }
            if (Keyword.Is("FETCH"))
            {
                return Take(Tokens, ref Position, "FETCH", 1);
            }
            // PRINT and the transaction statements BEGIN TRAN, COMMIT and ROLLBACK do nothing in
            // this stub, whereas SQL Server sends the PRINT text to the client as a message and
            // starts, commits or rolls back a transaction.
            if (Keyword.Is("PRINT", "BEGIN", "COMMIT", "ROLLBACK"))
            {
                return Take(Tokens, ref Position, "NOOP", 1);
            }
            if (Keyword.Is("BREAK", "CONTINUE", "RETURN"))
            {
                return Take(Tokens, ref Position, Keyword.Text.ToUpperInvariant(), 1);
            }
            // INSERT INTO t (...) EXEC proc 'a', 'b': the procedure stands as a set-returning function → INSERT ... SELECT * FROM proc('a', 'b').
            if (Keyword.Is("INSERT") && At(Tokens, End(Tokens, Position)).Is("EXEC", "EXECUTE"))
            {
                int ExecPosition = End(Tokens, Position), NameEnd = ExecPosition + 1, Stop = End(Tokens, ExecPosition);
                while (NameEnd < Stop && (Tokens[NameEnd].Kind == TokKind.Name || Tokens[NameEnd].Kind == TokKind.Word || Tokens[NameEnd].IsOp(".")))
                {
                    NameEnd++;
                }
                var InsertSelect = Tokens.GetRange(Position, ExecPosition - Position).Concat(TSql.Tokenize(" SELECT * FROM")).Concat(Tokens.GetRange(ExecPosition + 1, NameEnd - ExecPosition - 1))
                    .Concat(new[] { new Tok(TokKind.Op, "(", ws: "") }).Concat(Tokens.GetRange(NameEnd, Stop - NameEnd)).Concat(new[] { new Tok(TokKind.Op, ")", ws: "") }).ToList();
                Position = Stop;
                return new Node { Kind = "SQL", Toks = InsertSelect };
            }
            return Take(Tokens, ref Position, "SQL", 0);
        }

        #endregion

        #region Running

        public void Exec(List<Node> Nodes)
        {
            foreach (var Statement in Nodes)
            {
                if (Exec(Statement) != Flow.Next)
                {
                    return;
                }
            }
        }

        Flow Exec(Node Statement)
        {
            switch (Statement.Kind)
            {
                case "SQL":
                    Execute(Statement.Toks);
                    return Flow.Next;
                case "BLOCK":
                    foreach (var Child in Statement.Body)
                    {
                        var Outcome = Exec(Child);
                        if (Outcome != Flow.Next)
                        {
                            return Outcome;
                        }
                    }
                    return Flow.Next;
                case "IF":
                    if (Test(Statement.Toks))
                    {
                        return Exec(Statement.Body[0]);
                    }
                    return Statement.Body.Count > 1 ? Exec(Statement.Body[1]) : Flow.Next;
                case "WHILE":
                    while (Test(Statement.Toks))
                    {
                        var Outcome = Exec(Statement.Body[0]);
                        if (Outcome == Flow.Break)
                        {
                            break;
                        }
                        if (Outcome == Flow.Return)
                        {
                            return Outcome;
                        }
                    }
                    return Flow.Next;
                case "DECLARE":
                    foreach (var Part in TSql.Split(Statement.Toks, 0, Statement.Toks.Count))
                    {
                        int EqualSign = Part.FindIndex(Token => Token.IsOp("="));
                        var TypeTokens = Part.GetRange(1, (EqualSign < 0 ? Part.Count : EqualSign) - 1).Where(Token => !Token.Is("AS")).ToList();
                        var Variable = vars[Part[0].Text] = new Var { Type = TSql.MapType(TypeTokens, false) };
                        if (EqualSign > 0)
                        {
                            Variable.Value = Scalar(Part.GetRange(EqualSign + 1, Part.Count - EqualSign - 1), Variable.Type);
                        }
                    }
                    return Flow.Next;
                case "SET":
                {
                    var Variable = Lookup(Statement.Toks[0]);
                    var Expression = Statement.Toks.GetRange(2, Statement.Toks.Count - 2);
                    if (!Statement.Toks[1].IsOp("="))
                    {
                        Expression = new[] { Statement.Toks[0], new Tok(TokKind.Op, Statement.Toks[1].Text.Substring(0, 1)), new Tok(TokKind.Op, "(") }
                            .Concat(Expression).Concat(new[] { new Tok(TokKind.Op, ")") }).ToList();
                    }
                    Variable.Value = Scalar(Expression, Variable.Type);
                    return Flow.Next;
                }
                case "SELECTSET":
                    SelectSet(Statement.Toks);
                    return Flow.Next;
                case "EXEC":
                    ExecString(Statement.Toks);
                    return Flow.Next;
                case "CURSOR":
                    cursorQueries[Statement.Name] = Statement.Toks;
                    return Flow.Next;
                case "OPEN":
                    cursors[Statement.Name] = new Queue<object[]>(Rows(cursorQueries[Statement.Name]).Skip(1));
                    return Flow.Next;
                case "FETCH":
                {
                    // Only the cursor name just before INTO is read, so a direction such as PRIOR,
                    // FIRST, LAST or ABSOLUTE n is ignored and every FETCH takes the next unread
                    // row, unlike SQL Server, which moves a scroll cursor as asked.
                    int IntoPosition = Statement.Toks.FindIndex(Token => Token.Is("INTO"));
                    var Pending = cursors[Statement.Toks[IntoPosition - 1].Raw];
                    var Row = Pending.Count > 0 ? Pending.Dequeue() : null;
                    vars["@@fetch_status"].Value = Row == null ? -1 : 0;
                    var Targets = Statement.Toks.Skip(IntoPosition + 1).Where(Token => Token.Kind == TokKind.Var).ToList();
                    for (int Column = 0; Row != null && Column < Targets.Count; Column++)
                    {
                        Lookup(Targets[Column]).Value = Row[Column];
                    }
                    return Flow.Next;
                }
                case "CLOSE":
                    cursors.Remove(Statement.Name);
                    return Flow.Next;
                case "BREAK": return Flow.Break;
                case "CONTINUE": return Flow.Continue;
                case "RETURN": return Flow.Return;
                default: return Flow.Next;
            }
        }

        Var Lookup(Tok VariableToken)
        {
            if (!vars.TryGetValue(VariableToken.Text, out var Variable))
            {
                throw new InvalidOperationException("Must declare the scalar variable \"" + VariableToken.Text + "\".");
            }
            return Variable;
        }

        static List<Tok> Wrap(string Before, List<Tok> Inner, string After)
        {
            return TSql.Tokenize(Before).Concat(Inner).Concat(TSql.Tokenize(" " + After)).ToList();
        }

        bool Test(List<Tok> Condition)
        {
            return Convert.ToInt32(Scalar(Wrap("SELECT CASE WHEN (", Condition, ") THEN 1 ELSE 0 END"), null)) == 1;
        }

        object Scalar(List<Tok> Expression, string TypeName)
        {
            var ResultRows = Rows(TypeName == null ? Expression : Wrap("SELECT CAST((", Expression, ") AS " + TypeName + ")"));
            return ResultRows.Count > 1 ? ResultRows[1][0] : null;
        }

        // SELECT @a = x, @b += y FROM ...: the row values go to the variables (each row in turn, as SQL Server does).
        void SelectSet(List<Tok> Tokens)
        {
            var Targets = new List<(Var Var, string Op)>();
            var Select = new List<Tok>(TSql.Tokenize("SELECT"));
            int From = TSql.Find(Tokens, 0, Tokens.Count, Index => Tokens[Index].Is("FROM", "WHERE", "GROUP", "ORDER", "HAVING", "UNION"));
            foreach (var Item in TSql.Split(Tokens, 0, From))
            {
                var Variable = Lookup(Item[0]);
                string Operator = Item[1].Text.Substring(0, 1);
                var Expression = Item.Skip(2).ToList();
                if (Targets.Count > 0)
                {
                    Select.Add(new Tok(TokKind.Op, ","));
                }
                Select.AddRange(Wrap("CAST((", Expression, ") AS " + Variable.Type + ")"));
                Targets.Add((Variable, Operator));
            }
            Select.AddRange(Tokens.Skip(From));
            foreach (var Row in Rows(Select).Skip(1))
            {
                for (int Column = 0; Column < Targets.Count; Column++)
                {
                    var (Variable, Operator) = Targets[Column];
                    object Current = Row[Column];
                    if (Operator != "=")
                    {
                        Current = Variable.Value == null || Current == null ? null
                            : Variable.Value is string Text ? Text + Current
                            : (object)(Convert.ToDecimal(Variable.Value) + (Operator == "+" ? 1 : -1) * Convert.ToDecimal(Current));
                    }
                    Variable.Value = Current;
                }
            }
        }

        // EXEC (@sql) / EXEC sp_executesql @sql: the string runs as a batch of its own (its own variables, same session).
        // EXEC proc a, b: a procedure that the database holds (a stand-in of the schema) is CALLed; any other is refused.
        void ExecString(List<Tok> Tokens)
        {
            if (Tokens.Count > 0 && Rows(TSql.Tokenize("SELECT proname FROM pg_proc WHERE prokind = 'p'"), false).Skip(1).Any(Row => Tokens[0].Is((string)Row[0])))
            {
                Execute(TSql.Tokenize("CALL " + Tokens[0].Text + "(").Concat(Tokens.Skip(1)).Concat(TSql.Tokenize(")")).ToList());
                return;
            }
            if (Tokens.Count > 0 && Tokens[0].Is("sp_executesql"))
            {
                Tokens = Tokens.Skip(1).ToList();
            }
            else if (Tokens.Count == 0 || !Tokens[0].IsOp("("))
            {
                throw new NotSupportedException("EXEC of a stored procedure is not supported: " + TSql.Text(Tokens));
            }
            var Arguments = TSql.Split(Tokens, 0, Tokens.Count);
            if (Arguments.Count > 1)
            {
                throw new NotSupportedException("sp_executesql with parameters is not supported");
            }
            string Sql = Convert.ToString(Scalar(Arguments[0], "text"));
            new Batch(newCommand, Result).Exec(Parse(TSql.Tokenize(Sql)));
        }

        #endregion

        #region Commands

        // Variables become parameters: @v → CAST($n AS type).
        string Bind(List<Tok> Tokens, List<object> Arguments)
        {
            var Numbers = new Dictionary<string, int>();
            return string.Concat(Tokens.Select(Token =>
            {
                if (Token.Kind != TokKind.Var)
                {
                    return Token.ToString();
                }
                var Variable = Lookup(Token);
                if (!Numbers.TryGetValue(Token.Text, out int Number))
                {
                    Arguments.Add(Variable.Value);
                    Numbers[Token.Text] = Number = Arguments.Count;
                }
                return Token.Ws + "CAST($" + Number + " AS " + Variable.Type + ")";
            })).Trim();
        }

        DbDataReader Open(List<Tok> Statement, out DbCommand Command, bool Rewrite = true)
        {
            var Arguments = new List<object>();
            string Sql = Bind(Rewrite ? TSql.Rewrite(Statement, ColumnsOf) : Statement, Arguments);
            Command = newCommand();
            Command.CommandText = Sql;
            foreach (var Argument in Arguments)
            {
                var Parameter = Command.CreateParameter();
                Parameter.Value = Argument ?? DBNull.Value;
                Command.Parameters.Add(Parameter);
            }
            try
            {
                return Command.ExecuteReader();
            }
            catch (Exception Error)
            {
                Command.Dispose();
                throw new InvalidOperationException(Error.Message + "\nSQL: " + Sql, Error);
            }
        }

        // Rows of a query; the first entry holds the column names.
        List<object[]> Rows(List<Tok> Statement, bool Rewrite = true)
        {
            var ResultRows = new List<object[]>();
            using (var Reader = Open(Statement, out var Command, Rewrite))
            using (Command)
            {
                ResultRows.Add(Enumerable.Range(0, Reader.FieldCount).Select(Column => (object)Reader.GetName(Column)).ToArray());
                while (Reader.Read())
                {
                    var Row = new object[Reader.FieldCount];
                    Reader.GetValues(Row);
                    ResultRows.Add(Row.Select(Value => Value == DBNull.Value ? null : Value).ToArray());
                }
            }
            return ResultRows;
        }

        List<string> ColumnsOf(List<Tok> Source)
        {
            return Rows(Wrap("SELECT * FROM", Source, "LIMIT 0"), false)[0].Select(Name => (string)Name).ToList();
        }

        void Execute(List<Tok> Statement)
        {
            using (var Reader = Open(Statement, out var Command))
            using (Command)
            {
                if (Reader.FieldCount == 0)
                {
                    if (Reader.RecordsAffected > 0)
                    {
                        Result.RowsAffected += Reader.RecordsAffected;
                    }
                    return;
                }
                var Table = new DataTable();
                for (int Column = 0; Column < Reader.FieldCount; Column++)
                {
                    string Name = Reader.GetName(Column), UniqueName = Name;
                    // SQL Server returns duplicate column names as they are, but a DataTable needs
                    // unique ones, so a repeated name gets a number appended: columns a, a become
                    // a, a1.
                    for (int Suffix = 1; Table.Columns.Contains(UniqueName); Suffix++)
                    {
                        UniqueName = Name + Suffix;
                    }
                    Table.Columns.Add(UniqueName, Reader.GetFieldType(Column));
                }
                while (Reader.Read())
                {
                    var Row = new object[Reader.FieldCount];
                    Reader.GetValues(Row);
                    Table.Rows.Add(Row);
                }
                // Each statement that returns rows replaces Table, so only the last result set of
                // the batch is kept, whereas SQL Server returns every result set to the client.
                Result.Table = Table;
            }
        }

        #endregion
    }
}

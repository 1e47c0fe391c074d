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

        public Tok(TokKind TokenKind, string TokenText, string RawValue = null, string ws = " ")
        {
            Kind = TokenKind; Text = TokenText; Raw = RawValue ?? TokenText; Ws = ws;
        }

        public bool Is(params string[] Words)
        {
            return Kind == TokKind.Word && Words.Any(Word => string.Equals(Text, Word, StringComparison.OrdinalIgnoreCase));
        }

        public bool IsOp(string Operator)
        {
            return Kind == TokKind.Op && Text == Operator;
        }

        public override string ToString()
        {
            return Ws + Text;
        }
    }

    internal static class TSql
    {
        #region Tokens

        public static string Quote(string Name)
        {
            return "\"" + Name.Replace("\"", "\"\"") + "\"";
        }

        public static string Text(IEnumerable<Tok> Tokens)
        {
            return string.Concat(Tokens).Trim();
        }

        public static Tok Keyword(string Word)
        {
            return new Tok(TokKind.Word, Word);
        }

        public static List<Tok> Tokenize(string Sql)
        {
            var Tokens = new List<Tok>();
            var WhiteSpace = new StringBuilder();
            int Position = 0, Length = Sql.Length;
            while (Position < Length)
            {
                char Current = Sql[Position], Following = Position + 1 < Length ? Sql[Position + 1] : '\0';
                if (char.IsWhiteSpace(Current))
                {
                    WhiteSpace.Append(Current);
                    Position++;
                    continue;
                }
                if (Current == '-' && Following == '-')
                {
                    while (Position < Length && Sql[Position] != '\n')
                    {
                        Position++;
                    }
                    WhiteSpace.Append(' ');
                    continue;
                }
                if (Current == '/' && Following == '*')
                {
                    int Nesting = 0;
                    do
                    {
                        if (Sql[Position] == '/' && Position + 1 < Length && Sql[Position + 1] == '*')
                        {
                            Nesting++;
                            Position += 2;
                        }
                        else if (Sql[Position] == '*' && Position + 1 < Length && Sql[Position + 1] == '/')
                        {
                            Nesting--;
                            Position += 2;
                        }
                        else
                        {
                            Position++;
                        }
                    } while (Position < Length && Nesting > 0);
                    WhiteSpace.Append(' ');
                    continue;
                }
                if ((Current == 'N' || Current == 'n') && Following == '\'')
                {
                    Position++;
                    Current = '\'';
                }
                int Start = Position;
                Tok Token;
                if (Current == '\'' || Current == '[' || Current == '"')
                {
                    char Closing = Current == '[' ? ']' : Current;
                    var Value = new StringBuilder();
                    for (Position++; Position < Length; Position++)
                    {
                        if (Sql[Position] != Closing)
                        {
                            Value.Append(Sql[Position]);
                            continue;
                        }
                        if (Position + 1 < Length && Sql[Position + 1] == Closing)
                        {
                            Value.Append(Closing);
                            Position++;
                            continue;
                        }
                        break;
                    }
                    Position++;
                    string RawValue = Value.ToString();
                    Token = Current == '\'' ? new Tok(TokKind.Str, "'" + RawValue.Replace("'", "''") + "'", RawValue)
                                            : new Tok(TokKind.Name, Quote(RawValue.ToLowerInvariant()), RawValue);
                }
                else if (Current == '#' || Current == '@' || char.IsLetter(Current) || Current == '_')
                {
                    for (Position++; Position < Length && (char.IsLetterOrDigit(Sql[Position]) || "_$#@".IndexOf(Sql[Position]) >= 0); Position++) { }
                    string Word = Sql.Substring(Start, Position - Start);
                    Token = Current == '#' ? new Tok(TokKind.Name, Quote(Word.ToLowerInvariant()), Word)
                        : Current == '@' ? new Tok(TokKind.Var, Word.ToLowerInvariant())
                        : new Tok(TokKind.Word, Word);
                }
                else if (char.IsDigit(Current) || (Current == '.' && char.IsDigit(Following)))
                {
                    for (Position++; Position < Length && (char.IsDigit(Sql[Position]) || Sql[Position] == '.'); Position++) { }
                    if (Position + 1 < Length && (Sql[Position] == 'e' || Sql[Position] == 'E') && (char.IsDigit(Sql[Position + 1]) || Sql[Position + 1] == '-' || Sql[Position + 1] == '+'))
                    {
                        for (Position += 2; Position < Length && char.IsDigit(Sql[Position]); Position++) { }
                    }
                    Token = new Tok(TokKind.Num, Sql.Substring(Start, Position - Start));
                }
                else
                {
                    string Pair = Sql.Substring(Position, Math.Min(2, Length - Position));
                    string Operator = new[] { "<>", "!=", ">=", "<=", "+=", "-=", "||" }.Contains(Pair) ? Pair : Current.ToString();
                    Position += Operator.Length;
                    int NextPosition = Position;
                    while (Operator.Length == 1 && "<>!".Contains(Current) && NextPosition < Length && char.IsWhiteSpace(Sql[NextPosition]))
                    {
                        NextPosition++;
                    }
                    if (NextPosition > Position && NextPosition < Length && (Sql[NextPosition] == '=' || (Current == '<' && Sql[NextPosition] == '>'))) // "> =" is ">="
                    {
                        Operator += Sql[NextPosition];
                        Position = NextPosition + 1;
                    }
                    Token = new Tok(TokKind.Op, Operator == "!=" ? "<>" : Operator);
                }
                Token.Ws = WhiteSpace.Length == 0 && Token.Kind == TokKind.Word && Tokens.Count > 0 && Tokens[Tokens.Count - 1].Kind == TokKind.Num ? " " : WhiteSpace.ToString();
                WhiteSpace.Clear();
                Tokens.Add(Token);
            }
            // dbo.name and database..name lose their prefixes.
            for (int Index = 0; Index + 1 < Tokens.Count; Index++)
            {
                bool Owner = (Tokens[Index].Kind == TokKind.Word || Tokens[Index].Kind == TokKind.Name) && Tokens[Index + 1].IsOp(".");
                if (Owner && string.Equals(Tokens[Index].Raw, "dbo", StringComparison.OrdinalIgnoreCase))
                {
                    Tokens[Index + 2 < Tokens.Count ? Index + 2 : Index + 1].Ws = Tokens[Index].Ws;
                    Tokens.RemoveRange(Index, 2);
                    Index--;
                }
                else if (Owner && Index + 2 < Tokens.Count && Tokens[Index + 2].IsOp(".") && (Index == 0 || !Tokens[Index - 1].IsOp(".")))
                {
                    Tokens[Index + 3 < Tokens.Count ? Index + 3 : Index + 2].Ws = Tokens[Index].Ws;
                    Tokens.RemoveRange(Index, 3);
                    Index--;
                }
            }
            return Tokens;
        }

        // Index of the ")" that closes the "(" at Opening.
        public static int Close(List<Tok> Tokens, int Opening)
        {
            int Nesting = 0;
            for (int i = Opening; i < Tokens.Count; i++)
            {
                if (Tokens[i].IsOp("("))
                {
                    Nesting++;
                }
                else if (Tokens[i].IsOp(")") && --Nesting == 0)
                {
                    return i;
                }
            }
            throw new InvalidOperationException("Unbalanced parentheses in: " + Text(Tokens));
        }

        // Index of the "(" that encloses Position.
        public static int Open(List<Tok> Tokens, int Position)
        {
            for (int Nesting = 0, i = Position - 1; i >= 0; i--)
            {
                if (Tokens[i].IsOp(")"))
                {
                    Nesting++;
                }
                else if (Tokens[i].IsOp("(") && Nesting-- == 0)
                {
                    return i;
                }
            }
            throw new InvalidOperationException("No enclosing parenthesis in: " + Text(Tokens));
        }

        // The pieces of Tokens[From..To) separated by commas outside parentheses.
        public static List<List<Tok>> Split(List<Tok> Tokens, int From, int To, string Separator = ",")
        {
            var Parts = new List<List<Tok>> { new List<Tok>() };
            int Nesting = 0;
            for (int i = From; i < To; i++)
            {
                if (Tokens[i].IsOp("("))
                {
                    Nesting++;
                }
                if (Tokens[i].IsOp(")"))
                {
                    Nesting--;
                }
                if (Nesting == 0 && Tokens[i].IsOp(Separator))
                {
                    Parts.Add(new List<Tok>());
                    continue;
                }
                Parts[Parts.Count - 1].Add(Tokens[i]);
            }
            return Parts;
        }

        // Index of the first position in Tokens[From..To) outside parentheses that Match accepts; To where none does.
        public static int Find(List<Tok> Tokens, int From, int To, Func<int, bool> Match)
        {
            int Nesting = 0;
            for (int i = From; i < To; i++)
            {
                if (Tokens[i].IsOp("("))
                {
                    Nesting++;
                }
                else if (Tokens[i].IsOp(")"))
                {
                    Nesting--;
                }
                else if (Nesting == 0 && Match(i))
                {
                    return i;
                }
            }
            return To;
        }

        static readonly string[] Clause = { "FROM", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT", "INTO", "ON", "JOIN", "LEFT", "RIGHT",
            "INNER", "OUTER", "CROSS", "FULL", "FOR", "PIVOT", "WITH", "OPTION", "SELECT", "SET", "AND", "OR", "WHEN", "THEN", "ELSE", "END", "AS" };

        #endregion

        #region Types

        // T-SQL type (tokens) → PostgreSQL type. InCast: a CAST/CONVERT target, where a char type without a length has 30.
        public static string MapType(List<Tok> TypeTokens, bool InCast)
        {
            string Name = string.Join(" ", TypeTokens.TakeWhile(Token => Token.Kind == TokKind.Word || Token.Kind == TokKind.Name).Select(Token => Token.Raw.ToLowerInvariant()));
            int Opening = TypeTokens.FindIndex(Token => Token.IsOp("("));
            string Arguments = Opening < 0 ? "" : Text(TypeTokens.Skip(Opening + 1).Take(TypeTokens.Count - Opening - 2));
            bool IsMax = Arguments.Equals("max", StringComparison.OrdinalIgnoreCase);
            switch (Name)
            {
                // char and nchar map to varchar as well, so values are not padded with blanks to
                // their declared length as SQL Server's fixed-length char values are.
                case "varchar": case "nvarchar": case "char": case "nchar": case "character varying":
                    return IsMax ? "text" : "varchar(" + (Arguments.Length > 0 ? Arguments : InCast ? "30" : "1") + ")";
                case "text": case "ntext": return "text";
                // timestamp keeps microseconds, while SQL Server's datetime rounds to steps of
                // .000, .003 or .007 seconds, so stored times can differ in their last digits.
                case "datetime": case "datetime2": return "timestamp";
                // smallint takes any value from -32768 to 32767, while SQL Server's bit keeps only
                // 0, 1 and NULL (a nonzero value is stored as 1) and tinyint only 0 to 255.
                case "tinyint": case "bit": return "smallint";
                case "int": return "integer";
                case "money": return "numeric(19,4)";
                case "decimal": case "numeric": return "numeric(" + (Arguments.Length > 0 ? Arguments : "18,0") + ")";
                // float(n) always becomes double precision here, though SQL Server stores float(1)
                // to float(24) as real.
                case "float": case "real": return Name == "real" ? "real" : "double precision";
                default: return Text(TypeTokens);
            }
        }

        static bool IsCharType(string PostgresType)
        {
            return PostgresType == "text" || PostgresType.StartsWith("varchar");
        }

        static bool IsIntType(string PostgresType)
        {
            return PostgresType == "integer" || PostgresType == "bigint" || PostgresType == "smallint";
        }

        #endregion

        #region Rewrite and Functions

        // Rewrites one statement (or expression). ColumnsOf gives the column names of a FROM source (for PIVOT).
        public static List<Tok> Rewrite(List<Tok> Tokens, Func<List<Tok>, List<string>> ColumnsOf)
        {
            Tokens = Functions(Tokens);
            Tokens = ForXml(Tokens);
            Tokens = Distinct(Tokens);
            Tokens = Top(Tokens);
            Tokens = Apply(Tokens);
            Tokens = Pivot(Tokens, ColumnsOf);
            Tokens = Into(Statement(Tokens));
            for (int Index = 1; Index < Tokens.Count; Index++)
            {
                if (Tokens[Index].Ws.Length == 0 && Tokens[Index].Kind != TokKind.Op && Tokens[Index - 1].Kind != TokKind.Op)
                {
                    Tokens[Index].Ws = " ";
                }
            }
            return Tokens;
        }

        static List<Tok> Paren(List<Tok> Inner, string Before = "", string After = "")
        {
            var Result = new List<Tok>();
            if (Before.Length > 0)
            {
                Result.AddRange(Tokenize(Before));
            }
            Result.Add(new Tok(TokKind.Op, "(", ws: ""));
            Result.AddRange(Inner);
            Result.AddRange(Tokenize(After + ")"));
            return Result;
        }

        // Built-in calls whose arguments PostgreSQL reads differently: date parts, CONVERT, CAST; and LIKE (case-insensitive).
        static List<Tok> Functions(List<Tok> Tokens)
        {
            var Result = new List<Tok>();
            for (int i = 0; i < Tokens.Count; i++)
            {
                var Token = Tokens[i];
                if (Token.Is("LIKE") && (i == 0 || !Tokens[i - 1].IsOp(".")))
                {
                    Result.Add(new Tok(TokKind.Word, "ILIKE", ws: Token.Ws));
                    continue;
                }
                if (Token.Is(PgOnlyKeywords) && (i == 0 || !Tokens[i - 1].IsOp(".")) && !(i + 1 < Tokens.Count && Tokens[i + 1].IsOp("(")))
                {
                    Result.Add(new Tok(TokKind.Name, Quote(Token.Text.ToLowerInvariant()), Token.Text, Token.Ws));
                    continue;
                }
                bool Call = Token.Kind == TokKind.Word && i + 1 < Tokens.Count && Tokens[i + 1].IsOp("(") && (i == 0 || !Tokens[i - 1].IsOp("."));
                if (Call && Token.Is("AVG"))
                {
                    Result.Add(new Tok(TokKind.Word, "tsql_avg", ws: Token.Ws));
                    continue;
                }
                if (Call && Token.Is("COUNT") && i + 2 < Tokens.Count && Tokens[i + 2].Is("CASE") && Close(Tokens, i + 1) == CaseEnd(Tokens, i + 2) + 1)
                {
                    // COUNT(CASE ... THEN a ELSE b END) counts the rows whose result is not null; each result is read as that
                    // alone, so results of types that SQL Server converts to one another (a date, ELSE 0) need not match here.
                    int End = CaseEnd(Tokens, i + 2);
                    Result.Add(Token);
                    Result.Add(Tokens[i + 1]);
                    var Body = new List<Tok>();
                    for (int Index = i + 2, From = -1; Index <= End; Index++)
                    {
                        bool Edge = Tokens[Index].Is("WHEN", "ELSE", "END") && Depth(Tokens.GetRange(i + 2, Index - i - 2), Index - i - 2) == 0 && CaseDepth(Tokens, i + 2, Index) == 1;
                        if (From >= 0 && Edge)
                        {
                            Body.AddRange(Tokenize(" CASE WHEN ("));
                            Body.AddRange(Tokens.GetRange(From, Index - From));
                            Body.AddRange(Tokenize(") IS NULL THEN NULL ELSE 1 END"));
                            From = -1;
                        }
                        if (From < 0)
                        {
                            Body.Add(Tokens[Index]);
                        }
                        if ((Tokens[Index].Is("THEN", "ELSE")) && CaseDepth(Tokens, i + 2, Index) == 1 && Depth(Tokens.GetRange(i + 2, Index - i - 2), Index - i - 2) == 0)
                        {
                            From = Index + 1;
                        }
                    }
                    Result.AddRange(Functions(Body));
                    i = End;
                    continue;
                }
                if (!Call || !Token.Is("DATEADD", "DATEDIFF", "DATENAME", "DATEPART", "CONVERT", "CAST"))
                {
                    Result.Add(Token);
                    continue;
                }
                int Closing = Close(Tokens, i + 1);
                var Arguments = Split(Tokens, i + 2, Closing);
                bool DatePart = Arguments[0].Count == 1 && Arguments[0][0].Kind == TokKind.Word;
                Arguments = Arguments.Select(Functions).ToList();
                List<Tok> Replacement;
                if (Token.Is("CAST"))
                {
                    var Inner = Arguments[0];
                    int Cut = Enumerable.Range(0, Inner.Count).Last(Index => Inner[Index].Is("AS") && Depth(Inner, Index) == 0);
                    Replacement = Cast(Inner.GetRange(0, Cut), Inner.GetRange(Cut + 1, Inner.Count - Cut - 1), null);
                }
                else if (Token.Is("CONVERT"))
                {
                    Replacement = Cast(Arguments[1], Arguments[0], Arguments.Count > 2 ? Arguments[2] : null);
                }
                else
                {
                    if (DatePart)
                    {
                        Arguments[0] = new List<Tok> { new Tok(TokKind.Str, "'" + Arguments[0][0].Raw.ToLowerInvariant() + "'") };
                    }
                    // A number as a DATEADD / DATEDIFF date is days after 1900-01-01 (DATEADD(yy, DATEDIFF(yy, 0, d), 0): d's year start).
                    for (int ArgumentIndex = Token.Is("DATEADD") ? 2 : 1; ArgumentIndex < Arguments.Count && !Token.Is("DATENAME", "DATEPART"); ArgumentIndex++)
                    {
                        if (Arguments[ArgumentIndex].Count == 1 && Arguments[ArgumentIndex][0].Kind == TokKind.Num || Arguments[ArgumentIndex].Count == 2 && Arguments[ArgumentIndex][0].IsOp("-") && Arguments[ArgumentIndex][1].Kind == TokKind.Num)
                        {
                            Arguments[ArgumentIndex] = Tokenize("(TIMESTAMP '1900-01-01' + " + string.Concat(Arguments[ArgumentIndex].Select(Piece => Piece.Text)) + " * INTERVAL '1 day')");
                        }
                    }
                    Replacement = new List<Tok> { Token, new Tok(TokKind.Op, "(", ws: "") };
                    for (int ArgumentIndex = 0; ArgumentIndex < Arguments.Count; ArgumentIndex++)
                    {
                        if (ArgumentIndex > 0)
                        {
                            Replacement.Add(new Tok(TokKind.Op, ",", ws: ""));
                        }
                        Replacement.AddRange(Arguments[ArgumentIndex]);
                    }
                    Replacement.Add(new Tok(TokKind.Op, ")", ws: ""));
                }
                Replacement[0].Ws = Token.Ws;
                Result.AddRange(Replacement);
                i = Closing;
            }
            return Result;
        }

        // The END that closes the CASE at Start, and how many CASEs are open just before Position.
        static int CaseEnd(List<Tok> Tokens, int Start)
        {
            for (int Index = Start + 1; Index < Tokens.Count; Index++)
            {
                if (Tokens[Index].Is("END") && CaseDepth(Tokens, Start, Index) == 1)
                {
                    return Index;
                }
            }
            return -1;
        }

        static int CaseDepth(List<Tok> Tokens, int Start, int Position)
        {
            int Nesting = 0;
            for (int Index = Start; Index < Position; Index++)
            {
                if (Tokens[Index].Is("CASE"))
                {
                    Nesting++;
                }
                else if (Tokens[Index].Is("END"))
                {
                    Nesting--;
                }
            }
            return Nesting;
        }

        static int Depth(List<Tok> Tokens, int Position)
        {
            int Nesting = 0;
            for (int i = 0; i < Position; i++)
            {
                if (Tokens[i].IsOp("("))
                {
                    Nesting++;
                }
                else if (Tokens[i].IsOp(")"))
                {
                    Nesting--;
                }
            }
            return Nesting;
        }

        // Words that T-SQL lets stand as names but PostgreSQL reads as keywords.
        static readonly string[] PgOnlyKeywords = { "YEAR", "MONTH", "DAY", "HOUR", "MINUTE", "SECOND", "LIMIT", "OFFSET", "WINDOW", "ONLY", "BOTH",
            "LEADING", "TRAILING", "VARIADIC", "ANALYSE", "ANALYZE", "ASYMMETRIC", "SYMMETRIC", "PLACING", "RETURNING", "LATERAL", "ARRAY", "DO",
            "VERBOSE", "FREEZE", "NOTNULL", "OVERLAPS", "SIMILAR", "FILTER" };

        // CAST / CONVERT: char targets format through tsql_str (date styles), integer targets truncate, date targets read styles
        // (and '' as 1900-01-01).
        static List<Tok> Cast(List<Tok> Expression, List<Tok> TypeTokens, List<Tok> Style)
        {
            string PostgresType = MapType(TypeTokens, true);
            string StyleText = Style == null ? "0" : Text(Style);
            if (IsCharType(PostgresType))
            {
                Expression = Paren(Expression, "tsql_str", ", " + StyleText);
            }
            else if (IsIntType(PostgresType))
            {
                Expression = Paren(Expression, "tsql_int");
            }
            else if (PostgresType == "timestamp" || PostgresType == "date")
            {
                Expression = Paren(Expression, "tsql_todate", ", " + StyleText);
            }
            return Paren(Expression.Concat(Tokenize(" AS " + PostgresType)).ToList(), "CAST");
        }

        #endregion

        #region Queries

        // (SELECT x FROM ... FOR XML PATH('')[, TYPE])[.value(...)] → (SELECT string_agg(x, '') FROM (SELECT x ...) s)
        static List<Tok> ForXml(List<Tok> Tokens)
        {
            for (int i = 0; i + 2 < Tokens.Count; i++)
            {
                if (!(Tokens[i].Is("FOR") && Tokens[i + 1].Is("XML") && Tokens[i + 2].Is("PATH")))
                {
                    continue;
                }
                int Opening = Open(Tokens, i), Closing = Close(Tokens, Opening);
                int SelectPosition = Opening + 1;
                if (!Tokens[SelectPosition].Is("SELECT"))
                {
                    throw new NotSupportedException("FOR XML outside a subquery");
                }
                int Position = SelectPosition + 1;
                var Head = new List<Tok>();
                while (Tokens[Position].Is("DISTINCT", "ALL"))
                {
                    Head.Add(Tokens[Position++]);
                }
                int From = Find(Tokens, Position, i, Index => Tokens[Index].Is("FROM", "WHERE", "GROUP", "ORDER"));
                var Items = Split(Tokens, Position, From).Select(StripAlias).ToList();
                var Body = new List<Tok>(Tokenize("SELECT"));
                Body.AddRange(Head);
                Body.AddRange(Paren(Items.Count == 1 ? Items[0] : Join(Items), Items.Count == 1 ? "" : "concat"));
                Body.AddRange(Tokenize(" AS _x"));
                Body.AddRange(Tokens.GetRange(From, i - From));
                // The values of each row are joined as plain text: the PATH name is ignored,
                // aliases were stripped so no element tags are written, and characters such as &
                // or < are not escaped, unlike SQL Server's FOR XML PATH, which builds XML.
                var Aggregation = Tokenize("(SELECT string_agg(_x::text, '') FROM");
                Aggregation.AddRange(Paren(Body));
                Aggregation.AddRange(Tokenize(" _xml)"));
                int End = Closing + 1;
                if (End + 1 < Tokens.Count && Tokens[End].IsOp(".") && Tokens[End + 1].Is("value"))
                {
                    End = Close(Tokens, End + 2) + 1;
                }
                Aggregation[0].Ws = Tokens[Opening].Ws;
                Tokens = Tokens.Take(Opening).Concat(Aggregation).Concat(Tokens.Skip(End)).ToList();
                i = Opening;
            }
            return Tokens;
        }

        static List<Tok> Join(List<List<Tok>> Items)
        {
            var Result = new List<Tok>();
            foreach (var Item in Items)
            {
                if (Result.Count > 0)
                {
                    Result.Add(new Tok(TokKind.Op, ","));
                }
                Result.AddRange(Item);
            }
            return Result;
        }

        static List<Tok> StripAlias(List<Tok> Item)
        {
            int Count = Item.Count;
            if (Count > 2 && Item[Count - 2].Is("AS"))
            {
                return Item.Take(Count - 2).ToList();
            }
            bool Alias = Count > 1 && (Item[Count - 1].Kind == TokKind.Word || Item[Count - 1].Kind == TokKind.Name) && !Item[Count - 1].Is("END")
                && (Item[Count - 2].Kind != TokKind.Op || Item[Count - 2].IsOp(")")) && !Item[Count - 2].IsOp(".");
            return Alias ? Item.Take(Count - 1).ToList() : Item;
        }

        // End of the query level that starts at SelectPosition: a closing ")", UNION / EXCEPT / INTERSECT, ";" or the end.
        static int LevelEnd(List<Tok> Tokens, int SelectPosition)
        {
            int Nesting = 0, Position = SelectPosition + 1;
            for (; Position < Tokens.Count; Position++)
            {
                if (Tokens[Position].IsOp("("))
                {
                    Nesting++;
                }
                else if (Tokens[Position].IsOp(")") && --Nesting < 0)
                {
                    break;
                }
                else if (Nesting == 0 && (Tokens[Position].Is("UNION", "EXCEPT", "INTERSECT") || Tokens[Position].IsOp(";")))
                {
                    break;
                }
            }
            return Position;
        }

        // SELECT DISTINCT without ORDER BY comes out sorted, as SQL Server's sort-based DISTINCT gives it (callers rely on the order).
        static List<Tok> Distinct(List<Tok> Tokens)
        {
            for (int i = 0; i + 1 < Tokens.Count; i++)
            {
                if (!Tokens[i].Is("SELECT") || !Tokens[i + 1].Is("DISTINCT"))
                {
                    continue;
                }
                int End = LevelEnd(Tokens, i);
                if (Find(Tokens, i + 2, End, Index => Tokens[Index].Is("ORDER")) < End)
                {
                    continue;
                }
                int From = Find(Tokens, i + 2, End, Index => Tokens[Index].Is("FROM", "INTO"));
                var Items = Split(Tokens, i + 2, From);
                if (Items.Any(Item => Item.Count == 0 || Item[Item.Count - 1].IsOp("*") || Item[0].Is("TOP")))
                {
                    continue;
                }
                Tokens.InsertRange(End, Tokenize(" ORDER BY " + string.Join(", ", Enumerable.Range(1, Items.Count))));
            }
            return Tokens;
        }

        // SELECT [DISTINCT] TOP n ... → SELECT [DISTINCT] ... LIMIT n (at the end of that SELECT's query level).
        static List<Tok> Top(List<Tok> Tokens)
        {
            for (int i = 0; i < Tokens.Count; i++)
            {
                if (!Tokens[i].Is("TOP") || i == 0)
                {
                    continue;
                }
                int SelectPosition = Tokens[i - 1].Is("DISTINCT", "ALL") ? i - 2 : i - 1;
                if (SelectPosition < 0 || !Tokens[SelectPosition].Is("SELECT"))
                {
                    continue;
                }
                int End = i + 1;
                List<Tok> RowCount;
                if (Tokens[End].IsOp("("))
                {
                    int Closing = Close(Tokens, End);
                    RowCount = Tokens.GetRange(End, Closing - End + 1);
                    End = Closing + 1;
                }
                else
                {
                    RowCount = new List<Tok> { Tokens[End++] };
                }
                Tokens.RemoveRange(i, End - i);
                if (i < Tokens.Count && Tokens[i].Ws.Length == 0)
                {
                    Tokens[i].Ws = " ";
                }
                int Position = LevelEnd(Tokens, SelectPosition);
                var Limit = Tokenize(" LIMIT");
                Limit.AddRange(RowCount);
                RowCount[0].Ws = " ";
                bool InUnion = Position < Tokens.Count && Tokens[Position].Is("UNION", "EXCEPT", "INTERSECT");
                if (InUnion)
                {
                    Limit.Add(new Tok(TokKind.Op, ")", ws: ""));
                }
                Tokens.InsertRange(Position, Limit);
                if (InUnion)
                {
                    Tokens.Insert(SelectPosition, new Tok(TokKind.Op, "(", ws: Tokens[SelectPosition].Ws));
                }
            }
            return Tokens;
        }

        // CROSS APPLY x → CROSS JOIN LATERAL x; OUTER APPLY x → LEFT JOIN LATERAL x ON true.
        static List<Tok> Apply(List<Tok> Tokens)
        {
            for (int i = 0; i + 1 < Tokens.Count; i++)
            {
                if (!(Tokens[i].Is("CROSS", "OUTER") && Tokens[i + 1].Is("APPLY")))
                {
                    continue;
                }
                bool Outer = Tokens[i].Is("OUTER");
                var JoinTokens = Tokenize(Outer ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL");
                JoinTokens[0].Ws = Tokens[i].Ws;
                Tokens.RemoveRange(i, 2);
                Tokens.InsertRange(i, JoinTokens);
                int Position = i + 3;
                if (!Tokens[Position].IsOp("("))
                {
                    while (Position + 1 < Tokens.Count && !Tokens[Position + 1].IsOp("("))
                    {
                        Position++;
                    }
                    Position++;
                }
                Position = Close(Tokens, Position) + 1;
                if (Position < Tokens.Count && Tokens[Position].Is("AS"))
                {
                    Position++;
                }
                if (Position < Tokens.Count && (Tokens[Position].Kind == TokKind.Name || (Tokens[Position].Kind == TokKind.Word && !Clause.Any(Word => Tokens[Position].Is(Word)))))
                {
                    Position++;
                }
                if (Position < Tokens.Count && Tokens[Position].IsOp("("))
                {
                    Position = Close(Tokens, Position) + 1;
                }
                if (Outer)
                {
                    Tokens.InsertRange(Position, Tokenize(" ON true"));
                }
            }
            return Tokens;
        }

        // src [AS] x PIVOT (agg(v) FOR c IN ([a], [b])) [AS] p → (SELECT others, agg(v) FILTER (WHERE c::text = 'a') AS "a", ... FROM src x GROUP BY others) p
        static List<Tok> Pivot(List<Tok> Tokens, Func<List<Tok>, List<string>> ColumnsOf)
        {
            int PivotPosition = Tokens.FindIndex(Token => Token.Is("PIVOT"));
            if (PivotPosition < 0)
            {
                return Tokens;
            }
            int From = Tokens[PivotPosition - 2].Is("AS") ? PivotPosition - 3 : PivotPosition - 2; // the source before its alias: a table or a (subquery)
            if (Tokens[From].IsOp(")"))
            {
                From = Open(Tokens, From);
            }
            else
            {
                while (From >= 2 && Tokens[From - 1].IsOp("."))
                {
                    From -= 2;
                }
            }
            var Source = Tokens.GetRange(From, PivotPosition - From);
            int Opening = PivotPosition + 1, Closing = Close(Tokens, Opening);
            int ForPosition = Enumerable.Range(Opening, Closing - Opening).First(Index => Tokens[Index].Is("FOR") && Depth(Tokens, Index) == Depth(Tokens, Opening) + 1);
            int InPosition = Enumerable.Range(ForPosition, Closing - ForPosition).First(Index => Tokens[Index].Is("IN"));
            var Aggregation = Tokens.GetRange(Opening + 1, ForPosition - Opening - 1);
            string AggregateName = Aggregation[0].Text;
            var Value = Aggregation.GetRange(2, Aggregation.Count - 3);
            var PivotColumn = Tokens.GetRange(ForPosition + 1, InPosition - ForPosition - 1);
            var Values = Split(Tokens, InPosition + 2, Close(Tokens, InPosition + 1));
            string Bare(List<Tok> ColumnTokens)
            {
                return ColumnTokens[ColumnTokens.Count - 1].Raw.ToLowerInvariant();
            }
            var Others = ColumnsOf(Source).Where(Column => Column != Bare(Value) && Column != Bare(PivotColumn)).Select(Quote).ToList();
            var Sql = new StringBuilder("(SELECT ");
            foreach (var Column in Others)
            {
                Sql.Append(Column).Append(", ");
            }
            // A pivot value matches only when PostgreSQL's text of the column equals it exactly,
            // whereas SQL Server converts each IN value to the column's type; so [1.5] finds a
            // numeric(5,2) value 1.50 in SQL Server but not here, since its text is '1.50'.
            Sql.Append(string.Join(", ", Values.Select(PivotValue => AggregateName + "(" + Text(Value) + ") FILTER (WHERE (" + Text(PivotColumn) + ")::text = '"
                + PivotValue[0].Raw.Replace("'", "''") + "') AS " + Quote(PivotValue[0].Raw.ToLowerInvariant()))));
            Sql.Append(" FROM ").Append(Text(Source));
            if (Others.Count > 0)
            {
                // The added ORDER BY sorts the rows by the other columns, an order SQL Server's
                // PIVOT does not promise.
                Sql.Append(" GROUP BY ").Append(string.Join(", ", Others)).Append(" ORDER BY ").Append(string.Join(", ", Others));
            }
            Sql.Append(")");
            var Replacement = Tokenize(Sql.ToString());
            Replacement[0].Ws = Tokens[From].Ws;
            return Tokens.Take(From).Concat(Replacement).Concat(Tokens.Skip(Closing + 1)).ToList();
        }

        #endregion

        #region Statements

        // WITH cte AS (... cte ...) → WITH RECURSIVE; OPTION (...) dropped; UPDATE / DELETE ... FROM in PostgreSQL's form.
        static List<Tok> Statement(List<Tok> Tokens)
        {
            int Option = Enumerable.Range(0, Tokens.Count).LastOrDefault(Index => Tokens[Index].Is("OPTION") && Index + 1 < Tokens.Count && Tokens[Index + 1].IsOp("(") && Depth(Tokens, Index) == 0);
            if (Option > 0)
            {
                Tokens.RemoveRange(Option, Close(Tokens, Option + 1) - Option + 1);
            }
            if (Tokens[0].Is("WITH") && !Tokens[1].Is("RECURSIVE"))
            {
                for (int Position = 1; Position < Tokens.Count;)
                {
                    var CommonTableName = Tokens[Position].Raw;
                    while (!Tokens[Position].IsOp("(") || !Tokens[Position - 1].Is("AS"))
                    {
                        Position = Tokens[Position].IsOp("(") ? Close(Tokens, Position) + 1 : Position + 1;
                    }
                    int Closing = Close(Tokens, Position);
                    if (Tokens.GetRange(Position, Closing - Position).Any(Token => string.Equals(Token.Raw, CommonTableName, StringComparison.OrdinalIgnoreCase) && Token.Kind != TokKind.Str))
                    {
                        Tokens.Insert(1, Keyword("RECURSIVE"));
                        break;
                    }
                    if (Closing + 1 >= Tokens.Count || !Tokens[Closing + 1].IsOp(","))
                    {
                        break;
                    }
                    Position = Closing + 2;
                }
            }
            if (!Tokens[0].Is("UPDATE", "DELETE"))
            {
                return Tokens;
            }
            if (Tokens[0].Is("DELETE") && !Tokens[1].Is("FROM"))
            {
                Tokens.Insert(1, Keyword("FROM"));
            }
            int Target = Tokens[0].Is("DELETE") ? 2 : 1;
            int SetPosition = Tokens[0].Is("UPDATE") ? Target + 1 : -1, From = -1, WherePosition = Tokens.Count, Nesting = 0;
            for (int Position = Target + 1; Position < Tokens.Count; Position++)
            {
                if (Tokens[Position].IsOp("("))
                {
                    Nesting++;
                }
                else if (Tokens[Position].IsOp(")"))
                {
                    Nesting--;
                }
                else if (Nesting == 0 && Tokens[Position].Is("FROM") && From < 0)
                {
                    From = Position;
                }
                else if (Nesting == 0 && Tokens[Position].Is("WHERE"))
                {
                    WherePosition = Position;
                    break;
                }
                else if (Nesting == 0 && SetPosition > 0 && From < 0 && (Tokens[Position - 1].Is("SET") || Tokens[Position - 1].IsOp(",")) && Position + 3 < Tokens.Count && Tokens[Position + 1].IsOp(".") && Tokens[Position + 3].IsOp("="))
                {
                    Tokens.RemoveRange(Position, 2); // SET x.col = → SET col =
                }
            }
            if (From < 0)
            {
                return Tokens;
            }
            var Head = Tokens.Take(Target).ToList();
            var Name = Tokens[Target];
            var Items = Split(Tokens, From + 1, WherePosition);
            var Conditions = new List<Tok>();
            for (int ItemIndex = 0; ItemIndex < Items.Count; ItemIndex++)
            {
                var Item = Items[ItemIndex];
                int Alias = Item.Count > 1 && Item[1].Is("AS") ? 2 : 1;
                bool Aliased = Item.Count > Alias && (Item[Alias].Kind == TokKind.Word || Item[Alias].Kind == TokKind.Name) && !Clause.Any(Word => Item[Alias].Is(Word));
                bool Match = Aliased ? string.Equals(Item[Alias].Raw, Name.Raw, StringComparison.OrdinalIgnoreCase) || string.Equals(Item[0].Raw, Name.Raw, StringComparison.OrdinalIgnoreCase)
                    : string.Equals(Item[0].Raw, Name.Raw, StringComparison.OrdinalIgnoreCase);
                if (!Match || Item[0].Kind == TokKind.Op)
                {
                    continue;
                }
                int Rest = Aliased ? Alias + 1 : 1;
                var TargetItem = Item.Take(Rest).ToList();
                var Tail = Item.Skip(Rest).ToList();
                // Joins after the target become FROM items; their ON conditions go to WHERE.
                var Pieces = new List<List<Tok>>();
                for (int Position = 0; Position < Tail.Count;)
                {
                    int Start = Position;
                    while (Position < Tail.Count && Tail[Position].Is("INNER", "JOIN", "CROSS"))
                    {
                        Position++;
                    }
                    if (Start == Position)
                    {
                        return Tokens; // a LEFT / RIGHT / FULL join on the target: left as written
                    }
                    int OnPosition = Find(Tail, Position, Tail.Count, Index => Tail[Index].Is("ON", "INNER", "JOIN", "CROSS", "LEFT", "RIGHT", "FULL"));
                    var Piece = Tail.GetRange(Position, OnPosition - Position);
                    if (Piece[0].Is("LATERAL") && SetPosition > 0)
                    {
                        // A lateral source may not see the UPDATE target: it gets its own copy of the target, matched on ctid.
                        string TargetName = Text(TargetItem.Skip(TargetItem.Count - 1)), SourceName = Piece[Piece.Count - 1].Text;
                        Piece = Tokenize("(SELECT " + TargetName + ".ctid AS _ctid, " + SourceName + ".* FROM " + Text(TargetItem) + " CROSS JOIN " + Text(Piece) + ") " + SourceName);
                        Conditions.AddRange(Tokenize(TargetName + ".ctid = " + SourceName + "._ctid AND"));
                    }
                    Pieces.Add(Piece);
                    Position = OnPosition;
                    if (Position < Tail.Count && Tail[Position].Is("ON"))
                    {
                        Position = Find(Tail, Position + 1, Tail.Count, Index => Tail[Index].Is("INNER", "JOIN", "CROSS", "LEFT", "RIGHT", "FULL"));
                        Conditions.AddRange(Tail.GetRange(OnPosition + 1, Position - OnPosition - 1));
                        Conditions.Add(Keyword("AND"));
                    }
                }
                Items.RemoveAt(ItemIndex);
                Items.InsertRange(ItemIndex, Pieces);
                Head.AddRange(TargetItem);
                var Result = Head.Concat(SetPosition > 0 ? Tokens.GetRange(SetPosition, From - SetPosition) : new List<Tok>()).ToList();
                if (Items.Count > 0)
                {
                    Result.AddRange(new[] { Keyword(SetPosition > 0 ? "FROM" : "USING") }.Concat(Join(Items)));
                }
                var TailWhere = Tokens.Skip(WherePosition + 1).ToList();
                if (Conditions.Count > 0 || TailWhere.Count > 0)
                {
                    Result.Add(Keyword("WHERE"));
                }
                Result.AddRange(Conditions);
                if (TailWhere.Count > 0)
                {
                    Result.AddRange(Paren(TailWhere));
                }
                else if (Conditions.Count > 0)
                {
                    Result.Add(Keyword("true"));
                }
                return Result;
            }
            if (SetPosition < 0)
            {
                Tokens[From].Text = "USING";
            }
            return Tokens;
        }

        // SELECT ... INTO #t FROM ... → CREATE TEMP TABLE "#t" AS SELECT ... FROM ...; CREATE TABLE #t → CREATE TEMP TABLE.
        static List<Tok> Into(List<Tok> Tokens)
        {
            if (Tokens[0].Is("CREATE", "ALTER"))
            {
                for (int i = 1; i < Tokens.Count; i++)
                {
                    if (!Tokens[i].Is("nvarchar", "varchar", "nchar", "ntext", "datetime", "datetime2", "tinyint", "bit", "money") || Tokens[i - 1].IsOp("."))
                    {
                        continue;
                    }
                    var TypeTokens = i + 1 < Tokens.Count && Tokens[i + 1].IsOp("(") ? Tokens.GetRange(i, Close(Tokens, i + 1) - i + 1) : Tokens.GetRange(i, 1);
                    var TypeToken = new Tok(TokKind.Word, MapType(TypeTokens, false), ws: Tokens[i].Ws);
                    Tokens.RemoveRange(i, TypeTokens.Count);
                    Tokens.Insert(i, TypeToken);
                }
                // A name that begins with # or ## becomes a TEMP table, here and in SELECT INTO
                // below; for ## this differs from SQL Server, where a global temporary table is
                // visible to every session, while here only the session that made it sees it.
                if (Tokens[0].Is("CREATE") && Tokens.Count > 2 && Tokens[1].Is("TABLE") && Tokens[2].Raw.StartsWith("#"))
                {
                    return Tokenize("CREATE TEMP").Concat(Tokens.Skip(1)).ToList();
                }
                return Tokens;
            }
            if (!Tokens[0].Is("SELECT", "WITH"))
            {
                return Tokens;
            }
            int IntoPosition = Find(Tokens, 0, Tokens.Count - 1, Index => Tokens[Index].Is("INTO"));
            if (IntoPosition == Tokens.Count - 1)
            {
                return Tokens;
            }
            var Name = Tokens[IntoPosition + 1];
            Tokens.RemoveRange(IntoPosition, 2);
            var Create = Tokenize((Name.Raw.StartsWith("#") ? "CREATE TEMP TABLE " : "CREATE TABLE ") + Name.Text + " AS");
            Tokens[0].Ws = " ";
            return Create.Concat(Tokens).ToList();
        }

        #endregion
    }
}

// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the generic data access that the
// payroll DAL runs its HQL and SQL through, on NHibernate and PostgreSQL. A lazy-loading DAL object holds one
// session and its transaction from its first call to Commit, Rollback or CloseConnection, so #tables made by one
// call are seen by the next; the plain one commits each call. SQL is written for SQL Server and goes through
// the stand-in in stubs/SqlServer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Evrenia.FrameworkDAL.Config.Nhibernate;
using Evrenia.FrameworkDAL.Criteria.CommonCriteria;
using Evrenia.FrameworkDAL.DTO.AutoNumber;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.Stubs.SqlServer;
using NHibernate;
using NHibernate.Criterion;

namespace Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate
{
    public class GenericNhibernateFrameDAL : IGenericFrameDAL
    {
        #region Session

        private ISession session;
        private ITransaction transaction;

        public GenericNhibernateFrameDAL()
        {
        }

        protected ISession Session
        {
            get
            {
                if (session == null)
                {
                    // Callers that never commit leave their session to the garbage collector; reclaim those
                    // before the database runs out of connections.
                    if (Interlocked.Increment(ref openSessions) > 40)
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    // One connection for the session's life, so that its #tables outlive each transaction.
                    session = NhibernateConfig.SessionFactory.WithOptions().ConnectionReleaseMode(ConnectionReleaseMode.OnClose).OpenSession();
                    // Entities are read, never saved by dirty checking (this DAL has no save call): a NULL column
                    // read as 0 would otherwise write the row back over SQL run in between.
                    session.DefaultReadOnly = true;
                }
                if (transaction == null || !transaction.IsActive)
                {
                    transaction = session.BeginTransaction();
                }
                return session;
            }
        }

        public void Commit()
        {
            try
            {
                if (transaction != null && transaction.IsActive)
                {
                    session.Flush();
                    transaction.Commit();
                }
            }
            finally
            {
                CloseConnection();
            }
        }

        public void Rollback()
        {
            try
            {
                if (transaction != null && transaction.IsActive)
                {
                    transaction.Rollback();
                }
            }
            finally
            {
                CloseConnection();
            }
        }

        public void CloseConnection()
        {
            transaction?.Dispose();
            transaction = null;
            writes = false;
            if (session != null)
            {
                Interlocked.Decrement(ref openSessions);
            }
            session?.Dispose();
            session = null;
        }

        private static int openSessions;

        ~GenericNhibernateFrameDAL()
        {
            try
            {
                CloseConnection();
            }
            catch (Exception)
            {
            }
        }

        // The lazy-loading DAL keeps its session until Commit, Rollback or CloseConnection; this one commits
        // each call on its own session.
        protected virtual bool KeepsSession
        {
            get
            {
                return false;
            }
        }

        // Whether the open transaction has written. Until it has, each call ends it (the session and its #tables
        // stay): as on SQL Server, reading holds no lock past the statement, so a session that is never
        // committed keeps no table from changing.
        private bool writes;

        private T Work<T>(Func<T> Body)
        {
            if (KeepsSession)
            {
                T Kept = Body();
                if (!writes && transaction != null && transaction.IsActive)
                {
                    transaction.Commit();
                }
                return Kept;
            }
            try
            {
                T Result = Body();
                Commit();
                return Result;
            }
            catch
            {
                Rollback();
                throw;
            }
        }

        private T Wrote<T>(T Result)
        {
            writes = true;
            return Result;
        }

        #endregion

        #region HQL over the Poco classes

        private IQuery Hql(string Hql, int FirstNumber, int MaxResult)
        {
            IQuery Query = Session.CreateQuery(Hql);
            if (FirstNumber > 0)
            {
                Query.SetFirstResult(FirstNumber);
            }
            if (MaxResult > 0)
            {
                Query.SetMaxResults(MaxResult);
            }
            return Query;
        }

        public List<T> GetDistinctFieldsFromEachTableQuery<T>(string Hql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null)
        {
            return Work(() =>
            {
                IQuery Query = this.Hql(Hql, FirstNumber, MaxResult);
                string[] Aliases = Query.ReturnAliases;
                return Query.List().Cast<object>().Select(Row => RowMapper.To<T>(Row, Aliases)).ToList();
            });
        }

        public List<T> GetDistinctFieldsFromEachTableFutureLoadQuery<T>(string Hql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null)
        {
            return GetDistinctFieldsFromEachTableQuery<T>(Hql, LoginDTO, FirstNumber, MaxResult, EventLogDTO);
        }

        public List<T> GetGenericCriteriaLoadQuery<T>(string Hql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null)
        {
            return GetDistinctFieldsFromEachTableQuery<T>(Hql, LoginDTO, FirstNumber, MaxResult, EventLogDTO);
        }

        public int ExceuteUpdateHqlQuery(string Hql, LoginDTO LoginDTO, EventLogDTO EventLogDTO = null)
        {
            return Work(() => Wrote(Session.CreateQuery(Hql).ExecuteUpdate()));
        }

        // IsCountQuery: the text already counts; otherwise its rows are counted.
        public int TotalCount(string Hql, LoginDTO LoginDTO, bool IsCountQuery = false)
        {
            return Work(() =>
            {
                IList Rows = Session.CreateQuery(Hql).List();
                return IsCountQuery || (Rows.Count == 1 && Hql.TrimStart().StartsWith("select count", StringComparison.OrdinalIgnoreCase))
                    ? Convert.ToInt32(Rows.Count == 0 ? 0 : Rows[0]) : Rows.Count;
            });
        }

        public T Get<T>(object Id, LoginDTO LoginDTO, EventLogDTO EventLogDTO = null)
        {
            return Work(() => Session.Get<T>(Id));
        }

        public IList<T> GetCondition<T>(string PropertyName, object Value, OperationType OperationType, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1)
        {
            return Work(() =>
            {
                ICriterion Condition;
                switch (OperationType)
                {
                    case OperationType.NotEqual: Condition = Restrictions.Not(Restrictions.Eq(PropertyName, Value)); break;
                    case OperationType.LessThan: Condition = Restrictions.Lt(PropertyName, Value); break;
                    case OperationType.LessThanEqual: Condition = Restrictions.Le(PropertyName, Value); break;
                    case OperationType.GreaterThan: Condition = Restrictions.Gt(PropertyName, Value); break;
                    case OperationType.GreaterThanEqual: Condition = Restrictions.Ge(PropertyName, Value); break;
                    case OperationType.Like: Condition = Restrictions.Like(PropertyName, Convert.ToString(Value), MatchMode.Anywhere); break;
                    default: Condition = Restrictions.Eq(PropertyName, Value); break;
                }
                ICriteria SessionCriteria = Session.CreateCriteria(typeof(T)).Add(Condition);
                if (FirstNumber > 0)
                {
                    SessionCriteria.SetFirstResult(FirstNumber);
                }
                if (MaxResult > 0)
                {
                    SessionCriteria.SetMaxResults(MaxResult);
                }
                return SessionCriteria.List<T>();
            });
        }

        public IList<T> LoadAllRecordsFromTable<T>(LoginDTO LoginDTO)
        {
            return Work(() => Session.CreateCriteria(typeof(T)).List<T>());
        }

        public void Delete<T>(object Id, LoginDTO LoginDTO)
        {
            Work(() =>
            {
                object Entity = Session.Get<T>(Id);
                if (Entity != null)
                {
                    Session.Delete(Wrote(Entity));
                }
                return 0;
            });
        }

        // Reserves Count numbers in a row for the code, from one counter a code (table AUTONUMBER): the block
        // runs from StartNumber + 1 to EndNumber, so that the next block starts where this one ends.
        public AutoNumberDTO GetNumber(int Count, string Code, LoginDTO LoginDTO)
        {
            return Work(() =>
            {
                var Command = Session.Connection.CreateCommand();
                transaction.Enlist(Command);
                Command.CommandText = "insert into AUTONUMBER (CODE, LASTNUMBER) values (@code, @count)"
                    + " on conflict (CODE) do update set LASTNUMBER = AUTONUMBER.LASTNUMBER + @count returning LASTNUMBER";
                foreach (var (Name, Value) in new (string, object)[] { ("code", Code), ("count", (long)Count) })
                {
                    var Parameter = Command.CreateParameter();
                    Parameter.ParameterName = Name;
                    Parameter.Value = Value;
                    Command.Parameters.Add(Parameter);
                }
                long LastNumber = Convert.ToInt64(Wrote(Command.ExecuteScalar()));
                return new AutoNumberDTO { StartNumber = (int)(LastNumber - Count), EndNumber = (int)LastNumber };
            });
        }

        #endregion

        #region SQL in SQL Server's dialect

        private SqlResult Run(string Sql)
        {
            ISession Current = Session;
            SqlResult Result = SqlServerStandIn.Run(() =>
            {
                var Command = Current.Connection.CreateCommand();
                transaction.Enlist(Command);
                return Command;
            }, Sql);
            return Result.RowsAffected > 0 ? Wrote(Result) : Result;
        }

        private static IEnumerable<DataRow> Page(SqlResult Result, int FirstNumber, int MaxResult)
        {
            IEnumerable<DataRow> Rows = Result.Table == null ? Enumerable.Empty<DataRow>() : Result.Table.Rows.Cast<DataRow>();
            if (FirstNumber > 0)
            {
                Rows = Rows.Skip(FirstNumber);
            }
            if (MaxResult > 0)
            {
                Rows = Rows.Take(MaxResult);
            }
            return Rows;
        }

        public List<T> ExceuteSelectQuery<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null)
        {
            return Work(() => Page(Run(Sql), FirstNumber, MaxResult).Select(RowMapper.To<T>).ToList());
        }

        // Rows without a type: a row of one column is its value, a wider one an object[].
        public IList ExceuteSelectQuery(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null)
        {
            return Work(() =>
            {
                return Page(Run(Sql), FirstNumber, MaxResult)
                    .Select(Row => Row.ItemArray.Length == 1 ? RowMapper.Value(Row[0]) : Row.ItemArray.Select(RowMapper.Value).ToArray())
                    .ToList();
            });
        }

        public List<T> ExceuteSelectQuerySameSession<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null)
        {
            return ExceuteSelectQuery<T>(Sql, LoginDTO, FirstNumber, MaxResult, EventLogDTO);
        }

        public IList ExceuteSelectQuerySameSession(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null)
        {
            return ExceuteSelectQuery(Sql, LoginDTO, FirstNumber, MaxResult, EventLogDTO);
        }

        public List<T> ExceuteSelectQueryEnum<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null)
        {
            return ExceuteSelectQuery<T>(Sql, LoginDTO, FirstNumber, MaxResult, EventLogDTO);
        }

        public List<T> ExceuteSelectQuerySameSessionEnum<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null)
        {
            return ExceuteSelectQuery<T>(Sql, LoginDTO, FirstNumber, MaxResult, EventLogDTO);
        }

        public List<T> ExceuteSelectQueryNew<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, bool IsSql = true)
        {
            return ExceuteSelectQuery<T>(Sql, LoginDTO, FirstNumber, MaxResult);
        }

        // The workflow engine's tables stand in the same database (FrameworkDAL/Config.Nhibernate/Activiti.schema.sql).
        public List<T> ExceuteSelectQueryForActiviti<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null)
        {
            return ExceuteSelectQuery<T>(Sql, LoginDTO, FirstNumber, MaxResult, EventLogDTO);
        }

        public int ExceuteQuery(string Sql, LoginDTO LoginDTO, EventLogDTO EventLogDTO = null)
        {
            return Work(() => Run(Sql).RowsAffected);
        }

        public int ExceuteUpdateQuery(string Sql, LoginDTO LoginDTO, EventLogDTO EventLogDTO = null)
        {
            return ExceuteQuery(Sql, LoginDTO, EventLogDTO);
        }

        public int TotalCountSql(string Query, LoginDTO LoginDTO, bool IsCountQuery = false, bool clearParameters = false, bool IgnoreArchival = false)
        {
            return Work(() =>
            {
                SqlResult Result = Run(Query);
                if (Result.Table == null)
                {
                    return 0;
                }
                // The rows are counted unless the text is a count already (callers pass IsCountQuery with row queries too, and
                // false with counts); a count with a GROUP BY of its own gives a row a group, so its groups are counted.
                if (!GroupedAtTopLevel(Query) && ((IsCountQuery && Result.Table.Columns.Count == 1) || Regex.IsMatch(Query, @"^\s*select\s+count\s*\(", RegexOptions.IgnoreCase)))
                {
                    return Result.Table.Rows.Count == 0 ? 0 : Convert.ToInt32(RowMapper.Value(Result.Table.Rows[0][0]) ?? 0);
                }
                return Result.Table.Rows.Count;
            });
        }

        private static bool GroupedAtTopLevel(string Query)
        {
            List<Tok> Tokens = TSql.Tokenize(Query);
            return TSql.Find(Tokens, 0, Tokens.Count - 1, Index => Tokens[Index].Is("GROUP") && Tokens[Index + 1].Is("BY")) < Tokens.Count - 1;
        }

        public int TotalCountSqlNew(string Query, LoginDTO LoginDTO, bool IsCountQuery, bool SameSession = false)
        {
            return TotalCountSql(Query, LoginDTO, IsCountQuery);
        }

        public int TotalCountSqlSameSession(string Query, LoginDTO LoginDTO, bool IsCountQuery)
        {
            return TotalCountSql(Query, LoginDTO, IsCountQuery);
        }

        #endregion
    }

    public class GenericNhibernateLazyLoadingFrameDAL : GenericNhibernateFrameDAL, IGenericLazyLoadingFrameDAL
    {
        public GenericNhibernateLazyLoadingFrameDAL(LoginDTO LoginDTO, bool IsSaveLog = false, bool IsArchivalRequired = false)
        {
        }

        protected override bool KeepsSession
        {
            get
            {
                return true;
            }
        }
    }
}

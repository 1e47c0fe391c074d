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
                    transaction = session.BeginTransaction();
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
                    transaction.Rollback();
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
                Interlocked.Decrement(ref openSessions);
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
        protected virtual bool KeepsSession => false;

        // Whether the open transaction has written. Until it has, each call ends it (the session and its #tables
        // stay): as on SQL Server, reading holds no lock past the statement, so a session that is never
        // committed keeps no table from changing.
        private bool writes;

        private T Work<T>(Func<T> Body)
        {
            if (KeepsSession)
            {
                T kept = Body();
                if (!writes && transaction != null && transaction.IsActive)
                    transaction.Commit();
                return kept;
            }
            try
            {
                T result = Body();
                Commit();
                return result;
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

        // ---- HQL over the Poco classes ----

        private IQuery Hql(string Hql, int FirstNumber, int MaxResult)
        {
            IQuery query = Session.CreateQuery(Hql);
            if (FirstNumber > 0)
                query.SetFirstResult(FirstNumber);
            if (MaxResult > 0)
                query.SetMaxResults(MaxResult);
            return query;
        }

        public List<T> GetDistinctFieldsFromEachTableQuery<T>(string Hql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null)
        {
            return Work(() =>
            {
                IQuery query = this.Hql(Hql, FirstNumber, MaxResult);
                string[] aliases = query.ReturnAliases;
                return query.List().Cast<object>().Select(row => RowMapper.To<T>(row, aliases)).ToList();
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
                IList rows = Session.CreateQuery(Hql).List();
                return IsCountQuery || (rows.Count == 1 && Hql.TrimStart().StartsWith("select count", StringComparison.OrdinalIgnoreCase))
                    ? Convert.ToInt32(rows.Count == 0 ? 0 : rows[0]) : rows.Count;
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
                ICriterion condition;
                switch (OperationType)
                {
                    case OperationType.NotEqual: condition = Restrictions.Not(Restrictions.Eq(PropertyName, Value)); break;
                    case OperationType.LessThan: condition = Restrictions.Lt(PropertyName, Value); break;
                    case OperationType.LessThanEqual: condition = Restrictions.Le(PropertyName, Value); break;
                    case OperationType.GreaterThan: condition = Restrictions.Gt(PropertyName, Value); break;
                    case OperationType.GreaterThanEqual: condition = Restrictions.Ge(PropertyName, Value); break;
                    case OperationType.Like: condition = Restrictions.Like(PropertyName, Convert.ToString(Value), MatchMode.Anywhere); break;
                    default: condition = Restrictions.Eq(PropertyName, Value); break;
                }
                ICriteria criteria = Session.CreateCriteria(typeof(T)).Add(condition);
                if (FirstNumber > 0)
                    criteria.SetFirstResult(FirstNumber);
                if (MaxResult > 0)
                    criteria.SetMaxResults(MaxResult);
                return criteria.List<T>();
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
                object entity = Session.Get<T>(Id);
                if (entity != null)
                    Session.Delete(Wrote(entity));
                return 0;
            });
        }

        // Reserves Count numbers in a row for the code, from one counter a code (table AUTONUMBER): the block
        // runs from StartNumber + 1 to EndNumber, so that the next block starts where this one ends.
        public AutoNumberDTO GetNumber(int Count, string Code, LoginDTO LoginDTO)
        {
            return Work(() =>
            {
                var command = Session.Connection.CreateCommand();
                transaction.Enlist(command);
                command.CommandText = "insert into AUTONUMBER (CODE, LASTNUMBER) values (@code, @count)"
                    + " on conflict (CODE) do update set LASTNUMBER = AUTONUMBER.LASTNUMBER + @count returning LASTNUMBER";
                foreach (var (name, value) in new (string, object)[] { ("code", Code), ("count", (long)Count) })
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = name;
                    parameter.Value = value;
                    command.Parameters.Add(parameter);
                }
                long last = Convert.ToInt64(Wrote(command.ExecuteScalar()));
                return new AutoNumberDTO { StartNumber = (int)(last - Count), EndNumber = (int)last };
            });
        }

        // ---- SQL in SQL Server's dialect ----

        private SqlResult Run(string Sql)
        {
            ISession current = Session;
            SqlResult result = SqlServerStandIn.Run(() =>
            {
                var command = current.Connection.CreateCommand();
                transaction.Enlist(command);
                return command;
            }, Sql);
            return result.RowsAffected > 0 ? Wrote(result) : result;
        }

        private static IEnumerable<DataRow> Page(SqlResult result, int FirstNumber, int MaxResult)
        {
            IEnumerable<DataRow> rows = result.Table == null ? Enumerable.Empty<DataRow>() : result.Table.Rows.Cast<DataRow>();
            if (FirstNumber > 0)
                rows = rows.Skip(FirstNumber);
            if (MaxResult > 0)
                rows = rows.Take(MaxResult);
            return rows;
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
                    .Select(row => row.ItemArray.Length == 1 ? RowMapper.Value(row[0]) : row.ItemArray.Select(RowMapper.Value).ToArray())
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
            return Work(() => Run(Sql).RowsAffected);
        }

        public int TotalCountSql(string Query, LoginDTO LoginDTO, bool IsCountQuery = false, bool clearParameters = false, bool IgnoreArchival = false)
        {
            return Work(() =>
            {
                SqlResult result = Run(Query);
                if (result.Table == null)
                    return 0;
                // The rows are counted unless the text is a count already (callers pass IsCountQuery with row queries too, and
                // false with counts); a count with a GROUP BY of its own gives a row a group, so its groups are counted.
                if (!GroupedAtTopLevel(Query) && ((IsCountQuery && result.Table.Columns.Count == 1) || Regex.IsMatch(Query, @"^\s*select\s+count\s*\(", RegexOptions.IgnoreCase)))
                    return result.Table.Rows.Count == 0 ? 0 : Convert.ToInt32(RowMapper.Value(result.Table.Rows[0][0]) ?? 0);
                return result.Table.Rows.Count;
            });
        }

        private static bool GroupedAtTopLevel(string Query)
        {
            List<Tok> Tokens = TSql.Tokenize(Query);
            int Depth = 0;
            for (int Index = 0; Index + 1 < Tokens.Count; Index++)
            {
                Depth += Tokens[Index].IsOp("(") ? 1 : Tokens[Index].IsOp(")") ? -1 : 0;
                if (Depth == 0 && Tokens[Index].Is("GROUP") && Tokens[Index + 1].Is("BY"))
                {
                    return true;
                }
            }
            return false;
        }

        public int TotalCountSqlNew(string Query, LoginDTO LoginDTO, bool IsCountQuery, bool SameSession = false)
        {
            return TotalCountSql(Query, LoginDTO, IsCountQuery);
        }

        public int TotalCountSqlSameSession(string Query, LoginDTO LoginDTO, bool IsCountQuery)
        {
            return TotalCountSql(Query, LoginDTO, IsCountQuery);
        }
    }

    public class GenericNhibernateLazyLoadingFrameDAL : GenericNhibernateFrameDAL, IGenericLazyLoadingFrameDAL
    {
        public GenericNhibernateLazyLoadingFrameDAL(LoginDTO LoginDTO, bool IsSaveLog = false, bool IsArchivalRequired = false)
        {
        }

        protected override bool KeepsSession => true;
    }
}

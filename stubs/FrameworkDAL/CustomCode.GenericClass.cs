// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the generic data access that every
// payroll DAL call runs its HQL and SQL through, with the members the payroll DAL calls. The work is done by
// GenericNhibernateFrameDAL (CustomCode.GenericClass.Nhibernate) on NHibernate and PostgreSQL.
using System.Collections;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.AutoNumber;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.Criteria.CommonCriteria;

namespace Evrenia.FrameworkDAL.GenericClassDAL
{
    public interface IGenericFrameDAL
    {
        void Commit();
        void Rollback();
        void CloseConnection();

        // HQL over the Poco classes. FirstNumber / MaxResult page the rows; -1 means all.
        List<T> GetDistinctFieldsFromEachTableQuery<T>(string Hql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null);
        List<T> GetDistinctFieldsFromEachTableFutureLoadQuery<T>(string Hql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null);
        List<T> GetGenericCriteriaLoadQuery<T>(string Hql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null);
        int ExceuteUpdateHqlQuery(string Hql, LoginDTO LoginDTO, EventLogDTO EventLogDTO = null);
        int TotalCount(string Hql, LoginDTO LoginDTO, bool IsCountQuery = false);
        T Get<T>(object Id, LoginDTO LoginDTO, EventLogDTO EventLogDTO = null);
        IList<T> GetCondition<T>(string PropertyName, object Value, OperationType OperationType, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1);
        IList<T> LoadAllRecordsFromTable<T>(LoginDTO LoginDTO);
        void Delete<T>(object Id, LoginDTO LoginDTO);
        AutoNumberDTO GetNumber(int Count, string Code, LoginDTO LoginDTO);

        // SQL (SQL Server's dialect) run on the database; rows come back into T by column alias.
        List<T> ExceuteSelectQuery<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null);
        IList ExceuteSelectQuery(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null);
        List<T> ExceuteSelectQuerySameSession<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null);
        IList ExceuteSelectQuerySameSession(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null);
        List<T> ExceuteSelectQueryEnum<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null);
        List<T> ExceuteSelectQuerySameSessionEnum<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null);
        List<T> ExceuteSelectQueryNew<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, bool IsSql = true);
        List<T> ExceuteSelectQueryForActiviti<T>(string Sql, LoginDTO LoginDTO, int FirstNumber = -1, int MaxResult = -1, EventLogDTO EventLogDTO = null);
        int ExceuteQuery(string Sql, LoginDTO LoginDTO, EventLogDTO EventLogDTO = null);
        int ExceuteUpdateQuery(string Sql, LoginDTO LoginDTO, EventLogDTO EventLogDTO = null);
        // IsCountQuery: the text already counts and its first value is read; otherwise its rows are counted.
        // This data layer keeps no named parameters between calls and has no archive: clearParameters and
        // IgnoreArchival change nothing.
        int TotalCountSql(string Query, LoginDTO LoginDTO, bool IsCountQuery = false, bool clearParameters = false, bool IgnoreArchival = false);
        int TotalCountSqlNew(string Query, LoginDTO LoginDTO, bool IsCountQuery, bool SameSession = false);
        int TotalCountSqlSameSession(string Query, LoginDTO LoginDTO, bool IsCountQuery);
    }

}

namespace Evrenia.FrameworkDAL.CustomCode.GenericClass
{
    public interface IGenericLazyLoadingFrameDAL : GenericClassDAL.IGenericFrameDAL
    {
    }
}

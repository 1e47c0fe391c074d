/*
 * Reads, closes off and deletes pay revision records, and builds pay-related reports, by
 * assembling HQL or SQL text and running it through the framework's NHibernate helpers. Most
 * methods open a GenericNhibernateLazyLoadingFrameDAL session for the login, run one or more
 * queries, commit, and on an exception roll back where a session exists before rethrowing. The
 * revision-maintenance methods share one scheme: the Applicable code of a revision picks which
 * columns another revision must match to count as its predecessor, and the revision's own Id is
 * always excluded. Criteria helpers map criterion field names to query columns and are applied
 * twice, first with the request's CriteriaDTO and then with LoginDTO.UserCriteriaDTO. The report
 * methods either return one page of rows or, when Count is true, a single DTO that carries only
 * NumberOfRecords.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.CustomCode;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.Criteria.CommonCriteria;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.PayrollDAL.Poco;
using Evrenia.PayrollDAL.DTO;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.PayRevision;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;

namespace Evrenia.PayrollDAL.CustomeCode.PayRevisionDAL
{
    /// <summary>
    /// Declares no fields: every method creates its own helper and session objects as locals and
    /// sets them to null in finally, so an instance keeps no state between calls and two calls
    /// share nothing.
    /// </summary>
    public class PayRevisionDAL : IPayRevisionDAL
    {
        #region PayRevision
        /// <summary>
        /// Returns, for employees whose work OU is the login's WorkOUId, the revision with the
        /// highest Id among those where the chosen field equals FieldId and Nature matches. It runs
        /// on the session the caller passes in and neither commits nor rolls it back, so the caller
        /// owns that transaction.
        /// </summary>
        public List<PayRevisionDTO> GetPayRevision(string FieldName, int FieldId, int Nature, LoginDTO LoginDTO, IGenericLazyLoadingFrameDAL GenricLazyDal)
        {
            // A fresh helper per call; it builds the query text and converts the loaded objects to
            // DTOs.
            ICommonFunctionFrameDAL comFun = new CommonFunctionFrameDAL();

            try
            {
                string Hql = " ";
                string temp = "";
                // The inner select groups the matching revisions by employee and keeps MAX(Id), so
                // each employee contributes at most one row. If an employee has matching revisions
                // with Ids 10, 14 and 17, only 17 comes back. The template puts :fieldname inside
                // the property path of the outer filter, so FieldName must name a navigable
                // property of PayRevision.
                Hql = @"Select 
              payrevision 
              from 
              PayRevision payrevision,Employee employee
              where 1=1 and payrevision.Employee.Id=employee.Id and employee.WorkOU.Id=:ouid 
              and
              payrevision.Id IN(select 
              MAX(payrev.Id) AS PayRevisionId
             from
              PayRevision payrev
              where
              :replacefields=:fieldid
              AND payrev.Nature=:nature
              group by Employee.Id)
              and payrevision.:fieldname.Id=:fieldid  and payrevision.Nature=:nature
";
                // Only three FieldName values give the inner select a column, and they are checked
                // with exact, case-sensitive comparison. Any other value leaves temp empty, and
                // the inner select then has no column before the comparison with :fieldid.
                if (FieldName == "Employee")
                {
                    temp += " payrev.Employee.Id";
                }
                if (FieldName == "PayGroup")
                {
                    temp += " payrev.PayGroup.Id";
                }
                if (FieldName == "PayConfiguration")
                {
                    temp += " payrev.PayConfiguration.Id";
                }
                // The names and the values line up by index: fieldname goes with FieldName,
                // replacefields with the column text built above, and ouid with the login's
                // WorkOUId.
                string[] paramName = { "fieldname", "fieldid", "nature", "replacefields", "ouid" };
                object[] paramValue = { FieldName, FieldId, Nature, temp, LoginDTO.WorkOUId };
                Hql = comFun.ChangedByNamedParam(Hql, paramName, paramValue);

                // The query runs on the caller's session, which also supplies the lazy loading
                // needed for the addon navigation below.
                IList<Evrenia.PayrollDAL.Poco.PayRevision> PayRevisionPocos = GenricLazyDal.GetGenericCriteriaLoadQuery<Evrenia.PayrollDAL.Poco.PayRevision>(Hql, LoginDTO);


                List<PayRevisionDTO> result = new List<PayRevisionDTO>();
                for (int i = 0; i < PayRevisionPocos.Count; i++)
                {
                    #region  convert poco to DTO
                    PayRevisionDTO PayRevisionDTO = new PayRevisionDTO();
                    PayRevisionDTO = comFun.GenericConversionPocoToDTo<PayRevisionDTO>(PayRevisionPocos[i]);
                    // Copies GetAddon from each persisted addon onto the DTO addon at the same
                    // index. This relies on the converted DTO list keeping the order and count of
                    // the poco list, since a longer DTO list would index past the end of the poco
                    // list.
                    for (int j = 0; j < PayRevisionDTO.PayRevisionAddon.Count; j++)
                    {
                        PayRevisionDTO.PayRevisionAddon[j].FeAddon = PayRevisionPocos[i].PayRevisionAddon[j].GetAddon;
                    }
                    result.Add(PayRevisionDTO);
                    #endregion
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                comFun = null;
            }
        }

        /// <summary>
        /// Runs nothing. It only returns the text of a DELETE for the addon rows of one revision,
        /// and the caller decides where and when to execute it.
        /// </summary>
        public string DeletePayRevisionDetails(int PayRevisionId)
        {
            try
            {
                // The id comes from an int, so the text between the quotes can hold only digits
                // and an optional minus sign.
                string Sql = "DELETE  FROM TPAYREVISIONADDON WHERE PAYREVISIONID ='" + PayRevisionId.ToString() + "' ";
                return Sql;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Called after a revision is saved, it ends the latest earlier revision that matches the
        /// same Applicable scope. The latest revision's EffectiveTo becomes the day before the new
        /// EffectiveFrom and its status becomes 4. The method returns the id of the revision passed
        /// in.
        /// </summary>
        public int UpdatePreviousRevision(PayRevisionDTO PayRevisionDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL genLazyLoad = null;
            IGenericFrameDAL nHibe = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL comFun = new CommonFunctionFrameDAL();
            try
            {
                // The lazy session is used only for the read and for Commit and Rollback. The
                // update goes through nHibe, a separate GenericNhibernateFrameDAL.
                genLazyLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                string temp = "";

                // Sorting by EffectiveFrom and then CreatedOn, both ascending, puts the most
                // recent matching revision last. The checks below read only result[result.Count -
                // 1].
                string HqlPayRevisionForAllEmployee = @"Select 
                payrevision 
                from 
                PayRevision payrevision
             where 1=1  
             :replacefield
             order by  payrevision.EffectiveFrom asc,payrevision.CreatedOn asc
";
                // Each Applicable code chooses the columns a predecessor must share. Code 5
                // matches employee, pay configuration and nature. Code 4 matches DA group, OU and
                // nature. Code 3 matches pay group and OU. Code 2 matches pay configuration. Code
                // 1 matches OU. Code 0 matches nature. Every branch also requires the same
                // Applicable value and excludes the current revision's Id, so the revision is
                // never compared with itself.
                if (PayRevisionDTO.PayRevisionApplicable == 5)
                {
                    temp = "and payrevision.Employee.Id=" + PayRevisionDTO.EmployeeId + "" +
                                 "and payrevision.PayConfiguration.Id=" + PayRevisionDTO.PayConfigurationId + "" +
                                 "and payrevision.Nature=" + PayRevisionDTO.PayRevisionNature + "" +
                                 "and payrevision.Applicable=5" +
                                 "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";

                }
                if (PayRevisionDTO.PayRevisionApplicable == 4)
                {
                    temp = "and payrevision.DAGroup.Id=" + PayRevisionDTO.DAGroupId + "" +
                                "and payrevision.OU.Id=" + PayRevisionDTO.OUId + "" +
                           "and payrevision.Nature=" + PayRevisionDTO.PayRevisionNature + "" +
                           "and payrevision.Applicable=4" +
                           "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";
                }
                if (PayRevisionDTO.PayRevisionApplicable == 3)
                {
                    temp = "and payrevision.PayGroup.Id=" + PayRevisionDTO.PayGroupId + "" +
                               "and payrevision.OU.Id=" + PayRevisionDTO.OUId + "" +
                               "and payrevision.Applicable=3" +
                               "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";
                }
                if (PayRevisionDTO.PayRevisionApplicable == 2)
                {
                    temp = "and payrevision.PayConfiguration.Id=" + PayRevisionDTO.PayConfigurationId + "" +
                               "and payrevision.Applicable=2" +
                               "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";
                }
                if (PayRevisionDTO.PayRevisionApplicable == 1)
                {
                    temp = "and payrevision.OU.Id=" + PayRevisionDTO.OUId + "" +
                               "and payrevision.Applicable=1" +
                               "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";
                }
                // The branches are independent ifs, but the values are distinct, so at most one of
                // them sets temp. A code outside 0 to 5 leaves temp empty, and the query then
                // returns every revision except none, with no scope filter at all.
                if (PayRevisionDTO.PayRevisionApplicable == 0)
                {
                    temp = "and payrevision.Nature=" + PayRevisionDTO.PayRevisionNature + "" +
                              "and payrevision.Applicable=0" +
                              "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";
                }
                string[] param = { "replacefield" };
                object[] Value = { temp };
                HqlPayRevisionForAllEmployee = comFun.ChangedByNamedParam(HqlPayRevisionForAllEmployee, param, Value);
                IList<Evrenia.PayrollDAL.Poco.PayRevision> result = genLazyLoad.GetGenericCriteriaLoadQuery<Evrenia.PayrollDAL.Poco.PayRevision>(HqlPayRevisionForAllEmployee,LoginDTO);

                // With no predecessor, nothing is updated and the method still commits and returns
                // the id.
                if (result.Count > 0)
                {
                    // The latest predecessor is closed when its EffectiveFrom differs from the new
                    // one, or when the dates are equal but RevisionDate differs. Only identical
                    // EffectiveFrom and RevisionDate reach the else branch and are rejected.
                    if (
                        PayRevisionDTO.PayRevisionEffectiveFrom != result[result.Count - 1].EffectiveFrom ||
                        (
                           PayRevisionDTO.PayRevisionEffectiveFrom == result[result.Count - 1].EffectiveFrom
                        &&
                           PayRevisionDTO.PayRevisionRevisionDate != result[result.Count - 1].RevisionDate
                        )
                        )
                    {
                        // The end date is the day before the new start. For example, a new
                        // revision starting on the first of a month makes the previous one end on
                        // the last day of the month before.
                        DateTime Fromday = PayRevisionDTO.PayRevisionEffectiveFrom.AddDays(-1);

                        string HqlUpdateToday
                                = @"UPDATE PayRevision payrevision SET payrevision.EffectiveTo=':todate',payrevision.Status=:status where payrevision.Id=:revisionid 
";
                        string date = "";
                        // Formatted with the invariant culture as year/month/day with a 24-hour
                        // time, so the text does not depend on the server's regional settings. The
                        // template wraps :todate in quotes, so the value goes in as a literal.
                        date = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy/M/d HH:mm:ss}", Fromday);
                        string[] paramName = { "todate", "revisionid", "status" };
                        // Only the last, that is the latest, matching revision is updated. Older
                        // matches keep their EffectiveTo.
                        object[] paramValue = { date, result[result.Count - 1].Id, 4 };
                        HqlUpdateToday = comFun.ChangedByNamedParam(HqlUpdateToday, paramName, paramValue);
                        nHibe.ExceuteUpdateHqlQuery(HqlUpdateToday, LoginDTO);
                    }
                    else if (
                        PayRevisionDTO.PayRevisionEffectiveFrom == result[result.Count - 1].EffectiveFrom
                        &&
                        PayRevisionDTO.PayRevisionRevisionDate == result[result.Count - 1].RevisionDate
                        )
                    {
                        // Rejects a save whose EffectiveFrom and RevisionDate both equal those of
                        // the latest predecessor. The catch below then rolls back the lazy
                        // session.
                        throw new MethodNotAllowedException("Not possible to save since previous version also has same Effective from");
                    }
                }

                // The commit comes only after the predecessor update has been issued. Any
                // exception above skips it and goes to the rollback.
                genLazyLoad.Commit();
                return PayRevisionDTO.PayRevisionId;
            }
            catch (Exception ex)
            {
                // genLazyLoad is still null if its constructor threw, and the check prevents a
                // NullReferenceException from hiding the original error.
                if (genLazyLoad != null) genLazyLoad.Rollback();

                throw ex;
            }
            finally
            {
                genLazyLoad = null;
                nHibe = null;
                comFun = null;
            }
        }

        /// <summary>
        /// Extends UpdatePreviousRevision to edits (Type 0) and deletes (Type 1). Unlike that
        /// method, it closes every matching revision the query finds, not just the last one, and it
        /// also stamps MODIFIEDON.
        /// </summary>
        public int UpdatePreviousRevisionNew(int Type/*0-->Edit,1-->Delete*/, PayRevisionDTO PayRevisionDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL genLazyLoad = null;
            IGenericFrameDAL nHibe = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL comFun = new CommonFunctionFrameDAL();
            try
            {
                // Only 0 and 1 pass. Any other Type throws before a session is opened, so nothing
                // needs to be rolled back on that path.
                if (Type == 0 || Type == 1) { }
                else
                {
                    throw new MethodNotAllowedException("Only Type(0,1) are supported..");
                }

                genLazyLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                string temp = "";

                string HqlPayRevisionForAllEmployee = "";
                // For an edit, this finds same-scope revisions whose EffectiveTo lies after the
                // edited revision's new EffectiveFrom, that is, revisions that would overlap it.
                if (Type == 0)
                {
                    HqlPayRevisionForAllEmployee = @"Select 
                payrevision 
                from 
                PayRevision payrevision
             where 1=1 
             :replacefield
             and payrevision.EffectiveTo>':effectivefrom'
";
                }
                else
                {
                    // For a delete, this finds same-scope revisions whose EffectiveTo equals
                    // exactly the day before the stored EffectiveFrom of the revision being
                    // deleted.
                    HqlPayRevisionForAllEmployee = @"Select 
              payrevision 
              from 
              PayRevision payrevision
           where 1=1  
           :replacefield
           and payrevision.EffectiveTo=':effectivefrom'
";
                }


                // Same column selection per Applicable code as in UpdatePreviousRevision. A code
                // outside 0 to 5 leaves the scope empty.
                if (PayRevisionDTO.PayRevisionApplicable == 5)
                {
                    temp = "and payrevision.Employee.Id=" + PayRevisionDTO.EmployeeId + "" +
                                 "and payrevision.PayConfiguration.Id=" + PayRevisionDTO.PayConfigurationId + "" +    
                                 "and payrevision.Nature=" + PayRevisionDTO.PayRevisionNature + "" +
                                 "and payrevision.Applicable=5" +
                                 "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";
                }
                if (PayRevisionDTO.PayRevisionApplicable == 4)
                {
                    temp = "and payrevision.DAGroup.Id=" + PayRevisionDTO.DAGroupId + "" +
                                "and payrevision.OU.Id=" + PayRevisionDTO.OUId + "" +
                           "and payrevision.Nature=" + PayRevisionDTO.PayRevisionNature + "" +
                           "and payrevision.Applicable=4" +
                           "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";
                }
                if (PayRevisionDTO.PayRevisionApplicable == 3)
                {
                    temp = "and payrevision.PayGroup.Id=" + PayRevisionDTO.PayGroupId + "" +
                               "and payrevision.OU.Id=" + PayRevisionDTO.OUId + "" +
                               "and payrevision.Applicable=3" +
                               "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";
                }
                if (PayRevisionDTO.PayRevisionApplicable == 2)
                {
                    temp = "and payrevision.PayConfiguration.Id=" + PayRevisionDTO.PayConfigurationId + "" +
                               "and payrevision.Applicable=2" +
                               "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";
                }
                if (PayRevisionDTO.PayRevisionApplicable == 1)
                {
                    temp = "and payrevision.OU.Id=" + PayRevisionDTO.OUId + "" +
                               "and payrevision.Applicable=1" +
                               "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";
                }
                if (PayRevisionDTO.PayRevisionApplicable == 0)
                {
                    temp = "and payrevision.Nature=" + PayRevisionDTO.PayRevisionNature + "" +
                              "and payrevision.Applicable=0" +
                              "and payrevision.Id <>" + PayRevisionDTO.PayRevisionId + "";
                }
                IList<Evrenia.PayrollDAL.Poco.PayRevision> result;
                // For an edit, the comparison date is the DTO's own EffectiveFrom, written as a
                // two-digit day, an English three-letter month and a four-digit year through the
                // invariant culture.
                if (Type == 0)
                {
                    string[] param = { "replacefield", "effectivefrom" };
                    object[] Value = { temp, PayRevisionDTO.PayRevisionEffectiveFrom.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) };
                    HqlPayRevisionForAllEmployee = comFun.ChangedByNamedParam(HqlPayRevisionForAllEmployee, param, Value);
                }
                else
                {
                    #region  get effectivefrom
                    // The date comes from the stored row, not the DTO. DATEADD(day,-1, …) yields
                    // the day before its EffectiveFrom, which is the EffectiveTo a directly
                    // preceding revision would have. The result is read into
                    // PayRevisionEffectiveFrom.
                    string SqlPayRevisionTable = "select  DATEADD(day,-1,EFFECTIVEFROM ) as PayRevisionEffectiveFrom from TPAYREVISION where PAYREVISIONID=:payrevisionid";
                    // The id is an int, so this plain text replacement can insert only digits and
                    // an optional minus sign.
                    SqlPayRevisionTable = SqlPayRevisionTable.Replace(":payrevisionid", PayRevisionDTO.PayRevisionId.ToString());
                    IList<PayRevisionDTO> resultPayRevisionTable = genLazyLoad.ExceuteSelectQuery<PayRevisionDTO>(SqlPayRevisionTable, LoginDTO);
                    // Exactly one row is required. No row means the id does not exist, and more
                    // than one row means the id is not unique. Both throw, and the catch rolls
                    // back.
                    if (resultPayRevisionTable.Count == 0)
                    {
                        throw new MethodNotAllowedException("There is no record found for given payrevision number>>" + PayRevisionDTO.PayRevisionPayRevisionNumber);
                    }
                    else if (resultPayRevisionTable.Count == 1) { }
                    else
                    {
                        throw new MethodNotAllowedException("More than one record found for given payrevision>>" + PayRevisionDTO.PayRevisionPayRevisionNumber);
                    }
                    #endregion

                    string[] param = { "replacefield", "effectivefrom" };
                    // The stored day-before date is formatted the same way as in the edit branch,
                    // so both branches compare against text of the same shape.
                    object[] Value = { temp, resultPayRevisionTable[0].PayRevisionEffectiveFrom.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) };
                    HqlPayRevisionForAllEmployee = comFun.ChangedByNamedParam(HqlPayRevisionForAllEmployee, param, Value);
                }

                // This query has no ORDER BY, unlike the one in UpdatePreviousRevision, so the
                // last element checked below is whichever row the database returns last.
                result = genLazyLoad.GetGenericCriteriaLoadQuery<Evrenia.PayrollDAL.Poco.PayRevision>(HqlPayRevisionForAllEmployee, LoginDTO);

                if (result.Count > 0)
                {
                    // The same accept-or-reject test as in UpdatePreviousRevision, made against
                    // the last returned row and the DTO's EffectiveFrom and RevisionDate.
                    if (
                        PayRevisionDTO.PayRevisionEffectiveFrom != result[result.Count - 1].EffectiveFrom ||
                        (
                           PayRevisionDTO.PayRevisionEffectiveFrom == result[result.Count - 1].EffectiveFrom
                        &&
                           PayRevisionDTO.PayRevisionRevisionDate != result[result.Count - 1].RevisionDate
                        )
                        )
                    {
                        DateTime Fromday = PayRevisionDTO.PayRevisionEffectiveFrom.AddDays(-1);
                        // Every row found is closed to the same day before the DTO's EffectiveFrom
                        // and set to status 4. Each row gets its own UPDATE through nHibe.
                        for (int j = 0; j < result.Count; j++)
                        {
                            // MODIFIEDON and getdate() are written as they appear in the text,
                            // next to HQL property paths, so the query layer must accept them in
                            // that form.
                            string HqlUpdateToday= @"UPDATE PayRevision payrevision SET payrevision.EffectiveTo=':todate',payrevision.Status=:status,MODIFIEDON=getdate() where payrevision.Id=:revisionid 
";
                            string date = "";
                            date = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy/M/d HH:mm:ss}", Fromday);
                            string[] paramName = { "todate", "revisionid", "status" };
                            object[] paramValue = { date, result[j].Id, 4 };
                            HqlUpdateToday = comFun.ChangedByNamedParam(HqlUpdateToday, paramName, paramValue);
                            nHibe.ExceuteUpdateHqlQuery(HqlUpdateToday, LoginDTO);
                        }
                    }
                    else if (
                        PayRevisionDTO.PayRevisionEffectiveFrom == result[result.Count - 1].EffectiveFrom
                        &&
                        PayRevisionDTO.PayRevisionRevisionDate == result[result.Count - 1].RevisionDate
                        )
                    {
                        throw new MethodNotAllowedException("Not possible to save since previous version also has same Effective from");
                    }
                }

                // A single commit covers the whole call, after all updates have been issued.
                genLazyLoad.Commit();
                return PayRevisionDTO.PayRevisionId;
            }
            catch (Exception ex)
            {
                if (genLazyLoad != null) genLazyLoad.Rollback();

                throw ex;
            }
            finally
            {
                genLazyLoad = null;
                nHibe = null;
                comFun = null;
            }
        }


        /// <summary>
        /// Loads PayRevision entities filtered by the request criteria and then by the user's own
        /// criteria. The result is the entity list, not DTOs.
        /// </summary>
        public IList<PayRevision> GetPayRevisionMultiple(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL genLazyLoad = null;

            try
            {
                genLazyLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                string Hql = "";

                Hql = @"Select 
                 payrevision 
                 from 
                 PayRevision payrevision
              where 1=1 
";

                // The request criteria are applied first and the user criteria second. Each pass
                // returns the text unchanged when its CriteriaDTO is null.
                Hql = GetPayRevisionAnalysisReport(Hql, CriteriaDTO, LoginDTO);
                Hql = GetPayRevisionAnalysisReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Commit runs after the load, and the entities are returned after that.
                IList<PayRevision> result = genLazyLoad.GetGenericCriteriaLoadQuery<PayRevision>(Hql, LoginDTO);
                genLazyLoad.Commit();
                return result;
            }
            catch (System.Exception ex)
            {
                if (genLazyLoad != null) genLazyLoad.Rollback();

                throw ex;
            }
            finally
            {
                genLazyLoad = null;


            }
        }
        /// <summary>
        /// Exposes one criterion, PeriodFromDate, and maps it onto payrevision.EffectiveFrom.
        /// ApplyCriteria does the actual appending, so how the operator and value are rendered is
        /// decided there.
        /// </summary>
        public string GetPayRevisionAnalysisReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL comm = new CommonFunctionFrameDAL();


            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row of the two-dimensional array pairs a criterion field name with the
                    // query expression it filters.
                    string[,] Criteria = new string[,] { { "PeriodFromDate", "payrevision.EffectiveFrom" } };

                    Hql = comm.ApplyCriteria(Hql, Criteria, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                comm = null;
            }
        }

        /// <summary>
        /// Produces rows for the Form 3A report from PF detail records of the login's work OU. It
        /// returns either one page of rows, or a one-element list whose only meaningful value is
        /// NumberOfRecords when Count is true.
        /// </summary>
        public IList<Form3ADTO> GetForm3AReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IGenericLazyLoadingFrameDAL genLazyLoad = null;
            try
            {

                genLazyLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                string Sql = "";

                // The joins link employee, PF header, PF detail, pay period and the OU's address.
                // The filters are ISPFAPPLICABLE=0, one fixed transaction class and one fixed
                // address object type. EPFAmount is derived as employee amount minus the FPF
                // employer amount, so 1800 and 1250 give 550.
                Sql =
                    @"Select           
                MEMP.EMPLOYEEID as EmployeeId,
                MEMP.EMPLOYEECODE as EmployeeCode,
                MEMP.EMPLOYEENAME as EmployeeName,
                MEMP.FATHERNAME as FatherName,
                MEMP.SPOUSENAME as HusbandName,
                MEMP.PFNUMBER as PFNumber,
                MEMP.STATUTORYPFPERCENTAGE AS  StatutoryPFPercentage,
                PAYPER.fromdate as PayFromDate ,
                PAYPER.todate as PayToDate ,
                TPFDET.WAGES  as Wages, 
                TPFDET.GROSSWAGES as EarnedBasic,
                TPFDET.EMPLOYEEACTUALPERCENTAGE as EmployeeActualPrcentage,
                TPFDET.EMPLOYERACTUALPERCENTAGE as EmployerActualPercentage,
                TPFDET.EMPLOYEESTATUTORYPERCENTAGE as EmployeeStatutoryPercentage,
                TPFDET.EMPLOYEEAMOUNT as EmployeeAmount,
                TPFDET.EMPLOYERAMOUNT as EmployerAmount,
                TPFDET.EMPLOYEEAMOUNT - TPFDET.FPFEMPLOYERAMOUNT as EPFAmount,
                TPFDET.PENSIONWAGES as PensionWages,
                TPFDET.FPFEMPLOYERACTUALPERCENTAGE as FPFEmployerActualPercentage,
                TPFDET.FPFEMPLOYERAMOUNT as FPFEmployerAmount,
                TPFDET.DLIWAGES as DLIWages,
                TPFDET.DLIACTUALPERCENTAGE as DLIActualPercentage,
                TPFDET.DLIAMOUNT as DLIAmount,
                TPFDET.LOPDAYS as LOPDays,
                TPFDET.VOLUNTARYSHAREPERCENT as VoluntarySharePercent,
                TPFDET.VOLUNTARYSHAREAMOUNT as VoluntaryShareAmount,	
                TPFDET.REFUND as ReFund,
                madd.AddressLine1 as AddressLine1,
                madd.ADDRESSLINE2  as AddressLine2,
                madd.ADDRESSLINE3  as AddressLine3,
                madd.ADDRESSLINE4  as AddressLine4,
                madd.ZipCode as ZipCode,
                MEMP.REASONFORPFLEAVING AS Reason,
                MEMP.pfenddate as LeavingDate
            
      from
                MEMPLOYEE MEMP,  
                TPF PF,              
                TPFDETAIL  TPFDET,
                MPAYPERIOD PAYPER,
                MBIZTRANSACTIONTYPE MBIZTYPE,
                maddress madd
       where   
                MEMP.ISPFAPPLICABLE=0 
                and PF.PFID=TPFDET.PFID
                and MEMP.EMPLOYEEID=TPFDET.EMPLOYEEID
                and PF.BIZTRANSACTIONTYPEID =MBIZTYPE.BIZTRANSACTIONTYPEID 
                and MBIZTYPE.BIZTRANSACTIONCLASSID =-1399999962  
                and MEMP.WorkOUID= PF.OUID  
                and PAYPER.PAYPERIODID = PF.PAYPERIODID                
                and MEMP.WorkOUID =madd.OBJECTID 
                and madd.OBJECTTYPEID =-1899999977 
";
                // Report criteria first, then the user criteria. Both append to the WHERE clause
                // that the template leaves open.
                Sql = ApplyCriteriaForm3AReport(Sql, CriteriaDTO, LoginDTO);
                Sql = ApplyCriteriaForm3AReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // The login's WorkOUId is always appended last. Rows are therefore limited to that
                // OU whatever the criteria passes added.
                Sql = Sql + "and PF.ouid=" + LoginDTO.WorkOUId + "" + "\n\r";

                IList<Form3ADTO> result;
                // FirstNumber and MaxResult go to the select helper so only one page is
                // materialised.
                if (!Count)
                {
                    result = genLazyLoad.ExceuteSelectQuery<Form3ADTO>(Sql, LoginDTO, FirstNumber, MaxResult);
                    genLazyLoad.Commit();
                    return result;
                }
                else
                {
                    // The count path runs TotalCountSql over the same statement and wraps the
                    // number in an otherwise empty DTO, so callers read NumberOfRecords from
                    // element 0.
                    IList<Form3ADTO> result1 = new List<Form3ADTO>();
                    Form3ADTO FormThreeADTO = new Form3ADTO();
                    int count = genLazyLoad.TotalCountSql(Sql, LoginDTO);
                    FormThreeADTO.NumberOfRecords = count;
                    result1.Add(FormThreeADTO);
                    genLazyLoad.Commit();
                    return result1;
                }
            }
            catch (Exception ex)
            {
                if (genLazyLoad != null) genLazyLoad.Rollback();

                throw ex;
            }
            finally
            {
                genLazyLoad = null;


            }
        }
        /// <summary>
        /// Offers the Form 3A criteria: pay period start and end dates and an employee id. It
        /// returns the text unchanged for a null CriteriaDTO.
        /// </summary>
        public string ApplyCriteriaForm3AReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL comm = new CommonFunctionFrameDAL();


            try
            {
                if (CriteriaDTO != null)
                {
                    // The names on the left must match the criterion field names sent by the
                    // caller. The right-hand aliases must exist in the Form 3A statement, which
                    // uses PAYPER and MEMP.
                    string[,] Criteria = new string[,] { { "PeriodFromDate", "PAYPER.fromdate" }, { "PeriodToDate", "PAYPER.todate" }, { "EmployeeId", "MEMP.EMPLOYEEID" } };

                    Sql = comm.ApplyCriteria(Sql, Criteria, CriteriaDTO, LoginDTO);
                }

                return Sql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                comm = null;
            }
        }
        /// <summary>
        /// For each DTO, it finds the other revisions in the same Applicable scope. It returns them
        /// as DTOs only when the DTO's EffectiveFrom is not later than the latest of them. The rows
        /// from all DTOs are concatenated, so the same revision can appear more than once.
        /// </summary>
        public List<PayRevisionDTO> ArrearCalculationCheck(List<PayRevisionDTO> PayRevisionDTOList, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL genLazyLoad = null;
            ICommonFunctionFrameDAL comFun = new CommonFunctionFrameDAL();
            IList<Evrenia.PayrollDAL.Poco.PayRevision> result = new List<PayRevision>();
            List<PayRevision> allResult = new List<PayRevision>();

            try
            {
                genLazyLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // All iterations share one session and one final commit. An exception in any
                // iteration rolls back the lot.
                for (int i = 0; i < PayRevisionDTOList.Count; i++)
                {
                    string temp = "";
                    string HqlPayRevisionForAllEmployee = " ";
                    HqlPayRevisionForAllEmployee = @"Select 
                payrevision 
                from 
                PayRevision payrevision
             where 1=1   
             :replacefield
             order by  payrevision.EffectiveFrom asc,payrevision.CreatedOn asc
";
                    // Unlike the other maintenance methods, the Applicable 5 filter here also
                    // requires the same OU.
                    if (PayRevisionDTOList[i].PayRevisionApplicable == 5)
                    {
                        temp = "and payrevision.Employee.Id=" + PayRevisionDTOList[i].EmployeeId + "" +
                                     "and payrevision.PayConfiguration.Id=" + PayRevisionDTOList[i].PayConfigurationId + "" +
                                      "and payrevision.OU.Id=" + PayRevisionDTOList[i].OUId + "" +
                                     "and payrevision.Nature=" + PayRevisionDTOList[i].PayRevisionNature + "" +
                                     "and payrevision.Applicable=5" +
                                     "and payrevision.Id <>" + PayRevisionDTOList[i].PayRevisionId + "";
                    }
                    if (PayRevisionDTOList[i].PayRevisionApplicable == 4)
                    {
                        temp = "and payrevision.DAGroup.Id=" + PayRevisionDTOList[i].DAGroupId + "" +
                                    "and payrevision.OU.Id=" + PayRevisionDTOList[i].OUId + "" +
                               "and payrevision.Nature=" + PayRevisionDTOList[i].PayRevisionNature + "" +
                               "and payrevision.Applicable=4" +
                               "and payrevision.Id <>" + PayRevisionDTOList[i].PayRevisionId + "";
                    }
                    if (PayRevisionDTOList[i].PayRevisionApplicable == 3)
                    {
                        temp = "and payrevision.PayGroup.Id=" + PayRevisionDTOList[i].PayGroupId + "" +
                                   "and payrevision.OU.Id=" + PayRevisionDTOList[i].OUId + "" +
                                   "and payrevision.Applicable=3" +
                                   "and payrevision.Id <>" + PayRevisionDTOList[i].PayRevisionId + "";
                    }
                    if (PayRevisionDTOList[i].PayRevisionApplicable == 2)
                    {
                        temp = "and payrevision.PayConfiguration.Id=" + PayRevisionDTOList[i].PayConfigurationId + "" +
                                   "and payrevision.Applicable=2" +
                                   "and payrevision.Id <>" + PayRevisionDTOList[i].PayRevisionId + "";
                    }
                    if (PayRevisionDTOList[i].PayRevisionApplicable == 1)
                    {
                        temp = "and payrevision.OU.Id=" + PayRevisionDTOList[i].OUId + "" +
                                   "and payrevision.Applicable=1" +
                                   "and payrevision.Id <>" + PayRevisionDTOList[i].PayRevisionId + "";
                    }
                    if (PayRevisionDTOList[i].PayRevisionApplicable == 0)
                    {
                        temp = "and payrevision.Nature=" + PayRevisionDTOList[i].PayRevisionNature + "" +
                                  "and payrevision.Applicable=0" +
                                  "and payrevision.Id <>" + PayRevisionDTOList[i].PayRevisionId + "";
                    }
                    string[] param = { "replacefield" };
                    object[] Value = { temp };
                    HqlPayRevisionForAllEmployee = comFun.ChangedByNamedParam(HqlPayRevisionForAllEmployee, param, Value);
                    // Ordered by EffectiveFrom and then CreatedOn ascending, so the last element
                    // is the latest matching revision.
                    result = genLazyLoad.GetGenericCriteriaLoadQuery<Evrenia.PayrollDAL.Poco.PayRevision>(HqlPayRevisionForAllEmployee, LoginDTO);


                    if (result.Count == 0)
                    {
                        result = new List<PayRevision>();
                    }
                    if (result.Count > 0)
                    {
                        // If the existing revisions start in months 1, 4 and 7, a DTO starting in
                        // month 5 keeps all three, because 5 is not after 7. A DTO starting in
                        // month 9 keeps none. An equal start keeps them, because the test is
                        // strictly greater.
                        if (PayRevisionDTOList[i].PayRevisionEffectiveFrom > result[result.Count - 1].EffectiveFrom)
                        {
                            result = new List<PayRevision>();
                        }
                    }
                    // Whatever survives the test is added in full, not just the latest row.
                    allResult.AddRange(result);
                }
                List<PayRevisionDTO> PayRevisionDTONew = new List<PayRevisionDTO>();
                // Conversion happens after every DTO has been queried, so the output follows the
                // input order with each DTO's rows in ascending EffectiveFrom order.
                for (int i = 0; i < allResult.Count; i++)
                {
                    PayRevisionDTO Dto = comFun.GenericConversionPocoToDTo<PayRevisionDTO>(allResult[i]);
                    PayRevisionDTONew.Add(Dto);
                }
                genLazyLoad.Commit();
                return PayRevisionDTONew;
            }
            catch (Exception ex)
            {
                if (genLazyLoad != null) genLazyLoad.Rollback();

                throw ex;
            }
            finally
            {
                genLazyLoad = null;
                comFun = null;
            }
        }

        /// <summary>
        /// Lists revisions with Applicable 5 and Nature 0 for one business transaction type,
        /// optionally narrowed by revision number, employee code or employee name. It runs without
        /// a try block and without a commit.
        /// </summary>
        public List<TempPayRevisionDTO> PayRevisionSelectListEmployee(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL genLazyLoad = null;
            ICommonFunctionFrameDAL comFun = new CommonFunctionFrameDAL();

            string PayRevisionPayRevisionNumber = "";
            string EmployeeCode = "";
            string EmployeeName = "";
            int BizTransactionTypeId = -1;
            string Hql = "";
            if (CriteriaDTO != null)
            {
                // Every section and attribute is scanned, and field names are compared in lower
                // case. If a name appears more than once, the last value found wins.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                {
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "payrevisionpayrevisionnumber")
                        {
                            PayRevisionPayRevisionNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeecode")
                        {
                            EmployeeCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeename")
                        {
                            EmployeeName = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "biztransactiontypeid")
                        {
                            // With no such criterion, BizTransactionTypeId stays -1.
                            // Convert.ToInt32 throws for a value that is not numeric, and a null
                            // value gives 0.
                            BizTransactionTypeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                        }
                    }
                }
            }

            Hql = "";
            // The third constructor argument is true here, unlike the maintenance methods, which
            // pass false.
            genLazyLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

            // Despite the variable name this is SQL on table and column names. The result aliases
            // match TempPayRevisionDTO properties such as PayRevisionId and EmployeeName.
            Hql = @"select
               payrevision.PAYREVISIONID as PayRevisionId, 
               payrevision.PAYREVISIONNUMBER as PayRevisionPayRevisionNumber, 
               employee.EMPLOYEECODE as EmployeeCode, 
               employee.EMPLOYEENAME as EmployeeName, 
               payrevision.REVISIONDATE as PayRevisionRevisionDate, 
               payrevision.EFFECTIVEFROM as PayRevisionEffectiveFrom, 
               payconfiguration.PAYCONFIGURATIONNAME as PayConfigurationName 
               from 
               TPAYREVISION payrevision, MEMPLOYEE employee,MPAYCONFIGURATION payconfiguration 
               where 
               payrevision.EMPLOYEEID=employee.EMPLOYEEID 
               and payrevision.PAYCONFIGURATIONID=payconfiguration.PAYCONFIGURATIONID 
               and payrevision.BIZTRANSACTIONTYPEID=:biztransactiontypeid 
               and payrevision.APPLICABLE=5 
               and payrevision.NATURE=0
";
            string[] paramName = { "biztransactiontypeid" };
            object[] paramValue = { BizTransactionTypeId };
            Hql = comFun.ChangedByNamedParam(Hql, paramName, paramValue);
            // True only when all three search texts are null or empty. In that case the search
            // group below becomes 1=1 and filters nothing.
            bool NoSearchText = string.IsNullOrEmpty(PayRevisionPayRevisionNumber) && string.IsNullOrEmpty(EmployeeCode) && string.IsNullOrEmpty(EmployeeName);
            // With search text, the group starts at 1=0 and each non-empty text adds an OR LIKE,
            // so matching any one is enough. EmployeeCode set to E1 alone gives and (1=0 or
            // employee.EMPLOYEECODE like '%E1%'). Single quotes are doubled before the text is
            // embedded.
            Hql += " and (" + (NoSearchText ? "1=1" : "1=0") +
                (string.IsNullOrEmpty(PayRevisionPayRevisionNumber) ? "" : " or payrevision.PAYREVISIONNUMBER like'%" + (PayRevisionPayRevisionNumber ?? "").Replace("'", "''") + "%'") +
                (string.IsNullOrEmpty(EmployeeCode) ? "" : " or employee.EMPLOYEECODE like '%" + (EmployeeCode ?? "").Replace("'", "''") + "%'") +
                (string.IsNullOrEmpty(EmployeeName) ? "" : " or employee.EMPLOYEENAME like '%" + (EmployeeName ?? "").Replace("'", "''") + "%'") + ") " +
                " order by payrevision.PAYREVISIONNUMBER";
            // ExceuteSelectQuery maps columns to TempPayRevisionDTO through the aliases. The order
            // comes from the appended ORDER BY on revision number.
            List<TempPayRevisionDTO> result = genLazyLoad.ExceuteSelectQuery<TempPayRevisionDTO>(Hql, LoginDTO);
            return result;

        }

        /// <summary>
        /// The same search and output as PayRevisionSelectListEmployee, but restricted to revisions
        /// with Nature 1.
        /// </summary>
        public List<TempPayRevisionDTO> PayRevisionSelectListFixedEmployee(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL genLazyLoad = null;
            ICommonFunctionFrameDAL comFun = new CommonFunctionFrameDAL();

            string PayRevisionPayRevisionNumber = "";
            string EmployeeCode = "";
            string EmployeeName = "";
            int BizTransactionTypeId = -1;
            string Hql = "";
            if (CriteriaDTO != null)
            {
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                {
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "payrevisionpayrevisionnumber")
                        {
                            PayRevisionPayRevisionNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeecode")
                        {
                            EmployeeCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeename")
                        {
                            EmployeeName = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "biztransactiontypeid")
                        {
                            BizTransactionTypeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                        }
                    }
                }
            }

            Hql = "";
            genLazyLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

            // This template differs from the previous method only in NATURE=1. A change to the
            // columns or aliases has to be made in both methods.
            Hql = @"select 
              payrevision.PAYREVISIONID as PayRevisionId,
              payrevision.PAYREVISIONNUMBER as PayRevisionPayRevisionNumber,
              employee.EMPLOYEECODE as EmployeeCode,
              employee.EMPLOYEENAME as EmployeeName,
              payrevision.REVISIONDATE as PayRevisionRevisionDate,
              payrevision.EFFECTIVEFROM as PayRevisionEffectiveFrom,
              payconfiguration.PAYCONFIGURATIONNAME as PayConfigurationName
              from
              TPAYREVISION payrevision, MEMPLOYEE employee,MPAYCONFIGURATION payconfiguration
              where
              payrevision.EMPLOYEEID=employee.EMPLOYEEID
              and payrevision.PAYCONFIGURATIONID=payconfiguration.PAYCONFIGURATIONID
              and payrevision.BIZTRANSACTIONTYPEID=:biztransactiontypeid
              and payrevision.APPLICABLE=5
              and payrevision.NATURE=1 
";
            string[] paramName = { "biztransactiontypeid" };
            object[] paramValue = { BizTransactionTypeId };
            Hql = comFun.ChangedByNamedParam(Hql, paramName, paramValue);
            bool NoSearchText = string.IsNullOrEmpty(PayRevisionPayRevisionNumber) && string.IsNullOrEmpty(EmployeeCode) && string.IsNullOrEmpty(EmployeeName);
            // Same OR-of-LIKE search group: 1=1 with no text, otherwise 1=0 plus one OR per
            // non-empty text, with quotes doubled.
            Hql += " and (" + (NoSearchText ? "1=1" : "1=0") +
                (string.IsNullOrEmpty(PayRevisionPayRevisionNumber) ? "" : " or payrevision.PAYREVISIONNUMBER like'%" + (PayRevisionPayRevisionNumber ?? "").Replace("'", "''") + "%'") +
                (string.IsNullOrEmpty(EmployeeCode) ? "" : " or employee.EMPLOYEECODE like '%" + (EmployeeCode ?? "").Replace("'", "''") + "%'") +
                (string.IsNullOrEmpty(EmployeeName) ? "" : " or employee.EMPLOYEENAME like '%" + (EmployeeName ?? "").Replace("'", "''") + "%'") + ") " +
                " order by payrevision.PAYREVISIONNUMBER";
            List<TempPayRevisionDTO> result = genLazyLoad.ExceuteSelectQuery<TempPayRevisionDTO>(Hql, LoginDTO);
            return result;

        }

        /// <summary>
        /// Deletes a revision only if no pay process falls inside its effective range and it is the
        /// latest revision of its group. It returns the number of such pay processes, so a non-zero
        /// return means nothing was deleted.
        /// </summary>
        public int CheckPayRevisionDelete(int PayRevisionId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL genLazyLoad = null;
            ICommonFunctionFrameDAL comFun = new CommonFunctionFrameDAL();

            string SqlPayProcessCount = "";

            int PayRevisionNature = 0;

            try
            {
                genLazyLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // If the id does not exist, the nature stays 0 and the count query runs with
                // nature 0.
                IList<Evrenia.PayrollDAL.Poco.PayRevision> result = genLazyLoad.GetCondition<Evrenia.PayrollDAL.Poco.PayRevision>("Id", PayRevisionId, Evrenia.FrameworkDAL.Criteria.CommonCriteria.OperationType.EqualTo, LoginDTO);

                if (result.Count != 0)
                {
                    PayRevisionNature = result[0].Nature;
                }


                // Counts pay processes for the revision's employee whose pay period starts between
                // the revision's EffectiveFrom and EffectiveTo. The nature filter checks the same
                // row's own nature, which was read just above.
                SqlPayProcessCount = @"select 
               count(a.payprocessid)
              from
              TPAYPROCESS a ,
              MPAYPERIOD b ,
              TPAYREVISION c
              where
              a.PAYPERIODID=b.PAYPERIODID
              and a.EMPLOYEEID=c.EMPLOYEEID
              and c.PAYREVISIONID=:payrevisionid
              and b.FROMDATE between  c.EFFECTIVEFROM and c.EFFECTIVETO
              and c.NATURE=:nature
";
                string[] param = { "payrevisionid", "nature" };
                object[] value = { PayRevisionId, PayRevisionNature };
                SqlPayProcessCount = comFun.ChangedByNamedParam(SqlPayProcessCount, param, value);
                int count = genLazyLoad.TotalCountSql(SqlPayProcessCount, LoginDTO, true);
                // Deletion is attempted only when no pay process was counted. Otherwise the method
                // falls through to commit and returns the count.
                if (count == 0)
                {

                    string[] paramnames = { "payrevisionid" };
                    object[] paramvalue = { PayRevisionId };

                    // Lists the revisions sharing the target's employee, nature, applicable and OU
                    // with status 0, 1 or 4, newest EffectiveFrom first. Element 0 is the latest
                    // and element 1 the one before it.
                    string SqlEmployeeRevisions = @"SELECT
                A.PAYREVISIONID as PayRevisionId,A.PAYREVISIONNUMBER as PayRevisionPayRevisionNumber
                FROM
                TPAYREVISION A, (SELECT * FROM TPAYREVISION B WHERE PAYREVISIONID=:payrevisionid)B
                WHERE  A.EMPLOYEEID=B.EMPLOYEEID
                AND    A.NATURE=B.NATURE
                AND    A.APPLICABLE=B.APPLICABLE
                AND    A.OUID=B.OUID
                AND    A.STATUS in(0,1,4)
                ORDER BY A.EFFECTIVEFROM DESC
";

                    string[] param2 = { "payrevisionid" };
                    object[] value2 = { PayRevisionId };


                    SqlEmployeeRevisions = comFun.ChangedByNamedParam(SqlEmployeeRevisions, param2, value2);

                    IList<PayRevisionDTO> resultpay = genLazyLoad.ExceuteSelectQuery<PayRevisionDTO>(SqlEmployeeRevisions, LoginDTO);
                    // No row means the target itself is missing or has a status outside 0, 1 and
                    // 4.
                    if (resultpay.Count == 0)
                    {
                        throw new NotFoundException("Payrevision Number not found");
                    }
                    else if(resultpay.Count == 1)
                    {

                        // With a single revision in the group, the target must be that revision.
                        // Anything else means a later revision exists and the delete is refused.
                        if (resultpay[0].PayRevisionId == PayRevisionId)
                        {
                            #region delete from processadd
                            // Child rows go first: process addons, then processes tied to this
                            // revision, then revision addons, then the revision itself. Running
                            // the steps in another order could leave rows pointing at deleted
                            // parents.
                            string SqlProcessAdd = " DELETE from TPAYPROCESSADDON where PAYPROCESSID in(select PAYPROCESSID from TPAYPROCESS where PAYREVISIONID=:payrevisionid)";
                            SqlProcessAdd = comFun.ChangedByNamedParam(SqlProcessAdd, paramnames, paramvalue);
                            genLazyLoad.ExceuteQuery(SqlProcessAdd, LoginDTO);
                            #endregion

                            #region delete from payprocess
                            string SqlProcess = "DELETE  from TPAYPROCESS where PAYREVISIONID=:payrevisionid";
                            SqlProcess = comFun.ChangedByNamedParam(SqlProcess, paramnames, paramvalue);
                            genLazyLoad.ExceuteQuery(SqlProcess, LoginDTO);
                            #endregion

                            #region delete from payrevisionaddon
                            string SqlAddon = "DELETE from TPAYREVISIONADDON WHERE PAYREVISIONID=:payrevisionid";
                            SqlAddon = comFun.ChangedByNamedParam(SqlAddon, paramnames, paramvalue);
                            genLazyLoad.ExceuteQuery(SqlAddon, LoginDTO);
                            #endregion

                            #region delete from payrevision
                            string SqlPayRevision = "DELETE from TPAYREVISION WHERE PAYREVISIONID=:payrevisionid";
                            SqlPayRevision = comFun.ChangedByNamedParam(SqlPayRevision, paramnames, paramvalue);
                            genLazyLoad.ExceuteQuery(SqlPayRevision, LoginDTO);
                            #endregion
                        }
                        else
                        {
                            throw new MethodNotAllowedException("Cannot delete this Payrevision as next Payrevision is available");
                        }
                    }

                    else if (resultpay.Count > 1)
                    {
                        // With several revisions, only the newest may be deleted. Its pay process
                        // rows are not touched on this path, since the count above already found
                        // none in its range.
                        if (resultpay[0].PayRevisionId == PayRevisionId)
                        {
                            #region delete from payrevisionaddon
                            string SqlAddon = "DELETE from TPAYREVISIONADDON WHERE PAYREVISIONID=:payrevisionid";
                            SqlAddon = comFun.ChangedByNamedParam(SqlAddon, paramnames, paramvalue);
                            genLazyLoad.ExceuteQuery(SqlAddon, LoginDTO);
                            #endregion

                            #region delete from payrevision
                            string SqlPayRevision = "DELETE from TPAYREVISION WHERE PAYREVISIONID=:payrevisionid";
                            SqlPayRevision = comFun.ChangedByNamedParam(SqlPayRevision, paramnames, paramvalue);
                            genLazyLoad.ExceuteQuery(SqlPayRevision, LoginDTO);
                            #endregion

                            //After delete need to open the effective to field of previous payrevison There may be multiple so we need to get the latest payrevision
                            int currentpayrevisionid = resultpay[1].PayRevisionId;
                            // The next-newest revision, element 1, gets the fixed far-off end date
                            // 9999-12-31. The id is an int, so the quoted value holds only digits
                            // and a sign.
                            string SqlPayRevisionpreviousopen = "UPDATE TPAYREVISION SET EFFECTIVETO='9999-12-31' WHERE PAYREVISIONID='" + currentpayrevisionid + "' ";
                            genLazyLoad.ExceuteUpdateQuery(SqlPayRevisionpreviousopen, LoginDTO);
                        }
                        else
                        {
                            throw new MethodNotAllowedException("Cannot delete this Payrevision as next Payrevision is available");
                        }

                    }
                }
                // This catch has no rollback, unlike the other methods, so an exception leaves the
                // session as it stands.
                genLazyLoad.Commit();
                return count;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                genLazyLoad = null;
                comFun = null;
            }
        }

        /// <summary>
        /// Builds an addition and deduction report from TADDITIONDEDUCTIONDETAIL for the chosen pay
        /// periods, comparing Amount with processedamount. Type 0 gives per-employee rows with OU,
        /// staff, work and employee type and pay configuration. Any other Type gives totals per OU,
        /// pay configuration, deduction and period.
        /// </summary>
        public IList<DeductionDetailAndSummryReportDTO> GetDeductionDetailAndSummaryReport(int Type, int FirstNumber, int MaxResult, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IGenericLazyLoadingFrameDAL genLazyLoad = null;
            ICommonFunctionFrameDAL comFun = new CommonFunctionFrameDAL();
            try
            {
                genLazyLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);


                string Sql = "";

                string OUId = "";
                string PayConfigId = "";
                string EmployeeCode = "";
                string EmployeeId = "";
                string PayPeriodId = "";
                // DiffValue defaults to 2, which adds no HAVING clause. A differencevalue
                // criterion of 0 keeps groups with no difference, and 1 keeps groups with one.
                int DiffValue = 2;
                string AdditionalTable = "";
                if (CriteriaDTO != null)
                {
                    // Only the first section's attributes are read, unlike the select-list
                    // methods, which scan every section. Id-like values pass through
                    // KeepIdCharacters before use.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            OUId = KeepIdCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payconfigurationid".ToLower())
                        {
                            PayConfigId = KeepIdCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                        {
                            EmployeeId = KeepIdCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            AdditionalTable = AdditionalTable + " and a.EmployeeId = cast( " + EmployeeId + " as Varchar(200)) ";
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payperiodid".ToLower())
                        {
                            PayPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "differencevalue".ToLower())
                        {
                            DiffValue = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }

                    }
                }
                #region sql
                string L_LOPString = "";
                // The pay period is required, and the method throws NotFoundException before
                // building any query when none is given.
                if (PayPeriodId == "")
                {
                    throw new NotFoundException("Please Select PayPeriod from filter");
                }
                // The same filter as KeepIdCharacters: digits, minus signs and commas remain. The
                // value is embedded inside in (…), so a comma list selects several periods.
                PayPeriodId = new string((PayPeriodId ?? "").Where(ch => char.IsDigit(ch) || ch == '-' || ch == ',').ToArray());
                // One specific ClientId gets the summed L_LOP from the process addons. Every other
                // client gets a constant 0.0 in the LLOP column, so the DTO always receives the
                // column.
                if (LoginDTO.ClientId == -1399999814)
                {
                    L_LOPString = ",sum(padd.L_LOP) as LLOP\r\n";
                }
                else
                {
                    L_LOPString = ", 0.0 as LLOP\r\n";
                }
                // The names and values line up by index. payperiodid appears twice, at positions 3
                // and 6, both with the same filtered PayPeriodId.
                string[] param = { 
                    "payconfigurationid", 
                    "ouid", 
                    "employeeid", 
                    "payperiodid", 
                    "differencevalue",
                    "lopreplace",
                    "payperiodid"                         
                };
                object[] paramValue = { 
                    PayConfigId, 
                    OUId, 
                    EmployeeId, 
                    PayPeriodId , 
                    DiffValue,
                    L_LOPString,
                    PayPeriodId
                };
                {
                    if (Type == 0)
                    {
                        // The left joins keep deduction rows that have no matching
                        // addition/deduction master, pay process or process addon. Those rows then
                        // show null codes or a null L_LOP. The inner join on MEMPLOYEE and the
                        // WHERE filters keep active employees only, by fixed status and basis
                        // codes.
                        Sql = @"select
               b.DISPLAYcODE   DeductionCode,
               B.DISPLAYnAME   DeductionName,
               pay.payperiodid as PayPeriodId,
               pay.payperiodcode as PayPeriodCode,
               pay.payperiodname as PayPeriodName,
                 a.REFERENCE as Reference,
                 a.EMPLOYEEID as EmployeeId,
                 e.EMPLOYEECODE as EmployeeCode,
                 e.EMPLOYEENAME as EmployeeName,
                 ou.ORGANIZATIONUNITCODE as OUCode,
                 ou.ORGANIZATIONUNITNAME as OUName,
                 st.gcmcode as StaffTypeCode  ,
                 st.gcmname as StaffTypeName  ,
                 wt.gcmcode as WorkTypeCode  ,
                 wt.gcmname as WorkTypeName  ,
                 et.gcmcode as EmployeeTypeCode  ,
                 et.gcmname as EmployeeTypeName  ,
                 mp.PAYCONFIGURATIONCODE as PayConfigCode ,
                 mp.PAYCONFIGURATIONname as PayConfigName ,
                 SUM(a.Amount) as DeductionAmount,
                 SUM(a.processedamount) as ActualDeductionAmount,
                 SUM(a.Amount - a.processedamount)DifferenceValue
                 :lopreplace
                 from 
                 TADDITIONDEDUCTIONDETAIL a
                  left outer join MADDITIONDEDUCTION b on(  a.FIELDCODE = b.displaycode)
                 join MEMPLOYEE e on (a.EMPLOYEEID =e.EMPLOYEEID)
                 left outer join tpayprocess p on (p.employeeid=e.employeeid and p.payperiodid = a.payperiodid )
                 left outer join tpayprocessaddon padd on (p.payprocessid=padd.payprocessid), 
                 MORGANIZATIONUNIT ou,mgcm st,mgcm wt,mgcm et,mpayconfiguration mp,mpayperiod pay
                 where 1=1
                 and a.OUID =ou.OUID 
                 and a.EMPLOYEEID =e.EMPLOYEEID 
                 and e.basicon<>4
                 and e.employeestatus=0
                 and e.stafftypeid=st.gcmid  
                 and e.worktypeid=wt.gcmid  
                 and e.employeetypeid=et.gcmid  
                 and e.PAYCONFIGURATIONID=mp.PAYCONFIGURATIONID
                 and pay.payperiodid=a.payperiodid
                 and a.payperiodid in (:payperiodid)
                 and a.EMPLOYEEID <>-1 
";
                        // Report criteria and user criteria are appended before the placeholders
                        // are filled. The grouping and ordering text comes after, so the criteria
                        // land inside the WHERE clause.
                        Sql = GetAdditionDeductionDetailAndSummary(Sql, CriteriaDTO, LoginDTO);
                        Sql = GetAdditionDeductionDetailAndSummary(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                        Sql = comFun.ChangedByNamedParam(Sql, param, paramValue);
                        // Every non-aggregated column of the select list appears here, as the
                        // database requires for GROUP BY.
                        Sql += @"group  by
 b.DISPLAYNAME,e.EMPLOYEECODE,e.EMPLOYEENAME,
                 ou.ORGANIZATIONUNITCODE,
                 ou.ORGANIZATIONUNITNAME,a.EMPLOYEEID,a.Reference,
                 st.gcmcode,
                 st.gcmname,
                 wt.gcmcode,
                 wt.gcmname,
                 et.gcmcode,
                 et.gcmname,
                 mp.PAYCONFIGURATIONCODE,
                 mp.PAYCONFIGURATIONname,b.DISPLAYcODE,pay.payperiodid,pay.payperiodcode,pay.payperiodname 
";
                        // HAVING filters the grouped sums. For example, Amount totals 500 and
                        // processed 450 give 50, which the value 1 keeps and the value 0 drops.
                        if (DiffValue == 0)
                        {
                            Sql += "having SUM(a.Amount - a.processedamount) =0 \r\n";
                        }
                        if (DiffValue == 1)
                        {
                            Sql += "having SUM(a.Amount - a.processedamount) <>0 \r\n";
                        }
                        // For the same specific ClientId, the deduction display code is cast to
                        // int for ordering, so 2 sorts before 10. Other clients sort the code as
                        // text. The cast assumes that client's codes are numeric.
                        if (LoginDTO.ClientId == -1399999814)
                        {
                            Sql += "order by ou.ORGANIZATIONUNITCODE,mp.PAYCONFIGURATIONname,e.EMPLOYEECODE,CAST (b.DISPLAYcODE as int)  \r\n";
                        }
                        else
                        {
                            Sql += "order by ou.ORGANIZATIONUNITCODE,mp.PAYCONFIGURATIONname,e.EMPLOYEECODE,b.DISPLAYcODE  \r\n";
                        }
                    }
                    else
                    {
                        // The summary form has no person-level or type columns and no LOP column,
                        // and it joins MEMPLOYEE only to keep active employees and reach the pay
                        // configuration.
                        Sql = @"select
	            pay.payperiodid as PayPeriodId,
                pay.payperiodcode as PayPeriodCode,
                pay.payperiodname as PayPeriodName,
	            ou.ORGANIZATIONUNITCODE as OUCode,
	            ou.ORGANIZATIONUNITNAME as OUName,
	            b.DISPLAYcODE   DeductionCode,
	            B.DISPLAYnAME   DeductionName,
	            mp.PAYCONFIGURATIONCODE as PayConfigCode ,
	            mp.PAYCONFIGURATIONname as PayConfigName ,
                 SUM(a.Amount) as DeductionAmount,
                 SUM(a.processedamount) as ActualDeductionAmount,
                 SUM(a.Amount - a.processedamount)DifferenceValue
	            from 
	            TADDITIONDEDUCTIONDETAIL a
	            left outer join MADDITIONDEDUCTION b on( a.FIELDCODE = b.displaycode)
                ,MEMPLOYEE e,
                MORGANIZATIONUNIT ou,mpayconfiguration mp,mpayperiod pay
             where 1=1
	            and a.OUID =ou.OUID 
	            and a.EMPLOYEEID =e.EMPLOYEEID 
                and e.basicon<>4
                and e.employeestatus=0
                and e.PAYCONFIGURATIONID=mp.PAYCONFIGURATIONID
                and a.payperiodid=pay.payperiodid
                and a.payperiodid in (:payperiodid)
                and a.EMPLOYEEID <>-1 
";
                        Sql = GetAdditionDeductionDetailAndSummary(Sql, CriteriaDTO, LoginDTO);
                        Sql = GetAdditionDeductionDetailAndSummary(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                        Sql = comFun.ChangedByNamedParam(Sql, param, paramValue);
                        // Grouping by deduction, pay configuration, OU and period gives one total
                        // row per combination.
                        Sql += @"group  by
b.DISPLAYNAME,b.DISPLAYcode,mp.PAYCONFIGURATIONCODE,mp.PAYCONFIGURATIONname,ou.ORGANIZATIONUNITCODE,ou.ORGANIZATIONUNITname,pay.payperiodid,pay.payperiodcode,pay.payperiodname  
";
                        if (LoginDTO.ClientId == -1399999814)
                        {
                            Sql += "order by ou.ORGANIZATIONUNITCODE,mp.PAYCONFIGURATIONname, CAST (b.DISPLAYcode as int) \r\n";
                        }
                        else
                        {
                            Sql += "order by ou.ORGANIZATIONUNITCODE,mp.PAYCONFIGURATIONname, b.DISPLAYcode  \r\n";
                        }
                    }
                }
                // The same substitution runs once more over the finished statement, including the
                // appended grouping, HAVING and ORDER BY text.
                Sql = comFun.ChangedByNamedParam(Sql, param, paramValue);
                #endregion

                IList<DeductionDetailAndSummryReportDTO> result;
                // Count false fetches the page FirstNumber/MaxResult. Count true returns a single
                // DTO holding only NumberOfRecords.
                if (!Count)
                {
                    // This report uses the SameSession select variant, while the other reports in
                    // this class call ExceuteSelectQuery.
                    result = genLazyLoad.ExceuteSelectQuerySameSession<DeductionDetailAndSummryReportDTO>(Sql, LoginDTO, FirstNumber, MaxResult);
                    genLazyLoad.Commit();
                    return result;
                }
                else
                {
                    IList<DeductionDetailAndSummryReportDTO> result1 = new List<DeductionDetailAndSummryReportDTO>();
                    DeductionDetailAndSummryReportDTO report = new DeductionDetailAndSummryReportDTO();
                    int count = genLazyLoad.TotalCountSql(Sql, LoginDTO, false);
                    report.NumberOfRecords = count;
                    result1.Add(report);
                    genLazyLoad.Commit();
                    return result1;
                }
            }
            catch (Exception ex)
            {
                if (genLazyLoad != null) genLazyLoad.Rollback();

                throw ex;
            }
            finally
            {
                genLazyLoad = null;
                comFun = null;

            }
        }
        /// <summary>
        /// Keeps only digits, minus signs and commas and turns null into an empty string. For
        /// example, the input 12, 34;x becomes 12,34.
        /// </summary>
        private static string KeepIdCharacters(string value)
        {
            return new string((value ?? "").Where(ch => char.IsDigit(ch) || ch == '-' || ch == ',').ToArray());
        }

        /// <summary>
        /// Offers the deduction report criteria: OU, employee, staff type, work type, employee type
        /// and pay configuration. Each maps onto an alias used by both report templates, a for the
        /// detail rows and e for the employee.
        /// </summary>
        public string GetAdditionDeductionDetailAndSummary(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL comm = new CommonFunctionFrameDAL();


            try
            {
                if (CriteriaDTO != null)
                {
                    // The aliases a and e exist in both the Type 0 and the summary templates, so
                    // the same criteria work for either form.
                    string[,] Criteria = new string[,] { { "OUId", "a.OUId" }, { "EmployeeId", "a.EmployeeId" }, { "StaffTypeId", "e.stafftypeid" }, { "WorkTypeId", "e.WorkTypeId" }, { "EmployeeTypeId", "e.EmployeeTypeId" }, { "PayConfigurationId", "e.PAYCONFIGURATIONID" } };

                    Hql = comm.ApplyCriteria(Hql, Criteria, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                comm = null;
            }
        }
        #endregion
    }
}

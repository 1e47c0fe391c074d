/*
 * Builds and runs SQL for advance-repayment reports and for a repayment picklist.
 * GetAdvanceRepaymentReport reads ouid, ougroupid and type from the first criteria section and
 * picks one of two SELECT texts by type. It adds an organization-group filter tied to the
 * logged-in user, then runs the text through GetAdvanceRepaymentAnalysisReport twice (request
 * criteria, then the user's own criteria) and through named-parameter substitution. The result is
 * either executed for one page of rows or counted. GetSelectListAdvanceRepayment builds a
 * repayment/advance/employee query limited to the login's work unit, applies employee criteria
 * through ApplyLeaveSelectList, adds LIKE searches and runs it in a lazy-loading session that it
 * commits or rolls back. ToIdList cleans comma-separated id text before it is placed into SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.AdvanceRepayment;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;

namespace Evrenia.PayrollDAL.CustomeCode.AdvanceRepayment
{
    /// <summary>
    /// Holds no fields, so calls share no state; each method creates its own query and criteria
    /// helpers and drops them on exit.
    /// </summary>
    public class AdvanceRepaymentDAL : IAdvanceRepaymentDAL
    {
        #region GetAdvanceRepaymentReport

        /// <summary>
        /// Returns report rows for one page, or, when Count is true, a one-element list whose row
        /// carries only NumberOfRecords. FirstNumber and MaxResult reach the executor only on the
        /// non-count path. LoginDTO supplies the user id for the organization-group filter and the
        /// user's own criteria, so it must not be null.
        /// </summary>
        public List<AdvanceRepaymentReportDTO> GetAdvanceRepaymentReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // GNFB runs the final query or counts its rows; CF rewrites named parameters in the
            // SQL text.
            IGenericFrameDAL GNFB = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CF = new CommonFunctionFrameDAL();
            try
            {
                string Sql = "";
                string ouid = "";
                string ougroupid = "";

                string employmentid = "";
                string type = "";
                int i;
                // Only SectionCriteriaList[0] is scanned. Names are matched case-insensitively by
                // lower-casing both sides. If a field occurs twice, the later value wins.
                // Convert.ToString turns a null FieldValue into an empty string, which counts as
                // "not given" below.
                if (CriteriaDTO != null)
                {
                    for (i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            ouid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ougroupid".ToLower())
                        {
                            ougroupid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "type".ToLower())
                        {
                            type = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }

                    }
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0173);
                    }
                }

                else
                {

                }


                // type "0" selects the advance-centred query, whose left outer joins keep advances
                // that have no repayment yet; their repayment columns come back null. Any other
                // value, including the empty string when no type criterion was sent, selects the
                // repayment-centred form. That form inner-joins every table, so a row appears only
                // when all its joined master rows exist.
                if (type == "0")
                {
                    // RepaidAmount treats null amounts as 0: sanctioned 10000 with 4000 remaining
                    // gives 6000; sanctioned 10000 with remaining null gives 10000. Status codes 0
                    // to 5 map to labels and any other code yields an empty string. The WHERE
                    // opens with 1 = 1 so that every appended fragment can begin with "and".
                    Sql = @"SELECT        
                advance.advanceid              AS AdvanceId, 
                advance.advancenumber             AS AdvanceAdvanceNumber, 
                advance.advancedate               AS AdvanceAdvanceDate, 
                advancerepay.repaymentid            AS AdvanceRepaymentId, 
                advancerepay.repaymentnumber        AS AdvanceRepaymentRepaymentNumber, 
                advancerepay.repaymentdate          AS AdvanceRepaymentRepaymentDate, 
                advance.employeeid                AS EmployeeId, 
                emp.employeecode             AS EmployeeCode, 
                emp.employeename             AS EmployeeName, 
                gcm.gcmname                       AS AdvanceType, 
                advance.amountsanctioned          AS AmountSanctioned,
                advance.monthdeduction            AS AdvanceMonthDeduction,
                advance.amountpaid                AS AmountPaid,
                advance.AMOUNTREQUIRED                AS AmountRequired,
                advance.paymentstatus             AS PaymentStatus,
                advance.status                    AS Status,
                advance.remarks                   AS Remarks,
                advancerepay.noofinstallmentsrepaid AS AdvanceRepaymentBalanceInstallment,
                advancerepay.amountrepaid           AS AdvanceRepaymentAmountRepaid,
                advancerepay.paymenttypeid          AS PaymentTypeId,
                instrument.instrumentname         AS PaymentTypeName,
                advancerepay.chequeno               AS AdvanceRepaymentChequeNo,
                advancerepay.chequedate             AS AdvanceRepaymentChequeDate,
                advance.amountremaining           AS AdvanceAmountRemaining,
                advancerepay.nature                 AS DedutedBy,
                advance.INTERESTTYPE              AS InterestType,
                advance.numberofinstallment    AS NumberOfInstallment,
                advance.installmentremaining   AS InstallmentRemaining,
                advance.InterestAmount                 AS InterestAmount,
                isnull(advance.AMOUNTSANCTIONED,0) -  isnull(advance.amountremaining,0)  AS RepaidAmount, 
                advance.REPAYMENTFROMDATE as RepaymentFromDate,
                advance.NUMBEROFINSTALLMENT as NoofInstallments,
                case when advance.PAYMENTSTATUS=0 then 'Pending'
                when advance.PAYMENTSTATUS=1 then 'Accepted'
                when advance.PAYMENTSTATUS=2 then 'Rejected'                 
                when advance.PAYMENTSTATUS=3 then 'Paid'
                when advance.PAYMENTSTATUS=4 then 'Repayment'
                when advance.PAYMENTSTATUS=5 then 'Closed' else '' end as PaymentStatusName,
                case when advance.STATUS=0 then 'Pending'
                when advance.STATUS=1 then 'Active'
                when advance.STATUS=2 then 'Deleted'                 
                when advance.STATUS=3 then 'Amended'
                when advance.STATUS=4 then 'Inactive'
                when advance.STATUS=5 then 'Archived' else '' end as AdvanceStatusName,
                emptype.GCMCode as EmployeeTypeCode,
                emptype.GCMNAME as EmployeeTypeName

               FROM   tadvance advance  
                   left outer join tadvancerepayment advancerepay on (advance.advanceid = advancerepay.advanceid)
                   left outer join minstrument instrument on (advancerepay.paymenttypeid = instrument.instrumentid)
	               left outer join memployee emp on (advance.employeeid = emp.employeeid)
	               left outer join mcodedefine codedefine on (emp.codedefineid = codedefine.codedefineid)
                   left outer join mbiztransactiontype biztrantype on (advancerepay.biztransactiontypeid = biztrantype.biztransactiontypeid)     
                   left outer join mgcm gcm on (advance.advancetypeid = gcm.gcmid)
                   left outer join MGCM emptype on (emp.EMPLOYEETYPEID=emptype.gcmid)

               WHERE  
                    1 = 1 
";
                }
                else
                {
                    // Uses comma joins with the join conditions in WHERE. Unlike the type "0"
                    // text, it does not select RepaymentFromDate or NoofInstallments. The 1 = 1
                    // inside the list lets appended "and" fragments attach as in the other form.
                    Sql = @"SELECT   
                advancerepay.repaymentid            AS AdvanceRepaymentId, 
                advancerepay.repaymentnumber        AS AdvanceRepaymentRepaymentNumber, 
                advancerepay.repaymentdate          AS AdvanceRepaymentRepaymentDate, 
                advancerepay.advanceid              AS AdvanceId, 
                advance.advancenumber             AS AdvanceAdvanceNumber, 
                advance.advancedate               AS AdvanceAdvanceDate, 
                advance.employeeid                AS EmployeeId, 
                emp.employeecode             AS EmployeeCode, 
                emp.employeename             AS EmployeeName, 
                gcm.gcmname                       AS AdvanceType, 
                advance.amountsanctioned          AS AmountSanctioned,
                advance.monthdeduction            AS AdvanceMonthDeduction,
                advance.AMOUNTREQUIRED                AS AmountRequired,
                advance.amountpaid                AS AmountPaid,
                advance.paymentstatus             AS PaymentStatus,
                advance.status                    AS Status,
                advance.remarks                   AS Remarks,
                advancerepay.noofinstallmentsrepaid AS AdvanceRepaymentBalanceInstallment,
                advancerepay.amountrepaid           AS AdvanceRepaymentAmountRepaid,
                advancerepay.paymenttypeid          AS PaymentTypeId,
                instrument.instrumentname         AS PaymentTypeName,
                advancerepay.chequeno               AS AdvanceRepaymentChequeNo,
                advancerepay.chequedate             AS AdvanceRepaymentChequeDate,
                advance.amountremaining           AS AdvanceAmountRemaining,
                advancerepay.nature                 AS DedutedBy,
                advance.INTERESTTYPE              AS InterestType,
                advance.numberofinstallment    AS NumberOfInstallment,
                advance.installmentremaining   AS InstallmentRemaining,
                advance.InterestAmount                 AS InterestAmount,
                isnull(advance.AMOUNTSANCTIONED,0) -  isnull(advance.amountremaining,0)  AS RepaidAmount ,
                case when advance.PAYMENTSTATUS=0 then 'Pending'
                when advance.PAYMENTSTATUS=1 then 'Accepted'
                when advance.PAYMENTSTATUS=2 then 'Rejected'                 
                when advance.PAYMENTSTATUS=3 then 'Paid'
                when advance.PAYMENTSTATUS=4 then 'Repayment'
                when advance.PAYMENTSTATUS=5 then 'Closed' else '' end as PaymentStatusName,
                case when advance.STATUS=0 then 'Pending'
                when advance.STATUS=1 then 'Active'
                when advance.STATUS=2 then 'Deleted'                 
                when advance.STATUS=3 then 'Amended'
                when advance.STATUS=4 then 'Inactive'
                when advance.STATUS=5 then 'Archived' else '' end as AdvanceStatusName,
                emptype.GCMCode as EmployeeTypeCode,
                emptype.GCMNAME as EmployeeTypeName

            FROM   tadvancerepayment advancerepay,
                   minstrument instrument,
                   mbiztransactiontype biztrantype,
                   tadvance advance,
                   mgcm gcm,
                   mcodedefine codedefine,
                   memployee emp,mgcm emptype

            WHERE  advancerepay.paymenttypeid = instrument.instrumentid
                   AND advance.advancetypeid = gcm.gcmid
                   AND 1 = 1
                   AND advancerepay.biztransactiontypeid = biztrantype.biztransactiontypeid
                   AND advancerepay.advanceid = advance.advanceid
                   AND advance.employeeid = emp.employeeid
                   AND emp.codedefineid = codedefine.codedefineid
                   AND emp.EMPLOYEETYPEID=emptype.gcmid
";
                }
                // The organization-group filter targets the table that drives each mode:
                // advance.OUId for type "0", advancerepay.OUId otherwise. Its subquery keeps only
                // units that belong to one of the requested groups and for which the current user
                // has an access-rights row with type 0.
                if (type == "0")
                {
                    if (ougroupid != "")
                    {
                        // ToIdList keeps only numeric entries before they go into the IN list; for
                        // example "3, 7,x" becomes "3,7". The user id is an integer from LoginDTO.
                        Sql = Sql + @" and advance.OUId in(select a.ouid from VORGANIZATIONGROUP a ,museraccessrights b where a.ORGANIZATIONGROUPid in (" + ToIdList(ougroupid)
                      + @")
and a.ouid = b.ouid
and b.userid  in (" + LoginDTO.UserId.ToString() + @")    
and b.type = 0
)
";
                    }
                }
                else
                {
                    // Same subquery as the type "0" branch, differing only in the filtered column.
                    if (ougroupid != "")
                    {
                        Sql = Sql + @" and advancerepay.OUId in(select a.ouid from VORGANIZATIONGROUP a ,museraccessrights b where a.ORGANIZATIONGROUPid in (" + ToIdList(ougroupid)
                      + @")
and a.ouid = b.ouid
and b.userid  in (" + LoginDTO.UserId.ToString() + @")    
and b.type = 0
)
";
                    }


                }


                // The type parameter is substituted only after both criteria passes, so it applies
                // to the fully assembled text.
                string[] ParameterArray = { "type" };
                object[] ValueArray = { ToIdList(type) };

                // The request criteria are applied first, then LoginDTO.UserCriteriaDTO, both
                // through the same column map. Either pass returns the text unchanged when its
                // criteria object is null.
                Sql = GetAdvanceRepaymentAnalysisReport(Sql, CriteriaDTO, LoginDTO);
                Sql = GetAdvanceRepaymentAnalysisReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                Sql = CF.ChangedByNamedParam(Sql, ParameterArray, ValueArray);

                // ORDER BY is added only for the paged query; the count path leaves it off. It is
                // appended after every criteria pass, so no later condition lands behind it.
                if (!Count)
                {
                    if (type == "0")
                    {
                        // Advance mode sorts by advance number, then advance date.
                        Sql += "order by advance.advancenumber,advance.advancedate";
                    }
                    else
                    {
                        // Repayment mode sorts by advance-type name, then repayment date.
                        Sql += "order by gcm.gcmname,advancerepay.repaymentdate";

                    }

                }

                // ouid and ougroupid are substituted last, after ORDER BY, again as digit-only
                // comma lists.
                string[] ParameterArray1 = { "ouid", "ougroupid" };
                object[] ValueArray1 = { ToIdList(ouid), ToIdList(ougroupid) };

                Sql = CF.ChangedByNamedParam(Sql, ParameterArray1, ValueArray1);

                if (!Count)
                {
                    // The executor maps each result column to the report DTO property with the
                    // matching alias.
                    return GNFB.ExceuteSelectQuery<AdvanceRepaymentReportDTO>(Sql, LoginDTO, FirstNumber, MaxResult);
                }
                else
                {
                    // The total is wrapped in a DTO so both paths return the same list type.
                    List<AdvanceRepaymentReportDTO> CountList = new List<AdvanceRepaymentReportDTO>();
                    AdvanceRepaymentReportDTO CountRow = new AdvanceRepaymentReportDTO();

                    int NumberOfRecords = GNFB.TotalCountSql(Sql, LoginDTO);
                    CountRow.NumberOfRecords = NumberOfRecords;
                    CountList.Add(CountRow);
                    return CountList;
                }

            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // Drops the executor reference on every exit path, including after an exception.
                GNFB = null;
            }

        }

        /// <summary>
        /// Splits on commas, trims each piece, keeps non-empty pieces made only of digits and
        /// rejoins them with commas. For example, " 12, ,4a, 9" becomes "12,9", and "" becomes "".
        /// A null value throws from Split, so callers pass strings that default to "". char.IsDigit
        /// also accepts non-ASCII decimal digits.
        /// </summary>
        private static string ToIdList(string value)
        {
            return string.Join(",", value.Split(',').Select(id => id.Trim()).Where(id => id.Length > 0 && id.All(char.IsDigit)));
        }


        /// <summary>
        /// Maps criteria field names to qualified SQL columns and lets CF.ApplyCriteria append
        /// matching conditions; null criteria leave Sql unchanged. Both report texts define every
        /// alias used here (advance, advancerepay, emp, biztrantype), so the map works in either
        /// mode.
        /// </summary>
        public string GetAdvanceRepaymentAnalysisReport(string Sql, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CF = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Left column is the criteria field name, right column is the SQL expression
                    // it filters. PeriodFromDate and PeriodToDate both map to advance.advancedate,
                    // so a period range bounds the advance date, not the repayment date. OUId maps
                    // to advancerepay.OUId in both modes.
                    string[,] ColumnArray =
{
	{"BizTransactionId","biztrantype.BIZTransactionId"},
	{"BizTransactionTypeId","biztrantype.BizTransactionTypeId"},
	{"EmployeeId","advance.EmployeeId"},
	{"AdvanceId","advance.AdvanceId"},
	{"RepaymentId","advancerepay.RepaymentId"},
	{"PeriodFromDate","advance.advancedate"},
	{"PeriodToDate","advance.advancedate"},
    {"AdvanceType","advance.ADVANCETYPEID"},
    {"OUId","advancerepay.OUId"},
    {"EmployeeTypeId","emp.EmployeeTypeId"},
    {"StaffTypeId","emp.StaffTypeId"},
    {"PayGroupId","emp.PayGroupId"},
    {"WorkTypeId","emp.WorkTypeId"},
    {"WorkOUId","emp.WorkOUId"},
    {"UnitId","emp.UnitId"},
    {"CodedefineId","emp.CodedefineId"},
    {"DepartmentId","emp.DepartmentId"},
    {"PaymentStatus","advance.PaymentStatus"}
};
                    Sql = CF.ApplyCriteria(Sql, ColumnArray, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                CF = null;
            }
        }
        #endregion

        #region GetSelectListAdvanceRepayment

        /// <summary>
        /// Returns one page of repayments for the login's work unit, optionally narrowed by
        /// business transaction type and by text searches on repayment number, employee code and
        /// employee name. Unlike the report, it scans every criteria section, and a later match
        /// overwrites an earlier one.
        /// </summary>
        public IEnumerable<AdvanceRepaymentPicklistDTO> GetSelectListAdvanceRepayment(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL GLLD = null;
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CF = new CommonFunctionFrameDAL();
            try
            {
                // The session object is created inside try, so the catch block can roll it back.
                GLLD = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                String RepaymentNumber = "";
                String EmployeeCode = "";
                String EmployeeName = "";
                string BIZTransactionTypeId = "";
                int OUId = -1;


                if (CriteriaDTO != null)
                {

                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            // Field names are lower-cased and compared with lower-case literals,
                            // so matching is case-insensitive.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "repaymentnumber")
                            {
                                RepaymentNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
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
                                BIZTransactionTypeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                // Convert.ToInt32 throws FormatException for non-numeric text and
                                // returns 0 for a null value.
                                OUId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                        }

                    }
                }


                String Sql = "";

                GLLD = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

                // Joins repayment to advance to employee. :ouid is filled from LoginDTO.WorkOUId,
                // not from any criteria value. Nature 0 shows as Auto, 1 as Manual, and anything
                // else, including null, as Others.
                Sql = @"select
ar.REPAYMENTID as Id,
ar.REPAYMENTNUMBER as RepaymentNumber,
ar.REPAYMENTDATE as RepaymentDate,
ad.ADVANCENUMBER as AdvanceNumber,
ad.ADVANCEDATE as AdvanceDate,
ar.NOOFINSTALLMENTSREPAID as NumberofInstallment,
emp.EMPLOYEECODE as EmployeeCode,
emp.EMPLOYEENAME as EmployeeName,
ad.AMOUNTPAID as AmountPaid,
ad.MONTHDEDUCTION as MonthDeduction,
case ar.NATURE  when 0 then 'Auto' when 1 then 'Manual' else  'Others' end as Nature 
from
TADVANCEREPAYMENT ar,
TADVANCE ad,
MEMPLOYEE  emp
where
ar.ADVANCEID=ad.ADVANCEID
and ad.EMPLOYEEID=emp.EMPLOYEEID
 and ar.OUID =:ouid
";

                // The transaction-type condition is added only when that criterion was given. The
                // trailing CRLF keeps the next fragment on its own line.
                if (BIZTransactionTypeId != "")
                {
                    Sql = Sql + "and ar.BIZTRANSACTIONTYPEID=:biztransactiontypeid\r\n";
                }

                // Values pair with names by position: the cleaned transaction-type id list, then
                // the login's work unit.
                string[] ParameterArray = { "biztransactiontypeid", "ouid" };
                object[] ValueArray = { ToIdList(BIZTransactionTypeId), LoginDTO.WorkOUId };

                Sql = CF.ChangedByNamedParam(Sql, ParameterArray, ValueArray);
                Sql = ApplyLeaveSelectList(Sql, CriteriaDTO, LoginDTO);
                Sql = CF.ChangedByNamedParam(Sql, ParameterArray, ValueArray);
                Sql = ApplyLeaveSelectList(Sql, CriteriaDTO, LoginDTO);
                // With no search text, the group becomes "(1=1)" and matches every row. Otherwise
                // it starts from 1=0 and ORs one LIKE per given text, so a row matches if any one
                // text matches. For example, EmployeeCode "E1" alone gives "(1=0 or
                // emp.EMPLOYEECODE like '%E1%')". Single quotes in search text are doubled so the
                // value stays inside its SQL literal.
                bool NoSearchText = string.IsNullOrEmpty(RepaymentNumber) && string.IsNullOrEmpty(EmployeeCode) && string.IsNullOrEmpty(EmployeeName);
                Sql = Sql + " and (" + (NoSearchText ? "1=1" : "1=0")
                    + (string.IsNullOrEmpty(RepaymentNumber) ? "" : " or ar.REPAYMENTNUMBER like'%" + RepaymentNumber.Replace("'", "''") + "%'")
                    + (string.IsNullOrEmpty(EmployeeCode) ? "" : " or emp.EMPLOYEECODE like '%" + EmployeeCode.Replace("'", "''") + "%'")
                    + (string.IsNullOrEmpty(EmployeeName) ? "" : " or emp.EMPLOYEENAME like '%" + EmployeeName.Replace("'", "''") + "%'")
                    + ")  order by ar.REPAYMENTNUMBER desc";





                // The session's executor applies FirstNumber and MaxResult for paging and maps
                // aliases to the picklist DTO.
                IEnumerable<AdvanceRepaymentPicklistDTO> AdvanceRepaymentList = GLLD.ExceuteSelectQueryEnum<AdvanceRepaymentPicklistDTO>(Sql, LoginDTO, FirstNumber, MaxResult);


                // Commits after the query returns; any exception instead reaches the catch, which
                // rolls back.
                GLLD.Commit();
                return AdvanceRepaymentList;


            }
            catch (Exception exception)
            {
                // Rollback runs only when the session was created; a failure in its constructor
                // leaves GLLD null.
                if (GLLD != null)
                {
                    GLLD.Rollback();
                }
                throw exception;
            }
            finally
            {
                // Both references are cleared on success and on failure.
                GLLD = null;
                CF = null;
            }
        }
        /// <summary>
        /// Lets criteria filter the picklist by employee, mapping EmployeeId to ad.EMPLOYEEID, the
        /// advance alias in the picklist query. Null criteria return sql unchanged.
        /// </summary>
        public string ApplyLeaveSelectList(string sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CF = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] ColumnArray =
                {
                    {"EmployeeId","ad.EMPLOYEEID"}
                };
                    sql = CF.ApplyCriteria(sql, ColumnArray, CriteriaDTO, LoginDTO);
                }
                return sql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                CF = null;
            }
        }
        #endregion
    }
}

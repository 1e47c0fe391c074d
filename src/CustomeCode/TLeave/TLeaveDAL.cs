/*
 * Builds SQL text for leave records and runs it through the framework's data-access helpers.
 * GetTLeaveDetails and GetLeaveSelectList follow the same path. They read filter values out of a
 * CriteriaDTO, append WHERE clauses and hand ':name' tokens with their values to
 * ChangedByNamedParam. They then layer on generic criteria through the Apply helpers, which map
 * criterion field names to aliased columns. Finally they run the query with paging, committing a
 * lazy-loading frame DAL on success and rolling it back on failure. CheckLeaveDetailforEntries
 * builds a grouped day-count query and runs it without that frame, while DeleteTLeaveDetails only
 * returns statement text.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.PayrollDAL.DTO;
using Evrenia.PayrollDAL.DTO.Leave;

using Evrenia.PayrollDAL.DTO.TLeave;

namespace Evrenia.PayrollDAL.CustomeCode.TLeave
{
    /// <summary>
    /// Holds no fields; each method creates its own helper objects, so calls share no state with
    /// one another.
    /// </summary>
    public class TLeaveDAL : ITLeaveDAL

    {
        /// <summary>
        /// Returns the DELETE text without running it. The int is quoted in the text, so LeaveId 42
        /// yields "DELETE FROM TLEAVEDETAIL WHERE LEAVEID= '42'".
        /// </summary>
        public string DeleteTLeaveDetails(int LeaveId)
        {
            try
            {
                string Hql = " DELETE FROM TLEAVEDETAIL WHERE LEAVEID= '" + LeaveId.ToString() + "'";

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns either a JSON array of LeaveRequestReportDTO rows for one page, or, when Count
        /// is true, the total row count as a string. The query yields one row per TLEAVEDETAIL row
        /// rather than per leave, so a leave with three detail rows appears three times.
        /// </summary>
        public string GetTLeaveDetails(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // Stays null until the query text is complete, so a failure while the text is being
            // built skips the Rollback in the catch.
            Evrenia.FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL LazyLoadingFrameDAL = null;
            Evrenia.FrameworkDAL.GenericClassDAL.IGenericFrameDAL GenericFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateFrameDAL();
            FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonFunctionFrameDAL = new FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();

            try
            {
                string Query = " ";
                string OUId = "";
                string PeriodDate = "0";            //dateFilter(1) or Leavedate (0)
                string PeriodFrom = "";
                string PeriodTo = "";

                // A null CriteriaDTO skips all parsing, leaving OUId, PeriodFrom and PeriodTo
                // empty and PeriodDate at "0". LoginDTO is still dereferenced further down, so it
                // must not be null.
                if (CriteriaDTO != null)
                {
                    // Only the first section is read below, so an empty section list is refused
                    // with NotFoundException before index 0 is touched.
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                    {
                        throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0173);
                    }

                    // Field names are compared lower-cased, so "OUId" and "ouid" both match. If a
                    // name repeats within the section, the last value wins.
                    for (int J = 0; J < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; J++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[J].FieldName.ToLower() == "ouid")
                        {
                            OUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[J].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[J].FieldName.ToLower() == "datefilter")
                        {
                            PeriodDate = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[J].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[J].FieldName.ToLower() == "periodto")
                        {
                            // The value is parsed as a long, turned into a date by FromEpoch and
                            // formatted with the invariant culture as yyyy/MM/dd. Month and day
                            // are padded to two digits, and the result does not depend on the
                            // server's locale.
                            PeriodTo = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[J].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[J].FieldName.ToLower() == "periodfrom")
                        {
                            PeriodFrom = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[J].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                }

                else
                {
                }


                // Comma-listed tables with equality conditions act as inner joins, so a leave
                // drops out when any joined row is missing, for example a null MODIFIEDBYID or a
                // ReasonId with no MReason row. CROSS APPLY takes MIN and MAX LeaveDate over all
                // detail rows of the same leave. That makes LeaveFromDate and LeaveToDate the
                // whole leave's span, while FromDate and ToDate are the current row's dates.
                // NoofDays maps DAYTYPE 0 to 1, DAYTYPE 1 or 2 to 0.5, and anything else to 0. The
                // text ends with a newline, so clauses appended later need no leading space.
                Query = @"select 
                leave.OUID as OUId, 
                leave.LEAVEID as LeaveId, 
                leave.LEAVENUMBER as LeaveNumber, 
                leave.LEAVEDATE as LeaveDate, 
                leave.REFERENCENUMBER as ReferenceNumber, 
                leave.REFERENCEDATE as ReferenceDate, 
                leave.REMARKS as Remarks, 
                leave.NUMBEROFDAYS as TotalNoofDays, 
           case when leavedetail.DAYTYPE =0 then 1  
                    when leavedetail.DAYTYPE =1 then 0.5
                    when leavedetail.DAYTYPE =2 then 0.5 else 0 end as NoofDays,
                emp.EMPLOYEEID AS EmployeeId,
                emp.EMPLOYEECODE as EmployeeCode,
                emp.EMPLOYEENAME as EmployeeName,
                case when leave.STATUS =0 then 'Pending'
                     when leave.STATUS =1 then 'Active'
                     when leave.STATUS =2 then 'Deleted'
                     when leave.STATUS =3 then 'Rejected'
                     when leave.STATUS =4 then 'InActive'
                     when leave.STATUS =5 then 'Archived'
                else '' end as Status, 
                case when leavedetail.DAYTYPE =0 then 'Full Day'
                     when leavedetail.DAYTYPE =1 then 'First Half'
                     when leavedetail.DAYTYPE =2 then 'Second Half'
                end AS DayType,  
                case when leavedetail.LEAVESTATUS =0 then 'Pending'
                     when leavedetail.LEAVESTATUS =1 then 'Availed'
                     when leavedetail.LEAVESTATUS =2 then 'Final'  
                end AS LeaveStatus,

                case when leave.STATUS =0 then 'Pending'
                     when leave.STATUS =1 then 'Approved'
                     when leave.STATUS =2 then 'Resend'
                     when leave.STATUS =3 then 'Rejected'
                else '' end as StatusName, 
                u.USERCODE as AdminReportingToCode,
                u.USERNAME as AdminReportingToName,
                e.EMPLOYEECODE as ReportingToEmployeeCode,
                e.EMPLOYEENAME as ReporttingToEmployeeName,
                l.LEAVECODE as LeaveCode,
                l.LEAVENAME as LeaveName,
                leavedetail.leavedate as FromDate,
                leavedetail.validtill as ToDate,
                cc.FromDate as LeaveFromDate,
                cc.ToDate as LeaveToDate,
                leave.CREATEDBYID as CreatedById,
                leave.CREATEDON as CreatedOn,
                created.USERCODE as CreatedByCode,
                created.USERNAME as CreatedByName,
                leave.MODIFIEDBYID as ModifiedById,
                leave.MODIFIEDON as ModifiedOn,
                modified.USERCODE as ModifiedByCode,
                modified.USERNAME as ModifiedByName,
                r.ReasonCode as ReasonCode,
                r.ReasonName as ReasonName
            from 
                 TLEAVE leave, 
                 TLEAVEDETAIL leavedetail 
                 cross apply (select MIN(LeaveDate) FromDate , MAX(Leavedate) ToDate from TLEAVEDETAIL cc where  leavedetail.Leaveid=cc.LEAVEID)cc,
                 MEMPLOYEE emp, 
                 MBIZTRANSACTIONTYPE biz 
                ,MUSER u,MEMPLOYEE e,mleave l ,MPAYCONFIGURATION pay,MUSER created,MUSER modified,MReason r
             where 
                leave.BIZTRANSACTIONTYPEID=biz.BIZTRANSACTIONTYPEID 
                and 1=1 
                and leave.LEAVEID=leavedetail.LEAVEID 
                and leavedetail.EMPLOYEEID=emp.EMPLOYEEID 
                and emp.ADMINREPORTINGTOID =u.USERID 
                and emp.REPORTINGTOEMPLOYEEID =e.EMPLOYEEID 
                and emp.PAYCONFIGURATIONID =pay.PAYCONFIGURATIONID 
                and leavedetail .LEAVETYPEID =l.LEAVEID 
                and leave.CREATEDBYID=created.userid
                and leave.MODIFIEDBYID=modified.userid
              and leave.ReasonId=r.ReasonId 
";

                // An empty OUId adds no leave.OUId filter. Otherwise ToIdList normalises the list,
                // so " 3, 7,,12" becomes IN(3,7,12).
                if (OUId == "")
                {
                }
                else
                {
                    Query = Query + "and leave.OUId IN(" + ToIdList(OUId) + ")";
                }
                // Any datefilter value other than "0" moves the range test from the detail row's
                // date to the header's LeaveDate. The quoted ':periodfrom' and ':periodto' tokens
                // stay in the text until ChangedByNamedParam below, and each line ends in \r\n so
                // the next clause starts on a fresh line.
                if (PeriodDate == "0")
                {
                    Query += " and leavedetail.LeaveDate >= ':periodfrom'\r\n";
                    Query += " and leavedetail.LeaveDate <= ':periodto'\r\n";
                }
                else
                {
                    Query += " and leave.LeaveDate >= ':periodfrom'\r\n";
                    Query += " and leave.LeaveDate <= ':periodto'\r\n";
                }
                // Generic criteria are applied twice: first the request's CriteriaDTO, then
                // LoginDTO.UserCriteriaDTO. Both passes go through the same column mapping and run
                // before ORDER BY is appended.
                Query = ApplyGetTLeaveDetails(Query, CriteriaDTO, LoginDTO);

                Query = ApplyGetTLeaveDetails(Query, LoginDTO.UserCriteriaDTO, LoginDTO);



                // Names and values pair by index: ouid with OUId, periodfrom with PeriodFrom,
                // periodto with PeriodTo. When a token is added, both arrays must grow together in
                // the same position.
                string[] FilterParameter1 = new string[] { "ouid",
                         "periodfrom", "periodto"};
                Object[] FilterValue1 = new Object[] { OUId,
                   PeriodFrom,PeriodTo};
                Query = CommonFunctionFrameDAL.ChangedByNamedParam(Query, FilterParameter1, FilterValue1);
 

                // Appended last because every WHERE clause above must precede ORDER BY. Rows sort
                // by header date, then leave number, then each detail date, so one leave's days
                // stay together.
                Query += "order by leave.LEAVEDATE, leave.LEAVENUMBER,leavedetail.LEAVEDATE\r\n";
          

                // The frame is opened only now. Commit below ends it on success, and the catch
                // rolls it back if anything from here on throws.
                LazyLoadingFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                string Json = "";
                // The paged path passes FirstNumber and MaxResult to ExceuteSelectQuery and
                // serialises the rows to JSON. The count path does not use them and returns the
                // number from TotalCountSql as plain text, for example "17".
                if (!Count)
                {
                    List<Evrenia.PayrollDAL.DTO.Leave.LeaveRequestReportDTO> lstLeaveRequestReport = GenericFrameDAL.ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.Leave.LeaveRequestReportDTO>(Query, LoginDTO, FirstNumber, MaxResult);
                    Json = CommonFunctionFrameDAL.SerializeJson<List<Evrenia.PayrollDAL.DTO.Leave.LeaveRequestReportDTO>>(lstLeaveRequestReport);
                }
                else
                {
                    Json = GenericFrameDAL.TotalCountSql(Query, LoginDTO).ToString();
                }
                LazyLoadingFrameDAL.Commit();

                return Json;

            }
            catch (Exception ex)
            {
                // Null when the failure came while the query text was still being built, in which
                // case no frame exists to roll back.
                if (LazyLoadingFrameDAL != null)
                    LazyLoadingFrameDAL.Rollback();
                throw ex;
            }
            finally
            {
                LazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;


            }
        }

        /// <summary>
        /// Appends generic criteria to Hql through ApplyCriteria. With a null CriteriaDTO the text
        /// comes back unchanged.
        /// </summary>
        public string ApplyGetTLeaveDetails(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonFunctionFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();
            try
            {

                if (CriteriaDTO != null)
                {
                    // Each row pairs a criterion field name with the aliased column it filters.
                    // Every alias used here (biz, leave, leavedetail, emp, pay) must exist in the
                    // FROM list of GetTLeaveDetails's query. A mapping to a table not joined there
                    // would produce SQL that references an unknown alias.
                    string[,] ColumnNameArray = {
                    { "BizTransactionId", "biz.BIZTRANSACTIONID" },
                    { "BIZTransactionTypeId", "leave.BIZTRANSACTIONTYPEID" },
                    { "BIZTransactionClassId", "biz.BIZTRANSACTIONCLASSID" },
                    { "BIZTransactionSubClassId","biz.BIZTRANSACTIONSUBCLASSID"},
                    {"EmployeeId","leavedetail.EmployeeId"},
                    { "LeaveType", "leavedetail.LeaveTypeId" },
                    { "LeaveStatus", "leave.status" },
                    { "EmployeeTypeId", "emp.EmployeeTypeId" },
                    { "StaffTypeId", "emp.StaffTypeId" },
                    { "DivisionId", "emp.DivisionId" },
                    { "BranchId", "emp.OurBranchId" },
                    { "PayGroupId", "emp.PayGroupId" },
                    { "WorkTypeId", "emp.WorkTypeId" },
                    { "CodedefineId", "emp.codedefineId" },
                    { "DepartmentId", "emp.DepartmentId" },
                    { "PAYCONFIGURATIONID", "pay.PAYCONFIGURATIONID"},
                    { "ReasonId","leave.ReasonId"},
                    { "CurrentOUId","emp.CurrentOUId"}

                };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, ColumnNameArray, CriteriaDTO, LoginDTO);

                }
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                CommonFunctionFrameDAL = null;
            }

        }


        /// <summary>
        /// Returns one page of picklist rows, newest leave id first. They are filtered by
        /// transaction type, type of leave, the ApplyLeaveSelectList mappings and a free-text
        /// search over five columns.
        /// </summary>
        public IEnumerable<TLeavePicklistDTO> GetLeaveSelectList(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL LazyLoadingFrameDAL = null;
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonFunctionFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();
            try
            {
                LazyLoadingFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                string LeaveNumber = "";
                string EmployeeCode = "";
                string EmployeeName = "";
                string LeaveCode = "";
                string LeaveName = "";
                string TypeOfLeave = "";
                // -1 stands for "no type given". The query's "or -1=:biztransactiontypeid" then
                // makes the type test true for every row.
                int BizTransactionTypeId = -1;

                if (CriteriaDTO != null)
                {

                    // Unlike GetTLeaveDetails, every section is scanned, and a field name found in
                    // more than one section keeps its last value. An empty section list simply
                    // leaves all defaults in place.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "leavenumber")
                            {
                                LeaveNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeecode")
                            {
                                EmployeeCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeename")
                            {
                                EmployeeName = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "leavecode")
                            {
                                LeaveCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "leavename")
                            {
                                LeaveName = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "biztransactiontypeid")
                            {
                                BizTransactionTypeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }



                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "typeofleave")
                            {
                                TypeOfLeave = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }

                string Query = "";

                LazyLoadingFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // Joins each detail row to its leave, employee and leave type, so one leave can
                // give several rows. LeaveDate and LeaveFromDate both come from
                // leavedetail.LEAVEDATE.
                Query = @"select leave.LEAVEID as Id,leave.LEAVENUMBER as LeaveNumber,leavedetail.LEAVEDATE as LeaveDate,
leave.REFERENCENUMBER as ReferenceNumber,leave.REFERENCEDATE as ReferenceDate,emp.EMPLOYEECODE as EmployeeCode,
emp.EMPLOYEENAME as EmployeeName,leavedetail.LEAVEDATE as LeaveFromDate,leavedetail.VALIDTILL as LeaveValidTill,ml.LEAVECODE as LeaveCode,leave.REMARKS as LeaveRemarks,leavedetail.NUMBEROFDAYS as NumberofDays,leave.STATUS as LeaveStatus
from TLEAVE leave, TLEAVEDETAIL leavedetail,
MEMPLOYEE emp, mleave ml where
leavedetail.LEAVEID=leave.LEAVEID and emp.EMPLOYEEID=leavedetail.EMPLOYEEID and (leave.BIZTRANSACTIONTYPEID=:biztransactiontypeid or -1=:biztransactiontypeid) and leavedetail.LEAVETYPEID=ml.LEAVEID";

                // The typeofleave clause is added only when a value was supplied, so an empty
                // TypeOfLeave places no restriction.
                if (TypeOfLeave != "")
                {
                    Query += " and leave.TypeOfLeave =':typeofleave' \r\n";
                }

                // Index-aligned with FilterValue. BizTransactionTypeId goes in as a number because
                // its token is unquoted in the text. typeofleave sits inside quotes, so its value
                // is passed through EscapeSqlLiteral first.
                string[] FilterParameterName = new string[] {
                        "biztransactiontypeid"
                        ,"typeofleave"
};
                Object[] FilterValue = new Object[] {
                       BizTransactionTypeId
                       ,EscapeSqlLiteral(TypeOfLeave)
};

                Query = CommonFunctionFrameDAL.ChangedByNamedParam(Query, FilterParameterName, FilterValue);



                // Criteria are applied after the named tokens are handled, and before the search
                // clause and ORDER BY, which must stay at the end.
                Query = ApplyLeaveSelectList(Query, CriteriaDTO, LoginDTO);

                // The five terms are ORed, so a row matches if any one column contains its term. A
                // term given as "" is left out of the OR. So with no search text, the filter keeps
                // every row.
                bool NoSearchText = string.IsNullOrEmpty(LeaveNumber) && string.IsNullOrEmpty(EmployeeCode) && string.IsNullOrEmpty(EmployeeName) && string.IsNullOrEmpty(LeaveCode) && string.IsNullOrEmpty(LeaveName);
                // With only LeaveNumber "L1" and EmployeeName "Ann" given, the appended text is "
                // and (1=0 or leave.LeaveNumber like'%L1%' or emp.EMPLOYEENAME like '%Ann%')"
                // followed by the ORDER BY. The leading 1=0 adds nothing to the OR, so only the
                // two LIKE tests decide.
                Query = Query + " and (" + (NoSearchText ? "1=1" : "1=0")
                    + (string.IsNullOrEmpty(LeaveNumber) ? "" : " or leave.LeaveNumber like'%" + EscapeSqlLiteral(LeaveNumber) + "%'")
                    + (string.IsNullOrEmpty(EmployeeCode) ? "" : " or emp.EMPLOYEECODE like '%" + EscapeSqlLiteral(EmployeeCode) + "%'")
                    + (string.IsNullOrEmpty(EmployeeName) ? "" : " or emp.EMPLOYEENAME like '%" + EscapeSqlLiteral(EmployeeName) + "%'")
                    + (string.IsNullOrEmpty(LeaveCode) ? "" : " or ml.LEAVECODE like '%" + EscapeSqlLiteral(LeaveCode) + "%'")
                    + (string.IsNullOrEmpty(LeaveName) ? "" : " or ml.LEAVENAME like '%" + EscapeSqlLiteral(LeaveName) + "%'")
                    + ")  ORDER BY leave.leaveid DESC ";
                // FirstNumber and MaxResult pass straight through for paging. The result is
                // returned after Commit, and a throw anywhere above rolls the frame back in the
                // catch.
                System.Collections.Generic.IEnumerable<Evrenia.PayrollDAL.DTO.TLeave.TLeavePicklistDTO> lstLeavePicklist = LazyLoadingFrameDAL.ExceuteSelectQueryEnum<Evrenia.PayrollDAL.DTO.TLeave.TLeavePicklistDTO>(Query, LoginDTO, FirstNumber, MaxResult);

                LazyLoadingFrameDAL.Commit();
                return lstLeavePicklist;
            }
            catch (Exception ex)
            {
                if (LazyLoadingFrameDAL != null)
                    LazyLoadingFrameDAL.Rollback();
                throw ex;
            }
            finally
            {
                LazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, so it's
        /// becomes it''s. A null value yields an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string Value)
        {
            return Value == null ? "" : Value.Replace("'", "''");
        }

        /// <summary>
        /// Splits on commas, trims, drops empty entries and reparses each entry as a long, so only
        /// integer text reaches the IN list. For example, " 3, 007,,12" gives "3,7,12". A
        /// non-numeric entry makes Convert.ToInt64 throw FormatException, and a list of only commas
        /// gives "".
        /// </summary>
        private static string ToIdList(string Value)
        {
            return string.Join(",", Value.Split(',')
                .Select(s => s.Trim())
                .Where(s => s != "")
                .Select(s => Convert.ToInt64(s, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        #region Apply Picklist Search
        /// <summary>
        /// Maps the picklist's EmployeeId and PeriodId criteria onto the leavedetail and leave
        /// aliases of GetLeaveSelectList's query. A null CriteriaDTO returns sql unchanged.
        /// </summary>
        public string ApplyLeaveSelectList(string sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonFunctionFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();

            try
            {

                if (CriteriaDTO != null)
                {
                    string[,] ColumnNameArray =
                    {
                        { "EmployeeId", "leavedetail.EMPLOYEEID" },
                        { "PeriodId", "leave.PERIODID" }
                      };
                    sql = CommonFunctionFrameDAL.ApplyCriteria(sql, ColumnNameArray, CriteriaDTO, LoginDTO);
                }
                return sql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }

        }
        #endregion

        /// <summary>
        /// For one employee, returns each leave and detail date on or after the given leave date,
        /// with NUMBEROFDAYS summed. Results are limited to transaction types whose class matches
        /// the constant in the subquery. The query runs through GenericFrameDAL alone, so no frame
        /// Commit or Rollback happens here.
        /// </summary>
        public List<TLeavePicklistDTO> CheckLeaveDetailforEntries(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.GenericClassDAL.IGenericFrameDAL GenericFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateFrameDAL();
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonFunctionFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();
            try
            {
                string Query = "";

                string LeaveDate = "";
                string ValidTill = "";
                // -1 is what is passed for the unquoted :employeeid token when no employeeid
                // criterion is given.
                int EmployeeId = -1;
                // Defaults to 1, so the status-restricted query is used unless the caller
                // explicitly passes calledfromleavescreen as 0.
                int CalledFromLeaveScreen = 1;

                if (CriteriaDTO != null)
                {

                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "leavedate")
                            {
                                LeaveDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "validtill")
                            {
                                ValidTill = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeeid")
                            {
                                EmployeeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "calledfromleavescreen")
                            {
                                CalledFromLeaveScreen = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }

                // 0 selects the variant with no status test. Any other value uses the variant with
                // leave.Status in (0,1), the codes that GetTLeaveDetails labels Pending and Active
                // or Approved.
                if (CalledFromLeaveScreen == 0)
                {
                    // Only a lower bound on the detail date is tested. The sums are per leave and
                    // date once the GROUP BY below is appended.
                    Query = @"select  sum(leavedetail.NUMBEROFDAYS) DaysCount,
		         leave.LeaveId as Id, 
		         leave.LEAVENUMBER as LeaveNumber,
		         leavedetail.LEAVEDATE as LeaveDate 
		         from 
                 TLEAVEDETAIL leavedetail,
                 TLEAVE leave
                 where 1=1 and 
                 leave.LEAVEID=leavedetail.LEAVEID
                 and leavedetail.EMPLOYEEID=:employeeid
                 and leavedetail.LEAVEDATE >=':leavedate'        
                 and leave.BIZTRANSACTIONTYPEID in (select biztransactiontypeid from mbiztransactiontype where biztransactionclassid =-1399999955)
";
                }
                else
                {
                    Query = @"select  sum(leavedetail.NUMBEROFDAYS) DaysCount,
			leave.LeaveId as Id, 
			leave.LEAVENUMBER as LeaveNumber,
			leavedetail.LEAVEDATE as LeaveDate 
			from 
            TLEAVEDETAIL leavedetail,
            TLEAVE leave
            where 1=1 and 
            leave.LEAVEID=leavedetail.LEAVEID
            and leavedetail.EMPLOYEEID=:employeeid
            and leavedetail.LEAVEDATE >=':leavedate' 
            and leave.Status in (0,1)
            and leave.BIZTRANSACTIONTYPEID in (select biztransactiontypeid from mbiztransactiontype where biztransactionclassid =-1399999955)
";
                }

                // Names pair by index with FilterValue below, so any new token needs an entry at
                // the same position in both arrays.
                string[] FilterParameterName = new string[] {
     "leavedate"
    ,"validtill"
    ,"employeeid"

};
                Object[] FilterValue = new Object[] {
     LeaveDate
    ,ValidTill
    ,EmployeeId

};

                Query = CommonFunctionFrameDAL.ChangedByNamedParam(Query, FilterParameterName, FilterValue);
                // GROUP BY is appended after substitution and lists exactly the non-aggregated
                // SELECT columns, so SUM gives one total per leave and detail date. Two rows of
                // 0.5 for the same leave and date would give DaysCount 1.
                Query = Query + " group by leave.LeaveId, leave.LEAVENUMBER,leavedetail.LEAVEDATE";
                System.Collections.Generic.List<TLeavePicklistDTO> lstLeavePicklist = (System.Collections.Generic.List<Evrenia.PayrollDAL.DTO.TLeave.TLeavePicklistDTO>)GenericFrameDAL.ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.TLeave.TLeavePicklistDTO>(Query, LoginDTO, -1, -1);
                return lstLeavePicklist;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Maps EmployeeId, LeaveDate and ValidTill criteria onto leavedetail columns through
        /// ApplyCriteria. A null CriteriaDTO returns Hql unchanged, and the leavedetail alias
        /// matches the one used in CheckLeaveDetailforEntries's queries.
        /// </summary>
        public string ApplyCheckLeaveDetailforEntries(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonFunctionFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();
            try
            {

                if (CriteriaDTO != null)
                {
                    string[,] ColumnNameArray = {
                    { "EmployeeId", "leavedetail.EMPLOYEEID" },
                    { "LeaveDate", "leavedetail.LEAVEDATE" },
                    { "ValidTill", "leavedetail.VALIDTILL" }

                };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, ColumnNameArray, CriteriaDTO, LoginDTO);

                }
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                CommonFunctionFrameDAL = null;
            }

        }
    }
}

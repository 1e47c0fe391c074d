/*
 * Builds and runs the queries behind relieving records: their detail rows, settlement lines,
 * employee status changes, a search picklist, a clearance report and a printable report returned
 * as JSON. Each query method puts together the query text, then runs it through a criteria-mapping
 * method twice: once with the request's CriteriaDTO and once with the logged-in user's criteria.
 * It then executes the text on a data-access object and commits, or rolls back and rethrows on
 * failure. Methods share no state. The printing report chains into GetRelievingSalaryDetails,
 * which attaches salary lines to each header row before the whole list is serialized.
 */
namespace Evrenia.PayrollDAL.CustomeCode.Relieving
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
    using Evrenia.FrameworkDAL.DTO.Criteria;
    using Evrenia.FrameworkDAL.DTO.Login;
    using Evrenia.PayrollDAL.DTO.Relieving;
    using Evrenia.PayrollDAL.Poco;

    /// <summary>
    /// Holds no fields, so calls share nothing through the instance. Most methods open their own
    /// data-access object, while UpdateEmployeeRelievingStatus uses the one its caller passes in,
    /// and DeleteRelievingDetails only builds text.
    /// </summary>
    public class RelievingDAL : IRelievingDAL
    {
        #region Edit Screen
        /// <summary>
        /// Runs nothing: it returns DELETE statement text for the caller to execute. Because the
        /// argument is an int, the quoted value is only digits with an optional minus sign;
        /// RelievingId 42 gives "DELETE FROM TRELIEVINGDETAIL WHERE RELIEVINGID= '42'".
        /// </summary>
        public string DeleteRelievingDetails(int RelievingId)
        {
            try
            {
                string sDelQuery = " DELETE FROM TRELIEVINGDETAIL WHERE RELIEVINGID= '" + RelievingId.ToString() + "'";
                return sDelQuery;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        
        /// <summary>
        /// Runs one update on the Employee entity through the caller's GenericDal, so it joins
        /// whatever transaction the caller holds; this method neither commits nor rolls back. It
        /// sets ESIStatus and PFStatus to 2 and writes the same date into ESIEndDate, PFEndDate and
        /// DateOfResignation. The result is true whenever the update call returns; failures reach
        /// the caller as exceptions, never as false.
        /// </summary>
        public bool UpdateEmployeeRelievingStatus(int EmployeeId, DateTime DateforReliving, LoginDTO LoginDTO, IGenericLazyLoadingFrameDAL GenericDal)
        {
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            try
            {
                string DateForRelivingText = "";
                // Invariant culture keeps the separators fixed whatever the server locale. The
                // pattern leaves month and day unpadded and uses a 24-hour clock, so the ninth day
                // of the third month at half past two in the afternoon renders as yyyy/3/9
                // 14:30:00.
                DateForRelivingText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy/M/d HH:mm:ss}", DateforReliving);
                // The date placeholder appears three times and is written inside single quotes,
                // while the employee id placeholder is bare, so the two values land in the text in
                // different forms.
                string HqlEmployee = "UPDATE Employee employee SET \r\n             employee.ESIStatus=2,\r\n             employee.ESIEndDate=':dateforreliving',\r\n             employee.PFStatus=2,\r\n             employee.PFEndDate=':dateforreliving',\r\n             employee.DateOfResignation=':dateforreliving'\r\n            where employee.Id=:employeeid \r\n";

                // Names and values pair up by index: employeeid goes with EmployeeId and
                // dateforreliving with the formatted text. Both arrays must keep the same length
                // and order.
                string[] paramNames = new string[] { "employeeid", "dateforreliving" };
                object[] paramValues = { EmployeeId, DateForRelivingText };

                // The text returned by ChangedByNamedParam is what runs, so every placeholder must
                // already be in the query before this call.
                HqlEmployee = CommonFunction.ChangedByNamedParam(HqlEmployee, paramNames, paramValues);
                GenericDal.ExceuteUpdateHqlQuery(HqlEmployee, LoginDTO);
                
                return true;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunction = null;
            }
        }

        /// <summary>
        /// Returns the settlement lines of one relieving record. It joins TRELIEVINGSETTLEMENT to
        /// its TRELIEVING header for the relieving number and to MGCM twice: alias c for the amount
        /// type and alias D for the category. These are inner joins, so a line without a matching
        /// amount type or category row is dropped. The query has no ORDER BY, so the rows come back
        /// in whatever order the database produces.
        /// </summary>
        public List<RelievingSettlementDTO> GetRelievingSettlement(int ReleivingId, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL Generic = null;

            try
            {
                Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // The WHERE clause starts with 1=1 so that every real condition, including any
                // appended later, can be written uniformly as "and ...".
                string Hql = "select \r\n                    b.SETTLEMENTID as RelievingSettlementId,\r\n                    b.RELIEVINGID as RelievingId,\r\n                    a.RELIEVINGNUMBER as RelievingRelievingNumber,\r\n                    b.SLNO as RelievingSettlementSlno,\r\n                    b.OPERATIONTYPE as RelievingSettlementOperationType,\r\n                    b.SETTLEMENTAMOUNTTYPEID as SettlementAmountTypeId,\r\n                    c.gcmcode as SettlementAmountTypeCode,\r\n                    c.gcmname as SettlementAmountTypeName,\r\n                    b.AMOUNT as SettlementAmount,\r\n                    b.REMARKS as RelievingSettlementRemarks,\r\n\r\n                    D.gcmID as SettlementCategoryId,\r\n                    D.gcmcode as SettlementCategoryCode,\r\n                    D.gcmname as SettlementCategoryName\r\n                from \r\n                    TRELIEVING a,\r\n                    TRELIEVINGSETTLEMENT b,\r\n                    MGCM c,\r\n                    MGCM D\r\n                where\r\n                    1=1\r\n                    and a.RELIEVINGID=B.RELIEVINGID\r\n                    and b.SETTLEMENTAMOUNTTYPEID=c.GCMID\r\n                    and b.SETTLEMENTCATEGORYID=D.GCMID\r\n                    and B.RELIEVINGID =:releivingid \r\n";

                string[] paramNames = new string[] { "releivingid" };
                object[] paramValues = { ReleivingId };

                Hql = CommonFunction.ChangedByNamedParam(Hql, paramNames, paramValues);

                List<RelievingSettlementDTO> Settlement = Generic.ExceuteSelectQuery<RelievingSettlementDTO>(Hql, LoginDTO);

                // Commit runs on this read path too, closing the data-access object's transaction
                // before the list is returned.
                Generic.Commit();
                return Settlement;

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunction = null;
            }

        }
        #endregion Edit Screen

        #region SelectListRelieving
        /// <summary>
        /// Returns one page of relieving headers with employee code and name for a picklist.
        /// FirstNumber and MaxResult are passed to the paged query. The rows are filtered by both
        /// criteria sets and an optional free-text search, with the most recently modified first.
        /// </summary>
        public IEnumerable<RelievingPicklistDTO> GetSelectListRelieving(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL Generic = null;
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            try
            {
                Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                string RelievingNumber = "";
                string EmployeeCode = "";
                string EmployeeName = "";

                // Walks every section and attribute and compares lowercased field names, so
                // "RelievingNumber" and "RELIEVINGNUMBER" both match. If a field appears more than
                // once, the last occurrence wins. A null FieldName throws at ToLower, and a null
                // FieldValue becomes an empty string through Convert.ToString.
                if (CriteriaDTO != null)
                {
                    for (int SectionCounter = 0; SectionCounter < CriteriaDTO.SectionCriteriaList.Count; SectionCounter++)
                    {
                        for (int AttributesCounter = 0; AttributesCounter < CriteriaDTO.SectionCriteriaList[SectionCounter].AttributesCriteriaList.Count; AttributesCounter++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[SectionCounter].AttributesCriteriaList[AttributesCounter].FieldName.ToLower() == "relievingnumber")
                            {
                                RelievingNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[SectionCounter].AttributesCriteriaList[AttributesCounter].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[SectionCounter].AttributesCriteriaList[AttributesCounter].FieldName.ToLower() == "code")
                            {
                                EmployeeCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[SectionCounter].AttributesCriteriaList[AttributesCounter].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[SectionCounter].AttributesCriteriaList[AttributesCounter].FieldName.ToLower() == "name")
                            {
                                EmployeeName = Convert.ToString(CriteriaDTO.SectionCriteriaList[SectionCounter].AttributesCriteriaList[AttributesCounter].FieldValue);
                            }

                        }
                    }
                }

                string Hql = "";

                Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

                // SettlementType is decoded in SQL: 0 gives 'Not Applicable', 1 gives 'With
                // Salary', and any other value, null included, falls to the ELSE text.
                Hql = "select\r\n                a.RELIEVINGID\t\tas Id,\r\n                a.RELIEVINGNUMBER\tas RelievingNumber,\r\n                a.SEPARATIONDATE\tas SeperationDate,\r\n                b.EMPLOYEECODE\t\tas Code,\r\n                b.EMPLOYEENAME\t\tas Name,\r\n                case a.SETTLEMENTTYPE when 0 then 'Not Applicable' when 1 then 'With Salary' else 'Seperate Process' end as SettlementType\r\n             from\r\n                TRELIEVING a,\r\n                MEMPLOYEE b\r\n             where\r\n                1=1\r\n                and a.EMPLOYEEID=b.EMPLOYEEID\r\n";

                // The request criteria are applied first, then LoginDTO.UserCriteriaDTO, so both
                // sets pass through the same field-to-column mapping in ApplySelectListRelieving.
                // A null LoginDTO throws here.
                Hql = ApplySelectListRelieving(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplySelectListRelieving(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // With no search text the clause is "and (1=1)" and keeps every row. Otherwise it
                // starts from 1=0 and ORs each non-empty term, so a row matches when any one field
                // contains its term. RelievingNumber "RV" with EmployeeName "ab'c" gives "and (1=0
                // or a.RELIEVINGNUMBER like '%RV%' or b.EMPLOYEENAME like '%ab''c%')", with single
                // quotes doubled.
                bool NoSearchText = string.IsNullOrEmpty(RelievingNumber) && string.IsNullOrEmpty(EmployeeCode) && string.IsNullOrEmpty(EmployeeName);
                Hql = Hql + "and (" + (NoSearchText ? "1=1" : "1=0")
                    + (string.IsNullOrEmpty(RelievingNumber) ? "" : " or a.RELIEVINGNUMBER like '%" + (RelievingNumber ?? "").Replace("'", "''") + "%'")
                    + (string.IsNullOrEmpty(EmployeeCode) ? "" : " or b.EMPLOYEECODE like '%" + (EmployeeCode ?? "").Replace("'", "''") + "%'")
                    + (string.IsNullOrEmpty(EmployeeName) ? "" : " or b.EMPLOYEENAME like '%" + (EmployeeName ?? "").Replace("'", "''") + "%'")
                    + ") ";

                // Ordering goes on last because all criteria and search conditions must come
                // before ORDER BY.
                Hql += " order by a.MODIFIEDON  desc ";

                IEnumerable<RelievingPicklistDTO> SelectListRelieving = Generic.ExceuteSelectQueryEnum<RelievingPicklistDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                Generic.Commit();
                return SelectListRelieving;
            }
            catch (Exception Ex)
            {
                // Rollback is attempted only when a data-access object exists; the original
                // exception is then rethrown to the caller.
                if (Generic != null)
                {
                    Generic.Rollback();
                }

                throw Ex;
            }
            finally
            {
                Generic = null;
                CommonFunction = null;
            }
        }

        /// <summary>
        /// Maps two criteria field names onto columns of alias a, which the picklist query binds to
        /// TRELIEVING. Any query passed here must use that alias. Null criteria return the text
        /// unchanged.
        /// </summary>
        private string ApplySelectListRelieving(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria field name (left) with the query column it
                    // restricts (right), and ApplyCriteria receives the whole table.
                    string[,] HqlApplyArray = new string[,] 
                    {
                        {"BizTransactionTypeId", "a.BIZTRANSACTIONTYPEID"},
                        {"OUId","a.OUID"}
                    };

                    Hql = CommonFunction.ApplyCriteria(Hql, HqlApplyArray, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunction = null;
            }
        }
        #endregion SelectListRelieving

        #region Relieving Employee Clearence Report
        /// <summary>
        /// Builds the clearance report: one row per clearance item of each relieving record. Each
        /// row is joined to the employee, their department, the clearance list entry, the approving
        /// department and its head, the reporting employee, and the designation and work-type
        /// names, and sorted by department code then employee code. All joins are inner, so an
        /// employee with no matching reporting-to or department-head row drops out. When Count is
        /// true, it returns a single DTO holding the total instead of rows.
        /// </summary>
        public List<EmployeeClearenceReportDTO> GetEmployeeClearenceReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL Generic = null;

            try
            {
                string Hql = "";
                string Language = "";

                Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // ApprovalStatus and RelievingStatus share one decoding: 0 gives 'Yes', 1 gives
                // 'No', anything else gives 'NA'. SettlementType gives 'NA' for 0, 'With Salary'
                // for 1, and the ELSE text otherwise.
                Hql = "select\r\n              a.relievingid as RelievingId,\r\n                d.departmentcode as DepartmentCode,\r\n                d.departmentname as DepartmentName,\r\n                c.employeecode as EmployeeCode,\r\n                c.employeename as EmployeeName,\r\n                c.DATEOFRESIGNATION as DateofResignation,\r\n                c.DATEOFJoining as DOJ,\r\n                a.Remarks as RelievingRemarks,\r\n                b.remarks as Remarks,\r\n                f.remarks as NOCRemarks,\r\n                f.particulars as Particulars,\r\n                e.departmentcode as ApprovalDepartmentCode,\r\n                e.departmentname as ApprovalDepartmentName,\r\n                b.SLNO as SlNo,\r\n                case when b.STATUS =0 then 'Yes'\r\n                     when b.STATUS =1 then 'No'\r\n                     else 'NA'\r\n                     end as ApprovalStatus,\r\n                desg.GCMNAME as  Designation,\r\n                wt.GCMNAME as WorkTypeName,\r\n                a.SETTLEMENTAMOUNT AS SettlementAmount,         \r\n                a.RELIEVINGNUMBER as RelievingNumber,\r\n                a.RELIEVINGDATE as RelievingDate,\r\n                a.DATEOFINTIMATION as DateOfIntimation,\r\n                a.DATEOFRELIVING as RelievingDate,\r\n                a.REFERENCENUMBER as ReferenceNumber,\r\n                a.REFERENCEDATE as ReferenceDate,\r\n                a.REASON as Reason,\r\n                case when a.SETTLEMENTTYPE =0 then 'NA'\r\n                      when a.SETTLEMENTTYPE =1 then 'With Salary'\r\n                      else 'Seperate Process'\r\n                      end as SettlementType,\r\n                case when a.RELIEVINGSTATUS =0 then 'Yes'\r\n                      when a.RELIEVINGSTATUS =1 then 'No'\r\n                      else 'NA'\r\n                      End as RelievingStatus,\r\n                C.SEX as Sex,\r\n                C.MARITALSTATUS as MaritalStatus,\r\n                c.REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,\r\n                rpt.employeecode as ReportingToEmployeeCode,\r\n                rpt.employeename as ReportingToEmployeeName,\r\n\t\t\t\trpt.PRIMARYEMAILID as ReportingToMailId,\r\n\t\t\t\te.DEPARTMENTHEADID as DepartmentHeadId,\r\n\t\t\t\tdpthead.employeecode as HeadDepartmentCode,\r\n\t\t\t\tdpthead.employeename as HeadDepartmentName,\r\n\t\t\t\tdpthead.PRIMARYEMAILID as HeadMailId,\r\n\t\t\t\ta.NOTICEPERIOD as NoticePeriod,\r\n\t\t\t\ta.OTHERDAYS as  OtherDays,\r\n\t\t\t\ta.PAYFORDAYS as PayForDays,\r\n\t\t\t\ta.RECOVERYDAYS as RecoveryDays,\r\n\t\t\t\ta.SALARYFORDAYS as SalaryDays,\r\n\t\t\t\ta.TERMINATIONDAYS as TerminationDays\r\n\r\n             from \r\n\t\t\t\ttrelieving a,trelievingdetail b,mbiztransactiontype biz,\r\n                memployee c,\r\n                mdepartment d,\r\n                mnoclistdetail f,\r\n                mdepartment e,\r\n                MGCM desg,\r\n                MGCM wt,\r\n                memployee rpt,\r\n                memployee dpthead\r\n             where 1=1\r\n                and a.relievingid=b.relievingid\r\n                and a.BIZTransactionTypeId=biz.BIZTransactionTypeId\r\n                and a.employeeid=c.employeeid\r\n                and c.REPORTINGTOEMPLOYEEID=rpt.employeeid\r\n                and b.noclistdetailid=f.noclistdetailid\r\n                and c.departmentid=d.departmentid\r\n                and f.departmentid=e.departmentid\r\n                and desg.GCMID =c.DESIGNATIONID \r\n                and wt.GCMID =c.WORKTYPEID \r\n                and dpthead.employeeid=e.DEPARTMENTHEADID \r\n";

                Hql = ApplyEmployeeClearenceReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyEmployeeClearenceReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Appended without a leading space, so it relies on the text before it ending in
                // whitespace, as the base query's trailing line break does.
                Hql = Hql+ "order by d.departmentcode,c.employeecode\r\n";

                if (!Count)
                {
                    List<EmployeeClearenceReportDTO> RelievingEmployeeClearenceReportDTO = Generic.ExceuteSelectQuery<EmployeeClearenceReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                    for (int RowCount = 0; RowCount < RelievingEmployeeClearenceReportDTO.Count; RowCount++)
                    {
                        // ToString is given no culture here, so the three-letter month
                        // abbreviations follow the current thread culture.
                        RelievingEmployeeClearenceReportDTO[RowCount].RelievingDateStringFormat = RelievingEmployeeClearenceReportDTO[RowCount].RelievingDate.ToString("dd-MMM-yyyy");
                        RelievingEmployeeClearenceReportDTO[RowCount].DateofResignationStringFormat = RelievingEmployeeClearenceReportDTO[RowCount].DateofResignation.ToString("dd-MMM-yyyy");
                        RelievingEmployeeClearenceReportDTO[RowCount].DateOfIntimationStringFormat = RelievingEmployeeClearenceReportDTO[RowCount].DateOfIntimation.ToString("dd-MMM-yyyy");

                        // Sex 0 gives "Mr.". Otherwise MaritalStatus 0 or 3 gives "Miss." and 1 or
                        // 2 gives "Mrs.", while any other value leaves the salutation empty. For
                        // example, Sex 1 with MaritalStatus 2 yields "Mrs.".
                        string Salutation = "";
                        if (RelievingEmployeeClearenceReportDTO[RowCount].Sex == 0)
                        {
                            Salutation = "Mr.";
                        }
                        else
                        {
                            if (RelievingEmployeeClearenceReportDTO[RowCount].MaritalStatus == 0)
                            {
                                Salutation = "Miss.";
                            }
                            else if (RelievingEmployeeClearenceReportDTO[RowCount].MaritalStatus == 1)
                            {
                                Salutation = "Mrs.";
                            }
                            else if (RelievingEmployeeClearenceReportDTO[RowCount].MaritalStatus == 2)
                            {
                                Salutation = "Mrs.";
                            }
                            else if (RelievingEmployeeClearenceReportDTO[RowCount].MaritalStatus == 3)
                            {
                                Salutation = "Miss.";
                            }
                        }
                        RelievingEmployeeClearenceReportDTO[RowCount].Salutation = Salutation;
                    }

                    Generic.Commit();

                    return RelievingEmployeeClearenceReportDTO;
                }
                else
                {
                    List<EmployeeClearenceReportDTO> RelievingEmployeeClearenceReportDTO = new List<EmployeeClearenceReportDTO>();
                    EmployeeClearenceReportDTO RowCountDTO = new EmployeeClearenceReportDTO();
                    // In count mode FirstNumber and MaxResult are not used; the caller gets a
                    // one-element list whose NumberOfRecords holds the total for the filtered,
                    // ordered query.
                    int TotalCount = Generic.TotalCountSql(Hql, LoginDTO, false);
                    RowCountDTO.NumberOfRecords = TotalCount;
                    RelievingEmployeeClearenceReportDTO.Add(RowCountDTO);

                    Generic.Commit();

                    return RelievingEmployeeClearenceReportDTO;
                }
            }
            catch (Exception Ex)
            {
                if (Generic != null)
                {
                    Generic.Rollback();
                }

                throw Ex;
            }
            finally
            {
                Generic = null;
            }
        }

        public string ApplyEmployeeClearenceReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] HqlApplyArray = new string[,] 
            {
                {"PeriodFromDate", "a.RelievingDate"},
                {"PeriodToDate", "a.RelievingDate"},
                {"OUId", "a.OUId"},
                {"EmployeeId","a.employeeid"},
                {"DesignationId","c.designationid"},
                {"DepartmentId","c.departmentid"},
                {"WorkTypeId","c.WorkTypeId"},
                {"RelievingId","a.RelievingId"},
                {"FromDocumentNumber","a.RELIEVINGNUMBER"},
                {"ToDocumentNumber","a.RELIEVINGNUMBER"},
                {"FromDocumentId","a.RelievingId"},
                {"ToDocumentId","a.RelievingId"},
                {"BizTransactionId", "biz.BIZTransactionId"},
                {"BIZTransactionTypeId", "a.BIZTransactionTypeId"},       
                {"BIZTransactionClassId", "biz.BIZTransactionClassId"},           
                {"BIZTransactionSubClassId", "biz.BIZTransactionSubClassId"}
            };

                    Hql = CommonFunction.ApplyCriteria(Hql, HqlApplyArray, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunction = null;
            }
        }

        #endregion Relieving Employee Clearence Report

        #region RelievingPrintingReport

        /// <summary>
        /// Produces the printable relieving report as a JSON string, or in count mode the row total
        /// as a string. It reads filters from the first criteria section. ReportType 1 selects
        /// employees by resignation date range, and any other value selects relieving ids in a
        /// From/To range. It loads the header rows, then the clearance items and settlement lines
        /// for the same range, and hands them out to headers by RelievingId.
        /// GetRelievingSalaryDetails then adds salary lines and serializes the list.
        /// </summary>
        public string GetRelievingPrintingReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL Generic = null;

            try
            {
                string Hql = "";
                string RelievingId = "";
                string EmployeeId = "";
                string PayPeriodId = "";
                string FromDocumentId = "";
                string ToDocumentId = "";
                string PeriodFromDate = "";
                string PeriodToDate = "";
                int ReportType = 0;

                // A null CriteriaDTO stops the report with a NotFoundException carrying
                // ExceptionMessages.UNID0172 before any data-access object is created.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }
                if (CriteriaDTO != null)
                {
                    // Only SectionCriteriaList[0] is read, so an empty section list throws here,
                    // and filters placed in later sections are ignored by this loop.
                    for (int AttributesCounter = 0; AttributesCounter < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; AttributesCounter++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldName.ToLower() == ("RelievingId").ToLower())
                        {
                            RelievingId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldName.ToLower() == ("EmployeeId").ToLower())
                        {
                            EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldName.ToLower() == ("PayPeriodId").ToLower())
                        {
                            PayPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldName.ToLower() == ("FromDocumentId").ToLower())
                        {
                            // The value goes through Convert.ToInt64 and back to text. A
                            // non-numeric value throws a FormatException, "007" becomes "7", and a
                            // null value becomes "0".
                            FromDocumentId = Convert.ToString(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldValue));
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldName.ToLower() == ("ToDocumentId").ToLower())
                        {
                            ToDocumentId = Convert.ToString(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldValue));
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldName.ToLower() == ("ReportType").ToLower())
                        {
                            // ReportType stays 0 when the field is absent; only the value 1
                            // switches the queries to the resignation-date filter.
                            ReportType = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldName.ToLower() == ("PeriodToDate").ToLower())
                        {
                            // The value is turned into a date by FromEpoch and rendered as
                            // yyyy/MM/dd with invariant culture. Month and day are zero-padded and
                            // the time of day is dropped.
                            PeriodToDate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldName.ToLower() == ("PeriodFromDate").ToLower())
                        {
                            PeriodFromDate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[AttributesCounter].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                }

                Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // ServedDays counts inclusively: datediff in days plus 1, so intimation and
                // resignation on the same day give 1, and on consecutive days give 2.
                // ServicePeriod is blank when the resignation date equals either of the two
                // literal timestamps in the CASE; otherwise it joins the year, month and day parts
                // from GETAGESPLIT into text such as "3 Years 2 Months 10 Days ". Rows with
                // RELIEVINGID -1 are excluded.
                Hql = "select \r\n                a.RELIEVINGID as RelievingId,\r\n                a.RELIEVINGNUMBER  as  RelievingNumber,\r\n                a.RELIEVINGDATE as RelievingDate,\r\n                a.employeeid as EmployeeId,\r\n                c.EMPLOYEECODE as EmployeeCode,\r\n                c.EMPLOYEENAME as EmployeeName,\r\n                c.DATEOFJOINING AS DOJ,\r\n                c.DATEOFRESIGNATION AS DateofResignation,\r\n                g.GCMNAME as Designation,\r\n                a.DATEOFINTIMATION as DateOfIntimation,\r\n                a.DATEOFRELIVING as DateofReliving,\r\n                a.DAYSREMARKS as RelievingRemarks,\r\n                a.NOTICEPERIOD as NoticePeriod,\r\n                a.OTHERDAYS as  OtherDays,\r\n                a.PAYFORDAYS as PayForDays,\r\n                a.RECOVERYDAYS as RecoveryDays,\r\n                a.SALARYFORDAYS as SalaryDays,\r\n                a.TERMINATIONDAYS as TerminationDays,\r\n                a.SETTLEMENTAMOUNT as SettlementAmount,\r\n                p.PAYPERIODCODE as PayPeriodCode,\r\n                p.PAYPERIODNAME as PayPeriodName,\r\n                c.PAYCONFIGURATIONID as PayConfigurationId,\r\n                w.GCMNAME as WorkTypeName,\r\n                c.SALARYGRADEID as SalaryGradeId,\r\n                salgrad.GCMCODE as SalaryGradeCode,\r\n                salgrad.GCMNAME as SalaryGradeName,\r\n                d.DEPARTMENTNAME as DepartmentCode,\r\n                d.DEPARTMENTNAME as DepartmentName,\r\n                mb.BANKBRANCHNAME as BranchName,\r\n                bank.GCMNAME as BankName,\r\n                mb.IFSC as IFSC,\r\n                c.AccountNumber as AccountNumber,\r\n                ou.DISPLAYNAME as OUDisplayName,\r\n                datediff(DAY,a.DATEOFINTIMATION,c.DATEOFRESIGNATION)+1 as ServedDays,            \r\n                case \r\n                when c.DATEOFRESIGNATION ='9999-12-30 00:00:00.000' then ' ' \r\n                when c.DATEOFRESIGNATION ='9999-12-31 00:00:00.000' then ' ' \r\n                else cast (bb.years as Varchar) +' Years ' +cast (bb.months as Varchar) +' Months ' +cast (bb.days as Varchar) +' Days '  end  ServicePeriod, \r\n                Case when a.RelievingStatus=0 then 'Completed'\r\n                when a.RelievingStatus=1 then 'Pending' end as RelievingStatus\r\n                from TRELIEVING a,MEMPLOYEE c\r\n                outer apply(select * from DBO.GETAGESPLIT(-1,c.DATEOFJOINING,c.DATEOFRESIGNATION))bb,\r\n                MGCM g,MPAYPERIOD p,MGCM w,MDEPARTMENT d,MBANKBRANCH mb,MGCM bank,MORGANIZATIONUNIT ou,MGCM salgrad\r\n                where 1=1\r\n                and a.EMPLOYEEID =c.EMPLOYEEID \r\n                and c.DESIGNATIONID =g.GCMid\r\n                and a.RELIEVINGID <>-1\r\n                and a.PAYPERIODID =p.PAYPERIODID \r\n                and c.WORKTYPEID   =w.GCMID \r\n                and c.DEPARTMENTID=d.DEPARTMENTID \r\n                and c.employeeBANKBRANCHID =mb.BANKBRANCHID\r\n                and C.SALARYGRADEID = salgrad.GCMID\r\n                and mb.BANKID =bank.GCMID  \r\n                and a.OUID =ou.OUID\r\n";
                if (ReportType == 1)
                {
                    Hql = Hql + "and c.DATEOFRESIGNATION>=':periodfromdate'\r\n";
                    Hql = Hql + "and c.DATEOFRESIGNATION<=':periodtodate'\r\n";
                }
                else
                {
                    Hql = Hql + "and a.RELIEVINGID >= (:fromdocumentid)\r\n";
                    Hql = Hql + "and a.RELIEVINGID <= (:todocumentid)\r\n";
                }

                // The criteria filters are appended after the range filter and before
                // substitution, so their conditions also go through ChangedByNamedParam below.
                Hql = ApplyRelievingPrintingReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyRelievingPrintingReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Values pair with names by index. The same two arrays are reused for the
                // clearance-item and settlement queries, so those texts must use the same
                // placeholder names.
                string[] paramNames = new string[] { "relievingid", "fromdocumentid", "todocumentid", "periodfromdate", "periodtodate", "reporttype" };
                object[] paramValues = { RelievingId, FromDocumentId, ToDocumentId, PeriodFromDate, PeriodToDate, ReportType };

                Hql = CommonFunction.ChangedByNamedParam(Hql, paramNames, paramValues);


                if (!Count)
                {
                    // Paging applies only to these header rows. The item and settlement queries
                    // below fetch every row in the range without paging, and each header then
                    // keeps only the rows whose RelievingId matches its own.
                    IList<RelievingPrintingReportDTO> RelievingPrintingReportDTOs = Generic.ExceuteSelectQuery<RelievingPrintingReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                    for (int i = 0; i < RelievingPrintingReportDTOs.Count; i++)
                    {
                        // SettlementAmount becomes text through Convert.ToString in the current
                        // culture before ChangeToWords receives it with the "INR" code.
                        RelievingPrintingReportDTOs[i].SettlementAmountInWords = CommonFunction.ChangeToWords(Convert.ToString(RelievingPrintingReportDTOs[i].SettlementAmount), "INR");

                        RelievingPrintingReportDTOs[i].DateofResignationStringFormat = RelievingPrintingReportDTOs[i].DateofResignation.ToString("dd-MMM-yyyy");
                    }

                    // With no header rows, the two follow-up queries are skipped and an empty list
                    // goes on to serialization.
                    if (RelievingPrintingReportDTOs.Count > 0)
                    {

                        Hql = " select\r\n                a.RELIEVINGID as RelievingId,\r\n                d.PARTICULARS as Particulars,\r\n                b.TOCOLLECT as ToCollect,\r\n                b.TOPAY as ToPay\r\n\r\n                from TRELIEVING a, TRELIEVINGDETAIL b,MEMPLOYEE c, MNOCLISTDETAIL d\r\n                where 1=1\r\n                and a.RELIEVINGID =b.RELIEVINGID\r\n                and a.EMPLOYEEID = c.EMPLOYEEID\r\n                and b.NOCLISTDETAILID = d.NOCLISTDETAILID\r\n                and a.RELIEVINGID<>-1\r\n";

                        if (ReportType == 1)
                        {
                          
                            Hql = Hql + "and c.DATEOFRESIGNATION>=':periodfromdate'\r\n";
                            Hql = Hql + "and c.DATEOFRESIGNATION<=':periodtodate'\r\n";
                        }
                        else
                        {
                            Hql = Hql + "and a.RELIEVINGID >= (:fromdocumentid)\r\n";
                            Hql = Hql + "and a.RELIEVINGID <= (:todocumentid)\r\n";
                        }

                        Hql = CommonFunction.ChangedByNamedParam(Hql, paramNames, paramValues);

                        List<RelievingPrintingDetailReportDTO> RelievingPrintingDetailReportDTOs = Generic.ExceuteSelectQuery<RelievingPrintingDetailReportDTO>(Hql, LoginDTO);
                        for (int i = 0; i < RelievingPrintingReportDTOs.Count; i++)
                        {

                            // FindAll runs the delegate immediately, while i still indexes the
                            // current header. Every header scans the whole item list, so the cost
                            // grows with headers times items.
                            RelievingPrintingReportDTOs[i].RelievingDetailReportArray = RelievingPrintingDetailReportDTOs.FindAll(delegate (RelievingPrintingDetailReportDTO DTO) { return DTO.RelievingId == RelievingPrintingReportDTOs[i].RelievingId; });

                        }

                        // Fetches settlement lines with MGCM names for their category (g) and
                        // amount type (p). The range filter below mirrors the header query, so
                        // every header in range can find its lines.
                        Hql = "select\r\n                a.RELIEVINGID as RelievingId,\r\n                b.AMOUNT as Amount,\r\n                b.OPERATIONTYPE as OperationType,\r\n                b.REMARKS as Remarks,\r\n                g.GCMNAME as Category,\r\n                p.GCMNAME as Particulars\r\n                from TRELIEVING a,TRELIEVINGSETTLEMENT b,MGCM g,MGCM p,MEMPLOYEE c\r\n                where 1=1\r\n                and a.RELIEVINGID =b.RELIEVINGID\r\n                and a.EMPLOYEEID =c.EMPLOYEEID \r\n                and g.GCMID =b.SETTLEMENTCATEGORYID \r\n                and p.GCMID =b.SETTLEMENTAMOUNTTYPEID\r\n";

                        if (ReportType == 1)
                        {
                          
                            Hql = Hql + "and c.DATEOFRESIGNATION>=':periodfromdate'\r\n";
                            Hql = Hql + "and c.DATEOFRESIGNATION<=':periodtodate'\r\n";
                        }
                        else
                        {
                            Hql = Hql + "and a.RELIEVINGID >= (:fromdocumentid)\r\n";
                            Hql = Hql + "and a.RELIEVINGID <= (:todocumentid)\r\n";
                        }

                        Hql = CommonFunction.ChangedByNamedParam(Hql, paramNames, paramValues);
                        List<RelievingPrintingSettlementDTO> RelievingPrintingSettlementDTOs = Generic.ExceuteSelectQuery<RelievingPrintingSettlementDTO>(Hql, LoginDTO);
                        for (int i = 0; i < RelievingPrintingReportDTOs.Count; i++)
                        {
                            RelievingPrintingReportDTOs[i].RelievingPrintingSettlementArray = RelievingPrintingSettlementDTOs.FindAll(delegate (RelievingPrintingSettlementDTO DTO) { return DTO.RelievingId == RelievingPrintingReportDTOs[i].RelievingId; });

                        }

                    }

                    string Val = "";


                    // The JSON returned by GetRelievingSalaryDetails becomes this method's result.
                    // That method opens its own data-access object for its reads.
                    Val = GetRelievingSalaryDetails(PayPeriodId, RelievingPrintingReportDTOs, FirstNumber, MaxResult, CriteriaDTO, Generic, LoginDTO);



                    Generic.Commit();
                    return Val;

                }
                else
                {
                    List<RelievingPrintingReportDTO> RelievingPrintingReportDTOs = new List<RelievingPrintingReportDTO>();
                    RelievingPrintingReportDTO RowCount = new RelievingPrintingReportDTO();
                    // In count mode the total is taken from the header query after criteria and
                    // substitution, and is returned as plain digits rather than JSON.
                    int TotalCount = Generic.TotalCountSql(Hql, LoginDTO);
                    Generic.Commit();
                    string Val = TotalCount.ToString();
                    return Val;
                }

            }
            catch (Exception Ex)
            {
                if (Generic != null)
                {
                    Generic.Rollback();
                }
                throw Ex;
            }
            finally
            {
                Generic = null;
            }

        }

        /// <summary>
        /// Maps eight criteria field names onto columns of alias a, which the header query binds to
        /// TRELIEVING. The From/To document pairs each share one column, and ApplyCriteria receives
        /// the whole table.
        /// </summary>
        public string ApplyRelievingPrintingReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] HqlApplyArray = new string[,] 
                {
                    {"OUId","a.OUId"},
                    {"EmployeeId","a.EmployeeId"},
                    {"FromDocumentId","a.RELIEVINGID"},
                    {"ToDocumentId","a.RELIEVINGID"},
                    {"FromDocumentNumber","a.RELIEVINGnumber"},
                    {"ToDocumentNumber","a.RELIEVINGnumber"},
                    {"BIZTransactionTypeId","a.BIZTransactionTypeId"},
                    {"RelievingStatus","a.RelievingStatus"}
                   
                };

                    Hql = CommonFunction.ApplyCriteria(Hql, HqlApplyArray, CriteriaDTO, LoginDTO);

                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunction = null;
            }
        }


        /// <summary>
        /// For each header row, it loads the row's PayConfiguration by PayConfigurationId. It
        /// builds two CASE expressions from the configuration's detail lines and splices them into
        /// a grouped salary query for that employee. The results are stored in the row's
        /// RelievingPrintingSalaryArray. Each row costs one Get and one query. At the end the whole
        /// list, with everything attached earlier, is serialized to JSON.
        /// </summary>
        private string GetRelievingSalaryDetails(string PayPeriodId, IList<RelievingPrintingReportDTO> RelievingPrintingReportDTOs, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, IGenericLazyLoadingFrameDAL Generic, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            string Hql = "";
            ArrayList Payexceptionemployees = new ArrayList();
            IGenericLazyLoadingFrameDAL GenericExc = null;
            try
            {
                GenericExc = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // loop starts
                for (int i = 0; i < RelievingPrintingReportDTOs.Count; i++)
                {
                    // FieldName and DisplayName are chosen by FIELDTYPE: 0 reads
                    // MADDITIONDEDUCTION, 1 reads MFORMULA, 2 uses the detail row's own code or
                    // ACTUALFIELDNAME, 3 reads the joined MGCM row, and any other type falls back
                    // to FIELDCODE. :addonreplacement, :actualreplacement and :employeeid are
                    // swapped in below.
                    Hql = "select \r\n                  payconfigurationdetail.slno as PayConfigurationDetailSlNo,\r\n                  payconfigurationdetail.FIELDTYPE as PayConfigurationDetailFieldType ,\r\n                  payconfigurationdetail.OPERATIONTYPE as PayConfigurationDetailOperationType,\r\n                  case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME  \r\n                  else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName \r\n                  else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE \r\n                  else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname\r\n                  else payconfigurationdetail.FIELDCODE end  end   end  end As FieldName,\r\n                  case when payconfigurationdetail.FIELDTYPE=0 then addded.DISPLAYNAME \r\n                  else  case when payconfigurationdetail.FIELDTYPE=1 then formula.PRINTINGNAME \r\n                  else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.ACTUALFIELDNAME \r\n                  else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname\r\n                  else payconfigurationdetail.FIELDCODE end  end   end  end As DisplayName,\r\n                  :addonreplacement  ,:actualreplacement\r\n            from TPAYPROCESS a,TPAYPROCESSADDON payprocessaddon,\r\n                   MPAYCONFIGURATIONDETAIL payconfigurationdetail\r\n                   left outer join MADDITIONDEDUCTION addded on(payconfigurationdetail.fieldcode=addded.FIELDCODE and payconfigurationdetail.FIELDTYPE=0 )\r\n                   left outer join MFORMULA formula on(payconfigurationdetail.fieldcode=formula.FormulaCode and payconfigurationdetail.FIELDTYPE=1 )\r\n                   left outer join MGCM adv on(payconfigurationdetail.fieldcode=adv.GCMCODE   and adv.GCMTYPEID=-1399999983 and payconfigurationdetail.FIELDTYPE=3)\r\n            where 1=1\r\n            and  a.PAYPROCESSID =payprocessaddon.PAYPROCESSID \r\n            and a.PAYCONFIGID=payconfigurationdetail.PAYCONFIGURATIONID\r\n            and a.PAYPERIODID in (-4)\r\n            and a.employeeid in (:employeeid) \r\n";

                    string AddonPrintFieldName = "";
                    string ActualPrintFieldName = "";
                    PayConfiguration PayConfiguration = GenericExc.Get<PayConfiguration>(RelievingPrintingReportDTOs[i].PayConfigurationId, LoginDTO);

                    // The FieldValue expression picks a TPAYPROCESSADDON column by field code:
                    // type 0 uses the code as the column name, type 1 prefixes F_, and type 3
                    // prefixes A_. Lines of other types add no branch, so their FieldValue comes
                    // out null. Lines BASIC (type 0) and HRA (type 1) give "sum(case
                    // payconfigurationdetail.Fieldcode when 'BASIC' then payprocessaddon.BASIC
                    // when 'HRA' then payprocessaddon.F_HRA end) AS FieldValue".
                    AddonPrintFieldName = "sum(case payconfigurationdetail.Fieldcode \r\n";
                    ActualPrintFieldName = "case payconfigurationdetail.ACTUALFIELDNAME \r\n";

                    for (int Count = 0; Count < PayConfiguration.PayConfigurationDetailArray.Count; Count++)
                    {
                        if (PayConfiguration.PayConfigurationDetailArray[Count].FieldType == 0)
                        {
                            AddonPrintFieldName = AddonPrintFieldName + " when '" + PayConfiguration.PayConfigurationDetailArray[Count].FieldCode + "' then payprocessaddon." + PayConfiguration.PayConfigurationDetailArray[Count].FieldCode;
                        }
                        else if (PayConfiguration.PayConfigurationDetailArray[Count].FieldType == 1)
                        {
                            AddonPrintFieldName = AddonPrintFieldName + " when '" + PayConfiguration.PayConfigurationDetailArray[Count].FieldCode + "' then payprocessaddon.F_" + PayConfiguration.PayConfigurationDetailArray[Count].FieldCode;
                        }
                        else if (PayConfiguration.PayConfigurationDetailArray[Count].FieldType == 3)
                        {

                            AddonPrintFieldName = AddonPrintFieldName + " when '" + PayConfiguration.PayConfigurationDetailArray[Count].FieldCode + "' then payprocessaddon.A_" + PayConfiguration.PayConfigurationDetailArray[Count].FieldCode;
                        }
                    }
                    if (PayConfiguration.PayConfigurationDetailArray.Count > 0)
                    {
                        AddonPrintFieldName = AddonPrintFieldName + " end) AS FieldValue";
                    }


                    // The ActualFieldValue expression is built the same way but keyed on
                    // ActualFieldType and ACTUALFIELDNAME. A blank or null name adds a branch that
                    // yields the constant 0 instead of a column. It is later wrapped as "max(cast(
                    // case ... when 'BASIC' then payprocessaddon.BASIC end as Numeric(18,4))  ) AS
                    // ActualFieldValue", with balanced parentheses.
                    for (int Count = 0; Count < PayConfiguration.PayConfigurationDetailArray.Count; Count++)
                    {
                        if (PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldType == 0)
                        {
                            if (PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName == "" || PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName == null)
                            {
                                ActualPrintFieldName = ActualPrintFieldName + " when '" + PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName + "' then 0 ";
                            }
                            else
                            {
                                ActualPrintFieldName = ActualPrintFieldName + " when '" + PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName + "' then payprocessaddon." + PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName;
                            }
                        }
                        else if (PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldType == 1)
                        {
                            if (PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName == "" || PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName == null)
                            {
                                ActualPrintFieldName = ActualPrintFieldName + " when '" + PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName + "' then 0";
                            }
                            else
                            {
                                ActualPrintFieldName = ActualPrintFieldName + " when '" + PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName + "' then payprocessaddon.F_" + PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName;
                            }
                        }
                        else if (PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldType == 3)
                        {
                            if (PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName == "" || PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName == null)
                            {
                                ActualPrintFieldName = ActualPrintFieldName + " when '" + PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName + "' then  0";
                            }
                            else
                            {
                                ActualPrintFieldName = ActualPrintFieldName + " when '" + PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName + "' then payprocessaddon.A_" + PayConfiguration.PayConfigurationDetailArray[Count].ActualFieldName;
                            }
                        }
                    }

                    if (PayConfiguration.PayConfigurationDetailArray.Count > 0)
                    {
                        ActualPrintFieldName = ActualPrintFieldName + " end as Numeric(18,4))  ) AS ActualFieldValue";
                    }

                    // The addon fragment and the employee id go in by plain string replacement,
                    // and the employee id is rendered as integer digits. The actual-value fragment
                    // goes through ChangedByNamedParam with its max(cast( prefix attached.
                    Hql = Hql.Replace(":addonreplacement", AddonPrintFieldName);
                    Hql = Hql.Replace(":employeeid", RelievingPrintingReportDTOs[i].EmployeeId.ToString());
                    string[] actualreplacementArray = new string[] { "actualreplacement" };
                    object[] actualreplacementValArray = new object[] { "max(cast( " + ActualPrintFieldName };

                    Hql = CommonFunction.ChangedByNamedParam(Hql, actualreplacementArray, actualreplacementValArray);

                    // The GROUP BY repeats the FieldName and DisplayName CASE expressions word for
                    // word, because the sum and max aggregates require every non-aggregated select
                    // expression to be grouped. Editing either CASE in the select list needs the
                    // same edit here.
                    Hql = Hql + "  group by payconfigurationdetail.slno,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE , \r\ncase when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME  \r\nelse  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName \r\nelse case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE \r\nelse  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname\r\nelse payconfigurationdetail.FIELDCODE end  end   end  end,\r\ncase when payconfigurationdetail.FIELDTYPE=0 then addded.DISPLAYNAME\r\nelse  case when payconfigurationdetail.FIELDTYPE=1 then formula.PRINTINGNAME \r\nelse case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.ACTUALFIELDNAME \r\nelse  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname\r\nelse payconfigurationdetail.FIELDCODE end  end   end  end\r\n";

                    List<RelievingPrintingSalaryDetailDTO> RelievingPrintingSalaryDetailDTOs = GenericExc.ExceuteSelectQuery<RelievingPrintingSalaryDetailDTO>(Hql, LoginDTO);

                    // The query result replaces whatever salary array the row held, one list per
                    // header row.
                    RelievingPrintingReportDTOs[i].RelievingPrintingSalaryArray = RelievingPrintingSalaryDetailDTOs;
                }
                // Serializes the full list of headers, including the clearance items, settlement
                // lines and salary lines attached to each, into the string the printing report
                // returns.
                string val = CommonFunction.SerializeJosn(RelievingPrintingReportDTOs);
                return val;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunction = null;
                Hql = null;
                GenericExc = null;
                Payexceptionemployees = null;
            }
        }
        #endregion RelievingPrintingReport
    }
}

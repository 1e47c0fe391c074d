/*
 * Builds and runs two kinds of employee reports as SQL text: an employee-versus-cost-center
 * listing and a crew cost sheet. Each report starts from a fixed query string. The request's
 * criteria and then the login user's own criteria are appended through the matching Apply method,
 * which hands the shared criteria routine a table pairing each filter field name with the column
 * expression it maps to. The cost center report returns typed rows or a single row holding a
 * record count. The crew cost report runs four queries on one lazy-loading connection, stitches
 * their rows under each sheet row by employee and reference document detail id, totals them, and
 * returns the result serialized as JSON.
 */
using System;
using System.Collections.Generic;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;


namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        /// <summary>
        /// Type picks the query shape: 0 for employees with a direct cost center, 1 for employees
        /// on a cost center pattern, 2 for a cost-center-driven listing. When Count is true the
        /// rows are not fetched; instead a one-element list carries the total in NumberOfRecords.
        /// FirstNumber and MaxResult only page the row fetch.
        /// </summary>
        public List<EmployeeVsCostCenterReportDTO> GetEmployeeVsCostCenterReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL commonFunction = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL lazyLoadingGeneric = null;
            IGenericFrameDAL genericNhibernateFrameDAL = new GenericNhibernateFrameDAL();
            
            try
            {
                string Hql = "";
                // The lazy loader is created inside the try so that the catch block can tell, by a
                // null check, whether there is a transaction to roll back.
                lazyLoadingGeneric = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // The comma-separated tables joined in the WHERE clause behave as inner joins, so
                // an employee missing any of department, designation, employee type, work type or
                // staff type drops out of the report. Only employees whose CostCenterType column
                // is 0 are kept.
                if (Type == 0)
                {
                    Hql = "select" +
                    "\r\nisnull(a.employeeid,-1) as EmployeeId," +
                    "\r\na.EMPLOYEECODE as EmployeeCode, " +
                    "\r\na.EMPLOYEENAME as EmployeeName," +


                    "\r\nisnull(a.COSTCENTERID,-1) as CostCenterId," +
                    "\r\nb.COSTCENTERCODE as CostCenterCode," +
                    "\r\nb.COSTCENTERNAME as CostCenterName," +
                    "\r\nb.COSTCENTERSHORTNAME as CostCenterShortName ," +
                    "\r\nb.COSTCENTERTYPEID as CostCenterTypeId," +
                    "\r\ne.COSTCENTERTYPECODE as CostCenterTypeCode," +
                    "\r\ne.COSTCENTERTYPENAME as CostCenterTypeName," +



                   "\r\na.DEPARTMENTID as DepartmentId," +
                   "\r\ndept.DEPARTMENTCODE as DepartmentCode," +
                   "\r\ndept.DEPARTMENTNAME as DepartmentName," +



                   "\r\na.DESIGNATIONID as DesignationId," +
                   "\r\ndesg.GCMCODE as DesignationCode," +
                   "\r\ndesg.GCMNAME  as DesignationName," +




                   "\r\na.EMPLOYEETYPEID as EmployeeTypeId," +
                   "\r\nemptype.GCMCODE as EmployeeTypeCode," +
                   "\r\nemptype.GCMNAME as  EmployeeTypeName," +



                    "\r\na.STAFFTYPEID as StaffTypeId," +
                    "\r\nstaftype.GCMCODE as StaffTypeCode," +
                    "\r\nstaftype.GCMNAME as StaffTypeName," +


                    "\r\na.WORKTYPEID as WorkTypeId," +
                    "\r\nworktype.GCMCODE as WorkTypeCode," +
                    "\r\nworktype.GCMNAME as WorkTypeName," +



                        "\r\na.DATEOFBIRTH as DateOfBirth," +
                        "\r\na.DATEOFJOINING as DateOfJoining," +
                        "\r\na.DATEOFCONFIRMATION as DateOfConfirmation," +
                        "\r\na.DATEOFRESIGNATION as DateOfResignation," +
                        "\r\na.PRIMARYEMAILID as EmployeePrimaryEMailId," +
                        "\r\na.PRIMARYMOBILE as EmployeePrimaryMobile" +





                    "\r\nfrom " +
                    "\r\n Mcostcenter b  ,     " +
                    "\r\n MEMPLOYEE a," +
                    "\r\n MCOSTCENTERTYPE e , " +
                    "\r\n MDEPARTMENT dept," +
                    "\r\n    MGCM desg," +
                    "\r\n    MGCM emptype," +
                    "\r\n    mgcm worktype," +
                    "\r\n    mgcm staftype" +
                    "\r\nwhere 1=1" +
                    "\r\n and (a.COSTCENTERID=b.COSTCENTERID) " +
                    "\r\n and b.COSTCENTERTYPEID=e.COSTCENTERTYPEID" +
                    "\r\n and a.DEPARTMENTID = dept.DEPARTMENTID " +
                    "\r\n and a.DESIGNATIONID =desg.GCMID " +
                    "\r\n and a.EMPLOYEETYPEID =emptype.GCMID " +
                    "\r\n and a.WORKTYPEID =worktype.GCMID " +
                    "\r\n and a.STAFFTYPEID =staftype.GCMID " +
                    "\r\n and a.CostCenterType=0\r\n";
                }

                // Pattern-based employees: each employee gets one row per cost center listed in
                // its pattern detail, with that cost center's AllocationPercentage. For example, a
                // pattern splitting 60 and 40 across two cost centers yields two rows for the same
                // employee.
                if (Type == 1)
                {
                     Hql = "select" +
                    "\r\nisnull(a.employeeid,-1) as EmployeeId," +
                    "\r\na.EMPLOYEECODE as EmployeeCode, " +
                    "\r\na.EMPLOYEENAME as EmployeeName, " +

                    "\r\nisnull(a.COSTCENTERID,-1) as CostCenterId," +
                    "\r\nb.COSTCENTERCODE as CostCenterCode, " +
                    "\r\nb.COSTCENTERNAME as CostCenterName, " +
                    "\r\nb.COSTCENTERSHORTNAME as CostCenterShortName, " +
                    "\r\nd.ALLOCATIONPERCENTAGE as AllocationPercentage " +
                    "\r\nfrom  " +
                    "\r\nMEMPLOYEE a " +
                        "\r\ninner join MCOSTCENTERPATTERN c on (a.COSTCENTERPATTERNID=c.COSTCENTERPATTERNID) " +
                        "\r\ninner join MCOSTCENTERPATTERNDETAIL d on (C.COSTCENTERPATTERNID=d.COSTCENTERPATTERNID) " +
                        "\r\ninner jOIN MCOSTCENTER b  On d.COSTCENTERID = b.COSTCENTERID" +
                    "\r\nwhere 1=1\r\n and a.CostCenterType=1\r\n";
            }
            // Starts from the cost center table and left-joins everything else, so a cost center
            // with no employee still yields a row. In that row isnull turns the missing employee
            // id into -1. No CostCenterType filter is applied here. Any Type other than 0, 1 or 2
            // leaves Hql as the empty string when it reaches the criteria step.
            if (Type == 2)
            {
                Hql = "select" +
                "\r\nisnull(a.employeeid,-1) as EmployeeId," +
                "\r\na.EMPLOYEECODE as EmployeeCode, " +
                "\r\na.EMPLOYEENAME as EmployeeName, " +


                "\r\nisnull(a.COSTCENTERID,-1) as CostCenterId," +
                "\r\nb.COSTCENTERCODE as CostCenterCode, " +
                "\r\nb.COSTCENTERNAME as CostCenterName, " +
                "\r\nb.COSTCENTERSHORTNAME as CostCenterShortName, " +
                "\r\nd.ALLOCATIONPERCENTAGE as AllocationPercentage, " +
                "\r\nb.COSTCENTERTYPEID as CostCenterTypeId," +
                "\r\ne.COSTCENTERTYPECODE as CostCenterTypeCode," +
                "\r\ne.COSTCENTERTYPENAME as CostCenterTypeName," +


                "\r\nc.REMARKS as Remarks," +
                "\r\nc.COSTCENTERPATTERNCODE as CostCenterPatternCode," +
                "\r\nc.COSTCENTERPATTERNNAME as CostCenterPatternName" +


                "\r\nfrom  " +
                "\r\nMcostcenter b " +

                "\r\nleft outer join MEMPLOYEE a on (a.COSTCENTERID=b.COSTCENTERID) " +
                "\r\nleft outer join MCOSTCENTERPATTERN c on (a.COSTCENTERPATTERNID=c.COSTCENTERPATTERNID) " +
                "\r\nleft outer join MCOSTCENTERPATTERNDETAIL d on (b.COSTCENTERID=d.COSTCENTERID) " +
                "\r\nleft outer join MCOSTCENTERTYPE e on (b.COSTCENTERTYPEID=e.COSTCENTERTYPEID)\r\nwhere 1=1\r\n";
            }
                // Request criteria are applied first and the user's own criteria second, so both
                // sets of conditions end up in the query text.
                Hql = ApplyEmployeeVsCostCenterReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyEmployeeVsCostCenterReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);


                // Row path: the page is fetched and the lazy loader is committed before returning.
                // The count path below does not go through the lazy loader.
                if (!Count)
                {
                    List<EmployeeVsCostCenterReportDTO> DTOList = lazyLoadingGeneric.ExceuteSelectQuery<EmployeeVsCostCenterReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                    lazyLoadingGeneric.Commit();
                    return DTOList;
                }
                List<EmployeeVsCostCenterReportDTO> DTOCountList = new List<EmployeeVsCostCenterReportDTO>();
                EmployeeVsCostCenterReportDTO MEmployeeVsCostCenterReportDTO = new EmployeeVsCostCenterReportDTO();
                // The count comes from a separate framework object, which takes the same filtered
                // query text.
                int _numberOfRecords = genericNhibernateFrameDAL.TotalCountSql(Hql, LoginDTO);
                MEmployeeVsCostCenterReportDTO.NumberOfRecords = _numberOfRecords;
                DTOCountList.Add(MEmployeeVsCostCenterReportDTO);



                return DTOCountList;
            }
            catch (Exception ex)
            {
                // The lazy loader is still null if its constructor failed, so a rollback is only
                // attempted once it exists.
                if (lazyLoadingGeneric != null)
                {
                    lazyLoadingGeneric.Rollback();
                }

                throw ex;
            }
            finally
            {
                lazyLoadingGeneric = null;
                commonFunction = null;
                genericNhibernateFrameDAL = null;
            }
        }
        /// <summary>
        /// Returns Sql unchanged when CriteriaDTO is null. It is used for all three Type queries,
        /// which is why CostCenterTypeId maps to the b alias: every variant aliases the cost center
        /// table as b and the employee table as a.
        /// </summary>
        public string ApplyEmployeeVsCostCenterReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)//Applying Criteria
        {
            ICommonFunctionFrameDAL commonFunction = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Left column is the criteria field name, right column is the column
                    // expression it is matched against in the query. Changing an alias in the
                    // queries above requires changing it here as well.
                    string[,] NullFilterTable = {    
                   { "EmployeeId", "a.EmployeeId" }, 
                    { "EmployeeTypeId", "a.EmployeeTypeId" }, 
                    { "StaffTypeId", "a.StaffTypeId" },  
                    { "CostCenterId", "a.CostCenterId" }, 
                    { "WorkOuId", "a.WorkOuId" }, 
                    { "WorkTypeId", "a.WorkTypeId" }, 
                    { "DepartmentId", "a.DepartmentId" },
                    { "CostCenterTypeId", "b.CostCenterTypeId" },
                    { "PayConfigurationId", "a.PayConfigurationId" },
                    { "EmployeeStatus", "a.EmployeeStatus" }
                                           };
                    Sql = commonFunction.ApplyCriteria(Sql, NullFilterTable, CriteriaDTO, LoginDTO);
                }
                return Sql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally { commonFunction = null; }
        }

        /// <summary>
        /// Crew cost sheet builder. It reads the filters, runs the sheet, expense document, claim
        /// and pay process queries, then attaches to each sheet row the matching rows of the other
        /// three together with their totals. The result is returned as a JSON string, and the
        /// connection is closed on both success and failure.
        /// </summary>
        public string GetCrewCostReportDetail(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL lazyLoadingGeneric = null;
            ICommonFunctionFrameDAL commonFunction = new CommonFunctionFrameDAL();
            try
            {
                string Hql = " ";
                string employeeId = "";
                string type = "0";
                string json = "";
                string periodFromDate = "";
                string periodToDate = "";


                // A request without criteria is rejected before any connection is opened.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0077);
                }


                // Only the first section's attributes are scanned. An empty SectionCriteriaList
                // makes the index throw. Field names are matched case-insensitively, and if a name
                // appears more than once the last value wins.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                    {
                        employeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "type".ToLower())
                    {
                        type = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    // Period dates arrive as epoch numbers. FromEpoch converts them, and they are
                    // formatted as day, three-letter month and four-digit year under the invariant
                    // culture, so month names do not vary with the server locale.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        periodFromDate = commonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        periodToDate = commonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }


                lazyLoadingGeneric = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // The raw employee id value is reduced to a list of numeric ids before it is
                // spliced into any query text below.
                employeeId = SanitizeEmployeeIdList(employeeId);

                // After sanitizing, an empty list means no usable employee was selected, and the
                // report stops with a message.
                if (employeeId == "")
                {
                    throw new NotFoundException("Please Select Employee from filter");
                }

                // Sheet query: one row per employee and per distinct reference document detail
                // that names the employee. A second outer apply pulls that detail's description,
                // reference number, party and document date. Rows whose detail id is -1 are
                // excluded.
                Hql = "select \r\n" +
                "sorefdocdtl.ReferenceDocumentdetailid as ReferenceDocumentDetailId,\r\n" +
                "refdoc.PRODUCTDESCRIPTION as ProductDescription ,\r\n" +
                "a.employeeid as EmployeeId,\r\n" +
                "a.employeecode as EmployeeCode,\r\n" +
                "a.employeename as EmployeeName , \r\n" +
                "refdoc.Referencenumber as ReferenceNumber,\r\n" +
                "refdoc.partyid as PartyId,\r\n" +
                "refdoc.documentdate as DocumentDate\r\n" +
                "from\r\n" +
                "Memployee a\r\n" +
                "outer apply (\r\n" +
                "select  distinct ReferenceDocumentdetailid\r\n" +
                "--PRODUCTDESCRIPTION \r\n" +
                "From tmmdetail  \r\n" +
                "  where  referenceemployeeid=a.employeeid\r\n " +
                ")sorefdocdtl\r\n" +
                " outer apply (\r\n" +
                "select   b.Referencenumber,a.productdescription,b.partyid,b.documentdate\r\n" +
                "From tmmdetail a, Tmmhead b     where\r\n" +
                "  a.documentid=b.documentid\r\n" +
                "  and a.documentdetailid=sorefdocdtl.ReferenceDocumentdetailid\r\n " +
                ")refdoc\r\n" +
                "where 1=1\r\n" +
                "and sorefdocdtl.ReferenceDocumentdetailid<>-1\r\n";
                // The PartyId filter in ApplyCrewCostReport targets the refdoc alias, which only
                // this first query exposes with a party column.
                Hql = ApplyCrewCostReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyCrewCostReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // The :ouid and :employeeid placeholders are replaced as literal text before
                // ChangedByNamedParam runs, using the login's work OU id and the sanitized id
                // list, for example "12,7".
                Hql = Hql.Replace(":ouid", "" + LoginDTO.WorkOUId);
                Hql = Hql.Replace(":employeeid", "" + employeeId);
                // The parameter names and values are paired by position, so the two arrays must
                // stay the same length and order.
                string[] ThreeParameter = { "periodfromdate", "periodtodate", "employeeid" };
                object[] ThreeValue = { periodFromDate, periodToDate, employeeId };
                Hql = commonFunction.ChangedByNamedParam(Hql, ThreeParameter, ThreeValue);
                // The sheet rows fetched here are the parents that the loop further down fills in.
                IList<CrewCostSheetReportDTO> CrewCostSheetReportDTOs = lazyLoadingGeneric.ExceuteSelectQuery<CrewCostSheetReportDTO>(Hql, LoginDTO);



                List<CrewCostDocumentDTO> CrewCostDocumentDTOs = new List<CrewCostDocumentDTO>();
                // Expense document query. The expense outer apply picks detail lines that
                // reference the same document detail and employee, whose business transaction type
                // belongs to one specific class id. The CASE turns each line into a signed amount:
                // recovery type 0 gives value × percentage / 100 (for example, 1000 at 40 gives
                // 400), types 1 and 2 give the negated full value (-1000), and any other type
                // gives NULL.
                Hql = "select\r\n" +
                "sorefdocdtl.ReferenceDocumentdetailid as ReferenceDocumentDetailId,\r\n" +
                "a.employeeid as EmployeeId,\r\n" +
                "a.employeecode as EmployeeCode,\r\n" +
                "a.employeename as EmployeeName ,  \r\n" +
                "refdoc.Referencenumber as ReferenceNumber,\r\n" +
                "refdoc.productdescription as ReferenceDescription,\r\n" +
                "expense.productdescription as ProductDescription,\r\n" +
                "expense.ItemNetvalueFC as ItemNetValueFC,\r\n" +
                " case  expense.recoverytype\r\n" +
                " when 0 then expense.ItemNetValueGC*expense.recoveryPercentage/100\r\n" +
                " when 1 then  -1*expense.ItemNetValueGC\r\n" +
                " when 2 then  -1*expense.ItemNetValueGC\r\n" +
                " end ItemNetValueGC,\r\n" +
                " case  expense.recoverytype\r\n" +
                " when 0 then 'Yes'\r\n" +
                " when 1 then 'No'\r\n" +
                " when 2 then 'Hold' end RecoveryType\r\n" +
                " ,expense.recoveryPercentage as RecoveryPercentage,\r\n" +
                " expense.recoveryValue as RecoveryValue,\r\n" +
                " expense.documentnumber as DocumentNumber,\r\n" +
                " expense.documentdate as DocumentDate\r\n" +
                " from\r\n" +
                "Memployee a\r\n" +
                "outer apply (\r\n" +
                "select  distinct ReferenceDocumentdetailid\r\n" +
                "From tmmdetail  \r\n" +
                "  where  referenceemployeeid=a.employeeid\r\n" +
                " )sorefdocdtl\r\n" +
                " outer apply (\r\n" +
                "select   b.Referencenumber,a.productdescription\r\n" +
                "From tmmdetail a, Tmmhead b     where\r\n" +
                "  a.documentid=b.documentid\r\n" +
                "  and a.documentdetailid=sorefdocdtl.ReferenceDocumentdetailid\r\n" +
                " )refdoc\r\n" +
                " outer apply\r\n" +
                " ( select aa.* ,bb.documentnumber ,bb.documentdate from Tmmdetail aa, Tmmhead bb, MbiztransactionType cc where\r\n" +
                "     aa.referencedocumentdetailid=sorefdocdtl.ReferenceDocumentdetailid\r\n" +
                " and aa.referenceemployeeid=a.employeeid\r\n" +
                " and aa.documentid=bb.documentid\r\n" +
                " and bb.biztransactionTypeid=cc.biztransactionTypeid\r\n" +
                " and cc.BiztransactionClassid=-1499999974\r\n" +
                " )expense\r\n" +
                " where 1=1\r\n" +
                "and sorefdocdtl.ReferenceDocumentdetailid<>-1\r\n" +
                "and a.employeeid in (:employeeid)\r\n" +
                "and a.workouid in (:ouid)\r\n";
                // The Document criteria map both PeriodFromDate and PeriodToDate onto
                // expense.documentdate, so the period filters the expense documents, not the
                // reference document.
                Hql = ApplyCrewCostReportDocument(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyCrewCostReportDocument(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                Hql = Hql.Replace(":ouid", "" + LoginDTO.WorkOUId);
                Hql = Hql.Replace(":employeeid", "" + employeeId);
                // This second array pair is reused for the claim and pay process queries below.
                string[] ThreeParameter2 = { "periodfromdate", "periodtodate", "employeeid " };
                object[] ThreeValue2 = { periodFromDate, periodToDate, employeeId };
                Hql = commonFunction.ChangedByNamedParam(Hql, ThreeParameter2, ThreeValue2);

                CrewCostDocumentDTOs = lazyLoadingGeneric.ExceuteSelectQuery<CrewCostDocumentDTO>(Hql, LoginDTO);



                List<CrewClaimReportDTO> CrewClaimReportDTOs = new List<CrewClaimReportDTO>();
                // Claim query: one row per claim detail line joined to its activity, together with
                // the reference document the claim points to through MMDETAILID. ClaimAmount
                // follows the same recovery rule as the expense query: type 0 gives claimamount ×
                // percentage / 100, types 1 and 2 give the negated claim amount.
                Hql = "select  \r\n" +
                "aa.employeeid as EmployeeId, \r\n" +
                "refdoc.Referencenumber as ReferenceNumber,\r\n" +
                "refdoc.productdescription as ReferenceDescription,\r\n" +
                "cc.activitycode as ActivityCode, \r\n" +
                "cc.activityname as ActivityName,\r\n" +
                "case  bb.recoverytype\r\n" +
                "when 0 then bb.claimamount*bb.recoveryPercentage/100\r\n" +
                "when 1 then  -1*bb.claimamount\r\n" +
                "when 2 then  -1*bb.claimamount\r\n" +
                "end ClaimAmount,\r\n" +
                "bb.recoveryType as RecoveryType,\r\n" +
                "bb.recoverypercentage as RecoveryPercentage,\r\n" +
                "aa.MMDETAILID as ReferenceDocumentDetailId,\r\n" +
                "aa.claimnumber as ClaimNumber,\r\n" +
                "aa.claimdate as ClaimDate\r\n" +
                " From tclaim aa \r\n" +
                "outer apply (\r\n" +
                "select   b.Referencenumber,a.productdescription\r\n" +
                "From tmmdetail a, Tmmhead b     where\r\n" +
                "a.documentid=b.documentid\r\n" +
                "and a.documentdetailid=aa.MMDETAILID \r\n" +
                ")refdoc,\r\n" +
                " tclaimdetail bb, \r\n" +
                " Mactivity cc \r\n" +
                "where aa.claimid=bb.claimid \r\n" +
                "and aa.MMDETAILID<>-1\r\n" +
                "and aa.employeeid in (:employeeid)\r\n" +
                "and aa.ouid in (:ouid)\r\n" +
                "and bb.claimheadid=cc.activityid\r\n";
                // Claim criteria filter by OU and employee on the claim header and apply both
                // period bounds to aa.claimdate.
                Hql = ApplyCrewCostReportClaim(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyCrewCostReportClaim(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                Hql = Hql.Replace(":ouid", "" + LoginDTO.WorkOUId);
                Hql = Hql.Replace(":employeeid", "" + employeeId);
                Hql = commonFunction.ChangedByNamedParam(Hql, ThreeParameter2, ThreeValue2);

                CrewClaimReportDTOs = lazyLoadingGeneric.ExceuteSelectQuery<CrewClaimReportDTO>(Hql, LoginDTO);



                List<CrewCostPayProcessReportDTO> CrewCostPayProcessReportDTOs = new List<CrewCostPayProcessReportDTO>();
                // Pay process query. For each pay process row, BillValue is billdays × BILLRATE of
                // the service rule version whose effective range covers the whole pay period; for
                // example, 20 days at 150 gives 3000. It is an outer apply, so a row with no
                // matching version keeps a NULL bill value, which SUM skips. The cross applies
                // drop rows lacking a pay period, work type or referenced detail line. Rows with
                // zero net salary are excluded.
                Hql = "select sum(aa.Netsalary) as NetSalary,\r\n" +
                "aa.employeeid as EmployeeId, \r\n" +
                "bb.PayperiodName as PayPeriodName,\r\n" +
                "bb.fromDate as FromDate,\r\n" +
                "bb.todate as ToDate,\r\n" +
                "mmdetailid as ReferenceDocumentDetailId,\r\n" +
                "sum(billvalue) as BillValue \r\n" +
                "from tpayprocess aa\r\n" +
                "cross apply (select *from mpayperiod bb where 1=1 and aa.payperiodid=bb.payperiodid) bb\r\n" +
                "outer apply\r\n" +
                "(select\r\n" +
                "( aa.billdays*srver.BILLRATE) as BillValue\r\n" +
                "from\r\n" +
                "mservicerule sr,mserviceruleVersion srver where sr.serviceruleid=aa.ruleid\r\n" +
                "and sr.serviceruleid=srver.serviceruleid\r\n" +
                "and srver.worksubtypeid=aa.worksubtypeid\r\n" +
                "and srver.EFFECTIVEFROM<=bb.fromdate\r\n" +
                "and  srver.EFFECTIVETO>=bb.todate\r\n" +
                ") vv\r\n" +
                "cross apply (select *from mgcm g where 1=1 and g.GCMID =aa.WORKTYPEID ) wt\r\n" +
                "cross apply (select *from TMMDETAIL  d where 1=1 and d.DOCUMENTDETAILID  =aa.MMDETAILID ) d\r\n" +
                "where 1=1\r\n" +
                "and aa.employeeid in (:employeeid)\r\n" +
                "and aa.ouid in (:ouid)\r\n" +
                "and aa.MMDETAILID<>-1\r\n" +
                " and aa.netsalary<>0\r\n" +
                "--and aa.MMDETAILID=-1499988654\r\n";
                Hql = ApplyCrewCostReportPayProcess(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyCrewCostReportPayProcess(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // GROUP BY is appended only after the criteria, so any conditions they add stay in
                // the WHERE clause ahead of it. Rows are summed per pay period, reference detail
                // and employee.
                Hql += "group by bb.PayperiodName,bb.fromDate,bb.todate,mmdetailid,aa.employeeid   \r\n";
                Hql = Hql.Replace(":ouid", "" + LoginDTO.WorkOUId);
                Hql = Hql.Replace(":employeeid", "" + employeeId);
                Hql = commonFunction.ChangedByNamedParam(Hql, ThreeParameter2, ThreeValue2);

                CrewCostPayProcessReportDTOs = lazyLoadingGeneric.ExceuteSelectQuery<CrewCostPayProcessReportDTO>(Hql, LoginDTO);


                // Per sheet row, the totals start at zero, so a row with no matching children
                // reports zeros.
                for (int j = 0; j < CrewCostSheetReportDTOs.Count; j++)
                {
                    decimal totalItemNetValueGCClaim = 0;
                    decimal totalItemNetValueGCNonClaim = 0;
                    decimal totalClaimAmount = 0;
                    decimal totalNonClaimAmount = 0;
                    decimal totalBillValue = 0;
                    decimal totalSalary = 0;
                    // Children are matched to their parent sheet row on both employee id and
                    // reference document detail id. FindAll runs immediately, so the lambda sees
                    // the current j.
                    CrewCostSheetReportDTOs[j].CrewCostDocumentArray = CrewCostDocumentDTOs.FindAll(DTO => DTO.EmployeeId == CrewCostSheetReportDTOs[j].EmployeeId && DTO.ReferenceDocumentDetailId == CrewCostSheetReportDTOs[j].ReferenceDocumentDetailId);
                    CrewCostSheetReportDTOs[j].CrewClaimReportArray = CrewClaimReportDTOs.FindAll(DTO => DTO.EmployeeId == CrewCostSheetReportDTOs[j].EmployeeId && DTO.ReferenceDocumentDetailId == CrewCostSheetReportDTOs[j].ReferenceDocumentDetailId);
                    CrewCostSheetReportDTOs[j].CrewCostPayProcessReportArray = CrewCostPayProcessReportDTOs.FindAll(DTO => DTO.EmployeeId == CrewCostSheetReportDTOs[j].EmployeeId && DTO.ReferenceDocumentDetailId == CrewCostSheetReportDTOs[j].ReferenceDocumentDetailId);

                    // Positive amounts count as claim and zero or negative amounts as non-claim.
                    // For example, 400, -1000 and 0 give a claim total of 400 and a non-claim
                    // total of -1000.
                    for (int i = 0; i < CrewCostSheetReportDTOs[j].CrewCostDocumentArray.Count; i++)
                    {
                        if (CrewCostSheetReportDTOs[j].CrewCostDocumentArray[i].ItemNetValueGC > 0)
                        {
                            totalItemNetValueGCClaim = totalItemNetValueGCClaim + CrewCostSheetReportDTOs[j].CrewCostDocumentArray[i].ItemNetValueGC;
                        }
                        if (CrewCostSheetReportDTOs[j].CrewCostDocumentArray[i].ItemNetValueGC <= 0)
                        {
                            totalItemNetValueGCNonClaim = totalItemNetValueGCNonClaim + CrewCostSheetReportDTOs[j].CrewCostDocumentArray[i].ItemNetValueGC;
                        }
                    }
                    // Claims are split the same way by the sign of ClaimAmount.
                    for (int i = 0; i < CrewCostSheetReportDTOs[j].CrewClaimReportArray.Count; i++)
                    {
                        if (CrewCostSheetReportDTOs[j].CrewClaimReportArray[i].ClaimAmount > 0)
                        {
                            totalClaimAmount = totalClaimAmount + CrewCostSheetReportDTOs[j].CrewClaimReportArray[i].ClaimAmount;
                        }
                        if (CrewCostSheetReportDTOs[j].CrewClaimReportArray[i].ClaimAmount <= 0)
                        {
                            totalNonClaimAmount = totalNonClaimAmount + CrewCostSheetReportDTOs[j].CrewClaimReportArray[i].ClaimAmount;
                        }
                    }
                    // Bill values and net salaries are summed over all the pay process rows
                    // matched to this sheet row.
                    for (int i = 0; i < CrewCostSheetReportDTOs[j].CrewCostPayProcessReportArray.Count; i++)
                    {
                        totalBillValue = totalBillValue + CrewCostSheetReportDTOs[j].CrewCostPayProcessReportArray[i].BillValue;
                        totalSalary = totalSalary + CrewCostSheetReportDTOs[j].CrewCostPayProcessReportArray[i].NetSalary;
                    }

                    CrewCostSheetReportDTOs[j].TotalItemNetValueGCClaim = totalItemNetValueGCClaim;
                    CrewCostSheetReportDTOs[j].TotalItemNetValueGCNonClaim = totalItemNetValueGCNonClaim;
                    CrewCostSheetReportDTOs[j].TotalClaimAmount = totalClaimAmount;
                    CrewCostSheetReportDTOs[j].TotalNonClaimAmount = totalNonClaimAmount;
                    CrewCostSheetReportDTOs[j].TotalBillValue = totalBillValue;
                    // Salary is stored negated; for example, net salaries of 2000 and 1500 give
                    // TotalSalary -3500.
                    CrewCostSheetReportDTOs[j].TotalSalary = totalSalary * -1;
                }
                // The whole parent list, with its attached arrays and totals, is serialized to a
                // JSON string before the connection is closed.
                json = commonFunction.SerializeJosn(CrewCostSheetReportDTOs);
                lazyLoadingGeneric.CloseConnection();
                return json;
            }
            catch (Exception ex)
            {
                // On failure the connection is closed if the lazy loader exists, and the exception
                // is rethrown.
                if (lazyLoadingGeneric != null)
                {
                    lazyLoadingGeneric.CloseConnection();
                }
                throw ex;
            }
            finally
            {
                lazyLoadingGeneric = null;
                commonFunction = null;
            }

        }

        /// <summary>
        /// Splits the input on commas and keeps only the parts that parse as a long after trimming,
        /// each rewritten in its canonical form. For example, "12, x ,0007" gives "12,7". A null
        /// input or one with no numeric parts returns the empty string.
        /// </summary>
        private static string SanitizeEmployeeIdList(string EmployeeIds)
        {
            List<string> ids = new List<string>();
            if (EmployeeIds != null)
            {
                foreach (string part in EmployeeIds.Split(','))
                {
                    long id;
                    if (long.TryParse(part.Trim(), out id))
                    {
                        ids.Add(id.ToString());
                    }
                }
            }
            return string.Join(",", ids);
        }

        /// <summary>
        /// Criteria for the sheet query. Returns Hql unchanged when CriteriaDTO is null. OU and
        /// employee map to the employee alias a, and PartyId maps to the refdoc outer apply.
        /// </summary>
        public string ApplyCrewCostReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)//Applying Criteria
        {
            ICommonFunctionFrameDAL commonFunction = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] NullFilterTable = {                                       
                   { "OUId", "a.workOUId" },  
                    { "PartyId", "refdoc.PartyId" }, 
                    { "EmployeeId", "a.EmployeeId" } 
                                           };
                    Hql = commonFunction.ApplyCriteria(Hql, NullFilterTable, CriteriaDTO, LoginDTO);
                }
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally { commonFunction = null; }
        }

        /// <summary>
        /// Criteria for the expense document query. Returns Hql unchanged when CriteriaDTO is null.
        /// Both period bounds are checked against the expense line's document date.
        /// </summary>
        public string ApplyCrewCostReportDocument(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)//Applying Criteria
        {
            ICommonFunctionFrameDAL commonFunction = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] NullFilterTable = {
                     { "OUId", "a.workOUId" },
                     { "PeriodFromDate", "expense.documentdate" },
                     { "PeriodToDate", "expense.documentdate" },
                     { "EmployeeId", "a.EmployeeId" } 
                                           };
                    Hql = commonFunction.ApplyCriteria(Hql, NullFilterTable, CriteriaDTO, LoginDTO);
                }
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally { commonFunction = null; }
        }

        /// <summary>
        /// Criteria for the claim query. Returns Hql unchanged when CriteriaDTO is null. Fields map
        /// to the claim header alias aa, and both period bounds map to the claim date.
        /// </summary>
        public string ApplyCrewCostReportClaim(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)//Applying Criteria
        {
            ICommonFunctionFrameDAL commonFunction = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] NullFilterTable = {
                     { "OUId", "aa.ouid" }, 
                     { "PeriodFromDate", "aa.claimdate" }, 
                     { "PeriodToDate", "aa.claimdate" }, 
                     { "EmployeeId", "aa.EmployeeId" } 
                                           };

                    Hql = commonFunction.ApplyCriteria(Hql, NullFilterTable, CriteriaDTO, LoginDTO);
                }
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally { commonFunction = null; }
        }
        /// <summary>
        /// Criteria for the pay process query. Returns Hql unchanged when CriteriaDTO is null.
        /// PeriodFromDate maps to the pay period's fromdate and PeriodToDate to its todate, so the
        /// period is matched against each pay period's own start and end.
        /// </summary>
        public string ApplyCrewCostReportPayProcess(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)//Applying Criteria
        {
            ICommonFunctionFrameDAL commonFunction = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] NullFilterTable = {
                                      { "OUId", "aa.ouid" }, 
                    { "PeriodFromDate", "bb.fromdate" }, 
                    { "PeriodToDate", "bb.todate" }, 
                     { "EmployeeId", "aa.EmployeeId" } 

                                           };

                    Hql = commonFunction.ApplyCriteria(Hql, NullFilterTable, CriteriaDTO, LoginDTO);
                }
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally { commonFunction = null; }
        }
    }
}

/*
 * Holds the SQL text for employee relieving (separation) records as string constants: list,
 * settlement, clearance and print queries read TRELIEVING with its settlement and detail rows
 * joined to employee, department and MGCM lookups. A bulk path stages relieving rows in the
 * session temp table #tempreleiving. GET_TOTAL_RELIVING_TEMP_INSERT then reads the staged ids and
 * UPDATE_RELIVING_TEMP sets a number per row, before INSERT_INTO_RELEIVING and
 * INSERT_INTO_RELEIVING_DETAIL copy them into the permanent tables. Because a # table lives only
 * in the SQL Server session that created it, that whole sequence has to run on one connection.
 * Other constants update an employee's status, find and delete posted leave, and count employees.
 */
using System.Linq;

namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Has no fields, state or methods beyond public const strings, so callers read them as
    /// RelievingQueryBuilder.NAME and the C# compiler copies the text into each calling assembly at
    /// build time.
    /// </summary>
    public class RelievingQueryBuilder
    {
        /// <summary>
        /// Sets ESIStatus and PFStatus to 2 and fills ESIEndDate, PFEndDate and DateOfResignation
        /// from the same :dateforreliving token, so all three dates always agree. That token sits
        /// inside single quotes and must become a date string SQL can read, while :employeeid is
        /// unquoted. Unlike the other constants, this one names Employee and Id instead of
        /// MEMPLOYEE and EMPLOYEEID.
        /// </summary>
        public const string UPDATE_EMPLOYEE_RELIEVING_STATUS = "UPDATE Employee employee SET " +
            "             employee.ESIStatus=2," +
            "             employee.ESIEndDate=':dateforreliving'," +
            "             employee.PFStatus=2," +
            "             employee.PFEndDate=':dateforreliving'," +
            "             employee.DateOfResignation=':dateforreliving'" +
            "            where employee.Id=:employeeid " +
            "";

        /// <summary>
        /// Joins MGCM twice under different aliases: c resolves the settlement amount type and D
        /// resolves the settlement category. Because these are inner joins, a settlement row whose
        /// type or category id has no MGCM row drops out. The 1=1 prefix lets further conditions
        /// begin with and; the result is limited to one relieving through the :releivingid token,
        /// spelled as written.
        /// </summary>
        public const string GET_RELIEVINGSETTLEMENT = "select " +
                    "b.SETTLEMENTID as RelievingSettlementId," +
                    "b.RELIEVINGID as RelievingId," +
                    "a.RELIEVINGNUMBER as RelievingRelievingNumber," +
                    "b.SLNO as RelievingSettlementSlno," +
                    "b.OPERATIONTYPE as RelievingSettlementOperationType," +
                    "b.SETTLEMENTAMOUNTTYPEID as SettlementAmountTypeId," +
                    "c.gcmcode as SettlementAmountTypeCode," +
                    "c.gcmname as SettlementAmountTypeName," +
                    "b.AMOUNT as SettlementAmount," +
                    "b.REMARKS as RelievingSettlementRemarks," +

                    "D.gcmID as SettlementCategoryId," +
                    "D.gcmcode as SettlementCategoryCode," +
                    "D.gcmname as SettlementCategoryName" +
                " from " +
                    " TRELIEVING a," +
                    "TRELIEVINGSETTLEMENT b," +
                    "MGCM c," +
                    "MGCM D" +
                 " where" +
                    " 1=1 " +
                    " and a.RELIEVINGID=B.RELIEVINGID " +
                    " and b.SETTLEMENTAMOUNTTYPEID=c.GCMID " +
                    " and b.SETTLEMENTCATEGORYID=D.GCMID" +
                    " and B.RELIEVINGID =:releivingid " +
"";

        /// <summary>
        /// Lists relievings with the employee code and name. The CASE maps SETTLEMENTTYPE 0 to 'Not
        /// Applicable', 1 to 'With Salary' and any other value to 'Seperate Process'. For example,
        /// rows staged by TEMP_INSERT_INTO_RELEIVING, which carry 2, show 'Seperate Process'. The
        /// query ends without a relieving filter, so any narrowing has to be appended after the 1=1
        /// chain.
        /// </summary>
        public const string GET_RELIEVING_SELECT_LIST = "select " +
                "a.RELIEVINGID		as Id," +
                "a.RELIEVINGNUMBER	as RelievingNumber," +
                "a.SEPARATIONDATE	as SeperationDate," +
                "b.EMPLOYEECODE		as Code," +
                "b.EMPLOYEENAME		as Name," +
                "case a.SETTLEMENTTYPE when 0 then 'Not Applicable' when 1 then 'With Salary' else 'Seperate Process' end as SettlementType" +
             " from" +
                " TRELIEVING a," +
                " MEMPLOYEE b" +
             " where" +
                " 1=1 " +
                " and a.EMPLOYEEID=b.EMPLOYEEID";

        /// <summary>
        /// Returns one row per relieving detail (NOC line) with the employee, both departments,
        /// reporting manager and approving department head. All joins are inner, so a row drops out
        /// when the employee's reporting-to id or the approving department's head id has no
        /// matching memployee row. Detail STATUS and RELIEVINGSTATUS map 0 to 'Yes', 1 to 'No' and
        /// anything else to 'NA'.
        /// </summary>
        public const string GET_EMPLOYEE_CLEARENCE_REPORT = "select" +
              " a.relievingid as RelievingId," +
                "d.departmentcode as DepartmentCode," +
                "d.departmentname as DepartmentName," +
                " c.employeecode as EmployeeCode," +
                "c.employeename as EmployeeName," +
                "c.DATEOFRESIGNATION as DateofResignation," +
                "c.DATEOFJoining as DOJ," +
                "a.Remarks as RelievingRemarks," +
                "b.remarks as Remarks," +
                "f.remarks as NOCRemarks," +
                "f.particulars as Particulars," +
                "e.departmentcode as ApprovalDepartmentCode," +
                "e.departmentname as ApprovalDepartmentName," +
                "b.SLNO as SlNo," +
                "case when b.STATUS =0 then 'Yes'" +
                     " when b.STATUS =1 then 'No'" +
                     " else 'NA'" +
                     " end as ApprovalStatus," +
                "desg.GCMNAME as  Designation," +
                "wt.GCMNAME as WorkTypeName," +
                "a.SETTLEMENTAMOUNT AS SettlementAmount," +
                "a.RELIEVINGNUMBER as RelievingNumber," +
                "a.RELIEVINGDATE as RelievingDate," +
                "a.DATEOFINTIMATION as DateOfIntimation," +
                "a.DATEOFRELIVING as RelievingDate," +
                "a.REFERENCENUMBER as ReferenceNumber," +
                "a.REFERENCEDATE as ReferenceDate," +
                "a.REASON as Reason," +
                "case when a.SETTLEMENTTYPE =0 then 'NA'" +
                      " when a.SETTLEMENTTYPE =1 then 'With Salary'" +
                      " else 'Seperate Process'" +
                      " end as SettlementType," +
                "case when a.RELIEVINGSTATUS =0 then 'Yes'" +
                      " when a.RELIEVINGSTATUS =1 then 'No'" +
                      " else 'NA'" +
                      " End as RelievingStatus," +
                "C.SEX as Sex," +
                "C.MARITALSTATUS as MaritalStatus," +
                "c.REPORTINGTOEMPLOYEEID as ReportingToEmployeeId," +
                "rpt.employeecode as ReportingToEmployeeCode," +
                "rpt.employeename as ReportingToEmployeeName," +
				"rpt.PRIMARYEMAILID as ReportingToMailId," +
				"e.DEPARTMENTHEADID as DepartmentHeadId," +
				"dpthead.employeecode as HeadDepartmentCode," +
				"dpthead.employeename as HeadDepartmentName," +
				"dpthead.PRIMARYEMAILID as HeadMailId," +
				"a.NOTICEPERIOD as NoticePeriod," +
				"a.OTHERDAYS as  OtherDays," +
				"a.PAYFORDAYS as PayForDays," +
				"a.RECOVERYDAYS as RecoveryDays," +
				"a.SALARYFORDAYS as SalaryDays," +
				"a.TERMINATIONDAYS as TerminationDays" +

             " from " +
				"trelieving a,trelievingdetail b,mbiztransactiontype biz," +
                "memployee c," +
                "mdepartment d," +
                "mnoclistdetail f," +
                "mdepartment e," +
                "MGCM desg," +
                "MGCM wt," +
                "memployee rpt," +
                "memployee dpthead" +
             " where 1=1" +
                " and a.relievingid=b.relievingid" +
                " and a.BIZTransactionTypeId=biz.BIZTransactionTypeId" +
                " and a.employeeid=c.employeeid" +
                " and c.REPORTINGTOEMPLOYEEID=rpt.employeeid" +
                " and b.noclistdetailid=f.noclistdetailid" +
                " and c.departmentid=d.departmentid" +
                " and f.departmentid=e.departmentid" +
                " and desg.GCMID =c.DESIGNATIONID " +
                " and wt.GCMID =c.WORKTYPEID " +
                " and dpthead.employeeid=e.DEPARTMENTHEADID "
               ;

        /// <summary>
        /// Gives one print row per relieving, excluding RELIEVINGID -1. ServedDays counts both
        /// ends: a resignation 29 days after intimation gives datediff 29, plus 1, so 30.
        /// ServicePeriod is a single space when DATEOFRESIGNATION equals either listed value.
        /// Otherwise it joins the years, months and days returned by GETAGESPLIT; for example 3, 2
        /// and 5 print as '3 Years 2 Months 5 Days '. OUTER APPLY keeps the employee even when that
        /// function returns no row. RelievingStatus has no ELSE, so values other than 0 and 1 give
        /// NULL. Each bank, grade, pay period and OU link is an inner join.
        /// </summary>
        public const string GET_RELIEVING_PRINTING_REPORT = "select " +
                "a.RELIEVINGID as RelievingId," +
                "a.RELIEVINGNUMBER  as  RelievingNumber," +
                "a.RELIEVINGDATE as RelievingDate," +
                "a.employeeid as EmployeeId," +
                "c.EMPLOYEECODE as EmployeeCode," +
                "c.EMPLOYEENAME as EmployeeName," +
                "c.DATEOFJOINING AS DOJ," +
                "c.DATEOFRESIGNATION AS DateofResignation," +
                "g.GCMNAME as Designation," +
                "a.DATEOFINTIMATION as DateOfIntimation," +
                "a.DATEOFRELIVING as DateofReliving," +
                "a.DAYSREMARKS as RelievingRemarks," +
                "a.NOTICEPERIOD as NoticePeriod," +
                "a.OTHERDAYS as  OtherDays," +
                "a.PAYFORDAYS as PayForDays," +
                "a.RECOVERYDAYS as RecoveryDays," +
                "a.SALARYFORDAYS as SalaryDays," +
                "a.TERMINATIONDAYS as TerminationDays," +
                "a.SETTLEMENTAMOUNT as SettlementAmount," +
                "p.PAYPERIODCODE as PayPeriodCode," +
                "p.PAYPERIODNAME as PayPeriodName," +
                "c.PAYCONFIGURATIONID as PayConfigurationId," +
                "w.GCMNAME as WorkTypeName," +
                "c.SALARYGRADEID as SalaryGradeId," +
                "salgrad.GCMCODE as SalaryGradeCode," +
                "salgrad.GCMNAME as SalaryGradeName," +
                "d.DEPARTMENTNAME as DepartmentCode," +
                "d.DEPARTMENTNAME as DepartmentName," +
                "mb.BANKBRANCHNAME as BranchName," +
                "bank.GCMNAME as BankName," +
                "mb.IFSC as IFSC," +
                "c.AccountNumber as AccountNumber," +
                "ou.DISPLAYNAME as OUDisplayName," +
                "datediff(DAY,a.DATEOFINTIMATION,c.DATEOFRESIGNATION)+1 as ServedDays," +
                 " case " +
                "when c.DATEOFRESIGNATION ='9999-12-30 00:00:00.000' then ' ' " +
                "when c.DATEOFRESIGNATION ='9999-12-31 00:00:00.000' then ' ' " +
                "else cast (bb.years as Varchar) +' Years ' +cast (bb.months as Varchar) +' Months ' +cast (bb.days as Varchar) +' Days '  end  ServicePeriod, " +
				" Case when a.RelievingStatus=0 then 'Completed' "+
				"when a.RelievingStatus=1 then 'Pending' end as RelievingStatus" +
                 " from TRELIEVING a,MEMPLOYEE c" +
                " outer apply(select * from DBO.GETAGESPLIT(-1,c.DATEOFJOINING,c.DATEOFRESIGNATION))bb," +
                "MGCM g,MPAYPERIOD p,MGCM w,MDEPARTMENT d,MBANKBRANCH mb,MGCM bank,MORGANIZATIONUNIT ou,MGCM salgrad " +
                "where 1=1" +
                " and a.EMPLOYEEID =c.EMPLOYEEID " +

                " and c.DESIGNATIONID =g.GCMid" +
                " and a.RELIEVINGID <>-1" +
                " and a.PAYPERIODID =p.PAYPERIODID " +
                " and c.WORKTYPEID   =w.GCMID " +
                 " and c.DEPARTMENTID=d.DEPARTMENTID " +
                  " and c.employeeBANKBRANCHID =mb.BANKBRANCHID" +
                  " and C.SALARYGRADEID = salgrad.GCMID"+
                 " and mb.BANKID =bank.GCMID  " +
                 " and a.OUID =ou.OUID"
                 ;

        /// <summary>
        /// Lists settlement lines with the category name from g and the amount-type name from p,
        /// both taken from MGCM. MEMPLOYEE c adds no columns; its join only removes relievings
        /// whose employee row is missing. There is no relieving filter and no exclusion of id -1,
        /// so both must be appended when needed.
        /// </summary>
        public const string GET_RELIEVING_SETTLEMENT_PRINTING_REPORT = "select" +
                " a.RELIEVINGID as RelievingId," +
                "b.AMOUNT as Amount," +
                "b.OPERATIONTYPE as OperationType," +
                "b.REMARKS as Remarks," +
                "g.GCMNAME as Category," +
                "p.GCMNAME as Particulars" +
                " from TRELIEVING a,TRELIEVINGSETTLEMENT b,MGCM g,MGCM p,MEMPLOYEE c" +
                " where 1=1" +
                " and a.RELIEVINGID =b.RELIEVINGID" +
                " and a.EMPLOYEEID =c.EMPLOYEEID " +
                " and g.GCMID =b.SETTLEMENTCATEGORYID " +
                " and p.GCMID =b.SETTLEMENTAMOUNTTYPEID"
                ;

        /// <summary>
        /// Returns one row per relieving detail with the NOC particulars and the to-collect and
        /// to-pay amounts, excluding relieving -1. Details whose NOCLISTDETAILID has no
        /// MNOCLISTDETAIL row fall out of the inner join.
        /// </summary>
        public const string GET_RELIEVING_DETAIL_PRINTING_REPORT = " select" +
                " a.RELIEVINGID as RelievingId," +
                "d.PARTICULARS as Particulars," +
                "b.TOCOLLECT as ToCollect," +
                "b.TOPAY as ToPay" +

                " from TRELIEVING a, TRELIEVINGDETAIL b,MEMPLOYEE c, MNOCLISTDETAIL d"+
                " where 1=1"+
                " and a.RELIEVINGID =b.RELIEVINGID"+
                " and a.EMPLOYEEID = c.EMPLOYEEID"+
                " and b.NOCLISTDETAILID = d.NOCLISTDETAILID"+
                " and a.RELIEVINGID<>-1"
                ;

        /// <summary>
        /// Reads add-on field names for one fixed Entityid and renames the column
        /// DBObjectFieldsName, so readers expect that name rather than FieldName.
        /// </summary>
        public const string GET_RELIEVING_ADDON_FIELDS = " SELECT FieldName as DBObjectFieldsName FROM  MADDONFIELDS where Entityid=-2147481753";

        /// <summary>
        /// FieldName and DisplayName come from nested CASEs on FIELDTYPE: 0 reads
        /// MADDITIONDEDUCTION, 1 reads MFORMULA, 3 reads MGCM, and 2 or any other value falls back
        /// to columns on the detail row itself. Each LEFT JOIN repeats its FIELDTYPE test in ON, so
        /// a type-0 row gets NULLs from formula and adv instead of stray matches. :addonreplacement
        /// and :actualreplacement land in the select list after a trailing comma, so each must be a
        /// column expression. PAYPERIODID is fixed to the single listed value, and :employeeid sits
        /// inside IN (...), so it can hold a list.
        /// </summary>
        public const string GET_RELIEVING_ADDON_SALARY_DETAILS = "select " +
            "                  payconfigurationdetail.slno as PayConfigurationDetailSlNo,"+
            "                  payconfigurationdetail.FIELDTYPE as PayConfigurationDetailFieldType ,"+
            "                  payconfigurationdetail.OPERATIONTYPE as PayConfigurationDetailOperationType," +
            "                  case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME " +
            "                  else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName " +
            "                  else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE " +
            "                  else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname" +
            "                  else payconfigurationdetail.FIELDCODE end  end   end  end As FieldName," +

            "                  case when payconfigurationdetail.FIELDTYPE=0 then addded.DISPLAYNAME " +
            "                  else  case when payconfigurationdetail.FIELDTYPE=1 then formula.PRINTINGNAME " +
            "                  else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.ACTUALFIELDNAME " +
            "                  else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname" +
            "                  else payconfigurationdetail.FIELDCODE end  end   end  end As DisplayName," +
             "                  :addonreplacement " +              
             "                  ,:actualreplacement" +
             "            from TPAYPROCESS a,TPAYPROCESSADDON payprocessaddon," +
             "                   MPAYCONFIGURATIONDETAIL payconfigurationdetail " +
             "                   left outer join MADDITIONDEDUCTION addded on(payconfigurationdetail.fieldcode=addded.FIELDCODE and payconfigurationdetail.FIELDTYPE=0 )" +
             "                   left outer join MFORMULA formula on(payconfigurationdetail.fieldcode=formula.FormulaCode and payconfigurationdetail.FIELDTYPE=1 )" +
             "                   left outer join MGCM adv on(payconfigurationdetail.fieldcode=adv.GCMCODE   and adv.GCMTYPEID=-1399999983 and payconfigurationdetail.FIELDTYPE=3)" +
             "            where 1=1" +
             "            and  a.PAYPROCESSID =payprocessaddon.PAYPROCESSID " +
             "            and a.PAYCONFIGID=payconfigurationdetail.PAYCONFIGURATIONID" +    
             "            and a.PAYPERIODID in (-4)" +
             "            and a.employeeid in (:employeeid) " ;

        /// <summary>
        /// Counts every MEMPLOYEE row, including any with EMPLOYEEID -1, which the staging query
        /// leaves out.
        /// </summary>
        public const string GET_TOTAL_EMPLOYEE = "select count(*) from MEMPLOYEE";

		/// <summary>
		/// Creates #tempreleiving through SELECT ... INTO with one row per qualifying employee. Ids
		/// are :autoid plus ROW_NUMBER in employeeid order, so :autoid 1000 and three employees
		/// give 1001, 1002 and 1003 with REFERENCENUMBER '1', '2' and '3'. The LEFT JOIN to
		/// TRELIEVING together with b.EMPLOYEEID IS NULL keeps only employees who have no relieving
		/// yet, so a rerun does not duplicate them. Each TOP (1) apply adds at most one row: the
		/// latest attendance supplies PAYPERIODID, and the business type is matched on OU and
		/// :periodid. Either one defaults to -1 when nothing is found. Passing :employeeid as -1
		/// selects every employee.
		/// </summary>
		public const string TEMP_INSERT_INTO_RELEIVING = "SELECT " +
			   ":autoid + Row_number() OVER (ORDER BY a.employeeid)                        AS RELIEVINGID," +
			   "a.workouid                                                                 as OUID,"+
			   "ISNULL(biztype.BIZTRANSACTIONTYPEID ,-1)                                   BIZTRANSACTIONTYPEID, " +
			   "'xxxxxxxxxxxxxxxx'                                                         RELIEVINGNUMBER, " +
			   "CONVERT(DATE, Getdate())                                                   RELIEVINGDATE, " +
			   "CONVERT(VARCHAR, ( Row_number() OVER (ORDER BY a.employeeid) ))            REFERENCENUMBER, " +
			   "CONVERT(DATE, Getdate())                                                   REFERENCEDATE, " +
			   "a.employeeid                                                               EMPLOYEEID, " +
			   "-1199998916                                                                RELIEVINGTYPEID, " +
			   "-1                                                                         NOCLISTID, " +
			   "'Resign'                                                                   REASON, " +
			   "a.DATEOFRESIGNATION                                                        DATEOFINTIMATION, " +
			   "a.DATEOFRESIGNATION                                                        DATEOFRELIVING, " +
			   "a.DATEOFRESIGNATION                                                        SEPARATIONDATE, " +
			   "''                                                                         REMARKS, " +
			   "0                                                                          RELIEVINGSTATUS, " +
			   "1                                                                          STATUS, " +
			   "1                                                                          VERSION, " +
			   ":userid                                                                    CREATEDBYID, " +
			   "Getdate()                                                                  CREATEDON, " +
			   ":userid                                                                    MODIFIEDBYID, " +
			   "Getdate()                                                                  MODIFIEDON, " +
			   "0                                                                          SETTLEMENTAMOUNT,       " +
			   "2                                                                          SETTLEMENTTYPE, " +
			   "-1                                                                         RELIEVINGINCHARGEID, " +
			   "0                                                                          SALARYFORDAYS, " +
			   "0                                                                          NOTICEPERIOD, " +
			   "0                                                                          RECOVERYDAYS, " +
			   "0                                                                          TERMINATIONDAYS, " +
			   "0                                                                          OTHERDAYS, " +
			   "0                                                                          PAYFORDAYS, " +
			   "''                                                                         DAYSREMARKS, " +
			   "Isnull(c.PAYPERIODID, -1)                                                  PAYPERIODID " +
				" into #tempreleiving\r\n" +
				"FROM   memployee a " +
				"       OUTER apply (SELECT TOP (1) ic.* " +
				"                    FROM   TMONTHLYATTENDANCE ic " +
				"                    WHERE  ic.EMPLOYEEID = a.employeeid " +
				"                    ORDER  BY ic.ATTENDANCETODATE DESC) c " +
				"                   LEFT OUTER JOIN TRELIEVING b " +
				"                     ON ( a.employeeid = b.EMPLOYEEID ) " +
				"       OUTER apply (SELECT TOP(1) biztype.* " +
				"                    FROM   MBIZTRANSACTIONTYPE biztype " +
				"                    WHERE  biztype.BIZTRANSACTIONCLASSID = -1399999960 " +
				"                           AND biztype.OUID = a.workouid " +
				"                           AND biztype.periodid = :periodid) biztype " +
				"WHERE  1 = 1 " +
				"       and( a.EMPLOYEESTATUS in (1) " +
				"       OR a.DATEOFRESIGNATION <> '31-Dec-9999') " +
				"       and a.WORKOUID<>-1 " +
				"       AND a.EMPLOYEEID <> -1 " +
				"       AND (a.EMPLOYEEID=:employeeid OR :employeeid=-1) " +
				"       AND b.EMPLOYEEID IS NULL "
				;

        /// <summary>
        /// Returns each staged row's id cast to int under the alias CashAccountId, along with its
        /// business transaction type. This lets a number be assigned per row before the copy into
        /// TRELIEVING.
        /// </summary>
        public const string GET_TOTAL_RELIVING_TEMP_INSERT = "select cast(RELIEVINGID as int) as CashAccountId,BIZTRANSACTIONTYPEID as BIZTransactionTypeId from #tempreleiving";

        /// <summary>
        /// Sets the number for one staged row by id. :relievingnumber is quoted as text and :id is
        /// numeric. Rows never updated keep the RELIEVINGNUMBER written by the staging select.
        /// </summary>
        public const string UPDATE_RELIVING_TEMP = "update #tempreleiving set RELIEVINGNUMBER=':relievingnumber' where RELIEVINGID=:id ";

        /// <summary>
        /// Copies every row in #tempreleiving into TRELIEVING, with the column lists in the same
        /// order on both sides. It takes RELIEVINGNUMBER as it stands at that moment, so it belongs
        /// after the per-row UPDATE_RELIVING_TEMP calls. It also relies on the temp table still
        /// existing in the same session.
        /// </summary>
        public const string INSERT_INTO_RELEIVING = "insert into TRELIEVING (\r\n" +
              "RELIEVINGID,OUID,BIZTRANSACTIONTYPEID,RELIEVINGNUMBER,RELIEVINGDATE,\r\n" +
              "REFERENCENUMBER,REFERENCEDATE,EMPLOYEEID,RELIEVINGTYPEID,NOCLISTID,\r\n" +
              "REASON,DATEOFINTIMATION,DATEOFRELIVING,SEPARATIONDATE,REMARKS,\r\n" +
              "RELIEVINGSTATUS,STATUS,VERSION,CREATEDBYID,CREATEDON,\r\n" +
              "MODIFIEDBYID,MODIFIEDON,SETTLEMENTAMOUNT,\r\n" +
              "SETTLEMENTTYPE,RELIEVINGINCHARGEID,SALARYFORDAYS,NOTICEPERIOD,\r\n" +
              "RECOVERYDAYS,TERMINATIONDAYS,OTHERDAYS,PAYFORDAYS,DAYSREMARKS,PAYPERIODID)\r\n" +
                                "select RELIEVINGID,OUID,BIZTRANSACTIONTYPEID,RELIEVINGNUMBER,RELIEVINGDATE,\r\n" +
              "REFERENCENUMBER,REFERENCEDATE,EMPLOYEEID,RELIEVINGTYPEID,NOCLISTID,\r\n" +
              "REASON,DATEOFINTIMATION,DATEOFRELIVING,SEPARATIONDATE,REMARKS,\r\n" +
              "RELIEVINGSTATUS,STATUS,VERSION,CREATEDBYID,CREATEDON,\r\n" +
              "MODIFIEDBYID,MODIFIEDON,SETTLEMENTAMOUNT,         \r\n" +
              "SETTLEMENTTYPE,RELIEVINGINCHARGEID,SALARYFORDAYS,NOTICEPERIOD,\r\n" +
              "RECOVERYDAYS,TERMINATIONDAYS,OTHERDAYS,PAYFORDAYS,DAYSREMARKS,PAYPERIODID from #tempreleiving\r\n";

        /// <summary>
        /// Adds one detail row (SLNO 1, NOC detail -1, zero amounts) for each staged relieving that
        /// has no TRELIEVINGDETAIL yet, so running it twice adds nothing new. Ids are :autoid plus
        /// ROW_NUMBER in RELIEVINGID order; for example, :autoid 500 with two relievings gives 501
        /// and 502. It reads #tempreleiving, which still holds its rows after
        /// INSERT_INTO_RELEIVING.
        /// </summary>
        public const string INSERT_INTO_RELEIVING_DETAIL = "INSERT INTO TRELIEVINGDETAIL\r\n" +
               "            (RELIEVINGDETAILID,\r\n" +
               "             RELIEVINGID,\r\n" +
               "             SLNO,\r\n" +
               "             NOCLISTDETAILID,\r\n" +
               "             STATUS,\r\n" +
               "             STATUSDATE,\r\n" +
               "             REMARKS,\r\n" +
               "             TOPAY,\r\n" +
               "             TOCOLLECT,\r\n" +
               "             NOCBYID)\r\n" +
               "          SELECT :autoid+ Row_number() OVER (ORDER BY a.RELIEVINGID),\r\n" +
               "               a.RELIEVINGID,\r\n" +
               "               1,\r\n" +
               "              -1,\r\n" +
               "               0,\r\n" +
               "               Getdate(),\r\n" +
               "               '',\r\n" +
               "               0,\r\n" +
               "               0,\r\n" +
               "               -1\r\n" +
               "          FROM   #tempreleiving a\r\n" +
               "                 LEFT OUTER JOIN TRELIEVINGDETAIL b\r\n" +
               "                 ON ( a.RELIEVINGID = b.RELIEVINGID )\r\n" +
               "          WHERE  b.RELIEVINGID IS NULL \r\n";

        /// <summary>
        /// Returns the MLEAVE ids that pass the same ISENCASHABLE=0 test that
        /// FIND_ENCASHABLE_TLEAVEID applies to leave types.
        /// </summary>
        public const string GET_ENCASHABLE_LEAVEID_FOR_LEAVE_DEBIT = "select LEAVEID from MLEAVE where ISENCASHABLE=0";

        /// <summary>
        /// Finds TLEAVE ids for the relieving's employee whose detail leave type has
        /// ISENCASHABLE=0, whose REMARKS match the literal text exactly and whose LEAVEDATE equals
        /// REFERENCEDATE. The result has one row per matching detail, so a leave with several such
        /// details returns its id more than once, and a caller deleting by id meets the same id
        /// again.
        /// </summary>
        public const string FIND_ENCASHABLE_TLEAVEID = "select\r\n" +
        "a.LEAVEID\r\n" +
        "from\r\n" +
        "TLEAVE a, TLEAVEDETAIL b, Mleave C,TRELIEVING d\r\n" +
        "where 1=1\r\n" +
        "and a.LEAVEID= b.LEAVEID\r\n" +
        "and b.LEAVETYPEID= c.LEAVEID\r\n" +
        "and c.ISENCASHABLE= 0\r\n" +
        "and a.REMARKS= 'Posted from Relieving screen.'\r\n" +
        "and a.LEAVEDATE= a.REFERENCEDATE\r\n" +
        "and b.EMPLOYEEID=d.EMPLOYEEID\r\n" +
        "and d.RELIEVINGID=:relievingid";

        /// <summary>
        /// Deletes the detail rows of one leave. Running it before DELETE_TLEAVE means no
        /// TLEAVEDETAIL row is left pointing at a removed TLEAVE.
        /// </summary>
        public const string DELETE_TLEAVE_DETAIL = "DELETE FROM TLEAVEDETAIL WHERE LEAVEID=:tleaveid";

        /// <summary>
        /// Removes the leave header itself by the same :tleaveid token, after its details are gone.
        /// </summary>
        public const string DELETE_TLEAVE = "DELETE FROM TLEAVE WHERE LEAVEID=:tleaveid";

    }
}

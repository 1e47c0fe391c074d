/*
 * Holds the SQL text for payroll leave: reports, balances, credit and debit postings, and bulk
 * posting of leave from attendance. Most statements use :name tokens, and some of these sit inside
 * quotes or inside identifiers, so callers must replace them as text before running the statement.
 * Many statements end inside an open WHERE clause so that callers can append conditions, and, for
 * aggregates, a GROUP BY. Several statements form ordered sets that share session temp tables: the
 * ledger builds #temp, #temp2 and #temp3 in turn, and bulk posting fills #Temp before it inserts
 * detail lines from it.
 */
namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Every member is a public constant and nothing is computed at run time, so editing a constant
    /// changes the exact text every caller sends to the database.
    /// </summary>
    public class LeaveQueryBuilder
    {

        /// <summary>
        /// This is an entity-style query. It selects whole report objects and joins through a
        /// property path (tleavedetailreport.Employee.Id) rather than through table columns. A
        /// report joins to many detail lines, so distinct keeps one object per report. The text
        /// ends after the joins so that callers can append further and-conditions.
        /// </summary>
        public const string GET_LEAVE = "Select distinct\r\n" +
           "   tleavereport as TLeaveReport\r\n" +
           " from \r\n" +
           "   TLeaveReport tleavereport,TLeaveDetailReport tleavedetailreport,CodeDefine codedefine,Employee employee\r\n" +
           " where 1=1\r\n" +
           "   and tleavereport.Id = tleavedetailreport.TLeaveId \r\n" +
           "   and tleavedetailreport.Employee.Id = employee.Id \r\n" +
           "   and employee.CodeDefineId = codedefine.Id\r\n";

        /// <summary>
        /// Returns one row per leave detail line, with its header, leave type, employee,
        /// department, designation and pay group. MBIZTRANSACTIONTYPE, MPAYCONFIGURATION and
        /// MCODEDEFINE are joined but never selected, so they only drop rows without a match and
        /// let appended conditions use their aliases. Designations are limited to GCM rows whose
        /// type id is one of the two listed values. Every join is inner, so an employee who lacks a
        /// department, designation or pay group does not appear.
        /// </summary>
        public const string GET_LEAVE_REQUEST_REPORT = "Select \r\n" +
        "leave.leaveid as LeaveId,\r\n" +
        "leave.LEAVENUMBER as LeaveNumber,\r\n" +
        "leave .LEAVEDATE as LeaveDate,\r\n" +
        "leave.REFERENCENUMBER as ReferenceNumber,\r\n" +
        "leave .REFERENCEDATE as ReferenceDate,\r\n" +
        "leavedetail.NUMBEROFDAYS as NoofDays,\r\n" +
        "leave.REMARKS AS Remarks ,\r\n" +
        "mleave .LEAVECODE as LeaveCode,\r\n" +
        "mleave.LEAVENAME AS LeaveName,\r\n" +
        "leavedetail.EMPLOYEEID AS EmployeeId,\r\n" +
        "emp.EMPLOYEECODE as EmployeeCode,\r\n" +
        "emp.EMPLOYEENAME as EmployeeName,\r\n" +
        "dept.DEPARTMENTNAME as DepartmentName,\r\n" +
        "desg.GCMCODE as DesignationCode,\r\n" +
        "desg.GCMNAME AS DesignationName,\r\n" +
        "leavedetail .VALIDTILL as ToDate,\r\n" +
        "leavedetail.LEAVEDATE as FromDate,\t\r\n" +
        "pg.PAYGROUPCODE as PayGroupCode,\r\n" +
        "pg.PAYGROUPNAME as PayGroupName\t\r\n" +
        " from \r\n" +
        "TLEAVE leave,\r\n" +
        "TLEAVEDETAIL leavedetail, \r\n" +
        "memployee emp, \r\n" +
        "MDEPARTMENT dept,\r\n" +
        "MGCM desg,\r\n" +
        "mleave mleave,\r\n" +
        "MBIZTRANSACTIONTYPE biztype,\r\n" +
        "MPAYCONFIGURATION pay,\r\n" +
        "MCODEDEFINE define, \r\n" +
        "MPAYGROUP pg\r\n" +
        " where 1=1\r\n" +
        " and leave.LEAVEID =leavedetail.LEAVEID \r\n" +
        " and leave.BIZTRANSACTIONTYPEID =biztype .BIZTRANSACTIONTYPEID \r\n" +
        " and leavedetail.EMPLOYEEID =emp.EMPLOYEEID \r\n" +
        " and emp .DEPARTMENTID =dept .DEPARTMENTID \r\n" +
        " and emp.DESIGNATIONID =desg .GCMID \r\n" +
        " and emp.PAYCONFIGURATIONID =pay.PAYCONFIGURATIONID \r\n" +
        " AND emp.CODEDEFINEID = define.CODEDEFINEID\r\n" +
        " and (desg .GCMTYPEID =-1399999992 or desg .GCMTYPEID =-1)\r\n" +
        " and mleave.LEAVEID =leavedetail .LEAVETYPEID  \r\n" +
        " and emp.PAYGROUPID=pg.PAYGROUPID \r\n";


        /// <summary>
        /// Lists leave detail rows for one transaction type. The test (type = :biztransactiontypeid
        /// or -1 = :biztransactiontypeid) makes -1 mean "all types": with -1 the second half is
        /// true for every row, and with 5 only rows of type 5 pass. LeaveDate and LeaveFromDate
        /// both read leavedetail.LEAVEDATE. The text has no trailing line break, so any appended
        /// condition needs a leading space.
        /// </summary>
        public const string GET_LEAVE_SELECT_LIST = "select leave.LEAVEID as Id,leave.LEAVENUMBER as LeaveNumber,leavedetail.LEAVEDATE as LeaveDate,\r\n" +
        "leave.REFERENCENUMBER as ReferenceNumber,leave.REFERENCEDATE as ReferenceDate,emp.EMPLOYEECODE as EmployeeCode,\r\n" +
        "emp.EMPLOYEENAME as EmployeeName,leavedetail.LEAVEDATE as LeaveFromDate,leavedetail.VALIDTILL as LeaveValidTill,ml.LEAVECODE as LeaveCode,leave.REMARKS as LeaveRemarks,leavedetail.NUMBEROFDAYS as NumberofDays,leave.STATUS as LeaveStatus\r\n" +
        "from TLEAVE leave, TLEAVEDETAIL leavedetail,\r\n" +
        "MEMPLOYEE emp, mleave ml where\r\n" +
        "leavedetail.LEAVEID=leave.LEAVEID and emp.EMPLOYEEID=leavedetail.EMPLOYEEID and (leave.BIZTRANSACTIONTYPEID=:biztransactiontypeid or -1=:biztransactiontypeid) and leavedetail.LEAVETYPEID=ml.LEAVEID";



        /// <summary>
        /// Per-line leave report. The cross apply gives each detail row the earliest and latest
        /// LeaveDate over all lines of the same leave, so LeaveFromDate and LeaveToDate span the
        /// whole leave while FromDate and ToDate describe the line itself. NoofDays is derived from
        /// DAYTYPE: 0 gives 1, 1 or 2 give 0.5, and any other value gives 0. A leave with one full
        /// day and one first half therefore yields rows of 1 and 0.5. Status and StatusName map the
        /// same STATUS codes to different labels. Every join is inner, so a leave without a
        /// matching reporting-to user, reporting-to employee, creator, modifier or reason is left
        /// out.
        /// </summary>
        public const string GET_LEAVE_DETAIL_REPORT_NEW = @"select 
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


        /// <summary>
        /// Sums one employee's leave-application days from ':leavedate' onward, counting only
        /// headers with STATUS 0 or 1 (Pending and Active in the detail report's labels).
        /// ':leavedate' sits inside quotes, so it must be replaced as text rather than bound.
        /// DaysCount is an aggregate beside three plain columns, so a GROUP BY over leave.LeaveId,
        /// leave.LEAVENUMBER and leavedetail.LEAVEDATE must be appended before the statement can
        /// run.
        /// </summary>
        public const string GET_RECORDS_FROM_TLEAVEDETAIL = @"select  sum(leavedetail.NUMBEROFDAYS) DaysCount,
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

        /// <summary>
        /// Same as the query above, but without the STATUS filter, so headers of every status are
        /// summed. It needs the same appended GROUP BY.
        /// </summary>
        public const string GET_RECORDS_FROM_TLEAVEDETAIL_WITHOUT_STATUS = @"select  sum(leavedetail.NUMBEROFDAYS) DaysCount,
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
        #region EmployeeLeaveCreditDebit

        /// <summary>
        /// Employee lookup with department and designation. MCODEDEFINE and MORGANIZATIONUNIT are
        /// joined but not selected, so they only limit rows to employees with matching records and
        /// let appended conditions use the define and ou aliases.
        /// </summary>
        public const string GET_EMPLOYEE_DETAILS_ =
                               @"select 
                A.Employeeid as EmployeeId,
                A.EmployeeCode as EmployeeCode,
                A.EmployeeName as EmployeeName,
                dept.DEPARTMENTCODE as DepartmentCode,
                dept.DEPARTMENTNAME as DepartmentName,
                gcm.GCMCODE as DesignationCode, 
                gcm.GCMNAME as DesignationName
                from 
                MEMPLOYEE A ,MCODEDEFINE define, Mdepartment dept, MGCM gcm ,MORGANIZATIONUNIT ou where 1=1
                and A.DEPARTMENTID = dept.DEPARTMENTID
                and A.DESIGNATIONID = gcm.GCMID
                and A.WORKOUID=ou.OUID
                and A.CODEDEFINEID = define.CODEDEFINEID
";

        /// <summary>
        /// Lists time slips per employee, with the approving employee joined a second time as alias
        /// c. Type maps 0 to Official and 1 to Personal; any other value gives null. The inner join
        /// on ApprovedByid drops slips whose approver has no employee row. Department, code define
        /// and organization unit are joined only so that appended conditions can filter on them.
        /// </summary>
        public const string GET_EMPLOYEE_PERMISSION_DETAILS_ =
                @"select 
            a.EmployeeId as EmployeeId ,
            b.TIMESLIPNUMBER as TimeSlipNumber,
            b.Timeslipdate as TimeSlipDate,
            b.ATTENDANCEDATE as AttendanceDate,
            b.DURATION as Duration,
            case  b.type when 0 then 'Official' when 1 then  'Personal ' end  Type,
            B.ONDUTYLOCATION as Location,
            B.Reason as Remarks,
            b.ApprovedByid as ApprovedById,
            c.EmployeeCode as ApprovedByCode,
            C.EmployeeName as ApprovedByName,
            b.TIMESLIPSTARTTIME as FromTime,
            b.TIMESLIPENDTIME as ToTime,
            b.status as Status
            from 
            Memployee a, TTimeslip b,Memployee c ,MCODEDEFINE define, Mdepartment dept ,MORGANIZATIONUNIT ou 
            where a.employeeid=b.employeeid
            and A.DEPARTMENTID = dept.DEPARTMENTID
            and A.CODEDEFINEID = define.CODEDEFINEID
            and A.WORKOUID=ou.OUID
            and B.ApprovedByid=c.employeeid
";
        /// <summary>
        /// Lists leave credit and debit documents per employee. The caller completes it with
        /// filters and then GET_EMPLOYEE_LEAVE_CREDIT_DEBIT_DETAILS_GROUP_BY_, because Min, Max and
        /// sum sit beside plain columns. Example: a credit with one-day lines on 1, 2 and 3 Jan
        /// gives FromDate 1 Jan, ToDate equal to the latest VALIDTILL, and NumberofDays 3. The
        /// inline -- comment runs to the end of its line, so the line breaks in this verbatim
        /// string must stay; otherwise the conditions that follow would become part of the comment.
        /// </summary>
        public const string GET_EMPLOYEE_LEAVE_CREDIT_DEBIT_DETAILS_ =
                @"select 
        a.EmployeeId as EmployeeId ,
        b.LEAVENUMBER as CreditDebitNumber,
        b.LEAVEDATE as CreditDebitDate,
        Min(c.LEAVEDATE) as FromDate,
        Max(c.VALIDTILL) as ToDate,
        sum(C.NumberofDays) as NumberofDays,
        case d.BIZTRANSACTIONCLASSID when -1399999898 then 'Credit' when -1399999816 then  'Debit' end  Type, 
        e.LEAVETYPE  as LeaveType, 
        e.LEAVECODE  as Category,
        b.REMARKS as Remarks,
        b.status as Status
        from 
        Memployee a, TLeave b,TLeaveDetail c,MbiztransactionType d, Mleave e ,MCODEDEFINE define, Mdepartment dept  ,MORGANIZATIONUNIT ou
        where B.leaveid=c.leaveid
        and   A.Employeeid=c.Employeeid
        and A.DEPARTMENTID = dept.DEPARTMENTID
        and A.CODEDEFINEID = define.CODEDEFINEID
        and  b.BIZTRANSACTIONTYPEID=d.BIZTRANSACTIONTYPEID 
        and d.BIZTRANSACTIONCLASSID in(-1399999898,-1399999816)--Leave Credit ,LeaveDebit
        and c.LEAVETYPEID=e.LEAVEID
        and A.WORKOUID=ou.OUID
";

        /// <summary>
        /// GROUP BY for the credit/debit query. It repeats the Type CASE expression because a
        /// computed column that is not aggregated must be grouped by that same expression. It has
        /// to follow every appended WHERE condition.
        /// </summary>
        public const string GET_EMPLOYEE_LEAVE_CREDIT_DEBIT_DETAILS_GROUP_BY_ =
                @"group by 
        a.EmployeeId ,
        b.LEAVENUMBER ,
        b.LEAVEDATE,  
        case d.BIZTRANSACTIONCLASSID when -1399999898 then 'Credit' when -1399999816 then  'Debit' end,
        e.LEAVECODE,
        b.REMARKS,e.LEAVETYPE,b.Status 
";

        /// <summary>
        /// Leave request documents per employee. It is built like the credit/debit query but
        /// limited to the request class and has no Type column. The caller appends filters and then
        /// GET_EMPLOYEE_LEAVE_REQUEST_DETAILS_GROUP_BY_. The trailing -- comment again depends on
        /// the line break after it.
        /// </summary>
        public const string GET_EMPLOYEE_LEAVE_REQUEST_DETAILS_ =
                @"select 
               a.EmployeeId as EmployeeId ,
               b.LEAVENUMBER as RequestNumber,
               b.LEAVEDATE as RequestDate,
               Min(c.LEAVEDATE) as FromDate,
               Max(c.VALIDTILL) as ToDate,
               sum(C.NumberofDays) as NumberofDays,
               e.LEAVETYPE  as LeaveType, 
               e.LEAVECODE as Category,
               b.REMARKS as Remarks,
               b.status as Status
               from 
               Memployee a, TLeave b,TLeaveDetail c,MbiztransactionType d,Mleave e,MCODEDEFINE define, Mdepartment dept   ,MORGANIZATIONUNIT ou
               where B.leaveid=c.leaveid
               and   A.Employeeid=c.Employeeid
               and A.DEPARTMENTID = dept.DEPARTMENTID
               and A.CODEDEFINEID = define.CODEDEFINEID
               and  b.BIZTRANSACTIONTYPEID=d.BIZTRANSACTIONTYPEID 
               and d.BIZTRANSACTIONCLASSID in(-1399999955)--Leave Request
               and c.LEAVETYPEID=e.LeaveId
               and A.WORKOUID=ou.OUID
";

        /// <summary>
        /// Groups by every non-aggregated column of the request query, so any column added to that
        /// select list must also be added here.
        /// </summary>
        public const string GET_EMPLOYEE_LEAVE_REQUEST_DETAILS_GROUP_BY_ =
                               @"group by 
                a.EmployeeId ,
                b.LEAVENUMBER ,
                b.LEAVEDATE,  
                e.LEAVECODE,
                b.REMARKS,e.LEAVETYPE,b.Status
";
        #endregion
        #region LeaveCreditDebit

        /// <summary>
        /// Inserts one TLEAVE header whose id comes from :autoid. ':number' fills both LEAVENUMBER
        /// and REFERENCENUMBER. LEAVEDATE casts Getdate() to date and so holds no time, while
        /// REFERENCEDATE keeps the time. NUMBEROFDAYS starts at 0, STATUS and VERSION start at 1,
        /// and :userid is recorded as both creator and modifier.
        /// </summary>
        public const string TLEAVE_INERTQUERY_FIELDS_SQL = @"insert into TLEAVE(LEAVEID,OUID,PERIODID,BIZTRANSACTIONTYPEID,LEAVENUMBER,LEAVEDATE,REFERENCENUMBER,REFERENCEDATE,
            REMARKS,NUMBEROFDAYS,STATUS,VERSION,CREATEDBYID,CREATEDON,MODIFIEDBYID,MODIFIEDON,TYPEOFLEAVE) values (:autoid,:ouid,:periodid,:biztransactiontypeid,':number',cast(Getdate() as date),
            ':number',Getdate(),'',0,1,1,:userid,Getdate(),:userid,Getdate(),:typeofleave) 
";

        /// <summary>
        /// Builds the same header values as a result set instead of inserting them, with ':date'
        /// supplying both dates. The row count comes from MBIZTRANSACTIONTYPE. There is one row per
        /// type in :ouid and :periodid whose class is the one the credit/debit query labels Credit,
        /// and no row if no such type exists.
        /// </summary>
        public const string TLEAVE_INERTQUERY_SQL = @"select
           :autoid as LeaveId,
           :ouid as OUId,
           :periodid as PeriodId,
           :biztransactiontypeid as BIZTransactionTypeId,
           ':number' as LeaveNumber,
           ':date' as LeaveDate,
           ':number' as ReferenceNumber,
           ':date' as ReferenceDate,
           '' as Remarks,
           0 as NumberOfDays,
           1 as Status,
           1 as Version,
           :userid as CreatedById,
           Getdate() as CreatedOn,
           :userid as ModifiedById,
           Getdate() as ModifiedOn
            from
            Mbiztransactiontype a 
            where a.ouid=:ouid
            and a.periodid=:periodid
            and a.BIZTRANSACTIONCLASSID=-1399999898
";



        /// <summary>
        /// Credits leave to each qualifying employee of :workouid from pay-process add-on values.
        /// There is no column list, so the ten values must follow TLEAVEDETAIL's column order. Ids
        /// are :autoid plus a row number ordered by employee, so :autoid 1000 with three employees
        /// gives 1001 to 1003. F_:formulacode builds a column name from text. NumberofDays is
        /// round(sum / :noofdaysperleaveday * :leavedays, 0), so 26/20*1 = 1.3 is stored as 1. A
        /// :noofdaysperleaveday of 0 makes the division fail. A GROUP BY a.EMPLOYEEID must be
        /// appended.
        /// </summary>
        public const string TLEAVEDETAIL_INERTQUERY_FIELDS_SQL = @"insert into TLEAVEDETAIL
               select 
               (:autoid+ROW_NUMBER () over ( order by a.EMPLOYEEID))  as LEAVEDETAILID ,
               :tleaveid as LEAVEID ,
               (ROW_NUMBER () over ( order by a.EMPLOYEEID)) SLNO,
               a.EMPLOYEEID,
               :leavetypeid as LEAVETYPEID,
               ':date' as LeaveDate ,
               ':valittilldate' as VALIDTILL,
               round(((CAST( SUM(b.F_:formulacode) as numeric(18,4))/:noofdaysperleaveday)*:leavedays),0) NumberofDays,
               0,
               0
               from
               TPAYPROCESS a ,TPAYPROCESSADDON b,MPAYPERIOD c,MEMPLOYEE d
               where a.PAYPROCESSID=b.PAYPROCESSID
               and a.PAYPERIODID=c.PAYPERIODID
               and a.EMPLOYEEID=d.EMPLOYEEID
               and d.WORKOUID=:workouid
               and c.FROMDATE>=':fromdate'
               and c.TODATE<=':todate'  
			   and  d.STATUS=1 
			   and (d.EMPLOYEESTATUS=0 or d.DATEOFRESIGNATION>=':fromdate' and  d.DATEOFRESIGNATION<=':todate')
";


        /// <summary>
        /// Counts rows under the same pay-process filters as the formula credit insert, but without
        /// :workouid. Because AND binds tighter than OR, the last condition admits EMPLOYEESTATUS 0
        /// or a resignation date inside the range. The count is of joined rows, so an employee with
        /// several pay-process and add-on rows counts more than once.
        /// </summary>
        public const string EMPLOYEES_COUNT = @"select 
            COUNT(*)
            from
            TPAYPROCESS a ,TPAYPROCESSADDON b,MPAYPERIOD c,MEMPLOYEE d
            where a.PAYPROCESSID=b.PAYPROCESSID
            and a.PAYPERIODID=c.PAYPERIODID
            and a.EMPLOYEEID=d.EMPLOYEEID
            and c.FROMDATE>=':fromdate'
            and c.TODATE<=':todate' 
			and  d.STATUS=1 
			and (d.EMPLOYEESTATUS=0 or d.DATEOFRESIGNATION>=':fromdate' and  d.DATEOFRESIGNATION<=':todate')
";

        /// <summary>
        /// Counts employees who joined on or before ':joiningdate' with EMPLOYEESTATUS 0, STATUS 1
        /// and basicon other than 4. These are the filters of the joining-date credit insert,
        /// without :workouid.
        /// </summary>
        public const string EMPLOYEESFORDATEOFJOINING_COUNT = @"select 
            COUNT(*)
            from
            MEMPLOYEE d
            where 1=1 
            and d.EMPLOYEESTATUS = 0 and d.basicon <> 4
            and d.DATEOFJOINING <=':joiningdate' 
			and  d.STATUS=1 
			and (d.EMPLOYEESTATUS=0 or d.DATEOFRESIGNATION>=':joiningdate' and  d.DATEOFRESIGNATION<=':joiningdate')
";

        /// <summary>
        /// Counts daily attendance rows, not distinct employees, between ':attendancedate' and
        /// ':attendancetodate'. It applies the same employee filters as the attendance-based credit
        /// insert, again without :workouid.
        /// </summary>
        public const string DAILYATTENDANCEDATEFOREMPLOYEES_COUNT = @"select  
            COUNT(*) 
            from 
            tdailyattendance a, 
			MEMPLOYEE d
            where 1=1 
			and a.EMPLOYEEID=d.EMPLOYEEID
            and d.EMPLOYEESTATUS = 0 
			and d.basicon <> 4
            and a.Attendancedate >=':attendancedate' 
			and a.Attendancedate <= ':attendancetodate' 
			and  d.STATUS=1 
			and (d.EMPLOYEESTATUS=0 or d.DATEOFRESIGNATION>=':attendancetodate' and  d.DATEOFRESIGNATION<=':attendancetodate')
";


        /// <summary>
        /// Counts attendance rows in the range that join to an employee, with no status filter.
        /// This matches the pro-rata insert except for :workouid.
        /// </summary>
        public const string PRORATA_EMPLOYEES_COUNT = @"select 
                    COUNT(*) 
                from
                    tdailyattendance a, 
                    MEMPLOYEE b 
                where
                    1=1 
                    and a.EMPLOYEEID=b.EMPLOYEEID 
                    and a.Attendancedate >=':fromdate' 
					and a.Attendancedate <= ':todate' 
";




        /// <summary>
        /// Gets the balance of one leave type for each employee of :workouid. The join on 1=1 pairs
        /// every employee with every leave, and the WHERE on e.LEAVETYPE and e.LEAVEID keeps only
        /// :leavetypeid. The outer apply nets credit-class days against the other two listed
        /// classes up to ':fromdate' inclusive, for STATUS 0 or 1. Example: credits of 12, a debit
        /// of 2 and a request of 3 give 7. Isnull turns "no rows" into 0. Max needs an appended
        /// GROUP BY over the employee and leave columns.
        /// </summary>
        public const string LEAVEBALANCEFOR_MAKEZERO = @"SELECT
                emp.EMPLOYEEID                                          AS EmployeeId,
                emp.EMPLOYEECODE                                        AS EmployeeCode,
                emp.EMPLOYEENAME                                        AS EmployeeName,
                Isnull(Max(opening.opening), 0)                         As LeaveBalance,
                E.LeaveCode                                             AS LeaveTypeCode,
                E.LEAVENAME                                             AS LeaveTypeName,
                E.LEAVEID                                               AS LeaveTypeId
                FROM   MEMPLOYEE emp
                        Left outer join  MLEAVE E on (  1=1)                 
                       OUTER apply (SELECT Sum(CASE
                                                 WHEN MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID = -1399999898 THEN TLEAVEDETAIL.NUMBEROFDAYS
                                                 ELSE -1 * TLEAVEDETAIL.NUMBEROFDAYS
                                               END) opening
                                    FROM   TLEAVEDETAIL,
                                           TLEAVE,
                                           MBIZTRANSACTIONTYPE
                                    WHERE  EMPLOYEEID = emp.EMPLOYEEID
                                           AND LEAVETYPEID = e.LEAVEID
                                           AND TLEAVEDETAIL.LEAVEDATE <= ':fromdate'
                                           AND TLEAVE.STATUS in(0,1)
                                           AND TLEAVEDETAIL.LEAVEID = TLEAVE.LEAVEID
                                           AND TLEAVE.BIZTRANSACTIONTYPEID = MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID
                                           AND MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 )) opening
               
                WHERE  1 = 1
                       AND emp.WORKOUID =:workouid
                     --  and emp.EMPLOYEESTATUS=0
                     and e.LEAVETYPE=1
                     and e.LEAVEID =:leavetypeid                
                     --and  (emp.employeestatus in (0)  or (( convert( date,emp.DATEOFRESIGNATION)>=':fromdate' and  convert( date,emp.DATEOFRESIGNATION)<=':todate') or  convert( date,emp.DATEOFRESIGNATION)>=':todate' )) 
";

        /// <summary>
        /// Inserts a single detail line with explicit columns. LEAVESTATUS and DAYTYPE are fixed at
        /// 0, and every other value, including the id and SLNO, comes from the caller.
        /// </summary>
        public const string TLEAVEDETAIL_MAKEZEROINERTQUERY_FIELDS_SQL = @"insert into TLEAVEDETAIL(LEAVEDETAILID,LEAVEID,SLNO,EMPLOYEEID,LEAVETYPEID,LEAVEDATE,VALIDTILL,NUMBEROFDAYS,LEAVESTATUS,DAYTYPE)
             values (:autoid,:tleaveid,:slno,:employeeid,:leavetypeid,':date',':validtill',:numberofdays,0,0)
";

        /// <summary>
        /// Totals worked days per employee over the range: DAYTYPE 1 or 5 counts 0.5, 0 counts 1,
        /// and any other value counts 0. Example: twenty type-0 rows and four type-1 rows give 22.
        /// The sum needs an appended GROUP BY employeeid.
        /// </summary>
        public const string TLEAVE_PRORATA_EMPLOYEES = @"select 
                    employeeid as EmployeeId, 
					sum ( case when daytype in (1,5) then .5 when daytype = 0 then 1 else 0 end ) as LeaveBalance 
                from
                    tdailyattendance a 
                where
                    1=1 
                    and a.Attendancedate >=':fromdate' and a.attendancedate <= ':todate' 
";

        /// <summary>
        /// Pro-rata credit from attendance for :workouid. Floor is applied before multiplying: 22
        /// days with :noofdaysperleaveday 20 and :leavedays 1 gives Floor(1.1)*1 = 1. 39 days also
        /// gives 1, where the rounding in the formula insert would give 2. Ids and SLNO follow the
        /// same :autoid plus row-number scheme. A GROUP BY a.employeeid must be appended.
        /// </summary>
        public const string TLEAVEDETAIL_PRORATA_INERTQUERY_FIELDS_SQL = @"insert into TLEAVEDETAIL(LEAVEDETAILID,LEAVEID,SLNO,EMPLOYEEID,LEAVETYPEID,LEAVEDATE,VALIDTILL,NUMBEROFDAYS,LEAVESTATUS,DAYTYPE)
               select  
                    (:autoid+ROW_NUMBER () over ( order by a.EMPLOYEEID))  as LEAVEDETAILID,
                    :tleaveid as LEAVEID,
                    (ROW_NUMBER () over ( order by a.EMPLOYEEID)) SLNO, 
                    a.employeeid, 
                    :leavetypeid as LEAVETYPEID,
                    ':date' as LeaveDate,
                    ':valittilldate' as VALIDTILL,
                      Floor( (sum( case when daytype in (1,5) then .5 when daytype = 0 then 1 else 0 end ) /:noofdaysperleaveday))*:leavedays as NumberofDays,
                    0,
                    0
                from 
                    tdailyattendance a,
                    MEMPLOYEE b
                where 
                    1=1
                    and a.EMPLOYEEID=b.EMPLOYEEID
                    and b.WORKOUID=:workouid
                    and a.Attendancedate >=':fromdate' and a.attendancedate <= ':todate' 
";


        /// <summary>
        /// Credits the same ':leavedays' to every active employee of :workouid who joined by
        /// ':joiningdate'. The value is quoted, so the string is converted to the NUMBEROFDAYS type
        /// on insert. There is no aggregate, so nothing needs to be appended.
        /// </summary>
        public const string TLEAVEDETAILFROMEMPLOYEE_INERTQUERY_FIELDS_SQL = @"insert into TLEAVEDETAIL (LEAVEDETAILID,LEAVEID,SLNO,EMPLOYEEID,LEAVETYPEID,LEAVEDATE,VALIDTILL,NUMBEROFDAYS,LEAVESTATUS,DAYTYPE)
               select  
               (:autoid+ROW_NUMBER () over ( order by d.EMPLOYEEID))  as LEAVEDETAILID , 
               :tleaveid as LEAVEID , 
               (ROW_NUMBER () over ( order by d.EMPLOYEEID)) SLNO, 
               d.EMPLOYEEID, 
               :leavetypeid as LEAVETYPEID, 
               ':date' as LeaveDate , 
               ':valittilldate' as VALIDTILL, 
               ':leavedays' NumberofDays, 
               0, 
               0 
               from 
               MEMPLOYEE d 
               where 1=1
               and d.EMPLOYEESTATUS = 0 and d.basicon <> 4
               and d.workouid=:workouid
               and d.DATEOFJOINING<=':joiningdate'  and  d.STATUS=1 and (d.EMPLOYEESTATUS=0 or d.DATEOFRESIGNATION>=':joiningdate' and  d.DATEOFRESIGNATION<=':joiningdate')
";

        /// <summary>
        /// Attendance-based credit computed like the pro-rata insert, but using the employee
        /// filters of DAILYATTENDANCEDATEFOREMPLOYEES_COUNT. The SUM still needs an appended GROUP
        /// BY d.employeeid.
        /// </summary>
        public const string TLEAVEDETAILFROMDAILYATTENDANCEEMPLOYEE_INERTQUERY_FIELDS_SQL = @"insert into TLEAVEDETAIL (LEAVEDETAILID,LEAVEID,SLNO,EMPLOYEEID,LEAVETYPEID,LEAVEDATE,VALIDTILL,NUMBEROFDAYS,LEAVESTATUS,DAYTYPE)
                select  
                    (:autoid+ROW_NUMBER () over ( order by d.EMPLOYEEID))  as LEAVEDETAILID , 
                    :tleaveid as LEAVEID ,
                    (ROW_NUMBER () over ( order by d.EMPLOYEEID)) SLNO,  
                    d.employeeid, 
                    :leavetypeid as LEAVETYPEID,
                    ':date' as LeaveDate , 
                    ':valittilldate' as VALIDTILL, 
                          Floor( (sum( case when daytype in (1,5) then .5 when daytype = 0 then 1 else 0 end ) /:noofdaysperleaveday))*:leavedays as NumberofDays,
                    0, 
                    0
                from 
                    tdailyattendance a, MEMPLOYEE d
                where 1=1
                    and a.EMPLOYEEID=d.EMPLOYEEID
                    and d.EMPLOYEESTATUS = 0 and d.basicon <> 4
                    and d.WORKOUID=:workouid
                    and a.Attendancedate >=':attendancedate' and a.attendancedate <= ':attendancetodate' and  d.STATUS=1 and (d.EMPLOYEESTATUS=0 or d.DATEOFRESIGNATION>=':attendancetodate' and  d.DATEOFRESIGNATION<=':attendancetodate') 
";
        #endregion

        #region LEAVE BULK POSTING

        /// <summary>
        /// Creates the header for leave posted from attendance during pay processing. It reads
        /// MPAYPERIOD, so nothing is written if :payperiodid matches no period. LEAVEDATE is the
        /// period's FROMDATE and REMARKS is a fixed marker. Both bulk-posting deletes find these
        /// headers by that exact text and date, so changing either one here stops the deletes from
        /// matching. :leaveid also seeds the detail ids in the posting inserts.
        /// </summary>
        public const string POST_ENTRY_TLEAVE = @"INSERT INTO TLEAVE
            (LEAVEID,
             OUID,
             PERIODID,
             BIZTRANSACTIONTYPEID,
             LEAVENUMBER,
             LEAVEDATE,
             REFERENCENUMBER,
             REFERENCEDATE,
             REMARKS,
             NUMBEROFDAYS,
             STATUS,
             VERSION,
             CREATEDBYID,
             CREATEDON,
             MODIFIEDBYID,
             MODIFIEDON,
             TYPEOFLEAVE)
        SELECT  :leaveid                             LEAVEID,
               :ouid                                 OUID,
               :periodid                             PERIODID,
               :biztransactiontypeid                 BIZTRANSACTIONTYPEID,
               ':leavenumber'                        LEAVENUMBER,
               A.FROMDATE                            LEAVEDATE,
               ''                                    AS REFERENCENUMBER,
               A.FROMDATE                            AS REFERENCEDATE,
               'INSERTED ENTRIES DURING PAY PROCESS' AS REMARKS,
               0                                     NUMBEROFDAYS,
               1                                     STATUS,
               1                                     VERSION,
               :userid                               CREATEDBYID,
               Getdate()                             CREATEDON,
               :userid                               MODIFIEDBYID,
               Getdate()                             MODIFIEDON,
               0                                     TYPEOFLEAVE
        FROM   MPAYPERIOD A
        WHERE  1 = 1
               AND A.PAYPERIODID =:payperiodid
";

        /// <summary>
        /// First posting step. It copies period attendance rows for :ouid that carry a type 1 or 2
        /// leave, and have a matching MSHIFT, into the session table #Temp. POST_IN_TLEAVE_DETAIL
        /// reads that table, so both must run on one connection and in this order, and #Temp must
        /// not already exist. LeaveShift is 2 when INTIME minus STARTTIME lies between -60 and 60,
        /// and 1 otherwise: 30 gives 2 and 90 gives 1.
        /// </summary>
        public const string GET_ENTRY_TO_POST_IN_TLEAVE_DETAIL = @"SELECT A.ATTENDANCEDATE,
         A.LEAVEID as LeaveTypeId,
         A.EMPLOYEEID,
         A.DAYTYPE,
         CASE WHEN (A.INTIME-d.STARTTIME ) between -60 and 60 then 2 else 1 End LeaveShift
         into #Temp
        FROM   TDAILYATTENDANCE A,
               MPAYPERIOD B,
               MLEAVE C,
               MSHIFT D
        WHERE  B.PAYPERIODID = :payperiodid
               AND a.OUID = :ouid
               AND A.ATTENDANCEDATE >= B.FROMDATE
               AND A.ATTENDANCEDATE <= B.TODATE
               AND A.LEAVEID = C.LEAVEID
               AND C.LEAVEID <> -1
               AND C.LEAVETYPE IN ( 1, 2 ) 
               AND A.SHIFTID=D.SHIFTID 
";

        /// <summary>
        /// Inserts one detail line per #Temp row under header :leaveid. Rows are numbered by date
        /// and then employee, so header 500 gives ids 501, 502 and so on. DAYTYPE 1, 5, 10, 11 or
        /// 12 posts 0.5 days with LeaveShift as the day type; any other value posts 1 day with day
        /// type 0. The left join with "b.EMPLOYEEID IS NULL" skips a day when the employee already
        /// has a leave-application line for the same type and date, so applied leave is not posted
        /// twice.
        /// </summary>
        public const string POST_IN_TLEAVE_DETAIL = @"INSERT INTO TLEAVEDETAIL
           (LEAVEDETAILID,
            LEAVEID,
            SLNO,
            EMPLOYEEID,
            LEAVETYPEID,
            LEAVEDATE,
            VALIDTILL,
            NUMBEROFDAYS,
            LEAVESTATUS,
            DAYTYPE)
        SELECT :leaveid+ Row_number() OVER ( ORDER BY a.ATTENDANCEDATE, a.EMPLOYEEID ) LEAVEDETAILID,
               :leaveid                                                           LEAVEID,
               Row_number() OVER ( ORDER BY a.ATTENDANCEDATE, a.EMPLOYEEID )SLNO,
               a.EMPLOYEEID,
               a.LEAVETYPEID,
               a.ATTENDANCEDATE                                             LEAVEDATE,
               a.ATTENDANCEDATE                                             VALIDTILL,
               CASE
                 WHEN a.DAYTYPE IN( 1, 5, 10, 11, 12 ) THEN .5
                 ELSE 1
               END                                                          NUMBEROFDAYS,
               1                                                            AS LEAVESTATUS,
               CASE
                 WHEN a.DAYTYPE IN( 1, 5, 10, 11, 12 ) THEN a.LeaveShift
                 ELSE 0
               END                                                          DAYTYPE
        FROM   #Temp a
               LEFT OUTER JOIN (SELECT b.*
                                FROM   Tleave a,
                                       TLEAVEDETAIL b,
                                       MBIZTRANSACTIONTYPE c
                                WHERE  a.LEAVEID = b.LEAVEID
                                       AND a.BIZTRANSACTIONTYPEID = c.BIZTRANSACTIONTYPEID
                                       AND c.BIZTRANSACTIONCLASSID = -1399999955--Leave Application 
                               ) b
                 ON ( a.LEAVETYPEID = b.LEAVETYPEID
                      AND a.EMPLOYEEID = b.EMPLOYEEID
                      AND a.ATTENDANCEDATE = b.LEAVEDATE )
        WHERE  b.EMPLOYEEID IS NULL
        ORDER  BY a.ATTENDANCEDATE,
                  a.EMPLOYEEID
";

        /// <summary>
        /// Removes the detail lines of headers created by POST_ENTRY_TLEAVE for this period. It
        /// matches on the marker remark, the period start, :ouid, :periodid and the transaction
        /// type. It must run before DELETE_TLEAVE_BULK_POSTING, because it finds its lines through
        /// those headers.
        /// </summary>
        public const string DELETE_TLEAVE_DETAIL_BULK_POSTING = @"DELETE FROM TLEAVEDETAIL WHERE LEAVEID IN(select a.LEAVEID from TLEAVE a, MPAYPERIOD b where a.REMARKS='INSERTED ENTRIES DURING PAY PROCESS' and a.LEAVEDATE=b.FROMDATE and b.PAYPERIODID=:payperiodid and a.OUID=:ouid and a.PeriodId=:periodid and a.BIZTRANSACTIONTYPEID=:biztransactiontypeid )";

        /// <summary>
        /// Deletes the bulk-posting headers using the same criteria. Running it after the detail
        /// delete means no lines are left pointing at a removed header.
        /// </summary>
        public const string DELETE_TLEAVE_BULK_POSTING = "DELETE FROM TLEAVE WHERE LEAVEID IN(select a.LEAVEID from TLEAVE a, MPAYPERIOD b where a.REMARKS='INSERTED ENTRIES DURING PAY PROCESS' and a.LEAVEDATE=b.FROMDATE and b.PAYPERIODID=:payperiodid and a.OUID=:ouid and a.PeriodId=:periodid and a.BIZTRANSACTIONTYPEID=:biztransactiontypeid )";

        /// <summary>
        /// Counts attendance rows in the period for :ouid whose leaveId is not -1. It counts rows
        /// rather than employees, and zero means the daily posting has nothing to copy.
        /// </summary>
        public const string GET_NUMBER_OF_EMPLOYEE_IN_DAILYATTENDANCE = @"SELECT Count(b.PAYPERIODID)
            FROM   TDAILYATTENDANCE a,
                   MPAYPERIOD b
            WHERE  a.ATTENDANCEDATE >= b.FROMDATE
                   AND a.ATTENDANCEDATE <= b.TODATE
                   AND b.PAYPERIODID = :payperiodid
                   AND a.OUID = :ouid
                   AND a.leaveId <> -1 
";

        /// <summary>
        /// Looks up the transaction types of one class for an ou and period. The result may be
        /// empty or may hold several ids.
        /// </summary>
        public const string GET_BIZTRANSACTION_TYPE_FROM_CLASS = "SELECT BIZTRANSACTIONTYPEID as BIZTransactionTypeId FROM MBiztransactionTYPE where BIZTRANSACTIONCLASSID =:classid AND OUID=:ouid and PeriodId=:periodid";
        /// <summary>
        /// Counts the monthly attendance rows of the pay period for :ouid, which are the rows the
        /// monthly posting insert starts from.
        /// </summary>
        public const string GET_NUMBER_OF_EMPLOYEE_IN_MONTHLYATTENDANCE = @"SELECT Count(b.PAYPERIODID)
           FROM   TMONTHLYATTENDANCE a,
                  MPAYPERIOD b
           WHERE  1=1
                  AND a.PAYPERIODID = b.PAYPERIODID
                  AND b.PAYPERIODID = :payperiodid
                  AND a.OUID = :ouid 
";

        /// <summary>
        /// Posts leave from monthly attendance under :leaveid, with ids equal to :leaveid plus a
        /// row number ordered by employee. MLEAVE has no join condition, so each attendance and
        /// add-on pair is combined with each leave of type 1 or 2. Every line gets the same
        /// :numberofdays and spans the period's fromdate to Todate. The test :numberofdays&gt;0
        /// means a zero or negative value inserts no rows.
        /// </summary>
        public const string POST_IN_TLEAVE_DETAIL_MONTHLYATTENDANCE = @"INSERT INTO TLEAVEDETAIL
           (LEAVEDETAILID,
            LEAVEID,
            SLNO,
            EMPLOYEEID,
            LEAVETYPEID,
            LEAVEDATE,
            VALIDTILL,
            NUMBEROFDAYS,
            LEAVESTATUS,
            DAYTYPE)
            SELECT :leaveid+ Row_number() OVER ( ORDER BY  a.EMPLOYEEID )      AS LEAVEDETAILID,
           :leaveid                                          AS LEAVEID,
           Row_number() OVER ( ORDER BY a.EMPLOYEEID ) SLNO,
           a.EMPLOYEEID,
           e.LEAVEID,
           c.fromdate                                  LEAVEDATE,
           c.Todate                                    VALIDTILL,
           :numberofdays                           NUMBEROFDAYS,
           0                                           LEAVESTATUS,
           0                                           DAYTYPE
            FROM   TMONTHLYATTENDANCE a,
           TMONTHLYATTENDANCEADDON b,
           MPAYPERIOD c,
           MLEAVE e
           WHERE  a.MONTHLYATTENDANCEID = b.MONTHLYATTENDANCEID
           AND a.PAYPERIODID = c.PAYPERIODID
           AND c.PAYPERIODID = :payperiodid and a.ouid=:ouid 
           AND e.LEAVETYPE IN( 1, 2 )
           and :numberofdays>0
           order by a.EMPLOYEEID
";


        /// <summary>
        /// Returns the codes of type 1 or 2 leaves, excluding the -1 row. This is the same leave
        /// filter GET_ENTRY_TO_POST_IN_TLEAVE_DETAIL applies.
        /// </summary>
        public const string GET_MLEAVE_CODE = "SELECT LEAVECODE as LeaveCode FROM MLEAVE WHERE LEAVEID <>-1 AND LEAVETYPE in(1,2)";


        #endregion

        /// <summary>
        /// Reads formula-based credits from the source named by :functionname, which is replaced as
        /// text and must name a table-like source. TOTALCREDIT is cast to decimal without a
        /// precision, which on SQL Server means scale 0, so a credit of 2.5 loses its fraction.
        /// </summary>
        public const string GET_LEAVE_CREDIT_FOR_EMPOYEE_BASED_ON_FORMULA = @"SELECT 
              cast(SLNO as int)   AS SlNo,
              EMPLOYEEID   AS EmployeeId,
              EMPLOYEECODE AS EmployeeCode,
              EMPLOYEENAME AS EmployeeName,
              LEAVEID      AS LeaveId,
              LEAVENAME    AS LeaveName,
              cast(TOTALCREDIT as decimal)  AS CreditDays
              FROM   :functionname  
";


        /// <summary>
        /// Variant of the query above that also returns the leave code, LeaveDate and ValidTill.
        /// NUMNBEROFDAYS is cast to NUMERIC(18,2), so 2.75 stays 2.75.
        /// </summary>
        public const string GET_LEAVE_CREDIT_FOR_EMPOYEE_BASED_ON_FORMULA_NEW = @"SELECT 
               cast(SLNO as int)   AS SlNo,
               EMPLOYEEID           AS EmployeeId,
               EMPLOYEECODE         AS EmployeeCode,
               EMPLOYEENAME        AS EmployeeName,
               LEAVEID              AS LeaveId,
               LEAVECODE            AS LeaveCode,
               LEAVENAME            AS LeaveName,
               LEAVEDATE            AS LeaveDate,
               VALIDTILL            AS ValidTill,
               cast(NUMNBEROFDAYS as NUMERIC(18,2))  AS CreditDays
                 FROM :functionname
";



        /// <summary>
        /// Clears the detail lines of headers of one transaction type dated within the range whose
        /// REMARKS equal ':remarks'. It must run before DELETE_CREDIT_LEAVE_BEFORE_POSTING. That
        /// statement hard-codes its remark, so the two remove the same headers' data only when
        /// ':remarks' is replaced with that exact text.
        /// </summary>
        public const string DELETE_CREDIT_LEAVE_DETAIL_BEFORE_POSTING = @"DELETE FROM TLEAVEDETAIL WHERE LEAVEID IN(SELECT LEAVEID FROM TLEAVE WHERE BIZTRANSACTIONTYPEID=:biztransactiontypeid AND LEAVEDATE>=':fromdate'  AND LEAVEDATE<=':todate' and REMARKS=':remarks')";
        /// <summary>
        /// Deletes the headers themselves. The remark is written into the statement, so only
        /// headers carrying exactly that text are removed.
        /// </summary>
        public const string DELETE_CREDIT_LEAVE_BEFORE_POSTING = @"DELETE FROM TLEAVE WHERE LEAVEID IN(SELECT LEAVEID FROM TLEAVE WHERE BIZTRANSACTIONTYPEID=:biztransactiontypeid AND LEAVEDATE>=':fromdate'  AND LEAVEDATE<=':todate' and REMARKS='Posted by Auto Leave Credit Entry..')";



        /// <summary>
        /// First ledger step; it builds #temp from two branches. The opening branch gives one row
        /// per employee and leave with SlNo 0, LeaveDate the day before the period and FromDate in
        /// 1899, so it sorts first. Its Credit nets credit-class days against all other days before
        /// the period, and is 0 for leave types other than 1 and 8. The second branch lists STATUS
        /// 1 documents in the period and splits days into credits and availed days. The :...replace
        /// tokens take filter text. The statement ends open so the second branch's filters and
        /// GROUP BY can be appended.
        /// </summary>
        public const string GET_LEAVE_LEDGER_TEMP1_REPORT = @"Select * into #temp
                  FROM   (SELECT  
                              0                               as SlNo, 
                              Dateadd(day, -1, ':periodfromdate') AS LeaveDate,
                              ''                             AS LeaveNumber,
                              -1                             AS BiztransactionClassId,
                              ''                             AS BiztransactionClassCode,
                              ''                             AS BiztransactionClassName,
                              'Opening'                      AS Remarks,
                              e.EMPLOYEEID                   AS EmployeeId,
                              e.employeecode                 AS EmployeeCode,
                              e.employeename                 AS EmployeeName,
                              f.leaveid                      As LeaveId,
                              f.leavecode                    AS LeaveCode,
                              f.leavename                    AS LeaveName,
                              Cast('01-Jan-1899' AS DATE)    AS FromDate,
                              Cast('01-jan-1899' AS DATE)    As ToDate,
               
                case when f.LEAVETYPE not in (1,8) then 0 else   SUM(case when d.BIZTRANSACTIONCLASSID = -1399999898  then b.NUMBEROFDAYS else -1*b.NUMBEROFDAYS end)end AS Credit, 
                              0                              AS Availed,
                             0                              AS Balance,
             
            f.LEAVETYPE 
                       FROM   tleave a,
                              tleavedetail b,
                              mbiztransactiontype c,
                              mbiztransactionclass d,
                              memployee e,
                              mleave f
                       WHERE  a.leaveid = b.leaveid
                              AND a.biztransactiontypeid = c.biztransactiontypeid
                              AND c.biztransactionclassid = d.biztransactionclassid
                              AND b.employeeid = e.employeeid
                              AND b.leavetypeid = f.leaveid
                              AND b.leavedate < ':periodfromdate'
                              AND e.EMPLOYEESTATUS=0
               
                :empreplace 
                :oureplace  
                :leavetypereplace  
                :departreplace  
               
                       GROUP  BY f.leaveid,
                                 f.leavecode,
                                 f.leavename,
                                 e.EMPLOYEEID ,
                                 e.employeecode,
                                 e.employeename,f.LEAVETYPE
                       UNION ALL
                       SELECT 
                              row_number()over(partition by f.LEAVEID,e.employeename order by  f.LEAVEID,e.employeename, case d.BIZTRANSACTIONCLASSID when -1399999898 then 0 else 1 end) SlNo, 
                              a.leavedate,
                             case when a.status =0 then '* '+a.leavenumber else a.leavenumber end as leavenumber ,
                              d.biztransactionclassid,
                              d.biztransactionclasscode,
                              d.biztransactionclassname,
                              a.remarks,
                              e.EMPLOYEEID, 
                              e.employeecode ,
                              e.employeename,
                              f.leaveid,
                              f.leavecode,
                              f.leavename,
                              Min(b.leavedate)  AS FromDate,
                              Max(B.VALIDTILL)  AS ToDate,
                              Sum(CASE
                                    WHEN d.biztransactionclassid = -1399999898 THEN
                                    b.numberofdays
                                    ELSE 0
                                  END)         AS Credit,
                              Sum(CASE
                                    WHEN d.biztransactionclassid IN( -1399999816, -1399999955 )
                                  THEN
                                    b.numberofdays
                                    ELSE 0
                                  END)         AS Availed,
                              0                as Balance, 
             f.LEAVETYPE 
                       FROM   tleave a,
                              tleavedetail b,
                              mbiztransactiontype c,
                              mbiztransactionclass d,
                              memployee e,
                              mleave f
                       WHERE  a.leaveid = b.leaveid  
                              AND a.biztransactiontypeid = c.biztransactiontypeid
                              AND c.biztransactionclassid = d.biztransactionclassid
                              AND b.employeeid = e.employeeid
                              AND b.leavetypeid = f.leaveid
and a.status in (1)
                              AND b.leavedate >= ':periodfromdate' 
                              AND b.leavedate <= ':periodtodate'
                              AND e.EMPLOYEESTATUS=0
";

        /// <summary>
        /// Second ledger step, reading #temp into #temp2. For each row, the outer apply gathers
        /// rows of the same employee and leave with SlNo up to the current one and sums balance
        /// plus credit minus availed. SlNo 0 rows take their Balance from #temp, where it is 0.
        /// Leave types other than 1 and 8 get 0. MLEAVE is joined only to read LEAVETYPE.
        /// </summary>
        public const string GET_LEAVE_LEDGER_TEMP2_REPORT = @"select  
                a.slno,a.employeeid,a.leaveid , 
                case when cc.LEAVETYPE Not IN(1,8) then 0  else  SUM(case when a.slno= 0 then a.balance else b.balance+b.credit-b.Availed end) end Balance
                into #temp2 
             from #temp a 
                outer apply(select b.* from #temp b  
             where a.leaveid= b.leaveid and a.EMPLOYEEID= b.employeeid and b.slno<=a.slno)b ,MLEAVE cc
             where A.Leaveid=cc.Leaveid
                group by a.slno, a.employeeid, a.leaveid, cc.LEAVETYPE
";

        /// <summary>
        /// Third ledger step: copies the #temp2 balances back into #temp, matching on leave,
        /// employee and SlNo, and leaves opening rows (SlNo 0) unchanged.
        /// </summary>
        public const string GET_LEAVE_LEDGER_UPDATE_REPORT = @"update #temp 
             set 
             Balance=#temp2.Balance 
             from
             #temp2
             where 1=1
             and  #temp .leaveid=#temp2.leaveid
             and  #temp .EMPLOYEEID=#temp2.EMPLOYEEID
             and  #temp .slno=#temp2.slno
             and #temp.slno<>0 
";

        /// <summary>
        /// Fourth ledger step: numbers the #temp rows per employee code and leave code in FromDate
        /// order and writes them to #temp3. The 1899 FromDate makes the opening row FinalSlNo 1.
        /// </summary>
        public const string GET_LEAVE_LEDGER_REPORT = "select row_number() over(pARTITION BY  a.employeecode, a.LeaveCode order by a.employeecode, a.LeaveCode, a.FromDate)AS FinalSlNo, a. * into #temp3 from #TEMP A ORDER BY   a.employeecode,a.LeaveCode,a.FromDate\r\n";

        /// <summary>
        /// Final ledger step. It recomputes Balance as the running sum of Credit minus Availed over
        /// rows with FinalSlNo up to the current one, for leave types 1 and 8 only. Example: an
        /// opening Credit of 5, then a credit of 4, then 1 availed day give balances 5, 9 and 8.
        /// Remarks are blanked for other leave types. All five ledger steps share session temp
        /// tables, so they must run in order on one connection.
        /// </summary>
        public const string GET_LEAVE_LEDGER_REPORT_FINAL = @"select  A.FinalSlNo as SlNo ,
                a.LeaveDate,
                a.LeaveNumber,
                a.BiztransactionClassId,
                a.BiztransactionClassCode,
                a.BiztransactionClassName,
                case when a.leavetype in (1,8) then  a.Remarks else '' end as Remarks,
                a.leavetype as LeaveType,
                a.EmployeeId,
                a.EmployeeCode,
                a.EmployeeName,
                a.LeaveId,
                a.LeaveCode,
                a.LeaveName,
                a.FromDate,
                a.ToDate,
                a.Credit,
                a.Availed,
                --a.Balance ,
                case when a.leavetype in (1,8) then 
                ISNULL(b.Credit,0)-ISNULL(b.availed,0) else 0 end as Balance
                from #temp3 a
                outer apply(select SUM(b.Credit) Credit, SUM(b.availed) availed from #temp3 b  where a.employeeid=b.employeeid and a.Leaveid=b.Leaveid and b.FinalSlNo<=a.FinalSlNo)b
                order by a.employeecode, a.LeaveCode, a.FromDate
";

        /// <summary>
        /// Totals the days recorded for one employee under header :leaveid and one leave type. A
        /// SUM over no rows returns null, not 0.
        /// </summary>
        public const string GET_TAKEN_LEAVE_BEFORE = "select SUM(Numberofdays) from TLEAVEDETAIL where EMPLOYEEID=:employeeid and LEAVEID=:leaveid and LEAVETYPEID=:leavetypeid";

        /// <summary>
        /// Finds a date on which an employee's leave-application lines hold the same half twice.
        /// DAYTYPE is part of the grouping, so two first-half lines return a row with
        /// TempDayTypeForSaving 1. One first half plus one second half returns nothing. HAVING
        /// count = 2 also excludes a half recorded three times.
        /// </summary>
        public const string CHECK_TWO_HALF_LEVAES_OF_SAME_TYPE = @"select 
                b.EmployeeId  As EmployeeId,b.DAYTYPE as TempDayTypeForSaving
                from 
                TLEAVE a, TLEAVEDETAIL b,MBIZTRANSACTIONTYPE c
                where a.LEAVEID=b.LEAVEID
                and a.BIZTRANSACTIONTYPEID=c.BIZTRANSACTIONTYPEID
                and c.BIZTRANSACTIONCLASSID=-1399999955
                and b.DAYTYPE in(1,2)--First AND SECOND HALF
                and b.EmployeeId=:employeeid
                and b.LeaveDate=':leavedate'
                group by  b.EmployeeId ,b.LeaveDate, b.DAYTYPE HAVING count(A.LeaveId)=2
";

        /// <summary>
        /// Returns, per leave-application header, the days an employee has on one date. Two headers
        /// of 0.5 each give two rows of 0.5, and adding TempNoOfDays across the rows shows whether
        /// that date is already fully taken.
        /// </summary>
        public const string GET_LEAVE_SUM_FOR_EACH_DATE = @"SELECT b.LeaveId as TLeaveId , b.LeaveNumber as TLeaveLeaveNumber, sum(a.Numberofdays) as TempNoOfDays 
                FROM   TLEAVEDETAIL a,
                       TLEAVE b,
                       MBIZTRANSACTIONTYPE C
                WHERE  a.EMPLOYEEID = :employeeid
                       AND a.LEAVEDATE = ':leavedate'
                       AND a.LEAVEID = b.LEAVEID
                       AND B.BIZTRANSACTIONTYPEID=C.BIZTRANSACTIONTYPEID 
                       AND C.BIZTRANSACTIONCLASSID=-1399999955
                group by  b.LeaveId,b.LeaveNumber 
";

        /// <summary>
        /// Calls the procedure with positional arguments, so their order must match its parameter
        /// list. Quoted tokens become text literals and unquoted ones must be replaced with
        /// numbers. Each argument line ends in a -- comment, so the line breaks are required;
        /// without them the rest of the call would be commented out.
        /// </summary>
        public const string LEAVE_CREDIT_CUSTOMIZED = @"EXEC PROC_CUSTOMIZED_LEAVE_CREDIT
              :credittype,--CREDIT TYPE CHECK DETAIL IN PROCEDURE 
              :type,--TYPE  0   VIEW   ,   1 INSERT 
              :ouid,--OUID 
              :periodid,--PERIODID
              :payconfigid,--PAYCONFIGID 
              :empid,--EMPID
              :leaveid,--LEAVEID
              :numberofcreditdays,--NUMBER OF CREDIT DAYS
              :daysafter,--HOW MANY DAYS AFTER 
              :dividedays,--AFTER NUMBER OF DAYS WORKING 
              ':leavedate',--LEAVE DATE
              ':fromdate',--FROM DATE
              ':todate',--TODATE  
              :employeetypeid,--EMPLOYEETYPEID
              :paygroupid,--PAYGROUPID
              :worktypeid,--WORKTYPEID
              :departmentid,--DEPAREMENTID
              :stafftypeid--STAFFTYPEID
               ";

        /// <summary>
        /// Reports leave taken per employee and date. DIMDATE supplies one row per date in the
        /// period, and the two B.LEAVEDATE tests together require the leave date to equal that
        /// date. The WHERE conditions on B and e make those outer joins act as inner joins, so
        /// employees with no leave line are left out. Only debit and request days count toward
        /// TotalTakenLeave. :ouid and :employeeid sit inside IN(...), so each can take a
        /// comma-separated id list. The SUM needs an appended GROUP BY.
        /// </summary>
        public const string GET_TOTAL_LEAVE_TAKEN = @"Select
                dt.monthyear											as PeriodType,
                emp.EMPLOYEEID                                          AS EmployeeId,
                emp.EMPLOYEECODE                                        AS EmployeeCode,
                emp.EMPLOYEENAME                                        AS EmployeeName,
                emp.WorkOUID											as OUId,
                org.ORGANIZATIONUNITCODE                                AS OUCode,
                org.ORGANIZATIONUNITNAME                                AS OUName,
                d.DEPARTMENTID											as DepartmentId,
                d.DEPARTMENTCODE										as DepartmentCode,
                d.DEPARTMENTNAME										as DepartmentName,
                emp.DESIGNATIONID										as DesignationId,
                g.gcmcode 										        as DesignationCode,
                g.gcmname											    as DesignationName,
                emp.THUMBNAIL										    as ThumbNail,
                Sum(CASE
                      WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 ) THEN B.NUMBEROFDAYS
                      ELSE 0
                    END)                                                as TotalTakenLeave
            FROM  DIMDATE dt,MORGANIZATIONUNIT org,MDepartment d,mgcm g,MEMPLOYEE emp  
                    Left outer join  MLEAVE E on (1=1)
                    LEFT OUTER JOIN TLEAVEDETAIL B  
                        ON (E.LEAVEID=B.LEAVETYPEID AND emp.employeeid = b.employeeid )
                    LEFT OUTER JOIN TLEAVE A
                        ON ( A.LEAVEID = B.LEAVEID  AND a.STATUS IN ( 0, 1 ))
                    OUTER apply (SELECT Sum(CASE
                                 WHEN MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID = -1399999898 THEN TLEAVEDETAIL.NUMBEROFDAYS
                                 ELSE -1 * TLEAVEDETAIL.NUMBEROFDAYS
                               END) opening
                    FROM   TLEAVEDETAIL,
                           TLEAVE,
                           MBIZTRANSACTIONTYPE
                    WHERE  EMPLOYEEID = emp.EMPLOYEEID
                           AND LEAVETYPEID = e.LEAVEID
                           AND TLEAVE.STATUS in(0,1)
                           AND TLEAVEDETAIL.LEAVEDATE < ':periodfromdate' 
                           AND TLEAVEDETAIL.LEAVEID = TLEAVE.LEAVEID
                           AND TLEAVE.BIZTRANSACTIONTYPEID = MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID
                           AND MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 )  and  emp.WORKOUID in(:ouid) ) opening
                           Left outer join  MBIZTRANSACTIONTYPE C on (  A.BIZTRANSACTIONTYPEID = C.BIZTRANSACTIONTYPEID   AND C.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 )) 
 
            WHERE  1 = 1
                    and dt.date >=':periodfromdate' and dt.date <= ':periodtodate'
                    AND emp.WorkOUID=org.OUID
                    and emp.DEPARTMENTID=d.DEPARTMENTID
                    and emp.WORKOUID in(:ouid)
                    and emp.BASICON <> 4 
                    and e.LEAVETYPE in (1,2)
                    and emp.EmployeeId IN(:employeeid)
                    and emp.EmployeeStatus IN(0) 
                    AND B.LEAVEDATE >= dt.date and B.LeaveDate <= dt.date
                    and emp.designationid =g.gcmid 
";

        /// <summary>
        /// The class holds no state, and its constants are read through the type, so no instance is
        /// needed to use them.
        /// </summary>
        public LeaveQueryBuilder()
        {

        }
    }
}

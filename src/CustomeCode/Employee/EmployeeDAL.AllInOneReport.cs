/*
 * Builds one combined employee report from three kinds of attendance transactions: time slips,
 * leave requests and attendance adjustments. It returns either one page of rows as JSON or the
 * total row count as a string. For each transaction type it first copies pending approvals from
 * the ACTIVITI workflow database into a session temp table. It then runs that type's SELECT, which
 * left-joins the temp table to show the pending approver. The three SELECTs are narrowed by the
 * request criteria and then the user's own criteria, joined with UNION ALL, and filled with the
 * period dates read from the criteria. All statements go through one lazy-loading DAL object,
 * which is committed on success and rolled back on failure.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.ServerConfig;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.PayrollDAL.CustomeCode.Employee;
using Evrenia.FrameworkDAL.Connection;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{



    public partial class EmployeeDAL: IEmployeeDAL
    {

        /// <summary>
        /// When Count is false, returns JSON for one page of rows, starting at FirstNumber and
        /// holding at most MaxResult rows. When Count is true, returns the total number of rows as
        /// a decimal string. CriteriaDTO must carry the period fields in its first section.
        /// LoginDTO supplies the target database name, the user's extra criteria and the session
        /// used for every statement.
        /// </summary>
        public string GetEmployeeAllInOneReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO, bool Count = false)
        {
            // Used throughout for epoch conversion, named-placeholder substitution in the SQL
            // text, and JSON serialization.
            ICommonFunctionFrameDAL commonfunctionFrameDAL = new CommonFunctionFrameDAL();
            // Left null until the session object is created further down, so the catch block can
            // tell whether there is anything to roll back.
            IGenericLazyLoadingFrameDAL iGenericLazyLoadingFrameDAL = null;
            Evrenia.FrameworkDAL.DTO.ServerConfig.ServerConfigDTO serverConfigDTO = new ServerConfigDTO();
            Evrenia.FrameworkDAL.DTO.ServerConfig.ServerConfigDTO targetServerConfigDTO = new ServerConfigDTO();
            ApplicationConnection connection = new ApplicationConnection();

            try
            {
                string from_day = "";
                string to_date = "";
                string databaseName = "";

                // A null criteria object ends the call with NotFoundException before any
                // connection work is done. Because the session does not exist yet, the catch block
                // only rethrows it.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }
             

                if (CriteriaDTO != null)
                {
                    // Only the first section is scanned, so an empty SectionCriteriaList throws
                    // here. Field names are compared lower-cased, so "PeriodFromDate" and
                    // "periodfromdate" both match. If a name appears twice, the later entry wins.
                    // A period date that is never found stays an empty string and is passed as
                    // such to the placeholder substitution further down.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                       
                       if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                        {
                            // FieldValue is read as an epoch number, turned into a date and
                            // written as year/month/day with slashes. The invariant culture keeps
                            // the text the same whatever the server's regional settings are.
                            to_date = commonfunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {
                            from_day = commonfunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "databasename".ToLower())
                        {
                            databaseName = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                }

                



                // Connection settings for the workflow database and for the login's database are
                // both looked up so their servers can be compared.
                serverConfigDTO = connection.DatabaseConnectionObjectCached("ACTIVITI");
                targetServerConfigDTO = connection.DatabaseConnectionObjectCached(LoginDTO.DatabaseName);

                bool isLinkedServer = false;

                string Actprefix = "";
                // The workflow database counts as local only when both ServerIP and ServerId
                // match. A match on only one of them still takes the linked-server path.
                if (serverConfigDTO.ServerIP == targetServerConfigDTO.ServerIP && serverConfigDTO.ServerId == targetServerConfigDTO.ServerId)
                {
                    isLinkedServer = false;
                    // Combined with ":actdbname.ACT_HI_VARINST" below, this prefix yields
                    // "ACTIVITI..ACT_HI_VARINST", a three-part name that uses the default schema.
                    Actprefix = "ACTIVITI.";
                }
                else
                {
                    isLinkedServer = true;
                    // Here the same combination yields a four-part name such as
                    // "[X].ACTIVITI.dbo.ACT_HI_VARINST", where X is the workflow server's
                    // ServerIP. The history table is then reached through a linked server of that
                    // name.
                    Actprefix = "[" + serverConfigDTO.ServerIP + "].ACTIVITI.dbo";
                }




                // Every statement from here on runs through this one object. SQL Server keeps #
                // temp tables only on the connection that created them, so the final union and the
                // count must run on this same session to see them.
                iGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                //Worflow common start
                string workflowsql = "";


                // Each workflow block drops and recreates #tt, so #tt only ever holds the pending
                // approvals for the object type being processed. The matching #tempworkflow table
                // must be built from it before the next block overwrites it.
                if (!isLinkedServer)
                {

                    workflowsql = @" IF OBJECT_ID('tempdb.dbo.#tt', 'U') IS NOT NULL   DROP TABLE #tt ; select * into #tt from ACTIVITI..FNPENDINGAPPROVAL('NONE', ':databasename',':objectreplace',-1) A
";
                }
                else
                {
                    // OPENQUERY passes its inner text to the linked server as a string literal,
                    // which is why the function arguments inside it use doubled single quotes. The
                    // :databasename and :objectreplace tokens inside that literal are filled the
                    // same way as in the local form.
                    workflowsql = @"IF OBJECT_ID('tempdb.dbo.#tt', 'U') IS NOT NULL   DROP TABLE #tt ; SELECT * into #tt FROM OPENQUERY( [:serverip], 'select *  from ACTIVITI.dbo.FNPENDINGAPPROVAL(''NONE'', '':databasename'','':objectreplace'',-1) ')";
                    workflowsql = workflowsql.Replace(":serverip", serverConfigDTO.ServerIP);
                }
                string[] field = { "databasename", "objectreplace" };
                // "TIMESLIP" asks for time-slip approvals; their OBJECTID is later matched to
                // TTimeslip.Timeslipid.
                object[] values = { LoginDTO.DatabaseName, "TIMESLIP" };
                workflowsql = commonfunctionFrameDAL.ChangedByNamedParam(workflowsql, field, values);
                // Fills #tt before the history query below reads from it.
                iGenericLazyLoadingFrameDAL.ExceuteQuery(workflowsql, LoginDTO);


                // Flattens the workflow history variables into one row per process instance. The
                // inner join to vv keeps only instances that have a DisplayValue variable. Each
                // outer apply adds one named variable and gives NULL when that variable is
                // missing. A year of 1899 in ACTIONDATEANDTIME means no action yet: it shows as an
                // empty string, and APPROVEDREJECTDATETIME becomes 01-Jan-1899.
                string tempworkflowfunsql = @"select A.PROC_INST_ID_,A.OBJECTID,A.DOCUMENTNUMBER,A.STATUS,A.LEVELWISESTATUS,A.ASSIGNEE,CASE WHEN YEAR(A.ACTIONDATEANDTIME)=1899 then '' else  Replace(CONVERT (VARCHAR(20), A.ACTIONDATEANDTIME, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5),A.ACTIONDATEANDTIME, 108)  end as ACTIONDATEANDTIME,vv.TEXT_ as DisplayValue 
,CASE WHEN YEAR(A.ACTIONDATEANDTIME)=1899 then '01-Jan-1899' else  A.ACTIONDATEANDTIME  end as APPROVEDREJECTDATETIME
,vv1.TEXT_ as ModifiedByUserId
,vv2.TEXT_ as ModifiedByUserCode
,vv3.TEXT_ as ModifiedByUserName
,vv4.TEXT_ as ModifiedOnDateTime
,vv5.TEXT_ as BizTransactionTypeId
,vv6.TEXT_ as BIZTransactionTypeName
,vv7.TEXT_ as WORKOUID
,a.type
into #tempworkflowTimeSlip
FROM #tt A,
 (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='DisplayValue' )vv 
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedByUserId' and vv.PROC_INST_ID_=PROC_INST_ID_ )vv1
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedByUserCode' and vv.PROC_INST_ID_=PROC_INST_ID_)vv2
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedByUserName' and vv.PROC_INST_ID_=PROC_INST_ID_)vv3
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedOnDateTime' and vv.PROC_INST_ID_=PROC_INST_ID_)vv4
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='BizTransactionTypeId' and vv.PROC_INST_ID_=PROC_INST_ID_)vv5
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='BIZTransactionTypeName' and vv.PROC_INST_ID_=PROC_INST_ID_ )vv6
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='WORKOUID' and vv.PROC_INST_ID_=PROC_INST_ID_  )vv7
where 1=1
and A.PROC_INST_ID_=vv.PROC_INST_ID_
";

                string[] field2 = { "databasename", "actdbname" };
                object[] values2 = { LoginDTO.DatabaseName, Actprefix };
                // These two name lists are reused for the leave and adjustment history queries,
                // because only the target temp table differs between the three.
                tempworkflowfunsql = commonfunctionFrameDAL.ChangedByNamedParam(tempworkflowfunsql, field2, values2);
                iGenericLazyLoadingFrameDAL.ExceuteQuery(tempworkflowfunsql, LoginDTO);


                //Worflow common end

                // Timeslip
                String query = @"select 
    0 as ReportType,
    a.EmployeeId as EmployeeId ,
    biztype.BIZTRANSACTIONTYPEid as BIZTransactionTypeId,
    biztype.BIZTRANSACTIONTYPECODE as BIZTransactionTypeCode,
    biztype.BIZTRANSACTIONTYPENAME  as BIZTransactionTypeName,
     a.EMPLOYEECODE as Code ,a.EMPLOYEENAME as Name,
    b.TIMESLIPNUMBER as Number,
    b.Timeslipdate as Date,
    b.ATTENDANCEDATE as FromDate,
    b.ATTENDANCEDATE as ToDate,
    b.DURATION as Duration,
CAST( (Isnull(b.DURATION / 60 + (b.DURATION % 60) / 60.0,0)) as Numeric(18,2)) as CallDuration,
    0 as Days,
    case  b.type when 0 then 'Official' when 1 then  'Personal ' end  Type,
    0 as LeaveType,
    B.ONDUTYLOCATION as Category,
    B.Reason as Remarks,
    b.ApprovedByid as ApprovedById,
    u.USERCODE as ApprovedByCode,
    u.USERNAME as ApprovedByName,
    b.MODIFIEDON as ApprovedOn,
    b.TIMESLIPSTARTTIME as FromTime,
    b.TIMESLIPENDTIME as ToTime,
cast(floor(b.TIMESLIPSTARTTIME/60) as varchar)+':'+ case when (b.TIMESLIPSTARTTIME- 60*floor(b.TIMESLIPSTARTTIME/60))<10 then CAST(0 AS varchar)+cast((b.TIMESLIPSTARTTIME- 60*floor(b.TIMESLIPSTARTTIME/60)) as varchar) else cast( (b.TIMESLIPSTARTTIME- 60*floor(b.TIMESLIPSTARTTIME/60)) as varchar) end   as InTime,
cast(floor(b.TIMESLIPENDTIME/60) as varchar)+':'+ case when (b.TIMESLIPENDTIME- 60*floor(b.TIMESLIPENDTIME/60))<10 then CAST(0 AS varchar)+cast((b.TIMESLIPENDTIME- 60*floor(b.TIMESLIPENDTIME/60)) as varchar) else cast( (b.TIMESLIPENDTIME- 60*floor(b.TIMESLIPENDTIME/60)) as varchar) end   as OutTime,
    s.ShiftCode        AS ShiftCode,
    s.SHIFTDESCRIPTION AS ShiftDescription,
case when b.STATUS =0 then 'Pending' when b.STATUS =1 then 'Approved' when b.STATUS =2 then 'Rejected' else '' end as Status,
    ''               AS ReasonCode,
    ''               AS ReasonName,
    isnull(tswo.ASSIGNEE,'') PendingApproverName
    from 
    Memployee a, TTimeslip b  
left outer join #tempworkflowTimeSlip tswo on(b.Timeslipid=tswo.ObjectId and tswo.LEVELWISESTATUS='PENDING')
,Memployee c ,MCODEDEFINE define, Mdepartment dept,MBIZTRANSACTIONTYPE biztype ,MSHIFT s,MUSER u
    where a.employeeid=b.employeeid
    and A.DEPARTMENTID = dept.DEPARTMENTID
    and A.CODEDEFINEID = define.CODEDEFINEID
    and B.ApprovedByid=c.employeeid
    and b.MODIFIEDBYID=u.USERID
    and b.BIZTRANSACTIONTYPEID =biztype .BIZTRANSACTIONTYPEID 
    and a.SHIFTID =s.SHIFTID 
    and a.EMPLOYEEID <>-1   
       and define.EntityId IN(-1399999905)
";

                // Applies the request criteria and then the user's own criteria to the time-slip
                // SELECT (ReportType 0); the leave and adjustment SELECTs are filtered the same
                // two-step way. In this SELECT, start and end times are counts of minutes shown as
                // H:MM. For example, 545 gives floor(545/60) = 9 and 545 - 540 = 5, which is below
                // 10, so a zero is prepended: 9:05. With an integer DURATION of 90, CallDuration
                // is 90/60 + 30/60.0 = 1.50.
                query = ApplyEmployeeAllinOneReportTimeSlip(query, CriteriaDTO, LoginDTO);
                query = ApplyEmployeeAllinOneReportTimeSlip(query, LoginDTO.UserCriteriaDTO, LoginDTO);

                iGenericLazyLoadingFrameDAL.ExceuteQuery(query, LoginDTO);

                //Worflow common start
                workflowsql = "";


                if (!isLinkedServer)
                {

                    workflowsql = @" IF OBJECT_ID('tempdb.dbo.#tt', 'U') IS NOT NULL   DROP TABLE #tt ; select * into #tt from ACTIVITI..FNPENDINGAPPROVAL('NONE', ':databasename',':objectreplace',-1) A
";
                }
                else
                {
                    workflowsql = @"IF OBJECT_ID('tempdb.dbo.#tt', 'U') IS NOT NULL   DROP TABLE #tt ; SELECT * into #tt FROM OPENQUERY( [:serverip], 'select *  from ACTIVITI.dbo.FNPENDINGAPPROVAL(''NONE'', '':databasename'','':objectreplace'',-1) ')";
                    workflowsql = workflowsql.Replace(":serverip", serverConfigDTO.ServerIP);
                }
                string[] field3 = { "databasename", "objectreplace" };
                // "TLEAVE" fills #tt with leave approvals, later matched on TLeave.LEAVEID.
                object[] values3 = { LoginDTO.DatabaseName, "TLEAVE" };
                workflowsql = commonfunctionFrameDAL.ChangedByNamedParam(workflowsql, field3, values3);
                iGenericLazyLoadingFrameDAL.ExceuteQuery(workflowsql, LoginDTO);


                tempworkflowfunsql = @"select A.PROC_INST_ID_,A.OBJECTID,A.DOCUMENTNUMBER,A.STATUS,A.LEVELWISESTATUS,A.ASSIGNEE,CASE WHEN YEAR(A.ACTIONDATEANDTIME)=1899 then '' else  Replace(CONVERT (VARCHAR(20), A.ACTIONDATEANDTIME, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5),A.ACTIONDATEANDTIME, 108)  end as ACTIONDATEANDTIME,vv.TEXT_ as DisplayValue 
,CASE WHEN YEAR(A.ACTIONDATEANDTIME)=1899 then '01-Jan-1899' else  A.ACTIONDATEANDTIME  end as APPROVEDREJECTDATETIME
,vv1.TEXT_ as ModifiedByUserId
,vv2.TEXT_ as ModifiedByUserCode
,vv3.TEXT_ as ModifiedByUserName
,vv4.TEXT_ as ModifiedOnDateTime
,vv5.TEXT_ as BizTransactionTypeId
,vv6.TEXT_ as BIZTransactionTypeName
,vv7.TEXT_ as WORKOUID
,a.type
into #tempworkflowtleave
FROM #tt A,
 (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='DisplayValue' )vv 
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedByUserId' and vv.PROC_INST_ID_=PROC_INST_ID_ )vv1
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedByUserCode' and vv.PROC_INST_ID_=PROC_INST_ID_)vv2
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedByUserName' and vv.PROC_INST_ID_=PROC_INST_ID_)vv3
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedOnDateTime' and vv.PROC_INST_ID_=PROC_INST_ID_)vv4
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='BizTransactionTypeId' and vv.PROC_INST_ID_=PROC_INST_ID_)vv5
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='BIZTransactionTypeName' and vv.PROC_INST_ID_=PROC_INST_ID_ )vv6
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='WORKOUID' and vv.PROC_INST_ID_=PROC_INST_ID_  )vv7
where 1=1
and A.PROC_INST_ID_=vv.PROC_INST_ID_
";

                // Reuses the database and prefix values from the time-slip step, since the
                // workflow source is the same.
                tempworkflowfunsql = commonfunctionFrameDAL.ChangedByNamedParam(tempworkflowfunsql, field2, values2);
                iGenericLazyLoadingFrameDAL.ExceuteQuery(tempworkflowfunsql, LoginDTO);

                //Worflow common end



                //Leave starts
                String query1 = @"select 
   1 as ReportType,
   a.EmployeeId as EmployeeId ,
   b.biztransactiontypeid as BIZTransactionTypeId,
   biztype.BIZTRANSACTIONTYPECODE as BIZTransactionTypeCode,
   biztype.BIZTRANSACTIONTYPENAME  as BIZTransactionTypeName,
    a.EMPLOYEECODE as Code ,a.EMPLOYEENAME as Name,
   b.LEAVENUMBER as Number,
   b.LEAVEDATE as Date,
   Min(c.LEAVEDATE) as FromDate,
   Max(c.VALIDTILL) as ToDate,
   0 as Duration,
   0.0 as CallDuration,
   sum(C.NumberofDays) as Days,
   '' AS TYPE,
   e.LEAVETYPE  as LeaveType,
   e.LEAVECODE as Category,
   b.REMARKS as Remarks,
   b.MODIFIEDBYID as ApprovedById,
   u.usercode as ApprovedByCode,
   u.USERNAME  as ApprovedByName,
   b.MODIFIEDON AS ApprovedOn,
   0 as FromTime,
   0 as ToTime,
   '' AS InTime,
   '' as OutTime,
   s.ShiftCode        AS ShiftCode,
   s.SHIFTDESCRIPTION AS ShiftDescription,
   case when b.STATUS =0 then 'Pending' when b.STATUS =1 then 'Approved' when b.STATUS =2 then 'Rejected'  else '' end as Status,
   ''               AS ReasonCode,
   ''               AS ReasonName,
   isnull(lewo.ASSIGNEE,'') PendingApproverName
   from 
   Memployee a, TLeave b 
     left outer join #tempworkflowtleave lewo on(b.LEAVEID=lewo.ObjectId and lewo.LEVELWISESTATUS='PENDING'),
TLeaveDetail c,MbiztransactionType d,Mleave e,MCODEDEFINE define, Mdepartment dept ,muser u,MBIZTRANSACTIONTYPE biztype ,MSHIFT s
   where B.leaveid=c.leaveid
   and   A.Employeeid=c.Employeeid
   and A.DEPARTMENTID = dept.DEPARTMENTID
   and A.CODEDEFINEID = define.CODEDEFINEID
   and  b.BIZTRANSACTIONTYPEID=d.BIZTRANSACTIONTYPEID
   and d.BIZTRANSACTIONCLASSID in(-1399999955)--Leave Request
   and c.LEAVETYPEID=e.LeaveId
   and B.MODIFIEDBYID =u.USERID 
   and a.SHIFTID =s.SHIFTID 
   and b.BIZTRANSACTIONTYPEID =biztype .BIZTRANSACTIONTYPEID 
   and a.EMPLOYEEID <>-1
   --and b.LEAVENUMBER='LREQ-002'
      and define.EntityId IN(-1399999905) 
";


                // The leave SELECT (ReportType 1) returns one row per leave request. FromDate is
                // the earliest detail LEAVEDATE, ToDate the latest VALIDTILL, and Days the sum of
                // NumberofDays. For example, detail rows of 1 and 0.5 days give Days = 1.5.
                // PendingApproverName is empty when no pending workflow row matches.
                query1 = ApplyEmployeeAllinOneReportLeave(query1, CriteriaDTO, LoginDTO);
                query1 = ApplyEmployeeAllinOneReportLeave(query1, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The GROUP BY is appended only after both criteria passes, so anything those
                // passes add stays ahead of it. Every non-aggregated column in the leave SELECT,
                // including the isnull(lewo.ASSIGNEE,'') expression, has to be listed here. A
                // column added to the leave SELECT therefore needs a matching entry in this list.
                query1 = query1 + @"
group by 
a.EmployeeId ,b.LEAVENUMBER ,b.LEAVEDATE,  e.LEAVECODE,b.REMARKS,e.LEAVETYPE,b.MODIFIEDBYID ,u.usercode ,u.USERNAME ,b.MODIFIEDON,biztype.BIZTRANSACTIONTYPECODE,
biztype.BIZTRANSACTIONTYPENAME , a.EMPLOYEECODE ,a.EMPLOYEENAME ,b.biztransactiontypeid,s.ShiftCode,s.SHIFTDESCRIPTION,b.STATUS,isnull(lewo.ASSIGNEE,'')  
";
                iGenericLazyLoadingFrameDAL.ExceuteQuery(query1, LoginDTO);



                //Worflow common start
                workflowsql = "";


                if (!isLinkedServer)
                {

                    workflowsql = @" IF OBJECT_ID('tempdb.dbo.#tt', 'U') IS NOT NULL   DROP TABLE #tt ; select * into #tt from ACTIVITI..FNPENDINGAPPROVAL('NONE', ':databasename',':objectreplace',-1) A
";
                }
                else
                {
                    workflowsql = @"IF OBJECT_ID('tempdb.dbo.#tt', 'U') IS NOT NULL   DROP TABLE #tt ; SELECT * into #tt FROM OPENQUERY( [:serverip], 'select *  from ACTIVITI.dbo.FNPENDINGAPPROVAL(''NONE'', '':databasename'','':objectreplace'',-1) ')";
                    workflowsql = workflowsql.Replace(":serverip", serverConfigDTO.ServerIP);
                }
                string[] field4 = { "databasename", "objectreplace" };
                // "TADJUSTMENT" fills #tt with adjustment approvals, later matched on
                // TADJUSTMENT.ADJUSTMENTID.
                object[] values4 = { LoginDTO.DatabaseName, "TADJUSTMENT" };
                workflowsql = commonfunctionFrameDAL.ChangedByNamedParam(workflowsql, field4, values4);
                iGenericLazyLoadingFrameDAL.ExceuteQuery(workflowsql, LoginDTO);


                tempworkflowfunsql = @"select A.PROC_INST_ID_,A.OBJECTID,A.DOCUMENTNUMBER,A.STATUS,A.LEVELWISESTATUS,A.ASSIGNEE,CASE WHEN YEAR(A.ACTIONDATEANDTIME)=1899 then '' else  Replace(CONVERT (VARCHAR(20), A.ACTIONDATEANDTIME, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5),A.ACTIONDATEANDTIME, 108)  end as ACTIONDATEANDTIME,vv.TEXT_ as DisplayValue 
,CASE WHEN YEAR(A.ACTIONDATEANDTIME)=1899 then '01-Jan-1899' else  A.ACTIONDATEANDTIME  end as APPROVEDREJECTDATETIME
,vv1.TEXT_ as ModifiedByUserId
,vv2.TEXT_ as ModifiedByUserCode
,vv3.TEXT_ as ModifiedByUserName
,vv4.TEXT_ as ModifiedOnDateTime
,vv5.TEXT_ as BizTransactionTypeId
,vv6.TEXT_ as BIZTransactionTypeName
,vv7.TEXT_ as WORKOUID
,a.type
into #tempworkflowtadjustment
FROM #tt A,
 (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='DisplayValue' )vv 
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedByUserId' and vv.PROC_INST_ID_=PROC_INST_ID_ )vv1
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedByUserCode' and vv.PROC_INST_ID_=PROC_INST_ID_)vv2
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedByUserName' and vv.PROC_INST_ID_=PROC_INST_ID_)vv3
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='ModifiedOnDateTime' and vv.PROC_INST_ID_=PROC_INST_ID_)vv4
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='BizTransactionTypeId' and vv.PROC_INST_ID_=PROC_INST_ID_)vv5
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='BIZTransactionTypeName' and vv.PROC_INST_ID_=PROC_INST_ID_ )vv6
outer apply (select PROC_INST_ID_,TEXT_ from :actdbname.ACT_HI_VARINST where  NAME_='WORKOUID' and vv.PROC_INST_ID_=PROC_INST_ID_  )vv7
where 1=1
and A.PROC_INST_ID_=vv.PROC_INST_ID_
";

                tempworkflowfunsql = commonfunctionFrameDAL.ChangedByNamedParam(tempworkflowfunsql, field2, values2);
                iGenericLazyLoadingFrameDAL.ExceuteQuery(tempworkflowfunsql, LoginDTO);

                //Worflow common end



                // adjustment
                String query2 = @"select
      2 AS ReportType,
      a.EMPLOYEEID               AS EmployeeId,
      biztype.BIZTRANSACTIONTYPEID  as BIZTransactiontypeId ,
      biztype.BIZTRANSACTIONTYPECODE as BIZTransactionTypeCode,
     biztype.BIZTRANSACTIONTYPENAME  as BIZTransactionTypeName,
     a.EMPLOYEECODE             AS EmployeeCode,
     a.EMPLOYEENAME             AS EmployeeName,
       b.ADJUSTMENTNUMBER         AS Number,
     b.REFERENCEDATE            AS Date,
     c.ATTENDANCEDATE           AS FromDate,
     c.ATTENDANCEDATE           AS ToDate,
     0 as Duration,
     0.0 as CallDuration,
     0 as Days,
     case c.DAYTYPE  when 0 then 'FULLWORKINGDAY'  when 1 then 'HALFWORKINGDAY' when 2 then 'WEEKLYOFF'  when 3 then 'OTHERS'
                             when 4 then 'LEAVE' when 5 then 'HALFLEAVE' when 6 then 'COMPENSATEWORKING' when 7 then 'COMPENSATEOFF' 
                             when 8 then 'ABSENT' when 9 then 'HOLIDAY' when 10 then 'HALFLEAVE-ABSENT' end  as Type,
     currleave.LEAVETYPE as LeaveType,
     currleave.LEAVECODE        AS Category,
     b.REMARKS AS Remarks,
     Modified.USERID            AS ApprovedById,
     Modified.USERCode          AS ApprovedByCode,
     Modified.USERName          AS ApprovedByName,
     b.MODIFIEDON as ApprovedOn,
     C.InTime as FromTime,
     C. OutTime as ToTime,
     cast(floor(C.InTime/60) as varchar)+':'+ case when (C.InTime- 60*floor(C.InTime/60))<10 then CAST(0 AS varchar)+cast((C.InTime- 60*floor(C.InTime/60)) as varchar) else cast( (C.InTime- 60*floor(C.InTime/60)) as varchar) end   as InTime,
     cast(floor(C. OutTime/60) as varchar)+':'+ case when (C. OutTime- 60*floor(C. OutTime/60))<10 then CAST(0 AS varchar)+cast((C. OutTime- 60*floor(C. OutTime/60)) as varchar) else cast( (C. OutTime- 60*floor(C. OutTime/60)) as varchar) end  as OutTime,
     currshift.ShiftCode        AS ShiftCode,
     currshift.SHIFTDESCRIPTION AS ShiftDescription,
     case when b.STATUS =0 then 'Pending' when b.STATUS =1 then 'Approved' when b.STATUS =2 then 'Rejected' else '' end as Status,
     e.REASONCODE               AS ReasonCode,
     e.REASONNAME               AS ReasonName,
     isnull(adwo.ASSIGNEE,'') PendingApproverName
  from   MEMPLOYEE a,
            TADJUSTMENT b
left outer join #tempworkflowtadjustment adwo on(b.ADJUSTMENTID=adwo.ObjectId and adwo.LEVELWISESTATUS='PENDING'),
            TADJUSTMENTDETAIL c,
            MDEPARTMENT d,
            MLEAVE prleave,
            MLEAVE currleave,
            MSHIFT prshift,
            MSHIFT currshift,
            MREASON e,
            MUSER created,
            MUSER Modified,
            MUSER art,
            MEMPLOYEE fn,MBIZTRANSACTIONTYPE biztype
     where  1 = 1
            AND b.ADJUSTMENTID = c.ADJUSTMENTID
            AND a.EMPLOYEEID = c.EMPLOYEEID
            AND a.DEPARTMENTID = d.DEPARTMENTID
            AND c.PREVIOUSLEAVEID = prleave.LEAVEID
            AND c.LEAVEID = currleave.LEAVEID
            AND c.PREVIOUSSHIFTID = prshift.SHIFTID
            AND c.SHIFTID = currshift.SHIFTID
            AND b.REASONID = e.REASONID
            AND b.CREATEDBYID = created.USERID
            AND b.MODIFIEDBYID = Modified.USERID 
            AND a.ADMINREPORTINGTOID = art.USERID 
            AND a.REPORTINGTOEMPLOYEEID = fn.EMPLOYEEID 
            and b.ADJUSTMENTBIZTRANSACTIONTYPEID =biztype .BIZTRANSACTIONTYPEID
            and a.EMPLOYEEID <>-1
";
                // The adjustment SELECT (ReportType 2) returns one row per adjustment detail.
                // DAYTYPE codes 0 to 10 map to names, and any other value gives a NULL Type.
                // InTime and OutTime use the same H:MM formatting as the time slips. Because the
                // previous leave, previous shift, creator, admin reporting user and reporting
                // employee are all inner-joined, a detail without every one of these matches
                // produces no row.
                query2 = ApplyEmployeeAllinOneReportAdjustment(query2, CriteriaDTO, LoginDTO);
                query2 = ApplyEmployeeAllinOneReportAdjustment(query2, LoginDTO.UserCriteriaDTO, LoginDTO);

                iGenericLazyLoadingFrameDAL.ExceuteQuery(query2, LoginDTO);


                // UNION ALL keeps duplicate rows and matches columns by position, so all three
                // SELECTs must keep the same column count and order. Column names come from the
                // first (time-slip) SELECT, so the adjustment part's EmployeeCode and EmployeeName
                // still appear as Code and Name. The leave part's GROUP BY stays attached to that
                // part alone.
                query = query + "\r\n UNION ALL \r\n" + query1 + " UNION ALL \r\n" + query2;


                string[] field5 = { "periodfromdate", "periodtodate" };
                object[] values5 = { from_day, to_date };
                // The period placeholders are substituted once, on the combined text, so all three
                // parts receive the same from and to strings.
                query = commonfunctionFrameDAL.ChangedByNamedParam(query, field5, values5);



                string json = "";
                // Executes the union with paging on the session that holds the temp tables, then
                // serializes the resulting list to JSON.
                if (Count == false)
                {
                    List<EmployeeAllInOneReportDTO> lstEmployeeAllInOneReportDTO = iGenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<EmployeeAllInOneReportDTO>(query, LoginDTO, FirstNumber, MaxResult);

                    json = commonfunctionFrameDAL.SerializeJson(lstEmployeeAllInOneReportDTO);


                    // Commits before returning so the session's work is finished on the success
                    // path.
                    iGenericLazyLoadingFrameDAL.Commit();
                    return json;
                }
                else
                {
                    List<EmployeeAllInOneReportDTO> lstEmployeeAllInOneReportDTO = new List<EmployeeAllInOneReportDTO>();

                    EmployeeAllInOneReportDTO employeeAllInOneReportDTO = new EmployeeAllInOneReportDTO();


                    // Counts the rows of the whole union on the same session. The count is
                    // returned as text because both branches share the string return type.
                    int count = iGenericLazyLoadingFrameDAL.TotalCountSqlSameSession(query, LoginDTO, false);
                    iGenericLazyLoadingFrameDAL.Commit();
                    return count.ToString();
                }


            }
            catch (Exception ex)
            {

                // Rolls back only if the session was created. A failure before that point, such as
                // null criteria or a failed configuration lookup, has nothing to undo. The
                // exception is then rethrown to the caller.
                if (iGenericLazyLoadingFrameDAL != null)
                {
                    iGenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                // This only clears the local reference; nothing is closed or disposed here.
                iGenericLazyLoadingFrameDAL = null;
            }
        }
    }
}

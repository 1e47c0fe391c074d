/*
 * Holds, as string constants, the query text used to read visitor passes, their punches, employee
 * punches and dashboard figures; nothing here opens a connection or runs a query. Three short
 * constants are object-style lookups that return whole mapped objects by a named id, while the
 * rest are table-level SQL using SQL Server features such as GETDATE, DATEADD, ISNULL and OUTER
 * APPLY. Tokens such as ':periodfromdate' and ':periodtodate' sit inside SQL string literals, so
 * they are text to be replaced before the query is sent, not bound parameters. The summary
 * dashboard text opens a derived table that only GET_UNION_VISITIORPASS_SUMMARY_DASHBOARD_REPORT
 * closes, so neither is a complete statement on its own.
 */
using System; 
using System.Linq;
namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Every member is a public const string, and C# copies const values into each assembly that
    /// reads them when that assembly compiles, so an edited query reaches other assemblies only
    /// after they are rebuilt. The constants built from "\r\n" fragments depend on each line break:
    /// a fragment holding a "--" SQL comment ends at its \r\n, and dropping that break would turn
    /// the rest of the query into a comment. Many queries open their filter with "where 1=1", which
    /// is always true, so further "and ..." conditions can be appended to the text and it stays
    /// valid SQL.
    /// </summary>
    public class VisitorPassQueryBuilder
    {
        /// <summary>
        /// Object-style query: FROM names the mapped VisitorPass type with an alias rather than a
        /// table, and the select returns whole VisitorPass objects instead of columns.
        /// :visitorpassid is an unquoted named parameter, unlike the quoted tokens in the table
        /// queries further down. Id is compared for equality, so the result holds the passes that
        /// carry that id and is empty when none does. GET_VISITOR_DETAIL_PUNCH uses the same
        /// parameter name, so one id value serves both lookups.
        /// </summary>
        public const string GET_VISITOR_PUNCH =
"Select \r\n" +
"                 visitorpass \r\n" +
"              from \r\n" +
"                   VisitorPass visitorpass\r\n" +
"              where 1=1           \r\n" +
"                  and visitorpass.Id=:visitorpassid \r\n";


        /// <summary>
        /// Navigates the property path from VisitorPunch through its VisitorPass to Id, and returns
        /// every punch recorded for the pass named by :visitorpassid. A pass punched in and out
        /// several times yields several objects, and a pass that was never punched yields an empty
        /// result. No ordering is given, so the sequence of punches in the result is not fixed by
        /// this text, and callers that need punches in time order must sort them or extend the
        /// query.
        /// </summary>
        public const string GET_VISITOR_DETAIL_PUNCH =
"Select \r\n" +
"                visitorpunch \r\n" +
"             from \r\n" +
"                   VisitorPunch visitorpunch\r\n" +
"             where 1=1\r\n" +
"                 and visitorpunch.VisitorPass.Id=:visitorpassid\r\n";


        /// <summary>
        /// Same shape for Punch, filtering through the Employee property on :employeeid. Every
        /// punch of that employee is returned, with no date range and no ordering, so the result
        /// grows with the employee's whole punch history. A period limit has to be added as further
        /// "and" conditions after the "where 1=1", using property paths of Punch rather than table
        /// column names.
        /// </summary>
        public const string GET_PUNCH_DETAIL =
"Select \r\n" +
"                punch \r\n" +
"             from \r\n" +
"                   Punch punch\r\n" +
"             where 1=1\r\n" +
"                 and punch.Employee.Id=:employeeid \r\n";
        /// <summary>
        /// Yields one row per pass per punch: tVisitorPunch is left-joined, so an unpunched pass
        /// appears with NULL punch columns and a pass punched twice appears twice. Tables after the
        /// comma join only through WHERE equalities and so act as inner joins: a pass missing its
        /// transaction type, approver, visitor type, party, host employee, department, organization
        /// unit or contact drops out. The visitorpassdetail subquery folds detail rows into one row
        /// per pass via MAX over 'Laptop' and 'Camera' remarks, adding no rows. Status is 'IN' only
        /// when PunchOutTime = 0; with no punch the NULL test fails and the row shows 'OUT'.
        /// </summary>
        public const string GET_VISITIORPASSDETAILS =
"Select \r\n" +
"            visitorpass.VISITORPASSID as VisitorPassId, \r\n" +
"            visitorpass.PassNumber as VisitorPassPassNumber, \r\n" +
"            visitorpass.PassDate as VisitorPassPassDate, \r\n" +
"            visitorpass.BIZTransactionTypeId as BIZTransactionTypeId, \r\n" +
"            biztransactiontype.biztransactiontypeCode as BIZTransactionTypeCode, \r\n" +
"            biztransactiontype.biztransactiontypeName as BIZTransactionTypeName, \r\n" +
"            visitorpass.ApprovedById as ApprovedByIdId, \r\n" +
"            employee.employeeCode as ApprovedByIdCode, \r\n" +
"            employee.employeeName as ApprovedByIdName, \r\n" +
"            visitorpass.PassType as VisitorPassPassType, \r\n" +
"            visitorpass.DefaultCmsId as VisitorPassDefaultCmsId, \r\n" +
"            visitorpass.ValidFromDate as VisitorPassValidFromDate, \r\n" +
"            visitorpass.ValidFromTime as VisitorPassValidFromTime, \r\n" +
"            visitorpass.ValidToDate as VisitorPassValidToDate, \r\n" +
"            visitorpass.ValidToTime as VisitorPassValidToTime, \r\n" +
"            visitorpass.PAX as VisitorPassPAX, \r\n" +
"            --visitorpass.VisitorType as VisitorPassVisitorType, \r\n" +
"           --case when visitorpass.VisitorType=0 then 'Supplier'\r\n" +
"                 --when visitorpass.VisitorType=1 then 'Customer'\r\n" +
"            --else 'Others' end as VisitorPassVisitorTypeName, \r\n" +
"            visitorpass.VisitorTypeId as VisitorPassVisitorType,\r\n" +
"            visitorpass.PartyId as PartyId, \r\n" +
"            party.partyCode as PartyCode, \r\n" +
"            party.partyName as PartyName, \r\n" +
"            visitorpass.OUId as OUId, \r\n" +
"            organizationunit.ORGANIZATIONUNITCODE as OUCode, \r\n" +
"            organizationunit.ORGANIZATIONUNITNAME as OUName, \r\n" +
"            visitorpass.PartyName as VisitorPassPartyName, \r\n" +
"            visitorpass.PartyAddress as VisitorPassPartyAddress, \r\n" +
"            visitorpass.VisitorId as VisitorId, \r\n" +
"            visitorpass.VisitorName as VisitorPassVisitorName, \r\n" +
"            visitorpass.Purpose as VisitorPassPurpose, \r\n" +
"            visitorpass.DepartmentId as DepartmentId, \r\n" +
"            department.departmentName as DepartmentName, \r\n" +
"            visitorpass.EmployeeId as EmployeeId, \r\n" +
"            vtpassemployee.EmployeeCode as EmployeeCode, \r\n" +
"            vtpassemployee.EmployeeName as EmployeeName, \r\n" +
"            visitorpunch.PunchInDate as VisitorPunchPunchInDate, \r\n" +
"            visitorpunch.PunchInTime as VisitorPunchPunchInTime, \r\n" +
"            visitorpunch.PunchOutDate as VisitorPunchPunchOutDate, \r\n" +
"            visitorpunch.PunchOutTime as VisitorPunchPunchOutTime, \r\n" +
"            visitorpunch.VehicleTypeId as VehicleTypeId, \r\n" +
"            gcm.gcmCode as VehicleTypeCode, \r\n" +
"            gcm.gcmName as VehicleTypeName, \r\n" +
"            visitorpunch.VehicleId as VehicleId, \r\n" +
"            vehicle.vehicleNumber as VehicleNumber, \r\n" +
"              visitorpassdetail.LaptopDetail VisitorPunchLaptopDetail, \r\n" +
"           visitorpassdetail.CameraDetail  VisitorPunchCameraDetail, \r\n" +
"            visitorpunch.CardNumber as VisitorPunchCardNumber, \r\n" +
"            contact.Company  as ContactCompany, \r\n" +
"            contact.MobileNo as ContactMobileNo, \r\n" +
"            contact.DefaultImageId as ContactDefaultImageId, \r\n" +
"            conadd.AddressLine1 as AddressLine1, \r\n" +
"conadd.AddressLine2 as AddressLine2, \r\n" +
"conadd.AddressLine3 as AddressLine3, \r\n" +
"conadd.ZipCode as ZipCode,\r\n" +
"city.cityName as CityName,\r\n" +
"state.stateName as StateName,\r\n" +
"            case when  visitorpunch.PunchOutTime = 0 then 'IN' else 'OUT' end  as Status, \r\n" +
"            visitorpass.Status as VisitorPassStatus ,\r\n" +
"vt.gcmname as VisitorPassVisitorTypeName,\r\n" +
"contact.THUMBNAIL as ThumbNail\r\n" +
"\r\n" +
"            from \r\n" +
"                tVisitorPass visitorpass\r\n" +
"                left outer join tVisitorPunch visitorpunch on (visitorpunch.VISITORPASSID=visitorpass.VISITORPASSID)\r\n" +
"left outer join \r\n" +
"(\r\n" +
"select\r\n" +
" visitorpassdetail.visitorpassid,\r\n" +
"max(case \r\n" +
"when visitorpassdetail.particulars='Laptop' then visitorpassdetail.remarks end )as LaptopDetail,\r\n" +
"max(case \r\n" +
"when visitorpassdetail.particulars='Camera' then visitorpassdetail.remarks end )as CameraDetail\r\n" +
"\r\n" +
"from \r\n" +
"tvisitorpassdetail visitorpassdetail \r\n" +
"group by visitorpassdetail.VISITORPASSID\r\n" +
")\r\n" +
"visitorpassdetail\r\n" +
"on (visitorpassdetail.visitorpassid=visitorpass.visitorpassid)\r\n" +
"\t\t\t\tleft outer join mvehicle vehicle on (visitorpunch.VehicleId=vehicle.VehicleId)\r\n" +
"\t\t\t\tleft outer join MGcm gcm on (visitorpunch.VehicleTypeId= gcm.gcmId),\r\n" +
"               MBIZTransactionType biztransactiontype,MEmployee employee, mgcm vt,\r\n" +
"                MParty party,MDepartment department,MEmployee vtpassemployee, \r\n" +
"                MOrganizationUnit organizationunit,MContact contact \r\n" +
"       left outer join MADDRESS conadd on (contact.CONTACTID =conadd.OBJECTID and conadd .OBJECTTYPEID =-2147481759)\r\n" +
"left outer join mcity city on (conadd.cityid = city.cityid)\r\n" +
"left outer join mstate state on (state.stateid = conadd.stateid )\r\n" +
"           where 1=1           \r\n" +
"               AND visitorpass.BIZTransactionTypeId=biztransactiontype.biztransactiontypeId \r\n" +
"               AND visitorpass.OUId=organizationunit.OUId \r\n" +
"               AND visitorpass.ApprovedById=employee.employeeId \r\n" +
"               AND visitorpass.EmployeeId =vtpassemployee.EmployeeId \r\n" +
"               AND vtpassemployee.DepartmentId = department.departmentid \r\n" +
"and visitorpass.visitortypeid=vt.gcmid\r\n" +
"               AND visitorpass.PartyId =party.PARTYID \r\n" +
"               AND visitorpass.VisitorId=contact.contactid\r\n" +
"";
        /// <summary>
        /// Uses the same FROM and WHERE as GET_VISITIORPASSDETAILS, minus the per-pass detail
        /// subquery, which adds no rows there, so with identical appended conditions this count
        /// equals the row count of the details query. count(visitorpass.visitorpassid) counts
        /// joined rows, not distinct passes: a pass with two punches adds 2. The result is aliased
        /// VisitorPassId even though it holds a count. Any condition appended to the details text
        /// needs the same condition here, or the two numbers drift apart.
        /// </summary>
        public const string GET_VISITIORPASSDETAILS_Count =
"\r\n" +
"            select count(visitorpass.visitorpassid) as VisitorPassId\r\n" +
"            from\r\n" +
"                tVisitorPass visitorpass\r\n" +
"                left outer join tVisitorPunch visitorpunch on(visitorpunch.VISITORPASSID= visitorpass.VISITORPASSID)\r\n" +
"\r\n" +
"\r\n" +
"                left outer join mvehicle vehicle on(visitorpunch.VehicleId= vehicle.VehicleId)\r\n" +
"\r\n" +
"                left outer join MGcm gcm on(visitorpunch.VehicleTypeId= gcm.gcmId),\r\n" +
"               MBIZTransactionType biztransactiontype, MEmployee employee, mgcm vt,\r\n" +
"                MParty party,MDepartment department, MEmployee vtpassemployee, \r\n" +
"                MOrganizationUnit organizationunit, MContact contact\r\n" +
"       left outer join MADDRESS conadd on(contact.CONTACTID = conadd.OBJECTID and conadd .OBJECTTYPEID = -2147481759)\r\n" +
"left outer join mcity city on(conadd.cityid = city.cityid)\r\n" +
"left outer join mstate state on(state.stateid = conadd.stateid)\r\n" +
"           where 1=1           \r\n" +
"               AND visitorpass.BIZTransactionTypeId=biztransactiontype.biztransactiontypeId\r\n" +
"               AND visitorpass.OUId=organizationunit.OUId\r\n" +
"               AND visitorpass.ApprovedById=employee.employeeId\r\n" +
"               AND visitorpass.EmployeeId =vtpassemployee.EmployeeId\r\n" +
"               AND vtpassemployee.DepartmentId = department.departmentid\r\n" +
"and visitorpass.visitortypeid=vt.gcmid\r\n" +
"               AND visitorpass.PartyId =party.PARTYID\r\n" +
"               AND visitorpass.VisitorId=contact.contactid\r\n" +
"";

        /// <summary>
        /// Lists passes with their organization unit name and the visitor's contact fields, aliased
        /// Id, PassNumber, PassDate, OUName, VisitorName, MobileNumber, Company, MailId and
        /// Designation. Both joins are comma joins matched in WHERE, so a pass whose OUID or
        /// VISITORID finds no row is left out rather than shown with blanks. There is no ORDER BY
        /// and no status or date filter; any restriction or ordering has to be appended after the
        /// last AND condition.
        /// </summary>
        public const string GET_SELECTLIST_VISTORPASS =
"SELECT a.VISITORPASSID as Id,\r\n" +
"           a.PASSNUMBER as PassNumber,\r\n" +
"           a.PASSDATE as PassDate,\r\n" +
"           b.ORGANIZATIONUNITNAME as OUName,\r\n" +
"           a.VISITORNAME as VisitorName,\r\n" +
"           c.MOBILENO as MobileNumber ,\r\n" +
"\t\t   c.COMPANY as Company,\r\n" +
"\t\t   c.MAILID as MailId,\r\n" +
"\t\t   c.DESIGNATION as Designation \r\n" +
"    FROM   TVISITORPASS a,\r\n" +
"           MORGANIZATIONUNIT b,\r\n" +
"           MCONTACT c\r\n" +
"    WHERE  1=1\r\n" +
"           AND a.OUID = b.OUID\r\n" +
"           AND a.VISITORID = c.ContactId\r\n";

        /// <summary>
        /// The outer SELECT sums each column of a derived table, skipping EmployeesOnduty; the
        /// inner SELECT aggregates with no GROUP BY, giving one row of visitor figures with zeroed
        /// employee columns. B is each pass's highest-VISITORPUNCHID punch via OUTER APPLY TOP(1),
        /// so punches do not multiply its rows. Persons are 1 + PAX: a pass with PAX 2 adds 3 to
        /// NoOfPerson and, if that punch is open (PUNCHOUTTIME 0) with punch-in inside the period,
        /// 3 to VisitorPresent. Unpunched passes go to YetToVisit or Delayed by whether VALIDTODATE
        /// plus VALIDTOTIME minutes lies after or before GETDATE(); exactly equal counts in
        /// neither.
        /// </summary>
        public const string GET_VISITIORPASS_SUMMARY_DASHBOARD_REPORT =
"select\r\n" +
"                sum(noofpasses) as NoOfPasses,\r\n" +
"                sum(noofperson) as NoOfPerson,\r\n" +
"                sum(visitorpresent) as VisitorPresent,\r\n" +
"                sum(visitout) as VisitOut,\r\n" +
"                sum(yettovisit) as YetToVisit,\r\n" +
"                sum(delayed) as Delayed,\r\n" +
"                sum(VIPPunch) as VIPPunch, \r\n" +
"                sum(VisitorPresentWithoutVIP) as VisitorPresentWithoutVIP, \r\n" +
"\r\n" +
"                sum(EmployeesPresent) as EmployeesPresent,\r\n" +
"                --,sum(EmployeesOnduty) EmployeesOnduty,\r\n" +
"               sum(FirstAid) as FirstAid,\r\n" +
"               sum(FireFighter) as FireFighter,\r\n" +
"               sum(Evacuation) as Evacuation,\r\n" +
"               sum(Resuce) as Resuce,\r\n" +
"               sum(EmployeeTotal) as EmployeeTotal,\r\n" +
"\r\n" +
"  \r\n" +
"                sum(ActiveFirstAid) as ActiveFirstAid,\r\n" +
"                sum(ActiveFireFighter) as ActiveFireFighter,\r\n" +
"                sum(ActiveEvacuation) as ActiveEvacuation,\r\n" +
"                sum(ActiveResuce) as ActiveResuce,\r\n" +
"                sum(ActiveEmployee) as ActiveEmployee,\r\n" +
"                sum(ActiveEmployeeTotal) as ActiveEmployeeTotal,\r\n" +
"\r\n" +
"\r\n" +
"\r\n" +
"\t\t\t   SUM(VisitorsYettoArrive) AS VisitorsYettoArrive,\r\n" +
"\t\t\t   SUM(VisitorDelayed) AS VisitorDelayed,\r\n" +
"\t\t\t   SUM(VisitorExited) AS VisitorExited,\r\n" +
"\t\t\t   SUM(PassesPresent) AS PassesPresent  \r\n" +
"            \r\n" +
"                from\r\n" +
"                (\r\n" +
"                \r\n" +
"\r\n" +
"SELECT Count(DISTINCT a.visitorpassid) AS NoOfPasses,\r\n" +
"       Sum(pax + 1)                    AS NoOfPerson,--CHANGED\r\n" +
"       Sum(CASE\r\n" +
"             WHEN ( Isnull(b.visitorpunchid, -1) <>- 1 )\r\n" +
"                  AND b.punchouttime = 0 THEN \r\n" +
"                       CASE WHEN  B.PUNCHINDATE>=':periodfromdate' AND B.PUNCHINDATE<=':periodtodate' \r\n" +
"                       THEN \r\n" +
"                       1 + A.pax\r\n" +
"                       ELSE \r\n" +
"                       0\r\n" +
"                       END\r\n" +
"             ELSE 0\r\n" +
"           END)                        AS VisitorPresent,--CHANGED\r\n" +
"       Sum(CASE\r\n" +
"             WHEN b.visitorpunchid IS NOT NULL\r\n" +
"                  AND b.punchouttime > 0 THEN \r\n" +
"                       CASE WHEN  B.PUNCHOUTDATE>=':periodfromdate' AND B.PUNCHOUTDATE<=':periodtodate' \r\n" +
"                       THEN \r\n" +
"                        1 + A.pax\r\n" +
"                        ELSE \r\n" +
"                          0\r\n" +
"                        END\r\n" +
"             ELSE 0\r\n" +
"           END)                        AS VisitOut,\r\n" +
"       Sum(CASE\r\n" +
"             WHEN b.visitorpunchid IS NULL  AND  DATEADD(MINUTE,A.VALIDTOTIME,A.VALIDTODATE)>GETDATE() THEN 1\r\n" +
"             ELSE 0\r\n" +
"           END)                        AS YetToVisit,\r\n" +
"        Sum(CASE\r\n" +
"             WHEN b.visitorpunchid IS NULL\r\n" +
"                  AND   DATEADD(MINUTE,A.VALIDTOTIME,A.VALIDTODATE)<GETDATE() THEN 1\r\n" +
"             --CHANGED\r\n" +
"             ELSE 0\r\n" +
"           END)                        AS Delayed,\r\n" +
"          Sum( CASE\r\n" +
"             WHEN ( Isnull(b.visitorpunchid, -1) <>- 1 and a.VISITORTYPEID  in(1100000196,1100000191,1100000001))\r\n" +
"                  AND b.punchouttime = 0 THEN 1 + A.pax\r\n" +
"             ELSE 0\r\n" +
"           END)                        AS VIPPunch,\r\n" +
"           \r\n" +
"             Sum( CASE\r\n" +
"             WHEN ( Isnull(b.visitorpunchid, -1) <>- 1 and a.VISITORTYPEID not in(1100000196,1100000191,1100000001))\r\n" +
"                  AND b.punchouttime = 0 THEN 1 + A.pax\r\n" +
"             ELSE 0\r\n" +
"           END)                        AS VisitorPresentWithoutVIP,\r\n" +
"\r\n" +
"       0                               AS EmployeesPresent,\r\n" +
"       0                               AS EmployeesOnduty,\r\n" +
"       0                               AS FirstAid,\r\n" +
"       0                               AS FireFighter,\r\n" +
"       0                               AS Evacuation,\r\n" +
"       0                               AS Resuce,\r\n" +
"       0                               as EmployeeTotal, \r\n" +
"\r\n" +
"\r\n" +
"\r\n" +
"       0                               AS ActiveFirstAid,\r\n" +
"       0                               AS ActiveFireFighter,\r\n" +
"       0                               AS ActiveEvacuation,\r\n" +
"       0                               AS ActiveResuce,\r\n" +
"       0                               AS ActiveEmployee,\r\n" +
"       0                               as ActiveEmployeeTotal, \r\n" +
"\r\n" +
"\r\n" +
"       \r\n" +
"  \r\n" +
"        SUM(CASE\r\n" +
"                WHEN b.visitorpunchid IS NULL AND DATEADD(MINUTE, a.VALIDTOTIME, a.VALIDTODATE) > GETDATE()\r\n" +
"                THEN a.pax + 1\r\n" +
"                ELSE 0\r\n" +
"            END) AS VisitorsYettoArrive,\r\n" +
"\r\n" +
"     \r\n" +
"        SUM(CASE\r\n" +
"                WHEN b.visitorpunchid IS NULL AND DATEADD(MINUTE, a.VALIDTOTIME, a.VALIDTODATE) < GETDATE()\r\n" +
"                THEN a.pax + 1\r\n" +
"                ELSE 0\r\n" +
"            END) AS VisitorDelayed,\r\n" +
"\r\n" +
"        \r\n" +
"        SUM(CASE\r\n" +
"                WHEN b.visitorpunchid IS NOT NULL AND b.punchouttime > 0\r\n" +
"                THEN a.pax + 1\r\n" +
"                ELSE 0\r\n" +
"            END) AS VisitorExited,\r\n" +
"\r\n" +
"        \r\n" +
"        SUM(CASE\r\n" +
"                WHEN ISNULL(b.visitorpunchid, -1) <> -1 AND b.punchouttime = 0 THEN 1\r\n" +
"                ELSE 0\r\n" +
"            END) AS PassesPresent\r\n" +
"FROM   tvisitorpass a\r\n" +
" LEFT OUTER JOIN MCONTACT e \r\n" +
"                     ON ( A.VISITORID = e.CONTACTID ) \r\n" +
"      -- LEFT OUTER JOIN tvisitorpunch b\r\n" +
"      --              ON( A.visitorpassid = b.visitorpassid\r\n" +
"      --                  AND CONVERT(DATE, b.punchindate) = ':periodtodate' ) --CHANGED\r\n" +
"\r\n" +
"       OUTER APPLY(SELECT TOP(1)* FROM TVISITORPUNCH B WHERE A.VISITORPASSID = B.VISITORPASSID \r\n" +
"                      --AND CONVERT(DATE, B.PUNCHINDATE) = ':periodtodate' \r\n" +
"                    ORDER BY B.VISITORPUNCHID DESC )B\r\n" +
"       OUTER apply(Select top(1)* from TVISITORPASSDETAIL lap where lap.VISITORPASSID=a.VISITORPASSID and lap.PARTICULARS='Laptop')lap\r\n" +
"      OUTER apply(Select top(1)* from TVISITORPASSDETAIL cam where cam.VISITORPASSID=a.VISITORPASSID and cam.PARTICULARS='Camera')cam,\r\n" +
" \r\n" +
"memployee c\r\n" +
"WHERE  1 = 1\r\n" +
"and a.employeeid= c.employeeid\r\n" +
"                      and a.ouid in (:ouid)\r\n" +
"                and a.VALIDFROMDATE   <=':periodtodate'\r\n" +
"                and a.VALIDTODATE   >=':periodfromdate' \r\n" +
"                and (a.EmployeeId in (:employeeid) or '-1'=':employeeid')";

        /// <summary>
        /// Closes the derived table opened by GET_VISITIORPASS_SUMMARY_DASHBOARD_REPORT with two
        /// UNION ALL branches and ') x'; as this text begins with 'select', joining the two needs a
        /// set operator between them. All branches return the same 25 columns in the same order,
        /// each zeroing what it does not compute, so the outer sums merge them into one row. The
        /// first branch keeps each employee's highest punchid per attendance date and counts it as
        /// present when PUNCHSTATUS is 0; with no punch in the period, the window starts a day
        /// earlier. The second reads mEMPLOYEE, where STATUS 1, EMPLOYEESTATUS 0 and the type list
        /// decide the Active columns.
        /// </summary>
        public const string GET_UNION_VISITIORPASS_SUMMARY_DASHBOARD_REPORT =
@"     
                select 
                0 as NoOfPasses,
                0 as NoOfPerson,
                0 as VisitorPresent,
                0 as VisitOut,
                0 as YetToVisit,
                0 as Delayed,
                0 as VIPPunch,
                0 as VisitorPresentWithoutVIP,
                sum(case  when a.punchstatus in (0) and c.EMPLOYEETYPEID NOT IN (1100000220,1100000219,1100000218,1100000221) then 1 else 0 end) as EmployeesPresent,
                0 as EmployeesOnduty,
                sum(case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000218) then 1 else 0 end)                               AS FirstAid,
                sum(case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000219) then 1 else 0 end)                               AS FireFighter,
                sum(case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000220) then 1 else 0 end)                               AS Evacuation,
                sum(case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000221) then 1 else 0 end)                               AS Resuce,
                sum(case  when a.punchstatus in (0) then 1 else 0 end)   as EmployeeTotal ,


               0                      AS ActiveFirstAid,
               0                      AS ActiveFireFighter,
               0                      AS ActiveEvacuation,
               0                      AS ActiveResuce,
               0                      AS ActiveEmployee,
               0                      AS ActiveEmployeeTotal,



               
                0 AS VisitorsYettoArrive,
                0 AS VisitorDelayed,
                0 AS VisitorExited,
                0 AS PassesPresent
              
   from 
   TPUNCH A
   OUTER APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID and CONVERT(DATE,tt.ATTENDANCEDATE) >=  ':periodfromdate' and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') itemp
   CROSS APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID AND A.ATTENDANCEDATE=TT.ATTENDANCEDATE  and CONVERT(DATE,tt.ATTENDANCEDATE) >= case when isnull(itemp.Lastpunchid,-1)=-1 then dateadd(day,-1,':periodfromdate')  else ':periodfromdate' end and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') ic,
   
   mEMPLOYEE c
    
  where 1=1
  and ic.Lastpunchid  = a.punchid
  and c.EMPLOYEEID = A.EMPLOYEEID
  and c.WORKOUID  in (:ouid)
  --AND CONVERT(DATE,a.ATTENDANCEDATE) >=  ':periodfromdate'
  --AND CONVERT(DATE,a.ATTENDANCEDATE) <=  ':periodtodate'


   union all

                
     
      select 
             

                0 as NoOfPasses,
                0 as NoOfPerson,
                0 as VisitorPresent,
                0 as VisitOut,
                0 as YetToVisit,
                0 as Delayed,
                0 as VIPPunch,
                0 as VisitorPresentWithoutVIP,
                0 as EmployeesPresent,
                0 as EmployeesOnduty,
                0                             AS FirstAid,
                0                             AS FireFighter,
                0                             AS Evacuation,
                0                             AS Resuce,
                0                              as EmployeeTotal ,

               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID IN (1100000218) then 1 else 0 end)                    AS ActiveFirstAid,
               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID IN (1100000219) then 1 else 0 end)                    AS ActiveFireFighter,
               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID IN (1100000220) then 1 else 0 end)                    AS ActiveEvacuation,
               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID IN (1100000221) then 1 else 0 end)                    AS ActiveResuce,
               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID NOT IN (1100000218,1100000219,1100000220,1100000221) then 1 else 0 end)  AS ActiveEmployee,

               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID  IN (1100000218,1100000219,1100000220,1100000221) then 1 else 0 end)+
               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID NOT IN (1100000218,1100000219,1100000220,1100000221) then 1 else 0 end)
                                                                                                                                                            AS ActiveEmployeeTotal,
                    
                0 AS VisitorsYettoArrive,
                0 AS VisitorDelayed,
                0 AS VisitorExited,
                0 AS PassesPresent
from 
 mEMPLOYEE 
 where WORKOUID in (:ouid)


 
 
 
                )   x
";

        /// <summary>
        /// Lists every pass whose validity overlaps the period: VALIDFROMDATE &lt;= ':periodtodate'
        /// and VALIDTODATE &gt;= ':periodfromdate', so for a period of days 10 to 12 a pass valid
        /// days 8 to 11 qualifies. A punch attaches only if its punch-in date equals the period's
        /// end date, so punches on other days leave the pass looking unpunched, and two punches
        /// that day give two rows. With no punch, VisitStatus is 'Delayed' once the validity end
        /// has passed, else 'Pending'; with a punch it is 'Over' when PUNCHOUTTIME &gt; 0, else
        /// 'Ongoing'. STATUS values outside 0 to 5 map to NULL.
        /// </summary>
        public const string GET_VISITIORPASS_DETAIL_DASHBOARD_REPORT =
"select \r\n" +
"                a.VISITORPASSID as VisitorPassId,\r\n" +
"                Case when isnull(b.VISITORPUNCHID,-1) = -1 then \r\n" +
"                                 case when DATEADD(MINUTE,A.VALIDTOTIME,A.VALIDTODATE)<GETDATE() THEN 'Delayed' else   'Pending'  end\r\n" +
"                     else\r\n" +
"                          case when (isnull(b.visitorpunchid,-1)<> -1 and b.punchouttime >0)  then\r\n" +
"\t\t\t                'Over'  else  'Ongoing' end \r\n" +
"\t                 end  as VisitStatus, \r\n" +
"                case a.STATUS when 0 then 'Pending' when 1 then 'Active' when 2 then 'Deleted' when 3 then 'Amended' when 4 then 'Inactive'  \r\n" +
"                when 5 then 'Archived' end as Status,\r\n" +
"                a.VALIDFROMDATE as ValidFromDate,\r\n" +
"                a.VALIDFROMTIME as ValidFromTime,\r\n" +
"                a.VALIDTODATE as ValidToDate,\r\n" +
"                a.VALIDTOTIME as ValidToTime,\r\n" +
"                a.partyid as PartyId,\r\n" +
"                f.PARTYCODE as PartyCode,\r\n" +
"                f.PARTYSHORTNAME as PartyShortName , \r\n" +
"                f.PARTYNAME as PartyName,\r\n" +
"                e.CONTACTID as ContactId,\r\n" +
"                e.NAME as Name,\r\n" +
"                e.COMPANY as Company,\r\n" +
"                e.MOBILENO as MobileNo, \r\n" +
"                e.DESIGNATION as Designation,\r\n" +
"                d.DEPARTMENTCODE as DepartmentCode,\r\n" +
"                d.DEPARTMENTNAME as DepartmentName,\r\n" +
"                a.EMPLOYEEID as EmployeeId,\r\n" +
"                c.EMPLOYEECODE as EmployeeCode,\r\n" +
"                c.employeename as EmployeeName,\r\n" +
"                c.PRIMARYMOBILE as PrimaryMobile,\r\n" +
"                c.SECONDARYMOBILE as SecondaryMobile,\r\n" +
"                g.GCMNAME as VisitorType,\r\n" +
"                h.GCMNAME as VisitPurpose,\r\n" +
"                a.remarks as Remarks, \r\n" +
"                a.PAX as NoOfVisitors,\r\n" +
"                a.PASSNUMBER as VisitorPassNumber,\r\n" +
"                e.Thumbnail as Thumbnail\r\n" +
"\r\n" +
"                from \r\n" +
"                tvisitorPass  a\r\n" +
"                left outer join TVISITORPUNCH b on  (A.visitorPassid = b.visitorPassid AND CONVERT(DATE, b.punchindate) = ':periodtodate')\r\n" +
"                left outer join MEMPLOYEE c on (a.EMPLOYEEID = c.EMPLOYEEID )\r\n" +
"                left outer join MDEPARTMENT d on (c.DEPARTMENTID = d.DEPARTMENTID )\r\n" +
"                left outer join MCONTACT e on (A.VISITORID = e.CONTACTID )\r\n" +
"                left outer join mparty f on (a.PARTYID = f.partyid)\r\n" +
"                left outer join mgcm g on (a.VISITORTYPEID = g.GCMID )\r\n" +
"                left outer join mgcm h on (a.VISITORPURPOSEID  = h.GCMID )\r\n" +
"                where \r\n" +
"                1=1 \r\n" +
"                and a.VALIDFROMDATE   <=':periodtodate'\r\n" +
"                and a.VALIDTODATE     >=':periodfromdate'\r\n" +
"";
        /// <summary>
        /// Like GET_VISITIORPASS_DETAIL_DASHBOARD_REPORT, but the punch comes from OUTER APPLY TOP
        /// 1 ordered by PUNCHOUTTIME ascending with no date limit, so each pass gets at most one
        /// punch and an open punch (PUNCHOUTTIME 0) wins over closed ones, giving VisitStatus
        /// 'Ongoing'. MPARTYBRANCHLOCATION is a comma join matched in WHERE, so a pass without a
        /// matching PARTYBRANCHLOCATIONID is dropped. The employee test keeps all rows when the
        /// :employeeid token is -1, since '-1'='-1' is true; with 5,7 it keeps only passes whose
        /// EmployeeId is 5 or 7.
        /// </summary>
        public const string GET_VISITIORPASS_DETAIL_DASHBOARD_REPORT_NEW =
@"SELECT a.VISITORPASSID   AS VisitorPassId, 
                   CASE 
                     WHEN Isnull(b.VISITORPUNCHID, -1) = -1 THEN 
                       CASE 
                         WHEN Dateadd(MINUTE, A.VALIDTOTIME, A.VALIDTODATE) < Getdate() THEN 'Delayed' 
                         ELSE 'Pending' 
                       END 
                     ELSE 
                       CASE 
                         WHEN ( Isnull(b.visitorpunchid, -1) <> -1 
                                AND b.punchouttime > 0 ) THEN 'Over' 
                         ELSE 'Ongoing' 
                       END 
                   END               AS VisitStatus, 
                   CASE a.STATUS 
                     WHEN 0 THEN 'Pending' 
                     WHEN 1 THEN 'Active' 
                     WHEN 2 THEN 'Deleted' 
                     WHEN 3 THEN 'Amended' 
                     WHEN 4 THEN 'Inactive' 
                     WHEN 5 THEN 'Archived' 
                   END               AS Status, 
                   a.VALIDFROMDATE   AS ValidFromDate, 
                   a.VALIDFROMTIME   AS ValidFromTime, 
                   a.VALIDTODATE     AS ValidToDate, 
                   a.VALIDTOTIME     AS ValidToTime, 
                   a.partyid         AS PartyId, 
                   f.PARTYCODE       AS PartyCode, 
                   f.PARTYSHORTNAME  AS PartyShortName, 
                   f.PARTYNAME       AS PartyName, 
                   e.CONTACTID       AS ContactId, 
                   e.NAME            AS Name, 
                   e.COMPANY         AS Company, 
                   e.MOBILENO        AS MobileNo, 
                   e.DESIGNATION     AS Designation, 
                   d.DEPARTMENTCODE  AS DepartmentCode, 
                   d.DEPARTMENTNAME  AS DepartmentName, 
                   a.EMPLOYEEID      AS EmployeeId, 
                   c.EMPLOYEECODE    AS EmployeeCode, 
                   c.employeename    AS EmployeeName, 
                   c.PRIMARYMOBILE   AS PrimaryMobile, 
                   c.SECONDARYMOBILE AS SecondaryMobile, 
                   g.GCMNAME         AS VisitorType, 
                   h.GCMNAME         AS VisitPurpose, 
                   a.remarks         AS Remarks, 
                   a.PAX             AS NoOfVisitors, 
                   a.PASSNUMBER      AS VisitorPassNumber, 
                   e.Thumbnail       AS Thumbnail,
                   pblocation.PARTYBRANCHLOCATIONCODE  as PartyBranchLocationCode,
                   pblocation.PARTYBRANCHLOCATIONNAME   as PartyBranchLocationName
                 
            FROM   tvisitorPass a
                    OUTER apply
            (select top 1 * from  TVISITORPUNCH b where   b.visitorPassid = a.VISITORPASSID   
                           --and CONVERT(DATE, b.punchindate) = ':periodtodate' 
                      order by PUNCHOUTTIME) b 
                   LEFT OUTER JOIN MEMPLOYEE c 
                     ON ( a.EMPLOYEEID = c.EMPLOYEEID ) 
                   LEFT OUTER JOIN MDEPARTMENT d 
                     ON ( c.DEPARTMENTID = d.DEPARTMENTID ) 
                   LEFT OUTER JOIN MCONTACT e 
                     ON ( A.VISITORID = e.CONTACTID ) 
                   LEFT OUTER JOIN mparty f 
                     ON ( a.PARTYID = f.partyid ) 
                   LEFT OUTER JOIN mgcm g 
                     ON ( a.VISITORTYPEID = g.GCMID ) 
                   LEFT OUTER JOIN mgcm h 
                     ON ( a.VISITORPURPOSEID = h.GCMID ) 
                   OUTER apply(Select top(1)* from TVISITORPASSDETAIL lap where lap.VISITORPASSID=a.VISITORPASSID and lap.PARTICULARS='Laptop')lap
                   OUTER apply(Select top(1)* from TVISITORPASSDETAIL cam where cam.VISITORPASSID=a.VISITORPASSID and cam.PARTICULARS='Camera')cam,
                   MPARTYBRANCHLOCATION  pblocation
 
            WHERE  1 = 1 
                   AND a.VALIDFROMDATE <= ':periodtodate'
                   AND a.VALIDTODATE >= ':periodfromdate'
                   and (a.EmployeeId in (:employeeid) or '-1'=':employeeid')  
                   AND a.PARTYBRANCHLOCATIONID = pblocation.PARTYBRANCHLOCATIONID  ";
        /// <summary>
        /// Returns employee master fields for each employee punch that is the last one (highest
        /// punchid) on its attendance date within the period; an employee punching on three dates
        /// in the window appears three times. itemp checks whether the employee punched anywhere in
        /// the period; when not, ic's lower bound moves back one day, so a punch dated the day
        /// before ':periodfromdate' still qualifies. There is no punch-status or OU filter here.
        /// MGCM is joined twice, as d for designation and f for employee type, and every join is
        /// inner, so an employee missing either one or a department drops out.
        /// </summary>
        public const string GET_EMPLOYEE_PUNCH_DETAILS =
@"select
       C.EMPLOYEEID as EmployeeId,
       C.EMPLOYEECODE as EmployeeCode,
       C.EMPLOYEENAME as EmployeeName,
       C.DESIGNATIONID as DesignationId,
       d.GCMCODE as DesignationCode,
       D.GCMNAME as DesignationName,
       C.DEPARTMENTID as DepartmentId,
       e.DEPARTMENTCODE as DepartmentCode,
       e.DEPARTMENTNAME  as DepartmentName,
       C.PRIMARYMOBILE as PrimaryMobile,
       C.EMPLOYEETYPEID as EmployeeTypeId,
       f.GCMCODE         as EmployeeTypeCode,
       f.GCMNAME      as EmployeeTypeName
from

TPUNCH A
  OUTER APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID and CONVERT(DATE,tt.ATTENDANCEDATE) >=  ':periodfromdate' and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') itemp
  CROSS APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID AND A.ATTENDANCEDATE=TT.ATTENDANCEDATE  and CONVERT(DATE,tt.ATTENDANCEDATE) >= case when isnull(itemp.Lastpunchid,-1)=-1 then dateadd(day,-1,':periodfromdate')  else ':periodfromdate' end and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') ic,
    mEMPLOYEE c,
   MGCM d,
   MDEPARTMENT e,
   MGCM f

  where
  ic.Lastpunchid   = a.punchid
  and c.EMPLOYEEID = A.EMPLOYEEID
  and c.DESIGNATIONID=d.GCMID
  and c.DEPARTMENTID=e.DEPARTMENTID
  and c.EMPLOYEETYPEID=f.GCMID
  --and c.WORKOUID  in (-1500000000)
  --AND CONVERT(DATE, a.ATTENDANCEDATE) >=  ':periodfromdate'
  --AND CONVERT(DATE, a.ATTENDANCEDATE) <=  ':periodtodate'";




        /// <summary>
        /// Selects passes whose validtodate falls on today and whose VALIDFROMTIME sits exactly
        /// 10 minutes after the current time. Both sides are written as minutes since midnight.
        /// VALIDFROMTIME is in minutes: 570 is 09:30. At 09:20 the right side is 9 * 60 + 20 = 560,
        /// and 570 - 560 = 10, so the row matches. The test is an exact equality, so a row matches
        /// only in the minute that produces exactly this difference. c.PRIMARYMOBILE is returned
        /// under the alias
        /// EmployeePrimaryEmailId, so callers read the mobile column through that name.
        /// </summary>
        public const string GET_VISTORPASS_TIME_COMPLETION_REMAINDER =
"SELECT \r\n" +
"                a.VISITORPASSID as VisitorPassId,\r\n" +
"                a.PASSNUMBER as VisitorPassNumber,\r\n" +
"                a.PASSDATE as VisitorPassDate,\r\n" +
"                a.VALIDFROMDATE as VisitorPassValidFromDate,\r\n" +
"                a.VALIDFROMTIME as VisitorPassValidFromTime,\r\n" +
"                a.VALIDTODATE as VisitorPassValidToDate,\r\n" +
"                a.VALIDTOTIME as VisitorPassValidToTime,\r\n" +
"\r\n" +
"                e.CONTACTID as VisitorId,\r\n" +
"                e.NAME as VisitorName,\r\n" +
"                e.COMPANY as Company,\r\n" +
"               \r\n" +
"                a.purpose as Purpose,\r\n" +
"                a.VISITORPURPOSEID as VisitorPurposeId,\r\n" +
"                h.GCMCODE as VisitorPurposeCode,\r\n" +
"                h.GCMNAME as VisitorPurposeName,\r\n" +
"                e.MAILID as VisitorMailId,\r\n" +
"                e.MOBILENO as VisitorMobileNumber,\r\n" +
"                \r\n" +
"                a.EMPLOYEEID as EmployeeId,\r\n" +
"                c.EMPLOYEECODE as EmployeeCode,\r\n" +
"                c.employeename as EmployeeName,\r\n" +
"                c.PRIMARYMOBILE as EmployeePrimaryEmailId,\r\n" +
"                c.SECONDARYMOBILE as EmployeePrimaryMobile,\r\n" +
"\r\n" +
"                a.APPROVEDBYID as ApprovedById,\r\n" +
"                c1.EMPLOYEECODE as ApprovedByCode,\r\n" +
"                c1.employeename as ApprovedByName,\r\n" +
"                c1.PRIMARYMOBILE as ApprovedByPrimaryEmailId,\r\n" +
"                c1.SECONDARYMOBILE as ApprovedByPrimaryMobile\r\n" +
"                \r\n" +
"            FROM \r\n" +
"                TVisitorPass a\r\n" +
"                LEFT OUTER JOIN MEMPLOYEE c ON (a.EMPLOYEEID = c.EMPLOYEEID)\r\n" +
"                LEFT OUTER JOIN MCONTACT e ON (A.VISITORID = e.CONTACTID)\r\n" +
"                LEFT OUTER JOIN mgcm h ON (a.VISITORPURPOSEID  = h.GCMID)\r\n" +
"                LEFT OUTER JOIN MEMPLOYEE c1 ON (a.APPROVEDBYID = c1.EMPLOYEEID)\r\n" +
"            WHERE  1=1 \r\n" +
"                AND CAST( a.validtodate AS Date )  = CAST( GETDATE() AS Date ) \r\n" +
"                and a.VALIDFROMTIME - (datepart(hour, getdate()) * 60 + datepart(Minute, getdate())) = 10 \r\n" +
"";
        /// <summary>
        /// Returns one row per pass detail with DETAILTYPE = 1, joined to its pass and the
        /// visitor's contact; passes without such rows are absent. VisitorPassTypeName maps
        /// PASSTYPE 0 to 'Single' and 1 to 'Multiple', and any other value to NULL. FoodDetails
        /// joins PARTICULARS and REMARKS with a space, so 'Tea' and '2 cups' give 'Tea 2 cups';
        /// under SQL Server's default null handling, a NULL in either part makes the whole value
        /// NULL. No date, OU or status filter is included, so every qualifying detail row of every
        /// pass comes back.
        /// </summary>
        public const string GET_VISITIOR_REFRESHMENT_DETAILS =
"select \r\n" +
"                a.PASSNUMBER as PassNumber,\r\n" +
"                a.PASSDATE as PassDate,\r\n" +
"                a.VALIDFROMDATE as ValidFromDate,\r\n" +
"                a.VALIDTODATE as ValidToDate,\r\n" +
"                c.Name AS ContactName,\r\n" +
"                c.COMPANY as CompanyName,\r\n" +
"                a.PASSTYPE as VisitorPassType,\r\n" +
"                case when  a.PASSTYPE=0 then 'Single'\r\n" +
"                when a.PASSTYPE=1 then 'Multiple' end as VisitorPassTypeName,\r\n" +
"                a.PAX as PAX,\r\n" +
"                b.PARTICULARS as Particulars,\r\n" +
"                b.REMARKS as Remarks,\r\n" +
"                (b.PARTICULARS+' '+b.REMARKS) as FoodDetails,\r\n" +
"                b.LOCATION as Location\r\n" +
"             from \r\n" +
"                TVISITORPASS a,\r\n" +
"                TVISITORPASSDETAIL b,\r\n" +
"                MCONTACT c\r\n" +
"             where \r\n" +
"                1=1\r\n" +
"                and a.VISITORPASSID=b.VISITORPASSID\r\n" +
"                and a.VISITORID=c.CONTACTID\r\n" +
"                and b.DETAILTYPE=1";
        /// <summary>
        /// Builds one checklist row per pass with its visitor, host, host designation, department,
        /// reporting-to employee, visitor type and branch location. Every join is a comma join
        /// matched in WHERE, so all are inner: a host whose REPORTINGTOEMPLOYEEID is NULL or finds
        /// no employee removes the pass entirely. MEMPLOYEE appears twice, as e for the host and
        /// rep for the reporting-to employee, and MGCM twice, as d for designation and vt for
        /// visitor type. The reporting-to name comes back under the alias ReoprtingTo, so readers
        /// must use that exact spelling.
        /// </summary>
        public const string GET_VISITIOR_PASS_CHECKLIST_REPORT =
"select\r\n" +
"                a.PASSNUMBER as PassNumber,\r\n" +
"                a.PASSDATE as PassDate,\r\n" +
"                a.VALIDFROMDATE as ValidFromDate,\r\n" +
"                a.VALIDTODATE as ValidToDate,\r\n" +
"                c.CONTACTID as ContactId,\r\n" +
"                c.Name AS ContactName,\r\n" +
"                c.COMPANY as CompanyName,\r\n" +
"                a.PASSTYPE as VisitorPassType,\r\n" +
"                case when a.PASSTYPE=0 then 'Single'\r\n" +
"                when a.PASSTYPE= 1 then 'Multiple' end as VisitorPassTypeName,\r\n" +
"                a.PAX as PAX,\r\n" +
"                e.EMPLOYEEID as EmployeeId,\r\n" +
"                e.EMPLOYEENAME as PersonToMeet,\r\n" +
"                d.GCMID as DesignationId,\r\n" +
"                d.GCMName as DesignationName,\r\n" +
"                dept.DEPARTMENTID as DepartmentId,\r\n" +
"                dept.DepartmentName as DepartmentName,\r\n" +
"                rep.EMPLOYEENAME as ReoprtingTo,\r\n" +
"                a.PURPOSE as Purpose,\r\n" +
"                a.REMARKS as Remarks,\r\n" +
"                vt.GCMNAME as VisitorType,\r\n" +
"                pb.PARTYBRANCHLOCATIONID as LocationId,\r\n" +
"                pb.PARTYBRANCHLOCATIONNAME as Location\r\n" +
"             from\r\n" +
"                TVISITORPASS a,\r\n" +
"                MCONTACT c,\r\n" +
"                MEMPLOYEE e,\r\n" +
"                MGCM d,\r\n" +
"                MDEPARTMENT dept,\r\n" +
"                MEMPLOYEE rep,\r\n" +
"                MGCM vt,\r\n" +
"                MPARTYBRANCHLOCATION pb\r\n" +
"             where\r\n" +
"                1=1\r\n" +
"                and a.VISITORID= c.CONTACTID\r\n" +
"                and a.EMPLOYEEID= e.EMPLOYEEID\r\n" +
"                and e.DESIGNATIONID= d.GCMID\r\n" +
"                and e.DEPARTMENTID= dept.DEPARTMENTID\r\n" +
"                and e.REPORTINGTOEMPLOYEEID= rep.EMPLOYEEID\r\n" +
"                and a.VISITORTYPEID= vt.gcmid\r\n" +
"                and a.PARTYBRANCHLOCATIONID= pb.PARTYBRANCHLOCATIONID";
    }
}

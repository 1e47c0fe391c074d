/*
 * Holds SQL text for policy data: looking up policy versions, closing or reopening a version's
 * date range, deleting versions with their detail rows, a policy master report with its count, and
 * a claim-eligibility lookup with pick-lists built on it. Tokens that start with a colon, such as
 * :policyid, are replaced with values before a statement runs. The claim statements must run in
 * one session and in order: the dump batch creates #temp, the list, count and pick-list statements
 * read it, and either pick-list statement creates #temp1 for the final list query. Report queries
 * end in WHERE 1 = 1 so further conditions can be appended, each starting with AND.
 */
using System;

namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Has only const members, so it is used through the type name and never needs an instance. C#
    /// compiles const strings into each calling assembly, so after a change here every assembly
    /// that uses these constants must be rebuilt.
    /// </summary>
    public  class PolicyQueryBuilder
    {

        #region Constants
        /// <summary>
        /// Returns every version id of one policy, newest FROMDATE first, so the first row is the
        /// version that starts latest; a policy with no versions gives no rows.
        /// </summary>
        public const string GET_LATEST_MPOLICYVERSION = " select POLICYVERSIONID AS PolicyVersionId from MPOLICYVERSION where POLICYID = :policyid order by FROMDATE desc";
        /// <summary>
        /// Ends a version on the day before :fromdate, but never before the version's own FROMDATE.
        /// If the next version starts on day D, TODATE becomes D minus one; if D minus one is
        /// earlier than this version's FROMDATE, TODATE is set to FROMDATE, so the range never runs
        /// backwards. The token sits inside quotes, so the text put in its place must be a bare
        /// date that SQL Server can read, with no quotes of its own.
        /// </summary>
        public const string UPDATE_MPOLICYVERSION = " UPDATE MPOLICYVERSION SET  TODATE =CASE WHEN DATEADD(DAY,-1,':fromdate')<=FROMDATE THEN FROMDATE ELSE  DATEADD(DAY,-1,':fromdate') END WHERE POLICYVERSIONID=:policyversionid";
        /// <summary>
        /// Same ordering as the latest-version query but leaves out one version id, so the first
        /// row is the newest of the other versions of that policy.
        /// </summary>
        public const string GET_LATEST_MPOLICYVERSION_BASED_ON_VERSIONID = " select POLICYVERSIONID AS PolicyVersionId from MPOLICYVERSION where POLICYID = :policyid and PolicyVersionId<>:policyversionid order by FROMDATE desc";
        /// <summary>
        /// Reopens a version by moving TODATE to the largest date literal. The claim lookup keeps a
        /// version when FROMDATE &lt;= as-on date &lt;= TODATE, so after this update the version
        /// matches every date from its FROMDATE on.
        /// </summary>
        public const string UPDATE_MPOLICYVERSION_TODATE = " UPDATE MPOLICYVERSION SET  TODATE = '31-Dec-9999' WHERE POLICYVERSIONID=:policyversionid";
        /// <summary>
        /// Counts versions of the same policy whose MODIFIEDON is later than that of the given
        /// version: a joins to b by policy, and c is every version of that policy. The result is 0
        /// when no version was modified after the given one. The comparison is strict, so a version
        /// with the same MODIFIEDON does not count.
        /// </summary>
        public const string CHECK_POLCIYVERSION_IS_LAST = " select\r\n                                                            count(a.PolicyId)\r\n                                                             from\r\n                                                              MPOLICYVERSION a, MPOLICY b,MPOLICYVERSION c\r\n                                                              where 1=1\r\n                                                              and a.POLICYID=b.POLICYID\r\n                                                             and a.POLICYVERSIONID= :policyversionid\r\n                                                             and b.POLICYID= c.POLICYID\r\n                                                             and a.MODIFIEDON<c.MODIFIEDON";
        /// <summary>
        /// Detail rows hold POLICYVERSIONID, so deleting them before the version rows leaves no
        /// detail without its version. The IN list accepts one id or a comma-separated list put in
        /// place of the token.
        /// </summary>
        public const string DELETE_MPOLICYVERSIONDETAIL_VERSIONID = "DELETE FROM MPOLICYVERSIONDETAIL WHERE POLICYVERSIONID IN (:policyversionid)";
        /// <summary>
        /// Run after the detail delete above with the same id text, so both statements remove the
        /// same set of versions.
        /// </summary>
        public const string DELETE_MPOLICYVERSION_VERSIONID = "DELETE FROM MPOLICYVERSION WHERE POLICYVERSIONID IN (:policyversionid)";

        /// <summary>
        /// Builds one report row per version detail, joined to its policy, version, activity and
        /// four mgcm lookups for grade, city class, mode and vehicle type. Each CASE turns a flag
        /// of 0 into 'Yes' and any other value, NULL included, into 'No'; the claim lookup also
        /// treats 0 as meaning the setting applies. All joins are inner, so a detail whose head,
        /// grade, city class, mode or vehicle type id has no matching row is left out. The text
        /// ends after WHERE 1 = 1.
        /// </summary>
        public const string POLICY_MASTER_REPORT = " select \r\n" +
                                                                   "        a.policyid as PolicyId,\r\n" +
                                                                   "            a.policycode AS PolicyCode,\r\n" +
                                                                   "       a.policyname AS PolicyName,\r\n" +
                                                                   "       a.policydescription AS PolicyDescription,\r\n" +
                                                                   "       b.fromdate AS FromDate,\r\n" +
                                                                   "       b.remarks VersionRemarks,\r\n" +
                                                                   "       d.activitycode Code,\r\n" +
                                                                   "       d.activityname NAME,\r\n" +
                                                                   "       CASE d.iscityclass\r\n" +
                                                                   "         WHEN 0 THEN 'Yes'\r\n" +
                                                                   "         ELSE 'No'\r\n" +
                                                                   "       END CityClassBased,\r\n" +
                                                                   "       CASE d.isgrade\r\n" +
                                                                   "         WHEN 0 THEN 'Yes'\r\n" +
                                                                   "         ELSE 'No'\r\n" +
                                                                   "       END GradeBased,\r\n" +
                                                                   "       CASE d.isdistance\r\n" +
                                                                   "         WHEN 0 THEN 'Yes'\r\n" +
                                                                   "         ELSE 'No'\r\n" +
                                                                   "       END KMBased,\r\n" +
                                                                   "       CASE d.istravel\r\n" +
                                                                   "         WHEN 0 THEN 'Yes'\r\n" +
                                                                   "         ELSE 'No'\r\n" +
                                                                   "       END TravelRelated,\r\n" +
                                                                   "       CASE d.ismode\r\n" +
                                                                   "         WHEN 0 THEN 'Yes'\r\n" +
                                                                   "         ELSE 'No'\r\n" +
                                                                   "       END ModeofTravel,\r\n" +
                                                                   "       CASE d.isvehicletype\r\n" +
                                                                   "         WHEN 0 THEN 'Yes'\r\n" +
                                                                   "         ELSE 'No'\r\n" +
                                                                   "       END VehicleTypeBased,\r\n" +
                                                                   "       e.gcmcode Grade,\r\n" +
                                                                   "       e.gcmname Gradename,\r\n" +
                                                                   "       f.gcmcode CityClass,\r\n" +
                                                                   "       f.gcmname CityClassName,\r\n" +
                                                                   "       g.gcmcode ModeofTravelCode,\r\n" +
                                                                   "       g.gcmname ModeofTravelName,\r\n" +
                                                                   "       h.gcmcode VehicleType,\r\n" +
                                                                   "       h.gcmname VehicleTypeName,\r\n" +
                                                                   "       c.amount AS Amount,\r\n" +
                                                                   "       c.remarks AS Remarks\r\n" +
                                                                   "    from   mpolicy a\r\n" +
                                                                   "       JOIN mpolicyversion b\r\n" +
                                                                   "         ON(a.policyid = b.policyid)\r\n" +
                                                                   "       JOIN mpolicyversiondetail c\r\n" +
                                                                   "         ON(b.policyversionid = c.policyversionid)\r\n" +
                                                                   "       JOIN mactivity d\r\n" +
                                                                   "         ON(c.headid = d.activityid)\r\n" +
                                                                   "       JOIN mgcm e\r\n" +
                                                                   "         ON(c.salarygradeid = e.gcmid)\r\n" +
                                                                   "       JOIN mgcm f\r\n" +
                                                                   "         ON(c.cityclassid = f.gcmid)\r\n" +
                                                                   "       JOIN mgcm g\r\n" +
                                                                   "         ON(c.modeid = g.gcmid)\r\n" +
                                                                   "       JOIN mgcm h\r\n" +
                                                                   "         ON(c.vehicletypeid = h.gcmid)\r\n" +
                                                                   "    WHERE  1 = 1\r\n" +
                                                                   " \r\n";


        /// <summary>
        /// Counts joined detail rows, not distinct policies, even though the column is named
        /// PolicyId. It joins only mpolicy, mpolicyversion and mpolicyversiondetail, so an appended
        /// filter may use only the aliases a, b and c. Details dropped by the report's activity or
        /// mgcm joins are still counted here.
        /// </summary>
        public const string POLICY_MASTER_REPORT_COUNT = " select \r\n" +
                                                            "        count (a.policyid )as PolicyId\r\n" +
                                                            "    from   mpolicy a\r\n" +
                                                            "       JOIN mpolicyversion b\r\n" +
                                                            "         ON(a.policyid = b.policyid)\r\n" +
                                                            "       JOIN mpolicyversiondetail c\r\n" +
                                                            "         ON(b.policyversionid = c.policyversionid)\r\n" +
                                                            "    WHERE  1 = 1\r\n";

        /// <summary>
        /// A T-SQL batch that writes to #temp the policy amounts that apply to one claim. It reads
        /// the activity's five flags from mactivity, then resolves city class and grade. When
        /// ISCITYCLASS is 0 the city's class is used, otherwise -1. When ISGRADE is 0 the
        /// employee's grade replaces :salarygradeid, otherwise -1 does. If no employee row is
        /// found, the passed grade stays. For example, with ISCITYCLASS 1 and ISGRADE 0, only
        /// detail rows with cityclassid -1 and the employee's grade match. A :modeid or
        /// :vehicletypeid of -1 matches any mode or vehicle type. Only versions in effect on
        /// :asondate are kept.
        /// </summary>
        public const string CLAIM_ELIGIBLE_AMOUNT_BASED_GRADE_AND_CITY_DUMP = "declare @activityid int\r\n" +
                                                                                "           declare @cityid int\r\n" +
                                                                                "           declare @employeeid int\r\n" +
                                                                                "           declare @cityclassid int\r\n" +
                                                                                "           declare @SalaryGradeid int\r\n" +
                                                                                "           declare @asondate date\r\n" +
                                                                                "           declare @IScityclass tinyint\r\n" +
                                                                                "           declare @ISGrade tinyint\r\n" +
                                                                                "           declare @ISmode  tinyint\r\n" +
                                                                                "           declare @isvehicletype tinyint\r\n" +
                                                                                "           declare @isdistance tinyint\r\n" +
                                                                                "           declare @ModeId int\r\n" +
                                                                                "           declare @VehicleTypeId int\r\n" +
                                                                                "\r\n" +
                                                                                "           set @activityid =:activityid   -- loadging\r\n" +
                                                                                "           set @cityid =:cityid           -- newDelhi\r\n" +
                                                                                "           set @employeeid =:employeeid          \r\n" +
                                                                                "           set @SalarygradeId =:salarygradeid\r\n" +
                                                                                "           set @asondate =':asondate'\r\n" +
                                                                                "           set @ModeId =:modeid\r\n" +
                                                                                "           set @VehicleTypeId =:vehicletypeid\r\n" +
                                                                                "           \r\n" +
                                                                                "           select    \r\n" +
                                                                                "            @IScityclass = ISCITYCLASS,\r\n" +
                                                                                "            @isgrade = isgrade,\r\n" +
                                                                                "            @ismode = ismode,\r\n" +
                                                                                "            @isvehicletype = ISVEHICLETYPE,\r\n" +
                                                                                "            @isdistance = ISDISTANCE\r\n" +
                                                                                "          from\r\n" +
                                                                                "            mactivity\r\n" +
                                                                                "          where\r\n" +
                                                                                "            activityid=@activityid\r\n" +
                                                                                "\r\n" +
                                                                                "         \r\n" +
                                                                                "             select @cityclassid=case when @IScityclass=0 then cityclassid else -1 end  from mcity where cityid = @cityid\r\n" +
                                                                                "          \r\n" +
                                                                                "             select @Salarygradeid=case when @ISgrade=0 then salarygradeid else -1 end  from memployee where employeeid = @employeeid   -- function\r\n" +
                                                                                "\r\n" +
                                                                                "          select\r\n" +
                                                                                "             a.policyversionid as PolicyVersionId,\r\n" +
                                                                                "             a.FROMDATE as FromDate,\r\n" +
                                                                                "             a.todate as ToDate,\r\n" +
                                                                                "             a.remarks as PolicyVersionRemarks,\r\n" +
                                                                                "             b.POLICYVERSIONDETAILID as PolicyVersionDetailId,\r\n" +
                                                                                "             b.amount  as EligibleAmount,\r\n" +
                                                                                "             b.remarks as PolicyVersionDetailRemarks,\r\n" +
                                                                                "             @ISmode as IsMode,\r\n" +
                                                                                "             b.MODEID as ModeId,\r\n" +
                                                                                "             mode.gcmcode as ModeCode,\r\n" +
                                                                                "             mode.gcmname as ModeName,\r\n" +
                                                                                "             @isvehicletype as IsVehicleType,\r\n" +
                                                                                "             b.VEHICLETYPEID as VehicleTypeId,\r\n" +
                                                                                "             vt.gcmcode as VehicleTypeCode,\r\n" +
                                                                                "             vt.gcmname as VehicleTypeName,\r\n" +
                                                                                "             @isdistance as IsDistance\r\n" +
                                                                                "         into #temp\r\n" +
                                                                                "         from\r\n" +
                                                                                "            MPOLICYVERSION a,\r\n" +
                                                                                "            MPOLICYVERSIONDETAIL b,\r\n" +
                                                                                "            mgcm mode,\r\n" +
                                                                                "            mgcm vt\r\n" +
                                                                                "         where\r\n" +
                                                                                "            a.POLICYVERSIONID = b.POLICYVERSIONID\r\n" +
                                                                                "            and a.FROMDATE <= @asondate\r\n" +
                                                                                "            and a.TODATE >= @asondate\r\n" +
                                                                                "            and b.HEADID = @activityid    \r\n" +
                                                                                 "            and b.cityclassid = @cityclassid\r\n" +
                                                                                "            and b.SALARYGRADEID = @SalaryGradeid\r\n" +
                                                                                "            and (b.ModeId = @ModeId or -1=@ModeId)\r\n" +
                                                                                "            and (b.VEHICLETYPEID = @VehicleTypeId or -1=@VehicleTypeId)\r\n" +
                                                                                "            and b.modeid=mode.gcmid\r\n" +
                                                                                "            and b.VEHICLETYPEID = vt.gcmid\r\n";
        /// <summary>
        /// #temp is a session temporary table, so this statement must run on the same connection as
        /// the dump batch, after it and before the session ends.
        /// </summary>
        public const string CLAIM_ELIGIBLE_AMOUNT_BASED_GRADE_AND_CITY_1 = "Select * from #temp";
        /// <summary>
        /// Counts the rows the dump batch put in #temp; it has the same session rule as the list
        /// above.
        /// </summary>
        public const string CLAIM_ELIGIBLE_AMOUNT_BASED_GRADE_AND_CITY_COUNT = "Select COUNT(*) from #temp";
        /// <summary>
        /// Lists each distinct mode found in #temp with its code and name and stores them in
        /// #temp1. SELECT INTO fails if #temp1 already exists in the session, so in one session
        /// this statement and the vehicle-type one cannot both run unless #temp1 is dropped between
        /// them.
        /// </summary>
        public const string MODE_PICKLIST_FROM_POLICY_VERSION = "Select distinct b.GCMID as Id,B.GCMCODE as Code,B.GCMName as Name into #temp1\r\n" +
                                                                "                  from #temp a, MGCM B \r\n" +
                                                                "                  where 1=1\r\n" +
                                                                "                  and a.ModeId=b.GCMID\r\n";
        /// <summary>
        /// Same as the mode pick-list but keyed on VehicleTypeId. It also creates #temp1, so the
        /// same one-per-session rule applies.
        /// </summary>
        public const string VEHICLETYPE_PICKLIST_FROM_POLICY_VERSION = "Select distinct b.GCMID as Id,B.GCMCODE as Code,B.GCMName as Name into #temp1\r\n" +
                                                                "                  from #temp a, MGCM B \r\n" +
                                                                "                  where 1=1\r\n" +
                                                                "                  and a.VehicleTypeId=b.GCMID\r\n";
        /// <summary>
        /// Filters whichever pick-list filled #temp1, matching :name anywhere in the code or the
        /// name. The token sits inside the quoted LIKE pattern, so the text put in its place must
        /// carry no quotes, and any % or _ in it acts as a wildcard.
        /// </summary>
        public const string FINAL_SELECT_LIST_QUERY = "SELECT * from #temp1 where 1=1 and (Code like '%:name%' or Name Like '%:name%')";

        /// <summary>
        /// Lists versions with their number and date range. Id holds POLICYID, so rows for several
        /// versions of one policy share an Id. The text ends with the join condition, so appended
        /// conditions start with AND.
        /// </summary>
        public const string POLICY_VERSION_REPORT_SELECT_LIST = "\r\nselect\r\na.POLICYID as Id,\r\nb.VERSION as Version,\r\nb.FROMDATE as FromDate,\r\nb.TODATE as ToDate\r\n\r\nfrom MPOLICY a,MPOLICYVERSION b\r\nwhere 1=1\r\nand a.POLICYID =b.POLICYID \r\n";

        #endregion
    }
}

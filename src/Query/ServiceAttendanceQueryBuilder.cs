/*
 * Resolves imported service attendance rows in a per-instance staging table into ids, then reads
 * them back and drops the table. The :tableid token is part of a table name, not a value, so it
 * must be substituted into the text before execution. The steps run in order: CREATE_INSTANCE,
 * then the UPDATE statements, then GET_DUMPATTENDANCE, and DROP_TABLE_DUMPATTENDANCE last. Later
 * updates read columns that earlier ones fill in. For example, the branch update needs PARTYID,
 * the contract update needs party, branch and pay period dates, and the posting position update
 * needs WORKTYPEID, EMPLOYEEID and MMDETAILID.
 */
namespace Evrenia.PayrollDAL.Query
{
	public class ServiceAttendanceQueryBuilder
	{
		/// <summary>
		/// Because of the always-false WHERE, this copies only the column layout into a new empty
		/// table. SELECT INTO fails if a table with that suffix already exists.
		/// </summary>
		public const string CREATE_INSTANCE = @"SELECT * INTO DUMPSERVICEATTEDANCE:tableid from DUMPSERVICEATTEDANCE where 1<>1";
		public const string OU_UPDATE = @"UPDATE DUMPSERVICEATTEDANCE:tableid 
                SET    OUID = MORGANIZATIONUNIT.ouid 
                FROM   MORGANIZATIONUNIT  
                WHERE  DUMPSERVICEATTEDANCE:tableid.OUCODE   = MORGANIZATIONUNIT.ORGANIZATIONUNITCODE
";
		/// <summary>
		/// Besides setting PAYPERIODID, it replaces either bound date with the pay period's own
		/// date when the row still holds that query's fixed placeholder literal. This step must run
		/// before the contract, posting position and monthly attendance updates, which compare
		/// against these dates.
		/// </summary>
		public const string PAYPERIOD_UPDATE = @"UPDATE DUMPSERVICEATTEDANCE:tableid 
              SET    PAYPERIODID = MPAYPERIOD.PAYPERIODID,FROMDATE=case when DUMPSERVICEATTEDANCE:tableid.FROMDATE='01-Jan-1899' then MPAYPERIOD.FROMDATE else DUMPSERVICEATTEDANCE:tableid.FROMDATE  end ,TODATE=Case when DUMPSERVICEATTEDANCE:tableid.TODATE='31-Dec-9999' then MPAYPERIOD.TODATE else  DUMPSERVICEATTEDANCE:tableid.TODATE end  
              FROM   MPAYPERIOD  
              WHERE  DUMPSERVICEATTEDANCE:tableid.PAYPERIOD =MPAYPERIOD.PAYPERIODCODE 
";
		public const string PARTY_UPDATE = @"UPDATE DUMPSERVICEATTEDANCE:tableid 
                SET    PARTYID = MPARTY.PARTYID 
                FROM   MPARTY  
                WHERE  DUMPSERVICEATTEDANCE:tableid.PARTYCODE = MPARTY.PARTYCODE
";
		/// <summary>
		/// Branch codes are matched within the row's PARTYID, so PARTY_UPDATE must run first. Rows
		/// with an unresolved party keep a null PARTYBRANCHID.
		/// </summary>
		public const string PARTYBRANCH_UPDATE = @"UPDATE DUMPSERVICEATTEDANCE:tableid 
               SET    PARTYBRANCHID = MPARTYBRANCH.PARTYBRANCHID 
               FROM   MPARTYBRANCH  
               WHERE  DUMPSERVICEATTEDANCE:tableid.PARTYBRANCHCODE = MPARTYBRANCH.PARTYBRANCHCODE AND  DUMPSERVICEATTEDANCE:tableid.PARTYID=MPARTYBRANCH.PARTYID
";
		public const string EMPLOYEE_UPDATE = @"UPDATE DUMPSERVICEATTEDANCE:tableid 
            SET    EMPLOYEEID = MEMPLOYEE.EMPLOYEEID 
            FROM   MEMPLOYEE  
            WHERE  DUMPSERVICEATTEDANCE:tableid.EMPLOYEECODE = MEMPLOYEE.EMPLOYEECODE
";
		/// <summary>
		/// Only MGCM rows of the single GCMTYPEID in the query can match the code.
		/// </summary>
		public const string WORKTYPE_UPDATE = @"UPDATE DUMPSERVICEATTEDANCE:tableid 
               SET    WORKTYPEID = MGCM.GCMID
               FROM   MGCM 
               WHERE  DUMPSERVICEATTEDANCE:tableid.WORKTYPECODE =MGCM.GCMCODE AND MGCM.GCMTYPEID=-1399999995
";
		/// <summary>
		/// A contract matches when its effective range overlaps the row's range. For example, a
		/// contract effective on days 1 to 15 overlaps a row covering days 10 to 31. If several
		/// details match, SQL Server sets MMDETAILID from one of them with no defined choice.
		/// </summary>
		public const string CONTRACT_UPDATE = @"UPDATE DUMPSERVICEATTEDANCE:tableid 
              SET    MMDETAILID = TMMDETAIL.DOCUMENTDETAILID  
              FROM   TMMDETAIL,TMMHEAD,MITEM,MBIZTRANSACTIONTYPE  
              WHERE  DUMPSERVICEATTEDANCE:tableid.PARTYID = TMMHEAD.PARTYID  
              AND    DUMPSERVICEATTEDANCE:tableid.PARTYBRANCHID = TMMHEAD.PARTYBRANCHID  
              AND    DUMPSERVICEATTEDANCE:tableid.CONTRACTNUMBER = TMMHEAD.DOCUMENTNUMBER  
              AND    TMMHEAD.BIZTRANSACTIONTYPEID=MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID
              AND    TMMHEAD.DOCUMENTID=TMMDETAIL.DOCUMENTID  
              AND    TMMDETAIL.ITEMID=MITEM.ITEMID  
              AND    MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID IN(-1799999905)--SALE ORDER 
              AND    DUMPSERVICEATTEDANCE:tableid.WORKTYPECODE=MITEM.ITEMCODE 
              --TMMHEAD.EFFECTIVETO>=CAST(DUMPSERVICEATTEDANCE:tableid.TODATE AS DATE)  
              AND  TMMHEAD.EFFECTIVEFROM<=CAST(DUMPSERVICEATTEDANCE:tableid.TODATE AS DATE) AND TMMHEAD.EFFECTIVETO>=CAST(DUMPSERVICEATTEDANCE:tableid.FROMDATE AS DATE)
";
		/// <summary>
		/// Requires party, branch, work type, employee and contract detail ids all to be resolved,
		/// so any earlier miss leaves POSTINGPOSITIONID null. It uses the same overlap test as the
		/// contract update.
		/// </summary>
		public const string POSTINGPOSITION_UPDATE = @"UPDATE DUMPSERVICEATTEDANCE:tableid 
              SET    POSTINGPOSITIONID = TPOSTINGPOSITION.POSTINGPOSITIONID  
              FROM   TPOSTINGPOSITION 
              WHERE  DUMPSERVICEATTEDANCE:tableid.PARTYID = TPOSTINGPOSITION.PARTYID  
              AND    DUMPSERVICEATTEDANCE:tableid.PARTYBRANCHID = TPOSTINGPOSITION.PARTYBRANCHID  
              AND    DUMPSERVICEATTEDANCE:tableid.WORKTYPEID=TPOSTINGPOSITION.WORKTYPEID 
              AND   DUMPSERVICEATTEDANCE:tableid.EMPLOYEEID=TPOSTINGPOSITION.EMPLOYEEID 
              AND    DUMPSERVICEATTEDANCE:tableid.MMDETAILID=TPOSTINGPOSITION.MMDETAILID 
              AND    TPOSTINGPOSITION.FROMDATE<=CAST(DUMPSERVICEATTEDANCE:tableid.TODATE AS DATE) AND TPOSTINGPOSITION.TODATE>=CAST(DUMPSERVICEATTEDANCE:tableid.FROMDATE AS DATE) 
";
		/// <summary>
		/// Missing contract or posting position ids are compared as -1, so they match monthly
		/// attendance rows stored with -1. The attendance range must lie inside the row's range.
		/// Unmatched rows keep a null id, which GET_DUMPATTENDANCE reads as 0.
		/// </summary>
		public const string DUMPMONTHLYATTENDANCE_UPDATE = @"UPDATE DUMPSERVICEATTEDANCE:tableid 
             SET    MONTHLYATTENDANCEID = TMONTHLYATTENDANCE.MONTHLYATTENDANCEID 
             FROM   TMONTHLYATTENDANCE  
             WHERE  DUMPSERVICEATTEDANCE:tableid.EMPLOYEEID = TMONTHLYATTENDANCE.EMPLOYEEID 
             AND  DUMPSERVICEATTEDANCE:tableid.PAYPERIODID = TMONTHLYATTENDANCE.PAYPERIODID
             AND isnull(DUMPSERVICEATTEDANCE:tableid.MMDETAILID,-1)=TMONTHLYATTENDANCE.MMDETAILID  
             AND isnull(DUMPSERVICEATTEDANCE:tableid.POSTINGPOSITIONID,-1)=TMONTHLYATTENDANCE.POSTINGPOSITIONID  
             AND TMONTHLYATTENDANCE.ATTENDANCEFROMDATE >=  DUMPSERVICEATTEDANCE:tableid.FROMDATE
             AND TMONTHLYATTENDANCE.ATTENDANCETODATE <= DUMPSERVICEATTEDANCE:tableid.TODATE 
";
		/// <summary>
		/// Numbers rows 1 to n in ID order, so IDs 7, 3 and 9 get SLNO 2, 1 and 3.
		/// </summary>
		public const string SLNO_UPDATE = @"UPDATE DUMPSERVICEATTEDANCE:tableid
             SET    SLNO = SUB.SLNO
             FROM   (SELECT ID,Row_number() OVER(ORDER BY id)SLNO
                     FROM   DUMPSERVICEATTEDANCE:tableid)SUB WHERE SUB.ID=DUMPSERVICEATTEDANCE:tableid.ID 
";
		/// <summary>
		/// The inner join on MOULEVELSETTING drops rows whose OUID was not resolved. It repeats a
		/// row once for each setting row of its unit. Unresolved contract and posting ids come back
		/// as -1.
		/// </summary>
		public const string GET_DUMPATTENDANCE = @"SELECT 
             a.OUID                              AS OuId, 
             a.PAYPERIODID                       AS PayPeriodId, 
             a.PARTYID                           AS PartyId, 
             a.PARTYBRANCHID                     AS PartyBranchId, 
             isnull(a.MMDETAILID,-1)             AS MMDetailId, 
             isnull(a.POSTINGPOSITIONID,-1)      AS PostingPositionId, 
             a.WORKTYPEID                        AS WorkTypeId, 
             a.EMPLOYEEID                        AS EmployeeId, 
             cast(a.FROMDATE  as date)           AS FromDate, 
             cast(a.TODATE    as date)           AS ToDate, 
             isnull(a.MONTHLYATTENDANCEID,0)     AS MonthlyAttendanceId, 
             b.WORKSUBTYPEID                     AS WorkSubTypeId 
            FROM   DUMPSERVICEATTEDANCE:tableid a, MOULEVELSETTING b
             where 1=1
             and  a.ouid=b.ouid
          ORDER  BY iD 
";
		/// <summary>
		/// Does not use the staging table, so it can run at any point in the sequence.
		/// </summary>
		public const string MONTHLYATTENDANCE_ADDONFIELDNAME = @"select FIELDNAME as AddOnFieldFieldName from MADDONFIELDS where ENTITYID=-1399999808";
		public const string DROP_TABLE_DUMPATTENDANCE = @"DROP TABLE DUMPSERVICEATTEDANCE:tableid";
	}
}

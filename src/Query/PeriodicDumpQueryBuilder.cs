/*
 * Holds the SQL text for a periodic deduction import that runs against a copy of the
 * DUMPPERIODICLMW staging table. The caller replaces the :tableid or :newid token with a suffix so
 * that each import gets its own table. The staged rows are first resolved to employee, pay period,
 * add-on field and periodic ids, then numbered, then read back. They are then copied into
 * TADDITIONDEDUCTIONDETAIL. The resolve updates depend on each other's results, so their order
 * matters, and the drop statements must come after every statement that reads the table.
 */
using System.Linq;

namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Exposes only string constants, so nothing here runs SQL or replaces the tokens.
    /// </summary>
    public class PeriodicDumpQueryBuilder
    {


        /// <summary>
        /// The always-false filter makes SELECT INTO copy the column layout of DUMPPERIODICLMW
        /// without copying any rows.
        /// </summary>
        public const string CREATE_INSTANCE = @"SELECT * INTO DUMPPERIODICLMW:tableid from DUMPPERIODICLMW where 1<>1";

        /// <summary>
        /// A row whose EMPLOYEECODE matches no employee keeps a null EMPLOYEEID, and the detail
        /// insert later skips it through its EMPLOYEEID IS NOT NULL filter.
        /// </summary>
        public const string EMPLOYEE_UPDATE = @"UPDATE DUMPPERIODICLMW:tableid 
SET    EMPLOYEEID = MEMPLOYEE.EMPLOYEEID,PAYCONFIGID=MEMPLOYEE.PAYCONFIGURATIONID,WORKOUID=MEMPLOYEE.WORKOUID 
FROM   MEMPLOYEE  
WHERE  DUMPPERIODICLMW:tableid.EMPLOYEECODE = MEMPLOYEE.EMPLOYEECODE
";

        /// <summary>
        /// A PERIOD with no matching PAYPERIODCODE leaves PAYPERIODID null, and the inner join to
        /// MPAYPERIOD in the detail insert then drops that row.
        /// </summary>
        public const string PAYPERIOID_UPDATE = @"UPDATE DUMPPERIODICLMW:tableid 
SET    PAYPERIODID = MPAYPERIOD.PAYPERIODID,PERIODFROMDATE=MPAYPERIOD.FROMDATE,PERIODTODATE=MPAYPERIOD.TODATE 
FROM   MPAYPERIOD  
WHERE  DUMPPERIODICLMW:tableid.PERIOD = MPAYPERIOD.PAYPERIODCODE
";


        /// <summary>
        /// The numeric ENTITYID must match the one in PERIODIC_ADDONFIELDNAME so that both queries
        /// resolve the same field set.
        /// </summary>
        public const string ADDONNAME_UPDATE = @"UPDATE DUMPPERIODICLMW:tableid 
SET    ADDONFIELDNAME =MADDONFIELDS.FIELDNAME 
FROM   MADDONFIELDS  
WHERE  DUMPPERIODICLMW:tableid.DEDUCTIONCODE = MADDONFIELDS.FIELDDESCRIPTION and MADDONFIELDS.ENTITYID=-1399999776--this is periodicaddon entity
";


        // This query will update periodicid and version from t periodic for particular employee payconfig and paypriod
        public const string PERIODIC_ID_UPDATE = @"UPDATE  
DUMPPERIODICLMW:tableid
SET
PERIODICID=TPERIODIC.PERIODICID,VERSION=TPERIODIC.VERSION
FROM
TPERIODIC,MEMPLOYEE
WHERE 1=1
AND  DUMPPERIODICLMW:tableid.EMPLOYEEID=TPERIODIC.EMPLOYEEID
AND  DUMPPERIODICLMW:tableid.PAYPERIODID=TPERIODIC.PAYPERIODID
AND  DUMPPERIODICLMW:tableid.EMPLOYEEID=MEMPLOYEE.EMPLOYEEID
AND  TPERIODIC.OUID=MEMPLOYEE.WORKOUID
AND  TPERIODIC.applicable=5
";



        /// <summary>
        /// Numbers the rows by ID, so IDs 4, 7 and 9 get SLNO values 1, 2 and 3.
        /// </summary>
        public const string SLNO_UPDATE = @"   UPDATE DUMPPERIODICLMW:tableid
SET    SLNO = SUB.SLNO
FROM   (SELECT ID,Row_number() OVER(ORDER BY id)SLNO
        FROM   DUMPPERIODICLMW:tableid)SUB WHERE SUB.ID=DUMPPERIODICLMW:tableid.ID
";

        #region GET DATA FROM IMPORT DATA

        // this query will get the PeriodicBulkDeduction from the table DUMPPERIODICLMW
        public const string GET_PERIODICLMW = @" SELECT DISTINCT
 EMPLOYEEID                 AS EMPLOYEEID, 
 PERIODFROMDATE             AS PERIODFROMDATE, 
 PERIODTODATE               AS PERIODTODATE, 
 PAYPERIODID                AS PAYPERIODID, 
 EMPLOYEECODE               AS EMPLOYEECODE, 
 ISNULL(PERIODICID,0)       AS PERIODICID, 
 VERSION                    AS VERSION,
 WORKOUID                   AS WORKOUID
FROM   DUMPPERIODICLMW:tableid 
";

        /// <summary>
        /// Returns the same columns and filter as GET_PERIODICLMW.
        /// </summary>
        public const string GET_PERIODIC_DEDUCTION_LMW = @" SELECT DISTINCT 
 EMPLOYEEID                 AS EMPLOYEEID, 
 PERIODFROMDATE             AS PERIODFROMDATE, 
 PERIODTODATE               AS PERIODTODATE, 
 PAYPERIODID                AS PAYPERIODID, 
 EMPLOYEECODE               AS EMPLOYEECODE, 
 ISNULL(PERIODICID,0)       AS PERIODICID, 
 VERSION                    AS VERSION, 
 WORKOUID                   AS WORKOUID
FROM   DUMPPERIODICLMW:tableid 
";

        /// <summary>
        /// Two rows for one employee and field, with amounts 100 and 50, come back as one row of
        /// 150. Rows with a null field name form a group of their own.
        /// </summary>
        public const string GET_PERIODIC_DEDUCTION_ADDON_LMW = @" SELECT DISTINCT 
 EMPLOYEEID                 AS EMPLOYEEID, 
 ADDONFIELDNAME             AS ADDONFIELDNAME, 
 SUM(DEDUCTIONAMOUNT)            AS DEDUCTIONAMOUNT 
FROM   DUMPPERIODICLMW:tableid  group by EMPLOYEEID,ADDONFIELDNAME 
";

        public const string PERIODIC_ADDONFIELDNAME = @"select FIELDNAME as AddOnFieldFieldName,FIELDDESCRIPTION as AddOnFieldFieldDescription from MADDONFIELDS where ENTITYID=-1399999776";
        public const string DROP_TABLE_DUMPATTENDANCE = "DROP TABLE DUMPPERIODICLMW:tableid";
        #endregion


        #region INSERT DATA IN THE TABLE


        /// <summary>
        /// Copies the current TPERIODICADDON rows whose PERIODICID appears in the table named by
        /// :dumptable. Here the suffixed table name is built from :tableid, while :dumptable takes
        /// a full table name.
        /// </summary>
        public const string CREATE_INSTANCE_TPERIODICADDON_BEFORE_IMPORT = @"SELECT * INTO TPERIODICADDON:tableid from TPERIODICADDON where PERIODICID IN (SELECT PERIODICID FROM :dumptable)";
        /// <summary>
        /// The caller places the whole SET assignment list at :fieldname, and that list can refer
        /// to the copied table through alias b.
        /// </summary>
        public const string UPDATE_PERIODIC_TABLE_FROM_INSTANCE = @"update TPERIODICADDON set  
:fieldname 
 from :tablename b
where TPERIODICADDON.PERIODICID=b.PERIODICID
";
        public const string DROP_TABLE_DUMPERIODICADDON = @"DROP TABLE :tablename";



        #endregion


        #region OVERTIME
        /// <summary>
        /// Removes the existing periodic, employee-level detail rows for each employee, period and
        /// OU found in the dump. The insert that follows therefore replaces those rows instead of
        /// adding to them, which is why this delete must run first.
        /// </summary>
        public const string DUMP_RECORD_DELETE_IN_TADDITIONDEDUCTIONDETAIL = @" DELETE FROM TADDITIONDEDUCTIONDETAIL  
 FROM  
 DUMPPERIODICLMW:newid A 
 WHERE 1=1 
 AND TADDITIONDEDUCTIONDETAIL.PERIODTYPE=0 --PERIODIC
 AND TADDITIONDEDUCTIONDETAIL.APPLICABLE=5 --EMPLOYEE
 AND A.EMPLOYEEID=TADDITIONDEDUCTIONDETAIL.EMPLOYEEID 
 AND A.PAYPERIODID=TADDITIONDEDUCTIONDETAIL.PAYPERIODID 
 AND A.WORKOUID=TADDITIONDEDUCTIONDETAIL.OUID 
";

        /// <summary>
        /// Writes one row for each dump row that has a resolved employee, taking the dates from
        /// MPAYPERIOD. SLNO restarts at 1 for each employee. ISPARTIALALLOWED starts at 1 until the
        /// next update overwrites it.
        /// </summary>
        public const string DUMP_RECORD_INSERT_IN_TADDITIONDEDUCTIONDETAIL = @" INSERT INTO TADDITIONDEDUCTIONDETAIL 
 (PERIODTYPE, 
  PAYREVISIONNATURE, 
  APPLICABLE, 
  OUID, 
  PAYCONFIGURATIONID, 
  PAYGROUPID, 
  DAGROUPID, 
  EMPLOYEEID, 
  PAYPERIODID, 
  FROMDATE, 
  TODATE, 
  SLNO, 
  FIELDID, 
  FIELDCODE, 
  ISPARTIALALLOWED, 
  SPLITTYPE, 
  AMOUNT, 
  PROCESSEDAMOUNT, 
  REFERENCE, 
  REMARKS, 
  PROCESSREMARKS, 
  CREATEDBYID, 
  CREATEDON, 
  MODIFIEDBYID, 
  MODIFIEDON,PAYPROCESSID,SL_NO) 
SELECT  0                                                                 AS PERIODTYPE, 
        0                                                                 AS PAYREVISIONNATURE, 
       5                                                                 AS APPLICABLE, 
       A.WORKOUID                                                        AS OUID, 
       -1                                                                AS PAYCONFIGURATIONID, 
       -1                                                                AS PAYGROUPID, 
       -1                                                                AS DAGROUPID, 
       A.EMPLOYEEID                                                      AS EMPLOYEEID, 
       A.PAYPERIODID                                                     AS PAYPERIODID, 
       B.FROMDATE                                                        AS FROMDATE, 
       B.TODATE                                                          AS TODATE, 
      Row_number()OVER(PARTITION BY A.EMPLOYEEID ORDER BY A.EMPLOYEEID) SLNO, 
       -1                                                                AS FIELDID, 
       A.DEDUCTIONCODE                                                   AS FIELDCODE, 
       1                                                                 AS ISPARTIALALLOWED, 
       0                                                                 AS SPLITTYPE, 
       DEDUCTIONAMOUNT                                                   AS AMOUNT, 
       0                                                                 PROCESSEDAMOUNT, 
       a.POLICYNO                                                        REFERENCE, 
       a.REMARKS                                                         REMARKS, 
       ''                                                                PROCESSREMARKS, 
       :userid                                                           CREATEDBYID, 
       Getdate()                                                         CREATEDON, 
       :userid                                                           MODIFIEDBYID, 
       Getdate()                                                         MODIFIEDON ,-1 as PAYPROCESSID,a.SL_NO
FROM   DUMPPERIODICLMW:newid A, 
       MPAYPERIOD B 
WHERE  A.PAYPERIODID = B.PAYPERIODID  
       AND A.EMPLOYEEID IS NOT NULL 
";

        /// <summary>
        /// Only rows whose FIELDCODE matches a DISPLAYCODE with NATURE 1 or 7 get the master's
        /// value, and the rest keep 1. The match does not filter on PERIODTYPE or APPLICABLE.
        /// </summary>
        public const string UPDATE_ISPARTIALALLOWED_RECORD_INSERTED_IN_TADDITIONDEDUCTIONDETAIL = @"UPDATE TADDITIONDEDUCTIONDETAIL
SET    ISPARTIALALLOWED = b.ISPARTIALALLOWED
FROM   DUMPPERIODICLMW:newid a,
       MADDITIONDEDUCTION b
WHERE  1 = 1
       AND TADDITIONDEDUCTIONDETAIL.EMPLOYEEID = a.EMPLOYEEID
       AND TADDITIONDEDUCTIONDETAIL.OUID = a.WORKOUID
       AND TADDITIONDEDUCTIONDETAIL.PAYPERIODID = a.PAYPERIODID
       AND TADDITIONDEDUCTIONDETAIL.FIELDCODE = b.DISPLAYCODE
       AND b.NATURE IN( 1, 7 ) 
";


        #endregion OVERTIME
    }
}

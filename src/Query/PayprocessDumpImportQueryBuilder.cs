/*
 * Holds the SQL text for staging imported payroll process rows in a per-import table named
 * DUMPTPAYPROCESS plus a :tableid suffix, then merging them into TPAYPROCESS and TPAYPROCESSADDON.
 * The staging table is copied from the target tables' structure and its column types are loosened.
 * Each row's master-data codes are then resolved to IDs, and new PAYPROCESSID values are assigned.
 * Finally, rows are inserted or updated depending on whether a TPAYPROCESS row already exists for
 * the same OUID, EMPLOYEEID, PAYCONFIGID and PAYPERIODID. The :tableid, :autoid, :userid and
 * field-list placeholders are replaced in the text before execution.
 */
namespace Evrenia.PayrollDAL.Query
{
    public class PayprocessDumpImportQueryBuilder
    {


        /// <summary>
        /// SELECT INTO with WHERE 1&lt;&gt;1 creates the staging table with the joined columns but
        /// copies no rows. Each master table contributes its code column next to the ID, so the
        /// import can fill codes and resolve IDs later. The g.* part brings in every
        /// TPAYPROCESSADDON column, including its PAYPROCESSID.
        /// </summary>
        public const string CREATE_INSTANCE = @"
         SELECT B.EMPLOYEECODE,E.PAYPERIODCODE,C.ORGANIZATIONUNITCODE ,D.PAYCONFIGURATIONCODE,F.CURRENCYCODE AS  WAGECURRENCYCODE,
        a.TOTALDAYS,a.WORKINGDAYS,a.PRESENTDAYS,a.WEEKLYOFFDAYS,a.HOLIDAYS,a.LEAVEDAYS,a.ABSENTDAYS,
        a.COMPENSATORYLEAVE,a.PAYSLIPSTATUS,a.REMARKS,a.PAYMODE,a.PFEMPLOYERACTUALPERCENTAGE,
        a.FPFEMPLOYERACTUALPERCENTAGE,a.PFEMPLOYEEACTUALPERCENTAGE,a.FPFEMPLOYEEACTUALPERCENTAGE,
        a.ESIEMPLOYERPERCENTAGE,a.ESIEMPLOYEEPERCENTAGE,a.TOTALEARNINGS,a.TOTALDEDUCTIONS,
        a.NETSALARY,a.ISPFAPPLICABLE,a.ISESIAPPLICABLE,a.ATTENDANCEFROMDATE,a.ATTENDANCETODATE,
        a.ISINTERNAL,a.OTHOURS,a.PAYFORDAYS , A.EMPLOYEEID,A.PAYPERIODID,A.OUID,A.PAYCONFIGID,A.WAGECURRENCYID
         ,g.*
        INTO
         DUMPTPAYPROCESS:tableid
        FROM TPAYPROCESS A, MEMPLOYEE B , MORGANIZATIONUNIT C, MPAYCONFIGURATION D,MPAYPERIOD E, MCURRENCY F,TPAYPROCESSADDON g WHERE 1<>1
        AND A.EMPLOYEEID=B.EMPLOYEEID
        AND A.OUID=C.OUID
        AND A.PAYCONFIGID=D.PAYCONFIGURATIONID
        AND A.PAYPERIODID=E.PAYPERIODID
        AND A.WAGECURRENCYID=F.CURRENCYID
        and a.PAYPROCESSID=g.PAYPROCESSID";

        public const string DISABLE_CONSTRAINT_TABLE_DUMPTPAYPROCESS = @" DECLARE @tab AS VARCHAR(200)
                SET @tab = 'DUMPTPAYPROCESS:tableid'

                DECLARE @COL      VARCHAR(1000),
                        @dataType VARCHAR(1000),
                        @SQL VARCHAR(max)
                DECLARE update_cursor CURSOR local fast_forward FOR
                  SELECT column_name,
                         CASE
                           WHEN data_type = 'numeric' THEN 'Numeric(18,4)'
                           ELSE 'VARCHAR(2000)'
                         END
                  FROM   information_schema.columns
                  WHERE  table_name = @tab
                OPEN update_cursor

                FETCH next FROM update_cursor INTO @COL, @dataType
                WHILE @@FETCH_STATUS = 0
                  BEGIN
                      SET @SQL = 'ALTER TABLE ' + @TAB + ' ALTER COLUMN  ' + @COL
                                 + ' ' + @dataType + ' null'

                      --  print @SQL
                      EXEC(@SQL)

                      FETCH next FROM update_cursor INTO @COL, @dataType
                  END
                CLOSE update_cursor
                DEALLOCATE update_cursor";


        /// <summary>
        /// Removes the per-import staging table once it is no longer needed.
        /// </summary>
        public const string DROP_TABLE_DUMPTPAYPROCESS = @"DROP TABLE DUMPTPAYPROCESS:tableid";

        /// <summary>
        /// This UPDATE and the four below it join on code only, so a staged row whose code has no
        /// match keeps its current ID. These lookups must run before the insert and update
        /// statements, which match rows on the resolved IDs.
        /// </summary>
        public const string EMPLOYEE_UPDATE = @"UPDATE DUMPTPAYPROCESS:tableid 
SET    EMPLOYEEID = MEMPLOYEE.EMPLOYEEID 
FROM   MEMPLOYEE  
WHERE  DUMPTPAYPROCESS:tableid.EMPLOYEECODE   = MEMPLOYEE.EMPLOYEECODE
";

        /// <summary>
        /// Besides the ID, the attendance dates are overwritten with the matched pay period's
        /// FROMDATE and TODATE.
        /// </summary>
        public const string PAYPERIOD_UPDATE = @"UPDATE DUMPTPAYPROCESS:tableid 
SET    PAYPERIODID = MPAYPERIOD.PAYPERIODID,ATTENDANCEFROMDATE=MPAYPERIOD.FROMDATE,ATTENDANCETODATE=MPAYPERIOD.TODATE  
FROM   MPAYPERIOD  
WHERE  DUMPTPAYPROCESS:tableid.PAYPERIODCODE =MPAYPERIOD.PAYPERIODCODE
";

        public const string OU_UPDATE = @"UPDATE DUMPTPAYPROCESS:tableid 
SET    OUID = MORGANIZATIONUNIT.OUID   
FROM   MORGANIZATIONUNIT  
WHERE  DUMPTPAYPROCESS:tableid.ORGANIZATIONUNITCODE =MORGANIZATIONUNIT.ORGANIZATIONUNITCODE
";

        public const string PAYCONFIGUARATION_UPDATE = @"UPDATE DUMPTPAYPROCESS:tableid 
SET    PAYCONFIGID = MPAYCONFIGURATION.PAYCONFIGURATIONID
FROM   MPAYCONFIGURATION  
WHERE  DUMPTPAYPROCESS:tableid.PAYCONFIGURATIONCODE =MPAYCONFIGURATION.PAYCONFIGURATIONCODE
";

        public const string WAGECURRENCY_UPDATE = @"UPDATE DUMPTPAYPROCESS:tableid 
SET    WAGECURRENCYID = MCURRENCY.CURRENCYID  
FROM   MCURRENCY  
WHERE  DUMPTPAYPROCESS:tableid.WAGECURRENCYCODE =MCURRENCY.CURRENCYCODE
";

        /// <summary>
        /// Numbers the staged rows in PAYPROCESSID order, starting after :autoid. For example, with
        /// :autoid = 500 and three rows, the rows get 501, 502 and 503. Rows are matched back to
        /// their numbers by their current PAYPROCESSID value, so a row whose PAYPROCESSID is null
        /// does not match and keeps null. This step must run before INSERT_TPAYPROCESS_FROM_DUMP,
        /// which copies PAYPROCESSID directly.
        /// </summary>
        public const string UPDATE_PAYPROCESSID = @"update  DUMPTPAYPROCESS:tableid
              set
              PAYPROCESSID=b.FINALPAYPROCESSID
              from
              (select PAYPROCESSID,:autoid+ ROW_NUMBER() over (order by PAYPROCESSID) FINALPAYPROCESSID FROM DUMPTPAYPROCESS:tableid)b
              where 1=1
              and DUMPTPAYPROCESS:tableid.Payprocessid=b.Payprocessid";

        /// <summary>
        /// Lists TPAYPROCESSADDON columns by name, leaving out F_PAYDAYS, F_MONTHDAYS and
        /// PAYPROCESSID. Each column's SQL type is returned under the DBObjectFieldsSection alias.
        /// </summary>
        public const string GET_FIELDNAMES_TPAYPROCESSADDON = @" select COLUMN_NAME as DBObjectFieldsName, DATA_TYPE as  DBObjectFieldsSection from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME='TPAYPROCESSADDON' and COLUMN_NAME NOT IN ('F_PAYDAYS','F_MONTHDAYS','PAYPROCESSID')  order by COLUMN_NAME";

        public const string TOTAL_DUMP_COUNT = @"select count(*) from DUMPTPAYPROCESS:tableid ";


        /// <summary>
        /// The LEFT JOIN with BB.PAYPROCESSID IS NULL keeps only staged rows that have no
        /// TPAYPROCESS row with the same four keys. Existing rows are left to
        /// UPDATE_TPAYPROCESS_FROM_DUMP. Both created and modified audit columns get :userid and
        /// the server's current time.
        /// </summary>
        public const string INSERT_TPAYPROCESS_FROM_DUMP = @"  INSERT INTO TPAYPROCESS
            (PAYPROCESSID,
             EMPLOYEEID,
             PAYPERIODID,
             OUID,
             PAYCONFIGID,
             TOTALDAYS,
             WORKINGDAYS,
             PRESENTDAYS,
             WEEKLYOFFDAYS,
             HOLIDAYS,
             LEAVEDAYS,
             ABSENTDAYS,
             COMPENSATORYLEAVE,
             PAYSLIPSTATUS,
             REMARKS,
             PAYMODE,
             PFEMPLOYERACTUALPERCENTAGE,
             FPFEMPLOYERACTUALPERCENTAGE,
             PFEMPLOYEEACTUALPERCENTAGE,
             FPFEMPLOYEEACTUALPERCENTAGE,
             ESIEMPLOYERPERCENTAGE,
             ESIEMPLOYEEPERCENTAGE,
             TOTALEARNINGS,
             TOTALDEDUCTIONS,
             NETSALARY,
             ISPFAPPLICABLE,
             ISESIAPPLICABLE,
             ATTENDANCEFROMDATE,
             ATTENDANCETODATE,
             ISINTERNAL,
             OTHOURS,
             WAGECURRENCYID,
             PAYFORDAYS,CREATEDBYID,CREATEDON,MODIFIEDBYID,MODIFIEDON)
            SELECT AA.PAYPROCESSID,
                   AA.EMPLOYEEID,
                   AA.PAYPERIODID,
                   AA.OUID,
                   AA.PAYCONFIGID,
                   AA.TOTALDAYS,
                   AA.WORKINGDAYS,
                   AA.PRESENTDAYS,
                   AA.WEEKLYOFFDAYS,
                   AA.HOLIDAYS,
                   AA.LEAVEDAYS,
                   AA.ABSENTDAYS,
                   AA.COMPENSATORYLEAVE,
                   AA.PAYSLIPSTATUS,
                   AA.REMARKS,
                   AA.PAYMODE,
                   AA.PFEMPLOYERACTUALPERCENTAGE,
                   AA.FPFEMPLOYERACTUALPERCENTAGE,
                   AA.PFEMPLOYEEACTUALPERCENTAGE,
                   AA.FPFEMPLOYEEACTUALPERCENTAGE,
                   AA.ESIEMPLOYERPERCENTAGE,
                   AA.ESIEMPLOYEEPERCENTAGE,
                   AA.TOTALEARNINGS,
                   AA.TOTALDEDUCTIONS,
                   AA.NETSALARY,
                   AA.ISPFAPPLICABLE,
                   AA.ISESIAPPLICABLE,
                   AA.ATTENDANCEFROMDATE,
                   AA.ATTENDANCETODATE,
                   AA.ISINTERNAL,
                   AA.OTHOURS,
                   AA.WAGECURRENCYID,
                   AA.PAYFORDAYS,:userid,GETDATE(),:userid,GETDATE()
            FROM   DUMPTPAYPROCESS:tableid  AA
                   LEFT OUTER JOIN TPAYPROCESS BB
                                ON (AA.OUID = BB.OUID
                                     AND AA.EMPLOYEEID = BB.EMPLOYEEID
                                     AND AA.PAYCONFIGID = BB.PAYCONFIGID
                                     AND AA.PAYPERIODID = BB.PAYPERIODID)
            WHERE  1 = 1
                   AND BB.PAYPROCESSID IS NULL";


        /// <summary>
        /// A staged row is inserted when the four-key join finds no TPAYPROCESSADDON row. This also
        /// happens when there is no TPAYPROCESS match at all, because cc.PAYPROCESSID is then null
        /// as well. The :addonfields and :selectaddonfields lists must name their columns in the
        /// same order.
        /// </summary>
        public const string INSERT_TPAYPROCESS_ADDON_FROM_DUMP = @"  INSERT INTO TPAYPROCESSADDON
            (:addonfields)
            SELECT  :selectaddonfields
            FROM   DUMPTPAYPROCESS:tableid  AA
                   LEFT OUTER JOIN TPAYPROCESS BB
                                ON (AA.OUID = BB.OUID
                                     AND AA.EMPLOYEEID = BB.EMPLOYEEID
                                     AND AA.PAYCONFIGID = BB.PAYCONFIGID
                                     AND AA.PAYPERIODID = BB.PAYPERIODID)
                    LEFT OUTER JOIN TPAYPROCESSADDON cc
                                ON (BB.PAYPROCESSID=cc.PAYPROCESSID )            
            WHERE  1 = 1
                   AND cc.PAYPROCESSID IS NULL";


        /// <summary>
        /// Overwrites every listed column of the TPAYPROCESS row that matches a staged row on the
        /// four keys. PAYPROCESSID and the audit columns are not changed. The four key columns are
        /// set to the values they were matched on.
        /// </summary>
        public const string UPDATE_TPAYPROCESS_FROM_DUMP = @"  UPDATE TPAYPROCESS
             set  
             EMPLOYEEID=sub.EMPLOYEEID,
             PAYPERIODID=sub.PAYPERIODID,
             OUID=sub.OUID,
             PAYCONFIGID=sub.PAYCONFIGID,
             TOTALDAYS=sub.TOTALDAYS,
             WORKINGDAYS=sub.WORKINGDAYS,
             PRESENTDAYS=sub.PRESENTDAYS,
             WEEKLYOFFDAYS=sub.WEEKLYOFFDAYS,
             HOLIDAYS=sub.HOLIDAYS,
             LEAVEDAYS=sub.LEAVEDAYS,
             ABSENTDAYS=sub.ABSENTDAYS,
             COMPENSATORYLEAVE=sub.COMPENSATORYLEAVE,
             PAYSLIPSTATUS=sub.PAYSLIPSTATUS,
             REMARKS=sub.REMARKS,
             PAYMODE=sub.PAYMODE,
             PFEMPLOYERACTUALPERCENTAGE=sub.PFEMPLOYERACTUALPERCENTAGE,
             FPFEMPLOYERACTUALPERCENTAGE=sub.FPFEMPLOYERACTUALPERCENTAGE,
             PFEMPLOYEEACTUALPERCENTAGE=sub.PFEMPLOYEEACTUALPERCENTAGE,
             FPFEMPLOYEEACTUALPERCENTAGE=sub.FPFEMPLOYEEACTUALPERCENTAGE,
             ESIEMPLOYERPERCENTAGE=sub.ESIEMPLOYERPERCENTAGE,
             ESIEMPLOYEEPERCENTAGE=sub.ESIEMPLOYEEPERCENTAGE,
             TOTALEARNINGS=sub.TOTALEARNINGS,
             TOTALDEDUCTIONS=sub.TOTALDEDUCTIONS,
             NETSALARY=sub.NETSALARY,
             ISPFAPPLICABLE=sub.ISPFAPPLICABLE,
             ISESIAPPLICABLE=sub.ISESIAPPLICABLE,
             ATTENDANCEFROMDATE=sub.ATTENDANCEFROMDATE,
             ATTENDANCETODATE=sub.ATTENDANCETODATE,
             ISINTERNAL=sub.ISINTERNAL,
             OTHOURS=sub.OTHOURS,
             WAGECURRENCYID=sub.WAGECURRENCYID,
             PAYFORDAYS=sub.PAYFORDAYS

             from DUMPTPAYPROCESS:tableid  SUB 
              WHERE 1=1             
              and TPAYPROCESS.OUID = SUB.OUID
              AND TPAYPROCESS.EMPLOYEEID = SUB.EMPLOYEEID
              AND TPAYPROCESS.PAYCONFIGID = SUB.PAYCONFIGID
              AND TPAYPROCESS.PAYPERIODID = SUB.PAYPERIODID";


        /// <summary>
        /// The :updateaddonfields placeholder supplies the SET list. Add-on rows are reached
        /// through TPAYPROCESS, so an add-on row is updated only when its PAYPROCESSID belongs to a
        /// TPAYPROCESS row that matches a staged row on the four keys.
        /// </summary>
        public const string UPDATE_TPAYPROCESS_ADDON_FROM_DUMP = @" UPDATE TPAYPROCESSADDON
             set  
               :updateaddonfields

             from DUMPTPAYPROCESS:tableid  SUB ,TPAYPROCESS
              WHERE 1=1  
              AND TPAYPROCESSADDON.PAYPROCESSID=TPAYPROCESS.PAYPROCESSID
              and TPAYPROCESS.OUID = SUB.OUID
              AND TPAYPROCESS.EMPLOYEEID = SUB.EMPLOYEEID
              AND TPAYPROCESS.PAYCONFIGID = SUB.PAYCONFIGID
              AND TPAYPROCESS.PAYPERIODID = SUB.PAYPERIODID";

    }
}

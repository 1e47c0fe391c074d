/*
 * Holds the SQL text for two staged payroll uploads, pay revisions and periodic earnings and
 * deductions, plus one-statement queries and updates for employees, pay periods, TDS amounts and
 * payslip status. Each upload first creates an empty local temp table, fills it one row per
 * insert, deletes the rows an earlier run of the same upload wrote, then inserts header and addon
 * rows whose ids come from :autoid plus ROW_NUMBER. A '#' temp table lives only in its SQL Server
 * session, so every statement of one upload must run on the same connection, in that order. The
 * class keeps no state of its own.
 */
namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Constant strings only; colon-prefixed names are placeholders, quoted ones in text and date
    /// positions and bare ones in numeric positions, and every one must be replaced before a
    /// statement is executed.
    /// </summary>
    public class POAbsTdsQuery
    {
        /// <summary>
        /// SELECT INTO with the always-false 1&lt;&gt;1 copies the column types of the joined
        /// tables into #temppayrevsion without copying any rows, so it must run before
        /// INSERT_VALUE_INTO_TEMP_TABLE. OUCODE has no source column: its type and width come from
        /// the literal, a 20-character varchar. Running it again in the same session fails, because
        /// SELECT INTO cannot create a table that already exists.
        /// </summary>
        public const string CREATE_TEMP_PAYREVSION_TABLE = @"SELECT 'ORGANIZATIONUNITCODE' AS OUCODE,
               a.EMPLOYEECODE         AS EMPLOYEECODE,
               b.PAYREVISIONNUMBER    AS REVSIONNUMBER,
               b.REVISIONDATE         AS REVISIONDATE,
               b.EFFECTIVEFROM        AS EFFECTIVEFROM,
               c.BASIC                AS BASIC,
               c.DA                   AS DA,
               c.HRA                  AS HRA,
               c.COMALL               AS compositeallowance,
               c.FOODALL              AS foodallowance,
               c.GASALL               AS gasallowance,
               c.MOBALL               AS mobileallowance,
               c.OTHALL               AS otherallowance,
               c.PETALL               AS petrolallowance,
               c.PHONEALL             AS phoneallowance,
               c.PLAALL               AS plantationallowance,
               c.SERALL               AS servantallowance,
               c.SPLALL               AS specialallowance,
               c.UNIALL               AS uniformallowance,
               c.WASHALL              AS washingallowance,
               c.EDUALL               AS educationallowance,
               c.KITALL               AS kitallowance
               into #temppayrevsion
        FROM   MEMPLOYEE a,
               TPAYREVISION b,
               TPAYREVISIONADDON c
        WHERE  a.EMPLOYEEID = b.EMPLOYEEID
               AND b.PAYREVISIONID = c.PAYREVISIONID 
           and 1<>1
";

        /// <summary>
        /// Adds one upload row to #temppayrevsion; its column list matches the aliases made by
        /// CREATE_TEMP_PAYREVSION_TABLE. Run it once per incoming revision, after the table exists
        /// and before any statement that reads the table.
        /// </summary>
        public const string INSERT_VALUE_INTO_TEMP_TABLE = @"INSERT INTO #temppayrevsion (OUCODE,EMPLOYEECODE,REVSIONNUMBER,REVISIONDATE,EFFECTIVEFROM,
                BASIC,DA,HRA,compositeallowance,foodallowance,gasallowance,mobileallowance,otherallowance,
                petrolallowance,phoneallowance,plantationallowance,servantallowance,specialallowance,uniformallowance,
                washingallowance,educationallowance,kitallowance)
                values(':oucode',':employeecode',':revsionnumber',':revisiondate',':effectivefrom',
                :basic,:da,:hra,:compositeallowance,:foodallowance,:gasallowance,:mobileallowance,:otherallowance,
                :petrolallowance,:phoneallowance,:plantationallowance,:servantallowance,:specialallowance,:uniformallowance,
                :washingallowance,:educationallowance,:kitallowance)
";

        /// <summary>
        /// Returns each distinct OUCODE in the temp table that has no transaction type of the fixed
        /// class -1399999956 for :periodid. A code with no MORGANIZATIONUNIT row is returned as
        /// well, because the null ou.OUID also fails the second join. The insert statements use
        /// inner joins on the same class and period, so temp rows with these codes would add
        /// nothing; this check shows them first.
        /// </summary>
        public const string BIZTRANSACTION_TYPE_IS_NOT_CREATED = @"SELECT DISTINCT a.OUCODE as OrganizationUnitCode
        FROM   #temppayrevsion a
               LEFT OUTER JOIN MORGANIZATIONUNIT ou
                 ON ( a.OUCODE = ou.ORGANIZATIONUNITCODE )
               LEFT OUTER JOIN MBIZTRANSACTIONTYPE b
                 ON ( b.BIZTRANSACTIONCLASSID = -1399999956
                      AND ou.OUID = b.OUID
                     AND B.PERIODID =:periodid )
        WHERE  b.BIZTRANSACTIONTYPEID IS NULL 
";

        /// <summary>
        /// Deletes the addon rows of revisions this upload wrote earlier. A revision matches only
        /// when employee, unit, pay configuration, revision number, revision date and effective
        /// date all agree with a temp row and REMARKS holds the marker INSERT_INTO_PAYREVSION
        /// writes. Rows entered any other way keep their addons. It has to run before
        /// DELETE_PAYREVSION, because its subquery finds revisions through TPAYREVISION; once those
        /// rows are gone it would match nothing and the addon rows would stay.
        /// </summary>
        public const string DELETE_PAYREVSIONADDON = @"DELETE FROM TPAYREVISIONADDON
             WHERE  PAYREVISIONID IN(SELECT a.PAYREVISIONID
                                  FROM   TPAYREVISION a,
                                       #temppayrevsion b,
                                       MEMPLOYEE c,
                                       MORGANIZATIONUNIT d
                                WHERE  a.REVISIONDATE = B.revisiondate
                                       AND a.PAYREVISIONNUMBER = B.REVSIONNUMBER
                                       AND B.employeecode = c.EMPLOYEECODE
                                       AND B.OUCODE = d.ORGANIZATIONUNITCODE
                                       AND a.EMPLOYEEID = c.EMPLOYEEID
                                       AND a.PAYCONFIGURATIONID = c.PAYCONFIGURATIONID
                                       AND a.EFFECTIVEFROM = b.EFFECTIVEFROM
                                       AND a.REMARKS='INSERTED DURING API CALL'
                                       AND a.OUID = d.OUID)
";

        /// <summary>
        /// Same match as DELETE_PAYREVSIONADDON, applied to the revision rows themselves. Together
        /// the two deletes make a repeated upload of the same temp rows replace its earlier output
        /// rather than duplicate it.
        /// </summary>
        public const string DELETE_PAYREVSION = @"DELETE FROM TPAYREVISION
          WHERE  PAYREVISIONID IN(SELECT a.PAYREVISIONID
                                  FROM   TPAYREVISION a,
                                         #temppayrevsion b,
                                         MEMPLOYEE c,
                                         MORGANIZATIONUNIT d
                                  WHERE  a.REVISIONDATE = B.revisiondate
                                         AND a.PAYREVISIONNUMBER = B.REVSIONNUMBER
                                         AND B.employeecode = c.EMPLOYEECODE
                                         AND B.OUCODE = d.ORGANIZATIONUNITCODE
                                         AND a.EMPLOYEEID = c.EMPLOYEEID
                                         AND a.PAYCONFIGURATIONID = c.PAYCONFIGURATIONID
                                         AND a.EFFECTIVEFROM = b.EFFECTIVEFROM
                                         AND a.REMARKS='INSERTED DURING API CALL'
                                         AND a.OUID = d.OUID)
";

        /// <summary>
        /// Writes one TPAYREVISION row per temp row that matches an employee, a unit and a
        /// transaction type of class -1399999956 for :periodid. A second matching type row for the
        /// same unit and period doubles the output. Ids are :autoid plus a row number ordered by
        /// employee id, revision date, revision number and effective date: with :autoid 500 and
        /// three matching rows the ids are 501, 502 and 503. The statement's ORDER BY has no effect
        /// on these ids. Each row gets an open-ended EFFECTIVETO of 31-Dec-9999, fixed status and
        /// version 1, and the REMARKS marker the delete statements match on.
        /// </summary>
        public const string INSERT_INTO_PAYREVSION = @"INSERT INTO  TPAYREVISION (PAYREVISIONID,BIZTRANSACTIONTYPEID,PAYREVISIONNUMBER,REVISIONDATE,
                PAYREFERENCENUMBER,REFERENCEDATE,APPLICABLE,EMPLOYEEID,OUID,
                PAYCONFIGURATIONID,DAGROUPID,EFFECTIVEFROM,EFFECTIVETO,REMARKS,
                STATUS,VERSION,CREATEDBYID,CREATEDON,MODIFIEDBYID,MODIFIEDON,PAYGROUPID,
                NATURE,C2C,COSTPERHOUR,RATEPERHOUR)
                SELECT 
                :autoid+ROW_NUMBER () over ( order by b.employeeid, a.REVISIONDATE, a.REVSIONNUMBER, a.EFFECTIVEFROM) ,d.BIZTRANSACTIONTYPEID,a.REVSIONNUMBER,CAST(a.REVISIONDATE as DATE) as REVISIONDATE,
                a.REVSIONNUMBER as PAYREFERENCENUMBER,CAST(a.REVISIONDATE as DATE) as REFERENCEDATE,5 as APPLICABLE,b.EMPLOYEEID,c.OUID,
                b.PAYCONFIGURATIONID,-1 as DAGROUPID,CAST(a.EFFECTIVEFROM as DATE) as EFFECTIVEFROM,'31-Dec-9999' as EFFECTIVETO,'INSERTED DURING API CALL' as REMARKS,
                1 as STATUS,1 as VERSION,:userid as CREATEDBYID,GETDATE() as CREATEDON,:userid as MODIFIEDBYID,GETDATE() as MODIFIEDON,-1 as PAYGROUPID,
                0 as NATURE,0 as C2C,0 as COSTPERHOUR,0 as RATEPERHOUR
                from
                #temppayrevsion a, MEMPLOYEE b , MORGANIZATIONUNIT c, MBIZTRANSACTIONTYPE d
                where a.EMPLOYEECODE=b.EMPLOYEECODE
                and a.OUCODE=C.ORGANIZATIONUNITCODE
                and d.BIZTRANSACTIONCLASSID=-1399999956--PAYREV
                and d.OUID=c.OUID
                and d.PERIODID=:periodid
                 ORDER by b.employeeid
";

        /// <summary>
        /// Uses the same joins and the same ROW_NUMBER ordering as INSERT_INTO_PAYREVSION, so with
        /// the same :autoid and unchanged temp rows each addon row gets the id of its revision row,
        /// e.g. 501 again for the first row. Run it with a different :autoid, or after the temp
        /// table changes, and the addon rows point at the wrong revisions. The allowance values are
        /// copied from the temp columns to the short column names.
        /// </summary>
        public const string INSERT_INTO_PAYREVSION_ADDON = @"INSERT INTO  TPAYREVISIONADDON(PAYREVISIONID,BASIC,DA,HRA,COMALL,FOODALL,GASALL,
            MOBALL,OTHALL,PETALL,PHONEALL,PLAALL,SERALL,
            SPLALL,UNIALL,WASHALL,EDUALL,KITALL) 
            SELECT 
            :autoid+ROW_NUMBER () over ( order by b.employeeid, a.REVISIONDATE, a.REVSIONNUMBER, a.EFFECTIVEFROM)  ,a.BASIC,a.DA,a.HRA,a.compositeallowance,a.FOODALLOWANCE,a.gasallowance,
            a.mobileallowance,a.otherallowance,a.petrolallowance,a.phoneallowance,a.plantationallowance,a.servantallowance,
            a.specialallowance,a.uniformallowance,a.washingallowance,a.educationallowance,a.kitallowance
            from
            #temppayrevsion a, MEMPLOYEE b , MORGANIZATIONUNIT c, MBIZTRANSACTIONTYPE d
            where a.EMPLOYEECODE=b.EMPLOYEECODE
            and a.OUCODE=C.ORGANIZATIONUNITCODE
            and d.BIZTRANSACTIONCLASSID=-1399999956--PAYREV
            and d.OUID=c.OUID
            and d.PERIODID=:periodid
              ORDER by b.employeeid
";

        /// <summary>
        /// Puts into MTEMP one number per row that the two revision inserts produce, :autoid+1 up
        /// to :autoid+n, built from the same joins and filters so the count matches. Here the
        /// numbering is ordered by employee id alone.
        /// </summary>
        public const string INSERT_INTO_MTEMP = @"INSERT INTO MTEMP 
            SELECT  :autoid+ROW_NUMBER () over ( order by b.employeeid)
           from
            #temppayrevsion a, MEMPLOYEE b , MORGANIZATIONUNIT c, MBIZTRANSACTIONTYPE d
            where a.EMPLOYEECODE=b.EMPLOYEECODE
            and a.OUCODE=C.ORGANIZATIONUNITCODE
            and d.BIZTRANSACTIONCLASSID=-1399999956--PAYREV
            and d.OUID=c.OUID
            and d.PERIODID=:periodid
              ORDER by b.employeeid
";
        #region "PERIODIC UPLOAD"
        /// <summary>
        /// Builds the empty #tempPeriodic the same way, with a false 1&lt;&gt;1 filter, taking
        /// column types from the periodic, addon, employee, unit and pay period tables. The aliases
        /// become the column names INSERT_VALUE_INTO_TEMP_PERIODIC_TABLE and the later statements
        /// use.
        /// </summary>
        public const string CREATE_TEMP_PERIODIC_TABLE = @"SELECT  
             B.ORGANIZATIONUNITCODE AS OUCODE, A.EMPLOYEECODE , C.PAYPERIODCODE, C.FROMDATE,C.TODATE, 
             E.EARBASIC AS EARNEDBASIC, E.EARDA AS EARNEDDA, E.EARHRA AS EARNEDHRA,E.EARCOMALL AS EARNEDCOMPOSITEALLOWANCE, 
             E.EARFOODALL AS  EARNEDFOODALLOWANCE,E.EARGASALL AS  EARNEDGASALLOWANCE,E.EARMOBALL AS EARNEDMOBILEALLOWANCE, 
             E.EAROTHALL AS EARNEDOTHERALLOWANCE,E.EARPETALL AS EARNEDPETROLALLOWANCE,E.EARPHONALL AS  EARNEDPHONEALLOWANCE,
             E.EARPLALL AS EARNEDPLANTATIONALLOWANCE,E.EARSERALL AS  EARNEDSERVANTALLOWANCE,E.EARSPLALL AS  EARNEDSPECIALALLOWANCE,
             E.EARUNIALL AS EARNEDUNIFORMALLOWANCE,E.EARWASHALL AS EARNEDWASHINGALLOWANCE,E.EAREDUALL AS EARNEDEDUCATIONALLOWANCE,
             E.EARKITALL AS EARNEDKITALLOWANCE,E.EQUBATA AS  EQUIPMENTBATA,E.LTA AS LTA,E.MEDALL AS MEDICALALLOWANCE, 
             E.NONPFARR AS NONPFARREAR,E.SA AS ADVANCE,E.LOAN AS LOA,E.OTHDED AS OTHERDEDUCT,E.PFARR AS  PFARREAR, 
             E.DEDESI AS ESI,E.DEDPF AS PF,E.DEDCPF AS CPF,E.BONUS AS BONUS,E.LEAENCASH AS LEAVEENCASHMENT,E.INCENTIVE AS INCENTIVE 
             into #tempPeriodic
             FROM 
             MEMPLOYEE A , MORGANIZATIONUNIT B , MPAYPERIOD C ,TPERIODIC D , TPERIODICADDON E 
             WHERE A.EMPLOYEEID=D.EMPLOYEEID
             AND B.OUID=D.OUID
             AND C.PAYPERIODID=D.PAYPERIODID
             AND D.PERIODICID=E.PERIODICID
             AND 1<>1 
";

        /// <summary>
        /// Adds one period row of earnings and deductions for one employee and unit. Code and date
        /// placeholders are quoted and amounts are bare, matching the column types copied from the
        /// source tables.
        /// </summary>
        public const string INSERT_VALUE_INTO_TEMP_PERIODIC_TABLE = @"INSERT INTO  #tempPeriodic (OUCODE,EMPLOYEECODE,PAYPERIODCODE,FROMDATE,TODATE,EARNEDBASIC,EARNEDDA,
            EARNEDHRA,EARNEDCOMPOSITEALLOWANCE,EARNEDFOODALLOWANCE,EARNEDGASALLOWANCE,EARNEDMOBILEALLOWANCE,
            EARNEDOTHERALLOWANCE,EARNEDPETROLALLOWANCE,EARNEDPHONEALLOWANCE,EARNEDPLANTATIONALLOWANCE,
            EARNEDSERVANTALLOWANCE,EARNEDSPECIALALLOWANCE,EARNEDUNIFORMALLOWANCE,EARNEDWASHINGALLOWANCE,
            EARNEDEDUCATIONALLOWANCE,EARNEDKITALLOWANCE,EQUIPMENTBATA,LTA,MEDICALALLOWANCE,NONPFARREAR,
            ADVANCE,LOA,OTHERDEDUCT,PFARREAR,ESI,PF,CPF,BONUS,LEAVEENCASHMENT,INCENTIVE)
            values(':oucode',':employeecode',':payperiodcode',':fromdate',':todate',:earnedbasic,:earnedda,
            :earnedhra,:earnedcompositeallowance,:earnedfoodallowance,:earnedgasallowance,:earnedmobileallowance,
            :earnedotherallowance,:earnedpetrolallowance,:earnedphoneallowance,:earnedplantationallowance,
            :earnedservantallowance,:earnedspecialallowance,:earneduniformallowance,:earnedwashingallowance,
            :earnededucationallowance,:earnedkitallowance,:equipmentbata,:lta,:medicalallowance,:nonpfarrear,
            :advance,:loa,:otherdeduct,:pfarrear,:esi,:pf,:cpf,:bonus,:leaveencashment,:incentive) 
";
        /// <summary>
        /// Removes addon rows of TPERIODIC entries for the same employee, unit and pay period as a
        /// temp row. The pay period is found through an exact match on both FROMDATE and TODATE.
        /// Only APPLICABLE 5 rows are touched, the value INSERT_INTO_PERIODIC writes, so rows with
        /// other APPLICABLE values remain. Run it before DELETE_TPERIODIC, which removes the
        /// TPERIODIC rows this subquery reads.
        /// </summary>
        public const string DELETE_TPERIODICADDON = @"DELETE FROM TPERIODICADDON
            WHERE  PERIODICID IN(SELECT PERIODICID
                                 FROM   TPERIODIC a,
                                        #TEMPPERIODIC b,
                                        MPAYPERIOD c,
                                        MORGANIZATIONUNIT d,
                                        MEMPLOYEE e
                                 WHERE  b.Fromdate = c.FROMDATE
                                        AND b.todate = c.TODATE
                                        AND b.oucode = d.ORGANIZATIONUNITCODE
                                        AND B.employeecode = e.EMPLOYEECODE
                                        AND a.EMPLOYEEID = e.EMPLOYEEID
                                        AND a.OUID = d.OUID
                                        AND a.PAYPERIODID = c.PAYPERIODID
                                        AND A.APPLICABLE = 5)
";

        /// <summary>
        /// Deletes the matching TPERIODIC headers with the same filter as DELETE_TPERIODICADDON.
        /// That lets an upload of a period that was already loaded replace its earlier rows.
        /// </summary>
        public const string DELETE_TPERIODIC = @"DELETE FROM TPERIODIC
            WHERE  PERIODICID IN(SELECT PERIODICID
                                 FROM   TPERIODIC a,
                                        #TEMPPERIODIC b,
                                        MPAYPERIOD c,
                                        MORGANIZATIONUNIT d,
                                        MEMPLOYEE e
                                 WHERE  b.Fromdate = c.FROMDATE
                                        AND b.todate = c.TODATE
                                        AND b.oucode = d.ORGANIZATIONUNITCODE
                                        AND B.employeecode = e.EMPLOYEECODE
                                        AND a.EMPLOYEEID = e.EMPLOYEEID
                                        AND a.OUID = d.OUID
                                        AND a.PAYPERIODID = c.PAYPERIODID
                                        AND A.APPLICABLE = 5) 
";

        /// <summary>
        /// Inserts one TPERIODIC row per temp row whose unit code, employee code and exact from and
        /// to dates resolve. Pay period ids 1 to 12 are skipped, and temp rows that resolve only to
        /// those ids add nothing. Ids are :autoid plus a row number ordered by employee id, pay
        /// period id and unit id. APPLICABLE is set to 5 and the other reference columns to -1.
        /// </summary>
        public const string INSERT_INTO_PERIODIC = @"INSERT INTO TPERIODIC(PERIODICID,PAYPERIODID,APPLICABLE,OUID,EMPLOYEEID,DAGROUPID,PAYCONFIGURATIONID,
                STATUS,VERSION,CREATEDBYID,CREATEDON,MODIFIEDBYID,MODIFIEDON,
                PAYGROUPID,MMDETAILID,MAINSUBTYPEID,MONTHLYATTENDANCEID)
                SELECT 
                :autoid+ ROW_NUMBER() OVER( ORDER BY E.EMPLOYEEID, D.PAYPERIODID, B.OUID) ,D.PAYPERIODID,5 AS APPLICABLE,B.OUID,E.EMPLOYEEID,-1 AS DAGROUPID, -1 AS PAYCONFIGURATIONID,
                1 AS STATUS, 1 AS VERSION,:userid AS CREATEDBYID,GETDATE() AS CREATEDON,:userid AS MODIFIEDBYID,GETDATE() AS MODIFIEDON,
                -1 AS PAYGROUPID,-1 AS MMDETAILID,-1 AS MAINSUBTYPEID,-1 AS MONTHLYATTENDANCEID
                FROM 
                #TEMPPERIODIC A, MORGANIZATIONUNIT B, MPAYPERIOD D , MEMPLOYEE E 
                WHERE A.OUCODE=B.ORGANIZATIONUNITCODE
                AND   A.FROMDATE=D.FROMDATE
                AND A.TODATE=D.TODATE
                AND A.EMPLOYEECODE=E.EMPLOYEECODE
                AND D.PAYPERIODID NOT IN (1,2,3,4,5,6,7,8,9,10,11,12)
                ORDER BY  E.EMPLOYEEID
";

        /// <summary>
        /// Uses the same joins, filter and row numbering as INSERT_INTO_PERIODIC, so with the same
        /// :autoid each addon row shares its header's id. Some targets take differently named temp
        /// columns: SA gets ADVANCE, LOAN gets LOA, DEDPF gets PF and DEDESI gets ESI. PT, LWF and
        /// all the TDS amount columns start at 0; UPDATE_TDS later writes the TDS columns of
        /// APPLICABLE 5 rows for a given employee, unit and period.
        /// </summary>
        public const string INSERT_INTO_PERIODICADDON = @"INSERT INTO TPERIODICADDON(PERIODICID,EARBASIC,EARDA,EARHRA,EARCOMALL,EARPLALL,
               EARSERALL,BONUS,LEAENCASH,INCENTIVE,EARFOODALL,EAROTHALL,EARPHONALL,EARSPLALL,
               EARUNIALL,EARWASHALL,EAREDUALL,EQUBATA,EARKITALL,LTA,MEDALL,NONPFARR,SA,LOAN,OTHDED,
               PFARR,DEDPF,DEDESI,PT,DEDCPF,LWF,Z_ITAMOUNT,Z_SCAMOUNT,Z_CESSAMOUNT,Z_TDSAMOUNT,
               Z_TDSINTERESTAMOUNT,Z_TDSOTHERAMOUNT,Z_TDSTOTALAMOUNT,EARGASALL,EARMOBALL,EARPETALL)
               SELECT 
               :autoid+ ROW_NUMBER() OVER( ORDER BY E.EMPLOYEEID, D.PAYPERIODID, B.OUID),A.EARNEDBASIC, A.earnedda,A.earnedhra,a.earnedcompositeallowance,a.EARNEDPLANTATIONALLOWANCE,
               A.EARNEDSERVANTALLOWANCE,a.BONUS,a.LEAVEENCASHMENT,A.INCENTIVE,a.EARNEDFOODALLOWANCE,A.EARNEDOTHERALLOWANCE,a.EARNEDPHONEALLOWANCE ,A.EARNEDSPECIALALLOWANCE,
               A.EARNEDUNIFORMALLOWANCE,A.EARNEDWASHINGALLOWANCE,A.EARNEDEDUCATIONALLOWANCE,A.EQUIPMENTBATA,A.EARNEDKITALLOWANCE,A.LTA,A.MEDICALALLOWANCE,A.NONPFARREAR,A.ADVANCE,A.LOA,A.OTHERDEDUCT,
               A.PFARREAR,A.PF,a.ESI,0 AS pt,A.CPF,0 AS lwf,0 AS Z_ITAMOUNT,0 AS Z_SCAMOUNT,0 AS Z_CESSAMOUNT,0 AS  Z_TDSAMOUNT,
               0 AS Z_TDSINTERESTAMOUNT,0 AS Z_TDSOTHERAMOUNT,0 AS Z_TDSTOTALAMOUNT, a.EARNEDGASALLOWANCE ,A.EARNEDMOBILEALLOWANCE,A.EARNEDPETROLALLOWANCE
               FROM 
               #TEMPPERIODIC A, MORGANIZATIONUNIT B , MPAYPERIOD D , MEMPLOYEE E 
               WHERE A.OUCODE=B.ORGANIZATIONUNITCODE
               AND   A.FROMDATE=D.FROMDATE
               AND A.TODATE=D.TODATE
               AND A.EMPLOYEECODE=E.EMPLOYEECODE 
               AND D.PAYPERIODID NOT IN (1,2,3,4,5,6,7,8,9,10,11,12)
               ORDER BY  E.EMPLOYEEID
";

        /// <summary>
        /// Adds one MTEMP number per row the periodic inserts produce, from :autoid+1 up, with the
        /// same joins and the same exclusion of period ids 1 to 12, numbered by employee id only.
        /// </summary>
        public const string INSERT_INTO_MTEMP_PERIODIC = @"INSERT INTO MTEMP 
            SELECT 
            :autoid+ROW_NUMBER() OVER( ORDER BY E.EMPLOYEEID)  
            FROM 
            #TEMPPERIODIC A, MORGANIZATIONUNIT B, MPAYPERIOD D , MEMPLOYEE E 
            WHERE A.OUCODE=B.ORGANIZATIONUNITCODE
            AND   A.FROMDATE=D.FROMDATE
            AND A.TODATE=D.TODATE
            AND A.EMPLOYEECODE=E.EMPLOYEECODE
            AND D.PAYPERIODID NOT IN (1,2,3,4,5,6,7,8,9,10,11,12)
            ORDER BY  E.EMPLOYEEID
";

        #endregion

        /// <summary>
        /// Sets PAN number and resignation date and sets EMPLOYEESTATUS to 1 on every MEMPLOYEE row
        /// with the given code. A code with no row changes nothing.
        /// </summary>
        public const string UPDATE_EMPLOYEE = "Update MEMPLOYEE set PANNUMBER=':pannumber',DATEOFRESIGNATION=':dateofresignation',EMPLOYEESTATUS=1 where EMPLOYEECODE=':employeecode'";

        //Retrieve the payPeriodId
        public const string GET_PAYPERIOD = @"select PAYPERIODID as PayPeriodId from MPAYPERIOD where FROMDATE<=':fromdate' and TODATE>=':fromdate' and PERIODTYPE=0 and PayperiodId not in(1,2,3,4,5,6,7,8,9,10,11,12)";
        //Retrieve the Current TDS data
        public const string GET_TDS = @"select 
               CONVERT(varchar, d.TODATE, 23) as tdsdate,e.ORGANIZATIONUNITCODE as unitid, c.EMPLOYEECODE as empid,
               cast(b.Z_TDSAMOUNT as varchar(20)) as tdsamount,
               cast(b.Z_ITAMOUNT as varchar(20)) as itamount,
               cast(b.Z_SCAMOUNT as varchar(20)) as scamount,
               cast(b.Z_CESSAMOUNT as varchar(20)) as cessamount,
               cast(b.Z_TDSINTERESTAMOUNT as varchar(20)) as tdsinterestamount,
               cast(b.Z_TDSOTHERAMOUNT as varchar(20)) as tdsotheramount,
               cast((b.Z_TDSAMOUNT+b.Z_TDSINTERESTAMOUNT+b.Z_TDSOTHERAMOUNT) as  varchar(20) ) as tdstotalamount
                from 
                TPAYPROCESS a , TPAYPROCESSADDON b , MEMPLOYEE c ,MPAYPERIOD d , MORGANIZATIONUNIT e
                where a.PAYPROCESSID=b.PAYPROCESSID
                and a.EMPLOYEEID=C.EMPLOYEEID
                and a.PAYPERIODID=d.PAYPERIODID
                and a.OUID=e.OUID
                and a.PAYCONFIGID=:payconfigid
                and a.Payperiodid=:payperiodid
                and a.OUID=:ouid
";

        //Update TDS Data
        public const string UPDATE_TDS = @"update 
            TPERIODICADDON 
            set Z_ITAMOUNT=:tdsit,
            Z_SCAMOUNT=:tdssc,
            Z_CESSAMOUNT=:tdscess,
            Z_TDSAMOUNT=:tdsdeducted,
            Z_TDSINTERESTAMOUNT=:tdsinterest,
            Z_TDSOTHERAMOUNT=:tdsother,
            Z_TDSTOTALAMOUNT=:tdstotal
            from 
            MEMPLOYEE a , MORGANIZATIONUNIT b , MPAYPERIOD c ,TPERIODIC d 
            where TPERIODICADDON.PERIODICID=d.PERIODICID
            and a.EMPLOYEEID=d.EMPLOYEEID
            and b.OUID=d.OUID
            and c.PAYPERIODID=d.PAYPERIODID
            and d.APPLICABLE=5
            and b.ORGANIZATIONUNITCODE=':oucode'
            and a.EMPLOYEECODE=':employeecode'
            and c.FROMDATE=':fromdate'
            and c.TODATE=':todate'
";

        //Insert into EmployeeWorking
        public const string INSERT_EMPLOYEE_WORKING = @"INSERT INTO MEMPLOYEEWORKING(EMPLOYEEWORKINGID,EMPLOYEEID,SLNO,
                FROMDATE,TODATE,DEPARTMENTID,DESIGNATIONID,LOCATIONID,SALARYGRADEID,
                REPORTINGTOEMPLOYEEID,RESOURCETYPEID,EMPLOYEETYPEID,STAFFTYPEID,
                PAYGROUPID,WORKTYPEID,SEGMENTID,UNITID,WORKOUID)
                SELECT 
                :autoid as EMPLOYEEWORKINGID, EMPLOYEEId,1 as SLNO,
                ':fromdate' as fromdate,':todate' as todate,DEPARTMENTID,DESIGNATIONID,LOCATIONID,SALARYGRADEID,
                REPORTINGTOEMPLOYEEID,RESOURCETYPEID,EMPLOYEETYPEID,STAFFTYPEID,
                PAYGROUPID,WORKTYPEID,SEGMENTID,UNITID,MORGANIZATIONUNIT.OUID as WORKOUID

                from 
                MEMPLOYEE,MORGANIZATIONUNIT  
                where employeecode=':employeecode' and MORGANIZATIONUNIT.ORGANIZATIONUNITCODE=':workouid'
";

        //Update the Employee WorkOU
        public const string UPDATE_MEMPLOYEE_OU = @"UPDATE MEMPLOYEE SET WORKOUID=MORGANIZATIONUNIT.OUID from MORGANIZATIONUNIT where employeecode=':employeecode' and  MORGANIZATIONUNIT.ORGANIZATIONUNITCODE=':workouid'
";

        //Update the Employee PayslipPrintStatus
        public const string UPDATE_PAYPROCESS_PAYSLIPSTATUS = "update Tpayprocess SET  payslipstatus =:payslipstatus where PAYPERIODID=:payperiodid and PAYCONFIGID=:payconfigid and Ouid=:ouid";
    }
}

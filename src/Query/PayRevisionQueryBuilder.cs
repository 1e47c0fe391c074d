/*
 * Holds payroll query text as string constants and runs none of it. The constants are object
 * queries over mapped PayRevision and Employee entities, native SQL Server statements over pay
 * revision, pay process, periodic and addition-deduction tables, and multi-statement batches that
 * build temporary tables for deduction reports. Each :name token is either a bind parameter or
 * text to be replaced before execution; tokens such as :tableid, :replacefield and :addonfields
 * sit where only identifiers or clauses can go, so they must be replaced as text. The
 * DUMPPAYREVISION:tableid statements form an import pipeline on a per-run copy of a staging table:
 * create the copy, fill its lookup columns in dependency order, read it back, write into
 * TADDITIONDEDUCTIONDETAIL and drop it. The report batches fill #TempDeduction, #temp or #temp1,
 * and only the later SELECT strings read those tables.
 */
using System.Linq;

namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Every member is a public const string, so the values are compiled into calling assemblies
    /// and the class is never instantiated for them.
    /// </summary>
    public class PayRevisionQueryBuilder
    {
        /// <summary>
        /// Object query that returns, for one work OU, the latest revision per employee with a
        /// given nature and field value. The subquery groups by employee and keeps MAX(Id), so for
        /// an employee with revisions 10 and 14 only 14 survives; the outer filters then repeat the
        /// nature and field test on that row. :replacefields and :fieldname stand where a property
        /// path goes, so they are substituted as text, :fieldname naming an association whose Id is
        /// compared to :fieldid.
        /// </summary>
        public const string GET_PAY_REVISION = @"Select 
              payrevision 
              from 
              PayRevision payrevision,Employee employee
              where 1=1 and payrevision.Employee.Id=employee.Id and employee.WorkOU.Id=:ouid 
              and
              payrevision.Id IN(select 
              MAX(payrev.Id) AS PayRevisionId
             from
              PayRevision payrev
              where
              :replacefields=:fieldid
              AND payrev.Nature=:nature
              group by Employee.Id)
              and payrevision.:fieldname.Id=:fieldid  and payrevision.Nature=:nature
";

        /// <summary>
        /// Returns every revision of one employee with the given nature, oldest effective-from
        /// first, so a caller walking the list sees revisions in the order they take effect.
        /// </summary>
        public const string GET_PAY_REVISION_CONDITION = @"Select 
               payrevision 
               from 
               PayRevision payrevision
            where payrevision.Employee.Id=:employeeid 
            and payrevision.Nature=:nature 
            order by  payrevision.EffectiveFrom asc
";

        /// <summary>
        /// Closes one revision by setting its EffectiveTo and Status. :todate sits inside quotes,
        /// so it becomes part of a string literal and has to be replaced as text with a date string
        /// the database can convert; :status and :revisionid sit in value positions.
        /// </summary>
        public const string UPDATE_PAYREVISION_PERIVIOUS = @"UPDATE PayRevision payrevision SET payrevision.EffectiveTo=':todate',payrevision.Status=:status where payrevision.Id=:revisionid 
";

        /// <summary>
        /// Same update as UPDATE_PAYREVISION_PERIVIOUS, plus MODIFIEDON taken from getdate(), so
        /// the timestamp is the database server's clock at execution rather than a value passed in.
        /// </summary>
        public const string UPDATE_PAYREVISION_PERIVIOUS_NEW = @"UPDATE PayRevision payrevision SET payrevision.EffectiveTo=':todate',payrevision.Status=:status,MODIFIEDON=getdate() where payrevision.Id=:revisionid 
";


        /// <summary>
        /// Bare object query over all revisions that stops at where 1=1, so further conditions can
        /// be appended, each starting with and, without checking whether a first condition exists.
        /// </summary>
        public const string GET_PAY_REVISION_EFFECTIVEFROM = @"Select 
                 payrevision 
                 from 
                 PayRevision payrevision
              where 1=1 
";

        /// <summary>
        /// :replacefield is spliced in as text after where 1=1, so it must be empty or start with
        /// and. Ordering by EffectiveFrom and then CreatedOn breaks ties between revisions taking
        /// effect the same day, putting the one created first ahead.
        /// </summary>
        public const string GET_PAY_REVISION_NATURE = @"Select 
                payrevision 
                from 
                PayRevision payrevision
             where 1=1   
             :replacefield
             order by  payrevision.EffectiveFrom asc,payrevision.CreatedOn asc
";

        /// <summary>
        /// Besides the spliced :replacefield filter, keeps only revisions whose EffectiveTo lies
        /// strictly after the quoted :effectivefrom, that is, revisions still running past that
        /// date; one ending exactly on it is excluded.
        /// </summary>
        public const string GET_PAY_REVISION_NATURE_NEW_DURING_SAVE = @"Select 
                payrevision 
                from 
                PayRevision payrevision
             where 1=1 
             :replacefield
             and payrevision.EffectiveTo>':effectivefrom'
";

        /// <summary>
        /// Counterpart with an equality test: matches only revisions whose EffectiveTo is exactly
        /// the quoted :effectivefrom value, so a revision ending one day earlier or later is not
        /// returned.
        /// </summary>
        public const string GET_PAY_REVISION_NATURE_NEW_DURING_UPDATE = @"Select 
              payrevision 
              from 
              PayRevision payrevision
           where 1=1  
           :replacefield
           and payrevision.EffectiveTo=':effectivefrom'
";
        
        /// <summary>
        /// Native SQL returning the day before a revision's EFFECTIVEFROM through
        /// DATEADD(day,-1,...); a revision effective from the 10th of a month yields the 9th, the
        /// end date for a revision that stops right before it. An unknown id returns no row.
        /// </summary>
        public const string GET_EFFECTIVE_FROM_DURING_UPDATE_REVISION = @"select  DATEADD(day,-1,EFFECTIVEFROM ) as PayRevisionEffectiveFrom from TPAYREVISION where PAYREVISIONID=:payrevisionid";


        /// <summary>
        /// Reads the revision id plus the addon columns named by :addonfields from
        /// TPAYREVISIONADDON, limited to revisions found by the inner join of TPAYREVISION a and
        /// MEMPLOYEE b. :addonfields must be a comma-separated column list, and :replacefield adds
        /// and-clauses that may reference the aliases a and b.
        /// </summary>
        public const string GET_PAY_REVISION_ADDON_FIELDS = @"select PAYREVISIONID as PayRevisionId,
           :addonfields
           from 
           TPAYREVISIONADDON 
           where  PAYREVISIONID in( 
            Select PAYREVISIONID 
            from 
            TPAYREVISION a ,MEMPLOYEE b 
            where 1=1  
            and a.EmployeeId=b.EmployeeId      
            :replacefield
             )
";

        /// <summary>
        /// Native picklist of revisions for one business transaction type, with employee and pay
        /// configuration names for display. Only rows with APPLICABLE=5 and NATURE=0 appear, and a
        /// revision whose employee or configuration row is missing drops out because all joins are
        /// inner.
        /// </summary>
        public const string PICKLIST_PAYREVISIONEMPLOYEEBASED = @"select
               payrevision.PAYREVISIONID as PayRevisionId, 
               payrevision.PAYREVISIONNUMBER as PayRevisionPayRevisionNumber, 
               employee.EMPLOYEECODE as EmployeeCode, 
               employee.EMPLOYEENAME as EmployeeName, 
               payrevision.REVISIONDATE as PayRevisionRevisionDate, 
               payrevision.EFFECTIVEFROM as PayRevisionEffectiveFrom, 
               payconfiguration.PAYCONFIGURATIONNAME as PayConfigurationName 
               from 
               TPAYREVISION payrevision, MEMPLOYEE employee,MPAYCONFIGURATION payconfiguration 
               where 
               payrevision.EMPLOYEEID=employee.EMPLOYEEID 
               and payrevision.PAYCONFIGURATIONID=payconfiguration.PAYCONFIGURATIONID 
               and payrevision.BIZTRANSACTIONTYPEID=:biztransactiontypeid 
               and payrevision.APPLICABLE=5 
               and payrevision.NATURE=0
";

        /// <summary>
        /// Identical to PICKLIST_PAYREVISIONEMPLOYEEBASED except for NATURE=1, so the two lists
        /// split the same revisions by nature and never share a row.
        /// </summary>
        public const string PICKLIST_PAYREVISIONFIXEDEMPLOYEEBASED = @"select 
              payrevision.PAYREVISIONID as PayRevisionId,
              payrevision.PAYREVISIONNUMBER as PayRevisionPayRevisionNumber,
              employee.EMPLOYEECODE as EmployeeCode,
              employee.EMPLOYEENAME as EmployeeName,
              payrevision.REVISIONDATE as PayRevisionRevisionDate,
              payrevision.EFFECTIVEFROM as PayRevisionEffectiveFrom,
              payconfiguration.PAYCONFIGURATIONNAME as PayConfigurationName
              from
              TPAYREVISION payrevision, MEMPLOYEE employee,MPAYCONFIGURATION payconfiguration
              where
              payrevision.EMPLOYEEID=employee.EMPLOYEEID
              and payrevision.PAYCONFIGURATIONID=payconfiguration.PAYCONFIGURATIONID
              and payrevision.BIZTRANSACTIONTYPEID=:biztransactiontypeid
              and payrevision.APPLICABLE=5
              and payrevision.NATURE=1 
";

        /// <summary>
        /// Counts pay-process rows of the revision's employee whose pay period starts inside the
        /// revision's effective range, BETWEEN being inclusive at both ends; a count above zero
        /// means at least one pay process falls within that range. If EFFECTIVETO is NULL the
        /// BETWEEN test is unknown and nothing is counted, and a :nature other than the revision's
        /// own gives zero.
        /// </summary>
        public const string CONDITION_FOR_DELETING_FROM_PAYREVISION = @"select 
               count(a.payprocessid)
              from
              TPAYPROCESS a ,
              MPAYPERIOD b ,
              TPAYREVISION c
              where
              a.PAYPERIODID=b.PAYPERIODID
              and a.EMPLOYEEID=c.EMPLOYEEID
              and c.PAYREVISIONID=:payrevisionid
              and b.FROMDATE between  c.EFFECTIVEFROM and c.EFFECTIVETO
              and c.NATURE=:nature
";

        /// <summary>
        /// Removes the addon rows of every pay process tied to the revision. Its subquery reads
        /// TPAYPROCESS, so it has to run before DELETE_PAY_PROCESS_FOR_PAYREVSIONID; in the other
        /// order the parent rows are already gone and these addon rows are no longer found.
        /// </summary>
        public const string DELETE_PAY_PROCESS_ADDON_FOR_PAYREVSIONID = @" DELETE from TPAYPROCESSADDON where PAYPROCESSID in(select PAYPROCESSID from TPAYPROCESS where PAYREVISIONID=:payrevisionid)";

        /// <summary>
        /// Deletes the pay-process rows that point at the revision, after the addon delete above
        /// has used them.
        /// </summary>
        public const string DELETE_PAY_PROCESS_FOR_PAYREVSIONID = @"DELETE  from TPAYPROCESS where PAYREVISIONID=:payrevisionid";


        /// <summary>
        /// Deletes the revision header itself, matched only by PAYREVISIONID.
        /// </summary>
        public const string DELETE_FROM_TPAYREVISION = @"DELETE from TPAYREVISION WHERE PAYREVISIONID=:payrevisionid";

        /// <summary>
        /// Deletes the revision's addon rows by PAYREVISIONID; it does not read TPAYREVISION, so it
        /// finds its rows whether the header is deleted before or after it.
        /// </summary>
        public const string DELETE_FROM_TPAYREVISIONADDON = @"DELETE from TPAYREVISIONADDON WHERE PAYREVISIONID=:payrevisionid";

        /// <summary>
        /// Base of the revision report: one row per revision and addon pair, with employee, DA
        /// group, pay group, configuration, OU, currency and staff type resolved through inner
        /// joins, so a revision lacking any of these lookups is absent. AnnualC2C is the monthly
        /// c2c times 12, so 25000 gives 300000. The text ends with join conditions, leaving room to
        /// append and-filters.
        /// </summary>
        public const string GET_PAY_REVSION_REPORT = @"SELECT A.PAYREVISIONID as PayRevisionId,
            A.PAYREVISIONNUMBER as PayRevisionNumber, 
            a.REVISIONDATE as RevisionDate, 
            a.EFFECTIVEFROM as EffectiveFrom, 
            a.EFFECTIVETO as EffectiveTo, 
            A.APPLICABLE as Applicable,
            a.PAYCONFIGURATIONID as PayConfigurationId, 
            G.PAYCONFIGURATIONCODE as PayConfigurationCode, 
            G.PAYCONFIGURATIONNAME as PayConfigurationName, 
            A.EMPLOYEEID as EmployeeId,
            c.EMPLOYEECODE as EmployeeCode, 
            c.EMPLOYEENAME as EmployeeName, 
            a.DAGROUPID as DAGroupId, 
            D.DAPOINTGROUPCODE as DAPointGroupCode, 
            D.DAPOINTGROUPNAME as DAPointGroupName, 
            a.PAYGROUPID as PayGroupId, 
            E.PAYGROUPCODE as PayGroupCode, 
            E.PAYGROUPNAME as PayGroupName,
            a.OUID as OUId, 
            O.ORGANIZATIONUNITCODE as OUCode, 
            O.ORGANIZATIONUNITNAME as OUName, 
            O.ORGANIZATIONUNITSHORTNAME as OUShortName, 
            O.DISPLAYNAME as OUDisplayName 
            ,cu.currencycode as CurrencyCode,   
            cu.currencyname as CurrencyName, 
            a.c2c as MonthlyC2C, 
            (a.c2c *12) as AnnualC2C, 
            st.gcmcode as StaffTypeCode, 
            st.gcmname as StaffTypeName 

         FROM   TPAYREVISION A,TPAYREVISIONADDON B,MEMPLOYEE C ,MDAPOINTGROUP D , MPAYGROUP E ,MPAYCONFIGURATION G, MORGANIZATIONUNIT O,mcurrency cu,mgcm st
         WHERE  1 = 1 
          AND A.PAYREVISIONID=B.PAYREVISIONID
          and A.EmployeeId=C.EmployeeId 
          and A.DAGROUPID=D.DAPOINTGROUPID 
          and a.PAYGROUPID=E.PAYGROUPID 
          and a.OUID=O.OUID 
          and c.currencyid=cu.currencyid
         and c.stafftypeid=st.gcmid
          and a.PAYCONFIGURATIONID=G.PAYCONFIGURATIONID 
";

        /// <summary>
        /// Addon half of the revision report: the same tables and join conditions as
        /// GET_PAY_REVSION_REPORT without currency and staff type, keyed by PayRevisionId.
        /// :fiexedfields follows the first column directly, so its column list must begin with a
        /// comma.
        /// </summary>
        public const string GET_PAY_REVSION_ADDON_REPORT = @"SELECT A.PAYREVISIONID as PayRevisionId
                     :fiexedfields 

                     FROM   TPAYREVISION A,TPAYREVISIONADDON B,MEMPLOYEE C ,MDAPOINTGROUP D , MPAYGROUP E ,MPAYCONFIGURATION G, MORGANIZATIONUNIT O
                     WHERE  1 = 1 
                      AND A.PAYREVISIONID=B.PAYREVISIONID
                      and A.EmployeeId=C.EmployeeId 
                      and A.DAGROUPID=D.DAPOINTGROUPID 
                      and a.PAYGROUPID=E.PAYGROUPID 
                      and a.OUID=O.OUID 
                      and a.PAYCONFIGURATIONID=G.PAYCONFIGURATIONID
";


        /// <summary>
        /// Report over periodic entries rather than revisions: each TPERIODIC row with its addon,
        /// employee, OU, pay group, pay period, DA group and configuration, plus the document head
        /// and detail, party, party branch, item and two MGCM lookups. The configuration is joined
        /// through the employee row, not the periodic row, and every join is inner, so an entry
        /// without a document detail does not appear.
        /// </summary>
        public const string GET_PAY_PERIOD_REPORT = @"Select A.PERIODICID as PeriodicId,
            A.APPLICABLE as Applicable,
            a.PAYCONFIGURATIONID as PayConfigurationId, 
            G.PAYCONFIGURATIONCODE as PayConfigurationCode, 
            G.PAYCONFIGURATIONNAME as PayConfigurationName, 
            A.EMPLOYEEID as EmployeeId,
            c.EMPLOYEECODE as EmployeeCode, 
            c.EMPLOYEENAME as EmployeeName, 
            a.DAGROUPID as DAGroupId, 
            D.DAPOINTGROUPCODE as DAPointGroupCode, 
            D.DAPOINTGROUPNAME as DAPointGroupName, 
            a.PAYGROUPID as PayGroupId, 
            E.PAYGROUPCODE as PayGroupCode, 
            E.PAYGROUPNAME as PayGroupName,
            a.OUID as OUId, 
            O.ORGANIZATIONUNITCODE as OUCode, 
            O.ORGANIZATIONUNITNAME as OUName, 
            O.ORGANIZATIONUNITSHORTNAME as OUShortName, 
            O.DISPLAYNAME as OUDisplayName 
            ,A.PAYPERIODID as PayPeriodId 
            ,F.PAYPERIODCODE as PayPeriodCode,
            F.PAYPERIODNAME as PayPeriodName, 
            tmh.documentnumber as DocumentNumber,
            tmh.documentdate as DocumentDate,
            tmh.referencenumber as ReferenceNumber,
            tmh.referencedate as ReferenceDate,
            p.partycode as PartyCode,
            p.partyname  as PartyName,
            mp.partybranchcode as PartyBranchCode,
            mp.partybranchname  as PartyBranchName,
            i.itemcode as ItemCode,
            i.itemname as ItemName,
            w.gcmcode as WorkSubTypeCode,
            w.gcmname  as WorkSubTypeName,
             ws.gcmcode as WorkTypeCode,
            ws.gcmname  as WorkTypeName

            FROM   TPERIODIC A,TPERIODICADDON B,MEMPLOYEE C ,MDAPOINTGROUP D , MPAYGROUP E,MPAYPERIOD F,MPAYCONFIGURATION G, MORGANIZATIONUNIT O,tmmdetail tmd,tmmhead tmh,mgcm ws,mitem i,mgcm w,mparty p,mpartybranch mp  
            WHERE  1 = 1 
            AND A.PERIODICID=B.PERIODICID 
            and A.EmployeeId=C.EmployeeId  
            and A.OUID=O.OUID  
            and A.PAYGROUPID=E.PAYGROUPID 
            and A.PAYPERIODID=F.PAYPERIODID 
            and A.DAGROUPID=D.DAPOINTGROUPID  
            and C.PAYCONFIGURATIONID=G.PAYCONFIGURATIONID 
            and a.MMDETAILID=tmd.documentdetailid
            and tmd.documentid=tmh.documentid
            and c.worktypeid=ws.gcmid
            and a.mainsubtypeid=w.gcmid
            and tmd.itemid=i.itemid
            and tmh.partyid=p.partyid
            and tmh.partybranchid=mp.partybranchid
";

        /// <summary>
        /// Addon half of the periodic report, keyed by PeriodicId, with :fiexedfields spliced in as
        /// a comma-led column list. Its joins are not those of GET_PAY_PERIOD_REPORT: configuration
        /// is joined through the periodic row and the item, branch and MGCM lookups are left out,
        /// so the two row sets are not guaranteed to line up.
        /// </summary>
        public const string GET_PAY_PERIOD_ADDON_REPORT = @"Select A.PERIODICID as PeriodicId
            :fiexedfields 

            FROM   TPERIODIC A,TPERIODICADDON B,MEMPLOYEE C ,MDAPOINTGROUP D , MPAYGROUP E,MPAYPERIOD F,MPAYCONFIGURATION G, MORGANIZATIONUNIT O,tmmhead tmh,mparty p,tmmdetail tmd 
            WHERE  1 = 1 
            AND A.PERIODICID=B.PERIODICID 
            and A.EmployeeId=C.EmployeeId  
            and A.OUID=O.OUID  
            and A.PAYGROUPID=E.PAYGROUPID 
            and A.PAYPERIODID=F.PAYPERIODID 
            and A.DAGROUPID=D.DAPOINTGROUPID  
            and a.MMDETAILID=tmd.documentdetailid 
            and tmh.partyid=p.partyid  
            and tmd.documentid=tmh.documentid 
            and A.PAYCONFIGURATIONID=G.PAYCONFIGURATIONID
";

        /// <summary>
        /// Lists revisions of the same employee, nature, applicable and OU as the given revision,
        /// newest effective-from first, keeping status 0, 1 or 4. Derived table B holds exactly the
        /// given revision, or nothing for an unknown id, in which case the result is empty; the
        /// given revision itself is included when its status is one of those three.
        /// </summary>
        public const string CONDITION_FOR_CHANGING_EFFECTIVE_TODATE_IN_PAYREVISION = @"SELECT
                A.PAYREVISIONID as PayRevisionId,A.PAYREVISIONNUMBER as PayRevisionPayRevisionNumber
                FROM
                TPAYREVISION A, (SELECT * FROM TPAYREVISION B WHERE PAYREVISIONID=:payrevisionid)B
                WHERE  A.EMPLOYEEID=B.EMPLOYEEID
                AND    A.NATURE=B.NATURE
                AND    A.APPLICABLE=B.APPLICABLE
                AND    A.OUID=B.OUID
                AND    A.STATUS in(0,1,4)
                ORDER BY A.EFFECTIVEFROM DESC
";

        /// <summary>
        /// Returns the addon field names registered under the fixed entity id that ADDONNAME_UPDATE
        /// also filters on, aliased as DBObjectFieldsName.
        /// </summary>
        public const string GET_PAY_REVISON_ADDON_REPORT = @" SELECT FieldName as DBObjectFieldsName FROM  MADDONFIELDS where Entityid=-1399999848";

        /// <summary>
        /// Resolves an employee's work OU and pay configuration as FNEMPLOYEE reports them for the
        /// pay period's TODATE. The cross apply evaluates the function for each period row and only
        /// the row for :payperiodid and :empid is kept, so an employee absent from the function's
        /// output yields no row.
        /// </summary>
        public const string GET_WORKOUID_OF_EMPLOYEE = @"SELECT b.Workouid as WorkOUId,b.PAYCONFIGURATIONID as PayConfigurationId  from 
              MPAYPERIOD a 
              cross Apply(SELECT * from FNEMPLOYEE (a.TODATE))b
              where a.PAYPERIODID=:payperiodid and b.EMPLOYEEID=:empid 
";
        /// <summary>
        /// Links pay-process rows to a revision. Only rows still carrying PayrevisionId=-1 change,
        /// so rows already linked to another revision are left as they are and a repeated run
        /// changes nothing more.
        /// </summary>
        public const string UPDATE_PAYREVSIONID_IN_TPAYPROCESS = @"UPDATE  TPAYPROCESS  set PayrevisionId =:payrevid where PAYPERIODID=:payperiodid and EMPLOYEEID=:empid and OUID=:ouid and PAYCONFIGID=:payconfigid  and PayrevisionId=-1
";
        /// <summary>
        /// Reads earnings, deductions, net salary and C2C of the pay-process rows matching the same
        /// five keys as the update above, now with the revision id set.
        /// </summary>
        public const string GET_VALUE_TPAYPROCESS = @"select TOTALEARNINGS as TotalEarnings,TOTALDEDUCTIONS as TotalDeductions,NETSALARY as NetSalary,C2C as C2C from TPAYPROCESS  where PAYPERIODID=:payperiodid and EMPLOYEEID=:empid and OUID=:ouid and PAYCONFIGID=:payconfigid  and PayrevisionId=:payrevid
";
        /// <summary>
        /// Counts rows under that same five-key filter; zero means no processed row exists for the
        /// combination.
        /// </summary>
        public const string COUNT_TPAYPROCESS = @"select count(*) from TPAYPROCESS  where PAYPERIODID=:payperiodid and EMPLOYEEID=:empid and OUID=:ouid and PAYCONFIGID=:payconfigid and PayrevisionId=:payrevid
";

        /// <summary>
        /// Deletes addon rows through a subquery on TPAYPROCESS with the five-key filter, so it
        /// must run before DELETE_TPAYPROCESS removes those parent rows.
        /// </summary>
        public const string DELETE_TPAYPROCESS_ADDON = @"DELETE FROM TPAYPROCESSADDON WHERE PAYPROCESSID IN (SELECT PAYPROCESSID FROM TPAYPROCESS WHERE  PAYPERIODID=:payperiodid AND EMPLOYEEID=:empid AND OUID=:ouid AND PAYCONFIGID=:payconfigid  AND PAYREVISIONID=:payrevid)
";

        /// <summary>
        /// Removes the pay-process rows themselves under the same five keys.
        /// </summary>
        public const string DELETE_TPAYPROCESS = @"DELETE FROM TPAYPROCESS WHERE  PAYPERIODID=:payperiodid AND EMPLOYEEID=:empid AND OUID=:ouid AND PAYCONFIGID=:payconfigid  AND PAYREVISIONID=:payrevid";

        /// <summary>
        /// Creates the per-run staging table named DUMPPAYREVISION followed by :tableid by copying
        /// the structure of DUMPPAYREVISION; 1&lt;&gt;1 is never true, so SELECT INTO copies the
        /// columns but no rows. It fails if a table of that name already exists, and
        /// DROP_TABLE_DUMPATTENDANCE removes it afterwards.
        /// </summary>
        public const string CREATE_INSTANCE = @"SELECT * INTO DUMPPAYREVISION:tableid from DUMPPAYREVISION where 1<>1";

        /// <summary>
        /// Fills OUID from the employee's WORKOUID, matched by EMPLOYEECODE, and stamps each
        /// matched row with :periodid. BIZTRANSACTIONTYPE_UPDATE matches on both OUID and PERIODID,
        /// so this has to run first; rows with an unknown code keep their NULLs.
        /// </summary>
        public const string OU_UPDATE = @"UPDATE DUMPPAYREVISION:tableid 
                 SET    OUID = MEMPLOYEE.WORKOUID,PERIODID=:periodid 
                 FROM   MEMPLOYEE  
                 WHERE  DUMPPAYREVISION:tableid.EMPLOYEECODE = MEMPLOYEE.EMPLOYEECODE 
";

        /// <summary>
        /// Resolves EMPLOYEEID, PAYCONFIGURATIONID and OUID from MEMPLOYEE by EMPLOYEECODE. A row
        /// whose code matches no employee keeps a NULL EMPLOYEEID, which later excludes it from the
        /// insert into TADDITIONDEDUCTIONDETAIL.
        /// </summary>
        public const string EMPLOYEE_UPDATE = @"UPDATE DUMPPAYREVISION:tableid 
               SET    EMPLOYEEID = MEMPLOYEE.EMPLOYEEID,PAYCONFIGURATIONID=MEMPLOYEE.PAYCONFIGURATIONID,OUID=MEMPLOYEE.WORKOUID 
               FROM   MEMPLOYEE  
               WHERE  DUMPPAYREVISION:tableid.EMPLOYEECODE = MEMPLOYEE.EMPLOYEECODE 
";

        /// <summary>
        /// Sets the business transaction type from MBIZTRANSACTIONTYPE by OU, period and the fixed
        /// transaction class. It needs OUID and PERIODID already filled by the updates above; rows
        /// without a match stay NULL and then fail the equality test in PAYREVSION_ID_UPDATE.
        /// </summary>
        public const string BIZTRANSACTIONTYPE_UPDATE = @"UPDATE DUMPPAYREVISION:tableid 
SET    BIZTRANSACTIONTYPEID = MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID 
FROM   MBIZTRANSACTIONTYPE  
WHERE  DUMPPAYREVISION:tableid.OUID = MBIZTRANSACTIONTYPE.OUID AND DUMPPAYREVISION:tableid.PERIODID = MBIZTRANSACTIONTYPE.PERIODID and MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID=-1399999956--payrevsion 
";

        /// <summary>
        /// Maps each row's DEDUCTIONCODE to an addon column name by matching
        /// MADDONFIELDS.FIELDDESCRIPTION for the fixed entity. A code with no such description
        /// leaves ADDONFIELDNAME NULL, and GET_PAYREVISION_DEDUCTION_ADDON_LMW then groups those
        /// rows under a NULL name.
        /// </summary>
        public const string ADDONNAME_UPDATE = @"UPDATE DUMPPAYREVISION:tableid 
SET    ADDONFIELDNAME =MADDONFIELDS.FIELDNAME 
FROM   MADDONFIELDS  
WHERE  DUMPPAYREVISION:tableid.DEDUCTIONCODE = MADDONFIELDS.FIELDDESCRIPTION and MADDONFIELDS.ENTITYID=-1399999848--this is PAYREVISIONADDON entity
";

        /// <summary>
        /// Attaches an existing revision to each staged row when employee, configuration, business
        /// transaction type, OU and effective-from all match and the revision has applicable 5 and
        /// nature 1. PERIODFROMDATE is compared with EFFECTIVEFROM, so PAYPERIOID_UPDATE must run
        /// first; unmatched rows keep PAYREVISIONID NULL, which GET_PAYREVSION_LMW reads as 0.
        /// </summary>
        public const string PAYREVSION_ID_UPDATE = @"UPDATE  
DUMPPAYREVISION:tableid
SET
PAYREVISIONID=TPAYREVISION.PAYREVISIONID,PAYREVISIONNUMBER=TPAYREVISION.PAYREVISIONNUMBER,VERSION=TPAYREVISION.VERSION
FROM
TPAYREVISION
WHERE 1=1
AND  DUMPPAYREVISION:tableid.EMPLOYEEID=TPAYREVISION.EMPLOYEEID
AND  DUMPPAYREVISION:tableid.PAYCONFIGURATIONID=TPAYREVISION.PAYCONFIGURATIONID
and DUMPPAYREVISION:tableid.PERIODFROMDATE=TPAYREVISION.EFFECTIVEFROM
AND  DUMPPAYREVISION:tableid.BIZTRANSACTIONTYPEID=TPAYREVISION.BIZTRANSACTIONTYPEID
AND  DUMPPAYREVISION:tableid.OUID=TPAYREVISION.OUID
AND  TPAYREVISION.applicable=5 and TPAYREVISION.NATURE=1
";

        /// <summary>
        /// Translates the PERIOD code into PAYPERIODID and the period's FROMDATE and TODATE.
        /// PERIODFROMDATE feeds PAYREVSION_ID_UPDATE and the insert into TADDITIONDEDUCTIONDETAIL,
        /// so this runs before both.
        /// </summary>
        public const string PAYPERIOID_UPDATE = @"UPDATE DUMPPAYREVISION:tableid 
SET    PAYPERIODID = MPAYPERIOD.PAYPERIODID,PERIODFROMDATE=MPAYPERIOD.FROMDATE,PERIODTODATE=MPAYPERIOD.TODATE 
FROM   MPAYPERIOD  
WHERE  DUMPPAYREVISION:tableid.PERIOD = MPAYPERIOD.PAYPERIODCODE
";

        /// <summary>
        /// Numbers the staged rows in ID order through ROW_NUMBER and writes the number back by
        /// joining the derived table on ID; rows with IDs 7, 3 and 12 get SLNO 2, 1 and 3.
        /// </summary>
        public const string SLNO_UPDATE = @"   UPDATE DUMPPAYREVISION:tableid
SET    SLNO = SUB.SLNO
FROM   (SELECT ID,Row_number() OVER(ORDER BY id)SLNO
        FROM   DUMPPAYREVISION:tableid)SUB WHERE SUB.ID=DUMPPAYREVISION:tableid.ID
";

        /// <summary>
        /// Reads one row per distinct employee, configuration, transaction type, OU, revision and
        /// period combination, collapsing the many deduction lines an employee may have. ISNULL
        /// turns an unmatched revision into id 0 and an empty number.
        /// </summary>
        public const string GET_PAYREVSION_LMW = @"SELECT DISTINCT
               EMPLOYEEID                 AS EMPLOYEEID, 
               PAYCONFIGURATIONID         AS PAYCONFIGURATIONID, 
               BIZTRANSACTIONTYPEID       AS BIZTRANSACTIONTYPEID, 
               OUID                       AS OUID, 
               EMPLOYEECODE               AS EMPLOYEECODE, 
               ISNULL(PAYREVISIONID,0)    AS PAYREVISIONID, 
               ISNULL(PAYREVISIONNUMBER,'')    AS PAYREVISIONNUMBER, 
               VERSION                    AS VERSION, 
               PERIODFROMDATE             AS PERIODFROMDATE, 
               PERIODTODATE               AS PERIODTODATE 

                FROM   DUMPPAYREVISION:tableid 
";

        /// <summary>
        /// Totals DEDUCTIONAMOUNT per employee, addon field and OU, so two staged lines of 100 and
        /// 50 for the same field come back as one row of 150.
        /// </summary>
        public const string GET_PAYREVISION_DEDUCTION_ADDON_LMW = @" SELECT DISTINCT 
 EMPLOYEEID                 AS EMPLOYEEID, 
 ADDONFIELDNAME             AS ADDONFIELDNAME, 
 OUID                       AS OUID, 
 SUM(DEDUCTIONAMOUNT)            AS DEDUCTIONAMOUNT 
FROM   DUMPPAYREVISION:tableid  group by EMPLOYEEID,ADDONFIELDNAME,OUID 
";

        /// <summary>
        /// One row per employee and policy number pair; an employee with two policy numbers returns
        /// two rows.
        /// </summary>
        public const string GET_PAYREVISION_POLICYNO_LMW = @" SELECT DISTINCT 
 EMPLOYEEID                 AS EMPLOYEEID, 
 POLICYNO                   AS POLICYNO 
FROM   DUMPPAYREVISION:tableid  group by EMPLOYEEID,POLICYNO 
";

        /// <summary>
        /// Drops the staging copy made by CREATE_INSTANCE and has to be given the same :tableid
        /// value.
        /// </summary>
        public const string DROP_TABLE_DUMPATTENDANCE = @"DROP TABLE DUMPPAYREVISION:tableid";


        /// <summary>
        /// For each active employee (EMPLOYEESTATUS 0, STATUS 1), top(1) picks the latest revision
        /// with APPLICABLE 5 and NATURE 0 overlapping the quoted period, the test being EFFECTIVETO
        /// at or after its start and EFFECTIVEFROM at or before its end. prevrev takes the highest
        /// id among same-nature revisions of that employee that ended before this one began, or -1
        /// when none exists or the revision has no addon row. Its dates use style 106 with spaces
        /// replaced by hyphens, giving dd-mon-yyyy. Employees without an overlapping revision still
        /// appear with today's date, unless :payrevreplace filters them.
        /// </summary>
        public const string GET_PAY_COMPONENT_PAYREVISION_REPORT = @"select 
            c.PAYREVISIONID as PayRevisionId,
            a.EMPLOYEECODE as EmployeeCode,
            a.EMPLOYEENAME as EmployeeName,
            ISNULL(c.EFFECTIVEFROM,CAST(getdate() as DATE)) as EffectiveFrom,
            ISNULL(c.EFFECTIVETO,CAST(getdate() as DATE)) as EffectiveTo,
            ISNULL(prevrev.PreviousPAYREVISIONID,-1) as PreviousPayRevisionId,
            case when  ISNULL(prevrev.PreviousPAYREVISIONID,-1)=-1 then '' else Replace(CONVERT(varchar(20),previouspayrev.EFFECTIVEFROM,106),' ','-')  end as PreviousEffectiveFrom,
            case when  ISNULL(prevrev.PreviousPAYREVISIONID,-1)=-1 then '' else Replace(CONVERT(varchar(20),previouspayrev.EFFECTIVETO,106),' ','-')  end as PreviousEffectiveTo

            from 
            MEMPLOYEE a             
            outer apply(select top(1) c.* from TPAYREVISION c where a.EMPLOYEEID=c.EMPLOYEEID and c.APPLICABLE=5 and c.NATURE=0 and c.EFFECTIVETO>=':periodfromdate' and c.EFFECTIVEFROM <=':periodtodate' order by c.EFFECTIVEFROM desc)c
            left outer join TPAYREVISIONADDON b on (b.payrevisionid=c.payrevisionid)
outer apply
          (select 
				aa.PAYREVISIONID,max(isnull(bb. PAYREVISIONID,-1)) as PreviousPAYREVISIONID
				from 
				TPAYREVISION aa 
				left outer join TPAYREVISION bb on (aa.EMPLOYEEID=bb.EMPLOYEEID and aa.Nature=bb.Nature and bb.EffectiveTo<aa.Effectivefrom)
				where 1=1
				
				and aa.NATURE=0
				and aa.Payrevisionid=b.PAYREVISIONID
				group by  aa.PAYREVISIONID
 )prevrev
 
 left outer join TPAYREVISION previouspayrev on(ISNULL(prevrev.PreviousPAYREVISIONID,-1)=previouspayrev.PAYREVISIONID)
            where 1=1
            and a.EMPLOYEESTATUS = 0 
            and a.STATUS =1 
            :payrevreplace
";

        /// <summary>
        /// Addon columns for the same report, where :addonfields can read b, the current revision's
        /// addon row, and prevaddon, the previous revision's. This joins TPAYREVISION with a plain
        /// left join instead of top(1), so an employee with two revisions overlapping the period
        /// yields two rows here against one in GET_PAY_COMPONENT_PAYREVISION_REPORT. :payrevreplace
        /// appends further and-filters.
        /// </summary>
        public const string GET_PAY_COMPONENT_PAYREVISION_ADDON_FIELDS_REPORT = @"select c.PAYREVISIONID as PayRevisionId,
          :addonfields 
            from 
            MEMPLOYEE a
            left outer join TPAYREVISION c on (a.EMPLOYEEID=c.EMPLOYEEID and c.APPLICABLE=5 and c.NATURE=0 and c.EFFECTIVETO>=':periodfromdate' and c.EFFECTIVEFROM <=':periodtodate')
            left outer join TPAYREVISIONADDON b on (b.payrevisionid=c.payrevisionid)
 outer apply
          (select 
				aa.PAYREVISIONID,max(isnull(bb. PAYREVISIONID,-1)) as PreviousPAYREVISIONID
				from 
				TPAYREVISION aa 
				left outer join TPAYREVISION bb on (aa.EMPLOYEEID=bb.EMPLOYEEID and aa.Nature=bb.Nature and bb.EffectiveTo<aa.Effectivefrom)
				where 1=1
				--and  a.EMPLOYEEID=-1499999996
				and aa.NATURE=0
				and aa.Payrevisionid=b.PAYREVISIONID
				group by  aa.PAYREVISIONID
 )prevrev
 left outer join TPAYREVISIONADDON prevaddon on (ISNULL(prevrev.PreviousPAYREVISIONID,-1))=prevaddon.payrevisionid
 
            where 1=1
            and a.EMPLOYEESTATUS = 0 
            and a.STATUS =1 
            :payrevreplace
";

        /// <summary>
        /// Lists active employees with the wage rule versions overlapping the quoted period, plus
        /// service rule, party, branch and work type. The WHERE equalities on E.PARTYID,
        /// E.PARTYBRANCHID and E.WORKTYPEID are never true when no service rule was joined, so
        /// despite the left joins only employees with a service rule come back. :wagerulereplacef
        /// appends filters.
        /// </summary>
        public const string GET_PAY_COMPONENT_WAGERULE_REPORT = @"select 
             c.WAGERULEVERSIONID as WageRuleVersionId, 
             a.EMPLOYEECODE as EmployeeCode,
             a.EMPLOYEENAME as EmployeeName,
             e.SERVICERULEID as ServiceRuleId,
             e.SERVICERULECODE as ServiceRuleCode,
             e.SERVICERULENAME as ServiceRuleName,
             e.PARTYID as PartyId,
             f.PARTYCODE as PartyCode,
             f.PARTYNAME as PartyName,
             e.PARTYBRANCHID as PartyBranchId,
             h.PARTYBRANCHCODE as PartyBranchCode,
             h.PARTYBRANCHNAME as PartyBranchName,
             E.WORKTYPEID as WorkTypeId,
             g.GCMCODE as WorkTypeCode,
             g.GCMNAME as WorkTypeName,
             c.WAGERULEVERSION as WagreRuleVersion,
             c.EFFECTIVEFROM as EffectiveFrom,
             c.EFFECTIVETO as EffectiveTo

             from 
             MEMPLOYEE a 
             left outer join MWAGERULE b on(b.EMPLOYEEID =a.EMPLOYEEID  )
             left outer join MWAGERULEVERSION C on(c.WAGERULEID=b.WAGERULEID and c.EFFECTIVETO>=':periodfromdate' and c.EFFECTIVEFROM <=':periodtodate')
             left outer join MWAGERULEVERSIONADDON D on(c.WAGERULEVERSIONID=d.WAGERULEVERSIONID)
             left outer join MSERVICERULE E on(b.SERVICERULEID=E.SERVICERULEID)
             ,MPARTY F,MGCM G,MPARTYBRANCH H
             WHERE 1=1
             and a.EMPLOYEESTATUS = 0 
             and a.STATUS =1 
             and E.PARTYID=f.PARTYID
             and E.PARTYBRANCHID=H.PARTYBRANCHID
             and E.WORKTYPEID=g.gcmid
             :wagerulereplacef
";

        /// <summary>
        /// Addon counterpart keyed by WageRuleVersionId; :addonfields must start with a comma and
        /// may read the addon alias D. It has no service-rule join, so it keeps employees that the
        /// base wage rule report leaves out.
        /// </summary>
        public const string GET_PAY_COMPONENT_WAGERULE_ADDON_FIELDS_REPORT = @"select c.WAGERULEVERSIONID as WageRuleVersionId 
             :addonfields 
             from 
             MEMPLOYEE a 
             left outer join MWAGERULE b on(b.EMPLOYEEID =a.EMPLOYEEID  )
             left outer join MWAGERULEVERSION C on(c.WAGERULEID=b.WAGERULEID and c.EFFECTIVETO>=':periodfromdate' and c.EFFECTIVEFROM <=':periodtodate')
             left outer join MWAGERULEVERSIONADDON D on(c.WAGERULEVERSIONID=d.WAGERULEVERSIONID)
             WHERE 1=1
             and a.EMPLOYEESTATUS = 0 
             and a.STATUS =1 
             :wagerulereplacef
";

        /// <summary>
        /// Clears detail rows with PERIODTYPE 1, APPLICABLE 5 and PAYREVISIONNATURE 1 for every
        /// employee, pay period and OU present in the staging table, so reimporting the same data
        /// replaces rather than duplicates them. Run before the insert below; :newid names the same
        /// staging suffix the other statements call :tableid.
        /// </summary>
        public const string DUMP_RECORD_DELETE_IN_TADDITIONDEDUCTIONDETAIL = @" DELETE FROM TADDITIONDEDUCTIONDETAIL  
 FROM  
 DUMPPAYREVISION:newid A 
 WHERE 1=1 
 AND TADDITIONDEDUCTIONDETAIL.PERIODTYPE=1 --payrevision
 AND TADDITIONDEDUCTIONDETAIL.APPLICABLE=5 --EMPLOYEE
 AND TADDITIONDEDUCTIONDETAIL.PAYREVISIONNATURE=1 --FIXED OTHERS
 AND A.EMPLOYEEID=TADDITIONDEDUCTIONDETAIL.EMPLOYEEID 
 AND A.PAYPERIODID=TADDITIONDEDUCTIONDETAIL.PAYPERIODID 
 AND A.OUID=TADDITIONDEDUCTIONDETAIL.OUID 
";

        /// <summary>
        /// Copies each staged row with a resolved EMPLOYEEID into the detail table with fixed
        /// period type, nature and applicable, -1 for pay group, DA group, field and pay process,
        /// and zero processed amount; :userid fills both creator and modifier. SLNO restarts at 1
        /// for each employee, but the window orders only by EMPLOYEEID, so the numbering among one
        /// employee's rows follows no column. ISPARTIALALLOWED starts at 1 until the next statement
        /// sets it.
        /// </summary>
        public const string DUMP_RECORD_INSERT_IN_TADDITIONDEDUCTIONDETAIL = @"INSERT INTO TADDITIONDEDUCTIONDETAIL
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
SELECT 1                                                                 AS PERIODTYPE,
       1                                                                 AS PAYREVISIONNATURE,
       5                                                                 AS APPLICABLE,
       A.OUID                                                            AS OUID,
       A.PayConfigurationId                                              AS PAYCONFIGURATIONID,
       -1                                                                AS PAYGROUPID,
       -1                                                                AS DAGROUPID,
       A.EMPLOYEEID                                                      AS EMPLOYEEID,
       A.PAYPERIODID                                                     AS PAYPERIODID,
       A.PERIODFROMDATE                                                  AS FROMDATE,
       '31-DEC-9999'                                                     AS TODATE,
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
       Getdate()                                                         MODIFIEDON,-1 as PAYPROCESSID,a.SL_NO
FROM   DUMPPAYREVISION:newid A 
WHERE   1=1
       AND A.EMPLOYEEID IS NOT NULL 
";

        /// <summary>
        /// Sets ISPARTIALALLOWED from the MADDITIONDEDUCTION row whose DISPLAYCODE equals the
        /// detail FIELDCODE and whose NATURE is 0, 5 or 7; rows with no such master keep the
        /// inserted 1. Matching is by employee, OU and pay period only, so other detail rows of
        /// those keys with a matching code are updated too.
        /// </summary>
        public const string UPDATE_ISPARTIALALLOWED_RECORD_INSERTED_IN_TADDITIONDEDUCTIONDETAIL = @"UPDATE TADDITIONDEDUCTIONDETAIL
SET    ISPARTIALALLOWED = b.ISPARTIALALLOWED
FROM   DUMPPAYREVISION:newid a,
       MADDITIONDEDUCTION b
WHERE  1 = 1
       AND TADDITIONDEDUCTIONDETAIL.EMPLOYEEID = a.EMPLOYEEID
       AND TADDITIONDEDUCTIONDETAIL.OUID = a.OUID
       AND TADDITIONDEDUCTIONDETAIL.PAYPERIODID = a.PAYPERIODID
       AND TADDITIONDEDUCTIONDETAIL.FIELDCODE = b.DISPLAYCODE
       AND b.NATURE IN( 0,5, 7 ) 
";

        public const string DEDUCTION_DETAIL_AND_SUMMARY_CREATE_TEMP_REPORT = @"      IF  OBJECT_ID('TEMPDB.DBO.#TempDeduction', 'U') IS NOT NULL  
      DROP TABLE #TempDeduction; 
      create table #TempDeduction (
      EMPLOYEEID    INT,
      EMPLOYEECODE  VARCHAR(200), 
      EMPLOYEENAME  VARCHAR(200), 
      DEDUCTIONCODE  VARCHAR(20), 
      DEDUCTIONNAME  VARCHAR(200), 
      DEDUCTIONAMOUNT NUMERIC(18,4),
      ACTUALDEDUCTIONAMOUNT NUMERIC(18,4),
      DIFFERENCEVALUE       NUMERIC(18,4)
      )
      DECLARE @FIELDNAMETOSHOW varchar(200)
      DECLARE @ACTUALFIELDNAME varchar(200)
      DECLARE @FIELDCODE varchar(200) 
      DECLARE @Sql varchar(2000)
      DECLARE CUR CURSOR LOCAL FOR
        select 	   
          case FIELDTYPE
            when 0 then   FIELDCODE
            when 1 then   'F_'+FIELDCODE
            when 2 then   FIELDCODE
            when 3 then   'A_'+FIELDCODE
             when 4 then   FIELDCODE
           else FIELDCODE end as ACTUALFIELDNAME,
           case ActualfieldType when 0 then   ACTUALFIELDNAME
             when 1 then   'F_'+ACTUALFIELDNAME
             when 2 then   ACTUALFIELDNAME
             when 3 then   'A_'+ACTUALFIELDNAME
             when 4 then   ACTUALFIELDNAME end as FIELDCODE , 
           ACTUALFIELDNAME as FIELDNAMETOSHOW
          from 	 
          MPAYCONFIGURATIONDETAIL 
        where 1=1
           and PAYCONFIGURATIONID=:payconfigurationid  
           and  ACTUALFIELDNAME<>''
           and OPERATIONTYPE=1  
       OPEN CUR
       FETCH NEXT FROM CUR INTO @FIELDCODE,@ACTUALFIELDNAME,@FIELDNAMETOSHOW
       WHILE @@FETCH_STATUS = 0
         BEGIN     
           set @Sql='  INSERT INTO #TempDeduction(EMPLOYEEID,EMPLOYEECODE,EMPLOYEENAME,DEDUCTIONCODE,DEDUCTIONNAME,DEDUCTIONAMOUNT,ACTUALDEDUCTIONAMOUNT,DIFFERENCEVALUE)'    
           set @Sql=@Sql + '    SELECT C.EmployeeId,C.EmployeeCOde,c.EmployeeName,'
           set @Sql= @Sql+''''+ @FIELDNAMETOSHOW+''','''+@FIELDNAMETOSHOW+''','
           set @Sql=@Sql+'sum(b.'+@FIELDCODE+')' 
           set @Sql=@Sql+',sum(b.'+@ACTUALFIELDNAME  +'),0'+'
             from
             TPAYPROCESS a, TPAYPROCESSADDON B,MEMPLOYEE c
             where  a.PAYPROCESSID=B.PAYPROCESSID
             and a.EmployeeId=C.employeeId  
             and a.OUID=cast(:ouid as Varchar(200))
             and a.PAYCONFIGID=cast(:payconfigurationid as Varchar(200))
             and a.PAYPERIODID=cast(:payperiodid as Varchar(200))
              :replacedatefilterfield 
             group by C.EmployeeId,C.EmployeeCOde,c.EmployeeName'
        EXEC (@SQL)    
             FETCH NEXT FROM CUR INTO @FIELDCODE,@ACTUALFIELDNAME,@FIELDNAMETOSHOW
         END
";

        /// <summary>
        /// Sets DIFFERENCEVALUE, inserted as 0, to actual minus deduction, so a deduction of 500
        /// with 450 actually taken gives -50. #TempDeduction lives only in its session, so this and
        /// the selects below need the connection that ran the fill batch.
        /// </summary>
        public const string DEDUCTION_DETAIL_AND_SUMMARY_UPDATE_TEMP_REPORT = @"        update   #TempDeduction set DIFFERENCEVALUE=ACTUALDEDUCTIONAMOUNT-DEDUCTIONAMOUNT
";

        /// <summary>
        /// Returns the raw rows of #TempDeduction, one per employee and deduction field.
        /// </summary>
        public const string DEDUCTION_DETAIL_AND_SUMMARY_SELECT_TEMP_REPORT = @"        Select * from #TempDeduction
";

        /// <summary>
        /// Totals #TempDeduction per deduction code and name across employees; DifferenceValue
        /// stays actual minus deduction since it sums the per-employee differences.
        /// </summary>
        public const string DEDUCTION_SUMMARY_REPORT = @"       select 
           Deductioncode      as DeductionCode,
           DEDUCTIONNAME      AS DeductionName,
           sum(DEDUCTIONAMOUNT) as DeductionAmount,
           SUM(ActualDeductionAmount) as ActualDeductionAmount
           ,SUM(Differencevalue) as DifferenceValue
       from 
            #TempDeduction
       group by  Deductioncode,DeductionName
";
            
        /// <summary>
        /// Per-employee rows from #TempDeduction with LLOP, the sum of L_LOP over that employee's
        /// pay-process addon rows for the period, configuration and OU. The outer apply yields one
        /// value per employee, and MAX with the full group by carries it through unchanged; an
        /// employee with no pay-process row gets NULL.
        /// </summary>
        public const string DEDUCTION_DETAIL_REPORT = @"      select 
          EmployeeId      as EmployeeId,
          EmployeeCode    AS EmployeeCode,
          EmployeeName    as EmployeeName,
          Deductioncode   as DeductionCode,
          DEDUCTIONNAME   AS DeductionName,
          (DEDUCTIONAMOUNT)   as DeductionAmount,
          (ActualDeductionAmount)     as ActualDeductionAmount
          ,(Differencevalue)          as DifferenceValue
          , Max(vv.L_LOP)    as  LLOP 
      from 
         #TempDeduction a
          outer apply(select SUM(bb.L_LOP) L_LOP from TPAYPROCESS aa ,TPAYPROCESSADDON bb where aa.PAYPROCESSID=bb.PAYPROCESSID and aa.EMPLOYEEID=a.EMPLOYEEID and aa.PAYPERIODID=:payperiodid and aa.PAYCONFIGID=:payconfigurationid and aa.OUID=:ouid )vv 
      group by  Deductioncode,DeductionName,EmployeeId,EmployeeCode,EmployeeName,DeductionAmount,ActualDeductionAmount,Differencevalue
";

        /// <summary>
        /// Simpler revision report: employees joined to revisions with APPLICABLE 5 and NATURE 0
        /// whose EFFECTIVEFROM equals the quoted period start exactly, so a revision starting
        /// mid-period is not listed. Inner joins drop employees without such a revision or its
        /// addon row, and PayRevisionId comes from the addon alias c.
        /// </summary>
        public const string GET_PAY_COMPONENT_PAYREVISION_REPORT_SIMPLE = @"select 
            c.PAYREVISIONID as PayRevisionId,
            a.EMPLOYEECODE as EmployeeCode,
            a.EMPLOYEENAME as EmployeeName
            FROM   MEMPLOYEE a,
            TPAYREVISION b,
            TPAYREVISIONADDON c
            WHERE  a.EMPLOYEEID = b.EMPLOYEEID
                AND b.PAYREVISIONID = c.PAYREVISIONID
                AND b.APPLICABLE = 5
                AND b.NATURE = 0
                AND b.EFFECTIVEFROM = ':periodfromdate'
";

        /// <summary>
        /// Addon columns for the simple report under the same filters; :addonfields is a comma-led
        /// list reading the addon alias c.
        /// </summary>
        public const string GET_PAY_COMPONENT_PAYREVISION_ADDON_FIELDS_REPORT_SIMPLE = @"select c.PAYREVISIONID as PayRevisionId,
             :addonfields 
             FROM   MEMPLOYEE a,
             TPAYREVISION b,
             TPAYREVISIONADDON c
             WHERE  a.EMPLOYEEID = b.EMPLOYEEID
                AND b.PAYREVISIONID = c.PAYREVISIONID
                AND b.APPLICABLE = 5
                AND b.NATURE = 0
                AND b.EFFECTIVEFROM = ':periodfromdate' 
";

        /// <summary>
        /// Simpler wage rule report with inner joins only: just active employees that have a wage
        /// rule version overlapping the quoted period and an addon row for it.
        /// </summary>
        public const string GET_PAY_COMPONENT_WAGERULE_REPORT_SIMPLE = @"select 
              c.WAGERULEVERSIONID as WageRuleVersionId, 
              a.EMPLOYEECODE as EmployeeCode,
              a.EMPLOYEENAME as EmployeeName
              from 
              MEMPLOYEE a, 
              MWAGERULE b, 
              MWAGERULEVERSION C,
              MWAGERULEVERSIONADDON D 
              WHERE 1=1
              and b.EMPLOYEEID =a.EMPLOYEEID 
              and c.WAGERULEID=b.WAGERULEID and c.EFFECTIVETO>=':periodfromdate' and c.EFFECTIVEFROM <=':periodtodate'
              and c.WAGERULEVERSIONID=d.WAGERULEVERSIONID 
              and a.EMPLOYEESTATUS = 0 
              and a.STATUS =1
";

        /// <summary>
        /// Addon counterpart of the simple wage rule report; :addonfields follows the first column
        /// and reads alias D.
        /// </summary>
        public const string GET_PAY_COMPONENT_WAGERULE_ADDON_FIELDS_REPORT_SIMPLE = @"select c.WAGERULEVERSIONID as WageRuleVersionId 
             :addonfields 
              from 
              MEMPLOYEE a, 
              MWAGERULE b, 
              MWAGERULEVERSION C,
              MWAGERULEVERSIONADDON D 
              WHERE 1=1
              and b.EMPLOYEEID =a.EMPLOYEEID 
              and c.WAGERULEID=b.WAGERULEID and c.EFFECTIVETO>=':periodfromdate' and c.EFFECTIVEFROM <=':periodtodate'
              and c.WAGERULEVERSIONID=d.WAGERULEVERSIONID 
              and a.EMPLOYEESTATUS = 0 
              and a.STATUS =1
";

        #region deductionandactualpaidreport new
        /// <summary>
        /// Planned against processed deductions from TADDITIONDEDUCTIONDETAIL with employee, OU,
        /// staff, work and employee type, configuration and period; employees with basicon 4, a
        /// status other than 0, or id -1 are left out. DifferenceValue is amount minus processed,
        /// the opposite sign of #TempDeduction, so 500 planned and 450 processed give 50. The text
        /// has no group by for its aggregates; :lopreplace adds select columns, which can read the
        /// left-joined alias padd, and :payperiodid may be a list.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_DETAIL = @"select
               b.DISPLAYcODE   DeductionCode,
               B.DISPLAYnAME   DeductionName,
               pay.payperiodid as PayPeriodId,
               pay.payperiodcode as PayPeriodCode,
               pay.payperiodname as PayPeriodName,
                 a.REFERENCE as Reference,
                 a.EMPLOYEEID as EmployeeId,
                 e.EMPLOYEECODE as EmployeeCode,
                 e.EMPLOYEENAME as EmployeeName,
                 ou.ORGANIZATIONUNITCODE as OUCode,
                 ou.ORGANIZATIONUNITNAME as OUName,
                 st.gcmcode as StaffTypeCode  ,
                 st.gcmname as StaffTypeName  ,
                 wt.gcmcode as WorkTypeCode  ,
                 wt.gcmname as WorkTypeName  ,
                 et.gcmcode as EmployeeTypeCode  ,
                 et.gcmname as EmployeeTypeName  ,
                 mp.PAYCONFIGURATIONCODE as PayConfigCode ,
                 mp.PAYCONFIGURATIONname as PayConfigName ,
                 SUM(a.Amount) as DeductionAmount,
                 SUM(a.processedamount) as ActualDeductionAmount,
                 SUM(a.Amount - a.processedamount)DifferenceValue
                 :lopreplace
                 from 
                 TADDITIONDEDUCTIONDETAIL a
                  left outer join MADDITIONDEDUCTION b on(  a.FIELDCODE = b.displaycode)
                 join MEMPLOYEE e on (a.EMPLOYEEID =e.EMPLOYEEID)
                 left outer join tpayprocess p on (p.employeeid=e.employeeid and p.payperiodid = a.payperiodid )
                 left outer join tpayprocessaddon padd on (p.payprocessid=padd.payprocessid), 
                 MORGANIZATIONUNIT ou,mgcm st,mgcm wt,mgcm et,mpayconfiguration mp,mpayperiod pay
                 where 1=1
                 and a.OUID =ou.OUID 
                 and a.EMPLOYEEID =e.EMPLOYEEID 
                 and e.basicon<>4
                 and e.employeestatus=0
                 and e.stafftypeid=st.gcmid  
                 and e.worktypeid=wt.gcmid  
                 and e.employeetypeid=et.gcmid  
                 and e.PAYCONFIGURATIONID=mp.PAYCONFIGURATIONID
                 and pay.payperiodid=a.payperiodid
                 and a.payperiodid in (:payperiodid)
                 and a.EMPLOYEEID <>-1 
";

        /// <summary>
        /// Counts detail rows under the same employee, OU and period filters as the detail report,
        /// without its staff, work type, configuration and pay-process joins.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_DETAIL_COUNT = @"select
             count(a.EMPLOYEEID )as EmployeeId
            from 
		    TADDITIONDEDUCTIONDETAIL a
		    left outer join MADDITIONDEDUCTION b on( a.FIELDCODE = b.displaycode)
		    ,MEMPLOYEE e,
		    MORGANIZATIONUNIT ou
		    where 1=1
		    and a.OUID =ou.OUID 
		    and a.EMPLOYEEID =e.EMPLOYEEID 
		    and e.basicon<>4
		    and e.employeestatus=0
		    and a.payperiodid in (:payperiodid)
		    and a.EMPLOYEEID <>-1 
";

        /// <summary>
        /// Summary per period, OU, deduction and configuration under the same filters, with
        /// DifferenceValue as amount minus processed; the text has no group by for its aggregates.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_SUMMARY = @"select
	            pay.payperiodid as PayPeriodId,
                pay.payperiodcode as PayPeriodCode,
                pay.payperiodname as PayPeriodName,
	            ou.ORGANIZATIONUNITCODE as OUCode,
	            ou.ORGANIZATIONUNITNAME as OUName,
	            b.DISPLAYcODE   DeductionCode,
	            B.DISPLAYnAME   DeductionName,
	            mp.PAYCONFIGURATIONCODE as PayConfigCode ,
	            mp.PAYCONFIGURATIONname as PayConfigName ,
	            SUM(a.Amount) as DeductionAmount,
	            SUM(a.processedamount) as ActualDeductionAmount,
	            SUM(a.Amount - a.processedamount)DifferenceValue
	            from 
	            TADDITIONDEDUCTIONDETAIL a
	            left outer join MADDITIONDEDUCTION b on( a.FIELDCODE = b.displaycode)
                ,MEMPLOYEE e,
                MORGANIZATIONUNIT ou,mpayconfiguration mp,mpayperiod pay
             where 1=1
	            and a.OUID =ou.OUID 
	            and a.EMPLOYEEID =e.EMPLOYEEID 
                and e.basicon<>4
                and e.employeestatus=0
                and e.PAYCONFIGURATIONID=mp.PAYCONFIGURATIONID
                and a.payperiodid=pay.payperiodid
                and a.payperiodid in (:payperiodid)
                and a.EMPLOYEEID <>-1 
";

        /// <summary>
        /// Count for the summary, counting non-null FIELDCODE values under the same filters.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_SUMMARY_COUNT = @"select
             count(a.FIELDCODE) as Id
             from 
             TADDITIONDEDUCTIONDETAIL a
              left outer join MADDITIONDEDUCTION b on( a.FIELDCODE = b.displaycode)
              ,MEMPLOYEE e,
               MORGANIZATIONUNIT ou
             where 1=1
                  and a.OUID =ou.OUID 
                  and a.EMPLOYEEID =e.EMPLOYEEID 
                  and e.basicon<>4
                  and e.employeestatus=0
                  and a.payperiodid in (:payperiodid)
                  and a.EMPLOYEEID <>-1 
";

        /// <summary>
        /// Rebuilds #temp with columns typed from TADVANCE but no rows, then for each MGCM row of
        /// the fixed GCMTYPEID inserts the code and the sum of its A_-prefixed column over
        /// pay-process addons in the given configurations and periods. For code X that is
        /// ISNULL(sum(A_X),0), so a code with no processed rows still gets 0. The placeholders are
        /// inside the dynamic string and are replaced as text.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_SUMMARY_LMW = @"declare @sql nvarchar(2000)
              DECLARE @GCMCODE varchar(20)
              DECLARE @ATCUALPAYPROCESSFIELDNAME varchar(20)
              DECLARE CUR CURSOR FOR
               select 
               GCMCODE ,'A_'+GCMCODE as ATCUALPAYPROCESSFIELDNAME 
              from MGCM
              where GCMTYPEID=-1399999983
               IF OBJECT_ID('tempdb.dbo.#temp', 'U') IS NOT NULL   DROP TABLE #temp ; 
              select ADVANCENUMBER as Code, AMOUNTPAID  into #temp from TADVANCE where 1<>1
              OPEN CUR
              FETCH NEXT FROM CUR INTO @GCMCODE,@ATCUALPAYPROCESSFIELDNAME
              WHILE @@FETCH_STATUS = 0
                BEGIN
              set @sql=' insert into #temp
                select 
                '+ @GCMCODE +' as Code, 
                ISNULL(sum ('+ @ATCUALPAYPROCESSFIELDNAME+'),0)  as AMOUNTPAID
       from 
                TPAYPROCESS aa ,TPAYPROCESSADDON bb
                 where aa.PAYPROCESSID=bb.PAYPROCESSID
                 and aa.PAYCONFIGID in (:payconfigurationid)
                 and aa.payperiodid in (:payperiodid)  ' 
                 EXEC SP_EXECUTESQL @sql;  
                 FETCH NEXT FROM CUR INTO @GCMCODE,@ATCUALPAYPROCESSFIELDNAME
               END
              CLOSE CUR
              DEALLOCATE CUR
";

        /// <summary>
        /// Same pattern for #temp1: the cursor reads MADDITIONDEDUCTION rows whose FieldName is
        /// '90' and sums the column named by each row's FieldCode. The '90' stored as Code is what
        /// the professional tax queries look up in #temp1.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_SUMMARY_TEMP2_LMW = @"declare @sql nvarchar(2000)
              DECLARE @GCMCODE varchar(20)
              DECLARE @ATCUALPAYPROCESSFIELDNAME varchar(20)
              DECLARE CUR CURSOR FOR
                select 
               FieldName GCMCODE , FieldCode as ATCUALPAYPROCESSFIELDNAME 
              from MADDITIONDEDUCTION
              where  FieldName='90'
               IF OBJECT_ID('tempdb.dbo.#temp1', 'U') IS NOT NULL   DROP TABLE #temp1 ;  
              select ADVANCENUMBER as Code, AMOUNTPAID  into #temp1 from TADVANCE where 1<>1

              OPEN CUR
              FETCH NEXT FROM CUR INTO @GCMCODE,@ATCUALPAYPROCESSFIELDNAME
              WHILE @@FETCH_STATUS = 0
                BEGIN
              set @sql=' insert into #temp1
                select 
                '+ @GCMCODE +' as Code, 
                ISNULL(sum ('+ @ATCUALPAYPROCESSFIELDNAME+'),0)  as AMOUNTPAID


                from 
                TPAYPROCESS aa ,TPAYPROCESSADDON bb
                 where aa.PAYPROCESSID=bb.PAYPROCESSID
                 and aa.PAYCONFIGID in (:payconfigurationid)
                 and aa.payperiodid in (:payperiodid)  ' 

                EXEC SP_EXECUTESQL @sql;  

                FETCH NEXT FROM CUR INTO @GCMCODE,@ATCUALPAYPROCESSFIELDNAME
               END
              CLOSE CUR
              DEALLOCATE CUR
";

        /// <summary>
        /// First part of the LMW summary: advances dated within the pay periods, per advance type,
        /// with summed MONTHDEDUCTION against the paid amount in #temp, so it runs after the #temp
        /// batch on the same connection. MAX is used because the one #temp row for a code repeats
        /// on every advance row; three advances of 100 with 250 paid give 300, 250 and 50, where
        /// SUM would give 750 paid. The derived table opened at the start is still open where the
        /// text ends.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_SUMMARY_UNION_LMW1 = @"select * from 
            (
                  Select 
                        b.GCMNAME DeductionName,
                        b.GCMCODE DeductionCode,
                        sum(MONTHDEDUCTION) DeductionAmount,
                        max(actual.AMOUNTPAID) ActualDeductionAmount,
                        sum(MONTHDEDUCTION)- max(actual.AMOUNTPAID) DifferenceValue
                   from 
                        TADVANCE  a,mpayperiod p, MGCM b 

                        outer apply
                        (
                        select *from #temp where code=b.GCMCODE
                       ) actual,memployee e
                  where 1=1
                        and a.ADVANCEDATE >=p.FROMDATE 
                           and a.ADVANCEDATE <=p.todate 
                       and a.employeeid=e.employeeid
                     and e.PAYCONFIGURATIONID in (:payconfigurationid)
                       and p.PAYPERIODID in(:payperiodid)
                        and a.ADVANCETYPEID=b.GCMId 
";

        /// <summary>
        /// Professional tax part: sums PTAXUNIT1 from periodic addons for the periods and
        /// configurations and compares it with the '90' row of #temp1, using MAX for the same
        /// repeated-row reason as the advance part. Name and code are literals, in the same column
        /// order as the advance part, which UNION needs since it pairs columns by position.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_SUMMARY_UNION_LMW2 = @"Select 
              'Professional Tax-Unit-I   (90)'  DeductionName,
              '90' DeductionCode,
               sum(b.PTAXUNIT1) DeductionAmount,
               max(actual.AMOUNTPAID) ActualDeductionAmount,
               sum(b.PTAXUNIT1)- max(actual.AMOUNTPAID) DifferenceValue
             from 
               TPERIODIC	  a 
               CROSS APPLY(sELECT *FROM TPERIODICADDON B WHERE a.PERIODICID=B.PERIODICID)B
               outer apply
               (
                 select *from #temp1 where code='90'
               ) actual,memployee e
                where  A.payperiodid in (:payperiodid)
                and a.employeeid=e.employeeid
                and e.PAYCONFIGURATIONID in (:payconfigurationid)
";

        /// <summary>
        /// Third LMW part over TADDITIONDEDUCTIONDETAIL, matched to MADDITIONDEDUCTION by FIELDCODE
        /// rather than display code; DeductionCode carries DISPLAYNAME and DeductionName carries
        /// FIELDNAME, and DifferenceValue is amount minus processed. The text has no group by for
        /// its aggregates.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_SUMMARY__UNION_LMW3 = @"select
            b.DISPLAYNAME as DeductionCode,
            b.FIELDNAME as DeductionName,
            SUM(a.Amount) as DeductionAmount,
            SUM(a.processedamount) as ActualDeductionAmount,
            SUM(a.Amount - a.processedamount)DifferenceValue
            from
            TADDITIONDEDUCTIONDETAIL a,MADDITIONDEDUCTION b,
            MEMPLOYEE e,
            MORGANIZATIONUNIT ou
            where 1=1
            and a.OUID =ou.OUID
            and a.FIELDCODE =b.FIELDCODE
            and a.EMPLOYEEID =e.EMPLOYEEID           
            and e.PAYCONFIGURATIONID in (:payconfigurationid)
            and a.payperiodid in (:payperiodid)
            and a.EMPLOYEEID <>-1 
";

        /// <summary>
        /// OU-level form of the advance part, adding OU code and name and a count of advance rows
        /// as TotalEmployee, so an employee with two advances counts twice. InputAmount and
        /// OutputAmount take the place of the deduction columns, and the derived table is likewise
        /// left open for the rest to be appended.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_SUMMARY_UNION_LMW1_OU = @"select * from 
 (
       Select 
             b.GCMNAME DeductionName,
             b.GCMCODE DeductionCode,
         ou.ORGANIZATIONUNITCODE as Code,
      ou.ORGANIZATIONUNITNAME  as Name,
      Count(a.employeeid) as TotalEmployee,
             sum(MONTHDEDUCTION) InputAmount,
             max(actual.AMOUNTPAID) OutputAmount,
             sum(MONTHDEDUCTION)- max(actual.AMOUNTPAID) DifferenceValue
        from 
             TADVANCE  a,mpayperiod p, MGCM b 

             outer apply
             (
             select *from #temp where code=b.GCMCODE
            ) actual,memployee e,morganizationunit ou
       where 1=1
             and a.ADVANCEDATE >=p.FROMDATE 
                and a.ADVANCEDATE <=p.todate 
          and ou.ouid=a.ouid 
            and a.employeeid=e.employeeid
          and e.PAYCONFIGURATIONID in (:payconfigurationid)
            and p.PAYPERIODID in(:payperiodid)
             and a.ADVANCETYPEID=b.GCMId
";

        /// <summary>
        /// OU-level professional tax part, counting periodic rows per OU. #temp1 has no OU column,
        /// so the same '90' amount is compared against every OU's input.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_SUMMARY_UNION_LMW2_OU = @"Select 
                 'Professional Tax-Unit-I   (90)'  DeductionName,
                  '90' DeductionCode,
                  ou.ORGANIZATIONUNITCODE as Code,
                  ou.ORGANIZATIONUNITNAME  as Name,
                  Count(a.employeeid) as TotalEmployee,
                  sum(b.PTAXUNIT1) InputAmount,
                  max(actual.AMOUNTPAID) OutputAmount,
                  sum(b.PTAXUNIT1)- max(actual.AMOUNTPAID) DifferenceValue
                  from 
                  TPERIODIC	  a 
                  CROSS APPLY(sELECT *FROM TPERIODICADDON B WHERE a.PERIODICID=B.PERIODICID)B
                 outer apply
                  (
                  select *from #temp1 where code='90'
                  ) actual,memployee e,morganizationunit ou
                  where  A.payperiodid in (:payperiodid)
                     and ou.ouid=a.ouid 
                     and a.employeeid=e.employeeid
                     and ou.ouid=a.ouid 
                     and e.PAYCONFIGURATIONID in (:payconfigurationid)
";
        /// <summary>
        /// OU-level third part: detail rows per field and OU, with a count of detail rows as
        /// TotalEmployee and input, output and difference columns; no group by is in the text.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_SUMMARY__UNION_LMW3_OU = @"select
            b.DISPLAYNAME as DeductionCode,
            b.FIELDNAME as DeductionName,
            ou.ORGANIZATIONUNITCODE as Code,
            ou.ORGANIZATIONUNITNAME  as Name,
            Count(a.employeeid) as TotalEmployee,
            SUM(a.Amount) as InputAmount,
            SUM(a.processedamount) as OutputAmount,
            SUM(a.Amount - a.processedamount)DifferenceValue
            from
            TADDITIONDEDUCTIONDETAIL a,MADDITIONDEDUCTION b,
            MEMPLOYEE e,
            MORGANIZATIONUNIT ou
            where 1=1
            and a.OUID =ou.OUID
            and a.FIELDCODE =b.FIELDCODE
            and a.EMPLOYEEID =e.EMPLOYEEID           
            and e.PAYCONFIGURATIONID in (:payconfigurationid)
            and a.payperiodid in (:payperiodid)
            and a.EMPLOYEEID <>-1
";
        
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_DETAIL_TEMP_ADVANCE = @"declare @sql nvarchar(2000)
            DECLARE @GCMCODE varchar(20)
            DECLARE @ATCUALPAYPROCESSFIELDNAME varchar(20)
            DECLARE @EMPLOYEEID INT
            DECLARE CUR CURSOR FOR
              select
             GCMCODE ,'A_'+GCMCODE as ATCUALPAYPROCESSFIELDNAME,@EMPLOYEEID
            from MGCM
            where GCMTYPEID=-1399999983
             IF OBJECT_ID('tempdb.dbo.#temp', 'U') IS NOT NULL   DROP TABLE #temp ;  
            select ADVANCENUMBER as Code, AMOUNTPAID,EMPLOYEEID   into #temp from TADVANCE where 1<>1

            OPEN CUR
            FETCH NEXT FROM CUR INTO @GCMCODE,@ATCUALPAYPROCESSFIELDNAME,@EMPLOYEEID
            WHILE @@FETCH_STATUS = 0
              BEGIN
            set @sql=' insert into #temp
              select
              '+ @GCMCODE +' as Code,
              ISNULL(sum ('+ @ATCUALPAYPROCESSFIELDNAME+'),0)  as AMOUNTPAID,
             AA.EmPLOYeEiD
              from
              TPAYPROCESS aa ,TPAYPROCESSADDON bb
               where aa.PAYPROCESSID=bb.PAYPROCESSID
               and aa.PAYCONFIGID in (:payconfigurationid)
               and aa.payperiodid in (:payperiodid)  
               grOUP BY AA.EmPLOYeEiD'
              EXEC SP_EXECUTESQL @sql;  

              FETCH NEXT FROM CUR INTO @GCMCODE,@ATCUALPAYPROCESSFIELDNAME,@EMPLOYEEID
             END
            CLOSE CUR
            DEALLOCATE CUR
";

        /// <summary>
        /// Per-employee form of the '90' batch, filling #temp1 with one row per employee who has
        /// processed pay in the given configurations and periods.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_DETAIL_TEMP_PTAXUNIT = @"declare @sql nvarchar(2000)
            DECLARE @GCMCODE varchar(20)
            DECLARE @ATCUALPAYPROCESSFIELDNAME varchar(20)
            DECLARE @EMPLOYEEID INT
            DECLARE CUR CURSOR FOR
              select
             FieldName GCMCODE , FieldCode as ATCUALPAYPROCESSFIELDNAME
            from MADDITIONDEDUCTION
            where  FieldName='90'
             IF OBJECT_ID('tempdb.dbo.#temp1', 'U') IS NOT NULL   DROP TABLE #temp1 ;  
            select ADVANCENUMBER as Code, AMOUNTPAID,EMPLOYEEID into #temp1 from TADVANCE where 1<>1
            OPEN CUR
            FETCH NEXT FROM CUR INTO @GCMCODE,@ATCUALPAYPROCESSFIELDNAME
            WHILE @@FETCH_STATUS = 0
              BEGIN
            set @sql=' insert into #temp1
              select
              '+ @GCMCODE +' as Code,
              ISNULL(sum ('+ @ATCUALPAYPROCESSFIELDNAME+'),0)  as AMOUNTPAID,aa.EMPLOYEEID
              from
              TPAYPROCESS aa ,TPAYPROCESSADDON bb
               where aa.PAYPROCESSID=bb.PAYPROCESSID
               and aa.PAYCONFIGID in (:payconfigurationid)
               and aa.payperiodid in (:payperiodid)  
               group by  aa.EMPLOYEEID
              '
              EXEC SP_EXECUTESQL @sql;  

              FETCH NEXT FROM CUR INTO @GCMCODE,@ATCUALPAYPROCESSFIELDNAME
             END
            CLOSE CUR
            DEALLOCATE CUR 
";

        /// <summary>
        /// Per-employee advance detail: each advance dated within the periods finds its #temp row
        /// by code and employee, so this runs after
        /// GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_DETAIL_TEMP_ADVANCE. DeductionName carries GCMCODE
        /// and DeductionCode carries GCMname, Reference is empty, and the derived table is still
        /// open where the text ends.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_DETAIL_ADVANCE = @"select *from 
               (
           Select
           a.EMPLOYEEID as EmployeeId,
           e.employeecode as EmployeeCode,
           e.employeename as EmployeeName,
           ou.ORGANIZATIONUNITCODE as OUCode,
           ou.ORGANIZATIONUNITNAME as OUName,
           '' as Reference,
           b.GCMCODE DeductionName,
           b.GCMname DeductionCode,
           sum(MONTHDEDUCTION) DeductionAmount,
           max(actual.AMOUNTPAID) ActualDeductionAmount,
           sum(MONTHDEDUCTION)- max(actual.AMOUNTPAID) DifferenceValue
           from
           TADVANCE  a
           cross apply (select * from  MGCM b where a.ADVANCETYPEID=b.GCMID)b
           outer apply
           (
            select *from #temp cc  where cc.code=b.GCMCODE and a.EMPLOYEEID=cc.EMPLOYEEID
           ) actual,mpayperiod p,MEMPLOYEE e,
           MORGANIZATIONUNIT ou
           where
            a.ADVANCEDATE>=p.fromdate
            ANd a.ADVANCEDATE<=p.todate
            and a.ADVANCETYPEID=b.GCMId
            and a.EMPLOYEEID=e.EMPLOYEEID
            and a.OUID =ou.OUID
            and e.PAYCONFIGURATIONID in (:payconfigurationid)
            and p.payperiodid in (:payperiodid)
";

        /// <summary>
        /// Per-employee professional tax detail: PTAXUNIT1 summed from periodic addons against that
        /// employee's '90' row in #temp1; an employee absent from #temp1 gets a NULL actual amount
        /// and so a NULL difference.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_DETAIL_PTAXUNIT = @"Select
                   a.employeeid as EmployeeId,
                   e.employeecode as EmployeeCode,
                   e.employeename as EmployeeName,
                   ou.ORGANIZATIONUNITCODE as OUCode,
                   ou.ORGANIZATIONUNITNAME as OUName,
                   '' as Reference,
                   '90' DeductionName,
                   'Professional Tax-Unit-I   (90)'  DeductionCode,
                   sum(b.PTAXUNIT1) DeductionAmount,
                   max(actual.AMOUNTPAID) ActualDeductionAmount,
                   sum(b.PTAXUNIT1)- max(actual.AMOUNTPAID) DifferenceValue
              from
                   TPERIODIC  a
                   CROSS APPLY(sELECT *FROM TPERIODICADDON B WHERE a.PERIODICID=B.PERIODICID)B
                   outer apply
                   (
                   select *from #temp1 cc where cc.code='90' and cc.EMPLOYEEID=a.EMPLOYEEID
                   ) actual, MEMPLOYEE e,
                   MORGANIZATIONUNIT ou
              where  A.payperiodid in (:payperiodid)
                   and a.EMPLOYEEID=e.EMPLOYEEID
                   and a.OUID =ou.OUID
                   and e.PAYCONFIGURATIONID in (:payconfigurationid)
";

        /// <summary>
        /// Per-employee detail from TADDITIONDEDUCTIONDETAIL that keeps the reference, matches
        /// fields by FIELDCODE and reports amount minus processed as the difference; its aggregates
        /// have no group by in the text.
        /// </summary>
        public const string GET_NEW_TACTUAL_AND_DEDUCTION_REPORT_DETAIL_REPORT = @"select
              a.employeeid as EmployeeId,
              e.employeecode as EmployeeCode,
              e.employeename as EmployeeName,
              ou.ORGANIZATIONUNITCODE as OUCode,
              ou.ORGANIZATIONUNITNAME as OUName,
              a.Reference as Reference,
              b.FIELDNAME as DeductionName,
              b.DISPLAYNAME as DeductionCode,
              SUM(a.Amount) as DeductionAmount,
              SUM(a.processedamount) as ActualDeductionAmount,
              SUM(a.Amount - a.processedamount)DifferenceValue
            from
              TADDITIONDEDUCTIONDETAIL a,MADDITIONDEDUCTION b,
              MEMPLOYEE e,
              MORGANIZATIONUNIT ou
            where 1=1
              and a.OUID =ou.OUID
              and a.FIELDCODE =b.FIELDCODE
              and a.EMPLOYEEID =e.EMPLOYEEID            
              and e.PAYCONFIGURATIONID in (:payconfigurationid)
              and a.payperiodid in (:payperiodid)
              and a.EMPLOYEEID <>-1
";
        #endregion



    }
}

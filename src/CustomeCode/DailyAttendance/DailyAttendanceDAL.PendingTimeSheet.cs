/*
 * Builds and runs a SQL Server query that matches employee hitch postings with their time sheets
 * for one period. It returns either one row per posting (Type 0) or totals grouped by party,
 * branch, document and role (Type 1). Criteria from the first section of CriteriaDTO become
 * cleaned filter strings, date text and T-SQL SET lines. The SQL text is then assembled, filled by
 * plain string replacement and a final named-parameter pass, and read through a lazy-loading
 * NHibernate DAL. In count mode only a row count comes back. Small Type 0 results gain their
 * latest workflow history entry, and Type 100000 results gain an attachment flag.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.Criteria.CommonCriteria;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.DTO.Alfresco;
using Evrenia.FrameworkDAL.CustomCode.AlfrescoDB;
using Evrenia.PayrollDAL.DTO.MonthlyAttendance;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.DTO.PayPeriod;
namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// With Count false the method returns data rows; with Count true it returns one DTO whose
        /// NumberOfRecords holds the row count. FirstNumber and MaxResult page only the Type 0
        /// list; every other read fetches all rows. LoginDTO supplies the database name, work
        /// period, client id and user criteria used below.
        /// </summary>
        public List<EmployeePendingTimeSheetDTO> GETEmployeePendingTimeSheet(int Type,int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO,
            bool Count = false)
        {
              // Supplies FromEpoch for the criteria dates and ChangedByNamedParam for the last
              // placeholder pass.
              ICommonFunctionFrameDAL iCommonFunctionalDAL = new CommonFunctionFrameDAL();
            // Stays null until the date checks pass, so the catch block rolls back only when this
            // DAL was actually created.
            Evrenia.FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL iGenericLazyLoadingFrameDAL=null;
            // Used only in count mode, to run the final query outside the lazy-loading DAL.
            IGenericFrameDAL iGenericFrameDAL = new GenericNhibernateFrameDAL();
              // Holds the workflow history of one time sheet at a time and is reassigned on each
              // loop pass below.
              List<CrewTimesheetActivitiHistoryDTO> CrewTimesheetActivitiHistoryDTO = null;
              // Filled only for Type 0, where its first row supplies the period bounds for the
              // main query.
              IList<PayPeriodDTO> IListPayPeriodDTO = null;
            // Used only when Type is 100000, to look up stored attachments.
            IAlfrescodbDAL iAlfrescodbDAL = new AlfrescodbDAL();

            try
            {
             
                string strQuery = "";
                // Collects one T-SQL SET line per id filter. These lines are spliced into the Type
                // 1 script at :replacefilter; the Type 0 query has no such placeholder. A repeated
                // field adds a second SET line, so the later value wins in SQL, just as it does in
                // the filter variable.
                string strSetStatements = "";
                string strEmployeeIdFilter = "";
                string strOUIdFilter = "";
                string strPayPeriodIdFilter = "";
                string strPartyIdFilter = "";
                // Both dates stay empty unless the criteria carry them. Type 1 requires both,
                // while Type 0 swaps its date placeholders for pay-period dates instead.
                string strfromdate = "";
                string strtodate = "";
                string strWorkType = "";
                // Null criteria fail at once. The loop below reads section 0 directly, so
                // SectionCriteriaList needs at least one entry.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }


                // Only the first section is scanned, and field names are lowercased before
                // comparison, so "OUId" and "ouid" both match. Each attribute is tested against
                // every known name, and a later attribute with the same name overwrites the
                // earlier value.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        // The value is an epoch number that FromEpoch turns into a date. It is
                        // written as yyyy/MM/dd with the invariant culture, the form the checks
                        // below compare against and the Type 1 script assigns to a DATE variable.
                        strfromdate = iCommonFunctionalDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                     }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        strtodate= iCommonFunctionalDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                      }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                    {
                        // Keeps only digits, commas, hyphens and whitespace, so "12, 15;x" becomes
                        // "12, 15" before it is placed inside quotes in the SQL text.
                        strOUIdFilter = Regex.Replace(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue), @"[^0-9,\-\s]", "");
                        // The OU list is set as a quoted string so the Type 1 script can split it
                        // with DBO.COMMA2ROW.
                        strSetStatements = strSetStatements + "set @OUId = ('" + strOUIdFilter + "')\r\n";
                    }
               
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                    {
                        // Cleaned the same way as the OU list. The quoted list feeds @employeeid
                        // in the Type 1 script and the :employeeid placeholder in Type 0.
                        strEmployeeIdFilter = Regex.Replace(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue), @"[^0-9,\-\s]", "");
                        strSetStatements = strSetStatements + "set @employeeid =(' " + strEmployeeIdFilter+"')\r\n";



                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "partyid".ToLower())
                    {
                        strPartyIdFilter = Regex.Replace(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue), @"[^0-9,\-\s]", "");
                        strSetStatements = strSetStatements + "set @PartyId =(' " + strPartyIdFilter + "')\r\n";




                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payperiodid".ToLower())
                    {
                        // Unlike the other ids, the pay period id is set without quotes because
                        // @PayPeriodId is declared INT in the Type 1 script. The same text is also
                        // pasted into the Type 0 pay-period lookup.
                        strPayPeriodIdFilter = Regex.Replace(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue), @"[^0-9,\-\s]", "");
                        strSetStatements = strSetStatements + "set @PayPeriodId = (" + strPayPeriodIdFilter + ")\r\n";




                    }
                

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "worktype".ToLower())
                    {
                        // Work type is not reduced to digits. Doubling each single quote keeps the
                        // value inside the LIKE literal appended later, so a'b becomes a''b.
                        strWorkType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue).Replace("'", "''");
                     }
                }
             
            
                // Every type except 0 needs both criteria dates. A from date of exactly 1899/01/01
                // and a to date of exactly 9999/12/31 are each rejected with UNID0198.
                if (Type != 0)
                {
                     if (strfromdate == "" || strtodate == "")
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0154);

                    }
                     if (strfromdate == "1899/01/01")
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0198);
                    }
                     if (strtodate == "9999/12/31")
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0198);
                    }
                }
                // Every read below goes through this instance except the count-mode reads. It is
                // committed after a list read and rolled back in the catch block.
                iGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);


                if (Type == 0)
                {

                    // Type 0 takes its date bounds only from a pay period, so without one the call
                    // stops here.
                    if (strPayPeriodIdFilter == "")
                    {
                        throw new NotFoundException("Pl select payperiod fiter..");

                    }
                    // Reads the chosen pay period's own start and end dates; for Type 0 these
                    // replace any criteria dates.
                    strQuery = @"  SELECT fromdate as PayPeriodFromDate,
         todate as PayPeriodToDate
  FROM   mpayperiod
  WHERE  payperiodid = :payperiodid
";
                    // The cleaned id text is pasted straight into the WHERE clause.
                    strQuery = strQuery.Replace(":payperiodid", strPayPeriodIdFilter);
                    // Reads every matching row unpaged. Only row 0 is used later, when its dates
                    // replace the period placeholders in the main query.
                    IListPayPeriodDTO = iGenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayPeriodDTO>(strQuery, LoginDTO, -1, -1);

                }
                // In count mode Type 0 builds no query here: its count reads the rows of the
                // pay-period query above. Type 1 counts the rows of the same query as its list,
                // so it is built in both modes.
                if (!Count || Type == 1)
                {
                    // Type 0 list query: one row per hitch posting that overlaps the period and
                    // whose POSTINGSTATUS is not 5. ts finds time sheets for the same posting,
                    // detail and employee inside the clipped window, limited to the OU list.
                    // PayPeriodId falls back to the first MPAYPERIOD of type 0 for the login's
                    // work period whose range contains the period end and whose APPLICABLEOUIDS
                    // contains the OU text. Status reads 0 both with no sheet and with status 0,
                    // while TsTextstatus separates Not Prepared from Pending Verification and is
                    // NULL for unlisted statuses.
                    if (Type == 0)
                    {
                        // Each posting's window is the overlap of its dates with the period:
                        // DRFrom is the later start, DRTo the earlier end, and Days counts both
                        // ends. A posting from the 10th to the 25th in a period from the 1st to
                        // the 30th gives 25 - 10 + 1 = 16. In dr, each weighted sum counts one
                        // worksubtypeid and weights rows by DAYTYPE: types 0 and 6 count 1, types
                        // 1 and 5 count 0.5, others 0. Rows of types 0, 1 and 6 thus give 2.5.
                        // Drdays is a plain row count, and the creator and staff-type columns are
                        // MAX values.
                        strQuery =
                          @" SELECT 
a.PostingPositionId as PostingPositionId, 
isnull(ts.PayperiodId,payperiod.PAYPERIODID) as PayPeriodId, 
     isnull(ts.timesheetid,0) as TimeSheetId, 
     f.partycode as PartyCode,
      f.partyid as PartyId,
        f.partyname as PartyName,
        e.partybranchcode as PartyBranchCode,
        e.partybranchname as PartyBranchName,
        d.documentnumber as DocumentNumber,
        d.documentdate as DocumentDate,
        d.referencenumber as ReferenceNumber,
        d.referencedate as ReferenceDate,
        g.itemcode                     RoleCode,
        g.itemname                     RoleName,
        c.productdescription                     ProductDescription,
        b.employeeid as EmployeeId,
        b.employeecode as EmployeeCode,
        b.employeename as EmployeeName,
        a.hitchslno as HitchSlNo,
        CASE
          WHEN a.fromdate > ':periodfromdate' THEN A.fromdate
          ELSE ':periodfromdate'
        END                            DRFrom,
        CASE
          WHEN a.todate < ':periodtodate' THEN A.todate
         ELSE ':periodtodate'
       END                            DRTo,
 Datediff(day, CASE WHEN a.fromdate > ':periodfromdate' THEN A.fromdate ELSE
 ':periodfromdate' END, CASE WHEN a.todate < ':periodtodate' THEN A.todate
 ELSE
 ':periodtodate' END) + 1 Days,
        Isnull(dr.drdays, 0)           Drdays,
cast( ISNULL(dr.SiteDays,0) as Numeric(18,1)) as SiteDays,
cast(ISNULL(dr.BaseDays,0) as Numeric(18,1)) as BaseDays,
cast(ISNULL(dr.trainingdays,0) as Numeric(18,1)) as TrainingDays,
isnull(ma.ALLOCATIONNAME,'') as ProjectName,
        Isnull(ts.status, 0)           Status,
        Isnull(ts.timesheetnumber, '') TimeSheetNumber,
        CASE
          WHEN ts.status IS NULL THEN 'Not Prepared'
          WHEN ts.status = 0 THEN 'Pending Verification'
          WHEN ts.status = 1 THEN 'Approved'
          WHEN ts.status = 6 THEN 'Pending Approval'
          WHEN ts.status = 3 THEN 'Rejected'
        END                            TsTextstatus,
 isnull(Bill.Documentnumber,'') InvoiceNumber,
      Bill.Documentdate   InvoiceDate,  
      shiftpatt.Shiftpatternname as HitchName, 
CASE A.pOSTINGSTATUS WHEN 0 THEN 'PLANNED' WHEN 1 THEN 'APPROVED' WHEN 2 THEN 'INPROGRESS' WHEN 3 THEN 'CLOSED' WHEN 4 THEN 'HOLD' WHEN 5 THEN 'DROP' ELSE '*' END  HitchStatus 
,isnull(dr.DailyAttendanceGcmId,-1) as DailyAttendanceStaffTypeId
,isnull(dr.DailyAttendanceGcmCode,'')  as DailyAttendanceStaffTypeCode
,isnull(dr.DailyAttendanceGcmName,'') as DailyAttendanceStaffTypeName
,isnull(dr.DailyAttendanceCreatedbyName,'') as DailyAttendanceCreatedbyName
,CASE WHEN dr.DailyAttendanceCreatedon  IS NULL THEN '' ELSE Replace(CONVERT(VARCHAR(20),dr.DailyAttendanceCreatedon,106),' ','-')  END   as DailyAttendanceCreatedOn
,CASE WHEN dr.DailyAttendanceModifiedOn IS NULL THEN '' ELSE Replace(CONVERT(VARCHAR(20),dr.DailyAttendanceModifiedOn,106),' ','-') END   as DailyAttendanceModifiedOn
,isnull(b.TEMPORARYCARDNUMBER,'') as EmployeeCardNumber,
Cast(Isnull(dr.StandbyDays, 0) AS NUMERIC(18, 1)) AS StandbyDays
 FROM   tpostingposition a
        LEFT OUTER JOIN tmmdetail c
                     ON ( a.mmdetailid = c.documentdetailid )
        OUTER apply (SELECT Count(dailyattendanceid) Drdays,
 max(bb.username) as DailyAttendanceCreatedbyName,      
 max(ia.createdon) as DailyAttendanceCreatedOn,      
 max(ia.Modifiedon) as DailyAttendanceModifiedOn,      
 max(dd.GCMID) as DailyAttendanceGcmId,      
 max(dd.GCMCODE) as DailyAttendanceGcmCode,      
 max(dd.GCMNAME) as DailyAttendanceGcmName,      
cast(sum (case when ia.worksubtypeid=1100001015 then  case ia.DAYTYPE  
 WHEN 0 then 1 
  WHEN 1 then .5  
  WHEN 2 then 0  
 WHEN 3 then 0  
 WHEN 4 then 0  
 WHEN 5 then .5  
 WHEN 6 then 1  
 WHEN 7 then 0 
 WHEN 8 then 0  
 WHEN 9 then 0  
 WHEN 10 then 0  end 
else 0 end ) as Numeric(18,1)) as SiteDays,
cast(sum (case when ia.worksubtypeid=1100001014 then  case ia.DAYTYPE  
 WHEN 0 then 1 
  WHEN 1 then .5  
  WHEN 2 then 0  
 WHEN 3 then 0  
 WHEN 4 then 0  
 WHEN 5 then .5  
 WHEN 6 then 1  
 WHEN 7 then 0 
 WHEN 8 then 0  
 WHEN 9 then 0  
 WHEN 10 then 0  end 
else 0 end ) as Numeric(18,1)) as BaseDays,
cast(sum (case when ia.worksubtypeid=1100009570 then  case ia.DAYTYPE  
 WHEN 0 then 1 
  WHEN 1 then .5  
  WHEN 2 then 0  
 WHEN 3 then 0  
 WHEN 4 then 0  
 WHEN 5 then .5  
 WHEN 6 then 1  
 WHEN 7 then 0 
 WHEN 8 then 0  
 WHEN 9 then 0  
 WHEN 10 then 0  end 
else 0 end ) as Numeric(18,1)) as TrainingDays,
cast(sum (case when ia.worksubtypeid=1100009569 then  case ia.DAYTYPE  
 WHEN 0 then 1 
  WHEN 1 then .5  
  WHEN 2 then 0  
 WHEN 3 then 0  
 WHEN 4 then 0  
 WHEN 5 then .5  
 WHEN 6 then 1  
 WHEN 7 then 0 
 WHEN 8 then 0  
 WHEN 9 then 0  
 WHEN 10 then 0  end 
else 0 end ) as Numeric(18,1)) as StandByDays
                     FROM   tdailyattendance ia
                     LEFT OUTER JOIN    MUSER Bb     ON(ia.createdbyId=bb.userid)
                     LEFT OUTER JOIN    MEMPLOYEE Cc ON(Bb.userid=Cc.EMPLOYEEID)
                     LEFT OUTER JOIN    MGCM dd      ON(Cc.STAFFTYPEID=dd.GCMID)
                     WHERE  ia.mmdetailid = c.documentdetailid
                            And ia.POSTINGPOSITIONID=a.POSTINGPOSITIONID
                            AND ia.employeeid = a.employeeid
                            AND ia.worksubtypeid <>- 1
                            AND ia.attendancedate BETWEEN CASE
                                                            WHEN
                                a.fromdate > ':periodfromdate' THEN
                                                            A.fromdate
                                                            ELSE ':periodfromdate'
                                                          END AND
                                CASE
                                  WHEN a.todate < ':periodtodate' THEN
                                  A.todate
                                  ELSE ':periodtodate'
                                END) dr
        OUTER apply (SELECT DISTINCT ib.timesheetid,
                                     ib.monthlyattendancenumber timesheetnumber,
                                     ib.timesheetdate,
                                     ib.status,ib.billdocumentid,
                                     ib.PayperiodId
                     FROM   tmonthlyattendance ib
                     WHERE  1=1
and ib.ouid in (:ouid)
                           AND  ib.mmdetailid = c.documentdetailid
                            And ib.POSTINGPOSITIONID=a.POSTINGPOSITIONID
                            AND ib.employeeid = a.employeeid
   AND IB.WORKSUBTYPEID <>-1
 and    ib.attendancefromdate>=CASE
                                             WHEN
  a.FROMDATE < ':periodfromdate' THEN
                                              ':periodfromdate'
                                             ELSE a.FROMDATE 
                                           END 
		    and    ib.attendancetodate<=CASE
                                             WHEN
                a.TODATE < ':periodtodate' THEN
                                             a.TODATE
                                             ELSE ':periodtodate'
                                          END 
 ) ts
   left outer join tmmhead Bill on (ts.billdocumentid = bill.documentid AND ts.billdocumentid <>- 1),
        tmmhead d,
        memployee b,
        mpartybranch e,
        mparty f,
        mitem g,
        mgcm h,
        MSHIFTPATTERN shiftpatt,mallocation ma
 outer apply
 (select top(1)PAYPERIODID from   MPAYPERIOD where   fromdate <= ':periodtodate'
 and todate >= ':periodtodate' and    PERIODTYPE=0 and periodid=:periodid  and APPLICABLEOUIDS like ('%:ouid%')) payperiod 
 WHERE  a.employeeid = b.employeeid
        AND a.mmdetailid = c.documentdetailid
       and ma.allocationid=c.allocationid
        AND c.documentid = d.documentid
        AND d.partybranchid = e.partybranchid
        AND e.partyid = f.partyid
        AND c.itemid = g.itemid
        AND g.itemcode = h.gcmcode
        AND h.gcmtypeid = -1399999995 --worktype gcm  
        AND a.Shiftpatternid=shiftpatt.Shiftpatternid
        AND a.fromdate <= ':periodtodate'
        AND a.todate >= ':periodfromdate'
        AND A.POSTINGSTATUS NOT IN (5)--DROP 
        --filters
--and a.employeeid =    @employeeid
  --and f.Partyid =    @partyid
";

                    }
                    if (Type == 1)
                    {
                        // Declares the filter variables and runs the SET lines spliced at
                        // :replacefilter, then sets the period from the criteria dates. Both dates
                        // are overwritten from MPAYPERIOD when @payperiodid matches a row. With no
                        // pay-period criterion the variable stays NULL, the equality matches
                        // nothing and the criteria dates remain. NoofTimeSheets counts postings
                        // with a sheet, Notprepared those without, NotSubmitted status 0 and
                        // Approved status 1. Here ts matches sheets whose range covers the clipped
                        // end date.
                        strQuery = @" DECLARE @ouid Varchar(2000)
   DECLARE @employeeid  Varchar(2000)
   DECLARE @periodfromdate DATE
   DECLARE @Periodtodate DATE
   DECLARE @Partyid  Varchar(2000)
   DECLARE @PayPeriodId INT
 :replacefilter
  SET @periodfromdate = ':periodfromdate '
  SET @Periodtodate = ':periodtodate'
  SELECT @periodfromdate = fromdate,
         @Periodtodate = todate
  FROM   mpayperiod
  WHERE  payperiodid = @payperiodid
 --Pending Time Sheets  
 SELECT f.partycode as PartyCode,
        f.partyname as PartyName,
        e.partybranchcode as PartyBranchCode,
        e.partybranchname as PartyBranchName,
        d.documentnumber as DocumentNumber,
        d.documentdate as DocumentDate,
        d.referencenumber as ReferenceNumber,
        d.referencedate as ReferenceDate,
        g.itemcode                     RoleCode,
        g.itemname                     RoleName,
       Count(DISTINCT b.employeeid)        NoofEmployees,
       Count(DISTINCT a.postingpositionid) NoofHitches,
      Sum(Datediff(day, CASE
                           WHEN a.fromdate > @periodfromdate THEN A.fromdate
                           ELSE @periodfromdate
                        END, CASE
                               WHEN a.todate < @periodtodate THEN A.todate
                               ELSE @periodtodate
                             END) + 1)      TotalDays,
      Sum(Isnull(dr.drdays, 0))           TotalDrDays,
      Sum(CASE
            WHEN Isnull(ts.timesheetid, -1) <> -1 THEN 1
            ELSE 0
          END)                            NoofTimeSheets,
      Sum(CASE
            WHEN ts.status IS NULL THEN 1
            ELSE 0
          END)                            Notprepared,
      Sum(CASE
            WHEN ts.status = 0 THEN 1
            ELSE 0
          END)                            NotSubmitted,
      Sum(CASE
            WHEN ts.status = 1 THEN 1
            ELSE 0
          END)                            Approved
FROM   tpostingposition a
     LEFT OUTER JOIN tmmdetail c
                  ON ( a.mmdetailid = c.documentdetailid )
     OUTER apply (SELECT Count(dailyattendanceid) Drdays
                  FROM   tdailyattendance ia
                  WHERE  ia.mmdetailid = c.documentdetailid
                         AND ia.employeeid = a.employeeid
                         AND ia.worksubtypeid <>- 1
                         AND ia.attendancedate BETWEEN CASE
                                                         WHEN
                             a.fromdate > @periodfromdate THEN
                                                         A.fromdate
                                                         ELSE @periodfromdate
                                                       END AND
                             CASE
                               WHEN a.todate < @periodtodate THEN
                               A.todate
                               ELSE @periodtodate
                             END) dr
     OUTER apply (SELECT DISTINCT ib.timesheetid,
                                  ib.monthlyattendancenumber timesheetnumber,
                                  ib.timesheetdate,
                                  ib.status,
                                  ib.billdocumentid
                  FROM   tmonthlyattendance ib
                  WHERE  ib.mmdetailid = c.documentdetailid
                         AND ib.employeeid = a.employeeid
                         AND ib.attendancefromdate <= ( CASE
                                                          WHEN
                             a.todate < @periodtodate THEN
                                                          A.todate
                                                          ELSE @periodtodate
                                                        END )
                         AND ib.attendancetodate >= ( CASE
                                                        WHEN
                             a.todate < @periodtodate
                                                      THEN
                                                        A.todate
                                                        ELSE @periodtodate
                                                      END )) ts
     LEFT OUTER JOIN tmmhead Bill
                  ON ( ts.billdocumentid = bill.documentid ),
     tmmhead d,
     memployee b,
     mpartybranch e,
     mparty f,
     mitem g,
     mgcm h
where  a.employeeid = b.employeeid
      AND a.mmdetailid = c.documentdetailid
      AND c.documentid = d.documentid
      AND d.partybranchid = e.partybranchid
      AND e.partyid = f.partyid
      AND c.itemid = g.itemid
      AND g.itemcode = h.gcmcode
      AND h.gcmtypeid = -1399999995 --worktype gcm  
";



                    }
                }
                else
                {
                    // Count mode reaches this branch for every type except 1. For Type 0 it builds
                    // the same text as the list query, so the count below equals the number of
                    // list rows; only the ORDER BY added later for lists differs.
                    if (Type == 0)
                    {
                        strQuery =
                           @" SELECT 
a.PostingPositionId as PostingPositionId, 
isnull(ts.PayperiodId,payperiod.PAYPERIODID) as PayPeriodId, 
     isnull(ts.timesheetid,0) as TimeSheetId, 
     f.partycode as PartyCode,
      f.partyid as PartyId,
        f.partyname as PartyName,
        e.partybranchcode as PartyBranchCode,
        e.partybranchname as PartyBranchName,
        d.documentnumber as DocumentNumber,
        d.documentdate as DocumentDate,
        d.referencenumber as ReferenceNumber,
        d.referencedate as ReferenceDate,
        g.itemcode                     RoleCode,
        g.itemname                     RoleName,
        c.productdescription                     ProductDescription,
        b.employeeid as EmployeeId,
        b.employeecode as EmployeeCode,
        b.employeename as EmployeeName,
        a.hitchslno as HitchSlNo,
        CASE
          WHEN a.fromdate > ':periodfromdate' THEN A.fromdate
          ELSE ':periodfromdate'
        END                            DRFrom,
        CASE
          WHEN a.todate < ':periodtodate' THEN A.todate
         ELSE ':periodtodate'
       END                            DRTo,
 Datediff(day, CASE WHEN a.fromdate > ':periodfromdate' THEN A.fromdate ELSE
 ':periodfromdate' END, CASE WHEN a.todate < ':periodtodate' THEN A.todate
 ELSE
 ':periodtodate' END) + 1 Days,
        Isnull(dr.drdays, 0)           Drdays,
cast( ISNULL(dr.SiteDays,0) as Numeric(18,1)) as SiteDays,
cast(ISNULL(dr.BaseDays,0) as Numeric(18,1)) as BaseDays,
cast(ISNULL(dr.trainingdays,0) as Numeric(18,1)) as TrainingDays,
isnull(ma.ALLOCATIONNAME,'') as ProjectName,
        Isnull(ts.status, 0)           Status,
        Isnull(ts.timesheetnumber, '') TimeSheetNumber,
        CASE
          WHEN ts.status IS NULL THEN 'Not Prepared'
          WHEN ts.status = 0 THEN 'Pending Verification'
          WHEN ts.status = 1 THEN 'Approved'
          WHEN ts.status = 6 THEN 'Pending Approval'
          WHEN ts.status = 3 THEN 'Rejected'
        END                            TsTextstatus,
 isnull(Bill.Documentnumber,'') InvoiceNumber,
      Bill.Documentdate   InvoiceDate,  
      shiftpatt.Shiftpatternname as HitchName, 
CASE A.pOSTINGSTATUS WHEN 0 THEN 'PLANNED' WHEN 1 THEN 'APPROVED' WHEN 2 THEN 'INPROGRESS' WHEN 3 THEN 'CLOSED' WHEN 4 THEN 'HOLD' WHEN 5 THEN 'DROP' ELSE '*' END  HitchStatus 
,isnull(dr.DailyAttendanceGcmId,-1) as DailyAttendanceStaffTypeId
,isnull(dr.DailyAttendanceGcmCode,'')  as DailyAttendanceStaffTypeCode
,isnull(dr.DailyAttendanceGcmName,'') as DailyAttendanceStaffTypeName
,isnull(dr.DailyAttendanceCreatedbyName,'') as DailyAttendanceCreatedbyName
,CASE WHEN dr.DailyAttendanceCreatedon  IS NULL THEN '' ELSE Replace(CONVERT(VARCHAR(20),dr.DailyAttendanceCreatedon,106),' ','-')  END   as DailyAttendanceCreatedOn
,CASE WHEN dr.DailyAttendanceModifiedOn IS NULL THEN '' ELSE Replace(CONVERT(VARCHAR(20),dr.DailyAttendanceModifiedOn,106),' ','-') END   as DailyAttendanceModifiedOn
,isnull(b.TEMPORARYCARDNUMBER,'') as EmployeeCardNumber,
Cast(Isnull(dr.StandbyDays, 0) AS NUMERIC(18, 1)) AS StandbyDays
 FROM   tpostingposition a
        LEFT OUTER JOIN tmmdetail c
                     ON ( a.mmdetailid = c.documentdetailid )
        OUTER apply (SELECT Count(dailyattendanceid) Drdays,
 max(bb.username) as DailyAttendanceCreatedbyName,      
 max(ia.createdon) as DailyAttendanceCreatedOn,      
 max(ia.Modifiedon) as DailyAttendanceModifiedOn,      
 max(dd.GCMID) as DailyAttendanceGcmId,      
 max(dd.GCMCODE) as DailyAttendanceGcmCode,      
 max(dd.GCMNAME) as DailyAttendanceGcmName,      
cast(sum (case when ia.worksubtypeid=1100001015 then  case ia.DAYTYPE  
 WHEN 0 then 1 
  WHEN 1 then .5  
  WHEN 2 then 0  
 WHEN 3 then 0  
 WHEN 4 then 0  
 WHEN 5 then .5  
 WHEN 6 then 1  
 WHEN 7 then 0 
 WHEN 8 then 0  
 WHEN 9 then 0  
 WHEN 10 then 0  end 
else 0 end ) as Numeric(18,1)) as SiteDays,
cast(sum (case when ia.worksubtypeid=1100001014 then  case ia.DAYTYPE  
 WHEN 0 then 1 
  WHEN 1 then .5  
  WHEN 2 then 0  
 WHEN 3 then 0  
 WHEN 4 then 0  
 WHEN 5 then .5  
 WHEN 6 then 1  
 WHEN 7 then 0 
 WHEN 8 then 0  
 WHEN 9 then 0  
 WHEN 10 then 0  end 
else 0 end ) as Numeric(18,1)) as BaseDays,
cast(sum (case when ia.worksubtypeid=1100009570 then  case ia.DAYTYPE  
 WHEN 0 then 1 
  WHEN 1 then .5  
  WHEN 2 then 0  
 WHEN 3 then 0  
 WHEN 4 then 0  
 WHEN 5 then .5  
 WHEN 6 then 1  
 WHEN 7 then 0 
 WHEN 8 then 0  
 WHEN 9 then 0  
 WHEN 10 then 0  end 
else 0 end ) as Numeric(18,1)) as TrainingDays,
cast(sum (case when ia.worksubtypeid=1100009569 then  case ia.DAYTYPE  
 WHEN 0 then 1 
  WHEN 1 then .5  
  WHEN 2 then 0  
 WHEN 3 then 0  
 WHEN 4 then 0  
 WHEN 5 then .5  
 WHEN 6 then 1  
 WHEN 7 then 0 
 WHEN 8 then 0  
 WHEN 9 then 0  
 WHEN 10 then 0  end 
else 0 end ) as Numeric(18,1)) as StandByDays
                     FROM   tdailyattendance ia
                     LEFT OUTER JOIN    MUSER Bb     ON(ia.createdbyId=bb.userid)
                     LEFT OUTER JOIN    MEMPLOYEE Cc ON(Bb.userid=Cc.EMPLOYEEID)
                     LEFT OUTER JOIN    MGCM dd      ON(Cc.STAFFTYPEID=dd.GCMID)
                     WHERE  ia.mmdetailid = c.documentdetailid
                            And ia.POSTINGPOSITIONID=a.POSTINGPOSITIONID
                            AND ia.employeeid = a.employeeid
                            AND ia.worksubtypeid <>- 1
                            AND ia.attendancedate BETWEEN CASE
                                                            WHEN
                                a.fromdate > ':periodfromdate' THEN
                                                            A.fromdate
                                                            ELSE ':periodfromdate'
                                                          END AND
                                CASE
                                  WHEN a.todate < ':periodtodate' THEN
                                  A.todate
                                  ELSE ':periodtodate'
                                END) dr
        OUTER apply (SELECT DISTINCT ib.timesheetid,
                                     ib.monthlyattendancenumber timesheetnumber,
                                     ib.timesheetdate,
                                     ib.status,ib.billdocumentid,
                                     ib.PayperiodId
                     FROM   tmonthlyattendance ib
                     WHERE  1=1
and ib.ouid in (:ouid)
                           AND  ib.mmdetailid = c.documentdetailid
                            And ib.POSTINGPOSITIONID=a.POSTINGPOSITIONID
                            AND ib.employeeid = a.employeeid
   AND IB.WORKSUBTYPEID <>-1
 and    ib.attendancefromdate>=CASE
                                             WHEN
  a.FROMDATE < ':periodfromdate' THEN
                                              ':periodfromdate'
                                             ELSE a.FROMDATE 
                                           END 
		    and    ib.attendancetodate<=CASE
                                             WHEN
                a.TODATE < ':periodtodate' THEN
                                             a.TODATE
                                             ELSE ':periodtodate'
                                          END 
 ) ts
   left outer join tmmhead Bill on (ts.billdocumentid = bill.documentid AND ts.billdocumentid <>- 1),
        tmmhead d,
        memployee b,
        mpartybranch e,
        mparty f,
        mitem g,
        mgcm h,
        MSHIFTPATTERN shiftpatt,mallocation ma
 outer apply
 (select top(1)PAYPERIODID from   MPAYPERIOD where   fromdate <= ':periodtodate'
 and todate >= ':periodtodate' and    PERIODTYPE=0 and periodid=:periodid  and APPLICABLEOUIDS like ('%:ouid%')) payperiod 
 WHERE  a.employeeid = b.employeeid
        AND a.mmdetailid = c.documentdetailid
       and ma.allocationid=c.allocationid
        AND c.documentid = d.documentid
        AND d.partybranchid = e.partybranchid
        AND e.partyid = f.partyid
        AND c.itemid = g.itemid
        AND g.itemcode = h.gcmcode
        AND h.gcmtypeid = -1399999995 --worktype gcm  
        AND a.Shiftpatternid=shiftpatt.Shiftpatternid
        AND a.fromdate <= ':periodtodate'
        AND a.todate >= ':periodfromdate'
        AND A.POSTINGSTATUS NOT IN (5)--DROP 
        --filters
--and a.employeeid =    @employeeid
  --and f.Partyid =    @partyid
";

                    }

                }
             
             
            
                // Runs ApplyEmployeePendingTimeSheet twice, first with the request criteria and
                // then with the signed-in user's UserCriteriaDTO, so the query carries both. This
                // happens before the id filters, GROUP BY and ORDER BY are appended.
                strQuery = ApplyEmployeePendingTimeSheet(strQuery, CriteriaDTO, LoginDTO);
                strQuery = ApplyEmployeePendingTimeSheet(strQuery, LoginDTO.UserCriteriaDTO, LoginDTO);

               
              
                // Each id filter is appended as an extra AND on the outer WHERE. Type 0 writes a
                // quoted :employeeid placeholder that is filled with the cleaned list further
                // down, while Type 1 uses the @employeeid variable from the SET lines. The
                // LEN(...)<=2 branch lets every row pass when the list text is two characters or
                // shorter; in Type 0 a list of "-1" has length 2 and does not restrict.
                if (strEmployeeIdFilter != "")
                {
                 
                    if (Type == 0)
                    {
                        strQuery = strQuery + "aND ( (a.employeeid  IN (SELECT DATA FROM DBO.COMMA2ROW( ':employeeid') ) ) OR (LEN( ':employeeid')<=2) ) \r\n";
                     }
                    else
                    {
                        strQuery = strQuery + "aND ( (a.employeeid  IN (SELECT DATA FROM DBO.COMMA2ROW( @employeeid) ) ) OR (LEN( @employeeid)<=2) ) \r\n";
                     }
                }
                // This filter applies to d.ouid, the head document's OU. The same list also limits
                // time sheets inside the ts block unless it is empty.
                if (strOUIdFilter != "")
                {

                    if (Type == 0)
                    {
                        strQuery = strQuery + "aND ( (d.ouid  IN (SELECT DATA FROM DBO.COMMA2ROW(':ouid') ) ) OR (LEN(':ouid')<=2) ) \r\n";
                     }
                    else
                    {
                          strQuery = strQuery + "aND ( (d.ouid  IN (SELECT DATA FROM DBO.COMMA2ROW(@ouid) ) ) OR (LEN(@ouid)<=2) ) \r\n";
                    }
                     
                }
                // The party filter on f.partyid is built the same way as the employee filter.
                if (strPartyIdFilter != "")
                {

                    if (Type == 0)
                    {
                        strQuery = strQuery + "aND ( (f.partyid  IN (SELECT DATA FROM DBO.COMMA2ROW(':partyid') ) ) OR (LEN(':partyid')<=2) ) \r\n";
                     }
                    else
                    {
                        strQuery = strQuery + "aND ( (f.partyid  IN (SELECT DATA FROM DBO.COMMA2ROW(@partyid) ) ) OR (LEN(@partyid)<=2) ) \r\n";

                    }

                }
                if (strWorkType != "")
                {
                    // Appended without a trailing newline, so any GROUP BY or ORDER BY text starts
                    // right after the closing quote. The match is a substring test on the
                    // work-type GCM code.
                    strQuery = strQuery +  "and h.gcmcode like '%" + strWorkType + "%'" ;
                }
                {
                    // Only Type 1 aggregates, so only it gets GROUP BY. The column list must cover
                    // every non-aggregated column in its SELECT.
                    if (Type == 1)
                    {
                        strQuery = strQuery + @"group by f.partycode,f.partyname,e.partybranchcode,e.partybranchname,d.documentnumber,d.documentdate,d.referencenumber,d.referencedate,g.itemcode,g.itemname
";
                    }
                }
                // The ORDER BY is added only to Type 0 lists, the one read that is paged with
                // FirstNumber and MaxResult; counts leave it out.
                if (!Count)
                {
                    if (Type == 0)
                    {
                        strQuery = strQuery + @"order by f.partycode,e.partybranchcode,d.documentdate,d.documentnumber,g.itemcode,b.employeecode
" ;
                    }
                }
                // Plain text replacement fills the :employeeid and :partyid placeholders in the
                // Type 0 filters; the Type 1 text uses variables instead.
                strQuery = strQuery.Replace(":employeeid", strEmployeeIdFilter);
                strQuery = strQuery.Replace(":partyid", strPartyIdFilter);
                // The ts clause is removed before :ouid is replaced. With no OU list, time sheets
                // are therefore not limited by OU, and the pay-period fallback's LIKE pattern
                // becomes '%%'. Removal needs an exact textual match, so the clause text here must
                // stay identical to the query literal.
                if (strOUIdFilter.Trim() == "")
                {
                    strQuery = strQuery.Replace("and ib.ouid in (:ouid)", "");
                }
                strQuery = strQuery.Replace(":ouid", strOUIdFilter);
               // Type 0 takes its bounds from the pay period read earlier, written as dd-MMM-yyyy
               // with the invariant culture. This runs before the named-parameter pass, which
               // receives the criteria dates under the same names. With no matching pay period the
               // list is empty, reading row 0 throws, and the catch block rolls back and rethrows.
               if (Type == 0)
                {
                  strQuery = strQuery.Replace(":periodfromdate", IListPayPeriodDTO[0].PayPeriodFromDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                strQuery = strQuery.Replace(":periodtodate", IListPayPeriodDTO[0].PayPeriodToDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                }

                // Names and values are paired by position: criteria to date, criteria from date,
                // the SET lines, and the login's WorkPeriodId. For Type 1 this supplies the dates
                // and :replacefilter; for Type 0 the dates are already replaced and :periodid in
                // the pay-period fallback remains.
                String[] strparmname = { "periodtodate", "periodfromdate", "replacefilter","periodid" };
                object[] objparmvalue = { strtodate, strfromdate, strSetStatements,LoginDTO.WorkPeriodId };
                strQuery = iCommonFunctionalDAL.ChangedByNamedParam(strQuery, strparmname, objparmvalue);








                if (!Count)
                {
                    List<EmployeePendingTimeSheetDTO> EmployeePendingTimeSheetDTOs = null;
                    // Only the Type 0 list is paged; the other types read all rows by passing -1,
                    // -1.
                    if (Type == 0)
                    {
                        EmployeePendingTimeSheetDTOs = iGenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeePendingTimeSheetDTO>(strQuery, LoginDTO, FirstNumber, MaxResult);
                     }
                    else {
                        EmployeePendingTimeSheetDTOs = iGenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeePendingTimeSheetDTO>(strQuery, LoginDTO, -1, -1);
                     }
                    
                    


                    // Workflow history is read only when the result holds at most one row, so at
                    // most one extra query runs. With more rows, RejectedRemarks, UpdatedBy and
                    // UpdatedDateandTime are not set here.
                    if (Type == 0)
                    {
                        if (EmployeePendingTimeSheetDTOs.Count <= 1)
                        {
                            for (int i = 0; i < EmployeePendingTimeSheetDTOs.Count; i++)
                            {

                                // TimeSheetId is 0 when the posting has no sheet (the query's
                                // isnull), and -1 is treated the same way.
                                if (EmployeePendingTimeSheetDTOs[i].TimeSheetId != -1 && EmployeePendingTimeSheetDTOs[i].TimeSheetId != 0)
                                {
                                    // The history function receives user code NONE, the database
                                    // name, the object type TIMESHEETDTO and the time sheet id.
                                    // Sorting by SlNo descending puts the highest serial number at
                                    // index 0. COMMENTTIME is the comment date in style 6 with
                                    // spaces turned to hyphens, followed by hours and minutes.
                                    strQuery =
                                    @"SELECT PROC_INST_ID_,
            OBJECTID,
            DOCUMENTNUMBER,
            ASSIGNEE,
            STATUS,
            COMMENT,
            Replace(CONVERT (VARCHAR(20), CommentTime, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5), CommentTime, 108) as COMMENTTIME,
            SlNO 
		    FROM   Fnactivitihistory(':usercode', ':dbname', 'TIMESHEETDTO', :objectid)
		    ORDER  BY ObjectId,
                  Slno DESC
";

                                 

                                    strQuery = strQuery.Replace(":usercode", "NONE");
                                    strQuery = strQuery.Replace(":dbname", LoginDTO.DatabaseName);
                                    strQuery = strQuery.Replace(":objectid", EmployeePendingTimeSheetDTOs[i].TimeSheetId.ToString());


                                    // Runs through ExceuteSelectQueryForActiviti; the result
                                    // replaces any list left from an earlier row.
                                    CrewTimesheetActivitiHistoryDTO = iGenericLazyLoadingFrameDAL.ExceuteSelectQueryForActiviti<CrewTimesheetActivitiHistoryDTO>(strQuery, LoginDTO, -1, -1);

                                if (CrewTimesheetActivitiHistoryDTO.Count > 0)
                                {
                                    // Only a REJECTED status on the top entry, compared
                                    // case-insensitively, fills the three fields; any other status
                                    // clears them.
                                    if (CrewTimesheetActivitiHistoryDTO[0].STATUS.ToUpper() == "REJECTED")
                                    {

                                        // The assignee is uppercased and stripped of the database
                                        // name followed by "..". With database name PAY,
                                        // "pay..u01" becomes "PAY..U01" and then "U01", which is
                                        // matched against User.Code.
                                        string strCode = CrewTimesheetActivitiHistoryDTO[0].ASSIGNEE.ToUpper().Replace(LoginDTO.DatabaseName.ToUpper() + "..", "");

                                        // The first user whose Code equals the stripped assignee
                                        // supplies the display name; with no match, UpdatedBy is
                                        // left empty.
                                        IList<Evrenia.FrameworkDAL.Poco.User.User> MatchedUsers = iGenericLazyLoadingFrameDAL.GetCondition<Evrenia.FrameworkDAL.Poco.User.User>("Code", strCode, OperationType.Equal, LoginDTO, 0, 0);
                                        if (MatchedUsers.Count > 0)
                                        {
                                            EmployeePendingTimeSheetDTOs[i].UpdatedBy = MatchedUsers[0].Name;
                                        }
                                        else
                                        {
                                            EmployeePendingTimeSheetDTOs[i].UpdatedBy = "";
                                        }

                                        // The remarks and the time both come from the same top
                                        // history row.
                                        EmployeePendingTimeSheetDTOs[i].RejectedRemarks = CrewTimesheetActivitiHistoryDTO[0].COMMENT;
                                        EmployeePendingTimeSheetDTOs[i].UpdatedDateandTime = CrewTimesheetActivitiHistoryDTO[0].COMMENTTIME;


                                    }
                                    else
                                    {

                                        EmployeePendingTimeSheetDTOs[i].RejectedRemarks = "";
                                        EmployeePendingTimeSheetDTOs[i].UpdatedBy = "";
                                        EmployeePendingTimeSheetDTOs[i].UpdatedDateandTime = "";
                                    }

                                }
                                else
                                {

                                    // With no history entries, the fields become empty strings
                                    // rather than staying unset.
                                    EmployeePendingTimeSheetDTOs[i].RejectedRemarks = "";
                                    EmployeePendingTimeSheetDTOs[i].UpdatedBy = "";
                                    EmployeePendingTimeSheetDTOs[i].UpdatedDateandTime = "";
                                }
                                }
                                else
                                {
                                    // Rows without a time sheet also get empty strings, so callers
                                    // see the same shape for every row.
                                    EmployeePendingTimeSheetDTOs[i].RejectedRemarks = "";
                                    EmployeePendingTimeSheetDTOs[i].UpdatedBy = "";
                                    EmployeePendingTimeSheetDTOs[i].UpdatedDateandTime = "";
                                }
                            }
                     }
                    }
                    // When Type is 100000 and at most five rows came back, each row is marked for
                    // attachments. The stored attachment list is loaded once and matched in
                    // memory.
                    if (Type == 100000)
                    {
                        if (EmployeePendingTimeSheetDTOs.Count <= 5)
                        {
                            // Loaded once for the client with fixed arguments; each row then
                            // filters this same list.
                            List<AlfrescoAttachmentDTO> AlfrescoAttachmentDTOListinDB = iAlfrescodbDAL.AttachmentInDB(-1, -1397776239, LoginDTO.ClientId, LoginDTO);
                            for (int i = 0; i < EmployeePendingTimeSheetDTOs.Count; i++)
                            {
                                // An attachment belongs to the row when its ObjectId text equals
                                // TimeSheetId converted to a string. FindAll runs the delegate at
                                // once, while i still holds this row's index.
                                List<AlfrescoAttachmentDTO> AlfrescoAttachmentDTOListExisting = AlfrescoAttachmentDTOListinDB.FindAll(delegate (AlfrescoAttachmentDTO DTO)
                                {
                                    return DTO.ObjectId == (EmployeePendingTimeSheetDTOs[i].TimeSheetId).ToString();
                                });
                                // The flag reads 0 when at least one attachment matched and 1 when
                                // none did.
                                if (AlfrescoAttachmentDTOListExisting.Count > 0)
                                {
                                    EmployeePendingTimeSheetDTOs[i].IsAttachmentFound = 0;
                                }
                                else
                                {
                                    EmployeePendingTimeSheetDTOs[i].IsAttachmentFound = 1;
                                }

                            }
                        }
                    }

                    // Commit is called only on this list path, after all reads and enrichment are
                    // done.
                    iGenericLazyLoadingFrameDAL.Commit();
                    return EmployeePendingTimeSheetDTOs;


                }
                else
                {
                    // In count mode the method returns a one-element list whose only filled field
                    // is NumberOfRecords.
                    List<EmployeePendingTimeSheetDTO> IListEmployeePendingTimeSheetDTO = new List<EmployeePendingTimeSheetDTO>();
                    EmployeePendingTimeSheetDTO RecordEmployeePendingTimeSheetDTO = new EmployeePendingTimeSheetDTO();
                    int intCount = 0;
                    if (Type == 0)
                    {
                        // Type 0 counts by fetching every row through the plain generic DAL and
                        // taking the list length.
                        IList ilist=iGenericFrameDAL.ExceuteSelectQuery(strQuery, LoginDTO, -1, -1);
                        intCount = ilist.Count;
                    } else {
                        // Every other type asks TotalCountSql for the count; for Type 1 that count
                        // is the number of groups.
                        intCount = iGenericFrameDAL.TotalCountSql(strQuery, LoginDTO);
                     }
                    RecordEmployeePendingTimeSheetDTO.NumberOfRecords = intCount;
                    IListEmployeePendingTimeSheetDTO.Add(RecordEmployeePendingTimeSheetDTO);
                    return IListEmployeePendingTimeSheetDTO;

                }

            }
            catch (Exception e)
            {
                // Rolls back only if the lazy-loading DAL was created, because failures in
                // criteria validation happen before it exists. The exception then goes back to the
                // caller.
                if (iGenericLazyLoadingFrameDAL != null)
                    iGenericLazyLoadingFrameDAL.Rollback();
                throw e;
            }
            finally
            {
                // Only drops the references; nothing here calls Dispose or Close on these objects.
                iGenericLazyLoadingFrameDAL = null;
                iCommonFunctionalDAL = null;
                iGenericFrameDAL = null;
                iAlfrescodbDAL = null;
            }



        }
    }
}

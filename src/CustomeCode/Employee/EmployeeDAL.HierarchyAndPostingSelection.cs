/*
 * Builds and runs the SQL behind two employee views: a reporting-line hierarchy for a dashboard,
 * and the list of posting positions for one employee, with optional workflow comment history. Each
 * public method scans the criteria DTO for specific field names, turns their values into text, and
 * fills placeholders in an SQL template by string substitution before the query runs through a
 * generic NHibernate frame DAL. The Apply helpers map criteria field names to column expressions
 * through ApplyCriteria, and the posting list calls its helper twice: first with the request
 * criteria, then with the login's user criteria. The posting list runs in one lazy-loading session
 * that is committed on success and rolled back when an exception is caught.
 */
using System; 
using System.Collections.Generic; 
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction; 
using Evrenia.PayrollDAL.DTO.Employee; 
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.PayrollDAL.Poco;
using Evrenia.PayrollDAL.DTO.MonthlyAttendance;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
  public partial class EmployeeDAL : IEmployeeDAL
  {
    /// <summary>
    /// Returns employees as a recursive reporting tree: level-0 rows are chosen by the OU and
    /// reporting criteria, and each further level holds the employees reporting to a row of the
    /// level before, with deepest levels first.
    /// </summary>
    public List<EmployeeHierarchyDTO> GetEmployeeHierarchyDashboard(
      CriteriaDTO CriteriaDTO,
      LoginDTO LoginDTO)
    {
      IGenericFrameDAL genericFrameDal = new GenericNhibernateFrameDAL();
      ICommonFunctionFrameDAL commonFunctionFrameDal = new CommonFunctionFrameDAL();
      try
      {
        string Sql = "";
        string Ouid = "";
        string ReportTo = "";
        string EmployeeIds = "";
        // With null criteria all three filters stay empty, so the anchor falls back to employees
        // whose reportingtoemployeeid is -1. Field names are matched case-insensitively, and a
        // later match overwrites an earlier one.
        if (CriteriaDTO != null)
        {
          for (int index1 = 0; index1 < CriteriaDTO.SectionCriteriaList.Count; ++index1)
          {
            for (int index2 = 0; index2 < CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList.Count; ++index2)
            {
              if (CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldName.ToLower() == "ouid".ToLower())
                Ouid = Convert.ToString(CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldValue);
              if (CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldName.ToLower() == "reportingtoemployeeid".ToLower())
              {
                // One reportingtoemployeeid value feeds two filters: it picks the level-0
                // employees themselves and also limits how far the recursion may go below them.
                ReportTo = Convert.ToString(CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldValue);
                EmployeeIds = Convert.ToString(CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldValue);
              }
            }
          }
        }
        // Level 0 sets ParentId to -1, and the recursive part adds 1 per step by joining
        // a.reportingtoemployeeid to the previous level's employeeid. Both parts also join
        // department, designation and, at level 0, the parent employee row, so an employee without
        // those matches drops out. The final select also joins MEMPLOYEE and MUSER for the admin
        // reporting-to user. :replacefields and :replaceemployeeid sit in the anchor, and
        // :reportto sits in the recursive member.
        Sql = ";with cte as \r\n( \r\nselect \r\n0 as Elevel,  a.employeeid as EmployeeId,a.employeecode as EmployeeCode,a.employeename as EmployeeName ,\r\n -1 as ParentId , p.employeecode as ParentCode, p.employeename as ParentName, q.GCMNAME as Designation, r.DEPARTMENTNAME as Department, a.DEFAULTIMAGEID as EmployeePhoto,a.THUMBNAIL\r\n,a.PRIMARYEMAILID,A.PRIMARYMOBILE, a.BLOODGROUP,a.FATHERNAME\r\nfrom \r\n memployee a, \r\nmemployee p,\r\nmgcm q,\r\nMDEPARTMENT r\r\nwhere\r\na.employeestatus in (0)\r\nand a.reportingtoemployeeid = p.employeeid\r\nand a.DEPARTMENTID=r.DEPARTMENTID\r\nand a.DESIGNATIONID=q.GCMID\r\n:replacefields\r\n:replaceemployeeid\r\nunion all\r\nselect\r\nelevel+1 as Elevel,  a.employeeid as EmployeeId ,a.employeecode as EmployeeCode,a.employeename as EmployeeName ,  p.employeeid as ParentId  , p.employeecode as ParentCode, p.employeename as ParentName, q.GCMNAME as Designation, r.DEPARTMENTNAME as Department, a.DEFAULTIMAGEID as EmployeePhoto,a.THUMBNAIL\r\n,a.PRIMARYEMAILID,A.PRIMARYMOBILE, a.BLOODGROUP,a.FATHERNAME\r\nfrom\r\ncte p,\r\nmemployee a,\r\nMDEPARTMENT r,\r\nMGCM q\r\nwhere\r\na.employeestatus in (0)\r\nand a.reportingtoemployeeid = p.employeeid\r\nand a.reportingtoemployeeid <> -1\r\nand a.DEPARTMENTID=r.DEPARTMENTID\r\nand a.DESIGNATIONID=q.GCMID\r\n:reportto\r\n)\r\nselect\r\na.Elevel,  a.EmployeeId, a.EmployeeCode, a.EmployeeName ,\r\na.ParentId ,  a.ParentCode,  a.ParentName, a.Designation, a.Department, a.EmployeePhoto,a.THUMBNAIL AS ThumbNail\r\n,a.PRIMARYEMAILID as PrimaryEmailId,a.PRIMARYMOBILE as PrimaryMobile, a.BLOODGROUP as BloodGroup,a.FATHERNAME as FatherName,\r\nC.USERID as AdminReportingToId,C.USERCODE as AdminReportingToCode,C.USERNAME as AdminReportingToName\r\nfrom\r\ncte a, MEMPLOYEE b , muser c\r\nwhere 1=1\r\nand a.EmployeeId=b.EMPLOYEEID\r\nand b.ADMINREPORTINGTOID= c.userid\r\norder by\r\na.elevel desc\r\n";
        // Anchor filter by precedence: an OU list wins, an employee list clears this slot, and
        // with neither only top-level employees (reportingtoemployeeid = -1) qualify.
        if (Ouid != "")
        {
          Sql = Sql.Replace(":replacefields", "and a.WORKOUID in(" + EmployeeDAL.ToValidatedIdList(Ouid) + ")");
        }
        else if (EmployeeIds != "")
        {
          Sql = Sql.Replace(":replacefields", "");
        }
        else
        {
          Sql = Sql.Replace(":replacefields", "and a.reportingtoemployeeid = -1");
        }
        // Caps the recursion at two levels. For example, with "12,15": level 1 passes because its
        // manager is 12 or 15, and level 2 passes because its manager reports to 12 or 15. Level 3
        // fails both tests, so the tree ends at Elevel 2. With no value here, the recursion runs
        // down the whole subtree.
        if (ReportTo != "")
        {
          string ReportToIds = EmployeeDAL.ToValidatedIdList(ReportTo);
          Sql = Sql.Replace(":reportto", "and ( a.REPORTINGTOEMPLOYEEID in(" + ReportToIds + ")  or a.reportingtoemployeeid in (select EMPLOYEEID from MEMPLOYEE where reportingtoemployeeid in (" + ReportToIds + ")) )");
        }
        else
        {
          Sql = Sql.Replace(":reportto", "");
        }

        // With ids such as "12,15", the anchor becomes "and a.employeeid in(12,15)". Without them
        // it keeps only top-level employees, and this adds to any OU filter set above.
        if (EmployeeIds != "")
        {
          Sql = Sql.Replace(":replaceemployeeid", "and a.employeeid in(" + EmployeeDAL.ToValidatedIdList(EmployeeIds) + ")");
        }
        else
        {
          Sql = Sql.Replace(":replaceemployeeid", "and a.reportingtoemployeeid = -1");
        }
        return genericFrameDal.ExceuteSelectQuery<EmployeeHierarchyDTO>(Sql, LoginDTO, -1, -1, (EventLogDTO) null);
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        genericFrameDal = null;
        commonFunctionFrameDal = null;
      }
    }

    /// <summary>
    /// Splits on commas, trims each piece and parses it as a long, then rejoins the canonical
    /// numbers, so only digits and minus signs reach an IN list. For example, " 7, 007 ,12" becomes
    /// "7,7,12". An empty piece, as from "1,2,", or any non-numeric piece throws ArgumentException.
    /// Callers pass only non-empty strings.
    /// </summary>
    private static string ToValidatedIdList(string Ids)
    {
      string[] parts = Ids.Split(',');
      for (int index = 0; index < parts.Length; ++index)
      {
        long id;
        if (!long.TryParse(parts[index].Trim(), out id))
          throw new ArgumentException("Invalid id list.");
        parts[index] = id.ToString();
      }
      return string.Join(",", parts);
    }

    /// <summary>
    /// Maps the criteria field OUId onto a.WORKOUID through ApplyCriteria. Null criteria return the
    /// SQL unchanged.
    /// </summary>
    public string ApplyGetEmployeeOULevel(
      string Sql,
      CriteriaDTO CriteriaDTO,
      LoginDTO LoginDTO)
    {
      ICommonFunctionFrameDAL functionFrameDal = new CommonFunctionFrameDAL();
      try
      {
        if (CriteriaDTO != null)
          Sql = functionFrameDal.ApplyCriteria(Sql, new string[,]
          {
            {
              "OUId",
              "a.WORKOUID"
            }
          }, CriteriaDTO, LoginDTO);
        return Sql;
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        functionFrameDal = null;
      }
    }

    /// <summary>
    /// Lists the posting positions of one required employee, either as dated hitches with timesheet
    /// status or, when frominventory is given, as distinct document details. With isdrilldown 0 it
    /// also attaches workflow comments per row.
    /// </summary>
    public List<EmployeePostingSelectListDTO> EmployeePostingSelectionList(
      int FirstNumber,
      int MaxResult,
      CriteriaDTO CriteriaDTO,
      LoginDTO LoginDTO)
    {
      IGenericLazyLoadingFrameDAL lazyLoadingFrameDal = null;
      ICommonFunctionFrameDAL functionFrameDal = new CommonFunctionFrameDAL();
      List<CrewTimesheetActivitiHistoryDTO> activitiHistoryDtoList = null;
      try
      {
        // These defaults span every date when no from/to date or pay period is given. Dates from
        // epoch criteria come out as yyyy/MM/dd, and pay-period dates as dd-MMM-yyyy. Each is
        // placed inside quotes in the SQL.
        string Periodfromdate = "01-Jan-1899";
        
        string Periodtodate = "31-Dec-9999";
        // -1 marks a value as not given. Isdrilldown defaults to 1, which applies the hitch status
        // filter below.
        int Ouid = -1;
        int Employeeid = -1;
        int Frominventory = -1;
        int Payperiodid = -1;
        string Searchquery = "";
        int Isdrilldown = 1;
        if (CriteriaDTO != null)
        {
          for (int index1 = 0; index1 < CriteriaDTO.SectionCriteriaList.Count; ++index1)
          {
            for (int index2 = 0; index2 < CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList.Count; ++index2)
            {
              // Names are compared with lowercase literals. Convert.ToInt32 and Convert.ToInt64
              // throw on non-numeric values, and that exception takes the catch path.
              if (CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldName.ToLower() == "ouid")
                Ouid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldValue);
              if (CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldName.ToLower() == "employeeid")
                Employeeid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldValue);
              if (CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldName.ToLower() == "frominventory")
                Frominventory = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldValue);
              if (CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldName.ToLower() == "fromdate")
                Periodfromdate = functionFrameDal.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
              if (CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldName.ToLower() == "todate")
                Periodtodate = functionFrameDal.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
              // Doubling single quotes lets the search text sit inside the quoted LIKE literals
              // added later.
              if (CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldName.ToLower() == "searchquery")
                Searchquery = Convert.ToString(CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldValue).Replace("'", "''");
              if (CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldName.ToLower() == "isdrilldown")
                Isdrilldown = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldValue);
              if (CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldName.ToLower() == "payperiodid")
                Payperiodid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[index1].AttributesCriteriaList[index2].FieldValue);
            }
          }
        }
        // This check runs before the session is created, so the catch sees a null session and
        // skips Rollback.
        if (Employeeid == -1)
          throw new MethodNotAllowedException("Employee must be selected..");
        lazyLoadingFrameDal = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
        // A pay period replaces the date criteria only when isdrilldown is not 0. With 0, the
        // period is still loaded, but the criteria or default dates stay.
        if (Payperiodid != -1)
        {
          PayPeriod payPeriod = lazyLoadingFrameDal.Get<PayPeriod>(Payperiodid, LoginDTO, (EventLogDTO) null);
          if (Isdrilldown != 0)
          {
            Periodfromdate = payPeriod.FromDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            Periodtodate = payPeriod.ToDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
          }
        }
        string Sql;
        // When frominventory is not given, this builds the dated hitch list. Any other value takes
        // the inventory branch below.
        if (Frominventory == -1)
        {
          // Keeps hitches overlapping the period (toDATE >= from and FROMDATE <= to) and clips
          // them into DRFrom/DRTo. For example, a hitch from 05-Jan to 20-Feb with period 01-Feb
          // to 28-Feb gives DRFrom 01-Feb and DRTo 20-Feb. The first OUTER APPLY takes one
          // daily-attendance timesheet inside that clipped window, and the second looks up its
          // monthly status. A missing timesheet yields TimeSheetId -1 and status 0. An :ouid of -1
          // accepts any OU. HitchStatus compares the hitch dates with today's date.
          Sql = "SELECT\r\na.POSTINGPOSITIONID as PostingPositionId,\r\na.REFERENCEID as PostingReferenceId,\r\nCASE a.POSTINGSTATUS WHEN 0 THEN 'Planned' WHEN 1 THEN 'Approved' WHEN 2 THEN 'In Progress' WHEN 3 THEN 'Closed' WHEN 4 THEN 'Hold'  WHEN 5 THEN 'Drop' END as PostingPositionStatus,\r\na.MMDETAILID as MMDetailId,\r\nf.PARTYID as PartyId,\r\nf.PARTYCODE as PartyCode,\r\nf.PARTYNAME as PartyName,\r\ng.PARTYBRANCHID as PartyBranchId,\r\ng.PARTYBRANCHCODE as PartyBranchCode,\r\ng.PARTYBRANCHNAME as PartyBranchName,\r\ne.GCMID as WorkTypeId,\r\ne.GCMCODE as WorkTypeCode,\r\ne.GCMNAME as WorkTypeName,  \r\na.HITCHSLNO as HitchSlNo,\r\na.FROMDATE as  HitchStart,\r\na.TODATE  as   HitchEnd,\r\na.remarks as Remarks, \r\nc.OUID as OUId, \r\nmou.ORGANIZATIONUNITCODE as OUCode, \r\nCASE when a.FROMDATE >= ':periodfromdate' then  a.FROMDATE else ':periodfromdate' end as  DRFrom,  \r\nCASE when a.todate   >= ':periodtodate' then  ':periodtodate' else a.todate end as  DRTo,\r\nC.DocumentNumber as DocumentNumber,\r\nC.REFERENCENUMBER as ReferenceNumber,\r\nC.DOCUMENTDATE as DocumentDate,\r\npbaddcountry.CountryId as CountryId,\r\npbaddcountry.CountryName as CountryName,\r\nemployee.EmployeeId as EmployeeId,\r\nemployee.EmployeeCode as EmployeeCode,\r\nemployee.EmployeeName as EmployeeName,\r\nshiftpatt.SHIFTPATTERNID as RotationId,\r\nshiftpatt.SHIFTPATTERNNAME as RotationName,\r\nallocation.AllocationId  as ProjectId,\r\nallocation.DESCRIPTION as ProjectName,\r\nCASE when CAST (getdate() as DATE)>=a.FROMDATE and CAST (getdate() as DATE)<=a.TODATE then 'CURRENT'\r\n else CASE when a.TODATE>CAST (getdate() as DATE) then 'FUTURE' else 'PREVIOUS' end \r\n end as  HitchStatus\r\n ,isnull(timesheet.timesheetId,-1) as TimeSheetId,\r\n isnull(monthlystatus.status,0) as TimeSheetStatus\r\nfrom\r\nTpostingPosition a\r\nouter apply(\r\n     Select top(1)timesheetid from Tdailyattendance dailyatt\r\n    where 1=1\r\n    and dailyatt.EmployeeId=a.EmployeeId\r\n    and dailyatt.MMDETAILID=a.MMDETAILID \r\n    and dailyatt.PostingpositionId=a.PostingpositionId \r\n    and dailyatt.ATTENDANCEDATE>= CASE when a.FROMDATE >= ':periodfromdate' then  a.FROMDATE else ':periodfromdate' end\r\n    and dailyatt.ATTENDANCEDATE<= CASE when a.todate   >= ':periodtodate' then  ':periodtodate' else a.todate end \r\n      )timesheet \r\n outer apply(select top(1) status from Tmonthlyattendance monthly where monthly.TimeSheetId=ISnull(timesheet.timesheetid,-1))monthlystatus,\r\nTMMDETAIL b,\r\nTMMHEAD c,\r\nmitem d ,\r\nMGCM e,\r\nMPARTY f,\r\nMPARTYBRANCH g,\r\nMADDRESS pbadd,\r\nMCOUNTRY pbaddcountry,\r\nMEmployee employee,\r\nMSHIFTPATTERN shiftpatt,MORGANIZATIONUNIT mou,\r\nMALLOCATION allocation\r\nwhere\r\n     a.MMDETAILID = b.DOCUMENTDETAILID\r\nand  b.DOCUMENTID = c.DOCUMENTID\r\nand  mou.OUID = c.OUID\r\nand  b.ITEMID     = d.ITEMID\r\nand  d.itemcode   = e.GCMCODE\r\nand  c.PARTYID       = f.partyid\r\nand  c.PARTYBRANCHID = g.partybranchid\r\nand  e.GCMTYPEID=-1399999995 \r\nand  ( (c.ouid = :ouid  and :ouid <>-1) or   (:ouid=-1)  )\r\nand  a.EMPLOYEEID  =   :employeeid\r\nand  a.toDATE >= ':periodfromdate'\r\nand  a.FROMDATE <= ':periodtodate'\r\nand  g.DEFAULTADDRESSID=pbadd.AddressId\r\nand  pbadd.COUNTRYID=pbaddcountry.COUNTRYID\r\nand  a.EmployeeId=employee.EmployeeId\r\n    :hitchstatus\r\nand  a.SHIFTPATTERNID=shiftpatt.SHIFTPATTERNID\r\nand  b.AllocationId=allocation.AllocationId\r\n";
          // Date, OU and employee placeholders are filled here. The :hitchstatus marker is filled
          // separately just below.
          Sql = functionFrameDal.ChangedByNamedParam(Sql, 
          new string[5]
          {
            "periodfromdate",
            "periodtodate",
            "ouid",
            "employeeid",
            "searchquery"
          }, 
          new object[5]
          {
            Periodfromdate,
            Periodtodate,
            Ouid,
            Employeeid,
            Searchquery
          });
          // With isdrilldown 1, Hold (4) rows are dropped, and Drop (5) rows stay only when a
          // timesheet was found. The CASE yields the timesheet id, or -1 when there is none, and
          // every other status yields a constant that is not -1. Any other isdrilldown value adds
          // no status filter. The trailing "--" text is an SQL line comment, which ends at the
          // line break that follows the marker in the template.
          Sql = Isdrilldown != 1 ? 
          Sql.Replace(":hitchstatus", "")
          : 
          Sql.Replace(":hitchstatus", "and a.POSTINGSTATUS not in(4)  and case when a.POSTINGSTATUS =5 then  isnull(timesheet.timesheetId,-1) else -1900000000 end <>-1 ---4-HOLD");
          
          // Request criteria go first, then the login's stored user criteria. Null criteria leave
          // the SQL unchanged.
          Sql = this.ApplyEmployeePostingSelectionList(Sql, CriteriaDTO, LoginDTO);
          Sql = this.ApplyEmployeePostingSelectionList(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
          // The search matches party, branch, work type, country, or the year of the clipped
          // dates. The added text has fresh placeholders, so substitution runs again.
          if (Searchquery != "")
          {
            Sql += "\r\n and (f.PARTYNAME like '%:searchquery%' or g.PARTYBRANCHNAME like '%:searchquery%' or e.GCMNAME like '%:searchquery%' or pbaddcountry.CountryName like '%:searchquery%' or YEAR(CASE when a.FROMDATE >= ':periodfromdate' then  a.FROMDATE else ':periodfromdate' end) like '%:searchquery%' or YEAR(CASE when a.todate   >= ':periodtodate' then  ':periodtodate' else a.todate end) like '%:searchquery%')";
            Sql = functionFrameDal.ChangedByNamedParam(Sql, new string[5]
            {
              "periodfromdate",
              "periodtodate",
              "ouid",
              "employeeid",
              "searchquery"
            }, new object[5]
            {
              Periodfromdate,
              Periodtodate,
              Ouid,
              Employeeid,
              Searchquery
            });
          }
          // Appended last so that every filter above sits before it, which puts the newest hitch
          // first.
          Sql += "\r\n  ORDER by  a.FROMDATE desc";
          
        }
        else
        {
          // The inventory branch has no date range and no timesheet columns. DISTINCT folds the
          // postings of one document detail into one row, and Hold and Drop postings are always
          // excluded.
          Sql = "SELECT\r\ndistinct a.MMDETAILID as MMDetailId,\r\nf.PARTYID as PartyId,\r\nf.PARTYCODE as PartyCode,\r\nf.PARTYNAME as PartyName,\r\ng.PARTYBRANCHID as PartyBranchId,\r\ng.PARTYBRANCHCODE as PartyBranchCode,\r\ng.PARTYBRANCHNAME as PartyBranchName,\r\ne.GCMID as WorkTypeId,\r\ne.GCMCODE as WorkTypeCode,\r\ne.GCMNAME as WorkTypeName,  \r\nC.DocumentNumber as DocumentNumber,\r\nC.REFERENCENUMBER as ReferenceNumber,\r\npbaddcountry.CountryId as CountryId,\r\npbaddcountry.CountryName as CountryName,\r\nemployee.EmployeeId as EmployeeId,\r\nemployee.EmployeeCode as EmployeeCode,\r\nemployee.EmployeeName as EmployeeName,\r\nshiftpatt.SHIFTPATTERNID as RotationId,\r\nshiftpatt.SHIFTPATTERNNAME as RotationName,\r\nallocation.AllocationId  as ProjectId,\r\nallocation.AllocationName as ProjectName\r\nfrom\r\nTpostingPosition a,\r\nTMMDETAIL b,\r\nTMMHEAD c,\r\nmitem d ,\r\nMGCM e,\r\nMPARTY f,\r\nMPARTYBRANCH g,\r\nMADDRESS pbadd,\r\nMCOUNTRY pbaddcountry,\r\nMEmployee employee,\r\nMSHIFTPATTERN shiftpatt,\r\nMALLOCATION allocation\r\nwhere\r\n     a.MMDETAILID = b.DOCUMENTDETAILID\r\nand  b.DOCUMENTID = c.DOCUMENTID\r\nand  b.ITEMID     = d.ITEMID\r\nand  d.itemcode   = e.GCMCODE\r\nand  c.PARTYID       = f.partyid\r\nand  c.PARTYBRANCHID = g.partybranchid\r\nand  e.GCMTYPEID=-1399999995 \r\nand  ( (c.ouid = :ouid  and :ouid <>-1) or   (:ouid=-1)  )\r\nand  a.EMPLOYEEID  =   :employeeid\r\nand  g.DEFAULTADDRESSID=pbadd.AddressId\r\nand  pbadd.COUNTRYID=pbaddcountry.COUNTRYID\r\nand  a.EmployeeId=employee.EmployeeId\r\n and a.POSTINGSTATUS not in(4,5)---4-HOLD,5-DROP\r\nand  a.SHIFTPATTERNID=shiftpatt.SHIFTPATTERNID\r\nand  b.AllocationId=allocation.AllocationId\r\n";
          
          // This template has no date placeholders, so only OU and employee are filled. The search
          // clause below still needs the dates, which is why it substitutes all five names.
          Sql = functionFrameDal.ChangedByNamedParam(Sql, 
          new string[3]
          {
            "ouid",
            "employeeid",
            "searchquery"
          }, 
          new object[3]
          {
            Ouid,
            Employeeid,
            Searchquery
          });

          Sql = this.ApplyEmployeePostingSelectionList(Sql, CriteriaDTO, LoginDTO);
          Sql = this.ApplyEmployeePostingSelectionList(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
          if (Searchquery != "")
          {
            Sql += "\r\n and (f.PARTYNAME like '%:searchquery%' or g.PARTYBRANCHNAME like '%:searchquery%' or e.GCMNAME like '%:searchquery%' or pbaddcountry.CountryName like '%:searchquery%' or YEAR(CASE when a.FROMDATE >= ':periodfromdate' then  a.FROMDATE else ':periodfromdate' end) like '%:searchquery%' or YEAR(CASE when a.todate   >= ':periodtodate' then  ':periodtodate' else a.todate end) like '%:searchquery%')";
            Sql = functionFrameDal.ChangedByNamedParam(Sql, new string[5]
            {
              "periodfromdate",
              "periodtodate",
              "ouid",
              "employeeid",
              "searchquery"
            }, new object[5]
            {
              Periodfromdate,
              Periodtodate,
              Ouid,
              Employeeid,
              Searchquery
            });
          }
        }
        // FirstNumber and MaxResult page the result, so any later history lookup covers only this
        // page.
        List<EmployeePostingSelectListDTO> EmployeePostingSelectListDTOs = lazyLoadingFrameDal.ExceuteSelectQuery<EmployeePostingSelectListDTO>(Sql, LoginDTO, FirstNumber, MaxResult, (EventLogDTO) null);
        // Only isdrilldown 0 attaches the workflow history, and it needs a second query against
        // the workflow tables.
        if (Isdrilldown == 0)
        {
          string TimeSheetIds = "";
          // Builds a comma list of TimeSheetId values, including -1 for rows without a timesheet.
          // For example, 41, -1 and 57 give "41,-1,57", with no trailing comma because the last
          // item skips it.
          List<EmployeePostingSelectListDTO> all = EmployeePostingSelectListDTOs.FindAll(DTO => DTO.PostingPositionId != -1);
          for (int index = 0; index < all.Count; ++index)
          {
            if (index == all.Count - 1)
              TimeSheetIds = TimeSheetIds + all[index].TimeSheetId.ToString();
            else
              TimeSheetIds = TimeSheetIds + all[index].TimeSheetId.ToString() + ",";
          }
          // An empty list skips the history query, so "in()" never reaches the database.
          if (TimeSheetIds != "")
          {
            // Keeps Activiti process instances whose DATABASENAME variable equals the current
            // database and whose TYPE is TIMESHEETDTO. It pivots their OBJECTID and DOCUMENTNUMBER
            // variables and joins each comment. Comments are numbered per OBJECTID by comment id
            // and listed with the highest number first.
            Sql = "SELECT A.PROC_INST_ID_ as PROC_INST_ID_,\r\n                Max(CASE\r\n                      WHEN A.NAME_ = 'OBJECTID' THEN A.TEXT_\r\n                    END)                                                                                             AS OBJECTID,\r\n                Max(CASE\r\n                        WHEN A.NAME_ = 'DOCUMENTNUMBER' THEN A.TEXT_\r\n                    END)                                                                                             AS DOCUMENTNUMBER,\r\n                C.USER_ID_                                                                                           AS ASSIGNEE,\r\n                C.ACTION_                                                                                            AS STATUS,\r\n                C.Message_                                                                                           AS COMMENT,\r\n                Replace(CONVERT (VARCHAR(20), C.TIME_, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5), C.TIME_, 108)     AS COMMENTTIME ,                                                                                        \r\n                Row_number() OVER (partition BY Max(CASE WHEN A.NAME_ = 'OBJECTID' THEN A.TEXT_ END) ORDER BY C.ID_) SlNO\r\n         FROM   ACT_HI_VARINST A,\r\n                (SELECT A.PROC_INST_ID_\r\n                 FROM   ACT_HI_VARINST A,\r\n                        (SELECT PROC_INST_ID_\r\n                         FROM   ACT_HI_VARINST\r\n                         WHERE  NAME_ IN( 'DATABASENAME' )\r\n                                AND TEXT_ = ':dbname')B\r\n                 WHERE  A.PROC_INST_ID_ = B.PROC_INST_ID_\r\n                        AND A.NAME_ IN( 'TYPE' )\r\n                        AND A.TEXT_ = 'TIMESHEETDTO')SUB,\r\n                ACT_HI_COMMENT C\r\n         WHERE  A.PROC_INST_ID_ = SUB.PROC_INST_ID_\r\n                AND A.NAME_ IN( 'OBJECTID', 'DOCUMENTNUMBER' )\r\n                AND A.PROC_INST_ID_ = C.PROC_INST_ID_\r\n               AND C.USER_ID_ = CASE\r\n                                   WHEN ':usercode' <> 'NONE' THEN ':dbname' + '..' + ':usercode'\r\n                                   ELSE C.USER_ID_\r\n                                 END\r\n         and  (CASE\r\n                      WHEN A.NAME_ = 'OBJECTID' THEN A.TEXT_\r\n                    END) in(:objectids)\r\n\r\n         GROUP  BY A.PROC_INST_ID_,\r\n                   C.ID_,\r\n                   C.USER_ID_,\r\n                   C.ACTION_,\r\n                   C.Message_,\r\n                   C.TIME_ \r\n          ORDER  BY ObjectId,\r\n                   Slno DESC \r\n";
            // With "NONE", the CASE test ('NONE' <> 'NONE') is false, so USER_ID_ is compared with
            // itself and no user filter applies.
            Sql = Sql.Replace(":usercode", "NONE");
            Sql = Sql.Replace(":dbname", LoginDTO.DatabaseName);
            // The ids are unquoted integers inserted into an IN list compared with the OBJECTID
            // text.
            Sql = Sql.Replace(":objectids", TimeSheetIds);
            activitiHistoryDtoList = lazyLoadingFrameDal.ExceuteSelectQueryForActiviti<CrewTimesheetActivitiHistoryDTO>(Sql, LoginDTO, -1, -1, (EventLogDTO) null);
            // Each row gets its own list, possibly empty, of the history entries whose OBJECTID
            // text equals its TimeSheetId. FindAll runs at once, so the lambda reads the current
            // i.
            for (int i = 0; i < EmployeePostingSelectListDTOs.Count; ++i)
            {
              List<CrewTimesheetActivitiHistoryDTO> allocationHistoryDtoList = activitiHistoryDtoList.FindAll(DTO => DTO.OBJECTID == EmployeePostingSelectListDTOs[i].TimeSheetId.ToString());
              EmployeePostingSelectListDTOs[i].CrewTimesheetActivitiHistoryDTOs = allocationHistoryDtoList;
            }
          }
          
        }
        // The session is committed even though this path only reads. Any caught exception rolls
        // back an opened session and is rethrown.
        lazyLoadingFrameDal.Commit();
        return EmployeePostingSelectListDTOs;
      }
      catch (Exception ex)
      {
        if (lazyLoadingFrameDal != null)
          lazyLoadingFrameDal.Rollback();
        throw ex;
      }
      finally
      {
        lazyLoadingFrameDal = null;
        functionFrameDal = null;
      }
    }

    /// <summary>
    /// Maps five criteria names to columns through ApplyCriteria. Aliases f, a and b mean the same
    /// tables in both posting templates, so both branches share this helper. Null criteria, such as
    /// a login without user criteria, return the SQL unchanged.
    /// </summary>
    public string ApplyEmployeePostingSelectionList(
      string Sql,
      CriteriaDTO CriteriaDTO,
      LoginDTO LoginDTO)
    {
      ICommonFunctionFrameDAL functionFrameDal = new CommonFunctionFrameDAL();
      try
      {
        if (CriteriaDTO != null)
          Sql = functionFrameDal.ApplyCriteria(Sql, 
          new string[5, 2]
          {
            {
              "PartyId",
              "f.PARTYID"
            },
            {
              "PartyCode",
              "f.PARTYCODE"
            },
            {
              "PartyName",
              "f.PARTYNAME"
            },
            {
              "PostingPositionId",
              " a.POSTINGPOSITIONID"
            },
            {
              "MMDId",
              " b.DOCUMENTDETAILID"
            }
          }, CriteriaDTO, LoginDTO);
       

        return Sql;
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        functionFrameDal = null;
      }
    }
  }
}

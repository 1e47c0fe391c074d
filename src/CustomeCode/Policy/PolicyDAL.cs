/*
 * Builds and runs raw SQL for policy reports and picklists. These are a flat master report of
 * policies with their versions and amounts, the amount an employee is eligible for under an
 * activity on a date, mode or vehicle-type picklists drawn from that same eligibility result, and
 * a policy version picklist. Each public method reads its filter values from a CriteriaDTO and
 * writes them into SQL text. It runs most of that text on a GenericNhibernateLazyLoadingFrameDAL
 * opened for the caller's LoginDTO, and on any exception rolls that DAL back and rethrows. When
 * Count is true, a method returns a one-element list whose NumberOfRecords holds the row total
 * instead of the rows. The eligibility and picklist methods share one T-SQL batch that fills the
 * session temp table #temp, and later statements on the same DAL instance read from it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.StringPoolClass;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.GenericClassDAL;

using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Gcm;

using Evrenia.PayrollDAL.DTO.Policy;
using Jallario.PayrollDAL.CustomeCode.Policy;

namespace Evrenia.PayrollDAL.CustomeCode.Policy
{
    /// <summary>
    /// The class has no fields, so each call creates its own DAL objects and no state carries over
    /// between calls.
    /// </summary>
    public class PolicyDAL: IPolicyDAL
    {
        #region PolicyMasterReport
        /// <summary>
        /// Returns one page of the flat policy report, or, when Count is true, a single DTO
        /// carrying the total row count. The request's criteria and the user's own criteria are
        /// both applied, so they narrow the result together.
        /// </summary>
        public List<PolicyMasterReportDTO> GetPolicyMasterReport(int FirstNumber, int
            MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionDAL =
                new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL IGenericLazyLoadingDAL = null;
            IGenericFrameDAL genericFrameDAL =
                new GenericNhibernateFrameDAL();

            try
            {
                // The builder comes from a shared pool and is handed back with Return in both
                // success branches before the method returns.
                StringBuilder Sb = StringPool.Pool.Get();

                // The lazy-loading DAL is created inside the try, so the catch block can find it
                // still null if construction fails and then skips the rollback.
                IGenericLazyLoadingDAL =
                    new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                if (!Count)
                {
                    // A flag of 0 on the activity is shown as 'Yes' and any other value as 'No'.
                    // For example, iscityclass = 0 yields CityClassBased = 'Yes'. The inner joins
                    // to mactivity and to the four mgcm rows drop any detail row whose head,
                    // grade, city class, mode or vehicle type id has no match. The WHERE 1 = 1
                    // lets the appended criteria all start with AND.
                    Sb.Append(@" select 
        a.policyid as PolicyId,
            a.policycode AS PolicyCode,
       a.policyname AS PolicyName,
       a.policydescription AS PolicyDescription,
       b.fromdate AS FromDate,
       b.remarks VersionRemarks,
       d.activitycode Code,
       d.activityname NAME,
       CASE d.iscityclass
         WHEN 0 THEN 'Yes'
         ELSE 'No'
       END CityClassBased,
       CASE d.isgrade
         WHEN 0 THEN 'Yes'
         ELSE 'No'
       END GradeBased,
       CASE d.isdistance
         WHEN 0 THEN 'Yes'
         ELSE 'No'
       END KMBased,
       CASE d.istravel
         WHEN 0 THEN 'Yes'
         ELSE 'No'
       END TravelRelated,
       CASE d.ismode
         WHEN 0 THEN 'Yes'
         ELSE 'No'
       END ModeofTravel,
       CASE d.isvehicletype
         WHEN 0 THEN 'Yes'
         ELSE 'No'
       END VehicleTypeBased,
       e.gcmcode Grade,
       e.gcmname Gradename,
       f.gcmcode CityClass,
       f.gcmname CityClassName,
       g.gcmcode ModeofTravelCode,
       g.gcmname ModeofTravelName,
       h.gcmcode VehicleType,
       h.gcmname VehicleTypeName,
       c.amount AS Amount,
       c.remarks AS Remarks
    from   mpolicy a
       JOIN mpolicyversion b
         ON(a.policyid = b.policyid)
       JOIN mpolicyversiondetail c
         ON(b.policyversionid = c.policyversionid)
       JOIN mactivity d
         ON(c.headid = d.activityid)
       JOIN mgcm e
         ON(c.salarygradeid = e.gcmid)
       JOIN mgcm f
         ON(c.cityclassid = f.gcmid)
       JOIN mgcm g
         ON(c.modeid = g.gcmid)
       JOIN mgcm h
         ON(c.vehicletypeid = h.gcmid)
    WHERE  1 = 1
 
");
                }
                else
                {
                    // The count query joins only mpolicy, mpolicyversion and mpolicyversiondetail.
                    // Every column that ApplyPolicyMasterReport maps lives on aliases a, b or c,
                    // so the same criteria text fits both query shapes.
                    Sb.Append(@" select 
        count (a.policyid )as PolicyId
    from   mpolicy a
       JOIN mpolicyversion b
         ON(a.policyid = b.policyid)
       JOIN mpolicyversiondetail c
         ON(b.policyversionid = c.policyversionid)
    WHERE  1 = 1
");
                }

                // The request criteria are applied first, then the criteria attached to the login.
                // Each call returns the same builder with more conditions appended, and a null
                // criteria object adds nothing.
                Sb = ApplyPolicyMasterReport(Sb, CriteriaDTO, LoginDTO);
                Sb = ApplyPolicyMasterReport(Sb, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Only the row query is ordered; a count returns a single number, so ordering
                // would not change it.
                if (!Count)
                {
                    Sb.Append(Environment.NewLine);
                    Sb.Append(@" order BY 
                a.policycode,b.fromdate,c.headid,c.salarygradeid, c.cityclassid   ");
                }

                if (!Count)
                {
                    // FirstNumber and MaxResult are passed through for paging. The DAL is
                    // committed only after the rows are read.
                    List<PolicyMasterReportDTO> PolicyMasterReportDTODetailList =
                                IGenericLazyLoadingDAL.ExceuteSelectQuery<PolicyMasterReportDTO>
                                (Sb.ToString(), LoginDTO, FirstNumber, MaxResult, null);
                    StringPool.Pool.Return(Sb);
                    IGenericLazyLoadingDAL.Commit();
                    return PolicyMasterReportDTODetailList;
                }
                else
                {
                    List<PolicyMasterReportDTO> PolicyMasterReportDTODetailList =
                                  new List<PolicyMasterReportDTO>();
                    PolicyMasterReportDTO PolicyMasterReportDTO = new PolicyMasterReportDTO();
                    // This count runs on the non-lazy GenericNhibernateFrameDAL rather than on the
                    // lazy-loading DAL, and this branch calls no Commit.
                    int TotalCount = genericFrameDAL.TotalCountSql(Sb.ToString(), LoginDTO, true);
                    PolicyMasterReportDTO.NumberOfRecords = TotalCount;
                    PolicyMasterReportDTODetailList.Add(PolicyMasterReportDTO);
                    StringPool.Pool.Return(Sb);
                    return PolicyMasterReportDTODetailList;
                }
            }
            catch (Exception ex)
            {
                // A rollback is only possible when the lazy-loading DAL was actually created
                // before the failure.
                if (IGenericLazyLoadingDAL != null)
                {
                    IGenericLazyLoadingDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                // Clearing these locals does not affect the value already being returned, because
                // the return value is fixed before the finally block runs.
                IGenericLazyLoadingDAL = null;
                CommonFunctionDAL = null;
                genericFrameDAL = null;
            }
        }

        /// <summary>
        /// Maps criteria field names to SQL columns and lets CommonFunctionDAL append the matching
        /// conditions to the builder. The builder is returned so callers can reassign it.
        /// </summary>
        public StringBuilder ApplyPolicyMasterReport(StringBuilder Sb, CriteriaDTO
             CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionDAL =
               new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {
                    // Each pair is a criteria field name and the column it filters. PeriodFromDate
                    // and PeriodToDate are both applied against b.fromdate, which makes the period
                    // a range on the version's start date.
                    string[,] NameValueArray ={ { "PolicyId","a.policyid"},{ "HeadId","c.headid"},{ "SalaryGradeId","c.salarygradeid"},

                                              {"CityClassId","c.cityclassid"},{"ModeId","c.modeid"},{"VehicleTypeId","c.vehicletypeid "},

                                              {"PolicyVersion","b.version"},{"PeriodFromDate","b.fromdate" },{ "PeriodToDate","b.fromdate"}};

                    Sb = CommonFunctionDAL.ApplyCriteriaSb(Sb, NameValueArray,
                        CriteriaDTO, LoginDTO);
                }
                return Sb;
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                CommonFunctionDAL = null;
            }
        }
        #endregion

        #region Policy Amount

        /// <summary>
        /// Finds the policy detail rows that apply to one employee for one activity on an as-on
        /// date, and pages them or counts them. Activity and employee are required. City, mode and
        /// vehicle type narrow the match, and the SQL itself resolves the city class and salary
        /// grade.
        /// </summary>
        public List<PolicyAmountBasedGradeDTO> GetGradeBasedPolicyAmount(int FirstNumber, int
           MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL IGenericLazyLoadingDAL = null;
            List<PolicyAmountBasedGradeDTO> GradeBasedPolicyDetailList = new List<PolicyAmountBasedGradeDTO>();

            try
            {
                IGenericLazyLoadingDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                string sql = "";

                #region Local Variable For Criteria
                // The value -1 marks a criterion that was not supplied. The SQL treats a mode or
                // vehicle type of -1 as matching any value.
                string ActivityId = "-1";
                string CityId = "-1";
                string EmployeeId = "-1";
                string SalaryGradeId = "-1";
                // The default as-on date is today, formatted with the invariant culture so the
                // month abbreviation does not depend on the server's locale.
                string AsOnDate = DateTime.Now.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                string ModeId = "-1";
                string VehicleTypeId = "-1";
                #endregion

                #region Criteria
                if (CriteriaDTO != null)
                {
                    // Every attribute in every section is checked against the known names without
                    // regard to case. If a name appears more than once, the last value read wins.
                    for (int sectionIndex = 0; sectionIndex < CriteriaDTO.SectionCriteriaList.Count; sectionIndex++)
                    {
                        for (int attributesIndex = 0; attributesIndex < CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList.Count; attributesIndex++)
                        {

                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "activityid")
                            {
                                ActivityId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "cityid")
                            {
                                CityId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "employeeid")
                            {
                                EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "salarygradeid")
                            {
                                SalaryGradeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "asondate")
                            {
                                AsOnDate = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "modeid")
                            {
                                ModeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "vehicletypeid")
                            {
                                VehicleTypeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                        }
                    }
                }

                // The check compares the raw text. A non-numeric activity value passes here and
                // only becomes -1 later, inside SqlNumber.
                if (ActivityId == "-1")
                {
                    throw new MethodNotAllowedException("Activity to be selected for policy amount..");
                }
                if (EmployeeId == "-1")
                {
                    throw new MethodNotAllowedException("employee to be selected for policy amount..");
                }

                #endregion
                // The batch reads the activity's flags first. When iscityclass is 0, it looks up
                // the city's class; otherwise it uses -1. When isgrade is 0, it takes the
                // employee's salary grade, which replaces the salarygradeid criterion; otherwise
                // it uses -1. If no memployee row matches, that SELECT assigns nothing and the
                // criterion value stays. For example, an activity with isgrade = 1 only matches
                // detail rows whose SALARYGRADEID is -1. A version qualifies when FROMDATE is on
                // or before the as-on date and TODATE is on or after it.
                sql = @"declare @activityid int
           declare @cityid int
           declare @employeeid int
           declare @cityclassid int
           declare @SalaryGradeid int
           declare @asondate date
           declare @IScityclass tinyint
           declare @ISGrade tinyint
           declare @ISmode  tinyint
           declare @isvehicletype tinyint
           declare @isdistance tinyint
           declare @ModeId int
           declare @VehicleTypeId int

           set @activityid =:activityid   -- loadging
           set @cityid =:cityid           -- newDelhi
           set @employeeid =:employeeid          
           set @SalarygradeId =:salarygradeid
           set @asondate =':asondate'
           set @ModeId =:modeid
           set @VehicleTypeId =:vehicletypeid
           
           select    
            @IScityclass = ISCITYCLASS,
            @isgrade = isgrade,
            @ismode = ismode,
            @isvehicletype = ISVEHICLETYPE,
            @isdistance = ISDISTANCE
          from
            mactivity
          where
            activityid=@activityid

         
             select @cityclassid=case when @IScityclass=0 then (select cityclassid from mcity where cityid = @cityid) else -1 end
          
             select @Salarygradeid=case when @ISgrade=0 then salarygradeid else -1 end  from memployee where employeeid = @employeeid   -- function

          select
             a.policyversionid as PolicyVersionId,
             a.FROMDATE as FromDate,
             a.todate as ToDate,
             a.remarks as PolicyVersionRemarks,
             b.POLICYVERSIONDETAILID as PolicyVersionDetailId,
             b.amount  as EligibleAmount,
             b.remarks as PolicyVersionDetailRemarks,
             @ISmode as IsMode,
             b.MODEID as ModeId,
             mode.gcmcode as ModeCode,
             mode.gcmname as ModeName,
             @isvehicletype as IsVehicleType,
             b.VEHICLETYPEID as VehicleTypeId,
             vt.gcmcode as VehicleTypeCode,
             vt.gcmname as VehicleTypeName,
             @isdistance as IsDistance
         into #temp
         from
            MPOLICYVERSION a,
            MPOLICYVERSIONDETAIL b,
            mgcm mode,
            mgcm vt
         where
            a.POLICYVERSIONID = b.POLICYVERSIONID
            and a.FROMDATE <= @asondate
            and a.TODATE >= @asondate
            and b.HEADID = @activityid    
            and b.cityclassid = @cityclassid
            and b.SALARYGRADEID = @SalaryGradeid
            and (b.ModeId = @ModeId or -1=@ModeId)
            and (b.VEHICLETYPEID = @VehicleTypeId or -1=@VehicleTypeId)
            and b.modeid=mode.gcmid
            and b.VEHICLETYPEID = vt.gcmid
";
                // Keep the two arrays in step, so the n-th name goes with the n-th value.
                string[] ArrayList = { "activityid", "cityid", "employeeid", "salarygradeid", "asondate", "modeid", "vehicletypeid" };
                // The asondate placeholder already sits inside quotes in the SQL, so it gets
                // SqlText. The other placeholders are unquoted, so they get SqlNumber, which turns
                // anything that isn't a whole number into -1.
                object[] ObjectList = { SqlNumber(ActivityId), SqlNumber(CityId), SqlNumber(EmployeeId), SqlNumber(SalaryGradeId), SqlText(AsOnDate), SqlNumber(ModeId), SqlNumber(VehicleTypeId) };
                sql = CommonFunctionDAL.ChangedByNamedParam(sql, ArrayList, ObjectList);
                // This runs the batch that creates and fills #temp. A local SQL Server temp table
                // lives only for its session, so the reads below must go through this same DAL
                // instance.
                IGenericLazyLoadingDAL.ExceuteQuery(sql, LoginDTO);

                #region Paginated
                if (!Count)
                {
                    // Paging applies to the already-filtered #temp rows.
                    sql = "Select * from #temp";
                    GradeBasedPolicyDetailList = IGenericLazyLoadingDAL.ExceuteSelectQuery<PolicyAmountBasedGradeDTO>(sql, LoginDTO, FirstNumber, MaxResult, null);
                }
                else
                {
                    // Counting #temp gives the same total as the page query would return unpaged.
                    sql = "Select COUNT(*) from #temp";
                    PolicyAmountBasedGradeDTO PolicyAmountBasedGradeDTO = new PolicyAmountBasedGradeDTO();
                    int TotalCount = IGenericLazyLoadingDAL.TotalCountSql(sql, LoginDTO, true);
                    PolicyAmountBasedGradeDTO.NumberOfRecords = TotalCount;
                    GradeBasedPolicyDetailList.Add(PolicyAmountBasedGradeDTO);
                }
                #endregion

                // The commit happens in both branches, after #temp has been read.
                IGenericLazyLoadingDAL.Commit();
                return GradeBasedPolicyDetailList;
            }
            catch (Exception ex)
            {
                // The exception is rethrown after the rollback, so callers still see the failure.
                if (IGenericLazyLoadingDAL != null)
                {
                    IGenericLazyLoadingDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                // Setting the list to null here does not empty the list that was returned; the
                // caller keeps the reference.
                IGenericLazyLoadingDAL = null;
                CommonFunctionDAL = null;
                GradeBasedPolicyDetailList = null;
            }
        }
        #endregion

        #region ModeandVehiclePicklist

        /// <summary>
        /// Builds a picklist of modes when Type is 0, or of vehicle types when Type is 1. It uses
        /// only the modes and vehicle types that appear in the employee's eligible policy rows for
        /// the activity and date, and it can filter them by a code or name substring.
        /// </summary>
        public List<GcmPicklistDTO> ModeAndVehiclePicklistBasedonPolicyVersion(int Type, int FirstNumber,
            int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL IGenericLazyLoadingDAL = null;
            List<GcmPicklistDTO> GcmpicklistdtoList = new List<GcmPicklistDTO>();
            ICommonFunctionFrameDAL CommonFunctionDAL = new CommonFunctionFrameDAL();

            try
            {
                IGenericLazyLoadingDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                string sql = "";

                #region Local Variable For Criteria
                string ActivityId = "-1";
                string CityId = "-1";
                string EmployeeId = "-1";
                string SalaryGradeId = "-1";
                string AsOnDate = DateTime.Now.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                // An empty Name makes the LIKE pattern '%%', which matches every row whose Code or
                // Name is not null.
                string Name = "";
                // FilterModeId is read with Convert.ToInt32, so a non-numeric value throws and
                // reaches the rollback path. It only takes effect when Type is 1.
                int FilterModeId = -1;
                #endregion

                #region Criteria
                if (CriteriaDTO != null)
                {
                    for (int sectionIndex = 0; sectionIndex < CriteriaDTO.SectionCriteriaList.Count; sectionIndex++)
                    {
                        for (int attributesIndex = 0; attributesIndex < CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList.Count; attributesIndex++)
                        {

                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "activityid")
                            {
                                ActivityId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "cityid")
                            {
                                CityId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "employeeid")
                            {
                                EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "salarygradeid")
                            {
                                SalaryGradeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "asondate")
                            {
                                AsOnDate = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "name")
                            {
                                Name = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower() == "filtermodeid")
                            {
                                FilterModeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                        }
                    }
                }

                #endregion

                // This is the same eligibility batch as in GetGradeBasedPolicyAmount. Mode and
                // vehicle type are fixed to -1 below, so #temp holds the rows for every mode and
                // every vehicle type.
                sql = @"declare @activityid int
           declare @cityid int
           declare @employeeid int
           declare @cityclassid int
           declare @SalaryGradeid int
           declare @asondate date
           declare @IScityclass tinyint
           declare @ISGrade tinyint
           declare @ISmode  tinyint
           declare @isvehicletype tinyint
           declare @isdistance tinyint
           declare @ModeId int
           declare @VehicleTypeId int

           set @activityid =:activityid   -- loadging
           set @cityid =:cityid           -- newDelhi
           set @employeeid =:employeeid          
           set @SalarygradeId =:salarygradeid
           set @asondate =':asondate'
           set @ModeId =:modeid
           set @VehicleTypeId =:vehicletypeid
           
           select    
            @IScityclass = ISCITYCLASS,
            @isgrade = isgrade,
            @ismode = ismode,
            @isvehicletype = ISVEHICLETYPE,
            @isdistance = ISDISTANCE
          from
            mactivity
          where
            activityid=@activityid

         
             select @cityclassid=case when @IScityclass=0 then (select cityclassid from mcity where cityid = @cityid) else -1 end
          
             select @Salarygradeid=case when @ISgrade=0 then salarygradeid else -1 end  from memployee where employeeid = @employeeid   -- function

          select
             a.policyversionid as PolicyVersionId,
             a.FROMDATE as FromDate,
             a.todate as ToDate,
             a.remarks as PolicyVersionRemarks,
             b.POLICYVERSIONDETAILID as PolicyVersionDetailId,
             b.amount  as EligibleAmount,
             b.remarks as PolicyVersionDetailRemarks,
             @ISmode as IsMode,
             b.MODEID as ModeId,
             mode.gcmcode as ModeCode,
             mode.gcmname as ModeName,
             @isvehicletype as IsVehicleType,
             b.VEHICLETYPEID as VehicleTypeId,
             vt.gcmcode as VehicleTypeCode,
             vt.gcmname as VehicleTypeName,
             @isdistance as IsDistance
         into #temp
         from
            MPOLICYVERSION a,
            MPOLICYVERSIONDETAIL b,
            mgcm mode,
            mgcm vt
         where
            a.POLICYVERSIONID = b.POLICYVERSIONID
            and a.FROMDATE <= @asondate
            and a.TODATE >= @asondate
            and b.HEADID = @activityid    
            and b.cityclassid = @cityclassid
            and b.SALARYGRADEID = @SalaryGradeid
            and (b.ModeId = @ModeId or -1=@ModeId)
            and (b.VEHICLETYPEID = @VehicleTypeId or -1=@VehicleTypeId)
            and b.modeid=mode.gcmid
            and b.VEHICLETYPEID = vt.gcmid
";
                string[] ArrayList = { "activityid", "cityid", "employeeid", "salarygradeid", "asondate", "modeid", "vehicletypeid" };
                // With -1 for both modeid and vehicletypeid, the conditions (b.ModeId = @ModeId or
                // -1=@ModeId) and the matching vehicle-type condition accept any value.
                object[] ObjectList = { SqlNumber(ActivityId), SqlNumber(CityId), SqlNumber(EmployeeId), SqlNumber(SalaryGradeId), SqlText(AsOnDate), -1, -1 };
                sql = CommonFunctionDAL.ChangedByNamedParam(sql, ArrayList, ObjectList);
                IGenericLazyLoadingDAL.ExceuteQuery(sql, LoginDTO);

                #region Mode

                // Both branches write the distinct id, code and name into #temp1, so the final
                // select below reads the same shape whatever the type.
                if (Type == 0)
                {
                    sql = @"Select distinct b.GCMID as Id,B.GCMCODE as Code,B.GCMName as Name into #temp1
                  from #temp a, MGCM B 
                  where 1=1
                  and a.ModeId=b.GCMID
";
                    IGenericLazyLoadingDAL.ExceuteQuery(sql, LoginDTO);
                }
                else if (Type == 1)
                {
                    #region Vehicle Type
                    sql = @"Select distinct b.GCMID as Id,B.GCMCODE as Code,B.GCMName as Name into #temp1
                  from #temp a, MGCM B 
                  where 1=1
                  and a.VehicleTypeId=b.GCMID
";
                    // This narrows vehicle types to those that appear together with the chosen
                    // mode. For example, FilterModeId = 7 appends "and a.MODEID=7", built from the
                    // parsed integer.
                    if (FilterModeId != -1)
                    {
                        sql += @"
  and a.MODEID=" + FilterModeId;
                    }

                    IGenericLazyLoadingDAL.ExceuteQuery(sql, LoginDTO);
                    #endregion
                }
                else
                {
                    // Any Type other than 0 or 1 throws before #temp1 is read, and the catch block
                    // rolls back.
                    throw new MethodNotAllowedException("Picklist Type is not supported..");
                }
                #endregion

                // Replace swaps both :name tokens for the quote-doubled search text, giving a
                // substring match on either Code or Name.
                sql = "SELECT * from #temp1 where 1=1 and (Code like '%:name%' or Name Like '%:name%')"; sql = sql.Replace(":name", SqlText(Name));
                // Paging is applied to the filtered #temp1 rows. The commit follows once they are
                // read.
                GcmpicklistdtoList = IGenericLazyLoadingDAL.ExceuteSelectQuery<GcmPicklistDTO>(sql, LoginDTO, FirstNumber, MaxResult, null);
                IGenericLazyLoadingDAL.Commit();

                return GcmpicklistdtoList;

            }
            catch (Exception ex)
            {

                if (IGenericLazyLoadingDAL != null)
                {
                    IGenericLazyLoadingDAL.Rollback();
                }
                throw ex;

            }
            finally
            {
                IGenericLazyLoadingDAL = null;
                CommonFunctionDAL = null;
                GcmpicklistdtoList = null;
            }
        }
        #endregion

        #region Policy Version Picklist
        /// <summary>
        /// Lists policy versions with their date ranges, filtered by substring matches on policy id
        /// and version number. When Count is true, it returns the total inside a single DTO.
        /// </summary>
        public List<PolicyVersionReportPicklistDTO> GetPolicyVersionPicklistReport(int
            FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO
            , bool Count = false)
        {

            IGenericLazyLoadingFrameDAL IGenericLazyLoadingDAL = null;
            try
            {
                IGenericLazyLoadingDAL =
                    new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                StringBuilder Sb = StringPool.Pool.Get();
                #region local Variables
                // An empty string means the filter was not given, and the matching AND clause is
                // then left out.
                string PolicyId = "";
                string Version ="";
                #endregion
                #region CriteriaBased Decay
                // Only the policyid and version attributes are read. A later attribute with the
                // same name replaces an earlier one.
                if (CriteriaDTO != null)
                {
                    for (int sectionIndex = 0; sectionIndex < CriteriaDTO.SectionCriteriaList.Count; sectionIndex++)
                    {
                        for (int attributesIndex = 0;
                            attributesIndex < CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList.Count;
                            attributesIndex++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower()
                                == "policyid")
                            {
                                PolicyId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldName.ToLower()
                                == "version")
                            {
                                Version = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionIndex].AttributesCriteriaList[attributesIndex].FieldValue);
                            }
                          
                           
                        }
                    }
                }
                #endregion

                // The WHERE 1=1 lets every optional filter below start with "and".
                Sb.Append(@"
select
a.POLICYID as Id,
b.VERSION as Version,
b.FROMDATE as FromDate,
b.TODATE as ToDate

from MPOLICY a,MPOLICYVERSION b
where 1=1
and a.POLICYID =b.POLICYID 
");

                #region Dynamic Decay
                if (PolicyId != "")
                {
                    Sb.Append(Environment.NewLine);
                    // The filter is a LIKE on text, so PolicyId "1" also matches ids such as 10 or
                    // 21.
                    Sb.Append( "and a.PolicyId like '%" + SqlText(PolicyId) + "%'");
                }
                if(Version !="")
                {
                    Sb.Append(Environment.NewLine);
                    Sb.Append("and b.Version like '%" + SqlText(Version) + "%'");
                }
              
                #endregion

                // Unlike the master report, this count runs on the lazy-loading DAL and is
                // committed.
                if (!Count)
                {
                    List<PolicyVersionReportPicklistDTO> PolicyVersionReportPicklistDTOList =
                                IGenericLazyLoadingDAL.ExceuteSelectQuery<PolicyVersionReportPicklistDTO>
                                (Sb.ToString(), LoginDTO, FirstNumber, MaxResult, null);

                    IGenericLazyLoadingDAL.Commit();
                    return PolicyVersionReportPicklistDTOList;
                }
                else
                {
                    List<PolicyVersionReportPicklistDTO> PolicyVersionReportPicklistDTOList =
                                   new List<PolicyVersionReportPicklistDTO>();
                    PolicyVersionReportPicklistDTO PolicyVersionReportPicklistDTO = new PolicyVersionReportPicklistDTO();

                    int TotalCount = IGenericLazyLoadingDAL.TotalCountSql(Sb.ToString(), LoginDTO, true);
                    // A count of 0 is reported as 1, so callers never receive a total of zero from
                    // this method.
                    if (TotalCount == 0)
                    {
                        TotalCount = 1;
                    }
                    PolicyVersionReportPicklistDTO.NumberOfRecords = TotalCount;
                    PolicyVersionReportPicklistDTOList.Add(PolicyVersionReportPicklistDTO);

                    IGenericLazyLoadingDAL.Commit();
                    return PolicyVersionReportPicklistDTOList;
                }
            }
            catch (Exception ex)
            {
                if (IGenericLazyLoadingDAL != null)
                {
                    IGenericLazyLoadingDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                IGenericLazyLoadingDAL = null;

            }
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// O'Brien becomes O''Brien. A null value is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the text unchanged when it parses as a long with an optional leading sign, and
        /// otherwise returns "-1". For example, "42" stays "42" and "-5" stays "-5", while "abc",
        /// null, "" and " 42" (with its leading space) all become "-1".
        /// </summary>
        private static string SqlNumber(string value)
        {
            long parsed;
            return long.TryParse(value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out parsed) ? value : "-1";
        }
    }
}

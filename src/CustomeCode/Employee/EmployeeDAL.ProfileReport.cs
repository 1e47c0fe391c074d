/*
 * Builds an employee profile report: it reads filter values and section switches from the first
 * criteria section, then loads the matching employees in one query. Each enabled child section
 * (salary, working, experience, qualification, reference, skill) is then loaded in one query
 * covering all selected employees. After the session is committed, each employee row takes only
 * its own child rows by EmployeeId. The row also takes the eight extra detail kinds, which come
 * back as JSON from GetEmployeesDetailFormReport. A job position list read at the start then fills
 * in each row's job position code and name. Any exception rolls the session back and is thrown
 * again, and ToNumericList cleans the id and status lists before they are put into query text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.PayrollDAL.DTO.EmployeeSalary;
using Evrenia.PayrollDAL.DTO.EmployeeWorking;
using Evrenia.PayrollDAL.DTO.EmployeeExperience;
using Evrenia.PayrollDAL.DTO.EmployeeQualification;
using Evrenia.PayrollDAL.DTO.EmployeeReference;
using Evrenia.PayrollDAL.DTO.EmployeeSkill;
namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
      public partial class EmployeeDAL : IEmployeeDAL
     {
    
     
	           /// <summary>
	           /// Returns one EmployeeProfileReportDTO per employee found, with the child lists
	           /// attached for every section whose switch is 0. FirstNumber and MaxResult do not
	           /// page the queries in this method; they are only handed on to
	           /// GetEmployeesDetailFormReport. LoginDTO is used both to open the session and for
	           /// every query.
	           /// </summary>
	           public List<EmployeeProfileReportDTO> GetEmployeeProfileReport(int FirstNumber,int MaxResult,CriteriaDTO CriteriaDTO,LoginDTO LoginDTO)
                {
                     ICommonFunctionFrameDAL CommonFunctionDAL = new CommonFunctionFrameDAL();
                     // Starts as null so the catch block can tell whether the session was opened
                     // before the failure and only then roll it back.
                     IGenericLazyLoadingFrameDAL ProxyDAL = null;
                     try
					{

                           // An empty string means no employee id filter; it is only set from the
                           // "employeeid" criterion after ToNumericList has cleaned it.
                           string EmployeeIds= "";
                           // Section switches: a section is included only when its value is
                           // exactly 0. The first six default to 1 and the last eight to -1, so
                           // every section is off unless the criteria turn it on. Any non-zero
                           // value leaves the section off.
                           int SalReportType =1;
                           int SkillReportType =1;
                           int WorReportType =1;
                           int ExpReportType=1;
                           int QuaReportType=1;
                           int RefReportType=1;                           
                           int EsiReportType=-1;
                           int PfReportType=-1;
                           int GrtReportType=-1;
                           int AppStaffReportType=-1;
                           int AppWorkReportType=-1;
                           int BioDataReportType=-1;
                           int Form25Type=-1;
                           int IncludePRGReportType=-1;
                           // Like EmployeeIds, an empty string here means no status filter on the
                           // main query.
                           string EmployeeStatus="";
                       
                        // With null criteria every switch keeps its default and no filter is
                        // built, so the main query reads all employees and no child section is
                        // loaded.
                        if (CriteriaDTO!=null)
                        {

                        // Only the first section of the criteria is read, so SectionCriteriaList
                        // must hold at least one entry whenever CriteriaDTO is not null.
                        // Attributes in later sections are ignored.
                        for(int i=0;i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count;i++)
                        {

                              // Each attribute is tested against every key with separate ifs, not
                              // else-if. If a key appears twice, the later attribute wins.
                              // FieldName is lowercased before the compare, so keys match in any
                              // case, and a null FieldName throws before any key is tried.
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "employeeid")
                              {
                              // Convert.ToString on a null FieldValue gives an empty string, which
                              // ToNumericList returns unchanged, so no id filter is built. A value
                              // such as "12, 15" becomes "12,15".
                              EmployeeIds=ToNumericList(System.Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue ));
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "salreporttype")
                              {
                              // Convert.ToInt32 turns a null FieldValue into 0, which switches the
                              // section on. A non-numeric string throws FormatException, which
                              // reaches the catch block while ProxyDAL is still null.
                              SalReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "skillreporttype")
                              {
                              SkillReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "worreporttype")
                              {
                              WorReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "expreporttype")
                              {
                              ExpReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "quareporttype")
                              {
                              QuaReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "refreporttype")
                              {
                              RefReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "esireporttype")
                              {
                              EsiReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "pfreporttype")
                              {
                              PfReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              // The criterion key is "grareporttype", and it sets GrtReportType,
                              // the gratuity switch passed as kind 3 below.
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "grareporttype")
                              {
                              GrtReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "appstaffreporttype")
                              {
                              AppStaffReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "appworkreporttype")
                              {
                              AppWorkReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "biodatareporttype")
                              {
                              BioDataReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "form25type")
                              {
                              Form25Type=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "includeprgreporttype")
                              {
                              IncludePRGReportType=System.Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue );
                              }
                              if( CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower()== "employeestatus")
                              {
                              // The status list goes through the same numeric cleaning as the ids,
                              // since it is also placed directly into an "in (...)" condition.
                              EmployeeStatus=ToNumericList(System.Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue ));
                              }
                        }


                        }

                     
                        // One condition string per query, each filled only from EmployeeIds or
                        // EmployeeStatus. Each stays empty when no filter applies, so the WHERE
                        // 1=1 of its query stands alone.
                        string empcon ="";
                        string salcon="";
                        string worcon="";
                        string expcon="";
                        string quacon="";
                        string refcon="";
                        string skillcon="";

                        // The session is opened only after the criteria are parsed, so a parse
                        // failure never needs a rollback. All queries below and the Commit use
                        // this one session.
                        ProxyDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false,false);

                         #region Job Position

               // Reads every job position with no filter, before the employee query. The list is
               // only used at the end to copy code and name onto the employee rows by
               // JobPositionId.
               string query1 =@"select
a.jobpositionid as JobPositionId,
a.jobpositioncode as JobPositionCode,
a.jobpositionname as JobPositionName
            from
mjobposition a
where 1=1
";
// Both -1 arguments read the whole table without paging, as for the other queries in this method.
List<JobPositionDTO>jobpositionlist=ProxyDAL.ExceuteSelectQuery<JobPositionDTO>(query1,LoginDTO,-1,-1,null);
               #endregion
                  // The main query is an inner join of Employee with BankBranch on
                  // EmployeeBankBranchId, so an employee whose bank branch id matches no
                  // BankBranch row is not in the report. MaritalStatus 0, 1 and 2 map to
                  // UnMarried, Married and Widow, and any other value, null included, maps to
                  // Divorcee. Sex 0 maps to M and any other value to F. The :NormalReplacement
                  // marker at the end receives the condition text built below.
                  string query = @"select
emp.Code as EmployeeCode,
emp.Name as EmployeeName,
emp.Id as EmployeeId,
emp.EmployeeCommon.Id as EmployeeCommonId,
emp.EmployeeCommon.Code as EmployeeCommonCode,
emp.EmployeeCommon.Name as EmployeeCommonName,
emp.CodeDefineId as EmployeeCodeDefineId,
emp.FatherName as EmployeeFatherName,
emp.MotherName as EmployeeMotherName,
emp.SpouseName as EmployeeSpouseName,
emp.Department.Id as DepartmentId,
emp.Department.Code as DepartmentCode,
emp.Department.Name as DepartmentName,
emp.Village.Id as VillageId,
emp.Village.Code as VillageCode,
emp.Village.Name as VillageName,
emp.CostCenterType as EmployeeCostCenterType,
emp.CostCenter.Id as CostCenterId,
emp.CostCenter.Code as CostCenterCode,
emp.CostCenter.Name as CostCenterName,
emp.CostCenterAllocation.Id as CostCenterAllocationId,
emp.CostCenterAllocation.Code as CostCenterAllocationCode,
emp.CostCenterAllocation.Name as CostCenterAllocationName,
emp.WorkOU.Id as WorkOUId,
emp.WorkOU.Code as WorkOUCode,
emp.WorkOU.Name as WorkOUName,
emp.IsCrossOU as EmployeeIsCrossOU,
emp.OUGroup.Id as OUGroupId,
emp.OUGroup.Code as OUGroupCode,
emp.OUGroup.Name as OUGroupName,
emp.PayGroup.Id as PayGroupId,
emp.PayGroup.Code as PayGroupCode,
emp.PayGroup.Name as PayGroupName,
emp.WorkType.Id as WorkTypeId,
emp.WorkType.Code as WorkTypeCode,
emp.WorkType.Name as WorkTypeName,
emp.EmployeeType.Id as EmployeeTypeId,
emp.EmployeeType.Code as EmployeeTypeCode,
emp.EmployeeType.Name as EmployeeTypeName,
emp.StaffType.Id as StaffTypeId,
emp.StaffType.Code as StaffTypeCode,
emp.StaffType.Name as StaffTypeName,
emp.Designation.Id as DesignationId,
emp.Designation.Code as DesignationCode,
emp.Designation.Name as DesignationName,
emp.Nationality.Id as NationalityId,
emp.Nationality.Code as NationalityCode,
emp.Nationality.Name as NationalityName,
emp.Religion.Id as ReligionId,
emp.Religion.Code as ReligionCode,
emp.Religion.Name as ReligionName,
emp.Location.Id as LocationId,
emp.Location.Code as LocationCode,
emp.Location.Name as LocationName,
emp.Caste.Id as CasteId,
emp.Caste.Code as CasteCode,
emp.Caste.Name as CasteName,
emp.WorkOU.Branch.Id as OurBranchId,
emp.WorkOU.Branch.Code as OurBranchCode,
emp.WorkOU.Branch.Name as OurBranchName,
emp.HeightInCMS as EmployeeHeightInCMS,
emp.WeightInKGS as EmployeeWeightInKGS,
emp.ChestSize as EmployeeChestSize,
emp.IsHandiCapped as EmployeeIsHandiCapped,
emp.IdentificationMark as EmployeeIdentificationMark,
emp.PhysicalCondition as EmployeePhysicalCondition,
emp.EmployerStatus as EmployeeEmployerStatus,
emp.DateOfBirth as EmployeeDateOfBirth,
emp.ActualDateOfBirth as EmployeeActualDateOfBirth,
emp.DateOfJoining as EmployeeDateOfJoining,
emp.IsConfirmed as EmployeeIsConfirmed,
emp.DateOfConfirmation as EmployeeDateOfConfirmation,
emp.DateOfResignation as EmployeeDateOfResignation,
emp.CalculatedDateOfRetirment as EmployeeCalculatedDateOfRetirment,
emp.ActualDateOfRetirment as EmployeeActualDateOfRetirment,
emp.MaritalStatus as EmployeeMaritalStatus,
case when emp.MaritalStatus =0 then 'UnMarried'
     when emp.MaritalStatus =1 then 'Married'
     when emp.MaritalStatus =2 then 'Widow'
else 'Divorcee' end as EmployeeMaritalStatusName, 
emp.Sex as EmployeeSex,
case when emp.Sex =0 then 'M' else 'F'end as EmployeeSexName,
emp.BloodGroup as EmployeeBloodGroup,
emp.IsPFApplicable as EmployeeIsPFApplicable,
emp.PFStatus as EmployeePFStatus,
emp.PFNumber as EmployeePFNumber,
emp.StatutorypfPercentage as EmployeeStatutorypfPercentage,
emp.EmployeePFPercentage as EmployeeEmployeePFPercentage,
emp.IsFamilyPension as EmployeeIsFamilyPension,
emp.FamilyPensionNumber as EmployeeFamilyPensionNumber,
emp.FamilyPensionPercentage as EmployeeFamilyPensionPercentage,
emp.PFJoinDate as EmployeePFJoinDate,
emp.PFEndDate as EmployeePFEndDate,
emp.IsESIApplicable as EmployeeIsESIApplicable,
emp.ESIStatus as EmployeeESIStatus,
emp.ESINumber as EmployeeESINumber,
emp.ESIJoinDate as EmployeeESIJoinDate,
emp.ESIEndDate as EmployeeESIEndDate,
emp.ESIDispensary as EmployeeESIDispensary,
emp.EmployeeESIPercentage as EmployeeEmployeeESIPercentage,
emp.IsESIHourlyContribution as EmployeeIsESIHourlyContribution,
emp.BasicOn as EmployeeBasicOn,
emp.PayMode as EmployeePayMode,
emp.OTPayMode as EmployeeOTPayMode,
emp.IsTDSApplicable as EmployeeIsTDSApplicable,
emp.SalaryGrade.Id as SalaryGradeId,
emp.SalaryGrade.Code as SalaryGradeCode,
emp.SalaryGrade.Name as SalaryGradeName,
emp.DAPointGroup.Id as DAPointGroupId,
emp.DAPointGroup.Code as DAPointGroupCode,
emp.DAPointGroup.Name as DAPointGroupName,
bankbranch.Bank.Id as BankId,
bankbranch.Bank.Code as BankCode,
bankbranch.Bank.Name as BankName,
bankbranch.Id as BankBranchId,
bankbranch.BankBranchName as BankBranchCode,
bankbranch.BankBranchName as BankBranchName,
emp.AccountNumber as EmployeeAccountNumber,
emp.Shift.Id as ShiftId,
emp.Shift.Code as ShiftCode,
emp.Shift.Description as ShiftDescription,
emp.WeekOfDay as EmployeeWeekOfDay,
emp.Account.Id as AccountId,
emp.Account.Code as AccountCode,
emp.Account.Name as AccountName,
emp.Nominee as EmployeeNominee,
emp.NomineeRelation as EmployeeNomineeRelation,
emp.AttendanceType as EmployeeAttendanceType,
emp.OnSitePlace as EmployeeOnSitePlace,
emp.IsDailyReport as EmployeeIsDailyReport,
emp.PunchType as EmployeePunchType,
emp.PrimaryEMailId as EmployeePrimaryEMailId,
emp.PrimaryMobile as EmployeePrimaryMobile,
emp.ReportInttoEmployee.Id as ReportInttoEmployeeId,
emp.ReportInttoEmployee.Code as ReportInttoEmployeeCode,
emp.ReportInttoEmployee.Name as ReportInttoEmployeeName,
emp.Experience as EmployeeExperience,
emp.IsTemporaryCard as EmployeeIsTemporaryCard,
emp.TemporaryCardNumber as EmployeeTemporaryCardNumber,
emp.CardValidTill as EmployeeCardValidTill,
emp.IsNumberRequired as EmployeeIsNumberRequired,
emp.BioMatchNumber as EmployeeBioMatchNumber,
emp.AdvanceAccount.Id as AdvanceAccountId,
emp.AdvanceAccount.Code as AdvanceAccountCode,
emp.AdvanceAccount.Name as AdvanceAccountName,
emp.SalaryAccount.Id as SalaryAccountId,
emp.SalaryAccount.Code as SalaryAccountCode,
emp.SalaryAccount.Name as SalaryAccountName,
emp.DefaultImage as EmployeeDefaultImage,
emp.IsContract as EmployeeIsContract,
emp.IsNumber as EmployeeIsNumber,
emp.IsPurchase as EmployeeIsPurchase,
emp.IsMarketing as EmployeeIsMarketing,
emp.IsSales as EmployeeIsSales,
emp.IsPlanning as EmployeeIsPlanning,
emp.IsService as EmployeeIsService,
emp.PANNumber as EmployeePANNumber,
emp.IsUser as EmployeeIsUser,
emp.EmployerPFPercentage as EmployeeEmployerPFPercentage,
emp.Segment.Id as SegmentId,
emp.Segment.Code as SegmentCode,
emp.Segment.Name as SegmentName,
emp.Unit.Id as UnitId,
emp.Unit.Code as UnitCode,
emp.Unit.Name as UnitName,
emp.WorkOU.Division.Id as DivisionId,
emp.WorkOU.Division.Code  as DivisionCode,
emp.WorkOU.Division.Name  as DivisionName,
emp.ReasonForESILeaving as EmployeeReasonForESILeaving,
emp.ReasonForPFLeaving as EmployeeReasonForPFLeaving,
emp.ShiftPatternDetail.Id as ShiftPatternDetailId,
emp.PatternDate as EmployeePatternDate,
emp.EmployerESIPercentage as EmployeeEmployerESIPercentage,
emp.JobPositionId as JobPositionId,
 emp.ThumbNail as EmployeeThumbnail
FROM
Employee emp,BankBranch bankbranch
WHERE 1=1
and emp.EmployeeBankBranchId=bankbranch.Id
:NormalReplacement";




            // With ids "12,15" this adds "and  emp.Id in (12,15)". The leading "and" works because
            // the query already ends in WHERE 1=1.
            if(EmployeeIds !="")
            {

              empcon=empcon + "and  emp.Id in ("+EmployeeIds+")";

            }
// The status filter applies only to the main query. The child queries below filter by employee id
// alone, so with a status filter and no ids they read the rows of every employee. The FindAll
// calls in the attach loop then drop the rows of employees not in the main list.
if(EmployeeStatus !="")
            {

              empcon=empcon + "and  emp.EmployerStatus in ("+EmployeeStatus+")";

            }


                 // The condition text is passed for the NormalReplacement marker. When both
                 // filters are empty, the query runs with no extra condition.
                 query = CommonFunctionDAL.ChangedByNamedParam(query,new string[]{"NormalReplacement"},new object[]{empcon});

                 // The main list is read without paging (-1, -1), and so are the child sections
                 // below, which cover all the selected employees.
                 List<EmployeeProfileReportDTO> EmployeeProfileReportDTOs=ProxyDAL.GetDistinctFieldsFromEachTableQuery<EmployeeProfileReportDTO>(query,LoginDTO,-1,-1,null);
                
                
                  #region Salary
                   // Starts empty so the attach loop always has a list to search. The loop also
                   // checks the same switch, so an off section never sets EmployeeSalary on a row.
                   List<EmployeeSalaryDTO> EmployeeSalaryList =new List<EmployeeSalaryDTO>();                 

                   // Only the value 0 runs the salary query; the same test guards each section
                   // below.
                   if(SalReportType == 0)
                   {

                                    
                 query =@"SELECT
empsal.Id as EmployeeSalaryId,
empsal.Employee.Id as EmployeeId,
empsal.Employee.Code as EmployeeCode,
empsal.Employee.Name as EmployeeName,
empsal.FromDate as EmployeeSalaryFromDate ,
empsal.ToDate as EmployeeSalaryToDate,
empsal.SlNo as EmployeeSalarySlNo,
empsal.Type as EmployeeSalaryType,
empsal.Month as EmployeeSalaryMonth,
empsal.Year as EmployeeSalaryYear,
empsal.TotalEarnings as EmployeeSalaryTotalEarnings,
empsal.TotalDeduction as EmployeeSalaryTotalDeduction,
empsal.NetPay as EmployeeSalaryNetPay,
empsal.C2C as EmployeeSalaryC2C
FROM
EmployeeSalary empsal
WHERE 1=1
:SalReportReplacement";


            if(EmployeeIds !="")
            {

              // The id list is the same cleaned string used for the main query, so the salary rows
              // match the same employees whenever an id filter is given.
              salcon=salcon + "and empsal.Employee.Id in ("+EmployeeIds+")";

            }
                


                             // The query variable is reused for each section, so each section
                             // assigns its own text before calling ChangedByNamedParam with its
                             // own marker name.
                             query = CommonFunctionDAL.ChangedByNamedParam(query,new string[]{"SalReportReplacement"},new object[]{salcon});

              // The salary list covers every selected employee, not one employee. With no id
              // filter it covers all employees, read without paging.
              EmployeeSalaryList=ProxyDAL.GetDistinctFieldsFromEachTableQuery<EmployeeSalaryDTO>(query,LoginDTO,-1,-1,null);

                   }
                     #endregion
                   #region Workin
                   List<EmployeeWorkingDTO> EmployeeWorkingList =new List<EmployeeWorkingDTO>();                 

                   // Working history is loaded only when WorReportType is 0; otherwise
                   // EmployeeWorkingList stays empty and the rows get no working list.
                   if(WorReportType == 0)
                   {

                                    
                 // Besides the working rows, this query repeats employee-level fields (joining and
                 // resignation dates, resource, employee, staff and work types, segment, unit, OU)
                 // through empwor.Employee. Each working row carries them along with its own
                 // department, designation, location, reporting and grade fields.
                 query =@"SELECT
empwor.Id as EmployeeWorkingId,
empwor.Employee.Id as EmployeeId,
empwor.Employee.Code as EmployeeCode,
empwor.Employee.Name as EmployeeName,
empwor.FromDate as EmployeeWorkingFromDate ,
empwor.ToDate as EmployeeWorkingToDate,
empwor.SlNo as EmployeeWorkingSlNo,
empwor.Department.Id as DepartmentId,
empwor.Department.Code as DepartmentCode,
empwor.Department.Name as DepartmentName,
empwor.Designation.Id as DesignationId,
empwor.Designation.Code as DesignationCode,
empwor.Designation.Name as DesignationName,
empwor.Location.Id as LocationId,
empwor.Location.Code as LocationCode,
empwor.Location.Name as LocationName,
empwor.ReportingTo.Id as ReportingToId,
empwor.ReportingTo.Code as ReportingToCode,
empwor.ReportingTo.Name as ReportingToName,
empwor.Grade.Id as GradeId,
empwor.Grade.Code as GradeCode,
empwor.Grade.Name as GradeName,
empwor.Employee.DateOfJoining as DateOfJoining,
empwor.Employee.DateOfResignation as DateOfResignation,
empwor.Employee.ResourceType.Code as ResourceTypeCode,
empwor.Employee.ResourceType.Name as ResourceTypeName,
empwor.Employee.EmployeeType.Code as EmployeeTypeCode,
empwor.Employee.EmployeeType.Name as EmployeeTypeName,
empwor.Employee.StaffType.Code as StaffTypeCode,
empwor.Employee.StaffType.Name as StaffTypeName,
empwor.Employee.WorkType.Code as WorkTypeCode,
empwor.Employee.WorkType.Name as WorkTypeName,
empwor.Employee.Segment.Code as SegmentCode,
empwor.Employee.Segment.Name as SegmentName,
empwor.Employee.Unit.Code as UnitCode,
empwor.Employee.Unit.Name as UnitName,
empwor.Employee.WorkOU.Code as OUCode,
empwor.Employee.WorkOU.Name as OUName
FROM
EmployeeWorking empwor
WHERE 1=1
:WorReportReplacement";
        

            if(EmployeeIds !="")
            {

              worcon=worcon + "and empwor.Employee.Id in ("+EmployeeIds+")";

            }             
                     query = CommonFunctionDAL.ChangedByNamedParam(query,new string[]{"WorReportReplacement"},new object[]{worcon});
                         // Reads all matching working rows in one call without paging; they are
                         // split per employee in the attach loop.
                         EmployeeWorkingList=ProxyDAL.GetDistinctFieldsFromEachTableQuery<EmployeeWorkingDTO>(query,LoginDTO,-1,-1,null);


                   }
                     #endregion
                     #region Experience   
                      List<EmployeeExperienceDTO> EmployeeExperienceList =new List<EmployeeExperienceDTO>();                 
                      // Experience rows are loaded only for ExpReportType 0, one query for all
                      // selected employees.
                      if(ExpReportType == 0)
                      {

                          

                 query =@"SELECT
empexp.Id as EmployeeExperienceId,
empexp.Employee.Id as EmployeeId,
empexp.Employee.Code as EmployeeCode,
empexp.Employee.Name as EmployeeName,
empexp.Slno as EmployeeExperienceSlno,
empexp.Employer as EmployeeExperienceEmployer,
empexp.City as EmployeeExperienceCity,
empexp.FromMonthYear as EmployeeExperienceFromMonthYear,
empexp.ToMonthYear as EmployeeExperienceToMonthYear,
empexp.NumberOfYear as EmployeeExperienceNumberOfYear,
empexp.Designation as EmployeeExperienceDesignation,
empexp.SalaryDrawn as EmployeeExperienceSalaryDrawn,
empexp.ReasonForLeaving as EmployeeExperienceReasonForLeaving
FROM
EmployeeExperience empexp
WHERE 1=1
:ExpReportReplacement";

            if(EmployeeIds !="")
            {

              // Uppercase AND is used here and in the later sections, while the earlier conditions
              // use lowercase. The query keyword works in either case.
              expcon=expcon + "AND empexp.Employee.Id in ("+EmployeeIds+")";

            }
           
                     query = CommonFunctionDAL.ChangedByNamedParam(query,new string[]{"ExpReportReplacement"},new object[]{expcon});
                         // The list is kept until the attach loop, where each employee takes the
                         // rows whose EmployeeId matches.
                         EmployeeExperienceList=ProxyDAL.GetDistinctFieldsFromEachTableQuery<EmployeeExperienceDTO>(query,LoginDTO,-1,-1,null);
                   }
                     #endregion
                   #region Qualification
                   List<EmployeeQualificationDTO> EmployeeQualificationList =new List<EmployeeQualificationDTO>();                 
                   // Qualification rows follow the same pattern: one query for all selected
                   // employees, and only when QuaReportType is 0.
                   if(QuaReportType == 0)
                   {

                                    
                 query =@"SELECT
empquali.Id as EmployeeQualificationId,
empquali.Employee.Id as EmployeeId,
empquali.Employee.Code as EmployeeCode,
empquali.Employee.Name as EmployeeName,
empquali.SlNo as EmployeeQualificationSlNo,
empquali.Course as EmployeeQualificationCourse,
empquali.Institute as EmployeeQualificationInstitute,
empquali.Duration as EmployeeQualificationDuration,
empquali.FromYear as EmployeeQualificationFromYear,
empquali.ToYear as EmployeeQualificationToYear,
empquali.Grade as EmployeeQualificationGrade,
empquali.Remarks as EmployeeQualificationRemarks
FROM
EmployeeQualification empquali
WHERE 1=1
:QuaReportReplacement";

            if(EmployeeIds !="")
            {

              quacon=quacon + "AND empquali.Employee.Id in ("+EmployeeIds+")";

            }
                
          
                     query = CommonFunctionDAL.ChangedByNamedParam(query,new string[]{"QuaReportReplacement"},new object[]{quacon});
                         // With no id filter, this reads the qualification rows of every employee.
                         EmployeeQualificationList=ProxyDAL.GetDistinctFieldsFromEachTableQuery<EmployeeQualificationDTO>(query,LoginDTO,-1,-1,null);

                   }
                     #endregion
                     #region Reference 
                     List<EmployeeReferenceDTO> EmployeeReferenceList =new List<EmployeeReferenceDTO>();                 
                      // Reference rows are loaded only for RefReportType 0. The verifying
                      // employee's id, code and name come along through empref.VerifiedBy.
                      if(RefReportType == 0)
                      {

                              
                 query =@"SELECT
empref.Id as EmployeeReferenceId,
empref.Employee.Id as EmployeeId,
empref.Employee.Code as EmployeeCode,
empref.Employee.Name as EmployeeName,
empref.SlNo as EmployeeReferenceSlNo,
empref.Reference as EmployeeReferenceReference,
empref.ReferenceCompany as EmployeeReferenceReferenceCompany,
empref.Designation as EmployeeReferenceDesignation,
empref.Relationship as EmployeeReferenceRelationship,
empref.TimeKnown as EmployeeReferenceTimeKnown,
empref.IsVerified as EmployeeReferenceIsVerified,
empref.VerifiedOn as EmployeeReferenceVerifiedOn,
empref.Remarks as EmployeeReferenceRemarks,
empref.VerifiedBy.Id as VerifiedById,
empref.VerifiedBy.Code as VerifiedByCode,
empref.VerifiedBy.Name as VerifiedByName
FROM
EmployeeReference empref
WHERE 1=1
:RefReportReplacement";

            if(EmployeeIds !="")
            {

              refcon=refcon + "AND empref.Employee.Id in ("+EmployeeIds+")";

            }
                 
                 
                     query = CommonFunctionDAL.ChangedByNamedParam(query,new string[]{"RefReportReplacement"},new object[]{refcon});
                       // Read in full without paging and split per employee below.
                       EmployeeReferenceList=ProxyDAL.GetDistinctFieldsFromEachTableQuery<EmployeeReferenceDTO>(query,LoginDTO,-1,-1,null);




                      }
                     #endregion
                       #region Skill
                     List<EmployeeSkillDTO> EmployeeSkillList =new List<EmployeeSkillDTO>();                 
   
                   // Skill rows are loaded only for SkillReportType 0, with the skill's id, code
                   // and name taken through empskill.Skill.
                   if(SkillReportType == 0)
                   {

                                    
                 query =@"SELECT
empskill.Id as EmployeeSkillId,
empskill.Employee.Id as EmployeeId,
empskill.Employee.Code as EmployeeCode,
empskill.Employee.Name as EmployeeName,
empskill.Slno as EmployeeSkillSlno,
empskill.SkillLevel as EmployeeSkillSkillLevel,
empskill.Particulars as EmployeeSkillParticulars,
empskill.Skill.Id as SkillId,
empskill.Skill.Code as SkillCode,
empskill.Skill.Name as SkillName
FROM
EmployeeSkill empskill
WHERE 1=1
:SkillReportReplacement";

            if(EmployeeIds !="")
            {

              skillcon=skillcon + "AND empskill.Employee.Id in ("+EmployeeIds+")";

            }

                

                     query = CommonFunctionDAL.ChangedByNamedParam(query,new string[]{"SkillReportReplacement"},new object[]{skillcon});
                       // This is the last read on ProxyDAL; after it the session is committed.
                       EmployeeSkillList=ProxyDAL.GetDistinctFieldsFromEachTableQuery<EmployeeSkillDTO>(query,LoginDTO,-1,-1,null);



                   }
        #endregion     

                     // Committed after every read on this session and before the attach loop. The
                     // loop does not use ProxyDAL again; the detail kinds come from
                     // GetEmployeesDetailFormReport.
                     ProxyDAL.Commit();

                     
                      // Filled in the same order as the main query's rows, so the report keeps
                      // that order.
                      List<EmployeeProfileReportDTO> FinalEmployeeProfileReportDTOs=new List<EmployeeProfileReportDTO>();                       
                    for (int i=0;i < EmployeeProfileReportDTOs.Count;i++)
                    {
                            
                    EmployeeProfileReportDTO EmployeeInformation=new EmployeeProfileReportDTO();
                    // The row from the main list is used itself, not a copy, so every field set
                    // below changes that row.
                    EmployeeInformation=EmployeeProfileReportDTOs[i];

                         if(SalReportType == 0)
                         {
                         // Each employee row is given its own salary rows out of the list of all
                         // selected employees.
                         EmployeeInformation.EmployeeSalary =EmployeeSalaryList.FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
                         // The switch is copied onto the row only when the section is on, so a row
                         // carries 0 for each section it holds.
                         EmployeeInformation.SalReportType=0;

                         }
                         if(SkillReportType == 0)
                         {
                             // List.FindAll returns a new list, which is empty rather than null
                             // when the employee has no rows in that section.
                             EmployeeInformation.EmployeeSkill =EmployeeSkillList.FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
                             EmployeeInformation.SkillReportType= 0;
                         }
                         if(WorReportType == 0)
                         {
                         // Matching is by EmployeeId alone. An employee's working rows all come
                         // from the one list read before the loop, whatever order the query
                         // returned them in.
                         EmployeeInformation.EmployeeWorking  =EmployeeWorkingList.FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
                         EmployeeInformation.WorReportType =0;
                         }


                         if(ExpReportType == 0)
                         {
                         EmployeeInformation.EmployeeExperiences =EmployeeExperienceList.FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
                         EmployeeInformation.ExpReportType = 0;
                          }

                         if(QuaReportType == 0)
                         {
                         // An employee with no qualification rows gets an empty list, and
                         // QuaReportType is still set to 0.
                         EmployeeInformation.EmployeeQualification = EmployeeQualificationList.FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
                         EmployeeInformation.QuaReportType = 0;
                         }
                         if(RefReportType == 0)
                         {
                         EmployeeInformation.EmployeeReference  = EmployeeReferenceList.FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
                         EmployeeInformation.RefReportType= 0;
                          }

    // The first argument picks the kind of detail: 1 ESI, 2 PF, 3 gratuity, 4 staff appointment, 5
    // worker appointment, 6 bio-data, 7 Form 25, 8 induction program. The same criteria and paging
    // are passed every time, so each call returns the rows of all selected employees, and each
    // employee row takes only its own.
    if(EsiReportType == 0)
    {

    // This call runs inside the loop, so it is made once per employee for each enabled kind. With
    // 50 employees and ESI and PF both on, that makes 100 calls, and each result string is
    // deserialized in full before FindAll keeps one employee's rows.
    string s=GetEmployeesDetailFormReport(1,FirstNumber,MaxResult,CriteriaDTO,LoginDTO,false);
    EmployeeInformation.EmployeeESI =CommonFunctionDAL.JsonDeserializerString<List<EmployeeESIPFGartuityDetailReportDTO>>(s).FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
    }
    if(PfReportType == 0)
    {

    string s=GetEmployeesDetailFormReport(2,FirstNumber,MaxResult,CriteriaDTO,LoginDTO,false);
    EmployeeInformation.EmployeePF =CommonFunctionDAL.JsonDeserializerString<List<EmployeeESIPFGartuityDetailReportDTO>>(s).FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
    }
    if(GrtReportType == 0)
    {

    string s=GetEmployeesDetailFormReport(3,FirstNumber,MaxResult,CriteriaDTO,LoginDTO,false);
    EmployeeInformation.EmployeeGratutity =CommonFunctionDAL.JsonDeserializerString<List<EmployeeESIPFGartuityDetailReportDTO>>(s).FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
    }
    if(AppStaffReportType == 0)
    {

    string s=GetEmployeesDetailFormReport(4,FirstNumber,MaxResult,CriteriaDTO,LoginDTO,false);
    // Kinds 4 and 5 deserialize to different DTO types, so each kind must be read as the type its
    // JSON was written in.
    EmployeeInformation.EmployeeStaffAppointment =CommonFunctionDAL.JsonDeserializerString<List<EmployeeAppointmentStaffDetailsDTO>>(s).FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
    }
    if(AppWorkReportType == 0)
    {

    string s=GetEmployeesDetailFormReport(5,FirstNumber,MaxResult,CriteriaDTO,LoginDTO,false);
    EmployeeInformation.EmployeeWorkerAppointment =CommonFunctionDAL.JsonDeserializerString<List<EmployeeAppointmentWorkDetailsDTO>>(s).FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
    }
    if(BioDataReportType == 0)
    {

    string s=GetEmployeesDetailFormReport(6,FirstNumber,MaxResult,CriteriaDTO,LoginDTO,false);
    // The bio-data kind is 6; its rows are matched on EmployeeId like every other kind.
    EmployeeInformation.EmployeeBioData =CommonFunctionDAL.JsonDeserializerString<List<EmployeeBioDataDetailsDTO>>(s).FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
    }
    if(Form25Type == 0)
    {

    string s=GetEmployeesDetailFormReport(7,FirstNumber,MaxResult,CriteriaDTO,LoginDTO,false);
    EmployeeInformation.EmployeeForm25 =CommonFunctionDAL.JsonDeserializerString<List<EmployeeForm25DetailsDTO>>(s).FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
    }
    if(IncludePRGReportType == 0)
    {

    string s=GetEmployeesDetailFormReport(8,FirstNumber,MaxResult,CriteriaDTO,LoginDTO,false);
    EmployeeInformation.EmployeeInductionProgram =CommonFunctionDAL.JsonDeserializerString<List<EmployeeInductionProgramDetailsDTO>>(s).FindAll(DTO => DTO.EmployeeId == EmployeeInformation.EmployeeId);
    }

                         // Every employee row from the main query is added, whether or not any
                         // section found rows for it.
                         FinalEmployeeProfileReportDTOs.Add(EmployeeInformation);                          
                    }
                    // The job position pass is skipped when either list is empty, so rows keep the
                    // JobPositionId from the main query and the code and name set there, if any.
                    if(FinalEmployeeProfileReportDTOs.Count>0 && jobpositionlist.Count>0)
                    {
                        for(int i=0;i<FinalEmployeeProfileReportDTOs.Count;i++)
                        {
                             // FindAll scans the whole job position list for each row; when
                             // several entries share an id, only the first is used below.
                             List<JobPositionDTO> ls=jobpositionlist.FindAll(DTO=>DTO.JobPositionId==FinalEmployeeProfileReportDTOs[i].JobPositionId);
                        if(ls.Count>0)
                        {
                            // Writes back the id it matched on and adds code and name. A row with
                            // no matching job position keeps its fields as they were.
                            FinalEmployeeProfileReportDTOs[i].JobPositionId=ls[0].JobPositionId;
                            FinalEmployeeProfileReportDTOs[i].JobPositionCode=ls[0].JobPositionCode;
                            FinalEmployeeProfileReportDTOs[i].JobPositionName =ls[0].JobPositionName;
                        }
                        }
                    }

                // The list holds the same row objects as EmployeeProfileReportDTOs, now filled
                // with the enabled sections.
                return FinalEmployeeProfileReportDTOs;

     }
        catch (Exception e)
        {
        // Rolls back only when the session was opened; failures while parsing the criteria happen
        // before that and skip this step.
        if( ProxyDAL != null) ProxyDAL.Rollback();
        throw e;
        }
        finally
        {
        // Clears the local references on every exit path, after the return value or the exception
        // is already settled.
        CommonFunctionDAL = null;
        ProxyDAL = null;
        }
    }

        /// <summary>
        /// Keeps only the comma-separated parts that parse as a long, written back in the plain
        /// form of number.ToString(). For example "12, 15,x" gives "12,15", and " 007" gives "7".
        /// This is the only text put into the "in (...)" conditions.
        /// </summary>
        private static string ToNumericList(string value)
        {
            // Null or empty input returns an empty string, which callers treat as no filter.
            if (string.IsNullOrEmpty(value)) return "";
            List<string> numbers = new List<string>();
            foreach (string part in value.Split(','))
            {
                long number;
                // part.Trim() lets spaces around each number through, and TryParse skips any part
                // that is not a whole number in the long range instead of throwing.
                if (long.TryParse(part.Trim(), out number)) numbers.Add(number.ToString());
            }
            // When the input had text but no part parsed, "0" is returned instead of an empty
            // string. The filter is then still applied with the list (0) rather than dropped.
            return numbers.Count > 0 ? string.Join(",", numbers) : "0";
        }


     }
}

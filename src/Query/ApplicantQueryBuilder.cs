/*
 * Holds SQL Server query texts as string members of one class, covering applicant pick lists,
 * applicant loading for a job, job-versus-applicant selection tracking, applicant reports with
 * add-on fields, and one status update. Nothing here builds, runs or binds the queries. Several
 * texts need run-time input: the load queries use an @jobid parameter, and the add-on and update
 * texts carry :fields and :applicantid tokens in the text itself. The row query and the count
 * query in each pair share one FROM/WHERE, so a change to one has to be copied to the other.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Every member except GET_JOB_VS_APPLICANT_SELECTION_STATUS_COUNT is a const, so C# copies its
    /// text into each calling assembly at compile time. Callers built against an older copy keep
    /// the old SQL until they are recompiled. That one member is a static field, so it is read at
    /// run time instead. Lookup tables are joined many times under separate aliases: in
    /// GET_APPLICANT_REPORT, MGCM appears as d, n, r, cas and de. Each alias turns a different id
    /// column into its name.
    /// </summary>
    public class ApplicantQueryBuilder
    {
        /// <summary>
        /// Lists applicants together with the code and name of their data source. The comma join
        /// between TAPPLICANT and MGCM is an inner join, so an applicant whose DATASOURCEID has no
        /// MGCM row is left out. The text ends inside the WHERE clause, right after the join
        /// condition. Any condition added after it must therefore begin with AND.
        /// </summary>
        public const string GET_APPLICANT_SELECTLIST_MASTER =
@"Select app.APPLICANTID as ApplicantId,
               app.APPLICANTNAME as ApplicantName,
               app.MAILID as MailId,
               app.TOTALEXPERIENCE TotalExperience,
               app.RELAVENTEXPERIENCE as RelaventExperience,
               app.DATASOURCEID as DataSourceId,
               dsource.GCMCODE as DataSourceCode,
               dsource.GCMNAME as DataSourceName,
               app.MOBILE as Mobile,
               app.ALTERNATEMOBILE as AlternateMobile,
               app.CURRENTEMPLOYER as CurrentEmployer,               
               app.EDUCATIONAL as Educational
             from 
               TAPPLICANT app,MGCM dsource
             where 
               app.DATASOURCEID =dsource.GCMID     
";

        /// <summary>
        /// Has the same columns as GET_APPLICANT_SELECTLIST_MASTER but adds an anti-join.
        /// TSELECTION is left-joined on the applicant's own JOBID and APPLICANTID, and only rows
        /// with no match (ts.APPLICANTID is null) are kept. Example: applicant 12 applied to job 7.
        /// If TSELECTION has a row for job 7 and applicant 12, the applicant drops out. A selection
        /// row for the same applicant under job 9 does not exclude them, because only app.JOBID is
        /// checked.
        /// </summary>
        public const string GET_APPLICANT_SELECTLIST_TRANSACTION =
@"Select app.APPLICANTID as ApplicantId,
               app.APPLICANTNAME as ApplicantName,
               app.MAILID as MailId,
               app.TOTALEXPERIENCE TotalExperience,
               app.RELAVENTEXPERIENCE as RelaventExperience,
               app.DATASOURCEID as DataSourceId,
               dsource.GCMCODE as DataSourceCode,
               dsource.GCMNAME as DataSourceName,
               app.MOBILE as Mobile,
               app.ALTERNATEMOBILE as AlternateMobile,
               app.CURRENTEMPLOYER as CurrentEmployer,               
               app.EDUCATIONAL as Educational
             from 
               TAPPLICANT app
              left outer join TSELECTION ts on (app.JOBID=ts.JOBID and app.APPLICANTID= ts.APPLICANTID),
               MGCM dsource
             where 
               app.DATASOURCEID =dsource.GCMID
               and ts.APPLICANTID is null
";

        public const string GET_APPLICANT_LOAD =
@"Select 
               isnull(sel.selectionid,0)  as SelectionId,
               @jobid        as JobId,
               job.JobNumber as JobNumber,
               job.Title as JobTitle,
               job.DESCRIPTION as JobDescription,
               CAST ( 0 AS tinyint )   as SelectionType, 
               app.APPLICANTID as ApplicantId,
               app.APPLICANTNAME as ApplicantApplicantName,
               app.MOBILE as ApplicantMobile,
               app.MAILID as ApplicantMailId,
               app.FATHERNAME as ApplicantFatherName,
               app.EDUCATIONAL as ApplicantEducational,
               app.ALTERNATEMOBILE as ApplicantAlternateMobile,
               app.totalexperience as ApplicantTotalExperience,
               app.RELAVENTEXPERIENCE  as ApplicantRelavantExperience,
               app.KEYSKILLS as ApplicantKeySkills,
               app.CurrentEmployer as ApplicantCurrentEmployer,
               isnull(sel.selectionstatus, 99)  as SelectionStatus,
               isnull(sel.SELECTIONSTAGEID, -1) as SelectionStageId,
               isnull(stage.GCMCODE, 'NONE') as SelectionStageCode,
               isnull(stage.GCMNAME, 'NONE')  as SelectionStageName,
               isnull(sel.SELECTIONSTEPID, -1) as SelectionStepId,
               isnull(step.GCMCODE, 'NONE') as SelectionStepCode,
               isnull(step.GCMNAME, 'NONE') as SelectionStepName,
               isnull(sel.REASONID, -1) as ReasonId,
               isnull(reason.REASONCODE, 'NONE') as ReasonCode,
               isnull(reason.REASONNAME, 'NONE') as ReasonName,
               app.DATASOURCEID as ApplicantDataSourceId,
               source.GCMCODE as ApplicantDataSourceCode,
               source.GCMNAME as ApplicantDataSourceName,
               isnull(sel.version,1)  as SelectionVersion,
               'NONE' as CurrentPosition,
               'NONE' as Institute,
               CAST ( 0 AS tinyint )   as Score,
               -1 as EmployeeId,
               'NONE' as EmployeeCode,
               'NONE' as EmployeeName           
              from
               TAPPLICANT app
               Left outer join TJOB job   on (job.jobid  = @jobid)
               cross apply ( select * from MWORKTYPEDETAIL where SLNO=1  and worktypeid=job.SELECTIONPROCESSID) wrktypdet
               left outer join tselection sel on (app.applicantid = sel.applicantid and sel.jobid = @jobid)
                left outer join TSELECTION ts on (app.JOBID=ts.JOBID and app.APPLICANTID= ts.APPLICANTID)
               left outer join mgcm Stage on (
               (isnull(sel.selectionid,-1) <>-1  and  sel.SELECTIONSTAGEID =  stage.gcmid)
               or 
               (isnull(sel.selectionid,-1) = -1 
               and  wrktypdet.STAGEID =  stage.gcmid) 
               ) 
               left outer join mgcm step  on ( 
               (isnull(sel.selectionid,-1) <>-1  and  sel.SELECTIONSTEPID  =  step.gcmid) 
               or 
               (isnull(sel.selectionid,-1) = -1 
               and  wrktypdet.stepid =  Step.gcmid) 
               ) 
               left outer join mreason reason   on (isnull(sel.REASONID,-1)=reason.reasonid), 
               MGCM source 
             where 1=1 
               and app.APPLICANTID <> -1 
               and job.jobid = @jobid               
               and app.DATASOURCEID = source.GCMID
                and ts.APPLICANTID is null
";

        public const string GET_APPLICANT_LOAD_WITHOUT_TSELECTION =
@"Select 
               isnull(sel.selectionid,0)  as SelectionId,
               @jobid        as JobId,
               job.JobNumber as JobNumber,
               job.Title as JobTitle,
               job.DESCRIPTION as JobDescription,
               CAST ( 0 AS tinyint )   as SelectionType, 
               app.APPLICANTID as ApplicantId,
               app.APPLICANTNAME as ApplicantApplicantName,
               app.MOBILE as ApplicantMobile,
               app.MAILID as ApplicantMailId,
               app.FATHERNAME as ApplicantFatherName,
               app.EDUCATIONAL as ApplicantEducational,
               app.ALTERNATEMOBILE as ApplicantAlternateMobile,
               app.totalexperience as ApplicantTotalExperience,
               app.RELAVENTEXPERIENCE  as ApplicantRelavantExperience,
               app.KEYSKILLS as ApplicantKeySkills,
               app.CurrentEmployer as ApplicantCurrentEmployer,
               isnull(sel.selectionstatus, 99)  as SelectionStatus,
               isnull(sel.SELECTIONSTAGEID, -1) as SelectionStageId,
               isnull(stage.GCMCODE, 'NONE') as SelectionStageCode,
               isnull(stage.GCMNAME, 'NONE')  as SelectionStageName,
               isnull(sel.SELECTIONSTEPID, -1) as SelectionStepId,
               isnull(step.GCMCODE, 'NONE') as SelectionStepCode,
               isnull(step.GCMNAME, 'NONE') as SelectionStepName,
               isnull(sel.REASONID, -1) as ReasonId,
               isnull(reason.REASONCODE, 'NONE') as ReasonCode,
               isnull(reason.REASONNAME, 'NONE') as ReasonName,
               app.DATASOURCEID as ApplicantDataSourceId,
               source.GCMCODE as ApplicantDataSourceCode,
               source.GCMNAME as ApplicantDataSourceName,
               isnull(sel.version,1)  as SelectionVersion,
               'NONE' as CurrentPosition,
               'NONE' as Institute,
               CAST ( 0 AS tinyint )   as Score,
               -1 as EmployeeId,
               'NONE' as EmployeeCode,
               'NONE' as EmployeeName           
              from
               TAPPLICANT app
               Left outer join TJOB job   on (job.jobid  = @jobid)
               cross apply ( select * from MWORKTYPEDETAIL where SLNO=1  and worktypeid=job.SELECTIONPROCESSID) wrktypdet
               left outer join tselection sel on (app.applicantid = sel.applicantid and sel.jobid = @jobid)
               left outer join mgcm Stage on (
               (isnull(sel.selectionid,-1) <>-1  and  sel.SELECTIONSTAGEID =  stage.gcmid)
               or 
               (isnull(sel.selectionid,-1) = -1 
               and  wrktypdet.STAGEID =  stage.gcmid) 
               ) 
               left outer join mgcm step  on ( 
               (isnull(sel.selectionid,-1) <>-1  and  sel.SELECTIONSTEPID  =  step.gcmid) 
               or 
               (isnull(sel.selectionid,-1) = -1 
               and  wrktypdet.stepid =  Step.gcmid) 
               ) 
               left outer join mreason reason   on (isnull(sel.REASONID,-1)=reason.reasonid), 
               MGCM source  
             where 1=1 
               and app.APPLICANTID <> -1 
               and job.jobid = @jobid               
               and app.DATASOURCEID = source.GCMID 
";

        /// <summary>
        /// Produces a flat applicant report, turning coded columns into text. SEX 0/1 becomes M/F,
        /// and anything else becomes an empty string. APPLICANTSTATUS 0–5 becomes Active through
        /// Joined. MARITALSTATUS 0–2 is named, and any other value, including null, shows as
        /// 'Divorce'. Authentication flags show 'YES' only when stored as 0. All 15 tables are
        /// inner-joined, so an applicant missing a present or permanent address, city, state,
        /// location or any of the MGCM lookups does not appear. Address lines are joined with no
        /// separator, and under SQL Server's default null handling a NULL line makes the whole
        /// combined address NULL.
        /// </summary>
        public const string GET_APPLICANT_REPORT =
 @"select
                a.APPLICANTID as ApplicantId,
                a.MAILID as ApplicantMailId,
                a.FIRSTNAME as ApplicantFirstName,
                a.MIDDLENAME as ApplicantMiddleName,
                a.LASTNAME as ApplicantLastName,
                a.MOBILE as ApplicantMobile,
                a.ALTERNATEMOBILE  as ApplicantAlternateMobile,
                a.ALTERNATEEMAILID as ApplicantAlternameMailId,
                case when a.SEX =0 then 'M'
                     when a.SEX =1 then 'F'
                     else '' end as ApplicantSex,
                a.DOB as ApplicantDOB,
                case when a.APPLICANTSTATUS =0 then 'Active'
                     when a.APPLICANTSTATUS =1 then'Interview'
                     when a.APPLICANTSTATUS =2 then'Rejected'
                     when a.APPLICANTSTATUS =3 then'Hired'
                     when a.APPLICANTSTATUS =4 then'Withdraw'
                     when a.APPLICANTSTATUS =5 then'Joined'
                     else '' end as ApplicantStatus,
                 b.JOBNUMBER as JobNumber,
                 b.JOBDATE as JobDate,
                 b.REMARKS as Remarks,
                 de.GCMNAME as Designation,
                 a.URL as ApplicantURL,
                 b.TITLE as AppliedforSpecific,
                 case when a.ISMAILAUTHENTICATED =0 then 'YES' else 'NO' end as ApplicantIsMailAuthenticated,
                 case when a.ISMOBILEAUTHENTICATED  =0 then 'YES' else 'NO' end as ApplicantIsMobileAuthenticated,
                 c.ADDRESSLINE1 +''+c.ADDRESSLINE2 +''+c.ADDRESSLINE3 as Address,
                 c.ADDRESSLINE1 as PresentLine1,
                 c.ADDRESSLINE2 as PresentLine2,
                 c.ADDRESSLINE3 as PresentLine3,
                 c.CITYID as CityId,
                 y.CITYNAME as CityName,
                 c.STATEID as StateId,
                 t.STATENAME as StateName,
                 c.LOCATIONID as LocationId,
                 o.LOCATIONNAME as LocationName,
                 c.ZIPCODE as ZipCode,
                 a.TIMETOCALL as ApplicantTimeToCall,
                 a.OTHERSPREFERENCE as ApplicantOthersPreference,
                 d.GCMNAME as DataSourceName,
                 a.EDUCATIONAL as ApplicantEducational,
                 a.KEYSKILLS as ApplicantKeySkills,
                 a.TOTALEXPERIENCE as ApplicantTotalExperience,
                 a.RELAVENTEXPERIENCE as ApplicantRelaventExperience,
                 a.CURRENTEMPLOYER as ApplicantCurrentEmployer,
                 a.REFERENCE as ApplicantReference,
                 a.CURRENTPAY as ApplicantCurrentPay,
                 a.DESIREDPAY as ApplicantDesiredPay,
                 case when a.RELOCATETYPE = 0 then 'Yes' else 'No' end as ApplicantRelocateType,
                 a.AVAILABLEFROM as ApplicantAvailableFrom,
                 a.AADHAARNUMBER as ApplicantAadharNumber,
                 a.APPLICANTNAME as ApplicantName,
                 a.DATEOFAPPLICATION as DateOfApplication,
                 a.FATHERNAME as FatherName,
                 a.MOTHERNAME as MotherName,
                 a.SPOUSENAME as SpouseName,
                 case when a.MARITALSTATUS =0 then 'Unmarried'
                      when a.MARITALSTATUS =1 then 'Married'
                      when a.MARITALSTATUS =2 then 'Widow'  
                 else 'Divorce' end as MaritalStatus,
                 a.BLOODGROUP as BloodGroup,
                 n.GCMNAME as NationalityName,
                 r.GCMNAME as ReligionName,
                 cas.GCMNAME as CasteName,
                 a.PASSPORTNUMBER as PassportNumber,
                 a.PASSPORTISSUEDATE as PassportIssueDate,
                 a.PASSPORTVALIDDATE as PassportValiddate,
                 a.PASSPORTISSUEPLACE as PassportIssuePlace,
                 a.SPONSER as Sponser,
                 a.HEIGHTINCMS as HeightInCMs,
                 a.WEIGHTINKGS as WeightInKGs,
                 a.AWARDS as Awards,
                 a.HOBBIES as Hobbies,
                 a.EXTRACURRICULARACTIVITIES as ExtraCurricularActivities,
                 a.IDENTIFICATIONMARK as IdentificationMark,
                 case when a.ISHANDICAPPED =0 then 'Yes' else 'NO' End as IsHandicapped,
                 a.PHYSICALCONDITION as PhysicalCondition,
                 case when a.WILLINGTOWORK=0 then 'Yes' else 'No' end  as WillingToWork,
                 case when a.WILLINGTORELOCATE=0 then 'Yes' else 'No' end as WillingToRelocate,
                 p.ADDRESSLINE1 +''+p.ADDRESSLINE2 +''+p.ADDRESSLINE3 as PermenantAddress,
                 p.ADDRESSLINE1 as PermenantLine1,
                 p.ADDRESSLINE2 as PermenantLine2,
                 p.ADDRESSLINE3 as PermenantLine3, 
                p.CITYID as PermenantCityId,
                z.CITYNAME as PermenantCityName,
                p.STATEID as PermenantStateId,
                s.STATENAME as PermenantStateName,
                p.LOCATIONID as PermenantLocationId,
                l.LOCATIONNAME as PermenantLocationName,
                p.ZIPCODE as PermenantZipCode
             from
                TAPPLICANT a,
                TJOB b,
                MADDRESS c,
                MGCM d,
				MGCM n,
				MGCM r,
				MGCM cas,
				MGCM de,
			    MADDRESS p,
			    MCITY z,
			    MSTATE s,
			    MLOCATION l,
			    MCITY y,
			    MSTATE t,
			    MLOCATION o
			   where 1=1
                and a.JOBID =b.JOBID 
                and a.ADDRESSID =c.ADDRESSID 
                and a.DATASOURCEID =d.GCMID 
                and a.NATIONALITYID =n.GCMID  
                and a.RELIGIONID =r.GCMID  
                and a.CASTEID =cas.GCMID  
                and b.DESIGNATIONID =de.GCMID  
                and a.PERMANENTADDRESSID =p.ADDRESSID 
                and p.CITYID=z.CITYID 
                and p.STATEID=s.STATEID 
                and p.LOCATIONID=l.LOCATIONID 
                and c.CITYID=y.CITYID 
                and c.STATEID=t.STATEID 
                and c.LOCATIONID=o.LOCATIONID
";

        /// <summary>
        /// Reads the names and data types of add-on fields from MADDONFIELDS, filtered by a fixed
        /// Entityid literal. The result columns are aliased DBObjectFieldsName and
        /// DBObjectFieldsDimensionLevel, so code that reads them by name depends on those aliases.
        /// </summary>
        public const string GET_APPLICANT_ADDON_FIELDS =
            @" SELECT FieldName as DBObjectFieldsName,DATATYPE as DBObjectFieldsDimensionLevel FROM  MADDONFIELDS where Entityid=-1398719511";

        /// <summary>
        /// Lists applicant ids together with add-on columns inserted at the :fields token. The
        /// token sits straight after the first select item, so whatever replaces it must start with
        /// a comma, as in ", addon.X as X". Left in place, the text is not valid SQL. The joins
        /// match GET_APPLICANT_REPORT's, except the designation lookup is dropped and
        /// TAPPLICANTADDON is inner-joined. Only applicants with an add-on row and complete address
        /// and lookup data are returned.
        /// </summary>
        public const string GET_APPLICANT_ADDON_REPORT =
 @"select
               a.APPLICANTID as ApplicantId
               :fields 
            from
               TAPPLICANT a,TAPPLICANTADDON addon,
               TJOB b,
               MADDRESS c,
               MGCM d,
               MGCM n,
               MGCM r,
               MGCM cas,
              MADDRESS p,
              MCITY z,
              MSTATE s,
              MLOCATION l,
              MCITY y,
              MSTATE t,
              MLOCATION o
          where 1=1
               and a.APPLICANTID =addon.APPLICANTID 
               and a.JOBID =b.JOBID 
               and a.ADDRESSID =c.ADDRESSID 
               and a.DATASOURCEID =d.GCMID 
               and a.NATIONALITYID =n.GCMID  
               and a.RELIGIONID =r.GCMID  
               and a.CASTEID =cas.GCMID  
               and  a.PERMANENTADDRESSID =p.ADDRESSID 
               and p.CITYID=z.CITYID 
               and p.STATEID=s.STATEID 
               and p.LOCATIONID=l.LOCATIONID 
               and c.CITYID=y.CITYID 
               and c.STATEID=t.STATEID 
               and c.LOCATIONID=o.LOCATIONID 
";



        /// <summary>
        /// Returns one row per selection, with the job's details and the applicant. The workflow
        /// detail w is matched on process, stage and step, so stage, step, task and action all
        /// refer to the selection's current position. The OUTER APPLY takes the action detail with
        /// the highest ACTIONDETAILID. Tjob is left-joined, but the WHERE compares its columns with
        /// inner-joined tables, so a selection without a job row drops out. The employee chain
        /// tries the task assignee first, then the action's person. Both later branches (em, emp)
        /// join on the selection's EMPLOYEEID. CONVERT style 105 formats the job date as
        /// dd-mm-yyyy.
        /// </summary>
        public const string GET_JOBVS_APPLICANT =
            @"Select  
            a.SELECTIONID as SelectionId, 
            a.JOBID as JobId, 
            b.JOBNUMBER as JobNumber, 
            b.JOBDATE as JobDate, 
            b.REFERENCENUMBER AS ReferenceNumber, 
            b.REFERENCEDATE AS ReferenceDate, 
            b.TITLE as JobTitle, 
            case when b.JOBFORTYPE =0 then 'Internal' 
                 when   b.JOBFORTYPE =1 then '3rd Party' else '' end As JobType, 
            case when b.JOBSTATUS  =0 then 'Draft' 
                 when   b.JOBSTATUS =1 then 'Pending'  
                 when   b.JOBSTATUS =2 then 'Approved' 
                 when   b.JOBSTATUS =3 then 'Open' 
                 when   b.JOBSTATUS =4 then 'In-Progress' 
                 when   b.JOBSTATUS =5 then 'Closed' 
                 else '' end As JobStatus, 
            d.DEPARTMENTNAME as DepartmentName, 
            e.GCMNAME as Designation, 
            f.GCMNAME as DesignationLevel, 
            g.GCMNAME as JobFunction,  
            hrm.EMPLOYEENAME as HRManagerName, 
            inc.EMPLOYEENAME as HrInchargeName, 
            i.GCMNAME as EducationLevel, 
            b.RECRUITMENTSTARTDATE as StartDate, 
            b.RECRUITMENTENDDATE as EndDate, 
            b.NOOFREQUIREMENTS as NoOfRecruitments, 
            b.REMARKS as Remarks, 
            gr.GCMNAME  as Grade, 
            c.APPLICANTID as ApplicantId,
            c.APPLICANTNAME as ApplicantName, 
            c.FIRSTNAME as FirstName, 
            c.MIDDLENAME as MiddleName, 
            c.LASTNAME as LastName, 
            CASE WHEN isnull(t.ASSIGNEDTOEMPLOYEEID,-1)=-1 then case when isnull(actemp.EMPLOYEEID,-1)=-1 then case when isnull(w.EMPLOYEEID,-1)=-1 then isnull(em.EmployeeCode,'None')  else  ISNULL(emp.EmployeeCode,'None') end 
             else isnull(actemp.EmployeeCode,'None') end  else isnull(te.EmployeeCode,'None') end  as EmployeeCode, 
            CASE WHEN isnull(t.ASSIGNEDTOEMPLOYEEID,-1)=-1 then case when isnull(actemp.EMPLOYEEID,-1)=-1 then case when isnull(w.EMPLOYEEID,-1)=-1 then isnull(em.EmployeeName,'None') else ISNULL(emp.EmployeeName,'None') end 
            else isnull(actemp.EmployeeName,'None') end else isnull(te.EmployeeName,'None') end as EmployeeName, 
             case when a.SELECTIONTYPE =0 then 'Employee' else 'Applicant' end as SelectionType, 
            c.MOBILE as MobileNo, 
            c.ALTERNATEMOBILE as AlterNateMobile, 
            c.MAILID as MailId, 
            c.ALTERNATEEMAILID as AlterNateMailId, 
            case when c.SEX =0 then 'M' else 'F' End as Sex, 
            c.DOB as DOB, 
            c.EDUCATIONAL as Education, 
            c.KEYSKILLS as KeySkills, 
            c.RELAVENTEXPERIENCE as RelevantExperience, 
            c.TOTALEXPERIENCE as TotalExperience, 
            case when ac.SELECTIONSTATUS   =0 then 'SHORTLISTED' 
                 when   ac.SELECTIONSTATUS =1 then 'REJECTED'    
                 when   ac.SELECTIONSTATUS =2 then 'SELECTED'   
                 when  ac.SELECTIONSTATUS =3 then 'ACCEPTED'   
                 when  ac.SELECTIONSTATUS =4 then 'JOINED'   
                 when  ac.SELECTIONSTATUS =5 then 'CANDIDATE REJECTED'  
             else '' end As ApplicantStatus, 
             ac.REMARKS as SelectionRemarks, 
             stg.GCMNAME as StageName, 
             stp.GCMNAME as StepName, 
             isnull(ac.QUANTITY,0) as Score, 
			case when emp.Sex =0 then 'Mr.' else  'M/s' end as EmpSalutation,
			madd.addressline1 as Line1,
			madd.addressline2 as Line2,
			madd.addressline3 as Line3,
			madd.addressline4 as Line4,
			madd.zipcode as ZIPCode,
			emp.PRIMARYEMAILID as PrimaryEmailId,
			emp.PRIMARYMOBILE as PrimaryMobile,
			emp.SECONDARYMAILID as SecondaryMailId,
			emp.SECONDARYMOBILE as SecondaryMobile,
			'0:0' as ReporttingTime,
			 CONVERT(varchar, b.JOBDATE, 105) as CallJOBDate
            from  
           TSELECTION a     
            left outer join Tjob b on  (a.jobid= b.jobid) 
            --left outer join MWORKTYPEDETAIL w on (b.SELECTIONPROCESSID =w.worktypeid) 
            left outer join MWORKTYPEDETAIL w on (b.SELECTIONPROCESSID =w.worktypeid and a.selectionstageid=w.stageid and a.selectionstepid=w.stepid) 
            left outer join MEMPLOYEE emp on (a.EMPLOYEEID=emp.EMPLOYEEID) 
            left outer join mgcm stg on (w.STAGEID = stg.gcmid) 
            left outer join mgcm stp  on  (w.STEPID =  stp.gcmid)
            left outer join ttask t on (w.worktypedetailid = t.worktypedetailid and t.objecttypeid=-1397380365 and t.objectid = a.selectionid)  
            left outer join memployee te on ( t.ASSIGNEDTOEMPLOYEEID = te.employeeid) 
            OUTER APPLY  (SELECT top 1 * from TACTIONDETAIL ac where w.worktypedetailid = ac.worktypedetailid  
            and ac.objecttypeid=-1397380365  
            and ac.objectid =a.selectionid   
            order by ACTIONDETAILID desc ) ac   
            left outer join MGCM AcSucessStatus on ( AcSucessStatus.GCMID = ac.SUCCESSSTATUS)  
            left outer join TACTION act on ( act.actionid = ac.actionid )
            left outer join MEMPLOYEE actemp on (act.personid = actemp.employeeid),  
            MDEPARTMENT d,MGCM e,MGCM f,MGCM g, MGCM gr,MGCM i,TAPPLICANT c 
            ,MEMPLOYEE hrm,MEMPLOYEE inc,MEMPLOYEE em ,maddress madd
            where 1=1  
            and a.APPLICANTID =c.APPLICANTID  
            and b.DEPARTMENTID =d.DEPARTMENTID   
            and b.DESIGNATIONID =e.GCMID  
            and b.DESIGNATIONLEVEL =f.GCMID   
            and b.JOBFUNCTION =g.GCMID  
            and b.HIRINGMANAGERID =hrm.EMPLOYEEID  
            and b.HRINCHARGEID =inc.EMPLOYEEID  
            and b.EDUCATIONLEVEL =i.GCMID  
            and b.GRADEID =gr.GCMID  
            and a.EMPLOYEEID=em.EMPLOYEEID
            and madd.addressid=c.addressid
";

        /// <summary>
        /// Counts the rows that GET_JOBVS_APPLICANT's joins and filters produce, using the same
        /// OUTER APPLY and the same inner-join conditions on job lookups, managers and the
        /// selection employee. The address table is handled differently here. It is left-joined on
        /// objectid to the selection employee rather than inner-joined to the applicant's address,
        /// so an applicant with no address row still adds to this count. A count from this query
        /// and the row total of GET_JOBVS_APPLICANT can therefore differ.
        /// </summary>
        public const string GET_JOBVS_APPLICANT_COUNT =
            @"select
            count(*)
            from  
           TSELECTION a     
            left outer join Tjob b on  (a.jobid= b.jobid) 
            --left outer join MWORKTYPEDETAIL w on (b.SELECTIONPROCESSID =w.worktypeid) 
            left outer join MWORKTYPEDETAIL w on (b.SELECTIONPROCESSID =w.worktypeid and a.selectionstageid=w.stageid and a.selectionstepid=w.stepid) 
            left outer join MEMPLOYEE emp on (a.EMPLOYEEID=emp.EMPLOYEEID) 
            left outer join mgcm stg on (w.STAGEID = stg.gcmid) 
            left outer join mgcm stp  on  (w.STEPID =  stp.gcmid) 
            left outer join maddress madd on (madd.objectid=emp.employeeid) 
            left outer join ttask t on (w.worktypedetailid = t.worktypedetailid and t.objecttypeid=-1397380365 and t.objectid = a.selectionid)  
            left outer join memployee te on ( t.ASSIGNEDTOEMPLOYEEID = te.employeeid) 
            OUTER APPLY  (SELECT top 1 * from TACTIONDETAIL ac where w.worktypedetailid = ac.worktypedetailid  
            and ac.objecttypeid=-1397380365  
            and ac.objectid =a.selectionid   
            order by ACTIONDETAILID desc ) ac   
            left outer join MGCM AcSucessStatus on ( AcSucessStatus.GCMID = ac.SUCCESSSTATUS)  
            left outer join TACTION act on ( act.actionid = ac.actionid )  
             left outer join MEMPLOYEE actemp on (act.personid = actemp.employeeid),  
             MDEPARTMENT d,MGCM e,MGCM f,MGCM g, MGCM gr,MGCM i,TAPPLICANT c 
            ,MEMPLOYEE hrm,MEMPLOYEE inc,MEMPLOYEE em 
            where 1=1  
            and a.APPLICANTID =c.APPLICANTID  
            and b.DEPARTMENTID =d.DEPARTMENTID   
            and b.DESIGNATIONID =e.GCMID  
            and b.DESIGNATIONLEVEL =f.GCMID   
            and b.JOBFUNCTION =g.GCMID  
            and b.HIRINGMANAGERID =hrm.EMPLOYEEID  
            and b.HRINCHARGEID =inc.EMPLOYEEID  
            and b.EDUCATIONLEVEL =i.GCMID  
            and b.GRADEID =gr.GCMID  
            and a.EMPLOYEEID=em.EMPLOYEEID
";

        public const string UPDATE_APPLICANT =
            @"UPDATE TAPPLICANT set APPLICANTSTATUS = 5
             where 
             APPLICANTID =:applicantid
";

        /// <summary>
        /// Counts rows of the job, selection and workflow-detail join that have a nonzero success
        /// status. The workflow detail c is joined only on the process id, so each selection is
        /// repeated once for every detail of its job's process. The count is of selection-detail
        /// rows, not of selections. Example: a process with 4 details and a selection whose latest
        /// action detail shows a nonzero SUCCESSSTATUS on 2 of them adds 2. The isnull filter
        /// removes details with no action detail at all. This text has no join to the
        /// hiring-manager employee.
        /// </summary>
        public static string GET_JOB_VS_APPLICANT_SELECTION_STATUS_COUNT = @"Select
              count(*)
              from  
                 tjob j
                   left outer join tselection s on  (j.jobid= s.jobid)
                   left outer join MWORKTYPEDETAIL c on (j.SELECTIONPROCESSID =c.worktypeid)
                   left outer join MEMPLOYEE workemp on (c.EMPLOYEEID=workemp.EMPLOYEEID)
                   left outer join MACTIVITY mact on (c.ACTIVITYID = mact.ACTIVITYID)
                   left outer join mgcm stage on (c.stageid = stage.gcmid)
                   left outer join mgcm step  on  (c.stepid =  step.gcmid)
                   left outer join ttask t on (c.worktypedetailid = t.worktypedetailid and t.objecttypeid=-1397380365
                   and t.objectid = s.selectionid   )
                   left outer join memployee te on ( t.ASSIGNEDTOEMPLOYEEID = te.employeeid)
                   OUTER APPLY  (SELECT top 1 * from TACTIONDETAIL ac where c.worktypedetailid = ac.worktypedetailid
                   and ac.objecttypeid=-1397380365
                   and ac.objectid =s.selectionid  order by ACTIONDETAILID desc ) ac
                   left outer join MGCM AcSucessStatus on ( AcSucessStatus.GCMID = ac.SUCCESSSTATUS)
                   left outer join TACTION act on ( act.actionid = ac.actionid )
                   left outer join MEMPLOYEE actemp on (act.personid = actemp.employeeid)
                   ,TAPPLICANT a
                   ,MEMPLOYEE e
                   ,mworktype b
                   where 1=1
                   and     j.SELECTIONPROCESSID     = b.WORKTYPEID
                   and  b.WORKTYPEID             = c.WORKTYPEID
                   and  s.JOBID                  = j.JOBID
                   and  s.APPLICANTID            = a.APPLICANTID
                   and  s.EMPLOYEEID             = e.employeeid
                   and j.JOBID <>-1                    
                   and  isnull(ac.SUCCESSSTATUS,0 )<>0
";

        /// <summary>
        /// For each TSELECTION row, the OUTER APPLY runs the detail query, linked to the outer row
        /// by applicant id and job id only, not by selection id. TOP(1) returns at most one inner
        /// row per outer row, and a selection with no match keeps nulls in sub's columns. StepSlNo
        /// numbers the details within each stage by SLNO and then by id, so stage 10 at SLNO 1 and
        /// 2 and stage 20 at SLNO 3 give 1, 2, 1. TaskId and TaskName come from the task when it
        /// has a name, else from the action when it has remarks, else from the activity;
        /// FromTaskName records this choice as 2, 1 or 0. TaskStatus uses the task status unless it
        /// is null or 0, in which case the action's SELECTIONSTATUS is used. PlannedDuration and
        /// ActionDuration divide by 60.0, so 90 becomes 1.5.
        /// </summary>
        public const string GET_JOB_VS_APPLICANT_SELECTION_STATUS =
@"
select
  sel.jobid as JobId,
                  bbb.JOBNUMBER as JobNumber,
                  bbb.Title as JobTitle,
                  bbb.DESCRIPTION as JobDescription,
                  bbb.JOBDATE as JobDate,    
                  ccc.APPLICANTID as ApplicantId,          
                  ccc.APPLICANTNAME as ApplicantName,
                sub.slno as SubSlNo,
                sub.*
            from
            TSELECTION sel
            left outer join TJOB bbb on(sel.JOBID=bbb.JOBID)
            left outer join TAPPLICANT ccc on(sel.APPLICANTID=ccc.APPLICANTID)
            outer apply(
Select 
   top(1)           
                stage.GCMCODE as StageCode,
                stage.GCMNAME as StageName,
                step.GCMCODE as StepCode,
                step.GCMNAME as StepName,
                s.SELECTIONID as SelectionId,
                s.SELECTIONSTATUS as SelectionStatus,
                s.SELECTIONTYPE as SelectionType,
                s.ReasonId as ReasonId,
                s.REMARKS as Remarks,
                j.OUID as OUId,
                j.PERIODID as PeriodId,
                j.BIZTRANSACTIONTYPEID as BiztransactionTypeId,
                j.REFERENCENUMBER as RefNumber,
                j.REFERENCEDATE as RefDate,
                j.JOBFORTYPE as JobForType,
                j.PARTYID as PartyId,
                j.TITLE as Title,
                j.DESCRIPTION as Description,
                j.REQUIREMENTS as Requirements,
                j.PLACEOFWORK as PlaceOfWork,
                j.EMPLOYMENTTYPE as EmploymentType,
                j.EXPERIENCE as Experience,
                j.DESIGNATIONLEVEL as DesignationLevel,
                j.JOBFUNCTION AS JobFunction,
                j.EDUCATIONLEVEL as EducationLevel,              
                j.REPORTINGTODESIGNATIONID as ReportingToDesignationId,
                j.HIRINGMANAGERID as HiringManagerId,
                j.HRINCHARGEID as HRInchargeId,
                j.RECRUITMENTSTARTDATE as RecruitmentStartDate,
                j.RECRUITMENTENDDATE as RecruitmentEndDate,
                j.SALARYMAXIMUM as SalaryMaximum,
                j.SALARYMINIMUM as SalaryMinimum,
                j.SALARYPARTICULARS as SalaryParticulars,
                j.GRADEID as GradeId,
                j.BENEFITS as Benefits,
                j.SELECTIONCYCLETYPEID as SelectionCycleTypeId,
                j.NOOFREQUIREMENTS as NoOfRequirements,
                j.RESPONSIBILITIES as Responsibilities,
                j.REMARKS as JobRemarks,
                case when j.JOBSTATUS=0 then 'Draft'
                when j.JOBSTATUS=1 then 'Pending'
                when j.JOBSTATUS=2 then 'Approved'
                when j.JOBSTATUS=3 then 'Open'
                when j.JOBSTATUS=4 then 'InProgress'
                when j.JOBSTATUS=5 then 'Closed'
                else '' end as JobStatus,
                j.JOBPROFILEID as JobProfileId,
                j.PRIMARYLOCATIONID as PrimaryLocationId,
                j.FORLOCATIONIDS as ForLocationIds,
                j.FOROUID as ForOUId,
                j.FOROUIDS as ForOUIds,
                j.BASISON as Basison,
                j.ALLOCATIONID as AllocationId,
                j.PARTYBRANCHID as PartyBranchId,
                j.REQUIREMENTBEFORE as RequirementBefore,
                j.REQUIREDFROMDATE as RequirementFromDate,
                j.REQUIREDTODATE as RequirementToDate,
                j.REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,
                j.REASONFOROPENING as ReasonForOpening,
                j.SEARCHTYPE as SearchType,
                j.ADDITIONALINFORMATION as AdditionalInfo,
                j.OTHERATTRACTIONS as OtherAttractions,
                j.SKILLSETID as SkillSetId,
                j.SELECTIONPROCESSID as SelectionProcesssId,
                a.APPLICANTID as ApplicantId,
                a.MAILID as MailId,
                a.FIRSTNAME as FirstName,
                a.MIDDLENAME as MiddleName,
                a.LASTNAME as LastName,
                a.MOBILE as Mobile,
                a.ALTERNATEMOBILE as AlternateMobile,
                a.ALTERNATEEMAILID as AlternateMailId,
                a.SEX as Sex,
                a.DOB as DOB,
                a.APPLICANTSTATUS as ApplicantStatus,
                a.URL as URL,
                a.ISMAILAUTHENTICATED as IsMailAuthenticated,
                a.ISMOBILEAUTHENTICATED as IsMobileAuthenticated,
                a.ADDRESSID as AddressId,
                a.TIMETOCALL as TimeToCall,
                a.OTHERSPREFERENCE as OtherPreference,
                a.DATASOURCEID as DateSourceId,
                a.EDUCATIONAL as Educational,
                a.KEYSKILLS as KeySkills,
                a.TOTALEXPERIENCE as TotalExperience,
                a.RELAVENTEXPERIENCE as RelaventExperience,
                a.CURRENTEMPLOYER as CurrentEmployer,
                a.REFERENCE as Reference,
                a.CURRENTPAY as CurrentPay,
                a.DESIREDPAY as DesiredPay,
                a.RELOCATETYPE as RelocateType,
                a.AVAILABLEFROM as AvailableFrom,
                a.AADHAARNUMBER as AadharNumber,
                a.PERMANENTADDRESSID as PermanentAddressId,
                a.DATEOFAPPLICATION as DateOfApplication,
                a.FATHERNAME as FatherName,
                a.MOTHERNAME as MotherName,
                a.SPOUSENAME as SpouseName,
                a.MARITALSTATUS as MaritalSatus,
                a.BLOODGROUP as BloodGroup,
                a.NATIONALITYID as NationalityId,
                a.RELIGIONID as ReligionId,
                a.CASTEID as CasteId,
                a.PASSPORTNUMBER as PassportNumber,
                a.PASSPORTISSUEDATE as PassportIssueDate,
                a.PASSPORTVALIDDATE as PassportValidDate,
                a.PASSPORTISSUEPLACE as PassportIssuePlace,
                a.SPONSER as Sponser,
                a.HEIGHTINCMS as HeightInCMs,
                a.WEIGHTINKGS as WeightInKGs,
                a.AWARDS as Awards,
                a.HOBBIES as Hobbies,
                a.EXTRACURRICULARACTIVITIES as ExtraCurricularActivities,
                a.IDENTIFICATIONMARK as IdentificationMark,
                a.ISHANDICAPPED as IsHandicapped,
                a.PHYSICALCONDITION as PhysicalCondition,
                a.WILLINGTOWORK as WillingToWork,
                a.WILLINGTORELOCATE as WillingToRelocate,
                j.DESIGNATIONID as DesignationId,
                b.WORKTYPENAME as SelectionProcess,
                C.WORKTYPEDETAILID as WorkTypeDetailId,
                c.SLNO as SlNo,
                c.DESCRIPTION as WorkTypeDescription,
                c.stageid as StageId,
                (ROW_NUMBER() OVER ( partition by c.stageid order  by c.SLNO, c.WORKTYPEDETAILID ))  as StepSlNo,
                case when ISNULL(t.TASKNAME ,'') ='' then
                case when ISNULL( cast(act.REMARKS AS NVARCHAR), '')='' then ISNULL(mact.ACTIVITYID,-1) else   ISNULL(act.ACTIONID,-1)   end
                else ISNULL(t.taskid,-1) end as TaskId,
                isnull(t.TASKNUMBER ,'') as TaskNumber,          
                case when isnull(t.TASKNAME ,'') ='' then
                case when ISNULL( cast(act.REMARKS AS NVARCHAR), '')='' then ISNULL(mact.ACTIVITYNAME, '') else  ISNULL(cast(act.REMARKS AS NVARCHAR), '')    end
                else isnull(t.TASKNAME ,'') end as TaskName,          
                case when isnull(t.TASKNAME ,'') ='' then
                case when ISNULL( cast(act.REMARKS AS NVARCHAR), '')='' then 0 else  1    end
                else 2  end as FromTaskName,          
             --   isnull(t.DUEON,ISNULL(act.TRANSACTIONDATE,GETDATE())) as TaskDate,
ISNULL(act.TRANSACTIONDATE,t.DUEON) AS TaskDate,
                isnull((t.PLANNEDHOURS/60.0),0) as PlannedDuration,          
                case when  isnull(t.taskstatus,0) = 0 then  isnull(ac.SELECTIONSTATUS,0 ) else isnull(t.taskstatus,0) end as TaskStatus,     
case when (t.taskstatus) is not null  then 
 case            
when (t.taskstatus)=0 then 'Pending'
when (t.taskstatus)=1 then 'Assinged'
when (t.taskstatus)=2 then 'InProgress'
when (t.taskstatus)=3 then 'Completed'
when (t.taskstatus)=4 then 'Closed'
when (t.taskstatus)=5 then 'ForceClosed'
when (t.taskstatus)=6 then 'Expired' else '' end 
else
            case when ac.SELECTIONSTATUS =null then 'Pending'
             when ac.SELECTIONSTATUS =0 then 'Shortlisted'
             when ac.SELECTIONSTATUS =1 then 'Rejected'
             when ac.SELECTIONSTATUS =2 then 'Selected'
             when ac.SELECTIONSTATUS =3 then 'Accepted'
             when ac.SELECTIONSTATUS =4 then 'Joined'
             when ac.SELECTIONSTATUS =5 then 'Candidate' else '' end
 end as TaskStatusName,

                CASE WHEN isnull(t.ASSIGNEDTOEMPLOYEEID,-1)=-1 then  
                case when isnull(actemp.EMPLOYEEID,-1)=-1 then
                case when isnull(c.EMPLOYEEID,-1)=-1 then
                isnull(S.EMPLOYEEID,-1) else  ISNULL(workemp.EMPLOYEEID,-1) end
                else isnull(actemp.EMPLOYEEID,-1) end
                else isnull(t.ASSIGNEDTOEMPLOYEEID,-1) end as EmployeeId,
                CASE WHEN isnull(t.ASSIGNEDTOEMPLOYEEID,-1)=-1 then  
                case when isnull(actemp.EMPLOYEEID,-1)=-1 then
                case when isnull(c.EMPLOYEEID,-1)=-1 then
                isnull(e.EmployeeCode,'None')  else  ISNULL(workemp.EmployeeCode,'None') end
                else isnull(actemp.EmployeeCode,'None') end
                else isnull(te.EmployeeCode,'None') end as EmployeeCode,
                CASE WHEN isnull(t.ASSIGNEDTOEMPLOYEEID,-1)=-1 then  
                case when isnull(actemp.EMPLOYEEID,-1)=-1 then
                case when isnull(c.EMPLOYEEID,-1)=-1 then
                isnull(e.EmployeeName,'None') else ISNULL(workemp.EmployeeName,'None') end
                else isnull(actemp.EmployeeName,'None') end
                else isnull(te.EmployeeName,'None') end as EmployeeName,
                ISNULL(ac.ACTIONTYPE,0) as ActionType,  
                isnull(ac.REMARKS,'') as ActionRemarks,
                isnull(ac.SUCCESSSTATUS,0 ) as SucessStatus,    
                isnull(AcSucessStatus.GCMCODE,'NONE' ) as SucessStatusCode,
                isnull(AcSucessStatus.GCMNAME,'NONE' ) as SucessStatusName,
                isnull(ac.QUANTITY,0)  as Score,
                ISNULL((ac.Duration/60.0),0) as ActionDuration,
                hm.EMPLOYEECODE as HiriningManagerCode,
                hm.EMPLOYEENAME as HiriningManagerName
                

                from
                   tjob j
                   left outer join tselection s on  (j.jobid= s.jobid)
                   left outer join MWORKTYPEDETAIL c on (j.SELECTIONPROCESSID =c.worktypeid)
                   left outer join MEMPLOYEE workemp on (c.EMPLOYEEID=workemp.EMPLOYEEID)
                   left outer join MACTIVITY mact on (c.ACTIVITYID = mact.ACTIVITYID)
                   left outer join mgcm stage on (c.stageid = stage.gcmid)
                   left outer join mgcm step  on  (c.stepid =  step.gcmid)
                   left outer join ttask t on (c.worktypedetailid = t.worktypedetailid and t.objecttypeid=-1397380365
                   and t.objectid = s.selectionid   )
                   left outer join memployee te on ( t.ASSIGNEDTOEMPLOYEEID = te.employeeid)
                   OUTER APPLY  (SELECT top 1 * from TACTIONDETAIL ac where c.worktypedetailid = ac.worktypedetailid
                   and ac.objecttypeid=-1397380365
                   and ac.objectid =s.selectionid  order by ACTIONDETAILID desc ) ac
                   left outer join MGCM AcSucessStatus on ( AcSucessStatus.GCMID = ac.SUCCESSSTATUS)
                   left outer join TACTION act on ( act.actionid = ac.actionid )
                   left outer join MEMPLOYEE actemp on (act.personid = actemp.employeeid)
                   ,TAPPLICANT a
                   ,MEMPLOYEE e
                   ,mworktype b,MEMPLOYEE hm
                   where 1=1
                   and     j.SELECTIONPROCESSID     = b.WORKTYPEID
                   and  b.WORKTYPEID             = c.WORKTYPEID
                   and  s.JOBID                  = j.JOBID
                   and  s.APPLICANTID            = a.APPLICANTID
                   and  s.EMPLOYEEID             = e.employeeid
                   and j.HIRINGMANAGERID=hm.EMPLOYEEID
                   and j.JOBID <>-1                    
                   and  isnull(ac.SUCCESSSTATUS,0 )<>0

                   and a.APPLICANTID=ccc.APPLICANTID 
                   and j.Jobid=bbb.Jobid  
";


        /// <summary>
        /// Selects add-on values from TAPPLICANTADDON alone, with extra columns placed at the
        /// :fields token. The token follows ApplicantId directly, so whatever replaces it must
        /// begin with a comma. The text ends after "where 1=1", so any filter added after it must
        /// start with AND.
        /// </summary>
        public const string APPLICANT_ADDON_DETAILS = @"Select a.APPLICANTID as ApplicantId  :fields       
              from 
               TAPPLICANTADDON a             
              where 1=1
         
";
    }
}

/*
 * Builds the employee detail form report and returns it as JSON text, or "0" when only a count is
 * asked for. The criteria are read first. Then one database session runs a chain of statements
 * that fill session temp tables: #empdesignation, for Type 11 also #latestpayrev and optionally
 * #tempLegecyEmployee, and finally #temp11. Later queries read those tables, so every step must
 * share the session and run in this order. A page of #temp11 becomes the header rows, and side
 * lists, addon fields and formatted strings are attached to them by id or by row position. Type
 * then picks a reduced DTO list, or the header rows with addon columns merged in.
 */
using System;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.FrameworkDAL.DTO.DBObject;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkBLL.FileUplaod.Alfresco;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        #region Employee Detail Form Report
        /// <summary>
        /// Type chooses how #temp11 is built. 11 starts from the latest pay revision query; any
        /// other value uses the nominee and history join. After loading, types 1 to 9 each produce
        /// their own DTO list, 10 fills photo-style rows, and 0 and 11 return the header rows. Any
        /// other value is rejected, but only after all queries have run. FirstNumber and MaxResult
        /// page #temp11 and the addon queries alike, which keeps their rows in step. With Count
        /// set, no report query runs and "0" is returned after a commit.
        /// </summary>
        private String GetEmployeesDetailFormReportNewForHandlingAddon(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            // Starts null and is created only after the criteria are parsed, so a failure while
            // parsing reaches the catch with no session to roll back.
            IGenericLazyLoadingFrameDAL objGenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL objCommonNew = new CommonFunctionFrameDAL();
            // One helper serves every view URL built below. All of those calls reuse a single
            // token, fetched once after the header rows are loaded.
            IAlfrescoFileUpload objAlfrescoFileUploadHelper = new AlfrescoFileUpload();

            try
            {
                string EmployeeId = "";
                // Employee id filter fragments. replacefiled uses alias "a" and feeds the employee
                // addon query through ':replacefield'. empreplacefields uses alias "emp" and feeds
                // every ':empreplacefields' marker. Both stay empty unless the criteria loop sets
                // them, and an empty fragment adds no condition.
                string replacefiled = "";
                string empreplacefields = "";
                string PeriodFromDate = "";
                string PeriodToDate = "";
                // "0" means no date filter. Only "1" and "2" add one; see the mapping further
                // down.
                string datetype = "0";
                string dttypefields = "";
                // Any value other than 0, including this default of 1, leaves the legacy employee
                // chain out of the Type 11 query.
                int LegecyRequired = 1;
                string reporttype = "";
                // Salary revision addons are loaded only when this is 0, so by default the report
                // carries no "Sal_" columns.
                int IsSalaryAddon = 1;
                string replacefilter = "";
                string PayConfig = "";
                // With a null criteria object nothing is parsed, and every default above stays in
                // force.
                if (CriteriaDTO != null)
                {
                    // Rejected here so the loop below can index SectionCriteriaList[0] without
                    // running out of range.
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0159);
                    }
                    // Only the first section is read. Field names are lowercased and compared with
                    // lowercase literals, so "PeriodFromDate" and "PERIODFROMDATE" both match.
                    // When a name repeats, the later value replaces the earlier one.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid")
                        {
                            if (EmployeeId != "")
                            {
                                EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                                replacefiled = replacefiled + " and  a.EmployeeId in(" + EmployeeId + ")";
                                empreplacefields = empreplacefields + "and  emp.EMPLOYEEID in (" + EmployeeId + ")";
                            }
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {
                            // FieldValue is an epoch number that FromEpoch turns into a date. It
                            // is written with the invariant culture, so the month is always an
                            // English abbreviation, as in 05/Mar/2021. A value that is not a
                            // number makes Convert.ToInt64 throw before the session exists.
                            PeriodFromDate = objCommonNew.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                        {
                            // Same conversion as the from date. The pair is later spliced into the
                            // ':periodfromdate' and ':periodtodate' markers inside the quoted date
                            // filter.
                            PeriodToDate = objCommonNew.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "datetype")
                        {
                            // Kept as text and compared with "0", "1" and "2" below. A value such
                            // as "01" or " 1" therefore selects no date filter.
                            datetype = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "dttypefields")
                        {
                            dttypefields = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "legecyrequired")
                        {
                            // Convert.ToInt32 accepts numeric text such as "0". Any other text
                            // throws a FormatException, which leaves the method through the catch.
                            LegecyRequired = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "reporttype")
                        {
                            // Only the value "0" changes anything: it swaps the Type 11 #temp11
                            // query for the employee version query.
                            reporttype = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "issalaryaddon")
                        {
                            IsSalaryAddon = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "replacefilter")
                        {
                            // Carried into the parameter list that is used when #temp11 is built.
                            replacefilter = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payconf")
                        {
                            PayConfig = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                }
                // Filled once, by the paged select on #temp11, and then enriched in place by every
                // later step.
                IList<EmployeeDetailReportDTO> EmployeesDetailFormReport = null;
                // Every statement below runs through this one object. The session temp tables they
                // create are visible only to later statements on the same session.
                objGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Holds the JSON returned at the end. Each report branch below may overwrite it.
                String Str = "";
                string query = "";
                string query1 = "";
                // Only the date filters built below reach the SQL; the caller's text is not taken as SQL.
                dttypefields = "";
                // Chooses the date filter text. "1" limits DATEOFRESIGNATION and "2" limits
                // DATEOFJOINING to the period, with both ends inclusive. "0" and any other value
                // leave the text empty, so ':dttypefields' adds nothing to any query.
                if (datetype == "0")
                {
                }
                else if (datetype == "1")
                {
                    // The ':periodfromdate' and ':periodtodate' markers in this text are filled
                    // only after the text has itself been put into a query. That is why each
                    // parameter substitution below runs twice. The dates sit inside quotes, so SQL
                    // Server converts text such as '05/Mar/2021' for the comparison.
                    dttypefields = @" and emp.DATEOFRESIGNATION >= ':periodfromdate'
 and emp.DATEOFRESIGNATION <= ':periodtodate'
";
                }
                else if (datetype == "2")
                {
                    dttypefields = @" and emp.DATEOFJOINING >= ':periodfromdate'
 and emp.DATEOFJOINING <= ':periodtodate'
";
                }
                // In count mode the whole report is skipped and only "0" is returned.
                if (Count != true)
                {
                    //subreqirement temp table empdesignation
                    query1 = @" SELECT EMP.EMPLOYEEID,
CASE
  WHEN VV.EMPLOYEEID IS NULL THEN EMP.DATEOFJOINING
  ELSE VV.FROMDATE
END AS DESIGNATIONFROMDATE,
CASE
  WHEN VV.EMPLOYEEID IS NULL THEN GCM.GCMCODE
  ELSE VV.GCMCODE
END AS DESIGNATIONCODE,
CASE
  WHEN VV.EMPLOYEEID IS NULL THEN GCM.GCMNAME
  ELSE VV.GCMNAME
END AS DESIGNATIONNAME
 into #empdesignation
FROM   MEMPLOYEE EMP
       OUTER APPLY (SELECT DEGDATE.FROMDATE,
                           GCM.GCMCODE,
                           GCM.GCMNAME,
                           A.EMPLOYEEID
                    FROM   (SELECT EMPLOYEEID,
                                   Max(EMPLOYEEWORKINGID) EMPLOYEEWORKINGID
                            FROM   MEMPLOYEEWORKING
                            GROUP  BY EMPLOYEEID) SUB,
                           MEMPLOYEEWORKING A
                           CROSS APPLY(SELECT Min(FROMDATE)AS FROMDATE
                                       FROM   MEMPLOYEEWORKING
                                       WHERE  DESIGNATIONID = A.DESIGNATIONID
                                              AND EMPLOYEEID = A.EMPLOYEEID) DEGDATE,
                           MGCM GCM
                    WHERE  A.EMPLOYEEWORKINGID = SUB.EMPLOYEEWORKINGID
                           AND A.DESIGNATIONID = GCM.GCMID
                           AND A.EMPLOYEEID = EMP.EMPLOYEEID) VV,
       MGCM GCM
       ,MORGANIZATIONUNIT ouunit  
WHERE  1 = 1
       AND EMP.DESIGNATIONID = GCM.GCMID 
       and EMP.EMPLOYEEID <>-1  
       and EMP.WORKOUID=ouunit.OUID    
       :dttypefields
";
                    // Both criteria sets pass through GetEmployeesDetailFormReport, the request's
                    // first and then the logged-in user's. Each call returns the text that the
                    // next step works on.
                    query1 = GetEmployeesDetailFormReport(query1, CriteriaDTO, LoginDTO);
                    query1 = GetEmployeesDetailFormReport(query1, LoginDTO.UserCriteriaDTO, LoginDTO);
                    // Names and values pair by position. "dttypefields" comes after the date
                    // names, so the ':periodfromdate' and ':periodtodate' markers it brings in are
                    // filled only by the second pass.
                    string[] parameter1 = { "periodfromdate", "periodtodate", "empreplacefields", "ouid", "datetype", "dttypefields" };

                    object[] values1 = { PeriodFromDate, PeriodToDate, empreplacefields, LoginDTO.WorkOUId, datetype, dttypefields };
                    query1 = objCommonNew.ChangedByNamedParam(query1, parameter1, values1);

                    // Without this second pass, a date-filtered run would send the literal text
                    // ':periodfromdate' to the server.
                    query1 = objCommonNew.ChangedByNamedParam(query1, parameter1, values1);

                    // Runs the select-into, which creates #empdesignation in the session. Every
                    // #temp11 query below joins it as empdesg, so this step must come first.
                    objGenericLazyLoadingFrameDAL.ExceuteQuery(query1, LoginDTO, null);


                    // Type 11 prepares up to two more temp tables before it builds #temp11. The
                    // rows come from current employee records, or from their versions when
                    // reporttype is "0".
                    if (Type == 11)
                    {
                        if (LegecyRequired == 0)
                        {
                            // Recursive CTE that follows LegacyEmployeecode links. Each employee
                            // starts a chain with itself, and each step adds the employee whose
                            // Employeecode equals the previous row's LegacyEmployeecode.
                            // #tempLegecyEmployee keeps the starting id as RootEmployeeId,
                            // together with the full MEMPLOYEE row of every chain member. If
                            // employee C points to B and B points to A, root C gets rows for C, B
                            // and A. A chain deeper than SQL Server's default limit of 100
                            // recursion levels ends the statement with an error.
                            query1 = @"with cte as (
            select
             EMPLOYEEID, Employeecode, LegacyEmployeecode, EMPLOYEEID as LegacyEmployeeId
            from
            Memployee
            UNION ALL
            Select a.EMPLOYEEID, b.Employeecode, b.LegacyEmployeecode  , b.EMPLOYEEID as LegacyEmployeeId
            from
            cte a, Memployee b
            where 1=1
            and a.LegacyEmployeecode= b.Employeecode)
            select a.EMPLOYEEID  as RootEmployeeId, b.* into #tempLegecyEmployee from cte a, MEMPLOYEE b where a.LegacyEmployeeId=b.Employeeid 
";
                            // Runs in the same session so that the legacy replacements made to the
                            // #temp11 query below can read #tempLegecyEmployee.
                            objGenericLazyLoadingFrameDAL.ExceuteQuery(query1, LoginDTO, null);
                        }

                        // Collects into #latestpayrev each revision in effect today (EFFECTIVEFROM
                        // at or before GETDATE() and EFFECTIVETO at or after it, APPLICABLE 5,
                        // NATURE 0) for employees with EMPLOYEESTATUS 0 and STATUS 1. The "is not
                        // null" test on the addon side makes both outer joins behave as inner
                        // ones, so employees with no such revision and addon row are absent. Rows
                        // carry the employee code, which is how #temp11 looks them up.
                        query1 = @"select 
              c.PAYREVISIONID as PayRevisionId,
              a.EMPLOYEECODE as EmployeeCode,
              a.EMPLOYEENAME as EmployeeName
              into #latestpayrev
              from 
              MEMPLOYEE a
              left outer join TPAYREVISION c on (a.EMPLOYEEID=c.EMPLOYEEID and c.APPLICABLE=5 and c.NATURE=0 and c.EFFECTIVETO>=GETDATE() and c.EFFECTIVEFROM <=GETDATE())
              left outer join TPAYREVISIONADDON b on (b.payrevisionid=c.payrevisionid)
              where 1=1
              and a.EMPLOYEESTATUS = 0 
              and a.STATUS =1 
              and b.payrevisionid is not null
";
                        // The criteria go in before the order by is appended. Conditions added
                        // after "order by" would no longer be part of the where clause.
                        query1 = GetEmployeesDetailLastestPayRevision(query1, CriteriaDTO, LoginDTO);


                        query1 = GetEmployeesDetailLastestPayRevision(query1, LoginDTO.UserCriteriaDTO, LoginDTO);


                        // Appended only after both criteria calls have run.
                        query1 = query1 + @"  order by c.PAYREVISIONID
";

                        // Creates #latestpayrev in the session, where the latestpay outer apply of
                        // the #temp11 query reads it. An employee with several matching revisions
                        // gets one #temp11 row per revision.
                        objGenericLazyLoadingFrameDAL.ExceuteQuery(query1, LoginDTO, null);
                        // Builds #temp11 with one wide row per current employee. The comma-listed
                        // tables act as inner joins, so an employee missing any of them drops out;
                        // examples are department, shift, present or permanent address, job
                        // position and currency. The outer joins and applies only leave columns
                        // null. LatestPayRevisionId falls back to -1 when #latestpayrev has no
                        // row. EmployeeSalaryC2CForYear is twelve times C2C, so 25000 becomes
                        // 300000. EmployeeAge counts year boundaries, so someone born 1990-12-31
                        // shows 31 on 2021-01-01.
                        query = @"select 
-- Employee
emp.EMPLOYEEID as EmployeeId,
emp.EMPLOYEECODE as EmployeeCode,
emp.EMPLOYEENAME as EmployeeName,
emp.FIRSTNAME as FirstName,
emp.MIDDLENAME as MiddleName,
emp.LASTNAME as LastName,
emp.FATHERNAME as FatherName,
emp.MOTHERNAME as MotherName,
emp.SPOUSENAME as SpouseName,
emp.PRIMARYEMAILID as PrimaryEmailId,
emp.PRIMARYMOBILE as PrimaryMobile,
emp.SECONDARYMAILID as SecondaryMailId,
emp.SECONDARYMOBILE as SecondaryMobile,
emp.WORKOUID as WorkOuId,
emp.WORKTYPEID as WorkTypeId,
emp.EMPLOYEETYPEID as EmployeeTypeId,
emp.STAFFTYPEID as StaffTypeId,
emp.DESIGNATIONID as DesignationId,
emp.NATIONALITYID as NatioNalityId,
emp.RELIGIONID as ReligionId,
emp.EMPLOYEESTATUS as EmployeeStatus,
case when emp.EMPLOYEESTATUS =0 then 'Active' else 'InActive' end as EmployeeStatusName,
case when emp.COSTCENTERTYPE  =0 then 'Single' when emp.COSTCENTERTYPE  =1 then 'Multiple' else 'Allocation' end as CostCenterTypeName,
emp.DATEOFBIRTH as DateOfBirth,
emp.ACTUALDATEOFBIRTH as ActualDateOfBirth,
emp.DATEOFJOINING as DateOfJoining,
emp.DATEOFCONFIRMATION as DateOfConfirmation,
emp.DATEOFRESIGNATION as DateOfResignation,
emp.CALCULATEDDATEOFRETIREMENT as CalculateOfRetirement,
emp.ACTUALDATEOFRETIREMENT as ActualDateOfRetirement,
emp.MARITALSTATUS as MaritalStatus,
case when emp.MaritalStatus =0 then 'UnMarried'
when emp.MaritalStatus =1 then 'Married'
when emp.MaritalStatus =2 then 'Widow'
else 'Divorcee' end as MaritalStatusName, 
emp.SEX as Sex,
case when emp.Sex =0 then 'Male' else 'Female'end as SexName,
case when emp.Sex =0 then 'Mr.' else  'M/s' end as EmpSalutation,
emp.BLOODGROUP as BloodGroup,
case when emp.ISPFAPPLICABLE =0 then 'Yes' else 'No' end as IsPFApplicable,
case when emp.PAYMODE =0 then 'CASH' when emp.PAYMODE =1 then 'CHEQUE' else 'BANK' end AS PayMode,
case when emp.OTPAYMODE =0 then 'CASH' when emp.OTPAYMODE =1 then 'CHEQUE' else 'BANK' end AS OtPayMode,
case when emp.PFSTATUS =0 then 'Non Member' when emp.PFSTATUS =1 then 'Member' else 'End' end as PFStatus,
emp.STATUTORYPFPERCENTAGE as StatutoryPFPercentage,
emp.EMPLOYEEPFPERCENTAGE as EmployeePFPercentage,
emp.EMPLOYERPFPERCENTAGE as EmployerPFPercentage,
emp.FAMILYPENSIONNUMBER as FamilyPensionNumber,
emp.FAMILYPENSIONPERCENTAGE as FamilyPensionPercentage,
emp.PFJOINDATE as PFJoinDate,
emp.PFENDDATE as PFEndDate,
case when emp.ISESIAPPLICABLE =0 then 'Yes' else 'No'end as IsESIApplicable,
case when emp.ESISTATUS =0 then 'Non Member' when emp.ESISTATUS =1 then 'Member' else 'End' end as ESIStatus,
emp.ESIJOINDATE as ESIJoinDate,
emp.ESIENDDATE as ESIEndDate,
emp.ESIDISPENSARY as ESIDisPensary,
emp.EMPLOYEEESIPERCENTAGE as EmployeeESIPercentage,
case when emp.ISTDSAPPLICABLE =0 then 'Yes' else 'No' end as IsTDSApplicable,
emp.SALARYGRADEID as SalaryGradeId,
emp.PANNUMBER as PANNumber,
emp.ACCOUNTNUMBER as AccountNumber,
emp.SHIFTID as ShiftId,
case when emp.WEEKOFFDAY =0 then 'SUN' when emp.WEEKOFFDAY =1 then 'MON' when emp.WEEKOFFDAY =2 then 'TUE' when emp.WEEKOFFDAY =3 then 'WED'  when emp.WEEKOFFDAY =4 then 'THU' when emp.WEEKOFFDAY =5 then 'FRI' else 'SAT' end as WeekOffDay,
emp.ACCOUNTID as AccountId,
emp.NOMINEE as Nominee,
emp.NOMINEERELATION as NomineeRelation,
case when emp.ATTENDANCETYPE =0 then 'Not required' when emp.ATTENDANCETYPE =1 then 'Org' when emp.ATTENDANCETYPE =2 then 'Location' when emp.ATTENDANCETYPE =3 then 'On Field'  else 'Onsite' end as AttendanceType,
emp.ADHARNUMBER as ADHARNumber,
emp.PFUANNUMBER as PFUANNumber,
emp.LOCATIONID as LocationId,
loc.LOCATIONCODE as LocationCode,
loc.LOCATIONNAME as LocationName,
stafftype.GCMCODE as StaffTypeCode,
stafftype.GCMNAME as StaffTypeName,
designation.GCMCODE as DesignationCode,
designation.GCMNAME as DesignationName,
empdesg.DESIGNATIONFROMDATE as DesignationFromDate ,
worktype.GCMCODE as WorkTypeCode,
worktype.GCMNAME as WorkTypeName,
nationality.GCMCODE as NationalityCode,
nationality.GCMNAME as NationalityName,
religion.GCMCODE as ReligionCode,
religion.GCMNAME as ReligionName,
--Department
emp.DEPARTMENTID DepartmentId,
dep.DEPARTMENTCODE as DepartmentCode,
dep.DEPARTMENTNAME as DepartmentName,
--OuGroup
emp.OUGROUPID as OuGroupId,
ougrp.ORGANIZATIONGROUPCODE as OUGroupCode,
ougrp.ORGANIZATIONGROUPNAME as OUGroupName,
--OuUnit
emp.WORKOUID as UnitId,
ouunit.ORGANIZATIONUNITCODE as OUUnitCode,
ouunit.ORGANIZATIONUNITNAME as OUUnitName,
--Company
ouunit.companyid as CompanyId,
mc.companycode as CompanyCode,
mc.companyname as CompanyName,
--PayGroup
emp.PAYGROUPID as PayGroupId,
paygrp.PAYGROUPCODE as PayGroupCode,
paygrp.PAYGROUPNAME as PayGroupName,
--Branch
ouunit.BRANCHID  as BranchId,
branch.BRANCHCODE as BranchCode,
branch.BRANCHNAME as BranchName,
--DAGroup
emp.DAPOINTGROUPID as DAGroupId,
dapointgrp.DAPOINTGROUPCODE as DAGroupCode,
dapointgrp.DAPOINTGROUPNAME as DAGroupName,
-- Bank
bankbranch.BANKID as BankId,
bankbranchBank.GCMCODE as BankCode,
bankbranchBank.GCMNAME as BankName,
--Bank Address
bankadd.ADDRESSID as AddressId,
bankadd.ADDRESSLINE1 as Line1,
bankadd.ADDRESSLINE2 as Line2,
bankadd.ADDRESSLINE3 as Line3,
bankadd.ADDRESSLINE4 as Line4,
bankadd.ADDRESSLINE5 as Line5,
bankadd.ADDRESSTYPE as AddressType,
bankadd.MAIL as AddressMail,
bankadd.MOBILE as AddressMobile,
bankadd.PHONE as AddressPhone,
bankadd.WEB as AddressWeb,
bankadd.CITYID as CityId,
bankadd.COUNTRYID as CountryId,
bankadd.GSTIN as GSTIN,
--Bankbranch
emp.employeeBANKBRANCHID as BankBranchId,
bankbranch.BANKBRANCHNAME as BankBranchCode,
bankbranch.BANKBRANCHNAME as BankBranchName,
bankbranch.IFSC as BankIFSC,
--Emp Address
adds.ADDRESSID as EmpAddressId,
adds.ADDRESSLINE1 as EmpAddressLine1,
adds.ADDRESSLINE2 as EmpAddressLine2,
adds.ADDRESSLINE3 as EmpAddressLine3,
adds.ADDRESSLINE4 as EmpAddressLine4,
adds.ADDRESSLINE5 as EmpAddressLine5,
empstate.STATENAME as EmpAddressState,
adds.ADDRESSTYPE as EmpAddressType,
adds.MAIL as EmpAddressMail,
adds.MOBILE as EmpAddressMobile,
adds.PHONE as EmpAddressPhone,
adds.WEB as EmpAddressWeb,
adds.CITYID as EmpCityId,
city.CITYCODE as EmpCityCode,
city.CITYNAME as EmpCityName,
adds.COUNTRYID as EmpCountryId,
country.COUNTRYCODE as EmpCountryCode,
country.COUNTRYNAME as EmpCountryName,
adds.GSTIN as EmpGSTIN,
adds.ZIPCODE as EmpZipCode,
addstype.ADDRESSID as TmpAddressId,
addstype.ADDRESSLINE1 as TmpAddressLine1,
addstype.ADDRESSLINE2 as TmpAddressLine2,
addstype.ADDRESSLINE3 as TmpAddressLine3,
addstype.ADDRESSLINE4 as TmpAddressLine4,
addstype.ADDRESSLINE5 as TmpAddressLine5,
addstype.ADDRESSTYPE as TmpAddressType,
tmpstate.STATENAME as TmpAddressState,
addstype.MAIL as TmpAddressMail,
addstype.MOBILE as TmpAddressMobile,
addstype.PHONE as TmpAddressPhone,
addstype.WEB as TmpAddressWeb,
addstype.CITYID as TmpCityId,
addstype.COUNTRYID as TmpCountryId,
addstype.GSTIN as TmpGSTIN,
addstype.ZIPCODE as TmpZipCode,
--Contact Address
cont.CONTACTID as ContactId,
cont.COMPANY as Company,
cont.CONTACTNATURE as ContactNature,
cont.DESIGNATION as ContactDesignation,
cont.DOB as ContactDOB,
cont.FIRSTNAME as ContactFirstName,
cont.LASTNAME as ContactLastName,
cont.MIDDLENAME as  ContactMiddleName,
cont.MOBILENO as ContactMobileNo,
cont.NAME as ContactName,
cont.PHONENO as ContactPhoneNo,
cont.RELATIONSHIP as ContactRelationShip,
cont.SALUTATION as ContactSalutation,
cont.SEX as ContactSex,
cont.STATUS as ContactStatus,
-- EmployeeQualification 
empqua.EMPLOYEEQUALIFICATIONID as EmployeeQualificationId,  
empqua.SlNo as EmployeeQualificationSlNo,  
empqua.Course as EmployeeQualificationCourse,  
empqua.Institute as EmployeeQualificationInstitute,  
empqua.Duration as EmployeeQualificationDuration,  
empqua.FromYear as EmployeeQualificationFromYear, 
empqua.ToYear as EmployeeQualificationToYear, 
empqua.Grade as EmployeeQualificationGrade, 
empqua.Remarks as EmployeeQualificationRemarks ,
empworkdepart.DEPARTMENTCODE as EmployeeWorkingDepartmentCode,
empworkdepart.DEPARTMENTNAME as EmployeeWorkingDepartmentName,
empworkloc.GCMCODE as EmployeeWorkingLocationCode,
empworkloc.GCMNAME as EmployeeWorkingLocationName,
empworkgrade.GCMCODE as EmployeeWorkingGradeCode,
empworkgrade.GCMNAME as EmployeeWorkingGradeName,
empworkgrade.REMARKS as EmployeeWorkingGradeRemarks,
--EmployeeExperience
empexp.EMPLOYEEEXPERIENCEID as EmployeeExperienceId, 
empexp.Slno as EmployeeExperienceSlno, 
empexp.Employer as EmployeeExperienceEmployer, 
empexp.City as EmployeeExperienceCity, 
empexp.FromMonthYear as EmployeeExperienceFromMonthYear, 
empexp.ToMonthYear as EmployeeExperienceToMonthYear, 
empexp.NumberOfYear as EmployeeExperienceNumberOfYear, 
empexp.Designation as EmployeeExperienceDesignation, 
empexp.SalaryDrawn as EmployeeExperienceSalaryDrawn, 
empexp.ReasonForLeaving as EmployeeExperienceReasonForLeaving, 
totempexp.TotalNumberOfYearsExperience as TotalNumberOfYearsExperience, 
--EmployeeSalary
empsal.EMPLOYEESALARYID as EmployeeSalaryId, 
empsal.FromDate as EmployeeSalaryFromDate , 
empsal.ToDate as EmployeeSalaryToDate, 
empsal.SlNo as EmployeeSalarySlNo, 
empsal.Type as EmployeeSalaryType, 
empsal.Month as EmployeeSalaryMonth, 
empsal.Year as EmployeeSalaryYear, 
empsal.TotalEarnings as EmployeeSalaryTotalEarnings, 
empsal.TotalDeduction as EmployeeSalaryTotalDeduction, 
empsal.NetPay as EmployeeSalaryNetPay, 
empsal.C2C as EmployeeSalaryC2C,
--EmployeeReference
empref.EMPLOYEEREFERENCEID as EmployeeReferenceId, 
empref.SlNo as EmployeeReferenceSlNo, 
empref.Reference as EmployeeReferenceReference, 
empref.ReferenceCompany as EmployeeReferenceReferenceCompany, 
empref.Designation as EmployeeReferenceDesignation, 
empref.Relationship as EmployeeReferenceRelationship, 
empref.TimeKnown as EmployeeReferenceTimeKnown, 
empref.IsVerified as EmployeeReferenceIsVerified, 
empref.VerifiedOn as EmployeeReferenceVerifiedOn, 
empref.Remarks as EmployeeReferenceRemarks, 
empref.VERIFIEDBYID as VerifiedById, 
--EmployeeSkill
empskill.EMPLOYEESKILLID as EmployeeSkillId,
empskill.Slno as EmployeeSkillSlno,
empskill.SkillLevel as EmployeeSkillSkillLevel,
empskill.Particulars as EmployeeSkillParticulars,
empskill.SkillId as SkillId,  
--Employee New Fields
emp.EMPLOYEECOMMONID as EmployeeCommonId,
emp.CODEDEFINEID as Codedefineid,
emp.COSTCENTERTYPE as CostCenterType,
emp.COSTCENTERID as CostCenterId,
emp.ISCROSSOU as IsCrossOu,
emp.COSTCENTERPATTERNID as CostCenterPatternId,
emp.CASTEID as CasteId,
emp.HEIGHTINCMS as HeightinCMS,
emp.WEIGHTINKGS as WeightinCMS,
emp.CHESTSIZE as ChestSize,
case when emp.ISHANDICAPPED =0 then 'Yes' else 'No'end as IsHandiCapped,
emp.IDENTIFICATIONMARK as IdentificationMark,
emp.PHYSICALCONDITION as PhysicalCondition,
case when emp.ISCONFIRMED =0 then 'Yes' else 'No'end as IsConfirmed, 
case when emp.ISFAMILYPENSION =0 then 'Yes' else 'No'end as IsFamilyPension,
case when emp.ISESIHOURLYCONTRIBUTION =0 then 'Yes' else 'No' end as IsESIHourlyContribution,
case when emp.BASICON =0 then 'MONTHLY' when emp.BASICON =1 then 'DAILY' when emp.BASICON =2 then 'WEEKLY' else 'HOURLY' end as BasicOn,
emp.ONSITEPLACE as OnSitePlace,
case when emp.ISDAILYREPORT =0 then 'Yes' else 'No'end as IsDailyReport,
case when emp.PUNCHTYPE =0 then 'Not required' when emp.PUNCHTYPE =1 then 'PUNCH' when emp.PUNCHTYPE =2 then 'LOGIN/OFF' when emp.PUNCHTYPE =3 then 'ONLY ATTENDANCE' when emp.PUNCHTYPE =4 then 'PUNCH BETWEEN SAME ATTENDANCEDATE'  else 'PUNCH BETWEEN ACROSS ATTENDANCEDATE' end as PunchType,
emp.PRIMARYMOBILE as PrimaryMoblie,
emp.REPORTINGTOEMPLOYEEID as ReportinToEmployeeId,
emp.EXPERIENCE as Experience,
case when emp.ISTEMPORARYCARD =0 then 'Yes' else 'No' end as IsTemporaryCard,
emp.TEMPORARYCARDNUMBER as TemporaryCardNumber,
emp.CARDVALIDTILL as CardValidTill,
case when emp.ISNUMBERREQUIRED =0 then 'Yes' else 'No' end as IsNumberRequired,
emp.BIOMATCHNUMBER as BioMatchNumber,
emp.ADVANCEACCOUNTID as AdvanceAccountId,
emp.SALARYACCOUNTID as SalaryAccountId,
emp.DEFAULTIMAGEID as DefaultImageId,
case when emp.ISCONTRACT =0 then 'Yes' else 'No' end as EmployeeIsContract,
case when emp.ISNUMBER =0 then 'Yes' else 'No' end as EmployeeIsNumber,
case when emp.ISPURCHASE =0 then 'Yes' else 'No' end as EmployeeIsPurchase,
case when emp.ISMARKETING =0 then 'Yes' else 'No' end as EmployeeIsMarketing,
case when emp.ISSALES =0 then 'Yes' else 'No' end as EmployeeIsSales,
case when emp.ISPLANNING =0 then 'Yes' else 'No' end as EmployeeIsPlanning,
case when emp.IsService =0 then 'Yes' else 'No' end as EmployeeIsService,
case when emp.ISUSER =0 then 'Yes' else 'No' end as IsUser,
emp.VERSION as Version,
case when emp.STATUS =0 then 'PENDING' when emp.STATUS =1 then 'ACTIVE' when emp.STATUS =2 then 'DELETED' when emp.STATUS =3 then 'AMENDED' when emp.STATUS =4 then 'INACTIVE'  else 'ARCHIVED' end  as Status,
emp.CREATEDBYID as CreatedById,
emp.CREATEDON as CreatedOn,
emp.MODIFIEDBYID as ModifiedById,
emp.MODIFIEDON as ModifiedOn,
emp.SEGMENTID as SegmentId,
ouunit.DIVISIONID as DivisionId,
emp.SHIFTPATTERNDETAILID as ShiftPatternDetailId,
emp.PATTERNDATE as PatternDate,
emp.REASONFORESILEAVING as ReasonForESILeaving,
emp.REASONFORPFLEAVING as RessonForPFLeaving,
emp.VILLAGEID as VillageId,
emp.EMPLOYERESIPERCENTAGE as EmployerESIPercentage,
emp.SOURCETYPE as SourceType,
emp.SORTORDER as SortOrder,
emp.OTTYPE as OtType,
emp.CALENDARID as CalendarId,
emp.PROBATIONSTARTDATE as ProbationStartDate,
emp.RESOURCETYPEID as ResourceTypeId,
restype.RESOURCETYPECODE as ResourceTypeCode,
restype.RESOURCETYPENAME as ResourceTypeName,
case when emp.ISPRODUCTION =0 then 'Yes' else 'No'end as IsProduction,
emp.PAYCONFIGURATIONID as PayConfigurationId,
payconfig.PAYCONFIGURATIONCODE as PayConfigurationCode,
payconfig.PAYCONFIGURATIONNAME as PayConfigurationName,
emp.PRODUCTCATEGORYIDS as ProductCategoryIds,
emp.PRODUCTPRICECATEGORYIDS as ProductPriceCategoryIds,
emp.TENANTID as TenantId,
case when emp.ISPIREQUIRED =0 then 'Yes' else 'No'end as IsPIRequired,
cal.CALENDARCODE as CalendarCode,
cal.CALENDARNAME as CalendarName,
caste.GCMCODE as CasteCode,
caste.GCMNAME as CasteName,
define.CATEGORYCODE as CodeDefineCategoryCode,
define.CATEGORYNAME as CodeDefineCategoryName,
costcenter.COSTCENTERCODE as CostCenterCode,
costcenter.COSTCENTERNAME as CostCenterName,
pattern.COSTCENTERPATTERNCODE as CostCenterPatternCode,
pattern.COSTCENTERPATTERNNAME as CostCenterPatternName,
created.USERCODE as CreatedByCode,
created.USERNAME as CreatedByName,
modified.USERCODE as ModifiedByCode,
modified.USERNAME as ModifiedByName,
empcommon.EMPLOYEECODE as EmployeeCommonCode,
empcommon.EMPLOYEENAME as EmployeeCommonName,
salaryacc.ACCOUNTCODE as SalaryAccountCode,
salaryacc.ACCOUNTNAME as SalaryAccountName,
advanceacc.ACCOUNTCODE as AdvanceAccountCode,
advanceacc.ACCOUNTNAME as AdvanceAccountName,
shift.SHIFTCODE as ShiftCode,
shift.SHIFTDESCRIPTION as ShiftDescription,
shift.SHIFTMINUTES as ShiftMinutes,
shift.STARTTIME as ShiftStartTime,
shift.ENDTIME as ShiftEndTime,
shift.BREAKMINUTES as ShiftBreakMinute,
village.VILLAGECODE as VillageCode,
village.VILLAGENAME as VillageName,
segment.GCMCODE as SegmentCode,
segment.GCMNAME as SegmentName,
--Emp Addon
empaddon.EMPLOYEEID as EmpAddonEmployeeId
,emptype.GCMCODE as EmployeeTypeCode,
emptype.GCMNAME as EmployeeTypeName,
salgrad.GCMCODE as SalaryGradeCode,
salgrad.GCMNAME as SalaryGradeName
--Unit & Division 
,unit.GCMCODE as UnitCode,
unit.GCMNAME as UnitName,
div.DIVISIONCODE as DivisionCode,
div.DIVISIONNAME as DivisionName,
account.ACCOUNTCODE as AccountCode,
account.ACCOUNTNAME as AccountName,
reportto.EMPLOYEECODE as ReportInttoEmployeeCode,
reportto.EMPLOYEENAME as ReportInttoEmployeeName,
reportto.PRIMARYEMAILID as ReportIntoPrimaryMail,
reportto.SECONDARYMAILID as ReportIntoSecondaryMail,
reporttodesig.GCMCODE as ReportIntoDesignationCode,
reporttodesig.GCMNAME as ReportIntoDesignationName,
oulevel.PFNUMBER as PFNumber,
oulevel.ESINUMBER as ESINumber,
emp.ESINUMBER as EmployeeESINumber,
emp.PFNUMBER as EmployeePFNumber,
emprelatedfields.C2C as EmployeeRelatedSalaryC2C,
12*emprelatedfields.C2C as EmployeeSalaryC2CForYear,
emprelatedfields.NETSALARY as EmployeeRelatedSalaryNetPay,
empcurr.CurrencyId as CurrencyId,
empcurr.CurrencyCode as CurrencyCode,
empcurr.CurrencyName as CurrencyName,
emprelatedfields.EffectiveFrom as RevEffectiveFromDate,
emprelatedfields.EffectiveTo as RevEffectiveToDate,
emprelatedfields.RevisionDate as RevisionDate,
ISNULL(usermaster.DEFAULTCMSID,'NONE') as UserDefaultImageId,
ISNULL(usermaster.ESIGNATURECMSID,'NONE') as UserESignatureId,
usermaster.USERCODE as AdminReportingToCode,
usermaster.USERNAME as AdminReportingToName,
usermaster.PRIMARYMAIL as AdminReportingToPrimaryMail,
emp.TRAININGENDINGDATE as TrainingEndingDate,
emp.TRAININGPERIOD as TrainingPeriod,
emp.NOOFVERIFICATION as Noofverification,
emp.IBANNUMBER as IBANNumber
,case when emp.DATEOFRESIGNATION= '9999-12-31 00:00:00.000' then '' else Replace(convert(varchar(11),emp.DATEOFRESIGNATION,106),' ','-') end SDateOfResignation 
,praddress.addressline1 as PRAddressLine1,
praddress.addressline2 as PRAddressLine2,
praddress.addressline3 as PRAddressLine3,
praddress.addressline4 as PRAddressLine4,
praddress.ZIPCode as PRZipCode,
praddress.MOBILE as PRMobile,
pmaddress.addressline1 as PMAddressLine1,
pmaddress.addressline2 as PMAddressLine2,
pmaddress.addressline3 as PMAddressLine3,
pmaddress.addressline4 as PMAddressLine4,
pmaddress.ZIPCode as PMZipCode,
pmaddress.MOBILE as PMMobile,
pmstate.statecode as PMStateCode,
pmstate.stateName as PMStateName,
pmcity.CITYCODE as PMCityCode,
pmcity.CITYNAME as PMCityName,
prstate.statecode as PRStateCode,
prstate.stateName as PRStateName,
prcity.CITYCODE as PRCityCode,
prcity.CITYNAME as PRCityName,
Isnull(latestpay.PAYREVISIONID,-1) as LatestPayRevisionId,
emp.NoticePeriodInDays as NoticePeriodInDays,
job.JOBPOSITIONCODE as JobCode,
job.JOBPOSITIONNAME as JobName,
role.JOBROLECODE as RoleCode,
role.JOBROLENAME as RoleName,
role.JOBROLEDESCRIPTION as RoleDescription
 ----Current OU
,currentou.ouid as CurrentOUId
,currentou.organizationunitcode as CurrentOUCode
,currentou.organizationunitname as CurrentOUName
,DATEDIFF(year,emp.dateofbirth,getdate() ) as EmployeeAge
into #temp11
from 
#empdesignation empdesg,
MEMPLOYEE emp 
left outer join MUSER usermaster on (emp.ADMINREPORTINGTOID=usermaster.userid) 
left outer join MRESOURCETYPE restype on(emp.RESOURCETYPEID=restype.RESOURCETYPEID) 
left outer join MPAYCONFIGURATION payconfig on(emp.PAYCONFIGURATIONID=payconfig.PAYCONFIGURATIONID) 
 outer apply(SELECT b.EMPLOYEEID, 
b.C2C, 
b.NETSALARY, 
rev.EffectiveFrom, 
rev.EffectiveTo, 
rev.RevisionDate 
FROM   MPAYPERIOD a, 
       TPAYPROCESS b, 
       (SELECT a.EMPLOYEEID, 
               Max(TODATE) TODATE 
        FROM   TPAYPROCESS a, 
               MPAYPERIOD b 
        WHERE  a.PAYPERIODID = b.PAYPERIODID 
                 AND a.PAYPERIODID=-3
        -- AND a.EMPLOYEEID = 15003132 
        GROUP  BY EMPLOYEEID) sub,TPAYREVISION rev 
WHERE  a.TODATE = sub.TODATE 
       AND a.PAYPERIODID = b.PAYPERIODID 
       AND b.EMPLOYEEID = sub.EMPLOYEEID 
       AND a.PERIODTYPE = 3  
       AND b.EMPLOYEEID=emp.EMPLOYEEID
       AND ISNULL(b.PAYREVISIONID,-1)=rev.PAYREVISIONID
)emprelatedfields 
outer apply(select latestpay.* from #latestpayrev latestpay where latestpay.employeecode=emp.employeecode) latestpay
outer apply(select latestpayrevyab.* from TPAYREVISION latestpayrevyab where latestpay.PAYREVISIONID= latestpayrevyab.PAYREVISIONID) latestpayrevyab
outer apply (select top(1)* from  MADDRESS where OBJECTID = emp.employeeid and OBJECTTypeID=-1399999905) adds
left outer join Mstate empstate on(adds.stateid=empstate.stateid)
left outer join MCITY city on(  adds.CITYID=city.CITYID)
left outer join MCOUNTRY country on(adds.COUNTRYID=country.COUNTRYID)
outer apply (select top(1)* from  MADDRESS where OBJECTID = emp.employeeid and OBJECTTypeID=-1399999905 and ADDRESSTYPE=1) addstype
left outer join Mstate tmpstate on(addstype.stateid=tmpstate.stateid)
outer apply (select cont.* from  MCONTACT cont where cont.CONTACTID = emp.CONTACTID) cont
outer apply(select*from  MEMPLOYEEEXPERIENCE empexp where emp.employeeid=empexp.employeeid and empexp.SLNO =(select max(slno) from MEMPLOYEEEXPERIENCE where EMPLOYEEID= emp.employeeid)) empexp
outer apply(select totempexp.EMPLOYEEID,sum(totempexp.NumberOfYear ) as TotalNumberOfYearsExperience from  MEMPLOYEEEXPERIENCE totempexp where emp.employeeid=totempexp.employeeid group by totempexp.EMPLOYEEID) totempexp
outer apply(select *from  MEMPLOYEEQUALIFICATION empqua where emp.employeeid=empqua.employeeid and empqua.SLNO =(select max(slno) from MEMPLOYEEQUALIFICATION where EMPLOYEEID= emp.employeeid)) empqua
outer apply(select *from  MEMPLOYEEREFERENCE empref where emp.employeeid=empref.employeeid and empref.SLNO =(select max(slno) from MEMPLOYEEREFERENCE where EMPLOYEEID= emp.employeeid)) empref
outer apply(select *from MEMPLOYEESKILL empskill where emp.employeeid=empskill.employeeid and empref.SLNO =(select max(slno) from MEMPLOYEESKILL where EMPLOYEEID= emp.employeeid)) empskill
outer apply(select top(1) *from MEMPLOYEESALARY  empsal where empsal.EMPLOYEEID= emp.EMPLOYEEID order by FROMDATE desc) empsal
left outer join MDEPARTMENT empworkdepart on(empworkdepart.DEPARTMENTID=emp.DEPARTMENTID) 
left outer join Mgcm empworkdesign on(empworkdesign.GCMID=emp.DESIGNATIONID) 
left outer join Mgcm empworkloc on(empworkloc.GCMID=emp.LOCATIONID) 
left outer join Mgcm empworkgrade on(empworkgrade.GCMID=emp.SALARYGRADEID) 
left outer join MGCM emptype on(emp.EMPLOYEETYPEID=emptype.GCMID) 
left outer join MEMPLOYEE reportto on(emp.REPORTINGTOEMPLOYEEID =reportto.EMPLOYEEID)
left outer join MGCM reporttodesig on(reportto.DESIGNATIONID =reporttodesig.GCMID)
left outer join MVILLAGE village on(emp.VILLAGEID = village.VILLAGEID ), 
MDEPARTMENT dep,MORGANIZATIONGROUP ougrp,MORGANIZATIONUNIT ouunit,mcompany mc,
MPAYGROUP paygrp,MBRANCH branch,MDAPOINTGROUP dapointgrp,
MSHIFT shift,MACCOUNT account,MACCOUNT salaryacc,MACCOUNT advanceacc,
MGCM unit,MDIVISION div,MGCM worktype,MGCM stafftype,MGCM designation,
MBANKBRANCH  bankbranch
outer apply (select top(1)* from  MADDRESS where OBJECTID = bankbranch.BANKID and OBJECTTypeID=-1899999812) bankadd,
MGCM  bankbranchBank,
MLOCATION loc,
MGCM nationality,
MGCM religion,Memployeeaddon empaddon
,MCALENDAR cal 
,MGCM caste 
,MCODEDEFINE define 
,MCOSTCENTER costcenter 
,MCOSTCENTERPATTERN pattern 
,MUSER created
,MEMPLOYEE empcommon 
,MUSER modified 
,MGCM segment,MGCM salgrad
,MOULEVELSETTING oulevel
,MCURRENCY empcurr
--,MCITY city,MCOUNTRY country
,maddress praddress,
maddress pmaddress,
mstate pmstate,
mstate prstate,mcity prcity,mcity pmcity,MJOBPOSITION job,MJOBROLE role,morganizationunit currentou
where 
emp.DEPARTMENTID = dep.DEPARTMENTID
and emp.OUGROUPID = ougrp.ORGANIZATIONGROUPID
and emp.WORKOUID = ouunit.OUID
and ouunit.companyid = mc.companyid
and emp.PAYGROUPID = paygrp.PAYGROUPID
and ouunit.BRANCHID  = branch.BRANCHID
and emp.DAPOINTGROUPID = dapointgrp.DAPOINTGROUPID
and emp.SHIFTID = shift.SHIFTID
and emp.ACCOUNTID = account.ACCOUNTID
and emp.SALARYACCOUNTID = salaryacc.ACCOUNTID
and emp.ADVANCEACCOUNTID = advanceacc.ACCOUNTID
and emp.UNITID = unit.GCMID
and ouunit.DIVISIONID = div.DIVISIONID
and emp.WORKTYPEID = worktype.GCMID
and emp.STAFFTYPEID = stafftype.GCMID
and emp.DESIGNATIONID = designation.GCMID
and emp.EMPLOYEEBANKBRANCHID = bankbranch.BANKBRANCHID
and bankbranch.BankId=bankbranchBank.GCMID
and emp.LOCATIONID = loc.LOCATIONID
and emp.NATIONALITYID = nationality.GCMID
and emp.RELIGIONID = religion.GCMID
and emp.EMPLOYEEID=empaddon.EMPLOYEEID 
and emp.CALENDARID = cal.CALENDARID 
and emp.CASTEID = caste.GCMID 
and emp.CODEDEFINEID = define.CODEDEFINEID 
and emp.COSTCENTERID = costcenter.COSTCENTERID
and emp.COSTCENTERPATTERNID = pattern.COSTCENTERPATTERNID 
and emp.CREATEDBYID = created.USERID 
and emp.EMPLOYEECOMMONID = empcommon.EMPLOYEEID 
and emp.SEGMENTID = segment.GCMID
and emp.SALARYGRADEID = salgrad.GCMID
and emp.MODIFIEDBYID = modified.USERID 
and oulevel.OUID =emp.WORKOUID
and empdesg.Employeeid=emp.Employeeid
and emp.CURRENCYID=empcurr.CURRENCYID
and emp.PRESENTADDRESSID=praddress.addressid
and emp.PERMANENTADDRESSID=pmaddress.addressid
and praddress.stateid=prstate.stateid
and pmaddress.stateid=pmstate.stateid
and praddress.CITYID=prcity.CITYID
and pmaddress.cityid=pmcity.CITYID
and emp.JOBPOSITIONID=job.JOBPOSITIONID
and job.JOBROLEID=role.JOBROLEID
and currentou.ouid =emp.currentouid
and emp.EMPLOYEEID <>-1 
:dttypefields 
:empreplacefields
";
                        // Only with the legacy chain turned on. Both Replace calls need the exact
                        // texts "MEMPLOYEE empcommon" and "#empdesignation empdesg" in the query
                        // above. Replace is case-sensitive, and it changes nothing, with no error,
                        // if either text differs.
                        if (LegecyRequired == 0)
                        {
                            // Swaps the empcommon table for the MEMPLOYEE rows of chain roots from
                            // #tempLegecyEmployee. The alias is kept, so the select list and the
                            // join on EMPLOYEECOMMONID still work.
                            query = query.Replace("MEMPLOYEE empcommon", "(select b.* from #tempLegecyEmployee a, Memployee B where a.RootEmployeeId=b.employeeid) empcommon");

                            // The derived table keeps the alias empdesg and pairs each chain
                            // member's MEMPLOYEE columns with the designation row of its root.
                            // empdesg.Employeeid = emp.Employeeid then matches chain members, and
                            // they take the root's designation and its from date.
                            query = query.Replace("#empdesignation empdesg", "(select empdesg.designationfromdate,empdesg.designationcode, empdesg.designationName,a.RootEmployeeId, b.* from #tempLegecyEmployee a, Memployee B , #empdesignation  empdesg  where a.RootEmployeeId=empdesg.employeeid and  a.employeeid=b.employeeid   ) empdesg");

                            // The legacy form of the criteria step, again with the request
                            // criteria first and the user criteria second.
                            query = GetEmployeesDetailWithLegecyFormReport(query, CriteriaDTO, LoginDTO);
                            query = GetEmployeesDetailWithLegecyFormReport(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                        }
                        // Replaces the query text with a select from MEMPLOYEEVERSION. It writes
                        // one #temp11 row for each version row that passes its inner joins, and
                        // adds EmployeeVersionFromDate and EmployeeVersionId. The text has no
                        // ':dttypefields' or ':empreplacefields' marker and does not pass through
                        // the criteria calls, so the date and employee filters do not narrow it.
                        if (reporttype == "0")
                        {
                            // SDateOfResignation is '' for the date 9999-12-31. Otherwise it uses
                            // style 106 with spaces turned into hyphens, so 2021-03-05 becomes
                            // 05-Mar-2021. Addon columns come from MEMPLOYEEADDONVERSION, matched
                            // on EMPLOYEEVERSIONID rather than on the employee id.
                            query = @"Select
emp.EMPLOYEEID as EmployeeId,
emp.EMPLOYEECODE as EmployeeCode,
emp.EMPLOYEENAME as EmployeeName,
emp.FIRSTNAME as FirstName,
emp.MIDDLENAME as MiddleName,
emp.LASTNAME as LastName,
emp.FATHERNAME as FatherName,
emp.MOTHERNAME as MotherName,
emp.SPOUSENAME as SpouseName,
emp.PRIMARYEMAILID as PrimaryEmailId,
emp.PRIMARYMOBILE as PrimaryMobile,
emp.SECONDARYMAILID as SecondaryMailId,
emp.SECONDARYMOBILE as SecondaryMobile,
emp.WORKOUID as WorkOuId,
emp.WORKTYPEID as WorkTypeId,
emp.EMPLOYEETYPEID as EmployeeTypeId,
emp.STAFFTYPEID as StaffTypeId,
emp.DESIGNATIONID as DesignationId,
emp.NATIONALITYID as NatioNalityId,
emp.RELIGIONID as ReligionId,
emp.EMPLOYEESTATUS as EmployeeStatus,
case when emp.EMPLOYEESTATUS =0 then 'Active' else 'InActive' end as EmployeeStatusName,
case when emp.COSTCENTERTYPE  =0 then 'Single' when emp.COSTCENTERTYPE  =1 then 'Multiple' else 'Allocation' end as CostCenterTypeName,
emp.DATEOFBIRTH as DateOfBirth,
emp.ACTUALDATEOFBIRTH as ActualDateOfBirth,
emp.DATEOFJOINING as DateOfJoining,
emp.DATEOFCONFIRMATION as DateOfConfirmation,
emp.DATEOFRESIGNATION as DateOfResignation,
emp.CALCULATEDDATEOFRETIREMENT as CalculateOfRetirement,
emp.ACTUALDATEOFRETIREMENT as ActualDateOfRetirement,
emp.MARITALSTATUS as MaritalStatus,
case when emp.MaritalStatus =0 then 'UnMarried'
when emp.MaritalStatus =1 then 'Married'
when emp.MaritalStatus =2 then 'Widow'
else 'Divorcee' end as MaritalStatusName,
emp.SEX as Sex,
case when emp.Sex =0 then 'Male' else 'Female'end as SexName,
case when emp.Sex =0 then 'Mr.' else  'M/s' end as EmpSalutation,
emp.BLOODGROUP as BloodGroup,
case when emp.ISPFAPPLICABLE =0 then 'Yes' else 'No' end as IsPFApplicable,
case when emp.PAYMODE =0 then 'CASH' when emp.PAYMODE =1 then 'CHEQUE' else 'BANK' end AS PayMode,
case when emp.OTPAYMODE =0 then 'CASH' when emp.OTPAYMODE =1 then 'CHEQUE' else 'BANK' end AS OtPayMode,
case when emp.PFSTATUS =0 then 'Non Member' when emp.PFSTATUS =1 then 'Member' else 'End' end as PFStatus,
emp.STATUTORYPFPERCENTAGE as StatutoryPFPercentage,
emp.EMPLOYEEPFPERCENTAGE as EmployeePFPercentage,
emp.EMPLOYERPFPERCENTAGE as EmployerPFPercentage,
emp.FAMILYPENSIONNUMBER as FamilyPensionNumber,
emp.FAMILYPENSIONPERCENTAGE as FamilyPensionPercentage,
emp.PFJOINDATE as PFJoinDate,
emp.PFENDDATE as PFEndDate,
case when emp.ISESIAPPLICABLE =0 then 'Yes' else 'No'end as IsESIApplicable,
case when emp.ESISTATUS =0 then 'Non Member' when emp.ESISTATUS =1 then 'Member' else 'End' end as ESIStatus,
emp.ESIJOINDATE as ESIJoinDate,
emp.ESIENDDATE as ESIEndDate,
emp.ESIDISPENSARY as ESIDisPensary,
emp.EMPLOYEEESIPERCENTAGE as EmployeeESIPercentage,
case when emp.ISTDSAPPLICABLE =0 then 'Yes' else 'No' end as IsTDSApplicable,
emp.SALARYGRADEID as SalaryGradeId,
emp.PANNUMBER as PANNumber,
emp.ACCOUNTNUMBER as AccountNumber,
emp.SHIFTID as ShiftId,
case when emp.WEEKOFFDAY =0 then 'SUN' when emp.WEEKOFFDAY =1 then 'MON' when emp.WEEKOFFDAY =2 then 'TUE' when emp.WEEKOFFDAY =3 then 'WED'  when 
emp.WEEKOFFDAY =4 then 'THU' when emp.WEEKOFFDAY =5 then 'FRI' else 'SAT' end as WeekOffDay,
emp.ACCOUNTID as AccountId,
emp.NOMINEE as Nominee,
emp.NOMINEERELATION as NomineeRelation,
case when emp.ATTENDANCETYPE =0 then 'Not required' when emp.ATTENDANCETYPE =1 then 'Org' when emp.ATTENDANCETYPE =2 then 'Location' when emp.ATTENDANCETYPE =3 then 'On Field'  else 'Onsite' end as AttendanceType,
emp.ADHARNUMBER as ADHARNumber,
emp.PFUANNUMBER as PFUANNumber,
emp.LOCATIONID as LocationId,
loc.LOCATIONCODE as LocationCode,
loc.LOCATIONNAME as LocationName,
stafftype.GCMCODE as StaffTypeCode,
stafftype.GCMNAME as StaffTypeName,
empdesg.DESIGNATIONFROMDATE as DesignationFromDate ,
empdesg.DESIGNATIONCODE as EmpVersionDesignationCode ,
empdesg.DESIGNATIONNAME as EmpVersionDesignationName ,
designation.GCMCODE as DesignationCode,
designation.GCMNAME as DesignationName,
worktype.GCMCODE as WorkTypeCode,
worktype.GCMNAME as WorkTypeName,
nationality.GCMCODE as NationalityCode,
nationality.GCMNAME as NationalityName,
religion.GCMCODE as ReligionCode,
religion.GCMNAME as ReligionName,
emp.DEPARTMENTID DepartmentId,
dep.DEPARTMENTCODE as DepartmentCode,
dep.DEPARTMENTNAME as DepartmentName,
emp.OUGROUPID as OuGroupId,
ougrp.ORGANIZATIONGROUPCODE as OUGroupCode,
ougrp.ORGANIZATIONGROUPNAME as OUGroupName,
emp.WORKOUID as UnitId,
ouunit.ORGANIZATIONUNITCODE as OUUnitCode,
ouunit.ORGANIZATIONUNITNAME as OUUnitName,
ouunit.companyid as CompanyId,
mc.companycode as CompanyCode,
mc.companyname as CompanyName,
emp.PAYGROUPID as PayGroupId,
paygrp.PAYGROUPCODE as PayGroupCode,
paygrp.PAYGROUPNAME as PayGroupName,
ouunit.BRANCHID  as BranchId,
branch.BRANCHCODE as BranchCode,
branch.BRANCHNAME as BranchName,
emp.DAPOINTGROUPID as DAGroupId,
dapointgrp.DAPOINTGROUPCODE as DAGroupCode,
dapointgrp.DAPOINTGROUPNAME as DAGroupName,
bankbranch.BANKID as BankId,
bankbranchBank.GCMCODE as BankCode,
bankbranchBank.GCMNAME as BankName,
bankadd.ADDRESSID as AddressId,
bankadd.ADDRESSLINE1 as Line1,
bankadd.ADDRESSLINE2 as Line2,
bankadd.ADDRESSLINE3 as Line3,
bankadd.ADDRESSLINE4 as Line4,
bankadd.ADDRESSLINE5 as Line5,
bankadd.ADDRESSTYPE as AddressType,
bankadd.MAIL as AddressMail,
bankadd.MOBILE as AddressMobile,
bankadd.PHONE as AddressPhone,
bankadd.WEB as AddressWeb,
bankadd.CITYID as CityId,
bankadd.COUNTRYID as CountryId,
bankadd.GSTIN as GSTIN,
emp.employeeBANKBRANCHID as BankBranchId,
bankbranch.BANKBRANCHNAME as BankBranchCode,
bankbranch.BANKBRANCHNAME as BankBranchName,
bankbranch.IFSC as BankIFSC,
adds.ADDRESSID as EmpAddressId,
adds.ADDRESSLINE1 as EmpAddressLine1,
adds.ADDRESSLINE2 as EmpAddressLine2,
adds.ADDRESSLINE3 as EmpAddressLine3,
adds.ADDRESSLINE4 as EmpAddressLine4,
adds.ADDRESSLINE5 as EmpAddressLine5,
empstate.STATENAME as EmpAddressState,
adds.ADDRESSTYPE as EmpAddressType,
adds.MAIL as EmpAddressMail,
adds.MOBILE as EmpAddressMobile,
adds.PHONE as EmpAddressPhone,
adds.WEB as EmpAddressWeb,
adds.CITYID as EmpCityId,
city.CITYCODE as EmpCityCode,
city.CITYNAME as EmpCityName,
adds.COUNTRYID as EmpCountryId,
country.COUNTRYCODE as EmpCountryCode,
country.COUNTRYNAME as EmpCountryName,
adds.GSTIN as EmpGSTIN,
adds.ZIPCODE as EmpZipCode,
addstype.ADDRESSID as TmpAddressId,
addstype.ADDRESSLINE1 as TmpAddressLine1,
addstype.ADDRESSLINE2 as TmpAddressLine2,
addstype.ADDRESSLINE3 as TmpAddressLine3,
addstype.ADDRESSLINE4 as TmpAddressLine4,
addstype.ADDRESSLINE5 as TmpAddressLine5,
addstype.ADDRESSTYPE as TmpAddressType,
tmpstate.STATENAME as TmpAddressState,
addstype.MAIL as TmpAddressMail,
addstype.MOBILE as TmpAddressMobile,
addstype.PHONE as TmpAddressPhone,
addstype.WEB as TmpAddressWeb,
addstype.CITYID as TmpCityId,
addstype.COUNTRYID as TmpCountryId,
addstype.GSTIN as TmpGSTIN,
addstype.ZIPCODE as TmpZipCode,
cont.CONTACTID as ContactId,
cont.COMPANY as Company,
cont.CONTACTNATURE as ContactNature,
cont.DESIGNATION as ContactDesignation,
cont.DOB as ContactDOB,
cont.FIRSTNAME as ContactFirstName,
cont.LASTNAME as ContactLastName,
cont.MIDDLENAME as  ContactMiddleName,
cont.MOBILENO as ContactMobileNo,
cont.NAME as ContactName,
cont.PHONENO as ContactPhoneNo,
cont.RELATIONSHIP as ContactRelationShip,
cont.SALUTATION as ContactSalutation,
cont.SEX as ContactSex,
cont.STATUS as ContactStatus,
emp.EMPLOYEECOMMONID as EmployeeCommonId,
emp.CODEDEFINEID as Codedefineid,
emp.COSTCENTERTYPE as CostCenterType,
emp.COSTCENTERID as CostCenterId,
emp.ISCROSSOU as IsCrossOu,
emp.COSTCENTERPATTERNID as CostCenterPatternId,
emp.CASTEID as CasteId,
emp.HEIGHTINCMS as HeightinCMS,
emp.WEIGHTINKGS as WeightinCMS,
emp.CHESTSIZE as ChestSize,
case when emp.ISHANDICAPPED =0 then 'Yes' else 'No'end as IsHandiCapped,
emp.IDENTIFICATIONMARK as IdentificationMark,
emp.PHYSICALCONDITION as PhysicalCondition,
case when emp.ISCONFIRMED =0 then 'Yes' else 'No'end as IsConfirmed,
case when emp.ISFAMILYPENSION =0 then 'Yes' else 'No'end as IsFamilyPension,
case when emp.ISESIHOURLYCONTRIBUTION =0 then 'Yes' else 'No' end as IsESIHourlyContribution,
case when emp.BASICON =0 then 'MONTHLY' when emp.BASICON =1 then 'DAILY' when emp.BASICON =2 then 'WEEKLY' else 'HOURLY' end as BasicOn,
emp.ONSITEPLACE as OnSitePlace,
case when emp.ISDAILYREPORT =0 then 'Yes' else 'No'end as IsDailyReport,
case when emp.PUNCHTYPE =0 then 'Not required' when emp.PUNCHTYPE =1 then 'PUNCH' when emp.PUNCHTYPE =2 then 'LOGIN/OFF' when emp.PUNCHTYPE =3 then 'ONLY ATTENDANCE' when emp.PUNCHTYPE =4 then 'PUNCH BETWEEN SAME ATTENDANCEDATE'  else 'PUNCH BETWEEN ACROSS ATTENDANCEDATE' end as PunchType,
emp.PRIMARYMOBILE as PrimaryMoblie,
emp.REPORTINGTOEMPLOYEEID as ReportinToEmployeeId,
emp.EXPERIENCE as Experience,
case when emp.ISTEMPORARYCARD =0 then 'Yes' else 'No' end as IsTemporaryCard,
emp.TEMPORARYCARDNUMBER as TemporaryCardNumber,
emp.CARDVALIDTILL as CardValidTill,
case when emp.ISNUMBERREQUIRED =0 then 'Yes' else 'No' end as IsNumberRequired,
emp.BIOMATCHNUMBER as BioMatchNumber,
emp.ADVANCEACCOUNTID as AdvanceAccountId,
emp.SALARYACCOUNTID as SalaryAccountId,
emp.DEFAULTIMAGEID as DefaultImageId,
case when emp.ISCONTRACT =0 then 'Yes' else 'No' end as EmployeeIsContract,
case when emp.ISNUMBER =0 then 'Yes' else 'No' end as EmployeeIsNumber,
case when emp.ISPURCHASE =0 then 'Yes' else 'No' end as EmployeeIsPurchase,
case when emp.ISMARKETING =0 then 'Yes' else 'No' end as EmployeeIsMarketing,
case when emp.ISSALES =0 then 'Yes' else 'No' end as EmployeeIsSales,
case when emp.ISPLANNING =0 then 'Yes' else 'No' end as EmployeeIsPlanning,
case when emp.IsService =0 then 'Yes' else 'No' end as EmployeeIsService,
case when emp.ISUSER =0 then 'Yes' else 'No' end as IsUser,
emp.VERSION as Version,
case when emp.STATUS =0 then 'PENDING' when emp.STATUS =1 then 'ACTIVE' when emp.STATUS =2 then 'DELETED' when emp.STATUS =3 then 'AMENDED' when emp.STATUS =4 then 'INACTIVE'  else 'ARCHIVED' end  as Status,
emp.CREATEDBYID as CreatedById,
emp.CREATEDON as CreatedOn,
emp.MODIFIEDBYID as ModifiedById,
emp.MODIFIEDON as ModifiedOn,
emp.SEGMENTID as SegmentId,
ouunit.DIVISIONID as DivisionId,
emp.SHIFTPATTERNDETAILID as ShiftPatternDetailId,
emp.PATTERNDATE as PatternDate,
emp.REASONFORESILEAVING as ReasonForESILeaving,
emp.REASONFORPFLEAVING as RessonForPFLeaving,
emp.VILLAGEID as VillageId,
emp.EMPLOYERESIPERCENTAGE as EmployerESIPercentage,
emp.SOURCETYPE as SourceType,
emp.SORTORDER as SortOrder,
emp.OTTYPE as OtType,
emp.CALENDARID as CalendarId,
emp.PROBATIONSTARTDATE as ProbationStartDate,
emp.RESOURCETYPEID as ResourceTypeId,
restype.RESOURCETYPECODE as ResourceTypeCode,
restype.RESOURCETYPENAME as ResourceTypeName,
case when emp.ISPRODUCTION =0 then 'Yes' else 'No'end as IsProduction,
emp.PAYCONFIGURATIONID as PayConfigurationId,
payconfig.PAYCONFIGURATIONCODE as PayConfigurationCode,
payconfig.PAYCONFIGURATIONNAME as PayConfigurationName,
emp.PRODUCTCATEGORYIDS as ProductCategoryIds,
emp.PRODUCTPRICECATEGORYIDS as ProductPriceCategoryIds,
emp.TENANTID as TenantId,
case when emp.ISPIREQUIRED =0 then 'Yes' else 'No'end as IsPIRequired,
cal.CALENDARCODE as CalendarCode,
cal.CALENDARNAME as CalendarName,
caste.GCMCODE as CasteCode,
caste.GCMNAME as CasteName,
define.CATEGORYCODE as CodeDefineCategoryCode,
define.CATEGORYNAME as CodeDefineCategoryName,
costcenter.COSTCENTERCODE as CostCenterCode,
costcenter.COSTCENTERNAME as CostCenterName,
pattern.COSTCENTERPATTERNCODE as CostCenterPatternCode,
pattern.COSTCENTERPATTERNNAME as CostCenterPatternName,
created.USERCODE as CreatedByCode,
created.USERNAME as CreatedByName,
modified.USERCODE as ModifiedByCode,
modified.USERNAME as ModifiedByName,
empcommon.EMPLOYEECODE as EmployeeCommonCode,
empcommon.EMPLOYEENAME as EmployeeCommonName,
salaryacc.ACCOUNTCODE as SalaryAccountCode,
salaryacc.ACCOUNTNAME as SalaryAccountName,
advanceacc.ACCOUNTCODE as AdvanceAccountCode,
advanceacc.ACCOUNTNAME as AdvanceAccountName,
shift.SHIFTCODE as ShiftCode,
shift.SHIFTDESCRIPTION as ShiftDescription,
shift.SHIFTMINUTES as ShiftMinutes,
shift.STARTTIME as ShiftStartTime,
shift.ENDTIME as ShiftEndTime,
shift.BREAKMINUTES as ShiftBreakMinute,
village.VILLAGECODE as VillageCode,
village.VILLAGENAME as VillageName,
segment.GCMCODE as SegmentCode,
segment.GCMNAME as SegmentName,
empaddon.EMPLOYEEID as EmpAddonEmployeeId
,emptype.GCMCODE as EmployeeTypeCode,
emptype.GCMNAME as EmployeeTypeName,
salgrad.GCMCODE as SalaryGradeCode,
salgrad.GCMNAME as SalaryGradeName
,unit.GCMCODE as UnitCode,
unit.GCMNAME as UnitName,
div.DIVISIONCODE as DivisionCode,
div.DIVISIONNAME as DivisionName,
account.ACCOUNTCODE as AccountCode,
account.ACCOUNTNAME as AccountName,
reportto.EMPLOYEECODE as ReportInttoEmployeeCode,
reportto.EMPLOYEENAME as ReportInttoEmployeeName,
oulevel.PFNUMBER as PFNumber,
oulevel.ESINUMBER as ESINumber,
emp.ESINUMBER as EmployeeESINumber,
emp.PFNUMBER as EmployeePFNumber,
emprelatedfields.C2C as EmployeeRelatedSalaryC2C,
12*emprelatedfields.C2C as EmployeeSalaryC2CForYear,
emprelatedfields.NETSALARY as EmployeeRelatedSalaryNetPay,
empcurr.CurrencyId as CurrencyId,
empcurr.CurrencyCode as CurrencyCode,
empcurr.CurrencyName as CurrencyName,
emprelatedfields.EffectiveFrom as RevEffectiveFromDate,
emprelatedfields.EffectiveTo as RevEffectiveToDate,
emprelatedfields.RevisionDate as RevisionDate,
ISNULL(usermaster.DEFAULTCMSID,'NONE') as UserDefaultImageId,
ISNULL(usermaster.ESIGNATURECMSID,'NONE') as UserESignatureId,
usermaster.USERCODE as AdminReportingToCode,
usermaster.USERNAME as AdminReportingToName,
emp.TRAININGENDINGDATE as TrainingEndingDate,
emp.TRAININGPERIOD as TrainingPeriod,
emp.NOOFVERIFICATION as Noofverification,
emp.IBANNUMBER as IBANNumber
,case when emp.DATEOFRESIGNATION= '9999-12-31 00:00:00.000' then '' else Replace(convert(varchar(11),emp.DATEOFRESIGNATION,106),' ','-') end SDateOfResignation
,praddress.addressline1 as PRAddressLine1,
praddress.addressline2 as PRAddressLine2,
praddress.addressline3 as PRAddressLine3,
praddress.addressline4 as PRAddressLine4,
praddress.ZIPCode as PRZipCode,
praddress.MOBILE as PRMobile,
pmaddress.addressline1 as PMAddressLine1,
pmaddress.addressline2 as PMAddressLine2,
pmaddress.addressline3 as PMAddressLine3,
pmaddress.addressline4 as PMAddressLine4,
pmaddress.ZIPCode as PMZipCode,
pmaddress.MOBILE as PMMobile,
pmstate.statecode as PMStateCode,
pmstate.stateName as PMStateName,
pmcity.CITYCODE as PMCityCode,
pmcity.CITYNAME as PMCityName,
prstate.statecode as PRStateCode,
prstate.stateName as PRStateName,
prcity.CITYCODE as PRCityCode,
prcity.CITYNAME as PRCityName,
emp.VERSIONFROM as EmployeeVersionFromDate,
emp.EMPLOYEEVERSIONID as EmployeeVersionId
 ----Current OU
,currentou.ouid as CurrentOUId
,currentou.organizationunitcode as CurrentOUCode
,currentou.organizationunitname as CurrentOUName
into #temp11
from
#empdesignation empdesg,
MEMPLOYEEVERSION emp
left outer join MUSER usermaster on (emp.ADMINREPORTINGTOID=usermaster.userid)
left outer join MRESOURCETYPE restype on(emp.RESOURCETYPEID=restype.RESOURCETYPEID)
left outer join MPAYCONFIGURATION payconfig on(emp.PAYCONFIGURATIONID=payconfig.PAYCONFIGURATIONID)
 outer apply(SELECT b.EMPLOYEEID,
b.C2C,
b.NETSALARY,
rev.EffectiveFrom,
rev.EffectiveTo,
rev.RevisionDate
FROM   MPAYPERIOD a,
       TPAYPROCESS b,
       (SELECT a.EMPLOYEEID,
               Max(TODATE) TODATE
        FROM   TPAYPROCESS a,
              MPAYPERIOD b
       WHERE  a.PAYPERIODID = b.PAYPERIODID
                AND a.PAYPERIODID=-3
       -- AND a.EMPLOYEEID = 15003132
       GROUP  BY EMPLOYEEID) sub,TPAYREVISION rev
WHERE  a.TODATE = sub.TODATE
      AND a.PAYPERIODID = b.PAYPERIODID
      AND b.EMPLOYEEID = sub.EMPLOYEEID
      AND a.PERIODTYPE = 3  
      AND b.EMPLOYEEID=emp.EMPLOYEEID
      AND ISNULL(b.PAYREVISIONID,-1)=rev.PAYREVISIONID
)emprelatedfields
outer apply (select top(1)* from  MADDRESS where OBJECTID = emp.employeeid and OBJECTTypeID=-1399999905) adds
left outer join Mstate empstate on(adds.stateid=empstate.stateid)
left outer join MCITY city on(  adds.CITYID=city.CITYID)
left outer join MCOUNTRY country on(adds.COUNTRYID=country.COUNTRYID)
outer apply (select top(1)* from  MADDRESS where OBJECTID = emp.employeeid and OBJECTTypeID=-1399999905 and ADDRESSTYPE=1) addstype
left outer join Mstate tmpstate on(addstype.stateid=tmpstate.stateid)
outer apply (select cont.* from  MCONTACT cont where cont.CONTACTID = emp.CONTACTID) cont
left outer join MGCM emptype on(emp.EMPLOYEETYPEID=emptype.GCMID)
left outer join MEMPLOYEE reportto on(emp.REPORTINGTOEMPLOYEEID =reportto.EMPLOYEEID)
left outer join MVILLAGE village on(emp.VILLAGEID = village.VILLAGEID ),
MDEPARTMENT dep,MORGANIZATIONGROUP ougrp,MORGANIZATIONUNIT ouunit,mcompany mc,
MPAYGROUP paygrp,MBRANCH branch,MDAPOINTGROUP dapointgrp,
MSHIFT shift,MACCOUNT account,MACCOUNT salaryacc,MACCOUNT advanceacc,
MGCM unit,MDIVISION div,MGCM worktype,MGCM stafftype,MGCM designation,
MBANKBRANCH  bankbranch
outer apply (select top(1)* from  MADDRESS where OBJECTID = bankbranch.BANKID and OBJECTTypeID=-1899999812) bankadd,
MGCM  bankbranchBank,
MLOCATION loc,
MGCM nationality,
MGCM religion,MEMPLOYEEADDONVERSION empaddon
,MCALENDAR cal
,MGCM caste
,MCODEDEFINE define
,MCOSTCENTER costcenter
,MCOSTCENTERPATTERN pattern
,MUSER created
,MEMPLOYEE empcommon
,MUSER modified
,MGCM segment,MGCM salgrad
,MOULEVELSETTING oulevel
,MCURRENCY empcurr
--,MCITY city,MCOUNTRY country
,maddress praddress,
maddress pmaddress,
mstate pmstate,
mstate prstate,mcity prcity,mcity pmcity,morganizationunit currentou
where
emp.DEPARTMENTID = dep.DEPARTMENTID
and emp.OUGROUPID = ougrp.ORGANIZATIONGROUPID
and emp.WORKOUID = ouunit.OUID
and ouunit.companyid = mc.companyid
and emp.PAYGROUPID = paygrp.PAYGROUPID
and ouunit.BRANCHID  = branch.BRANCHID
and emp.DAPOINTGROUPID = dapointgrp.DAPOINTGROUPID
and emp.SHIFTID = shift.SHIFTID
and emp.ACCOUNTID = account.ACCOUNTID
and emp.SALARYACCOUNTID = salaryacc.ACCOUNTID
and emp.ADVANCEACCOUNTID = advanceacc.ACCOUNTID
and emp.UNITID = unit.GCMID
and ouunit.DIVISIONID = div.DIVISIONID
and emp.WORKTYPEID = worktype.GCMID
and emp.STAFFTYPEID = stafftype.GCMID
and emp.DESIGNATIONID = designation.GCMID
and emp.EMPLOYEEBANKBRANCHID = bankbranch.BANKBRANCHID
and bankbranch.BankId=bankbranchBank.GCMID
and emp.LOCATIONID = loc.LOCATIONID
and emp.NATIONALITYID = nationality.GCMID
and emp.RELIGIONID = religion.GCMID
and emp.EMPLOYEEVERSIONID=empaddon.EMPLOYEEVERSIONID
and emp.CALENDARID = cal.CALENDARID
and emp.CASTEID = caste.GCMID
and emp.CODEDEFINEID = define.CODEDEFINEID
and emp.COSTCENTERID = costcenter.COSTCENTERID
and emp.COSTCENTERPATTERNID = pattern.COSTCENTERPATTERNID
and emp.CREATEDBYID = created.USERID
and emp.EMPLOYEECOMMONID = empcommon.EMPLOYEEID
and emp.SEGMENTID = segment.GCMID
and emp.SALARYGRADEID = salgrad.GCMID
and emp.MODIFIEDBYID = modified.USERID
and oulevel.OUID =emp.WORKOUID
and empdesg.Employeeid=emp.Employeeid
and emp.CURRENCYID=empcurr.CURRENCYID
and emp.PRESENTADDRESSID=praddress.addressid
and emp.PERMANENTADDRESSID=pmaddress.addressid
and praddress.stateid=prstate.stateid
and pmaddress.stateid=pmstate.stateid
and praddress.CITYID=prcity.CITYID
and pmaddress.cityid=pmcity.CITYID
and currentou.ouid =emp.currentouid
and emp.EMPLOYEEID <>-1
";
                        }
                        else
                        {
                            // The Type 11 text that is not the version query gets the two criteria
                            // calls here.
                            query = GetEmployeesDetailFormReport(query, CriteriaDTO, LoginDTO);
                            query = GetEmployeesDetailFormReport(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                        }
                        // Orders the rows as they are written into #temp11. The page read later
                        // applies its own order by.
                        query = query + @" order by emp.EmployeeId";
                    }
                    else
                    {
                        // For every other Type, #temp11 comes from MEMPLOYEE outer-joined to
                        // nominee, working, experience, qualification, reference and skill rows.
                        // Each employee therefore yields one row per combination: two nominees and
                        // three qualifications already give six rows. DISTINCT removes only rows
                        // that are identical in every column. The OU level settings row is chosen
                        // by ':ouid', filled with LoginDTO.WorkOUId, and MUSER is joined on the
                        // employee id. JoinServiceDate adds 480 days to DATEOFJOINING, so
                        // 2020-01-01 gives 2021-04-25.
                        query = @"select 
-- Employee
 Distinct 
emp.EMPLOYEEID as EmployeeId,
emp.EMPLOYEECODE as EmployeeCode,
emp.EMPLOYEENAME as EmployeeName,
emp.FIRSTNAME as FirstName,
emp.MIDDLENAME as MiddleName,
emp.LASTNAME as LastName,
emp.FATHERNAME as FatherName,
emp.MOTHERNAME as MotherName,
emp.SPOUSENAME as SpouseName,
emp.PRIMARYEMAILID as PrimaryEmailId,
emp.PRIMARYMOBILE as PrimaryMobile,
emp.SECONDARYMAILID as SecondaryMailId,
emp.SECONDARYMOBILE as SecondaryMobile,
emp.WORKOUID as WorkOuId,
emp.WORKTYPEID as WorkTypeId,
emp.EMPLOYEETYPEID as EmployeeTypeId,
emp.STAFFTYPEID as StaffTypeId,
emp.DESIGNATIONID as DesignationId,
emp.NATIONALITYID as NatioNalityId,
emp.RELIGIONID as ReligionId,
emp.EMPLOYEESTATUS as EmployeeStatus,
case when emp.EMPLOYEESTATUS =0 then 'Active' else 'InActive' end as EmployeeStatusName,
case when emp.COSTCENTERTYPE  =0 then 'Single' when emp.COSTCENTERTYPE  =1 then 'Multiple' else 'Allocation' end as CostCenterTypeName,
emp.DATEOFBIRTH as DateOfBirth,
emp.ACTUALDATEOFBIRTH as ActualDateOfBirth,
emp.DATEOFJOINING as DateOfJoining,
DATEADD(DAY,480, emp.DATEOFJOINING) AS JoinServiceDate,
emp.DATEOFCONFIRMATION as DateOfConfirmation,
case when datediff(d,emp.DATEOFCONFIRMATION,getdate()) <=60 then 
'Delay in '+CAST(datediff(mm,emp.DATEOFCONFIRMATION,getdate()) as VARCHAR(50)) +' days'
else 
'Delay in '+CAST(datediff(mm,emp.DATEOFCONFIRMATION,getdate()) as VARCHAR(50)) +' Months' end   as Delay,
emp.DATEOFRESIGNATION as DateOfResignation,
emp.CALCULATEDDATEOFRETIREMENT as CalculateOfRetirement,
emp.ACTUALDATEOFRETIREMENT as ActualDateOfRetirement,
emp.MARITALSTATUS as MaritalStatus,
case when emp.MaritalStatus =0 then 'UnMarried'
when emp.MaritalStatus =1 then 'Married'
when emp.MaritalStatus =2 then 'Widow'
else 'Divorcee' end as MaritalStatusName, 
emp.SEX as Sex,
case when emp.Sex =0 then 'Male' else 'Female'end as SexName,
case when emp.Sex =0 then 'Mr.' else  'M/s' end as EmpSalutation,
emp.BLOODGROUP as BloodGroup,
case when emp.ISPFAPPLICABLE =0 then 'Yes' else 'No' end as IsPFApplicable,
case when emp.PAYMODE =0 then 'CASH' when emp.PAYMODE =1 then 'CHEQUE' else 'BANK' end AS PayMode,
case when emp.OTPAYMODE =0 then 'CASH' when emp.OTPAYMODE =1 then 'CHEQUE' else 'BANK' end AS OtPayMode,
case when emp.PFSTATUS =0 then 'Non Member' when emp.PFSTATUS =1 then 'Member' else 'End' end as PFStatus,
emp.STATUTORYPFPERCENTAGE as StatutoryPFPercentage,
emp.EMPLOYEEPFPERCENTAGE as EmployeePFPercentage,
emp.EMPLOYERPFPERCENTAGE as EmployerPFPercentage,
emp.FAMILYPENSIONNUMBER as FamilyPensionNumber,
emp.FAMILYPENSIONPERCENTAGE as FamilyPensionPercentage,
emp.PFJOINDATE as PFJoinDate,
emp.PFENDDATE as PFEndDate,
case when emp.ISESIAPPLICABLE =0 then 'Yes' else 'No'end as IsESIApplicable,
case when emp.ESISTATUS =0 then 'Non Member' when emp.ESISTATUS =1 then 'Member' else 'End' end as ESIStatus,
emp.ESIJOINDATE as ESIJoinDate,
emp.ESIENDDATE as ESIEndDate,
emp.ESIDISPENSARY as ESIDisPensary,
emp.EMPLOYEEESIPERCENTAGE as EmployeeESIPercentage,
case when emp.ISTDSAPPLICABLE =0 then 'Yes' else 'No' end as IsTDSApplicable,
emp.SALARYGRADEID as SalaryGradeId,
emp.PANNUMBER as PANNumber,
emp.ACCOUNTNUMBER as AccountNumber,
emp.SHIFTID as ShiftId,
case when emp.WEEKOFFDAY =0 then 'SUN' when emp.WEEKOFFDAY =1 then 'MON' when emp.WEEKOFFDAY =2 then 'TUE' when emp.WEEKOFFDAY =3 then 'WED'  when emp.WEEKOFFDAY =4 then 'THU' when emp.WEEKOFFDAY =5 then 'FRI' else 'SAT' end as WeekOffDay,
emp.ACCOUNTID as AccountId,
emp.NOMINEE as Nominee,
emp.NOMINEERELATION as NomineeRelation,
case when emp.ATTENDANCETYPE =0 then 'Not required' when emp.ATTENDANCETYPE =1 then 'Org' when emp.ATTENDANCETYPE =2 then 'Location' when emp.ATTENDANCETYPE =3 then 'On Field'  else 'Onsite' end as AttendanceType,
emp.ADHARNUMBER as ADHARNumber,
emp.PFUANNUMBER as PFUANNumber,
emp.LOCATIONID as LocationId,
loc.LOCATIONCODE as LocationCode,
loc.LOCATIONNAME as LocationName,
stafftype.GCMCODE as StaffTypeCode,
stafftype.GCMNAME as StaffTypeName,
designation.GCMCODE as DesignationCode,
designation.GCMNAME as DesignationName,
empdesg.DESIGNATIONFROMDATE as DesignationFromDate ,
worktype.GCMCODE as WorkTypeCode,
worktype.GCMNAME as WorkTypeName,
nationality.GCMCODE as NationalityCode,
nationality.GCMNAME as NationalityName,
religion.GCMCODE as ReligionCode,
religion.GCMNAME as ReligionName,
--Nominee
empno.EMPLOYEENOMINEEID as EmployeeNomineeId,
empno.EMPLOYEEID as NEmployeeId,
empno.NOMINEETYPE as NomineeType,
empno.SLNO as SlNo, 
empno.NOMINEENAME as NomineeName,
empno.RELATION as NRelation,
case when empno.DOB is null then '1899-01-01' else empno.DOB end as NomineeDOB,
datediff(year,empno.DOB,GETDATE()) as NomineeDOBYear,
empno.ADDRESS as NomineeAddress,
empno.PERCENTAGE as NPercentage,
empno.GUARDIAN as NGuardian,
empno.GUARDIANADDRESS as NGuardianAddress,
empno.AADHARNUMBER as NomineeAADHARNumber,
--Department
emp.DEPARTMENTID DepartmentId,
dep.DEPARTMENTCODE as DepartmentCode,
dep.DEPARTMENTNAME as DepartmentName,
--OuGroup
emp.OUGROUPID as OuGroupId,
ougrp.ORGANIZATIONGROUPCODE as OUGroupCode,
ougrp.ORGANIZATIONGROUPNAME as OUGroupName,
--OuUnit
ouunit.ORGANIZATIONUNITCODE as OUUnitCode,
ouunit.ORGANIZATIONUNITNAME as OUUnitName,
--Company
ouunit.companyid as CompanyId,
mc.companycode as CompanyCode,
mc.companyname as CompanyName,
--PayGroup
emp.PAYGROUPID as PayGroupId,
paygrp.PAYGROUPCODE as PayGroupCode,
paygrp.PAYGROUPNAME as PayGroupName,
--Branch
ouunit.BRANCHID as BranchId,
branch.BRANCHCODE as BranchCode,
branch.BRANCHNAME as BranchName,
--DAGroup
emp.DAPOINTGROUPID as DAGroupId,
dapointgrp.DAPOINTGROUPCODE as DAGroupCode,
dapointgrp.DAPOINTGROUPNAME as DAGroupName,
-- Bank
bankbranch.BANKID as BankId,
bankbranchbank.GCMCODE as BankCode,
bankbranchbank.GCMNAME as BankName,
--Bank Address
bankadd.ADDRESSID as AddressId,
bankadd.ADDRESSLINE1 as Line1,
bankadd.ADDRESSLINE2 as Line2,
bankadd.ADDRESSLINE3 as Line3,
bankadd.ADDRESSLINE4 as Line4,
bankadd.ADDRESSLINE5 as Line5,
bankadd.ADDRESSTYPE as AddressType,
bankadd.MAIL as AddressMail,
bankadd.MOBILE as AddressMobile,
bankadd.PHONE as AddressPhone,
bankadd.WEB as AddressWeb,
bankadd.CITYID as CityId,
bankadd.COUNTRYID as CountryId,
bankadd.GSTIN as GSTIN,
--Bankbranch
emp.employeeBANKBRANCHID as BankBranchId,
bankbranch.BANKBRANCHNAME as BankBranchCode,
bankbranch.BANKBRANCHNAME as BankBranchName,
bankbranch.IFSC as BankIFSC,
--Emp Address
adds.ADDRESSID as EmpAddressId,
adds.ADDRESSLINE1 as EmpAddressLine1,
adds.ADDRESSLINE2 as EmpAddressLine2,
adds.ADDRESSLINE3 as EmpAddressLine3,
adds.ADDRESSLINE4 as EmpAddressLine4,
adds.ADDRESSLINE5 as EmpAddressLine5,
empstate.STATENAME as EmpAddressState,
adds.ADDRESSTYPE as EmpAddressType,
adds.MAIL as EmpAddressMail,
adds.MOBILE as EmpAddressMobile,
adds.PHONE as EmpAddressPhone,
adds.WEB as EmpAddressWeb,
adds.CITYID as EmpCityId,
city.CITYCODE as EmpCityCode,
city.CITYNAME as EmpCityName,
adds.COUNTRYID as EmpCountryId,
country.COUNTRYCODE as EmpCountryCode,
country.COUNTRYNAME as EmpCountryName,
adds.GSTIN as EmpGSTIN,
adds.ZIPCODE as EmpZipCode,
addstype.ADDRESSID as TmpAddressId,
addstype.ADDRESSLINE1 as TmpAddressLine1,
addstype.ADDRESSLINE2 as TmpAddressLine2,
addstype.ADDRESSLINE3 as TmpAddressLine3,
addstype.ADDRESSLINE4 as TmpAddressLine4,
addstype.ADDRESSLINE5 as TmpAddressLine5,
addstype.ADDRESSTYPE as TmpAddressType,
tmpstate.STATENAME as TmpAddressState,
addstype.MAIL as TmpAddressMail,
addstype.MOBILE as TmpAddressMobile,
addstype.PHONE as TmpAddressPhone,
addstype.WEB as TmpAddressWeb,
addstype.CITYID as TmpCityId,
addstype.COUNTRYID as TmpCountryId,
addstype.GSTIN as TmpGSTIN,
addstype.ZIPCODE as TmpZipCode,
--Contact Address
cont.CONTACTID as ContactId,
cont.COMPANY as Company,
cont.CONTACTNATURE as ContactNature,
cont.DESIGNATION as ContactDesignation,
cont.DOB as ContactDOB,
cont.FIRSTNAME as ContactFirstName,
cont.LASTNAME as ContactLastName,
cont.MIDDLENAME as  ContactMiddleName,
cont.MOBILENO as ContactMobileNo,
cont.NAME as ContactName,
cont.PHONENO as ContactPhoneNo,
cont.RELATIONSHIP as ContactRelationShip,
cont.SALUTATION as ContactSalutation,
cont.SEX as ContactSex,
cont.STATUS as ContactStatus,
-- EmployeeQualification 
empqua.EMPLOYEEQUALIFICATIONID as EmployeeQualificationId,  
empqua.SlNo as EmployeeQualificationSlNo,  
empqua.Course as EmployeeQualificationCourse,  
empqua.Institute as EmployeeQualificationInstitute,  
empqua.Duration as EmployeeQualificationDuration,  
empqua.FromYear as EmployeeQualificationFromYear, 
empqua.ToYear as EmployeeQualificationToYear, 
empqua.Grade as EmployeeQualificationGrade, 
empqua.Remarks as EmployeeQualificationRemarks ,
--EmployeeWorking
empwork.FromDate as EmployeeWorkingFromDate , 
empwork.ToDate as EmployeeWorkingToDate, 
empwork.SlNo as EmployeeWorkingSlNo, 
empworkdepart.DEPARTMENTCODE as EmployeeWorkingDepartmentCode,
empworkdepart.DEPARTMENTNAME as EmployeeWorkingDepartmentName,
empworkloc.GCMCODE as EmployeeWorkingLocationCode,
empworkloc.GCMNAME as EmployeeWorkingLocationName,
empworkgrade.GCMCODE as EmployeeWorkingGradeCode,
empworkgrade.GCMNAME as EmployeeWorkingGradeName,
empworkgrade.REMARKS as EmployeeWorkingGradeRemarks,
--EmployeeExperience
empexp.EMPLOYEEEXPERIENCEID as EmployeeExperienceId, 
empexp.Slno as EmployeeExperienceSlno, 
empexp.Employer as EmployeeExperienceEmployer, 
empexp.City as EmployeeExperienceCity, 
empexp.FromMonthYear as EmployeeExperienceFromMonthYear, 
empexp.ToMonthYear as EmployeeExperienceToMonthYear, 
empexp.NumberOfYear as EmployeeExperienceNumberOfYear, 
empexp.Designation as EmployeeExperienceDesignation, 
empexp.SalaryDrawn as EmployeeExperienceSalaryDrawn, 
empexp.ReasonForLeaving as EmployeeExperienceReasonForLeaving, 
--EmployeeReference
empref.EMPLOYEEREFERENCEID as EmployeeReferenceId, 
empref.SlNo as EmployeeReferenceSlNo, 
empref.Reference as EmployeeReferenceReference, 
empref.ReferenceCompany as EmployeeReferenceReferenceCompany, 
empref.Designation as EmployeeReferenceDesignation, 
empref.Relationship as EmployeeReferenceRelationship, 
empref.TimeKnown as EmployeeReferenceTimeKnown, 
empref.IsVerified as EmployeeReferenceIsVerified, 
empref.VerifiedOn as EmployeeReferenceVerifiedOn, 
empref.Remarks as EmployeeReferenceRemarks, 
empref.VERIFIEDBYID as VerifiedById, 
--EmployeeSkill
empskill.EMPLOYEESKILLID as EmployeeSkillId,
empskill.Slno as EmployeeSkillSlno,
empskill.SkillLevel as EmployeeSkillSkillLevel,
empskill.Particulars as EmployeeSkillParticulars,
empskill.SkillId as SkillId,  
--Employee New Fields
emp.EMPLOYEECOMMONID as EmployeeCommonId,
emp.CODEDEFINEID as Codedefineid,
emp.COSTCENTERTYPE as CostCenterType,
emp.COSTCENTERID as CostCenterId,
emp.ISCROSSOU as IsCrossOu,
emp.COSTCENTERPATTERNID as CostCenterPatternId,
emp.CASTEID as CasteId,
emp.HEIGHTINCMS as HeightinCMS,
emp.WEIGHTINKGS as WeightinCMS,
emp.CHESTSIZE as ChestSize,
case when emp.ISHANDICAPPED =0 then 'Yes' else 'No'end as IsHandiCapped,
emp.IDENTIFICATIONMARK as IdentificationMark,
emp.PHYSICALCONDITION as PhysicalCondition,
case when emp.ISCONFIRMED =0 then 'Yes' else 'No'end as IsConfirmed, 
case when emp.ISFAMILYPENSION =0 then 'Yes' else 'No'end as IsFamilyPension,
case when emp.ISESIHOURLYCONTRIBUTION =0 then 'Yes' else 'No' end as IsESIHourlyContribution,
case when emp.BASICON =0 then 'MONTHLY' when emp.BASICON =1 then 'DAILY' when emp.BASICON =2 then 'WEEKLY' else 'HOURLY' end as BasicOn,
emp.ONSITEPLACE as OnSitePlace,
case when emp.ISDAILYREPORT =0 then 'Yes' else 'No'end as IsDailyReport,
case when emp.PUNCHTYPE =0 then 'Not required' when emp.PUNCHTYPE =1 then 'PUNCH' when emp.PUNCHTYPE =2 then 'LOGIN/OFF' when emp.PUNCHTYPE =3 then 'ONLY ATTENDANCE' when emp.PUNCHTYPE =4 then 'PUNCH BETWEEN SAME ATTENDANCEDATE'  else 'PUNCH BETWEEN ACROSS ATTENDANCEDATE' end as PunchType,
emp.PRIMARYMOBILE as PrimaryMoblie,
emp.REPORTINGTOEMPLOYEEID as ReportinToEmployeeId,
emp.EXPERIENCE as Experience,
case when emp.ISTEMPORARYCARD =0 then 'Yes' else 'No' end as IsTemporaryCard,
emp.TEMPORARYCARDNUMBER as TemporaryCardNumber,
emp.CARDVALIDTILL as CardValidTill,
case when emp.ISNUMBERREQUIRED =0 then 'Yes' else 'No' end as IsNumberRequired,
emp.BIOMATCHNUMBER as BioMatchNumber,
emp.ADVANCEACCOUNTID as AdvanceAccountId,
emp.SALARYACCOUNTID as SalaryAccountId,
emp.DEFAULTIMAGEID as DefaultImageId,
case when emp.ISCONTRACT =0 then 'Yes' else 'No' end as EmployeeIsContract,
case when emp.ISNUMBER =0 then 'Yes' else 'No' end as EmployeeIsNumber,
case when emp.ISPURCHASE =0 then 'Yes' else 'No' end as EmployeeIsPurchase,
case when emp.ISMARKETING =0 then 'Yes' else 'No' end as EmployeeIsMarketing,
case when emp.ISSALES =0 then 'Yes' else 'No' end as EmployeeIsSales,
case when emp.ISPLANNING =0 then 'Yes' else 'No' end as EmployeeIsPlanning,
case when emp.IsService =0 then 'Yes' else 'No' end as EmployeeIsService,
case when emp.ISUSER =0 then 'Yes' else 'No' end as IsUser,
emp.VERSION as Version,
case when emp.STATUS =0 then 'PENDING' when emp.STATUS =1 then 'ACTIVE' when emp.STATUS =2 then 'DELETED' when emp.STATUS =3 then 'AMENDED' when emp.STATUS =4 then 'INACTIVE'  else 'ARCHIVED' end  as Status,
emp.CREATEDBYID as CreatedById,
emp.CREATEDON as CreatedOn,
emp.MODIFIEDBYID as ModifiedById,
emp.MODIFIEDON as ModifiedOn,
emp.SEGMENTID as SegmentId,
emp.UNITID as UnitId,
ouunit.DIVISIONID as DivisionId,
emp.SHIFTPATTERNDETAILID as ShiftPatternDetailId,
emp.PATTERNDATE as PatternDate,
emp.REASONFORESILEAVING as ReasonForESILeaving,
emp.REASONFORPFLEAVING as RessonForPFLeaving,
emp.VILLAGEID as VillageId,
emp.EMPLOYERESIPERCENTAGE as EmployerESIPercentage,
emp.SOURCETYPE as SourceType,
emp.SORTORDER as SortOrder,
emp.OTTYPE as OtType,
emp.CALENDARID as CalendarId,
emp.PROBATIONSTARTDATE as ProbationStartDate,
emp.RESOURCETYPEID as ResourceTypeId,
restype.RESOURCETYPECODE as ResourceTypeCode,
restype.RESOURCETYPENAME as ResourceTypeName,
case when emp.ISPRODUCTION =0 then 'Yes' else 'No'end as IsProduction,
emp.PAYCONFIGURATIONID as PayConfigurationId,
payconfig.PAYCONFIGURATIONCODE as PayConfigurationCode,
payconfig.PAYCONFIGURATIONNAME as PayConfigurationName,
emp.PRODUCTCATEGORYIDS as ProductCategoryIds,
emp.PRODUCTPRICECATEGORYIDS as ProductPriceCategoryIds,
emp.TENANTID as TenantId,
case when emp.ISPIREQUIRED =0 then 'Yes' else 'No'end as IsPIRequired,
cal.CALENDARCODE as CalendarCode,
cal.CALENDARNAME as CalendarName,
caste.GCMCODE as CasteCode,
caste.GCMNAME as CasteName,
define.CATEGORYCODE as CodeDefineCategoryCode,
define.CATEGORYNAME as CodeDefineCategoryName,
costcenter.COSTCENTERCODE as CostCenterCode,
costcenter.COSTCENTERNAME as CostCenterName,
pattern.COSTCENTERPATTERNCODE as CostCenterPatternCode,
pattern.COSTCENTERPATTERNNAME as CostCenterPatternName,
created.USERCODE as CreatedByCode,
created.USERNAME as CreatedByName,
modified.USERCODE as ModifiedByCode,
modified.USERNAME as ModifiedByName,
empcommon.EMPLOYEECODE as EmployeeCommonCode,
empcommon.EMPLOYEENAME as EmployeeCommonName,
salaryacc.ACCOUNTCODE as SalaryAccountCode,
salaryacc.ACCOUNTNAME as SalaryAccountName,
advanceacc.ACCOUNTCODE as AdvanceAccountCode,
advanceacc.ACCOUNTNAME as AdvanceAccountName,
shift.SHIFTCODE as ShiftCode,
shift.SHIFTDESCRIPTION as ShiftDescription,
shift.SHIFTMINUTES as ShiftMinutes,
shift.STARTTIME as ShiftStartTime,
shift.ENDTIME as ShiftEndTime,
shift.BREAKMINUTES as ShiftBreakMinute,
village.VILLAGECODE as VillageCode,
village.VILLAGENAME as VillageName,
segment.GCMCODE as SegmentCode,
segment.GCMNAME as SegmentName,
--Emp Addon
empaddon.EMPLOYEEID as EmpAddonEmployeeId
,emptype.GCMCODE as EmployeeTypeCode,
emptype.GCMNAME as EmployeeTypeName,
salgrad.GCMCODE as SalaryGradeCode,
salgrad.GCMNAME as SalaryGradeName
--Unit & Division 
,unit.GCMCODE as UnitCode,
unit.GCMNAME as UnitName,
div.DIVISIONCODE as DivisionCode,
div.DIVISIONNAME as DivisionName,
account.ACCOUNTCODE as AccountCode,
account.ACCOUNTNAME as AccountName,
reportto.EMPLOYEECODE as ReportInttoEmployeeCode,
reportto.EMPLOYEENAME as ReportInttoEmployeeName
,oulevel.PFNUMBER as PFNumber,
oulevel.ESINUMBER as ESINumber,
emprelatedfields.C2C as EmployeeRelatedSalaryC2C,
12*emprelatedfields.C2C as EmployeeSalaryC2CForYear,
emprelatedfields.NETSALARY as EmployeeRelatedSalaryNetPay,
empcurr.CurrencyId as CurrencyId,
empcurr.CurrencyCode as CurrencyCode,
empcurr.CurrencyName as CurrencyName,
emprelatedfields.EffectiveFrom as RevEffectiveFromDate,
emprelatedfields.EffectiveTo as RevEffectiveToDate,
emprelatedfields.RevisionDate as RevisionDate,
ISNULL(usermaster.DEFAULTCMSID,'NONE') as UserDefaultImageId,
ISNULL(usermaster.ESIGNATURECMSID,'NONE') as UserESignatureId
 ----Current OU
,currentou.ouid as CurrentOUId
,currentou.organizationunitcode as CurrentOUCode
,currentou.organizationunitname as CurrentOUName
into #temp11
from 
#empdesignation empdesg,
MEMPLOYEE emp 
left outer join MUSER usermaster on (emp.EMPLOYEEID=usermaster.userid) 
left outer join MRESOURCETYPE restype on(emp.RESOURCETYPEID=restype.RESOURCETYPEID) 
left outer join MPAYCONFIGURATION payconfig on(emp.PAYCONFIGURATIONID=payconfig.PAYCONFIGURATIONID) 
 outer apply(SELECT b.EMPLOYEEID, 
b.C2C, 
b.NETSALARY, 
rev.EffectiveFrom, 
rev.EffectiveTo, 
rev.RevisionDate 
FROM   MPAYPERIOD a, 
       TPAYPROCESS b, 
       (SELECT a.EMPLOYEEID, 
               Max(TODATE) TODATE 
        FROM   TPAYPROCESS a, 
               MPAYPERIOD b 
        WHERE  a.PAYPERIODID = b.PAYPERIODID 
                 AND a.PAYPERIODID=-3
        -- AND a.EMPLOYEEID = 15003132 
        GROUP  BY EMPLOYEEID) sub,TPAYREVISION rev 
WHERE  a.TODATE = sub.TODATE 
       AND a.PAYPERIODID = b.PAYPERIODID 
       AND b.EMPLOYEEID = sub.EMPLOYEEID 
       AND a.PERIODTYPE = 3  
       AND b.EMPLOYEEID=emp.EMPLOYEEID
       AND ISNULL(b.PAYREVISIONID,-1)=rev.PAYREVISIONID
)emprelatedfields 
left outer join MEMPLOYEENOMINEE empno on(emp.employeeid=empno.employeeid)
outer apply (select top(1)* from  MADDRESS where OBJECTID = emp.employeeid and OBJECTTypeID=-1399999905) adds
left outer join Mstate empstate on(adds.stateid=empstate.stateid)
left outer join MCITY city on(  adds.CITYID=city.CITYID)
left outer join MCOUNTRY country on(adds.COUNTRYID=country.COUNTRYID)
outer apply (select top(1)* from  MADDRESS where OBJECTID = emp.employeeid and OBJECTTypeID=-1399999905 and ADDRESSTYPE=1) addstype
left outer join Mstate tmpstate on(addstype.stateid=tmpstate.stateid)
outer apply (select top(1)* from  MCONTACT where OBJECTID = emp.employeeid and OBJECTTypeID=-1399999905) cont
left outer join MEMPLOYEEWORKING empwork on(emp.employeeid=empwork.employeeid) 
left outer join MDEPARTMENT empworkdepart on(empworkdepart.DEPARTMENTID=empwork.DEPARTMENTID) 
left outer join Mgcm empworkdesign on(empworkdesign.GCMID=empwork.DESIGNATIONID) 
left outer join Mgcm empworkloc on(empworkloc.GCMID=empwork.LOCATIONID) 
left outer join Mgcm empworkgrade on(empworkgrade.GCMID=empwork.SALARYGRADEID) 
left outer join MEMPLOYEEEXPERIENCE empexp on(emp.employeeid=empexp.employeeid) 
left outer join MEMPLOYEEQUALIFICATION empqua on(emp.employeeid=empqua.employeeid) 
left outer join MEMPLOYEEREFERENCE empref on(emp.employeeid=empref.employeeid) 
left outer join MEMPLOYEESKILL empskill on(emp.employeeid=empskill.employeeid) 
left outer join MGCM emptype on(emp.EMPLOYEETYPEID=emptype.GCMID) 
left outer join MEMPLOYEE reportto on(emp.REPORTINGTOEMPLOYEEID =reportto.EMPLOYEEID)
left outer join MVILLAGE village on(emp.VILLAGEID = village.VILLAGEID ), 
MDEPARTMENT dep,MORGANIZATIONGROUP ougrp,MORGANIZATIONUNIT ouunit,mcompany mc,
MPAYGROUP paygrp,MBRANCH branch,MDAPOINTGROUP dapointgrp,
MSHIFT shift,MACCOUNT account,MACCOUNT salaryacc,MACCOUNT advanceacc,
MGCM unit,MDIVISION div,MGCM worktype,MGCM stafftype,MGCM designation,
MBANKBRANCH  bankbranch
outer apply (select top(1)* from  MADDRESS where OBJECTID = bankbranch.BANKID and OBJECTTypeID=-1899999812) bankadd,
MGCM  bankbranchbank,
MLOCATION loc,
MGCM nationality,
MGCM religion,Memployeeaddon empaddon
,MCALENDAR cal 
,MGCM caste 
,MCODEDEFINE define 
,MCOSTCENTER costcenter 
,MCOSTCENTERPATTERN pattern 
,MUSER created
,MEMPLOYEE empcommon 
,MUSER modified 
,MGCM segment,MGCM salgrad
,MOULEVELSETTING oulevel
,MCURRENCY empcurr
--,MCITY city,MCOUNTRY country
, morganizationunit currentou
where 
emp.DEPARTMENTID = dep.DEPARTMENTID
and emp.OUGROUPID = ougrp.ORGANIZATIONGROUPID
and emp.WORKOUID = ouunit.OUID
and ouunit.companyid = mc.companyid
and emp.PAYGROUPID = paygrp.PAYGROUPID
and ouunit.BRANCHID = branch.BRANCHID
and emp.DAPOINTGROUPID = dapointgrp.DAPOINTGROUPID
and emp.SHIFTID = shift.SHIFTID
and emp.ACCOUNTID = account.ACCOUNTID
and emp.SALARYACCOUNTID = salaryacc.ACCOUNTID
and emp.ADVANCEACCOUNTID = advanceacc.ACCOUNTID
and emp.UNITID = unit.GCMID
and ouunit.DIVISIONID = div.DIVISIONID
and emp.WORKTYPEID = worktype.GCMID
and emp.STAFFTYPEID = stafftype.GCMID
and emp.DESIGNATIONID = designation.GCMID
and emp.EMPLOYEEBANKBRANCHID = bankbranch.BANKBRANCHID
and bankbranch.BANKID=bankbranchbank.GCMID
and emp.LOCATIONID = loc.LOCATIONID
and emp.NATIONALITYID = nationality.GCMID
and emp.RELIGIONID = religion.GCMID
and emp.EMPLOYEEID=empaddon.EMPLOYEEID 
and emp.CALENDARID = cal.CALENDARID 
and emp.CASTEID = caste.GCMID 
and emp.CODEDEFINEID = define.CODEDEFINEID 
and emp.COSTCENTERID = costcenter.COSTCENTERID
and emp.COSTCENTERPATTERNID = pattern.COSTCENTERPATTERNID 
and emp.CREATEDBYID = created.USERID 
and emp.EMPLOYEECOMMONID = empcommon.EMPLOYEEID 
and emp.SEGMENTID = segment.GCMID
and emp.SALARYGRADEID = salgrad.GCMID
and emp.MODIFIEDBYID = modified.USERID 
and oulevel.OUID =:ouid 
and empdesg.Employeeid=emp.Employeeid
and emp.CURRENCYID=empcurr.CURRENCYID
and currentou.ouid =emp.currentouid
:dttypefields 
:empreplacefields
";
                        // Request criteria, then user criteria, before the order by, as in the
                        // Type 11 branch.
                        query = GetEmployeesDetailFormReport(query, CriteriaDTO, LoginDTO);
                        query = GetEmployeesDetailFormReport(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                        query = query + @" order by emp.EmployeeId";
                    }
                    // Names and values again pair by position. The double pass below fills the
                    // date markers that dttypefields brings in.
                    string[] parameter = { "periodfromdate", "periodtodate", "empreplacefields", "ouid", "datetype", "dttypefields", "replacefilter" };

                    object[] values = { PeriodFromDate, PeriodToDate, empreplacefields, LoginDTO.WorkOUId, datetype, dttypefields, replacefilter };
                    query = objCommonNew.ChangedByNamedParam(query, parameter, values);

                    query = objCommonNew.ChangedByNamedParam(query, parameter, values);

                    // Runs the select-into that creates #temp11 in the session. Every later step
                    // that reads #temp11 must use the same-session calls.
                    objGenericLazyLoadingFrameDAL.ExceuteQuery(query, LoginDTO, null);

                    // The read order decides how header rows line up with the addon rows fetched
                    // later.
                    if (Type == 11)
                    {
                        if (IsSalaryAddon == 0)
                        {
                            // With salary addons on, the sort adds LATESTPAYREVISIONID. This
                            // matches the salary addon query's order by employee and revision id,
                            // so both lists line up row for row.
                            query = @"Select * from #temp11 order by EmployeeId,LATESTPAYREVISIONID
";
                        }
                        else
                        {
                            query = @"Select * from #temp11 order by EmployeeId
";
                        }
                    }
                    else
                    {
                        query = @"Select * from #temp11 order by EmployeeId
";
                    }
                    // Reads one page of #temp11 (FirstNumber, MaxResult) in the same session into
                    // the header DTOs. Everything attached later is matched to this page.
                    EmployeesDetailFormReport = objGenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<EmployeeDetailReportDTO>(query, LoginDTO, FirstNumber, MaxResult, null);


                    // Loads the lighter rows used for Type 10: names, dates, addresses,
                    // designation, location, department, contact fields and image ids. Net pay
                    // comes from the salary row with the highest EMPLOYEESALARYID whose
                    // FROMDATE–TODATE span lies inside an MPAYPERIOD row of PERIODTYPE 0.
                    // Employees with no location, department, designation or work OU match are
                    // left out. Missing user image ids become 'NONE' through ISNULL.
                    query = @"select 
-- Employee
emp.EMPLOYEEID as EmployeeId,
emp.EMPLOYEECODE as EmployeeCode,
emp.EMPLOYEENAME as EmployeeName,
emp.FIRSTNAME as FirstName,
emp.MIDDLENAME as MiddleName,
emp.LASTNAME as LastName,
emp.FATHERNAME as FatherName,
emp.MOTHERNAME as MotherName,
emp.SPOUSENAME as SpouseName,
emp.MARITALSTATUS as MaritalStatus,
case when emp.MaritalStatus =0 then 'UnMarried'
when emp.MaritalStatus =1 then 'Married'
when emp.MaritalStatus =2 then 'Widow'
else 'Divorcee' end as MaritalStatusName, 
emp.SEX as Sex,
case when emp.Sex =0 then 'Male' else 'Female'end as SexName,
emp.DATEOFBIRTH as DateOfBirth,
emp.ACTUALDATEOFBIRTH as ActualDateOfBirth,
emp.DATEOFJOINING as DateOfJoining,
emp.DATEOFCONFIRMATION as DateOfConfirmation,
emp.DATEOFRESIGNATION as DateOfResignation,
emp.DEFAULTIMAGEID as DefaultImageId,
--Emp Address
adds.ADDRESSID as EmpAddressId,
adds.ADDRESSLINE1 as EmpAddressLine1,
adds.ADDRESSLINE2 as EmpAddressLine2,
adds.ADDRESSLINE3 as EmpAddressLine3,
adds.ADDRESSLINE4 as EmpAddressLine4,
adds.ADDRESSLINE5 as EmpAddressLine5,
adds.ADDRESSTYPE as EmpAddressType,
adds.MAIL as EmpAddressMail,
adds.MOBILE as EmpAddressMobile,
adds.PHONE as EmpAddressPhone,
adds.WEB as EmpAddressWeb,
adds.CITYID as EmpCityId,
adds.COUNTRYID as EmpCountryId,
adds.GSTIN as EmpGSTIN,
adds.ZIPCODE as EmpZipCode,
empsal.NetPay as EmployeeSalaryNetPay, 
addstype.ADDRESSID as TmpAddressId,
addstype.ADDRESSLINE1 as TmpAddressLine1,
addstype.ADDRESSLINE2 as TmpAddressLine2,
addstype.ADDRESSLINE3 as TmpAddressLine3,
addstype.ADDRESSLINE4 as TmpAddressLine4,
addstype.ADDRESSLINE5 as TmpAddressLine5,
addstype.ADDRESSTYPE as TmpAddressType,
designation.GCMCODE as DesignationCode,
designation.GCMNAME as DesignationName,
emp.LOCATIONID as LocationId,
loc.LOCATIONCODE as LocationCode,
loc.LOCATIONNAME as LocationName,
emp.ONSITEPLACE as OnSitePlace,
emp.DEPARTMENTID DepartmentId,
dep.DEPARTMENTCODE as DepartmentCode,
dep.DEPARTMENTNAME as DepartmentName,
emp.PRIMARYEMAILID as PrimaryEmailId,
emp.SECONDARYMAILID as SecondaryMailId,
emp.PRIMARYMOBILE as PrimaryMobile,
emp.SECONDARYMOBILE as SecondaryMobile,
ISNULL(usermaster.DEFAULTCMSID,'NONE') as UserDefaultImageId,
ISNULL(usermaster.ESIGNATURECMSID,'NONE') as UserESignatureId
from 
MEMPLOYEE emp 
left outer join MUSER usermaster on (emp.EMPLOYEEID=usermaster.userid) 
outer apply (select top(1)* from  MADDRESS where OBJECTID = emp.employeeid and OBJECTTypeID=-1399999905) adds
outer apply (select top(1)* from  MADDRESS where OBJECTID = emp.employeeid and OBJECTTypeID=-1399999905 and ADDRESSTYPE=1) addstype
outer apply(select a.* from MEMPLOYEESALARY a, (select max (Employeesalaryid) EMPLOYEESALARYID, EMPLOYEEID from MEMPLOYEESALARY a,MPAYPERIOD b  where a.FROMDATE>=b.FROMDATE and a.TODATE<=b.TODATE and b.PERIODTYPE=0 and a.EMPLOYEEID=emp.EMPLOYEEID group by EMPLOYEEID)sub where a.EMPLOYEESALARYID=sub.EMPLOYEESALARYID) empsal  
,MLOCATION loc,MGCM designation,MDEPARTMENT dep
,MORGANIZATIONUNIT ouunit
where 1 = 1 
and emp.LOCATIONID = loc.LOCATIONID
and emp.DEPARTMENTID = dep.DEPARTMENTID
AND emp.DESIGNATIONID = designation.GCMID
and EMP.WORKOUID=ouunit.OUID 
:dttypefields 
:empreplacefields
";
                    // Same criteria steps and double substitution as for #temp11.
                    query = GetEmployeesDetailFormReport(query, CriteriaDTO, LoginDTO);
                    query = GetEmployeesDetailFormReport(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] parameterphoto = { "periodfromdate", "periodtodate", "empreplacefields", "ouid", "datetype", "dttypefields" };

                    object[] valuesphoto = { PeriodFromDate, PeriodToDate, empreplacefields, LoginDTO.WorkOUId, datetype, dttypefields };
                    query = objCommonNew.ChangedByNamedParam(query, parameterphoto, valuesphoto);

                    query = objCommonNew.ChangedByNamedParam(query, parameterphoto, valuesphoto);

                    IList<EmployeeFormArrayReportDTO> EmployeeFormArrayDTOs = null;
                    // Only Type 10 pages this list with FirstNumber and MaxResult. Other types
                    // pass -1 and -1 and read every row.
                    if (Type == 10)
                    {
                        EmployeeFormArrayDTOs = objGenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeeFormArrayReportDTO>(query, LoginDTO, FirstNumber, MaxResult, null);
                    }
                    else
                    {
                        EmployeeFormArrayDTOs = objGenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeeFormArrayReportDTO>(query, LoginDTO, -1, -1, null);
                    }
                    // Qualification rows for the matching employees. The left join keeps an
                    // employee with no qualification as one row whose qualification columns are
                    // null.
                    query = @"select 
-- EmployeeQualification 
emp.EMPLOYEEID as EmployeeId,
emp.EMPLOYEECODE as EmployeeCode,
emp.EMPLOYEENAME as EmployeeName,
empqua.EMPLOYEEQUALIFICATIONID as EmployeeQualificationId,  
empqua.SlNo as EmployeeQualificationSlNo,  
empqua.Course as EmployeeQualificationCourse,  
empqua.Institute as EmployeeQualificationInstitute,  
empqua.Duration as EmployeeQualificationDuration,  
empqua.FromYear as EmployeeQualificationFromYear, 
empqua.ToYear as EmployeeQualificationToYear, 
empqua.Grade as EmployeeQualificationGrade, 
empqua.Remarks as EmployeeQualificationRemarks 
from 
MEMPLOYEE emp 
left outer join MEMPLOYEEQUALIFICATION empqua on(emp.employeeid=empqua.employeeid) 
,MORGANIZATIONUNIT ouunit
where 1=1
 and EMP.WORKOUID=ouunit.OUID 
:dttypefields 
:empreplacefields
";
                    query = GetEmployeesDetailFormReport(query, CriteriaDTO, LoginDTO);
                    query = GetEmployeesDetailFormReport(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] parameterEduDetail = { "periodfromdate", "periodtodate", "empreplacefields", "ouid", "datetype", "dttypefields" };

                    object[] valuesEduDetail = { PeriodFromDate, PeriodToDate, empreplacefields, LoginDTO.WorkOUId, datetype, dttypefields };
                    query = objCommonNew.ChangedByNamedParam(query, parameterEduDetail, valuesEduDetail);

                    query = objCommonNew.ChangedByNamedParam(query, parameterEduDetail, valuesEduDetail);

                    // Read without paging, then handed out per employee below.
                    List<EmployeeQualificationReportDTO> EmployeeQualificationReportDTOs = objGenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeeQualificationReportDTO>(query, LoginDTO, -1, -1, null);
                    for (int i = 0; i < EmployeeFormArrayDTOs.Count; i++)
                    {
                        // FindAll gathers the rows whose EmployeeId matches. An employee with no
                        // qualification still gets one entry with null qualification fields. The
                        // whole qualification list is scanned once for each employee.
                        EmployeeFormArrayDTOs[i].EmployeeQualificationReportDTOs = EmployeeQualificationReportDTOs.FindAll(DTO => DTO.EmployeeId == EmployeeFormArrayDTOs[i].EmployeeId);
                    }

                    // Nominee rows, with the same shape as qualifications: an employee with no
                    // nominee keeps one row of nulls. A null DOB is shown as 1899-01-01, while
                    // NomineeDOBYear stays null, because DATEDIFF of a null date is null.
                    query = @"select 
--Nominee
emp.EMPLOYEEID as EmployeeId,
emp.EMPLOYEECODE as EmployeeCode,
emp.EMPLOYEENAME as EmployeeName,
empno.EMPLOYEENOMINEEID as EmployeeNomineeId,
empno.EMPLOYEEID as NEmployeeId,
empno.NOMINEETYPE as NomineeType,
empno.SLNO as SlNo, 
empno.NOMINEENAME as NomineeName,
empno.RELATION as NRelation,
case when empno.DOB is null then '1899-01-01' else empno.DOB end as NomineeDOB,
datediff(year,empno.DOB,GETDATE()) as NomineeDOBYear,
empno.ADDRESS as NomineeAddress,
empno.PERCENTAGE as NPercentage,
empno.GUARDIAN as NGuardian,
empno.GUARDIANADDRESS as NGuardianAddress,
empno.AADHARNUMBER as NomineeAADHARNumber
from 
MEMPLOYEE emp 
left outer join MEMPLOYEENOMINEE empno on(emp.employeeid=empno.employeeid)
,MORGANIZATIONUNIT ouunit
where 1=1
 and EMP.WORKOUID=ouunit.OUID 
:dttypefields 
:empreplacefields
";
                    query = GetEmployeesDetailFormReport(query, CriteriaDTO, LoginDTO);
                    query = GetEmployeesDetailFormReport(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] parameterNomineee = { "periodfromdate", "periodtodate", "empreplacefields", "ouid", "datetype", "dttypefields" };

                    object[] valuesNominee = { PeriodFromDate, PeriodToDate, empreplacefields, LoginDTO.WorkOUId, datetype, dttypefields };
                    query = objCommonNew.ChangedByNamedParam(query, parameterNomineee, valuesNominee);

                    query = objCommonNew.ChangedByNamedParam(query, parameterNomineee, valuesNominee);

                    List<EmployeeNomineeReportDTO> EmployeeNomineeReportDTOs = objGenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeeNomineeReportDTO>(query, LoginDTO, -1, -1, null);
                    for (int i = 0; i < EmployeeFormArrayDTOs.Count; i++)
                    {
                        // Attaches the nominee rows by employee id, in the same way as
                        // qualifications.
                        EmployeeFormArrayDTOs[i].EmployeeNomineeReportDTOs = EmployeeNomineeReportDTOs.FindAll(DTO => DTO.EmployeeId == EmployeeFormArrayDTOs[i].EmployeeId);
                    }

                    // Experience rows, loaded and attached in the same way as qualifications and
                    // nominees.
                    query = @"select 
--EmployeeExperience
emp.EMPLOYEEID as EmployeeId,
emp.EMPLOYEECODE as EmployeeCode,
emp.EMPLOYEENAME as EmployeeName,
empexp.EMPLOYEEEXPERIENCEID as EmployeeExperienceId, 
empexp.Slno as EmployeeExperienceSlno, 
empexp.Employer as EmployeeExperienceEmployer, 
empexp.City as EmployeeExperienceCity, 
empexp.FromMonthYear as EmployeeExperienceFromMonthYear, 
empexp.ToMonthYear as EmployeeExperienceToMonthYear, 
empexp.NumberOfYear as EmployeeExperienceNumberOfYear, 
empexp.Designation as EmployeeExperienceDesignation, 
empexp.SalaryDrawn as EmployeeExperienceSalaryDrawn, 
empexp.ReasonForLeaving as EmployeeExperienceReasonForLeaving 
from 
MEMPLOYEE emp 
left outer join MEMPLOYEEEXPERIENCE empexp on(emp.employeeid=empexp.employeeid) 
,MORGANIZATIONUNIT ouunit
where 1=1
 and EMP.WORKOUID=ouunit.OUID 
:dttypefields 
:empreplacefields
";
                    query = GetEmployeesDetailFormReport(query, CriteriaDTO, LoginDTO);
                    query = GetEmployeesDetailFormReport(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] parameterExpDetail = { "periodfromdate", "periodtodate", "empreplacefields", "ouid", "datetype", "dttypefields" };

                    object[] valuesExpDetail = { PeriodFromDate, PeriodToDate, empreplacefields, LoginDTO.WorkOUId, datetype, dttypefields };
                    query = objCommonNew.ChangedByNamedParam(query, parameterExpDetail, valuesExpDetail);

                    query = objCommonNew.ChangedByNamedParam(query, parameterExpDetail, valuesExpDetail);

                    List<EmployeeExperianceReportDTO> EmployeeExperianceReportDTOs = objGenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeeExperianceReportDTO>(query, LoginDTO, -1, -1, null);
                    for (int i = 0; i < EmployeeFormArrayDTOs.Count; i++)
                    {
                        EmployeeFormArrayDTOs[i].EmployeeExperianceReportDTOs = EmployeeExperianceReportDTOs.FindAll(DTO => DTO.EmployeeId == EmployeeFormArrayDTOs[i].EmployeeId);
                    }

                    // Shared by the three addon sources below. Each source reloads the field names
                    // and rebuilds the column text and name list before use.
                    IList<DBObjectFieldsDTO> dbobject_addon = new List<DBObjectFieldsDTO>();


                    // Holds the column list spliced into ':fields' or ':replacefield'. Sallist,
                    // Emplist and Oulist keep the same names in the same order, so value j of a
                    // row pairs with name j.
                    string Replacefieldsnewe = "";
                    IList addditionaladdon = null;
                    System.Collections.ArrayList Sallist = new System.Collections.ArrayList();
                    ArrayList Emplist = new System.Collections.ArrayList();
                    ArrayList Oulist = new System.Collections.ArrayList();

                    // Salary revision addons, only when IsSalaryAddon is 0. The field names stored
                    // in MADDONFIELDS for the fixed entity id become column names in the select.
                    if (IsSalaryAddon == 0)
                    {
                        List<EmployeeSalaryAddonDTO> EmployeeSalaryAddonDTOList = new List<EmployeeSalaryAddonDTO>();
                        query = @" SELECT FieldName as DBObjectFieldsName FROM  MADDONFIELDS where Entityid=-1399999848";

                        // Reads field names only, so it needs none of the session temp tables.
                        dbobject_addon = objGenericLazyLoadingFrameDAL.ExceuteSelectQuery<DBObjectFieldsDTO>(query, LoginDTO, -1, -1, null);
                        Sallist = new System.Collections.ArrayList();
                        Replacefieldsnewe = "";

                        for (int i = 0; i < dbobject_addon.Count; i++)
                        {
                            // From names X and Y this builds "addon.X,addon.Y", with a comma
                            // between names only. The leading comma is added below.
                            if (i == dbobject_addon.Count - 1)
                            {
                                Replacefieldsnewe = Replacefieldsnewe + "addon." + dbobject_addon[i].DBObjectFieldsName;
                            }
                            else
                            {
                                Replacefieldsnewe = Replacefieldsnewe + "addon." + dbobject_addon[i].DBObjectFieldsName + ",";
                            }
                            Sallist.Add(dbobject_addon[i].DBObjectFieldsName);
                        }
                        // With no names the text stays empty, and only PAYREVISIONID is selected.
                        if (Replacefieldsnewe != "")
                        {
                            Replacefieldsnewe = "," + Replacefieldsnewe;
                        }
                        // Joins each #temp11 row to the addon row of its latest pay revision.
                        // PAYREVISIONID comes first in every row, and the addon fields follow in
                        // list order.
                        query = @"  Select   addon.PAYREVISIONID as PAYREVISIONID :fields
        from
 #temp11 cc,TPAYREVISIONADDON addon
where cc.LATESTPAYREVISIONID = addon.PAYREVISIONID
";
                        string[] parameterSalAddon = { "fields", "replacefield", "empreplacefields" };

                        object[] valuesSalAddon = { Replacefieldsnewe, replacefiled, empreplacefields };

                        query = objCommonNew.ChangedByNamedParam(query, parameterSalAddon, valuesSalAddon);

                        // Matches the header read's order by EmployeeId and LATESTPAYREVISIONID,
                        // which lets row i of each list describe the same employee.
                        query = query + @"
 order by cc.Employeeid,addon.PAYREVISIONID ";
                        // Same session because of #temp11, and paged with the same FirstNumber and
                        // MaxResult as the header read, so both lists cover the same slice.
                        addditionaladdon = objGenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession(query, LoginDTO, FirstNumber, MaxResult, null);

                        // Rows are matched by position, not by lookup. The count check needs
                        // exactly one addon row for every header row on the page. A header whose
                        // revision id has no addon row makes it throw. An empty page skips both
                        // checks.
                        for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                        {
                            if (EmployeesDetailFormReport.Count != addditionaladdon.Count)
                            {
                                throw new MissingMethodException("Pl check Header and Addon(Revision) Seems Wrong Count");
                            }
                            // Each untyped row is serialized on its own. For a row written as
                            // [12,"A",3.5], removing the brackets gives 12,"A",3.5, which
                            // SplitJsonValues turns into 12, "A" with its quotes, and 3.5.
                            string json1 = objCommonNew.SerializeJson(addditionaladdon[i]);
                            // Replace removes every bracket character in the text.
                            json1 = json1.Replace("[", "");
                            json1 = json1.Replace("]", "");
                            string[] json11 = SplitJsonValues(json1);
                            // The first value is PAYREVISIONID. Convert.ToInt32 reads it back, and
                            // it must equal the header row's LatestPayRevisionId. If not, the
                            // message gives the index, the employee id and the addon revision id.
                            string payrevid = json11[0];
                            if (Convert.ToInt32(payrevid) != EmployeesDetailFormReport[i].LatestPayRevisionId)
                            {
                                throw new MissingMethodException("Pl check Header and Addon(Revision) Seems order is wrong>>" + i + " " + EmployeesDetailFormReport[i].EmployeeId + " " + Convert.ToInt32(payrevid));
                            }

                            if (Convert.ToInt32(payrevid) == EmployeesDetailFormReport[i].LatestPayRevisionId)
                            {
                                List<EmployeeSalaryAddonDTO> EmployeeSalaryaddonDTOs = new List<EmployeeSalaryAddonDTO>();
                                for (int j = 0; j < Sallist.Count; j++)
                                {

                                    // The values follow the id, hence j + 1. With names BASIC and
                                    // HRA, json11[1] holds BASIC and json11[2] holds HRA.
                                    object addditionaladdon11 = json11[j + 1];

                                    // Every double quote is dropped, so "A" becomes A. A JSON null
                                    // arrives as the text null.
                                    addditionaladdon11 = addditionaladdon11.ToString().Replace("\"", "");
                                    EmployeeSalaryAddonDTO _EmployeeSalaryAddonDTO = new EmployeeSalaryAddonDTO();
                                    _EmployeeSalaryAddonDTO.FieldName = Convert.ToString(Sallist[j]);
                                    _EmployeeSalaryAddonDTO.FieldValue = Convert.ToString(addditionaladdon11);
                                    _EmployeeSalaryAddonDTO.EmployeeId = EmployeesDetailFormReport[i].EmployeeId;
                                    // The revision id comes from the header row, which the check
                                    // above has already matched.
                                    _EmployeeSalaryAddonDTO.PayRevisionId = EmployeesDetailFormReport[i].LatestPayRevisionId;
                                    EmployeeSalaryaddonDTOs.Add(_EmployeeSalaryAddonDTO);
                                }


                                // These entries become the "Sal_" keys of the merged output.
                                EmployeesDetailFormReport[i].SalaryAddon = EmployeeSalaryaddonDTOs;

                            }
                        }
                    }

                    // Employee addon fields for another fixed entity id, built the same way but
                    // with alias "a". This step runs for every report type.
                    query = @" SELECT FieldName as DBObjectFieldsName FROM  MADDONFIELDS where Entityid=-1399999336";

                    dbobject_addon = objGenericLazyLoadingFrameDAL.ExceuteSelectQuery<DBObjectFieldsDTO>(query, LoginDTO, -1, -1, null);
                    Replacefieldsnewe = "";

                    Emplist = new System.Collections.ArrayList();
                    // The same list building as for salary addons, so value j + 1 of a row pairs
                    // with Emplist[j].
                    for (int i = 0; i < dbobject_addon.Count; i++)
                    {
                        if (i == dbobject_addon.Count - 1)
                        {
                            Replacefieldsnewe = Replacefieldsnewe + "a." + dbobject_addon[i].DBObjectFieldsName;
                        }
                        else
                        {
                            Replacefieldsnewe = Replacefieldsnewe + "a." + dbobject_addon[i].DBObjectFieldsName + ",";
                        }
                        Emplist.Add(dbobject_addon[i].DBObjectFieldsName);
                    }
                    if (Replacefieldsnewe != "")
                    {
                        Replacefieldsnewe = "," + Replacefieldsnewe;
                    }

                    // Pairs MEMPLOYEEADDON with #temp11 on EMPLOYEEID. Because the join runs
                    // through #temp11, an employee with several #temp11 rows gets as many addon
                    // rows. The counts stay equal as long as each employee has exactly one
                    // MEMPLOYEEADDON row. ':replacefield' takes the replacefiled fragment.
                    query = @" Select   a.EMPLOYEEID :fields 
              from
             MEMPLOYEEADDON a,#temp11 cc where 1=1  and a.EMPLOYEEID=cc.EMPLOYEEID 
:replacefield
";
                    string[] parameterEmpAddon = { "fields", "replacefield" };

                    object[] valuesEmpAddon = { Replacefieldsnewe, replacefiled };

                    query = objCommonNew.ChangedByNamedParam(query, parameterEmpAddon, valuesEmpAddon);

                    // Employee id order, the same leading key as the header read.
                    query = query + @"
 order by a.EMPLOYEEID ";
                    // Same session and same page bounds as the header read.
                    addditionaladdon = objGenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession(query, LoginDTO, FirstNumber, MaxResult, null);

                    for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                    {
                        // The same positional pairing and count check as for salary addons, here
                        // keyed by employee id.
                        if (EmployeesDetailFormReport.Count != addditionaladdon.Count)
                        {
                            throw new MissingMethodException("Pl check Header and Addon(Employee) Seems Wrong Count");
                        }
                        string json1 = objCommonNew.SerializeJson(addditionaladdon[i]);
                        json1 = json1.Replace("[", "");
                        json1 = json1.Replace("]", "");
                        string[] json11 = SplitJsonValues(json1);
                        // The first value is EMPLOYEEID, and it has to equal the header's
                        // EmployeeId at the same index.
                        string addonEmployeeId = json11[0];
                        if (Convert.ToInt32(addonEmployeeId) != EmployeesDetailFormReport[i].EmployeeId)
                        {
                            throw new MissingMethodException("Pl check Header and Addon(Employee) Seems order is wrong>>" + i + " " + EmployeesDetailFormReport[i].EmployeeId + " " + Convert.ToInt32(addonEmployeeId));
                        }

                        if (Convert.ToInt32(addonEmployeeId) == EmployeesDetailFormReport[i].EmployeeId)
                        {
                            List<EmployeeSalaryAddonDTO> EmployeeSalaryaddonDTOs = new List<EmployeeSalaryAddonDTO>();
                            // The salary addon DTO type is reused here. Only EmployeeId is set
                            // besides the field name and value.
                            for (int j = 0; j < Emplist.Count; j++)
                            {

                                object addditionaladdon11 = json11[j + 1];

                                addditionaladdon11 = addditionaladdon11.ToString().Replace("\"", "");
                                EmployeeSalaryAddonDTO _EmployeeSalaryAddonDTO = new EmployeeSalaryAddonDTO();
                                _EmployeeSalaryAddonDTO.FieldName = Convert.ToString(Emplist[j]);
                                _EmployeeSalaryAddonDTO.FieldValue = Convert.ToString(addditionaladdon11);
                                _EmployeeSalaryAddonDTO.EmployeeId = EmployeesDetailFormReport[i].EmployeeId;
                                EmployeeSalaryaddonDTOs.Add(_EmployeeSalaryAddonDTO);
                            }


                            // These entries become the "Emp_" keys of the merged output.
                            EmployeesDetailFormReport[i].EmployeeSalaryEmployeeAddonDTOs = EmployeeSalaryaddonDTOs;

                        }
                    }

                    List<Evrenia.AdminDAL.Poco.Reporting.OrganizationAddonUnitReport> OrganizationAddonDTOs = new List<Evrenia.AdminDAL.Poco.Reporting.OrganizationAddonUnitReport>();

                    // Field names for organization unit addons, read for a third fixed entity id.
                    String querye = @"Select fieldname as DBObjectFieldsName  from Maddonfields where  entityid=-1398920702";

                    dbobject_addon = objGenericLazyLoadingFrameDAL.ExceuteSelectQuery<DBObjectFieldsDTO>(querye, LoginDTO, -1, -1, null);
                    Replacefieldsnewe = "";

                    Oulist = new System.Collections.ArrayList();
                    // The same list building, with alias "a", into Oulist.
                    for (int i = 0; i < dbobject_addon.Count; i++)
                    {
                        if (i == dbobject_addon.Count - 1)
                        {
                            Replacefieldsnewe = Replacefieldsnewe + "a." + dbobject_addon[i].DBObjectFieldsName;
                        }
                        else
                        {
                            Replacefieldsnewe = Replacefieldsnewe + "a." + dbobject_addon[i].DBObjectFieldsName + ",";
                        }
                        Oulist.Add(dbobject_addon[i].DBObjectFieldsName);
                    }
                    if (Replacefieldsnewe != "")
                    {
                        Replacefieldsnewe = "," + Replacefieldsnewe;
                    }

                    IList ouaddondetails = null;
                    // Reads every MORGANIZATIONUNITADDON row, with ORGANIZATIONUNITID first and
                    // the addon fields after it. No paging or filter is applied, because each
                    // header row is matched to its unit below.
                    querye = @"Select a.ORGANIZATIONUNITID as OUId
               :replacefield 
              from 
               MORGANIZATIONUNITADDON a             
              where 1=1
         
";
                    string[] parametere = { "replacefield", "ouid" };

                    object[] valuese = { Replacefieldsnewe, LoginDTO.WorkOUId };

                    querye = objCommonNew.ChangedByNamedParam(querye, parametere, valuese);
                    // Read in the session as an untyped list, so each row is split the same way as
                    // the other addon rows.
                    ouaddondetails = objGenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession(querye, LoginDTO, -1, -1, null);

                    // With no OU addon field names, nothing is attached and the matching loop is
                    // skipped.
                    if (Oulist.Count > 0)
                    {
                        for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                        {
                            // Each OU row is serialized and split again for every header row, so
                            // the work grows with header rows times OU rows.
                            for (int j = 0; j < ouaddondetails.Count; j++)
                            {
                                string json1 = objCommonNew.SerializeJson(ouaddondetails[j]);
                                json1 = json1.Replace("[", "");
                                json1 = json1.Replace("]", "");
                                string[] json11 = SplitJsonValues(json1);
                                string ouid = json11[0];
                                // The first OU row whose id equals the employee's WorkOuId is
                                // used.
                                if (Convert.ToInt32(ouid) == EmployeesDetailFormReport[i].WorkOuId)
                                {
                                    List<OuAddonDetailsDTO> OuAddonDetailsDTOs = new List<OuAddonDetailsDTO>();
                                    // Value j1 + 1 pairs with Oulist[j1], because the unit id
                                    // takes position 0.
                                    for (int j1 = 0; j1 < Oulist.Count; j1++)
                                    {

                                        object addditionaladdon11 = json11[j1 + 1];

                                        addditionaladdon11 = addditionaladdon11.ToString().Replace("\"", "");
                                        OuAddonDetailsDTO _OuAddonDetailsDTO = new OuAddonDetailsDTO();
                                        _OuAddonDetailsDTO.FieldName = Convert.ToString(Oulist[j1]);
                                        _OuAddonDetailsDTO.FieldValue = Convert.ToString(addditionaladdon11);
                                        _OuAddonDetailsDTO.OUId = EmployeesDetailFormReport[i].WorkOuId;
                                        OuAddonDetailsDTOs.Add(_OuAddonDetailsDTO);
                                    }
                                    EmployeesDetailFormReport[i].OuAddonDetailsDTO = OuAddonDetailsDTOs;
                                    // Ends the search for this employee once its unit has matched.
                                    break;
                                }
                            }

                        }
                    }
                    // Formats dates, times and amounts on the header rows before a report shape is
                    // picked.
                    for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                    {
                        // The format uses the current culture's month names. Under an English
                        // culture, 5 March 2021 becomes 05-Mar-2021.
                        EmployeesDetailFormReport[i].StringDateOfResignation = EmployeesDetailFormReport[i].DateOfResignation.ToString("dd-MMM-yyyy");
                        EmployeesDetailFormReport[i].StringDesignationFromDate = EmployeesDetailFormReport[i].DesignationFromDate.ToString("dd-MMM-yyyy");
                        EmployeesDetailFormReport[i].StringDateOfConfirmation = EmployeesDetailFormReport[i].DateOfConfirmation.ToString("dd-MMM-yyyy");
                        EmployeesDetailFormReport[i].StringProbationStartDate = EmployeesDetailFormReport[i].ProbationStartDate.ToString("dd-MMM-yyyy");
                        EmployeesDetailFormReport[i].StringDateOfJoining = EmployeesDetailFormReport[i].DateOfJoining.ToString("dd-MMM-yyyy");
                        // Shift length, start and end are converted to whole numbers with
                        // Convert.ToInt32 and then passed to MinutesIntoTime.
                        EmployeesDetailFormReport[i].CallShiftMinutes = objCommonNew.MinutesIntoTime(Convert.ToInt32(EmployeesDetailFormReport[i].ShiftMinutes));
                        EmployeesDetailFormReport[i].CallShiftStartTime = objCommonNew.MinutesIntoTime(Convert.ToInt32(EmployeesDetailFormReport[i].ShiftStartTime));
                        EmployeesDetailFormReport[i].CallShiftEndTime = objCommonNew.MinutesIntoTime(Convert.ToInt32(EmployeesDetailFormReport[i].ShiftEndTime));
                        // Each amount is passed as text together with the row's currency code. The
                        // per-year value uses the twelve-times C2C column.
                        EmployeesDetailFormReport[i].EmployeeSalaryC2CInWords = objCommonNew.ChangeToWordsDynamic(Convert.ToString(EmployeesDetailFormReport[i].EmployeeSalaryC2C), EmployeesDetailFormReport[i].CurrencyCode, LoginDTO);
                        EmployeesDetailFormReport[i].EmployeeSalaryNetPayInWords = objCommonNew.ChangeToWordsDynamic(Convert.ToString(EmployeesDetailFormReport[i].EmployeeSalaryNetPay), EmployeesDetailFormReport[i].CurrencyCode, LoginDTO);
                        EmployeesDetailFormReport[i].EmployeeSalaryC2CForYearInWords = objCommonNew.ChangeToWordsDynamic(Convert.ToString(EmployeesDetailFormReport[i].EmployeeSalaryC2CForYear), EmployeesDetailFormReport[i].CurrencyCode, LoginDTO);
                    }
                    Str = objCommonNew.SerializeJosn(EmployeesDetailFormReport);
                    // One token, fetched once and passed to every GetAlfrescoViewUrl call below.
                    string Alfresco_Token = objAlfrescoFileUploadHelper.GetAlfrescoToken(false);
                    // Type 10 adds string dates, image and signature view URLs, and a salutation
                    // to the photo-style rows.
                    if (Type == 10)
                    {
                        for (int i = 0; i < EmployeeFormArrayDTOs.Count; i++)
                        {
                            EmployeeFormArrayDTOs[i].DateOfJoiningStringFormat = EmployeeFormArrayDTOs[i].DateOfJoining.ToString("dd-MMM-yyyy");
                            EmployeeFormArrayDTOs[i].DateOfResignationStringFormat = EmployeeFormArrayDTOs[i].DateOfResignation.ToString("dd-MMM-yyyy");
                            EmployeeFormArrayDTOs[i].DateOfConfirmationStringFormat = EmployeeFormArrayDTOs[i].DateOfConfirmation.ToString("dd-MMM-yyyy");
                            EmployeeFormArrayDTOs[i].UserDefaultImageViewUrl = objAlfrescoFileUploadHelper.GetAlfrescoViewUrl(EmployeeFormArrayDTOs[i].UserDefaultImageId, 0, Alfresco_Token);
                            EmployeeFormArrayDTOs[i].UserESignatureViewUrl = objAlfrescoFileUploadHelper.GetAlfrescoViewUrl(EmployeeFormArrayDTOs[i].UserESignatureId, 0, Alfresco_Token);
                            string Salutation = "";
                            // Sex 0 gives "Mr.". Otherwise, MaritalStatus 0 or 3 gives "Miss.", 1
                            // or 2 gives "Mrs.", and any other value leaves the salutation empty.
                            if (EmployeeFormArrayDTOs[i].Sex == 0)
                            {
                                Salutation = "Mr.";
                            }
                            else
                            {
                                if (EmployeeFormArrayDTOs[i].MaritalStatus == 0)
                                {
                                    Salutation = "Miss.";
                                }
                                else if (EmployeeFormArrayDTOs[i].MaritalStatus == 1)
                                {
                                    Salutation = "Mrs.";
                                }
                                else if (EmployeeFormArrayDTOs[i].MaritalStatus == 2)
                                {
                                    Salutation = "Mrs.";
                                }
                                else if (EmployeeFormArrayDTOs[i].MaritalStatus == 3)
                                {
                                    Salutation = "Miss.";
                                }
                            }
                            EmployeeFormArrayDTOs[i].Salutation = Salutation;
                        }
                    }
                    else if (Type == 1)
                    {
                        // Types 1, 2, 3 and 9 copy the nominee fields of header rows whose
                        // NomineeType is 0, 1, 2 or 3 respectively. Rows with other nominee types
                        // are left out. Each matching header row gives one entry, so an employee
                        // with several such nominees appears several times.
                        List<EmployeeESIPFGartuityDetailReportDTO> EmployeeESIPFGartuityDetailReportDTOs = new List<EmployeeESIPFGartuityDetailReportDTO>();
                        for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                        {
                            if (EmployeesDetailFormReport[i].NomineeType == 0)
                            {
                                EmployeeESIPFGartuityDetailReportDTO _EmployeeESIPFGartuityDetailReportDTO = new EmployeeESIPFGartuityDetailReportDTO();
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeId = EmployeesDetailFormReport[i].EmployeeId;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeCode = EmployeesDetailFormReport[i].EmployeeCode;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeName = EmployeesDetailFormReport[i].EmployeeName;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeNomineeId = EmployeesDetailFormReport[i].EmployeeNomineeId;
                                _EmployeeESIPFGartuityDetailReportDTO.NEmployeeId = EmployeesDetailFormReport[i].NEmployeeId;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeType = EmployeesDetailFormReport[i].NomineeType;
                                _EmployeeESIPFGartuityDetailReportDTO.SlNo = EmployeesDetailFormReport[i].SlNo;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeName = EmployeesDetailFormReport[i].NomineeName;
                                _EmployeeESIPFGartuityDetailReportDTO.NRelation = EmployeesDetailFormReport[i].NRelation;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeDOB = EmployeesDetailFormReport[i].NomineeDOB;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeAddress = EmployeesDetailFormReport[i].NomineeAddress;
                                _EmployeeESIPFGartuityDetailReportDTO.NPercentage = EmployeesDetailFormReport[i].NPercentage;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeAADHARNumber = EmployeesDetailFormReport[i].NomineeAADHARNumber;
                                _EmployeeESIPFGartuityDetailReportDTO.NGuardian = EmployeesDetailFormReport[i].NGuardian;
                                _EmployeeESIPFGartuityDetailReportDTO.NGuardianAddress = EmployeesDetailFormReport[i].NGuardianAddress;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeDOBYear = EmployeesDetailFormReport[i].NomineeDOBYear;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentId = EmployeesDetailFormReport[i].DepartmentId;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentCode = EmployeesDetailFormReport[i].DepartmentCode;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentName = EmployeesDetailFormReport[i].DepartmentName;
                                EmployeeESIPFGartuityDetailReportDTOs.Add(_EmployeeESIPFGartuityDetailReportDTO);
                            }
                        }
                        // This report's JSON replaces the header rows as the result.
                        Str = objCommonNew.SerializeJosn(EmployeeESIPFGartuityDetailReportDTOs);
                    }
                    else if (Type == 2)
                    {
                        List<EmployeeESIPFGartuityDetailReportDTO> EmployeeESIPFGartuityDetailReportDTOs = new List<EmployeeESIPFGartuityDetailReportDTO>();
                        for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                        {
                            if (EmployeesDetailFormReport[i].NomineeType == 1)
                            {
                                EmployeeESIPFGartuityDetailReportDTO _EmployeeESIPFGartuityDetailReportDTO = new EmployeeESIPFGartuityDetailReportDTO();
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeId = EmployeesDetailFormReport[i].EmployeeId;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeCode = EmployeesDetailFormReport[i].EmployeeCode;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeName = EmployeesDetailFormReport[i].EmployeeName;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeNomineeId = EmployeesDetailFormReport[i].EmployeeNomineeId;
                                _EmployeeESIPFGartuityDetailReportDTO.NEmployeeId = EmployeesDetailFormReport[i].NEmployeeId;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeType = EmployeesDetailFormReport[i].NomineeType;
                                _EmployeeESIPFGartuityDetailReportDTO.SlNo = EmployeesDetailFormReport[i].SlNo;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeName = EmployeesDetailFormReport[i].NomineeName;
                                _EmployeeESIPFGartuityDetailReportDTO.NRelation = EmployeesDetailFormReport[i].NRelation;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeDOB = EmployeesDetailFormReport[i].NomineeDOB;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeAddress = EmployeesDetailFormReport[i].NomineeAddress;
                                _EmployeeESIPFGartuityDetailReportDTO.NPercentage = EmployeesDetailFormReport[i].NPercentage;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeAADHARNumber = EmployeesDetailFormReport[i].NomineeAADHARNumber;
                                _EmployeeESIPFGartuityDetailReportDTO.NGuardian = EmployeesDetailFormReport[i].NGuardian;
                                _EmployeeESIPFGartuityDetailReportDTO.NGuardianAddress = EmployeesDetailFormReport[i].NGuardianAddress;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeDOBYear = EmployeesDetailFormReport[i].NomineeDOBYear;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentId = EmployeesDetailFormReport[i].DepartmentId;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentCode = EmployeesDetailFormReport[i].DepartmentCode;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentName = EmployeesDetailFormReport[i].DepartmentName;
                                EmployeeESIPFGartuityDetailReportDTOs.Add(_EmployeeESIPFGartuityDetailReportDTO);
                            }
                        }
                        Str = objCommonNew.SerializeJosn(EmployeeESIPFGartuityDetailReportDTOs);
                    }
                    else if (Type == 3)
                    {
                        List<EmployeeESIPFGartuityDetailReportDTO> EmployeeESIPFGartuityDetailReportDTOs = new List<EmployeeESIPFGartuityDetailReportDTO>();
                        for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                        {
                            if (EmployeesDetailFormReport[i].NomineeType == 2)
                            {
                                EmployeeESIPFGartuityDetailReportDTO _EmployeeESIPFGartuityDetailReportDTO = new EmployeeESIPFGartuityDetailReportDTO();
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeId = EmployeesDetailFormReport[i].EmployeeId;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeCode = EmployeesDetailFormReport[i].EmployeeCode;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeName = EmployeesDetailFormReport[i].EmployeeName;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeNomineeId = EmployeesDetailFormReport[i].EmployeeNomineeId;
                                _EmployeeESIPFGartuityDetailReportDTO.NEmployeeId = EmployeesDetailFormReport[i].NEmployeeId;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeType = EmployeesDetailFormReport[i].NomineeType;
                                _EmployeeESIPFGartuityDetailReportDTO.SlNo = EmployeesDetailFormReport[i].SlNo;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeName = EmployeesDetailFormReport[i].NomineeName;
                                _EmployeeESIPFGartuityDetailReportDTO.NRelation = EmployeesDetailFormReport[i].NRelation;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeDOB = EmployeesDetailFormReport[i].NomineeDOB;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeAddress = EmployeesDetailFormReport[i].NomineeAddress;
                                _EmployeeESIPFGartuityDetailReportDTO.NPercentage = EmployeesDetailFormReport[i].NPercentage;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeAADHARNumber = EmployeesDetailFormReport[i].NomineeAADHARNumber;
                                _EmployeeESIPFGartuityDetailReportDTO.NGuardian = EmployeesDetailFormReport[i].NGuardian;
                                _EmployeeESIPFGartuityDetailReportDTO.NGuardianAddress = EmployeesDetailFormReport[i].NGuardianAddress;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeDOBYear = EmployeesDetailFormReport[i].NomineeDOBYear;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentId = EmployeesDetailFormReport[i].DepartmentId;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentCode = EmployeesDetailFormReport[i].DepartmentCode;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentName = EmployeesDetailFormReport[i].DepartmentName;
                                EmployeeESIPFGartuityDetailReportDTOs.Add(_EmployeeESIPFGartuityDetailReportDTO);
                            }
                        }
                        Str = objCommonNew.SerializeJosn(EmployeeESIPFGartuityDetailReportDTOs);
                    }
                    else if (Type == 4)
                    {
                        // Type 4 copies name, designation, department, joining date and the first
                        // four address lines for every header row, with no filtering.
                        List<EmployeeAppointmentStaffDetailsDTO> EmployeeAppointmentStaffDetailsDTOs = new List<EmployeeAppointmentStaffDetailsDTO>();
                        for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                        {
                            EmployeeAppointmentStaffDetailsDTO _EmployeeAppointmentStaffDetailsDTO = new EmployeeAppointmentStaffDetailsDTO();
                            _EmployeeAppointmentStaffDetailsDTO.EmployeeId = EmployeesDetailFormReport[i].EmployeeId;
                            _EmployeeAppointmentStaffDetailsDTO.EmployeeCode = EmployeesDetailFormReport[i].EmployeeCode;
                            _EmployeeAppointmentStaffDetailsDTO.EmployeeName = EmployeesDetailFormReport[i].EmployeeName;
                            _EmployeeAppointmentStaffDetailsDTO.DesignationName = EmployeesDetailFormReport[i].DesignationName;
                            _EmployeeAppointmentStaffDetailsDTO.DepartmentName = EmployeesDetailFormReport[i].DepartmentName;
                            _EmployeeAppointmentStaffDetailsDTO.DateOfJoining = EmployeesDetailFormReport[i].DateOfJoining;
                            _EmployeeAppointmentStaffDetailsDTO.EmpAddressLine1 = EmployeesDetailFormReport[i].EmpAddressLine1;
                            _EmployeeAppointmentStaffDetailsDTO.EmpAddressLine2 = EmployeesDetailFormReport[i].EmpAddressLine2;
                            _EmployeeAppointmentStaffDetailsDTO.EmpAddressLine3 = EmployeesDetailFormReport[i].EmpAddressLine3;
                            _EmployeeAppointmentStaffDetailsDTO.EmpAddressLine4 = EmployeesDetailFormReport[i].EmpAddressLine4;
                            EmployeeAppointmentStaffDetailsDTOs.Add(_EmployeeAppointmentStaffDetailsDTO);
                        }
                        Str = objCommonNew.SerializeJosn(EmployeeAppointmentStaffDetailsDTOs);
                    }
                    else if (Type == 5)
                    {
                        // Type 5 copies birth and joining dates, father's name and address lines
                        // for every header row.
                        List<EmployeeAppointmentWorkDetailsDTO> EmployeeAppointmentWorkDetailsDTOs = new List<EmployeeAppointmentWorkDetailsDTO>();
                        for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                        {
                            EmployeeAppointmentWorkDetailsDTO _EmployeeAppointmentWorkDetailsDTO = new EmployeeAppointmentWorkDetailsDTO();
                            _EmployeeAppointmentWorkDetailsDTO.EmployeeId = EmployeesDetailFormReport[i].EmployeeId;
                            _EmployeeAppointmentWorkDetailsDTO.EmployeeCode = EmployeesDetailFormReport[i].EmployeeCode;
                            _EmployeeAppointmentWorkDetailsDTO.EmployeeName = EmployeesDetailFormReport[i].EmployeeName;
                            _EmployeeAppointmentWorkDetailsDTO.ActualDateOfBirth = EmployeesDetailFormReport[i].ActualDateOfBirth;
                            _EmployeeAppointmentWorkDetailsDTO.DateOfJoining = EmployeesDetailFormReport[i].DateOfJoining;
                            _EmployeeAppointmentWorkDetailsDTO.FatherName = EmployeesDetailFormReport[i].FatherName;
                            _EmployeeAppointmentWorkDetailsDTO.EmpAddressLine1 = EmployeesDetailFormReport[i].EmpAddressLine1;
                            _EmployeeAppointmentWorkDetailsDTO.EmpAddressLine2 = EmployeesDetailFormReport[i].EmpAddressLine2;
                            _EmployeeAppointmentWorkDetailsDTO.EmpAddressLine3 = EmployeesDetailFormReport[i].EmpAddressLine3;
                            _EmployeeAppointmentWorkDetailsDTO.EmpAddressLine4 = EmployeesDetailFormReport[i].EmpAddressLine4;
                            EmployeeAppointmentWorkDetailsDTOs.Add(_EmployeeAppointmentWorkDetailsDTO);
                        }
                        Str = objCommonNew.SerializeJosn(EmployeeAppointmentWorkDetailsDTOs);
                    }
                    else if (Type == 6)
                    {
                        // Type 6 copies a wide set of personal, nominee, qualification and
                        // experience fields. Header rows repeat per nominee and history
                        // combination, so these entries repeat too.
                        List<EmployeeBioDataDetailsDTO> EmployeeBioDataDetailsDTOs = new List<EmployeeBioDataDetailsDTO>();
                        for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                        {
                            EmployeeBioDataDetailsDTO _EmployeeBioDataDetailsDTO = new EmployeeBioDataDetailsDTO();
                            _EmployeeBioDataDetailsDTO.EmployeeId = EmployeesDetailFormReport[i].EmployeeId;
                            _EmployeeBioDataDetailsDTO.EmployeeCode = EmployeesDetailFormReport[i].EmployeeCode;
                            _EmployeeBioDataDetailsDTO.EmployeeName = EmployeesDetailFormReport[i].EmployeeName;
                            _EmployeeBioDataDetailsDTO.DesignationName = EmployeesDetailFormReport[i].DesignationName;
                            _EmployeeBioDataDetailsDTO.DateOfBirth = EmployeesDetailFormReport[i].DateOfBirth;
                            _EmployeeBioDataDetailsDTO.ActualDateOfBirth = EmployeesDetailFormReport[i].ActualDateOfBirth;
                            _EmployeeBioDataDetailsDTO.ContactMobileNo = EmployeesDetailFormReport[i].ContactMobileNo;
                            _EmployeeBioDataDetailsDTO.LocationName = EmployeesDetailFormReport[i].LocationName;
                            _EmployeeBioDataDetailsDTO.EmployeeWorkingGradeName = EmployeesDetailFormReport[i].EmployeeWorkingGradeName;
                            _EmployeeBioDataDetailsDTO.DateOfJoining = EmployeesDetailFormReport[i].DateOfJoining;
                            _EmployeeBioDataDetailsDTO.NomineeName = EmployeesDetailFormReport[i].NomineeName;
                            _EmployeeBioDataDetailsDTO.NRelation = EmployeesDetailFormReport[i].NRelation;
                            _EmployeeBioDataDetailsDTO.NomineeDOBYear = EmployeesDetailFormReport[i].NomineeDOBYear;
                            _EmployeeBioDataDetailsDTO.EmpAddressLine1 = EmployeesDetailFormReport[i].EmpAddressLine1;
                            _EmployeeBioDataDetailsDTO.EmpAddressLine2 = EmployeesDetailFormReport[i].EmpAddressLine2;
                            _EmployeeBioDataDetailsDTO.EmpAddressLine3 = EmployeesDetailFormReport[i].EmpAddressLine3;
                            _EmployeeBioDataDetailsDTO.EmpAddressLine4 = EmployeesDetailFormReport[i].EmpAddressLine4;
                            _EmployeeBioDataDetailsDTO.TmpAddressLine1 = EmployeesDetailFormReport[i].TmpAddressLine1;
                            _EmployeeBioDataDetailsDTO.TmpAddressLine2 = EmployeesDetailFormReport[i].TmpAddressLine2;
                            _EmployeeBioDataDetailsDTO.TmpAddressLine3 = EmployeesDetailFormReport[i].TmpAddressLine3;
                            _EmployeeBioDataDetailsDTO.TmpAddressLine4 = EmployeesDetailFormReport[i].TmpAddressLine4;
                            _EmployeeBioDataDetailsDTO.EmployeeSalaryNetPay = EmployeesDetailFormReport[i].EmployeeSalaryNetPay;
                            _EmployeeBioDataDetailsDTO.MaritalStatusName = EmployeesDetailFormReport[i].MaritalStatusName;
                            _EmployeeBioDataDetailsDTO.SexName = EmployeesDetailFormReport[i].SexName;
                            _EmployeeBioDataDetailsDTO.EmpAddressMobile = EmployeesDetailFormReport[i].EmpAddressMobile;
                            _EmployeeBioDataDetailsDTO.OnSitePlace = EmployeesDetailFormReport[i].OnSitePlace;
                            _EmployeeBioDataDetailsDTO.DefaultImageId = EmployeesDetailFormReport[i].DefaultImageId;
                            _EmployeeBioDataDetailsDTO.NomineeType = EmployeesDetailFormReport[i].NomineeType;
                            _EmployeeBioDataDetailsDTO.EmployeeNomineeId = EmployeesDetailFormReport[i].EmployeeNomineeId;
                            _EmployeeBioDataDetailsDTO.EmployeeQualificationId = EmployeesDetailFormReport[i].EmployeeQualificationId;
                            _EmployeeBioDataDetailsDTO.EmployeeQualificationSlNo = EmployeesDetailFormReport[i].EmployeeQualificationSlNo;
                            _EmployeeBioDataDetailsDTO.EmployeeQualificationCourse = EmployeesDetailFormReport[i].EmployeeQualificationCourse;
                            _EmployeeBioDataDetailsDTO.EmployeeQualificationInstitute = EmployeesDetailFormReport[i].EmployeeQualificationInstitute;
                            _EmployeeBioDataDetailsDTO.EmployeeQualificationDuration = EmployeesDetailFormReport[i].EmployeeQualificationDuration;
                            _EmployeeBioDataDetailsDTO.EmployeeQualificationFromYear = EmployeesDetailFormReport[i].EmployeeQualificationFromYear;
                            _EmployeeBioDataDetailsDTO.EmployeeQualificationToYear = EmployeesDetailFormReport[i].EmployeeQualificationToYear;
                            _EmployeeBioDataDetailsDTO.EmployeeQualificationGrade = EmployeesDetailFormReport[i].EmployeeQualificationGrade;
                            _EmployeeBioDataDetailsDTO.EmployeeQualificationRemarks = EmployeesDetailFormReport[i].EmployeeQualificationRemarks;
                            _EmployeeBioDataDetailsDTO.EmployeeExperienceId = EmployeesDetailFormReport[i].EmployeeExperienceId;
                            _EmployeeBioDataDetailsDTO.EmployeeExperienceSlno = EmployeesDetailFormReport[i].EmployeeExperienceSlno;
                            _EmployeeBioDataDetailsDTO.EmployeeExperienceEmployer = EmployeesDetailFormReport[i].EmployeeExperienceEmployer;
                            _EmployeeBioDataDetailsDTO.EmployeeExperienceCity = EmployeesDetailFormReport[i].EmployeeExperienceCity;
                            _EmployeeBioDataDetailsDTO.EmployeeExperienceFromMonthYear = EmployeesDetailFormReport[i].EmployeeExperienceFromMonthYear;
                            _EmployeeBioDataDetailsDTO.EmployeeExperienceToMonthYear = EmployeesDetailFormReport[i].EmployeeExperienceToMonthYear;
                            _EmployeeBioDataDetailsDTO.EmployeeExperienceNumberOfYear = EmployeesDetailFormReport[i].EmployeeExperienceNumberOfYear;
                            _EmployeeBioDataDetailsDTO.EmployeeExperienceDesignation = EmployeesDetailFormReport[i].EmployeeExperienceDesignation;
                            _EmployeeBioDataDetailsDTO.EmployeeExperienceSalaryDrawn = EmployeesDetailFormReport[i].EmployeeExperienceSalaryDrawn;
                            _EmployeeBioDataDetailsDTO.EmployeeExperienceReasonForLeaving = EmployeesDetailFormReport[i].EmployeeExperienceReasonForLeaving;

                            EmployeeBioDataDetailsDTOs.Add(_EmployeeBioDataDetailsDTO);
                        }
                        Str = objCommonNew.SerializeJosn(EmployeeBioDataDetailsDTOs);
                    }
                    else if (Type == 7)
                    {
                        // Type 7 copies department, confirmation date, and nominee name and
                        // relation, one entry per header row.
                        List<EmployeeForm25DetailsDTO> EmployeeForm25DetailsDTOs = new List<EmployeeForm25DetailsDTO>();
                        for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                        {
                            EmployeeForm25DetailsDTO _EmployeeForm25DetailsDTO = new EmployeeForm25DetailsDTO();
                            _EmployeeForm25DetailsDTO.EmployeeId = EmployeesDetailFormReport[i].EmployeeId;
                            _EmployeeForm25DetailsDTO.EmployeeCode = EmployeesDetailFormReport[i].EmployeeCode;
                            _EmployeeForm25DetailsDTO.EmployeeName = EmployeesDetailFormReport[i].EmployeeName;
                            _EmployeeForm25DetailsDTO.DepartmentName = EmployeesDetailFormReport[i].DepartmentName;
                            _EmployeeForm25DetailsDTO.DateOfConfirmation = EmployeesDetailFormReport[i].DateOfConfirmation;
                            _EmployeeForm25DetailsDTO.NomineeName = EmployeesDetailFormReport[i].NomineeName;
                            _EmployeeForm25DetailsDTO.NRelation = EmployeesDetailFormReport[i].NRelation;
                            EmployeeForm25DetailsDTOs.Add(_EmployeeForm25DetailsDTO);
                        }
                        Str = objCommonNew.SerializeJosn(EmployeeForm25DetailsDTOs);
                    }
                    else if (Type == 8)
                    {
                        // Type 8 copies father's and spouse's names, department, designation and
                        // confirmation date.
                        List<EmployeeInductionProgramDetailsDTO> EmployeeInductionProgramDetailsDTOs = new List<EmployeeInductionProgramDetailsDTO>();
                        for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                        {
                            EmployeeInductionProgramDetailsDTO _EmployeeInductionProgramDetailsDTO = new EmployeeInductionProgramDetailsDTO();
                            _EmployeeInductionProgramDetailsDTO.EmployeeId = EmployeesDetailFormReport[i].EmployeeId;
                            _EmployeeInductionProgramDetailsDTO.EmployeeCode = EmployeesDetailFormReport[i].EmployeeCode;
                            _EmployeeInductionProgramDetailsDTO.EmployeeName = EmployeesDetailFormReport[i].EmployeeName;
                            _EmployeeInductionProgramDetailsDTO.FatherName = EmployeesDetailFormReport[i].FatherName;
                            _EmployeeInductionProgramDetailsDTO.SpouseName = EmployeesDetailFormReport[i].SpouseName;
                            _EmployeeInductionProgramDetailsDTO.DepartmentName = EmployeesDetailFormReport[i].DepartmentName;
                            _EmployeeInductionProgramDetailsDTO.DesignationName = EmployeesDetailFormReport[i].DesignationName;
                            _EmployeeInductionProgramDetailsDTO.DateOfConfirmation = EmployeesDetailFormReport[i].DateOfConfirmation;
                            EmployeeInductionProgramDetailsDTOs.Add(_EmployeeInductionProgramDetailsDTO);
                        }
                        Str = objCommonNew.SerializeJosn(EmployeeInductionProgramDetailsDTOs);
                    }
                    else if (Type == 9)
                    {
                        List<EmployeeESIPFGartuityDetailReportDTO> EmployeeESIPFGartuityDetailReportDTOs = new List<EmployeeESIPFGartuityDetailReportDTO>();
                        for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                        {
                            // Type 9 keeps NomineeType 3 rows. Unlike types 1 to 3, it also
                            // carries the confirmation date and the image and signature view URLs.
                            if (EmployeesDetailFormReport[i].NomineeType == 3)
                            {
                                EmployeeESIPFGartuityDetailReportDTO _EmployeeESIPFGartuityDetailReportDTO = new EmployeeESIPFGartuityDetailReportDTO();
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeId = EmployeesDetailFormReport[i].EmployeeId;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeCode = EmployeesDetailFormReport[i].EmployeeCode;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeName = EmployeesDetailFormReport[i].EmployeeName;
                                _EmployeeESIPFGartuityDetailReportDTO.EmployeeNomineeId = EmployeesDetailFormReport[i].EmployeeNomineeId;
                                _EmployeeESIPFGartuityDetailReportDTO.NEmployeeId = EmployeesDetailFormReport[i].NEmployeeId;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeType = EmployeesDetailFormReport[i].NomineeType;
                                _EmployeeESIPFGartuityDetailReportDTO.SlNo = EmployeesDetailFormReport[i].SlNo;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeName = EmployeesDetailFormReport[i].NomineeName;
                                _EmployeeESIPFGartuityDetailReportDTO.NRelation = EmployeesDetailFormReport[i].NRelation;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeDOB = EmployeesDetailFormReport[i].NomineeDOB;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeAddress = EmployeesDetailFormReport[i].NomineeAddress;
                                _EmployeeESIPFGartuityDetailReportDTO.NPercentage = EmployeesDetailFormReport[i].NPercentage;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeAADHARNumber = EmployeesDetailFormReport[i].NomineeAADHARNumber;
                                _EmployeeESIPFGartuityDetailReportDTO.NGuardian = EmployeesDetailFormReport[i].NGuardian;
                                _EmployeeESIPFGartuityDetailReportDTO.NGuardianAddress = EmployeesDetailFormReport[i].NGuardianAddress;
                                _EmployeeESIPFGartuityDetailReportDTO.NomineeDOBYear = EmployeesDetailFormReport[i].NomineeDOBYear;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentId = EmployeesDetailFormReport[i].DepartmentId;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentCode = EmployeesDetailFormReport[i].DepartmentCode;
                                _EmployeeESIPFGartuityDetailReportDTO.DepartmentName = EmployeesDetailFormReport[i].DepartmentName;
                                _EmployeeESIPFGartuityDetailReportDTO.DateOfConfirmation = EmployeesDetailFormReport[i].DateOfConfirmation;
                                _EmployeeESIPFGartuityDetailReportDTO.UserDefaultImageViewUrl = objAlfrescoFileUploadHelper.GetAlfrescoViewUrl(EmployeesDetailFormReport[i].UserDefaultImageId, 0, Alfresco_Token);
                                _EmployeeESIPFGartuityDetailReportDTO.UserESignatureViewUrl = objAlfrescoFileUploadHelper.GetAlfrescoViewUrl(EmployeesDetailFormReport[i].UserESignatureId, 0, Alfresco_Token);
                                EmployeeESIPFGartuityDetailReportDTOs.Add(_EmployeeESIPFGartuityDetailReportDTO);
                            }
                        }
                        Str = objCommonNew.SerializeJosn(EmployeeESIPFGartuityDetailReportDTOs);
                    }
                    else if (Type != 11 && Type != 0)
                    {
                        // Reached only for types below 0 or above 11, and only after every query
                        // has run. The catch then rolls all of that work back.
                        throw new MethodNotAllowedException("Type Not supported..");
                    }

                    // objectlist receives either the header row itself or, when the row has addon
                    // values, a merged object. addoncount totals addon values across all rows.
                    List<object> objectlist = new List<object>();
                    int addoncount = 0;
                    for (int i = 0; i < EmployeesDetailFormReport.Count; i++)
                    {
                        // Every header row gets view URLs from the same token, whatever the type.
                        EmployeesDetailFormReport[i].UserDefaultImageViewUrl = objAlfrescoFileUploadHelper.GetAlfrescoViewUrl(EmployeesDetailFormReport[i].UserDefaultImageId, 0, Alfresco_Token);
                        EmployeesDetailFormReport[i].UserESignatureViewUrl = objAlfrescoFileUploadHelper.GetAlfrescoViewUrl(EmployeesDetailFormReport[i].UserESignatureId, 0, Alfresco_Token);

                        // Keys carry the prefix of their source, so a field BASIC in both salary
                        // and employee addons yields "Sal_BASIC" and "Emp_BASIC". Dictionary.Add
                        // throws an ArgumentException if one source lists the same field name
                        // twice.
                        Dictionary<string, object> addonValues = new Dictionary<string, object>();
                        if (EmployeesDetailFormReport[i].SalaryAddon != null)
                        {
                            for (int j = 0; j < EmployeesDetailFormReport[i].SalaryAddon.Count; j++)
                            {
                                // Each value passes through FromEpochToDateTime with LoginDTO
                                // before it is stored.
                                addonValues.Add("Sal_" + EmployeesDetailFormReport[i].SalaryAddon[j].FieldName, objCommonNew.FromEpochToDateTime(EmployeesDetailFormReport[i].SalaryAddon[j].FieldValue, LoginDTO));
                                addoncount = addoncount + 1;
                            }
                        }

                        if (EmployeesDetailFormReport[i].EmployeeSalaryEmployeeAddonDTOs != null)
                        {
                            for (int j = 0; j < EmployeesDetailFormReport[i].EmployeeSalaryEmployeeAddonDTOs.Count; j++)
                            {
                                addonValues.Add("Emp_" + EmployeesDetailFormReport[i].EmployeeSalaryEmployeeAddonDTOs[j].FieldName, objCommonNew.FromEpochToDateTime(EmployeesDetailFormReport[i].EmployeeSalaryEmployeeAddonDTOs[j].FieldValue, LoginDTO));
                                addoncount = addoncount + 1;
                            }
                        }

                        if (EmployeesDetailFormReport[i].OuAddonDetailsDTO != null)
                        {
                            for (int j = 0; j < EmployeesDetailFormReport[i].OuAddonDetailsDTO.Count; j++)
                            {
                                addonValues.Add("Ou_" + EmployeesDetailFormReport[i].OuAddonDetailsDTO[j].FieldName, objCommonNew.FromEpochToDateTime(EmployeesDetailFormReport[i].OuAddonDetailsDTO[j].FieldValue, LoginDTO));
                                addoncount = addoncount + 1;
                            }
                        }
                        if (addonValues.Count > 0)
                        {
                            // Splices the addon pairs into the row's JSON. The row's closing brace
                            // is cut, the addon object's braces are dropped, and the two are
                            // joined, so {"EmployeeId":5} and {"Sal_BASIC":"100"} give
                            // {"EmployeeId":5,"Sal_BASIC":"100"}.
                            string outjson = objCommonNew.SerializeJosn(EmployeesDetailFormReport[i]);
                            outjson = outjson.Remove(outjson.Length - 1, 1);

                            string adonjson = objCommonNew.SerializeJosn(addonValues);
                            // Replace removes every brace character in the addon text.
                            adonjson = adonjson.Replace("{", "");
                            adonjson = adonjson.Replace("}", "");

                            string data = outjson + "," + adonjson + "}";
                            // The merged text is parsed back into an object so that objectlist can
                            // be serialized in one call together with the other rows.
                            object rowWithAddons = objCommonNew.JsonDeserializerString(data, typeof(object));
                            objectlist.Add(rowWithAddons);
                        }
                        else
                        {
                            // A row without addon values keeps its typed shape.
                            objectlist.Add(EmployeesDetailFormReport[i]);
                        }

                    }
                    // For types 1 to 9, addon merging does not change the result.
                    if (Type >= 1 && Type <= 9)
                    {
                        // Str already holds the report of the type, built above.
                    }
                    else if (addoncount == 0)
                    {
                        // With no addon values on any row, the typed header list is serialized.
                        Str = objCommonNew.SerializeJosn(EmployeesDetailFormReport);
                    }
                    else
                    {
                        // Otherwise the mixed list is returned. Rows with addons carry the extra
                        // prefixed keys; the rest keep their typed fields.
                        Str = objCommonNew.SerializeJosn(objectlist);
                    }
                }
                else
                {
                    // Count mode returns "0" without running any report query.
                    Str = "0";
                }
                // Commit is reached on both paths. The session holds the temp tables built above.
                objGenericLazyLoadingFrameDAL.Commit();
                return Str;
            }
            catch (Exception ex)
            {
                // Rolls back only if the session was created. Errors raised while parsing criteria
                // pass straight through.
                if (objGenericLazyLoadingFrameDAL != null)
                {
                    objGenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Splits a comma-separated run of JSON values at commas that lie outside double-quoted
        /// strings. The quotes stay in the parts. For 12,"a,b",3 the parts are 12, "a,b" and 3. An
        /// empty input gives one empty part, and a trailing comma gives a trailing empty part.
        /// </summary>
        private static string[] SplitJsonValues(string json)
        {
            List<string> parts = new List<string>();
            System.Text.StringBuilder current = new System.Text.StringBuilder();
            // True between an opening quote and its closing quote. Commas seen while it is true
            // stay in the current part.
            bool inString = false;
            for (int k = 0; k < json.Length; k++)
            {
                char c = json[k];
                // Inside a string, a backslash is copied together with the next character, and k
                // skips past that character. An escaped quote therefore never flips inString.
                if (c == '\\' && inString && k + 1 < json.Length)
                {
                    current.Append(c).Append(json[k + 1]);
                    k++;
                    continue;
                }
                if (c == '"')
                {
                    inString = !inString;
                }
                // The separating comma itself is not kept in any part.
                if (c == ',' && !inString)
                {
                    parts.Add(current.ToString());
                    current.Clear();
                }
                else
                {
                    current.Append(c);
                }
            }
            // The last value has no comma after it, so it is added here. The part count is always
            // one more than the number of separating commas.
            parts.Add(current.ToString());
            return parts.ToArray();
        }
        #endregion
    }
}

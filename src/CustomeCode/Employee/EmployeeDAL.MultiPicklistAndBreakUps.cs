/*
 * Builds raw SQL text for an employee picklist and for several HR dashboard breakdowns, runs each
 * query through a per-call generic NHibernate DAL, and maps the rows into DTO lists. Each public
 * method follows the same path: it reads the values it needs from the criteria's section and
 * attribute lists, assembles the SELECT, narrows it with criteria helpers, and passes the finished
 * string to ExceuteSelectQuery. The dashboard queries share ApplyHrmsDashBoardFilter, which maps
 * the OUId criterion onto the employee alias a. The breakdown queries work out gender counts,
 * percentages and average tenure and age in SQL. The department and designation versions add a
 * 'Total' row with UNION ALL. The methods keep no state between calls.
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
using Evrenia.AdminDAL.DTO.OrganizationUnit;
using Evrenia.FrameworkDAL.GenericClassDAL;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        /// <summary>
        /// Returns one page of matching employees for a picklist, with FirstNumber and MaxResult
        /// handed to ExceuteSelectQuery for paging. Criteria values are read first. The SQL is then
        /// built, narrowed by both criteria sets, text search and the current user's access rows,
        /// and run.
        /// </summary>
        public List<EmployeePicklistDTO> GetNewEmployeeMultiPicklists(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericClassDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Sql = "";
                string code = "";
                string name = "";
                int OrderBytag = -1;
                ///Criteria Variable
                byte OUFilter = 0;
                string AadhaarNumber = "";
                byte AadhaarBased = 1;
                byte UserBasedFilter = 1;
                // With null criteria every search value keeps its default. Then the text filter
                // becomes 1=1 and only the access and criteria rules limit the rows. A non-numeric
                // value, or one outside 0 to 255, for a byte-typed field makes Convert throw, and
                // the exception passes out through the catch block.
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            // Field names are compared in lower case, so "Code" and "CODE" both
                            // match. If the same field appears in more than one section, the value
                            // read last wins.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "code")
                            {
                                code = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "name")
                            {
                                name = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "orderbytag")
                            {
                                OrderBytag = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "oufilter")
                            {
                                OUFilter = Convert.ToByte(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "aadhaarnumber")
                            {
                                AadhaarNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "aadhaarbased")
                            {
                                AadhaarBased = Convert.ToByte(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "userbasedfilter")
                            {
                                UserBasedFilter = Convert.ToByte(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }


                // This DAL is created only after the criteria are parsed. A parse failure
                // therefore leaves GenericClassDAL null, which is why the catch block checks for
                // null before closing.
                GenericClassDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // The join on emp.workouid = uar.ouid, together with the uar.USERID condition
                // appended below, keeps only employees in units the logged-in user has an access
                // row for. Name is shown as the employee name followed by the code in brackets,
                // for example "ABC ( E01 ) ". WHERE 1=1 lets every later clause start with "and".
                Sql = @"SELECT
               emp.employeeId as Id,
               emp.EmployeeCode as Code,
               emp.EmployeeName+' ( '+emp.EmployeeCode+' ) ' as Name,
               emp.PrimaryEMailId as PrimaryEMailId,
               isnull(emp.ADHARNUMBER,'') as AadhaarNumber
               FROM
               MEmployee emp,MUSERACCESSRIGHTS uar
               WHERE 1=1 and emp.workouid=uar.ouid   and emp.status <>5
"; 
                // The request's criteria are applied first, then the criteria carried on the
                // login. Each call works on the string the previous step returned.
                Sql = ApplyEmployeesCriteira(Sql, CriteriaDTO, LoginDTO);
                Sql = ApplyEmployeesCriteira(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // Code, name and Aadhaar number are ORed as substring matches. An empty value is
                // left out of the OR, and when all three are empty every employee matches. Single
                // quotes are doubled so that a name such as O'Neil stays inside the literal.
                bool NoSearchText = string.IsNullOrEmpty(code) && string.IsNullOrEmpty(name) && string.IsNullOrEmpty(AadhaarNumber);
                // Example: code "E0" with empty name and Aadhaar number for user 7 appends " and
                // (1=0 or emp.employeeCode like '%E0%') and uar.USERID=7". The leading 1=0 makes
                // each ORed match decide on its own.
                Sql = Sql + " and (" + (NoSearchText ? "1=1" : "1=0")
                    + (string.IsNullOrEmpty(code) ? "" : " or emp.employeeCode like '%" + code.Replace("'", "''") + "%'")
                    + (string.IsNullOrEmpty(name) ? "" : " or emp.EmployeeName like '%" + name.Replace("'", "''") + "%'")
                    + (string.IsNullOrEmpty(AadhaarNumber) ? "" : " or emp.ADHARNUMBER like '%" + AadhaarNumber.Replace("'", "''") + "%'")
                    + ") and uar.USERID=" + LoginDTO.UserId;

                // The paging arguments are passed straight through, so the caller controls where
                // the page starts and how many rows it holds.
                List<EmployeePicklistDTO> EmployeePicklistDTOLst = GenericClassDAL.ExceuteSelectQuery<EmployeePicklistDTO>(
                    Sql, LoginDTO, FirstNumber, MaxResult, null);
                // The connection is closed here on success and in the catch block on failure. The
                // finally block just drops the references.
                GenericClassDAL.CloseConnection();
                return EmployeePicklistDTOLst;
            }
            catch (Exception ex)
            {
                // This runs when the query failed after the DAL was created, so its connection
                // still needs closing.
                if (GenericClassDAL != null)
                {
                    GenericClassDAL.CloseConnection();
                }
                throw ex;
            }
            finally
            {
                GenericClassDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Returns a one-row summary of the employees who pass the dashboard OU filter: counts by
        /// sex, total, percentages, and average tenure and age. No paging is used (-1, -1).
        /// </summary>
        public List<BreakUpEmployeesDTO> GetBreakUpEmployees(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericClassDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
               
                string Sql = "";

                // Rows with sex 0 count as Male and sex 1 as Female. A percentage is rounded to
                // two decimals before the multiplication by 100, so 2 of 3 gives 0.67 and then 67.
                // Tenure and age come from an average of whole-month differences, split into years
                // = floor(avg / 12) and months = avg - years * 12. For example, an average of 30
                // months gives 2 years and 6 months.
                Sql = @"Select 
   Sum(case a.sex when  0 then 1 else 0 end) as Male,
   Sum(case a.sex when  1 then 1 else 0 end) as Female,
   count(a.employeeid) as Total,
   cast(round(Sum(case a.sex when  0 then 1 else 0 end)*1.0 /count(a.employeeid),2)*100 as float) as MalePercent,
   cast(round(Sum(case a.sex when  1 then 1 else 0 end)*1.0 /count(a.employeeid),2)*100 as float) as FemalePercent,
   floor(avg(datediff(m,a.dateofjoining,getdate()))/12) as AvgTenureYears,
   (avg(datediff(m,a.dateofjoining,getdate()))) -  (floor(avg(datediff(m,a.dateofjoining,getdate()))/12)*12) as  AvgTenureMonths,
   floor(avg(datediff(m,a.dateofbirth,getdate()))/12) as AvgAgeYears,
   (avg(datediff(m,a.dateofbirth,getdate()))) -  (floor(avg(datediff(m,a.dateofbirth,getdate()))/12)*12)   as AvgAgeMonths
 from 
   memployee a
 where 
   a.EMPLOYEEID <> -1 
   and  a.employeestatus in (0)
";
                // The filter is appended straight after the WHERE conditions, because this query
                // has no GROUP BY.
                Sql = ApplyHrmsDashBoardFilter(Sql, CriteriaDTO, LoginDTO);
                List<BreakUpEmployeesDTO> BreakUpEmployeesDTOLst = GenericClassDAL.ExceuteSelectQuery<BreakUpEmployeesDTO>(
                    Sql, LoginDTO, -1, -1, null);

                return BreakUpEmployeesDTOLst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericClassDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Narrows a dashboard query by organization unit. A single row of the field map pairs the
        /// criteria name OUId with column a.WORKOUID, so every caller must alias the employee table
        /// as a. Null criteria return the SQL unchanged. Callers invoke it right after their WHERE
        /// conditions and before any GROUP BY.
        /// </summary>
        private string ApplyHrmsDashBoardFilter(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row of this array is a pair: criteria field name, then the SQL column
                    // it is matched against.
                    string[,] FieldName = new string[1,2] {{ "OUId","a.WORKOUID" }};
                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, FieldName, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Returns one row per department plus a final 'Total' row with DepartmentId -1. The same
        /// column list is used in two SELECTs joined by UNION ALL, and each SELECT gets its own OU
        /// filter so both halves count the same employees.
        /// </summary>
        public List<DepartmentWiseBreakUpDTO> GetDepartmentWiseBreakUpEmployees(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericClassDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
              string Sql = "";

                // SharePercent divides each department's count by sum(count) over(), the window
                // total across all grouped departments. For example, 30 of 120 gives 25.00.
                // decimal(5, 2) holds up to 999.99, so this 0 to 100 range fits.
                Sql = @"Select 
   a.departmentid as DepartmentId,
   b.departmentcode as DepartmentCode,
   b.departmentname as DepartmentName,
   Sum(case a.sex when  0 then 1 else 0 end) as Male,
   Sum(case a.sex when  1 then 1 else 0 end) as Female,
   count(a.employeeid) as Total,
   case when count(a.employeeid) > 0 then ( cast(round(Sum(case a.sex when  0 then 1 else 0 end)*1.0 /count(a.employeeid),2)*100 as float) ) else 0 end as MalePercent,
   case when count(a.employeeid) > 0 then ( cast(round(Sum(case a.sex when  1 then 1 else 0 end)*1.0 /count(a.employeeid),2)*100 as float) ) else 0 end as FemalePercent,
   floor(avg(datediff(m,a.dateofjoining,getdate()))/12) AvgTenureYears,
   (avg(datediff(m,a.dateofjoining,getdate()))) -  (floor(avg(datediff(m,a.dateofjoining,getdate()))/12)*12)  as  AvgTenureMonths,
   floor(avg(datediff(m,a.dateofbirth,getdate()))/12) as AvgAgeYears,
   (avg(datediff(m,a.dateofbirth,getdate()))) -  (floor(avg(datediff(m,a.dateofbirth,getdate()))/12)*12)   as AvgAgeMonths,
   case when count(a.employeeid) > 0 then ( convert(decimal(5, 2),count(a.employeeid) * 100.0 / sum(count(a.employeeid)) over() )) else 0 end as SharePercent
 from 
   memployee a,
   mdepartment b
 where 
   a.departmentid = b.departmentid
   and a.EMPLOYEEID <> -1 
   and a.employeestatus in (0) 
";
                // The filter has to be appended before the GROUP BY that follows. Otherwise its
                // conditions would land after the grouping.
                Sql = ApplyHrmsDashBoardFilter(Sql, CriteriaDTO, LoginDTO);
                Sql = Sql + " group by a.departmentid, b.departmentcode, b.departmentname\r\n";
                Sql = Sql + "union all\r\n";
                // This branch has no GROUP BY, so it aggregates every matching row into a single
                // total. Its window sum covers that one group only, so its SharePercent works out
                // to 100.00 when any employee matches.
                Sql = Sql + @" select 
   -1 as DepartmentId,
   'Total' as DepartmentCode,
   'Total' as DepartmentName,
   Sum(case a.sex when  0 then 1 else 0 end) as Male,
   Sum(case a.sex when  1 then 1 else 0 end) as Female,
   count(a.employeeid) as Total ,
   case when count(a.employeeid) > 0 then ( cast(round(Sum(case a.sex when  0 then 1 else 0 end)*1.0 /count(a.employeeid),2)*100 as float) ) else 0 end as MalePercent,
   case when count(a.employeeid) > 0 then ( cast(round(Sum(case a.sex when  1 then 1 else 0 end)*1.0 /count(a.employeeid),2)*100 as float) ) else 0 end as FemalePercent,
   floor(avg(datediff(m,a.dateofjoining,getdate()))/12) AvgTenureYears,
   (avg(datediff(m,a.dateofjoining,getdate()))) -  (floor(avg(datediff(m,a.dateofjoining,getdate()))/12)*12)  as  AvgTenureMonths,
   floor(avg(datediff(m,a.dateofbirth,getdate()))/12) as AvgAgeYears,
   (avg(datediff(m,a.dateofbirth,getdate()))) -  (floor(avg(datediff(m,a.dateofbirth,getdate()))/12)*12)   as AvgAgeMonths,
   case when count(a.employeeid) > 0 then ( convert(decimal(5, 2),count(a.employeeid) * 100.0 / sum(count(a.employeeid)) over() ) ) else 0 end as SharePercent
 from 
   memployee a,
   mdepartment b
 where 
   a.departmentid = b.departmentid 
   and a.EMPLOYEEID <> -1 
   and a.employeestatus in (0) 
";
                // The second branch's WHERE clause is still open here, so the same OU filter is
                // applied to it as well.
                Sql = ApplyHrmsDashBoardFilter(Sql, CriteriaDTO, LoginDTO);
                List<DepartmentWiseBreakUpDTO> DepartmentWiseBreakUpDTOLst = GenericClassDAL.ExceuteSelectQuery<DepartmentWiseBreakUpDTO>(
                    Sql, LoginDTO, -1, -1, null);

                return DepartmentWiseBreakUpDTOLst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericClassDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Returns a per-designation breakdown plus a 'Total' row. Designation names come from MGCM
        /// through a.designationid = b.gcmid. An optional departmentid criterion narrows both
        /// halves of the union.
        /// </summary>
        public List<DesignationWiseBreakUpDTO> GetDesignationWiseBreakUpEmployees(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericClassDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Sql = "";
                // "-1" is the no-department default. While it stays "-1", no department condition
                // is added.
                string DepartmentId = "-1";
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "departmentid".ToLower())
                            {
                                // The raw criteria value goes through ToIdList before use. A later
                                // departmentid entry overwrites an earlier one.
                                DepartmentId = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue));
                            }
                        }
                    }
                }
                Sql = @"Select 
   a.designationid as DesignationId,
   b.GCmcode as DesignationCode,
   b.gcmname as Designation,
   Sum(case a.sex when  0 then 1 else 0 end) as Male,
   Sum(case a.sex when  1 then 1 else 0 end) as Female,
   count(a.employeeid) as Total,
   case when count(a.employeeid) > 0 then (cast(round(Sum(case a.sex when  0 then 1 else 0 end)*1.0 /count(a.employeeid),2)*100 as float)) else 0 end as MalePercent,
   case when count(a.employeeid) > 0 then (cast(round(Sum(case a.sex when  1 then 1 else 0 end)*1.0 /count(a.employeeid),2)*100 as float)) else 0 end as FemalePercent,
   floor(avg(datediff(m,a.dateofjoining,getdate()))/12) as AvgTenureYears,
   (avg(datediff(m,a.dateofjoining,getdate()))) -  (floor(avg(datediff(m,a.dateofjoining,getdate()))/12)*12) as AvgTenureMonths,
   floor(avg(datediff(m,a.dateofbirth,getdate()))/12) as AvgAgeYears,
   (avg(datediff(m,a.dateofbirth,getdate()))) -  (floor(avg(datediff(m,a.dateofbirth,getdate()))/12)*12)   as AvgAgeMonths,
   case when count(a.employeeid) > 0 then (convert(decimal(5, 2),count(a.employeeid) *100.0 / sum(count(a.employeeid)) over() )) else 0 end as SharePercent
 From 
   memployee a,
   MGCM b
 Where 
   a.designationid = b.gcmid
   and a.EMPLOYEEID <> -1 
   and a.employeestatus in (0)
";
                Sql = ApplyHrmsDashBoardFilter(Sql, CriteriaDTO, LoginDTO);
                // An empty list and the "-1" default both skip the department condition. The same
                // test is repeated for the second branch, so the two halves stay aligned.
                if (!string.IsNullOrEmpty(DepartmentId) && DepartmentId != "-1")
                {
                    Sql = Sql + " and a.departmentid in (:departmentid)\r\n";
                }
                // UNION ALL takes its column names from the first SELECT. The hand-built second
                // branch below therefore only has to match it in column order and type.
                Sql = Sql + " Group By a.designationid,b.gcmcode,b.gcmname\r\n";
                Sql = Sql + " Union all \r\n";
                Sql = Sql + " select \r\n";
                Sql = Sql + "   -1 as DesignationId,\r\n";
                Sql = Sql + "   'Total' as DesignationCode,\r\n";
                Sql = Sql + "   'Total' as Designation,\r\n";
                Sql = Sql + "   Sum(case a.sex when  0 then 1 else 0 end) as Male,\r\n";
                Sql = Sql + "   Sum(case a.sex when  1 then 1 else 0 end) as FeMale,\r\n";
                Sql = Sql + "   count(a.employeeid) as Total,\r\n";
                Sql = Sql + "   case when count(a.employeeid) > 0 then cast(round(Sum(case a.sex when  0 then 1 else 0 end)*1.0 /count(a.employeeid),2)*100 as float) else 0 end as MalePercent,\r\n";
                Sql = Sql + "   case when count(a.employeeid) > 0 then cast(round(Sum(case a.sex when  1 then 1 else 0 end)*1.0 /count(a.employeeid),2)*100 as float) else 0 end as FemalePercent,\r\n";
                Sql = Sql + "   floor(avg(datediff(m,a.dateofjoining,getdate()))/12) as AvgTenureYears,\r\n";
                Sql = Sql + "   (avg(datediff(m,a.dateofjoining,getdate()))) -  (floor(avg(datediff(m,a.dateofjoining,getdate()))/12)*12)   as AvgTenureMonths,\r\n";
                Sql = Sql + "   floor(avg(datediff(m,a.dateofbirth,getdate()))/12) as AvgAgeYears,\r\n";
                Sql = Sql + "   (avg(datediff(m,a.dateofbirth,getdate()))) -  (floor(avg(datediff(m,a.dateofbirth,getdate()))/12)*12)  as  AvgAgeMonths,\r\n";
                Sql = Sql + "   case when count(a.employeeid) > 0 then convert(decimal(5, 2),count(a.employeeid) *100.0 / sum(count(a.employeeid)) over() ) else 0 end  as SharePercent\r\n";
                Sql = Sql + " from \r\n";
                Sql = Sql + "   memployee a,\r\n";
                Sql = Sql + "   MGCM b\r\n";
                Sql = Sql + " where\r\n";
                Sql = Sql + "   a.designationid = b.gcmid\r\n";
                Sql = Sql + "   and a.employeestatus in (0)\r\n";
                Sql = Sql + "   and a.EMPLOYEEID <> -1\r\n";
                // The OU filter and the optional department condition come last, because this
                // branch has no GROUP BY.
                Sql = ApplyHrmsDashBoardFilter(Sql, CriteriaDTO, LoginDTO);
                if (!string.IsNullOrEmpty(DepartmentId) && DepartmentId != "-1")
                {
                    Sql = Sql + " and a.departmentid in (:departmentid)\r\n";
                }

                // The departmentid name and value are passed even when neither branch contains the
                // :departmentid placeholder.
                string[] ParameterName = { "departmentid" };
                object[] Values = { DepartmentId };
                Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, ParameterName, Values);
                List<DesignationWiseBreakUpDTO> DesignationWiseBreakUpDTOLst = GenericClassDAL.ExceuteSelectQuery<DesignationWiseBreakUpDTO>(
                    Sql, LoginDTO, -1, -1, null);

                return DesignationWiseBreakUpDTOLst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericClassDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Returns one row per calendar year over the last ten years for the chosen units: the
        /// headcount, the change from the year before, and that change as a percentage. Only the
        /// ouid criterion is read. The dashboard filter helper is not used here, and the unit list
        /// is bound through the :ouid placeholder instead.
        /// </summary>
        public List<BreakUpEmployeesYearDTO> GetBreakUpEmployeesByYear(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericClassDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Sql = "";
                // The login's own working unit is the default when the criteria give no ouid.
                string ouid = Convert.ToString(LoginDTO.WorkOUId);
                //1st Filter OUId
                if (CriteriaDTO != null)
                {

                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid".ToLower())
                            {
                                // A later ouid entry overwrites an earlier one, and the value is
                                // normalised by ToIdList.
                                ouid = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue));
                            }
                        }
                    }
                }
                //Use all organization units when no unit is given
                if (ouid == "")
                {
                    // Loads every unit id except -1 so that the year query can cover all units
                    // when no unit was chosen.
                    Sql = "    Select OUid as OrganizationUnitId from Morganizationunit where Ouid<>-1\r\n";
                    IList<OrganizationUnitDTO> OrganizationUnitDTOList = GenericClassDAL.ExceuteSelectQuery<OrganizationUnitDTO>(
                        Sql, LoginDTO, -1, -1, null);

                    // Joins the ids with commas and leaves no comma after the last one. For
                    // example, ids 3, 7 and 9 give "3,7,9".
                    for (int k = 0; k < OrganizationUnitDTOList.Count; k++)
                    {
                        if (OrganizationUnitDTOList.Count - 1 == k)
                        {
                            ouid = ouid + OrganizationUnitDTOList[k].OrganizationUnitId;
                        }
                        else
                        {
                            ouid = ouid + OrganizationUnitDTOList[k].OrganizationUnitId + ",";
                        }
                    }
                }


                // The numbertally rows with n from 1 to 10 give ten calendar years: n = 1 is the
                // current year and n = 10 is nine years back. YearCount is the number of employees
                // who joined in or before that year and resigned in or after it. Change is that
                // count minus the same count for the year before. ChangePercent divides Change by
                // the previous year's count, and is 100 when the previous year had no one. For
                // example, 50 this year and 40 the year before gives Change 10 and
                // 10 / 40 * 100 = 25.00. The HAVING clause drops years with no headcount, so fewer
                // than ten rows can come back.
                Sql = @"Select 
   year(getdate()) -  n +1  Year,
   sum(case when (year(a.dateofjoining) <= (year(getdate()) -  n +1 )) and (year(a.dateofresignation) >= (year(getdate()) -  n +1 )) then 1 else 0 end) as YearCount,
   (sum(case when (year(a.dateofjoining) <= (year(getdate()) -  n +1 )) and (year(a.dateofresignation) >= (year(getdate()) -  n +1 )) then 1 else 0 end)
   - sum(case when (year(a.dateofjoining) <= (year(getdate()) -  n )) and (year(a.dateofresignation) >= (year(getdate()) -  n  )) then 1 else 0 end) )  as Change,
   convert(decimal(8, 2) ,case when (sum(case when (year(a.dateofjoining) <= (year(getdate()) -  n )) and (year(a.dateofresignation) >= (year(getdate()) -  n  )) then 1 else 0 end)) = 0 then 100 else
   ( (sum(case when (year(a.dateofjoining) <= (year(getdate()) -  n +1 )) and (year(a.dateofresignation) >= (year(getdate()) -  n +1 )) then 1 else 0 end) 
   - sum(case when (year(a.dateofjoining) <= (year(getdate()) -  n )) and (year(a.dateofresignation) >= (year(getdate()) -  n  )) then 1 else 0 end) )*1.0)
   / (sum(case when (year(a.dateofjoining) <= (year(getdate()) -  n )) and (year(a.dateofresignation) >= (year(getdate()) -  n  )) then 1 else 0 end)) *100 
   end) as ChangePercent
 From 
   numbertally b,
   memployee a
 Where 
   a.employeeid <>-1
   and b.n <= 10 
   and a.EMPLOYEESTATUS in (0) 
   and a.WORKOUID in (:ouid)
 Group By 
   year(getdate()) -  n  + 1 
 Having 
   sum(case when (year(a.dateofjoining) <= (year(getdate()) -  n +1 )) and (year(a.dateofresignation) >= (year(getdate()) -  n +1 )) then 1 else 0 end) >0 
 Order by 
   year(getdate()) -  n + 1 
";
                // The comma-separated ouid string is paired with the :ouid placeholder used in
                // "a.WORKOUID in (:ouid)".
                string[] ParameterName = { "ouid" };
                object[] Values = { ouid };
                Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, ParameterName, Values);
                List<BreakUpEmployeesYearDTO> BreakUpEmployeesYearDTOLst = GenericClassDAL.ExceuteSelectQuery<BreakUpEmployeesYearDTO>(
                    Sql, LoginDTO, -1, -1, null);

                return BreakUpEmployeesYearDTOLst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericClassDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Returns one row of open, joined, left and close counts, with attrition, for the current
        /// month, quarter and year. The Dimdate row for today's date supplies each period's first
        /// and last day.
        /// </summary>
        public List<BreakUpEmployeesHeadCountDTO> GetBreakUpEmployeesHeadCount(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericClassDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Sql = "";


                // Open counts people who joined before the period began and had a resignation date
                // on or after its first day. Close counts resignation dates on or after the
                // period's last day (after it, for the year). Attrition is Left divided by the
                // average of Open and Close, times 100, with the divisor passed through
                // dbo.fnzerodiv. For example, Open 100, Close 90 and Left 5 give 5 / 95 * 100 ≈
                // 5.26. Only the yearly figure is rounded to two decimals.
                Sql = @"select 
   sum(case when a.dateofjoining < b.firstdayofmonth and a.dateofresignation >= b.firstdayofmonth  then 1 else 0 end) as MonthOpen,
   sum(case when a.dateofjoining >= b.firstdayofmonth and a.dateofjoining  <= b.lastdayofmonth  then 1 else 0 end ) as MonthJoined,
   sum(case when a.dateofresignation >=b.firstdayofmonth and a.dateofresignation <=b.lastdayofmonth then 1 else 0 end ) as MonthLeft,
   sum(case when a.dateofresignation >= b.lastdayofmonth then 1 else 0 end) as MonthClose,
   sum(case when a.dateofresignation >=b.firstdayofmonth and a.dateofresignation <=b.lastdayofmonth then 1 else 0 end )
   / 
   dbo.fnzerodiv((
   (sum(case when a.dateofjoining < b.firstdayofmonth and a.dateofresignation >=b.firstdayofmonth  then 1 else 0 end)+
   sum(case when a.dateofresignation >= b.lastdayofmonth then 1 else 0 end))
   ) /2.0) *100 as MonthlyAttrition,
   sum(case when a.dateofjoining < b.firstdayofQuarter and a.dateofresignation >= b.firstdayofQuarter  then 1 else 0 end) as QuarterOpen,
   sum(case when a.dateofjoining >= b.firstdayofQuarter and a.dateofjoining  <= b.lastdayofQuarter  then 1 else 0 end ) as QuarterJoined,
   sum(case when  a.dateofresignation >= b.firstdayofQuarter and a.dateofresignation <=b.lastdayofQuarter then 1 else 0 end ) as QuarterLeft,
   sum(case when a.dateofresignation >= b.lastdayofQuarter then 1 else 0 end) as QuarterClose,
   sum(case when a.dateofresignation >=b.firstdayofQuarter and a.dateofresignation <=b.lastdayofQuarter then 1 else 0 end )
   / 
   dbo.fnzerodiv(((
   (sum(case when a.dateofjoining < b.firstdayofQuarter and a.dateofresignation >=b.firstdayofQuarter  then 1 else 0 end)+
   sum(case when a.dateofresignation >= b.lastdayofQuarter then 1 else 0 end))
   ) /2.0)) *100 as QuarterAttrition,
   sum(case when a.dateofjoining < b.firstdayofYear and a.dateofresignation >= b.firstdayofYear  then 1 else 0 end) as YearOpen,
   sum(case when a.dateofjoining >= b.firstdayofYear and a.dateofjoining  <= b.lastdayofYear  then 1 else 0 end ) as YearJoined,
   sum(case when a.dateofresignation >=b.firstdayofYear and a.dateofresignation <=b.lastdayofYear then 1 else 0 end ) as YearLeft,
   sum(case when a.dateofresignation > b.lastdayofYear then 1 else 0 end) as YearClose,
   cast(round(sum(case when a.dateofresignation >=b.firstdayofYear and a.dateofresignation <=b.lastdayofYear then 1 else 0 end )/
   dbo.fnzerodiv( 
   (( 
   (sum(case when a.dateofjoining < b.firstdayofYear and a.dateofresignation >= b.firstdayofYear  then 1 else 0 end)+
   sum(case when a.dateofresignation >= b.lastdayofYear then 1 else 0 end))
   ) /2.0 ))*100,2) as float) as YearAttrition
 from 
   memployee a, Dimdate b 
 where 
   b.date = CONVERT(date, getdate())
   and a.employeeid <> -1 
   and a.dateofresignation >= b.firstdayofYear
";
                // The OU filter follows the date condition on dateofresignation. Only employees
                // whose resignation date falls on or after the first day of the current year are
                // counted in any period.
                Sql = ApplyHrmsDashBoardFilter(Sql, CriteriaDTO, LoginDTO);
                List < BreakUpEmployeesHeadCountDTO > BreakUpEmployeesHeadCountDTOLst = GenericClassDAL.ExceuteSelectQuery<BreakUpEmployeesHeadCountDTO>(
                    Sql, LoginDTO, -1, -1, null);

                return BreakUpEmployeesHeadCountDTOLst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericClassDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }
    }
}

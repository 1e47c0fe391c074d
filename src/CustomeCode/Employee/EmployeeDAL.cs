/*
 * Writes an employee's ESI and PF join and leave details, moves an employee onto a shift pattern,
 * and builds head-count reports. Each update follows the same path: a query template with named
 * placeholders, arrays of placeholder names and values paired by position, substitution through
 * ChangedByNamedParam, execution, and then the final query text returned to the caller. The four
 * ESI and PF updates run their values through EscapeLiteralValues first, because the templates put
 * many values inside single quotes. The shift update and the head-count select open a lazy-loading
 * session, which they then either commit or roll back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.PayrollDAL.DTO.Employee;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {

        /// <summary>
        /// Sets the ESI fields of one employee chosen by id. The number, join date and dispensary
        /// placeholders sit inside quotes, so those values become string literals. The percentage,
        /// flags and status are substituted without quotes.
        /// </summary>
        public string SaveorUpdateEmployee(EmployeeESIDTO EmployeeESIDTO, int EmployeeId, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {

                string Hql = @"UPDATE Employee employee SET employee.ESINumber=':employeeesinumber',
             employee.ESIJoinDate=':employeeesijoindate',
             employee.EmployeeESIPercentage=:employeeemployeeesipercentage,
             employee.IsTDSApplicable=:employeeistdsapplicable,
             employee.ESIStatus=:employeeesistatus,
             employee.IsESIApplicable=:esiapplicable,
             employee.ESIDispensary=':dispensary',
             employee.IsESIHourlyContribution=:hourly
            where  employee.Id=:employeeid
";
                // Each Param entry pairs with the Values entry at the same index. If you add a
                // placeholder, add it to both arrays at the same position.
                string[] Param = { "employeeid", "employeeesinumber", "employeeesijoindate", "employeeemployeeesipercentage", "employeeistdsapplicable", "employeeesistatus", "esiapplicable", "dispensary", "hourly" };
                object[] Values = { EmployeeId, EmployeeESIDTO.EmployeeESINumber, EmployeeESIDTO.EmployeeESIJoinDate, EmployeeESIDTO.EmployeeEmployeeESIPercentage, EmployeeESIDTO.EmployeeIsTDSApplicable, EmployeeESIDTO.EmployeeESIStatus, EmployeeESIDTO.EmployeeIsESIApplicable, EmployeeESIDTO.EmployeeESIDispensary, EmployeeESIDTO.EmployeeIsESIHourlyContribution };
                // EscapeLiteralValues doubles single quotes in string values, so it's becomes
                // it''s and stays inside its quoted literal. The substituted text is what gets
                // executed.
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, Param, EscapeLiteralValues(Values));
                GenericFrameDAL.ExceuteUpdateHqlQuery(Hql, LoginDTO, (EventLogDTO)null);
                // The return value is the query text that was run, not a status or a row count.
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }

        }

        /// <summary>
        /// Records an employee leaving ESI. It writes the number, end date and reason, all as
        /// quoted literals, and keys the update on the unquoted numeric employee id.
        /// </summary>
        public string UpdateEmployeeESILeaving(EmployeeESILeavingDTO EmployeeESILeavingDTO, int EmployeeId, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Hql = @"UPDATE Employee employee SET employee.ESINumber=':employeeesinumber',
             employee.ESIEndDate=':employeeesienddate',
             employee.ReasonForESILeaving=':employeereasonforesileaving'
            where  employee.Id=:employeeid
";
                string[] Param = { "employeeid", "employeeesinumber", "employeeesienddate", "employeereasonforesileaving" };
                object[] Values = { EmployeeId, EmployeeESILeavingDTO.EmployeeESINumber, EmployeeESILeavingDTO.EmployeeESIEndDate, EmployeeESILeavingDTO.EmployeeReasonForESILeaving };
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, Param, EscapeLiteralValues(Values));
                GenericFrameDAL.ExceuteUpdateHqlQuery(Hql, LoginDTO, (EventLogDTO)null);
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }

        }

        /// <summary>
        /// Records an employee leaving PF. Unlike the ESI methods, the applicability flag and PF
        /// status are also quoted in this template, so they reach the query as quoted literals.
        /// </summary>
        public string UpdateEmployeePFLeaving(EmployeePFLeavingDTO EmployeePFLeavingDTO, int EmployeeId, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Hql = @"UPDATE Employee employee SET employee.PFNumber=':employeepfnumber',
             employee.PFEndDate=':employeepfenddate',
             employee.ReasonForPFLeaving=':employeereasonforpfleaving',
             employee.IsPFApplicable=':pfapplicable',
             employee.PFStatus=':statuspf'
            where  employee.Id=:employeeid
";
                string[] Param = { "employeeid", "employeepfnumber", "employeepfenddate", "employeereasonforpfleaving", "pfapplicable", "statuspf" };
                object[] Values = { EmployeeId, EmployeePFLeavingDTO.EmployeePFNumber, EmployeePFLeavingDTO.EmployeePFEndDate, EmployeePFLeavingDTO.EmployeeReasonForPFLeaving, EmployeePFLeavingDTO.EmployeeIsPFApplicable, EmployeePFLeavingDTO.EmployeePFStatus };
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, Param, EscapeLiteralValues(Values));
                GenericFrameDAL.ExceuteUpdateHqlQuery(Hql, LoginDTO, (EventLogDTO)null);
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }

        }

        /// <summary>
        /// Writes PF joining details, family pension data and the nominee. The two percentages and
        /// the family-pension flag are substituted without quotes, and everything else goes inside
        /// quotes.
        /// </summary>
        public string UpdateEmployeePFJoining(EmployeePFJoiningDTO EmployeePFJoiningDTO, int EmployeeId, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Hql = "";

                Hql = @"UPDATE Employee employee SET employee.PFNumber=':employeepfnumber',
             employee.PFJoinDate=':employeepfjoindate',
             employee.EmployeePFPercentage=:employeeemployeepfpercentage,
             employee.IsFamilyPension=:employeeisfamilypension,
             employee.FamilyPensionPercentage=:employeefamilypensionpercentage,
             employee.FamilyPensionNumber=':empfamilypensionnumber',
             employee.Nominee=':nomineename',
             employee.NomineeRelation=':employeenomineerelation'

            where  employee.Id=:employeeid
";
                // Here Param lists nomineename and employeenomineerelation before
                // empfamilypensionnumber, which is not the template's order. What matters is that
                // each name lines up with the Values entry at the same index, and the last three
                // entries do.
                string[] Param = { "employeeid", "employeepfnumber", "employeepfjoindate", "employeeemployeepfpercentage", "employeeisfamilypension", "employeefamilypensionpercentage", "nomineename", "employeenomineerelation", "empfamilypensionnumber" };
                object[] Values = { EmployeeId, EmployeePFJoiningDTO.EmployeePFNumber, EmployeePFJoiningDTO.EmployeePFJoinDate, EmployeePFJoiningDTO.EmployeeEmployeePFPercentage, EmployeePFJoiningDTO.EmployeeIsFamilyPension, EmployeePFJoiningDTO.EmployeeFamilyPensionPercentage, EmployeePFJoiningDTO.EmployeeNominee, EmployeePFJoiningDTO.EmployeeNomineeRelation, EmployeePFJoiningDTO.EmployeeFamilyPensionNumber };
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, Param, EscapeLiteralValues(Values));
                GenericFrameDAL.ExceuteUpdateHqlQuery(Hql, LoginDTO, (EventLogDTO)null);
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }

        }

        /// <summary>
        /// Points an employee at a shift pattern detail and a pattern date using native SQL,
        /// commits, and returns the executed text.
        /// </summary>
        public string UpdateEmployeeShiftPattern(EmployeeShiftPatternDTO EmployeeShiftPatternDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // The session is created inside try. If the constructor fails, the variable stays
                // null and the catch skips Rollback.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                string PatternDate = "";
                // The invariant culture keeps the dd-MMM-yyyy month abbreviation the same on any
                // server locale. The resulting text is placed inside quotes in the template.
                PatternDate = EmployeeShiftPatternDTO.EmployeePatternDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                string[] Param = { "shiftid", "shiftpatterndetailid", "patterndate", "employeeid", "numberofdays" };
                object[] Values = { EmployeeShiftPatternDTO.ShiftId, EmployeeShiftPatternDTO.ShiftPatternDetailId, PatternDate, EmployeeShiftPatternDTO.EmployeeId, EmployeeShiftPatternDTO.NumberofDays };

                // The UPDATE ... FROM join goes from the detail id through MSHIFTPATTERNDAYS to
                // MSHIFTPATTERN, so the pattern's type is available to the CASE. If the detail id
                // matches no row, the join yields nothing and the employee row is not changed.
                // SHIFTID changes only when PATTERNTYPE is 3; otherwise the current shift is kept
                // and only the detail and date change.
                string Query = @"UPDATE MEmployee
             SET
             ShiftPatternDetailId=:shiftpatterndetailid,
            PATTERNDATE=':patterndate',
            SHIFTID=case when MSHIFTPATTERN.PATTERNTYPE=3 then :shiftid else MEMPLOYEE.SHIFTID end--No Rotation only Shift to be updated as per given by FE
            from
            MSHIFTPATTERNDETAIL, MSHIFTPATTERNDAYS , MSHIFTPATTERN
            where 1=1
            and MSHIFTPATTERNDETAIL.SHIFTPATTERNDETAILID= :shiftpatterndetailid
            and MSHIFTPATTERNDETAIL.SHIFTPATTERNDAYSID= MSHIFTPATTERNDAYS.SHIFTPATTERNDAYSID
            and MSHIFTPATTERNDAYS.SHIFTPATTERNID= MSHIFTPATTERN.SHIFTPATTERNID
            and MEmployee.EMPLOYEEID= :employeeid
";
                Query = CommonFunctionFrameDAL.ChangedByNamedParam(Query, Param, Values);
                GenericLazyLoadingFrameDAL.ExceuteQuery(Query, LoginDTO, (EventLogDTO)null);
                // The commit happens only after the query has run. Any exception before this point
                // reaches the catch, which rolls back.
                GenericLazyLoadingFrameDAL.Commit();
                return Query;
            }
            catch (Exception ex)
            {
                // The null check covers a failure while the session was being created, when there
                // is nothing to roll back.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }

        }
        /// <summary>
        /// Runs a head-count query per department and per sub-period, filtered by the period and
        /// period-detail ids found in the criteria. FirstNumber and MaxResult are passed to the
        /// select.
        /// </summary>
        public List<HeadCountReportDTO> GetHeadCountReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            try
            {
                string SearchGBPERIODId = "";
                string SearchGBPERIODDETAIL = "";
                if (CriteriaDTO != null)
                {
                    // Every attribute in every section is scanned. Field names are compared
                    // case-insensitively, and other names are ignored. If a name occurs more than
                    // once, the last value found wins.
                    for (int SectionIndex = 0; SectionIndex < CriteriaDTO.SectionCriteriaList.Count; SectionIndex++)
                    {
                        for (int AttributesIndex = 0; AttributesIndex < CriteriaDTO.SectionCriteriaList[SectionIndex].AttributesCriteriaList.Count; AttributesIndex++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[SectionIndex].AttributesCriteriaList[AttributesIndex].FieldName.ToLower() == "gbperiodid")
                            {
                                SearchGBPERIODId = Convert.ToString(CriteriaDTO.SectionCriteriaList[SectionIndex].AttributesCriteriaList[AttributesIndex].FieldValue);
                            }
                            else if (CriteriaDTO.SectionCriteriaList[SectionIndex].AttributesCriteriaList[AttributesIndex].FieldName.ToLower() == "gbperioddetailid")
                            {
                                SearchGBPERIODDETAIL = Convert.ToString(CriteriaDTO.SectionCriteriaList[SectionIndex].AttributesCriteriaList[AttributesIndex].FieldValue);
                            }

                        }
                    }
                }
                else
                {
                    // A null criteria object raises NotFoundException instead of producing an
                    // unfiltered report.
                    throw new NotFoundException(ExceptionMessages.UNID0160);
                }

                // Both values go through ToNumericIdList before being pasted into IN lists. If the
                // result is an empty string, that filter is left out.
                SearchGBPERIODId = ToNumericIdList(SearchGBPERIODId);
                SearchGBPERIODDETAIL = ToNumericIdList(SearchGBPERIODDETAIL);

                string Hql = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Employees are counted against each sub-period by their dates. Joined counts
                // joining within the sub-period, and Resigned counts resigning within it. Existing
                // counts those who joined before and resigned after, plus those who resigned
                // within. Total counts those who joined before and resigned after, plus those who
                // joined within. For example, someone who joined before a sub-period and resigned
                // inside it adds 1 to Existing and 1 to Resigned, but 0 to Total.
                Hql = @"select
             mgbdetail.subperiodname as GBPeriodName,
             dep.departmentname as DepartmentName,
             sum(case when emp.DATEOFJOINING <mgbdetail.subperiodfromdate and emp.DATEOFRESIGNATION >mgbdetail.subperiodtodate then 1 else 0 end) + 
             sum(case when emp.DATEOFRESIGNATION >= mgbdetail.subperiodfromdate and emp.DATEOFRESIGNATION<=mgbdetail.subperiodtodate then 1 else 0 end)  as  Existing,
             sum(case when emp.DATEOFJOINING >= mgbdetail.subperiodfromdate and emp.DATEOFJOINING<=mgbdetail.subperiodtodate then 1 else 0 end) as Joined,
             sum(case when emp.DATEOFRESIGNATION >= mgbdetail.subperiodfromdate and emp.DATEOFRESIGNATION<=mgbdetail.subperiodtodate then 1 else 0 end) as Resigned,
             sum(case when emp.DATEOFJOINING <mgbdetail.subperiodfromdate and emp.DATEOFRESIGNATION >mgbdetail.subperiodtodate then 1 else 0 end) + 
             sum(case when emp.DATEOFJOINING >= mgbdetail.subperiodfromdate and emp.DATEOFJOINING<=mgbdetail.subperiodtodate then 1 else 0 end) as Total 
            from
             MGBPERIODDETAIL mgbdetail , MEMPLOYEE emp, MDEPARTMENT dep,MGBPERIOD  mgperiod
             where
             mgbdetail.gbperiodid =mgperiod.GBPERIODID 
             and emp.departmentid=dep.departmentid
";
                // Each filter line starts with "and" and ends with CRLF, so it appends cleanly
                // after the fixed where clauses. GROUP BY and ORDER BY must come after the
                // filters.
                if (SearchGBPERIODId != "")
                {
                    Hql = Hql + "and mgperiod.GBPERIODID in (" + SearchGBPERIODId + " )\r\n";
                }
                if (SearchGBPERIODDETAIL != "")
                {
                    Hql = Hql + "and mgbdetail.GBPERIODDETAILID in (" + SearchGBPERIODDETAIL + ")\r\n";
                }
                Hql += " group by \r\n";
                // slno is in the grouping so the order by can sort sub-periods in their sequence
                // within each department.
                Hql += "mgbdetail.slno,mgbdetail.subperiodname,dep.departmentname\r\n";

                Hql += " order by \r\n";
                Hql += " dep.departmentname,mgbdetail.slno\r\n";

                List<HeadCountReportDTO> HeadCountReportDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<HeadCountReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult, (EventLogDTO)null);
                // Rollback follows the read and ends the session's transaction without committing
                // anything.
                GenericLazyLoadingFrameDAL.Rollback();
                return HeadCountReportDTOList;
            }
            catch (Exception ex)
            {
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
            }

        }

        /// <summary>
        /// Returns a new array in which every single quote in each string is doubled, so the string
        /// can sit between quotes in a query. Non-string values, including null, fail the is check
        /// and are copied across unchanged. For example, it's becomes it''s, and an int id stays
        /// the same.
        /// </summary>
        private static object[] EscapeLiteralValues(object[] Values)
        {
            return Values.Select(Value => Value is string ? (object)((string)Value).Replace("'", "''") : Value).ToArray();
        }

        /// <summary>
        /// Runs nothing itself. It takes HQL supplied by the caller and, when criteria are present,
        /// lets ApplyCriteria apply them. With null criteria, the HQL is returned as given.
        /// </summary>
        public string GetHeadCountAnalysisReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row maps a criteria field name to a query column; only PeriodName is
                    // mapped, to mgperiod.GBPERIODNAME.
                    string[,] FeildAndColumnName = { { "PeriodName", "mgperiod.GBPERIODNAME" } };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, FeildAndColumnName, CriteriaDTO, LoginDTO);
                }
                return Hql;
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

    }
}

/*
 * Builds SQL text for employee strength summaries and for an employee miscellaneous pay report,
 * mostly by pairing criteria field names with table-aliased columns and handing those pairs to the
 * shared ApplyCriteria helper. The four strength-summary methods have identical bodies apart from
 * their maps, which differ chiefly in which date column the period bounds target (joining,
 * confirmation or resignation) and which alias carries the pay period. GetEmployeeMISCReport reads
 * its filter values from the first criteria section and picks one of two query texts by client id.
 * It then appends LOP and fuel filters and runs the criteria maps below for both the request
 * criteria and the login's user criteria. Finally it either pages the rows into JSON or returns
 * their count, committing the session on success and rolling it back on failure once the session
 * exists.
 */
using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.PayrollDAL.DTO.PayProcess;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        /// <summary>
        /// Base strength-summary mapping: each row pairs a criteria field name with the aliased
        /// column it targets. The SQL handed in must therefore expose alias a for the employee
        /// columns and alias p for the OU and pay-period columns. With null criteria the SQL comes
        /// back unchanged.
        /// </summary>
        public string ApplyEmployeeStrengthSummary(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Unlike the other three strength maps, this one filters on a.CurrentOUId and
                    // has no PeriodFromDate or PeriodToDate entries.
                    string[,] Criteria = {
                                             {"EmployeeId","a.EmployeeId"}, 
                                             {"DepartmentId","a.DepartmentId"},
                                             {"DesignationId","a.DESIGNATIONID" },
                                             {"GradeId","a.salarygradeid" },
                                             {"WorkOUId","p.ouid" },
                                             {"UnitId","a.UnitId" },
                                             {"WorkTypeId","a.WorkTypeId" },
                                             {"CostCenterId","a.CostCenterId" },
                                             {"PayConfigId","a.PAYCONFIGURATIONID" },
                                             {"PayPeriodId","p.PayPeriodId"},
                                             {"CurrentOUId","a.CurrentOUId"},
                                         };


                    // The text ApplyCriteria returns replaces Sql, so callers must use the
                    // returned string rather than the one they passed in.
                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, Criteria, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Variant for employees added in a period. PeriodFromDate and PeriodToDate both point at
        /// a.dateofjoining, so the period range bounds the joining date. It is also the only
        /// strength map that adds p.PaySlipStatus.
        /// </summary>
        public string ApplyEmployeeStrengthSummaryAddition(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Criteria = {
                                             {"EmployeeId","a.EmployeeId"}, 
                                             {"DepartmentId","a.DepartmentId"},
                                             {"DesignationId","a.DESIGNATIONID" },
                                             {"GradeId","a.salarygradeid" },
                                             {"WorkOUId","p.ouid" },
                                             {"UnitId","a.UnitId" },
                                             {"WorkTypeId","a.WorkTypeId" },
                                             {"CostCenterId","a.CostCenterId" },
                                             {"PayConfigId","a.PAYCONFIGURATIONID" },
                                             {"PayPeriodId","p.PayPeriodId"},
                                             {"PaySlipStatus","p.PaySlipStatus"},
                                             {"PeriodFromDate","a.dateofjoining"},
                                             {"PeriodToDate","a.dateofjoining"},
                                         };


                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, Criteria, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Confirmation variant: the period bounds target a.dateofconfirmation, and the other
        /// mappings match the addition map without the pay-slip status.
        /// </summary>
        public string ApplyEmployeeStrengthSummaryConfirmation(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Criteria = {
                                             {"EmployeeId","a.EmployeeId"}, 
                                             {"DepartmentId","a.DepartmentId"},
                                             {"DesignationId","a.DESIGNATIONID" },
                                             {"GradeId","a.salarygradeid" },
                                             {"WorkOUId","p.ouid" },
                                             {"UnitId","a.UnitId" },
                                             {"WorkTypeId","a.WorkTypeId" },
                                             {"CostCenterId","a.CostCenterId" },
                                             {"PayConfigId","a.PAYCONFIGURATIONID" },
                                             {"PayPeriodId","p.PayPeriodId"},
                                             {"PeriodFromDate","a.dateofconfirmation"},
                                             {"PeriodToDate","a.dateofconfirmation"},
                                         };


                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, Criteria, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Deletion variant: the period bounds target a.DATEOFRESIGNATION. PayPeriodId is read from
        /// alias pay rather than p, so the SQL handed in must define a pay alias, while WorkOUId
        /// still refers to p.ouid.
        /// </summary>
        public string ApplyEmployeeDeletionStrengthSummary(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Criteria = {
                                             {"EmployeeId","a.EmployeeId"}, 
                                             {"DepartmentId","a.DepartmentId"},
                                             {"DesignationId","a.DESIGNATIONID" },
                                             {"GradeId","a.salarygradeid" },
                                             {"WorkOUId","p.ouid" },
                                             {"UnitId","a.UnitId" },
                                             {"WorkTypeId","a.WorkTypeId" },
                                             {"CostCenterId","a.CostCenterId" },
                                             {"PayConfigId","a.PAYCONFIGURATIONID" },
                                             {"PayPeriodId","pay.PayPeriodId"},
                                             {"PeriodFromDate","a.DATEOFRESIGNATION"},
                                             {"PeriodToDate","a.DATEOFRESIGNATION"},
                                         };


                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, Criteria, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        
        /// <summary>
        /// Returns either a JSON page of report rows, starting at FirstNumber with at most
        /// MaxResult rows, or, when Count is true, the total row count as a string. Both results
        /// come from the same finished query text.
        /// </summary>
        public string GetEmployeeMISCReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            // Stays null until the pay period check passes, so the catch block only rolls back a
            // session that was actually opened.
            IGenericLazyLoadingFrameDAL GenericNhibernateLazyLoadingFrameDAL = null;
            try
            {

                string Hql = "";
                string PayPeriodId = "";
                string PayConfigId = "";
                string OUId = "";
                string EmployeeId = "";
                // These strings collect fragments shaped like " and A.<column> in(...)". They are
                // not appended to the query directly but passed as values for the replacefilter,
                // oureplace and payconfigreplace names.
                string OUpivotexception = "";
                string Employeepivotexception = "";
                // OnlyLOP and OnlyFuelAmount default to 1, which leaves their filters off; only an
                // explicit 0 from the criteria turns them on. Type defaults to 0, which selects
                // the first filtering branch below.
                int OnlyLOP = 1;
                int OnlyFuelAmount = 1;
                int Type = 0;
                int LopOnly = 0;
                string PayConfigpivot = "";
                if (CriteriaDTO == null)
                {
                    // Null criteria are rejected at once because the mandatory pay period can only
                    // come from them.
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }

                if (CriteriaDTO != null)
                {
                    // Only the first section is read, so SectionCriteriaList must hold at least
                    // one entry. Field names are matched case-insensitively by lowering both
                    // sides. A repeated field overwrites the id variable but appends another
                    // fragment to its pivot string.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payperiodid".ToLower())
                        {
                            // The ToIdList result is what ends up inside the in(...) lists, both
                            // in the pivot fragments and through the payperiodid name.
                            PayPeriodId = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payconfigid".ToLower())
                        {
                            PayConfigId = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            // The fragment opens with "and" so it can follow conditions that are
                            // already in place.
                            PayConfigpivot = PayConfigpivot + " and  A.PAYCONFIGID in(" + PayConfigId + ")";
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            OUId = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            OUpivotexception = OUpivotexception + " and  A.OUId in(" + OUId + ")";
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                        {
                            EmployeeId = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            Employeepivotexception = Employeepivotexception + " and  A.EMPLOYEEID in(" + EmployeeId + ")";
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "onlylop".ToLower())
                        {
                            // Convert.ToInt32 throws on a non-numeric value; that happens before
                            // any session exists, so no rollback follows.
                            OnlyLOP = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "onlyfuelamount".ToLower())
                        {
                            OnlyFuelAmount = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "type".ToLower())
                        {
                            Type = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "loponly".ToLower())
                        {
                            LopOnly = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                }

                // An empty value means the field was absent or produced no ids, and the report
                // refuses to run without a period.
                if (PayPeriodId == "")
                {
                    throw new NotFoundException("Please Select PayPeriod from filter");
                }
                
                // The session is opened only after all validation, so early rejects need no
                // rollback.
                GenericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // propNames and propValues line up by index. For example, replacefilter takes the
                // employee fragment, oureplace the OU fragment and payconfigreplace the
                // pay-configuration fragment. The same pair is applied again to the finished query
                // text.
                string[] propNames = { "payperiodid", "payconfigid", "ouid", "EmployeeId", "replacefilter", "oureplace","onlylop", "onlyfuelamount", "type","payconfigreplace" };
                object[] propValues = { PayPeriodId, PayConfigId, OUId, EmployeeId, Employeepivotexception, OUpivotexception, OnlyLOP, OnlyFuelAmount, Type, PayConfigpivot };
                Hql = CommonFunction.ChangedByNamedParam(Hql, propNames, propValues);
                // One specific client id gets a query that left-joins TPAYPROCESSADDON and reads
                // LOP days from tp.L_LOP. Every other client derives LOP days as a.PRESENTDAYS
                // minus a.WORKEDDAYS. The outer join keeps pay-process rows that have no add-on
                // row; L_LOP is then null for them.
                if (LoginDTO.ClientId == -1399999814)
                {
                    // cc derives joining-date figures for the row's period. LOPDAYS is the day
                    // count from fromdate to dateofjoining, floored at 0. PRESENTDAYS counts from
                    // the later of fromdate and dateofjoining up to todate. With fromdate 1 March,
                    // todate 31 March and joining on 11 March, LOPDAYS is 10 and PRESENTDAYS is
                    // 20; joining on 20 February gives 0 and 30.
                    Hql = @"  SELECT b.employeeid           AS EmployeeId,
     b.employeecode          AS EmployeeCode,
     b.employeename          AS EmployeeName,
     ou.organizationunitname AS OUName,
     ou.organizationunitcode AS OUCode,
     unit.gcmcode            AS UnitCode,
     unit.gcmname            AS UnitName,
     grade.gcmcode           AS GradeCode,
     grade.gcmname           AS GradeName,
     desg.gcmcode            AS DesignationCode,
     desg.gcmname            AS DesignationName,
     staff.gcmcode           as StaffTypeCode,
     staff.gcmname           as StaffTypeName,
     b.dateofbirth           AS DOB,
     b.dateofjoining         AS DOJ,
     b.dateofconfirmation    AS DOC,
     b.dateofresignation     AS DOR,
     a. payperiodid          AS PayPeriodId,
     pa.payperiodname        AS PayPeriodName,
     a.PRESENTDAYS          AS CurrentDays,
     a.WORKEDDAYS          AS PresentDays,
     cc.lopdays              AS PrevLOPDays,
     tp.L_LOP                    AS LOPDays
     ,worktype.GCMCODE       as WorkTypeCode
     ,worktype.GCMNAME       as WorkTypeName
     ,emptype.GCMCODE        as EmployeeTypeCode
     ,emptype.GCMNAME        as EmployeeTypeName
     ,config.PAYCONFIGURATIONCODE       as PayConfigurationCode
     ,config.PAYCONFIGURATIONNAME       as PayConfigurationName
FROM   tpayprocess a
     CROSS apply(SELECT *
                 FROM   mpayperiod PAYPER
                 WHERE  PAYPER.payperiodid = A.payperiodid) pa
     CROSS apply(SELECT *
                 FROM   memployee b) b
     CROSS apply (SELECT CASE
                           WHEN Datediff(day, fromdate, b.dateofjoining) <= 0
                         THEN 0
                           ELSE Datediff(day, fromdate, b.dateofjoining)
                         END                        AS LOPDAYS,
                         Datediff(day, CASE
                                         WHEN b.dateofjoining <= fromdate THEN
                                         fromdate
                                         ELSE b.dateofjoining
                                       END, todate) AS PRESENTDAYS
                  FROM   mpayperiod
                  WHERE  payperiodid = a.payperiodid)cc
left outer join TPAYPROCESSADDON tp on (tp.payprocessid=a.payprocessid)
     ,mgcm unit,
     morganizationunit ou,
     mgcm grade,
     mgcm desg,
     MGCM staff
     ,MGCM worktype
     ,MGCM emptype,MPAYCONFIGURATION config
 WHERE  a.employeeid = b.employeeid
     AND b.workouid = ou.ouid
     AND b.unitid = unit.gcmid
     AND b.salarygradeid = grade.gcmid
     AND b.designationid = desg.gcmid
     and b.WORKTYPEID =worktype.GCMID
     and b.EMPLOYEETYPEID=emptype.GCMID
     and a.PAYCONFIGID=config.PAYCONFIGURATIONID
     and b.STAFFTYPEID = staff.GCMID
";
                }
                else
                {
                    // Same select list and joins, without the add-on table. The text ends inside
                    // the WHERE clause, so every fragment added later must begin with "and".
                    Hql = @"  SELECT b.employeeid           AS EmployeeId,
     b.employeecode          AS EmployeeCode,
     b.employeename          AS EmployeeName,
     ou.organizationunitname AS OUName,
     ou.organizationunitcode AS OUCode,
     unit.gcmcode            AS UnitCode,
     unit.gcmname            AS UnitName,
     grade.gcmcode           AS GradeCode,
     grade.gcmname           AS GradeName,
     desg.gcmcode            AS DesignationCode,
     desg.gcmname            AS DesignationName,
     staff.gcmcode           as StaffTypeCode,
     staff.gcmname           as StaffTypeName,
     b.dateofbirth           AS DOB,
     b.dateofjoining         AS DOJ,
     b.dateofconfirmation    AS DOC,
     b.dateofresignation     AS DOR,
     a. payperiodid          AS PayPeriodId,
     pa.payperiodname        AS PayPeriodName,
     a.PRESENTDAYS          AS CurrentDays,
     a.WORKEDDAYS          AS PresentDays,
     cc.lopdays              AS PrevLOPDays,
     a.PRESENTDAYS  -  a.WORKEDDAYS                    AS LOPDays
     ,worktype.GCMCODE       as WorkTypeCode
     ,worktype.GCMNAME       as WorkTypeName
     ,emptype.GCMCODE        as EmployeeTypeCode
     ,emptype.GCMNAME        as EmployeeTypeName
     ,config.PAYCONFIGURATIONCODE       as PayConfigurationCode
     ,config.PAYCONFIGURATIONNAME       as PayConfigurationName
FROM   tpayprocess a
     CROSS apply(SELECT *
                 FROM   mpayperiod PAYPER
                 WHERE  PAYPER.payperiodid = A.payperiodid) pa
     CROSS apply(SELECT *
                 FROM   memployee b) b
     CROSS apply (SELECT CASE
                           WHEN Datediff(day, fromdate, b.dateofjoining) <= 0
                         THEN 0
                           ELSE Datediff(day, fromdate, b.dateofjoining)
                         END                        AS LOPDAYS,
                         Datediff(day, CASE
                                         WHEN b.dateofjoining <= fromdate THEN
                                         fromdate
                                         ELSE b.dateofjoining
                                       END, todate) AS PRESENTDAYS
                  FROM   mpayperiod
                  WHERE  payperiodid = a.payperiodid)cc
     ,mgcm unit,
     morganizationunit ou,
     mgcm grade,
     mgcm desg,
     MGCM staff
     ,MGCM worktype
     ,MGCM emptype,MPAYCONFIGURATION config
 WHERE  a.employeeid = b.employeeid
     AND b.workouid = ou.ouid
     AND b.unitid = unit.gcmid
     AND b.salarygradeid = grade.gcmid
     AND b.designationid = desg.gcmid
     and b.WORKTYPEID =worktype.GCMID
     and b.EMPLOYEETYPEID=emptype.GCMID
     and a.PAYCONFIGID=config.PAYCONFIGURATIONID
     and b.STAFFTYPEID = staff.GCMID
";
                }
                // Type 0 filters on LOP here and then applies the wider map, which also covers pay
                // period, pay configuration and OU on alias a.
                if (Type == 0)
                {
                    if (LoginDTO.ClientId == -1399999814)
                {
                    if (LopOnly == 0)
                    {
                        // With LopOnly at 0, only rows with joining-date LOP or a nonzero add-on
                        // LOP are kept; any other LopOnly value leaves all rows in.
                        Hql = Hql + "and (cc.LOPDAYS <>0 or (tp.L_LOP) <>0) \r\n";
                    }
                }
                else
                {
                    if (LopOnly == 0)
                    {
                        // This keeps rows with joining-date LOP or any gap between worked and
                        // present days. The gap is the LOPDays column with its sign reversed,
                        // which makes no difference to the <>0 test.
                        Hql = Hql + "and (cc.LOPDAYS <>0 or (a.WORKEDDAYS-a.PRESENTDAYS) <>0) \r\n";
                    }
                }
                    // The map runs twice, first with the request criteria and then with the
                    // login's user criteria, so both sets are applied to the same query text.
                    Hql = ApplyEmployeeSalaryMISCReportNew(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyEmployeeSalaryMISCReportNew(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                }
                else
                {
                    // Any nonzero Type filters on the period through the :payperiodid name, which
                    // the ChangedByNamedParam calls below fill with the PayPeriodId list.
                    Hql = Hql + "and a.PAYPERIODID in(:payperiodid)\r\n";
                    if (OnlyLOP == 0)
                    {

                        // With OnlyLOP at 0, only rows with current or previous-period LOP days
                        // stay.
                        Hql = Hql + "and ( a.LOPDAYS <>0 or a.PREVLOPDAYS <>0)\r\n";
                    }
                    if (OnlyFuelAmount == 0)
                    {
                        // With OnlyFuelAmount at 0, only rows with a nonzero value in DRISAL,
                        // PREVDRISAL, DRIFUEL or PREVDRIFUEL stay.
                        Hql = Hql + " and (a.DRISAL<>0 or \r\na.PREVDRISAL<>0 or \r\na.DRIFUEL<>0 or\r\na.PREVDRIFUEL<>0\r\n)\r\n";
                    }


                }
                
                // Both branches then apply the employee-column map for the request criteria and
                // then the user criteria. In the Type 0 branch these same b columns were already
                // part of the wider map applied above.
                Hql = ApplyEmployeeSalaryMISCReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyEmployeeSalaryMISCReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                string[] propNames2 = { "payperiodid", "payconfigid", "ouid","loponly" };
                object[] propValues2 = { PayPeriodId, PayConfigId, OUId,LopOnly };
                // propNames2 covers payperiodid, payconfigid, ouid and loponly. A later call
                // repeats the full propNames set over the finished text.
                Hql = CommonFunction.ChangedByNamedParam(Hql, propNames2, propValues2);
                // The order by goes on last so that every appended "and" condition stays inside
                // the WHERE clause; rows sort by OU code, then employee code.
                Hql = Hql + "order by ou.ORGANIZATIONUNITCODE,b.EMPLOYEECODE\r\n";
                Hql = CommonFunction.ChangedByNamedParam(Hql, propNames, propValues);

                string json = "";
                if (!Count)
                {
                    
                    // FirstNumber and MaxResult are passed to the select, so they bound the rows
                    // fetched. The list is serialized before the commit.
                    List<GetEmployeeMISCReportDTO> EmployeeMISCReportList = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<GetEmployeeMISCReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                    json = CommonFunction.SerializeJosn(EmployeeMISCReportList);
                    GenericNhibernateLazyLoadingFrameDAL.Commit();
                    return json;
                }
                else
                {
                    // The count path counts the rows of the same query; it commits only to
                    // close the session.
                    List<GetEmployeeMISCReportDTO> Employe = new List<GetEmployeeMISCReportDTO>();
                    GetEmployeeMISCReportDTO GetEmployeeMISCReportDTO = new GetEmployeeMISCReportDTO();
                    // The false flag is passed as given; the count runs in the same session, and
                    // that session is committed before the number is returned as text.
                    int Count1 = GenericNhibernateLazyLoadingFrameDAL.TotalCountSqlSameSession(Hql, LoginDTO, false);
                    GenericNhibernateLazyLoadingFrameDAL.Commit();
                    return Count1.ToString();
                }

                
            }
            catch (Exception Exception)
            {
                // Rollback runs only when the failure came after the session was created, that is,
                // after the pay period check.
                if (GenericNhibernateLazyLoadingFrameDAL != null)
                {
                    GenericNhibernateLazyLoadingFrameDAL.Rollback();
                }
                throw Exception;
            }
            finally
            {
                GenericNhibernateLazyLoadingFrameDAL = null;
            }
        }
        /// <summary>
        /// Employee-level map on alias b, applied after the LOP and fuel filters in both report
        /// branches. StaffTypeId appears here and in the map below, but in none of the
        /// strength-summary maps.
        /// </summary>
        public string ApplyEmployeeSalaryMISCReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Criteria = {
                                             {"EmployeeId","b.EmployeeId"}, 
                                             {"UnitId","b.UnitId"},
                                             {"WorkOUId" ,"b.WorkOUId"},
                                             {"CostCenterId","b.CostCenterId"},
                                             {"DepartmentId","b.DepartmentId" },
                                             {"DesignationId","b.DesignationId" },
                                             {"WorkTypeId","b.WorkTypeId" },
                                             {"StaffTypeId","b.StaffTypeId" },
                                         };


                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Criteria, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Extends the alias-b map with PayPeriodId, PayConfigId and OUId on the pay-process alias
        /// a. GetEmployeeMISCReport calls it only in its Type 0 branch, where no :payperiodid
        /// condition is appended by hand.
        /// </summary>
        public string ApplyEmployeeSalaryMISCReportNew(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Criteria = {
                                             {"EmployeeId","b.EmployeeId"}, 
                                             {"UnitId","b.UnitId"},
                                             {"WorkOUId" ,"b.WorkOUId"},
                                             {"CostCenterId","b.CostCenterId"},
                                             {"DepartmentId","b.DepartmentId" },
                                             {"DesignationId","b.DesignationId" },
                                             {"WorkTypeId","b.WorkTypeId" },
                                             {"StaffTypeId","b.StaffTypeId" },
                                             {"PayPeriodId","a.PayPeriodId"},
                                             {"PayConfigId","a.PayConfigId"},
                                             {"OUId","a.OUId"},
                                         };


                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Criteria, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
       
    }
}

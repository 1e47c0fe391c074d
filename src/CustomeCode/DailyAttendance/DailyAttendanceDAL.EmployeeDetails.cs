/*
 * Gathers everything known about one employee into a single EmployeeAllDetailDTO: wage-rule
 * versions, postings, daily attendance, processed salary and advances. Each section except
 * attendance is a hand-built query string with the employee id substituted in. Criteria are
 * applied to that string twice, first the caller's CriteriaDTO and then the logged-in user's
 * UserCriteriaDTO. All four queries run on one lazy-loading session, which is committed on success
 * and rolled back on any exception. The Apply*EmployeeDetail helpers differ only in which period
 * column names they pass to ApplyCriteria.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.DTO.PayProcess;

namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        ///  This method is used to Employee All Detail
        /// </summary>
        /// <returns></returns>
        public EmployeeAllDetailDTO DetailsOfEmployee(int EmployeeId,CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {

            // Starts as null and is created only after the period dates are parsed, so the catch
            // block can tell whether a session exists to roll back.
            IGenericLazyLoadingFrameDAL IGenLazyDAL = null;
            ICommonFunctionFrameDAL ICFunDAL = new CommonFunctionFrameDAL();
            string Hql = "";
            EmployeeAllDetailDTO EmployeeAllDetailDTO = new EmployeeAllDetailDTO();
            IList<EmployeeWageDetailDTO> EmployeeWageDetailDTOs = null;
            IList<EmployeePostingDetailDTO> EmployeePostingDetailDTOs = null;
            List<DailyAttendanceDTO> DailyAttendanceDTOs = null;
            IList<EmployeeAdvanceDetailDTO> EmployeeAdvanceDetailDTOs = null;
            IList<PayProcessNewDTO> PayProcessNewDTOs = null;

            try
            {
                // Stay empty unless the criteria carry both period fields, and the wage query adds
                // its period filter only when both are filled.
                string PeriodFromDate = "";
                string PeriodToDate = "";
                //period date range
                if (CriteriaDTO != null)
                {
                    // When CriteriaDTO is given, this expects SectionCriteriaList and every
                    // AttributesCriteriaList to be non-null, since their Count is read with no
                    // check. Every attribute of every section is scanned.
                    for (int Key = 0; Key < CriteriaDTO.SectionCriteriaList.Count; Key++)
                    {
                        for (int Key1 = 0; Key1 < CriteriaDTO.SectionCriteriaList[Key].AttributesCriteriaList.Count; Key1++)
                        {
                            // Field names are matched case-insensitively. If the same field
                            // appears more than once, the last match overwrites the earlier ones.
                            if (CriteriaDTO.SectionCriteriaList[Key].AttributesCriteriaList[Key1].FieldName.ToLower() == "periodfromdate")
                            {
                                // FieldValue holds an epoch number that Convert.ToInt64 parses and
                                // FromEpoch turns into a date. It is then formatted as day,
                                // three-letter English month and four-digit year with the
                                // invariant culture, so the text does not depend on the server
                                // locale. A value that does not parse throws before any session
                                // exists.
                                PeriodFromDate = ICFunDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[Key].AttributesCriteriaList[Key1].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[Key].AttributesCriteriaList[Key1].FieldName.ToLower() == "periodtodate")
                            {
                                PeriodToDate = ICFunDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[Key].AttributesCriteriaList[Key1].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }


                // One session serves the wage, posting, salary and advance queries, and the Commit
                // or Rollback below applies to it.
                IGenLazyDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                //Wage Detail
                Hql = "select \r\n Emp.EmployeeId as EmployeeId,emp.EmployeeCode as EmployeeCode,emp.EmployeeName as EmployeeName,b.serviceRuleId as ServiceRuleId,b.serviceruleCode as ServiceRuleCode,b.serviceRuleName as ServiceRuleName,\r\nworktype.GCMName as WorkTypeName,woksubtype.GCMName as WorkSubTypeName,wageversion.EffectiveFrom as EffectiveFrom,wageversion.EffectiveTo as EffectiveTo,\r\nwageversion.WAGERATE as WageRate\r\n from \r\n Mwagerule A,MserviceRule b, MGCM worktype,Mwageruleversion wageversion,MGCM woksubtype, MEMPLOYEE emp\r\n where 1=1\r\n and a.serviceRuleid=b.ServiceRuleId\r\n and a.worktypeId=worktype.GCMID\r\n and a.WAGERULEID=wageversion.WAGERULEID\r\n and wageversion.WORKSUBTYPEID=woksubtype.GCMID\r\n and a.EmployeeId=emp.employeeId\r\n and a.EmployeeId =:employeeid\r\n";
                // The placeholder is replaced by plain text, so the id is written into the query
                // as its integer digits.
                Hql = Hql.Replace(":employeeid", EmployeeId.ToString());
                // The request criteria are applied first and the user's own criteria second, so
                // the user's conditions are added on top of the requested ones. A null criteria
                // object leaves the string unchanged.
                Hql = ApplyWageEmployeeDetail(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyWageEmployeeDetail(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The wage version is kept when its range overlaps the period. For a period
                // running from the 1st to the 30th of a month, a version starting mid-way through
                // the previous month with no EffectiveTo qualifies. A version starting after the
                // 30th, or ending before the 1st, does not.
                if (PeriodFromDate != "" && PeriodToDate != "")
                {
                    Hql = Hql + "\r\n and wageversion.EffectiveFrom<='" + PeriodToDate + "' and (wageversion.EffectiveTo>='" + PeriodFromDate + "' or wageversion.EffectiveTo is null)";
                }
                // ORDER BY is appended only after both criteria passes and the period filter. Any
                // conditions they add therefore still land in the WHERE part of the query.
                Hql = Hql + "\r\n  order by  Emp.EmployeeId,a.workTypeId,wageversion.WORKSUBTYPEID,wageversion.EffectiveFrom\r\n";
                EmployeeWageDetailDTOs = IGenLazyDAL.ExceuteSelectQuery<EmployeeWageDetailDTO>(Hql, LoginDTO, -1, -1, null);


                //Posting Detail

                Hql = "select \r\nEmp.EmployeeId as EmployeeId,emp.EmployeeCode as EmployeeCode,emp.EmployeeName as EmployeeName,F.serviceRuleId as ServiceRuleId,F.serviceruleCode as ServiceRuleCode,F.serviceRuleName as ServiceRuleName,\r\nworktype.GCMName as WorkTypeName,A.FROMDATE as FromDate,A.TODATE as ToDate,\r\nCASE  A.POSTINGSTATUS \r\n          WHEN 0 THEN  'PLANNED'\r\n          WHEN 1 THEN  'APPROVED'\r\n          WHEN 2 THEN  'INPROGRESS'\r\n          WHEN 3 THEN  'CLOSED'\r\n          WHEN 4 THEN  'HOLD'\r\n          WHEN 5 THEN  'DROP'\r\n          ELSE '*'\r\n          END AS  PostingStatus,\r\n          d.partyCode as PartyCode,D.PartyName as PartyName,\r\n          e.PartyBranchCode as PartyBranchCode, e.PartyBranchName as PartyBranchName,\r\n          c.DocumentNumber as DocumentNumber ,c.DocumentDate as DocumentDate\r\n from \r\n TPOSTINGPOSITION A,TMMDETAIL B,TMMHEAD C,MPARTY D,MPARTYBRANCH E, MserviceRule F, MGCM worktype, MEMPLOYEE emp\r\n where 1=1\r\n and a.MMDETAILID=b.DOCUMENTDETAILID\r\n and B.DOCUMENTID=c.DOCUMENTID\r\n and C.PartyId=D.PartyId\r\n AND C.PARTYBRANCHID=E.PARTYBRANCHID\r\n AND B.SERVICERULEID=F.SERVICERULEID\r\n AND A.WORKTYPEID=worktype.GCMID\r\n and a.EmployeeId=emp.employeeId\r\n and a.EmployeeId =:employeeid\r\n";
                // The posting query turns POSTINGSTATUS codes 0 to 5 into labels, and any other
                // code into '*'. Its implicit inner joins drop postings that lack a matching
                // document, party, branch, service rule or work type.
                Hql = Hql.Replace(":employeeid", EmployeeId.ToString());
                // Criteria are applied with PeriodFromDate and PeriodToDate paired with the
                // posting's own FromDate and ToDate columns.
                Hql = ApplyPostingEmployeeDetail(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyPostingEmployeeDetail(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                Hql = Hql + "\r\n  order by  Emp.EmployeeId,a.workTypeId\r\n";
                EmployeePostingDetailDTOs = IGenLazyDAL.ExceuteSelectQuery<EmployeePostingDetailDTO>(Hql, LoginDTO, -1, -1, null);


                //Attendance  Detail
                DailyAttendanceDTOs = GetDailyAttendanceEmployeeDetail(EmployeeId, CriteriaDTO, LoginDTO);

                //Salary =Payprocess
                Hql = "Select \r\n payprocess.EMPLOYEEID as EmployeeId,\r\n employee.EMPLOYEECODE as EmployeeCode ,\r\n employee.EMPLOYEENAME as EmployeeName,\r\nemployee.DATEOFBIRTH as DateOfBirth,\r\n CAST (ROW_NUMBER () OVER(ORDER BY employee.EMPLOYEECODE,payperiod.FROMDATE ) as integer) as SlNo,\r\ndept.departmentname as DepartmentName,\r\ndesg.gcmname as DesignationName,\r\nSUBSTRING(datename(month, payperiod.fromdate), 1, 3) + '-' +cast(YEAR ( payperiod.fromdate ) as varchar) as MonthName,\r\n payperiod.payperiodname as PayPeriodName,\r\n payprocess.totaldays as TotalDays,\r\n payprocess.workingdays as WorkingDays,\r\n payprocess.presentdays as PresentDays,\r\n payprocess.workeddays as WorkedDays,\r\n payprocess.TOTALWORKEDDAYS as TotalworkedDays,\r\n payprocess.weeklyoffdays as WeeklyoffDays,\r\n payprocess.totalweeklyoffdays as TotalweeklyoffDays,\r\n payprocess.holidays as Holidays,\r\n payprocess.TOTALHOLIDAYS as TotalHolidays,\r\n payprocess.LEAVEDAYS as LeaveDays,\r\n payprocess.TOTALLEAVEDAYS as TotalLeaveDays,\r\n payprocess.TOTALABSENTDAYS as TotalAbsentDays,\r\n payprocess.PAIDDAYS as PaidDays,\r\n payprocess.WORKEDHOURS as WorkedHours ,\r\n payprocess.TOTALWORKEDHOURS as TotalWorkedHours,\r\n payprocess.LEAVEHOURS as LeaveHours,\r\n payprocess.PAIDHOURS as PaidHours,\r\n payprocess.OFFICIALPERMISSIONHOURS as OfficialPermissionHours,\r\n payprocess.PERSONALPERMISSIONHOURS as PersonalPermissionHours,\r\n payprocess.EARLYIN as EarlyIn,\r\n payprocess.EARLYOUT as EarlyOut, \r\n payprocess.LATEIN as LateIn,\r\n payprocess.LATEOUT as LateOut,\r\n payprocess.SHORTAGEHOURS as ShortageHours,\r\n payprocess.EXTRAHOURS as ExtraHours,\r\n payprocess.GRACEHOURS as GraceHours,\r\n payprocess.TOTALGRACEHOURS as TotalGraceHours,\r\n payprocess.ACTUALHOURS as ActualHours,\r\n payprocess.OTHOURS as OtHours,\r\n payprocess.OTFACTORHOURS as OtfactorHours,\r\n payprocess.COMPENSATORYWORK as CompensatoryWork,\r\n payprocess.TOTALCOMPENSATORYWORK as TotalCompensatoryWork,\r\n payprocess.COMPENSATORYLEAVE as CompensatoryLeave,\r\n payprocess.TOTALCOMPENSATORYLEAVE as TotalCompensatoryLeave,\r\n payprocess.PAYMENTBATCH as PaymentBatch,\r\n payprocess.PAIDON as PaidOn,\r\n payprocess.PAIDBY as PaidBy,\r\n payprocess.PAYSLIPSTATUS as PaySlipStatus,\r\n payprocess.REASON as Reason,\r\n payprocess.REMARKS as Remarks, \r\n payprocess.PAYMODE as PayMode ,\r\n payprocess.WORKTYPEID as WorkTypeId,\r\n payprocess.PFEMPLOYERPERCENTAGE as PFEmployerPercentage,\r\n payprocess.PFEMPLOYERACTUALPERCENTAGE as PFActualEmployerPercentage,\r\n payprocess.FPFEMPLOYERPERCENTAGE as FPFemployerPercentage,\r\n payprocess.FPFEMPLOYERACTUALPERCENTAGE as FPFEmployeractualPercentage,\r\n payprocess.DLIPERCENTAGE as DLIPercentage,\r\n payprocess.PFEMPLOYEEPERCENTAGE as PFEmployeePercentage, \r\n payprocess.PFEMPLOYEEACTUALPERCENTAGE as PFEmployeeActualPercentage,\r\n payprocess.FPFEMPLOYEEACTUALPERCENTAGE as FPFEmployeeActualPercentage,\r\n payprocess.ESIEMPLOYERPERCENTAGE as ESIEmployerPercentage,\r\n payprocess.ESIEMPLOYEEPERCENTAGE as EsiEmployeepercentage,\r\n payprocess.KMETERS as Kmeters,\r\n payprocess.EMPLOYEEKMCHARGES as EmployeeKmCharges,\r\n payprocess.EMPLOYERKMCHARGES as EmployerKmCharges,\r\n payprocess.KMCHARGES as Kmcharges,\r\n payprocess.TOTALEARNINGS as TotalEarnings,\r\n payprocess.TOTALDEDUCTIONS as TotalDeductions,\r\n payprocess. NETSALARY as NetSalary, \r\n payprocess. C2C as C2C, \r\n payprocess.EMPLOYEEACCOUNTID as EmployeeAccountId,\r\n payperiod.payperiodname as MonthName,\r\n MONTH(payperiod.FROMDATE) as MonthOrder,\r\n cast(Year(payperiod.FROMDATE)  as varchar(20)) as Year \r\n from\r\n TPAYPROCESS payprocess ,\r\n TPAYPROCESSADDON payprocessaddon,\r\n MEMPLOYEE employee,\r\n mdepartment dept,\r\nmgcm desg,\r\n MPAYPERIOD payperiod,\r\n MUSER users,\r\n MGCM gcm\r\n where 1=1\r\n and payprocess.PAYPROCESSID =payprocessaddon.PAYPROCESSID\r\n and payprocess.EMPLOYEEID=employee.EMPLOYEEID\r\n and employee.departmentid=dept.departmentid\r\n and employee.designationid=desg.gcmid\r\n and payprocess.PAYPERIODID=payperiod.PAYPERIODID\r\n and payprocess.paidby=users.userid\r\n and payprocess.worktypeid=gcm.gcmid\r\n and payprocess.employeeid=:employeeid\r\n";
                // The salary query joins MUSER on paidby and MGCM on worktypeid as inner joins, so
                // pay-process rows without a matching payer user or work type are not returned.
                // SlNo numbers the rows by employee code, then pay period start.
                Hql = Hql.Replace(":employeeid", EmployeeId.ToString());
                Hql = ApplySalaryEmployeeDetail(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplySalaryEmployeeDetail(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // No ORDER BY is appended here, so row order is left to the database. Only SlNo
                // carries the employee-code and period ordering.
                PayProcessNewDTOs = IGenLazyDAL.ExceuteSelectQuery<PayProcessNewDTO>(Hql, LoginDTO, -1, -1, null);



                //Advance
                Hql = "  SELECT \r\nB.EMPLOYEEID as EmployeeId,B.EMPLOYEECODE as EmployeeCode ,B.EMPLOYEENAME as EmployeeName,GCM.GCMNAME AS AdvanceName,\r\nA.ADVANCENUMBER as AdvanceNumber,A.ADVANCEDATE as AdvanceDate ,A.REPAYMENTFROMDATE as RepaymentFromDate, A.AMOUNTPAID as AmountPaid,\r\n A.NUMBEROFINSTALLMENT as NumberOfInstallment,A.INSTALLMENTREMAINING as InstallmentRemaining,A.AMOUNTREMAINING as AmountRemaining,\r\nA.MONTHDEDUCTION as MonthDeduction ,\r\nCASE  A.PAYMENTSTATUS \r\n          WHEN 0 THEN  'PENDING'\r\n          WHEN 1 THEN  'ACCEPTED'\r\n          WHEN 2 THEN  'REJECTED'\r\n          WHEN 3 THEN  'PAID'\r\n          WHEN 4 THEN  'REPAYMENT'\r\n          WHEN 5 THEN  'CLOSED'\r\n          ELSE '*'         \r\n          END AS  PaymentStatus\r\nFROM \r\nTADVANCE A, MEMPLOYEE B ,MGCM GCM\r\nWHERE A.EMPLOYEEID=B.EMPLOYEEID\r\n--AND A.PAYMENTSTATUS<>5\r\nAND A.ADVANCETYPEID=GCM.GCMID\r\nAND A.EMPLOYEEID=:employeeid\r\n";
                // The advance query maps PAYMENTSTATUS codes 0 to 5 to labels and any other code
                // to '*'. The line beginning with -- is an SQL comment and adds no condition.
                Hql = Hql.Replace(":employeeid", EmployeeId.ToString());
                Hql = ApplyAdvanceEmployeeDetail(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyAdvanceEmployeeDetail(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                Hql = Hql + "\r\n  order by  a.EmployeeId,a.ADVANCEDATE\r\n";
                EmployeeAdvanceDetailDTOs = IGenLazyDAL.ExceuteSelectQuery<EmployeeAdvanceDetailDTO>(Hql, LoginDTO, -1, -1, null);

                // All five lists are placed on the result as returned, including any that came
                // back empty.
                EmployeeAllDetailDTO.EmployeeWageDetailDTOs = EmployeeWageDetailDTOs; EmployeeAllDetailDTO.EmployeePostingDetailDTOs = EmployeePostingDetailDTOs;
                EmployeeAllDetailDTO.DailyAttendanceDTOs = DailyAttendanceDTOs; EmployeeAllDetailDTO.PayProcessNewDTOs = PayProcessNewDTOs; EmployeeAllDetailDTO.EmployeeAdvanceDetailDTOs = EmployeeAdvanceDetailDTOs;
                

                // Runs only after every query has succeeded, so a failure in any section leaves
                // nothing committed.
                IGenLazyDAL.Commit();
                string JsonString = ICFunDAL.SerializeJosn(EmployeeAllDetailDTO);
                // The reference is taken before the finally block runs, so setting the local
                // EmployeeAllDetailDTO to null there does not affect what the caller receives.
                return EmployeeAllDetailDTO;
            }
            catch (Exception Ex)
            {
                // Rolls back only when the session was created. A failure while reading the period
                // criteria has nothing to roll back and is simply rethrown.
                if (IGenLazyDAL != null) IGenLazyDAL.Rollback();

                throw Ex;
            }
            finally
            {
                // Clears the locals on every exit path. The returned object is unaffected because
                // it was already handed back.
                IGenLazyDAL = null;
                ICFunDAL = null;
                Hql = null;
                EmployeeAllDetailDTO = null;
                EmployeeWageDetailDTOs = null;
                EmployeePostingDetailDTOs = null;
                DailyAttendanceDTOs = null;
                EmployeeAdvanceDetailDTOs = null;

            }

        }

        /// <summary>
        /// This method is used to wage dtetail
        /// </summary>
        /// <param name="Hql"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public string ApplyWageEmployeeDetail(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Creates a fresh CommonFunctionFrameDAL on each call, so nothing is shared between
            // the two criteria passes made by DetailsOfEmployee.
            ICommonFunctionFrameDAL ICommFunctionDAL = new CommonFunctionFrameDAL();
            try
            {
                // A null criteria object, such as a user with no UserCriteriaDTO, returns the
                // query text untouched.
                if (CriteriaDTO != null)
                {
                    // The wage query passes an empty alias array, so no criteria field is paired
                    // with a column path here. The wage period is instead handled by the explicit
                    // EffectiveFrom/EffectiveTo condition in DetailsOfEmployee.
                    String[,] AliasPathArray = new String[0, 0];
                    Hql = ICommFunctionDAL.ApplyCriteria(Hql, AliasPathArray, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (System.Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                ICommFunctionDAL = null;
            }
        }



        /// <summary>
        /// This method is used to posting detail
        /// </summary>
        /// <param name="Hql"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public string ApplyPostingEmployeeDetail(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ICommFunctionDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria field name with the posting column it refers to:
                    // the period start with a.FromDate and the period end with a.ToDate.
                    String[,] AliasPathArray = new String[,]{
                        {"PeriodFromDate","a.FromDate"},
                         {"PeriodToDate","a.ToDate"} 
                                         };
                    Hql = ICommFunctionDAL.ApplyCriteria(Hql, AliasPathArray, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (System.Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                ICommFunctionDAL = null;
            }
        }

        /// <summary>
        /// This method is used to salary detail
        /// </summary>
        /// <param name="Hql"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public string ApplySalaryEmployeeDetail(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ICommFunctionDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // For salary, the period fields are paired with the pay period's FromDate and
                    // ToDate, so the period applies to pay periods rather than to pay-process
                    // columns.
                    String[,] AliasPathArray = new String[,]{
                        {"PeriodFromDate","payperiod.FromDate"},
                         {"PeriodToDate","payperiod.ToDate"} 
                                         };
                    Hql = ICommFunctionDAL.ApplyCriteria(Hql, AliasPathArray, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (System.Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                ICommFunctionDAL = null;
            }
        }


        /// <summary>
        /// This method is used to advance detail
        /// </summary>
        /// <param name="Hql"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public string ApplyAdvanceEmployeeDetail(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ICommFunctionDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Both period fields are paired with the single column a.AdvanceDate, so a
                    // from/to range bounds the same date from both sides.
                    String[,] AliasPathArray = new String[,]{
                        {"PeriodFromDate","a.AdvanceDate"},
                         {"PeriodToDate","a.AdvanceDate"} 
                                         };
                    Hql = ICommFunctionDAL.ApplyCriteria(Hql, AliasPathArray, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (System.Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                ICommFunctionDAL = null;
            }
        }
    }
}

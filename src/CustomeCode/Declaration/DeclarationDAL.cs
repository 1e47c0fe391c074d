/*
 * Builds SQL text for tax declarations, runs it through NHibernate-backed lazy-loading sessions
 * and returns the rows either as JSON or as report DTOs. Each public method opens its own session,
 * concatenates a base query with filters, runs it with paging, then commits, or rolls back and
 * rethrows on any exception. Filters come from a CriteriaDTO whose field names are mapped to SQL
 * columns by small private helpers that call ApplyCriteria. The declaration view adds a fallback
 * query that lists employees with no declaration in the login's work period when an employee
 * filter matches nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Extensions.ObjectPool;

using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using System.Data.Common;



namespace Evrenia.PayrollDAL.CustomeCode.Declaration
{
    /// <summary>
    /// Creates its collaborators inside each method and keeps no fields, so calls share no state.
    /// </summary>
    public class DeclarationDAL : IDeclarationDAL
    {

        #region GetDeclrationView
        /// <summary>
        /// Returns a JSON array of declaration rows for LoginDTO.WorkPeriodId, paged by FirstNumber
        /// and MaxResult; if an employee filter was supplied and the first query finds nothing, it
        /// returns employees without a declaration instead.
        /// </summary>
        public string GetDeclrationView(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL o_ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL o_IGenericLazyLoadingFrameDAL = null;
            List<DTO.Declaration.DeclarationDTO> lstAllDetail = new List<DTO.Declaration.DeclarationDTO>();
            string jsonResult = "";
            try
            {
                string vdateofjoining = "";
                string vemployeeId = "";
                if (CriteriaDTO != null)
                {
                    // When CriteriaDTO is non-null it must have at least one section, because only
                    // SectionCriteriaList[0] is read; if a field name repeats, the last matching
                    // attribute wins.
                    for (int iCriteriaAttributeIndex = 0; iCriteriaAttributeIndex < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; iCriteriaAttributeIndex++)
                    {
                        // Field names are lower-cased first, so "DateOfJoining" and
                        // "dateofjoining" both match; the epoch value is formatted with the
                        // invariant culture so the separators are always slashes.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[iCriteriaAttributeIndex].FieldName.ToLower() == "dateofjoining")
                            vdateofjoining = o_ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[iCriteriaAttributeIndex].FieldValue)).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                        // The employee id is kept only to decide later whether the fallback query
                        // runs; the actual filtering on it is done by ApplyCriteria.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[iCriteriaAttributeIndex].FieldName.ToLower() == "employeeid")
                            vemployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[iCriteriaAttributeIndex].FieldValue);

                    }
                }
                // The session is created inside the try block so the catch can tell, by a null
                // check, whether there is anything to roll back.
                o_IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // The comma joins in the WHERE clause act as inner joins, so a declaration whose
                // employee or department row is missing is left out.
                string strsql = @"select
                DECL.DECLARATIONID as DeclarationId,
                DECL.EMPLOYEEID as EmployeeId,
                EMP.EMPLOYEECODE AS EmployeeCode,
                EMP.EMPLOYEENAME AS EmployeeName,
                EMP.DEPARTMENTID AS DepartmentId,
                DEP.DEPARTMENTCODE AS DepartmentCode,
                DEP.DEPARTMENTNAME AS DepartmentName,
                DECL.PERIODID as PeriodId,
                DECL.PLANNUMBER as DeclarationPlanNumber,
                DECL.SUBMITTEDON as DeclarationSubmittedOn,
                DECL.PLANSTATUS as DeclarationPlanstatus,
                DECL.PLANDATE as DeclarationPlanDate,
                DECL.REMARKS as DeclarationRemarks,
                DECL.LOCKSTATUS as DeclarationLockStatus,
                DECL.CALCULATIONMETHOD as DeclarationCalculationMethod,
                DECL.NOOFEDUCATION as DeclarationNoOfEducation,
                DECL.NOOFHOSTEL as DeclarationNoOfHostel,
                cast(DECL.PREVIOUSSALARY as  DOUBLE PRECISION ) as DeclarationPreviousSalary,
                cast(DECL.PREVIOUSTDS    as  DOUBLE PRECISION ) as DeclarationPreviousTDS,
                cast(DECL.PREVIOUSPT     as   DOUBLE PRECISION ) as DeclarationPreviousPT,
                cast(DECL.PREVIOUSPF     as   DOUBLE PRECISION )  as DeclarationPreviousPF
                FROM 
                TDECLARATION DECL,MEMPLOYEE EMP,MDEPARTMENT DEP
                WHERE 
                1=1
                AND DECL.EMPLOYEEID=EMP.EMPLOYEEID 
                AND EMP.DEPARTMENTID=DEP.DEPARTMENTID
";
                // For example, WorkPeriodId 7 appends " AND DECL.PERIODID=7", so only declarations
                // of the login's current work period are listed.
                strsql += " AND DECL.PERIODID=" + LoginDTO.WorkPeriodId.ToString();

                // Criteria must be applied before the ORDER BY is appended, because ApplyCriteria
                // extends the WHERE clause built so far.
                strsql = ApplyGetDeclrationView(strsql, CriteriaDTO, LoginDTO);

                // The joining-date condition compares the formatted string with the column, so it
                // only matches rows whose stored date equals that day.
                if (vdateofjoining != "")
                {
                    strsql += " AND EMP.DATEOFJOINING='" + vdateofjoining + "'";

                }

                strsql += @"
 order by EMP.EMPLOYEECODE";
                // FirstNumber and MaxResult page the result; a page past the last row also comes
                // back empty.
                lstAllDetail = o_IGenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayrollDAL.DTO.Declaration.DeclarationDTO>(strsql, LoginDTO, FirstNumber, MaxResult
                                                                             , null);

                if (vemployeeId != "")
                {
                    // An empty result, including an empty page, triggers the fallback, which lists
                    // employees who have no declaration in the period.
                    if (lstAllDetail.Count == 0)
                    {

                        // The OUTER APPLY counts each employee's declarations in the period and
                        // the ISNULL(...)=0 condition keeps only those with none; each row gets
                        // DeclarationId 0 and empty remarks.
                        strsql = @"select
               0 as DeclarationId,
               EMP.EMPLOYEEID as EmployeeId,
               EMP.EMPLOYEECODE AS EmployeeCode,
               EMP.EMPLOYEENAME AS EmployeeName,
               EMP.DEPARTMENTID AS DepartmentId,
               DEP.DEPARTMENTCODE AS DepartmentCode,
               DEP.DEPARTMENTNAME AS DepartmentName,
               :periodid as PeriodId,           
               ''  as DeclarationRemarks
               FROM 
               MEMPLOYEE EMP
               outer apply (select count(*)deccount from TDECLARATION aa where aa.EMPLOYEEID=emp.EMPLOYEEID and periodid=:periodid)aa,
                MDEPARTMENT DEP 
               WHERE 
               1=1
               AND EMP.DEPARTMENTID=DEP.DEPARTMENTID
               AND ISNULL(aa.deccount,0)=0 
";

                        // Replace swaps both occurrences of :periodid with the literal period id,
                        // so the placeholder never reaches the database as a parameter.
                        strsql = strsql.Replace(":periodid", LoginDTO.WorkPeriodId.ToString());

                        // This query has no DECL alias, so a separate mapping sends EmployeeId to
                        // the employee table column.
                        strsql = ApplyGetDeclrationViewForNewEmployee(strsql, CriteriaDTO, LoginDTO);

                        if (vdateofjoining != "")
                        {
                            strsql += " AND EMP.DATEOFJOINING='" + vdateofjoining + "'";

                        }

                        strsql += @"
 order by EMP.EMPLOYEECODE";
                        lstAllDetail = o_IGenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayrollDAL.DTO.Declaration.DeclarationDTO>(strsql, LoginDTO, FirstNumber, MaxResult
                                                                       , null);
                    }
                }
                // The commit runs only after every query has succeeded; serialization happens
                // after it and outside the session.
                o_IGenericLazyLoadingFrameDAL.Commit();
                jsonResult = o_ICommonFunctionFrameDAL.SerializeJosn(lstAllDetail);
                return jsonResult;
            }
            catch (Exception ex)
            {
                if (o_IGenericLazyLoadingFrameDAL != null)
                {
                    o_IGenericLazyLoadingFrameDAL.Rollback();
                }
                // Any failure rolls back the session if it was created and then rethrows to the
                // caller.
                throw ex;
            }
            finally
            {
                o_ICommonFunctionFrameDAL = null;
                lstAllDetail = null;
                // Clearing jsonResult here does not change what the caller receives, because the
                // return value was already evaluated in the try block.
                jsonResult = "";
            }
        }


        /// <summary>
        /// Maps the criteria names EmployeeId and Status to columns of the declaration table for
        /// the main view query; a null CriteriaDTO leaves the SQL unchanged.
        /// </summary>
        private string ApplyGetDeclrationView(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL o_ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            if (CriteriaDTO != null)
            {
                string[,] CriteriaMapOrderFields = { 
                                           { "EmployeeId", "DECL.EMPLOYEEID" }
                                          ,{ "Status", "DECL.LOCKSTATUS" }
                                          
                                           
                                      };
                Sql = o_ICommonFunctionFrameDAL.ApplyCriteria(Sql, CriteriaMapOrderFields, CriteriaDTO, LoginDTO);
            }

            return Sql;

        }

        /// <summary>
        /// Maps only EmployeeId, to the employee table, for the fallback query; Status has no
        /// mapping here, so it is not turned into a condition on this query.
        /// </summary>
        private string ApplyGetDeclrationViewForNewEmployee(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL o_ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            if (CriteriaDTO != null)
            {
                string[,] CriteriaMapOrderFields = { 
                                           { "EmployeeId", "Emp.EMPLOYEEID" }
                                           
                                      };
                Sql = o_ICommonFunctionFrameDAL.ApplyCriteria(Sql, CriteriaMapOrderFields, CriteriaDTO, LoginDTO);
            }

            return Sql;

        }

        #endregion
        #region getdeclarationreport

        /// <summary>
        /// Returns report rows, or, when Count is true, a single DTO whose NumberOfRecords holds
        /// the matching total; Type 0 selects one summary row per declaration and any other Type
        /// selects one row per declaration detail.
        /// </summary>
        public List<DTO.Declaration.DeclarationReportDTO> GetDeclarationReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL o_ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL o_IGenericLazyLoadingFrameDAL = null;
            // This DAL is used only to compute the total in the Count branch.
            IGenericFrameDAL o_GenericNhibernateFrameDAL = new GenericNhibernateFrameDAL();

            try
            {
                string strsql = "";
                o_IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (!Count)
                {
                    if (Type == 0)
                    {
                        // Any LOCKSTATUS outside 0 to 3 is shown as 'Amended', and
                        // CALCULATIONMETHOD 0 is shown as 'New' while every other value is 'Old'.
                        strsql = @"select
            a.DECLARATIONID as DeclarationId,
            a.EMPLOYEEID as EmployeeId,
            c.EMPLOYEECODE as EmployeeCode,
            c.EMPLOYEENAME as EmployeeName,
            c.PANNUMBER as PANNumber,
            e.DEPARTMENTCODE as DepartmentCode,
            e.DEPARTMENTNAME as DepartmentName,
            g.GCMNAME as Designation,
            case when a.LOCKSTATUS =0 then 'Draft'
                 when a.LOCKSTATUS =1 then 'Submitted'
                 when a.LOCKSTATUS =2 then 'Approved'
                 when a.LOCKSTATUS =3 then 'Locked'
                 else 'Amended' end as LockStatus,
                 case when a.CALCULATIONMETHOD =0 then 'New' else 'Old' end Regime,
            a.REMARKS as Remarks
            from TDECLARATION a,MEMPLOYEE c,MDEPARTMENT e,MGCM g
            where 1=1
            and a.EMPLOYEEID =c.EMPLOYEEID 
            and c.DEPARTMENTID =e.DEPARTMENTID 
            and c.DESIGNATIONID =g.GCMID
";

                    }
                    else
                    {
                        // Unlike the summary query, this CASE has no ELSE, so a LOCKSTATUS other
                        // than 0 to 4 yields NULL; Section is empty when TDSSECTIONDETAILID is -1.
                        strsql = @"select 
                 a.DECLARATIONID as DeclarationId,
                 a.EMPLOYEEID as EmployeeId,
                 c.EMPLOYEECODE as EmployeeCode,
                 c.EMPLOYEENAME as EmployeeName,
                 c.PANNUMBER as PANNumber,
                 case a.lockstatus 
                 when 0 then 'Draft'
                 when 1 then 'Submitted'
                 when 2 then 'Approved'
                 when 3 then 'Locked'
                 when 4 then 'Amended'  end LockStatus,
                 case when a.CALCULATIONMETHOD =0 then 'New' else 'Old' end Regime,
                 a.REMARKS as Remarks,
                 case b.DECLARATIONTYPE 
                 when 0 then 'Housing Loan'
                 when 1 then 'Leave Travel'
                 when 2 then 'House Rent Paid'
                 when 3 then 'Rental Income'
                 when 4 then 'Investment'
                 when 5 then 'Expenses'
                 when 6 then 'Other Income'
                 when 7 then 'Other Tax Paid' end Type,
                 case when e.TDSSECTIONDETAILID <> -1 then e.sectiondetail else '' end Section,
                 b.particulars as Particulars,
                 b.DECLAREDAMOUNT as DeclaredAmount,
                 b.APPROVEDAMOUNT as ApprovedAmount,
                 b.PRINCIPLE as Principle,
                 b.INTEREST as Interest,
                 b.rentreceived as RentReceived,
                 b.localtax as LocalTax,
                 b.standarddeduction as StandardDeduction,
                 b.netincome as NetIncome,
                 case b.DECLARATIONTYPE when  2 then case when b.ISMETRO =0 then 'Metro' else
                 'Non Metro' end else ''  end MetroNonmetro,
                 b.SlNo as SlNo,
                 b.DETAILREMARKS as DetailRemarks,
                 b.feedback as Feedback,
                 case when b.tdscontactid = -1 then '' else d.name end TDSName,
                 case when b.tdscontactid = -1 then '' else d.PAN end TDSPAN,
                 case when b.FromPeriod= '9999-12-31 00:00:00.000' then '' else Replace(convert(varchar(11),b.FromPeriod,106),' ','-') end FromPeriod,
                 case when b.ToPeriod= '9999-12-31 00:00:00.000' then '' else Replace(convert(varchar(11),b.ToPeriod,106),' ','-') end ToPeriod    
             from 
                 TDECLARATION a,
                 tdeclarationdetail b,
                 memployee c,
                 mtdscontact d,
                 mtdssectiondetail e
            where
                 a.DECLARATIONID = b.DECLARATIONID 
                 and a.employeeid = c.EMPLOYEEID 
                 and b.tdscontactid = d.tdscontactid
                 and b.tdssectiondetailid= e.tdssectiondetailid 
                 and c.employeeid <>-1
                 and
                 (
                  (b.DECLARATIONTYPE = 1 and DECLAREDAMOUNT <> 0  ) 
                     or (b.DECLARATIONTYPE <> 1)
                 )  
";

                    }

                }
                else
                {
                    // The count query uses the same tables and joins as the Type 0 summary, so
                    // with Count set the Type argument is ignored and the total matches summary
                    // rows, not detail rows.
                    strsql = @"select
            count(a.EMPLOYEEID) as EmployeeId
         from TDECLARATION a,MEMPLOYEE c,MDEPARTMENT e,MGCM g
            where 1=1
            and a.EMPLOYEEID =c.EMPLOYEEID 
            and c.DEPARTMENTID =e.DEPARTMENTID 
            and c.DESIGNATIONID =g.GCMID
";


                }
                // Filters are applied twice, first from the request's CriteriaDTO and then from
                // LoginDTO.UserCriteriaDTO, so a row must satisfy both sets of conditions.
                strsql = ApplyDeclarationReport(strsql, CriteriaDTO, LoginDTO);
                strsql = ApplyDeclarationReport(strsql, LoginDTO.UserCriteriaDTO, LoginDTO);
                if (!Count)
                {
                    // Both base queries already contain a WHERE clause, which is what lets the
                    // criteria helper append further conditions.
                    List<PayrollDAL.DTO.Declaration.DeclarationReportDTO> lstAllDetail = o_IGenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayrollDAL.DTO.Declaration.DeclarationReportDTO>(strsql, LoginDTO, FirstNumber, MaxResult
                                                                               , null);
                    // The count branch uses a separate DAL for the count and commits the lazy
                    // session opened above afterwards.
                    o_IGenericLazyLoadingFrameDAL.Commit();
                    return lstAllDetail;
                }
                else
                {

                    // The count is wrapped in a one-item list so both branches return the same
                    // type; the other fields of that DTO keep their default values.
                    List<DTO.Declaration.DeclarationReportDTO> CountList = new List<DTO.Declaration.DeclarationReportDTO>();
                    DTO.Declaration.DeclarationReportDTO o_DeclarationReportDTO = new DTO.Declaration.DeclarationReportDTO();
                    // The filtered query text is passed to TotalCountSql on the separate DAL,
                    // while the lazy session is still committed so it does not stay open.
                    int vcount = o_GenericNhibernateFrameDAL.TotalCountSql(strsql, LoginDTO, true);
                    o_IGenericLazyLoadingFrameDAL.Commit();
                    o_DeclarationReportDTO.NumberOfRecords = vcount;
                    CountList.Add(o_DeclarationReportDTO);

                    return CountList;
                }



            }
            catch (Exception ex)
            {
                if (o_IGenericLazyLoadingFrameDAL != null)
                {
                    // The rollback applies only to the lazy session; the counting DAL is not
                    // rolled back here.
                    o_IGenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                o_IGenericLazyLoadingFrameDAL = null;
                o_ICommonFunctionFrameDAL = null;
                o_GenericNhibernateFrameDAL = null;
            }
        }

        /// <summary>
        /// Maps report criteria to columns shared by all three report queries; PeriodFromDate and
        /// PeriodToDate both target SUBMITTEDON, so a date range filters on submission date.
        /// </summary>
        private string ApplyDeclarationReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL o_ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            if (CriteriaDTO != null)
            {
                string[,] CriteriaMapOrderFields = 
                                            { 
                                           { "OUId", "c.workouid" }
                                          ,{ "EmployeeId", "a.EMPLOYEEID" }
                                          ,{ "DepartmentId", "c.DepartmentId" }
                                          ,{ "DesignationId", "c.DesignationId" }
                                          ,{ "Status", "a.LOCKSTATUS" }
                                          ,{ "PeriodFromDate", "a.SUBMITTEDON" }
                                          ,{ "PeriodToDate", "a.SUBMITTEDON" }
                                          ,{ "PeriodId", "a.PeriodId" }
                                      };
                // The result is returned to the caller, which feeds it back in for the second pass
                // with the other criteria set.
                Sql = o_ICommonFunctionFrameDAL.ApplyCriteria(Sql, CriteriaMapOrderFields, CriteriaDTO, LoginDTO);

            }

            return Sql;
        }

        #endregion
    }
}

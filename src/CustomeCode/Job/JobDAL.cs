/*
 * Reads jobs for a picklist, narrowed by criteria that arrive as field name and value pairs.
 * GetSelectListJob first scans the criteria into local filter variables. It then passes the base
 * SQL through ApplyJobFilter and fills the period placeholder from the criteria or from the
 * login's work period. Last, it appends one condition for each supplied filter and runs the query.
 * ToIdList cuts status lists down to digits and commas before they enter the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.DTO.Job;
using System.Data;


namespace Evrenia.PayrollDAL.CustomeCode.Job
{
    public class JobDAL : IJobDAL
    {

        /// <summary>
        /// Returns jobs joined to their department, reporting employee and period; -1 or an empty
        /// string marks a filter that was not supplied.
        /// </summary>
        public IEnumerable<JobPicklistDTO> GetSelectListJob(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
               
                int _jobid = -1;
                int _biztransactiontypeid = -1;
                string _jobnumber = "";
                string _tosearch = "";
                string _jobstatus = "";
                int _periodid = -1;

                if (CriteriaDTO != null)
                {
                    // Every attribute in every section is tested against each name in lower case,
                    // and a repeated name keeps its last value; Convert.ToInt32 throws
                    // FormatException on non-numeric text for the id fields, and the catch
                    // rethrows it.
                    for (int a = 0; a < CriteriaDTO.SectionCriteriaList.Count; a++)
                    {
                        for (int b = 0; b < CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList.Count; b++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "jobid")
                            {
                                _jobid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "tosearch")
                            {
                                _tosearch = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "jobnumber")
                            {
                                _jobnumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "biztransactiontypeid")
                            {
                                _biztransactiontypeid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "jobstatus")
                            {
                                _jobstatus = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "periodid")
                            {
                                _periodid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                        }
                    }
                }

                string Sql = "";
                GenericFrameDAL =
                new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                Sql = @"SELECT JOB.JOBID AS JobId,
               JOB.JOBNUMBER AS JobNumber,
               JOB.TITLE AS JobTitle,
               JOB.DESCRIPTION AS JobDescription,
               JOB.DEPARTMENTID AS DepartmentId,
               DEP.DEPARTMENTCODE AS DepartmentCode,
               DEP.DEPARTMENTNAME AS DepartmentName,
               JOB.REPORTINGTOEMPLOYEEID AS ReportingToEmployeeId,
               EMP.EMPLOYEECODE AS ReportingToEmployeeCode,
               EMP.EMPLOYEENAME AS ReportingToEmployeeName
             FROM 
               TJOB JOB,MDEPARTMENT DEP,MEMPLOYEE EMP,MPERIOD Period 
             WHERE 
               JOB.DEPARTMENTID = DEP.DEPARTMENTID 
               AND JOB.REPORTINGTOEMPLOYEEID = EMP.EMPLOYEEID 
               and JOB.PERIODID = Period.PERIODID 
               and Period.PERIODID in (:periodid)
";

                // Criteria are applied before the placeholder is filled and before the conditions
                // below are appended, so ApplyCriteria receives text that still contains
                // :periodid.
                Sql = ApplyJobFilter(Sql, CriteriaDTO, LoginDTO);

                // With no periodid criterion, the login's work period fills the placeholder, so
                // WorkPeriodId 7 gives 'in (7)'; the Replace that follows then finds nothing to
                // change.
                if (_periodid == -1) Sql = Sql.Replace(":periodid", LoginDTO.WorkPeriodId.ToString() ?? "");


                // When a periodid criterion was given, this fills the placeholder, so periodid 3
                // gives 'in (3)'.
                Sql = Sql.Replace(":periodid", _periodid.ToString() ?? "");

                string[] Fields = { "PeriodId" };
                object[] Values = { _periodid };

                Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, Fields, Values);


                // Each condition below is appended only when its filter was supplied; the id
                // filters are ints, so only number text is concatenated.
                if (_jobid != -1)
                {
                    Sql = Sql + " and JOB.JOBID = " + _jobid;
                }
                if (_biztransactiontypeid != -1)
                {
                    Sql = Sql + " and JOB.BizTransactionTypeId = " + _biztransactiontypeid;
                }
                if (_tosearch != "")
                {
                    // Doubling single quotes keeps the term inside the LIKE literal, so O'Neil
                    // becomes O''Neil; the term then matches anywhere in any of seven columns.
                    string SearchText = _tosearch.Replace("'", "''");
                    Sql = Sql + " and ( (JOB.JOBNUMBER like'%" + SearchText + "%')  OR (JOB.TITLE like'%" + SearchText + "%') OR (JOB.DESCRIPTION like'%" + SearchText + "%')  OR (DEP.DEPARTMENTCODE like'%" + SearchText + "%') OR (DEP.DEPARTMENTNAME like'%" + SearchText + "%') OR (EMP.EMPLOYEECODE like'%" + SearchText + "%') OR (EMP.EMPLOYEENAME like'%" + SearchText + "%') )";
                }
                if (_jobstatus != "")
                {
                    // Status values pass through ToIdList, so '1, 2' becomes '1,2' inside the IN
                    // list.
                    Sql = Sql + " and JOB.JOBSTATUS IN(" + ToIdList(_jobstatus) + ")";
                }

                if (_periodid != -1)
                {
                    // A supplied period also narrows JOB.PERIODID directly, on top of the IN
                    // filter in the base query.
                    Sql = Sql + " and JOB.PERIODID = " + _periodid;
                }

                // The cast needs the returned enumerable to be a List<JobPicklistDTO> at run time;
                // any other type throws InvalidCastException.
                IEnumerable<JobPicklistDTO> JobList =
                    (List<JobPicklistDTO>)GenericFrameDAL.ExceuteSelectQueryEnum<JobPicklistDTO>(Sql, LoginDTO, -1, -1, null);

                return JobList;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }

        }

        /// <summary>
        /// Adds the caller's criteria to Sql through ApplyCriteria, with SearchQualifier pairing
        /// Status with the column JOB.Status; a null CriteriaDTO returns Sql unchanged.
        /// </summary>
        public string ApplyJobFilter(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] SearchQualifier = { { "Status", "JOB.Status" } };
                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, SearchQualifier, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Keeps only digits and commas, treating null as empty; other separators are dropped
        /// rather than turned into commas, so '1;2' gives '12'.
        /// </summary>
        private static string ToIdList(string Value)
        {
            return new string((Value ?? "").Where(c => char.IsDigit(c) || c == ',').ToArray());
        }
    }
}

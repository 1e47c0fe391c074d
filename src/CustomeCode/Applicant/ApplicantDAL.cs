/*
 * Builds SQL text for applicant look-ups and three recruitment reports, runs it through the
 * framework's lazy-loading NHibernate data access object, and returns the rows as DTO lists. Each
 * public method reads a CriteriaDTO in one of two ways: it scans the sections for known field
 * names, or it passes a table of UI field names and SQL columns to ApplyCriteria. It then appends
 * the filters to a base query whose WHERE clause is already open. The report methods take a Count
 * flag: false runs a paged query and commits, true returns one DTO holding only NumberOfRecords.
 * Id lists taken from criteria pass through SanitizeIdList before they are joined into IN clauses.
 */
using Evrenia.FrameworkDAL;

namespace Evrenia.PayrollDAL.CustomeCode.Applicant
{

    using System;
    using System.Collections.Generic;

    using Evrenia.FrameworkDAL.GenericClassDAL;
    using Evrenia.FrameworkDAL.DTO.Login;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
    using Evrenia.FrameworkDAL.DTO.Criteria;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass;

    using Evrenia.PayrollDAL.DTO.Applicant;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
    using Evrenia.FrameworkDAL.DTO.DBObject;
    using Evrenia.PayrollDAL.Query;
    using System.Collections;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
    using Evrenia.PayrollDAL.DTO.Selection;

    /// <summary>
    /// Implements IApplicantDAL and has no fields. Every method creates its own framework helper
    /// objects for each call and clears the references in finally, so calls share no state.
    /// </summary>
    public class ApplicantDAL:IApplicantDAL
    {

        //-------------------------------------------------------------------------------------------------------

        #region IApplicantDAL

        /// <summary>
        /// Get SelectList Applicant List
        /// </summary>
        /// <param name="CriteriaDTO">CriteriaDTO</param>
        /// <param name="LoginDTO">LoginDTO</param>
        /// <returns>List ApplicantPicklistDTO</returns>
        public List<ApplicantPicklistDTO> GetSelectListApplicant(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // This object is assigned only after the criteria are parsed, so a non-numeric
            // criteria value throws before any data access object exists.
            IGenericLazyLoadingFrameDAL genericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                #region Criteria
                // Sentinel values mean "not supplied": -1 for the integer filters and an empty
                // string for the text filters. Each filter below is appended only when its
                // variable differs from its sentinel, so a caller cannot filter on applicant id -1
                // or status -1.
                int ApplicantId = -1;
                string ToSearch = "";
                int ApplicantStatus = -1;
                string JobId = "";
                string FirstName = "";                
                // Type selects the base query. -1, the default, lists all applicants that have a
                // data source row. 0 lists only applicants with no selection row for the job they
                // applied to. Any other value throws further down.
                int Type = -1;
                // A null CriteriaDTO leaves every sentinel in place, so the base query runs with
                // no extra filters.
                if (CriteriaDTO != null)
                {
                    // Every attribute in every section is scanned, and field names are compared in
                    // lower case, so "JobId" and "JOBID" both match. When a name appears more than
                    // once, the last one wins. Convert.ToInt32 throws FormatException on
                    // non-numeric text, and that exception reaches the caller.
                    for (int sectionCount = 0; sectionCount < CriteriaDTO.SectionCriteriaList.Count; sectionCount++)
                    {
                        for (int attributeCount = 0; attributeCount < CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList.Count; attributeCount++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldName.ToLower() == "applicantid")
                            {
                                // Parsed as a single integer. A value such as "12" becomes 12, and
                                // "12,13" throws during conversion.
                                ApplicantId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldName.ToLower() == "tosearch")
                            {
                                ToSearch = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldName.ToLower() == "applicantstatus")
                            {
                                // Compared below against the raw APPLICANTSTATUS column, so the
                                // caller passes the stored numeric code.
                                ApplicantStatus = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldName.ToLower() == "jobid")
                            {
                                // Kept as a string because the value may hold several
                                // comma-separated job ids. It is cleaned later by SanitizeIdList.
                                JobId = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldName.ToLower() == "firstname")
                            {
                                // Stored as text and later matched as a substring of the
                                // applicant's name or mail id.
                                FirstName = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldValue);
                            }                          
                            if (CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldName.ToLower() == "type")
                            {
                                // Read here and checked below, after the data access object has
                                // been created.
                                Type = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldValue);
                            }
                        }
                    }
                }
                #endregion

                string Sql = "";
                // Created before the Type check, so an unsupported Type throws after this object
                // exists but before any query is sent.
                genericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false, true);

                // The base query joins each applicant to its data source row in MGCM with an inner
                // join, so applicants whose DATASOURCEID has no MGCM row never appear. The text
                // ends inside the WHERE clause, so every filter below can start with " and".
                if (Type == -1)
                {
                    Sql = @"Select app.APPLICANTID as ApplicantId,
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
                }
                else if (Type == 0)
                {
                    // Left-joins TSELECTION on the applicant's own JOBID and APPLICANTID and keeps
                    // only the rows where nothing matched (ts.APPLICANTID is null). The result is
                    // applicants who are not yet in selection for the job they applied to.
                    Sql = @"Select app.APPLICANTID as ApplicantId,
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
                }
                else
                {
                    // Thrown inside the try block, so it reaches the caller through the catch
                    // block's rethrow.
                    throw new MethodNotAllowedException("Type does not supported..");
                }

               
                // The integer is formatted with ToString, so only digits and an optional minus
                // sign enter the text. For example, ApplicantId 42 appends " and app.ApplicantId =
                // 42".
                if (ApplicantId != -1)
                {
                    Sql += " and app.ApplicantId = " + ApplicantId.ToString();
                }

                if (ToSearch != "")
                {
                    // Doubling single quotes keeps the search text inside the SQL string literal.
                    // For example, O'Neil becomes O''Neil, which the server reads back as O'Neil.
                    ToSearch = ToSearch.Replace("'", "''");
                    // The OR terms sit inside one pair of parentheses so that they act as a single
                    // condition next to the other AND filters. The text may match anywhere inside
                    // eight applicant and data-source columns.
                    Sql += " and ( (app.APPLICANTNAME like'%" + ToSearch + "%')  OR (app.MAILID like'%" + ToSearch + "%') OR (app.TOTALEXPERIENCE like'%" + ToSearch + "%')  OR (app.RELAVENTEXPERIENCE like'%" + ToSearch + "%') OR (dsource.GCMCODE like'%" + ToSearch + "%') OR (dsource.GCMNAME like'%" + ToSearch + "%') OR (app.MOBILE like'%" + ToSearch + "%') OR (app.ALTERNATEMOBILE like'%" + ToSearch + "%'))";
                }

                // Filters on the stored status code exactly as supplied.
                if (ApplicantStatus != -1)
                {
                    Sql += " and app.ApplicantStatus = " + ApplicantStatus.ToString();
                }
                // JobId may list several ids separated by commas. For example, " 5, x ,7" is
                // reduced to "5,7". With Type 0 it becomes "-1,5,7" and produces " and app.JobId
                // in( -1,5,7)". If no entry parses, SanitizeIdList returns "-1", and Type 0 then
                // gives "-1,-1".
                if (JobId != "")
                {
                    JobId = SanitizeIdList(JobId);
                    // For Type 0 the id -1 is always added to the list, so applicants whose JobId
                    // is -1 pass this filter along with those of the requested jobs.
                    if (Type == 0)
                    {
                        JobId = "-1," + JobId;
                    }
                    Sql += " and app.JobId in( " + JobId + ")";
                }
                if (FirstName != "")
                {
                    // Uses the same quote doubling as ToSearch. This filter checks the name and
                    // mail id only, and it is added alongside ToSearch when both are given.
                    FirstName = FirstName.Replace("'", "''");
                    Sql += " and ( (app.APPLICANTNAME like'%" + FirstName + "%')  OR (app.MAILID like'%" + FirstName + "%') )";
                }
              
               // Runs the finished SQL once and returns the list as produced. There is no ORDER BY
               // and no further filtering in C#, so row order is whatever the server returns.
               List<ApplicantPicklistDTO> ApplicantListDTO = genericLazyLoadingFrameDAL.ExceuteSelectQuery<ApplicantPicklistDTO>(Sql, LoginDTO);
                return ApplicantListDTO;
            }
            catch (Exception exception)
            {
                // Rethrows. Unlike the report methods, this method calls neither Commit nor
                // Rollback.
                throw exception;
            }
            finally
            {
                // Only clears the local references.
                genericLazyLoadingFrameDAL = null;
                commonFunctionFrameDAL = null;
            }
        }


        // GetSearchAndAddApplicant 
        public List<SelectionDTO> GetSearchAndAddApplicant(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Like GetSelectListApplicant, this object is created only after the criteria scan, so
            // criteria conversion errors surface before any data access object is built.
            IGenericLazyLoadingFrameDAL genericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                #region
                // Here jobid is parsed as a single integer, unlike GetSelectListApplicant where it
                // is a list. applicantid is kept as a comma-separated string.
                int JobId = -1;
                string ApplicantIds = "";
                // typecrt has the same meaning as Type in GetSelectListApplicant: -1 for all
                // candidates, 0 for those with no selection for their own job.
                int typecrt = -1;
                 
                if (CriteriaDTO != null)
                {
                    // Uses the same case-insensitive, last-one-wins scan as
                    // GetSelectListApplicant. A null CriteriaDTO leaves all three defaults in
                    // place.
                    for (int sectionCount = 0; sectionCount < CriteriaDTO.SectionCriteriaList.Count; sectionCount++)
                    {
                        for (int attributeCount = 0; attributeCount < CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList.Count; attributeCount++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldName.ToLower() == "jobid")
                            {
                                JobId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldName.ToLower() == "applicantid")
                            {
                                ApplicantIds = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldValue);
                                 
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldName.ToLower() == "type")
                            {
                                typecrt = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[sectionCount].AttributesCriteriaList[attributeCount].FieldValue);
                            }

                        }
                    }
                }
                #endregion
                string Sql = "";
                genericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // The query is sent as a T-SQL batch. A local variable holds the job id so that
                // the SELECT can refer to it in several joins and in the WHERE clause.
                Sql = "declare @jobid int\r\n";
                // A missing job id sets the variable to -1. The WHERE clause then requires a TJOB
                // row with jobid -1.
                if (JobId != -1)
                {
                    Sql += " set @Jobid =" + JobId.ToString() + "\r\n";
                }
                else
                {
                    Sql += " set @Jobid = -1\r\n";
                }
                // Both base queries use CROSS APPLY on the job's first work-type step (SLNO=1). If
                // @jobid matches no job, or the job's selection process has no SLNO=1 detail, the
                // query returns no rows at all, not rows with empty job columns.
                if (typecrt == -1)
                {
                    // Returns one SelectionDTO per applicant other than id -1 for the requested
                    // job. Values come from the applicant's TSELECTION row for @jobid if there is
                    // one. Otherwise defaults apply: SelectionId 0, SelectionStatus 99, ids -1,
                    // codes 'NONE' and version 1. Stage and step come from the existing selection,
                    // or from the first work-type detail when there is no selection. Columns with
                    // no source here, such as Score and EmployeeId, are filled with constants.
                    Sql += @"Select 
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

                }
                else if (typecrt == 0)
                {
                    // Same as the typecrt -1 query, plus a second outer join on TSELECTION keyed
                    // on the applicant's own JOBID. The test "ts.APPLICANTID is null" keeps only
                    // applicants with no such selection, whatever their selection for @jobid
                    // (joined as sel) may be.
                    Sql += @"Select 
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
                }
                else
                {
                    // Any typecrt other than -1 or 0 throws before the query runs.
                    throw new MethodNotAllowedException("Type Not supported..");
                }


                // Limits the output to the listed applicants. For example, "4, 9" gives " and
                // app.ApplicantId IN ( 4,9)". If nothing in the list parses, the clause becomes IN
                // ( -1). The base query already excludes applicant -1, so the result is empty
                // rather than unfiltered.
                if (ApplicantIds != "")
                {
                    Sql += " and app.ApplicantId IN ( " + SanitizeIdList(ApplicantIds) + ")";
                }


                // Executed as a single batch, so the DECLARE and SET run in the same call as the
                // SELECT that reads @jobid.
                List<SelectionDTO> ApplicantSelections = genericLazyLoadingFrameDAL.ExceuteSelectQuery<SelectionDTO>(Sql, LoginDTO);
                return ApplicantSelections;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                genericLazyLoadingFrameDAL = null;
                commonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Turns a comma-separated id string into canonical integers. Each piece is trimmed and
        /// parsed with int.TryParse. Pieces that fail are dropped, including empty ones and values
        /// outside the Int32 range. The rest are written back with ToString. For example, " 7,
        /// 007,abc,,12" becomes "7,7,12", and duplicates are kept. Split is called directly on Ids,
        /// so Ids must not be null.
        /// </summary>
        private static string SanitizeIdList(string Ids)
        {
            List<string> validIds = new List<string>();
            foreach (string id in Ids.Split(','))
            {
                int value;
                if (int.TryParse(id.Trim(), out value))
                {
                    validIds.Add(value.ToString());
                }
            }
            // Returns "-1" rather than an empty string, so an IN clause built from the result is
            // never "IN ()", which is not valid SQL.
            return validIds.Count > 0 ? string.Join(",", validIds) : "-1";
        }

        /// <summary>
        /// Runs the applicant detail report. FirstNumber and MaxResult apply only to the paged
        /// query. With Count true they are ignored, and the result is a one-element list whose
        /// NumberOfRecords holds the total.
        /// </summary>
        public List<ApplicantReportDTO> GetApplicantReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL genericLazyLoadingFrameDAL = null;
            // This non-lazy framework object is used only on the count path.
            IGenericFrameDAL genericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {

                string Sql = "";
                // Constructed with a different third argument than the two look-up methods above,
                // which pass true.
                genericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);


                // Every lookup table is inner-joined (comma join). An applicant appears only if
                // all of these resolve: its job, data source, nationality, religion, caste and job
                // designation, plus the city, state and location of both its present and permanent
                // addresses. CASE turns coded columns into text. For the authentication and yes/no
                // flags, a stored 0 reads as 'YES' or 'Yes'. The text ends inside the WHERE clause
                // so that criteria can be appended.
                Sql = @"select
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


                // The request's filters are applied first, then those from
                // LoginDTO.UserCriteriaDTO. Both pass through the same mapping, so the user's own
                // criteria are added to whatever the request asked for.
                Sql = ApplyApplicantReport(Sql, CriteriaDTO, LoginDTO);


                // LoginDTO is dereferenced here, so it must not be null. A null UserCriteriaDTO is
                // acceptable, because ApplyApplicantReport then returns the SQL unchanged.
                Sql = this.ApplyApplicantReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
              
                if (Count == false)
                {
                    // Paged execution. Commit runs only after the list has been read. An exception
                    // goes to the catch block, which rolls back.
                    List<ApplicantReportDTO> ApplicantList = genericLazyLoadingFrameDAL.ExceuteSelectQuery<ApplicantReportDTO>(Sql, LoginDTO, FirstNumber, MaxResult);

                    genericLazyLoadingFrameDAL.Commit();
                    return ApplicantList;
                }
                else
                {
                    // The count result is returned as a list so that both paths share one return
                    // type. Only NumberOfRecords is set on its single element.
                    List<ApplicantReportDTO> ApplicantList = new List<ApplicantReportDTO>();
                    ApplicantReportDTO single = new ApplicantReportDTO();
                    // Counts over the same filtered SQL, so the total matches the rows the paged
                    // call can return across all pages. The third argument is false here but true
                    // in the other two reports.
                    Int32 cnt = genericFrameDAL.TotalCountSql(Sql, LoginDTO, false);
                    single.NumberOfRecords = Convert.ToInt64(cnt);
                    ApplicantList.Add(single);
                    return ApplicantList;
                }
               
               
            }
            catch (Exception exception)
            {
                // The variable is still null if its constructor threw, so it is checked before
                // Rollback.
                if (genericLazyLoadingFrameDAL != null)
                {
                    genericLazyLoadingFrameDAL.Rollback();
                }
                // The exception is rethrown after the rollback, so callers see the original
                // failure.
                throw exception;
            }
            finally
            {
                genericLazyLoadingFrameDAL = null;
                commonFunctionFrameDAL = null;
                genericFrameDAL = null;
            }
        }

        /// <summary>
        /// Appends the caller's criteria to the applicant report query. The table pairs each
        /// criteria field name sent by the UI with the SQL column it filters. The aliases a
        /// (TAPPLICANT) and b (TJOB) must match the FROM clause in GetApplicantReport. A null
        /// CriteriaDTO returns the SQL unchanged.
        /// </summary>
        public string ApplyApplicantReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Adding a filter means adding a row here whose column exists in the report
                    // query. OUId and JOBId filter on job columns, not applicant columns.
                    string[,] CriteriaUIAndDR = new string[,] {

                    {"OUId", "b.OUId" },
                    {"ApplicantId", "a.APPLICANTID" },
                    {"JOBId", "b.JOBId" },
                    {"ApplicantStatus", "a.APPLICANTSTATUS" },
                    {"ApplicantIsMailAuthenticated", "a.ISMAILAUTHENTICATED" },                   
                    {"ApplicantIsMobileAuthenticated", "a.ISMOBILEAUTHENTICATED" }  ,
                    {"ApplicantRelocateType", "a.RELOCATETYPE" },
                    {"MaritalStatus", "a.MARITALSTATUS" },
                    {"IsHandicapped", "a.IsHandicapped" },
                    {"WillingToRelocate", "a.WillingToRelocate" },
                    {"WillingToWork", "a.WILLINGTOWORK" },
                    
                    
                };
                    // ApplyCriteria receives the SQL, this mapping and both DTOs, and its return
                    // value replaces Sql.
                    Sql = commonFunctionFrameDAL.ApplyCriteria(Sql, CriteriaUIAndDR, CriteriaDTO, LoginDTO);


                }
                return Sql;
            }
            catch (Exception exception)
            {
                // Rethrows, so a mapping failure aborts the calling report before any query runs.
                throw exception;
            }
            finally
            {
                commonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Job-versus-applicant report: one row per TSELECTION row, with job, applicant, workflow
        /// stage and step, task and latest action details added. Count false returns a page. Count
        /// true returns the total in NumberOfRecords.
        /// </summary>
        public List<JOBVSApplicantReportDTO> GetJOBVsApplicant(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL genericLazyLoadingFrameDAL = null;
            IGenericFrameDAL genericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {

                string Sql = "";
                genericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // Unlike GetApplicantReport, the count path uses its own COUNT(*) query instead of
                // the full select. Its FROM and WHERE clauses must stay the same as the detail
                // query's, or the total will not match the pages.
                if (Count == false)
                {
                    // The MWORKTYPEDETAIL join matches the selection's current stage and step, so
                    // w is the workflow detail the selection is currently at. OUTER APPLY then
                    // takes the newest TACTIONDETAIL (highest ACTIONDETAILID) for that detail and
                    // selection. EmployeeCode and EmployeeName are chosen in this order: the
                    // task's assignee, then the person on the latest action, then the selection's
                    // own employee. The comma joins after the outer joins make the department,
                    // lookup, applicant, manager and address rows mandatory.
                    Sql = @"Select  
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
                }
                else
                {
                    // Uses the same FROM and WHERE clauses as the detail query, with the select
                    // list reduced to count(*).
                    Sql = @"select
            count(*)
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
                }

                // Criteria are appended after the WHERE clause of whichever query was chosen: the
                // request's filters first, then the user's.
                Sql = ApplyJOBVsApplicantReport(Sql, CriteriaDTO, LoginDTO);


                // LoginDTO must not be null here either. A null UserCriteriaDTO leaves the SQL
                // unchanged.
                Sql = ApplyJOBVsApplicantReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                if (Count == false)
                {
                    // The page is read and then committed. The lazy object was created with the
                    // same constructor arguments as in GetApplicantReport.
                    List<JOBVSApplicantReportDTO> ApplicantList = genericLazyLoadingFrameDAL.ExceuteSelectQuery<JOBVSApplicantReportDTO>(Sql, LoginDTO, FirstNumber, MaxResult);

                    genericLazyLoadingFrameDAL.Commit();
                    return ApplicantList;
                }
                else
                {
                    List<JOBVSApplicantReportDTO> ApplicantList = new List<JOBVSApplicantReportDTO>();
                    JOBVSApplicantReportDTO single = new JOBVSApplicantReportDTO();
                    // Passes true as the third argument, unlike GetApplicantReport. The SQL here
                    // is already a count(*) query.
                    Int32 cnt = genericFrameDAL.TotalCountSql(Sql, LoginDTO, true);
                    single.NumberOfRecords = Convert.ToInt64(cnt);
                    ApplicantList.Add(single);
                    return ApplicantList;
                }


            }
            catch (Exception exception)
            {
                // The rollback runs only if the lazy object was constructed. The method then
                // rethrows.
                if (genericLazyLoadingFrameDAL != null)
                {
                    genericLazyLoadingFrameDAL.Rollback();
                }
                throw exception;
            }
            finally
            {
                genericLazyLoadingFrameDAL = null;
                commonFunctionFrameDAL = null;
                genericFrameDAL = null;
            }
        }

        /// <summary>
        /// Mapping for the job-versus-applicant report, using that query's aliases: a is
        /// TSELECTION, b is TJOB, c is TAPPLICANT and emp is the selection's employee.
        /// PeriodFromDate and PeriodToDate both point at b.jobdate, so any date range applies to
        /// the job date. ApplicantStatus filters on the applicant's own status column, while
        /// SelectionStatus filters on the selection row.
        /// </summary>
        public string ApplyJOBVsApplicantReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] CriteriaUIAndDR = new string[,] {
                    {"OUId", "b.OUId" },
                    {"ApplicantId", "a.APPLICANTID" },
                    {"JOBId", "a.JOBID" },
                    {"ApplicantStatus", "c.APPLICANTSTATUS" },
                    { "PeriodFromDate","b.jobdate"},
                    {"PeriodToDate","b.jobdate" },
                    {"JobStatus", "b.JOBSTATUS" },
                    {"SelectionStatus", "a.SelectionStatus" },
                    {"InchargeId", "b.HRINCHARGEID" },
                    {"EmployeeId", "emp.EMPLOYEEID" } 
                };
                    Sql = commonFunctionFrameDAL.ApplyCriteria(Sql, CriteriaUIAndDR, CriteriaDTO, LoginDTO);


                }
                return Sql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                commonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Builds the selection status report: one row per TSELECTION row, with the details of one
        /// workflow step attached. In the paged case it also fills each applicant's add-on field
        /// values from TAPPLICANTADDON.
        /// </summary>
        public List<JobVsApplicantSelectionStatusReportDTO> GetJobVsApplicantSelectionStatusReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL genericLazyLoadingFrameDAL = null;
            IGenericFrameDAL genericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {

                string Sql = "";
                genericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // The detail path and the count path use different SQL and different criteria
                // mappings. The count SQL comes from ApplicantQueryBuilder.
                if (Count == false)
                {
                    // The outer query reads each selection with its job (bbb) and applicant (ccc).
                    // OUTER APPLY runs the inner select for that applicant and job, correlated
                    // through a.APPLICANTID=ccc.APPLICANTID and j.Jobid=bbb.Jobid. It keeps only
                    // workflow steps whose latest action detail has a nonzero SUCCESSSTATUS. The
                    // string stops in the middle of the inner WHERE, and the closing text is
                    // appended next. The inner columns come out through sub.*.
                    Sql = @"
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
                    // This ORDER BY belongs to the inner select, so TOP(1) picks the qualifying
                    // step with the highest SLNO. For example, with qualifying steps SLNO 1, 2 and
                    // 4, the row for step 4 is returned. FromTaskName in that row shows where
                    // TaskName came from: 2 for a task, 1 for action remarks, 0 for the activity
                    // name.
                    Sql += " order by c.SLNO desc\r\n";
                    // Closes the OUTER APPLY as alias sub and opens the outer WHERE. Criteria
                    // appended after this point filter on the outer aliases bbb, ccc and sel,
                    // which is why this report's mapping uses them. Selections for job -1 are
                    // excluded.
                    Sql += ") sub\r\nwhere 1=1\r\nand sel.JOBID<>-1\r\n";
                    // Must run after the closing text above. If appended before it, the conditions
                    // would follow the inner ORDER BY.
                    Sql = ApplyJobVsApplicantSelectionStatusReport(Sql, CriteriaDTO, LoginDTO);


                    Sql = ApplyJobVsApplicantSelectionStatusReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    // Added last, after all criteria, because ORDER BY must end the statement.
                    // Rows are ordered by job number, then applicant name.
                    Sql += "\r\n order by bbb.JOBNUMBER,ccc.APPLICANTNAME \r\n";

                }
                else
                {
                    // The count SQL is a shared constant. Its mapping uses the aliases j, a and s,
                    // so the constant's text must expose those aliases. Here too, PeriodFromDate
                    // and PeriodToDate both map to the job date.
                    Sql = ApplicantQueryBuilder.GET_JOB_VS_APPLICANT_SELECTION_STATUS_COUNT;
                    Sql = ApplyJobVsApplicantSelectionStatusReportCount(Sql, CriteriaDTO, LoginDTO);


                    Sql = ApplyJobVsApplicantSelectionStatusReportCount(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                }

                if (Count == false)
                {
                    // Paging is applied to the ordered outer query. Only the applicants on this
                    // page are used for the add-on lookup below.
                    List<JobVsApplicantSelectionStatusReportDTO> ApplicantList = genericLazyLoadingFrameDAL.ExceuteSelectQuery<JobVsApplicantSelectionStatusReportDTO>(Sql, LoginDTO, FirstNumber, MaxResult);


                    // Add-on fields: the names are read from Maddonfields for one fixed entity id.
                    // The matching columns are then read from TAPPLICANTADDON for this page's
                    // applicants only.
                    string Sql2 = "";
                    string fields = "";
                    Sql2 = "Select fieldname as DBObjectFieldsName  from Maddonfields where  entityid=-1398719511";
                    // The field names returned are used unchanged as column names of
                    // TAPPLICANTADDON in the second query.
                    IList<DBObjectFieldsDTO> DBObjectFieldsDTOList = genericLazyLoadingFrameDAL.ExceuteSelectQuery<DBObjectFieldsDTO>(Sql2, LoginDTO);
                    List<ApplicantAddonObjectTypeDTO> ApplicantAddonObjectTypeDTOs = new List<ApplicantAddonObjectTypeDTO>();


                    // Builds the column list and the per-field DTO list in the same order. That
                    // shared order is what lets element i+1 of each result row be paired with
                    // field i later. For example, fields Skill and Shift give "a.Skill,a.Shift"
                    // with no trailing comma.
                    for (int SingleField = 0; SingleField < DBObjectFieldsDTOList.Count; SingleField++)
                    {
                        if (SingleField == (DBObjectFieldsDTOList.Count - 1))
                        {
                            fields = fields + "a." + DBObjectFieldsDTOList[SingleField].DBObjectFieldsName;
                        }
                        else
                        {
                            fields = fields + "a." + DBObjectFieldsDTOList[SingleField].DBObjectFieldsName + ",";
                        }
                        ApplicantAddonObjectTypeDTO ApplicantAddonObjectTypeDTO = new ApplicantAddonObjectTypeDTO();
                        ApplicantAddonObjectTypeDTO.FieldName = DBObjectFieldsDTOList[SingleField].DBObjectFieldsName;
                        ApplicantAddonObjectTypeDTOs.Add(ApplicantAddonObjectTypeDTO);
                    }
                    // If no add-on fields are defined, nothing more is read and the page is
                    // returned without add-on details.
                    if (fields != "")
                    {
                        // The leading comma lets the list follow "a.APPLICANTID as ApplicantId"
                        // directly in the SELECT.
                        fields = "," + fields;
                        IList ListResult = null;
                        Sql = @"Select a.APPLICANTID as ApplicantId  :fields       
              from 
               TAPPLICANTADDON a             
              where 1=1
         
";
                        // ChangedByNamedParam receives the column list for the :fields
                        // placeholder. The result reads, for example, "Select a.APPLICANTID as
                        // ApplicantId ,a.Skill,a.Shift from TAPPLICANTADDON a where 1=1".
                        Sql = commonFunctionFrameDAL.ChangedByNamedParam(Sql, new string[] { "fields", "ouid" }, new object[] { fields, LoginDTO.WorkOUId });
                        // Limits the read to the ids from the current page, run through
                        // SanitizeIdList. An empty page gives "in (-1)".
                        Sql += " and a.APPLICANTID in (" + SanitizeIdList(string.Join(",", ApplicantList.ConvertAll(x => Convert.ToString(x.ApplicantId)))) + ")";

                        // The add-on rows are read in the same session, limited to the
                        // applicants of the main page.
                        ListResult = genericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession(Sql,
                                                                              LoginDTO,
                                                                              0,
                                                                              int.MaxValue);
                        // The nested loops pair each applicant on the page with the first add-on
                        // row whose id matches. Every row is re-serialized for each applicant it
                        // is compared against.
                        if (ApplicantAddonObjectTypeDTOs.Count > 0)
                        {
                            for (int SingleApplicant = 0; SingleApplicant < ApplicantList.Count; SingleApplicant++)
                            {
                                for (int Singleresult = 0; Singleresult < ListResult.Count; Singleresult++)
                                {
                                    // Each column value of the result row is serialized to
                                    // JSON on its own. Element 0 is
                                    // APPLICANTID, and element i+1 is the i-th add-on field, in
                                    // the order it was added to the list.
                                    object resultRow = ListResult[Singleresult];
                                    // The whole row is serialized as well. That text, with
                                    // brackets removed and split on commas, is used only when the
                                    // row is not an object array.
                                    var rowJson = commonFunctionFrameDAL.SerializeJson(resultRow);
                                    rowJson = rowJson.Replace("[", "");
                                    rowJson = rowJson.Replace("]", "");
                                    object[] row = resultRow as object[];
                                    // If the row is an object array, each element is serialized on
                                    // its own. Otherwise the comma-split text of the whole row is
                                    // used.
                                    string[] listResultArray = row != null ? Array.ConvertAll(row, v => commonFunctionFrameDAL.SerializeJson(v)) : rowJson.Split(',');
                                    // Element 0 is the serialized id, for example "15".
                                    // Convert.ToInt32 parses it, and a non-numeric value there
                                    // throws, which sends the method to the rollback path.
                                    string id = listResultArray[0];

                                    if (Convert.ToInt32(id) == ApplicantList[SingleApplicant].ApplicantId)
                                    {
                                        List<ApplicantAddonDetailDTO> ApplicantAddonDetailDTOs = new List<ApplicantAddonDetailDTO>();
                                        for (int SingleAddonField = 0; SingleAddonField < ApplicantAddonObjectTypeDTOs.Count; SingleAddonField++)
                                        {
                                            // Quotes left over from JSON strings are stripped, so
                                            // the serialized string value "Night" is stored as
                                            // Night and the number 3 as 3.
                                            string objresult = listResultArray[SingleAddonField + 1];
                                            objresult = objresult.Replace("\"", "");
                                            ApplicantAddonDetailDTO ApplicantAddonDetailDTO = new ApplicantAddonDetailDTO();
                                            ApplicantAddonDetailDTO.FieldName = ApplicantAddonObjectTypeDTOs[SingleAddonField].FieldName;
                                            ApplicantAddonDetailDTO.FieldValue = objresult;
                                            ApplicantAddonDetailDTO.ApplicantId = ApplicantList[SingleApplicant].ApplicantId;
                                            ApplicantAddonDetailDTOs.Add(ApplicantAddonDetailDTO);
                                        }
                                        // Replaces the applicant's add-on list. Applicants with no
                                        // matching row keep whatever the query mapping left in
                                        // that property.
                                        ApplicantList[SingleApplicant].ApplicantAddonDetailDTOs = ApplicantAddonDetailDTOs;
                                        // Only the first matching row counts. Later rows with the
                                        // same APPLICANTID are ignored for this applicant.
                                        break;
                                    }
                                }
                            }                        }

                    }
                    // Commit covers all three reads done through this object in this call: the
                    // page, the field names and the add-on rows.
                    genericLazyLoadingFrameDAL.Commit();
                    return ApplicantList;
                }
                else
                {
                    List<JobVsApplicantSelectionStatusReportDTO> ApplicantList = new List<JobVsApplicantSelectionStatusReportDTO>();
                    JobVsApplicantSelectionStatusReportDTO single = new JobVsApplicantSelectionStatusReportDTO();
                    // Runs the count query built from the shared constant, with the same third
                    // argument as GetJOBVsApplicant.
                    Int32 cnt = genericFrameDAL.TotalCountSql(Sql, LoginDTO, true);
                    single.NumberOfRecords = Convert.ToInt64(cnt);
                    ApplicantList.Add(single);
                    return ApplicantList;
                }


            }
            catch (Exception exception)
            {
                // The rollback runs only if the lazy object was constructed. A failure in the
                // add-on step also lands here and discards the page.
                if (genericLazyLoadingFrameDAL != null)
                {
                    genericLazyLoadingFrameDAL.Rollback();
                }
                throw exception;
            }
            finally
            {
                genericLazyLoadingFrameDAL = null;
                commonFunctionFrameDAL = null;
                genericFrameDAL = null;
            }
        }

        /// <summary>
        /// Mapping for the count SQL of the selection status report. Columns are written with the
        /// aliases j (job), a (applicant) and s (selection), and PeriodFromDate and PeriodToDate
        /// both map to j.JobDate.
        /// </summary>
        public string ApplyJobVsApplicantSelectionStatusReportCount(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] CriteriaUIAndDR = new string[,] {
                    {"OUId", "j.OUId" },
                    {"ApplicantId", "a.APPLICANTID" },
                    {"JOBId", "j.JOBID" },
                    {"ApplicantStatus", "a.ApplicantStatus" },
                    { "PeriodFromDate","j.JobDate"},
                    {"PeriodToDate","j.JobDate" },
                    {"JobStatus", "j.JobStatus" },
                    {"SelectionStageId", "s.SelectionStageId" },
                    {"SelectionStepId", "s.SelectionStepId" } 
                };
                    Sql = commonFunctionFrameDAL.ApplyCriteria(Sql, CriteriaUIAndDR, CriteriaDTO, LoginDTO);


                }
                return Sql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                commonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Mapping for the detail SQL of the same report, using the outer aliases bbb (TJOB), ccc
        /// (TAPPLICANT) and sel (TSELECTION). SelectionStageId and SelectionStepId filter the outer
        /// selection row, not the step returned in sub.
        /// </summary>
        public string ApplyJobVsApplicantSelectionStatusReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] CriteriaUIAndDR = new string[,] {
                    {"OUId", "bbb.OUId" },
                    {"ApplicantId", "ccc.APPLICANTID" },
                    {"JOBId", "bbb.JOBID" },
                    {"ApplicantStatus", "ccc.ApplicantStatus" },
                    { "PeriodFromDate","bbb.JobDate"},
                    {"PeriodToDate","bbb.JobDate" },
                    {"JobStatus", "bbb.JobStatus" },
                    {"SelectionStageId", "sel.SelectionStageId" },
                    {"SelectionStepId", "sel.SelectionStepId" } 
                };
                    // Only the outer WHERE grows here, because the inner apply text was already
                    // closed before this call.
                    Sql = commonFunctionFrameDAL.ApplyCriteria(Sql, CriteriaUIAndDR, CriteriaDTO, LoginDTO);


                }
                return Sql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                commonFunctionFrameDAL = null;
            }
        }
        #endregion



    }
}

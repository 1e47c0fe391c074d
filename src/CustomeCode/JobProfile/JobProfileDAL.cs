/*
 * Reads job profiles and their detail lines for picklists. Each method scans CriteriaDTO for known
 * field names and starts from a query whose WHERE 1=1 lets every filter be appended as ' and ...'.
 * It then adds one condition for each non-empty value. Id and type values are cut down to digits
 * and commas by ToIdList, and text searches double single quotes before going into a LIKE pattern.
 * The detail query joins each line to its parent profile, so it can filter on the parent's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.DTO.JobProfile;
using System.Data;


namespace Evrenia.PayrollDAL.CustomeCode.JobProfile
{
    public class JobProfileDAL : IJobProfileDAL
    {

        /// <summary>
        /// Returns profile ids and names; with a null CriteriaDTO or no known field names, every
        /// row of MJOBPROFILE is returned.
        /// </summary>
        public List<JobProfilePicklistDTO> GetSelectListJobProfile(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // An empty string means the filter was not supplied; each non-empty value adds
                // exactly one AND condition.
                string _jobprofileid = "";
                string _jobprofilenumber = "";
                string _jobprofiletype = "";

              
                if (CriteriaDTO != null)
                {
                    // Field names are compared in lower case, so 'JobProfileId' and 'jobprofileid'
                    // both match, and a repeated name keeps its last value; Convert.ToString turns
                    // any value into text before filtering.
                    for (int a = 0; a < CriteriaDTO.SectionCriteriaList.Count; a++)
                    {
                        for (int b = 0; b < CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList.Count; b++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "jobprofileid")
                            {
                                _jobprofileid = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "jobprofilenumber")
                            {
                                _jobprofilenumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "jobprofiletype")
                            {
                                _jobprofiletype = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                           
                        }
                    }
                }

                string Sql = "";
                GenericFrameDAL =
                new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                Sql = @"SELECT JOBPROFILE.JOBPROFILEID AS Id,
              JOBPROFILE.JOBPROFILENAME AS Name
            FROM 
              MJOBPROFILE JOBPROFILE 
            WHERE 1=1 
";
                if (_jobprofileid != "")
                {
                    // The id passes through ToIdList, so only digits and commas reach the SQL.
                    // Input made only of other characters becomes NULL and matches no row.
                    Sql = Sql + " and JOBPROFILE.JobProfileId in (" + ToIdList(_jobprofileid) + ")";
                }
                if (_jobprofilenumber != "")
                {
                    // jobprofilenumber is matched as a substring of JobProfileName; quote doubling
                    // turns it's into it''s, so the value stays inside the literal.
                    Sql = Sql + " and JOBPROFILE.JobProfileName like '%" + _jobprofilenumber.Replace("'", "''") + "%'";
                }
                if (_jobprofiletype != "")
                {
                    // Type codes are cleaned the same way as ids, so '2, 3' reaches the IN list as
                    // '2,3'.
                    Sql = Sql + " and JOBPROFILE.JobProfileType in (" + ToIdList(_jobprofiletype) + ")";
                }

                List<JobProfilePicklistDTO> JobProfileList =
                    GenericFrameDAL.ExceuteSelectQuery<JobProfilePicklistDTO>(Sql, LoginDTO, -1, -1, null);

                return JobProfileList;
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
        /// Returns the id and particulars of job profile detail lines, narrowed by up to eight
        /// criteria; with none, it returns every detail line that has a matching parent profile.
        /// </summary>
        public List<JobProfileDetailPicklistDTO> GetSelectListJobProfileDetail(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string _jobprofiledetailid = "";
                string _domainid = "";
                string _sectionid = "";
                string _jobprofileid = "";
                string _particulars = "";
                string _objectiveid = "";
                string _kraid = "";
                string _jobprofiletype = "";


                if (CriteriaDTO != null)
                {
                    // This is the same lower-case scan with eight names; the objective filter is
                    // read only from a field named objectvieid, spelled that way, so a field named
                    // objectiveid is ignored.
                    for (int a = 0; a < CriteriaDTO.SectionCriteriaList.Count; a++)
                    {
                        for (int b = 0; b < CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList.Count; b++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "jobprofiledetailid")
                            {
                                _jobprofiledetailid = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "domainid")
                            {
                                _domainid = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "sectionid")
                            {
                                _sectionid = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "jobprofileid")
                            {
                                _jobprofileid = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "particulars")
                            {
                                _particulars = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "objectvieid")
                            {
                                _objectiveid = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "kraid")
                            {
                                _kraid = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "jobprofiletype")
                            {
                                _jobprofiletype = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }

                        }
                    }
                }

                string Sql = "";
                GenericFrameDAL =
                new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // The comma join keeps only details whose JOBPROFILEID matches a profile row, and
                // it lets the jobprofiletype filter test the parent's type through JOBP.
                Sql = @"SELECT JBPD.JOBPROFILEDETAILID AS Id,
             JBPD.PARTICULARS AS Particulars
           FROM 
             MJOBPROFILEDETAIL JBPD,MJOBPROFILE JOBP 
           WHERE 1=1 
           and JBPD.JOBPROFILEID = JOBP.JOBPROFILEID
";
                // Every id filter below goes through ToIdList, so '4,,9x' becomes '4,9' and each
                // IN list holds only numbers or NULL.
                if (_jobprofiledetailid != "")
                {
                    Sql = Sql + " and JBPD.JobProfileDetailId in (" + ToIdList(_jobprofiledetailid) + ")";
                }
                if (_domainid != "")
                {
                    Sql = Sql + " and JBPD.DomainId in (" + ToIdList(_domainid) + ")";
                }
                if (_sectionid != "")
                {
                    Sql = Sql + " and JBPD.SectionId in (" + ToIdList(_sectionid) + ")";
                }
                if (_jobprofileid != "")
                {
                    // This tests the detail row's own JobProfileId, so '5' lists only the lines
                    // that belong to profile 5.
                    Sql = Sql + " and JBPD.JobProfileId in (" + ToIdList(_jobprofileid) + ")";
                }
                if (_particulars != "")
                {
                    // Particulars is a substring match, and quote doubling keeps a value such as
                    // it's inside the literal as it''s.
                    Sql = Sql + " and JBPD.PARTICULARS like '%" + _particulars.Replace("'", "''") + "%'";
                }
                if (_objectiveid != "")
                {
                    Sql = Sql + " and JBPD.ObjectiveId in (" + ToIdList(_objectiveid) + ")";
                }
                if (_kraid != "")
                {
                    // KRAID is cleaned like the other ids, so a kraid value of '3;4' reaches the
                    // SQL as in (34).
                    Sql = Sql + " and JBPD.KRAID in (" + ToIdList(_kraid) + ")";
                }
                if (_jobprofiletype != "")
                {
                    // This condition tests the parent profile's type through the JOBP alias, not a
                    // column of the detail table.
                    Sql = Sql + " and JOBP.JobProfileType in (" + ToIdList(_jobprofiletype) + ")";
                }

                List<JobProfileDetailPicklistDTO> JobProfileDetailList =
                    GenericFrameDAL.ExceuteSelectQuery<JobProfileDetailPicklistDTO>(Sql, LoginDTO, -1, -1, null);

                return JobProfileDetailList;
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
        /// Keeps only digits and commas, dropping empty entries. For example, "12a,3" becomes "12,3",
        /// and a value with no digits becomes NULL, which matches no row.
        /// </summary>
        private static string ToIdList(string Value)
        {
            // Filtering first and then splitting on commas with RemoveEmptyEntries removes the
            // gaps that stray or repeated commas leave, so ',,5,,6,' becomes '5,6'.
            string ids = string.Join(",", new string((Value ?? "").Where(c => char.IsDigit(c) || c == ',').ToArray()).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            // Returning NULL keeps the IN list non-empty, so the appended clause stays well-formed
            // SQL.
            return ids == "" ? "NULL" : ids;
        }
    }
}

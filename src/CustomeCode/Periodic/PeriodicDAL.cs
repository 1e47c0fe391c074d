/*
 * Builds the data access for the periodic payroll entries of a pay period. The delete methods only
 * compose SQL text against TPERIODICADDON and TPERIODIC and hand it back to be run elsewhere. The
 * read methods open a GenericNhibernateLazyLoadingFrameDAL session, build HQL or SQL text and
 * extend it through a private criteria table that maps CriteriaDTO field names to column paths for
 * ApplyCriteria. They then run the query and attach each entry's addon objects. GetPeriodicDetails
 * reads the pay configuration first and then either runs its own HQL over Periodic entities or
 * passes the request on to the SQL path built from posting positions. Each query text has its own
 * mapping table because each uses different table aliases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Periodic;
using System.Linq.Expressions;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.Poco;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.AdminDAL.DTO.Period;

namespace Evrenia.PayrollDAL.CustomeCode.Periodic
{
  /// <summary>
  /// Declares no fields. Every method creates its own CommonFunctionFrameDAL helpers and sessions,
  /// so calls share no state and can be made in any order.
  /// </summary>
  public class PeriodicDAL: IPeriodicDAL
    {

      #region DELETE-METHOD-CONFIGURATION

        /// <summary>
        /// Only returns statement text and runs nothing. For PeriodicId 42 the text is DELETE FROM
        /// TPERIODICADDON WHERE PERIODICID ='42' with the id written as a quoted literal. Only
        /// addon rows are targeted; the TPERIODIC row itself stays.
        /// </summary>
        public String DeletePeriodic(int PeriodicId)
        {
            try
            {
                String Hql = "DELETE  FROM TPERIODICADDON WHERE PERIODICID ='" + PeriodicId.ToString() + "' ";
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns two DELETE statements in one string. The addon statement comes first, so when
        /// the batch runs in order the TPERIODICADDON rows carrying the id go before the TPERIODIC
        /// row with that id. The trailing space on the first statement keeps the two apart.
        /// </summary>
        public string DeletePeriodicDetail(int PeriodicId)
        {
            try
            {
                String Hql = "DELETE  FROM TPERIODICADDON WHERE PERIODICID ='" + PeriodicId.ToString() + "' ";
                Hql += "DELETE  FROM TPERIODIC WHERE PERIODICID ='" + PeriodicId.ToString() + "' ";
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }

        }

        /// <summary>
        /// Produces the same two-statement text as DeletePeriodicDetail, addon rows first and then
        /// the periodic row, for the given id.
        /// </summary>
        public string PeriodicRowDelete(int PeriodicId, LoginDTO LoginDTO)
        {
            try
            {
                String Hql = "DELETE  FROM TPERIODICADDON WHERE PERIODICID ='" + PeriodicId.ToString() + "' ";
              
                Hql += "DELETE  FROM TPERIODIC WHERE PERIODICID ='" + PeriodicId.ToString() + "' ";
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns a batch that removes every periodic entry, with its addons, for one pay period
        /// and one pay configuration. The list only sets that scope and is not used row by row.
        /// </summary>
        public String BulkDeleteTPeriodic(List<PeriodicDTO> PeriodicDTOs)
        {
            try
            {
                int PayPeriodId = -1;
                int PayConfigurationId = -1;
                // An empty list throws NotFoundException, which the catch rethrows. A null list
                // fails on Count with NullReferenceException before any text is built.
                if (PeriodicDTOs.Count != 0)
                {
                    // Only the first entry's PayPeriodId and PayConfigurationId decide the scope.
                    // For example, a first entry with PayPeriodId 12 and PayConfigurationId 3
                    // deletes every entry of period 12 whose employee has configuration 3,
                    // whatever the other entries hold.
                    PayPeriodId = PeriodicDTOs[0].PayPeriodId;
                    PayConfigurationId = PeriodicDTOs[0].PayConfigurationId;
                }
                else
                {
                    throw new NotFoundException("No data found for Deleting");
                }

                //Delete From TPeriodicAddon Table
                String Hql = "DELETE FROM TPERIODICADDON where PERIODICID in";
                // The subquery joins TPERIODIC to MEMPLOYEE on EMPLOYEEID, because the pay
                // configuration is taken from the employee row while the pay period is taken from
                // the periodic row.
                Hql += "(SELECT PERIODICID from TPERIODIC a inner join MEMPLOYEE b on a.EMPLOYEEID = b.EMPLOYEEID  and";
                Hql += " a.PAYPERIODID ='" + PayPeriodId.ToString() + "' and b.PAYCONFIGURATIONID ='" + PayConfigurationId.ToString() + "')";


                //Delete From TPeriodic Table
                Hql += "DELETE FROM TPERIODIC where PERIODICID in";
                // The TPERIODIC statement repeats the same subquery after the addon statement. The
                // addon rows are found through periodic rows that still exist when that first
                // statement runs.
                Hql += "(SELECT PERIODICID from TPERIODIC a inner join MEMPLOYEE b on a.EMPLOYEEID = b.EMPLOYEEID  and";
                Hql += " a.PAYPERIODID ='" + PayPeriodId.ToString() + "' and b.PAYCONFIGURATIONID ='" + PayConfigurationId.ToString() + "')";
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }



      #endregion  DELETE-METHOD-CONFIGURATION , 



      #region HQL

        /// <summary>
        /// Lists the entries of a pay period, or returns their count when Count is true. A pay
        /// configuration must be present in the criteria. When the configuration's
        /// IsPartialProcessRequired is 0 and a list is asked for, the work is handed to
        /// GetPeriodicDetailsNew, and a count counts that list's rows; otherwise the count counts
        /// the entries of the HQL below.
        /// </summary>
        public List<PeriodicDTO> GetPeriodicDetails(int PayPeriodId, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
           
            // Starts as null so the catch block can tell whether a session was ever opened before
            // trying to close it.
            IGenericLazyLoadingFrameDAL IGenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Hql = "";
                string HqlCount = "";

                // The sort flags default to 1, and 1 means "not chosen" for a column. A value of 0
                // picks that column, and the AscDesc value picks the direction (0 = asc, 1 =
                // desc). For example, EmployeeCodeSort=0, EmployeeNameSort=1,
                // EmployeeCodeSortAscDesc=1 orders by code desc. If both flags are 0, no ORDER BY
                // is added.
                Int32 EmployeeCodeSort = 1;
                Int32 EmployeeNameSort = 1;
                Int32 EmployeeCodeSortAscDesc = 1;
                Int32 EmployeeNameSortAscDesc = 1;
                // -1 marks "no pay configuration found in the criteria" and triggers the exception
                // further down.
                int payconfigurationid = -1;

                if (CriteriaDTO != null)
                {
                    // Scans every attribute of every section, matching names after lowercasing.
                    // When a key appears more than once, the last match wins. Both
                    // payconfiguration.id and payconfigurationid write the same variable. A
                    // FieldValue that Convert.ToInt32 cannot parse throws FormatException, which
                    // the catch rethrows.
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList.Count; j++)
                    {
                        for (int i = 0; i < CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList.Count; i++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "employeecodesort")
                            {
                                EmployeeCodeSort = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "employeenamesort")
                            {
                                EmployeeNameSort = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "employeecodesortascdesc")
                            {
                                EmployeeCodeSortAscDesc = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "employeenamesortascdesc")
                            {
                                EmployeeNameSortAscDesc = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "payconfiguration.id")
                            {
                                payconfigurationid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "payconfigurationid")
                            {
                                payconfigurationid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }

                        }
                    }

                }



                // A null CriteriaDTO also ends here, because nothing could set payconfigurationid.
                if (payconfigurationid == -1)
                {
                    throw new MethodNotAllowedException("PayConfiguration must be selected..");
                }

                // This first session exists only to load the PayConfiguration and read
                // IsPartialProcessRequired. It is committed before the branch, and a fresh session
                // is opened for the HQL path.
                IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                Poco.PayConfiguration PayConfiguration = IGenericLazyLoadingFrameDAL.Get<Poco.PayConfiguration>(payconfigurationid, LoginDTO);
                int IsPartialProcessRequired = PayConfiguration.IsPartialProcessRequired;
                IGenericLazyLoadingFrameDAL.Commit();

                if (Count == false && IsPartialProcessRequired == 0)
                {
                    // FirstNumber and MaxResult pass straight through, so paging is done by the
                    // SQL path.
                    return  GetPeriodicDetailsNew(PayPeriodId, FirstNumber, MaxResult, CriteriaDTO, LoginDTO);

                }
                // The count of that list is the number of its rows, read whole.
                if (Count && IsPartialProcessRequired == 0)
                {
                    return new List<PeriodicDTO> { new PeriodicDTO { NumberOfRecords = GetPeriodicDetailsNew(PayPeriodId, -1, -1, CriteriaDTO, LoginDTO).Count } };
                }


                IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);


                // HQL over the Periodic entity, restricted to one pay period through the
                // :payperiodid placeholder. The request's criteria are appended to this text.
                Hql = @"Select 
                          periodic 
                       from 
                          Periodic periodic
                       where
                          periodic.PayPeriod.Id = :payperiodid
";
                // The same mapping table runs twice: first over the request's criteria, then over
                // the criteria carried on the login in LoginDTO.UserCriteriaDTO. Both sets end up
                // in the one query. A null set leaves the text as it was.
                Hql = GetPeriodicandaddonCriteria(Hql, CriteriaDTO, LoginDTO);
                Hql = GetPeriodicandaddonCriteria(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // When neither column is chosen (both flags still 1), entries are ordered by the
                // employee's SortingEmployee. An AscDesc value other than 0 or 1 matches none of
                // the branches, so no ORDER BY is added. For example, EmployeeCodeSort=0,
                // EmployeeNameSort=1 and EmployeeCodeSortAscDesc=2 give no ORDER BY.
                if ((EmployeeCodeSort == 1) && (EmployeeNameSort == 1))
                {
                    Hql += " Order By  periodic.Employee.SortingEmployee \r\n";
                }
                if ((EmployeeCodeSort == 0) && (EmployeeNameSort == 1) && (EmployeeCodeSortAscDesc == 0))
                {
                    Hql += " Order By  periodic.Employee.Code asc\r\n";
                }
                if ((EmployeeCodeSort == 0) && (EmployeeNameSort == 1) && (EmployeeCodeSortAscDesc == 1))
                {
                    Hql += " Order By  periodic.Employee.Code desc\r\n";
                }
                if ((EmployeeCodeSort == 1) && (EmployeeNameSort == 0) && (EmployeeNameSortAscDesc == 0))
                {
                    Hql += " Order By  periodic.Employee.Name asc\r\n";
                }
                if ((EmployeeCodeSort == 1) && (EmployeeNameSort == 0) && (EmployeeNameSortAscDesc == 1))
                {
                    Hql += " Order By  periodic.Employee.Name desc\r\n";
                }

                // ParameterArray and ValueArray are paired by position. The same pair is passed to
                // ChangedByNamedParam for both the list HQL and the count HQL.
                string[] ParameterArray = new String[] { "payperiodid" };
                Object[] ValueArray = new Object[] { PayPeriodId };

                Hql = ICommonFunctionFrameDAL.ChangedByNamedParam(Hql, ParameterArray, ValueArray);

                if (!Count)
                {


                    // FirstNumber and MaxResult page the HQL result; only the Periodic entities of
                    // that page are loaded.
                    IList<Evrenia.PayrollDAL.Poco.Periodic> PeriodicPoco = IGenericLazyLoadingFrameDAL.GetGenericCriteriaLoadQuery<Evrenia.PayrollDAL.Poco.Periodic>(Hql, LoginDTO, FirstNumber , MaxResult,null);
                    List<PeriodicDTO> PeriodicDTOList = new List<PeriodicDTO>();

                    for (Int32 i = 0; i < PeriodicPoco.Count; i++)
                    {
                        PeriodicDTO ConvertedDTO = CommonFunctionFrameDAL.GenericConversionPocoToDTo<PeriodicDTO>(PeriodicPoco[i]);
                        // An entry with several addons is cut down to its first addon only. An
                        // entry with zero or one addon keeps what it has.
                        if (ConvertedDTO.PeriodicAddon.Count > 1)
                        {
                            PeriodicAddon PeriodicAddOn = ConvertedDTO.PeriodicAddon[0];
                            List<PeriodicAddon> KeptPeriodicAddOns = new List<PeriodicAddon>();
                            KeptPeriodicAddOns.Add(PeriodicAddOn);
                            ConvertedDTO.PeriodicAddon = KeptPeriodicAddOns;
                        }
                        // FeAddon is copied from the poco's addon at the same index j. This
                        // pairing assumes the converted list keeps the poco's order. After the
                        // trim above only index 0 remains, so at most the first poco addon is
                        // read.
                        for (Int32 j = 0; j < ConvertedDTO.PeriodicAddon.Count; j++)
                        {
                            ConvertedDTO.PeriodicAddon[j].FeAddon = PeriodicPoco[i].PeriodicAddon[j].GetAddon;
                        }
                        
                        PeriodicDTOList.Add(ConvertedDTO);

                    }
                    return PeriodicDTOList;

                }
                else
                {
                    // The count query counts the list's HQL under the same criteria, so the
                    // total matches the listed entries. It is run by TotalCount with the final
                    // true argument.
                    HqlCount = @"Select 
                               Count(*)
                               from 
                                  Periodic periodic
                               where
                                  periodic.PayPeriod.Id = :payperiodid
";
                    HqlCount = GetPeriodicandaddonCriteria(HqlCount, CriteriaDTO, LoginDTO);
                    HqlCount = GetPeriodicandaddonCriteria(HqlCount, LoginDTO.UserCriteriaDTO, LoginDTO);
                    HqlCount = ICommonFunctionFrameDAL.ChangedByNamedParam(HqlCount, ParameterArray, ValueArray);
                    PeriodicDTO periodicDTO = new PeriodicDTO();
                    // The final true argument to TotalCount is passed alongside the count HQL. The
                    // total comes back wrapped in a one-element list through NumberOfRecords.
                    int PeriodicCount = IGenericLazyLoadingFrameDAL.TotalCount(HqlCount, LoginDTO, true);
                    periodicDTO.NumberOfRecords = PeriodicCount;
                    List<PeriodicDTO> CountArr = new List<PeriodicDTO>();
                    CountArr.Add(periodicDTO);
                    return CountArr;
                }
            }
            catch (Exception ex)
            {
                // At this point the variable holds whichever session was opened last: the
                // configuration lookup session or the query session.
                if (IGenericLazyLoadingFrameDAL != null)
                {
                    IGenericLazyLoadingFrameDAL.CloseConnection();
                }
                throw ex;
            }
            finally
            {
                // Clearing the locals only drops references; the sessions are ended by the Commit
                // or CloseConnection calls above.
                IGenericLazyLoadingFrameDAL = null;
                ICommonFunctionFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }


        }
        /// <summary>
        /// Maps CriteriaDTO field names (left column) to HQL paths under the periodic alias (right
        /// column) and passes the table to ApplyCriteria. A null CriteriaDTO returns the text
        /// unchanged. GetPeriodicDetails uses it on both the list and the count HQL, so both apply
        /// the same filters.
        /// </summary>
        public string GetPeriodicandaddonCriteria(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // PayConfiguration and PayConfiguration.Id both resolve to the employee's
                    // configuration. PartyId, PartyBranchId and MMDetailId reach through
                    // periodic.MMDetail.Document. Employee attributes go through
                    // periodic.Employee, and OUId maps to the employee's WorkOU.
                    string[,] StringCriteria ={   
                                                  { "Department.Id",       "periodic.Employee.Department.Id"      }    ,
                                                  { "WorkType.Id",         "periodic.Employee.WorkType.Id"        }    ,
                                                  { "PayPeriod.Id",        "periodic.PayPeriod.Id"                }    ,   
                                                  { "StaffType.Id",        "periodic.Employee.StaffType.Id"       }    , 
                                                  { "EmployeeType.Id",     "periodic.Employee.EmployeeType.Id"    }    ,  
                                                  { "Location.Id",         "periodic.Employee.Location.Id"        }    ,   
                                                  { "EmployerStatus",      "periodic.Employee.EmployerStatus"     }    , 
                                                  { "Status",              "periodic.Employee.Status"             }    ,
                                                  { "PayConfiguration",    "periodic.Employee.PayConfiguration.Id"}    , 
                                                  { "OUId",                "periodic.Employee.WorkOU.Id"          }    ,    
                                                  { "Applicable",          "periodic.Applicable"                  }    ,
                                                  { "PayConfiguration.Id", "periodic.Employee.PayConfiguration.Id"}    ,

                                                  { "PartyId",             "periodic.MMDetail.Document.Party.Id"}    , 
                                                  { "PartyBranchId",       "periodic.MMDetail.Document.PartyBranch.Id"}    ,
                                                  { "MMDetailId",          "periodic.MMDetail.Id"}    ,
                                            };

                    Hql = ICommonFunctionFrameDAL.ApplyCriteria(Hql, StringCriteria, CriteriaDTO, LoginDTO);

                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ICommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Column mapping for SQL over TPERIODIC. The names refer to raw TPERIODIC columns through
        /// the "periodic" alias.
        /// </summary>
        public string GetPeriodicandaddonCriterias(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // Only OUId and Applicable are mapped here, so any other field name in the
                // criteria finds no entry in this table. A null CriteriaDTO returns the text
                // unchanged.
                if (CriteriaDTO != null)
                {

                    string[,] StringCriteria ={   
                                                    { "OUId" ,"periodic.OUID"      }    ,
                                                    { "Applicable",     "periodic.APPLICABLE"        }    ,                                                                                             
                                                  
                                            };

                    Hql = ICommonFunctionFrameDAL.ApplyCriteria(Hql, StringCriteria, CriteriaDTO, LoginDTO);

                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ICommonFunctionFrameDAL = null;
            }
        }
     


        /// <summary>
        /// Lists one row per posting position that overlaps the pay period, not per existing
        /// periodic entry. TPERIODIC is left-joined, so a position without an entry still appears,
        /// with PeriodicId 0, Applicable 5 and the other ISNULL defaults. Rows that do have an
        /// entry are then filled with their addons from the loaded Periodic entity.
        /// </summary>
        private List<PeriodicDTO> GetPeriodicDetailsNew(int PayPeriodId, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL IGenericLazyLoadingFrameDAL = null;
            List<PeriodicDTO> PeriodicDTOList = new List<PeriodicDTO>();
            String Hql = "";
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {

                // One session serves both the SQL query and the per-row Get calls, and is
                // committed once at the end.
                IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // MPAYPERIOD is joined ON 1=1 and narrowed in WHERE to e.PAYPERIODID, leaving the
                // single period row. A position is kept when it overlaps that period: with a
                // period running from day 1 to day 31, a position from day 15 to a day past 31 has
                // FROMDATE <= todate and todate >= fromdate, so it is kept. Positions with
                // POSTINGSTATUS 3 are dropped. OUTER APPLY takes one wage rule whose effective
                // range holds the period's from or to date. The WHERE line on WAGERULEVERSIONID
                // then drops positions for which no rule was found.
                Hql = @"SELECT Isnull(B.PERIODICID, 0)                   AS PeriodicId,
               e.PayPeriodId                             AS PayPeriodId,
               E.PayPeriodCode                           AS PayPeriodCode,
               Isnull(B.APPLICABLE, 5)                   AS PeriodicApplicable,
               Isnull(PAYG.PAYGROUPID, -1)               AS PayGroupId,
               Isnull(PAYG.PAYGROUPCODE, 'NONE')         AS PayGroupCode,
               Isnull(PAYG.PAYGROUPNAME, 'NONE')         AS PayGroupName,
               OU.OUID                                   AS OUId,
               OU.ORGANIZATIONUNITCODE                   AS OUCode,
               OU.ORGANIZATIONUNITNAME                   AS OUName,
               EMP.EMPLOYEEID                            AS EmployeeId,
               EMP.EMPLOYEECODE                          AS EmployeeCode,
               EMP.EMPLOYEENAME                          AS EmployeeName,
               Isnull(DA.DAPOINTGROUPID, -1)             AS DAGroupId,
               Isnull(DA.DAPOINTGROUPCODE, 'NONE')       AS DAGroupCode,
               Isnull(DA.DAPOINTGROUPNAME, 'NONE')       AS DAGroupName,
               Isnull(CONF.PAYCONFIGURATIONID, -1)       AS PayConfigurationId,
               Isnull(CONF.PAYCONFIGURATIONCODE, 'NONE') AS PayConfigurationCode,
               Isnull(CONF.PAYCONFIGURATIONCODE, 'NONE') AS PayConfigurationName,
               Isnull(B.STATUS, 1)                       AS PeriodicStatus,
               Isnull(B.VERSION, 1)                      AS PeriodicVersion,
               Isnull(B.CREATEDBYID, -1)                 AS PeriodicCreatedById,
               Isnull(B.CREATEDON, Getdate())            AS PeriodicCreatedOn,
               Isnull(B.MODIFIEDBYID, -1)                AS PeriodicModifiedById,
               Isnull(B.MODIFIEDON, Getdate())           AS PeriodicModifiedOn,
               ''                                        AS PeriodicApplicableValue,
               postposition.MMDETAILID                   AS MMDetailId,
               Isnull(MAINSUB.GCMID, -1)                 AS MainSubTypeId,
               Isnull(MAINSUB.GCMCODE, 'NONE')           AS MainSubTypeCode,
               Isnull(MAINSUB.GCMNAME, 'NONE')           AS MainSubTypeName,
               Isnull(B.MONTHLYATTENDANCEID, -1)         AS MonthlyAttendanceId,
               PR.PARTYCODE                              AS PartyCode,
               PR.PARTYNAME                              AS PartyName,
               PB.PARTYBRANCHCODE                        AS PartyBranchCode,
               PB.PARTYBRANCHNAME                        AS PartyBranchName,
               WORKTYPE.GCMCODE                          AS WorkTypeCode,
               ''                                        AS WorkSubTypeCode,
               WORKTYPE.GCMID                            AS WorkExcelTypeId,
               WORKTYPE.GCMCODE                          AS WorkExcelTypeCode,
               WORKTYPE.GCMNAME                          AS WorkExcelTypeName,
               g.DOCUMENTNUMBER                                                                     AS OrderNumber,
               Replace(CONVERT(VARCHAR(11), g.DOCUMENTDATE , 106), ' ', '-')                        AS OrderDate,
               Isnull(wagegroup.WAGERATE, 0) as WageRate

               :replacetemptable
        FROM   TPOSTINGPOSITION postposition
               LEFT OUTER JOIN TPERIODIC B
                 ON( postposition.EMPLOYEEID = b.EMPLOYEEID
                     AND postposition.MMDETAILID = B.MMDETAILID
                     AND postposition.OUID = B.OUID
                     AND B.PAYPERIODID = :payperiodid )
               LEFT OUTER JOIN MPAYGROUP PAYG
                 ON( B.PAYGROUPID = PAYG.PAYGROUPID )
               LEFT OUTER JOIN MDAPOINTGROUP da
                 ON( B.DAGROUPID = DA.DAPOINTGROUPID )
               LEFT OUTER JOIN MGCM MAINSUB
                 ON( B.MAINSUBTYPEID = MAINSUB.GCMID )
               LEFT OUTER JOIN MPAYCONFIGURATION CONF
                 ON( B.PAYCONFIGURATIONID = CONF.PAYCONFIGURATIONID )
               LEFT OUTER JOIN MPAYPERIOD e
                 ON( 1 = 1 )
               OUTER APPLY (SELECT top(1) c.WAGERULEVERSIONID,
                                   c.EFFECTIVEFROM,
                                   c.EFFECTIVETO,
                                   c.WAGERATE,
                                   C.WORKSUBTYPEID
                            FROM   TMMDETAIL a,                               
                                   VWAGERULEANDDETAIL c,
                                   MSERVICERULE d
                            WHERE  a.DOCUMENTDETAILID = postposition.MMDETAILID                                 
                                   AND a.SERVICERULEID = d.PARENTSERVICERULEID
                                   AND c.SERVICERULEID = d.SERVICERULEID
                                   AND c.EMPLOYEEID = postposition.EMPLOYEEID
                                   AND c.WORKTYPEID = postposition.WORKTYPEID
                                   AND ( e.FROMDATE BETWEEN c.EFFECTIVEFROM AND c.EFFECTIVETO
                                          OR e.TODATE BETWEEN c.EFFECTIVEFROM AND c.EFFECTIVETO ))wagegroup,
               MGCM WORKTYPE,
               MEMPLOYEE EMP,
               TMMDETAIL c,
               TMMHEAD D,
               MPARTYBRANCH PB,
               MPARTY PR,
               MORGANIZATIONUNIT ou,
               TMMHEAD g,
               MITEM cat
        WHERE  1 = 1
               AND postposition.MMDETAILID = c.DOCUMENTDETAILID        
               AND C.DOCUMENTID = D.DOCUMENTID
               AND D.PARTYBRANCHID = PB.PARTYBRANCHID
               AND D.PARTYID = PR.PARTYID
               AND postposition.EMPLOYEEID = EMP.EMPLOYEEID
               AND postposition.WORKTYPEID = WORKTYPE.GCMID
               and postposition.FROMDATE <=e.todate 
               and postposition.todate>=e.fromdate   
               and c.ITEMID=cat.ITEMID   
               AND e.PAYPERIODID = :payperiodid--FILTER
               AND Isnull(wagegroup.WAGERULEVERSIONID, -1) <> -1 
               and postposition.POSTINGSTATUS NOT In(3) --Close        
               AND c.DOCUMENTID = g.DOCUMENTID
               AND postposition.OUID = ou.OUID
";

                // Criteria are applied to the SQL before placeholders are filled. String.Replace
                // then swaps every :payperiodid in the finished text, including those in the
                // TPERIODIC join and the WHERE clause, for the number written inline.
                Hql = GetPeriodicandaddonCriteriaNew(Hql, CriteriaDTO, LoginDTO);
                Hql = Hql.Replace(":payperiodid", PayPeriodId.ToString());
                
                // :replacetemptable sits right after the last select column and is cleared, so the
                // query keeps only the columns written above.
                Hql = Hql.Replace(":replacetemptable", "");

                // FirstNumber and MaxResult page the SQL result. GetPeriodicDetails passes -1, -1
                // here when it only wants the row count.
                PeriodicDTOList = IGenericLazyLoadingFrameDAL.ExceuteSelectQuery<PeriodicDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                for (Int32 i = 0; i < PeriodicDTOList.Count; i++)
                {
                    
                    // PeriodicId 0 is the ISNULL default for a position with no TPERIODIC row.
                    // Only rows with a real entry are loaded by id to fetch their addons.
                    if (PeriodicDTOList[i].PeriodicId != 0)
                    {
                        Evrenia.PayrollDAL.Poco.Periodic Periodic = IGenericLazyLoadingFrameDAL.Get<Evrenia.PayrollDAL.Poco.Periodic>(PeriodicDTOList[i].PeriodicId, LoginDTO);
                        PeriodicDTO ConvertedDTO = CommonFunctionFrameDAL.GenericConversionPocoToDTo<PeriodicDTO>(Periodic);
                        for (Int32 j = 0; j < ConvertedDTO.PeriodicAddon.Count; j++)
                        {
                            // Unlike GetPeriodicDetails, this keeps every addon of the entry. Each
                            // one is paired by index with the poco addon at the same position.
                            ConvertedDTO.PeriodicAddon[j].FeAddon = Periodic.PeriodicAddon[j].GetAddon;
                        }
                        // Only the addon list is taken from the converted entity. All other fields
                        // of the row keep the values the SQL returned.
                        PeriodicDTOList[i].PeriodicAddon = ConvertedDTO.PeriodicAddon;
                    }

                }

                IGenericLazyLoadingFrameDAL.Commit();

                string Serialize = CommonFunctionFrameDAL.SerializeJosn(PeriodicDTOList);

                return PeriodicDTOList;

            }
            catch (Exception ex)
            {
                // On any failure the session is rolled back and the exception is rethrown.
                if (IGenericLazyLoadingFrameDAL != null)
                {
                    IGenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                IGenericLazyLoadingFrameDAL = null;
                PeriodicDTOList = null;
                Hql = null;
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Maps criteria names to the aliases of the GetPeriodicDetailsNew SQL: EMP for employee
        /// fields, B for the left-joined periodic row, D for the document head, postposition, oU
        /// and cat. Applicable is wrapped as ISNULL(B.Applicable,5), the same default the SELECT
        /// uses. So with an Applicable criterion of 5, positions without a periodic entry pass the
        /// filter as well.
        /// </summary>
        private string GetPeriodicandaddonCriteriaNew(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // PayConfiguration and PayConfiguration.Id both filter on the employee's
                    // configuration. CategoryId reaches the item table through cat, which only the
                    // SQL queries join.
                    string[,] StringCriteria ={   
                                                  { "Department.Id",       "emp.DepartmentId"      }    ,
                                                  { "WorkType.Id",         "EMP.WorkTypeId"            }    ,                                                                                             
                                                  { "StaffType.Id",        "emp.StaffTypeId"          }    ,   
                                                  { "EmployeeType.Id",     "emp.EMPLOYEETYPEID"      }    ,  
                                                  { "Location.Id",         "EMP.LocationId"          }    ,   
                                                  { "EmployerStatus",      "EMP.EMPLOYEESTATUS"       }    , 
                                                  { "Status",              "B.Status"                        }    ,                                                                                                                             
                                                  { "PayConfiguration",    "EMP.PAYCONFIGURATIONID"}    , 
                                                  { "Applicable",          "ISNULL(B.Applicable,5)"          }    ,
                                                  { "PayConfiguration.Id", "EMP.PAYCONFIGURATIONID"}    ,
                                                  { "PartyId",             "D.PARTYID"}    , 
                                                  { "PartyBranchId",       "D.PARTYBRANCHID"}    ,
                                                  { "MMDetailId",          "postposition.MMDETAILID"}    ,
                                                  { "OUId" ,"oU.OUID"      }    ,
                                                  { "CategoryId",       "cat.CATEGORYID"      }    ,

                                            };

                    
                    Hql = ICommonFunctionFrameDAL.ApplyCriteria(Hql, StringCriteria, CriteriaDTO, LoginDTO);

                }
                return Hql;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ICommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Same names as GetPeriodicandaddonCriteriaNew, but Status, Applicable and MMDetailId
        /// point at alias a, the TPERIODIC table that drives the GetPeriodicDetailsStandard SQL.
        /// </summary>
        private string GetPeriodicandaddonCriteriaStandard(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] StringCriteria ={   
                                                  { "Department.Id",       "emp.DepartmentId"      }    ,
                                                  { "WorkType.Id",         "EMP.WorkTypeId"            }    ,                                                                                             
                                                  { "StaffType.Id",        "emp.StaffTypeId"          }    ,   
                                                  { "EmployeeType.Id",     "emp.EMPLOYEETYPEID"      }    ,  
                                                  { "Location.Id",         "EMP.LocationId"          }    ,   
                                                  { "EmployerStatus",      "EMP.EMPLOYEESTATUS"       }    , 
                                                  { "Status",              "a.Status"                        }    ,                                                                                                                             
                                                  { "PayConfiguration",    "EMP.PAYCONFIGURATIONID"}    , 
                                                  { "Applicable",          "ISNULL(a.Applicable,5)"          }    ,
                                                  { "PayConfiguration.Id", "EMP.PAYCONFIGURATIONID"}    ,
                                                  { "PartyId",             "D.PARTYID"}    , 
                                                  { "PartyBranchId",       "D.PARTYBRANCHID"}    ,
                                                  { "MMDetailId",          "A.MMDetailId"}    ,
                                                  { "OUId" ,"oU.OUID"      }    ,
                                                  { "CategoryId",       "cat.CATEGORYID"      }    ,

                                            };


                    Hql = ICommonFunctionFrameDAL.ApplyCriteria(Hql, StringCriteria, CriteriaDTO, LoginDTO);

                }
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ICommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Lists only existing TPERIODIC entries of the pay period whose APPLICABLE is 5. Each
        /// entry is inner-joined to its employee, material detail, document head, party, branch,
        /// unit and item. When Count is true, it returns the number of matching entries in a
        /// one-element list instead.
        /// </summary>
        public List<PeriodicDTO> GetPeriodicDetailsStandard(int PayPeriodId, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count)
        {
            IGenericLazyLoadingFrameDAL IGenericLazyLoadingFrameDAL = null;
            List<PeriodicDTO> PeriodicDTOList = new List<PeriodicDTO>();
            String Hql = "";
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {

                IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (!Count)
                {
                    // The work-type columns are constants here (empty codes and -1 for the id),
                    // whereas GetPeriodicDetailsNew reads them from MGCM. Both queries return the
                    // same column names to PeriodicDTO.
                    Hql = @"SELECT Isnull(a.PERIODICID, 0)                   AS PeriodicId,
              e.PayPeriodId                             AS PayPeriodId,
              E.PayPeriodCode                           AS PayPeriodCode,
              Isnull(a.APPLICABLE, 5)                   AS PeriodicApplicable,
              Isnull(PAYG.PAYGROUPID, -1)               AS PayGroupId,
              Isnull(PAYG.PAYGROUPCODE, 'NONE')         AS PayGroupCode,
              Isnull(PAYG.PAYGROUPNAME, 'NONE')         AS PayGroupName,
              OU.OUID                                   AS OUId,
              OU.ORGANIZATIONUNITCODE                   AS OUCode,
              OU.ORGANIZATIONUNITNAME                   AS OUName,
              EMP.EMPLOYEEID                            AS EmployeeId,
              EMP.EMPLOYEECODE                          AS EmployeeCode,
              EMP.EMPLOYEENAME                          AS EmployeeName,
              Isnull(DA.DAPOINTGROUPID, -1)             AS DAGroupId,
              Isnull(DA.DAPOINTGROUPCODE, 'NONE')       AS DAGroupCode,
              Isnull(DA.DAPOINTGROUPNAME, 'NONE')       AS DAGroupName,
              Isnull(CONF.PAYCONFIGURATIONID, -1)       AS PayConfigurationId,
              Isnull(CONF.PAYCONFIGURATIONCODE, 'NONE') AS PayConfigurationCode,
              Isnull(CONF.PAYCONFIGURATIONCODE, 'NONE') AS PayConfigurationName,
              Isnull(a.STATUS, 1)                       AS PeriodicStatus,
              Isnull(a.VERSION, 1)                      AS PeriodicVersion,
              Isnull(a.CREATEDBYID, -1)                 AS PeriodicCreatedById,
              Isnull(a.CREATEDON, Getdate())            AS PeriodicCreatedOn,
              Isnull(a.MODIFIEDBYID, -1)                AS PeriodicModifiedById,
              Isnull(a.MODIFIEDON, Getdate())           AS PeriodicModifiedOn,
              ''                                        AS PeriodicApplicableValue,
              a.MMDETAILID                              AS MMDetailId,
              Isnull(MAINSUB.GCMID, -1)                 AS MainSubTypeId,
              Isnull(MAINSUB.GCMCODE, 'NONE')           AS MainSubTypeCode,
              Isnull(MAINSUB.GCMNAME, 'NONE')           AS MainSubTypeName,
              Isnull(a.MONTHLYATTENDANCEID, -1)         AS MonthlyAttendanceId,
              PR.PARTYCODE                              AS PartyCode,
              PR.PARTYNAME                              AS PartyName,
              PB.PARTYBRANCHCODE                        AS PartyBranchCode,
              PB.PARTYBRANCHNAME                        AS PartyBranchName,
              ''                                        AS WorkTypeCode,
              ''                                        AS WorkSubTypeCode,

             -1                                        AS WorkExcelTypeId,
              ''                                        AS WorkExcelTypeCode,
             ''                                         AS WorkExcelTypeName,

              g.DOCUMENTNUMBER                                                                     AS OrderNumber,
              Replace(CONVERT(VARCHAR(11), g.DOCUMENTDATE , 106), ' ', '-')                        AS OrderDate          
       FROM   TPERIODIC a   
              LEFT OUTER JOIN MPAYGROUP PAYG
                ON( a.PAYGROUPID = PAYG.PAYGROUPID )
              LEFT OUTER JOIN MDAPOINTGROUP da
                ON( a.DAGROUPID = DA.DAPOINTGROUPID )
              LEFT OUTER JOIN MGCM MAINSUB
                ON( a.MAINSUBTYPEID = MAINSUB.GCMID )
              LEFT OUTER JOIN MPAYCONFIGURATION CONF
                ON( a.PAYCONFIGURATIONID = CONF.PAYCONFIGURATIONID )
              LEFT OUTER JOIN MPAYPERIOD e
                ON( 1 = 1 ),
              MEMPLOYEE EMP,
              TMMDETAIL c,
              TMMHEAD D,
              MPARTYBRANCH PB,
              MPARTY PR,
              MORGANIZATIONUNIT ou,
              TMMHEAD g,
              MITEM cat
       WHERE  1 = 1
              AND a.MMDETAILID = c.DOCUMENTDETAILID      
              AND C.DOCUMENTID = D.DOCUMENTID
              AND A.PAYPERIODID=E.PAYPERIODID
              AND A.OUID=OU.OUID
              AND D.PARTYBRANCHID = PB.PARTYBRANCHID
              AND D.PARTYID = PR.PARTYID
              AND a.EMPLOYEEID = EMP.EMPLOYEEID
              and c.ITEMID=cat.ITEMID   
              AND e.PAYPERIODID =:payperiodid
              AND c.DOCUMENTID = g.DOCUMENTID  
              AND A.APPLICABLE=5 
";

                    // Criteria are appended first, then :payperiodid is replaced as plain text in
                    // the whole string.
                    Hql = GetPeriodicandaddonCriteriaStandard(Hql, CriteriaDTO, LoginDTO);
                    Hql = Hql.Replace(":payperiodid", PayPeriodId.ToString());

                    PeriodicDTOList = IGenericLazyLoadingFrameDAL.ExceuteSelectQuery<PeriodicDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                    for (Int32 i = 0; i < PeriodicDTOList.Count; i++)
                    {

                        // Rows here come from TPERIODIC, so each has a real entry to load. The
                        // addon loop copies FeAddon by index in the same way as
                        // GetPeriodicDetailsNew.
                        if (PeriodicDTOList[i].PeriodicId != 0)
                        {
                            Evrenia.PayrollDAL.Poco.Periodic Periodic = IGenericLazyLoadingFrameDAL.Get<Evrenia.PayrollDAL.Poco.Periodic>(PeriodicDTOList[i].PeriodicId, LoginDTO);
                            PeriodicDTO ConvertedDTO = CommonFunctionFrameDAL.GenericConversionPocoToDTo<PeriodicDTO>(Periodic);
                            for (Int32 j = 0; j < ConvertedDTO.PeriodicAddon.Count; j++)
                            {
                                ConvertedDTO.PeriodicAddon[j].FeAddon = Periodic.PeriodicAddon[j].GetAddon;
                            }
                            PeriodicDTOList[i].PeriodicAddon = ConvertedDTO.PeriodicAddon;
                        }

                    }
                }
                else
                {
                    // The count query repeats the list query's FROM and WHERE and goes through the
                    // same criteria mapping. Its total therefore matches the rows the list path
                    // would return without paging.
                    Hql = @"SELECT  COUNT(a.periodicid) 
          FROM   TPERIODIC a   
                 LEFT OUTER JOIN MPAYGROUP PAYG
                   ON( a.PAYGROUPID = PAYG.PAYGROUPID )
                 LEFT OUTER JOIN MDAPOINTGROUP da
                   ON( a.DAGROUPID = DA.DAPOINTGROUPID )
                 LEFT OUTER JOIN MGCM MAINSUB
                   ON( a.MAINSUBTYPEID = MAINSUB.GCMID )
                 LEFT OUTER JOIN MPAYCONFIGURATION CONF
                   ON( a.PAYCONFIGURATIONID = CONF.PAYCONFIGURATIONID )
                 LEFT OUTER JOIN MPAYPERIOD e
                   ON( 1 = 1 ),
                 MEMPLOYEE EMP,
                 TMMDETAIL c,
                 TMMHEAD D,
                 MPARTYBRANCH PB,
                 MPARTY PR,
                 MORGANIZATIONUNIT ou,
                 TMMHEAD g,
                 MITEM cat
          WHERE  1 = 1
                 AND a.MMDETAILID = c.DOCUMENTDETAILID      
                 AND C.DOCUMENTID = D.DOCUMENTID
                 AND A.PAYPERIODID=E.PAYPERIODID
                 AND A.OUID=OU.OUID
                 AND D.PARTYBRANCHID = PB.PARTYBRANCHID
                 AND D.PARTYID = PR.PARTYID
                 AND a.EMPLOYEEID = EMP.EMPLOYEEID
                 and c.ITEMID=cat.ITEMID   
                 AND e.PAYPERIODID =:payperiodid
                 AND c.DOCUMENTID = g.DOCUMENTID  
                 AND A.APPLICABLE=5 
";

                    Hql = GetPeriodicandaddonCriteriaStandard(Hql, CriteriaDTO, LoginDTO);
                    Hql = Hql.Replace(":payperiodid", PayPeriodId.ToString());

                    // TotalCountSqlNew runs the COUNT SQL. The result is returned in the
                    // NumberOfRecords field of a single PeriodicDTO.
                    int Count1 = IGenericLazyLoadingFrameDAL.TotalCountSqlNew(Hql, LoginDTO, true, false);
                    PeriodicDTO periodicDTO = new PeriodicDTO();
                    periodicDTO.NumberOfRecords = Count1;
                    PeriodicDTOList.Add(periodicDTO);
                }
                // The commit covers both branches, so a list or a count read ends the session the
                // same way.
                IGenericLazyLoadingFrameDAL.Commit();

                return PeriodicDTOList;

            }
            catch (Exception ex)
            {
                if (IGenericLazyLoadingFrameDAL != null)
                {
                    IGenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                IGenericLazyLoadingFrameDAL = null;
                PeriodicDTOList = null;
                Hql = null;
                CommonFunctionFrameDAL = null;
            }
        }

       /// <summary>
       /// Returns the MPERIOD rows whose range covers the whole requested span: FROMDATE on or
       /// before fromdate and TODATE on or after todate. A span that crosses two periods matches
       /// neither of them.
       /// </summary>
       public List<PeriodDTO> GetPeriodFromServerDate(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL IGenericLazyLoadingFrameDAL = null;
            
            ICommonFunctionFrameDAL FirstCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            ICommonFunctionFrameDAL SecondCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string FromDate = "";
                string ToDate = "";
                if (CriteriaDTO != null)
                {
                    // Only the first section is read, so an empty SectionCriteriaList throws
                    // ArgumentOutOfRangeException. The epoch values are turned into dates by
                    // FromEpoch and written as yyyy/MM/dd with invariant culture. When CriteriaDTO
                    // is null or a key is missing, the empty string is what gets passed for that
                    // placeholder.
                    for (Int32 i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "fromdate")
                        {

                            FromDate = SecondCommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "todate")
                        {
                            ToDate = SecondCommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                }
                String Hql = " ";
                IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

                // The :fromdate and :todate placeholders sit inside single quotes in the SQL text.
                // ChangedByNamedParam fills them there, together with the paired arrays below.
                Hql = "select p.PERIODID as PeriodId,p.FROMDATE as PeriodFromDate,p.TODATE as PeriodToDate,p.PERIODCODE as PeriodCode,p.PERIODNAME as PeriodName from MPERIOD p where 1=1 and p.FROMDATE<=':fromdate' and p.TODATE>=':todate'";
                String[] ParameterArray = new String[] { "fromdate", "todate" };
                Object[] ValueArray = new Object[] { FromDate, ToDate };
                Hql = SecondCommonFunctionFrameDAL.ChangedByNamedParam(Hql, ParameterArray, ValueArray);
                // -1 for both paging arguments requests the whole result.
                List<PeriodDTO> PeriodDTOs = IGenericLazyLoadingFrameDAL.ExceuteSelectQuery<PeriodDTO>(Hql, LoginDTO, -1, -1);
                return PeriodDTOs;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                IGenericLazyLoadingFrameDAL = null;
                FirstCommonFunctionFrameDAL = null;
                SecondCommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Maps FromDate and Todate criteria onto the MPERIOD columns under alias p, the alias the
        /// GetPeriodFromServerDate SQL uses. A null CriteriaDTO returns the text unchanged.
        /// </summary>
        private string ApplyGetPeriodFromServerDate(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] StringCriteria ={   
                                { "FromDate",           "p.FROMDATE"       }    ,
                                { "Todate",             "p.TODATE"       }    ,
                                  
                                
                                            };

                    Hql = ICommonFunctionFrameDAL.ApplyCriteria(Hql, StringCriteria, CriteriaDTO, LoginDTO);

                  
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ICommonFunctionFrameDAL = null;

            }
        }


        #endregion HQL

        /// <summary>
        /// Returns the work organization unit of one employee, joining MEMPLOYEE.WORKOUID to
        /// MORGANIZATIONUNIT.OUID. The list is empty when the employee does not exist or its
        /// WORKOUID matches no unit.
        /// </summary>
        public List<EmployeeDTO> GetWorkOUEmployee(int EmployeeId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL IGenericLazyLoadingFrameDAL = null;
            
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                String Hql = " ";
                IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

                Hql = "select e.WORKOUID as WorkOUId,o.ORGANIZATIONUNITCODE as WorkOUCode, o.ORGANIZATIONUNITNAME as WorkOUName from MEMPLOYEE e, MORGANIZATIONUNIT o where 1=1 and e.WORKOUID=o.OUID and EMPLOYEEID=:employeeid";
                String[] ParameterArray = new String[] { "employeeid" };
                Object[] ValueArray = new Object[] { EmployeeId };
                // The employee id is set into the :employeeid placeholder through
                // ChangedByNamedParam before the SQL runs. The result is then read whole with -1,
                // -1 and committed.
                Hql = ICommonFunctionFrameDAL.ChangedByNamedParam(Hql, ParameterArray, ValueArray);
                List<EmployeeDTO> EmployeeDTOs = IGenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeeDTO>(Hql, LoginDTO, -1, -1);
                IGenericLazyLoadingFrameDAL.Commit();
                return EmployeeDTOs;
            }
            catch (Exception ex)
            {
                // A failed read rolls back the session, if one was opened, before the exception is
                // rethrown.
                if (IGenericLazyLoadingFrameDAL != null)
                {
                    IGenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                IGenericLazyLoadingFrameDAL = null;
                ICommonFunctionFrameDAL = null;
            }
        }

    }
}

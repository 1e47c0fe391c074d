/*
 * Builds and runs a report of employees against the locations they are allowed, returning either a
 * page of rows or a single total count. GetUserVsAllowedLocationListReport first looks through the
 * criteria for a Location flag. It then chooses a row query or a count query and passes it to
 * ApplyUserVsAllowedLocationListReport, which appends the mapped filter conditions. After that it
 * appends the location condition, runs the SQL through a lazy-loading data access object and
 * commits. On any exception it rolls back if that object exists, then rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Criteria;
namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        /// <summary>
        /// When Count is true, the result is a one-element list whose only meaningful value is
        /// NumberOfRecords; otherwise FirstNumber and MaxResult page the rows.
        /// </summary>
        public List<UserVsAllowedLocationListDTO> GetUserVsAllowedLocationListReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL _IGenericLazyLoadingFrameDAL = null;
            String Sql = "";
            string Location = "";

            try
            {
                if (CriteriaDTO != null)
                {
                    // Every section and attribute is scanned and field names are compared
                    // case-insensitively, so a later Location entry overwrites an earlier one;
                    // with null criteria Location stays empty.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {

                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == ("Location").ToLower())
                            {
                                Location = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                        }
                    }

                }

                _IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                if (!Count)
                {
                    
                   // comma2row turns the comma-separated locationids into one row per id, so an
                   // employee appears once per allowed location. The trailing comma joins
                   // mdblevelsetting with no condition, pairing every row with each of its rows.
                   // The where 1=1 lets appended filters all begin with "and".
                   Sql = Sql = @"select
a.employeeid as EmployeeId,
a.EMPLOYEECODE as EmployeeCode, 
a.EMPLOYEENAME as EmployeeName,
c.LOCATIONNAME as LocationName,
c.REMARKS as Remarks,
case when a.attendanceType =0 then 'Not required'
     when a.attendanceType =1 then 'Org'
     when a.attendanceType =2 then 'Location'
     when a.attendanceType =3 then 'On Field'
     when a.attendanceType =4 then 'On Site' else '' end as AttendanceType,
case when d.GEOFENCING=0 then 'Not Required' 
     when d.GEOFENCING=1 then 'Warning'
    when d.GEOFENCING=2 then 'Error' else '' end as GEOFencingStatus
from
memployee a
outer apply (select * from comma2row(a.locationids)) b
left outer join MLOCATION c on (b.data=c.locationid)
,mdblevelsetting d
where
1=1
";

                }
                else
                {

                    Sql = @"select
count (a.employeeid) as EmployeeId
from
memployee a
outer apply (select * from comma2row(a.locationids)) b
left outer join MLOCATION c on (b.data=c.locationid)
where
1=1
";

                }


                // Mapped criteria are appended before the Location flag's condition, and both rely
                // on the alias c from the FROM clause.
                Sql = ApplyUserVsAllowedLocationListReport(Sql, CriteriaDTO, LoginDTO);

                // A flag of "0" drops rows whose location id is -1 and "1" keeps only those; any
                // other value adds no condition. In SQL, employees with no matching location have
                // a null c.LocationId and fail either comparison.
                if (Location == "0")

                {
                    Sql = Sql + " and c.LocationId <>-1\r\n";

                }
                else if (Location == "1")

                {
                    Sql = Sql + "and c.LocationId =-1\r\n";
                }

                if (!Count)
                {
                    List<UserVsAllowedLocationListDTO> _DTOList =
                    _IGenericLazyLoadingFrameDAL.ExceuteSelectQuery<UserVsAllowedLocationListDTO>(Sql, LoginDTO, FirstNumber, MaxResult, null);


                    _IGenericLazyLoadingFrameDAL.Commit();

                    return _DTOList;
                }
                else
                {

                    List<UserVsAllowedLocationListDTO> lst = new List<UserVsAllowedLocationListDTO>();
                    UserVsAllowedLocationListDTO dto = new UserVsAllowedLocationListDTO();
                    // The count goes through TotalCountSql rather than the paged select, and its
                    // result is carried back in a blank DTO.
                    int cnt = _IGenericLazyLoadingFrameDAL.TotalCountSql(Sql, LoginDTO, true);
                    dto.NumberOfRecords = cnt;
                    lst.Add(dto);

                    _IGenericLazyLoadingFrameDAL.Commit();

                    return lst;
                }
            }
            catch (Exception ex)
            {
                // The access object can still be null if reading the criteria threw before it was
                // created.
                if (_IGenericLazyLoadingFrameDAL != null)
                    _IGenericLazyLoadingFrameDAL.Rollback();

                throw ex;
            }
            finally
            {
                _ICommonFunctionFrameDAL = null;
                _IGenericLazyLoadingFrameDAL = null;
            }

        }

        /// <summary>
        /// Returns Sql unchanged for null criteria; otherwise the common function appends
        /// conditions for the criteria fields listed in the map.
        /// </summary>
        public String ApplyUserVsAllowedLocationListReport(String Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    
                    // Each pair maps a criteria field name to the aliased column it filters, so
                    // the SQL passed in must define aliases a and c.
                    String[,] CriteriaMap = {
                            {"EmployeeId","a.EmployeeId"}
                            ,{"DesignationId","a.DesignationId"}
                            ,{"DepartmentId","a.DepartmentId"}
                            ,{"LocationId","c.LocationId"}
                            ,{"EmployeeStatus","a.EmployeeStatus"}
                            ,{"AttendanceType","a.AttendanceType"}
                            ,{"WorkOUId","a.WorkOUId"}
                        };

                    Sql = _ICommonFunctionFrameDAL.ApplyCriteria(Sql, CriteriaMap, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                _ICommonFunctionFrameDAL = null;
            }

        }
    }
    }

/*
 * Fetches a page of active employees with their primary email and mobile for a mailing list,
 * filtered by up to seven comma-separated ID lists. Each filter argument is null-defaulted, then
 * written straight into the SQL text in place of its placeholder, and the finished query runs
 * through a lazy-loading frame DAL. The DAL is committed after the select, or rolled back if
 * anything throws before the exception is rethrown.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.Employee;
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Employee;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        public List<EmployeePicklistDTO> GetEmployeeForMailList(int FirstNumber, int MaxReult, string EmployeeTypeId, string PayConfigurationId, string StaffTypeId, string PayGroupId, string UnitId, string LocationId, string WorkTypeId, LoginDTO LoginDTO)
        {
            string _Qry = ""; IGenericLazyLoadingFrameDAL _IGenericLazyLoadingFrameDAL = null;
            List<EmployeePicklistDTO> _EmployeeList = null;

            try
            {
                // Null filters become empty strings so the Replace calls below have text to
                // insert. An empty string does not equal '-1', so it does not switch that filter
                // off; what it matches then depends on Comma2row's output for an empty list.
                if (EmployeeTypeId == null)
                {
                    EmployeeTypeId = "";

                }

                if (PayConfigurationId == null)
                {
                    PayConfigurationId = "";

                }

                if (StaffTypeId == null)
                {
                    StaffTypeId = "";

                }
                if (PayGroupId == null)
                {
                    PayGroupId = "";

                }
                if (UnitId == null)
                {
                    UnitId = "";

                }
                if (LocationId == null)
                {
                    LocationId = "";

                }
                if (WorkTypeId == null)
                {
                    WorkTypeId = "";

                }




                _IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // The rows must have employeestatus 0 and status 1. Each filter is skipped only
                // when its argument is exactly "-1"; otherwise the column must appear in
                // Comma2row's rows for that list.
                _Qry = @"SELECT a.EMPLOYEEID as Id,
a.PRIMARYEMAILID as PrimaryEMailId,
a.PRIMARYMOBILE as PrimaryMobile
FROM   MEMPLOYEE a
WHERE  1 = 1
       AND a.employeestatus = 0
       AND a.status = 1
       AND ( '-1' = ':employeetypeid'
              OR a.EMPLOYEETYPEID IN(SELECT data
                                     FROM   Comma2row(':employeetypeid')) )
       AND ( '-1' = ':payconfigurationid'
              OR a.payconfigurationid IN(SELECT data
                                         FROM   Comma2row(':payconfigurationid')) )
       AND ( '-1' = ':stafftypeid'
              OR a.stafftypeid IN(SELECT data
                                  FROM   Comma2row(':stafftypeid')) )
       AND ( '-1' = ':paygroupid'
              OR a.paygroupid IN(SELECT data
                                 FROM   Comma2row(':paygroupid')) )
       AND ( '-1' = ':unitid'
              OR a.unitid IN(SELECT data
                             FROM   Comma2row(':unitid')) )
       AND ( '-1' = ':locationid'
              OR a.locationid IN(SELECT data
                                 FROM   Comma2row(':locationid')) )
       AND ( '-1' = ':worktypeid'
              OR a.worktypeid IN(SELECT data
                                 FROM   Comma2row(':worktypeid')) ) 
";
                // Semicolons become commas and single quotes are doubled before the value is
                // inserted inside quotes. For example, UnitId "3;5" yields '-1' = '3,5' OR
                // a.unitid IN (SELECT data FROM Comma2row('3,5')).
                _Qry = _Qry.Replace(":employeetypeid", EmployeeTypeId.Replace(";", ",").Replace("'", "''"));
                _Qry = _Qry.Replace(":payconfigurationid", PayConfigurationId.Replace(";", ",").Replace("'", "''"));
                _Qry = _Qry.Replace(":stafftypeid", StaffTypeId.Replace(";", ",").Replace("'", "''"));
                _Qry = _Qry.Replace(":paygroupid", PayGroupId.Replace(";", ",").Replace("'", "''"));
                _Qry = _Qry.Replace(":unitid", UnitId.Replace(";", ",").Replace("'", "''"));
                _Qry = _Qry.Replace(":locationid", LocationId.Replace(";", ",").Replace("'", "''"));
                _Qry = _Qry.Replace(":worktypeid", WorkTypeId.Replace(";", ",").Replace("'", "''"));
                // FirstNumber and MaxReult are passed with the finished query, and the rows come
                // back as EmployeePicklistDTO items.
                _EmployeeList = _IGenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeePicklistDTO>(_Qry, LoginDTO, FirstNumber, MaxReult);
                _IGenericLazyLoadingFrameDAL.Commit();
                return _EmployeeList;


            }
            catch (Exception _Exception)
            {


                // The DAL is null if its constructor threw, so there is then nothing to roll back.
                if (_IGenericLazyLoadingFrameDAL != null)
                    _IGenericLazyLoadingFrameDAL.Rollback();



                throw _Exception;

            }
            finally
            {
                // The return value is already fixed before this block runs, so clearing the locals
                // does not affect the list the caller receives.
                _Qry = "";
                _IGenericLazyLoadingFrameDAL = null;
                _EmployeeList = null;
            }
        }

    }
}

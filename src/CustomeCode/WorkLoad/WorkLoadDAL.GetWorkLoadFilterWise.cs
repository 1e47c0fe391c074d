/*
 * Returns a blank grid of combinations that a work load could be filled from. The value of the
 * criteria field "loadfilter" selects which combinations are built. Value 0 pairs every department
 * with every shift, and value 1 pairs every work-type entry of one GCM type with every shift.
 * Every row carries -1 and 'NONE' in the dimension that is not used, so both shapes fit
 * WorkLoadLoadDTO.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.PayrollDAL.DTO.WorkLoad;

namespace Evrenia.PayrollDAL.CustomeCode.WorkLoad
{
    public partial class WorkLoadDAL : IWorkLoadDAL
    {
        public List<WorkLoadLoadDTO> GetWorkLoadFilterWise(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();


            try
            {
                int Filter = 0;
                //For Retrieving load Parameters
                if (CriteriaDTO != null)
                {
                    // The last "loadfilter" attribute found wins. Convert.ToInt32 turns a null
                    // value into 0 but throws on non-numeric text, which reaches the catch block.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "loadfilter")
                            {
                                Filter = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                string Hql = "";
                // Both queries are cross joins with id -1 excluded. For example, 3 departments and
                // 2 shifts give 6 rows.
                if (Filter == 0)
                {
                    Hql = "select departmentid as DepartmentId,shiftid as ShiftId,-1 as WorkTypeId,'NONE' as WorkTypeName,DEPARTMENTNAME as DepartmentName,SHIFTDESCRIPTION as ShiftDescription from mdepartment , mshift where departmentid <> -1  and shiftid <> -1 order by departmentid";
                }
                if (Filter == 1)
                {
                    Hql = "select gcmid as WorkTypeId,shiftid as ShiftId,-1 as DepartmentId,'NONE' as DepartmentName, SHIFTDESCRIPTION as ShiftDescription,GCMNAME  as WorkTypeName from mshift , MGCM where gcmid<> -1  and shiftid <> -1 and GCMTYPEID =-1399999995  order by departmentid";
                }

                // The whole grid is returned without paging.
                List<WorkLoadLoadDTO> lstResult = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<WorkLoadLoadDTO>(Hql, LoginDTO);

                GenericLazyLoadingFrameDAL.Commit();
                return lstResult;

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
                CommonFunctionFrameDAL = null;
            }
        }
    }
}

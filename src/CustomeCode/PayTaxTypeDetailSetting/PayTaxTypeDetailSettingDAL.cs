/*
 * Reads the detail settings stored for one pay tax type detail, together with that detail's field
 * name and display name. The id is put into the query text through ChangedByNamedParam, and the
 * query runs without paging on an NHibernate lazy-loading DAL built from the login. Any exception
 * is rethrown.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.PayTaxTypeDetailSetting;
using System.Collections.Generic;
using System;

namespace Evrenia.PayrollDAL.CustomeCode.PayTaxTypeDetailSetting
{
    public class PayTaxTypeDetailSettingDAL : IPayTaxTypeDetailSettingDAL
    {
        /// <summary>
        /// Returns every MPAYTAXTYPEDETAILSETTING row whose PAYTAXTYPEDETAILID equals the argument.
        /// An id with no settings, or with no matching MPAYTAXTYPEDETAIL row under the inner join,
        /// gives an empty list.
        /// </summary>
        public List<PayTaxTypeDetailSettingDTO> GetPayTaxTypeDetailSetting(int PayTaxTypeDetailId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Sql = " ";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                Sql = @"select
            a.PAYTAXTYPEDETAILSETTINGID            as PayTaxTypeDetailSettingId,
            a.TYPE                                 as PayTaxTypeDetailSettingType,
            a.FIELDTYPE                            as PayTaxTypeDetailSettingFieldType,
            a.FIELDCODE                            as PayTaxTypeDetailSettingFieldCode,
            a.POSTTYPE                             as PayTaxTypeDetailSettingPostType,
            a.ISSAMEPERIOD                         as PayTaxTypeDetailSettingIssamePeriod,
            a.ISREADONLY                           as PayTaxTypeDetailSettingIsReadOnly,
            b.FIELDNAME                            as PayTaxTypeDetailFieldName,
            b.DISPLAYNAME                          as PayTaxTypeDetailDisplayName
            from
            MPAYTAXTYPEDETAILSETTING a,
            MPAYTAXTYPEDETAIL b
            where
            1=1
            and a.PAYTAXTYPEDETAILID=b.PAYTAXTYPEDETAILID
            and a.PAYTAXTYPEDETAILID=:paytaxtypedetailid
";

                // The name is paired by position with the value in ObjectValue, and is written
                // without the colon used in the SQL.
                string[] ParameterName = { "paytaxtypedetailid"};
                object[] ObjectValue = { PayTaxTypeDetailId};

                Sql = ICommonFunctionFrameDAL.ChangedByNamedParam(Sql, ParameterName, ObjectValue);
                List<PayTaxTypeDetailSettingDTO> PayTaxTypeDetailSettingDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayTaxTypeDetailSettingDTO>(Sql, LoginDTO, -1, -1);
                return PayTaxTypeDetailSettingDTOList;
            }
            catch (Exception _exc)
            {
                throw _exc;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                ICommonFunctionFrameDAL = null;
            }
        }
    }
}

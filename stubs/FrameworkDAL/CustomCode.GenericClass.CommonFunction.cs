// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the helpers the payroll DAL calls to
// fill named parameters and screen criteria into its queries, to serialize results and to convert times and numbers.
using System;
using System.Collections.Generic;
using System.Text;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction
{
    public interface ICommonFunctionFrameDAL
    {
        string ChangedByNamedParam(string Query, string[] Names, object[] Values);
        StringBuilder ChangedByNamedParamSb(StringBuilder Query, string[] Names, object[] Values);
        string ApplyCriteria(string Query, string[,] Name_PropertyMapping, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        StringBuilder ApplyCriteriaSb(StringBuilder Query, string[,] Name_PropertyMapping, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        string SerializeJson<T>(T Value);
        string SerializeJosn(object Value);
        object JsonDeserializerString(string Json, Type Type);
        T JsonDeserializerString<T>(string Json);
        T GenericConversionPocoToDTo<T>(object Poco) where T : new();
        List<T> GenericConversionPocoListToDToList<T>(System.Collections.IEnumerable Pocos) where T : new();
        DateTime FromEpoch(long Epoch);
        long ToEpoch(DateTime DateTime);
        object FromEpochToDateTime(object Value, LoginDTO LoginDTO);
        string MinutesIntoTime(int Minutes);
        string ConvertTimeToString(int Minutes);
        string ChangeToWords(string Amount, string Currency);
        string ChangeToWordsDynamic(string Amount, string CurrencyCode, LoginDTO LoginDTO);
        string ReadValueFromCommonConfig(string Key);
        void PostEventTrigger(object DTO, int EventType, LoginDTO LoginDTO);
    }
}

/*
 * Holds two lookups of pay tax type configuration, each filtered by one :id parameter. One returns
 * the calculation lines of a tax type with the type's code and name. The other returns the
 * settings of one tax type detail with the detail's field and display names.
 */
using System.Linq;

namespace Evrenia.PayrollDAL.Query
{
   public class PayTaxTypeCalculationQueryBuilder
    {
        /// <summary>
        /// This is an inner join on PAYTAXTYPEID, so calculation rows are returned only when their
        /// tax type exists. PHASE comes back under the alias PayTaxTypeCalculationType. The
        /// always-true 1=1 lets every real condition start with and.
        /// </summary>
        public const string GET_PAYTAXTYPECALCULATION = @"select
            a.PAYTAXTYPECALCULATIONID              as PayTaxTypeCalculationId,
            a.CODE                                 as PayTaxTypeCalculationCode,
            a.FIELDNAME                            as PayTaxTypeCalculationFieldName,
            a.FORMULA                              as PayTaxTypeCalculationFormula,
            a.NATURE                               as PayTaxTypeCalculationNature,
            a.PARTICULARS                          as PayTaxTypeCalculationParticulars,
            a.PAYTAXTYPEID                         as PayTaxTypeId,
            a.PERIODFORMULA                        as PayTaxTypeCalculationPeriodFormula,
            a.REMARKS                              as PayTaxTypeCalculationRemarks,
            a.SLNO                                 as PayTaxTypeCalculationSlNo,
            a.PHASE                                 as PayTaxTypeCalculationType,
            b.PAYTAXTYPECODE                       as PayTaxTypeCode,
            b.PAYTAXTYPENAME                       as PayTaxTypeName

            from
            MPAYTAXTYPECALCULATION a,
            MPAYTAXTYPE b
            where
            1=1
            and a.PAYTAXTYPEID=b.PAYTAXTYPEID
            and a.PAYTAXTYPEID=:paytaxtypeid
";

        /// <summary>
        /// Because this is an inner join, a detail with no settings row returns nothing. A detail
        /// with several settings rows returns one row per setting, each repeating the same field
        /// and display name.
        /// </summary>
        public const string GET_PAYTAXTYPEDETAILSETTING = @"select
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

    }
}

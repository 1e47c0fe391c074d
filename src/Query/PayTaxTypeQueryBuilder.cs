/*
 * Holds T-SQL text for pay tax types, employee tax values, payslip issue lists and reports; names
 * prefixed with a colon are parameters the caller binds. Two groups run as ordered steps on one
 * connection, since # tables live only for that session: a TEMP_ statement creates an empty temp
 * table, INSERT_ statements fill it row by row, and a FINAL_UPDATE_ copies serial numbers back
 * into the real detail table. For the period-wise salary report, the TEMP_REPORT statement fills
 * #TempPaytax before the ADDON and pivot-building statements read it. Several list queries have a
 * COUNT partner that must keep the same FROM and WHERE.
 */
using System;
using System.Linq;

namespace Evrenia.PayrollDAL.Query
{
    public class PayTaxTypeQueryBuilder
    {
        /// <summary>
        /// Through the left outer join, details come back even without a settings row, and then
        /// IsReadonly is 0. A detail with several settings rows appears once per setting.
        /// MPAYTAXTYPEDETAIL must stay last in the comma list, because the JOIN binds only to the
        /// table just before it, and its ON clause can see no other table of the list.
        /// </summary>
        public const string LOAD_PAYTAXTYPEDETAIL = @"select  
              pttd.SECTION as PayTaxTypeDetailSection,
              pttd.displayname as PayTaxTypeDetailDisplayName,
              ptt.PAYTAXTYPEID as PayTaxTypeId,
              pttd.PAYTAXTYPEDETAILID as PayTaxTypeDetailId,
              pttd.SLNO as PayTaxTypeDetailSlNo,
              pttd.FIELDNAME as PayTaxTypeDetailFieldName,
              pttd.ENUMVALUES as PayTaxTypeDetailEnumValues,
              pttd.DEFAULTVALUE as PayTaxTypeDetailDefaultValues,
              isnull(pttds.isreadonly ,0) IsReadonly
              from
             MPAYTAXTYPE ptt,MPAYTAXTYPEDETAIL pttd
              left outer join MPAYTAXTYPEDETAILSETTING pttds on (pttd.PAYTAXTYPEDETAILID =pttds.PAYTAXTYPEDETAILID)
              where
              ptt.PAYTAXTYPEID=pttd.PAYTAXTYPEID 
";

        /// <summary>
        /// Returns one row per stored employee detail value, with the employee's code and name and
        /// the detail's section, display name, type and allowed values. Unlike
        /// LOAD_PAYTAXTYPEDETAIL, a detail with no settings row reads as IsReadonly 1. The detail
        /// table sits last in the FROM list for the same JOIN binding reason.
        /// </summary>
        public const string LOAD_PAYTAXEMPLOYEEDETAIL = @"select 
                                      pte.PayTaxEmployeeId as PayTaxEmployeeId,
                                      pte.periodId as PeriodId,
                                      pte.EmployeeId as EmployeeId,
                                      pte.STATUS as PayTaxEmployeeStatus,
                                      pte.VERSION as PayTaxEmployeeVersion,
                                     pte.PaytaxTypeid as PayTaxTypeId,
                                     pted.paytaxemployeedetailid as PayTaxEmployeeDetailId,
                                     pted.paytaxtypedetailid as PayTaxTypeDetailId,
                                     pted.numericvalue as PayTaxEmployeeDetailNumericValue,
                                     pted.slno as PayTaxEmployeeDetailSlNo,
                                     pted.remarks as PayTaxEmployeeDetailRemarks,
                                     emp.EMPLOYEECODE as EmployeeCode,
                                     emp.EMPLOYEENAME as EmployeeName,
                                     pttd.SECTION as PayTaxTypeDetailSection,
                                     pttd.displayname as PayTaxTypeDetailDisplayName,
                                     pttd.DETAILTYPE as PayTaxTypeDetailType,
                                     pttd.ENUMVALUES as PayTaxTypeDetailEnumValues,
                                     isnull(pttds.isreadonly ,1) IsReadonly
                                     from 
                                     TPayTaxEmployee pte,TPayTaxEmployeeDetail pted,MEMPLOYEE emp,mpaytaxTypeDetail pttd
                                     left outer join MPAYTAXTYPEDETAILSETTING pttds on (pttd.PAYTAXTYPEDETAILID =pttds.PAYTAXTYPEDETAILID)
                                     where 
                                     pte.PayTaxEmployeeId=pted.PayTaxEmployeeId
                                     and pte.employeeid=emp.employeeid
                                     and pted.PaytaxTypeDetailid=pttd.PAYTAXTYPEDETAILID
";
        /// <summary>
        /// Periodic counterpart of LOAD_PAYTAXEMPLOYEEDETAIL, adding the pay period's code and name
        /// through Payperiodid. Two period columns come back: ptep.periodId as PeriodId and
        /// pp.PAYPERIODID as PayPeriodId. All joins except the settings one are inner joins, so a
        /// periodic row whose employee, detail or pay period is absent is dropped.
        /// </summary>
        public const string LOAD_PAYTAXEMPLOYEEPERIODICDETAIL = @"select 
                                     ptep.PayTaxEmployeePeriodicId as PayTaxEmployeePeriodicId,
                                     ptep.periodId as PeriodId,
                                     ptep.EmployeeId as EmployeeId,
                                     ptep.STATUS as PayTaxEmployeePeriodicStatus,
                                     ptep.VERSION as PayTaxEmployeePeriodicVersion,
                                     ptep.PaytaxTypeid as PayTaxTypeId,
                                     ptepd.PayTaxEmployeePeriodicDetailId as PayTaxEmployeePeriodicDetailId,
                                     ptepd.paytaxtypedetailid as PayTaxTypeDetailId,
                                     ptepd.numericvalue as PayTaxEmployeePeriodicDetailNumericValue,
                                     ptepd.slno as PayTaxEmployeePeriodicDetailSlNo,
                                     ptepd.remarks as PayTaxEmployeePeriodicDetailRemarks,
                                     emp.EMPLOYEECODE as EmployeeCode,
                                     emp.EMPLOYEENAME as EmployeeName,
                                     pttd.SECTION as PayTaxTypeDetailSection,
                                     pttd.displayname as PayTaxTypeDetailDisplayName,
                                     pttd.DETAILTYPE as PayTaxTypeDetailType,
                                     pttd.ENUMVALUES as PayTaxTypeDetailEnumValues,
                                     pp.PAYPERIODCODE as PayPeriodCode,
                                     pp.PAYPERIODNAME as PayPeriodName,
                                     pp.PAYPERIODID as PayPeriodId,
                                     isnull(pttds.isreadonly ,1) IsReadonly
                                     from 
                                     TPayTaxEmployeePeriodic ptep,TPayTaxEmployeePeriodicDetail ptepd,MEMPLOYEE emp,MPAYPERIOD pp,mpaytaxTypeDetail pttd
                                     left outer join MPAYTAXTYPEDETAILSETTING pttds on (pttd.PAYTAXTYPEDETAILID=pttds.PAYTAXTYPEDETAILID)
                                     where 
                                     ptep.PayTaxEmployeePeriodicId=ptepd.PayTaxEmployeeperiodicId
                                     and ptep.employeeid=emp.employeeid
                                     and ptepd.PaytaxTypeDetailid=pttd.PAYTAXTYPEDETAILID
                                     and pp.PAYPERIODID=ptep.Payperiodid 
";

        /// <summary>
        /// Needs #temppaytaxempdetail from TEMP_PAYTAXEMPLOYEE on the same connection. The
        /// parameters fill the id, SLNO, NUMERICVALUE and REMARKS columns in that order, so :values
        /// lands in NUMERICVALUE. Each call adds one row.
        /// </summary>
        public const string INSERT_PAYTAXEMPLOYEE = @"insert into #temppaytaxempdetail values (:paytaxemployeedetailid,:slno,:values,:remarks)";
        /// <summary>
        /// Runs after the inserts and writes back only SLNO, matched by detail id; the values and
        /// remarks held in the temp table are not copied. Detail rows without a temp row keep their
        /// SLNO. If the temp table holds the same id twice, one of those rows supplies the value.
        /// </summary>
        public const string FINAL_UPDATE_PAYTAXEMPLOYEE = @"update 
             TPAYTAXEMPLOYEEDETAIL
             set
             SLNO=#temppaytaxempdetail.slno
             from
             #temppaytaxempdetail
             where  
             TPAYTAXEMPLOYEEDETAIL.PAYTAXEMPLOYEEDETAILID=#temppaytaxempdetail.PAYTAXEMPLOYEEDETAILID 
";

        /// <summary>
        /// The condition 1&lt;&gt;1 is never true, so SELECT INTO makes #temppaytaxempdetail with
        /// the four columns and their types from TPAYTAXEMPLOYEEDETAIL but no rows. It must run
        /// first, and running it again while the table still exists on that connection raises an
        /// error.
        /// </summary>
        public const string TEMP_PAYTAXEMPLOYEE = @"select 
          PAYTAXEMPLOYEEDETAILID,SLNO,NUMERICVALUE,REMARKS
          into #temppaytaxempdetail
          from 
          TPAYTAXEMPLOYEEDETAIL
          where 1<>1
";


        /// <summary>
        /// The values are inserted by position into the four temp table columns, in the order id,
        /// slno, value, remarks.
        /// </summary>
        public const string INSERT_PAYTAXEMPLOYEEPERIODIC = @"insert into #temppaytaxempperiodicdetail values (:paytaxemployeeperiodicdetailid,:slno,:values,:remarks)";
        /// <summary>
        /// Periodic counterpart of FINAL_UPDATE_PAYTAXEMPLOYEE. Only SLNO is written back, matched
        /// on PAYTAXEMPLOYEEPERIODICDETAILID, and unmatched periodic detail rows keep their value.
        /// </summary>
        public const string FINAL_UPDATE_PAYTAXEMPLOYEEPERIODIC = @"update 
             TPAYTAXEMPLOYEEPERIODICDETAIL
             set
             SLNO=#temppaytaxempperiodicdetail.slno
             from
             #temppaytaxempperiodicdetail
             where  
             TPAYTAXEMPLOYEEPERIODICDETAIL.PAYTAXEMPLOYEEPERIODICDETAILID=#temppaytaxempperiodicdetail.PAYTAXEMPLOYEEPERIODICDETAILID
";

        /// <summary>
        /// Creates an empty #temppaytaxempperiodicdetail shaped like TPAYTAXEMPLOYEEPERIODICDETAIL
        /// through the never-true 1&lt;&gt;1. It has to exist before INSERT_PAYTAXEMPLOYEEPERIODIC
        /// runs.
        /// </summary>
        public const string TEMP_PAYTAXEMPLOYEEPERIODIC = @"select 
             PAYTAXEMPLOYEEPERIODICDETAILID,SLNO,NUMERICVALUE,REMARKS
             into #temppaytaxempperiodicdetail
             from 
             TPAYTAXEMPLOYEEPERIODICDETAIL
             where 1<>1
";

        /// <summary>
        /// No column comes from TMMDETAIL, TMMHEAD or MPARTY. Yet the inner joins through
        /// mmdetailid, documentid and partyid keep only process rows whose chain reaches a party,
        /// and a row with a broken link at any step is left out. PaySlipStatus is returned as
        /// stored, with no filter on it.
        /// </summary>
        public const string LOAD_PAYSLIPISSUE = @"select 
                                    PP.PAYPROCESSID as Id,
                                    PP.EMPLOYEEID as EmployeeId,
                                    PP.PAYPERIODID as PayPeriodId,
                                    PP.PAYCONFIGID as PayConfigurationId,
                                    PP.OUID as OUID,
                                    EMP.EMPLOYEECODE as EmployeeCode,
                                    EMP.EMPLOYEENAME as EmployeeName,
                                    PP.NETSALARY as NetSalary,
                                    PP.REASON as Reason,
                                    PP.REMARKS as Remarks,
                                    PP.PAIDON as Paidon,
                                    PP.PAIDBY as PaidBy,
                                    PP.WORKTYPEID as WorkTypeId,
                                    PP.PAYMODE as PayMode,
                                    PP.PAYMENTBATCH as PaymentBatch,
                                    PP.PRESENTDAYS as PresentDays,
                                    pp.PAYSLIPSTATUS as PaySlipStatus
                                    FROM 
                                    TPAYPROCESS PP,
                                    MEMPLOYEE EMP,
                                    TMMDETAIL dtl,
                                    TMMHEAD head,
                                    MPARTY party

                                    WHERE 
                                    1=1
                                    AND PP.EMPLOYEEID=EMP.EMPLOYEEID
                                    AND PP.mmdetailid=dtl.documentdetailid
                                    AND dtl.documentid=head.documentid
                                    AND head.partyid=party.partyid
";

        /// <summary>
        /// Uses the same FROM and WHERE as LOAD_PAYSLIPISSUE, so the count equals that list's row
        /// count only while the two are changed together and given the same extra conditions.
        /// </summary>
        public const string LOAD_PAYSLIPISSUE_COUNT = @"select 
                                    count(*)
                                    FROM 
                                    TPAYPROCESS PP,
                                    MEMPLOYEE EMP,
                                     TMMDETAIL dtl,
                                    TMMHEAD head,
                                    MPARTY party
                                    WHERE 
                                    1=1
                                    AND PP.EMPLOYEEID=EMP.EMPLOYEEID 
                                    AND PP.mmdetailid=dtl.documentdetailid
                                    AND dtl.documentid=head.documentid
                                    AND head.partyid=party.partyid
";

        /// <summary>
        /// PAYMENTID -1 is excluded. DISTINCT works on the id and number pair, so one id stored
        /// with two different numbers yields two rows.
        /// </summary>
        public const string PICKLIST_TPAYPROCESSPAYMENTNUMBER = @"select distinct
                                         paypro.PAYMENTID as PaymentId,
                                         paypro.PAYMENTNUMBER as PaymentNumber
                                         from
                                         TPAYPROCESS paypro
                                         where
                                         1=1
                                         and paypro.PAYMENTID<>-1  
";

        /// <summary>
        /// Every join is an inner join, so a process row appears only when its employee, pay
        /// period, configuration, wage-pay-from account and payslip voucher all exist. A row whose
        /// PAYSLIPVOUCHERID matches no TVOUCHER row is missing. Rows with PAYMENTID -1 are left
        /// out, as in PICKLIST_TPAYPROCESSPAYMENTNUMBER.
        /// </summary>
        public const string GET_PAYSLIPISSUE = @"select
                 pp.PAYMENTID as PaymentId,
                 pp.PAYMENTNUMBER as PaymentNumber,
                 pp.PAYPROCESSID as Id,
                 pp.OUID as OUID,
                 pp.BIZTRANSACTIONTYPEID as BiztransactionTypeId,
                 pp.EMPLOYEEID as EmployeeId,
                 emp.EMPLOYEECODE as EmployeeCode,
                 emp.EMPLOYEENAME as EmployeeName,
                 pp.PAYPERIODID as PayPeriodId,
                 ppe.PAYPERIODCODE as PayPeriodCode,
                 ppe.PAYPERIODNAME as PayPeriodName,
                 pp.PAYCONFIGID as PayConfigurationId,
                 pc.PAYCONFIGURATIONCODE as PayConfigurationCode,
                 pc.PAYCONFIGURATIONNAME as PayConfigurationName,
                 pp.WAGEPAYFROMACCOUNTID as WagePayFromAccountId,
                 accs.ACCOUNTCODE as WagePayFromAccountCode,
                 accs.ACCOUNTNAME as WagePayFromAccountName,
                 pp.NETSALARY as NetSalary,
                 pp.PAYSLIPSTATUS as PaySlipStatus,
                 pp.REASON as Reason,
                    pp.REMARKS as Remarks,
                    pp.PAIDON as Paidon,
                    pp.PAIDBY as PaidBy,
                    pp.worktypeid as WorkTypeId,
                    pp.PAYMODE as PayMode,
                    pp.PAYMENTBATCH as PaymentBatch,
                 pp.STATUS as Status,
                 pp.VERSION as Version,

                 VV.VOUCHERID as PaySlipVoucherId,
                 VV.VOUCHERNUMBER as PaySlipVoucherNumber,
                 VV.VOUCHERDATE as PaySlipVoucherDate,
                 VV.VOUCHERREFERENCENUMBER as PaySlipVoucherReferenceNumber,
                 VV.VOUCHERREFERENCEDATE as PaySlipVoucherReferenceDate
             
                 from
                 TPAYPROCESS pp,
                 MEMPLOYEE emp,
                 MPAYPERIOD ppe,
                 MPAYCONFIGURATION pc,MACCOUNT accs,TVOUCHER VV
                 where
                 1=1
                 and pp.EMPLOYEEID=emp.EMPLOYEEID
                 and pp.PAYPERIODID=ppe.PAYPERIODID
                 and accs.ACCOUNTID=pp.WAGEPAYFROMACCOUNTID
                 and pp.PAYCONFIGID=pc.PAYCONFIGURATIONID
                 and pp.PAYSLIPVOUCHERID=VV.VOUCHERID
                 and pp.PAYMENTID<>-1
";

        /// <summary>
        /// Only the employee id, code and name come from memployee. Every other column is a
        /// literal, the same on every row, with the two dates taken from getdate() at run time. The
        /// literals agree with each other: TaxRate 10.00 of 1000 gives TDS 100.00, and 100 + 10 + 3
        /// + 5 + 2 gives TotalDeducted 120.
        /// </summary>
        public const string LOAD_TDSCHALLAN = @"select 
                                a.employeeid as EmployeeId, 
                                a.employeecode as EmployeeCode, 
                                a.employeename as EmployeeName, 
                                -1  as PartyId, 
                                -1  as PartyBranchId, 
                                getdate()  as CRDate, 
                                1000  as CRAmount, 
                                1000  as TaxableAmount, 
                                10.00  as TaxRate, 
                                100.00  as TDS, 
                                10.00  as SC, 
                                3.00  as Cess, 
                                5  as Interest, 
                                2  as Others, 
                                120  as TotalDeducted, 
                                getdate ()  as DateOfDeduction , 
                                ''  as Certificate 
                                from 
                                 memployee a 
                                where 
                                1=1 
";

        /// <summary>
        /// Reads MPAYTAXTYPEDETAIL alone, so without further conditions it returns the details of
        /// every tax type.
        /// </summary>
        public const string GET_SELECTLIST_PAYTAXTYPEDETAIL = @"select
                     a.PAYTAXTYPEDETAILID	    as PayTaxTypeDetailId,
                     a.DISPLAYNAME			    as PayTaxTypeDetailDisplayName,
                     a.FIELDNAME				as PayTaxTypeDetailFieldName
                 from
                     MPAYTAXTYPEDETAIL a
                 where
                     1=1 
";

        /// <summary>
        /// Integer codes are shown as labels. DATATYPE 0 to 3 maps to Date, String, Number and
        /// ListofValues, and any other value gives NULL because that CASE has no ELSE. DETAILTYPE 0
        /// to 4 maps to its labels, and anything else gives an empty text. ISDETAIL and
        /// ISATTACHMENT read Yes only for 0, so 1 or NULL reads No. A tax type without an MPERIOD
        /// row drops out of the inner join.
        /// </summary>
        public const string PAY_TAX_TYPE_DETAIL_REPORT = @"select
                    a.PayTaxTypeId as PayTaxTypeId,
                     a.PAYTAXTYPECODE as PayTaxTypeCode,
                     a.PAYTAXTYPENAME  as PayTaxTypeName,
                     c.PERIODCODE as PeriodCode,
                     c.PERIODNAME as PeriodName,
                     a.REMARKS as PayTaxTypeRemarks,
                     b.slno as DetailSlNo,
                     b.displayorder as DisplayOrder,
                     b.SECTION as Section,
                     b.FIELDNAME as FieldName,
                     b.DISPLAYNAME as DisplayName,
                     b.DETAILSIZE as DetailSize,
                     case when b.DATATYPE =0 then 'Date'
                          when b.DATATYPE =1 then 'String'
                          when b.DATATYPE =2 then 'Number'
                          when b.DATATYPE =3 then 'ListofValues' end  as DataType,
                     case when b.DETAILTYPE=0 then 'Overall'
                          when b.DETAILTYPE=1 then 'Employee Setting'
                          when b.DETAILTYPE=2 then 'Employee Value'
                          when b.DETAILTYPE=3 then 'Employee PayPeriod-Setting'
                          when b.DETAILTYPE=4 then 'Employee PayPeriod-Values'
                          else '' end as DetailType,
                     b.FIELDREMARKS as FieldRemarks,
                     case when b.ISDETAIL =0 then 'Yes' else 'No' end as IsDetail,
                     case when b.ISATTACHMENT=0 then 'Yes' else 'No' end as IsAttachment

               from MPAYTAXTYPE a,MPAYTAXTYPEDETAIL b,MPERIOD c
               where 1=1
                     and a.PAYTAXTYPEID =b.PAYTAXTYPEID 
                     and a.PERIODID =c.PERIODID
";

        /// <summary>
        /// Counts the rows of the same join as PAY_TAX_TYPE_DETAIL_REPORT, one per detail, though
        /// the column is named PayTaxTypeId. Its FROM and WHERE must match that report's for the
        /// count to equal its row count.
        /// </summary>
        public const string PAY_TAX_TYPE_DETAIL_REPORT_COUNT = @"select
                   count( a.PayTaxTypeId) as PayTaxTypeId
               from MPAYTAXTYPE a,MPAYTAXTYPEDETAIL b,MPERIOD c
               where 1=1
                     and a.PAYTAXTYPEID =b.PAYTAXTYPEID 
                     and a.PERIODID =c.PERIODID
";

        /// <summary>
        /// Joins tax types to their calculation lines instead of their details. NATURE 0 gives N
        /// and anything else an empty text. VIEWTYPE 0 gives Header, 1 gives Value, and any other
        /// value, NULL included, gives Formula. DATASOURCE 0 gives Y, else N. ISZEROSUPPRESS 0
        /// gives Yes, else No.
        /// </summary>
        public const string PAY_TAX_TYPE_DETAIL_CALCULATION_REPORT = @"select
                    a.PAYTAXTYPEID AS PayTaxTypeId,
                    a.PAYTAXTYPECODE as PayTaxTypeCode,
                    a.PAYTAXTYPENAME  as PayTaxTypeName,
                    c.PERIODCODE as PeriodCode,
                    c.PERIODNAME as PeriodName,
                    a.REMARKS as PayTaxTypeRemarks,
                    b.SLNO as CalculationSlNo,
                    b.CODE as CalculationCode,
                    b.PHASE as Phase,
                    b.PARTICULARS as CalculationParticulars,
                    b.REMARKS as CalculationRemarks,
                    b.FIELDNAME as CalculationFieldName,
                    b.FORMULA as CalculationFormula,
                    b.PERIODFORMULA as PeriodFormula,
                    case when b.NATURE =0 then 'N'  else '' end as Nature,                
                    b.MAXLIMIT as MaxLimit,
                    case when b.VIEWTYPE =0 then 'Header'
                         when b.VIEWTYPE =1 then 'Value'
                         else 'Formula' end
                     as  ViewType,
                    case when b.DATASOURCE =0 then 'Y'else 'N' end as DataSource,
                    case when b.ISZEROSUPPRESS =0 then 'Yes' else 'No' end as ZeroSupress
              from MPAYTAXTYPE a,MPAYTAXTYPECALCULATION b,MPERIOD c
              where 1=1
                    and a.PAYTAXTYPEID =b.PAYTAXTYPEID 
                    and a.PERIODID =c.PERIODID
";

        /// <summary>
        /// Adds each detail's setting through an inner join, so details without an
        /// MPAYTAXTYPEDETAILSETTING row are absent here, whereas LOAD_PAYTAXTYPEDETAIL keeps them.
        /// TYPE and FIELDTYPE share the labels No Map, PayProcess Map and HR Map for 0 to 2.
        /// POSTTYPE 1 and 2 read From Payroll and To Payroll, and codes outside the listed ranges
        /// give NULL. ISSAMEPERIOD and ISREADONLY read Yes for 0 and No otherwise.
        /// </summary>
        public const string PAY_TAX_TYPE_DETAIL_SETTING_REPORT = @"select
                a.PAYTAXTYPEID AS PayTaxTypeId,
                 a.PAYTAXTYPECODE as PayTaxTypeCode,
                 a.PAYTAXTYPENAME  as PayTaxTypeName,
                 c.PERIODCODE as PeriodCode,
                 c.PERIODNAME as PeriodName,
                 a.REMARKS as PayTaxTypeRemarks,
                 b.SECTION as Section,
                 b.FIELDNAME as FieldName,
                 b.DISPLAYNAME as DisplayName,
                 b.DETAILSIZE as DetailSize,
                 case when b.DATATYPE =0 then 'Date'
                      when b.DATATYPE =1 then 'String'
                      when b.DATATYPE =2 then 'Number'
                      when b.DATATYPE =3 then 'ListofValues' end  as DataType,
                 case when b.DETAILTYPE=0 then 'Overall'
                      when b.DETAILTYPE=1 then 'Employee Setting'
                      when b.DETAILTYPE=2 then 'Employee Value'
                      when b.DETAILTYPE=3 then 'Employee PayPeriod-Setting'
                      when b.DETAILTYPE=4 then 'Employee PayPeriod-Values'
                      else '' end as DetailType,
                 b.FIELDREMARKS as FieldRemarks,
                 case when b.ISDETAIL =0 then 'Yes' else 'No' end as IsDetail,
                 case when b.ISATTACHMENT=0 then 'Yes' else 'No' end as IsAttachment,
                 case when d.TYPE =0 then 'No Map'
                      when d.TYPE =1 then 'PayProcess Map'
                      when d.TYPE =2 then 'HR Map' end as SettingType,
                 case when d.FIELDTYPE =0 then 'No Map'
                      when d.FIELDTYPE =1 then 'PayProcess Map'
                      when d.FIELDTYPE =2 then 'HR Map' end as FieldType,
                 d.FIELDCODE as SettingFieldCode,
                 case when d.POSTTYPE =0 then 'No '
                      when d.POSTTYPE =1 then 'From Payroll'
                      when d.POSTTYPE =2 then 'To Payroll' end as PostType,
                 case when d.ISSAMEPERIOD =0 then 'Yes' else 'No' end as IsSamePeriod,
                 case when d.ISREADONLY  =0 then 'Yes' else 'No' end as IsReadOnly
           from MPAYTAXTYPE a,MPAYTAXTYPEDETAIL b,MPERIOD c,MPAYTAXTYPEDETAILSETTING d
           where 1=1
                 and a.PAYTAXTYPEID =b.PAYTAXTYPEID 
                 and b.PAYTAXTYPEDETAILID =d.PAYTAXTYPEDETAILID 
                 and a.PERIODID =c.PERIODID 
";

        /// <summary>
        /// First step of the period-wise salary report: SELECT INTO creates #TempPaytax with one
        /// row per employee, pay period and detail display name. Zero values are filtered out, so
        /// after the pivot those cells come back NULL rather than 0. It must run on the same
        /// connection before the two statements below, and a second run fails while the table still
        /// exists.
        /// </summary>
        public const string GET_PERIOD_WISE_SALARY_DETAIL_TEMP_REPORT = @"select
              a.employeecode,
               a.employeename,
              c.PAYPERIODCODE,
               c.PAYPERIODNAME,
              e.DISPLAYNAME,
              d.NUMERICVALUE
              into #TempPaytax
            from
              memployee a,
              TPAYTAXEMPLOYEEPERIODIC b,
              mpayperiod c,
              TPAYTAXEMPLOYEEPERIODICDETAIL d,
              MPAYTAXTYPEDETAIL e
              where
              a.employeeid=b.EMPLOYEEID
              and b.PAYPERIODID = c.PAYPERIODID
              and b.PAYTAXEMPLOYEEPERIODICID = d.PAYTAXEMPLOYEEPERIODICID
              and d.PAYTAXTYPEDETAILID = e.PAYTAXTYPEDETAILID
              and d.NUMERICVALUE <>0 
";

        /// <summary>
        /// Returns each distinct display name from #temppaytax with every dot removed, so A.B
        /// becomes AB. The pivot built below names its columns from the unaltered display names, so
        /// the two lists differ whenever a name contains a dot.
        /// </summary>
        public const string GET_PERIOD_WISE_SALARY_DETAIL_TEMP_ADDON_REPORT = @"SELECT DISTINCT
             REPLACE( displayname,'.','')    as AddOnFieldFieldName 
             from  #temppaytax 
";

        public const string GET_PERIOD_WISE_SALARY_DETAIL_REPORT = @"DECLARE @cols NVARCHAR(MAX), @query NVARCHAR(MAX);
SET @cols = STUFF(
(
SELECT DISTINCT
','+QUOTENAME(c.[displayname])
FROM #temppaytax c FOR XML PATH(''), TYPE
).value('.', 'nvarchar(max)'), 1, 1, '');
SET @query = 'SELECT employeecode,employeename,payperiodname, '+@cols+'from (SELECT
[employeecode],
[employeename], 
[payperiodname],
[numericvalue] AS [amount],
[Displayname] AS [category]
FROM #temppaytax
)x pivot (max(amount) for category in ('+@cols+')) p';
select @query  as AddOnFieldFieldDescription
";


    }
}

/*
 * Keeps one settings row per organization unit in MOULEVELSETTING, keyed by OUID and holding
 * formula ids, posting transaction ids, account ids and assorted numeric and text options.
 * SaveOULevelSetting looks the unit up, deletes any existing row with an HQL delete, then inserts
 * a new row from a SQL string concatenated out of the DTO. It commits at the end or rolls back on
 * an exception. GetOULevelSetting runs the same joined lookup and returns rows with codes and
 * names resolved. SaveOULevelSettingForAllOu calls SaveOULevelSetting once per active unit,
 * reusing one DTO, and an ouid of -1 matches every row in both lookups.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.PayrollDAL.DTO.OULevelSetting;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.AdminDAL.DTO.OrganizationUnit;

#endregion

namespace Evrenia.PayrollDAL.CustomeCode.OULevelSetting
{
    /// <summary>
    /// Holds no fields. Every method creates its own data-access objects on entry and clears them
    /// in its finally block, so nothing carries from one call to the next. The joined SELECT
    /// appears twice, once in SaveOULevelSetting and once in GetOULevelSetting, and the two copies
    /// are identical. A column, alias or join condition added to one has to be added to the other,
    /// or the save-time existence check and the read will disagree about which units have a usable
    /// settings row.
    /// </summary>
    public class OULevelSettingDAL : IOULevelSettingDAL
    {
        #region Save OULevelSetting
        /// <summary>
        /// SaveOULevelSetting
        /// </summary>
        /// <param name="OULevelSettingDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public bool SaveOULevelSetting(OULevelSettingDTO OULevelSettingDTO, LoginDTO LoginDTO)
        {
            // Starts as null so the catch block can tell whether the constructor inside the try
            // finished before it calls Rollback. If construction throws, the variable is still
            // null, the null check skips Rollback, and the exception is rethrown unchanged.
            // Assigning it before the try would move a constructor failure outside the catch
            // entirely.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingDAL = null;
            // Created before the try, so an exception while building it escapes without reaching
            // the catch or its Rollback. Its only uses below are the ChangedByNamedParam calls
            // that put the ouid value into the lookup texts and into the HQL delete. The INSERT
            // statements do not use it; they are built by plain string concatenation instead.
            ICommonFunctionFrameDAL CommonFunctionDAL = new CommonFunctionFrameDAL();
            // Everything from building the data-access object to Commit sits in this one try. An
            // exception in the joined lookup, the fallback lookup, the delete or either insert
            // leads to the same path: Rollback if the object exists, then rethrow. No partial
            // result is returned.
            try
            {
                // Each save gets its own data-access object built from the caller's LoginDTO. The
                // lookups, the delete and the insert below all run on this one object, and Commit
                // is called on it only once, at the end of the try. The two flags are passed as
                // given; SaveOULevelSettingForAllOu builds its object with false as the first
                // flag, while this method passes true.
                GenericLazyLoadingDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,true,false);
                // Placeholder only; the next statement replaces it with the full lookup text
                // before anything reads it.
                string query = " ";
                // Joins the settings row to every table it references through comma-separated FROM
                // entries and equality conditions in WHERE. Each reference column gets its own
                // alias of a shared master table: MFORMULA alone appears as FORMULA1 to FORMULA18
                // and many named aliases, so one formula can be matched several times. The AS
                // names match the DTO property names that the INSERT below reads, such as
                // OULevelSettingRetirementAge. Some ids, such as PFPostingTypeId, come from the
                // joined table's key, not from the settings column; the join makes the two equal.
                // This method reads only the count and the first row's Id.
                query = @"SELECT  DISTINCT 
             OULEVELSETTING.OUID AS Id,
             ORGANIZATIONUNIT.ORGANIZATIONUNITCODE AS Code,
             ORGANIZATIONUNIT.ORGANIZATIONUNITNAME AS Name,
             OULEVELSETTING.RETIREMENTAGE AS OULevelSettingRetirementAge,
             OULEVELSETTING.CHARGESPERKILOMETER AS OULevelSettingChargesPerKilometer,
             OULEVELSETTING.SALARYPAYABLEACCOUNTID  AS SalaryPayableAccountId,
             ACCOUNT.ACCOUNTNAME  AS SalaryPayableAccountName,
             ACCOUNT.ACCOUNTCODE  AS SalaryPayableAccountCode,
             OULEVELSETTING.EPFEMPLOYERPERCENTAGE AS OULevelSettingEPFEmployerPercentage,
             OULEVELSETTING.EPFEMPLOYERACTUALPERCENTAGE AS OULevelSettingEPFEmployerActualPercentage,
             OULEVELSETTING.FPFAPPLICABLE AS OULevelSettingFPFApplicable,
             OULEVELSETTING.FPFEMPLOYERPERCENTAGE AS OULevelSettingFPFEmployerPercentage,
             OULEVELSETTING.FPFEMPLOYERACTUALPERCENTAGE AS OULevelSettingFPFEmployerActualPercentage,
             OULEVELSETTING.DLIEMPLOYERPERCENTAGE AS OULevelSettingDLIEmployerPercentage,
             OULEVELSETTING.DLIEMPLOYERACTUALPERCENTAGE AS OULevelSettingDLIEmployerActualPercentage,
             OULEVELSETTING.EPFEMPLOYEEPERCENTAGE AS OULevelSettingEPFEmployeePercentage,
             OULEVELSETTING.EPFEMPLOYEEACTUALPERCENTAGE AS OULevelSettingEPFEmployeeActualPercentage,
             OULEVELSETTING.PFADMINPERCENTAGE AS OULevelSettingPFAdminPercentage,
             OULEVELSETTING.DLIADMINPERCENTAGE AS OULevelSettingDLIAdminPercentage,
             OULEVELSETTING.PFBANKNAME AS OULevelSettingPFBankName,
             OULEVELSETTING.PFBANKADDRESS1 AS OULevelSettingPFBankAddress1,
             OULEVELSETTING.PFBANKADDRESS2 AS OULevelSettingPFBankAddress2,
             OULEVELSETTING.PFBANKADDRESS3 AS OULevelSettingPFBankAddress3,
             OULEVELSETTING.PFBANKADDRESS4 AS OULevelSettingPFBankAddress4,
             OULEVELSETTING.EPFEMPLOYEEID  AS EPFEmployeeId,
             FORMULA2.FORMULACODE  AS EPFEmployeeCode,
             FORMULA2.FORMULANAME  AS EPFEmployeeName,
             OULEVELSETTING.EPFEMPLOYERID AS EPFEmployerId,
             FORMULA3.FORMULACODE  AS EPFEmployerCode,
             FORMULA3.FORMULANAME  AS EPFEmployerName,
             OULEVELSETTING.FPFEMPLOYERID AS FPFEmployerId,
             FORMULA4.FORMULACODE  AS FPFEmployerCode,
             FORMULA4.FORMULANAME  AS FPFEmployerName,
             OULEVELSETTING.DLIWAGESID AS DLIWagesId,
             FORMULA5.FORMULACODE  AS DLIWagesCode,
             FORMULA5.FORMULANAME  AS DLIWagesName,
             OULEVELSETTING.DLIEMPLOYERID AS DLIEmployerId,
             FORMULA6.FORMULACODE  AS DLIEmployerCode,
             FORMULA6.FORMULANAME  AS DLIEmployerName,
             OULEVELSETTING.PFWAGESID AS PFWagesId,
             FORMULA7.FORMULACODE  AS PFWagesCode,
             FORMULA7.FORMULANAME  AS PFWagesName,
             OULEVELSETTING.PENSIONWAGEDID AS PensionWagedId,
             FORMULA8.FORMULACODE  AS PensionWagedCode,
             FORMULA8.FORMULANAME  AS PensionWagedName,
             OULEVELSETTING.PFNUMBER AS OULevelSettingPFNumber,
             OULEVELSETTING.PFGROUP AS OULevelSettingPFGroup,
             OULEVELSETTING.EPFCODE AS OULevelSettingEPFCode,
             BIZTRANSACTION1.BIZTRANSACTIONID  AS PFPostingTypeId,
             BIZTRANSACTION1.BIZTRANSACTIONCODE  AS PFPostingTypeCode,
             BIZTRANSACTION1.BIZTRANSACTIONNAME  AS PFPostingTypeName,
             OULEVELSETTING.ESINUMBER AS OULevelSettingESINumber,
             OULEVELSETTING.ESILOCALOFF AS OULevelSettingESILocalOff,
             OULEVELSETTING.ESIDISPENSARY AS OULevelSettingESIDispensary,
             OULEVELSETTING.ESIWAGECEILING AS OULevelSettingESIWageceiling,
             OULEVELSETTING.ESIEMPLOYEEPERCENTAGE AS OULevelSettingESIEmployeePercentage,
             OULEVELSETTING.ESIEMPLOYERPERCENTAGE AS OULevelSettingESIEmployerPercentage,
             OULEVELSETTING.ESIWAGEID  AS ESIWageId,
             FORMULA9.FORMULACODE  AS ESIWageCode,
             FORMULA9.FORMULANAME  AS ESIWageName,
             OULEVELSETTING.ESIEMPLOYEEID AS ESIEmployeeId,
             FORMULA10.FORMULACODE  AS ESIEmployeeCode,
             FORMULA10.FORMULANAME  AS ESIEmployeeName,
             OULEVELSETTING.ESIEMPLOYERID AS ESIEmployerId,
             FORMULA11.FORMULACODE  AS ESIEmployerCode,
             FORMULA11.FORMULANAME  AS ESIEmployerName,
             OULEVELSETTING.ESILOPDAYSID AS ESILopDaysId,
             FORMULA12.FORMULACODE  AS ESILopDaysCode,
             FORMULA12.FORMULANAME  AS ESILopDaysName,
             OULEVELSETTING.ESIVOLSHARPFID AS ESIVolSharpId,
             FORMULA13.FORMULACODE  AS ESIVolSharpCode,
             FORMULA13.FORMULANAME  AS ESIVolSharpName,
             OULEVELSETTING.ESIEARNEDBASICID AS ESIEarnedBasicId,
             FORMULA14.FORMULACODE  AS ESIEarnedBasicCode,
             FORMULA14.FORMULANAME  AS ESIEarnedBasicName,
             OULEVELSETTING.ESIUPTODTID AS ESIUpToDtId,
             FORMULA15.FORMULACODE  AS ESIUpToDtCode,
             FORMULA15.FORMULANAME  AS ESIUpToDtName,
             BIZTRANSACTION2.BIZTRANSACTIONID AS ESIPostingTypeId,
             BIZTRANSACTION2.BIZTRANSACTIONCODE  AS ESIPostingTypeCode,
             BIZTRANSACTION2.BIZTRANSACTIONNAME  AS ESIPostingTypeName,
             OULEVELSETTING.TDSACCOUNTNUMBER AS OULevelSettingTDSAccountNumber,
             OULEVELSETTING.PANGIRNO AS OULevelSettingPangirNo,
             OULEVELSETTING.PAYNATURE AS OULevelSettingPayNature,
             OULEVELSETTING.TDSFORMULAID AS TDSFormulaId,
             FORMULA1.FORMULACODE  AS TDSFormulaCode,
             FORMULA1.FORMULANAME  AS TDSFormulaName,
             OULEVELSETTING.TDSPERCENTAGE AS OULevelSettingTDSPercentage,
             OULEVELSETTING.CIRCLEADDRESS1 AS OULevelSettingCircleAddress1,
             OULEVELSETTING.CIRCLEADDRESS2 AS OULevelSettingCircleAddress2,
             OULEVELSETTING.CIRCLEADDRESS3 AS OULevelSettingCircleAddress3,
             OULEVELSETTING.CIRCLEADDRESS4 AS OULevelSettingCircleAddress4,
             OULEVELSETTING.PACKEXCISESLNO AS OULevelSettingPackExciseSlNo,
             OULEVELSETTING.BackDateAttendanceDay As OULevelSettingBackDateAttendanceDay
             ,OULEVELSETTING.PFLopDaysId  AS PFLopDaysId,
             FORMULA16.FORMULACODE  AS PFLopDaysCode,
             FORMULA16.FORMULANAME  AS PFLopDaysName,
             BIZTRANSACTION3.BIZTRANSACTIONID   AS RepaymentPostingTypeId,
             BIZTRANSACTION3.BIZTRANSACTIONCODE  AS RepaymentPostingTypeCode,
             BIZTRANSACTION3.BIZTRANSACTIONNAME  AS RepaymentPostingTypeName
              ,OULEVELSETTING.DLIADMINAMOUNTID  AS DLIAdminAmountId,
             FORMULA18.FORMULACODE  AS DLIAdminAmountCode,
             FORMULA18.FORMULANAME  AS DLIAdminAmountName
              ,OULEVELSETTING.PFADMINAMOUNTID  AS PFAdminAmountId,
             FORMULA17.FORMULACODE  AS PFAdminAmountCode,
             FORMULA17.FORMULANAME  AS PFAdminAmountName
             ,OULEVELSETTING.INTERACCOUNTID  AS InterAccountId,
             INTERACCOUNT.ACCOUNTCODE  AS InterAccountCode,
             INTERACCOUNT.ACCOUNTNAME  AS InterAccountName
             ,OULEVELSETTING.INTERBIZTRANSACTIONID  AS InterBIZTransactionId,
             INTERBIZTRANSACTION.BIZTRANSACTIONCODE  AS InterBIZTransactionCode,
             INTERBIZTRANSACTION.BIZTRANSACTIONNAME  AS InterBIZTransactionName,
             OULEVELSETTING.QUALITYWEIGHTAGE  AS OULevelSettingQualityWeightage,
             OULEVELSETTING.RATEWEIGHTAGE  AS OULevelSettingRateWeightage,
             OULEVELSETTING.DELIVERYWEIGHTAGE  AS OULevelSettingDeliveryWeightage,
                OULEVELSETTING.DELIVERYOUID  AS DeliveryOuId,
                organizationunitdeliv.ORGANIZATIONUNITCODE  AS DeliveryOuCode,
                organizationunitdeliv.ORGANIZATIONUNITNAME  AS DeliveryOuName,
                OULEVELSETTING.TRANSFERSENDID  AS TransferSendId,
                biztransactiontranssend.BIZTRANSACTIONCODE  AS TransferSendCode,
                biztransactiontranssend.BIZTRANSACTIONNAME  AS TransferSendName,
                OULEVELSETTING.TRANSFERRECEIVEDID  AS TransferReceivedId,
                biztransactiontransreceiv.BIZTRANSACTIONCODE  AS TransferReceivedCode,
                biztransactiontransreceiv.BIZTRANSACTIONNAME  AS TransferReceivedName,
                OULEVELSETTING.PARTYID  AS PartyId,
                PARTY.PARTYCODE  AS PartyCode,
                PARTY.PARTYNAME  AS PartyName,
                OULEVELSETTING.PARTYBRANCHID  AS PartyBranchId,
                PARTYBRANCH.PARTYBRANCHCODE  AS PartyBranchCode,
                PARTYBRANCH.PARTYBRANCHNAME  AS PartyBranchName,
                OULEVELSETTING.INDENTID  AS IndentId,
                biztransactionindent.BIZTRANSACTIONCODE  AS IndentCode,
                biztransactionindent.BIZTRANSACTIONNAME  AS IndentName,
                OULEVELSETTING.ADJUSTMENTBIZTRANSACTIONID  AS AdjustmentBizTransactionId,
                biztransactionadjustment.BIZTRANSACTIONCODE  AS AdjustmentBizTransactionCode,
                biztransactionadjustment.BIZTRANSACTIONNAME  AS AdjustmentBizTransactionName,
                OULEVELSETTING.DELIVERYBIZTRANSACTIONID  AS DeliveryBizTransactionId,
                biztransactiondelivery.BIZTRANSACTIONCODE  AS DeliveryBizTransactionCode,
                biztransactiondelivery.BIZTRANSACTIONNAME  AS DeliveryBizTransactionName
                ,MRPBizTransaction.BIZTRANSACTIONId  AS MRPBizTransactionId,
                MRPBizTransaction.BIZTRANSACTIONCODE  AS MRPBizTransactionCode,
                MRPBizTransaction.BIZTRANSACTIONNAME  AS MRPBizTransactionName
                ,MRPMakeBizTransaction.BIZTRANSACTIONId  AS MRPMakeBizTransactionId,
                MRPMakeBizTransaction.BIZTRANSACTIONCODE  AS MRPMakeBizTransactionCode,
                MRPMakeBizTransaction.BIZTRANSACTIONNAME  AS MRPMakeBizTransactionName
               ,WorkOrderBizTransaction.BIZTRANSACTIONId  AS WorkOrderBizTransactionId,
                WorkOrderBizTransaction.BIZTRANSACTIONCODE  AS WorkOrderBizTransactionCode,
                WorkOrderBizTransaction.BIZTRANSACTIONNAME  AS WorkOrderBizTransactionName
               ,SubcontractBizTransaction.BIZTRANSACTIONId  AS SubContractBizTransactionId,
                SubcontractBizTransaction.BIZTRANSACTIONCODE  AS SubContractBizTransactionCode,
                SubcontractBizTransaction.BIZTRANSACTIONNAME  AS SubContractBizTransactionName
                ,OULEVELSETTING.MRPBUYACTIONTYPE  AS OULevelSettingMRPBuyActionType,
                OULEVELSETTING.MRPMAKEACTIONTYPE  AS OULevelSettingMRPMakeActionType
               ,leave.LEAVEID  AS AbsentLeaveId,
               leave.LEAVECODE  AS AbsentLeaveCode,
               leave.LEAVENAME  AS AbsentLeaveName,
               MMBIZTRANSACTION.BIZTRANSACTIONID  AS InterMMBiztransactionId,
               MMBIZTRANSACTION.BIZTRANSACTIONCODE  AS InterMMBiztransactionCode,
               MMBIZTRANSACTION.BIZTRANSACTIONNAME  AS InterMMBiztransactionName,
                 fromLoc.LOCATIONID AS FromLocationId,
                 fromLoc.LOCATIONCODE AS FromLocationCode, 
                    fromLoc.LOCATIONNAME AS FromLocationName,
                    fromCity.CITYID AS FromCityId,
                    fromCity.CITYCODE AS FromCityCode,
                    fromCity.CITYNAME AS FromCityName,
                    toLoc.LOCATIONID AS ToLocationId,
                    toLoc.LOCATIONCODE AS ToLocationCode,
                    toLoc.LOCATIONNAME AS ToLocationName,
                    toCity.CITYID AS ToCityId,
                    toCity.CITYCODE AS ToCityCode,
                    toCity.CITYNAME AS ToCityName,
           OULEVELSETTING.LOADSIMPLEBOOKING  AS IsLoadSimpleBooking,
           OULEVELSETTING.DELIVERYTRACK  AS DeliveryTrack,
                    actbiz.BIZTRANSACTIONID AS ActivityBiztransactionId,
                     actbiz.BIZTRANSACTIONCODE AS ActivityBiztransactionCode,
                    actbiz.BIZTRANSACTIONNAME AS ActivityBiztransactionName,
                    todobiz.BIZTRANSACTIONID AS ToDoBiztransactionId,
                     todobiz.BIZTRANSACTIONCODE AS ToDoBiztransactionCode,
                    todobiz.BIZTRANSACTIONNAME AS ToDoBiztransactionName,
                    OULEVELSETTING.TITLE AS OULevelSettingTitle,
                    OULEVELSETTING.SUBJECT AS OULevelSettingSubject,
                    OULEVELSETTING.KEYWORDS AS OULevelSettingKeywords,
                    OULEVELSETTING.CREATOR AS OULevelSettingCreator,
                    OULEVELSETTING.PRODUCER AS OULevelSettingProducer,
                    OULEVELSETTING.REASON AS OULevelSettingReason,
                    OULEVELSETTING.LOCATION AS OULevelSettingLocation,
                    chqboubiz.BIZTRANSACTIONID AS ChequeBounceBIZtransactionId,
                    chqboubiz.BIZTRANSACTIONCODE AS ChequeBounceBIZtransactionCode,
                    chqboubiz.BIZTRANSACTIONNAME AS ChequeBounceBIZtransactionName,
                    bouchracc.ACCOUNTID AS BounceChargesAccountId,
                    bouchracc.ACCOUNTCODE AS BounceChargesAccountCode,
                    bouchracc.ACCOUNTNAME AS BounceChargesAccountName,
                    OULEVELSETTING.SALARYGROSSFORMULAID as SalaryGrossFormulaId,
                    formula.FORMULANAME as SalaryGrossFormulaName,
                    formula.FORMULACODE as SalaryGrossFormulaCode,
                    OULEVELSETTING.OVERTIMETYPE as OULevelSettingOvertimeType,
                    OULEVELSETTING.ATTENDANCETYPE as OULevelSettingAttendanceType,
                    autocall.BIZTRANSACTIONID AS AutoCallBIZTransactionId,
                    autocall.BIZTRANSACTIONCODE AS AutoCallBIZTransactionCode,
                    autocall.BIZTRANSACTIONNAME AS AutoCallBIZTransactionName,
                    OULEVELSETTING.GRATUITYDAYSFORMULAID  as GratutiDaysFormulaId,
                    OULEVELSETTING.BONUSONAMOUNTFORMULAID as BonusonAmountFormulaId,
                    OULEVELSETTING.BONUSFORMULAID as BonusFormulaId,
                       gratuitydaysformula.FORMULANAME as GratutiDaysFormulaName,
                        gratuitydaysformula.FORMULACODE as GratutiDaysFormulaCode,
                        bonusamountformula.FORMULANAME  as BonusonAmountFormulaName,
                        bonusamountformula.FORMULACODE as BonusonAmountFormulaCode,
                        bonusformula.FORMULANAME as BonusFormulaName,
                        bonusformula.FORMULACODE as BonusFormulaCode,
                        OULEVELSETTING.DEFAULTBANKACCOUNTID as DefaultBankAccountId,
                        bankaccount.ACCOUNTCODE as DefaultBankAccountCode,
                        bankaccount.ACCOUNTNAME as DefaultBankAccountName,
                        OULEVELSETTING.TRIPADVANCEPOSTINGTYPE	as OULevelSettingTripAdvancePostingType,
                        OULEVELSETTING.TRIPEXPENSEPOSTINGTYPE	as OULevelSettingTripExpensePostingType,
                        OULEVELSETTING.TRIPSHORTAGEPOSTINGTYPE	as OULevelSettingTripShortagePostingType,
                        OULEVELSETTING.TRIPHIRECHARGESPOSTINGTYPE	as OULevelSettingTripHireChargesPostingType,
                        OULEVELSETTING.ADVANCEBIZTRANSACTIONID	as AdvanceBIZtransactionId,
                        advancebiztransaction.BIZTRANSACTIONCODE	as AdvanceBIZtransactionCode,
                        advancebiztransaction.BIZTRANSACTIONNAME	as AdvanceBIZtransactionName,
                        OULEVELSETTING.ADVANCECREDITACCOUNTID	as AdvanceCreditAccountId,
                        advancecredit.ACCOUNTCODE	as AdvanceCreditAccountCode,
                        advancecredit.ACCOUNTNAME	as AdvanceCreditAccountName,
                        OULEVELSETTING.EXPENSEBIZTRANSACTIONID	as ExpenseBIZtransactionId,
                        expensebiztransaction.BIZTRANSACTIONCODE	as ExpenseBIZtransactionCode,
                        expensebiztransaction.BIZTRANSACTIONNAME	as ExpenseBIZtransactionName,
                        OULEVELSETTING.EXPENSECREDITACCOUNTID		as ExpenseCreditAccountId,
                        expensecredit.ACCOUNTCODE	as ExpenseCreditAccountCode,
                        expensecredit.ACCOUNTNAME	as ExpenseCreditAccountName,
                        OULEVELSETTING.EXPENSEDEBITACCOUNTID	as ExpenseDebitAccountId,
                        expensedebit.ACCOUNTCODE	as ExpenseDebitAccountCode,
                        expensedebit.ACCOUNTNAME	as ExpenseDebitAccountName,
                        OULEVELSETTING.SHORTAGEBIZTRANSACTIONID	as ShortageBIZtransactionId,
                        shortagebiztransaction.BIZTRANSACTIONCODE	as ShortageBIZtransactionCode,
                        shortagebiztransaction.BIZTRANSACTIONNAME	as ShortageBIZtransactionName,
                        OULEVELSETTING.SHORTAGEACCOUNTID	as ShortageAccountId,
                        shortageaccount.ACCOUNTCODE	as ShortageAccountCode,
                        shortageaccount.ACCOUNTNAME	as ShortageAccountName,
                        OULEVELSETTING.HIRECHARGESBIZTRANSACTIONID	as HireChargesBIZtransactionId,
                        hirechargebiztransaction.BIZTRANSACTIONCODE	as HireChargesBIZtransactionCode,
                        hirechargebiztransaction.BIZTRANSACTIONNAME	as HireChargesBIZtransactionName,
                        OULEVELSETTING.HIRECHARGESACCOUNTID    as HireChargesAccountId,
                        hirechargeaccount.ACCOUNTCODE			as HireChargesAccountCode,
                        hirechargeaccount.ACCOUNTNAME			as HireChargesAccountName,
                        OULEVELSETTING.STOCKVALUATIONTYPE	    as OULevelSettingStockvaluationType,
                        Branchtransfertransaction.BIZTRANSACTIONId	as BranchTransferBiztransactionId,
                        Branchtransfertransaction.BIZTRANSACTIONCODE	as BranchTransferBiztransactionCode,
                        Branchtransfertransaction.BIZTRANSACTIONNAME	as BranchTransferBiztransactionName,
                        ptformula.FormulaId	as PTFormulaId,
                        ptformula.FormulaCode	as PTFormulaCode,
                        ptformula.FormulaName	as PTFormulaName,
                        ptcategoryformula.FormulaId	as PTCategoryFormulaId,
                        ptcategoryformula.FormulaCode	as PTCategoryFormulaCode,
                        ptcategoryformula.FormulaName	as PTCategoryFormulaName,
                        bookingbiztransaction.BIZTRANSACTIONID	as BookingBiztransactionId,
                        bookingbiztransaction.BIZTRANSACTIONCODE	as BookingBiztransactionCode,
                        bookingbiztransaction.BIZTRANSACTIONNAME	as BookingBiztransactionName,
                        OULEVELSETTING.OTELIGABLEMINUTES	as OULevelSettingOTEligableMinutes,
                        OULEVELSETTING.MAXIMUMOTINMONTH	as OULevelSettingMaximumOTInMonth,
                        OULEVELSETTING.MAXALLOWEDTIMEFORMALE	as OULevelSettingMaxAllowedOTForMale,
                        OULEVELSETTING.MAXALLOWEDTIMEFORFEMALE	as OULevelSettingMaxAllowedOTForFemale,
                        OULEVELSETTING.MALEOTHOURSINEVENDAYS	as OULevelSettingMaleOTHoursInEvenDays,
                        OULEVELSETTING.FEMALEOTHOURSINEVENDAYS	as OULevelSettingFemaleOTHoursInEvenDays,
                        OULEVELSETTING.MALEOTHOURSINODDDAYS	as OULevelSettingMaleOTHoursInOddDays,
                        OULEVELSETTING.FEMALEOTHOURSINODDDAYS	as OULevelSettingFemaleOTHoursInOddDays,
                        otexpressionformula.FORMULAID	    as OTExpressionFormulaId,
                        otexpressionformula.FORMULACODE	as OTExpressionFormulaCode,
                        otexpressionformula.FORMULAName	as OTExpressionFormulaName,
                        breaktimeexpressionformula.FORMULAID	    as BreakTimeExpressionFormulaId,
                        breaktimeexpressionformula.FORMULACODE	as BreakTimeExpressionFormulaCode,
                        breaktimeexpressionformula.FORMULAName	as BreakTimeExpressionFormulaName,
                        compoff.LeaveId    as CompOffLeaveId,
                        compoff.LeaveCode	as CompOffLeaveCode,
                        compoff.LeaveName	as CompOffLeaveName,
                        OULEVELSETTING.WORKSUBTYPEID	as WorkSubTypeId,
                        workgcm.GCMCODE	as WorkSubTypeCode,
                        workgcm.GCMNAME	as WorkSubTypeName,
                         OULEVELSETTING.NETSALARYROUNDOFF	as OULevelSettingNetSalaryRoundOff,
                         OULEVELSETTING.BATCHOTPIRUNDAYS  AS OULevelSettingBatchOTPIRunDays,OULEVELSETTING.ISMSSAPPLICABLE as OULevelSettingIsMssApplicable,
                         PTGROSSFORMULA.FORMULAID   AS PTGrossFormulaId,
                         PTGROSSFORMULA.FORMULACODE AS PTGrossFormulaCode, 
                         PTGROSSFORMULA.FORMULANAME AS PTGrossFormulaName,
                         saleorderbiztransaction.BIZTRANSACTIONID   AS SaleOrderBizTransactionId,
                         saleorderbiztransaction.BIZTRANSACTIONCODE AS SaleOrderBizTransactionCode, 
                         saleorderbiztransaction.BIZTRANSACTIONNAME AS SaleOrderBizTransactionName,
                         saleinvoicebiztransaction.BIZTRANSACTIONID   AS SaleInvoiceBizTransactionId,
                         saleinvoicebiztransaction.BIZTRANSACTIONCODE AS SaleInvoiceBizTransactionCode, 
                         saleinvoicebiztransaction.BIZTRANSACTIONNAME AS SaleInvoiceBizTransactionName,
                         receiptbiztransaction.BIZTRANSACTIONID   AS ReceiptBizTransactionId,
                         receiptbiztransaction.BIZTRANSACTIONCODE AS ReceiptBizTransactionCode, 
                         receiptbiztransaction.BIZTRANSACTIONNAME AS ReceiptBizTransactionName,
                         releivingformula.FORMULAID AS ReleivingFormulaId,
                         releivingformula.FORMULACODE AS ReleivingFormulaCode,
                         releivingformula.FORMULANAME AS ReleivingFormulaName,
                         terminationfromula.FORMULAID AS TerminationFormulaId,
                         terminationfromula.FORMULACODE AS TerminationFormulaCode,
                         terminationfromula.FORMULANAME AS TerminationFormulaName,
                         
                         encashformula.FORMULAID AS EncashFormulaId,
                         encashformula.FORMULACODE AS EncashFormulaCode,
                         encashformula.FORMULANAME AS EncashFormulaName,
                         ltaelementformula.FORMULAID AS LTAElementFormulaId,
                         ltaelementformula.FORMULACODE AS LTAElementFormulaCode,
                         ltaelementformula.FORMULANAME AS LTAElementFormulaName,
                         ltaeligibledaysFormula.FORMULAID AS LTAEligibleDaysFormulaId,
                         ltaeligibledaysFormula.FORMULACODE AS LTAEligibleDaysFormulaCode,
                         ltaeligibledaysFormula.FORMULANAME AS LTAEligibleDaysFormulaName,
                         ltaamountperdayformula.FORMULAID AS LTAAmountPerDayFormulaId,
                         ltaamountperdayformula.FORMULACODE AS LTAAmountPerDayFormulaCode,
                         ltaamountperdayformula.FORMULANAME AS LTAAmountPerDayFormulaName,
                         encashpostfield.FIELDID AS EncashPostFieldId,
                         encashpostfield.FIELDCODE AS EncashPostFieldCode,
                         encashpostfield.FIELDNAME AS EncashPostFieldName,
                         OULEVELSETTING.ENCASHSTATUS  AS OULevelSettingEncashStatus,
                         OULEVELSETTING.ENCASHELIGIBLEDAYS  AS OULevelSettingEncashEligibleDays,
                         OULEVELSETTING.ENCASHMAXIMUMDAYS  AS OULevelSettingEncashMaximumDays,
                         OULEVELSETTING.ISSTOREWISEVALUATION  AS OULevelSettingIsStorewiseValuation,
                         OULEVELSETTING.ADJUSTMENTTYPE       as OULevelSettingAdjustmentType

                         
        FROM MOULEVELSETTING OULEVELSETTING,MBIZTRANSACTION BIZTRANSACTION1,MBIZTRANSACTION BIZTRANSACTION2,MACCOUNT ACCOUNT,MFORMULA FORMULA1,MFORMULA FORMULA2,MFORMULA FORMULA3,MFORMULA FORMULA4,MFORMULA FORMULA5,MFORMULA FORMULA6,MFORMULA FORMULA7,MFORMULA FORMULA8,MFORMULA FORMULA9,MFORMULA FORMULA10,MFORMULA FORMULA11,MFORMULA FORMULA12,MFORMULA FORMULA13,MFORMULA FORMULA14,MFORMULA FORMULA15,MORGANIZATIONUNIT ORGANIZATIONUNIT,MFORMULA FORMULA16,MBIZTRANSACTION BIZTRANSACTION3,MFORMULA FORMULA17,MFORMULA FORMULA18,MACCOUNT INTERACCOUNT,MBIZTRANSACTION INTERBIZTRANSACTION,MPARTY PARTY,MPARTYBRANCH PARTYBRANCH,MORGANIZATIONUNIT organizationunitdeliv,MBIZTRANSACTION biztransactiontranssend,MBIZTRANSACTION biztransactiontransreceiv,MBIZTRANSACTION biztransactionindent,MBIZTRANSACTION biztransactionadjustment,MBIZTRANSACTION biztransactiondelivery
         ,MBIZTRANSACTION MRPBizTransaction,MBIZTRANSACTION MRPMakeBizTransaction
         ,MBIZTRANSACTION WorkOrderBizTransaction,MBIZTRANSACTION SubcontractBizTransaction
         ,MLEAVE leave,MBIZTRANSACTION MMBIZTRANSACTION
        ,MLOCATION fromLoc,MCITY fromCity,MLOCATION toLoc,MCITY toCity,MBIZTRANSACTION actbiz,MBIZTRANSACTION todobiz,MBIZTRANSACTION chqboubiz,MACCOUNT bouchracc,MFORMULA formula,MBIZTRANSACTION autocall,MFORMULA gratuitydaysformula,MFORMULA bonusamountformula,MFORMULA bonusformula,MACCOUNT bankaccount
        ,MBIZTRANSACTION advancebiztransaction,MACCOUNT advancecredit,MBIZTRANSACTION expensebiztransaction,MACCOUNT expensecredit,MACCOUNT expensedebit,MBIZTRANSACTION shortagebiztransaction,MACCOUNT shortageaccount,MBIZTRANSACTION hirechargebiztransaction,MACCOUNT hirechargeaccount
         ,MBIZTRANSACTION Branchtransfertransaction
         ,MFORMULA ptformula
         ,MFORMULA ptcategoryformula
         ,MBIZTRANSACTION bookingbiztransaction
         ,MFORMULA otexpressionformula
         ,MFORMULA breaktimeexpressionformula
         ,MGCM  workgcm
         ,MLEAVE compoff
         ,MFORMULA PTGROSSFORMULA
         ,MBIZTRANSACTION saleorderbiztransaction
         ,MBIZTRANSACTION saleinvoicebiztransaction
         ,MBIZTRANSACTION receiptbiztransaction
         ,MFORMULA releivingformula
         ,MFORMULA terminationfromula
         ,MFORMULA encashformula
         ,MFORMULA ltaelementformula
         ,MFORMULA ltaeligibledaysFormula
         ,MFORMULA ltaamountperdayformula 
         ,MADDITIONDEDUCTION encashpostfield 
        WHERE   OULEVELSETTING.OUID=ORGANIZATIONUNIT.OUID 
               AND OULEVELSETTING.SALARYPAYABLEACCOUNTID=ACCOUNT.ACCOUNTID
               AND OULEVELSETTING.PFPOSTINGTYPEID=BIZTRANSACTION1.BIZTRANSACTIONID 
               AND OULEVELSETTING.ESIPOSTINGTYPEID=BIZTRANSACTION2.BIZTRANSACTIONID 
               AND OULEVELSETTING.TDSFORMULAID=FORMULA1.FORMULAID 
               AND OULEVELSETTING.EPFEMPLOYEEID=FORMULA2.FORMULAID 
               AND OULEVELSETTING.EPFEMPLOYERID=FORMULA3.FORMULAID 
               AND OULEVELSETTING.FPFEMPLOYERID=FORMULA4.FORMULAID 
               AND OULEVELSETTING.DLIWAGESID=FORMULA5.FORMULAID 
               AND OULEVELSETTING.DLIEMPLOYERID=FORMULA6.FORMULAID 
               AND OULEVELSETTING.PFWAGESID=FORMULA7.FORMULAID 
               AND OULEVELSETTING.PENSIONWAGEDID=FORMULA8.FORMULAID 
               AND OULEVELSETTING.ESIWAGEID=FORMULA9.FORMULAID 
               AND OULEVELSETTING.ESIEMPLOYEEID=FORMULA10.FORMULAID 
               AND OULEVELSETTING.ESIEMPLOYERID=FORMULA11.FORMULAID 
               AND OULEVELSETTING.ESILOPDAYSID=FORMULA12.FORMULAID 
               AND OULEVELSETTING.ESIVOLSHARPFID=FORMULA13.FORMULAID 
               AND OULEVELSETTING.ESIEARNEDBASICID=FORMULA14.FORMULAID 
               AND OULEVELSETTING.ESIUPTODTID=FORMULA15.FORMULAID 
               AND OULEVELSETTING.PFLOPDAYSID=FORMULA16.FORMULAID 
               AND OULEVELSETTING.REPAYMENTBIZTRANSACTIONTYPEID=BIZTRANSACTION3.BIZTRANSACTIONID
               AND OULEVELSETTING.PFADMINAMOUNTID=FORMULA17.FORMULAID 
               AND OULEVELSETTING.DLIADMINAMOUNTID=FORMULA18.FORMULAID 
               AND OULEVELSETTING.INTERBIZTRANSACTIONID=INTERBIZTRANSACTION.BIZTRANSACTIONID 
               AND OULEVELSETTING.INTERACCOUNTID=INTERACCOUNT.ACCOUNTID 
               AND PARTY.PARTYID=OULEVELSETTING.PARTYID
               AND PARTYBRANCH.PARTYBRANCHID=OULEVELSETTING.PARTYBRANCHID
               AND organizationunitdeliv.OUID=OULEVELSETTING.DELIVERYOUID
               AND biztransactiontranssend.BIZTRANSACTIONID=OULEVELSETTING.TRANSFERSENDID
               AND biztransactiontransreceiv.BIZTRANSACTIONID=OULEVELSETTING.TRANSFERRECEIVEDID
               AND biztransactionindent.BIZTRANSACTIONID=OULEVELSETTING.INDENTID
               AND biztransactionadjustment.BIZTRANSACTIONID=OULEVELSETTING.ADJUSTMENTBIZTRANSACTIONID
               AND biztransactiondelivery.BIZTRANSACTIONID=OULEVELSETTING.DELIVERYBIZTRANSACTIONID
               AND MRPBizTransaction.BIZTRANSACTIONID=OULEVELSETTING.MRPBUYBIZTRANSACTIONID
               AND MRPMakeBizTransaction.BIZTRANSACTIONID=OULEVELSETTING.MRPMAKEBIZTRANSACTIONID
               AND WorkOrderBizTransaction.BIZTRANSACTIONID=OULEVELSETTING.WORKORDERBIZTRANSACTIONID
               AND SubcontractBizTransaction.BIZTRANSACTIONID=OULEVELSETTING.SUBCONTRACTBIZTRANSACTIONID
               AND leave.LEAVEID=OULEVELSETTING.ABSENTLEAVEID
               AND MMBIZTRANSACTION.BIZTRANSACTIONID=OULEVELSETTING.INTERMMBIZTRANSACTIONID
               AND  (OULEVELSETTING.OUID=:ouid or -1=:ouid)
               and OULEVELSETTING.FROMLOCATIONID=fromLoc.LOCATIONID
                and OULEVELSETTING.FROMCITYID=fromCity.CITYID 
                and OULEVELSETTING.TOLOCATIONID=toLoc.LOCATIONID
                and OULEVELSETTING.TOCITYID=toCity.CITYID 
                and OULEVELSETTING.ACTIVITYBIZTRANSACTIONID=actbiz.BIZTRANSACTIONID 
                and OULEVELSETTING.TASKBIZTRANSACTIONID=todobiz.BIZTRANSACTIONID 
                and OULEVELSETTING.CHEQUEBOUNCEBIZTRANSACTIONID=chqboubiz.BIZTRANSACTIONID 
                and OULEVELSETTING.BOUNCECHARGESACCOUNTID=bouchracc.ACCOUNTID 
                and OULEVELSETTING.SALARYGROSSFORMULAID=formula.FORMULAID
                and OULEVELSETTING.AUTOCALLBIZTRANSACTIONID=autocall.BIZTRANSACTIONID 
                and OULEVELSETTING.GRATUITYDAYSFORMULAID=gratuitydaysformula.FORMULAID
                and OULEVELSETTING.BONUSONAMOUNTFORMULAID=bonusamountformula.FORMULAID
                and OULEVELSETTING.BONUSFORMULAID=bonusformula.FORMULAID
                and OULEVELSETTING.DEFAULTBANKACCOUNTID=bankaccount.ACCOUNTID
                and OULEVELSETTING.ADVANCEBIZTRANSACTIONID=advancebiztransaction.BIZTRANSACTIONID
                and OULEVELSETTING.ADVANCECREDITACCOUNTID=advancecredit.ACCOUNTID
                and OULEVELSETTING.EXPENSEBIZTRANSACTIONID=expensebiztransaction.BIZTRANSACTIONID
                and OULEVELSETTING.EXPENSECREDITACCOUNTID=expensecredit.ACCOUNTID
                and OULEVELSETTING.EXPENSEDEBITACCOUNTID=expensedebit.ACCOUNTID
                and OULEVELSETTING.SHORTAGEBIZTRANSACTIONID=shortagebiztransaction.BIZTRANSACTIONID
                and OULEVELSETTING.SHORTAGEACCOUNTID=shortageaccount.ACCOUNTID
                and OULEVELSETTING.HIRECHARGESBIZTRANSACTIONID=hirechargebiztransaction.BIZTRANSACTIONID
                and OULEVELSETTING.HIRECHARGESACCOUNTID=hirechargeaccount.ACCOUNTID
                and OULEVELSETTING.BRANCHTRANSFERINDENTBIZTRANSACTIONID=Branchtransfertransaction.BIZTRANSACTIONID
                and OULEVELSETTING.PTFORMULAID=ptformula.FORMULAID
                and OULEVELSETTING.PTCATEGORYFORMULAID=ptcategoryformula.FORMULAID
                and OULEVELSETTING.BOOKINGBIZTRANSACTIONID=bookingbiztransaction.BIZTRANSACTIONID
                and OULEVELSETTING.OTEXPRESSIONFORMULAID=otexpressionformula.FORMULAID
                and OULEVELSETTING.BREAKTIMEEXPRESSIONFORMULAID=breaktimeexpressionformula.FORMULAID
                and OULEVELSETTING.WORKSUBTYPEID=workgcm.GCMID
                AND OULEVELSETTING.COMPOFFLEAVEID=compoff.LEAVEID
                AND OULEVELSETTING.PTGROSSFORMULAID=PTGROSSFORMULA.FORMULAID
                AND OULEVELSETTING.SALEORDERBIZTRANSACTIONID=saleorderbiztransaction.BIZTRANSACTIONID
                AND OULEVELSETTING.SALEINVOICEBIZTRANSACTIONID=saleinvoicebiztransaction.BIZTRANSACTIONID
                AND OULEVELSETTING.RECEIPTBIZTRANSACTIONID=receiptbiztransaction.BIZTRANSACTIONID
                AND OULEVELSETTING.RELEIVINGFORMULAID=releivingformula.FORMULAID
                AND OULEVELSETTING.ENCASHFORMULAID=encashformula.FORMULAID
                AND OULEVELSETTING.LTAELEMENTFORMULAID=ltaelementformula.FORMULAID
                AND OULEVELSETTING.LTAELIGIBLEDAYSFORMULAID=ltaeligibledaysFormula.FORMULAID
                AND OULEVELSETTING.LTAAMOUNTPERDAYFORMULAID=ltaamountperdayformula.FORMULAID
                AND OULEVELSETTING.ENCASHPOSTFIELDID=encashpostfield.FIELDID
                AND OULEVELSETTING.TERMINATIONFORMULAID=terminationfromula.FORMULAID
";

                // Puts OULevelSettingDTO.Id into both :ouid places in the filter. With an Id of 12
                // the condition becomes OUID=12 or -1=12, so only the row whose OUID is 12 is
                // kept. With an Id of -1 the second half is always true and every settings row
                // that passes the joins is kept. The same substitution is used for the fallback
                // lookup and the delete below.
                query = CommonFunctionDAL.ChangedByNamedParam(query,new String[] { "ouid"},new object[]{ OULevelSettingDTO.Id });
                // Runs the joined lookup on the data-access object built above. An empty list here
                // means either that the unit has no settings row yet or that its row holds a
                // reference id with no match in the joined table. The branch below cannot tell
                // these apart from this result alone, which is why the fallback follows.
                List<OULevelSettingDTO> OULevelSettingDTOList = GenericLazyLoadingDAL.ExceuteSelectQuery<OULevelSettingDTO>(query, LoginDTO);
                // The fallback selects only OUID as Id, with the same ouid filter and no joins, so
                // its rows carry just the Id and every other DTO field stays at its default. That
                // is enough, because the branch below reads only Count and the first row's Id. If
                // this query also returns nothing, the unit has no settings row at all and the
                // insert-only branch runs.
                if (OULevelSettingDTOList.Count == 0)
                    OULevelSettingDTOList = GenericLazyLoadingDAL.ExceuteSelectQuery<OULevelSettingDTO>(CommonFunctionDAL.ChangedByNamedParam("SELECT OUID AS Id FROM MOULEVELSETTING WHERE (OUID=:ouid or -1=:ouid)", new String[] { "ouid" }, new object[] { OULevelSettingDTO.Id }), LoginDTO);
                string sqlQuery;
                // The lookup joins every reference column with a plain inner join, so a stored row
                // only comes back when every one of its ids resolves. If a row exists but one
                // reference is missing, a plain lookup on the unit's row decides instead.
                if (OULevelSettingDTOList.Count > 0)
                {
                    // Placeholder; it is replaced on the next statement by the delete text.
                    sqlQuery = " ";
                    // This text is HQL, not SQL. It names OULevelSetting and its Id property
                    // rather than the MOULEVELSETTING table and its OUID column, which is why it
                    // goes through ExceuteUpdateHqlQuery while the INSERT below goes through
                    // ExceuteQuery. A change to the entity name or its Id property would affect
                    // this line but not the INSERT, and a change to the table or column names
                    // would affect the INSERT but not this line.
                    sqlQuery = @"delete from   OULevelSetting oulevelsetting
              where   oulevelsetting.Id=:ouid
";

                    // Takes the Id from the first row found, not from the DTO. For a specific unit
                    // this equals OULevelSettingDTO.Id, because the ouid filter matched only that
                    // OUID. The row may come from either the joined lookup or the fallback, since
                    // both put OUID into Id.
                    sqlQuery = CommonFunctionDAL.ChangedByNamedParam(sqlQuery,new String[]{ "ouid"},new object[]{OULevelSettingDTOList[0].Id});
                    // The old row is removed before the new one is written, on the same
                    // data-access object, and no Commit happens between the two steps. If the
                    // insert throws, control jumps to the catch block and its Rollback before any
                    // Commit is reached, so the delete is never followed by Commit on that path.
                    GenericLazyLoadingDAL.ExceuteUpdateHqlQuery(sqlQuery, LoginDTO);
                    // Cleared before the INSERT text is built, so nothing of the delete statement
                    // can leak into it.
                    sqlQuery = "";

                    // The column list and the VALUES list are paired by position. Adding, removing
                    // or reordering a column needs the same change in both lists, and also in
                    // insertQuery below.
                    sqlQuery = @"INSERT INTO MOULEVELSETTING(OUID,RETIREMENTAGE,CHARGESPERKILOMETER,SALARYPAYABLEACCOUNTID,EPFEMPLOYERPERCENTAGE,EPFEMPLOYERACTUALPERCENTAGE,FPFAPPLICABLE,FPFEMPLOYERPERCENTAGE,FPFEMPLOYERACTUALPERCENTAGE,DLIEMPLOYERPERCENTAGE,DLIEMPLOYERACTUALPERCENTAGE, EPFEMPLOYEEPERCENTAGE,EPFEMPLOYEEACTUALPERCENTAGE,PFADMINPERCENTAGE,DLIADMINPERCENTAGE,PFBANKNAME,PFBANKADDRESS1,PFBANKADDRESS2,PFBANKADDRESS3,PFBANKADDRESS4,EPFEMPLOYEEID,EPFEMPLOYERID,FPFEMPLOYERID,DLIWAGESID,DLIEMPLOYERID,PFWAGESID,PENSIONWAGEDID,PFNUMBER,PFGROUP,EPFCODE,PFPOSTINGTYPEID,ESINUMBER,ESILOCALOFF,ESIDISPENSARY,ESIWAGECEILING,ESIEMPLOYEEPERCENTAGE,ESIEMPLOYERPERCENTAGE,ESIWAGEID,ESIEMPLOYEEID,ESIEMPLOYERID,ESILOPDAYSID,ESIVOLSHARPFID,ESIEARNEDBASICID,ESIUPTODTID,ESIPOSTINGTYPEID,TDSACCOUNTNUMBER,PANGIRNO,PAYNATURE,TDSFORMULAID,TDSPERCENTAGE,CIRCLEADDRESS1,CIRCLEADDRESS2,CIRCLEADDRESS3,CIRCLEADDRESS4,PACKEXCISESLNO,BACKDATEATTENDANCEDAY,PFLOPDAYSID,REPAYMENTBIZTRANSACTIONTYPEID,DLIADMINAMOUNTID,PFADMINAMOUNTID,INTERACCOUNTID,INTERBIZTRANSACTIONID,QUALITYWEIGHTAGE,RATEWEIGHTAGE,DELIVERYWEIGHTAGE,MRPBUYACTIONTYPE,MRPBUYBIZTRANSACTIONID,MRPMAKEACTIONTYPE,MRPMAKEBIZTRANSACTIONID,WORKORDERBIZTRANSACTIONID,SUBCONTRACTBIZTRANSACTIONID,DELIVERYOUID,TRANSFERSENDID,TRANSFERRECEIVEDID,PARTYID,PARTYBRANCHID,INDENTID,ADJUSTMENTBIZTRANSACTIONID,DELIVERYBIZTRANSACTIONID,ABSENTLEAVEID,INTERMMBIZTRANSACTIONID,LOADSIMPLEBOOKING,FROMCITYID,TOCITYID,FROMLOCATIONID,TOLOCATIONID,DELIVERYTRACK,TASKBIZTRANSACTIONID,ACTIVITYBIZTRANSACTIONID,TITLE,SUBJECT,KEYWORDS,CREATOR,PRODUCER,REASON,LOCATION,CHEQUEBOUNCEBIZTRANSACTIONID,BOUNCECHARGESACCOUNTID,SALARYGROSSFORMULAID,OVERTIMETYPE,ATTENDANCETYPE,AUTOCALLBIZTRANSACTIONID,GRATUITYDAYSFORMULAID,BONUSONAMOUNTFORMULAID,BONUSFORMULAID,DEFAULTBANKACCOUNTID,TRIPADVANCEPOSTINGTYPE,TRIPEXPENSEPOSTINGTYPE,TRIPSHORTAGEPOSTINGTYPE,TRIPHIRECHARGESPOSTINGTYPE,ADVANCEBIZTRANSACTIONID,ADVANCECREDITACCOUNTID,EXPENSEBIZTRANSACTIONID,EXPENSECREDITACCOUNTID,EXPENSEDEBITACCOUNTID,SHORTAGEBIZTRANSACTIONID,SHORTAGEACCOUNTID,HIRECHARGESBIZTRANSACTIONID,HIRECHARGESACCOUNTID,STOCKVALUATIONTYPE,BRANCHTRANSFERINDENTBIZTRANSACTIONID,PTFORMULAID,PTCATEGORYFORMULAID,BOOKINGBIZTRANSACTIONID,
OTELIGABLEMINUTES,MAXIMUMOTINMONTH,MAXALLOWEDTIMEFORMALE,MAXALLOWEDTIMEFORFEMALE,
MALEOTHOURSINEVENDAYS,FEMALEOTHOURSINEVENDAYS,MALEOTHOURSINODDDAYS,FEMALEOTHOURSINODDDAYS,OTEXPRESSIONFORMULAID,BREAKTIMEEXPRESSIONFORMULAID,COMPOFFLEAVEID,NETSALARYROUNDOFF,BATCHOTPIRUNDAYS,ISMSSAPPLICABLE,WORKSUBTYPEID,PTGROSSFORMULAID,SALEORDERBIZTRANSACTIONID,SALEINVOICEBIZTRANSACTIONID,RECEIPTBIZTRANSACTIONID,RELEIVINGFORMULAID,TERMINATIONFORMULAID,ENCASHSTATUS,ENCASHELIGIBLEDAYS,ENCASHMAXIMUMDAYS,ENCASHFORMULAID,ENCASHPOSTFIELDID,LTAELEMENTFORMULAID,LTAELIGIBLEDAYSFORMULAID,LTAAMOUNTPERDAYFORMULAID,ISSTOREWISEVALUATION,ADJUSTMENTTYPE)
VALUES(" + OULevelSettingDTO.Id + @"," + OULevelSettingDTO.OULevelSettingRetirementAge + @"," + OULevelSettingDTO.OULevelSettingChargesPerKilometer + @"," + OULevelSettingDTO.SalaryPayableAccountId + @"," + OULevelSettingDTO.OULevelSettingEPFEmployerPercentage + @"," + OULevelSettingDTO.OULevelSettingEPFEmployerActualPercentage + @"," + OULevelSettingDTO.OULevelSettingFPFApplicable + @"," + OULevelSettingDTO.OULevelSettingFPFEmployerPercentage + @"," + OULevelSettingDTO.OULevelSettingFPFEmployerActualPercentage + @"," + OULevelSettingDTO.OULevelSettingDLIEmployerPercentage + @"," + OULevelSettingDTO.OULevelSettingDLIEmployerActualPercentage + 
@"," + OULevelSettingDTO.OULevelSettingEPFEmployeePercentage + @"," + OULevelSettingDTO.OULevelSettingEPFEmployeeActualPercentage + @"," + OULevelSettingDTO.OULevelSettingPFAdminPercentage + @"," + OULevelSettingDTO.OULevelSettingDLIAdminPercentage + @",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFBankName) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFBankAddress1) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFBankAddress2) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFBankAddress3) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFBankAddress4) + @"'," + OULevelSettingDTO.EPFEmployeeId + 
@"," + OULevelSettingDTO.EPFEmployerId + @"," + OULevelSettingDTO.FPFEmployerId + @"," + OULevelSettingDTO.DLIWagesId + @"," + OULevelSettingDTO.DLIEmployerId + @"," + OULevelSettingDTO.PFWagesId + @"," + OULevelSettingDTO.PensionWagedId + @",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFNumber) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFGroup) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingEPFCode) + @"'," + OULevelSettingDTO.PFPostingTypeId + @",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingESINumber) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingESILocalOff) + 
@"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingESIDispensary) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingESIWageceiling) + @"'," + OULevelSettingDTO.OULevelSettingESIEmployeePercentage + @"," + OULevelSettingDTO.OULevelSettingESIEmployerPercentage + @"," + OULevelSettingDTO.ESIWageId + @"," + OULevelSettingDTO.ESIEmployeeId + @"," + OULevelSettingDTO.ESIEmployerId + @"," + OULevelSettingDTO.ESILopDaysId + @"," + OULevelSettingDTO.ESIVolSharpId + @"," + OULevelSettingDTO.ESIEarnedBasicId + @"," + OULevelSettingDTO.ESIUpToDtId + @"," + OULevelSettingDTO.ESIPostingTypeId + 
@",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingTDSAccountNumber) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPangirNo) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPayNature) + @"'," + OULevelSettingDTO.TDSFormulaId + @"," + OULevelSettingDTO.OULevelSettingTDSPercentage + @",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingCircleAddress1) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingCircleAddress2) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingCircleAddress3) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingCircleAddress4) + @"','" + OULevelSettingDTO.OULevelSettingPackExciseSlNo + @"','" + 
OULevelSettingDTO.OULevelSettingBackDateAttendanceDay + @"','" + OULevelSettingDTO.PFLopDaysId + @"','" + OULevelSettingDTO.RepaymentPostingTypeId + @"','" + OULevelSettingDTO.DLIAdminAmountId + @"','" + OULevelSettingDTO.PFAdminAmountId + @"'," + OULevelSettingDTO.InterAccountId + @"," + OULevelSettingDTO.InterBIZTransactionId + @"," + OULevelSettingDTO.OULevelSettingQualityWeightage + @"," + OULevelSettingDTO.OULevelSettingRateWeightage + @"," + OULevelSettingDTO.OULevelSettingDeliveryWeightage + @",
" + OULevelSettingDTO.OULevelSettingMRPBuyActionType + @"," + OULevelSettingDTO.MRPBizTransactionId + @"," + OULevelSettingDTO.OULevelSettingMRPMakeActionType + @"," + OULevelSettingDTO.MRPMakeBizTransactionId + @"," + OULevelSettingDTO.WorkOrderBizTransactionId + @"," + OULevelSettingDTO.SubContractBizTransactionId + @"," + OULevelSettingDTO.DeliveryOuId + @"," + OULevelSettingDTO.TransferSendId + @"," + OULevelSettingDTO.TransferReceivedId + @"," + OULevelSettingDTO.PartyId + @"," + OULevelSettingDTO.PartyBranchId + @"," + OULevelSettingDTO.IndentId + @"," + 
OULevelSettingDTO.AdjustmentBizTransactionId + @"," + OULevelSettingDTO.DeliveryBizTransactionId + @"," + OULevelSettingDTO.AbsentLeaveId + @"," + OULevelSettingDTO.InterMMBiztransactionId + @"," + OULevelSettingDTO.IsLoadSimpleBooking + @"," + OULevelSettingDTO.FromCityId + @"," + OULevelSettingDTO.ToCityId + @"," + OULevelSettingDTO.FromLocationId + @"," + OULevelSettingDTO.ToLocationId + @"," + OULevelSettingDTO.DeliveryTrack + @"," + OULevelSettingDTO.ToDoBiztransactionId + @"," + OULevelSettingDTO.ActivityBiztransactionId + @",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingTitle) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingSubject) + @"','" + 
EscapeSqlText(OULevelSettingDTO.OULevelSettingKeywords) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingCreator) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingProducer) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingReason) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingLocation) + @"','" + OULevelSettingDTO.ChequeBounceBIZtransactionId + @"','" + OULevelSettingDTO.BounceChargesAccountId + @"','" + OULevelSettingDTO.SalaryGrossFormulaId + @"','" + OULevelSettingDTO.OULevelSettingOvertimeType + @"','" + OULevelSettingDTO.OULevelSettingAttendanceType + @"','" + OULevelSettingDTO.AutoCallBIZTransactionId + @"','" 
+ OULevelSettingDTO.GratutiDaysFormulaId + @"','" + OULevelSettingDTO.BonusonAmountFormulaId + @"','" + OULevelSettingDTO.BonusFormulaId + @"','" + OULevelSettingDTO.DefaultBankAccountId + @"','" + OULevelSettingDTO.OULevelSettingTripAdvancePostingType + @"','" + OULevelSettingDTO.OULevelSettingTripExpensePostingType + @"','" + OULevelSettingDTO.OULevelSettingTripShortagePostingType + @"','" + OULevelSettingDTO.OULevelSettingTripHireChargesPostingType + @"','" + OULevelSettingDTO.AdvanceBIZtransactionId + @"','" + OULevelSettingDTO.AdvanceCreditAccountId + 
@"','" + OULevelSettingDTO.ExpenseBIZtransactionId + @"','" + OULevelSettingDTO.ExpenseCreditAccountId + @"','" + OULevelSettingDTO.ExpenseDebitAccountId + @"','" + OULevelSettingDTO.ShortageBIZtransactionId + @"','" + OULevelSettingDTO.ShortageAccountId + @"','" + OULevelSettingDTO.HireChargesBIZtransactionId + @"','" + OULevelSettingDTO.HireChargesAccountId + @"'," + OULevelSettingDTO.OULevelSettingStockvaluationType + @"," + OULevelSettingDTO.BranchTransferBiztransactionId + @"," + OULevelSettingDTO.PTFormulaId + @"," + OULevelSettingDTO.PTCategoryFormulaId + @"," + 
OULevelSettingDTO.BookingBiztransactionId + @"," + OULevelSettingDTO.OULevelSettingOTEligableMinutes + @"," + OULevelSettingDTO.OULevelSettingMaximumOTInMonth + @"," + OULevelSettingDTO.OULevelSettingMaxAllowedOTForMale + @"," + OULevelSettingDTO.OULevelSettingMaxAllowedOTForFemale + @"," + OULevelSettingDTO.OULevelSettingMaleOTHoursInEvenDays + @"," + OULevelSettingDTO.OULevelSettingFemaleOTHoursInEvenDays + @"," + OULevelSettingDTO.OULevelSettingMaleOTHoursInOddDays + @"," + OULevelSettingDTO.OULevelSettingFemaleOTHoursInOddDays + @"," + OULevelSettingDTO.OTExpressionFormulaId + @"," + OULevelSettingDTO.BreakTimeExpressionFormulaId + @"," + OULevelSettingDTO.CompOffLeaveId + @"," + OULevelSettingDTO.OULevelSettingNetSalaryRoundOff + @"," + OULevelSettingDTO.OULevelSettingBatchOTPIRunDays + @"," + OULevelSettingDTO.OULevelSettingIsMssApplicable + @"," + OULevelSettingDTO.WorkSubTypeId + @"," + OULevelSettingDTO.PTGrossFormulaId + @"," + OULevelSettingDTO.SaleOrderBizTransactionId + @"," + OULevelSettingDTO.SaleInvoiceBizTransactionId + @"," + OULevelSettingDTO.ReceiptBizTransactionId + @"," + OULevelSettingDTO.ReleivingFormulaId + @"," + OULevelSettingDTO.TerminationFormulaId + 
@"," + OULevelSettingDTO.OULevelSettingEncashStatus + @"," + OULevelSettingDTO.OULevelSettingEncashEligibleDays + @"," + OULevelSettingDTO.OULevelSettingEncashMaximumDays + @"," + OULevelSettingDTO.EncashFormulaId + @"," + OULevelSettingDTO.EncashPostFieldId + @"," + OULevelSettingDTO.LTAElementFormulaId + @"," + OULevelSettingDTO.LTAEligibleDaysFormulaId + @"," + OULevelSettingDTO.LTAAmountPerDayFormulaId + @"," + OULevelSettingDTO.OULevelSettingIsStorewiseValuation + @"," + OULevelSettingDTO.OULevelSettingAdjustmentType + @") ";
                    // Runs the concatenated INSERT as native SQL on the same object that ran the
                    // delete. On this branch the text fields go in as supplied, only with quotes
                    // doubled. The replacement of empty bank and circle address fields with None
                    // happens only on the else branch, so replacing an existing row can store
                    // empty strings there.
                    GenericLazyLoadingDAL.ExceuteQuery(sqlQuery, LoginDTO);
                }
                else
                {
                    // The nine PF bank and circle address fields get a default only when
                    // LoginDTO.DatabaseType is 1; for any other value they are inserted exactly as
                    // they arrive. The check sits only on this insert-only branch, so it applies
                    // only when the unit had no settings row before this save.
                    if (LoginDTO.DatabaseType == 1)
                    {
                        // Only the empty string is tested. Null and whitespace, such as a single
                        // space, pass through unchanged. A null then reaches EscapeSqlText, which
                        // returns null, and C# string concatenation adds nothing for a null, so
                        // the column receives an empty quoted literal ''. The DTO object itself is
                        // changed, so the caller sees None in these properties after the save.
                        if (OULevelSettingDTO.OULevelSettingPFBankName == "")
                        {
                            // Writing into the caller's DTO matters for
                            // SaveOULevelSettingForAllOu. That method passes the same DTO for
                            // every unit, so once one unit takes this branch with DatabaseType 1,
                            // each unit saved after it receives None for this field as well,
                            // including units on the replace branch.
                            OULevelSettingDTO.OULevelSettingPFBankName = "None";
                        }
                        // Same rule as the bank name: an empty first address line becomes None,
                        // and any other value, including null or a space, is kept as is.
                        if (OULevelSettingDTO.OULevelSettingPFBankAddress1 == "")
                        {
                            OULevelSettingDTO.OULevelSettingPFBankAddress1 = "None";
                        }
                        if (OULevelSettingDTO.OULevelSettingPFBankAddress2 == "")
                        {
                            OULevelSettingDTO.OULevelSettingPFBankAddress2 = "None";
                        }
                        if (OULevelSettingDTO.OULevelSettingPFBankAddress3 == "")
                        {
                            OULevelSettingDTO.OULevelSettingPFBankAddress3 = "None";
                        }
                        if (OULevelSettingDTO.OULevelSettingPFBankAddress4 == "")
                        {
                            OULevelSettingDTO.OULevelSettingPFBankAddress4 = "None";
                        }
                        // The four circle address lines follow the same rule as the bank fields:
                        // an empty string becomes None, anything else, including null, is kept.
                        // These fields are later passed through EscapeSqlText like the bank
                        // fields.
                        if (OULevelSettingDTO.OULevelSettingCircleAddress1 == "")
                        {
                            OULevelSettingDTO.OULevelSettingCircleAddress1 = "None";
                        }
                        if (OULevelSettingDTO.OULevelSettingCircleAddress2 == "")
                        {
                            OULevelSettingDTO.OULevelSettingCircleAddress2 = "None";
                        }
                        if (OULevelSettingDTO.OULevelSettingCircleAddress3 == "")
                        {
                            OULevelSettingDTO.OULevelSettingCircleAddress3 = "None";
                        }
                        if (OULevelSettingDTO.OULevelSettingCircleAddress4 == "")
                        {
                            OULevelSettingDTO.OULevelSettingCircleAddress4 = "None";
                        }

                    }
                    // Same column list and VALUES expression as the insert on the replace branch;
                    // the only difference between the two is what the None checks above have done
                    // to the DTO. Quoting example: a bank name of Bank's Branch becomes 'Bank''s
                    // Branch' inside the statement. Values such as PFLopDaysId,
                    // ChequeBounceBIZtransactionId and the trip posting types are also placed
                    // between quotes, but they are not passed through EscapeSqlText and go in as
                    // their plain ToString text.
                    String insertQuery = @"INSERT INTO MOULEVELSETTING(OUID,RETIREMENTAGE,CHARGESPERKILOMETER,SALARYPAYABLEACCOUNTID,EPFEMPLOYERPERCENTAGE,EPFEMPLOYERACTUALPERCENTAGE,FPFAPPLICABLE,FPFEMPLOYERPERCENTAGE,FPFEMPLOYERACTUALPERCENTAGE,DLIEMPLOYERPERCENTAGE,DLIEMPLOYERACTUALPERCENTAGE, EPFEMPLOYEEPERCENTAGE,EPFEMPLOYEEACTUALPERCENTAGE,PFADMINPERCENTAGE,DLIADMINPERCENTAGE,PFBANKNAME,PFBANKADDRESS1,PFBANKADDRESS2,PFBANKADDRESS3,PFBANKADDRESS4,EPFEMPLOYEEID,EPFEMPLOYERID,FPFEMPLOYERID,DLIWAGESID,DLIEMPLOYERID,PFWAGESID,PENSIONWAGEDID,PFNUMBER,PFGROUP,EPFCODE,PFPOSTINGTYPEID,ESINUMBER,ESILOCALOFF,ESIDISPENSARY,ESIWAGECEILING,ESIEMPLOYEEPERCENTAGE,ESIEMPLOYERPERCENTAGE,ESIWAGEID,ESIEMPLOYEEID,ESIEMPLOYERID,ESILOPDAYSID,ESIVOLSHARPFID,ESIEARNEDBASICID,ESIUPTODTID,ESIPOSTINGTYPEID,TDSACCOUNTNUMBER,PANGIRNO,PAYNATURE,TDSFORMULAID,TDSPERCENTAGE,CIRCLEADDRESS1,CIRCLEADDRESS2,CIRCLEADDRESS3,CIRCLEADDRESS4,PACKEXCISESLNO,BACKDATEATTENDANCEDAY,PFLOPDAYSID,REPAYMENTBIZTRANSACTIONTYPEID,DLIADMINAMOUNTID,PFADMINAMOUNTID,INTERACCOUNTID,INTERBIZTRANSACTIONID,QUALITYWEIGHTAGE,RATEWEIGHTAGE,DELIVERYWEIGHTAGE,MRPBUYACTIONTYPE,MRPBUYBIZTRANSACTIONID,MRPMAKEACTIONTYPE,MRPMAKEBIZTRANSACTIONID,WORKORDERBIZTRANSACTIONID,SUBCONTRACTBIZTRANSACTIONID,DELIVERYOUID,TRANSFERSENDID,TRANSFERRECEIVEDID,PARTYID,PARTYBRANCHID,INDENTID,ADJUSTMENTBIZTRANSACTIONID,DELIVERYBIZTRANSACTIONID,ABSENTLEAVEID,INTERMMBIZTRANSACTIONID,LOADSIMPLEBOOKING,FROMCITYID,TOCITYID,FROMLOCATIONID,TOLOCATIONID,DELIVERYTRACK,TASKBIZTRANSACTIONID,ACTIVITYBIZTRANSACTIONID,TITLE,SUBJECT,KEYWORDS,CREATOR,PRODUCER,REASON,LOCATION,CHEQUEBOUNCEBIZTRANSACTIONID,BOUNCECHARGESACCOUNTID,SALARYGROSSFORMULAID,OVERTIMETYPE,ATTENDANCETYPE,AUTOCALLBIZTRANSACTIONID,GRATUITYDAYSFORMULAID,BONUSONAMOUNTFORMULAID,BONUSFORMULAID,DEFAULTBANKACCOUNTID,TRIPADVANCEPOSTINGTYPE,TRIPEXPENSEPOSTINGTYPE,TRIPSHORTAGEPOSTINGTYPE,TRIPHIRECHARGESPOSTINGTYPE,ADVANCEBIZTRANSACTIONID,ADVANCECREDITACCOUNTID,EXPENSEBIZTRANSACTIONID,EXPENSECREDITACCOUNTID,EXPENSEDEBITACCOUNTID,SHORTAGEBIZTRANSACTIONID,SHORTAGEACCOUNTID,HIRECHARGESBIZTRANSACTIONID,HIRECHARGESACCOUNTID, 
STOCKVALUATIONTYPE,BRANCHTRANSFERINDENTBIZTRANSACTIONID,PTFORMULAID,PTCATEGORYFORMULAID,BOOKINGBIZTRANSACTIONID,
OTELIGABLEMINUTES,MAXIMUMOTINMONTH,MAXALLOWEDTIMEFORMALE,MAXALLOWEDTIMEFORFEMALE,
MALEOTHOURSINEVENDAYS,FEMALEOTHOURSINEVENDAYS,MALEOTHOURSINODDDAYS,FEMALEOTHOURSINODDDAYS,OTEXPRESSIONFORMULAID,BREAKTIMEEXPRESSIONFORMULAID,COMPOFFLEAVEID,NETSALARYROUNDOFF,BATCHOTPIRUNDAYS,ISMSSAPPLICABLE,WORKSUBTYPEID,PTGROSSFORMULAID,SALEORDERBIZTRANSACTIONID,SALEINVOICEBIZTRANSACTIONID,RECEIPTBIZTRANSACTIONID,RELEIVINGFORMULAID,TERMINATIONFORMULAID,ENCASHSTATUS,ENCASHELIGIBLEDAYS,ENCASHMAXIMUMDAYS,ENCASHFORMULAID,ENCASHPOSTFIELDID,LTAELEMENTFORMULAID,LTAELIGIBLEDAYSFORMULAID,LTAAMOUNTPERDAYFORMULAID,ISSTOREWISEVALUATION,ADJUSTMENTTYPE)
 VALUES(" + OULevelSettingDTO.Id + @"," + OULevelSettingDTO.OULevelSettingRetirementAge + @"," + OULevelSettingDTO.OULevelSettingChargesPerKilometer + @"," + OULevelSettingDTO.SalaryPayableAccountId + @"," + OULevelSettingDTO.OULevelSettingEPFEmployerPercentage + @"," + OULevelSettingDTO.OULevelSettingEPFEmployerActualPercentage + @"," + OULevelSettingDTO.OULevelSettingFPFApplicable + @"," + OULevelSettingDTO.OULevelSettingFPFEmployerPercentage + @"," + OULevelSettingDTO.OULevelSettingFPFEmployerActualPercentage + @"," + OULevelSettingDTO.OULevelSettingDLIEmployerPercentage + @"," + OULevelSettingDTO.OULevelSettingDLIEmployerActualPercentage + 
@"," + OULevelSettingDTO.OULevelSettingEPFEmployeePercentage + @"," + OULevelSettingDTO.OULevelSettingEPFEmployeeActualPercentage + @"," + OULevelSettingDTO.OULevelSettingPFAdminPercentage + @"," + OULevelSettingDTO.OULevelSettingDLIAdminPercentage + @",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFBankName) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFBankAddress1) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFBankAddress2) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFBankAddress3) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFBankAddress4) + @"'," + OULevelSettingDTO.EPFEmployeeId + 
@"," + OULevelSettingDTO.EPFEmployerId + @"," + OULevelSettingDTO.FPFEmployerId + @"," + OULevelSettingDTO.DLIWagesId + @"," + OULevelSettingDTO.DLIEmployerId + @"," + OULevelSettingDTO.PFWagesId + @"," + OULevelSettingDTO.PensionWagedId + @",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFNumber) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPFGroup) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingEPFCode) + @"'," + OULevelSettingDTO.PFPostingTypeId + @",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingESINumber) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingESILocalOff) + 
@"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingESIDispensary) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingESIWageceiling) + @"'," + OULevelSettingDTO.OULevelSettingESIEmployeePercentage + @"," + OULevelSettingDTO.OULevelSettingESIEmployerPercentage + @"," + OULevelSettingDTO.ESIWageId + @"," + OULevelSettingDTO.ESIEmployeeId + @"," + OULevelSettingDTO.ESIEmployerId + @"," + OULevelSettingDTO.ESILopDaysId + @"," + OULevelSettingDTO.ESIVolSharpId + @"," + OULevelSettingDTO.ESIEarnedBasicId + @"," + OULevelSettingDTO.ESIUpToDtId + @"," + OULevelSettingDTO.ESIPostingTypeId + 
@",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingTDSAccountNumber) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPangirNo) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingPayNature) + @"'," + OULevelSettingDTO.TDSFormulaId + @"," + OULevelSettingDTO.OULevelSettingTDSPercentage + @",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingCircleAddress1) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingCircleAddress2) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingCircleAddress3) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingCircleAddress4) + @"','" + OULevelSettingDTO.OULevelSettingPackExciseSlNo + @"','" + 
OULevelSettingDTO.OULevelSettingBackDateAttendanceDay + @"','" + OULevelSettingDTO.PFLopDaysId + @"','" + OULevelSettingDTO.RepaymentPostingTypeId + @"','" + OULevelSettingDTO.DLIAdminAmountId + @"','" + OULevelSettingDTO.PFAdminAmountId + @"'," + OULevelSettingDTO.InterAccountId + @"," + OULevelSettingDTO.InterBIZTransactionId + @"," + OULevelSettingDTO.OULevelSettingQualityWeightage + @"," + OULevelSettingDTO.OULevelSettingRateWeightage + @"," + OULevelSettingDTO.OULevelSettingDeliveryWeightage + @",
" + OULevelSettingDTO.OULevelSettingMRPBuyActionType + @"," + OULevelSettingDTO.MRPBizTransactionId + @"," + OULevelSettingDTO.OULevelSettingMRPMakeActionType + @"," + OULevelSettingDTO.MRPMakeBizTransactionId + @"," + OULevelSettingDTO.WorkOrderBizTransactionId + @"," + OULevelSettingDTO.SubContractBizTransactionId + @"," + OULevelSettingDTO.DeliveryOuId + @"," + OULevelSettingDTO.TransferSendId + @"," + OULevelSettingDTO.TransferReceivedId + @"," + OULevelSettingDTO.PartyId + @"," + OULevelSettingDTO.PartyBranchId + @"," + OULevelSettingDTO.IndentId + @"," + 
OULevelSettingDTO.AdjustmentBizTransactionId + @"," + OULevelSettingDTO.DeliveryBizTransactionId + @"," + OULevelSettingDTO.AbsentLeaveId + @"," + OULevelSettingDTO.InterMMBiztransactionId + @"," + OULevelSettingDTO.IsLoadSimpleBooking + @"," + OULevelSettingDTO.FromCityId + @"," + OULevelSettingDTO.ToCityId + @"," + OULevelSettingDTO.FromLocationId + @"," + OULevelSettingDTO.ToLocationId + @"," + OULevelSettingDTO.DeliveryTrack + @"," + OULevelSettingDTO.ToDoBiztransactionId + @"," + OULevelSettingDTO.ActivityBiztransactionId + @",'" + EscapeSqlText(OULevelSettingDTO.OULevelSettingTitle) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingSubject) + @"','" + 
EscapeSqlText(OULevelSettingDTO.OULevelSettingKeywords) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingCreator) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingProducer) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingReason) + @"','" + EscapeSqlText(OULevelSettingDTO.OULevelSettingLocation) + @"','" + OULevelSettingDTO.ChequeBounceBIZtransactionId + @"','" + OULevelSettingDTO.BounceChargesAccountId + @"','" + OULevelSettingDTO.SalaryGrossFormulaId + @"','" + OULevelSettingDTO.OULevelSettingOvertimeType + @"','" + OULevelSettingDTO.OULevelSettingAttendanceType + @"','" + OULevelSettingDTO.AutoCallBIZTransactionId + @"','" 
+ OULevelSettingDTO.GratutiDaysFormulaId + @"','" + OULevelSettingDTO.BonusonAmountFormulaId + @"','" + OULevelSettingDTO.BonusFormulaId + @"','" + OULevelSettingDTO.DefaultBankAccountId + @"','" + OULevelSettingDTO.OULevelSettingTripAdvancePostingType + @"','" + OULevelSettingDTO.OULevelSettingTripExpensePostingType + @"','" + OULevelSettingDTO.OULevelSettingTripShortagePostingType + @"','" + OULevelSettingDTO.OULevelSettingTripHireChargesPostingType + @"','" + OULevelSettingDTO.AdvanceBIZtransactionId + @"','" + OULevelSettingDTO.AdvanceCreditAccountId + 
@"','" + OULevelSettingDTO.ExpenseBIZtransactionId + @"','" + OULevelSettingDTO.ExpenseCreditAccountId + @"','" + OULevelSettingDTO.ExpenseDebitAccountId + @"','" + OULevelSettingDTO.ShortageBIZtransactionId + @"','" + OULevelSettingDTO.ShortageAccountId + @"','" + OULevelSettingDTO.HireChargesBIZtransactionId + @"','" + OULevelSettingDTO.HireChargesAccountId + @"'," + OULevelSettingDTO.OULevelSettingStockvaluationType + @"," + OULevelSettingDTO.BranchTransferBiztransactionId + @"," + OULevelSettingDTO.PTFormulaId + @"," + OULevelSettingDTO.PTCategoryFormulaId + @"," + 
OULevelSettingDTO.BookingBiztransactionId + @"," + OULevelSettingDTO.OULevelSettingOTEligableMinutes + @"," + OULevelSettingDTO.OULevelSettingMaximumOTInMonth + @"," + OULevelSettingDTO.OULevelSettingMaxAllowedOTForMale + @"," + OULevelSettingDTO.OULevelSettingMaxAllowedOTForFemale + @"," + OULevelSettingDTO.OULevelSettingMaleOTHoursInEvenDays + @"," + OULevelSettingDTO.OULevelSettingFemaleOTHoursInEvenDays + @"," + OULevelSettingDTO.OULevelSettingMaleOTHoursInOddDays + @"," + OULevelSettingDTO.OULevelSettingFemaleOTHoursInOddDays + @"," + OULevelSettingDTO.OTExpressionFormulaId + @"," + OULevelSettingDTO.BreakTimeExpressionFormulaId + @"," + OULevelSettingDTO.CompOffLeaveId + @"," + OULevelSettingDTO.OULevelSettingNetSalaryRoundOff + @"," + OULevelSettingDTO.OULevelSettingBatchOTPIRunDays + @"," + OULevelSettingDTO.OULevelSettingIsMssApplicable + @"," + OULevelSettingDTO.WorkSubTypeId + @"," + OULevelSettingDTO.PTGrossFormulaId + @"," + OULevelSettingDTO.SaleOrderBizTransactionId + @"," + OULevelSettingDTO.SaleInvoiceBizTransactionId + @"," + OULevelSettingDTO.ReceiptBizTransactionId + @"," + OULevelSettingDTO.ReleivingFormulaId + @"," + OULevelSettingDTO.TerminationFormulaId + 
@"," + OULevelSettingDTO.OULevelSettingEncashStatus + @"," + OULevelSettingDTO.OULevelSettingEncashEligibleDays + @"," + OULevelSettingDTO.OULevelSettingEncashMaximumDays + @"," + OULevelSettingDTO.EncashFormulaId + @"," + OULevelSettingDTO.EncashPostFieldId + @"," + OULevelSettingDTO.LTAElementFormulaId + @"," + OULevelSettingDTO.LTAEligibleDaysFormulaId + @"," + OULevelSettingDTO.LTAAmountPerDayFormulaId + @"," + OULevelSettingDTO.OULevelSettingIsStorewiseValuation + @"," + OULevelSettingDTO.OULevelSettingAdjustmentType + @") ";
                    // Runs the insert for a unit that had no row at all. As on the other branch it
                    // goes through ExceuteQuery as native SQL, but no delete runs before it.
                    GenericLazyLoadingDAL.ExceuteQuery(insertQuery, LoginDTO);
                }

                // Commit runs once, after either branch. The delete and insert, or the lone
                // insert, are committed together. If anything before this line throws, control
                // goes to the catch block and Commit is never called for this save.
                GenericLazyLoadingDAL.Commit();
                // True is the only value this method returns. A failure never produces false; it
                // leaves as the rethrown exception, so callers detect errors by catching, not by
                // testing the result.
                return true;
            }
            catch (Exception exp)
            {
                // The null check covers a failure inside the data-access constructor, when no
                // object exists yet to roll back. In every other failure the object exists and
                // Rollback is called on it before the rethrow.
                if (GenericLazyLoadingDAL != null)
                    GenericLazyLoadingDAL.Rollback();
                // Rethrows the caught exception after the rollback, so the caller receives the
                // original exception object with its type and message.
                throw exp;
            }
            finally
            {
                // Runs whether the method returned or threw. Only the local references are
                // cleared; no Dispose or Close call appears here or elsewhere in the method.
                GenericLazyLoadingDAL = null;
                CommonFunctionDAL = null;
            }
        }
        #endregion

        #region Escape Sql Text
        /// <summary>
        /// Doubles single quotes so a text value stays inside its SQL literal.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            // Doubles every single quote, so it's becomes it''s and the text stays inside its
            // '...' literal. Null returns null; when concatenated into a statement it adds
            // nothing, leaving ''. An empty string returns empty. Only single quotes are changed,
            // and the callers above add the surrounding quotes themselves.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region Get Retirement Age/Charges Per Kilometre
        /// <summary>
        /// GetOULevelSetting
        /// </summary>
        /// <param name="OUId"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public List<OULevelSettingDTO> GetOULevelSetting(int OUId, LoginDTO LoginDTO)
        {
            // Starts as null for the same reason as in SaveOULevelSetting: the catch block calls
            // Rollback only when construction inside the try succeeded.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingDAL = null;
            // Built before the try; its only use here is putting OUId into the ouid filter.
            ICommonFunctionFrameDAL CommonFunctionDAL = new CommonFunctionFrameDAL();
            // The read, the Commit and the return all sit in one try, so any failure rolls back
            // and is rethrown instead of returning a list.
            try
            {
                // Built with the same flags as in SaveOULevelSetting. Even though this method only
                // reads, the object is committed below and rolled back in the catch on failure.
                GenericLazyLoadingDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,true,false);
                // Placeholder; the next statement replaces it with the full lookup text.
                string query = " ";


                // A copy of the lookup in SaveOULevelSetting, with every join, alias and the same
                // ouid filter. Here the whole row is what callers receive, so every AS name
                // matters, not just Id. Because each reference is joined on equality, a unit can
                // have a settings row in MOULEVELSETTING and still be missing from this list when
                // any one of its reference ids has no row in its table.
                query = @"SELECT  DISTINCT 
             OULEVELSETTING.OUID AS Id,
             ORGANIZATIONUNIT.ORGANIZATIONUNITCODE AS Code,
             ORGANIZATIONUNIT.ORGANIZATIONUNITNAME AS Name,
             OULEVELSETTING.RETIREMENTAGE AS OULevelSettingRetirementAge,
             OULEVELSETTING.CHARGESPERKILOMETER AS OULevelSettingChargesPerKilometer,
             OULEVELSETTING.SALARYPAYABLEACCOUNTID  AS SalaryPayableAccountId,
             ACCOUNT.ACCOUNTNAME  AS SalaryPayableAccountName,
             ACCOUNT.ACCOUNTCODE  AS SalaryPayableAccountCode,
             OULEVELSETTING.EPFEMPLOYERPERCENTAGE AS OULevelSettingEPFEmployerPercentage,
             OULEVELSETTING.EPFEMPLOYERACTUALPERCENTAGE AS OULevelSettingEPFEmployerActualPercentage,
             OULEVELSETTING.FPFAPPLICABLE AS OULevelSettingFPFApplicable,
             OULEVELSETTING.FPFEMPLOYERPERCENTAGE AS OULevelSettingFPFEmployerPercentage,
             OULEVELSETTING.FPFEMPLOYERACTUALPERCENTAGE AS OULevelSettingFPFEmployerActualPercentage,
             OULEVELSETTING.DLIEMPLOYERPERCENTAGE AS OULevelSettingDLIEmployerPercentage,
             OULEVELSETTING.DLIEMPLOYERACTUALPERCENTAGE AS OULevelSettingDLIEmployerActualPercentage,
             OULEVELSETTING.EPFEMPLOYEEPERCENTAGE AS OULevelSettingEPFEmployeePercentage,
             OULEVELSETTING.EPFEMPLOYEEACTUALPERCENTAGE AS OULevelSettingEPFEmployeeActualPercentage,
             OULEVELSETTING.PFADMINPERCENTAGE AS OULevelSettingPFAdminPercentage,
             OULEVELSETTING.DLIADMINPERCENTAGE AS OULevelSettingDLIAdminPercentage,
             OULEVELSETTING.PFBANKNAME AS OULevelSettingPFBankName,
             OULEVELSETTING.PFBANKADDRESS1 AS OULevelSettingPFBankAddress1,
             OULEVELSETTING.PFBANKADDRESS2 AS OULevelSettingPFBankAddress2,
             OULEVELSETTING.PFBANKADDRESS3 AS OULevelSettingPFBankAddress3,
             OULEVELSETTING.PFBANKADDRESS4 AS OULevelSettingPFBankAddress4,
             OULEVELSETTING.EPFEMPLOYEEID  AS EPFEmployeeId,
             FORMULA2.FORMULACODE  AS EPFEmployeeCode,
             FORMULA2.FORMULANAME  AS EPFEmployeeName,
             OULEVELSETTING.EPFEMPLOYERID AS EPFEmployerId,
             FORMULA3.FORMULACODE  AS EPFEmployerCode,
             FORMULA3.FORMULANAME  AS EPFEmployerName,
             OULEVELSETTING.FPFEMPLOYERID AS FPFEmployerId,
             FORMULA4.FORMULACODE  AS FPFEmployerCode,
             FORMULA4.FORMULANAME  AS FPFEmployerName,
             OULEVELSETTING.DLIWAGESID AS DLIWagesId,
             FORMULA5.FORMULACODE  AS DLIWagesCode,
             FORMULA5.FORMULANAME  AS DLIWagesName,
             OULEVELSETTING.DLIEMPLOYERID AS DLIEmployerId,
             FORMULA6.FORMULACODE  AS DLIEmployerCode,
             FORMULA6.FORMULANAME  AS DLIEmployerName,
             OULEVELSETTING.PFWAGESID AS PFWagesId,
             FORMULA7.FORMULACODE  AS PFWagesCode,
             FORMULA7.FORMULANAME  AS PFWagesName,
             OULEVELSETTING.PENSIONWAGEDID AS PensionWagedId,
             FORMULA8.FORMULACODE  AS PensionWagedCode,
             FORMULA8.FORMULANAME  AS PensionWagedName,
             OULEVELSETTING.PFNUMBER AS OULevelSettingPFNumber,
             OULEVELSETTING.PFGROUP AS OULevelSettingPFGroup,
             OULEVELSETTING.EPFCODE AS OULevelSettingEPFCode,
             BIZTRANSACTION1.BIZTRANSACTIONID  AS PFPostingTypeId,
             BIZTRANSACTION1.BIZTRANSACTIONCODE  AS PFPostingTypeCode,
             BIZTRANSACTION1.BIZTRANSACTIONNAME  AS PFPostingTypeName,
             OULEVELSETTING.ESINUMBER AS OULevelSettingESINumber,
             OULEVELSETTING.ESILOCALOFF AS OULevelSettingESILocalOff,
             OULEVELSETTING.ESIDISPENSARY AS OULevelSettingESIDispensary,
             OULEVELSETTING.ESIWAGECEILING AS OULevelSettingESIWageceiling,
             OULEVELSETTING.ESIEMPLOYEEPERCENTAGE AS OULevelSettingESIEmployeePercentage,
             OULEVELSETTING.ESIEMPLOYERPERCENTAGE AS OULevelSettingESIEmployerPercentage,
             OULEVELSETTING.ESIWAGEID  AS ESIWageId,
             FORMULA9.FORMULACODE  AS ESIWageCode,
             FORMULA9.FORMULANAME  AS ESIWageName,
             OULEVELSETTING.ESIEMPLOYEEID AS ESIEmployeeId,
             FORMULA10.FORMULACODE  AS ESIEmployeeCode,
             FORMULA10.FORMULANAME  AS ESIEmployeeName,
             OULEVELSETTING.ESIEMPLOYERID AS ESIEmployerId,
             FORMULA11.FORMULACODE  AS ESIEmployerCode,
             FORMULA11.FORMULANAME  AS ESIEmployerName,
             OULEVELSETTING.ESILOPDAYSID AS ESILopDaysId,
             FORMULA12.FORMULACODE  AS ESILopDaysCode,
             FORMULA12.FORMULANAME  AS ESILopDaysName,
             OULEVELSETTING.ESIVOLSHARPFID AS ESIVolSharpId,
             FORMULA13.FORMULACODE  AS ESIVolSharpCode,
             FORMULA13.FORMULANAME  AS ESIVolSharpName,
             OULEVELSETTING.ESIEARNEDBASICID AS ESIEarnedBasicId,
             FORMULA14.FORMULACODE  AS ESIEarnedBasicCode,
             FORMULA14.FORMULANAME  AS ESIEarnedBasicName,
             OULEVELSETTING.ESIUPTODTID AS ESIUpToDtId,
             FORMULA15.FORMULACODE  AS ESIUpToDtCode,
             FORMULA15.FORMULANAME  AS ESIUpToDtName,
             BIZTRANSACTION2.BIZTRANSACTIONID AS ESIPostingTypeId,
             BIZTRANSACTION2.BIZTRANSACTIONCODE  AS ESIPostingTypeCode,
             BIZTRANSACTION2.BIZTRANSACTIONNAME  AS ESIPostingTypeName,
             OULEVELSETTING.TDSACCOUNTNUMBER AS OULevelSettingTDSAccountNumber,
             OULEVELSETTING.PANGIRNO AS OULevelSettingPangirNo,
             OULEVELSETTING.PAYNATURE AS OULevelSettingPayNature,
             OULEVELSETTING.TDSFORMULAID AS TDSFormulaId,
             FORMULA1.FORMULACODE  AS TDSFormulaCode,
             FORMULA1.FORMULANAME  AS TDSFormulaName,
             OULEVELSETTING.TDSPERCENTAGE AS OULevelSettingTDSPercentage,
             OULEVELSETTING.CIRCLEADDRESS1 AS OULevelSettingCircleAddress1,
             OULEVELSETTING.CIRCLEADDRESS2 AS OULevelSettingCircleAddress2,
             OULEVELSETTING.CIRCLEADDRESS3 AS OULevelSettingCircleAddress3,
             OULEVELSETTING.CIRCLEADDRESS4 AS OULevelSettingCircleAddress4,
             OULEVELSETTING.PACKEXCISESLNO AS OULevelSettingPackExciseSlNo,
             OULEVELSETTING.BackDateAttendanceDay As OULevelSettingBackDateAttendanceDay
             ,OULEVELSETTING.PFLopDaysId  AS PFLopDaysId,
             FORMULA16.FORMULACODE  AS PFLopDaysCode,
             FORMULA16.FORMULANAME  AS PFLopDaysName,
             BIZTRANSACTION3.BIZTRANSACTIONID   AS RepaymentPostingTypeId,
             BIZTRANSACTION3.BIZTRANSACTIONCODE  AS RepaymentPostingTypeCode,
             BIZTRANSACTION3.BIZTRANSACTIONNAME  AS RepaymentPostingTypeName
              ,OULEVELSETTING.DLIADMINAMOUNTID  AS DLIAdminAmountId,
             FORMULA18.FORMULACODE  AS DLIAdminAmountCode,
             FORMULA18.FORMULANAME  AS DLIAdminAmountName
              ,OULEVELSETTING.PFADMINAMOUNTID  AS PFAdminAmountId,
             FORMULA17.FORMULACODE  AS PFAdminAmountCode,
             FORMULA17.FORMULANAME  AS PFAdminAmountName
             ,OULEVELSETTING.INTERACCOUNTID  AS InterAccountId,
             INTERACCOUNT.ACCOUNTCODE  AS InterAccountCode,
             INTERACCOUNT.ACCOUNTNAME  AS InterAccountName
             ,OULEVELSETTING.INTERBIZTRANSACTIONID  AS InterBIZTransactionId,
             INTERBIZTRANSACTION.BIZTRANSACTIONCODE  AS InterBIZTransactionCode,
             INTERBIZTRANSACTION.BIZTRANSACTIONNAME  AS InterBIZTransactionName,
             OULEVELSETTING.QUALITYWEIGHTAGE  AS OULevelSettingQualityWeightage,
             OULEVELSETTING.RATEWEIGHTAGE  AS OULevelSettingRateWeightage,
             OULEVELSETTING.DELIVERYWEIGHTAGE  AS OULevelSettingDeliveryWeightage,
                OULEVELSETTING.DELIVERYOUID  AS DeliveryOuId,
                organizationunitdeliv.ORGANIZATIONUNITCODE  AS DeliveryOuCode,
                organizationunitdeliv.ORGANIZATIONUNITNAME  AS DeliveryOuName,
                OULEVELSETTING.TRANSFERSENDID  AS TransferSendId,
                biztransactiontranssend.BIZTRANSACTIONCODE  AS TransferSendCode,
                biztransactiontranssend.BIZTRANSACTIONNAME  AS TransferSendName,
                OULEVELSETTING.TRANSFERRECEIVEDID  AS TransferReceivedId,
                biztransactiontransreceiv.BIZTRANSACTIONCODE  AS TransferReceivedCode,
                biztransactiontransreceiv.BIZTRANSACTIONNAME  AS TransferReceivedName,
                OULEVELSETTING.PARTYID  AS PartyId,
                PARTY.PARTYCODE  AS PartyCode,
                PARTY.PARTYNAME  AS PartyName,
                OULEVELSETTING.PARTYBRANCHID  AS PartyBranchId,
                PARTYBRANCH.PARTYBRANCHCODE  AS PartyBranchCode,
                PARTYBRANCH.PARTYBRANCHNAME  AS PartyBranchName,
                OULEVELSETTING.INDENTID  AS IndentId,
                biztransactionindent.BIZTRANSACTIONCODE  AS IndentCode,
                biztransactionindent.BIZTRANSACTIONNAME  AS IndentName,
                OULEVELSETTING.ADJUSTMENTBIZTRANSACTIONID  AS AdjustmentBizTransactionId,
                biztransactionadjustment.BIZTRANSACTIONCODE  AS AdjustmentBizTransactionCode,
                biztransactionadjustment.BIZTRANSACTIONNAME  AS AdjustmentBizTransactionName,
                OULEVELSETTING.DELIVERYBIZTRANSACTIONID  AS DeliveryBizTransactionId,
                biztransactiondelivery.BIZTRANSACTIONCODE  AS DeliveryBizTransactionCode,
                biztransactiondelivery.BIZTRANSACTIONNAME  AS DeliveryBizTransactionName
                ,MRPBizTransaction.BIZTRANSACTIONId  AS MRPBizTransactionId,
                MRPBizTransaction.BIZTRANSACTIONCODE  AS MRPBizTransactionCode,
                MRPBizTransaction.BIZTRANSACTIONNAME  AS MRPBizTransactionName
                ,MRPMakeBizTransaction.BIZTRANSACTIONId  AS MRPMakeBizTransactionId,
                MRPMakeBizTransaction.BIZTRANSACTIONCODE  AS MRPMakeBizTransactionCode,
                MRPMakeBizTransaction.BIZTRANSACTIONNAME  AS MRPMakeBizTransactionName
               ,WorkOrderBizTransaction.BIZTRANSACTIONId  AS WorkOrderBizTransactionId,
                WorkOrderBizTransaction.BIZTRANSACTIONCODE  AS WorkOrderBizTransactionCode,
                WorkOrderBizTransaction.BIZTRANSACTIONNAME  AS WorkOrderBizTransactionName
               ,SubcontractBizTransaction.BIZTRANSACTIONId  AS SubContractBizTransactionId,
                SubcontractBizTransaction.BIZTRANSACTIONCODE  AS SubContractBizTransactionCode,
                SubcontractBizTransaction.BIZTRANSACTIONNAME  AS SubContractBizTransactionName
                ,OULEVELSETTING.MRPBUYACTIONTYPE  AS OULevelSettingMRPBuyActionType,
                OULEVELSETTING.MRPMAKEACTIONTYPE  AS OULevelSettingMRPMakeActionType
               ,leave.LEAVEID  AS AbsentLeaveId,
               leave.LEAVECODE  AS AbsentLeaveCode,
               leave.LEAVENAME  AS AbsentLeaveName,
               MMBIZTRANSACTION.BIZTRANSACTIONID  AS InterMMBiztransactionId,
               MMBIZTRANSACTION.BIZTRANSACTIONCODE  AS InterMMBiztransactionCode,
               MMBIZTRANSACTION.BIZTRANSACTIONNAME  AS InterMMBiztransactionName,
                 fromLoc.LOCATIONID AS FromLocationId,
                 fromLoc.LOCATIONCODE AS FromLocationCode, 
                    fromLoc.LOCATIONNAME AS FromLocationName,
                    fromCity.CITYID AS FromCityId,
                    fromCity.CITYCODE AS FromCityCode,
                    fromCity.CITYNAME AS FromCityName,
                    toLoc.LOCATIONID AS ToLocationId,
                    toLoc.LOCATIONCODE AS ToLocationCode,
                    toLoc.LOCATIONNAME AS ToLocationName,
                    toCity.CITYID AS ToCityId,
                    toCity.CITYCODE AS ToCityCode,
                    toCity.CITYNAME AS ToCityName,
           OULEVELSETTING.LOADSIMPLEBOOKING  AS IsLoadSimpleBooking,
           OULEVELSETTING.DELIVERYTRACK  AS DeliveryTrack,
                    actbiz.BIZTRANSACTIONID AS ActivityBiztransactionId,
                     actbiz.BIZTRANSACTIONCODE AS ActivityBiztransactionCode,
                    actbiz.BIZTRANSACTIONNAME AS ActivityBiztransactionName,
                    todobiz.BIZTRANSACTIONID AS ToDoBiztransactionId,
                     todobiz.BIZTRANSACTIONCODE AS ToDoBiztransactionCode,
                    todobiz.BIZTRANSACTIONNAME AS ToDoBiztransactionName,
                    OULEVELSETTING.TITLE AS OULevelSettingTitle,
                    OULEVELSETTING.SUBJECT AS OULevelSettingSubject,
                    OULEVELSETTING.KEYWORDS AS OULevelSettingKeywords,
                    OULEVELSETTING.CREATOR AS OULevelSettingCreator,
                    OULEVELSETTING.PRODUCER AS OULevelSettingProducer,
                    OULEVELSETTING.REASON AS OULevelSettingReason,
                    OULEVELSETTING.LOCATION AS OULevelSettingLocation,
                    chqboubiz.BIZTRANSACTIONID AS ChequeBounceBIZtransactionId,
                    chqboubiz.BIZTRANSACTIONCODE AS ChequeBounceBIZtransactionCode,
                    chqboubiz.BIZTRANSACTIONNAME AS ChequeBounceBIZtransactionName,
                    bouchracc.ACCOUNTID AS BounceChargesAccountId,
                    bouchracc.ACCOUNTCODE AS BounceChargesAccountCode,
                    bouchracc.ACCOUNTNAME AS BounceChargesAccountName,
                    OULEVELSETTING.SALARYGROSSFORMULAID as SalaryGrossFormulaId,
                    formula.FORMULANAME as SalaryGrossFormulaName,
                    formula.FORMULACODE as SalaryGrossFormulaCode,
                    OULEVELSETTING.OVERTIMETYPE as OULevelSettingOvertimeType,
                    OULEVELSETTING.ATTENDANCETYPE as OULevelSettingAttendanceType,
                    autocall.BIZTRANSACTIONID AS AutoCallBIZTransactionId,
                    autocall.BIZTRANSACTIONCODE AS AutoCallBIZTransactionCode,
                    autocall.BIZTRANSACTIONNAME AS AutoCallBIZTransactionName,
                    OULEVELSETTING.GRATUITYDAYSFORMULAID  as GratutiDaysFormulaId,
                    OULEVELSETTING.BONUSONAMOUNTFORMULAID as BonusonAmountFormulaId,
                    OULEVELSETTING.BONUSFORMULAID as BonusFormulaId,
                       gratuitydaysformula.FORMULANAME as GratutiDaysFormulaName,
                        gratuitydaysformula.FORMULACODE as GratutiDaysFormulaCode,
                        bonusamountformula.FORMULANAME  as BonusonAmountFormulaName,
                        bonusamountformula.FORMULACODE as BonusonAmountFormulaCode,
                        bonusformula.FORMULANAME as BonusFormulaName,
                        bonusformula.FORMULACODE as BonusFormulaCode,
                        OULEVELSETTING.DEFAULTBANKACCOUNTID as DefaultBankAccountId,
                        bankaccount.ACCOUNTCODE as DefaultBankAccountCode,
                        bankaccount.ACCOUNTNAME as DefaultBankAccountName,
                        OULEVELSETTING.TRIPADVANCEPOSTINGTYPE	as OULevelSettingTripAdvancePostingType,
                        OULEVELSETTING.TRIPEXPENSEPOSTINGTYPE	as OULevelSettingTripExpensePostingType,
                        OULEVELSETTING.TRIPSHORTAGEPOSTINGTYPE	as OULevelSettingTripShortagePostingType,
                        OULEVELSETTING.TRIPHIRECHARGESPOSTINGTYPE	as OULevelSettingTripHireChargesPostingType,
                        OULEVELSETTING.ADVANCEBIZTRANSACTIONID	as AdvanceBIZtransactionId,
                        advancebiztransaction.BIZTRANSACTIONCODE	as AdvanceBIZtransactionCode,
                        advancebiztransaction.BIZTRANSACTIONNAME	as AdvanceBIZtransactionName,
                        OULEVELSETTING.ADVANCECREDITACCOUNTID	as AdvanceCreditAccountId,
                        advancecredit.ACCOUNTCODE	as AdvanceCreditAccountCode,
                        advancecredit.ACCOUNTNAME	as AdvanceCreditAccountName,
                        OULEVELSETTING.EXPENSEBIZTRANSACTIONID	as ExpenseBIZtransactionId,
                        expensebiztransaction.BIZTRANSACTIONCODE	as ExpenseBIZtransactionCode,
                        expensebiztransaction.BIZTRANSACTIONNAME	as ExpenseBIZtransactionName,
                        OULEVELSETTING.EXPENSECREDITACCOUNTID		as ExpenseCreditAccountId,
                        expensecredit.ACCOUNTCODE	as ExpenseCreditAccountCode,
                        expensecredit.ACCOUNTNAME	as ExpenseCreditAccountName,
                        OULEVELSETTING.EXPENSEDEBITACCOUNTID	as ExpenseDebitAccountId,
                        expensedebit.ACCOUNTCODE	as ExpenseDebitAccountCode,
                        expensedebit.ACCOUNTNAME	as ExpenseDebitAccountName,
                        OULEVELSETTING.SHORTAGEBIZTRANSACTIONID	as ShortageBIZtransactionId,
                        shortagebiztransaction.BIZTRANSACTIONCODE	as ShortageBIZtransactionCode,
                        shortagebiztransaction.BIZTRANSACTIONNAME	as ShortageBIZtransactionName,
                        OULEVELSETTING.SHORTAGEACCOUNTID	as ShortageAccountId,
                        shortageaccount.ACCOUNTCODE	as ShortageAccountCode,
                        shortageaccount.ACCOUNTNAME	as ShortageAccountName,
                        OULEVELSETTING.HIRECHARGESBIZTRANSACTIONID	as HireChargesBIZtransactionId,
                        hirechargebiztransaction.BIZTRANSACTIONCODE	as HireChargesBIZtransactionCode,
                        hirechargebiztransaction.BIZTRANSACTIONNAME	as HireChargesBIZtransactionName,
                        OULEVELSETTING.HIRECHARGESACCOUNTID    as HireChargesAccountId,
                        hirechargeaccount.ACCOUNTCODE			as HireChargesAccountCode,
                        hirechargeaccount.ACCOUNTNAME			as HireChargesAccountName,
                        OULEVELSETTING.STOCKVALUATIONTYPE	    as OULevelSettingStockvaluationType,
                        Branchtransfertransaction.BIZTRANSACTIONId	as BranchTransferBiztransactionId,
                        Branchtransfertransaction.BIZTRANSACTIONCODE	as BranchTransferBiztransactionCode,
                        Branchtransfertransaction.BIZTRANSACTIONNAME	as BranchTransferBiztransactionName,
                        ptformula.FormulaId	as PTFormulaId,
                        ptformula.FormulaCode	as PTFormulaCode,
                        ptformula.FormulaName	as PTFormulaName,
                        ptcategoryformula.FormulaId	as PTCategoryFormulaId,
                        ptcategoryformula.FormulaCode	as PTCategoryFormulaCode,
                        ptcategoryformula.FormulaName	as PTCategoryFormulaName,
                        bookingbiztransaction.BIZTRANSACTIONID	as BookingBiztransactionId,
                        bookingbiztransaction.BIZTRANSACTIONCODE	as BookingBiztransactionCode,
                        bookingbiztransaction.BIZTRANSACTIONNAME	as BookingBiztransactionName,
                        OULEVELSETTING.OTELIGABLEMINUTES	as OULevelSettingOTEligableMinutes,
                        OULEVELSETTING.MAXIMUMOTINMONTH	as OULevelSettingMaximumOTInMonth,
                        OULEVELSETTING.MAXALLOWEDTIMEFORMALE	as OULevelSettingMaxAllowedOTForMale,
                        OULEVELSETTING.MAXALLOWEDTIMEFORFEMALE	as OULevelSettingMaxAllowedOTForFemale,
                        OULEVELSETTING.MALEOTHOURSINEVENDAYS	as OULevelSettingMaleOTHoursInEvenDays,
                        OULEVELSETTING.FEMALEOTHOURSINEVENDAYS	as OULevelSettingFemaleOTHoursInEvenDays,
                        OULEVELSETTING.MALEOTHOURSINODDDAYS	as OULevelSettingMaleOTHoursInOddDays,
                        OULEVELSETTING.FEMALEOTHOURSINODDDAYS	as OULevelSettingFemaleOTHoursInOddDays,
                        otexpressionformula.FORMULAID	    as OTExpressionFormulaId,
                        otexpressionformula.FORMULACODE	as OTExpressionFormulaCode,
                        otexpressionformula.FORMULAName	as OTExpressionFormulaName,
                        breaktimeexpressionformula.FORMULAID	    as BreakTimeExpressionFormulaId,
                        breaktimeexpressionformula.FORMULACODE	as BreakTimeExpressionFormulaCode,
                        breaktimeexpressionformula.FORMULAName	as BreakTimeExpressionFormulaName,
                        compoff.LeaveId    as CompOffLeaveId,
                        compoff.LeaveCode	as CompOffLeaveCode,
                        compoff.LeaveName	as CompOffLeaveName,
                        OULEVELSETTING.WORKSUBTYPEID	as WorkSubTypeId,
                        workgcm.GCMCODE	as WorkSubTypeCode,
                        workgcm.GCMNAME	as WorkSubTypeName,
                         OULEVELSETTING.NETSALARYROUNDOFF	as OULevelSettingNetSalaryRoundOff,
                         OULEVELSETTING.BATCHOTPIRUNDAYS  AS OULevelSettingBatchOTPIRunDays,OULEVELSETTING.ISMSSAPPLICABLE as OULevelSettingIsMssApplicable,
                         PTGROSSFORMULA.FORMULAID   AS PTGrossFormulaId,
                         PTGROSSFORMULA.FORMULACODE AS PTGrossFormulaCode, 
                         PTGROSSFORMULA.FORMULANAME AS PTGrossFormulaName,
                         saleorderbiztransaction.BIZTRANSACTIONID   AS SaleOrderBizTransactionId,
                         saleorderbiztransaction.BIZTRANSACTIONCODE AS SaleOrderBizTransactionCode, 
                         saleorderbiztransaction.BIZTRANSACTIONNAME AS SaleOrderBizTransactionName,
                         saleinvoicebiztransaction.BIZTRANSACTIONID   AS SaleInvoiceBizTransactionId,
                         saleinvoicebiztransaction.BIZTRANSACTIONCODE AS SaleInvoiceBizTransactionCode, 
                         saleinvoicebiztransaction.BIZTRANSACTIONNAME AS SaleInvoiceBizTransactionName,
                         receiptbiztransaction.BIZTRANSACTIONID   AS ReceiptBizTransactionId,
                         receiptbiztransaction.BIZTRANSACTIONCODE AS ReceiptBizTransactionCode, 
                         receiptbiztransaction.BIZTRANSACTIONNAME AS ReceiptBizTransactionName,
                         releivingformula.FORMULAID AS ReleivingFormulaId,
                         releivingformula.FORMULACODE AS ReleivingFormulaCode,
                         releivingformula.FORMULANAME AS ReleivingFormulaName,
                         terminationfromula.FORMULAID AS TerminationFormulaId,
                         terminationfromula.FORMULACODE AS TerminationFormulaCode,
                         terminationfromula.FORMULANAME AS TerminationFormulaName,
                         
                         encashformula.FORMULAID AS EncashFormulaId,
                         encashformula.FORMULACODE AS EncashFormulaCode,
                         encashformula.FORMULANAME AS EncashFormulaName,
                         ltaelementformula.FORMULAID AS LTAElementFormulaId,
                         ltaelementformula.FORMULACODE AS LTAElementFormulaCode,
                         ltaelementformula.FORMULANAME AS LTAElementFormulaName,
                         ltaeligibledaysFormula.FORMULAID AS LTAEligibleDaysFormulaId,
                         ltaeligibledaysFormula.FORMULACODE AS LTAEligibleDaysFormulaCode,
                         ltaeligibledaysFormula.FORMULANAME AS LTAEligibleDaysFormulaName,
                         ltaamountperdayformula.FORMULAID AS LTAAmountPerDayFormulaId,
                         ltaamountperdayformula.FORMULACODE AS LTAAmountPerDayFormulaCode,
                         ltaamountperdayformula.FORMULANAME AS LTAAmountPerDayFormulaName,
                         encashpostfield.FIELDID AS EncashPostFieldId,
                         encashpostfield.FIELDCODE AS EncashPostFieldCode,
                         encashpostfield.FIELDNAME AS EncashPostFieldName,
                         OULEVELSETTING.ENCASHSTATUS  AS OULevelSettingEncashStatus,
                         OULEVELSETTING.ENCASHELIGIBLEDAYS  AS OULevelSettingEncashEligibleDays,
                         OULEVELSETTING.ENCASHMAXIMUMDAYS  AS OULevelSettingEncashMaximumDays,
                         OULEVELSETTING.ISSTOREWISEVALUATION  AS OULevelSettingIsStorewiseValuation,
                         OULEVELSETTING.ADJUSTMENTTYPE       as OULevelSettingAdjustmentType

                         
        FROM MOULEVELSETTING OULEVELSETTING,MBIZTRANSACTION BIZTRANSACTION1,MBIZTRANSACTION BIZTRANSACTION2,MACCOUNT ACCOUNT,MFORMULA FORMULA1,MFORMULA FORMULA2,MFORMULA FORMULA3,MFORMULA FORMULA4,MFORMULA FORMULA5,MFORMULA FORMULA6,MFORMULA FORMULA7,MFORMULA FORMULA8,MFORMULA FORMULA9,MFORMULA FORMULA10,MFORMULA FORMULA11,MFORMULA FORMULA12,MFORMULA FORMULA13,MFORMULA FORMULA14,MFORMULA FORMULA15,MORGANIZATIONUNIT ORGANIZATIONUNIT,MFORMULA FORMULA16,MBIZTRANSACTION BIZTRANSACTION3,MFORMULA FORMULA17,MFORMULA FORMULA18,MACCOUNT INTERACCOUNT,MBIZTRANSACTION INTERBIZTRANSACTION,MPARTY PARTY,MPARTYBRANCH PARTYBRANCH,MORGANIZATIONUNIT organizationunitdeliv,MBIZTRANSACTION biztransactiontranssend,MBIZTRANSACTION biztransactiontransreceiv,MBIZTRANSACTION biztransactionindent,MBIZTRANSACTION biztransactionadjustment,MBIZTRANSACTION biztransactiondelivery
         ,MBIZTRANSACTION MRPBizTransaction,MBIZTRANSACTION MRPMakeBizTransaction
         ,MBIZTRANSACTION WorkOrderBizTransaction,MBIZTRANSACTION SubcontractBizTransaction
         ,MLEAVE leave,MBIZTRANSACTION MMBIZTRANSACTION
        ,MLOCATION fromLoc,MCITY fromCity,MLOCATION toLoc,MCITY toCity,MBIZTRANSACTION actbiz,MBIZTRANSACTION todobiz,MBIZTRANSACTION chqboubiz,MACCOUNT bouchracc,MFORMULA formula,MBIZTRANSACTION autocall,MFORMULA gratuitydaysformula,MFORMULA bonusamountformula,MFORMULA bonusformula,MACCOUNT bankaccount
        ,MBIZTRANSACTION advancebiztransaction,MACCOUNT advancecredit,MBIZTRANSACTION expensebiztransaction,MACCOUNT expensecredit,MACCOUNT expensedebit,MBIZTRANSACTION shortagebiztransaction,MACCOUNT shortageaccount,MBIZTRANSACTION hirechargebiztransaction,MACCOUNT hirechargeaccount
         ,MBIZTRANSACTION Branchtransfertransaction
         ,MFORMULA ptformula
         ,MFORMULA ptcategoryformula
         ,MBIZTRANSACTION bookingbiztransaction
         ,MFORMULA otexpressionformula
         ,MFORMULA breaktimeexpressionformula
         ,MGCM  workgcm
         ,MLEAVE compoff
         ,MFORMULA PTGROSSFORMULA
         ,MBIZTRANSACTION saleorderbiztransaction
         ,MBIZTRANSACTION saleinvoicebiztransaction
         ,MBIZTRANSACTION receiptbiztransaction
         ,MFORMULA releivingformula
         ,MFORMULA terminationfromula
         ,MFORMULA encashformula
         ,MFORMULA ltaelementformula
         ,MFORMULA ltaeligibledaysFormula
         ,MFORMULA ltaamountperdayformula 
         ,MADDITIONDEDUCTION encashpostfield 
        WHERE   OULEVELSETTING.OUID=ORGANIZATIONUNIT.OUID 
               AND OULEVELSETTING.SALARYPAYABLEACCOUNTID=ACCOUNT.ACCOUNTID
               AND OULEVELSETTING.PFPOSTINGTYPEID=BIZTRANSACTION1.BIZTRANSACTIONID 
               AND OULEVELSETTING.ESIPOSTINGTYPEID=BIZTRANSACTION2.BIZTRANSACTIONID 
               AND OULEVELSETTING.TDSFORMULAID=FORMULA1.FORMULAID 
               AND OULEVELSETTING.EPFEMPLOYEEID=FORMULA2.FORMULAID 
               AND OULEVELSETTING.EPFEMPLOYERID=FORMULA3.FORMULAID 
               AND OULEVELSETTING.FPFEMPLOYERID=FORMULA4.FORMULAID 
               AND OULEVELSETTING.DLIWAGESID=FORMULA5.FORMULAID 
               AND OULEVELSETTING.DLIEMPLOYERID=FORMULA6.FORMULAID 
               AND OULEVELSETTING.PFWAGESID=FORMULA7.FORMULAID 
               AND OULEVELSETTING.PENSIONWAGEDID=FORMULA8.FORMULAID 
               AND OULEVELSETTING.ESIWAGEID=FORMULA9.FORMULAID 
               AND OULEVELSETTING.ESIEMPLOYEEID=FORMULA10.FORMULAID 
               AND OULEVELSETTING.ESIEMPLOYERID=FORMULA11.FORMULAID 
               AND OULEVELSETTING.ESILOPDAYSID=FORMULA12.FORMULAID 
               AND OULEVELSETTING.ESIVOLSHARPFID=FORMULA13.FORMULAID 
               AND OULEVELSETTING.ESIEARNEDBASICID=FORMULA14.FORMULAID 
               AND OULEVELSETTING.ESIUPTODTID=FORMULA15.FORMULAID 
               AND OULEVELSETTING.PFLOPDAYSID=FORMULA16.FORMULAID 
               AND OULEVELSETTING.REPAYMENTBIZTRANSACTIONTYPEID=BIZTRANSACTION3.BIZTRANSACTIONID
               AND OULEVELSETTING.PFADMINAMOUNTID=FORMULA17.FORMULAID 
               AND OULEVELSETTING.DLIADMINAMOUNTID=FORMULA18.FORMULAID 
               AND OULEVELSETTING.INTERBIZTRANSACTIONID=INTERBIZTRANSACTION.BIZTRANSACTIONID 
               AND OULEVELSETTING.INTERACCOUNTID=INTERACCOUNT.ACCOUNTID 
               AND PARTY.PARTYID=OULEVELSETTING.PARTYID
               AND PARTYBRANCH.PARTYBRANCHID=OULEVELSETTING.PARTYBRANCHID
               AND organizationunitdeliv.OUID=OULEVELSETTING.DELIVERYOUID
               AND biztransactiontranssend.BIZTRANSACTIONID=OULEVELSETTING.TRANSFERSENDID
               AND biztransactiontransreceiv.BIZTRANSACTIONID=OULEVELSETTING.TRANSFERRECEIVEDID
               AND biztransactionindent.BIZTRANSACTIONID=OULEVELSETTING.INDENTID
               AND biztransactionadjustment.BIZTRANSACTIONID=OULEVELSETTING.ADJUSTMENTBIZTRANSACTIONID
               AND biztransactiondelivery.BIZTRANSACTIONID=OULEVELSETTING.DELIVERYBIZTRANSACTIONID
               AND MRPBizTransaction.BIZTRANSACTIONID=OULEVELSETTING.MRPBUYBIZTRANSACTIONID
               AND MRPMakeBizTransaction.BIZTRANSACTIONID=OULEVELSETTING.MRPMAKEBIZTRANSACTIONID
               AND WorkOrderBizTransaction.BIZTRANSACTIONID=OULEVELSETTING.WORKORDERBIZTRANSACTIONID
               AND SubcontractBizTransaction.BIZTRANSACTIONID=OULEVELSETTING.SUBCONTRACTBIZTRANSACTIONID
               AND leave.LEAVEID=OULEVELSETTING.ABSENTLEAVEID
               AND MMBIZTRANSACTION.BIZTRANSACTIONID=OULEVELSETTING.INTERMMBIZTRANSACTIONID
               AND  (OULEVELSETTING.OUID=:ouid or -1=:ouid)
               and OULEVELSETTING.FROMLOCATIONID=fromLoc.LOCATIONID
                and OULEVELSETTING.FROMCITYID=fromCity.CITYID 
                and OULEVELSETTING.TOLOCATIONID=toLoc.LOCATIONID
                and OULEVELSETTING.TOCITYID=toCity.CITYID 
                and OULEVELSETTING.ACTIVITYBIZTRANSACTIONID=actbiz.BIZTRANSACTIONID 
                and OULEVELSETTING.TASKBIZTRANSACTIONID=todobiz.BIZTRANSACTIONID 
                and OULEVELSETTING.CHEQUEBOUNCEBIZTRANSACTIONID=chqboubiz.BIZTRANSACTIONID 
                and OULEVELSETTING.BOUNCECHARGESACCOUNTID=bouchracc.ACCOUNTID 
                and OULEVELSETTING.SALARYGROSSFORMULAID=formula.FORMULAID
                and OULEVELSETTING.AUTOCALLBIZTRANSACTIONID=autocall.BIZTRANSACTIONID 
                and OULEVELSETTING.GRATUITYDAYSFORMULAID=gratuitydaysformula.FORMULAID
                and OULEVELSETTING.BONUSONAMOUNTFORMULAID=bonusamountformula.FORMULAID
                and OULEVELSETTING.BONUSFORMULAID=bonusformula.FORMULAID
                and OULEVELSETTING.DEFAULTBANKACCOUNTID=bankaccount.ACCOUNTID
                and OULEVELSETTING.ADVANCEBIZTRANSACTIONID=advancebiztransaction.BIZTRANSACTIONID
                and OULEVELSETTING.ADVANCECREDITACCOUNTID=advancecredit.ACCOUNTID
                and OULEVELSETTING.EXPENSEBIZTRANSACTIONID=expensebiztransaction.BIZTRANSACTIONID
                and OULEVELSETTING.EXPENSECREDITACCOUNTID=expensecredit.ACCOUNTID
                and OULEVELSETTING.EXPENSEDEBITACCOUNTID=expensedebit.ACCOUNTID
                and OULEVELSETTING.SHORTAGEBIZTRANSACTIONID=shortagebiztransaction.BIZTRANSACTIONID
                and OULEVELSETTING.SHORTAGEACCOUNTID=shortageaccount.ACCOUNTID
                and OULEVELSETTING.HIRECHARGESBIZTRANSACTIONID=hirechargebiztransaction.BIZTRANSACTIONID
                and OULEVELSETTING.HIRECHARGESACCOUNTID=hirechargeaccount.ACCOUNTID
                and OULEVELSETTING.BRANCHTRANSFERINDENTBIZTRANSACTIONID=Branchtransfertransaction.BIZTRANSACTIONID
                and OULEVELSETTING.PTFORMULAID=ptformula.FORMULAID
                and OULEVELSETTING.PTCATEGORYFORMULAID=ptcategoryformula.FORMULAID
                and OULEVELSETTING.BOOKINGBIZTRANSACTIONID=bookingbiztransaction.BIZTRANSACTIONID
                and OULEVELSETTING.OTEXPRESSIONFORMULAID=otexpressionformula.FORMULAID
                and OULEVELSETTING.BREAKTIMEEXPRESSIONFORMULAID=breaktimeexpressionformula.FORMULAID
                and OULEVELSETTING.WORKSUBTYPEID=workgcm.GCMID
                AND OULEVELSETTING.COMPOFFLEAVEID=compoff.LEAVEID
                AND OULEVELSETTING.PTGROSSFORMULAID=PTGROSSFORMULA.FORMULAID
                AND OULEVELSETTING.SALEORDERBIZTRANSACTIONID=saleorderbiztransaction.BIZTRANSACTIONID
                AND OULEVELSETTING.SALEINVOICEBIZTRANSACTIONID=saleinvoicebiztransaction.BIZTRANSACTIONID
                AND OULEVELSETTING.RECEIPTBIZTRANSACTIONID=receiptbiztransaction.BIZTRANSACTIONID
                AND OULEVELSETTING.RELEIVINGFORMULAID=releivingformula.FORMULAID
                AND OULEVELSETTING.ENCASHFORMULAID=encashformula.FORMULAID
                AND OULEVELSETTING.LTAELEMENTFORMULAID=ltaelementformula.FORMULAID
                AND OULEVELSETTING.LTAELIGIBLEDAYSFORMULAID=ltaeligibledaysFormula.FORMULAID
                AND OULEVELSETTING.LTAAMOUNTPERDAYFORMULAID=ltaamountperdayformula.FORMULAID
                AND OULEVELSETTING.ENCASHPOSTFIELDID=encashpostfield.FIELDID
                AND OULEVELSETTING.TERMINATIONFORMULAID=terminationfromula.FORMULAID
";

                // Puts OUId into both :ouid places. OUId 7 keeps only OUID 7. OUId -1 makes
                // -1=:ouid true for every row, so every unit's settings that pass the joins come
                // back. An id with no settings row yields no rows.
                query = CommonFunctionDAL.ChangedByNamedParam(query, new String[] { "ouid" }, new object[] { OUId });
                // The rows carry each stored id next to the code and name from its joined table,
                // under the DTO property names given by the aliases. DISTINCT drops rows that
                // match in every selected column.
                List<OULevelSettingDTO> OULevelSettingDTOList = GenericLazyLoadingDAL.ExceuteSelectQuery<OULevelSettingDTO>(query, LoginDTO);
                // Commit is called even though nothing was written. On an exception before this
                // point, Rollback runs in the catch block instead.
                GenericLazyLoadingDAL.Commit();
                // Returns the list as read. It can be empty, and when OUId is -1 it can hold
                // entries for several units.
                return OULevelSettingDTOList;
            }
            catch (Exception exp)
            {
                // Rollback runs only if the data-access object was built; a constructor failure
                // goes straight to the rethrow.
                if (GenericLazyLoadingDAL != null)
                    GenericLazyLoadingDAL.Rollback();
                // Rethrows the caught exception, so the caller gets the failure instead of a list.
                throw exp;
            }
            finally
            {
                // Clears the local references on both the return and the throw path; no Dispose or
                // Close is called.
                GenericLazyLoadingDAL = null;
                CommonFunctionDAL = null;
            }
        }
        #endregion

        #region Save OULevelSetting For All Ou
        /// <summary>
        /// SaveOULevelSettingForAllOu
        /// </summary>
        /// <param name="OULevelSettingDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public String SaveOULevelSettingForAllOu(OULevelSettingDTO OULevelSettingDTO, LoginDTO LoginDTO)
        {
            // Used only to read the unit list. Each SaveOULevelSetting call in the loop builds,
            // commits and discards its own separate data-access object.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingDAL = null;
            string query = "";
            IList<OrganizationUnitDTO> OrganizationUnitDTOList = null;
            // The read, the loop and the return share one try, so the first unit whose save throws
            // ends the whole method.
            try
            {
                // The first flag is false here, while each per-unit save builds its object with
                // true; the flags are passed as given.
                GenericLazyLoadingDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);
                // Reads units with STATUS 1 and OUID other than -1, in ascending OUID order, so
                // units are saved lowest id first. Leaving out -1 keeps the loop from calling
                // SaveOULevelSetting with the id its lookups treat as matching every row.
                query = "select OUID as OrganizationUnitId,ORGANIZATIONUNITCODE as OrganizationUnitCode, ORGANIZATIONUNITNAME as OrganizationUnitName from MORGANIZATIONUNIT where OUID<>-1 and STATUS=1 order by OUID";
                // The aliases OrganizationUnitId, OrganizationUnitCode and OrganizationUnitName
                // name the OrganizationUnitDTO properties to fill. Only OrganizationUnitId is read
                // in the loop.
                OrganizationUnitDTOList = GenericLazyLoadingDAL.ExceuteSelectQuery<OrganizationUnitDTO>(query, LoginDTO);
                // Committed before the loop starts, so this object's own work is finished before
                // any per-unit save opens its own object.
                GenericLazyLoadingDAL.Commit();
                // An empty list skips the loop, and the method still returns the success message
                // without saving anything.
                for (int i = 0; i < OrganizationUnitDTOList.Count; i++)
                {
                    // The same DTO object is reused for every unit and only its Id changes, so
                    // every unit receives the same field values. Changes SaveOULevelSetting makes
                    // to the DTO, such as the None defaults, carry over to the units after it.
                    // After the loop the caller's DTO keeps the last unit's Id.
                    OULevelSettingDTO.Id = OrganizationUnitDTOList[i].OrganizationUnitId;
                    // The caller's LoginDTO is changed too. Each save receives it with WorkOUId
                    // set to the unit being written, and after the method it holds the last unit's
                    // id.
                    LoginDTO.WorkOUId = OrganizationUnitDTOList[i].OrganizationUnitId;
                    // Each call either deletes and re-inserts or just inserts that unit's row, and
                    // commits on its own. The boolean result is ignored, since the call returns
                    // true or throws. A throw ends the loop: units before it are already committed
                    // and units after it are not written.
                    SaveOULevelSetting(OULevelSettingDTO, LoginDTO);
                }
                // A fixed message, the same whether zero or many units were written.
                return "All Ou details posted..";
            }
            catch (Exception exp)
            {
                // Rollback here reaches only this method's own data-access object, whose read was
                // committed before the loop. Saves that finished inside SaveOULevelSetting were
                // committed on their own objects, and the failing save already called Rollback on
                // its object before rethrowing.
                if (GenericLazyLoadingDAL != null)
                    GenericLazyLoadingDAL.Rollback();
                // Rethrows, so the caller gets the first failing unit's exception instead of the
                // message string.
                throw exp;
            }
            finally
            {
                // Clears the local references on both the return and the throw path. The changes
                // to the caller's DTO and LoginDTO made in the loop are not undone.
                GenericLazyLoadingDAL = null;
                query = null;
                OrganizationUnitDTOList = null;
            }
        }
        #endregion

    }
}

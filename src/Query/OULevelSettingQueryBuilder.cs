/*
 * Supplies the query texts for reading, listing and deleting organization-unit level settings,
 * each as a string constant. GET_OULEVELSETTING_CONDITION reads the full settings of one unit or
 * of all units. GET_OULEVEL_SETTING_FIELDS lists the OUID of every settings row. GET_OU_ID_CODE
 * lists the units themselves. DELETE_OULEVELSETTING_CONDITION removes the settings of one unit.
 * The texts share no state and need no order of calls, and only the reading, single-unit and
 * delete texts take the :ouid value.
 */
namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Holds the query texts as constants, so the class keeps no state and needs no instance. The
    /// texts are written in two styles. Some use entity names and properties, such as
    /// OULevelSetting and oulevelsetting.Id. Others use the M-prefixed table and column names,
    /// such as MOULEVELSETTING and OUID. Each text has to go to a query layer that accepts its own
    /// style. All parameters are named and marked with a colon, as in :ouid, and are bound by that
    /// name.
    /// </summary>
    public class OULevelSettingQueryBuilder
    {
        /// <summary>
        /// Reads one unit's settings by :ouid, compared with oulevelsetting.Id, the unit's OUID,
        /// which also links the settings to OrganizationUnit. This text uses entity and property
        /// names, such as "oulevelsetting.Id", rather than the M-prefixed table names used by the
        /// other texts. It therefore has to run through the same query layer that understands those
        /// names, and cannot be sent to the database as it stands. Each account, formula and posting
        /// type id, from SalaryPayableAccountId to TDSFormulaId, is read from the settings' own
        /// reference for that field, such as oulevelsetting.EPFEmployee.Id, so the unit gives one
        /// row. These aliases are kept so that the result has the field names the reading side
        /// expects.
        /// </summary>
        public const string GET_OULEVELSETTING_BASED_ON_OUID = @"Select  distinct
                 organizationunit.Id as OUId,organizationunit.Code as OUCode,organizationunit.Name as OUName,
                 oulevelsetting.RetirementAge as OrganizationUnitRetirementAge,
                 oulevelsetting.SalaryPayableAccount.Id as SalaryPayableAccountId,
                 oulevelsetting.EPFEmployerPercentage as OrganizationUnitEPFEmployerPercentage,
                 oulevelsetting.EPFEmployerActualPercentage as OrganizationUnitEPFEmployerActualPercentage,
                 oulevelsetting.FPFApplicable as OrganizationUnitFPFApplicable,
                 oulevelsetting.FPFEmployerPercentage as OrganizationUnitFPFEmployerPercentage,
                 oulevelsetting.FPFEmployerActualPercentage as OrganizationUnitFPFEmployerActualPercentage,
                 oulevelsetting.DLIEmployerPercentage as OrganizationUnitDLIEmployerPercentage,
                 oulevelsetting.DLIEmployerActualPercentage as OrganizationUnitDLIEmployerActualPercentage,
                 oulevelsetting.EPFEmployeePercentage as OrganizationUnitEPFEmployeePercentage,
                 oulevelsetting.EPFEmployeeActualPercentage as OrganizationUnitEPFEmployeeActualPercentage,
                 oulevelsetting.PFAdminPercentage as OrganizationUnitPFAdminPercentage,
                 oulevelsetting.DLIAdminPercentage as OrganizationUnitDLIAdminPercentage,
                 oulevelsetting.PFBankName as OrganizationUnitPFBankName,
                 oulevelsetting.PFBankAddress1 as OrganizationUnitPFBankAddress1,
                 oulevelsetting.PFBankAddress2 as OrganizationUnitPFBankAddress2,
                 oulevelsetting.PFBankAddress3 as OrganizationUnitPFBankAddress3,
                 oulevelsetting.PFBankAddress4 as OrganizationUnitPFBankAddress4,
                 oulevelsetting.EPFEmployee.Id as EPFEmployeeId,
                 oulevelsetting.EPFEmployer.Id as EPFEmployerId,
                 oulevelsetting.FPFEmployer.Id as FPFEmployerId,
                 oulevelsetting.DLIWages.Id as DLIWagesId,
                 oulevelsetting.DLIEmployer.Id as DLIEmployerId,
                 oulevelsetting.PFWages.Id as PFWagesId,
                 oulevelsetting.PensionWaged.Id as PensionWagedId,
                 oulevelsetting.PFNumber as OrganizationUnitPFNumber,
                 oulevelsetting.PFGroup as OrganizationUnitPFGroup,
                 oulevelsetting.PFBankAddress2 as OrganizationUnitPFBankAddress2,
                 oulevelsetting.EPFCode as OrganizationUnitEPFCode,
                 oulevelsetting.PFPostingType.Id as PFPostingTypeId,
                 oulevelsetting.ESINumber as OrganizationUnitESINumber,
                 oulevelsetting.ESILocalOff as OrganizationUnitESILocalOff,
                 oulevelsetting.ESIDispensary as OrganizationUnitESIDispensary,
                 oulevelsetting.ESIWageceiling as OrganizationUnitESIWageceiling,
                 oulevelsetting.ESIEmployeePercentage as OrganizationUnitESIEmployeePercentage,
                 oulevelsetting.ESIWage.Id as ESIWageId,
                 oulevelsetting.ESIEmployee.Id as ESIEmployeeId,
                 oulevelsetting.ESIEmployer.Id as ESIEmployerId,
                 oulevelsetting.ESILopDays.Id as ESILopDaysId,
                 oulevelsetting.ESIVolSharp.Id as ESIVolSharpId,
                 oulevelsetting.ESIEarnedBasic.Id as ESIEarnedBasicId,
                 oulevelsetting.ESIUpToDt.Id as ESIUpToDtId,
                 oulevelsetting.ESIPostingType.Id as ESIPostingTypeId,
                 oulevelsetting.TDSAccountNumber as OrganizationUnitTDSAccountNumber,
                 oulevelsetting.PangirNo as OrganizationUnitPangirNo,
                 oulevelsetting.PayNature as OrganizationUnitPayNature,
                 oulevelsetting.TDSFormula.Id as TDSFormulaId,
                 oulevelsetting.TDSPercentage as OrganizationUnitTDSPercentage,
                 oulevelsetting.CircleAddress1 as OrganizationUnitCircleAddress1,
                 oulevelsetting.CircleAddress2 as OrganizationUnitCircleAddress2,
                 oulevelsetting.CircleAddress3 as OrganizationUnitCircleAddress3,
                 oulevelsetting.CircleAddress4 as OrganizationUnitCircleAddress4,
                 oulevelsetting.QualityWeightage  AS OULevelSettingQualityWeightage,
                 oulevelsetting.RateWeightage  AS OULevelSettingRateWeightage,
                 oulevelsetting.DeliveryWeightage  AS OULevelSettingDeliveryWeightage
                 from OULevelSetting oulevelsetting,OrganizationUnit organizationunit
                 where   oulevelsetting.Id=organizationunit.Id
                 and  oulevelsetting.Id=:ouid 
";

        /// <summary>
        /// Reads the settings together with the code and name of everything they refer to. With
        /// :ouid = 5, only the row whose OUID is 5 passes. With :ouid = -1, the second test is true
        /// for each row, so every unit is returned. Each id column is joined by equality to its own
        /// alias of a master table, such as FORMULA1 to FORMULA18, BIZTRANSACTION1 to
        /// BIZTRANSACTION3, ACCOUNT or leave. A unit is therefore returned only when every one of
        /// those ids finds its matching row. A single unmatched id leaves that unit out. Ids such
        /// as PFPostingTypeId are read from the joined row, which the equality makes equal to the
        /// settings column.
        /// </summary>
        public const string GET_OULEVELSETTING_CONDITION = @"SELECT  DISTINCT 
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
        /// <summary>
        /// Removes the settings whose Id equals :ouid. It uses the same entity-style names as
        /// GET_OULEVELSETTING_BASED_ON_OUID, and it touches only OULevelSetting, not the
        /// OrganizationUnit row it is linked to. When no settings exist for that id, nothing is
        /// deleted.
        /// </summary>
        public const string DELETE_OULEVELSETTING_CONDITION = @"delete from   OULevelSetting oulevelsetting
              where   oulevelsetting.Id=:ouid
";

        /// <summary>
        /// Returns the OUID of every row in MOULEVELSETTING under the alias Id, and it takes no
        /// parameters. The always-true 1=1 keeps the text valid as it stands. It also lets more
        /// conditions be appended, each starting with AND, without checking whether a WHERE is
        /// already present.
        /// </summary>
        public const string GET_OULEVEL_SETTING_FIELDS = @"select a.OUID as Id from MOULEVELSETTING a
              where 1=1
";

        /// <summary>
        /// Lists the id and code of every organization unit except the one whose OUID is -1. The
        /// value -1 is also the one GET_OULEVELSETTING_CONDITION treats as "all units" for :ouid,
        /// so that row is left out of this list. Unlike the other texts, this is a plain
        /// single-line string and takes no parameters.
        /// </summary>
        public const string GET_OU_ID_CODE = "select OUID as OrganizationUnitId ,ORGANIZATIONUNITCODE as OrganizationUnitCode from MORGANIZATIONUNIT where OUID<>-1";
    }
}

/*
 * Holds the numeric event type ids used by the payroll data layer, grouped in regions by the kind
 * of record they belong to. Most kinds get a Save id and a Delete id. A few have only one of the
 * two: TLeave, Advance and EMI change request have only a Save id, and EmployeeVersion has only a
 * Delete id. All values are negative and sit in a narrow band, and in most pairs the Delete id is
 * one above the Save id. The members are static fields read directly by name, so callers never
 * need an instance of the class.
 */
namespace Evrenia.PayrollDAL.Constant
{
    /// <summary>
    /// The fields are public static int rather than const, so callers read the field's current
    /// value at run time instead of a value compiled into their own assembly.
    /// </summary>
    public class EventTypeConstant
    {

        #region code for Leave
        /// <summary>
        /// This pair shows the usual spacing: Save is -1399999990 and Delete is -1399999989, one
        /// apart.
        /// </summary>
        public static int SaveLeaveEventTypeId = -1399999990;
        public static int DeleteLeaveEventTypeId = -1399999989;
        #endregion

        #region code for Pay Period

        public static int SavePayPeriodEventTypeId = -1399999986;
        public static int DeletePayPeriodEventTypeId = -1399999985;
        #endregion Pay Period

        #region code for village

        public static int SaveVillageEventTypeId = -1399999982;
        public static int DeleteVillageEventTypeId = -1399999981;
        #endregion village

        #region code for PayElement

        public static int SavePayelementEventTypeId = -1399999978;
        public static int DeletePayelementEventTypeId = -1399999977;

        #endregion PayElement

        #region code for Employee

        public static int SaveEmployeeEventTypeId = -1399999970;
        public static int DeleteEmployeeEventTypeId = -1399999969;
        #endregion Employee

        #region code for AdditionDeduction

        public static int SaveAdditionDeductionEventTypeId = -1399999966;
        public static int DeleteAdditionDeductionEventTypeId = -1399999965;

        #endregion Addition Deduction



        #region code for PayConfiguration

        public static int SavePayConfigurationEventTypeId = -1399999962;
        public static int DeletePayConfigurationEventTypeId = -1399999961;
        #endregion PayConfiguration

        #region code for Employee Experience

        public static int SaveEmployeeExperienceEventTypeId = -1399999958;
        public static int DeleteEmployeeExperienceEventTypeId = -1399999957;
        #endregion code for Employee Experience

        #region code for Pay Group

        public static int SavePayGroupEventTypeId = -1399999955;
        public static int DeletePayGroupEventTypeId = -1399999954;
        #endregion Pay Group

        #region code for DAPointGroup

        public static int SaveDAPointGroupEventTypeId = -1399999951;
        public static int DeleteDAPointGroupEventTypeId = -1399999950;
        #endregion DAPointGroup

        #region code for Gratuity Group

        public static int SaveGratuityGroupEventTypeId = -1399999944;
        public static int DeleteGratuityGroupEventTypeId = -1399999943;

        #endregion Gratuity Group

        #region code for ShiftPattern

        /// <summary>
        /// Here the Delete id is two above the Save id (-1399999923 and -1399999921), so pairs
        /// can't be assumed to differ by exactly one.
        /// </summary>
        public static int SaveShiftPatternEventTypeId = -1399999923;
        public static int DeleteShiftPatternEventTypeId = -1399999921;
        #endregion ShiftPattern

        #region code for Salary Component

        public static int SaveEmployeeSalaryEventTypeId = -1399999958;
        public static int DeleteEmployeeSalaryEventTypeId = -1399999957;

        #endregion

        #region code for Employee Working

        /// <summary>
        /// This is another pair two apart: -1399999914 for Save and -1399999912 for Delete.
        /// </summary>
        public static int SaveEmployeeWorkingEventTypeId = -1399999914;
        public static int DeleteEmployeeWorkingEventTypeId = -1399999912;
        #endregion

        #region code for Employee Reference

        public static int SaveEmployeeReferenceEventTypeId = -1399999911;
        public static int DeleteEmployeeReferenceEventTypeId = -1399999910;
        #endregion

        #region code for Employee Qualification

        public static int SaveEmployeeQualificationEventTypeId = -1399999908;
        public static int DeleteEmployeeQualificationEventTypeId = -1399999907;
        #endregion

        #region code for Employee Skill Mapping

        public static int SaveEmployeeSkillEventTypeId = -1399999905;
        public static int DeleteEmployeeSkillEventTypeId = -1399999904;
        #endregion

        #region code for TimeSlip

        public static int SaveTimeSlipEventTypeId = -1399999888;
        public static int DeleteTimeSlipEventTypeId = -1399999887;
        #endregion

        #region code for GateEntry

        public static int SaveGateEntryEventTypeId = -1399999885;
        public static int DeleteGateEntryEventTypeId = -1399999884;

        #endregion

        #region code for OULevelSetting
        public static int SaveOULevelSettingEventTypeId = -1399999882;
        public static int DeleteOULevelSettingEventTypeId = -1399999881;
        #endregion

        #region code for Tleave
        /// <summary>
        /// Only a Save id exists for TLeave; there is no matching Delete field.
        /// </summary>
        public static int SaveTLeaveEventTypeId = -1399999781;
        #endregion

        #region code for Advance
        public static int SaveAdvanceEventTypeId = -1399999763;
        #endregion

        #region "code for CasteCategory"
        /// <summary>
        /// These two names end in Id rather than EventTypeId, unlike their neighbours, so refer to
        /// them exactly as written.
        /// </summary>
        public static int SaveCasteCategoryId = -1399999760;
        public static int DeleteCasteCategoryId = -1399999759;
        #endregion

        #region code for PayTaxType

        public static int SavePayTaxTypeEventTypeId = -1399999600;
        public static int DeletePayTaxTypeEventTypeId = -1399999599;
        #endregion

        #region "code for ManPower"
        public static int SaveManPowerEventTypeId = -1399999594;
        public static int DeleteManPowerEventTypeId = -1399999593;
        #endregion

        #region code for SelectionRound
        public static int SaveSelectionRoundEventTypeId = -1399999592;
        public static int DeleteSelectionRoundEventTypeId = -1399999591;
        #endregion

        #region code for SelectionCycle
        public static int SaveSelectionCycleEventTypeId = -1399999590;
        public static int DeleteSelectionCycleEventTypeId = -1399999589;
        #endregion SelectionCycle

        #region code for KRAAchievement

        public static int SaveKRAEventTypeId = -1399999549;
        public static int DeleteKRAEventTypeId = -1399999548;
        #endregion

        #region code for EMI Change Request
        /// <summary>
        /// EMI change request has a Save id only, and its name also ends in Id rather than
        /// EventTypeId.
        /// </summary>
        public static int SaveEmiChangeRequestId = -1399999432;
        #endregion

        #region code for JOB PROFILE

        /// <summary>
        /// The job profile and its detail record have separate pairs whose values interleave: Save
        /// -1399999393 and -1399999392, Delete -1399999391 and -1399999390. Each Delete is
        /// therefore two above its own Save.
        /// </summary>
        public static int SaveJobProfileEventTypeId = -1399999393;
        public static int DeleteJobProfileEventTypeId = -1399999391;

        public static int SaveJobProfileDetailEventTypeId = -1399999392;
        public static int DeleteJobProfileDetailEventTypeId = -1399999390;
        #endregion

        #region code for Subject
        public static int SaveSubjectEventTypeId = -1399999357;
        public static int DeleteSubjectEventTypeId = -1399999356;
        #endregion

        #region code for EmployeeVersion
        /// <summary>
        /// Only a Delete id is defined for EmployeeVersion; no Save field exists.
        /// </summary>
        public static int DeleteEmployeeVersionEventTypeId = -1399999318;
        #endregion

        #region code for Pay Production && Pay Process

        public static int SavePayProductionEventTypeId = -1399999265;
        public static int DeletePayProductionEventTypeId = -1399999264;

        #endregion

    }
}

/*
 * Holds named integer codes for payroll entities, mostly in SAVE, DELETE and GET groups. The
 * values are negative numbers near -1.4 billion, well inside the int range. Every member is a
 * public static int field rather than a const, so callers read the values from this class at run
 * time and any code can reassign one for the whole process. Within most groups the codes sit one
 * apart, but the order and spacing vary between groups and some values repeat, so look each code
 * up by its name and do not compute it from another.
 */
namespace Evrenia.PayrollDAL.Constant
{
    /// <summary>
    /// Only static members are declared, so the class is used through its type name and an instance
    /// carries no state.
    /// </summary>
    public class WebServiceConstant
    {
        /// <summary>
        /// The constructor does nothing, and C# does not allow static fields to be reached through
        /// an instance, so creating one gives no access to the codes.
        /// </summary>
        public WebServiceConstant()
        {
        }
        /// <summary>
        /// Selection has only a save code, with no matching delete or get code in this class.
        /// </summary>
        public static int PRS_SELECTION_SAVE = -1399992141;
        /// <summary>
        /// The usual layout: save, delete and get rise by one each, here -1399999942, -1399999941
        /// and -1399999940; several groups below depart from it.
        /// </summary>
        public static int PRS_LEAVE_SAVE = -1399999942;
        public static int PRS_LEAVE_DELETE = -1399999941;
        public static int PRS_LEAVE_GET = -1399999940;

        public static int PRS_VILLAGE_SAVE = -1399999934;
        public static int PRS_VILLAGE_DELETE = -1399999933;
        public static int PRS_VILLAGE_GET = -1399999932;

        public static int PRS_PAYELEMENT_SAVE = -1399999929;
        public static int PRS_PAYELEMENT_DELETE = -1399999928;
        public static int PRS_PAYELEMENT_GET = -1399999927;

        /// <summary>
        /// These three values equal PRS_EMPLOYEE_SAVE, PRS_EMPLOYEE_DELETE and PRS_EMPLOYEE_GET, so
        /// code that maps a value back to a name cannot tell addition or deduction from employee by
        /// value alone.
        /// </summary>
        public static int PRS_ADDITIONDEDUCTION_SAVE = -1399999916;
        public static int PRS_ADDITIONDEDUCTION_DELETE = -1399999915;
        public static int PRS_ADDITIONDEDUCTION_GET = -1399999914;

        public static int PRS_PAYCONFIGURATION_SAVE = -1399999912;
        public static int PRS_PAYCONFIGURATION_DELETE = -1399999911;
        public static int PRS_PAYCONFIGURATION_GET = -1399999910;

        /// <summary>
        /// Here get is save plus one and delete is save plus two (-1399999245, -1399999244,
        /// -1399999243), so delete is not the next value after save.
        /// </summary>
        public static int PRS_OVERTIME_SAVE = -1399999245;
        public static int PRS_OVERTIME_DELETE = -1399999243;
        public static int PRS_OVERTIME_GET = -1399999244;

        public static int PRS_VISITORPASS_SAVE = -1399999203;
        public static int PRS_VISITORPASS_DELETE = -1399999202;
        /// <summary>
        /// The get code -1399999825 lies far from the save and delete codes -1399999203 and
        /// -1399999202, so no offset from them reaches it.
        /// </summary>
        public static int PRS_VISITORPASS_GET = -1399999825;

        public static int PRS_PAYREVISION_SAVE = -1399999233;
        public static int PRS_PAYREVISION_DELETE = -1399999232;
        public static int PRS_PAYREVISION_GET = -1399999231;

        public static int PRS_NOC_SAVE = -1399995442;
        public static int PRS_NOC_DELETE = -1399995441;
        public static int PRS_NOC_GET = -1399995440;

        public static int PRS_WORKLOAD_SAVE = -1399995453;
        public static int PRS_WORKLOAD_DELETE = -1399995452;
        public static int PRS_WORKLOAD_GET = -1399995451;

        public static int PRS_ADVANCE_SAVE = -1399999291;
        public static int PRS_ADVANCE_DELETE = -1399999290;
        public static int PRS_ADVANCE_GET = -1399999289;

        public static int PRS_PAYGROUP_SAVE = -1399999241;
        public static int PRS_PAYGROUP_DELETE = -1399999240;
        public static int PRS_PAYGROUP_GET = -1399999239;

        /// <summary>
        /// As with overtime, get is save plus one and delete is save plus two.
        /// </summary>
        public static int PRS_RELIEVING_SAVE = -1399995433;
        public static int PRS_RELIEVING_DELETE = -1399995431;
        public static int PRS_RELIEVING_GET = -1399995432;

        /// <summary>
        /// Caste category, gratuity group, skill and wage group use the same layout as relieving,
        /// for example save -1399994030, get -1399994029, delete -1399994028.
        /// </summary>
        public static int PRS_CASTECATEGORY_SAVE = -1399994030;
        public static int PRS_CASTECATEGORY_DELETE = -1399994028;
        public static int PRS_CASTECATEGORY_GET = -1399994029;

        public static int PRS_DAPOINTGROUP_SAVE = -1399999903;
        public static int PRS_DAPOINTGROUP_DELETE = -1399999902;
        public static int PRS_DAPOINTGROUP_GET = -1399999901;

        public static int PRS_EMPLOYEE_SAVE = -1399999916;
        public static int PRS_EMPLOYEE_DELETE = -1399999915;
        public static int PRS_EMPLOYEE_GET = -1399999914;

        public static int PRS_EMPLOYEEEXPERIENCE_SAVE = -1399999891;
        public static int PRS_EMPLOYEEEXPERIENCE_DELETE = -1399999890;
        public static int PRS_EMPLOYEEEXPERIENCE_GET = -1399999889;

        public static int PRS_EMPLOYEEQUALIFICATION_SAVE = -1399999887;
        public static int PRS_EMPLOYEEQUALIFICATION_DELETE = -1399999886;
        public static int PRS_EMPLOYEEQUALIFICATION_GET = -1399999885;

        /// <summary>
        /// Employee reference, salary, skill and working define save and delete codes only; for
        /// employee skill, delete is save plus three (-1399999269 to -1399999266).
        /// </summary>
        public static int PRS_EMPLOYEEREFERENCE_SAVE = -1399999277;
        public static int PRS_EMPLOYEEREFERENCE_DELETE = -1399999276;

        public static int PRS_EMPLOYEESALARY_SAVE = -1399999273;
        public static int PRS_EMPLOYEESALARY_DELETE = -1399999272;

        public static int PRS_EMPLOYEESKILL_SAVE = -1399999269;
        public static int PRS_EMPLOYEESKILL_DELETE = -1399999266;

        public static int PRS_EMPLOYEEWORKING_SAVE = -1399999265;
        public static int PRS_EMPLOYEEWORKING_DELETE = -1399999264;

        public static int PRS_GATEENTRY_SAVE = -1399999832;
        public static int PRS_GATEENTRY_DELETE = -1399999831;
        public static int PRS_GATEENTRY_GET = -1399999830;

        public static int PRS_GRATUITYGROUP_SAVE = -1399999257;
        public static int PRS_GRATUITYGROUP_DELETE = -1399999255;
        public static int PRS_GRATUITYGROUP_GET = -1399999256;

        public static int PRS_PAYPERIOD_SAVE = -1399999938;
        public static int PRS_PAYPERIOD_DELETE = -1399999937;
        public static int PRS_PAYPERIOD_GET = -1399999936;

        public static int PRS_PAYROLLADDON_SAVE = -1399999228;
        public static int PRS_PAYROLLADDON_DELETE = -1399999227;
        public static int PRS_PAYROLLADDON_GET = -1399999226;

        public static int PRS_PAYROLLOU_SAVE = -1399999224;
        public static int PRS_PAYROLLOU_DELETE = -1399999223;
        public static int PRS_PAYROLLOU_GET = -1399999222;

        public static int PRS_SHIFTPATTERN_SAVE = -1399999908;
        public static int PRS_SHIFTPATTERN_DELETE = -1399999907;
        public static int PRS_SHIFTPATTERN_GET = -1399999906;

        public static int PRS_SKILL_SAVE = -1399995027;
        public static int PRS_SKILL_DELETE = -1399995025;
        public static int PRS_SKILL_GET = -1399995026;

        public static int PRS_WAGEGROUP_SAVE = -1399995492;
        public static int PRS_WAGEGROUP_DELETE = -1399995490;
        public static int PRS_WAGEGROUP_GET = -1399995491;

        public static int PRS_ADVANCEREPAYMENT_SAVE = -1399999287;
        public static int PRS_ADVANCEREPAYMENT_DELETE = -1399999286;
        public static int PRS_ADVANCEREPAYMENT_GET = -1399999285;

        /// <summary>
        /// Daily attendance has a save code only.
        /// </summary>
        public static int PRS_DAILYATTENDANCE_SAVE = -1399999283;

        public static int PRS_TIMESLIP_SAVE = -1399999212;
        public static int PRS_TIMESLIP_DELETE = -1399999211;
        public static int PRS_TIMESLIP_GET = -1399999210;

        public static int PRS_TLEAVE_SAVE = -1399999208;
        public static int PRS_TLEAVE_DELETE = -1399999207;
        public static int PRS_TLEAVE_GET = -1399999206;

        /// <summary>
        /// The periodic employee tax codes follow straight after the employee tax codes and keep
        /// the one-step spacing.
        /// </summary>
        public static int PRS_PAYTAXEMPLOYEE_SAVE = -1399993007;
        public static int PRS_PAYTAXEMPLOYEE_DELETE = -1399993006;
        public static int PRS_PAYTAXEMPLOYEEPERIODIC_SAVE = -1399993005;
        public static int PRS_PAYTAXEMPLOYEEPERIODIC_DELETE = -1399993004;

        /// <summary>
        /// From pay tax type through selection cycle, the source order is save, get, delete, and
        /// each value is one above the previous one, for example -1399992956, -1399992955,
        /// -1399992954.
        /// </summary>
        public static int PRS_PAYTAXTYPE_SAVE = -1399992956;
        public static int PRS_PAYTAXTYPE_GET = -1399992955;
        public static int PRS_PAYTAXTYPE_DELETE = -1399992954;

        public static int PRS_MANPOWER_SAVE = -1399992952;
        public static int PRS_MANPOWER_GET = -1399992951;
        public static int PRS_MANPOWER_DELETE = -1399992950;

        public static int PRS_SELECTIONROUND_SAVE = -1399992948;
        public static int PRS_SELECTIONROUND_GET = -1399992947;
        public static int PRS_SELECTIONROUND_DELETE = -1399992946;

        public static int PRS_SELECTIONCYCLE_SAVE = -1399992945;
        public static int PRS_SELECTIONCYCLE_GET = -1399992944;
        public static int PRS_SELECTIONCYCLE_DELETE = -1399992943;

        public static int PRS_EMPLOYEENOMINEE_SAVE = -1399992913;
        public static int PRS_EMPLOYEENOMINEE_DELETE = -1399992912;

        public static int PRS_APPLICANT_SAVE = -1399992905;
        public static int PRS_APPLICANT_DELETE = -1399992904;
        public static int PRS_APPLICANT_GET = -1399992903;

        /// <summary>
        /// The KRA get code -1399992882 is two above the delete code, skipping -1399992883.
        /// </summary>
        public static int PRS_KRA_SAVE = -1399992885;
        public static int PRS_KRA_DELETE = -1399992884;
        public static int PRS_KRA_GET = -1399992882;

        public static int PRS_MEASURE_SAVE = -1399992881;
        public static int PRS_MEASURE_DELETE = -1399992880;
        public static int PRS_MEASURE_GET = -1399992879;

        public static int PRS_GOAL_SAVE = -1399992875;
        public static int PRS_GOAL_DELETE = -1399992874;
        public static int PRS_GOAL_GET = -1399992873;

        public static int PRS_APPRAISALTYPE_SAVE = -1399992870;
        /// <summary>
        /// Appraisal type, like the appraisal records below it, has no get code.
        /// </summary>
        public static int PRS_APPRAISALTYPE_DELETE = -1399992869;

        public static int PRS_APPRAISALPLAN_SAVE = -1399992868;
        public static int PRS_APPRAISALPLAN_DELETE = -1399992867;
        public static int PRS_APPRAISALPLAN_GET = -1399992866;

        public static int PRS_TAPPRAISAL_SAVE = -1399992864;
        public static int PRS_TAPPRAISAL_DELETE = -1399992863;

        public static int PRS_DECLARATION_SAVE = -1399992765;
        public static int PRS_DECLARATION_DELETE = -1399992760;
        /// <summary>
        /// These two delete codes have no matching save or get code in this class.
        /// </summary>
        public static int PRS_PAYTAXTYPECALCULATION_DELETE = -1399992751;
        public static int PRS_PAYTAXTYPEDETAILSETTING_DELETE = -1399992750;

        public static int PRS_SERVICERULE_SAVE = -1399992747;
        public static int PRS_SERVICERULE_DELETE = -1399992746;
        public static int PRS_WAGERULE_SAVE = -1399992745;
        public static int PRS_WAGERULE_DELETE = -1399992744;

        public static int PRS_JOBPROFILE_SAVE = -1399992077;
        public static int PRS_JOBPROFILE_DELETE = -1399992075;
        /// <summary>
        /// The detail save code lies between the profile save and delete codes, and the detail
        /// delete code follows the profile delete code, as the job profile event types do.
        /// </summary>
        public static int PRS_JOBPROFILEDETAIL_SAVE = -1399992076;
        public static int PRS_JOBPROFILEDETAIL_DELETE = -1399992074;

        /// <summary>
        /// Employee version defines only a delete code.
        /// </summary>
        public static int PRS_EMPLOYEEVERSION_DELETE = -1399991832;
        /// <summary>
        /// Pay production is the last group and uses the usual save, delete, get order, one apart.
        /// </summary>
        public static int PRS_PAYPRODUCTION_SAVE = -1399991645;
        public static int PRS_PAYPRODUCTION_DELETE = -1399991644;
        public static int PRS_PAYPRODUCTION_GET = -1399991643;



    }
}

/*
 * Groups fourteen independent collections of summary rows into one object, so a single instance
 * can carry every dataset its caller fills. Every backing field is initialized to a new empty list
 * when the object is constructed, so a fresh instance can be filled by calling Add without any
 * setup. No member reads another and nothing is computed, so the collections can be filled in any
 * order and stay unrelated to one another.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Workflow;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeesDashboardDTO
    {
        /// <summary>
        /// Created empty at construction, so reading the property on a new instance gives an empty
        /// list rather than null; this holds for every collection in the class.
        /// </summary>
        List<BreakUpEmployeesDTO> breakUpemployeesdto = new List<BreakUpEmployeesDTO>();
        public List<BreakUpEmployeesDTO> BreakUpEmployeesDTOs
        {
            // Returns the stored reference, not a copy, so items added through this getter are
            // seen by every holder of the same list.
            get { return breakUpemployeesdto; }
            // Stores the assigned list as it is: assigning null makes later reads return null, and
            // assigning a caller's list shares it with that caller.
            set { breakUpemployeesdto = value; }
        }

        List<DepartmentWiseBreakUpDTO> departmentwisebreakupdto = new List<DepartmentWiseBreakUpDTO>();
        public List<DepartmentWiseBreakUpDTO> DepartmentWiseBreakUpDTOs
        {
            get { return departmentwisebreakupdto; }
            set { departmentwisebreakupdto = value; }
        }

        List<DesignationWiseBreakUpDTO> designationwisebreakupdto = new List<DesignationWiseBreakUpDTO>();
        public List<DesignationWiseBreakUpDTO> DesignationWiseBreakUpDTOs
        {
            get { return designationwisebreakupdto; }
            set { designationwisebreakupdto = value; }
        }

        List<BreakUpEmployeesYearDTO> breakUpemployeesyeardto = new List<BreakUpEmployeesYearDTO>();
        public List<BreakUpEmployeesYearDTO> BreakUpEmployeesYearDTOs
        {
            get { return breakUpemployeesyeardto; }
            set { breakUpemployeesyeardto = value; }
        }

        List<BreakUpEmployeesHeadCountDTO> breakupemployeesheadcountdto = new List<BreakUpEmployeesHeadCountDTO>();
        public List<BreakUpEmployeesHeadCountDTO> BreakUpEmployeesHeadCountDTOs
        {
            get { return breakupemployeesheadcountdto; }
            set { breakupemployeesheadcountdto = value; }
        }

        List<BreakUpEmployeesAttendanceSummaryDTO> breakupemployeesattendancesummarydto = new List<BreakUpEmployeesAttendanceSummaryDTO>();
        public List<BreakUpEmployeesAttendanceSummaryDTO> BreakUpEmployeesAttendanceSummaryDTOs
        {
            get { return breakupemployeesattendancesummarydto; }
            set { breakupemployeesattendancesummarydto = value; }
        }

        List<BreakUpEmployeesAbsentismDTO> breakupemployeesabsentismdto = new List<BreakUpEmployeesAbsentismDTO>();
        public List<BreakUpEmployeesAbsentismDTO> BreakUpEmployeesAbsentismDTOs
        {
            get { return breakupemployeesabsentismdto; }
            set { breakupemployeesabsentismdto = value; }
        }

        List<EmployeePayCostDTO> employeepaycostdto = new List<EmployeePayCostDTO>();
        public List<EmployeePayCostDTO> EmployeePayCostDTOs
        {
            get { return employeepaycostdto; }
            set { employeepaycostdto = value; }
        }

        List<EmployeeYearlySalaryCostDTO> employeeyearlysalarycostdto = new List<EmployeeYearlySalaryCostDTO>();
        public List<EmployeeYearlySalaryCostDTO> EmployeeYearlySalaryCostDTOs
        {
            get { return employeeyearlysalarycostdto; }
            set { employeeyearlysalarycostdto = value; }
        }

        List<EmployeeHierarchyDTO> employeehierarchydto = new List<EmployeeHierarchyDTO>();
        public List<EmployeeHierarchyDTO> EmployeeHierarchyDTOs
        {
            get { return employeehierarchydto; }
            set { employeehierarchydto = value; }
        }

        /// <summary>
        /// Typed as IList rather than List, so any IList implementation can be assigned; if an
        /// array is assigned, calling Add through this property throws NotSupportedException
        /// because arrays have a fixed size.
        /// </summary>
        IList<WorkflowCountDTO> workflowcountdtos = new List<WorkflowCountDTO>();
        public IList<WorkflowCountDTO> WorkflowCountDTOs
        {
            get { return workflowcountdtos; }
            set { workflowcountdtos = value; }
        }

        List<AttendanceShiftSummaryDTO> attendanceshiftsummarydto = new List<AttendanceShiftSummaryDTO>();
        public List<AttendanceShiftSummaryDTO> AttendanceShiftSummaryDTOs
        {
            get { return attendanceshiftsummarydto; }
            set { attendanceshiftsummarydto = value; }
        }

        List<DailyAttedanceShiftChangedEmployeeDetailDTO> dailyattedanceshiftchangedemployeedetaildto = new List<DailyAttedanceShiftChangedEmployeeDetailDTO>();
        public List<DailyAttedanceShiftChangedEmployeeDetailDTO> DailyAttedanceShiftChangedEmployeeDetailDTOs
        {
            get { return dailyattedanceshiftchangedemployeedetaildto; }
            set { dailyattedanceshiftchangedemployeedetaildto = value; }
        }

        /// <summary>
        /// The same pattern runs through to this last collection: entries go in only through the
        /// list itself, and nothing here sorts, deduplicates or limits them.
        /// </summary>
        List<WorkflowPendingAndEntityDetailDTO> workflowpendingandentitydetaildto = new List<WorkflowPendingAndEntityDetailDTO>();
        public List<WorkflowPendingAndEntityDetailDTO> WorkflowPendingAndEntityDetailDTOs
        {
            get { return  workflowpendingandentitydetaildto; }
            set { workflowpendingandentitydetaildto = value; }
        }
    }
}

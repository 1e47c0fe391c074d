/*
 * Describes one line of an employee transfer. It holds the line's own id, serial number and parent
 * transfer id, and the employee's id, code and name. For each of organisational unit, department,
 * designation, location, grade, reporting person, resource type, employee type, staff type, pay
 * group, work type, segment and unit, it holds an id, a code and a name, followed by line remarks.
 * Each property reads or writes one field with no check, and no id is used to fill in its code or
 * name. Instances are held in EmployeeTransferDTO.EmployeeTransferDetailArray.
 */
namespace Evrenia.PayrollDAL.DTO.EmployeeTransfer
{
    /// <summary>
    /// A new instance has 0 in every id and null in every string. Because this is a reference type,
    /// the same line object can sit in two lists at once, and a change made through either shows in
    /// both.
    /// </summary>
    public class EmployeeTransferDetailDTO
    {
        /// <summary>
        /// Defaults to 0, which cannot be told apart from an id that was explicitly set to 0.
        /// </summary>
        private int employeetransferdetailid;
        /// <summary>
        /// The line's serial number. Nothing here keeps it unique or in step with the line's
        /// position in the parent list.
        /// </summary>
        private int employeetransferdetailslno;
        /// <summary>
        /// Refers back to the header's EmployeeTransferId, but it is set on its own and never
        /// checked to match.
        /// </summary>
        private int employeetransferid;
        /// <summary>
        /// The employee id, code and name are three separate values; setting EmployeeId alone
        /// leaves the old code and name in place.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// These organisational unit values belong to the line and are kept apart from the header's
        /// OUId, OUCode and OUName; nothing copies one into the other.
        /// </summary>
        private int ouid;
        private string oucode;
        private string ouname;
        /// <summary>
        /// Department, designation, location and grade each follow the same pattern: an int id that
        /// defaults to 0, plus a code and a name that default to null.
        /// </summary>
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private int designationid;
        private string designationcode;
        private string designationname;
        private int locationid;
        private string locationcode;
        private string locationname;
        private int gradeid;
        private string gradecode;
        private string gradename;
        /// <summary>
        /// This triplet identifies another person. If only the id is changed, the old code and name
        /// remain and describe a different person.
        /// </summary>
        private int reportingtoid;
        private string reportingtocode;
        private string reportingtoname;
        /// <summary>
        /// The resource, employee and staff type triplets are stored independently of one another;
        /// no combination is checked.
        /// </summary>
        private int resourcetypeid;
        private string resourcetypecode;
        private string resourcetypename;
        private int employeetypeid;
        private string employeetypecode;
        private string employeetypename;
        private int stafftypeid;
        private string stafftypecode;
        private string stafftypename;
        /// <summary>
        /// Pay group id, code and name, with the same independent storage as every other triplet.
        /// </summary>
        private int paygroupid;
        private string paygroupcode;
        private string paygroupname;
        private int worktypeid;
        private string worktypecode;
        private string worktypename;
        /// <summary>
        /// The segment and unit triplets come last among the lookup fields and are set and read
        /// without checks, like the rest.
        /// </summary>
        private int segmentid;
        private string segmentcode;
        private string segmentname;
        private int unitid;
        private string unitcode;
        private string unitname;
        /// <summary>
        /// Free text for this line only, separate from the header's EmployeeTransferRemarks.
        /// </summary>
        private string employeetransferdetaillineremarks;
        public int EmployeeTransferDetailId
        {
            get
            {
                return employeetransferdetailid;
            }

            set
            {
                employeetransferdetailid = value;
            }
        }

        public int EmployeeTransferDetailSlNo
        {
            get
            {
                return employeetransferdetailslno;
            }

            set
            {
                employeetransferdetailslno = value;
            }
        }

        public int EmployeeTransferId
        {
            get
            {
                return employeetransferid;
            }

            set
            {
                employeetransferid = value;
            }
        }

        public int EmployeeId
        {
            get
            {
                return employeeid;
            }

            set
            {
                employeeid = value;
            }
        }

        public string EmployeeCode
        {
            get
            {
                return employeecode;
            }

            set
            {
                employeecode = value;
            }
        }

        public string EmployeeName
        {
            get
            {
                return employeename;
            }

            set
            {
                employeename = value;
            }
        }

        public int OUId
        {
            get
            {
                return ouid;
            }

            set
            {
                ouid = value;
            }
        }

        public string OUCode
        {
            get
            {
                return oucode;
            }

            set
            {
                oucode = value;
            }
        }

        public string OUName
        {
            get
            {
                return ouname;
            }

            set
            {
                ouname = value;
            }
        }

        public int DepartmentId
        {
            get
            {
                return departmentid;
            }

            set
            {
                departmentid = value;
            }
        }

        public string DepartmentCode
        {
            get
            {
                return departmentcode;
            }

            set
            {
                departmentcode = value;
            }
        }

        public string DepartmentName
        {
            get
            {
                return departmentname;
            }

            set
            {
                departmentname = value;
            }
        }

        public int DesignationId
        {
            get
            {
                return designationid;
            }

            set
            {
                designationid = value;
            }
        }

        public string DesignationCode
        {
            get
            {
                return designationcode;
            }

            set
            {
                designationcode = value;
            }
        }

        public string DesignationName
        {
            get
            {
                return designationname;
            }

            set
            {
                designationname = value;
            }
        }

        /// <summary>
        /// The grade properties come before the location properties, although their fields are
        /// declared in the reverse order; declaration order has no effect on what is stored.
        /// </summary>
        public int GradeId
        {
            get
            {
                return gradeid;
            }

            set
            {
                gradeid = value;
            }
        }

        public string GradeCode
        {
            get
            {
                return gradecode;
            }

            set
            {
                gradecode = value;
            }
        }

        public string GradeName
        {
            get
            {
                return gradename;
            }

            set
            {
                gradename = value;
            }
        }

        public int LocationId
        {
            get
            {
                return locationid;
            }

            set
            {
                locationid = value;
            }
        }

        public string LocationCode
        {
            get
            {
                return locationcode;
            }

            set
            {
                locationcode = value;
            }
        }

        public string LocationName
        {
            get
            {
                return locationname;
            }

            set
            {
                locationname = value;
            }
        }

        /// <summary>
        /// Any int is accepted, including the employee's own id; no check compares it with
        /// EmployeeId.
        /// </summary>
        public int ReportingToId
        {
            get
            {
                return reportingtoid;
            }

            set
            {
                reportingtoid = value;
            }
        }

        public string ReportingToCode
        {
            get
            {
                return reportingtocode;
            }

            set
            {
                reportingtocode = value;
            }
        }

        public string ReportingToName
        {
            get
            {
                return reportingtoname;
            }

            set
            {
                reportingtoname = value;
            }
        }

        public int ResourceTypeId
        {
            get
            {
                return resourcetypeid;
            }

            set
            {
                resourcetypeid = value;
            }
        }

        public string ResourceTypeCode
        {
            get
            {
                return resourcetypecode;
            }

            set
            {
                resourcetypecode = value;
            }
        }

        public string ResourceTypeName
        {
            get
            {
                return resourcetypename;
            }

            set
            {
                resourcetypename = value;
            }
        }

        public int EmployeeTypeId
        {
            get
            {
                return employeetypeid;
            }

            set
            {
                employeetypeid = value;
            }
        }

        public string EmployeeTypeCode
        {
            get
            {
                return employeetypecode;
            }

            set
            {
                employeetypecode = value;
            }
        }

        public string EmployeeTypeName
        {
            get
            {
                return employeetypename;
            }

            set
            {
                employeetypename = value;
            }
        }

        public int StaffTypeId
        {
            get
            {
                return stafftypeid;
            }

            set
            {
                stafftypeid = value;
            }
        }

        public string StaffTypeCode
        {
            get
            {
                return stafftypecode;
            }

            set
            {
                stafftypecode = value;
            }
        }

        public string StaffTypeName
        {
            get
            {
                return stafftypename;
            }

            set
            {
                stafftypename = value;
            }
        }

        public int PayGroupId
        {
            get
            {
                return paygroupid;
            }

            set
            {
                paygroupid = value;
            }
        }

        public string PayGroupCode
        {
            get
            {
                return paygroupcode;
            }

            set
            {
                paygroupcode = value;
            }
        }

        public string PayGroupName
        {
            get
            {
                return paygroupname;
            }

            set
            {
                paygroupname = value;
            }
        }

        public int WorkTypeId
        {
            get
            {
                return worktypeid;
            }

            set
            {
                worktypeid = value;
            }
        }

        public string WorkTypeCode
        {
            get
            {
                return worktypecode;
            }

            set
            {
                worktypecode = value;
            }
        }

        public string WorkTypeName
        {
            get
            {
                return worktypename;
            }

            set
            {
                worktypename = value;
            }
        }

        public int SegmentId
        {
            get
            {
                return segmentid;
            }

            set
            {
                segmentid = value;
            }
        }

        public string SegmentCode
        {
            get
            {
                return segmentcode;
            }

            set
            {
                segmentcode = value;
            }
        }

        public string SegmentName
        {
            get
            {
                return segmentname;
            }

            set
            {
                segmentname = value;
            }
        }

        public int UnitId
        {
            get
            {
                return unitid;
            }

            set
            {
                unitid = value;
            }
        }

        public string UnitCode
        {
            get
            {
                return unitcode;
            }

            set
            {
                unitcode = value;
            }
        }

        public string UnitName
        {
            get
            {
                return unitname;
            }

            set
            {
                unitname = value;
            }
        }

        /// <summary>
        /// Stays null until set; an empty string and null are both stored as passed.
        /// </summary>
        public string EmployeeTransferDetailLineRemarks
        {
            get
            {
                return employeetransferdetaillineremarks;
            }

            set
            {
                employeetransferdetaillineremarks = value;
            }
        }
    }
}

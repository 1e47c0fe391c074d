/*
 * Carries one line of an employee TDS calculation report, together with the settings the report is
 * run with. Employee details (id, code, name, PAN, designation, birth and joining dates) repeat on
 * every line. SlNo, Particulars, Type, Amount, ValueAmount and MaxLimit describe the line itself.
 * DisplayLevel, ViewType, DataSource and IsZeroSupress are plain ints that this class does not
 * interpret. Every property maps to one field, and because the class extends ReportPaginationDTO,
 * each instance also carries the members declared there.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;
namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// No constructor is declared here, so the implicit one calls ReportPaginationDTO's
    /// parameterless constructor before these fields take their defaults of 0, null and
    /// DateTime.MinValue.
    /// </summary>
    public class EmployeeTDSCalculationReportDTO : ReportPaginationDTO
    {
        private int employeeid;       
        private string employeecode;
        private string employeename;
        private string panno;
        private int slno;
        private string particulars;
        private int type;
        /// <summary>
        /// Money values use decimal, which keeps base-10 digits exactly. Here 0.1 + 0.2 equals 0.3,
        /// unlike with the double amounts in the EMI change request and head count classes.
        /// </summary>
        private decimal amount;
        private decimal valueamount;    
        private string periodcode;
        private DateTime periodfromdate;
        private DateTime periodtodate;
        private string designation;
        private DateTime dob;
        private DateTime doj;
        /// <summary>
        /// Stored as given; nothing here caps Amount or ValueAmount at this limit.
        /// </summary>
        private decimal maxlimit;
        private int displaylevel;
        private int viewtype;
        private int datasource;
        /// <summary>
        /// An int rather than a bool, so it can hold values other than 0 and 1. This class gives no
        /// meaning to any of them.
        /// </summary>
        private int iszerosupress;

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

        public string PANNo
        {
            get
            {
                return panno;
            }

            set
            {
                panno = value;
            }
        }

        /// <summary>
        /// SlNo and Type are plain ints; this class neither numbers nor sorts report lines.
        /// </summary>
        public int SlNo
        {
            get
            {
                return slno;
            }

            set
            {
                slno = value;
            }
        }

        public int Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        public string Particulars
        {
            get
            {
                return particulars;
            }

            set
            {
                particulars = value;
            }
        }

        public decimal Amount
        {
            get
            {
                return amount;
            }

            set
            {
                amount = value;
            }
        }

        public decimal ValueAmount
        {
            get
            {
                return valueamount;
            }

            set
            {
                valueamount = value;
            }
        }

        public string PeriodCode
        {
            get
            {
                return periodcode;
            }

            set
            {
                periodcode = value;
            }
        }

        public DateTime PeriodFromDate
        {
            get
            {
                return periodfromdate;
            }

            set
            {
                periodfromdate = value;
            }
        }

        public DateTime PeriodToDate
        {
            get
            {
                return periodtodate;
            }

            set
            {
                periodtodate = value;
            }
        }

        public string Designation
        {
            get
            {
                return designation;
            }

            set
            {
                designation = value;
            }
        }

        /// <summary>
        /// DOB and DOJ read as DateTime.MinValue when unset, because DateTime cannot be null.
        /// </summary>
        public DateTime DOB
        {
            get
            {
                return dob;
            }

            set
            {
                dob = value;
            }
        }

        public DateTime DOJ
        {
            get
            {
                return doj;
            }

            set
            {
                doj = value;
            }
        }

        public decimal MaxLimit
        {
            get
            {
                return maxlimit;
            }

            set
            {
                maxlimit = value;
            }
        }

        public int DisplayLevel
        {
            get
            {
                return displaylevel;
            }

            set
            {
                displaylevel = value;
            }
        }

        public int ViewType
        {
            get
            {
                return viewtype;
            }

            set
            {
                viewtype = value;
            }
        }

        public int DataSource
        {
            get
            {
                return datasource;
            }

            set
            {
                datasource = value;
            }
        }

        public int IsZeroSupress
        {
            get
            {
                return iszerosupress;
            }

            set
            {
                iszerosupress = value;
            }
        }
    }
}

/*
 * Holds one row of a strength report. The row mixes per-employee details (codes, names, unit,
 * designation, grade, dates, bank details) with counts and salary totals for a current and a
 * previous pay period, further split into Eng, Medical, Common and Dev groups. Like the other
 * report rows it derives from ReportPaginationDTO, and every property is a plain get/set over a
 * private field. No total, percentage or count is computed here; TotalEmployee, CurrentPercent and
 * TotalSalary hold whatever the producer assigns. Unset numbers read 0, strings null and dates
 * DateTime.MinValue.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeStrengthReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// SlNo is the only long member. Assigning it to an int needs an explicit cast, which
        /// throws in a checked context and otherwise keeps only the low 32 bits for values above
        /// Int32.MaxValue.
        /// </summary>
        public long SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        public Int32 TotalEmployee
        {
            get { return totalemployee; }
            set { totalemployee = value; }
        }

        public Int32 TotalPrevEmployee
        {
            get { return totalprevemployee; }
            set { totalprevemployee = value; }
        }
        public decimal TotalCurrentSalary
        {
            get { return totalcurrentsalary; }
            set { totalcurrentsalary = value; }
        }

        public decimal TotalPrevSalary
        {
            get { return totalprevsalary; }
            set { totalprevsalary = value; }
        }

        /// <summary>
        /// CurrentPercent and PrevPercent are stored, not derived, so a producer computing them as
        /// a share of TotalCurrentSalary or TotalPrevSalary must guard against a zero denominator
        /// itself.
        /// </summary>
        public decimal CurrentPercent
        {
            get { return currentpercent; }
            set { currentpercent = value; }
        }
        public decimal PrevPercent
        {
            get { return prevpercent; }
            set { prevpercent = value; }
        }

        /// <summary>
        /// This PayPeriod triple and the PrevPayPeriod triple further down are set independently;
        /// nothing checks that they differ or are in order.
        /// </summary>
        public int PayPeriodId { get { return payperiodid; } set { payperiodid = value; } }
        public string PayPeriodCode { get { return payperiodcode; } set { payperiodcode = value; } }
        public string PayPeriodName { get { return payperiodname; } set { payperiodname = value; } }
        public string Category { get { return category; } set { category = value; } }
        public string CategoryName { get { return categoryname; } set { categoryname = value; } }
        public Int32 Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public Int32 EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        public Int32 UnitId { get { return unitid; } set { unitid = value; } }
        public string UnitCode { get { return unitcode; } set { unitcode = value; } }
        public string UnitName { get { return unitname; } set { unitname = value; } }

        public string Designation
        {
            get { return designation; }
            set { designation = value; }
        }
        public string Grade
        {
            get { return grade; }
            set { grade = value; }
        }

        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        /// <summary>
        /// DOJ, DOC, DOR and DUE are non-nullable DateTime, so unset dates read as
        /// DateTime.MinValue. DUECONF is a decimal and DOCFLAG an Int32, and this class ties
        /// neither to DOC or DUE.
        /// </summary>
        public DateTime DOJ
        {
            get { return doj; }
            set { doj = value; }
        }

        public DateTime DOC
        {
            get { return doc; }
            set { doc = value; }
        }

        public DateTime DOR
        {
            get { return dor; }
            set { dor = value; }
        }

        public DateTime DUE
        {
            get { return due; }
            set { due = value; }
        }

        public decimal DUECONF
        {
            get { return dueconf; }
            set { dueconf = value; }
        }

        public Int32 DOCFLAG
        {
            get { return docflag; }
            set { docflag = value; }
        }

        /// <summary>
        /// Prev, Deletion, Confirmed, Cur, ESI, PF, Cash, Bank, Total, AttendanceCount and Trainee
        /// are Int32 values with no range check, and Total is not summed from the others.
        /// </summary>
        public Int32 Prev
        {
            get { return prev; }
            set { prev = value; }
        }

        public Int32 Deletion
        {
            get { return deletion; }
            set { deletion = value; }
        }

        public Int32 Confirmed
        {
            get { return confirmed; }
            set { confirmed = value; }
        }
        public Int32 Cur
        {
            get { return cur; }
            set { cur = value; }
        }

        public Int32 ESI
        {
            get { return esi; }
            set { esi = value; }
        }

        public Int32 PF
        {
            get { return pf; }
            set { pf = value; }
        }
        public Int32 Cash
        {
            get { return cash; }
            set { cash = value; }
        }

        public Int32 Bank
        {
            get { return bank; }
            set { bank = value; }
        }

        public Int32 Total
        {
            get { return total; }
            set { total = value; }
        }

        public Int32 AttendanceCount
        {
            get { return attendancecount; }
            set { attendancecount = value; }
        }
        public Int32 Trainee
        {
            get { return trainee; }
            set { trainee = value; }
        }
        public decimal CurrentSalary
        {
            get { return currentsalary; }
            set { currentsalary = value; }
        }

        public decimal PrevSalary
        {
            get { return prevsalary; }
            set { prevsalary = value; }
        }

        /// <summary>
        /// Several totals coexist (Total, TotalCount, TotalEmployee, TotalEmpCount), and none is
        /// kept in step with another, so each must be set on its own.
        /// </summary>
        public Int32 TotalCount
        {
            get { return totalcount; }
            set { totalcount = value; }
        }

        public decimal TotalSalary
        {
            get { return totalsalary; }
            set { totalsalary = value; }
        }

        public string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }
        /// <summary>
        /// HeadCount is a string, unlike the Int32 counts, so arithmetic on it needs parsing first.
        /// </summary>
        public string HeadCount
        {
            get { return headcount; }
            set { headcount = value; }
        }
        public Int32 PrevPayPeriodId
        {
            get { return prevpayperiodid; }
            set { prevpayperiodid = value; }
        }
        public string PrevPayPeriodCode
        {
            get { return prevpayperiodcode; }
            set { prevpayperiodcode = value; }
        }
        public string PrevPayPeriodName
        {
            get { return prevpayperiodname; }
            set { prevpayperiodname = value; }
        }

        public string LocationName
        {
            get { return locationname; }
            set { locationname = value; }
        }

        public string DivisionName
        {
            get { return divisionname; }
            set { divisionname = value; }
        }
        public Int32 PayConfigId { get { return payconfigid; } set { payconfigid = value; } }
        public string PayConfigCode { get { return payconfigcode; } set { payconfigcode = value; } }
        public string PayConfigName { get { return payconfigname; } set { payconfigname = value; } }
        public string Sex { get { return sex; } set { sex = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }

        public string Remarks { get { return remarks; } set { remarks = value; } }
        public string CashRollRemarks { get { return cashrollremarks; } set { cashrollremarks = value; } }


        /// <summary>
        /// The Eng, Medical and Common groups each have a count, a gross and a salary value, and
        /// the totals beside them are not summed here. With counts of 10, 5 and 3, TotalEmpCount
        /// stays 0 until a producer sets it to 18.
        /// </summary>
        public Int32 EngNoofEmp { get { return engnoofemp; } set { engnoofemp = value; } }
        public Int32 MedicalCount { get { return medicalcount; } set { medicalcount = value; } }
        public Int32 CommonCount { get { return commoncount; } set { commoncount = value; } }
        public Int32 TotalEmpCount { get { return totalempcount; } set { totalempcount = value; } }

        public decimal EngGross { get { return enggross; } set { enggross = value; } }
        public decimal MedicalGross { get { return medicalgross; } set { medicalgross = value; } }
        public decimal CommonGross { get { return commongross; } set { commongross = value; } }
        public decimal TotalGrossEarnings { get { return totalgrossearnings; } set { totalgrossearnings = value; } }

        public decimal EngNetSalary { get { return engnetsalary; } set { engnetsalary = value; } }
        public decimal MedicalSalary { get { return medicalsalary; } set { medicalsalary = value; } }
        public decimal CommonSalary { get { return commonsalary; } set { commonsalary = value; } }
        public decimal TotalNetSalary { get { return totalnetsalary; } set { totalnetsalary = value; } }

        /// <summary>
        /// DevCount, DevGross and DevSalary form a fourth group declared apart from the three
        /// above; whether the totals include it is decided by whatever sets them.
        /// </summary>
        public Int32 DevCount { get { return devcount; } set { devcount = value; } }
        public decimal DevGross { get { return devgross; } set { devgross = value; } }
        public decimal DevSalary { get { return devsalary; } set { devsalary = value; } }
        /// <summary>
        /// BankCharges is Int32, so unlike the decimal salaries it holds whole values only, and
        /// 12.75 cannot be stored without conversion.
        /// </summary>
        public Int32 BankCharges { get { return bankcharges; } set { bankcharges = value; } }
        public string BankName { get { return bankname; } set { bankname = value; } }
        public string BranchName { get { return branchname; } set { branchname = value; } }

        /// <summary>
        /// IFSCCode and AccountNumber are strings, so leading zeros and non-digit characters are
        /// kept exactly as assigned.
        /// </summary>
        public string IFSCCode { get { return ifsccode; } set { ifsccode = value; } }
        public string AccountNumber { get { return accountnumber; } set { accountnumber = value; } }

        /// <summary>
        /// These fields are private by default; int and Int32 are the same type, and declaring bank
        /// and cash on one line changes nothing.
        /// </summary>
        int id;
        string code;
        string name;
        int prev;
        int cur;
        int deletion;
        int confirmed;
        Int32 total;
        Int32 esi;
        Int32 pf;
        Int32 bank; Int32 cash;
        Int32 attendancecount;
        Int32 trainee;
        Int32 employeeid;
        string employeecode;
        string employeename;
        Int32 unitid;
        string unitcode;
        string unitname;
        string designation;
        string grade;
        string reason;
        DateTime doj;
        DateTime doc;
        DateTime dor;
        DateTime due;
        decimal dueconf;
        Int32 docflag;
        string category;
        string categoryname;
        Int32 payperiodid;
        string payperiodcode;
        string payperiodname;
        Int32 totalemployee;
        Int32 totalprevemployee;
        decimal totalcurrentsalary;
        decimal totalprevsalary;
        decimal currentpercent;
        decimal prevpercent;
        string remarks;
        string cashrollremarks;
        Int64 slno;
        decimal currentsalary;
        decimal prevsalary;
        Int32 totalcount;
        decimal totalsalary;
        string particulars;
        string headcount;
        Int32 prevpayperiodid;
        string prevpayperiodcode;
        string prevpayperiodname;
        string locationname;
        string divisionname;
        Int32 payconfigid;
        string payconfigcode;
        string payconfigname;
        string sex;
        string departmentcode;
        string departmentname;
        Int32 engnoofemp;
        Int32 medicalcount;
        Int32 commoncount;
        Int32 totalempcount;
        decimal enggross;
        decimal medicalgross;
        decimal commongross;
        decimal totalgrossearnings;
        decimal totalnetsalary;
        decimal engnetsalary;
        decimal medicalsalary;
        decimal commonsalary;
        Int32 devcount;
        decimal devgross;
        decimal devsalary;
        Int32 bankcharges;
        string bankname;
        string branchname;
        string ifsccode;
        string accountnumber;
    }
}

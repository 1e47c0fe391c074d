/*
 * Turns report filters into SQL for employee reports and runs the Form 12BB declaration report.
 * Three methods take SQL from the caller. Only when criteria are given, they pass it to
 * ApplyCriteria along with a table that pairs criteria fields with columns, and return the
 * rewritten text; otherwise they return the input unchanged. GETForm12BBReport reads the first
 * criteria section itself. It reduces each recognised id filter to a comma list of integers with
 * ToNumericIdList and appends it as an "and ... in(...)" fragment, then captures the required
 * period id separately and substitutes both into one large union-all query. That query runs
 * through an NHibernate lazy-loading DAL created for each call, which returns either the rows or a
 * single DTO holding the row count, committing on success and rolling back on failure.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Linq;

using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.PayrollDAL.DTO.Statutory;
#endregion

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL: IEmployeeDAL
    {


        /// <summary>
        /// Adds report filters to the caller's employee detail query and returns the text without
        /// running it.
        /// </summary>
        public String GetEmployeesDetailFormReport(String Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
          ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();

            // With no criteria nothing is added, and the caller's Sql comes back exactly as
            // passed.
            if (CriteriaDTO != null)
                {
                // Each row pairs a criteria field name (left) with the column expression it
                // filters (right). The expressions are written against the aliases emp and ouunit,
                // so the incoming Sql is expected to use those aliases. BranchId and DivisionId
                // are the only filters taken from ouunit rather than emp.
                string[,] Mapping = { { "DepartmentId", "emp.DEPARTMENTID" }, { "EmployeeId", "emp.EMPLOYEEID" }, { "WorkTypeId", "emp.WORKTYPEID" },{ "EmployeeTypeId", "emp.EMPLOYEETYPEID" },
                                { "StaffTypeId", "emp.STAFFTYPEID" },{ "OUId", "emp.WORKOUID" },{ "PayGroupId", "emp.PAYGROUPID" },{ "VillageId", "emp.VILLAGEID" },{ "EmployerStatus", "emp.EMPLOYEESTATUS" },
                                { "SalaryGradeId", "emp.SalaryGradeId" },{ "DesignationId", "emp.DESIGNATIONID" },
                                { "MaritalStatus", "emp.MaritalStatus" },{ "Sex", "emp.Sex" },{ "BLOODGROUP", "emp.BLOODGROUP" },{ "COSTCENTERID", "emp.COSTCENTERID" },{ "PAYCONFIGURATIONID", "emp.PAYCONFIGURATIONID" },
                                    {"BranchId","ouunit.BRANCHID" }, { "DivisionId", "ouunit.DIVISIONID" },{ "CurrentOUId", "emp.currentouid" },
                                    { "UnitId", "emp.UNITID" }
                                   };

                // ApplyCriteria receives the login as well as the criteria, and its result
                // replaces Sql, which is what the method returns.
                Sql = commonFunctionFrameDAL.ApplyCriteria(Sql, Mapping, CriteriaDTO, LoginDTO);
                 }

                return Sql;

            
        }

        /// <summary>
        /// Adds only the pay configuration filter to the caller's latest pay revision query.
        /// </summary>
        public String GetEmployeesDetailLastestPayRevision(String Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();

            if (CriteriaDTO != null)
            {
                // Only the PAYCONFIGURATIONID criterion is mapped, and it is written against alias
                // c, so other criteria fields have no column to map to here.
                string[,] Mapping = {  { "PAYCONFIGURATIONID", "c.PAYCONFIGURATIONID" }
                                   };

                Sql = commonFunctionFrameDAL.ApplyCriteria(Sql, Mapping, CriteriaDTO, LoginDTO);
            }

            return Sql;


        }




        /// <summary>
        /// Same flow as GetEmployeesDetailFormReport, with a slightly different filter table.
        /// </summary>
        public String GetEmployeesDetailWithLegecyFormReport(String Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();

            if (CriteriaDTO != null)
            {
                // Differs from GetEmployeesDetailFormReport in three ways: EmployeeId filters
                // empdesg.rootemployeeid instead of emp.EMPLOYEEID, and SalaryGradeId and UnitId
                // have no entry. The caller's Sql is therefore expected to define the alias
                // empdesg as well.
                string[,] Mapping = { { "DepartmentId", "emp.DEPARTMENTID" }, { "EmployeeId", "empdesg.rootemployeeid" }, { "WorkTypeId", "emp.WORKTYPEID" },
                                { "EmployeeTypeId", "emp.EMPLOYEETYPEID" },{ "StaffTypeId", "emp.STAFFTYPEID" },{ "OUId", "emp.WORKOUID" },
                                { "PayGroupId", "emp.PAYGROUPID" },{ "VillageId", "emp.VILLAGEID" },{ "EmployerStatus", "emp.EMPLOYEESTATUS" },
                                { "DesignationId", "emp.DESIGNATIONID" },{ "MaritalStatus", "emp.MaritalStatus" },{ "Sex", "emp.Sex" },{ "BLOODGROUP", "emp.BLOODGROUP" },{ "COSTCENTERID", "emp.COSTCENTERID" },{ "PAYCONFIGURATIONID", "emp.PAYCONFIGURATIONID" },{"BranchId","ouunit.BRANCHID" }, { "DivisionId", "ouunit.DIVISIONID" },{ "CurrentOUId", "emp.currentouid" } };

                Sql = commonFunctionFrameDAL.ApplyCriteria(Sql, Mapping, CriteriaDTO, LoginDTO);
            }

            return Sql;


        }

        /// <summary>
        /// Builds one flat row set for the declaration form: one query per section, joined with
        /// union all and ordered by employee code. Count returns a single DTO carrying
        /// NumberOfRecords, the number of rows of the query. A null CriteriaDTO or a missing periodid
        /// throws NotFoundException.
        /// </summary>
        public List<Employee12BBReportDTO> GETForm12BBReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, 
           LoginDTO LoginDTO, bool Count = false)
        {
            // Used for the epoch date conversions and for the named-placeholder substitution
            // below.
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();


            // Declared before the try so that catch and finally can reach it; it stays null until
            // the period check passes.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingDAL = null;
            try
            {
            string SQLQuery = "";
            string OU="";
            string Employee="";
            string Department="";
            string Designation="";
            string WorkType="";
            string Staff="";
            string EmployeeType="";
            string PayGroup="";
            string periodid = "";
            string Plan = "1";
            string fromdate = "";
            string todate = "";

                // Collects the filter text. Every fragment starts with " and ", so the text can
                // follow the existing conditions of each union branch; left empty, it adds no
                // filtering beyond period and status. For example, ouid "5, 7" followed by
                // departmentid "3" in the attribute list gives " and  c.workouid in(5,7) and
                // c.DepartmentId in(3)".
                string replacefilter = "";

            // A missing criteria object is rejected before any parsing or session work.
            if (CriteriaDTO == null)
            {
                throw new NotFoundException(ExceptionMessages.UNID0172);
            }

            if (CriteriaDTO != null)
            {
                // Only SectionCriteriaList[0] is read, so the list must hold at least one section
                // or the index throws; later sections are ignored. Names are matched
                // case-insensitively by lower-casing both sides. A field that appears twice
                // appends two fragments, and both must hold.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                        // ouid filters the employee's work unit, c.workouid; c is the memployee
                        // alias used in every union branch.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                    {
                        // FieldValue is converted to text first, and ToNumericIdList then keeps
                        // only its integer parts, so "5, x, 7" becomes "5,7".
                        OU = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            replacefilter = replacefilter + " and  c.workouid in(" + OU + ")";
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "departmentid".ToLower())
                    {
                        Department = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        replacefilter = replacefilter + " and  c.DepartmentId in(" + Department + ")";
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "designationid".ToLower())
                    {
                            Designation = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        replacefilter = replacefilter + " and  c.DesignationId in(" + Designation + ")";
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "worktypeid".ToLower())
                    {
                        WorkType = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        replacefilter = replacefilter + " and  c.WorkTypeId in(" + WorkType + ")";
                    }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "stafftypeid".ToLower())
                    {
                        Staff = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            replacefilter = replacefilter + " and  c.StaffTypeId in(" + Staff + ")";
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeetypeid".ToLower())
                    {
                        EmployeeType = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        replacefilter = replacefilter + " and  c.EmployeeTypeId in(" + EmployeeType + ")";
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "paygroupid".ToLower())
                    {
                            PayGroup = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        replacefilter = replacefilter + " and  c.PayGroupId in(" + PayGroup + ")";
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                    {
                            Employee = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        replacefilter = replacefilter + " and  c.EmployeeId in(" + Employee + ")";
                    }
                        // periodid is not added to replacefilter; it fills the :periodid
                        // placeholder in the tdeclaration join of every branch.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodid".ToLower())
                        {
                            periodid = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        }
                        // PlanNumber filters on alias a, the tdeclaration row, while the other
                        // filters apply to the employee columns of c.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "PlanNumber".ToLower())
                        {
                            Plan = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            replacefilter = replacefilter + " and  a.plannumber in(" + Plan + ")";
                        }
                        // These two names are compared with lowercase literals directly.
                        // FieldValue must convert to an Int64 epoch value. FromEpoch turns it into
                        // a date, written as a two-digit day, three-letter month and four-digit
                        // year in the invariant culture.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {
                            fromdate = commonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                        {
                            todate = commonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }

                       
                }
            }


                // The period is mandatory because every branch joins tdeclaration on it. A missing
                // criterion ends here with NotFoundException, and so does one whose value has no
                // integer part, since ToNumericIdList then returns an empty string.
                if (periodid == "")
                    {
                        throw new NotFoundException("Please select period from filter..");
                    }

                // The session is opened only after all input checks have passed.
                GenericLazyLoadingDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
 
            // Each union-all branch yields the same column list for one form section, tagged by
            // SectionType 1 to 8 (4 is used twice, 5 not at all) and drawn from tdeclarationdetail
            // by DECLARATIONTYPE. Joining numbertally with n.n < 7 repeats a row once per tally
            // number, and the CASE on n.n labels numbers 1 to 6; loans use n.n < 8. Every where
            // clause requires a.employeeid = c.employeeid and a matching mgcm designation.
            // Employees without a declaration for the period, or without a matching designation,
            // therefore produce no rows.
            SQLQuery = commonFunctionFrameDAL.ChangedByNamedParam(@" select
    a.*
    from
   (
   --- House Rent Allowance
   select
     c.employeeid as EmployeeId,
     c.employeecode as EmployeeCode,
     c.employeename as EmployeeName,
     c.fathername as FatherName,
     c.ACCOUNTNUMBER as AccountNumber,
     c.PANNUMBER as PANNumber,
     ma.addressline1 as Line1,
     ma.addressline2 as Line2,
     ma.addressline3 as Line3,
     isnull(ma.addressline4,'') as Line4,
     ma.addressline1+ma.addressline2+ma.addressline3+isnull(ma.addressline4,'') as Address,
     p.Periodname as PeriodName,
     desg.gcmname as DesignationName,
     a.plandate as PlanDate,
     a.planstatus as PlanStatus,
     a.lockstatus as LockStatus,
     a.remarks as Remarks,  
        -- for type 2
     1   as SectionType,
     'House Rent Allowance'  as Section,
     1   as SectionSlNo,
     n.n    SlNo ,
     case n.n
   when 1 then 'House Rent Allowance' 
   when 2 then '(i) Rent paid to the landlord'
   when 3 then '(ii) Name of the landlord'
   when 4 then '(iii) Address of the landlord'
   when 5 then '(iv) Permanent Account Number of the landlord'
   when 6 then 'Details'
      end Claim,
    case n.n when 2 then isnull(b.approvedamount,0) else 0 end    Amount,
    case n.n
  when 3 then  d.name
  when 4 then  d.addressline1 + ' ' + d.addressline2
  when 5 then d.pan  
  when 6 then 'From' + convert(nvarchar,fromperiod,106 ) + ' To ' + convert(nvarchar,toperiod,106) +' - ' + case ismetro when 0 then 'Metro' end
  end Particulars    
  --convert(nvarchar(MAX), @now, 106),
  from
    memployee c
    left outer join   tdeclaration a on (a.status in (0,1)   and a.periodid=:periodid)    --  selected filter periodid  
    left outer join   mperiod p  on(  p.periodid = a.periodid) 
    left outer join   tdeclarationdetail b on (a.declarationid =b.declarationid and DECLARATIONTYPE=2)    -- rent paid
    left outer join   MtdsContact d  on(  b.tdscontactid = d.tdscontactid) 
    left outer join maddress ma on (ma.objectid=c.employeeid and ma.OBJECTTYPEID =-1399999905 and ma.addresstype=0),
    numbertally n,mgcm desg
  where  
     1=1
     and  n.n <7
     and desg.gcmid=c.designationid
     and a.employeeid = c.employeeid 
:replacefilter
     --and  c.employeeid  =-1499999971     --optional
  union all
  --- LTA
  select
    c.employeeid as EmployeeId,
    c.employeecode as EmployeeCode,
    c.employeename as EmployeeNme,
    c.fathername as FatherName,
    c.ACCOUNTNUMBER as AccountNumber,
    c.PANNUMBER as PANNumber,
    ma.addressline1 as Line1,
    ma.addressline2 as Line2,
    ma.addressline3 as Line3,
    isnull(ma.addressline4,'') as Line4,
    ma.addressline1+ma.addressline2+ma.addressline3+isnull(ma.addressline4,'') as Address,
     p.Periodname as PeriodName,
    desg.gcmname as DesignationName,
    a.plandate as PlanDate,
    a.planstatus as PlanStatus,
    a.lockstatus as LockStatus,
    a.remarks as Remarks,  
       -- for type 2
    2   as SectionType,
    'LTA'  as Section,
    1   as SectionSlNo,
    1 SlNo ,
    'Leave travel concessions or assistance'    Claim,
    isnull(b.approvedamount,0)   Amount,
    b.Particulars   as Particulars     
  from
    memployee c
    left outer join   tdeclaration a on (a.status in (0,1)   and a.periodid=:periodid)    --  selected filter periodid  
    left outer join   tdeclarationdetail b on (a.declarationid =b.declarationid and DECLARATIONTYPE=1)    --  LTA
    left outer join   mperiod p  on(  p.periodid = a.periodid) 
    left outer join maddress ma on (ma.objectid=c.employeeid and ma.OBJECTTYPEID =-1399999905 and ma.addresstype=0),
    mgcm desg
  where  
     1=1
     and desg.gcmid=c.designationid
    and a.employeeid = c.employeeid  
:replacefilter
     --and  c.employeeid  =-1499999971   -- filter
  ----- Loan
  union all
  select
    c.employeeid as EmployeeId,
    c.employeecode as EmployeeCode,
    c.employeename as EmployeeName,
      c.fathername as FatherName,
     c.ACCOUNTNUMBER as AccountNumber,
     c.PANNUMBER as PANNumber,
     ma.addressline1 as Line1,
    ma.addressline2 as Line2,
    ma.addressline3 as Line3,
    isnull(ma.addressline4,'') as Line4,
    ma.addressline1+ma.addressline2+ma.addressline3+isnull(ma.addressline4,'') as Address,
     p.Periodname as PeriodName,
    desg.gcmname as DesignationName,
    a.plandate PlanDate,
    a.planstatus as PlanStatus,
    a.lockstatus as LockStatus,
    a.remarks as Remarks,  
       -- for type
    3   as SectionType,
    'Loans'  as Section,
    1   as SectionSlNo,
    n.n    SlNo ,
    case n.n
  when 1 then 'Deduction of interest on borrowing'
  when 2 then '(i) Interest payable/paid to the lender'
  when 3 then '(ii) Name of the lender'
  when 4 then '(iii) Address of the lender'
  when 5 then '(iv) Permanent Account Number of the lender'
  when 6 then '(v) Principle paid'
when 7 then 'Details'
      end Claim,
   case n.n when 2 then isnull(b.interest,0)
when 6 then isnull(b.principle,0) else 0 end Amount,
case n.n
  when 3 then  d.name
  when 4 then  d.addressline1 + ' ' + d.addressline2
  when 5 then d.pan  
  when 6 then 'From' + convert(nvarchar,fromperiod,106 ) + ' To ' + convert(nvarchar,toperiod,106) +' - ' + case ismetro when 0 then 'Metro' end
  end Particulars   
 --convert(nvarchar(MAX), @now, 106),
 from
   memployee c
   left outer join   tdeclaration a on (a.status in (0,1)   and a.periodid=:periodid)    --  selected filter periodid 
   left outer join   tdeclarationdetail b on (a.declarationid =b.declarationid and DECLARATIONTYPE=0)    --  Loan
    left outer join   mperiod p  on(  p.periodid = a.periodid) 
   left outer join   MtdsContact d  on(  b.tdscontactid = d.tdscontactid) 
   left outer join maddress ma on (ma.objectid=c.employeeid and ma.OBJECTTYPEID =-1399999905 and ma.addresstype=0),
   numbertally n,mgcm desg
 where  
    1=1
    and desg.gcmid=c.designationid
    and a.employeeid = c.employeeid
    and  n.n <8
:replacefilter
    --and  c.employeeid  =-1499999971     --optional
union all
select
  c.employeeid as EmployeeId,
  c.employeecode as EmployeeCode,
  c.employeename as EmployeeName,
    c.fathername as FatherName,
     c.ACCOUNTNUMBER as AccountNumber,
     c.PANNUMBER as PANNumber,
   ma.addressline1 as Line1,
  ma.addressline2 as Line2,
  ma.addressline3 as Line3,
  isnull(ma.addressline4,'') as Line4,
  ma.addressline1+ma.addressline2+ma.addressline3+isnull(ma.addressline4,'') as Address,
     p.Periodname as PeriodName,
  desg.gcmname as DesignationName,
  a.plandate as PlanDate,
  a.planstatus as PlanStatus,
  a.lockstatus as LockStatus,
  a.remarks as Remarks,
     -- for type
  4   as SectionType,
  'Investment'  as Section,
  n.n   as SectionSlNo,
  0   slno ,
case n.n
when 1 then 'Deduction under Chapter VI-A'
when 2 then '(A) Section 80C,80CCC and 80CCD'
when 3 then '     (i) Section 80C '
when 4 then '    (ii)  Section 80CCC'
when 5 then '    (iii) Section 80CCD'
when 6 then '(B) Other sections (e.g. 80E, 80G, 80TTA, etc.) under Chapter VI-A'  
   end Claim,  
0 Amount,
''  Particulars  
from
  memployee c
  left outer join   tdeclaration a on (a.status in (0,1)   and a.periodid=:periodid)    --  selected filter periodid  
    left outer join   mperiod p  on(  p.periodid = a.periodid) 
  left outer join maddress ma on (ma.objectid=c.employeeid and ma.OBJECTTYPEID =-1399999905 and ma.addresstype=0),
  numbertally n,mgcm desg
where  
   1=1
   and n.n <7
:replacefilter
   and desg.gcmid=c.designationid
  and a.employeeid = c.employeeid 
   --and  c.employeeid  =-1499999971     --optional
union all
--  investment  and exp
select
  a.employeeid as EmployeeId,
  c.employeecode as EmployeeCode,
  c.employeename as EmployeeName,
    c.fathername as FatherName,
     c.ACCOUNTNUMBER as AccountNumber,
     c.PANNUMBER as PANNumber,
   ma.addressline1 as Line1,
  ma.addressline2 as Line2,
  ma.addressline3 as Line3,
  isnull(ma.addressline4,'') as Line4,
  ma.addressline1+ma.addressline2+ma.addressline3+isnull(ma.addressline4,'') as Address,
     p.Periodname as PeriodName,
  desg.gcmname as DesignationName,
  a.plandate as PlanDate,
  a.planstatus as PlanStatus,
  a.lockstatus as LockStatus,
  a.remarks as Remarks,  
     -- for type
  4   as SectionType,
  'Investment'  as Section,
  1    as SectionSlNo,
  1    slno ,
  b.particulars  Claim,
  isnull(b.approvedamount ,0)    Amount,
  b.detailremarks Particulars  
--convert(nvarchar(MAX), @now, 106),
from
   memployee c
   left outer join   tdeclaration a on (   a.periodid=:periodid)    --  selected filter periodid  
   left outer join   tdeclarationdetail b on (a.declarationid =b.declarationid and DECLARATIONTYPE in (4,5) )    -- investment and exp
    left outer join   mperiod p  on(  p.periodid = a.periodid) 
   left outer join   mtdssectiondetail e on (b.tdssectiondetailid  = e.tdssectiondetailid)  
   left outer join   mtdssection f  on  (e.tdssectionid = f.tdssectionid)
   left outer join maddress ma on (ma.objectid=c.employeeid and ma.OBJECTTYPEID =-1399999905 and ma.addresstype=0),
    mgcm desg
 where  
    1=1
    --and  a.employeeid  =-1499999971   --optional
:replacefilter
    and desg.gcmid=c.designationid
   and a.employeeid = c.employeeid 
 and a.status in (0,1)    -- once a new plan is made old should be made as amended 
  union all    
 -- Rental Income
 select
   c.employeeid as EmployeeId,
   c.employeecode as EmployeeCode,
   c.employeename as EmployeeName,
     c.fathername as FatherName,
     c.ACCOUNTNUMBER as AccountNumber,
     c.PANNUMBER as PANNumber,
    ma.addressline1 as Line1,
   ma.addressline2 as Line2,
   ma.addressline3 as Line3,
   isnull(ma.addressline4,'') as Line4,
   ma.addressline1+ma.addressline2+ma.addressline3+isnull(ma.addressline4,'') as Address,
     p.Periodname as PeriodName,
   desg.gcmname as DesignationName,
   a.plandate as PlanDate,
   a.planstatus as PlanStatus,
   a.lockstatus as LockStatus,
   a.remarks as Remarks,  
      -- for type
   6   as SectionType,
   'Rental Income'  as Section,
   1   as SectionSlNo,
   1 SlNo ,
   'Rental Income'    Claim,
   isnull(b.approvedamount,0)   Amount,
   b.detailremarks as Particulars
 from
   memployee c
   left outer join   tdeclaration a on (a.status in (0,1)  and a.periodid=:periodid)    --  selected filter periodid  
   left outer join   tdeclarationdetail b on (a.declarationid =b.declarationid and DECLARATIONTYPE=3)    --  Rental
    left outer join   mperiod p  on(  p.periodid = a.periodid) 
   left outer join maddress ma on (ma.objectid=c.employeeid and ma.OBJECTTYPEID =-1399999905 and ma.addresstype=0),
   mgcm desg
 where  
    1=1
   --and  c.employeeid  =-1499999971   -- filter
   and desg.gcmid=c.designationid
  and a.employeeid = c.employeeid  
:replacefilter
  union all   
 -- Other Income
 select
   a.employeeid as EmployeeId,
   c.employeecode as EmployeeCode,
   c.employeename as EmployeeName,
     c.fathername as FatherName,
     c.ACCOUNTNUMBER as AccountNumber,
     c.PANNUMBER as PANNumber,
    ma.addressline1 as Line1,
   ma.addressline2 as Line2,
   ma.addressline3 as Line3,
   isnull(ma.addressline4,'') as Line4,
   ma.addressline1+ma.addressline2+ma.addressline3+isnull(ma.addressline4,'') as Address,
     p.Periodname as PeriodName,
   desg.gcmname as DesignationName,
   a.plandate as PlanDate,
   a.planstatus as PlanStatus,
   a.lockstatus as LockStatus,
   a.remarks as Remarks, 
      -- for type 6
   7   as SectionType,
   'Other Income'  as Section,
   1    as SectionSlNo,
   1    SlNo ,
   b.particulars  Claim,
  isnull(b.approvedamount ,0)    Amount,
  b.detailremarks Particulars      
 --convert(nvarchar(MAX), @now, 106),
 from
   memployee c
   left outer join   tdeclaration a on (  a.periodid=:periodid)    --  selected filter periodid  
   left outer join   tdeclarationdetail b on (a.declarationid =b.declarationid and DECLARATIONTYPE in (6) )    -- Other income
   left outer join   mtdssectiondetail e on (b.tdssectiondetailid  = e.tdssectiondetailid)  
    left outer join   mperiod p  on(  p.periodid = a.periodid) 
   left outer join   mtdssection f  on  (e.tdssectionid = f.tdssectionid)
   left outer join maddress ma on (ma.objectid=c.employeeid and ma.OBJECTTYPEID =-1399999905 and ma.addresstype=0),
   mgcm desg
where  
   1=1
   and desg.gcmid=c.designationid
   and a.employeeid = c.employeeid 
   --and  a.employeeid  =-1499999971   --optional
:replacefilter
 and a.status in (0,1)    -- once a new plan is made old should be made as amended  
  union all    
 -- Other TDS
 select
   a.employeeid as EmployeeId,
   c.employeecode as EmployeeCode,
   c.employeename as EmployeeName,
     c.fathername as FatherName,
     c.ACCOUNTNUMBER as AccountNumber,
     c.PANNUMBER as PANNumber,
    ma.addressline1 as Line1,
   ma.addressline2 as Line2,
   ma.addressline3 as Line3,
   isnull(ma.addressline4,'') as Line4,
   ma.addressline1+ma.addressline2+ma.addressline3+isnull(ma.addressline4,'') as Address,
     p.Periodname as PeriodName,
   desg.gcmname as DesignationName,
   a.plandate as PlanDate,
   a.planstatus as PlanStatus,
   a.lockstatus as LockStatus,
   a.remarks as Remarks,  
      -- for type 7
   8   as SectionType,
   'Other Tax Paid'  as Section,
   1    as SectionSlNo,
   1    SlNo ,
   b.particulars  Claim,
   isnull(b.approvedamount ,0)    Amount,
   b.detailremarks Particulars     
--convert(nvarchar(MAX), @now, 106),
from
  memployee c
  left outer join   tdeclaration a on (  a.periodid=:periodid)    --  selected filter periodid 
  left outer join   tdeclarationdetail b on (a.declarationid =b.declarationid and DECLARATIONTYPE in (7) )    -- Other TDS
  left outer join   mtdssectiondetail e on (b.tdssectiondetailid  = e.tdssectiondetailid)
    left outer join   mperiod p  on(  p.periodid = a.periodid) 
  left outer join   mtdssection f  on  (e.tdssectionid = f.tdssectionid)
 left outer join maddress ma on (ma.objectid=c.employeeid and ma.OBJECTTYPEID =-1399999905 and ma.addresstype=0),
 mgcm desg
where  
  1=1 
  and desg.gcmid=c.designationid
  and a.employeeid = c.employeeid 
  --and  a.employeeid  =-1499999971   --optional
:replacefilter
and a.status in (0,1)    -- once a new plan is made old should be made as amended   
)a
 order by a.employeecode
", new String[] { "periodfromdate", "periodtodate", "replacefilter", "periodid" }, new object[] { fromdate, todate, replacefilter, periodid });
            // The same names and values are substituted once more into the text that the first
            // call produced. The value arrays line up with the name array by position.
            SQLQuery = commonFunctionFrameDAL.ChangedByNamedParam(SQLQuery, new String[] { "periodfromdate", "periodtodate", "replacefilter", "periodid" }, new object[] { fromdate, todate, replacefilter,periodid });

            // Count decides between fetching rows and counting them. Rows are sorted only by
            // employee code, so a caller that groups by section has to sort by SectionType and the
            // serial numbers itself.
            if (!Count)
            {

                    // The result is cast to List, so at run time it has to be a List of
                    // Employee12BBReportDTO, or the cast throws InvalidCastException.
                    List <Employee12BBReportDTO> Form12BBReportDTOS = (List<Employee12BBReportDTO>)GenericLazyLoadingDAL
                                .ExceuteSelectQuery<Employee12BBReportDTO>(SQLQuery, LoginDTO);

                    // Commit runs only after the query has returned; any exception skips it and
                    // goes to the catch block.
                    GenericLazyLoadingDAL.Commit();

                    return Form12BBReportDTOS;
                }
            else
            {
                    // Every field of this DTO other than NumberOfRecords keeps its default value.
                    List<Employee12BBReportDTO> Form12BBReportDTOS = new List<Employee12BBReportDTO>();
                    Employee12BBReportDTO employee12BBReportDTO = new Employee12BBReportDTO();

                    // The count covers rows of the union, not employees. Suppose numbertally holds
                    // one row per integer from 1 upward, and an employee has one qualifying
                    // declaration, one address row and no detail rows. That employee gives 6 HRA +
                    // 1 LTA + 7 loan + 6 heading + 1 investment + 1 rental + 1 other income + 1
                    // other tax = 24 rows.
                    int Count_ = GenericLazyLoadingDAL.TotalCountSql(SQLQuery, LoginDTO);
                    employee12BBReportDTO.NumberOfRecords = Count_;

                    Form12BBReportDTOS.Add(employee12BBReportDTO);


                    GenericLazyLoadingDAL.Commit();

                    return Form12BBReportDTOS;
            }
            }
            catch (Exception Ex)
            {
                // Rollback runs only if the session was created. Failures before that skip it.
                if (GenericLazyLoadingDAL != null)
                {
                    // Undoes the open unit of work before the exception is passed on.
                    GenericLazyLoadingDAL.Rollback();
                }
                // The caught exception object itself is rethrown, so NotFoundException and other
                // exceptions reach the caller with their type unchanged.
                throw Ex;
            }
            finally
            {
                // Runs on success and on failure alike, and only drops the local reference.
                GenericLazyLoadingDAL = null;
            }
        }

        /// <summary>
        /// Reduces a comma-separated id string to its integer parts, so only integers and commas
        /// are spliced into the in(...) lists.
        /// </summary>
        private static string ToNumericIdList(string Value)
        {
            // Null or empty input comes back unchanged. Convert.ToString on a null FieldValue
            // yields an empty string, which passes straight through.
            if (string.IsNullOrEmpty(Value))
            {
                return Value;
            }

            List<string> Ids = new List<string>();
            // Splits on commas only, so "1;2" is a single part that fails to parse and is dropped.
            foreach (string Part in Value.Split(','))
            {
                long Id;
                // Each part is trimmed and parsed as a 64-bit integer. Anything that fails,
                // including words, decimals or values beyond the long range, is skipped without
                // error.
                if (long.TryParse(Part.Trim(), out Id))
                {
                    // Re-rendering normalises the number, so " 007" becomes "7" and "-5" stays
                    // "-5".
                    Ids.Add(Id.ToString());
                }
            }

            // Joins the surviving ids in input order and keeps duplicates. If none survive, the
            // result is an empty string; for example "a,b" gives "".
            return string.Join(",", Ids);
        }
    }
}

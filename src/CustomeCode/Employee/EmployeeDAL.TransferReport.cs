/*
 * Builds the employee transfer report in one database session, or returns only a record count. In
 * report mode it fills two local SQL Server temporary tables from transfer detail lines (slno 2
 * and slno 1). Each temporary-table statement is passed through ApplyEmployeeTransferReport twice,
 * first with the caller's criteria and then with the login's own criteria. The two tables are then
 * joined by transfer id, so the slno 2 values appear as Prev columns beside the slno 1 values. The
 * paged rows then get display-formatted dates and the employee and organization-unit add-on
 * values, which are read from add-on tables whose column lists come from Maddonfields. All of this
 * runs through a single lazy-loading DAL object, which is committed after the add-on lookups
 * succeed and rolled back on any later failure.
 */
using System;
using System.Linq;
using System.Web;
using NHibernate;
using NHibernate.Type;
using NHibernate.Criterion;
using NHibernate.Impl;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using System.Collections;


using Evrenia.PayrollDAL.DTO.Employee;

using Evrenia.FrameworkDAL.DTO.DBObject;







namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    /// <summary>
    /// Summary of EmployeeDAL
    /// </summary>
    /// 
    public partial class EmployeeDAL : IEmployeeDAL
    {
        /// <summary>
        /// Returns either one page of report rows (Count false) or a one-element list whose
        /// NumberOfRecords holds the total (Count true). FirstNumber and MaxResult reach only the
        /// paged report select. CriteriaDTO must be non-null and must have at least one section,
        /// because the period dates are read from SectionCriteriaList[0] only. LoginDTO is
        /// dereferenced for UserCriteriaDTO in both modes, so it must be non-null too.
        /// </summary>
        public List<EmployeeTransferReportDTO> GetEmployeeTransferReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            
            // Supplies the epoch conversion, the named-parameter substitution and the JSON
            // serialisation that the steps below depend on.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            // Stays null until the criteria have been read, which lets the catch block tell
            // whether there is anything to roll back.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
           
            // Validation, every query and the add-on matching all sit in this one try, so a
            // failure at any point after the lazy-loading DAL exists rolls back the work done
            // through it.
            try
            {
                // Holds each SQL statement in turn: the two temp-table builds, the final join or
                // the count, and then the two add-on lookups all reuse this variable.
                string Query = "";
                // Keeps its initial value when the criteria carry no periodfromdate field, and
                // that value is what the named-parameter substitution receives.
                string periodFromDate = "";
                // Same as periodFromDate, for the periodtodate field.
                string periodToDate = "";
                // Only a missing CriteriaDTO is checked. An empty SectionCriteriaList or a null
                // FieldName still throws inside the loop below, before the lazy-loading DAL is
                // created, so such a failure is rethrown without a rollback.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }

                #region ApplyingCriteria
                // The period dates arrive as epoch milliseconds and are converted to dates here.


                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {



                    // The name is lowered before the comparison, so PeriodToDate and PERIODTODATE
                    // both match. If the field appears twice, the later entry overwrites the
                    // earlier one.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == ("periodtodate"))
                    {
                        // In a custom format string the slash stands for the culture's date
                        // separator, so InvariantCulture keeps it a literal slash. The result has
                        // a four-digit year and a two-digit month and day. Convert.ToInt64 throws
                        // a FormatException on a non-numeric value.
                        periodToDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

                    }
                    // Same lookup as above, for the start of the period; the two checks are
                    // independent, so one attribute can never set both dates.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == ("periodfromdate"))
                    {
                        periodFromDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

                    }

                }
                #endregion
                
                
                // Created only after the criteria have been parsed successfully. Every later
                // statement goes through this one object. This matters because local # temp tables
                // in SQL Server are visible only to the session that created them, and the later
                // selects read those tables.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);                



                // Report mode builds two temp tables and a join over them. Count mode, in the else
                // branch, runs a single aggregate directly on the base tables.
                if (Count == false)
                {
                    // Creates #temptransfer1 with SELECT INTO from detail lines where slno=2.
                    // Every lookup is an inner join written in the comma list, so a line drops out
                    // if any referenced master row is missing; this includes the employee's salary
                    // grade, which only this table joins. Only the type-0 address is a left outer
                    // join, so an employee without one still appears, with null address columns.
                    // Status maps 0 to 4 to names, and any other value, for example 5, becomes
                    // Archived. Each SQL line ends with \r\n, which keeps the -- comment line from
                    // swallowing the conditions after it.
                    Query = " select \r\n"
                    + "a.EMPLOYEETRANSFERID as TransferId,\r\n"
                    + "   a.TRANSFERNUMBER as TransferNumber,\r\n"
                    + "   a.TRANSFERDATE as TransferDate,\r\n"
                    + "   a.REFERENCENUMBER as ReferenceNumber,\r\n"
                    + "   a.REFERENCEDATE as ReferenceDate,\r\n"
                    + "   a.EFFECTIVEFROM as EffectiveFrom,\r\n"
                    + "   g.GCMCODE as TransferTypeCode,\r\n"
                    + "   g.GCMNAME as TransferTypeName,\r\n"
                    + "c.biztransactiontypeid as BizTransactionTypeId,\r\n"
                    + "c.biztransactiontypecode as BizTransactionTypeCode,\r\n"
                    + "c.biztransactiontypename as BizTransactionTypeName,\r\n"
                    + "   a.REMARKS as Remarks,\r\n"
                    + "   case when a.STATUS =0 then 'Pending' \r\n"
                    + "   when a.STATUS =1 then 'Active'\r\n"
                    + "   when a.STATUS =2 then 'Deleted'\r\n"
                    + "   when a.STATUS =3 then 'Amended'\r\n"
                    + "   when a.STATUS =4 then 'InActive'\r\n"
                    + "   else 'Archived' end as Status,\r\n"
                    + "   l.LOCATIONID AS LocationId ,\r\n"
                    + "   l.LOCATIONCODE as LocationCode,\r\n"
                    + "   l.LOCATIONNAME as LocationName,\r\n"
                    + "   e.EMPLOYEEID as EmployeeId,\r\n"
                    + "   e.EMPLOYEECODE as EmployeeCode,\r\n"
                    + "   e.EMPLOYEENAME as EmployeeName,\r\n"
                    + "   ou.OUID as OUId,\r\n"
                    + "   ou.ORGANIZATIONUNITCODE as OUcode,\r\n"
                    + "   ou.ORGANIZATIONUNITNAME as OUName,\r\n"
                    + "   d.DEPARTMENTID as DepartmentId,\r\n"
                    + "   d.DEPARTMENTCODE as DepartmentCode,\r\n"
                    + "   d.DEPARTMENTNAME as DepartmentName,\r\n"
                    + "   desg.GCMID as DesignationId,\r\n"
                    + "   desg.GCMCODE as DesignationCode,\r\n"
                    + "   desg.GCMNAME as DesignationName,\r\n"
                    + "   gr.GCMID as GradeId,\r\n"
                    + "   gr.GCMCODE as GradeCode,\r\n"
                    + "   gr.GCMNAME as GradeName,\r\n"
                    + "   r.EMPLOYEEID as ReportingId,\r\n"
                    + "   r.EMPLOYEECODE as ReportingCode,\r\n"
                    + "   r.EMPLOYEENAME as ReportingName,\r\n"
                    + "   rt.RESOURCETYPEID as ResourceTypeId,\r\n"
                    + "   rt.RESOURCETYPECODE as ResourceTypeCode,\r\n"
                    + "   rt.RESOURCETYPENAME as ResourceTypeName,\r\n"
                    + "   et.GCMID as EmployeeTypeId,\r\n"
                    + "   et.GCMCODE as EmployeeTypeCode,\r\n"
                    + "   et.GCMNAME as EmployeeTypeName,\r\n"
                    + "   st.GCMID as StaffTypeId,\r\n"
                    + "   st.GCMCODE as StaffTypeCode,\r\n"
                    + "   st.GCMNAME as StaffTypeName,\r\n"
                    + "   p.PAYGROUPID as PayGroupId,\r\n"
                    + "   p.PAYGROUPCODE as PayGroupCode,\r\n"
                    + "   p.PAYGROUPNAME as PayGroupName,\r\n"
                    + "   wt.GCMID as WorkTypeId,\r\n"
                    + "   wt.GCMCODE as WorkTypeCode,\r\n"
                    + "   wt.GCMNAME as WorkTypeName,\r\n"
                    + "   sg.GCMID as SegmentId,\r\n"
                    + "   sg.GCMCODE as Segmentcode,\r\n"
                    + "   sg.GCMNAME as SegmentName,\r\n"
                    + "   u.GCMID as UnitId,\r\n"
                    + "   u.GCMCODE as UnitCode,\r\n"
                    + "   u.GCMNAME as UnitName,\r\n"
                    + "   b.LINEREMARKS as LineRemarks,\r\n"
                    + "   ads.ADDRESSLINE1 as Line1,\r\n"
                    + "   ads.ADDRESSLINE2 as Line2,\r\n"
                    + "ads.ADDRESSLINE3 as Line3,\r\n"
                    + "ads.ZIPCODE as ZIPCode, \r\n"
                    + "e.DATEOFBIRTH as DOB,\r\n"
                    + "e.DATEOFJOINING as DOJ,\r\n"
                    + "e.fathername as FatherName,\r\n"
                    + "e.SPOUSENAME as SpouseName,\r\n"
                    + " case when e.DATEOFRESIGNATION='9999-12-31 00:00:00.000' then 0 \r\n"
                    + " when e.DATEOFRESIGNATION='9999-12-30 00:00:00.000' then 0\r\n"
                    + " else \r\n"
                    + " DATEDIFF (YY ,e.DATEOFJOINING,e.DATEOFRESIGNATION ) end as NumberofYears ,\r\n"
                    + " case when e.DATEOFRESIGNATION='9999-12-31 00:00:00.000' then 0 \r\n"
                    + " when e.DATEOFRESIGNATION='9999-12-30 00:00:00.000' then 0\r\n"
                    + " else \r\n"
                    + " DATEDIFF (MM  ,e.DATEOFJOINING,e.DATEOFRESIGNATION ) end NumberOfMonth,\r\n"
                    + " e.NOTICEPERIODINDAYS as NoticePeriod,\r\n"
                    + " e.TRAININGPERIOD as TrainingPeriod,\r\n"
                    + " e.DATEOFCONFIRMATION as ConfirmationDate,\r\n"
                    + " salgrade.GCMCODE as SalaryGradeCode,\r\n"
                    + " salgrade.GCMNAME as SalaryGradeName\r\n"
                    + "into #temptransfer1\r\n"

                    + " from \r\n"
                    + "    TEMPLOYEETRANSFER a,\r\n"
                    + "    TEMPLOYEETRANSFERDETAIL b,\r\n"
                    + "    MBIZTRANSACTIONTYPE c,\r\n"
                    + "    MGCM g,\r\n"
                    + "    MLOCATION l,\r\n"
                    + "    MEMPLOYEE e\r\n"
                    + "left outer join MADDRESS ads on (ads.objectid=e.employeeid and ads.objecttypeid=-1399999905 and ads.ADDRESSTYPE =0),\r\n"
                    + "    MORGANIZATIONUNIT ou,\r\n"
                    + "    MDEPARTMENT d,\r\n"
                    + "    MGCM desg,\r\n"
                    + "    MGCM gr,\r\n"
                    + "    MEMPLOYEE r,\r\n"
                    + "    MRESOURCETYPE rt,\r\n"
                    + "    MGCM et,\r\n"
                    + "    MGCM st,\r\n"
                    + "    MPAYGROUP p,\r\n"
                    + "    mgcm wt,\r\n"
                    + "    MGCM sg,\r\n"
                    + "    MGCM u,\r\n"
                    + "    MGCM salgrade\r\n"

                    + "where 1=1\r\n"
                    + "    and a.employeetransferid =b.EMPLOYEETRANSFERID \r\n"
                    + "    and a.BIZTRANSACTIONTYPEID =c.BIZTRANSACTIONTYPEID \r\n"
                    + "    and a.TRANSFERTYPEID =g.GCMID \r\n"
                    + "   --and a.EMPLOYEETRANSFERID =-1499999847\r\n"
                    + "    and b.EMPLOYEEID =e.EMPLOYEEID \r\n"
                    + "    and b.OUID =ou.OUID \r\n"
                    + "    and b.DEPARTMENTID =d.DEPARTMENTID\r\n"
                    + "    and b.DESIGNATIONID =desg.GCMID \r\n"
                    + "    and l.LOCATIONID =b.LOCATIONID \r\n"
                    + "    and b.GRADEID =gr.GCMID \r\n"
                    + "    and b.REPORTINGTOID =r.EMPLOYEEID \r\n"
                    + "    and b.RESOURCETYPEID =rt.RESOURCETYPEID \r\n"
                    + "    and b.EMPLOYEETYPEID =et.GCMID \r\n"
                    + "    and b.STAFFTYPEID =st.GCMID \r\n"
                    + "    and b.PAYGROUPID =p.PAYGROUPID \r\n"
                    + "    and b.WORKTYPEID =wt.GCMID \r\n"
                    + "    and b.SEGMENTID =sg.GCMID \r\n"
                    + "    and b.UNITID =u.GCMID\r\n"
                    + "    and e.SALARYGRADEID=salgrade.GCMID\r\n"
                    + "    and b.slno=2\r\n";


                    // The statement goes through ApplyEmployeeTransferReport with the caller's
                    // criteria. The next line feeds that output back in with the login's
                    // UserCriteriaDTO, so both sets apply in that order.
                    Query = ApplyEmployeeTransferReport(Query, CriteriaDTO, LoginDTO);
                    Query = ApplyEmployeeTransferReport(Query, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // Runs the SELECT INTO now, so #temptransfer1 exists in the session before the
                    // final join reads it.
                    GenericLazyLoadingFrameDAL.ExceuteQuery(Query, LoginDTO);

                    
                    // Creates #temptransfer2 from slno=1 lines with the same joins, minus salary
                    // grade, and adds Sex and Salutation. A SEX value of '0' gives Male and Mr.
                    // Any other value gives Female, with Miss for marital status 0 or 3, Mrs for 1
                    // or 2, and NULL otherwise, because the inner CASE has no ELSE. NumberofYears
                    // and NumberOfMonth are 0 when the resignation date equals either fixed
                    // far-future value. Otherwise DATEDIFF counts the boundaries crossed, so
                    // joining in December and resigning the next January gives 1 year and 1 month.
                    Query = " select \r\n"
                    + "a.EMPLOYEETRANSFERID as TransferId,\r\n"
                    + "   a.TRANSFERNUMBER as TransferNumber,\r\n"
                    + "   a.TRANSFERDATE as TransferDate,\r\n"
                    + "   a.REFERENCENUMBER as ReferenceNumber,\r\n"
                    + "   a.REFERENCEDATE as ReferenceDate,\r\n"
                    + "   a.EFFECTIVEFROM as EffectiveFrom,\r\n"
                    + "   g.GCMCODE as TransferTypeCode,\r\n"
                    + "   g.GCMNAME as TransferTypeName,\r\n"
                    + "c.biztransactiontypeid as BizTransactionTypeId,\r\n"
                    + "c.biztransactiontypecode as BizTransactionTypeCode,\r\n"
                    + "c.biztransactiontypename as BizTransactionTypeName,\r\n"
                    + "   a.REMARKS as Remarks,\r\n"
                    + "   case when a.STATUS =0 then 'Pending' \r\n"
                    + "   when a.STATUS =1 then 'Active'\r\n"
                    + "   when a.STATUS =2 then 'Deleted'\r\n"
                    + "   when a.STATUS =3 then 'Amended'\r\n"
                    + "   when a.STATUS =4 then 'InActive'\r\n"
                    + "   else 'Archived' end as Status,\r\n"
                    + "   l.LOCATIONID AS LocationId ,\r\n"
                    + "   l.LOCATIONCODE as LocationCode,\r\n"
                    + "   l.LOCATIONNAME as LocationName,\r\n"
                    + "   e.EMPLOYEEID as EmployeeId,\r\n"
                    + "   e.EMPLOYEECODE as EmployeeCode,\r\n"
                    + "   e.EMPLOYEENAME as EmployeeName,\r\n"
                    + "case when e.SEX ='0' then 'Male' else 'Female' end as Sex,\r\n"
                    + "case when e.SEX ='0' then 'Mr' else \r\n"
                    + "case when e.MARITALSTATUS in (0,3) then 'Miss'\r\n"
                    + "     when e.MARITALSTATUS in (1,2) then 'Mrs'\r\n"
                    + "end  end as Salutation ,\r\n"
                    + "   ou.OUID as OUId,\r\n"
                    + "   ou.ORGANIZATIONUNITCODE as OUcode,\r\n"
                    + "   ou.ORGANIZATIONUNITNAME as OUName,\r\n"
                    + "   d.DEPARTMENTID as DepartmentId,\r\n"
                    + "   d.DEPARTMENTCODE as DepartmentCode,\r\n"
                    + "   d.DEPARTMENTNAME as DepartmentName,\r\n"
                    + "   desg.GCMID as DesignationId,\r\n"
                    + "   desg.GCMCODE as DesignationCode,\r\n"
                    + "   desg.GCMNAME as DesignationName,\r\n"
                    + "   gr.GCMID as GradeId,\r\n"
                    + "   gr.GCMCODE as GradeCode,\r\n"
                    + "   gr.GCMNAME as GradeName,\r\n"
                    + "   r.EMPLOYEEID as ReportingId,\r\n"
                    + "   r.EMPLOYEECODE as ReportingCode,\r\n"
                    + "   r.EMPLOYEENAME as ReportingName,\r\n"
                    + "   rt.RESOURCETYPEID as ResourceTypeId,\r\n"
                    + "   rt.RESOURCETYPECODE as ResourceTypeCode,\r\n"
                    + "   rt.RESOURCETYPENAME as ResourceTypeName,\r\n"
                    + "   et.GCMID as EmployeeTypeId,\r\n"
                    + "   et.GCMCODE as EmployeeTypeCode,\r\n"
                    + "   et.GCMNAME as EmployeeTypeName,\r\n"
                    + "   st.GCMID as StaffTypeId,\r\n"
                    + "   st.GCMCODE as StaffTypeCode,\r\n"
                    + "   st.GCMNAME as StaffTypeName,\r\n"
                    + "   p.PAYGROUPID as PayGroupId,\r\n"
                    + "   p.PAYGROUPCODE as PayGroupCode,\r\n"
                    + "   p.PAYGROUPNAME as PayGroupName,\r\n"
                    + "   wt.GCMID as WorkTypeId,\r\n"
                    + "   wt.GCMCODE as WorkTypeCode,\r\n"
                    + "   wt.GCMNAME as WorkTypeName,\r\n"
                    + "   sg.GCMID as SegmentId,\r\n"
                    + "   sg.GCMCODE as Segmentcode,\r\n"
                    + "   sg.GCMNAME as SegmentName,\r\n"
                    + "   u.GCMID as UnitId,\r\n"
                    + "   u.GCMCODE as UnitCode,\r\n"
                    + "   u.GCMNAME as UnitName,\r\n"
                    + "b.LINEREMARKS as LineRemarks,\r\n"
                    + "ads.ADDRESSLINE1 as Line1,\r\n"
                    + "ads.ADDRESSLINE2 as Line2,\r\n"
                    + "ads.ADDRESSLINE3 as Line3,\r\n"
                    + "ads.ZIPCODE as ZIPCode, \r\n"
                    + "e.DATEOFBIRTH as DOB,\r\n"
                    + "e.DATEOFJOINING as DOJ,\r\n"
                    + "e.fathername as FatherName,\r\n"
                    + "e.SPOUSENAME as SpouseName,\r\n"
                    + " case when e.DATEOFRESIGNATION='9999-12-31 00:00:00.000' then 0 \r\n"
                    + " when e.DATEOFRESIGNATION='9999-12-30 00:00:00.000' then 0\r\n"
                    + " else \r\n"
                    + " DATEDIFF (YY ,e.DATEOFJOINING,e.DATEOFRESIGNATION ) end as NumberofYears ,\r\n"
                    + " case when e.DATEOFRESIGNATION='9999-12-31 00:00:00.000' then 0 \r\n"
                    + " when e.DATEOFRESIGNATION='9999-12-30 00:00:00.000' then 0\r\n"
                    + " else \r\n"
                    + " DATEDIFF (MM  ,e.DATEOFJOINING,e.DATEOFRESIGNATION ) end NumberOfMonth\r\n"
                    + "into #temptransfer2\r\n"

                    + " from \r\n"
                    + "    TEMPLOYEETRANSFER a,\r\n"
                    + "    TEMPLOYEETRANSFERDETAIL b,\r\n"
                    + "    MBIZTRANSACTIONTYPE c,\r\n"
                    + "    MGCM g,\r\n"
                    + "    MLOCATION l,\r\n"
                    + "    MEMPLOYEE e\r\n"
                    + "left outer join MADDRESS ads on (ads.objectid=e.employeeid and ads.objecttypeid=-1399999905 and ads.ADDRESSTYPE =0),\r\n"
                    + "    MORGANIZATIONUNIT ou,\r\n"
                    + "    MDEPARTMENT d,\r\n"
                    + "    MGCM desg,\r\n"
                    + "    MGCM gr,\r\n"
                    + "    MEMPLOYEE r,\r\n"
                    + "    MRESOURCETYPE rt,\r\n"
                    + "    MGCM et,\r\n"
                    + "    MGCM st,\r\n"
                    + "    MPAYGROUP p,\r\n"
                    + "    mgcm wt,\r\n"
                    + "    MGCM sg,\r\n"
                    + "    MGCM u\r\n"

                    + "where 1=1\r\n"
                    + "    and a.employeetransferid =b.EMPLOYEETRANSFERID \r\n"
                    + "    and a.BIZTRANSACTIONTYPEID =c.BIZTRANSACTIONTYPEID \r\n"
                    + "    and a.TRANSFERTYPEID =g.GCMID \r\n"
                    + "   --and a.EMPLOYEETRANSFERID =-1499999847\r\n"
                    + "    and b.EMPLOYEEID =e.EMPLOYEEID \r\n"
                    + "   and b.OUID =ou.OUID \r\n"
                    + "   and b.DEPARTMENTID =d.DEPARTMENTID\r\n"
                    + "   and b.DESIGNATIONID =desg.GCMID \r\n"
                    + "   and l.LOCATIONID =b.LOCATIONID \r\n"
                    + "  and b.GRADEID =gr.GCMID \r\n"
                    + "  and b.REPORTINGTOID =r.EMPLOYEEID \r\n"
                    + "  and b.RESOURCETYPEID =rt.RESOURCETYPEID \r\n"
                    + "  and b.EMPLOYEETYPEID =et.GCMID \r\n"
                    + "  and b.STAFFTYPEID =st.GCMID \r\n"
                    + "  and b.PAYGROUPID =p.PAYGROUPID \r\n"
                    + "  and b.WORKTYPEID =wt.GCMID \r\n"
                    + "  and b.SEGMENTID =sg.GCMID \r\n"
                    + "  and b.UNITID =u.GCMID\r\n"
                    + " and b.slno=1\r\n";


                    // The same criteria layering as for #temptransfer1: caller's criteria first,
                    // then the login's own.
                    Query = ApplyEmployeeTransferReport(Query, CriteriaDTO, LoginDTO);
                    Query = ApplyEmployeeTransferReport(Query, LoginDTO.UserCriteriaDTO, LoginDTO);



                    // Creates #temptransfer2. The employee add-on query later joins this table as
                    // well, so it has to survive until that lookup runs.
                    GenericLazyLoadingFrameDAL.ExceuteQuery(Query, LoginDTO);


                    // Joins the two temp tables on TransferId alone. Columns from #temptransfer1
                    // (slno=2) are renamed with a Prev prefix. Columns from #temptransfer2
                    // (slno=1) keep their names and also supply Sex, Salutation, address, birth
                    // and joining dates, and service length. Qualification is a constant blank
                    // column. This statement is only built here; it runs in the paged select
                    // further down, after the sort and the named parameters have been applied.
                    Query = " select \r\n"
                    + "a.TransferId,\r\n"
                    + "   a.TransferNumber as TransferNumber,\r\n"
                    + "   a.TransferDate as TransferDate,\r\n"
                    + "   a.ReferenceNumber as ReferenceNumber,\r\n"
                    + "   a.ReferenceDate as ReferenceDate,\r\n"
                    + "   a.EffectiveFrom as EffectiveFrom,\r\n"
                    + "   a.TransferTypeCode as TransferTypeCode,\r\n"
                    + "   a.TransferTypeName as TransferTypeName,\r\n"
                    + "a.BizTransactionTypeId as BizTransactionTypeId,\r\n"
                    + "a.BizTransactionTypeCode as BizTransactionTypeCode,\r\n"
                    + "a.BizTransactionTypeName as BizTransactionTypeName,\r\n"
                    + "   a.Remarks as Remarks,\r\n"
                    + " a.Status as Status,\r\n"
                    + "b.Sex as Sex,\r\n"
                    + "b.Salutation as Salutation,\r\n"
                    + "   a.LOCATIONID AS PrevLocationId ,\r\n"
                    + "   a.LocationCode as PrevLocationCode,\r\n"
                    + "   a.LocationName as PrevLocationName,\r\n"
                    + "   a.OUId as PrevOUId,\r\n"
                    + "   a.OUcode as PrevOUcode,\r\n"
                    + "   a.OUName as PrevOUName,\r\n"
                    + "   a.DepartmentId as PrevDepartmentId,\r\n"
                    + "   a.DepartmentCode as PrevDepartmentCode,\r\n"
                    + "   a.DepartmentName as PrevDepartmentName,\r\n"
                    + "   a.DesignationId as PrevDesignationId,\r\n"
                    + "   a.DesignationCode as PrevDesignationCode,\r\n"
                    + "   a.DesignationName as PrevDesignationName,\r\n"
                    + "   a.GradeId as PrevGradeId,\r\n"
                    + "   a.GradeCode as PrevGradeCode,\r\n"
                    + "   a.GradeName as PrevGradeName,\r\n"
                    + "   a.ReportingId as PrevReportingId,\r\n"
                    + "   a.ReportingCode as PrevReportingCode,\r\n"
                    + "   a.ReportingName as PrevReportingName,\r\n"
                    + "   a.ResourceTypeId as PrevResourceTypeId,\r\n"
                    + "   a.ResourceTypeCode as PrevResourceTypeCode,\r\n"
                    + "   a.ResourceTypeName as PrevResourceTypeName,\r\n"
                    + "   a.EmployeeTypeId as PrevEmployeeTypeId,\r\n"
                    + "   a.EmployeeTypeCode as PrevEmployeeTypeCode,\r\n"
                    + "   a.EmployeeTypeName as PrevEmployeeTypeName,\r\n"
                    + "   a.StaffTypeId as PrevStaffTypeId,\r\n"
                    + "   a.StaffTypeCode as PrevStaffTypeCode,\r\n"
                    + "   a.StaffTypeName as PrevStaffTypeName,\r\n"
                    + "   a.PayGroupId as PrevPayGroupId,\r\n"
                    + "   a.PayGroupCode as PrevPayGroupCode,\r\n"
                    + "   a.PayGroupName as PrevPayGroupName,\r\n"
                    + "   a.WorkTypeId as PrevWorkTypeId,\r\n"
                    + "   a.WorkTypeCode as PrevWorkTypeCode,\r\n"
                    + "   a.WorkTypeName as PrevWorkTypeName,\r\n"
                    + "   a.SegmentId as PrevSegmentId,\r\n"
                    + "   a.Segmentcode as PrevSegmentcode,\r\n"
                    + "   a.SegmentName as PrevSegmentName,\r\n"
                    + "   a.UnitId as PrevUnitId,\r\n"
                    + "   a.UnitCode as PrevUnitCode,\r\n"
                    + "   a.UnitName as PrevUnitName,\r\n"


                    + "   b.LOCATIONID AS LocationId ,\r\n"
                    + "   b.LocationCode as LocationCode,\r\n"
                    + "   b.LocationName as LocationName,\r\n"
                    + "   b.EmployeeId as EmployeeId,\r\n"
                    + "   b.EmployeeCode as EmployeeCode,\r\n"
                    + "   b.EmployeeName as EmployeeName,\r\n"
                    + "   b.OUId as OUId,\r\n"
                    + "   b.OUcode as OUcode,\r\n"
                    + "   b.OUName as OUName,\r\n"
                    + "   b.DepartmentId as DepartmentId,\r\n"
                    + "   b.DepartmentCode as DepartmentCode,\r\n"
                    + "   b.DepartmentName as DepartmentName,\r\n"
                    + "   b.DesignationId as DesignationId,\r\n"
                    + "   b.DesignationCode as DesignationCode,\r\n"
                    + "   b.DesignationName as DesignationName,\r\n"
                    + "   b.GradeId as GradeId,\r\n"
                    + "   b.GradeCode as GradeCode,\r\n"
                    + "   b.GradeName as GradeName,\r\n"
                    + "   b.ReportingId as ReportingId,\r\n"
                    + "   b.ReportingCode as ReportingCode,\r\n"
                    + "   b.ReportingName as ReportingName,\r\n"
                    + "   b.ResourceTypeId as ResourceTypeId,\r\n"
                    + "   b.ResourceTypeCode as ResourceTypeCode,\r\n"
                    + "   b.ResourceTypeName as ResourceTypeName,\r\n"
                    + "   b.EmployeeTypeId as EmployeeTypeId,\r\n"
                    + "   b.EmployeeTypeCode as EmployeeTypeCode,\r\n"
                    + "   b.EmployeeTypeName as EmployeeTypeName,\r\n"
                    + "   b.StaffTypeId as StaffTypeId,\r\n"
                    + "   b.StaffTypeCode as StaffTypeCode,\r\n"
                    + "   b.StaffTypeName as StaffTypeName,\r\n"
                    + "   b.PayGroupId as PayGroupId,\r\n"
                    + "   b.PayGroupCode as PayGroupCode,\r\n"
                    + "   b.PayGroupName as PayGroupName,\r\n"
                    + "   b.WorkTypeId as WorkTypeId,\r\n"
                    + "   b.WorkTypeCode as WorkTypeCode,\r\n"
                    + "   b.WorkTypeName as WorkTypeName,\r\n"
                    + "   b.SegmentId as SegmentId,\r\n"
                    + "   b.Segmentcode as Segmentcode,\r\n"
                    + "   b.SegmentName as SegmentName,\r\n"
                    + "   b.UnitId as UnitId,\r\n"
                    + "   b.UnitCode as UnitCode,\r\n"
                    + "   b.UnitName as UnitName,\r\n"
                    + "b.LINEREMARKS as LineRemarks,\r\n"
                    + "b.Line1 as Line1,\r\n"
                    + "b.Line2 as Line2,\r\n"
                    + "b.Line3 as Line3,\r\n"
                    + "b.ZIPCode as ZIPCode,\r\n"
                    + "b.DOB as DOB,\r\n"
                    + "b.DOJ as DOJ,\r\n"
                    + "b.FatherName as FatherName,\r\n"
                    + "b.SpouseName as SpouseName,\r\n"
                    + "b.NumberofYears as NumberofYears,\r\n"
                    + "b.NumberOfMonth as NumberOfMonth,\r\n"
                    + "'' as Qualification\r\n"
                    + " from \r\n"
                    + "    #temptransfer1 a,\r\n"
                    + "    #temptransfer2 b\r\n"
                    + "where 1=1\r\n"
                    + "    and a.TransferId =b.TransferId \r\n";

                }
                else
                {
                    
                    // Count mode counts slno=1 detail lines with the same inner joins and address
                    // left join as #temptransfer2, without salary grade and without creating any
                    // temp table. Its filters therefore mirror the slno=1 side of the report.
                    Query = "select\r\n" +
                    "count (a.EMPLOYEETRANSFERID) as TransferId\r\n"
                    + " from \r\n"
                    + "    TEMPLOYEETRANSFER a,\r\n"
                    + "    TEMPLOYEETRANSFERDETAIL b,\r\n"
                    + "    MBIZTRANSACTIONTYPE c,\r\n"
                    + "    MGCM g,\r\n"
                    + "    MLOCATION l,\r\n"
                    + "    MEMPLOYEE e\r\n"
                    + "left outer join MADDRESS ads on (ads.objectid=e.employeeid and ads.objecttypeid=-1399999905 and ads.ADDRESSTYPE =0),\r\n"
                    + "    MORGANIZATIONUNIT ou,\r\n"
                    + "    MDEPARTMENT d,\r\n"
                    + "    MGCM desg,\r\n"
                    + "    MGCM gr,\r\n"
                    + "    MEMPLOYEE r,\r\n"
                    + "    MRESOURCETYPE rt,\r\n"
                    + "    MGCM et,\r\n"
                    + "    MGCM st,\r\n"
                    + "    MPAYGROUP p,\r\n"
                    + "    mgcm wt,\r\n"
                    + "    MGCM sg,\r\n"
                    + "    MGCM u\r\n"

                    + "where 1=1\r\n"
                    + "    and a.employeetransferid =b.EMPLOYEETRANSFERID \r\n"
                    + "    and a.BIZTRANSACTIONTYPEID =c.BIZTRANSACTIONTYPEID \r\n"
                    + "    and a.TRANSFERTYPEID =g.GCMID \r\n"
                    + "   --and a.EMPLOYEETRANSFERID =-1499999847\r\n"
                    + "    and b.EMPLOYEEID =e.EMPLOYEEID \r\n"
                    + "   and b.OUID =ou.OUID \r\n"
                    + "   and b.DEPARTMENTID =d.DEPARTMENTID\r\n"
                    + "   and b.DESIGNATIONID =desg.GCMID \r\n"
                    + "   and l.LOCATIONID =b.LOCATIONID \r\n"
                    + "  and b.GRADEID =gr.GCMID \r\n"
                    + "  and b.REPORTINGTOID =r.EMPLOYEEID \r\n"
                    + "  and b.RESOURCETYPEID =rt.RESOURCETYPEID \r\n"
                    + "  and b.EMPLOYEETYPEID =et.GCMID \r\n"
                    + "  and b.STAFFTYPEID =st.GCMID \r\n"
                    + "  and b.PAYGROUPID =p.PAYGROUPID \r\n"
                    + "  and b.WORKTYPEID =wt.GCMID \r\n"
                    + "  and b.SEGMENTID =sg.GCMID \r\n"
                    + "  and b.UNITID =u.GCMID\r\n"
                    + " and b.slno=1\r\n";

                    // The same two-step criteria layering as in report mode, so both modes filter
                    // with the same criteria.
                    Query = ApplyEmployeeTransferReport(Query, CriteriaDTO, LoginDTO);
                    Query = ApplyEmployeeTransferReport(Query, LoginDTO.UserCriteriaDTO, LoginDTO);
                }


                // Sorting is added in report mode only. The count query selects nothing but an
                // aggregate, and ordering it by a non-aggregated column would not be valid in SQL
                // Server.
                if (Count == false)
                {
                    // Here a is the #temptransfer1 alias of the final join. Rows sort by transfer
                    // date and then by number, so two transfers on the same day numbered 7 and 12
                    // come out 7 then 12. This gives paging by FirstNumber and MaxResult a fixed
                    // order from call to call.
                    Query += "order by a.TransferDate,a.TransferNumber\r\n";
                    
                }

                // Names and values are paired by position: index 0 pairs periodfromdate with
                // periodFromDate, and index 1 pairs periodtodate with periodToDate.
                string[] arrayParameterNames = { "periodfromdate", "periodtodate" };
                object[] arrayValue = { periodFromDate, periodToDate };
                // Works on whichever statement Query holds at this point (the final join in report
                // mode, the count query in count mode), and the returned text replaces Query.
                Query = CommonFunctionFrameDAL.ChangedByNamedParam(Query, arrayParameterNames, arrayValue);


                if (Count == false)
                {
                    

                    // Runs the final join with paging through the same-session call, so the temp
                    // tables created earlier in this session are still readable.
                    List<EmployeeTransferReportDTO> employeetransferreportList = GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<EmployeeTransferReportDTO>(Query, LoginDTO, FirstNumber, MaxResult);

                    // Fills the string copies of the dates for display. The format has no culture
                    // argument, so the MMM month abbreviation follows the current thread culture.
                    for (int i = 0; i < employeetransferreportList.Count; i++)
                    {
                        employeetransferreportList[i].TransferDateStringFormat = employeetransferreportList[i].TransferDate.ToString("dd-MMM-yyyy");
                        employeetransferreportList[i].ReferenceDateStringFormat = employeetransferreportList[i].ReferenceDate.ToString("dd-MMM-yyyy");
                        employeetransferreportList[i].EffectiveFromStringFormat = employeetransferreportList[i].EffectiveFrom.ToString("dd-MMM-yyyy");

                        // DOJ and DOB come from the slno=1 side (#temptransfer2), like every other
                        // unprefixed column.
                        employeetransferreportList[i].StringDOJ = employeetransferreportList[i].DOJ.ToString("dd-MMM-yyyy");
                        employeetransferreportList[i].StringDOB = employeetransferreportList[i].DOB.ToString("dd-MMM-yyyy");

                    }
                    // Employee Addon
                    string queAddonFields = "";
                    // Lists the employee add-on column names registered under this entity id. Each
                    // name is spliced into the text of a dynamic select below exactly as it is
                    // stored.
                    string queryAddonColumnName = "Select fieldname as DBObjectFieldsName "
                                                 + " from Maddonfields where "
                                                 + " entityid=-1399999336";

                    
                    // This lookup reads only Maddonfields, so it does not depend on the temp
                    // tables.
                    IList<DBObjectFieldsDTO> DBObjectsFieldsDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<DBObjectFieldsDTO>(queryAddonColumnName, LoginDTO);
                    // Kept parallel to the column list: entry i names the value found at position
                    // i+1 of each add-on row parsed below.
                    List<AddonObjectTypeDTO> employeeAddonFieldDetailList = new List<AddonObjectTypeDTO>();

                    // Builds the select list. With fields X and Y, the first pass appends a.X with
                    // a comma and the last pass appends a.Y without one, giving a.X,a.Y.
                    for (int le = 0; le < DBObjectsFieldsDTOList.Count; le++)
                    {
                             // Only the last name is written without a trailing comma, so the list
                             // never ends in a comma.
                             if (le == DBObjectsFieldsDTOList.Count - 1)
                            {
                                queAddonFields = queAddonFields + "a." + DBObjectsFieldsDTOList[le].DBObjectFieldsName;
                            }
                            else
                            {
                                queAddonFields = queAddonFields + "a." + DBObjectsFieldsDTOList[le].DBObjectFieldsName + ",";
                            }                           
                            // One descriptor per add-on column, in the same order as the select
                            // list.
                            AddonObjectTypeDTO addonObject = new AddonObjectTypeDTO();
                            addonObject.FieldName = DBObjectsFieldsDTOList[le].DBObjectFieldsName;
                            employeeAddonFieldDetailList.Add(addonObject);                        
                    }

                    // With no employee add-on fields defined, the lookup is skipped entirely, and
                    // the report rows keep the default values of their add-on properties.
                    if (queAddonFields != "")
                    {
                        // The leading comma lets the list follow a.EmployeeId directly in the
                        // select clause, giving a.EmployeeId ,a.X,a.Y.
                        queAddonFields = "," + queAddonFields;
                        IList ilempAddonFieldValueList = null;

                        // The :fields placeholder receives the column list. The join with
                        // #temptransfer2 limits the add-on rows to employees on the slno=1 side of
                        // the report. Because the query reads a temp table, it has to run in the
                        // same session.
                        Query = " Select   a.EmployeeId :fields \n"
                                             + "              from\r\n"
                                             + "             MEMPLOYEEADDON a,#temptransfer2 b where 1=1  and a.EmployeeId=b.EmployeeId \r\n";


                        // Names pair by position with the values on the next line: fields gets the
                        // column list, and ouid gets WorkOUId.
                        string[] arrayParameterNames2 = { "fields", "ouid" };
                        object[] arrayValue2 = { queAddonFields, LoginDTO.WorkOUId };

                        Query = CommonFunctionFrameDAL.ChangedByNamedParam(Query, arrayParameterNames2, arrayValue2);

                       // Called with -1 for both paging arguments, unlike the paged report select.
                       // The result is an untyped IList of row objects, which is why it is parsed
                       // by text below.
                       ilempAddonFieldValueList = GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession(Query, LoginDTO, -1, -1);
                        


                        if (employeeAddonFieldDetailList.Count > 0)
                        {
                            // For each report row, scans the add-on rows in order until the first
                            // one with the same EmployeeId. An employee who appears in several
                            // transfer rows gets a separate detail list on each row.
                            for (int em = 0; em < employeetransferreportList.Count; em++)
                            {
                                for (int obj = 0; obj < ilempAddonFieldValueList.Count; obj++)
                                {
                                    // Each add-on row is serialised to JSON and treated as a flat
                                    // array: the brackets are stripped and the text is split on
                                    // commas. A row serialised as [12,"A","B"] becomes 12, "A" and
                                    // "B", with the quotes still on the last two.
                                    string ipempObjectDetailData = CommonFunctionFrameDAL.SerializeJson(ilempAddonFieldValueList[obj]);
                                    ipempObjectDetailData = ipempObjectDetailData.Replace("[", "");
                                    ipempObjectDetailData = ipempObjectDetailData.Replace("]", "");
                                    string[] empAddonSplitedFieldValues = ipempObjectDetailData.Split(',');
                                    // Position 0 holds the EmployeeId because a.EmployeeId is the
                                    // first column selected. Convert.ToInt32 below throws if that
                                    // text is not numeric.
                                    string empId = empAddonSplitedFieldValues[0];
                                    if (Convert.ToInt32(empId) == employeetransferreportList[em].EmployeeId)
                                    {
                                        List<EmployeeAddonDetailsDTO> employeeaddonDetailList = new List<EmployeeAddonDetailsDTO>();
                                        // Walks the add-on column descriptors in select-list
                                        // order, pairing each one with its value from the split
                                        // row.
                                        for (int f = 0; f < employeeAddonFieldDetailList.Count; f++)
                                        {
                                            // Field f takes position f+1 because position 0 is the
                                            // id. In the example, field 0 gets "A" and field 1
                                            // gets "B", and the quotes are removed on the next
                                            // line.
                                            object fieldvalue = empAddonSplitedFieldValues[f + 1];
                                            fieldvalue = fieldvalue.ToString().Replace("\"", "");
                                            EmployeeAddonDetailsDTO empAddonDetailsDTO = new EmployeeAddonDetailsDTO();
                                            empAddonDetailsDTO.FieldName = Convert.ToString(employeeAddonFieldDetailList[f].FieldName);
                                            empAddonDetailsDTO.FieldValue = Convert.ToString(fieldvalue);
                                            // Every detail entry repeats the report row's own
                                            // employee id.
                                            empAddonDetailsDTO.EmployeeId = employeetransferreportList[em].EmployeeId;
                                            employeeaddonDetailList.Add(empAddonDetailsDTO);
                                        }
                                        // Every matched row receives the same
                                        // employeeAddonFieldDetailList instance, so a change made
                                        // to it through one row shows on all of them.
                                        employeetransferreportList[em].EmployeeAddonFields = employeeAddonFieldDetailList;
                                        employeetransferreportList[em].EmployeeAddonDetailsDTOs = employeeaddonDetailList;
                                        // Stops at the first matching add-on row, so any later row
                                        // with the same id is ignored. A report row with no match
                                        // keeps its add-on properties unset.
                                        break;
                                    }
                                }
                            }
                        }

                    }

                    //OU Addon
                     queryAddonColumnName = "Select fieldname as DBObjectFieldsName "
                                                 + " from Maddonfields where "
                                                 + " entityid=-1398920702";
                    // The same procedure runs for the organization-unit add-on columns, registered
                    // under a different entity id. It reuses DBObjectsFieldsDTOList and
                    // queAddonFields.
                    DBObjectsFieldsDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<DBObjectFieldsDTO>(queryAddonColumnName, LoginDTO);
                   
                    // Without this reset, the OU column list would start with the employee add-on
                    // columns.
                    queAddonFields = "";
                    // Kept parallel to the OU column list in the same way: entry i names the value
                    // at position i+1.
                    List<AddonObjectTypeDTO> OuAddonFieldDetailList = new List<AddonObjectTypeDTO>();
                    // Builds the OU column list in the same way, with a comma after every name
                    // except the last.
                    for (int de = 0; de < DBObjectsFieldsDTOList.Count; de++)
                    {
                        if (de == DBObjectsFieldsDTOList.Count - 1)
                        {
                            queAddonFields = queAddonFields + "a." + DBObjectsFieldsDTOList[de].DBObjectFieldsName;
                        }
                        else
                        {
                            queAddonFields = queAddonFields + "a." + DBObjectsFieldsDTOList[de].DBObjectFieldsName + ",";
                        }
                        AddonObjectTypeDTO addonObject = new AddonObjectTypeDTO();
                        addonObject.FieldName = DBObjectsFieldsDTOList[de].DBObjectFieldsName;
                        
                        OuAddonFieldDetailList.Add(addonObject);
                    }
                    // The OU lookup is skipped when no OU add-on fields are registered, leaving
                    // OuAddonFields and OuAddonDetailsDTO unset on every row.
                    if (queAddonFields != "")
                    {
                        queAddonFields = "," + queAddonFields;
                        IList ilOUAddonFieldValueList = null;

                        // Unlike the employee lookup, this reads every row of
                        // MORGANIZATIONUNITADDON with no join to the temp tables. The
                        // :replacefield placeholder receives the comma-prefixed column list.
                        Query = "Select a.ORGANIZATIONUNITID as OUId\r\n"
                                 + "               :replacefield \r\n"
                                 + "              from \r\n"
                                 + "               MORGANIZATIONUNITADDON a             \r\n"
                                 + "              where 1=1\r\n"
                                 + "         \r\n";

                        // Pairs replacefield with the column list and ouid with WorkOUId, by
                        // position.
                        string[] arrayParameterNames2 = { "replacefield", "ouid" };
                        object[] arrayValue2 = { queAddonFields, LoginDTO.WorkOUId };

                        Query = CommonFunctionFrameDAL.ChangedByNamedParam(Query, arrayParameterNames2, arrayValue2);

                        // Unpaged, like the employee add-on read. Each returned row starts with
                        // the OU id.
                        ilOUAddonFieldValueList = GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession(Query, LoginDTO, -1, -1);
                        if (OuAddonFieldDetailList.Count > 0)
                        {
                            // Matches on the report row's OUId, which comes from the slno=1 side,
                            // not on PrevOUId. It uses the same parse-by-position scheme: the id
                            // at position 0 and field f at position f+1.
                            for (int em = 0; em < employeetransferreportList.Count; em++)
                            {
                                for (int obj = 0; obj < ilOUAddonFieldValueList.Count; obj++)
                                {
                                    // The same flatten-and-split parsing as for employee add-ons.
                                    // A row serialised as [5,"P"] gives the id 5 and the value P
                                    // for the first OU field.
                                    string ouObjectDetailData = CommonFunctionFrameDAL.SerializeJson(ilOUAddonFieldValueList[obj]);
                                    ouObjectDetailData = ouObjectDetailData.Replace("[", "");
                                    ouObjectDetailData = ouObjectDetailData.Replace("]", "");
                                    string[] ouAddonSplitedFieldValues = ouObjectDetailData.Split(',');
                                    string OuId = ouAddonSplitedFieldValues[0];
                                    if (Convert.ToInt32(OuId) == employeetransferreportList[em].OUId)
                                    {
                                        List<OuAddonDetailsDTO> OuaddonDetailList = new List<OuAddonDetailsDTO>();
                                        for (int f = 0; f < OuAddonFieldDetailList.Count; f++)
                                        {
                                            object fieldvalue = ouAddonSplitedFieldValues[f + 1];
                                            fieldvalue = fieldvalue.ToString().Replace("\"", "");
                                            OuAddonDetailsDTO ouAddonDetailsDTO = new OuAddonDetailsDTO();
                                            ouAddonDetailsDTO.FieldName = Convert.ToString(OuAddonFieldDetailList[f].FieldName);
                                            ouAddonDetailsDTO.FieldValue = Convert.ToString(fieldvalue);
                                            // Each detail entry carries the report row's OUId.
                                            ouAddonDetailsDTO.OUId = employeetransferreportList[em].OUId;
                                            OuaddonDetailList.Add(ouAddonDetailsDTO);
                                        }
                                        // As with the employee block, every matched row shares the
                                        // single OuAddonFieldDetailList instance.
                                        employeetransferreportList[em].OuAddonFields = OuAddonFieldDetailList;
                                        employeetransferreportList[em].OuAddonDetailsDTO = OuaddonDetailList;
                                        // The first matching OU row wins, and later duplicates are
                                        // ignored.
                                        break;
                                    }
                                }
                            }
                        }

                    }

                    // Commits only after both add-on passes have finished, so a failure in either
                    // pass is rolled back through the catch instead.
                    GenericLazyLoadingFrameDAL.Commit();





                    return employeetransferreportList;
                }
                else
                {
                    // Count mode returns a list holding one DTO. NumberOfRecords carries the
                    // total, and every other property keeps its default.
                    List<EmployeeTransferReportDTO> employeetransferreportdtl = new List<EmployeeTransferReportDTO>();
                    EmployeeTransferReportDTO Empdto = new EmployeeTransferReportDTO();
                    // TotalCountSql receives the count query after the criteria layering and the
                    // named-parameter substitution.
                    int totalCount = GenericLazyLoadingFrameDAL.TotalCountSql(Query, LoginDTO);
                    Empdto.NumberOfRecords = totalCount;
                    employeetransferreportdtl.Add(Empdto);
                    return employeetransferreportdtl;
                }

            }
            catch (Exception exception)
            {
                // Rolls back only when the DAL exists, so failures during criteria parsing are
                // rethrown without a rollback.
                if (GenericLazyLoadingFrameDAL != null) GenericLazyLoadingFrameDAL.Rollback();
                // Rethrows the same exception object to the caller after the rollback.
                throw exception;
            }
            finally
            {
                // Clears the local references on both the success path and the failure path.
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
                
            }
        }

    }
    
}

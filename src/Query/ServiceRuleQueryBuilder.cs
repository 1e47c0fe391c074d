/*
 * Holds SQL text, as string constants with no methods or state, for service rules, wage rules,
 * billing annexures and timesheet-against-pay reports. Values enter through :name tokens inside
 * the text. Some tokens sit in quotes as date literals, and some, such as :fields and
 * :addonfields, stand for whole column lists. Many statements stop inside their WHERE clause, or
 * before the GROUP BY their aggregates need, so callers finish them by appending conditions and
 * clauses. The bill-claim report is a four-step chain over session temp tables: #stemp and
 * #tmonthlyattendance are built, the second is updated, and then both are read.
 */
using System;

namespace Evrenia.PayrollDAL.Query
{
	/// <summary>
	/// Only const strings live here, so the class holds no instance state. C# copies const values
	/// into each compiled caller, so a change to any SQL text here reaches callers in other
	/// assemblies only when they are rebuilt.
	/// </summary>
	public class ServiceRuleQueryBuilder 
	{
		#region Constants
        /// <summary>
        /// Returns the single newest version row of a service rule. The inner query takes the
        /// largest SERVICERULEVERSIONID among versions matching party, branch, work type, sub type
        /// and rule id, and the outer query reads that row's number and start date. With matching
        /// ids 10, 12 and 14, the row for 14 comes back whatever its EFFECTIVEFROM. When nothing
        /// matches, MAX yields NULL, the equality fails, and the result is empty rather than a row
        /// of nulls. All five tokens must be supplied.
        /// </summary>
        public const String GET_SERVICERULE_VERSION = @"SELECT a.SERVICERULEVERSIONID as ServiceRuleVersionId, a.SERVICERULEVERSION AS ServiceRuleVersionVersion,
             a. EFFECTIVEFROM     AS ServiceRuleVersionEffectiveFrom
             FROM   MSERVICERULEVERSION a,
                   (SELECT Max(A.SERVICERULEVERSIONID)SERVICERULEVERSIONID
                    FROM   MSERVICERULEVERSION a, MSERVICERULE B
                    WHERE  A.SERVICERULEID=b.SERVICERULEID and B.PartyId = :partyid and   B.partyBranchId =:partyBranchId and B.WORKTYPEID=:worktypeid and A.WORKSUBTYPEID=:worksubtypeid and b.serviceruleid=:serviceruleid)sub
             WHERE  a.SERVICERULEVERSIONID = sub.SERVICERULEVERSIONID 
";
        /// <summary>
        /// Closes an existing version by setting its EFFECTIVETO to the day before a new start
        /// date, so the old and new ranges meet without overlap: a from-date on the first of a
        /// month stores the last day of the previous month. The :fromdate token sits inside single
        /// quotes, so its replacement becomes a string literal that CAST must read as a date. A
        /// value it cannot read makes the statement fail before anything is written. Only the row
        /// named by :serviceruleversionid changes.
        /// </summary>
        public const string UPDATE_TO_DATE_FOR_SERVICERULE = @"update
                MSERVICERULEVERSION
                set
                EFFECTIVETO=DATEADD(day,-1,(cast (':fromdate' as date)))
                where SERVICERULEVERSIONID=:serviceruleversionid 
";
        /// <summary>
        /// Lists distinct version numbers with their date ranges, keeping only versions whose
        /// WORKSUBTYPEID has a row in MGCM. The text ends inside its WHERE clause, so further 'and'
        /// filters can be appended before the ORDER BY constant goes on last. DISTINCT works over
        /// number and both dates, so two rules each at version 1 over the same range show as one
        /// entry.
        /// </summary>
        public const String GET_SERVICE_RULE_VERSION_PICKLIST = @"SELECT  
            DISTINCT a.SERVICERULEVERSION   AS ServiceVersionNumber,   
            a.EffectiveFROM        AS EffectiveFrom, 
            a.EffectiveTO          AS EffectiveTo   
            FROM   mserviceruleversion a, 
                   MGCM b 
            WHERE  a.WORKSUBTYPEID = b.GCMID
";
        /// <summary>
        /// Sorts by version number ascending, then by start date newest first within a version. It
        /// begins with a space so it can follow a condition directly. Both sort columns also appear
        /// in the picklist's select list, which SQL Server requires when DISTINCT is combined with
        /// ORDER BY.
        /// </summary>
        public const string GET_SERVICE_RULE_VERSION_PICKLIST_ORDER_BY = @" ORDER  BY a.SERVICERULEVERSION,a.EffectiveFROM desc 
";
        /// <summary>
        /// Joins each wage rule to its service rule, its versions, its employee and that employee's
        /// pay-process rows for the rule, adding pay period, pay group, work unit and the version's
        /// sub-type names. Every join is inner, so a wage rule with no version, no pay-process row
        /// or no matching pay group drops out. No condition ties a version's dates to the pay
        /// period, so a rule with 2 versions and 3 pay-process rows yields 6 rows unless appended
        /// filters narrow them. WHERE 1=1 lets each appended condition start with 'and'.
        /// </summary>
        public const String GET_SERVICE_WAGE_REGISTER = @"select 
                a.WAGERULEID as WageRuleId,
                a.SERVICERULEID as ServiceRuleId,           
                a.EMPLOYEEID AS EmployeeId,
                e.EMPLOYEECODE as EmployeeCode,
                e.EMPLOYEENAME as EmployeeName,
                ou.ORGANIZATIONUNITNAME as ClientName,
                ou.ORGANIZATIONUNITCode as ClientCode,
                g.PAYGROUPNAME as PayGroupName,
                g.PAYGROUPcode  as PayGroupCode,
                e.DATEOFJOINING as DOJ,
                c.EFFECTIVEFROM as EffectiveFrom,
                c.EFFECTIVETO as EffectiveTo,
                d.FROMDATE as FromDate,
                d.TODATE as ToDate,
                d.PAYPERIODNAME as PayPeriodName,
                p.NETSALARY as NetSalary,
                p.TOTALEARNINGS as TotalEarnings,
                s.GCMCODE as SubTypeCode,
                s.GCMNAME as SubTypeName,
                c.wageRate as Rate,
                a.REMARKS  as Remarks
            from 
                MWAGERULE a,
                MSERVICERULE b,
                mwageruleversion c,
                MEMPLOYEE e,
                TPAYPROCESS p,MPAYPERIOD d,MPAYGROUP g,MORGANIZATIONUNIT ou,MGCM  s
            where 1=1
                and a.SERVICERULEID =b.SERVICERULEID 
                and a.WAGERULEID =c.WAGERULEID
                and a.WAGERULEID =p.WAGERULEID
                and a.EMPLOYEEID =e.EMPLOYEEID 
                and e.EMPLOYEEID =p.EMPLOYEEID 
                and p.PAYPERIODID =d.PAYPERIODID 
                and e.PAYGROUPID =g.PAYGROUPID 
                and c.WORKSUBTYPEID =s.gcmid
                and e.WORKOUID =ou.OUID 
";
        /// <summary>
        /// Builds the wage-rule register with posting, order-document and address details. The ANSI
        /// joins hang off mwagerule, while the tables after the comma are joined in WHERE. SQL
        /// Server lets an ON clause see only the tables of its own comma-separated group, which is
        /// why the address and country joins sit directly after mpb. Although tpostingposition is
        /// outer-joined, the WHERE test tp.EMPLOYEEID = c.EMPLOYEEID removes wage rules whose
        /// employee has no posting. An employee with several postings repeats once per posting.
        /// Codes outside each CASE list come back as empty text.
        /// </summary>
        public const string GET_WAGE_RULE_REGISTER = @"select
                a.WAGERULEID as WageRuleId,
                a.REMARKS as Remarks,
                c.employeeid as EmployeeId,
                c.EMPLOYEECODE as EmployeeCode,
                c.EMPLOYEENAME as EmployeeName,
                c.DATEOFJOINING AS DOJ,
                '' as DepartmentCode,
                s.GCMCODE as WorkTypeCode,
                s.GCMNAME as WorkTypeName,
                case when tp.POSTINGSTATUS=0 then 'planned'
                     when tp.POSTINGSTATUS=1 then 'Approved'  
                     when tp.POSTINGSTATUS=2 then 'InProgress'  
                     when tp.POSTINGSTATUS=3 then 'Closed' 
                     else '' end PostingStatus,
                b.EFFECTIVEFROM as EffectiveFrom,
                b.EFFECTIVETO as EffectiveTo,
                cu.CURRENCYCODE as CurrencyCode,
                th.DOCUMENTNUMBER as DocumentNumber,
                th.REFERENCENUMBER as ReferenceNumber,
                th.PARTYREFERENCENUMBER as PartyreferenceNumber,
                n.GCMNAME as Nationality,
                case when  c.PAYMODE =0 then 'Cash' 
                  when  c.PAYMODE =1 then 'Cheque'  
                  when  c.PAYMODE =2 then 'Bank' else '' end as Paymode, 
                p.PAYGROUPNAME as PayGroupName,
                ou.ORGANIZATIONUNITCODE as ClientCode,
                ou.ORGANIZATIONUNITNAME as ClientName,
                t.GCMCODE as SubTypeCode,
                t.GCMNAME as SubTypeName,
                dp.departmentName as DepartmentName,
                lc.locationcode as LocationCode,
                lc.locationName as LocationName,
                mp.partyname as PartyName,
                mpb.partybranchname as PartyBranchName,
                tmp.PARTYNAME as HeadPartyName,
                i.ITEMCODE as RoleCode,
                i.ITEMNAME as RoleName,
                country.COUNTRYNAME as CountryName,
                ms.servicerulecode as ServiceRuleCode,
                ms.servicerulename as ServiceRuleName,
                case when b.wageuom=0 then 'Hour'
                when b.wageuom=1 then 'Days'
                when b.wageuom=2 then 'Month'
                when b.wageuom=3 then 'Duty'
                else '' End as RateType,
                b.WAGERATE as Rate,
                allc.allocationname as Project ,
                '' as RateCategory,
                '' as Training
                ,w.wageruleversionid as WageRuleVersionId
                ,b.NOOFPERIODS as NoofPeriods,
                 b.DUTYHOURS as DutyHours,
                 mp.partycode as PartyCode,
                 th.DOCUMENTDATE as DocumentDate,
                 b.WAGERULEVERSION as Version
                 ,mpb.PARTYBRANCHCODE as PartyBranchCode,
                 c.STAFFTYPEID as StaffTypeId,
                 staff.GCMCODE as StaffTypeCode,
                 staff.gcmname as StaffTypeName
           from 
                mwagerule a 
             left outer join MSERVICERULE ms on (ms.SERVICERULEID =a.SERVICERULEID )
             left outer join tpostingposition tp on (tp.employeeid=a.employeeid)
             left outer join tmmdetail td on (td.documentdetailid=tp.mmdetailid and td.SERVICERULEID =ms.SERVICERULEID )
             left outer join mallocation allc on (td.allocationid=allc.allocationid)
             left outer join TMMHEAD  th on (th.documentid=td.documentid)
             left outer join MPARTY tmp on (tmp.partyid=th.partyid)
             left outer join mitem i on (td.itemid=i.itemid),
                mwageruleversion b,
                mwageruleversionaddon w,
                memployee c, 
				mgcm s,
                mgcm n,
                MGCM t,
				mparty mp,
				mpartybranch mpb

            left outer join MADDRESS aaddress on(aaddress.objectid=mpb.partybranchid and OBJECTTYPEID =-1899999839)
            left outer join MCOUNTRY  country on(aaddress.COUNTRYID =country.COUNTRYID ),
                MCURRENCY cu,
                MPAYGROUP p,
                MORGANIZATIONUNIT ou,
              mdepartment dp,
           mlocation lc,MGCM staff
           where 1=1
                and a.WAGERULEID=b.WAGERULEID 
                and b.wageruleversionid=w.wageruleversionid
                and a.EMPLOYEEID =c.EMPLOYEEID 
                and a.WORKTYPEID =s.GCMID 
                and tp.EMPLOYEEID =c.EMPLOYEEID 
                and mp.partyid=ms.partyid 
                and mpb.partybranchid=ms.partybranchid
                and c.NATIONALITYID =n.GCMID 
                and cu.CURRENCYID =b.CURRENCYID
                and p.PAYGROUPID =c.PAYGROUPID 
                and b.WORKSUBTYPEID =t.GCMID 
                and c.WORKOUID =ou.OUID 
                and c.departmentid=dp.departmentid 
                and c.STAFFTYPEID=staff.gcmid
                and c.locationid=lc.locationid
";
        /// <summary>
        /// Gives the same register without postings or documents. PostingStatus, document numbers,
        /// role, project and head-party columns are absent, and wage rules whose employee was never
        /// posted still appear. Service rule, party and branch are required matches through WHERE.
        /// The address join sits after mpb for the same comma-group reason. A branch with several
        /// address rows of the fixed object-type id repeats the wage rule once per row.
        /// </summary>
        public const string GET_WAGE_RULE_REGISTER_WITHOUT_MM = @"select
                a.WAGERULEID as WageRuleId,
                a.REMARKS as Remarks,
                c.employeeid as EmployeeId,
                c.EMPLOYEECODE as EmployeeCode,
                c.EMPLOYEENAME as EmployeeName,
                c.DATEOFJOINING AS DOJ,
               '' as DepartmentCode,
                s.GCMCODE as WorkTypeCode,
                s.GCMNAME as WorkTypeName,           
                b.EFFECTIVEFROM as EffectiveFrom,
                b.EFFECTIVETO as EffectiveTo,
                cu.CURRENCYCODE as CurrencyCode,
                n.GCMNAME as Nationality,           
                case when  c.PAYMODE =0 then 'Cash' 
                  when  c.PAYMODE =1 then 'Cheque'  
                  when  c.PAYMODE =2 then 'Bank' else '' end as Paymode, 
                p.PAYGROUPNAME as PayGroupName,
                ou.ORGANIZATIONUNITCODE as ClientCode,
                ou.ORGANIZATIONUNITNAME as ClientName,
                t.GCMCODE as SubTypeCode,
                t.GCMNAME as SubTypeName,
                dp.departmentName as DepartmentName,
                lc.locationcode as LocationCode,
                lc.locationName as LocationName,
                mp.partyname as PartyName,
                mpb.partybranchname as PartyBranchName,            
                country.COUNTRYNAME as CountryName,
                ms.servicerulecode as ServiceRuleCode,
                ms.servicerulename as ServiceRuleName,
                case when b.wageuom=0 then 'Hour'
                when b.wageuom=1 then 'Days'
                when b.wageuom=2 then 'Month'
                when b.wageuom=3 then 'Duty'
                else '' End as RateType,
                b.WAGERATE as Rate,
                '' as RateCategory,
                '' as Training
                ,w.wageruleversionid as WageRuleVersionId
           from 
                 mwagerule a ,
                 MSERVICERULE ms,           
                 mwageruleversion b,
                 mwageruleversionaddon w,
                 memployee c 
            left outer join memployeeaddon emp on (emp.employeeid=c.employeeid),
                mgcm s,
                mgcm n,
                MGCM t,
                mparty mp,
                mpartybranch mpb
                left outer join MADDRESS aaddress on(aaddress.objectid=mpb.partybranchid and OBJECTTYPEID =-1899999839)
                left outer join MCOUNTRY  country on(aaddress.COUNTRYID =country.COUNTRYID ),
                MCURRENCY cu,
                MPAYGROUP p,
                MORGANIZATIONUNIT ou,
                mdepartment dp,
                mlocation lc
                where 1=1
                and a.WAGERULEID=b.WAGERULEID 
                and b.wageruleversionid=w.wageruleversionid
                and a.EMPLOYEEID =c.EMPLOYEEID 
                and a.WORKTYPEID =s.GCMID           
                and mp.partyid=ms.partyid          
                and mpb.partybranchid=ms.partybranchid
                and c.NATIONALITYID =n.GCMID 
                and cu.CURRENCYID =b.CURRENCYID
                and p.PAYGROUPID =c.PAYGROUPID 
                and b.WORKSUBTYPEID =t.GCMID 
                and c.WORKOUID =ou.OUID 
                and c.departmentid=dp.departmentid 
                and c.locationid=lc.locationid
                and ms.SERVICERULEID =a.SERVICERULEID 
";
        /// <summary>
        /// Looks only at the moment of execution, since GETDATE is read when the statement runs.
        /// The posting join keeps postings whose range covers it, and the OUTER APPLY takes
        /// VWAGERULEANDDETAIL rows effective then. WHERE then requires b.wageruleversionid to match
        /// an add-on row, so a wage rule with no version effective now is dropped even though APPLY
        /// is outer. Two overlapping view rows make the wage rule appear twice. A posting that is
        /// not current leaves the posting and document columns null without removing the row.
        /// </summary>
        public const string GET_WAGE_RULE_REGISTER_REVISION = @"select
                a.WAGERULEID as WageRuleId,
                a.REMARKS as Remarks,
                c.employeeid as EmployeeId,
                c.EMPLOYEECODE as EmployeeCode,
                c.EMPLOYEENAME as EmployeeName,
                c.DATEOFJOINING AS DOJ,
               '' as DepartmentCode,
                s.GCMCODE as WorkTypeCode,
                s.GCMNAME as WorkTypeName,
                case when tp.POSTINGSTATUS=0 then 'planned'
                     when tp.POSTINGSTATUS=1 then 'Approved'  
                     when tp.POSTINGSTATUS=2 then 'InProgress'  
                     when tp.POSTINGSTATUS=3 then 'Closed'
                     else '' end PostingStatus,              
                b.EFFECTIVEFROM as EffectiveFrom,
                b.EFFECTIVETO as EffectiveTo,
                cu.CURRENCYCODE as CurrencyCode,
                th.DOCUMENTNUMBER as DocumentNumber,
                th.REFERENCENUMBER as ReferenceNumber,
                th.PARTYREFERENCENUMBER as PartyreferenceNumber,
                n.GCMNAME as Nationality,
                case when  c.PAYMODE =0 then 'Cash'
                  when  c.PAYMODE =1 then 'Cheque'  
                  when  c.PAYMODE =2 then 'Bank' else '' end as Paymode,
                p.PAYGROUPNAME as PayGroupName,
                ou.ORGANIZATIONUNITCODE as ClientCode,
                ou.ORGANIZATIONUNITNAME as ClientName,
                t.GCMCODE as SubTypeCode,
                t.GCMNAME as SubTypeName,
                dp.departmentName as DepartmentName,
                lc.locationcode as LocationCode,
                lc.locationName as LocationName,
                mp.partyname as PartyName,
                mpb.partybranchname as PartyBranchName,
                tmp.PARTYNAME as HeadPartyName,
                i.ITEMCODE as RoleCode,
                i.ITEMNAME as RoleName,
                country.COUNTRYNAME as CountryName,
                ms.servicerulecode as ServiceRuleCode,
                ms.servicerulename as ServiceRuleName,
                case when b.wageuom=0 then 'Hour'
                when b.wageuom=1 then 'Days'
                when b.wageuom=2 then 'Month'
                when b.wageuom=3 then 'Duty'
                else '' End as RateType,
                b.WAGERATE as Rate,
                allc.allocationname as Project ,
                '' as RateCategory,
                '' as Training
                ,w.wageruleversionid as WageRuleVersionId
                from
                 mwagerule a
                 left outer join MSERVICERULE ms on (ms.SERVICERULEID =a.SERVICERULEID )
                 left outer join tpostingposition tp on (tp.employeeid=a.employeeid and tp.FROMDATE<=GETDATE() and tp.TODATE>=GETDATE())
                 left outer join tmmdetail td on (td.documentdetailid=tp.mmdetailid and td.SERVICERULEID =ms.SERVICERULEID )
                 left outer join mallocation allc on (td.allocationid=allc.allocationid)
                 left outer join TMMHEAD  th on (th.documentid=td.documentid)
                 left outer join MPARTY tmp on (tmp.partyid=th.partyid)
                 left outer join mitem i on (td.itemid=i.itemid)
                 outer apply (select * from VWAGERULEANDDETAIL  pay where 1=1
                 and pay.employeeid=a.employeeid and pay.WAGERULEID=a.WAGERULEID
                 and pay.EFFECTIVEFROM<=GETDATE() and pay.EFFECTIVETO>=GETDATE()
                 ) b  
                ,mwageruleversionaddon w,
                 memployee c,
                 mgcm s,
                 mgcm n,
                 MGCM t,
                 mparty mp,
                 mpartybranch mpb
                 left outer join MADDRESS aaddress on(aaddress.objectid=mpb.partybranchid and OBJECTTYPEID =-1899999839)
                 left outer join MCOUNTRY  country on(aaddress.COUNTRYID =country.COUNTRYID ),
                 MCURRENCY cu,
                 MPAYGROUP p,
                 MORGANIZATIONUNIT ou,
                 mdepartment dp,
                 mlocation lc
                where 1=1                
                 and b.wageruleversionid=w.wageruleversionid
                 and a.EMPLOYEEID =c.EMPLOYEEID
                 and a.WORKTYPEID =s.GCMID
                 and mp.partyid=ms.partyid
                 and mpb.partybranchid=ms.partybranchid
                 and c.NATIONALITYID =n.GCMID
                 and cu.CURRENCYID =b.CURRENCYID
                 and p.PAYGROUPID =c.PAYGROUPID
                 and b.WORKSUBTYPEID =t.GCMID
                 and c.WORKOUID =ou.OUID
                 and c.departmentid=dp.departmentid
                 and c.locationid=lc.locationid
";
        /// <summary>
        /// Reads the add-on field names stored under one fixed entity id and returns them in a
        /// single column named DBObjectFieldsName.
        /// </summary>
        public const String GET_WAGE_EMPLOYEE_ADDON = @" SELECT FieldName as DBObjectFieldsName FROM  MADDONFIELDS where Entityid=-1399999336";
        /// <summary>
        /// Returns EmployeeId followed by whatever column text replaces :fields. That text is glued
        /// straight onto a.EmployeeId, so it must be empty or start with a comma, for example
        /// ",emp.SOMEFIELD"; emp joins memployeeaddon so such columns can come from it. The WHERE
        /// tests on tp, td and th turn their outer joins into required matches. Only wage rules
        /// whose employee has a posting linked to a document line and head are returned, once per
        /// such posting.
        /// </summary>
        public const String GET_WAGE_RULE_EMPLOYEE_ADDON = @"Select a.EmployeeId:fields  
            from 
                mwagerule a, 
                mwageruleversion b,
                memployee c 
				left outer join tpostingposition tp on (tp.employeeid=c.employeeid)
                left outer join tmmdetail td on (td.documentdetailid=tp.mmdetailid)
                left outer join TMMHEAD  th on (th.documentid=td.documentid)
                left outer join MPARTY tmp on (tmp.partyid=th.partyid)
                left outer join mitem i on (td.itemid=i.itemid)
                left outer join memployeeaddon emp on (emp.employeeid=c.employeeid),
                mservicerule ms,
                mgcm s,           
                mgcm n,
                MGCM t,
                mparty mp,
                mpartybranch mpb
                left outer join MADDRESS aaddress on(aaddress.objectid=mpb.partybranchid and OBJECTTYPEID =-1899999839)
                left outer join MCOUNTRY  country on(aaddress.COUNTRYID =country.COUNTRYID ),
                MCURRENCY cu,
                MPAYGROUP p,
                MORGANIZATIONUNIT ou,
                mdepartment dp,
				mlocation lc
			where 1=1
                and a.WAGERULEID=b.WAGERULEID 
                and a.EMPLOYEEID =c.EMPLOYEEID 
                and a.WORKTYPEID =s.GCMID 
                and tp.EMPLOYEEID =c.EMPLOYEEID 
                and tp.MMDETAILID =td.DOCUMENTDETAILID 
                and th.DOCUMENTID =td.DOCUMENTID 
                and mp.partyid=ms.partyid 
                and ms.serviceruleid=a.serviceruleid
                and mpb.partybranchid=ms.partybranchid
                and c.NATIONALITYID =n.GCMID 
                and cu.CURRENCYID =b.CURRENCYID
                and p.PAYGROUPID =c.PAYGROUPID 
                and b.WORKSUBTYPEID =t.GCMID 
                and c.WORKOUID =ou.OUID 
                and c.departmentid=dp.departmentid 
                and c.locationid=lc.locationid 
";
        /// <summary>
        /// Returns add-on field names under a second fixed entity id, in the same one-column
        /// DBObjectFieldsName shape as the employee list.
        /// </summary>
        public const String GET_WAGE_VERSION_ADDON = @" SELECT FieldName as DBObjectFieldsName FROM  MADDONFIELDS where Entityid=-1397996700";
        /// <summary>
        /// Works like the employee add-on query, but is keyed by b.WageRuleVersionId and joined to
        /// mwageruleversionaddon w, so columns placed at :addonfields can come from w or emp. The
        /// token follows a space, yet the column list must still begin with a comma. Only versions
        /// with an add-on row, whose employee has a posting tied to a document line and head, are
        /// returned. Each version repeats once per such posting.
        /// </summary>
        public const String GET_WAGE_RULE_DETAIL_VERSION_ADDON_FIELDS = @"Select b.WageRuleVersionId :addonfields
                from
               mwagerule a,
               mwageruleversion b,
               mwageruleversionaddon w,
               memployee c
                left outer join tpostingposition tp on(tp.employeeid= c.employeeid)
                left outer join tmmdetail td on(td.documentdetailid= tp.mmdetailid)
                left outer join TMMHEAD  th on(th.documentid= td.documentid)
                left outer join MPARTY tmp on(tmp.partyid= th.partyid)
                left outer join mitem i on(td.itemid= i.itemid)
                left outer join memployeeaddon emp on(emp.employeeid= c.employeeid),
				mservicerule ms,
                mgcm s,
                mgcm n,
                MGCM t,
                mparty mp,
                mpartybranch mpb
                left outer join MADDRESS aaddress on(aaddress.objectid= mpb.partybranchid and OBJECTTYPEID = -1899999839)
                left outer join MCOUNTRY  country on(aaddress.COUNTRYID = country.COUNTRYID),
                MCURRENCY cu,
                MPAYGROUP p,
                MORGANIZATIONUNIT ou,
                mdepartment dp,
                mlocation lc
            where 1=1
               and a.WAGERULEID=b.WAGERULEID
               and b.WAGERULEVERSIONID= w.WAGERULEVERSIONID
               and a.EMPLOYEEID = c.EMPLOYEEID
               and a.WORKTYPEID = s.GCMID
               and tp.EMPLOYEEID = c.EMPLOYEEID
               and tp.MMDETAILID = td.DOCUMENTDETAILID
               and th.DOCUMENTID = td.DOCUMENTID
               and mp.partyid= ms.partyid
               and ms.serviceruleid= a.serviceruleid
               and mpb.partybranchid= ms.partybranchid
               and c.NATIONALITYID = n.GCMID
               and cu.CURRENCYID = b.CURRENCYID
               and p.PAYGROUPID = c.PAYGROUPID
               and b.WORKSUBTYPEID = t.GCMID
               and c.WORKOUID = ou.OUID
               and c.departmentid= dp.departmentid
               and c.locationid= lc.locationid 
";
        /// <summary>
        /// Lists billed attendance for one pay period with the service-rule bill rate in force. The
        /// version is chosen by the invoice line's rule, the attendance sub type, and the
        /// attendance end date falling inside EFFECTIVEFROM to EFFECTIVETO. TotalDays is present
        /// plus weekly-off days, and BillValue multiplies it by the rate: 22 present and 4 off at
        /// 100 give 26 days and 2600. Rows with billdocumentid -1 are excluded. The item is tied to
        /// the work type by code equality, and the invoice line and the attendance's own order line
        /// must carry the same rule.
        /// </summary>
        public const String GET_INVOICE_WITH_SERVICERULE_ANNEXURE = @"select               
                P.PartyCode as PartyCode, 
                p.Partyname as  PartyName, 
                pb.partybranchcode as PartyBranchCode,
                pb.partybranchname as PartyBranchName,
                ic.documentnumber as DocumentNumber,
                ic.documentdate as DocumentDate, 
                ic.partyreferencenumber as PartyReferenceNumber,
                worktype.gcmcode WorkTypeCode, 
                worktype.gcmname WorkTypeName ,
                subtype.gcmcode SubTypeCode, 
                subtype.gcmname SubTypeName,  
                e.employeecode as EmployeeCode,
                e.employeename as EmployeeName,
                ia.attendancefromdate FromDate,
                ia.attendancetodate ToDate,
                (IA.PRESENTDAYS+IA.WEEKLYOFF) TotalDays,
                srv.Billrate BillRate,
                cu.currencycode as CurrencyCode,
                cu.currencysymbol as CurrencySymbol,
                (srv.billrate  * (IA.PRESENTDAYS+IA.WEEKLYOFF))    BillValue
            from
                TMONTHLYATTENDANCE IA,
                TMMDETAIL IB,
                TMMHEAD IC,
                MITEM I,
                MPAYPERIOD PP,
                MSERVICERULEVERSION SRV,
                MCURRENCY CU,
                MPARTYBRANCH PB,
                mgcm worktype,
                mgcm subtype,
                Mparty P,
                memployee E,
               mbiztransactiontype bt,
               tmmdetail sod
           where
                  1=1           
           AND  IA.billdocumentid  = Ic.DOCUMENTID
                AND IB.DOCUMENTID = Ic.DOCUMENTID
                and ic.biztransactiontypeid=bt.biztransactiontypeid
                and ia.payperiodid  = pp.payperiodid
                and ib.itemid =  i.itemid           
                and i.itemcode = worktype.gcmcode     
                AND ib.SERVICERULEID  = SRV.SERVICERULEID
                AND ia.WORKSUBTYPEID  = SRV.WORKSUBTYPEID        
                AND ia.attendancetodate BETWEEN srv.effectivefrom AND srv.effectiveto  
                AND SRV.CURRENCYID = CU.CURRENCYID
                AND iC.PARTYBRANCHID = PB.PARTYBRANCHID
                AND pb.PARTYID       = P.PARTYID
                and ia.worktypeid     =  worktype.gcmid
                and ia.worksubtypeid  = subtype.gcmid
                and ia.employeeid  = e.employeeid
                and ia.mmdetailid  = sod.documentdetailid     
                and sod.serviceruleid = srv.serviceruleid     
                and IA.billdocumentid  <>-1
                AND ((IA.PAYPERIODID  =  :payperiodid)) 
";

		/// <summary>
		/// Finds service rules whose work type's GCM code equals an item code. No item is fixed in
		/// this text, so the caller appends a condition on it; without one, each rule appears once
		/// per item sharing that code.
		/// </summary>
		public const String GET_SERVICERULEBASED_ON_ITEM = @"Select 
            a.SERVICERULEID as Id,
            a.SERVICERULECODE as Code,
            a.SERVICERULENAME as Name
            from 
            MSERVICERULE a,MGCM b,MITEM it
            where
            1=1
            and a.WORKTYPEID=b.GCMID
            and b.GCMCODE=it.ITEMCODE
";

		/// <summary>
		/// Selects by the alias a alone rather than by named columns, over ServiceRuleVersion
		/// instead of a table name. It stops after WHERE 1=1 so conditions can be appended, and
		/// DISTINCT removes repeats those conditions might bring in.
		/// </summary>
		public const string GET_SERVICERULEVERSION_BASED_VERSION = @"Select
                 distinct a
            from  
                 ServiceRuleVersion a 
            where  
                 1=1 
";



		/// <summary>
		/// Given one service rule, returns the allocations on document lines that point at that
		/// rule's parent, with each line's head and the parent's code and name. MSERVICERULE is
		/// read twice: c is the rule asked for and e is its parent. Columns reuse other names: the
		/// head's reference number is AllocationTypeCode, its reference and document dates are
		/// MAllocationCreatedOn and MAllocationModifiedOn, its id is ObjectTypeId, its number is
		/// AllocationTypeName, and the parent's code and name are CurrencyCode and CurrencyName. A
		/// rule whose parent matches no line returns nothing.
		/// </summary>
		public const String GET_ALLOCATION_FOR_SERVCIE_RULE =@"select b.ALLOCATIONNAME as MAllocationName, b.ALLOCATIONSHORTNAME as MAllocationShortName, 
                d.REFERENCENUMBER as AllocationTypeCode, d.REFERENCEDATE as MAllocationCreatedOn, 
                d.documentid as ObjectTypeId, d.DOCUMENTNUMBER  as AllocationTypeName, d.DOCUMENTDATE as MAllocationModifiedOn, 
                e.SERVICERULECODE  as CurrencyCode, e.SERVICERULEName as CurrencyName 
                 from TMMdetail a,MALLOCATION b ,MSERVICERULE c,TMMHEAD d,MSERVICERULE e 
                where a.ALLOCATIONID=b.ALLOCATIONID 
                and a.SERVICERULEID=c.PARENTSERVICERULEID
                and a.DOCUMENTID=d.DOCUMENTID
                and C.PARENTSERVICERULEID=e.SERVICERULEID
                and c.SERVICERULEID=:serviceruleid
";
		
        /// <summary>
        /// Turns the rule's stored list of employee ids into one comma-joined string of names. The
        /// list goes through Comma2row, empty entries are skipped, and each remaining id is matched
        /// to MEMPLOYEE. FOR XML PATH('') concatenates a comma plus each name, and SUBSTRING from
        /// position 2 drops the leading comma: names A and B become ",A,B" and then "A,B". At most
        /// 10000 characters are kept. When no id matches, EmployeeName is NULL. No ORDER BY is
        /// given, so name order is not fixed.
        /// </summary>
        public const String GET_EMPLOYEE_NAME = @"SELECT Substring((SELECT ',' + EMPLOYEENAME 
                 FROM   MSERVICERULE a 
                        CROSS apply(SELECT * 
                                    FROM   Comma2row(a.EMPLOYEEIDS))vv, 
                        MEMPLOYEE b 
                 WHERE  SERVICERULEID =:serviceruleid 
                        AND vv.data <> '' 
                        AND vv.data = b.EMPLOYEEID 
                 FOR XML PATH('')), 2, 10000) AS EmployeeName
";
		
        /// <summary>
        /// Returns the user name of whoever created the given rule by joining createdbyid to Muser;
        /// a creator id with no user row returns no row.
        /// </summary>
        public const string GET_SERVCIERULE_CREATED_BY_NAME = @"Select b.UserName as UserName from MserviceRule a, Muser b where a.serviceruleid=:serviceruleid and a.createdbyid=b.userid";

        
        /// <summary>
        /// For one employee, lists the service rules that are children of the rule on each order
        /// line the employee is posted to, newest document first; one line can yield several child
        /// rules. sub holds the employee's postings with posting-type code and name. The left join
        /// to MWAGERULE, also on :employeeid, gives WageRuleid -1 and 'Wage Rule Not set' when no
        /// wage rule exists under that rule, and both tokens need the same value. A posting status
        /// above 5 comes back NULL, as the CASE has no ELSE.
        /// </summary>
        public const string GET_SERVCIERULE_BASED_ON_EMPLOYEE = @"SELECT
        a.serviceruleid as Id,
        a.SERVICERULECODE as Code,
        a.SERVICERULENAME as Name,
        c.ReferenceNumber as SONumber,
        P.PARTYCODE as PartyCode ,
        P.PARTYNAME as PartyName,
        PB.PARTYBRANCHCODE as PartyBranchCode ,
        PB.PARTYBRANCHNAME as PartyBranchName,
        I.ITEMCODE as RoleCode,
        I.ITEMNAME as RoleName,
        Case when isnull(wr.wageruleid,-1) = -1 then 'Wage Rule Not set' else 'Wage Rule set' end as  WRstatus,
        isnull(wr.wageruleid,-1) as WageRuleid,          
        case  ISNULL(sub.POSTINGSTATUS,-1) when -1 then '' when 0 then 'Planned' when 1 then 'Approved' when 2 then 'In Progress' when 3 then 'Closed' when 4 then 'Hold' when 5  then 'Dropped' end as PostingStatus,
        ISNULL(sub.POSTINGTYPEID,-1) as PostingTypeId,
        ISNULL(sub.PostingTypeCode,'NONE') PostingTypeCode,
        ISNULL(sub.PostingTypeName,'NONE') PostingTypeName,
        ISNULL(sub.FROMDATE,'01-Jan-1899') as PostingFromDate,
        ISNULL(sub.TOdate,'31-Dec-9999') as PostingToDate,
        ISNULL(sub.POSTINGNUMBER,'') as PostingNumber,
        ISNULL(sub.POSTINGDATE,'01-Jan-1899') as PostingDate
        FROM   Mservicerule a
          left outer join MWAGERULE wr on (a.serviceruleid = wr.serviceruleid
          and wr.employeeid  = :employeeid ) ,
               Tmmdetail b,
               TMMHead c,
               (   select a.*,B.GCMCODE as PostingTypeCode,B.GCMNAME as PostingTypeName from TPOSTINGPOSITION a , MGCM B where  1=1        
          and a.POSTINGTYPEID=B.GCMID
          and a.EMPLOYEEID=:employeeid
          )sub,
          MPARTYBRANCH PB,
          MPARTY P,
          MITEM I
        WHERE  b.DOCUMENTDETAILID = sub.MMDETAILID
              and a.PARENTSERVICERULEID=b.SERVICERULEID   
               AND b.documentid = c.documentid
          AND C.PARTYBRANCHID = PB.PARTYBRANCHID
          AND PB.PARTYID      = P.PARTYID
          AND B.ITEMID = I.ITEMID
        Order by c.documentdate desc 
";

        
        /// <summary>
        /// Reports every version of each service rule with status 0 or 1, with bill rate, currency,
        /// period count, unit and duty hours. Only RoleName is read from the GCM rows, yet the
        /// subtype, branch and add-on tables are inner-joined. A version without an add-on row, an
        /// unknown subtype, or a rule without a branch row is left out. UOM is the raw RATEUOM
        /// number, not a label. Filters can be appended after the status test.
        /// </summary>
        public const String GET_MIN_MAX_REPORT = @"select
                b.SERVICERULEVERSIONID as ServiceRuleVersionId,
                a.SERVICERULECODE as ServiceRuleCode,
                a.SERVICERULENAME as ServiceRuleName ,
                d.PARTYCODE as PartyCode ,
                d.PARTYNAME as PartyName ,
                d.PARTYSHORTNAME as PartyShortName ,
                a.REMARKS as Remarks,
                b.SERVICERULEVERSION as ServiceRuleVersion ,
                b.EFFECTIVEFROM as EffectiveFrom,
                b.EFFECTIVETO as EffectiveTo,
                b.BILLRATE as BillRate,
                e.CURRENCYCODE as CurrencyCode,
                b.NOOFPERIODS as NoofPeriods,
                b.RATEUOM as UOM,
                b.DUTYHOURS as DutyHours,
                work.GCMNAME RoleName ,
                a.STATUS as Status
                from
                MSERVICERULE a,
                MSERVICERULEVERSION b,
                MSERVICERULEVERSIONADDON c,
                mparty d,
                MCURRENCY e ,
                mgcm work,
                mgcm subtype,
                mpartybranch f
                where
                a.SERVICERULEID = b.SERVICERULEID
                and b.SERVICERULEVERSIONID  = c.SERVICERULEVERSIONID
                and a.PARTYID = d.PARTYID
                and b.CURRENCYID = e.CURRENCYID
                and a.WORKTYPEID = work.GCMID
                and b.WORKSUBTYPEID = subtype.gcmid
                and a.PARTYBRANCHID = f.partybranchid
             and a.status in (0,1)
";
        
        /// <summary>
        /// Has the same FROM and WHERE as the min-max report, so both return the same version ids
        /// and rows can be paired on ServiceRuleVersionId. The text at :addonfields follows that
        /// column directly and must begin with a comma; its columns can come from the add-on table
        /// c. A filter appended to one query has to be appended to the other to keep the two sets
        /// aligned.
        /// </summary>
        public const String GET_MIN_MAX_REPORT_ADDON = @"select
              b.SERVICERULEVERSIONID as ServiceRuleVersionId
              :addonfields
    
              from
              MSERVICERULE a,
              MSERVICERULEVERSION b,
              MSERVICERULEVERSIONADDON c,
              mparty d,
              MCURRENCY e ,
              mgcm work,
              mgcm subtype,
              mpartybranch f
              where
              a.SERVICERULEID = b.SERVICERULEID
              and b.SERVICERULEVERSIONID  = c.SERVICERULEVERSIONID
              and a.PARTYID = d.PARTYID
              and b.CURRENCYID = e.CURRENCYID
              and a.WORKTYPEID = work.GCMID
              and b.WORKSUBTYPEID = subtype.gcmid
              and a.PARTYBRANCHID = f.partybranchid
              and a.status in (0,1)
";

        /// <summary>
        /// Returns the service-rule add-on field names under a third fixed entity id, in the same
        /// one-column shape as the two lists above.
        /// </summary>
        public const string GET_SERVICERULE_ADDON_FIELDS = @" SELECT FieldName as DBObjectFieldsName FROM  MADDONFIELDS where Entityid=-1397996703";

        /// <summary>
        /// Rolls billed attendance into yard, site and other days and values at the service-rule
        /// bill rate. Aggregates sit beside plain columns with no GROUP BY, so the caller must
        /// append one naming every plain column. Each row counts present plus weekly-off days: 20
        /// present and 4 off on SITE at rate 50 add 24 Sitedays and 1200 SiteBillValue. vv adds
        /// BILLRATE over every version of the rule for two fixed sub-type ids. Both the service and
        /// wage versions must start by the quoted :periodfromdate and end no earlier than
        /// :periodtodate.
        /// </summary>
        public const String GET_MASTER_RATE_INVOICE_ANNEXURE_REPORT = @"SELECT
               c.documentnumber as DocumentNumber,
               max(e.EMPLOYEEID) as EmployeeId,
               e.EMPLOYEECODE as EmployeeCode,
               e.EMPLOYEENAME as EmployeeName,
               wt.GCMNAME as WorkTypeName,
               c.DOCUMENTNUMBER as DocumentNumber,
               p.PARTYNAME as PartyName,
               c.DOCUMENTDATE as DocumentDate,
               c.PARTYREFERENCENUMBER as PartyReferenceNumber,
               mc.CURRENCYCODE as CurrencyCode,
               a.ATTENDANCEFROMDATE as FromDate,
               a.ATTENDANCETODATE as ToDate,
               Max(vv.YardRate) as MasterYardRate,
               Max(vv.SITERate) as MasterSiteRate,
                    --, MAX then srv.BILLRATE else 0.0 end)) as OtherRate
               sum(( case when st.GCMCODE = 'YARD' then a.PRESENTDAYS + a.WEEKLYOFF else 0.0 end)) as Yarddays , 
               sum((case when st.GCMCODE = 'SITE' then a.PRESENTDAYS + a.WEEKLYOFF else 0.0 end)) as Sitedays , 
               sum((case when st.GCMCODE NOT in ('SITE', 'YARD')then a.PRESENTDAYS + a.WEEKLYOFF else 0.0 end
               )) as OtherDays ,
               sum(( case when st.gcmcode = 'YARD' then(srv.billrate * ((a.PRESENTDAYS + a.WEEKLYOFF))) else 0.0 end
               )) as YardBillValue , 
               sum((case when st.gcmcode = 'SITE' then(srv.billrate * (a.PRESENTDAYS + a.WEEKLYOFF)) else 0.0 end
               ) ) as SiteBillValue , 
               sum(( case when st.gcmcode not in ('SITE', 'YARD')then(srv.billrate * (a.PRESENTDAYS + a.WEEKLYOFF)) else 0.0 end
               )) as OthersBillValue , 
               sum(a.PRESENTDAYS + a.WEEKLYOFF) as TotalDays
               FROM
               TMONTHLYATTENDANCE a, 
               TMMDETAIL b, 
               TMMHEAD c, 
               MPAYPERIOD d, 
               MSERVICERULEVERSION srv, 
               MSERVICERULEVERSION temp 
               outer apply (
               select 
               sum( case when WORKSUBTYPEID = 1100001015 then BILLRATE else 0 end) SITERate , 
               sum( case when WORKSUBTYPEID = 1100001014 then BILLRATE else 0 end) YardRate 
               from
                  Mserviceruleversion 
               where
                  SERVICERULEID = temp.SERVICERULEID )vv , 
             MGCM st, MEMPLOYEE e, MBIZTRANSACTIONTYPE bt, 
                  MITEM i, 
                  MCURRENCY mc, 
                  MGCM wt, 
                  MPARTY p		
                 ,MSERVICERULE prentservicerule, 
                  MWagerule w , 
                  MWAGERULEVERSION wv 
                  where 
             1 = 1 
                  and a.billdocumentid <> 1 
                  and a.billdocumentid = c.DOCUMENTID 
                  and a.payperiodid = d.payperiodid 
                  and a.WORKSUBTYPEID = srv.WORKSUBTYPEID 
                  and a.ATTENDANCETODATE BETWEEN srv.EFFECTIVEFROM AND srv.EFFECTIVETO 
                  and a.WORKSUBTYPEID = st.gcmid 
                  and a.employeeid = e.employeeid 		
                  and a.worktypeid = wt.gcmid 
                  and b.DOCUMENTDETAILID = a.MMDETAILID		                
                  and b.itemid = i.Itemid 
                  and c.BIZTRANSACTIONTYPEID = bt.BIZTRANSACTIONTYPEID 
                  and c.PARTYID = p.PARTYID 	
                  and prentservicerule.PARENTSERVICERULEID = b.SERVICERULEID 
                  and srv.SERVICERULEID = w.SERVICERULEID 
                  and srv.CURRENCYID = mc.CURRENCYID 
                  and i.itemcode = wt.gcmcode 
                  and w.WAGERULEID = wv.WAGERULEID 
                  and w.SERVICERULEID = prentservicerule.SERVICERULEID 
                  and w.WORKTYPEID = a.WORKTYPEID 
                  and w.EMPLOYEEID = a.EMPLOYEEID 
                  and wv.WORKSUBTYPEID = a.WORKSUBTYPEID 
                  and wv.WORKSUBTYPEID = srv.WORKSUBTYPEID 
                  and srv.SERVICERULEVERSIONID = temp.SERVICERULEVERSIONID 		
                  and wv.EFFECTIVEFROM <= ':periodfromdate' 
				  and wv.EFFECTIVETO >= ':periodtodate' 
				  and srv.EFFECTIVEFROM <= ':periodfromdate'
			     and srv.EFFECTIVETO >= ':periodtodate' 
";

		/// <summary>
		/// Copies WORKSERVICEINVOICEPOST into the session temp table #tempinvoicepost with SELECT
		/// INTO. That statement creates the table, fails if it already exists on the same
		/// connection, and leaves a table that lasts only for that session.
		/// </summary>
		public const string GET_SERVICE_INVOICE_POST_BILL_PROJECTION_INVOICE = @"select * into #tempinvoicepost from WORKSERVICEINVOICEPOST
";

		/// <summary>
		/// Projects bill values from attendance through the matching wage version and service-rule
		/// version. WageRate passes hour, day and duty rates through and divides a monthly rate by
		/// NOOFPERIODS, or by the period's TOTALDAYS when that is 0: 3000 over 30 gives 100.00.
		/// Unit 4 is divided by 100. BillValue, rounded to 4 places, is rate times duty hours times
		/// bill days for unit 0, and rate times bill days for 1 and 3. For 2 it is rate times days
		/// divided by NOOFPERIODS or the period's inclusive day count: 3000 times 15 over 30 is
		/// 1500. Unit 4 gives a percent of WageRate times days, 5 the flat rate, and anything else
		/// 0.
		/// </summary>
		public const string GET_BILL_PROJECTION_INVOICE = @"select  
                  vwage.WAGERULEVERSIONID as WageRuleVersionId,
                  emp.EMPLOYEECODE  as EmployeeCode
                 ,emp.EMPLOYEENAME  as EmployeeName
                 ,PayWorkTypeGCM.GCMcode  as WorkTypeCode
                 ,PayWorkTypeGCM.GCMNAME  as WorkTypeName
                 ,b.DOCUMENTNUMBER  as DocumentNumber
                 ,b.DOCUMENTDATE as DocumentDate
                 ,b.PARTYREFERENCENUMBER  as PartyReferenceNumber
                 ,party.PARTYNAME as PartyName
                 ,currency.CURRENCYCODE as CurrencyCode
                 ,s.servicerulecode as ServiceRuleCode
                 ,s.servicerulename as ServiceRuleName
                 ,a.ATTENDANCEFROMDATE as FromDate
                 ,a.ATTENDANCETODATE as ToDate
                 ,(a.PRESENTDAYS+a.WEEKLYOFF) as TotalDays                
                 ,vwage.WAGERULEID as WageRuleId,
                 (a.billdays) as BillDays,    
                 case  srv.RATEUOM
                 when 0 then 'Hour'   --0 Hour
                 when 1 then 'Day'    --1 Day
                 when 2 then 'Month'  --2 Month
                 when 3 then 'Duty'   --3 Duty
                 when 4 then 'Percentage(Wage Rate)' --4 Percentage on Wage rate /
                 when 5 then 'Fixed'   --5 fixed
                 when 6 then 'Percentage(Wage Amount)'   -- 6 Percentage on Wage amount
                 end
                 as RateUOM,
                 (((cast(case  vwage.WAGEUOM
                 when 0 then vwage.WAGERATE--0- Hour
                 when 1 then vwage.WAGERATE  --1-Day 
                 when 2 then case when vwage.NOOFPERIODS =0 then vwage.WAGERATE/p .TOTALDAYS
                 else  vwage.WAGERATE/vwage.NOOFPERIODS end
                 when 3 then vwage.WAGERATE --3 Duty
                 when 4 then vwage.WAGERATE/100 --4 - Percentage on Wage Rate
                 else 0 end as numeric(18,2)
                  )))  ) as WageRate,
                 case when srv.rateuom    in (0,1,2,3,5) then srv.billrate
      	             when srv.rateuom in (4) then srv.billrate/100 * 
     	             (   -- wagerate
     	             (((cast(case  vwage.WAGEUOM
                  when 0 then vwage.WAGERATE--0- Hour
                  when 1 then vwage.WAGERATE  --1-Day 
                  when 2 then case when vwage.NOOFPERIODS =0 then vwage.WAGERATE/p .TOTALDAYS
                  else  vwage.WAGERATE/vwage.NOOFPERIODS end
                  when 3 then vwage.WAGERATE --3 Duty
                  when 4 then vwage.WAGERATE/100 --4 Percentage on Wage Rate
                  else 0 end as numeric(18,2)
                  )))  )
     	             ) 
                 end BillRate, 

                 round( 
                     case srv.rateuom   when 0 then (SRV.BILLRATE  * srv.dutyhours * a.billdays)   
                                           when 1 then (srv.billrate  * a.billdays)  
                                              when 2 then (srv.billrate  * a.billdays /  
                                                              (case srv.noofperiods when 0 then 
     							             datediff(d,p.fromdate,p.todate)+1 
                                                                                    else srv.noofperiods
                                                                                     end 
                            )  
                                           )  
                 when 3 then srv.Billrate   * a.billdays  
                                      when 4 then srv.billrate/100   * a.billdays * 
     					             ( --wagerate logic
     	             (((cast(case  vwage.WAGEUOM
                 when 0 then vwage.WAGERATE--0- Hour
                 when 1 then vwage.WAGERATE  --1-Day 
                 when 2 then case when vwage.NOOFPERIODS =0 then vwage.WAGERATE/p .TOTALDAYS
                 else vwage.WAGERATE/vwage.NOOFPERIODS end
                 when 3 then vwage.WAGERATE --3 Duty
                 when 4 then vwage.WAGERATE/100 --4  Percent
                 else 0 end as numeric(18,2)
                 )))  ) 
     					               --wagerate logic
     					             )          when 5 then srv.billrate    -- fixed amount      
                 When 6 then 0     -- Percentage(Wage Amount) 
                 else  0 end  
                   ,4)   BillValue  
                 ,party.partycode as PartyCode 
                 ,party.partyname as PartyName 
                 ,pb.partybranchcode as PartyBranchCode 
                 ,pb.partybranchname as PartyBranchName 
                 ,srv.dutyhours as DutyHours
                 ,vwage.noofperiods as NoofPeriod    
                 from  
                   TMONTHLYATTENDANCE a,
                   --#temp invpost ,
                   TMMHEAD b,
                   MPAYPERIOD p,
                   MSERVICERULEVERSION srv,
                   MGCM SubTypeGCM,
                   MEMPLOYEE emp,
                   MBIZTRANSACTIONTYPE bitype,
                   MITEM WorkTypeItem,
                   MCURRENCY currency,
                   MSERVICERULE psr,
                   MGCM PayWorkTypeGCM,
                   MPARTY party,
                   MPARTYbranch pb,
                   VWAGERULEANDDETAIL vwage,
                   MSERVICERULE s,               
                   TMMDETAIL srvd  
		             where  1 = 1
		             and a.mmdetailid  = srvd.documentdetailid
		             and srvd.documentid  = b.DOCUMENTID
		             and a.payperiodid  = p.payperiodid
		             and a.WORKSUBTYPEID  = srv.WORKSUBTYPEID 
		             and a.ATTENDANCETODATE BETWEEN srv.EFFECTIVEFROM AND srv.EFFECTIVETO
		             and a.WORKSUBTYPEID  = SubTypeGCM.gcmid
		             and a.employeeid  = emp.employeeid
		             and a.WORKTYPEID=vwage.WORKTYPEID
		             and vwage.EMPLOYEEID=a.EMPLOYEEID
		             and a.worktypeid     =  PayWorkTypeGCM.gcmid
		             and a.WORKSUBTYPEID=vwage.WORKSUBTYPEID
		             and srvd.SERVICERULEID  =psr.SERVICERULEID 
		             and b.BIZTRANSACTIONTYPEID=bitype.BIZTRANSACTIONTYPEID
		             and b.PARTYID=party.PARTYID
		             and b.PARTYbranchID=pb.PARTYbranchID
		             and vwage.EFFECTIVEFROM<= p.TODATE 
		             and vwage.EFFECTIVETO>= p.TODATE
		             and srv.CURRENCYID = currency.CURRENCYID
		             and srv.SERVICERULEID  = vwage.SERVICERULEID
		             and srv.WORKSUBTYPEID=vwage.WORKSUBTYPEID
		             and srv.SERVICERULEID=s.SERVICERULEID
		             and emp.EMPLOYEEID=vwage.EMPLOYEEID
		             and WorkTypeItem.itemcode = PayWorkTypeGCM.gcmcode
		             and s.PARENTSERVICERULEID=psr.SERVICERULEID
		             and psr.PARENTSERVICERULEID=psr.SERVICERULEID
		             and vwage.SERVICERULEID=s.SERVICERULEID
";

        /// <summary>
        /// Compares each timesheet's billed and paid days. The bill head is outer-joined, so
        /// unbilled rows keep null document columns and read 'Not Billed' from BILLDOCUMENTID -1.
        /// The pay-process row must match employee, period, work type, sub type and the exact
        /// attendance dates; with none, the status is 'Not Processed' and PayEarnings 0. Paid-day
        /// sums skip the resulting NULLs, so PaidTotalDays is NULL when no row matched. Aggregates
        /// sit beside plain columns, so the caller appends a GROUP BY. Days split into YARD, SITE
        /// and other as in the annexure reports.
        /// </summary>
        public const String GET_TIMESHEET_VSPAYBILL_DETAIL = @"select
               mp.PAYPERIODCODE as PayPeriodCode,
               p.partycode as PartyCode,
               p.PARTYNAME as PartyName,
               e.EMPLOYEECODE as EmployeeCode,
               e.EMPLOYEENAME as EmployeeName,
               pwt.GCMNAME as WorkTypeName,
               pp.FROMDATE StartDate,
               pp.TODATE   EndDate,
               ma.MONTHLYATTENDANCENUMBER  TimeSheetNumber,
               ma.ATTENDANCEFROMDATE as AttendanceFROMDATE,
               ma.ATTENDANCETODATE as AttenanceTODATE
             , sum(case when subtypegcm.GCMCODE ='YARD' then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as Yarddays
             , sum(case when subtypegcm.GCMCODE ='SITE' then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as Sitedays
             , SUM(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as OtherDays
             , sum(ma.PRESENTDAYS+ma.WEEKLYOFF) as TotalDays,
              src.CURRENCYCODE   as CurrencyCode
             , max(case when subtypegcm.GCMCODE ='YARD' then srv.BILLRATE else 0.0 end) as YardRate
             , max(case when subtypegcm.GCMCODE ='SITE' then srv.BILLRATE else 0.0 end) as SiteRate
             , max(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then srv.BILLRATE else 0.0 end) as OtherRate
             , SUM(case when subtypegcm.gcmcode='YARD' then
                 (srv.billrate  * ((ma.PRESENTDAYS+ma.WEEKLYOFF))) else 0.0 end) as YardBillValue
             , SUM(case when subtypegcm.gcmcode='SITE' then  (srv.billrate  * (ma.PRESENTDAYS+ma.WEEKLYOFF)) else 0.0 end    ) as SiteBillValue
             , SUM(  case when subtypegcm.gcmcode not in('SITE', 'YARD') then   
             (srv.billrate  * (ma.PRESENTDAYS+ma.WEEKLYOFF)) else 0.0 end) as OtherBillValue,
              max(case when isnull(payp.PAYPROCESSID ,-1) = -1 then 'Not Processed' else 'Pay Processed' end) PayProcessStatus
             , sum(case when subtypegcm.GCMCODE ='YARD' then PayP.PRESENTDAYS+payp.WEEKLYOFFDAYS  else 0.0 end) as PaidYarddays
             , sum(case when subtypegcm.GCMCODE ='SITE' then Payp.PRESENTDAYS+payp.WEEKLYOFFdays else 0.0 end) as PaidSitedays
             , SUM(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then payp.PRESENTDAYS+Payp.WEEKLYOFFdays else 0.0 end) as PaidOtherDays
             , sum(Payp.PRESENTDAYS+Payp.WEEKLYOFFdays) as PaidTotalDays,
              max(isnull(payp.TOTALEARNINGS,0) )  PayEarnings,  
              case when ma.BILLDOCUMENTID = -1 then 'Not Billed' else 'Billed' end Billedstatus,
              TMMHEAD.DOCUMENTNUMBER as DocumentNumber,
              TMMHEAD.DOCUMENTDATE as DocumentDate,
              TMMHEAD.PARTYREFERENCENUMBER  as PartyReferenceNumber,
              max(tmmhead.DOCUMENTREALISATIONVALUE) BillRealisationValue,
              max(tmmhead.BILLVALUE)  BillValue,
              max(tmmhead.DOCUMENTCOSTVALUE) CostValue    
            from  
              TMONTHLYATTENDANCE MA 
              left outer join TMMhead on (ma.billdocumentid  = TMMHEAD.DOCUMENTID)
              left outer join tpayprocess PayP  on ( payp.employeeid  = ma.employeeid
              and payp.payperiodid  = ma.payperiodid
              and payp.WORKTYPEID = ma.WORKTYPEID
              and payp.WORKSUBTYPEID = ma.WORKSUBTYPEID
              and payp.attendancefromdate = ma.attendancefromdate
              and payp.attendanceTodate = ma.attendanceTodate),
              MPAYPERIOD mp,
              MSERVICERULEVERSION srv,
              TPOSTINGPOSITION PP,
              MGCM SubTypeGCM,
              MEMPLOYEE e,
              TMMDETAIL srd,
              MCURRENCY src,
              MGCM pwt,
              MSERVICERULE ms,
              MPARTY  p
            where  1 = 1
             and ma.payperiodid = mp.payperiodid
             and ma.POSTINGPOSITIONID = pp.POSTINGPOSITIONID  
             and ma.WORKSUBTYPEID = srv.WORKSUBTYPEID
             and ma.ATTENDANCETODATE BETWEEN srv.EFFECTIVEFROM AND srv.EFFECTIVETO
             and ma.WORKSUBTYPEID = SubTypeGCM.gcmid
             and ma.employeeid = e.employeeid
             and ma.mmdetailid = srd.documentdetailid
             and ma.worktypeid = pwt.gcmid
             and ms.PARTYID = p.PARTYID
             and srv.SERVICERULEID  = srd.SERVICERULEID
             and ms.SERVICERULEID         = srv.SERVICERULEID
             and srv.CURRENCYID = src.CURRENCYID  
";

        /// <summary>
        /// Summarises the timesheet comparison per pay period and party. The text ends inside the
        /// inner query's WHERE, so the caller must append the inner GROUP BY, the closing
        /// parenthesis with alias a, and the outer GROUP BY. slno numbers rows within each bill
        /// document so a bill's header value is added once: a bill of 1000 spread over 3 employees
        /// adds 1000, not 3000. With a calculated value of 1000 and earnings of 800, CalcMargin is
        /// 200, MD is 20.00 and MU is 25.00; MU falls back to 0 when earnings are 0.
        /// </summary>
        public const String GET_SUMMARY_TIMESHEET_VSPAYBILL_REPORT = @"select
               a.Payperiodcode as PayPeriodCode,
               a.Partycode as PartyCode,
               a.partyname PartyName,
               sum(yarddays)   Yarddays,
               sum(sitedays)   Sitedays,
               sum(otherdays)   OtherDays,
               sum(totaldays)   TotalDays,
               count(distinct Employeecode) NumberOfEmployees,
               count(*) NumberOfHitches,
               sum(case when a.PayProcessStatus='Not Processed' then 1 else 0 end) PayNotProcessed,
               sum(case when a.PayProcessStatus<>'Not Processed' then 1 else 0 end) PayProcessed,
               sum(a.paidYarddays)  PaidYarddays,
               sum(a.paidSitedays)  PaidSitedays,
               sum(a.paidOtherdays)  PaidOtherDays,
               Sum(a.paidtotaldays) PaidTotalDays,
               sum(a.PayEarnings)   PayEarnings,
               sum(case when a.Billedstatus ='Billed' then 1 else 0 end) Billed,
               sum(case when a.billedStatus<>'Billed' then 1 else 0 end) NotBilled,
               sum(case when a.slno=1 then a.BillRealisationValue else 0 end) BillRealisationValue,
               sum(case when a.slno=1 then a.BillValue else 0 end) BillValue,
               sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)  CalculatedBillValue,
               sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)  - sum(a.payearnings)  CalcMargin,
               round((sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)  - sum(a.payearnings))
               /sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)*100,2)   CalcMarginPercentMD ,
               case when sum(a.payearnings) <> 0 then round((sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)  - sum(a.payearnings))
               /sum(a.payearnings)*100,2) else 0 end  CalcMarginPercentMU ,             
               sum(case when a.slno=1 then a.BillValue else 0 end) -
               sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)   DiffinBillValue
               from
               (
               SELECT
               mpayperiod.PAYPERIODCODE ,
               Mparty.partycode,
               MPARTY.PARTYNAME,
               MEMPLOYEE.EMPLOYEECODE,
               MEMPLOYEE.EMPLOYEENAME,
               PayWorkTypeGCM.GCMNAME as WORKTYPENAME,
               pp.FROMDATE Startdate,
               pp.TODATE   EndDate,
               ma.MONTHLYATTENDANCENUMBER  tsnumber,
               ma.ATTENDANCEFROMDATE as AttendanceFROMDATE,
               ma.ATTENDANCETODATE as AttenanceTODATE
              , sum(case when subtypegcm.GCMCODE ='YARD' then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as Yarddays
              , sum(case when subtypegcm.GCMCODE ='SITE' then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as Sitedays
              , SUM(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as OtherDays
              , sum(ma.PRESENTDAYS+ma.WEEKLYOFF) as TOTALDAYS,
                ServiceRuleCurrency.CURRENCYCODE   as CURRENCYCODE
              , max(case when subtypegcm.GCMCODE ='YARD' then MSERVICERULEVERSION.BILLRATE else 0.0 end) as YardRate
              , max(case when subtypegcm.GCMCODE ='SITE' then MSERVICERULEVERSION.BILLRATE else 0.0 end) as SiteRate
              , max(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then MSERVICERULEVERSION.BILLRATE else 0.0 end) as OtherRate
              , SUM(case when subtypegcm.gcmcode='YARD' then
                  (MSERVICERULEVERSION.billrate  * ((ma.PRESENTDAYS+ma.WEEKLYOFF))) else 0.0 end) as YardBillValue
              , SUM(case when subtypegcm.gcmcode='SITE' then  (MSERVICERULEVERSION.billrate  * (ma.PRESENTDAYS+ma.WEEKLYOFF)) else 0.0 end    ) as SiteBillValue
              , SUM(  case when subtypegcm.gcmcode not in('SITE', 'YARD') then 
              (MSERVICERULEVERSION.billrate  * (ma.PRESENTDAYS+ma.WEEKLYOFF)) else 0.0 end) as OthersBillValue,
               max(case when isnull(payp.PAYPROCESSID ,-1) = -1 then 'Not Processed' else 'Pay Processed' end) PayProcessStatus
              , sum(case when subtypegcm.GCMCODE ='YARD' then PayP.PRESENTDAYS+payp.WEEKLYOFFDAYS  else 0.0 end) as PaidYarddays
              , sum(case when subtypegcm.GCMCODE ='SITE' then Payp.PRESENTDAYS+payp.WEEKLYOFFdays else 0.0 end) as PaidSitedays
              , SUM(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then payp.PRESENTDAYS+Payp.WEEKLYOFFdays else 0.0 end) as PaidOtherDays
              , sum(Payp.PRESENTDAYS+Payp.WEEKLYOFFdays) as PaidTOTALDAYS,  
              max(isnull(payp.TOTALEARNINGS,0) )  PayEarnings,  
              case when ma.BILLDOCUMENTID = -1 then 'Not Billed' else 'Billed' end Billedstatus,
              ma.BILLDOCUMENTID ,
              row_number() over (partition by ma.billdocumentid order by ma.Employeeid) slno,
               TMMHEAD.DOCUMENTNUMBER,
               TMMHEAD.DOCUMENTDATE as DocumentDate,
               TMMHEAD.PARTYREFERENCENUMBER  as PARTYREFERENCENUMBER,
               max(tmmhead.DOCUMENTREALISATIONVALUE) BillRealisationValue,
               max(tmmhead.BILLVALUE)  BillValue,
               max(tmmhead.DOCUMENTCOSTVALUE) CostValue     
             FROM  
                    TMONTHLYATTENDANCE MA  
               left outer join TMMhead on (ma.billdocumentid  = TMMHEAD.DOCUMENTID)
               left outer join tpayprocess PayP  on ( payp.employeeid  = ma.employeeid
             and payp.payperiodid  = ma.payperiodid
             and payp.WORKTYPEID = ma.WORKTYPEID
             and payp.WORKSUBTYPEID = ma.WORKSUBTYPEID
             and payp.attendancefromdate = ma.attendancefromdate
             and payp.attendanceTodate = ma.attendanceTodate),
               MPAYPERIOD,
               MSERVICERULEVERSION,
               TPOSTINGPOSITION PP,
               MGCM SubTypeGCM,
               MEMPLOYEE,
               TMMDETAIL ServiceRuleDetail,
               MCURRENCY ServiceRuleCurrency,
               MGCM PayWorkTypeGCM,
               MSERVICERULE ,
               MPARTY  
             WHERE  1 = 1
              and ma.payperiodid = MPAYPERIOD.payperiodid
              and ma.POSTINGPOSITIONID = pp.POSTINGPOSITIONID  
              and ma.WORKSUBTYPEID = MSERVICERULEVERSION.WORKSUBTYPEID
              and ma.ATTENDANCETODATE BETWEEN MSERVICERULEVERSION.EFFECTIVEFROM AND
              MSERVICERULEVERSION.EFFECTIVETO
              and ma.WORKSUBTYPEID = SubTypeGCM.gcmid
              and ma.employeeid = MEMPLOYEE.employeeid
              and ma.mmdetailid = ServiceRuleDetail.documentdetailid
              and ma.worktypeid = PayWorkTypeGCM.gcmid
              and MSERVICERUle.PARTYID = MPARTY.PARTYID
              and MSERVICERULEVERSION.SERVICERULEID  = ServiceRuleDetail.SERVICERULEID
              and MSERVICERULE.SERVICERULEID         = MSERVICERULEVERSION.SERVICERULEID
              and MSERVICERULEVERSION.CURRENCYID = ServiceRuleCurrency.CURRENCYID  
";

        /// <summary>
        /// Returns wage rates under the given service rule when that rule or its wage rule uses -1
        /// for party, branch or employee. Only service and wage versions both in force when the
        /// statement runs count. The value is WAGERATE despite its alias. The service version acts
        /// only as a filter, so each current wage rate repeats once per current service version. No
        /// row means no such rule applies now.
        /// </summary>
        public const String CHECK_COMMON_RULE_FOR_SERVICERULE = @"SELECT d.WAGERATE as TempServiceRuleVersionBillRate        
                FROM   MSERVICERULE a,
                       MWAGERULE b,
                       MSERVICERULEVERSION c,
                       MWAGERULEVERSION d
                WHERE  a.SERVICERULEID = b.SERVICERULEID
                       AND ( a.PARTYID = -1
                              OR a.PARTYBRANCHID = -1
                              OR b.EMPLOYEEID = -1 )
                       AND a.SERVICERULEID = :serviceruleid
                       AND a.SERVICERULEID = c.SERVICERULEID
                       AND c.EFFECTIVEFROM <= Getdate()
                       AND c.EFFECTIVETO >= Getdate() 
                       AND b.WAGERULEID = d.WAGERULEID
        	           AND d.EFFECTIVEFROM <= Getdate()
                       AND d.EFFECTIVETO >= Getdate()
";
        /// <summary>
        /// Builds the session table #stemp from claims billed on the given documents, one row per
        /// claim detail. It is the first step of the bill-claim report. Only invoice lines whose
        /// item code has no GCM row of that code are used, which the left join plus the IS NULL
        /// test picks out. Quantity becomes both TotalDays and BillDays, and the claim amount
        /// becomes BillValue. :documentid sits inside IN (...), so a comma list of ids fits. SELECT
        /// INTO fails if #stemp already exists in the session.
        /// </summary>
        public const string GET_INVOICE_WITH_BILLCLAIM_TEMP_REPORT = @"
Select
 party.PartyCode,
  Party.PartyName,
  pb.PARTYBRANCHCODE,
  Pb.PartyBranchName,
  mmhead.documentid,
  mmhead.DocumentNumber,
  mmhead.DocumentDate ,
  mmhead.PartyReferenceNumber,
  claim.ClaimNumber SONumber,
  claim.CLAIMDATE SODate,
 
  BillSR.ServiceRuleId ,
  BillSR.ServiceRuleCode ,
  BillSR.ServiceRuleName ,
  a.ProductDescription ,
  '' WorkTypeCode ,
 '' WorkTypeName,
activity.activityCode  SubTypeCode,
 activity.activityName SubTypeName ,
  -1 CServiceRuleid ,
  'NONE' CserviceRuleCode ,
  'NONE' CserviceRuleName ,
Emp.EmployeeId  EmployeeId ,
Emp.EmployeeCode EmployeeCode,
 Emp.EmployeeName  EmployeeName,
  -1  WageRuleId ,
  payperiod.FROMDATE FromDate ,
  payperiod.ToDate ToDate ,
  claimdtl.QUANTITY TotalDays ,
   claimdtl.RATE   BillRate ,
 cu.currencycode as CurrencyCode,
                  cu.currencysymbol as CurrencySymbol,
   claimdtl.CLAIMAMOUNT  BillValue ,
  claimdtl.QUANTITY  BillDays ,
  'Day' RateUOM,
  0 WageRate ,
  0  BillRateValue ,
   claim.APPROVEDTOTAL PayRollvalue
 --drop table stemp
 into #stemp
 from
  Tmmdetail a,
  mitem b
  left outer join MGCM c on(b.ItemCode=c.GCMCODE),
  Tmmhead mmhead,
  MParty party,MBIZTRANSACTIONTYPE mbt , 
  Mpartybranch pb,
  MSERVICERULE BillSR,
  TCLAIM claim,
  Memployee Emp,
  Mpayperiod  payperiod,
  Mcurrency cu,
  Tclaimdetail claimdtl,
  mactivity activity
 where 1=1

  and a.Itemid=b.itemid
                    and a.Documentid=mmhead.documentid
                    and mmhead.partyid=party.partyid
                    and mmhead.PARTYBRANCHID=pb.PARTYBRANCHID
                     and c.GCMCODE is null
                     and a.serviceruleid=BillSR.serviceruleid
                     and a.documentid=claim.BILLDOCUMENTID
                     and claim.Employeeid=Emp.employeeid
                     and claim.POSTEDPAYPERIODID=payperiod.PAYPERIODID
                   and mmhead.currencyid=cu.currencyid
                   and claim.claimid=claimdtl.claimid
 and mmhead.BIZTRANSACTIONTYPEID =mbt.BIZTRANSACTIONTYPEID 
and mmhead.documentid in (:documentid)
                   and claimdtl.CLAIMHEADID=activity.ACTIVITYID
";

        /// <summary>
        /// Copies into the session table #tmonthlyattendance every attendance row whose pay period
        /// lies wholly inside the quoted bounds. The next step can then change billing ids without
        /// touching TMONTHLYATTENDANCE itself. It must run on the same connection before the update
        /// and the report, while the table does not yet exist.
        /// </summary>
        public const string GET_INVOICE_WITH_BILLCLAIM_REPORT_TEMP2 = @"  select a.* into #tmonthlyattendance from tmonthlyattendance a,MPAYPERIOD b where a. PAYPERIODID =b.PAYPERIODID  and b.fromdate>=':periodfromdate' and b.todate<=':periodtodate'
";

        /// <summary>
        /// Sets the bill document on copied attendance of employees found in #stemp, but only on
        /// rows still at -1. It also skips any employee whose copied rows, in periods covering the
        /// whole range, include one already billed; such an employee keeps all rows at -1. Here
        /// :documentid is assigned rather than listed, so it must hold a single id. The update
        /// needs both temp tables from the earlier steps.
        /// </summary>
        public const string GET_INVOICE_WITH_BILLCLAIM_REPORT_TEMP3 = @"update  #tmonthlyattendance 
   set
   BILLDOCUMENTID =:documentid

   from

#stemp aa
   outer apply(Select Count(*) FinalCount from #tmonthlyattendance bb,Mpayperiod cc where aa.Employeeid=bb.Employeeid 
   and  cc.Fromdate<=':periodfromdate'  and cc.todate>=':periodtodate' and bb.PAYPERIODID= cc.PAYPERIODID and bb.BILLDOCUMENTID<>-1)bb

   where 1=1
   and #tmonthlyattendance.EMPLOYEEID=aa.EmployeeId
   and #tmonthlyattendance.BILLDOCUMENTID=-1
   and isnull(bb.FinalCount,0)=0
";

        /// <summary>
        /// Links each pay-process row to the copied attendance by payprocessid, and through that
        /// row's bill id to the invoice head, so the ids set earlier decide which rows reach the
        /// given documents. Days split into SITE and YARD priced at the rule's SITERATE and
        /// YARDRATE. For rate units other than 0 and 1 the rate is prorated: 3000 over a 30-day
        /// period for 10 site days gives 1000. BillAmount adds the #stemp claim value or 0, and
        /// ClaimBillValue multiplies it by 3.75. FromDate and ToDate clip the posting range to the
        /// pay period. The caller appends GROUP BY.
        /// </summary>
        public const String GET_INVOICE_WITH_BILLCLAIM_REPORT = @"
select   
srp.partyname as PartyName,
SRWorkType.gcmname  as WorkTypeName,
case when emp.TEMPORARYCARDNUMBER ='0' then emp.employeecode 
      when emp.TEMPORARYCARDNUMBER =' ' then emp.employeecode 
when emp.TEMPORARYCARDNUMBER ='' then emp.employeecode 
when emp.TEMPORARYCARDNUMBER ='NONE' then emp.employeecode else emp.TEMPORARYCARDNUMBER  end as EmployeeCode,

emp.employeename  as EmployeeName,
mmdetail.PRODUCTDESCRIPTION as ProductDescription,
case when srvb.RATEUOM =0 then 'Hour'     when srvb.RATEUOM =1  then 'Day'	 when srvb.RATEUOM =2  then 'Month' else '' end   as RateUOM,
sra.AllocationName as AllocationName,
mmhead.documentnumber  as DocumentNumber
, sum(cast(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end  as numeric(18,2)) ) as Sitedays
, sum((cast(VReconServiceRuleCost.SITERATE   as numeric(18,2) ))) as SiteRate
, sum(cast(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end  as numeric(18,2) ) ) as Yarddays
, sum((cast( VReconServiceRuleCost.YARDRATE as numeric(18,2) ))) as YardRate
, sum(pr.PRESENTDAYS) as TotalDays
, sum(cast(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end  as numeric(18,2)) * cast(VReconServiceRuleCost.SITERATE   as numeric(18,2) )) as SiteBillValue
, sum(cast(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end  as numeric(18,2)) * cast(VReconServiceRuleCost.YardRate   as numeric(18,2) )) as YardBillValue
, sum((cast (case when srvb.RATEUOM not in (0,1) then 
(
(VReconServiceRuleCost.SITERATE )/
(payperiod.TOTALDAYS)*
(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end )
) +
(
(VReconServiceRuleCost.YARDRATE )/
(payperiod.TOTALDAYS)*
(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end )
)

else 
(VReconServiceRuleCost.SITERATE ) *(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end )
+(VReconServiceRuleCost.YARDRATE ) *(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end )
end 
as numeric(18,2)
)  )  ) as BillValue
,replace(replace (currency.currencycode,',','#@'),'""',' Inch')  as CurrencyCode,

isnull(stemp.billvalue,0)+
sum((cast (case when srvb.RATEUOM not in (0,1) then 
(
(VReconServiceRuleCost.SITERATE )/
(payperiod.TOTALDAYS)*
(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end )
) +
(
(VReconServiceRuleCost.YARDRATE )/
(payperiod.TOTALDAYS)*
(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end )
)

else 
(VReconServiceRuleCost.SITERATE ) *(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end )
+(VReconServiceRuleCost.YARDRATE ) *(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end )
end 
as numeric(18,2)
)  )  ) as BillAmount,
desg.gcmname as WorkTypeName,
stemp.subtypecode as ClaimSubTypeCode,
stemp.subtypename as ClaimSubTypeName,
stemp.totaldays as ClaimTotalDays,
stemp.billrate as ClaimBillRate,
stemp.billvalue as USDValue,
stemp.billvalue*3.75 as ClaimBillValue,
stemp.billdays as ClaimBillDays,
case when  postpos.FROMDATE>= payperiod.FROMDATE  then  postpos.FROMDATE else  payperiod.FROMDATE end FromDate,
case when  postpos.TODATE>= payperiod.TODATE  then  payperiod.TODATE else  postpos.TODATE end ToDate
from   
               TPAYPROCESS pr
               outer apply (select top(1)* from  TPOSTINGPOSITION postpos where pr.EMPLOYEEID=postpos.EMPLOYEEID and pr.MMDETAILID=postpos.MMDETAILID and postpos.FROMDATE<=':periodtodate'  and postpos.TODATE>=':periodfromdate'  )postpos,
			   MEMPLOYEE emp
			   left outer join #stemp stemp on (stemp.employeeid=emp.employeeid),
			   MSERVICERULE srr,
			   MSERVICERULEVERSION srvb,
			   MPARTY srp,
			   MALLOCATION sra,
			   MPAYPERIOD payperiod,
			   TMMDETAIL mmdetail,
			   MGCM SRWorkType,
			   TMMHEAD mmhead,
			   MGCM ReconSubType,
			   VserviceruleversionSiteWage  VReconServiceRuleCost,
			   MORGANIZATIONUNIT ReconOU,
			   MCURRENCY currency,
			   VExchangeDetail excurr,
			   #tmonthlyattendance BillAttendance , MBIZTRANSACTIONTYPE mbt  ,mgcm desg
        where  1 = 1  
         -- and pr.RULEID <>-1
 and pr.employeeid=emp.employeeid
 and pr.ruleid=srr.serviceruleid
 and pr.payperiodid=payperiod.payperiodid
 and pr.mmdetailid=mmdetail.documentdetailid
 and pr.WORKTYPEID=SRWorkType.gcmid
 and pr.WORKSUBTYPEID=ReconSubType.gcmid
 and VReconServiceRuleCost.EFFECTIVEFROM  <= pr.ATTENDANCEToDATE   
 and VReconServiceRuleCost.EFFECTIVETO  >= pr.ATTENDANCEToDATE
 and pr.ouid=ReconOU.ouid
 and pr.payprocessid=BillAttendance.monthlyattendanceid
 and srr.serviceruleid=srvb.serviceruleid 
 and srvb.WORKSUBTYPEID =pr.WORKSUBTYPEID 
 and  srvb.EFFECTIVEFROM  <= pr.ATTENDANCEToDATE 
 and srvb.EFFECTIVETO  >= pr.ATTENDANCEToDATE
 and srr.partyid=srp.partyid
 and srr.serviceruleid=VReconServiceRuleCost.serviceruleid
 and sra.allocationid=mmdetail.allocationid
 and mmhead.documentid=BillAttendance.BillDocumentId
 and ReconOU.currencyid=currency.currencyid
 and  ReconOU.currencyid=excurr.basecurrencyid 
 and mmhead.BIZTRANSACTIONTYPEID =mbt.BIZTRANSACTIONTYPEID 
and emp.designationid=desg.gcmid
and mmhead.documentid in (:documentid)
 and excurr.CURRENCYID=-1799999974 
 and excurr.Fromdate  <= pr.ATTENDANCEToDATE 
 and excurr.todate  >= pr.ATTENDANCEToDATE


";

        /// <summary>
        /// Counts service-rule versions whose sub type is set up in MOULEVELSETTING for the given
        /// organisation unit. Passing -1 as :worktypeid makes -1=-1 true and lifts the work-type
        /// limit, so both :worktypeid tokens need the same value. A zero count means no rule
        /// version fits.
        /// </summary>
        public const String CHECK_SERVICE_RULE_FOR_GIVEN_EMPLOYEE_IN_SERVICE_ATTENDANCE = @"select 
               COUNT(*) 
               from  
               MSERVICERULE a , MSERVICERULEVERSION b,MOULEVELSETTING c
               where 1=1
               and a.SERVICERULEID=b.SERVICERULEID
               and (a.workTypeid=:worktypeid or -1=:worktypeid)
               and c.OUID=:ouid and b.WORKSUBTYPEID= C.WORKSUBTYPEID
";
        /// <summary>
        /// Counts posting positions for an employee and work type, where -1 in either token turns
        /// that filter off; with both at -1, it counts every posting.
        /// </summary>
        public const String CHECK_POSTINGPOSITION_FOR_GIVEN_EMPLOYEE_IN_SERVICE_ATTENDANCE = @"select 
               COUNT(*) 
               from  
               TPOSTINGPOSITION a
               where 1=1
               and (a.Employeeid=:employeeid or  -1=:employeeid)
               and  (a.workTypeid=:worktypeid or  -1=:worktypeid)
";
        /// <summary>
        /// Counts wage-rule versions under service rules for the work type whose sub type is set
        /// for the organisation unit. A wage rule with EmployeeId -1 counts for every employee, so
        /// a non-zero result can come from such a rule alone. A :worktypeid of -1 drops the
        /// work-type test.
        /// </summary>
        public const String CHECK_WAHGERULE_FOR_GIVEN_EMPLOYEE_IN_SERVICE_ATTENDANCE = @"SELECT COUNT(*)
            FROM   MSERVICERULE a,
                   MWAGERULE b,
                   MWAGERULEVERSION c,MOULEVELSETTING d
            WHERE  a.SERVICERULEID = b.SERVICERULEID
                   AND b.WAGERULEID = c.WAGERULEID
                   and (b.EmployeeId=-1 or b.Employeeid=:employeeid) 
                   and  (a.workTypeid=:worktypeid or -1=:worktypeid) 
                   and d.OUID=:ouid and c.WORKSUBTYPEID= d.WORKSUBTYPEID 
";
        /// <summary>
        /// Counts service rules already defined for the same party, branch and work type; a result
        /// above zero means that combination exists. COUNT on the id column skips NULL ids.
        /// </summary>
        public const String FIND_RECORD_IN_SERVICERULE = @"select COUNT(Serviceruleid) from MSERVICERULE where PARTYID = :partyid and PARTYBRANCHID = :partybranchid and WORKTYPEID = :worktypeid";

        #endregion
    }
}

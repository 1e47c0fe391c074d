/*
 * Builds SQL Server query text for service-rule picklists and for wage-rule register, invoice
 * annexure, min/max rate and timesheet versus pay/bill reports, then runs it through a
 * GenericNhibernateLazyLoadingFrameDAL session opened for the login. Most public Get methods read
 * filter values from the CriteriaDTO's section and attribute lists, choose a query text by report
 * type, and pass it twice through a matching Apply method. The first pass uses the request
 * criteria and the second uses LoginDTO.UserCriteriaDTO, and both map filter names to column
 * aliases through ApplyCriteria. Placeholders are then replaced, the query runs paged or as a
 * count, and failures roll the session back and rethrow. Some reports splice addon columns, listed
 * in MADDONFIELDS, into their JSON rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Evrenia.FrameworkDAL.CustomCode.GenericClass;

using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;

using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;

using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.DBObject;
using Evrenia.PayrollDAL.DTO.ServiceRule;
using Evrenia.FrameworkDAL.CustomCode.DBLevelSetting;
using Evrenia.FrameworkDAL.DTO.DBLevelSetting;

namespace Evrenia.PayrollDAL.CustomeCode.ServiceRule
{
    /// <summary>
    /// Holds no fields, so calls share no state and each method creates its helpers locally. The
    /// private addon helpers run on the session handed in by their caller and leave commit and
    /// rollback to it.
    /// </summary>
    public class ServiceRuleDAL : IServiceRuleDAL
    {
        /// <summary>
        /// Returns one page of service rules (Id, Code, Name) for a picklist. It reads code, name,
        /// mmdetailid, item.id and showparentservicerule from every section and uses them to choose
        /// between a plain and a joined query. It then applies both criteria sets, appends the
        /// parent-only and text-search clauses, and returns the ExceuteSelectQueryEnum result after
        /// Commit. FirstNumber and MaxResult are passed straight through as the paging arguments.
        /// </summary>
        public IEnumerable<ServiceRulePicklistDTO> GetServiceRulePicklistSQL(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Stays null until the session is opened, so a failure while reading criteria reaches
            // the catch block with nothing to roll back.
            IGenericLazyLoadingFrameDAL Generic = null;

            try
            {
                #region

                // The defaults mean "not given". Empty code and name add no search clause,
                // MMDetailId 0 and ItemId -1 keep the plain query, and ShowParentServiceRule 1
                // keeps child rules in the list.
                String ServiceRulecode = "";
                String ServiceRulename = "";
                Int32 MMDetailId = 0;
                Int32 ItemId = -1;
                Int32 ShowParentServiceRule = 1;



                // A null CriteriaDTO skips parsing and keeps every default. A non-null one needs
                // non-null section and attribute lists, since Count is read on each of them.
                if (CriteriaDTO != null)
                {
                    // Every section and every attribute is scanned. When a field name repeats, the
                    // last value read wins: code 'A' followed by code 'B' leaves ServiceRulecode =
                    // 'B'.
                    for (int k = 0; k < CriteriaDTO.SectionCriteriaList.Count; k++)
                    {
                        for (int i = 0; i < CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList.Count; i++)
                        {
                            // Field names are lowered before comparison, so 'Code' and 'CODE' both
                            // match. A null FieldName throws NullReferenceException here.
                            if (CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldName.ToLower() == "code")
                            {
                                // Convert.ToString turns a null FieldValue into an empty string,
                                // which counts as "not given" for the search clauses.
                                ServiceRulecode = Convert.ToString(CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldValue);

                            }
                            else if (CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldName.ToLower() == "name")
                            {

                                ServiceRulename = Convert.ToString(CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldValue);

                            }
                            else if (CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldName.ToLower() == "mmdetailid")
                            {
                                // Convert.ToInt32 gives 0 for a null value and throws
                                // FormatException for text such as 'abc'. The throw happens before
                                // the session exists.
                                MMDetailId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldValue);

                            }
                            else if (CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldName.ToLower() == "item.id")
                            {
                                // Any item.id other than -1 switches to the joined query below;
                                // for example, item.id = 42 gives ItemId 42.
                                ItemId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldValue);

                            }
                            else if (CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldName.ToLower() == "showparentservicerule")
                            {
                                // Only the value 0 changes the query, limiting it to rules that
                                // are their own parent. Any other number keeps every rule.
                                ShowParentServiceRule = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldValue);

                            }
                        }
                    }
                }
                #endregion

                // The session is created only after the criteria have been parsed.
                // ExceuteSelectQueryEnum, Commit and Rollback all go through it.
                Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                String Hql = "";
                // Base text lists all service rules. It ends with "where 1=1" so every later
                // clause can start with AND.
                Hql = "select a.serviceruleid as Id,"
                        + "a.SERVICERULECODE as Code,"
                        + "a.SERVICERULENAME as Name from mservicerule a where 1=1 ";

                // The joined form links each rule to MITEM where the work type's GCM code equals
                // the item code. ApplyServiceRulePicklistSQL maps Item.Id to it.ITEMID, and the
                // alias it exists only in this form, so any Item.Id filter needs it. MMDetailId =
                // -1 also selects it, so mmdetailid -1 without item.id still joins.
                if (MMDetailId == -1 || ItemId != -1)
                {
                    Hql = "Select "
                        + " a.SERVICERULEID as Id,"
                        + " a.SERVICERULECODE as Code,"
                        + " a.SERVICERULENAME as Name"
                        + " from "
                        + " MSERVICERULE a,MGCM b,MITEM it"
                        + " where"
                        + " 1=1"
                        + " and a.WORKTYPEID=b.GCMID"
                        + " and b.GCMCODE=it.ITEMCODE"
                        +"\r\n";
                }

                // Criteria are applied twice, first the request's own and then
                // LoginDTO.UserCriteriaDTO, both through the same name-to-column table. LoginDTO
                // must be non-null here because its UserCriteriaDTO is read.
                Hql = ApplyServiceRulePicklistSQL(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyServiceRulePicklistSQL(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Rules whose SERVICERULEID equals their PARENTSERVICERULEID are the top-level
                // ones, and the value 0 keeps only those.
                if (ShowParentServiceRule == 0)
                {
                    Hql = Hql + " AND a.SERVICERULEID=a.PARENTSERVICERULEID ";
                }

                // With both code and name given, a row matches when its code contains the code
                // text or its name contains the name text. Single quotes are doubled, so ab'c
                // becomes ab''c and stays inside the quoted literal.
                if (ServiceRulecode != "" && ServiceRulename != "")
                {
                    Hql = Hql + " AND (a.SERVICERULECODE like '%" + ServiceRulecode.Replace("'", "''") + "%'" +
                                " or a.SERVICERULENAME like '%" + ServiceRulename.Replace("'", "''") + "%')";
                }
                else if (ServiceRulecode == "" && ServiceRulename != "")
                {
                    // With only a name given, that one text is searched in both columns, so name
                    // 'PUMP' matches rows whose code or name contains PUMP. A code given alone
                    // adds no search clause in this method.
                    Hql = Hql + " AND (a.SERVICERULECODE like '%" + ServiceRulename.Replace("'", "''") + "%'" +
                               " or a.SERVICERULENAME like '%" + ServiceRulename.Replace("'", "''") + "%')";
                }

                // Runs the assembled text with FirstNumber and MaxResult as the paging arguments.
                // The SELECT aliases Id, Code and Name are the names the rows come back under.
                IEnumerable<ServiceRulePicklistDTO> entity = Generic.ExceuteSelectQueryEnum<ServiceRulePicklistDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                // On success Commit runs before the result is returned. The catch block rolls back
                // instead.
                Generic.Commit();
                return entity;
            }
            catch (Exception ex)
            {
                // Rollback is attempted only when the session was opened, and the original
                // exception is then rethrown.
                if (Generic != null)
                    Generic.Rollback();
                throw ex;
            }
            finally
            {
                Generic = null;
            }
        }
        /// <summary>
        /// Adds conditions for the picklist's mappable filters by handing ApplyCriteria a table
        /// that pairs each criterion name with a column. With a null CriteriaDTO the text is
        /// returned unchanged, so the second pass with UserCriteriaDTO costs nothing when the login
        /// has no criteria.
        /// </summary>
        private String ApplyServiceRulePicklistSQL(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {

                    // Left entry is the criterion field name, right entry the column in the
                    // picklist SQL. PartyId and PartyBranchParty.Id both target the rule's party
                    // column, and PartyBranchId and inspectiontype both target its branch column.
                    // Item.Id uses the alias it, which only the joined query defines.
                    String[,] Arr = {
                                        { "PartyId"					,"a.PARTYID" },
                                        { "PartyBranchParty.Id"					,"a.PartyId" },
                                        { "PartyBranchId"			    ,"a.PARTYBRANCHID"},
                                        { "inspectiontype"			    ,"a.PARTYBRANCHID"},
                                        { "WorkTypeId"				,"a.WORKTYPEID" },
                                        { "Status"					,"a.STATUS" },
                                        { "MMDetailId"			    ,"a.MMDETAILID" },
                                        { "Item.Id"			        ,"it.ITEMID" },
                                        { "Id"						,"a.SERVICERULEID" },
                                    };

                    // ApplyCriteria gets the table together with the LoginDTO and returns the
                    // extended text. Any exception is rethrown to the caller, whose catch block
                    // rolls back.
                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }

        /// <summary>
        /// Builds one of four wage-rule register reports, chosen by the reporttype criterion, and
        /// returns it as a JSON string. When Count is true it returns the row count as a string
        /// instead. Types 0 and 1 merge employee addon columns into each row when addon fields are
        /// defined, and type 2 merges wage-rule-version addon columns through
        /// GetAddonforWageRuleRegister. Any other type is serialized as read.
        /// </summary>
        public String GetServiceWageRuleRegisterReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            // Used below for placeholder substitution, JSON serialization and JSON
            // deserialization.
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL Generic = null;
            try
            {
                #region
                String Hql = "";
                String PayConfigId = "";
                // ReportType defaults to the text '0', so a request without reporttype gets the
                // register joined to TPAYPROCESS and must then supply payconfigid.
                String ReportType = "0";
                String DepCode = "";
                String EmployeeId = "";
                if (CriteriaDTO != null)
                {
                    // Only the first section is read, so SectionCriteriaList must hold at least
                    // one entry or the index throws before the session is opened.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                     
                        // The checks are independent ifs, so each attribute is tested against all
                        // four names, and a repeated name keeps its last value.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payconfigid".ToLower())
                        {
                            PayConfigId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "reporttype".ToLower())
                        {
                            ReportType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "depcode".ToLower())
                        {
                            DepCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                        {
                            EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                    // Both values are cut down to digits, commas, minus signs and spaces because
                    // they are later placed into SQL text. For example, '12, 15;x' becomes '12,
                    // 15'.
                    PayConfigId = NumericList(PayConfigId);
                    EmployeeId = NumericList(EmployeeId);
                }


                // Opened before the type checks, so the NotFoundException for a missing
                // payconfigid goes through the catch block and triggers a rollback.
                Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // ReportType is compared as text. '0', '1' and '2' pick their branches, and any
                // other text such as '3' or '01' falls to the last branch.
                if (ReportType == "0")
                {
                    // Type 0 requires a pay configuration. A value made only of stripped
                    // characters, such as 'abc', becomes '' and fails this check too.
                    if (PayConfigId == "")
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0171);
                    }

                    // Register joined to pay-process rows, giving one row per combination of wage
                    // rule, wage rule version and TPAYPROCESS entry, with pay period, pay group,
                    // organization unit and sub-type details. All joins are inner, so a wage rule
                    // without a matching pay-process row, pay period or sub-type does not appear.
                    Hql = "select "
                        + "a.WAGERULEID as WageRuleId,"
                        + "a.SERVICERULEID as ServiceRuleId,           "
                        + "a.EMPLOYEEID AS EmployeeId,"
                        + "e.EMPLOYEECODE as EmployeeCode,"
                        + "e.EMPLOYEENAME as EmployeeName,"
                        +"ou.ORGANIZATIONUNITNAME as ClientName,\r\n"
                        +"ou.ORGANIZATIONUNITCode as ClientCode,\r\n"
                        + "g.PAYGROUPNAME as PayGroupName,"
                        +"g.PAYGROUPcode  as PayGroupCode,\r\n"
                        + ""
                        + "e.DATEOFJOINING as DOJ,"
                        + "c.EFFECTIVEFROM as EffectiveFrom,"
                        + "c.EFFECTIVETO as EffectiveTo,"
                        + "d.FROMDATE as FromDate,"
                        + "d.TODATE as ToDate,"
                        + "d.PAYPERIODNAME as PayPeriodName,"
                        + "p.NETSALARY as NetSalary,"
                        + "p.TOTALEARNINGS as TotalEarnings,"
                        + "s.GCMCODE as SubTypeCode,"
                        + "s.GCMNAME as SubTypeName,"
                        + "c.wageRate as Rate,"
                        + "a.REMARKS  as Remarks"

                        + ""

                        + " from "
                        +"\r\n                MWAGERULE a,\r\n                MSERVICERULE b,\r\n                mwageruleversion c,\r\n                MEMPLOYEE e,\r\n                TPAYPROCESS p,MPAYPERIOD d,MPAYGROUP g,MORGANIZATIONUNIT ou,MGCM  s\r\n            "
                        +"where 1=1\r\n                and a.SERVICERULEID =b.SERVICERULEID \r\n                and a.WAGERULEID =c.WAGERULEID\r\n                and a.WAGERULEID =p.WAGERULEID\r\n                and a.EMPLOYEEID =e.EMPLOYEEID \r\n                and e.EMPLOYEEID =p.EMPLOYEEID \r\n                and p.PAYPERIODID =d.PAYPERIODID \r\n                and e.PAYGROUPID =g.PAYGROUPID \r\n                and c.WORKSUBTYPEID =s.gcmid\r\n                and e.WORKOUID =ou.OUID \r\n"

                        + "";

                    // Filters come from ApplyServiceWageRuleRegisterReport, whose aliases d, p, e
                    // and g exist in this text. The second call adds the login's own criteria.
                    Hql = ApplyServiceWageRuleRegisterReport(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyServiceWageRuleRegisterReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                }
                else if (ReportType == "1")
                {
                    // Current-state register. tp keeps only postings whose FROMDATE to TODATE
                    // range contains GETDATE(), and the outer apply b keeps only
                    // VWAGERULEANDDETAIL rows effective today, so results change from day to day.
                    // Because WHERE requires b.wageruleversionid = w.wageruleversionid, a wage
                    // rule with no version effective today is left out. Codes become labels:
                    // POSTINGSTATUS 2 gives InProgress and PAYMODE 2 gives Bank. Values outside
                    // the listed codes give an empty string.
                    Hql = "select\r\n                a.WAGERULEID as WageRuleId,\r\n                a.REMARKS as Remarks,\r\n                c.employeeid as EmployeeId,\r\n                c.EMPLOYEECODE as EmployeeCode,\r\n                c.EMPLOYEENAME as EmployeeName,\r\n                c.DATEOFJOINING AS DOJ,\r\n               '' as DepartmentCode,\r\n                s.GCMCODE as WorkTypeCode,\r\n                s.GCMNAME as WorkTypeName,\r\n                case when tp.POSTINGSTATUS=0 then 'planned'\r\n                     when tp.POSTINGSTATUS=1 then 'Approved'  \r\n                     when tp.POSTINGSTATUS=2 then 'InProgress'  \r\n                     when tp.POSTINGSTATUS=3 then 'Closed'\r\n                     else '' end PostingStatus,              \r\n                b.EFFECTIVEFROM as EffectiveFrom,\r\n                b.EFFECTIVETO as EffectiveTo,\r\n                cu.CURRENCYCODE as CurrencyCode,\r\n                th.DOCUMENTNUMBER as DocumentNumber,\r\n                th.REFERENCENUMBER as ReferenceNumber,\r\n                th.PARTYREFERENCENUMBER as PartyreferenceNumber,\r\n                n.GCMNAME as Nationality,\r\n                case when  c.PAYMODE =0 then 'Cash'\r\n                  when  c.PAYMODE =1 then 'Cheque'  \r\n                  when  c.PAYMODE =2 then 'Bank' else '' end as Paymode,\r\n                p.PAYGROUPNAME as PayGroupName,\r\n                ou.ORGANIZATIONUNITCODE as ClientCode,\r\n                ou.ORGANIZATIONUNITNAME as ClientName,\r\n                t.GCMCODE as SubTypeCode,\r\n                t.GCMNAME as SubTypeName,\r\n                dp.departmentName as DepartmentName,\r\n                lc.locationcode as LocationCode,\r\n                lc.locationName as LocationName,\r\n                mp.partyname as PartyName,\r\n                mpb.partybranchname as PartyBranchName,\r\n                tmp.PARTYNAME as HeadPartyName,\r\n                i.ITEMCODE as RoleCode,\r\n                i.ITEMNAME as RoleName,\r\n                country.COUNTRYNAME as CountryName,\r\n                ms.servicerulecode as ServiceRuleCode,\r\n                ms.servicerulename as ServiceRuleName,\r\n                case when b.wageuom=0 then 'Hour'\r\n                when b.wageuom=1 then 'Days'\r\n                when b.wageuom=2 then 'Month'\r\n                when b.wageuom=3 then 'Duty'\r\n                else '' End as RateType,\r\n                b.WAGERATE as Rate,\r\n                allc.allocationname as Project ,\r\n                '' as RateCategory,\r\n                '' as Training\r\n                ,w.wageruleversionid as WageRuleVersionId\r\n                from\r\n                 mwagerule a\r\n                 left outer join MSERVICERULE ms on (ms.SERVICERULEID =a.SERVICERULEID )\r\n                 left outer join tpostingposition tp on (tp.employeeid=a.employeeid and tp.FROMDATE<=GETDATE() and tp.TODATE>=GETDATE())\r\n                 left outer join tmmdetail td on (td.documentdetailid=tp.mmdetailid and td.SERVICERULEID =ms.SERVICERULEID )\r\n                 left outer join mallocation allc on (td.allocationid=allc.allocationid)\r\n                 left outer join TMMHEAD  th on (th.documentid=td.documentid)\r\n                 left outer join MPARTY tmp on (tmp.partyid=th.partyid)\r\n                 left outer join mitem i on (td.itemid=i.itemid)\r\n                 outer apply (select * from VWAGERULEANDDETAIL  pay where 1=1\r\n                 and pay.employeeid=a.employeeid and pay.WAGERULEID=a.WAGERULEID\r\n                 and pay.EFFECTIVEFROM<=GETDATE() and pay.EFFECTIVETO>=GETDATE()\r\n                 ) b  \r\n                ,mwageruleversionaddon w,\r\n                 memployee c,\r\n                 mgcm s,\r\n                 mgcm n,\r\n                 MGCM t,\r\n                 mparty mp,\r\n                 mpartybranch mpb\r\n                 left outer join MADDRESS aaddress on(aaddress.objectid=mpb.partybranchid and OBJECTTYPEID =-1899999839)\r\n                 left outer join MCOUNTRY  country on(aaddress.COUNTRYID =country.COUNTRYID ),\r\n                 MCURRENCY cu,\r\n                 MPAYGROUP p,\r\n                 MORGANIZATIONUNIT ou,\r\n                 mdepartment dp,\r\n                 mlocation lc\r\n                where 1=1                \r\n                 and b.wageruleversionid=w.wageruleversionid\r\n                 and a.EMPLOYEEID =c.EMPLOYEEID\r\n                 and a.WORKTYPEID =s.GCMID\r\n                 and mp.partyid=ms.partyid\r\n                 and mpb.partybranchid=ms.partybranchid\r\n                 and c.NATIONALITYID =n.GCMID\r\n                 and cu.CURRENCYID =b.CURRENCYID\r\n                 and p.PAYGROUPID =c.PAYGROUPID\r\n                 and b.WORKSUBTYPEID =t.GCMID\r\n                 and c.WORKOUID =ou.OUID\r\n                 and c.departmentid=dp.departmentid\r\n                 and c.locationid=lc.locationid\r\n"

                        + "";
                    // Types 1 and 2 use ApplyWageRuleRevisionRegisterReport, which adds
                    // StaffTypeId to the filters of ApplyWageRuleRegisterReport.
                    Hql = ApplyWageRuleRevisionRegisterReport(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyWageRuleRevisionRegisterReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // ORDER BY is appended only after both criteria passes, so the added
                    // conditions stay in front of it. Rows are sorted by version id, then wage
                    // rule id.
                    Hql += " \r\n order by b.wageruleversionid,a.wageruleid";
                }
                else if (ReportType == "2")
                {
                    // Full-history variant of type 1. It joins every mwageruleversion row, puts no
                    // GETDATE limit on postings, and adds NOOFPERIODS, DUTYHOURS, version number,
                    // document date and staff type. WHERE also requires tp.EMPLOYEEID =
                    // c.EMPLOYEEID, so only wage rules whose employee has a posting row are
                    // listed, and several postings give several rows. The inner join to MGCM staff
                    // drops employees whose STAFFTYPEID has no MGCM row.
                    Hql = "select\r\n                a.WAGERULEID as WageRuleId,\r\n                a.REMARKS as Remarks,\r\n                c.employeeid as EmployeeId,\r\n                c.EMPLOYEECODE as EmployeeCode,\r\n                c.EMPLOYEENAME as EmployeeName,\r\n                c.DATEOFJOINING AS DOJ,\r\n                '' as DepartmentCode,\r\n                s.GCMCODE as WorkTypeCode,\r\n                s.GCMNAME as WorkTypeName,\r\n                case when tp.POSTINGSTATUS=0 then 'planned'\r\n                     when tp.POSTINGSTATUS=1 then 'Approved'  \r\n                     when tp.POSTINGSTATUS=2 then 'InProgress'  \r\n                     when tp.POSTINGSTATUS=3 then 'Closed' \r\n                     else '' end PostingStatus,\r\n                b.EFFECTIVEFROM as EffectiveFrom,\r\n                b.EFFECTIVETO as EffectiveTo,\r\n                cu.CURRENCYCODE as CurrencyCode,\r\n                th.DOCUMENTNUMBER as DocumentNumber,\r\n                th.REFERENCENUMBER as ReferenceNumber,\r\n                th.PARTYREFERENCENUMBER as PartyreferenceNumber,\r\n                n.GCMNAME as Nationality,\r\n                case when  c.PAYMODE =0 then 'Cash' \r\n                  when  c.PAYMODE =1 then 'Cheque'  \r\n                  when  c.PAYMODE =2 then 'Bank' else '' end as Paymode, \r\n                p.PAYGROUPNAME as PayGroupName,\r\n                ou.ORGANIZATIONUNITCODE as ClientCode,\r\n                ou.ORGANIZATIONUNITNAME as ClientName,\r\n                t.GCMCODE as SubTypeCode,\r\n                t.GCMNAME as SubTypeName,\r\n                dp.departmentName as DepartmentName,\r\n                lc.locationcode as LocationCode,\r\n                lc.locationName as LocationName,\r\n                mp.partyname as PartyName,\r\n                mpb.partybranchname as PartyBranchName,\r\n                tmp.PARTYNAME as HeadPartyName,\r\n                i.ITEMCODE as RoleCode,\r\n                i.ITEMNAME as RoleName,\r\n                country.COUNTRYNAME as CountryName,\r\n                ms.servicerulecode as ServiceRuleCode,\r\n                ms.servicerulename as ServiceRuleName,\r\n                case when b.wageuom=0 then 'Hour'\r\n                when b.wageuom=1 then 'Days'\r\n                when b.wageuom=2 then 'Month'\r\n                when b.wageuom=3 then 'Duty'\r\n                else '' End as RateType,\r\n                b.WAGERATE as Rate,\r\n                allc.allocationname as Project ,\r\n                '' as RateCategory,\r\n                '' as Training\r\n                ,w.wageruleversionid as WageRuleVersionId\r\n                ,b.NOOFPERIODS as NoofPeriods,\r\n                 b.DUTYHOURS as DutyHours,\r\n                 mp.partycode as PartyCode,\r\n                 th.DOCUMENTDATE as DocumentDate,\r\n                 b.WAGERULEVERSION as Version\r\n                 ,mpb.PARTYBRANCHCODE as PartyBranchCode,\r\n                 c.STAFFTYPEID as StaffTypeId,\r\n                 staff.GCMCODE as StaffTypeCode,\r\n                 staff.gcmname as StaffTypeName\r\n           from \r\n                mwagerule a \r\n             left outer join MSERVICERULE ms on (ms.SERVICERULEID =a.SERVICERULEID )\r\n             left outer join tpostingposition tp on (tp.employeeid=a.employeeid)\r\n             left outer join tmmdetail td on (td.documentdetailid=tp.mmdetailid and td.SERVICERULEID =ms.SERVICERULEID )\r\n             left outer join mallocation allc on (td.allocationid=allc.allocationid)\r\n             left outer join TMMHEAD  th on (th.documentid=td.documentid)\r\n             left outer join MPARTY tmp on (tmp.partyid=th.partyid)\r\n             left outer join mitem i on (td.itemid=i.itemid),\r\n                mwageruleversion b,\r\n                mwageruleversionaddon w,\r\n                memployee c, \r\n\t\t\t\tmgcm s,\r\n                mgcm n,\r\n                MGCM t,\r\n\t\t\t\tmparty mp,\r\n\t\t\t\tmpartybranch mpb\r\n\r\n            left outer join MADDRESS aaddress on(aaddress.objectid=mpb.partybranchid and OBJECTTYPEID =-1899999839)\r\n            left outer join MCOUNTRY  country on(aaddress.COUNTRYID =country.COUNTRYID ),\r\n                MCURRENCY cu,\r\n                MPAYGROUP p,\r\n                MORGANIZATIONUNIT ou,\r\n              mdepartment dp,\r\n           mlocation lc,MGCM staff\r\n           where 1=1\r\n                and a.WAGERULEID=b.WAGERULEID \r\n                and b.wageruleversionid=w.wageruleversionid\r\n                and a.EMPLOYEEID =c.EMPLOYEEID \r\n                and a.WORKTYPEID =s.GCMID \r\n                and tp.EMPLOYEEID =c.EMPLOYEEID \r\n                and mp.partyid=ms.partyid \r\n                and mpb.partybranchid=ms.partybranchid\r\n                and c.NATIONALITYID =n.GCMID \r\n                and cu.CURRENCYID =b.CURRENCYID\r\n                and p.PAYGROUPID =c.PAYGROUPID \r\n                and b.WORKSUBTYPEID =t.GCMID \r\n                and c.WORKOUID =ou.OUID \r\n                and c.departmentid=dp.departmentid \r\n                and c.STAFFTYPEID=staff.gcmid\r\n                and c.locationid=lc.locationid\r\n"

                        + "";
                    Hql = ApplyWageRuleRevisionRegisterReport(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyWageRuleRevisionRegisterReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    Hql += " \r\n order by b.wageruleversionid,a.wageruleid";
                }
                else
                {
                    // Any other type gives a plain register of wage rule versions with employee,
                    // party, branch, currency, department, location and organization details,
                    // without posting or document columns.
                    Hql = "select\r\n                a.WAGERULEID as WageRuleId,\r\n                a.REMARKS as Remarks,\r\n                c.employeeid as EmployeeId,\r\n                c.EMPLOYEECODE as EmployeeCode,\r\n                c.EMPLOYEENAME as EmployeeName,\r\n                c.DATEOFJOINING AS DOJ,\r\n               '' as DepartmentCode,\r\n                s.GCMCODE as WorkTypeCode,\r\n                s.GCMNAME as WorkTypeName,           \r\n                b.EFFECTIVEFROM as EffectiveFrom,\r\n                b.EFFECTIVETO as EffectiveTo,\r\n                cu.CURRENCYCODE as CurrencyCode,\r\n                n.GCMNAME as Nationality,           \r\n                case when  c.PAYMODE =0 then 'Cash' \r\n                  when  c.PAYMODE =1 then 'Cheque'  \r\n                  when  c.PAYMODE =2 then 'Bank' else '' end as Paymode, \r\n                p.PAYGROUPNAME as PayGroupName,\r\n                ou.ORGANIZATIONUNITCODE as ClientCode,\r\n                ou.ORGANIZATIONUNITNAME as ClientName,\r\n                t.GCMCODE as SubTypeCode,\r\n                t.GCMNAME as SubTypeName,\r\n                dp.departmentName as DepartmentName,\r\n                lc.locationcode as LocationCode,\r\n                lc.locationName as LocationName,\r\n                mp.partyname as PartyName,\r\n                mpb.partybranchname as PartyBranchName,            \r\n                country.COUNTRYNAME as CountryName,\r\n                ms.servicerulecode as ServiceRuleCode,\r\n                ms.servicerulename as ServiceRuleName,\r\n                case when b.wageuom=0 then 'Hour'\r\n                when b.wageuom=1 then 'Days'\r\n                when b.wageuom=2 then 'Month'\r\n                when b.wageuom=3 then 'Duty'\r\n                else '' End as RateType,\r\n                b.WAGERATE as Rate,\r\n                '' as RateCategory,\r\n                '' as Training\r\n                ,w.wageruleversionid as WageRuleVersionId\r\n           from \r\n                 mwagerule a ,\r\n                 MSERVICERULE ms,           \r\n                 mwageruleversion b,\r\n                 mwageruleversionaddon w,\r\n                 memployee c \r\n            left outer join memployeeaddon emp on (emp.employeeid=c.employeeid),\r\n                mgcm s,\r\n                mgcm n,\r\n                MGCM t,\r\n                mparty mp,\r\n                mpartybranch mpb\r\n                left outer join MADDRESS aaddress on(aaddress.objectid=mpb.partybranchid and OBJECTTYPEID =-1899999839)\r\n                left outer join MCOUNTRY  country on(aaddress.COUNTRYID =country.COUNTRYID ),\r\n                MCURRENCY cu,\r\n                MPAYGROUP p,\r\n                MORGANIZATIONUNIT ou,\r\n                mdepartment dp,\r\n                mlocation lc\r\n                where 1=1\r\n                and a.WAGERULEID=b.WAGERULEID \r\n                and b.wageruleversionid=w.wageruleversionid\r\n                and a.EMPLOYEEID =c.EMPLOYEEID \r\n                and a.WORKTYPEID =s.GCMID           \r\n                and mp.partyid=ms.partyid          \r\n                and mpb.partybranchid=ms.partybranchid\r\n                and c.NATIONALITYID =n.GCMID \r\n                and cu.CURRENCYID =b.CURRENCYID\r\n                and p.PAYGROUPID =c.PAYGROUPID \r\n                and b.WORKSUBTYPEID =t.GCMID \r\n                and c.WORKOUID =ou.OUID \r\n                and c.departmentid=dp.departmentid \r\n                and c.locationid=lc.locationid\r\n                and ms.SERVICERULEID =a.SERVICERULEID \r\n"
                        + "";
                    // This branch is filtered with ApplyWageRuleRegisterReport, the same mapping
                    // that the employee addon query and GetAddonforWageRuleRegister use.
                    Hql = ApplyWageRuleRegisterReport(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyWageRuleRegisterReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);


                    Hql += " \r\n order by b.wageruleversionid,a.wageruleid";
                }


                // Only these two placeholders are substituted. :payconfigid receives the cleaned
                // PayConfigId and :reporttype the report type passed through NumericList, wherever
                // either occurs in the assembled text.
                String[] paramName = { "payconfigid", "reporttype" };
                Object[] objParam = { PayConfigId, NumericList(ReportType) };

                Hql = Common.ChangedByNamedParam(Hql, paramName, objParam);

                // Paged report path; the else branch counts rows instead.
                if (!Count)
                {
                    // All four report texts are read into the same
                    // ServiceWageRuleRegisterReportDTO list, paged by FirstNumber and MaxResult.
                    List<ServiceWageRuleRegisterReportDTO> entity = Generic.ExceuteSelectQuery<ServiceWageRuleRegisterReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                    // Types 0 and 1 attach employee addon columns, whose field names are read from
                    // MADDONFIELDS for one fixed entity id.
                    if (ReportType == "0" || ReportType == "1")
                    {
                        Hql = " SELECT FieldName as DBObjectFieldsName FROM  MADDONFIELDS where Entityid=-1399999336";

                        String[] paramNameAddon = { "tablename", "primaryfield" };
                        Object[] objParamAddon = { "MEMPLOYEEADDON", "EmployeeId" };

                        Hql = Common.ChangedByNamedParam(Hql, paramNameAddon, objParamAddon);
                        IList<DBObjectFieldsDTO> results = Generic.ExceuteSelectQuery<DBObjectFieldsDTO>(Hql, LoginDTO);
                        // Fields collects 'emp.<name>' items joined by commas, and AddonFieldNames
                        // keeps the bare names in the same order. Names A and B give 'emp.A,emp.B'
                        // and [A, B].
                        String Fields = "";
                        ArrayList AddonFieldNames = new ArrayList();

                        for (Int32 i = 0; i < results.Count; i++)
                        {
                            if (i == results.Count - 1)
                            {
                                Fields = Fields + "emp." + results[i].DBObjectFieldsName;
                                AddonFieldNames.Add(results[i].DBObjectFieldsName);
                            }
                            else
                            {
                                Fields = Fields + "emp." + results[i].DBObjectFieldsName + ",";
                                AddonFieldNames.Add(results[i].DBObjectFieldsName);
                            }
                        }


                        // Stays null when no addon fields exist. It is read only in the branch
                        // where Fields is non-empty, which is also the only place it is assigned.
                        IList EntityAddon = null;

                        if (Fields != "")
                        {

                            // Addon query that returns EmployeeId followed by the addon columns,
                            // so each row is [EmployeeId, field1, field2, ...]. :fields sits right
                            // after a.EmployeeId and is replaced by ',' + Fields; for example
                            // ',emp.A,emp.B' gives 'a.EmployeeId,emp.A,emp.B'.
                            Hql = "Select a.EmployeeId:fields  \r\n            from \r\n                mwagerule a, \r\n                mwageruleversion b,\r\n                memployee c \r\n\t\t\t\tleft outer join tpostingposition tp on (tp.employeeid=c.employeeid)\r\n                left outer join tmmdetail td on (td.documentdetailid=tp.mmdetailid)\r\n                left outer join TMMHEAD  th on (th.documentid=td.documentid)\r\n                left outer join MPARTY tmp on (tmp.partyid=th.partyid)\r\n                left outer join mitem i on (td.itemid=i.itemid)\r\n                left outer join memployeeaddon emp on (emp.employeeid=c.employeeid),\r\n                mservicerule ms,\r\n                mgcm s,           \r\n                mgcm n,\r\n                MGCM t,\r\n                mparty mp,\r\n                mpartybranch mpb\r\n                left outer join MADDRESS aaddress on(aaddress.objectid=mpb.partybranchid and OBJECTTYPEID =-1899999839)\r\n                left outer join MCOUNTRY  country on(aaddress.COUNTRYID =country.COUNTRYID ),\r\n                MCURRENCY cu,\r\n                MPAYGROUP p,\r\n                MORGANIZATIONUNIT ou,\r\n                mdepartment dp,\r\n\t\t\t\tmlocation lc\r\n\t\t\twhere 1=1\r\n                and a.WAGERULEID=b.WAGERULEID \r\n                and a.EMPLOYEEID =c.EMPLOYEEID \r\n                and a.WORKTYPEID =s.GCMID \r\n                and tp.EMPLOYEEID =c.EMPLOYEEID \r\n                and tp.MMDETAILID =td.DOCUMENTDETAILID \r\n                and th.DOCUMENTID =td.DOCUMENTID \r\n                and mp.partyid=ms.partyid \r\n                and ms.serviceruleid=a.serviceruleid\r\n                and mpb.partybranchid=ms.partybranchid\r\n                and c.NATIONALITYID =n.GCMID \r\n                and cu.CURRENCYID =b.CURRENCYID\r\n                and p.PAYGROUPID =c.PAYGROUPID \r\n                and b.WORKSUBTYPEID =t.GCMID \r\n                and c.WORKOUID =ou.OUID \r\n                and c.departmentid=dp.departmentid \r\n                and c.locationid=lc.locationid \r\n";
                            // Filtered with both the request and the login criteria through
                            // ApplyWageRuleRegisterReport, whose aliases b, c, ou, tp, td, mp and
                            // a all exist in this text.
                            Hql = ApplyWageRuleRegisterReport(Hql, CriteriaDTO, LoginDTO);
                            Hql = ApplyWageRuleRegisterReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                            String[] paramNameAdd = { "fields", "employeeid" };
                            Object[] objParamAdd = { "," + Fields, EmployeeId };
                            Hql = Common.ChangedByNamedParam(Hql, paramNameAdd, objParamAdd);
                            Hql += " \r\n order by b.wageruleversionid,a.wageruleid";

                            // Runs without paging, so the addon rows cover every matching wage
                            // rule, not only the current page, and the nested loops scan the whole
                            // list for each report row.
                            EntityAddon = Generic.ExceuteSelectQuery(Hql, LoginDTO);
                        }
                        //Serialize the data 
                        List<object> jsonWithaddon = new List<object>();
                        // When addon fields exist, only report rows that find a matching addon row
                        // are added to the output. Without addon fields every row is added as
                        // read.
                        if (Fields != "")
                        {
                            // For each report row the addon rows are scanned in order, and the
                            // first one with the same EmployeeId is used. An employee with several
                            // wage rules therefore gets that first addon row on each of them.
                            for (int k = 0; k < entity.Count; k++)
                            {
                                for (int j = 0; j < EntityAddon.Count; j++)
                                {
                                    object itemaddon = EntityAddon[j];
                                    // The addon row is serialized as a JSON array, its brackets
                                    // are stripped and the text is split on commas. Element 0 is
                                    // the EmployeeId and elements 1..n follow the order of AddonFieldNames.
                                    // This only lines up when no addon value contains a comma or a
                                    // square bracket.
                                    string Addonstring = Common.SerializeJson<Object>(itemaddon);
                                    Addonstring = Addonstring.Replace("[", "");
                                    Addonstring = Addonstring.Replace("]", "");
                                    string[] AddonArr = Addonstring.Split(',');
                                    // Element 0 is the EmployeeId text, and Convert.ToInt32 throws
                                    // if it is not a number.
                                    string EmployeeIdjson = AddonArr[0].ToString();
                                    if (Convert.ToInt32(EmployeeIdjson) == entity[k].EmployeeId)
                                    {
                                        // Maps each addon field name to the split value at
                                        // position k1 + 1. The row [7,"X",null] with names [A, B]
                                        // gives A = X and B = ''. A name listed twice in
                                        // MADDONFIELDS makes Add throw ArgumentException.
                                        Dictionary<string, object> AddonFieldValues = new Dictionary<string, object>();
                                        for (int k1 = 0; k1 < AddonFieldNames.Count; k1++)
                                        {
                                            object AddonObjectdata = AddonArr[k1 + 1];
                                            if (AddonObjectdata != null)
                                            {
                                                // A JSON null arrives as the text null and is stored
                                                // as an empty string.
                                                if (AddonObjectdata.ToString() == "null")
                                                {
                                                    AddonFieldValues.Add(AddonFieldNames[k1].ToString(), "");
                                                }
                                                else
                                                {
                                                    // Double quotes from the JSON string form are
                                                    // removed, so "X" becomes X, while numbers pass
                                                    // through as their text.
                                                    AddonObjectdata = AddonObjectdata.ToString().Replace("\"", "");
                                                    AddonFieldValues.Add(AddonFieldNames[k1].ToString(), AddonObjectdata);
                                                }
                                            }
                                            else
                                            {
                                                AddonFieldValues.Add(AddonFieldNames[k1].ToString(), "");
                                            }
                                        }
                                        // The report row and the addon values are joined by string
                                        // splicing. The row's closing brace is cut off, the addon
                                        // object's braces are stripped, and the two parts are
                                        // joined with a comma and closed again.
                                        // {"EmployeeId":7,"Rate":10} and {"A":"X"} give
                                        // {"EmployeeId":7,"Rate":10,"A":"X"}.
                                        string Registerjson = Common.SerializeJosn(entity[k]);
                                        Registerjson = Registerjson.Remove(Registerjson.Length - 1, 1);
                                        string Addonjson = Common.SerializeJosn(AddonFieldValues);
                                        // Every brace in the addon text is removed, including any
                                        // that appears inside a value.
                                        Addonjson = Addonjson.Replace("{", "");
                                        Addonjson = Addonjson.Replace("}", "");
                                        string joinjson = Registerjson + "," + Addonjson + "" + "}";
                                        // Deserializing to object turns the spliced text back into
                                        // a structure, so the final SerializeJosn writes it as a
                                        // nested JSON object rather than as a quoted string.
                                        object EntityJson = Common.JsonDeserializerString(joinjson, typeof(object));
                                        jsonWithaddon.Add(EntityJson);
                                        // Stops at the first match, so later addon rows for the
                                        // same employee are never used for this report row.
                                        break;
                                    }

                                }
                            }
                        }
                        else
                        {
                            // With no addon fields, the typed rows go into the output unchanged.
                            for (int k = 0; k < entity.Count; k++)
                            {
                                jsonWithaddon.Add(entity[k]);
                            }
                        }


                        //serilaize the new data
                        String ReportWithAddonJson = Common.SerializeJosn(jsonWithaddon);
                        // Commit comes after all addon work because the addon reads run on the
                        // same session.
                        Generic.Commit();
                        return ReportWithAddonJson;
                    }

                    // Type 2 merges wage rule version addons instead. GetAddonforWageRuleRegister
                    // uses the open session, and this method commits after it returns.
                    if (ReportType == "2")                    {

                        String res = GetAddonforWageRuleRegister(entity, FirstNumber, MaxResult, CriteriaDTO, Generic, LoginDTO);
                        Generic.Commit();
                        return (res);
                    }


                    //Serialize the data 
                    String ReportJson = Common.SerializeJosn(entity);
                    // Types other than 0, 1 and 2 return the typed rows serialized as they are.
                    Generic.Commit();
                    return (ReportJson);
                }
                else
                {
                    // The count path returns the number of rows of the same query.
                    Int32 TotalCount = Generic.TotalCountSql(Hql, LoginDTO);

                    Generic.Commit();
                    // TotalCountSql counts the assembled text, including the ORDER BY that types
                    // 1, 2 and others carry. The number is returned as a decimal string such as
                    // '125'.
                    return (TotalCount.ToString());
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Also reached for validation failures, since the session is opened before the
                // type checks.
                if (Generic != null)
                    Generic.Rollback();
                throw ex;
            }
            finally
            {
                Generic = null;

            }
        }

        /// <summary>
        /// Keeps only characters that can appear in a list of integers: digits, commas, minus signs
        /// and spaces. A null input comes back as null and an empty one as empty.
        /// </summary>
        private static String NumericList(String Value)
        {
            if (Value == null)
                return Value;
            // For example, '3, -4;x' gives '3, -4', and 'abc' gives an empty string, which the
            // register's type 0 check rejects.
            return new String(Value.Where(ch => Char.IsDigit(ch) || ch == ',' || ch == '-' || ch == ' ').ToArray());
        }

        /// <summary>
        /// Merges wage rule version addon columns into the type 2 register rows and returns the
        /// result as a JSON string. It reads the addon field list, queries those columns keyed by
        /// WageRuleVersionId with the caller's criteria and paging, and splices each matching addon
        /// row into its report row. It runs on the caller's session and never commits or rolls
        /// back.
        /// </summary>
        private String GetAddonforWageRuleRegister(List<ServiceWageRuleRegisterReportDTO> ServiceWageRuleRegisterReportDTOs, Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, IGenericLazyLoadingFrameDAL Generic, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
            String Hql = "";
            ArrayList AddonFieldNames = new ArrayList();
            try
            {

                #region

                // Field names come from MADDONFIELDS for a fixed entity id that differs from the
                // employee addon id used by register types 0 and 1.
                Hql = " SELECT FieldName as DBObjectFieldsName FROM  MADDONFIELDS where Entityid=-1397996700";


                IList<DBObjectFieldsDTO> results = Generic.ExceuteSelectQuery<DBObjectFieldsDTO>(Hql, LoginDTO);
                String Fields = "";
                String FieldsTemp = "";

                // The addon field names become a column list prefixed with the addon table alias.
                // For example, fields X and Y give "w.X,w.Y". AddonFieldNames keeps the names in the same
                // order so that split values can be paired with them.
                for (Int32 i = 0; i < results.Count; i++)
                {
                    if (i == results.Count - 1)
                    {
                        Fields = Fields + "w." + results[i].DBObjectFieldsName;
                        AddonFieldNames.Add(results[i].DBObjectFieldsName);
                    }
                    else
                    {
                        Fields = Fields + "w." + results[i].DBObjectFieldsName + ",";
                        AddonFieldNames.Add(results[i].DBObjectFieldsName);
                    }
                }
                // FieldsTemp carries the leading comma, so the placeholder becomes either
                // ',w.X,w.Y' or an empty string, and the SELECT list stays well formed in both
                // cases.
                if (Fields != "")
                {
                    FieldsTemp = "," + Fields;
                }

                // Rows come back as [WageRuleVersionId, w.field1, ...] once :addonfields is
                // replaced by FieldsTemp. tp, td and th are also tied together in WHERE, so only
                // versions whose employee has a posting with a document line and head appear.
                Hql = "Select b.WageRuleVersionId :addonfields\r\n                from\r\n               mwagerule a,\r\n               mwageruleversion b,\r\n               mwageruleversionaddon w,\r\n               memployee c\r\n                left outer join tpostingposition tp on(tp.employeeid= c.employeeid)\r\n                left outer join tmmdetail td on(td.documentdetailid= tp.mmdetailid)\r\n                left outer join TMMHEAD  th on(th.documentid= td.documentid)\r\n                left outer join MPARTY tmp on(tmp.partyid= th.partyid)\r\n                left outer join mitem i on(td.itemid= i.itemid)\r\n                left outer join memployeeaddon emp on(emp.employeeid= c.employeeid),\r\n\t\t\t\tmservicerule ms,\r\n                mgcm s,\r\n                mgcm n,\r\n                MGCM t,\r\n                mparty mp,\r\n                mpartybranch mpb\r\n                left outer join MADDRESS aaddress on(aaddress.objectid= mpb.partybranchid and OBJECTTYPEID = -1899999839)\r\n                left outer join MCOUNTRY  country on(aaddress.COUNTRYID = country.COUNTRYID),\r\n                MCURRENCY cu,\r\n                MPAYGROUP p,\r\n                MORGANIZATIONUNIT ou,\r\n                mdepartment dp,\r\n                mlocation lc\r\n            where 1=1\r\n               and a.WAGERULEID=b.WAGERULEID\r\n               and b.WAGERULEVERSIONID= w.WAGERULEVERSIONID\r\n               and a.EMPLOYEEID = c.EMPLOYEEID\r\n               and a.WORKTYPEID = s.GCMID\r\n               and tp.EMPLOYEEID = c.EMPLOYEEID\r\n               and tp.MMDETAILID = td.DOCUMENTDETAILID\r\n               and th.DOCUMENTID = td.DOCUMENTID\r\n               and mp.partyid= ms.partyid\r\n               and ms.serviceruleid= a.serviceruleid\r\n               and mpb.partybranchid= ms.partybranchid\r\n               and c.NATIONALITYID = n.GCMID\r\n               and cu.CURRENCYID = b.CURRENCYID\r\n               and p.PAYGROUPID = c.PAYGROUPID\r\n               and b.WORKSUBTYPEID = t.GCMID\r\n               and c.WORKOUID = ou.OUID\r\n               and c.departmentid= dp.departmentid\r\n               and c.locationid= lc.locationid \r\n"
                  + "";


                // This query uses ApplyWageRuleRegisterReport, while the type 2 report itself used
                // ApplyWageRuleRevisionRegisterReport. The two tables differ only by the
                // StaffTypeId entry.
                Hql = ApplyWageRuleRegisterReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyWageRuleRegisterReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // Uses the same ordering as the type 2 report, version id first.
                Hql += " \r\n order by b.wageruleversionid,a.wageruleid";

                String[] paramNameAddon = { "addonfields" };
                Object[] objParamAddon = {FieldsTemp};

                Hql = Common.ChangedByNamedParam(Hql, paramNameAddon, objParamAddon);


                // Paged with the same FirstNumber and MaxResult as the report query. A report row
                // is merged only if its version appears among the addon rows of this window.
                IList EntityAddon = Generic.ExceuteSelectQuery(Hql, LoginDTO, FirstNumber, MaxResult);

                //Serialize the data 
                List<object> jsonWithaddon = new List<object>();
                // As in the employee merge, report rows without a matching addon row are left out
                // when addon fields exist.
                if (Fields != "")
                {
                    for (int k = 0; k < ServiceWageRuleRegisterReportDTOs.Count; k++)
                    {
                        for (int j = 0; j < EntityAddon.Count; j++)
                        {
                            object itemaddon = EntityAddon[j];
                            string Addonstring = Common.SerializeJson<Object>(itemaddon);
                            Addonstring = Addonstring.Replace("[", "");
                            Addonstring = Addonstring.Replace("]", "");
                            string[] AddonArr = Addonstring.Split(',');
                            // Element 0 is the WageRuleVersionId, the key that links the addon row
                            // to a report row.
                            string VersionIdjson = AddonArr[0].ToString();
                            if (Convert.ToInt32(VersionIdjson) == ServiceWageRuleRegisterReportDTOs[k].WageRuleVersionId)
                            {
                                Dictionary<string, object> AddonFieldValues = new Dictionary<string, object>();
                                for (int k1 = 0; k1 < AddonFieldNames.Count; k1++)
                                {
                                    // Values lose their double quotes. A JSON null is kept as the
                                    // text null here, not turned into an empty string.
                                    object AddonObjectdata = AddonArr[k1 + 1];
                                    AddonObjectdata = AddonObjectdata.ToString().Replace("\"", "");
                                    AddonFieldValues.Add(AddonFieldNames[k1].ToString(), AddonObjectdata);
                                }
                                // Same splice as in the register: the row JSON without its last
                                // brace, a comma, the addon pairs without braces, then a closing
                                // brace.
                                string Registerjson = Common.SerializeJosn(ServiceWageRuleRegisterReportDTOs[k]);
                                Registerjson = Registerjson.Remove(Registerjson.Length - 1, 1);
                                string Addonjson = Common.SerializeJosn(AddonFieldValues);
                                Addonjson = Addonjson.Replace("{", "");
                                Addonjson = Addonjson.Replace("}", "");
                                string joinjson = Registerjson + "," + Addonjson + "" + "}";
                                object EntityJson = Common.JsonDeserializerString(joinjson, typeof(object));
                                jsonWithaddon.Add(EntityJson);
                                // The first match wins, and later addon rows with the same version
                                // id are ignored for this row.
                                break;
                            }

                        }
                    }
                }
                else
                {
                    // With no addon fields, the report rows are returned unchanged.
                    for (int k = 0; k < ServiceWageRuleRegisterReportDTOs.Count; k++)
                    {
                        jsonWithaddon.Add(ServiceWageRuleRegisterReportDTOs[k]);
                    }
                }


                //serilaize the new data
                String ReportWithAddonJson = Common.SerializeJosn(jsonWithaddon);

                #endregion

                return (ReportWithAddonJson);
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                Common = null;
                Hql = null;
                AddonFieldNames = null;
            }
        }

        /// <summary>
        /// Filter table for the annexure branch taken for report types other than 1, 2 and 3. That
        /// query uses the aliases IA, IC, pp, pb, e and bt.
        /// </summary>
        public String ApplyInvoiceAnnexureWithServiceRule(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {

                    String[,] Arr = {
                                        { "PeriodFromDate"				,"pp.FROMDATE" },
                                        { "PeriodToDate"				,"pp.TODATE" },
                                        { "OUId"				,"IA.OUID" },
                                        { "EmployeeId"				,"ia.employeeid" },
                                        { "DesignationId"				,"e.designationid" },
                                        { "DepartmentId"				,"e.departmentid" },
                                        { "PayGroupId"				,"e.PAYGROUPID" },
                                        { "EmployeeTypeId"				,"e.EMPLOYEETYPEID" },
                                        { "EmployeeStatus"				,"e.EMPLOYEESTATUS" },
                                        { "FromDocumentId"			,"IC.DOCUMENTID" },
                                        { "ToDocumentId"			,"IC.DOCUMENTID" },
                                        { "PartyId"			,"IC.PartyId" },
                                        { "PartyBranchId"			,"pb.partybranchid" },
                                        { "BIZTransactionClassId"			,"bt.BIZTransactionClassId" },
                                        { "BIZTransactionSubClassId"			,"bt.BIZTransactionSubClassId" },
                                        { "BIZTransactionId"			,"bt.BIZTransactionId" },
                                        { "BIZTransactionTypeId"			,"IC.BIZTRANSACTIONTYPEID" },
                                    };

                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }

        /// <summary>
        /// Filter table for annexure report type 1. There d is the pay period, a the attendance
        /// row, e the employee, c the document head and bt the transaction type.
        /// </summary>
        public String ApplyInvoiceAnnexureMasterRate(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {

                    String[,] Arr = {
                                        { "PeriodFromDate"				,"d.FROMDATE" },
                                        { "PeriodToDate"				,"d.TODATE" },
                                        { "OUId"				,"a.OUID" },
                                        { "EmployeeId"				,"a.employeeid" },
                                        { "DesignationId"				,"e.designationid" },
                                        { "DepartmentId"				,"e.departmentid" },
                                        { "PayGroupId"				,"e.PAYGROUPID" },
                                        { "EmployeeTypeId"				,"e.EMPLOYEETYPEID" },
                                        { "EmployeeStatus"				,"e.EMPLOYEESTATUS" },
                                        { "FromDocumentId"			,"c.DOCUMENTID" },
                                        { "ToDocumentId"			,"c.DOCUMENTID" },
                                        { "PartyId"			,"c.PartyId" },
                                        { "PartyBranchId"			,"c.partybranchid" },
                                        { "BIZTransactionClassId"			,"bt.BIZTransactionClassId" },
                                        { "BIZTransactionSubClassId"			,"bt.BIZTransactionSubClassId" },
                                        { "BIZTransactionId"			,"bt.BIZTransactionId" },
                                        { "BIZTransactionTypeId"			,"c.BIZTRANSACTIONTYPEID" },


                                    };

                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }

        /// <summary>
        /// Filter table for annexure report type 2. There p is the pay period, a the attendance
        /// row, b the document head, emp the employee and bitype the transaction type, and
        /// PayPeriodId goes to the attendance's pay period.
        /// </summary>
        public String ApplyBillProjectionInvoice(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {

                    String[,] Arr = {
                                        { "PeriodFromDate"				,"p.FROMDATE" },
                                        { "PeriodToDate"				,"p.TODATE" },
                                        { "PayPeriodId"				,"a.PayPeriodId" },
                                        { "PayConfigurationId"				,"emp.PayConfigurationId" },
                                        { "OUId"				,"a.OUID" },
                                        { "EmployeeId"				,"a.employeeid" },
                                        { "DesignationId"				,"emp.designationid" },
                                        { "DepartmentId"				,"emp.departmentid" },
                                        { "PayGroupId"				,"emp.PAYGROUPID" },
                                        { "EmployeeTypeId"				,"emp.EMPLOYEETYPEID" },
                                        { "EmployeeStatus"				,"emp.EMPLOYEESTATUS" },
                                        { "FromDocumentId"			,"b.DOCUMENTID" },
                                        { "ToDocumentId"			,"b.DOCUMENTID" },
                                        { "PartyId"			,"b.PartyId" },
                                        { "PartyBranchId"			,"b.partybranchid" },
                                        { "BIZTransactionClassId"			,"bitype.BIZTransactionClassId" },
                                        { "BIZTransactionSubClassId"			,"bitype.BIZTransactionSubClassId" },
                                        { "BIZTransactionId"			,"bitype.BIZTransactionId" },
                                        { "BIZTransactionTypeId"			,"b.BIZTRANSACTIONTYPEID" },

                                    };

                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }

        /// <summary>
        /// Filter table for register type 0. PeriodFromDate and PeriodToDate are both applied to
        /// d.FROMDATE, the start date of each pay period.
        /// </summary>
        public String ApplyServiceWageRuleRegisterReport(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {

                    String[,] Arr = {
                                        { "PeriodFromDate"				,"d.FROMDATE" },
                                        { "PeriodToDate"				,"d.FROMDATE" },
                                        { "OUId"				,"p.OUId" },
                                        { "EmployeeId"				,"e.employeeid" },
                                        { "DesignationId"				,"e.designationid" },
                                        { "DepartmentId"				,"e.departmentid" },
                                        { "PayConfigId"				,"p.PAYCONFIGID" },
                                        { "PayGroupId"				,"g.PAYGROUPID" },
                                        { "EmployeeTypeId"				,"e.EMPLOYEETYPEID" },
                                        { "EmployeeStatus"				,"e.EMPLOYEESTATUS" },
                                    };

                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }

        /// <summary>
        /// Filter table shared by the register's last branch, the employee addon query and
        /// GetAddonforWageRuleRegister. The period criteria are paired crosswise with the version
        /// dates: PeriodToDate goes to b.EFFECTIVEFROM and PeriodFromDate to b.EFFECTIVEto.
        /// </summary>
        public String ApplyWageRuleRegisterReport(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {

                    String[,] Arr = {
                                        { "PeriodToDate"				,"b.EFFECTIVEFROM" },
                                        { "PeriodFromDate"				,"b.EFFECTIVEto" },
                                        { "OUId"				,"ou.OUId" },
                                        { "EmployeeId"				,"c.employeeid" },
                                        { "DesignationId"				,"c.designationid" },
                                        { "DepartmentId"				,"c.departmentid" },
                                        { "PayConfigId"				,"c.PAYCONFIGurationID" },
                                        { "PayGroupId"				,"c.PAYGROUPID" },
                                        { "EmployeeTypeId"				,"c.EMPLOYEETYPEID" },
                                        { "EmployeeStatus"				,"c.EMPLOYEESTATUS" },
                                        { "PostingStatus"				,"tp.POSTINGSTATUS" },
                                        { "WorkTypeId"				,"a.WORKTYPEID" },
                                        { "PartyId"				,"mp.partyid" },        
                                        { "AllocationId"				,"td.allocationid" },
                                    };

                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }

        /// <summary>
        /// Filter table for register types 1 and 2, holding the same pairs as
        /// ApplyWageRuleRegisterReport plus StaffTypeId on c.StaffTypeId. In type 1 the alias b is
        /// the outer-applied view row, and in type 2 it is the mwageruleversion row.
        /// </summary>
        public String ApplyWageRuleRevisionRegisterReport(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {

                    String[,] Arr = {
                                        { "PeriodFromDate"				,"b.EFFECTIVEto" },
                                        { "PeriodToDate"				,"b.EFFECTIVEFROM" },
                                        { "OUId"				,"ou.OUId" },
                                        { "EmployeeId"				,"c.employeeid" },
                                        { "DesignationId"				,"c.designationid" },
                                        { "DepartmentId"				,"c.departmentid" },
                                        { "PayConfigId"				,"c.PAYCONFIGurationID" },
                                        { "PayGroupId"				,"c.PAYGROUPID" },
                                        { "EmployeeTypeId"				,"c.EMPLOYEETYPEID" },
                                        { "EmployeeStatus"				,"c.EMPLOYEESTATUS" },
                                        { "PostingStatus"				,"tp.POSTINGSTATUS" },
                                        { "WorkTypeId"				,"a.WORKTYPEID" },
                                        { "PartyId"				,"mp.partyid" },        
                                        { "AllocationId"				,"td.allocationid" },
                                        
                                        { "StaffTypeId"				,"c.StaffTypeId" },
                                        
                                        

                                    };

                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }

        /// <summary>
        /// Filter table for annexure report type 3. It is applied both to the #stemp claim query
        /// and to the final query, and the aliases mbt, mmhead, payperiod and emp exist in both.
        /// </summary>
        public String ApplySalesInvoiceBillClaimReport(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {

                    String[,] Arr = {
                                        { "PeriodFromDate"              ,"payperiod.fromdate" },
                                        { "PeriodToDate"				,"payperiod.todate" },
                                        { "OUId"				,"mmhead.OUId" },
                                        { "EmployeeId"				,"emp.employeeid" },
                                        { "DesignationId"				,"emp.designationid" },
                                        { "DepartmentId"				,"emp.departmentid" },
                                        { "PayConfigId"				,"pr.PAYCONFIGurationID" },
                                        { "PayGroupId"				,"emp.PAYGROUPID" },
                                        { "EmployeeTypeId"				,"emp.EMPLOYEETYPEID" },
                                        { "EmployeeStatus"				,"emp.EMPLOYEESTATUS" },
                                        { "WorkTypeId"				    ,"emp.WORKTYPEID" },
                                        { "PartyId"				,"srp.partyid" }, 
                                        { "AllocationId"                ,"sra.allocationid" },
                                        
                                        { "StaffTypeId"				,"emp.StaffTypeId" },

                                        { "BIZTransactionClassId"				,"mbt.BIZTransactionClassId" },
                                        { "BIZTransactionSubClassId"				,"mbt.BIZTransactionSubClassId" },
                                        { "BIZTransactionId"				,"mbt.BIZTransactionId" },
                                        { "BIZTransactionTypeId"				,"mbt.BIZTransactionTypeId" },

                                    };

                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }

        /// <summary>
        /// Returns one page of invoice annexure rows, or one row holding NumberOfRecords when Count
        /// is true. reporttype chooses the query: 1 is a master-rate annexure grouped per employee
        /// and document, 2 a bill projection per attendance row, and 3 a claim-based report built
        /// through temporary tables. Any other value gives the default per-attendance annexure for
        /// one pay period. When a bill-days formula is configured, BillDays are recomputed first.
        /// </summary>
        public List<InvoiceAnnexureWithServiceRuleDTO> GetInvoiceAnnexureWithServiceRule(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL Generic = null;
            try
            {
                String Hql = "";
                // -1 marks the pay period or organization unit as not given. Types 0 and 2 reject
                // a missing pay period.
                Int32 PayPeriodId = -1;
                
                String PeriodTo = "";
                String PeriodFrom = "";

                Int32 OUId = -1;
                String PartyId = "";
                String PartyBranchId = "";
                String DocumentId = " ";
                // AllocationId defaults to the text -1, which NumericList leaves unchanged.
                String AllocationId = "-1";
                Int32 ReportType = 0;

                // A null criteria object is rejected before anything is read or opened.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }

                if (CriteriaDTO != null)
                {
                    // Only the first section is read. Every attribute there is checked against
                    // every name, and a repeated name keeps its last value.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payperiodid".ToLower())
                        {
                            // payperiodid, reporttype and ouid must convert to Int32. A
                            // non-numeric value throws FormatException before the session exists.
                            PayPeriodId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "reporttype".ToLower())
                        {
                            ReportType = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "allocationid".ToLower())
                        {
                            AllocationId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            OUId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "partyid".ToLower())
                        {
                            PartyId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "partybranchid".ToLower())
                        {
                            PartyBranchId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "documentid".ToLower())
                        {
                            DocumentId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }




                        // Epoch values are turned into dates by Common.FromEpoch and written as
                        // yyyy/MM/dd with the invariant culture, so the text does not depend on
                        // regional settings. The SQL texts embed these values between quotes.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                        {
                            PeriodTo = Common.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {
                            PeriodFrom = Common.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    // Same character filter as NumericList, written inline. Type 3 uses the value
                    // inside 'in (:documentid)', so a list such as '101, 102' survives the filter.
                    DocumentId = new String(DocumentId.Where(ch => Char.IsDigit(ch) || ch == ',' || ch == '-' || ch == ' ').ToArray());
                    PartyId = NumericList(PartyId);
                    PartyBranchId = NumericList(PartyBranchId);
                    AllocationId = NumericList(AllocationId);
                }

                // Opened with true as the second argument, unlike the other report methods. Type 3
                // creates #stemp and #tmonthlyattendance with ExceuteQuery and reads them in its
                // final select. SQL Server temporary tables are visible only on the connection
                // that created them, so all those statements go through this one object.
                Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, true, false);


                // Reads database-level settings. The first entry's BillDaysFormulaId decides
                // whether bill days are recomputed, so the list must not be empty.
                DBLevelSettingDAL dBLevelSettingDAL = new DBLevelSettingDAL();
                List<DBLevelSettingDTO> dBLevelSettingDTO = dBLevelSettingDAL.GetYarnCalculationType(LoginDTO);

                // When BillDaysFormulaId is -1, the stored BillDays are used as they are. Any
                // other id names a Formula record to evaluate.
                if (dBLevelSettingDTO[0].BillDaysFormulaId == -1)
                {
                }
                else
                {
                    // Runs before the report-type checks and in its own session, which it commits
                    // itself, so the new BillDays stay written even if this method later throws.
                    // It receives OUId and PayPeriodId as parsed, including -1 when they were not
                    // given.
                    UpdateMonthlyAttendanceBillDaysReport(dBLevelSettingDTO[0].BillDaysFormulaId, OUId, PayPeriodId, LoginDTO);
                }


                // Validation by report type: types 0 and 2 need a pay period, type 3 needs a
                // document, and every other value, including 1, needs both period dates. For
                // example, type 1 with only periodfromdate throws "Please Select From and To Date
                // From Filter". These throws pass through the catch block, which rolls back the
                // open session.
                if (ReportType == 0)
                {
                    if (PayPeriodId == -1)
                    {
                        throw new NotFoundException("Please Select PayPeriod From Filter");
                    }
                }
                else if (ReportType == 2)
                {
                    if (PayPeriodId == -1)
                    {
                        throw new NotFoundException("Please Select PayPeriod From Filter");
                    }
                }
                else if (ReportType == 3)
                {
                    if (DocumentId == "")
                    {
                        throw new NotFoundException("Please Select Document From Filter");
                    }
                }
                else
                {
                    if (PeriodFrom == "" || PeriodTo == "")
                    {
                        throw new NotFoundException("Please Select From and To Date From Filter");
                    }
                }
                // Names and values are paired by position and reused for every substitution in
                // this method. The dates are yyyy/MM/dd text, so a quoted placeholder such as
                // ':periodfromdate' becomes a quoted date literal. PartyId, PartyBranchId,
                // AllocationId and DocumentId arrive already limited to digits, commas, minus
                // signs and spaces.
                String[] paramName = { "payperiodid", "periodfromdate", "periodtodate", "ouid", "partyid", "partybranchid", "allocationid", "documentid" };
                Object[] objParam = { PayPeriodId, PeriodFrom, PeriodTo, OUId, PartyId, PartyBranchId, AllocationId, DocumentId };

                Hql = Common.ChangedByNamedParam(Hql, paramName, objParam);

                // Each report type replaces Hql with its own text. Any value other than 1, 2 or 3
                // uses the default annexure text.
                if (ReportType == 1)
                {
                    // Master-rate annexure with one row per party, work type, document, currency,
                    // employee and attendance period. PRESENTDAYS + WEEKLYOFF is split by sub-type
                    // code into Yarddays, Sitedays and OtherDays, and each part times the version
                    // billrate gives its bill value, so 10 site days at billrate 50 give
                    // SiteBillValue 500. The outer apply vv sums the rule's bill rates for two
                    // fixed WORKSUBTYPEID values into SITERate and YardRate. Both wage rule and
                    // service rule versions must cover the whole requested period.
                    Hql = "SELECT\r\n" +
               "c.documentnumber as DocumentNumber,\r\n" +
               "max(e.EMPLOYEEID) as EmployeeId,\r\n" +
               "e.EMPLOYEECODE as EmployeeCode,\r\n" +
               "e.EMPLOYEENAME as EmployeeName,\r\n" +
               "wt.GCMNAME as WorkTypeName,\r\n" +
               "c.DOCUMENTNUMBER as DocumentNumber,\r\n" +
               "p.PARTYNAME as PartyName,\r\n" +
               "c.DOCUMENTDATE as DocumentDate,\r\n" +
               "c.PARTYREFERENCENUMBER as PartyReferenceNumber,\r\n" +
               "mc.CURRENCYCODE as CurrencyCode,\r\n" +
               "a.ATTENDANCEFROMDATE as FromDate,\r\n" +
               "a.ATTENDANCETODATE as ToDate,\r\n" +
               "Max(vv.YardRate) as MasterYardRate,\r\n" +
               "Max(vv.SITERate) as MasterSiteRate,\r\n" +
               "sum(( case when st.GCMCODE = 'YARD' then a.PRESENTDAYS + a.WEEKLYOFF else 0.0 end)) as Yarddays , \r\n" +
               "sum((case when st.GCMCODE = 'SITE' then a.PRESENTDAYS + a.WEEKLYOFF else 0.0 end)) as Sitedays , \r\n" +
               "sum((case when st.GCMCODE NOT in ('SITE', 'YARD')then a.PRESENTDAYS + a.WEEKLYOFF else 0.0 end\r\n" +
               ")) as OtherDays ,\r\n" +
               "sum(( case when st.gcmcode = 'YARD' then(srv.billrate * ((a.PRESENTDAYS + a.WEEKLYOFF))) else 0.0 end\r\n" +
               ")) as YardBillValue , \r\n" +
               "sum((case when st.gcmcode = 'SITE' then(srv.billrate * (a.PRESENTDAYS + a.WEEKLYOFF)) else 0.0 end\r\n" +
               ") ) as SiteBillValue , \r\n" +
               "sum(( case when st.gcmcode not in ('SITE', 'YARD')then(srv.billrate * (a.PRESENTDAYS + a.WEEKLYOFF)) else 0.0 end\r\n" +
               ")) as OthersBillValue , \r\n" +
               "sum(a.PRESENTDAYS + a.WEEKLYOFF) as TotalDays\r\n" +
               "FROM\r\n" +
               "TMONTHLYATTENDANCE a, \r\n" +
               "TMMDETAIL b, \r\n" +
               "TMMHEAD c, \r\n" +
               "MPAYPERIOD d, \r\n" +
               "MSERVICERULEVERSION srv, \r\n" +
               "MSERVICERULEVERSION temp \r\n" +
               "outer apply (\r\n" +
               "select \r\n" +
               "sum( case when WORKSUBTYPEID = 1100001015 then BILLRATE else 0 end) SITERate , \r\n" +
               "sum( case when WORKSUBTYPEID = 1100001014 then BILLRATE else 0 end) YardRate \r\n" +
               "from\r\n" +
               "Mserviceruleversion \r\n" +
               "where\r\n" +
               "SERVICERULEID = temp.SERVICERULEID )vv , \r\n" +
              "MGCM st, MEMPLOYEE e, MBIZTRANSACTIONTYPE bt, \r\n" +
               "MITEM i, \r\n" +
               "MCURRENCY mc, \r\n" +
               "MGCM wt, \r\n" +
               "MPARTY p\t\t\r\n" +
              ",MSERVICERULE prentservicerule, \r\n" +
               "MWagerule w , \r\n" +
               "MWAGERULEVERSION wv \r\n" +

               "where \r\n" +
                         "1 = 1 \r\n" +
               "and a.billdocumentid <> 1 \r\n" +
               "and a.billdocumentid = c.DOCUMENTID \r\n" +
               "and a.payperiodid = d.payperiodid \r\n" +
               "and a.WORKSUBTYPEID = srv.WORKSUBTYPEID \r\n" +
               "and a.ATTENDANCETODATE BETWEEN srv.EFFECTIVEFROM AND srv.EFFECTIVETO \r\n" +
               "and a.WORKSUBTYPEID = st.gcmid \r\n" +
               "and a.employeeid = e.employeeid \t\t\r\n" +
               "and a.worktypeid = wt.gcmid \r\n" +
               "and b.DOCUMENTDETAILID = a.MMDETAILID\t\t                \r\n" +
               "and b.itemid = i.Itemid \r\n" +
               "and c.BIZTRANSACTIONTYPEID = bt.BIZTRANSACTIONTYPEID \r\n" +
               "and c.PARTYID = p.PARTYID \t\r\n" +
               "and prentservicerule.PARENTSERVICERULEID = b.SERVICERULEID \r\n" +
               "and srv.SERVICERULEID = w.SERVICERULEID \r\n" +
               "and srv.CURRENCYID = mc.CURRENCYID \r\n" +
               "and i.itemcode = wt.gcmcode \r\n" +
               "and w.WAGERULEID = wv.WAGERULEID \r\n" +
               "and w.SERVICERULEID = prentservicerule.SERVICERULEID \r\n" +
               "and w.WORKTYPEID = a.WORKTYPEID \r\n" +
               "and w.EMPLOYEEID = a.EMPLOYEEID \r\n" +
               "and wv.WORKSUBTYPEID = a.WORKSUBTYPEID \r\n" +
               "and wv.WORKSUBTYPEID = srv.WORKSUBTYPEID \r\n" +
               "and srv.SERVICERULEVERSIONID = temp.SERVICERULEVERSIONID \t\t\r\n" +
                    "and wv.EFFECTIVEFROM <= ':periodfromdate' \r\n" +
               "and wv.EFFECTIVETO >= ':periodtodate' \r\n" +
               "and srv.EFFECTIVEFROM <= ':periodfromdate'\r\n" +
			     "and srv.EFFECTIVETO >= ':periodtodate' \r\n" +

               "";

                    // Criteria are added while the text still ends inside the WHERE clause, and
                    // the GROUP BY is appended only afterwards.
                    Hql = ApplyInvoiceAnnexureMasterRate(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyInvoiceAnnexureMasterRate(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // Groups by party, work type, document, currency, employee and attendance
                    // dates. EmployeeId is taken as max(e.EMPLOYEEID) because it is not a grouping
                    // column.
                    Hql += "group by p.PARTYCODE, p.PARTYNAME, wt.GCMNAME, c.DOCUMENTNUMBER, c.DOCUMENTDATE, c.partyreferenCENUMBER, mc.CURRENCYCODE, e.EMPLOYEECODE, e.EMPLOYEENAME, a.ATTENDANCEFROMDATE, a.ATTENDANCETODATE\r\n";


                }
                else if (ReportType == 2)
                {
                    // Bill projection per attendance row. WageRate normalizes vwage.WAGERATE by
                    // WAGEUOM: units 0, 1 and 3 stay as stored, 2 divides by NOOFPERIODS (or
                    // TOTALDAYS when that is 0), 4 divides by 100, and others give 0. BillValue,
                    // rounded to 4 places, follows srv.RATEUOM: 0 is billrate*dutyhours*billdays,
                    // 1 and 3 billrate*billdays, 2 billrate*billdays over NOOFPERIODS or the
                    // inclusive day count, 4 billrate/100*billdays*WageRate, 5 billrate, others 0.
                    // Example: unit 2, billrate 3100, 10 days, a 31-day period gives 1000.
                    Hql = "select  \r\n" +
                  "vwage.WAGERULEVERSIONID as WageRuleVersionId,\r\n" +
                  "emp.EMPLOYEECODE  as EmployeeCode\r\n" +
                 ",emp.EMPLOYEENAME  as EmployeeName\r\n" +
                 ",PayWorkTypeGCM.GCMcode  as WorkTypeCode\r\n" +
                 ",PayWorkTypeGCM.GCMNAME  as WorkTypeName\r\n" +
                 ",b.DOCUMENTNUMBER  as DocumentNumber\r\n" +
                 ",b.DOCUMENTDATE as DocumentDate\r\n" +
                 ",b.PARTYREFERENCENUMBER  as PartyReferenceNumber\r\n" +
                 ",party.PARTYNAME as PartyName\r\n" +
                 ",currency.CURRENCYCODE as CurrencyCode\r\n" +
                 ",s.servicerulecode as ServiceRuleCode\r\n" +
                 ",s.servicerulename as ServiceRuleName\r\n" +
                 ",a.ATTENDANCEFROMDATE as FromDate\r\n" +
                 ",a.ATTENDANCETODATE as ToDate\r\n" +
                 ",(a.PRESENTDAYS+a.WEEKLYOFF) as TotalDays\r\n" +

                 ",vwage.WAGERULEID as WageRuleId,\r\n " +
                 "(a.billdays) as BillDays,    \r\n" +
                 "case  srv.RATEUOM\r\n" +
                 "when 0 then 'Hour'   --0 Hour\r\n" +
                 "when 1 then 'Day'    --1 Day\r\n" +
                 "when 2 then 'Month'  --2 Month\r\n" +
                 "when 3 then 'Duty'   --3 Duty\r\n" +
                 "when 4 then 'Percentage(Wage Rate)' --4 Percentage on Wage rate /\r\n" +
                 "when 5 then 'Fixed'   --5 fixed\r\n" +
                 "when 6 then 'Percentage(Wage Amount)'   -- 6 Percentage on Wage amount\r\n" +
                 "end\r\n" +
                 "as RateUOM,\r\n" +

                 "(((cast(case  vwage.WAGEUOM\r\n" +
                 "when 0 then vwage.WAGERATE--0- Hour\r\n" +
                 "when 1 then vwage.WAGERATE  --1-Day \r\n" +
                 "when 2 then case when vwage.NOOFPERIODS =0 then vwage.WAGERATE/p .TOTALDAYS\r\n" +
                 "else  vwage.WAGERATE/vwage.NOOFPERIODS end\r\n" +
                 "when 3 then vwage.WAGERATE --3 Duty\r\n" +
                 "when 4 then vwage.WAGERATE/100 --4 - Percentage on Wage Rate\r\n" +
                 "else 0 end as numeric(18,2)\r\n" +
                  ")))  ) as WageRate,\r\n" +

				  "case when srv.rateuom    in (0,1,2,3,5) then srv.billrate\r\n" +

      			  "when srv.rateuom in (4) then srv.billrate/100 * \r\n" +
     			  "(   -- wagerate\r\n" +
     			  "(((cast(case  vwage.WAGEUOM\r\n" +
                  "when 0 then vwage.WAGERATE--0- Hour\r\n" +
                  "when 1 then vwage.WAGERATE  --1-Day \r\n" +
                  "when 2 then case when vwage.NOOFPERIODS =0 then vwage.WAGERATE/p .TOTALDAYS\r\n" +
                  "else  vwage.WAGERATE/vwage.NOOFPERIODS end\r\n" +
                  "when 3 then vwage.WAGERATE --3 Duty\r\n" +
                  "when 4 then vwage.WAGERATE/100 --4 Percentage on Wage Rate\r\n" +
                  "else 0 end as numeric(18,2)\r\n" +
                  ")))  )\r\n" +
     			 ") \r\n" +
                 "end BillRate, \r\n" +

                 "round( \r\n" +
                     "case srv.rateuom   when 0 then (SRV.BILLRATE  * srv.dutyhours * a.billdays)   \r\n" +
                                           "when 1 then (srv.billrate  * a.billdays)  \r\n" +
                                              "when 2 then (srv.billrate  * a.billdays /  \r\n" +
                                                              "(case srv.noofperiods when 0 then \r\n" +
     						"datediff(d,p.fromdate,p.todate)+1 \r\n" +
                                                                                   "else srv.noofperiods\r\n" +
                                                                                     "end \r\n" +
                            ")  \r\n" +
                                           ")  \r\n" +
                 "when 3 then srv.Billrate   * a.billdays  \r\n" +
                                      "when 4 then srv.billrate/100   * a.billdays * \r\n" +
					             "( --wagerate logic\r\n" +
     			  "(((cast(case  vwage.WAGEUOM\r\n" +
                 "when 0 then vwage.WAGERATE--0- Hour\r\n" +
                 "when 1 then vwage.WAGERATE  --1-Day \r\n" +
                 "when 2 then case when vwage.NOOFPERIODS =0 then vwage.WAGERATE/p .TOTALDAYS\r\n" +
                 "else vwage.WAGERATE/vwage.NOOFPERIODS end\r\n" +
                 "when 3 then vwage.WAGERATE --3 Duty\r\n" +
                 "when 4 then vwage.WAGERATE/100 --4  Percent\r\n" +
                 "else 0 end as numeric(18,2)\r\n" +
                 ")))  ) \r\n" +
					               "--wagerate logic\r\n" +
     					             ")          when 5 then srv.billrate    -- fixed amount      \r\n" +
                 "When 6 then 0     -- Percentage(Wage Amount) \r\n" +
                 "else  0 end  \r\n" +
                   ",4)   BillValue  \r\n" +
                 ",party.partycode as PartyCode " +
                 ",party.partyname as PartyName " +
                 ",pb.partybranchcode as PartyBranchCode " +
                 ",pb.partybranchname as PartyBranchName " +
                 ",srv.dutyhours as DutyHours" +
                 ",vwage.noofperiods as NoofPeriod    \r\n" +

                 "from  \r\n" +
                   "TMONTHLYATTENDANCE a,\r\n" +
                   "--#temp invpost ,\r\n" +
                   "TMMHEAD b,\r\n" +
                   "MPAYPERIOD p,\r\n" +
                   "MSERVICERULEVERSION srv,\r\n" +
                   "MGCM SubTypeGCM,\r\n" +
                   "MEMPLOYEE emp,\r\n" +
                   "MBIZTRANSACTIONTYPE bitype,\r\n" +
                   "MITEM WorkTypeItem,\r\n" +
                   "MCURRENCY currency,\r\n" +
                   "MSERVICERULE psr,\r\n" +
                   "MGCM PayWorkTypeGCM,\r\n" +
                   "MPARTY party,\r\n" +
                   "MPARTYbranch pb,\r\n" +
                   "VWAGERULEANDDETAIL vwage,\r\n" +
                   "MSERVICERULE s,\r\n" +
                  "TMMDETAIL srvd  \r\n" +
		     "where  1 = 1\r\n" +
		     "and a.mmdetailid  = srvd.documentdetailid\r\n" +
		     "and srvd.documentid  = b.DOCUMENTID\r\n" +
		     "and a.payperiodid  = p.payperiodid\r\n" +
		     "and a.WORKSUBTYPEID  = srv.WORKSUBTYPEID \r\n" +
		     "and a.ATTENDANCETODATE BETWEEN srv.EFFECTIVEFROM AND srv.EFFECTIVETO\r\n" +
		     "and a.WORKSUBTYPEID  = SubTypeGCM.gcmid\r\n" +
		     "and a.employeeid  = emp.employeeid\r\n" +
             "and a.WORKTYPEID=vwage.WORKTYPEID\r\n" +
             "and vwage.EMPLOYEEID=a.EMPLOYEEID\r\n" +
		     "and a.worktypeid     =  PayWorkTypeGCM.gcmid\r\n" +
             "and a.WORKSUBTYPEID=vwage.WORKSUBTYPEID\r\n" +
		     "and srvd.SERVICERULEID  =psr.SERVICERULEID \r\n" +
		     "and b.BIZTRANSACTIONTYPEID=bitype.BIZTRANSACTIONTYPEID\r\n" +
		     "and b.PARTYID=party.PARTYID\r\n" +
             "and b.PARTYbranchID=pb.PARTYbranchID\r\n" +
		     "and vwage.EFFECTIVEFROM<= p.TODATE \r\n" +
		     "and vwage.EFFECTIVETO>= p.TODATE\r\n" +
		     "and srv.CURRENCYID = currency.CURRENCYID\r\n" +
		     "and srv.SERVICERULEID  = vwage.SERVICERULEID\r\n" +
             "and srv.WORKSUBTYPEID=vwage.WORKSUBTYPEID\r\n" +
             "and srv.SERVICERULEID=s.SERVICERULEID\r\n" +
             "and emp.EMPLOYEEID=vwage.EMPLOYEEID\r\n" +
		     "and WorkTypeItem.itemcode = PayWorkTypeGCM.gcmcode\r\n" +
             "and s.PARENTSERVICERULEID=psr.SERVICERULEID\r\n" +
             "and psr.PARENTSERVICERULEID=psr.SERVICERULEID\r\n" +
             "and vwage.SERVICERULEID=s.SERVICERULEID\r\n" +
                 ""
                 + "";
                    // Filtered through ApplyBillProjectionInvoice, whose aliases a, b, p, emp and
                    // bitype all exist in this text.
                    Hql = ApplyBillProjectionInvoice(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyBillProjectionInvoice(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                }
                else if (ReportType == 3)
                {
                    // Type 3, step 1 copies claim lines for the requested bill documents into the
                    // temporary table #stemp. The left join to MGCM with 'c.GCMCODE is null' keeps
                    // only document lines whose item code has no MGCM row with that code. SELECT
                    // ... INTO creates the table, so #stemp must not already exist on the
                    // connection.
                    Hql = "\r\nSelect\r\n party.PartyCode,\r\n" +
                  "  Party.PartyName,\r\n" +
                  "  pb.PARTYBRANCHCODE,\r\n" +
                  "  Pb.PartyBranchName,\r\n" +
                  "  mmhead.documentid,\r\n" +
                  "  mmhead.DocumentNumber,\r\n" +
                  "  mmhead.DocumentDate ,\r\n" +
                  "  mmhead.PartyReferenceNumber,\r\n" +

                  "  claim.ClaimNumber SONumber,\r\n" +
                  "  claim.CLAIMDATE SODate,\r\n" +
                  " \r\n" +

                  "  BillSR.ServiceRuleId ,\r\n" +
                  "  BillSR.ServiceRuleCode ,\r\n" +
                  "  BillSR.ServiceRuleName ,\r\n" +
                  "  a.ProductDescription ,\r\n" +
                  "  '' WorkTypeCode ,\r\n " +
                  "'' WorkTypeName,\r\n" +
                  "activity.activityCode  SubTypeCode,\r\n" +
                  " activity.activityName SubTypeName ,\r\n" +
                  
                  "  -1 CServiceRuleid ,\r\n" +
                  "  'NONE' CserviceRuleCode ,\r\n" +
                  "  'NONE' CserviceRuleName ,\r\n" +

                  "Emp.EmployeeId  EmployeeId ,\r\n" +
                  "Emp.EmployeeCode EmployeeCode,\r\n" +
                  " Emp.EmployeeName  EmployeeName,\r\n" +
                  "  -1  WageRuleId ,\r\n" +
                  "  payperiod.FROMDATE FromDate ,\r\n" +
                  "  payperiod.ToDate ToDate ,\r\n" +
                  "  claimdtl.QUANTITY TotalDays ,\r\n" +

                  "   claimdtl.RATE   BillRate ,\r\n" +
                  "\r\n cu.currencycode as CurrencyCode,\r\n" +
                    "                  cu.currencysymbol as CurrencySymbol,\r\n" +
                  "   claimdtl.CLAIMAMOUNT  BillValue ,\r\n" +
                  "  claimdtl.QUANTITY  BillDays ,\r\n" +
                  "  'Day' RateUOM,\r\n" +
                  "  0 WageRate ,\r\n" +
                  "  0  BillRateValue ,\r\n" +
                  "   claim.APPROVEDTOTAL PayRollvalue \r\n" +

                  " --drop table stemp\r\n" +
                  " into #stemp\r\n" +
                  " from\r\n" +

                  "  Tmmdetail a,\r\n" +
                  "  mitem b\r\n" +
                  "  left outer join MGCM c on(b.ItemCode=c.GCMCODE),\r\n" +
                  "  Tmmhead mmhead,\r\n" +
                  "  MParty party,MBIZTRANSACTIONTYPE mbt , \r\n" +
                  "  Mpartybranch pb,\r\n" +
                  "  MSERVICERULE BillSR,\r\n" +
                  "  TCLAIM claim,\r\n" +
                  "  Memployee Emp,\r\n" +
                  "  Mpayperiod  payperiod,\r\n" +
                  "  Mcurrency cu,\r\n" +
                  "  Tclaimdetail claimdtl,\r\n" +
                  "  mactivity activity" +

              " where 1=1\r\n" +

              "  and a.Itemid=b.itemid\r\n" +
              "                    and a.Documentid=mmhead.documentid\r\n" +
              "                    and mmhead.partyid=party.partyid\r\n" +
              "                    and mmhead.PARTYBRANCHID=pb.PARTYBRANCHID\r\n" +
              "                     and c.GCMCODE is null\r\n" +
              "                     and a.serviceruleid=BillSR.serviceruleid\r\n" +
              "                     and a.documentid=claim.BILLDOCUMENTID\r\n" +
              "                     and claim.Employeeid=Emp.employeeid\r\n" +
              "                     and claim.POSTEDPAYPERIODID=payperiod.PAYPERIODID\r\n" +
              "                   and mmhead.currencyid=cu.currencyid\r\n" +
              "                   and claim.claimid=claimdtl.claimid\r\n" +
              " and mmhead.BIZTRANSACTIONTYPEID =mbt.BIZTRANSACTIONTYPEID \r\n" +

              "and mmhead.documentid in (:documentid)\r\n" +

              "                   and claimdtl.CLAIMHEADID=activity.ACTIVITYID\r\n" +

                 "";

                    // Criteria are added before the placeholders in the claim query are replaced
                    // at the next step.
                    Hql = ApplySalesInvoiceBillClaimReport(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplySalesInvoiceBillClaimReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // Replaces :documentid and the other placeholders in the claim query with the
                    // values prepared earlier.
                    Hql = Common.ChangedByNamedParam(Hql, paramName, objParam);

                    // Executes the SELECT ... INTO. Nothing comes back, and the rows stay in
                    // #stemp for the final query.
                    Generic.ExceuteQuery(Hql, LoginDTO);

                    // Step 2 copies every attendance row whose pay period lies inside the
                    // requested window into #tmonthlyattendance. A period qualifies when its from
                    // date is on or after the window start and its to date on or before the window
                    // end. The update that follows then changes only this copy, not
                    // TMONTHLYATTENDANCE.
                    Hql = "  select a.* into #tmonthlyattendance from tmonthlyattendance a,MPAYPERIOD b where a. PAYPERIODID =b.PAYPERIODID  and b.fromdate>=':periodfromdate' and b.todate<=':periodtodate'\r\n";
                    Hql = Common.ChangedByNamedParam(Hql, paramName, objParam);
                    Generic.ExceuteQuery(Hql, LoginDTO);

                    // Step 3 sets BILLDOCUMENTID in the copy to the requested document for
                    // employees found in #stemp. It touches only rows still marked -1, and only
                    // when the outer apply finds no row of that employee already carrying a
                    // document other than -1 in a pay period that spans the whole window.
                    Hql = "update  #tmonthlyattendance \r\n" +
                        "   set\r\n" +
                        "   BILLDOCUMENTID =:documentid\r\n" +
                        "\r\n" +
                        "   from\r\n" +
                        "\r\n" +
                        "#stemp aa\r\n" +
                        "   outer apply(Select Count(*) FinalCount from #tmonthlyattendance bb,Mpayperiod cc where aa.Employeeid=bb.Employeeid \r\n" +
                        "   and  cc.Fromdate<=':periodfromdate'  and cc.todate>=':periodtodate' and bb.PAYPERIODID= cc.PAYPERIODID and bb.BILLDOCUMENTID<>-1)bb\r\n" +
                        "\r\n" +
                        "   where 1=1\r\n" +
                        "   and #tmonthlyattendance.EMPLOYEEID=aa.EmployeeId\r\n" +
                        "   and #tmonthlyattendance.BILLDOCUMENTID=-1\r\n" +
                        "   and isnull(bb.FinalCount,0)=0\r\n";
                    Hql = Common.ChangedByNamedParam(Hql, paramName, objParam);
                    // Runs the update on the copy through the same session, so the temporary
                    // tables are still visible.
                    Generic.ExceuteQuery(Hql, LoginDTO);

                    // Step 4 is the report itself, one row per GROUP BY group. Site and yard days
                    // come from the sub-type code. For rate units other than 0 and 1 each rate is
                    // prorated by TOTALDAYS (site rate 3000, 30 days, 10 site days gives 1000.00),
                    // and otherwise the rate is multiplied by the days. BillAmount adds the
                    // employee's #stemp value, or 0. FromDate and ToDate are clipped to the
                    // posting and pay period overlap. EmployeeCode shows TEMPORARYCARDNUMBER
                    // unless it is '0', ' ', '' or 'NONE'.
                    Hql = "\r\nselect   \r\nsrp.partyname as PartyName,\r\nSRWorkType.gcmname  as WorkTypeName,\r\n" +
               "case when emp.TEMPORARYCARDNUMBER ='0' then emp.employeecode \r\n" +
                    "      when emp.TEMPORARYCARDNUMBER =' ' then emp.employeecode \r\n" +
                    "when emp.TEMPORARYCARDNUMBER ='' then emp.employeecode \r\n" +
                    "when emp.TEMPORARYCARDNUMBER ='NONE' then emp.employeecode else emp.TEMPORARYCARDNUMBER  end as EmployeeCode,\r\n" +
               "\r\nemp.employeename  as EmployeeName,\r\n" +
               "mmdetail.PRODUCTDESCRIPTION as ProductDescription,\r\n" +
               "case when srvb.RATEUOM =0 then 'Hour'     when srvb.RATEUOM =1  then 'Day'\t when srvb.RATEUOM =2  then 'Month' else '' end   as RateUOM,\r\n" +
               "sra.AllocationName as AllocationName,\r\n" +
               "mmhead.documentnumber  as DocumentNumber\r\n" +

               ", sum(cast(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end  as numeric(18,2)) ) as Sitedays\r\n" +
               ", sum((cast(VReconServiceRuleCost.SITERATE   as numeric(18,2) ))) as SiteRate\r\n" +
               ", sum(cast(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end  as numeric(18,2) ) ) as Yarddays\r\n" +
               ", sum((cast( VReconServiceRuleCost.YARDRATE as numeric(18,2) ))) as YardRate\r\n" +
               ", sum(pr.PRESENTDAYS) as TotalDays\r\n" +
               ", sum(cast(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end  as numeric(18,2)) * cast(VReconServiceRuleCost.SITERATE   as numeric(18,2) )) as SiteBillValue\r\n" +
               ", sum(cast(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end  as numeric(18,2)) * cast(VReconServiceRuleCost.YardRate   as numeric(18,2) )) as YardBillValue\r\n" +


               ", sum((cast (case when srvb.RATEUOM not in (0,1) then \r\n" +
                                  "(\r\n" +
                                   "(VReconServiceRuleCost.SITERATE )/\r\n" +
                                    "(payperiod.TOTALDAYS)*\r\n" +
                                    "(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end )\r\n" +
                                ") +\r\n" +
                                "(\r\n" +
                                   "(VReconServiceRuleCost.YARDRATE )/\r\n" +
                                   "(payperiod.TOTALDAYS)*\r\n" +
                                   "(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end )\r\n" +
                                ")\r\n" +

                                "else \r\n" +
                                "(VReconServiceRuleCost.SITERATE ) *(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end )\r\n" +
                                "+(VReconServiceRuleCost.YARDRATE ) *(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end )\r\n" +
                               "end \r\n" +
                               "as numeric(18,2)\r\n" +
                               ")  )  ) as BillValue\r\n" +
               ",replace(replace (currency.currencycode,',','#@'),'\"',' Inch')  as CurrencyCode,\r\n" +
               "\r\nisnull(stemp.billvalue,0)+" +
               "sum((cast (case when srvb.RATEUOM not in (0,1) then \r\n" +
                                  "(\r\n" +
                                   "(VReconServiceRuleCost.SITERATE )/\r\n" +
                                    "(payperiod.TOTALDAYS)*\r\n" +
                                    "(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end )\r\n" +
                                ") +\r\n" +
                                "(\r\n" +
                                   "(VReconServiceRuleCost.YARDRATE )/\r\n" +
                                   "(payperiod.TOTALDAYS)*\r\n" +
                                   "(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end )\r\n" +
                                ")\r\n" +

                                "else \r\n" +
                                "(VReconServiceRuleCost.SITERATE ) *(case when ReconSubType.GCMCODE ='SITE' then pr.PRESENTDAYS else 0.0 end )\r\n" +
                                "+(VReconServiceRuleCost.YARDRATE ) *(case when ReconSubType.GCMCODE ='YARD' then pr.PRESENTDAYS else 0.0 end )\r\n" +
                               "end \r\n" +
                               "as numeric(18,2)\r\n" +
                               ")  )  ) as BillAmount,\r\n" +

               "\r\ndesg.gcmname as WorkTypeName,\r\n" +
               "stemp.subtypecode as ClaimSubTypeCode,\r\n" +
               "stemp.subtypename as ClaimSubTypeName,\r\n" +
               "stemp.totaldays as ClaimTotalDays,\r\n" +
               "stemp.billrate as ClaimBillRate,\r\n" +
               "stemp.billvalue as USDValue,\r\n" +
               "stemp.billvalue*3.75 as ClaimBillValue,\r\n" +
               "stemp.billdays as ClaimBillDays,\r\n" +
               "case when  postpos.FROMDATE>= payperiod.FROMDATE  then  postpos.FROMDATE else  payperiod.FROMDATE end FromDate,\r\n" +
               "case when  postpos.TODATE>= payperiod.TODATE  then  payperiod.TODATE else  postpos.TODATE end ToDate\r\n" +

           "from   \r\n" +
               "               TPAYPROCESS pr\r\n" +
               "               outer apply (select top(1)* from  TPOSTINGPOSITION postpos where pr.EMPLOYEEID=postpos.EMPLOYEEID and pr.MMDETAILID=postpos.MMDETAILID and postpos.FROMDATE<=':periodtodate'  and postpos.TODATE>=':periodfromdate'  )postpos,\r\n" +
               "\t\t\t   MEMPLOYEE emp\r\n" +
               "\t\t\t   left outer join #stemp stemp on (stemp.employeeid=emp.employeeid),\r\n" +
               "\t\t\t   MSERVICERULE srr,\r\n" +
               "\t\t\t   MSERVICERULEVERSION srvb,\r\n" +
               "\t\t\t   MPARTY srp,\r\n" +
               "\t\t\t   MALLOCATION sra,\r\n" +
               "\t\t\t   MPAYPERIOD payperiod,\r\n" +
               "\t\t\t   TMMDETAIL mmdetail,\r\n" +
               "\t\t\t   MGCM SRWorkType,\r\n" +
               "\t\t\t   TMMHEAD mmhead,\r\n" +
               "\t\t\t   MGCM ReconSubType,\r\n" +
               "\t\t\t   VserviceruleversionSiteWage  VReconServiceRuleCost,\r\n" +
               "\t\t\t   MORGANIZATIONUNIT ReconOU,\r\n" +
               "\t\t\t   MCURRENCY currency,\r\n" +

               "\t\t\t   VExchangeDetail excurr,\r\n" +

               "\t\t\t   #tmonthlyattendance BillAttendance , MBIZTRANSACTIONTYPE mbt  ,mgcm desg\r\n" +

       "        where  1 = 1  \r\n" +
               "         -- and pr.RULEID <>-1\r\n" +
               " and pr.employeeid=emp.employeeid\r\n" +
               "and pr.ruleid=srr.serviceruleid\r\n" +
               " and pr.payperiodid=payperiod.payperiodid\r\n" +
               " and pr.mmdetailid=mmdetail.documentdetailid\r\n" +
               " and pr.WORKTYPEID=SRWorkType.gcmid\r\n" +
               " and pr.WORKSUBTYPEID=ReconSubType.gcmid\r\n" +
               "\r\nand VReconServiceRuleCost.EFFECTIVEFROM  <= pr.ATTENDANCEToDATE   \r\n" +
               " and VReconServiceRuleCost.EFFECTIVETO  >= pr.ATTENDANCEToDATE\r\n" +
               " and pr.ouid=ReconOU.ouid\r\n" +

               " and pr.payprocessid=BillAttendance.monthlyattendanceid\r\n" +

               "and srr.serviceruleid=srvb.serviceruleid \r\n" +
               "and srvb.WORKSUBTYPEID =pr.WORKSUBTYPEID \r\n" +
               "and  srvb.EFFECTIVEFROM  <= pr.ATTENDANCEToDATE \r\n" +
               "and srvb.EFFECTIVETO  >= pr.ATTENDANCEToDATE\r\n" +

               "\r\n and srr.partyid=srp.partyid\r\n" +
               "\r\nand srr.serviceruleid=VReconServiceRuleCost.serviceruleid\r\n" +

               "and sra.allocationid=mmdetail.allocationid\r\n" +

                  "and mmhead.documentid=BillAttendance.BillDocumentId\r\n" +

               " and ReconOU.currencyid=currency.currencyid\r\n" +

               "and  ReconOU.currencyid=excurr.basecurrencyid \r\n" +

               "and mmhead.BIZTRANSACTIONTYPEID =mbt.BIZTRANSACTIONTYPEID \r\n" +
               "and emp.designationid=desg.gcmid\r\n" +

               "and mmhead.documentid in (:documentid)\r\n" +

               " and excurr.CURRENCYID=-1799999974 \r\n" +
               " and excurr.Fromdate  <= pr.ATTENDANCEToDATE \r\n" +
               " and excurr.todate  >= pr.ATTENDANCEToDATE\r\n" +

               "\r\n";

                    // Uses the same filter table as the claim query, applied before the GROUP BY
                    // is appended.
                    Hql = ApplySalesInvoiceBillClaimReport(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplySalesInvoiceBillClaimReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // The GROUP BY repeats the RateUOM CASE expression word for word, so the two
                    // copies must be changed together.
                    Hql += "group by stemp.subtypecode,stemp.subtypename,stemp.totaldays,stemp.billrate,stemp.billvalue,stemp.billdays,postpos.FROMDATE, payperiod.FROMDATE,postpos.TODATE, payperiod.TODATE,\r\nsrp.partyname,SRWorkType.gcmname,emp.employeecode,emp.employeename,mmdetail.PRODUCTDESCRIPTION,case when srvb.RATEUOM =0 then 'Hour'     when srvb.RATEUOM =1  then 'Day'\t when srvb.RATEUOM =2  then 'Month' else '' end ,sra.AllocationName,currency.currencycode,mmhead.documentnumber,desg.gcmname,emp.TEMPORARYCARDNUMBER\r\n";

                }
                else
                {
                    // Default annexure covering billed attendance rows (billdocumentid not -1) of
                    // pay period :payperiodid. Each row is priced at the service rule version
                    // effective on its attendance to-date. TotalDays is PRESENTDAYS + WEEKLYOFF
                    // and BillValue is billrate times that, so billrate 50 with 20 present days
                    // and 4 weekly offs gives 1200.
                    Hql = "select               \r\n" +
                                "P.PartyCode as PartyCode, \r\n" +
                                "p.Partyname as  PartyName, \r\n" +
                                "pb.partybranchcode as PartyBranchCode,\r\n" +
                                "pb.partybranchname as PartyBranchName,\r\n" +
                                "ic.documentnumber as DocumentNumber,\r\n" +
                                "ic.documentdate as DocumentDate, \r\n" +
                                "ic.partyreferencenumber as PartyReferenceNumber,\r\n" +
                                "worktype.gcmcode WorkTypeCode, \r\n" +
                                "worktype.gcmname WorkTypeName ,\r\n" +
                                "subtype.gcmcode SubTypeCode, \r\n" +
                                "subtype.gcmname SubTypeName,  \r\n" +
                                "e.employeecode as EmployeeCode,\r\n" +
                                "e.employeename as EmployeeName,\r\n" +
                                "ia.attendancefromdate FromDate,\r\n" +
                                "ia.attendancetodate ToDate,\r\n" +
                                "(IA.PRESENTDAYS+IA.WEEKLYOFF) TotalDays,\r\n" +
                                "srv.Billrate BillRate,\r\n" +
                                "cu.currencycode as CurrencyCode,\r\n" +
                                "cu.currencysymbol as CurrencySymbol,\r\n" +
                                "(srv.billrate  * (IA.PRESENTDAYS+IA.WEEKLYOFF))    BillValue\r\n" +
                             "from\r\n" +
                                "TMONTHLYATTENDANCE IA,\r\n" +
                                "TMMDETAIL IB,\r\n" +
                                "TMMHEAD IC,\r\n" +
                                "MITEM I,\r\n" +
                                "MPAYPERIOD PP,\r\n" +
                                "MSERVICERULEVERSION SRV,\r\n" +
                                "MCURRENCY CU,\r\n" +
                                "MPARTYBRANCH PB,\r\n" +
                                "mgcm worktype,\r\n" +
                                "mgcm subtype,\r\n" +
                                "Mparty P,\r\n" +
                                "memployee E,\r\n" +
                               "mbiztransactiontype bt,\r\n" +
                               "tmmdetail sod" +
                            "\r\n where\r\n" +
                                   "  1=1           \r\n" +
                                "\r\n AND  IA.billdocumentid  = Ic.DOCUMENTID\r\n" +
                                 "     AND IB.DOCUMENTID = Ic.DOCUMENTID\r\n" +
                                "and ic.biztransactiontypeid=bt.biztransactiontypeid\r\n" +
                                 "and ia.payperiodid  = pp.payperiodid\r\n" +
                                 "and ib.itemid =  i.itemid           \r\n" +
                                 "and i.itemcode = worktype.gcmcode     \r\n" +
                                 "AND ib.SERVICERULEID  = SRV.SERVICERULEID\r\n" +
                                 "AND ia.WORKSUBTYPEID  = SRV.WORKSUBTYPEID        \r\n" +
                                 "AND ia.attendancetodate BETWEEN srv.effectivefrom AND srv.effectiveto  \r\n" +
                                 "AND SRV.CURRENCYID = CU.CURRENCYID\r\n" +
                                 "AND iC.PARTYBRANCHID = PB.PARTYBRANCHID\r\n" +
                                 "AND pb.PARTYID       = P.PARTYID\r\n" +
                                 "and ia.worktypeid     =  worktype.gcmid\r\n" +
                                 "and ia.worksubtypeid  = subtype.gcmid\r\n" +
                                 "and ia.employeeid  = e.employeeid\r\n" +
                                 "and ia.mmdetailid  = sod.documentdetailid     \r\n" +
                                 "and sod.serviceruleid = srv.serviceruleid     \r\n" +

                                 "and IA.billdocumentid  <>-1\r\n" +

                        "AND ((IA.PAYPERIODID  =  :payperiodid)) \r\n" +

                             "";
                 // Filtered with ApplyInvoiceAnnexureWithServiceRule, whose aliases IA, IC, pp,
                 // pb, e and bt all exist in this text.
                 Hql = ApplyInvoiceAnnexureWithServiceRule(Hql, CriteriaDTO, LoginDTO);
                 Hql = ApplyInvoiceAnnexureWithServiceRule(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                }

                // Final substitution for every branch. It fills the quoted date placeholders for
                // type 1, :payperiodid for the default branch, and :documentid plus the date
                // placeholders of the final select for type 3.
                Hql = Common.ChangedByNamedParam(Hql, paramName, objParam);

                if (!Count)
                {
                    // Uses the SameSession variant so the type 3 select can still see the
                    // temporary tables created through this object.
                    List<InvoiceAnnexureWithServiceRuleDTO> entity = Generic.ExceuteSelectQuerySameSession<InvoiceAnnexureWithServiceRuleDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                    Generic.Commit();
                    return entity;
                }
                else
                {
                    List<InvoiceAnnexureWithServiceRuleDTO> entity = new List<InvoiceAnnexureWithServiceRuleDTO>();
                    InvoiceAnnexureWithServiceRuleDTO EntityPaging = new InvoiceAnnexureWithServiceRuleDTO();
                    // The count path counts the same text and puts the number into NumberOfRecords
                    // on one otherwise empty DTO.
                    Int32 NumberOFRecords = Generic.TotalCountSqlSameSession(Hql, LoginDTO, false);
                    EntityPaging.NumberOfRecords = NumberOFRecords;
                    entity.Add(EntityPaging);
                    Generic.Commit();
                    return entity;
                }

            }
            catch (Exception ex)
            {
                // Rolls back when the session exists and then rethrows. An update already
                // committed by UpdateMonthlyAttendanceBillDaysReport is not undone here.
                if (Generic != null)
                    Generic.Rollback();
                throw ex;
            }
            finally
            {
                Generic = null;
            }
        }


        /// <summary>
        /// Recomputes TMONTHLYATTENDANCE.BillDays for one organization unit and pay period from a
        /// Formula record, then commits in its own session. FormulaType 0 uses the formula's
        /// expression text, 1 uses its function name, and any other type sets BillDays to 0.
        /// </summary>
        private void UpdateMonthlyAttendanceBillDaysReport(Int32 FormulaId, Int32 OUId, Int32 PayPeriodId, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL Generic = null;
            // Created outside the try block, so if construction throws no rollback is attempted.
            Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, true, false);
            String Hql = "";
            try
            {
                //Data from Formula table
                Evrenia.FrameworkDAL.Poco.Formula.Formula Entity = Generic.Get<Evrenia.FrameworkDAL.Poco.Formula.Formula>(FormulaId, LoginDTO);

                String formulaExpression = "";
                String billDaysExpression = "";
                // For type 0, braces in the stored expression become parentheses:
                // '{PRESENTDAYS}+{WEEKLYOFF}' turns into ISNULL((PRESENTDAYS)+(WEEKLYOFF),0), so a
                // NULL result stores 0.
                if (Entity.FormulaType == 0)
                {
                    formulaExpression = Entity.Expression;
                    formulaExpression = formulaExpression.Replace("{", "(");
                    formulaExpression = formulaExpression.Replace("}", ")");
                    billDaysExpression = "ISNULL(" + formulaExpression + ",0)\r\n";
                }
                else if (Entity.FormulaType == 1)
                {
                    // For type 1, the function name is used as a SQL expression. DataType 1 falls
                    // back to an empty string on NULL, and any other data type falls back to 0.
                    if (Entity.DataType == 1)
                    {
                        billDaysExpression = "ISNULL(" + Entity.FunctionName + ",'')\r\n";
                    }
                    else
                    {
                        billDaysExpression = "ISNULL(" + Entity.FunctionName + ",0)\r\n";
                    }
                }
                else
                {
                    // Any other formula type sets BillDays to 0 on every matched row.
                    billDaysExpression = "0";
                }




                // The expression is written straight into SET and evaluated per row, and joining
                // MEMPLOYEE and TMONTHLYATTENDANCEADDON lets it refer to their columns. Only rows
                // of the given OUID and PAYPERIODID that also have an addon row and an employee
                // row are updated. With the caller's defaults of -1, only rows stored with -1
                // would match.
                Hql = "UPDATE TMONTHLYATTENDANCE "
                    +"SET BillDays =" + billDaysExpression + " "
                    +" FROM MEMPLOYEE,TMONTHLYATTENDANCEADDON "
                    +" WHERE 1=1 AND TMONTHLYATTENDANCE.MONTHLYATTENDANCEID=TMONTHLYATTENDANCEADDON.MONTHLYATTENDANCEID and " 
                    +" TMONTHLYATTENDANCE.EMPLOYEEID=MEMPLOYEE.EMPLOYEEID " 
                    +"AND TMONTHLYATTENDANCE.OUID=" + OUId.ToString() + " "
                    +"AND TMONTHLYATTENDANCE.PAYPERIODID=" + PayPeriodId.ToString();

                Generic.ExceuteQuery(Hql, LoginDTO);

                // Commits this update on its own, independent of the caller's session.
                Generic.Commit();
            }
            catch (Exception ex)
            {
                if (Generic != null)
                    Generic.Rollback();
                throw ex;
            }
            finally
            {

                Generic = null;
                Hql = null;
            }

        }




        /// <summary>
        /// Returns one page of service rules offered to one employee. These are rules whose parent
        /// is the service rule on a document line the employee is posted to, listed with party,
        /// branch, role and posting details and whether the employee already has a wage rule on the
        /// rule. employeeid is required.
        /// </summary>
        public List<ServiceRulePicklistDTO> GetSelectListServiceBasedOnEmployee(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL Generic = null;
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
            List<ServiceRulePicklistDTO> entity = new List<ServiceRulePicklistDTO>();
            String Hql = "";
            // -1 means "not given" and is rejected below.
            Int32 EmployeeId = -1;
            try
            {
                if (CriteriaDTO != null)
                {
                    // Every section and attribute is scanned, and the last employeeid found wins.
                    for (int k = 0; k < CriteriaDTO.SectionCriteriaList.Count; k++)
                    {
                        for (int i = 0; i < CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList.Count; i++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid")
                            {
                                EmployeeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[k].AttributesCriteriaList[i].FieldValue);

                            }
                          }
                    }
                }

                // Thrown before the session is opened, so the catch block finds Generic null and
                // skips rollback.
                if (EmployeeId == -1)
                {
                    throw new MethodNotAllowedException("Pl send enployee in filter for showing service rule..");
                }

                // Opened only after the employee check has passed.
                Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // The left join to MWAGERULE is limited to this employee, so WageRuleid is -1 and
                // WRstatus reads "Wage Rule Not set" when the employee has no wage rule on the
                // rule. sub holds only this employee's postings, joined to MGCM for the posting
                // type. PostingStatus codes 0 to 5 become labels, and codes outside that range
                // give NULL. Several postings or wage rules on one rule produce several rows.
                Hql = "SELECT\r\n" +
                    "        a.serviceruleid as Id,\r\n" +
                    "        a.SERVICERULECODE as Code,\r\n" +
                    "        a.SERVICERULENAME as Name,\r\n" +
                    "        c.ReferenceNumber as SONumber,\r\n" +
                    "        P.PARTYCODE as PartyCode ,\r\n" +
                    "        P.PARTYNAME as PartyName,\r\n" +
                    "        PB.PARTYBRANCHCODE as PartyBranchCode ,\r\n" +
                    "        PB.PARTYBRANCHNAME as PartyBranchName,\r\n" +
                    "        I.ITEMCODE as RoleCode,\r\n" +
                    "        I.ITEMNAME as RoleName,\r\n" +
                    "        Case when isnull(wr.wageruleid,-1) = -1 then 'Wage Rule Not set' else 'Wage Rule set' end as  WRstatus,\r\n" +
                    "        isnull(wr.wageruleid,-1) as WageRuleid,          \r\n" +
                    "        case  ISNULL(sub.POSTINGSTATUS,-1) when -1 then '' when 0 then 'Planned' when 1 then 'Approved' when 2 then 'In Progress' when 3 then 'Closed' when 4 then 'Hold' when 5  then 'Dropped' end as PostingStatus,\r\n" +
                    "        ISNULL(sub.POSTINGTYPEID,-1) as PostingTypeId,\r\n" +
                    "        ISNULL(sub.PostingTypeCode,'NONE') PostingTypeCode,\r\n" +
                    "        ISNULL(sub.PostingTypeName,'NONE') PostingTypeName,\r\n" +
                    "        ISNULL(sub.FROMDATE,'01-Jan-1899') as PostingFromDate,\r\n" +
                    "        ISNULL(sub.TOdate,'31-Dec-9999') as PostingToDate,\r\n" +
                    "        ISNULL(sub.POSTINGNUMBER,'') as PostingNumber,\r\n" +
                    "        ISNULL(sub.POSTINGDATE,'01-Jan-1899') as PostingDate\r\n" +
                    "        FROM   Mservicerule a\r\n" +
                    "          left outer join MWAGERULE wr on (a.serviceruleid = wr.serviceruleid\r\n" +
                    "          and wr.employeeid  = :employeeid ) ,\r\n" +
                    "               Tmmdetail b,\r\n" +
                    "               TMMHead c,\r\n" +
                    "               (   select a.*,B.GCMCODE as PostingTypeCode,B.GCMNAME as PostingTypeName from TPOSTINGPOSITION a , MGCM B where  1=1        \r\n" +
                    "          and a.POSTINGTYPEID=B.GCMID\r\n" +
                    "          and a.EMPLOYEEID=:employeeid\r\n" +
                    "          )sub,\r\n" +
                    "          MPARTYBRANCH PB,\r\n" +
                    "          MPARTY P,\r\n" +
                    "          MITEM I\r\n" +
                    "        WHERE  b.DOCUMENTDETAILID = sub.MMDETAILID" +

                    "\r\n              and a.PARENTSERVICERULEID=b.SERVICERULEID   \r\n" +
                    "               AND b.documentid = c.documentid\r\n" +
                    "          AND C.PARTYBRANCHID = PB.PARTYBRANCHID\r\n" +
                    "          AND PB.PARTYID      = P.PARTYID\r\n" +
                    "          AND B.ITEMID = I.ITEMID\r\n" +
                    "";
                // The placeholder is filled by plain string replacement with the integer's text,
                // such as 57. Both occurrences, in the wage rule join and in sub, change together.
                Hql = Hql.Replace(":employeeid", EmployeeId.ToString());
                // Only the request criteria are applied here; LoginDTO.UserCriteriaDTO is not
                // passed for this list.
                Hql = ApplyServiceRuleEmployeePicklistSQL(Hql, CriteriaDTO, LoginDTO);
                // Newest documents first.
                Hql += "        Order by c.documentdate desc \r\n";
                // Paged read into ServiceRulePicklistDTO using FirstNumber and MaxResult.
                entity = Generic.ExceuteSelectQuery<ServiceRulePicklistDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                Generic.Commit();
                return entity;
            }
            catch (Exception ex)
            {
                if (Generic != null)
                {
                    Generic.Rollback();
                }

                throw ex;
            }
            finally
            {
                Generic = null;
                Common = null;
                entity = null;
            }
        }
        /// <summary>
        /// Filter table for the employee-based list. Unlike the plain picklist table, it maps Code
        /// and Name to the rule's code and name columns, and Item.Id to b.ITEMID, the document line
        /// of the employee's posting.
        /// </summary>
        private String ApplyServiceRuleEmployeePicklistSQL(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {

                    String[,] Arr = {
                                        { "PartyId"					,"a.PARTYID" },
                                        { "PartyBranchParty.Id"					,"a.PARTYID" },
                                        { "PartyBranchId"			    ,"a.PARTYBRANCHID"},
                                        { "WorkTypeId"				,"a.WORKTYPEID" },
                                        { "Code"				    ,"a.SERVICERULECODE" },
                                        { "Name"				    ,"a.SERVICERULENAME" },
                                        { "Status"					,"a.STATUS" },
                                        { "MMDetailId"			    ,"a.MMDETAILID" },
                                        { "Item.Id"			        ,"b.ITEMID" },
                                        { "Id"						,"a.SERVICERULEID" },
                                    };

                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }




        /// <summary>
        /// Returns service rule versions with party, currency, role and rate data as a JSON string
        /// with addon columns merged, or the row count as a string when Count is true. payperiodid
        /// is read, cleaned with NumericList and substituted wherever :payperiodid occurs.
        /// </summary>
        public String GetMINMAXRateReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL Generic = null;
            try
            {
                String Hql = "";
                String PayPeriodId = "";

                // A null criteria object is rejected before the session is opened, so no rollback
                // follows.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }

                if (CriteriaDTO != null)
                {
                    // Only the first section is read, so SectionCriteriaList must hold at least
                    // one entry.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payperiodid".ToLower())
                        {
                            PayPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                    // PayPeriodId is reduced to digits, commas, minus signs and spaces before it
                    // is placed into the SQL text.
                    PayPeriodId = NumericList(PayPeriodId);
                }


                Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Lists versions of rules with STATUS 0 or 1, joined to their
                // MSERVICERULEVERSIONADDON row with inner joins, so a version without an addon row
                // is not listed. UOM is returned as the raw RATEUOM code.
                Hql = "select\r\n" +
                     "b.SERVICERULEVERSIONID as ServiceRuleVersionId,\r\n" +
                     "a.SERVICERULECODE as ServiceRuleCode,\r\n" +
                     "a.SERVICERULENAME as ServiceRuleName ,\r\n" +
                     "d.PARTYCODE as PartyCode ,\r\n" +
                     "d.PARTYNAME as PartyName ,\r\n" +
                     "d.PARTYSHORTNAME as PartyShortName ,\r\n" +
                     "a.REMARKS as Remarks,\r\n" +
                     "b.SERVICERULEVERSION as ServiceRuleVersion ,\r\n" +
                     "b.EFFECTIVEFROM as EffectiveFrom,\r\n" +
                     "b.EFFECTIVETO as EffectiveTo,\r\n" +
                     "b.BILLRATE as BillRate,\r\n" +
                     "e.CURRENCYCODE as CurrencyCode,\r\n" +
                     "b.NOOFPERIODS as NoofPeriods,\r\n" +
                     "b.RATEUOM as UOM,\r\n" +
                     "b.DUTYHOURS as DutyHours,\r\n" +
                    "work.GCMNAME RoleName ,\r\n" +
                     "a.STATUS as Status\r\n" +

                     "from\r\n" +
                     "MSERVICERULE a,\r\n" +
                     "MSERVICERULEVERSION b,\r\n" +
                     "MSERVICERULEVERSIONADDON c,\r\n" +
                     "mparty d,\r\n" +
                     "MCURRENCY e ,\r\n" +
                     "mgcm work,\r\n" +
                     "mgcm subtype,\r\n" +
                     "mpartybranch f\r\n" +
                     "where\r\n" +
                     "a.SERVICERULEID = b.SERVICERULEID\r\n" +
                     "and b.SERVICERULEVERSIONID  = c.SERVICERULEVERSIONID\r\n" +
                     "and a.PARTYID = d.PARTYID\r\n" +
                     "and b.CURRENCYID = e.CURRENCYID\r\n" +
                     "and a.WORKTYPEID = work.GCMID\r\n" +
                     "and b.WORKSUBTYPEID = subtype.gcmid\r\n" +
                     "and a.PARTYBRANCHID = f.partybranchid\r\n" +
                     "and a.status in (0,1)\r\n" +
                     "";

                // Filtered twice with ApplyMINMAXRateReport, first with the request criteria and
                // then with the login's.
                Hql = ApplyMINMAXRateReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyMINMAXRateReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                String[] paramName = { "payperiodid" };
                Object[] objParam = { PayPeriodId };

                // Fills :payperiodid wherever it occurs after both criteria passes.
                Hql = Common.ChangedByNamedParam(Hql, paramName, objParam);

                if (!Count)
                {

                    // Paged read of the versions. The page is then handed to
                    // GetAddonforServiceRule together with the same paging values and criteria.
                    List<MINMAXRateReportDTO> entity = Generic.ExceuteSelectQuery<MINMAXRateReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);


                    // Returns the merged JSON, in which rows of this page that find no addon row
                    // are left out.
                    String ReportWithAddonJson = GetAddonforServiceRule(PayPeriodId, entity, FirstNumber, MaxResult, CriteriaDTO, Generic, LoginDTO);

                    Generic.Commit();
                    return (ReportWithAddonJson);
                }
                else
                {
                    List<MINMAXRateReportDTO> entity = new List<MINMAXRateReportDTO>();
                    MINMAXRateReportDTO EntityPaging = new MINMAXRateReportDTO();
                    Int32 NumberOFRecords = Generic.TotalCountSql(Hql, LoginDTO);
                    // The count path returns the number of rows of the same query.
                    Generic.Commit();
                    return NumberOFRecords.ToString();
                }

            }
            catch (Exception ex)
            {
                if (Generic != null)
                    Generic.Rollback();
                throw ex;
            }
            finally
            {

                Generic = null;

            }
        }

        /// <summary>
        /// Filter table for the min/max report and its addon query. The period criteria are crossed
        /// onto the version dates, PeriodFromDate to b.EFFECTIVETO and PeriodToDate to
        /// b.EFFECTIVEFROM. Work type, party and branch go to the rule's own columns.
        /// </summary>
        public String ApplyMINMAXRateReport(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {

                    String[,] Arr = {
                                        { "PeriodFromDate"				,"b.EFFECTIVETO" },
                                        { "PeriodToDate"				,"b.EFFECTIVEFROM" },
                                        { "WorkTypeId"                  ,"a.WorkTypeId" },
                                        { "PartyId"                     ,"a.PartyId" },
                                        { "PartyBranchId"               ,"a.partybranchid" }





                                    };

                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }


        /// <summary>
        /// Merges service rule version addon columns into the min/max rate rows and returns the
        /// JSON string. It runs on the caller's session and leaves commit and rollback to the
        /// caller. PayPeriodId is used only to fill :payperiodid in the addon query.
        /// </summary>
        private String GetAddonforServiceRule(String PayPeriodId, List<MINMAXRateReportDTO> MINMAXRateReportDTOs, Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, IGenericLazyLoadingFrameDAL Generic, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
            String Hql = "";
            ArrayList AddonFieldNames = new ArrayList();
            try
            {

                #region

                // Field names come from MADDONFIELDS for the fixed entity id of the service rule
                // version addon.
                Hql = " SELECT FieldName as DBObjectFieldsName FROM  MADDONFIELDS where Entityid=-1397996703";


                IList<DBObjectFieldsDTO> results = Generic.ExceuteSelectQuery<DBObjectFieldsDTO>(Hql, LoginDTO);
                String Fields = "";
                String FieldsTemp = "";

                // Builds 'C.<name>' items joined by commas, plus the bare names in the same order,
                // so names P and Q give 'C.P,C.Q' and [P, Q].
                for (Int32 i = 0; i < results.Count; i++)
                {
                    if (i == results.Count - 1)
                    {
                        Fields = Fields + "C." + results[i].DBObjectFieldsName;
                        AddonFieldNames.Add(results[i].DBObjectFieldsName);
                    }
                    else
                    {
                        Fields = Fields + "C." + results[i].DBObjectFieldsName + ",";
                        AddonFieldNames.Add(results[i].DBObjectFieldsName);
                    }
                }
                if (Fields != "")
                {
                    FieldsTemp = "," + Fields;
                }

                // Uses the same tables, joins and status filter as the report query but selects
                // the version id followed by the addon columns that replace :addonfields. Rows
                // therefore come back as [ServiceRuleVersionId, field1, ...].
                Hql = "select\r\n" +
                    "              b.SERVICERULEVERSIONID as ServiceRuleVersionId\r\n" +
                    "              :addonfields\r\n" +
                    "    \r\n" +
                    "              from\r\n" +
                    "              MSERVICERULE a,\r\n" +
                    "              MSERVICERULEVERSION b,\r\n" +
                    "              MSERVICERULEVERSIONADDON c,\r\n" +
                    "              mparty d,\r\n" +
                    "              MCURRENCY e ,\r\n" +
                    "              mgcm work,\r\n" +
                    "              mgcm subtype,\r\n" +
                    "              mpartybranch f\r\n" +
                    "              where\r\n" +
                    "              a.SERVICERULEID = b.SERVICERULEID\r\n" +
                    "              and b.SERVICERULEVERSIONID  = c.SERVICERULEVERSIONID\r\n" +
                    "              and a.PARTYID = d.PARTYID\r\n" +
                    "              and b.CURRENCYID = e.CURRENCYID\r\n" +
                    "              and a.WORKTYPEID = work.GCMID\r\n" +
                    "              and b.WORKSUBTYPEID = subtype.gcmid\r\n" +
                    "              and a.PARTYBRANCHID = f.partybranchid\r\n" +
                    "              and a.status in (0,1)\r\n" +
                    "";
                // Filtered with the same two criteria passes as the report query.
                Hql = ApplyMINMAXRateReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyMINMAXRateReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                String[] paramNameAddon = { "payperiodid", "addonfields" };
                Object[] objParamAddon = { PayPeriodId, FieldsTemp };

                // Fills :payperiodid and puts FieldsTemp in place of :addonfields. With no addon
                // fields the select keeps only the version id.
                Hql = Common.ChangedByNamedParam(Hql, paramNameAddon, objParamAddon);


                // Paged with the same FirstNumber and MaxResult as the report rows being merged.
                IList EntityAddon = Generic.ExceuteSelectQuery(Hql, LoginDTO, FirstNumber, MaxResult);

                //Serialize the data 
                List<object> jsonWithaddon = new List<object>();

                // For each report row, the first addon row with the same ServiceRuleVersionId is
                // spliced in and the scan stops. Rows without a match are left out of the output.
                for (int k = 0; k < MINMAXRateReportDTOs.Count; k++)
                {
                    for (int j = 0; j < EntityAddon.Count; j++)
                    {
                        object itemaddon = EntityAddon[j];
                        string Addonstring = Common.SerializeJson<Object>(itemaddon);
                        Addonstring = Addonstring.Replace("[", "");
                        Addonstring = Addonstring.Replace("]", "");
                        string[] AddonArr = Addonstring.Split(',');
                        string VersionIdjson = AddonArr[0].ToString();
                        // Element 0 of the split addon row is the version id, and it must parse as
                        // Int32.
                        if (Convert.ToInt32(VersionIdjson) == MINMAXRateReportDTOs[k].ServiceRuleVersionId)
                        {
                            Dictionary<string, object> AddonFieldValues = new Dictionary<string, object>();
                            for (int k1 = 0; k1 < AddonFieldNames.Count; k1++)
                            {
                                object AddonObjectdata = AddonArr[k1 + 1];
                                AddonObjectdata = AddonObjectdata.ToString().Replace("\"", "");
                                AddonFieldValues.Add(AddonFieldNames[k1].ToString(), AddonObjectdata);
                            }
                            // Same splice as in the register: report row JSON minus its final
                            // brace, a comma, the addon pairs without braces and a closing brace.
                            // The result is deserialized to object so it is written as a nested
                            // object.
                            string Registerjson = Common.SerializeJosn(MINMAXRateReportDTOs[k]);
                            Registerjson = Registerjson.Remove(Registerjson.Length - 1, 1);
                            string Addonjson = Common.SerializeJosn(AddonFieldValues);
                            Addonjson = Addonjson.Replace("{", "");
                            Addonjson = Addonjson.Replace("}", "");
                            string joinjson = Registerjson + "," + Addonjson + "" + "}";
                            object EntityJson = Common.JsonDeserializerString(joinjson, typeof(object));
                            jsonWithaddon.Add(EntityJson);
                            break;
                        }

                    }
                }


                //serilaize the new data
                String ReportWithAddonJson = Common.SerializeJosn(jsonWithaddon);

                #endregion

                return (ReportWithAddonJson);
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                Common = null;
                Hql = null;
                AddonFieldNames = null;
            }
        }





        /// <summary>
        /// Returns the timesheet versus pay and bill comparison. Type 0 lists one row per timesheet
        /// group with days, rates, calculated bill values, pay-processing status, paid days,
        /// earnings and the billed document. Type 1 rolls those rows up per pay period and party
        /// and adds margins. periodfromdate and periodtodate are read as epoch values and minutes
        /// as an integer.
        /// </summary>
        public List<TimeSheetVsPayBillReportDTO>  GetTimeSheetVsPayBillReport(Int32 Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL Generic = null;
            try
            {
                String Hql = "";
                String Periodfromdate = "";
                String Periodtodate = "";
                // The dates stay empty and Minutes stays 0 when the criteria do not carry them.
                Int32 Minutes = 0;
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }

                if (CriteriaDTO != null)
                {
                    // Only the first section is scanned, and the last value of a repeated name
                    // wins.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                        {
                            // The epoch value is converted by Common.FromEpoch and written as
                            // yyyy/MM/dd with the invariant culture.
                            Periodtodate = Common.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {
                            Periodfromdate = Common.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "minutes")
                        {
                            Minutes = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                }

                // Opened after parsing, so a conversion error in the criteria reaches the catch
                // block with Generic null.
                Generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Type 0 gives the detail rows.
                if (Type == 0)
                {
                    // One row per timesheet group. Days are split by sub-type code into Yard, Site
                    // and Other and priced at the service rule version effective on the attendance
                    // to-date, so 12 site days at billrate 40 give SiteBillValue 480. The left
                    // join to tpayprocess matches employee, pay period, work type, sub-type and
                    // both attendance dates. Without a match the row reads "Not Processed" with no
                    // paid days. BILLDOCUMENTID -1 gives "Not Billed", and the document values
                    // come from the left-joined TMMHEAD.
                    Hql = "select\r\n" +
                        "               mp.PAYPERIODCODE as PayPeriodCode,\r\n" +
                        "               p.partycode as PartyCode,\r\n" +
                        "               p.PARTYNAME as PartyName,\r\n" +
                        "               e.EMPLOYEECODE as EmployeeCode,\r\n" +
                        "               e.EMPLOYEENAME as EmployeeName,\r\n" +
                        "               pwt.GCMNAME as WorkTypeName,\r\n" +
                        "               pp.FROMDATE StartDate,\r\n" +
                        "               pp.TODATE   EndDate,\r\n" +
                        "               ma.MONTHLYATTENDANCENUMBER  TimeSheetNumber,\r\n" +
                        "               ma.ATTENDANCEFROMDATE as AttendanceFROMDATE,\r\n" +
                        "               ma.ATTENDANCETODATE as AttenanceTODATE\r\n" +
                        "             , sum(case when subtypegcm.GCMCODE ='YARD' then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as Yarddays\r\n" +
                        "             , sum(case when subtypegcm.GCMCODE ='SITE' then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as Sitedays\r\n" +
                        "             , SUM(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as OtherDays\r\n" +
                        "             , sum(ma.PRESENTDAYS+ma.WEEKLYOFF) as TotalDays,\r\n" +
                        "              src.CURRENCYCODE   as CurrencyCode\r\n" +
                        "             , max(case when subtypegcm.GCMCODE ='YARD' then srv.BILLRATE else 0.0 end) as YardRate\r\n" +
                        "             , max(case when subtypegcm.GCMCODE ='SITE' then srv.BILLRATE else 0.0 end) as SiteRate\r\n" +
                        "             , max(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then srv.BILLRATE else 0.0 end) as OtherRate\r\n" +
                        "             , SUM(case when subtypegcm.gcmcode='YARD' then\r\n" +
                        "                 (srv.billrate  * ((ma.PRESENTDAYS+ma.WEEKLYOFF))) else 0.0 end) as YardBillValue\r\n" +
                        "             , SUM(case when subtypegcm.gcmcode='SITE' then  (srv.billrate  * (ma.PRESENTDAYS+ma.WEEKLYOFF)) else 0.0 end    ) as SiteBillValue\r\n" +
                        "             , SUM(  case when subtypegcm.gcmcode not in('SITE', 'YARD') then   \r\n" +
                        "             (srv.billrate  * (ma.PRESENTDAYS+ma.WEEKLYOFF)) else 0.0 end) as OtherBillValue,\r\n" +
                        "              max(case when isnull(payp.PAYPROCESSID ,-1) = -1 then 'Not Processed' else 'Pay Processed' end) PayProcessStatus\r\n" +
                        "             , sum(case when subtypegcm.GCMCODE ='YARD' then PayP.PRESENTDAYS+payp.WEEKLYOFFDAYS  else 0.0 end) as PaidYarddays\r\n" +
                        "             , sum(case when subtypegcm.GCMCODE ='SITE' then Payp.PRESENTDAYS+payp.WEEKLYOFFdays else 0.0 end) as PaidSitedays\r\n" +
                        "             , SUM(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then payp.PRESENTDAYS+Payp.WEEKLYOFFdays else 0.0 end) as PaidOtherDays\r\n" +
                        "             , sum(Payp.PRESENTDAYS+Payp.WEEKLYOFFdays) as PaidTotalDays,\r\n" +
                        "              max(isnull(payp.TOTALEARNINGS,0) )  PayEarnings,  \r\n" +
                        "              case when ma.BILLDOCUMENTID = -1 then 'Not Billed' else 'Billed' end Billedstatus,\r\n" +
                        "              TMMHEAD.DOCUMENTNUMBER as DocumentNumber,\r\n" +
                        "              TMMHEAD.DOCUMENTDATE as DocumentDate,\r\n" +
                        "              TMMHEAD.PARTYREFERENCENUMBER  as PartyReferenceNumber,\r\n" +
                        "              max(tmmhead.DOCUMENTREALISATIONVALUE) BillRealisationValue,\r\n" +
                        "              max(tmmhead.BILLVALUE)  BillValue,\r\n" +
                        "              max(tmmhead.DOCUMENTCOSTVALUE) CostValue    \r\n" +
                        "            from  \r\n" +
                        "              TMONTHLYATTENDANCE MA \r\n" +
                        "              left outer join TMMhead on (ma.billdocumentid  = TMMHEAD.DOCUMENTID)\r\n" +
                        "              left outer join tpayprocess PayP  on ( payp.employeeid  = ma.employeeid\r\n" +
                        "              and payp.payperiodid  = ma.payperiodid\r\n" +
                        "              and payp.WORKTYPEID = ma.WORKTYPEID\r\n" +
                        "              and payp.WORKSUBTYPEID = ma.WORKSUBTYPEID\r\n" +
                        "              and payp.attendancefromdate = ma.attendancefromdate\r\n" +
                        "              and payp.attendanceTodate = ma.attendanceTodate),\r\n" +
                        "              MPAYPERIOD mp,\r\n" +
                        "              MSERVICERULEVERSION srv,\r\n" +
                        "              TPOSTINGPOSITION PP,\r\n" +
                        "              MGCM SubTypeGCM,\r\n" +
                        "              MEMPLOYEE e,\r\n" +
                        "              TMMDETAIL srd,\r\n" +
                        "              MCURRENCY src,\r\n" +
                        "              MGCM pwt,\r\n" +
                        "              MSERVICERULE ms,\r\n" +
                        "              MPARTY  p\r\n" +
                        "            where  1 = 1\r\n" +
                        "             and ma.payperiodid = mp.payperiodid\r\n" +
                        "             and ma.POSTINGPOSITIONID = pp.POSTINGPOSITIONID  \r\n" +
                        "             and ma.WORKSUBTYPEID = srv.WORKSUBTYPEID\r\n" +
                        "             and ma.ATTENDANCETODATE BETWEEN srv.EFFECTIVEFROM AND srv.EFFECTIVETO\r\n" +
                        "             and ma.WORKSUBTYPEID = SubTypeGCM.gcmid\r\n" +
                        "             and ma.employeeid = e.employeeid\r\n" +
                        "             and ma.mmdetailid = srd.documentdetailid\r\n" +
                        "             and ma.worktypeid = pwt.gcmid\r\n" +
                        "             and ms.PARTYID = p.PARTYID\r\n" +
                        "             and srv.SERVICERULEID  = srd.SERVICERULEID\r\n" +
                        "             and ms.SERVICERULEID         = srv.SERVICERULEID\r\n" +
                        "             and srv.CURRENCYID = src.CURRENCYID  \r\n" +
                        "";
                    // Criteria come from ApplyTimeSheetVsPayBill, whose aliases ma, e, srd and ms
                    // exist in this text, and they are added before GROUP BY and ORDER BY.
                    Hql = ApplyTimeSheetVsPayBill(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyTimeSheetVsPayBill(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // Each selected column outside an aggregate appears in this list, so adding a
                    // plain column to the SELECT means adding it here too.
                    Hql += "group by p.PARTYNAME,e.EMPLOYEECODE,pwt.GCMNAME,TMMHEAD.DOCUMENTNUMBER,TMMHEAD.DOCUMENTDATE,TMMHEAD.PARTYREFERENCENUMBER,src.CURRENCYCODE,src.CURRENCYSYMBOL,e.EMPLOYEENAME,p.PARTYCODE,ma.ATTENDANCEFROMDATE,ma.ATTENDANCETODATE,ma.BILLDOCUMENTID ,pp.FROMDATE,pp.TODATE,ma.MONTHLYATTENDANCENUMBER,mp.PAYPERIODCODE\r\n";
                    // Sorted by pay period code, party code, employee code and attendance start.
                    Hql += "order by mp.PAYPERIODCODE , p.PARTYCODE ,e.employeecode,ma.ATTENDANCEFROMDATE\r\n";
                }

                // Type 1 builds a summary per pay period and party on top of a derived table of
                // the same per-timesheet rows.
                if (Type == 1)
                {
                    // Document values repeat on every timesheet row of a document, so row_number
                    // per BILLDOCUMENTID lets only slno 1 contribute BillValue and
                    // BillRealisationValue. Three rows of one document each showing 900 add 900,
                    // not 2700. CalcMargin is calculated bill value minus earnings. With 1200 and
                    // 900 it is 300, giving CalcMarginPercentMD 25.00 over the bill value and
                    // CalcMarginPercentMU 33.33 over earnings; each is 0 when its divisor is 0.
                    Hql = "select\r\n" +
                        "               a.Payperiodcode as PayPeriodCode,\r\n" +
                        "               a.Partycode as PartyCode,\r\n" +
                        "               a.partyname PartyName,\r\n" +
                        "               sum(yarddays)   Yarddays,\r\n" +
                        "               sum(sitedays)   Sitedays,\r\n" +
                        "               sum(otherdays)   OtherDays,\r\n" +
                        "               sum(totaldays)   TotalDays,\r\n" +
                        "               count(distinct Employeecode) NumberOfEmployees,\r\n" +
                        "               count(*) NumberOfHitches,\r\n" +
                        "               sum(case when a.PayProcessStatus='Not Processed' then 1 else 0 end) PayNotProcessed,\r\n" +
                        "               sum(case when a.PayProcessStatus<>'Not Processed' then 1 else 0 end) PayProcessed,\r\n" +
                        "               sum(a.paidYarddays)  PaidYarddays,\r\n" +
                        "               sum(a.paidSitedays)  PaidSitedays,\r\n" +
                        "               sum(a.paidOtherdays)  PaidOtherDays,\r\n" +
                        "               Sum(a.paidtotaldays) PaidTotalDays,\r\n" +
                        "               sum(a.PayEarnings)   PayEarnings,\r\n" +
                        "               sum(case when a.Billedstatus ='Billed' then 1 else 0 end) Billed,\r\n" +
                        "               sum(case when a.billedStatus<>'Billed' then 1 else 0 end) NotBilled,\r\n" +
                        "               sum(case when a.slno=1 then a.BillRealisationValue else 0 end) BillRealisationValue,\r\n" +
                        "               sum(case when a.slno=1 then a.BillValue else 0 end) BillValue,\r\n" +
                        "               sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)  CalculatedBillValue,\r\n" +
                        "               sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)  - sum(a.payearnings)  CalcMargin,\r\n" +
                        "               case when sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue) <> 0 then round((sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)  - sum(a.payearnings))\r\n" +
                        "               /sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)*100,2) else 0 end   CalcMarginPercentMD ,\r\n" +
                        "               case when sum(a.payearnings) <> 0 then round((sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)  - sum(a.payearnings))\r\n" +
                        "               /sum(a.payearnings)*100,2) else 0 end  CalcMarginPercentMU ,             \r\n" +
                        "               sum(case when a.slno=1 then a.BillValue else 0 end) -\r\n" +
                        "               sum(a.yardbillvalue+a.sitebillvalue+a.othersbillvalue)   DiffinBillValue\r\n" +
                        "               from\r\n" +
                        "               (\r\n" +

                        "               SELECT\r\n" +
                        "               mpayperiod.PAYPERIODCODE ,\r\n" +
                        "               Mparty.partycode,\r\n" +
                        "               MPARTY.PARTYNAME,\r\n" +
                        "               MEMPLOYEE.EMPLOYEECODE,\r\n" +
                        "               MEMPLOYEE.EMPLOYEENAME,\r\n" +
                        "               PayWorkTypeGCM.GCMNAME as WORKTYPENAME,\r\n" +
                        "               pp.FROMDATE Startdate,\r\n" +
                        "               pp.TODATE   EndDate,\r\n" +
                        "               ma.MONTHLYATTENDANCENUMBER  tsnumber,\r\n" +
                        "               ma.ATTENDANCEFROMDATE as AttendanceFROMDATE,\r\n" +
                        "               ma.ATTENDANCETODATE as AttenanceTODATE\r\n" +
                        "              , sum(case when subtypegcm.GCMCODE ='YARD' then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as Yarddays\r\n" +
                        "              , sum(case when subtypegcm.GCMCODE ='SITE' then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as Sitedays\r\n" +
                        "              , SUM(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then ma.PRESENTDAYS+ma.WEEKLYOFF else 0.0 end) as OtherDays\r\n" +
                        "              , sum(ma.PRESENTDAYS+ma.WEEKLYOFF) as TOTALDAYS,\r\n" +
                        "                ServiceRuleCurrency.CURRENCYCODE   as CURRENCYCODE\r\n" +
                        "              , max(case when subtypegcm.GCMCODE ='YARD' then MSERVICERULEVERSION.BILLRATE else 0.0 end) as YardRate\r\n" +
                        "              , max(case when subtypegcm.GCMCODE ='SITE' then MSERVICERULEVERSION.BILLRATE else 0.0 end) as SiteRate\r\n" +
                        "              , max(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then MSERVICERULEVERSION.BILLRATE else 0.0 end) as OtherRate\r\n" +
                        "              , SUM(case when subtypegcm.gcmcode='YARD' then\r\n" +
                        "                  (MSERVICERULEVERSION.billrate  * ((ma.PRESENTDAYS+ma.WEEKLYOFF))) else 0.0 end) as YardBillValue\r\n" +
                        "              , SUM(case when subtypegcm.gcmcode='SITE' then  (MSERVICERULEVERSION.billrate  * (ma.PRESENTDAYS+ma.WEEKLYOFF)) else 0.0 end    ) as SiteBillValue\r\n" +
                        "              , SUM(  case when subtypegcm.gcmcode not in('SITE', 'YARD') then \r\n" +
                        "              (MSERVICERULEVERSION.billrate  * (ma.PRESENTDAYS+ma.WEEKLYOFF)) else 0.0 end) as OthersBillValue,\r\n" +
                        "               max(case when isnull(payp.PAYPROCESSID ,-1) = -1 then 'Not Processed' else 'Pay Processed' end) PayProcessStatus\r\n" +
                        "              , sum(case when subtypegcm.GCMCODE ='YARD' then PayP.PRESENTDAYS+payp.WEEKLYOFFDAYS  else 0.0 end) as PaidYarddays\r\n" +
                        "              , sum(case when subtypegcm.GCMCODE ='SITE' then Payp.PRESENTDAYS+payp.WEEKLYOFFdays else 0.0 end) as PaidSitedays\r\n" +
                        "              , SUM(case when subtypegcm.GCMCODE  NOT in ('SITE','YARD') then payp.PRESENTDAYS+Payp.WEEKLYOFFdays else 0.0 end) as PaidOtherDays\r\n" +
                        "              , sum(Payp.PRESENTDAYS+Payp.WEEKLYOFFdays) as PaidTOTALDAYS,  \r\n" +
                        "              max(isnull(payp.TOTALEARNINGS,0) )  PayEarnings,  \r\n" +
                        "              case when ma.BILLDOCUMENTID = -1 then 'Not Billed' else 'Billed' end Billedstatus,\r\n" +
                        "              ma.BILLDOCUMENTID ,\r\n" +
                        "              row_number() over (partition by ma.billdocumentid order by ma.Employeeid) slno,\r\n" +
                        "               TMMHEAD.DOCUMENTNUMBER,\r\n" +
                        "               TMMHEAD.DOCUMENTDATE as DocumentDate,\r\n" +
                        "               TMMHEAD.PARTYREFERENCENUMBER  as PARTYREFERENCENUMBER,\r\n" +
                        "               max(tmmhead.DOCUMENTREALISATIONVALUE) BillRealisationValue,\r\n" +
                        "               max(tmmhead.BILLVALUE)  BillValue,\r\n" +
                        "               max(tmmhead.DOCUMENTCOSTVALUE) CostValue     \r\n" +
                        "             FROM  \r\n" +
                        "                    TMONTHLYATTENDANCE MA  \r\n" +
                        "               left outer join TMMhead on (ma.billdocumentid  = TMMHEAD.DOCUMENTID)\r\n" +
                        "               left outer join tpayprocess PayP  on ( payp.employeeid  = ma.employeeid\r\n" +
                        "             and payp.payperiodid  = ma.payperiodid\r\n" +
                        "             and payp.WORKTYPEID = ma.WORKTYPEID\r\n" +
                        "             and payp.WORKSUBTYPEID = ma.WORKSUBTYPEID\r\n" +
                        "             and payp.attendancefromdate = ma.attendancefromdate\r\n" +
                        "             and payp.attendanceTodate = ma.attendanceTodate),\r\n" +
                        "               MPAYPERIOD,\r\n" +
                        "               MSERVICERULEVERSION,\r\n" +
                        "               TPOSTINGPOSITION PP,\r\n" +
                        "               MGCM SubTypeGCM,\r\n" +
                        "               MEMPLOYEE,\r\n" +
                        "               TMMDETAIL ServiceRuleDetail,\r\n" +
                        "               MCURRENCY ServiceRuleCurrency,\r\n" +
                        "               MGCM PayWorkTypeGCM,\r\n" +
                        "               MSERVICERULE ,\r\n" +
                        "               MPARTY  \r\n" +
                        "             WHERE  1 = 1\r\n" +
                        "              and ma.payperiodid = MPAYPERIOD.payperiodid\r\n" +
                        "              and ma.POSTINGPOSITIONID = pp.POSTINGPOSITIONID  \r\n" +
                        "              and ma.WORKSUBTYPEID = MSERVICERULEVERSION.WORKSUBTYPEID\r\n" +
                        "              and ma.ATTENDANCETODATE BETWEEN MSERVICERULEVERSION.EFFECTIVEFROM AND\r\n" +
                        "              MSERVICERULEVERSION.EFFECTIVETO\r\n" +
                        "              and ma.WORKSUBTYPEID = SubTypeGCM.gcmid\r\n" +
                        "              and ma.employeeid = MEMPLOYEE.employeeid\r\n" +
                        "              and ma.mmdetailid = ServiceRuleDetail.documentdetailid\r\n" +
                        "              and ma.worktypeid = PayWorkTypeGCM.gcmid\r\n" +
                        "              and MSERVICERUle.PARTYID = MPARTY.PARTYID\r\n" +
                        "              and MSERVICERULEVERSION.SERVICERULEID  = ServiceRuleDetail.SERVICERULEID\r\n" +
                        "              and MSERVICERULE.SERVICERULEID         = MSERVICERULEVERSION.SERVICERULEID\r\n" +
                        "              and MSERVICERULEVERSION.CURRENCYID = ServiceRuleCurrency.CURRENCYID  \r\n" +

                       "";

                    // ApplyTimeSheetVsPayBillSummary refers to the inner query's table names
                    // (MEMPLOYEE, ServiceRuleDetail, mparty), so it must run while the text still
                    // ends inside the inner WHERE, before the inner GROUP BY and the closing ')
                    // a'.
                    Hql = ApplyTimeSheetVsPayBillSummary(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyTimeSheetVsPayBillSummary(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // The inner grouping includes ma.EMPLOYEEID, which the row_number ordering
                    // uses.
                    Hql += "group by  MPARTY.PARTYNAME,MEMPLOYEE.EMPLOYEECODE,PayWorkTypeGCM.GCMNAME,TMMHEAD.DOCUMENTNUMBER,TMMHEAD.DOCUMENTDATE,TMMHEAD.PARTYREFERENCENUMBER,ServiceRuleCurrency.CURRENCYCODE,ServiceRuleCurrency.CURRENCYSYMBOL,MEMPLOYEE.EMPLOYEENAME,MPARTY.PARTYCODE,ma.ATTENDANCEFROMDATE,ma.ATTENDANCETODATE,ma.BILLDOCUMENTID ,ma.EMPLOYEEID ,pp.FROMDATE,pp.TODATE,ma.MONTHLYATTENDANCENUMBER,mpayperiod.PAYPERIODCODE\r\n";
                    // Closes the derived table under the alias a.
                    Hql += ") a\r\n";
                    // The outer grouping gives one summary row per pay period and party.
                    Hql += "group by a.Payperiodcode,a.Partycode,a.partyname\r\n";
                }

                // Minutes, Periodfromdate and Periodtodate fill :minutes, :periodfromdate and
                // :periodtodate wherever these occur in the assembled text.
                String[] paramName = { "minutes", "periodfromdate", "periodtodate" };
                Object[] objParam = { Minutes, Periodfromdate, Periodtodate };

                Hql = Common.ChangedByNamedParam(Hql, paramName, objParam);
                if (!Count)
                {
                    // Paged read into TimeSheetVsPayBillReportDTO, used for both types.
                    List<TimeSheetVsPayBillReportDTO> entity = Generic.ExceuteSelectQuery<TimeSheetVsPayBillReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                    Generic.Commit();

                    return entity;
                }
                else
                {
                    // The count path counts the same query. It returns one row with the number in
                    // NumberOfRecords and never commits the opened session.
                    List<TimeSheetVsPayBillReportDTO> entity = new List<TimeSheetVsPayBillReportDTO>();
                    TimeSheetVsPayBillReportDTO EntityPaging = new TimeSheetVsPayBillReportDTO();
                    Int32 NumberOFRecords = Generic.TotalCountSql(Hql, LoginDTO);
                    EntityPaging.NumberOfRecords = NumberOFRecords;
                    entity.Add(EntityPaging);
                    return entity;
                }

            }
            catch (Exception ex)
            {
                // Rolls back when the session exists and rethrows.
                if (Generic != null)
                    Generic.Rollback();
                throw ex;
            }
            finally
            {
                Generic = null;
                Common = null;
            }
        }

        /// <summary>
        /// Filter table for timesheet type 0, where ma is the monthly attendance row, e the
        /// employee, srd the document line and ms the service rule. The period criteria go to the
        /// attendance from and to dates.
        /// </summary>
        public String ApplyTimeSheetVsPayBill(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {

                    String[,] Arr = {
                                        { "PeriodFromDate"				,"ma.ATTENDANCEFROMDATE" },
                                        { "PeriodToDate"				,"ma.ATTENDANCETODATE" },
                                        { "OUId"				        ,"ma.OUID" },
                                        { "EmployeeId"				    ,"ma.employeeid" },
                                        { "DesignationId"				,"e.designationid" },
                                        { "DepartmentId"				,"e.departmentid" },
                                        { "PayGroupId"				    ,"e.PAYGROUPID" },
                                        { "AllocationId"				,"srd.AllocationId" },
                                        { "EmployeeTypeId"				,"e.EMPLOYEETYPEID" },
                                        { "EmployeeStatus"				,"e.EMPLOYEESTATUS" },
                                        { "PartyId"                     ,"ms.PARTYID" },
                                        
                                    };

                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }

        /// <summary>
        /// Filter table for timesheet type 1. It uses the same criterion names as
        /// ApplyTimeSheetVsPayBill but points at the inner query's unaliased tables, so
        /// DesignationId goes to MEMPLOYEE.designationid and AllocationId to
        /// ServiceRuleDetail.AllocationId.
        /// </summary>
        public String ApplyTimeSheetVsPayBillSummary(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {

                    String[,] Arr = {
                                        { "PeriodFromDate"				,"ma.ATTENDANCEFROMDATE" },
                                        { "PeriodToDate"				,"ma.ATTENDANCETODATE" },
                                        { "OUId"				        ,"ma.OUID" },
                                        { "EmployeeId"				    ,"ma.employeeid" },
                                        { "DesignationId"				,"MEMPLOYEE.designationid" },
                                        { "DepartmentId"				,"MEMPLOYEE.departmentid" },
                                        { "PayGroupId"				    ,"MEMPLOYEE.PAYGROUPID" },
                                        { "AllocationId"				,"ServiceRuleDetail.AllocationId" },
                                        { "EmployeeTypeId"				,"MEMPLOYEE.EMPLOYEETYPEID" },
                                        { "EmployeeStatus"				,"MEMPLOYEE.EMPLOYEESTATUS" },
                                        { "PartyId"                     ,"mparty.Partyid" },
                                        
                                    };

                    Hql = Common.ApplyCriteria(Hql, Arr, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common = null;
            }
        }

    }
}

/*
 * Builds SQL text for employee pick lists and for a TDS calculation report, runs it through the
 * lazy-loading data layer, and returns typed DTO lists. Each query method reads its options from
 * CriteriaDTO attributes, matching field names case-insensitively. It then picks a base SELECT,
 * appends WHERE fragments as text, and passes the result through an Apply… helper that maps
 * criteria names to column names, with ordering added last. The picklist can first fill a session
 * temp table with ids taken from call-allocation rows and later filter on it, so both steps share
 * one data-layer instance. On any exception the lazy-loading instance, if already created, is
 * rolled back and the exception rethrown; DeleteEmployeeDetail only returns DELETE text.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;


namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
	public partial class EmployeeDAL : IEmployeeDAL
	{

        #region Function to GetEmployee PickList

        /// <summary>
        /// Function to GetEmployee PickList.
        /// </summary>
        public List<EmployeePicklistDTO> GetEmployeePicklistList(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Created only after criteria parsing and stays null until then, which is why the
            // catch block checks it before calling Rollback.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // Defaults when a criterion is absent: OrderBy -1 adds no ORDER BY, and
                // ouFilterType 3 adds no OU condition. UserBasedFilter 1 skips the access-rights
                // filter, FilterForEmpMaster 1 picks the department-joined query, Aadhaarbased 1
                // leaves Aadhaarnumber out of the text search, and call type and nature -1 skip
                // the call-allocation step.
                string SQLQuery = "";
                string SearchCode = "";
                string SearchName = "";
                int OrderBy = -1;
                byte ouFilterType = 3;
                string Aadhaarnumber = "";
                byte Aadhaarbased = 1;
                byte UserBasedFilter = 1;
                byte FilterForEmpMaster = 1;
                int CallTypeId = -1;
                int CallNatureId = -1;
                int IsCallScreen = 1;



                // Every section and every attribute is scanned, and each attribute is tested
                // against all the names below. A repeated name overwrites the earlier value, so
                // the last one wins. A null FieldName throws at ToLower, and Convert.ToByte or
                // ToInt32 throws on non-numeric text, which ends in the catch block.
                if (CriteriaDTO != null)
                {
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList.Count; j++)
                    {
                        for (int i = 0; i < CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList.Count; i++)
                        {

                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "code")
                            {
                                SearchCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "name")
                            {
                                SearchName = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "orderbytag")
                            {
                                OrderBy = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "oufiltertype")
                            {
                                // The value must fit in a byte (0–255) or Convert.ToByte throws;
                                // only 0 to 3 are checked when the query is built.
                                ouFilterType = Convert.ToByte(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "aadhaarnumber")
                            {
                                Aadhaarnumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "aadhaarbased")
                            {
                                Aadhaarbased = Convert.ToByte(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "userbasedfilter")
                            {
                                UserBasedFilter = Convert.ToByte(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "filterforempmaster")
                            {
                                FilterForEmpMaster = Convert.ToByte(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "calltypeid")
                            {
                                CallTypeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "callnatureid")
                            {
                                CallNatureId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "iscallscreen")
                            {
                                IsCallScreen = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                        }
                    }

                }

                // Doubles every single quote so the search values can sit inside the '…' LIKE
                // literals built below; for example a'b becomes a''b. A null value is left as it
                // is.
                if (SearchCode != null) SearchCode = SearchCode.Replace("'", "''");
                if (SearchName != null) SearchName = SearchName.Replace("'", "''");
                if (Aadhaarnumber != null) Aadhaarnumber = Aadhaarnumber.Replace("'", "''");

                // One instance serves every statement in this call, from the temp-table batch
                // through the final select and commit.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                int Count = 0;
                // Runs only when a call type or call nature was supplied; otherwise Count stays 0
                // and the temp table is neither created nor referenced.
                if (CallTypeId != -1 || CallNatureId != -1)
                {
                    // Collects into #tempCALLALLOCATION the user ids of user groups on
                    // ALLOTMENTTYPE 4 rows, plus the employee ids on ALLOTMENTTYPE 0 rows. A
                    // stored -1 in ouid, callTypeId or callNatureId matches any value, so call
                    // type 5 selects rows with 5 or -1.
                    SQLQuery = @"
         declare @ouid int
         declare @callTypeId int
         declare @callNatureId int
  
         set @ouid=:ouid
         set @callTypeId =:calltypeid
         set @callNatureId = :callnatureid


         select c.userid 
             into #tempCALLALLOCATION    
         from  mcallallocation  a, musergroup b ,musergroupdetail c
          where 1=1
          and(a.ouid= @ouid or a.ouid= -1)
          and(a.callTypeId= @callTypeId or a.callTypeId= -1)
          and(a.callNatureId= @callNatureId or a.callNatureId= -1)
          and a.UsergroupId<>-1
          and a.UsergroupId=b.UsergroupId
          and b.USERGROUPID=c.USERGROUPID
          and a.ALLOTMENTTYPE= 4
           UNION ALL
           select     distinct  a.employeeid
           from      mcallallocation a
           where 1=1
          and(a.ouid= @ouid or a.ouid= -1)
          and(a.callTypeId= @callTypeId or a.callTypeId= -1)
          and(a.callNatureId= @callNatureId or a.callNatureId= -1)
          and a.EMPLOYEEID<>-1         
          and a.ALLOTMENTTYPE= 0";

                    // The markers are swapped by plain text replacement with integer strings, so
                    // only digits and a minus sign enter the batch.
                    SQLQuery = SQLQuery.Replace(":ouid", LoginDTO.WorkOUId.ToString());
                    SQLQuery = SQLQuery.Replace(":calltypeid", CallTypeId.ToString());
                    SQLQuery = SQLQuery.Replace(":callnatureid", CallNatureId.ToString());
                    // A # table is a local temporary table that SQL Server keeps only for the
                    // connection that created it, so the count and the final select go through
                    // this same instance and its SameSession methods.
                    GenericLazyLoadingFrameDAL.ExceuteQuery(SQLQuery, LoginDTO);
                    // Count holds the number of collected ids. It gates the temp-table filter
                    // added later, so finding no matches means no filtering by allocation at all.
                    Count = GenericLazyLoadingFrameDAL.TotalCountSqlSameSession("Select count(*) from  #tempCALLALLOCATION", LoginDTO, true);
                }

                // FilterForEmpMaster 0 picks the employee-master query, joined to location only
                // and without a tenant filter. Any other value picks the department-joined list
                // with out-of-office columns.
                if (FilterForEmpMaster == 0)
                {
                    // The CASE turns status 0–5 into labels and any other value into an empty
                    // string. The EXISTS keeps employees whose work OU has at least one
                    // MUSERACCESSRIGHTS row, for any user.
                    SQLQuery = @"SELECT
               emp.employeeId as Id,
               emp.EmployeeCode as Code,
               emp.EmployeeName as Name,
               emp.PrimaryEMailId as PrimaryEMailId,
               emp.PRIMARYMOBILE  as  PrimaryMobile,
               isnull(emp.ADHARNUMBER,'') as AadhaarNumber,
               case when emp.status=0 then 'Pending' 
               when emp.status=1 then 'Active' 
               when emp.status=2 then 'Deleted'
               when emp.status=3 then 'Amended' 
               when emp.status=4 then 'InActive' 
               when emp.status=5 then 'Archived' else '' end as EmployeeNewStatus ,
               emp.THUMBNAIL as ThumbNail,
               emp.REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,
               emp.LOCATIONID as LocationId,
               ml.LOCATIONCODE as LocationCode,
               ml.LOCATIONNAME as LocationName
               FROM
               MEmployee emp,MLOCATION ml
               WHERE 1=1 and exists (select 1 from MUSERACCESSRIGHTS uar where uar.ouid=emp.workouid) and emp.LOCATIONID=ml.LOCATIONID
";
                    string[] FieldNames = { "ouid" };
                    Object[] FieldValues = { LoginDTO.WorkOUId };
                    // ChangedByNamedParam receives the "ouid" name and the login's work OU, and
                    // its return value is the text the following steps extend.
                    SQLQuery = CommonFunctionFrameDAL.ChangedByNamedParam(SQLQuery, FieldNames, FieldValues);

                    // The request criteria are applied first, then the user's stored criteria from
                    // LoginDTO, both through the same column map.
                    SQLQuery = ApplyEmployeesCriteira(SQLQuery, CriteriaDTO, LoginDTO);
                    SQLQuery = ApplyEmployeesCriteira(SQLQuery, LoginDTO.UserCriteriaDTO, LoginDTO);

                    if (Aadhaarbased == 0)
                    {
                        // The leading term is 1=1 when all three search values are empty, so no
                        // text filter applies, and 1=0 otherwise, so only the OR'd LIKE tests
                        // decide. For example, SearchCode "E1" alone gives " and (1=0 or
                        // emp.employeeCode like'%E1%')".
                        SQLQuery = SQLQuery + " and (" + (SearchCode + SearchName + Aadhaarnumber == "" ? "1=1" : "1=0")
                                   + (SearchCode == "" ? "" : " or emp.employeeCode like'%" + SearchCode + "%'")
                                   + (SearchName == "" ? "" : " or emp.EmployeeName like '%" + SearchName + "%'")
                                   + (Aadhaarnumber == "" ? "" : " or emp.ADHARNUMBER like '%" + Aadhaarnumber + "%'") + ")";
                    }
                    else
                    {
                        // Same pattern without the Aadhaar column; Aadhaarnumber is ignored
                        // whenever Aadhaarbased is not 0.
                        SQLQuery = SQLQuery + " and (" + (SearchCode + SearchName == "" ? "1=1" : "1=0")
                                 + (SearchCode == "" ? "" : " or emp.employeeCode like'%" + SearchCode + "%'")
                                 + (SearchName == "" ? "" : " or emp.EmployeeName like '%" + SearchName + "%'") + ")";

                    }

                    // 0 matches the work OU, 1 the current OU, and 2 requires both; 3 and any
                    // other value add nothing, so every OU passes.
                    if (ouFilterType == 0)
                    {

                        SQLQuery = SQLQuery + " and emp.WORKOUID=" + LoginDTO.WorkOUId.ToString() + "\r\n";
                    }
                    else if (ouFilterType == 1)
                    {

                        SQLQuery = SQLQuery + " and emp.CURRENTOUID=" + LoginDTO.WorkOUId.ToString() + "\r\n";
                    }
                    else if (ouFilterType == 2)
                    {

                        SQLQuery = SQLQuery + " and (emp.WORKOUID=" + LoginDTO.WorkOUId.ToString() + " and emp.CURRENTOUID=" + LoginDTO.WorkOUId.ToString() + ")\r\n";
                    }
                    else if (ouFilterType == 3)
                    {

                    }



                    if (UserBasedFilter == 0)
                    {

                        // Limits rows to work OUs that the logged-in user has in
                        // MUSERACCESSRIGHTS; UserId enters the text as an integer string.
                        SQLQuery = SQLQuery + " and emp.workouid in (select ouid from MUSERACCESSRIGHTS where USERID=" + LoginDTO.UserId.ToString() + ")\r\n";
                    }


                }
                else
                {
                    // IsCallScreen 0 drops the WORKOUID access-rights restriction that the other
                    // query carries. Both queries exclude status 4 and 5, and both left-join
                    // muser, so employees with no user row still appear with IsOutOfOffice 'No'.
                    if (IsCallScreen == 0)
                    {


                        // A null or 1 ISOUTOFOFFICE reads as 'No' with empty dates. Otherwise the
                        // dates use SQL Server convert style 106, with the spaces replaced by
                        // hyphens.
                        SQLQuery = @"SELECT
               emp.employeeId as Id,
               emp.EmployeeCode as Code,
               emp.EmployeeName as Name,
               emp.PrimaryEMailId as PrimaryEMailId,
               emp.PRIMARYMOBILE  as  PrimaryMobile,
               emp.DEPARTMENTID  as  DepartmentId,
               isnull(emp.ADHARNUMBER,'') as AadhaarNumber,
               B.DepartmentName as DepartmentName,
               emp.EmployeeStatus as EmployeeStatus,
               
               case when emp.status=0 then 'Pending' 
               when emp.status=1 then 'Active' 
               when emp.status=2 then 'Deleted'
               when emp.status=3 then 'Amended' 
               when emp.status=4 then 'InActive' 
               when emp.status=5 then 'Archived' else '' end as EmployeeNewStatus ,
               emp.THUMBNAIL as ThumbNail,
               emp.REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,
               emp.LOCATIONID as LocationId,
               ml.LOCATIONCODE as LocationCode,
               ml.LOCATIONNAME as LocationName,
               case when isnull(users.ISOUTOFOFFICE,1)=1 then 'No' else 'Yes' end   as IsOutOfOffice,
               case when isnull(users.ISOUTOFOFFICE,1)=1 then  '' else Replace(convert(varchar(20),users.OUTOFOFFICEFROMDATE,106),' ','-')  end  as OutOfOfficeFromDate,
               case when isnull(users.ISOUTOFOFFICE,1)=1  THEN '' else Replace(convert(varchar(20),users.OUTOFOFFICETODATE,106),' ','-')  end    as OutOfOfficeToDate


 


               
               FROM
               MEmployee emp 
               left outer join muser users on(emp.employeeid=users.userid)
                ,MDEPARTMENT B,MLOCATION ml
               WHERE 1=1
                and emp.DEPARTMENTID=B.DEPARTMENTID
                and emp.LOCATIONID=ml.LOCATIONID
                and emp.status not in (4,5)
";
                    }
                    else
                    {
                        SQLQuery = @"SELECT
               emp.employeeId as Id,
               emp.EmployeeCode as Code,
               emp.EmployeeName as Name,
               emp.PrimaryEMailId as PrimaryEMailId,
               emp.PRIMARYMOBILE  as  PrimaryMobile,
               emp.DEPARTMENTID  as  DepartmentId,
               isnull(emp.ADHARNUMBER,'') as AadhaarNumber,
               B.DepartmentName as DepartmentName,
               emp.EmployeeStatus as EmployeeStatus,
               
               case when emp.status=0 then 'Pending' 
               when emp.status=1 then 'Active' 
               when emp.status=2 then 'Deleted'
               when emp.status=3 then 'Amended' 
               when emp.status=4 then 'InActive' 
               when emp.status=5 then 'Archived' else '' end as EmployeeNewStatus ,
               emp.THUMBNAIL as ThumbNail,
               emp.REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,
               emp.LOCATIONID as LocationId,
               ml.LOCATIONCODE as LocationCode,
               ml.LOCATIONNAME as LocationName,
               case when isnull(users.ISOUTOFOFFICE,1)=1 then 'No' else 'Yes' end   as IsOutOfOffice,
               case when isnull(users.ISOUTOFOFFICE,1)=1 then  '' else Replace(convert(varchar(20),users.OUTOFOFFICEFROMDATE,106),' ','-')  end  as OutOfOfficeFromDate,
               case when isnull(users.ISOUTOFOFFICE,1)=1  THEN '' else Replace(convert(varchar(20),users.OUTOFOFFICETODATE,106),' ','-')  end    as OutOfOfficeToDate


 


               
               FROM
               MEmployee emp 
               left outer join muser users on(emp.employeeid=users.userid)
                ,MDEPARTMENT B,MLOCATION ml
               WHERE 1=1
                and emp.DEPARTMENTID=B.DEPARTMENTID
                and emp.LOCATIONID=ml.LOCATIONID
                and emp.status not in (4,5)
                and emp.WORKOUID in (select ouid from MUSERACCESSRIGHTS where USERID=:userid)
";

                        // Swapped by text for the integer user id before ChangedByNamedParam runs.
                        SQLQuery = SQLQuery.Replace(":userid", LoginDTO.UserId.ToString());
                    }





                    string[] FieldNames = { "ouid" };
                    Object[] FieldValues = { LoginDTO.WorkOUId };
                    SQLQuery = CommonFunctionFrameDAL.ChangedByNamedParam(SQLQuery, FieldNames, FieldValues);

                    // Only the request criteria are applied in this branch, not UserCriteriaDTO.
                    // This query defines the users alias, so the map's users.RoleId entry can
                    // resolve here.
                    SQLQuery = ApplyEmployeesCriteira(SQLQuery, CriteriaDTO, LoginDTO);

                    if (Aadhaarbased == 0)
                    {
                        // With Aadhaarbased 0, the Aadhaarnumber value is also matched against
                        // department names.
                        SQLQuery = SQLQuery + " and (" + (SearchCode + SearchName + Aadhaarnumber == "" ? "1=1" : "1=0")
                                   + (SearchCode == "" ? "" : " or emp.employeeCode like'%" + SearchCode + "%'")
                                   + (SearchName == "" ? "" : " or emp.EmployeeName like '%" + SearchName + "%'")
                                   + (Aadhaarnumber == "" ? "" : " or emp.ADHARNUMBER like '%" + Aadhaarnumber + "%' or B.DepartmentName like '%" + Aadhaarnumber + "%'") + ")";
                    }
                    else
                    {
                        // With both code and name given, the code matches only the code column,
                        // and the name matches the name or department. With only one given, that
                        // value is tried against code, name and department, so a single search
                        // value finds any of them. With neither given, nothing is added.
                        if (SearchCode != "" && SearchName != "")
                        {

                            SQLQuery = SQLQuery + " and (emp.employeeCode like'%" + SearchCode +
                                   "%' or emp.EmployeeName like '%" + SearchName + "%'  or B.DepartmentName like '%" + SearchName + "%')";

                        }
                        else if (SearchCode != "")
                        {
                            SQLQuery = SQLQuery + " and (emp.employeeCode like'%" + SearchCode +
                            "%' or emp.EmployeeName like '%" + SearchCode + "%' or B.DepartmentName like '%" + SearchCode + "%' )";

                        }


                        else if (SearchName != "")
                        {


                            SQLQuery = SQLQuery + " and (emp.employeeCode like'%" + SearchName +
                              "%' or emp.EmployeeName like '%" + SearchName + "%' or B.DepartmentName like '%" + SearchName + "%' )";

                        }

                    }
                    // Same OU choices as the master branch, but each also admits rows with
                    // ISCROSSOU 0 whatever their OU.
                    if (ouFilterType == 0)
                    {

                        SQLQuery = SQLQuery + " and (emp.WORKOUID=" + LoginDTO.WorkOUId.ToString() + " or emp.ISCROSSOU=0) \r\n";
                    }
                    else if (ouFilterType == 1)
                    {

                        SQLQuery = SQLQuery + " and (emp.CURRENTOUID=" + LoginDTO.WorkOUId.ToString() + " or emp.ISCROSSOU=0) \r\n";
                    }
                    else if (ouFilterType == 2)
                    {

                        SQLQuery = SQLQuery + " and ( (emp.WORKOUID=" + LoginDTO.WorkOUId.ToString() + " and emp.CURRENTOUID=" + LoginDTO.WorkOUId.ToString() + ") or emp.ISCROSSOU=0)  \r\n";
                    }
                    else if (ouFilterType == 3)
                    {

                    }

                    // Count is above 0 only when the allocation step ran and found ids. The filter
                    // uses users.userid, so employees without a muser row drop out when it
                    // applies.
                    if (Count > 0)
                    {
                        if (CallTypeId != -1 || CallNatureId != -1)
                        {
                            SQLQuery += @" and users.userid in(select userid from #tempCALLALLOCATION) 
";
                        }
                    }

                    // The tenant restriction from LoginDTO.ClientId applies only in this branch.
                    SQLQuery = SQLQuery + " and emp.TENANTID=" + LoginDTO.ClientId.ToString() + "\r\n";

                }





                #region OrderBy

                // ORDER BY is appended last because every WHERE fragment must precede it. 0 sorts
                // by code, 1 by name and 2 by SortOrder; other values leave the order to the
                // database.
                if (OrderBy != -1)
                {
                    if (OrderBy == 0)
                    {
                        SQLQuery += @" order by emp.EmployeeCode";
                    }
                    if (OrderBy == 1)
                    {
                        SQLQuery += @" order by emp.EmployeeName";
                    }
                    if (OrderBy == 2)
                    {
                        SQLQuery += " order by emp.SortOrder";
                    }
                }
                #endregion

                // FirstNumber and MaxResult go to the data layer for paging. The column aliases
                // (Id, Code, Name …) line up with EmployeePicklistDTO properties.
                List<EmployeePicklistDTO> results = GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<EmployeePicklistDTO>(SQLQuery, LoginDTO, FirstNumber, MaxResult);

                // Commit runs only after the read succeeds; on any exception the catch rolls back
                // instead.
                GenericLazyLoadingFrameDAL.Commit();

                return results;
            }
            catch (Exception ex)
            {
                // Still null if the failure came during criteria parsing, before the data layer
                // was created.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                // Only clears the local references; nothing is disposed here.
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }

        }
        #endregion

        #region Function to Apply Criteria for Employees
        /// <summary>
        /// Function to Apply Criteria for Employees
        /// </summary>
        public string ApplyEmployeesCriteira(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {


                // A null CriteriaDTO returns Sql unchanged, which lets callers pass an absent
                // request or UserCriteriaDTO.
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria field name with the SQL column it filters; both
                    // CodeDefine and CodeDefineId reach emp.CODEDEFINEID. The columns use the
                    // aliases emp and users, so the map fits SQL that defines those aliases.
                    string[,] Arr = { { "EmployerStatus", "emp.EMPLOYEESTATUS" }, { "Status", "emp.status" }, { "CodeDefineId", "emp.CODEDEFINEID" }, { "CodeDefine", "emp.CODEDEFINEID" }, 
                             { "empcode", "emp.EmployeeCode" },  
                         
                         
                         { "empname", "emp.EmployeeName" 
						  },	{ "IsMarketing", "emp.ISMARKETING" 
						  },	{ "IsSales", "emp.ISSALES" 
						  },	{ "BasicOn", "emp.BASICON" 
						  },	{ "Id", "emp.EMPLOYEEID" 
						  },	{ "DepartmentId", "emp.DEPARTMENTID" 
						  },	{ "ReportingIntoEmployeeId", "emp.REPORTINGTOEMPLOYEEID" 
						  },	{ "PayGroupId", "emp.PAYGROUPID" 
						  },	{ "IsMarketing", "emp.ismarketing" 
						  },	{ "EmployeeStatus", "emp.employeestatus" } ,	{ "RoleId", "users.RoleId" }
						
						  };


                    // ApplyCriteria receives the SQL, the map and the criteria, and its return
                    // value replaces Sql.
                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, Arr, CriteriaDTO, LoginDTO);
                }


                return Sql;
            }
            catch (Exception Ex)
            {

                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        #endregion

        #region Function to DeleteEmployeeDetail

        /// <summary>
        /// Builds two DELETE statements in one batch without running them. MEMPLOYEEADDON rows come
        /// first, then the MEMPLOYEE row, both keyed by EmployeeId. For example, 42 gives "DELETE
        /// FROM MEMPLOYEEADDON WHERE EMPLOYEEID ='42' DELETE  FROM MEMPLOYEE WHERE EMPLOYEEID ='42'
        /// ".
        /// </summary>
        public string DeleteEmployeeDetail(int EmployeeId)
        {



            string SQLQuery = "DELETE  FROM MEMPLOYEEADDON WHERE EMPLOYEEID ='" + EmployeeId + "' ";

            // The trailing space after each statement keeps the two commands apart once they are
            // joined.
            SQLQuery += "DELETE  FROM MEMPLOYEE WHERE EMPLOYEEID ='" + EmployeeId + "' ";

            return SQLQuery;

        }
        #endregion
        #region Function To Get EmployeeTDSCalReport
        /// <summary>
        /// Function to Get Employee TDS Cal Report
        /// </summary>
        public List<EmployeeTDSCalculationReportDTO> GetEmployeeTDSCalculationReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // GenericFrameDAL is used only on the count path; the lazy-loading instance serves the
            // report rows.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();

            try
            {
                string SQLQuery = "";
                string PeriodFromDate = "";
                string PeriodToDate = "";
                string OuId = "";
                string PeriodId = "";
                string DisplayLevel = "";
                // Defaults to "0", which turns on the nonzero-amount filter unless the criteria
                // send another value.
                string IsZeroSupress = "0";

                // Criteria are required here. Only the first section is read, so
                // SectionCriteriaList must hold at least one entry, or the index throws.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        // FromEpoch turns the Int64 value into a date, which is then formatted
                        // yyyy/MM/dd; in .NET custom formats '/' prints the culture's date
                        // separator.
                        PeriodToDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd");
                    }

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        PeriodFromDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd");
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid")
                    {
                        OuId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodid")
                    {
                        PeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "displaylevel")
                    {
                        DisplayLevel = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "iszerosupress")
                    {
                        IsZeroSupress = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);

                    }


                }

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Count false selects report rows and true selects a single count with the same
                // joins and filters, so any FROM or WHERE change belongs in both texts. ViewType 1
                // or 2 puts the value in Amount, 0 puts it in ValueAmount, and other types give 0
                // in both; a missing value counts as 0.
                if (!Count)
                    SQLQuery = @"select a.employeeid as EmployeeId,
            a.employeecode            AS EmployeeCode,
                   a.employeename            AS EmployeeName,
                   a.DATEOFBIRTH as DOB,
            a.DATEOFJOINING as DOJ,
                   A.PANNUMBER               AS PANNo,
                   g.gcmname as Designation,
                   b.slno                    AS SlNo,
                   PHASE                      AS Type,
                   b.particulars             AS Particulars,           
               CASE  WHEN viewtype  in (1,2) THEN Isnull(c.numericvalue, 0)
              ELSE 0 END                             Amount,
            CASE
             WHEN viewtype = 0 THEN Isnull(c.numericvalue, 0)
             ELSE 0
             END                             ValueAmount,
             b.displaylevel      as DisplayLevel,
             b.iszerosuppress as IsZeroSupress,
             b.viewtype as ViewType,
             b.datasource as DataSource,
             b.maxlimit as MaxLimit,
       (select periodcode from mperiod where periodid=:periodid) as PeriodCode
            from   memployee a,mgcm g,
                   MpayTaxTypeCalculation b
                   LEFT OUTER JOIN TpayTaxCalculation c
                     ON ( b.payTaxTypeCalculationId = c.payTaxTypeCalculationId )
            where  a.employeeid = c.employeeid
              and a.DESIGNATIONID=g.gcmid
               and a.ISTDSAPPLICABLE=0
             and a.WORKOUID in(:ouid)
            and c.periodid=:periodid 
";

                else
                    SQLQuery = @" select count(a.employeeid) as EmployeeId
from   memployee a,mgcm g,
       MpayTaxTypeCalculation b
       LEFT OUTER JOIN TpayTaxCalculation c
         ON ( b.payTaxTypeCalculationId = c.payTaxTypeCalculationId )
where  a.employeeid = c.employeeid
and a.DESIGNATIONID=g.gcmid
  and a.ISTDSAPPLICABLE=0
 and a.WORKOUID in(:ouid)
and c.periodid=:periodid
";

                // Request criteria first, then the user's stored criteria, each mapped to a.*
                // columns by ApplyEmployeeTDS.
                SQLQuery = ApplyEmployeeTDS(SQLQuery, CriteriaDTO, LoginDTO);
                SQLQuery = ApplyEmployeeTDS(SQLQuery, LoginDTO.UserCriteriaDTO, LoginDTO);

                if (DisplayLevel != "")
                {
                    // Convert.ToInt32 throws on non-numeric text. "3" gives "and b.displaylevel <=
                    // (3)", keeping lines at level 3 or lower.
                    SQLQuery = SQLQuery + "and b.displaylevel <= (" + Convert.ToInt32(DisplayLevel) + ")\r\n";

                }
                if (IsZeroSupress == "0")
                {
                    // Together the two arms keep only rows whose c.numericvalue is present and
                    // nonzero. A null fails both, because isnull gives 0 and null <> 0 is unknown.
                    // Any other IsZeroSupress, such as "1", keeps the zero rows.
                    SQLQuery += @"and  ((b.iszerosuppress = 0 and (isnull(c.numericvalue,0) <> 0 ))or(c.numericvalue <>0 ) )  
";
                }


                if (!Count)
                {
                    // The count text gets no ORDER BY; report rows come out grouped by employee
                    // code, then by line number slno.
                    SQLQuery += "order by a.employeecode,b.slno\r\n";
                }

                // The login's work period is used unless the criteria supply periodid; it fills
                // both :periodid markers, including the one in the PeriodCode subquery.
                int periodid = LoginDTO.WorkPeriodId;
                if (PeriodId != "")
                {
                    periodid = Convert.ToInt32(PeriodId);
                }
                string[] FieldNames = { "periodid", "ouid", "iszerosupress", "displaylevel" };
                // A supplied ouid string goes through ToIdList to fill IN (:ouid); otherwise the
                // login's work OU is used. The cast to Object lets both arms of the conditional
                // share one type.
                Object[] FieldValues = { periodid, OuId != "" ? (Object)ToIdList(OuId) : LoginDTO.WorkOUId, IsZeroSupress, DisplayLevel };
                SQLQuery = CommonFunctionFrameDAL.ChangedByNamedParam(SQLQuery, FieldNames, FieldValues);




                if (!Count)
                {
                    // FirstNumber and MaxResult page the report rows; the aliases match
                    // EmployeeTDSCalculationReportDTO properties.
                    List<EmployeeTDSCalculationReportDTO> results = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeeTDSCalculationReportDTO>(SQLQuery, LoginDTO, FirstNumber, MaxResult);

                    GenericLazyLoadingFrameDAL.Commit();//Commit Here While Using GenericNhibernateLazyLoadingFrameDAL

                    return results;
                }
                else
                {
                    // The count comes back as a one-element list whose single DTO carries the
                    // total in NumberOfRecords, so both paths share one return type.
                    List<EmployeeTDSCalculationReportDTO> TDSCountList = new List<EmployeeTDSCalculationReportDTO>();
                    EmployeeTDSCalculationReportDTO TDSCountDTO = new EmployeeTDSCalculationReportDTO();
                    int TotalCount = GenericFrameDAL.TotalCountSql(SQLQuery, LoginDTO, true);
                    TDSCountDTO.NumberOfRecords = TotalCount;
                    TDSCountList.Add(TDSCountDTO);
                    return TDSCountList;
                }


            }
            catch (Exception ex)
            {
                // Still null if the failure came while reading the criteria, before the data layer
                // was created.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }
        #endregion

        #region Function to Apply Criteria for TDSCalReport

        /// <summary>
        /// Function to Apply Criteria for EmployeeTDS
        /// </summary>
        public string ApplyEmployeeTDS(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Three criteria names map to columns on the employee alias a, which both TDS
                    // query texts define.
                    string[,] Arr = { { "EmployeeId", "a.EmployeeId" }, { "DepartmentId", "a.DepartmentId" }, { "DesignationId", "a.DESIGNATIONID" } };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, Arr, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        #endregion
    }
}

/*
 * Builds raw SQL for objective and goal data and runs it: one pick-list lookup and four reports
 * (objective list, objectives with goals, OKR detail, target against actual). Each report takes a
 * pooled StringBuilder and appends a fixed query ending in a 1=1 condition. A matching Apply…
 * method then adds the request's criteria and afterwards the login's UserCriteriaDTO through
 * CommonFunctionFrameDAL.ApplyCriteriaSb. When Count is false, the rows come back through a
 * lazy-loading NHibernate DAL that is committed on success. When Count is true, a TotalCountSql
 * total is wrapped in a one-element list. Any failure rolls back the lazy-loading DAL if it was
 * created, then rethrows. ToIdList cleans comma-separated id strings before they are spliced into
 * IN lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.PayrollDAL.CustomeCode.Objective;
using Evrenia.PayrollDAL.DTO.Objective;
using System.Linq.Expressions;
using System.Text;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using StringPoolClass = Evrenia.FrameworkDAL.CustomCode.StringPoolClass;
using System.Globalization;

namespace Evrenia.PayrollDAL.CustomeCode.Objective
{
    /// <summary>
    /// Holds no fields; each method creates its own helper objects and drops them in finally, so
    /// calls share nothing through the instance.
    /// </summary>
    public class ObjectiveDAL : IObjectiveDAL
    {
        /// <summary>
        /// Returns Id, Description and Name of objectives for a pick list. It reads four optional
        /// filters from the criteria, concatenates them onto a base query and runs it with
        /// ExceuteSelectQueryEnum. With null criteria no filter is added, so every MOBJECTIVE row
        /// except OBJECTIVEID -1 is returned.
        /// </summary>
        public IEnumerable<ObjectivePicklistDTO> GetSelectListObjective(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;

            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();


            try
            {

                String objectiveCode = "";
                String objectiveName = "";
                String forEmployeeId = "";
                String strFilterCriteria = "";

                string ObjectiveId = "";

                if (CriteriaDTO != null)
                {
                    // Every section and every attribute is scanned, and field names are compared
                    // lower-cased, so "ObjectiveId" and "OBJECTIVEID" both match. If a field
                    // occurs more than once, the last occurrence wins. Convert.ToString turns a
                    // null FieldValue into an empty string, which counts as no filter.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "objectiveid")
                            {
                                ObjectiveId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "objectivecode")
                            {
                                objectiveCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "objectivename")
                            {
                                objectiveName = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "foremployeeid")
                            {
                                forEmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }
                string qry = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // The base query ends with WHERE 1=1 so that each optional filter below can be
                // appended with a leading "and", whichever others are present.
                qry = @"SELECT obj.OBJECTIVEID AS Id,
              obj.DESCRIPTION AS Description,
              obj.OBJECTIVENAME AS Name
            FROM 
              MOBJECTIVE obj 
            WHERE 1=1 and obj.OBJECTIVEID<>-1
";


                if (ObjectiveId != "")
                {
                    // ToIdList keeps only numeric entries, so "3, x ,9" gives IN (3,9). If nothing
                    // survives, IN (NULL) is used, which matches no row. A value such as "abc"
                    // therefore yields an empty pick list rather than an unfiltered one.
                    qry = qry + " and obj.ObjectiveId in (" + (ToIdList(ObjectiveId) != "" ? ToIdList(ObjectiveId) : "NULL") + ")";
                }
                if (objectiveCode != "")
                {
                    // Single quotes are doubled so the value stays inside the SQL literal: a'b
                    // becomes a''b. The surrounding % signs make this a contains match, and % or _
                    // typed into the value keep their LIKE meaning.
                    qry = qry + " and obj.ObjectiveCode like '%" + objectiveCode.Replace("'", "''") + "%'";
                }
                if (objectiveName != "")
                {
                    qry = qry + " and obj.ObjectiveName like '%" + objectiveName.Replace("'", "''") + "%'";
                }
                if (forEmployeeId != "")
                {
                    // Restricts to objectives set at level 4, where FOROBJECTID holds an employee
                    // id; the report queries below join MEMPLOYEE on it at that level.
                    qry = qry + @"
 and (obj.FORLEVEL=4 and obj.FOROBJECTID in(" + ToIdList(forEmployeeId) + ") )";


                }
                IEnumerable<ObjectivePicklistDTO> ObjectivePicklistDTO = GenericLazyLoadingFrameDAL.ExceuteSelectQueryEnum<ObjectivePicklistDTO>(qry, LoginDTO);
                return ObjectivePicklistDTO;
            }
            catch (Exception exception)
            {
                throw exception;
            }

            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Lists objectives with mission, perspective, domain, section, owner, period, parent
        /// objective, task and level target. ObjectiveRating comes from the first MRATING row of
        /// type 4 and its MRATINGDETAIL slab whose SLABFROM to SLABTO range, inclusive at both
        /// ends, contains the objective's PERCENTAGE. For example, 75 in a 70–80 slab gives that
        /// slab's POINT. When no slab matches, the rating is NULL but the row is kept, because
        /// OUTER APPLY never removes outer rows.
        /// </summary>
        public List<ObjectiveListReportDTO> GetObjectiveListReport(int FirstNumber,int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();

            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;

            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {
                // Pooled builder: it must go back through Pool.Return after its last ToString and
                // must not be touched afterwards.
                StringBuilder Sb = StringPoolClass.StringPool.Pool.Get();
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                  // Count chooses between the full listing and a count statement. Both use the
                  // same inner-join list and the same filter passes, so the total matches the
                  // listing. The count leaves out the OUTER APPLY rating lookups: each one uses
                  // TOP(1) and so yields exactly one row per outer row, which means dropping them
                  // does not change the number of rows.
                  if (Count == false)
                {

                    // The level-dependent LEFT JOINs carry the level test in ON, so only the table
                    // for a row's FORLEVEL can match, and the Code and Name CASEs read from that
                    // table. For example, FORLEVEL 2 gives DEPARTMENTCODE and DEPARTMENTNAME,
                    // while level 0 gives NULL because no branch applies. The comma-listed tables
                    // are inner joins, so a row missing any of mission, perspective, domain,
                    // section, owner, period, parent objective or task is left out.
                    Sb.Append(@"
select
a.OBJECTIVEID as ObjectiveId,
a.OBJECTIVENAME as ObjectiveName,
a.DESCRIPTION as ObjectiveDescription,
b.MISSIONCODE as MissionCode,
b.MISSIONNAME as MissionName,
p.GCMCODE as PerspectiveCode,
p.GCMNAME as PerspectiveName,
a.REMARKS as Remarks,
d.GCMCODE as DomainCode,
d.GCMNAME as DomainName,
s.GCMCODE as SectionCode,
s.GCMNAME as SectionName,
case when a.FORLEVEL=0 then 'Overall' 
     when a.FORLEVEL=1 then 'Company Level'
     when a.FORLEVEL=2 then 'Department'
     when a.FORLEVEL=3 then 'User Group'
     when a.FORLEVEL=4 then 'User/Employee'
     when a.FORLEVEL=5 then 'PartyBranch'
     when a.FORLEVEL=6 then 'Contact' else '' end 
as ForLevel,
case when a.FORPERIODTYPE =0 then 'Overall'
     when a.FORPERIODTYPE =1 then 'Annual'
     when a.FORPERIODTYPE =2 then 'Half Yearly'
     when a.FORPERIODTYPE =3 then 'Quarterly'
     when a.FORPERIODTYPE =4 then 'Monthly'
      when a.FORPERIODTYPE =5 then 'Weekly'
      when a.FORPERIODTYPE =6 then 'Daily' else '' end as PeriodType,
      case when a.FORLEVEL =1 then com.COMPANYCODE 
           when a.FORLEVEL =2 then DEPT.DEPARTMENTCODE 
           when a.FORLEVEL =3 then USERGRP.USERGROUPCODE   
           when a.FORLEVEL =4 then emp.EMPLOYEECODE 
           when a.FORLEVEL =5 then PARB.PARTYBRANCHCODE 
           when a.FORLEVEL =6 then contact.FIRSTNAME   
           end as Code,
      case when a.FORLEVEL =1 then com.COMPANYNAME  
           when a.FORLEVEL =2 then DEPT.DEPARTMENTNAME 
           when a.FORLEVEL =3 then USERGRP.USERGROUPNAME   
           when a.FORLEVEL =4 then emp.EMPLOYEENAME 
           when a.FORLEVEL =5 then PARB.PARTYBRANCHNAME 
           when a.FORLEVEL =6 then contact.NAME    
           end as Name,
      gb.SUBPERIODNAME SubPeriodName,
      gb.SUBPERIODFROMDATE as  SubPeriodFromDate,
      gb.SUBPERIODTODATE  as  SubPeriodToDate,
      a.FORPERIODFROM as ForPeriodFrom,
      a.FORPERIODTO as ForPeriodTo,
      pp.OBJECTIVENAME as ParentObjectiveName,
      case when a.OBJECTIVESTATUS =0 then 'Not Started'
           when a.OBJECTIVESTATUS =1 then 'Dropped'
           when a.OBJECTIVESTATUS =2 then 'ACHIEVED'
           when a.OBJECTIVESTATUS =3 then 'OFF Track'
           when a.OBJECTIVESTATUS =4 then 'ON Track'
           when a.OBJECTIVESTATUS =5 then 'Needs Work'
           when a.OBJECTIVESTATUS =6 then 'Not Achieved'
           else '' end as ObjectiveStatus,
      a.DUEDATE as DueDate,
      a.WEIGHTAGE as Weightage,
      a.PERCENTAGE as Percentage,
      t.TASKNAME as TaskName,
o.employeecode as OwnerCode,
o.employeename as OwnerName,
objratingdetail.POINT  as ObjectiveRating
           
 from MOBJECTIVE a
   LEFT OUTER JOIN MCOMPANY COM
               ON (A.FORLEVEL = 1
                    AND A.FOROBJECTID = COM.COMPANYID)
  LEFT OUTER JOIN MDEPARTMENT DEPT
               ON(A.FORLEVEL = 2
                    AND A.FOROBJECTID = DEPT.DEPARTMENTID)
  LEFT OUTER JOIN MUSERGROUP USERGRP
               ON(A.FORLEVEL = 3
                    AND A.FOROBJECTID = USERGRP.USERGROUPID)
  LEFT OUTER JOIN MEMPLOYEE EMP
               ON(A.FORLEVEL = 4
                    AND A.FOROBJECTID = EMP.EMPLOYEEID)
  LEFT OUTER JOIN MPARTYBRANCH PARB
               ON(A.FORLEVEL = 5
                    AND A.FOROBJECTID = PARB.PARTYBRANCHID)
  LEFT OUTER JOIN MCONTACT CONTACT
               ON(A.FORLEVEL = 6
                    AND A.FOROBJECTID = CONTACT.CONTACTID)
outer apply (select top(1)ratingobjective.* from MRATING ratingobjective where ratingobjective.RATINGTYPE =4)ratingobjective
                     outer apply (select top(1) rd.* from  MRATINGDETAIL rd where rd.ratingid=ratingobjective.ratingid and  a.PERCENTAGE between rd.SLABFROM and rd.SLABTO   )objratingdetail,
 MPERFORMANCEMISSION b,MGCM p,MGCM d,MGCM s,
MEMPLOYEE e,MGBPERIODDETAIL gb,MEMPLOYEE o,MOBJECTIVE pp,ttask t
where 1=1
and a.MISSIONID =b.MISSIONID 
and a.PERSPECTIVEID =p.GCMID 
and a.DOMAINID =d.GCMID 
and a.SECTIONID =s.GCMID 
and a.OWNERID =e.EMPLOYEEID 
and a.FORPERIODID =gb.GBPERIODDETAILID 
and a.OWNERID =o.EMPLOYEEID 
and a.PARENTOBJECTIVEID  =pp.OBJECTIVEID 
and a.TASKID =t.TASKID 


");

                    // Request criteria are appended first, then the logged-in user's own criteria
                    // from LoginDTO.UserCriteriaDTO. Each call returns the builder to continue
                    // with, and a null criteria object appends nothing.
                    Sb = ApplyObjectiveListReport(Sb, CriteriaDTO, LoginDTO);
                    Sb = ApplyObjectiveListReport(Sb, LoginDTO.UserCriteriaDTO, LoginDTO);
                }
                else
                {
                    Sb.Append(@"
select
count (a.OBJECTIVEID) as ObjectiveId
from MOBJECTIVE a
   LEFT OUTER JOIN MCOMPANY COM
               ON (A.FORLEVEL = 1
                    AND A.FOROBJECTID = COM.COMPANYID)
  LEFT OUTER JOIN MDEPARTMENT DEPT
               ON(A.FORLEVEL = 2
                    AND A.FOROBJECTID = DEPT.DEPARTMENTID)
  LEFT OUTER JOIN MUSERGROUP USERGRP
               ON(A.FORLEVEL = 3
                    AND A.FOROBJECTID = USERGRP.USERGROUPID)
  LEFT OUTER JOIN MEMPLOYEE EMP
               ON(A.FORLEVEL = 4
                    AND A.FOROBJECTID = EMP.EMPLOYEEID)
  LEFT OUTER JOIN MPARTYBRANCH PARB
               ON(A.FORLEVEL = 5
                    AND A.FOROBJECTID = PARB.PARTYBRANCHID)
  LEFT OUTER JOIN MCONTACT CONTACT
               ON(A.FORLEVEL = 6
                    AND A.FOROBJECTID = CONTACT.CONTACTID),
 MPERFORMANCEMISSION b,MGCM p,MGCM d,MGCM s,
MEMPLOYEE e,MGBPERIODDETAIL gb,MEMPLOYEE o,MOBJECTIVE pp,ttask t
where 1=1
and a.MISSIONID =b.MISSIONID 
and a.PERSPECTIVEID =p.GCMID 
and a.DOMAINID =d.GCMID 
and a.SECTIONID =s.GCMID 
and a.OWNERID =e.EMPLOYEEID 
and a.FORPERIODID =gb.GBPERIODDETAILID 
and a.OWNERID =o.EMPLOYEEID 
and a.PARENTOBJECTIVEID  =pp.OBJECTIVEID 
and a.TASKID =t.TASKID 


");

                    // Same two filter passes as the listing, so the count covers the same rows.
                    Sb = ApplyObjectiveListReport(Sb, CriteriaDTO, LoginDTO);
                    Sb = ApplyObjectiveListReport(Sb, LoginDTO.UserCriteriaDTO, LoginDTO);
                }

                if (Count == false)
                {
                    // The SQL text is taken before the builder goes back to the pool, and the
                    // session is committed only after the rows have been read.
                    List<ObjectiveListReportDTO> ObjectiveListReportDTO = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<ObjectiveListReportDTO>(Sb.ToString(), LoginDTO);
                    StringPoolClass.StringPool.Pool.Return(Sb);                   
                    GenericLazyLoadingFrameDAL.Commit();
                    return ObjectiveListReportDTO;
                }
                else
                {
                    List<ObjectiveListReportDTO> ObjectiveListReportDTO = new List<ObjectiveListReportDTO>();
                    ObjectiveListReportDTO CountRow = new ObjectiveListReportDTO();
                    // The count goes through GenericFrameDAL, not the lazy-loading session. It
                    // comes back as a single DTO whose NumberOfRecords holds the total; its other
                    // fields stay at their defaults.
                    Int32 TotalRecords = GenericFrameDAL.TotalCountSql(Sb.ToString(), LoginDTO, true);
                    CountRow.NumberOfRecords = TotalRecords;
                    ObjectiveListReportDTO.Add(CountRow);
                    StringPoolClass.StringPool.Pool.Return(Sb);                  
                    return ObjectiveListReportDTO;
                }
            }
            catch (Exception exception)
            {
                // GenericLazyLoadingFrameDAL is still null if the failure came before or inside
                // its construction, hence the check; the caught exception is rethrown after
                // rollback.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw exception;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }

        /// <summary>
        /// Each row pairs a criteria field name with the SQL column it filters on. The columns use
        /// alias a, the MOBJECTIVE alias in both GetObjectiveListReport queries, so they are valid
        /// only inside those queries. Null criteria leaves Sb unchanged; otherwise the builder
        /// returned by ApplyCriteriaSb replaces it.
        /// </summary>
        public StringBuilder ApplyObjectiveListReport(StringBuilder Sb, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    String[,] Criterias = new String[,] {

                 {"ObjectiveId", "a.ObjectiveId"},
                  {"DomainId", "a.DOMAINID" },

                   {"OwnerId" , "a.OwnerId"},
                  {"PeriodType", "a.PeriodType"},
                 { "ObjectiveStatus", "a.ObjectiveStatus"},
                  {"PeriodFromDate", "a.FORPERIODFROM" },
                   {"PeriodToDate", "a.FORPERIODTO" },
                            };
                    Sb = CommonFunctionFrameDAL.ApplyCriteriaSb(Sb, Criterias, CriteriaDTO, LoginDTO);
                }
                return Sb;
            }
            catch (Exception exception) { throw exception; }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Lists one row per goal together with its objective. MGOAL b is inner-joined on
        /// OBJECTIVEID, so objectives without goals do not appear. The left join to MGOALTRACK
        /// repeats a goal once per track row and keeps goals with none, whose GoalTrackRemarks is
        /// then NULL. Objective and goal ratings use the same type-4 slab lookup, once with the
        /// objective's PERCENTAGE and once with the goal's.
        /// </summary>
        public List<ObjectiveandGoalListDTO> GetObjectiveGoalListReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;

            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {
                StringBuilder Sb = StringPoolClass.StringPool.Pool.Get();
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                 // count(a.objectiveid) counts joined rows, not distinct objectives: an objective
                 // with three goals adds 3, matching three listing rows. The count keeps the
                 // MGOALTRACK join, which can multiply rows, but drops the OUTER APPLY lookups,
                 // which cannot.
                 if (Count == false)
                {

                    Sb.Append(@"
select 
a.OBJECTIVEID as ObjectiveId,
b.GOALID as GoalId,
e.EMPLOYEECODE as EmployeeCode,
e.EMPLOYEENAME as EmployeeName,
a.OBJECTIVENAME as ObjectiveName,
a.DESCRIPTION as ObjectiveDescription,
b.GOALNAME as GoalName,
g.REMARKS as GoalTrackRemarks,
b.ACHIEVEDVALUE as AchievedValue,
b.EVALUATORACHIEVEDVALUE as EvaluatorAchievedValue,
b.EVALUATORPERCENTAGE as EvaluatorPercentage,
case when b.GOALPRIORITY =0 then 'Low'
when b.GOALPRIORITY =1 then 'Medium'
when b.GOALPRIORITY =2 then 'High' end as GoalPriority,
b.PERCENTAGE as GoalPercentage,
case 
when b.FORLEVEL =0 then 'Over All'
when b.FORLEVEL =1 then 'Company Level'
when b.FORLEVEL =2 then 'Department'
when b.FORLEVEL =3 then 'User Group'
when b.FORLEVEL =4 then 'User Employee'
when b.FORLEVEL =5 then 'Party Branch'
when b.FORLEVEL =6 then 'Contact' else '' end
as ForLevel,
case 
when b.GOALSTATUS =0 then 'Not Started'  
when b.GOALSTATUS =1 then 'Dropped' 
when b.GOALSTATUS =2 then 'Achieved'
when b.GOALSTATUS =3 then 'OFF Track'  
when b.GOALSTATUS =4 then 'ON Track' 
when b.GOALSTATUS =5 then 'Needs Work'   
when b.GOALSTATUS =6 then 'Not Achieved' else '' end  as GoalStatus,
case 
when b.FORPERIODTYPE =0 then 'Overall'
when b.FORPERIODTYPE =1 then 'Annual'
when b.FORPERIODTYPE =2 then 'Half Yearly'
when b.FORPERIODTYPE =3 then 'Quarterly'
when b.FORPERIODTYPE =4 then 'Monthly'
when b.FORPERIODTYPE =5 then 'Weekly'
when b.FORPERIODTYPE =6 then 'Daily' else '' end as PeriodType,
b.GOALVALUE as GoalValue,
b.SELFPERCENTAGE as SelfPercentage,
b.PERIODFROM as PeriodFrom,
b.PERIODTO as PeriodTo,
b.PLANDATE as PlanDate,
b.REMARKS as Remarks,
k.KRANAME as KRAName,
b.FOROBJECTID as ForObject,
l.LOVTYPENAME as LovTypeName,
case when b.VALUETYPE =0 then 'Not Applicable' else 'Value' end as ValueType,
m.GCMNAME as AppraisalFormName,


a.DUEDATE as ObjectiveDueDate,
a.FORPERIODFROM as ObjectivePeriodFrom,
a.FORPERIODTO as ObjectivePeriodTo,
s.GCMCODE as SectionCode,
s.GCMNAME as SectionName,
dm.GCMCODE as DomainCode,
dm.GCMNAME as DomainName,
p.OBJECTIVENAME as ParentObjectiveName,
a.WEIGHTAGE as Weightage,
a.PERCENTAGE as ObjectivePercentage,
t.TASKNAME as TaskName,
t.TASKDESCRIPTION as TaskDescription,
a.REMARKS as ObjectiveRemarks,
case when a.SecurityLevel =0 then 'Low'
when a.SecurityLevel =1 then 'Medium'
when a.SecurityLevel =2 then 'High' end as SecurityLevel,
case 
when a.FORLEVEL =0 then 'Over All'
when a.FORLEVEL =1 then 'Company Level'
when a.FORLEVEL =2 then 'Department'
when a.FORLEVEL =3 then 'User Group'
when a.FORLEVEL =4 then 'User Employee'
when a.FORLEVEL =5 then 'Party Branch'
when a.FORLEVEL =6 then 'Contact' else '' end
as ObjectiveForLevel,
case 
when a.ObjectiveStatus =0 then 'Not Started'  
when a.ObjectiveStatus =1 then 'Dropped' 
when a.ObjectiveStatus =2 then 'Achieved'
when a.ObjectiveStatus =3 then 'OFF Track'  
when a.ObjectiveStatus =4 then 'ON Track' 
when a.ObjectiveStatus =5 then 'Needs Work'   
when a.ObjectiveStatus =6 then 'Not Achieved' else '' end  as ObjectiveStatus,
case 
when a.FORPERIODTYPE =0 then 'Overall'
when a.FORPERIODTYPE =1 then 'Annual'
when a.FORPERIODTYPE =2 then 'Half Yearly'
when a.FORPERIODTYPE =3 then 'Quarterly'
when a.FORPERIODTYPE =4 then 'Monthly'
when a.FORPERIODTYPE =5 then 'Weekly'
when a.FORPERIODTYPE =6 then 'Daily' else '' end as ObjectivePeriodType,
objratingdetail.POINT  as ObjectiveRating,
goalratingdetail.point as GoalRating,
 case when a.FORLEVEL =1 then com.COMPANYCODE 
           when a.FORLEVEL =2 then DEPT.DEPARTMENTCODE 
           when a.FORLEVEL =3 then USERGRP.USERGROUPCODE   
           when a.FORLEVEL =4 then emp.EMPLOYEECODE 
           when a.FORLEVEL =5 then PARB.PARTYBRANCHCODE 
           when a.FORLEVEL =6 then contact.FIRSTNAME   
           end as Code,
      case when a.FORLEVEL =1 then com.COMPANYNAME  
           when a.FORLEVEL =2 then DEPT.DEPARTMENTNAME 
           when a.FORLEVEL =3 then USERGRP.USERGROUPNAME   
           when a.FORLEVEL =4 then emp.EMPLOYEENAME 
           when a.FORLEVEL =5 then PARB.PARTYBRANCHNAME 
           when a.FORLEVEL =6 then contact.NAME    
           end as Name
from mobjective a
LEFT OUTER JOIN MCOMPANY COM
               ON (A.FORLEVEL = 1
                    AND A.FOROBJECTID = COM.COMPANYID)
  LEFT OUTER JOIN MDEPARTMENT DEPT
               ON(A.FORLEVEL = 2
                    AND A.FOROBJECTID = DEPT.DEPARTMENTID)
  LEFT OUTER JOIN MUSERGROUP USERGRP
               ON(A.FORLEVEL = 3
                    AND A.FOROBJECTID = USERGRP.USERGROUPID)
  LEFT OUTER JOIN MEMPLOYEE EMP
               ON(A.FORLEVEL = 4
                    AND A.FOROBJECTID = EMP.EMPLOYEEID)
  LEFT OUTER JOIN MPARTYBRANCH PARB
               ON(A.FORLEVEL = 5
                    AND A.FOROBJECTID = PARB.PARTYBRANCHID)
  LEFT OUTER JOIN MCONTACT CONTACT
               ON(A.FORLEVEL = 6
                    AND A.FOROBJECTID = CONTACT.CONTACTID)
outer apply (select top(1)ratingobjective.* from MRATING ratingobjective where ratingobjective.RATINGTYPE =4)ratingobjective
                     outer apply (select top(1) rd.* from  MRATINGDETAIL rd where rd.ratingid=ratingobjective.ratingid and  a.PERCENTAGE between rd.SLABFROM and rd.SLABTO   )objratingdetail,
mgoal b
left outer join MGOALTRACK g on (g.goalid=b.goalid)
outer apply (select top(1)ratinggoal.* from MRATING ratinggoal where ratinggoal.RATINGTYPE =4)ratinggoal
                     outer apply (select top(1) rd.* from  MRATINGDETAIL rd where rd.ratingid=ratinggoal.ratingid and  b.PERCENTAGE between rd.SLABFROM and rd.SLABTO   )goalratingdetail
,memployee e,MKRA k,MLOVTYPE l,mgcm m,MGCM s,MGCM dm,MOBJECTIVE p,TTASK t
where 1=1
and a.objectiveid=b.objectiveid
and b.employeeid=e.employeeid
and b.KRAID =k.KRAID 
and b.LOVTYPEID =l.LOVTYPEID 
and b.APPRAISALFORMID =m.GCMID
and a.DOMAINID =dm.GCMID 
and a.SECTIONID =s.GCMID 
and a.PARENTOBJECTIVEID =p.OBJECTIVEID 
and a.TASKID =t.TASKID 


");

                    // ApplyObjectiveGoalListReport also knows goal columns on alias b, so goal
                    // filters such as GoalStatus or KRAId work here but not in the plain objective
                    // list.
                    Sb = ApplyObjectiveGoalListReport(Sb, CriteriaDTO, LoginDTO);
                    Sb = ApplyObjectiveGoalListReport(Sb, LoginDTO.UserCriteriaDTO, LoginDTO);
                }
                else
                {
                    Sb.Append(@"
select count(a.objectiveid) as ObjectiveId
from mobjective a,
mgoal b
left outer join MGOALTRACK g on (g.goalid=b.goalid),
memployee e,MKRA k,MLOVTYPE l,mgcm m,MGCM s,MGCM dm,MOBJECTIVE p,TTASK t
where 1=1
and a.objectiveid=b.objectiveid
and b.employeeid=e.employeeid
and b.KRAID =k.KRAID 
and b.LOVTYPEID =l.LOVTYPEID 
and b.APPRAISALFORMID =m.GCMID
and a.DOMAINID =dm.GCMID 
and a.SECTIONID =s.GCMID 
and a.PARENTOBJECTIVEID =p.OBJECTIVEID 
and a.TASKID =t.TASKID 


");

                    Sb = ApplyObjectiveGoalListReport(Sb, CriteriaDTO, LoginDTO);
                    Sb = ApplyObjectiveGoalListReport(Sb, LoginDTO.UserCriteriaDTO, LoginDTO);
                }

                if (Count == false)
                {
                    // Unlike the plain objective list, this call passes FirstNumber and MaxResult
                    // to ExceuteSelectQuery along with the SQL.
                    List<ObjectiveandGoalListDTO> ObjectivesandGoalListDTO = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<ObjectiveandGoalListDTO>(Sb.ToString(), LoginDTO, FirstNumber, MaxResult);
                    StringPoolClass.StringPool.Pool.Return(Sb);
                    GenericLazyLoadingFrameDAL.Commit();
                    return ObjectivesandGoalListDTO;
                }
                else
                {
                    List<ObjectiveandGoalListDTO> ObjectivesandGoalListDTO = new List<ObjectiveandGoalListDTO>();
                    ObjectiveandGoalListDTO CountRow = new ObjectiveandGoalListDTO();
                    Int32 TotalRecords = GenericFrameDAL.TotalCountSql(Sb.ToString(), LoginDTO, true);
                    CountRow.NumberOfRecords = TotalRecords;
                    ObjectivesandGoalListDTO.Add(CountRow);
                    StringPoolClass.StringPool.Pool.Return(Sb);
                    return ObjectivesandGoalListDTO;
                }
            }
            catch (Exception exception)
            {
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw exception;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }
        /// <summary>
        /// Extends the objective fields on alias a with goal fields on alias b, the MGOAL alias in
        /// both queries above. GoalForLevel filters on b.forlevel, the goal's own level, not the
        /// objective's.
        /// </summary>
        public StringBuilder ApplyObjectiveGoalListReport(StringBuilder Sb, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    String[,] Criterias = new String[,] {

                 {"ObjectiveId", "a.ObjectiveId"},
                  {"DomainId", "a.DOMAINID" },

                   {"OwnerId" , "a.OwnerId"},
                  {"PeriodType", "a.PeriodType"},
                 { "ObjectiveStatus", "a.ObjectiveStatus"},
                  {"PeriodFromDate", "a.FORPERIODFROM" },
                   {"PeriodToDate", "a.FORPERIODTO" },
                   {"GoalId", "b.GoalId" },
                   {"KRAId" , "b.KRAId"},
                  {"GoalStatus", "b.GoalStatus"},
                 {"EmployeeId" , "b.EmployeeId" },
                    {"GoalForLevel" , "b.forlevel" },
                            };
                    Sb = CommonFunctionFrameDAL.ApplyCriteriaSb(Sb, Criterias, CriteriaDTO, LoginDTO);
                }
                return Sb;
            }
            catch (Exception exception) { throw exception; }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Builds the OKR detail in two SQL steps. First, the filtered objectives go into #tempOKR
        /// together with their owner, evaluator (the owner's reporting-to employee), department and
        /// work organization unit. A union query then returns one row per objective, followed by
        /// rows for its goals. Criteria are required; null criteria throws NotFoundException with
        /// UNID0077.
        /// </summary>
        public List<OKRDetailReportDTO> GetOKRDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;

            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {
                StringBuilder Sb = StringPoolClass.StringPool.Pool.Get();
                string fromDate = "";
                string toDate = "";
                string ouId = "";
                string goalId = "";
                string replaceGoalId = "";
                string kraId = "";
                string replaceKraId = "";
                string forPeriodId = "";
                string replaceForPeriodId = "";
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0077);
                }
                // Only the first section of the criteria is scanned here, unlike
                // GetSelectListObjective, which reads every section; an empty SectionCriteriaList
                // makes index 0 throw.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                    {
                        ouId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        // Dates arrive as epoch numbers. FromEpoch turns them into a date,
                        // formatted as two-digit day, abbreviated month name and four-digit year
                        // in the current culture. A non-numeric value makes Convert.ToInt64 throw.
                        fromDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy");
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        toDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy");
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "goalid")
                    {
                        goalId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "kraid")
                    {
                        kraId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "forperiodid")
                    {
                        forPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                }

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);               


                    // The inner joins drop objectives whose owner lacks a reporting-to employee, a
                    // department or a work organization unit, so such objectives reach neither
                    // #tempOKR nor the goal rows.
                    Sb.Append(@"select
             o.OWNERID as OwnerId,
             o.objectiveid as ObjectiveId,
             o.objectivename as ObjectiveName,
             o.weightage as Weightage,
             o.PERCENTAGE as Percentage,
             o.PERCENTAGE as EvaluatorPercentage,
             b.EMPLOYEECODE as EmployeeCode,
             b.EMPLOYEENAME as EmployeeName,
             b.DEPARTMENTID as DepartmentId,
             d.DEPARTMENTCODE as DepartmentCode,
             d.DEPARTMENTNAME as DepartmentName,
             b.REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,
             i.EMPLOYEECODE as EvaluatorCode,
             i.EMPLOYEENAME as Evaluatorname,
             b.WORKOUID as WorkOUId,
             ou.ORGANIZATIONUNITCODE as OrganizationUnitCode,
             ou.ORGANIZATIONUNITNAME as OrganizationUnitName
            into
            #tempOKR
            from
            Mobjective o
            join memployee b on (o.ownerid = b.employeeid)
            join memployee i on(b.REPORTINGTOEMPLOYEEID = i.employeeid)
            join MDEPARTMENT d on(b.DEPARTMENTID = d.DEPARTMENTID)
            join MORGANIZATIONUNIT ou on(b.WORKOUID = ou.ouid)
            WHERE 1=1
");

                    // These filters are appended to the SELECT INTO, so they limit which
                    // objectives reach #tempOKR. The goal half of the union is limited to those
                    // objectives and further filtered by the goal, KRA and period ids that follow.
                    Sb = ApplyOKRDetailReport(Sb, CriteriaDTO, LoginDTO);
                    Sb = ApplyOKRDetailReport(Sb, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Runs the SELECT INTO through GenericFrameDAL so that #tempOKR exists before the
                // union query reads it. Sb is not cleared afterwards, so the text run later holds
                // this statement followed by the union query.
                GenericFrameDAL.ExceuteQuery(Sb.ToString(), LoginDTO);

                if (goalId != "")
                {
                    // ToIdList drops non-numeric entries, so goalId "5, 7" gives " and g.GoalId in
                    // (5,7)". When no such criterion is given, the replacement stays an empty
                    // string; the KRA and period clauses below work the same way.
                    replaceGoalId = replaceGoalId + " and g.GoalId in (" + ToIdList(goalId) + ")";
                }

                if (kraId != "")
                {
                    replaceKraId = replaceKraId + " and g.KRAId in (" + ToIdList(kraId) + ")";
                }

                if (forPeriodId != "")
                {
                    replaceForPeriodId = replaceForPeriodId + " and g.ForPeriodId in (" + ToIdList(forPeriodId) + ")";
                }

                // UNION ALL takes its column names from the first SELECT. Goal rows (Type 2)
                // therefore put the goal id in Id, the goal name in ObjectiveName and
                // SELFPERCENTAGE in Percentage. Ordering by owner, objective and Type places each
                // objective row directly before its goals. Score is weightage times percentage
                // over 100: weightage 40 at 75 percent scores 30.
                Sb.Append(@"select * from
            (
            select
            ownerid as OwnerId,
            objectiveid as ObjectiveId,           
            1 as Type,
            objectiveid as Id,
            objectivename as ObjectiveName,
            WEIGHTAGE as Weightage,
            PERCENTAGE as Percentage,
            (WEIGHTAGE * PERCENTAGE / 100) as Score,
            isnull(EVALUATORPERCENTAGE, 0) as EvaluatorPercentage,
            (WEIGHTAGE * EVALUATORPERCENTAGE / 100) as Evaluatorscore,
            EMPLOYEECODE as EmployeeCode,
            EMPLOYEENAME as EmployeeName,
            DEPARTMENTID as DepartmentId,
            DEPARTMENTCODE as DepartmentCode,
            DEPARTMENTNAME as DepartmentName,
            REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,
            EvaluatorCode as EvaluatorCode,
            Evaluatorname as Evaluatorname,
            WORKOUID as WorkOUId,
            ORGANIZATIONUNITCODE as OrganizationUnitCode,
            ORGANIZATIONUNITNAME as OrganizationUnitName
            from #tempOKR 
            union all
            select
             o.OWNERID as OwnerId,
             o.objectiveid as ObjectiveId,            
             2 as Type,
             g.goalid as Goalid,
             g.GOALNAME as GoalName,
             g.weightage as Weightage,
             g.SELFPERCENTAGE as SelfPercentage,
             (g.WEIGHTAGE * g.selfPERCENTAGE / 100) as Score,
              g.EVALUATORPERCENTAGE as EvaluatorPercentage,
             (g.WEIGHTAGE * g.EVALUATORPERCENTAGE / 100) as EvaluatorScore,
             b.EMPLOYEECODE as EmployeeCode,
             b.EMPLOYEENAME as EmployeeName,
             b.DEPARTMENTID as DepartmentId,
             d.DEPARTMENTCODE as DepartmentCode,
             d.DEPARTMENTNAME as DepartmentName,
             b.REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,
             i.EMPLOYEECODE as EvaluatorCode,
             i.EMPLOYEENAME as Evaluatorname,
             b.WORKOUID as WorkOUId,
             ou.ORGANIZATIONUNITCODE as OrganizationUnitCode,
             ou.ORGANIZATIONUNITNAME as OrganizationUnitName
            from
            Mobjective o
            join mgoal g on (o.OBJECTIVEID = g.OBJECTIVEID)
            join memployee b on (o.ownerid = b.employeeid)
            join memployee i on (b.REPORTINGTOEMPLOYEEID = i.employeeid)
            join MDEPARTMENT d on (b.DEPARTMENTID = d.DEPARTMENTID)
            join MORGANIZATIONUNIT ou on (b.WORKOUID = ou.ouid)
            where
             1 = 1
             and o.OBJECTIVEID in (select ObjectiveId from #tempOKR)
            :replacegoalid 
            :replacekraid
            :replaceforperiodid
            )  ia order by
            ia.OWNERID , ia.OBJECTIVEID, ia.type
");
                // Names and Values are parallel arrays: the name at each index pairs with the
                // value at the same index. The union query holds the placeholders :replacegoalid,
                // :replacekraid and :replaceforperiodid, whose names appear here beside the
                // prepared and-clauses.
                String[] Names = new String[] { "goalid", "replacegoalid", "kraid", "replacekraid", "forperiodid", "replaceforperiodid" };
                Object[] Values = new Object[] { goalId, replaceGoalId, kraId, replaceKraId, forPeriodId, replaceForPeriodId };
                Sb = CommonFunctionFrameDAL.ChangedByNamedParamSb(Sb, Names, Values);

                if (Count == false)
                {
                    List<OKRDetailReportDTO> OKRDetailReportDTOs = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<OKRDetailReportDTO>(Sb.ToString(), LoginDTO);
                    StringPoolClass.StringPool.Pool.Return(Sb);
                    GenericLazyLoadingFrameDAL.Commit();
                    return OKRDetailReportDTOs;
                }else
                {
                    List<OKRDetailReportDTO> OKRDetailReportDTOs = new List<OKRDetailReportDTO>();
                    OKRDetailReportDTO CountRow = new OKRDetailReportDTO();
                    // TotalCountSql gets false here, where the two objective lists pass true; the
                    // counted text is the whole builder, SELECT INTO included.
                    Int32 TotalRecords = GenericFrameDAL.TotalCountSql(Sb.ToString(), LoginDTO, false);
                    CountRow.NumberOfRecords = TotalRecords;
                    OKRDetailReportDTOs.Add(CountRow);
                    StringPoolClass.StringPool.Pool.Return(Sb);
                    return OKRDetailReportDTOs;
                }
            }
            catch (Exception exception)
            {
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw exception;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }

        /// <summary>
        /// Alias o is MOBJECTIVE and b is the owner's MEMPLOYEE row in the SELECT INTO statement.
        /// EmployeeId therefore filters by objective owner, and ReportingToEmployeeId by the
        /// owner's evaluator.
        /// </summary>
        public StringBuilder ApplyOKRDetailReport(StringBuilder Sb, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    String[,] Criterias = new String[,] {

                 {"ObjectiveId", "o.ObjectiveId"},
                  {"EmployeeId", "b.EmployeeId" },
                   {"ReportingToEmployeeId" , "b.ReportingToEmployeeId"},
                 { "ObjectiveStatus", "o.ObjectiveStatus"},
                  {"PeriodFromDate", "o.ForPeriodFrom" },
                   {"PeriodToDate", "o.ForPeriodTo" },
                            };
                    Sb = CommonFunctionFrameDAL.ApplyCriteriaSb(Sb, Criterias, CriteriaDTO, LoginDTO);
                }
                return Sb;
            }
            catch (Exception exception) { throw exception; }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Lists goals with their target GoalValue beside the self-reported AchievedValue and the
        /// EvaluatorAchievedValue, one row per goal. Each row carries its objective and the
        /// employee found through the goal's FOROBJECTID. ForLevel is returned both as the number
        /// and as a label. Null criteria throws NotFoundException with UNID0077.
        /// </summary>
        public List<TargetVsActualReportDTO> GetTargetVsActualReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;

            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {
                StringBuilder Sb = StringPoolClass.StringPool.Pool.Get();
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0077);
                }

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Every line ends with \r\n, which also ends the -- SQL comments on the
                // commented-out join lines; without that line break a comment would swallow the
                // WHERE clause and the filters after it. Goals whose FOROBJECTID matches no
                // employee id, or whose employee has no matching work organization unit, are left
                // out by the inner joins.
                Sb.Append(" select\r\n" +
                "                 g.ForLevel as ForLevel,\r\n" +
                "                 case when g.FORLEVEL=0 then 'OverAll'\r\n" +
                "                 when g.FORLEVEL=1 then 'Company Level'\r\n" +
                "                 when g.FORLEVEL=2 then 'Department'\r\n" +
                "                 when g.FORLEVEL=3 then 'UserGroup'\r\n" +
                "                 when g.FORLEVEL=4 then 'User/Employee'\r\n" +
                "                 when g.FORLEVEL=5 then 'PartyBranch'\r\n" +
                "                 when g.FORLEVEL=6 then 'Contact'\r\n" +
                "                 else '' end as ForLevelName,\r\n" +
                "                 b.EmployeeId as EmployeeId,\r\n" +
                "                 b.EmployeeCode as EmployeeCode,\r\n" +
                "                 b.EmployeeName as EmployeeName,\r\n" +
                "                 g.Goalid as Goalid,\r\n" +
                "                 g.GoalName as GoalName,\r\n" +
                "                 o.OwnerId as OwnerId,\r\n" +
                "                 o.ObjectiveId as ObjectiveId, \r\n" +
                "                 o.ObjectiveName as ObjectiveName, \r\n" +
                "                 g.GoalValue as GoalValue,\r\n" +
                "                 g.ACHIEVEDVALUE as AchievedValue,\r\n" +
                "                 g.EVALUATORACHIEVEDVALUE as EvaluatorAchievedValue,\r\n" +
                "                 b.WorkOUId as WorkOUId,\r\n" +
                "                 ou.OrganizationUnitCode as OrganizationUnitCode,\r\n" +
                "                 ou.OrganizationUnitName as OrganizationUnitName\r\n" +
                "            from\r\n" +
                "                Mobjective o\r\n" +
                "                 join mgoal g on (o.OBJECTIVEID = g.OBJECTIVEID)\r\n" +
                "                 join memployee b on (g.FOROBJECTID = b.employeeid)\r\n" +
                "                 join MORGANIZATIONUNIT ou on (b.WORKOUID = ou.ouid)\r\n" +
                "                 --join MCompany c on (g.FOROBJECTID = c.COMPANYID)           \r\n" +
                "                 --join MUSERGROUP i on (g.FOROBJECTID = i.USERGROUPID)\r\n" +
                "                 --join MDEPARTMENT d on (g.FOROBJECTID = d.DEPARTMENTID)\r\n" +
                "                 --join MPARTYBRANCH pb on (g.FOROBJECTID = pb.PARTYBRANCHID)            \r\n" +
                "            where\r\n" +
                "                 1 = 1\r\n");

                // Request criteria first, then the user's own criteria; either may be null and
                // then adds nothing.
                Sb = ApplyTargetVsActualReport(Sb, CriteriaDTO, LoginDTO);
                Sb = ApplyTargetVsActualReport(Sb, LoginDTO.UserCriteriaDTO, LoginDTO);


                // The same SQL text runs here through GenericFrameDAL.ExceuteQuery and again below
                // through ExceuteSelectQuery or TotalCountSql.
                GenericFrameDAL.ExceuteQuery(Sb.ToString(), LoginDTO);


                if (Count == false)
                {
                    List<TargetVsActualReportDTO> TargetVsActualReportDTO = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<TargetVsActualReportDTO>(Sb.ToString(), LoginDTO);
                    StringPoolClass.StringPool.Pool.Return(Sb);
                    GenericLazyLoadingFrameDAL.Commit();
                    return TargetVsActualReportDTO;
                }
                else
                {
                    List<TargetVsActualReportDTO> TargetVsActualReportDTO = new List<TargetVsActualReportDTO>();
                    TargetVsActualReportDTO CountRow = new TargetVsActualReportDTO();
                    Int32 TotalRecords = GenericFrameDAL.TotalCountSql(Sb.ToString(), LoginDTO, false);
                    CountRow.NumberOfRecords = TotalRecords;
                    TargetVsActualReportDTO.Add(CountRow);
                    StringPoolClass.StringPool.Pool.Return(Sb);
                    return TargetVsActualReportDTO;
                }
            }
            catch (Exception exception)
            {
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw exception;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }

        /// <summary>
        /// Columns use o (MOBJECTIVE), g (MGOAL) and b (the goal's employee). PeriodFromDate and
        /// PeriodToDate filter the goal's own PeriodFrom and PeriodTo rather than an objective
        /// period, and WorkOUId filters on the employee's work unit.
        /// </summary>
        public StringBuilder ApplyTargetVsActualReport(StringBuilder Sb, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    String[,] Criterias = new String[,] {

                 {"ObjectiveId", "o.ObjectiveId"},
                  {"EmployeeId", "b.EmployeeId" },
                   {"ForLevel" , "g.ForLevel"},
                  {"GoalId", "g.GoalId"},
                 { "PeriodFromDate", "g.PeriodFrom"},
                 { "PeriodToDate", "g.PeriodTo"},
                  {"WorkOUId", "b.WorkOUId" },
                            };
                    Sb = CommonFunctionFrameDAL.ApplyCriteriaSb(Sb, Criterias, CriteriaDTO, LoginDTO);
                }
                return Sb;
            }
            catch (Exception exception) { throw exception; }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Turns a comma-separated id string into a list for an SQL IN clause. Entries are trimmed,
        /// and only those that parse as a 64-bit integer under the invariant culture are kept, so "
        /// 12, abc ,-3,," becomes "12,-3". Null, empty or all-invalid input gives an empty string.
        /// </summary>
        private static string ToIdList(string Ids)
        {
            if (String.IsNullOrEmpty(Ids))
            {
                return "";
            }
            // Parsed only satisfies the out parameter of TryParse. The kept entries are the
            // trimmed original text, not the parsed numbers, so "007" stays "007".
            long Parsed;
            return String.Join(",", Ids.Split(',').Select(Id => Id.Trim()).Where(Id => long.TryParse(Id, NumberStyles.Integer, CultureInfo.InvariantCulture, out Parsed)));
        }
    }
}

/*
 * Holds SQL text templates that map external codes to internal ids. The caller replaces each colon
 * placeholder, such as :gcmcode or :id, in the text before running it. Each GET query looks up one
 * id by a code. The validation queries work as a batch over a scratch table named temp plus an :id
 * suffix: create it empty, insert one row per record with every id at -1, run the UPDATE queries
 * to fill in ids, read it back with GROUP_SELECT, then drop it. Every step must use the same :id
 * value so all of them touch one table.
 */
namespace Evrenia.PayrollDAL.Query
{
    public class LMWAPIIntegrationQueryBuilder
    {

        #region GET 
        /// <summary>
        /// The three MGCM lookups differ only in the GCMTYPEID filter; the designation and grade
        /// values match those used in UPDATE_DESIGNATION and UPDATE_GRADE.
        /// </summary>
        public const string GET_EMPLOYEE_TYPE = "select GCMID as GcmId from MGCM where GCMTYPEID=-1399999994 and GCMCODE=':gcmcode'";

        public const string GET_DESIGNATION_TYPE = "select GCMID as GcmId from MGCM where GCMTYPEID=-1399999992 and GCMCODE=':gcmcode'";

        public const string GET_SALARY_GRADE_TYPE = "select GCMID as GcmId from MGCM where GCMTYPEID=-1399999987 and GCMCODE=':gcmcode'";

        public const string GET_STATE = "select STATEID as StateId from MSTATE where STATECODE=':statecode'";

        public const string GET_EMPLOYEE = "select EmployeeId as EmployeeId, WORKOUID as WorkOUId,PAYCONFIGURATIONID as PayConfigurationId from MEMPLOYEE where EmployeeCode=':employeecode'";

        /// <summary>
        /// The :ouid and :periodid placeholders are not wrapped in quotes, so they take numeric
        /// values, unlike the quoted code placeholders above.
        /// </summary>
        public const string GET_MBIZTRANSACTIONTYPE = @"SELECT BIZTransactionTypeId as BIZTransactionTypeId
                 FROM   MBIZTRANSACTIONTYPE
                 WHERE  OUID = :ouid
                        AND PERIODID = :periodid
                        AND BIZTRANSACTIONCLASSID = -1399999956--payrevsion
";

        public const string GET_OUID = "select OuId as OrganizationUnitId from MORGANIZATIONUNIT where ORGANIZATIONUNITCODE=':oucode'";

        public const string GET_COSTCENTER = " select COSTCENTERID as CostCenterId from MCOSTCENTER where COSTCENTERNAME=':name'";

        #endregion

        #region VALIDATION

        /// <summary>
        /// SELECT INTO with the always-false WHERE 1 &lt;&gt; 1 copies no rows and only creates the
        /// table, taking the name column types from EMPLOYEENAME and the id column types from
        /// EMPLOYEEID.
        /// </summary>
        public const string GROUP_VALIDATION = @"SELECT EMPLOYEENAME AS SubUnit,
               EMPLOYEENAME AS WorkingUnit,
               EMPLOYEENAME Designation,
               EMPLOYEENAME Grade,
               EMPLOYEENAME IFSC,
               EMPLOYEENAME CostCenter,
               EMPLOYEEID   AS SubUnitId,
               EMPLOYEEID   AS WorkingUnitId,
               EMPLOYEEID   DesignationId,
               EMPLOYEEID   GradeId,
               EMPLOYEEID   IFSCId,
               EMPLOYEEID   CostCenterId
               INTO   temp:id
               FROM   MEMPLOYEE
              WHERE  1 <> 1 
";
        /// <summary>
        /// Every id starts at -1, so a row whose code finds no match still holds -1 after the
        /// updates, and GROUP_SELECT returns it that way.
        /// </summary>
        public const string GROUP_INSERTION = "insert into  temp:id (SubUnit,WorkingUnit,Designation,Grade,IFSC,CostCenter,SubUnitId,WorkingUnitId,DesignationId,GradeId,IFSCId,CostCenterId) values(':subunit',':workingunit',':designation',':grade',':ifsc',':costcenter',-1,-1,-1,-1,-1,-1)";

        /// <summary>
        /// Each update sets one id column by joining on its code column, and rows with no match
        /// keep -1; since each touches a different column, they can run in any order between
        /// insertion and GROUP_SELECT.
        /// </summary>
        public const string UPDATE_SUBUNIT = "UPDATE  TEMP:id SET SUBUNITID=MORGANIZATIONUNIT.OUID FROM MORGANIZATIONUNIT WHERE 1=1 AND TEMP:id.SUBUNIT=MORGANIZATIONUNIT.ORGANIZATIONUNITCODE ";
        public const string UPDATE_WORKINGUNIT = "UPDATE  TEMP:id SET WORKINGUNITID=MORGANIZATIONUNIT.OUID FROM MORGANIZATIONUNIT WHERE 1=1 AND TEMP:id.WORKINGUNIT=MORGANIZATIONUNIT.ORGANIZATIONUNITCODE ";
        public const string UPDATE_DESIGNATION = "UPDATE  TEMP:id SET DESIGNATIONID=MGCM.GCMID FROM MGCM WHERE 1=1 AND TEMP:id.Designation=MGCM.GCMCODE AND  MGCM.GCMTYPEID=-1399999992  ";
        public const string UPDATE_GRADE = "UPDATE  TEMP:id SET GRADEID=MGCM.GCMID FROM MGCM WHERE 1=1 AND TEMP:id.Grade=MGCM.GCMCODE AND  MGCM.GCMTYPEID=-1399999987  ";
        public const string UPDATE_IFSC = "UPDATE  TEMP:id SET IFSCID=MBANKBRANCH.BANKBRANCHID FROM MBANKBRANCH WHERE 1=1 AND TEMP:id.IFSC=MBANKBRANCH.IFSC ";
        public const string UPDATE_COSTCENTERID = "UPDATE  TEMP:id SET COSTCENTERID=MCOSTCENTER.COSTCENTERID FROM MCOSTCENTER WHERE 1=1 AND TEMP:id.COSTCENTER=MCOSTCENTER.COSTCENTERNAME ";

        public const string GROUP_SELECT = @"SELECT SubUnit AS SubUnit,
                 WorkingUnit AS WorkingUnit,
                 Designation as Designation,
                 Grade  as Grade,
                 IFSC as IFSC,
                 CostCenter as CostCenter,
                 SubUnitId   AS SubUnitId,
                 WorkingUnitId   AS WorkingUnitId,
                 DesignationId  as DesignationId,
                 GradeId  as GradeId,
                 IFSCId as  IFSCId,
                 CostCenterId  as CostCenterId     
                 FROM    temp:id
                WHERE  1=1 
";
        /// <summary>
        /// Run last, after GROUP_SELECT has read the results.
        /// </summary>
        public const string DROP_TABLE_DUMP = "DROP TABLE temp:id";
        #endregion
    }
}

/*
 * Builds a JSON report that sets each employee's configured addon pay values for one pay period
 * beside the same values from the preceding period of the same type. It also maps an employee-id
 * criterion onto a caller's query. GetAddonforMISCReport runs a batch that fills a temp table with
 * current and previous sums. It then reads the configured field list a second time, so the column
 * names come in the same FIELDCODE order as the temp table's columns. Next it selects the temp
 * rows joined to employees, with criteria and paging applied, and merges each row into the
 * matching caller DTO's JSON. SanitizeIdList filters id lists before they are pasted into the SQL
 * text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        #region AddonforMISCReport
        /// <summary>
        /// Returns a JSON array with one object per DTO in GetEmployeeMISCReportDTOs that has a
        /// matching selected row, kept in the DTO list's order. Each object holds the DTO's own
        /// properties plus one pair per configured field: FIELDCODE for the current period and
        /// FIELDCODE+"OLD" for the previous one. The batch runs through Gen, while both selects run
        /// through the caller's Generic.
        /// </summary>
        private string GetAddonforMISCReport(string PayPeriodId, string PayConfigId, string OUId, List<GetEmployeeMISCReportDTO> GetEmployeeMISCReportDTOs, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO,IGenericLazyLoadingFrameDAL Generic,LoginDTO LoginDTO )
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL Gen = null;  
            string sqlQuery = "";
            string inquery1 = "";
            string inquery2 = "";
            ArrayList ColoumnName=new ArrayList();
            try
            {
                Gen = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // These ids are substituted as raw text into IN lists and comparisons, so only
                // digits, commas and spaces are kept.
                PayPeriodId = SanitizeIdList(PayPeriodId);
                PayConfigId = SanitizeIdList(PayConfigId);
                OUId = SanitizeIdList(OUId);
               
                if (CriteriaDTO != null)
                {
                    // Only the first section's attributes are read. Field names are matched
                    // case-insensitively. An ouid or payconfigid entry replaces the parameter
                    // value, so the last matching entry decides the :payconfigid used below. Each
                    // match also appends its own filter clause, so two entries give two clauses.
                    for (int row = 0; row < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; row++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[row].FieldName.ToLower() == "ouid".ToLower())
                        {
                            OUId = SanitizeIdList(System.Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[row].FieldValue));
                            inquery1 = inquery1 + " and  A.OUId in(" + OUId + ")";
                           

                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[row].FieldName.ToLower() == "payconfigid".ToLower())
                        {
                            PayConfigId = SanitizeIdList(System.Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[row].FieldValue));
                            inquery2 = inquery2 + " and  A.PAYCONFIGID in(" + PayConfigId + ")";
                        }
                       

                    }
                }
               
                 // The batch drops and recreates the temp table with thirteen fixed columns. The
                 // cursor then adds a current and an OLD column for every detail row with
                 // OPERATIONTYPE 0. At the same time it builds a matching list of
                 // SUM(B.x),SUM(PREV.x) expressions, so the insert's select order lines up with
                 // the column order. Field types 1 and 3 read addon columns prefixed F_ and A_.
                 // The previous period is the latest one of the same PERIODTYPE that starts
                 // earlier. Previous values come from the same employee, OU and pay configuration.
                 // When there is no such period, the row gets -1 and 'NONE'.
                 sqlQuery = @"IF OBJECT_ID('TEMPDB.DBO.#TEMPEMPLOYEEEARNINGNEWANDOLD', 'U') IS NOT NULL
DROP TABLE #TEMPEMPLOYEEEARNINGNEWANDOLD;
CREATE TABLE #TEMPEMPLOYEEEARNINGNEWANDOLD
 (
    EMPLOYEEID        INT,
    PAYPERIODID       INT,
    PAYPERIODNAME     VARCHAR(200),
    PREVPAYPERIODID   INT,
    PREVPAYPERIODNAME VARCHAR(200),
 PRESENTDAYS   Numeric(18,4),
  PREVPRESENTDAYS   Numeric(18,4),
  LOPDAYS           Numeric(18,4),
  PREVLOPDAYS   Numeric(18,4),
  DRISAL   Numeric(18,4),
  PREVDRISAL   Numeric(18,4),
  DRIFUEL   Numeric(18,4),
  PREVDRIFUEL   Numeric(18,4),
 );
DECLARE @FIELDNAME VARCHAR(200)
DECLARE @ACTUALFIELDNAME VARCHAR(200)
DECLARE @SQL NVARCHAR(max)
DECLARE @FIELDNAMESTOBEINSERTED VARCHAR(2000)
DECLARE CUR CURSOR FOR
  SELECT   FIELDCODE AS FIELDNAME,
         CASE FIELDTYPE
           WHEN 0 THEN FIELDCODE
           WHEN 1 THEN 'F_' + FIELDCODE
           WHEN 2 THEN FIELDCODE
           WHEN 3 THEN 'A_' + FIELDCODE
           WHEN 4 THEN FIELDCODE
           ELSE FIELDCODE
         END       AS ACTUALFIELDNAME
  FROM   MPAYCONFIGURATIONDETAIL
  WHERE  PAYCONFIGURATIONID = :payconfigid
         AND OPERATIONTYPE = 0
		  order by FIELDCODE
OPEN CUR
FETCH NEXT FROM CUR INTO @FIELDNAME, @ACTUALFIELDNAME
WHILE @@FETCH_STATUS = 0
  BEGIN
      SET @SQL='ALTER TABLE #TEMPEMPLOYEEEARNINGNEWANDOLD ADD ' + @FIELDNAME + ' NUMERIC(18,4) '
      --PRINT @SQL
     EXEC SP_EXECUTESQL @SQL;
     SET @SQL='ALTER TABLE #TEMPEMPLOYEEEARNINGNEWANDOLD ADD ' + @FIELDNAME + 'OLD NUMERIC(18,4) '
     --PRINT @SQL
    EXEC SP_EXECUTESQL @SQL;
    SET @FIELDNAMESTOBEINSERTED=ISNULL(@FIELDNAMESTOBEINSERTED, '') + 'SUM(B.' + @ACTUALFIELDNAME + '),'
    SET @FIELDNAMESTOBEINSERTED=@FIELDNAMESTOBEINSERTED + 'SUM(PREV.' + @ACTUALFIELDNAME + '),'
    FETCH NEXT FROM CUR INTO @FIELDNAME, @ACTUALFIELDNAME
 END
CLOSE CUR
DEALLOCATE CUR
SET @FIELDNAMESTOBEINSERTED= LEFT(@FIELDNAMESTOBEINSERTED, LEN(@FIELDNAMESTOBEINSERTED) - 1)
--PRINT @FIELDNAMESTOBEINSERTED
SET @SQL='INSERT INTO  #TEMPEMPLOYEEEARNINGNEWANDOLD 
       SELECT A.EMPLOYEEID,
       PAYPERIOD.PAYPERIODID,
       PAYPERIOD.PAYPERIODNAME,
       ISNULL(PREVPAYPERIODNAME.PAYPERIODID, -1)       AS PREVPAYPERIODID, 
       ISNULL(PREVPAYPERIODNAME.PAYPERIODNAME, ''NONE'') AS PREVPAYPERIODNAME,
SUM(A.PRESENTDAYS) AS PRESENTDAYS,
      SUM(ISNULL(PREV.PRESENTDAYS,0)) AS PREVPRESENTDAYS,
      0.0 AS LOPDAYS,
      0.0 AS PREVLOPDAYS,
      0.0 AS DRISAL,   
      0.0 AS PREVDRISAL,
      0.0 AS DRIFUEL,
      0.0 AS PREVDRIFUEL,
' + @FIELDNAMESTOBEINSERTED + '
FROM   TPAYPROCESS A
       CROSS APPLY(SELECT *
                   FROM   MPAYPERIOD PAYPER
                   WHERE  PAYPER.PAYPERIODID = A.PAYPERIODID)PAYPERIOD
       OUTER APPLY(SELECT MAX(FROMDATE) FROMDATE
                   FROM   MPAYPERIOD PREVPAYPERIOD
                   WHERE  PREVPAYPERIOD.FROMDATE < PAYPERIOD.FROMDATE
                          AND PREVPAYPERIOD.PERIODTYPE = PAYPERIOD.PERIODTYPE)PREVPAYPERIOD
         OUTER APPLY(SELECT *  
                   FROM   MPAYPERIOD PREVPAYPERIODNAME
                   WHERE  PREVPAYPERIODNAME.FROMDATE =PREVPAYPERIOD.FROMDATE
                          AND PREVPAYPERIODNAME.PERIODTYPE = PAYPERIOD.PERIODTYPE)PREVPAYPERIODNAME
       OUTER APPLY(SELECT AA.PRESENTDAYS,BB.*,
                         CC.PAYPERIODID,
                         CC.PAYPERIODNAME
                  FROM   TPAYPROCESS AA,
                         TPAYPROCESSADDON BB,
                         MPAYPERIOD CC
                  WHERE  AA.PAYPROCESSID = BB.PAYPROCESSID
                         AND AA.OUID = A.OUID
                         AND AA.PAYCONFIGID = A.PAYCONFIGID
                         AND AA.PAYPERIODID = CC.PAYPERIODID
                         AND CC.FROMDATE = PREVPAYPERIOD.FROMDATE
                         AND AA.EMPLOYEEID = A.EMPLOYEEID) PREV,
      TPAYPROCESSADDON B
WHERE  A.PAYPROCESSID = B.PAYPROCESSID
       AND A.PAYPERIODID = :payperiodid
:oureplace
:payconfigreplace
GROUP  BY A.EMPLOYEEID,
          PAYPERIOD.PAYPERIODID,
          PAYPERIOD.PAYPERIODNAME,
          ISNULL(PREVPAYPERIODNAME.PAYPERIODID, -1), 
          ISNULL(PREVPAYPERIODNAME.PAYPERIODNAME, ''NONE'') '
EXEC SP_EXECUTESQL @SQL;
";
                 // The oureplace and payconfigreplace placeholders take the SQL fragments built
                 // above, or empty strings when no criteria matched. The other three take the
                 // sanitized ids.
                 string[] sqlField1 = { "payperiodid", "payconfigid", "ouid","oureplace","payconfigreplace" };
                 object[] sqlFieldValue1 = { PayPeriodId, PayConfigId, OUId, inquery1, inquery2 };
                 sqlQuery = CommonFunctionFrameDAL.ChangedByNamedParam(sqlQuery, sqlField1, sqlFieldValue1);
                 Gen.ExceuteQuery(sqlQuery, LoginDTO, null);
                // Repeats the cursor's selection and ordering, so the names collected below follow
                // the temp table's added columns pair by pair.
                string hqls = @"select   FIELDCODE AS FieldCode, 
CASE FIELDTYPE 
  WHEN 0 THEN FIELDCODE 
  WHEN 1 THEN 'F_' + FIELDCODE 
  WHEN 2 THEN FIELDCODE 
  WHEN 3 THEN 'A_' + FIELDCODE 
  WHEN 4 THEN FIELDCODE 
  ELSE FIELDCODE 
END       AS FieldName 
from   MPAYCONFIGURATIONDETAIL 
where  PAYCONFIGURATIONID = :payconfigid 
             AND OPERATIONTYPE = 0 
order by FIELDCODE 
";
                 string[] sqlFields = { "payperiodid", "payconfigid", "ouid", "oureplace", "payconfigreplace" };
                 object[] sqlFieldValues = { PayPeriodId, PayConfigId, OUId, inquery1, inquery2 };
                hqls = CommonFunctionFrameDAL.ChangedByNamedParam(hqls, sqlFields, sqlFieldValues);
                var payConfigDetails = Generic.ExceuteSelectQuerySameSession<PayConfigDetailDTO>(hqls, LoginDTO, -1, -1,null);
                string fields = "";
                string inquery4 = "";
                // Builds "a.X,XOLd" pairs, with a comma between pairs but none after the last. For
                // codes BASIC and HRA this gives "a.BASIC,BASICOLd,a.HRA,HRAOLd". ColoumnName
                // receives BASIC, BASICOLD, HRA, HRAOLD in the same order, and these become the
                // JSON keys later.
                for (int row = 0; row < payConfigDetails.Count; row++)
                {
                    if (row == payConfigDetails.Count - 1)
                    {
                        fields = fields + "a." + payConfigDetails[row].FieldCode + "," + payConfigDetails[row].FieldCode + "OLd";
                        ColoumnName.Add(payConfigDetails[row].FieldCode);
                        ColoumnName.Add(payConfigDetails[row].FieldCode + "OLD");
                    }
                    else
                    {
                        fields = fields + "a." + payConfigDetails[row].FieldCode + "," + payConfigDetails[row].FieldCode + "OLd,";
                        ColoumnName.Add(payConfigDetails[row].FieldCode);
                        ColoumnName.Add(payConfigDetails[row].FieldCode + "OLD");
                    }
                }
                // The leading comma is added only when there are fields, so with no configured
                // fields the select lists just the employee id.
                if (fields != "")
                {
                    inquery4 = "," + fields;
                }
                hqls = @"SELECT b.employeeid as EmployeeId   
    :addonfields
FROM   #TEMPEMPLOYEEEARNINGNEWANDOLD  a, MEMPLOYEE b 
where a.employeeid=b.employeeId
";
                 // Criteria are applied in two passes: first the request's criteria, then the
                 // logged-in user's stored criteria.
                 hqls = ApplyEmployeeSalaryMISCReport(hqls, CriteriaDTO, LoginDTO);

                 hqls = ApplyEmployeeSalaryMISCReport(hqls, LoginDTO.UserCriteriaDTO, LoginDTO);

                 string[] sqlField = { "payperiodid", "addonfields", "payconfigid", "ouid"};
                 object[] sqlFieldValu = { PayPeriodId, inquery4, PayConfigId, OUId };
                hqls = CommonFunctionFrameDAL.ChangedByNamedParam(hqls, sqlField, sqlFieldValu);

                // Paging with FirstNumber and MaxResult applies to this select only. DTOs whose
                // employee falls outside the page get no output entry.
                var selectedMemberValues = Generic.ExceuteSelectQuerySameSession(hqls, LoginDTO,FirstNumber,MaxResult,null);
                var listvalues = new List<object>();
                for (int i = 0; i < GetEmployeeMISCReportDTOs.Count; i++)
                {
                    for (int j = 0; j < selectedMemberValues.Count; j++)
                    {
                        // Each row is serialized and treated as a flat array. Brackets are
                        // stripped and the text is split on commas. Position 0 is the employee id
                        // and position k+1 pairs with ColoumnName[k]. This depends on the select
                        // listing EmployeeId first and then the fields in ColoumnName order. For
                        // example, [5,100.0,90.0] gives id 5, BASIC "100.0" and BASICOLD "90.0".
                        string listValue = CommonFunctionFrameDAL.SerializeJson(selectedMemberValues[j]);
                        listValue = listValue.Replace("[", "");
                        listValue = listValue.Replace("]", "");
                        string[] eachCulomnValue = listValue.Split(',');
                        string employeeid = eachCulomnValue[0];
                        if (Convert.ToInt32(employeeid) == GetEmployeeMISCReportDTOs[i].EmployeeId)
                        {
                            
                            Dictionary<string, object> dictionary = new Dictionary<string, object>();
                            
                            for (int k = 0; k < ColoumnName.Count; k++)
                            {
                                object eachvalue = eachCulomnValue[k + 1];
                                // Quotes are removed, so every added value is stored as a string.
                                eachvalue = eachvalue.ToString().Replace("\"", "");
                                dictionary.Add(ColoumnName[k].ToString(), eachvalue);
                            }
                            // Merges by text. The DTO JSON loses its closing brace and the
                            // dictionary JSON loses both braces, then the two are joined with a
                            // comma and closed. For example, {"EmployeeId":5} with "BASIC":"100.0"
                            // becomes {"EmployeeId":5,"BASIC":"100.0"}.
                            string dtoJson = CommonFunctionFrameDAL.SerializeJosn(GetEmployeeMISCReportDTOs[i]);
                            
                            dtoJson = dtoJson.Remove(dtoJson.Length - 1, 1);
                            var PayProcessAddonCalculation = CommonFunctionFrameDAL.SerializeJosn(dictionary);
                            PayProcessAddonCalculation = PayProcessAddonCalculation.Replace("{", "");
                            PayProcessAddonCalculation = PayProcessAddonCalculation.Replace("}", "");
                            string mergedJson = dtoJson + "," + PayProcessAddonCalculation + "}";
                            var rowWithAddons = CommonFunctionFrameDAL.JsonDeserializerString(mergedJson, typeof(object));
                            listvalues.Add(rowWithAddons);
                            // Only the first row that matches an employee is used for each DTO.
                            break;
                        }
                    }
                }
               var reportJson = CommonFunctionFrameDAL.SerializeJosn(listvalues);
                return reportJson;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
                sqlQuery = null;
                ColoumnName = null;
                
            }
        }

        /// <summary>
        /// Drops every character other than digits, commas and spaces, so adjacent digits can join.
        /// For example, "12, 3a;4" becomes "12, 34". Null and empty input are returned unchanged.
        /// </summary>
        private static string SanitizeIdList(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder builder = new StringBuilder();
            foreach (char c in value)
            {
                if ((c >= '0' && c <= '9') || c == ',' || c == ' ')
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }
        #endregion AddonforMISCReport
        #region PreviousandCurrentDetailsReport
        /// <summary>
        /// Returns Hql unchanged when CriteriaDTO is null. Otherwise it passes the query to
        /// ApplyCriteria with a one-entry map.
        /// </summary>
        public string ApplyPreviousandCurrentDetailsReport(string Hql, CriteriaDTO CriteriaDTO,
           LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Maps the criterion field name EmployeeId to the column a.EmployeeId.
                    // Criteria on any other field names have no entry in this map.
                    string[,] FieldMap = {

                              { "EmployeeId", "a.EmployeeId" }
                                    };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, FieldMap, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        #endregion PreviousandCurrentDetailsReport
    }
}

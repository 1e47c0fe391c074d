/*
 * Reads visitor passes, their punches and employee attendance, and builds the report, dashboard
 * and checklist lists over them. Single-record lookups run entity queries through a lazy-loading
 * session. The report methods all follow one path: read named values out of the criteria sections,
 * assemble SQL text, fill placeholders, pass the text through a field-to-column map twice (once
 * with the request criteria, once with the login's user criteria), then either run it with paging
 * or return one row holding a record count. The pass report also writes, uploads and links a photo
 * for each row. Helpers are created inside each call and dropped in finally blocks, so calls share
 * no state.
 */
using System;
using System.Linq;
using System.Web;
using System.Collections.Generic;
using System.IO;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.PayrollDAL.CustomeCode.VisitorPass;
using Evrenia.PayrollDAL.DTO.Punch;
using Evrenia.FrameworkBLL;
using Evrenia.FrameworkBLL.FileUplaod.Alfresco;


namespace Evrenia.PayrollDAL.CustomeCode.VisitorPass
{
   /// <summary>
   /// Has no fields. Every method creates its own helper objects, so an instance carries nothing
   /// from one call to the next and calls do not depend on each other's order.
   /// </summary>
   public class VisitorPassDAL: IVisitorPassDAL
    {
       /// <summary>
       /// Builds the text of two delete statements for one pass and returns it without running
       /// anything. The punch rows that reference the pass come before the pass row, so when the
       /// text is run, child rows go before their parent. For id 5 the string holds the punch
       /// delete with '5', followed directly by the pass delete with '5'.
       /// </summary>
       public string DeleteVisitorPass(int VisitorPassId)
       {
           try
           {
               string Sql = " DELETE FROM TVISITORPUNCH WHERE VISITORPASSID= '"+VisitorPassId.ToString()+"'";
               Sql = Sql + "DELETE  FROM TVISITORPASS WHERE VISITORPASSID ='" + VisitorPassId.ToString() + "' ";
               return Sql;
           }
           catch (Exception ex)
           {
               throw ex;
           }
       }
        /// <summary>
        /// Loads one pass by id and converts it to its DTO. It then loads every punch of that pass,
        /// newest first, and attaches them as VisitorPunchArray. Both queries reuse the same name
        /// and value arrays, so the one :visitorpassid placeholder is filled the same way both
        /// times. The session is committed after the reads. Any exception rolls the session back if
        /// it was opened and is then rethrown.
        /// </summary>
        public Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassDTO GetVisitorPassDetail(int VisitorPassId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();



            try
            {
                // The session is created inside try. If its constructor fails, the variable stays
                // null and the catch skips Rollback instead of calling it on nothing.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                string strQuery = " ";
                strQuery = @"Select 
                 visitorpass 
              from 
                   VisitorPass visitorpass
              where 1=1           
                  and visitorpass.Id=:visitorpassid 
";
                // These are parallel arrays: the name at each index pairs with the value at the
                // same index. Both arrays must keep the same length and order when a parameter is
                // added.
                string[] strQueryArray = { "visitorpassid" };
                Object[] strQueryArray1 = { VisitorPassId };
                // The returned string replaces strQuery, and the filled text is what
                // GetGenericCriteriaLoadQuery receives.
                strQuery = CommonFunctionFrameDAL.ChangedByNamedParam(strQuery, strQueryArray, strQueryArray1);

                IList<Evrenia.PayrollDAL.Poco.VisitorPass> VisitorPassDTOList = GenericLazyLoadingFrameDAL.GetGenericCriteriaLoadQuery<Evrenia.PayrollDAL.Poco.VisitorPass>(strQuery, LoginDTO);
                // Index 0 assumes the id matched a pass. An id with no pass makes the indexer
                // throw; the exception reaches the catch, which rolls back and rethrows.
                Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassDTO VisitorPassDTO = CommonFunctionFrameDAL.GenericConversionPocoToDTo
                    <Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassDTO>(VisitorPassDTOList[0]);

                strQuery = "";
                strQuery = @"Select 
                visitorpunch 
             from 
                   VisitorPunch visitorpunch
             where 1=1
                 and visitorpunch.VisitorPass.Id=:visitorpassid
";
                // Punches sort by newest punch-out date first. On the same date the higher id
                // comes first, so the order is stable across calls.
                strQuery += @" Order By  
     visitorpunch.PunchOutDate DESC,visitorpunch.Id desc
";
                strQuery = CommonFunctionFrameDAL.ChangedByNamedParam(strQuery, strQueryArray, strQueryArray1);
                IList<Evrenia.PayrollDAL.Poco.VisitorPunch> VisitorPunchList = GenericLazyLoadingFrameDAL.GetGenericCriteriaLoadQuery<Evrenia.PayrollDAL.Poco.VisitorPunch>(strQuery, LoginDTO);
                List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPunchDTO> VisitorPunchDTOList = CommonFunctionFrameDAL.
                    GenericConversionPocoListToDToList<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPunchDTO>(VisitorPunchList);
                VisitorPassDTO.VisitorPunchArray = VisitorPunchDTOList;


                // Commit closes out the read transaction before the DTO goes back to the caller.
                // The catch path rolls back instead.
                GenericLazyLoadingFrameDAL.Commit();
                return VisitorPassDTO;

            }
            catch (Exception ex)
            {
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
            }
        }


        /// <summary>
        /// Returns every punch of one employee as DTOs, latest punch date first, with the higher id
        /// breaking ties. It uses the same session, commit and rollback pattern as the pass lookup.
        /// Nothing here indexes into the result, so an employee with no punches does not raise an
        /// out-of-range error in this method.
        /// </summary>
        public List<Evrenia.PayrollDAL.DTO.Punch.PunchDTO> GetPunchDetail(int EmployeeId, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;


            try
            {
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                string strQuery = " ";
                strQuery = @"Select 
                punch 
             from 
                   Punch punch
             where 1=1
                 and punch.Employee.Id=:employeeid 
";
                // A single name and value pair fills the :employeeid placeholder with the employee
                // id passed in.
                string[] strQueryArray = { "employeeid" };
                Object[] strQueryArray1 = { EmployeeId };
                strQuery = CommonFunctionFrameDAL.ChangedByNamedParam(strQuery, strQueryArray, strQueryArray1);
                strQuery += @" Order By  
     punch.PunchDate DESC,punch.Id desc
";
                strQuery = CommonFunctionFrameDAL.ChangedByNamedParam(strQuery, strQueryArray, strQueryArray1);
                IList<Evrenia.PayrollDAL.Poco.Punch> PunchList = GenericLazyLoadingFrameDAL.GetGenericCriteriaLoadQuery<Evrenia.PayrollDAL.Poco.Punch>(strQuery, LoginDTO);
                List<Evrenia.PayrollDAL.DTO.Punch.PunchDTO> PunchDTOList = CommonFunctionFrameDAL.
                    GenericConversionPocoListToDToList<Evrenia.PayrollDAL.DTO.Punch.PunchDTO>(PunchList);

                GenericLazyLoadingFrameDAL.Commit();
                return PunchDTOList;

            }
            catch (Exception ex)
            {
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;

            }
            finally
            {
                CommonFunctionFrameDAL = null;
                GenericLazyLoadingFrameDAL = null;
            }
        }

        /// <summary>
        /// Builds the visitor pass report, with one SQL row per pass and punch pair. Each row is
        /// joined to its transaction type, approver, party, unit, department, host employee,
        /// contact and contact address, and can be filtered by visitor status. In list mode the
        /// returned rows are enriched in three passes: a last-visiting date, then a photo upload
        /// with view links, display times and a duration, then one entry for each valid day. In
        /// count mode the same joins and conditions are counted, and a single row carrying
        /// NumberOfRecords is returned.
        /// </summary>
        public List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassReportDTO> GetVisitorPassReportDetails(int FirstNumber, int MaxResult,
       CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IAlfrescoFileUpload AlfrescoFileUpload = new AlfrescoFileUpload();
            // The report methods run SQL text over table names through GenericNhibernateFrameDAL.
            // The two lookups above query mapped entity names through the lazy-loading session
            // instead.
            IGenericFrameDAL GenericFrameDAL =new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                //Get Alfresco token
                string AlfrescoToken = AlfrescoFileUpload.GetAlfrescoToken(false);

                string strQuery = "";
                string VisitorStatus = "";
                // Scans every attribute of every section and compares field names in lower case,
                // so visitorStatus and VisitorStatus both match. If several attributes match, the
                // last one wins. A null CriteriaDTO leaves VisitorStatus empty, and an empty
                // status adds no filter below.
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "visitorstatus")
                            {

                                VisitorStatus = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }

                // The list text and the count text share the same joins and WHERE conditions. The
                // criteria and status text appended later therefore fit either one, and the count
                // matches the list rows. The list's extra laptop and camera subquery is grouped by
                // pass, so as a left join it adds at most one row per pass and leaves the count
                // unchanged.
                if (Count == false)
                {
                    // A pass appears once per punch because punches are left-joined; a pass with
                    // no punch still gives one row with null punch columns. The master tables in
                    // the comma list are matched in WHERE, so a pass missing any of them is left
                    // out. The grouped subquery turns detail rows into the largest Laptop remark
                    // and the largest Camera remark per pass. Status is 'IN' when the out time is
                    // 0, else 'OUT'. For a pass with no punch the out time is null, the test is
                    // not true, and the row reads 'OUT'.
                    strQuery = @"Select 
            visitorpass.VISITORPASSID as VisitorPassId, 
            visitorpass.PassNumber as VisitorPassPassNumber, 
            visitorpass.PassDate as VisitorPassPassDate, 
            visitorpass.BIZTransactionTypeId as BIZTransactionTypeId, 
            biztransactiontype.biztransactiontypeCode as BIZTransactionTypeCode, 
            biztransactiontype.biztransactiontypeName as BIZTransactionTypeName, 
            visitorpass.ApprovedById as ApprovedByIdId, 
            employee.employeeCode as ApprovedByIdCode, 
            employee.employeeName as ApprovedByIdName, 
            visitorpass.PassType as VisitorPassPassType, 
            visitorpass.DefaultCmsId as VisitorPassDefaultCmsId, 
            visitorpass.ValidFromDate as VisitorPassValidFromDate, 
            visitorpass.ValidFromTime as VisitorPassValidFromTime, 
            visitorpass.ValidToDate as VisitorPassValidToDate, 
            visitorpass.ValidToTime as VisitorPassValidToTime, 
            visitorpass.PAX as VisitorPassPAX, 
            --visitorpass.VisitorType as VisitorPassVisitorType, 
           --case when visitorpass.VisitorType=0 then 'Supplier'
                 --when visitorpass.VisitorType=1 then 'Customer'
            --else 'Others' end as VisitorPassVisitorTypeName, 
            visitorpass.VisitorTypeId as VisitorPassVisitorType,
            visitorpass.PartyId as PartyId, 
            party.partyCode as PartyCode, 
            party.partyName as PartyName, 
            visitorpass.OUId as OUId, 
            organizationunit.ORGANIZATIONUNITCODE as OUCode, 
            organizationunit.ORGANIZATIONUNITNAME as OUName, 
            visitorpass.PartyName as VisitorPassPartyName, 
            visitorpass.PartyAddress as VisitorPassPartyAddress, 
            visitorpass.VisitorId as VisitorId, 
            visitorpass.VisitorName as VisitorPassVisitorName, 
            visitorpass.Purpose as VisitorPassPurpose, 
            visitorpass.DepartmentId as DepartmentId, 
            department.departmentName as DepartmentName, 
            visitorpass.EmployeeId as EmployeeId, 
            vtpassemployee.EmployeeCode as EmployeeCode, 
            vtpassemployee.EmployeeName as EmployeeName, 
            visitorpunch.PunchInDate as VisitorPunchPunchInDate, 
            visitorpunch.PunchInTime as VisitorPunchPunchInTime, 
            visitorpunch.PunchOutDate as VisitorPunchPunchOutDate, 
            visitorpunch.PunchOutTime as VisitorPunchPunchOutTime, 
            visitorpunch.VehicleTypeId as VehicleTypeId, 
            gcm.gcmCode as VehicleTypeCode, 
            gcm.gcmName as VehicleTypeName, 
            visitorpunch.VehicleId as VehicleId, 
            vehicle.vehicleNumber as VehicleNumber, 
              visitorpassdetail.LaptopDetail VisitorPunchLaptopDetail, 
           visitorpassdetail.CameraDetail  VisitorPunchCameraDetail, 
            visitorpunch.CardNumber as VisitorPunchCardNumber, 
            contact.Company  as ContactCompany, 
            contact.MobileNo as ContactMobileNo, 
            contact.DefaultImageId as ContactDefaultImageId, 
            conadd.AddressLine1 as AddressLine1, 
conadd.AddressLine2 as AddressLine2, 
conadd.AddressLine3 as AddressLine3, 
conadd.ZipCode as ZipCode,
city.cityName as CityName,
state.stateName as StateName,
            case when  visitorpunch.PunchOutTime = 0 then 'IN' else 'OUT' end  as Status, 
            visitorpass.Status as VisitorPassStatus ,
vt.gcmname as VisitorPassVisitorTypeName,
contact.THUMBNAIL as ThumbNail

            from 
                tVisitorPass visitorpass
                left outer join tVisitorPunch visitorpunch on (visitorpunch.VISITORPASSID=visitorpass.VISITORPASSID)
left outer join 
(
select
 visitorpassdetail.visitorpassid,
max(case 
when visitorpassdetail.particulars='Laptop' then visitorpassdetail.remarks end )as LaptopDetail,
max(case 
when visitorpassdetail.particulars='Camera' then visitorpassdetail.remarks end )as CameraDetail

from 
tvisitorpassdetail visitorpassdetail 
group by visitorpassdetail.VISITORPASSID
)
visitorpassdetail
on (visitorpassdetail.visitorpassid=visitorpass.visitorpassid)
				left outer join mvehicle vehicle on (visitorpunch.VehicleId=vehicle.VehicleId)
				left outer join MGcm gcm on (visitorpunch.VehicleTypeId= gcm.gcmId),
               MBIZTransactionType biztransactiontype,MEmployee employee, mgcm vt,
                MParty party,MDepartment department,MEmployee vtpassemployee, 
                MOrganizationUnit organizationunit,MContact contact 
       left outer join MADDRESS conadd on (contact.CONTACTID =conadd.OBJECTID and conadd .OBJECTTYPEID =-2147481759)
left outer join mcity city on (conadd.cityid = city.cityid)
left outer join mstate state on (state.stateid = conadd.stateid )
           where 1=1           
               AND visitorpass.BIZTransactionTypeId=biztransactiontype.biztransactiontypeId 
               AND visitorpass.OUId=organizationunit.OUId 
               AND visitorpass.ApprovedById=employee.employeeId 
               AND visitorpass.EmployeeId =vtpassemployee.EmployeeId 
               AND vtpassemployee.DepartmentId = department.departmentid 
and visitorpass.visitortypeid=vt.gcmid
               AND visitorpass.PartyId =party.PARTYID 
               AND visitorpass.VisitorId=contact.contactid
";
                }
                else
                {
                    // Counts pass ids over the same row set as the list: one row per pass and
                    // punch pair. A pass with three punches therefore adds three.
                    strQuery = @"
            select count(visitorpass.visitorpassid) as VisitorPassId
            from
                tVisitorPass visitorpass
                left outer join tVisitorPunch visitorpunch on(visitorpunch.VISITORPASSID= visitorpass.VISITORPASSID)


                left outer join mvehicle vehicle on(visitorpunch.VehicleId= vehicle.VehicleId)

                left outer join MGcm gcm on(visitorpunch.VehicleTypeId= gcm.gcmId),
               MBIZTransactionType biztransactiontype, MEmployee employee, mgcm vt,
                MParty party,MDepartment department, MEmployee vtpassemployee, 
                MOrganizationUnit organizationunit, MContact contact
       left outer join MADDRESS conadd on(contact.CONTACTID = conadd.OBJECTID and conadd .OBJECTTYPEID = -2147481759)
left outer join mcity city on(conadd.cityid = city.cityid)
left outer join mstate state on(state.stateid = conadd.stateid)
           where 1=1           
               AND visitorpass.BIZTransactionTypeId=biztransactiontype.biztransactiontypeId
               AND visitorpass.OUId=organizationunit.OUId
               AND visitorpass.ApprovedById=employee.employeeId
               AND visitorpass.EmployeeId =vtpassemployee.EmployeeId
               AND vtpassemployee.DepartmentId = department.departmentid
and visitorpass.visitortypeid=vt.gcmid
               AND visitorpass.PartyId =party.PARTYID
               AND visitorpass.VisitorId=contact.contactid
";

                }

                // The field map runs first with the request criteria and then with the login's
                // user criteria, so both sets go through the same names in
                // GetOverTimeAnalysisReport. It acts on whichever of the two texts was chosen
                // above, which keeps the list and count paths aligned.
                strQuery = GetOverTimeAnalysisReport(strQuery, CriteriaDTO, LoginDTO);
                strQuery = GetOverTimeAnalysisReport(strQuery, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Each status code adds a raw condition on the joined punch. Code 0 means punched
                // in, 1 punched out, 2 in but not out, and 3 both in and out; any other value,
                // including empty, adds nothing. A pass with no punch fails every code, since null
                // times fail the comparison. For example, a punch in at 540 with out 0 passes
                // codes 0 and 2 only.
                if (VisitorStatus == "0")
                {
                   
                    strQuery += "and visitorpunch.PUNCHINTIME > 0\r\n";
                }
                else if (VisitorStatus == "1")
                {
                   
                    strQuery += "and visitorpunch.PUNCHOUTTIME > 0\r\n";
                }
                else if (VisitorStatus == "2")
                {
                  
                    strQuery += "and(visitorpunch.PUNCHINTIME > 0 and visitorpunch.PUNCHOUTTIME = 0)\r\n";
                }
                else if (VisitorStatus == "3")
                {
                    
                    strQuery += "and(visitorpunch.PUNCHINTIME > 0 and visitorpunch.PUNCHOUTTIME > 0)\r\n";
                }
                else
                {
                   
                }
                if (Count == false)
                {
                    // FirstNumber and MaxResult page the SQL rows. Every step below works only on
                    // the rows of this page.
                    List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassReportDTO> VisitorPassReportDTOList = GenericFrameDAL.
                        ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassReportDTO>(strQuery, LoginDTO, FirstNumber, MaxResult);
                    if (VisitorPassReportDTOList.Count > 0)
                    {
                        //Current -  previous compare 
                        for (int i = 0; i < VisitorPassReportDTOList.Count; i++)
                        {
                            // Row 0 takes its own punch-out date, and each later row takes the
                            // punch-out date of the row before it in the page. The value therefore
                            // depends on the query's row order and on paging. For out dates D0, D1
                            // and D2 the rows get D0, D0 and D1.
                            if (i == 0)
                            {
                                VisitorPassReportDTOList[0].LastVisitingDate = VisitorPassReportDTOList[i].VisitorPunchPunchOutDate;
                            }
                            else
                            {
                                VisitorPassReportDTOList[i].LastVisitingDate = VisitorPassReportDTOList[i - 1].VisitorPunchPunchOutDate;
                            }

                            // The QR field holds the pass id as text, so id 42 gives "42".
                            VisitorPassReportDTOList[i].QRVisitorPassId = VisitorPassReportDTOList[i].VisitorPassId.ToString();
                        }
                    }

                    for (int i = 0; i < VisitorPassReportDTOList.Count; i++)
                    {
                        // Every row gets a folder named from the current time and a new unique id.
                        // The photo file is always named headerimage1.png inside it, and that
                        // folder is the one uploaded below.
                        string strPath = CommonFunctionFrameDAL.ReadValueFromCommonConfig("LogPath") + "/VisiorpassImageDuringDocPrint/";
                        String pathString = strPath + "\\" + (System.DateTime.Now.ToString("dd-MMM-yyyyHHmmssss")) + System.Guid.NewGuid().ToString("N") + "\\";
                        bool isExists = System.IO.Directory.Exists(pathString);
                      
                        if (!isExists)
                        {
                            // CreateDirectory also creates any parent folders that do not exist
                            // yet, such as the image subfolder under LogPath on first use.
                            System.IO.Directory.CreateDirectory(pathString);
                        }

                        // A non-empty thumbnail is decoded from base64 and written as the photo. A
                        // null or empty thumbnail writes the built-in placeholder instead, so
                        // every folder holds headerimage1.png before the upload. A thumbnail that
                        // is not valid base64 makes FromBase64String throw, and that ends the
                        // whole report call.
                        if (VisitorPassReportDTOList[i].ThumbNail != null)
                        {
                            if (VisitorPassReportDTOList[i].ThumbNail != "")
                            {

                                string basePathFile = pathString + "\\headerimage1.png";
                                System.IO.File.WriteAllBytes(basePathFile, Convert.FromBase64String(VisitorPassReportDTOList[i].ThumbNail));
                            }
                            else
                            {
                                // This placeholder literal also appears in the null branch below.
                                // A change to one should be made to the other, or null and empty
                                // thumbnails will get different images.
                                string NoImage = @"/9j/4AAQSkZJRgABAQEAYABgAAD/2wBDAAQCAwMDAgQDAwMEBAQEBQkGBQUFBQsICAYJDQsNDQ0LDAwOEBQRDg8TDwwMEhgSExUWFxcXDhEZGxkWGhQWFxb/2wBDAQQEBAUFBQoGBgoWDwwPFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhb/wAARCABkAGQDASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwD7NdjkdOg7D0pNx/2f++RRJ978B/Km0AO3H/Z/75FG4/7P/fIptFADtx/2f++RRuP+z/3yKbRQA7cf9n/vkUbj/s/98im0UAO3H/Z/75FG4/7P/fIptFADtx/2f++RRuP+z/3yKbRQA6Q5C/TsPc0UN91fp/U0UAEn3vwH8qbTpPvfgP5U2gAooooAKK5HUJPEN74m1SGz8SSafbWcscUcMdhDL1iRySzgnOWNN+x+Kf8Aodrj/wAFVt/8TQB2FFch9j8U/wDQ7XH/AIKrb/4mlWy8U7wp8bXA5/6BVt/8TQB11FZPgW7u77wnZ3N/OJ7lvMWWURhN5WRlztHAyFHStagAooooAc33V+n9TRQ33V+n9TRQASfe/AfyptOk+9+A/lTaACiiigDl7P8A5GjXv+vuL/0njpuvasmneVbw273moXWfstnGwDSY6sxPCIO7Hge54qjqeoXNp4n1m106zN1f3V3GIEbKxRgW8WZJX/hUZHA5PQe13QNJTTvNuJp2vNQusG7vJBhpCOiqP4EHZRwPc5NAGbrOrpf+D7ieJrmzaGeOHU41yLizTevmjjkHYSQw6r8wqx4Be3YXy6ZcSXOkxXSrYytK0i/cBdUdslkD5wcnkkDpU2u6bO92mr6S6Q6nAmz5+I7uPr5UuO3Xa3VT7ZBpQ6Xrs08WuSXK2+qRsPJsBMTaxQ5+aBscMzDkyY4YDHA5AOh+HP8AyJln/vz/APo+StusT4c/8iZZ/wC/P/6PkrboAKKKKAHN91fp/U0UN91fp/U0UAEn3vwH8qbTpPvfgP5U2gAoooyO5oA46+ub7TfFGr/8SDWLuK6mikimtLcSRsBCinncOQVNH9t3X/QqeJP/AACX/wCLrr3dEXc8iKoIBLMAAT0GT3pzcfeIH1OKAOO/tu6/6FTxJ/4BL/8AF0qa5dBgT4U8ScH/AJ8l/wDi67Dj1HPTnrSO6JGZHdFRerswCj8elAGR8P4bi38H2Ud3bS2037x2hlADpuldgGA6HBFbFIWQNsLru7LuGfypaACiiigBzfdX6f1NFDfdX6f1NFABJ978B/Km06T734D+VNoAK5L41WU2peCYdPt7ySzmudWsY4rmP70Lmddrj6HBrraRgD94A855FAHiek3uk6n4gmufiZaQ2eltf363EN4SLZdQRLdGyenKLIY8+pxzXQTNe/8ACp/CDXn2gy/am2+fnzDF9nuvK355z5ezOea9LkiikUpJFG6khiroCCR0JB705gG+8A31GaAPC9BbxP4ZtdB1bVrprmDTfDt1baGgOWud8ETo8n+3vkjiHtHnvTtJWCx0fTfDHi6yNnpmi3V0gg16QeR50kKyWpunQsNhJuMHJGQO+BXuBRDtBjQ7fu5UcfT0okiikVllijkVxhw6Bgw9wetAHjfwwutMvviZp95NaeHbKeTTLP7HbyvK11GBFKMWhbqmBk7ucGvZqb5URkEhhj3qMBtg3Aexp1ABRRRQA5vur9P6mihvur9P6migAk+9+A/lTadJ978B/Km0AFFFFABRRRQAUUUUAFFFFABRRRQA5vur9P6mihvur9P6migBWI4+UdB6+lJuH9xf1oooANw/uL+tG4f3F/WiigA3D+4v60bh/cX9aKKADcP7i/rRuH9xf1oooANw/uL+tG4f3F/WiigA3D+4v60bh/cX9aKKACTkLgY47fU0UUUAf//Z";
                                byte[] bytes = System.Convert.FromBase64String(NoImage);
                                string basePathFile = pathString + "\\headerimage1.png";
                                System.IO.File.WriteAllBytes(basePathFile, bytes);
                            }
                        }
                        else
                        {
                            string NoImage = @"/9j/4AAQSkZJRgABAQEAYABgAAD/2wBDAAQCAwMDAgQDAwMEBAQEBQkGBQUFBQsICAYJDQsNDQ0LDAwOEBQRDg8TDwwMEhgSExUWFxcXDhEZGxkWGhQWFxb/2wBDAQQEBAUFBQoGBgoWDwwPFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhYWFhb/wAARCABkAGQDASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwD7NdjkdOg7D0pNx/2f++RRJ978B/Km0AO3H/Z/75FG4/7P/fIptFADtx/2f++RRuP+z/3yKbRQA7cf9n/vkUbj/s/98im0UAO3H/Z/75FG4/7P/fIptFADtx/2f++RRuP+z/3yKbRQA6Q5C/TsPc0UN91fp/U0UAEn3vwH8qbTpPvfgP5U2gAooooAKK5HUJPEN74m1SGz8SSafbWcscUcMdhDL1iRySzgnOWNN+x+Kf8Aodrj/wAFVt/8TQB2FFch9j8U/wDQ7XH/AIKrb/4mlWy8U7wp8bXA5/6BVt/8TQB11FZPgW7u77wnZ3N/OJ7lvMWWURhN5WRlztHAyFHStagAooooAc33V+n9TRQ33V+n9TRQASfe/AfyptOk+9+A/lTaACiiigDl7P8A5GjXv+vuL/0njpuvasmneVbw273moXWfstnGwDSY6sxPCIO7Hge54qjqeoXNp4n1m106zN1f3V3GIEbKxRgW8WZJX/hUZHA5PQe13QNJTTvNuJp2vNQusG7vJBhpCOiqP4EHZRwPc5NAGbrOrpf+D7ieJrmzaGeOHU41yLizTevmjjkHYSQw6r8wqx4Be3YXy6ZcSXOkxXSrYytK0i/cBdUdslkD5wcnkkDpU2u6bO92mr6S6Q6nAmz5+I7uPr5UuO3Xa3VT7ZBpQ6Xrs08WuSXK2+qRsPJsBMTaxQ5+aBscMzDkyY4YDHA5AOh+HP8AyJln/vz/APo+StusT4c/8iZZ/wC/P/6PkrboAKKKKAHN91fp/U0UN91fp/U0UAEn3vwH8qbTpPvfgP5U2gAoooyO5oA46+ub7TfFGr/8SDWLuK6mikimtLcSRsBCinncOQVNH9t3X/QqeJP/AACX/wCLrr3dEXc8iKoIBLMAAT0GT3pzcfeIH1OKAOO/tu6/6FTxJ/4BL/8AF0qa5dBgT4U8ScH/AJ8l/wDi67Dj1HPTnrSO6JGZHdFRerswCj8elAGR8P4bi38H2Ud3bS2037x2hlADpuldgGA6HBFbFIWQNsLru7LuGfypaACiiigBzfdX6f1NFDfdX6f1NFABJ978B/Km06T734D+VNoAK5L41WU2peCYdPt7ySzmudWsY4rmP70Lmddrj6HBrraRgD94A855FAHiek3uk6n4gmufiZaQ2eltf363EN4SLZdQRLdGyenKLIY8+pxzXQTNe/8ACp/CDXn2gy/am2+fnzDF9nuvK355z5ezOea9LkiikUpJFG6khiroCCR0JB705gG+8A31GaAPC9BbxP4ZtdB1bVrprmDTfDt1baGgOWud8ETo8n+3vkjiHtHnvTtJWCx0fTfDHi6yNnpmi3V0gg16QeR50kKyWpunQsNhJuMHJGQO+BXuBRDtBjQ7fu5UcfT0okiikVllijkVxhw6Bgw9wetAHjfwwutMvviZp95NaeHbKeTTLP7HbyvK11GBFKMWhbqmBk7ucGvZqb5URkEhhj3qMBtg3Aexp1ABRRRQA5vur9P6mihvur9P6migAk+9+A/lTadJ978B/Km0AFFFFABRRRQAUUUUAFFFFABRRRQA5vur9P6mihvur9P6migBWI4+UdB6+lJuH9xf1oooANw/uL+tG4f3F/WiigA3D+4v60bh/cX9aKKADcP7i/rRuH9xf1oooANw/uL+tG4f3F/WiigA3D+4v60bh/cX9aKKACTkLgY47fU0UUUAf//Z";
                            byte[] bytes = System.Convert.FromBase64String(NoImage);

                            string basePathFile = pathString + "\\headerimage1.png";
                            System.IO.File.WriteAllBytes(basePathFile, bytes);
                        }

                        // Uploads the folder's photo with the pass id as metadata. The returned id
                        // becomes the contact image view link a few lines down. The upload runs
                        // once for each row, so a page of 20 rows makes 20 folders and 20 uploads.
                        string ContactImageDocumentId = AlfrescoFileUpload.FileUploadWebWithMetaData(pathString,
                            "headerimage1.png", ".png", (Int64)VisitorPassReportDTOList[i].VisitorPassId,
                            (Int64)2100000000, LoginDTO, 0);

                        // Punch and validity times are stored as minute counts, the same way the
                        // duration code below reads them. For example, 540 stands for nine hours
                        // after midnight. MinutesIntoTime turns each count into display text.
                        VisitorPassReportDTOList[i].VisitorPunchPunchCalInTime = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(VisitorPassReportDTOList[i].VisitorPunchPunchInTime));
                        VisitorPassReportDTOList[i].VisitorPunchPunchCalOutTime = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(VisitorPassReportDTOList[i].VisitorPunchPunchOutTime));

                        VisitorPassReportDTOList[i].VisitorPassCalValidFromTime = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(VisitorPassReportDTOList[i].VisitorPassValidFromTime));
                        VisitorPassReportDTOList[i].VisitorPassCalValidToTime = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(VisitorPassReportDTOList[i].VisitorPassValidToTime));
                      

                            VisitorPassReportDTOList[i].ContactImageViewUrl = AlfrescoFileUpload.
                           GetAlfrescoViewUrl(ContactImageDocumentId, 0,AlfrescoToken);


                          // The pass's own image link comes from its stored DefaultCmsId. It uses
                          // the same token and needs no upload.
                          VisitorPassReportDTOList[i].VisitorPassImageViewUrl = AlfrescoFileUpload.
                           GetAlfrescoViewUrl(VisitorPassReportDTOList[i].VisitorPassDefaultCmsId, 0, AlfrescoToken);
                        // Duration is out minus in, counted from the punch dates and minutes, so a
                        // visit ending on a later day stays positive. Example: in 540 and out 615 on
                        // the same day gives 75 minutes, shown as "01:15". A visitor still inside
                        // (out time 0) gets no duration.
                        string result = "";
                        if (VisitorPassReportDTOList[i].VisitorPunchPunchOutTime != 0)
                        {
                            TimeSpan duration = VisitorPassReportDTOList[i].VisitorPunchPunchOutDate.Date.AddMinutes(Convert.ToDouble(VisitorPassReportDTOList[i].VisitorPunchPunchOutTime))
                                - VisitorPassReportDTOList[i].VisitorPunchPunchInDate.Date.AddMinutes(Convert.ToDouble(VisitorPassReportDTOList[i].VisitorPunchPunchInTime));
                            // The hh:mm format shows only the span's hours and minutes parts. A
                            // span of one day and 75 minutes therefore prints as "01:15".
                            result = duration.ToString("hh\\:mm");
                        }

                            // The duration is assigned even when it was not computed, so a visitor
                            // with out time 0 gets an empty string rather than the value from an
                            // earlier row.
                            VisitorPassReportDTOList[i].VisitorPassCalDuration =result;
                    }


                    // Builds one detail entry for each calendar day of validity, counting both end
                    // days. Valid from day 10 to day 12 gives Days 2, so TotalDays is 3 and there
                    // are entries for days 10, 11 and 12. If ValidToDate is earlier than
                    // ValidFromDate, the span is negative, TotalDays is zero or less and the list
                    // stays empty. Only Date is set on each entry.
                    for (int i = 0; i < VisitorPassReportDTOList.Count; i++)
                    {
                        TimeSpan TotalVisitorPassDate = VisitorPassReportDTOList[i].VisitorPassValidToDate-VisitorPassReportDTOList[i].VisitorPassValidFromDate;
                        var TotalDays = TotalVisitorPassDate.Days + 1;
                        List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassDetailReportDTO> VisitorDetails = new List<DTO.VisitorPass.VisitorPassDetailReportDTO>();
                        for (int j = 0; j < TotalDays; j++)
                        {
                           
                            Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassDetailReportDTO data= new DTO.VisitorPass.VisitorPassDetailReportDTO();
                            data.Date = VisitorPassReportDTOList[i].VisitorPassValidFromDate.AddDays(j);
                            VisitorDetails.Add(data);
                        }
                        VisitorPassReportDTOList[i].VisitorDetail = VisitorDetails;
                    }

                    return VisitorPassReportDTOList;
                }
                else
                {
                    List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassReportDTO> CountList = new List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassReportDTO>();
                    Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassReportDTO CountRow = new Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassReportDTO();
                    // TotalCountSql gets the same text the list path would page through, with true
                    // as its third argument, unlike the other count calls in this class. The count
                    // goes into NumberOfRecords on an otherwise empty DTO, which is the only row
                    // returned.
                    int VisitorPassReportDTOCount = GenericFrameDAL.TotalCountSql(strQuery, LoginDTO, true);
                    CountRow.NumberOfRecords = VisitorPassReportDTOCount;
                    CountList.Add(CountRow);
                    return CountList;
                }

            }


            catch (Exception ex)
            {
                throw ex;

            }

            finally
            {
                AlfrescoFileUpload = null;
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }
        public string GetOverTimeAnalysisReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {


            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();


            try
            {
                if (CriteriaDTO != null)
                {
                    // Status maps to the punch's out time, the column that the list's IN and OUT
                    // text comes from. DepartmentId uses the host employee's department, not the
                    // approver's.
                    string[,] FieldNameArray = {   
                    {"BizTransactionId", "biztransactiontype.BIZTransactionId"},
                      {"BizTransactionTypeId", "visitorpass.BIZTransactionTypeId"}, 
                    {"BizTransactionClassId","biztransactiontype.BIZTRANSACTIONCLASSID"},
                    {"BizTransactionSubClass","biztransactiontype.BIZTRANSACTIONSUBCLASSID"},
                      {"CompanyName","visitorpass.PartyName"}, 
                      {"VisitorName"," visitorpass.VisitorName"}, 
                        {"VisitorTypeId","visitorpass.VisitorTypeId"},
                        {"PeriodFromDate","visitorpass.PassDate"},
                      {"PeriodToDate","visitorpass.PassDate"}, 
                    {"EmployeeCode","employee.employeeCode"},
                    {"EmployeeName","employee.employeeName"},
                    {"EmployeeId","visitorpass.EmployeeId"},
                        {"Status","visitorpunch.PunchOutTime"},
                        {"FromDocumentNumber","visitorpass.PassNumber"}, 
                      {"ToDocumentNumber","visitorpass.PassNumber"},
                {"DepartmentId","vtpassemployee.DepartmentId"},
                


                    };

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, FieldNameArray, CriteriaDTO, LoginDTO);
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

        /// <summary>
        /// Builds one summary row by summing three blocks joined with union all: visitor pass
        /// counts, employees on site by type from their last punch, and active employees by type.
        /// Each block puts 0 in the columns of the other blocks, so the outer sums combine them.
        /// Count true returns one row whose NumberOfRecords counts the rows of the same query.
        /// </summary>
        public List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassSummaryDashboardDTO> GetVisitorPassSummaryDashboardReport(int FirstNumber, int MaxResult,
        CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IAlfrescoFileUpload AlfrescoFileUpload = new AlfrescoFileUpload();
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                //Get Alfresco token
                string AlfrescoToken = AlfrescoFileUpload.GetAlfrescoToken(false);

                string strQuery = "";
                string OUId = "";
                string PeriodFromDate = "";
                string PeriodToDate = "";
                string VisitorStatus = "";
                string EmployeeId = "-1";
                // Reads five named values in lower case. OUId and EmployeeId are kept as text
                // lists. The two period dates are converted from epoch values with FromEpoch and
                // formatted dd/MMM/yyyy in the invariant culture, so month names are English
                // abbreviations on any server culture. Convert.ToInt64 throws if a date value is
                // not a number. EmployeeId starts at "-1", which turns the employee filter off.
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                OUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                            {
                                PeriodFromDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                            {
                                PeriodToDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "visitorstatus")
                            {

                                VisitorStatus = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeeid")
                            {

                                EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                        }
                    }
                }
                if (OUId != "")
                {
                    strQuery += "and a.ouid =" + OUId + "\r\n";
                }
                if (PeriodToDate != "")
                {
                    strQuery += "and a.ValidFromDate =" + PeriodToDate + "\r\n";
                }
                // Each of the three blocks is an aggregate without GROUP BY, so each yields
                // exactly one row and the outer sums always return a single row. If no pass
                // matches, the pass block's sums are null. The outer SUM skips those nulls and
                // adds the other blocks' zeros, so those columns come out as 0.
                strQuery = @"select
                sum(noofpasses) as NoOfPasses,
                sum(noofperson) as NoOfPerson,
                sum(visitorpresent) as VisitorPresent,
                sum(visitout) as VisitOut,
                sum(yettovisit) as YetToVisit,
                sum(delayed) as Delayed,
                sum(VIPPunch) as VIPPunch, 
                sum(VisitorPresentWithoutVIP) as VisitorPresentWithoutVIP, 

                sum(EmployeesPresent) as EmployeesPresent,
                --,sum(EmployeesOnduty) EmployeesOnduty,
               sum(FirstAid) as FirstAid,
               sum(FireFighter) as FireFighter,
               sum(Evacuation) as Evacuation,
               sum(Resuce) as Resuce,
               sum(EmployeeTotal) as EmployeeTotal,

  
                sum(ActiveFirstAid) as ActiveFirstAid,
                sum(ActiveFireFighter) as ActiveFireFighter,
                sum(ActiveEvacuation) as ActiveEvacuation,
                sum(ActiveResuce) as ActiveResuce,
                sum(ActiveEmployee) as ActiveEmployee,
                sum(ActiveEmployeeTotal) as ActiveEmployeeTotal,



			   SUM(VisitorsYettoArrive) AS VisitorsYettoArrive,
			   SUM(VisitorDelayed) AS VisitorDelayed,
			   SUM(VisitorExited) AS VisitorExited,
			   SUM(PassesPresent) AS PassesPresent  
            
                from
                (
                ";


                // The pass block counts passes whose validity overlaps the period: valid-from on
                // or before the period end, and valid-to on or after its start. Each pass is
                // joined to its latest punch only, through OUTER APPLY TOP(1) ordered by punch id
                // descending. A pass with several punches is therefore judged by its newest one.
                // Person counts are pax + 1, so a pass with pax 2 that is still inside adds 3 to
                // VisitorPresent and 1 to PassesPresent.
                strQuery += @"

SELECT Count(DISTINCT a.visitorpassid) AS NoOfPasses,
       Sum(pax + 1)                    AS NoOfPerson,--CHANGED
       Sum(CASE
             WHEN ( Isnull(b.visitorpunchid, -1) <>- 1 )
                  AND b.punchouttime = 0 THEN 
                       CASE WHEN  B.PUNCHINDATE>=':periodfromdate' AND B.PUNCHINDATE<=':periodtodate' 
                       THEN 
                       1 + A.pax
                       ELSE 
                       0
                       END
             ELSE 0
           END)                        AS VisitorPresent,--CHANGED
       Sum(CASE
             WHEN b.visitorpunchid IS NOT NULL
                  AND b.punchouttime > 0 THEN 
                       CASE WHEN  B.PUNCHOUTDATE>=':periodfromdate' AND B.PUNCHOUTDATE<=':periodtodate' 
                       THEN 
                        1 + A.pax
                        ELSE 
                          0
                        END
             ELSE 0
           END)                        AS VisitOut,
       Sum(CASE
             WHEN b.visitorpunchid IS NULL  AND  DATEADD(MINUTE,A.VALIDTOTIME,A.VALIDTODATE)>GETDATE() THEN 1
             ELSE 0
           END)                        AS YetToVisit,
        Sum(CASE
             WHEN b.visitorpunchid IS NULL
                  AND   DATEADD(MINUTE,A.VALIDTOTIME,A.VALIDTODATE)<GETDATE() THEN 1
             --CHANGED
             ELSE 0
           END)                        AS Delayed,
          Sum( CASE
             WHEN ( Isnull(b.visitorpunchid, -1) <>- 1 and a.VISITORTYPEID  in(1100000196,1100000191,1100000001))
                  AND b.punchouttime = 0 THEN 1 + A.pax
             ELSE 0
           END)                        AS VIPPunch,
           
             Sum( CASE
             WHEN ( Isnull(b.visitorpunchid, -1) <>- 1 and a.VISITORTYPEID not in(1100000196,1100000191,1100000001))
                  AND b.punchouttime = 0 THEN 1 + A.pax
             ELSE 0
           END)                        AS VisitorPresentWithoutVIP,

       0                               AS EmployeesPresent,
       0                               AS EmployeesOnduty,
       0                               AS FirstAid,
       0                               AS FireFighter,
       0                               AS Evacuation,
       0                               AS Resuce,
       0                               as EmployeeTotal, 



       0                               AS ActiveFirstAid,
       0                               AS ActiveFireFighter,
       0                               AS ActiveEvacuation,
       0                               AS ActiveResuce,
       0                               AS ActiveEmployee,
       0                               as ActiveEmployeeTotal, 


       
  
        SUM(CASE
                WHEN b.visitorpunchid IS NULL AND DATEADD(MINUTE, a.VALIDTOTIME, a.VALIDTODATE) > GETDATE()
                THEN a.pax + 1
                ELSE 0
            END) AS VisitorsYettoArrive,

     
        SUM(CASE
                WHEN b.visitorpunchid IS NULL AND DATEADD(MINUTE, a.VALIDTOTIME, a.VALIDTODATE) < GETDATE()
                THEN a.pax + 1
                ELSE 0
            END) AS VisitorDelayed,

        
        SUM(CASE
                WHEN b.visitorpunchid IS NOT NULL AND b.punchouttime > 0
                THEN a.pax + 1
                ELSE 0
            END) AS VisitorExited,

        
        SUM(CASE
                WHEN ISNULL(b.visitorpunchid, -1) <> -1 AND b.punchouttime = 0 THEN 1
                ELSE 0
            END) AS PassesPresent
FROM   tvisitorpass a
 LEFT OUTER JOIN MCONTACT e 
                     ON ( A.VISITORID = e.CONTACTID ) 
      -- LEFT OUTER JOIN tvisitorpunch b
      --              ON( A.visitorpassid = b.visitorpassid
      --                  AND CONVERT(DATE, b.punchindate) = ':periodtodate' ) --CHANGED

       OUTER APPLY(SELECT TOP(1)* FROM TVISITORPUNCH B WHERE A.VISITORPASSID = B.VISITORPASSID 
                      --AND CONVERT(DATE, B.PUNCHINDATE) = ':periodtodate' 
                    ORDER BY B.VISITORPUNCHID DESC )B
       OUTER apply(Select top(1)* from TVISITORPASSDETAIL lap where lap.VISITORPASSID=a.VISITORPASSID and lap.PARTICULARS='Laptop')lap
      OUTER apply(Select top(1)* from TVISITORPASSDETAIL cam where cam.VISITORPASSID=a.VISITORPASSID and cam.PARTICULARS='Camera')cam,
 
memployee c
WHERE  1 = 1
and a.employeeid= c.employeeid
                      and a.ouid in (:ouid)
                and a.VALIDFROMDATE   <=':periodtodate'
                and a.VALIDTODATE   >=':periodfromdate' 
                and (a.EmployeeId in (:employeeid) or '-1'=':employeeid')";

                // The employee list is put in by plain text replacement before ChangedByNamedParam
                // runs, after SanitizeIdList keeps only entries that parse as long integers. With
                // the default "-1" the test becomes (a.EmployeeId in (-1) or '-1'='-1'), which is
                // always true. With "12,34" it becomes (a.EmployeeId in (12,34) or '-1'='12,34'),
                // so only those hosts match.
                strQuery = strQuery.Replace(":employeeid", SanitizeIdList(EmployeeId));
                // The quoted period placeholders become the dd/MMM/yyyy text, so the SQL compares
                // dates against string literals. A period that was not supplied leaves an empty
                // literal.
                strQuery = strQuery.Replace(":periodtodate", PeriodToDate ?? "");
                strQuery = strQuery.Replace(":periodfromdate", PeriodFromDate ?? "");
                // After the replacements above, :ouid is the placeholder still open in this block.
                // ChangedByNamedParam fills it with the sanitized unit list, its value at the same
                // index as its name.
                String[] strQueryArray = { "ouid", "periodtodate", "periodfromdate" };
                Object[] strQueryArray1 = { SanitizeIdList(OUId), PeriodToDate, PeriodFromDate };
                strQuery = CommonFunctionFrameDAL.ChangedByNamedParam(strQuery, strQueryArray, strQueryArray1);

                // Criteria and status text are added while the text still ends with the pass
                // block's WHERE. Conditions appended at the end, which use the pass block's
                // aliases a, c, lap and cam, therefore land in that block. Placed after the union
                // all below, they would fall into the active-employee block, which defines none of
                // those aliases.
                strQuery = ApplyVisitorPassSummaryDashboardReport(strQuery, CriteriaDTO, LoginDTO);

                strQuery = ApplyVisitorPassSummaryDashboardReport(strQuery, LoginDTO.UserCriteriaDTO, LoginDTO);

                // These status codes differ from the pass report's codes. Code 0 keeps passes
                // whose latest punch is in but not out, 1 those whose latest punch is out, and 2
                // those with no punch. Any other value adds nothing.
                if (VisitorStatus == "0")
                {
                    strQuery += " and b.VISITORPUNCHID is not null and b.PUNCHINTIME > 0 and b.PUNCHOUTTIME= 0\r\n";
                }
                else if (VisitorStatus == "1")
                {
                    strQuery += " and b.VISITORPUNCHID is not null and b.PUNCHINTIME > 0 and b.PUNCHOUTTIME> 0\r\n";
                }
                else if (VisitorStatus == "2")
                {
                    strQuery += "and b.VISITORPUNCHID is null\r\n";
                }
                else
                {
                }

                // The text after this union all is fixed, apart from the :ouid and quoted period
                // placeholders filled by the final substitution.
                strQuery += "union all\r\n";

                // The punch block counts employees whose last punch of an attendance day has
                // punchstatus 0. OUTER APPLY finds the employee's highest punch id in the period,
                // and CROSS APPLY finds the highest on the same attendance date. If the period has
                // no punch for that employee, the window opens one day earlier. An employee with
                // such punches on several dates is counted once per date. Each of four listed type
                // ids has its own column, other types go to EmployeesPresent, and EmployeeTotal
                // counts all.
                strQuery += @"     
                select 
                0 as NoOfPasses,
                0 as NoOfPerson,
                0 as VisitorPresent,
                0 as VisitOut,
                0 as YetToVisit,
                0 as Delayed,
                0 as VIPPunch,
                0 as VisitorPresentWithoutVIP,
                sum(case  when a.punchstatus in (0) and c.EMPLOYEETYPEID NOT IN (1100000220,1100000219,1100000218,1100000221) then 1 else 0 end) as EmployeesPresent,
                0 as EmployeesOnduty,
                sum(case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000218) then 1 else 0 end)                               AS FirstAid,
                sum(case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000219) then 1 else 0 end)                               AS FireFighter,
                sum(case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000220) then 1 else 0 end)                               AS Evacuation,
                sum(case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000221) then 1 else 0 end)                               AS Resuce,
                sum(case  when a.punchstatus in (0) then 1 else 0 end)   as EmployeeTotal ,


               0                      AS ActiveFirstAid,
               0                      AS ActiveFireFighter,
               0                      AS ActiveEvacuation,
               0                      AS ActiveResuce,
               0                      AS ActiveEmployee,
               0                      AS ActiveEmployeeTotal,



               
                0 AS VisitorsYettoArrive,
                0 AS VisitorDelayed,
                0 AS VisitorExited,
                0 AS PassesPresent
              
   from 
   TPUNCH A
   OUTER APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID and CONVERT(DATE,tt.ATTENDANCEDATE) >=  ':periodfromdate' and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') itemp
   CROSS APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID AND A.ATTENDANCEDATE=TT.ATTENDANCEDATE  and CONVERT(DATE,tt.ATTENDANCEDATE) >= case when isnull(itemp.Lastpunchid,-1)=-1 then dateadd(day,-1,':periodfromdate')  else ':periodfromdate' end and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') ic,
   
   mEMPLOYEE c
    
  where 1=1
  and ic.Lastpunchid  = a.punchid
  and c.EMPLOYEEID = A.EMPLOYEEID
  and c.WORKOUID  in (:ouid)
  --AND CONVERT(DATE,a.ATTENDANCEDATE) >=  ':periodfromdate'
  --AND CONVERT(DATE,a.ATTENDANCEDATE) <=  ':periodtodate'


   union all

                
     
      select 
             

                0 as NoOfPasses,
                0 as NoOfPerson,
                0 as VisitorPresent,
                0 as VisitOut,
                0 as YetToVisit,
                0 as Delayed,
                0 as VIPPunch,
                0 as VisitorPresentWithoutVIP,
                0 as EmployeesPresent,
                0 as EmployeesOnduty,
                0                             AS FirstAid,
                0                             AS FireFighter,
                0                             AS Evacuation,
                0                             AS Resuce,
                0                              as EmployeeTotal ,

               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID IN (1100000218) then 1 else 0 end)                    AS ActiveFirstAid,
               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID IN (1100000219) then 1 else 0 end)                    AS ActiveFireFighter,
               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID IN (1100000220) then 1 else 0 end)                    AS ActiveEvacuation,
               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID IN (1100000221) then 1 else 0 end)                    AS ActiveResuce,
               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID NOT IN (1100000218,1100000219,1100000220,1100000221) then 1 else 0 end)  AS ActiveEmployee,

               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID  IN (1100000218,1100000219,1100000220,1100000221) then 1 else 0 end)+
               sum(case  when status=1 and employeestatus=0 and EMPLOYEETYPEID NOT IN (1100000218,1100000219,1100000220,1100000221) then 1 else 0 end)
                                                                                                                                                            AS ActiveEmployeeTotal,
                    
                0 AS VisitorsYettoArrive,
                0 AS VisitorDelayed,
                0 AS VisitorExited,
                0 AS PassesPresent
from 
 mEMPLOYEE 
 where WORKOUID in (:ouid)




 
 
 
                )   x
";
                // This second substitution fills :ouid and the period names in the employee blocks
                // appended after the first substitution. The active block counts the unit's
                // employees with status 1 and employeestatus 0, split by the same four type ids.
                // Its total adds the IN and NOT IN sums, so an employee with a null type id falls
                // in neither.
                strQuery = CommonFunctionFrameDAL.ChangedByNamedParam(strQuery, strQueryArray, strQueryArray1);

                if (Count == false)
                {
                    // FirstNumber and MaxResult page a result that has one row, so a first row
                    // beyond it gives an empty list.
                    List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassSummaryDashboardDTO> VisitorPassSummaryDashboardReportDTOList = GenericFrameDAL.
                        ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassSummaryDashboardDTO>(strQuery, LoginDTO, FirstNumber, MaxResult);
                    return VisitorPassSummaryDashboardReportDTOList;
                }
                else
                {
                    List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassSummaryDashboardDTO> VisitorPassSummaryDashboardReportDTOList = new List<DTO.VisitorPass.VisitorPassSummaryDashboardDTO>();
                    Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassSummaryDashboardDTO VisitorCount = new DTO.VisitorPass.VisitorPassSummaryDashboardDTO();
                    int TotalCount = GenericFrameDAL.TotalCountSql(strQuery, LoginDTO);
                    VisitorCount.NumberOfRecords = TotalCount;
                    VisitorPassSummaryDashboardReportDTOList.Add(VisitorCount);
                    return VisitorPassSummaryDashboardReportDTOList;

                }
            }
            catch (Exception ex)
            {
                throw ex;

            }

            finally
            {
                AlfrescoFileUpload = null;
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Returns list rows for one dashboard tile chosen by SubType. Values 0 to 5 filter the
        /// visitor pass query; 6 to 11 replace it with an employee query; any other value throws
        /// MethodNotAllowedException. Count true returns one row whose NumberOfRecords counts the rows of
        /// the same query.
        /// </summary>
        public List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassDetailDashboardDTO> GetVisitorPassDetailDashboardReport(int FirstNumber, int MaxResult,
        CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IAlfrescoFileUpload AlfrescoFileUpload = new AlfrescoFileUpload();
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                //Get Alfresco token
                string AlfrescoToken = AlfrescoFileUpload.GetAlfrescoToken(false);

                string strQuery = "";
                // "-1" is the default and means no OU filter on the employee tiles; see the
                // '-1'=':ouid' test in their queries.
                string OUId = "-1";
                string PeriodFromDate = "";
                string PeriodToDate = "";
                int SubType = 0;
                string VisitorStatus = "";
                string EmployeeId = "-1";
                // Reads six named values. SubType defaults to 0, and Convert.ToInt32 throws if the
                // subtype value is not a whole number. The period dates, VisitorStatus and
                // EmployeeId are handled as in the summary. EmployeeId starts at "-1", which
                // leaves the host filter off.
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                OUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                            {
                                PeriodFromDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                            {
                                PeriodToDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "subtype")
                            {

                                SubType = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "visitorstatus")
                            {

                                VisitorStatus = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeeid")
                            {

                                EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }
                if (PeriodToDate != "")
                {
                    strQuery += "and a.ValidFromDate =" + PeriodToDate + "\r\n";
                }
                // The base query returns one row per pass whose validity overlaps the period. Each
                // pass is joined to one punch picked by TOP 1 ordered by out time ascending, so an
                // open punch with out time 0 wins over closed ones. VisitStatus reads Delayed or
                // Pending when there is no punch, depending on whether the validity end has
                // passed, and Over or Ongoing by that punch's out time. The comma join keeps only
                // passes with a matching branch location.
                strQuery = @"SELECT a.VISITORPASSID   AS VisitorPassId, 
                   CASE 
                     WHEN Isnull(b.VISITORPUNCHID, -1) = -1 THEN 
                       CASE 
                         WHEN Dateadd(MINUTE, A.VALIDTOTIME, A.VALIDTODATE) < Getdate() THEN 'Delayed' 
                         ELSE 'Pending' 
                       END 
                     ELSE 
                       CASE 
                         WHEN ( Isnull(b.visitorpunchid, -1) <> -1 
                                AND b.punchouttime > 0 ) THEN 'Over' 
                         ELSE 'Ongoing' 
                       END 
                   END               AS VisitStatus, 
                   CASE a.STATUS 
                     WHEN 0 THEN 'Pending' 
                     WHEN 1 THEN 'Active' 
                     WHEN 2 THEN 'Deleted' 
                     WHEN 3 THEN 'Amended' 
                     WHEN 4 THEN 'Inactive' 
                     WHEN 5 THEN 'Archived' 
                   END               AS Status, 
                   a.VALIDFROMDATE   AS ValidFromDate, 
                   a.VALIDFROMTIME   AS ValidFromTime, 
                   a.VALIDTODATE     AS ValidToDate, 
                   a.VALIDTOTIME     AS ValidToTime, 
                   a.partyid         AS PartyId, 
                   f.PARTYCODE       AS PartyCode, 
                   f.PARTYSHORTNAME  AS PartyShortName, 
                   f.PARTYNAME       AS PartyName, 
                   e.CONTACTID       AS ContactId, 
                   e.NAME            AS Name, 
                   e.COMPANY         AS Company, 
                   e.MOBILENO        AS MobileNo, 
                   e.DESIGNATION     AS Designation, 
                   d.DEPARTMENTCODE  AS DepartmentCode, 
                   d.DEPARTMENTNAME  AS DepartmentName, 
                   a.EMPLOYEEID      AS EmployeeId, 
                   c.EMPLOYEECODE    AS EmployeeCode, 
                   c.employeename    AS EmployeeName, 
                   c.PRIMARYMOBILE   AS PrimaryMobile, 
                   c.SECONDARYMOBILE AS SecondaryMobile, 
                   g.GCMNAME         AS VisitorType, 
                   h.GCMNAME         AS VisitPurpose, 
                   a.remarks         AS Remarks, 
                   a.PAX             AS NoOfVisitors, 
                   a.PASSNUMBER      AS VisitorPassNumber, 
                   e.Thumbnail       AS Thumbnail,
                   pblocation.PARTYBRANCHLOCATIONCODE  as PartyBranchLocationCode,
                   pblocation.PARTYBRANCHLOCATIONNAME   as PartyBranchLocationName
                 
            FROM   tvisitorPass a
                    OUTER apply
            (select top 1 * from  TVISITORPUNCH b where   b.visitorPassid = a.VISITORPASSID   
                           --and CONVERT(DATE, b.punchindate) = ':periodtodate' 
                      order by PUNCHOUTTIME) b 
                   LEFT OUTER JOIN MEMPLOYEE c 
                     ON ( a.EMPLOYEEID = c.EMPLOYEEID ) 
                   LEFT OUTER JOIN MDEPARTMENT d 
                     ON ( c.DEPARTMENTID = d.DEPARTMENTID ) 
                   LEFT OUTER JOIN MCONTACT e 
                     ON ( A.VISITORID = e.CONTACTID ) 
                   LEFT OUTER JOIN mparty f 
                     ON ( a.PARTYID = f.partyid ) 
                   LEFT OUTER JOIN mgcm g 
                     ON ( a.VISITORTYPEID = g.GCMID ) 
                   LEFT OUTER JOIN mgcm h 
                     ON ( a.VISITORPURPOSEID = h.GCMID ) 
                   OUTER apply(Select top(1)* from TVISITORPASSDETAIL lap where lap.VISITORPASSID=a.VISITORPASSID and lap.PARTICULARS='Laptop')lap
                   OUTER apply(Select top(1)* from TVISITORPASSDETAIL cam where cam.VISITORPASSID=a.VISITORPASSID and cam.PARTICULARS='Camera')cam,
                   MPARTYBRANCHLOCATION  pblocation
 
            WHERE  1 = 1 
                   AND a.VALIDFROMDATE <= ':periodtodate'
                   AND a.VALIDTODATE >= ':periodfromdate'
                   and (a.EmployeeId in (:employeeid) or '-1'=':employeeid')  
                   AND a.PARTYBRANCHLOCATIONID = pblocation.PARTYBRANCHLOCATIONID  ";
                // Same sanitizing and "-1" no-filter test as in the summary, applied to the host
                // employee of each pass.
                strQuery = strQuery.Replace(":employeeid", SanitizeIdList(EmployeeId));
                // Same status codes as the summary: 0 means inside, 1 means out, 2 means no punch,
                // and any other value adds nothing.
                if (VisitorStatus == "0")
                {
                    strQuery += " and b.VISITORPUNCHID is not null and b.PUNCHINTIME > 0 and b.PUNCHOUTTIME= 0\r\n";
                }
                else if (VisitorStatus == "1")
                {
                    strQuery += " and b.VISITORPUNCHID is not null and b.PUNCHINTIME > 0 and b.PUNCHOUTTIME> 0\r\n";
                }
                else if (VisitorStatus == "2")
                {
                    strQuery += "and b.VISITORPUNCHID is null\r\n";
                }
                else
                {
                }
                // The period names are replaced here and again after the subtype branch. Subtypes
                // 0 and 4 append text that brings new ':periodfromdate' and ':periodtodate'
                // placeholders.
                strQuery = strQuery.Replace(":periodfromdate", PeriodFromDate ?? "");
                strQuery = strQuery.Replace(":periodtodate", PeriodToDate ?? "");
                String[] strQueryArray = { "periodtodate", "periodfromdate", "visitorstatus" };
                Object[] strQueryArray1 = { PeriodToDate, PeriodFromDate, VisitorStatus };
                strQuery = CommonFunctionFrameDAL.ChangedByNamedParam(strQuery, strQueryArray, strQueryArray1);
                // The map runs with request criteria, then with user criteria. Subtypes 6 to 11
                // replace the query text below, so these criteria and the status filter affect
                // only subtypes 0 to 5.
                strQuery = ApplyVisitorPassDetailDashboardReport(strQuery, CriteriaDTO, LoginDTO);
                strQuery = ApplyVisitorPassDetailDashboardReport(strQuery, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Subtypes 0, 3, 4 and 5 repeat the summary's pass cases as row filters: 0 for
                // VisitorPresent, 3 for YetToVisit, 4 for VisitOut and 5 for Delayed. Each case
                // must be at least 1 or exactly 1. Subtypes 1 and 2 add nothing, so they list
                // every pass the period, status and criteria allow.
                if (SubType == 0)
                {
                    // A pass with pax 2 whose chosen punch is open and punched in within the
                    // period scores 3 and stays. If it punched in before the period start, it
                    // scores 0 and the row is dropped.
                    strQuery += @"
and CASE
                                         WHEN(Isnull(b.visitorpunchid, -1) <> -1)
                                              AND b.punchouttime = 0 
                                         THEN  
                                                 CASE WHEN  B.PUNCHINDATE>=':periodfromdate' AND B.PUNCHINDATE<=':periodtodate' 
                                                   THEN 
                                                   1 + A.pax
                                                   ELSE 
                                                   0
                                                  END
                                         ELSE 0
                                       END >= 1";
                }
                else if (SubType == 1)
                {
                    strQuery += "";
                }
                else if (SubType == 2)
                {
                    strQuery += "";
                }
                //YetToVisit
                else if (SubType == 3)
                {
                    // Keeps passes with no punch whose validity end, the valid-to date plus the
                    // valid-to minutes, is still after the current server time.
                    strQuery += @"
and CASE
                                                 WHEN b.visitorpunchid IS NULL  AND  DATEADD(MINUTE,A.VALIDTOTIME,A.VALIDTODATE)>GETDATE() THEN 1
                                                 ELSE 0
                                               END=1";
                }
                else if (SubType == 4)
                {
                    strQuery += @"
and CASE
                                                     WHEN b.visitorpunchid IS NOT NULL
                                                          AND b.punchouttime > 0 
                                                     THEN
                                                           CASE WHEN  B.PUNCHOUTDATE>=':periodfromdate' AND B.PUNCHOUTDATE<=':periodtodate' 
                                                          THEN 
                                                           1 + A.pax
                                                           ELSE 
                                                             0
                                                           END
                                                     ELSE 0
                                                   END>=1";
                }

                else if (SubType == 5)
                {
                    // The reverse of subtype 3: no punch, and the validity end is already before
                    // the current time. A pass whose end equals the current time exactly matches
                    // neither.
                    strQuery += @"
  and CASE
                                         WHEN b.visitorpunchid IS NULL
                                              AND   DATEADD(MINUTE,A.VALIDTOTIME,A.VALIDTODATE)<GETDATE() THEN 1
                                         --CHANGED
                                         ELSE 0
                                       END=1";
                }
                else if (SubType == 6)
                {
                    // Lists employees whose last punch of an attendance day has punchstatus 0. It
                    // uses the same OUTER APPLY and CROSS APPLY pair as the summary's punch block,
                    // and joins designation, department and type in WHERE, so an employee missing
                    // any of them is left out. With the default OUId "-1" the unit test becomes
                    // '-1'='-1' and matches every unit.
                    strQuery = @" select
       C.EMPLOYEEID as EmployeeId,
       C.EMPLOYEECODE as EmployeeCode,
       C.EMPLOYEENAME as EmployeeName,
       C.DESIGNATIONID as DesignationId,
       d.GCMCODE as DesignationCode,
       D.GCMNAME as DesignationName,
       C.DEPARTMENTID as DepartmentId,
       e.DEPARTMENTCODE as DepartmentCode,
       e.DEPARTMENTNAME  as DepartmentName,
       C.PRIMARYMOBILE as PrimaryMobile,
       C.EMPLOYEETYPEID as EmployeeTypeId,
       f.GCMCODE         as EmployeeTypeCode,
       f.GCMNAME      as EmployeeTypeName
from

TPUNCH A
  OUTER APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID and CONVERT(DATE,tt.ATTENDANCEDATE) >=  ':periodfromdate' and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') itemp
  CROSS APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID AND A.ATTENDANCEDATE=TT.ATTENDANCEDATE  and CONVERT(DATE,tt.ATTENDANCEDATE) >= case when isnull(itemp.Lastpunchid,-1)=-1 then dateadd(day,-1,':periodfromdate')  else ':periodfromdate' end and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') ic,
    mEMPLOYEE c,
   MGCM d,
   MDEPARTMENT e,
   MGCM f

  where
  ic.Lastpunchid   = a.punchid
  and c.EMPLOYEEID = A.EMPLOYEEID
  and c.DESIGNATIONID=d.GCMID
  and c.DEPARTMENTID=e.DEPARTMENTID
  and c.EMPLOYEETYPEID=f.GCMID
  and (c.WORKOUID  in (:ouid) or '-1'=':ouid')
  --AND CONVERT(DATE, a.ATTENDANCEDATE) >=  ':periodfromdate'
  --AND CONVERT(DATE, a.ATTENDANCEDATE) <=  ':periodtodate'";
                    // Only :periodtodate and :ouid are replaced inside each employee branch. The
                    // :periodfromdate placeholders are filled after the branch.
                    strQuery = strQuery.Replace(":periodtodate", PeriodToDate ?? "");
                    strQuery = strQuery.Replace(":ouid", SanitizeIdList(OUId) ?? "");
                    // Keeps types outside the four listed ids, which is the EmployeesPresent
                    // column of the summary.
                    strQuery += @"
 and case  when a.punchstatus in (0) and c.EMPLOYEETYPEID NOT IN (1100000220,1100000219,1100000218,1100000221) then 1 else 0 end=1";
                }
                else if (SubType == 7)
                {
                    strQuery = @"select
       C.EMPLOYEEID as EmployeeId,
       C.EMPLOYEECODE as EmployeeCode,
       C.EMPLOYEENAME as EmployeeName,
       C.DESIGNATIONID as DesignationId,
       d.GCMCODE as DesignationCode,
       D.GCMNAME as DesignationName,
       C.DEPARTMENTID as DepartmentId,
       e.DEPARTMENTCODE as DepartmentCode,
       e.DEPARTMENTNAME  as DepartmentName,
       C.PRIMARYMOBILE as PrimaryMobile,
       C.EMPLOYEETYPEID as EmployeeTypeId,
       f.GCMCODE         as EmployeeTypeCode,
       f.GCMNAME      as EmployeeTypeName
from

TPUNCH A
  OUTER APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID and CONVERT(DATE,tt.ATTENDANCEDATE) >=  ':periodfromdate' and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') itemp
  CROSS APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID AND A.ATTENDANCEDATE=TT.ATTENDANCEDATE  and CONVERT(DATE,tt.ATTENDANCEDATE) >= case when isnull(itemp.Lastpunchid,-1)=-1 then dateadd(day,-1,':periodfromdate')  else ':periodfromdate' end and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') ic,
    mEMPLOYEE c,
   MGCM d,
   MDEPARTMENT e,
   MGCM f

  where
  ic.Lastpunchid   = a.punchid
  and c.EMPLOYEEID = A.EMPLOYEEID
  and c.DESIGNATIONID=d.GCMID
  and c.DEPARTMENTID=e.DEPARTMENTID
  and c.EMPLOYEETYPEID=f.GCMID
  and (c.WORKOUID  in (:ouid) or '-1'=':ouid')
  --AND CONVERT(DATE, a.ATTENDANCEDATE) >=  ':periodfromdate'
  --AND CONVERT(DATE, a.ATTENDANCEDATE) <=  ':periodtodate'";
                    strQuery = strQuery.Replace(":periodtodate", PeriodToDate ?? "");
                    strQuery = strQuery.Replace(":ouid", SanitizeIdList(OUId) ?? "");

                    // Keeps one listed type id, the one counted in the summary's FirstAid column.
                    strQuery += @"
 and case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000218) then 1 else 0 end=1";
                }
                else if (SubType == 8)
                {
                    strQuery = @"select
       C.EMPLOYEEID as EmployeeId,
       C.EMPLOYEECODE as EmployeeCode,
       C.EMPLOYEENAME as EmployeeName,
       C.DESIGNATIONID as DesignationId,
       d.GCMCODE as DesignationCode,
       D.GCMNAME as DesignationName,
       C.DEPARTMENTID as DepartmentId,
       e.DEPARTMENTCODE as DepartmentCode,
       e.DEPARTMENTNAME  as DepartmentName,
       C.PRIMARYMOBILE as PrimaryMobile,
       C.EMPLOYEETYPEID as EmployeeTypeId,
       f.GCMCODE         as EmployeeTypeCode,
       f.GCMNAME      as EmployeeTypeName
from

TPUNCH A
  OUTER APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID and CONVERT(DATE,tt.ATTENDANCEDATE) >=  ':periodfromdate' and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') itemp
  CROSS APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID AND A.ATTENDANCEDATE=TT.ATTENDANCEDATE  and CONVERT(DATE,tt.ATTENDANCEDATE) >= case when isnull(itemp.Lastpunchid,-1)=-1 then dateadd(day,-1,':periodfromdate')  else ':periodfromdate' end and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') ic,
    mEMPLOYEE c,
   MGCM d,
   MDEPARTMENT e,
   MGCM f

  where
  ic.Lastpunchid   = a.punchid
  and c.EMPLOYEEID = A.EMPLOYEEID
  and c.DESIGNATIONID=d.GCMID
  and c.DEPARTMENTID=e.DEPARTMENTID
  and c.EMPLOYEETYPEID=f.GCMID
  and (c.WORKOUID  in (:ouid) or '-1'=':ouid')
  --AND CONVERT(DATE, a.ATTENDANCEDATE) >=  ':periodfromdate'
  --AND CONVERT(DATE, a.ATTENDANCEDATE) <=  ':periodtodate'";
                    strQuery = strQuery.Replace(":periodtodate", PeriodToDate ?? "");
                    strQuery = strQuery.Replace(":ouid", SanitizeIdList(OUId) ?? "");

                    // Keeps the type id counted in the summary's FireFighter column.
                    strQuery += @"
 and case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000219) then 1 else 0 end=1";
                }
                else if (SubType == 9)
                {
                    strQuery = @"select
       C.EMPLOYEEID as EmployeeId,
       C.EMPLOYEECODE as EmployeeCode,
       C.EMPLOYEENAME as EmployeeName,
       C.DESIGNATIONID as DesignationId,
       d.GCMCODE as DesignationCode,
       D.GCMNAME as DesignationName,
       C.DEPARTMENTID as DepartmentId,
       e.DEPARTMENTCODE as DepartmentCode,
       e.DEPARTMENTNAME  as DepartmentName,
       C.PRIMARYMOBILE as PrimaryMobile,
       C.EMPLOYEETYPEID as EmployeeTypeId,
       f.GCMCODE         as EmployeeTypeCode,
       f.GCMNAME      as EmployeeTypeName
from

TPUNCH A
  OUTER APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID and CONVERT(DATE,tt.ATTENDANCEDATE) >=  ':periodfromdate' and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') itemp
  CROSS APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID AND A.ATTENDANCEDATE=TT.ATTENDANCEDATE  and CONVERT(DATE,tt.ATTENDANCEDATE) >= case when isnull(itemp.Lastpunchid,-1)=-1 then dateadd(day,-1,':periodfromdate')  else ':periodfromdate' end and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') ic,
    mEMPLOYEE c,
   MGCM d,
   MDEPARTMENT e,
   MGCM f

  where
  ic.Lastpunchid   = a.punchid
  and c.EMPLOYEEID = A.EMPLOYEEID
  and c.DESIGNATIONID=d.GCMID
  and c.DEPARTMENTID=e.DEPARTMENTID
  and c.EMPLOYEETYPEID=f.GCMID
  and (c.WORKOUID  in (:ouid) or '-1'=':ouid')
  --AND CONVERT(DATE, a.ATTENDANCEDATE) >=  ':periodfromdate'
  --AND CONVERT(DATE, a.ATTENDANCEDATE) <=  ':periodtodate'";
                    strQuery = strQuery.Replace(":periodtodate", PeriodToDate ?? "");
                    strQuery = strQuery.Replace(":ouid", SanitizeIdList(OUId) ?? "");

                    // Keeps the type id counted in the summary's Evacuation column.
                    strQuery += @"
 and case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000220) then 1 else 0 end=1";
                }
                else if (SubType == 10)
                {
                    strQuery = @"select
       C.EMPLOYEEID as EmployeeId,
       C.EMPLOYEECODE as EmployeeCode,
       C.EMPLOYEENAME as EmployeeName,
       C.DESIGNATIONID as DesignationId,
       d.GCMCODE as DesignationCode,
       D.GCMNAME as DesignationName,
       C.DEPARTMENTID as DepartmentId,
       e.DEPARTMENTCODE as DepartmentCode,
       e.DEPARTMENTNAME  as DepartmentName,
       C.PRIMARYMOBILE as PrimaryMobile,
       C.EMPLOYEETYPEID as EmployeeTypeId,
       f.GCMCODE         as EmployeeTypeCode,
       f.GCMNAME      as EmployeeTypeName
from

TPUNCH A
  OUTER APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID and CONVERT(DATE,tt.ATTENDANCEDATE) >=  ':periodfromdate' and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') itemp
  CROSS APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID AND A.ATTENDANCEDATE=TT.ATTENDANCEDATE  and CONVERT(DATE,tt.ATTENDANCEDATE) >= case when isnull(itemp.Lastpunchid,-1)=-1 then dateadd(day,-1,':periodfromdate')  else ':periodfromdate' end and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') ic,
    mEMPLOYEE c,
   MGCM d,
   MDEPARTMENT e,
   MGCM f

  where
  ic.Lastpunchid   = a.punchid
  and c.EMPLOYEEID = A.EMPLOYEEID
  and c.DESIGNATIONID=d.GCMID
  and c.DEPARTMENTID=e.DEPARTMENTID
  and c.EMPLOYEETYPEID=f.GCMID
  and (c.WORKOUID  in (:ouid) or '-1'=':ouid')
  --AND CONVERT(DATE, a.ATTENDANCEDATE) >=  ':periodfromdate'
  --AND CONVERT(DATE, a.ATTENDANCEDATE) <=  ':periodtodate'";
                    strQuery = strQuery.Replace(":periodtodate", PeriodToDate ?? "");
                    strQuery = strQuery.Replace(":ouid", SanitizeIdList(OUId) ?? "");

                    // Keeps the type id counted in the summary's Resuce column.
                    strQuery += @"
 and case  when a.punchstatus in (0) and c.EMPLOYEETYPEID IN (1100000221) then 1 else 0 end=1";
                }
                else if (SubType == 11)
                {
                    strQuery = @"select
       C.EMPLOYEEID as EmployeeId,
       C.EMPLOYEECODE as EmployeeCode,
       C.EMPLOYEENAME as EmployeeName,
       C.DESIGNATIONID as DesignationId,
       d.GCMCODE as DesignationCode,
       D.GCMNAME as DesignationName,
       C.DEPARTMENTID as DepartmentId,
       e.DEPARTMENTCODE as DepartmentCode,
       e.DEPARTMENTNAME  as DepartmentName,
       C.PRIMARYMOBILE as PrimaryMobile,
       C.EMPLOYEETYPEID as EmployeeTypeId,
       f.GCMCODE         as EmployeeTypeCode,
       f.GCMNAME      as EmployeeTypeName
from

TPUNCH A
  OUTER APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID and CONVERT(DATE,tt.ATTENDANCEDATE) >=  ':periodfromdate' and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') itemp
  CROSS APPLY(select max(punchid) Lastpunchid from TPUNCH TT WHERE  TT.EMPLOYEEID=A.EMPLOYEEID AND A.ATTENDANCEDATE=TT.ATTENDANCEDATE  and CONVERT(DATE,tt.ATTENDANCEDATE) >= case when isnull(itemp.Lastpunchid,-1)=-1 then dateadd(day,-1,':periodfromdate')  else ':periodfromdate' end and CONVERT(DATE,tt.ATTENDANCEDATE) <=  ':periodtodate') ic,
    mEMPLOYEE c,
   MGCM d,
   MDEPARTMENT e,
   MGCM f

  where
  ic.Lastpunchid   = a.punchid
  and c.EMPLOYEEID = A.EMPLOYEEID
  and c.DESIGNATIONID=d.GCMID
  and c.DEPARTMENTID=e.DEPARTMENTID
  and c.EMPLOYEETYPEID=f.GCMID
  and (c.WORKOUID  in (:ouid) or '-1'=':ouid')
  --AND CONVERT(DATE, a.ATTENDANCEDATE) >=  ':periodfromdate'
  --AND CONVERT(DATE, a.ATTENDANCEDATE) <=  ':periodtodate'";
                    strQuery = strQuery.Replace(":periodtodate", PeriodToDate ?? "");
                    strQuery = strQuery.Replace(":ouid", SanitizeIdList(OUId) ?? "");

                    // Adds no type filter: every employee whose last punch has status 0, which is
                    // the summary's EmployeeTotal column.
                    strQuery += @"
  and A.PUNCHSTATUS=0";
                }
                else
                {
                    // The throw reaches the catch below and is rethrown, so the caller gets this
                    // exception type for any subtype outside 0 to 11, before any query runs.
                    throw new MethodNotAllowedException("This Type is not handled..");
                }
                // These replacements fill the period placeholders of the employee queries and of
                // the text appended for subtypes 0 and 4.
                strQuery = strQuery.Replace(":periodfromdate", PeriodFromDate ?? "");
                strQuery = strQuery.Replace(":periodtodate", PeriodToDate ?? "");
                if (Count == false)
                {
                    List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassDetailDashboardDTO> VisitorPassDetailDashboardReportDTOList = GenericFrameDAL.
                        ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassDetailDashboardDTO>(strQuery, LoginDTO, FirstNumber, MaxResult);
                    return VisitorPassDetailDashboardReportDTOList;
                }
                else
                {
                    List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassDetailDashboardDTO> VisitorPassDetailDashboardReportDTOList = new List<DTO.VisitorPass.VisitorPassDetailDashboardDTO>();
                    Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassDetailDashboardDTO VisitorCount = new DTO.VisitorPass.VisitorPassDetailDashboardDTO();
                    // Count mode counts the rows of whichever query the subtype produced, employee
                    // rows for 6 to 11 and pass rows otherwise.
                    int TotalCount = GenericFrameDAL.TotalCountSql(strQuery, LoginDTO);
                    VisitorCount.NumberOfRecords = TotalCount;
                    VisitorPassDetailDashboardReportDTOList.Add(VisitorCount);
                    return VisitorPassDetailDashboardReportDTOList;

                }
            }
            catch (Exception ex)
            {
                throw ex;

            }

            finally
            {
                AlfrescoFileUpload = null;
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Column map for summary dashboard criteria, using the pass block's aliases (a pass, c
        /// employee, e contact, lap and cam detail rows). PartyId matches the pass's party id
        /// column. Laptop and Camera evaluate to 0 when the pass has such a detail row and to 1 when
        /// it has none.
        /// </summary>
        public string ApplyVisitorPassSummaryDashboardReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {


            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();


            try
            {
                if (CriteriaDTO != null)
                {
                    // Laptop and Camera map to expressions, not columns. When OUTER APPLY finds no
                    // detail row, lap.VISITORPASSID is null, the case yields null and ISNULL turns
                    // that into 1. When a row exists, its id is not -1 and the case yields 0.
                    string[,] FieldNameArray = {   
                    {"OUId","a.OUId"},
                    {"VisitorPassId","a.VISITORPASSID"},
                    {"VisitorId","a.VisitorId"},
                    {"DepartmentId","c.DepartmentId"},
                    {"DesignationId","c.DesignationId"},
                    {"VisitorPurposeId","a.VisitorPurposeId"},
                    {"VisitorTypeId","a.VisitorTypeId"},
                    {"PartyId","a.partyid"},
                    {"Laptop","ISNULL(case when lap.VISITORPASSID<>-1 then 0 end ,1) "},
                    {"Camera","ISNULL(case when cam.VISITORPASSID<>-1 then 0 end,1) "}
                    };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, FieldNameArray, CriteriaDTO, LoginDTO);
                }
                return Sql;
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

        /// <summary>
        /// Same map as the summary.
        /// </summary>
        public string ApplyVisitorPassDetailDashboardReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {


            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();


            try
            {
                if (CriteriaDTO != null)
                {
                    // The aliases a, c, lap and cam exist in the detail dashboard's pass query.
                    // They do not exist in the employee queries of subtypes 6 to 11, which replace
                    // the text after this map has run.
                    string[,] FieldNameArray = {   
                    {"OUId","a.OUId"},
                    {"VisitorPassId","a.VISITORPASSID"},
                    {"VisitorId","a.VisitorId"},
                    {"DepartmentId","c.DepartmentId"},
                    {"DesignationId","c.DesignationId"},
                    {"VisitorPurposeId","a.VisitorPurposeId"},
                    {"VisitorTypeId","a.VisitorTypeId"},
                    {"PartyId","a.partyid"},
                    {"Laptop","ISNULL(case when lap.VISITORPASSID<>-1 then 0 end ,1) "},
                    {"Camera","ISNULL(case when cam.VISITORPASSID<>-1 then 0 end,1) "}
                    };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, FieldNameArray, CriteriaDTO, LoginDTO);
                }
                return Sql;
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

        /// <summary>
        /// Lists refreshment detail rows (detail type 1) with the pass and contact. Count true
        /// returns one row whose NumberOfRecords counts the rows of the same query.
        /// </summary>
        public List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorRefreshmentDetailReportDTO> GetVisitorRefreshmentDetailReport(int FirstNumber, int MaxResult,
        CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IAlfrescoFileUpload AlfrescoFileUpload = new AlfrescoFileUpload();
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string strQuery = "";
                // The comma joins make every table required: a pass appears once for each detail
                // row of type 1, and a pass without a contact is left out. FoodDetails joins
                // particulars and remarks with a space; under SQL Server's default null handling,
                // a null in either makes the result null. PASSTYPE 0 reads Single, 1 reads
                // Multiple, and any other value gives null.
                strQuery = @"select 
                a.PASSNUMBER as PassNumber,
                a.PASSDATE as PassDate,
                a.VALIDFROMDATE as ValidFromDate,
                a.VALIDTODATE as ValidToDate,
                c.Name AS ContactName,
                c.COMPANY as CompanyName,
                a.PASSTYPE as VisitorPassType,
                case when  a.PASSTYPE=0 then 'Single'
                when a.PASSTYPE=1 then 'Multiple' end as VisitorPassTypeName,
                a.PAX as PAX,
                b.PARTICULARS as Particulars,
                b.REMARKS as Remarks,
                (b.PARTICULARS+' '+b.REMARKS) as FoodDetails,
                b.LOCATION as Location
             from 
                TVISITORPASS a,
                TVISITORPASSDETAIL b,
                MCONTACT c
             where 
                1=1
                and a.VISITORPASSID=b.VISITORPASSID
                and a.VISITORID=c.CONTACTID
                and b.DETAILTYPE=1";
                // The request criteria and then the login's user criteria pass through the same
                // refreshment map, in that order.
                strQuery = GetVisitorRefreshmentDetails(strQuery, CriteriaDTO, LoginDTO);
                strQuery = GetVisitorRefreshmentDetails(strQuery, LoginDTO.UserCriteriaDTO, LoginDTO);

                if (Count == false)
                {
                    List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorRefreshmentDetailReportDTO> VisitorRefreshmentDetailReportDTOList = GenericFrameDAL.
                        ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorRefreshmentDetailReportDTO>(strQuery, LoginDTO, FirstNumber, MaxResult);

                    return VisitorRefreshmentDetailReportDTOList;
                }
                else
                {
                    List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorRefreshmentDetailReportDTO> CountList = new List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorRefreshmentDetailReportDTO>();
                    Evrenia.PayrollDAL.DTO.VisitorPass.VisitorRefreshmentDetailReportDTO CountRow = new Evrenia.PayrollDAL.DTO.VisitorPass.VisitorRefreshmentDetailReportDTO();
                    int VisitorRefreshmentDetailReportDTOCount = GenericFrameDAL.TotalCountSql(strQuery, LoginDTO);
                    CountRow.NumberOfRecords = VisitorRefreshmentDetailReportDTOCount;
                    CountList.Add(CountRow);
                    return CountList;
                }

            }
            catch (Exception ex)
            {
                throw ex;

            }

            finally
            {
                AlfrescoFileUpload = null;
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }
        public string GetVisitorRefreshmentDetails(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {


            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();


            try
            {
                if (CriteriaDTO != null)
                {
                    // PeriodFromDate and PeriodToDate both refer to PassDate, while PeriodFrom and
                    // PeriodTo refer to the validity start and end. A caller picks pass-date or
                    // validity filtering by field name.
                    string[,] FieldNameArray = {   
                    {"PassNumber","a.PassNumber"},
                   {"PeriodFromDate","a.PassDate"},
                  {"PeriodToDate","a.PassDate"}, 
                  {"PeriodFrom","a.ValidFromDate"},
                  {"PeriodTo","a.ValidToDate"},
                  {"OUId","a.OUId"},
                  {"PassType","a.PassType"}
                    

                    };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, FieldNameArray, CriteriaDTO, LoginDTO);
                }
                return Sql;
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

        /// <summary>
        /// Lists passes with contact, host employee, the host's designation, department and
        /// reporting-to employee, visitor type and branch location, all matched in WHERE. A pass
        /// missing any of them, including a host with no reporting-to employee, is left out.
        /// DateType picks the criteria map. Count mode returns one row carrying NumberOfRecords.
        /// </summary>
        public List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassChecklistReportDTO> GetVisitorPassChecklistReport(int FirstNumber, int MaxResult,
        CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IAlfrescoFileUpload AlfrescoFileUpload = new AlfrescoFileUpload();
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string strQuery = "";
                string DateType = "0";
                // Reads only the datetype attribute, comparing names in lower case; if several
                // match, the last one wins. A null CriteriaDTO keeps the default "0".
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "datetype")
                            {
                                DateType = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }

                strQuery = @"select
                a.PASSNUMBER as PassNumber,
                a.PASSDATE as PassDate,
                a.VALIDFROMDATE as ValidFromDate,
                a.VALIDTODATE as ValidToDate,
                c.CONTACTID as ContactId,
                c.Name AS ContactName,
                c.COMPANY as CompanyName,
                a.PASSTYPE as VisitorPassType,
                case when a.PASSTYPE=0 then 'Single'
                when a.PASSTYPE= 1 then 'Multiple' end as VisitorPassTypeName,
                a.PAX as PAX,
                e.EMPLOYEEID as EmployeeId,
                e.EMPLOYEENAME as PersonToMeet,
                d.GCMID as DesignationId,
                d.GCMName as DesignationName,
                dept.DEPARTMENTID as DepartmentId,
                dept.DepartmentName as DepartmentName,
                rep.EMPLOYEENAME as ReoprtingTo,
                a.PURPOSE as Purpose,
                a.REMARKS as Remarks,
                vt.GCMNAME as VisitorType,
                pb.PARTYBRANCHLOCATIONID as LocationId,
                pb.PARTYBRANCHLOCATIONNAME as Location
             from
                TVISITORPASS a,
                MCONTACT c,
                MEMPLOYEE e,
                MGCM d,
                MDEPARTMENT dept,
                MEMPLOYEE rep,
                MGCM vt,
                MPARTYBRANCHLOCATION pb
             where
                1=1
                and a.VISITORID= c.CONTACTID
                and a.EMPLOYEEID= e.EMPLOYEEID
                and e.DESIGNATIONID= d.GCMID
                and e.DEPARTMENTID= dept.DEPARTMENTID
                and e.REPORTINGTOEMPLOYEEID= rep.EMPLOYEEID
                and a.VISITORTYPEID= vt.gcmid
                and a.PARTYBRANCHLOCATIONID= pb.PARTYBRANCHLOCATIONID";

                // Only the text "0" picks the validity map. A numeric 0 converts to "0" and picks
                // it too, while "" or "1" pick the pass-date map.
                if (DateType == "0")
                {
                    strQuery = ApplyGetVisitorPassChecklistVisitorDateReport(strQuery, CriteriaDTO, LoginDTO);
                    strQuery = ApplyGetVisitorPassChecklistVisitorDateReport(strQuery, LoginDTO.UserCriteriaDTO, LoginDTO);
                }
                else
                {
                    strQuery = ApplyGetVisitorPassChecklistPassDateReport(strQuery, CriteriaDTO, LoginDTO);
                    strQuery = ApplyGetVisitorPassChecklistPassDateReport(strQuery, LoginDTO.UserCriteriaDTO, LoginDTO);
                }

                if (Count == false)
                {
                    List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassChecklistReportDTO> VisitorPassChecklistReportDTOList = GenericFrameDAL.
                        ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassChecklistReportDTO>(strQuery, LoginDTO, FirstNumber, MaxResult);
                    return VisitorPassChecklistReportDTOList;
                }
                else
                {
                    List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassChecklistReportDTO> CountList = new List<Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassChecklistReportDTO>();
                    Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassChecklistReportDTO CountRow = new Evrenia.PayrollDAL.DTO.VisitorPass.VisitorPassChecklistReportDTO();
                    int VisitorPassChecklistReportDTOCount = GenericFrameDAL.TotalCountSql(strQuery, LoginDTO);
                    CountRow.NumberOfRecords = VisitorPassChecklistReportDTOCount;
                    CountList.Add(CountRow);
                    return CountList;
                }

            }
            catch (Exception ex)
            {
                throw ex;

            }

            finally
            {
                AlfrescoFileUpload = null;
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Maps the period ends to separate columns, PeriodFromDate to ValidFromDate and
        /// PeriodToDate to ValidToDate. The other keys match the pass-date map.
        /// </summary>
        public string ApplyGetVisitorPassChecklistVisitorDateReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {


            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();


            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] FieldNameArray = {   
                    {"VisitorPassId","a.VisitorPassId"},
                    {"PeriodFromDate","a.ValidFromDate"},
                  {"PeriodToDate","a.ValidToDate"}, 
                  {"OUId","a.OUId"},
                  {"PassType","a.PassType"},
                  {"EmployeeId","e.EmployeeId"},
                  {"ContactId","c.ContactId"}
               

                    };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, FieldNameArray, CriteriaDTO, LoginDTO);
                }
                return Sql;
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
        /// <summary>
        /// Has the same keys as the validity map, but both period ends refer to PassDate.
        /// </summary>
        public string ApplyGetVisitorPassChecklistPassDateReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {


            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();


            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] FieldNameArray = {   
                    {"VisitorPassId","a.VisitorPassId"},
                    {"PeriodFromDate","a.PassDate"},
                  {"PeriodToDate","a.PassDate"}, 
                  {"OUId","a.OUId"},
                  {"PassType","a.PassType"},
                  {"EmployeeId","e.EmployeeId"},
                  {"ContactId","c.ContactId"}
               

                    };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, FieldNameArray, CriteriaDTO, LoginDTO);
                }
                return Sql;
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

        /// <summary>
        /// Splits on commas, trims each entry, keeps those that parse as a long, and joins them
        /// back in parsed form with commas and no spaces. For example, " 12, abc,034" gives
        /// "12,34". A null input comes back null, and an input with no parsable entry, including
        /// "", gives "". Negative values such as "-1" parse and are kept, and the '-1' no-filter
        /// tests in the queries rely on that.
        /// </summary>
        private static string SanitizeIdList(string IdList)
        {
            if (IdList == null)
            {
                return IdList;
            }
            List<string> Ids = new List<string>();
            foreach (string Id in IdList.Split(','))
            {
                long Value;
                if (long.TryParse(Id.Trim(), out Value))
                {
                    Ids.Add(Value.ToString());
                }
            }
            return string.Join(",", Ids);
        }
    }
}

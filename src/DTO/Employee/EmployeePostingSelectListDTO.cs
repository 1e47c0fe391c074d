/*
 * Holds one flat record of ids, codes, names, dates, statuses and an optional activity-history
 * list, with each public property reading and writing its own private backing field. No property
 * validates, converts or notifies, and no member calls another, so values go in only through the
 * setters and out through the getters, and any order of assignment gives the same state. Unset
 * values follow C# defaults: ints read 0 except OUId, strings and the list read null, and every
 * DateTime reads DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeePostingSelectListDTO
    {
        /// <summary>
        /// Starts at -1 instead of the int default of 0, so OUId reads -1 until assigned; it is the
        /// only field in this class with an explicit initializer.
        /// </summary>
        int ouid = -1;
        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }

        int postingpositionid;
        public int PostingPositionId
        {
            get { return postingpositionid; }
            set { postingpositionid = value; }
        }

        int postingreferenceid;
        public int PostingReferenceId
        {
            get { return postingreferenceid; }
            set { postingreferenceid = value; }
        }

        /// <summary>
        /// Kept as free text, unlike TimeSheetStatus, which is an int, so the two statuses cannot
        /// be compared or copied into each other without a conversion.
        /// </summary>
        string postingpositionstatus;
        public string PostingPositionStatus
        {
            get { return postingpositionstatus; }
            set { postingpositionstatus = value; }
        }

        int mmdetailid;
        public int MMDetailId
        {
            get { return mmdetailid; }
            set { mmdetailid = value; }
        }

        int partyid;
        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
        }

        string partycode;
        public string PartyCode
        {
            get { return partycode; }
            set { partycode = value; }
        }

        string partyname;
        public string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }

        int partybranchid;
        public int PartyBranchId
        {
            get { return partybranchid; }
            set { partybranchid = value; }
        }

        string partybranchcode;
        public string PartyBranchCode
        {
            get { return partybranchcode; }
            set { partybranchcode = value; }
        }

        string partybranchname;
        public string PartyBranchName
        {
            get { return partybranchname; }
            set { partybranchname = value; }
        }

        int worktypeid;
        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }

        string worktypecode;
        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }

        string worktypename;
        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }

        /// <summary>
        /// A short holds -32768 to 32767, so assigning an int value here needs an explicit cast,
        /// and an unchecked cast of a larger number wraps.
        /// </summary>
        short hitchslno;
        public short HitchSlNo
        {
            get { return hitchslno; }
            set { hitchslno = value; }
        }

        /// <summary>
        /// HitchStart and HitchEnd are stored independently, so the setters accept the two dates in
        /// either order, and an unset one reads DateTime.MinValue.
        /// </summary>
        DateTime hitchstart;
        public DateTime HitchStart
        {
            get { return hitchstart; }
            set { hitchstart = value; }
        }

        DateTime hitchend;
        public DateTime HitchEnd
        {
            get { return hitchend; }
            set { hitchend = value; }
        }

        string remarks;
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        /// <summary>
        /// Like the hitch dates, DRFrom and DRTo are separate fields with no link between them, and
        /// each reads DateTime.MinValue until assigned.
        /// </summary>
        DateTime drfrom;
        public DateTime DRFrom
        {
            get { return drfrom; }
            set { drfrom = value; }
        }

        DateTime drto;
        public DateTime DRTo
        {
            get { return drto; }
            set { drto = value; }
        }

        string documentnumber;
        public string DocumentNumber
        {
            get { return documentnumber; }
            set { documentnumber = value; }
        }

        string referencenumber;
        public string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }

        int countryid;
        public int CountryId
        {
            get { return countryid; }
            set { countryid = value; }
        }

        string countryname;
        public string CountryName
        {
            get { return countryname; }
            set { countryname = value; }
        }

        int employeeid;
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        string employeecode;
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        string employeename;
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        int rotationid;
        public int RotationId
        {
            get { return rotationid; }
            set { rotationid = value; }
        }

        string rotationname;
        public string RotationName
        {
            get { return rotationname; }
            set { rotationname = value; }
        }

        int projectid;
        public int ProjectId
        {
            get { return projectid; }
            set { projectid = value; }
        }

        string projectname;
        public string ProjectName
        {
            get { return projectname; }
            set { projectname = value; }
        }

        string hitchstatus;
        public string HitchStatus
        {
            get { return hitchstatus; }
            set { hitchstatus = value; }
        }

        int timesheetid;
        public int TimeSheetId
        {
            get { return timesheetid; }
            set { timesheetid = value; }
        }

        /// <summary>
        /// An int, unlike the string statuses above, so an unset value reads 0.
        /// </summary>
        int timesheetstatus;
        public int TimeSheetStatus
        {
            get { return timesheetstatus; }
            set { timesheetstatus = value; }
        }

        /// <summary>
        /// Null until a list is assigned, so callers must set it before adding items.
        /// MonthlyAttendance is resolved through the enclosing namespaces, so no extra using is
        /// needed.
        /// </summary>
        List<MonthlyAttendance.CrewTimesheetActivitiHistoryDTO> crewtimesheetactivitihistorydtos;
        public List<MonthlyAttendance.CrewTimesheetActivitiHistoryDTO> CrewTimesheetActivitiHistoryDTOs
        {
            // Returns the stored reference, not a copy, so items added through this getter change
            // the list that this instance holds.
            get { return crewtimesheetactivitihistorydtos; }
            set { crewtimesheetactivitihistorydtos = value; }
        }

        DateTime documentdate;
        public DateTime DocumentDate
        {
            get { return documentdate; }
            set { documentdate = value; }
        }

        /// <summary>
        /// OUCode and OUId are set separately, so a fresh instance has a null code alongside an id
        /// of -1.
        /// </summary>
        string oucode;
        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }
    }
}

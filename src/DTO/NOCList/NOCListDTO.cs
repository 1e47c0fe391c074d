/*
 * Carries an NOC list as a header record with an ordered collection of detail lines. NOCListDTO
 * holds the header fields and a List of NOCListDetailDTO, and each detail line repeats its
 * parent's id in NOCListId and adds a serial number, particulars and a department. All members are
 * plain get/set pass-throughs, and nothing links a detail's NOCListId to the header it sits under.
 */
namespace Evrenia.PayrollDAL.DTO.NOCList
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Програм   : NOCListDTO
    /// Зорилго   : NOCList бүртгэл мэдээллийг, агуулж File, компонент, веб сервис хооронд дамжуулах
    /// Хувилбар  : UB 1.0              
    ///
    /// Classes:
    /// - NOCListDetailDTO: Жагсаалтын мөр мэдээллийг агуулах хэсэг. NOCListDetailId, NOCListId, NOCListDetailSlNo, NOCListDetailParticulars, DepartmentId, DepartmentCode, DepartmentName, NOCListDetailRemarks
    /// - NOCListDTO: Жагсаалт үндсэн хэсэг. NOCListId, NOCListCode, NOCListName, NOCListSortOrder, NOCListStatus, NOCListVersion, NOCListCreatedbyId, NOCListCreatedOn, NOCListModifiedbyId, NOCListModifiedOn, NOCListCreatedbyName, NOCListModifiedbyName, NOCListDetailArray
    /// </summary>

    public class NOCListDetailDTO
    {
        #region Private variables...
        private int noclistdetailid;
        /// <summary>
        /// noclistid is stored per detail line and is not kept in step with the containing
        /// NOCListDTO. When a header is saved and receives a new id, each detail's NOCListId has to
        /// be updated by the caller.
        /// </summary>
        private int noclistid;
        /// <summary>
        /// noclistdetailslno is a short, so its range is -32768 to 32767. Nothing here numbers the
        /// lines or checks for duplicates, so the order and uniqueness of serial numbers depend on
        /// the caller.
        /// </summary>
        private short noclistdetailslno;
        private string noclistdetailparticulars;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private string noclistdetailremarks;
        #endregion Private variables...

        #region Properties...
        public int NOCListDetailId
        {
            get { return noclistdetailid; }
            set { noclistdetailid = value; }
        }

        public int NOCListId
        {
            get { return noclistid; }
            set { noclistid = value; }
        }

        public short NOCListDetailSlNo
        {
            get { return noclistdetailslno; }
            set { noclistdetailslno = value; }
        }

        public string NOCListDetailParticulars
        {
            get { return noclistdetailparticulars; }
            set { noclistdetailparticulars = value; }
        }

        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }

        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }

        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        public string NOCListDetailRemarks
        {
            get { return noclistdetailremarks; }
            set { noclistdetailremarks = value; }
        }

        #endregion Properties...
    }

    /// <summary>
    /// NOCListDTO is the header record. Its detail lines live in NOCListDetailArray, which despite
    /// its name is a List.
    /// </summary>
    public class NOCListDTO
    {
        #region Private variables...
        private int noclistid;
        private string noclistcode;
        private string noclistname;
        private short noclistsortorder;
        private byte nocliststatus;
        private short noclistversion;
        private int noclistcreatedbyid;
        private DateTime noclistcreatedon;
        private int noclistmodifiedbyid;
        private DateTime noclistmodifiedon;
        private string noclistcreatedbyname;
        private string noclistmodifiedbyname;
        /// <summary>
        /// The detail list is created empty on construction. Callers can therefore Add lines or
        /// loop over them on a new instance without a null check, as long as nothing has since
        /// assigned null through the setter.
        /// </summary>
        private List<NOCListDetailDTO> noclistdetailarray = new List<NOCListDetailDTO>();
        #endregion Private variables...

        #region Properties...
        public int NOCListId
        {
            get { return noclistid; }
            set { noclistid = value; }
        }

        public string NOCListCode
        {
            get { return noclistcode; }
            set { noclistcode = value; }
        }

        public string NOCListName
        {
            get { return noclistname; }
            set { noclistname = value; }
        }

        public short NOCListSortOrder
        {
            get { return noclistsortorder; }
            set { noclistsortorder = value; }
        }

        public byte NOCListStatus
        {
            get { return nocliststatus; }
            set { nocliststatus = value; }
        }

        public short NOCListVersion
        {
            get { return noclistversion; }
            set { noclistversion = value; }
        }

        public int NOCListCreatedById
        {
            get { return noclistcreatedbyid; }
            set { noclistcreatedbyid = value; }
        }

        public DateTime NOCListCreatedOn
        {
            get { return noclistcreatedon; }
            set { noclistcreatedon = value; }
        }

        public int NOCListModifiedById
        {
            get { return noclistmodifiedbyid; }
            set { noclistmodifiedbyid = value; }
        }

        public DateTime NOCListModifiedOn
        {
            get { return noclistmodifiedon; }
            set { noclistmodifiedon = value; }
        }

        public string NOCListCreatedByName
        {
            get { return noclistcreatedbyname; }
            set { noclistcreatedbyname = value; }
        }

        public string NOCListModifiedByName
        {
            get { return noclistmodifiedbyname; }
            set { noclistmodifiedbyname = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so lines added through it change this DTO
        /// directly. The setter replaces the whole list with the given reference, null included.
        /// </summary>
        public List<NOCListDetailDTO> NOCListDetailArray
        {
            get { return noclistdetailarray; }
            set { noclistdetailarray = value; }
        }
        #endregion Properties...
    }
}

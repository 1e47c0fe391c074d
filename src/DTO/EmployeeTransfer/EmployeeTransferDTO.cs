/*
 * Holds an employee transfer header together with its detail lines. Header values (transaction
 * type, organisational unit, transfer type, period, transfer number and dates, reference, remarks,
 * status, version and audit fields) sit in plain get/set properties, and the lines sit in a List
 * of EmployeeTransferDetailDTO. The transfer date and the effective-from date are each kept both
 * as a DateTime and as a separate string. These two forms are not linked, so setting one leaves
 * the other unchanged. Nothing here checks that a line's EmployeeTransferId matches the header's.
 */
using System;
using System.Collections.Generic;
namespace Evrenia.PayrollDAL.DTO.EmployeeTransfer
{
    /// <summary>
    /// A new instance starts with 0 in numeric fields, null strings, DateTime.MinValue dates and an
    /// empty, non-null detail list.
    /// </summary>
    public class EmployeeTransferDTO
    {
        private int employeetransferid;
        private int biztransactiontypeid;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        /// <summary>
        /// A byte from 0 to 255; this class gives no meaning to its values.
        /// </summary>
        private byte biztransactiontypeassetposttype;
        /// <summary>
        /// Ids, codes and names are set independently; changing OUId does not update OUCode or
        /// OUName.
        /// </summary>
        private int ouid;
        private string oucode;
        private string ouname;
        private int transfertypeid;
        private string transfertypecode;
        private string transfertypename;
        /// <summary>
        /// The period id, code, name and date range are separate values. The from date is not
        /// checked to fall before the to date.
        /// </summary>
        private int periodid;
        private string periodcode;
        private string periodname;
        private DateTime periodfromdate;
        private DateTime periodtodate;
        private string employeetransfertransfernumber;
        private DateTime employeetransfertransferdate;
        /// <summary>
        /// A string kept beside the DateTime, not produced from it. It stays null until set, even
        /// after the date is set.
        /// </summary>
        private string employeetransfertransferdatestringformat;
        private DateTime employeetransfereffectivefrom;
        private string employeetransfereffectivefromstringformat;
        private string employeetransferreferencenumber;
        private DateTime employeetransferreferencedate;
        private string employeetransferremarks;
        /// <summary>
        /// Created with each instance, so callers can Add lines straight away without a null check.
        /// </summary>
        private List<EmployeeTransferDetailDTO> employeetransferdetailarray=new List<EmployeeTransferDetailDTO>();
        private byte employeetransferstatus;
        private short employeetransferversion;
        private int employeetransfercreatedbyid;
        private string employeetransfercreatedbyname;
        private DateTime employeetransfercreatedon;
        private int employeetransfermodifiedbyid;
        private string employeetransfermodifiedbyname;
        private DateTime employeetransfermodifiedon;

        public int EmployeeTransferId
        {
            get
            {
                return employeetransferid;
            }

            set
            {
                employeetransferid = value;
            }
        }

        /// <summary>
        /// Spelled Biz here and BIZ in EmiChangeRequestDTO.
        /// </summary>
        public int BizTransactionTypeId
        {
            get
            {
                return biztransactiontypeid;
            }

            set
            {
                biztransactiontypeid = value;
            }
        }

        public string BizTransactionTypeCode
        {
            get
            {
                return biztransactiontypecode;
            }

            set
            {
                biztransactiontypecode = value;
            }
        }

        public string BizTransactionTypeName
        {
            get
            {
                return biztransactiontypename;
            }

            set
            {
                biztransactiontypename = value;
            }
        }

        public byte BizTransactionTypeAssetPostType
        {
            get
            {
                return biztransactiontypeassetposttype;
            }

            set
            {
                biztransactiontypeassetposttype = value;
            }
        }

        public int OUId
        {
            get
            {
                return ouid;
            }

            set
            {
                ouid = value;
            }
        }

        public string OUCode
        {
            get
            {
                return oucode;
            }

            set
            {
                oucode = value;
            }
        }

        public string OUName
        {
            get
            {
                return ouname;
            }

            set
            {
                ouname = value;
            }
        }

        public int TransferTypeId
        {
            get
            {
                return transfertypeid;
            }

            set
            {
                transfertypeid = value;
            }
        }

        public string TransferTypeCode
        {
            get
            {
                return transfertypecode;
            }

            set
            {
                transfertypecode = value;
            }
        }

        public string TransferTypeName
        {
            get
            {
                return transfertypename;
            }

            set
            {
                transfertypename = value;
            }
        }

        public int PeriodId
        {
            get
            {
                return periodid;
            }

            set
            {
                periodid = value;
            }
        }

        public string PeriodCode
        {
            get
            {
                return periodcode;
            }

            set
            {
                periodcode = value;
            }
        }

        public string PeriodName
        {
            get
            {
                return periodname;
            }

            set
            {
                periodname = value;
            }
        }

        public DateTime PeriodFromDate
        {
            get
            {
                return periodfromdate;
            }

            set
            {
                periodfromdate = value;
            }
        }

        public DateTime PeriodToDate
        {
            get
            {
                return periodtodate;
            }

            set
            {
                periodtodate = value;
            }
        }

        public string EmployeeTransferTransferNumber
        {
            get
            {
                return employeetransfertransfernumber;
            }

            set
            {
                employeetransfertransfernumber = value;
            }
        }

        public DateTime EmployeeTransferTransferDate
        {
            get
            {
                return employeetransfertransferdate;
            }

            set
            {
                employeetransfertransferdate = value;
            }
        }

        public string EmployeeTransferTransferDateStringFormat
        {
            get
            {
                return employeetransfertransferdatestringformat;
            }

            set
            {
                employeetransfertransferdatestringformat = value;
            }
        }

        public DateTime EmployeeTransferEffectiveFrom
        {
            get
            {
                return employeetransfereffectivefrom;
            }

            set
            {
                employeetransfereffectivefrom = value;
            }
        }

        /// <summary>
        /// Like the transfer date string, this is stored separately and can disagree with
        /// EmployeeTransferEffectiveFrom.
        /// </summary>
        public string EmployeeTransferEffectiveFromStringFormat
        {
            get
            {
                return employeetransfereffectivefromstringformat;
            }

            set
            {
                employeetransfereffectivefromstringformat = value;
            }
        }

        public string EmployeeTransferReferenceNumber
        {
            get
            {
                return employeetransferreferencenumber;
            }

            set
            {
                employeetransferreferencenumber = value;
            }
        }

        public DateTime EmployeeTransferReferenceDate
        {
            get
            {
                return employeetransferreferencedate;
            }

            set
            {
                employeetransferreferencedate = value;
            }
        }

        public string EmployeeTransferRemarks
        {
            get
            {
                return employeetransferremarks;
            }

            set
            {
                employeetransferremarks = value;
            }
        }

        /// <summary>
        /// The getter returns the list itself, not a copy, so adding or removing lines through it
        /// changes this object. The setter stores whatever reference is passed, including null.
        /// After null is stored, the getter returns null and the empty-list start no longer holds.
        /// </summary>
        public List<EmployeeTransferDetailDTO> EmployeeTransferDetailArray
        {
            get
            {
                return employeetransferdetailarray;
            }

            set
            {
                employeetransferdetailarray = value;
            }
        }

        /// <summary>
        /// A byte from 0 to 255, stored as passed; this class gives no meaning to any status value.
        /// </summary>
        public byte EmployeeTransferStatus
        {
            get
            {
                return employeetransferstatus;
            }

            set
            {
                employeetransferstatus = value;
            }
        }

        /// <summary>
        /// A short from -32768 to 32767; never incremented here.
        /// </summary>
        public short EmployeeTransferVersion
        {
            get
            {
                return employeetransferversion;
            }

            set
            {
                employeetransferversion = value;
            }
        }

        /// <summary>
        /// The creator and modifier ids and names are independent; changing an id does not change
        /// the matching name.
        /// </summary>
        public int EmployeeTransferCreatedById
        {
            get
            {
                return employeetransfercreatedbyid;
            }

            set
            {
                employeetransfercreatedbyid = value;
            }
        }

        public string EmployeeTransferCreatedByName
        {
            get
            {
                return employeetransfercreatedbyname;
            }

            set
            {
                employeetransfercreatedbyname = value;
            }
        }

        /// <summary>
        /// Reads as DateTime.MinValue until set, like every other date in the class.
        /// </summary>
        public DateTime EmployeeTransferCreatedOn
        {
            get
            {
                return employeetransfercreatedon;
            }

            set
            {
                employeetransfercreatedon = value;
            }
        }

        public int EmployeeTransferModifiedById
        {
            get
            {
                return employeetransfermodifiedbyid;
            }

            set
            {
                employeetransfermodifiedbyid = value;
            }
        }

        public string EmployeeTransferModifiedByName
        {
            get
            {
                return employeetransfermodifiedbyname;
            }

            set
            {
                employeetransfermodifiedbyname = value;
            }
        }

        public DateTime EmployeeTransferModifiedOn
        {
            get
            {
                return employeetransfermodifiedon;
            }

            set
            {
                employeetransfermodifiedon = value;
            }
        }
    }
}

/*
 * Holds one EMI change request as a flat set of values. The request's own number, date, amounts,
 * remarks and audit fields sit beside the id, code and name of each record it points to: business
 * transaction type, organisational unit, advance, employee and pay period. Each public property
 * reads or writes exactly one private field with no check or conversion, so nothing is worked out
 * from anything else. Interest days, interest amount, the amount interest is on and the interest
 * date range are separate values, and changing one leaves the others as they were.
 */
using System;
namespace Evrenia.PayrollDAL.DTO.EmiChangeRequest
{
    /// <summary>
    /// A reference type, so every holder of an instance sees the same values, and a method that
    /// sets a property on an instance it was given changes it for the caller too. A new instance
    /// has 0 in every numeric field, null in every string and DateTime.MinValue in every date until
    /// a caller sets them.
    /// </summary>
    public class EmiChangeRequestDTO
    {
        private int emichangerequestid;
        private int biztransactiontypeid;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        /// <summary>
        /// Id, code and name are kept as separate fields. Setting an id does not look up or refresh
        /// the matching code or name, so a caller that changes OUId must also set OUCode and OUName
        /// if those are shown.
        /// </summary>
        private int ouid;
        private string oucode;
        private string ouname;
        /// <summary>
        /// A period id held apart from payperiodid; neither is ever copied into the other here.
        /// </summary>
        private int emichangerequestperiodid;
        private string emichangerequestnumber;
        /// <summary>
        /// DateTime is a value type and cannot be null, so an unset date reads as DateTime.MinValue
        /// rather than as missing. Callers that need to know whether a date was set must test for
        /// that value.
        /// </summary>
        private DateTime emichangerequestdate;
        private int advanceid;
        private string advanceadvancenumber;
        private DateTime advanceadvancedate;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int payperiodid;
        private string payperiodcode;
        private string payperiodname;
        /// <summary>
        /// The installment, requested and approved amounts are independent doubles. Nothing here
        /// checks that the approved amount is at most the requested one, or that any amount is not
        /// negative. As doubles, fractions such as 0.1 are held approximately, so two amounts that
        /// print the same may not compare equal with ==.
        /// </summary>
        private double emichangerequestinstallmentamount;
        private double emichangerequestrequestedamount;
        private double emichangerequestapprovedamount;
        private string emichangerequestremarks;
        private int emichangerequestcreatedbyid;
        private string emichangerequestcreatedbyname;
        private DateTime emichangerequestcreatedon;
        private int emichangerequestmodifiedbyid;
        private string emichangerequestmodifiedbyname;
        private DateTime emichangerequestmodifiedon;
        /// <summary>
        /// A short holds -32768 to 32767; adding 1 to 32767 in unchecked code wraps to -32768.
        /// </summary>
        private short emichangerequestversion;
        /// <summary>
        /// A byte holds 0 to 255; this class gives no meaning to any status value.
        /// </summary>
        private byte emichangerequeststatus;
        /// <summary>
        /// Stored as given, not worked out from the advance or from the installment amounts.
        /// </summary>
        private double advanceamountremaining;
        /// <summary>
        /// Exposed below through a property spelled emichangerequestInterestPayType, which differs
        /// from this field only in the capital I. C# is case-sensitive, so these are two distinct
        /// names.
        /// </summary>
        private byte emichangerequestinterestpaytype;
        private short emichangerequestinterestdays;
        private double emichangerequestinterestamount;
        private double emichangerequestinterestonamount;
        /// <summary>
        /// The from and till dates are not checked against each other or against
        /// emichangerequestinterestdays. A caller can store a till date earlier than the from date.
        /// </summary>
        private DateTime emichangerequestinterestfromdate;
        private DateTime emichangerequestinteresttilldate;



        public int EmiChangeRequestId
        {
            get
            {
                return emichangerequestid;
            }

            set
            {
                emichangerequestid = value;
            }
        }

        /// <summary>
        /// Spelled BIZ here but Biz in EmployeeTransferDTO. Code that maps properties by exact,
        /// case-sensitive name must handle both spellings.
        /// </summary>
        public int BIZTransactionTypeId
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

        public string BIZTransactionTypeCode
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

        public string BIZTransactionTypeName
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

        public int EmiChangeRequestPeriodId
        {
            get
            {
                return emichangerequestperiodid;
            }

            set
            {
                emichangerequestperiodid = value;
            }
        }

        public string EmiChangeRequestNumber
        {
            get
            {
                return emichangerequestnumber;
            }

            set
            {
                emichangerequestnumber = value;
            }
        }

        public DateTime EmiChangeRequestDate
        {
            get
            {
                return emichangerequestdate;
            }

            set
            {
                emichangerequestdate = value;
            }
        }

        public int AdvanceId
        {
            get
            {
                return advanceid;
            }

            set
            {
                advanceid = value;
            }
        }

        public string AdvanceAdvanceNumber
        {
            get
            {
                return advanceadvancenumber;
            }

            set
            {
                advanceadvancenumber = value;
            }
        }

        public DateTime AdvanceAdvanceDate
        {
            get
            {
                return advanceadvancedate;
            }

            set
            {
                advanceadvancedate = value;
            }
        }

        /// <summary>
        /// The backing field is declared after the status field; declaration order does not affect
        /// this property.
        /// </summary>
        public double AdvanceAmountRemaining
        {
            get
            {
                return advanceamountremaining;
            }

            set
            {
                advanceamountremaining = value;
            }
        }

        public int EmployeeId
        {
            get
            {
                return employeeid;
            }

            set
            {
                employeeid = value;
            }
        }

        public string EmployeeCode
        {
            get
            {
                return employeecode;
            }

            set
            {
                employeecode = value;
            }
        }

        public string EmployeeName
        {
            get
            {
                return employeename;
            }

            set
            {
                employeename = value;
            }
        }

        public int PayPeriodId
        {
            get
            {
                return payperiodid;
            }

            set
            {
                payperiodid = value;
            }
        }

        public string PayPeriodCode
        {
            get
            {
                return payperiodcode;
            }

            set
            {
                payperiodcode = value;
            }
        }

        public string PayPeriodName
        {
            get
            {
                return payperiodname;
            }

            set
            {
                payperiodname = value;
            }
        }

        public double EmiChangeRequestInstallmentAmount
        {
            get
            {
                return emichangerequestinstallmentamount;
            }

            set
            {
                emichangerequestinstallmentamount = value;
            }
        }

        /// <summary>
        /// Any double is accepted here and in the approved amount below, including negative values
        /// and NaN.
        /// </summary>
        public double EmiChangeRequestRequestedAmount
        {
            get
            {
                return emichangerequestrequestedamount;
            }

            set
            {
                emichangerequestrequestedamount = value;
            }
        }

        public double EmiChangeRequestApprovedAmount
        {
            get
            {
                return emichangerequestapprovedamount;
            }

            set
            {
                emichangerequestapprovedamount = value;
            }
        }

        public string EmiChangeRequestRemarks
        {
            get
            {
                return emichangerequestremarks;
            }

            set
            {
                emichangerequestremarks = value;
            }
        }

        public int EmiChangeRequestCreatedbyId
        {
            get
            {
                return emichangerequestcreatedbyid;
            }

            set
            {
                emichangerequestcreatedbyid = value;
            }
        }

        public string EmiChangeRequestCreatedbyName
        {
            get
            {
                return emichangerequestcreatedbyname;
            }

            set
            {
                emichangerequestcreatedbyname = value;
            }
        }

        public DateTime EmiChangeRequestCreatedOn
        {
            get
            {
                return emichangerequestcreatedon;
            }

            set
            {
                emichangerequestcreatedon = value;
            }
        }

        public int EmiChangeRequestModifiedbyId
        {
            get
            {
                return emichangerequestmodifiedbyid;
            }

            set
            {
                emichangerequestmodifiedbyid = value;
            }
        }

        public string EmiChangeRequestModifiedbyName
        {
            get
            {
                return emichangerequestmodifiedbyname;
            }

            set
            {
                emichangerequestmodifiedbyname = value;
            }
        }

        public DateTime EmiChangeRequestModifiedOn
        {
            get
            {
                return emichangerequestmodifiedon;
            }

            set
            {
                emichangerequestmodifiedon = value;
            }
        }

        /// <summary>
        /// The version is only stored; nothing here increments it when other properties change.
        /// </summary>
        public short EmiChangeRequestVersion
        {
            get
            {
                return emichangerequestversion;
            }

            set
            {
                emichangerequestversion = value;
            }
        }

        /// <summary>
        /// Any byte from 0 to 255 is stored as passed.
        /// </summary>
        public byte EmiChangeRequestStatus
        {
            get
            {
                return emichangerequeststatus;
            }

            set
            {
                emichangerequeststatus = value;
            }
        }

        /// <summary>
        /// The name starts with a lower-case e, unlike the other properties. Binding or reflection
        /// by property name must use this exact spelling.
        /// </summary>
        public byte emichangerequestInterestPayType
        {
            get
            {
                return emichangerequestinterestpaytype;
            }

            set
            {
                emichangerequestinterestpaytype = value;
            }
        }

        /// <summary>
        /// Ranges from -32768 to 32767 days and is not derived from the interest dates.
        /// </summary>
        public short EmiChangeRequestInterestDays
        {
            get
            {
                return emichangerequestinterestdays;
            }

            set
            {
                emichangerequestinterestdays = value;
            }
        }

        public double EmiChangeRequestInterestAmount
        {
            get
            {
                return emichangerequestinterestamount;
            }

            set
            {
                emichangerequestinterestamount = value;
            }
        }

        /// <summary>
        /// Separate from EmiChangeRequestInterestAmount; setting one does not recalculate the
        /// other.
        /// </summary>
        public double EmiChangeRequestInterestOnAmount
        {
            get
            {
                return emichangerequestinterestonamount;
            }

            set
            {
                emichangerequestinterestonamount = value;
            }
        }

        public DateTime EmiChangeRequestInterestFromDate
        {
            get
            {
                return emichangerequestinterestfromdate;
            }

            set
            {
                emichangerequestinterestfromdate = value;
            }
        }

        public DateTime EmiChangeRequestInterestTillDate
        {
            get
            {
                return emichangerequestinteresttilldate;
            }

            set
            {
                emichangerequestinteresttilldate = value;
            }
        }
    }
}

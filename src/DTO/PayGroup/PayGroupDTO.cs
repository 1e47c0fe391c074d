/*
 * Carries a pay group record and a separate value type holding just an id, code and name. Every
 * property in both types just reads or writes its own field, with no checks or side effects.
 */
using System;





namespace Evrenia.PayrollDAL.DTO.PayGroup

{
    public class PayGroupDTO

	{

        //Properties

		#region Properties

		

		private int paygroupid;

		private string paygroupcode;

		private string paygroupname;

		private short paygroupsortorder;

		private byte paygroupstatus;

		/// <summary>
		/// A short version number. Nothing in this class increments it, so callers must set it.
		/// </summary>
		private short paygroupversion;

		private int paygroupcreatedbyid;

		/// <summary>
		/// Has no initializer, so an unset date reads as DateTime.MinValue, 1 Jan 0001; the
		/// modified date behaves the same.
		/// </summary>
		private DateTime paygroupcreatedon;

		private int paygroupmodifiedbyid;

		private DateTime paygroupmodifiedon;

		#endregion

		

		

		//Let Get

		#region Let Get

		public int PayGroupId

		{

			get { return paygroupid; }

			set { paygroupid  = value; }

		}
		public string PayGroupCode

		{

			get { return paygroupcode; }

			set { paygroupcode = value; }

		}

		public string PayGroupName

		{

			get { return paygroupname; }

			set { paygroupname = value; }

		}

		public short PayGroupSortOrder

		{

			get { return paygroupsortorder; }

			set { paygroupsortorder = value; }

		}

		/// <summary>
		/// Stored as given, and no property here ties the status to the version or audit fields.
		/// </summary>
		public byte PayGroupStatus

		{

			get { return paygroupstatus; }

			set { paygroupstatus = value; }

		}

		public short PayGroupVersion

		{

			get { return paygroupversion; }

			set { paygroupversion = value; }

		}

		public int PayGroupCreatedById

		{

			get { return paygroupcreatedbyid; }

			set { paygroupcreatedbyid = value; }

		}

		public DateTime PayGroupCreatedOn

		{

			get { return paygroupcreatedon; }

			set { paygroupcreatedon = value; }

		}

		public int PayGroupModifiedById

		{

			get { return paygroupmodifiedbyid; }

			set { paygroupmodifiedbyid = value; }

		}

		public DateTime PayGroupModifiedOn

		{

			get { return paygroupmodifiedon; }

			set { paygroupmodifiedon = value; }

		}

		#endregion

	}
    /// <summary>
    /// A struct, so assigning or passing it copies all three fields, and changing a copy leaves the
    /// original alone. default(PayGroupPicklistDTO) has Id 0 with null Code and Name.
    /// </summary>
    public struct PayGroupPicklistDTO
    {

        #region Properties

        private int id;

        private string code;

        private string name;
        #endregion

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}

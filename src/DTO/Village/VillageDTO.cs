#region Filename Description
/*****************************************************************************/
// FileName            :   VillageDTO.cs
/*****************************************************************************/
// Description	       :  Data Transfer Object of Village Entity
/*****************************************************************************/
#endregion
#region NameSpace Reference
using System;
#endregion
 namespace Evrenia.PayrollDAL.DTO.Village
 {
    	/// <summary>
    	/// Each property reads or writes one backing field with no validation or conversion. A new
    	/// instance therefore holds zeros, nulls and DateTime.MinValue everywhere except
    	/// TransporterId, which starts at -1.
    	/// </summary>
    	public class VillageDTO
     {


         #region Private Variable Declarations

         private int villageid;
         private string villagecode;
         private string villagename;
         /// <summary>
         /// Distance and the two amounts below are independent doubles. No amount is computed from
         /// the distance inside this class.
         /// </summary>
         private double villagedistance;
         private double villageemployeramount;
         private double villageemployeeamount;
         /// <summary>
         /// Starts at 0, whereas transporterid below starts at -1. The two ids therefore show
         /// different values when neither has been assigned.
         /// </summary>
         private int vehicleid;
         private string vehiclenumber;
         /// <summary>
         /// Starts at -1, so an unassigned TransporterId reads -1 rather than 0.
         /// </summary>
         private int transporterid = -1;
         private string transportercode;
         private string transportername;
         /// <summary>
         /// Int16, so a sort order is limited to -32768 through 32767.
         /// </summary>
         private Int16 villagesortorder;
         private byte villagestatus;
         /// <summary>
         /// The class never increments this value. Whatever the caller assigns is what
         /// VillageVersion returns.
         /// </summary>
         private Int16 villageversion;
         private int villagecreatedbyid;
         /// <summary>
         /// Both audit timestamps read DateTime.MinValue until set, because neither field has an
         /// initialiser.
         /// </summary>
         private DateTime villagecreatedon;
         private int villagemodifiedbyid;
         private DateTime villagemodifiedon;
         #endregion


         #region Public Variable Declarations

  public int VillageId
  {
   get { return this.villageid; }
   set { this.villageid = value; }
  }

         public string VillageCode
   {
      get { return this.villagecode; }
      set { this.villagecode = value; }
  }

         public string VillageName
   {
      get { return this.villagename; }
      set { this.villagename = value; }
  }

         public double VillageDistance
   {
      get { return this.villagedistance; }
      set { this.villagedistance = value; }
  }

         public double VillageEmployerAmount
   {
      get { return this.villageemployeramount; }
      set { this.villageemployeramount = value; }
  }

         public double VillageEmployeeAmount
   {
      get { return this.villageemployeeamount; }
      set { this.villageemployeeamount = value; }
  }

         public int VehicleId
   {
      get { return this.vehicleid; }
      set { this.vehicleid = value; }
  }

         public string VehicleNumber
   {
      get { return this.vehiclenumber; }
      set { this.vehiclenumber = value; }
  }

         public int TransporterId
         {
         get { return this.transporterid; }
         set { this.transporterid = value; }
        }

         public string TransporterCode
         {
            get { return this.transportercode; }
            set { this.transportercode = value; }
        }

         public string TransporterName
         {
            get { return this.transportername; }
            set { this.transportername = value; }
        }

         public Int16 VillageSortOrder
   {
      get { return this.villagesortorder; }
      set { this.villagesortorder = value; }
  }

         public byte VillageStatus
   {
      get { return this.villagestatus; }
      set { this.villagestatus = value; }
  }

         public Int16 VillageVersion
   {
      get { return this.villageversion; }
      set { this.villageversion = value; }
  }

         public int VillageCreatedById
   {
      get { return this.villagecreatedbyid; }
      set { this.villagecreatedbyid = value; }
  }

         public DateTime VillageCreatedOn
   {
      get { return this.villagecreatedon; }
      set { this.villagecreatedon = value; }
  }

         public int VillageModifiedById
   {
      get { return this.villagemodifiedbyid; }
      set { this.villagemodifiedbyid = value; }
  }

         public DateTime VillageModifiedOn
   {
      get { return this.villagemodifiedon; }
      set { this.villagemodifiedon = value; }
  }
       
        #endregion
    }

 }

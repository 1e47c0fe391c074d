#region Filename Description
/****************************************************************************
// FileName            :    VillagePicklistDTO.cs
/*****************************************************************************/
// Description         :    This file hods the list of items for the
//                          corresponding picklists.
/*****************************************************************************/
#endregion
#region NameSpace Reference
#endregion 
namespace Evrenia.PayrollDAL.DTO.Village
 {
	/// <summary>
	/// A value type, so every assignment or read through a List&lt;T&gt; indexer yields a copy.
	/// Writing list[i].Name = x does not compile, and changing a copy leaves the stored item
	/// unchanged. default(VillagePicklistDTO) has Id 0 and null Code and Name.
	/// </summary>
	public struct VillagePicklistDTO
    {
        #region Private Variable Declarations
    	    private int id;
        private string code;
        private string name;
        #endregion
        #region Public Variable Declarations
		  public int Id
		  { 
			   get{ return this.id; }
			   set{ this.id = value; }
		  }
		  public string Code
		  { 
			   get{ return this.code; }
			   set{ this.code = value; }
		  }
		  public string Name
		  { 
			   get{ return this.name; }
			   set{ this.name = value; }
		  }
        #endregion
   }     
 }

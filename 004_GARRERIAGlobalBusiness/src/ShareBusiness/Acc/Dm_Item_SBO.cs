using System;
using System.Data.SqlClient;
using System.Security;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global.Business.ShareBusiness.Acc
{
    /// <summary>
    /// C#_Business of Dm_Item_SBO
    ///  ** Class Description   : This Business is convention to access to table dm_item_sbo
    ///  ** Class Version       : 1.0.0.7
    ///  ** Date Created        : 03/11/2016 10:41:21
    ///  ** Lastest Date Update : 07/11/2016 
    /// </summary>
    [Serializable]
    public class Dm_Item_SBO : IHead
    {
        #region Default Constructor ---

        /// <summary>
        /// Default Constructor
        /// </summary> 
        public Dm_Item_SBO()
        {
        }
        #endregion

        #region Class members ---
				/// <summary>
				/// Backing fields are unchecked. Active starts at 0 and Item_SBO_Id and the other
				/// strings start null.
				/// </summary>
				private short mActive;
				private string mItem_SBO_Id;
				private string mItem_SBO_Name;
				private string mUser_Id;
		        /// <summary>
		        /// Starts at NONE. Setting Item_SBO_Name or any other property does not change it,
		        /// so callers record edits themselves.
		        /// </summary>
		        private DataState mDataState = DataState.NONE;

				/// <summary>
				/// Object field preset to an empty string. Serializing the class requires its value
				/// to be serializable.
				/// </summary>
				private object mIdValue = string.Empty;

        #endregion

        #region Public properties ---

		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public short Active
				{
				  set { mActive = value; }
				  get { return mActive; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Item_SBO_Id
				{
				  set { mItem_SBO_Id = value; }
				  get { return mItem_SBO_Id; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Item_SBO_Name
				{
				  set { mItem_SBO_Name = value; }
				  get { return mItem_SBO_Name; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string User_Id
				{
				  set { mUser_Id = value; }
				  get { return mUser_Id; }
				}
		        public DataState DataState
		        {
                    set { mDataState = value; }
                    get { return mDataState; }
		        }
				
		        public object IdValue
		        {
		            get { return mIdValue; }
                    set { mIdValue = value; }
		        }

		#endregion

    }    
}

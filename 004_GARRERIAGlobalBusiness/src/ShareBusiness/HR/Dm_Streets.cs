using System;
using System.Data.SqlClient;
using System.Security;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global.Business.ShareBusiness.HR
{
    /// <summary>
    /// C#_Business of Dm_Streets
    ///  ** Class Description   : This Business is convention to access to table dm_streets
    ///  ** Class Version       : 1.0.0.7
    ///  ** Date Created        : 20/07/2016 16:51:09
    ///  ** Lastest Date Update : 07/11/2016 
    /// </summary>
    [Serializable]
    public class Dm_Streets : IHead
    {
        #region Default Constructor ---

        /// <summary>
        /// Default Constructor
        /// </summary> 
        public Dm_Streets()
        {
        }
        #endregion

        #region Class members ---
				/// <summary>
				/// Values are stored exactly as assigned. Strings start null and Active starts at
				/// 0, and no setter rejects anything.
				/// </summary>
				private string mStreet_Id;
				private string mStreet_Name;
				private string mDistrict_Id;
				private string mUser_Id;
				private short mActive;
		        /// <summary>
		        /// Begins as NONE. Assigning Street_Name, District_Id or any other field never
		        /// touches it, so code that edits a street must set it explicitly.
		        /// </summary>
		        private DataState mDataState = DataState.NONE;

				/// <summary>
				/// Held as object with an empty string preset. The [Serializable] class requires
				/// whatever is placed here to be serializable as well.
				/// </summary>
				private object mIdValue = string.Empty;

        #endregion

        #region Public properties ---

		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Street_Id
				{
				  set { mStreet_Id = value; }
				  get { return mStreet_Id; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Street_Name
				{
				  set { mStreet_Name = value; }
				  get { return mStreet_Name; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string District_Id
				{
				  set { mDistrict_Id = value; }
				  get { return mDistrict_Id; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string User_Id
				{
				  set { mUser_Id = value; }
				  get { return mUser_Id; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public short Active
				{
				  set { mActive = value; }
				  get { return mActive; }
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

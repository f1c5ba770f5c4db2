using System;
using System.Data.SqlClient;
using System.Security;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global.Business.ShareBusiness.Hotel
{
    /// <summary>
    /// C#_Business of Dm_Nationality
    ///  ** Class Description   : This Business is convention to access to table dm_nationality
    ///  ** Class Version       : 1.0.0.7
    ///  ** Date Created        : 20/07/2016 16:51:09
    ///  ** Lastest Date Update : 07/11/2016 
    /// </summary>
    [Serializable]
    public class Dm_Nationality : IHead
    {
        #region Default Constructor ---

        /// <summary>
        /// Default Constructor
        /// </summary> 
        public Dm_Nationality()
        {
        }
        #endregion

        #region Class members ---
				/// <summary>
				/// Active starts at 0 and the strings start null. None of the setters check their
				/// input.
				/// </summary>
				private short mActive;
				private string mNationality_Id;
				private string mNationality_Name;
				private string mUser_Id;
		        /// <summary>
		        /// Initially NONE. Other setters leave it untouched, so a changed Nationality_Name
		        /// is not reflected here until a caller updates it.
		        /// </summary>
		        private DataState mDataState = DataState.NONE;

				/// <summary>
				/// An empty string by default, typed object. Because the class is [Serializable], a
				/// stored value must be serializable.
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
				public string Nationality_Id
				{
				  set { mNationality_Id = value; }
				  get { return mNationality_Id; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Nationality_Name
				{
				  set { mNationality_Name = value; }
				  get { return mNationality_Name; }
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

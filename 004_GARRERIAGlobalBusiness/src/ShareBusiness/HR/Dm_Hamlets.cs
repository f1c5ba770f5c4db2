using System;
using System.Data.SqlClient;
using System.Security;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global.Business.ShareBusiness.HR
{
    /// <summary>
    /// C#_Business of Dm_Hamlets
    ///  ** Class Description   : This Business is convention to access to table dm_hamlets
    ///  ** Class Version       : 1.0.0.7
    ///  ** Date Created        : 20/07/2016 16:51:09
    ///  ** Lastest Date Update : 07/11/2016 
    /// </summary>
    [Serializable]
    public class Dm_Hamlets : IHead
    {
        #region Default Constructor ---

        /// <summary>
        /// Default Constructor
        /// </summary> 
        public Dm_Hamlets()
        {
        }
        #endregion

        #region Class members ---
				/// <summary>
				/// No setter validates. Hamlet_Id and the other strings start null, and Active
				/// starts at 0.
				/// </summary>
				private string mHamlet_Id;
				private string mHamlet_Name;
				private string mCommune_Id;
				private string mUser_Id;
				private short mActive;
		        /// <summary>
		        /// Stays NONE until set directly. Changing Hamlet_Name or any other property leaves
		        /// it as it is, so edit tracking is the caller's job.
		        /// </summary>
		        private DataState mDataState = DataState.NONE;

				/// <summary>
				/// Object-typed and preset to an empty string. Since the class is [Serializable],
				/// any value stored here must be serializable too.
				/// </summary>
				private object mIdValue = string.Empty;

        #endregion

        #region Public properties ---

		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Hamlet_Id
				{
				  set { mHamlet_Id = value; }
				  get { return mHamlet_Id; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Hamlet_Name
				{
				  set { mHamlet_Name = value; }
				  get { return mHamlet_Name; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Commune_Id
				{
				  set { mCommune_Id = value; }
				  get { return mCommune_Id; }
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

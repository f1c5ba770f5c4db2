using System;
using System.Data.SqlClient;
using System.Security;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global.Business.ShareBusiness.POS
{
    /// <summary>
    /// C#_Business of Dm_Phone_Internal
    ///  ** Class Description   : This Business is convention to access to table dm_phone_internal
    ///  ** Class Version       : 1.0.0.7
    ///  ** Date Created        : 04/04/2017 15:38:55
    ///  ** Lastest Date Update : 07/11/2016 
    /// </summary>
    public class Dm_Phone_Internal : IHead
    {
        #region Default Constructor ---

        /// <summary>
        /// Default Constructor
        /// </summary> 
        public Dm_Phone_Internal()
        {
        }
        #endregion

        #region Class members ---
				/// <summary>
				/// Backing fields carry no checks. Strings start null and Active starts at 0 until
				/// assigned.
				/// </summary>
				private string mPhone;
				private string mName;
				private string mComments;
				private short mActive;
				private string mUser_Id;
		        /// <summary>
		        /// Starts at NONE and is never changed by the other setters. Editing Phone, Name or
		        /// another field does not mark the record, so callers must set the state.
		        /// </summary>
		        private DataState mDataState = DataState.NONE;

				/// <summary>
				/// Typed object and preset to an empty string, so it holds a string, not null, on a
				/// record whose key was never set.
				/// </summary>
				private object mIdValue = string.Empty;

        #endregion

        #region Public properties ---

		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Phone
				{
				  set { mPhone = value; }
				  get { return mPhone; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Name
				{
				  set { mName = value; }
				  get { return mName; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Comments
				{
				  set { mComments = value; }
				  get { return mComments; }
				}
		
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

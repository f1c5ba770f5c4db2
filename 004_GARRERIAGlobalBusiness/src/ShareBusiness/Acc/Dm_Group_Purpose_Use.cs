/*
 * Holds the column values of one group purpose use record as plain get/set properties, along with
 * a DataState and an IdValue. No member validates, converts or saves anything: callers fill the
 * fields and read them back. The Serializable attribute lets instances go through .NET
 * serialization.
 */
using System;
using System.Data.SqlClient;
using System.Security;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global.Business.ShareBusiness.Acc
{
    /// <summary>
    /// C#_Business of Dm_Group_Purpose_Use
    ///  ** Class Description   : This Business is convention to access to table dm_group_purpose_use
    ///  ** Class Version       : 1.0.0.7
    ///  ** Date Created        : 21/09/2016 14:24:10
    ///  ** Lastest Date Update : 07/11/2016 
    /// </summary>
    [Serializable]
    public class Dm_Group_Purpose_Use : IHead
    {
        #region Default Constructor ---

        /// <summary>
        /// Default Constructor
        /// </summary> 
        public Dm_Group_Purpose_Use()
        {
        }
        #endregion

        #region Class members ---
				/// <summary>
				/// The empty constructor sets nothing, so these string fields start as null and
				/// Active starts at 0 until a caller assigns them.
				/// </summary>
				private string mGroup_Purpose_Use_Id;
				private string mGroup_Purpose_Use_Name;
				private string mComments;
				private short mActive;
				private string mUser_Id;
		        /// <summary>
		        /// Starts as DataState.NONE, so a new instance reports NONE until a caller assigns
		        /// another state; nothing in this class changes it afterwards.
		        /// </summary>
		        private DataState mDataState = DataState.NONE;

				/// <summary>
				/// Declared as object but set to an empty string, so IdValue on a new instance
				/// returns "" rather than null; any type may be stored later.
				/// </summary>
				private object mIdValue = string.Empty;

        #endregion

        #region Public properties ---

		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Group_Purpose_Use_Id
				{
				  set { mGroup_Purpose_Use_Id = value; }
				  get { return mGroup_Purpose_Use_Id; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Group_Purpose_Use_Name
				{
				  set { mGroup_Purpose_Use_Name = value; }
				  get { return mGroup_Purpose_Use_Name; }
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

/*
 * Carries one priority level record as settable properties: its id, name, comments, an Active flag
 * stored as a short, and a user id. It also carries a DataState and an IdValue. Every property
 * reads and writes its backing field directly, with no checks, so the values are only as valid as
 * whatever the caller assigned. The class is marked Serializable.
 */
using System;
using System.Data.SqlClient;
using System.Security;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global.Business.ShareBusiness.Acc
{
    /// <summary>
    /// C#_Business of Dm_Priority_Level
    ///  ** Class Description   : This Business is convention to access to table dm_priority_level
    ///  ** Class Version       : 1.0.0.7
    ///  ** Date Created        : 21/09/2016 14:24:10
    ///  ** Lastest Date Update : 07/11/2016 
    /// </summary>
    [Serializable]
    public class Dm_Priority_Level : IHead
    {
        #region Default Constructor ---

        /// <summary>
        /// Default Constructor
        /// </summary> 
        public Dm_Priority_Level()
        {
        }
        #endregion

        #region Class members ---
				/// <summary>
				/// No constructor logic supplies defaults, so the id, name, comments and user id
				/// read back as null until set, and Active reads 0.
				/// </summary>
				private string mPriority_Level_Id;
				private string mPriority_Level_Name;
				private string mComments;
				private short mActive;
				private string mUser_Id;
		        /// <summary>
		        /// Begins at DataState.NONE and only changes when a caller sets the DataState
		        /// property.
		        /// </summary>
		        private DataState mDataState = DataState.NONE;

				/// <summary>
				/// The empty-string default means a new instance's IdValue is "" rather than null.
				/// Because the type is object, a number or any other value can replace it.
				/// </summary>
				private object mIdValue = string.Empty;

        #endregion

        #region Public properties ---

		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Priority_Level_Id
				{
				  set { mPriority_Level_Id = value; }
				  get { return mPriority_Level_Id; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Priority_Level_Name
				{
				  set { mPriority_Level_Name = value; }
				  get { return mPriority_Level_Name; }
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

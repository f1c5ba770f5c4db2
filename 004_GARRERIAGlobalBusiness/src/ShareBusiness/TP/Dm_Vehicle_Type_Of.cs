using System;
using System.Data.SqlClient;
using System.Security;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global.Business.ShareBusiness.TP
{
    /// <summary>
    /// C#_Business of Dm_Vehicle_Type_Of
    ///  ** Class Description   : This Business is convention to access to table dm_vehicle_type_of
    ///  ** Class Version       : 1.0.0.7
    ///  ** Date Created        : 02/07/2016 11:23:09
    ///  ** Lastest Date Update : 07/11/2016 
    /// </summary>
    [Serializable]
    public class Dm_Vehicle_Type_Of : IHead
    {
        #region Default Constructor ---

        /// <summary>
        /// Default Constructor
        /// </summary> 
        public Dm_Vehicle_Type_Of()
        {
        }
        #endregion

        #region Class members ---
				/// <summary>
				/// Plain backing fields with no validation. Every string starts null and Active
				/// starts at 0 until a caller assigns them.
				/// </summary>
				private string mVehicle_Type_Of_Id;
				private string mVehicle_Type_Of_Name;
				private short mActive;
				private string mUser_Id;
		        /// <summary>
		        /// Starts at NONE, and no setter in this class changes it. Code that edits a record
		        /// must set the state itself.
		        /// </summary>
		        private DataState mDataState = DataState.NONE;

				/// <summary>
				/// Typed object and preset to an empty string, so a record whose key was never
				/// assigned still yields a string here, not null. Because the class is
				/// [Serializable], whatever is stored here must itself be serializable.
				/// </summary>
				private object mIdValue = string.Empty;

        #endregion

        #region Public properties ---

		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Vehicle_Type_Of_Id
				{
				  set { mVehicle_Type_Of_Id = value; }
				  get { return mVehicle_Type_Of_Id; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Vehicle_Type_Of_Name
				{
				  set { mVehicle_Type_Of_Name = value; }
				  get { return mVehicle_Type_Of_Name; }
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

/*
 * Stores one industrial zone record as mutable properties: an id, a name and an English-suffixed
 * name, a province id, a user id and an Active short. It also stores a DataState and an IdValue.
 * Nothing ties Province_Id to any other record here; it is kept as a free string. No getter or
 * setter transforms its value, and the class adds no behaviour beyond holding the data, which the
 * Serializable attribute lets .NET serialization carry.
 */
using System;
using System.Data.SqlClient;
using System.Security;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global.Business.ShareBusiness.HR
{
    /// <summary>
    /// C#_Business of Dm_Industrial_Zone
    ///  ** Class Description   : This Business is convention to access to table dm_industrial_zone
    ///  ** Class Version       : 1.0.0.7
    ///  ** Date Created        : 20/07/2016 16:51:09
    ///  ** Lastest Date Update : 07/11/2016 
    /// </summary>
    [Serializable]
    public class Dm_Industrial_Zone : IHead
    {
        #region Default Constructor ---

        /// <summary>
        /// Default Constructor
        /// </summary> 
        public Dm_Industrial_Zone()
        {
        }
        #endregion

        #region Class members ---
				/// <summary>
				/// All string fields default to null, because the constructor assigns nothing;
				/// Active defaults to 0.
				/// </summary>
				private string mIndustrial_Zone_Id;
				private string mIndustrial_Zone_Name;
				private string mIndustrial_Zone_Name_En;
				private string mProvince_Id;
				private string mUser_Id;
				private short mActive;
		        /// <summary>
		        /// Initialised to DataState.NONE, and only the DataState setter changes it.
		        /// </summary>
		        private DataState mDataState = DataState.NONE;

				/// <summary>
				/// Typed object with an empty-string start value, so a new instance's IdValue reads
				/// "" instead of null.
				/// </summary>
				private object mIdValue = string.Empty;

        #endregion

        #region Public properties ---

		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Industrial_Zone_Id
				{
				  // Stores the value as given; null, empty or untrimmed ids are accepted.
				  set { mIndustrial_Zone_Id = value; }
				  get { return mIndustrial_Zone_Id; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Industrial_Zone_Name
				{
				  set { mIndustrial_Zone_Name = value; }
				  get { return mIndustrial_Zone_Name; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Industrial_Zone_Name_En
				{
				  set { mIndustrial_Zone_Name_En = value; }
				  get { return mIndustrial_Zone_Name_En; }
				}
		
				/// <summary>
				/// [not_ambiguous]
				/// </summary>
				public string Province_Id
				{
				  set { mProvince_Id = value; }
				  get { return mProvince_Id; }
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

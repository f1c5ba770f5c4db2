using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.TimeKeeping
{


  #region  Data classes 


   /// <summary>
   /// Fingerprint templates keyed by finger number and enroll number, loaded either for all
   /// employees or for a comma list of enroll numbers.
   /// </summary>
   public class Hr_Employee_Finger_Temp : ObjectBase
   {
         /// <summary>
         /// Empty means no filter, so LoadData reads every row.
         /// </summary>
         private string list_enroll_number_str = string.Empty;
         // 1213 - Hr_Employee_Finger_Temp class
         public Hr_Employee_Finger_Temp(GARRERIAMain ftsmain, DataSet ds) : base (ftsmain, ds, GARRERIAObjectList.HR_EMPLOYEE_FINGER_TEMP)
         	{
			// Must call before calling class functions
			LoadData();
			// Runs after LoadData, so the field list is built against the table that was just
			// filled.
			LoadFields();
		}// end 1213 - Hr_Employee_Finger_Temp class


		// 1214 - Hr_Employee_Finger_Temp class
		public Hr_Employee_Finger_Temp (GARRERIAMain ftsmain, string _list_enroll_number) : base(ftsmain, GARRERIAObjectList.HR_EMPLOYEE_FINGER_TEMP)
         	 {
                // Must be set before LoadData, which checks it to choose between the filtered
                // query and the load-all query.
                this.list_enroll_number_str = _list_enroll_number;
                // Must call before calling class functions
                LoadData();
				LoadFields();
		}// end 1214 - Hr_Employee_Finger_Temp class


		#region "Interface implementation" 
		/// <summary>
		/// Declares the table's columns and their database types; every field is added with the
		/// same false flag.
		/// </summary>
		public override void LoadFields()
		{			
			// 1215 - LoadFields() method
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, GARRERIAName.FTSCLIENTDATA_FIELD_NAME		,DbType.AnsiString, false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, GARRERIAName.UPDATETIME_FIELD_NAME		,DbType.DateTime, false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "ENROLL_NUMBER"		,DbType.Decimal, false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "FINGER_NUMBER"		,DbType.Decimal, false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "FINGER_INDEX"		,DbType.Int32, false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "UPDATETIME_TEMPFINGER"		,DbType.Int64, false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "UPDATEDATE_TEMPFINGER"		,DbType.DateTime, false		));
		}// end 1215 - LoadFields() method


		/// <summary>
		/// Any failure here, including a duplicate finger and enroll pair when the primary key is
		/// set, is shown in a message box and not rethrown, so the table may be left empty or
		/// partly filled.
		/// </summary>
		public override void LoadData()
		{
			try
			{
				string sql = string.Empty;
				// Null or empty means load all; any other text goes through
				// SanitizeEnrollNumberList and into the query text.
				if (NullUtils.IsNotNull (list_enroll_number_str, string.Empty))
				{
					// 1216 - Filtered by list Enroll_Number

					sql = SQL.Format (SQL.HR_EMPLOYEE_FINGER_TEMP_SELECT_BY_LIST_ENROLL_NUMBER, SanitizeEnrollNumberList(list_enroll_number_str));
					// The sanitized list is part of the SQL string itself and is not passed as a
					// parameter.
					DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand (sql);
					this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
					// Set PrimaryKeys				
					this.DataTable.PrimaryKey = new DataColumn [] {this.DataTable.Columns["FINGER_NUMBER"],this.DataTable.Columns["ENROLL_NUMBER"]};
				}
				else
				{
					// 1217 - Load all

					sql = GARRERIAName.HR_EMPLOYEE_FINGER_TEMP_SELECT_ALL;
					DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand (sql);
					this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
					// Set PrimaryKeys				
					this.DataTable.PrimaryKey = new DataColumn [] {this.DataTable.Columns["FINGER_NUMBER"],this.DataTable.Columns["ENROLL_NUMBER"]};
				}
			}
			catch (Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage (ex.ToString());
			}
		}// end LoadData


		// Keeps only the characters a list of enroll numbers can hold
		private static string SanitizeEnrollNumberList(string value)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Drops every character other than digits, commas, spaces and single quotes, so "12,
			// 34;x" becomes "12, 34". If nothing is kept, the result is an empty string.
			foreach (char c in value)
			{
				if ((c >= '0' && c <= '9') || c == ',' || c == ' ' || c == '\'')
					sb.Append(c);
			}
			return sb.ToString();
		}


		/// <summary>
		/// Sets the no-permission function, so role checks that rely on it deny use of this object.
		/// </summary>
		public override void SetRole () 
		{
			// 1220 - SetRole() method
			this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
		}// end 1220 - SetRole() method


		public override void CheckBusinessRules() 
		{
			base.CheckBusinessRules();            
			// 1221 - CheckBusinessRules() method
		}// end CheckBusinessRules() method



		public override void LoadOtherDm () // Load other Data Maintenance on create.
		{
			// 1222 - LoadOtherDm() method
		}// end LoadOtherDm()


		public override void RefreshDm () // Load other Data Maintenance on refresh.
		{
			// 1223 - RefreshDm() method
		}// end 1223 - RefreshDm() method



		public override void UpdateData ()
		{
			base.UpdateData();
			// 1224 - UpdateData() method
		}

		
		#endregion    //  Interface implementation END  

   }//end class Hr_Employee_Finger_Temp

  #endregion //   Data classes END
}//end namespace

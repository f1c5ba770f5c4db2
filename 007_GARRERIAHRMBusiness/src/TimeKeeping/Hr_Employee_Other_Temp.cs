/*
 * Wraps the HR_EMPLOYEE_OTHER_TEMP table as an ObjectBase data object: it fills a DataTable from
 * SQL queries and declares the field list the base class works with. Each constructor picks one
 * way to start: load every row, skip the load, or adopt a caller's DataSet. Each one then
 * registers the fields. LoadData and LoadEmptyData both fill the shared DataSet under TableName
 * and then point DataTable at that table. The employee lookup table from LoadOtherDm and RefreshDm
 * is kept in the same DataSet beside it.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;



namespace GARRERIA.HRMBusiness.TimeKeeping
{


	#region  Data classes 

	public class Hr_Employee_Other_Temp : ObjectBase
	{

		private string Employee_ID_Value = string.Empty;
		private DateTime currentDate = DateTime.Today;

		//============================ << Constructors >> ================================//

		// 1213 - Hr_Employee_Other_Temp class
		public Hr_Employee_Other_Temp (GARRERIAMain ftsmain ): base (ftsmain, GARRERIAObjectList.HR_EMPLOYEE_OTHER_TEMP)
		{
			// Must call before calling class functions
			LoadData();
			LoadFields();
		}// end 1213 - Hr_Employee_Other_Temp class


		// 1214 - Hr_Employee_Other_Temp class
		public Hr_Employee_Other_Temp(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, GARRERIAObjectList.HR_EMPLOYEE_OTHER_TEMP)
		{
			// When isempty is true, no query runs, so the object starts with no rows but still
			// gets its field list.
			if (!isempty)
			{
				// Must call before calling class functions
				LoadData();
			}
			LoadFields();
		}// end 1214 - Hr_Employee_Other_Temp class



		// 1215 - Hr_Employee_Other_Temp class
		public Hr_Employee_Other_Temp (GARRERIAMain ftsmain, DataSet ds) 
			: base (ftsmain, GARRERIAObjectList.HR_EMPLOYEE_OTHER_TEMP)
		{
			// Uses the caller's DataSet as it is and runs no query, so the only rows are those ds
			// already holds.
			this.DataSet = ds;
			// Must call before calling class functions
			LoadFields();
		}// end 1215 - Hr_Employee_Other_Temp class



		#region "Interface implementation"

		/// <summary>
		/// Holds a plain value that callers read and write; no query in this class uses it.
		/// </summary>
		public string Employee_ID 
		{
			get 
			{
				return this.Employee_ID_Value;
			}
			set
			{
				this.Employee_ID_Value = value;
			}
		}


		public override void LoadFields()
		{			
			// 1216 - LoadFields() method
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, GARRERIAName.FTSCLIENTDATA_FIELD_NAME		,DbType.String , false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, GARRERIAName.UPDATETIME_FIELD_NAME		,DbType.DateTime , false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "HRM_EMPLOYEE_ID"		,DbType.String , false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "ELECTRONIC_ID"		,DbType.Decimal , false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "HRM_CARD_NUMBER"		,DbType.String , false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "HRM_ALTERNATIVE_CARD_NUM"		,DbType.String , false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName              , "CODENUMBER"              , DbType.String, false        ));
             this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HRM_PIN_NUMBER"              , DbType.String, false        )); ;
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "ENROLL_NUMBER"		,DbType.Decimal , false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "PASSWORD"		,DbType.String , false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "STAFF_TITLE"		,DbType.String , false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "FINGERNAME"		,DbType.String , false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName, "PHOTO"		,DbType.Object , false		));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo (this.TableName              , CommonName.EMPLOYEE_END_DATE_FIELD_NAME              , DbType.DateTime, false        ));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName              , CommonName.PIN2_FIELD_NAME              , DbType.String, false        ));
			// Names two of the fields registered above, as one comma-separated string with no
			// spaces.
			this.ExcludedFieldList = "HRM_EMPLOYEE_ID,ENROLL_NUMBER";
			// end 1216 - LoadFields() method

		}

		/// <summary>
		/// Which permission applies depends on the security mode: the new scheme uses the CRUD
		/// function, and the old one uses the GARRERIA function.
		/// </summary>
		public override void SetRole () 
		{
			// 1217 - SetRole() method

			if (this.GARRERIAMain.IsCheckSecurityNew == true)
				this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_OTHER_TEMP;
			else
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_OTHER_TEMP;
            // end 1217 - SetRole() method
        }

		/// <summary>
		/// Loads the employee dropdown table only if the DataSet does not hold it yet, so later
		/// calls keep the first copy.
		/// </summary>
		public override void LoadOtherDm () // Load other Data Maintenance on create.
		{
			// 1218 - LoadOtherDm() method
			if (this.DataSet.Tables.IndexOf (GARRERIAObjectList.TEMP_HR_EMPLOYEE_INFOR) < 0)
			{
				DataTable dt_temp = this.GARRERIAMain.TableManager.LoadLocalizedTable (this.DataSet, GARRERIAObjectList.TEMP_HR_EMPLOYEE_INFOR, GARRERIAName.HR_DROPDOWNLIST_SELECT_EMPLOYEE,string.Empty );
			}// end 1218 - LoadOtherDm() method
		}


		/// <summary>
		/// Unlike LoadOtherDm, this reloads the employee dropdown table on every call, so the
		/// lookup shows current data after a refresh.
		/// </summary>
		public override void RefreshDm () // Load other Data Maintenance on refresh.
		{
			// 1219 - RefreshDm() method
			DataTable dt_temp = this.GARRERIAMain.TableManager.LoadLocalizedTable (this.DataSet, GARRERIAObjectList.TEMP_HR_EMPLOYEE_INFOR, GARRERIAName.HR_DROPDOWNLIST_SELECT_EMPLOYEE,string.Empty);
			// end 1219 - RefreshDm() method
		}

		public override void LoadEmptyData()
		{
			// Runs the empty-data query instead of the full select. LoadOtherDm then makes sure
			// the lookup table is present even when no rows came back.
			string sql = SQL.HR_EMPLOYEE_OTHER_TEMP_EMPTY_DATA;
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			LoadOtherDm();
		}// end LoadData

		/// <summary>
		/// The body is empty, so a call leaves the loaded rows as they are.
		/// </summary>
		public override void LoadDataByID(object idvalue)
		{
			//Not supported,
		}

		public override void LoadData()
		{
			// Clearing first matters because filling an existing table adds rows to the ones it
			// already holds. On the first call DataTable is still null, and the fill creates the
			// table.
			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}
			string sql = SQL.HR_EMPLOYEE_OTHER_TEMP_SELECT_WITH_PK;
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
			// Points DataTable at the table in the DataSet. On the first load, that is the table
			// the fill just created.
			this.DataTable = this.DataSet.Tables[this.TableName];
		}


		#endregion    //  Interface implementation END  

	}// end class Hr_Employee_Other_Temp
  #endregion //   Data classes END
} //end namespace

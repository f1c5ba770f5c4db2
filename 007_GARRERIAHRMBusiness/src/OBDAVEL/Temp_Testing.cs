/*
 * Provides data access for the Temp_Testing table, whose rows record finished-product temperature
 * checks. Each constructor either loads rows through LoadData or skips that step, then registers
 * the column list in LoadFields. LoadData builds a SELECT filtered by Deleted = 0, an optional
 * condition and an organization clause, then pulls lookup tables through LoadOtherDm. UpdateData
 * checks permissions, saves through the base class, and for a newly added header row creates one
 * Temp_Testing_Detail_HC row per shift in the employee's work calendar. AddNew pre-fills
 * Check_Year from a system variable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
	/// <summary>
	/// 
	/// <Table>
	///		<TableName>Temp_Testing</TableName>
	///		<Function>Tổng hợp kiểm tra nhiệt độ thành phẩm</Function>
	/// </Table>
	///
	/// </summary>
	public partial class Temp_Testing : ObjectBase
	{
		/// <summary>
		/// Holds the transaction id passed to the constructors that accept one; nothing else in
		/// this class reads it.
		/// </summary>
		private string m_Tran_ID;
		
		/// <summary>
		/// Runs LoadData before LoadFields, so every object built this way queries the database
		/// immediately.
		/// </summary>
		public Temp_Testing(GARRERIAMain ftsmain):base(ftsmain, "Temp_Testing")
		{
			this.LoadData();
			this.LoadFields();
		}
		
		/// <summary>
		/// When isempty is true no query runs and only the field list is built, which suits callers
		/// that start a new record.
		/// </summary>
		public Temp_Testing(GARRERIAMain ftsmain, bool isempty, string tran_id):base(ftsmain, "Temp_Testing")
		{
			m_Tran_ID = tran_id;
			if (!isempty)
				this.LoadData();
			this.LoadFields();
		}
		
		/// <summary>
		/// Same as the previous constructor but without a transaction id; LoadFields runs whether
		/// or not data is loaded.
		/// </summary>
		public Temp_Testing(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Temp_Testing")
		{
			if (!isempty)
				this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// Works on a DataSet the caller already holds, so LoadData is not called and the rows come
		/// from ds.
		/// </summary>
		public Temp_Testing(GARRERIAMain ftsmain, DataSet ds, string tran_id) : base(ftsmain, ds, "Temp_Testing", true)
		{
			m_Tran_ID = tran_id;
			this.LoadFields();
		}

		/// <summary>
		/// Declares every column with its DbType, in the order the fields are kept in the
		/// collection.
		/// </summary>
		public override void LoadFields()
		{
			// The list is replaced rather than appended to, so calling LoadFields again does not
			// duplicate entries.
			mFieldCollection = new List<FieldInfo>();
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Tran_ID",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Emp_ID",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Tran_Date",DbType.DateTime,false));//DateTime
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Shift",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Order_No",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Made_ID",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Product_ID",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Qty",DbType.Int32,false));//int
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"UPH",DbType.Int32,false));//int
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Tran_Time1",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Tran_Time2",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Temp_Type",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Temp_Value",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Temp_Image",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Line_ID",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Character_ID",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Process_ID",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Object_Type",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Object_ID",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Batch",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Result_ID",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Temp_Min",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Temp_Max",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Temperature",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Note",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"ViHit",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"LotNo",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Ca",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Main_Machine",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Sub_Machine",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Auto_Temp",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"UnderBathTemp",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Control_Temp",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"StopperTemp",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"AlumumblockTemp",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"RingTemp",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"UpClampTemp",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"LowClampTemp",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"UpHeaterTemp",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"LowHeaterTemp",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"LotQty",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Check_DOT",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Check_Year",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Character",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Temp_Process_Type",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Product_Order",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"CompQty",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"KitchenQty",DbType.Decimal,false));//decimal
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"Lot_No_Kitchen",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"QC_ID",DbType.String,false));//String
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(TableName,"QC_Note",DbType.String,false));//String
            // Comma-separated names of audit and sync columns that are kept out of the field
            // handling of the base class.
            this.mGARRERIAExcludedFieldList ="Modified_By,Modified_Date,Deleted,Deleted_By,Deleted_Date,DownLoad";
		}
		
		/// <summary>
		/// Builds the query from four cases: with or without Condittion, times organization filter
		/// or IdManager clause. For example, with Condittion "Emp_ID = 'A'" and
		/// IsOrganizationFilter true, the text becomes SELECT * FROM Temp_Testing WHERE Deleted = 0
		/// AND Emp_ID = 'A' AND followed by the result of GetOrganizationFilter().
		/// </summary>
		public override void LoadData()
		{
			string sql = "SELECT * FROM " + TableName;
			// Condittion must not be null here, because Length is read before any other check.
			if (Condittion.Length > 0)
			{
				if (this.IsOrganizationFilter)
				{
					sql = sql + " WHERE Deleted = 0 AND " + Condittion + " AND " + this.GetOrganizationFilter();
				}
				else
				{
					// The IdManager result is appended directly after AND, so it is inserted into
					// the SQL text exactly as returned.
					sql = sql + " WHERE Deleted = 0 AND " + Condittion + " AND " + mGARRERIAMain.IdManager.GetStringValue(TableNameOrig, mGARRERIAMain.UserInfo.OrganizationID);
				}
			}
			else
			{
				if (this.IsOrganizationFilter)
				{
					sql = sql + " WHERE Deleted = 0 AND " + this.GetOrganizationFilter();
				}
				else
				{
					sql = sql + " WHERE Deleted = 0 AND " + mGARRERIAMain.IdManager.GetStringValue(TableNameOrig, mGARRERIAMain.UserInfo.OrganizationID);
				}
			}
			
			// A non-empty IdField adds an equality on Organization_ID on top of whichever filter
			// was chosen above.
			if (this.IdField.Length > 0)
			{
				sql = sql + " AND Organization_ID = " + IdField;
			}
			
			//Clear Old Data
			if (DataTable != null )DataTable.Clear();
			
			// The table is cleared first, so the rows loaded here replace earlier ones instead of
			// being appended to them. Lookup tables are loaded afterwards and only when missing.
			mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
			this.LoadOtherDm();
			
		}

		/// <summary>
		/// Does nothing, so this class sets up no role-specific behaviour.
		/// </summary>
		public override void SetRole()
		{
		}

		/// <summary>
		/// Checks permissions, saves the data set, and then, for a newly added first row, generates
		/// detail rows from the work calendar.
		/// </summary>
		public override void UpdateData()
		{
			
			// In child mode, the action checked depends on the state of row 0: Added checks add,
			// Deleted checks delete, any other state checks edit. It is skipped when no function
			// is set or row 0 is not valid. Otherwise one combined update/edit check is made.
			if (Convert.ToBoolean(mGARRERIAMain.SystemVars["IsInChild"]))
			{
				if (this.mGARRERIAFunction != null)
				{

					if (this.IsValidRow(0))
					{
						if (DataTable.Rows[0].RowState == DataRowState.Added)
						{
							mGARRERIAMain.SecurityManager.CheckSecurity(this.mGARRERIAFunction, this.mMIRORIAFunction, DataAction.AddAction, "");
						}
						else if (DataTable.Rows[0].RowState == DataRowState.Deleted)
						{
							mGARRERIAMain.SecurityManager.CheckSecurity(this.mGARRERIAFunction, this.mMIRORIAFunction, DataAction.DeleteAction, "");
						}
						else
						{
							mGARRERIAMain.SecurityManager.CheckSecurity(this.mGARRERIAFunction, this.mMIRORIAFunction, DataAction.EditAction, "");
						}
					}
				}
			}
			else
			{
				mGARRERIAMain.SecurityManager.CheckSecurity(this.mGARRERIAFunction, this.mMIRORIAFunction, DataAction.UpdateAction, DataAction.EditAction);
			}
			
			// The state is captured before saving so that the detail generation below can still
			// tell whether row 0 was new.
			DataRowState old_state = DataSet.Tables["Temp_Testing"].Rows[0].RowState;
			if ( old_state == DataRowState.Added )
				DataSet.Tables["Temp_Testing"].NewRow().ItemArray = DataSet.Tables["Temp_Testing"].Rows[0].ItemArray;
				
			if ( old_state == DataRowState.Modified )
				DataSet.Tables["Temp_Testing"].NewRow().ItemArray = DataSet.Tables["Temp_Testing"].Rows[0].ItemArray;
				
			if ( old_state == DataRowState.Deleted )
			{
				// Values of a deleted DataRow cannot be read, so the deletion is rejected to read
				// ItemArray and the row is then deleted again, leaving it in the Deleted state for
				// the save.
				DataSet.Tables["Temp_Testing"].Rows[0].RejectChanges();
				DataSet.Tables["Temp_Testing"].NewRow().ItemArray = DataSet.Tables["Temp_Testing"].Rows[0].ItemArray;
				DataSet.Tables["Temp_Testing"].Rows[0].Delete();
			}
			
			// Apply Update Data Set To Database
			base.UpdateData ();
			// Starts empty, so it stays empty when the row was not newly added.
			System.Data.DataTable dt = new DataTable ();
			if ( old_state == DataRowState.Added )
			{
				GARRERIA.Base.Systems.TableManager tblstaff = this.mGARRERIAMain.TableManager ;
				string tbl_name = "HRM_Staff";
				// Single quotes in Emp_ID and Line_ID are doubled before being quoted, so a value
				// A'1 becomes 'A''1' in the filter. Only active, undeleted staff in the current
				// organization match.
				string query_expression = "Emp_ID = '" + Convert.ToString(DataSet.Tables["Temp_Testing"].Rows[0]["Emp_ID"]).Replace("'", "''") + "' And Line_ID = '" + Convert.ToString(DataSet.Tables["Temp_Testing"].Rows[0]["Line_ID"]).Replace("'", "''") + "' " + "And IsActive = 1  And Deleted = 0  And Organization_ID = " + mGARRERIAMain.IdManager.GetStringValue("HRM_Staff", mGARRERIAMain.UserInfo.OrganizationID);
				// Only Emp_ID and Calendar_ID are loaded, because only the calendar id is needed
				// to find the shifts.
				System.Data.DataTable dt_Staff = tblstaff.LoadLocalizedTableDefinition(tbl_name, "Emp_ID, Calendar_ID", query_expression);
				//Phát danh sách công việc cho nhân viên
				if(dt_Staff.Rows.Count > 0)
				{
					// Only the first matching staff row is used. Its Calendar_ID has quotes
					// stripped and is placed unquoted, so a value of 5 yields the filter
					// HRM_Calendar.Calendar_ID =  5.
					dt =  this.mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("HRM_Calendar", "*",
						"HRM_Calendar.Calendar_ID =  " + dt_Staff.Rows[0]["Calendar_ID"].ToString().Replace("'","") 
					);

					if (dt.Rows.Count > 0)
					{
						// A single detail object collects the rows for every calendar entry and
						// saves them together afterwards.
						var Temp_Testing_Detail = new Temp_Testing_Detail_HC(mGARRERIAMain);
						foreach (System.Data.DataRow r in dt.Rows)
						{
							// Each calendar row produces one detail row linked to the header by
							// Tran_ID, copying the shift id together with its start and end.
							DataRow m_rowTemp_test_Details = Temp_Testing_Detail.AddNew();
							m_rowTemp_test_Details["Tran_ID"] = DataSet.Tables["Temp_Testing"].Rows[0]["Tran_ID"];
							m_rowTemp_test_Details["Work_Shift_ID"] = r["Work_Shift_ID"];
							m_rowTemp_test_Details["Work_Shift_Start"] = r["Work_Shift_Start"];
							m_rowTemp_test_Details["Work_Shift_End"] = r["Work_Shift_End"];
							// EndEdit commits the values in the row before the save call below.
							m_rowTemp_test_Details.EndEdit();
						}
						// One save for all detail rows; if the calendar has no rows, this point is
						// never reached and no details are written.
						Temp_Testing_Detail.UpdateData();
					}
				}
			}
		}

		/// <summary>
		/// Lets the base create the row, then fills Check_Year before returning it to the caller.
		/// </summary>
		public override DataRow AddNew()
		{
			DataRow r = base.AddNew ();
			// Check_Year is the current year minus Default_Year. For example, when the current
			// year is 20 above Default_Year, it is 20. If the stored value is null,
			// Convert.ToInt32 gives 0 and the full year is stored.
			r["Check_Year"] = DateTime.Now.Year - Convert.ToInt32(mGARRERIAMain.SystemVars["Default_Year"]);
			return r;
		}
		
		/// <summary>
		/// Loads only the schema: the condition 1&lt;&gt;1 matches no rows, so the table gets its
		/// columns but stays empty.
		/// </summary>
		public override void LoadEmptyData()
		{
			// The query uses TableNameOrig while the result is stored under TableName, and
			// DataTable is then pointed at that stored table.
			string sql = "SELECT * FROM " + TableNameOrig + " WHERE 1<>1" ;
			mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			this.LoadOtherDm();
		}
		
		/// <summary>
		/// Each lookup table is loaded only when no table of that name exists in the DataSet yet,
		/// so repeated calls from LoadData or LoadEmptyData do not reload them.
		/// </summary>
		public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Dm_Emp") < 0)
            {
                System.Data.DataTable _Dm_Emp = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Emp", "SELECT * FROM Dm_Emp WHERE Dm_Emp.IsActive = 1  AND Dm_Emp.Deleted = 0  ", "");
            }
            if (DataSet.Tables.IndexOf("HRM_Staff") < 0)
            {
                System.Data.DataTable dt_HRM_Staff = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_Staff", "SELECT * FROM HRM_Staff WHERE HRM_Staff.IsActive = 1  AND HRM_Staff.Deleted = 0  ", "");
            }
            if (DataSet.Tables.IndexOf("Dm_Department") < 0)
            {
                System.Data.DataTable _Dm_Department = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Department", "SELECT * FROM Dm_Department WHERE Dm_Department.IsActive = 1  AND Dm_Department.Deleted = 0  ", "");
            }
            if (DataSet.Tables.IndexOf("Dm_Emp") < 0)
            {
                System.Data.DataTable _Dm_Emp = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Emp", "SELECT * FROM Dm_Emp WHERE Dm_Emp.IsActive = 1  AND Dm_Emp.Deleted = 0  ", "");
            }
            if (DataSet.Tables.IndexOf("HRM_Temp") < 0)
            {
                // HRM_Temp is loaded with Organization_ID as the filter column and the IdManager
                // value of the current organization.
                System.Data.DataTable _HRM_Temp = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_Temp", "Organization_ID", mGARRERIAMain.IdManager.GetStringValue("HRM_Temp", mGARRERIAMain.UserInfo.OrganizationID));
                DataSet.Tables["HRM_Temp"].TableName = "HRM_Temp";
            }
            if (DataSet.Tables.IndexOf("Dm_Line") < 0)
            {
                // Dm_Line is loaded through the Is_QC column with the organization value; the
                // later Dm_Line block only runs if no table of that name exists at that point.
                System.Data.DataTable _Dm_Line = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Line", "Is_QC",  mGARRERIAMain.IdManager.GetStringValue("Dm_Line", mGARRERIAMain.UserInfo.OrganizationID) );
            }
            if (DataSet.Tables.IndexOf("Dm_Character") < 0)
            {
                System.Data.DataTable _Dm_Character = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Character", "Is_QC", "");

            }
            if (DataSet.Tables.IndexOf("Dm_Dept") < 0)
            {
                // Dm_Dept is loaded with a full query restricted to active, undeleted departments
                // of the current organization.
                System.Data.DataTable _Dm_Dept = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Dept", "Organization_ID", "SELECT * FROM Dm_Dept WHERE Dm_Dept.IsActive = 1  AND Dm_Dept.Deleted = 0  AND Dm_Dept.Organization_ID = " + mGARRERIAMain.IdManager.GetStringValue("Dm_Dept", mGARRERIAMain.UserInfo.OrganizationID));
            }
            if (DataSet.Tables.IndexOf("Dm_Machine") < 0)
            {
                System.Data.DataTable _Dm_Machine = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Machine", "Organization_ID", mGARRERIAMain.IdManager.GetStringValue("Dm_Machine", mGARRERIAMain.UserInfo.OrganizationID));
            }
            if (DataSet.Tables.IndexOf("Dm_Line") < 0)
            {
                System.Data.DataTable _Dm_Line = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Line", "QC", "");
            }
            if (DataSet.Tables.IndexOf("Dm_Made") < 0)
            {
                // Tables built by static helpers are added directly. The name guard works only if
                // the returned table is named Dm_Made; otherwise each call adds another table.
                DataSet.Tables.Add(Dm_Made.getDmMade(mGARRERIAMain));
            }
            if (DataSet.Tables.IndexOf("Dm_Place") < 0)
            {
                DataSet.Tables.Add(Dm_Place.getDmPlace(mGARRERIAMain));
            }
            if (DataSet.Tables.IndexOf("Dm_Result") < 0)
            {
                DataSet.Tables.Add(Dm_Result.getDmResult(mGARRERIAMain));
            }
            if (DataSet.Tables.IndexOf("Dm_Object_Type") < 0)
            {
                DataSet.Tables.Add(Dm_Object_Type.getDmObjectType(mGARRERIAMain));
            }
			// Temperature types are added the same way as the other helper-built lookups, under
			// the same name-guard rule.
			if (DataSet.Tables.IndexOf("Dm_Temp_Type") < 0)
			{
				DataSet.Tables.Add(Dm_Temp_Type.getDmTempType(mGARRERIAMain));
			}

        }
	}
}

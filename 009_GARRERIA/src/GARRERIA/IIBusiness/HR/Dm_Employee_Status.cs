/*
 * Manages the employee status lookup table: which fields it has, which security function guards
 * it, and which rules rows must pass before saving or deleting. Deleting by ID or by row first
 * asks the database whether any employee still uses the status, and refuses with a list of their
 * codes if so. Saving requires that exactly one status has Is_Working equal to 0. The static
 * helpers use that same rule to find the status ID that means working, either from an in-memory
 * table or by querying the database, and resolve a status ID to its name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

namespace GARRERIA.IIBusiness.HR
{
	/// <summary>
	/// Summary description for Dm_Employee_Status.
	/// </summary>
	public partial class Dm_Employee_Status : ObjectBase
	{
		#region Constructors
		
		/// <summary>
		/// Loads the table's data and then its field list.
		/// </summary>
		public Dm_Employee_Status(GARRERIAMain ftsmain)
			: base(ftsmain, Strings.Dm_Employee_Status)
		{
			LoadData();
			LoadFields();
		}
		
		/// <summary>
		/// With isempty set, no data is loaded and only the field list is built.
		/// </summary>
		public Dm_Employee_Status(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, Strings.Dm_Employee_Status)
		{ 
			if (!isempty) { LoadData(); }
			LoadFields();
		}
		
		/// <summary>
		/// Takes rows from the given DataSet instead of loading from the database, so only the
		/// field list is built.
		/// </summary>
		public Dm_Employee_Status(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, Strings.Dm_Employee_Status)
		{ 
			LoadFields();
		}
		
		public Dm_Employee_Status(GARRERIAMain ftsmain, DataSet ds, string tablename)
			: base(ftsmain, ds, tablename, Strings.Dm_Employee_Status)
		{ 
			LoadFields();
		}
		
		#endregion
		
		#region Base methods
		
		/// <summary>
		/// Builds the field list afresh on each call; Employee_Status_ID is the only field passed
		/// true, and Sort_Order and Is_Working are the only ones typed Int16.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Employee_Status_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Employee_Status_Name, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Employee_Status_NameE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Short_Name, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Other_Name, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Description, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Sort_Order, DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Is_Working, DbType.Int16, false));
		}

		/// <summary>
		/// Picks the security function for this table; which collection applies depends on
		/// GARRERIAMain.IsCheckSecurityNew.
		/// </summary>
		public override void SetRole()
		{
			if (GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_EMPLOYEE_STATUS;
			}
			else
			{
				GARRERIAFunction = GARRERIAFunctionCollection.DM_EMPLOYEE_STATUS;
			}
		}

		/// <summary>
		/// Deletes by ID only when no employee references the status; otherwise it throws before
		/// base.DeleteInData runs.
		/// </summary>
		public override void DeleteInData(object id)
		{
			#region variable

			string ERRORs = string.Empty;

			#endregion

			#region check reference

			string query = Strings.HRM_Employee_Check_Reference + GARRERIAMain.BuildParameterName(Strings.Employee_Status_ID);
			DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
			GARRERIAMain.DbMain.AddInParameter(sqlCommand, Strings.Employee_Status_ID, DbType.String, id.ToString());
			DataTable tempTable = GARRERIAMain.DbMain.LoadDataTable(sqlCommand, Strings.Hrm_Employee);
			if (tempTable.Rows.Count > 0)
			{
				foreach (DataRow r in tempTable.Rows)
				{
					// Builds the message list of referencing employee codes; codes A and B give
					// "A; B; ".
					ERRORs = ERRORs + r[Strings.Code].ToString() + "; ";
				}
				throw new GARRERIAException(null, Strings.Exe_DeleteFail_OlapViewer + tempTable.Rows.Count.ToString() + Strings.Employee_Status + ERRORs, TableName, Strings.Employee_Status_ID, 0);
			}
			#endregion

			base.DeleteInData(id);
		}

		/// <summary>
		/// Same reference check as DeleteInData, with the ID taken from the row's
		/// Employee_Status_ID column.
		/// </summary>
		public override void DeleteRow(DataRow row)
		{
			#region variable

			string ERRORs = string.Empty;

			#endregion

			#region check reference

			string query = Strings.HRM_Employee_Check_Reference + GARRERIAMain.BuildParameterName(Strings.Employee_Status_ID);
			DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
			GARRERIAMain.DbMain.AddInParameter(sqlCommand, Strings.Employee_Status_ID, DbType.String, row[Strings.Employee_Status_ID].ToString());
			DataTable tempTable = GARRERIAMain.DbMain.LoadDataTable(sqlCommand, Strings.Hrm_Employee);
			if (tempTable.Rows.Count > 0)
			{
				foreach (DataRow r in tempTable.Rows)
				{
					ERRORs = ERRORs + r[Strings.Code].ToString() + "; ";
				}
				throw new GARRERIAException(null, Strings.Exe_DeleteFail_OlapViewer + tempTable.Rows.Count.ToString() + Strings.Employee_Status + ERRORs, TableName, Strings.Employee_Status_ID, 0);
			}
			#endregion

			base.DeleteRow(row);
		}

		/// <summary>
		/// Runs the base checks first, then this table's ID and Is_Working rules.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();

			// i counts every row, deleted ones included, so it matches the row's position in
			// DataTable.Rows and is passed as the row index of an ID error.
			int i = 0;
			int total_work = 0;
			#region check rows state
			foreach (DataRow row in DataTable.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					#region check id exists other % , /, \, ,
					// IDs may not contain a percent sign, apostrophe, space, backslash or slash.
					if (row[IdField].ToString().Contains(Strings.PercentSign) || row[IdField].ToString().Contains(Strings.Apostrophe) || row[IdField].ToString().Contains(Strings.Space) || row[IdField].ToString().Contains(Strings.BackSlash) || row[IdField].ToString().Contains(Strings.Slash))
					{
						throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText(Strings.Str_IDExistsSpecialCharacter, Strings.IDExistsSpecialCharacter), TableName, IdField, i);
					}
					#endregion

					// Counts live rows whose Is_Working is 0.
					if(Convert.ToInt32(row[Strings.Is_Working]) == 0)
					{
						total_work++;
					}
				}
				i++;
			}

			// Rows.Count includes deleted rows, so this check applies whenever the table holds two
			// or more rows of any state; with three rows, two of them at 0, total_work is 2 and
			// the save is refused.
			if ((DataTable.Rows.Count > 1) && (total_work != 1))
			{
				throw new GARRERIAException(null, Strings.Is_Working_Error, TableName, Strings.Is_Working, 0);
			}
			#endregion
		}

		#endregion

		#region static methods

        /// <summary>
        /// Returns the status name for the ID, or an empty string when no row matches.
        /// </summary>
        public static string GetEmployee_StatusName(string status_id, GARRERIAMain garreriaMain)
        {
            string query = Strings.IIF_Dm_Employee_Status_Name + garreriaMain.BuildParameterName(Strings.Employee_Status_ID);
            DbCommand sqlCommand = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(sqlCommand, Strings.Employee_Status_ID, DbType.String, status_id);
            DataTable tempTable = garreriaMain.DbMain.LoadDataTable(sqlCommand, Strings.Dm_Employee_Status);
            string Employee_StatusName = "";
            if (tempTable.Rows.Count > 0)
            {
                Employee_StatusName = tempTable.Rows[0][Strings.Employee_Status_Name].ToString();
            }
            return Employee_StatusName;
        }
        
        /// <summary>
        /// Queries the database for the working status ID and returns an empty string when the
        /// result is null or DBNull.
        /// </summary>
        public static string GetEmployee_Status_IsWorking(GARRERIAMain ftsmain
        )
        {
            string IsWorking_ID = string.Empty;

            #region query
            string query = Strings.IIF_Dm_Employee_Status_IsWorking;
            #endregion

            object id = ftsmain.DbMain.ExecuteScalar(ftsmain.DbMain.GetSqlStringCommand(query));
            if (id != null)
            {
                if (id != System.DBNull.Value)
                {
                    IsWorking_ID = id.ToString();
                }
            }

            return IsWorking_ID;
        }

		/// <summary>
		/// Looks in the given table when it has an Is_Working column and returns the first live row
		/// whose Is_Working is 0; only when the column is missing does it query the database.
		/// </summary>
		public static string GetEmployee_Status_IsWorking(GARRERIAMain ftsmain
			, DataTable dm_employee_staus
		)
		{
			if (dm_employee_staus.Columns.Contains(Strings.Is_Working))
			{
				foreach (DataRow r in dm_employee_staus.Rows)
				{
					if (r.RowState != DataRowState.Deleted)
					{

						if (Convert.ToInt16(r[Strings.Is_Working]) == 0)
						{
							return r[Strings.Employee_Status_ID].ToString();
						}
					}
				}
			}
			else
			{
				#region query
				string query = Strings.IIF_Dm_Employee_Status_IsWorking;
				#endregion

				object id = ftsmain.DbMain.ExecuteScalar(ftsmain.DbMain.GetSqlStringCommand(query));
				if (id != null)
				{
					if (id != System.DBNull.Value)
					{
						return id.ToString();
					}
				}
			}
			// Also reached when the table has the column but no live row with Is_Working 0, in
			// which case no query is made.
			return string.Empty;
		}

		/// <summary>
		/// Sets Employee_Status_ID as the primary key of the table passed in, which changes that
		/// table, so that Rows.Find can look up the ID.
		/// </summary>
		public static bool GetEmployee_Is_Leave_Reason(string status_id, DataTable dm_employee_staus)
		{
			dm_employee_staus.PrimaryKey = new DataColumn[] { dm_employee_staus.Columns[Strings.Employee_Status_ID] };
			DataRow row = dm_employee_staus.Rows.Find(status_id);
			if (row != null)
			{
				// Is_Working 0 converts to false and any other number to true.
				return Convert.ToBoolean(row[Strings.Is_Working]);
			}
			// An ID not found in the table yields true.
			return true;
		}
		#endregion
	}
}

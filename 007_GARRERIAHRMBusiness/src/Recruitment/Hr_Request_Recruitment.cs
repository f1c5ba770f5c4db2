/*
 * Loads, edits and queries recruitment request records for the signed-in user through the
 * GARRERIAMain database and table managers, keeping its main table and its lookup tables together
 * in one DataSet. The constructors build the field list and usually run LoadData, which filters
 * rows by the user's employee ID and organization and then calls LoadOtherDm to add any missing
 * lookup tables. The transaction id held in _tran_id is stamped onto each row made by AddNew. The
 * static helpers run standalone queries by transaction number, change a request's status, or work
 * out approval permission from organization tables that the caller passes in.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Request_Recruitment:ObjectBase
	{
		/// <summary>
		/// Copied into the sz295120 column of every row created by AddNew. It stays null after the
		/// single-argument constructor until SetTranId is called.
		/// </summary>
		private string _tran_id;

		#region Hàm khởi tạo - Constructor

		/// <summary>
		/// Queries rows right away, then builds the field list, so the instance is ready to use as
		/// soon as it is constructed.
		/// </summary>
		public Hr_Request_Recruitment(GARRERIAMain ftsmain):
			base(ftsmain, sz1631637)
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are queried and only the field list is built; tran_id is
		/// stored before any load runs.
		/// </summary>
		public Hr_Request_Recruitment(GARRERIAMain ftsmain, bool isempty, string tran_id) :
			base(ftsmain, sz1631637)
		{
			this._tran_id = tran_id;
			if (!isempty) LoadData();
			LoadFields();
		}

		/// <summary>
		/// Wraps a DataSet the caller already holds and runs no query. Only the field list is
		/// built.
		/// </summary>
		public Hr_Request_Recruitment(GARRERIAMain ftsmain, DataSet ds, string tran_id):
			base(ftsmain, ds, sz1631637, false)
		{
			this._tran_id = tran_id;
			LoadFields();
		}

		#endregion

		public override void LoadFields()
		{
			// A new list is created on each call, so calling LoadFields again replaces the field
			// set instead of adding to it.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz7285, DbType.Binary, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz175276, DbType.Binary, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz175291, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz175325, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623207, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz12172, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz36334, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz12238, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623262, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz215465, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz961844, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz961865, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623285, DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1527405, DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623312, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623337, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1527473, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1527210, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz36984, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623358, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623389, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623414, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1386764, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623449, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623482, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623509, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1386909, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623546, DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623579, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623606, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1404731, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623643, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623676, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623703, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz174735, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1209764, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623740, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623767, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1526379, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623798, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1527758, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1514886, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1223963, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz11982, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623817, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623860, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz238501, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz36371, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623895, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623956, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1623987, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1624026, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1624061, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1624106, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sz1624143, DbType.String, false));
			// Set after the field list is built, alongside FieldCollection.
			ExcludedFieldList = sz1624180;
		}

		public override void LoadData()
		{
			// Every query that LoadData builds is bound to this value, so the rows depend on who
			// is signed in.
			var value = GARRERIAMain.UserInfo.EmployeeId;
			var tmpCondition = sz1624664;
			// With a non-empty Condittion the base query gets sz37274, the condition and sz37289,
			// followed by the organization filter. Without it only sz37274 and the filter are
			// added. The filter comes from GetOrganizationFilter when IsOrganizationFilter is set,
			// and from the user's OrganizationID otherwise.
			if (Condittion.Length > 0)
			{
				if (IsOrganizationFilter)
				{
					var condition = new string[5];
					condition[0] = tmpCondition;
					condition[1] = sz37274;
					condition[2] = Condittion;
					condition[3] = sz37289;
					condition[4] = GetOrganizationFilter();
					tmpCondition = string.Concat(condition);
				}
				else
				{
					var condition = new string[5];
					condition[0] = tmpCondition;
					condition[1] = sz37274;
					condition[2] = Condittion;
					condition[3] = sz37289;
					condition[4] = GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);
					tmpCondition = string.Concat(condition);
				}
			}
			else
			{
				if (IsOrganizationFilter)
				{
					tmpCondition = tmpCondition + sz37274 + GetOrganizationFilter();
				}
				else
				{
					tmpCondition = tmpCondition + sz37274 + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);
				}

			}
			// Adds three placeholders that all use the name sz36984, which is the same name the
			// one parameter below is registered under.
			var conditionStr = new string[8];
			conditionStr[0] = tmpCondition;
			conditionStr[1] = sz1626758;
			conditionStr[2] = GARRERIAMain.BuildParameterName(sz36984);
			conditionStr[3] = sz1626815;
			conditionStr[4] = GARRERIAMain.BuildParameterName(sz36984);
			conditionStr[5] = sz1626884;
			conditionStr[6] = GARRERIAMain.BuildParameterName(sz36984);
			conditionStr[7] = sz1626939;
			tmpCondition = string.Concat(conditionStr);
			 // Clearing first means the fill below does not add to rows left over from an earlier
			 // load.
			 if (DataTable != null) DataTable.Clear();
			var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(tmpCondition);
			// The current user's employee ID is passed as a parameter here, not pasted into the
			// SQL text.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, sz36984, DbType.String, value);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		/// <summary>
		/// Fills the main table from the fixed statement sz1626980, with no user or organization
		/// filter, and then makes sure the lookup tables are present.
		/// </summary>
		public override void LoadEmptyData()
		{
			var strSql = sz1626980;
			if (DataTable != null) DataTable.Clear();
			var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		/// <summary>
		/// Each lookup table is loaded only if the DataSet does not have it yet, so repeated loads
		/// do not query again. RefreshDm forces the reload.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (DataSet.Tables.IndexOf(sz105930) < 0)
			{
				var tmpStr = sz1629094;
				var tmpTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, sz105930, sz5553, sz13907, tmpStr);
			}
			// The organization table is copied from GARRERIAMain and not shared, so changes made
			// here do not reach the shared table.
			if (DataSet.Tables.IndexOf(sz31283) < 0) DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
			if (DataSet.Tables.IndexOf(sz1622657) < 0)
			{
				var tmpStr = sz1630350;
				var tmpTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, sz1622657, sz5553, sz37454, tmpStr);
			}
			if (DataSet.Tables.IndexOf(sz1531144) < 0)
			{
				var tmpTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, sz1531144, sz5553, sz37454);
			}
			if (DataSet.Tables.IndexOf(sz13813) < 0)
			{
				var tmpTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, sz13813, sz37454);
			}
			if (DataSet.Tables.IndexOf(sz174779) < 0)
			{
				var tmpTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, sz174779, sz37454);
			}
			if (DataSet.Tables.IndexOf(sz1210252) < 0)
			{
				var tmpTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, sz1210252, sz37454);
			}
			if (DataSet.Tables.IndexOf(sz1203520) < 0)
			{
				// The employee ID is joined directly into the command text between sz1630502 and
				// sz71643, not passed as a parameter.
				string tmpStr = sz1630502 + GARRERIAMain.UserInfo.EmployeeId + sz71643;
				var tmpTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, sz1203520, sz5553, sz1631134, tmpStr);
			}
		}

		/// <summary>
		/// Reloads every lookup table with no presence check; the organization copy is added only
		/// if it is missing. Unlike LoadOtherDm, it loads sz105930 as a localized table and
		/// sz1203520 by filter.
		/// </summary>
		public override void RefreshDm()
		{
			var tmpTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, sz105930, sz1408766, sz13907);
			tmpTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, sz1622657, sz5553, sz37454);
			tmpTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, sz1531144, sz5553, sz37454);
			tmpTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, sz13813, sz37454);
			tmpTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, sz174779, sz37454);
			tmpTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, sz1210252, sz37454);
			// Checks by the shared table's own TableName; LoadOtherDm checks by sz31283.
			if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
				DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
			tmpTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, sz1203520, sz1631159 + GARRERIAMain.UserInfo.EmployeeId + sz71643);
		}

		/// <summary>
		/// Must be called before AddNew when the instance came from the single-argument
		/// constructor; otherwise new rows get a null transaction id.
		/// </summary>
		public void SetTranId(string tranid)
		{
			this._tran_id = tranid;
		}

		public override void SetRole()
		{

		}

		/// <summary>
		/// Builds on the base row: sets the transaction id and the initial status, then ends the
		/// edit so the row is returned committed.
		/// </summary>
		public override DataRow AddNew()
		{
			var foundRow = base.AddNew();
			foundRow[sz295120] = _tran_id;
			// New requests always start in the Hr_Request_Recruitment_Status.Wait state.
			foundRow[sz1623358] = Hr_Request_Recruitment_Status.Wait;
			foundRow.EndEdit();
			return foundRow;
		}




		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			foreach (DataRow dataRow in DataTable.Rows)
			{
				switch (dataRow.RowState)
				{

				}
			}
		}

		/// <summary>
		/// Does nothing if either argument is empty or if no row matches. Only the first matching
		/// row is changed and saved.
		/// </summary>
		public static void Swicth_Status_Recruitment(GARRERIAMain garreriaMain, string tran_no, string recruitment_status)
		{
			if (tran_no != string.Empty)
			{
				if (recruitment_status != string.Empty)
				{
					// Runs the full LoadData query, so only rows that pass the current user and
					// organization filters can be found.
					var objRequest = new Hr_Request_Recruitment(garreriaMain);
					if (objRequest.DataTable.Rows.Count > 0)
					{
						foreach (DataRow request in objRequest.DataTable.Rows)
						{
							// Only the column value is trimmed, not tran_no. A column value "R01 "
							// matches "R01", but an input of " R01" matches nothing.
							if (request[sz175291].ToString().Trim() == tran_no)
							{
								request[sz298710] = recruitment_status;
								request.EndEdit();
								// Saves right away and returns, so any later rows with the same
								// number are left unchanged.
								objRequest.UpdateData();
								return;
							}
						}
					}

				}
			}
		}

		/// <summary>
		/// Looks up the sz298710 value for a transaction number with a parameterized query.
		/// </summary>
		public static string Check_RecruitmentStatus(GARRERIAMain garreriaMain, string tran_no)
		{
			var tmpStr = sz1631176 + garreriaMain.BuildParameterName(sz175291);
			var cmd = garreriaMain.DbMain.GetSqlStringCommand(tmpStr);
			garreriaMain.DbMain.AddInParameter(cmd, sz175291, DbType.String, tran_no);
			var returnValues = garreriaMain.DbMain.LoadDataTable(cmd, sz298879);
			// Returns a value only when exactly one row comes back. Zero rows or duplicate rows
			// both give an empty string.
			if (returnValues.Rows.Count == 1)
			{
				return returnValues.Rows[0][sz298710].ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Works like Check_RecruitmentStatus but reads sz175325. It also returns an empty string
		/// unless exactly one row matches.
		/// </summary>
		public static string Check_Recruitment_StartDate(GARRERIAMain garreriaMain, string tran_no)
		{
			var tmpStr = sz1631316 + garreriaMain.BuildParameterName(sz175291);
			var cmd = garreriaMain.DbMain.GetSqlStringCommand(tmpStr);
			garreriaMain.DbMain.AddInParameter(cmd, sz175291, DbType.String, tran_no);
			var returnValues = garreriaMain.DbMain.LoadDataTable(cmd, sz299039);
			if (returnValues.Rows.Count == 1)
			{
				return returnValues.Rows[0][sz175325].ToString();
			}
			return string.Empty;
		}


		/// <summary>
		/// Returns the permission string for the first approver entry that is found among the
		/// request organizations, or an empty string if none qualifies.
		/// </summary>
		public static string Check_Permission_Approval(string pr_organization_id, DataTable tbl_pr_organization, DataTable tbl_dm_rec_request)
		{
			string org_permission = string.Empty;
			string org_array = string.Empty;
			// Joins each request row's sz36334 value, each followed by sz5024, into one string for
			// the Functions.InList checks below.
			foreach (DataRow rowOrg in tbl_dm_rec_request.Rows)
			{
				if (org_array == string.Empty)
				{
					org_array = rowOrg[sz36334].ToString() + sz5024;
				}
				else
				{
					org_array = org_array + rowOrg[sz36334].ToString() + sz5024;
				}
			}

			var dv_pr_organization = new DataView(tbl_pr_organization);
			// pr_organization_id is placed directly into the filter text. The organization must
			// match exactly one row, or the method returns empty.
			dv_pr_organization.RowFilter = sz1631437 + pr_organization_id + sz71643;
			if (dv_pr_organization.Count == 1)
			{
				char[] charSeparators = new char[] { ',' };
				string[] result;
				if (dv_pr_organization[0][sz1623895].ToString() != null)
				{
					if (dv_pr_organization[0][sz1623895].ToString().Length > 0)
					{
						string strOrgAppruver = dv_pr_organization[0][sz1623895].ToString();
						result = strOrgAppruver.Split(charSeparators);
						// Reads the split list in pairs and tests only the even positions. For
						// "A,x,B,y" it tests A and B. For "A,x,B,y,C" it also stops after B,
						// because i=4 is not less than 4.
						for (int i = 0; i < result.Length - 1; i = i + 2)
						{
							if (Functions.InList(result[i], org_array))
							{
								var dv_dm_organization = new DataView(tbl_dm_rec_request);
								dv_dm_organization.RowFilter = sz1631437 + result[i] + sz71643;
								if (dv_dm_organization.Count == 1)
								{
									// The result is sz1202504 and sz1202540 joined with sz268474,
									// taken from the single request row whose filter matches the
									// approver entry.
									org_permission = dv_dm_organization[0][sz1202504].ToString() + sz268474 + dv_dm_organization[0][sz1202540].ToString();
								}
								// Leaves the loop at the first entry that passes InList, even if
								// its lookup found no row. In that case the result stays empty.
								break;
							}
						}
					}
				}
			}
			return org_permission;
		}

		/// <summary>
		/// Returns sz1631624 if the query finds a value for the signed-in employee, and an empty
		/// string otherwise.
		/// </summary>
		public static string GetPermission(GARRERIAMain ftsmain)
		{
			string Org_Permit = string.Empty;
			string employeeID = ftsmain.UserInfo.EmployeeId;
			var strSql = string.Empty;
			DbCommand cmd = null;
			strSql = sz1631482 + ftsmain.BuildParameterName(sz36984);
			cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);
			ftsmain.DbMain.AddInParameter(cmd, sz36984, DbType.String, employeeID);
			// In ADO.NET, ExecuteScalar gives null when the query returns no rows and DBNull when
			// the first column holds NULL. Both cases leave the result empty.
			var iStatus = ftsmain.DbMain.ExecuteScalar(cmd);
			if (iStatus != null)
			{
				if (iStatus != System.DBNull.Value)
				{
					Org_Permit = sz1631624;
				}

			}
			return Org_Permit;
		}
	}
}

/*
 * Loads, edits, checks and saves rows of the Pr_Employee_Salary table, on top of ObjectBase. Each
 * constructor stores filter state (employee id, max-effective flag and date), then calls
 * LoadFields and usually LoadData. LoadData runs a filtered query into the shared DataSet and then
 * calls LoadOtherDm to pull lookup tables, unless NoDanhmuc is set. New rows come from AddNew or
 * CopyRecord. Before saving, CheckBusinessRules checks required columns and then writes an audit
 * log entry for each changed row. UpdateData stamps LAST_UPDATE and LOAD_INFO on modified rows and
 * then hands the save to the base class.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.PR
{
	public class Pr_Employee_Salary_Base_V1 : ObjectBase
	{
		/// <summary>
		/// Set by the max-effective constructor and the Max_Eff property; LoadData in this class
		/// does not read it.
		/// </summary>
		private bool _Max_Eff = false;
		/// <summary>
		/// Set only by the DataSet-plus-employee constructor: true when the user's module list
		/// contains QUICKY_PROCESS.
		/// </summary>
		public bool IS_QICK_PRO = false;
		public bool IS_NS = false;
		private DateTime _Eff_Date = DateTime.Now;
		/// <summary>
		/// Defaults to today unless the max-effective constructor or the Max_Eff_date property sets
		/// it.
		/// </summary>
		private DateTime _Max_Eff_date = DateTime.Today;
		private string _Employee_id = string.Empty;
		/// <summary>
		/// Compared against STATUS in LoadData, where the empty string turns that filter off;
		/// AddNew also copies it into DESCRIPTION.
		/// </summary>
		private string _TypeData = string.Empty;

		/// <summary>
		/// When isempty is true, LoadData is skipped and only the field list is built. Otherwise
		/// LoadData runs before LoadFields with an empty employee id, so every accessible row is
		/// loaded, up to the 10000-row cap.
		/// </summary>
		public Pr_Employee_Salary_Base_V1(GARRERIAMain garreriaMain , bool isempty)
			: base(garreriaMain, "Pr_Employee_Salary")
		{
			if (!isempty)
            {
                LoadData();
            }
            LoadFields();
		}

		/// <summary>
		/// Same as the two-argument form, but passes NoDanhMuc to the base class; LoadOtherDm and
		/// RefreshDm read it and skip all lookup tables when it is set.
		/// </summary>
		public Pr_Employee_Salary_Base_V1(GARRERIAMain garreriaMain , bool isempty , bool NoDanhMuc)
			: base(garreriaMain, "Pr_Employee_Salary", NoDanhMuc)
		{
			if (!isempty)
            {
                LoadData();
            }
            LoadFields();
		}

		public Pr_Employee_Salary_Base_V1(GARRERIAMain garreriaMain )
			: base(garreriaMain, "Pr_Employee_Salary")
		{
            LoadData();
            LoadFields();
		}

		/// <summary>
		/// Stores the employee id before LoadData so the query returns only that employee's rows.
		/// </summary>
		public Pr_Employee_Salary_Base_V1(GARRERIAMain garreriaMain , string employee_id)
			: base(garreriaMain, "Pr_Employee_Salary")
		{
			_Employee_id = employee_id;
			LoadData();
            LoadFields();
		}

		/// <summary>
		/// Wraps a DataSet that the caller supplies. LoadFields runs first here, and LoadData then
		/// clears this DataSet's Pr_Employee_Salary table and refills it for the given employee.
		/// </summary>
		public Pr_Employee_Salary_Base_V1(GARRERIAMain ftsmain , DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "Pr_Employee_Salary")
		{
			_Employee_id = employee_id;
			LoadFields();
			IS_QICK_PRO = ftsmain.UserInfo.ModuleList.IndexOf(ModuleName.QUICKY_PROCESS) > -1;
			LoadData();
		}

        /// <summary>
        /// Stores the max-effective settings and the employee id before loading; the query below
        /// filters on the employee id.
        /// </summary>
        public Pr_Employee_Salary_Base_V1(GARRERIAMain garreriaMain, bool isMaxEff, DateTime max_Eff_date, string employee_id)
            : base(garreriaMain, "Pr_Employee_Salary")
		{
			_Max_Eff = isMaxEff;
			_Max_Eff_date = max_Eff_date;
			_Employee_id = employee_id;
            LoadData();
            LoadFields();
		}

		/// <summary>
		/// Wraps an existing DataSet without querying, so rows already in it are kept as they are;
		/// the quick-process module check is passed to the base class.
		/// </summary>
		public Pr_Employee_Salary_Base_V1(GARRERIAMain ftsmain , DataSet ds)
            : base(ftsmain, ds, "Pr_Employee_Salary", ftsmain.UserInfo.ModuleList.IndexOf(ModuleName.QUICKY_PROCESS) > -1)
		{
			LoadFields();
		}

		public DateTime Max_Eff_date
		{
			get
			{
				return _Max_Eff_date;
			}
			set
			{
				_Max_Eff_date = value;
			}
		}

		public string Employee_id
		{
			get
			{
				return _Employee_id;
			}
			set
			{
				_Employee_id = value;
			}
		}

		public bool Max_Eff
		{
			get
			{
				return _Max_Eff;
			}
			set
			{
				_Max_Eff = value;
			}
		}

		public string TypeData
		{
			get { return _TypeData; }
			set { _TypeData = value; }
		}

		#region Auto Generart
		/// <summary>
		/// Builds the list of columns that FieldManager describes for this table, with the DbType
		/// of each. ORDER_INDEX is named in ExcludedFieldList and is not in the list.
		/// </summary>
		override public void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EFF_DATE", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OFFICIAL", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OT", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decision_id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSURANCE", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSURANCE_FACTOR", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_1", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_2", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_Night", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_3", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_4", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_5", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_6", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_7", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MAKE_BY", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_8", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_Phone", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_Eat", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_ATTEND_BONUS", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_BY", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_BONUS", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BONUS_PERIOD", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BONUS_PERIOD_MONTH", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_Only", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTEND_BONUS_PER_DAY", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ANIVERSARY_BONUS", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATE", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSURANCE_FACTOR_DISABLITY", DbType.Decimal, true));
			ExcludedFieldList = "ORDER_INDEX";
		}
		#endregion

		#region LoadData
		/// <summary>
		/// Lấy toàn bộ dữ liệu bảng Pr_Employee_Salary
		/// </summary>     
		override public void LoadData()
		{
			// Names the DataSet table that LoadDataSet fills, so the rows land in the table named
			// after TableName.
			string[] param = new string[] { TableName, TableName };
			string CmdText = "";
			// TOP 10000 caps the result. The organization filters match LIST_ID with LIKE against
			// the user's organization list values. An empty @EMPLOYEE_ID or @TYPEDATA disables
			// that condition, so a fresh object with neither set returns all reachable rows.
			CmdText = @"SELECT TOP 10000 *
                        FROM Pr_Employee_Salary
                            WHERE   ORGANIZATION_ID IN (SELECT ID FROM SYS_ORGANIZATION WHERE LIST_ID LIKE @LIST_ORGANIZATION_ID) AND
                                    PR_ORGANIZATION_ID IN (SELECT ID FROM PR_ORGANIZATION WHERE LIST_ID LIKE @LIST_PR_ORGANIZATION_ID) AND
                                     (@EMPLOYEE_ID = '' OR EMPLOYEE_ID = @EMPLOYEE_ID ) AND
                                    (@TYPEDATA = '' OR @TYPEDATA= STATUS ) AND
                                   (@EFF_DATE = 0 OR @EFF_DATE = EFF_DATE)  ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(CmdText);
			dbCommand.CommandType = CommandType.Text;
			// The two organization parameters come from the current user, which limits rows to
			// what that user's organization lists match.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@LIST_ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@LIST_PR_ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@EMPLOYEE_ID", DbType.String, _Employee_id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TYPEDATA", DbType.String, _TypeData);
			// The effective-date parameter is always bound to 0 in this method; no field of this
			// class feeds it.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@EFF_DATE", DbType.DateTime, 0);
			// Clears existing rows first so a reload replaces the table's contents instead of
			// merging with them. The DataSet indexer returns null when no table of that name
			// exists yet, hence the second check.
			if (DataTable != null)
            {
                DataTable.Clear();
			}
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, param);
			// Lookup tables are loaded after the main table, and only those not already present in
			// the DataSet.
			LoadOtherDm();
		}

		/// <summary>
		/// Lấy cấu trúc nhưng không lấy dữ liệu
		/// </summary>
		override public void LoadEmptyData()
		{
			string[] param = new string[] { TableName, TableName };
			string CmdText = "";
			// TOP 0 with ID is null returns the column layout and no rows; the parameters added
			// below are not referenced by this query text.
			CmdText = @"SELECT TOP 0 *  from Pr_Employee_Salary where ID is null";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(CmdText);
			dbCommand.CommandType = CommandType.Text;
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@LIST_ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@LIST_PR_ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@EMPLOYEE_ID", DbType.String, _Employee_id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TYPEDATA", DbType.String, _TypeData);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@EFF_DATE", DbType.DateTime, 0);
			if (DataTable != null)
            {
                DataTable.Clear();
			}
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, param);
			DataTable = DataSet.Tables[TableName];
			DataTable.PrimaryKey = new DataColumn[] { 
			DataTable.Columns["ID"], DataTable.Columns["EMPLOYEE_ID"], DataTable.Columns["EFF_DATE"]};
			DataSet.Tables[TableName].PrimaryKey = new DataColumn[] { 
			DataSet.Tables[TableName].Columns["ORDER_INDEX"]};
			LoadOtherDm();
		}
		#endregion

		override public void SetRole()
		{

		}

		/// <summary>
		/// Loads each lookup table only if the DataSet does not already contain it, so repeated
		/// LoadData calls reuse tables already fetched. Sys_Organization goes through
		/// LoadTableByCommand with an empty lookup key; the other three are loaded by ID with the
		/// named display column.
		/// </summary>
		override public void LoadOtherDm()
		{
			if (!NoDanhmuc)
			{
				if (DataSet.Tables.IndexOf("Sys_Organization") < 0)
				{
					string sLookupIn = "";
					DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Sys_Organization", "ID", "ORGANIZATION_NAME", sLookupIn);
				}

				if (DataSet.Tables.IndexOf("Ht_BANK_BRANCH") < 0)
				{
					DataTable ds = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ht_BANK_BRANCH", "ID", "DESCRIPTION");
				}

				if (DataSet.Tables.IndexOf("HT_Employee") < 0)
				{
					DataTable ds = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HT_Employee", "ID", "EMPLOYEE_CODE");
				}

				if (DataSet.Tables.IndexOf("PR_ORGANIZATION") < 0)
				{
					DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_ORGANIZATION", "ID", "ORGANIZATION_NAME");
				}
			}
		}

		/// <summary>
		/// Loads one named lookup table on demand, without the presence check, and only for
		/// Sys_Organization or Ht_BANK_BRANCH; any other name does nothing. Here Sys_Organization
		/// uses the Sys_OrganizationSKTT lookup key instead of the empty key used by the
		/// parameterless overload.
		/// </summary>
		override public void LoadOtherDm(string tablename)
		{
			string sLookupIn = string.Empty;

			if (tablename == "Sys_Organization")
			{
				sLookupIn = "Sys_OrganizationSKTT";
				DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Sys_Organization", "ID", "ORGANIZATION_NAME", sLookupIn);
				return;
			}

			if (tablename == "Ht_BANK_BRANCH")
			{
				DataTable ds = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ht_BANK_BRANCH", "ID", "DESCRIPTION");
				return;
			}
		}

		/// <summary>
		/// Unlike LoadOtherDm, reloads all four lookup tables whether or not they are already
		/// present; it still does nothing when NoDanhmuc is set.
		/// </summary>
		override public void RefreshDm()
		{
			if (!NoDanhmuc)
			{
				DataTable dtSysOrganization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sys_Organization", "ID", "ORGANIZATION_NAME");
				DataTable dtHt_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ht_Employee", "ID", "EMPLOYEE_CODE");
				DataTable dtInsitute = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ht_BANK_BRANCH", "ID", "DESCRIPTION");
				DataTable dtEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_ORGANIZATION", "ID", "ORGANIZATION_NAME");
			}
		}

		#region AddNew
		/// <summary>
		/// When an employee id is set, the new row is prefilled with that id and with _TypeData in
		/// DESCRIPTION, and EndEdit commits those values; with no id, the row is returned as
		/// base.AddNew left it.
		/// </summary>
		override public DataRow AddNew()
		{
			DataRow row = base.AddNew();
			if (_Employee_id != string.Empty)
			{
				row["EMPLOYEE_ID"] = _Employee_id;
				row["DESCRIPTION"] = _TypeData;
				row.EndEdit();
			}
			return row;
		}

		/// <summary>
		/// The row argument is not read: this returns a blank row from base.AddNew, which also
		/// skips the employee prefill done by the parameterless override.
		/// </summary>
		override public DataRow AddNew(DataRow row)
		{
			DataRow newRow = base.AddNew();
			newRow.EndEdit();
			return newRow;
		}

		/// <summary>
		/// Returns null for a null row. Otherwise it copies every column value into a new row,
		/// gives it fresh identity and ordering values, sets EFF_DATE and LOAD_INFO, and adds it to
		/// DataTable.
		/// </summary>
		override public DataRow CopyRecord(DataRow row)
		{
			if (row != null)
			{
				DataRow newRow = DataTable.NewRow();
				bool isAddNewByGUID = false;

				// Cloning the ItemArray copies values and not the source row itself, so later
				// edits to the copy leave the source row alone.
				newRow.ItemArray = (object[])row.ItemArray.Clone();

				// A Guid-typed ID column gets a new Guid; any other type gets the next id from
				// TableManager. The flag is set whenever an ID column exists, whatever its type.
				if (DataTable.Columns.IndexOf("ID") > -1)
				{
					if (DataTable.Columns["ID"].DataType == System.Type.GetType("System.Guid"))
					{
						newRow["ID"] = Guid.NewGuid();
					}
					else
					{
						newRow["ID"] = GARRERIAMain.TableManager.GenerateNewId(TableName);
					}

					isAddNewByGUID = true;
				}

				// Resets IdField according to its value type. When IdField is the ID column
				// itself, this replaces the value assigned just above.
				if (IdFieldType == IdFieldValueType.INTEGER || IdFieldType == IdFieldValueType.INTEGER_FORIEGN || IdFieldType == IdFieldValueType.INTEGER_SELF_REF)
				{
					newRow[IdField] = -1; // -1 Must use IdField than ID
				}
				else if (IdFieldType == IdFieldValueType.STRING)
				{
					newRow[IdField] = string.Empty;
				}

				if (DataTable.Columns.IndexOf("ORDER_INDEX") > -1)
				{
					// The copy goes after the last row in order: if GetLastOrder returns 7, the
					// copy's ORDER_INDEX is 8.
					newRow["ORDER_INDEX"] = GetLastOrder() + 1;
				}

				// Reached only when the table has no ID column: a string IdField then gets a
				// generated id, and keeps string.Empty if generation returns nothing.
				if (!isAddNewByGUID)
				{
					// Check primary key la guid
					if (IdFieldType == IdFieldValueType.STRING) // truong hop id la num_code
					{
						string autoid = GARRERIAMain.TableManager.GenerateNewId(TableName);

						if (autoid != string.Empty)
						{
							newRow[IdField] = autoid;
						}
					}
				}

				// The date comes from GetMaxBeginDate plus one day: a returned day N gives day
				// N+1. With an empty table it is tomorrow.
				newRow["EFF_DATE"] = GetMaxBeginDate().AddDays(1);

				// LOAD_INFO is user id, a fixed tag, client IP, the tag again and machine name,
				// joined with no separators. It is cut to 200 characters, so a 230-character value
				// keeps its first 200.
				string[] s_load_info_value = new string[5];
				s_load_info_value[0] = GARRERIAMain.UserInfo.UserID;
				s_load_info_value[1] = "HRM_BASE";
				s_load_info_value[2] = GARRERIAMain.UserInfo.ClientIP;
				s_load_info_value[3] = "HRM_BASE";
				s_load_info_value[4] = GARRERIAMain.UserInfo.ClientMachineName;
				string s_value = string.Concat(s_load_info_value);
				newRow["LOAD_INFO"] = s_value.Length > 200 ? s_value.Substring(0, 200) : s_value;

				DataTable.Rows.Add(newRow);
				return newRow;
			}

			return null;
		}

		/// <summary>
		/// Sorts the table's default view by BEGIN_DATE ascending and returns EFF_DATE from the
		/// first row, which is the row with the earliest BEGIN_DATE. It needs a BEGIN_DATE column
		/// in the loaded data. The sort stays on DataTable.DefaultView after the call, which
		/// affects anything bound to that view.
		/// </summary>
		private DateTime GetMaxBeginDate()
		{
			if (DataTable.Rows.Count > 0)
			{
				DataView dv = DataTable.DefaultView;
				dv.Sort = "BEGIN_DATE ASC";

				return Convert.ToDateTime(dv[0]["EFF_DATE"]);
			}
			else
			{
				return DateTime.Today;
			}
		}
		#endregion

		#region CheckBusinessRules
		/// <summary>
		/// Base rules run first. Then every non-deleted row must have an EMPLOYEE_ID and an
		/// EFF_DATE; the first blank one throws, giving its 1-based position. The audit logging in
		/// CheckForeignKeys runs only when every row passes.
		/// </summary>
		override public void CheckBusinessRules()
		{
			base.CheckBusinessRules();

			// The counter advances for deleted rows too, so the reported number matches the row's
			// position in DataTable.Rows, not its position among visible rows.
			int index = 1;
			foreach (DataRow row in DataTable.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{

					// A DBNull value turns into an empty string through ToString, so null and
					// blank cells are rejected alike.
					if (Strings.IsNullOrEmptyOrTrim(row["EMPLOYEE_ID"].ToString().Trim()))
						throw new GARRERIAException(null , "Empty_Employee_Id", TableName , "EMPLOYEE_ID", index);

					if (Strings.IsNullOrEmptyOrTrim(row["EFF_DATE"].ToString().Trim()))
						throw new GARRERIAException(null , "Empty_Eff_Date", TableName , "EFF_DATE", index);
				}
				index = index + 1;
			}

			CheckForeignKeys();
		}
		#endregion

		#region Update Data
		override public void UpdateData()
		{
			// Server time is read once, so every row modified in this batch gets the same
			// LAST_UPDATE.
			DateTime calltime = Functions.GetDateTimeServer(GARRERIAMain);

			foreach (DataRow row in DataTable.Rows)
			{
				// Only Modified rows are stamped here; Added rows keep whatever LAST_UPDATE and
				// LOAD_INFO they already carry, such as the LOAD_INFO that CopyRecord sets.
				if (row.RowState == DataRowState.Modified)
				{
					row["LAST_UPDATE"] = calltime;

					string[] s_load_info_value = new string[5];
					s_load_info_value[0] = GARRERIAMain.UserInfo.UserID;
					s_load_info_value[1] = "HRM_BASE";
					s_load_info_value[2] = GARRERIAMain.UserInfo.ClientIP;
					s_load_info_value[3] = "HRM_BASE";
					s_load_info_value[4] = GARRERIAMain.UserInfo.ClientMachineName;
					string s_value = string.Concat(s_load_info_value);
					row["LOAD_INFO"] = s_value.Length > 200 ? s_value.Substring(0, 200) : s_value;

					row.EndEdit();
				}
			}

			// The base class writes the changes after the stamps are in place.
			base.UpdateData();
		}
		#endregion

		#region Excel Import
		override public void ImportData(DataTable excelData, DataTable dm_template_detail)
		{
			base.ImportData(excelData, dm_template_detail);
		}
		#endregion

		/// <summary>
		/// Sets EXPIRATION_DATE to EFF_DATE plus CONTRACT_PERIOD months. A period of 6 moves the
		/// date six months on, and AddMonths clamps to month end, so the 31st plus one month can
		/// land on the 30th. Zero or negative periods leave the row unchanged, and a DBNull period
		/// makes Convert.ToInt32 throw. Neither column is among those registered in LoadFields.
		/// </summary>
		public void UpdateDate_Expiration(DataRow row)
		{
			if (row.RowState != DataRowState.Deleted)
			{
				int month = Convert.ToInt32(row["CONTRACT_PERIOD"]);
				if (month > 0)
				{
					row["EXPIRATION_DATE"] = Convert.ToDateTime(row["EFF_DATE"]).AddMonths(month);
					row.EndEdit();
				}
			}

		}

		#region Private method

		/// <summary>
		/// Writes an audit entry per row and does no key check itself. Rows that pass IsValidRow
		/// are logged as ADD with current values when Added, or as EDIT with original values when
		/// Modified; unchanged rows are not logged. Rows that fail IsValidRow are logged as DELETE.
		/// </summary>
		private void CheckForeignKeys()
		{
            
			if (DataTable.Rows.Count > 0)
			{
				foreach (DataRow rowBase in DataTable.Rows)
				{
					if (IsValidRow(rowBase))
					{
						// log info
						if (rowBase.RowState == DataRowState.Added)
						{
							// The payload is the table name followed by alternating column names
							// and their current values.
							Logging.Log(GARRERIAMain, ActionType.ADD
								, new string[] { TableName, "ID", rowBase["ID"].ToString(), "EMPLOYEE_ID" , rowBase["EMPLOYEE_ID"].ToString() ,
                "EFF_DATE" , rowBase["EFF_DATE"].ToString() ,"END_DATE" , rowBase["END_DATE"].ToString() ,"DESCRIPTION" , rowBase["DESCRIPTION"].ToString() ,"OFFICIAL" , rowBase["OFFICIAL"].ToString() ,"OT" , rowBase["OT"].ToString() ,"Decision_id" , rowBase["Decision_id"].ToString() ,"INSURANCE" , rowBase["INSURANCE"].ToString() ,"INSURANCE_FACTOR" , rowBase["INSURANCE_FACTOR"].ToString() ,"ATTEND_BONUS_1" , rowBase["ATTEND_BONUS_1"].ToString() ,"ATTEND_BONUS_2" , rowBase["ATTEND_BONUS_2"].ToString() ,"ATTEND_BONUS_Night" , rowBase["ATTEND_BONUS_Night"].ToString() ,"ATTEND_BONUS_3" , rowBase["ATTEND_BONUS_3"].ToString() ,"CREATED_DATE" , rowBase["CREATED_DATE"].ToString() ,"ATTEND_BONUS_4" , rowBase["ATTEND_BONUS_4"].ToString() ,"ATTEND_BONUS_5" , rowBase["ATTEND_BONUS_5"].ToString() ,"ATTEND_BONUS_6" , rowBase["ATTEND_BONUS_6"].ToString() ,"ATTEND_BONUS_7" , rowBase["ATTEND_BONUS_7"].ToString() ,"MAKE_BY" , rowBase["MAKE_BY"].ToString() ,"ATTEND_BONUS_8" , rowBase["ATTEND_BONUS_8"].ToString() ,"ATTEND_BONUS_Phone" , rowBase["ATTEND_BONUS_Phone"].ToString() ,"ATTEND_BONUS_Eat" , rowBase["ATTEND_BONUS_Eat"].ToString() ,"ADJUST_ATTEND_BONUS" , rowBase["ADJUST_ATTEND_BONUS"].ToString() ,"ADJUST_BY" , rowBase["ADJUST_BY"].ToString() ,"ADJUST_BONUS" , rowBase["ADJUST_BONUS"].ToString() ,"BONUS_PERIOD" , rowBase["BONUS_PERIOD"].ToString() ,"BONUS_PERIOD_MONTH" , rowBase["BONUS_PERIOD_MONTH"].ToString() ,"ATTEND_BONUS_Only" , rowBase["ATTEND_BONUS_Only"].ToString() ,"ATTEND_BONUS_PER_DAY" , rowBase["ATTEND_BONUS_PER_DAY"].ToString() ,"ANIVERSARY_BONUS" , rowBase["ANIVERSARY_BONUS"].ToString() ,"LAST_UPDATE" , rowBase["LAST_UPDATE"].ToString() ,"STATUS" , rowBase["STATUS"].ToString() ,"INSURANCE_FACTOR_DISABLITY" , rowBase["INSURANCE_FACTOR_DISABLITY"].ToString()});
						}
						else if (rowBase.RowState == DataRowState.Modified)
						{
							// Original-version values are logged, so the entry records the row as
							// it was before this edit.
							Logging.Log(GARRERIAMain, ActionType.EDIT
								, new string[] { TableName, "ID", rowBase["ID"
            , DataRowVersion.Original].ToString(), "EMPLOYEE_ID" , rowBase["EMPLOYEE_ID"
            , DataRowVersion.Original].ToString() ,"EFF_DATE" , rowBase["EFF_DATE"
            , DataRowVersion.Original].ToString() ,"END_DATE" , rowBase["END_DATE"
            , DataRowVersion.Original].ToString() ,"DESCRIPTION" , rowBase["DESCRIPTION"
            , DataRowVersion.Original].ToString() ,"OFFICIAL" , rowBase["OFFICIAL"
            , DataRowVersion.Original].ToString() ,"OT" , rowBase["OT"
            , DataRowVersion.Original].ToString() ,"Decision_id" , rowBase["Decision_id"
            , DataRowVersion.Original].ToString() ,"INSURANCE" , rowBase["INSURANCE"
            , DataRowVersion.Original].ToString() ,"INSURANCE_FACTOR" , rowBase["INSURANCE_FACTOR"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_1" , rowBase["ATTEND_BONUS_1"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_2" , rowBase["ATTEND_BONUS_2"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_Night" , rowBase["ATTEND_BONUS_Night"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_3" , rowBase["ATTEND_BONUS_3"
            , DataRowVersion.Original].ToString() ,"CREATED_DATE" , rowBase["CREATED_DATE"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_4" , rowBase["ATTEND_BONUS_4"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_5" , rowBase["ATTEND_BONUS_5"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_6" , rowBase["ATTEND_BONUS_6"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_7" , rowBase["ATTEND_BONUS_7"
            , DataRowVersion.Original].ToString() ,"MAKE_BY" , rowBase["MAKE_BY"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_8" , rowBase["ATTEND_BONUS_8"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_Phone" , rowBase["ATTEND_BONUS_Phone"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_Eat" , rowBase["ATTEND_BONUS_Eat"
            , DataRowVersion.Original].ToString() ,"ADJUST_ATTEND_BONUS" , rowBase["ADJUST_ATTEND_BONUS"
            , DataRowVersion.Original].ToString() ,"ADJUST_BY" , rowBase["ADJUST_BY"
            , DataRowVersion.Original].ToString() ,"ADJUST_BONUS" , rowBase["ADJUST_BONUS"
            , DataRowVersion.Original].ToString() ,"BONUS_PERIOD" , rowBase["BONUS_PERIOD"
            , DataRowVersion.Original].ToString() ,"BONUS_PERIOD_MONTH" , rowBase["BONUS_PERIOD_MONTH"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_Only" , rowBase["ATTEND_BONUS_Only"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_PER_DAY" , rowBase["ATTEND_BONUS_PER_DAY"
            , DataRowVersion.Original].ToString() ,"ANIVERSARY_BONUS" , rowBase["ANIVERSARY_BONUS"
            , DataRowVersion.Original].ToString() ,"LAST_UPDATE" , rowBase["LAST_UPDATE"
            , DataRowVersion.Original].ToString() ,"STATUS" , rowBase["STATUS"
            , DataRowVersion.Original].ToString() ,"INSURANCE_FACTOR_DISABLITY" , rowBase["INSURANCE_FACTOR_DISABLITY"
            , DataRowVersion.Original].ToString()});
						}
					}
					else
					{
						// The Original version is read because a deleted row has no current
						// version to read from.
						Logging.Log(GARRERIAMain, ActionType.DELETE
						, new string[] { TableName, "ID", rowBase["ID"
            , DataRowVersion.Original].ToString(), "EMPLOYEE_ID" , rowBase["EMPLOYEE_ID"
            , DataRowVersion.Original].ToString() ,"EFF_DATE" , rowBase["EFF_DATE"
            , DataRowVersion.Original].ToString() ,"END_DATE" , rowBase["END_DATE"
            , DataRowVersion.Original].ToString() ,"DESCRIPTION" , rowBase["DESCRIPTION"
            , DataRowVersion.Original].ToString() ,"OFFICIAL" , rowBase["OFFICIAL"
            , DataRowVersion.Original].ToString() ,"OT" , rowBase["OT"
            , DataRowVersion.Original].ToString() ,"Decision_id" , rowBase["Decision_id"
            , DataRowVersion.Original].ToString() ,"INSURANCE" , rowBase["INSURANCE"
            , DataRowVersion.Original].ToString() ,"INSURANCE_FACTOR" , rowBase["INSURANCE_FACTOR"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_1" , rowBase["ATTEND_BONUS_1"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_2" , rowBase["ATTEND_BONUS_2"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_Night" , rowBase["ATTEND_BONUS_Night"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_3" , rowBase["ATTEND_BONUS_3"
            , DataRowVersion.Original].ToString() ,"CREATED_DATE" , rowBase["CREATED_DATE"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_4" , rowBase["ATTEND_BONUS_4"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_5" , rowBase["ATTEND_BONUS_5"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_6" , rowBase["ATTEND_BONUS_6"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_7" , rowBase["ATTEND_BONUS_7"
            , DataRowVersion.Original].ToString() ,"MAKE_BY" , rowBase["MAKE_BY"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_8" , rowBase["ATTEND_BONUS_8"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_Phone" , rowBase["ATTEND_BONUS_Phone"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_Eat" , rowBase["ATTEND_BONUS_Eat"
            , DataRowVersion.Original].ToString() ,"ADJUST_ATTEND_BONUS" , rowBase["ADJUST_ATTEND_BONUS"
            , DataRowVersion.Original].ToString() ,"ADJUST_BY" , rowBase["ADJUST_BY"
            , DataRowVersion.Original].ToString() ,"ADJUST_BONUS" , rowBase["ADJUST_BONUS"
            , DataRowVersion.Original].ToString() ,"BONUS_PERIOD" , rowBase["BONUS_PERIOD"
            , DataRowVersion.Original].ToString() ,"BONUS_PERIOD_MONTH" , rowBase["BONUS_PERIOD_MONTH"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_Only" , rowBase["ATTEND_BONUS_Only"
            , DataRowVersion.Original].ToString() ,"ATTEND_BONUS_PER_DAY" , rowBase["ATTEND_BONUS_PER_DAY"
            , DataRowVersion.Original].ToString() ,"ANIVERSARY_BONUS" , rowBase["ANIVERSARY_BONUS"
            , DataRowVersion.Original].ToString() ,"LAST_UPDATE" , rowBase["LAST_UPDATE"
            , DataRowVersion.Original].ToString() ,"STATUS" , rowBase["STATUS"
            , DataRowVersion.Original].ToString() ,"INSURANCE_FACTOR_DISABLITY" , rowBase["INSURANCE_FACTOR_DISABLITY"
            , DataRowVersion.Original].ToString()});
					}
				}
			}
		}
		#endregion

	}
}

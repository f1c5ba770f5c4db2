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
		private bool _Max_Eff = false;
		public bool IS_QICK_PRO = false;
		public bool IS_NS = false;
		private DateTime _Eff_Date = DateTime.Now;
		private DateTime _Max_Eff_date = DateTime.Today;
		private string _Employee_id = string.Empty;
		private string _TypeData = string.Empty;

		/// <summary>
		/// When isempty is true, no rows are loaded and only the field list is built.
		/// </summary>
		public Pr_Employee_Salary_Base_V1(GARRERIAMain garreriaMain , bool isempty)
			: base(garreriaMain, (string)("Pr_Employee_Salary"))
		{
			if (!isempty)
            {
                LoadData();
            }
            LoadFields();
		}

		public Pr_Employee_Salary_Base_V1(GARRERIAMain garreriaMain , bool isempty , bool NoDanhMuc)
			: base(garreriaMain, (string)("Pr_Employee_Salary"), NoDanhMuc)
		{
			if (!isempty)
            {
                LoadData();
            }
            LoadFields();
		}

		public Pr_Employee_Salary_Base_V1(GARRERIAMain garreriaMain )
			: base(garreriaMain, (string)("Pr_Employee_Salary"))
		{
            LoadData();
            LoadFields();
		}

		public Pr_Employee_Salary_Base_V1(GARRERIAMain garreriaMain , string employee_id)
			: base(garreriaMain, (string)("Pr_Employee_Salary"))
		{
			_Employee_id = employee_id;
			LoadData();
            LoadFields();
		}

		/// <summary>
		/// The supplied DataSet is used. Fields are built before LoadData here, and IS_QICK_PRO is
		/// true when the user holds the QUICKY_PROCESS module.
		/// </summary>
		public Pr_Employee_Salary_Base_V1(GARRERIAMain ftsmain , DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, (string)("Pr_Employee_Salary"))
		{
			_Employee_id = employee_id;
			LoadFields();
			IS_QICK_PRO = ftsmain.UserInfo.ModuleList.IndexOf(ModuleName.QUICKY_PROCESS) > -1;
			LoadData();
		}

        /// <summary>
        /// The max-effective settings and the employee id are stored before LoadData runs, so the
        /// load sees them.
        /// </summary>
        public Pr_Employee_Salary_Base_V1(GARRERIAMain garreriaMain, bool isMaxEff, DateTime max_Eff_date, string employee_id)
            : base(garreriaMain, (string)("Pr_Employee_Salary"))
		{
			_Max_Eff = isMaxEff;
			_Max_Eff_date = max_Eff_date;
			_Employee_id = employee_id;
            LoadData();
            LoadFields();
		}

		/// <summary>
		/// This constructor wraps an existing DataSet without querying the database.
		/// </summary>
		public Pr_Employee_Salary_Base_V1(GARRERIAMain ftsmain , DataSet ds)
            : base(ftsmain, ds, (string)("Pr_Employee_Salary"), ftsmain.UserInfo.ModuleList.IndexOf(ModuleName.QUICKY_PROCESS) > -1)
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
		/// Registers the columns the base class handles, each resolved through FieldManager for
		/// TableName. ORDER_INDEX is excluded from that handling.
		/// </summary>
		override public void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("EMPLOYEE_ID"), DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("EFF_DATE"), DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("END_DATE"), DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("DESCRIPTION"), DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("OFFICIAL"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("OT"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("Decision_id"), DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("INSURANCE"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("INSURANCE_FACTOR"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_1"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_2"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_Night"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_3"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("CREATED_DATE"), DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_4"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_5"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_6"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_7"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("MAKE_BY"), DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_8"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_Phone"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_Eat"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ADJUST_ATTEND_BONUS"), DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ADJUST_BY"), DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ADJUST_BONUS"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("BONUS_PERIOD"), DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("BONUS_PERIOD_MONTH"), DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_Only"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ATTEND_BONUS_PER_DAY"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("ANIVERSARY_BONUS"), DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("LAST_UPDATE"), DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("STATUS"), DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, (string)("INSURANCE_FACTOR_DISABLITY"), DbType.Decimal, true));
			ExcludedFieldList = (string)("ORDER_INDEX");
		}
		#endregion

		#region LoadData
		/// <summary>
		/// Lấy toàn bộ dữ liệu bảng Pr_Employee_Salary
		/// </summary>     
		override public void LoadData()
		{
			// Reloads this table's rows, limited to the user's organization lists, and then fills
			// the lookup tables. The two table names in param map the query's result set onto
			// TableName in the DataSet.
			string[] param = new string[] { TableName, TableName };
			string CmdText = "";
			// At most 10000 rows come back. Both organization filters use LIKE, so
			// ListOrganizationID and ListPrOrganizationID act as patterns matched against LIST_ID.
			// An empty @EMPLOYEE_ID or @TYPEDATA turns that filter off, and @EFF_DATE = 0 turns
			// the date filter off.
			CmdText = @"SELECT TOP 10000 *
                        FROM Pr_Employee_Salary
                            WHERE   ORGANIZATION_ID IN (SELECT ID FROM SYS_ORGANIZATION WHERE LIST_ID LIKE @LIST_ORGANIZATION_ID) AND
                                    PR_ORGANIZATION_ID IN (SELECT ID FROM PR_ORGANIZATION WHERE LIST_ID LIKE @LIST_PR_ORGANIZATION_ID) AND
                                     (@EMPLOYEE_ID = '' OR EMPLOYEE_ID = @EMPLOYEE_ID ) AND
                                    (@TYPEDATA = '' OR @TYPEDATA= STATUS ) AND
                                   (@EFF_DATE = 0 OR @EFF_DATE = EFF_DATE)  ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(CmdText);
			dbCommand.CommandType = CommandType.Text;
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@LIST_ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@LIST_PR_ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@EMPLOYEE_ID", DbType.String, _Employee_id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TYPEDATA", DbType.String, _TypeData);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@EFF_DATE", DbType.DateTime, 0);
			// Both tables are cleared first so LoadDataSet replaces the rows instead of merging
			// them into what is already loaded.
			if (DataTable != null)
            {
                DataTable.Clear();
			}
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, param);
			// Lookup tables are filled after the main rows so the DataSet holds both when the
			// caller binds to it.
			LoadOtherDm();
		}

		/// <summary>
		/// Lấy cấu trúc nhưng không lấy dữ liệu
		/// </summary>
		override public void LoadEmptyData()
		{
			// Loads only the column schema. TOP 0 with ID is null returns no rows, and the
			// parameters are added but never referenced by this query.
			string[] param = new string[] { TableName, TableName };
			string CmdText = "";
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
			// DataTable is re-pointed at the freshly loaded table so later row operations work on
			// it.
			DataTable = DataSet.Tables[TableName];
			DataTable.PrimaryKey = new DataColumn[] { 
			DataTable.Columns[(string)("ID")], DataTable.Columns[(string)("EMPLOYEE_ID")], DataTable.Columns[(string)("EFF_DATE")]};
			// This sets a second primary key on DataSet.Tables[TableName], keyed on ORDER_INDEX
			// alone, right after the three-column key above.
			DataSet.Tables[TableName].PrimaryKey = new DataColumn[] { 
			DataSet.Tables[TableName].Columns[(string)("ORDER_INDEX")]};
			LoadOtherDm();
		}
		#endregion

		override public void SetRole()
		{

		}

		override public void LoadOtherDm()
		{
			// With NoDanhmuc set, no lookup tables are loaded at all. Otherwise each table is
			// fetched only when the DataSet does not hold it yet, so calling this again does not
			// reload it.
			if (!NoDanhmuc)
			{
				if (DataSet.Tables.IndexOf((string)("Sys_Organization")) < 0)
				{
					// An empty sLookupIn is passed here, whereas LoadOtherDm(string) passes
					// Sys_OrganizationSKTT for the same table.
					string sLookupIn = "";
					DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, (string)("Sys_Organization"), (string)("ID"), (string)("ORGANIZATION_NAME"), sLookupIn);
				}

				if (DataSet.Tables.IndexOf((string)("Ht_BANK_BRANCH")) < 0)
				{
					DataTable ds = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, (string)("Ht_BANK_BRANCH"), (string)("ID"), (string)("DESCRIPTION"));
				}

				if (DataSet.Tables.IndexOf((string)("HT_Employee")) < 0)
				{
					DataTable ds = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, (string)("HT_Employee"), (string)("ID"), (string)("EMPLOYEE_CODE"));
				}

				if (DataSet.Tables.IndexOf((string)("PR_ORGANIZATION")) < 0)
				{
					DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, (string)("PR_ORGANIZATION"), (string)("ID"), (string)("ORGANIZATION_NAME"));
				}
			}
		}

		/// <summary>
		/// Reloads a single lookup table by name. Only Sys_Organization and Ht_BANK_BRANCH are
		/// handled, and any other name does nothing.
		/// </summary>
		override public void LoadOtherDm(string tablename)
		{
			string sLookupIn = string.Empty;

			if (tablename == (string)("Sys_Organization"))
			{
				sLookupIn = (string)("Sys_OrganizationSKTT");
				DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, (string)("Sys_Organization"), (string)("ID"), (string)("ORGANIZATION_NAME"), sLookupIn);
				return;
			}

			if (tablename == (string)("Ht_BANK_BRANCH"))
			{
				DataTable ds = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, (string)("Ht_BANK_BRANCH"), (string)("ID"), (string)("DESCRIPTION"));
				return;
			}
		}

		/// <summary>
		/// Unlike LoadOtherDm, this calls Lookup for all four tables even when they are already
		/// present, so it can pick up changed lookup data.
		/// </summary>
		override public void RefreshDm()
		{
			if (!NoDanhmuc)
			{
				DataTable dtSysOrganization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, (string)("Sys_Organization"), (string)("ID"), (string)("ORGANIZATION_NAME"));
				DataTable dtHt_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, (string)("Ht_Employee"), (string)("ID"), (string)("EMPLOYEE_CODE"));
				DataTable dtInsitute = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, (string)("Ht_BANK_BRANCH"), (string)("ID"), (string)("DESCRIPTION"));
				DataTable dtEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, (string)("PR_ORGANIZATION"), (string)("ID"), (string)("ORGANIZATION_NAME"));
			}
		}

		#region AddNew
		/// <summary>
		/// The new row is pre-filled only when an employee id was given. DESCRIPTION takes
		/// _TypeData, which can be empty.
		/// </summary>
		override public DataRow AddNew()
		{
			DataRow row = base.AddNew();
			if (_Employee_id != string.Empty)
			{
				row[(string)("EMPLOYEE_ID")] = _Employee_id;
				row[(string)("DESCRIPTION")] = _TypeData;
				row.EndEdit();
			}
			return row;
		}

		/// <summary>
		/// The row argument is not read, so this returns a blank row from base.AddNew, committed
		/// with EndEdit.
		/// </summary>
		override public DataRow AddNew(DataRow row)
		{
			DataRow newRow = base.AddNew();
			newRow.EndEdit();
			return newRow;
		}

		/// <summary>
		/// Returns null for a null row. Otherwise it adds a copy with a new identity, the next
		/// ORDER_INDEX, a new EFF_DATE and a fresh LOAD_INFO stamp.
		/// </summary>
		override public DataRow CopyRecord(DataRow row)
		{
			if (row != null)
			{
				DataRow newRow = DataTable.NewRow();
				bool isAddNewByGUID = false;

				// Cloning the ItemArray copies every value, including the source's ID, so the
				// identity columns must be overwritten below before the row is added.
				newRow.ItemArray = (object[])row.ItemArray.Clone();

				// A Guid column gets a new Guid and any other type gets the next AutoID. Either
				// way isAddNewByGUID becomes true, so the GetIDRule step below runs only when
				// there is no ID column.
				if (DataTable.Columns.IndexOf((string)("ID")) > -1)
				{
					if (DataTable.Columns[(string)("ID")].DataType == System.Type.GetType((string)("System.Guid")))
					{
						newRow[(string)("ID")] = Guid.NewGuid();
					}
					else
					{
						newRow[(string)("ID")] = GARRERIAMain.TableManager.GenerateNewId(TableName);
					}

					isAddNewByGUID = true;
				}

				// Integer ids are reset to -1, and string ids are reset to empty until an ID rule
				// supplies one.
				if (IdFieldType == IdFieldValueType.INTEGER || IdFieldType == IdFieldValueType.INTEGER_FORIEGN || IdFieldType == IdFieldValueType.INTEGER_SELF_REF)
				{
					newRow[IdField] = -1; // -1 Must use IdField than ID
				}
				else if (IdFieldType == IdFieldValueType.STRING)
				{
					newRow[IdField] = string.Empty;
				}

				if (DataTable.Columns.IndexOf((string)("ORDER_INDEX")) > -1)
				{
					// Placing the copy after the current last ORDER_INDEX keeps it at the end of
					// the ordering, for example last 7 gives 8.
					newRow[(string)("ORDER_INDEX")] = GetLastOrder() + 1;
				}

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

				// The copy takes the date from GetMaxBeginDate plus one day, so it never shares
				// that date. For example, if that date is the 10th, the copy gets the 11th, and
				// with no rows it gets tomorrow.
				newRow[(string)("EFF_DATE")] = GetMaxBeginDate().AddDays(1);

				string[] s_load_info_value = new string[5];
				s_load_info_value[0] = GARRERIAMain.UserInfo.UserID;
				s_load_info_value[1] = "HRM_BASE";
				s_load_info_value[2] = GARRERIAMain.UserInfo.ClientIP;
				s_load_info_value[3] = "HRM_BASE";
				s_load_info_value[4] = GARRERIAMain.UserInfo.ClientMachineName;
				string s_value = string.Concat(s_load_info_value);
				newRow[(string)("LOAD_INFO")] = s_value.Length > 200 ? s_value.Substring(0, 200) : s_value;

				DataTable.Rows.Add(newRow);
				return newRow;
			}

			return null;
		}

		/// <summary>
		/// Sorts the rows by BEGIN_DATE ascending and returns the EFF_DATE of the first row. An
		/// empty table returns today.
		/// </summary>
		private DateTime GetMaxBeginDate()
		{
			if (DataTable.Rows.Count > 0)
			{
				// Setting Sort on DefaultView stays in effect afterwards, so any control bound to
				// this view shows rows in BEGIN_DATE order.
				DataView dv = DataTable.DefaultView;
				dv.Sort = (string)("BEGIN_DATE ASC");

				return Convert.ToDateTime(dv[0][(string)("EFF_DATE")]);
			}
			else
			{
				return DateTime.Today;
			}
		}
		#endregion

		#region CheckBusinessRules
		/// <summary>
		/// Runs the base checks, then requires EMPLOYEE_ID and EFF_DATE on every row that is not
		/// deleted. It throws on the first failure, so only one error is reported per call.
		/// </summary>
		override public void CheckBusinessRules()
		{
			base.CheckBusinessRules();

			// index starts at 1 and also counts deleted rows, so the number in the error matches
			// the row's position in DataTable.Rows.
			int index = 1;
			foreach (DataRow row in DataTable.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{

					if (Strings.IsNullOrEmptyOrTrim(row[(string)("EMPLOYEE_ID")].ToString().Trim()))
						throw new GARRERIAException(null , (string)("Empty_Employee_Id") , TableName , (string)("EMPLOYEE_ID") , index);

					if (Strings.IsNullOrEmptyOrTrim(row[(string)("EFF_DATE")].ToString().Trim()))
						throw new GARRERIAException(null , (string)("Empty_Eff_Date") , TableName , (string)("EFF_DATE") , index);
				}
				index = index + 1;
			}

			// Logging runs only after every row has passed, so a failed check writes no log
			// entries.
			CheckForeignKeys();
		}
		#endregion

		#region Update Data
		override public void UpdateData()
		{
			// One server timestamp is taken for the whole batch, so every row saved together gets
			// the same LAST_UPDATE and client clock skew has no effect.
			DateTime calltime = Functions.GetDateTimeServer(GARRERIAMain);

			foreach (DataRow row in DataTable.Rows)
			{
				// Only modified rows are stamped. Added rows keep whatever LOAD_INFO they were
				// given, for example by CopyRecord.
				if (row.RowState == DataRowState.Modified)
				{
					row[(string)("LAST_UPDATE")] = calltime;

					string[] s_load_info_value = new string[5];
					s_load_info_value[0] = GARRERIAMain.UserInfo.UserID;
					s_load_info_value[1] = "HRM_BASE";
					s_load_info_value[2] = GARRERIAMain.UserInfo.ClientIP;
					s_load_info_value[3] = "HRM_BASE";
					s_load_info_value[4] = GARRERIAMain.UserInfo.ClientMachineName;
					string s_value = string.Concat(s_load_info_value);
					row[(string)("LOAD_INFO")] = s_value.Length > 200 ? s_value.Substring(0, 200) : s_value;

					row.EndEdit();
				}
			}

			// The stamping must happen before base.UpdateData, because the row state is what picks
			// the rows to stamp.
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
		/// Sets EXPIRATION_DATE to EFF_DATE plus CONTRACT_PERIOD months. A period of zero or less
		/// leaves the row unchanged. AddMonths clamps to the end of the month, so the 31st plus one
		/// month lands on the last day of a shorter month.
		/// </summary>
		public void UpdateDate_Expiration(DataRow row)
		{
			if (row.RowState != DataRowState.Deleted)
			{
				// Convert.ToInt32 throws on a DBNull CONTRACT_PERIOD, and Convert.ToDateTime
				// throws on a DBNull EFF_DATE.
				int month = Convert.ToInt32(row[(string)("CONTRACT_PERIOD")]);
				if (month > 0)
				{
					row[(string)("EXPIRATION_DATE")] = Convert.ToDateTime(row[(string)("EFF_DATE")]).AddMonths(month);
					row.EndEdit();
				}
			}

		}

		#region Private method

		/// <summary>
		/// Writes one audit entry per changed row: an added row logs its current values, and a
		/// modified row logs its Original values. Unchanged rows that pass IsValidRow are not
		/// logged.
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
							Logging.Log(GARRERIAMain, ActionType.ADD
								, new string[] { TableName, (string)("ID"), rowBase[(string)("ID")].ToString(), (string)("EMPLOYEE_ID") , rowBase[(string)("EMPLOYEE_ID")].ToString() ,
				(string)("EFF_DATE") , rowBase[(string)("EFF_DATE")].ToString() ,(string)("END_DATE") , rowBase[(string)("END_DATE")].ToString() ,(string)("DESCRIPTION") , rowBase[(string)("DESCRIPTION")].ToString() ,(string)("OFFICIAL") , rowBase[(string)("OFFICIAL")].ToString() ,(string)("OT") , rowBase[(string)("OT")].ToString() ,(string)("Decision_id") , rowBase[(string)("Decision_id")].ToString() ,(string)("INSURANCE") , rowBase[(string)("INSURANCE")].ToString() ,(string)("INSURANCE_FACTOR") , rowBase[(string)("INSURANCE_FACTOR")].ToString() ,(string)("ATTEND_BONUS_1") , rowBase[(string)("ATTEND_BONUS_1")].ToString() ,(string)("ATTEND_BONUS_2") , rowBase[(string)("ATTEND_BONUS_2")].ToString() ,(string)("ATTEND_BONUS_Night") , rowBase[(string)("ATTEND_BONUS_Night")].ToString() ,(string)("ATTEND_BONUS_3") , rowBase[(string)("ATTEND_BONUS_3")].ToString() ,(string)("CREATED_DATE") , rowBase[(string)("CREATED_DATE")].ToString() ,(string)("ATTEND_BONUS_4") , rowBase[(string)("ATTEND_BONUS_4")].ToString() ,(string)("ATTEND_BONUS_5") , rowBase[(string)("ATTEND_BONUS_5")].ToString() ,(string)("ATTEND_BONUS_6") , rowBase[(string)("ATTEND_BONUS_6")].ToString() ,(string)("ATTEND_BONUS_7") , rowBase[(string)("ATTEND_BONUS_7")].ToString() ,(string)("MAKE_BY") , rowBase[(string)("MAKE_BY")].ToString() ,(string)("ATTEND_BONUS_8") , rowBase[(string)("ATTEND_BONUS_8")].ToString() ,(string)("ATTEND_BONUS_Phone") , rowBase[(string)("ATTEND_BONUS_Phone")].ToString() ,(string)("ATTEND_BONUS_Eat") , rowBase[(string)("ATTEND_BONUS_Eat")].ToString() ,(string)("ADJUST_ATTEND_BONUS") , rowBase[(string)("ADJUST_ATTEND_BONUS")].ToString() ,(string)("ADJUST_BY") , rowBase[(string)("ADJUST_BY")].ToString() ,(string)("ADJUST_BONUS") , rowBase[(string)("ADJUST_BONUS")].ToString() ,(string)("BONUS_PERIOD") , rowBase[(string)("BONUS_PERIOD")].ToString() ,(string)("BONUS_PERIOD_MONTH") , rowBase[(string)("BONUS_PERIOD_MONTH")].ToString() ,(string)("ATTEND_BONUS_Only") , rowBase[(string)("ATTEND_BONUS_Only")].ToString() ,(string)("ATTEND_BONUS_PER_DAY") , rowBase[(string)("ATTEND_BONUS_PER_DAY")].ToString() ,(string)("ANIVERSARY_BONUS") , rowBase[(string)("ANIVERSARY_BONUS")].ToString() ,(string)("LAST_UPDATE") , rowBase[(string)("LAST_UPDATE")].ToString() ,(string)("STATUS") , rowBase[(string)("STATUS")].ToString() ,(string)("INSURANCE_FACTOR_DISABLITY") , rowBase[(string)("INSURANCE_FACTOR_DISABLITY")].ToString()});
						}
						else if (rowBase.RowState == DataRowState.Modified)
						{
							// The Original version holds the values as they were loaded, so the
							// log keeps what the edit replaced, not the new values.
							Logging.Log(GARRERIAMain, ActionType.EDIT
								, new string[] { TableName, (string)("ID"), rowBase[(string)("ID")
            , DataRowVersion.Original].ToString(), (string)("EMPLOYEE_ID") , rowBase[(string)("EMPLOYEE_ID")
            , DataRowVersion.Original].ToString() ,(string)("EFF_DATE") , rowBase[(string)("EFF_DATE")
            , DataRowVersion.Original].ToString() ,(string)("END_DATE") , rowBase[(string)("END_DATE")
            , DataRowVersion.Original].ToString() ,(string)("DESCRIPTION") , rowBase[(string)("DESCRIPTION")
            , DataRowVersion.Original].ToString() ,(string)("OFFICIAL") , rowBase[(string)("OFFICIAL")
            , DataRowVersion.Original].ToString() ,(string)("OT") , rowBase[(string)("OT")
            , DataRowVersion.Original].ToString() ,(string)("Decision_id") , rowBase[(string)("Decision_id")
            , DataRowVersion.Original].ToString() ,(string)("INSURANCE") , rowBase[(string)("INSURANCE")
            , DataRowVersion.Original].ToString() ,(string)("INSURANCE_FACTOR") , rowBase[(string)("INSURANCE_FACTOR")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_1") , rowBase[(string)("ATTEND_BONUS_1")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_2") , rowBase[(string)("ATTEND_BONUS_2")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_Night") , rowBase[(string)("ATTEND_BONUS_Night")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_3") , rowBase[(string)("ATTEND_BONUS_3")
            , DataRowVersion.Original].ToString() ,(string)("CREATED_DATE") , rowBase[(string)("CREATED_DATE")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_4") , rowBase[(string)("ATTEND_BONUS_4")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_5") , rowBase[(string)("ATTEND_BONUS_5")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_6") , rowBase[(string)("ATTEND_BONUS_6")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_7") , rowBase[(string)("ATTEND_BONUS_7")
            , DataRowVersion.Original].ToString() ,(string)("MAKE_BY") , rowBase[(string)("MAKE_BY")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_8") , rowBase[(string)("ATTEND_BONUS_8")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_Phone") , rowBase[(string)("ATTEND_BONUS_Phone")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_Eat") , rowBase[(string)("ATTEND_BONUS_Eat")
            , DataRowVersion.Original].ToString() ,(string)("ADJUST_ATTEND_BONUS") , rowBase[(string)("ADJUST_ATTEND_BONUS")
            , DataRowVersion.Original].ToString() ,(string)("ADJUST_BY") , rowBase[(string)("ADJUST_BY")
            , DataRowVersion.Original].ToString() ,(string)("ADJUST_BONUS") , rowBase[(string)("ADJUST_BONUS")
            , DataRowVersion.Original].ToString() ,(string)("BONUS_PERIOD") , rowBase[(string)("BONUS_PERIOD")
            , DataRowVersion.Original].ToString() ,(string)("BONUS_PERIOD_MONTH") , rowBase[(string)("BONUS_PERIOD_MONTH")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_Only") , rowBase[(string)("ATTEND_BONUS_Only")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_PER_DAY") , rowBase[(string)("ATTEND_BONUS_PER_DAY")
            , DataRowVersion.Original].ToString() ,(string)("ANIVERSARY_BONUS") , rowBase[(string)("ANIVERSARY_BONUS")
            , DataRowVersion.Original].ToString() ,(string)("LAST_UPDATE") , rowBase[(string)("LAST_UPDATE")
            , DataRowVersion.Original].ToString() ,(string)("STATUS") , rowBase[(string)("STATUS")
            , DataRowVersion.Original].ToString() ,(string)("INSURANCE_FACTOR_DISABLITY") , rowBase[(string)("INSURANCE_FACTOR_DISABLITY")
            , DataRowVersion.Original].ToString()});
						}
					}
					else
					{
						// Every row that IsValidRow rejects is logged here as a DELETE with its
						// Original values.
						Logging.Log(GARRERIAMain, ActionType.DELETE
						, new string[] { TableName, (string)("ID"), rowBase[(string)("ID")
            , DataRowVersion.Original].ToString(), (string)("EMPLOYEE_ID") , rowBase[(string)("EMPLOYEE_ID")
            , DataRowVersion.Original].ToString() ,(string)("EFF_DATE") , rowBase[(string)("EFF_DATE")
            , DataRowVersion.Original].ToString() ,(string)("END_DATE") , rowBase[(string)("END_DATE")
            , DataRowVersion.Original].ToString() ,(string)("DESCRIPTION") , rowBase[(string)("DESCRIPTION")
            , DataRowVersion.Original].ToString() ,(string)("OFFICIAL") , rowBase[(string)("OFFICIAL")
            , DataRowVersion.Original].ToString() ,(string)("OT") , rowBase[(string)("OT")
            , DataRowVersion.Original].ToString() ,(string)("Decision_id") , rowBase[(string)("Decision_id")
            , DataRowVersion.Original].ToString() ,(string)("INSURANCE") , rowBase[(string)("INSURANCE")
            , DataRowVersion.Original].ToString() ,(string)("INSURANCE_FACTOR") , rowBase[(string)("INSURANCE_FACTOR")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_1") , rowBase[(string)("ATTEND_BONUS_1")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_2") , rowBase[(string)("ATTEND_BONUS_2")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_Night") , rowBase[(string)("ATTEND_BONUS_Night")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_3") , rowBase[(string)("ATTEND_BONUS_3")
            , DataRowVersion.Original].ToString() ,(string)("CREATED_DATE") , rowBase[(string)("CREATED_DATE")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_4") , rowBase[(string)("ATTEND_BONUS_4")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_5") , rowBase[(string)("ATTEND_BONUS_5")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_6") , rowBase[(string)("ATTEND_BONUS_6")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_7") , rowBase[(string)("ATTEND_BONUS_7")
            , DataRowVersion.Original].ToString() ,(string)("MAKE_BY") , rowBase[(string)("MAKE_BY")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_8") , rowBase[(string)("ATTEND_BONUS_8")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_Phone") , rowBase[(string)("ATTEND_BONUS_Phone")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_Eat") , rowBase[(string)("ATTEND_BONUS_Eat")
            , DataRowVersion.Original].ToString() ,(string)("ADJUST_ATTEND_BONUS") , rowBase[(string)("ADJUST_ATTEND_BONUS")
            , DataRowVersion.Original].ToString() ,(string)("ADJUST_BY") , rowBase[(string)("ADJUST_BY")
            , DataRowVersion.Original].ToString() ,(string)("ADJUST_BONUS") , rowBase[(string)("ADJUST_BONUS")
            , DataRowVersion.Original].ToString() ,(string)("BONUS_PERIOD") , rowBase[(string)("BONUS_PERIOD")
            , DataRowVersion.Original].ToString() ,(string)("BONUS_PERIOD_MONTH") , rowBase[(string)("BONUS_PERIOD_MONTH")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_Only") , rowBase[(string)("ATTEND_BONUS_Only")
            , DataRowVersion.Original].ToString() ,(string)("ATTEND_BONUS_PER_DAY") , rowBase[(string)("ATTEND_BONUS_PER_DAY")
            , DataRowVersion.Original].ToString() ,(string)("ANIVERSARY_BONUS") , rowBase[(string)("ANIVERSARY_BONUS")
            , DataRowVersion.Original].ToString() ,(string)("LAST_UPDATE") , rowBase[(string)("LAST_UPDATE")
            , DataRowVersion.Original].ToString() ,(string)("STATUS") , rowBase[(string)("STATUS")
            , DataRowVersion.Original].ToString() ,(string)("INSURANCE_FACTOR_DISABLITY") , rowBase[(string)("INSURANCE_FACTOR_DISABLITY")
            , DataRowVersion.Original].ToString()});
					}
				}
			}
		}
		#endregion

	}
}

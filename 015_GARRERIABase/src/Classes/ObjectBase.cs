using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Tools;

namespace GARRERIA.Base.Classes
{
	/// <summary>
	/// The business object of one table. It holds the table's rows in a DataTable of a DataSet
	/// (shared with the other objects of a manager), the field list its LoadFields declares, and it
	/// reads and saves the table through GARRERIAMain.DbMain.
	/// TableName is the name of the DataTable in the DataSet, TableNameOrig the table in the
	/// database (the same unless a constructor gives both).
	/// </summary>
	[Serializable]
	public partial class ObjectBase : ObjectBaseBase
	{
		#region Fields
		protected GARRERIAMain mGARRERIAMain;
		protected List<FieldInfo> mFieldCollection = new List<FieldInfo>();
		protected DataSet mDataSet;
		protected DataTable mDataTable;
		protected string mTableName = string.Empty;
		protected string mTableNameOrig = string.Empty;
		protected DataTable mDataLog;
		string mIdField = string.Empty;
		string mCondittion = string.Empty;
		string mExcludedFieldList = string.Empty;
		string mFieldList = string.Empty;
		bool mNoDanhmuc;
		bool mIsCheckId = true;
		bool mIsOrganizationFilter;
		bool mCheckIdStruct;
		bool mIsDataLog;
		string mFormName = string.Empty;
		Hashtable mParaSQL = new Hashtable();
		Hashtable mDefaultHashTable = new Hashtable();
		protected GARRERIAFunction mGARRERIAFunction;
		public MIRORIAFunction mMIRORIAFunction;
		public bool isCheckAddNew = true;
		public bool isCheckEdit = true;
		public bool isCheckDelete = true;
		#endregion

		#region Constructors
		public ObjectBase()
		{
			mDataSet = new DataSet();
		}

		public ObjectBase(GARRERIAMain ftsmain, string tablename)
			: this(ftsmain, new DataSet(), tablename, tablename)
		{
		}

		public ObjectBase(GARRERIAMain ftsmain, string tablename, bool nodanhmuc)
			: this(ftsmain, new DataSet(), tablename, tablename)
		{
			mNoDanhmuc = nodanhmuc;
		}

		public ObjectBase(GARRERIAMain ftsmain, string tablename, string condition)
			: this(ftsmain, new DataSet(), tablename, tablename)
		{
			mCondittion = condition ?? string.Empty;
		}

		/// <summary>The table of a CRUD function (CRUD_ + table name), with that function's rights.</summary>
		public ObjectBase(GARRERIAMain ftsmain, MIRORIAFunction function)
			: this(ftsmain, function.Name.Substring("CRUD_".Length))
		{
			mMIRORIAFunction = function;
		}

		public ObjectBase(GARRERIAMain ftsmain, DataSet ds, string tablename)
			: this(ftsmain, ds, tablename, tablename)
		{
		}

		public ObjectBase(GARRERIAMain ftsmain, DataSet ds, string tablename, bool nodanhmuc)
			: this(ftsmain, ds, tablename, tablename)
		{
			mNoDanhmuc = nodanhmuc;
		}

		public ObjectBase(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string tablename)
			: this(ftsmain, ds, tablename, tablename)
		{
			mNoDanhmuc = nodanhmuc;
		}

		/// <summary>
		/// tablename names the DataTable in ds, tablenameorig the table in the database.
		/// </summary>
		public ObjectBase(GARRERIAMain ftsmain, DataSet ds, string tablename, string tablenameorig)
		{
			mGARRERIAMain = ftsmain;
			mDataSet = ds ?? new DataSet();
			mTableName = tablename ?? string.Empty;
			mTableNameOrig = string.IsNullOrEmpty(tablenameorig) ? mTableName : tablenameorig;
			if (mDataSet.Tables.IndexOf(mTableName) >= 0)
				mDataTable = mDataSet.Tables[mTableName];
		}
		#endregion

		#region Properties
		public GARRERIAMain GARRERIAMain
		{
			get { return mGARRERIAMain; }
			set { mGARRERIAMain = value; }
		}

		public List<FieldInfo> FieldCollection
		{
			get { return mFieldCollection; }
			set { mFieldCollection = value; }
		}

		// Other names derived classes give the main object and the field list.
		protected GARRERIAMain m_GARRERIAMain { get { return mGARRERIAMain; } }
		protected GARRERIAMain ftsmain { get { return mGARRERIAMain; } }
		protected List<FieldInfo> fieldCollection { get { return mFieldCollection; } set { mFieldCollection = value; } }
		protected List<FieldInfo> m_FieldCollection { get { return mFieldCollection; } set { mFieldCollection = value; } }
		protected List<FieldInfo> _FieldCollection { get { return mFieldCollection; } set { mFieldCollection = value; } }
		protected DataSet dataSet { get { return mDataSet; } }
		protected DataTable dataTable { get { return DataTable; } set { mDataTable = value; } }

		public DataSet DataSet
		{
			get { return mDataSet; }
			set { mDataSet = value; }
		}

		/// <summary>
		/// The table named TableName in the DataSet, once it has been loaded.
		/// </summary>
		public DataTable DataTable
		{
			get
			{
				if (mDataTable == null && mDataSet != null && mDataSet.Tables.IndexOf(mTableName) >= 0)
					mDataTable = mDataSet.Tables[mTableName];
				return mDataTable;
			}
			set { mDataTable = value; }
		}

		public string TableName
		{
			get { return mTableName; }
			set
			{
				mTableName = value;
				if (mTableNameOrig.Length == 0)
					mTableNameOrig = value;
			}
		}

		public string TableNameOrig
		{
			get { return mTableNameOrig; }
		}

		/// <summary>
		/// The key column: set explicitly, or else the first field LoadFields declared as key.
		/// Empty until one of the two is there.
		/// </summary>
		public string IdField
		{
			get
			{
				if (mIdField.Length > 0)
					return mIdField;
				FieldInfo fi = GetIdFieldInfo();
				return fi == null ? string.Empty : fi.FieldName;
			}
			set { mIdField = value ?? string.Empty; }
		}

		public DbType IdFieldType
		{
			get
			{
				FieldInfo fi = GetFieldInfo(IdField);
				return fi == null ? DbType.String : fi.FieldType;
			}
		}

		/// <summary>
		/// The name column: the field marked IsName, or else the second key field LoadFields
		/// declared (catalogues declare their id and name as key fields).
		/// </summary>
		public string NameField
		{
			get
			{
				if (mFieldCollection == null)
					return string.Empty;
				foreach (FieldInfo fi in mFieldCollection)
					if (fi.IsName)
						return fi.FieldName;
				string id = IdField;
				foreach (FieldInfo fi in mFieldCollection)
					if (fi.IsPrkey && fi.FieldName != id)
						return fi.FieldName;
				return string.Empty;
			}
		}

		/// <summary>
		/// SQL text put after WHERE by LoadData, as it stands.
		/// </summary>
		public string Condittion
		{
			get { return mCondittion; }
			set { mCondittion = value ?? string.Empty; }
		}

		/// <summary>
		/// Comma separated columns of the DataTable that are not saved (joined or computed columns).
		/// </summary>
		public string ExcludedFieldList
		{
			get { return mExcludedFieldList; }
			set { mExcludedFieldList = value ?? string.Empty; }
		}

		/// <summary>
		/// Columns LoadData selects; empty selects all.
		/// </summary>
		public string FieldList
		{
			get { return mFieldList; }
			set { mFieldList = value ?? string.Empty; }
		}

		/// <summary>
		/// True when the object is built without its lookup tables (no "danh muc").
		/// </summary>
		public bool NoDanhmuc
		{
			get { return mNoDanhmuc; }
			set { mNoDanhmuc = value; }
		}

		public bool IsCheckId
		{
			get { return mIsCheckId; }
			set { mIsCheckId = value; }
		}

		public bool IsOrganizationFilter
		{
			get { return mIsOrganizationFilter; }
			set { mIsOrganizationFilter = value; }
		}

		/// <summary>
		/// When true, CheckBusinessRules has IdManager validate new and changed ids against the
		/// table's id structure.
		/// </summary>
		public bool CheckIdStruct
		{
			get { return mCheckIdStruct; }
			set { mCheckIdStruct = value; }
		}

		public bool IsDataLog
		{
			get { return mIsDataLog; }
			set { mIsDataLog = value; }
		}

		/// <summary>
		/// The DATA_LOG rows LogData writes for the other sites; an empty DATA_LOG table at first.
		/// </summary>
		public DataTable DataLog
		{
			get
			{
				if (mDataLog == null && mGARRERIAMain != null)
					mDataLog = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
				return mDataLog;
			}
		}

		public string FormName
		{
			get { return mFormName; }
			set { mFormName = value ?? string.Empty; }
		}

		public Hashtable ParaSQL
		{
			get { return mParaSQL; }
			set { mParaSQL = value; }
		}

		/// <summary>
		/// Field name to default value, filled by LoadDefaultValue and applied by AddNew.
		/// </summary>
		public Hashtable DefaultHashTable
		{
			get { return mDefaultHashTable; }
		}

		/// <summary>
		/// The function the user's rights are checked against; SetRole sets it on first use.
		/// </summary>
		public GARRERIAFunction GARRERIAFunction
		{
			get
			{
				if (mGARRERIAFunction == null && mMIRORIAFunction == null)
					SetRole();
				return mGARRERIAFunction;
			}
			set { mGARRERIAFunction = value; }
		}
		#endregion

		#region Fields declaration
		/// <summary>
		/// Declares the fields of the table into FieldCollection.
		/// </summary>
		public virtual void LoadFields()
		{
		}

		public FieldInfo GetFieldInfo(string fieldname)
		{
			if (mFieldCollection == null || fieldname == null)
				return null;
			foreach (FieldInfo fi in mFieldCollection)
				if (string.Compare(fi.FieldName, fieldname, StringComparison.OrdinalIgnoreCase) == 0)
					return fi;
			return null;
		}

		/// <summary>
		/// The fields LoadFields declared as key, joined by commas.
		/// </summary>
		public string KeyFieldList()
		{
			List<string> names = new List<string>();
			if (mFieldCollection != null)
				foreach (FieldInfo fi in mFieldCollection)
					if (fi.IsPrkey)
						names.Add(fi.FieldName);
			return string.Join(",", names.ToArray());
		}

		FieldInfo GetIdFieldInfo()
		{
			if (mFieldCollection == null)
				return null;
			foreach (FieldInfo fi in mFieldCollection)
				if (fi.IsPrkey)
					return fi;
			return null;
		}

		/// <summary>
		/// The code IdManager builds for a new id of the table from its id structure (empty when
		/// the table's id has a single segment).
		/// </summary>
		public string GetAutoID()
		{
			return GARRERIAMain.IdManager.BuildCode(DataTable, TableNameOrig);
		}

		/// <summary>
		/// Sets the function the user's rights are checked against.
		/// </summary>
		public virtual void SetRole()
		{
		}
		#endregion

		#region Load data
		/// <summary>
		/// Loads the rows of the table that match Condittion (and the organization filter when
		/// IsOrganizationFilter is set), ordered by IdField, then the lookup tables.
		/// </summary>
		public virtual void LoadData()
		{
			string sql = "select " + (FieldList.Length > 0 ? FieldList : "*") + " from " + TableNameOrig;
			string where = Condittion;
			if (IsOrganizationFilter)
				where = where.Length > 0 ? "(" + where + ") AND " + GetOrganizationFilter() : GetOrganizationFilter();
			if (where.Length > 0)
				sql += " where " + where;
			if (IdField.Length > 0)
				sql += " order by " + IdField;
			LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
			LoadOtherDm();
		}

		/// <summary>
		/// Loads the structure of the table without rows.
		/// </summary>
		public virtual void LoadEmptyData()
		{
			LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand("select * from " + TableNameOrig + " where 1=0"));
			LoadOtherDm();
		}

		public virtual void LoadDataByID(object idvalue)
		{
			string sql = "select * from " + TableNameOrig + " where " + IdField + " = " + GARRERIAMain.DbMain.BuildParameterName(IdField);
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
			LoadDataByCommand(cmd);
			LoadOtherDm();
		}

		/// <summary>
		/// Loads the record whose id is key.
		/// </summary>
		public virtual void LoadRecord(object key)
		{
			LoadDataByID(key);
		}

		/// <summary>
		/// Loads the detail rows of a header: FR_KEY equals fr_key, in LIST_ORDER when the table
		/// has one.
		/// </summary>
		public virtual void LoadDataByFrkey(object fr_key)
		{
			string sql = "select * from " + TableNameOrig + " where FR_KEY = " + GARRERIAMain.DbMain.BuildParameterName("FR_KEY");
			if (GetFieldInfo("LIST_ORDER") != null)
				sql += " order by LIST_ORDER";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", IdFieldType, fr_key);
			LoadDataByCommand(cmd);
			FrKey = fr_key;
		}

		/// <summary>
		/// The header key the rows were last loaded for (LoadDataByFrkey).
		/// </summary>
		public object FrKey { get; set; }

		/// <summary>
		/// Loads the rows whose IdField is in the comma separated list.
		/// </summary>
		public virtual void LoadDataByIDList(string idlist)
		{
			string[] ids = (idlist ?? string.Empty).Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
			List<string> names = new List<string>();
			for (int i = 0; i < ids.Length; i++)
				names.Add(GARRERIAMain.DbMain.BuildParameterName("ID" + i));
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select * from " + TableNameOrig + " where "
				+ (names.Count == 0 ? "1=0" : IdField + " in (" + string.Join(",", names.ToArray()) + ")"));
			for (int i = 0; i < ids.Length; i++)
				GARRERIAMain.DbMain.AddInParameter(cmd, "ID" + i, IdFieldType, ids[i].Trim().Trim('\''));
			LoadDataByCommand(cmd);
			LoadOtherDm();
		}

		/// <summary>
		/// Replaces the rows of DataTable with the rows the command returns.
		/// </summary>
		public void LoadDataByCommand(DbCommand cmd)
		{
			if (DataTable != null)
				DataTable.Clear();
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			mDataTable = DataSet.Tables[TableName];
		}

		/// <summary>
		/// Loads the record that follows (by IdField) the current one, within Condittion.
		/// </summary>
		public virtual void LoadNextRecord()
		{
			LoadNeighbourRecord(">", "asc");
		}

		public virtual void LoadPreviousRecord()
		{
			LoadNeighbourRecord("<", "desc");
		}

		void LoadNeighbourRecord(string op, string order)
		{
			if (DataTable == null || DataTable.Rows.Count == 0 || !IsValidRow(DataTable.Rows[0]))
				return;
			object current = DataTable.Rows[0][IdField];
			string sql = "select top 1 * from " + TableNameOrig + " where " + IdField + " " + op + " " + GARRERIAMain.DbMain.BuildParameterName(IdField);
			if (Condittion.Length > 0)
				sql += " and (" + Condittion + ")";
			sql += " order by " + IdField + " " + order;
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, current);
			DataTable next = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
			if (next.Rows.Count > 0)
			{
				DataTable.Clear();
				DataTable.ImportRow(next.Rows[0]);
				DataTable.AcceptChanges();
			}
		}

		/// <summary>
		/// Loads the lookup tables the object uses into the DataSet.
		/// </summary>
		public virtual void LoadOtherDm()
		{
		}

		public virtual void LoadOtherDm(string condition)
		{
			LoadOtherDm();
		}

		/// <summary>
		/// A lookup table of the DataSet; LoadOtherDm loads it when it is not there yet. Null when
		/// the object has no such lookup.
		/// </summary>
		public DataTable GetDm(string tablename)
		{
			if (DataSet.Tables.IndexOf(tablename) < 0)
				LoadOtherDm();
			return DataSet.Tables.IndexOf(tablename) < 0 ? null : DataSet.Tables[tablename];
		}

		/// <summary>
		/// Reloads the lookup tables.
		/// </summary>
		public virtual void RefreshDm()
		{
		}

		/// <summary>
		/// Reads the default values of this table for a transaction (SYS_TRAN_DEFAULT) into
		/// DefaultHashTable.
		/// </summary>
		public virtual void LoadDefaultValue(string tranid)
		{
			LoadDefaultValue(tranid, TableName);
		}

		/// <summary>
		/// As LoadDefaultValue(tranid), with the defaults stored under another table's name (a
		/// detail reading those of its header).
		/// </summary>
		public virtual void LoadDefaultValue(string tranid, string tablename)
		{
			mDefaultHashTable.Clear();
			string sql = "select FIELD_NAME, DEFAULT_VALUE from SYS_TRAN_DEFAULT where TRAN_ID = " + GARRERIAMain.DbMain.BuildParameterName("TRAN_ID")
				+ " and TABLE_NAME = " + GARRERIAMain.DbMain.BuildParameterName("TABLE_NAME")
				+ " and ORGANIZATION_ID = " + GARRERIAMain.DbMain.BuildParameterName("ORGANIZATION_ID");
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
			GARRERIAMain.DbMain.AddInParameter(cmd, "TABLE_NAME", DbType.String, tablename);
			GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
			foreach (DataRow row in GARRERIAMain.DbMain.LoadDataTable(cmd, "SYS_TRAN_DEFAULT").Rows)
				mDefaultHashTable[row["FIELD_NAME"].ToString().Trim().ToUpper()] = row["DEFAULT_VALUE"];
		}

		public virtual object GetDefaultValue(string fieldname)
		{
			return mDefaultHashTable[fieldname.ToUpper()];
		}

		/// <summary>
		/// A row of a table by its id, read straight from the database; null when there is none.
		/// </summary>
		public static DataRow GetRowByID(GARRERIAMain ftsmain, string tablename, string idfield, object idvalue)
		{
			return GetRowByID(ftsmain, tablename, "*", idfield, idvalue);
		}

		public static DataRow GetRowByID(GARRERIAMain ftsmain, string tablename, string fieldlist, string idfield, object idvalue)
		{
			string sql = "select " + fieldlist + " from " + tablename + " where " + idfield + " = " + ftsmain.DbMain.BuildParameterName(idfield);
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			ftsmain.DbMain.AddInParameter(cmd, idfield, DbType.String, idvalue == null ? null : idvalue.ToString());
			DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, tablename);
			return dt.Rows.Count > 0 ? dt.Rows[0] : null;
		}
		#endregion

		#region Organization filters
		/// <summary>
		/// SQL condition limiting ORGANIZATION_ID to the user's organizations.
		/// </summary>
		protected virtual string GetOrganizationFilter()
		{
			return GetOrganizationFilter(GARRERIAMain);
		}

		public static string GetOrganizationFilter(GARRERIAMain ftsmain)
		{
			UserInfo user = ftsmain.UserInfo;
			if (user.ListOrganizationID != null && user.ListOrganizationID.Trim().Length > 0)
				return " ORGANIZATION_ID IN (" + QuoteList(user.ListOrganizationID) + ") ";
			return " ORGANIZATION_ID = '" + (user.OrganizationID ?? string.Empty).Replace("'", "''") + "' ";
		}

		/// <summary>
		/// The organization of the first row, or the user's when there is none.
		/// </summary>
		public string GetOrganizationID()
		{
			if (IsValidRow() && DataTable.Columns.IndexOf("ORGANIZATION_ID") >= 0 && DataTable.Rows[0]["ORGANIZATION_ID"].ToString().Trim().Length > 0)
				return DataTable.Rows[0]["ORGANIZATION_ID"].ToString().Trim();
			return GARRERIAMain.UserInfo.OrganizationID;
		}

		public string GetPrOrganizationFilter()
		{
			return GetPrOrganizationFilter(GARRERIAMain);
		}

		/// <summary>
		/// SQL condition limiting PR_ORGANIZATION_ID to the units the user may see; every unit
		/// when the user has no unit list.
		/// </summary>
		public static string GetPrOrganizationFilter(GARRERIAMain ftsmain)
		{
			string organizationIds = ftsmain.UserInfo.ListPrOrganizationID;
			if (organizationIds == null || organizationIds.Trim().Length == 0)
				return " 1=1 ";
			return " PR_ORGANIZATION_ID IN (" + QuoteList(organizationIds) + ") ";
		}

		static string QuoteList(string list)
		{
			List<string> items = new List<string>();
			foreach (string s in list.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
				items.Add("'" + s.Trim().Trim('\'').Replace("'", "''") + "'");
			return string.Join(",", items.ToArray());
		}
		#endregion

		#region Rows
		/// <summary>
		/// Adds a row with each declared field set to its empty value of its type (a new Guid for a
		/// Guid key, the working day for dates), then the defaults of DefaultHashTable. The empty
		/// table is loaded first when there is none yet.
		/// </summary>
		public virtual DataRow AddNew()
		{
			if (DataTable == null)
				LoadEmptyData();
			DataRow row = DataTable.NewRow();
			SetEmptyValues(row);
			DataTable.Rows.Add(row);
			return row;
		}

		/// <summary>
		/// Adds a row holding the values of source, for the columns both tables have.
		/// </summary>
		public virtual DataRow AddNew(DataRow source)
		{
			DataRow row = AddNew();
			CopyValues(source, row);
			return row;
		}

		public virtual DataRow AddRow(DataRow source)
		{
			return AddNew(source);
		}

		public virtual DataRow InsertRecord(int pos)
		{
			DataRow row = DataTable.NewRow();
			SetEmptyValues(row);
			DataTable.Rows.InsertAt(row, pos);
			return row;
		}

		/// <summary>
		/// A new row copied from the row at pos, with a new key.
		/// </summary>
		public virtual DataRow CopyRecord(int pos)
		{
			return CopyRecord(DataTable.Rows[pos]);
		}

		public virtual DataRow CopyRecord(DataRow source)
		{
			DataRow row = DataTable.NewRow();
			SetEmptyValues(row);
			CopyValues(source, row);
			FieldInfo id = GetIdFieldInfo();
			if (id != null && id.FieldType == DbType.Guid && row.Table.Columns.IndexOf(id.FieldName) >= 0)
				row[id.FieldName] = Guid.NewGuid();
			DataTable.Rows.Add(row);
			return row;
		}

		void CopyValues(DataRow source, DataRow target)
		{
			foreach (DataColumn col in target.Table.Columns)
			{
				if (col.ReadOnly || col.AutoIncrement || source.Table.Columns.IndexOf(col.ColumnName) < 0)
					continue;
				target[col.ColumnName] = source[col.ColumnName];
			}
		}

		void SetEmptyValues(DataRow row)
		{
			if (mFieldCollection != null)
			{
				foreach (FieldInfo fi in mFieldCollection)
				{
					DataColumn col = row.Table.Columns[fi.FieldName];
					if (col == null || col.AutoIncrement || col.ReadOnly)
						continue;
					object emptyFieldValue = EmptyValue(fi.FieldType, fi.IsPrkey);
					if (emptyFieldValue != null)
						SetColumn(row, col, emptyFieldValue);
				}
			}
			foreach (DictionaryEntry entry in mDefaultHashTable)
			{
				DataColumn col = row.Table.Columns[(string)entry.Key];
				if (col != null && entry.Value != null && entry.Value != DBNull.Value && entry.Value.ToString().Length > 0)
					SetColumn(row, col, entry.Value);
			}
		}

		static void SetColumn(DataRow row, DataColumn col, object value)
		{
			try
			{
				if (col.DataType == typeof(Guid) && value is string)
					row[col] = new Guid((string)value);
				else
					row[col] = Convert.ChangeType(value, col.DataType);
			}
			catch (FormatException)
			{
			}
			catch (InvalidCastException)
			{
			}
		}

		object EmptyValue(DbType type, bool iskey)
		{
			switch (type)
			{
				case DbType.Guid:
					return iskey ? Guid.NewGuid() : null;
				case DbType.String:
				case DbType.AnsiString:
				case DbType.StringFixedLength:
				case DbType.AnsiStringFixedLength:
					return string.Empty;
				case DbType.Boolean:
					return false;
				case DbType.Byte:
				case DbType.Int16:
				case DbType.Int32:
				case DbType.Int64:
				case DbType.Decimal:
				case DbType.Currency:
				case DbType.Double:
				case DbType.Single:
				case DbType.VarNumeric:
					return 0;
				case DbType.Date:
				case DbType.DateTime:
				case DbType.DateTime2:
					return GARRERIAMain.WorkingDay;
			}
			return null;
		}

		public object GetValue(string fieldname)
		{
			return GetValue(0, fieldname);
		}

		public object GetValue(int pos, string fieldname)
		{
			return GetValue(DataTable.Rows[pos], fieldname);
		}

		public object GetValue(DataRow row, string fieldname)
		{
			return row[fieldname];
		}

		/// <summary>
		/// The row whose IdField is id (found through the table's primary key when it has one);
		/// null when there is none.
		/// </summary>
		public DataRow GetRowWithID(object id)
		{
			if (DataTable.PrimaryKey.Length > 0)
				return DataTable.Rows.Find(id);
			string idfield = IdField;
			foreach (DataRow row in DataTable.Rows)
				if (IsValidRow(row) && row[idfield].ToString() == Convert.ToString(id))
					return row;
			return null;
		}

		/// <summary>
		/// The position of row in DataTable; -1 when it is not there.
		/// </summary>
		public int GetRowIndex(DataRow row)
		{
			return DataTable.Rows.IndexOf(row);
		}

		public string GetTableName()
		{
			return TableName;
		}

		/// <summary>
		/// The number of rows neither deleted nor detached.
		/// </summary>
		public int GetActiveRow()
		{
			int count = 0;
			if (DataTable != null)
				foreach (DataRow row in DataTable.Rows)
					if (IsValidRow(row))
						count++;
			return count;
		}

		/// <summary>
		/// The value of a field in the first row; null when there is no valid first row.
		/// </summary>
		public object GetFirstRowValue(string fieldname)
		{
			return IsValidRow() ? DataTable.Rows[0][fieldname] : null;
		}

		public void SetValue(string fieldname, object value)
		{
			SetValue(DataTable.Rows[0], fieldname, value);
		}

		public void SetValue(int pos, string fieldname, object value)
		{
			SetValue(DataTable.Rows[pos], fieldname, value);
		}

		public void SetValue(DataRow row, string fieldname, object value)
		{
			row[fieldname] = value ?? DBNull.Value;
			row.EndEdit();
		}

		/// <summary>
		/// True when the first row exists and is neither deleted nor detached.
		/// </summary>
		public bool IsValidRow()
		{
			return IsValidRow(0);
		}

		public bool IsValidRow(int pos)
		{
			return DataTable != null && pos >= 0 && IsValidRowBase(DataTable, pos);
		}

		/// <summary>
		/// The highest LIST_ORDER of the current rows, 0 without rows.
		/// </summary>
		protected virtual int GetLastOrder()
		{
			int last = 0;
			foreach (DataRow row in DataTable.Rows)
				if (IsValidRow(row) && row["LIST_ORDER"] != DBNull.Value)
					last = Math.Max(last, Convert.ToInt32(row["LIST_ORDER"]));
			return last;
		}

		public virtual decimal SumColumn(string fieldname)
		{
			return SumColumn(fieldname, string.Empty);
		}

		/// <summary>
		/// Sum of a column over the current rows that match the DataView filter.
		/// </summary>
		public decimal SumColumn(string fieldname, string filter)
		{
			decimal sum = 0;
			foreach (DataRowView view in new DataView(DataTable, filter, string.Empty, DataViewRowState.CurrentRows))
				if (view[fieldname] != DBNull.Value)
					sum += Convert.ToDecimal(view[fieldname]);
			return sum;
		}

		public virtual void EndEdit()
		{
			if (DataTable == null)
				return;
			foreach (DataRow row in DataTable.Rows)
				if (row.RowState != DataRowState.Deleted)
					row.EndEdit();
		}

		public virtual bool HasChanged()
		{
			EndEdit();
			return DataTable != null && DataTable.GetChanges() != null;
		}

		public virtual void AcceptChanges()
		{
			if (DataTable != null)
				DataTable.AcceptChanges();
		}

		/// <summary>
		/// Undoes the changes made since the last load or save.
		/// </summary>
		public virtual void Restore()
		{
			if (DataTable != null)
				DataTable.RejectChanges();
		}

		public virtual void Clear()
		{
			if (DataTable != null)
				DataTable.Clear();
		}

		/// <summary>
		/// Drops new rows left empty. Derived objects say what empty is.
		/// </summary>
		public virtual void RemoveEmptyRows()
		{
		}

		public virtual void DeleteRow(DataRow row)
		{
			if (IsValidRow(row))
				row.Delete();
		}

		public virtual void DeleteAtPosition(int pos)
		{
			if (IsValidRow(pos))
				DataTable.Rows[pos].Delete();
		}

		public virtual void DeleteAll()
		{
			if (DataTable != null)
				DeleteAllBase(DataTable);
		}

		/// <summary>
		/// Deletes the detail rows of one header (FR_KEY equals fr_key).
		/// </summary>
		public virtual void DeleteAll(object fr_key)
		{
			List<DataRow> rows = new List<DataRow>();
			foreach (DataRow row in DataTable.Rows)
				if (IsValidRow(row) && row["FR_KEY"].ToString() == Convert.ToString(fr_key))
					rows.Add(row);
			foreach (DataRow row in rows)
				row.Delete();
		}

		public void DeleteAllWithFilter(string filter)
		{
			foreach (DataRow row in DataTable.Select(filter))
				row.Delete();
		}

		/// <summary>
		/// Copy of the object holding a copy of its DataSet, for work on another thread.
		/// </summary>
		public ObjectBase ToCopy()
		{
			ObjectBase copy = (ObjectBase)MemberwiseClone();
			copy.mDataSet = mDataSet.Copy();
			copy.mDataTable = copy.mDataSet.Tables.IndexOf(mTableName) >= 0 ? copy.mDataSet.Tables[mTableName] : null;
			return copy;
		}
		#endregion

		#region Business rules
		/// <summary>
		/// Checks the new and changed rows: declared required fields filled; for a catalogue
		/// (IsCheckId) the id and name filled, the id unique in the table and, with CheckIdStruct,
		/// valid for the table's id structure.
		/// </summary>
		public virtual void CheckBusinessRules()
		{
			if (DataTable == null)
				return;
			string idfield = IdField;
			string namefield = NameField;
			bool checkid = IsCheckId && idfield.Length > 0 && DataTable.Columns.IndexOf(idfield) >= 0 && IdFieldType != DbType.Guid;
			Hashtable ids = new Hashtable();
			int pos = 0;
			foreach (DataRow dr in DataTable.Rows)
			{
				if (dr.RowState == DataRowState.Deleted)
				{
					if (checkid && CheckIdStruct)
						GARRERIAMain.IdManager.ValidateDelete(DataTable, TableNameOrig, Convert.ToString(dr[idfield, DataRowVersion.Original]));
				}
				else if (dr.RowState != DataRowState.Detached)
				{
					if (checkid)
					{
						string id = dr[idfield].ToString().Trim();
						if (ids.ContainsKey(id))
							throw new GARRERIAException(null, "DUPLICATE", TableName, idfield, pos);
						ids[id] = null;
					}
					if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
					{
						if (mFieldCollection != null)
							foreach (FieldInfo fi in mFieldCollection)
								if (fi.IsRequired && DataTable.Columns.IndexOf(fi.FieldName) >= 0 && dr[fi.FieldName].ToString().Trim().Length == 0)
									throw new GARRERIAException(null, "REQUIRED_DATA", TableName, fi.FieldName, pos);
						if (checkid)
						{
							if (dr[idfield].ToString().Trim().Length == 0)
								throw new GARRERIAException(null, "REQUIRED_ID", TableName, idfield, pos);
							if (namefield.Length > 0 && DataTable.Columns.IndexOf(namefield) >= 0 && dr[namefield].ToString().Trim().Length == 0)
								throw new GARRERIAException(null, "REQUIRED_NAME", TableName, namefield, pos);
							if (CheckIdStruct)
							{
								try
								{
									if (dr.RowState == DataRowState.Added)
										GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, Convert.ToString(dr[idfield]));
									else
										GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, Convert.ToString(dr[idfield, DataRowVersion.Original]));
								}
								catch (GARRERIAException ex)
								{
									throw new GARRERIAException(null, ex.ExceptionID, TableName, idfield, pos);
								}
							}
						}
					}
				}
				pos++;
			}
			CheckRules();
		}

		/// <summary>
		/// Further rules of the object, run at the end of CheckBusinessRules.
		/// </summary>
		public virtual void CheckRules()
		{
		}

		/// <summary>
		/// Runs the calculation form FormName (SYS_FORM_CALCULATION) on dataTable with ParaSQL;
		/// false with msg set when it fails.
		/// </summary>
		public virtual bool CheckSysFormCalculation(DataTable dataTable, ref string msg, bool isRunSql = true, bool isRunExpression = true)
		{
			return GARRERIA.Base.Utilities.Functions.CheckSysFormCalculation(GARRERIAMain, FormName, ParaSQL, dataTable, isRunSql, isRunExpression, ref msg);
		}
		#endregion

		#region Save
		/// <summary>
		/// Checks the rows and saves the changes in one transaction.
		/// </summary>
		public virtual void UpdateData()
		{
			EndEdit();
			RemoveEmptyRows();
			CheckBusinessRules();
			SaveInTransaction();
		}

		/// <summary>
		/// Saves the changes of the table named TableName in ds in one transaction, without checks.
		/// </summary>
		public virtual void UpdateData(DataSet ds)
		{
			SaveInTransaction(ds);
		}

		void SaveInTransaction()
		{
			SaveInTransaction(null);
		}

		void SaveInTransaction(DataSet ds)
		{
			using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
			{
				conn.Open();
				DbTransaction tran = conn.BeginTransaction();
				try
				{
					if (ds == null)
						UpdateData(tran);
					else
						UpdateData(ds, tran);
					tran.Commit();
				}
				catch
				{
					tran.Rollback();
					throw;
				}
			}
		}

		/// <summary>
		/// Saves the changes of DataTable within the caller's transaction, without checks.
		/// </summary>
		public virtual void UpdateData(DbTransaction tran)
		{
			UpdateData(DataSet, tran);
		}

		/// <summary>
		/// Saves the changes of the table named TableName in ds to TableNameOrig: the columns not in
		/// ExcludedFieldList, rows found by IdField.
		/// </summary>
		public virtual void UpdateData(DataSet ds, DbTransaction tran)
		{
			DataTable table = ds.Tables[TableName];
			if (table == null || table.GetChanges() == null)
				return;
			if (GARRERIAMain.IsMultiSite)
				LogData(ds);
			string key = IdField;
			GARRERIAMain.DbMain.UpdateDataSet(ds, TableName,
				GARRERIAMain.DbMain.CreateInsertCommand(TableNameOrig, table, ExcludedFieldList),
				GARRERIAMain.DbMain.CreateUpdateCommand(TableNameOrig, table, key, ExcludedFieldList),
				GARRERIAMain.DbMain.CreateDeleteCommand(TableNameOrig, table, key),
				tran);
			if (mDataLog != null && mDataLog.GetChanges(DataRowState.Added) != null)
			{
				GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
				mDataLog.Clear();
			}
		}

		/// <summary>
		/// Adds to DataLog the rows that tell the other sites of the changes in ds (this object's
		/// own table when ds is null). Objects sent to other sites override it.
		/// </summary>
		public virtual void LogData(DataSet ds)
		{
		}

		public void LogData()
		{
			LogData(null);
		}

		/// <summary>
		/// Deletes the row whose IdField is id and saves the deletion.
		/// </summary>
		public virtual void DeleteInData(object id)
		{
			string idfield = IdField;
			foreach (DataRow row in DataTable.Rows)
			{
				if (IsValidRow(row) && row[idfield].ToString() == Convert.ToString(id))
				{
					row.Delete();
					break;
				}
			}
			SaveInTransaction();
		}
		#endregion

		#region Import
		/// <summary>
		/// Key columns of an import template (rows with Is_Key): the DataTable columns named by
		/// their Excel_Nm, an array for the key values, the names, and the names joined by commas.
		/// </summary>
		public DataColumn[] GetKeyDmTemplateDetail(DataTable dm_template_detail, out object[] keyvalues, out string[] keynames, out string keylist)
		{
			List<string> names = new List<string>();
			foreach (DataRow row in dm_template_detail.Rows)
				if (Convert.ToBoolean(row["Is_Key"]) && row["Excel_Nm"].ToString().Length > 0)
					names.Add(row["Excel_Nm"].ToString());
			keynames = names.ToArray();
			keyvalues = new object[keynames.Length];
			keylist = string.Join(",", keynames);
			DataColumn[] columns = new DataColumn[keynames.Length];
			for (int i = 0; i < keynames.Length; i++)
				columns[i] = DataTable.Columns[keynames[i]];
			return columns;
		}

		/// <summary>
		/// An Excel row can be imported when every key column of the template holds a value.
		/// </summary>
		public bool IsValidExcelData(DataRow excelrow, DataTable dm_template_detail)
		{
			foreach (DataRow row in dm_template_detail.Rows)
			{
				if (!Convert.ToBoolean(row["Is_Key"]))
					continue;
				string col = row["Excel_Nm"].ToString();
				if (col.Length > 0 && (excelrow.Table.Columns.IndexOf(col) < 0 || excelrow[col].ToString().Trim().Length == 0))
					return false;
			}
			return true;
		}

		public virtual void ImportData(DataTable exceldata, DataTable dm_template_detail)
		{
			ImportData(exceldata, dm_template_detail, false);
		}

		/// <summary>
		/// Adds a row for each valid Excel row, or with is_modify updates the row with the same key
		/// values when there is one.
		/// </summary>
		public virtual void ImportData(DataTable exceldata, DataTable dm_template_detail, bool is_modify)
		{
			object[] keys;
			string[] keynames;
			string keylist;
			DataColumn[] keycolumns = GetKeyDmTemplateDetail(dm_template_detail, out keys, out keynames, out keylist);
			foreach (DataRow excelrow in exceldata.Rows)
			{
				if (!IsValidExcelData(excelrow, dm_template_detail))
					continue;
				DataRow target = null;
				if (is_modify && keycolumns.Length > 0)
				{
					foreach (DataRow row in DataTable.Rows)
					{
						if (!IsValidRow(row))
							continue;
						bool same = true;
						for (int i = 0; i < keynames.Length && same; i++)
							same = row[keynames[i]].ToString().Trim() == excelrow[keynames[i]].ToString().Trim();
						if (same)
						{
							target = row;
							break;
						}
					}
				}
				if (target == null)
					target = AddNew();
				foreach (DataColumn col in exceldata.Columns)
				{
					if (DataTable.Columns.IndexOf(col.ColumnName) < 0 || excelrow[col] == DBNull.Value)
						continue;
					SetColumn(target, DataTable.Columns[col.ColumnName], excelrow[col]);
				}
				target.EndEdit();
			}
		}

		/// <summary>
		/// Sends the mail of a workflow step; objects with mail override it.
		/// </summary>
		public virtual void SendMailSync(DataRow rowtransfer, DataRow row, string templateid)
		{
		}

		public virtual void SendMailSync(DataRow rowtransfer, DataRow row, string templateid, System.Net.Mail.Attachment attachment)
		{
		}

		public virtual void SendMailSync(object[] args)
		{
		}
		#endregion
	}
}

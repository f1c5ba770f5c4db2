using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Classes
{
	/// <summary>
	/// Manager of one transaction (TranId): a header object (ObjectList[0]) and its detail objects
	/// (ObjectList[1..], rows keyed to the header by FR_KEY), sharing one DataSet with the lookup
	/// tables. It loads, checks and saves them together in one database transaction, and holds
	/// the transaction's configuration values (SYS_TRAN_CONFIG) and numbering.
	/// </summary>
	[Serializable]
	public partial class ManagerBase : IDisposable
	{
		#region Fields
		protected GARRERIAMain mGARRERIAMain;
		protected DataSet mDataSet;
		protected bool mHasCheckedRules;
		List<ObjectBase> mObjectList = new List<ObjectBase>();
		string mTranId = string.Empty;
		string mTranNoField = string.Empty;
		string mTranDateField = string.Empty;
		string mTranIdField = string.Empty;
		string mPrDetailFieldList = string.Empty;
		Hashtable mConfigValues = new Hashtable();
		Hashtable mConfigTypes = new Hashtable();
		Hashtable mDefaultHashTable = new Hashtable();
		DataTable mDataLog;
		bool mIsDataLog;
		bool mIsLogging;
		bool mIsOrganizationFilter;
		bool mAllowCreateOtherOrg;
		protected GARRERIAFunction mGARRERIAFunction;
		public MIRORIAFunction mMIRORIAFunction;
		#endregion

		#region Constructors
		public ManagerBase(GARRERIAMain ftsmain, string tranid)
			: this(ftsmain, tranid, new DataSet())
		{
		}

		public ManagerBase(GARRERIAMain ftsmain, string tranid, DataSet ds)
		{
			mGARRERIAMain = ftsmain;
			mTranId = tranid ?? string.Empty;
			mDataSet = ds ?? new DataSet();
			LoadConfigValue();
		}

		public ManagerBase(GARRERIAMain ftsmain, string tranid, bool isdatalog)
			: this(ftsmain, tranid, new DataSet())
		{
			mIsDataLog = isdatalog;
		}
		#endregion

		#region Properties
		public GARRERIAMain GARRERIAMain
		{
			get { return mGARRERIAMain; }
		}

		public DataSet DataSet
		{
			get { return mDataSet; }
		}

		protected DataSet dataSet { get { return mDataSet; } }

		/// <summary>
		/// The header object first, then the detail objects.
		/// </summary>
		public List<ObjectBase> ObjectList
		{
			get { return mObjectList; }
		}

		/// <summary>
		/// The transaction type (SYS_TRAN.TRAN_ID). Callers call ChangeTranId after changing it.
		/// </summary>
		public string TranId
		{
			get { return mTranId; }
			set { mTranId = value ?? string.Empty; }
		}

		/// <summary>
		/// The TRAN_CLASS of the current transaction type in SYS_TRAN (empty when it is not there).
		/// </summary>
		public string GetTranClass()
		{
			DataRow dr = ObjectBase.GetRowByID(GARRERIAMain, "SYS_TRAN", "TRAN_ID", TranId);
			return dr != null ? dr["TRAN_CLASS"].ToString() : string.Empty;
		}

		public string TranNoField
		{
			get { return mTranNoField; }
			set { mTranNoField = value ?? string.Empty; }
		}

		public string TranDateField
		{
			get { return mTranDateField; }
			set { mTranDateField = value ?? string.Empty; }
		}

		public string TranIdField
		{
			get { return mTranIdField; }
			set { mTranIdField = value ?? string.Empty; }
		}

		/// <summary>
		/// Customer columns copied from DM_PR_DETAIL to the header when the customer changes.
		/// </summary>
		public string PrDetailFieldList
		{
			get { return mPrDetailFieldList; }
			set { mPrDetailFieldList = value ?? string.Empty; }
		}

		/// <summary>
		/// Field name to the lookup that gives its default value (RegisterDefaultValues fills it).
		/// </summary>
		public Hashtable DefaultHashTable
		{
			get { return mDefaultHashTable; }
		}

		public DataTable DataLog
		{
			get { return mDataLog; }
			set { mDataLog = value; }
		}

		public bool IsDataLog
		{
			get { return mIsDataLog; }
			set { mIsDataLog = value; }
		}

		public bool IsLogging
		{
			get { return mIsLogging; }
			set { mIsLogging = value; }
		}

		public bool IsOrganizationFilter
		{
			get { return mIsOrganizationFilter; }
			set { mIsOrganizationFilter = value; }
		}

		public bool AllowCreateOtherOrg
		{
			get { return mAllowCreateOtherOrg; }
			set { mAllowCreateOtherOrg = value; }
		}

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

		#region Lookup tables
		/// <summary>
		/// Loads the lookup tables of the transaction into the DataSet.
		/// </summary>
		public virtual void LoadDm()
		{
		}

		/// <summary>
		/// Loads one lookup table by name.
		/// </summary>
		public virtual void LoadDm(string tablename)
		{
		}

		public virtual void RefreshDm()
		{
		}

		/// <summary>
		/// A lookup table of the DataSet, loaded through LoadDm(name) when it is not there yet.
		/// </summary>
		public DataTable GetDm(string tablename)
		{
			if (mDataSet.Tables.IndexOf(tablename) < 0)
				LoadDm(tablename);
			return GetDmNoLoad(tablename);
		}

		/// <summary>
		/// A table of the DataSet, or null when it is not loaded.
		/// </summary>
		public DataTable GetDmNoLoad(string tablename)
		{
			return mDataSet.Tables.IndexOf(tablename) < 0 ? null : mDataSet.Tables[tablename];
		}

		public virtual void SetRole()
		{
		}
		#endregion

		#region Configuration and defaults
		/// <summary>
		/// Registers the defaults of the transaction's configuration (InsertDefaultConfigs), then
		/// reads the values saved for TranId in SYS_TRAN_CONFIG over them.
		/// </summary>
		public void LoadConfigValue()
		{
			mConfigValues.Clear();
			mConfigTypes.Clear();
			InsertDefaultConfigs();
			if (mGARRERIAMain == null || mGARRERIAMain.DbMain == null)
				return;
			string sql = "select CONFIG_ID, CONFIG_VALUE from SYS_TRAN_CONFIG where TRAN_ID = " + mGARRERIAMain.DbMain.BuildParameterName("TRAN_ID");
			DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
			mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTranId);
			foreach (DataRow row in mGARRERIAMain.DbMain.LoadDataTable(cmd, "SYS_TRAN_CONFIG").Rows)
			{
				string id = row["CONFIG_ID"].ToString().Trim().ToUpper();
				if (mConfigTypes.ContainsKey(id))
					mConfigValues[id] = ConvertConfigValue((string)mConfigTypes[id], row["CONFIG_VALUE"]);
			}
		}

		/// <summary>
		/// Registers the configuration values of the transaction with InsertConfigValue.
		/// </summary>
		protected virtual void InsertDefaultConfigs()
		{
		}

		/// <summary>
		/// Registers a configuration value and its default; type is BOOLEAN, INT, DECIMAL or STRING.
		/// </summary>
		public void InsertConfigValue(string configid, string type, object defaultvalue)
		{
			string id = configid.ToUpper();
			mConfigTypes[id] = type.ToUpper();
			mConfigValues[id] = ConvertConfigValue(type.ToUpper(), defaultvalue);
		}

		static object ConvertConfigValue(string type, object value)
		{
			string valueText = value == null || value == DBNull.Value ? string.Empty : value.ToString().Trim();
			switch (type)
			{
				case "BOOLEAN":
					return valueText == "1" || string.Compare(valueText, "TRUE", StringComparison.OrdinalIgnoreCase) == 0;
				case "INT":
					int i;
					return int.TryParse(valueText, out i) ? i : 0;
				case "DECIMAL":
					decimal d;
					return decimal.TryParse(valueText, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0M;
			}
			return valueText;
		}

		/// <summary>
		/// The value of a configuration item, typed after its registration; null when unknown.
		/// </summary>
		public object GetConfigValue(string configid)
		{
			return mConfigValues[configid.ToUpper()];
		}

		/// <summary>
		/// Changes a configuration value for this manager only (saving is Sys_Tran_Config's job).
		/// </summary>
		public void SetConfigValue(string configid, object value)
		{
			string id = configid.ToUpper();
			mConfigValues[id] = mConfigTypes.ContainsKey(id) ? ConvertConfigValue((string)mConfigTypes[id], value) : value;
		}

		bool IsConfigTrue(string configid)
		{
			object configValue = GetConfigValue(configid);
			return configValue is bool && (bool)configValue;
		}

		/// <summary>
		/// Fills DefaultHashTable with the lookups of the fields that have default values.
		/// </summary>
		public virtual void RegisterDefaultValues()
		{
		}

		/// <summary>
		/// The default value of a header field for this transaction.
		/// </summary>
		public object GetDefaultValue(string fieldname)
		{
			return mObjectList.Count == 0 ? null : mObjectList[0].GetDefaultValue(fieldname);
		}

		public void SetDefaultValue(string fieldname, object value)
		{
			if (mObjectList.Count > 0)
				mObjectList[0].DefaultHashTable[fieldname.ToUpper()] = value;
		}

		/// <summary>
		/// Called when TranId changes; managers reload what depends on it.
		/// </summary>
		public virtual void ChangeTranId()
		{
		}
		#endregion

		#region Organization
		/// <summary>
		/// The organization of the header row, or the user's when there is none.
		/// </summary>
		public string GetOrganizationID()
		{
			if (mObjectList.Count > 0 && mObjectList[0].IsValidRow() && mObjectList[0].DataTable.Columns.IndexOf("ORGANIZATION_ID") >= 0)
			{
				string id = mObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString().Trim();
				if (id.Length > 0)
					return id;
			}
			return GARRERIAMain.UserInfo.OrganizationID;
		}

		protected virtual string GetOrganizationFilter()
		{
			return " ORGANIZATION_ID = '" + (GARRERIAMain.UserInfo.OrganizationID ?? string.Empty).Replace("'", "''") + "' ";
		}
		#endregion

		#region Records
		/// <summary>
		/// Loads the header whose key is key and its details.
		/// </summary>
		public virtual void LoadRecordWithPrkey(object key)
		{
			mObjectList[0].LoadDataByID(key);
			for (int i = 1; i < mObjectList.Count; i++)
				mObjectList[i].LoadDataByFrkey(key);
		}

		public virtual void FirstRecord()
		{
			LoadNeighbour(null, "asc");
		}

		public virtual void LastRecord()
		{
			LoadNeighbour(null, "desc");
		}

		public virtual void NextRecord()
		{
			LoadNeighbour(">", "asc");
		}

		public virtual void PreviousRecord()
		{
			LoadNeighbour("<", "desc");
		}

		/// <summary>
		/// Loads the header of this transaction type that comes first in the given direction of its
		/// key, from the current one (op) or from either end (op null).
		/// </summary>
		void LoadNeighbour(string op, string order)
		{
			ObjectBase head = mObjectList[0];
			string idfield = head.IdField;
			if (op != null && !head.IsValidRow())
				return;
			List<string> where = new List<string>();
			if (mTranIdField.Length > 0)
				where.Add(mTranIdField + " = " + GARRERIAMain.DbMain.BuildParameterName("TRAN_ID"));
			if (op != null)
				where.Add(idfield + " " + op + " " + GARRERIAMain.DbMain.BuildParameterName("ID"));
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select top 1 " + idfield + " from " + head.TableNameOrig
				+ (where.Count > 0 ? " where " + string.Join(" and ", where.ToArray()) : string.Empty)
				+ " order by " + idfield + " " + order);
			if (mTranIdField.Length > 0)
				GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTranId);
			if (op != null)
				GARRERIAMain.DbMain.AddInParameter(cmd, "ID", head.IdFieldType, head.DataTable.Rows[0][idfield]);
			object key = GARRERIAMain.DbMain.ExecuteScalar(cmd);
			if (key != null && key != DBNull.Value)
				LoadRecordWithPrkey(key);
		}

		/// <summary>
		/// Empties the header and detail tables.
		/// </summary>
		public virtual void ClearData()
		{
			foreach (ObjectBase o in mObjectList)
				o.Clear();
		}

		/// <summary>
		/// Starts a new transaction: a header row (with a placeholder number when numbers are
		/// given on saving) and a first row of the (first) detail object. Objects not loaded yet get their
		/// empty table first.
		/// </summary>
		public virtual void AddNewData()
		{
			foreach (ObjectBase o in mObjectList)
				if (o.DataTable == null)
					o.LoadEmptyData();
			ClearData();
			DataRow row = mObjectList[0].AddNew();
			if (mTranIdField.Length > 0 && row.Table.Columns.IndexOf(mTranIdField) >= 0)
				row[mTranIdField] = mTranId;
			if (mTranNoField.Length > 0 && row.Table.Columns.IndexOf(mTranNoField) >= 0 && IsConfigTrue("AUTO_TRAN_NO"))
				row[mTranNoField] = GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString();
			row.EndEdit();
			if (mObjectList.Count > 1)
				AddNewDetail(1);
		}

		/// <summary>
		/// Adds a row to the detail object detailid, keyed to the header, last in LIST_ORDER.
		/// </summary>
		public virtual DataRow AddNewDetail(int detailid)
		{
			DataRow row = mObjectList[detailid].AddNew();
			LinkDetail(detailid, row, LastOrder(mObjectList[detailid]) + 1);
			return row;
		}

		public virtual DataRow AddNewDetail(int detailid, DataRow source)
		{
			DataRow row = mObjectList[detailid].AddNew(source);
			NewKey(mObjectList[detailid], row);
			LinkDetail(detailid, row, LastOrder(mObjectList[detailid]) + 1);
			return row;
		}

		/// <summary>
		/// Adds a copy (new key, next LIST_ORDER) of the detail row shown at pos of the detail's
		/// default view, the list the grid binds to.
		/// </summary>
		public virtual DataRow CopyDetail(int detailid, int pos)
		{
			return AddNewDetail(detailid, mObjectList[detailid].DataTable.DefaultView[pos].Row);
		}

		/// <summary>
		/// Inserts a detail row at pos; the LIST_ORDER of the rows from pos on is renumbered.
		/// </summary>
		public virtual DataRow InsertDetail(int detailid, int pos)
		{
			ObjectBase detail = mObjectList[detailid];
			DataRow row = detail.InsertRecord(pos);
			LinkDetail(detailid, row, 0);
			if (row.Table.Columns.IndexOf("LIST_ORDER") >= 0)
			{
				int order = 1;
				foreach (DataRow r in row.Table.Rows)
					if (detail.IsValidRow(r))
						r["LIST_ORDER"] = order++;
			}
			return row;
		}

		void LinkDetail(int detailid, DataRow row, int order)
		{
			ObjectBase head = mObjectList[0];
			if (row.Table.Columns.IndexOf("FR_KEY") >= 0 && head.IsValidRow())
				row["FR_KEY"] = head.DataTable.Rows[0][head.IdField];
			if (order > 0 && row.Table.Columns.IndexOf("LIST_ORDER") >= 0)
				row["LIST_ORDER"] = order;
			row.EndEdit();
		}

		static int LastOrder(ObjectBase o)
		{
			int last = 0;
			if (o.DataTable.Columns.IndexOf("LIST_ORDER") >= 0)
				foreach (DataRow row in o.DataTable.Rows)
					if (o.IsValidRow(row) && row["LIST_ORDER"] != DBNull.Value)
						last = Math.Max(last, Convert.ToInt32(row["LIST_ORDER"]));
			return last;
		}

		static void NewKey(ObjectBase o, DataRow row)
		{
			string id = o.IdField;
			if (id.Length > 0 && row.Table.Columns.IndexOf(id) >= 0 && row.Table.Columns[id].DataType == typeof(Guid))
				row[id] = Guid.NewGuid();
		}

		/// <summary>
		/// Replaces the loaded transaction by a new unsaved copy of it (new keys, a new number).
		/// </summary>
		public virtual void CopyRecord()
		{
			if (!mObjectList[0].IsValidRow())
				return;
			List<DataTable> old = new List<DataTable>();
			foreach (ObjectBase o in mObjectList)
				old.Add(o.DataTable.Copy());
			ClearData();
			DataRow head = mObjectList[0].AddNew(old[0].Rows[0]);
			NewKey(mObjectList[0], head);
			if (mTranNoField.Length > 0 && head.Table.Columns.IndexOf(mTranNoField) >= 0)
				head[mTranNoField] = IsConfigTrue("AUTO_TRAN_NO") ? GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString() : string.Empty;
			head.EndEdit();
			for (int i = 1; i < mObjectList.Count; i++)
				foreach (DataRow row in old[i].Rows)
					if (row.RowState != DataRowState.Deleted)
						AddNewDetail(i, row);
		}

		/// <summary>
		/// Deletes the loaded transaction (header and details) and saves the deletion.
		/// </summary>
		public virtual void DeleteData()
		{
			CheckLock();
			for (int i = mObjectList.Count - 1; i >= 0; i--)
				mObjectList[i].DeleteAll();
			DeleteOtherData();
			Save(false);
		}

		/// <summary>
		/// Deletes what the transaction made elsewhere; called by DeleteData before saving.
		/// </summary>
		public virtual void DeleteOtherData()
		{
		}
		#endregion

		#region Edit state
		public virtual void EndEdit()
		{
			foreach (ObjectBase o in mObjectList)
				o.EndEdit();
		}

		public virtual void RemoveEmptyRows()
		{
			foreach (ObjectBase o in mObjectList)
				o.RemoveEmptyRows();
		}

		public virtual bool HasChanged()
		{
			foreach (ObjectBase o in mObjectList)
				if (o.HasChanged())
					return true;
			return false;
		}

		/// <summary>
		/// Undoes the unsaved changes of the header and details.
		/// </summary>
		public virtual void RestoreData()
		{
			foreach (ObjectBase o in mObjectList)
				o.Restore();
		}

		public void AcceptChanges()
		{
			mDataSet.AcceptChanges();
		}
		#endregion

		#region Checks
		/// <summary>
		/// Checks every object, then that the number is not used twice.
		/// </summary>
		public virtual void CheckBusinessRules()
		{
			foreach (ObjectBase o in mObjectList)
				o.CheckBusinessRules();
			CheckDuplicateTranNo();
		}

		/// <summary>
		/// Unless ALLOW_DUPLICATE_TRAN_NO is set, no other header of this transaction type may carry
		/// the header's number.
		/// </summary>
		public virtual void CheckDuplicateTranNo()
		{
			ObjectBase head = mObjectList.Count > 0 ? mObjectList[0] : null;
			if (head == null || mTranNoField.Length == 0 || !head.IsValidRow())
				return;
			CheckDuplicateTranNo(head.DataTable.Rows[0][mTranNoField].ToString());
		}

		public virtual void CheckDuplicateTranNo(string tranno)
		{
			ObjectBase head = mObjectList[0];
			if (IsConfigTrue("ALLOW_DUPLICATE_TRAN_NO") || mTranNoField.Length == 0 || !head.IsValidRow())
				return;
			string idfield = head.IdField;
			string sql = "select count(*) from " + head.TableNameOrig + " where " + mTranNoField + " = " + GARRERIAMain.DbMain.BuildParameterName("TRAN_NO")
				+ " and " + idfield + " <> " + GARRERIAMain.DbMain.BuildParameterName("ID");
			if (mTranIdField.Length > 0)
				sql += " and " + mTranIdField + " = " + GARRERIAMain.DbMain.BuildParameterName("TRAN_ID");
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, tranno);
			GARRERIAMain.DbMain.AddInParameter(cmd, "ID", head.IdFieldType, head.DataTable.Rows[0][idfield]);
			if (mTranIdField.Length > 0)
				GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTranId);
			if (Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(cmd)) > 0)
				throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", head.TableName, mTranNoField, 0);
		}

		/// <summary>
		/// Throws when the transaction may not be changed (a locked period); managers with locks
		/// override it.
		/// </summary>
		public virtual void CheckLock()
		{
		}
		#endregion

		#region Numbering
		/// <summary>
		/// The next number of the transaction type (per organization with TRAN_NO_BY_ORGANIZATION),
		/// taken within tran.
		/// </summary>
		public virtual string GetTranNo(DbTransaction tran)
		{
			return NextTranNo(tran, true);
		}

		/// <summary>
		/// The number GetTranNo would give, without taking it.
		/// </summary>
		public virtual string GetTranNoTemp(DbTransaction tran)
		{
			return NextTranNo(tran, false);
		}

		string NextTranNo(DbTransaction tran, bool take)
		{
			return Functions.GetTranNo(mTranId, IsConfigTrue("TRAN_NO_BY_ORGANIZATION") ? GetOrganizationID() : string.Empty,
				GARRERIAMain.DayStartOfOrigYear.Year, GARRERIAMain, tran,
				(bool)GARRERIAMain.SystemVars.GetSystemVar("FIX_LENGTH_TRAN_NO"),
				(int)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_LENGTH"),
				(bool)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_BY_CODE"), take);
		}

		/// <summary>
		/// Gives the other numbers the transaction carries (managers with such numbers override
		/// these three); returns what RestoreOtherTranNo needs to put them back.
		/// </summary>
		protected virtual string UpdateOtherTranNoTemp(DbTransaction tran)
		{
			return string.Empty;
		}

		protected virtual string UpdateOtherTranNo(DbTransaction tran)
		{
			return string.Empty;
		}

		protected virtual void RestoreOtherTranNo(string values)
		{
		}
		#endregion

		#region Save
		/// <summary>
		/// Runs before saving: ends the edits, drops empty rows and checks the rules.
		/// </summary>
		public virtual void PrepareUpdateData()
		{
			CheckLock();
			EndEdit();
			RemoveEmptyRows();
			CheckBusinessRules();
		}

		/// <summary>
		/// Checks (unless already checked) and saves the header and details in one transaction.
		/// </summary>
		public virtual void UpdateData()
		{
			Save(true);
		}

		/// <summary>
		/// The save of the online mode; the database here is local, so it is UpdateData.
		/// </summary>
		public virtual void UpdateDataServer()
		{
			Save(true);
		}

		void Save(bool check)
		{
			using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
			{
				conn.Open();
				DbTransaction tran = conn.BeginTransaction();
				if (check ? UpdateData(tran) : SaveChanges(tran, null))
				{
					tran.Commit();
					mDataSet.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Checks and writes the changes within tran: a transaction number is given on saving when
		/// the header still holds the placeholder (AUTO_TRAN_NO). Rolls tran back on failure, or
		/// when there is nothing to save (then returns false).
		/// </summary>
		public virtual bool UpdateData(DbTransaction tran)
		{
			string oldTranNo = null;
			string otherTranNo = string.Empty;
			string emptyTranNo = string.Empty;
			try
			{
				if (!mHasCheckedRules)
					PrepareUpdateData();
				if (mDataSet.GetChanges() == null)
				{
					Rollback(tran);
					return false;
				}
				ObjectBase head = mObjectList[0];
				if (IsConfigTrue("AUTO_TRAN_NO") && mTranNoField.Length > 0 && head.IsValidRow())
				{
					emptyTranNo = GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString();
					if (head.DataTable.Rows[0][mTranNoField].ToString() == emptyTranNo)
					{
						oldTranNo = emptyTranNo;
						head.DataTable.Rows[0][mTranNoField] = GetTranNoTemp(tran);
						CheckDuplicateTranNo();
					}
				}
				otherTranNo = UpdateOtherTranNoTemp(tran);
				if (!SaveChanges(tran, oldTranNo))
					return false;
				UpdateOtherTranNo(tran);
				return true;
			}
			catch (Exception ex)
			{
				if (oldTranNo != null)
					mObjectList[0].DataTable.Rows[0][mTranNoField] = oldTranNo;
				RestoreOtherTranNo(otherTranNo);
				Rollback(tran);
				if (ex is GARRERIAException)
					throw;
				throw new GARRERIAException(ex);
			}
		}

		bool SaveChanges(DbTransaction tran, string oldTranNo)
		{
			DataSet ds = mDataSet.GetChanges();
			if (ds == null)
			{
				Rollback(tran);
				return false;
			}
			for (int i = 0; i < mObjectList.Count; i++)
				mObjectList[i].UpdateData(ds, tran);
			UpdateOtherData(tran);
			if (oldTranNo != null)
				GetTranNo(tran);
			return true;
		}

		static void Rollback(DbTransaction tran)
		{
			try
			{
				tran.Rollback();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes what the transaction changes elsewhere (ledger, warehouse ...) within tran.
		/// </summary>
		protected virtual void UpdateOtherData(DbTransaction tran)
		{
		}
		#endregion

		#region E-invoices (PRINTS)
		/// <summary>
		/// Creates the warehouse movement of the e-invoice forms a sale uses; managers with
		/// e-invoices override these.
		/// </summary>
		public virtual void Create_Sale_Prints_Warehouse(string code)
		{
		}

		public virtual void Create_Cancel_Prints_Warehouse()
		{
		}

		public virtual void Create_Issue_Cancel_Prints_Warehouse()
		{
		}

		/// <summary>
		/// The free numbers of an e-invoice form and serie; managers of sales override it (null
		/// here).
		/// </summary>
		public virtual DataView GetVatTranNo(string prints_id, string prints_serie)
		{
			return null;
		}

		/// <summary>
		/// Marks the e-invoice number vattranno of the voucher prkey as mailed.
		/// </summary>
		public virtual void UpdateStatusMailPrints(string prkey, string vattranno)
		{
			UpdatePrints("STATUS_MAIL = 'SENT'", prkey, vattranno, null, DateTime.MinValue);
		}

		public virtual void UpdateStatusSMSPrints(string prkey, string vattranno)
		{
			UpdatePrints("STATUS_SMS = 'SENT'", prkey, vattranno, null, DateTime.MinValue);
		}

		/// <summary>
		/// Marks the e-invoice as converted to paper by convertername on convertdate.
		/// </summary>
		public virtual void UpdateStatusConvertPrints(string prkey, string vattranno, string convertername, DateTime convertdate)
		{
			UpdatePrints("STATUS_CONVERT = 'CONVERT', CONVERTER_NAME = " + GARRERIAMain.DbMain.BuildParameterName("CONVERTER_NAME")
				+ ", CONVERT_DATE = " + GARRERIAMain.DbMain.BuildParameterName("CONVERT_DATE"), prkey, vattranno, convertername, convertdate);
		}

		void UpdatePrints(string set, string prkey, string vattranno, string convertername, DateTime convertdate)
		{
			string sql = "update PRINTS set " + set + " where (PR_KEY = " + GARRERIAMain.DbMain.BuildParameterName("PR_KEY")
				+ " or PR_KEY_EINVOICE = " + GARRERIAMain.DbMain.BuildParameterName("PR_KEY") + ") and BATCH_NO = " + GARRERIAMain.DbMain.BuildParameterName("BATCH_NO");
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			if (convertername != null)
			{
				GARRERIAMain.DbMain.AddInParameter(cmd, "CONVERTER_NAME", DbType.String, convertername);
				GARRERIAMain.DbMain.AddInParameter(cmd, "CONVERT_DATE", DbType.DateTime, convertdate);
			}
			GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, new Guid(prkey));
			GARRERIAMain.DbMain.AddInParameter(cmd, "BATCH_NO", DbType.String, vattranno);
			GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
		}
		#endregion

		public void Dispose()
		{
			mDataSet.Dispose();
		}
	}
}

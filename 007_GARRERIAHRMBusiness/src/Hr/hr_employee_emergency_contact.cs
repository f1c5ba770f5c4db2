/*
 * Loads, validates and saves an employee's contact and dependent rows (relationship, national ID,
 * tax code, deduction amounts, organization links) held in HR_EMPLOYEE_EMERGENCY_CONTACT. The
 * constructors set cEMPLOYEE_ID and Condittion and then decide whether LoadData runs, and those
 * two values pick which of LoadData's three queries is used. CheckBusinessRules normalises names,
 * rejects non-digit tax codes and derives YEAR_INSERT before saving. UpdateData then either writes
 * to the database, logs each change and passes a copy of the non-system rows to
 * Pr_Pit_Reduction.UpdatePrPitReduction, or, when IsUsingJsonData is set, stores the object
 * through Json_Data under the key kept in Fr_Key_Json. LoadOtherDm and RefreshDm put the
 * relationship, country, organization and deduction lookup tables into the same DataSet.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.PR;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Mô tả lớp nghiệp vụ Hr_Employee_Emergency_Contact
    /// </summary>
	public partial class Hr_Employee_Emergency_Contact : ObjectBase
	{
        /// <summary>
        /// When true, UpdateData skips the database save, the change log and the tax-reduction
        /// update, and saves through Json_Data instead.
        /// </summary>
        public bool IsUsingJsonData = false;
        /// <summary>
        /// Passed to UpdateJsonDataFromObjectBase, and only when Fr_Key_Json already holds a key.
        /// </summary>
        public int Step_ID = 0;
        /// <summary>
        /// Empty means no JSON save has happened yet; the first JSON save stores a new Guid string
        /// here, so later saves update that same entry rather than adding another.
        /// </summary>
        public string Fr_Key_Json = string.Empty;

        /// <summary>
        /// Employee filter shared by LoadData, AddNew and record navigation; while it is empty,
        /// LoadData returns only the column structure with no rows.
        /// </summary>
        private string cEMPLOYEE_ID = string.Empty;

        /// <summary>
        /// cEMPLOYEE_ID is still empty here, so LoadData brings back an empty table that has only
        /// the column structure.
        /// </summary>
        public Hr_Employee_Emergency_Contact(GARRERIAMain ftsmain)
            : base(ftsmain, mc.EMPLOYEE_EMERGENCY_CONTACT)
		{
			LoadData();

			LoadFields();
        }

        /// <summary>
        /// With isempty true, LoadData is skipped and only the field list is built.
        /// </summary>
        public Hr_Employee_Emergency_Contact(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, mc.EMPLOYEE_EMERGENCY_CONTACT)
		{
			if (!isempty)
			{
				LoadData();
			}

			LoadFields();
		}

		/// <summary>
		/// nodanhmuc goes to the base constructor; LoadOtherDm in this class skips every lookup
		/// table while NoDanhmuc is true.
		/// </summary>
		public Hr_Employee_Emergency_Contact(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
			: base(ftsmain, mc.EMPLOYEE_EMERGENCY_CONTACT, nodanhmuc)
		{
			if (!isempty)
			{
				LoadData();
			}

			LoadFields();
		}

        /// <summary>
        /// The employee ID is set before LoadData so the query is filtered to that employee.
        /// </summary>
        public Hr_Employee_Emergency_Contact(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, mc.EMPLOYEE_EMERGENCY_CONTACT)
		{
			cEMPLOYEE_ID = employee_id;
            
			LoadData();

			LoadFields();
		}

		/// <summary>
		/// Both Condittion and cEMPLOYEE_ID must be set before LoadData runs: a non-empty employee
		/// ID together with a non-empty condition selects the third query, while an empty employee
		/// ID ignores the condition and loads structure only.
		/// </summary>
		public Hr_Employee_Emergency_Contact(GARRERIAMain ftsmain, DataSet ds, string employee_id, string condittion)
            : base(ftsmain, ds, mc.EMPLOYEE_EMERGENCY_CONTACT)
		{
			Condittion = condittion;
			cEMPLOYEE_ID = employee_id;
			LoadFields();

			LoadData();
		}

		/// <summary>
		/// Wraps a DataSet that is already loaded, without querying the database.
		/// </summary>
		public Hr_Employee_Emergency_Contact(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, mc.EMPLOYEE_EMERGENCY_CONTACT)
		{
			LoadFields();
        }

		#region public properties

        public string EMPLOYEE_ID
		{
			get
			{
				return cEMPLOYEE_ID;
			}
			set
			{
				cEMPLOYEE_ID = value;
			}
		}

		#endregion public properties

        #region Common properties and functions override

        /// <summary>
        /// Rebuilds the field list from scratch on every call, so repeated calls don't add
        /// duplicate entries; each column is paired with the DbType used for it.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VN_FULLNAME", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GENDER", DbType.Boolean));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIRTH_DATE", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NATIONAL_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE_NUMBER", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_CODE", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELATIONSHIP_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_RATE", DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EFFECT_FDATE", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EFFECT_TODATE", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YEAR_INSERT", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_COUNTRY_ID", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_PROVINCE_ID", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_DISTRICT_ID", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_COMPANY", DbType.Boolean));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_ID", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OLD_CODE", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_NAME", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_NAME_STORAGE", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_PATH", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SYSTEM", DbType.Boolean));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEDUCTION_ID", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEDUCTION_AMOUNT", DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEDUCTION_RATE", DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOT_CODE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOT_TABLE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION_ID", DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID1", DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID2", DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID3", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID4", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID5", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID6", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID7", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID8", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID9", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID10", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID11", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID12", DbType.Guid));
            // AddNew still writes IS_COMMITMENT, so the loaded table must contain that column even
            // though it is listed here.
            ExcludedFieldList = "IS_COMMITMENT,ORG_DESC1,ORG_DESC2,ORG_DESC3,ORG_DESC4,ORG_DESC5,ORG_DESC6,ORG_DESC7,ORG_DESC8,ORG_DESC9,ORG_DESC10,ORG_DESC11,ORG_DESC12";
        }

        public override void SetRole()
        {
            // IsCheckSecurityNew chooses which permission scheme is set: the CRUD function in the
            // new scheme, or the older function entry.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_EMERGENCY_CONTACT;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_EMERGENCY_CONTACT;
        }

        /// <summary>
        /// Do du lieu vao dataset
        /// </summary>
        public override void LoadData()
        {
            DbCommand dbCommand;

            // Three queries: no employee gives structure only; an employee with no condition
            // filters on that ID; an employee with a condition filters on the condition text.
            if (cEMPLOYEE_ID.Equals(String.Empty))
            {
                // "where 1 <> 1" matches no row but still returns the columns, including the
                // constant ROOT_TABLE column that the other queries get from the table itself.
                string strSQL = @"select a.*, 'Hr_Employee_Info' as ROOT_TABLE from hr_employee_emergency_contact a where 1 <> 1";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            }
            else if (Condittion.Equals(String.Empty))
            {
                // row_number keeps one row per employee and RELATIONSHIP_ID: the one with the
                // latest EFFECT_FDATE, with ties broken by EFFECT_TODATE, YEAR_INSERT and then
                // NATIONAL_ID. For example, two rows with the same relationship and different
                // start dates show only the later one. Single quotes in the ID are doubled, so A'B
                // becomes 'A''B'.
                string strSQL = String.Format(@"select {0} from (select a.*, row_number() over(partition by a.EMPLOYEE_ID, a.RELATIONSHIP_ID order by a.EFFECT_FDATE desc, a.EFFECT_TODATE desc, a.YEAR_INSERT desc, a.NATIONAL_ID desc) as Num from HR_EMPLOYEE_EMERGENCY_CONTACT a where a.EMPLOYEE_ID = '{1}') Hr_Employee_Emergency_Contact where Num = 1 {2}", 
                    Select, EMPLOYEE_ID.Replace("'", "''"), GetPrOrganizationFilter().Replace("ORGANIZATION_ID", "PR_ORGANIZATION_ID"));
                
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            }
            else
            {
                // The template is split into an array and slots are filled by index: {2} and {7}
                // are cleared, {3} gets the condition and {5} gets the organization filter. The
                // other slots are left as SplitString returns them.
                string[] arrSQL = StringUtils.SplitString("select {0} from (" +
                    "select a.*, row_number() over(partition by a.EMPLOYEE_ID, a.RELATIONSHIP_ID order by a.EFFECT_FDATE desc, a.EFFECT_TODATE desc, a.YEAR_INSERT desc, a.NATIONAL_ID desc) as Num " +
                    "from hr_employee_emergency_contact a, {7} {1} " +
                    ") tmp where Num = 1 {2} {3} order by EMPLOYEE_ID {4} {5} {6}");

                arrSQL[2] = string.Empty;
                // In this branch only the condition filters rows, because cEMPLOYEE_ID is not put
                // into the SQL. Every EMPLOYEE_ID in the condition is qualified, so EMPLOYEE_ID =
                // 'E1' becomes tmp.EMPLOYEE_ID = 'E1' against the subquery alias.
                arrSQL[3] = Condittion.Replace("EMPLOYEE_ID", "tmp.EMPLOYEE_ID");
                arrSQL[5] = GetPrOrganizationFilter().Replace("ORGANIZATION_ID", "PR_ORGANIZATION_ID");
                arrSQL[7] = string.Empty;

                string strSQL = StringUtils.JoinString(arrSQL);
                
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            }

            // Filling an existing table appends rows, so the table is cleared first to stop rows
            // from an earlier load from piling up.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand
                                       , DataSet
                                       , TableName);
            // The table is read back from the DataSet because the load may have created it.
            DataTable = DataSet.Tables[TableName];
        }

		/// <summary>
		/// Ham load cau truc mot bang hr_employee_emergency_contact
		/// </summary>
		public override void LoadEmptyData()
		{
			// Unlike the empty branch of LoadData, this query adds no ROOT_TABLE column, and it
			// goes on to load the lookup tables.
			string strSQL = @"select * from hr_employee_emergency_contact where 1 <> 1";

			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

			if (DataTable != null) DataTable.Clear();
			GARRERIAMain.DbMain.LoadDataSet(dbCommand
									   , DataSet
									   , TableName);
			DataTable = DataSet.Tables[TableName];

			LoadOtherDm();
        }

        /// <summary>
        /// The employee ID is stamped only when one is set, so a new row in an unfiltered object
        /// keeps whatever base.AddNew put there.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            if (!cEMPLOYEE_ID.Equals(String.Empty))
                row[mc.EMPLOYEE_ID] = cEMPLOYEE_ID;
            // These three columns start as null whatever base.AddNew put in them; EndEdit then
            // commits the edits to the new row.
            row["IS_COMMITMENT"] = System.DBNull.Value;
            row["DEDUCTION_AMOUNT"] = System.DBNull.Value;
            row["DEDUCTION_RATE"] = System.DBNull.Value;
            row.EndEdit();
            return row;
        }

		public override void UpdateData()
        {
            if (!IsUsingJsonData)
            {
                // An empty table with the saved table's columns, which collects a copy of each
                // changed row for the tax-reduction update.
                string strSQL = @"select * from HR_EMPLOYEE_EMERGENCY_CONTACT where 1 <> 1";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                DataTable dtPrTable = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName + "_Old");
                foreach (DataRow row in DataTable.Rows)
                {
                    // Deleted rows are passed on unless they were flagged IS_SYSTEM. Rows flagged
                    // IS_SYSTEM, either originally or now, are skipped, so system-owned contacts
                    // never reach the tax-reduction update.
                    if ((row.RowState == DataRowState.Deleted && !true.Equals(row["IS_SYSTEM", DataRowVersion.Original])) ||
                        (row.RowState != DataRowState.Deleted && !
                        ((row.RowState == DataRowState.Modified && Convert.ToBoolean(row["IS_SYSTEM", DataRowVersion.Original]) == true) ||
                        (row.RowState != DataRowState.Added && Convert.ToBoolean(row["IS_SYSTEM"]) == true))))
				    {
                        // Builds one copy per qualifying row; columns not set below keep the new
                        // row's defaults.
                        DataRow newRow = dtPrTable.NewRow();
                        foreach (DataColumn column in dtPrTable.Columns)
                        {
                            // A deleted row exposes only its Original version, so only EMPLOYEE_ID
                            // is copied from it; every other empty column gets a placeholder by
                            // type.
                            if (row.RowState == DataRowState.Deleted)
                            {
                                // FRKEY carries the source row's state (Added, Modified or
                                // Deleted) into the copy.
                                if (column.ColumnName.Equals(mc.FRKEY))
                                    newRow[column.ColumnName] = row.RowState;
                                else if (column.ColumnName.Equals(mc.EMPLOYEE_ID))
                                    newRow[column.ColumnName] = row[column.ColumnName, DataRowVersion.Original];
                                else if (newRow[column.ColumnName] == null || newRow[column.ColumnName] == DBNull.Value)
                                {
                                    // Placeholders: empty string for strings, today's date for
                                    // dates, Guid.Empty for Guids, and 0 for any other type, such
                                    // as decimals, integers and booleans.
                                    if (column.DataType.Name.Equals(mc.cString))
                                        newRow[column.ColumnName] = string.Empty;
                                    else if (column.DataType.Name.Equals(mc.Date) || column.DataType.Name.Equals(mc.dateTime))
                                        newRow[column.ColumnName] = DateTime.Today.Date;
                                    else if (column.DataType.Name.Equals(mc.Guid))
                                        newRow[column.ColumnName] = Guid.Empty;
                                    else
                                        newRow[column.ColumnName] = 0;
                                }
                            }
                            else
                            {
                                // For live rows, FRKEY gets the row state and a few columns are
                                // mapped by name; each mapped branch uses continue so it skips the
                                // general copy below.
                                if (column.ColumnName.Equals(mc.FRKEY))
                                {
                                    newRow[column.ColumnName] = row.RowState;
                                    continue;
                                }
                                else if (column.ColumnName.Equals(mc.PR_ORGANIZATION_ID))
                                {
                                    if (row[mc.PR_ORGANIZATION_ID] == null)
                                        continue;
                                    else
                                    {
                                        newRow[column.ColumnName] = row[column.ColumnName];
                                        continue;
                                    }
                                }
                                else if (column.ColumnName.Equals(mc.FULLNAME))
                                {
                                    // The copy's FULLNAME takes the value of VN_FULLNAME, and its
                                    // DESCRIPTION, just below, takes the value of DESCRIPTION_.
                                    newRow[column.ColumnName] = row[mc.VN_FULLNAME];
                                    continue;
                                }
                                else if (column.ColumnName.Equals(mc.DESCRIPTION))
                                {
                                    newRow[column.ColumnName] = row[mc.DESCRIPTION_];
                                    continue;
                                }
                                else if (column.ColumnName.Equals(mc.EMPLOYEE_ID))
                                {
                                    newRow[column.ColumnName] = row[column.ColumnName];
                                    continue;
                                }
                                else if (DataTable.Columns.Contains(column.ColumnName))
                                    newRow[column.ColumnName] = row[column.ColumnName];
                                else if (newRow[column.ColumnName] == null || newRow[column.ColumnName] == DBNull.Value)
                                {
                                    if (column.DataType.Name.Equals(mc.cString))
                                        newRow[column.ColumnName] = string.Empty;
                                    else if (column.DataType.Name.Equals(mc.Date) || column.DataType.Name.Equals(mc.dateTime))
                                        newRow[column.ColumnName] = DateTime.Today.Date;
                                    else if (column.DataType.Name.Equals(mc.Guid))
                                        newRow[column.ColumnName] = Guid.Empty;
                                    else
                                        newRow[column.ColumnName] = 0;
                                }
                            }
                        }
                        newRow.EndEdit();

                        dtPrTable.Rows.Add(newRow);
                    }
                }
                // The log and the copy table are both built from the current RowState values,
                // before base.UpdateData performs the database save.
                UpdateLogData();
                base.UpdateData();
                string strErrorMessage = string.Empty;

                // Runs after the main save. When it fails and returns a message, the message is
                // logged and the method returns; a failure with no message is ignored, and
                // exceptions are not caught here.
                if (!Pr_Pit_Reduction.UpdatePrPitReduction(GARRERIAMain, dtPrTable, ref strErrorMessage))
                {
                    if (!string.IsNullOrEmpty(strErrorMessage))
                    {
                        ExceptionManager.SaveLogError(new GARRERIAException("Save Data HR_EMPLOYEE_EMERGENCY_CONTACT".Print(), strErrorMessage));
                        return;
                    }
                }
            }
            else
            {
                // JSON path: no database write, no change log and no tax-reduction update. The
                // first call makes a new Guid key and adds an entry; later calls update the entry
                // under that key for Step_ID.
                Json_Data jsonData = new Json_Data(GARRERIAMain, false);
                if (Fr_Key_Json == string.Empty)
                {
                    Fr_Key_Json = Guid.NewGuid().ToString();
                    jsonData.AddToTable(this, "", "", Guid.Parse(Fr_Key_Json));
                }
                else
                {
                    jsonData.UpdateJsonDataFromObjectBase(this, Fr_Key_Json, Step_ID);
                }
            }            
		}

        /// <summary>
        /// Lưu log dữ liệu.
        /// </summary>
        private void UpdateLogData()
        {
            // Rows that IsValidRow accepts are logged as ADD or EDIT by their state, and unchanged
            // ones are not logged; every other row is logged as DELETE, reading Original values
            // because a deleted row has no current version.
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    if (IsValidRow(row))
                    {
                        #region [ Log ]
                        if (row.RowState == DataRowState.Added)
                        {
                            Logging.Log(GARRERIAMain, ActionType.ADD
                                                                                    , new String[] { "Table Name:" + TableName
                                                                                                    , "Employee ID:" + row["EMPLOYEE_ID"].ToString()
                                                                                                    , "OldValue:" + "NEW"
                                                                                                    , "NewValue:" + row["VN_FULLNAME"].ToString()
                                                                                                    , "IP:" + "LOCAL"
                                                                                                    , "ActionUser:" + GARRERIAMain.UserInfo.UserID
                                                                                                    , "ActionTime:" + GARRERIAMain.UserInfo.ClientMachineName }, Money.PR_PARAMETER.LogSaveData);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            Logging.Log(GARRERIAMain, ActionType.EDIT
                                                                                    , new String[] { "Table Name:" + TableName
                                                                                                    , "Employee ID:" + row["EMPLOYEE_ID"].ToString()
                                                                                                    , "OldValue:" + "MODIFIED"
                                                                                                    , "NewValue:" + row["VN_FULLNAME"].ToString()
                                                                                                    , "IP:" + "LOCAL"
                                                                                                    , "ActionUser:" + GARRERIAMain.UserInfo.UserID
                                                                                                    , "ActionTime:" + GARRERIAMain.UserInfo.ClientMachineName }, Money.PR_PARAMETER.LogSaveData);
                        }
                        #endregion
                    }
                    else
                    {
                        #region [ Log ]
                        Logging.Log(GARRERIAMain, ActionType.DELETE
                                                                                    , new String[] { "Table Name:" + TableName
                                                                                                    , "Employee ID:" + row["EMPLOYEE_ID", DataRowVersion.Original].ToString()
                                                                                                    , "OldValue:" + "MODIFIED"
                                                                                                    , "NewValue:" + row["VN_FULLNAME", DataRowVersion.Original].ToString()
                                                                                                    , "ActionUser:" + GARRERIAMain.UserInfo.UserID
                                                                                                    , "IP:" + "LOCAL"
                                                                                                    , "ActionTime:" + GARRERIAMain.UserInfo.ClientMachineName }, Money.PR_PARAMETER.LogSaveData);
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// rowIndex starts at 1 and also counts deleted rows, so an error on the third row of the
        /// table reports 3 even if an earlier row was deleted.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

			// The system variable is read once and turned into a flag that allows the name
			// correction below.
			bool allowUsingSoftWare = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("AllowUsingSoftWare"));
			int rowIndex = 1;

			foreach (DataRow row in DataTable.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					// The name is corrected only when it is non-empty and the flag is on; it is
					// trimmed before CorrectFullName receives it.
					if (row[mc.VN_FULLNAME].ToString() != string.Empty && allowUsingSoftWare)
					{
                        row[mc.VN_FULLNAME] = Functions.CorrectFullName(row[mc.VN_FULLNAME].ToString().Trim());
						row.EndEdit();
					}

                    // An empty tax code is allowed. Otherwise every character must be a digit, so
                    // 0123-45 is rejected at the dash and the exception stops the loop, leaving
                    // later rows unchecked and their YEAR_INSERT unset.
                    if (row[mc.TAX_CODE].ToString() != string.Empty)
                    {
                        if (!IsNumber(row[mc.TAX_CODE].ToString()))
                            throw new GARRERIAException(null, "Systemerrorsmessage091",
                                TableName, mc.TAX_CODE, rowIndex);
                    }
                }
                // YEAR_INSERT is recomputed from BIRTH_DATE on every added or modified row; it is
                // also one of the tie-breakers in LoadData's row_number ordering.
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
					if (row[mc.BIRTH_DATE] != null && row[mc.BIRTH_DATE] != DBNull.Value )
					{
						// The value goes through ToString and TryParse, so the parse follows the
						// current culture's date format; a value that doesn't parse leaves
						// YEAR_INSERT unchanged.
						if (DateTime.TryParse(row[mc.BIRTH_DATE].ToString(), out DateTime birthdate))
						{
							row["YEAR_INSERT"] = birthdate.Year;
							row.EndEdit();
						}
					}
                }
				rowIndex += 1;
            }
        }

        /// <summary>
        /// Phuong thuc lay HR_Organization vao de su dung trong cac form nhap lieu
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet doesn't have it yet, so repeated
            // calls don't reload or duplicate it.
            if (!NoDanhmuc)
            {
				if (DataSet.Tables.IndexOf(mc.RELATIONSHIP) < 0)
				{
					DataTable dtRelationship = GARRERIAMain.TableManager.LoadLocalizedTable(
					   DataSet, mc.RELATIONSHIP, "EMPLOYEE_EMERGENCY_CONTACT_RELATIONSHIP", string.Empty);
				}
				if (DataSet.Tables.IndexOf(mc.HR_COUNTRY) < 0)
				{
					DataTable dtHrProvince = GARRERIAMain.TableManager.LoadLocalizedTable(
					   DataSet, mc.HR_COUNTRY, mc.HR_COUNTRY, string.Empty);

				}
                if (DataSet.Tables.IndexOf(mc.PayOrg_tblPr_Organization) < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // shared organization table must stay where it is.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf(mc.DEDUCTION) < 0)
                {
                    DataTable dtDeduction = GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet, mc.DEDUCTION, "MO_DEDUCTION_NOTHANGIAM", string.Empty);
                }
            }
        }

        /// <summary>
        /// Reloads only the relationship and country lookups, and does so unconditionally; the
        /// organization and deduction tables are not refreshed.
        /// </summary>
        public override void RefreshDm()
        {
			DataTable dtRelationship = GARRERIAMain.TableManager.LoadLocalizedTable(
			   DataSet, mc.RELATIONSHIP, "EMPLOYEE_EMERGENCY_CONTACT_RELATIONSHIP", string.Empty);
			DataTable dtHrProvince = GARRERIAMain.TableManager.LoadLocalizedTable(
			   DataSet, mc.HR_COUNTRY, mc.HR_COUNTRY, string.Empty);
        }

        #endregion Common properties and functions override

        #region validation rules

        /// <summary>
        /// ham kiem tra tinh hop le cua du lieu nhap bang chuoi
        /// </summary>
        /// <param name="pValue"></param>
        public bool IsNumber(string pValue)
        {
            // Char.IsDigit accepts any Unicode decimal digit, not only 0 to 9. An empty string
            // returns true, and 12a returns false when it reaches a.
            foreach (Char c in pValue)
            {
                if (!Char.IsDigit(c))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Record Navigations

        public override void LoadNextRecord()
        {
            // Navigation filters on the current employee; a null ID becomes an empty string, and
            // quotes are doubled, so A'B gives EMPLOYEE_ID = 'A''B'.
            Condittion = "EMPLOYEE_ID" + " = '" + (cEMPLOYEE_ID ?? string.Empty).Replace("'", "''") + "'";
            base.LoadNextRecord();
        }

        public override void LoadPreviousRecord()
        {
            // Builds the same employee condition as LoadNextRecord before stepping back one
            // record.
            Condittion = "EMPLOYEE_ID" + " = '" + (cEMPLOYEE_ID ?? string.Empty).Replace("'", "''") + "'";
            base.LoadPreviousRecord();
        }

        #endregion Record Navigations

        #region SqlStatement
        /// <summary>
        /// ham tinh so nguoi phu thuoc co trong bang Hr_employee_emergency_contact
        /// </summary>
		public static int GetNumberPerson(GARRERIAMain garreriaMain, string employee_id)
		{
			// count(RELATIONSHIP_ID) skips rows where that column is NULL, and unlike LoadData it
			// counts every stored row, not only the latest row per relationship.
			int number = 0;

			string strSQL = String.Format(@"select count(RELATIONSHIP_ID) from HR_EMPLOYEE_EMERGENCY_CONTACT where {0} = @PP0", garreriaMain.GetFieldName(mc.EMPLOYEE_ID));
			DbCommand dbSelect = garreriaMain.DbMain.GetSqlStringCommand(strSQL);
			garreriaMain.DbMain.AddInParameter(dbSelect, mc.EMPLOYEE_ID, DbType.String, employee_id);

			object objTemp = DBNull.Value;
			objTemp = garreriaMain.DbMain.ExecuteScalar(dbSelect);
			if (objTemp != null && objTemp != DBNull.Value)
			{
				// Convert.ToInt16 throws OverflowException if the count is above 32767; a null or
				// DBNull result leaves the count at 0.
				number = Convert.ToInt16(objTemp);
			}
			return number;
		}

        /// <summary>
        /// Selects RELATIONSHIP_ID itself where it equals the argument, so it returns the same ID
        /// when a matching row exists and an empty string when none does.
        /// </summary>
        public static string GetRelationShip_Name(GARRERIAMain ftsmain, string relationship_id)
        {
            String relationship_name = string.Empty;
			string strSQL = String.Format(@"select {0} from {1} where {0} = @PP0", ftsmain.GetFieldName(mc.RELATIONSHIP_ID), mc.RELATIONSHIP);

            DbCommand dbSelect = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(dbSelect, mc.RELATIONSHIP_ID, DbType.String, relationship_id);

            object objTemp = DBNull.Value;
            objTemp = ftsmain.DbMain.ExecuteScalar(dbSelect);
            if (objTemp != null && objTemp != DBNull.Value)
            {
                relationship_name = objTemp.ToString();
            }

            return relationship_name;
        }
        #endregion
    }
}

/*
 * Loads, validates and prepares rows of the Hr_Contract_Provider table on top of ObjectBase. Each
 * constructor decides whether rows are loaded: the whole table, none, or a reload after a
 * caller-supplied DataSet. Each constructor then registers the field metadata through LoadFields.
 * LoadData and LoadDataByID refill the same DataSet table and repoint DataTable at it. AddNew
 * stamps the held transaction id into new rows, and CheckBusinessRules rejects blank required
 * fields and writes pr_key into every live row, so SetTranId and pr_key must be set before those
 * calls to take effect.
 */
#region
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
#endregion
namespace GARRERIA.HRMBusiness.Building
{
    public partial class Hr_Contract_Provider : ObjectBase
    {
        /// <summary>
        /// Transaction id copied into Tran_Id by AddNew; it stays empty unless a constructor or
        /// SetTranId supplies one.
        /// </summary>
        private string _strTran_Id = string.Empty;
        /// <summary>
        /// Written into Attachment_File of each non-deleted row during CheckBusinessRules; if never
        /// assigned, Guid.Empty is what gets written.
        /// </summary>
        public Guid pr_key;
        /// <summary>
        /// Loads every row of the table, and the transaction id stays empty.
        /// </summary>
        public Hr_Contract_Provider(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Contract_Provider")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true no rows are loaded, leaving an empty object with only field metadata
        /// for new entries.
        /// </summary>
        public Hr_Contract_Provider(GARRERIAMain ftsmain, bool isempty, string tran_id)
            : base(ftsmain, "Hr_Contract_Provider")
        {
            _strTran_Id = tran_id;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// The base flag is true when the last table in ds has rows; a DataSet with zero tables
        /// makes the index -1 and throws before the body runs. LoadData then reloads the full table
        /// anyway.
        /// </summary>
        public Hr_Contract_Provider(GARRERIAMain ftsmain, DataSet ds, string tran_id)
            : base(ftsmain, ds, "Hr_Contract_Provider", ds.Tables[ds.Tables.Count - 1].Rows.Count > 0)
        {
            _strTran_Id = tran_id;
            LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // Rebuilt on every call, so calling LoadFields again replaces the list rather than
            // duplicating entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Key", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "PIT", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Company_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Company_Address", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "EForm_Number", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "EForm_Date", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Contract_Date", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Apply_Date", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Apply_Reason", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Reject_Reason", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Reason_Requirement", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "File_HardCopy_Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "File_HardCopy_Status_Note", DbType.String, true));
            // Attachment_File and EForm_Evidence_Attach are the only Int32 fields here; every date
            // field is registered as a string.
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Attachment_File", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Attachment_Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Attachment_List", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Status_Reject_Extend", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "EForm_Evidence_Attach", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "EForm_Evidence_Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "EForm_Evidence_List", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Contract_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Note_Internal", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Company_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "FPI_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "FPI_Department", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "FPI_Position", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "FPI_Phone", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "FPI_Email", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Level", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "PIN_Full_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "PIN_Phone", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "PIN_Email", DbType.String, true));
            FieldCollection.Add(GARRERIAMainBase.FieldManager.GetFieldInfo(TableName, "Tran_Id", DbType.String, false));
            ExcludedFieldList = "Tran_Id";
        }
        public override void LoadData()
        {
            string sql = string.Empty;
            // No WHERE clause, so the whole table is loaded, and each row carries a constant
            // Type_DM column of 'DM' ahead of the table's own columns.
            sql = "SELECT 'DM' Type_DM, * FROM Hr_Contract_Provider";
            // Clearing first makes the reload replace existing rows instead of appending to them;
            // on the first load DataTable is still null.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMainBase.DbMain.GetSqlStringCommand(sql);
            GARRERIAMainBase.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Re-read from the DataSet because the table may only exist after the first
            // LoadDataSet call.
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadDataByID(object idvalue)
        {
            string sql = string.Empty;
            // With IdField "Key", {0} becomes Key and {1} the quoted column name, giving "WHERE
            // Key CollateSQL_AI <quoted Key> ?Key0"; the parameter added below is named after
            // IdField.
            sql = string.Format("SELECT 'DM' Type_DM, * FROM Hr_Contract_Provider WHERE {0} CollateSQL_AI {1} ?{0}0", IdField, GARRERIAMainBase.DbMain.AddQuote(IdField));
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMainBase.DbMain.GetSqlStringCommand(sql);
            GARRERIAMainBase.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMainBase.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Unlike LoadData, the by-id load also triggers LoadOtherDm, which does nothing in
            // this class.
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
        }
        public override void RefreshDm()
        {
        }
        public override void SetRole()
        {
        }
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            // EndEdit commits the Tran_Id assignment made on the row returned by the base AddNew.
            newRow["Tran_Id"] = _strTran_Id;
            newRow.EndEdit();
            return newRow;
        }
        /// <summary>
        /// Only rows added after this call get the new id; existing rows keep their Tran_Id.
        /// </summary>
        public void SetTranId(string tranid)
        {
            this._strTran_Id = tranid;
        }
        public override void UpdateData()
        {
            base.UpdateData();
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Deleted rows are skipped because reading current values of a deleted DataRow throws.
            foreach (DataRow verifyrow in DataTable.Rows)
            {
                if (verifyrow.RowState != DataRowState.Deleted)
                {
                    // Fields are checked in the order File_HardCopy_Status, Company_Code, PIT; a
                    // DBNull or whitespace-only value trims to empty, and the first blank field
                    // throws a GARRERIAException naming that field and table, ending validation.
                    if (verifyrow["File_HardCopy_Status"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, string.Format(FTSRM.Format("ERROR_001"), "File_HardCopy_Status", TableName), TableName, "File_HardCopy_Status", DataRowVersion.Current);
                    }
                    if (verifyrow["Company_Code"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, string.Format(FTSRM.Format("ERROR_001"), "Company_Code", TableName), TableName, "Company_Code", DataRowVersion.Current);
                    }
                    if (verifyrow["PIT"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, string.Format(FTSRM.Format("ERROR_001"), "PIT", TableName), TableName, "PIT", DataRowVersion.Current);
                    }
                    // Reached only after a row passes all three checks, so when a later row fails,
                    // earlier rows already hold pr_key in Attachment_File.
                    verifyrow["Attachment_File"] = pr_key;
                }
            }
        }
    }
}

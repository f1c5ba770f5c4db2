/*
 * Keeps an asset inventory voucher as one header table and one detail table in a shared DataSet,
 * held in the base manager's ObjectList with the header at index 0 and the detail at index 1. The
 * constructor loads lookup tables first, then builds both data objects and registers item and unit
 * lookups against those tables. Changing the transaction id reloads header defaults and lookups
 * and rebuilds "dm_format_sql", a copy of the format table with normalised type names and lengths.
 * New and copied vouchers get the current hour and minute and can get a generated number. EndEdit
 * and AddNewDetail can copy the header date into the detail. CheckDuplicateTranNo searches the
 * header table for the same voucher number within the current year's date range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    /// <summary>
    /// Header and detail data objects share this manager's DataSet, so lookup tables loaded here
    /// are visible to both and to the asset object.
    /// </summary>
    public class Hr_Inv_Asset_Manager : ManagerBase
    {

        private Dm_Hr_Asset fDm_Hr_Asset;
        private Hr_Inv_Asset fHr_Inv_Asset;
        private Hr_Inv_Asset_Detail fHr_Inv_Asset_Detail;
        /// <summary>
        /// The order matters: LoadDm must run before RegisterDefaultValues, which reads dm_hr_unit
        /// and dm_hr_asset. The header must be added to ObjectList before the detail, because
        /// AddNewData, CopyRecord and GetExchangeRate reach the header as ObjectList[0] and
        /// AddNewDetail(1) means the detail.
        /// </summary>
        public Hr_Inv_Asset_Manager(GARRERIAMain ftsmain, string tran_id) : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = true;

            LoadDm();
            fHr_Inv_Asset = new Hr_Inv_Asset(ftsmain, DataSet, TranId);
            fHr_Inv_Asset.LoadDefaultValue(TranId);
            fHr_Inv_Asset_Detail = new Hr_Inv_Asset_Detail(ftsmain, DataSet);
            fHr_Inv_Asset_Detail.LoadDefaultValue(TranId);
            ObjectList.Add(fHr_Inv_Asset);
            ObjectList.Add(fHr_Inv_Asset_Detail);
            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";
            // Built from the same DataSet after the lookups are loaded, so it sees the dm_hr_asset
            // table that LoadDm placed there.
            fDm_Hr_Asset = new Dm_Hr_Asset(GARRERIAMain, DataSet);
            RegisterDefaultValues();
        }
        #region Public Members
        public Hr_Inv_Asset Hr_Inv_Asset { get { return fHr_Inv_Asset; } }
        public Hr_Inv_Asset_Detail Hr_Inv_Asset_Detail { get { return fHr_Inv_Asset_Detail; } }
        public Dm_Hr_Asset Dm_Hr_Asset { get { return fDm_Hr_Asset; } }
        #endregion

        #region Public Methods
        /// <summary>
        /// The null check turns this into a no-op until the constructor has created the header
        /// object. After that, the new TranId is pushed into the header, its defaults are reloaded,
        /// and the lookups and the format copy are rebuilt in that order.
        /// </summary>
        public override void ChangeTranId()
        {
            if (fHr_Inv_Asset != null)
            {
                fHr_Inv_Asset.TranId = TranId;
                fHr_Inv_Asset.LoadDefaultValue(TranId);
                // Lookups are registered again because the default table is cleared and refilled
                // for the new transaction.
                RegisterDefaultValues();
                LoadConfigValue();
                RecomputeDetailSQL();
            }
        }
        /// <summary>
        /// Drops "dm_format_sql" and rebuilds it from "dm_format". It assumes LoadDm has already
        /// created "dm_format_sql"; otherwise the indexer returns null and Clear throws.
        /// </summary>
        private void RecomputeDetailSQL()
        {
            DataSet.Tables["dm_format_sql"].Clear();
            DataSet.Tables.Remove("dm_format_sql");
            // Copy produces an independent table, so the rewrites below leave "dm_format"
            // untouched.
            DataTable dt = DataSet.Tables["dm_format"].Copy();
            dt.TableName = "dm_format_sql";
            DataSet.Tables.Add(dt);
            // Each check is a separate if, so later checks see the value an earlier one wrote.
            // Every rewrite lands on INT, FLOAT, MONEY, BIT or VARCHAR, and those map to
            // themselves, so one pass settles each row. For example, "DECIMAL" becomes "INT",
            // "DOUBLE" becomes "FLOAT" and "BOOLEAN" becomes "BIT". The comparisons are
            // case-sensitive after Trim, and names not listed are kept as they are.
            foreach (DataRow row in DataSet.Tables["dm_format_sql"].Rows)
            {
                if (row["format_type_id"].ToString().Trim().Equals("DECIMAL"))
                    row["format_type_id"] = "INT";
                if (row["format_type_id"].ToString().Trim().Equals("NUMERIC"))
                    row["format_type_id"] = "INT";
                if (row["format_type_id"].ToString().Trim().Equals("INTEGER"))
                    row["format_type_id"] = "INT";
                if (row["format_type_id"].ToString().Trim().Equals("MONEY"))
                    row["format_type_id"] = "MONEY";
                if (row["format_type_id"].ToString().Trim().Equals("FLOAT"))
                    row["format_type_id"] = "FLOAT";
                if (row["format_type_id"].ToString().Trim().Equals("DOUBLE"))
                    row["format_type_id"] = "FLOAT";
                if (row["format_type_id"].ToString().Trim().Equals("INT"))
                    row["format_type_id"] = "INT";
                if (row["format_type_id"].ToString().Trim().Equals("BIT"))
                    row["format_type_id"] = "BIT";
                if (row["format_type_id"].ToString().Trim().Equals("BOOLEAN"))
                    row["format_type_id"] = "BIT";
                if (row["format_type_id"].ToString().Trim().Equals("VARCHAR"))
                    row["format_type_id"] = "VARCHAR";
                // Each Replace removes a comma followed by one digit, keeping only the part before
                // the scale. For example, "18,2" becomes "18" and "10,0" becomes "10".
                row["format_length"] = row["format_length"].ToString().Replace(",0", string.Empty);
                row["format_length"] = row["format_length"].ToString().Replace(",1", string.Empty);
                row["format_length"] = row["format_length"].ToString().Replace(",2", string.Empty);
                row["format_length"] = row["format_length"].ToString().Replace(",3", string.Empty);
                row["format_length"] = row["format_length"].ToString().Replace(",4", string.Empty);
                row["format_length"] = row["format_length"].ToString().Replace(",5", string.Empty);
                row["format_length"] = row["format_length"].ToString().Replace(",6", string.Empty);
                row["format_length"] = row["format_length"].ToString().Replace(",7", string.Empty);
                row["format_length"] = row["format_length"].ToString().Replace(",8", string.Empty);
                row["format_length"] = row["format_length"].ToString().Replace(",9", string.Empty);
                // Marks the rewritten row as unchanged, so the normalisation is not treated as a
                // pending edit of the copy.
                row.AcceptChanges();
            }
        }

        /// <summary>
        /// Each table is loaded only when it is not yet in the DataSet, so repeated calls do not
        /// reload anything; RefreshDm is the path that forces a reload. LoadLocalizedTable takes a
        /// key and a name column, while LoadTableByFilter takes only the key.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf("dm_hr_asset") < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_hr_asset", "asset_id", "asset_name");
            if (DataSet.Tables.IndexOf("dm_hr_organization") < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_hr_organization", "organization_code", "organization_name");
            if (DataSet.Tables.IndexOf("dm_department") < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_department", "department_id", "department_name");
            if (DataSet.Tables.IndexOf("dm_hr_asset_group") < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_hr_asset_group", "asset_group_id", "asset_group_name");
            if (DataSet.Tables.IndexOf("dm_hr_asset_type") < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_hr_asset_type", "asset_type_id", "asset_type_name");
            if (DataSet.Tables.IndexOf("dm_hr_asset_sub") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_hr_asset_sub", "asset_sub_id");
            if (DataSet.Tables.IndexOf("dm_hr_asset_condition") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_hr_asset_condition", "condition_id");
            if (DataSet.Tables.IndexOf("dm_hr_asset_entry_type") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_hr_asset_entry_type", "entry_type_id");
            if (DataSet.Tables.IndexOf("dm_hr_asset_manufacturer") < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_hr_asset_manufacturer", "manufacturer_id", "manufacturer_name");
            if (DataSet.Tables.IndexOf("dm_asset_supplier_usergroup") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_asset_supplier_usergroup", "supplier_usergroup_id");
            if (DataSet.Tables.IndexOf("dm_hr_unit") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_hr_unit", "unit_id");
            if (DataSet.Tables.IndexOf("dm_employee") < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_employee", "employee_id", "employee_name");
            if (DataSet.Tables.IndexOf("dm_format") < 0)
            {
                // Here the third argument is a filter on the current TranId rather than a name
                // column, so only format rows for this transaction are loaded.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_format", "format_id", String.Concat("tran_id = '", TranId, "'"));
                // "dm_format_sql" is created only in this branch, together with "dm_format".
                // RecomputeDetailSQL depends on it already existing.
                DataTable dt = DataSet.Tables["dm_format"].Copy();
                dt.TableName = "dm_format_sql";
                DataSet.Tables.Add(dt);
                // Same normalisation as RecomputeDetailSQL, so a change to the type or length
                // rules must be made in both places.
                foreach (DataRow row in DataSet.Tables["dm_format_sql"].Rows)
                {
                    if (row["format_type_id"].ToString().Trim().Equals("DECIMAL"))
                        row["format_type_id"] = "INT";
                    if (row["format_type_id"].ToString().Trim().Equals("NUMERIC"))
                        row["format_type_id"] = "INT";
                    if (row["format_type_id"].ToString().Trim().Equals("INTEGER"))
                        row["format_type_id"] = "INT";
                    if (row["format_type_id"].ToString().Trim().Equals("MONEY"))
                        row["format_type_id"] = "MONEY";
                    if (row["format_type_id"].ToString().Trim().Equals("FLOAT"))
                        row["format_type_id"] = "FLOAT";
                    if (row["format_type_id"].ToString().Trim().Equals("DOUBLE"))
                        row["format_type_id"] = "FLOAT";
                    if (row["format_type_id"].ToString().Trim().Equals("INT"))
                        row["format_type_id"] = "INT";
                    if (row["format_type_id"].ToString().Trim().Equals("BIT"))
                        row["format_type_id"] = "BIT";
                    if (row["format_type_id"].ToString().Trim().Equals("BOOLEAN"))
                        row["format_type_id"] = "BIT";
                    if (row["format_type_id"].ToString().Trim().Equals("VARCHAR"))
                        row["format_type_id"] = "VARCHAR";
                    row["format_length"] = row["format_length"].ToString().Replace(",0", string.Empty);
                    row["format_length"] = row["format_length"].ToString().Replace(",1", string.Empty);
                    row["format_length"] = row["format_length"].ToString().Replace(",2", string.Empty);
                    row["format_length"] = row["format_length"].ToString().Replace(",3", string.Empty);
                    row["format_length"] = row["format_length"].ToString().Replace(",4", string.Empty);
                    row["format_length"] = row["format_length"].ToString().Replace(",5", string.Empty);
                    row["format_length"] = row["format_length"].ToString().Replace(",6", string.Empty);
                    row["format_length"] = row["format_length"].ToString().Replace(",7", string.Empty);
                    row["format_length"] = row["format_length"].ToString().Replace(",8", string.Empty);
                    row["format_length"] = row["format_length"].ToString().Replace(",9", string.Empty);
                    row.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// Reloads every listed lookup, whether or not it is already present. dm_hr_asset_sub and
        /// dm_hr_asset_condition are not in this list and keep their earlier contents.
        /// dm_hr_asset_group is reloaded with LoadTableByFilter here, while LoadDm uses
        /// LoadLocalizedTable for it.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dm_hr_organization_tran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_hr_organization", "organization_code", "organization_name");
            DataTable dm_hr_asset_tran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_hr_asset", "asset_id", "asset_name");
            DataTable dm_department_tran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_department", "department_id", "department_name");
            DataTable dm_hr_asset_group_tran = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_hr_asset_group", "asset_group_id");
            DataTable dm_hr_asset_entry_type_tran = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_hr_asset_entry_type", "entry_type_id");
            DataTable dm_hr_asset_type_tran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_hr_asset_type", "asset_type_id", "asset_type_name");
            DataTable dm_asset_supplier_usergroup_tran = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_asset_supplier_usergroup", "supplier_usergroup_id");
            DataTable dm_hr_asset_manufacturer_tran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_hr_asset_manufacturer", "manufacturer_id", "manufacturer_name");
            DataTable dm_hr_unit_tran = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_hr_unit", "unit_id");
            DataTable dm_employee_tran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_employee", "employee_id", "employee_name");
            DataTable dm_format_tran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_format", "format_id", String.Concat("tran_id = '", TranId, "'"));

            #region format length sql

            // Rebuilt after "dm_format" has just been reloaded, so the normalised copy matches the
            // fresh format rows.
            RecomputeDetailSQL();

            #endregion
        }
        /// <summary>
        /// ClearData runs first, so the new header row is the only one and ObjectList[0].AddNew
        /// starts a fresh voucher.
        /// </summary>
        public override void AddNewData()
        {
            ClearData();
            DataRow row1 = ObjectList[0].AddNew();
            row1["tran_hour"] = DateTime.Now.Hour;
            row1["tran_minute"] = DateTime.Now.Minute;
            // A number is taken from the "new_tran_no" system variable only when the AutoGenTranNo
            // config is true and TranNoField is non-empty. The constructor sets TranNoField to
            // "tran_no".
            if (GetConfigValue("AutoGenTranNo").ToBoolean())
            {
                if (TranNoField.Length > 0)
                {
                    row1[TranNoField] = GARRERIAMain.SystemVars.GetSystemVar("new_tran_no");
                }
            }
            // One detail row is created at once and given whatever entry_type_id the new header
            // row holds at this point. The EndEdit that follows can then copy the header date into
            // it.
            ObjectList[1].AddNew()["entry_type_id"] = row1["entry_type_id"];
            EndEdit();
        }


        /// <summary>
        /// detailID 1 is the detail table's position in ObjectList. Only rows for that table get
        /// the header tran_date, and only when CopyDocumentDate2Detail is true.
        /// </summary>
        public override DataRow AddNewDetail(int detailID)
        {
            DataRow row = base.AddNewDetail(detailID);
            if (detailID == 1)
            {
                if (GetConfigValue("CopyDocumentDate2Detail").ToBoolean())
                {
                    row["tran_date"] = Hr_Inv_Asset.GetValue("tran_date");
                }
            }
            return row;
        }
        /// <summary>
        /// Every object's table is copied before ClearData empties them, and the rows are then
        /// re-added from those copies. Header rows go through AddNew and detail rows through the
        /// base AddNewDetail(int, DataRow) overload.
        /// </summary>
        public override void CopyRecord()
        {
            // With no header row there is nothing to copy, and the current data is left as it is.
            if (ObjectList[0].DataTable.Rows.Count == 0)
                return;
            List<DataTable> dataObjectList = new List<DataTable>();
            foreach (ObjectBase objectBase in ObjectList)
            {
                DataTable dtCloneDetail = objectBase.DataTable.Copy();
                dataObjectList.Add(dtCloneDetail);
            }

            ClearData();
            for (int detailIndex = 0; detailIndex < ObjectList.Count; detailIndex++)
            {
                foreach (DataRow row in dataObjectList[detailIndex].Rows)
                {
                    if (detailIndex == 0)
                    {
                        DataRow row1 = ObjectList[detailIndex].AddNew(row);
                        int type = Convert.ToInt32(GetConfigValue("BeginTranno"));
                        row["tran_hour"] = DateTime.Now.Hour;
                        row["tran_minute"] = DateTime.Now.Minute;
                        if (GetConfigValue("AutoGenTranNo").ToBoolean())
                        {
                            if (TranNoField.Length > 0)
                            {
                                row1[TranNoField] = GARRERIAMain.SystemVars.GetSystemVar("new_tran_no");
                            }
                        }
                    }
                    else
                    {
                        DataRow newRow = AddNewDetail(detailIndex, row);
                    }
                }
            }
        }
        /// <summary>
        /// Runs after the base commits pending edits. It pushes the header tran_date into the
        /// detail through the detail object's SetValue, but only when the header row is valid and
        /// CopyDocumentDate2Detail is true.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            if (this.Hr_Inv_Asset.IsValidRow())
            {
                if (GetConfigValue("CopyDocumentDate2Detail").ToBoolean())
                {
                    Hr_Inv_Asset_Detail.SetValue("tran_date", Hr_Inv_Asset.DataTable.Rows[0]["tran_date"]);
                }
            }
        }
        #endregion
        #region KIEM TRA DU LIEU HOP LE
        /// <summary>
        /// The duplicate check runs only when the header row is not in the Added state. A brand-new
        /// record is therefore not checked here.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (fHr_Inv_Asset.DataTable.Rows.Count > 0)
            {
                if (fHr_Inv_Asset.DataTable.Rows[0].RowState != DataRowState.Added) CheckDuplicateTranNo();
            }
        }
        /// <summary>
        /// The query runs only when CheckDuplicateTranNoPerOrganization is false, and
        /// InsertDefaultConfigs registers it as true by default. It finds header rows with the same
        /// tran_id, voucher_no and entry_type_id, a different pr_key so the record does not match
        /// itself, and a rec_date inside the current year. For example, saving voucher_no "A1" on
        /// pr_key 5 while pr_key 7 of the same transaction and entry type already holds "A1" this
        /// year makes it throw.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (fHr_Inv_Asset.DataTable.Rows.Count > 0)
            {
                if (fHr_Inv_Asset.DataTable.Rows[0].RowState != DataRowState.Added)
                {
                    if (!GetConfigValue("CheckDuplicateTranNoPerOrganization").ToBoolean())
                    {
                        DataRow rowObj = fHr_Inv_Asset.DataTable.Rows[0];
                        String[] strSql = new String[14];
                        strSql[0] = "SELECT tran_id FROM ";
                        strSql[1] = fHr_Inv_Asset.TableName;
                        strSql[2] = " WHERE tran_id = ";
                        strSql[3] = GARRERIAMain.BuildParameterName("tran_id");
                        strSql[4] = " AND pr_key <> ";
                        strSql[5] = GARRERIAMain.BuildParameterName("pr_key");
                        strSql[6] = " AND voucher_no = ";
                        strSql[7] = GARRERIAMain.BuildParameterName("voucher_no");
                        strSql[8] = " AND entry_type_id = ";
                        strSql[9] = GARRERIAMain.BuildParameterName("entry_type_id");
                        strSql[10] = " AND rec_date >= ";
                        // The year bounds are built into the SQL text as date literals through
                        // Functions.ParseDate; the other four values are passed as parameters.
                        strSql[11] = Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear);
                        strSql[12] = " AND rec_date <= ";
                        strSql[13] = Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);

                        String strSQL = String.Concat(strSql);
                        DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "tran_id", DbType.AnsiString, rowObj["tran_id"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.AnsiString, rowObj["pr_key"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "voucher_no", DbType.AnsiString, rowObj["voucher_no"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "entry_type_id", DbType.AnsiString, rowObj["entry_type_id"]);

                        Object duplicateTranId = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                        // ExecuteScalar returns null when no row matches and DBNull when the first
                        // column is null. Only an actual tran_id value counts as a duplicate.
                        if (duplicateTranId != null && duplicateTranId != System.DBNull.Value)
                        {
                            throw new GARRERIAException(null, "TAN_DUP_EXP", fHr_Inv_Asset.TableName, "tran_no", 3553,
                                String.Concat("@idtran_no", rowObj["voucher_no"].ToString().Trim()));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search as the parameterless overload, but it tests the number passed in instead of
        /// the row's voucher_no. This lets a candidate number be checked before it is written into
        /// the header. The Added-state and config guards still apply.
        /// </summary>
        public override void CheckDuplicateTranNo(String tranno)
        {
            if (fHr_Inv_Asset.DataTable.Rows.Count > 0)
            {
                if (fHr_Inv_Asset.DataTable.Rows[0].RowState != DataRowState.Added)
                {
                    if (!GetConfigValue("CheckDuplicateTranNoPerOrganization").ToBoolean())
                    {
                        DataRow rowObj = fHr_Inv_Asset.DataTable.Rows[0];
                        string[] strSql = new string[14];
                        strSql[0] = "SELECT tran_id FROM ";
                        strSql[1] = fHr_Inv_Asset.TableName;
                        strSql[2] = " WHERE tran_id = ";
                        strSql[3] = GARRERIAMain.BuildParameterName("tran_id");
                        strSql[4] = " AND pr_key <> ";
                        strSql[5] = GARRERIAMain.BuildParameterName("pr_key");
                        strSql[6] = " AND voucher_no = ";
                        strSql[7] = GARRERIAMain.BuildParameterName("voucher_no");
                        strSql[8] = " AND entry_type_id = ";
                        strSql[9] = GARRERIAMain.BuildParameterName("entry_type_id");
                        strSql[10] = " AND rec_date >= ";
                        strSql[11] = Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear);
                        strSql[12] = " AND rec_date <= ";
                        strSql[13] = Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);

                        String strSQL = String.Concat(strSql);
                        DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "tran_id", DbType.AnsiString, rowObj["tran_id"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.AnsiString, rowObj["pr_key"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "voucher_no", DbType.AnsiString, tranno);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "entry_type_id", DbType.AnsiString, rowObj["entry_type_id"]);

                        Object duplicateTranId = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                        if (duplicateTranId != null && duplicateTranId != System.DBNull.Value)
                        {
                            throw new GARRERIAException(null, "TAN_DUP_EXP", fHr_Inv_Asset.TableName, "tran_no", 3557,
                                String.Concat("@idtran_no", tranno));
                        }
                    }
                }
            }
        }
        #endregion
        #region Default Registry
        /// <summary>
        /// Clearing first lets this run again after ChangeTranId without re-adding the same keys.
        /// It needs dm_hr_unit and dm_hr_asset in the DataSet already. item_id and to_item_id reuse
        /// the asset table with asset_name shown and asset_id stored.
        /// </summary>
        public override void RegisterDefaultValues()
        {
            base.DefaultHashTable.Clear();
            base.DefaultHashTable.Add("unit_id", new GARRERIALookUp(DataSet.Tables["dm_hr_unit"], "unit_name", "unit_id"));
            base.DefaultHashTable.Add("asset_id", new GARRERIALookUp(DataSet.Tables["dm_hr_asset"], "asset_name", "asset_id"));
            base.DefaultHashTable.Add("item_id", new GARRERIALookUp(DataSet.Tables["dm_hr_asset"], "asset_name", "asset_id"));
            base.DefaultHashTable.Add("to_item_id", new GARRERIALookUp(DataSet.Tables["dm_hr_asset"], "asset_name", "asset_id"));
        }
        #endregion
        #region OnColumnValueChanged
        public void ColumnValueChanged(DataRow row, String fieldName)
        {
            Int32 count = Hr_Inv_Asset.DataTable.Rows.Count;

        }

        public void ColumnValueChanged(String fieldName)
        {
            Int32 count = Hr_Inv_Asset.DataTable.Rows.Count;

        }

        public void ColumnValueChanged()
        {
            Int32 count = Hr_Inv_Asset.DataTable.Rows.Count;

        }
        public void ColumnValueChanged(DataRow row)
        {
            Int32 count = Hr_Inv_Asset.DataTable.Rows.Count;

        }

        public void ColumnValueChanged1(DataRow row, String fieldName)
        {
            Int32 count = Hr_Inv_Asset.DataTable.Rows.Count;

        }

        public void ColumnValueChanged1(String fieldName)
        {
            Int32 count = Hr_Inv_Asset.DataTable.Rows.Count;

        }

        public void ColumnValueChanged1()
        {
            Int32 count = Hr_Inv_Asset.DataTable.Rows.Count;

        }
        public void ColumnValueChanged1(DataRow row)
        {
            Int32 count = Hr_Inv_Asset.DataTable.Rows.Count;

        }
        public Object GetExchangeRate()
        {
            if (ObjectList[0].DataTable.Rows.Count > 0)
            {
                if (ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Added)
                {
                    String currencyId = ObjectList[0].DataTable.Rows[0]["currency_id"].ToString();
                    DateTime currencyDate = ObjectList[0].DataTable.Rows[0]["tran_date"].ToDateTime();
                    return -1;
                }
            }
            return 1;
        }
        #endregion
        public void GetSalePrice(DataRow row)
        {
            if (this.fHr_Inv_Asset.IsValidRow())
            {
                DateTime tran_date = ObjectList[0].DataTable.Rows[0]["tran_date"].ToDateTime();

                String itemCode = row["item_id"].ToString();
                String lastSalePrice = row["last_sale_price"].ToString();
                String fixedPrice = ObjectList[0].DataTable.Rows[0]["price_id"].ToString().Trim();
                if (lastSalePrice == string.Empty)
                {
                    DataRow drItemPrice = DataSet.Tables["dm_price_item"].Rows.Find(fixedPrice);
                    if (drItemPrice != null)
                    {
                        String fixedSalePrice = drItemPrice["last_sale_price"].ToString();
                    }
                }
            }
        }
        public void GetFixedPrice(DataRow row)
        {
            if (this.fHr_Inv_Asset.IsValidRow())
            {
                DateTime tran_date = ObjectList[0].DataTable.Rows[0]["tran_date"].ToDateTime();

                String itemCode = row["item_id"].ToString();
                String price = GARRERIAMain.SystemVars.GetSystemVar("SalesPriceSystem").ToString();
                ColumnValueChanged(row, "sale_price");
            }
        }
        public void GetDiscountRate(DataRow row)
        {
        }
        /// <summary>
        /// Applies the per-row overload to each detail row that the detail object reports as valid,
        /// skipping the rest.
        /// </summary>
        public void GetDiscountRate()
        {
            foreach (DataRow row in this.Hr_Inv_Asset_Detail.DataTable.Rows)
            {
                if (this.Hr_Inv_Asset_Detail.IsValidRow(row))
                    GetDiscountRate(row);
            }
        }

        /// <summary>
        /// Rows.Find searches the primary key of dm_hr_asset. An unknown id returns an empty string
        /// rather than null.
        /// </summary>
        public String GetVatTaxID(string itemid)
        {
            DataRow drItem = DataSet.Tables["dm_hr_asset"].Rows.Find(itemid);
            if (drItem != null)
            {
                return drItem["vat_id"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Only commits pending edits on the row; no check is made on the quantity.
        /// </summary>
        public void ValidateQuantity(DataRow row)
        {
            row.EndEdit();
        }
        public void SetQuantityWH(DataRow row)
        {
            row.EndEdit();
        }
        /// <summary>
        /// voucher_price_convert = round(voucher_price × voucher_quantity ÷ quantity,
        /// DecimalPlaces). For example, price 10, voucher quantity 3, quantity 6 and two decimal
        /// places give 5.00. A zero quantity stores 0 instead of dividing, which avoids a decimal
        /// DivideByZeroException.
        /// </summary>
        public void SetUnitPriceWH(DataRow row)
        {
            if (row["quantity"].ToDecimal() != 0)
            {
                row["voucher_price_convert"] = GARRERIA.Base.Utilities.Functions.Round((row["voucher_price"].ToDecimal() * row["voucher_quantity"].ToDecimal()) / row["quantity"].ToDecimal(), GARRERIAMain.SystemVars.GetSystemVar("DecimalPlaces").ToInt());
            }
            else
            {
                row["voucher_price_convert"] = 0;
            }
            ColumnValueChanged(row, "voucher_price_convert");
            row.EndEdit();
        }
        /// <summary>
        /// Returns null when there is no valid header, so callers can tell "no voucher" apart from
        /// a voucher with an empty currency_id.
        /// </summary>
        public string GetCurrency()
        {
            if (Hr_Inv_Asset.IsValidRow())
            {
                return Hr_Inv_Asset.DataTable.Rows[0]["currency_id"].ToString();
            }
            return null;
        }
        /// <summary>
        /// Lấy lô của từng chi tiết
        /// </summary>
        public void GetLotNo(DataRow detailrow)
        {
            // Refills dm_lot_item for the detail row's item_id. The primary key is removed before
            // clearing and loading, and set on display_name only after display_name has been
            // computed for the new rows.
            if (Hr_Inv_Asset.IsValidRow())
            {
                DataTable working = base.DataSet.Tables["dm_lot_item"];
                if (working != null)
                {
                    base.DataSet.Tables["dm_lot_item"].PrimaryKey = new DataColumn[0];
                    working.Clear();
                }
                String[] strSql = new String[5];
                // Only dm_lot_item columns are selected. Lot rows are matched where customer_id
                // equals the item id, and the left join to hr_inv_asset_detail on lot_id adds no
                // columns to the result.
                strSql[0] = "SELECT dm_lot_item.* FROM (SELECT * FROM dm_lot_item WHERE customer_id = ";
                strSql[1] = GARRERIAMain.BuildParameterName("item_id");
                strSql[2] = ") AS dm_lot_item LEFT JOIN (SELECT hr_inv_asset_detail.lot_id, hr_inv_asset_detail.item_id FROM hr_inv_asset_detail WHERE hr_inv_asset_detail.item_id = ";
                strSql[3] = GARRERIAMain.BuildParameterName("item_id");
                strSql[4] = ") AS x ON dm_lot_item.lot_id = x.lot_id";

                String strSQL = String.Concat(strSql);
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                // A missing item_id is sent as an empty string, which matches no lot with a real
                // id.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "item_id", DbType.AnsiString, detailrow["item_id"]?.ToString() ?? string.Empty);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "dm_lot_item");
                foreach (DataRow item in base.DataSet.Tables["dm_lot_item"].Rows)
                {
                    DataRow lotRow = item;
                    // The parts are joined with no separator. For example, lot "L1" with profile
                    // "P" gives "L1", then the due date text, then "P". A null profile_name adds
                    // nothing.
                    lotRow["display_name"] = String.Concat(item["lot_id"].ToString(), item["due_date"]?.ToString(), item["profile_name"]?.ToString() ?? string.Empty);
                }
                // Setting this key throws if two loaded lots end up with the same display_name, so
                // the key relies on display names being distinct.
                DataColumn[] primaryKey = base.DataSet.Tables["dm_lot_item"].PrimaryKey = new DataColumn[1]
                {
                    base.DataSet.Tables["dm_lot_item"].Columns["display_name"]
                };
            }
        }

        /// <summary>
        /// Returns true at the first valid detail row whose unit_extra is non-empty and differs
        /// from unit_id. For example, unit_id "PCS" with unit_extra "BOX" returns true, while an
        /// empty unit_extra skips the row. Returns false when no row qualifies.
        /// </summary>
        public bool ShowUnitExtra()
        {
            foreach (DataRow detail in Hr_Inv_Asset_Detail.DataTable.Rows)
            {
                if (this.Hr_Inv_Asset_Detail.IsValidRow(detail))
                {
                    if (Strings.NotEqual(detail["unit_id"].ToString(), detail["unit_extra"].ToString()))
                    {
                        if (Strings.NotEqual(detail["unit_extra"].ToString(), string.Empty)
                            && IsWarehouse(detail["item_id"].ToString()))
                        {
                            //Đây là mặt hàng có tồn kho
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true for any item id, so ShowUnitExtra decides on the unit columns alone.
        /// </summary>
        public bool IsWarehouse(string itemid)
        {
            return true;
        }
        protected override void UpdateOtherData(DbTransaction tran)
        {
            base.UpdateOtherData(tran);
        }
        public override void UpdateData()
        {
            base.UpdateData();
        }
        /// <summary>
        /// Loads the rows of hr_inv_asset_po_detail with the given tran_no into the
        /// "PurchaseReturn" table. When none are found, the voucher is left unchanged.
        /// </summary>
        public void InsertReceiptByPO(string tranno)
        {
            string strSql1 = String.Concat("SELECT * FROM hr_inv_asset_po_detail WHERE tran_no = ", GARRERIAMain.BuildParameterName("tran_no"));
            DbCommand dbCommandDellItem = GARRERIAMain.DbMain.GetSqlStringCommand(strSql1);
            GARRERIAMain.DbMain.AddInParameter(dbCommandDellItem, "tran_no", DbType.AnsiString, tranno);
            GARRERIAMain.DbMain.LoadDataSet(dbCommandDellItem, DataSet, "PurchaseReturn");
            if (DataSet.Tables["PurchaseReturn"].Rows.Count > 0)
            {
                DataRow rowPurchaseVoucher = DataSet.Tables["PurchaseReturn"].Rows[0];

                // The header dept_id comes from the first source row, and every existing detail
                // row is deleted before the source rows are copied in.
                Hr_Inv_Asset.SetValue("dept_id", rowPurchaseVoucher["dept_id"].ToString());
                Hr_Inv_Asset_Detail.DeleteAll();
                foreach (DataRow rowPurchaseVoucherDetail in DataSet.Tables["PurchaseReturn"].Rows)
                {
                    // AddNewDetail(1) is used so each new row also gets the header date when
                    // CopyDocumentDate2Detail is set.
                    DataRow newRow = AddNewDetail(1);
                    newRow["item_id"] = rowPurchaseVoucherDetail["item_id"].ToString();
                    newRow["item_name"] = rowPurchaseVoucherDetail["item_name"].ToString();
                    newRow["is_warehouse"] = rowPurchaseVoucherDetail["is_warehouse"].ToString();
                    newRow["unit_id"] = rowPurchaseVoucherDetail["unit_id"].ToString();
                    // unit_id is copied into unit_base and unit_extra, and voucher_quantity into
                    // quantity_extra and quantity. Each copied line therefore starts with a
                    // one-to-one unit relation.
                    newRow["unit_base"] = rowPurchaseVoucherDetail["unit_id"].ToString();
                    newRow["unit_extra"] = rowPurchaseVoucherDetail["unit_id"].ToString();
                    newRow["voucher_quantity"] = rowPurchaseVoucherDetail["voucher_quantity"].ToDecimal();
                    newRow["quantity_extra"] = rowPurchaseVoucherDetail["voucher_quantity"].ToDecimal();
                    newRow["quantity"] = rowPurchaseVoucherDetail["voucher_quantity"].ToDecimal();
                    newRow.EndEdit();
                }
            }
        }
        /// <summary>
        /// Registers five config keys, each defaulting to true. With
        /// CheckDuplicateTranNoPerOrganization true, the year-wide query in CheckDuplicateTranNo is
        /// skipped.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("CheckDuplicateTranNoPerOrganization", "Common", true);
            InsertConfigValue("AutoGenTranNo", "Common", true);
            InsertConfigValue("IsOrganizationFilter", "Common", true);
            InsertConfigValue("CopyDocumentDate2Detail", "Common", true);
            InsertConfigValue("InsertCopyOrigin", "Common", true);
        }
        /// <summary>
        /// Looks up the base unit item for the row's item and unit through GetVBID, and does
        /// nothing when none is found. Otherwise it takes the first current detail row with the
        /// same unit_factor. If that row is valid and holds the base item, it receives the
        /// quantity. If it is valid but holds another item, the method returns without change. In
        /// every other case a new detail row is inserted straight after the given row.
        /// </summary>
        public void UpdateVB(DataRow row)
        {
            int unit_factor = row["unit_factor"].ToInt();
            string unit_base = GetVBID(row["item_id"].ToString(), row["unit_id"].ToString());
            if (unit_base.Length != 0)
            {

                // The filter is built from the integer unit_factor, so no quoting is needed. The
                // given row itself can match this view.
                DataView dataview = new DataView(Hr_Inv_Asset_Detail.DataTable, "unit_factor=" + unit_factor.ToString(), string.Empty,
               DataViewRowState.CurrentRows);
                if (dataview.Count > 0)
                {
                    if (Hr_Inv_Asset_Detail.IsValidRow(dataview[0].Row))
                    {
                        if (!Strings.Equal(dataview[0].Row["item_id"].ToString(), unit_base))
                            return;
                        // The quantity is copied and then recomputed through SetQuantityWH before
                        // the change is announced for voucher_quantity.
                        dataview[0].Row["voucher_quantity"] = row["voucher_quantity"];
                        SetQuantityWH(dataview[0].Row);
                        ColumnValueChanged(dataview[0].Row, "voucher_quantity");
                        return;
                    }
                }
                int index = Hr_Inv_Asset_Detail.DataTable.Rows.IndexOf(row);
                // The new row goes directly below the source row. For example, a source row at
                // index 2 gives a new row at index 3.
                DataRow newRow = InsertDetail(1, index + 1);
                newRow["item_id"] = unit_base;
                // ItemChanged fills the name, unit, warehouse flag and VAT fields from the asset
                // lookup before the quantity is copied in.
                ItemChanged(newRow);
                newRow["voucher_quantity"] = row["voucher_quantity"];
                SetQuantityWH(newRow);
                ColumnValueChanged(newRow, "voucher_quantity");
            }
        }
        /// <summary>
        /// dm_item_unit is loaded the first time it is needed and reused afterwards. Returns the
        /// unit_base of the first current row matching both ids, or an empty string when there is
        /// none.
        /// </summary>
        public string GetVBID(string itemid, string unitid)
        {
            if (DataSet.Tables.IndexOf("dm_item_unit") < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_item_unit", "item_id", "unit_id");
            DataTable working = DataSet.Tables["dm_item_unit"];
            string[] strSql = new string[5];
            strSql[0] = "item_id = '";
            // Single quotes are doubled because RowFilter string literals are quoted with them; an
            // id of O'K becomes 'O''K'. A null id yields null, which String.Concat treats as
            // empty, so the filter looks for item_id = ''.
            strSql[1] = itemid?.Replace("'", "''");
            strSql[2] = "' and unit_id = '";
            strSql[3] = unitid?.Replace("'", "''");
            strSql[4] = "'";

            DataView dataview = new DataView(working, String.Concat(strSql), string.Empty,
                DataViewRowState.CurrentRows);
            if (dataview.Count > 0)
            {
                return dataview[0]["unit_base"].ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Looks up the asset row by the detail's item_id. Nothing changes if it is not found.
        /// </summary>
        public void ItemChanged(DataRow row)
        {
            DataRow rowObj = DataSet.Tables["dm_hr_asset"].Rows.Find(row["item_id"]);
            if (rowObj != null)
            {
                row["item_name"] = rowObj["item_name"];
                row["unit_id"] = rowObj["unit_id"];
                row["is_warehouse"] = rowObj["is_warehouse"];
                // purchase_or_sale receives the asset's unit_id value, the same value written to
                // unit_id above.
                row["purchase_or_sale"] = rowObj["unit_id"];
                row["vat_id"] = rowObj["vat_id"];
                // Expects a "vat_rate" table keyed by vat_id in the DataSet. When no rate row
                // matches, the detail's vat_rate keeps its previous value.
                DataRow rowVat = DataSet.Tables["vat_rate"].Rows.Find(rowObj["vat_id"]);
                if (rowVat != null)
                {
                    row["vat_rate"] = rowVat["vat_rate"];
                }
                // The price step runs after the item fields are set, and EndEdit then commits the
                // row.
                GetFixedPrice(row);
                row.EndEdit();
            }
        }
    }
}

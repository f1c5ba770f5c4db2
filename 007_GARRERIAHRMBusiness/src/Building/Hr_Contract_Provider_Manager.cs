/*
 * Runs one HR contract-provider voucher as a master record with detail rows, both backed by one
 * shared DataSet. The constructor loads lookup tables first, then builds the master and detail
 * objects and registers them in ObjectList in master-then-detail order, which LoadRecordWithPrkey
 * relies on. The ColumnValueChanged overloads recompute detail values from rules in the Hr_Burden
 * table. Each rule is evaluated through a temporary computed column, and the overload then
 * recurses into the columns it wrote so that dependent values are refreshed too.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Building
{
    public class Hr_Contract_Provider_Manager : ManagerBase
    {
        public Hr_Contract_Provider hr_contract_provider;
        public Hr_Contract_Provider_Detail hr_contract_provider_detail;
        /// <summary>
        /// Copied into the master object by CheckBusinessRules before validation; stays Guid.Empty
        /// unless a caller sets it.
        /// </summary>
        public Guid pr_key = Guid.Empty;

        public Hr_Contract_Provider_Manager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            // Filtering is on only when the dialect setting is exactly "1"; any other value,
            // including "true", leaves it off.
            IsOrganizationFilter = GARRERIAMain.Config.ModuleConfigs.DialectConfigs[SysConfig.DialectConfigs.IsOrganizationFilter] == "1";

            // Lookup tables go into DataSet before the master and detail objects are built on that
            // same DataSet.
            LoadDm();
            hr_contract_provider = new Hr_Contract_Provider(ftsmain, DataSet, TranId);
            hr_contract_provider.LoadDefaultValue(TranId);
            hr_contract_provider_detail = new Hr_Contract_Provider_Detail(ftsmain, DataSet);
            hr_contract_provider_detail.LoadDefaultValue(TranId);

            // Order matters: index 0 must be the master, because LoadRecordWithPrkey loads index 0
            // by ID and every later entry by foreign key.
            ObjectList.Add(hr_contract_provider);
            ObjectList.Add(hr_contract_provider_detail);
            TranDateField = Hr_Contract_Provider.ReportDateField;
            TranNoField = Hr_Contract_Provider.ReportNoField;
            TranIdField = Hr_Contract_Provider.TranIdField;

            RegisterDefaultValues();
        }

        protected override void InsertDefaultConfigs()
        {
            // Both flags become true only when their dialect setting equals "1".
            InsertConfigValue(SysConfigKeys.CollapseMasterDetail, SysConfigGroups.Common, (GARRERIAMain.Config.ModuleConfigs.DialectConfigs[SysConfig.DialectConfigs.IsCollapseMasterDetail] == "1"));
            InsertConfigValue(SysConfigKeys.AcceptPrintDirectly, SysConfigGroups.Common, (GARRERIAMain.Config.ModuleConfigs.DialectConfigs[SysConfig.DialectConfigs.IsAcceptPrintDirectly] == "1"));
        }

        public override void LoadDm()
        {
            // Each lookup table is loaded only when DataSet does not already hold it, so calling
            // this again does not reload existing tables.
            if (DataSet.Tables.IndexOf(Fgl_Voucher_Class.TableName) < 0)
            {
                DataTable dt2;
                dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Fgl_Voucher_Class.TableName, Fgl_Voucher_Class.PrKeyField, Fgl_Voucher_Class.CodeField);
            }
            if (DataSet.Tables.IndexOf(Fgl_Set_Prefix.TableName) < 0)
            {
                DataTable dt2;
                dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Fgl_Set_Prefix.TableName, Fgl_Set_Prefix.IdField, Fgl_Set_Prefix.CodeField);
            }
            if (DataSet.Tables.IndexOf(Hr_Shift.TableName) < 0)
            {
                DataTable dt2;
                dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Shift.TableName, Hr_Shift.PrKeyField, Hr_Shift.CodeField);
            }
        }

        /// <summary>
        /// Reloads all three lookup tables whether or not they are already present in DataSet.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Fgl_Voucher_Class.TableName, Fgl_Voucher_Class.DescriptionField, Fgl_Voucher_Class.CodeField);
            DataTable dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Fgl_Set_Prefix.TableName, Fgl_Set_Prefix.NameField, Fgl_Set_Prefix.CodeField);
            DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Shift.TableName, Hr_Shift.PrKeyField, Hr_Shift.CodeField);
        }

        /// <summary>
        /// Ham nay dung de load lai tran id moi
        /// </summary>
        public override void ChangeTranId()
        {
            // Runs only after the constructor has built the master; it pushes the new TranId,
            // reloads defaults, then re-registers defaults and config in that order.
            if (hr_contract_provider != null)
            {
                hr_contract_provider.SetTranId(TranId);
                hr_contract_provider.LoadDefaultValue(TranId);
                RegisterDefaultValues();
                LoadConfigValue();
            }
        }

        /// <summary>
        /// Tat ca dang ky default value(gia tri giau theo control)
        /// </summary>
        public override void RegisterDefaultValues()
        {
        }

        /// <summary>
        /// Writes value into the column named fieldName; the upper-cased copy is not used for the
        /// write.
        /// </summary>
        private void SetProperty(DataRow dr, string fieldName, object value)
        {
            var field = fieldName.ToUpper();
            dr[fieldName] = value;
        }

        /// <summary>
        /// Load data
        /// </summary>
        public override void LoadRecordWithPrkey(object key)
        {
            // Existing rows are cleared only when both the master and detail tables exist.
            if (hr_contract_provider.DataTable != null)
            {
                if (hr_contract_provider_detail.DataTable != null)
                {
                    ClearData();
                }
            }
            ObjectList[0].LoadDataByID(key);
            for (int i = 1; i < ObjectList.Count; i++)
            {
                ObjectList[i].LoadDataByFrkey(key);
            }
        }

        /// <summary>
        /// Su kien thay doi gia tri control theo datarow
        /// </summary>
        public void ColumnValueChanged()
        { }

        /// <summary>
        /// Su kien thay doi gia tri control theo datarow
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        { }

        /// <summary>
        /// Su kien thay doi gia tri control theo datarow
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            // With no master row loaded there is nothing to recompute.
            if (hr_contract_provider.DataTable.Rows.Count == 0)
                return;
            ArrayList columns = new ArrayList();
            // Selects the current Hr_Burden rules whose quota key equals the upper-cased, trimmed
            // fieldName.
            var dv = new DataView(DataSet.Tables[Hr_Burden.TableName], Hr_Burden.QuotaKeyField + @" = '" + fieldName.ToUpper().Trim() + @"'", string.Empty, DataViewRowState.CurrentRows);

            foreach (DataRowView quotaRow in dv)
            {
                int i = columns.Add(quotaRow[Fdm_Type_Code.Type_CodeField].ToString().Trim());
                // A temporary decimal column whose expression is the rule's column code with the
                // CodeprefixField text removed; DataTable computes its value for every detail row.
                var col = new DataColumn(Hr_Burden.KeyField, System.Type.GetType("System.Decimal"), quotaRow[Fdm_Type_Code.ColumncodeField].ToString().Replace(Fdm_Type_Code.CodeprefixField, string.Empty));
                hr_contract_provider_detail.DataTable.Columns.Add(col);
                foreach (DataRow row in hr_contract_provider_detail.DataTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    // Copies the computed value into the rule's target column, skipping deleted
                    // rows because reading them would throw.
                    SetProperty(row, quotaRow[Fdm_Type_Code.Type_CodeField].ToString().Trim(), row[col]);
                    row.EndEdit();
                }
                // The temporary column must be removed before the next rule, because each rule
                // adds a column with the same name and a duplicate name would throw.
                hr_contract_provider_detail.DataTable.Columns.Remove(col);
            }
            // Each target column may itself be the quota key of further rules, so recursing
            // cascades the recalculation through dependent columns.
            foreach (object o in columns)
            {
                ColumnValueChanged(o.ToString());
            }
        }

        /// <summary>
        /// Su kien thay doi gia tri control theo datarow
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            // Single-row form of the recalculation; row must belong to the detail table, since
            // row[col] reads the temporary column added there.
            if (hr_contract_provider.DataTable.Rows.Count == 0)
                return;
            ArrayList columns = new ArrayList();
            var dv = new DataView(DataSet.Tables[Hr_Burden.TableName], Hr_Burden.QuotaKeyField + @" = '" + fieldName.ToString().Trim() + @"'", string.Empty, DataViewRowState.CurrentRows);

            foreach (DataRowView quotaRow in dv)
            {
                // A rule is skipped only when it is marked fixed-rate ("1") and the row's rate is
                // zero; for example, fixed-rate with rate 0 is skipped, but fixed-rate with rate 5
                // is evaluated.
                if (quotaRow[Hr_Burden.IsFixedRateField].ToString() != "1" || row[Hr_Contract_Provider.RateField].ToD() != 0)
                {
                    int i = columns.Add(quotaRow[Fdm_Type_Code.Type_CodeField].ToString().Trim());
                    // Unlike the all-rows overload, the expression here comes from the rule's
                    // ExpressionField.
                    var col = new DataColumn(Hr_Burden.KeyField,System.Type.GetType("System.Decimal"), quotaRow[Hr_Burden.ExpressionField].ToString().Replace(Fdm_Type_Code.CodeprefixField, string.Empty));
                    hr_contract_provider_detail.DataTable.Columns.Add(col);
                    SetProperty(row, quotaRow[Fdm_Type_Code.Type_CodeField].ToString().Trim(), row[col]);
                    row.EndEdit();
                    hr_contract_provider_detail.DataTable.Columns.Remove(col);
                }
            }
            foreach (object o in columns)
            {
                // Recurses on the same row so that columns depending on the one just written are
                // recomputed.
                ColumnValueChanged(row, o.ToString());
            }
        }

        public override void RemoveEmptyRows()
        {
            // Only detail rows are pruned; the master row is left as is.
            hr_contract_provider_detail.RemoveEmptyRows();
        }

        /// <summary>
        /// Check ten nghiep vu
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The manager's key is pushed to the master first so its rule checks see it; after
            // that, each object validates in ObjectList order.
            hr_contract_provider.pr_key = pr_key;

            foreach (ObjectBase obj in ObjectList)
            {
                obj.CheckBusinessRules();
            }
        }

        public override void AddNewData()
        {
            base.AddNewData();
            // The new key comes from the "PR_STAFF_CONTRACT_PROVIDER" sequence; this local shadows
            // the pr_key field, which is left unchanged.
            decimal pr_key = GARRERIA.Base.Utilities.Functions.GetPr_key("PR_STAFF_CONTRACT_PROVIDER",GARRERIAMain);
            // Assumes base.AddNewData has created master row 0; the key is stored as its string
            // form.
            hr_contract_provider.DataTable.Rows[0][GARRERIA.ShareBusiness.Hrm.Hr_Contract_Provider.PrKeyField] = pr_key.ToString();
            hr_contract_provider.EndEdit();
        }

    }
}

/*
 * Coordinates an employee assets voucher made of a header object, Hr_Employee_Assets, and its
 * asset lines, Hr_Employee_Assets_Detail. Both objects work on the manager's DataSet, so their
 * tables and the view_employee lookup live together. The constructor builds the organization
 * filter, loads lookups, and adds the header before the detail to ObjectList; LoadRecordWithPrkey
 * relies on that order. ColumnValueChanged recomputes dependent asset columns on detail rows from
 * expressions in hr_employee_assets_assets_detail and recurses on each column it changes.
 */
using System;
using System.Collections.Generic;
using System.Data;


using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;



namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Assets_Manager : ManagerBase
    {
        public Hr_Employee_Assets_Manager(GARRERIAMain ftsmain, string tran_id) : base(ftsmain, tran_id)
        {
            // The filter is reset and IsOrganizationFilter switched on before
            // GetOrganizationFilter runs, so the filter is built with filtering enabled.
            this.mOrganizationFilter = string.Empty;
            this.IsOrganizationFilter = true;
            this.mOrganizationFilter = this.GetOrganizationFilter();
            // LoadDm runs before the business objects are created, so view_employee is already in
            // the DataSet they receive.
            this.LoadDm();
            this.hr_employee_assets = new Hr_Employee_Assets(ftsmain, this.DataSet, this.TranId);
            this.hr_employee_assets.LoadDefaultValue(this.TranId);
            this.hr_employee_assets_detail = new Hr_Employee_Assets_Detail(ftsmain, this.DataSet);
            this.hr_employee_assets_detail.LoadDefaultValue(this.TranId);
            // The header must stay at index 0, because LoadRecordWithPrkey loads ObjectList[0] by
            // id and every later entry by fr_key.
            this.ObjectList.Add(this.hr_employee_assets);
            this.ObjectList.Add(this.hr_employee_assets_detail);
            this.TranDateField = "tran_date";
            this.TranNoField = "tran_no";
            this.TranIdField = "tran_id";
            this.RegisterDefaultValues();
        }


        public Hr_Employee_Assets hr_employee_assets;
        public Hr_Employee_Assets_Detail hr_employee_assets_detail;
        public string mOrganizationFilter;

        protected override void InsertDefaultConfigs()
        {
            this.InsertConfigValue("allows_update_fullname", "tabcontrol_1", true);
            this.InsertConfigValue("allows_update_tax_code", "tabcontrol_1", true);
            this.InsertConfigValue("allows_update_account_no", "tabcontrol_1", true);
        }

        public override void LoadDm()
        {
            if (this.DataSet.Tables.IndexOf("view_employee") < 0)
            {
                System.Data.DataTable l_view_employee = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "view_employee", "hr_department", "view_employee");
            }
            
        }

        public override void RefreshDm()
        {
            System.Data.DataTable l_view_employee = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "view_employee", "hr_department", "view_employee");
        }




        public override void ChangeTranId()
        {
            // Only the header takes the new tran id and its defaults; the detail object keeps the
            // defaults it was given in the constructor.
            if (this.hr_employee_assets != null)
            {
                this.hr_employee_assets.SetTranId(this.TranId);
                this.hr_employee_assets.LoadDefaultValue(this.TranId);
                this.RegisterDefaultValues();
                this.LoadConfigValue();
            }
        }


        public override void RegisterDefaultValues()
        {
            
        }



        private void SetColumnValue(System.Data.DataRow row, string fieldName, object data)
        {
            string l_fieldName = fieldName.ToUpper();
            row[fieldName] = data;
        }



        public void ColumnValueChanged()
        {
           
        }
        public void ColumnValueChanged(System.Data.DataRow row)
        {
          
        }
        public void ColumnValueChanged(string fieldName)
        {
            if (hr_employee_assets.DataTable.Rows.Count == 0)
            {
                return;
            }
            System.Collections.ArrayList assetsAL = new System.Collections.ArrayList();

            // Selects the formula entries whose fkey_field_name equals the changed column,
            // upper-cased and trimmed; these are the asset columns that depend on it.
            System.Data.DataView dv = new System.Data.DataView(this.DataSet.Tables["hr_employee_assets_assets_detail"], "fkey_field_name = '" + fieldName.ToUpper().Trim() + "'", string.Empty, DataViewRowState.CurrentRows);
            foreach (System.Data.DataRowView dtRow in dv)
            {
                assetsAL.Add(dtRow["assets_id"].ToString().Trim());
                // Each formula is evaluated through a temporary computed Decimal column whose
                // expression is the assets_name text with backslashes removed. For example, an
                // expression of quantity * 2 gives 10 on a row with quantity 5, and that value is
                // copied into the column named by assets_id.
                System.Data.DataColumn col = new System.Data.DataColumn("temp_column", System.Type.GetType("System.Decimal"), dtRow["assets_name"].ToString().Replace(@"\", string.Empty));
                this.hr_employee_assets_detail.DataTable.Columns.Add(col);
                foreach (System.Data.DataRow row in this.hr_employee_assets_detail.DataTable.Rows)
                {
                    // Only added or modified rows are rewritten; unchanged and deleted rows keep
                    // their stored values.
                    if (row.RowState != DataRowState.Unchanged && row.RowState != DataRowState.Deleted)
                    {
                        SetColumnValue(row, dtRow["assets_id"].ToString().Trim(), row["temp_column"]);
                        row.EndEdit();
                    }
                }
                // The temporary column is removed before the next entry, because adding a second
                // column named temp_column would throw a DuplicateNameException.
                this.hr_employee_assets_detail.DataTable.Columns.Remove(col);
            }
            // Each recomputed asset column is then treated as changed, so values cascade through
            // formulas that use other asset columns.
            foreach (object assetsId in assetsAL)
            {
                ColumnValueChanged(assetsId.ToString());
            }
        }
        public void ColumnValueChanged(System.Data.DataRow row, string fieldName)
        {
            if (hr_employee_assets.DataTable.Rows.Count == 0)
            {
                return;
            }
            System.Collections.ArrayList assetsAL = new System.Collections.ArrayList();
            // Same lookup as the string-only overload, except that the name is only trimmed, not
            // upper-cased, and only the given row is recomputed.
            System.Data.DataView dv = new System.Data.DataView(this.DataSet.Tables["hr_employee_assets_assets_detail"], "fkey_field_name = '" + fieldName.ToString().Trim() + "'", string.Empty, DataViewRowState.CurrentRows);
            foreach (System.Data.DataRowView dtRow in dv)
            {
                // Entries whose assets_group matches OP are applied only when the row's quantity
                // is not zero; entries in other groups are always applied.
                if (!StringUtil.ExistInStringList(dtRow["assets_group"].ToString(), "OP") || GARRERIANumber.GARRERIANotEquals(Convert.ToDecimal(row["quantity"]), decimal.Zero))
                {
                    assetsAL.Add(dtRow["assets_id"].ToString().Trim());
                    System.Data.DataColumn col = new System.Data.DataColumn("temp_column", System.Type.GetType("System.Decimal"), dtRow["assets_name"].ToString().Replace(@"\", string.Empty));
                    this.hr_employee_assets_detail.DataTable.Columns.Add(col);
                    SetColumnValue(row, dtRow["assets_id"].ToString().Trim(), row["temp_column"]);
                    row.EndEdit();
                    this.hr_employee_assets_detail.DataTable.Columns.Remove(col);
                }
             
            }
            foreach (object assetsId in assetsAL)
            {
                ColumnValueChanged(row, assetsId.ToString());
            }
        }

        public override void RemoveEmptyRows()
        {
            this.hr_employee_assets_detail.RemoveEmptyRows();
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_ASSETS_MANANGER;
        }

        public override void CheckBusinessRules()
        {
            foreach (ObjectBase obj in this.ObjectList)
            {
                obj.CheckBusinessRules();
            }
        }

        public override void LoadRecordWithPrkey(object key)
        {
            // ClearData runs only when both tables already exist, so a fresh manager is not
            // cleared before anything has been loaded.
            if (this.hr_employee_assets.DataTable != null)
            {
                if (this.hr_employee_assets_detail.DataTable != null)
                {
                    this.ClearData();
                }
            }
            this.ObjectList[0].LoadDataByID(key);
            for (int i = 1; i < this.ObjectList.Count; i++)
            {
                this.ObjectList[i].LoadDataByFrkey(key);
            }
        }
        public override void AddNewData()
        {
            base.AddNewData();
            // A new header key comes from Functions.GetPr_key and is written to the first header
            // row as an N0-formatted string, along with the current tran id.
            decimal prkeyRecordData1 = Functions.GetPr_key("hr_employee_assets", this.GARRERIAMain);
            this.hr_employee_assets.DataTable.Rows[0]["pr_key"] = prkeyRecordData1.ToString("N0");
            this.hr_employee_assets.DataTable.Rows[0]["tran_id"] = this.TranId;
            this.hr_employee_assets.EndEdit();

        }
    }
}

/*
 * Manages an HR asset transaction made of one header object and one detail object that share a
 * single DataSet with lookup tables for employees, positions, organizations, users and asset
 * categories. The constructor fills the lookups, builds both business objects and registers them
 * in ObjectList, header first. Record loading, rule checks and empty-row removal are passed on to
 * those objects. Formula rows in the sy_formuala table drive recalculation of detail columns, and
 * each computed column can trigger further formulas in turn.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Holds the asset header and detail objects and coordinates loading, validation and formula
    /// recalculation over their shared DataSet.
    /// </summary>
    public class Hr_Assets_Manager : ManagerBase
    {
        public Hr_Assets hr_assets;
        public Hr_Assets_Detail hr_assets_detail;
        
        #region    //	Contructor
        /// <summary>
        /// Lookup tables are put into the shared DataSet before the business objects are built on
        /// that same DataSet. Header and detail are added to ObjectList in that order, and
        /// LoadRecordWithPrkey relies on the header being at index 0.
        /// </summary>
        public Hr_Assets_Manager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            // The comparison of two equal literals always evaluates to true, so organization
            // filtering is switched on.
            this.IsOrganizationFilter = ("Y" == "Y");
            this.LoadDm();
            hr_assets = new Hr_Assets(GARRERIAMain, this.DataSet, this.TranId);
            hr_assets.LoadDefaultValue(this.TranId);
            hr_assets_detail = new Hr_Assets_Detail(GARRERIAMain, this.DataSet);
            hr_assets_detail.LoadDefaultValue(this.TranId);
            this.ObjectList.Add(hr_assets);
            this.ObjectList.Add(hr_assets_detail);
			
            this.TranDateField = "tran_dt";
            this.TranNoField = "tran_no";
            this.TranIdField = "tran_id";
            this.RegisterDefaultValues();	
        }	//Hr_Assets_Manager() 
        #endregion //	Contructor

        #region    //	Config
        /// <summary>
        /// Each comparison of literals yields a constant: accounts and object filters are false,
        /// groups filter is true.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("OP_ACCOUNTS_FILTER", "System", ("N" == "Y"));
            InsertConfigValue("OP_GROUPS_FILTER", "System", ("Y" == "Y"));
            InsertConfigValue("OP_OBJECT_FILTER", "System", ("N" == "Y"));
        }	// InsertDefaultConfigs() 
        #endregion //	Config

        #region    //	RegisterDefaultValues
        public override void RegisterDefaultValues()
        {
        }	//	RegisterDefaultValues()
        #endregion //	RegisterDefaultValues

        #region    //	LoadDm
        /// <summary>
        /// Each lookup is loaded only when the DataSet has no table of that name yet, so repeated
        /// calls do not reload data already present.
        /// </summary>
        public override void LoadDm()
        {
			if (this.DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
				System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee", "em_id", "N");
            }
			if (this.DataSet.Tables.IndexOf("Hr_Employee_Personal") < 0)
            {
				System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_Personal", "emp_id", "N");
            }
			if (this.DataSet.Tables.IndexOf("Cf_Organization") < 0)
            { 
                // The organization table is added as a DataTable.Copy, so edits in this DataSet do
                // not reach the table held by GARRERIAMain.
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
			if (this.DataSet.Tables.IndexOf("Hr_Position") < 0)
            {
				System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Position", "pos_id", "N");
            }
            if (this.DataSet.Tables.IndexOf("Hr_NoteBook") < 0)
            {
                System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_NoteBook", "nb_id", "N");
            }
            if (this.DataSet.Tables.IndexOf("Ad_User") < 0)
            {
                System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ad_User", "user_id", "N");
            }
            if (this.DataSet.Tables.IndexOf("Hr_Assets_Category") < 0)
            {
                System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Assets_Category", "ac_id", "N");
            }
            if (this.DataSet.Tables.IndexOf("Hr_Assets_File") < 0)
            {
                System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Assets_File", "hraf_id", "N");
            }

        }	//	LoadDm() 
        #endregion //	LoadDm

        #region    //	RefreshDm
        /// <summary>
        /// Unlike LoadDm, every lookup is reloaded with no existence check, and Cf_Organization
        /// comes through TableManager keyed on org_id rather than as a copy.
        /// </summary>
        public override void RefreshDm()
        {
            System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee", "em_id", "N");
            dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_Personal", "emp_id", "N");
            dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Position", "pos_id", "N");
            dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_NoteBook", "nb_id", "N");
            dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Cf_Organization", "org_id", "N");
            dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ad_User", "user_id", "N");
            dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Assets_Category", "ac_id", "N");
            dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Assets_File", "hraf_id", "N");
        }	//	RefreshDm()  
        #endregion //	RefreshDm

        #region    //	ChangeTranId
        /// <summary>
        /// Only the header receives the new transaction id and its defaults; the manager's default
        /// values and config are then reloaded.
        /// </summary>
        public override void ChangeTranId()
        {
            if (hr_assets != null)
            {
                hr_assets.SetTranId(this.TranId);
                hr_assets.LoadDefaultValue(this.TranId);
                this.RegisterDefaultValues();
                this.LoadConfigValue();
            }
        }	//	ChangeTranId()
        #endregion //	ChangeTranId

        #region    //	RemoveEmptyRows
        public override void RemoveEmptyRows()
        {
            hr_assets_detail.RemoveEmptyRows();		
        }	//	RemoveEmptyRows()
        #endregion //	RemoveEmptyRows

        #region    //	CheckBusinessRules
        public override void CheckBusinessRules()
        {
            foreach (ObjectBase obj in this.ObjectList)
            {
				obj.CheckBusinessRules();
            }
        }	//	CheckBusinessRules()
        #endregion //	CheckBusinessRules

        #region    //	SetColumnValue
        private void SetColumnValue(DataRow row, string columnName, object value)
        {
            row[columnName] = value;
        }	//	SetColumnValue()
        #endregion //	SetColumnValue
		
        #region    //	LoadRecordWithPrkey
        /// <summary>
        /// Existing data is cleared only when both the header and detail tables exist.
        /// </summary>
        public override void LoadRecordWithPrkey(object key)
        {
            if (this.hr_assets.DataTable != null)
            {
                if (this.hr_assets_detail.DataTable != null)
                {
                    this.ClearData();
                }
            }
			
            // Index 0 is the header, loaded by its own key; every later object, here the detail,
            // is loaded by the same value used as foreign key.
            this.ObjectList[0].LoadDataByID(key);
			
            for(int i = 1; i < this.ObjectList.Count; i++)
            {
                this.ObjectList[i].LoadDataByFrkey(key);
            }
        }	//	LoadRecordWithPrkey()
        #endregion //	LoadRecordWithPrkey

        #region    //	ColumnValueChanged
        public void ColumnValueChanged()
        {
        }	//	ColumnValueChanged()

        public void ColumnValueChanged(DataRow row)
        {
        }	//	ColumnValueChanged()

        /// <summary>
        /// Recalculates every detail row for each formula whose ref_column equals the upper-cased,
        /// trimmed field name, then repeats the process for each column just computed. The cascade
        /// ends when a target column is not the ref_column of any formula. Nothing happens while
        /// the header table has no rows.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (this.hr_assets.DataTable.Rows.Count == 0)
                return;

            System.Collections.ArrayList targetColumns = new System.Collections.ArrayList();
            DataView dv = new DataView(this.DataSet.Tables["sy_formuala"],
                "ref_column = '" + fieldName.ToUpper().Trim() + "'", string.Empty, DataViewRowState.CurrentRows);

            foreach (DataRowView rowView in dv)
            {
                targetColumns.Add(rowView["target_column"].ToString().Trim());
                // The formula text, with every "System." removed, becomes the expression of a
                // temporary decimal column, so the DataTable engine computes the value for each
                // row.
                DataColumn columnExp = new DataColumn("FormulaField", Type.GetType("System.Decimal"), rowView["formula"].ToString().Replace("System.", string.Empty));

                hr_assets_detail.DataTable.Columns.Add(columnExp);
                
                // Deleted rows are skipped because reading their current values would throw.
                foreach (DataRow row in hr_assets_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetColumnValue(row, rowView["target_column"].ToString().Trim(), row["FormulaField"]);
                        row.EndEdit();
                    }
                }

                // The temporary column must be removed before the next formula, since adding a
                // second column named FormulaField to the same table would throw a
                // DuplicateNameException.
                hr_assets_detail.DataTable.Columns.Remove(columnExp);
            }

            foreach (object columnName in targetColumns)
            {
                ColumnValueChanged((string)columnName);
            }
        }	//	ColumnValueChanged()
		
        /// <summary>
        /// Same cascade as the overload above, but for one row, which must belong to the detail
        /// table for the FormulaField expression column to be read from it. Here the field name is
        /// trimmed but not upper-cased before matching.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (this.hr_assets.DataTable.Rows.Count == 0)
                return;
				
			System.Collections.ArrayList targetColumns = new System.Collections.ArrayList();
			DataView dv = new DataView(this.DataSet.Tables["sy_formuala"],
				"ref_column = '" + fieldName.ToString().Trim() + "'", string.Empty, DataViewRowState.CurrentRows);

            foreach(DataRowView rowView in dv)
            {
                // A formula runs when it is not flagged is_column_value_changed = "Y", or when the
                // row's org_id is non-zero. For example, a flagged formula on a row with org_id 0
                // is skipped, and neither its value nor its target column's cascade follows.
                if (rowView["is_column_value_changed"].ToString() != "Y" || Convert.ToDecimal(row["org_id"]) != decimal.Zero)
                {
                    targetColumns.Add(rowView["target_column"].ToString().Trim());
                    DataColumn columnExp = new DataColumn("FormulaField", Type.GetType("System.Decimal"), rowView["formula"].ToString().Replace("System.", string.Empty));

                    hr_assets_detail.DataTable.Columns.Add(columnExp);
                    
                    SetColumnValue(row, rowView["target_column"].ToString().Trim(), row["FormulaField"]);
                    row.EndEdit();

                    hr_assets_detail.DataTable.Columns.Remove(columnExp);
                }
            }
			
            foreach(object columnName in targetColumns)
            {
				// Each computed column is passed back in as a changed field, so formulas that
				// depend on it are evaluated for the same row.
				ColumnValueChanged(row, (string)columnName);
            }
        }	//	ColumnValueChanged()
        #endregion //	ColumnValueChanged
    }
}

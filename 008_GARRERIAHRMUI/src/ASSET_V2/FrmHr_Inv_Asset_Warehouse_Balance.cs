/*
 * Shows the asset balance rows of one warehouse at a time, with a warehouse combo above the grid.
 * The constructor builds the controls, configures the grid through the base form, fills the combo
 * from the data object's HR_INV_WAREHOUSE table and selects the first entry. A warehouse change
 * goes through cboWarehouse_ComboChange. It asks CheckChanged whether to switch, then either
 * reloads the data for the new warehouse or puts the combo back on the loaded one. The
 * comboChangeEnabled flag lets that handler ignore the change event that its own restore causes.
 * BindGrid defines the columns, with decimal places from system variables, and LayoutGrid hides or
 * locks columns depending on the currency and organization settings.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASSET_V2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Data;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraEditors;
using System.Drawing;
using GARRERIA.Base.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Tools.Classes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;

namespace GARRERIA.HRMUI.ASSET_V2
{
    public class FrmHr_Inv_Asset_Warehouse_Balance : FrmDataEditList
    {
        /// <summary>
        /// The same instance as base.DataObject, typed as the concrete class, so the handler can
        /// read WarehouseID and call SetParameter. LoadData assigns it.
        /// </summary>
        private Hr_Inv_Asset_Warehouse_Balance balanceObject;
        /// <summary>
        /// While false, the next ComboChange call does nothing except set the flag back to true, so
        /// one event is skipped.
        /// </summary>
        private bool comboChangeEnabled;
        private IContainer components;
        private GARRERIASingleComboCom cboWarehouse;

        public FrmHr_Inv_Asset_Warehouse_Balance(GARRERIAMain ftsmain) : base(ftsmain)
        {
            // Set before InitializeComponent wires the handler, so the first selection made by the
            // constructor is processed normally.
            comboChangeEnabled = true;
            InitializeComponent();
            base.ConfigGrid();
            base.LoadLayout();
            // base.DataObject must already hold the HR_INV_WAREHOUSE table at this point, and
            // FNWHID supplies each item's Id.
            cboWarehouse.SetNameID(base.DataObject.DataSet.Tables["HR_INV_WAREHOUSE"], "HR_INV_WAREHOUSE", "FNWHID");
            base.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            grid.ShowFilterRow();
            // If there are no warehouses, nothing is selected, so no warehouse parameter is set
            // and the handler loads no rows.
            if (base.DataObject.DataSet.Tables["HR_INV_WAREHOUSE"].Rows.Count > 0)
            {
                cboWarehouse.ComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Switches the grid to the selected warehouse, or undoes the switch when CheckChanged
        /// returns Cancel.
        /// </summary>
        private void cboWarehouse_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (comboChangeEnabled)
                {
                    // Only Cancel is handled separately; every other status reloads the grid for
                    // the newly selected warehouse.
                    switch (CheckChanged())
                    {
                        case ChangedStatus.Cancel:
                            // Searches the combo items for the one whose Id matches
                            // balanceObject.WarehouseID, which is the warehouse whose rows are
                            // still loaded.
                            System.Collections.IEnumerator warehouseEnumerator = ((System.Collections.CollectionBase)cboWarehouse.ComboBox.Properties.Items).GetEnumerator();
                            try
                            {
                                while (warehouseEnumerator.MoveNext())
                                {
                                    object m = warehouseEnumerator.Current;
                                    if (((ItemCombobox)(m)).Id == balanceObject.WarehouseID)
                                    {
                                        // The flag is cleared before SelectedItem is assigned, so
                                        // the change event from that assignment goes to the else
                                        // branch instead of reloading. If no item matches, the
                                        // flag stays true and the combo keeps the new choice with
                                        // the old rows.
                                        comboChangeEnabled = false;
                                        cboWarehouse.ComboBox.SelectedItem = m;
                                        break;
                                    }

                                }
                            }
                            finally
                            {
                                // Disposes the enumerator when it supports IDisposable, just as a
                                // foreach loop would.
                                IDisposable disposable = warehouseEnumerator as IDisposable;
                                if (disposable != null)
                                {
                                    disposable.Dispose();
                                }
                            }
                            break;
                        default:
                            // SetParameter must run before LoadData so that the load uses the new
                            // warehouse Id.
                            string warehouseId = ((ItemCombobox)cboWarehouse.ComboBox.SelectedItem).Id;
                            balanceObject.SetParameter(warehouseId);
                            balanceObject.LoadData();
                            break;
                    }

                    ;
                }
                else
                {
                    // Uses up the one skipped event and turns normal handling back on.
                    comboChangeEnabled = true;
                }
            }
            catch (GARRERIAException fe)
            {
                // After a failure the flag is cleared, so the next combo change is ignored once
                // before handling resumes.
                comboChangeEnabled = false;
                base.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        public override void LoadData()
        {
            // Only creates the data object. Its rows are fetched later by the combo handler
            // through SetParameter and LoadData.
            base.DataObject = new Hr_Inv_Asset_Warehouse_Balance(base.GARRERIAMain);
            balanceObject = (Hr_Inv_Asset_Warehouse_Balance)(base.DataObject);
        }

        public override void BindGrid()
        {
            // Numbers of decimal places for quantity, unit price and amount columns, read from
            // system variables.
            int nqt = Convert.ToInt32(base.GARRERIAMain.SystemVars["INT_ROUND_QT"]);
            int nun = Convert.ToInt32(base.GARRERIAMain.SystemVars["INT_ROUND_UNIT_PRICE"]);
            int namt = Convert.ToInt32(base.GARRERIAMain.SystemVars["INT_ROUND_AMT"]);
            int ncur = Convert.ToInt32(base.GARRERIAMain.SystemVars["INT_ROUND_CUR"]);
            // Every column setter below runs after CreateGrid and before BindData.
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FSASSETCODE"), false, false);
            grid.SetDateColumn(base.DataObject.GetFieldInfo("FDTRANS_DATE"), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FSNOTE"), false, false);
            // The warehouse column shows only names from HR_INV_WAREHOUSE, while the unit column
            // further down shows only IDs from HR_INV_UNIT.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("FNWHID"), base.DataObject.DataSet.Tables["HR_INV_WAREHOUSE"], "HR_INV_WAREHOUSE", "FNWHID", ComboComType.NameOnly, false);
            // GridTextBoxLookup handles text typed into this column.
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("FSKEY_CHECK_ASSET"));
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FSARMODELID"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FSDKTYPE"), false, false);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("FSINVUNIT"), base.DataObject.DataSet.Tables["HR_INV_UNIT"], "HR_INV_UNIT", "FSUNIT", ComboComType.IDOnly, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FSUNIT"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FSLOT_NO"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FND_POM"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FSDESCRIPTION"), false, false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("FND_POM"), nqt);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("FND_ERC"), nqt);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("FND_PPG"), nun);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("FND_KHL"), namt);
            // This column takes its decimal places from TPSTEXTRA, not a rounding variable, and
            // LayoutGrid shows it only when two currencies are in use.
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("FND_ANOUNT"), base.GARRERIAMain.TPSTEXTRA);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FSCURRENCY"), false, false);
            grid.SetDateColumn(base.DataObject.GetFieldInfo("FND_CURNUMBER"), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo("FND_LAST_POM"), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo("FND_LAST_ERC"), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FSWORKER"), false, false);
            base.Grid.SetTextColumn(base.DataObject.GetFieldInfo("FNMINQT"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FSWHGNAME"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FSWHGROUP"), false, false);

            grid.BindData();
            // Recomputes the footer summaries once the data is bound.
            grid.ViewGrid.UpdateSummary();
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // When the main and second currencies differ, FND_ANOUNT is placed right after
            // FND_KHL; for example, if FND_KHL is at index 7, FND_ANOUNT goes to 8. Otherwise a
            // VisibleIndex of -1 hides it.
            if (base.GARRERIAMain.MainCurrency != base.GARRERIAMain.SecondCurrency)
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FND_ANOUNT"].VisibleIndex = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FND_KHL"].VisibleIndex + 1;
            }
            else
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FND_ANOUNT"].VisibleIndex = -1;
            }
            // FSNOTE is shown as the second column only for multi-organization setups. It is
            // editable only when the user's OrganizationID is an empty string.
            if (base.GARRERIAMain.IsMultiOrganization)
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FSNOTE"].VisibleIndex = 1;
                if (base.GARRERIAMain.UserInfo.OrganizationID == String.Empty)
                {
                    ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FSNOTE"].OptionsColumn.AllowEdit = true;
                }
                else
                {
                    ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FSNOTE"].OptionsColumn.AllowEdit = false;
                }
            }
            else
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FSNOTE"].VisibleIndex = -1;
            }
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FSUNIT"].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FSLOT_NO"].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FSARMODELID"].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FNWHID"].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FSWHGNAME"].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FSWHGROUP"].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FND_POM"].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["FSDESCRIPTION"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Returns the dictionary list form type for a table name, using the shared lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the dictionary edit form type for a table name, using the HRM lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// The switch has only a default case, so the footer text is cleared for every column.
        /// </summary>
        public override void SetTextFooter()
        {
            string tencot = grid.CurrentColumnName.ToUpper();
            string txtgv_Cellvalue = grid.CurrentCellValue.ToString();

            switch (tencot)
            {

                default:
                    grid.SetTextFooter("");
                    break;
            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Only the asset key column has a lookup. It searches HR_INV_ASSET_VIEW by
                // FSASSETCODE and fills the row's model, type, unit, lot and warehouse group name
                // columns from the chosen asset.
                if (ncol.FieldName.ToUpper() == "FSKEY_CHECK_ASSET")
                {
                    base.ProcessLookupColumn(base.Grid, textbox, "HR_INV_ASSET_VIEW", "FSASSETCODE", nrow, ncol, new string[] { "FSARMODELID", "FSDKTYPE", "FSUNIT", "FSLOT_NO", "FSWHGNAME" }, new string[] { "FSARMODELID", "FSDKTYPE", "FSUNIT", "FSLOT_NO", "FSWHGNAME" });
                }
            }
            catch (GARRERIAException fe)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception e)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(e);
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != (null))
                {

                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the inherited group panels, puts cboWarehouse in groupTop and connects its
        /// ComboChange event to the handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboWarehouse = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(2, 68);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupGrid.Size = new System.Drawing.Size(1001, 500);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Location = new System.Drawing.Point(3, 93);
            this.groupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox.Size = new System.Drawing.Size(997, 479);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.split.Size = new System.Drawing.Size(1001, 570);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Controls.Add(this.cboWarehouse);
            this.groupTop.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupTop.Size = new System.Drawing.Size(999, 61);
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.BackColor = System.Drawing.Color.Transparent;
            this.cboWarehouse.HelpText = "";
            this.cboWarehouse.LabelText = "Kho";
            this.cboWarehouse.Location = new System.Drawing.Point(4, 4);
            this.cboWarehouse.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.Size = new System.Drawing.Size(318, 30);
            this.cboWarehouse.TabIndex = 6;
            this.cboWarehouse.Text = "Kho";
            this.cboWarehouse.ComboChange += new ComboChangedEventHandler(this.cboWarehouse_ComboChange);
            // 
            // FrmHr_Inv_Asset_Warehouse_Balance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1003, 570);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmHr_Inv_Asset_Warehouse_Balance";
            this.Text = "FrmHr_Inv_Asset_Warehouse_Balance";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

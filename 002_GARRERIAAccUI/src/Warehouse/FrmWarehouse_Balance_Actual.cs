/*
 * Shows the actual stock balance of one warehouse on a chosen date in an editable grid. The
 * warehouse combo and the date field both call SetParameter on the Warehouse_Balance_Actual data
 * object and then its LoadData. They do this only when CheckChanged does not report pending edits;
 * a warehouse change made while edits are pending is undone by reselecting the loaded warehouse.
 * BindGrid and LayoutGrid define and arrange the columns. GridValidatingCell and GridTextBoxLookup
 * resolve typed codes against catalog tables and fill item name, units and account from the item
 * catalog.
 */
using System;
using System.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.ComponentModel;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness;
using GARRERIA.AccBusiness.Warehouse;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
namespace GARRERIA.AccUI.Warehouse
{
    public partial class FrmWarehouse_Balance_Actual : FrmDataEditList
    {
        #region Declare variabless
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned in LoadData, so the combo
        /// handler can read WarehouseID without casting.
        /// </summary>
        Warehouse_Balance_Actual mWarehouse_Balance_Actual = null;
        #endregion
        
        #region constructors

        public FrmWarehouse_Balance_Actual(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // The designer controls must exist before the combo and date field are filled below.
            InitializeComponent();
            
            ConfigGrid();
            
            LoadLayout();

            // Fills the warehouse combo from the DM_WAREHOUSE table, showing WAREHOUSE_NAME and
            // keeping WAREHOUSE_ID as each item's Id. This line needs DataObject to be set already
            // when the constructor body runs.
            txtWarehouse_Id.Set(DataObject.DataSet.Tables["DM_WAREHOUSE"], "WAREHOUSE_NAME",
                "WAREHOUSE_ID");
            // Defaults the balance date to today, with the time part stripped.
            txtDate.DateTime.EditValue = DateTime.Today.Date;

            ToolBar.EditVisible = BarItemVisibility.Never;
            grid.ShowFilterRow();
            // The handler is attached before the first warehouse is selected, so if that selection
            // raises ComboChange, the first load takes the same path as a user change.
            txtWarehouse_Id.ComboChange += new ComboChangedEventHandler(txtWarehouse_Id_ComboChange);
            // With no warehouses, nothing is selected and the combo stays empty.
            if (DataObject.DataSet.Tables["DM_WAREHOUSE"].Rows.Count > 0)
            {
                txtWarehouse_Id.ComboBox.SelectedIndex = 0;
            }

        }
        #endregion

        #region Methods

        /// <summary>
        /// Re-entrancy flag. When it is false, the next ComboChange was caused by the code
        /// reverting the selection, so it must only reset the flag and not reload.
        /// </summary>
        private bool ComboFire = true;

        private void txtWarehouse_Id_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (ComboFire)
                {
                    // Example: warehouse A is loaded with unsaved edits and the user picks B. The
                    // loop finds A's item by Id, clears ComboFire and reselects A. The change
                    // raised by that reselection then lands in the else branch and restores the
                    // flag. If no item matches, the flag stays true and nothing is reselected.
                    if (CheckChanged() == ChangedStatus.StoreDataChanged)
                    {
                        foreach (object o in txtWarehouse_Id.ComboBox.Properties.Items)
                        {
                            if (((ItemCombobox)o).Id == mWarehouse_Balance_Actual.WarehouseID)
                            {
                                ComboFire = false;
                                txtWarehouse_Id.ComboBox.SelectedItem = o;
                                break;
                            }

                        }
                        return;
                    }

                    // SetParameter must come before LoadData so that the fetch uses the newly
                    // selected warehouse together with the current date.
                    string warehouse = ((ItemCombobox)txtWarehouse_Id.ComboBox.SelectedItem).Id;
                    ((Warehouse_Balance_Actual)DataObject).SetParameter(warehouse,
                        (DateTime)txtDate.DateTime.EditValue);
                    this.DataObject.LoadData();

                }
                else
                {
                    ComboFire = true;
                }

            }
            catch (GARRERIAException ex)
            {
                // Resets the flag so that a failure during a revert does not cause the next real
                // change to be ignored. Only GARRERIAException is caught here; other exception
                // types leave this method.
                ComboFire = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);

            }

        }



        /// <summary>
        /// Only creates the data object and caches its typed reference. Rows are fetched later by
        /// DataObject.LoadData, after SetParameter has supplied a warehouse and a date.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Warehouse_Balance_Actual(GARRERIAMain);

            mWarehouse_Balance_Actual = (Warehouse_Balance_Actual)DataObject;
        }

        public override void BindGrid()
        {
            // Each cast unboxes a system variable and needs the stored value to be an Int32,
            // otherwise it throws InvalidCastException. AMOUNT_EXTRA uses the DECIMAL_AMOUNT_ORIG
            // precision, not DECIMAL_AMOUNT.
            int decimalQty = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalPrice = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimalAmount = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountorig = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), false);

            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            // The warehouse column shows only the name from DM_WAREHOUSE while storing
            // WAREHOUSE_ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("WAREHOUSE_ID"), this.DataObject.DataSet.Tables["DM_WAREHOUSE"],
                "WAREHOUSE_NAME", "WAREHOUSE_ID", ComboComType.NameOnly, false);
            // JOB_ID, ITEM_SOURCE_ID and ITEM_ID become lookup text columns, which
            // GridValidatingCell and GridTextBoxLookup resolve against their catalogs.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("JOB_ID"));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_SOURCE_ID"));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_NAME"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCOUNT_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_ID_EXTRA"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), decimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_EXTRA"), decimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), decimalPrice);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), decimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_EXTRA"), decimalAmountorig);
            grid.SetTextColumn(DataObject.GetFieldInfo("LOT_NO"), true);
            grid.SetDateColumn(DataObject.GetFieldInfo("RECEIVE_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("MANU_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("EXPIRE_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            // Columns are configured before BindData, and summaries are recalculated afterwards so
            // that footer totals reflect the loaded rows.
            grid.BindData();

            grid.ViewGrid.UpdateSummary();


        }
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            // A VisibleIndex of -1 hides a DevExpress column. With two different currencies,
            // AMOUNT_EXTRA is placed right after AMOUNT; for example, AMOUNT at 7 puts it at 8.
            // With a single currency it is hidden.
            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
            }
            else
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
            }
            // In multi-organization mode, ORGANIZATION_ID moves to the first position and is
            // editable only when the user's OrganizationID is empty. Otherwise the column is
            // hidden.
            if (GARRERIAMain.IsMultiOrganization)
            {
                grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = 0;
                if (GARRERIAMain.UserInfo.OrganizationID!=string.Empty)
                {
                    grid.ViewGrid.Columns["ORGANIZATION_ID"].OptionsColumn.AllowEdit = false;
                }
                else
                {
                    grid.ViewGrid.Columns["ORGANIZATION_ID"].OptionsColumn.AllowEdit =true;
                }
                
            }
            else
            {
                grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = -1;
            }
            // Units and item name are read-only because the item lookup fills them. The warehouse
            // column is read-only because it comes from the combo selection.
            grid.ViewGrid.Columns["UNIT_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["UNIT_ID_EXTRA"].OptionsColumn.AllowEdit = false;

            grid.ViewGrid.Columns["ITEM_NAME"].OptionsColumn.AllowEdit = false;

            grid.ViewGrid.Columns["WAREHOUSE_ID"].OptionsColumn.AllowEdit = false;


        }

        /// <summary>
        /// Both overrides turn a catalog table name into a list or edit-detail form type through
        /// GetTypeDicAcc.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {

            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);

        }
        /// <summary>
        /// The footer text is set to empty for every focused cell.
        /// </summary>
        public override void SetTextFooter()
        {
            string strColume = this.grid.CurrentColumnName.ToUpper();
            string strValue = grid.CurrentCellValue.ToString();

            grid.SetTextFooter(string.Empty);


        }

        /// <summary>
        /// Handles values typed into lookup text columns. The value is committed to the row, then
        /// either resolved against its catalog or passed on for recalculation, depending on the
        /// column.
        /// </summary>
        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit baseedit = gridview.ActiveEditor;

                bool hasLookupTag = false;
                try
                {
                    // Tag marks lookup columns. If Tag is null or not a bool, the cast throws and
                    // is swallowed, leaving the flag false so that the cell is not processed.
                    hasLookupTag = (bool)baseedit.Tag;
                }
                catch (Exception) { }
                // Processing needs a plain TextEdit, excluding LookUpEdit, which is itself a
                // TextEdit subtype. The editor must also be tagged as a lookup, with a focused
                // column and a non-negative row handle; DevExpress uses negative handles for rows
                // that are not data rows.
                if ((!((gridview.ActiveEditor as LookUpEdit) != null))
                    && (gridview.ActiveEditor as TextEdit) != null
                    && baseedit != null && baseedit.Tag != null
                    && hasLookupTag
                    && (gridview.FocusedColumn != null)
                    && (gridview.FocusedRowHandle >= 0))
                {
                    GridColumn gridcolumn = gridview.FocusedColumn;
                    int nrow = gridview.FocusedRowHandle;

                    // The value is written, and both the binding and the data object end their
                    // edit before the lookup, so that the lookup and DataChanged see the committed
                    // value.
                    this.Grid.SetValue(nrow, gridcolumn.FieldName, e.Value);
                    this.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                    this.DataObject.EndEdit();

                    switch (gridcolumn.FieldName.ToUpper())
                    {

                        case "ITEM_ID":

                            // The filter "1=1" matches every catalog row. The arrays pair up by
                            // position: ITEM_NAME gets item_name, unit_id gets unit_id,
                            // unit_id_extra gets unit_id_extra, and account_id gets
                            // account_id_cost from dm_item.
                            ProcessGridColumn(this.Grid,
                                baseedit,
                                "dm_item",
                                "1=1", nrow, gridcolumn,
                                new string[] { "ITEM_NAME", "unit_id", "unit_id_extra", "account_id" },
                                new string[] { "item_name", "unit_id", "unit_id_extra", "account_id_cost" });
                            // Hands the editor's value back as the validated value, so any change
                            // the lookup made to the code is kept.
                            e.Value = baseedit.EditValue;

                            break;

                        case "ORGANIZATION_ID":


                            // The organization, item source and job lookups resolve only the code
                            // itself; the null arrays copy no other fields.
                            ProcessGridColumn(this.Grid,
                                baseedit,
                                "DM_ORGANIZATION",
                                "1=1", nrow, gridcolumn,
                                null,
                                null);
                            e.Value = baseedit.EditValue;
                            break;
                        case "ITEM_SOURCE_ID":


                            ProcessGridColumn(this.Grid,
                                baseedit,
                                "DM_ITEM_SOURCE",
                                "1=1", nrow, gridcolumn,
                                null,
                                null);
                            e.Value = baseedit.EditValue;
                            break;
                        case "JOB_ID":


                            ProcessGridColumn(this.Grid,
                                baseedit,
                                "DM_JOB",
                                "1=1", nrow, gridcolumn,
                                null,
                                null);
                            e.Value = baseedit.EditValue;
                            break;

                        case "QUANTITY":
                        case "UNIT_PRICE":
                        // Quantity, price and amount edits skip the lookup. The row and the
                        // upper-cased column name go to the data object's DataChanged.
                        case "AMOUNT":
                            ((Warehouse_Balance_Actual)DataObject).DataChanged(
                                grid.ViewGrid.GetDataRow(nrow),
                                gridcolumn.FieldName.ToUpper());
                            break;

                    }

                }

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }



        /// <summary>
        /// Runs the same catalog lookups as GridValidatingCell but through ProcessLookupColumn.
        /// Table names and field mappings here must stay in step with those in GridValidatingCell.
        /// The ITEM_ID case passes this.Grid, while the other cases pass the gr argument.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                switch (ncol.FieldName.ToUpper())
                {
                    case "ITEM_ID":

                        ProcessLookupColumn(this.Grid,
                                textbox,
                                "dm_item",
                                "1=1",      nrow, ncol,
                                new string[] { "ITEM_NAME", "unit_id", "unit_id_extra", "account_id" },
                                new string[] { "item_name", "unit_id", "unit_id_extra", "account_id_cost" });
                        break;
                    case "ORGANIZATION_ID":


                        ProcessLookupColumn(gr,
                            textbox,
                            "DM_ORGANIZATION",
                            "1=1", nrow, ncol,
                            null,
                            null);
                        break;
                    case "ITEM_SOURCE_ID":
                        ProcessLookupColumn(gr,
                            textbox,
                            "DM_ITEM_SOURCE",
                            "1=1", nrow, ncol,
                            null,
                            null);
                        break;
                    case "JOB_ID":


                        ProcessLookupColumn(gr,
                            textbox,
                            "DM_JOB",
                            "1=1", nrow, ncol,
                            null,
                            null);
                        break;

                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        private void txtDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // Reloads only when the date was actually edited and the field is shown, so
                // tabbing through without a change does not refetch. As with a store change, the
                // reload is skipped while edits are pending.
                if (txtDate.Visible && txtDate.IsChanged)
                {
                    if (CheckChanged() == ChangedStatus.StoreDataChanged)
                    {
                        return;
                    }
                    // Same call order as the combo handler: SetParameter with the selected
                    // warehouse and the new date, then LoadData. When edits are pending, the
                    // changed date stays in the field; it is not reverted the way the warehouse
                    // combo is.
                    string warehouse = ((ItemCombobox)txtWarehouse_Id.ComboBox.SelectedItem).Id;
                    ((Warehouse_Balance_Actual)DataObject).SetParameter(warehouse,
                        (DateTime)txtDate.DateTime.EditValue);
                    this.DataObject.LoadData();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);

            }
            catch (Exception ex)
            {
                // Unlike the combo handler, any exception type is caught here and passed to the
                // exception manager.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}

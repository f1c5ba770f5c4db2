/*
 * Edits a grid of warehouse balance rows for one warehouse at a time, picked in a combo above the
 * grid. The constructor sets up the grid, fills the combo from the DM_WAREHOUSE table and selects
 * the first entry. Each combo change checks for unsaved edits, then reloads the data object for
 * the chosen warehouse. The BindGrid and LayoutGrid overrides set column types and visibility.
 * Cell validation and text-box lookup fill item, organization, source, status, job and grade
 * columns from their dictionary tables.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraBars;
using GARRERIA.AccBusiness.Warehouse;
using GARRERIA.AccUI.Systems;

namespace GARRERIA.AccUI.Warehouse
{
    public partial class FrmWarehouse_Balance : FrmDataEditList
    {
        /// <summary>
        /// Typed copy of DataObject, set in the LoadData override below together with DataObject
        /// itself.
        /// </summary>
        private Warehouse_Balance mWarehouse_Balance;
        /// <summary>
        /// When false, the next ComboChange event is skipped and the flag turns true again; this
        /// stops the handler from reacting to its own revert of the combo.
        /// </summary>
        private bool ComboFire = true;

        /// <summary>
        /// DataObject is used in this body, so it must already be set when the body runs; the
        /// LoadData override below is what creates it.
        /// </summary>
        public FrmWarehouse_Balance(GARRERIAMain ftsmain, bool iscurrentyear)
            : base(ftsmain)
        {
            InitializeComponent();
            ConfigGrid();
            LoadLayout();
            // The combo shows WAREHOUSE_NAME and carries WAREHOUSE_ID as each item's Id, which the
            // ComboChange handler passes to SetParameter.
            txtWarehouse_Id.Set(DataObject.DataSet.Tables["DM_WAREHOUSE"], "WAREHOUSE_NAME", "WAREHOUSE_ID");
            this.ToolBar.EditVisible = BarItemVisibility.Never;
            this.grid.ShowFilterRow();
            this.txtWarehouse_Id.ComboChange += new ComboChangedEventHandler(this.txtWarehouse_Id_ComboChange);
            // With an empty warehouse table no item is selected, so no warehouse parameter is set
            // from the combo here.
            if (DataObject.DataSet.Tables["DM_WAREHOUSE"].Rows.Count > 0)
            {
                txtWarehouse_Id.ComboBox.SelectedIndex = 0;
            }
            // When iscurrentyear is false, no load is made here, so any rows shown come only from
            // a combo change.
            if (iscurrentyear)
            {
                ((Warehouse_Balance)DataObject).IsCurrentYear = iscurrentyear;
                DataObject.LoadData();
            } 
        }

        /// <summary>
        /// Reloads the grid for the newly chosen warehouse unless the user cancels over unsaved
        /// changes. In that case it selects the combo item whose Id equals the data object's
        /// WarehouseID again.
        /// </summary>
        private void txtWarehouse_Id_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                if (ComboFire)
                {

                    // A CanceledChange result means the user kept the pending edits, so the
                    // previous warehouse must stay in both the data object and the combo.
                    if (CheckChanged() == GARRERIA.Base.Forms.ChangedStatus.CanceledChange)
                    {
                        foreach (ItemCombobox i in this.txtWarehouse_Id.ComboBox.Properties.Items)
                        {
                            // If no item matches WarehouseID, the combo keeps the new selection
                            // and ComboFire stays true.
                            if (i.Id == ((Warehouse_Balance)(this.DataObject)).WarehouseID)
                            {
                                // Cleared before SelectedItem is set, so the event raised by this
                                // revert lands in the else branch and does not run CheckChanged a
                                // second time.
                                ComboFire = false;
                                this.txtWarehouse_Id.ComboBox.SelectedItem = i;
                                break;
                            }
                        }
                        return;
                    } 
                    else
                    {
                        // The selected item is cast to ItemCombobox, so every combo item must be
                        // of that type; its Id is the WAREHOUSE_ID given to Set in the
                        // constructor.
                        string camptypeid = ((ItemCombobox)this.txtWarehouse_Id.ComboBox.SelectedItem).Id;
                        ((Warehouse_Balance)this.DataObject).SetParameter(camptypeid);
                        this.DataObject.LoadData();
                    }
                }
                else
                {
                    ComboFire = true;
                }
            }
            catch (GARRERIAException ex)
            {
                // Reset so that a failure in SetParameter or LoadData cannot leave later changes
                // suppressed.
                ComboFire = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Base Function

        /// <summary>
        /// Only creates the data object and does not read rows; rows come from DataObject.LoadData,
        /// called in the constructor and in the combo handler.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Warehouse_Balance(GARRERIAMain);
            mWarehouse_Balance = (Warehouse_Balance)DataObject;
        }

        /// <summary>
        /// Builds the grid on DataObject's table and sets each field's editor type. Number columns
        /// take their decimal places from system variables, for example DECIMAL_QTY for QUANTITY
        /// and QUANTITY_EXTRA.
        /// </summary>
        public override void BindGrid()
        {
            // Each cast is a direct unboxing to int, so a system variable stored as any other type
            // throws here.
            int qtydecimalplace = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int pricedecimalplace = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int amountdecimalplace = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int amountorigdecimalplace = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            // The warehouse column shows names from DM_WAREHOUSE while the row stores the id.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("WAREHOUSE_ID"), DataObject.DataSet.Tables["DM_WAREHOUSE"], "WAREHOUSE_NAME", "WAREHOUSE_ID", ComboComType.NameOnly,false);

            grid.SetLookupTextColumn(DataObject.GetFieldInfo("JOB_ID"));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_SOURCE_ID"));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_STATUS_ID"));

            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_NAME"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCOUNT_ID"), false);

            // UNIT_ID_ACTUAL is a name combo over DM_UNIT, while UNIT_ID and UNIT_ID_EXTRA stay
            // plain text and are filled by the item lookup.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("UNIT_ID_ACTUAL"), DataObject.DataSet.Tables["DM_UNIT"], "UNIT_NAME", "UNIT_ID", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_ID_EXTRA"), false);

            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), qtydecimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_EXTRA"), qtydecimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), pricedecimalplace);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), amountdecimalplace);
            // AMOUNT_EXTRA takes its decimal places from TPSTEXTRA rather than from a DECIMAL_
            // system variable.
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_EXTRA"), this.GARRERIAMain.TPSTEXTRA);

            grid.SetTextColumn(DataObject.GetFieldInfo("LOT_NO"),true);
            
            grid.SetDateColumn(DataObject.GetFieldInfo("RECEIVE_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("MANU_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("EXPIRE_DATE"));

            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            // Item size columns always show three decimals, whatever the system settings are.
            Grid.SetNumberColumn(DataObject.GetFieldInfo("ITEM_HEIGHT"), 3);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("ITEM_WIDTH"), 3);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("ITEM_DEPTH"), 3);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("ITEM_SIZE"), 3);

            Grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_LOCATION"),false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_SERI_NO"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_SERI_NO1"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_SERI_NO2"), true);
            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_GRADE_ID"));
            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_GRADE1_ID"));
            Grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"),false);

            // Summaries are refreshed after binding so footer totals match the freshly bound rows.
            grid.BindData();
            (grid.ViewGrid as GridView).UpdateSummary();
        }

        /// <summary>
        /// Runs after the base layout and overrides it for currency and organization columns. It
        /// then makes UNIT_ID, UNIT_ID_EXTRA, ITEM_NAME and WAREHOUSE_ID read-only, since the item
        /// lookup or the warehouse combo fills them.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // AMOUNT_EXTRA is moved right after AMOUNT when there are two distinct currencies:
            // with AMOUNT at index 5 it goes to 6. With a single currency, index -1 hides it.
            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
            {
                ((GridView)grid.ViewGrid).Columns["AMOUNT_EXTRA"].VisibleIndex = ((GridView)grid.ViewGrid).Columns["AMOUNT"].VisibleIndex + 1;
            }
            else
            {
                ((GridView)grid.ViewGrid).Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
            }

            // With several organizations, ORGANIZATION_ID becomes the first column. Users tied to
            // one organization cannot edit it, and users with an empty OrganizationID can.
            if (this.GARRERIAMain.IsMultiOrganization)
            {
                ((GridView)grid.ViewGrid).Columns["ORGANIZATION_ID"].VisibleIndex = 0;
                if (this.GARRERIAMain.UserInfo.OrganizationID != string.Empty) 
                {
                    ((GridView)grid.ViewGrid).Columns["ORGANIZATION_ID"].OptionsColumn.AllowEdit = false;
                }
                else
                {
                    ((GridView)grid.ViewGrid).Columns["ORGANIZATION_ID"].OptionsColumn.AllowEdit = true;
                }
            }
            else
            {
                ((GridView)grid.ViewGrid).Columns["ORGANIZATION_ID"].VisibleIndex = -1;
            }

            ((GridView)grid.ViewGrid).Columns["UNIT_ID"].OptionsColumn.AllowEdit = false;
            ((GridView)grid.ViewGrid).Columns["UNIT_ID_EXTRA"].OptionsColumn.AllowEdit = false;
            ((GridView)grid.ViewGrid).Columns["ITEM_NAME"].OptionsColumn.AllowEdit = false;
            ((GridView)grid.ViewGrid).Columns["WAREHOUSE_ID"].OptionsColumn.AllowEdit = false;

        }

        #endregion

        #region Ovveride Methods

        /// <summary>
        /// Returns the dictionary list form type for a table name; both overrides leave the choice
        /// to GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        public override void SetTextFooter()
        {
            string CurrentColumn = grid.CurrentColumnName.ToUpper();
            string s = string.Empty;

            string cellValue = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(s);
        }

        /// <summary>
        /// Commits an edited cell and runs the column's lookup or recalculation. This runs only for
        /// plain text editors whose Tag is true, on a focused data row.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit activeEditor = gridview.ActiveEditor;
                bool isUpper = false;
                // A null or non-bool Tag makes the cast throw; the exception is swallowed and
                // isUpper stays false, so the cell is not processed.
                try
                {
                    isUpper = (bool)activeEditor.Tag;
                }
                catch (Exception ex) { }

                // Negative row handles are DevExpress group and new-item rows; they are excluded,
                // so only real data rows are written.
                if (!(gridview.ActiveEditor is LookUpEdit)
                    && gridview.ActiveEditor is TextEdit
                    && activeEditor != null
                    && activeEditor.Tag != null
                    && isUpper == true
                    && gridview.FocusedColumn != null
                    && gridview.FocusedRowHandle >= 0)
                {
                    GridColumn col = gridview.FocusedColumn;
                    int row = gridview.FocusedRowHandle;
                    // The value is written and both edits are ended before any lookup, so
                    // ProcessGridColumn and DataChanged see the new value in the data row.
                    base.Grid.SetValue(row, col.FieldName, e.Value);

                    this.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                    DataObject.EndEdit();
                    switch (col.FieldName.ToUpper())
                    {
                        case "ITEM_ID":
                            // Filter 1=1 puts no limit on dm_item. The arrays map grid columns to
                            // item fields in order: ITEM_NAME from item_name, unit_id_actual and
                            // unit_id both from unit_id, unit_id_extra from unit_id_extra, and
                            // account_id from account_id_cost.
                            ProcessGridColumn(base.Grid, activeEditor, "dm_item", "1=1", row,
                                col, new string[] { "ITEM_NAME", "unit_id_actual", "unit_id", "unit_id_extra", "account_id" },
                                new string[] { "item_name", "unit_id", "unit_id", "unit_id_extra", "account_id_cost" });
                            // The validated value is taken back from the editor, so whatever the
                            // lookup left there is what the cell keeps.
                            e.Value = activeEditor.EditValue;
                            break;
                        case "ORGANIZATION_ID":
                            ProcessGridColumn(base.Grid, activeEditor, "DM_ORGANIZATION", "1=1", row,
                               col);
                            e.Value = activeEditor.EditValue;
                            break;
                        case "ITEM_SOURCE_ID":
                            ProcessGridColumn(base.Grid, activeEditor, "DM_ITEM_SOURCE", "1=1", row,
                               col);
                            e.Value = activeEditor.EditValue;
                            break;
                        case "ITEM_STATUS_ID":
                            ProcessGridColumn(base.Grid, activeEditor, "DM_ITEM_STATUS", "1=1", row,
                               col);
                            e.Value = activeEditor.EditValue;
                            break;
                        case "JOB_ID":
                            ProcessGridColumn(base.Grid, activeEditor, "DM_JOB", "1=1", row,
                               col);
                            e.Value = activeEditor.EditValue;
                            break;
                        case "ITEM_GRADE_ID":
                        case "ITEM_GRADE1_ID":
                            ProcessGridColumn(base.Grid, activeEditor, "DM_ITEM_GRADE", "1=1", row,
                               col);
                            e.Value = activeEditor.EditValue;
                            break;
                        // These columns use no dictionary lookup; the edited row and the
                        // upper-cased field name go to the data object's DataChanged.
                        case "QUANTITY":
                        case "UNIT_PRICE":
                        case "AMOUNT":
                            ((Warehouse_Balance)DataObject).DataChanged(this.grid.ViewGrid.GetDataRow(row), col.FieldName.ToUpper());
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
        /// Handles the lookup started from a cell's text box, using the same tables and, for
        /// ITEM_ID, the same column mapping as GridValidatingCell; a change to one mapping should
        /// be made in both methods.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                switch (ncol.FieldName.ToUpper())
                {
                    case "ITEM_ID":
                        // The ITEM_ID lookup works on base.Grid, while the other cases use the gr
                        // argument.
                        ProcessLookupColumn(base.Grid, textbox, "dm_item", "1=1", nrow, ncol,
                            new string[] { "ITEM_NAME", "unit_id_actual", "unit_id", "unit_id_extra", "account_id" },
                            new string[] { "item_name", "unit_id", "unit_id", "unit_id_extra", "account_id_cost" });
                        break;
                    case "ORGANIZATION_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ORGANIZATION", "1=1", nrow, ncol);
                        break;
                    case "ITEM_SOURCE_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_SOURCE", "1=1", nrow, ncol);
                        break; 
                    case "ITEM_STATUS_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_STATUS", "1=1", nrow, ncol);
                        break;
                    case "JOB_ID":
                        ProcessLookupColumn(gr, textbox, "DM_JOB", "1=1", nrow, ncol);
                        break;
                    case "ITEM_GRADE_ID": 
                    case "ITEM_GRADE1_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_GRADE", "1=1", nrow, ncol);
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
    }
}

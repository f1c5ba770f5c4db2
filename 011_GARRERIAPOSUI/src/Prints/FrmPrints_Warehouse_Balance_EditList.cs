/*
 * Shows an editable grid of print-item balances per warehouse, filtered by the warehouse chosen in
 * cboWarehouseId. The constructor fills the combo from DM_WAREHOUSE, hooks its change event, and
 * then selects the first warehouse. This means DataObject and its DataSet must already exist when
 * the constructor runs. When the user picks another warehouse while edits are unsaved, the handler
 * puts the old selection back and uses the ComboFire flag to ignore the change event that this
 * causes. Cell validation writes the typed value into the row first. It then resolves lookup
 * columns, and for the serial columns it fills SERI_END and QUANTITY, using BATCH_QUANTITY from
 * DM_PRINTS.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Prints;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.POSUI.Prints
{
    public class FrmPrints_Warehouse_Balance_EditList : FrmDataEditList
    {
        Prints_Warehouse_Balance mPrints_Warehouse_Balance;
        /// <summary>
        /// When false, the next ComboChange is ignored and the flag is reset to true; it absorbs
        /// the event raised by the handler's own revert of the selection.
        /// </summary>
        bool ComboFire = true;

        #region Constructors
        public FrmPrints_Warehouse_Balance_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
		{
            InitializeComponent();
            this.ConfigGrid();
            this.LoadLayout();
            this.cboWarehouseId.Set(this.DataObject.DataSet.Tables["DM_WAREHOUSE"], "WAREHOUSE_NAME", "WAREHOUSE_ID");
            this.ToolBar.EditVisible = BarItemVisibility.Never;
            this.grid.ShowFilterRow();
            // The handler is attached before the first item is selected below, so that selection,
            // if it raises ComboChange, loads the first warehouse's data.
            this.cboWarehouseId.ComboChange += new ComboChangedEventHandler(this.txtWarehouse_Id_ComboChange);
            // With no warehouses the combo stays empty and no data is loaded.
            if (this.DataObject.DataSet.Tables["DM_WAREHOUSE"].Rows.Count > 0)
            {
                this.cboWarehouseId.ComboBox.SelectedIndex = 0;
            }
        }
		#endregion

        private void txtWarehouse_Id_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (ComboFire)
                {
                    // With unsaved changes the switch is refused: the combo is set back to the
                    // warehouse the data object currently holds. If no item matches that id,
                    // ComboFire stays true and the combo keeps the new selection, while the grid
                    // still shows the old data.
                    if (this.CheckChanged() == ChangedStatus.RecordChanged)
                    {
                        foreach (ItemCombobox item in this.cboWarehouseId.ComboBox.Properties.Items)
                        {
                            if (item.Id == ((Prints_Warehouse_Balance)DataObject).WarehouseID)
                            {
                                ComboFire = false;
                                this.cboWarehouseId.ComboBox.SelectedItem = item;
                                break;
                            }
                        }
                        // Returns without loading, so the grid keeps the previous warehouse's
                        // records and the pending edits.
                        return;
                    }

                    // SetParameter must come before LoadData so the reload uses the newly chosen
                    // warehouse id.
                    string warehouse_id = ((ItemCombobox)this.cboWarehouseId.ComboBox.SelectedItem).Id;
                    ((Prints_Warehouse_Balance)this.DataObject).SetParameter(warehouse_id);
                    this.DataObject.LoadData();
                }
                else
                {
                    // This is the event caused by the revert above; it is skipped and the flag is
                    // re-armed for the next user change.
                    ComboFire = true;
                }
            }
            catch (GARRERIAException ex)
            {
                // Re-arms the flag so that an exception cannot leave the next genuine user change
                // swallowed.
                ComboFire = true;
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void LoadData()
        {
            // Only creates the data object and keeps a typed reference in
            // mPrints_Warehouse_Balance; rows are loaded later, when a warehouse is set through
            // SetParameter.
            this.DataObject = new Prints_Warehouse_Balance(this.GARRERIAMain);
            this.mPrints_Warehouse_Balance = (Prints_Warehouse_Balance)this.DataObject;
        }

        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            this.grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
            // The four lookup columns set here are the same four that GridTextBoxLookup and
            // GridValidatingCell resolve.
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo("WAREHOUSE_ID"));
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"));
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"));
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo("PRINTS_ID"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("SERIE_NO"), false);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), 0);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("SERI_START"), 0);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("SERI_END"), 0);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), 0);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), 0);
            this.grid.SetDateColumn(DataObject.GetFieldInfo("RECEIVE_DATE"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("RECEIVE_TRAN_NO"), false);
            this.grid.BindData();
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                switch (ncol.FieldName.ToUpper())
                {
                    case "PRINTS_ID":
                        // The always-true condition "1=1" means the lookup list is not narrowed.
                        this.ProcessLookupColumn(gr, textbox, "DM_PRINTS", "1=1", nrow, ncol);
                        break;
                    
                    case "WAREHOUSE_ID":
                        this.ProcessLookupColumn(gr, textbox, "DM_WAREHOUSE", "1=1", nrow, ncol);
                        break;
                    
                    case "ORGANIZATION_ID":
                        this.ProcessLookupColumn(gr, textbox, "DM_ORGANIZATION", "1=1", nrow, ncol);
                        break;
                    
                    case "EMPLOYEE_ID":
                        this.ProcessLookupColumn(gr, textbox, "HR_EMPLOYEE_INFO", "1=1", nrow, ncol);
                        break;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;
                bool editorTag;
                try
                {
                    editorTag = (bool)edit.Tag;
                }
                catch (Exception)
                {
                }
                // Negative handles, such as the new-item row or group rows, are skipped.
                if (gridview.FocusedRowHandle >= 0)
                {
                    GridColumn gridcol = gridview.FocusedColumn;
                    int row = gridview.FocusedRowHandle;
                    // The value is written to the DataRow and both edit layers are committed
                    // before the switch, so Serie_Changed and the SERI_END case read the new value
                    // from the row rather than the old one.
                    base.Grid.SetValue(row, gridcol.FieldName, e.Value);
                    this.BindingContext[this.DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    this.DataObject.EndEdit();
                    switch (gridcol.FieldName.ToUpper())
                    {
                        case "PRINTS_ID":
                            this.ProcessGridColumn(grid, edit, "DM_PRINTS", "1=1", row, gridcol);
                            // After resolving, the editor's value replaces e.Value, so the grid
                            // keeps the resolved value.
                            e.Value = edit.EditValue;
                            break;
                            
                        case "WAREHOUSE_ID":
                            this.ProcessLookupColumn(grid, edit, "DM_WAREHOUSE", "1=1", row, gridcol);
                            e.Value = edit.EditValue;
                            break;
                            
                        case "ORGANIZATION_ID":
                            this.ProcessLookupColumn(grid, edit, "DM_ORGANIZATION", "1=1", row, gridcol);
                            e.Value = edit.EditValue;
                            break;

                        case "EMPLOYEE_ID":
                            this.ProcessLookupColumn(grid, edit, "HR_EMPLOYEE_INFO", "1=1", row, gridcol);
                            e.Value = edit.EditValue;
                            break;

                        case "SERI_START":
                            this.Serie_Changed(this.Grid.ViewGrid.GetFocusedDataRow());
                            break;
                        
                        case "SERI_END":
                            // With no start serial, the quantity is left unchanged.
                            if (Convert.IsDBNull(this.Grid.ViewGrid.GetFocusedDataRow()["SERI_START"]))
                            {
                                break;
                            }
                            int SERI_START = Convert.ToInt32(this.Grid.ViewGrid.GetFocusedDataRow()["SERI_START"]);
                            int SERI_END = Convert.ToInt32(this.Grid.ViewGrid.GetFocusedDataRow()["SERI_END"]);
                            (this.Grid.ViewGrid.GetFocusedDataRow()["QUANTITY"]) = SERI_END - SERI_START + 1;
                            break;
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Derives the end serial and quantity from a new start serial. Example: start 1001 with a
        /// BATCH_QUANTITY of 50 gives end 1050 and quantity 50. If the print item is not found,
        /// SERI_END in the row is left as it is, and quantity is set to 0 for any positive start.
        /// </summary>
        public void Serie_Changed(DataRow row)
        {
            int SERI_START = Convert.ToInt32(row["SERI_START"]);
            int SERI_END = 0;

            // Rows.Find needs a primary key on DM_PRINTS and throws MissingPrimaryKeyException
            // without one.
            DataRow printrow = this.DataObject.DataSet.Tables["DM_PRINTS"].Rows.Find(row["PRINTS_ID"]);
            if (printrow != null)
            {

                SERI_END = SERI_START + Convert.ToInt32(printrow["BATCH_QUANTITY"]) - 1;
                row["SERI_END"] = SERI_END;

            }
            // Quantity is filled only when the computed end is strictly greater than the start;
            // otherwise it is set to 0.
            if (SERI_END > SERI_START)
            {
                row["QUANTITY"] = SERI_END - SERI_START + 1;
            }
            else
            {
                row["QUANTITY"] = 0;
            }
        }

        /// <summary>
        /// Resolves the list form type for a lookup table through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type for a lookup table through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override void SetTextFooter()
        {
            string columnName = this.grid.CurrentColumnName.ToUpper();
            string columnValue = this.grid.CurrentCellValue.ToString();
            // The footer is always cleared, whatever column or value is current.
            this.grid.SetTextFooter(string.Empty);
        }
        

        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        private GARRERIASingleComboCom cboWarehouseId;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cboWarehouseId = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(752, 203);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cboWarehouseId);
            this.groupBox.Location = new System.Drawing.Point(0, 229);
            this.groupBox.Size = new System.Drawing.Size(752, 40);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 203);
            // 
            // cboWarehouseId
            // 
            this.cboWarehouseId.BackColor = System.Drawing.Color.Transparent;
            this.cboWarehouseId.HelpText = "";
            this.cboWarehouseId.LabelText = "Kho :";
            this.cboWarehouseId.Location = new System.Drawing.Point(23, 8);
            this.cboWarehouseId.Name = "cboWarehouseId";
            this.cboWarehouseId.Size = new System.Drawing.Size(230, 20);
            this.cboWarehouseId.TabIndex = 0;
            this.cboWarehouseId.Text = "Kho :";
            // 
            // FrmPrints_Warehouse_Balance_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 269);
            this.Name = "FrmPrints_Warehouse_Balance_EditList";
            this.Text = "FrmPrints_Warehouse_Balance_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

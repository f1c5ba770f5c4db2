/*
 * Shows and edits the opening balance of printed items held in one warehouse. The warehouse combo
 * picks the warehouse, and WarehouseIdChange passes its id to the Prints_Warehouse_Balance
 * business object and reloads the rows. BindGrid lays out the grid over that object's table.
 * GridTextBoxLookup handles lookup picks and GridValidatingCell handles typed edits: both fill
 * lookup columns and let the business object recompute dependent fields after a print, serial or
 * quantity/price change. The form body relies on DataObject already existing before the
 * constructor runs, because the combo setup reads its DataSet.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;
using GARRERIA.AccBusiness;	
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;

namespace GARRERIA.AccUI.Prints
{
	public class FrmPrints_Warehouse_Balance_EditList : FrmDataEditList
	{
		/// <summary>
		/// The same object as DataObject, typed, so the business calls Prints_Changed and
		/// Serie_Changed need no cast; LoadData assigns it.
		/// </summary>
		private GARRERIA.AccBusiness.Prints.Prints_Warehouse_Balance mPrints_Warehouse_Balance;
		/// <summary>
		/// Holds the warehouse whose balance is shown; every change of it reloads the grid data.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIAComboCom cboWarehouseId;
		/// <summary>
		/// Designer container; Dispose releases it when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

        public FrmPrints_Warehouse_Balance_EditList(GARRERIAMain ftsmain) : base(ftsmain)
		{
			InitializeComponent();
            // Fills the combo from the DM_WAREHOUSE table in the business DataSet, keyed by
            // WAREHOUSE_ID and showing only WAREHOUSE_NAME.
            cboWarehouseId.Set(this.GARRERIAMain, "DM_WAREHOUSE", this.DataObject.DataSet, "WAREHOUSE_ID", "WAREHOUSE_NAME", ComboComType.NameOnly, false);
            // Selects the first warehouse only when the list has rows, so an empty table leaves
            // the combo unselected.
            if (this.DataObject.DataSet.Tables["DM_WAREHOUSE"].Rows.Count > 0)
            {
                cboWarehouseId.ComboBox.ItemIndex = 0;
            }

            this.ConfigGrid();
			this.LoadLayout();
			// Hides the toolbar's Edit button, as cells are edited in place in the grid.
			this.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.grid.ShowFilterRow();
            // Runs last, once the grid is configured, to load the rows for the preselected
            // warehouse.
            this.WarehouseIdChange();
		}

		public override void LoadData()
		{
			// Creates a fresh business object and then keeps the typed reference in step with
			// DataObject.
			this.DataObject = new GARRERIA.AccBusiness.Prints.Prints_Warehouse_Balance(this.GARRERIAMain);
            mPrints_Warehouse_Balance = (GARRERIA.AccBusiness.Prints.Prints_Warehouse_Balance)this.DataObject;
		}

		public override void BindGrid()
		{
			// Builds the grid over the business table; each Set*Column call below must run before
			// BindData attaches the rows.
			grid.CreateGrid(DataObject.DataSet,DataObject.DataTable,DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("WAREHOUSE_ID"), true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("PRINTS_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BATCH_NO"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_SERIE"), true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SERI_QUANTITY"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BATCH_QUANTITY"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SERI_START"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SERI_END"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("RECEIPT_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("RECEIPT_TRAN_NO"),false);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo("UNIT_ID"), true);

            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"), false);
            this.Grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE_END"));
			grid.BindData();
		}

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                switch (ncol.FieldName.ToUpper())
                {
                    case "PRINTS_ID":
                        this.ProcessLookupColumn(gr, textbox, "DM_PRINTS", "1=1", nrow, ncol, new string[] { "UNIT_ID", "PRINTS_NAME" }, new string[] { "UNIT_ID", "PRINTS_NAME" });
                        // After the lookup copies UNIT_ID and PRINTS_NAME from DM_PRINTS into the
                        // row, the business object is told the print changed so it can update
                        // dependent fields.
                        mPrints_Warehouse_Balance.Prints_Changed(gr.ViewGrid.GetDataRow(nrow));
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
                    case "UNIT_ID":
                        this.ProcessLookupColumn(gr, textbox, "DM_UNIT", "1=1", nrow, ncol);
                        break;
                    case "ITEM_ID":
                        this.ProcessLookupColumn(gr, textbox, "DM_ITEM", "1=1", nrow, ncol);
                        break;

                }
            }
            catch (Exception ex)
            {
                // Any failure during a lookup goes to the shared exception manager instead of
                // reaching the grid.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

		public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				DevExpress.XtraEditors.BaseEdit textbox = gridview.ActiveEditor;

				// Defaults to false when the editor's Tag is null or not a bool, because the
				// failed cast is caught and ignored.
				bool boychange = false;
				try
				{
					boychange = (bool)textbox.Tag;
				}
				catch (Exception ex) { ex.GetType(); }

				// Negative handles are grid rows that are not data rows, such as the filter row,
				// so no value is written for them.
				if (gridview.FocusedRowHandle >= 0)
				{
					DevExpress.XtraGrid.Columns.GridColumn fieldname = gridview.FocusedColumn;
					int row = gridview.FocusedRowHandle;

					// Writes the typed value into the row and ends both edits first, so the
					// business calls below read the new value instead of the old one.
					this.Grid.SetValue(row, fieldname.FieldName, e.Value);
					this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
					this.DataObject.EndEdit();

                    switch (fieldname.FieldName.ToUpper())
                    {
                        case "PRINTS_ID":
                            this.ProcessGridColumn(this.grid, textbox, "DM_PRINTS", "1=1", row, fieldname, new string[] { "UNIT_ID", "PRINTS_NAME" }, new string[] { "UNIT_ID", "PRINTS_NAME" });
                            // Hands the value resolved by the lookup back to the grid as the
                            // validated value.
                            e.Value = textbox.EditValue;
                            mPrints_Warehouse_Balance.Prints_Changed(gridview.GetDataRow(row));
                            break;
                        case "WAREHOUSE_ID":
                            this.ProcessLookupColumn(this.grid, textbox, "DM_WAREHOUSE", "1=1", row, fieldname);
                            e.Value = textbox.EditValue;
                            break;
                        case "ORGANIZATION_ID":
                            this.ProcessLookupColumn(this.grid, textbox, "DM_ORGANIZATION", "1=1", row, fieldname);
                            e.Value = textbox.EditValue;
                            break;
                        case "EMPLOYEE_ID":
                            this.ProcessLookupColumn(this.grid, textbox, "HR_EMPLOYEE_INFO", "1=1", row, fieldname);
                            e.Value = textbox.EditValue;
                            break;
                        case "UNIT_ID":
                            this.ProcessLookupColumn(this.grid, textbox, "DM_UNIT", "1=1", row, fieldname);
                            e.Value = textbox.EditValue;
                            break;
                        case "SERI_START":
                            // A change to either end of the serial range lets the business object
                            // recompute the row.
                            mPrints_Warehouse_Balance.Serie_Changed(gridview.GetDataRow(row));
                            break;
                        case "SERI_END":
                            mPrints_Warehouse_Balance.Serie_Changed(gridview.GetDataRow(row));
                            break;
                        case "QUANTITY":
                        case "UNIT_PRICE":
                            ((GARRERIA.AccBusiness.Prints.Prints_Warehouse_Balance)this.DataObject).DataChanged(this.grid.ViewGrid.GetDataRow(row), fieldname.FieldName.ToUpper());
                            break;
                        case "ITEM_ID":
                            this.ProcessLookupColumn(this.grid, textbox, "DM_ITEM", "1=1", row, fieldname);
                            e.Value = textbox.EditValue;
                            break;
                    }
				}
			}
			catch (GARRERIAException ex)
			{
				// Only GARRERIAException is caught here; any other exception leaves the handler.
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Recomputes AMOUNT as QUANTITY times UNIT_PRICE rounded to the DECIMAL_AMOUNT system
		/// setting, e.g. 3 × 1.234 = 3.702 becomes 3.70 with two decimals. Both fields must hold
		/// decimals; a DBNull value makes the cast throw.
		/// </summary>
		public void DataChanged(DataRow row, string fieldname)
		{
			int decimalAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

			if (fieldname == "QUANTITY" || fieldname == "UNIT_PRICE")
			{
				row["AMOUNT"] = Functions.Round((decimal)row["QUANTITY"] * (decimal)row["UNIT_PRICE"], decimalAmount);
			}

			// Commits the row edit so the new AMOUNT is visible to the bindings.
			row.EndEdit();
		}


		public override Type GetFrmDicList(string tablename)
		{
			// Picks the dictionary list form for a lookup table by its name, through GetTypeDic.
			return GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			// Picks the dictionary detail form for a lookup table by its name, through GetTypeDic.
			return GetTypeDic.GetTypeEditDetail(tablename);
		}

		public override void SetTextFooter()
		{
			string fieldname = grid.CurrentColumnName.ToUpper();
			string curenValue = grid.CurrentCellValue.ToString();
			// Whatever the current cell holds, the footer is always set to empty text.
			grid.SetTextFooter(System.String.Empty);
			

		}

		public override void UpdateRecord()
		{
            // Saving relies entirely on the base behaviour.
            base.UpdateRecord();
		}

        /// <summary>
        /// Wired to ComboChange in InitializeComponent, so choosing another warehouse reloads the
        /// grid.
        /// </summary>
        private void cboWarehouseId_ComboChange(object sender, EventArgs e)
        {
            this.WarehouseIdChange();

        }
        private void WarehouseIdChange()
        {
            // Reads the selected id as text; it must be set as the parameter before LoadData so
            // the reload filters by the new warehouse.
            string warehouse_id = cboWarehouseId.ComboBox.EditValue.ToString();
            ((GARRERIA.AccBusiness.Prints.Prints_Warehouse_Balance)this.DataObject).SetParameter(warehouse_id);
            this.DataObject.LoadData();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboWarehouseId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Size = new System.Drawing.Size(752, 257);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.cboWarehouseId);
            this.groupBox.Location = new System.Drawing.Point(0, 353);
            this.groupBox.Size = new System.Drawing.Size(752, 40);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 257);
            // 
            // cboWarehouseId
            // 
            this.cboWarehouseId.BackColor = System.Drawing.Color.Transparent;
            this.cboWarehouseId.HelpText = "";
            this.cboWarehouseId.IsChanged = false;
            this.cboWarehouseId.LabelText = "Kho :";
            this.cboWarehouseId.Location = new System.Drawing.Point(23, 8);
            this.cboWarehouseId.Name = "cboWarehouseId";
            this.cboWarehouseId.Size = new System.Drawing.Size(311, 20);
            this.cboWarehouseId.TabIndex = 0;
            this.cboWarehouseId.Text = "Kho :";
            this.cboWarehouseId.ComboChange += new System.EventHandler(this.cboWarehouseId_ComboChange);
            // 
            // FrmPrints_Warehouse_Balance_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 393);
            this.Name = "FrmPrints_Warehouse_Balance_EditList";
            this.Text = "FrmPrints_Warehouse_Balance_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
	}
}

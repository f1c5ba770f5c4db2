/*
 * A dialog for picking items from a supplied table, built on the shared data-list form. The
 * constructor stores the cost method and the multi-selection flag before BindGrid runs, because
 * BindGrid reads both to choose which columns to show. In multi-select mode the grid becomes
 * editable and a bottom panel appears whose check-all and clear-all buttons set IS_SELECTED on the
 * visible rows. SelectRow either commits edits and closes with OK, or defers to the base
 * single-row selection, which for NTXT is allowed only on the first row.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.ShareBusiness.Acc;

#endregion

namespace GARRERIA.AccUI.Sale
{
    public class FrmSelectItem : FrmDataList
    {
        /// <summary>
        /// Compared with the CostMethod constants, both to choose grid columns and to decide
        /// whether only the first row may be picked.
        /// </summary>
        private readonly string mCostMethod = "";
        private bool mIsMultiSelection;
        private GARRERIAButton cmdCheckAll;
        private GARRERIAButton cmdClearAll;
        private System.ComponentModel.IContainer components;

        public FrmSelectItem(GARRERIAMain ftsmain, DataTable table, string costmethod, bool ismultiselection)
            : base(ftsmain, table)
        {
            // Both fields must be set before BindGrid below, which reads them.
            mCostMethod = costmethod;
            mIsMultiSelection = ismultiselection;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Binding comes before configuring and loading the layout, so those steps work on
            // columns that already exist.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();

            // The form only selects rows, so the toolbar's new, edit, delete and list-edit buttons
            // are hidden.
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            if (mIsMultiSelection)
            {
                grid.ViewGrid.OptionsBehavior.Editable = true;
                // Both columns get index 0, and IS_SELECTED is set last, so the checkbox column
                // comes first and ITEM_ID second.
                grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = 0;
                grid.ViewGrid.Columns["IS_SELECTED"].VisibleIndex = 0;
                palBottom.Enabled = true;
                palBottom.Visible = true;
            }
            else
            {
                palBottom.Enabled = false;
                palBottom.Visible = false;
            }
        }


        public override void LoadData()
        {
            // The data object wraps the form's DataSet; BindGrid reads its table and field info.
            DataObject = new RemainItemData(GARRERIAMain, DataSet);
        }

        public override void BindGrid()
        {
            // Decimal places come from system variables: price, quantity and amount feed the
            // number columns at the end.
            int quantity = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int price = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int priceorig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");

            int amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int amountorig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            grid.CreateGrid(DataSet, DataObject.DataTable, TableName);
            // DDLN and NTXT show the receive date; DDLOT shows lot and expiry instead.
            if (mCostMethod == CostMethod.DDLN || mCostMethod == CostMethod.NTXT)
            {
                grid.SetDateColumn(DataObject.GetFieldInfo("RECEIVE_DATE"));
            }
            if (mCostMethod == CostMethod.DDLOT)
            {
                grid.SetTextColumn(DataObject.GetFieldInfo("LOT_NO"), true);
                grid.SetDateColumn(DataObject.GetFieldInfo("EXPIRED_DATE"));
            }
            if (mCostMethod == CostMethod.DDSERINO)
            {
                // The checkbox column is added only for serial-number items in multi-select mode,
                // matching the editable grid set up in the constructor.
                if (mIsMultiSelection)
                {
                    grid.SetCheckColumn(DataObject.GetFieldInfo("IS_SELECTED"));
                    grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_ID"), true);
                }

                grid.SetDateColumn(DataObject.GetFieldInfo("RECEIVE_DATE"));
                // Dimension columns always use two decimals rather than a system variable.
                grid.SetNumberColumn(DataObject.GetFieldInfo("ITEM_HEIGHT"), 2);
                grid.SetNumberColumn(DataObject.GetFieldInfo("ITEM_WIDTH"), 2);
                grid.SetNumberColumn(DataObject.GetFieldInfo("ITEM_DEPTH"), 2);
                grid.SetNumberColumn(DataObject.GetFieldInfo("ITEM_SIZE"), 2);
                grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_SERI_NO"), true);
                grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_SERI_NO1"), true);
                grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_SERI_NO2"), true);
                grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_LOCATION"), false);
                grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_GRADE_ID"), true);
                grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_GRADE1_ID"), true);
                grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_STATUS_ID"), true);
                grid.SetTextColumn(DataObject.GetFieldInfo("JOB_ID"), true);
            }

            // These three columns are formatted for every cost method.
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), price);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), quantity);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), amount);
            grid.BindData();
        }

        protected override void SelectRow()
        {
            if (mIsMultiSelection)
            {
                // Commits a checkbox edit still in progress, so the last click is stored in
                // IS_SELECTED before the caller reads the table.
                grid.EndEdit();
                DialogResult = DialogResult.OK;
                return;
            }

            if (mCostMethod != CostMethod.NTXT)
            {
                base.SelectRow();
                return;
            }

            // For NTXT only the top row is accepted: with the focus on handle 0 the base selection
            // runs; with the focus on any other row, for example handle 2, an error is shown and
            // the dialog stays open.
            if (grid.ViewGrid.FocusedRowHandle == 0)
            {
                base.SelectRow();
                return;
            }
            GARRERIAMessageBox.ShowErrorMessage("MSG_MUST_SELECT_FIRST_ROW");
        }

        private void cmdCheckAll_Click(object sender, EventArgs e)
        {
            // RowCount counts only visible rows, and GetVisibleRowHandle maps each position to a
            // row handle. Rows hidden by a filter keep their flag, and handles that return no data
            // row are skipped.
            for (int i = 0; i < grid.ViewGrid.RowCount; i++)
            {
                var row = grid.ViewGrid.GetRow(grid.ViewGrid.GetVisibleRowHandle(i));
                if (row != null)
                    ((DataRowView)row).Row["IS_SELECTED"] = 1;
            }
        }

        private void cmdClearAll_Click(object sender, EventArgs e)
        {
            // Mirrors check-all, setting the flag to 0 on the same visible rows.
            for (int i = 0; i < grid.ViewGrid.RowCount; i++)
            {
                var row = grid.ViewGrid.GetRow(grid.ViewGrid.GetVisibleRowHandle(i));
                if (row != null)
                    ((DataRowView)row).Row["IS_SELECTED"] = 0;
            }
        }

        #region for class used
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base form
            // cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdClearAll = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdCheckAll = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(699, 442);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 442);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.cmdClearAll);
            this.palBottom.Controls.Add(this.cmdCheckAll);
            this.palBottom.Location = new System.Drawing.Point(0, 468);
            this.palBottom.Size = new System.Drawing.Size(699, 47);
            // 
            // palRight
            // 
            this.palRight.Size = new System.Drawing.Size(167, 442);
            // 
            // splitRight
            // 
            this.splitRight.Size = new System.Drawing.Size(5, 442);
            // 
            // cmdClearAll
            // 
            this.cmdClearAll.HelpText = "";
            this.cmdClearAll.Location = new System.Drawing.Point(93, 12);
            this.cmdClearAll.Name = "cmdClearAll";
            this.cmdClearAll.Size = new System.Drawing.Size(75, 23);
            this.cmdClearAll.TabIndex = 31;
            this.cmdClearAll.Text = "Bỏ tất";
            this.cmdClearAll.Click += new System.EventHandler(this.cmdClearAll_Click);
            // 
            // cmdCheckAll
            // 
            this.cmdCheckAll.HelpText = "";
            this.cmdCheckAll.Location = new System.Drawing.Point(12, 12);
            this.cmdCheckAll.Name = "cmdCheckAll";
            this.cmdCheckAll.Size = new System.Drawing.Size(75, 23);
            this.cmdCheckAll.TabIndex = 30;
            this.cmdCheckAll.Text = "Chọn tất";
            this.cmdCheckAll.Click += new System.EventHandler(this.cmdCheckAll_Click);
            // 
            // FrmSelectItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 515);
            this.Name = "FrmSelectItem";
            this.Text = "FrmSelectItem";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

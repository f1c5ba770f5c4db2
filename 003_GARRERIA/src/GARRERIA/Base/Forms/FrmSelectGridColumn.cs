/*
 * Shows a dialog that lists grid columns as checkable rows, so the user can pick a subset of
 * columns and set their order. The constructor builds an empty four-column table, binds it to the
 * grid and applies the layout. Rows are added only when LoadData runs again with the table already
 * present, and fields returned by GridBandConfigTable for this form and band are skipped. Columns
 * named in the comma-separated ColSelected start checked with ascending SortOrder. Pressing OK
 * puts the checked rows, ordered by SortOrder, into retRows and closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;


namespace GARRERIA.Base.Forms
{
    public class FrmSelectGridColumn : FrmDataEditList
    {
        DataTable dtGrid;
        List<GridColumn> GridCols;

        /// <summary>
        /// Filled only by the OK handler, so it stays empty after Cancel.
        /// </summary>
        public List<DataRow> retRows;

        /// <summary>
        /// Comma-separated field names whose rows start checked; the default empty string checks
        /// nothing unless a field name is itself empty.
        /// </summary>
        string ColSelected;
        string FormName;
        string BandID;

        private System.ComponentModel.IContainer components = null;
        private global::GARRERIA.Base.Controls.GARRERIAButton btnFormOK;
        private global::GARRERIA.Base.Controls.GARRERIAButton btnFormCancel;
        public FrmSelectGridColumn(GARRERIAMain ftsmain, string FormName, string BandID, List<GridColumn> listCols, string ColSelected = "")
              : base(ftsmain)
        {
            this.retRows = new List<DataRow>();
            this.FormName = "";
            this.BandID = "";
            this.InitializeComponent();
            GridCols = listCols;
            this.ColSelected = ColSelected;
            this.FormName = FormName;
            this.BandID = BandID;
            this.ShowTextFooter = true;
            // At this point dtGrid is still null, so this call only creates the schema that
            // BindGrid needs; no rows exist yet.
            this.LoadData();
            this.BindGrid();
            this.LoadLayout();
            this.ConfigGrid();
        }

        public override void LoadData()
        {
            DataColumn aDataColumn;
            DataColumn aDataColumn1;
            DataColumn aDataColumn2;
            DataColumn aDataColumn3;

            if (dtGrid == null)
            {
                this.dtGrid = new DataTable("tblGrid");
                aDataColumn = new DataColumn("IsSelect", typeof(bool));
                aDataColumn1 = new DataColumn("ColumnName", typeof(string));
                aDataColumn2 = new DataColumn("ColumnHeader", typeof(string));
                aDataColumn3 = new DataColumn("SortOrder", typeof(int));
                dtGrid.Columns.Add(aDataColumn);
                dtGrid.Columns.Add(aDataColumn1);
                dtGrid.Columns.Add(aDataColumn2);
                dtGrid.Columns.Add(aDataColumn3);
            }
            else
            {
                // Field names already configured for this form and band; their columns are left
                // out of the list entirely.
                List<string> cols = CastHelpers.GridBandConfigTable.LoadDistinctValues(this.GARRERIAMain, FormName, BandID);
                int sortOrder = 1;

                foreach (var col in GridCols)
                {
                    if (!cols.Contains(col.FieldName))
                    {
                        // Numbering follows the order of GridCols, not the order of ColSelected:
                        // with columns A, B, C and ColSelected "C,A", A gets 1, C gets 2 and B
                        // stays unchecked.
                        if (ColSelected.Split(new char[] { ',' }).Contains<string>(col.FieldName))
                        {
                            dtGrid.Rows.Add(true, col.FieldName, col.Caption, sortOrder);
                            sortOrder++;
                        }
                        else
                        {
                            // With 1000, a column the user checks without editing its order sorts
                            // after the preselected ones, as long as fewer than 1000 are
                            // preselected.
                            dtGrid.Rows.Add(false, col.FieldName, col.Caption, 1000);
                        }
                    }
                }
                // Marks the added rows as unchanged, so the freshly loaded list counts as the
                // baseline and not as user edits.
                this.dtGrid.AcceptChanges();
            }
        }

        public void BindGrid()
        {
            this.grid.CreateGrid(this.dtGrid);
            this.grid.SetCheckColumn(new FieldInfo("IsSelect", DbType.Boolean, true, true));
            this.grid.SetTextColumn(new FieldInfo("ColumnName", DbType.String, false, false), true, false);
            this.grid.SetTextColumn(new FieldInfo("ColumnHeader", DbType.String, false, false), true, false);
            this.grid.SetNumberColumn(new FieldInfo("SortOrder", DbType.Int32, true, false), 0);
            this.grid.BindDataTable();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Names and captions are read-only, so only the checkbox and SortOrder columns stay
            // open to editing.
            this.grid.ViewGrid.Columns["ColumnName"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["ColumnHeader"].OptionsColumn.AllowEdit = false;
            this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
        }

        private void OnbtnFomOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            // OrderBy is stable, so rows with equal SortOrder, such as several at 1000, keep their
            // table order.
            this.retRows = dtGrid.Select("IsSelect = true").OrderBy(i => Convert.ToInt32(i["SortOrder"])).ToList();
            this.Close();
        }

        public override void EndEdit()
        {
        }

        protected override ChangedStatus CheckChanged()
        {
            // Always reports no changes, whatever checkboxes the user has ticked, because the
            // selection is returned through retRows and not saved.
            return ChangedStatus.NoChanged;
        }

        private void OnbtnFormCancel_Click(object sender, EventArgs e)
        {
            // Leaves retRows empty, so callers must check DialogResult before reading it.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectGridColumn));
            this.btnFormOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnFormCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(9, 64);
            this.groupGrid.Size = new System.Drawing.Size(596, 452);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(9, 520);
            this.groupBox.Size = new System.Drawing.Size(596, 72);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(596, 599);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnFormCancel);
            this.groupTop.Controls.Add(this.btnFormOK);
            this.groupTop.Size = new System.Drawing.Size(609, 56);
            // 
            // btnFormOK
            // 
            this.btnFormOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnFormOK.Appearance.Options.UseTextOptions = true;
            this.btnFormOK.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFormOK.HelpText = "";
            this.btnFormOK.Image = ((System.Drawing.Image)(resources.GetObject("btnFormOK.Image")));
            this.btnFormOK.Location = new System.Drawing.Point(360, 24);
            this.btnFormOK.Name = "btnFormOK";
            this.btnFormOK.Size = new System.Drawing.Size(112, 23);
            this.btnFormOK.TabIndex = 15;
            this.btnFormOK.Text = "Xác nhận";
            this.btnFormOK.Click += new System.EventHandler(this.OnbtnFomOK_Click);
            // 
            // btnFormCancel
            // 
            this.btnFormCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnFormCancel.Appearance.Options.UseTextOptions = true;
            this.btnFormCancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFormCancel.HelpText = "";
            this.btnFormCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnFormCancel.Image")));
            this.btnFormCancel.Location = new System.Drawing.Point(480, 24);
            this.btnFormCancel.Name = "btnFormCancel";
            this.btnFormCancel.Size = new System.Drawing.Size(112, 23);
            this.btnFormCancel.TabIndex = 16;
            this.btnFormCancel.Text = "Thoát";
            this.btnFormCancel.Click += new System.EventHandler(this.OnbtnFormCancel_Click);
            // 
            // FrmSelectGridColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 624);
            this.Name = "FrmSelectGridColumn";
            this.Text = "FrmSelectGridColumn";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

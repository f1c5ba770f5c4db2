/*
 * Shows an editable grid of template-detail rows: one row per row of a supplied data-column table,
 * filled from an existing template-detail table when one has the same dmc_key. The constructor
 * stores its three inputs, then binds and lays out the grid, and AutoAddNew fills it last.
 * BindGrid and AutoAddNew both work through dm_template_detail, which LoadData assigns. When the
 * form closes, a Yes/No/Cancel prompt decides the DialogResult, and tbl_resule hands the edited
 * table back to the caller.
 */
using CastHelpers;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.Base.ImportData
{
    public class FrmSelectAddNew : FrmDataList
    {
        /// <summary>
        /// Key passed to the base form by the parameterized constructor.
        /// </summary>
        private const string FormKey = "FORM_KEY_PLACEHOLDER";

        public Dm_Template_Detail dm_template_detail;
        /// <summary>
        /// Set in OnClosing to the grid's live table before the prompt, so the caller can read it
        /// whether the answer is Yes or No.
        /// </summary>
        public DataTable tbl_resule;

        private DataTable _tbl_dm_datacolumns;
        private DataTable _tbl_dm_template_detail;
        private string _fr_key;

        private IContainer components = null;
        private GARRERIAButton btnSave;

        
        public FrmSelectAddNew()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The inputs are stored before BindGrid because the dmc_key combo reads
        /// _tbl_dm_datacolumns. AutoAddNew runs last so its rows land in the table the grid is
        /// already bound to.
        /// </summary>
        public FrmSelectAddNew(GARRERIAMain ftsmain, string _fr_key, DataTable _dm_datacolumns, DataTable _tbl_dm_template_detail) : base(ftsmain, FormKey)
        {
            this._fr_key = _fr_key;
            this._tbl_dm_datacolumns = _dm_datacolumns;
            this._tbl_dm_template_detail = _tbl_dm_template_detail;
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            this.MdiParent = FormHolder.Cached;
            AutoAddNew();
        }
        public override void LoadData()
        {
            DataObject = new Dm_Template_Detail(GARRERIAMain, true);
            dm_template_detail = (Dm_Template_Detail)DataObject;
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, dm_template_detail.DataTable, dm_template_detail.TableName);
            grid.SetNumberColumn(dm_template_detail.GetFieldInfo("dt_key"), 0);
            grid.SetNumberColumn(dm_template_detail.GetFieldInfo("fr_key"), 0);
            grid.SetNumberColumn(dm_template_detail.GetFieldInfo("dm_column_code"), 0);
            grid.SetTextColumn(dm_template_detail.GetFieldInfo("dt_name"), true, false);
            // Fills the dmc_key combo from the data-column table, using dmc_key as both the stored
            // value and the shown text.
            grid.SetComboMultiColumn(dm_template_detail.GetFieldInfo("dmc_key"), this._tbl_dm_datacolumns, "dmc_key", "dmc_key", ComboComType.NameOnly, true);
            grid.SetCheckColumn(dm_template_detail.GetFieldInfo("dt_is_req"));
            grid.SetTextColumn(dm_template_detail.GetFieldInfo("dt_remark"), false, false);

            grid.SetCheckHeaderColumn(dm_template_detail.GetFieldInfo("IS_UPDATE"));
            grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Moves IS_UPDATE and dm_column_code to fixed positions after the base layout. It then
            // switches the view and six columns back to editable.
            grid.ViewGrid.Columns["IS_UPDATE"].VisibleIndex = 3;
            grid.ViewGrid.Columns["dm_column_code"].VisibleIndex = 4;
            grid.ViewGrid.OptionsBehavior.Editable = true;
            grid.ViewGrid.Columns["IS_UPDATE"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["dm_column_code"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["dt_name"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["dmc_key"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["dt_is_req"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["dt_remark"].OptionsColumn.AllowEdit = true;


        }

        public void AutoAddNew()
        {

            // Clears old rows, then keys both tables on dmc_key so Rows.Find can match by it.
            // Setting a primary key throws if the column holds duplicate or null values.
            dm_template_detail.DeleteAll();
            dm_template_detail.DataTable.PrimaryKey = new DataColumn[] { dm_template_detail.DataTable.Columns["dmc_key"] };
            this._tbl_dm_template_detail.PrimaryKey = new DataColumn[] { this._tbl_dm_template_detail.Columns["dmc_key"] };
            foreach (DataRow _row in this._tbl_dm_datacolumns.Rows)
            {

                // Example: a data column "A" with no matching detail gets a new row with fr_key
                // from the constructor, dt_name "A", its dmc_remark as remark, and IS_UPDATE
                // unset. If "A" is found, the found row's values are copied as strings and
                // IS_UPDATE is set to 1.
                DataRow BR = this._tbl_dm_template_detail.Rows.Find(_row["dmc_key"].ToString());
                if (BR == null)
                {
                    DataRow dr = dm_template_detail.AddNew();
                    dr["fr_key"] = _fr_key;
                    dr["dmc_key"] = _row["dmc_key"];
                    dr["dt_name"] = _row["dmc_key"];
                    dr["dt_remark"] = _row["dmc_remark"];
                    dr.EndEdit();
                }
                else
                {
                    DataRow dr = dm_template_detail.AddNew();
                    dr["fr_key"] = BR["fr_key"].ToString();
                    dr["dm_column_code"] = BR["dm_column_code"].ToString();
                    dr["dt_name"] = BR["dt_name"].ToString();
                    dr["dmc_key"] = BR["dmc_key"].ToString();
                    dr["dt_is_req"] = BR["dt_is_req"].ToString();
                    dr["dt_remark"] = BR["dt_remark"].ToString();
                    dr["IS_UPDATE"] = 1;
                    dr.EndEdit();
                }

            }


        }

        protected override void OnClosing(CancelEventArgs e)
        {
            
            // Captured first so the result is available no matter which branch below runs.
            this.tbl_resule = this.dm_template_detail.DataTable;
            // Yes returns OK and No returns Cancel, and both save the grid layout. Cancel sets
            // e.Cancel, which keeps the form open with its edits.
            DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(
                                    GARRERIAMain.ResourceManager.GetString("COMMON.TXT_SAVE_CONFIRM"),
                                    GARRERIAMain.ResourceManager.GetString("FrmGARRERIABase.TXT_GARRERIA_INFORMATION"));
            if (result == DialogResult.Yes)
            {

                this.DialogResult = DialogResult.OK;
                this.SaveLayout(GARRERIAMain);
            }
            else
            {
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                   

                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.SaveLayout(GARRERIAMain);
              

                }
            }
        }
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Closing goes through OnClosing, so the OK button still shows the save prompt.
            Close();
        }
        
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(937, 39);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
          
            this.palMain.Location = new System.Drawing.Point(0, 39);
            this.palMain.Size = new System.Drawing.Size(812, 535);
       
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(4, 535);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palBottom.Controls.Add(this.btnSave);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 574);
            this.palBottom.Size = new System.Drawing.Size(937, 0);
            // 
            // palRight
            // 
            this.palRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palRight.Location = new System.Drawing.Point(816, 39);
            this.palRight.Size = new System.Drawing.Size(121, 535);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(812, 39);
            this.splitRight.Size = new System.Drawing.Size(4, 535);
            // 
            // btnSave
            // 
            this.btnSave.HelpText = "";
            this.btnSave.Location = new System.Drawing.Point(847, -22);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "OK";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmSelectAddNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 574);
            this.Name = "FrmSelectAddNew";
            this.Text = "FORM SELECT";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when there is one, then lets the base form release
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

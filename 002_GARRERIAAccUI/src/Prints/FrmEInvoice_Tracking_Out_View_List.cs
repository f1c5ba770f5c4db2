/*
 * Shows e-invoice tracking records in a grid whose rows carry paired _IN and _OUT columns, and
 * lets the user filter them by a date range and an error-only flag. The constructor that takes the
 * main object hands "EInvoice_Tracking_Out_View" to the base list form. It then builds the
 * columns, configures the grid and actions, restores the layout and sets both date editors to
 * today. LoadData puts a new EInvoice_Tracking_Out_View in DataObject. btnFilter_Click writes the
 * filter values onto that same object and has it reload. Opening the editor on a row shows that
 * row's DATA_IN and DATA_OUT values in a log dialog.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.ComponentModel;
using System.Data;




namespace GARRERIA.AccUI.Prints
{
    public class FrmEInvoice_Tracking_Out_View_List : FrmDataList
    {
        private GARRERIADateCom txtDay_Start;
        private GARRERIADateCom txtDay_End;
        private GARRERIAButton btnFilter;
        private GARRERIACheckCom chkError;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Only creates and lays out the controls; no grid columns, actions, layout or default
        /// dates are set up on this path.
        /// </summary>
        public FrmEInvoice_Tracking_Out_View_List()
        {
            InitializeComponent();
        }
        public FrmEInvoice_Tracking_Out_View_List(GARRERIAMain ftsmain) : base(ftsmain, "EInvoice_Tracking_Out_View")
        {
            InitializeComponent();
            // BindGrid reads DataObject's DataSet and table, so DataObject must already be set
            // when the base constructor returns.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();

            // Both editors start at today, so a first search covers a single day. If either editor
            // is cleared, btnFilter_Click returns without reloading.
            txtDay_Start.DateTime.EditValue = DateTime.Today.Date;
            txtDay_End.DateTime.EditValue = DateTime.Today.Date;
        }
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
            this.txtDay_Start = new GARRERIADateCom();
            this.txtDay_End = new GARRERIADateCom();
            this.btnFilter = new GARRERIAButton();
            this.chkError = new GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(869, 32);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 90);
            this.palMain.Size = new System.Drawing.Size(869, 240);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 240);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.chkError);
            this.palBottom.Controls.Add(this.txtDay_Start);
            this.palBottom.Controls.Add(this.txtDay_End);
            this.palBottom.Controls.Add(this.btnFilter);
            this.palBottom.Size = new System.Drawing.Size(869, 58);
            this.palBottom.Location = new System.Drawing.Point(0, 330);
            this.palBottom.Size = new System.Drawing.Size(869, 123);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(646, 0);
            this.palRight.Size = new System.Drawing.Size(223, 240);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(641, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 240);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 93;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(25, 18);
            this.txtDay_Start.Margin = new System.Windows.Forms.Padding(4);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(208, 25);
            this.txtDay_Start.TabIndex = 63;
            this.txtDay_Start.Text = "Từ ngày:";
            // 
            // txtDay_End
            // 
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 93;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(263, 18);
            this.txtDay_End.Margin = new System.Windows.Forms.Padding(4);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(208, 25);
            this.txtDay_End.TabIndex = 64;
            this.txtDay_End.Text = "Đến ngày:";
            // 
            // btnFilter
            // 
            this.btnFilter.HelpText = "";
            this.btnFilter.Location = new System.Drawing.Point(659, 18);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(4);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(109, 27);
            this.btnFilter.TabIndex = 65;
            this.btnFilter.Text = "Tìm kiếm";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // chkError
            // 
            this.chkError.BackColor = System.Drawing.Color.Transparent;
            this.chkError.HelpText = "";
            this.chkError.LabelLenght = 90;
            this.chkError.LabelText = "Chỉ hiện lỗi";
            this.chkError.Location = new System.Drawing.Point(501, 18);
            this.chkError.Margin = new System.Windows.Forms.Padding(4);
            this.chkError.Name = "chkError";
            this.chkError.Size = new System.Drawing.Size(110, 25);
            this.chkError.TabIndex = 67;
            this.chkError.Text = "Chỉ hiện lỗi";
            // 
            // FrmEInvoice_Tracking_Out_View_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(869, 453);
            this.Name = "FrmEInvoice_Tracking_Out_View_List";
            this.Text = "FrmEInvoice_Tracking_Out_View_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
        public override void BindGrid()
        {
            // The grid is created from the data object's table first. Columns are then configured
            // one by one, and BindData runs only after all of them are in place.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            grid.SetNumberColumn(DataObject.GetFieldInfo("PR_KEY_IN"), 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PBAN_IN"), true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MNGUI_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CREATED_DATE_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MODIFIED_DATE_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MNNHAN_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MLTDIEP_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TLTDIEP_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MTDIEP_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MTDTCHIEU_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DATA_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TLTDIEP_IN"), false);

            // The outgoing block mirrors the incoming block field for field, with _OUT in place of
            // _IN.
            grid.SetNumberColumn(DataObject.GetFieldInfo("PR_KEY_OUT"), 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PBAN_OUT"), true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MNGUI_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CREATED_DATE_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MODIFIED_DATE_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MNNHAN_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MLTDIEP_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TLTDIEP_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MTDIEP_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MTDTCHIEU_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DATA_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TLTDIEP_OUT"), false);

            // These organization fields have no _IN/_OUT suffix and are shown once per row.
            grid.SetTextColumn(DataObject.GetFieldInfo("MST"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ORGANIZATION_NAME"), false);
            grid.BindData();
        }
        public override void ShowFormEditor(bool flgnew)
        {
            // With no focused data row, for example on an empty grid, GetDataRow gives null and no
            // dialog opens.
            DataRow r = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
            if (r != null)
            {



                string DATA_OUT = r["DATA_OUT"].ToString();
                string DATA_IN = r["DATA_IN"].ToString();
                // The error text is always empty here, so the dialog receives only the two message
                // payloads.
                string ERROR_TEXT = string.Empty;
                new FrmShow_Log_Value(GARRERIAMain, DATA_IN,DATA_OUT, ERROR_TEXT).ShowDialog();
            }
        }
        public override void LoadData()
        {
            // Each call replaces DataObject with a fresh instance, so filter values set on an
            // earlier instance by btnFilter_Click are not carried over.
            base.DataObject = new EInvoice_Tracking_Out_View(this.GARRERIAMain, true);
        }
        public override void SetTextFooter()
        {
            grid.CurrentColumnName.ToUpper();
            this.grid.CurrentCellValue.ToString();
            // The footer is set to an empty string whichever cell is current.
            grid.SetTextFooter(string.Empty);
        }

        /// <summary>
        /// Copies the date range and the error-only flag onto the data object before reloading. The
        /// casts assume LoadData has set DataObject to an EInvoice_Tracking_Out_View. Nothing is
        /// reloaded unless both date editors hold a date.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (!(txtDay_Start.DateTime.EditValue is DateTime) || !(txtDay_End.DateTime.EditValue is DateTime))
                return;
            ((EInvoice_Tracking_Out_View)this.DataObject).DayStart = (DateTime)txtDay_Start.DateTime.EditValue;
            ((EInvoice_Tracking_Out_View)this.DataObject).DayEnd = (DateTime)txtDay_End.DateTime.EditValue;
            ((EInvoice_Tracking_Out_View)this.DataObject).IsError = chkError.CheckBox.Checked;

            ((EInvoice_Tracking_Out_View)this.DataObject).LoadData();
        }
    }
}

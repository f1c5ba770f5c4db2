/*
 * Shows ration-out records in a grid that can be filtered by date range. A period combo fills the
 * start and end date boxes. The View button copies those dates into the business object's
 * Start_day and End_day, then reloads and rebinds the grid. The form holds the business object
 * twice: DataObject and the typed _dm_ration_out, both assigned in LoadData. The range-setting
 * constructors start both date boxes at today, fill the period combo, and build the grid before
 * loading the layout.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;

using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping {
    public class FrmDm_Ration_Out_List : Base.Forms.FrmDataList {
        /// <summary>
        /// Same instance as DataObject, cast to Dm_Ration_Out; assigned only in LoadData, and
        /// LoadData_Filter writes through it, so it must be set before View is clicked.
        /// </summary>
        private Dm_Ration_Out _dm_ration_out;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton btnView;
        private GARRERIA.Base.Controls.GARRERIADateCom txtEndDate;
        private GARRERIA.Base.Controls.GARRERIADateCom txtStartDate;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboPeriod;
        /// <summary>
        /// reportOptionTwo holds the range start and reportPeriodDate the range end; both begin as
        /// today and are overwritten by a period choice or a View click.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        private DateTime reportPeriodDate = DateTime.Today;

        /// <summary>
        /// Builds the controls only; no data object, grid binding or layout is set up.
        /// </summary>
        public FrmDm_Ration_Out_List() {
            InitializeComponent();
        }
        /// <summary>
        /// Full list mode: the date boxes show today, the period combo is filled, the grid is
        /// bound, and the New and Choice toolbar items are hidden.
        /// </summary>
        public FrmDm_Ration_Out_List(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Ration_Out") {
            InitializeComponent();
            txtStartDate.DateTime.EditValue = reportOptionTwo;
            txtEndDate.DateTime.EditValue = reportPeriodDate;
            InitFilter(reportOptionTwo, reportPeriodDate);
            BindGrid();
            ConfigGrid();
            base.LoadLayout();
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.ChoiceVisible = BarItemVisibility.Never;
        }
        /// <summary>
        /// Works on a supplied DataTable; Delete is hidden as well, and summaries are recomputed
        /// last so totals reflect the supplied rows.
        /// </summary>
        public FrmDm_Ration_Out_List(GARRERIAMain ftsmain, DataTable datatable, string shift_id)
            : base(ftsmain, datatable) {
            InitializeComponent();
            txtStartDate.DateTime.EditValue = reportOptionTwo;
            txtEndDate.DateTime.EditValue = reportPeriodDate;
            InitFilter(reportOptionTwo, reportPeriodDate);
            BindGrid();
            ConfigGrid();
            base.LoadLayout(ftsmain);
            toolbar.DeleteVisible = BarItemVisibility.Never;
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.ChoiceVisible = BarItemVisibility.Never;
            grid.ViewGrid.UpdateSummary();
        }
        /// <summary>
        /// Skips the date boxes and period combo, so the range stays today; ConfigAction runs after
        /// the grid is built and before the layout loads.
        /// </summary>
        public FrmDm_Ration_Out_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) 
            : base(ftsmain, ds, "Dm_Ration_Out", condition, val, allowempty) {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            base.ConfigAction();

            base.LoadLayout();
        }
        /// <summary>
        /// In UI list mode the business object shares the form's DataSet and TableName; otherwise
        /// it is built from GARRERIAMain alone.
        /// </summary>
        public override void LoadData() {
            if (Mode == Ft.ModeCodeUIList) {
                DataObject = new Dm_Ration_Out(this.GARRERIAMain, this.DataSet, this.TableName);
                _dm_ration_out = (Dm_Ration_Out)(DataObject);
            }
            else {
                DataObject = new Dm_Ration_Out(this.GARRERIAMain);
                _dm_ration_out = (Dm_Ration_Out)(DataObject);
            }
        }
        /// <summary>
        /// Runs after the base layout so the user's group-panel, row-colour and auto-expand
        /// settings override whatever the base restored.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain) {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.OptionsView.ShowGroupPanel = UserSetting.UserConfig.ShowGroupBy;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = UserSetting.UserConfig.ColorChange;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = UserSetting.UserConfig.ColorChange;
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = UserSetting.UserConfig.AutoExpand;
        }
        private void InitFilter(DateTime start, DateTime end) {

            // Fills the combo from the stored report periods and selects the first entry.
            ArrayList ar = ReportPeriod.LoadReportPeriod(this.GARRERIAMain);
            cboPeriod.Set(ar);
            cboPeriod.ComboBox.SelectedIndex = 0;
        }
        public override void BindGrid() {
            // Columns are defined after the grid is created and before BindData, so the data binds
            // to configured columns.
            grid.CreateGrid(
                DataObject.DataSet
                , DataObject.DataTable
                , DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeID"), UserSetting.UserConfig.EditColumn, UserSetting.UserConfig.FilterColumn);
            // Organization shows FullName from sys_Organization_Name while storing OrganizationID;
            // the type and status combos show the IDs themselves.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("OrganizationID"), DataObject.DataSet.Tables["sys_Organization_Name"], "FullName", "OrganizationID", ComboComType.NameOnly, UserSetting.UserConfig.AutoClosedCombo);
            grid.SetTextColumn(DataObject.GetFieldInfo("FullName"), UserSetting.UserConfig.EditColumn, UserSetting.UserConfig.FilterColumn);
            grid.SetDateColumn(DataObject.GetFieldInfo("Transaction_Date"), "", "");
            // The total column gets a summary when the user's SummaryColumn setting allows it.
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Ration_Out"), UserSetting.UserConfig.SummaryColumn);           
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Ration_Out_TypeID"), DataObject.DataSet.Tables["Dm_Ration_Out_Type"], "Ration_Out_TypeID", "Ration_Out_TypeID", ComboComType.NameOnly, UserSetting.UserConfig.AutoClosedCombo);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Ration_Out_StatusID"), DataObject.DataSet.Tables["Dm_Ration_Out_Status"], "Ration_Out_StatusID", "Ration_Out_StatusID", ComboComType.NameOnly, UserSetting.UserConfig.AutoClosedCombo);
            grid.SetTextColumn(DataObject.GetFieldInfo("Ration_Out_StatusID"), UserSetting.UserConfig.EditColumn, UserSetting.UserConfig.FilterColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), UserSetting.UserConfig.EditColumn, UserSetting.UserConfig.FilterColumn);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Confirm"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsRepayment"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CreatedUser"), UserSetting.UserConfig.EditColumn, UserSetting.UserConfig.FilterColumn);
            grid.BindData();
        }      
        /// <summary>
        /// Opening a detail editor does nothing on this form.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id) {
        }
        public override Type GetFrmDicEditList(string tablename) {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e) {
            try {
                // Only GARRERIAException is handled here; any other exception goes on to the
                // caller.
                GARRERIA.Base.Systems.ReportPeriod period = (GARRERIA.Base.Systems.ReportPeriod)(cboPeriod.ComboBox.SelectedItem);
                // Picking a period only updates the fields and date boxes; the grid is not
                // reloaded until View is clicked.
                reportOptionTwo = period.DayStart;
                reportPeriodDate = period.DayEnd;
                txtStartDate.DateTime.EditValue = reportOptionTwo;
                txtEndDate.DateTime.EditValue = reportPeriodDate;
            } catch (GARRERIAException ex) {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// An empty date box becomes DateTime.MinValue through Convert.ToDateTime, which widens
        /// that end of the filter. Any exception goes to background processing, so the grid keeps
        /// its previous rows.
        /// </summary>
        private void LoadData_Filter() {
            try {
                _dm_ration_out.Start_day = Convert.ToDateTime(txtStartDate.DateTime.EditValue);
                _dm_ration_out.End_day = Convert.ToDateTime(txtEndDate.DateTime.EditValue);
                DataObject.LoadData();
                grid.BindData();
            } catch (Exception e) {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(e);
            }
        }

        /// <summary>
        /// The fields are updated first so they hold the range last requested through View.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e) {
            reportOptionTwo = Convert.ToDateTime(txtStartDate.DateTime.EditValue);
            reportPeriodDate = Convert.ToDateTime(txtEndDate.DateTime.EditValue);
            LoadData_Filter();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        
        /// <summary>
        /// Both filter handlers are wired only here; the filter controls sit in palBottom, docked
        /// to the top as a 24-pixel strip above palMain at Y=24.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Ration_Out_List));
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtEndDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtStartDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 24);
            this.palMain.Size = new System.Drawing.Size(1020, 527);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1020, 0);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnView);
            this.palBottom.Controls.Add(this.txtEndDate);
            this.palBottom.Controls.Add(this.txtStartDate);
            this.palBottom.Controls.Add(this.cboPeriod);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 0);
            this.palBottom.Size = new System.Drawing.Size(1020, 24);
            // 
            // palRight
            // 
            this.palRight.Size = new System.Drawing.Size(0, 551);
            // 
            // splitRight
            // 
            this.splitRight.Size = new System.Drawing.Size(0, 551);
            // 
            // btnView
            // 
            this.btnView.HelpText = "";
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.Location = new System.Drawing.Point(666, 3);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(21, 20);
            this.btnView.TabIndex = 4;
            this.btnView.Text = "...";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // txtEndDate
            // 
            this.txtEndDate.BackColor = System.Drawing.Color.Transparent;
            this.txtEndDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEndDate.HelpText = "";
            this.txtEndDate.IsChanged = false;
            this.txtEndDate.LabelLength = 80;
            this.txtEndDate.LabelText = "0";
            this.txtEndDate.Location = new System.Drawing.Point(434, 3);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(226, 20);
            this.txtEndDate.TabIndex = 3;
            this.txtEndDate.Text = "0";
            // 
            // txtStartDate
            // 
            this.txtStartDate.BackColor = System.Drawing.Color.Transparent;
            this.txtStartDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStartDate.HelpText = "";
            this.txtStartDate.IsChanged = false;
            this.txtStartDate.LabelLength = 80;
            this.txtStartDate.LabelText = "0";
            this.txtStartDate.Location = new System.Drawing.Point(234, 3);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(194, 20);
            this.txtStartDate.TabIndex = 2;
            this.txtStartDate.Text = "0";
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.Font = new System.Drawing.Font("Microsoft San Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelLength = 80;
            this.cboPeriod.LabelText = "info_Period";
            this.cboPeriod.Location = new System.Drawing.Point(5, 3);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(151, 20);
            this.cboPeriod.TabIndex = 1;
            this.cboPeriod.Text = "info_Period";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // FrmDm_Ration_Out_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 551);
            this.Name = "FrmDm_Ration_Out_List";
            this.Text = "FrmDm_Ration_Out_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

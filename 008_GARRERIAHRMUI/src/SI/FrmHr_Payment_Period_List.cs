/*
 * Shows payment periods in a grid, filtered by a start and end date. The date-range constructor
 * stores the dates and fills the report-period combo. It then runs LoadData, BindGrid, ConfigGrid
 * and LoadLayout in that order, and the first LoadData call only creates the Hr_Payment_Period
 * object whose DataSet BindGrid reads. Picking a report period copies its dates into two fields
 * and the two date editors. The Load button then reloads the data object from the editors, and a
 * new record is allowed only when the closed-period check passes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;

using GARRERIA.HRMBusiness.SI;

namespace GARRERIA.HRMUI.SI
{
    public class FrmHr_Payment_Period_List : FrmDataList
    {        
        /// <summary>
        /// Typed reference to the same object as DataObject, so payment-period members can be
        /// reached; null until the first LoadData call.
        /// </summary>
        Hr_Payment_Period head;

        /// <summary>
        /// Start date that LoadData applies once head exists; it is set by the constructor and the
        /// report-period combo, not by the Load button.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End date paired with reportOptionTwo, set and used under the same rules.
        /// </summary>
        DateTime reportPeriodDate = DateTime.Today;
        public FrmHr_Payment_Period_List()
        {
            InitializeComponent();
        }

        public FrmHr_Payment_Period_List(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end) : base(ftsmain, StringTable.HrMasterHoliday)
        {
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            InitializeComponent();
            SetupReportPeriod(day_start, day_end);

            // Must run before BindGrid, which reads DataObject's DataSet, tables and field info.
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            // On the first call the object is only built and the method returns, so no dates are
            // applied and head.LoadData is not called; later calls push the stored dates and
            // reload.
            if (head == null)
            {
                // The second argument is true whenever the inherited Condition is not an empty
                // string.
                DataObject = new Hr_Payment_Period(base.GARRERIAMain, base.Condition != "");
                head = (Hr_Payment_Period)DataObject;
                return;
            }

            head.Day_Start = reportOptionTwo;
            head.Day_End = reportPeriodDate;
            head.LoadData();
        }

        public void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Payment_Period_ID, Company_ID and Department_ID are bound but hidden.
            grid.SetTextColumn(DataObject.GetFieldInfo(@"Payment_Period_ID"), visible: false, editable: false);
            grid.SetTextColumn(DataObject.GetFieldInfo(@"Payment_Period_Code"), visible: true, editable: true);
            grid.SetTextColumn(DataObject.GetFieldInfo(@"Payment_Period_Name"), visible: true, editable: true);
            grid.SetDateColumn(DataObject.GetFieldInfo(@"Day_Start"), isEdit: false);
            grid.SetDateColumn(DataObject.GetFieldInfo(@"Day_End"), isEdit: false);
            grid.SetDateColumn(DataObject.GetFieldInfo(@"Payment_Date"), isEdit: false);
            grid.SetTextColumn(DataObject.GetFieldInfo(@"Description"), visible: true, editable: true);
            grid.SetTextColumn(DataObject.GetFieldInfo(@"Remark"), visible: true, editable: true);
            grid.SetTextColumn(DataObject.GetFieldInfo(@"Company_Code"), visible: true, editable: true);
            grid.SetTextColumn(DataObject.GetFieldInfo(@"Company_Name"), visible: true, editable: true);
            grid.SetTextColumn(DataObject.GetFieldInfo(@"Company_ID"), visible: false, editable: true);
            grid.SetTextColumn(DataObject.GetFieldInfo(@"Department_ID"), visible: false, editable: true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(@"Is_Closed"));
            // Created_By shows the matching System_User_Name from the system-user table held in
            // the same DataSet, and cannot be edited.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(@"Created_By"), DataObject.DataSet.Tables[StringTable.TableSystemUser], @"System_User_Name", @"Created_By", ComboComType.NameOnly, editable: false);
            grid.BindData();
        }

        public override void NewRecord()
        {
            string mess = string.Empty;
            // A true result lets the base class create the record; otherwise the text returned by
            // the check is shown before the closed-period message and nothing is created.
            if (head.Check_Payment_Period_Is_Closed(out mess))
            {
                base.NewRecord();
            }
            else
            {
                GARRERIAMessageBox.ShowInfoMessage(mess + StringTable.UI_Payment_Period_IN_CODE_Closed);
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Hides the edit-list toolbar item after the base layout is applied.
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form receives this list, the new/edit flag, the lock state, the record id
            // and the same Condition used to build the data object.
            frmDataEditDetail = new FrmHr_Payment_Period_EditDetail(base.GARRERIAMain, this, isnew, LockControl, id, base.Condition);
        }

        private void SetupReportPeriod(DateTime start, DateTime end)
        {
            var listReportPeriod = ReportPeriod.LoadReportPeriod(base.GARRERIAMain);
            cbReportPeriod.Set(listReportPeriod);
            // Selects the last loaded period; with an empty list the index becomes -1.
            cbReportPeriod.ComboBox.SelectedIndex = listReportPeriod.Count - 1;
        }

        #region DevExpress Event
        private void Search_Click(object sender, EventArgs e)
        {
            try
            {
                // A null editor value converts to DateTime.MinValue; only GARRERIAException is
                // handled here.
                head.Day_Start = Convert.ToDateTime(txtDayStart.DateTime.EditValue);
                // Reads the editors directly, so dates typed by hand are used here but are not
                // copied into the fields that LoadData uses.
                head.Day_End = Convert.ToDateTime(txtDayEnd.DateTime.EditValue);
                head.LoadData();
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cbReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                var period = (ReportPeriod)cbReportPeriod.ComboBox.SelectedItem;
                // Only the fields and editors change; the grid reloads when Load is pressed or
                // LoadData runs again.
                reportOptionTwo = period.DayStart;
                reportPeriodDate = period.DayEnd;
                txtDayStart.DateTime.EditValue = reportOptionTwo;
                txtDayEnd.DateTime.EditValue = reportPeriodDate;
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Offers predefined report periods whose dates fill the two date editors.
        /// </summary>
        private GARRERIASingleComboCom cbReportPeriod;
        private GARRERIADateCom txtDayStart;
        private GARRERIADateCom txtDayEnd;
        /// <summary>
        /// Its Click event is wired to Search_Click in InitializeComponent.
        /// </summary>
        private GARRERIAButton btnLoad;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Payment_Period_List));
            this.cbReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtDayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1343, 36);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 134);
            this.palMain.Size = new System.Drawing.Size(1343, 427);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1343, 5);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.cbReportPeriod);
            this.palBottom.Controls.Add(this.txtDayStart);
            this.palBottom.Controls.Add(this.txtDayEnd);
            this.palBottom.Controls.Add(this.btnLoad);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 39);
            this.palBottom.Size = new System.Drawing.Size(1343, 95);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(802, -159);
            this.palRight.Size = new System.Drawing.Size(275, 409);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(341, -153);
            this.splitRight.Size = new System.Drawing.Size(5, 403);
            // 
            // cbReportPeriod
            // 
            this.cbReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cbReportPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportPeriod.HelpText = "";
            this.cbReportPeriod.LabelText = "HR.LBL_REPORT_PERIOD";
            this.cbReportPeriod.Location = new System.Drawing.Point(20, 13);
            this.cbReportPeriod.Name = "cbReportPeriod";
            this.cbReportPeriod.Size = new System.Drawing.Size(360, 23);
            this.cbReportPeriod.TabIndex = 6;
            this.cbReportPeriod.Text = "HR.LBL_REPORT_PERIOD";
            this.cbReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbReportPeriod_ComboChange);
            // 
            // txtDayStart
            // 
            this.txtDayStart.BackColor = System.Drawing.Color.Transparent;
            this.txtDayStart.HelpText = "";
            this.txtDayStart.IsChanged = false;
            this.txtDayStart.LabelLength = 100;
            this.txtDayStart.LabelText = "Từ ngày";
            this.txtDayStart.Location = new System.Drawing.Point(390, 13);
            this.txtDayStart.Name = "txtDayStart";
            this.txtDayStart.Size = new System.Drawing.Size(164, 21);
            this.txtDayStart.TabIndex = 4;
            this.txtDayStart.Text = "Từ ngày";
            // 
            // txtDayEnd
            // 
            this.txtDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.txtDayEnd.HelpText = "";
            this.txtDayEnd.IsChanged = false;
            this.txtDayEnd.LabelLength = 80;
            this.txtDayEnd.LabelText = "Đến ngày";
            this.txtDayEnd.Location = new System.Drawing.Point(602, 13);
            this.txtDayEnd.Name = "txtDayEnd";
            this.txtDayEnd.Size = new System.Drawing.Size(157, 21);
            this.txtDayEnd.TabIndex = 5;
            this.txtDayEnd.Text = "Đến ngày";
            // 
            // btnLoad
            // 
            this.btnLoad.HelpText = "";
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(810, 12);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(83, 23);
            this.btnLoad.TabIndex = 7;
            this.btnLoad.Text = "Tải";
            this.btnLoad.ToolTip = "Tải";
            this.btnLoad.Click += new System.EventHandler(this.Search_Click);
            // 
            // FrmHr_Payment_Period_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1343, 561);
            this.Name = "FrmHr_Payment_Period_List";
            this.Text = "Danh sách kì lương";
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

/*
 * Lists labor plan rows for a date range in an editable grid, with a period picker, start and end
 * date editors and a reload button above it. The constructor stores the dates and the filter,
 * fills the period combo, then builds the Hr_Labor_Plan data object from those stored dates and
 * binds the grid. The grid columns it sets up depend on whether the filter equals the department
 * or the job table constant. Choosing a period copies its start and end into the fields and
 * editors, and the reload button pushes the editor dates into the existing data object, reloads it
 * and rebinds the grid.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Properties;

#endregion
namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Labor_Plan : FrmDataEditList
    {
        #region Variables

        /// <summary>
        /// reportOptionTwo is the start and reportPeriodDate the end of the range handed to the
        /// data object in LoadData.
        /// </summary>
        private DateTime reportOptionTwo, reportPeriodDate;
        private Hr_Labor_Plan _Hr_Labor_Plan;

        private IContainer components = null;
        private GARRERIAGroupBox garreriaGroupBox1;
        private GARRERIASingleComboCom ftbPeriod;
        private GARRERIAButton ftbRefresh;
        private GARRERIADateCom ftbDay_Start;
        private GARRERIADateCom ftbDay_End;
        /// <summary>
        /// Compared against CONSTANT.TABLE.HR_DEPT and HR_JOB in BindGrid and passed on to the
        /// Hr_Labor_Plan constructor.
        /// </summary>
        private string filter = string.Empty;

        #endregion

        #region Init Form

        /// <summary>
        /// Builds the controls only; no data object is created and the grid is not bound.
        /// </summary>
        public FrmHr_Labor_Plan()
        {
            InitializeComponent();
        }

        public FrmHr_Labor_Plan(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string fillter) : base(ftsmain)
        {
            filter = string.Empty;
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            this.filter = fillter;
            InitializeComponent();
            // Filling the period combo can raise ComboChange, which overwrites both date fields;
            // ShowPeriod puts the passed dates back when no period matches them.
            ShowPeriod(day_start, day_end);
            // LoadData must run before BindGrid, which reads DataObject.DataSet, and after
            // ShowPeriod, since it uses the date fields that ShowPeriod and the combo handler set.
            LoadData();
            BindGrid();
            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
            SetControls();
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Selects the loaded period whose DayStart and DayEnd both equal the passed dates, for
        /// example a 1–31 January range matching the item at index 3 selects index 3; if neither
        /// date pair matches, index 0 stays selected and the passed dates are restored.
        /// </summary>
        private void ShowPeriod(DateTime day_start, DateTime day_end)
        {
            System.Collections.ArrayList ds_period = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            ftbPeriod.Set(ds_period);
            ftbPeriod.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < ftbPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod period = (ReportPeriod)ftbPeriod.ComboBox.Properties.Items[i];
                if (period.DayStart == (day_start))
                {
                    if (period.DayEnd == (day_end))
                    {
                        ftbPeriod.ComboBox.SelectedIndex = i;

                        return;
                    }
                }
            }
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            ftbDay_Start.DateTime.EditValue = day_start;
            ftbDay_End.DateTime.EditValue = day_end;
        }

        /// <summary>
        /// Copies the selected period's DayStart and DayEnd into the stored fields and both date
        /// editors, so a later reload uses that period.
        /// </summary>
        private void ftbPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The cast throws if nothing is selected; only GARRERIAException is caught here, so
                // that error is not handled.
                ReportPeriod period = (ReportPeriod)ftbPeriod.ComboBox.SelectedItem;
                reportOptionTwo = period.DayStart;
                reportPeriodDate = period.DayEnd;
                ftbDay_Start.DateTime.EditValue = this.reportOptionTwo;
                ftbDay_End.DateTime.EditValue = this.reportPeriodDate;
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region Load data

        /// <summary>
        /// Creates the grid over the Hr_Labor_Plan item table; for a filter value matching neither
        /// constant, no column is set up before binding.
        /// </summary>
        public void BindGrid()
        {

            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataSet.Tables[Hr_Labor_Plan.DTB_ITEM.NAME], Hr_Labor_Plan.DTB_ITEM.NAME);
            // In department mode the ID_JOB column becomes a combo over the job table in the same
            // DataSet, showing NAME_JOB and storing ID_JOB.
            if (filter == CONSTANT.TABLE.HR_DEPT)
            {
                
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Labor_Plan.DTB_ITEM.ID_DEPT), 0); //id_dept 
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Labor_Plan.DTB_ITEM.DATE_START), "", ""); //day_start   
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Labor_Plan.DTB_ITEM.DATE_END), "", "");//day_end 

                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Labor_Plan.DTB_ITEM.ID_JOB), DataObject.DataSet.Tables[Hr_Emp_Job.DTB_ITEM.NAME], Hr_Emp_Job.DTB_ITEM.NAME_JOB, Hr_Emp_Job.DTB_ITEM.ID_JOB, ComboComType.NameOnly, false);

                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Labor_Plan.DTB_ITEM.QTY_PLAN), 2);//qty 
            }


            // In job mode ID_DEPT is first set up as a number column and then again as a combo
            // over the Hr_Depts table, showing NAME_DEPT and storing ID_DEPT.
            if (filter == CONSTANT.TABLE.HR_JOB)
            {
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Labor_Plan.DTB_ITEM.ID_DEPT), 0); //id_dept 
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Labor_Plan.DTB_ITEM.DATE_START), "", ""); //day_start   
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Labor_Plan.DTB_ITEM.DATE_END), "", "");//day_end 

                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Labor_Plan.DTB_ITEM.ID_DEPT), DataObject.DataSet.Tables[Hr_Depts.DTB_ITEM.NAME], Hr_Depts.DTB_ITEM.NAME_DEPT, Hr_Depts.DTB_ITEM.ID_DEPT, ComboComType.NameOnly, false);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Labor_Plan.DTB_ITEM.QTY_PLAN), 2);//qty 
            }

            grid.BindData();
        }

        public void LoadData()
        {
            // Keeps the typed reference as well, so UpdateData can set Day_Start and Day_End
            // without casting DataObject.
            this.DataObject = new Hr_Labor_Plan(GARRERIAMain, this.reportOptionTwo, this.reportPeriodDate, this.filter);
            this._Hr_Labor_Plan = (Hr_Labor_Plan)this.DataObject;
        }

        #endregion

        #region Grid
        /// <summary>
        /// Any exception raised here is handed to the exception manager, GARRERIA-specific or not.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {

            try
            {
                string FieldName = ncol.FieldName.ToUpper();
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region event

        /// <summary>
        /// Reloads the same data object instead of creating a new one, then rebinds the grid;
        /// Convert.ToDateTime turns a null EditValue into DateTime.MinValue.
        /// </summary>
        private void UpdateData()
        {
            _Hr_Labor_Plan.Day_Start = Convert.ToDateTime(ftbDay_Start.DateTime.EditValue);
            _Hr_Labor_Plan.Day_End = Convert.ToDateTime(ftbDay_End.DateTime.EditValue);
            _Hr_Labor_Plan.LoadData();
         
           
            grid.BindData();
           
        }

        private void ftbRefresh_Click(object sender, System.EventArgs e)
        {
            WaitDialogForm f = null;
            try
            {
                // Dispatches on the control's Name, which InitializeComponent sets to
                // "ftbRefresh"; renaming that control would stop the reload without raising an
                // error.
                switch (((SimpleButton)sender).Name.ToString())
                {
                    case "ftbRefresh":
                        UpdateData();
                        break;
                }
            }
            catch (Exception ex)
            {
                // The wait dialog is only closed when one was created.
                if ((f != null))
                {
                    f.Hide();
                    f.Dispose();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Event

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the period combo, both date editors and the reload button in a group box docked
        /// at the top of the inherited groupBox, and wires the Click and ComboChange handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Labor_Plan));
            this.garreriaGroupBox1 = new GARRERIAGroupBox();
            this.ftbDay_Start = new GARRERIADateCom();
            this.ftbDay_End = new GARRERIADateCom();
            this.ftbRefresh = new GARRERIAButton();
            this.ftbPeriod = new GARRERIASingleComboCom();
            ((ISupportInitialize)(groupGrid)).BeginInit();
            ((Control)groupGrid).SuspendLayout();
            ((ISupportInitialize)(groupBox)).BeginInit();
            ((Control)groupBox).SuspendLayout();
            ((ISupportInitialize)(garreriaGroupBox1)).BeginInit();
            ((Control)garreriaGroupBox1).SuspendLayout();
            SuspendLayout();
            //
            //groupGrid
            //
            ((Control)groupGrid).Location = new System.Drawing.Point(0, 0);
            ((Control)groupGrid).Size = new System.Drawing.Size(480, 240);
            //
            //groupBox
            //
            ((Control)groupBox).Controls.Add(garreriaGroupBox1);

            ((Control)groupBox).Dock = DockStyle.Top;
            ((Control)groupBox).Location = new System.Drawing.Point(0, 28);
            ((Control)groupBox).Size = new System.Drawing.Size(480, 56);
            //
            //split
            //
            ((Control)split).Size = new System.Drawing.Size(480, 4);
            //
            //garreriaGroup1
            //
            ((Control)garreriaGroupBox1).Controls.Add(this.ftbDay_Start);
            ((Control)garreriaGroupBox1).Controls.Add(this.ftbDay_End);
            ((Control)garreriaGroupBox1).Controls.Add(this.ftbRefresh);
            ((Control)garreriaGroupBox1).Controls.Add(this.ftbPeriod);

            ((Control)garreriaGroupBox1).Dock = DockStyle.Top;
            ((Control)garreriaGroupBox1).Location = new System.Drawing.Point(0, 0);
            ((Control)garreriaGroupBox1).Name = "garreriaGroupBox1";
            ((Control)garreriaGroupBox1).Size = new System.Drawing.Size(480, 56);
            ((Control)garreriaGroupBox1).TabIndex = 0;
            ((Control)garreriaGroupBox1).Text = "";
            ((Control)ftbDay_Start).BackColor = Color.Transparent;
            ((Control)ftbDay_Start).Enabled = true;
            ftbDay_Start.HelpText = "";
            ftbDay_Start.IsChanged = false;
            ftbDay_Start.LabelLength = 70;
            ftbDay_Start.LabelText = "Ngày chọn bắt đầu :";
            ((Control)ftbDay_Start).Location = new System.Drawing.Point(280, 8);
            ((Control)ftbDay_Start).Name = "ftbDate";
            ((Control)ftbDay_Start).Size = new System.Drawing.Size(140, 40);
            ((Control)ftbDay_Start).TabIndex = 1;
            ((Control)ftbDay_Start).Text = "Ngày chọn bắt đầu :";
            ((Control)ftbDay_End).BackColor = Color.Transparent;
            ((Control)ftbDay_End).Enabled = true;
            ftbDay_End.HelpText = "";
            ftbDay_End.IsChanged = false;
            ftbDay_End.LabelLength = 70;
            ftbDay_End.LabelText = "Ngày chọn kết thúc :";
            ((Control)ftbDay_End).Location = new System.Drawing.Point(430, 8);
            ((Control)ftbDay_End).Name = "ftbDateEnd";
            ((Control)ftbDay_End).Size = new System.Drawing.Size(140, 40);
            ((Control)ftbDay_End).TabIndex = 1;
            ((Control)ftbDay_End).Text = "Ngày chọn kết thúc :";

            ftbRefresh.HelpText = "";
            ((SimpleButton)ftbRefresh).Image = ((Image)(resources.GetObject("search_d")));
            ((Control)ftbRefresh).Location = new System.Drawing.Point(580, 8);
            ((Control)ftbRefresh).Name = "ftbRefresh";
            ((Control)ftbRefresh).Size = new System.Drawing.Size(100, 42);
            ((Control)ftbRefresh).TabIndex = 14;
            ((Control)ftbRefresh).Text = "Nạp dữ liệu ";
            ((Control)ftbRefresh).Click += new System.EventHandler(ftbRefresh_Click);
            ((Control)ftbPeriod).BackColor = Color.Transparent;
            ((Control)ftbPeriod).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular,
                GraphicsUnit.Point, (byte)163);
            ftbPeriod.HelpText = "";
            ftbPeriod.LabelText = "Chọn kì :";
            ((Control)ftbPeriod).Location = new System.Drawing.Point(10, 9);
            ((Control)ftbPeriod).Name = "ftbPayroll";
            ((Control)ftbPeriod).Size = new System.Drawing.Size(200, 38);
            ((Control)ftbPeriod).TabIndex = 13;
            ((Control)ftbPeriod).Text = "Chọn kì :";
            ftbPeriod.ComboChange += new ComboChangedEventHandler(ftbPeriod_ComboChange);

            //
            //Hr_Labor_Plan_New
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(480, 284);
            Name = "Hr_Labor_Plan_New";
            Text = "Hr_Labor_Plan_New";

            ((ISupportInitialize)(groupGrid)).EndInit();
            ((Control)groupGrid).ResumeLayout(false);
            ((ISupportInitialize)(groupBox)).EndInit();
            ((Control)groupBox).ResumeLayout(false);
            ((ISupportInitialize)(garreriaGroupBox1)).EndInit();
            ((Control)garreriaGroupBox1).ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

    }
}

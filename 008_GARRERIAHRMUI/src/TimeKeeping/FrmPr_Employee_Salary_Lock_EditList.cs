/*
 * A Windows Forms list screen shows salary-lock rows in a grid, filtered by a date range and an
 * optional employee. A period combo fills the start and end date editors, and the refresh button
 * copies those editors into fields. arrangeName then builds a key from the dates and the chosen
 * employee, sends it with the dates to the data object and rebinds the grid. The lock checkbox
 * switches which employee list feeds the employee combo. LoadData must have run once to create the
 * data object before SetControls, arrangeName or the checkbox handler use it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmPr_Employee_Salary_Lock_EditList : FrmDataEditList
    {
        #region Declare
        /// <summary>
        /// Typed reference to the same object held in DataObject; it stays null until the first
        /// LoadData call creates it.
        /// </summary>
        private Pr_Employee_Salary_Lock objectGrid = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Start of the filter range, sent to the data object as Day_Start.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the filter range, sent to the data object as Day_End.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Filter key sent to the data object through FormName.
        /// </summary>
        private string Type_ID = String.Empty;
        /// <summary>
        /// Holds the employee combo's selected value as text, or an empty string when nothing is
        /// selected.
        /// </summary>
        private string Department_ID = String.Empty;
        #endregion

        #region Contructor
        public FrmPr_Employee_Salary_Lock_EditList()
        {
            // Only builds the controls; the base form gets no GARRERIAMain, so no period, grid or
            // data setup happens.
            InitializeComponent();           
        }

        /// <summary>
        /// Fills the period combo and configures the grid, but does not load rows.
        /// </summary>
        public FrmPr_Employee_Salary_Lock_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            Type_ID = string.Empty;
            Department_ID = String.Empty;
            InitializeComponent();

            this.ShowTextFooter = false;
            SetDate(reportOptionTwo, reportPeriodDate);
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Opens the screen on a caller-given range and loads it straight away.
        /// </summary>
        public FrmPr_Employee_Salary_Lock_EditList(GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd)
            : base(ftsmain)
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            Type_ID = String.Empty;
            Department_ID = String.Empty;
            reportOptionTwo = dayStart;
            reportPeriodDate = dayEnd;
            InitializeComponent();

            // The fields and editors are assigned again after SetDate so the caller's range is
            // what ends up in them, whatever the period selection wrote.
            SetDate(reportOptionTwo, reportPeriodDate);
            reportOptionTwo = dayStart;
            reportPeriodDate = dayEnd;
            this.dateTimeStart.DateTime.EditValue = reportOptionTwo;
            this.dateTimeEnd.DateTime.EditValue = reportPeriodDate;

            this.ShowTextFooter = false;            
            ConfigGrid();
            LoadLayout();
            LoadData();
        }
        #endregion

        #region Method
        /// <summary>
        /// Bind Grid Header
        /// </summary>
        public override void BindGrid()
        {
            // The grid is rebuilt from DataObject's current table, so DataObject must already
            // exist.
            grid.CreateGrid(
                DataObject.DataSet, 
                DataObject.DataTable, 
                DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_ID"),
                false,
                false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_Start"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_End"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_Start_Edit"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_End_Edit"), "", "");
            // Lock gets a check column with a header checkbox, unlike Locked below, which gets a
            // plain check column.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Lock"));
            grid.SetDateColumn(DataObject.GetFieldInfo("CreatedDate"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("ModifiedDate"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("CreatedUser"),
                false,
                false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ModifiedUser"),
                false,
                false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Locked"));
            grid.BindData();
        }

        /// <summary>
        /// Load Data
        /// </summary>
        public override void LoadData()
        {
            // On the first call the data object is only created and the method returns without
            // querying; rows come from a later call.
            if (objectGrid == null)
            {
                DataObject = new Pr_Employee_Salary_Lock(GARRERIAMain, true);
                objectGrid = (Pr_Employee_Salary_Lock)DataObject;
                return;
            }
            objectGrid.Day_Start = Convert.ToDateTime(reportOptionTwo);
            objectGrid.Day_End = Convert.ToDateTime(reportPeriodDate);
            // Type_ID is built in arrangeName, which also applies it to its own reload.
            objectGrid.FormName = Type_ID;
            objectGrid.LoadData();
        }

        private void SetDate(DateTime dayStart, DateTime dayEnd)
        {
            // Loads the report periods and selects the first one, so the list must hold at least
            // one period.
            System.Collections.ArrayList objRePeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cbReportPeriod.Set(objRePeriod);
            cbReportPeriod.ComboBox.SelectedIndex = 0;
        }

        private void cbReportPeriod_SelectedIndexChanged(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                try
                {
                    // Copies the chosen period's start and end into both the fields and the
                    // editors. Only GARRERIAException is handled here.
                    ReportPeriod ca = (ReportPeriod)cbReportPeriod.ComboBox.SelectedItem;
                    // The chosen period's dates replace any range typed into the editors earlier.
                    reportOptionTwo = ca.DayStart;
                    reportPeriodDate = ca.DayEnd;
                    this.dateTimeStart.DateTime.EditValue = reportOptionTwo;
                    this.dateTimeEnd.DateTime.EditValue = reportPeriodDate;
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }            
        }

        public override void SetControls()
        {
            // Fills the employee combo from the "Employee_ZK" source into objectGrid's DataSet, so
            // objectGrid must be non-null here.
            comboEmployee.Set(GARRERIAMain,
                "Employee_ZK",
                objectGrid.DataSet,
                "Employee_ID", "Employee_Name",
                ComboComType.NameOnly,
                true,
                GARRERIAComboCom.GARRERIAComboComMode.ReadAndFillData);
        }

        private void arrangeName()
        {
            try
            {
                // A null selection becomes an empty string, which leaves the key ending in a bare
                // comma.
                Department_ID = ((DevExpress.XtraEditors.BaseEdit)this.comboEmployee.ComboBox).EditValue==null ? String.Empty:((DevExpress.XtraEditors.BaseEdit)this.comboEmployee.ComboBox).EditValue.ToString();
                if (checkLock.CheckBox.Checked)
                {
                    // The key joins the marker text, start and end dates as yyyy-MM-dd, and the
                    // employee value with commas; for employee E01 it ends in ",E01".
                    Type_ID = "Pr_Employee_Salary_Lock_EditList,CDayStart:" + reportOptionTwo.ToString("yyyy-MM-dd") + "," + reportPeriodDate.ToString("yyyy-MM-dd") + "," + Department_ID;
                }
                else
                {
                    Type_ID = "Pr_Employee_Salary_Lock_EditList,CDayStart:" + reportOptionTwo.ToString("yyyy-MM-dd") + "," + reportPeriodDate.ToString("yyyy-MM-dd") + "," + Department_ID;                    
                }
                // The data object's dates are read from the editors, not the fields; btnrefresh
                // copies the editors into the fields first, so the key and these dates match.
                objectGrid.Day_Start = Convert.ToDateTime(dateTimeStart.DateTime.EditValue);
                objectGrid.Day_End = Convert.ToDateTime(dateTimeEnd.DateTime.EditValue);
                objectGrid.FormName = Type_ID;
                objectGrid.LoadData();
                grid.BindData();
            }
            catch (Exception ex)
            {
                // Errors are passed to the background handler, so a failed reload leaves the grid
                // as it was.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Get FrmDicList
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the dictionary list form type for a table through the shared lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Get FrmDicEditDetail
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {            
            // Resolves the dictionary edit form type for a table through the HRM lookup.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion



        private void btnrefresh_Click(object sender, EventArgs e)
        {
            // The fields must be updated before arrangeName, which builds the key from them.
            reportOptionTwo = Convert.ToDateTime(dateTimeStart.DateTime.EditValue);
            reportPeriodDate = Convert.ToDateTime(dateTimeEnd.DateTime.EditValue);
            arrangeName();
        }

        private void checkLock_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When checked, the combo is refilled from "Employee_Lock_ZK"; otherwise it is
                // refilled from "Employee_ZK". Any exception is discarded without a message.
                if (checkLock.CheckBox.Checked)
                {
                    comboEmployee.Set(GARRERIAMain,
                   "Employee_Lock_ZK",
                   objectGrid.DataSet,
                   "Employee_ID", "Employee_Name",
                   ComboComType.NameOnly,
                   true,
                   GARRERIAComboCom.GARRERIAComboComMode.ReadAndFillData); 
                }
                else
                {
                    comboEmployee.Set(GARRERIAMain,
                   "Employee_ZK",
                   objectGrid.DataSet,
                   "Employee_ID", "Employee_Name",
                   ComboComType.NameOnly,
                   true,
                   GARRERIAComboCom.GARRERIAComboComMode.ReadAndFillData); 
                }
            }
            catch
            {}
        }


        protected override void Dispose(bool disposing)
        {
            // Disposes only the components container; the base form disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Generated Code
     
        /// <summary>
        /// Runs the reload for the current range and employee.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnrefresh;
        /// <summary>
        /// Editor for the range end; its value is read on refresh.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom dateTimeEnd;
        /// <summary>
        /// Editor for the range start; its value is read on refresh.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom dateTimeStart;

        #endregion

        /// <summary>
        /// Builds the filter bar and wires ComboChange to the period handler, CheckedChanged to the
        /// lock handler and Click to the refresh handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Lock_EditList));
            this.btnrefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dateTimeEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateTimeStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cbReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.comboEmployee = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.checkLock = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(8, 6);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1230, 659);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(8, 123);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(770, 457);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(6);
            this.split.Size = new System.Drawing.Size(1230, 670);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.checkLock);
            this.groupTop.Controls.Add(this.comboEmployee);
            this.groupTop.Controls.Add(this.btnrefresh);
            this.groupTop.Controls.Add(this.dateTimeEnd);
            this.groupTop.Controls.Add(this.dateTimeStart);
            this.groupTop.Controls.Add(this.cbReportPeriod);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1230, 106);
            // 
            // btnrefresh
            // 
            this.btnrefresh.HelpText = "";
            ((DevExpress.Utils.ImageOptions)(this.btnrefresh.ImageOptions)).Image = ((System.Drawing.Image)(resources.GetObject("btnrefresh.ImageOptions.Image")));
            this.btnrefresh.Location = new System.Drawing.Point(1092, 7);
            this.btnrefresh.Name = "btnrefresh";
            this.btnrefresh.Size = new System.Drawing.Size(120, 36);
            this.btnrefresh.TabIndex = 7;
            this.btnrefresh.Text = "Refesh";
            this.btnrefresh.Click += new System.EventHandler(this.btnrefresh_Click);
            // 
            // dateTimeEnd
            // 
            this.dateTimeEnd.BackColor = System.Drawing.Color.Transparent;
            this.dateTimeEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateTimeEnd.HelpText = "";
            this.dateTimeEnd.IsChanged = true;
            this.dateTimeEnd.LabelLength = 80;
            this.dateTimeEnd.LabelText = "Đến:";
            this.dateTimeEnd.Location = new System.Drawing.Point(584, 10);
            this.dateTimeEnd.Name = "dateTimeEnd";
            this.dateTimeEnd.Size = new System.Drawing.Size(288, 34);
            this.dateTimeEnd.TabIndex = 5;
            this.dateTimeEnd.Text = "Đến:";
            // 
            // dateTimeStart
            // 
            this.dateTimeStart.BackColor = System.Drawing.Color.Transparent;
            this.dateTimeStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateTimeStart.HelpText = "";
            this.dateTimeStart.IsChanged = true;
            this.dateTimeStart.LabelLength = 80;
            this.dateTimeStart.LabelText = "Từ";
            this.dateTimeStart.Location = new System.Drawing.Point(266, 10);
            this.dateTimeStart.Name = "dateTimeStart";
            this.dateTimeStart.Size = new System.Drawing.Size(288, 34);
            this.dateTimeStart.TabIndex = 4;
            this.dateTimeStart.Text = "Từ";
            // 
            // cbReportPeriod
            // 
            this.cbReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cbReportPeriod.Font = new System.Drawing.Font("Courier New", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportPeriod.HelpText = "";
            this.cbReportPeriod.LabelLength = 80;
            this.cbReportPeriod.LabelText = "Kỳ: ";
            this.cbReportPeriod.Location = new System.Drawing.Point(8, 10);
            this.cbReportPeriod.Name = "cbReportPeriod";
            this.cbReportPeriod.Size = new System.Drawing.Size(250, 34);
            this.cbReportPeriod.TabIndex = 2;
            this.cbReportPeriod.Text = "Kỳ: ";
            this.cbReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbReportPeriod_SelectedIndexChanged);
            // 
            // comboEmployee
            // 
            this.comboEmployee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboEmployee.HelpText = "";
            this.comboEmployee.IsChanged = true;
            this.comboEmployee.LabelText = "Nhân viên";
            this.comboEmployee.Location = new System.Drawing.Point(266, 54);
            this.comboEmployee.Margin = new System.Windows.Forms.Padding(4);
            this.comboEmployee.Name = "comboEmployee";
            this.comboEmployee.Size = new System.Drawing.Size(478, 36);
            this.comboEmployee.TabIndex = 8;
            this.comboEmployee.Text = "Nhân viên";
            // 
            // checkLock
            // 
            this.checkLock.BackColor = System.Drawing.Color.Transparent;
            this.checkLock.HelpText = "";
            this.checkLock.LabelLenght = 80;
            this.checkLock.LabelText = "Lock: ";
            this.checkLock.Location = new System.Drawing.Point(8, 56);
            this.checkLock.Name = "checkLock";
            this.checkLock.Size = new System.Drawing.Size(214, 34);
            this.checkLock.TabIndex = 10;
            this.checkLock.Text = "Lock: ";
            this.checkLock.CheckedChanged += new System.EventHandler(this.checkLock_CheckedChanged);
            // 
            // FrmPr_Employee_Salary_Lock_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 709);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmPr_Employee_Salary_Lock_EditList";
            this.Text = "Khóa lương";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Period picker whose choice sets both date editors.
        /// </summary>
        private GARRERIASingleComboCom cbReportPeriod;
        /// <summary>
        /// Employee filter; its value becomes the last part of the key.
        /// </summary>
        private GARRERIAComboCom comboEmployee;
        /// <summary>
        /// Switches which employee source fills the employee combo.
        /// </summary>
        private GARRERIACheckCom checkLock;
    }
}

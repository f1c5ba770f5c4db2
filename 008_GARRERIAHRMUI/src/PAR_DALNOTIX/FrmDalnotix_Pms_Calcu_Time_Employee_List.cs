/*
 * Lists employee payroll time-calculation rows for one pay period in a grid, with a period combo,
 * a Refresh button and an Update Data button. The main constructor binds and configures the grid,
 * fills the period combo, selects the period containing today and then loads data. The two
 * DateTime fields hold the selected period's start and end and are shared by every handler.
 * Changing the combo only updates those fields; Refresh reloads rows for them, and Update Data
 * first runs the static UpdateDataAPI for the same range and then reloads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


namespace GARRERIA.HRMUI.PAR_DALNOTIX
{
    /// <summary>
    /// Summary description for FrmDalnotix_Pms_Calcu_Time_Employee_List.
    /// </summary>
    public class FrmDalnotix_Pms_Calcu_Time_Employee_List : FrmDataList
    {
        /// <summary>
        /// Typed handle on DataObject; it stays null until the first LoadData call, which is how
        /// LoadData tells a first load from a reload.
        /// </summary>
        private Dalnotix_Pms_Calcu_Time_Employee m_Dalnotix_Pms_Calcu_Time_Employee;
        private System.ComponentModel.IContainer components;

        private GARRERIAButton btnUpdate;

        private GARRERIAButton btnRefresh;

        private GARRERIASingleComboCom ddlPeriod;

        /// <summary>
        /// Start date of the selected pay period, set by LoadPeriod and ddlPeriod_ComboChange and
        /// passed as the range start to the data object and UpdateDataAPI.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;

        /// <summary>
        /// End date of the selected pay period, paired with reportOptionTwo.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;

        #region Public Methods and Constructors

        /// <summary>
        /// Builds the controls only; the grid is not bound and no periods or rows are loaded.
        /// </summary>
        public FrmDalnotix_Pms_Calcu_Time_Employee_List()
        {
            InitializeComponent();


        }

        /// <summary>
        /// Order matters: LoadPeriod sets the period fields from the combo before LoadData runs, so
        /// any later reload uses a real period range rather than the initial Today values.
        /// </summary>
        public FrmDalnotix_Pms_Calcu_Time_Employee_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Calculation time payroll employee")
        {
            InitializeComponent();

            BindGrid();

            ConfigGrid();
            LoadLayout();
            LoadPeriod(reportOptionTwo,reportPeriodDate);
            LoadData();
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Only dayStart is compared: the first period with DayStart &lt;= dayStart &lt;= DayEnd is
        /// selected. For example, with dayStart on the 15th and a listed period running from the
        /// 1st to the 30th of that month, that period wins.
        /// </summary>
        private void LoadPeriod(DateTime dayStart, DateTime dayEnd)
        {
            ArrayList ar = ReportPeriod.LoadReportPeriodByMonth_PR(this.GARRERIAMain,true);
            this.ddlPeriod.Set(ar);
            int i = 0;
            while (i < this.ddlPeriod.ComboBox.Properties.Items.Count)
            {
                ReportPeriod rep = (ReportPeriod)this.ddlPeriod.ComboBox.Properties.Items[i];
                if ((rep.DayStart.CompareTo(dayStart) <= 0))
                {
                    if ((rep.DayEnd.CompareTo(dayStart) >= 0))
                    {
                        ddlPeriod.ComboBox.SelectedIndex = i;
                        reportOptionTwo = rep.DayStart;
                        reportPeriodDate = rep.DayEnd;
                        break;
                    }
                }
                i = i + 1;
            }

            // When no period contains dayStart, the first entry is selected, and the two period
            // fields keep their earlier values.
            if ((ddlPeriod.ComboBox.SelectedIndex < 0))
            {
                ddlPeriod.ComboBox.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// The first call creates the data object without passing the period dates; each later call
        /// copies the current period fields onto it and reloads it.
        /// </summary>
        public override void LoadData()
        {
            if ((this.m_Dalnotix_Pms_Calcu_Time_Employee == null))
            {
                this.DataObject = new Dalnotix_Pms_Calcu_Time_Employee(this.GARRERIAMain,true);
                this.m_Dalnotix_Pms_Calcu_Time_Employee = ((Dalnotix_Pms_Calcu_Time_Employee)(this.DataObject));
            }
            else
            {
                this.m_Dalnotix_Pms_Calcu_Time_Employee.Day_Start = this.reportOptionTwo;
                this.m_Dalnotix_Pms_Calcu_Time_Employee.Day_End = this.reportPeriodDate;
                this.m_Dalnotix_Pms_Calcu_Time_Employee.LoadData();
            }
        }

        /// <summary>
        /// Builds the grid from the data object's DataSet and table, then declares one column per
        /// field. Col_ID is the only text column given true as its last argument. The date columns
        /// use the pattern day, month and four-digit year with a dash and space between parts.
        /// BindData runs last, after every column is declared.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Col_ID"), false, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_ID"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_Number"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_Name"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Pay_Centre"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Pay_Element"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Element_Description"), false, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("ElementEntry_Date"), "dd- MM- yyyy", "dd- MM- yyyy");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Budget_Code"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Document_No"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Accounting_Flex"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Accounting_Percent"), false, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Pay_System_Amount"), 2);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Pay_Tax_Amount"), 2);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Pay_Soc_Amount"), 2);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Pay_Amount"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Batch_No"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Payroll_Code"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Total_Day"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Total_TimeAll"), false, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Total_Meal"), 2);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Total_Money"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_ACcode"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Dep_Code"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Stop_Date"), false, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Stop_Reason_ID"), 2);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Total_Hour"), 2);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Total_OverTime"), 2);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Total_Allowance"), 2);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Pay_Date"), "dd- MM- yyyy", "dd- MM- yyyy");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Date_End"), "dd- MM- yyyy", "dd- MM- yyyy");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Department_Code"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_Cost_Status"), false, false);
            this.grid.BindData();
        }

        public override void GetfrmDataEditDetail(Boolean isnew, Object id)
        {

        }

        /// <summary>
        /// Resolves the dictionary edit form type for a table name through the HRM type lookup.
        /// </summary>
        public override System.Type GetFrmDicEditList(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        #endregion
        #region Protected Methods
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

        }
        #endregion
        #region Events
        /// <summary>
        /// Runs the server-side update for the selected period range. On success the grid is
        /// reloaded before the success message; on failure err, filled by UpdateDataAPI, is shown.
        /// </summary>
        private void btnUpdate_Click(Object sender, EventArgs e)
        {
            try
            {
                // The wait dialog is hidden on each path, including the catch, before any message
                // box appears.
                GARRERIAMain.WaitDialogShow("",  "", 0, 0);

                string err = string.Empty;
                if (Dalnotix_Pms_Calcu_Time_Employee.UpdateDataAPI(GARRERIAMain, this.reportOptionTwo, this.reportPeriodDate, ref err))
                {
                    LoadData();

                    GARRERIAMain.WaitDialogHide();
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("frmHRMDatamanager","Update_Successful"));
                }
                else
                {
                    GARRERIAMain.WaitDialogHide();
                    GARRERIAMessageBox.ShowErrorMessage(err);
                }

            }
            catch (Exception exception)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Reloads rows for the period currently held in the two date fields.
        /// </summary>
        private void btnRefresh_Click(Object sender, EventArgs e)
        {

            try
            {
                LoadData();
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }

        }
        /// <summary>
        /// Stores the new period's start and end only; rows are not reloaded until Refresh or
        /// Update Data is clicked.
        /// </summary>
        private void ddlPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            ReportPeriod rep= (ReportPeriod)this.ddlPeriod.ComboBox.SelectedItem;
            this.reportOptionTwo = rep.DayStart;
            reportPeriodDate = rep.DayEnd;
        }

        #endregion
        #region Dispose
        /// <summary>
        /// Disposes the designer component container before the base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        #endregion
        #region CODE DOG
        /// <summary>
        /// Creates the Update Data and Refresh buttons and the Pay Period combo, puts them in the
        /// bottom panel docked to the top, and wires their Click and ComboChange events to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDalnotix_Pms_Calcu_Time_Employee_List));
            this.btnUpdate = new GARRERIAButton();
            this.btnRefresh = new GARRERIAButton();
            this.ddlPeriod = new GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(940, 32);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(1, 36);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(942, 476);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(945, 9);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnUpdate);
            this.palBottom.Controls.Add(this.btnRefresh);
            this.palBottom.Controls.Add(this.ddlPeriod);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(1, 517);
            this.palBottom.Size = new System.Drawing.Size(942, 40);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(943, 36);
            this.palRight.Size = new System.Drawing.Size(156, 516);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(941, 36);
            this.splitRight.Size = new System.Drawing.Size(11, 516);
            // 
            // btnUpdate
            // 
            this.btnUpdate.HelpText = "";
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(573, 8);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(144, 28);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "Update Data";
            this.btnUpdate.ToolTip = "Update Data";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.HelpText = "";
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(749, 8);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(112, 28);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.ToolTip = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ddlPeriod
            // 
            this.ddlPeriod.BackColor = System.Drawing.Color.Transparent;
            this.ddlPeriod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlPeriod.HelpText = "";
            this.ddlPeriod.LabelText = "Pay Period";
            this.ddlPeriod.Location = new System.Drawing.Point(15, 9);
            this.ddlPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.ddlPeriod.Name = "ddlPeriod";
            this.ddlPeriod.Size = new System.Drawing.Size(523, 24);
            this.ddlPeriod.TabIndex = 3;
            this.ddlPeriod.Text = "Pay Period";
            this.ddlPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.ddlPeriod_ComboChange);
            // 
            // FrmDalnotix_Pms_Calcu_Time_Employee_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1102, 560);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmDalnotix_Pms_Calcu_Time_Employee_List";
            this.Text = "Calculation time payroll employee";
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

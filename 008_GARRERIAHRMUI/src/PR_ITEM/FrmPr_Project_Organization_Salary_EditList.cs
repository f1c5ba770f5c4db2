/*
 * Shows a tree of project organizations beside a grid of per-organization salary rows for one pay
 * period. The user picks the period and can start generation of a new salary plan. The constructor
 * builds the controls, binds the tree, configures the grid and layout, picks a default period from
 * the server date, then calls LoadData. Whenever DataObject is null, LoadData only creates the
 * business object, which every later handler reaches through pr_Project_Organization_Salary. The
 * period combo sets the read-only date boxes, and those dates go into DayStart/DayEnd and into
 * ParaSQL as quoted yyyyMMdd strings before each reload.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Project_Organization_Salary_EditList : FrmDataEditList
    {
        /// <summary>
        /// Khai báo datatable field
        /// </summary>        
        private HRMBusiness.PR_ITEM.Pr_Project_Organization_Salary pr_Project_Organization_Salary;

        #region the control
        private IContainer components = null;
        /// <summary>
        /// Starts salary plan creation on the business object; see btnCreateList_Click.
        /// </summary>
        private GARRERIAButton btnCreateList;
        private GARRERIADateCom fromDate;
        private GARRERIADateCom toDate;
        /// <summary>
        /// Holds the ReportPeriod items that drive fromDate and toDate.
        /// </summary>
        private GARRERIASingleComboCom cboMonth;
        #endregion

        /// <summary>
        /// Khai báo hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmPr_Project_Organization_Salary_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            //Setting relative with treelist and grid control
            RelTreeListIdField = "Pr_Project_Organization_IDX";
            // Grid rows link to tree nodes by Pr_Project_Organization_IDX, and RefOrganization_IDX
            // is the parent key that BindTreeList passes to CreateTreeList to nest organizations.
            RelGridIdField = "Pr_Project_Organization_IDX";
            ParentRelGridIdField = "RefOrganization_IDX";
            //Generate control
            InitializeComponent();
            //Show default footer
            ShowTextFooter = true;
            ShowTreeList = true;
            //Binding control
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            // Must run before LoadData, because it fills fromDate and toDate, which LoadData turns
            // into DayStart, DayEnd and the ParaSQL date parameters.
            LoadLastestMonth();
            //Load data
            LoadData();
        }

        /// <summary>
        /// Builds the tree from the Pr_Project_Organization table of the shared DataSet, nesting
        /// rows by the id and parent fields set in the constructor. The key, parent and approver id
        /// columns are registered before BindData.
        /// </summary>
        public override void BindTreeList()
        {
            // Bind data to tree list control                
            treeList.CreateTreeList(DataObject.DataSet.Tables[TableName.Pr_Project_Organization], this.RelTreeListIdField, this.ParentRelGridIdField);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Pr_Project_Organization_IDX"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("RefOrganization_IDX"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("ApprovalUser_IDX"), false);
            treeList.BindData();
        }

        /// <summary>
        /// Chooses the default pay period from the server clock rather than the local one.
        /// </summary>
        private void LoadLastestMonth()
        {
            DateTime Last_Month_Day = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            DateTime LasMonthDay = new DateTime(Last_Month_Day.Year, Last_Month_Day.Month, 1); // ngày đầu tiên của tháng hiện tại
            // AddMonths(0) leaves the date unchanged, so the default window runs from the 1st to
            // the 11th of the server's current month. For example, on the 17th the window is still
            // the 1st through the 11th.
            DateTime default_DayEnd = LasMonthDay.AddMonths(0).AddDays(10);
            ArrayList lis = ReportPeriod.LoadReportPeriod_PR(GARRERIAMain, true);
            cboMonth.Set(lis);
            // Index 0 is the fallback selection when no period starts inside the window.
            cboMonth.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < cboMonth.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod item = (ReportPeriod)cboMonth.ComboBox.Properties.Items[i];
                // Takes the first period in list order whose start falls in the window, both ends
                // inclusive. That period's own start and end then replace the default window.
                if (item.DayStart >= LasMonthDay && item.DayStart <= default_DayEnd)
                {
                    cboMonth.ComboBox.SelectedIndex = i;
                    LasMonthDay = item.DayStart;
                    default_DayEnd = item.DayEnd;
                    break;
                }
            }
            // If nothing matched, the boxes show the 1st and the 11th while the combo stays on
            // index 0.
            fromDate.DateTime.EditValue = LasMonthDay;
            toDate.DateTime.EditValue = default_DayEnd;

        }

        public override void LoadData()
        {
            // Creates the business object, caches it in the typed field and returns without
            // fetching anything.
            if (DataObject == null)
            {
                DataObject = new HRMBusiness.PR_ITEM.Pr_Project_Organization_Salary(GARRERIAMain);
                pr_Project_Organization_Salary = (HRMBusiness.PR_ITEM.Pr_Project_Organization_Salary)DataObject;
                return;
            }
            // An empty FormName marks an object whose form name and SQL date parameters have not
            // been set yet, so this block runs once. Later period changes rebuild ParaSQL in
            // cboMonth_ComboChange instead.
            if (pr_Project_Organization_Salary.FormName == string.Empty)
            {
                // Name is set in InitializeComponent, so that value is what gets stored here.
                pr_Project_Organization_Salary.FormName = this.Name;
                pr_Project_Organization_Salary.ParaSQL = new Hashtable();
                // Each value is the date formatted as eight digits and wrapped in single quotes.
                pr_Project_Organization_Salary.ParaSQL.Add("@DayStart", ("'" + Convert.ToDateTime(fromDate.DateTime.EditValue).ToString("yyyyMMdd") + "'"));
                pr_Project_Organization_Salary.ParaSQL.Add("@DayEnd", ("'" + Convert.ToDateTime(toDate.DateTime.EditValue).ToString("yyyyMMdd") + "'"));
                pr_Project_Organization_Salary.ParaSQL.Add("@DayStartAttendence", ("'" + Convert.ToDateTime(fromDate.DateTime.EditValue).ToString("yyyyMMdd") + "'"));
                pr_Project_Organization_Salary.ParaSQL.Add("@DayEndAttendence", ("'" + Convert.ToDateTime(fromDate.DateTime.EditValue).ToString("yyyyMMdd") + "'"));
            }
            // These are refreshed on every call, so they always follow the current date boxes even
            // after ParaSQL was built.
            this.pr_Project_Organization_Salary.DayStart = Convert.ToDateTime(fromDate.DateTime.EditValue);
            this.pr_Project_Organization_Salary.DayEnd = Convert.ToDateTime(toDate.DateTime.EditValue);
            pr_Project_Organization_Salary.LoadData();
        }

        public override void BindGrid()
        {
            // Builds the columns from the business object's field info. Headcount fields use the
            // MAN number format and amount fields use IN10.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("CodeName"), false, false);            
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("Pr_Calc_Salary_Period_IDX"), true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("Pr_Project_Organization_IDX"), true);
            grid.SetDateColumn(DataObject.GetFieldInfo("FromDate"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("ToDate"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("NumberEmpSalaried"), ReportType.MAN);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NumberEmpApprenticed"), ReportType.MAN);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NumberEmpProbationary"), ReportType.MAN);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NumberEmpTemporary"), ReportType.MAN);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryPlan_ED"), ReportType.IN10);
            grid.SetNumberColumn(DataObject.GetFieldInfo("GrossSalary_ED"), ReportType.IN10);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NetSalary_ED"), ReportType.IN10);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SelfAmount_ED"), ReportType.IN10);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SelfAmount_PY"), ReportType.IN10);
            // The trailing id columns receive the values that GridTextBoxLookup copies from
            // matched rows.
            grid.SetTextColumn(DataObject.GetFieldInfo("ID"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Enable"));
            grid.SetTextColumn(DataObject.GetFieldInfo("UserIns"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("_RefOrganization_IDX"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ApprovalUser_IDX"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("RefOrganization_IDX"), false, false);
            grid.BindData();
        }

        /// <summary>
        /// Handles lookups for two id columns only; any other column does nothing here. Exceptions
        /// are passed to the exception manager instead of being raised.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string nColName = ncol.FieldName;
                if (nColName == "Pr_Calc_Salary_Period_IDX")
                {
                    // The period column is matched against DicOrganization by CodeName, and the
                    // matched row's _RefOrganization_IDX is copied into the grid column of the
                    // same name.
                    base.ProcessLookupColumn(sendgrid, textbox, TableName.DicOrganization, "CodeName", nrow, ncol, new string[] { "_RefOrganization_IDX" }, new string[] { "_RefOrganization_IDX" });
                }
                else if (nColName == "Pr_Project_Organization_IDX")
                {
                    // Matches against Pr_Project_Organization by CodeName and copies the row's
                    // ApprovalUser_IDX.
                    base.ProcessLookupColumn(sendgrid, textbox, TableName.Pr_Project_Organization, "CodeName", nrow, ncol, new string[] { "ApprovalUser_IDX" }, new string[] { "ApprovalUser_IDX" });
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs the base layout first so the columns exist, then makes the code, audit, id and date
        /// columns read-only.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.grid.ViewGrid.Columns["UserIns"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["CodeName"].OptionsColumn.AllowEdit = false;            
            this.grid.ViewGrid.Columns["_RefOrganization_IDX"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["ApprovalUser_IDX"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["FromDate"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["ToDate"].OptionsColumn.AllowEdit = false;
            //Config Toolbar
            ToolBar.ExpressionCalculationEnable = true;
            // Expression calculation and add-expression stay enabled while their toolbar buttons
            // are hidden.
            ToolBar.ExpressionCalculationVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.AddExpressionEnable = true;
            ToolBar.AddExpressionVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Resolves a lookup table name to its list form type through the shared resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Resolves the edit-detail form type through the HRM resolver instead.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Runs salary plan creation behind a wait dialog. The dialog is hidden on both success and
        /// failure, and the grid is not reloaded here.
        /// </summary>
        private void btnCreateList_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText("STR_PROCESSING", "Trình tự xử lý"), "", 0, 5000);
                pr_Project_Organization_Salary.CreateNewSalaryPlan();
                GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cboMonth_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The cast relies on every combo item being a ReportPeriod, as LoadLastestMonth
                // fills it. A null selection throws and goes to the exception manager.
                ReportPeriod rp = (ReportPeriod)cboMonth.ComboBox.SelectedItem;
                fromDate.DateTime.EditValue = rp.DayStart;
                toDate.DateTime.EditValue = rp.DayEnd;
                pr_Project_Organization_Salary.DayStart = Convert.ToDateTime(this.fromDate.DateTime.EditValue);
                pr_Project_Organization_Salary.DayEnd = Convert.ToDateTime(this.toDate.DateTime.EditValue);
                // A fresh table replaces ParaSQL because the old one still holds the previous
                // period's dates. When ParaSQL is null, the object reloads with only DayStart and
                // DayEnd set.
                if (((ObjectBase)pr_Project_Organization_Salary).ParaSQL != null)
                {
                    ((ObjectBase)pr_Project_Organization_Salary).ParaSQL = new Hashtable();
                    ((ObjectBase)pr_Project_Organization_Salary).ParaSQL.Add("@DayStart", ("'" + Convert.ToDateTime(fromDate.DateTime.EditValue).ToString("yyyyMMdd") + "'"));
                    ((ObjectBase)pr_Project_Organization_Salary).ParaSQL.Add("@DayEnd", ("'" + Convert.ToDateTime(toDate.DateTime.EditValue).ToString("yyyyMMdd") + "'"));
                    ((ObjectBase)pr_Project_Organization_Salary).ParaSQL.Add("@DayStartAttendence", ("'" + Convert.ToDateTime(fromDate.DateTime.EditValue).ToString("yyyyMMdd") + "'"));
                    ((ObjectBase)pr_Project_Organization_Salary).ParaSQL.Add("@DayEndAttendence", ("'" + Convert.ToDateTime(fromDate.DateTime.EditValue).ToString("yyyyMMdd") + "'"));
                    ((ObjectBase)pr_Project_Organization_Salary).LoadData();
                }
                else
                {
                    ((ObjectBase)pr_Project_Organization_Salary).LoadData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer,
            // and then the base form cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The date boxes are disabled, so their values change only through LoadLastestMonth or the
        /// period combo. The combo's ComboChange and the button's Click are hooked to their
        /// handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Project_Organization_Salary_EditList));
            this.cboMonth = new Base.Controls.GARRERIASingleComboCom();
            this.toDate = new Base.Controls.GARRERIADateCom();
            this.fromDate = new Base.Controls.GARRERIADateCom();
            this.btnCreateList = new Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(6, 176);
            this.groupGrid.Size = new System.Drawing.Size(1360, 363);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(6, 6);
            this.groupBox.Size = new System.Drawing.Size(1360, 154);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1548, 534);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnCreateList);
            this.groupTop.Controls.Add(this.toDate);
            this.groupTop.Controls.Add(this.fromDate);
            this.groupTop.Controls.Add(this.cboMonth);
            this.groupTop.Size = new System.Drawing.Size(1348, 122);
            // 
            // cboMonth
            // 
            this.cboMonth.HelpText = "";
            this.cboMonth.LabelText = "DAY_MONTH";
            this.cboMonth.Location = new System.Drawing.Point(315, 12);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(170, 21);
            this.cboMonth.TabIndex = 8;
            this.cboMonth.Text = "DAY_MONTH";
            this.cboMonth.ComboChange += new ComboChangedEventHandler(this.cboMonth_ComboChange);
            // 
            // toDate
            // 
            this.toDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.toDate.Enabled = false;
            this.toDate.HelpText = "";
            this.toDate.IsChanged = true;
            this.toDate.LabelText = "TO_DATE";
            this.toDate.Location = new System.Drawing.Point(0, 31);
            this.toDate.Name = "toDate";
            this.toDate.Size = new System.Drawing.Size(230, 21);
            this.toDate.TabIndex = 7;
            this.toDate.Text = "TO_DATE";
            // 
            // fromDate
            // 
            this.fromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.fromDate.Enabled = false;
            this.fromDate.HelpText = "";
            this.fromDate.IsChanged = true;
            this.fromDate.LabelText = "FROM_DATE";
            this.fromDate.Location = new System.Drawing.Point(0, 10);
            this.fromDate.Name = "fromDate";
            this.fromDate.Size = new System.Drawing.Size(230, 21);
            this.fromDate.TabIndex = 6;
            this.fromDate.Text = "FROM_DATE";
            // 
            // btnCreateList
            // 
            this.btnCreateList.Appearance.Options.UseTextOptions = true;
            this.btnCreateList.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCreateList.HelpText = "";
            this.btnCreateList.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateList.Image")));
            this.btnCreateList.Location = new System.Drawing.Point(3, 61);
            this.btnCreateList.Name = "btnCreateList";
            this.btnCreateList.Size = new System.Drawing.Size(94, 36);
            this.btnCreateList.TabIndex = 9;
            this.btnCreateList.Text = "CREATE_LIST";
            this.btnCreateList.Click += new EventHandler(this.btnCreateList_Click);
            // 
            // FrmPr_Project_Organization_Salary_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1562, 548);
            this.Name = "MonthAttendanceTotalList";
            this.Text = "MonthAttendanceTotalList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion              
    }
}

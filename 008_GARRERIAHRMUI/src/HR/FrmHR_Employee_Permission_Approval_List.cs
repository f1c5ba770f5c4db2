/*
 * A list form that shows employee permission-approval records for one permission type and date
 * range, and runs an approval step for a chosen organization. The month-and-type constructor
 * builds the grid, fills the period combo, picks a period by month and then loads data. One
 * Hr_Employee_Permission_Approval object backs the grid. Before each reload or stored-procedure
 * call, the form copies its dates, permission type and, for approval, organization ID into that
 * object. The period combo handler stores the chosen period's dates in both the date editors and
 * private fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using System.Collections;
using System.Data;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;
using Newtonsoft.Json;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Permission_Approval_List : FrmDataList
    {
        /// <summary>
        /// Start date of the selected period, set only by Cbo_ListPeriod_ComboChange and copied to
        /// Day_Start by LoadData.
        /// </summary>
        private DateTime reportOptionTwo;
        /// <summary>
        /// End date of the selected period, set alongside reportOptionTwo and copied to Day_End by
        /// LoadData.
        /// </summary>
        private DateTime reportPeriodDate;
        private string typePermission;
        /// <summary>
        /// Month number (1 to 12) used only by Cbo_Period to choose the initially selected period.
        /// </summary>
        private int Month;

        /// <summary>
        /// Typed view of DataObject, used to set the filter properties that the base DataObject
        /// type does not expose.
        /// </summary>
        Hr_Employee_Permission_Approval Hr_Employee_Permission_ApprovalList;

        public FrmHr_Employee_Permission_Approval_List()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Permission_Approval_List(GARRERIAMain ftsmain, int month,string typePermission)
            : base(ftsmain, "Hr_Employee_Permission_Approval_List")
        {
            InitializeComponent();
            // Appending the permission type gives the form a different Name for each type it is
            // opened with.
            Name = Name + "_" + typePermission;
            this.typePermission = typePermission;
            Month = month;

            BindGrid();
            ConfigGrid();
            ConfigAction();
            // Cbo_Period runs before LoadData because LoadData copies reportOptionTwo and
            // reportPeriodDate, which only the combo handler sets.
            Cbo_Period();
            LoadLayout();
            LoadData();

        }

        /// <summary>
        /// This constructor skips Cbo_Period and LoadData, so the period combo stays unfilled and
        /// typePermission stays null.
        /// </summary>
        public FrmHr_Employee_Permission_Approval_List(GARRERIAMain ftsmain,
            System.Data.DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds,
            tablename, condition, val, allowempty)
        {
            InitializeComponent();

            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
            if (Mode == ConstFrm.DB_INIT)
            {
                // In DB_INIT mode the data object wraps the DataSet handed to the form.
                DataObject = new Hr_Employee_Permission_Approval(GARRERIAMain, DataSet);
            }
            else
            {
                if (DataObject == null)
                {
                    // The second argument is true for every mode except DB_EMPTY.
                    DataObject = new Hr_Employee_Permission_Approval(GARRERIAMain, Mode != ConstFrm.DB_EMPTY);
                    Hr_Employee_Permission_ApprovalList = DataObject as Hr_Employee_Permission_Approval;
                }
                else {

                    // This branch writes through the typed reference, so it depends on the branch
                    // above having created DataObject and assigned
                    // Hr_Employee_Permission_ApprovalList.
                    Hr_Employee_Permission_ApprovalList.Type_Permission = typePermission;
                    Hr_Employee_Permission_ApprovalList.Day_Start = reportOptionTwo;
                    Hr_Employee_Permission_ApprovalList.Day_End = reportPeriodDate;
                    
                    DataObject.LoadData();
                }
            }
        }

        private void Cbo_Period()
        {
            ArrayList periods = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);
            Cbo_ListPeriod.Set(periods);

            // Index 0 is the fallback when no period starts in Month. The loop then picks the
            // first period whose DayStart month equals Month. It compares only the month, so with
            // Month 3 the first period starting in March of any year wins.
            Cbo_ListPeriod.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < Cbo_ListPeriod.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod)Cbo_ListPeriod.ComboBox.Properties.Items[i]).DayStart.Month == Month)
                {
                    Cbo_ListPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }

            // Binds the organization lookup to the data object's DataSet in grid list mode.
            C_Pr_Organization.Set(GARRERIAMain, this.DataObject.DataSet, ConfigWords.HR_GRID_ORGANIZATION, ListType.GRID, true);
        }
        #region grid

        public override void BindGrid()
        {
            // The grid is created on the data object's table, each listed field is registered, and
            // BindData runs only after every column is configured.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.PR_EMPLOYEE_ID), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.PR_EMPLOYEE_NAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.PR_ORGANIZATION_ID), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(ConfigWords.PERMISSION_FROM_DATETIME), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(ConfigWords.PERMISSION_TO_DATETIME), "", "");
            // The permission type column becomes a multi-column combo filled from
            // Dm_Type_Premission_Approval.GetTypePremissionApproval.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(ConfigWords.TYPE_PERMISSION), Dm_Type_Premission_Approval.GetTypePremissionApproval(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.KM_TYPE_PERMISSION_APPROVAL_ID), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.HOURS_VALUE), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.CONTENT), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.PR_SHIFT_TYPE_ID), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.START_HOURS), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.END_HOURS), false, true);
            // Check-in and check-out dates use FORMAT8, while the permission from/to columns above
            // pass empty format strings.
            grid.SetDateColumn(DataObject.GetFieldInfo(ConfigWords.INORDER_DAY), ConfigWords.FORMAT8, "");
            grid.SetDateColumn(DataObject.GetFieldInfo(ConfigWords.OUTORDER_DAY), ConfigWords.FORMAT8, "");
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.CREATE_DATE), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.USER_NAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.MODIFY_DATE), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.MODIFY_USER_NAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.TIME_HOUR_VALUE), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.TIME_MINUTE_VALUE), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.DURATION), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConfigWords.HR_KEY), false, true);
            grid.BindData();
        }
        #endregion

        #region layout

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // New, Edit and EditList stay enabled but hidden, so none of them appears on the
            // toolbar for this list.
            this.toolbar.NewEnable = true;
            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.EditEnable = true;
            this.toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.EditListEnable = true;
            this.toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        #endregion

        #region Events

        /// <summary>
        /// Dictionary edit and list form types are resolved by table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        private void Cbo_ListPeriod_ComboChange(object obj, ComboChangedEventArgs e)
        {
            try
            {
                if (this.Cbo_ListPeriod != null)
                {
                    if (Cbo_ListPeriod.ComboBox.SelectedIndex >= 0)
                    {
                        ReportPeriod reportPeriod = (ReportPeriod)Cbo_ListPeriod.ComboBox.SelectedItem;
                        // The editors receive the dates that Search and Approve read, and the
                        // fields receive the dates that LoadData uses.
                        this.DateFrom.DateTime.EditValue = reportPeriod.DayStart;
                        this.DateTo.DateTime.EditValue = reportPeriod.DayEnd;
                        this.reportOptionTwo = reportPeriod.DayStart;
                        this.reportPeriodDate = reportPeriod.DayEnd;
                        // The date editors are editable only when the period starts and ends in
                        // the same month. A period from the 26th of one month to the 25th of the
                        // next therefore locks the range to the period's own dates. The check
                        // ignores the year.
                        if (reportPeriod.DayStart.Month == reportPeriod.DayEnd.Month)
                        {
                            this.DateFrom.Enabled = true;
                            this.DateTo.Enabled = true;
                        }
                        else
                        {
                            this.DateFrom.Enabled = false;
                            this.DateTo.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void Action_Approval(object sender, EventArgs e)
        {
            // Approval needs an organization ID. Without one, the form shows a message and stops
            // before any data call.
            if (string.IsNullOrEmpty(C_Pr_Organization.txtID.Text))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Common", "ERR_SELECT_EMPLOYEE"));
                return;
            }

            try
            {
                GARRERIAMain.WaitDialogShow("", "", 0, 2);

                // The casts throw if an editor has no DateTime value, and the catch below reports
                // that through the exception manager.
                Hr_Employee_Permission_ApprovalList.Day_Start = (DateTime)this.DateFrom.DateTime.EditValue;
                Hr_Employee_Permission_ApprovalList.Day_End = (DateTime)DateTo.DateTime.EditValue;
                Hr_Employee_Permission_ApprovalList.Pr_Organization_Id = C_Pr_Organization.txtID.Text;
                Hr_Employee_Permission_ApprovalList.Type_Permission = typePermission;
                // Runs the approval stored procedure with the organization, date range and
                // permission type set just above. It reports failure through sqlError rather than
                // an exception.
                Hr_Employee_Permission_ApprovalList.CreateNewEmployeePremission_SP();

                // The wait dialog is hidden before any error box so it does not cover it, and the
                // finally block hides it again on the exception path.
                GARRERIAMain.WaitDialogHide();
                if (!string.IsNullOrEmpty( Hr_Employee_Permission_ApprovalList.sqlError))
                {
                    GARRERIAMessageBox.ShowErrorMessage(Hr_Employee_Permission_ApprovalList.sqlError);
                    // Clearing sqlError keeps a later approval from showing the same error again.
                    Hr_Employee_Permission_ApprovalList.sqlError = string.Empty;
                }
                // LoadData resets Day_Start and Day_End from the stored period fields, so this
                // reload uses the period's dates, not dates edited in the editors.
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// Reloads the grid with the dates currently in the editors and the form's permission type,
        /// with no organization filter and no stored procedure.
        /// </summary>
        private void Search_Employee(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.WaitDialogShow("", "", 0, 2);

                Hr_Employee_Permission_ApprovalList.Day_Start = (DateTime)this.DateFrom.DateTime.EditValue;
                Hr_Employee_Permission_ApprovalList.Day_End = (DateTime)DateTo.DateTime.EditValue;
                Hr_Employee_Permission_ApprovalList.Type_Permission = typePermission;
                DataObject.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                GARRERIAMain.WaitDialogHide();
            }
        }
        private void Action_ProcessLookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                // When the lookup changes its value, EndCurrentEdit commits the pending edit to
                // the bound DataSet row.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer components container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnSearch;
        private GARRERIAButton btnApproval;
        private GARRERIANameIDCom C_Pr_Organization;
        private GARRERIADateCom DateTo;
        private GARRERIADateCom DateFrom;
        private GARRERIASingleComboCom Cbo_ListPeriod;
        private GARRERIATreeList treeList;

        /// <summary>
        /// Builds the filter panel palBottom, docked at the top under the toolbar. It holds the
        /// period combo, the from and to dates, the organization lookup, and the Search and Approve
        /// buttons. It also wires the ComboChange, Lookup and Click handlers defined above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Permission_Approval_List));
            this.treeList = new GARRERIATreeList();
            this.Cbo_ListPeriod = new GARRERIASingleComboCom();
            this.DateFrom = new GARRERIADateCom();
            this.DateTo = new GARRERIADateCom();
            this.C_Pr_Organization = new GARRERIANameIDCom();
            this.btnApproval = new GARRERIAButton();
            this.btnSearch = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolbar.Size = new System.Drawing.Size(1008, 34);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 104);
            this.palMain.Size = new System.Drawing.Size(1008, 466);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1008, 5);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.Cbo_ListPeriod);
            this.palBottom.Controls.Add(this.DateFrom);
            this.palBottom.Controls.Add(this.DateTo);
            this.palBottom.Controls.Add(this.C_Pr_Organization);
            this.palBottom.Controls.Add(this.btnApproval);
            this.palBottom.Controls.Add(this.btnSearch);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 34);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4);
            this.palBottom.Size = new System.Drawing.Size(1008, 70);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1008, 104);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(0, 466);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1008, 104);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitRight.Size = new System.Drawing.Size(0, 466);
            // 
            // treeList
            // 
            this.treeList.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.treeList.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Blue;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.treeList.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeList.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeList.Appearance.OddRow.Options.UseBackColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Margin = new System.Windows.Forms.Padding(4);
            this.treeList.Name = "treeList";
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsNavigation.EnterMovesNextColumn = true;
            this.treeList.OptionsView.EnableAppearanceEvenRow = true;
            this.treeList.OptionsView.EnableAppearanceOddRow = true;
            this.treeList.Size = new System.Drawing.Size(250, 466);
            this.treeList.TabIndex = 0;
            // 
            // Cbo_ListPeriod
            // 
            this.Cbo_ListPeriod.HelpText = "";
            this.Cbo_ListPeriod.LabelLength = 90;
            this.Cbo_ListPeriod.LabelText = "Period";
            this.Cbo_ListPeriod.Location = new System.Drawing.Point(10, 8);
            this.Cbo_ListPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.Cbo_ListPeriod.Name = "Cbo_ListPeriod";
            this.Cbo_ListPeriod.Size = new System.Drawing.Size(300, 24);
            this.Cbo_ListPeriod.TabIndex = 0;
            this.Cbo_ListPeriod.Text = "Period";
            this.Cbo_ListPeriod.ComboChange += new ComboChangedEventHandler(this.Cbo_ListPeriod_ComboChange);
            // 
            // DateFrom
            // 
            this.DateFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DateFrom.HelpText = "";
            this.DateFrom.IsChanged = false;
            this.DateFrom.LabelLength = 90;
            this.DateFrom.LabelText = "From date";
            this.DateFrom.Location = new System.Drawing.Point(320, 8);
            this.DateFrom.Margin = new System.Windows.Forms.Padding(4);
            this.DateFrom.Name = "DateFrom";
            this.DateFrom.Size = new System.Drawing.Size(210, 24);
            this.DateFrom.TabIndex = 1;
            this.DateFrom.Text = "From date";
            // 
            // DateTo
            // 
            this.DateTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DateTo.HelpText = "";
            this.DateTo.IsChanged = false;
            this.DateTo.LabelLength = 90;
            this.DateTo.LabelText = "To date";
            this.DateTo.Location = new System.Drawing.Point(540, 8);
            this.DateTo.Margin = new System.Windows.Forms.Padding(4);
            this.DateTo.Name = "DateTo";
            this.DateTo.Size = new System.Drawing.Size(210, 24);
            this.DateTo.TabIndex = 2;
            this.DateTo.Text = "To date";
            // 
            // C_Pr_Organization
            // 
            this.C_Pr_Organization.DisplayName = "";
            this.C_Pr_Organization.HelpText = "";
            this.C_Pr_Organization.IsChanged = false;
            this.C_Pr_Organization.LabelLength = 90;
            this.C_Pr_Organization.LabelText = "Organization";
            this.C_Pr_Organization.Location = new System.Drawing.Point(10, 38);
            this.C_Pr_Organization.Margin = new System.Windows.Forms.Padding(4);
            this.C_Pr_Organization.Name = "C_Pr_Organization";
            this.C_Pr_Organization.Size = new System.Drawing.Size(520, 24);
            this.C_Pr_Organization.TabIndex = 3;
            this.C_Pr_Organization.Text = "Organization";
            this.C_Pr_Organization.TextIDLength = 100;
            this.C_Pr_Organization.TextNameLength = 320;
            this.C_Pr_Organization.Lookup += new LookupEventHandler(this.Action_ProcessLookup);
            // 
            // btnApproval
            // 
            this.btnApproval.Appearance.Options.UseTextOptions = true;
            this.btnApproval.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnApproval.HelpText = "";
            this.btnApproval.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnApproval.ImageOptions.Image")));
            this.btnApproval.Location = new System.Drawing.Point(650, 36);
            this.btnApproval.Margin = new System.Windows.Forms.Padding(4);
            this.btnApproval.Name = "btnApproval";
            this.btnApproval.Size = new System.Drawing.Size(100, 28);
            this.btnApproval.TabIndex = 4;
            this.btnApproval.Text = "Approve";
            this.btnApproval.Click += new System.EventHandler(this.Action_Approval);
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.Options.UseTextOptions = true;
            this.btnSearch.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSearch.HelpText = "";
            this.btnSearch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.ImageOptions.Image")));
            this.btnSearch.Location = new System.Drawing.Point(540, 36);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 28);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.Search_Employee);
            // 
            // FrmHr_Employee_Permission_Approval_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 570);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmHr_Employee_Permission_Approval_List";
            this.Text = "FrmHr_Employee_Permission_Approval_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Shows a list of personal income tax reduction records, one grid row per employee with paper,
 * relation, contract, leave-date, tax and A_ID/amount columns, and optionally a department tree
 * beside it. The form builds its data object, binds columns, then lets two combos narrow the grid.
 * The period combo sets start_month and end_month. The second combo picks a filter mode
 * (TRANGTHAI.DER, TT2 or TT3) that turns those dates into a grid filter on OFF_END_DATE. Both
 * combo handlers end in OnCboReportChange, so any change to either combo rebuilds the filter from
 * the current dates and mode. Creating and editing records are hidden from the toolbar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using System.Net.Http;
using static GARRERIA.Base.Forms.FrmDataList;
using GARRERIA.HRMUI.Common;
using DevExpress.Data;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// List of personal income tax reductions.
    /// </summary>
    public class FrmPr_Pit_Reduction_List : FrmDataList
    {
        #region Khai bao bien
        /// <summary>
        /// Holds designer components; it is disposed only when not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Period selector; its ComboChange handler rewrites start_month and end_month.
        /// </summary>
        private GARRERIASingleComboCom cboReport;
        /// <summary>
        /// Period bounds read by the OFF_END_DATE filters. Both default to today until a
        /// constructor argument or a period change replaces them.
        /// </summary>
        private DateTime start_month = DateTime.Today;
        private DateTime end_month = DateTime.Today;
        /// <summary>
        /// Employee passed to the data object; it stays empty when the department-tree constructor
        /// is used.
        /// </summary>
        private string employee_id = string.Empty;
        /// <summary>
        /// Filter-mode combo holding the TRANGTHAI.DER, TT2 and TT3 items built in SetControls.
        /// </summary>
        private GARRERIAComboCom cboGioitinh;
        #endregion
        /// <summary>
        /// Only creates the controls for designer support; no data is bound.
        /// </summary>
        public FrmPr_Pit_Reduction_List()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Opens the full list. InitializeComponent must run first because ConfigCombobox, the
        /// bindings and SetControls all use controls it creates.
        /// </summary>
        public FrmPr_Pit_Reduction_List(GARRERIAMain ftsmain)
            : base(ftsmain, FF.PR_PIT_REDUCTION)
        {
            // Names the key fields the base list uses to relate tree nodes and grid rows:
            // employees by EMPLOYEE_ID and their parent by DEPT_ID.
            RelTreeListIdField = HRM.EMPLOYEE_ID;
            RelGridIdField = HRM.EMPLOYEE_ID;
            ParentRelGridIdField = HRM.DEPT_ID;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            ConfigCombobox();

            // The department tree is shown only when the system variable PR_PIT_YN_TREE is exactly
            // "1".
            this.ShowTreeList = GARRERIASystemVar.PR_PIT_YN_TREE == "1";
            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();
            // Focuses the first department node; this index expects the department table to yield
            // at least one node.
            treeList.SetFocusedNode(treeList.Nodes[0]);
            base.LoadLayout();
            SetControls();
        }
        /// <summary>
        /// Opens the list for one employee and period without binding the department tree. It
        /// preselects the TT2 filter.
        /// </summary>
        public FrmPr_Pit_Reduction_List(GARRERIAMain ftsmain, string condition, string employee_id, DateTime start_month, DateTime end_month)
            : base(ftsmain, FF.PR_PIT_REDUCTION, condition)
        {
            // These assignments must come before ConfigCombobox, which matches a period in the
            // combo against these months.
            this.employee_id = employee_id;
            this.start_month = start_month;
            this.end_month = end_month;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            ConfigCombobox();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            base.LoadLayout();
            SetControls();
            ((Pr_Pit_Reduction)this.DataObject).pEmployee_ID = this.employee_id;
            // Shows TT2 as selected and applies its filter directly, using the start and end dates
            // passed in.
            cboGioitinh.ComboBox.EditValue = TRANGTHAI.TT2;
            OnCboReportChange(TRANGTHAI.TT2);
        }
        /// <summary>
        /// Loads the data.
        /// </summary>
        public override void LoadData()
        {
            // Both modes build the data object from the base Condition and employee_id.
            if (Mode == "0")
                DataObject = new Pr_Pit_Reduction(GARRERIAMain, Condition, employee_id);
            else
                DataObject = new Pr_Pit_Reduction(GARRERIAMain, Condition, employee_id);
        }
        /// <summary>
        /// Binds the grid.
        /// </summary>
        public override void BindGrid()
        {
            int pagesize = (int)GARRERIAMain.SystemVars[GARRERIAVarDefine.PagePerRecord];

            // The grid is created from the data object's table first; the column setups below
            // configure it, and BindData runs last.
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);           
            grid.SetNumberColumn(DataObject.GetFieldInfo(FF.LINE_NUMBER), true); 
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(FF.ORG_NAME), true);            
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.FULL_NAME), true, false);           
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(FF.SEX_CODE), true);           
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(FF.BIRTH_DATE), GARRERIAMain.SystemVars[GARRERIAVarDefine.SetDateFormat]);
            grid.SetNumberColumn(DataObject.GetFieldInfo(FF.AGE_YEAR), true);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.PAPER_ID), true, false);
            // Paper name is a lookup over the HR_EMPLOYEE_PAPER table keyed by PAPER_ID, showing
            // the name only; RELATION_NAME below works the same way over HR_EMPLOYEE_RELATION.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FF.PAPER_NAME), this.DataObject.DataSet.Tables[FF.HR_EMPLOYEE_PAPER],FF.PAPER_ID, FF.PAPER_NAME, ComboComType.NameOnly, true);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(FF.CONTRACT_FROM_DATE), VarG.DateFormat);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(FF.CONTRACT_TO_DATE), VarG.DateFormat);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.RELATION_CODE), true, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FF.RELATION_NAME), this.DataObject.DataSet.Tables[FF.HR_EMPLOYEE_RELATION], FF.RELATION_CODE, FF.RELATION_NAME, ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.OFF_START_DATE), true, true);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(FF.OFF_START_DATE), GARRERIAMain.SystemVars[GARRERIAVarDefine.SetDateFormat]);
            // OFF_END_DATE is the column that the filter modes in OnCboReportChange act on.
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.OFF_END_DATE), true, true);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(FF.OFF_END_DATE), GARRERIAMain.SystemVars[GARRERIAVarDefine.SetDateFormat]);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.EMPLOYEE_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.ORG_ID), true, false);            
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.ORG_ID4), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.TAX_NUMBER), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(FF.TAX_YN));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(FF.TAX_DATE), GARRERIAMain.SystemVars[GARRERIAVarDefine.SetDateFormat]);
            grid.SetCheckColumn(DataObject.GetFieldInfo(FF.I_DEPEN_YN));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(FF.I_DEPEN_STR), GARRERIAMain.SystemVars[GARRERIAVarDefine.SetDateFormat]);
            // A_ID through A_ID8 are paired with amount columns and are all shown as text.
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_EXP_INCOME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_ID1), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_EXP_MOUNT1), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_ID2), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_EXP_MOUNT2), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_ID3), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_EXP_MOUNT3), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_ID4), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_EXP_MOUNT4), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_ID5), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_EXP_MOUNT5), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_ID6), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_EXP_MOUNT6), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_ID7), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_EXP_MOUNT7), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_ID8), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FF.A_EXP_MOUNT8), true, false);

            grid.BindData();
        }
        /// <summary>
        /// Binds the tree list.
        /// </summary>
        public override void BindTreeList()
        {
            // Builds the department hierarchy from HR_DIC_DEPT, nesting each row under the row
            // whose DEPT_ID equals its DEPT_ID_MANAGE.
            this.treeList.CreateTreeList(DataObject.DataSet.Tables[FF.HR_DIC_DEPT], FF.DEPT_ID,FF.DEPT_ID_MANAGE);     
            treeList.SetTextColumn(DataObject.GetFieldInfo(FF.DEPT_ID), true);
            // The parent key column is configured but hidden.
            treeList.SetTextColumn(DataObject.GetFieldInfo(FF.DEPT_ID_MANAGE), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(FF.ORG_NAME), true, true);            
            treeList.BindData();
        }

        /// <summary>
        /// Gets the FRM DATA edit detail.
        /// </summary>
        /// <param name="isnew">if set to <c>true</c> [isnew].</param>
        /// <param name="id">The id.</param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
        }
        /// <summary>
        /// Shows the form editor.
        /// </summary>
        /// <param name="flgnew">if set to <c>true</c> [flgnew].</param>
        public override void ShowFormEditor(bool flgnew)
        {
        }
        /// <summary>
        /// Gets the type of the dictionary edit list form.
        /// </summary>
        /// <param name="tablename">The tablename.</param>
        /// <returns></returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // Resolves the dictionary edit form type for a table name through the shared HRM
            // dictionary lookup.
            return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Set after the base layout so the flag is not left as the base layout set it.
            ClearFilter = true;
        }
        /// <summary>
        /// Loads the layout.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // New and Edit are hidden; the editor overrides above do nothing.
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.EditVisible = BarItemVisibility.Never;

        }
        #region func
        private void ConfigCombobox()
        {
            // Loads month-based report periods; the loop below then preselects one of them.
            ArrayList report = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            #region Report
            //Kỳ lương nguyên tháng của tháng muốn lấy
            cboReport.Set(report);
            // Selects the first period whose start month equals start_month.Month and whose end
            // month equals end_month.Month; years are not compared. For example, with both dates
            // in May, a period running 1–31 May is chosen. If no period matches, the selection is
            // left unchanged.
            for (int i = 0; i < cboReport.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rep = (ReportPeriod)cboReport.ComboBox.Properties.Items[i];
                if (rep.DayStart.Month == start_month.Month && rep.DayEnd.Month == end_month.Month)
                {
                    cboReport.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            #endregion
        }
        /// <summary>
        /// Maps a filter-mode id to a grid filter. Each handled mode clears column filters before
        /// setting its own.
        /// </summary>
        private void OnCboReportChange(string selectedid)
        {
            // TRANGTHAI.DER only clears the filter, so every row is shown.
            if (selectedid == TRANGTHAI.DER)
            {
                ((ColumnView)this.grid.ViewGrid).ClearColumnsFilter();
            }
            else if (selectedid == TRANGTHAI.TT2)
            {
                ((ColumnView)this.grid.ViewGrid).ClearColumnsFilter();
                // Builds the filter text on OFF_END_DATE from start_month and end_month. The dates
                // are formatted with FF.formatday under the invariant culture, so the text does
                // not depend on the user's locale.
                this.grid.ViewGrid.ActiveFilterString = FF.OFF_END_DATE + AA.gte + this.start_month.ToString(FF.formatday, CultureInfo.InvariantCulture) + AA.and + FF.OFF_END_DATE + AA.Less + this.end_month.ToString(FF.formatday, CultureInfo.InvariantCulture) + FF.Date_Format_Now();
            }
            else if (selectedid == TRANGTHAI.TT3)
            {
                ((ColumnView)this.grid.ViewGrid).ClearColumnsFilter();
                // Builds a filter from OFF_END_DATE, end_month and AA.Is_Null.
                this.grid.ViewGrid.ActiveFilterString = FF.OFF_END_DATE + this.end_month.ToString(FF.formatday, CultureInfo.InvariantCulture) + AA.Is_Null;
            }
            else
            {
                // Unknown ids leave the current filter and summaries untouched.
                return;
            }
            // Recomputes the grid summaries so totals match the newly filtered rows.
            this.grid.ViewGrid.UpdateSummary();
        }
        /// <summary>
        /// Sets the controls.
        /// </summary>
        public void SetControls()
        {
            #region gioi tinh           
            // The item order fixes the combo order: all first, then TT2, then TT3.
            List<ItemCombobox> lbud = new List<ItemCombobox>();

            lbud.Add(new ItemCombobox(TRANGTHAI.DER, this.GARRERIAMain.ResourceManager, FF.ALL, AA.ALL));
            lbud.Add(new ItemCombobox(TRANGTHAI.TT2, this.GARRERIAMain.ResourceManager, FF.GREETTHAN_END_DATE_NOT_VALID, FF.GREETTHAN_END_DATE_NOT_VALID_DESC));
            lbud.Add(new ItemCombobox(TRANGTHAI.TT3, this.GARRERIAMain.ResourceManager, FF.GREETTHAN_END_DATE_VALID, FF.GREETTHAN_END_DATE_VALID_DESC));

            cboGioitinh.Set(lbud, FF.ID, 0, 0);
            #endregion  
        }
        #endregion
        #region event
        private void OnCboGioitinhChange(object sender, EventArgs e)
        {
            // Reapplies the filter for the chosen mode using the dates already stored.
            string strcbo = cboGioitinh.ComboBox.EditValue.ToString();
            OnCboReportChange(strcbo);
        }
        /// <summary> 
        /// Handles a change of the salary period.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="GARRERIA.Base.Controls.ComboChangedEventArgs"/> instance containing the event data.</param>
        private void OnSdvSalTongHopCboKyluongChange(object sender, ComboChangedEventArgs e)
        {
            // The selected item is the ReportPeriod object added in ConfigCombobox.
            ReportPeriod rp = (ReportPeriod)cboReport.ComboBox.SelectedItem;
            // Moves the start to the first day of the period's starting month, e.g. a period
            // starting 15 Mar 2024 gives 1 Mar 2024. The TT2 filter compares OFF_END_DATE against
            // this value.
            this.start_month = new DateTime(rp.DayStart.Year, rp.DayStart.Month, 1);
            // Moves the end to the last day of the period's ending month, e.g. a period ending 14
            // Apr 2024 gives 30 Apr 2024.
            this.end_month = new DateTime(rp.DayEnd.Year, rp.DayEnd.Month, 1).AddMonths(1).AddDays(-1);
            // Reapplies the current filter mode so the grid uses the new bounds at once.
            string strcbo = cboGioitinh.ComboBox.EditValue.ToString();
            OnCboReportChange(strcbo);
        }
        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; the base form is
            // disposed in both cases.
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
        /// <summary>
        /// Required method for Designer support 
        /// - do not modify the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.cboReport = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cboGioitinh = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1272, 24);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(208, 24);
            this.palMain.Size = new System.Drawing.Size(390, 560);
            // 
            // split
            // 
            this.split.Location = new System.Drawing.Point(598, 24);
            this.split.Size = new System.Drawing.Size(3, 560);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.cboReport);
            this.palBottom.Controls.Add(this.cboGioitinh);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 0);
            this.palBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palBottom.Size = new System.Drawing.Size(1272, 24);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(601, 24);
            this.palRight.Size = new System.Drawing.Size(671, 560);
            this.palRight.ToolTipTitle = "khoi tao";
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(601, 24);
            this.splitRight.Size = new System.Drawing.Size(3, 560);
            // 
            // cboReport
            // 
            this.cboReport.BackColor = System.Drawing.Color.Transparent;
            this.cboReport.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cboReport.HelpText = "";
            this.cboReport.LabelText = "Kỳ lương / Tháng";
            this.cboReport.Location = new System.Drawing.Point(3, 0);
            this.cboReport.Name = "cboReport";
            this.cboReport.Size = new System.Drawing.Size(200, 23);
            this.cboReport.TabIndex = 187;
            this.cboReport.Text = "Kỳ lương / Tháng";
            this.cboReport.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnSdvSalTongHopCboKyluongChange);
            // 
            // cboGioitinh
            // 
            this.cboGioitinh.BackColor = System.Drawing.Color.Transparent;
            this.cboGioitinh.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboGioitinh.HelpText = "";
            this.cboGioitinh.IsChanged = false;
            this.cboGioitinh.LabelText = "Nguyên tác nghỉ việc";
            this.cboGioitinh.Location = new System.Drawing.Point(209, 1);
            this.cboGioitinh.Name = "cboGioitinh";
            this.cboGioitinh.Size = new System.Drawing.Size(369, 21);
            this.cboGioitinh.TabIndex = 214;
            this.cboGioitinh.Text = "Nguyên tác nghỉ việc";
            this.toolTipController.SetTitle(this.cboGioitinh, "Nguyên tác nghỉ việc");
            this.toolTipController.SetToolTip(this.cboGioitinh, "Nguyên tác nghỉ việc");
            this.cboGioitinh.ComboChange += new System.EventHandler(this.OnCboGioitinhChange);
            // 
            // FrmPr_Pit_Reduction_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1272, 584);
            this.Name = "FrmPr_Pit_Reduction_List";
            this.Text = "FrmPr_Pit_Reduction_List";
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

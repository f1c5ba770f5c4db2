/*
 * Shows a department tree beside a grid of employee rows with up to 68 numeric day columns, and
 * lets the user pick a monthly report period and a column type before recomputing the rows. The
 * constructor selects the period that matches its date arguments, configures grid and tree, loads
 * the saved layout and fills the column-type combo. The period combo's change handler copies the
 * chosen start and end dates into two fields. Both buttons copy those dates and the column type
 * into the business object held in mPr_Salary_Deduction, set its mReset flag (false for btnAbsent,
 * true for btnGetDataFromXlsEx), call LoadData then UpdateData, and rebind the grid.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using Resources;


namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Round_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned in the LoadData override; it
        /// is null until that override has run, and both button handlers dereference it.
        /// </summary>
        public Hr_Time_Work_Round mPr_Salary_Deduction;
        #region Khai bao form
        #region Contructors

        /// <summary>
        /// Khởi tạo form
        /// </summary>
        public FrmHr_Time_Work_Round_EditList()
        {
            // Builds the controls only; none of the tree, grid, period or combo setup done by the
            // other constructor happens here.
            InitializeComponent();
        }

        /// <summary>
        /// reportOptionTwo holds the period start and reportPeriodDate the period end. Both start
        /// as today and are overwritten only in cboGroup_ComboChanged, so until that handler runs
        /// the buttons send today's date as both start and end.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today, reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Set to the focused tree node's RelTreeListIdField value, which the constructor makes the
        /// department name.
        /// </summary>
        private string mSalary_Card_No = string.Empty;

        /// <summary>
        /// BindTreeList and SetCboColumn_Type read DataObject.DataSet, so DataObject must already
        /// exist when they run here.
        /// </summary>
        public FrmHr_Time_Work_Round_EditList(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {

            InitializeComponent();
            // Tree and grid are related through the department name field, and the tree's
            // hierarchy uses the parent department field.
            RelTreeListIdField = Hr_Utilities.Gb_Hr_Department.Hr_Department_Name;
            RelGridIdField = Hr_Utilities.Gb_Hr_Department.Hr_Department_Name;
            ParentRelGridIdField = Hr_Utilities.Pr_Salary.Parent_Department_ID;
            ShowTreeList = true;

            // Runs before the grid and tree are configured; it needs only GARRERIAMain and the
            // period combo.
            LoadReportPeriod(day_start, day_end);

            ShowTextFooter = true;

            ConfigGrid();
            BindTreeList();
            ConfigTreeList();
            // Runs after the grid and tree columns are set up.
            base.LoadLayout();

            SetCboColumn_Type();

            // Count > 2 guarantees that index 2 exists; with three root nodes the third one gets
            // focus, and with two or fewer the default focus is left unchanged.
            if (treeList.Nodes.Count > 2)
            {
                treeList.SetFocusedNode(treeList.Nodes[2]);
            }
        }

        /// <summary>
        /// Overriden LoadData function
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Each call creates a fresh business object, and the typed copy in
                // mPr_Salary_Deduction lets the button handlers set Day_Start, Day_End,
                // Column_Type_ID and mReset on it.
                DataObject = new Hr_Time_Work_Round(GARRERIAMain);
                mPr_Salary_Deduction = (Hr_Time_Work_Round)DataObject;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Overriden BindGrid function
        /// <remarks>Binding datatable to grid</remarks>
        /// </summary>
        public override void BindGrid()
        {
            // The grid is built from the business object's own table inside its DataSet, so the
            // Set*Column calls below refer to that table's fields.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // The decimal-place count is computed once and applied to every day column from
            // Work_Round_Day_01 to Work_Round_Day_68, so all day values display with the same
            // precision.
            int decimalPlace = Dm_Hr_Time_Work_Column_Round.GetDecimalPlaceByColumnType(DataObject.DataSet.Tables[Hr_Time_Work_Round.TABLE_NAME], "");

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.Emp_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.Card_No), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.Emp_Name), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.Hr_Department_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Utilities.Gb_Hr_Department.Hr_Department_Full_Name), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.Parent_Department_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.CF_TYP_CONTRACT), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.Sign_Date_1), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.Contract_To_Date), "", "");
            // Work_Round_End is set up as a text column, unlike the numeric day columns that
            // follow.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_End), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_01), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_02), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_03), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_04), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_05), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_06), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_07), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_08), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_09), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_10), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_11), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_12), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_13), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_14), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_15), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_16), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_17), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_18), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_19), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_20), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_21), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_22), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_23), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_24), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_25), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_26), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_27), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_28), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_29), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_30), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_31), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_32), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_33), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_34), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_35), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_36), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_37), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_38), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_39), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_40), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_41), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_42), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_43), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_44), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_45), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_46), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_47), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_48), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_49), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_50), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_51), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_52), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_53), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_54), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_55), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_56), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_57), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_58), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_59), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_60), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_61), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_62), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_63), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_64), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_65), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_66), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_67), decimalPlace);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Work_Round_Day_68), decimalPlace);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Remark01), true, false);
            // Create_Date is displayed with the 24-hour pattern HH:mm:ss, for example 14:05:09.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Time_Work_Round.Create_Date), "HH:mm:ss");

            // Binding happens only after every column has been configured.
            grid.BindData();
        }

        public override void BindTreeList()
        {
            // The tree takes the department table from the same DataSet as the grid, keyed by
            // department name and nested by parent department ID, matching the relation fields set
            // in the constructor.
            treeList.CreateTreeList(
                DataObject.DataSet.Tables[Dm_Hr_Department.TABLE_NAME],
                Hr_Utilities.Gb_Hr_Department.Hr_Department_Name,
                Hr_Utilities.Pr_Salary.Parent_Department_ID);

            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Utilities.Gb_Hr_Department.Hr_Department_Name), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Utilities.Pr_Salary.Parent_Department_ID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Utilities.Gb_Hr_Department.Hr_Department_Full_Name), true);
            treeList.BindData();
        }

        private void SetCboColumn_Type()
        {
            // Fills the column-type combo from the Hr_Time_Work_Round table, with
            // Work_Round_Day_01 and Work_Round_Day_51 as its two field arguments and names only;
            // the buttons later read its EditValue as Column_Type_ID.
            this.cboReportPeriodSa.Set(
               GARRERIAMain,
               Hr_Time_Work_Round.TABLE_NAME,
               this.DataObject.DataSet,
               Hr_Time_Work_Round.Work_Round_Day_01,
               Hr_Time_Work_Round.Work_Round_Day_51,
               ComboComType.NameOnly,
               true
            );
        }

        private void LoadReportPeriod(DateTime day_start, DateTime day_end)
        {
            // Monthly periods are loaded into the combo, and index 0 is selected first so that
            // some period stays selected when nothing matches.
            ArrayList period = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);

            cboThang.Set(period);
            cboThang.ComboBox.SelectedIndex = 0;

            // Linear scan that selects the first period whose DayStart and DayEnd both equal the
            // arguments. DateTime equality includes the time, so a start of midnight on the first
            // of a month matches only a period whose DayStart is also midnight on that day.
            for (int i = 0; i < cboThang.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod report_period = (ReportPeriod)cboThang.ComboBox.Properties.Items[i];
                if (report_period.DayStart == day_start)
                {
                    if (report_period.DayEnd == day_end)
                    {
                        cboThang.ComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Wired to cboThang.ComboChange in the designer; it keeps the selected period's bounds for
        /// the button handlers.
        /// </summary>
        private void cboGroup_ComboChanged(object sender, ComboChangedEventArgs e)
        {
            // SelectedItem is cast directly to ReportPeriod, and only GARRERIAException is handled
            // here, so any other exception leaves this handler.
            try
            {
                // SelectedItem is cast directly to ReportPeriod. Only GARRERIAException is handled
                // here, so other exceptions leave this handler.
                ReportPeriod date_range = (ReportPeriod)cboThang.ComboBox.SelectedItem;
                this.reportOptionTwo = date_range.DayStart;
                this.reportPeriodDate = date_range.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Cleared before the base call so that, if the lookup below throws, no value from
                // the previously focused node remains.
                mSalary_Card_No = string.Empty;

                base.FocusedNodeChanged(node);
                // The value read is the department name, because RelTreeListIdField was set to
                // that field in the constructor.
                mSalary_Card_No = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                // The row indicator width is recomputed from the grid's current row count after
                // the base call has handled the focus change.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }


        /// <summary>
        /// Order matters: the period, column type and mReset flag must be set before LoadData, and
        /// LoadData must run before UpdateData; the grid is rebound afterwards to show the result.
        /// </summary>
        private void btnAbsent_Click(object sender, EventArgs e)
        {
            try
            {
                mPr_Salary_Deduction.Day_Start = this.reportOptionTwo;
                mPr_Salary_Deduction.Day_End = this.reportPeriodDate;
                // If no column type is chosen, EditValue may be null and ToString throws; the
                // general catch below receives that exception.
                mPr_Salary_Deduction.Column_Type_ID = this.cboReportPeriodSa.ComboBox.EditValue.ToString();
                mPr_Salary_Deduction.mReset = false;
                mPr_Salary_Deduction.LoadData();
                mPr_Salary_Deduction.UpdateData();
                grid.BindData();
            }
            catch (Exception ex)
            {
                // Every exception ends here, and no message box is shown by this handler itself.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void btnGetDataFromXlsEx_Click(object sender, EventArgs e)
        {
            // The wait dialog is shown before any work starts and hidden in the finally block, so
            // it closes on success and on failure alike.
            WaitDialogForm waitForm = new WaitDialogForm(StringTable.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(197157), StringTable.Get(621958)));
            waitForm.Show();
            try
            {
                mPr_Salary_Deduction.Day_Start = this.reportOptionTwo;
                mPr_Salary_Deduction.Day_End = this.reportPeriodDate;
                mPr_Salary_Deduction.Column_Type_ID = this.cboReportPeriodSa.ComboBox.EditValue.ToString();
                // mReset is true here; apart from this flag, the business calls are the same
                // sequence that btnAbsent_Click makes.
                mPr_Salary_Deduction.mReset = true;
                mPr_Salary_Deduction.LoadData();
                mPr_Salary_Deduction.UpdateData();
                grid.BindData();
                // The success message is shown only after UpdateData and the rebind have both
                // completed.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(622005)));
            }
            catch (Exception ex)
            {
                // Two error boxes appear one after another: a localized message first, then the
                // full exception text with its stack trace.
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(622060)));
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
            finally
            {
                waitForm.Hide();
            }
        }

    }
}

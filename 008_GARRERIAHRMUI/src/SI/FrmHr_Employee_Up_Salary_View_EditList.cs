/*
 * Shows employees under a department tree and grid so that a salary increase can be recorded for
 * the ones the user ticks. The date control feeds a search that reloads the view object. Each row
 * is marked through its ADJUST_SEAT cell, one by one or through the select-all box. The Up salary
 * button checks permission and asks for confirmation with the number of ticked rows. It then
 * builds one Hr_Employee_Position row per ticked row, saves each as it goes, and reloads the list.
 * The handlers share the wait dialog, the view object obj, the position object and the tick
 * counter, so LoadData must have assigned obj before the constructor and the buttons use it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.HRMUI.Systems;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
namespace GARRERIA.HRMUI.SI
{
    public class FrmHr_Employee_Up_Salary_View_EditList : FrmDataEditList
    {
        /// <summary>
        /// Wait dialog shared by the constructor and both buttons; each action replaces it with a
        /// new instance before it starts working.
        /// </summary>
        WaitDialogForm dialog;
        /// <summary>
        /// Typed reference to base.DataObject, assigned by the first LoadData call and used
        /// afterwards for searches and reloads.
        /// </summary>
        Hr_Employee_Up_Salary_View obj;
        /// <summary>
        /// Target of the salary-increase save. Each confirmed Up salary run gets a fresh instance,
        /// so rows from an earlier run are never saved again.
        /// </summary>
        Hr_Employee_Position obj_employee_position;
        /// <summary>
        /// Count of ticked rows. Up salary recounts it from the table, select-all changes it by one
        /// per visible row, and search resets it to zero.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Reset to zero by a search and otherwise not read by the code here.
        /// </summary>
        int currow = 0;
        private System.ComponentModel.IContainer components;

        #region Init
        public FrmHr_Employee_Up_Salary_View_EditList()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Builds the layout and binds the tree first, then the grid. It sets the default dates and
        /// fills the sign-by combo, then focuses the first tree node if there is one. Any failure
        /// hides the wait dialog and goes to the background exception handler, so the form still
        /// opens.
        /// </summary>
        public FrmHr_Employee_Up_Salary_View_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            try
            {
                dialog = new WaitDialogForm(MsgConstantsText.MESSAGE_WAIT_PROCESS, GARRERIAMain.ResourceManager.GetLocalizedText("MATABVALUE", "SYSTEM_VALUE"), new Size(400, 50));
                // The same column names are used as the key and parent columns in BindTreeList's
                // CreateTreeList call.
                this.RelTreeListIdField = "PARENT_ID";
                this.RelGridIdField = "PARENT_ID";
                this.ParentRelGridIdField = "PARENT_RELATIONSHIP";

                
                this.ShowTreeList = true;
                this.BindTreeList();
                this.ShowTextFooter = true;
                base.ConfigGrid();
                this.ConfigTreeList();
                this.LoadLayout();
                base.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                base.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.WindowState = FormWindowState.Maximized;
                // Shows the number of rows the grid view holds right after binding, and the search
                // button refreshes it later.
                this.cTxt_SUM_OF_SEAT.Textbox.EditValue = this.grid.ViewGrid.RowCount.ToString();
                this.cDte_REF_DATE.DateTime.EditValue = DateTime.Today;
                this.cDte_REF_DATE_TO.DateTime.EditValue = DateTime.Today;
                // Reads obj.DataSet, so obj must already be set when this line runs; the first
                // LoadData call is what assigns it.
                this.cCbo_UP_BY_CONDITION.Set(this.GARRERIAMain, HRClassIDForComboBox.HR_EMPLOYEE_POSITION_UP_CONDITION_NAME, this.obj.DataSet, "ENTERPRISE_CODE", HRClassIDForComboBox.HR_EMPLOYEE_POSITION_UP_CONDITION_NAME, ComboComType.NameOnly, false);
                // An empty department tree has no node to focus, so the focus step is skipped
                // rather than indexing Nodes[0].
                if (this.treeList.Nodes.Count > 0)
                {
                    this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
                }
                dialog.Hide();
            }
            catch (Exception ex)
            {
                if (dialog != null)
                {
                    dialog.Hide();
                }
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

        }

        /// <summary>
        /// Hides every toolbar action that would create, copy, delete or save through the generic
        /// editor. It also makes the listed grid columns read-only. FLOW_CODE and FLOW_STEP are set
        /// editable, and ADJUST_SEAT is left at the grid's default so the user can still tick rows.
        /// Each name is looked up with Columns[name], so every listed column must exist in the
        /// bound grid.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            base.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.cTxt_SUM_OF_SEAT.Textbox.Enabled = false;
            this.grid.ViewGrid.Columns["LAST_STT"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["EMPLOYEE_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["PARENT_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["PARENT_NAME"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["DIVISION_NAME"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["DEPARTMENT_NAME"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["UP_DATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["UP_TO_DATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["JOB_MANAGE_ABLE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["BASIC_SALARY"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["PRODUCTIVITY_SALARY"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["NOW_REF_DATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["ENTERPRISE_CODE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["SALARY_LEVEL"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["SALARY_TYPE_NAME"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["SALARY_GROUP"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["TEMP_HOUR_SALARY"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["RE_REF_DATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["JOB_START_DATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["EFFECTIVE_JOIN_DATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["NOW_SALARY_GROUP"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["NOW_SALARY_LEVEL"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["REF_DATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["NOW_PRODUCTIVITY_SALARY"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["NOW_BASIC_SALARY"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["FULL_NAME"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["REASON"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["NAME"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["TEMP_HOUR_SALARY"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["REF_DATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["NOW_PRODUCTIVITY_SALARY"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["NOW_BASIC_SALARY"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["FULL_NAME"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["PARENT_RELATIONSHIP"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["FLOW_CODE"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["FLOW_STEP"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["MULTIPLE_JOB_DESC"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["NOW_GROUP_LOST"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["NOW_GROUP_LOST_REASON"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["NOW_PERCENT_LOST"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["MULTIPLE_JOB_TYPE"].OptionsColumn.AllowEdit = false;



        }
        #endregion

        #region Handle Event

        /// <summary>
        /// On the first call it only creates the view object and stores it in both DataObject and
        /// obj, without loading rows. Every later call reloads through obj.LoadData.
        /// </summary>
        public override void LoadData()
        {


            if (this.obj == null)
            {
                base.DataObject = new Hr_Employee_Up_Salary_View(GARRERIAMain);
                this.obj = ((Hr_Employee_Up_Salary_View)base.DataObject);
                return;
            }
            this.obj.LoadData();
        }
        /// <summary>
        /// Builds the grid from the view object's dataset. Each column gets an editor type, and
        /// money columns use the decimal count read from the system variable. DIVISION_NAME and
        /// NOW_SALARY_GROUP use lookup combos filled from the TV_VIEW_HR_01 and HRM_COMMON_CODE
        /// tables. The checkbox handler is attached after BindData.
        /// </summary>
        public override void BindGrid()
        {
            // Convert.ToInt16 needs this system value to be numeric. For example, a value of 2
            // shows BASIC_SALARY with two decimals.
            short moneyDecimals = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("USER"));
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("LAST_STT"), false, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("EMPLOYEE_ID"), false, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("PARENT_ID"), false, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("PARENT_NAME"), false, false);
            this.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("DIVISION_NAME"), base.DataObject.DataSet.Tables["TV_VIEW_HR_01"], "DIVISION_ID", "DIVISION_NAME", ComboComType.NameOnly, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("DEPARTMENT_NAME"), false, false);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("UP_DATE"), "", "");
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("UP_TO_DATE"), "", "");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("TERM"), false, false);
            this.grid.SetCheckColumn(base.DataObject.GetFieldInfo("JOB_MANAGE_ABLE"));
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("BASIC_SALARY"), (int)moneyDecimals);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("PRODUCTIVITY_SALARY"), (int)moneyDecimals);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("NOW_REF_DATE"), false, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("ENTERPRISE_CODE"), false, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("SALARY_LEVEL"), false, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("SALARY_TYPE_NAME"), false, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("SALARY_GROUP"), false, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("TEMP_HOUR_SALARY"), false, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("SALARY_INT"), false, false);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("RE_REF_DATE"), "", "");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("JOB_START_DATE"), false, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("EFFECTIVE_JOIN_DATE"), false, false);
            this.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("NOW_SALARY_GROUP"), base.DataObject.DataSet.Tables["HRM_COMMON_CODE"], "COMMON_NAME", "NOW_SALARY_GROUP", ComboComType.NameOnly, false);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("NOW_SALARY_LEVEL"), 0);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("REF_DATE"), "", "");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("NOW_PRODUCTIVITY_SALARY"), false, false);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("NOW_BASIC_SALARY"), (int)moneyDecimals);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("NOW_TEMP_HOUR_SALARY"), 0);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("NOW_GROUP_LOST"), 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("NOW_GROUP_LOST_REASON"), false, false);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("NOW_PERCENT_LOST"), 0);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("MULTIPLE_JOB_TYPE"), false, false);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("REF_DATE_TO"), "", "");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("FULL_NAME"), false, false);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("REASON"), "", "");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("NAME"), false, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("PARENT_RELATIONSHIP"), false, false);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("FLOW_CODE"), "", "");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("FLOW_STEP"), false, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("MULTIPLE_JOB_DESC"), false, false);
            this.grid.SetCheckColumn(base.DataObject.GetFieldInfo("ADJUST_SEAT"));
            this.grid.BindData();
            this.grid.CheckBoxChanged += new CheckBoxChangedEventHandler(this.gridData_CheckBoxChanged);
        }
        public override void BindTreeList()
        {

            // Builds the department tree from the Department_Tree table, with PARENT_ID as the
            // node key and PARENT_RELATIONSHIP as the parent link.
            this.treeList.CreateTreeList(base.DataObject.DataSet.Tables["Department_Tree"], "PARENT_ID", "PARENT_RELATIONSHIP");
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("PARENT_ID"), false);
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("PARENT_RELATIONSHIP"), false);
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("NAME"), false);
            this.treeList.BindData();
        }
        void gridData_CheckBoxChanged(object sender, GridCheckBoxChangeEventArgs e)
        {


        }
        /// <summary>
        /// Grid rows change when another department is focused. Resizing the row indicator to the
        /// new row count keeps its numbers from being cut off.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }
        /// <summary>
        /// Returns the dictionary list form type for a table name through the shared lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the HR dictionary detail form type for a table name.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion


        /// <summary>
        /// Passes the selected date to the view object as Day_Start and reloads it. It then
        /// refreshes the record total and clears the tick counters. Errors hide the dialog and go
        /// to the exception manager.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {

                dialog = new WaitDialogForm(MsgConstantsText.MESSAGE_WAIT_PROCESS, GARRERIAMain.ResourceManager.GetLocalizedText("MATABVALUE", "SYSTEM_VALUE"), new Size(400, 50));

                obj.Day_Start = Convert.ToDateTime(cDte_REF_DATE.DateTime.EditValue);
                obj.LoadData();
                this.cTxt_SUM_OF_SEAT.Textbox.EditValue = this.grid.ViewGrid.RowCount.ToString();
                count = 0;
                currow = 0;
                dialog.Hide();
            }
            catch (Exception ex)
            {
                if (dialog != null)
                {
                    dialog.Hide();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// If the permission check throws, its message is shown and nothing else runs, not even the
        /// wait dialog.
        /// </summary>
        private void btnUpSalary_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_SALARY,
                                                        MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_SALARY,
                                                        DataAction.ExecuteAction,"");
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);

                return;
            }
            // The dialog is created before the confirmation, so every branch below, including the
            // No answer, has to hide and dispose it.
            dialog = new WaitDialogForm(MsgConstantsText.MESSAGE_WAIT_PROCESS,GARRERIAMain.MsgManager.Localize(MsgConstantsHR.CONFIRM_UP_SALARY),new Size(400,50));
            count = 0;
            // Counts ticked rows for the confirmation text. This loop reads every row in the
            // table, whatever the grid view is filtering.
            foreach (DataRow Rows in this.DataObject.DataTable.Rows)
            {
                if (Convert.ToInt16(Rows["ADJUST_SEAT"]) == 1)
                {
                    count += 1;
                }
            }
            string[] messageText = new string[]
            {
                GARRERIAMain.ResourceManager.GetLocalizedText("MATABVALUE", "SYSTEM_VALUE"),
                MsgConstantsHR.CONFIRM_UP_SALARY,
                count.ToString(),
                " ",
                GARRERIAMain.ResourceManager.GetLocalizedText("MESSAGETABVALUE", "SYSTEM_VALUE")
            };
            // The message is built from a localized prefix, the confirm constant, the count, a
            // space and a localized suffix.
            if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(messageText)) == DialogResult.Yes)
            {
                // A fresh instance is used on every run, whether or not one existed before.
                if (this.obj_employee_position != null)
                {
                    this.obj_employee_position.Clear();
                    this.obj_employee_position = new Hr_Employee_Position(GARRERIAMain);
                }
                else
                {
                    this.obj_employee_position = new Hr_Employee_Position(GARRERIAMain);
                }
                // These locals hold the current employee, so the catch block can name the row
                // being processed when a failure occurs.
                string EmployeeID = string.Empty;
                string FullName = string.Empty;
                int STT = 0;
                try
                {
                    // The three control values are read once and applied to every new row:
                    // enterprise code from the sign-by combo, and RE_REF_DATE from the Up salary
                    // date picker.
                    string EnterpriseCode = this.cCbo_UP_BY_CONDITION.ComboBox.EditValue.ToString();
                    DateTime upDate = Convert.ToDateTime(this.cDte_REF_DATE.DateTime.EditValue);
                    DateTime refDate = Convert.ToDateTime(this.cDte_REF_DATE_TO.DateTime.EditValue);
                    foreach (DataRow dr in this.DataObject.DataTable.Rows)
                    {
                        // Rows marked deleted are skipped; their fields can't be read through the
                        // current version.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(dr["ADJUST_SEAT"]) == 1)
                            {
                                DataRow DataRow = this.obj_employee_position.AddNew();
                                EmployeeID = dr["EMPLOYEE_ID"].ToString().Trim();
                                FullName = dr["FULL_NAME"].ToString().Trim();
                                STT = STT + 1;
                                DataRow["EMPLOYEE_ID"] = dr["EMPLOYEE_ID"];
                                // The increase takes effect on the row's REF_DATE_TO, and
                                // UP_TO_DATE is one calendar year after it through AddYears(1).
                                DataRow["UP_DATE"] = dr["REF_DATE_TO"];
                                DataRow["RE_REF_DATE"] = refDate;
                                DataRow["ENTERPRISE_CODE"] = EnterpriseCode;
                                DataRow["UP_TO_DATE"] = Convert.ToDateTime(dr["REF_DATE_TO"]).AddYears(1);
                                DataRow["EMP_UP_TYPE"] = 2;
                                // TEMP_HOUR_SALARY is chosen by priority: the row's SALARY_INT if
                                // it isn't empty, else the note text box, else the ToIndex value
                                // formatted with two digits. For example, a ToIndex value of 7
                                // gives "07".
                                if (dr["SALARY_INT"].ToString() != string.Empty)
                                {
                                    DataRow["TEMP_HOUR_SALARY"] = dr["SALARY_INT"].ToString();
                                }
                                else
                                    if (Convert.ToString(this.cTxt_RE_NOTES.Textbox.EditValue) != string.Empty)
                                {
                                    DataRow["TEMP_HOUR_SALARY"] = this.cTxt_RE_NOTES.Textbox.EditValue.ToString();
                                }
                                else
                                {
                                    DataRow["TEMP_HOUR_SALARY"] = Convert.ToInt32(IdCollection.ToIndex("TEMP_HOUR_SALARY", GARRERIAMain)).ToString("00");
                                }
                                DataRow["PARENT_ID"] = dr["PARENT_ID"];
                                DataRow["NOW_SALARY_GROUP"] = dr["NOW_SALARY_GROUP"];
                                DataRow["DIVISION_NAME"] = dr["DIVISION_NAME"];
                                DataRow["PARENT_NAME"] = dr["PARENT_NAME"];
                                DataRow["DEPARTMENT_NAME"] = dr["DEPARTMENT_NAME"];
                                DataRow["EFFECTIVE_JOIN_DATE"] = dr["EFFECTIVE_JOIN_DATE"];
                                DataRow["TERM"] = dr["TERM"];
                                DataRow["JOB_MANAGE_ABLE"] = dr["JOB_MANAGE_ABLE"];
                                DataRow["JOB_START_DATE"] = dr["JOB_START_DATE"];
                                // NOW_REF_DATE is filled from NOW_PRODUCTIVITY_SALARY, and
                                // BASIC_SALARY from NOW_BASIC_SALARY.
                                DataRow["NOW_REF_DATE"] = dr["NOW_PRODUCTIVITY_SALARY"];
                                DataRow["SALARY_LEVEL"] = dr["SALARY_LEVEL"];
                                DataRow["SALARY_TYPE_NAME"] = dr["SALARY_TYPE_NAME"];
                                DataRow["SALARY_GROUP"] = dr["SALARY_GROUP"];
                                DataRow["BASIC_SALARY"] = dr["NOW_BASIC_SALARY"];
                                DataRow["PRODUCTIVITY_SALARY"] = dr["PRODUCTIVITY_SALARY"];
                                // Looks up the base amount in effect on UP_DATE. When it is zero
                                // or negative, BHXH_SALARY is left unset.
                                decimal salary = Si_Ins_Employee.GetBasicSalary(GARRERIAMain,Convert.ToDateTime(DataRow["UP_DATE"]));
                                if (salary > decimal.Zero)
                                {
                                    // Example: BASIC_SALARY 2 and PRODUCTIVITY_SALARY 0.5 with a
                                    // base of 1000 give 2500.
                                    DataRow["BHXH_SALARY"] = (Convert.ToDecimal(DataRow["BASIC_SALARY"])
                                        + Convert.ToDecimal(DataRow["PRODUCTIVITY_SALARY"])) * salary;
                                }

                                DataRow.EndEdit();
                                this.obj_employee_position.EMPLOYEE_ID = EmployeeID;
                                // DoEvents lets the wait dialog repaint its caption between rows,
                                // which shows the running number, the employee ID and the name.
                                Application.DoEvents();
                                dialog.SetCaption(string.Concat(new string[]
                                {
                                GARRERIAMain.ResourceManager.GetLocalizedText("MATABVALUE", "SYSTEM_VALUE"),
                                MsgConstantsHR.CONFIRM_PROCESS_UP,
                                STT.ToString(),
                                "/",
                                EmployeeID,
                                "/",
                                FullName
                                }));

                                Application.DoEvents();
                                // Saves after each row. If a later row fails, the rows saved
                                // before it stay saved, and the loop stops at the catch.
                                this.obj_employee_position.UpdateData();
                            }
                        }
                    }
                    // A reload and a completion message appear only if at least one row was added.
                    // With no ticked rows, the dialog is just closed.
                    if (this.obj_employee_position.DataTable.Rows.Count > 0)
                    {
                        this.obj.LoadData();
                        dialog.Hide();
                        dialog.Dispose();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MESSAGETABVALUE", "SYSTEM_VALUE"));
                    }
                    else
                    {
                        dialog.Hide();
                        dialog.Dispose();
                    }


                }
                catch (Exception ex)
                {
                    // Shows which employee was being processed when the failure happened, then the
                    // full exception text.
                    dialog.Hide();
                    dialog.Dispose();
                    string[] MyString = {
                                            GARRERIAMain.ResourceManager.GetLocalizedText("MATABVALUE", "SYSTEM_VALUE"),
                                            GARRERIAMain.ResourceManager.GetLocalizedText("MESSAGETABVALUE", "SYSTEM_VALUE"),
                                            " ",
                                            EmployeeID,
                                            "/",
                                            FullName};
                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(MyString));
                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());

                }
            }
            else
            {
                dialog.Hide();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Sets ADJUST_SEAT to 1 or 0 on every row the grid view currently shows, so rows hidden by
        /// a filter keep their value. The label switches between its deselect and select-all texts,
        /// and count moves by one per visible row.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSelectAll.CheckBox.Checked)
            {
                this.chkSelectAll.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(this.chkSelectAll.Name + "DESELECTTEXTVALUE", "SYSTEM_VALUE");
                for (int i = 0, n = this.grid.ViewGrid.RowCount; i < n; i += 1)
                {
                    this.grid.ViewGrid.SetRowCellValue(i, "ADJUST_SEAT", 1);
                    count += 1;
                }
                return;
            }
            this.chkSelectAll.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(this.chkSelectAll.Name + "SELECTALLTEXTVALUE", "Select All");
            for (int i = 0, n = this.grid.ViewGrid.RowCount; i < n; i += 1)
            {
                this.grid.ViewGrid.SetRowCellValue(i, "ADJUST_SEAT", 0);
                count -= 1;
            }
        }

        #region Designer Code
        /// <summary>
        /// Releases the designer components before handing off to the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the filter bar controls in the top group. It wires the search button, the Up
        /// salary button and the select-all box to their handlers, and sizes the base form's grid,
        /// box and split areas.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Up_Salary_View_EditList));
            this.cDte_REF_DATE = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnUpSalary = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cTxt_SUM_OF_SEAT = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cCbo_UP_BY_CONDITION = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkSelectAll = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cDte_REF_DATE_TO = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cTxt_RE_NOTES = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(1, 38);
            this.groupGrid.Size = new System.Drawing.Size(379, 505);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(1159, 709);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1155, 748);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.cTxt_RE_NOTES);
            this.groupTop.Controls.Add(this.cDte_REF_DATE_TO);
            this.groupTop.Controls.Add(this.chkSelectAll);
            this.groupTop.Controls.Add(this.cCbo_UP_BY_CONDITION);
            this.groupTop.Controls.Add(this.cDte_REF_DATE);
            this.groupTop.Controls.Add(this.btnUpSalary);
            this.groupTop.Controls.Add(this.cTxt_SUM_OF_SEAT);
            this.groupTop.Controls.Add(this.btnSearch);
            this.groupTop.Size = new System.Drawing.Size(1152, 35);
            // 
            // cDte_REF_DATE
            // 
            this.cDte_REF_DATE.BackColor = System.Drawing.Color.Transparent;
            this.cDte_REF_DATE.HelpText = "";
            this.cDte_REF_DATE.IsChanged = false;
            this.cDte_REF_DATE.LabelLength = 125;
            this.cDte_REF_DATE.LabelText = "Select date";
            this.cDte_REF_DATE.Location = new System.Drawing.Point(226, 6);
            this.cDte_REF_DATE.Name = "cDte_REF_DATE";
            this.cDte_REF_DATE.Size = new System.Drawing.Size(204, 26);
            this.cDte_REF_DATE.TabIndex = 115;
            this.cDte_REF_DATE.Text = "Select date";
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(543, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(67, 26);
            this.btnSearch.TabIndex = 124;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cTxt_SUM_OF_SEAT
            // 
            this.cTxt_SUM_OF_SEAT.BackColor = System.Drawing.Color.Transparent;
            this.cTxt_SUM_OF_SEAT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cTxt_SUM_OF_SEAT.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.cTxt_SUM_OF_SEAT.HelpText = "";
            this.cTxt_SUM_OF_SEAT.IsChanged = false;
            this.cTxt_SUM_OF_SEAT.LabelLength = 125;
            this.cTxt_SUM_OF_SEAT.LabelText = "Total Record";
            this.cTxt_SUM_OF_SEAT.Location = new System.Drawing.Point(617, 6);
            this.cTxt_SUM_OF_SEAT.Name = "cTxt_SUM_OF_SEAT";
            this.cTxt_SUM_OF_SEAT.Size = new System.Drawing.Size(188, 26);
            this.cTxt_SUM_OF_SEAT.TabIndex = 116;
            this.cTxt_SUM_OF_SEAT.Text = "Total Record";
            // 
            // btnUpSalary
            // 
            this.btnUpSalary.HelpText = "";
            this.btnUpSalary.Image = ((System.Drawing.Image)(resources.GetObject("btnUpSalary.Image")));
            this.btnUpSalary.Location = new System.Drawing.Point(1062, 5);
            this.btnUpSalary.Name = "btnUpSalary";
            this.btnUpSalary.Size = new System.Drawing.Size(84, 26);
            this.btnUpSalary.TabIndex = 123;
            this.btnUpSalary.Text = "Up salary";
            this.btnUpSalary.ToolTip = "CREATE_HR_01_TOOLTIP";
            this.btnUpSalary.Click += new System.EventHandler(this.btnUpSalary_Click);
            // 
            // cCbo_UP_BY_CONDITION
            // 
            this.cCbo_UP_BY_CONDITION.BackColor = System.Drawing.Color.Transparent;
            this.cCbo_UP_BY_CONDITION.HelpText = "";
            this.cCbo_UP_BY_CONDITION.IsChanged = false;
            this.cCbo_UP_BY_CONDITION.LabelLength = 125;
            this.cCbo_UP_BY_CONDITION.LabelText = "Sign_By";
            this.cCbo_UP_BY_CONDITION.Location = new System.Drawing.Point(875, 7);
            this.cCbo_UP_BY_CONDITION.Name = "cCbo_UP_BY_CONDITION";
            this.cCbo_UP_BY_CONDITION.Size = new System.Drawing.Size(185, 26);
            this.cCbo_UP_BY_CONDITION.TabIndex = 119;
            this.cCbo_UP_BY_CONDITION.Text = "Sign_By";
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.chkSelectAll.HelpText = "";
            this.chkSelectAll.LabelLenght = 100;
            this.chkSelectAll.LabelText = "Select All";
            this.chkSelectAll.Location = new System.Drawing.Point(1, 6);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(151, 26);
            this.chkSelectAll.TabIndex = 120;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // cDte_REF_DATE_TO
            // 
            this.cDte_REF_DATE_TO.BackColor = System.Drawing.Color.Transparent;
            this.cDte_REF_DATE_TO.HelpText = "";
            this.cDte_REF_DATE_TO.IsChanged = false;
            this.cDte_REF_DATE_TO.LabelLength = 125;
            this.cDte_REF_DATE_TO.LabelText = "Up salary date";
            this.cDte_REF_DATE_TO.Location = new System.Drawing.Point(433, 6);
            this.cDte_REF_DATE_TO.Name = "cDte_REF_DATE_TO";
            this.cDte_REF_DATE_TO.Size = new System.Drawing.Size(204, 26);
            this.cDte_REF_DATE_TO.TabIndex = 121;
            this.cDte_REF_DATE_TO.Text = "Up salary date";
            // 
            // cTxt_RE_NOTES
            // 
            this.cTxt_RE_NOTES.BackColor = System.Drawing.Color.Transparent;
            this.cTxt_RE_NOTES.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cTxt_RE_NOTES.HelpText = "";
            this.cTxt_RE_NOTES.LabelLength = 125;
            this.cTxt_RE_NOTES.LabelText = "Note";
            this.cTxt_RE_NOTES.Location = new System.Drawing.Point(640, 6);
            this.cTxt_RE_NOTES.Name = "cTxt_RE_NOTES";
            this.cTxt_RE_NOTES.Size = new System.Drawing.Size(234, 26);
            this.cTxt_RE_NOTES.TabIndex = 122;
            this.cTxt_RE_NOTES.Text = "Note";
            // 
            // FrmHr_Employee_Up_Salary_View_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1166, 733);
            this.Name = "FrmHr_Employee_Up_Salary_View_EditList";
            this.Text = "FrmHr_Employee_Up_Salary_View_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Date sent to the view object as Day_Start when searching.
        /// </summary>
        private GARRERIADateCom cDte_REF_DATE;

        private GARRERIAButton btnSearch;


        /// <summary>
        /// Read-only display of the grid row count, refreshed at startup and after each search.
        /// </summary>
        private GARRERIATextCom cTxt_SUM_OF_SEAT;



        private GARRERIAButton btnUpSalary;

        /// <summary>
        /// Supplies the ENTERPRISE_CODE written to every new position row.
        /// </summary>
        private GARRERIAComboCom cCbo_UP_BY_CONDITION;
        private GARRERIACheckCom chkSelectAll;
        /// <summary>
        /// Supplies RE_REF_DATE for every new position row; it defaults to today.
        /// </summary>
        private GARRERIADateCom cDte_REF_DATE_TO;


        /// <summary>
        /// Fallback TEMP_HOUR_SALARY value, used when a row's SALARY_INT is empty.
        /// </summary>
        private GARRERIATextCom cTxt_RE_NOTES;

    }

}

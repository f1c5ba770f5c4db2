/*
 * Drives a bonus-type editing screen: a tree of bonus types keyed by bonus_id with head_id as
 * parent, a detail grid of rows for the selected bonus period, and buttons that fill, finish and
 * print those rows. The full constructor stores the period, type_data and salary type, creates the
 * data object through LoadData, binds the tree and grid to it, and hides most toolbar commands.
 * Focusing a tree node records its bonus_id in node_current, which the fill, finish and print
 * buttons use. Grid edits are written back to the data object, and some columns trigger
 * recalculation on it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.PR_ITEM;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Bonus_Type : FrmDataEditList
    {

        #region CLASSES
        /// <summary>
        /// Typed reference to the same object held in DataObject; it is null until the first
        /// LoadData call, and SetControls and the button handlers use it.
        /// </summary>
        private Pr_Bonus_Type objPr_Bonus_Type = null;


        #endregion

        #region VARIABLES
        /// <summary>
        /// Start and end of the current bonus period; the constructor seeds them, the period combo
        /// overwrites them, and LoadData passes them to the data object.
        /// </summary>
        DateTime day_start_tmp = DateTime.Today;
        DateTime day_end_tmp = DateTime.Today;
        /// <summary>
        /// Passed to the data object; the value "100" also stops FocusedNodeChanged from updating
        /// node_current.
        /// </summary>
        string type_data = string.Empty;
        /// <summary>
        /// Salary type given to GetEmployee when rows are filled for the current node.
        /// </summary>
        string _salary_type = string.Empty;
        /// <summary>
        /// bonus_id of the focused tree node, or empty before any node has been tracked; printing
        /// is skipped while it is empty.
        /// </summary>
        public string node_current = string.Empty;
        #endregion
        
        /// <summary>
        /// Builds the controls only; no data object is created and the period fields keep today's
        /// date.
        /// </summary>
        public FrmPr_Bonus_Type()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the full screen for the given period, type_data and salary type.
        /// </summary>
        public FrmPr_Bonus_Type(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string type_data, string salary_type) : base(ftsmain)
        {
            this.type_data = type_data;
            this.day_start_tmp = day_start;
            this.day_end_tmp = day_end;
            _salary_type = salary_type;

            // The tree and grid are linked through bonus_id, and the tree nests each node under
            // the row whose bonus_id matches its head_id.
            this.RelTreeListIdField = "bonus_id";
            this.RelGridIdField = "bonus_id";
            this.ParentRelGridIdField = "head_id";
           
            InitializeComponent();

            // Runs after InitializeComponent because it fills cbo_period, which exists only once
            // the designer code has run.
            ReadPeriod(day_start, day_end);

            this.ShowTreeList = true;

            // LoadData must run before SetControls, BindTreeList and BindGrid, because they read
            // objPr_Bonus_Type and the tables of DataObject.DataSet.
            this.LoadData();
            this.SetControls();
            this.BindTreeList();
            this.BindGrid();

            this.ShowTextFooter = true;

            base.ConfigGrid();
            this.ConfigTreeList();

            this.LoadLayout();

            this.SetControls();

            // Hides the toolbar's refresh, new, copy, save-new, delete and undo commands;
            // reloading goes through c_btn_refesh.
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            this.nmb_boat.NumericTextBox.EditValue = 0;

            // Focuses the first root node, if there is one, so that node_current and the grid
            // start on a bonus type.
            if (this.treeList.Nodes.Count > 0)
            {
                this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }
            // Restores the day count last saved under the Month_Work system variable by
            // c_l_btn_Caculator_Click; nmb_boat accepts 1 to 100.
            this.nmb_boat.NumericTextBox.EditValue = Convert.ToDecimal(this.GARRERIAMain.SystemVars.GetSystemVar("Month_Work"));
            // The day-count box is shown only to users whose group id is exactly "Pr_Bonus_Type".
            if (GARRERIAMain.UserInfo.UserGroupID == "Pr_Bonus_Type")
            {
                this.nmb_boat.Visible = true;
            }
            else
            {
                this.nmb_boat.Visible = false;
            }
        }

        #region METHODS
        /// <summary>
        /// Fills cbo_period with the monthly report periods and selects the one whose start and end
        /// both equal the arguments.
        /// </summary>
        private void ReadPeriod(DateTime day_start, DateTime day_end)
        {
            //Read Bonus Period
            ArrayList period = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            cbo_period.Set(period);
            // Defaults to the first period, which stays selected when no period matches both
            // dates.
            cbo_period.ComboBox.SelectedIndex = 0;
            //Select defined Period
            for (int i = 0; i < cbo_period.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rpItem = (ReportPeriod)cbo_period.ComboBox.Properties.Items[i];
                // Both bounds must match, and the loop stops at the first period that does.
                if (rpItem.DayStart == day_start)
                {
                    if (rpItem.DayEnd == day_end)
                    {
                        cbo_period.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        #endregion
        #region METHODS

        /// <summary>
        /// Hiển thị/Nhập/Sửa/Xóa dữ liệu trên lưới
        /// </summary>
        public void BindGrid()
        {
            // The decimal-format setting applies only to move_amount, ability, amount and
            // overtime; the other numeric columns use format 0.
            int iDisplayFormat = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("Display_Format_Number_With_Decimal"));

            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetNumberColumn(DataObject.GetFieldInfo("Stt"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("day_start"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("day_end"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("bonus_code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("bonus_name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("bonus_name_e"), false, false);

            // bonus_id shows names from the Pr_Bonus_Type table, and POLICY_ID further down shows
            // names from Pr_Policy_Main; both tables must be present in DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("bonus_id"), DataObject.DataSet.Tables["Pr_Bonus_Type"], "bonus_name", "bonus_id", ComboComType.NameOnly, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("head_id"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("move_amount"), iDisplayFormat);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ability"), iDisplayFormat);
            grid.SetNumberColumn(DataObject.GetFieldInfo("greatest"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("develop"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("POLICY_TYPE"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("responsibility"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("LOCATION"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("INFO_EMP"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NGOAI_NHAN_LUC_ID"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SHIFT_MONEY"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("sunday"), 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("POLICY_ID"), DataObject.DataSet.Tables["Pr_Policy_Main"], "policy_name", "POLICY_ID", ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("salary_policy"), 0);

            grid.SetNumberColumn(DataObject.GetFieldInfo("amount"), iDisplayFormat);
            grid.SetNumberColumn(DataObject.GetFieldInfo("IS_VALUE"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("overtime"), iDisplayFormat);

            grid.BindData();
        }

        /// <summary>
        /// Hiển thị TreeList
        /// </summary>
        public override void BindTreeList()
        {
            // Builds the tree from Pr_Bonus_Type, using RelTreeListIdField as the node key and
            // ParentRelGridIdField (head_id) as the parent link; only bonus_name is shown as a
            // visible column.
            this.treeList.CreateTreeList(DataObject.DataSet.Tables["Pr_Bonus_Type"], RelTreeListIdField, ParentRelGridIdField);
            this.treeList.SetTextColumn(DataObject.GetFieldInfo(RelTreeListIdField), false);
            this.treeList.SetTextColumn(DataObject.GetFieldInfo(ParentRelGridIdField), false);
            this.treeList.SetTextColumn(DataObject.GetFieldInfo("bonus_name"), true);
            this.treeList.BindData();
        }

        /// <summary>
        /// Thiết lập điều khiển
        /// </summary>
        public override void SetControls()
        {
            // Multi-choice list of policies from Pr_Policy_Main, keyed by POLICY_ID; bt_1 writes
            // its edit value into the POLICY_ID cells of the selected rows.
            cbo_bonus_type.Set(GARRERIAMain, "Pr_Policy_Main", objPr_Bonus_Type.DataSet, "POLICY_ID", "policy_name", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.MultiChoose);
        }

        /// <summary>
        /// Đọc dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // The first call creates the data object, which loads with the current period; later
            // calls push the current period and type_data into it and reload it.
            if (objPr_Bonus_Type == null)
            {
                DataObject = new Pr_Bonus_Type(GARRERIAMain, day_start_tmp, day_end_tmp, type_data);
                this.objPr_Bonus_Type = (Pr_Bonus_Type)DataObject;
            }
            else
            {
                this.objPr_Bonus_Type.Day_Start = day_start_tmp;
                this.objPr_Bonus_Type.Day_End = day_end_tmp;
                this.objPr_Bonus_Type.Type_Data = this.type_data;
                this.objPr_Bonus_Type.LoadData();
            }
        }

        /// <summary>
        /// Sự kiện kiểm tra dữ liệu nhập trước khi cập nhật
        /// </summary>
        /// <param name="gridview">Đối tượng GridView chứa dữ liệu</param>
        /// <param name="e">Tham số</param>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            //Lấy control đang tương tác trên lưới
            DevExpress.XtraEditors.BaseEdit edit = gridview.ActiveEditor;
            try
            {
                //Bắt được sự kiện thay đổi giá trị của Custom DataGrid Control Text Box
                bool bCustomTextBox = (bool)edit.Tag;
            }
            catch (Exception)
            {
            }


            //Lấy cột đang tương tác trên lưới
            GridColumn gridcol = gridview.FocusedColumn;
            //Bảo đảm lấy đúng giá trị trên các điều khiển Grid
            if (gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit)
            {
                //Điều khiển được kiểm tra khác rỗng
                if (edit.Tag != null)
                {
                    //Cột được kiểm tra khác rỗng
                    if (gridview.FocusedColumn != null)
                    {
                        //Dòng được kiểm tra khác rỗng
                        if (gridview.FocusedRowHandle >= 0)
                        {
                            // The cell is handled only when the editor is a TextEdit with a
                            // non-null Tag, a column is focused, and the row handle is zero or
                            // more, which rules out DevExpress group and new-item rows.
                            int iRow = gridview.FocusedRowHandle;
                            //Đổi giá trị mới vào Cell
                            Grid.SetValue(iRow, gridcol.FieldName, e.Value);
                            //Thu hồi trạng thái đang thay đổi dữ liệu trên lưới                    
                            this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                            // The value is committed to the row before the switch, so the
                            // recalculations below read the edited value.
                            DataObject.EndEdit();
                            // The field name is upper-cased, so "Location" and "LOCATION" reach
                            // the same case.
                            string FieldName = gridcol.FieldName.ToUpper();
                            switch (FieldName)
                            {
                                // Any of these five columns recalculates the row's total point and
                                // then saves the data at once.
                                case "POLICY_TYPE":
                                case "LOCATION":
                                case "INFO_EMP":
                                case "NGOAI_NHAN_LUC_ID":
                                case "SHIFT_MONEY":
                                    this.objPr_Bonus_Type.ColumnValueTotalPoint(this.Grid.ViewGrid.GetDataRow(iRow));
                                    this.objPr_Bonus_Type.UpdateData();
                                    break;
                                // IS_VALUE and POLICY_ID changes update the row through their own
                                // routines, without an immediate UpdateData.
                                case "IS_VALUE":
                                    this.objPr_Bonus_Type.ColumnRowChangeValue(this.Grid.ViewGrid.GetDataRow(iRow));
                                    break;
                                case "POLICY_ID":
                                    this.objPr_Bonus_Type.ColumnBonusTypeRowChangeValue(this.Grid.ViewGrid.GetDataRow(iRow));
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sự kiện khi thay đổi node
        /// </summary>
        /// <param name="node">TreeListNode</param>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            //Fills data in details
            base.FocusedNodeChanged(node);

            // When type_data is "100", node_current keeps its previous value.
            if (type_data != "100")
            {
                // Reads the bonus_id of the newly focused node; the indicator column is then
                // resized to fit the grid's row count.
                this.node_current = ((DataRowView)this.treeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
        }

        #endregion

        #region EVENTS
        /// <summary>
        /// Fills rows for the current node: it saves the day count as Month_Work, calls GetEmployee
        /// with the salary type and day count, then saves with UpdateData.
        /// </summary>
        private void c_l_btn_Caculator_Click(object sender, EventArgs e)
        {
            WaitDialogForm dlg = null;
            try
            {
                string employee_id = string.Concat("Dm_ToChuc_Nhansu", this.node_current, this.RelTreeListIdField, Dm_Pr_Organization.GetIdNodeChild(this.GARRERIAMain, this.node_current));
                employee_id = employee_id.Substring(1, employee_id.Length - 1);

                dlg = new WaitDialogForm("Vui lòng chờ .....", "Northwind Software", new Size(200, 50));

                // The day count is converted through its string form, so a decimal such as 26.5
                // raises a FormatException, which the catch turns into the failure message.
                this.GARRERIAMain.SystemVars.SetSystemVarInt("Month_Work", Convert.ToInt32(nmb_boat.NumericTextBox.EditValue.ToString()));
                    
                bool chk = this.objPr_Bonus_Type.GetEmployee(string.Empty, employee_id, _salary_type, Convert.ToDecimal(nmb_boat.NumericTextBox.EditValue));
                this.objPr_Bonus_Type.UpdateData();
                dlg.Hide();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Msg_Data_Infor_4"));
            }
            catch (Exception)
            {
                // The dialog can still be null here if the exception came before it was created,
                // while building employee_id.
                if (dlg != null)
                {
                    dlg.Hide();
                }
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Msg_Data_Infor_3"));
            }
        }

        private void c_l_btn_Caculator_All_Click(object sender, EventArgs e)
        {
 
        }

        /// <summary>
        /// Reloads the data with the period most recently chosen in cbo_period.
        /// </summary>
        private void c_btn_refesh_Click(object sender, EventArgs e)
        {
            this.LoadData();
        }

        /// <summary>
        /// Sự kiện khi thay đổi chu kỳ tính lương
        /// </summary>
        /// <param name="sender">Đối tượng gởi</param> 
        /// <param name="eventArgs">Tham số</param> 
        private void cbo_period_ComboChange(object sender, ComboChangedEventArgs eventArgs)
        {
            try
            {
                ReportPeriod rpReportPeriod = (ReportPeriod)this.cbo_period.ComboBox.SelectedItem;
                day_start_tmp = rpReportPeriod.DayStart;
                day_end_tmp = rpReportPeriod.DayEnd;
            }
            catch (GARRERIAException fex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }

        private void c_btn_print_Click(object sender, EventArgs e)
        {
            try
            {
                // The print dialog opens only when the table has rows and a node has been tracked;
                // otherwise the click does nothing.
                if (this.objPr_Bonus_Type.DataTable.Rows.Count > 0)
                {
                    if (this.node_current.Length > 0)
                    {
                        DialogResult kq = new FrmPr_BonusType_Print(this.GARRERIAMain, this.objPr_Bonus_Type, this.node_current).ShowDialog();
                    }
                }
            }
            catch (GARRERIAException fex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }

        /// <summary>
        /// Copies the edit value of cbo_bonus_type into the POLICY_ID cell of every selected grid
        /// row, then ends the edit on the focused row.
        /// </summary>
        private void bt_rowedit_Row_Bonus_Type_Click(object sender, EventArgs e)
        {
            string bonus_name = this.cbo_bonus_type.ComboBox.EditValue.ToString();
             
            // A negative focused-row handle means there is no usable row, so an error message with
            // Vietnamese fallback text is shown instead.
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                int[] rows = this.grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < rows.Length; i++)
                {
                    int iRowHandel = rows[i];
                    this.grid.ViewGrid.SetRowCellValue(iRowHandel, "POLICY_ID", bonus_name);
                }
                this.grid.ViewGrid.GetFocusedDataRow().EndEdit();
            }
            else  
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Msg_No_Rows_For_Fill", "Không có dòng nào được chọn"));
        }

        /// <summary>
        /// Runs SetValueBonusAct for the bonus type in node_current; on failure it shows the
        /// failure message and also passes the exception to the background exception handler.
        /// </summary>
        private void c_l_btn_Bonus_Act_Click(object sender, EventArgs e)
        {
            WaitDialogForm dlg = null;
            try
            {
                dlg = new WaitDialogForm("Vui lòng chờ .....", "Northwind Software", new Size(200, 50));
                this.objPr_Bonus_Type.SetValueBonusAct(this.node_current);
                dlg.Hide();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Msg_Data_Infor_4"));
            }
            catch (Exception ex)
            {
                dlg.Hide();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Msg_Data_Infor_3"));
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        #endregion

    }
}

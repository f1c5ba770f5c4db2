/*
 * A form that lists employees' criteria results, lets the user tick rows and edit dates, durations
 * and supervision values, and saves them through Hr_Criteria_Result_View. The constructors set the
 * employee id and result-status filter, and the server date. LoadData then creates or refreshes
 * the view object, which owns the DataSet behind the grid, the department tree and the criteria
 * check list. LoadLayout shows or hides the tree, toolbar items and columns according to that
 * status. The top-panel events refresh the view with a new expiry date or criteria list, copy one
 * number into every row, or commit the ticked rows after a Yes/No/Cancel prompt.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Uniform;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Resources;

namespace GARRERIA.HRMUI.Uniform
{
    public class FrmHr_Criteria_Result_New : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject. It is null until the first LoadData call, so SetControls and
        /// the event handlers need LoadData to have run first.
        /// </summary>
        Hr_Criteria_Result_View obj;
        private IContainer components;
        private GARRERIAButton btnLoad;
        private GARRERIADateCom dTuNgay;
        private GARRERIADateCom dToiNgay;
        private GARRERIACheckListCom cCheck_Result;
        private GARRERIAButton btnApply;
        private GARRERIATextCom textNumber;
        private GARRERIAButton btnApplyNumber;

        /// <summary>
        /// Employee id passed by the caller. When empty, the form works in list mode: LoadLayout
        /// shows the department tree and NewRecord refuses to add a row.
        /// </summary>
        private string str_Employee_Da = string.Empty;
        /// <summary>
        /// Result-status filter compared against Hr_Criteria_Result_Status values to choose column
        /// order, editability and the expiry picker's visibility.
        /// </summary>
        private string str_Type = string.Empty;

        /// <summary>
        /// Lower bound for the expiry date and default value for both date pickers. It starts at
        /// the local date and the constructors that take a main form replace it with the server
        /// date.
        /// </summary>
        private DateTime dtServerTime = DateTime.Today;


        /// <summary>
        /// Only builds the controls. It loads no data and sets no server date.
        /// </summary>
        public FrmHr_Criteria_Result_New()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the other overloads, this one calls neither LoadData nor SetControls.
        /// </summary>
        public FrmHr_Criteria_Result_New(GARRERIAMain ftsmain) : base(ftsmain)
        {
            str_Employee_Da = string.Empty;
            str_Type = string.Empty;
            dtServerTime = DateTime.Today;
            InitializeComponent();
            ShowTextFooter = IntConstants.Get(13156) != 0;
            dtServerTime = Functions.GetShortDateTimeServer(GARRERIAMain);

            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// SetControls runs here without a prior LoadData in this constructor, so it reads obj as
        /// it stands at that point.
        /// </summary>
        public FrmHr_Criteria_Result_New(GARRERIAMain ftsmain, bool showdialog) : base(ftsmain,showdialog)
        {
            str_Employee_Da = string.Empty;
            str_Type = string.Empty;
            dtServerTime = DateTime.Today;
            InitializeComponent();
            ShowTextFooter = IntConstants.Get(13160) != 0;
            ConfigGrid();
            dtServerTime = Functions.GetShortDateTimeServer(GARRERIAMain);
            LoadLayout();
            SetControls();
        }

        /// <summary>
        /// Full constructor used with an employee id and status. The order matters: the relation
        /// fields and filter values are set before ConfigGrid, and LoadData creates obj before
        /// SetControls reads obj.DataSet.
        /// </summary>
        public FrmHr_Criteria_Result_New(GARRERIAMain ftsmain, bool showdialog,string _employee_id,string _criteria_result_type) : base(ftsmain, showdialog)
        {
            str_Employee_Da = string.Empty;
            str_Type = string.Empty;
            dtServerTime = DateTime.Today;
            InitializeComponent();
            // Gán giá trị
            RelTreeListIdField = FieldInfo.FIELD_DEPARTMENT_ID;
            RelGridIdField = FieldInfo.FIELD_DEPARTMENT_ID;
            ParentRelGridIdField = FieldInfo.FIELD_DEPARTMENT_PARENT_ID;

            str_Employee_Da = _employee_id;
            str_Type = _criteria_result_type;

            ShowTextFooter = IntConstants.Get(13164) != 0;
            ConfigGrid();
            dtServerTime = Functions.GetShortDateTimeServer(GARRERIAMain);
            LoadData();
            SetControls();
            LoadLayout();
        }

        public override void LoadData()
        {
            // On the first call, the view object is built from the status and employee id alone.
            // Later calls reuse it, push in the current filter values and reload.
            if (obj == null)
            {
                DataObject = new Hr_Criteria_Result_View(GARRERIAMain, str_Type, str_Employee_Da);
                obj = (Hr_Criteria_Result_View)DataObject;
            }
            else
            {
                obj.Employee_id = str_Employee_Da;
                obj.Hr_Criteria_Status = str_Type;
                // The expiry date is clamped so it is never earlier than the server date. If the
                // server date is day 10, a picker value of day 5 or null gives day 10, and day 20
                // gives day 20.
                if (dToiNgay.DateTime.EditValue != null && Convert.ToDateTime(dToiNgay.DateTime.EditValue).CompareTo(dtServerTime) >= 0)
                    obj.Date_exp = Convert.ToDateTime(dToiNgay.DateTime.EditValue);
                else
                    obj.Date_exp = dtServerTime;
                obj.LoadData();
            }
        }

        public override void SetControls()
        {
            // Both pickers start on the server date. The criteria check list is then filled from
            // the criteria table inside the view's DataSet.
            dTuNgay.DateTime.EditValue = dtServerTime;
            dToiNgay.DateTime.EditValue = dtServerTime;
            cCheck_Result.Set(GARRERIAMain, obj.DataSet, FieldInfo.TABLE_HR_CRITERIA);
        }

        /// <summary>
        /// Builds the grid's columns from the view's field info in display order. LoadLayout later
        /// reorders some of them by status.
        /// </summary>
        public override void BindGrid()
        {
            // The three combo columns below show names, but each maps them to an id column through
            // a lookup table held in the same DataSet.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            //Cột STT
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_STT), true, false);
            // cột chọn
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_CHOOSE));
            //Cột mã NV
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_EMPLOYEE_CODE), true, true);
            //Cột họ tên
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_NAME), true, true);
            // Cột ngày vào
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_ACCEPT_DATE),"","");
            // Cột bộ phận
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_DIVISION_NAME), true, true);
            // Cột ngày khám sức khỏe
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_EXAMINATION_DATE), "", "");
            // Cột chức vụ
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_POSITION_NAME), true, true);
            // Cột tình trạng
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_CHECK_RESULT_NAME), DataObject.DataSet.Tables[FieldInfo.TABLE_HR_CRITERIA_RESULT]
                , FieldInfo.FIELD_HR_CRITERIA_RESULT_ID
                , FieldInfo.FIELD_CHECK_RESULT_NAME, ComboComType.NameOnly, false);
            // Cột nguyên nhân
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_HR_CAUSE_SALARY_ADD_NAME), DataObject.DataSet.Tables[FieldInfo.TABLE_HR_CAUSE_SALARY_ADD]
                , FieldInfo.FIELD_HR_CAUSE_SALARY_ADD_ID
                , FieldInfo.FIELD_HR_CAUSE_SALARY_ADD_NAME, ComboComType.NameOnly, false);
            //// Cột HR_CRITERIA - Chỉ tiêu
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_HR_CRITERIA_NAME), DataObject.DataSet.Tables[FieldInfo.TABLE_HR_CRITERIA]
                , FieldInfo.FIELD_HR_CRITERIA_ID
                , FieldInfo.FIELD_HR_CRITERIA_NAME, ComboComType.NameOnly, false);
            // Cột kỳ hạn
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_DURATION_COMBO), true, true);
            // Cột ngày bắt đầu
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_DATE_START), "", "");
            // Cột ngày kết thúc
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_DATE_END), "", "");
            // Cột tháng kỳ hạn
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_DURATION), 0);
            // Cột giám sát
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_SUPERVISY), 2);
            // Cột mã Lao động
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_CRITERIA_EMPLOYEE_CODE), true, true);
            // Cột tên Lao động
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_CRITERIA_EMPLOYEE_NAME), true, true);
            // Cột ngày bắt đầu.
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_CRITERIA_ACCEPTDATE), "", "");
            // Cột ngày kết thúc
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_CRITERIA_ACCEPTDATE_I), "", "");
            // Cột tháng kỳ hạn.
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_CRITERIA_DURATION), 0);
            // Cột giám sát
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_CRITERIA_SUPERVISY), 2);
            // Cột ghi chú
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_NOTE), true, true);

            // Cột phòng ban
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_DEPARTMENT_ID), false, false);
            // The department id and parent id are added but hidden, so the tree relation can still
            // match rows by them. Only the name is shown.
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_DEPARTMENT_PARENT_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_DEPARTMENT_NAME), true, true);
            // Binding is the last step, after every column has been declared.
            grid.BindData();
        }

        /// <summary>
        /// Builds the department tree from the department table, keyed by id and parent id. Only
        /// the name column is visible.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[FieldInfo.TABLE_DEPARTMENT], FieldInfo.FIELD_DEPARTMENT_ID, FieldInfo.FIELD_DEPARTMENT_PARENT_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_DEPARTMENT_ID), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_DEPARTMENT_PARENT_ID), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(FieldInfo.FIELD_DEPARTMENT_NAME));
            treeList.BindData();
        }

        /// <summary>
        /// Applies the visual rules after the data is bound. This method must run after BindGrid,
        /// because it indexes grid columns by field name.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            try
            {
                // The tree, auto-filter row and group panel are configured only in list mode, when
                // no employee id was given.
                if (str_Employee_Da.Length == 0)
                {
                    ShowTreeList = IntConstants.Get(12672) != 0;
                    BindTreeList();
                    ConfigTreeList();

                    // The first root node is focused only when the tree has nodes, which keeps an
                    // empty department table from failing.
                    if (treeList.Nodes.Count > 0)
                        treeList.SetFocusedNode(this.treeList.Nodes[0]);
                    grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(12684) != 0;
                    grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(12688) != 0;
                }
                // The base layout runs before the toolbar overrides below, so these visibility
                // settings take precedence. Among the items set here, Save is the only one left
                // visible.
                base.LoadLayout(ftsmain);
                this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;                
                this.ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                // Every column's editability is set from one flag first. The status-specific
                // settings further down override chosen columns, so this loop must stay before
                // them.
                foreach (GridColumn dgc in this.grid.ViewGrid.Columns)
                    dgc.OptionsColumn.AllowEdit = IntConstants.Get(12720) != 0;
                // For the Expired status, the expiry picker keeps the visibility it was given at
                // design time.
                if (str_Type != Hr_Criteria_Result_Status.Expired)
                    dToiNgay.Visible = IntConstants.Get(12724) != 0;
                // The same six columns move to positions 32–37 for Expired and to positions 20–25
                // for any other status.
                if (str_Type == Hr_Criteria_Result_Status.Expired)
                {
                    grid.ViewGrid.Columns[FieldInfo.FIELD_DATE_START].VisibleIndex = 32;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_DATE_END].VisibleIndex = 33;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_SUPERVISY].VisibleIndex = 34;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_DURATION].VisibleIndex = 35;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_HR_CRITERIA_NAME].VisibleIndex = 36;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_DURATION_COMBO].VisibleIndex = 37;
                }
                else
                {
                    grid.ViewGrid.Columns[FieldInfo.FIELD_DATE_START].VisibleIndex = 20;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_DATE_END].VisibleIndex = 21;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_SUPERVISY].VisibleIndex = 22;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_DURATION].VisibleIndex = 23;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_HR_CRITERIA_NAME].VisibleIndex = 24;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_DURATION_COMBO].VisibleIndex = 25;
                }
                // For the Not_Check and Expired statuses, the tick column moves to position 0 and
                // the date-start, duration, duration-combo and supervision columns get their own
                // edit flags. For other statuses, the tick column sits at position 5.
                if (str_Type == Hr_Criteria_Result_Status.Not_Check || str_Type == Hr_Criteria_Result_Status.Expired)
                {
                    grid.ViewGrid.Columns[FieldInfo.FIELD_CHOOSE].OptionsColumn.AllowEdit = IntConstants.Get(12776) != 0;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_DATE_START].OptionsColumn.AllowEdit = IntConstants.Get(12780) != 0;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_DURATION].OptionsColumn.AllowEdit = IntConstants.Get(12784) != 0;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_DURATION_COMBO].OptionsColumn.AllowEdit = IntConstants.Get(12788) != 0;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_SUPERVISY].OptionsColumn.AllowEdit = IntConstants.Get(12792) != 0;
                    grid.ViewGrid.Columns[FieldInfo.FIELD_CHOOSE].VisibleIndex = 0;
                    // groupTop holds every control added in InitializeComponent, so this one flag
                    // shows or hides the whole top panel.
                    groupTop.Visible = IntConstants.Get(12800) != 0;
                }
                else
                {
                    grid.ViewGrid.Columns[FieldInfo.FIELD_CHOOSE].VisibleIndex = 5;
                    groupTop.Visible = IntConstants.Get(12808) != 0;
                }


            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Acts only when the looked-up column is the criteria id. The field name is upper-cased
        /// before the comparison, so the FieldInfo constant is matched in upper case.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper().Equals(FieldInfo.FIELD_HR_CRITERIA_ID))
                {
                    TableManager tm = this.GARRERIAMain.TableManager;
                    DataSet ds = DataObject.DataSet;
                    string strTable = FieldInfo.TABLE_HR_CRITERIA;
                    // Values from the current row have single quotes doubled, so a cause id of A'B
                    // becomes A''B. A null cell yields null, and string.Concat treats that as
                    // empty.
                    string[] relationfiles_new = { FieldInfo.FIELD_DEPARTMENT_ID, ((object)grid.GetValue(nrow, FieldInfo.FIELD_HR_CAUSE_SALARY_ADD_ID))?.ToString().Replace("'", "''"), FieldInfo.FIELD_POSITION_ID, ((object)grid.GetValue(nrow, FieldInfo.FIELD_HR_CRITERIA_ID))?.ToString().Replace("'", "''"), FieldInfo.FIELD_DURATION};
                    DataTable dtbSource = tm.LoadLocalizedTable(ds, strTable, FieldInfo.FIELD_HR_CRITERIA_ID, string.Concat(relationfiles_new));

                    // The criteria lookup is resolved by mapping the criteria id column onto
                    // itself in the criteria table.
                    ProcessLookupColumn(gr, textbox, FieldInfo.TABLE_HR_CRITERIA, FieldInfo.FIELD_HR_CRITERIA_NAME, nrow, ncol, new String[] { FieldInfo.FIELD_HR_CRITERIA_ID }, new string[] { FieldInfo.FIELD_HR_CRITERIA_ID });
                }
            }
            catch (GARRERIAException exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        /// <summary>
        /// Writes the edited value straight into the bound row and commits it, so the view sees the
        /// change before the grid finishes validating.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;
                if (!(gridview.ActiveEditor is LookUpEdit))
                {
                    if (gridview.ActiveEditor is DateEdit && edit != null)
                    {
                        if (edit.Tag != null)
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                // Negative row handles belong to special rows such as group rows,
                                // so the date logic runs only for real data rows.
                                if (gridview.FocusedRowHandle >= 0)
                                {
                                    GridColumn dgc = gridview.FocusedColumn;
                                    int nrow = gridview.FocusedRowHandle;
                                    grid.SetValue(nrow, dgc.FieldName, e.Value);
                                    // EndCurrentEdit pushes the pending value into the bound
                                    // DataRow. obj.EndEdit then commits it on the view side. The
                                    // start-date calculation below reads the committed value.
                                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                                    obj.EndEdit();
                                    // Changing the examination date sets the start date to that
                                    // date plus the row's duration in months. A duration of 6
                                    // moves it six months on. AddMonths caps the day at the
                                    // month's length, so the 31st becomes the 30th in a 30-day
                                    // month.
                                    if (dgc.FieldName.ToUpper() == FieldInfo.FIELD_EXAMINATION_DATE)
                                    {
                                        int nValue = Convert.ToInt32(grid.GetValue(nrow, FieldInfo.FIELD_DURATION));
                                        DateTime dt = Convert.ToDateTime(grid.GetValue(nrow, FieldInfo.FIELD_EXAMINATION_DATE));
                                        grid.SetValue(nrow, FieldInfo.FIELD_DATE_START, dt.AddMonths(nValue));
                                    }
                                }
                            }
                        }
                    }
                }
                // Every validated cell, whatever its editor type, is written to the focused column
                // and committed in the same way.
                DevExpress.XtraGrid.Columns.GridColumn column = gridview.FocusedColumn;
                int row = gridview.FocusedRowHandle;
                grid.SetValue(row, column.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                obj.EndEdit();
            }
            catch (GARRERIAException exception)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Adds a row only when the form was opened for one employee. In list mode, it shows an
        /// error message by resource key instead.
        /// </summary>
        public override void NewRecord()
        {
            // button tạo mới.
            if (str_Employee_Da != string.Empty)
            {
                base.NewRecord();
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage("Hr_Criteria_Result.Message.Btn_New");
            }
        }

        /// <summary>
        /// Always reports ChangedSave, whatever has been edited.
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            return ChangedStatus.ChangedSave;
        }

        /// <summary>
        /// Maps a lookup table name to the form type used to list its dictionary entries. The next
        /// method maps it to the edit-detail form type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        // Sự kiện button Cập nhật Done

        #region Event
        /// <summary>
        ///  Xử lý sự kiện khi click vào btnApply
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Count_Selects fills in the number of ticked rows and an error text. Both are joined
            // with localized fragments into one confirmation message.
            int nCount = 0;
            string strErr = string.Empty;
            // Hàm đếm số dòng đang được tích
            obj.Count_Selects(ref nCount, ref strErr);

            string strMb = GARRERIAMain.ResourceManager.GetLocalizedText(FieldInfo.FIELD_APPLY, FieldInfo.FIELD_UPDATE_DONE);

            string[] param = { strMb, strErr, FieldInfo.FIELD_AND, nCount.ToString(), FieldInfo.FIELD_RECORD };

            // Only Yes saves. No and Cancel both leave the data unsaved and the form open.
            DialogResult rs = Base.Utilities.GARRERIAMessageBox.ShowYesNoCancelMessage(string.Concat(param));
            if (rs == DialogResult.Yes)
            {
                // Setting DialogResult after the save closes the form when it is shown modally,
                // and the caller gets OK.
                obj.InsertUpdateData();
                DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Xử lý sự kiện khi thay đổi ngày khám sức khỏe.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTuNgay_DateChanged(object sender, EventArgs e)
        {
            // Convert.ToDateTime returns DateTime.MinValue for a null value. The chosen date is
            // passed to the view, which updates the examination date on its rows.
            DateTime examinationdate = Convert.ToDateTime(dTuNgay.DateTime.EditValue);
            obj.UpdateDate_Examination(examinationdate);
        }
        /// <summary>
        /// Xử lý sự kiện khi thay đổi ngày hết hạn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dToiNgay_DateChanged(object sender, EventArgs e)
        {
            // An expiry earlier than the server date is put back to the server date. LoadData then
            // reloads with the clamped value.
            if (dToiNgay.DateTime.EditValue != null)
                if (Convert.ToDateTime(dToiNgay.DateTime.EditValue).CompareTo(dtServerTime) < 0)
                    dToiNgay.DateTime.EditValue = dtServerTime;
            LoadData();
        }
        /// <summary>
        /// Xử lý sự kiện khi GetCheck_Result_Combo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cCheck_Result_PopupEdit_Click(object sender, EventArgs e)
        {
            // Wired to btnLoad's Click, since the check list has no handler of its own. The
            // selected criteria text has its separator characters replaced and is reshaped by
            // PopulateString before it becomes the view's filter.
            string strList = cCheck_Result.PopupEdit.EditValue.ToString().Replace(GARRERIAConstant.CharEndPoints, GARRERIAConstant.CharEndPoinsRP);
            strList = Functions.PopulateString(strList);
            obj.List_criteria = strList;
            // This calls obj.LoadData directly, so the employee, status and expiry date stay as
            // LoadData last set them.
            obj.LoadData();
        }
        /// <summary>
        /// Xử lý sự kiện khi click vào Button Cập nhật số
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApplyNumber_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the trimmed text into the supervision column of every row. It does
                // nothing while that column is hidden or the box is empty.
                if (grid.ViewGrid.Columns[FieldInfo.FIELD_SUPERVISY].Visible)
                {
                    if (textNumber.Textbox.EditValue != null)
                    {
                        if (textNumber.Textbox.EditValue != DBNull.Value)
                        {
                            String strUpdate = textNumber.Textbox.EditValue.ToString().Trim();
                            // Row handles 0 to RowCount-1 cover the rows the view currently shows.
                            // Any exception in the loop is swallowed, so a failing row ends the
                            // copy without a message.
                            int max = base.Grid.ViewGrid.RowCount;
                            for (int i = 0; i < max; i++)
                            {
                                base.Grid.ViewGrid.SetRowCellValue(i, FieldInfo.FIELD_SUPERVISY, strUpdate);
                            }
                        }

                    }
                }
            }
            catch
            {

            }
            
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes, names and texts are read from IntConstants and StringTable lookups.
        /// The event wiring here is the only link between the top-panel controls and their
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Criteria_Result_New));
            this.btnApply = new GARRERIAButton();
            this.dTuNgay = new GARRERIADateCom();
            this.dToiNgay = new GARRERIADateCom();
            this.cCheck_Result = new GARRERIACheckListCom();
            this.btnLoad = new GARRERIAButton();
            this.textNumber = new GARRERIATextCom();
            this.btnApplyNumber = new GARRERIAButton();
            ((ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            ((ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.Get(12908) != 0;
            this.groupGrid.Location = new Point(IntConstants.Get(12912), IntConstants.Get(12916));
            this.groupGrid.Size = new Size(IntConstants.Get(12920), IntConstants.Get(12924));
            // 
            // groupBox
            // 
            this.groupBox.Location = new Point(IntConstants.Get(12928), IntConstants.Get(12932));
            this.groupBox.Size = new Size(IntConstants.Get(12936), IntConstants.Get(12940));
            // 
            // split
            // 
            this.split.Size = new Size(IntConstants.Get(12944), IntConstants.Get(12948));
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = IntConstants.Get(12952) != 0;
            this.groupTop.Controls.Add(this.btnApplyNumber);
            this.groupTop.Controls.Add(this.textNumber);
            this.groupTop.Controls.Add(this.btnLoad);
            this.groupTop.Controls.Add(this.cCheck_Result);
            this.groupTop.Controls.Add(this.dToiNgay);
            this.groupTop.Controls.Add(this.dTuNgay);
            this.groupTop.Controls.Add(this.btnApply);
            this.groupTop.Size = new Size(IntConstants.Get(12956), IntConstants.Get(12960));
            // 
            // btnApply
            // 
            this.btnApply.HelpText = "";
            this.btnApply.Location = new Point(IntConstants.Get(12964), IntConstants.Get(12968));
            this.btnApply.Name = StringTable.Get(28525);
            this.btnApply.Size = new Size(IntConstants.Get(12972), IntConstants.Get(12976));
            this.btnApply.TabIndex = IntConstants.Get(12980);
            this.btnApply.Text = StringTable.Get(28544);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // dTuNgay
            // 
            this.dTuNgay.BackColor = Color.Transparent;
            this.dTuNgay.DisableBackColor = Color.WhiteSmoke;
            this.dTuNgay.HelpText = "";
            this.dTuNgay.IsChanged = IntConstants.Get(12984) != 0;
            this.dTuNgay.LabelLength = IntConstants.Get(12988);
            this.dTuNgay.LabelText = StringTable.Get(28561);
            this.dTuNgay.Location = new Point(IntConstants.Get(12992), IntConstants.Get(12996));
            this.dTuNgay.Name = StringTable.Get(28590);
            this.dTuNgay.Size = new Size(IntConstants.Get(13000), IntConstants.Get(13004));
            this.dTuNgay.TabIndex = IntConstants.Get(13008);
            this.dTuNgay.Text = StringTable.Get(28561);
            this.dTuNgay.DateChanged += new EventHandler(this.dTuNgay_DateChanged);
            // 
            // dToiNgay
            // 
            this.dToiNgay.BackColor = Color.Transparent;
            this.dToiNgay.DisableBackColor = Color.WhiteSmoke;
            this.dToiNgay.HelpText = "";
            this.dToiNgay.IsChanged = IntConstants.Get(13012) != 0;
            this.dToiNgay.LabelLength = IntConstants.Get(13016);
            this.dToiNgay.LabelText = StringTable.Get(28617);
            this.dToiNgay.Location = new Point(IntConstants.Get(13020), IntConstants.Get(13024));
            this.dToiNgay.Name = StringTable.Get(28658);
            this.dToiNgay.Size = new Size(IntConstants.Get(13028), IntConstants.Get(13032));
            this.dToiNgay.TabIndex = IntConstants.Get(13036);
            this.dToiNgay.Text = StringTable.Get(28617);
            this.dToiNgay.DateChanged += new EventHandler(this.dToiNgay_DateChanged);
            // 
            // cCheck_Result
            // 
            this.cCheck_Result.LabelText = StringTable.Get(28681);
            this.cCheck_Result.Location = new Point(IntConstants.Get(13040), IntConstants.Get(13044));
            this.cCheck_Result.Name = StringTable.Get(28698);
            this.cCheck_Result.Size = new Size(IntConstants.Get(13048), IntConstants.Get(13052));
            this.cCheck_Result.TabIndex = IntConstants.Get(13056);
            this.cCheck_Result.Text = StringTable.Get(28681);
            // 
            // btnLoad
            // 
            this.btnLoad.HelpText = "";
            this.btnLoad.Image = (Image)resources.GetObject(StringTable.Get(28727));
            this.btnLoad.Location = new Point(IntConstants.Get(13060), IntConstants.Get(13064));
            this.btnLoad.Name = StringTable.Get(28756);
            this.btnLoad.Size = new Size(IntConstants.Get(13068), IntConstants.Get(13072));
            this.btnLoad.TabIndex = IntConstants.Get(13076);
            this.btnLoad.Text = StringTable.Get(28773);
            this.btnLoad.ToolTip = StringTable.Get(28780);
            this.btnLoad.Click += new EventHandler(this.cCheck_Result_PopupEdit_Click);
            // 
            // textNumber
            // 
            this.textNumber.BackColor = Color.Transparent;
            this.textNumber.CharacterCasing = (CharacterCasing)IntConstants.Get(13080);
            this.textNumber.DisableBackColor = Color.WhiteSmoke;
            this.textNumber.HelpText = "";
            this.textNumber.LabelText = StringTable.Get(8800);
            this.textNumber.Location = new Point(IntConstants.Get(13084), IntConstants.Get(13088));
            this.textNumber.Name = StringTable.Get(8815);
            this.textNumber.Size = new Size(IntConstants.Get(13092), IntConstants.Get(13096));
            this.textNumber.TabIndex = IntConstants.Get(13100);
            this.textNumber.Text = StringTable.Get(8800);
            // 
            // btnApplyNumber
            // 
            this.btnApplyNumber.HelpText = "";
            this.btnApplyNumber.Image = (Image)resources.GetObject(StringTable.Get(28865));
            this.btnApplyNumber.Location = new Point(IntConstants.Get(13104), IntConstants.Get(13108));
            this.btnApplyNumber.Name = StringTable.Get(28904);
            this.btnApplyNumber.Size = new Size(IntConstants.Get(13112), IntConstants.Get(13116));
            this.btnApplyNumber.TabIndex = IntConstants.Get(13120);
            this.btnApplyNumber.Text = StringTable.Get(28931);
            this.btnApplyNumber.Click += new EventHandler(this.btnApplyNumber_Click);
            // 
            // FrmHr_Criteria_Result_New
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(13124), IntConstants.FloatResources(13128));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(13132);
            this.ClientSize = new Size(IntConstants.Get(13136), IntConstants.Get(13140));
            this.Name = StringTable.Get(28938);
            this.Text = StringTable.Get(28989);
            ((ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(13144) != 0);
            ((ISupportInitialize)(this.groupBox)).EndInit();
            ((ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(13148) != 0);
            this.ResumeLayout(IntConstants.Get(13152) != 0);
        }
    }
}

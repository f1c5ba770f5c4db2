/*
 * Shows a department tree and an editable grid of temporary overtime-plan rows for one date range
 * and one time-work type. The constructors set the tree and grid link fields, fill the period
 * combo, load the data, then bind and lay out the tree and grid. Day_Start, Day_End, TimeWork_Type
 * and isCheckErrOnly are held on the form. LoadData pushes them into the mHr_Plan_Overtime_New_Tmp
 * business object before it loads. The period combo and the Select button rewrite the ParaSQL date
 * values, and Select then reloads. Cell edits and the bulk-assign dialog recompute dependent
 * columns in each affected row, and saving asks for confirmation when some selected rows carry the
 * cancel flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.HR;
using DataAction = GARRERIA.Base.Classes.DataAction;
using DevExpress.XtraGrid.Columns;
using System.Collections;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Drawing;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using System.ComponentModel;
using GARRERIA.Base;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Edit-list form over the overtime-plan business object; it uses the base form's grid, tree
    /// list, toolbar and DataObject.
    /// </summary>
    public class FrmHr_Plan_Overtime_New_Tmp_EditList : FrmDataEditList
    {
        #region Declare Variable
        /// <summary>
        /// Start of the working range. It defaults to today and is overwritten by the constructor,
        /// LoadComboPeriod, a period change and the Select button.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        /// <summary>
        /// End of the working range. Besides filtering, it drives the Month and Year SQL parameters
        /// and the one-month check in btnOT_Click.
        /// </summary>
        public DateTime Day_End = DateTime.Today;
        /// <summary>
        /// Time-work type id, passed to the business object as TimeWorkTypeId on every LoadData.
        /// </summary>
        public string TimeWork_Type = string.Empty;
        /// <summary>
        /// Re-entry guard for ShowAdd_Fast. It is true while the bulk-value dialog is open and is
        /// reset on every exit path.
        /// </summary>
        bool CheckAdd_Error = false;
        /// <summary>
        /// Mirror of the error-only checkbox. It only reaches the business object as IsCheckErr on
        /// the next LoadData, so toggling the box alone does not reload.
        /// </summary>
        bool isCheckErrOnly = false;
        /// <summary>
        /// Typed reference to the same object as DataObject. It stays null until the first LoadData
        /// call creates it.
        /// </summary>
        public Hr_Plan_Overtime_New_Tmp mHr_Plan_Overtime_New_Tmp;
        #endregion

        #region Constructor

        /// <summary>
        /// Parameterless constructor that only builds the controls, with no data loading or tree
        /// and grid setup.
        /// </summary>
        public FrmHr_Plan_Overtime_New_Tmp_EditList()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The tree and grid link fields are set before InitializeComponent and before any binding,
        /// because BindTreeList and the grid setup below rely on them.
        /// </summary>
        public FrmHr_Plan_Overtime_New_Tmp_EditList(GARRERIAMain garreriaMain, DateTime Day_Start, DateTime Day_End, string TimeWork_Type)
            : base(garreriaMain)
        {
            try
            {
                garreriaMain.WaitDialogShow("", "", 0, 0);
                this.Day_Start = Day_Start;
                this.Day_End = Day_End;
                this.TimeWork_Type = TimeWork_Type;

                RelTreeListIdField = "Staff_Id";
                RelGridIdField = "Staff_Id";
                ParentRelGridIdField = "Department_Id";
                ShowTreeList = true;
                InitializeComponent();
                LoadComboPeriod(Day_Start, Day_End);
                garreriaMain.WaitDialogSetCaption("Đang tải dữ liệu...");
                LoadData();
                garreriaMain.WaitDialogSetCaption("Đang hiển thị dữ liệu...");
                BindTreeList();
                ConfigTreeList();
                ConfigGrid();
                LoadLayout();
                // Focuses the first tree node only when one exists, so an empty department tree
                // does not index into an empty node collection.
                if (treeList.Nodes.Count > 0)
                    treeList.SetFocusedNode(
                        treeList.Nodes[0]);
                garreriaMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                // Hides the wait dialog before rethrowing, so a failed load does not leave it on
                // screen.
                garreriaMain.WaitDialogHide();
                throw ex;
            }
        }

        /// <summary>
        /// Same sequence as the other data constructor. When NewType is true it also runs the Name
        /// set by InitializeComponent through string.Format with a fixed caption and the time-work
        /// type as arguments.
        /// </summary>
        public FrmHr_Plan_Overtime_New_Tmp_EditList(GARRERIAMain garreriaMain, DateTime Day_Start, DateTime Day_End, string TimeWork_Type,bool NewType)
            : base(garreriaMain)
        {
            try
            {
                garreriaMain.WaitDialogShow("", "", 0, 0);
                this.Day_Start = Day_Start;
                this.Day_End = Day_End;
                this.TimeWork_Type = TimeWork_Type;

                RelTreeListIdField = "Staff_Id";
                RelGridIdField = "Staff_Id";
                ParentRelGridIdField = "Department_Id";
                ShowTreeList = true;
                InitializeComponent();
                if (NewType) {
                    this.Name = string.Format(this.Name,"Nhập tăng ca mới",TimeWork_Type);
                }
                LoadComboPeriod(Day_Start, Day_End);
                garreriaMain.WaitDialogSetCaption("Đang tải dữ liệu...");
                LoadData();
                garreriaMain.WaitDialogSetCaption("Đang hiển thị dữ liệu...");
                BindTreeList();
                ConfigTreeList();
                ConfigGrid();
                LoadLayout();
                if (treeList.Nodes.Count > 0)
                    treeList.SetFocusedNode(
                        treeList.Nodes[0]);
                garreriaMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                garreriaMain.WaitDialogHide();
                throw ex;
            }
        }

        #endregion

        #region Override Method

        /*
        Phương Thức : LoadData
        Công dụng   : Cap nhật dữ liệu khi nguời dung chuyen ky
         */
        public override void LoadData()
        {
            // On the first call this only creates the business object and returns. It neither sets
            // ParaSQL nor calls LoadData on the new object.
            if (mHr_Plan_Overtime_New_Tmp == null)
            {
                DataObject = new Hr_Plan_Overtime_New_Tmp(GARRERIAMain, true);

                mHr_Plan_Overtime_New_Tmp = (Hr_Plan_Overtime_New_Tmp)DataObject;
                return;
            }
            // ParaSQL is built once, while FormName is still empty. Later date changes replace its
            // values by key in cboCycle_CBChanged and btnSelect_Click. Each date is wrapped in
            // single quotes. Month is Day_End as yyyyMM and Year is Day_End as yyyy, so a Day_End
            // in March of year Y gives Month 'Y03' and Year 'Y'.
            if (mHr_Plan_Overtime_New_Tmp.FormName == string.Empty)
            {
                mHr_Plan_Overtime_New_Tmp.FormName = Name;
                mHr_Plan_Overtime_New_Tmp.ParaSQL = new Hashtable();
                mHr_Plan_Overtime_New_Tmp.ParaSQL.Add("Day_Start", string.Format("'{0}'", Day_Start.ToString(GARRERIAMain.GARRERIAVariable.DateFormat)));
                mHr_Plan_Overtime_New_Tmp.ParaSQL.Add("Day_End", string.Format("'{0}'", Day_End.ToString(GARRERIAMain.GARRERIAVariable.DateFormat)));
                mHr_Plan_Overtime_New_Tmp.ParaSQL.Add("Month", string.Format("'{0}'", Day_End.ToString("yyyyMM")));
                mHr_Plan_Overtime_New_Tmp.ParaSQL.Add("Year", string.Format("'{0}'", Day_End.ToString("yyyy")));
            }

            // These values are copied on every call after the first, so the current range, type
            // and error-only flag always apply to the next load.
            mHr_Plan_Overtime_New_Tmp.Day_Start = Day_Start;
            mHr_Plan_Overtime_New_Tmp.Day_End = Day_End;
            mHr_Plan_Overtime_New_Tmp.TimeWorkTypeId = TimeWork_Type;
            mHr_Plan_Overtime_New_Tmp.IsCheckErr = isCheckErrOnly;
            mHr_Plan_Overtime_New_Tmp.LoadData();
        }


        /*
        Phương Thức : LoadLayout
        Công dụng   : Load layout theo user
        Tham số     : GARRERIAMain
         */
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Base layout is applied first, so the read-only flags and hidden toolbar items below
            // override any saved user layout.
            base.LoadLayout(ftsmain);

            // Columns the user may not type into. ShowAdd_Fast also reads this ReadOnly flag and
            // refuses bulk assignment to these columns.
            string[] arrNotUpDate = "Workday_Inmonth,Total_Workday,Total_Weekend,Total_Holiday,ManCost_TheMonth,IsAll_WaitApprove,Total_Minute,Total_Hour,Remain_Time,IsAll_ApproveOK,IsAll_ApproveCancel".Split(',');

            for (int i = 0; i < arrNotUpDate.Length; i++)
            {
                string ColumnName = arrNotUpDate[i];

                grid.ViewGrid.Columns[ColumnName].OptionsColumn.ReadOnly = true;
            }

            // The standard New, Edit, Delete and Copy buttons are hidden. Rows are created through
            // btnAdd and btnOT instead.
            ToolBar.NewVisible = BarItemVisibility.Never;            

            ToolBar.EditVisible = BarItemVisibility.Never;

            ToolBar.DeleteVisible = BarItemVisibility.Never;

            ToolBar.CopyVisible = BarItemVisibility.Never;

            try
            {
                if (barManager != null)
                {
                    // Hides every bar item except the layout sub-menu. Any exception while doing
                    // this is swallowed, so a missing bar manager or item never stops the layout
                    // from loading.
                    for (int i = 0; i < barManager.Items.Count; i++)
                    {
                        if (barManager.Items[i].Name != BarItemSubType.SubLayout)
                        {
                            barManager.Items[i].Visibility = BarItemVisibility.Never;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /*
        Phương Thức : BindGrid
        Công dụng   : Bind Grid theo cau truc bang
         */
        public override void BindGrid()
        {
            // Builds the grid columns from the data object's table. The calls after this set one
            // editor per field, and BindData runs last, once every column is configured.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("IsSelect"));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("IsSelected"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Code"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("FullName"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Department_Code"), true, true);
            // Workday type lookup comes from the shared workday-type list rather than from a table
            // in this DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Workday_Type_Id"), GARRERIA.ShareBusiness.HR.Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("Department_Id"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("TimeWork"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Staff_Id"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Jobtitle_Id"), true, true);
            // Lookup columns whose items come from tables loaded into the same DataSet. Each one
            // uses its id column both as the value field and as the shown field.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ManCostLine_Id"), DataObject.DataSet.Tables["tbl_Hr_ManCostLine"], "ManCostLine_Id", "ManCostLine_Id");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("GroupOfPayroll_Id"), DataObject.DataSet.Tables["tbl_Hr_Payroll_Group"], "GroupOfPayroll_Id", "GroupOfPayroll_Id");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TimeType_Id"), DataObject.DataSet.Tables["tbl_Hr_TimeType"], "TimeType_Id", "TimeType_Id");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(""), DataObject.DataSet.Tables[""], "", "");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Status"), GARRERIA.HRMBusiness.TimeKeeping.Time_Type.GetItems(GARRERIAMain));
            // Lets the user pick several column names from the list returned by
            // List_Column_Not_Update.
            grid.SetComboCheckList(DataObject.GetFieldInfo("ListColumnNotUpdate"), List_Column_Not_Update.GetListColumnNotUpdate(GARRERIAMain));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Workday_Inmonth"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Workday"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Weekend"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Holiday"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ManCost_TheMonth"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("IsAll_WaitApprove"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Minute"));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("IsAll_ApproveCancel"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Ot_Title"), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Hour"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("IsAll_ApproveOK"));
            grid.SetNumberColumn(DataObject.GetFieldInfo(""));
            grid.SetNumberColumn(DataObject.GetFieldInfo(""));
            grid.SetNumberColumn(DataObject.GetFieldInfo(""));
            grid.SetNumberColumn(DataObject.GetFieldInfo(""));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(""), GARRERIAMain.GARRERIAVariable.FullDateFormat);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(""), GARRERIAMain.GARRERIAVariable.FullDateFormat);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(""), GARRERIAMain.GARRERIAVariable.FullDateFormat);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(""), GARRERIAMain.GARRERIAVariable.FullDateFormat);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(""), DataObject.DataSet.Tables[""], "", "");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(""), DataObject.DataSet.Tables[""], "", "");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(""), DataObject.DataSet.Tables[""], "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("Position_Id"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Num_Working"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Num_Work"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Num_Hour"));
            grid.SetNumberColumn(DataObject.GetFieldInfo(""));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Remain_Time"));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Work_Day"), GARRERIAMain.GARRERIAVariable.FullDateFormat);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Ot_Start"), GARRERIAMain.GARRERIAVariable.FullDateFormat);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Ot_End"), GARRERIAMain.GARRERIAVariable.FullDateFormat);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(""), GARRERIAMain.GARRERIAVariable.FullDateFormat);
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("IsSno"));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Isfri"));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("IsThurs"));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("IsTues"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Minute_Cost"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Minute_Break"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Minute_In"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Hour_In"));
            grid.SetNumberColumn(DataObject.GetFieldInfo(""));
            grid.SetNumberColumn(DataObject.GetFieldInfo(""));
            grid.SetNumberColumn(DataObject.GetFieldInfo(""));
            grid.SetNumberColumn(DataObject.GetFieldInfo(""));
            grid.SetNumberColumn(DataObject.GetFieldInfo(""));
            grid.SetTextColumn(DataObject.GetFieldInfo("Jobtitle_Code"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Jobtitle_Name"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(""), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(""), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(""), true, true);
            // Boolean flag columns use plain check editors rather than the header-check editors
            // used for IsSelect, IsSelected and the day flags above.
            grid.SetCheckColumn(DataObject.GetFieldInfo("Workday_Inmonth_No_Weekend"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsHoliday_With_Weekend"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Desc_Day"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Workday_Type_Id_Minus"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsCheckAll"));



            grid.BindData();
        }
        public override void GridRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Only real data rows are styled. DevExpress uses negative handles for group and
            // new-item rows.
            if (e.RowHandle >= 0)
            {
                if (e.Column.FieldName == "IsSelected" || e.Column.FieldName == "IsAll_ApproveCancel" || e.Column.FieldName == "IsCheckAll")
                {
                    // A null or DBNull value is skipped before the conversion, and only a value of
                    // exactly 1 turns the cell red.
                    if (e.CellValue != null && e.CellValue != DBNull.Value && Convert.ToDecimal(e.CellValue) == 1)
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }

                if (e.Column.FieldName == "" || e.Column.FieldName == "" || e.Column.FieldName == "")
                {
                    if (Convert.ToDecimal(e.CellValue) < 0)
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
                else if (e.Column.FieldName.StartsWith("ColDayNum_"))
                {
                    // For ColDayNum_ columns, a cell whose date equals DATETIME_MIN gets its text
                    // colour set to its back colour, so the placeholder date does not show.
                    if (Convert.ToDateTime(e.CellValue).Equals(GARRERIAMain.DATETIME_MIN))
                    {
                        e.Appearance.ForeColor = e.Appearance.BackColor;
                    }
                }
            }
        }
        /// <summary>
        /// The editor value is written into the row and the edit is committed before the switch
        /// runs. Because rw is the same DataRow object, its reads below already see the new value.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if (gridview.FocusedColumn != null)
                {
                    if (gridview.FocusedRowHandle >= 0)
                    {
                        GridColumn clFocus = gridview.FocusedColumn;
                        int rowFocus = gridview.FocusedRowHandle;

                        DataRow rw = grid.ViewGrid.GetDataRow(rowFocus);

                        grid.SetValue(rowFocus, clFocus.FieldName, e.Value);
                        // Commits the binding's pending edit and then the data object's edit, so
                        // other columns read from rw reflect this change.
                        grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                        //End Edit
                        DataObject.EndEdit();

                        // The switch matches the field name against these labels, so a
                        // change to dependent columns only happens where the two strings are
                        // equal.
                        switch (clFocus.FieldName)
                        {
                            case "Workday_Inmonth":
                            case "Total_Workday":
                                // Any nonzero value sets IsAll_ApproveCancel to 1.
                                // Convert.ToDecimal throws on a DBNull or non-numeric value, and
                                // only GARRERIAException is caught here, so such an error leaves
                                // this handler.
                                if (Convert.ToDecimal(e.Value) != 0)
                                {
                                    grid.SetValue(rowFocus, "IsAll_ApproveCancel", 1);
                                    grid.SetValue(rowFocus, clFocus.FieldName + "", Convert.ToDecimal(e.Value) + 1);
                                }
                                // Also sets the cancel flag when Remain_Time equals the sum of the
                                // two day counts. For example, Remain_Time 5 with Workday_Inmonth
                                // 2 and Total_Workday 3 sets the flag.
                                if (Convert.ToDecimal(rw["Remain_Time"]) == Convert.ToDecimal(rw["Workday_Inmonth"]) + Convert.ToDecimal(rw["Total_Workday"]))
                                {
                                    grid.SetValue(rowFocus, "IsAll_ApproveCancel", 1);
                                }
                                break;
                            case "Workday_Type_Id":
                            case "ListColumnNotUpdate":
                            case "GroupOfPayroll_Id":
                            case "Status":
                                // For these four columns, Total_Weekend becomes Workday_Inmonth +
                                // 1 and Total_Holiday becomes Total_Workday + 1. For example, 4
                                // and 6 give 5 and 7.
                                grid.SetValue(rowFocus, "Total_Weekend", Convert.ToDecimal(grid.GetValue(rowFocus, "Workday_Inmonth")) + 1);
                                grid.SetValue(rowFocus, "Total_Holiday", Convert.ToDecimal(grid.GetValue(rowFocus, "Total_Workday")) + 1);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /*
        Phương Thức : UpdateRecord
        Công dụng   : Checker dữ liệu sai trước khi update
         */
        public override void UpdateRecord()
        {
            // Looks for rows that are both selected and flagged for cancel, with null counted as
            // 0. If any exist, the base save only runs when the user answers Yes; otherwise it
            // saves directly.
            if (DataObject.DataTable.Select("Nvl(IsAll_ApproveCancel,0)=1 and Nvl(IsSelected,0)=1").Length > 0)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_ExitForm", "FrmHr_Plan_Overtime_New_Edit")) == DialogResult.Yes)
                    base.UpdateRecord();
            }
            else
                base.UpdateRecord();
        }

        /*
        Phương Thức : LoadComboPeriod
        Công dụng   : Đổ dữ liệu vao kỳ
        Hàm được gọi từ : FrmHr_Plan_Overtime_New_Tmp_EditList
         */
        public void LoadComboPeriod(DateTime day_start, DateTime day_end)
        {
            // Fills the period combo and preselects the first entry. It then selects the first
            // period whose range contains day_start, with both ends inclusive. For example, a
            // period running from the 1st to the 31st is chosen for a day_start on the 15th.
            ArrayList listPeriod = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);

            cboCycle.Set(listPeriod);

            cboCycle.ComboBox.SelectedIndex = 0;

            for (int i = 0; i < cboCycle.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod period = (ReportPeriod)cboCycle.ComboBox.Properties.Items[i];

                if ((period.DayStart.CompareTo(day_start) <= 0) && (period.DayEnd.CompareTo(day_start) >= 0))
                {
                    cboCycle.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            // The date pickers and fields take the dates passed in, not the bounds of the matched
            // period, so a partial range is kept as given.
            DateStart.DateTime.EditValue = day_start;
            DateEnd.DateTime.EditValue = day_end;
            Day_Start = day_start;
            Day_End = day_end;
        }
        /// <summary>
        /// Copies the chosen period's bounds into the pickers and fields and refreshes the SQL
        /// parameters. It does not reload; the Select button does that. It reads
        /// mHr_Plan_Overtime_New_Tmp, so it needs the business object to exist already.
        /// </summary>
        private void cboCycle_CBChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod period;

                period = (ReportPeriod)cboCycle.ComboBox.SelectedItem;
                DateStart.DateTime.EditValue = period.DayStart;
                DateEnd.DateTime.EditValue = period.DayEnd;
                Day_Start = period.DayStart;
                Day_End = period.DayEnd;

                // ParaSQL exists only after a LoadData call that saw an empty FormName. Before
                // that, the parameters are left alone and are built from Day_Start and Day_End
                // when that happens.
                if (mHr_Plan_Overtime_New_Tmp.ParaSQL != null)
                {
                    mHr_Plan_Overtime_New_Tmp.ParaSQL["Day_Start"] = string.Format("'{0}'", Day_Start.ToString(GARRERIAMain.GARRERIAVariable.DateFormat));
                    mHr_Plan_Overtime_New_Tmp.ParaSQL["Day_End"] = string.Format("'{0}'", Day_End.ToString(GARRERIAMain.GARRERIAVariable.DateFormat));
                    mHr_Plan_Overtime_New_Tmp.ParaSQL["Month"] = string.Format("'{0}'", Day_End.ToString("yyyyMM"));
                    mHr_Plan_Overtime_New_Tmp.ParaSQL["Year"] = string.Format("'{0}'", Day_End.ToString("yyyy"));
                }

                

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                WaitDialogShow("", "", 0, 0);
                // The range is read from the pickers, so typed dates override the period combo. A
                // null EditValue makes the cast throw, and the general catch shows that as an
                // error message.
                Day_Start = (DateTime)DateStart.DateTime.EditValue;
                Day_End = (DateTime)DateEnd.DateTime.EditValue;


                if (mHr_Plan_Overtime_New_Tmp.ParaSQL != null)
                {
                    mHr_Plan_Overtime_New_Tmp.ParaSQL["Day_Start"] = string.Format("'{0}'", Day_Start.ToString(GARRERIAMain.GARRERIAVariable.DateFormat));
                    mHr_Plan_Overtime_New_Tmp.ParaSQL["Day_End"] = string.Format("'{0}'", Day_End.ToString(GARRERIAMain.GARRERIAVariable.DateFormat));
                    mHr_Plan_Overtime_New_Tmp.ParaSQL["Month"] = string.Format("'{0}'", Day_End.ToString("yyyyMM"));
                    mHr_Plan_Overtime_New_Tmp.ParaSQL["Year"] = string.Format("'{0}'", Day_End.ToString("yyyy"));
                }
                
                // Reloads with the new range. The finally block hides the wait dialog on every
                // path, including success.
                LoadData();
            }
            catch (GARRERIAException Except)
            {
                WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(Except.Message);
            }
            catch (Exception Except)
            {
                WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(Except.Message);
            }
            finally
            {
                WaitDialogHide();
            }
        }


        /*
        Phương Thức : BindTreeList
        Công dụng   : Bind TreeList
         */
        public override void BindTreeList()
        {
            // Builds the tree from the department tree table in the same DataSet. Staff_Id is also
            // the field named as RelTreeListIdField and RelGridIdField in the constructors.
            treeList.CreateTreeList(DataObject.DataSet.Tables["tbl_Hr_Department_Tree"], "Staff_Id", "Department_Name");
            treeList.SetTextColumn(DataObject.GetFieldInfo("Staff_Id"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Department_Name"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Jobtitle_Id"), false);

            treeList.BindData();
        }

        #endregion

        #region From Event

        /// <summary>
        /// Assigns one value from a dialog to the focused column in every selected row, then
        /// applies the same dependent-column rules as GridValidatingCell. Security is checked with
        /// the edit action, and EndEdit commits any open cell edit before the dialog opens.
        /// </summary>
        public override void ShowAdd_Fast()
        {
            try
            {
                // Returns at once while a dialog from an earlier call is still open.
                if (CheckAdd_Error)
                    return;
                CheckSecurityBussiess(DataAction.EditAction);
                EndEdit();
                int rowFocus = grid.ViewGrid.FocusedRowHandle;
                string cl = grid.CurrentColumnName;
                bool _allowEdit = grid.ViewGrid.Columns[cl].OptionsColumn.AllowEdit;

                // A column counts as editable only if AllowEdit is on and ReadOnly is off, so the
                // columns locked in LoadLayout fall to the error message below.
                if (grid.ViewGrid.Columns[cl].OptionsColumn.ReadOnly)
                {
                    _allowEdit = false;
                }

                if (_allowEdit)
                {
                    if (rowFocus >= 0)
                    {
                        GridColumn col = grid.ViewGrid.Columns[cl];
                        {
                            FrmAdd_Value_Column_Permission frmadd_value_column_permission = new FrmAdd_Value_Column_Permission(GARRERIAMain, col);
                            CheckAdd_Error = true;
                            DialogResult result = frmadd_value_column_permission.ShowDialog();
                            if (frmadd_value_column_permission.DialogResult == DialogResult.OK)
                            {
                                try
                                {
                                    // Selected handles are turned into DataRow references before
                                    // any value changes. Editing a sorted or grouped view can move
                                    // rows and change their handles, while row references stay
                                    // stable. Negative handles (group rows) are skipped.
                                    int[] index = grid.ViewGrid.GetSelectedRows();
                                    ArrayList dr_Selected = new ArrayList();

                                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                    {
                                        if (index[i] >= 0)
                                        {
                                            dr_Selected.Add(grid.ViewGrid.GetDataRow(index[i]));
                                        }
                                    }

                                    // BeginUpdate holds repainting until every row is changed. The
                                    // finally block always calls EndUpdate, even when a conversion
                                    // throws.
                                    grid.ViewGrid.BeginUpdate();

                                    for (int i = 0; i < dr_Selected.Count; i++)
                                    {
                                        DataRow row = ((DataRow)dr_Selected[i]);

                                        row[cl] = frmadd_value_column_permission.value;

                                        // For the two day-count columns, a nonzero value sets the
                                        // cancel flag, and so does Remain_Time matching their sum.
                                        // For example, 5 = 2 + 3 sets it.
                                        if (cl.Equals("Workday_Inmonth") || cl.Equals("Total_Workday"))
                                        {
                                            if (Convert.ToDecimal(frmadd_value_column_permission.value) != 0)
                                            {
                                                row["IsAll_ApproveCancel"] = 1;
                                                row[cl + ""] = Convert.ToDecimal(frmadd_value_column_permission.value) + 1;
                                            }

                                            if (Convert.ToDecimal(row["Remain_Time"]) == Convert.ToDecimal(row["Workday_Inmonth"]) + Convert.ToDecimal(row["Total_Workday"]))
                                            {
                                                row["IsAll_ApproveCancel"] = 1;
                                            }
                                        }
                                        else
                                        {
                                            row["Total_Weekend"] = Convert.ToDecimal(row["Workday_Inmonth"]) + 1;
                                            row["Total_Holiday"] = Convert.ToDecimal(row["Total_Workday"]) + 1;
                                        }

                                        // Each row's edit is ended on its own, so the changed
                                        // values are committed before the next row.
                                        row.EndEdit();
                                    }
                                }
                                finally
                                {
                                    CheckAdd_Error = false;
                                    grid.ViewGrid.EndUpdate();
                                }
                            }
                            CheckAdd_Error = false;
                        }
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_CheckColumnPermission", "FrmAdd_Value_Column_Permission"));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CheckAdd_Error = false;
            }
        }
        /// <summary>
        /// Asks the business object to create new data, then reloads the grid with the current
        /// filters. Errors are shown as messages and the wait dialog always closes.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                WaitDialogShow("", "", 0, 0);
                mHr_Plan_Overtime_New_Tmp.CreateNewData();
                LoadData();
            }
            catch (GARRERIAException Except)
            {
                WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(Except.Message);
            }
            catch (Exception Except)
            {
                WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(Except.Message);
            }
            finally
            {
                WaitDialogHide();
            }
        }


        /// <summary>
        /// Only stores the flag. The new value applies on the next LoadData, for example after
        /// Select or Add.
        /// </summary>
        private void chkIsCheckErrOnly_CheckedChanged(object sender, EventArgs e)
        {
            isCheckErrOnly = chkIsCheckErrOnly.CheckBox.Checked;
        }

        
        private void btnOT_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires the range to be exactly one month from Day_Start: Day_Start plus one
                // month minus one day must equal Day_End. A start on the 1st of a 30-day month
                // needs an end on the 30th, and a start on the 15th needs an end on the 14th of
                // the next month. CompareTo also compares the time of day.
                DateTime Dedine = Day_Start.AddMonths(1);
                Dedine = Dedine.AddDays(-1);
                if (Dedine.CompareTo(Day_End)!= 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Err_Period", "FrmHr_Plan_Overtime_List"));
                    return;
                }
                // On Yes, the data is recreated and reloaded before the second question. On No, it
                // moves straight to the second question.
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("AskPeriod_Delete", "FrmHr_Plan_Overtime_List"))== DialogResult.Yes)
                {
                    GARRERIAMain.WaitDialogShow("Đang xóa dữ liệu...", "", 0, 0);
                    mHr_Plan_Overtime_New_Tmp.CreateNewData();
                    GARRERIAMain.WaitDialogSetCaption("Đang tải dữ liệu...");
                    LoadData();
                    GARRERIAMain.WaitDialogHide();
                }
                // A Yes answer here ends the handler. Any other answer goes on to AutoOT on the
                // business object.
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("OT", "FrmHr_Plan_Overtime_List")) == DialogResult.Yes)
                {
                    return;
                }
                string msg = mHr_Plan_Overtime_New_Tmp.AutoOT();
            }
            catch (Exception Except)
            {
                GARRERIAMessageBox.ShowErrorMessage(Except.Message);
            }
            finally
            {
                // Hides the wait dialog on every exit, including the early returns and errors
                // shown by the catch.
                GARRERIAMain.WaitDialogHide();
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Container for designer components, released in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        private GARRERIAButton btnAdd;
        private GARRERIAButton btnSelect;
        private GARRERIADateCom DateEnd;
        private GARRERIADateCom DateStart;
        private GARRERIASingleComboCom cboCycle;
        private GARRERIACheckCom chkIsCheckErrOnly;
        private GARRERIAButton btnOT;

        /// <summary>
        /// Frees designer components only on an explicit dispose, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the top strip (64 high) with the period combo, date pickers, buttons and
        /// checkbox. The grid is placed below it (480 high) and the bottom box starts at 64 + 480 =
        /// 544; with its 40 height that gives the 584 client height. It also wires the click,
        /// combo-change and checked-change handlers defined above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Plan_Overtime_New_Tmp_EditList));
            this.btnAdd = new GARRERIAButton();
            this.btnSelect = new GARRERIAButton();
            this.DateEnd = new GARRERIADateCom();
            this.DateStart = new GARRERIADateCom();
            this.cboCycle = new GARRERIASingleComboCom();
            this.chkIsCheckErrOnly = new GARRERIACheckCom();
            this.btnOT = new GARRERIAButton();
            ((ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            ((ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new Point(0, 64);
            this.groupGrid.Margin = new Padding(4);
            this.groupGrid.Size = new Size(1100, 480);
            // 
            // groupBox
            // 
            this.groupBox.Location = new Point(0, 544);
            this.groupBox.Margin = new Padding(4);
            this.groupBox.Size = new Size(1100, 40);
            // 
            // split
            // 
            this.split.Margin = new Padding(4);
            this.split.Size = new Size(6, 480);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.chkIsCheckErrOnly);
            this.groupTop.Controls.Add(this.btnOT);
            this.groupTop.Controls.Add(this.btnAdd);
            this.groupTop.Controls.Add(this.btnSelect);
            this.groupTop.Controls.Add(this.DateEnd);
            this.groupTop.Controls.Add(this.DateStart);
            this.groupTop.Controls.Add(this.cboCycle);
            this.groupTop.Margin = new Padding(4);
            this.groupTop.Size = new Size(1100, 64);
            // 
            // btnAdd
            // 
            this.btnAdd.HelpText = "";
            this.btnAdd.ImageOptions.Image = ((Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.Location = new Point(720, 20);
            this.btnAdd.Margin = new Padding(4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(110, 28);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "";
            this.btnAdd.ToolTip = "";
            this.btnAdd.ToolTipTitle = "";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.HelpText = "";
            this.btnSelect.ImageOptions.Image = ((Image)(resources.GetObject("btnSelect.ImageOptions.Image")));
            this.btnSelect.Location = new Point(600, 20);
            this.btnSelect.Margin = new Padding(4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(110, 28);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "";
            this.btnSelect.ToolTip = "";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // DateEnd
            // 
            this.DateEnd.BackColor = Color.Transparent;
            this.DateEnd.DisableBackColor = Color.WhiteSmoke;
            this.DateEnd.HelpText = "";
            this.DateEnd.IsChanged = false;
            this.DateEnd.LabelText = "";
            this.DateEnd.Location = new Point(410, 24);
            this.DateEnd.Margin = new Padding(4);
            this.DateEnd.Name = "DateEnd";
            this.DateEnd.Size = new Size(180, 22);
            this.DateEnd.TabIndex = 2;
            this.DateEnd.Text = "";
            // 
            // DateStart
            // 
            this.DateStart.BackColor = Color.Transparent;
            this.DateStart.DisableBackColor = Color.WhiteSmoke;
            this.DateStart.HelpText = "";
            this.DateStart.IsChanged = false;
            this.DateStart.LabelText = "";
            this.DateStart.Location = new Point(220, 24);
            this.DateStart.Margin = new Padding(4);
            this.DateStart.Name = "DateStart";
            this.DateStart.Size = new Size(180, 22);
            this.DateStart.TabIndex = 1;
            this.DateStart.Text = "";
            // 
            // cboCycle
            // 
            this.cboCycle.BackColor = Color.Transparent;
            this.cboCycle.HelpText = "";
            this.cboCycle.LabelText = "";
            this.cboCycle.Location = new Point(10, 24);
            this.cboCycle.Margin = new Padding(4);
            this.cboCycle.Name = "cboCycle";
            this.cboCycle.Size = new Size(200, 22);
            this.cboCycle.TabIndex = 0;
            this.cboCycle.Text = "";
            this.cboCycle.ComboChange += new ComboChangedEventHandler(this.cboCycle_CBChanged);
            // 
            // chkIsCheckErrOnly
            // 
            this.chkIsCheckErrOnly.HelpText = "";
            this.chkIsCheckErrOnly.LabelLenght = 150;
            this.chkIsCheckErrOnly.LabelText = "";
            this.chkIsCheckErrOnly.Location = new Point(960, 24);
            this.chkIsCheckErrOnly.Name = "chkIsCheckErrOnly";
            this.chkIsCheckErrOnly.Size = new Size(170, 22);
            this.chkIsCheckErrOnly.TabIndex = 7;
            this.chkIsCheckErrOnly.Text = "";
            this.chkIsCheckErrOnly.CheckedChanged += new EventHandler(this.chkIsCheckErrOnly_CheckedChanged);
            // 
            // btnOT
            // 
            this.btnOT.HelpText = "";
            this.btnOT.ImageOptions.Image = ((Image)(resources.GetObject("btnOT.ImageOptions.Image")));
            this.btnOT.Location = new Point(840, 20);
            this.btnOT.Margin = new Padding(4);
            this.btnOT.Name = "btnOT";
            this.btnOT.Size = new Size(110, 28);
            this.btnOT.TabIndex = 6;
            this.btnOT.Text = "";
            this.btnOT.ToolTip = "";
            this.btnOT.Click += new EventHandler(this.btnOT_Click);
            // 
            // FrmHr_Plan_Overtime_New_Tmp_EditList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1100, 584);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Plan_Overtime_New_Tmp_EditList";
            this.Text = "FrmHr_Plan_Overtime_New_Tmp_EditList";
            ((ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.groupBox)).EndInit();
            ((ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

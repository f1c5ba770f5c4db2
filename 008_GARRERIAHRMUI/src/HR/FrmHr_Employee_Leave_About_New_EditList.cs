/*
 * Lets a user enter leave requests for several employees at once over a chosen date range, using a
 * FrmDataEditList screen backed by a Hr_Employee_Leave_About_New data object. The constructor
 * stores the period, sets up the employee tree and the grid, preselects the matching report period
 * and loads data. The period lives in start_date and end_date: the period combo and the reload
 * button rewrite them, and LoadData pushes them into the business object before reloading it. The
 * add button appends one grid row per employee picked in a dialog, all sharing the same leave
 * values, and cell validation checks typed employee keys against the InfoEmployee table. Printing
 * collects the employee numbers of confirmed rows and passes them to a print form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.HRMUI.Systems;
using System.Linq;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Leave_About_New_EditList : FrmDataEditList
    {
        private DataRow drPeriod;
        /// <summary>
        /// Together with end_date, holds the period currently in use; the constructor,
        /// cboReportPeriod_ComboChange and btnReload_Click write it, and LoadData copies it into
        /// the business object.
        /// </summary>
        private DateTime start_date;
        private DateTime end_date;
        /// <summary>
        /// Typed alias of DataObject, assigned only when LoadData creates the data object, and read
        /// by the reload branch of LoadData and by PrintRecord.
        /// </summary>
        public Hr_Employee_Leave_About_New mHr_Employee_Leave_About_New;
        private System.ComponentModel.IContainer components = null;
        #region Form Constructor, Dispose

        /// <summary>
        /// Parameterless constructor: builds the designer layout only and loads no data.
        /// </summary>
        public FrmHr_Employee_Leave_About_New_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dates are stored before anything else because InitListCombo and LoadData, called at
        /// the end, read them; the tree and grid setup in between reads DataObject.DataSet, so it
        /// relies on DataObject already being available at that point.
        /// </summary>
        public FrmHr_Employee_Leave_About_New_EditList(GARRERIAMain ftsmain, DateTime _start_date, DateTime _end_date)
            : base(ftsmain)
        {
            start_date = _start_date;
            end_date = _end_date;
            InitializeComponent();
            // The footer and the tree list are shown only when GARRERIAMain.IsSoftware equals
            // Cons.True, and the print button is hidden when it equals Cons.False.
            ShowTextFooter = (Cons.True == GARRERIAMain.IsSoftware);
            // Both the tree and the grid are related by EmployeeId, while the parent grid relation
            // uses EmployeeName.
            RelTreeListIdField = Cons.EmployeeId;
            RelGridIdField = Cons.EmployeeId;
            ParentRelGridIdField = Cons.EmployeeName;
            ShowTreeList = (Cons.True == GARRERIAMain.IsSoftware);
            ToolBar.PrintVisible = (Cons.False == GARRERIAMain.IsSoftware) ? BarItemVisibility.Never : BarItemVisibility.Always;
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();
            // Focuses the first node only when the tree has nodes, so an empty employee table does
            // not cause an out-of-range index.
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            InitListCombo(start_date, end_date);
            LoadLayout();
            LoadData();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Plain accessors for the period; setting them neither refreshes the date pickers nor
        /// reloads data, which happens only on the next LoadData call.
        /// </summary>
        public DateTime Start_date
        {
            get
            {
                return start_date;
            }
            set
            {
                start_date = value;
            }
        }

        public DateTime End_date
        {
            get
            {
                return end_date;
            }
            set
            {
                end_date = value;
            }
        }
        #endregion
        #region LoadData, BindGrid, BindTreeList
        public override void BindTreeList()
        {
            // The tree is built from the InfoTable table, with EmployeeId as the node key and
            // EmployeeName as the display text, plus text columns for id, name and department.
            treeList.CreateTreeList(DataObject.DataSet.Tables[Cons.InfoTable], Cons.EmployeeId, Cons.EmployeeName);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Cons.EmployeeId), Cons.True == Cons.IsMobile);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Cons.EmployeeName), Cons.True == Cons.IsMobile);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Cons.DepartmentName), Cons.True == Cons.IsMobile);
            treeList.BindData();
        }
        public override void BindGrid()
        {
            // Every column below is configured from DataObject field metadata; most of the boolean
            // arguments are computed from Cons.IsMobile, so the same set of columns is configured
            // differently depending on that flag.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            #region ".            Detail_list"
            #region ".           Thong tin co ban: [Ma NS]; [Ho va Ten]; [Ten phong ban]"
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.EmployeeNo), true, Cons.False == Cons.IsMobile);
            // Confirm gets a header check box; PrintRecord later selects the rows where this
            // column is true.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Cons.Confirm));
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.FullName), true, Cons.False == Cons.IsMobile);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Cons.SearchEmployeeName), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.EmployeeId), true, Cons.False == Cons.IsMobile);
            // The leave reason column is a combo fed from the LeaveReasonInfo table in the same
            // DataSet, storing LeaveReasonId and showing LeaveReasonName; grid_RowCellStyle
            // colours it from the same table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Cons.LeaveReasonId), DataObject.DataSet.Tables[Cons.LeaveReasonInfo],
                 Cons.LeaveReasonName, Cons.LeaveReasonId, ComboComType.NameOnly, Cons.True == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.LeaveReasonName), Cons.True == Cons.IsMobile, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.Comments), Cons.True == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetDateColumn(DataObject.GetFieldInfo(Cons.RqDateStart), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Cons.RqDateEnd), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo(Cons.LeaveDay), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Cons.SubDateFrom), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Cons.SubDateTo), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Cons.SubOvertimeDateFrom), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo(Cons.SubOvertimeHour), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Cons.ConfirmDate), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Cons.AppDate), "", "");
            // Status is a combo over the InfoLeaveStatus table, showing LeaveStatusName and
            // storing Status.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Cons.Status), DataObject.DataSet.Tables[Cons.InfoLeaveStatus],
                 Cons.LeaveStatusName, Cons.Status, ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ComfirmBy), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ConfirmByName), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.AppBy), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Cons.ApprovalBy), Cons.False == Cons.IsMobile);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Cons.ApprovalName), Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.Description), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.TextMessage), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Cons.LeaveHour), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Cons.UsedBTLeave));
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.PickedBy), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Cons.UsedAble));
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.OrgStructureId), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.EmployeeName), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ImageLocation), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.TaxNumber), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.LoginAcc), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.WorkPermitNo), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.Note), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.EmployeeCode), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.DepartmentName), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.Website), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.Address), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.WorkContent), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Cons.Ord), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ProfileStatus), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.EmployeeType), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.Position), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.Title), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.Academic), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.Graduated), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.GraduatedSchool1), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.GraduatedSchool2), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.GraduatedSchool3), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ForeignLan1), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ForeignLevel1), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ForeignCerti1), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ForeignLan2), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ForeignLevel2), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ForeignCerti2), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ForeignLan3), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ForeignLevel3), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.ForeignCerti3), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.RoleId), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.OrgStructureList), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.GroupId), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            grid.SetTextColumn(DataObject.GetFieldInfo(Cons.GroupJobId), Cons.False == Cons.IsMobile, Cons.False == Cons.IsMobile);
            #endregion
            #endregion
            grid.BindData();
        }
        /// <summary>
        /// On the first call it only creates the business object and keeps a typed reference; the
        /// period is not pushed in that branch. Later calls copy start_date and end_date into the
        /// object and then reload it, which is how btnReload_Click applies a new range.
        /// </summary>
        public override void LoadData()
        {
            if (null == DataObject)
            {
                DataObject = new Hr_Employee_Leave_About_New(GARRERIAMain, Cons.False != Cons.OtherRoleDataSet);
                mHr_Employee_Leave_About_New = (Hr_Employee_Leave_About_New)DataObject;
            }
            else
            {
                mHr_Employee_Leave_About_New.Start_Date = start_date;
                mHr_Employee_Leave_About_New.End_Date = end_date;
                mHr_Employee_Leave_About_New.LoadData();
            }

        }

        /// <summary>
        /// Fills the period combo from ReportPeriod.LoadReportPeriod and selects the first entry
        /// whose DayStart and DayEnd both equal the given dates exactly. If no entry matches, the
        /// combo selection is left as it is, but the two date pickers are still set to the given
        /// dates.
        /// </summary>
        private void InitListCombo(DateTime startDate, DateTime endDate)
        {
            // Create List Combobox
            var tempList = ReportPeriod.LoadReportPeriod(GARRERIAMain, Cons.False != Cons.ByMonth);
            cboReportPeriod.Set(tempList);
            for (int i = 0; i < cboReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rp = (ReportPeriod)cboReportPeriod.ComboBox.Properties.Items[i];
                if (rp.DayStart == startDate)
                {
                    if (rp.DayEnd == endDate)
                    {
                        cboReportPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            dtpDayStart.DateTime.EditValue = startDate;
            dtpDayEnd.DateTime.EditValue = endDate;
        }

        #endregion

        #region GridEvents
        #region cboReportPeriod_ComboChange
        /// <summary>
        /// Copies the chosen period into the fields and the date pickers but does not reload; the
        /// grid changes only after btnReload_Click or another LoadData call.
        /// </summary>
        private void cboReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            // Only GARRERIAException is handled here; any other exception, such as a failed cast
            // of SelectedItem, propagates to the caller.
            try
            {
                ReportPeriod rp = (ReportPeriod)cboReportPeriod.ComboBox.SelectedItem;
                start_date = rp.DayStart;
                end_date = rp.DayEnd;
                dtpDayStart.DateTime.EditValue = rp.DayStart;
                dtpDayEnd.DateTime.EditValue = rp.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region grid_GridButtonClick
        public override void GridButtonClick(GARRERIADataGrid buttongrid, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            if (grid.ViewGrid.FocusedRowHandle >= Cons.False)
            {
                bool brAccept = ncol.Name.Equals(Cons.RefImageLocation1);
            }
        }
        #endregion
        #region grid_GridTextBoxLookup
        /// <summary>
        /// Dispatches on the upper-cased field name, so a column matches only when its Cons
        /// constant is written in the same upper case.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                DataRow drview = gr.ViewGrid.GetDataRow(nrow);
                string fieldname = ncol.FieldName.ToUpper();
                switch (fieldname)
                {
                    // Employee lookup against InfoEmployee that fills the search name, employee
                    // code and employee id columns of the row.
                    case Cons.SearchEmployeeName:
                        base.ProcessLookupColumn(gr, textbox, Cons.InfoEmployee, Cons.EmployeeLookup, nrow, ncol, new string[] { Cons.SearchEmployeeName, Cons.EmployeeCode, Cons.EmployeeId },
                            new string[] { Cons.SearchEmployeeName, Cons.EmployeeCode, Cons.EmployeeId });
                        break;
                    // The two approver lookups each fill a name column and its matching id column,
                    // using the search name and employee code fields of InfoEmployee.
                    case Cons.ApprovalBy:
                        base.ProcessLookupColumn(gr, textbox, Cons.InfoEmployee, Cons.EmployeeLookup, nrow, ncol, new string[] { Cons.ApprovalBy, Cons.ApprovalById },
                            new string[] { Cons.SearchEmployeeName, Cons.EmployeeCode });
                        break;
                    case Cons.ApprovalName:
                        base.ProcessLookupColumn(gr, textbox, Cons.InfoEmployee, Cons.EmployeeLookup, nrow, ncol, new string[] { Cons.ApprovalName, Cons.ApprovalId },
                            new string[] { Cons.SearchEmployeeName, Cons.EmployeeCode });
                        break;
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #endregion
        #region TreeList_Events
        /// <summary>
        /// Lets the base handler react to the new node first, then passes the grid's current row
        /// count to SetIndicatorWidth so the indicator fits the rows now shown.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }
        #endregion
        #region GridEvents

        #region grid_GridColumnHeaderCustomDraw
        /// <summary>
        /// Every header gets word wrap; five specific columns also get their own colour and a bold
        /// or underlined font. Any exception while drawing is ignored, so a failing header simply
        /// keeps its default look.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // Customize Header Column
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    if (e.Column.FieldName.Equals(Cons.SubDateFrom))
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Blue;
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Equals(Cons.Comments))
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Blue;
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Underline);
                    }
                    else if (e.Column.FieldName.Equals(Cons.LeaveReasonId))
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Orange;
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Equals(Cons.SubDateTo))
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Green;
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Equals(Cons.SubOvertimeDateFrom))
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Green;
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                    }
                }
            }
            catch { }
        }
        #endregion

        #region grid_RowCellStyle
        /// <summary>
        /// Sets cell background colours per row. Only row handles at or above Cons.False are
        /// styled; any exception, for example a DBNull cell passed to Convert.ToInt16, is sent to
        /// the exception manager.
        /// </summary>
        private void grid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Format Value of rowcell
            try
            {
                if (e.RowHandle >= Cons.False)
                {
                    if (e.Column.FieldName.Equals(Cons.LeaveReasonId))
                    {
                        // Rows.Find needs a primary key on LeaveReasonInfo; a reason id with no
                        // row leaves the cell with its default colour.
                        DataRow dr = DataObject.DataSet.Tables[Cons.LeaveReasonInfo].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, Cons.LeaveReasonId));
                        if (dr != null)
                        {
                            // The colour text is converted only when it differs from Cons.Null,
                            // and Functions.String2Color turns it into the back colour.
                            if (!Convert.ToString(dr[Cons.Color]).Equals(Cons.Null))
                            {
                                e.Appearance.BackColor = Functions.String2Color(Convert.ToString(dr[Cons.Color]));
                            }
                        }
                    }
                    else if (e.Column.FieldName.Equals(Cons.LeaveStatus))
                    {
                        // The two status checks are independent ifs: Wait paints the cell yellow
                        // and NotOK paints it red.
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, Cons.LeaveStatus).ToString().Equals(Hr_Employee_Leave_Status.Wait))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Yellow;
                        }
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, Cons.LeaveStatus).ToString().Equals(Hr_Employee_Leave_Status.NotOK))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                    else if (e.Column.FieldName.Equals(Cons.LeaveWorkDay))
                    {
                        // A leave work-day count greater than Cons.False marks the cell red; the
                        // overtime count below follows the same rule.
                        if (Convert.ToInt16(grid.ViewGrid.GetRowCellValue(e.RowHandle, Cons.LeaveWorkDay)) > Cons.False)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                    else if (e.Column.FieldName.Equals(Cons.SubOvertimeNr))
                    {
                        if (Convert.ToInt16(grid.ViewGrid.GetRowCellValue(e.RowHandle, Cons.SubOvertimeNr)) > Cons.False)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #endregion
        #region Methods
        /// <summary>
        /// Resolves the detail form type through the HRM-specific resolver, while GetFrmDicList
        /// below uses the shared resolver.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Lay Form Dictionary detail theo tablename
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        public override Type GetFrmDicList(string tablename)
        {
            // Lay Form Dictionary List theo tablename
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion
        #region Event Method
        // Nạp lại đinh kỳ quét thẻ
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads both pickers back into the fields before LoadData, so dates typed by hand
                // take effect even when they match no report period; conversion errors are shown
                // in a message box.
                start_date = Convert.ToDateTime(dtpDayStart.DateTime.EditValue);
                end_date = Convert.ToDateTime(dtpDayEnd.DateTime.EditValue);
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Opens the multi-employee picker as a modal dialog and adds rows only if it closes with
        /// OK.
        /// </summary>
        private void btnAddGrid_Click(object sender, EventArgs e)
        {
            try
            {
                Frm_AddNew_List_Employee_EditDetail mAddNewList = new Frm_AddNew_List_Employee_EditDetail(GARRERIAMain, (FrmDataList)null, true, false, null, string.Empty);
                DialogResult ret = mAddNewList.ShowDialog();
                if (mAddNewList.DialogResult == DialogResult.OK)
                {
                    #region ".     Luu thong tin chon"
                    string strList = mAddNewList.list_check;
                    char[] splitter = { ';' };

                    // The selection is a ';'-separated string; empty pieces are dropped, so for
                    // example "E1;;E2;" yields the two entries E1 and E2 and therefore two new
                    // rows.
                    var lstSelect = strList.Split(splitter).Where(x => !String.IsNullOrEmpty(x)).ToList();
                    foreach (string str in lstSelect)
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            DataRow monthRow;
                            // Each new row gets the selected employee in SearchEmployeeName, while
                            // the leave reason, comments, hours and requested start and end come
                            // from the same dialog values for every row.
                            monthRow = DataObject.AddNew();
                            monthRow[Cons.SearchEmployeeName] = str;
                            monthRow[Cons.LeaveReasonId] = mAddNewList.leave_reason_id;
                            monthRow[Cons.Comments] = mAddNewList.comments;
                            monthRow[Cons.LeaveHour] = mAddNewList.leave_hour;
                            monthRow[Cons.RqDateStart] = mAddNewList.rq_date_start;
                            monthRow[Cons.RqDateEnd] = mAddNewList.rq_date_end;
                        }
                    }
                    #endregion
                }


            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region grid_GridValidatingCell
        /// <summary>
        /// Looks val up by primary key in SourceTable and returns the SourceField of the found row;
        /// the only caller in this form reaches it after ChekInvalidEmployeeId has found the key.
        /// </summary>
        private object GetValueFromGrid(object val, string SourceField, string SourceTable)
        {
            try
            {
                DataRow dr = null;
                if (val != null)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(val)))
                    {
                        dr = DataObject.DataSet.Tables[SourceTable].Rows.Find(val);
                    }
                }
                return dr[SourceField];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Looks the id up by primary key in InfoEmployee. The two returns compare the same two
        /// constants with == and !=, so they always give opposite results; as long as Cons.False
        /// and Cons.True differ, a missing id returns false and a found id returns true.
        /// </summary>
        public bool ChekInvalidEmployeeId(string employeeId) {
            try
            {
                if (DataObject.DataSet.Tables[Cons.InfoEmployee].Rows.Find(employeeId) == null)
                {
                    return Cons.False == Cons.True;
                }
                return Cons.False != Cons.True;
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Writes the edited value into the row first, then ends the edit on both the binding
        /// context and DataObject, so the DataRow already holds the new value when the checks below
        /// run.
        /// </summary>
        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                int nrow = gridview.FocusedRowHandle;
                // Row handles below Cons.False are ignored.
                if (nrow < Cons.False)
                {
                    return;
                }
                DevExpress.XtraGrid.Columns.GridColumn gridcol = gridview.FocusedColumn;
                GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;
                gr.SetValue(nrow, gridcol.FieldName, e.Value);
                this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                DataRow drview = gr.ViewGrid.GetDataRow(nrow);
                DataObject.EndEdit();
                #region ".      Bat su kien khi nhap [EmployeeIdModified]"
                // Only the employee search column is checked. A key missing from InfoEmployee
                // marks the edit invalid with a localized message followed by the typed value.
                if (gridcol.FieldName.ToUpper().Equals(Cons.SearchEmployeeName))
                {
                    if (!ChekInvalidEmployeeId(e.Value.ToString()))
                    {
                        e.Valid = Cons.False == Cons.True;
                        e.ErrorText = GARRERIAMain.ResourceManager.GetLocalizedText("Ban da chon sai ma." + @"\n\n" +
                    "hay chon mã theo nhân viên{0}", Cons.EmployeeNotFound) + " " + e.Value.ToString();
                        // The bad value was already written into the row above, so the cell is
                        // cleared here before returning.
                        grid.SetValue(nrow, gridcol.FieldName, "");
                        return;
                    }
                    // For a valid key, copies that employee's code from InfoEmployee into the
                    // EmployeeCode column of the same row.
                    grid.SetValue(nrow, grid.ViewGrid.Columns[Cons.EmployeeCode], GetValueFromGrid(e.Value, Cons.EmployeeCode, Cons.InfoEmployee));
                }

                #endregion
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region PrintEvents

        #region PrintProfileRecord
        /// <summary>
        /// Moves focus to the toolbar, taking it off the grid, and then reads the rows. Deleted
        /// rows are skipped, because reading their fields would throw, and a DBNull in Confirm
        /// fails Convert.ToBoolean and goes to the exception manager.
        /// </summary>
        public override void PrintRecord()
        {
            try
            {
                ToolBar.Focus();
                string listOverTime = "";
                foreach (DataRow dr in mHr_Employee_Leave_About_New.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToBoolean(dr[Cons.Confirm]))
                        {
                            // Builds a ';'-terminated list of employee numbers, for example
                            // "A01;B02;" when two confirmed rows hold A01 and B02.
                            listOverTime += dr[Cons.EmployeeNo].ToString().Trim() + ";";
                        }
                    }
                }
                if (listOverTime.Length > 0)
                {
                    // Drops the final ';', turning "A01;B02;" into "A01;B02"; an empty list stays
                    // empty and is still passed to the print form.
                    listOverTime = listOverTime.Remove(listOverTime.Length - 1);
                }

                // The print form receives the business object, an empty string and the joined
                // employee numbers.
                DialogResult DR = (new FrmHr_Employee_Leave_About_New_Print(GARRERIAMain, mHr_Employee_Leave_About_New, string.Empty, listOverTime)).ShowDialog();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the designer container when disposing and always lets the base form dispose its
        /// own parts.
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

        /// <summary>
        /// Designer layout: places the date pickers, the period combo and the two buttons in the
        /// inherited groupTop panel, and wires the combo change and both button clicks to their
        /// handlers in this form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Leave_About_New_EditList));
            this.dtpDayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpDayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnReload = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnAddGrid = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(6, 133);
            this.groupGrid.Size = new System.Drawing.Size(1046, 468);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(6, 8);
            this.groupBox.Size = new System.Drawing.Size(1049, 129);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1052, 607);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnAddGrid);
            this.groupTop.Controls.Add(this.btnReload);
            this.groupTop.Controls.Add(this.dtpDayEnd);
            this.groupTop.Controls.Add(this.dtpDayStart);
            this.groupTop.Controls.Add(this.cboReportPeriod);
            this.groupTop.Size = new System.Drawing.Size(1056, 113);
            // 
            // dtpDayEnd
            // 
            this.dtpDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.dtpDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpDayEnd.HelpText = "";
            this.dtpDayEnd.IsChanged = false;
            this.dtpDayEnd.LabelLength = 100;
            this.dtpDayEnd.LabelText = "Đến ngày";
            this.dtpDayEnd.Location = new System.Drawing.Point(383, 13);
            this.dtpDayEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDayEnd.Name = "dtpDayEnd";
            this.dtpDayEnd.Size = new System.Drawing.Size(303, 27);
            this.dtpDayEnd.TabIndex = 51;
            this.dtpDayEnd.Text = "Đến ngày";
            // 
            // dtpDayStart
            // 
            this.dtpDayStart.BackColor = System.Drawing.Color.Transparent;
            this.dtpDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpDayStart.HelpText = "";
            this.dtpDayStart.IsChanged = false;
            this.dtpDayStart.LabelLength = 100;
            this.dtpDayStart.LabelText = "Từ ngày";
            this.dtpDayStart.Location = new System.Drawing.Point(73, 13);
            this.dtpDayStart.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDayStart.Name = "dtpDayStart";
            this.dtpDayStart.Size = new System.Drawing.Size(301, 27);
            this.dtpDayStart.TabIndex = 50;
            this.dtpDayStart.Text = "Từ ngày";
            // 
            // cboReportPeriod
            // 
            this.cboReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReportPeriod.HelpText = "";
            this.cboReportPeriod.LabelLength = 150;
            this.cboReportPeriod.LabelText = "Kiểu hiển thị";
            this.cboReportPeriod.Location = new System.Drawing.Point(820, 13);
            this.cboReportPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cboReportPeriod.Name = "cboReportPeriod";
            this.cboReportPeriod.Size = new System.Drawing.Size(288, 27);
            this.cboReportPeriod.TabIndex = 49;
            this.cboReportPeriod.Text = "Kiểu hiển thị";
            this.cboReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboReportPeriod_ComboChange);
            // 
            // btnReload
            // 
            this.btnReload.HelpText = "";
            this.btnReload.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.ImageOptions.Image")));
            this.btnReload.Location = new System.Drawing.Point(707, 13);
            this.btnReload.Margin = new System.Windows.Forms.Padding(4);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(80, 29);
            this.btnReload.TabIndex = 52;
            this.btnReload.ToolTip = "F5 Cập nhật";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnAddGrid
            // 
            this.btnAddGrid.Appearance.Options.UseTextOptions = true;
            this.btnAddGrid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnAddGrid.HelpText = "";
            this.btnAddGrid.Location = new System.Drawing.Point(73, 51);
            this.btnAddGrid.Name = "btnAddGrid";
            this.btnAddGrid.Size = new System.Drawing.Size(115, 29);
            this.btnAddGrid.TabIndex = 53;
            this.btnAddGrid.Text = "Thêm nhân viên";
            this.btnAddGrid.Click += new System.EventHandler(this.btnAddGrid_Click);
            // 
            // FrmHr_Employee_Leave_About_New_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1062, 613);
            this.Name = "FrmHr_Employee_Leave_About_New_EditList";
            this.Text = "Thêm mới đơn xin nghỉ phép - nhiều nhân viên";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Controls created in InitializeComponent; the date pickers and the combo hold the period
        /// that btnReload_Click and cboReportPeriod_ComboChange read.
        /// </summary>
        GARRERIADateCom dtpDayEnd;
        GARRERIADateCom dtpDayStart;
        GARRERIASingleComboCom cboReportPeriod;
        GARRERIAButton btnReload;
        GARRERIAButton btnAddGrid;
    }
}

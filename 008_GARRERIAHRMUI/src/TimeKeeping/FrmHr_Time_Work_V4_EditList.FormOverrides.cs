/*
 * Overrides of the base list-editing form's hooks for a time-work editing screen. It loads a
 * Hr_Time_Work_V4 business object, builds a category tree from its list table, and filters the
 * grid whenever the focused tree node changes. Cell edits are written into the grid and the
 * business object. An edited ShiftId cell that differs from the stored value updates the shift
 * plan and then recalculates time work for dayStart. LoadData runs in two phases: first with
 * timeWork null, to create the object and load its config, and later with dayStart, dayEnd and
 * employeeCode set, to load the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.Utils;
using System.Data;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using System.Drawing;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_EditList : FrmDataEditList
    {
        #region Override Function
        /// <summary>
        /// Binding data cho treelist
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built from the list table, keyed by TimeWorkTypeId and displaying
            // TimeWorkTypeName.
            treeList.CreateTreeList(DataObject.DataSet.Tables[HrTimeWorkList.TableName], HrTimeWorkList.TimeWorkTypeId, HrTimeWorkList.TimeWorkTypeName);
            // The flag for the two text columns is chosen by LanguageID. With 0 the Id column gets
            // true and the name column false, with 1 the reverse, and any other id gives false to
            // both.
            treeList.SetTextColumn(DataObject.GetFieldInfo(HrTimeWorkList.TimeWorkTypeId), GARRERIAMain.LanguageID == 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(HrTimeWorkList.TimeWorkTypeName), GARRERIAMain.LanguageID == 1);
            treeList.SetTextColumn(DataObject.GetFieldInfo(HrTimeWorkList.Orders), true);
            treeList.BindData();
        }

        /// <summary>
        /// trigger sự kiện khi thay đổi node treelist
        /// </summary>
        /// <param name="node"></param>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            // The node's record is read as a DataRowView, and its RelTreeListIdField value is
            // stored as text in focusedNodeId before ApplyGridFilter is called.
            focusedNodeId = ((DataRowView)treeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            ApplyGridFilter();
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Detail editor types are resolved from the HRM registry, while list forms below come
            // from the shared UI registry, both keyed by table name.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Load header grid
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            // Every header wraps its text. The four highlight rules are tested in order, so the
            // first match wins: work-day prefix columns are blue, IsNoCheck is red, Shift is
            // orange and IsOutEarly is red, all in bold.
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                    if (e.Column.FieldName.StartsWith(Hr_Shift_Plan_Employee_Line.WorkDayPrefix))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        // A new Font is derived from the current header font, with only the style
                        // changed to bold.
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Is(Hr_Shift_Plan_Employee_Line.IsNoCheck))
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Is(Hr_Shift_Plan_Employee_Line.Shift))
                    {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Is(Hr_Time_Card_Summary_Line.IsOutEarly))
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under the Hr_Time_Work_V4 table name instead of being shown,
                // so a drawing failure does not interrupt painting.
                ExceptionManager.SaveLogError(Hr_Time_Work_V4.TableName, ex);
            }
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                int rowHandle = gridview.FocusedRowHandle;
                // Negative row handles are skipped, since they do not point to a data row.
                if (rowHandle < 0) return;
                GridColumn focusedColumn = gridview.FocusedColumn;
                // The entered value is written to the row, the binding's pending edit is committed
                // and timeWork.EndEdit is called, so the value reaches the data before any shift
                // logic runs.
                grid.SetValue(rowHandle, focusedColumn.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                timeWork.EndEdit();

                // The shift-plan path runs only for the ShiftId column.
                if (focusedColumn.FieldName.ToUpper().Is(Hr_Time_Work_V4_View.ShiftId))
                {
                    object oAnhXaId = grid.GetValue(rowHandle, Hr_Time_Work_V4_View.ShiftId);
                    // The row's shift-plan employee id identifies which plan line
                    // UpdateHrShiftPlanEmployee and ProcessTimeWork act on.
                    string oShiftPlanId = grid.GetValue(rowHandle, Hr_Time_Work_V4_View.HrShiftPlanEmployeeId).ToString();
                    if (oAnhXaId != null)
                    {
                        // The plan is updated only when the cell value read back differs, as text,
                        // from the entered value.
                        if (oAnhXaId.ToString() != e.Value.ToString())
                        {
                            string error = string.Empty;
                            // The new shift is applied for dayStart. On success the error text is
                            // reset before ProcessTimeWork recalculates the single day from
                            // dayStart to dayStart for this one plan id.
                            if (Hr_Time_Work_V4.UpdateHrShiftPlanEmployee(GARRERIAMain, oShiftPlanId, e.Value.ToString(), dayStart, ref error))
                            {
                                error = string.Empty;
                                // cập nhật lại dữ liệu giờ công : có bù làm thêm giờ
                                if (!ProcessTimeWork(dayStart, dayStart, oShiftPlanId, true, ref error, null, false))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(error);
                                }
                            }
                            else
                            {
                                // A failed shift update shows message E5003 with the returned
                                // error detail filled into {0}.
                                GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.MsgManager.GetMessageDefault("E5003", "Lỗi phân ca: \nChi tiết lỗi: {0}"), error));
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here. Other exception types leave this method.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// load data 
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (timeWork == null)
                {
                    // DataObject and timeWork refer to the same instance. The first load passes an
                    // empty name to LoadDataConfig and leaves isDateChecked unchanged.
                    DataObject = new Hr_Time_Work_V4(GARRERIAMain, true);
                    timeWork = (Hr_Time_Work_V4)DataObject;
                    timeWork.LoadDataConfig(string.Empty);
                }
                else
                {
                    // Later loads copy the selected date range and employeeCode into the object
                    // before LoadData. Config is then reloaded under this form's Name.
                    timeWork.Day_Start = dayStart;
                    timeWork.Day_End = dayEnd;
                    timeWork.TimeWorkTypeId = employeeCode;
                    timeWork.LoadData();
                    timeWork.LoadDataConfig(Name);
                    isDateChecked = true;
                }
            }
            catch (Exception ex)
            {
                // Any load failure clears isDateChecked, so a failed load is not marked as
                // checked.
                isDateChecked = false;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// load Layout
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The context menu is attached before base.LoadLayout runs.
            ShowContextMenu = false;
            grid.ContextMenuStrip = contextMenu;
            base.LoadLayout(ftsmain);
            // The toolbar items are hidden after the base call, so these settings are what remain
            // once layout loading returns.
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.SaveNewVisible = BarItemVisibility.Never; ;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.ConfigVisible = BarItemVisibility.Never;
            ClearFilter = true;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            // The time-work config is saved together with the grid layout.
            timeWork.mHr_Time_Work_Config.UpdateData();
            if (contextMenu != null)
            {
                ToolStripItem item = null;
                for (int i = 0; i < contextMenu.Items.Count; i++)
                {
                    // Items are counted on contextMenu but type-checked on grid.ContextMenuStrip.
                    // LoadLayout assigned contextMenu to the grid, so both index the same list.
                    if (!(grid.ContextMenuStrip.Items[i] is ToolStripSeparator))
                    {
                        item = contextMenu.Items[i];
                        // Each non-separator menu item is stored under this form's Name with the
                        // key "menu", along with its name, availability, width and image index.
                        // !IsClosing is passed with them.
                        GARRERIAMain.GridManager.ChangeLayout(Name, "menu", item.Name, !IsClosing, item.Available, item.Width, item.ImageIndex, null, isAggregate: false, isSort: false, isColumOrder: false, "");
                    }
                }
            }
        }

        public override void SetControls()
        {
            // setup combobox 
            List<ItemCombobox> listItem = new List<ItemCombobox>();
            // Twelve fixed codes are listed, each paired with a label from the resource manager.
            listItem.Add(new ItemCombobox("P", GARRERIAMain.ResourceManager.GetString("LblTimeWorkType_P")));
            listItem.Add(new ItemCombobox("PR", GARRERIAMain.ResourceManager.GetString("LblHr_LeaveDay_Type_PR")));
            listItem.Add(new ItemCombobox("V", GARRERIAMain.ResourceManager.GetString("lblHTML_V")));
            listItem.Add(new ItemCombobox("VM", GARRERIAMain.ResourceManager.GetString("lblHTML_VM")));
            listItem.Add(new ItemCombobox("HT", GARRERIAMain.ResourceManager.GetString("LblTimeWorkType_HT")));
            listItem.Add(new ItemCombobox("CO", GARRERIAMain.ResourceManager.GetString("LblTimeWorkType_CO")));
            listItem.Add(new ItemCombobox("BH", GARRERIAMain.ResourceManager.GetString("LblTimeWorkType_BH")));
            listItem.Add(new ItemCombobox("CT", GARRERIAMain.ResourceManager.GetString("LblTimeWorkType_CT")));
            listItem.Add(new ItemCombobox("KL", GARRERIAMain.ResourceManager.GetString("LblTimeWorkType_KL")));
            listItem.Add(new ItemCombobox("O", GARRERIAMain.ResourceManager.GetString("lblHTML_O")));
            listItem.Add(new ItemCombobox("NB", GARRERIAMain.ResourceManager.GetString("lblHTML_NB")));
            listItem.Add(new ItemCombobox("Ca", GARRERIAMain.ResourceManager.GetString("LblTimeWorkType_Ca")));
            // The combo's caption comes from the LblTimeWorkType resource.
            departmentCombo.Set(listItem, GARRERIAMain.ResourceManager.GetString("LblTimeWorkType"), 1, 0);
        }

        public override void UpdateRecord()
        {
            try
            {
                // When attendance data for dayStart is locked, the user is told and nothing is
                // saved, and no wait dialog is created.
                if (timeWork.Check_LockData(dayStart))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("E4006", "Bạn không thể thực hiện chức năng này trong ngày\nTính năng khóa dữ liệu chấm công đang được kích hoạt"));
                    return;
                }

                // A new wait dialog is created on each save. The cursor is restored and the dialog
                // hidden on both the success and the exception path.
                waitDialog = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.MsgManager.GetMessageDefault("", "Vui lòng chỗ trong giây lát...\n Defaut 5p...60k"), new System.Drawing.Size(300, 50));

                Cursor = Cursors.WaitCursor;
                base.UpdateRecord();
                Cursor = Cursors.Default;
                waitDialog.Hide();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                waitDialog.Hide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void Help()
        {
            // Help and LayoutGrid only defer to the base form.
            base.Help();
        }

        /// <summary>
        /// layout grid.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        #endregion

        private void SendTimeSheetClick(object sender, EventArgs e)
        {
            try
            {
                if (timeWork != null)
                {
                    // Pending changes go through UpdateData before the options dialog opens.
                    timeWork.UpdateData();
                }

                FrmOption_Send_TimeSheet frmOption = new FrmOption_Send_TimeSheet(GARRERIAMain, timeWork);
                // Cancelling the options dialog ends the handler without sending.
                if (frmOption.ShowDialog() == DialogResult.OK)
                {
                    waitDialog = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.ResourceManager.GetLocalizedText("MsgSendTimeSheetWaiting", "Sending timesheets..."), new System.Drawing.Size(300, 50));
                    bool isInLate = frmOption.IsInLate;
                    bool isOutEarly = frmOption.IsOutEarly;
                    bool isForGet = frmOption.IsForGet;
                    bool sendMailAgain = frmOption.SendMailAgain;
                    string result = string.Empty;
                    string error = string.Empty;
                    int count = 0;
                    // The four option flags from the dialog are passed to Sent_Email, together
                    // with error and count by reference.
                    result = timeWork.Sent_Email(ref error, ref count, isInLate, isOutEarly, isForGet, sendMailAgain);
                    waitDialog.Hide();
                    waitDialog.Dispose();
                    // A non-empty result is shown after the localized result prefix. An empty
                    // result shows the done message.
                    if (result != string.Empty)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("MsgSendTimeSheetResult", "Send timesheet result: "), result));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgSendTimeSheetDone", "Timesheets have been sent."));
                    }
                }
            }
            catch (Exception ex)
            {
                // The null check covers an exception raised before any wait dialog was assigned.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}

/*
 * Edit-list form for time-keeping work records. It builds a department tree; focusing a node
 * stores that node's ID and reapplies the combo filter to the grid. Cell edits are written
 * straight into the data row. In/out time edits trigger an approval-status check, and a changed
 * shift type (LOAICA) updates the shift plan and reprocesses that day's timesheet. LoadData
 * creates and caches the Hr_Time_Work_V3_1 data object in mHr_Time_Work_V4 for the dayStart–dayEnd
 * range, so it must run before cell validation or UpdateRecord use that field.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using FontStyle = System.Drawing.FontStyle;
using Size = System.Drawing.Size;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_1_EditList : FrmDataEditList
    {
        #region Form Event
        public override void BindTreeList()
        {
            // The tree is built from the Department table with Department_ID as the node key and
            // Category_Name as the displayed text.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Department"], "Department_ID", "Category_Name");
            treeList.SetTextColumn(DataObject.GetFieldInfo("Department_ID"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Category_Name"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Department_ID_Level"), true);
            treeList.BindData();
        }
        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            // The ID is read from the focused node's bound row through RelTreeListIdField and
            // stored before ApplyComboFilter is called.
            focusedRecordId = ((DataRowView)treeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
            // The row indicator width is sized from the grid's current row count.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            ApplyComboFilter();
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {

            try
            {
                if (e.Column != null)
                {

                    // Every header wraps its text. The branches below are tested in order, so an
                    // "AV…" field ending in "_IN" gets the blue bold style, not the green one.
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    if (e.Column.FieldName.StartsWith("AV"))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "TONG")
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold | FontStyle.Underline);
                    }
                    else if (e.Column.FieldName == "VIE ATLD")
                    {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
                    }
                    else if (e.Column.FieldName == "CA-QĐ")
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold | FontStyle.Underline);
                    }
                    else if (e.Column.FieldName.EndsWith("_IN"))
                    {
                        e.Appearance.ForeColor = Color.Green;
                        // This sets the back color of every cell in the column, not only the
                        // header, and it is reapplied each time the header is drawn.
                        e.Column.AppearanceCell.BackColor = Color.LightGreen;

                    }
                    else if (e.Column.FieldName.EndsWith("_OUT"))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Column.AppearanceCell.BackColor = Color.LightPink;
                    }

                }

            }
            catch (Exception ex)
            {
                // Drawing errors are logged under "HR554" and not rethrown, so the header still
                // draws with whatever appearance was already set.
                ExceptionManager.SaveLogError("HR554", ex);
            }
        }

        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
                int irow = gridview.FocusedRowHandle;
                // The old shift type must be read before SetValue below overwrites it. Otherwise
                // the change check further down could never see a difference.
                object oldLoaiCa = col.FieldName.ToUpper() == "LOAICA" ? grid.GetValue(irow, "LOAICA") : null;
                grid.SetValue(irow, col.FieldName, e.Value);
                // Ending the edit commits the new value into the DataRow, so Check_StatusApproved
                // and the shift-plan update read the edited value rather than the previous one.
                this.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                mHr_Time_Work_V4.EndEdit();
                // The length guard keeps Substring from throwing. For example, "TIME_IN" (7
                // characters) yields Substring(4) = "_IN".
                if (col.FieldName.Length > 3)
                {
                    if (col.FieldName.ToUpper().Substring(col.FieldName.Length - 3) == "_IN")
                    {
                        // Only the row and column are passed here, and the method returns, so an
                        // in/out edit never reaches the LOAICA handling.
                        Hr_Time_Work_V3_1.Check_StatusApproved(grid.ViewGrid.GetDataRow(irow), col.FieldName, null);
                        return;
                    }
                }

                if (col.FieldName.Length > 4)
                {
                    // Same suffix test for "_OUT"; for example, "CA1_OUT" (7 characters) yields
                    // Substring(3) = "_OUT".
                    if (col.FieldName.ToUpper().Substring(col.FieldName.Length - 4) == "_OUT")
                    {
                        Hr_Time_Work_V3_1.Check_StatusApproved(grid.ViewGrid.GetDataRow(irow), col.FieldName, null);
                        return;
                    }
                }
                if (col.FieldName.ToUpper() == "LOAICA")
                {
                    object OldValue = oldLoaiCa;
                    string Employee_ID = grid.GetValue(irow, "Employee_ID").ToString();
                    // The shift plan is updated only when an old value existed and its text
                    // differs from the new one, so re-entering the same shift does nothing.
                    if (OldValue != null)
                    {
                        if (OldValue.ToString() != e.Value.ToString())
                        {
                            string msg = string.Empty;

                            // The new shift is written for dayStart only. On success, the
                            // timesheet is reprocessed for that single day (dayStart to dayStart)
                            // and that one employee.
                            if(Hr_Time_Work_V3_1.UpdateHrShiftPlanEmployee(GARRERIAMain, Employee_ID, e.Value.ToString(), dayStart, ref msg))
                            {
                                // msg is cleared so any error shown afterwards comes only from the
                                // timesheet reprocessing.
                                msg = string.Empty;
                                if (!ProcessTimeSheetRange(dayStart, dayStart, Employee_ID, true, ref msg, false))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(msg);
                                }
                            }    
                            else
                            {
                                // A failed shift-plan update shows the localized "HR554" text
                                // followed by the message returned by the update.
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("HR554") + msg);
                            }    
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here; other exception types propagate to the
                // caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void LoadData()
        {
            try
            {
                // The data object is created once and reused. isFeatureEnabled is passed to the
                // constructor only on that first creation.
                if (mHr_Time_Work_V4 == null)
                {
                    DataObject = new Hr_Time_Work_V3_1(GARRERIAMain, isFeatureEnabled);
                    mHr_Time_Work_V4 = (Hr_Time_Work_V3_1)DataObject;
                }
                mHr_Time_Work_V4.Day_Start = dayStart;
                mHr_Time_Work_V4.Day_End = dayEnd;
                mHr_Time_Work_V4.LoadData();
                // The flag is set to true after the first load attempt whether it succeeds or
                // fails, since the catch block sets it as well.
                isFeatureEnabled = true;
            }
            catch (Exception ex)
            {
                isFeatureEnabled = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            ShowContextMenu = true;
            // The context menu is attached before base.LoadLayout runs. SaveLayout later indexes
            // grid.ContextMenuStrip with the same counter as gridContextMenu.
            grid.ContextMenuStrip = gridContextMenu;
            base.LoadLayout(ftsmain);
            // Record creation, copy, delete and configuration are hidden, so this form only edits
            // existing rows.
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ClearFilter = true;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            ApplyColumnEditPermissions();
            // This runs after ApplyColumnEditPermissions, so GHICHU stays read-only whatever the
            // permissions allow. The grid must contain a "GHICHU" column, or this line throws.
            grid.ViewGrid.Columns["GHICHU"].OptionsColumn.AllowEdit = false;
        }
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);

            if (gridContextMenu != null)
            {
                ToolStripItem item = null;
                // Separators are skipped. Each remaining menu item's name, visibility (Available),
                // width and image index are saved as a user default under the form name and the
                // data object's message group.
                for (int i = 0; i < gridContextMenu.Items.Count; i++)
                {
                    if (grid.ContextMenuStrip.Items[i] is ToolStripSeparator)
                        continue;
                    item = gridContextMenu.Items[i];
                    GARRERIAMain.GridManager.SaveColumnUserDefault
                                            (this.Name, DataObject.MsgGroup, item.Name, true, item.Available, item.Width, item.ImageIndex, 1, true, true, false, DataObject.Title, "");
                }
            }


        }
        public override void SetControls()
        {
            // Each entry pairs a filter code with a localized caption, and "-" is the first entry.
            // "BD" and "VIE BNLS" use the same resource key ("BHLĐ"), so they display the same
            // caption.
            List<ItemCombobox> itemsource = new List<ItemCombobox>();
            itemsource.Add(new ItemCombobox("-", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("BasicUI", "Default")));
            itemsource.Add(new ItemCombobox("UDV", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI", "Time_Shift_Plan_Employee_Monthly_Vie")));
            itemsource.Add(new ItemCombobox("ATGT", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI", "ANTOAN_GIAOTHONG")));
            itemsource.Add(new ItemCombobox("BD", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI", "BHLĐ")));
            itemsource.Add(new ItemCombobox("BNLS", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI", "BNLS")));
            itemsource.Add(new ItemCombobox("CEN", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI", "TT")));
            itemsource.Add(new ItemCombobox("CIV", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI", "TT_VIE")));
            itemsource.Add(new ItemCombobox("EV", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI", "T_VIE")));
            itemsource.Add(new ItemCombobox("VIE ATLD", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI", "ANTOAN_LAODONG")));
            itemsource.Add(new ItemCombobox("VIE BNLS", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI","BHLĐ")));
            itemsource.Add(new ItemCombobox("VIE BNLĐ", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI", "BNLD")));
            itemsource.Add(new ItemCombobox("VIE CEN", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI", "TUYENTRUNG")));
            filterCombo.Set(itemsource, "Name", 0, 0);
        }
        public override void UpdateRecord()
        {
            try
            {
                // When data for dayStart is locked, an info message is shown and nothing is saved.
                if (mHr_Time_Work_V4.Check_LockData(dayStart))
                {
                    GARRERIAMessageBox.ShowInfoMessage(((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("HRMUI", "Time_Keeping_Manage_Lock_Data"));
                    return;
                }
                // The wait dialog and wait cursor stay up only while base.UpdateRecord runs, and
                // both are reset on success and on failure.
                waitDialog = new DevExpress.Utils.WaitDialogForm("Hệ thống", GARRERIAMain.MsgManager.Localize("Đang cập nhật dữ liệu. Vui lòng đợi trong giây lát...."), new Size(250, 80));
                this.Cursor = Cursors.WaitCursor;
                base.UpdateRecord();
                this.Cursor = Cursors.Default;
                waitDialog.Hide();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                waitDialog.Hide();
                // On failure, the full exception text is shown and the form is closed, so any
                // unsaved grid edits are lost.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                CloseForm();
            }
            
        }
        #endregion

        #region Help
        protected override void Help()
        {
            // Help adds nothing beyond the base form's behavior.
            base.Help();
        }
        #endregion
    }
}

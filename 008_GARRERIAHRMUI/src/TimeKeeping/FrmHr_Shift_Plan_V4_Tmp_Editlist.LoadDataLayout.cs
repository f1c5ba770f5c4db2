/*
 * Sets up and drives a grid form for editing a monthly shift plan, with one Day_NN column per day
 * of the month of dayStart. LoadLayout hides toolbar buttons and makes metadata columns read-only.
 * LayoutGrid applies column settings stored through GridManager and gives day columns weekday
 * captions, hiding days that do not exist in that month. The first LoadData call only creates the
 * data object and stores it in both DataObject and mHr_Shift_Plan_V4_Tmp; later calls push the
 * date range and work type into it, reload it, then refresh shift data and day locks. Header
 * drawing colours shift columns, holidays and Sundays.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
namespace GARRERIA.HRMUI.TimeKeeping;
public partial class FrmHr_Shift_Plan_V4_Tmp_Editlist : FrmDataEditList {
    public override void BindTreeList() {
        // The tree is built from the Hr_Shift_Plan_V4_Tmp table, with Link and DefaultValue as its
        // two key columns; BindData runs only after all three text columns are configured.
        treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Shift_Plan_V4_Tmp"], "Link", "DefaultValue");
        treeList.SetTextColumn(DataObject.GetFieldInfo("Link"), false);
        treeList.SetTextColumn(DataObject.GetFieldInfo("DefaultValue"), false);
        treeList.SetTextColumn(DataObject.GetFieldInfo("TableCode"), false);
        treeList.BindData();
    }
    public override Type GetFrmDicEditDetail(string tablename) {
        return GetTypeHRMDic.GetTypeEditDetail(tablename);
    }
    public override Type GetFrmDicList(string tablename) {
        return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
    }
    /// <summary>
    /// Columns listed in FixedColumnNames keep their default header; any other column is handled
    /// either as a shift column or as a day column.
    /// </summary>
    public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e) {
        try {
            if (e.Column == null) {
                return;
            }
            if (!e.Column.Name.InList(FixedColumnNames)) {
                // The column name is looked up as a primary-key value of the shift table; a match
                // means the column represents a shift rather than a day.
                DataRow shiftRow = mHr_Shift_Plan_V4_Tmp.DataSet.Tables["Hr_Shift_Plan_V4_Tmp"].Rows.Find(e.Column.Name);
                if (shiftRow != null) {
                    // The header colour comes from the row's SortId text, so a non-string SortId
                    // would throw and be logged below.
                    e.Appearance.ForeColor = GARRERIA.Base.Utilities.Functions.String2Color((string)shiftRow["SortId"]);
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold | FontStyle.Italic);
                } else {
                    // The day number is the caption text from index 4 up to the first slash, so a
                    // caption whose characters 4 and 5 are "05" followed by a slash gives day 5 of
                    // dayStart's month.
                    int slashIndex = e.Column.Caption.IndexOf('/');
                    int index = Convert.ToInt16(e.Column.Caption.Substring(4, slashIndex - 4));
                    DateTime date = new DateTime(dayStart.Year, dayStart.Month, index);
                    // Holidays are checked before Sundays, so a holiday that falls on a Sunday is
                    // drawn red, not orange.
                    if (mHr_Shift_Plan_V4_Tmp.IsHoliday(date)) {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    } else if (date.DayOfWeek == DayOfWeek.Sunday) {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
        } catch (Exception innerException) {
            // A caption without a slash, a non-numeric day or a day past the month's end throws
            // here and is logged, leaving the header in its default appearance.
            ExceptionManager.SaveLogError("GridColumnHeaderCustomDraw_Hr_Shift_Plan_V4_Tmp", innerException);
        }
    }
    public override void LoadData() {
        try {
            // The first call creates the data object but does not set Day_Start, Day_End or call
            // LoadShiftData and UpdateDayColumnLocks; only later calls do.
            if (mHr_Shift_Plan_V4_Tmp == null) {
                base.DataObject = new Hr_Shift_Plan_V4_Tmp(base.GARRERIAMain, true, SelectedWorkTypeId);
                mHr_Shift_Plan_V4_Tmp = (Hr_Shift_Plan_V4_Tmp)base.DataObject;
            } else {
                // Range and work type are assigned before the object's LoadData so the reload uses
                // the new values; shift data and column locks are refreshed only after that
                // reload.
                mHr_Shift_Plan_V4_Tmp.Day_Start = dayStart;
                mHr_Shift_Plan_V4_Tmp.Day_End = dayEnd;
                mHr_Shift_Plan_V4_Tmp.TimeWorkTypeId = SelectedWorkTypeId;
                mHr_Shift_Plan_V4_Tmp.LoadData();
                LoadShiftData();
                UpdateDayColumnLocks();
            }
        } catch (Exception ex) {
            // Errors are passed to the exception manager and not rethrown, so the grid keeps
            // whatever data it had.
            base.GARRERIAMain.ExceptionManager.ProcessException(ex);
        }
    }
    public override void LoadLayout(GARRERIAMain ftsmain) {
        // The context menu and ShowContextMenu are set before the base layout runs; the toolbar
        // items are hidden after it.
        grid.ContextMenuStrip = GridContextMenu;
        base.ShowContextMenu = true;
        base.LoadLayout(ftsmain);
        base.ToolBar.NewVisible = BarItemVisibility.Never;
        base.ToolBar.CopyVisible = BarItemVisibility.Never;
        base.ToolBar.DeleteVisible = BarItemVisibility.Never;
        base.ToolBar.ConfigVisible = BarItemVisibility.Never;
        base.ToolBar.PrintVisible = BarItemVisibility.Never;
        grid.ViewGrid.OptionsView.ShowGroupPanel = false;
        ExecuteButton.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText("s_Calendar", "Shift");
        sheetCombo.ComboBox.ToolTipTitle = base.GARRERIAMain.ResourceManager.GetLocalizedText("s_ScheduleSetup", "Shift");
        sheetCombo.ComboBox.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText("s_SelectScheduleSetupToCopy", "Shift");
        ApplyButton.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText("s_AddDurationRestDayToSelectedCaledar", "Shift");
        // The apply button and the schedule combo start disabled.
        ApplyButton.Enabled = false;
        sheetCombo.ComboBox.Enabled = false;
        // These columns hold descriptive and audit values and are never editable from the grid.
        grid.ViewGrid.Columns["Description"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["GroupObjectCode"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["GroupObjectCode2"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["Link"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["TableCode"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["GroupDescription"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["UserModified"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["DateModified"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["UserCreated"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["DateCreated"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["Link2"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["LinkedFormName"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["LinkTableName"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["LinkTableLookUpField"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["LinkTableLookUpFieldTranslate"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["LinkTableDisplayField"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["LinkTableDisplayFieldTranslate"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["LinkTableDisplayFieldLength"].OptionsColumn.AllowEdit = false;
        grid.ViewGrid.Columns["AllowPurpose"].OptionsColumn.AllowEdit = false;
        BuildShiftLabels();
    }
    public override void PrintRecord() {
        _ = base.ToolBar.PrintEnable;
    }
    /// <summary>
    /// Releases the COM wrapper and forces a garbage collection whether or not the release
    /// succeeds; a failure is rethrown as a new Exception carrying the original exception's text.
    /// </summary>
    public void ReleaseObject(object obj) {
        try {
            _ = Marshal.ReleaseComObject(obj);
            obj = null;
        } catch (Exception ex) {
            obj = null;
            throw new Exception("Exception Occured while releasing object " + ex.ToString());
        } finally {
            GC.Collect();
        }
    }
    public override void SetControls() {
        // Dereferences DataObject.DataSet, so the data object must already exist (created by the
        // first LoadData).
        WorkTypeCombo.Set(base.GARRERIAMain, "Hr_Shift_Plan_V4_Tmp", base.DataObject.DataSet, "ValueField", "DisplayField", ComboComType.NameOnly, true);
        ObjectCheckList.Set(base.GARRERIAMain, ObjectInfoList, "Shift", "Shift");
    }
    public override void UpdateRecord() {
        try {
            base.UpdateRecord();
        } catch (Exception ex) {
            base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            // After logging, the user sees the localized TableCode text with a fixed message and
            // the exception text, and the form is then closed.
            GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("TableCode") + " không thể cập nhật." + ex.ToString());
            CloseForm();
        }
    }
    protected override void LayoutGrid() {
        grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
        // Default width for day columns, replaced by Day_01's stored width once that column is
        // reached in the loop.
        int dayColumnWidth = 75;
        // First pass registers every column with GridManager and takes the returned value as its
        // visible index; the second pass then reads the stored settings back.
        foreach (GridColumn column in grid.ViewGrid.Columns) {
            column.VisibleIndex = base.GARRERIAMain.GridManager.AddGridColumnInfoToDB(Name, "Hr_Shift_Plan_V4_Tmp", column.FieldName, column.AbsoluteIndex);
        }
        foreach (GridColumn gridColumn in grid.ViewGrid.Columns) {
            GARRERIAGridColumnInfo gridColumnInfo = base.GARRERIAMain.GridManager.LoadColumnInfo(Name, "Hr_Shift_Plan_V4_Tmp", gridColumn.FieldName);
            gridColumn.VisibleIndex = gridColumnInfo.VisibleIndex;
            gridColumn.Width = gridColumnInfo.Width;
            gridColumn.OptionsColumn.AllowEdit = gridColumnInfo.Enabled;
            gridColumn.OptionsFilter.AllowFilter = gridColumnInfo.Filtered;
            if (gridColumn.FieldName.IndexOf("Day") == 0) {
                if (gridColumn.FieldName.Equals("Day_01")) {
                    dayColumnWidth = gridColumn.Width;
                }
                // Day field names carry the day number from index 4, e.g. "Day_07" gives 7.
                int dayNumber = Convert.ToInt32(gridColumn.FieldName.Substring(4));
                try {
                    // For a day beyond the month's length, such as Day_31 in April, this
                    // constructor throws, and the column is hidden with caption "Date".
                    DateTime date = new DateTime(dayStart.Year, dayStart.Month, dayNumber);
                    gridColumn.Caption = GARRERIA.Base.Utilities.Functions.Get_Weed_Day(base.GARRERIAMain, Name, date);
                    gridColumn.Visible = true;
                } catch {
                    gridColumn.Caption = "Date";
                    gridColumn.Visible = false;
                }
            } else {
                gridColumn.Caption = gridColumnInfo.DisplayName;
            }
            gridColumn.Fixed = (gridColumnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None);
            if (gridColumnInfo.IsSum) {
                grid.SetSummary(gridColumn, gridColumnInfo.SumType);
            }
            if (gridColumn is IRequire require) {
                require.Require = gridColumnInfo.Require;
                if (require.Require) {
                    gridColumn.AppearanceCell.BackColor = SystemColors.Info;
                    gridColumn.AppearanceCell.Options.UseBackColor = true;
                }
            }
            // Non-day columns are finished here; only day columns go on to the width step.
            if (gridColumn.FieldName.IndexOf("Day") != 0) {
                continue;
            }
            // Visible day columns override their stored width with dayColumnWidth, so every valid
            // day processed after Day_01 gets Day_01's width.
            if (gridColumn.Visible) {
                int dayNumber = Convert.ToInt32(gridColumn.FieldName.Substring(4));
                try {
                    _ = new DateTime(dayStart.Year, dayStart.Month, dayNumber);
                    gridColumn.Width = dayColumnWidth;
                } catch {
                    gridColumn.Width = 15;
                }
            }
        }
        // When the interface language is Japanese, the grid font is switched to Meiryo.
        if (base.GARRERIAMain.Language.Equals(Language.JP)) {
            grid.SetFont("Meiryo");
        }
    }
}

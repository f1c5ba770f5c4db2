/*
 * Reads integer settings through GARRERIAMain.GridManager and applies them to the form's four
 * DevExpress grids (grid, columnGridTwo, auxiliaryGrid, columnGridFour) and to its toolbar. Each
 * setting is looked up by the form's Name plus a setting key. LoadLayout runs the base layout
 * load, then ApplyGridOptions, then sets the date editor's null rule and the visibility of each
 * toolbar button. ApplyGridOptions switches editing, the filter row, the group panels and the
 * FIRSTDATE_USE alignment. LayoutGrid sets column order, then copies per-column width,
 * editability, filtering, caption, pinning, summaries and required-field colouring, and picks a
 * font for Japanese or Lao. Some column properties, such as AllowEdit and VisibleIndex, are
 * written more than once, so whichever assignment runs last decides the value.
 */
using System;
using System.Windows.Forms;
using GARRERIA.HRMUI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraTab;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_Day : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region 欄位呼叫
        //取得欄位之設定
        private void ApplyGridOptions()
        {
            //設定右鍵之設定檔案
            grid.ContextMenuStrip = gridContextMenu;
            // The context-menu strip is attached unconditionally. ShowContextMenu becomes true
            // only when the CONTEXTMENU setting, read with GridContextMenuState.Show as the third
            // argument, returns exactly 1.
            ShowContextMenu = ((GARRERIAMain.GridManager.CheckFile(Name, "CONTEXTMENU", GridContextMenuState.Show)) == 1);
            //欄位開啟關閉設定-大欄位群組
            grid.ViewGrid.OptionsBehavior.Editable = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FRMHR_EMPLOYEE_LEAVE_NEW_DAY", 1) == 1
                                                        );//
            // Each detail grid has its own editability key. In DevExpress a cell is editable only
            // when both the view's Editable and the column's AllowEdit are true, so a value other
            // than 1 here locks the whole grid, whatever its column switches say.
            columnGridTwo.ViewGrid.OptionsBehavior.Editable = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FRMHR_EMPLOYEE_LEAVE_NEW_DAY_DETAIL_PAID_L", 1) == 1
                                                        );
            auxiliaryGrid.ViewGrid.OptionsBehavior.Editable = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FRMHR_EMPLOYEE_LEAVE_NEW_DAY_DETAIL_PAID_D", 1) == 1
                                                        );
            columnGridFour.ViewGrid.OptionsBehavior.Editable = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FRMHR_EMPLOYEE_LEAVE_NEW_DAY_DETAIL_NOTPAID_D", 1) == 1
                                                        );
            //欄位開啟關閉設定-小欄位
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_Type"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_TYPE", 1) == 1
                                                        );//員工假單設定-類型
            // These are the column-level switches for the master grid. Each indexer looks a column
            // up by its FieldName, so every name listed must exist in grid.ViewGrid.Columns. The
            // setting key beside it is a separate string and does not always match the field
            // name's spelling.
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_ID"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_ID", 1) == 1
                                                        );//員工假單設定-ID
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_CODE"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_CODE", 1) == 1
                                                        );//員工假單設定-CODE
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_NAME"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_NAME", 1) == 1
                                                        );//員工假單設定-NAME
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_SHIFT_ID"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_SHIFT_ID", 1) == 1
                                                        );//員工假單設定-SHIFT_ID
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_SHIFT_CODE"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_SHIFT_CODE", 1) == 1
                                                        );//員工假單設定-SHIFT_CODE
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_NUMBER_PAID"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_NUMBER_PAID", 1) == 1
                                                        );//員工假單設定-NUMBER_PAID
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_NUMBER_NOTPAID"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_NUMBER_NOTPAID", 1) == 1
                                                        );//員工假單設定-NUMBER_NOTPAID
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_AUTOCLOSE"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_AUTOCLOSE", 1) == 1
                                                        );//員工假單設定-AUTOCLOSE
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_STARTDATE_CHECKMONTH"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_STARTDATE_CHECKMONTH", 1) == 1
                                                        );//員工假單設定-STARTDATE_CHECKMONTH
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_MEMO"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_MEMO", 1) == 1
                                                        );//員工假單設定-MEMO
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_STATUS"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day__STATUS", 1) == 1
                                                        );//員工假單設定-__STATUS
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_USERNAME"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_USERNAME", 1) == 1
                                                        );//員工假單設定-USERNAME
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_CREATE_DATE"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_CREATE_DATE", 1) == 1
                                                        );//員工假單設定-CREATE_DATE
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_CREATE_BY"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_CREATE_BY", 1) == 1
                                                        );//員工假單設定-CREATE_BY
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_UPDATE_DATE"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_UPDATE_DATE", 1) == 1
                                                        );//員工假單設定-UPDATE_DATE
            grid.ViewGrid.Columns["FrmHr_Employee_Leave_New_Day_UPDATE_BY"].OptionsColumn.AllowEdit = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FrmHr_Employee_Leave_New_Day_UPDATE_BY", 1) == 1
                                                        );//員工假單設定-UPDATE_BY
            // A setting value of 1 shows the auto filter row above the master grid's rows, and any
            // other value hides it. Only the master grid has this switch.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "FTSFILTER_EMPLOYEE_LEAVE_NEW_DAY", 1) == 1
                                                        );//是否開啟window filter
            // Each of the four grids has its own group panel key. A returned 1 shows the panel
            // where users drag column headers to group rows.
            grid.ViewGrid.OptionsView.ShowGroupPanel = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "".ToUpper() + "_" + "FRMHR_EMPLOYEE_LEAVE_NEW_DAY", 1) == 1
                                                        );//是否開啟GroupPanel
            columnGridTwo.ViewGrid.OptionsView.ShowGroupPanel = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "".ToUpper() + "_" + "FRMHR_EMPLOYEE_LEAVE_NEW_DAY_DETAIL_PAID_L", 1) == 1
                                                        );//是否開啟GroupPanel
            auxiliaryGrid.ViewGrid.OptionsView.ShowGroupPanel = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "".ToUpper() + "_" + "FRMHR_EMPLOYEE_LEAVE_NEW_DAY_DETAIL_PAID_D", 1) == 1
                                                        );//是否開啟GroupPanel
            columnGridFour.ViewGrid.OptionsView.ShowGroupPanel = (
                                                        GARRERIAMain.GridManager.CheckFile(Name, "".ToUpper() + "_" + "FRMHR_EMPLOYEE_LEAVE_NEW_DAY_DETAIL_NOTPAID_D", 1) == 1
                                                        );//是否開啟GroupPanel
            // One setting, FIRSTDATE_USE_ALIGNMENT, drives both the header and the cell alignment
            // of FIRSTDATE_USE in all three detail grids, six assignments in all. The integer is
            // cast straight to HorzAlignment, so the stored number must be a defined member value
            // of that enum. Each detail grid must contain a FIRSTDATE_USE column, and 0 rather
            // than 1 is passed as the third argument.
            columnGridTwo.ViewGrid.Columns["FIRSTDATE_USE"].AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)(
                                                        (GARRERIAMain.GridManager.CheckFile(Name, "FIRSTDATE_USE_ALIGNMENT", 0))
                                                        );//員工假單設定-FIRSTDATE_USE_ALIGNMENT
            columnGridTwo.ViewGrid.Columns["FIRSTDATE_USE"].AppearanceCell.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)(
                                                        (GARRERIAMain.GridManager.CheckFile(Name, "FIRSTDATE_USE_ALIGNMENT", 0))
                                                        );//員工假單設定-FIRSTDATE_USE_ALIGNMENT
            auxiliaryGrid.ViewGrid.Columns["FIRSTDATE_USE"].AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)(
                                                        (GARRERIAMain.GridManager.CheckFile(Name, "FIRSTDATE_USE_ALIGNMENT", 0))
                                                        );//員工假單設定-FIRSTDATE_USE_ALIGNMENT
            auxiliaryGrid.ViewGrid.Columns["FIRSTDATE_USE"].AppearanceCell.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)(
                                                        (GARRERIAMain.GridManager.CheckFile(Name, "FIRSTDATE_USE_ALIGNMENT", 0))
                                                        );//員工假單設定-FIRSTDATE_USE_ALIGNMENT
            columnGridFour.ViewGrid.Columns["FIRSTDATE_USE"].AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)(
                                                        (GARRERIAMain.GridManager.CheckFile(Name, "FIRSTDATE_USE_ALIGNMENT", 0))
                                                        );//員工假單設定-FIRSTDATE_USE_ALIGNMENT
            columnGridFour.ViewGrid.Columns["FIRSTDATE_USE"].AppearanceCell.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)(
                                                        (GARRERIAMain.GridManager.CheckFile(Name, "FIRSTDATE_USE_ALIGNMENT", 0))
                                                        );//員工假單設定-FIRSTDATE_USE_ALIGNMENT
        } 
        #endregion

        /// <summary>
        /// Runs the base layout load first and this form's settings after it. Where both touch the
        /// same property, the values set here are the ones left in place.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ApplyGridOptions();
            // Unlike the grid switches, the date editor's null rule passes 0 as the third
            // argument. Only a returned 1 lets the editor hold no date.
            dateEdit.AllowNull = (GARRERIAMain.GridManager.CheckFile(Name, "YEARMONTH_ALLOWNULL", 0) == 1);
            // Each toolbar button's visibility is the raw integer cast to DevExpress's
            // BarItemVisibility. The stored number therefore selects an enum member by its value
            // rather than acting as a yes/no flag. There are seven keys, MASTER_NEW through
            // MASTER_IMPORTEXCEL, one per button.
            ToolBar.NewVisible = ((DevExpress.XtraBars.BarItemVisibility)((GARRERIAMain.GridManager.CheckFile(Name, "MASTER_NEW".ToUpper(), 1))));
            ToolBar.CopyVisible = ((DevExpress.XtraBars.BarItemVisibility)((GARRERIAMain.GridManager.CheckFile(Name, "MASTER_COPY".ToUpper(), 1))));
            ToolBar.SaveVisible = ((DevExpress.XtraBars.BarItemVisibility)((GARRERIAMain.GridManager.CheckFile(Name, "MASTER_SAVE".ToUpper(), 1))));
            ToolBar.DeleteVisible = ((DevExpress.XtraBars.BarItemVisibility)((GARRERIAMain.GridManager.CheckFile(Name, "MASTER_DELETE".ToUpper(), 1))));
            ToolBar.RefreshVisible = ((DevExpress.XtraBars.BarItemVisibility)((GARRERIAMain.GridManager.CheckFile(Name, "MASTER_REFRESH".ToUpper(), 1))));
            ToolBar.UndoVisible = ((DevExpress.XtraBars.BarItemVisibility)((GARRERIAMain.GridManager.CheckFile(Name, "MASTER_UNDO".ToUpper(), 1))));
            ToolBar.ImportExcelVisible = ((DevExpress.XtraBars.BarItemVisibility)((GARRERIAMain.GridManager.CheckFile(Name, "MASTER_IMPORTEXCEL".ToUpper(), 1))));
        }

        //Layout for GridView visible index
        protected override void LayoutGrid()
        {
            // First pass: each column's VisibleIndex is resolved from a setting keyed by form
            // name, grid name and field name. The column's AbsoluteIndex, its position in the
            // Columns collection, is passed as the last argument; for example, the third column
            // defined has AbsoluteIndex 2.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, grid.Name, col.FieldName, col.AbsoluteIndex);
            }
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in columnGridTwo.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, columnGridTwo.Name, col.FieldName, col.AbsoluteIndex);
            }
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in auxiliaryGrid.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, auxiliaryGrid.Name, col.FieldName, col.AbsoluteIndex);
            }
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in columnGridFour.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, columnGridFour.Name, col.FieldName, col.AbsoluteIndex);
            }
            // Second pass over the master grid: it loads one GARRERIAGridColumnInfo per column and
            // copies its fields onto the column. info.VisibleIndex replaces the value from the
            // first pass; in DevExpress a VisibleIndex of -1 hides the column. AllowEdit here
            // replaces any value set on these columns before this method runs.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
            {
                // Only this lookup upper-cases the grid name. The three detail loops pass their
                // names unchanged, so stored keys must match those exact spellings.
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, grid.Name.ToUpper(), col.FieldName);
                col.VisibleIndex = info.VisibleIndex;
                col.Width = info.Width;
                col.OptionsColumn.AllowEdit = info.Enabled;
                col.OptionsFilter.AllowFilter = info.Filtered;
                col.Caption = info.DisplayName;
                // FixColumn pins the column to the grid's left edge so it stays in view while
                // scrolling horizontally; false unpins it.
                col.Fixed = (info.FixColumn) ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                // A summary is added only when IsSum is true. Nothing in this method removes an
                // existing summary when it is false.
                if (info.IsSum)
                    grid.SetSummary(col, info.SumType);
                // Only column types that implement IRequire take part in required-field handling.
                // For any other column the as cast yields null and the block is skipped.
                GARRERIA.Base.Controls.IRequire ir = col as GARRERIA.Base.Controls.IRequire;
                if (ir != null)
                {
                    ir.Require = info.Require;
                    // Required columns get the system Info background colour, and UseBackColor is
                    // set so the appearance applies it. A false Require leaves any colour already
                    // on the column unchanged.
                    if (ir.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            // Only Japanese and Lao switch the grid font; for every other language the current
            // font is kept. The two checks are separate ifs, but a single Language value can match
            // at most one of them.
            if (GARRERIAMain.Language == Language.JP)
                grid.SetFont("MS Mincho");
            if (GARRERIAMain.Language == Language.LAOS)
                grid.SetFont("MoolBoran");
            
            // The detail grids repeat the master grid's copy steps. A change to one of these four
            // loops usually needs the same change in the other three to keep the grids consistent.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in columnGridTwo.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, columnGridTwo.Name, col.FieldName);
                col.VisibleIndex = info.VisibleIndex;
                col.Width = info.Width;
                col.OptionsColumn.AllowEdit = info.Enabled;
                col.OptionsFilter.AllowFilter = info.Filtered;
                col.Caption = info.DisplayName;
                col.Fixed = (info.FixColumn) ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (info.IsSum)
                    columnGridTwo.SetSummary(col, info.SumType);
                GARRERIA.Base.Controls.IRequire ir = col as GARRERIA.Base.Controls.IRequire;
                if (ir != null)
                {
                    ir.Require = info.Require;
                    if (ir.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            if (GARRERIAMain.Language == Language.JP)
                columnGridTwo.SetFont("MS Mincho");
            if (GARRERIAMain.Language == Language.LAOS)
                columnGridTwo.SetFont("MoolBoran");
            // auxiliaryGrid follows the same steps, keyed by its own Name, then gets its language
            // font.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in auxiliaryGrid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, auxiliaryGrid.Name, col.FieldName);
                col.VisibleIndex = info.VisibleIndex;
                col.Width = info.Width;
                col.OptionsColumn.AllowEdit = info.Enabled;
                col.OptionsFilter.AllowFilter = info.Filtered;
                col.Caption = info.DisplayName;
                col.Fixed = (info.FixColumn) ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (info.IsSum)
                    auxiliaryGrid.SetSummary(col, info.SumType);
                GARRERIA.Base.Controls.IRequire ir = col as GARRERIA.Base.Controls.IRequire;
                if (ir != null)
                {
                    ir.Require = info.Require;
                    if (ir.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            if (GARRERIAMain.Language == Language.JP)
                auxiliaryGrid.SetFont("MS Mincho");
            if (GARRERIAMain.Language == Language.LAOS)
                auxiliaryGrid.SetFont("MoolBoran");
            // This is the last grid, keyed by columnGridFour.Name. Renaming any of these controls
            // changes which stored settings are found, because the control's Name is part of every
            // lookup key in this method.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in columnGridFour.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, columnGridFour.Name, col.FieldName);
                col.VisibleIndex = info.VisibleIndex;
                col.Width = info.Width;
                col.OptionsColumn.AllowEdit = info.Enabled;
                col.OptionsFilter.AllowFilter = info.Filtered;
                col.Caption = info.DisplayName;
                col.Fixed = (info.FixColumn) ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (info.IsSum)
                    columnGridFour.SetSummary(col, info.SumType);
                GARRERIA.Base.Controls.IRequire ir = col as GARRERIA.Base.Controls.IRequire;
                if (ir != null)
                {
                    ir.Require = info.Require;
                    if (ir.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            if (GARRERIAMain.Language == Language.JP)
                columnGridFour.SetFont("MS Mincho");
            if (GARRERIAMain.Language == Language.LAOS)
                columnGridFour.SetFont("MoolBoran");
        }
    }
}

/*
 * Saves the column layouts of the form's four grids for administrators, looks up dictionary form
 * types by table name, gets local weekday names, and handles the add, edit and date-change
 * actions. SaveGridLayout compares each column's live state with the settings that GridManager
 * loaded and writes only when something differs. The add and edit handlers open modal leave forms
 * for a month range, then reload the data and call RebuildLotStatus, whatever the dialog returned.
 * The date handler keeps startDate and endDate in step with the date editor, and the edit handler
 * builds its month range from startDate.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_Day : FrmDataEditList
    {
        /// <summary>
        /// Runs the same compare-and-save pass over grid, columnGridTwo, auxiliaryGrid and
        /// columnGridFour in that order. The stored settings for each column are keyed by form
        /// Name, grid name and FieldName. Only grid's name is upper-cased for that key; the other
        /// three grids use their names as they are.
        /// </summary>
        protected override void SaveGridLayout()
        {
            // Users who are not administrators never write layout settings, so their changes to
            // the columns are not saved.
            if (Functions.IsAdmin(GARRERIAMain))
            {
                // Each column gets at most one SaveColumnSettings call. A column that matches its
                // stored settings in every compared property is not written at all.
                foreach (GridColumn col in grid.ViewGrid.Columns)
                {
                    // Only columns that implement IRequire carry a required flag. Any other column
                    // counts as not required, with requireIndex 0.
                    IRequire req = col as IRequire;
                    bool require = false;
                    int requireIndex = 0;
                    if (req != null)
                    {
                        require = req.Require;
                        // The flag is also kept as an integer because SaveColumnSettings takes the
                        // required state as 1 or 0.
                        requireIndex = (req.Require ? 1 : 0);
                    }
                    // SumFormat stays empty in this method, so the first branch always saves an
                    // empty format.
                    string SumType = string.Empty;
                    string SumFormat = string.Empty;
                    // A column counts as summed when its summary type is anything other than None.
                    // SumType then holds the text that GridManager gives for that type, and it is
                    // compared with the stored text below.
                    bool IsSum = col.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;
                    // Only left pinning counts as fixed. A column fixed to the right is compared
                    // and saved as not fixed.
                    bool Fixed = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (IsSum)
                    {
                        SumType = GARRERIAMain.GridManager.SummaryItemText(col.SummaryItem.SummaryType);
                    }
                    // The stored info is the baseline for the comparison. Its field names mirror
                    // the column properties that are checked against it.
                    GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, grid.Name.ToUpper(), col.FieldName);

                    // A change in any behavioural setting (edit, visibility, filter, required,
                    // fixed, summary) takes this branch. It saves every current value of the
                    // column, including width and position.
                    if (info.Enabled != col.OptionsColumn.AllowEdit ||
                        info.Visible != col.Visible ||
                        info.Filtered != col.OptionsFilter.AllowFilter ||
                        info.Require != require ||
                        info.FixColumn != Fixed ||
                        info.IsSum != IsSum ||
                        info.SumType != SumType                        )
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, grid.Name.ToUpper(), col.FieldName, 
                            col.OptionsColumn.AllowEdit, 
                            col.Visible,
                            col.Width,
                            col.VisibleIndex, 
                            requireIndex, 
                            col.OptionsFilter.AllowFilter,
                            Fixed,
                            IsSum,
                            SumType,
                            SumFormat                            );
                    }
                    else
                        if (info.VisibleIndex != col.VisibleIndex || 
                        info.Width != col.Width)
                    {
                        // The stored Enabled, Visible, Filtered, FixColumn and IsSum values are
                        // written back unchanged, together with the live width and visible index.
                        GARRERIAMain.GridManager.SaveColumnSettings(
                          Name,
                           grid.Name.ToUpper(),
                            col.FieldName,
                            info.Enabled,
                            info.Visible,
                            col.Width,
                            col.VisibleIndex,
                            requireIndex,
                            info.Filtered,
                            info.FixColumn,
                            info.IsSum,
                            SumType,
                            info.SumType                            );
                    }
                }

                // Same logic as the first grid, but the settings key uses columnGridTwo.Name
                // without upper-casing.
                foreach (GridColumn col in columnGridTwo.ViewGrid.Columns)
                {
                    IRequire req = col as IRequire;
                    bool require = false;
                    int requireIndex = 0;
                    if (req != null)
                    {
                        require = req.Require;
                        requireIndex = (req.Require ? 1 : 0);
                    }
                    string SumType = string.Empty;
                    string SumFormat = string.Empty;
                    bool IsSum = col.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;
                    bool Fixed = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (IsSum)
                    {
                        SumType = GARRERIAMain.GridManager.SummaryItemText(col.SummaryItem.SummaryType);
                    }
                    // The lookup key must use the same grid-name form as the SaveColumnSettings
                    // calls below, or every pass would find a mismatch.
                    GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, columnGridTwo.Name, col.FieldName);

                    if (info.Enabled != col.OptionsColumn.AllowEdit ||
                        info.Visible != col.Visible ||
                        info.Filtered != col.OptionsFilter.AllowFilter ||
                        info.Require != require ||
                        info.FixColumn != Fixed ||
                        info.IsSum != IsSum ||
                        info.SumType != SumType                        )
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, columnGridTwo.Name, col.FieldName,
                            col.OptionsColumn.AllowEdit,
                            col.Visible,
                            col.Width,
                            col.VisibleIndex,
                            requireIndex,
                            col.OptionsFilter.AllowFilter,
                            Fixed,
                            IsSum,
                            SumType,
                            SumFormat);
                    }
                    else
                        if (info.VisibleIndex != col.VisibleIndex ||
                        info.Width != col.Width)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(
                          Name,
                           columnGridTwo.Name,
                            col.FieldName,
                            info.Enabled,
                            info.Visible,
                            col.Width,
                            col.VisibleIndex,
                            requireIndex,
                            info.Filtered,
                            info.FixColumn,
                            info.IsSum,
                            SumType,
                            info.SumType);
                    }
                }

                // Same compare-and-save pass for auxiliaryGrid, again keyed by its name as is.
                foreach (GridColumn col in auxiliaryGrid.ViewGrid.Columns)
                {
                    IRequire req = col as IRequire;
                    bool require = false;
                    int requireIndex = 0;
                    if (req != null)
                    {
                        require = req.Require;
                        requireIndex = (req.Require ? 1 : 0);
                    }
                    string SumType = string.Empty;
                    string SumFormat = string.Empty;
                    bool IsSum = col.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;
                    bool Fixed = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (IsSum)
                    {
                        SumType = GARRERIAMain.GridManager.SummaryItemText(col.SummaryItem.SummaryType);
                    }
                    GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, auxiliaryGrid.Name, col.FieldName);

                    if (info.Enabled != col.OptionsColumn.AllowEdit ||
                        info.Visible != col.Visible ||
                        info.Filtered != col.OptionsFilter.AllowFilter ||
                        info.Require != require ||
                        info.FixColumn != Fixed ||
                        info.IsSum != IsSum ||
                        info.SumType != SumType                        )
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, auxiliaryGrid.Name, col.FieldName,
                            col.OptionsColumn.AllowEdit,
                            col.Visible,
                            col.Width,
                            col.VisibleIndex,
                            requireIndex,
                            col.OptionsFilter.AllowFilter,
                            Fixed,
                            IsSum,
                            SumType,
                            SumFormat);
                    }
                    else
                        if (info.VisibleIndex != col.VisibleIndex ||
                        info.Width != col.Width)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(
                          Name,
                           auxiliaryGrid.Name,
                            col.FieldName,
                            info.Enabled,
                            info.Visible,
                            col.Width,
                            col.VisibleIndex,
                            requireIndex,
                            info.Filtered,
                            info.FixColumn,
                            info.IsSum,
                            SumType,
                            info.SumType);
                    }
                }

                // Last grid in the pass. Its columns are handled exactly like those of the other
                // three grids.
                foreach (GridColumn col in columnGridFour.ViewGrid.Columns)
                {
                    IRequire req = col as IRequire;
                    bool require = false;
                    int requireIndex = 0;
                    if (req != null)
                    {
                        require = req.Require;
                        requireIndex = (req.Require ? 1 : 0);
                    }
                    string SumType = string.Empty;
                    string SumFormat = string.Empty;
                    bool IsSum = col.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;
                    bool Fixed = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (IsSum)
                    {
                        SumType = GARRERIAMain.GridManager.SummaryItemText(col.SummaryItem.SummaryType);
                    }
                    GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, columnGridFour.Name, col.FieldName);

                    if (info.Enabled != col.OptionsColumn.AllowEdit ||
                        info.Visible != col.Visible ||
                        info.Filtered != col.OptionsFilter.AllowFilter ||
                        info.Require != require ||
                        info.FixColumn != Fixed ||
                        info.IsSum != IsSum ||
                        info.SumType != SumType                        )
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, columnGridFour.Name, col.FieldName,
                            col.OptionsColumn.AllowEdit,
                            col.Visible,
                            col.Width,
                            col.VisibleIndex,
                            requireIndex,
                            col.OptionsFilter.AllowFilter,
                            Fixed,
                            IsSum,
                            SumType,
                            SumFormat);
                    }
                    else
                        if (info.VisibleIndex != col.VisibleIndex ||
                        info.Width != col.Width)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(
                          Name,
                           columnGridFour.Name,
                            col.FieldName,
                            info.Enabled,
                            info.Visible,
                            col.Width,
                            col.VisibleIndex,
                            requireIndex,
                            info.Filtered,
                            info.FixColumn,
                            info.IsSum,
                            SumType,
                            info.SumType);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the table name to the shared GetTypeList lookup and returns the Type it gives for
        /// the dictionary list form.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Passes the table name to the HRM-specific lookup in GetTypeHRMDic, which supplies the
        /// Type of the edit-detail form.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Starts from the English DayOfWeek name and swaps it for a resource text only when the UI
        /// language is not English and EnumUI.IsRepalce accepts that language. In every other case
        /// the English name, such as "Monday", is returned.
        /// </summary>
        string GetLocalizedDayOfWeek(string columName, DateTime date)
        {
            string val = date.DayOfWeek.ToString();
            // With Lang.En the resource manager is never asked, so the English enum name is used
            // as it is.
            if (!Lang.En.Equals(GARRERIAMain.Language))
            {
                if (EnumUI.IsRepalce(GARRERIAMain.Language))
                {
                    // Upper-casing makes the match independent of the enum's casing. The original
                    // casing of val is still used inside the lookup key.
                    switch (val.ToUpper())
                    {
                        case "SUNDAY":
                            // The resource key is the column name, then TypeColumn.ColumnLang,
                            // then the English day name. For a Monday date with column name X, the
                            // key is X + ColumnLang + "Monday". Sunday passes "SUNDAY" as the
                            // second argument, while the other days pass three-letter text.
                            val = GARRERIAMain.ResourceManager.GetLocalizedText(columName + TypeColumn.ColumnLang + val, "SUNDAY");
                            break;
                        case "MONDAY":
                            val = GARRERIAMain.ResourceManager.GetLocalizedText(columName + TypeColumn.ColumnLang + val, "MON");
                            break;
                        case "TUESDAY":
                            val = GARRERIAMain.ResourceManager.GetLocalizedText(columName + TypeColumn.ColumnLang + val, "TUE");
                            break;
                        case "WEDNESDAY":
                            val = GARRERIAMain.ResourceManager.GetLocalizedText(columName + TypeColumn.ColumnLang + val, "WED");
                            break;
                        case "THURSDAY":
                            val = GARRERIAMain.ResourceManager.GetLocalizedText(columName + TypeColumn.ColumnLang + val, "THU");
                            break;
                        case "FRIDAY":
                            val = GARRERIAMain.ResourceManager.GetLocalizedText(columName + TypeColumn.ColumnLang + val, "FRI");
                            break;
                        case "SATURDAY":
                            val = GARRERIAMain.ResourceManager.GetLocalizedText(columName + TypeColumn.ColumnLang + val, "SAT");
                            break;
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Any exception from setting the filter or updating the summary is swallowed, so a missing
        /// column or a view in a bad state leaves the grid as it was.
        /// </summary>
        void ClearColumnFilter()
        {
            try
            {
                // Puts a Custom filter with empty value and display text on the EmployeeLeaveIDCol
                // column.
                grid.ViewGrid.Columns[Type_Emp.EmployeeLeaveIDCol].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(DevExpress.XtraGrid.Columns.ColumnFilterType.Custom, "","");
                // Recomputes the summaries after the filter change so the totals match the rows
                // that are shown.
                grid.ViewGrid.UpdateSummary();
            }
            catch { }
            
        }
        /// <summary>
        /// The month comes from the date editor, not from startDate. The dialog gets the values of
        /// DayStartOfMonth and DayEndOfMonth for that month and year.
        /// </summary>
        void OnAddLeaveClick(object sender, EventArgs e)
        {
            // Convert.ToDateTime throws if the editor value can't be converted, and no handler
            // here catches it.
            DateTime date = Convert.ToDateTime(dateEdit.DateTime.EditValue);
            var frm = new FrmHr_Employee_Leave_New(GARRERIAMain, Functions.DayStartOfMonth(date.Month, date.Year), Functions.DayEndOfMonth(date.Month, date.Year));
            // The dialog result is not checked. Data is reloaded and RebuildLotStatus runs even if
            // the user cancels.
            var res = frm.ShowDialog();
            LoadData();
            RebuildLotStatus();
        }

        void OnEditLeaveClick(object sender, EventArgs e)
        {
            try
            {
                GridColumn column = grid.ViewGrid.FocusedColumn;
                // A negative FocusedRowHandle means no data row is focused (for example a group
                // row or no selection), and then the handler does nothing.
                var index = grid.ViewGrid.FocusedRowHandle;
                if (index >= 0)
                {
                    // If either cell is null, ToString throws. The catch below then passes the
                    // exception to ExceptionManager, and no dialog opens.
                    var employeeLeaveID = grid.ViewGrid.GetRowCellValue(index, Type_Emp.EmployeeLeaveIDCol).ToString();
                    var employeeID = grid.ViewGrid.GetRowCellValue(index, Type_Emp.EmployeeIDCol).ToString();
                    // The range covers the whole month of startDate. For example, startDate in
                    // February 2024 gives 1 February, and adding one month then subtracting one
                    // day gives 29 February.
                    DateTime date = new DateTime(startDate.Year, startDate.Month, 1);
                    var frm = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, date, date.AddMonths(1).AddDays(-1), employeeLeaveID, employeeID);
                    var res = frm.ShowDialog();
                    LoadData();
                    RebuildLotStatus();
                }
            }
            catch(Exception ex) 
            { 
                // Failures go to the shared exception manager, and the reload steps are skipped.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// An empty editor value is ignored, so clearing the date changes neither the dates nor the
        /// data.
        /// </summary>
        void OnDateChanged(object sender, EventArgs e)
        {
            if (!string.Empty.Equals(Convert.ToString(dateEdit.DateTime.EditValue)))
            {
                // When CheckChanged answers No, the editor goes back to the last accepted
                // startDate and the data is not reloaded.
                if (CheckChanged() == DialogResult.No)
                {
                    dateEdit.DateTime.EditValue = startDate;
                }
                else
                {
                    // startDate and endDate are set to the same picked date. OnEditLeaveClick
                    // later expands this into a whole month from startDate.
                    startDate = Convert.ToDateTime(dateEdit.DateTime.EditValue);
                    endDate = startDate;
                    LoadData();
                    RebuildLotStatus();
                }
            }
        }
    }
}

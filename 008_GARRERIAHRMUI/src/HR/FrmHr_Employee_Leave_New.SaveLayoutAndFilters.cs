/*
 * Stores the column layout of the form's four grids and feeds the same grids to the customization
 * dialog. It also maps table names to dictionary form types and handles the add-leave and
 * filter-toggle buttons. SaveGridLayout works only for admins and makes the same pass over each
 * grid. For every column it reads the stored record through GridManager.LoadColumnInfo, compares
 * it with the live column, and calls SaveColumnSettings only when they differ. The filter toggle
 * keeps its state in filterToggleCount: even counts apply a filter and summary to detailGrid, and
 * odd counts clear that grid's column filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;//userId
using GARRERIA.Base.Forms;//GARRERIAOption
using GARRERIA.Tools;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.Systems;
using DevExpress.Data;
using DevExpress.XtraGrid;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Class for manage Hr_Employee_Leave_New
    /// </summary>
    public partial class FrmHr_Employee_Leave_New : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Writes column settings for grid, detailGrid, detailGrid2 and fourthGrid, in that order.
        /// Settings are keyed by form name, grid name and field name. Only the main grid's name is
        /// upper-cased in that key, so the other three grids are stored under their names as
        /// written.
        /// </summary>
        protected override void SaveGridLayout()
        {
            // Non-admin users never change the stored layout; the method then returns without
            // doing anything.
            if (Functions.IsAdmin(GARRERIAMain))
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn gc in this.grid.ViewGrid.Columns)
                {
                    // A column counts as required only if it implements IRequire and its Require
                    // flag is set.
                    Base.Controls.IRequire requirecol = gc as Base.Controls.IRequire;
                    bool requirecolvalue = false;
                    // Base count is 2 when VisibleColumnURL is set and 1 otherwise. A required
                    // column adds one. For example, a required column with the URL column visible
                    // gives 2 + 1 = 3, and an optional column with it hidden stays at 1.
                    int number_fixcol = VisibleColumnURL ? 2 : 1;

                    if (requirecol != null)
                    {
                        number_fixcol = requirecol.Require ? number_fixcol + 1 : number_fixcol;
                        requirecolvalue = requirecol.Require ? true : false;
                    }

                    string sumtype = string.Empty;
                    // captionsum stays empty here and goes out only through the first save branch.
                    string captionsum = string.Empty;
                    // Any summary type other than None marks the column as summed, and that flag
                    // decides whether a summary text is looked up below.
                    bool issum = gc.SummaryItem.SummaryType == SummaryItemType.None ? false : true;
                    // Any fixed style other than None, left or right, counts as a fixed column.
                    bool fixcol = gc.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.None ? false : true;

                    if (issum)
                    {
                        // The summary type becomes the text form that is stored; an unsummed
                        // column keeps the empty string.
                        sumtype = GARRERIAMain.GridManager.SummaryItemText(gc.SummaryItem.SummaryType);
                    }

                    // Loads the stored settings for this column so the code can tell whether
                    // anything has changed since the last save.
                    GARRERIAGridColumnInfo gci = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, this.grid.Name.ToUpper(), gc.FieldName);

                    // A change in any flag (editable, visible, filterable, required, fixed,
                    // summed) or in the summary text counts as a settings change. The live column
                    // values are then saved as the new record.
                    if (gci.Enabled != gc.OptionsColumn.AllowEdit || gci.Visible != gc.Visible || gci.Filtered != gc.OptionsFilter.AllowFilter || gci.Require != requirecolvalue || gci.FixColumn != fixcol || gci.IsSum != issum || gci.SumType != sumtype)
                    {
                        // Saves the live editable, visible, filter, fixed and summary values
                        // together with the current width and position.
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, this.grid.Name.ToUpper(), gc.FieldName, gc.OptionsColumn.AllowEdit, gc.Visible, gc.Width, gc.VisibleIndex, number_fixcol, gc.OptionsFilter.AllowFilter, fixcol, issum, sumtype, captionsum);
                    }
                    else if (gci.VisibleIndex != gc.VisibleIndex || gci.Width != gc.Width)
                    {
                        // Only the width or position moved, so the stored flags are written back
                        // unchanged and only the layout numbers are updated.
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, this.grid.Name.ToUpper(), gc.FieldName, gci.Enabled, gci.Visible, gc.Width, gc.VisibleIndex, number_fixcol, gci.Filtered, gci.FixColumn, gci.IsSum, sumtype, gci.SumType);
                    }
                }

                // Same comparison and save as above for detailGrid. Here the raw grid name is used
                // as the key.
                foreach (DevExpress.XtraGrid.Columns.GridColumn gc in this.detailGrid.ViewGrid.Columns)
                {
                    Base.Controls.IRequire requirecol = gc as Base.Controls.IRequire;
                    bool requirecolvalue = false;
                    int number_fixcol = VisibleColumnURL ? 2 : 1;

                    if (requirecol != null)
                    {
                        number_fixcol = requirecol.Require ? number_fixcol + 1 : number_fixcol;
                        requirecolvalue = requirecol.Require ? true : false;
                    }

                    string sumtype = string.Empty;
                    string captionsum = string.Empty;
                    bool issum = gc.SummaryItem.SummaryType == SummaryItemType.None ? false : true;
                    bool fixcol = gc.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.None ? false : true;

                    if (issum)
                    {
                        sumtype = GARRERIAMain.GridManager.SummaryItemText(gc.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo gci = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, this.detailGrid.Name, gc.FieldName);

                    if (gci.Enabled != gc.OptionsColumn.AllowEdit || gci.Visible != gc.Visible || gci.Filtered != gc.OptionsFilter.AllowFilter || gci.Require != requirecolvalue || gci.FixColumn != fixcol || gci.IsSum != issum || gci.SumType != sumtype)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, this.detailGrid.Name, gc.FieldName, gc.OptionsColumn.AllowEdit, gc.Visible, gc.Width, gc.VisibleIndex, number_fixcol, gc.OptionsFilter.AllowFilter, fixcol, issum, sumtype, captionsum);
                    }
                    else if (gci.VisibleIndex != gc.VisibleIndex || gci.Width != gc.Width)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, this.detailGrid.Name, gc.FieldName, gci.Enabled, gci.Visible, gc.Width, gc.VisibleIndex, number_fixcol, gci.Filtered, gci.FixColumn, gci.IsSum, sumtype, gci.SumType);
                    }
                }

                // Same pass for detailGrid2, keyed by its raw name.
                foreach (DevExpress.XtraGrid.Columns.GridColumn gc in this.detailGrid2.ViewGrid.Columns)
                {
                    Base.Controls.IRequire requirecol = gc as Base.Controls.IRequire;
                    bool requirecolvalue = false;
                    int number_fixcol = VisibleColumnURL ? 2 : 1;

                    if (requirecol != null)
                    {
                        number_fixcol = requirecol.Require ? number_fixcol + 1 : number_fixcol;
                        requirecolvalue = requirecol.Require ? true : false;
                    }

                    string sumtype = string.Empty;
                    string captionsum = string.Empty;
                    bool issum = gc.SummaryItem.SummaryType == SummaryItemType.None ? false : true;
                    bool fixcol = gc.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.None ? false : true;

                    if (issum)
                    {
                        sumtype = GARRERIAMain.GridManager.SummaryItemText(gc.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo gci = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, this.detailGrid2.Name, gc.FieldName);

                    if (gci.Enabled != gc.OptionsColumn.AllowEdit || gci.Visible != gc.Visible || gci.Filtered != gc.OptionsFilter.AllowFilter || gci.Require != requirecolvalue || gci.FixColumn != fixcol || gci.IsSum != issum || gci.SumType != sumtype)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, this.detailGrid2.Name, gc.FieldName, gc.OptionsColumn.AllowEdit, gc.Visible, gc.Width, gc.VisibleIndex, number_fixcol, gc.OptionsFilter.AllowFilter, fixcol, issum, sumtype, captionsum);
                    }
                    else if (gci.VisibleIndex != gc.VisibleIndex || gci.Width != gc.Width)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, this.detailGrid2.Name, gc.FieldName, gci.Enabled, gci.Visible, gc.Width, gc.VisibleIndex, number_fixcol, gci.Filtered, gci.FixColumn, gci.IsSum, sumtype, gci.SumType);
                    }
                }

                // Same pass for fourthGrid, keyed by its raw name.
                foreach (DevExpress.XtraGrid.Columns.GridColumn gc in this.fourthGrid.ViewGrid.Columns)
                {
                    Base.Controls.IRequire requirecol = gc as Base.Controls.IRequire;
                    bool requirecolvalue = false;
                    int number_fixcol = VisibleColumnURL ? 2 : 1;

                    if (requirecol != null)
                    {
                        number_fixcol = requirecol.Require ? number_fixcol + 1 : number_fixcol;
                        requirecolvalue = requirecol.Require ? true : false;
                    }

                    string sumtype = string.Empty;
                    string captionsum = string.Empty;
                    bool issum = gc.SummaryItem.SummaryType == SummaryItemType.None ? false : true;
                    bool fixcol = gc.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.None ? false : true;

                    if (issum)
                    {
                        sumtype = GARRERIAMain.GridManager.SummaryItemText(gc.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo gci = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, this.fourthGrid.Name, gc.FieldName);

                    if (gci.Enabled != gc.OptionsColumn.AllowEdit || gci.Visible != gc.Visible || gci.Filtered != gc.OptionsFilter.AllowFilter || gci.Require != requirecolvalue || gci.FixColumn != fixcol || gci.IsSum != issum || gci.SumType != sumtype)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, this.fourthGrid.Name, gc.FieldName, gc.OptionsColumn.AllowEdit, gc.Visible, gc.Width, gc.VisibleIndex, number_fixcol, gc.OptionsFilter.AllowFilter, fixcol, issum, sumtype, captionsum);
                    }
                    else if (gci.VisibleIndex != gc.VisibleIndex || gci.Width != gc.Width)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, this.fourthGrid.Name, gc.FieldName, gci.Enabled, gci.Visible, gc.Width, gc.VisibleIndex, number_fixcol, gci.Filtered, gci.FixColumn, gci.IsSum, sumtype, gci.SumType);
                    }
                }

            }
        }
        /// <summary>
        /// Builds the customization dialog for the four grids this form shows. The order given here
        /// matches the order SaveGridLayout uses.
        /// </summary>
        protected override GARRERIA.Base.Forms.CustomizationForm CreateCustomizationForm(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // The list starts with room for five entries, and four grids are added.
            List<Base.Controls.GARRERIADataGrid> lstGrid = new List<Base.Controls.GARRERIADataGrid>(5);
            lstGrid.Add(this.grid);
            lstGrid.Add(this.detailGrid);
            lstGrid.Add(this.detailGrid2);
            lstGrid.Add(this.fourthGrid);

            // Passes this form, the grid list and the main context to the dialog together with two
            // fixed flags.
            return new GARRERIA.Base.Forms.CustomizationForm(this, lstGrid, ftsmain, true, false);
        }
        /// <summary>
        /// Hàm get kiểu class
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a table name through the shared UI lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Hàm get kiểu class
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the edit-detail form type through the HRM-specific lookup, not the shared
            // one used by GetFrmDicList.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #region EVENT
        /// <summary>
        /// Opens the add-leave dialog for the month that contains startDate, then reloads the grid.
        /// </summary>
        private void OnAddLeaveClick(object sender, EventArgs e)
        {
            // The dialog gets the first and last day of startDate's month. For example, a start
            // date in February 2024 passes Feb 1 and Feb 29. The dialog result is not checked.
            DialogResult result = new FrmHr_Employee_Leave_New_Day(GARRERIAMain, Functions.DayStartOfMonth(this.startDate.Month, this.startDate.Year), Functions.DayEndOfMonth(this.startDate.Month, this.startDate.Year)).ShowDialog();
            // Data is reloaded after every close, whether the dialog was confirmed or cancelled,
            // so the grid always reflects any rows the dialog saved.
            this.LoadData();
        }

        /// <summary>
        /// Sự kiện click nút bật/tắt lọc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnToggleFilterClick(object sender, EventArgs e)
        {
            // Even counts turn filtering on and odd counts turn it off. Starting from 0, the first
            // click applies the filter and the second clears it.
            if (filterToggleCount % 2 == 0)
            {
                ApplyFilterAndSummary();
                // The tooltip now offers the opposite action, turning the filter off.
                this.closeButton.ToolTip = "Tắt lọc";
            }
            else
            {
                // Only detailGrid's column filters are cleared, which matches the grid that
                // ApplyFilterAndSummary filters.
                this.detailGrid.ViewGrid.ClearColumnsFilter();
                this.closeButton.ToolTip = "Bật lọc";
            }
            // The counter moves forward after each click so that the next click takes the other
            // branch.
            this.filterToggleCount += 1;
        }
        #endregion
        #region Code tự viết thêm.
        /// <summary>
        /// Hàm lấy tên Thứ trong Tuần.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        private string GetLocalizedDayName(string name, DateTime dateTime)
        {
            // Starts from the English enum name of the weekday, for example "Monday". This value
            // is returned unchanged unless the language checks below both pass.
            string day = dateTime.DayOfWeek.ToString();

            // With the Vietnamese language setting, the English day name is returned as is.
            if (this.GARRERIAMain.Language != ConstLanguage.VIETNAMESE)
            {
                // Only the ConstLanguageCountry.VIN language gets a localized name. Any other
                // non-Vietnamese language keeps the English name.
                if (this.GARRERIAMain.Language == ConstLanguageCountry.VIN)
                {
                    // Each weekday is looked up under the key name + "_" + English day. The
                    // Vietnamese weekday text is the fallback. For example, with name "Leave" on a
                    // Monday, the key is "Leave_Monday" and the default is "Thứ 2".
                    switch (day.ToUpper())
                    {
                        case "SUNDAY":
                            day = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + day, "Chủ nhật");
                            break;
                        case "MONDAY":
                            day = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + day, "Thứ 2");
                            break;
                        case "TUESDAY":
                            day = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + day, "Thứ 3");
                            break;
                        case "WEDNESDAY":
                            day = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + day, "Thứ 4");
                            break;
                        case "THURSDAY":
                            day = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + day, "Thứ 5");
                            break;
                        case "FRIDAY":
                            day = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + day, "Thứ 6");
                            break;
                        case "SATURDAY":
                            day = GARRERIAMain.ResourceManager.GetLocalizedText(name + "_" + day, "Thứ 7");
                            break;
                        // DayOfWeek has only these seven values, so this branch leaves the name
                        // unchanged.
                        default:
                            break;
                    }
                }
            }

            // Returns either the localized text or the English day name.
            return day;
        }

        /// <summary>
        /// Sets a value filter with empty value and text on the NgayChamCong column of detailGrid,
        /// then recalculates the summaries so their totals follow the filtered rows.
        /// </summary>
        private void ApplyFilterAndSummary()
        {
            try
            {
                // If the column is missing or the filter cannot be set, the exception is caught
                // below. The toggle still flips its tooltip and counter in that case.
                this.detailGrid.ViewGrid.Columns["NgayChamCong"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(DevExpress.XtraGrid.Columns.ColumnFilterType.Value, "", "");
                // Summaries are refreshed after the filter changes so that the totals match the
                // visible rows.
                this.detailGrid.ViewGrid.UpdateSummary();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Disposes the designer-created components container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container may be null when the designer created no components, so it is
                // disposed only when it exists.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base disposal always runs, whether disposing is true or false.
            base.Dispose(disposing);
        }// END METHOD
    }
}

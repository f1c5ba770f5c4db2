/*
 * Keeps the column layout of the dashboard's four DevExpress grids (centerDataGrid, gridSecondary,
 * gridTertiary and bottomDataGrid) in step with per-column settings held by
 * mainSystem.GridManager. LayoutGrid reads those settings and applies them to the columns:
 * position, width, editability, filtering, caption, left pinning, footer summary and the
 * required-cell highlight. It then switches grid fonts to match mainSystem.Language.
 * SaveGridLayout goes the other way for admin users and writes back only the columns whose live
 * state differs from what is stored. Both methods key every setting by the same triple of form
 * Name, grid Name and column FieldName, so whatever SaveGridLayout writes is what LayoutGrid reads
 * on its next run.
 */
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;

using DevExpress.XtraEditors;

using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;


using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrm_Dashboard : GARRERIAForm
    {
        /// <summary>
        /// Runs two passes over the grids, and for any column that the second pass also covers, the
        /// second pass decides the final VisibleIndex. The first pass sets VisibleIndex from
        /// ResolveIntWithDefault for three grids. The second pass loads the full column info for
        /// all four grids and applies it.
        /// </summary>
        protected void LayoutGrid()
        {
            // The column's AbsoluteIndex is passed as the default, so a column with no stored
            // value keeps its designer position. For example, the third column defined gets
            // VisibleIndex 2.
            foreach (GridColumn garreriaColumn in centerDataGrid.ViewGrid.Columns)
            {
                garreriaColumn.VisibleIndex = mainSystem.GridManager.ResolveIntWithDefault(this.Name, centerDataGrid.Name, garreriaColumn.FieldName, garreriaColumn.AbsoluteIndex);
            }
            foreach (GridColumn garreriaColumn in gridSecondary.ViewGrid.Columns)
            {
                garreriaColumn.VisibleIndex = mainSystem.GridManager.ResolveIntWithDefault(this.Name, gridSecondary.Name, garreriaColumn.FieldName, garreriaColumn.AbsoluteIndex);
            }
            foreach (GridColumn garreriaColumn in gridTertiary.ViewGrid.Columns)
            {
                garreriaColumn.VisibleIndex = mainSystem.GridManager.ResolveIntWithDefault(this.Name, gridTertiary.Name, garreriaColumn.FieldName, garreriaColumn.AbsoluteIndex);
            }
            // From here, each grid gets the same per-column treatment from LoadColumnInfo,
            // followed by that grid's font change where one exists.
            foreach (GridColumn garreriaColumn in centerDataGrid.ViewGrid.Columns)
            {
                var garreriaColumnInfo = mainSystem.GridManager.LoadColumnInfo(this.Name, centerDataGrid.Name, garreriaColumn.FieldName);
                // This replaces the index set in the first pass. In DevExpress a negative
                // VisibleIndex hides the column, so the stored index also decides visibility;
                // Visible itself is never assigned here.
                garreriaColumn.VisibleIndex = garreriaColumnInfo.VisibleIndex;
                garreriaColumn.Width = garreriaColumnInfo.Width;
                // The stored Enabled flag controls only in-cell editing; the column stays visible
                // and sortable either way.
                garreriaColumn.OptionsColumn.AllowEdit = garreriaColumnInfo.Enabled;
                garreriaColumn.OptionsFilter.AllowFilter = garreriaColumnInfo.Filtered;
                garreriaColumn.Caption = garreriaColumnInfo.DisplayName;
                // Only left pinning is restored; a false FixColumn unpins the column even if the
                // designer had pinned it.
                garreriaColumn.Fixed = garreriaColumnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None;
                // The summary is only added when IsSum is true. A column whose stored IsSum is
                // false keeps whatever summary it already had.
                if (garreriaColumnInfo.IsSum)
                {
                    centerDataGrid.SetSummary(garreriaColumn, garreriaColumnInfo.SumType);
                }

                // Only columns that implement IRequire carry a required flag; plain GridColumns
                // skip this step entirely.
                if (garreriaColumn is IRequire garreriaRequire)
                {
                    garreriaRequire.Require = garreriaColumnInfo.Require;
                    if (garreriaRequire.Require)
                    {
                        // Required columns are shaded with the system tooltip (Info) colour.
                        // UseBackColor must be true, or the appearance's BackColor is ignored.
                        // When Require is false, no colour is set or cleared.
                        garreriaColumn.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        garreriaColumn.AppearanceCell.Options.UseBackColor = true;
                    }
                }

            }
            // The two checks compare one Language value, so at most one font is applied. Any other
            // language leaves the grid's current font unchanged.
            if (mainSystem.Language == Language.JP)
            {
                centerDataGrid.SetFont(GARRERIAGlobal.FontJP);
            }
           
            if (mainSystem.Language == Language.LAOS)
            {
                centerDataGrid.SetFont(GARRERIAGlobal.FontLao);
            }
            // Same per-column application as for centerDataGrid, keyed by gridSecondary.Name.
            foreach (GridColumn garreriaColumn in gridSecondary.ViewGrid.Columns)
            {
                var garreriaColumnInfo = mainSystem.GridManager.LoadColumnInfo(this.Name, gridSecondary.Name, garreriaColumn.FieldName);
                garreriaColumn.VisibleIndex = garreriaColumnInfo.VisibleIndex;
                garreriaColumn.Width = garreriaColumnInfo.Width;
                garreriaColumn.OptionsColumn.AllowEdit = garreriaColumnInfo.Enabled;
                garreriaColumn.OptionsFilter.AllowFilter = garreriaColumnInfo.Filtered;
                garreriaColumn.Caption = garreriaColumnInfo.DisplayName;
                garreriaColumn.Fixed = garreriaColumnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (garreriaColumnInfo.IsSum)
                {
                    gridSecondary.SetSummary(garreriaColumn, garreriaColumnInfo.SumType);
                }

                if (garreriaColumn is IRequire garreriaRequire)
                {
                    garreriaRequire.Require = garreriaColumnInfo.Require;
                    if (garreriaRequire.Require)
                    {
                        garreriaColumn.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        garreriaColumn.AppearanceCell.Options.UseBackColor = true;
                    }
                }

            }
            // bottomDataGrid is not part of the first ResolveIntWithDefault pass, so its column
            // order comes only from LoadColumnInfo.
            foreach (GridColumn garreriaColumn in bottomDataGrid.ViewGrid.Columns)
            {
                var garreriaColumnInfo = mainSystem.GridManager.LoadColumnInfo(this.Name, bottomDataGrid.Name, garreriaColumn.FieldName);
                garreriaColumn.VisibleIndex = garreriaColumnInfo.VisibleIndex;
                garreriaColumn.Width = garreriaColumnInfo.Width;
                garreriaColumn.OptionsColumn.AllowEdit = garreriaColumnInfo.Enabled;
                garreriaColumn.OptionsFilter.AllowFilter = garreriaColumnInfo.Filtered;
                garreriaColumn.Caption = garreriaColumnInfo.DisplayName;
                garreriaColumn.Fixed = garreriaColumnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (garreriaColumnInfo.IsSum)
                {
                    bottomDataGrid.SetSummary(garreriaColumn, garreriaColumnInfo.SumType);
                }

                if (garreriaColumn is IRequire garreriaRequire)
                {
                    garreriaRequire.Require = garreriaColumnInfo.Require;
                    if (garreriaRequire.Require)
                    {
                        garreriaColumn.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        garreriaColumn.AppearanceCell.Options.UseBackColor = true;
                    }
                }

            }
            // gridSecondary's font is set here, after the bottomDataGrid loop. The placement has
            // no effect on the result, because each grid's font is independent of the others.
            if (mainSystem.Language == Language.JP)
            {
                gridSecondary.SetFont(GARRERIAGlobal.FontJP);
            }
            if (mainSystem.Language == Language.LAOS)
            {
                gridSecondary.SetFont(GARRERIAGlobal.FontLao);
            }

            // Same per-column application again, keyed by gridTertiary.Name.
            foreach (GridColumn garreriaColumn in gridTertiary.ViewGrid.Columns)
            {
                var garreriaColumnInfo = mainSystem.GridManager.LoadColumnInfo(this.Name, gridTertiary.Name, garreriaColumn.FieldName);
                garreriaColumn.VisibleIndex = garreriaColumnInfo.VisibleIndex;
                garreriaColumn.Width = garreriaColumnInfo.Width;
                garreriaColumn.OptionsColumn.AllowEdit = garreriaColumnInfo.Enabled;
                garreriaColumn.OptionsFilter.AllowFilter = garreriaColumnInfo.Filtered;
                garreriaColumn.Caption = garreriaColumnInfo.DisplayName;
                garreriaColumn.Fixed = garreriaColumnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (garreriaColumnInfo.IsSum)
                {
                    gridTertiary.SetSummary(garreriaColumn, garreriaColumnInfo.SumType);
                }

                if (garreriaColumn is IRequire garreriaRequire)
                {
                    garreriaRequire.Require = garreriaColumnInfo.Require;
                    if (garreriaRequire.Require)
                    {
                        garreriaColumn.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        garreriaColumn.AppearanceCell.Options.UseBackColor = true;
                    }
                }

            }
            // Same language-to-font mapping as for the other grids: Japanese and Lao get their
            // dedicated fonts, and every other language keeps the existing font.
            if (mainSystem.Language == Language.JP)
            {
                gridTertiary.SetFont(GARRERIAGlobal.FontJP);
            }
            if (mainSystem.Language == Language.LAOS)
            {
                gridTertiary.SetFont(GARRERIAGlobal.FontLao);
            }
        }

        /// <summary>
        /// Persists the live column layout of all four grids. For every column, it compares nine
        /// properties against the stored info and calls SaveColumnSettings only when at least one
        /// differs. Captions are neither compared nor written.
        /// </summary>
        protected void SaveGridLayout()
        {
            // Only admins write settings; for any other user the method returns without touching
            // GridManager.
            if (GARRERIA.Base.Utilities.Functions.IsAdmin(mainSystem))
            {
                foreach (GridColumn grMain_Column in centerDataGrid.ViewGrid.Columns)
                {
                    // A column that does not implement IRequire is treated as not required, which
                    // gives false for comparison and 0 for storage.
                    var require = grMain_Column as IRequire;
                    var requireSM = false;
                    var requireNo = 0;
                    if(require != null)
                    {
                        requireSM = require.Require;
                        // The stored record compares Require as a bool, but SaveColumnSettings
                        // takes an integer, so the same flag is kept in both forms.
                        requireNo = require.Require ? 1 : 0;
                       
                    }
                    // numberType stays empty on every path and is passed through to
                    // SaveColumnSettings unchanged.
                    var sumType = string.Empty;
                    var numberType = string.Empty;
                    // A column counts as summed whenever its footer summary type is anything other
                    // than None. Only then is sumType filled in.
                    var isSum = grMain_Column.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;
                   
                    // Mirrors LayoutGrid: only left pinning counts as fixed, so a right-pinned
                    // column is saved as not fixed.
                    var isFix = grMain_Column.Fixed == FixedStyle.Left;
                    if (isSum)
                    {
                        // sumType holds GridManager's text form of the summary type. That is the
                        // form it is compared in below and the form LayoutGrid later hands back to
                        // SetSummary.
                        sumType = mainSystem.GridManager.SummaryItemText(grMain_Column.SummaryItem.SummaryType);
                    }
                   
                    // The stored record is read for every column even when nothing changed,
                    // because it is the baseline for the comparison below.
                    GARRERIAGridColumnInfo garreriaColumnInfo = mainSystem.GridManager.LoadColumnInfo(this.Name, centerDataGrid.Name, grMain_Column.FieldName);
                    // Any single difference triggers a full rewrite of the column. For example, if
                    // the stored Width is 120 and the user dragged the column to 150, the Width
                    // check is true. The column is then saved with its current edit, visibility,
                    // index, required, filter, fix and summary values all together.
                    if (garreriaColumnInfo.VisibleIndex != grMain_Column.VisibleIndex ||
                        garreriaColumnInfo.Enabled != grMain_Column.OptionsColumn.AllowEdit ||
                        garreriaColumnInfo.Visible != grMain_Column.Visible ||
                        garreriaColumnInfo.Width != grMain_Column.Width ||
                        garreriaColumnInfo.Filtered != grMain_Column.OptionsFilter.AllowFilter ||
                        garreriaColumnInfo.Require != requireSM ||
                        garreriaColumnInfo.FixColumn != isFix ||
                        garreriaColumnInfo.IsSum != isSum ||
                        garreriaColumnInfo.SumType != sumType)
                    {
                        // The arguments follow SaveColumnSettings' order: edit, visible, width,
                        // index, required number, filter, fix, summed, summary text and number
                        // type. Swapping any of the two booleans or two integers next to each
                        // other would still compile.
                        mainSystem.GridManager.SaveColumnSettings(this.Name, centerDataGrid.Name, grMain_Column.FieldName, grMain_Column.OptionsColumn.AllowEdit,
                            grMain_Column.Visible, grMain_Column.Width, grMain_Column.VisibleIndex, requireNo, grMain_Column.OptionsFilter.AllowFilter, isFix,
                            isSum, sumType, numberType);
                    }

                }
                // Same compare-then-save logic for gridSecondary, keyed by its own Name.
                foreach (GridColumn grMain_Column in gridSecondary.ViewGrid.Columns)
                {
                    var require = grMain_Column as IRequire;
                    var requireSM = false;
                    var requireNo = 0;

                    if (require != null)
                    {
                        requireSM = require.Require;
                        requireNo = require.Require ? 1 : 0;
                    }

                    var sumType = string.Empty;
                    var numberType = string.Empty;
                    var isSum = grMain_Column.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;

                    var isFix = grMain_Column.Fixed == FixedStyle.Left;
                    if (isSum)
                    {
                        sumType = mainSystem.GridManager.SummaryItemText(grMain_Column.SummaryItem.SummaryType);
                    }
                   
                    GARRERIAGridColumnInfo garreriaColumnInfo = mainSystem.GridManager.LoadColumnInfo(this.Name, gridSecondary.Name, grMain_Column.FieldName);
                    if (garreriaColumnInfo.VisibleIndex != grMain_Column.VisibleIndex ||
                        garreriaColumnInfo.Enabled != grMain_Column.OptionsColumn.AllowEdit ||
                        garreriaColumnInfo.Visible != grMain_Column.Visible ||
                        garreriaColumnInfo.Width != grMain_Column.Width ||
                        garreriaColumnInfo.Filtered != grMain_Column.OptionsFilter.AllowFilter ||
                        garreriaColumnInfo.Require != requireSM ||
                        garreriaColumnInfo.FixColumn != isFix ||
                        garreriaColumnInfo.IsSum != isSum ||
                        garreriaColumnInfo.SumType != sumType)
                    {
                        mainSystem.GridManager.SaveColumnSettings(this.Name, gridSecondary.Name, grMain_Column.FieldName, grMain_Column.OptionsColumn.AllowEdit,
                            grMain_Column.Visible, grMain_Column.Width, grMain_Column.VisibleIndex, requireNo, grMain_Column.OptionsFilter.AllowFilter, isFix,
                            isSum, sumType, numberType);
                    }

                }

                // Same compare-then-save logic for gridTertiary.
                foreach (GridColumn grMain_Column in gridTertiary.ViewGrid.Columns)
                {
                    var require = grMain_Column as IRequire;
                    var requireSM = false;
                    var requireNo = 0;

                    if (require != null)
                    {
                        requireSM = require.Require;
                        requireNo = require.Require ? 1 : 0;
                    }

                    var sumType = string.Empty;
                    var numberType = string.Empty;
                    var isSum = grMain_Column.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;

                    var isFix = grMain_Column.Fixed == FixedStyle.Left;
                    if (isSum)
                    {
                        sumType = mainSystem.GridManager.SummaryItemText(grMain_Column.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo garreriaColumnInfo = mainSystem.GridManager.LoadColumnInfo(this.Name, gridTertiary.Name, grMain_Column.FieldName);
                    if (garreriaColumnInfo.VisibleIndex != grMain_Column.VisibleIndex ||
                        garreriaColumnInfo.Enabled != grMain_Column.OptionsColumn.AllowEdit ||
                        garreriaColumnInfo.Visible != grMain_Column.Visible ||
                        garreriaColumnInfo.Width != grMain_Column.Width ||
                        garreriaColumnInfo.Filtered != grMain_Column.OptionsFilter.AllowFilter ||
                        garreriaColumnInfo.Require != requireSM ||
                        garreriaColumnInfo.FixColumn != isFix ||
                        garreriaColumnInfo.IsSum != isSum ||
                        garreriaColumnInfo.SumType != sumType)
                    {
                        mainSystem.GridManager.SaveColumnSettings(this.Name, gridTertiary.Name, grMain_Column.FieldName, grMain_Column.OptionsColumn.AllowEdit,
                            grMain_Column.Visible, grMain_Column.Width, grMain_Column.VisibleIndex, requireNo, grMain_Column.OptionsFilter.AllowFilter, isFix,
                            isSum, sumType, numberType);
                    }

                }

                // Same compare-then-save logic for bottomDataGrid, whose settings LayoutGrid reads
                // back only through LoadColumnInfo.
                foreach (GridColumn grMain_Column in bottomDataGrid.ViewGrid.Columns)
                {
                    var require = grMain_Column as IRequire;
                    var requireSM = false;
                    var requireNo = 0;

                    if (require != null)
                    {
                        requireSM = require.Require;
                        requireNo = require.Require ? 1 : 0;
                    }

                    var sumType = string.Empty;
                    var numberType = string.Empty;
                    var isSum = grMain_Column.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;

                    var isFix = grMain_Column.Fixed == FixedStyle.Left;
                    if (isSum)
                    {
                        sumType = mainSystem.GridManager.SummaryItemText(grMain_Column.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo garreriaColumnInfo = mainSystem.GridManager.LoadColumnInfo(this.Name, bottomDataGrid.Name, grMain_Column.FieldName);
                    if (garreriaColumnInfo.VisibleIndex != grMain_Column.VisibleIndex ||
                        garreriaColumnInfo.Enabled != grMain_Column.OptionsColumn.AllowEdit ||
                        garreriaColumnInfo.Visible != grMain_Column.Visible ||
                        garreriaColumnInfo.Width != grMain_Column.Width ||
                        garreriaColumnInfo.Filtered != grMain_Column.OptionsFilter.AllowFilter ||
                        garreriaColumnInfo.Require != requireSM ||
                        garreriaColumnInfo.FixColumn != isFix ||
                        garreriaColumnInfo.IsSum != isSum ||
                        garreriaColumnInfo.SumType != sumType)
                    {
                        mainSystem.GridManager.SaveColumnSettings(this.Name, bottomDataGrid.Name, grMain_Column.FieldName, grMain_Column.OptionsColumn.AllowEdit,
                            grMain_Column.Visible, grMain_Column.Width, grMain_Column.VisibleIndex, requireNo, grMain_Column.OptionsFilter.AllowFilter, isFix,
                            isSum, sumType, numberType);
                    }

                }
            }
        }
    }
}

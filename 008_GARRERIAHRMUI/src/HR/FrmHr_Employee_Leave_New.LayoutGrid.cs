/*
 * Lays out the four grids on the employee leave form from column settings stored per form, grid
 * and field. It does this in two passes over the columns of grid, detailGrid, detailGrid2 and
 * fourthGrid. The first pass assigns each column's position. The second pass loads the full column
 * info and applies position, width, editing, filtering, caption, pinning, summaries and
 * required-field colouring. After each grid's second pass, a Japanese or Lao font is applied when
 * that is the application language.
 */
using DevExpress.Printing.Core;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Spreadsheet;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMReport.Reports;
using GARRERIA.HRMReport.Reports.WorkDays;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using Microsoft.Identity.Client;
using OfficeOpenXml;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New : FrmDataEditList
    {
        /// <summary>
        /// Overrides the base edit-list layout step. Every lookup is keyed by this form's Name, the
        /// grid's name and the column's FieldName, so renaming a form, grid or field changes which
        /// stored settings are read.
        /// </summary>
        protected override void LayoutGrid()
        {
            // First pass over the main grid. Only the column order is set here.
            foreach (GridColumn i in grid.ViewGrid.Columns)
            {
                // The main grid is looked up under its upper-cased name, while the other three
                // grids pass their names unchanged. The column's AbsoluteIndex is passed as the
                // default; for example, the fourth column defined (AbsoluteIndex 3) is offered
                // position 3.
                i.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, grid.Name.ToUpper(), i.FieldName, i.AbsoluteIndex);
            }

            // The same positioning is applied to the first detail grid, using its name as it
            // stands.
            foreach (GridColumn i in detailGrid.ViewGrid.Columns)
            {
                i.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, detailGrid.Name, i.FieldName, i.AbsoluteIndex);
            }

            foreach (GridColumn i in detailGrid2.ViewGrid.Columns)
            {
                i.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, detailGrid2.Name, i.FieldName, i.AbsoluteIndex);
            }

            foreach (GridColumn i in fourthGrid.ViewGrid.Columns)
            {
                i.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, fourthGrid.Name, i.FieldName, i.AbsoluteIndex);
            }

            // Second pass over the main grid. Each column takes every layout property from one
            // loaded info object, including a fresh VisibleIndex.
            foreach (GridColumn defaultcolumn in grid.ViewGrid.Columns)
            {
                // Uses the same upper-cased grid key as the first pass, so both passes read
                // settings for the same grid.
                GARRERIAGridColumnInfo columninfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, grid.Name.ToUpper(), defaultcolumn.FieldName);
                defaultcolumn.VisibleIndex = columninfo.VisibleIndex;
                defaultcolumn.Width = columninfo.Width;
                defaultcolumn.OptionsColumn.AllowEdit = columninfo.Enabled;
                defaultcolumn.OptionsFilter.AllowFilter = columninfo.Filtered;
                defaultcolumn.Caption = columninfo.DisplayName;
                // A true FixColumn pins the column to the left edge when the grid scrolls
                // horizontally; false unpins it.
                defaultcolumn.Fixed = columninfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;

                // A summary is added only when IsSum is set, with SumType choosing its kind. A
                // false IsSum makes no call, so any summary already on the column is not removed
                // here.
                if (columninfo.IsSum)
                {
                    grid.SetSummary(defaultcolumn, columninfo.SumType);
                }

                // Only columns that implement IRequire carry the required flag. Other columns skip
                // this block and keep their existing cell colour.
                IRequire require = defaultcolumn as IRequire;
                if (require != null)
                {
                    require.Require = columninfo.Require;
                    // Required cells get the system Info background. UseBackColor must also be
                    // turned on, or the colour is ignored. A column whose Require is false is not
                    // reset to the default colour.
                    if (require.Require)
                    {
                        defaultcolumn.AppearanceCell.BackColor = SystemColors.Info;
                        defaultcolumn.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            // The two language checks are independent. For any language other than Japanese or
            // Lao, no font is set and the grid keeps its current font.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont(GARRERIA.UI.StaticResource.GARRERIAFontJP);
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                grid.SetFont(GARRERIA.UI.StaticResource.GARRERIAFontLA);
            }

            // Second pass for the first detail grid. It follows the same rules as the main grid
            // but keys on detailGrid.Name without upper-casing.
            foreach (GridColumn defaultcolumn in detailGrid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo columninfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, detailGrid.Name, defaultcolumn.FieldName);
                defaultcolumn.VisibleIndex = columninfo.VisibleIndex;
                defaultcolumn.Width = columninfo.Width;
                defaultcolumn.OptionsColumn.AllowEdit = columninfo.Enabled;
                defaultcolumn.OptionsFilter.AllowFilter = columninfo.Filtered;
                defaultcolumn.Caption = columninfo.DisplayName;
                defaultcolumn.Fixed = columninfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;

                if (columninfo.IsSum)
                {
                    detailGrid.SetSummary(defaultcolumn, columninfo.SumType);
                }

                IRequire require = defaultcolumn as IRequire;
                if (require != null)
                {
                    require.Require = columninfo.Require;
                    if (require.Require)
                    {
                        defaultcolumn.AppearanceCell.BackColor = SystemColors.Info;
                        defaultcolumn.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            if (GARRERIAMain.Language == Language.JP)
            {
                detailGrid.SetFont(GARRERIA.UI.StaticResource.GARRERIAFontJP);
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                detailGrid.SetFont(GARRERIA.UI.StaticResource.GARRERIAFontLA);
            }

            // Second pass for the second detail grid, keyed on its unmodified name.
            foreach (GridColumn defaultcolumn in detailGrid2.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo columninfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, detailGrid2.Name, defaultcolumn.FieldName);
                defaultcolumn.VisibleIndex = columninfo.VisibleIndex;
                defaultcolumn.Width = columninfo.Width;
                defaultcolumn.OptionsColumn.AllowEdit = columninfo.Enabled;
                defaultcolumn.OptionsFilter.AllowFilter = columninfo.Filtered;
                defaultcolumn.Caption = columninfo.DisplayName;
                defaultcolumn.Fixed = columninfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;

                if (columninfo.IsSum)
                {
                    detailGrid2.SetSummary(defaultcolumn, columninfo.SumType);
                }

                IRequire require = defaultcolumn as IRequire;
                if (require != null)
                {
                    require.Require = columninfo.Require;
                    if (require.Require)
                    {
                        defaultcolumn.AppearanceCell.BackColor = SystemColors.Info;
                        defaultcolumn.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            // The font is chosen per grid after its columns are configured, so each of the four
            // grids repeats this language check.
            if (GARRERIAMain.Language == Language.JP)
            {
                detailGrid2.SetFont(GARRERIA.UI.StaticResource.GARRERIAFontJP);
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                detailGrid2.SetFont(GARRERIA.UI.StaticResource.GARRERIAFontLA);
            }

            // Second pass for the fourth grid, with the same property mapping and required-cell
            // colouring as the grids above.
            foreach (GridColumn defaultcolumn in fourthGrid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo columninfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, fourthGrid.Name, defaultcolumn.FieldName);
                defaultcolumn.VisibleIndex = columninfo.VisibleIndex;
                defaultcolumn.Width = columninfo.Width;
                defaultcolumn.OptionsColumn.AllowEdit = columninfo.Enabled;
                defaultcolumn.OptionsFilter.AllowFilter = columninfo.Filtered;
                defaultcolumn.Caption = columninfo.DisplayName;
                defaultcolumn.Fixed = columninfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;

                if (columninfo.IsSum)
                {
                    fourthGrid.SetSummary(defaultcolumn, columninfo.SumType);
                }

                IRequire require = defaultcolumn as IRequire;
                if (require != null)
                {
                    require.Require = columninfo.Require;
                    if (require.Require)
                    {
                        defaultcolumn.AppearanceCell.BackColor = SystemColors.Info;
                        defaultcolumn.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            // This is the last font step. Once it runs, all four grids have been positioned,
            // configured and given a language font where one applies.
            if (GARRERIAMain.Language == Language.JP)
            {
                fourthGrid.SetFont(GARRERIA.UI.StaticResource.GARRERIAFontJP);
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                fourthGrid.SetFont(GARRERIA.UI.StaticResource.GARRERIAFontLA);
            }

        }
    }
}

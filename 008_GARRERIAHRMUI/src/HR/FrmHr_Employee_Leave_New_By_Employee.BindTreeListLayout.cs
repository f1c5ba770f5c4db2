/*
 * Configures a form's unit tree, its three grids (grid, detailGrid and summaryGrid), two date
 * editors and the toolbar. LoadLayout sets the order: it attaches the context menu, runs the base
 * layout, then applies grid options, date nullability and toolbar visibility. Nearly every switch
 * is an integer from Lookups.IntLookup, either compared with zero to make a flag or cast to an
 * enum. Per-column settings come from GARRERIAMain.GridManager, keyed by form name, grid name and
 * field name.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Selection;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using GARRERIA.Base.Business;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_By_Employee : FrmDataEditList
    {
        #region Overrite

        /// <summary>
        /// Builds the tree from the UnitTemplate table, with UnitTemplateID as key and
        /// UnitTemplateName as display text. It then adds three text columns, each shown or not by
        /// a lookup flag, and binds data last so those columns exist when data arrives.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["UnitTemplate"], "UnitTemplateID", "UnitTemplateName");
            treeList.SetTextColumn(DataObject.GetFieldInfo("UnitTemplateID"),
                Lookups.IntLookup.Get(605408) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("UnitTemplateName"),
                Lookups.IntLookup.Get(605412) != 0);

            treeList.SetTextColumn(DataObject.GetFieldInfo("ManagerUnitTemplateName"),
                Lookups.IntLookup.Get(605416) != 0);
            treeList.BindData();
        }

        /// <summary>
        /// Turns lookup integers into booleans, where any nonzero value is true and zero is false.
        /// The flags cover the context menu, editing in the detail and summary grids, editing of
        /// two main-grid columns, and each grid's group panel.
        /// </summary>
        private void ApplyGridOptions()
        {

            ShowContextMenu = Lookups.IntLookup.Get(605420) != 0;

            detailGrid.ViewGrid.OptionsBehavior.Editable = Lookups.IntLookup.Get(605424) != 0;
            summaryGrid.ViewGrid.OptionsBehavior.Editable = Lookups.IntLookup.Get(605428) != 0;

            // Both columns are looked up by field name, so they must already exist in the main
            // grid when this runs.
            grid.ViewGrid.Columns["EmployeeID"].OptionsColumn.AllowEdit = Lookups.IntLookup.Get(605432) != 0;
            grid.ViewGrid.Columns["EmployeeName"].OptionsColumn.AllowEdit = Lookups.IntLookup.Get(605436) != 0;

            grid.ViewGrid.OptionsView.ShowGroupPanel = Lookups.IntLookup.Get(605440) != 0;
            detailGrid.ViewGrid.OptionsView.ShowGroupPanel = Lookups.IntLookup.Get(605444) != 0;
            summaryGrid.ViewGrid.OptionsView.ShowGroupPanel = Lookups.IntLookup.Get(605448) != 0;

        }

        /// <summary>
        /// The context menu is attached before base.LoadLayout and ApplyGridOptions runs after it,
        /// so for any property both touch, the values assigned here are the ones that remain.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            grid.ContextMenuStrip = gridContextMenu;
            base.LoadLayout(ftsmain);
            ApplyGridOptions();
            // Nonzero lets the user clear the start or end date.
            startDateEdit.AllowNull = Lookups.IntLookup.Get(605452) != 0;
            endDateEdit.AllowNull = Lookups.IntLookup.Get(605456) != 0;

            // Each integer is cast straight to BarItemVisibility with no range check, so the
            // stored value is taken as that enum's underlying number.
            ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(605460);
            ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(605464);
            ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(605468);
            ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(605472);
            ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(605476);
            ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(605480);
            ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(605484);
            ToolBar.ImportExcelVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(605488);
        }

        /// <summary>
        /// Works in two passes. First, each column of all three grids gets a VisibleIndex from
        /// GridManager, with the column's AbsoluteIndex passed as the default. Then LoadColumnInfo
        /// supplies full column settings for the main, detail and summary grids in turn.
        /// </summary>
        protected override void LayoutGrid()
        {
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex =
                    GARRERIAMain.GridManager.ResolveIntWithDefault(Name, grid.Name, col.FieldName, col.AbsoluteIndex);
            }
            foreach (GridColumn col in detailGrid.ViewGrid.Columns)
            {
                col.VisibleIndex =
                    GARRERIAMain.GridManager.ResolveIntWithDefault(Name, detailGrid.Name, col.FieldName, col.AbsoluteIndex);
            }
            foreach (GridColumn col in summaryGrid.ViewGrid.Columns)
            {
                col.VisibleIndex =
                    GARRERIAMain.GridManager.ResolveIntWithDefault(Name, summaryGrid.Name, col.FieldName, col.AbsoluteIndex);
            }
            //Main grid

            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                var itemColumn = GARRERIAMain.GridManager.LoadColumnInfo(Name, grid.Name, col.FieldName);

                // This replaces the index set for the same column in the first pass.
                col.VisibleIndex = itemColumn.VisibleIndex;
                col.Width = itemColumn.Width;
                col.OptionsColumn.AllowEdit = itemColumn.Enabled;
                col.OptionsFilter.AllowFilter = itemColumn.Filtered;
                col.Caption = itemColumn.DisplayName;
                // FixColumn picks which of two lookup integers is cast to FixedStyle. The detail
                // and summary grids use their own pairs of keys.
                col.Fixed = (FixedStyle)(itemColumn.FixColumn ? Lookups.IntLookup.Get(605496) : Lookups.IntLookup.Get(605492));

                // A summary is added only when the column is marked IsSum, using its stored
                // SumType.
                if (itemColumn.IsSum)
                    grid.SetSummary(col, itemColumn.SumType);

                // Only columns that implement IRequire get the required flag; other column types
                // skip both the flag and the highlight.
                if (col is IRequire require)
                {
                    require.Require = itemColumn.Require;
                    if (require.Require)
                    {
                        // Required cells get SystemColors.Info as background, but it shows only
                        // when the lookup on the next line turns UseBackColor on.
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = Lookups.IntLookup.Get(605500) != 0;
                    }
                }
            }

            // Japanese and Lao interface languages get a set font for each grid; other languages
            // keep the current font.
            if (GARRERIAMain.Language == Language.JP) grid.SetFont("Yu Gothic UI Semibold");
            if (GARRERIAMain.Language == Language.LAOS) grid.SetFont("Saysettha OT");

            //Detail grid
            foreach (GridColumn col in detailGrid.ViewGrid.Columns)
            {
                // Same per-column steps as the main grid, keyed by detailGrid's name.
                var itemColumn = GARRERIAMain.GridManager.LoadColumnInfo(Name, detailGrid.Name, col.FieldName);

                col.VisibleIndex = itemColumn.VisibleIndex;
                col.Width = itemColumn.Width;
                col.OptionsColumn.AllowEdit = itemColumn.Enabled;
                col.OptionsFilter.AllowFilter = itemColumn.Filtered;
                col.Caption = itemColumn.DisplayName;
                col.Fixed = (FixedStyle)(itemColumn.FixColumn ? Lookups.IntLookup.Get(605508) : Lookups.IntLookup.Get(605504));

                if (itemColumn.IsSum)
                    detailGrid.SetSummary(col, itemColumn.SumType);

                if (col is IRequire require)
                {
                    require.Require = itemColumn.Require;
                    if (require.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = Lookups.IntLookup.Get(605512) != 0;
                    }
                }
            }

            if (GARRERIAMain.Language == Language.JP) detailGrid.SetFont("Yu Gothic UI Semibold");
            if (GARRERIAMain.Language == Language.LAOS) detailGrid.SetFont("Saysettha OT");

            foreach (GridColumn col in summaryGrid.ViewGrid.Columns)
            {
                // Same per-column steps again, keyed by summaryGrid's name.
                var itemColumn = GARRERIAMain.GridManager.LoadColumnInfo(Name, summaryGrid.Name, col.FieldName);

                col.VisibleIndex = itemColumn.VisibleIndex;
                col.Width = itemColumn.Width;
                col.OptionsColumn.AllowEdit = itemColumn.Enabled;
                col.OptionsFilter.AllowFilter = itemColumn.Filtered;
                col.Caption = itemColumn.DisplayName;
                col.Fixed = (FixedStyle)(itemColumn.FixColumn ? Lookups.IntLookup.Get(605520) : Lookups.IntLookup.Get(605516));

                if (itemColumn.IsSum)
                    summaryGrid.SetSummary(col, itemColumn.SumType);

                if (col is IRequire require)
                {
                    require.Require = itemColumn.Require;
                    if (require.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = Lookups.IntLookup.Get(605524) != 0;
                    }
                }
            }

            // Same language-based font choice as the other two grids.
            if (GARRERIAMain.Language == Language.JP) summaryGrid.SetFont("Yu Gothic UI Semibold");
            if (GARRERIAMain.Language == Language.LAOS) summaryGrid.SetFont("Saysettha OT");
        }

        #endregion

    }
}

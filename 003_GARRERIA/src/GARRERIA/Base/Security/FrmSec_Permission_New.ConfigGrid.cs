/*
 * Saves and restores column layout settings for the permission form's three grids and its tree
 * list. SaveGridLayout runs only for admin users. For each column it loads the stored settings
 * from GridManager.LoadColumnInfo, compares them with the live column, and calls
 * SaveColumnSettings only when something differs. LoadLayout calls the base layout, then
 * LayoutGrid and LayoutTreeList. It then sets the editing, auto-filter and multi-select options,
 * and chooses which FunctionGrid columns are editable according to the user's role.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;

namespace GARRERIA.Base.Security
{
    public partial class FrmSec_Permission_New : FrmDataEditDetail
    {
        /// <summary>
        /// Luu cau hinh cac cot du lieu tren giridview
        /// </summary>
        protected void SaveGridLayout()
        {
            // Only admins write settings, so layout changes made by other users are never stored.
            if (Functions.IsAdmin(GARRERIAMain))
            {
                foreach (GridColumn g in FunctionGrid.ViewGrid.Columns)
                {
                    // A column that does not implement IRequire counts as not required (false and
                    // 0). tRequireShow is the integer form of the same flag that
                    // SaveColumnSettings takes.
                    IRequire r = g as IRequire;
                    bool tRequire = false;
                    int tRequireShow = 0;
                  
                    if (r != null)
                    {
                        tRequireShow = (r.Require ? 1 : 0);
                        tRequire = r.Require;
                    }

                    string tSumType = String.Empty;
                    string tSumSource = String.Empty;
                    // Only a Custom summary type counts as a summary, so any other type leaves
                    // tIsSum false and tSumType empty. Only a column pinned to the left counts as
                    // fixed, so a right-fixed column is stored as not fixed.
                    bool tIsSum = g.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Custom;
                    bool tisfixed = g.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (tIsSum == true)
                    {
                        tSumType = GARRERIAMain.GridManager.SummaryItemText(g.SummaryItem.SummaryType);
                    }
                    // Settings are keyed by form Name, the grid name upper-cased, and the column
                    // field name, so the same key must be used when the layout is read back.
                    GARRERIAGridColumnInfo tCI = GARRERIAMain.GridManager.LoadColumnInfo(Name, FunctionGrid.Name.ToUpper(), g.FieldName);
                    // Width and VisibleIndex are left out of this check. A difference in any of
                    // the flags saves every live value at once, including the current width and
                    // position.
                    if (tCI.Enabled != g.OptionsColumn.AllowEdit || tCI.Visible != g.Visible || tCI.Filtered != g.OptionsFilter.AllowFilter || tCI.Require != tRequire || tCI.FixColumn != tisfixed || tCI.IsSum != tIsSum || tCI.SumType != tSumType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, FunctionGrid.Name.ToUpper(), g.FieldName, g.OptionsColumn.AllowEdit, g.Visible, g.Width, g.VisibleIndex, tRequireShow, g.OptionsFilter.AllowFilter, tisfixed, tIsSum, tSumType, tSumSource);                       
                    }
                    else
                    {
                        //Neu truong hop cac truong khác X,Y
                        if (tCI.VisibleIndex != g.VisibleIndex || tCI.Width != g.Width)
                        {
                            // Reached only when the flags match but position or width changed. It
                            // keeps the stored Enabled, Visible, Filtered, FixColumn and IsSum
                            // values and writes the live width and index. For example, stored
                            // width 100 and live width 120 with equal flags saves 120 here.
                            GARRERIAMain.GridManager.SaveColumnSettings(Name, FunctionGrid.Name.ToUpper(), g.FieldName, tCI.Enabled, tCI.Visible, g.Width, g.VisibleIndex, tRequireShow, tCI.Filtered, tCI.FixColumn, tCI.IsSum, tSumType, tCI.SumType);
                        }
                    }

                }

                // The user group grid goes through the same two-branch comparison, keyed by its
                // own upper-cased name.
                foreach (GridColumn g in userGroupGrid.ViewGrid.Columns)
                {
                    IRequire r = g as IRequire;
                    bool tRequire = false;
                    int tRequireShow = 0;
                    if (r != null)
                    {
                        tRequireShow = (r.Require ? 1 : 0);
                        tRequire = r.Require;
                    }

                    string tSumType = String.Empty;
                    string tSumSource = String.Empty;
                    bool tIsSum = g.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Custom;
                    bool tisfixed = g.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (tIsSum == true)
                    {
                        tSumType = GARRERIAMain.GridManager.SummaryItemText(g.SummaryItem.SummaryType);                      
                    }

                    GARRERIAGridColumnInfo tCI = GARRERIAMain.GridManager.LoadColumnInfo(Name, userGroupGrid.Name.ToUpper(), g.FieldName);
                    if (tCI.Enabled != g.OptionsColumn.AllowEdit || tCI.Visible != g.Visible || tCI.Filtered != g.OptionsFilter.AllowFilter || tCI.Require != tRequire || tCI.FixColumn != tisfixed || tCI.IsSum != tIsSum || tCI.SumType != tSumType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, userGroupGrid.Name.ToUpper(), g.FieldName, g.OptionsColumn.AllowEdit, g.Visible, g.Width, g.VisibleIndex, tRequireShow, g.OptionsFilter.AllowFilter, tisfixed, tIsSum, tSumType, tSumSource);
                     }
                    else
                    {
                        //Neu truong hop cac truong khac X,Y
                        if (tCI.VisibleIndex != g.VisibleIndex || tCI.Width != g.Width)
                        {
                            GARRERIAMain.GridManager.SaveColumnSettings(Name, userGroupGrid.Name.ToUpper(), g.FieldName, tCI.Enabled, tCI.Visible, g.Width, g.VisibleIndex, tRequireShow, tCI.Filtered, tCI.FixColumn, tCI.IsSum, tSumType, tCI.SumType);
                        }
                    }

                }

                // The detail grid uses the same comparison, so editing one of these blocks usually
                // means editing all three grid blocks alike.
                foreach (GridColumn g in DetailGrid.ViewGrid.Columns)
                {
                    IRequire r = g as IRequire;
                    bool tRequire = false;
                    int tRequireShow = 0;
                    if (r != null)
                    {
                        tRequireShow = (r.Require ? 1 : 0);
                        tRequire = r.Require;
                    }

                    string tSumType = String.Empty;
                    string tSumSource = String.Empty;
                    bool tIsSum = (g.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Custom);
                    bool tisfixed = (g.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left);
                    if (tIsSum == true)
                    {
                        tSumType = GARRERIAMain.GridManager.SummaryItemText(g.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo tCI = GARRERIAMain.GridManager.LoadColumnInfo(Name, DetailGrid.Name.ToUpper(), g.FieldName);
                    if (tCI.Enabled != g.OptionsColumn.AllowEdit || tCI.Visible != g.Visible || tCI.Filtered != g.OptionsFilter.AllowFilter || tCI.Require != tRequire || tCI.FixColumn != tisfixed || tCI.IsSum != tIsSum || tCI.SumType != tSumType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, DetailGrid.Name.ToUpper(), g.FieldName, g.OptionsColumn.AllowEdit, g.Visible, g.Width, g.VisibleIndex, tRequireShow, g.OptionsFilter.AllowFilter, tisfixed, tIsSum, tSumType, tSumSource);
                    }
                    else
                    {
                        //Neu truong hop cac truong khac X,Y
                        if (tCI.VisibleIndex != g.VisibleIndex || tCI.Width != g.Width)
                        {
                            GARRERIAMain.GridManager.SaveColumnSettings(Name, DetailGrid.Name.ToUpper(), g.FieldName, tCI.Enabled, tCI.Visible, g.Width, g.VisibleIndex, tRequireShow, tCI.Filtered, tCI.FixColumn, tCI.IsSum, tSumType, tCI.SumType);
                        }
                    }

                }

                // Tree list columns have their own SummaryFooter and FixedStyle types, which is
                // why this block reads different members from the grid blocks above.
                foreach (DevExpress.XtraTreeList.Columns.TreeListColumn g in permissionTree.Columns)
                {
                    IRequire r = g as IRequire;
                    bool tRequire = false;
                    int tRequireShow = 0;
                    if (r != null)
                    {
                        tRequireShow = (r.Require ? 1 : 0);
                        tRequire = r.Require;
                    }

                    string tSumType = String.Empty;
                    string tSumSource = String.Empty;
                    bool tIsSum = g.SummaryFooter == DevExpress.XtraTreeList.SummaryItemType.Custom;
                    bool tisfixed = g.Fixed == DevExpress.XtraTreeList.Columns.FixedStyle.Left;
                    if (tIsSum == true)
                    {
                        tSumType = GARRERIAMain.GridManager.SummaryItemText(g.SummaryFooter);
                      
                    }

                    // The tree list key uses VSTypeFactory.cLoginList in place of the control's
                    // name, and it must match the key used when this layout is loaded.
                    GARRERIAGridColumnInfo tCI = GARRERIAMain.GridManager.LoadColumnInfo(Name, VSTypeFactory.cLoginList, g.FieldName);
                    // One combined check covers the flags, position and width together, and filter
                    // state is not compared. Because of the !tCI.Enabled term, a column stored as
                    // not enabled is saved again on every call even when nothing changed.
                    if (tCI.VisibleIndex != g.VisibleIndex || tCI.Enabled != g.OptionsColumn.AllowEdit || tCI.Visible != g.Visible || tCI.Width != g.Width || !tCI.Enabled || tCI.Require != tRequire || tCI.FixColumn != tisfixed || tCI.IsSum != tIsSum || tCI.SumType != tSumType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, VSTypeFactory.cLoginList, g.FieldName, g.OptionsColumn.AllowEdit, g.Visible, g.Width, g.VisibleIndex, tRequireShow, g.OptionsFilter.AllowFilter, tisfixed, tIsSum, tSumType, tSumSource);
                    }

                }
            }
        }
        /// <summary>
        /// Load lại lưới
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The option assignments below run after the base and layout calls, so they win over
            // whatever those calls set for the same options.
            base.LoadLayout(ftsmain);

            LayoutGrid();
            LayoutTreeList();
                        
            // DetailGrid's ShowAutoFilterRow is set here and again a few lines down, and both
            // lines assign the same value.
            DetailGrid.ViewGrid.OptionsBehavior.Editable = true;
            DetailGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            userGroupGrid.ViewGrid.OptionsBehavior.Editable = true;
            // Puts focus on the first row of the user group grid once the layout is applied.
            userGroupGrid.ViewGrid.FocusedRowHandle = 0;
            userGroupGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            FunctionGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            DetailGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // FunctionGrid allows several whole rows to be selected at once. Any code that reads
            // the selection must expect more than one row.
            FunctionGrid.ViewGrid.OptionsSelection.MultiSelect = true;
            FunctionGrid.ViewGrid.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

            // Columns are looked up by field name, so a renamed field must be renamed here too.
            // Admins can edit every listed column, including the XEmployee columns. Other users
            // cannot edit DefaultModule or MacLock but can edit the other four, and the XEmployee
            // columns keep whatever edit setting they had before.
            if (Functions.IsAdmin(ftsmain))
            {
                ((ColumnView)FunctionGrid.ViewGrid).Columns["DefaultModule"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["DefaultStoreID"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["MacLock"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["DefaultStoreIDType"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["IsCRMUser"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["IsExpiredReset"].OptionsColumn.AllowEdit = true;

                ((ColumnView)FunctionGrid.ViewGrid).Columns["XEmployeeID"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["XEmployeeDate"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["XEmployeeAddress"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["XEmployeeEmail"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["XEmployeeTel"].OptionsColumn.AllowEdit = true;
            }
            else
            {
                ((ColumnView)FunctionGrid.ViewGrid).Columns["DefaultModule"].OptionsColumn.AllowEdit = false;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["DefaultStoreID"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["MacLock"].OptionsColumn.AllowEdit = false;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["DefaultStoreIDType"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["IsCRMUser"].OptionsColumn.AllowEdit = true;
                ((ColumnView)FunctionGrid.ViewGrid).Columns["IsExpiredReset"].OptionsColumn.AllowEdit = true;
            }

        }

    }

}

/*
 * Fills four dashboard grids on the form. The first two come from the form's contract table
 * `dataTable`, filtered by dates built from `currentDate` and `displayYear`, and the second of
 * these is also narrowed by a promotion query run against `mainSystem.DbMain`. The other two are
 * bound straight to the "Employees" and "Workers" tables of `chartData`. Each grid follows the
 * same sequence: CreateGrid on a view, one Set…Column call per field, BindDataView, then a loop
 * that assigns VisibleIndex values. Each section has its own try with an empty catch, so a failure
 * in one grid is swallowed and the next grid is still loaded.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrm_Dashboard : GARRERIAForm
    {
        private void LoadDashboardGrids()
        {
            try
            {
                // Target date is `currentDate` plus `displayYear` days, written with the invariant
                // short-date pattern (month/day/year) so the DataView filter parser reads it the
                // same way under any UI culture.
                string dateToCompare = string.Format(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat, "{0:d}", currentDate.AddDays(displayYear));
                // The filter keeps contracts that started on or before `currentDate` and still run
                // at the target date. For example, with `displayYear` = 30 it keeps a contract
                // only if its ToDateContract is at least 30 days after `currentDate`.
                string dateFormated = string.Format(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat, "[FromDateContract] <= '{0:d}' and [ToDateContract] >= '" + dateToCompare + "'", currentDate);
                // This one counter is reused by all four sections, and each section resets it to
                // its own starting value before numbering its columns.
                int indexColum = 0;
                // The view reads the shared `dataTable` directly. Its RowFilter and Sort only
                // change what this view exposes, not the rows of the table.
                DataView myDataView1 = new DataView(dataTable);
                #region INIT CONTRACT
                try
                {
                    myDataView1.RowFilter = dateFormated;
                    myDataView1.Sort = ("CodeEmployee");
                    // Columns are declared after CreateGrid and before BindDataView in every
                    // section here. Keep new Set…Column calls inside that span.
                    centerDataGrid.CreateGrid(myDataView1);
                    centerDataGrid.SetTextColumn(new FieldInfo("CodeEmployee", System.Data.DbType.String, false, false), false, false);
                    centerDataGrid.SetTextColumn(new FieldInfo("NoContract", System.Data.DbType.String, false, false), false, false);
                    centerDataGrid.SetTextColumn(new FieldInfo("NameContract", System.Data.DbType.String, false, false), false, false);
                    centerDataGrid.SetTextColumn(new FieldInfo("NameOrgStructure", System.Data.DbType.String, false, false), false, false);
                    centerDataGrid.SetTextColumn(new FieldInfo("NamePositionSalary", System.Data.DbType.String, false, false), false, false);
                    centerDataGrid.SetDateColumn(new FieldInfo("FromDateContract", System.Data.DbType.DateTime, false, false), "", "");
                    centerDataGrid.SetDateColumn(new FieldInfo("FromDateContract", System.Data.DbType.DateTime, false, false), "", "");
                    centerDataGrid.SetTextColumn(new FieldInfo("NameEmployee", System.Data.DbType.String, false, false), false, false);
                    centerDataGrid.SetTextColumn(new FieldInfo("NameContractStatus", System.Data.DbType.String, false, false), false, false);
                    centerDataGrid.SetTextColumn(new FieldInfo("NamePositionSalary", System.Data.DbType.String, false, false), false, false);
                    centerDataGrid.BindDataView();
                    // Visible positions are assigned 0, 1, 2… in the order the view's Columns
                    // collection enumerates them.
                    foreach (DevExpress.XtraGrid.Columns.GridColumn gc in centerDataGrid.ViewGrid.Columns)
                    {
                        gc.VisibleIndex = indexColum;
                        indexColum = indexColum + 1;
                    }
                }
                catch
                {
                }
                #endregion
                #region PROMOTION
                try
                {
                    dateToCompare = string.Format(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat, "{0:d}", currentDate.AddDays(displayYear));
                    dateFormated = string.Format(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat, "convert(date,'{0}')" + dateToCompare, currentDate);
                    // Builds a SQL subquery that returns the codes, among the distinct
                    // CodeEmployee values in `dataTable`, that have a promotion dated on or after
                    // the target date and carrying status 'HR002'. Single quotes inside codes are
                    // doubled, so the list A and O'B becomes ('A','O''B'). An empty table yields
                    // in (''), which matches only a blank code.
                    string listEmployee = "(select PromotionCodeEmployee from VHrm_Promotion where PromotionCodeEmployee in ('" + string.Join("','", dataTable.AsEnumerable().Select(x => x["CodeEmployee"]).Distinct().Select(x => x.ToString().Replace("'", "''"))) + "') and CONVERT(date,PromotionDate) >= CONVERT(date,'" + Functions.ParseDate(currentDate.AddDays(displayYear)) + "') and PromotionStatus = 'HR002')";
                    DataTable listempPromotion = mainSystem.DbMain.LoadDataTable(mainSystem.DbMain.GetSqlStringCommand(listEmployee), "");
                    // Unlike the first grid, this filter is measured from DateTime.Now. It keeps
                    // contracts that start within `GlobalVariables.DaySubAndromes` days from now
                    // and end no earlier than now, ordered by start date. CopyToDataTable throws
                    // when no row matches, and Field<DateTime> throws on a null date. Either
                    // exception lands in the empty catch and leaves this grid unloaded.
                    DataView myDataView2 = new DataView(dataTable.AsEnumerable().Where(x => x.Field<DateTime>("FromDateContract") <= DateTime.Now.AddDays(GlobalVariables.DaySubAndromes) && x.Field<DateTime>("ToDateContract") >= DateTime.Now).
                        OrderBy(x => x.Field<DateTime>("FromDateContract")).CopyToDataTable());
                    // Restricts the copied rows to employees returned by the promotion query. If
                    // the query returns nothing, the filter becomes IN (''), so only rows with a
                    // blank code remain.
                    myDataView2.RowFilter = "CodeEmployee IN ('" + string.Join("','", listempPromotion.AsEnumerable().Select(x => x["PromotionCodeEmployee"]).Distinct()) + "')";
                    gridTertiary.CreateGrid(myDataView2);
                    gridTertiary.SetTextColumn(new FieldInfo("CodeEmployee", System.Data.DbType.String, false, false), false, false);
                    gridTertiary.SetTextColumn(new FieldInfo("NoContract", System.Data.DbType.String, false, false), false, false);
                    gridTertiary.SetTextColumn(new FieldInfo("NameContract", System.Data.DbType.String, false, false), false, false);
                    gridTertiary.SetTextColumn(new FieldInfo("NameOrgStructure", System.Data.DbType.String, false, false), false, false);
                    gridTertiary.SetTextColumn(new FieldInfo("NamePositionSalary", System.Data.DbType.String, false, false), false, false);
                    gridTertiary.SetDateColumn(new FieldInfo("DateOfBirth", System.Data.DbType.DateTime, false, false), "", "");
                    gridTertiary.SetTextColumn(new FieldInfo("NameEmployee", System.Data.DbType.String, false, false), false, false);
                    gridTertiary.SetTextColumn(new FieldInfo("NameContractStatus", System.Data.DbType.String, false, false), false, false);
                    gridTertiary.SetTextColumn(new FieldInfo("NamePositionSalary", System.Data.DbType.String, false, false), false, false);
                    gridTertiary.SetTextColumn(new FieldInfo("SortOrder", System.Data.DbType.String, false, false), false, false);
                    gridTertiary.SetDateColumn(new FieldInfo("ToDateContract", System.Data.DbType.DateTime, false, false), "", "");
                    gridTertiary.SetDateColumn(new FieldInfo("FromDateContract", System.Data.DbType.DateTime, false, false), "", "");
                    gridTertiary.BindDataView();
                    // Positions here run 110, 120, 130…, spaced by 10 rather than 1.
                    indexColum = 110;
                    foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridTertiary.ViewGrid.Columns)
                    {
                        gc.VisibleIndex = indexColum;
                        indexColum = indexColum + 10;
                    }
                }
                catch (Exception)
                {
                }
                #endregion

                #region Employee in Portfolio
                try
                {
                    // The grid binds to the default view of the "Employees" table, so it shows
                    // that table's rows unfiltered. If `chartData` has no table with that name,
                    // the indexer yields null and reading DefaultView throws, which the empty
                    // catch below absorbs.
                    gridSecondary.CreateGrid(chartData.Tables["Employees"].DefaultView);
                    gridSecondary.SetTextColumn(new FieldInfo("CodeEmployee", System.Data.DbType.String, false, false), false, false);
                    gridSecondary.SetTextColumn(new FieldInfo("NameEmployee", System.Data.DbType.String, false, false), false, false);
                    gridSecondary.SetTextColumn(new FieldInfo("NameOrgStructure", System.Data.DbType.String, false, false), false, false);
                    // The second argument, 0, is passed to SetNumberColumn for the
                    // social-insurance total.
                    gridSecondary.SetNumberColumn(new FieldInfo("TotalYearSocialInsurance", System.Data.DbType.Decimal, false, false), 0);
                    gridSecondary.BindDataView();
                    // This grid numbers its columns 5000, 5010, 5020….
                    indexColum = 5000;
                    foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridSecondary.ViewGrid.Columns)
                    {
                        gc.VisibleIndex = indexColum;
                        indexColum = indexColum + 10;
                    }
                }
                catch
                {
                }
                #endregion

                #region Employee in working
                try
                {
                    // The grid binds to the default view of the "Workers" table. As with
                    // "Employees", a missing table ends this section through its empty catch.
                    bottomDataGrid.CreateGrid(chartData.Tables["Workers"].DefaultView);
                    bottomDataGrid.SetTextColumn(new FieldInfo("CodeEmployee", System.Data.DbType.String, false, false), false, false);
                    bottomDataGrid.SetTextColumn(new FieldInfo("NamePositionSalary", System.Data.DbType.String, false, false), false, false);
                    bottomDataGrid.SetDateColumn(new FieldInfo("DateOfBirth", System.Data.DbType.DateTime, false, false), "", "");
                    bottomDataGrid.SetTextColumn(new FieldInfo("NameEmployee", System.Data.DbType.String, false, false), false, false);
                    bottomDataGrid.SetTextColumn(new FieldInfo("NameContractStatus", System.Data.DbType.String, false, false), false, false);
                    bottomDataGrid.SetTextColumn(new FieldInfo("NamePositionSalary", System.Data.DbType.String, false, false), false, false);
                    bottomDataGrid.SetDateColumn(new FieldInfo("DateOfBirthStr", System.Data.DbType.DateTime, false, false), "", "");
                    bottomDataGrid.SetTextColumn(new FieldInfo("SortOrder", System.Data.DbType.String, false, false), false, false);
                    bottomDataGrid.SetDateColumn(new FieldInfo("ToDateContract", System.Data.DbType.DateTime, false, false), "", "");
                    bottomDataGrid.SetDateColumn(new FieldInfo("FromDateContract", System.Data.DbType.DateTime, false, false), "", "");
                    bottomDataGrid.BindDataView();

                    // This grid numbers its columns 4000, 4010, 4020….
                    indexColum = 4000;
                    foreach (DevExpress.XtraGrid.Columns.GridColumn gc in bottomDataGrid.ViewGrid.Columns)
                    {
                        gc.VisibleIndex = indexColum;
                        indexColum = indexColum + 10;
                    }
                }
                catch
                {
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Only errors raised outside the four inner try blocks reach this handler, such as
                // those from building the date strings or the first DataView. Grid-level failures
                // never get here because each one is swallowed in its own section.
                mainSystem.ExceptionManager.BackgroundProcessException(ex);
            }
        }
    }
}

/*
 * Lays out, colours and binds the shift plan edit list. The month grid has one column per calendar
 * day (Day1 to Day31) plus other stored columns, and a tree of shift groups. LayoutGrid applies
 * each column's saved settings from the grid manager. Day column captions come from the month of
 * dayStart, and day numbers that month lacks are hidden. The draw and style handlers then colour
 * cells and headers from the SHIFT table's COLOR field, from holidays and from Sundays.
 */
#region

using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;

#endregion

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V3_Editlist : FrmDataEditList
    {
        protected override void LayoutGrid()
        {
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;

            // Only the year and month of dayStart are used, to decide which Day columns are real
            // dates; for February 2023, Day29 to Day31 fail to build a date.
            DateTime mTime = dayStart;
            int day1Width = 0;

            // First pass: set visibility indices
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.GetGridColumnVisibleIndex(Name, "DataGrid", col.FieldName, col.AbsoluteIndex);
            }

            // Second pass: configure columns
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo grdColInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, "DataGrid", col.FieldName);
                col.VisibleIndex = grdColInfo.VisibleIndex;
                col.Width = grdColInfo.Width;
                col.OptionsColumn.AllowEdit = grdColInfo.Enabled;
                col.OptionsFilter.AllowFilter = grdColInfo.Filtered;

                // Any field whose name starts with "Day" must end in a whole number, because the
                // Convert.ToInt32 call below sits outside the try block.
                if (col.FieldName.IndexOf("Day") == 0)
                {
                    if (col.FieldName == "Day1")
                    {
                        // This width is reused for every visible Day column further down, so it
                        // only takes effect for Day columns visited after Day1 in the column
                        // collection; earlier ones get 0.
                        day1Width = col.Width;
                    }
                    int day = Convert.ToInt32(col.FieldName.Substring(3));

                    try
                    {
                        // DateTime throws for a day the month does not have, such as day 31 in
                        // April, and the catch hides that column with a "..." caption.
                        DateTime colTime = new DateTime(mTime.Year, mTime.Month, day);
                        col.Caption = GetLocalizedDayName(Name, colTime);
                        col.Visible = true;
                    }
                    catch
                    {
                        col.Caption = "...";
                        col.Visible = false;
                    }
                }
                else
                {
                    col.Caption = grdColInfo.DisplayName;
                }

                col.Fixed = grdColInfo.FixColumn ? FixedStyle.Left : FixedStyle.None;

                if (grdColInfo.IsSum)
                {
                    grid.SetSummary(col, grdColInfo.SumType);
                }

                // Only columns that implement IRequire can be marked required; their cells get the
                // Info system colour as a visual cue.
                IRequire itmp = col as IRequire;
                if (itmp != null)
                {
                    itmp.Require = grdColInfo.Require;
                    if (itmp.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }

                // Day columns left visible by the caption step are resized to match Day1, so the
                // whole month shows at a single width.
                if (col.FieldName.IndexOf("Day") == 0)
                {
                    if (col.Visible)
                    {
                        int day = Convert.ToInt32(col.FieldName.Substring(3));
                        try
                        {
                            DateTime colTime = new DateTime(mTime.Year, mTime.Month, day);
                            col.Width = day1Width;
                        }
                        catch
                        {
                            col.Width = 15;
                        }
                    }
                }
            }

            // For Japanese, the whole grid switches to the MS Gothic font; other languages keep
            // the default font.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont("MS Gothic");
            }
        }

        public override void BindTreeList()
        {
            // The tree is built from the SHIFT_GROUP table, keyed by SHIFT_GROUP_ID and showing
            // SHIFT_GROUP_NAME. The text columns are set up before BindData is called.
            treeList.CreateTreeList(DataObject.DataSet.Tables["SHIFT_GROUP"], "SHIFT_GROUP_ID", "SHIFT_GROUP_NAME");
            treeList.SetTextColumn(DataObject.GetFieldInfo("SHIFT_GROUP_ID"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("SHIFT_GROUP_NAME"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("PARENT_ID"), true);
            treeList.BindData();
        }

        /// <summary>
        /// Places each visible Day column after Day1 by its day number: with Day1 at index 3, Day2
        /// goes to 5 and Day10 to 13. Any error is shown in a message box rather than thrown.
        /// </summary>
        private void RenumberDayColumns()
        {
            try
            {
                // If there is no Day1 column, 20 is used as the base index.
                int firstDay = 20;

                // Find the first Day column
                foreach (GridColumn col in grid.ViewGrid.Columns)
                {
                    if (col.FieldName == "Day1")
                    {
                        firstDay = col.VisibleIndex;
                        break;
                    }
                }

                int count = 5;

                // Second pass: set indices for Day columns
                foreach (GridColumn col in grid.ViewGrid.Columns)
                {
                    if (col.FieldName != "Day1" && col.FieldName.StartsWith("Day"))
                    {
                        if (col.Visible)
                        {
                            // TryParse overwrites count, so its starting value of 5 is never used.
                            // A suffix that does not parse sets count to 0 and places the column
                            // at firstDay.
                            bool isDayNumber = int.TryParse(col.FieldName.Replace("Day", "").ToString(), out count);
                            col.VisibleIndex = firstDay + count;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }


        /// <summary>
        /// Headers whose column name is a key in the SHIFT table are drawn bold in that shift's
        /// colour. Other headers outside excludedColumnNames are read as day captions and marked as
        /// holidays or Sundays.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(e.Column.Name, excludedColumnNames))
                    {
                        // Rows.Find searches by the SHIFT table's primary key and returns null
                        // when no row matches, which sends control to the day-caption branch.
                        DataRow mySHIFT = mHr_Shift_Plan_V3.DataSet.Tables["SHIFT"].Rows.Find(e.Column.Name);
                        if (mySHIFT != null)
                        {
                            e.Appearance.ForeColor = Functions.String2Color((string)mySHIFT["COLOR"]);
                            e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                        }
                        else
                        {
                            int pos = e.Column.Caption.IndexOf('.');
                            // Takes the text between the first character and the dot. Substring(1,
                            // pos - 1) stops just before the dot, so this only works when the
                            // caption has a one-character prefix before the day number. Any other
                            // caption throws, and the empty catch below leaves the header with its
                            // default look.
                            int day = Convert.ToInt16(e.Column.Caption.Substring(1, pos - 1));
                            DateTime theDate = new DateTime( dayStart.Year, dayStart.Month, day);
                            // The holiday check comes first, so a holiday that falls on a Sunday
                            // is drawn red rather than orange.
                            if(mHr_Shift_Plan_V3.IsHoliday(theDate))
                            {
                                e.Appearance.ForeColor = Color.Red;
                                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                            }
                            else if(theDate.DayOfWeek==DayOfWeek.Sunday)
                            {
                                e.Appearance.ForeColor = Color.Orange;
                                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                            }
                            
                        }
                    }
                 }
            }
            catch { }
        }

        /// <summary>
        /// Colours data cells only; negative row handles, used by the grid for rows such as the
        /// auto filter row, are skipped.
        /// </summary>
        private void ApplyRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == "Day1" || e.Column.FieldName == "Day2" || e.Column.FieldName == "Day3" || e.Column.FieldName == "Day4"
                        || e.Column.FieldName == "Day5" || e.Column.FieldName == "Day6" || e.Column.FieldName == "Day7" || e.Column.FieldName == "Day8"
                        || e.Column.FieldName == "Day9" || e.Column.FieldName == "Day10" || e.Column.FieldName == "Day11" || e.Column.FieldName == "Day12"
                        || e.Column.FieldName == "Day13" || e.Column.FieldName == "Day14" || e.Column.FieldName == "Day15" || e.Column.FieldName == "Day16"
                        || e.Column.FieldName == "Day17" || e.Column.FieldName == "Day18" || e.Column.FieldName == "Day19" || e.Column.FieldName == "Day20"
                        || e.Column.FieldName == "Day21" || e.Column.FieldName == "Day22" || e.Column.FieldName == "Day23" || e.Column.FieldName == "Day24"
                        || e.Column.FieldName == "Day25" || e.Column.FieldName == "Day26" || e.Column.FieldName == "Day27" || e.Column.FieldName == "Day28"
                        || e.Column.FieldName == "Day29" || e.Column.FieldName == "Day30" || e.Column.FieldName == "Day31"
                        )
                    {
                        // The cell's own value is the key into the SHIFT table, so a Day cell
                        // holding a shift code takes that shift's background colour.
                        DataRow mySHIFT = mHr_Shift_Plan_V3.DataSet.Tables["SHIFT"].Rows.Find( grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                        if (mySHIFT != null)
                        {
                            if (mySHIFT["COLOR"] != null)
                            {
                                if (mySHIFT["COLOR"].ToString() != String.Empty)
                                {
                                    // A COLOR that is empty or equal to "ANY_CODE" leaves the cell
                                    // with its default background.
                                    if(mySHIFT["COLOR"].ToString() != "ANY_CODE")
                                    {
                                        e.Appearance.BackColor = Functions.String2Color((string)mySHIFT["COLOR"]);
                                    }
                                    
                                }

                            }
                        }
                    }
                    else if (e.Column.FieldName == "ACT_DAYS")
                    {
                        // A row with zero actual days is flagged with a red ACT_DAYS cell; a null
                        // value here throws and is passed to the exception manager below.
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString() == "0")
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the shared exception manager instead of escaping the style event,
                // so one bad cell does not stop the grid from drawing.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}

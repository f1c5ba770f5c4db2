/*
 * Lays out and paints a monthly shift-plan grid in which columns named _C01 to _C31 each hold one
 * day of the month given by dayStart. LayoutGrid applies the stored per-column settings from
 * GridManager. It also captions and shows only the day columns that exist in that month, and gives
 * them one common width. ArrangeColumns then places days 29 to 31 after day 28. The two paint
 * handlers read the shift table in mHr_Shift_Plan_V2 to tint cells by the shift they hold and to
 * colour headers by shift, holiday or Sunday.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan : FrmDataEditList
    {
        protected override void LayoutGrid()
        {
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = GARRERIAMain.SystemVariables.ShowAutoFilter;

            // vVisibleColumn ends up holding the width given to every visible day column; it is
            // replaced by _C01's stored width once _C01 is reached in the loop below.
            int vVisibleColumn = dayStart.Date.Year * 100 + dayStart.Date.Month;
            foreach(GridColumn vColumn in grid.ViewGrid.Columns)
            {
                // First pass assigns each column the visible index that GridManager returns for
                // this form and grid, given the column's field name and AbsoluteIndex.
                vColumn.VisibleIndex = GARRERIAMain.GridManager.GetColumnVisisbleIndex(Name, GridManager.GetGridName(LanguageID.TKShift), vColumn.FieldName, vColumn.AbsoluteIndex);
            }

            foreach(GridColumn vColumn in grid.ViewGrid.Columns)
            {
                // Second pass applies the stored position, width, editability and filtering,
                // before the day-column handling below overrides caption, visibility and width.
                GARRERIAGridColumnInfo vInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, GridManager.GetGridName(LanguageID.TKShift), vColumn.FieldName);
                vColumn.VisibleIndex = vInfo.VisibleIndex;
                vColumn.Width = vInfo.Width;
                vColumn.OptionsColumn.AllowEdit = vInfo.Enabled;

                vColumn.OptionsFilter.AllowFilter = vInfo.Filtered;

                // IndexOf returning 0 means the field name starts with "_C", marking a day column;
                // the digits after the prefix are the day of the month.
                if (vColumn.FieldName.IndexOf("_C") == 0)
                {
                    if (vColumn.FieldName == "_C01")
                        vVisibleColumn = vColumn.Width;
                    int vDay = System.Convert.ToInt32(vColumn.FieldName.Substring(2));
                    try
                    {
                        // The DateTime constructor throws for a day the month lacks, so for
                        // February 2023 the columns _C29 to _C31 fall into the catch and are
                        // hidden, while valid days get a label from FormatDayLabel.
                        DateTime vDT = new DateTime(dayStart.Year, dayStart.Month, vDay);
                        vColumn.Caption = FormatDayLabel(Name, vDT);
                        vColumn.Visible = true;
                    }
                    catch
                    {
                        vColumn.Caption = "01";
                        vColumn.Visible = false;
                    }
                }
                else
                {
                    vColumn.Caption = vInfo.DisplayName;
                }

                // Fixed columns stay pinned on the left while the day columns scroll.
                if (vInfo.FixColumn)
                    vColumn.Fixed = FixedStyle.Left;
                else
                    vColumn.Fixed = FixedStyle.None;

                if (vInfo.IsSum)
                    grid.SetSummary(vColumn, vInfo.SumType);

                // Only columns implementing IRequire carry a required flag, and required ones get
                // the Info background as a visual cue.
                IRequire vRequire = vColumn as IRequire;
                if (vRequire != null)
                {
                    vRequire.Require = vInfo.Require;
                    if (vRequire.Require)
                    {
                        vColumn.AppearanceCell.BackColor = SystemColors.Info;
                        vColumn.AppearanceCell.Options.UseBackColor = true;
                    }
                }

                // All day columns shown for this month are set to one width, so any width stored
                // for an individual day is overridden here.
                if (vColumn.FieldName.IndexOf("_C") == 0)
                {
                    if (vColumn.Visible)
                    {
                        int vDay = System.Convert.ToInt32(vColumn.FieldName.Substring(2));
                        try
                        {
                            DateTime vDT = new DateTime(dayStart.Year, dayStart.Month, vDay);
                            vColumn.Width = vVisibleColumn;
                        }
                        catch
                        {
                            vColumn.Width = 29;
                        }
                    }
                }
            }

            // With Japanese as the UI language, the grid switches to a Japanese font.
            if(GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont("MS PGothic");
            }
        }

        void ArrangeColumns()
        {
            // vIndex stays 0 until _C28 is met, so the placement relies on _C28 coming before _C29
            // to _C31 in the Columns collection.
            int vIndex = 0;
            foreach (GridColumn vColumn in grid.ViewGrid.Columns)
            {
                if (vColumn.FieldName.IndexOf("_C") == 0)
                {
                    if (vColumn.Visible)
                    {
                        if (vColumn.FieldName == "_C28")
                        {
                            // Example: _C28 at visible index 10 gives vIndex 12, so _C29, _C30 and
                            // _C31 are placed at 12, 13 and 14; a hidden day is skipped and uses
                            // up no index.
                            vIndex = vColumn.VisibleIndex;
                            vIndex = vIndex + 2;
                        }
                        else if (vColumn.FieldName == "_C29")
                        {
                            vColumn.VisibleIndex = vIndex;
                            vIndex = vIndex + 1;
                        }
                        else if (vColumn.FieldName == "_C30")
                        {
                            vColumn.VisibleIndex = vIndex;
                            vIndex = vIndex + 1;
                        }
                        else if (vColumn.FieldName == "_C31")
                        {
                            vColumn.VisibleIndex = vIndex;
                            vIndex = vIndex + 1;
                        }
                    }
                }
            }
        }

        void HandleRowCellStyle(Object pSender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs pE)
        {
            try
            {
                // Negative row handles belong to non-data rows such as group rows or the auto
                // filter row, which hold no shift key to colour.
                if (pE.RowHandle < 0)
                    return;

                // In a day column the cell value is the key of the shift planned for that day, and
                // it is looked up to find the shift's colour.
                if (pE.Column.FieldName == "_C01"
                    || pE.Column.FieldName == "_C02"
                    || pE.Column.FieldName == "_C03"
                    || pE.Column.FieldName == "_C04"
                    || pE.Column.FieldName == "_C05"
                    || pE.Column.FieldName == "_C06"
                    || pE.Column.FieldName == "_C07"
                    || pE.Column.FieldName == "_C08"
                    || pE.Column.FieldName == "_C09"
                    || pE.Column.FieldName == "_C10"
                    || pE.Column.FieldName == "_C11"
                    || pE.Column.FieldName == "_C12"
                    || pE.Column.FieldName == "_C13"
                    || pE.Column.FieldName == "_C14"
                    || pE.Column.FieldName == "_C15"
                    || pE.Column.FieldName == "_C16"
                    || pE.Column.FieldName == "_C17"
                    || pE.Column.FieldName == "_C18"
                    || pE.Column.FieldName == "_C19"
                    || pE.Column.FieldName == "_C20"
                    || pE.Column.FieldName == "_C21"
                    || pE.Column.FieldName == "_C22"
                    || pE.Column.FieldName == "_C23"
                    || pE.Column.FieldName == "_C24"
                    || pE.Column.FieldName == "_C25"
                    || pE.Column.FieldName == "_C26"
                    || pE.Column.FieldName == "_C27"
                    || pE.Column.FieldName == "_C28"
                    || pE.Column.FieldName == "_C29"
                    || pE.Column.FieldName == "_C30"
                    || pE.Column.FieldName == "_C31")
                {
                    // Rows.Find searches by the shift table's primary key; when no shift matches,
                    // the cell keeps its default look.
                    DataRow vRow = mHr_Shift_Plan_V2.DataSet.Tables[Hr_Shift.__TableName].Rows.Find(grid.ViewGrid.GetRowCellValue(pE.RowHandle, pE.Column.FieldName));
                    if (vRow != null)
                    {
                        // A colour value of "1" is skipped, which leaves the default background.
                        if(vRow[Hr_Shift.__Color].ToString() != "1")
                        {
                            pE.Appearance.BackColor = Functions.String2Color((string)vRow[Hr_Shift.__Color]);
                        }
                    }
                }
                else if (pE.Column.FieldName == "IS_LOCK")
                {
                    // Any IS_LOCK value other than "0" paints the cell red.
                    if (grid.ViewGrid.GetRowCellValue(pE.RowHandle, pE.Column.FieldName).ToString() != "0")
                    {
                        pE.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception vEx)
            {
                // Paint errors are passed to ExceptionManager instead of escaping from the event.
                GARRERIAMain.ExceptionManager.ProcessException(vEx);
            }
        }

        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // Column is null when the header area outside any column is drawn.
                if (e.Column != null)
                {
                    // Columns named in excludedColumns keep the default header drawing.
                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(e.Column.Name, excludedColumns))
                    {
                        // A header whose column name is itself a shift key is drawn bold in that
                        // shift's colour; any other header is treated as a day header.
                        DataRow vRow = mHr_Shift_Plan_V2.DataSet.Tables[Hr_Shift.__TableName].Rows.Find(e.Column.Name);
                        if (vRow != null)
                        {
                            e.Appearance.ForeColor = Functions.String2Color((string)vRow[Hr_Shift.__Color]);
                            e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                        }
                        else
                        {
                            // The day number is read from the caption text before the first space,
                            // so "5 ..." gives 5. A caption without a space, such as the "01"
                            // given to hidden columns, makes Substring throw, and the silent catch
                            // below leaves the header drawn as default.
                            int vIndex = e.Column.Caption.IndexOf(' ');
                            int vDay = System.Convert.ToInt16(e.Column.Caption.Substring(0, vIndex));

                            DateTime vDT = new DateTime(dayStart.Year, dayStart.Month, vDay);

                            // Holidays are checked first, so a holiday falling on a Sunday is
                            // shown red rather than orange.
                            if (mHr_Shift_Plan_V2.IsHoliday(vDT))
                            {
                                e.Appearance.ForeColor = Color.Red;
                                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                            }
                            else if (vDT.DayOfWeek == DayOfWeek.Sunday)   //Chu nhat
                            {
                                e.Appearance.ForeColor = Color.Orange;
                                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}

/*
 * These are event handlers and helpers on the shift plan edit form that work on the DevExpress
 * grid, its DataRows and the plan object mHr_Shift_Plan_V4. One handler writes a single value from
 * a dialog into the current column of every selected row. Other helpers show or hide and reorder
 * grid columns, build two-line day captions, and pick the report period that matches a start and
 * end date. The rest handle a chosen Excel file and copy the form's date fields into the plan,
 * turning grid editing off when the plan is locked.
 */
#region IMPORTS

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Data;

using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareBusiness.Systems;
using GARRERIA.ShareUI.HRM;

#endregion

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V4_Editlist : GARRERIA.Base.Forms.FrmDataEditList
    {

        #region EVENTS

        /// <summary>
        /// Runs only when a data row has focus and that row's COLS0 value is non-empty, and only
        /// for the menu item named EXTRA.TEXTBOX. A read-only column shows a localized error
        /// instead of opening the dialog.
        /// </summary>
        private void BulkEditCell(object sender, EventArgs e)
        {
            try
            {
                int[] lstRows = grid.ViewGrid.GetSelectedRows();
                string lstValues = string.Empty;
                string columnfieldname = grid.CurrentColumnName;
                bool canEdit = grid.ViewGrid.Columns[columnfieldname].OptionsColumn.AllowEdit;
                // A negative focused handle leaves lstValues empty, so the method returns before
                // any dialog opens.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                    lstValues = grid.ViewGrid.GetFocusedRowCellValue(Hr_Shift_PlanFields.COLS0).ToString();
                if (lstValues == String.Empty)
                    return;
                if (((ToolStripMenuItem)sender).Name == EXTRA.TEXTBOX)
                {
                    if (canEdit)
                    {
                        if (lstRows.Length > 0)
                        {
                            var column = grid.ViewGrid.Columns[columnfieldname];
                            FrmAdd_Value_Column frmAdd_Value_Column = new FrmAdd_Value_Column(GARRERIAMain, column);
                            {
                                var withBlock = frmAdd_Value_Column;
                                DialogResult returnResult = withBlock.ShowDialog();
                                if (withBlock.DialogResult == DialogResult.OK)
                                {
                                    // Handles are turned into DataRows before any write so the set
                                    // of rows is fixed first. Negative handles, such as group
                                    // rows, have no DataRow and are skipped.
                                    var arrSelectRows = new ArrayList();
                                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                    {
                                        if (lstRows[i] >= 0)
                                            arrSelectRows.Add(grid.ViewGrid.GetDataRow(lstRows[i]));
                                    }

                                    try
                                    {
                                        // BeginUpdate holds back repainting while each row is
                                        // written. The finally block ensures EndUpdate runs even
                                        // if an assignment throws, for example when the value does
                                        // not fit the column type.
                                        grid.ViewGrid.BeginUpdate();
                                        for (int i = 0; i < arrSelectRows.Count; i++)
                                            ((DataRow)arrSelectRows[i])[columnfieldname] = frmAdd_Value_Column.value;

                                    }
                                    finally
                                    {
                                        grid.ViewGrid.EndUpdate();
                                    }
                                }
                            }
                        }
                    }

                    else
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LangCaption.LANG8, LangNotificationContent.LANG0));
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException exception)
            {
                // Only GARRERIAException is logged here. Any other exception goes up to the caller.
                ExceptionManager.SaveLogError("(HrEmployee_loadEmployee): ", exception);
            }
        }
        /// <summary>
        /// Walks every row of the "Cols Shift" table and uses that row's ID value as the field name
        /// of a grid column to show or hide.
        /// </summary>
        private void ApplyColumnVisibility()
        {
            var dataRows = mHr_Shift_Plan_V4.DataSet.Tables["Cols Shift"].Rows.GetEnumerator();
            {
                while (dataRows.MoveNext())
                {
                    var row = (DataRow)dataRows.Current;
                    // Rows.Find needs the table to have a primary key. It is searched with the ID
                    // of a row taken from the same table.
                    if (mHr_Shift_Plan_V4.DataSet.Tables["Cols Shift"].Rows.Find(row[Lang.ID]) != null)
                        grid.ViewGrid.Columns[row[Lang.ID].ToString()].Visible = true;
                    else
                        grid.ViewGrid.Columns[row[Lang.ID].ToString()].Visible = false;
                }
            }
        }

        /// <summary>
        /// Builds a header of the form "&lt;day of month&gt;\r\n&lt;weekday&gt;". Only when the app
        /// language is not Lang.VIE and equals LANG_CAPTION.SUN is the weekday swapped for
        /// localized text. That text is keyed by the languge argument, not by the app language.
        /// </summary>
        private string FormatDayLabel(string languge, DateTime date)
        {
            // DayOfWeek.ToString gives the English name, which the upper-cased switch labels below
            // match.
            string returnStr = date.DayOfWeek.ToString();
            if (GARRERIAMain.Language != Lang.VIE)
            {
                if (GARRERIAMain.Language == LANG_CAPTION.SUN)
                {
                    switch (returnStr.ToUpper())
                    {
                        case "SATURDAY":
                            returnStr = GARRERIAMain.ResourceManager.GetLocalizedText(languge + LANG_CAPTION.KEY_SEPARATOR + returnStr, "T7");
                            break;
                        case "SUNDAY":
                            returnStr = GARRERIAMain.ResourceManager.GetLocalizedText(languge + LANG_CAPTION.KEY_SEPARATOR + returnStr, LANG_CAPTION.CN);
                            break;
                        case "MONDAY":
                            returnStr = GARRERIAMain.ResourceManager.GetLocalizedText(languge + LANG_CAPTION.KEY_SEPARATOR + returnStr, LANG_CAPTION.HAI);
                            break;
                        case "TUESDAY":
                            returnStr = GARRERIAMain.ResourceManager.GetLocalizedText(languge + LANG_CAPTION.KEY_SEPARATOR + returnStr, LANG_CAPTION.BA);
                            break;
                        case "WEDNESDAY":
                            returnStr = GARRERIAMain.ResourceManager.GetLocalizedText(languge + LANG_CAPTION.KEY_SEPARATOR + returnStr, LANG_CAPTION.TU);
                            break;
                        case "THURSDAY":
                            returnStr = GARRERIAMain.ResourceManager.GetLocalizedText(languge + LANG_CAPTION.KEY_SEPARATOR + returnStr, LANG_CAPTION.NAM);
                            break;
                        case "FRIDAY":
                            returnStr = GARRERIAMain.ResourceManager.GetLocalizedText(languge + LANG_CAPTION.KEY_SEPARATOR + returnStr, LANG_CAPTION.SAU);
                            break;
                    }
                }
            }

            // With no localization, the 7th falling on a Saturday gives "7\r\nSaturday".
            return date.Day.ToString() + "\r\n" + returnStr;
        }

        /// <summary>
        /// Reloads the month periods into comboEmployee and selects the first period whose start
        /// and end both equal the arguments.
        /// </summary>
        private void SelectReportPeriod(DateTime DateStart, DateTime DateEnd)
        {
            ArrayList pList = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            comboEmployee.Set(pList);
            // Index 0 stays selected when no period matches.
            comboEmployee.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < comboEmployee.ComboBox.Properties.Items.Count; i++)
            {
                var item = (ReportPeriod)comboEmployee.ComboBox.Properties.Items[i];
                // DateTime equality also compares the time of day, so both dates must match
                // exactly.
                if (item.DayStart == DateStart)
                    if (item.DayEnd == DateEnd)
                    {
                        comboEmployee.ComboBox.SelectedIndex = i;
                        return;
                    }
            }
        }
        /// <summary>
        /// Handles the open-file dialog's confirm event. When the file is missing it shows an error
        /// and returns without setting e.Cancel.
        /// </summary>
        private void OnFileSelected(object sender, CancelEventArgs e)
        {
            try
            {
                if (!File.Exists(openFileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(CONTROL.CFILENOTEXIST));
                    return;//Đường dẫn file không tồn tại
                }

                mPathFile = openFileDialog.FileName;
                // The extension keeps its dot: "plan.xlsx" gives ".xlsx". A name with no dot makes
                // LastIndexOf return -1, so Substring throws and the catch passes the error to
                // ProcessException.
                int ind = openFileDialog.FileName.LastIndexOf('.');
                fileExtension = openFileDialog.FileName.Substring(ind, openFileDialog.FileName.Length - ind);

                // Lists the workbook's sheets in comboPlan. The selected item index and sheetindex
                // are set to fixed starting values together.
                comboPlan.Set(ImportBase.GetNewSheetExcel(mPathFile));
                comboPlan.ComboBox.ItemIndex = 1;
                sheetindex = 2;
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Copies the form's dayStart, dayEnd and exportFolder fields into the plan object. It then
        /// rebuilds checkListItems from dayStart and refreshes the controls. Failures go to the
        /// background exception handler rather than a dialog.
        /// </summary>
        private void SaveShiftPlan()
        {
            try
            {
                mHr_Shift_Plan_V4.Day_Start = dayStart;
                mHr_Shift_Plan_V4.Day_End = dayEnd;
                mHr_Shift_Plan_V4.Shift_Id = exportFolder;
                checkListItems = BuildMonthDayList(dayStart);
                SetControls();

                // Runs after SetControls, so this editable setting is the one the grid keeps when
                // the method returns.
                if (mHr_Shift_Plan_V4.Is_lock)
                    grid.ViewGrid.OptionsBehavior.Editable = false;
                else
                    grid.ViewGrid.OptionsBehavior.Editable = true;

            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
            }
        }

        /// <summary>
        /// Places each visible column whose field name starts with the LANG_CAPTION.W_W prefix at
        /// an offset from the W1 column. The offset is the number left after the prefix is removed.
        /// For example, with W1 at visible index 3, a column whose suffix is 5 moves to index 8.
        /// </summary>
        private void ReorderDayColumns()
        {
            try
            {
                // Stays 0 when no W1 column exists, so the offsets then count from the first
                // position.
                int visibleindex = 0;
                var dataColumns = grid.ViewGrid.Columns.GetEnumerator();
                {
                    while (dataColumns.MoveNext())
                    {
                        var row = (GridColumn)dataColumns.Current;
                        if (row.FieldName == LANG_CAPTION.W1)
                        {
                            visibleindex = row.VisibleIndex;
                            break;
                        }
                    }
                }
                int i = 0;
                var dataColumns1 = grid.ViewGrid.Columns.GetEnumerator();
                {
                    while (dataColumns1.MoveNext())
                    {
                        var row = (GridColumn)dataColumns1.Current;
                        if (row.FieldName != LANG_CAPTION.W1)
                        {
                            if (row.FieldName.StartsWith(LANG_CAPTION.W_W))
                            {
                                if (row.Visible)
                                {
                                    // A failed parse sets i to 0, which puts that column at W1's
                                    // own index. Replace removes every occurrence of the prefix,
                                    // not only the leading one.
                                    bool suffixParsed = int.TryParse(row.FieldName.Replace(LANG_CAPTION.W_W, "").ToString(), out i);
                                    row.VisibleIndex = visibleindex + i;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure shows the full exception text to the user, and the columns reordered
                // before the failure keep their new positions.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        #endregion
    }
}

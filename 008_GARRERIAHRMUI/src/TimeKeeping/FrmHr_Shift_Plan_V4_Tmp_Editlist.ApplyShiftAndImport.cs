/*
 * Event handlers for a shift-plan editing form that write shift codes into the grid's per-day
 * columns, import a plan from an Excel sheet and lock days against editing. The grid columns named
 * "Day" plus a day of month are the shared target: ApplyShiftToSelectedRows writes into them, and
 * UpdateDayColumnLocks switches their AllowEdit from the plan's lock check over the
 * dayStart–dayEnd range that OnPeriodChanged sets. Import runs in steps: SelectImportFile opens
 * the file dialog and enables the sheet combo and apply button, then LoadSheetColumns or
 * ImportExcelData fill tblExcelColumn, and ImportExcelData hands that table to
 * Import_Hr_Shift_Plan.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.PR;
using GARRERIA.ShareBusiness.Common;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V4_Tmp_Editlist : FrmDataEditList
    {
        /// <summary>
        /// Works in one of two modes: when the list-day checkbox is ticked it writes the chosen
        /// shift code into an explicit list of days, otherwise into every day from the start number
        /// to the end number inclusive.
        /// </summary>
        private void ApplyShiftToSelectedRows(object sender, EventArgs e)
        {
            try
            {
                bool isadd = false;
                // If reading the checkbox throws, isadd stays false and the range mode below is
                // used.
                try
                {
                    isadd = (bool)chkUse_List_Day.CheckBox.Checked;
                }
                catch
                {
                }
                // A null EditValue makes ToString throw here; the outer catch shows that as an
                // error message.
                string strindex = WorkTypeCombo.ComboBox.EditValue.ToString();
                if (isadd)
                {
                    if (ObjectCheckList.PopupEdit.EditValue != null)
                    {
                        string[] strarray = "".Split('|');
                        strarray[0] = "";
                        // The list text is split on ';' and entries that come back empty are
                        // skipped in the loop below, so entries "3" and "5" set Day3 and Day5 on
                        // each selected row.
                        strarray = Functions.ParseStringbySymbol(ObjectCheckList.PopupEdit.EditValue.ToString().Trim(), ";");
                        if (strindex == string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager["WS45"]);
                            return;
                        }
                        // Requires a focused data row; a negative handle shows message WS23 and
                        // nothing is written.
                        if ((grid.ViewGrid.FocusedRowHandle >= 0))
                        {
                            // Selected handles are turned into DataRow objects before any write,
                            // so the loop below addresses the rows themselves rather than view
                            // positions that edits could move.
                            int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                            //Collect the selected rows
                            System.Collections.ArrayList selectedDataRows = new System.Collections.ArrayList();
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                // Negative handles, which are not data rows, are skipped.
                                if (selectedRows[i] >= 0)
                                {
                                    selectedDataRows.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                                }
                            }

                            try
                            {
                                // Begin Update to disable datasource maintenance and events firing
                                grid.ViewGrid.BeginUpdate();
                                for (int j = 0; j < selectedDataRows.Count; j++)
                                {
                                    DataRow dr = (DataRow)selectedDataRows[j];
                                    foreach (string li in strarray)
                                    {
                                        if (!string.IsNullOrEmpty(li))
                                        {
                                            // An entry that does not name an existing column
                                            // throws; the outer catch reports it, and rows already
                                            // written keep their new values.
                                            dr["Day" + li.ToString()] = strindex;
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // End Update *in finally* to assure it gets called even if an exception occurred
                                grid.ViewGrid.EndUpdate();
                            }
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager["WS23"]);
                            return;
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager["WSListDay"]);
                        return;
                    }
                    // List mode ends here, so the range inputs are ignored while the checkbox is
                    // ticked.
                    return;
                }
                if (numStartRow.NumericTextBox.EditValue == null || endDayNumeric.NumericTextBox.EditValue == null)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager["WS34"]);
                    return;
                }
                // Convert.ToInt16 throws on values beyond the short range, which the outer catch
                // reports; smaller values are then checked against 1–31.
                int from = Convert.ToInt16(numStartRow.NumericTextBox.EditValue);
                int to = Convert.ToInt16(endDayNumeric.NumericTextBox.EditValue);
                if (from < 1 || to < 1 || from > 31 || to > 31)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager["WS34"]);
                    return;
                }
                if (strindex == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager["WS45"]);
                    return;
                }
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                    //Collect the selected rows
                    ArrayList selectedDataRows = new ArrayList();
                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                    {
                        if (selectedRows[i] >= 0)
                        {
                            selectedDataRows.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                        }
                    }

                    try
                    {
                        // Begin Update to disable datasource maintenance and events firing
                        grid.ViewGrid.BeginUpdate();
                        for (int j = 0; j < selectedDataRows.Count; j++)
                        {
                            DataRow dr = (DataRow)selectedDataRows[j];
                            // For from = 5 and to = 10 this writes Day5 through Day10, six columns
                            // per row; when from is greater than to nothing is written and no
                            // message appears.
                            for (int i = from; i <= to; i++)
                            {
                                dr["Day" + i.ToString()] = strindex;
                            }
                        }
                    }
                    finally
                    {
                        // End Update *in finally* to assure it gets called even if an exception occurred
                        grid.ViewGrid.EndUpdate();
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager["WS23"]);
                    return;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reads the sheet at the combo's ItemIndex from the file chosen in the dialog and replaces
        /// tblExcelColumn with it, so a later import uses this table unless ImportExcelData reloads
        /// it.
        /// </summary>
        private void LoadSheetColumns(object sender, EventArgs e)
        {
            try
            {
                sheetindex = (sheetCombo.ComboBox.ItemIndex);
                DataTable tblExcelSheetData = ImportBase.GetSheetData2007(openFileDialog.FileName, sheetindex);
                if (tblExcelColumn != null)
                {
                    tblExcelColumn = null;
                }

                tblExcelColumn = tblExcelSheetData;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Saves the current plan only when the user holds edit rights, then takes the new period's
        /// bounds and reloads shift data, plan data and grid layout in that order. The save runs
        /// before the reload so it acts on the data of the period being left.
        /// </summary>
        private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                bool isEdit = false;
                if (mHr_Shift_Plan_V4_Tmp != null)
                {
                    try
                    {
                        // CheckSecurity signals a denied right by throwing, which leaves isEdit
                        // false and skips the save.
                        GARRERIAMain.SecurityManager.CheckSecurity(DataObject.GARRERIAFunction, DataObject.mMIRORIAFunction, DataAction.EditAction, "");
                        isEdit = true;
                    }
                    catch (Exception)
                    {
                        isEdit = false;
                    }
                }

                if (isEdit)
                {
                    mHr_Shift_Plan_V4_Tmp.UpdateData();
                }
                // A missing selection or a failure in the reload steps goes to the exception
                // manager.
                ReportPeriod period = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                dayStart = period.DayStart;
                dayEnd = period.DayEnd;
                LoadShiftData();
                LoadData();
                LayoutGrid();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Walks every date from dayStart to dayEnd and makes column DayN read-only when that date
        /// is locked. For a period from the 26th of one month to the 25th of the next, Day26–Day31
        /// come from the first month and Day1–Day25 from the second; in a period longer than a
        /// month the later date sets the column last.
        /// </summary>
        private void UpdateDayColumnLocks()
        {

            // dt is declared outside the try so the error message can name the date that failed;
            // the first failure stops the loop and the remaining columns keep their previous
            // setting.
            DateTime dt = dayStart;
            try
            {
                for (dt = dayStart; dt <= dayEnd; dt = dt.AddDays(1))
                {
                    // Column DayN is checked against the date of the period whose day of month
                    // is N. For example, Day5 is checked against the 5th.
                    int i = dt.Day;
                    if (mHr_Shift_Plan_V4_Tmp.Check_LockData(dt))
                    {

                        grid.ViewGrid.Columns["Day" + i.ToString()].OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        grid.ViewGrid.Columns["Day" + i.ToString()].OptionsColumn.AllowEdit = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager["WS51"] + dt.ToShortDateString() + ex.ToString());
            }

        }
        /// <summary>
        /// Runs the plan's shift count and then reapplies column visibility; any exception is shown
        /// with its full text.
        /// </summary>
        private void CountShiftClick(object sender, EventArgs e)
        {
            try
            {
                bool isSucess = mHr_Shift_Plan_V4_Tmp.Count_Shift();
                ApplyColumnVisibility();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }

        }
        /// <summary>
        /// The wait dialog is created first and every exit path below hides and disposes it; most
        /// paths also reset the cursor.
        /// </summary>
        private void ImportExcelData(object sender, EventArgs e)
        {
            WaitDialogForm fT = new WaitDialogForm("Please wait a momoment", GARRERIAMain.ResourceManager.GetLocalizedText("FrmPendingTime", "TITLELOAD"), new Size(200, 80));
            try
            {
                // With no file path chosen the import stops with message WS114.
                if (mPathFile.Length == 0)
                {
                    fT.Hide();
                    fT.Dispose();
                    Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager["WS114"]);
                    return;
                }

                if (sheetCombo.ComboBox.ItemIndex >= 0)
                {
                    string strmessance = string.Empty;

                    DataTable tblexcelALLSheetData = new DataTable();
                    // Only a ".xls" extension, compared case-insensitively, re-reads the sheet
                    // here; for other extensions tblExcelColumn keeps what LoadSheetColumns
                    // loaded.
                    if (fileExtension.ToUpper() == ".XLS")
                    {
                        int indexsub = mPathFile.LastIndexOf('\\');
                        // Cuts the file name without folder or extension for the caption: for
                        // "C:\data\plan.xls" indexsub is 7, the length is 16 - 4 - 7 - 1 = 4,
                        // giving "plan".
                        string msgSource = "Import [" + mPathFile.Substring(indexsub + 1, mPathFile.Length - fileExtension.Length - indexsub - 1) + "] to [Shift Plan]";
                        fT.SetCaption(msgSource);

                        sheetindex = sheetCombo.ComboBox.ItemIndex;
                        List<string> message = new List<string>();
                        Hashtable sheetSource = new Hashtable();
                        // The sheet is passed as ItemIndex + 1; strmessance receives any message
                        // the reader returns.
                        tblexcelALLSheetData = ImportBase.ExcelToDataTable(openFileDialog.FileName, sheetCombo.ComboBox.ItemIndex + 1, true, out strmessance, sheetSource, message);

                        if (tblExcelColumn != null)
                        {
                            // The old table's rows are cleared before the reference is replaced
                            // with the new table.
                            tblExcelColumn.Clear();
                        }

                        tblExcelColumn = tblexcelALLSheetData;
                        tblExcelColumn.TableName = tblexcelALLSheetData.TableName;
                    }
                    // A message from the reader is shown, but the import still goes on with
                    // whatever table was read.
                    if (strmessance != string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(strmessance);
                    }
                }

                if (tblExcelColumn != null)
                {
                    if (tblExcelColumn.Rows.Count > 0)
                    {
                        try
                        {
                            fT.SetCaption("Importing Sheet Name: " + tblExcelColumn.TableName);

                            try
                            {
                                // A false result and an exception both show message WS42, the
                                // exception case followed by its details.
                                if (mHr_Shift_Plan_V4_Tmp.Import_Hr_Shift_Plan(tblExcelColumn))
                                {
                                    fT.Hide();
                                    fT.Dispose();
                                    Cursor = Cursors.Default;
                                }
                                else
                                {
                                    fT.Hide();
                                    fT.Dispose();
                                    Cursor = Cursors.Default;
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager["WS42"]);
                                }
                            }
                            catch (Exception ex)
                            {
                                fT.Hide();
                                fT.Dispose();
                                Cursor = Cursors.Default;
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager["WS42"] + Environment.NewLine + ex.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            fT.Hide();
                            fT.Dispose();
                            Cursor = Cursors.Default;
                            GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                        }
                    }
                    else
                    {
                        // An empty table and a missing table both stop with message WS40.
                        fT.Hide();
                        fT.Dispose();
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager["WS40"]);
                    }
                }
                else
                {
                    fT.Hide();
                    fT.Dispose();
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager["WS40"]);
                }
            }
            catch (Exception ex)
            {
                fT.Hide();
                fT.Dispose();
                Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
        /// <summary>
        /// Refuses to start when the plan is locked; otherwise a new dialog lists .xlsx and .xls
        /// files, and ValidateSelectedFile runs on FileOk.
        /// </summary>
        private void SelectImportFile(object sender, EventArgs e)
        {
            try
            {
                if (mHr_Shift_Plan_V4_Tmp.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HR_SHIFT_PLAN", "Closed"));
                    return;
                }

                openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls";
                openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(ValidateSelectedFile);
                openFileDialog.Title = GARRERIAMain.ResourceManager.GetLocalizedText("FrmPendingTime", "CAPTIONOpenFile");

                DialogResult dlg = openFileDialog.ShowDialog();
                // The sheet combo and apply button are enabled whatever the dialog returns,
                // including Cancel.
                sheetCombo.ComboBox.Enabled = true;
                ApplyButton.Enabled = true;

            }

            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// Needs the execute right on the time-work-clock function; a denied right throws and its
        /// text is shown. The lock dialog covers the selected period's start and end dates, and
        /// only an OK result refreshes the grid.
        /// </summary>
        private void LockShiftPlanClick(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction, "");
                ReportPeriod period = (ReportPeriod)periodCombo.ComboBox.SelectedItem;

                FrmPr_Sa_Lock frm = new FrmPr_Sa_Lock(GARRERIAMain, period.DayStart, period.DayEnd, Pr_Sa_Lock_Type.HR_SHIFT_PLAN);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    bool chk = mHr_Shift_Plan_V4_Tmp.Check_LockData(mHr_Shift_Plan_V4_Tmp.Day_Start);
                    // UpdateDayColumnLocks reads dayStart and dayEnd, which OnPeriodChanged sets
                    // from this same combo's selection.
                    UpdateDayColumnLocks();
                }



            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }




        }



    }
}

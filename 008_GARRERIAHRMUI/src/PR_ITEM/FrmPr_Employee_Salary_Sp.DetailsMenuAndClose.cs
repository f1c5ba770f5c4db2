/*
 * Handles the salary form's recalculation menu, its close prompt, layout customization and a
 * change event from a GARRERIANameIDCom control. The details handler stops if the loaded salary
 * data is locked. Otherwise it asks the user, through FrmTypeData, whether to recalculate the date
 * already loaded or a range of dates, and whether to do it for everyone or for the employee in the
 * focused grid row. Single-date runs work on the form's employeeSalary object. Range runs load,
 * calculate and save a separate Pr_Employee_Salary_Sp for each date, using the form's shift, item
 * and organization fields. Progress and timing appear in the shared waitDialog field, which is
 * hidden and disposed when the run ends or fails.
 */
using DevExpress.Utils;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.TimeKeeping;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Employee_Salary_Sp : FrmBaseForm
    {
        #region Event
        /// <summary>
        /// Recalculates salary after the user confirms options in FrmTypeData. The lock check comes
        /// first, so no dialog opens for locked data.
        /// </summary>
        private void mnu_Details_Click(object sender, EventArgs e)
        {
            string l_message = string.Empty;

            string YYYYMM;
            string MM;
            DateTime l_FirstDayMM;
            DateTime l_LastDayMM;
            DateTime l_dt_Begin;
            try
            {
                if (employeeSalary.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIALanguageConstantBase.Is_Lock_Date, LanguageControlConstant.NOT_CALCULATE_BECAUSE_DATA_LOCKED));
                    return;

                }

                YYYYMM = GARRERIAMain.MsgManager.Localize(MessageControlConstant.YYYYMM);
                MM = GARRERIAMain.MsgManager.Localize(MessageControlConstant.MM);

                // The period covers the whole salary month. For a salaryMonth in February 2024,
                // l_FirstDayMM is 1 Feb 2024, and adding one month and then subtracting a day
                // gives 29 Feb 2024.
                l_FirstDayMM = new DateTime(salaryMonth.Year, salaryMonth.Month, 1);
                l_LastDayMM = l_FirstDayMM.AddMonths(1).AddDays(-1);
                // The caption joins, with spaces, the localized YYYYMM label, the month number,
                // the MM label and the year.
                string[] messageStrings = new string[] {YYYYMM,
                                                            " ",
                                                            salaryMonth.Month.ToString (),
                                                            " ",
                                                            MM,
                                                            " ",
                                                            salaryMonth.Year.ToString () };
                // Besides the caption and the month bounds, ReportPeriod also receives the
                // application's start day of the first year and of the current year.
                ReportPeriod l_ReportPeriod = new ReportPeriod(string.Concat(messageStrings), GARRERIAMain.DayStartOfFirstYear, l_FirstDayMM, l_LastDayMM, GARRERIAMain.DayStartOfCurrentYear);
                FrmTypeData l_frm = new FrmTypeData(GARRERIAMain, l_ReportPeriod, salaryMonth);
                // The start time is taken before the dialog opens. In the single-date path the
                // reported elapsed time therefore includes the time spent in FrmTypeData; the
                // range path resets it.
                l_dt_Begin = DateTime.Now;
                if (l_frm.ShowDialog() == DialogResult.OK)
                {
                    // waitDialog is a form field. Clearing it here lets the cleanup after this
                    // block tell whether a dialog was created.
                    waitDialog = null;
                    try
                    {
                        waitDialog = new WaitDialogForm(GARRERIALanguageConstantBase.Wait_Save_Media, GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIALanguageConstantBase.Calculate_Salary, "Calculate salary"), new System.Drawing.Size(300, 50));
                        Boolean HasError;
                        // HasError holds the value returned by Calculate_Salary, and true is
                        // treated as success: it leads to UpdateData and the success message,
                        // while false leads to the lock or failure message.
                        HasError = false;
                        l_message = string.Empty;
                        // Single-date mode recalculates only the date already loaded in
                        // employeeSalary, whose Date_Work appears in the caption.
                        if (!l_frm.IsGetDataByMonth)
                        {
                            if (l_frm.GetAll)
                            {
                                waitDialog.SetCaption(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageControlConstant.CALCULATING_SALARY_FOR_DATE, "Calculating salary for date"), " ", employeeSalary.Date_Work.ToShortDateString()));
                                // The everyone option passes an empty employee ID. Any text put
                                // into l_message is shown, even when the call returns true.
                                HasError = employeeSalary.Calculate_Salary(string.Empty, ref l_message);
                                if (l_message != string.Empty)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(l_message);
                                }

                            }
                            else if (l_frm.GetEmployee)
                            {
                                try
                                {
                                    // The ID comes from the focused grid row. If reading it
                                    // throws, for example on a null cell value, the catch below
                                    // marks the run as failed and the generic failure or lock
                                    // message follows.
                                    string Employee_id = grid.ViewAdv.GetFocusedRowCellValue(Pr_Employee_Salary_Sp.Myflex.Fld.Employee_ID).ToString();
                                    HasError = employeeSalary.Calculate_Salary(Employee_id, ref l_message);
                                    if (l_message != string.Empty)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(l_message);
                                    }
                                }
                                catch
                                {
                                    HasError = false;
                                }

                            }

                            // Only a true result is persisted with UpdateData before the timing
                            // message is shown.
                            if (HasError)
                            {
                                waitDialog.SetCaption(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageControlConstant.SAVING_DATA, "Saving data"));
                                employeeSalary.UpdateData();
                                waitDialog.Hide();
                                this.Cursor = Cursors.Default;
                                // Elapsed time uses the TimeSpan components, so a run of 1 hour 5
                                // minutes 3 seconds reads "1 h:5 m:3 Sec"; whole days are not
                                // shown.
                                TimeSpan elapsed = DateTime.Now.Subtract(l_dt_Begin);
                                string[] messageStrings1 = new string[] {
                                                                                GARRERIAMain.ResourceManager.GetLocalizedText(LanguageControlConstant.CALCULATE_DATA_SUCCESS, "Calculate data success"),
                                                                                " ",
                                                                                elapsed.Hours.ToString(),
                                                                                " h:",
                                                                                elapsed.Minutes.ToString(),
                                                                                " m:",
                                                                                elapsed.Seconds.ToString(),
                                                                                " Sec"
                                                                            };
                                GARRERIAMessageBox.ShowInfoMessage(string.Concat(messageStrings1));
                            }
                            else
                            {
                                waitDialog.Hide();
                                this.Cursor = Cursors.Default;
                                // The lock flag is checked again here to choose between the lock
                                // message and the generic failure message.
                                if (employeeSalary.Is_lock)
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIALanguageConstantBase.Is_Lock_Date, "Data is locked, calculation failed"));
                                }
                                else
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageControlConstant.CALCULATE_DATA_FAILED, "Calculate data failed"));
                                }

                            }
                        }

                        else
                        {
                            // Range mode processes every date between the dialog's Start_day and
                            // End_day with its own loaded object.
                            try
                            {
                                l_dt_Begin = DateTime.Now;
                                this.Cursor = Cursors.WaitCursor;
                                // The loop runs from Start_day through End_day inclusive. A range
                                // from the 1st to the 3rd gives i_Total.Days of 2 and three passes
                                // (i = 0, 1, 2). If End_day is before Start_day, Days is negative,
                                // no date is processed, and the success message still follows.
                                TimeSpan i_Total = l_frm.End_day.Subtract(l_frm.Start_day);
                                TimeSpan i_Total_Employee = default(TimeSpan);
                                l_dt_Begin = DateTime.Now;

                                DateTime i_DateWork = DateTime.Today;

                                // One instance is reused for every date. Its filters are
                                // reassigned and LoadData is called on each pass, so each date is
                                // reloaded before it is calculated.
                                Pr_Employee_Salary_Sp l_objTemp = new Pr_Employee_Salary_Sp(GARRERIAMain, true);

                                // Read once, and only for single-employee runs. An exception other than
                                // GARRERIAException here skips the inner handler and reaches the
                                // outer catch.
                                String l_Employee_ID = l_frm.GetEmployee ? grid.ViewAdv.GetFocusedRowCellValue(Pr_Employee_Salary_Sp.Myflex.Fld.Employee_ID).ToString() : string.Empty;
                                for (int i = 0; i <= i_Total.Days; i += 1)
                                {
                                    i_DateWork = l_frm.Start_day.AddDays(i);
                                    // The caption shows the running time since the range run
                                    // began, as hours:minutes:seconds.
                                    i_Total_Employee = DateTime.Now.Subtract(l_dt_Begin);
                                    waitDialog.SetCaption(string.Concat(new string[] { GARRERIAMain.ResourceManager.GetLocalizedText(LanguageControlConstant.CALCULATING_SALARY_FOR_DATE, "Calculating salary for date"), " ", i_DateWork.ToShortDateString(), " ", i_Total_Employee.Hours.ToString(), ":", i_Total_Employee.Minutes.ToString(), ":", i_Total_Employee.Seconds.ToString(), " Sec" }));

                                    l_objTemp.Date_Work = i_DateWork;
                                    // Shift, item and organization come from the form's shiftId,
                                    // itemId and organizationId fields.
                                    l_objTemp.Shift_ID = shiftId;
                                    l_objTemp.Item_ID = itemId;
                                    l_objTemp.Pr_Organization_ID = organizationId;
                                    l_objTemp.LoadData();
                                    // The message is cleared for each date, so each date's errors
                                    // are shown on their own. A failure on one date does not stop
                                    // the remaining dates.
                                    l_message = string.Empty;
                                    if (l_frm.GetAll)
                                    {
                                        // A date is saved only when its calculation returns true.
                                        if (l_objTemp.Calculate_Salary(string.Empty, ref l_message))
                                        {
                                            l_objTemp.UpdateData();
                                        }
                                        if (l_message != string.Empty)
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(l_message);
                                        }
                                    }

                                    else if (l_frm.GetEmployee)
                                    {
                                        HasError = l_objTemp.Calculate_Salary(l_Employee_ID, ref l_message);
                                        if (l_message != string.Empty)
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(l_message);
                                        }
                                        if (HasError)
                                        {
                                            l_objTemp.UpdateData();
                                        }
                                    }

                                }
                                this.Cursor = Cursors.Default;
                                // Reaching this line marks the whole range as successful, whatever
                                // individual dates returned; per-date failures show only through
                                // their messages.
                                HasError = true;
                            }
                            catch (GARRERIAException ex)
                            {
                                // A GARRERIAException from any date ends the loop at that date.
                                // Dates processed earlier are not revisited.
                                this.Cursor = Cursors.Default;
                                HasError = false;
                                GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageControlConstant.CALCULATE_DATA_FAILED, "Calculate data failed"), " : ", ex.ToString()));
                            }

                            if (HasError)
                            {
                                TimeSpan elapsed = DateTime.Now.Subtract(l_dt_Begin);
                                waitDialog.Hide();
                                // The success text appends the range as dd-MM-yyyy, for example
                                // "01-03-2024 - 03-03-2024", followed by the elapsed time.
                                string[] messageStrings2 = new string[] {
                                                                                    GARRERIAMain.ResourceManager.GetLocalizedText(LanguageControlConstant.CALCULATE_DATA_SUCCESS, "Calculate data success"),
                                                                                    l_frm.Start_day.ToString("dd-MM-yyyy"),
                                                                                    " - ",
                                                                                    l_frm.End_day.ToString("dd-MM-yyyy"),
                                                                                    " : ",
                                                                                    elapsed.Hours.ToString(),
                                                                                    " h:",
                                                                                    elapsed.Minutes.ToString(),
                                                                                    " m:",
                                                                                    elapsed.Seconds.ToString(),
                                                                                    " Sec"
                                                                                };
                                GARRERIAMessageBox.ShowInfoMessage(string.Concat(messageStrings2));
                            }
                            else
                            {
                                waitDialog.Hide();
                                // This lock check reads the form's employeeSalary, not the
                                // per-date object used in the loop.
                                if (employeeSalary.Is_lock)
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMessageConstantBase.Is_Lock_Date));
                                }
                                else
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(LanguageControlConstant.CALCULATE_DATA_FAILED));
                                }
                            }
                            this.Cursor = Cursors.Default;
                        }

                    }
                    catch (GARRERIAException fex)
                    {
                        // For a GARRERIAException from either mode, the wait dialog is hidden and
                        // disposed, any pending calculation message is shown, and the exception is
                        // passed to the exception manager.
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        if (l_message != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(l_message);
                        }
                        GARRERIAMain.ExceptionManager.ProcessException(fex);
                    }
                }
                // Runs both after the OK branch and when FrmTypeData was dismissed another way,
                // releasing any wait dialog still held in the field.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }

            }
            catch (Exception ex)
            {
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }
                // Exceptions other than GARRERIAException end up here after the wait dialog is
                // hidden.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

        }

        /// <summary>
        /// Opens layout customization for this form, anchored at point (10, 10).
        /// </summary>
        private void FrmPr_Employee_Salary_Advances_CustomizeMenuItem_Click(object sender, EventArgs e)
        {
            FormCustomization(new Point(10, 10), GARRERIAMain);
        }

        /// <summary>
        /// Locked data closes with no save prompt. Otherwise, when employeeSalary reports changes,
        /// Yes saves and closes, No closes without saving, and Cancel leaves the form open.
        /// </summary>
        private void CloseForm()
        {
            if (employeeSalary.Is_lock)
            {
                this.Close();
            }
            else if (employeeSalary.HasChanged())
            {
                DialogResult v_DialogResult;
                v_DialogResult = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.MsgManager.Localize(MessageControlConstant.ASK_SAVE_DATA));
                if (v_DialogResult == DialogResult.Yes)
                {
                    // The form closes after saving, whatever value SaveData returns.
                    bool rsSave = SaveData();
                    this.Close();
                }
                else if (v_DialogResult == DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Runs the close and save prompt from the FormClosed event.
        /// </summary>
        private void FrmPr_Employee_Salary_Advances_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// Handles a change from the GARRERIANameIDCom control passed as sender. ProcessMa is
        /// called first, and the rest runs only when the control then reports IsChanged.
        /// </summary>
        private void VisitParkEquipment_cmd_Save_Click(object sender, EventArgs e)
        {

            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // EndCurrentEdit pushes pending edits on employeeSalary's bound table into its
                    // DataSet before any reload.
                    this.BindingContext[employeeSalary.DataSet, employeeSalary.TableName].EndCurrentEdit();
                    // The name is uppercased before it is compared with
                    // MethodConstantBase.GRIDEX_PANG. Only that control changes the item filter:
                    // Item_ID is taken from employeeCombo's ID editor and the business data is
                    // reloaded.
                    if (((GARRERIANameIDCom)sender).Name.ToUpper().Equals(MethodConstantBase.GRIDEX_PANG))
                    {
                        employeeSalary.Item_ID = employeeCombo.txtID.EditValue.ToString();
                        LoadBusinessData();
                    }
                }
            }
            catch (Exception exx)
            {
                // Any exception, including a failed cast of sender or a null EditValue, is routed
                // to the exception manager instead of escaping the event.
                GARRERIAMain.ExceptionManager.ProcessException(exx);
            }
        }
        #endregion Event
    }
}

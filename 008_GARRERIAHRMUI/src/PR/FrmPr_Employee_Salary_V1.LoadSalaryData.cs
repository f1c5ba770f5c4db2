/*
 * Recalculates the salary grid from stored column formulas and keeps the toolbar in step with the
 * salary lock. LoadSalaryData shows a wait dialog and stops early if a recalculation is asked for
 * while salaries are locked. Otherwise it copies each configured formula into its grid column and
 * the business object, then either reports bad formulas or has the business object update all
 * columns. RefreshToolState uses the same lock check to turn the edit, save and import actions off
 * or on. It also swaps the lock button's image and tooltip and writes the period text to the info
 * box and the status bar.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraSplashScreen;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using Resources;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_V1 : FrmDataEditList
    {
        private void LoadSalaryData(bool hasRecalculate, bool readonlyRecalculate, string definationSalaryIO = "", string definationSalary = "")
        {
            try
            {
                // An earlier dialog is hidden before the field is replaced, so two dialogs are not
                // left on screen.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                }
                waitDialog = new WaitDialogForm(StringTable.Get(60086), base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(197927), StringTable.Get(204153)), new Size(400, 70));
                // Returning here still runs the finally block, so the dialog just created is
                // hidden and disposed.
                if (hasRecalculate && salaryBusiness.CheckLockSalaly())
                {
                    return;
                }
                string errorMessage = string.Empty;
                // Formulas are synced from the config table only when neither definition is passed
                // in; when a salary definition is given, the imported-value update below is used
                // instead.
                if (definationSalaryIO == string.Empty && definationSalary == string.Empty)
                {
                    DataRow columnConfigRow = null;
                    foreach (GridColumn column in grid.ViewGrid.Columns)
                    {
                        column.OptionsColumn.AllowSort = DefaultBoolean.True;
                        // Worked through, this skips any name ending in "_Display" and any name
                        // not starting with "Col_"; for example "Col_Basic" is processed, while
                        // "Col_Basic_Display" and "Name" are skipped.
                        if ((!column.Name.StartsWith("Col_Ex_") || column.Name.EndsWith("_Display")) && !column.Name.StartsWith("Col_") || column.Name.EndsWith("_Display"))
                        {
                            continue;
                        }
                        // Looks up the row by a three-part key: the form name in upper case, a
                        // fixed key string, and the column name.
                        columnConfigRow = salaryBusiness.mPr_Employee_Salary_Config_V1.DataTable.Rows.Find(new object[3]
                        {
                     base.Name.ToUpper(),
                     StringTable.Get(24628),
                     column.Name
                        });
                        // A column keeps its current expression when it has no config row, its
                        // formula is empty, or Check_Column_IsImport reports it as imported.
                        if (columnConfigRow == null || columnConfigRow["FORMULA"].ToString() == string.Empty || salaryBusiness.Check_Column_IsImport(column.Name))
                        {
                            continue;
                        }
                        try
                        {
                            definationSalaryIO = columnConfigRow["FORMULA"].ToString();
                            // The column expression and the business object are touched only when
                            // the stored formula differs from the current one.
                            if (definationSalaryIO != column.UnboundExpression)
                            {
                                column.UnboundExpression = definationSalaryIO;
                                salaryBusiness.SetExpression(definationSalaryIO, column.Name);
                            }
                        }
                        catch (Exception)
                        {
                            // Failures are collected so that every bad column is reported in one
                            // message instead of stopping the loop.
                            errorMessage = string.Concat(errorMessage, StringTable.Get(383734), column.Name, StringTable.Get(383783), columnConfigRow["FORMULA"].ToString(), StringTable.Get(383824));
                            // Clearing the stored formula and committing the row edit keeps the
                            // next load from retrying the formula that failed.
                            columnConfigRow["FORMULA"] = string.Empty;
                            columnConfigRow.EndEdit();
                            column.UnboundExpression = StringTable.Get(33837);
                        }
                    }
                }
                if (definationSalary != string.Empty)
                {
                    UpdateImportedValue(definationSalary, definationSalaryIO);
                }
                // Columns are recalculated only when every formula was accepted; otherwise only
                // the error list is shown.
                if (errorMessage != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(errorMessage);
                }
                else
                {
                    salaryBusiness.UpdateAllColumn(readonlyRecalculate);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // Runs on success, on failure and on the early lock return alike.
                waitDialog.Hide();
                waitDialog.Dispose();
            }
        }

        private void RefreshToolState()
        {
            string oldMessage = Functions.GetTextFormSalary(base.GARRERIAMain, Text, keyFilter, endDate, startDate);
            // The lock text pairs the end date and the start date, both formatted with the same
            // pattern string.
            string resultLock = string.Concat(StringTable.Get(426318), endDate.ToString(StringTable.Get(26117)), StringTable.Get(426325), startDate.ToString(StringTable.Get(26117)));
            // The same lock check that blocks recalculation decides whether the editing actions
            // are available.
            if (salaryBusiness.CheckLockSalaly())
            {
                // When locked, the same suffix is appended to both the status text and the info
                // text.
                oldMessage = oldMessage + StringTable.Get(426336);
                resultLock = resultLock + StringTable.Get(426336);
                actionButton1.Enabled = false;
                actionButton3.Enabled = false;
                actionButton2.Enabled = false;
                actionButton42.Enabled = false;
                actionButton5.Enabled = false;
                actionButton4.Enabled = false;
                base.ToolBar.SaveEnable = false;
                base.ToolBar.ImportExcelEnable = false;
                actionButton22.Image = ImageResources.security_locked_24;
                actionButton22.ToolTip = StringTable.Get(426422);
            }
            else
            {
                actionButton1.Enabled = true;
                actionButton3.Enabled = true;
                actionButton2.Enabled = true;
                actionButton42.Enabled = true;
                actionButton5.Enabled = true;
                actionButton4.Enabled = true;
                base.ToolBar.SaveEnable = true;
                base.ToolBar.ImportExcelEnable = true;
                actionButton22.Image = ImageResources.security_unlocked_24;
                actionButton22.ToolTip = StringTable.Get(426647);
            }
            // The info box gets the date-range text, while the status bar gets the form's salary
            // text.
            infoTextBox.EditValue = resultLock;
            SetStatusMessage(oldMessage, BorderStyles.NoBorder);
        }

        private void HandleGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
        }
    }
}

/*
 * Extends a list-editing form for yearly sabbatical timesheets with grid cell coloring, a
 * two-entry period picker and a config dialog launcher. LoadPeriodItems fills the period combo and
 * selects the entry starting in the current year. PeriodComboChanged copies that selection's
 * DayStart and DayEnd into the form's startDate and endDate, the business object's date fields
 * and, when present, its SQL parameters. ConfigButtonClick shows the config editor and then
 * reloads config and column styles.
 */
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Timesheet_Year_Sabbatical_V1 : FrmDataEditList
    {
        private void ApplyCellColors(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are not data rows, such as group rows, so only data-row cells
                // are styled.
                if (e.RowHandle >= 0)
                {
                    // This branch matches on the column's Name, while the next one matches on
                    // FieldName.
                    if (e.Column.Name == "cOvetTime1Balance" || e.Column.Name == "cOvetTime2Balance")
                    {
                        object cellValue = grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName);
                        // A DBNull cell counts as 0, so an empty balance shows the zero color
                        // rather than none.
                        decimal balance = cellValue is DBNull ? 0m : Convert.ToDecimal(cellValue);
                        if (balance == 0)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.YellowGreen;
                        }
                        else if (balance < 0)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                        }
                    }
                    else if (e.Column.FieldName.StartsWith("cOverTimeTypePaymentBalance") || e.Column.FieldName.StartsWith("cLeaveTypeBalance") || e.Column.FieldName == "cOverTimeInLawBalance" || e.Column.FieldName == "cOverTimeInMonthBalance")
                    {
                        if ((e.CellValue is DBNull ? 0m : Convert.ToDecimal(e.CellValue)) == 0)
                        {
                            // Setting the text color equal to the background hides zero values
                            // without changing the cell's data.
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }

                    else if (e.Column.Name == "cTempCtstatus")
                    {
                        // Any status different from the default employee status returned for
                        // GARRERIAMain turns the cell red.
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString() != Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors raised while styling are passed to the exception manager instead of
                // leaving this handler.
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        private void LoadPeriodItems(DateTime pFrom_Date, DateTime pTo_Date)
        {
            // This value is passed as the month of new DateTime(year, month, 31), so it must name
            // a month with 31 days, or the constructor throws ArgumentOutOfRangeException.
            int day_of_beginning = Convert.ToInt16(GARRERIAMain.SystemVars["Oper_Day_Of_Beginning"].ToString());
            ArrayList periods = new ArrayList();
            ReportPeriod period;
            // Both language branches build the same two periods from the same localized label.
            if (Language.VN == GARRERIAMain.Language)
            {
                string mNay = GARRERIAMain.MsgManager.Localize("FrmDm_Timesheet_Year_Sabbatical_V1.Dm_Timesheet_Year_Sabbatical");
                // With DayStartOfCurrentYear in year Y, this entry is labelled Y-1, and its dates
                // come from day 31 of the configured month in Y-1, the same day in Y plus 6 days,
                // and the current year start moved back 2 years.
                period = new ReportPeriod(mNay + @" " + GARRERIAMain.DayStartOfCurrentYear.AddYears(-1).Year.ToString(), GARRERIAMain.DayStartOfFirstYear, new DateTime(GARRERIAMain.DayStartOfCurrentYear.Year, day_of_beginning, 31).AddYears(-1), new DateTime(GARRERIAMain.DayStartOfCurrentYear.Year, day_of_beginning, 31).AddDays(6),
                    GARRERIAMain.DayStartOfCurrentYear.AddYears(-2));
                periods.Add(period);
                // The label year is the year of the day before DayStartOfCurrentYear plus one
                // year, which is Y when the current year starts on January 1.
                period = new ReportPeriod(mNay + @" " + GARRERIAMain.DayStartOfCurrentYear.AddYears(1).AddDays(-1).Year.ToString(), GARRERIAMain.DayStartOfFirstYear, new DateTime(GARRERIAMain.DayStartOfCurrentYear.Year, day_of_beginning, 31), new DateTime(GARRERIAMain.DayStartOfCurrentYear.Year, day_of_beginning, 31).AddYears(1).AddDays(-6), GARRERIAMain.DayStartOfCurrentYear);
                periods.Add(period);
            }
            else
            {
                string mNay = GARRERIAMain.MsgManager.Localize("FrmDm_Timesheet_Year_Sabbatical_V1.Dm_Timesheet_Year_Sabbatical");
                period = new ReportPeriod(mNay + @" " + GARRERIAMain.DayStartOfCurrentYear.AddYears(-1).Year.ToString(), GARRERIAMain.DayStartOfFirstYear, new DateTime(GARRERIAMain.DayStartOfCurrentYear.Year, day_of_beginning, 31).AddYears(-1), new DateTime(GARRERIAMain.DayStartOfCurrentYear.Year, day_of_beginning, 31).AddDays(6),
                    GARRERIAMain.DayStartOfCurrentYear.AddYears(-2));
                periods.Add(period);
                period = new ReportPeriod(mNay + @" " + GARRERIAMain.DayStartOfCurrentYear.AddYears(1).AddDays(-1).Year.ToString(), GARRERIAMain.DayStartOfFirstYear, new DateTime(GARRERIAMain.DayStartOfCurrentYear.Year, day_of_beginning, 31), new DateTime(GARRERIAMain.DayStartOfCurrentYear.Year, day_of_beginning, 31).AddYears(1).AddDays(-6), GARRERIAMain.DayStartOfCurrentYear);
                periods.Add(period);
            }
            periodCombo.Set(periods);
            // Index 1 is the fallback, kept when no entry's DayStart falls in the current year.
            periodCombo.ComboBox.SelectedIndex = 1;
            for (int i = 0; i < periodCombo.ComboBox.Properties.Items.Count; i++)
            {
                // The loop picks the first entry whose DayStart year matches the current year.
                if ((periodCombo.ComboBox.Properties.Items[i] as ReportPeriod).DayStart.Year == GARRERIAMain.DayStartOfCurrentYear.Year)
                {
                    periodCombo.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        private void PeriodComboChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (periodCombo != null)
                {
                    if (periodCombo.ComboBox.SelectedIndex >= 0)
                    {
                        // The selected item is cast straight to ReportPeriod, so every combo entry
                        // must be one, which LoadPeriodItems ensures.
                        ReportPeriod day = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                        startDate = day.DayStart;
                        endDate = day.DayEnd;
                        // The business object stores the period dates itself, and they are also
                        // written into its SQL parameters below.
                        sabbaticalBusiness.mDay_Start = day.DayStart;
                        sabbaticalBusiness.mDay_End = day.DayEnd;
                        if (sabbaticalBusiness.ParaSQL != null)
                        {
                            // Dates are stored as quoted yyyyMMdd text, with the quotes included
                            // in the parameter value.
                            sabbaticalBusiness.ParaSQL["@Start_Date"] = "'" + startDate.ToString("yyyyMMdd") + "'";
                            sabbaticalBusiness.ParaSQL["@End_Date"] = "'" + endDate.ToString("yyyyMMdd") + "'";
                        }
                    }
                }
            }
            catch (GARRERIAException garreria_exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreria_exc);
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        private void ConfigButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The business object's UpdateData runs on the config before the dialog opens.
                sabbaticalBusiness.mForm_Config.UpdateData();
                DialogResult result = new FrmDm_Timesheet_Year_Sabbatical_Config_EditList(GARRERIAMain, Name.ToUpper()).ShowDialog();
                // The config is reloaded and the column styles reapplied after the dialog closes,
                // whatever its result, so the grid reflects any changes made in the dialog.
                sabbaticalBusiness.mForm_Config.LoadData();
                ApplyColumnStyles();
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
    }
}

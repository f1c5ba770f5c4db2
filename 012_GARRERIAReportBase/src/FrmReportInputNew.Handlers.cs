using System;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// The handlers FrmReportInputNew.Designer.cs wires to the period, the list buttons and the
    /// command buttons.
    /// </summary>
    public partial class FrmReportInputNew
    {
        /// <summary>
        /// When no stored period was restored, the dates start from the first period of the list.
        /// </summary>
        private void InitControls()
        {
            if (dateFrom.DateTime.EditValue == null && periodCombo.ComboBox.Properties.Items.Count > 1)
                periodCombo.ComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// A period chosen from the list fills the two dates; the first entry is the user's own
        /// dates and leaves them as they are.
        /// </summary>
        private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            if (periodCombo.ComboBox.SelectedIndex <= 0)
                return;
            ReportPeriod period = periodCombo.ComboBox.SelectedItem as ReportPeriod;
            if (period == null)
                return;
            dateFrom.DateTime.EditValue = period.DayStart;
            datePeriodFrom.DateTime.EditValue = period.DayEnd;
        }

        /// <summary>
        /// Dates typed by hand that no longer match the chosen period switch the list to the
        /// user's own dates.
        /// </summary>
        private void OnDateLeave(object sender, EventArgs e)
        {
            ReportPeriod period = periodCombo.ComboBox.SelectedItem as ReportPeriod;
            if (period == null || periodCombo.ComboBox.SelectedIndex <= 0)
                return;
            if (period.DayStart != Convert.ToDateTime(dateFrom.DateTime.EditValue) || period.DayEnd != Convert.ToDateTime(datePeriodFrom.DateTime.EditValue))
                periodCombo.ComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The period the report runs for: the chosen one, or the two dates.
        /// </summary>
        private ReportPeriod GetReportPeriod()
        {
            ReportPeriod period = periodCombo.ComboBox.SelectedItem as ReportPeriod;
            if (period != null && periodCombo.ComboBox.SelectedIndex > 0)
                return period;
            return new ReportPeriod(string.Empty, Convert.ToDateTime(dateFrom.DateTime.EditValue), Convert.ToDateTime(datePeriodFrom.DateTime.EditValue));
        }

        private void OnSelectAllButtonClick(object sender, EventArgs e)
        {
            try
            {
                TransferRows(true);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnClearButtonClick(object sender, EventArgs e)
        {
            try
            {
                RemoveReportRows(true);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the formulas of the report.
        /// </summary>
        private void OnFormulaClick(object sender, EventArgs e)
        {
            try
            {
                FrmFormula frm = new FrmFormula(GARRERIAMain, string.Empty, reportId);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs the report with the input and closes the form.
        /// </summary>
        private void OnOpenClick(object sender, EventArgs e)
        {
            if (RunReport())
                Close();
        }

        /// <summary>
        /// Runs the report with the input and keeps the form open for another run.
        /// </summary>
        private void OnRefreshClick(object sender, EventArgs e)
        {
            RunReport();
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hands the period and the filters to the report, keeps the chosen values for the next
        /// time and runs it. Returns false when it failed.
        /// </summary>
        private bool RunReport()
        {
            try
            {
                if (currentReport != null)
                {
                    currentReport.ReportPeriod = GetReportPeriod();
                    Set();
                    UpdateReportPara();
                    reportManager.RunWithoutPrompt();
                }
                else if (transactionOutput != null)
                {
                    transactionOutput.ReportPeriod = GetReportPeriod();
                    UpdateReportPara();
                    transactionOutput.RunReport();
                }
                return true;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                return false;
            }
        }
    }
}

/*
 * The code narrows the time-work grid by a chosen filter type, opens a check-in/out dialog for a
 * selected row, sets up the period combo and date pickers from two dates, and saves or discards
 * pending changes before reloading. ApplyGridFilter takes any existing filter on the parent or row
 * id column as its base and adds a condition for the selected type. It then sets the result as the
 * grid's whole active filter. ApplyReportPeriod selects the first period that contains the start
 * date. SaveAndRefresh copies the pickers, employee and filter text into fields and then calls
 * LoadData.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;

using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;

using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {

        /// <summary>
        /// Builds one combined filter expression and swaps it in for the grid's column filters, so
        /// the filter type works on top of whatever id filter is already set.
        /// </summary>
        private void ApplyGridFilter()
        {
            // With no filter type selected, the grid keeps its current filter.
            if (filterCombo.ComboBox.EditValue == null || filterCombo.ComboBox.EditValue.ToString() == string.Empty)
            {
                return;
            }

            string trFilterType = filterCombo.ComboBox.EditValue.ToString();
            string trFilterString = string.Empty;
            // Only one base is used, and the parent id column's filter comes before the row id
            // column's.
            if (grid.ViewGrid.Columns[ParentRelGridIdField].FilterInfo.FilterString != string.Empty)
            {
                trFilterString = grid.ViewGrid.Columns[ParentRelGridIdField].FilterInfo.FilterString;
            }
            else if (grid.ViewGrid.Columns[RelGridIdField].FilterInfo.FilterString != string.Empty)
            {
                trFilterString = grid.ViewGrid.Columns[RelGridIdField].FilterInfo.FilterString;
            }
            else
            {
                // With no id filter, the first tree node gets focus and a fixed expression from
                // the string table becomes the base.
                if (treeList.Nodes.Count > 0)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }
                trFilterString = StringTable.Get(376177);
            }

            string[] tbField;
            // Each branch compares the selected value to a localized string. Some branches add a
            // single fragment. Others interleave fragments with the values from GetIs_Forget and
            // GetIs_Unknow.
            if (trFilterType == StringTable.Get(702014))
            {
                trFilterString = trFilterString + StringTable.Get(713894);
            }
            else if (trFilterType == StringTable.Get(702269))
            {
                // string.Concat joins the array in element order, so the fragments and values must
                // stay in this order to form a valid expression.
                tbField = new string[]
                {
                    trFilterString,
                    StringTable.Get(713977), timeWorkBusiness.GetIs_Forget(),
                    StringTable.Get(704744), timeWorkBusiness.GetIs_Forget(),
                    StringTable.Get(6511)
                };
                trFilterString = string.Concat(tbField);
            }
            else if (trFilterType == StringTable.Get(702432))
            {
                tbField = new string[]
                {
                    trFilterString,
                    StringTable.Get(714030), timeWorkBusiness.GetIs_Unknow(),
                    StringTable.Get(704842), timeWorkBusiness.GetIs_Forget(),
                    StringTable.Get(704899), timeWorkBusiness.GetIs_Unknow(),
                    StringTable.Get(704958), timeWorkBusiness.GetIs_Forget(),
                    StringTable.Get(125083)
                };
                trFilterString = string.Concat(tbField);
            }
            else if (trFilterType == StringTable.Get(712473))
            {
                tbField = new string[]
                {
                    trFilterString,
                    StringTable.Get(714418), timeWorkBusiness.GetIs_Unknow(),
                    StringTable.Get(710164), timeWorkBusiness.GetIs_Forget(),
                    StringTable.Get(704744), timeWorkBusiness.GetIs_Unknow(),
                    StringTable.Get(710164), timeWorkBusiness.GetIs_Forget(),
                    StringTable.Get(125083)
                };
                trFilterString = string.Concat(tbField);
            }
            else if (trFilterType == StringTable.Get(709458))
            {
                tbField = new string[]
                {
                    trFilterString,
                    StringTable.Get(713977), timeWorkBusiness.GetIs_Unknow(),
                    StringTable.Get(710164), timeWorkBusiness.GetIs_Forget(),
                    StringTable.Get(704744), timeWorkBusiness.GetIs_Unknow(),
                    StringTable.Get(710164), timeWorkBusiness.GetIs_Forget(),
                    StringTable.Get(6511)
                };
                trFilterString = string.Concat(tbField);
            }
            else if (trFilterType == StringTable.Get(709982))
            {
                trFilterString = trFilterString + StringTable.Get(714262);
            }
            else if (trFilterType == StringTable.Get(702601))
            {
                trFilterString = trFilterString + StringTable.Get(714085);
            }
            else if (trFilterType == StringTable.Get(665491))
            {
                trFilterString = trFilterString + StringTable.Get(726305);
            }
            else if (trFilterType == StringTable.Get(726274))
            {
                // DATETIME_MIN is formatted into the fragment's placeholder, so rows are compared
                // against that value.
                trFilterString = trFilterString + string.Format(StringTable.Get(726348), GARRERIA.Base.Systems.GARRERIAMain.DATETIME_MIN);
            }
            else if (trFilterType != StringTable.Get(134562))
            {
                return;
            }

            // The base already holds the old column filter text, so the column filters are cleared
            // and the combined string is set as the whole active filter. Totals are then
            // recomputed for the rows left visible.
            grid.ViewGrid.ClearColumnsFilter();
            grid.ViewGrid.ActiveFilterString = trFilterString;
            grid.ViewGrid.UpdateSummary();
        }

        #region Event

        /// <summary>
        /// Reads the employee id, name and three dates from the selected row. A value that isn't a
        /// date makes Convert.ToDateTime throw, which the handlers below catch.
        /// </summary>
        private void ShowCheckInOutDetail(Object sender, SelectRowEventArgs e)
        {
            try
            {
                DataRow trRow = e.rowvalue;
                string trIDValue = trRow[TimeCheckInOut.COLNAME_EMPLOYEEID].ToString();
                string trEmployeeName = trRow[TimeCheckInOut.COLNAME_NAME].ToString();
                DateTime trFromDate = Convert.ToDateTime(trRow[TimeCheckInOut.COLNAME_FROMDATE]);
                DateTime trToDate = Convert.ToDateTime(trRow[TimeCheckInOut.COLNAME_TODATE]);
                DateTime trDate = Convert.ToDateTime(trRow[TimeCheckInOut.COLNAME_DATE]);

                // The focused row handle is saved before the modal dialog opens, so it can be
                // restored when the dialog returns OK.
                int ntRow = grid.ViewGrid.FocusedRowHandle;

                Form trForm = new FrmDm_Time_CheckInOut_List(GARRERIAMain, trIDValue, trEmployeeName, trFromDate, trToDate, trDate);
                trForm.MdiParent = MainFormHolder.SharedForm;
                if (trForm.ShowDialog() == DialogResult.OK)
                {
                    grid.ViewGrid.FocusedRowHandle = ntRow;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Fills the period combo, picks the matching period, and copies both dates into the
        /// pickers and the date fields.
        /// </summary>
        private void ApplyReportPeriod(DateTime defFromDate, DateTime defToDate)
        {
            // The monthly periods loaded here replace the combo's items before the search.
            ArrayList trList = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);
            PeriodCombo.Set(trList);

            int i = 0;
            while (i < PeriodCombo.ComboBox.Properties.Items.Count)
            {
                ReportPeriod trReportPeriod = (ReportPeriod)PeriodCombo.ComboBox.Properties.Items[i];
                // A period matches when DayStart <= defFromDate <= DayEnd, with both ends
                // inclusive. Only defFromDate is tested. For example, a period from 1 Jan to 31
                // Jan matches a defFromDate of 31 Jan, and the first match ends the loop.
                if (trReportPeriod.DayStart.CompareTo(defFromDate) <= 0)
                if (trReportPeriod.DayEnd.CompareTo(defFromDate) >= 0)
                {
                    PeriodCombo.ComboBox.SelectedIndex = i;
                    break;
                }
                i++;
            }

            // When no period matched, the index stays negative and the first item is selected.
            if (PeriodCombo.ComboBox.SelectedIndex < 0)
            {
                PeriodCombo.ComboBox.SelectedIndex = 0;
            }

            StartDatePicker.DateTime.EditValue = defFromDate;
            EndDatePicker.DateTime.EditValue = defToDate;

            // endDate takes defFromDate and startDate takes defToDate. This is the same pairing
            // SaveAndRefresh uses when it reads the start and end pickers.
            endDate = defFromDate;
            startDate = defToDate;

            PeriodStart = defFromDate;
            PeriodEnd = defToDate;
        }

        /// <summary>
        /// Settles unsaved edits, copies the current inputs into fields, and reloads the data.
        /// </summary>
        private void SaveAndRefresh()
        {
            try
            {
                // Yes saves through UpdateRecord before reloading. No reloads and drops the edits.
                // Cancel returns, so nothing is reloaded.
                if (timeWorkBusiness.HasChanged())
                {
                    DialogResult trResult = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Sys_Message_Files.SAVE_ISSUSE, Sys_Message_Files.SAVE_ISMESSAGE));
                    if (trResult == DialogResult.Yes)
                    {
                        UpdateRecord();
                    }
                    else if (trResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // The config data is updated before any input is read or the data is reloaded.
                timeWorkBusiness.mHr_Time_Work_Config.UpdateData();
                endDate = Convert.ToDateTime(StartDatePicker.DateTime.EditValue);
                startDate = Convert.ToDateTime(EndDatePicker.DateTime.EditValue);
                employeeId = employeeCombo.txtID.EditValue.ToString();
                // When the employee id is empty, the name box is cleared as well, so it doesn't
                // show a name for an id that is no longer set.
                if (string.IsNullOrEmpty(employeeId))
                {
                    employeeCombo.txtName.Text = string.Empty;
                }

                // lastQuery and the date and employee fields are all set before LoadData runs.
                lastQuery = filterText.Textbox.EditValue.ToString();
                LoadData();
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here. Its message is shown, and it is logged
                // under the name ClickOnRefreshButton.
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
                ExceptionManager.SaveLogError("ClickOnRefreshButton", ex);
            }
        }

        #endregion


    }


}

/*
 * Drives the date range, save-and-reload and row filtering of the monthly time-work list form.
 * SetDateRange fills the report-period combo, selects a period and seeds the two date editors and
 * the dayStart/dayEnd fields. SaveChangesAndLoad first resolves unsaved edits, then reads those
 * editors and the employee and organization boxes back into the same fields before calling
 * LoadData. OnComboChanged routes the item combo to ApplyComboFilter, which rewrites the grid's
 * active filter. ShowCheckInOutDetail opens a modal check-in/out detail form for the selected grid
 * row.
 */
using System;
using System.Collections;
using System.Data;

using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;

using GARRERIA.Tools;
using System.Windows.Forms;

using GARRERIA.HRMUI.TimeKeeping;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region "Grid event"
        /// <summary>
        /// Every change of the item combo reapplies the grid filter at once, with no reload of
        /// data.
        /// </summary>
        void OnComboChanged(object sender, EventArgs e)
        {
            ApplyComboFilter();
        }
        #endregion
        #region "Method"

        /// <summary>
        /// The control named endDateEdit receives dFrom and startDateEdit receives dTo, and
        /// SaveChangesAndLoad reads them back in the same pairing, so both places must change
        /// together.
        /// </summary>
        void SetDateRange(DateTime dFrom, DateTime dTo)
        {
            // The combo is refilled from the period list on every call, so its earlier selection
            // is not relied on.
            ArrayList listRP = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, false);
            periodCombo.Set(listRP);

            // Selects the first period whose DayStart <= dFrom <= DayEnd, both ends inclusive;
            // e.g. with periods Jan 1–31 and Feb 1–28 and dFrom = Feb 10, index 1 is chosen.
            for (int i = 0; i < periodCombo.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rp = (ReportPeriod)periodCombo.ComboBox.Properties.Items[i];

                if (rp.DayStart.CompareTo(dFrom) <= 0)
                {
                    if (rp.DayEnd.CompareTo(dFrom) >= 0)
                    {
                        periodCombo.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }

            // When no period contains dFrom, the loop sets nothing and the first entry is used
            // instead.
            if (periodCombo.ComboBox.SelectedIndex < 0)
            {
                periodCombo.ComboBox.SelectedIndex = 0;
            }

            // dTo does not affect which period is chosen; only dFrom is matched against the
            // periods.
            endDateEdit.DateTime.EditValue = dFrom;
            startDateEdit.DateTime.EditValue = dTo;

            dayStart = dFrom;
            dayEnd = dTo;

            // lastRefreshDate and periodFrom are set alongside dayStart/dayEnd so they begin from
            // the same range.
            lastRefreshDate = dFrom;
            periodFrom = dTo;

        }

        #endregion

        /// <summary>
        /// Reload entry point: pending edits are settled first, then the filter fields are rebuilt
        /// from the controls, then LoadData runs.
        /// </summary>
        void SaveChangesAndLoad()
        {
            try
            {
                // Yes saves through UpdateRecord before reloading, No drops the edits and reloads,
                // Cancel stops here and keeps the edits on screen.
                if (timeWorkData.HasChanged())
                {
                    DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(424269), Helpers2.TextLookup.Get(424324)));
                    if (result == DialogResult.Yes)
                    {
                        UpdateRecord();
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // The config data is updated on every reload that passes the prompt, including
                // when there were no edits.
                timeWorkData.mHr_Time_Work_Config.UpdateData();

                dayStart = Convert.ToDateTime(endDateEdit.DateTime.EditValue);
                dayEnd = Convert.ToDateTime(startDateEdit.DateTime.EditValue);

                // An empty ID also clears the name box, so a name is not left showing when no
                // employee filter applies.
                employeeId = employeeCombo.txtID.EditValue.ToString();
                if (employeeId == string.Empty)
                {
                    employeeCombo.txtName.Text = string.Empty;
                }

                listPrOrg = organizationBox.Textbox.EditValue.ToString();

                LoadData();
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here, by showing its message and logging it;
                // other exception types propagate to the caller.
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
                ExceptionManager.SaveLogError(Helpers2.TextLookup.Get(727847), ex);
            }
        }

        /// <summary>
        /// Reads the selected row's employee, attendance code, from/to dates and period date, then
        /// opens the detail list for them.
        /// </summary>
        void ShowCheckInOutDetail(Object sender, SelectRowEventArgs e)
        {
            try
            {
                DataRow row = e.rowvalue;
                string employeeID = row[Helpers2.TextLookup.Get(659455)].ToString();
                string AttCodeID = row[Helpers2.TextLookup.Get(81609)].ToString();
                DateTime FromDate = Convert.ToDateTime(row[Helpers2.TextLookup.Get(657875)]);
                DateTime ToDate = Convert.ToDateTime(row[Helpers2.TextLookup.Get(657958)]);
                DateTime PeriodDate = Convert.ToDateTime(row[Helpers2.TextLookup.Get(284956)]);

                // The focused row handle is saved before the modal dialog so it can be restored
                // afterward.
                int curRowIndex = grid.ViewGrid.FocusedRowHandle;

                FrmDm_Time_CheckInOut_List f = new FrmDm_Time_CheckInOut_List(
                    base.GARRERIAMain, employeeID, AttCodeID, FromDate, ToDate, PeriodDate);

                Form frm = f;
                // The detail form is opened modally and owned by the shared host form.
                frm.Owner = Helpers2.MdiHost.SharedForm;
                // Focus is restored only when the dialog returns OK; any other result leaves the
                // grid focus as it is.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    grid.ViewGrid.FocusedRowHandle = curRowIndex;
                }
            }
            catch (GARRERIAException ex)
            {
                // Both GARRERIAException and any other exception go to the same exception manager,
                // so no error escapes this handler.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Builds the grid filter as a base employee condition plus an item-specific condition and
        /// applies it to the grid view.
        /// </summary>
        void ApplyComboFilter()
        {
            // With no item chosen the current filter is left untouched.
            if (itemCombo.ComboBox.EditValue == null || itemCombo.ComboBox.EditValue.ToString() == string.Empty)
                return;

            string item = itemCombo.ComboBox.EditValue.ToString();
            string empNo = string.Empty;
            // The base condition is taken from the parent column's filter, otherwise from the
            // related column's filter, otherwise from a fixed default; it is captured before
            // ClearColumnsFilter wipes those column filters below.
            if (grid.ViewGrid.Columns[base.ParentRelGridIdField].FilterInfo.FilterString != string.Empty)
            {
                empNo = grid.ViewGrid.Columns[base.ParentRelGridIdField].FilterInfo.FilterString;
            }
            else if (grid.ViewGrid.Columns[base.RelGridIdField].FilterInfo.FilterString != string.Empty)
            {
                empNo = grid.ViewGrid.Columns[base.RelGridIdField].FilterInfo.FilterString;
            }
            else
            {
                // When neither column is filtered, the tree focus is moved to a fixed node, but
                // only if the tree has more nodes than the constant.
                if (treeList.Nodes.Count > Helpers2.IntConstants.Get(295132))
                {
                    treeList.SetFocusedNode(treeList.Nodes[Helpers2.IntConstants.Get(295136)]);
                }

                empNo = Helpers2.TextLookup.Get(376177);
            }

            // Each branch clears column filters, sets ActiveFilterString and recomputes the
            // summary, so the footer totals match the visible rows; an item that matches none of
            // the branches leaves the grid as it is.
            if (item == Helpers2.TextLookup.Get(134562))
            {
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.ActiveFilterString = empNo;
                grid.ViewGrid.UpdateSummary();
            }
            else if (item == Helpers2.TextLookup.Get(702014))
            {
                grid.ViewGrid.ClearColumnsFilter();
                // The item condition is appended directly after the base condition text, so the
                // two must join into one valid filter expression.
                empNo = empNo + Helpers2.TextLookup.Get(713894);
                grid.ViewGrid.ActiveFilterString = empNo;
                grid.ViewGrid.UpdateSummary();
            }
            else if (item == Helpers2.TextLookup.Get(702269))
            {
                grid.ViewGrid.ClearColumnsFilter();
                // The flag values returned by GetIs_Forget are inserted into the filter text at
                // run time rather than held as fixed text.
                empNo = empNo + Helpers2.TextLookup.Get(713977) + timeWorkData.GetIs_Forget()
                    + Helpers2.TextLookup.Get(704744) + timeWorkData.GetIs_Forget()
                    + Helpers2.TextLookup.Get(6511);
                grid.ViewGrid.ActiveFilterString = empNo;
                grid.ViewGrid.UpdateSummary();
            }
            else if (item == Helpers2.TextLookup.Get(702432))
            {
                grid.ViewGrid.ClearColumnsFilter();
                // This condition mixes the GetIs_Unknow and GetIs_Forget values, with each used
                // twice.
                empNo = empNo + Helpers2.TextLookup.Get(714030) + timeWorkData.GetIs_Unknow()
                    + Helpers2.TextLookup.Get(704842) + timeWorkData.GetIs_Forget()
                    + Helpers2.TextLookup.Get(704899) + timeWorkData.GetIs_Unknow()
                    + Helpers2.TextLookup.Get(704958) + timeWorkData.GetIs_Forget()
                    + Helpers2.TextLookup.Get(125083);
                grid.ViewGrid.ActiveFilterString = empNo;
                grid.ViewGrid.UpdateSummary();
            }
            else if (item == Helpers2.TextLookup.Get(709458))
            {
                grid.ViewGrid.ClearColumnsFilter();
                empNo = empNo + Helpers2.TextLookup.Get(713977) + timeWorkData.GetIs_Unknow()
                    + Helpers2.TextLookup.Get(710164) + timeWorkData.GetIs_Forget()
                    + Helpers2.TextLookup.Get(704744) + timeWorkData.GetIs_Unknow()
                    + Helpers2.TextLookup.Get(710164) + timeWorkData.GetIs_Forget()
                    + Helpers2.TextLookup.Get(6511);
                grid.ViewGrid.ActiveFilterString = empNo;
                grid.ViewGrid.UpdateSummary();
            }
            else if (item == Helpers2.TextLookup.Get(702601))
            {
                grid.ViewGrid.ClearColumnsFilter();
                empNo = empNo + Helpers2.TextLookup.Get(714085);
                grid.ViewGrid.ActiveFilterString = empNo;
                grid.ViewGrid.UpdateSummary();
            }
            else if (item == Helpers2.TextLookup.Get(665491))
            {
                grid.ViewGrid.ClearColumnsFilter();
                empNo = empNo + Helpers2.TextLookup.Get(726305);
                grid.ViewGrid.ActiveFilterString = empNo;
                grid.ViewGrid.UpdateSummary();
            }
            else if (item == Helpers2.TextLookup.Get(709982))
            {
                grid.ViewGrid.ClearColumnsFilter();
                empNo = empNo + Helpers2.TextLookup.Get(714262);
                grid.ViewGrid.ActiveFilterString = empNo;
                grid.ViewGrid.UpdateSummary();
            }
            else if (item == Helpers2.TextLookup.Get(712473))
            {
                grid.ViewGrid.ClearColumnsFilter();
                // Uses the same pattern of flag values as the branch above it, but with a
                // different opening fragment and closing fragment.
                empNo = empNo + Helpers2.TextLookup.Get(714418) + timeWorkData.GetIs_Unknow()
                    + Helpers2.TextLookup.Get(710164) + timeWorkData.GetIs_Forget()
                    + Helpers2.TextLookup.Get(704744) + timeWorkData.GetIs_Unknow()
                    + Helpers2.TextLookup.Get(710164) + timeWorkData.GetIs_Forget()
                    + Helpers2.TextLookup.Get(125083);
                grid.ViewGrid.ActiveFilterString = empNo;
                grid.ViewGrid.UpdateSummary();
            }
        }
    }
}

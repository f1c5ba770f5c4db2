/*
 * Gathers the search criteria from the form's editors into shared fields (dayStart, dayEnd,
 * employeeId, listPrOrg) and reloads through LoadData, and narrows the loaded grid by the chosen
 * time-work type. The type filter is built on top of whatever id filter the parent or relation
 * column already carries, so that id filter survives when column filters are cleared.
 * LoadProjectCombo fills the month combo, picks the period that covers a date range and writes
 * that range to both the editors and the fields. The two date editors' handlers keep dayStart and
 * dayEnd in step with the editors unless hasLoadError is set.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_List : GARRERIA.Base.Forms.FrmDataList
    {
        #region "Methos "

        /// <summary>
        /// Copies the editors into the fields before calling LoadData, so LoadData works from the
        /// current criteria; only GARRERIAException is caught, shown as an info message and logged,
        /// and other exception types pass on to the caller.
        /// </summary>
        void LoadDataFromSearch()
        {
            try
            {
                dayStart = Convert.ToDateTime(dayStartEditor.DateTime.EditValue);
                dayEnd = Convert.ToDateTime(dayEndEditor.DateTime.EditValue);
                employeeId = lookupCombo.txtID.EditValue.ToString();
                // An empty id clears the displayed name, so the name box is blank alongside the
                // empty id.
                if (employeeId.Equals(string.Empty))
                {
                    lookupCombo.txtName.Text = string.Empty;
                }
                listPrOrg = keywordEdit.Textbox.EditValue.ToString();
                this.LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
                ExceptionManager.SaveLogError(Helpers2.TextLookup.Get(727443), ex);
            }
        }
        /// <summary>
        /// Returns without touching the grid when the combo is null or empty, and a state matching
        /// none of the branches below also leaves the grid filter unchanged, although the tree
        /// focus may already have moved.
        /// </summary>
        void ApplyTimeWorkTypeFilter()
        {
            if (timeWorkTypeCombo.ComboBox.EditValue == null)
            {
                return;
            }
            if (timeWorkTypeCombo.ComboBox.EditValue.ToString().Equals(string.Empty))
            {
                return;
            }
            string strState = timeWorkTypeCombo.ComboBox.EditValue.ToString();
            string strFilter = string.Empty;
            // The parent column's filter wins over the relation column's, so if both carry a
            // filter only the parent's becomes the base.
            if (grid.ViewGrid.Columns[this.ParentRelGridIdField].FilterInfo.FilterString != string.Empty)
            {
                strFilter = grid.ViewGrid.Columns[this.ParentRelGridIdField].FilterInfo.FilterString;
            }
            else if (grid.ViewGrid.Columns[this.RelGridIdField].FilterInfo.FilterString != string.Empty)
            {
                strFilter = grid.ViewGrid.Columns[this.RelGridIdField].FilterInfo.FilterString;
            }
            else
            {
                // Focusing the first node happens only when the tree has nodes; the base then
                // falls back to fixed lookup text.
                if (treeList.Nodes.Count > 0)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }
                strFilter = Helpers2.TextLookup.Get(376177);
            }
            if (strState == Helpers2.TextLookup.Get(134562))
            {
                // The base string was read before this clear, so the id filter is restored through
                // ActiveFilterString rather than lost; UpdateSummary then recomputes totals for
                // the filtered rows.
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.ActiveFilterString = strFilter;
                grid.ViewGrid.UpdateSummary();
            }
            else if (strState == Helpers2.TextLookup.Get(702014))
            {
                grid.ViewGrid.ClearColumnsFilter();
                strFilter = strFilter + Helpers2.TextLookup.Get(713894);
                grid.ViewGrid.ActiveFilterString = strFilter;
                grid.ViewGrid.UpdateSummary();
            }
            else if (strState == Helpers2.TextLookup.Get(702269))
            {
                grid.ViewGrid.ClearColumnsFilter();
                // The filter is the base plus lookup text interleaved with GetIs_Forget results,
                // so it depends on what timeWorkBusiness returns at the moment of the call.
                string[] args = { strFilter, Helpers2.TextLookup.Get(713977), timeWorkBusiness.GetIs_Forget(), Helpers2.TextLookup.Get(704744), timeWorkBusiness.GetIs_Forget(), Helpers2.TextLookup.Get(6511) };
                strFilter = string.Concat(args);

                grid.ViewGrid.ActiveFilterString = strFilter;
                grid.ViewGrid.UpdateSummary();
            }
            else if (strState == Helpers2.TextLookup.Get(702432))
            {
                grid.ViewGrid.ClearColumnsFilter();
                // This branch and the two after it interleave both GetIs_Unknow and GetIs_Forget,
                // each twice, between pieces of lookup text.
                string[] args = { strFilter, Helpers2.TextLookup.Get(714030), timeWorkBusiness.GetIs_Unknow(),
                        Helpers2.TextLookup.Get(704842), timeWorkBusiness.GetIs_Forget(),
                        Helpers2.TextLookup.Get(704899), timeWorkBusiness.GetIs_Unknow(),
                        Helpers2.TextLookup.Get(704958), timeWorkBusiness.GetIs_Forget(),
                        Helpers2.TextLookup.Get(125083) };
                strFilter = string.Concat(args);
                grid.ViewGrid.ActiveFilterString = strFilter;
                grid.ViewGrid.UpdateSummary();
            }
            else if (strState == Helpers2.TextLookup.Get(712473))
            {
                grid.ViewGrid.ClearColumnsFilter();
                string[] args =
                    {
                        strFilter,
                        Helpers2.TextLookup.Get(714418), timeWorkBusiness.GetIs_Unknow(),
                        Helpers2.TextLookup.Get(710164), timeWorkBusiness.GetIs_Forget(),
                        Helpers2.TextLookup.Get(704744), timeWorkBusiness.GetIs_Unknow(),
                        Helpers2.TextLookup.Get(710164), timeWorkBusiness.GetIs_Forget(),
                        Helpers2.TextLookup.Get(125083)
                    };
                strFilter = string.Concat(args);
                grid.ViewGrid.ActiveFilterString = strFilter;
                grid.ViewGrid.UpdateSummary();
            }
            else if (strState == Helpers2.TextLookup.Get(709458))
            {
                grid.ViewGrid.ClearColumnsFilter();
                string[] args =
                    {
                        strFilter,
                        Helpers2.TextLookup.Get(713977), timeWorkBusiness.GetIs_Unknow(),
                        Helpers2.TextLookup.Get(710164), timeWorkBusiness.GetIs_Forget(),
                        Helpers2.TextLookup.Get(704744), timeWorkBusiness.GetIs_Unknow(),
                        Helpers2.TextLookup.Get(710164), timeWorkBusiness.GetIs_Forget(),
                        Helpers2.TextLookup.Get(6511)
                    };
                strFilter = string.Concat(args);
                grid.ViewGrid.ActiveFilterString = strFilter;
                grid.ViewGrid.UpdateSummary();
            }
            else if (strState == Helpers2.TextLookup.Get(709982))
            {
                grid.ViewGrid.ClearColumnsFilter();
                // Single-suffix states simply append one lookup string to the base.
                strFilter = strFilter + Helpers2.TextLookup.Get(714262);
                grid.ViewGrid.ActiveFilterString = strFilter;
                grid.ViewGrid.UpdateSummary();
            }
            else if (strState == Helpers2.TextLookup.Get(702601))
            {
                grid.ViewGrid.ClearColumnsFilter();
                strFilter = strFilter + Helpers2.TextLookup.Get(714085);
                grid.ViewGrid.ActiveFilterString = strFilter;
                grid.ViewGrid.UpdateSummary();
            }
            else if (strState == Helpers2.TextLookup.Get(665491))
            {
                grid.ViewGrid.ClearColumnsFilter();
                strFilter = strFilter + Helpers2.TextLookup.Get(726305);
                grid.ViewGrid.ActiveFilterString = strFilter;
                grid.ViewGrid.UpdateSummary();
            }
        }
        /// <summary>
        /// Each selection change rebuilds the filter from the base, so the previous type's suffix
        /// is replaced, not stacked.
        /// </summary>
        void timeWorkTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyTimeWorkTypeFilter();
        }
        /// <summary>
        /// Selects the first period whose DayStart..DayEnd contains both dStart and dEnd; for a
        /// period running day 1 to day 31, dStart day 5 and dEnd day 20 match, while a range
        /// crossing into the next period matches neither period and falls to index 0.
        /// </summary>
        void LoadProjectCombo(DateTime dStart, DateTime dEnd)
        {
            System.Collections.ArrayList alReportPeriods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain, false);
            monthSingleCombo.Set(alReportPeriods);
            for (int i = 0; i < monthSingleCombo.ComboBox.Properties.Items.Count; i++)
            {
                GARRERIA.Base.Systems.ReportPeriod oReportPeriod = (GARRERIA.Base.Systems.ReportPeriod)monthSingleCombo.ComboBox.Properties.Items[i];
                if (oReportPeriod.DayStart.CompareTo(dStart) <= 0 && oReportPeriod.DayEnd.CompareTo(dStart) >= 0
                     && oReportPeriod.DayStart.CompareTo(dEnd) <= 0 && oReportPeriod.DayEnd.CompareTo(dEnd) >= 0)
                {
                    monthSingleCombo.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            // No period contained the whole range, so the first entry is selected.
            if (monthSingleCombo.ComboBox.SelectedIndex < 0)
            {
                monthSingleCombo.ComboBox.SelectedIndex = 0;
            }
            // The fields are set directly as well as the editors, so they hold the range even when
            // hasLoadError makes the editor handlers return early.
            dayStartEditor.DateTime.EditValue = dStart;
            dayEndEditor.DateTime.EditValue = dEnd;
            dayStart = dStart;
            dayEnd = dEnd;
        }
        void dayEndEditor_EditValueChanged(object sender, EventArgs e)
        {
            // While hasLoadError is set, editor changes are not copied into the field.
            if (hasLoadError) return;
            dayEnd = Convert.ToDateTime(dayEndEditor.DateTime.EditValue);
        }
        void dayStartEditor_EditValueChanged(object sender, EventArgs e)
        {
            if (hasLoadError) return;
            dayStart = Convert.ToDateTime(dayStartEditor.DateTime.EditValue);
        }
        #endregion

    }
}

/*
 * Filters a time-keeping grid by the status chosen in a combo box, opens a check-in/out detail
 * dialog for a selected row, and fills the day and period combos. ApplyComboFilter takes an
 * existing column filter as its base expression and extends it with status-specific criteria. The
 * result replaces the grid's active filter, and the summaries are then recalculated. The two fill
 * methods build combo items from a date range and preselect an item that matches that range.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMReport.TimeKeeping;
using GARRERIA.Tools;

using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_1_EditList : FrmDataEditList
    {
        /// <summary>
        /// Does nothing when the status combo has no value or an empty one. Otherwise it rebuilds
        /// the grid's active filter from a base expression plus criteria for the chosen status.
        /// </summary>
        private void ApplyComboFilter()
        {
            if (filterCombo.ComboBox.EditValue == null || filterCombo.ComboBox.EditValue.ToString().Equals(String.Empty)) { return; }
            string status = filterCombo.ComboBox.EditValue.ToString();
            string rowfilter = string.Empty;
            // The parent-relation column's filter takes precedence over the relation column's
            // filter, and only one of them becomes the base. All of this base is read before any
            // ClearColumnsFilter call below, so the cases can clear column filters either before
            // or after building their expression.
            if (!grid.ViewGrid.Columns[ParentRelGridIdField].FilterInfo.FilterString.Equals(string.Empty))
            {
                rowfilter = grid.ViewGrid.Columns[ParentRelGridIdField].FilterInfo.FilterString;
            }
            else if (!grid.ViewGrid.Columns[RelGridIdField].FilterInfo.FilterString.Equals(string.Empty))
            {
                rowfilter = grid.ViewGrid.Columns[RelGridIdField].FilterInfo.FilterString;
            }
            else
            {
                // With neither column filtered, the first tree node is focused if the tree has any
                // nodes, and Caption.STR_NULL is used as the base.
                if (treeList.Nodes.Count > 0)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }
                rowfilter = Caption.STR_NULL;
            }
            // There is no default case, so a status not listed here leaves the grid's current
            // filter and summaries untouched.
            switch (status)
            {
                case CaptionEnum.COMBO_CHON_STATUS_WORK_NOTVIEW:
                    // For this status the base expression alone becomes the active filter.
                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.ActiveFilterString = rowfilter;
                    grid.ViewGrid.UpdateSummary();
                    break;
                case CaptionEnum.COMBO_STATUS_WORK_FORGOT:
                    grid.ViewGrid.ClearColumnsFilter();
                    // Appends a criteria string that compares the TT_GQUYET column with the
                    // integer value of enumTT_GQUYET.Thi_gian_ra_56_vao_ttrng.
                    rowfilter = rowfilter + StringProcess.CriteriaString(CaptionEnum.COL_NAME_TT_GQUYET + CaptionEnum.EQUAL + (int)enumTT_GQUYET.Thi_gian_ra_56_vao_ttrng);

                    grid.ViewGrid.ActiveFilterString = rowfilter;
                    grid.ViewGrid.UpdateSummary();
                    break;
                case CaptionEnum.COMBO_ALL:
                    grid.ViewGrid.ClearColumnsFilter();
                    // The pieces are passed in this order to StringProcess.JoinString, so
                    // reordering them changes the expression. The base is combined with
                    // IS_QUYETTOAN compared to Zero and IS_FORGOT compared to GetIs_Forget(), and
                    // two STR_END pieces close the expression.
                    string[] sArr = { CaptionEnum.EQUAL_ANDS, rowfilter
                ,CaptionEnum.COL_NAME_IS_QUYETTOAN
                , CaptionEnum.EQUALS, CaptionEnum.Zero, CaptionEnum.EQUAL_ANDS
                ,CaptionEnum.COL_NAME_IS_FORGOT,CaptionEnum.EQUALS,mHr_Time_Work_V4.GetIs_Forget(),CaptionEnum.STR_END, CaptionEnum.STR_END};
                    rowfilter = StringProcess.JoinString(sArr);
                    grid.ViewGrid.ActiveFilterString = rowfilter;
                    grid.ViewGrid.UpdateSummary();
                    break;
                case CaptionEnum.COMBO_STATUS_WORK_UNKNOW:
                    grid.ViewGrid.ClearColumnsFilter();
                    // Combines the base with IS_UNKNOW compared to GetIs_Unknow(). That comparison
                    // is joined by EQUAL_OR to branches testing IS_QUYETTOAN against Zero together
                    // with IS_FORGOT. Three STR_END pieces close the groups opened here.
                    string[] sArrun = { CaptionEnum.EQUAL_ANDS, rowfilter
                    ,CaptionEnum.EQUAL_ANDS
                    ,CaptionEnum.COL_NAME_IS_UNKNOW, CaptionEnum.EQUALS,mHr_Time_Work_V4.GetIs_Unknow()
                    ,CaptionEnum.EQUAL_OR
                    , CaptionEnum.COL_NAME_IS_QUYETTOAN
                    , CaptionEnum.EQUALS, CaptionEnum.Zero, CaptionEnum.EQUAL_ANDS
                    ,CaptionEnum.COL_NAME_IS_FORGOT,CaptionEnum.EQUALS,mHr_Time_Work_V4.GetIs_Forget(),
                    CaptionEnum.EQUAL_OR,
                    CaptionEnum.COL_NAME_IS_QUYETTOAN
                    ,CaptionEnum.EQUALS, CaptionEnum.Zero, CaptionEnum.EQUAL_ANDS
                    ,CaptionEnum.COL_NAME_IS_FORGOT,CaptionEnum.EQUALS,mHr_Time_Work_V4.GetIs_Forget()
                ,CaptionEnum.STR_END, CaptionEnum.STR_END, CaptionEnum.STR_END };
                    rowfilter = StringProcess.JoinString(sArrun);
                    grid.ViewGrid.ActiveFilterString = rowfilter;
                    grid.ViewGrid.UpdateSummary();
                    break;

                case CaptionEnum.COMBO_STATUS_WORK_UNKNOW_NIGHT:
                    grid.ViewGrid.ClearColumnsFilter();
                    // Restricts the base to rows whose IS_UNKNOW_NIGHT column matches
                    // GetIs_Unknow(). The expression is closed with a single CLOSE_PARANTHESES.
                    string[] sArruf = { CaptionEnum.EQUAL_ANDS, rowfilter
                    ,CaptionEnum.COL_NAME_IS_UNKNOW_NIGHT, CaptionEnum.EQUALS,mHr_Time_Work_V4.GetIs_Unknow()
                    , CaptionEnum.CLOSE_PARANTHESES
                 };
                    rowfilter = StringProcess.JoinString(sArruf);
                    grid.ViewGrid.ActiveFilterString = rowfilter;
                    grid.ViewGrid.UpdateSummary();
                    break;

                case CaptionEnum.COMBO_STATUS_WORK_UNKNOW_DAY:
                    grid.ViewGrid.ClearColumnsFilter();
                    // Requires IS_UNKNOW_DAY to match GetIs_Unknow(), IS_FORGOT to match
                    // GetIs_Forget(), and IS_QUYETTOAN to equal Zero, all added to the base.
                    string[] sArrf = { CaptionEnum.EQUAL_ANDS, rowfilter
                    ,CaptionEnum.COL_NAME_IS_UNKNOW_DAY, CaptionEnum.EQUALS,mHr_Time_Work_V4.GetIs_Unknow()
                    ,CaptionEnum.EQUAL_ANDS
                    ,CaptionEnum.COL_NAME_IS_FORGOT, CaptionEnum.EQUAL, mHr_Time_Work_V4.GetIs_Forget()
                    ,CaptionEnum.EQUAL_ANDS
                    , CaptionEnum.COL_NAME_IS_QUYETTOAN
                    , CaptionEnum.EQUALS, CaptionEnum.Zero
                    ,CaptionEnum.CLOSE_PARANTHESES
                 };
                    rowfilter = StringProcess.JoinString(sArrf);
                    grid.ViewGrid.ActiveFilterString = rowfilter;
                    grid.ViewGrid.UpdateSummary();
                    break;

                case CaptionEnum.COMBO_STATUS_WORK_THIEU_KD:

                    // Appends a criterion that the TT_KHIEUDAI column equals the integer value of
                    // enumTTKHIEUDAI.khtoi.
                    rowfilter = rowfilter + StringProcess.CriteriaString(CaptionEnum.COL_NAME_TT_KHIEUDAI + CaptionEnum.EQUAL + (int)Hr_Time_Work_V3_1.enumTTKHIEUDAI.khtoi);

                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.ActiveFilterString = rowfilter;
                    grid.ViewGrid.UpdateSummary();
                    break;
                case CaptionEnum.COMBO_STATUS_WORK_DIMUON:
                    // Keeps rows whose LATEHOUR value is greater than ZeroPoint.
                    rowfilter = rowfilter + StringProcess.CriteriaString(CaptionEnum.COL_NAME_LATEHOUR + CaptionEnum.MORE + CaptionEnum.ZeroPoint);

                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.ActiveFilterString = rowfilter;
                    grid.ViewGrid.UpdateSummary();
                    break;
                case CaptionEnum.COMBO_STATUS_WORK_VESOM:
                    // Same pattern as the late case, applied to the EARLYHOUR column.
                    rowfilter = rowfilter + StringProcess.CriteriaString(CaptionEnum.COL_NAME_EARLYHOUR + CaptionEnum.MORE + CaptionEnum.ZeroPoint);

                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.ActiveFilterString = rowfilter;
                    grid.ViewGrid.UpdateSummary();
                    break;
                case CaptionEnum.COMBO_STATUS_WORK_COMPLETE:
                    // Keeps rows where TT_KHIEUDAI equals Zero and TT_GQUYET equals
                    // COL_VALUE_TT_GQUYET0, both added to the base.
                    string[] sArr2 = { CaptionEnum.EQUAL_ANDS, rowfilter, CaptionEnum.EQUAL_ANDS
                    , CaptionEnum.COL_NAME_TT_KHIEUDAI, CaptionEnum.EQUALS, CaptionEnum.Zero
                     ,CaptionEnum.EQUAL_ANDS
                    , CaptionEnum.COL_NAME_TT_GQUYET, CaptionEnum.EQUALS, CaptionEnum.COL_VALUE_TT_GQUYET0, CaptionEnum.STR_END, CaptionEnum.STR_END};
                    rowfilter = StringProcess.JoinString(sArr2);

                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.ActiveFilterString = rowfilter;
                    grid.ViewGrid.UpdateSummary();
                    break;
            }
        }

        /// <summary>
        /// Reads the check-in/out code, employee code, from and to dates, and day from the selected
        /// row, then opens FrmDm_Time_CheckInOut_List modally with them. A null or non-date value
        /// in a date column makes Convert.ToDateTime throw, which is handled by the general catch.
        /// </summary>
        private void OpenCheckInOutDetail(object sender, SelectRowEventArgs e)
        {
            try
            {
                DataRow row = e.rowvalue;
                string DmCheckName = row[CaptionEnum.COL_NAME_MACHECKINOUT].ToString();
                string MA_NV = row[CaptionEnum.COL_NAME_MA_NV].ToString();
                DateTime start = Convert.ToDateTime(row[CaptionEnum.COL_NAME_FROM_DATE]);
                DateTime end = Convert.ToDateTime(row[CaptionEnum.COL_NAME_TO_DATE]);
                DateTime Datenow = Convert.ToDateTime(row[CaptionEnum.COL_NAME_NGAY]);
                // The focused row handle is captured before the dialog opens and restored only
                // when the dialog returns OK.
                int check = grid.ViewGrid.FocusedRowHandle;
                Form frm = new FrmDm_Time_CheckInOut_List(GARRERIAMain, DmCheckName, MA_NV, start, end, Datenow);
                // Owner is set before ShowDialog.
                frm.Owner = MDIMain.Instance;
                if (DialogResult.OK == frm.ShowDialog())
                {
                    grid.ViewGrid.FocusedRowHandle = check;
                }
            }
            catch (GARRERIAException fe)
            {
                // Both exception kinds go to the same ExceptionManager, so a failure here is
                // reported rather than propagated to the caller.
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch(Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            
        }
        /// <summary>
        /// Lists the day numbers from 1 through to.Day, so a to date of 30 April gives 1 to 30.
        /// After preselecting the first item, the combo value is overwritten, and dayEnd is set to
        /// dayStart.
        /// </summary>
        private void FillDayCombo(DateTime from, DateTime to)
        {
            dayComboBox.ComboBox.Properties.Items.Clear();
            ArrayList rs = new ArrayList();
            for (int i = 1; i <= to.Day; i++)
            {
                rs.Add(i);
            }
            dayComboBox.Set(rs);
            dayComboBox.ComboBox.SelectedIndex = 0;
            dayEnd = dayStart;
            // If dayStart lies after today, today's day number is selected instead. For example, a
            // dayStart of the 20th with today on the 12th selects 12.
            if (dayStart.CompareTo(DateTime.Today) > 0)
            {
                dayComboBox.ComboBox.EditValue = DateTime.Today.Day;

            }
            else
            {
                dayComboBox.ComboBox.EditValue = dayStart.Day;
            }

        }
        /// <summary>
        /// Loads the monthly report periods and defaults to the first one. It then selects the
        /// first period whose DayStart equals from and whose DayEnd equals to. These are exact
        /// DateTime comparisons, so a time-of-day difference prevents a match and index 0 remains
        /// selected.
        /// </summary>
        private void FillPeriodCombo(DateTime from, DateTime to)
        {
            ArrayList rs = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            periodCombo.Set(rs);
            periodCombo.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < periodCombo.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod q = (ReportPeriod)periodCombo.ComboBox.Properties.Items[i];
                if (q.DayStart == from)
                {
                    if (q.DayEnd == to)
                    {
                        periodCombo.ComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }
        }
    }
}

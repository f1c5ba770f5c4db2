/*
 * Filters the time-keeping grid by the option chosen in departmentCombo, opens a check-in/out
 * dialog for a selected grid row, and fills the day and period combos. ApplyGridFilter builds one
 * filter string: it starts from a base expression and may append option-specific clauses, then
 * writes the result into the grid's ActiveFilterString. The base expression is either a filter
 * already set on one of two relation columns or a fixed default. The grid, treeList, combos,
 * timeWork and the dayStart and dayEnd fields are shared with the rest of the partial class.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.Security;
using GARRERIA.ShareBusiness.Systems;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using System.Linq;
using GARRERIA.HRMBusiness;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using GARRERIA.HRMReport;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_EditList : FrmDataEditList
    {
        private void ApplyGridFilter()
        {
            // With no option selected, the method returns before touching the grid, so the current
            // filter and summaries stay as they are.
            if (departmentCombo.ComboBox.EditValue == null || string.IsNullOrEmpty(departmentCombo.ComboBox.EditValue.ToString())) return;

            string str_option = departmentCombo.ComboBox.EditValue.ToString();
            string ss = string.Empty;
            // The base filter is chosen in order: the ParentRelGridIdField column filter if set,
            // else the RelGridIdField column filter, else the fixed default expression below. It
            // is read here, before ClearColumnsFilter runs, so the column filter survives inside
            // ActiveFilterString.
            if (string.IsNullOrEmpty(grid.ViewGrid.Columns[this.ParentRelGridIdField].FilterInfo.FilterString))
            {
                if (string.IsNullOrEmpty(grid.ViewGrid.Columns[this.RelGridIdField].FilterInfo.FilterString))
                {
                    // Only when the tree has more than four root nodes does its first node get
                    // focus before the default expression is used.
                    if (treeList.Nodes.Count > 4)
                    {
                        treeList.SetFocusedNode(treeList.Nodes[0]);
                    }

                    // Each option below adds clauses starting with " and", so every case depends
                    // on this base being a complete expression.
                    ss = "code <> '*' and area_code not in (*00,*10,*90) and area_type_cd not in ('D','O') ";
                }
                else
                {
                    ss = grid.ViewGrid.Columns[this.RelGridIdField].FilterInfo.FilterString;
                }
            } else
            {
                ss = grid.ViewGrid.Columns[this.ParentRelGridIdField].FilterInfo.FilterString;
            }


            if (str_option != null)
            {

                // Each matched case clears the column filters, sets ActiveFilterString to the base
                // plus its clauses, and calls UpdateSummary so the totals follow the filtered
                // rows. An option with no case leaves the grid unchanged. Example: with option
                // "2000" and the default base, the filter becomes the default expression followed
                // by " and is_late = 1 and is_forget = 0 and is_unknow = 0".
                switch (str_option)
                {
                    case "1":
                        grid.ViewGrid.ClearColumnsFilter();
                        grid.ViewGrid.ActiveFilterString = ss;
                        grid.ViewGrid.UpdateSummary();
                        break;
                    case "2000":
                        grid.ViewGrid.ClearColumnsFilter();
                        ss += " and is_late = 1 and is_forget = 0 and is_unknow = 0";
                        grid.ViewGrid.ActiveFilterString = ss;
                        grid.ViewGrid.UpdateSummary();
                        break;
                    case "3000":
                        grid.ViewGrid.ClearColumnsFilter();
                        ss += " and is_soon = 1 and is_forget = 0 and is_unknow = 0";
                        grid.ViewGrid.ActiveFilterString = ss;
                        grid.ViewGrid.UpdateSummary();
                        break;
                    case "4000":
                        grid.ViewGrid.ClearColumnsFilter();
                        // The ten pieces join into: base and ((is_forget = A and workday not in
                        // (...) and is_forget = B) or (is_unknow = A and workday not in (...) and
                        // is_forget = B)). Here A is the value from GetIs_Unknow and B is the
                        // value from GetIs_Forget, so the whole clause depends on what those two
                        // timeWork calls return.
                        string[] array_4000 = new string[10];
                        array_4000[0] = ss;
                        array_4000[1] = " and (( is_forget = ";
                        array_4000[2] = timeWork.GetIs_Unknow();
                        // The workday exclusion removes rows whose workday holds one of the three
                        // GARRERIAConst result codes. String.Concat adds no separators, so each
                        // piece carries its own spaces and quotes.
                        array_4000[3] = " and workday not in ('" + GARRERIAConst.Result_Value_Code.Nghi_Le + "','"
                            + GARRERIAConst.Result_Value_Code.Nghi_Chu_Nhat + "', '" + GARRERIAConst.Result_Value_Code.Nghi_Le_Phep_Bu + "') and is_forget = ";
                        array_4000[4] = timeWork.GetIs_Forget();
                        array_4000[5] = ") or ( is_unknow = ";
                        array_4000[6] = timeWork.GetIs_Unknow();
                        array_4000[7] = " and workday not in ('" + GARRERIAConst.Result_Value_Code.Nghi_Le + "','"
                            + GARRERIAConst.Result_Value_Code.Nghi_Chu_Nhat + "', '" + GARRERIAConst.Result_Value_Code.Nghi_Le_Phep_Bu + "') and is_forget = ";
                        array_4000[8] = timeWork.GetIs_Forget();
                        array_4000[9] = "))";
                        ss = String.Concat(array_4000);
                        grid.ViewGrid.ActiveFilterString = ss;
                        grid.ViewGrid.UpdateSummary();
                        break;
                    case "5000":
                        grid.ViewGrid.ClearColumnsFilter();
                        // The six pieces join into: base and ((is_forget = F) or (is_unknow = F)).
                        // Both comparisons use the value returned by GetIs_Forget.
                        string[] s = new string[6];
                        s[0] = ss;
                        s[1] = " and ((";
                        s[2] = " is_forget = " + timeWork.GetIs_Forget();
                        s[3] = ") or (";
                        s[4] = " is_unknow = " + timeWork.GetIs_Forget();
                        s[5] = "))";
                        ss = String.Concat(s);
                        grid.ViewGrid.ActiveFilterString = ss;
                        grid.ViewGrid.UpdateSummary();
                        break;
                    case "5001":
                        grid.ViewGrid.ClearColumnsFilter();
                        string[] array_5001 = new string[10];
                        array_5001[0] = ss;
                        // Same shape as option "4000", with is_late=0 placed in front of the
                        // grouped condition, so only rows that are not late can match.
                        array_5001[1] = " AND is_late=0 and (( is_forget = ";
                        array_5001[2] = timeWork.GetIs_Unknow();
                        array_5001[3] = " and workday not in ('" + GARRERIAConst.Result_Value_Code.Nghi_Le + "','"
                            + GARRERIAConst.Result_Value_Code.Nghi_Chu_Nhat + "', '" + GARRERIAConst.Result_Value_Code.Nghi_Le_Phep_Bu + "') and is_forget = ";
                        array_5001[4] = timeWork.GetIs_Forget();
                        array_5001[5] = ") or ( is_unknow = ";
                        array_5001[6] = timeWork.GetIs_Unknow();
                        array_5001[7] = " and workday not in ('" + GARRERIAConst.Result_Value_Code.Nghi_Le + "','"
                            + GARRERIAConst.Result_Value_Code.Nghi_Chu_Nhat + "', '" + GARRERIAConst.Result_Value_Code.Nghi_Le_Phep_Bu + "') and is_forget = ";
                        array_5001[8] = timeWork.GetIs_Forget();
                        array_5001[9] = "))";

                        ss = String.Concat(array_5001);
                        grid.ViewGrid.ActiveFilterString = ss;
                        grid.ViewGrid.UpdateSummary();
                        break;
                    case "6001":
                        grid.ViewGrid.ClearColumnsFilter();
                        // Options 6001 to 6003 each keep only rows whose work_code is in their
                        // listed codes. Option 6004 excludes all four of those codes.
                        ss += " and work_code  in ('3LVU','3LBS')";
                        grid.ViewGrid.ActiveFilterString = ss;
                        grid.ViewGrid.UpdateSummary();
                        break;
                    case "6002":
                        grid.ViewGrid.ClearColumnsFilter();
                        ss += " and work_code  in ('3L4L')";
                        grid.ViewGrid.ActiveFilterString = ss;
                        grid.ViewGrid.UpdateSummary();
                        break;
                    case "6003":
                        grid.ViewGrid.ClearColumnsFilter();
                        ss += " and work_code  in ('3MH4')";
                        grid.ViewGrid.ActiveFilterString = ss;
                        grid.ViewGrid.UpdateSummary();
                        break;
                    case "6004":
                        grid.ViewGrid.ClearColumnsFilter();
                        ss += " and work_code not  in ('3LVU','3LBS','3L4L','3MH4') ";
                        grid.ViewGrid.ActiveFilterString = ss;
                        grid.ViewGrid.UpdateSummary();
                        break;
                    case "6005":
                        grid.ViewGrid.ClearColumnsFilter();
                        // Excludes the same four work codes as 6004, then requires is_forget to
                        // equal one of the values returned by GetIs_Unknow or GetIs_Forget. The
                        // four OR branches repeat those two comparisons.
                        string[] array_6005 = new string[10];
                        array_6005[0] = ss;
                        array_6005[1] = " and work_code not in ('3LVU','3LBS','3L4L','3MH4') and ((";
                        array_6005[2] = " is_forget = " + timeWork.GetIs_Unknow();
                        array_6005[3] = ") or (";
                        array_6005[4] = " is_forget = " + timeWork.GetIs_Forget();
                        array_6005[5] = ") or (";
                        array_6005[6] = " is_forget = " + timeWork.GetIs_Unknow();
                        array_6005[7] = ") or (";
                        array_6005[8] = " is_forget = " + timeWork.GetIs_Forget();
                        array_6005[9] = ") )";
                        ss = String.Concat(array_6005);
                        grid.ViewGrid.ActiveFilterString = ss;
                        grid.ViewGrid.UpdateSummary();
                        break;
                }
            }
        
        }

        /// <summary>
        /// Opens FrmDm_Time_CheckInOut_List for the selected row's code and name. Workday is passed
        /// as both the from and the to date, so the dialog covers that single day.
        /// Convert.ToDateTime throws on a DBNull workday or bill_day, and a missing column throws
        /// when it is read. Either case lands in the general catch.
        /// </summary>
        private void OnRowSelected(object sender, SelectRowEventArgs rowarea)
        {
            try
            {
                DataRow dr = rowarea.rowvalue;
                string db_file = dr["code"].ToString();
                string name = dr["name"].ToString();

                DateTime fmdate = Convert.ToDateTime(dr["workday"]);
                DateTime todate = Convert.ToDateTime(dr["workday"]);
                DateTime billday = Convert.ToDateTime(dr["bill_day"]);

                // The focused row handle is captured before the dialog opens and is put back only
                // when the dialog returns OK.
                int whandle = grid.ViewGrid.FocusedRowHandle;

                Form f = new FrmDm_Time_CheckInOut_List(GARRERIAMain, db_file, name, fmdate, todate, billday);
                // Owning the dialog by the MDI host's main form keeps it tied to the application
                // window rather than to this form.
                f.Owner = Helpers2.MdiHost.MainForm;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    grid.ViewGrid.FocusedRowHandle = whandle;
                }
            }
            catch (GARRERIAException ex)
            {
                // GARRERIAException is caught first as the more specific type. Both catches pass
                // the exception to the same exception manager, so no error escapes the event
                // handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception x)
            {
                GARRERIAMain.ExceptionManager.ProcessException(x);
            }
        }

        /// <summary>
        /// Fills the day combo with the numbers 1 through dt_end.Day. For example, a dt_end of 29
        /// February yields 29 entries. It then selects a day based on the dayStart field.
        /// </summary>
        private void FillDayCombo(DateTime dt_start, DateTime dt_end)
        {
            dayCombo.ComboBox.Properties.Items.Clear();
            ArrayList arr_day = new ArrayList();

            int i = 1;
            while(i<=dt_end.Day)
            {
                arr_day.Add(i);
                i++;
            }

            dayCombo.Set(arr_day);

            // Index 0 gives the combo a selection straight after loading. The EditValue assignment
            // below then replaces it.
            dayCombo.ComboBox.SelectedIndex = 0;

            dayEnd = dayStart;
            // A dayStart later than today selects today's day number instead. For example, if
            // dayStart is the 15th of next month and today is the 3rd, the combo shows 3.
            // Otherwise the combo shows dayStart's own day.
            if(dayStart.CompareTo(DateTime.Today)>0)
            {
                dayCombo.ComboBox.EditValue = DateTime.Today.Day;
            }
            else
            {
                dayCombo.ComboBox.EditValue = dayStart.Day;
            }
        }

        /// <summary>
        /// Loads the monthly report periods and selects the first one. It then moves the selection
        /// to the first period whose DayStart and DayEnd both equal the given dates. If no period
        /// matches, the selection stays at index 0.
        /// </summary>
        private void FillPeriodCombo(DateTime dt_start, DateTime dt_end)
        {
            ArrayList arr_periods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);
            periodCombo.Set(arr_periods);
            periodCombo.ComboBox.SelectedIndex = 0;

            for(int i=0; i < periodCombo.ComboBox.Properties.Items.Count; i++)
            {
                // The cast assumes every combo item is a ReportPeriod, as loaded above. Any other
                // item type throws InvalidCastException.
                GARRERIA.Base.Systems.ReportPeriod rp = (GARRERIA.Base.Systems.ReportPeriod)periodCombo.ComboBox.Properties.Items[i];
                if (rp.DayStart == dt_start && rp.DayEnd == dt_end)
                {
                    periodCombo.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

    }
}

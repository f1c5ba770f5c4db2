/*
 * Saves the shift plan grid, collects the changed employees whose planned shifts differ from the
 * timekeeping rows, and loads the plan for a chosen period. UpdateRecord first lets the base form
 * save, then walks the changed plan rows against timeWorkTable and gathers code and shift pairs
 * into list_em_edit before closing with OK. LoadData only creates the Hr_Shift_Plan_V2 object on
 * its first call. Later calls pass dayStart, dayEnd, dayWork and timeWorkTable into it, reload it
 * and reset the grid, so those fields must be set before reloading.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Data;
using GARRERIA.Base.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.ShareUI;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Utilities;
using DevExpress.XtraSplashScreen;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using GARRERIA.HRMBusiness;
using System.Data.SqlClient;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_With_Day : FrmDataEditList
    {
        public override void UpdateRecord()
        {
            try
            {
                base.UpdateRecord();
                // list_em_edit is rebuilt from empty on each save, so it holds only the
                // differences found in this call.
                list_em_edit = string.Empty;
                bool check = false;
                foreach(DataRow row_me in mHr_Shift_Plan_V2.DataTable.Rows)
                {
                    if (row_me.RowState != DataRowState.Unchanged)
                    {
                        foreach (DataRow row in timeWorkTable.Rows)
                        {
                            if (row_me["Employee_Code"].ToString() == row["Employee_Code"].ToString())
                            {
                                if (showMonth == false)
                                {
                                    // Day mode compares only the column for dayWork's day of
                                    // month; for example, dayWork on the 5th compares Day_5 with
                                    // the row's Name_Shift.
                                    if (row_me["Day_" + dayWork.Day].ToString() != row["Name_Shift"].ToString())
                                    {
                                        if (list_em_edit.Length == 0)
                                        {
                                            // The first difference starts the list with the
                                            // employee code, then " - " and the shift. Later ones
                                            // are appended after another " - " separator, so
                                            // entries run as code - shift - code - shift.
                                            list_em_edit = gOBJUtility.CompositeString(row_me["Employee_Code"].ToString()," - " + row_me["Day_" + dayWork.Day].ToString());
                                        }
                                        else
                                        {
                                            string[] list = { list_em_edit, " - ", row_me["Employee_Code"].ToString(), " - ",row_me["Day_" + dayWork.Day].ToString() };
                                            list_em_edit =gOBJUtility.CompositeString(list);
                                        }
                                    }
                                }
                                else
                                {
                                    // Days from dayStart.Day up to and including dayEnd.Day are
                                    // compared.
                                    for (int i = dayStart.Day; i <= dayEnd.Day; i++)
                                    {
                                        // Each timekeeping row holds one date in Month, and its
                                        // day of month picks which Day_ column is compared. A date
                                        // outside dayStart.Day..dayEnd.Day is never compared, and
                                        // when dayEnd.Day is smaller than dayStart.Day the loop
                                        // runs zero times.
                                        DateTime day_plan = Convert.ToDateTime(row["Month"]);
                                        if (day_plan.Day == i)
                                        {
                                            if (row["Name_Shift"].ToString() != row_me["Day_"+ i].ToString())
                                            {
                                                if (list_em_edit.Length == 0)
                                                {
                                                    list_em_edit = gOBJUtility.CompositeString(row_me["Employee_Code"].ToString()," - " + row_me["Day_" + i].ToString());
                                                    // Breaking ends the day loop once the single day
                                                    // that matches the row's date has been recorded.
                                                    break;
                                                }
                                                else
                                                {
                                                    string[] list = { list_em_edit, " - ", row_me["Employee_Code"].ToString(), " - ", row_me["Day_" + i].ToString() };
                                                    list_em_edit = gOBJUtility.CompositeString(list);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // check marks that this employee's rows have been reached; it
                                    // is set only in month mode.
                                    check = true;
                                }
                            }
                            else
                            {
                                if (check)
                                {
                                    // The first non-matching row after a match stops the scan,
                                    // which relies on each employee's rows being contiguous in
                                    // timeWorkTable. In day mode check stays false, so the whole
                                    // table is scanned for every changed row.
                                    break;
                                }
                            }
                        }
                        // In month mode check is reset after each changed employee whose rows
                        // were found, so the next employee's rows are scanned afresh.
                        if (check)
                        {
                            check = false;
                        }
                    }
                }
                // OK is set only when the whole comparison finishes. Any exception instead shows
                // the HRM20 message with the exception details and closes the form.
                DialogResult = DialogResult.OK;                   
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(gOBJUtility.CompositeString(GARRERIAMain.MsgManager.Localize("HRM20"), " " + ex.ToString()));
                CloseForm();
            }
        }
        public override void LoadData()
        {
            try
            {
                if (mHr_Shift_Plan_V2 == null)
                {
                    // The first call only creates the object and shares it through DataObject; no
                    // data is loaded yet.
                    DataObject = new Hr_Shift_Plan_V2(GARRERIAMain);
                    mHr_Shift_Plan_V2 = (Hr_Shift_Plan_V2)DataObject;
                }
                else
                {
                    // The period, work day and work table are assigned before LoadData so the load
                    // sees the current values rather than those of the previous call.
                    mHr_Shift_Plan_V2.Day_Start = dayStart;
                    mHr_Shift_Plan_V2.Day_End = dayEnd;
                    mHr_Shift_Plan_V2.Day_Work = dayWork;
                    mHr_Shift_Plan_V2.Table_hr_time_work_v2 = timeWorkTable;
                    mHr_Shift_Plan_V2.LoadData();
                    ResetGridView();
                }
            
            }
            catch (Exception ex)
            {
                // Load errors are shown, but unlike UpdateRecord the form stays open.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
    }
}

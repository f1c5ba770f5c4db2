/*
 * Fills in the missing city, district and ward IDs on employee records by converting their stored
 * address text, then saves the result. For each row of the employee table, the address in P_ID is
 * converted only when City_ID, District_ID and Ward_ID are all empty. In the same way, TC_ID is
 * converted only when CTC_ID, DTC_ID and WTC_ID are all empty. A wait dialog shows progress
 * throughout.
 */
using System;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraReports.Parameters;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using Newtonsoft.Json;
using DevExpress.XtraTreeList;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : GARRERIA.Base.Forms.FrmDataList
    {
        private void ConvertEmployeeAddresses(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.WaitDialogShow("Sửa mã chấm công trên quản lý nhân viên", "", 0, 1);
                // Loads the employee data; its Hr_Info table is both iterated here and saved at
                // the end.
                Hr_Employee_Manager monitorData = new Hr_Employee_Manager(GARRERIAMain, string.Empty, false);
                int update = 0;
                int success = 0;
                // The update counter tallies successful P_ID conversions and the success counter
                // tallies successful TC_ID conversions.
                foreach (DataRow item in monitorData.Hr_Info.DataTable.Rows)
                {
                    try
                    {
                        // The caption shows the counts before the current row is processed. For
                        // example, after three P_ID and two TC_ID conversions it reads "3/ 2".
                        GARRERIAMain.WaitDialogSetCaption("Sửa mã chấm công " + update.ToString() + "/ " + success.ToString());
                        if (item["P_ID"] != null)
                        {
                            if (item["P_ID"] != DBNull.Value)
                            {
                                if (item["P_ID"].ToString().Trim().Length >= 0)
                                {
                                    // The conversion is skipped when any of the three ID columns
                                    // already holds a value, so rows that are already set are left
                                    // untouched.
                                    if (string.IsNullOrEmpty(item["City_ID"].ToString().Trim()) && string.IsNullOrEmpty(item["District_ID"].ToString().Trim()) && string.IsNullOrEmpty(item["Ward_ID"].ToString().Trim()))
                                    {
                                        string address = item["P_ID"].ToString().Trim();
                                        // The row and column name are passed so the conversion can
                                        // work on this row's P_ID address. A true result counts as
                                        // one converted row.
                                        if (Hr_Employee_Address_New.ConvertAddressToId(GARRERIAMain, item, "P_ID", address))
                                        {
                                            update = update + 1;
                                        }
                                    }
                                }
                            }
                        }
                        if (item["TC_ID"] != null)
                        {
                            if (item["TC_ID"] != DBNull.Value)
                            {
                                if (item["TC_ID"].ToString().Trim().Length >= 0)
                                {
                                    if (string.IsNullOrEmpty(item["CTC_ID"].ToString().Trim()) && string.IsNullOrEmpty(item["DTC_ID"].ToString().Trim()) && string.IsNullOrEmpty(item["WTC_ID"].ToString().Trim()))
                                    {
                                        string address = item["TC_ID"].ToString().Trim();
                                        if (Hr_Employee_Address_New.ConvertAddressToId(GARRERIAMain, item, "TC_ID", address))
                                        {
                                            success = success + 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                GARRERIAMain.WaitDialogSetCaption("Đang cập nhật vào dữ liệu");
                // The business-rule flag is cleared just before the single save that happens after
                // the whole loop.
                monitorData.Hr_Info.check_businessRule = false;
                monitorData.Hr_Info.UpdateData();
                GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                // The dialog is hidden before the error message is shown.
                GARRERIAMain.WaitDialogHide();
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// The container's components are disposed only when disposing is true, before the base
        /// form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

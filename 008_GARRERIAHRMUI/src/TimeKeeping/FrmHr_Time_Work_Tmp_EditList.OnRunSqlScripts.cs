/*
 * Runs the time-work SQL scripts from the edit list when Is_lock on mHr_Time_Work is not set,
 * showing a wait dialog while Run_SQL_Scripts executes and timing the call with a stopwatch. The
 * dialog is hidden and disposed before any message box appears, on both the normal path and the
 * exception path. Success reports the elapsed time, and failure reports either the message from
 * the business call or the exception text.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using DevExpress.Utils;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Tmp_EditList : FrmDataEditList
    {
        private void OnRunSqlScripts(object sender, EventArgs e)
        {
            // When Is_lock is set, only an info message is shown and no script runs.
            if (mHr_Time_Work.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager["Tháng_khóa", "Tháng_khóa"]);
                return;
            }

            try
            {
                waitDialog = new WaitDialogForm("Đang_chạy_SQL_Script",
                                                    GARRERIAMain.ResourceManager["Vui_lòng_chờ", "Đang_xử_lý_yêu_cầu"],
                                                    new Size(300, 50));

                var sw = new Stopwatch();
                sw.Start();

                var message = string.Empty;
                // An empty string is passed as the first argument, and message is filled by
                // reference but shown only when the call returns false.
                var result = mHr_Time_Work.Run_SQL_Scripts(string.Empty, ref message);
                waitDialog.Hide();
                waitDialog.Dispose();
                sw.Stop();
                if (result)
                {
                    // The elapsed time is shown as minutes, seconds and hundredths, so 83.456
                    // seconds appears as 01:23.45.
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager["SQL_Script_Thanh_cong", "SQL_Script_Thanh_cong"] + " " + sw.Elapsed.ToString(@"mm\:ss\.ff"));
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager["SQL_Script_Loi", "SQL_Script_Loi"] + ": " + message);
                }

            }
            catch (Exception ex)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager["SQL_Script_Loi", "SQL_Script_Loi"] + ": " + ex.Message);
                // After the user sees the error, the exception also goes to the application's
                // exception manager.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the managed-dispose path, and the base form's cleanup
            // runs in every case.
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

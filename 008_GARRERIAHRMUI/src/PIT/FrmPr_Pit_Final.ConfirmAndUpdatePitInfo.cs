/*
 * Runs the finalize action for the selected year. It opens a FrmPr_Pit_Info dialog built from
 * pitFinal's table and the year, then asks for a yes/no confirmation. After that it hands the
 * dialog's edited table to pitFinal.UpdateProxyInfo and shows a message for the result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PIT;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Final: FrmDataEditList
    {
        private void ConfirmAndUpdatePitInfo(object sender, EventArgs e)
        {
            var mfrm = new FrmPr_Pit_Info(GARRERIAMain, pitFinal.DataTable, selectedYear);
            // Only a Yes from the info dialog goes on; any other close skips the confirmation and
            // saving.
            if (mfrm.ShowDialog() == DialogResult.Yes)
            {
                var result = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager[ConstMsg.FTSMSG_QUESTION_FINALIZE_BY_AGGENT]);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // If pitFinal is null, the not-in-database message is shown and nothing is
                    // saved.
                    if (pitFinal != null)
                        if (pitFinal.UpdateProxyInfo(mfrm.mPrPitInfo.DataTable))
                        {
                            // Shown when UpdateProxyInfo returns true for the dialog's mPrPitInfo
                            // table; false gives the error message below.
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager[ConstMsg.FTSMSG_MESS_FINALIZE_SUCCESS]);
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager[ConstMsg.FTSMSG_MESS_FINALIZE_ERROR]);
                        }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager[ConstMsg.FTSMSG_MESS_NOTEXIST_IN_DB]);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in both cases so the base form frees its own resources.
            base.Dispose(disposing);
        }
    }
}

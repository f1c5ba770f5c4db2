/*
 * Two event handlers re-run the employee filter and differ only in how a thrown exception is
 * reported: one hands it to the main window's exception manager, the other shows its full text in
 * an error message box.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI;
using GARRERIA.Tools;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// The form show list of Employee
    /// </summary>
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        #region Event

        private void RefreshEmployeeView(object sender, EventArgs e)
        {
            try
            {
                ApplyEmployeeFilter();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void RefreshEmployeeViewShowError(object sender, EventArgs e)
        {
            try
            {
                ApplyEmployeeFilter();
            }
            catch (Exception ex)
            {
                // ToString includes the exception type, message and stack trace, so the user sees
                // the whole trace rather than only the message.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
        #endregion
    }
}

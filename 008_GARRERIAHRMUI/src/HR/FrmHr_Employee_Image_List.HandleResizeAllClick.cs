/*
 * Click handler that calls ResizeAll on the form's employeeImages object, confirms with an info
 * message, and routes any failure to the exception manager.
 */
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Image_List : FrmDataList
    {

        /// <summary>
        /// Resizes all employee images.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Event data.</param>
        private void HandleResizeAllClick(object sender, EventArgs e)
        {
            try
            {
                employeeImages.ResizeAll();
                // Reached only if ResizeAll returns without throwing, so the confirmation never
                // appears after a failure.
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(Resources.StringTable.Get(1646336));

            }
            catch (Exception ex)
            {
                // An exception from either call goes to the background exception handler rather
                // than escaping the event handler.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
    }
}

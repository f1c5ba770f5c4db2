/*
 * Starts the accounting application. It builds and runs the shared main object, creates the start
 * procedures from it, and shows the main form until that form closes. It then stores the program
 * path in a registry key. Any exception is caught and shown as an error message.
 */
using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
namespace GARRERIA.AccUI.Systems
{
    /// <summary>
    /// Class Startup : khởi động chương trình và chạy form chính
    /// </summary>
    public class Startup
    {
        private AccStartProcedures mStartProcedures;
        private GARRERIAMainForm mMainForm;
        private GARRERIAMain mGARRERIAMain;

        /// <summary>
        /// Contructor cho Startup
        /// </summary>
        public Startup()
        {
            try
            {
                mGARRERIAMain = new GARRERIAMain();
                mGARRERIAMain.Run();
                mStartProcedures = new AccStartProcedures(mGARRERIAMain);
                mMainForm = new MainFormAcc(mGARRERIAMain, mStartProcedures);
                // Application.Run blocks until the main form closes, so the registry key below is
                // written only after a normal close.
                System.Windows.Forms.Application.Run(mMainForm);
                RegManager.WriteKey("FULLPATH_FTSERP", Functions.GetPathName());
            }
            catch (GARRERIAException t)
            {
                // A wrapped system exception shows its own message; otherwise the exception's ID
                // is shown.
                if (t.SystemException != null)
                {
                    GARRERIAMessageBox.ShowErrorMessage(t.SystemException.Message);
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(t.ExceptionID);
                }
            }
            catch (Exception s)
            {
                GARRERIAMessageBox.ShowErrorMessage(s.Message);
            }
        }


        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            new Startup();
        }

    }
}

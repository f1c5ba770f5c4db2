/*
 * One button toggles an Azure cloud sign-in: it signs in when isInitialized is false and signs out
 * otherwise, and the flag and button caption track which state the form is in.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using System.Windows.Forms;
namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrmOption : GARRERIA.Base.Forms.FrmBaseForm
    {
        private async void button12_Click(object sender, System.EventArgs e)
        {
            try
            {

                // The login object is rebuilt before each sign-in, so credentials edited after
                // an earlier click are picked up.
                if (azureLogin == null || !isInitialized)
                    azureLogin = new AzureCloudLogin(extraPasswordBox.Textbox.EditValue.ToString(), extraSecretBox.Textbox.EditValue.ToString());
                if (!isInitialized)
                {
                    var result = await azureLogin.Login();
                    GARRERIAMessageBox.ShowInfoMessage(string.Format(GARRERIAMain.ResourceManager.GetString(HRMMessage.msg_login_success), result.Account.Username));
                    // Set only after Login returns and the message shows, so a failed sign-in
                    // leaves the form signed out and the next click retries.
                    isInitialized = true;
                    button12.Text = HRMText.TXTBTNLOGINAZURE_LOGOUT;
                }
                else
                {
                    await azureLogin.Logout();
                    // Cleared only after Logout completes; if Logout throws, the flag stays true
                    // and the button still offers logout.
                    isInitialized = false;
                    button12.Text = HRMText.TXTBTNLOGINAZURE;
                }

            }
            catch (System.Exception ex)
            {

                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}

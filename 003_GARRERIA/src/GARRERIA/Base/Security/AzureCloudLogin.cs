/*
 * Signs the user in and out through the shared MSAL client, asking for the user.read scope. Both
 * constructors write the ids into MsalClientHolder and rebuild the client, so the last instance
 * built sets the client that every instance uses. Login tries a silent token for the first cached
 * account and falls back to an interactive account picker when MSAL needs user interaction. Logout
 * removes the first cached account. Sign-in state is a static flag shared by all instances.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using System.Security.Cryptography;
using System.Windows.Forms;

using Microsoft.Identity.Client;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using CastHelpers;

namespace GARRERIA.Base.Security
{
    /// <summary>
    /// AzureCloudLogin
    /// </summary>
    public class AzureCloudLogin
    {
        /// <summary>
        /// Set true after a token is obtained and false after an account is removed; a failed login
        /// leaves it unchanged.
        /// </summary>
        private static bool mislogined = false;
        private static readonly string[] scopes = { "user.read" };

        /// <summary>
        /// MSAL Login Authentication
        /// * accessToken 사용
        /// </summary>
        /// <param name="ftsmain"></param>
        public AzureCloudLogin(GARRERIAMain ftsmain)
        {
            // The stored settings hold encrypted ids, which are decrypted before MSAL gets them.
            MsalClientHolder.ClientId = Functions.Decrypt(ftsmain.SystemVars["Azure_ClientID"].ToString());
            MsalClientHolder.TenantId = Functions.Decrypt(ftsmain.SystemVars["Azure_TenantID"].ToString());

            // Must come after both assignments, because Initialize reads these static fields when
            // it builds the client.
            MsalClientHolder.Initialize();
        }

        /// <summary>
        /// MSAL Login Authentication
        /// * accessToken 사용
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="tenantID"></param>
        public AzureCloudLogin(string clientID, string tenantID)
        {
            // These ids are used as given, with no decryption.
            MsalClientHolder.ClientId = clientID;
            MsalClientHolder.TenantId = tenantID;

            MsalClientHolder.Initialize();
        }

        /// <summary>
        /// 로그인 성공여부
        /// </summary>
        public static bool IsLogined
        {
            get { return mislogined; }
            private set { mislogined = value; }
        }
        /// <summary>
        /// 로그인 [isAcquireTokenSilent]캐쉬 된 비밀번호 사용 유무
        /// </summary>
        public async Task<AuthenticationResult> Login(bool isAcquireTokenSilent = true)
        {
            AuthenticationResult authResult = null;
            var accounts = await MsalClientHolder.ClientApp.GetAccountsAsync();
            // With an empty cache this is null, and the silent call then throws
            // MsalUiRequiredException, which sends control to the interactive branch below.
            var firstAccount = accounts.FirstOrDefault();

            try
            {
                if (isAcquireTokenSilent)
                {
                    authResult = await MsalClientHolder.ClientApp.AcquireTokenSilent(scopes, firstAccount).ExecuteAsync();
                }
                else
                {
                    // Passing false always shows the account picker, even when a valid cached
                    // token exists.
                    authResult = await MsalClientHolder.ClientApp.AcquireTokenInteractive(scopes)
                    .WithAccount(accounts.FirstOrDefault())
                    .WithPrompt(Prompt.SelectAccount)
                    .ExecuteAsync();
                }

                if (authResult != null)
                {
                    IsLogined = true;
                }
            }
            catch (MsalUiRequiredException ex)
            {
                try
                {
                    // This fallback runs when the silent call cannot finish without the user, for
                    // example because of an expired session or no cached account.
                    authResult = await MsalClientHolder.ClientApp.AcquireTokenInteractive(scopes)
                        .WithAccount(accounts.FirstOrDefault())
                        .WithPrompt(Prompt.SelectAccount)
                        .ExecuteAsync();

                    if (authResult != null)
                    {
                        IsLogined = true;
                    }
                }
                catch (MsalException msalEx)
                {
                    throw msalEx;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return authResult;
        }

        /// <summary>
        /// 로그아웃
        /// </summary>
        public async Task Logout()
        {
            var accounts = await MsalClientHolder.ClientApp.GetAccountsAsync();

            // When no account is cached, nothing is removed and IsLogined keeps its value.
            if (accounts.Any() == true)
            {
                try
                {
                    // Only the first cached account is removed, and any others stay in the cache.
                    await MsalClientHolder.ClientApp.RemoveAsync(accounts.FirstOrDefault());
                    IsLogined = false;
                }
                catch (MsalException ex)
                {
                    // Only the message is kept; the MSAL exception type and error code are lost.
                    throw new Exception(ex.Message);
                }
            }
        }
    }
}

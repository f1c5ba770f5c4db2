/*
 * Keeps one shared MSAL public client built from the static ClientId and TenantId. Callers set
 * both fields before calling Initialize. Initialize builds the client and registers file-backed
 * callbacks on its user token cache, so signed-in accounts can be reused across runs.
 */
using Microsoft.Identity.Client;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;

namespace CastHelpers
{
    /// <summary>
    /// MsalClientHolder
    /// </summary>
    internal static class MsalClientHolder
    {
        private static IPublicClientApplication clientApp;
        public static string ClientId = string.Empty;
        public static string TenantId = string.Empty;

        /// <summary>
        /// ClientApp
        /// </summary>
        public static IPublicClientApplication ClientApp { get { return clientApp; } }
        /// <summary>
        /// Start MSAL
        /// </summary>
        public static void Initialize()
        {
            // Each call replaces the previous client, and the true argument turns on authority
            // validation for the tenant.
            clientApp = PublicClientApplicationBuilder.Create(ClientId)
            .WithRedirectUri("https://login.live.com/oauth20_desktop.srf")
            .WithAuthority(AzureCloudInstance.AzurePublic, TenantId, true)
            .Build();

            TokenCachePersistence.RegisterCallbacks(clientApp.UserTokenCache);
        }
    }
}

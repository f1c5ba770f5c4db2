using Microsoft.Identity.Client;
using System.IO;
using System.Security.Cryptography;

namespace CastHelpers
{
    /// <summary>
    /// TokenCachePersistence
    /// </summary>
    internal static class TokenCachePersistence
    {
        /// <summary>
        /// Path to the token cache
        /// </summary>
        public static readonly string CacheFilePath = System.Reflection.Assembly.GetExecutingAssembly().Location + ".msalcache.bin3";

        /// <summary>
        /// Serialises reads and writes of the cache file between callbacks in this process.
        /// </summary>
        private static readonly object FileLock = new object();

        /// <summary>
        /// Is Save Local
        /// * DataProtectionScope.CurrentUser
        /// </summary>
        /// <param name="args"></param>
        public static void OnBeforeAccess(TokenCacheNotificationArgs args)
        {
            lock (FileLock)
            {
                // A missing file loads an empty cache and false replaces the contents instead of
                // merging. Unprotect works only for the same Windows user; a file copied from
                // another account throws here.
                args.TokenCache.DeserializeMsalV3(File.Exists(CacheFilePath)
                        ? ProtectedData.Unprotect(File.ReadAllBytes(CacheFilePath),null,DataProtectionScope.CurrentUser)
                        : null,false);
            }
        }

        /// <summary>
        /// Is Save Local
        /// * DataProtectionScope.CurrentUser
        /// </summary>
        /// <param name="args"></param>
        public static void OnAfterAccess(TokenCacheNotificationArgs args)
        {
            // if the access operation resulted in a cache update
            if (args.HasStateChanged)
            {
                lock (FileLock)
                {
                    // Saves only when MSAL reports a change, and always overwrites the whole file.
                    File.WriteAllBytes(CacheFilePath, ProtectedData.Protect(args.TokenCache.SerializeMsalV3(), null, DataProtectionScope.CurrentUser));
                }
            }
        }
        /// <summary>
        /// Registers the cache callbacks
        /// </summary>
        internal static void RegisterCallbacks(ITokenCache tokenCache)
        {
            // Both callbacks must be set together: loading without saving would lose new tokens,
            // and saving without loading would write over a cache that was never read.
            tokenCache.SetBeforeAccess(OnBeforeAccess);
            tokenCache.SetAfterAccess(OnAfterAccess);
        }
    }
}

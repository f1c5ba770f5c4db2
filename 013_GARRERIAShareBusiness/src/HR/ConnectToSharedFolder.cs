using System;
using System.IO;
using System.Net;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// The connection to the shared folder Lan_Manager stores documents in, held while it is
    /// not disposed. Here the share is a folder of this machine (mounted by the system), so
    /// connecting checks that it is there; the credential is the one the share was mounted with.
    /// </summary>
    public class ConnectToSharedFolder : IDisposable
    {
        private readonly string _networkName;

        public ConnectToSharedFolder(string networkName, NetworkCredential credentials)
        {
            _networkName = networkName;
            if (!Directory.Exists(networkName))
                throw new DirectoryNotFoundException(networkName);
        }

        public void Dispose()
        {
        }
    }
}

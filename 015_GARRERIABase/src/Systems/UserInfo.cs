using System;
using System.Net;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.Base.Systems
{
    /// <summary>
    /// Marked serializable so the whole session object, with all of its public fields, can be
    /// serialized and passed as one unit.
    /// </summary>
    [Serializable()]
    public class UserInfo
    {
        #region Variables

        /// <summary>The super administrator's user id; SecurityManager lets it pass every check.</summary>
        public const string SADMIN = "SADMIN";

        public bool IsSubOrg = false;
        /// <summary>Set when the session runs in test mode (off for every user of the program).</summary>
        public bool TestMode = false;
        /// <summary>Not 0 for a user who manages the system's settings.</summary>
        public int IsSupperManager = 0;
        public string UserID = string.Empty;
        public string UserName = string.Empty;
        public string UserGroupID = string.Empty;
        public string ClientIP = string.Empty;
        public string ClientMachineName = string.Empty;
        public string EmployeeId = string.Empty;
        public string OrganizationID = string.Empty;
        public string ParentOrganizationID = string.Empty;
        public string ModuleList = string.Empty;
        /// <summary>
        /// Filter organization + suborganization for Stock, PO...
        /// </summary>
        public string ListOrganizationID = string.Empty;
        /// <summary>
        /// Filter PRorganizationID for POStock
        /// </summary>
        public string ListPrOrganizationID = string.Empty;
        public string ListChildOrganizationID = string.Empty;
        public string ListParentOrganizationID = string.Empty;
        public string ListUserGroupID = string.Empty;

        public Guid POSShiftKey = Guid.Empty;
        public Guid HTShiftKey = Guid.Empty;
        public string RegisterID = string.Empty;
        public string Local_network = string.Empty;
        // When this user info was made, i.e. at login.
        public DateTime LoginTime = DateTime.Now;
        // The user's own filter on the check-in log (Dm_Time_CheckInOut); nothing sets it at login.
        public string ESLID = string.Empty;

        #endregion

        public UserInfo()
        {
            try
            {
                ClientMachineName = System.Environment.MachineName;
                IPAddress[] addr = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                // Each pass overwrites ClientIP, so it ends up holding the last address in the
                // list; an empty list leaves it as string.Empty.
                for (int i = 0; i < addr.Length; i++)
                {
                    IPAddress ipa = addr[i];
                    ClientIP = ipa.ToString();
                }
            }
            catch
            {
                // Any failure in the host lookup falls back to the loopback address, so the
                // constructor never throws for network reasons.
                ClientIP = "127.0.0.1";
            }
        }

        public bool UseModule(string moduleid)
        {
            // An empty ModuleList means no restriction: every module counts as enabled.
            if (ModuleList == string.Empty)
                return xValue.ToBoolean(FTStaticValues.yes);

            // Only modules found in ModuleList are enabled once the list has any content.
            if (Functions.InList(moduleid, ModuleList))
                return xValue.ToBoolean(FTStaticValues.yes);

            return xValue.ToBoolean(FTStaticValues.no);
        }
    }
}

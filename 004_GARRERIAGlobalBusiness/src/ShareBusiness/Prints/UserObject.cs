/*
 * Keeps a UserName and a Password as settable strings, both empty rather than null until assigned.
 */
using System.Data.SqlClient;
using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Prints
{
    public class UserObject
    {
        private string mUserName = string.Empty;
        private string mPassword = string.Empty;

        public string UserName
        {
            get { return mUserName; }
            set { mUserName = value; }
        }

        public string Password
        {
            get { return mPassword; }
            set { mPassword = value; }
        }

        /// <summary>
        /// Returns a shallow MemberwiseClone; since both fields are strings, the copy can be
        /// changed separately.
        /// </summary>
        public UserObject Copy()
        {
            return (UserObject)this.MemberwiseClone();
        }
    }
}

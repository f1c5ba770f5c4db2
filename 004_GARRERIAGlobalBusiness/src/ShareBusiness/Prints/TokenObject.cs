/*
 * Holds a Data, a Status and a Message string, each of which starts as an empty string instead of
 * null.
 */
using System.Data.SqlClient;
using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Prints
{
    public class TokenObject
    {
		private string mData = string.Empty;
		private string mStatus = string.Empty;
		private string mMessage = string.Empty;
		
		public string Data
        {
            get { return mData; }
            set { mData = value; }
        }
		 
		public string Status
        {
            get { return mStatus; }
            set { mStatus = value; }
        }
		 
		public string Message
        {
            get { return mMessage; }
            set { mMessage = value; }
        }
		
		/// <summary>
		/// Because all fields are strings, the shallow copy is independent in practice.
		/// </summary>
		public TokenObject Copy() {
			return (TokenObject)this.MemberwiseClone();
		}
	}
}

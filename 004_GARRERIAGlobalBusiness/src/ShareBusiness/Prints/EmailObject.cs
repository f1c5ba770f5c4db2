/*
 * Bundles the settings for one email message: sender display name, From address, PassWord, Host
 * and Port, To and CC, Subject, Body and Attachments. Each of these is a plain settable property.
 * No member parses or checks these values: To, CC and Attachments are each one string, and
 * whatever format they take is left to the code that reads them.
 */
using System.Data.SqlClient;
using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Prints
{
    public class EmailObject
    {
		private string mDisplayName;
		private string mFrom;
		private string mPassWord;
		private string mHost;
		/// <summary>
		/// An int left unset reads 0, because no default is assigned here.
		/// </summary>
		private int mPort;
		private string mTo;
		private string mCC;
		private string mSubject;
		private string mBody;
		private string mAttachments;
		
		public string DisplayName
        {
            get { return mDisplayName; }
            set { mDisplayName = value; }
        }
		 
		public string From
        {
            get { return mFrom; }
            set { mFrom = value; }
        }
		 
		public string PassWord
        {
            get { return mPassWord; }
            set { mPassWord = value; }
        }
		 
		public string Host
        {
            get { return mHost; }
            set { mHost = value; }
        }
		 
		public int Port
        {
            get { return mPort; }
            set { mPort = value; }
        }
		 
		public string To
        {
            get { return mTo; }
            set { mTo = value; }
        }
		 
		public string CC
        {
            get { return mCC; }
            set { mCC = value; }
        }
		 
		public string Subject
        {
            get { return mSubject; }
            set { mSubject = value; }
        }
		 
		public string Body
        {
            get { return mBody; }
            set { mBody = value; }
        }
		 
		public string Attachments
        {
            get { return mAttachments; }
            set { mAttachments = value; }
        }
		
		/// <summary>
		/// The fields are strings and an int, so the shallow MemberwiseClone copy can be changed
		/// without affecting the original.
		/// </summary>
		public EmailObject Copy() {
			return (EmailObject)this.MemberwiseClone();
		}
	}
}

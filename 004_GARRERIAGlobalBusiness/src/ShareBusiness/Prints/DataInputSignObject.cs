/*
 * Pairs a filesObject with a key string as a settable input holder, and can make a shallow copy of
 * itself.
 */
using System.Data.SqlClient;
using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Prints
{
    public class DataInputSignObject
    {
		private filesObject mfiles;
		private string mkey;
		
		public filesObject files
        {
            get { return mfiles; }
            set { mfiles = value; }
        }
		 
		public string key
        {
            get { return mkey; }
            set { mkey = value; }
        }
		
		/// <summary>
		/// MemberwiseClone copies the files reference, not the filesObject, so the copy and the
		/// original share one filesObject.
		/// </summary>
		public DataInputSignObject Copy() {
			return (DataInputSignObject)this.MemberwiseClone();
		}
	}
}

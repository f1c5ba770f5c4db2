/*
 * Pairs a fileId with fileContentSigned; both strings start empty, not null. dataObj is the item
 * type of OutputSignObject.data.
 */
using System.Data.SqlClient;
using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Prints
{
    public class dataObj
    {
		private string mfileId = string.Empty;
		private string mfileContentSigned = string.Empty;
		
		public string fileId
        {
            get { return mfileId; }
            set { mfileId = value; }
        }
		 
		public string fileContentSigned
        {
            get { return mfileContentSigned; }
            set { mfileContentSigned = value; }
        }
		
		/// <summary>
		/// A shallow copy that is independent in practice, because only immutable strings are
		/// copied.
		/// </summary>
		public dataObj Copy() {
			return (dataObj)this.MemberwiseClone();
		}
	}
}

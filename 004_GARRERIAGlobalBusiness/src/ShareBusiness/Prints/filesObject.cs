/*
 * Holds a fileId, a fileName and a fileContent, all starting as empty strings. DataInputSignObject
 * references an instance through its files property. Because only the reference is held, a change
 * to this object shows through both a DataInputSignObject and its shallow copies.
 */
using System.Data.SqlClient;
using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Prints
{
    public class filesObject
    {
		private string mfileId = string.Empty;
		private string mfileName = string.Empty;
		private string mfileContent = string.Empty;
		
		public string fileId
        {
            get { return mfileId; }
            set { mfileId = value; }
        }
		 
		public string fileName
        {
            get { return mfileName; }
            set { mfileName = value; }
        }
		 
		public string fileContent
        {
            get { return mfileContent; }
            set { mfileContent = value; }
        }
		
		/// <summary>
		/// Only strings are copied, so the clone is independent of its source.
		/// </summary>
		public filesObject Copy() {
			return (filesObject)this.MemberwiseClone();
		}
	}
}

/*
 * Holds a fileId and a fileContent, both empty strings until set. InputSignObject keeps an
 * instance in its files property.
 */
using System.Data.SqlClient;
using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Prints
{
    public class filesObj
    {
		private string mfileId = string.Empty;
		private string mfileContent = string.Empty;
		
		public string fileId
        {
            get { return mfileId; }
            set { mfileId = value; }
        }
		 
		public string fileContent
        {
            get { return mfileContent; }
            set { mfileContent = value; }
        }
		
		/// <summary>
		/// A shallow clone whose string fields can be reassigned without affecting the source.
		/// </summary>
		public filesObj Copy() {
			return (filesObj)this.MemberwiseClone();
		}
	}
}

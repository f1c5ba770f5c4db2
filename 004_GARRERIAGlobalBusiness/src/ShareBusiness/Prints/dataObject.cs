/*
 * Holds a fileId and a fileUrl, both starting as empty strings. dataObject is the element type of
 * DataOutputSignObject.data.
 */
using System.Data.SqlClient;
using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Prints
{
    public class dataObject
    {
        private string mfileId = string.Empty;
        private string mfileUrl = string.Empty;

        public string fileId
        {
            get { return mfileId; }
            set { mfileId = value; }
        }

        public string fileUrl
        {
            get { return mfileUrl; }
            set { mfileUrl = value; }
        }

        /// <summary>
        /// Both fields are strings, so the memberwise copy can be changed without touching the
        /// original.
        /// </summary>
        public dataObject Copy()
        {
            return (dataObject)this.MemberwiseClone();
        }
    }
}

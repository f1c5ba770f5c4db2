/*
 * Pairs two strings, base64XML and emailNMua, both empty by default; the properties store whatever
 * is given and Copy returns a shallow clone.
 */
namespace GARRERIA.ShareBusiness.Prints.HD
{
    public class inputTVan
    {
        private string mbase64XML = string.Empty;
        private string memailNMua = string.Empty;
        public inputTVan Copy()
        {
            return (inputTVan)this.MemberwiseClone();
        }

        public string base64XML
        {
            get { return this.mbase64XML; }
            set { this.mbase64XML = value; }
        }
        public string emailNMua
        {
            get { return this.memailNMua; }
            set { this.memailNMua = value; }
        }
    }
}

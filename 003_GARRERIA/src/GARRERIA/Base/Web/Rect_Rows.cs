/*
 * Holds the position and size of a rectangle on a page of a multi-page document, along with its
 * rotation, signature details and a signed flag. The only logic is in the constructor, which seeds
 * isOrigin from configuration. Every other field starts at its default and is set by callers
 * through the properties.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace GARRERIA.Base.Web
{
    public class Rect_Rows
    {
        private float fleft;
        private float ftop;
        private float fwidth;
        private float fheight;
        private int fnumPages;
        private int fpageIndex;
        private float frotation;
        private bool fisOrigin;
        private string fsignOfId;
        private string fsignEm;
        private string fsignStyle;
        private string fsignDigital;
        private bool fsigned;

        public Rect_Rows()
        {
            // isOrigin starts true only when the PDFReader configuration value converts to a
            // number above zero. For example, "1" gives true and "0" gives false. Callers can
            // still overwrite it afterwards through the setter.
            fisOrigin = Helpers.stringToInt(Global.Config["PDFReader"]) > 0;
        }
        public float left { get => fleft; set => fleft = value; }
        public float top { get => ftop; set => ftop = value; }
        public float width { get => fwidth; set => fwidth = value; }
        public float height { get => fheight; set => fheight = value; }
        public int numPages { get => fnumPages; set => fnumPages = value; }
        public int pageIndex { get => fpageIndex; set => fpageIndex = value; }
        public float rotation { get => frotation; set => frotation = value; }
        public string signOfId { get => fsignOfId; set => fsignOfId = value; }
        public string signEm { get => fsignEm; set => fsignEm = value; }
        public string signStyle { get => fsignStyle; set => fsignStyle = value; }
        public string signDigital { get => fsignDigital; set => fsignDigital = value; }
        public bool signed { get => fsigned; set => fsigned = value; }
        public bool isOrigin { get => fisOrigin; set => fisOrigin = value; }
    }
}

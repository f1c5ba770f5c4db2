using System.Xml;
using System.Xml.Linq;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// The XML helpers that the other pieces of PrintsExport call and no piece holds.
    /// </summary>
    public partial class PrintsExport
    {
        /// <summary>
        /// Writes the reply message of CreateTDPH to the file path and returns the path.
        /// </summary>
        public static string CreateTDPH(GARRERIAMain GARRERIAMain, string mst, string matdtchieu, string nntd, int status, string path)
        {
            CreateTDPH(GARRERIAMain, mst, matdtchieu, nntd, status).Save(path);
            return path;
        }

        /// <summary>
        /// The XmlDocument holding the same content as the XDocument.
        /// </summary>
        private static XmlDocument ToXmlDocument(XDocument xdocument)
        {
            XmlDocument xmlDocument = new XmlDocument();
            using (XmlReader reader = xdocument.CreateReader())
            {
                xmlDocument.Load(reader);
            }
            return xmlDocument;
        }

        /// <summary>
        /// An element with neither child elements nor text (an empty tag).
        /// </summary>
        private static bool IsEmpty(XElement element)
        {
            return !element.HasElements && string.IsNullOrEmpty(element.Value);
        }
    }
}

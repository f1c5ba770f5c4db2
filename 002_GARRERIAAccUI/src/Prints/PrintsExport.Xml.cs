using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Systems;
using Newtonsoft.Json;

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
        /// Sends the registration of the cash-register invoices (the receipt's TKhai, built and
        /// signed by GetXmlTKhai) to the tax authority, as ExportTBSS sends a notification.
        /// </summary>
        public static void ExportTKhai(GARRERIAMain GARRERIAMain, Prints_ReceiptManager voucherManaer, string filename, string filename2, string name, string path, string pr_key, DataRow printrow)
        {
            string signedfile = GetXmlTKhai(GARRERIAMain, voucherManaer, filename, filename2, name, path, pr_key, printrow);
            GARRERIA.ShareBusiness.POS.HD.inputTCT input = new GARRERIA.ShareBusiness.POS.HD.inputTCT();
            input.base64XML = Convert.ToBase64String(File.ReadAllBytes(signedfile));
            input.prKey = pr_key;
            string user = JsonConvert.SerializeObject(input);
            user = user.Replace(":{", ":[{").Replace("},", "}],");
            CallApiTCTPOST(GARRERIAMain, user);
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

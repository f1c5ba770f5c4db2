/*
 * Sends a SOAP request. Execute parses the caller's envelope text, posts it to the given URL
 * through a request prepared by CreateWebRequest, and parses the whole response body into a new
 * XmlDocument.
 */
using System.IO;
using System.Net;
using System.Xml;

namespace GARRERIA.ShareBusiness.Acc
{
    public static class Get_NewXML_Provinces
    {
        public static XmlDocument Execute(string bodyxml, string urlxml)
        {
            HttpWebRequest request = CreateWebRequest(urlxml);
            XmlDocument soapEnvelopeXml = new XmlDocument ();

            // Malformed body XML throws here, before the request stream is opened, so nothing is
            // sent.
            soapEnvelopeXml.LoadXml(bodyxml);

            using (Stream stream = request.GetRequestStream())
            {
                soapEnvelopeXml.Save(stream);
            }
           
            using (WebResponse response = request.GetResponse())
            {
                using (StreamReader rd = new StreamReader(response.GetResponseStream()))
                {
                    string soapResult = rd.ReadToEnd();
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external resources referenced by the response are not
                    // fetched while parsing.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(soapResult);
                    return xmlDoc;
                }
            }
            
        }

        public static HttpWebRequest CreateWebRequest(string urlxml)
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(urlxml);
            // Adds a SOAPAction header with an empty value.
            webRequest.Headers.Add(@"SOAPAction:");
            webRequest.ContentType = "text/xml;charset=\"utf-8\"";
            webRequest.Accept = "text/xml";
            webRequest.Method = "POST";
        
            return webRequest;
        }
    }
}

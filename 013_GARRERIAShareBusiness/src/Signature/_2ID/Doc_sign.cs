/*
 * Sends a document-signing request to an external HTTP endpoint. Each method runs a stored
 * procedure through ftsmain.DbMain, takes employeeid from the first row as the customer id, and
 * builds a JSON body with fixed path, file data and signer-role values. It then posts the body
 * with a Client-Key header and blocks until the response arrives. The result is either the
 * response body text or an "Error:" string built from the status. RequestSignCustom sends the same
 * body plus a nested property object.
 */
using System.Data;
using System.Net.Http;
using System.Text;
using GARRERIA.Base.Systems;
using Newtonsoft.Json;

namespace GARRERIA.ShareBusiness.Signature._2ID
{
    public static class Doc_Sign
    {
        /// <summary>
        /// These fields are public static and not readonly, so an assignment anywhere changes the
        /// endpoint and keys for every later request from both methods.
        /// </summary>
        public static string apiUrl = "https://apib.2id.com.vn/api/channels/m2m?api=chanGetLink";
        public static string apiKey = "YOUR_API_KEY";
        public static string keyAuthen = "YOUR_KEY_AUTHEN";
        public static string RequestSignDefault(GARRERIAMain ftsmain)
        {
            using (var client = new HttpClient())
            {
                string get = "dbo.CTR_Contract_ECM_esign_doc_getdataforemail";
                // The procedure name goes in as command text with one parameter name. The table
                // needs at least one row, because Rows[0] below throws IndexOutOfRangeException
                // when it is empty.
                DataTable TableFile = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(get), new string[] { "@businesses" });
                client.DefaultRequestHeaders.Add("Client-Key", apiKey);
                string uri = "path";
                string content = "filedata";
                object customerId = TableFile.Rows[0]["employeeid"];
                // The role names are serialized as a JSON array in exactly this order.
                string[] SignList = { "ceo_approved", "customer", "supervisor_approved" };
                string keyCode = keyAuthen;
                // JsonConvert uses the anonymous type's property names as JSON keys, so the body
                // comes out as
                // {"path":"path","filedata":"filedata","customerId":…,"signList":[…],"keyCode":…}.
                var body = new
                {
                    path = uri,
                    filedata = content,
                    customerId = customerId,
                    signList = SignList,
                    keyCode = keyCode
                }
                ;
                string json = JsonConvert.SerializeObject(body);
                var content2 = new StringContent(json, Encoding.UTF8, "application/json");
                // .Result blocks the calling thread. A network or timeout failure surfaces as an
                // AggregateException instead of the "Error:" string.
                var response = client.PostAsync(apiUrl, content2).Result;

                // A non-success status does not throw. It returns text such as "Error: NotFound
                // Not Found", so callers must check that prefix to tell failure from a response
                // body.
                if (!response.IsSuccessStatusCode)
                {
                    return $"Error: {response.StatusCode} {response.ReasonPhrase}";
                }

                string responseContent = response.Content.ReadAsStringAsync().Result;
                return responseContent;
            }
        }
        public static string RequestSignCustom(GARRERIAMain ftsmain)
        {
            using (var client = new HttpClient())
            {
                string get = "dbo.CTR_Contract_ECM_esign_doc_getdataforemail";
                DataTable TableFile = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(get), new string[] { "@businesses" });
                client.DefaultRequestHeaders.Add("Client-Key", apiKey);
                string uri = "path";
                string content = "filedata";
                object customerId = TableFile.Rows[0]["employeeid"];
                string[] SignList = { "ceo_approved", "customer", "supervisor_approved" };
                string keyCode = keyAuthen;
                var body = new
                {
                    path = uri,
                    filedata = content,
                    customerId = customerId,
                    signList = SignList,
                    keyCode = keyCode,
                    property = new
                    {
                        linkRedirect = "https://docs.example/files/upload/notice_document.pdf",
                        reference = "LINK_DOC_TO_OK",
                        account = "DemoAccount",
                        stepcode = "64B88DBA-E09F-4608-802D-348F8292D733",
                        option = new
                        {
                            posX = 0,
                            posY = 0,
                            width = 0,
                            height = 0
                        }
                    }
                }
                ;
                string json = JsonConvert.SerializeObject(body);
                var content2 = new StringContent(json, Encoding.UTF8, "application/json");
                var response = client.PostAsync(apiUrl, content2).Result;

                if (!response.IsSuccessStatusCode)
                {
                    return $"Error: {response.StatusCode} {response.ReasonPhrase}";
                }

                string responseContent = response.Content.ReadAsStringAsync().Result;
                return responseContent;
            }
        }
    }
}

/*
 * Adds ZNS message sending, adjustment lookups and status changes to the POS sale manager. A
 * static helper reads the SMS password from the system variable table. SendZNS posts one JSON
 * template message per detail row to a URL, authorization header and sender taken from system
 * variables, and logs each request, response and attempt. The instance methods work on the first
 * row of the loaded sale. They look up adjustment records keyed by its PR_KEY and, after a
 * permission check, move its STATUS between DRAFT, WAIT and CHECKED and save it through
 * UpdateData.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.ShareBusiness.POS;
using System.Net;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
namespace GARRERIA.POSBusiness.Sale
{
    public partial class Pos_SaleManager : ManagerBase
    {
        /// <summary>
        /// Returns the VAR_VALUE of the SEND_SMS_PASS row. It returns an empty string when there is
        /// no row, when the value is NULL, or when the query throws; in that last case the
        /// exception goes to the exception manager and is not rethrown.
        /// </summary>
        public static string GetSEND_SMS_PASS(GARRERIAMain mGARRERIAMain)
        {
            string smsPass = string.Empty;
            try
            {
                // L?y gia tr? c?a SEND_SMS_PASS
                string query = "SELECT VAR_VALUE FROM SYS_SYSTEMVAR WHERE VAR_NAME = 'SEND_SMS_PASS'";
                DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(query);
                Object result = mGARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                // Ki?m tra k?t qu?
                if (result != null && result != DBNull.Value)
                {
                    smsPass = result.ToString();
                }
            }
            catch (Exception ex)
            {
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            return smsPass;
        }
        /// <summary>
        /// Works through each row of pos_sendSms_detail, which needs PR_DETAIL_ID, PHONE and
        /// CONTENT_SMS columns. For each row it fills template fields from the partner and its
        /// organization, then posts the request. err is set to TRUE once a response is read and to
        /// the exception message after a WebException, so with several rows it holds the outcome of
        /// the last row that had a phone. When no row has a phone, err is not touched.
        /// </summary>
        public static void SendZNS(GARRERIAMain garreriaMain, DataTable pos_sendSms_detail,string itemid, DateTime senddate, string templateid, string cost, ref string err)
        {
            try
            {
                // TLS 1.2
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.Expect100Continue = true;

                // These values are read once before the loop, so every row goes to the same URL
                // with the same authorization and sender.
                string _url_send_sms_zns = garreriaMain.SystemVars.GetSystemVar("URL_SEND_SMS_ZNS").ToString();
                string authorization_send_sms_zns = garreriaMain.SystemVars.GetSystemVar("AUTHORIZATION_SEND_SMS_ZNS").ToString();
                string from_send_sms_zns = garreriaMain.SystemVars.GetSystemVar("FROM_SEND_SMS_ZNS").ToString();
                string tenkhachhang = string.Empty;

                DataRow rPartner;
                string makhachhang = string.Empty;

                string parconame = string.Empty;
                string address = string.Empty;
                DataRow rMaster;
                string phonenumber = string.Empty;
                string pr_detail_id = string.Empty;
                // The name, store and address variables are declared outside the loop and reset
                // at the start of each row, so a row whose partner or organization is missing
                // gets empty values.
                foreach (DataRow row in pos_sendSms_detail.Rows)
                {
                    pr_detail_id = row["PR_DETAIL_ID"].ToString();
                    tenkhachhang = string.Empty;
                    makhachhang = string.Empty;
                    parconame = string.Empty;
                    address = string.Empty;
                    rPartner = ObjectBase.GetRowByID(garreriaMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);
                    phonenumber = row["PHONE"].ToString();
                    
                    
                    if (rPartner != null)
                    {
                        tenkhachhang = rPartner["PR_DETAIL_NAME"].ToString();
                        // The organization ID is the first six characters of the partner's
                        // PR_DETAIL_ID, e.g. ABC123-0045 gives ABC123. An ID shorter than six
                        // characters makes Substring throw ArgumentOutOfRangeException.
                        makhachhang = rPartner["PR_DETAIL_ID"].ToString().Substring(0, 6);
                        rMaster = ObjectBase.GetRowByID(garreriaMain, "DM_ORGANIZATION", "ORGANIZATION_ID", makhachhang);
                        if (rMaster != null)
                        {
                            parconame = rMaster["ORGANIZATION_NAME"].ToString();
                            address = rMaster["ADDRESS"].ToString();
                        }
                    }
                    // A new ID is made for each row and sent as client_req_id. The finally block
                    // logs the attempt under this same ID, so the log entry matches the request.
                    Guid clientReqId = Guid.NewGuid();
                    // Rows with an empty phone get no request and no log entry.
                    if (!string.IsNullOrEmpty(phonenumber))
                    {
                        try
                        {
                            // ma_khach_hang gets the full pr_detail_id, while the six-character
                            // prefix is used only for the organization lookup. Month and year come
                            // from senddate without padding, so March gives 3.
                            var requestData = new RequestDataSZN
                            {
                                from = from_send_sms_zns,
                                to = NormalizePhoneNumber(phonenumber),
                                client_req_id = clientReqId.ToString(),
                                template_id = templateid,
                                dlr = 1,
                                template_data = new TemplateData
                                {
                                    ten_khach_hang = tenkhachhang,
                                    ma_khach_hang = pr_detail_id,
                                    thang = senddate.Month.ToString(),
                                    nam = senddate.Year.ToString(),
                                    ma_san_pham = itemid,
                                    ten_cua_hang = parconame,
                                    dia_chi = address,
                                    cost = cost
                                }
                            };
                            string jsonData = JsonConvert.SerializeObject(requestData);

                            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(_url_send_sms_zns);
                            httpWebRequest.Method = "POST";
                            httpWebRequest.ContentType = "application/json";
                            httpWebRequest.Headers.Add("Authorization", authorization_send_sms_zns);
                            httpWebRequest.Timeout = 30000; // Set timeout to 30 seconds
                            // The request is written to the error log before it is sent, so the
                            // full payload, including name and phone, is logged for every attempt.
                            garreriaMain.ExceptionManager.LogError("Request: "+jsonData);
                            using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                            {
                                streamWriter.Write(jsonData);
                            }
                            // Any response that can be read counts as success, whatever its body
                            // says. GetResponse throws WebException for error status codes, which
                            // sends control to the catch below.
                            using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                                using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
                                {
                                    var responseText = streamReader.ReadToEnd();
                                    garreriaMain.ExceptionManager.LogError("Response: " + responseText);
                                    err = "TRUE";
                                }

                        }
                        catch (WebException ex)
                        {
                            garreriaMain.ExceptionManager.LogError(ex.Message);
                            string responseError = string.Empty;
                            // Response is null when no HTTP reply arrived, for example on a
                            // timeout or a failed connection. In that case the error body stays
                            // empty.
                            if (ex.Response != null)
                            {
                                using (var errorResponse = (HttpWebResponse)ex.Response)
                                {
                                    using (var streamReader = new StreamReader(errorResponse.GetResponseStream()))
                                    {
                                        responseError = streamReader.ReadToEnd();
                                        garreriaMain.ExceptionManager.LogError("Error details: " + responseError);
                                    }
                                }
                            }
                            // Writes a failure entry under a fresh GUID, with the server's error
                            // body as content and no phone or partner. This is an extra entry; the
                            // finally block still writes its own entry for the same row.
                            Add_Pos_Notifications_log(garreriaMain, Guid.NewGuid(), string.Empty, string.Empty, Pos_Notifications_Type.CHU_DONG, responseError, false, false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                            garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID, templateid, "ZALO");
                            // At this point err still holds the value from an earlier row or from
                            // the caller. It is logged first and then replaced by the exception
                            // message.
                            garreriaMain.ExceptionManager.LogError(err);
                            err = ex.Message;
                        }
                        finally
                        {
                            // Runs for every row that has a phone, on success or failure. It
                            // records the row's CONTENT_SMS rather than the JSON that was sent,
                            // under clientReqId, together with the phone, the partner and the
                            // organization ID.
                            Add_Pos_Notifications_log(garreriaMain, clientReqId, string.Empty, string.Empty, Pos_Notifications_Type.CHU_DONG, row["CONTENT_SMS"].ToString(), false, false, phonenumber, pr_detail_id, string.Empty, string.Empty, string.Empty, makhachhang,
                                    garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID, templateid, "ZALO");
                            
                        }
                    }
                }

            }
            catch (WebException ex)
            {
                // Only WebException is caught here. Other exceptions, such as a failed Substring,
                // end the loop and reach the caller.
                garreriaMain.ExceptionManager.LogError(ex.Message);
            }
        }
        /// <summary>
        /// Builds a digit string of the given length whose first digit is 1 to 9, so it never
        /// starts with zero; for example, length 3 could give 407. A length of 1 returns only the
        /// start digit.
        /// </summary>
        public static string GenerateRandomClientReqId(int length = 10)
        {
            if (length < 1)
                throw new ArgumentException("Length must be at least 1.");

            Random random = new Random();
            // The upper bound of Random.Next is exclusive, so '9' + 1 is needed to include 9.
            char start = (char)random.Next('1', '9' + 1); // ch? s? t? '1' ??n '9'
            char[] remainingChars = new char[length - 1];

            for (int i = 0; i < length - 1; i++)
            {
                remainingChars[i] = (char)random.Next('0', '9' + 1); // ch? s? t? '0' ??n '9'
            }

            return start + new string(remainingChars);
        }


        /// <summary>
        /// Turns a ten-digit number with a leading zero into the 84 form, e.g. 0912345678 becomes
        /// 84912345678. Any other length or prefix, including a number with spaces or a leading
        /// plus, is returned unchanged.
        /// </summary>
        private static string NormalizePhoneNumber(string phoneNumber)
            {
                if (phoneNumber.Length == 10 && phoneNumber.StartsWith("0"))
                {
                    return "84" + phoneNumber.Substring(1);
                }

                return phoneNumber;
            }

            /// <summary>
            /// Returns the first two consecutive digits in input, e.g. AB123 gives 12, or an empty
            /// string when there are none.
            /// </summary>
            private static string ExtractDigits(string input)
            {
                Match match = Regex.Match(input, @"\d{2}");
                return match.Success ? match.Value : string.Empty;
            }

        /// <summary>
        /// Returns the PR_KEYs of POS_SALE rows that have the given TRAN_ID and whose ADJUST_PR_KEY
        /// equals the current sale's PR_KEY, joined with commas. For example, keys 7 and 9 give
        /// "7,9", and no match gives an empty string. A null tranid is sent as an empty string.
        /// </summary>
        public string GetCorrespondingTransactionAdjiust(string tranid)
        {
            string cmdText = "select pr_key from POS_SALE WHERE TRAN_ID=@TRAN_ID AND ADJUST_PR_KEY='" + this.mPos_Sale.GetValue("PR_KEY") + "'";

            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            DbParameter tranParameter = command.CreateParameter();
            tranParameter.ParameterName = "@TRAN_ID";
            tranParameter.Value = tranid ?? string.Empty;
            command.Parameters.Add(tranParameter);

            DataTable table = this.GARRERIAMain.DbMain.LoadDataTable(command, "TMP");

            string str = string.Empty;

            foreach (DataRow row in table.Rows)
            {
                str = str + row["PR_KEY"].ToString() + ",";
            }

            if (str != string.Empty)
            {
                // Removes the comma added after the last key.
                str = str.Substring(0, str.Length - 1);
            }

            return str;
        }
        /// <summary>
        /// Returns the first SALE_ADJUST_INFO key whose FR_KEY equals the current sale's PR_KEY.
        /// ExecuteScalar gives null when there are no rows and DBNull for a NULL key, and both
        /// cases return null.
        /// </summary>
        public object GetSaleAdjiustInfo()
        {
            string cmdText = "select TOP 1 pr_key from SALE_ADJUST_INFO WHERE FR_KEY='" + this.mPos_Sale.GetValue("PR_KEY") + "'";

            object adjustInfoKey = this.GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText));

            if (adjustInfoKey == System.DBNull.Value)
            {
                return null;
            }
            return adjustInfoKey;
        }
        /// <summary>
        /// Acts only when row 0 of the sale exists. The status change and the save come after the
        /// TRANSACTION_APPROVE check.
        /// </summary>
        public void Approve()
        {
            if (this.mPos_Sale.IsValidRow(0))
            {

                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TRANSACTION_APPROVE, DataAction.ExecuteAction, this.GetOrganizationID());

                this.mPos_Sale.SetValue(0, "STATUS", "CHECKED");

                this.UpdateData();

            }
        }
        /// <summary>
        /// Returns the sale to DRAFT only when VAT_TRAN_NO is empty. A sale that has a VAT number
        /// keeps its status, and no error is raised.
        /// </summary>
        public void UnApprove()
        {
            if (this.mPos_Sale.IsValidRow(0))
            {

                if (this.mPos_Sale.GetValue("VAT_TRAN_NO").ToString() == string.Empty)
                {

                    this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TRANSACTION_APPROVE, DataAction.ExecuteAction, this.GetOrganizationID());


                    this.mPos_Sale.SetValue(0, "STATUS", "DRAFT");

                    this.UpdateData();

                }
            }
        }
        /// <summary>
        /// Sets STATUS to WAIT under the same TRANSACTION_APPROVE permission that Approve uses.
        /// </summary>
        public void AddWait()
        {
            if (this.mPos_Sale.IsValidRow(0))
            {

                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TRANSACTION_APPROVE, DataAction.ExecuteAction, this.GetOrganizationID());

                this.mPos_Sale.SetValue(0, "STATUS", "WAIT");

                this.UpdateData();

            }
        }
        /// <summary>
        /// Reaches the same CHECKED status as Approve, but requires TRANSACTION_CHECK instead of
        /// TRANSACTION_APPROVE.
        /// </summary>
        public void Check()
        {
            if (this.mPos_Sale.IsValidRow(0))
            {

                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TRANSACTION_CHECK, DataAction.ExecuteAction, this.GetOrganizationID());


                this.mPos_Sale.SetValue(0, "STATUS", "CHECKED");

                this.UpdateData();

            }
        }
        /// <summary>
        /// Creates the print manager on first use and reuses it after that. The warehouse comes
        /// from the DM_ORGANIZATION_MAPPING row keyed by the logged-in user's organization, not the
        /// sale's. Without a mapping row, an empty warehouse ID is passed. TRAN_DATE is cast
        /// directly, so it must hold a DateTime.
        /// </summary>
        public override DataView GetVatTranNo(string prints_id, string prints_serie)
        {
            if (mPrintManager == null)
            {
                mPrintManager = new PrintsManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), GetDm("DM_WAREHOUSE"));
            }

            String useWarehouseID = string.Empty;
            DataRow rMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);

            if (rMapping != null)
            {
                useWarehouseID = rMapping["USE_WAREHOUSE_ID"].ToString();
            }

            return mPrintManager.GetTablePrintsBalance(useWarehouseID, prints_id, prints_serie, (DateTime)mPos_Sale.GetValue("TRAN_DATE"));
        }
    }
}

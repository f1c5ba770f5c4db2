/*
 * Sends an invoice email through an HTTP API instead of talking to a mail server directly. The
 * constructor reads MAIL_HOST, MAIL_PORT and URL_API from the system variables. The caller then
 * fills the public fields and calls SendByAPI. SendByAPI checks every To and CC address, probes
 * the API URL, then sends one GET request with every field URL-escaped in the query string. Any
 * reply other than "OK" becomes an exception.
 */
using System;
using System.Net;
using System.Net.Mail;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace GARRERIA.AccBusiness.Prints
{
    public class EmailOLd
    {
        /// <summary>
        /// Filled by int.Parse in the constructor, which throws if MAIL_PORT is not a number.
        /// </summary>
        public int Port;
        private GARRERIAMain mGARRERIAMain;

        public GARRERIAMain GARRERIAMain
        {
            get { return mGARRERIAMain; }
            set { mGARRERIAMain = value; }
        }

        public string From = string.Empty;
        public string Password = string.Empty;
        public string Host = string.Empty;
        public string UrlApi = string.Empty;
        public string UserIdSendEmail = string.Empty;


        public string To = string.Empty;
        public string CC = string.Empty;
        public string Subject = string.Empty;
        public string Body = string.Empty;
        public string DisplayName = string.Empty;
        public string PathAttachment = string.Empty;
        public string pr_detail = string.Empty;
        public string taxfilenumber = string.Empty;
        public string printsid = string.Empty;
        public string vat_tran_no = string.Empty;
        public string verification_code = string.Empty;
        public string pr_detail_eng = string.Empty;
        public string support_phone_number = string.Empty;
        public string support_email = string.Empty;
        public string total_amount = string.Empty;
        public string prints_pr_detail = string.Empty;
        public string vat_tran_date = string.Empty;
        public int get_from = 1;//gửi từ 1 hóa đơn

        public EmailOLd(GARRERIAMain GARRERIAMain)
        {
            mGARRERIAMain = GARRERIAMain;
            this.Host = this.GARRERIAMain.SystemVars.GetSystemVar("MAIL_HOST").ToString();
            this.Port = int.Parse(this.GARRERIAMain.SystemVars.GetSystemVar("MAIL_PORT").ToString());
            this.UrlApi = this.GARRERIAMain.SystemVars.GetSystemVar("URL_API").ToString();

        }

        /// <summary>
        /// Any failure while downloading URL becomes a localized service-invalid exception. The
        /// response body is ignored, so this only checks that the URL can be reached.
        /// </summary>
        public void checkAPI(string URL)
        {
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                client.DownloadString(URL);
            }
            catch (Exception)
            {
                throw new GARRERIAException(GARRERIAMain.MsgManager.Localize("MSG_SERVICE_EMAIL_IS_INVALID"));
            }
        }

        public string[] GetListEmail(string strEmail)
        {
            strEmail = strEmail.Replace(" ", "");
            strEmail = strEmail.Replace("/", ";");
            strEmail = strEmail.Replace(",", ";");
            return strEmail.Split(';');
        }
        public Boolean CheckValidEmail(string Email)
        {
            string strEmail = string.Empty;
            strEmail = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])?@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$";
            if (System.Text.RegularExpressions.Regex.IsMatch(Email, strEmail))
                return true;
            else
                return false;

        }

        /// <summary>
        /// Checks happen in a set order: To addresses, then CC, then the API probe, then the real
        /// request. Any failure throws before anything is sent.
        /// </summary>
        public string SendByAPI()
        {
            
            // An empty To splits into one empty entry, which fails validation, so at least one
            // recipient is required.
            string[] lstemail = this.GetListEmail(To);
            for (int i = 0; i < lstemail.Length; i++)
            {
                if (!CheckValidEmail(lstemail[i]))
                {
                    throw new GARRERIAException(this.GARRERIAMain.MsgManager.Localize("MSG_EMAIL_NGUOI_NHAN_KHONG_HOP_LE"));
                }
            }
            // CC is optional. A value that is empty or only whitespace skips the CC checks.
            if (CC.Trim().Length > 0)
            {
                string[] lstemailCC = this.GetListEmail(CC);
                for (int i = 0; i < lstemailCC.Length; i++)
                {
                    if (!CheckValidEmail(lstemailCC[i]))
                    {
                        throw new GARRERIAException(this.GARRERIAMain.MsgManager.Localize("MSG_EMAIL_CC_KHONG_HOP_LE"));
                    }
                }
            }

            checkAPI(this.UrlApi);
            string strURL = this.UrlApi;

            // Each text value is escaped by QueryValue. Port and get_from are added as plain
            // numbers.
            strURL += "api/SendSMS/Send_Email_Print/?DisplayName=" + QueryValue(DisplayName) + "&MailFrom=" + QueryValue(From) + "&MailPassWord=" + QueryValue(Password) + "&host=" + QueryValue(Host) + "&port=" + Port.ToString() + "&ToEmail=" + QueryValue(To) + "&CCEmail=" + QueryValue(CC) + "&Subject=" + QueryValue(Subject) + "&Body=" + String.Empty + "&PathAttachment=" + QueryValue(PathAttachment) + "&get_from=" + get_from.ToString() + "&pr_detail=" + QueryValue(pr_detail) + "&pr_detail_eng=" + QueryValue(pr_detail_eng) + "&vat_tran_date=" + QueryValue(vat_tran_date) + "&vat_tran_no=" + QueryValue(vat_tran_no) + "&printsid=" + QueryValue(printsid) + "&taxfilenumber=" + QueryValue(taxfilenumber) + "&verification_code=" + QueryValue(verification_code) + "&support_phone_number=" + QueryValue(support_phone_number) + "&support_email=" + QueryValue(support_email) + "&total_amount=" + QueryValue(total_amount) + "&prints_pr_detail=" + QueryValue(prints_pr_detail);
            using (var client = new System.Net.Http.HttpClient())
            {
                var endpoint = new Uri(strURL);

                // Uses .Result, which blocks the calling thread until the response and its body
                // arrive.
                var result = client.GetAsync(endpoint).Result;

                var json = result.Content.ReadAsStringAsync().Result;

                // The reply must be a JSON string literal. A body of "OK" in quotes deserializes
                // to OK. Any other string becomes the exception message. A non-string JSON body
                // makes DeserializeObject throw.
                string results = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(json);
                if (results != "OK")
                {
                    throw new GARRERIAException(results);
                }
                return results;
            }

        }

        /// <summary>
        /// Treats null as empty, then percent-encodes reserved characters. For example, "a&amp;b c"
        /// becomes "a%26b%20c", so the value cannot split the query string.
        /// </summary>
        private static string QueryValue(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }


    }
}

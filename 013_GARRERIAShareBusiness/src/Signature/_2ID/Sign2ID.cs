/*
 * Builds the settings for a remote signing API and uses them to sign PDF bytes one field at a
 * time. GetApiConfig picks a production or UAT config key from the BankCode system variable, reads
 * the config from app storage or a JSON file, and deserializes it. SignApiToByte takes a SignInfo
 * carrying those settings, the certificate alias and the field positions. For each field it posts
 * the current PDF bytes and, on success, swaps in the signed result, so each later field is signed
 * onto the output of the one before it.
 */
using iTextSharp.text.pdf;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using GARRERIA.ShareBusiness.OA_WeCom;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Web;
using GARRERIA.ShareBusiness;

namespace GARRERIA.ShareBusiness.Signature._2ID
{
    public class Sign2ID
    {
        public Sign2ID()
        {
        }       
        public static Sign2IDSetting GetApiConfig(GARRERIAMain garreriaMain, string appDataFile)
        {
            // Stays 0 if BankCode is missing or not an integer, because the parse failure is
            // swallowed. A value of 0 then selects the UAT key unless Sign2ID_BankCode.T_Bank is
            // itself 0.
            int BankCode = 0;
            try
            {
                BankCode = int.Parse(garreriaMain.SystemVars["BankCode"]+ "");
            }
            catch (Exception)
            {

            }
            // Only an exact match with T_Bank selects the SIGNATRE_2ID key; any other bank code
            // falls through to SIGNATRE_2ID_UAT.
            string App_Config = BankCode == Sign2ID_BankCode.T_Bank ? App_Config_Default.SIGNATRE_2ID : App_Config_Default.SIGNATRE_2ID_UAT;
            Sign2IDSetting setting = new Sign2IDSetting();
            string configData = Sys_App_Config.GetAppConfig(garreriaMain, App_Config, Sign2ID_Setting.bUseCache);
            // Stored config takes priority; the file fallback runs only when it comes back null or
            // empty.
            if(string.IsNullOrEmpty(configData))
            {
                if (string.IsNullOrEmpty(appDataFile))
                {
                    try
                    {
                        // With no caller path given, the file name follows the chosen key, e.g.
                        // the base directory plus Data plus the key name with a .json extension.
                        appDataFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", $"{App_Config}.json");
                    }
                    catch (Exception)
                    {

                    }
                }

                try
                {
                    if (System.IO.File.Exists(appDataFile))
                    {
                        configData = System.IO.File.ReadAllText(appDataFile);
                    }
                }
                catch (Exception)
                {

                }

                try
                {
                    // Unlike the stored-config branch, no StringToArrayConverter is passed here.
                    // If neither source yields data, the failure is swallowed.
                    setting = JsonConvert.DeserializeObject<Sign2IDSetting>(configData);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    setting = JsonConvert.DeserializeObject<Sign2IDSetting>(configData, new StringToArrayConverter());
                }
                catch (Exception)
                {
                }
            }
            // Every read and parse error above is caught silently, so callers get no exception and
            // must check the returned settings themselves.
            return setting;
        }
        public static byte[] SignApiToByte(GARRERIAMain garreriaMain, byte[] input, SignInfo signInfo)
        {
            string contentType = "application/json";
            Sign2IDSetting sign2IDSetting = signInfo.sign2IDSetting;
            // Without a certificate alias nothing is posted, and the original input is returned
            // unchanged after logging.
            if (!string.IsNullOrEmpty(signInfo.SignKey.Cert_Alias_2ID))
            {
                // Index into RectRows, kept in step with the SignField enumeration order.
                int iField = 0;
                {
                    foreach (AcroFields.FieldPosition fieldPosition in signInfo.SignField)
                    {
                        using (HttpClient client = new HttpClient())
                        {
                            // Sets the protocol process-wide on every iteration, not just for this
                            // client.
                            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                            client.DefaultRequestHeaders.Add("api-key", sign2IDSetting.ApiKey);
                            client.DefaultRequestHeaders.Add("User-Agent", contentType);
                            var jsonBody = new
                            {
                                strAlias = signInfo.SignKey.Cert_Alias_2ID,
                                signingProfileId = sign2IDSetting.signingProfileId,
                                keyAuth = sign2IDSetting.keyAuth,
                                responseItems = sign2IDSetting.responseItems,
                                signMetaData = new { location = "local", reason = signInfo.TextOut, trxDoctype = 0, remark = "Sign on PDF by api.", page = fieldPosition.page, isBaseString = signInfo.Base64, visiblePosition = new { leftAt = fieldPosition.position.Left, bottomAt = fieldPosition.position.Bottom, rightAt = fieldPosition.position.Right, topAt = fieldPosition.position.Top }  },
                                input = Convert.ToBase64String(input)
                            };

                            string jsonSign = JsonConvert.SerializeObject(jsonBody);
                            HttpContent content = new StringContent(jsonSign, System.Text.Encoding.UTF8, contentType);
                            Task<HttpResponseMessage> posting = client.PostAsync(sign2IDSetting.apiURL, content);
                            // Blocks the calling thread until the POST completes, so fields are
                            // signed strictly one after another.
                            posting.Wait();
                            HttpResponseMessage response = posting.Result;
                            if (response.IsSuccessStatusCode)
                            {
                                var responseBodyResult = response.Content.ReadAsStringAsync().Result;
                                dynamic Sign2ID_Result_All = JsonConvert.DeserializeObject(responseBodyResult);

                                // A success status alone is not enough; the response body must
                                // also carry msgCode "1".
                                if (Sign2ID_Result_All != null && Sign2ID_Result_All.msgCode != null && Sign2ID_Result_All.msgCode == "1")
                                {
                                    if (Sign2ID_Result_All != null && Sign2ID_Result_All.outInfo != null && Sign2ID_Result_All.outInfo.base64File != null)
                                    {
                                        string sign = Sign2ID_Result_All.outInfo.base64File.ToString();
                                        // Replacing input is what chains the signatures: the next
                                        // field's request carries this signed PDF.
                                        input = Convert.FromBase64String(sign);

                                        if (signInfo.RectRows != null && signInfo.RectRows.Count > iField)
                                        {
                                            // Marks the matching row as signed only when a signed
                                            // file actually came back. Rows beyond the list's
                                            // Count are skipped.
                                            signInfo.RectRows[iField].signed = true;
                                        }
                                    }
                                    else
                                    {
                                        WeCom_Mes.Logging(garreriaMain, WeCom_Mes.Logging_Category, WeCom_Mes.Logging_Category_地, $"Sign2ID_ERROR : [{signInfo.SignKey.Cert_Alias_2ID}], 呼叫安心簽共用服務元件API失敗。");
                                    }
                                }
                                else
                                {
                                    WeCom_Mes.Logging(garreriaMain, WeCom_Mes.Logging_Category, WeCom_Mes.Logging_Category_地, $"Sign2ID_ERROR : 呼叫安心簽共用服務元件API失敗");
                                }
                            }
                            else
                            {
                                WeCom_Mes.Logging(garreriaMain, WeCom_Mes.Logging_Category, WeCom_Mes.Logging_Category_地, $"Sign2ID_ERROR : HttpClient Post 失敗");
                            }
                        }
                        // Advances even when the call failed, so row indexes stay aligned with
                        // field positions.
                        iField += 1;
                    }
                }
            }
            else
            {
                WeCom_Mes.Logging(garreriaMain, WeCom_Mes.Logging_Category, WeCom_Mes.Logging_Category_地, $"Sign2ID_ERROR : 此交易無安心簽金鑰");
            }
            // Returns the result of the last successful signing, or the original bytes if every
            // call failed.
            return input;
        }
    }
}

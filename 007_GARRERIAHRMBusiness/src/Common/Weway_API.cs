/*
 * Posts JSON payloads to a remote HTTP service at a configured base URL and reads back a shared
 * response envelope with "status", "message" and "data" keys. Each public operation creates a new
 * HttpClient and hands it to ConnectAPI, which sets the base address and sends a GET probe. Only
 * if that probe succeeds is the serialized object posted to a relative path. Results come back
 * through return values and through the public fields Company_Code and MessageResult_RegCompany,
 * which keep their values across calls on the same instance. The remaining classes are plain
 * holders for employee registration and update payloads; their lowercase property names become the
 * JSON keys, since Json.NET uses property names as written by default.
 */
using GARRERIA.Base.Systems;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;

namespace GARRERIA.HRMBusiness.Common
{
    /// <summary>
    /// Client for the remote service; each call is synchronous and blocks on the HTTP task results.
    /// </summary>
    public class Weway_API
    {
        /// <summary>
        /// Used only to report exceptions caught in ConnectAPI.
        /// </summary>
        private GARRERIAMain _oGARRERIAMain;
        /// <summary>
        /// Absolute base URL; it is both the GET probe target and the base against which every
        /// relative POST path is resolved.
        /// </summary>
        private string _mUrl = string.Empty;
        /// <summary>
        /// Written only by RegisterNow and CompanyInfoStatus, and only when the first data element
        /// reports success and carries company_code; otherwise it keeps whatever value an earlier
        /// call left.
        /// </summary>
        public string Company_Code                        = string.Empty;
        /// <summary>
        /// Never cleared at the start of a call, so after a call that does not set it, it still
        /// holds the message from an earlier call.
        /// </summary>
        public string MessageResult_RegCompany            = string.Empty;

        /// <summary>
        /// No validation happens here; the URL is only checked when ConnectAPI runs.
        /// </summary>
        public Weway_API(GARRERIAMain ftsmain, string mUrl)
        {
            _oGARRERIAMain = ftsmain;
            _mUrl     = mUrl;
        }

        /// <summary>
        /// The caller passes in the client it will reuse, so the BaseAddress set here applies to
        /// that caller's later relative PostAsync calls. Returns true only when the probe gets a
        /// 2xx status.
        /// </summary>
        public bool ConnectAPI(HttpClient httpClient)
        {
            try
            {
                if (_mUrl.Length > 7) // http:// or https://
                {
                    if (httpClient == null)
                    {
                        httpClient = new HttpClient();
                    }
                    // HttpClient allows BaseAddress to be set only before its first request. That
                    // is why each operation builds a fresh client and probes it before posting.
                    httpClient.BaseAddress = new Uri(_mUrl);

                    // Blocks the calling thread until the GET completes; the response body is not
                    // read.
                    HttpResponseMessage reponse_message = httpClient.GetAsync(_mUrl).GetAwaiter().GetResult();
                    if (reponse_message.IsSuccessStatusCode)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception oEx)
            {
                // Network and URI errors are logged rather than rethrown, so callers cannot tell
                // them apart from an unreachable or non-2xx server.
                _oGARRERIAMain.ExceptionManager.BackgroundProcessException(oEx);
                return false;
            }
        }

        /// <summary>
        /// Returns true whenever the POST was sent and the envelope parsed, even when the server
        /// reported failure. Callers must inspect Company_Code and MessageResult_RegCompany for the
        /// outcome. Returns false only when ConnectAPI fails.
        /// </summary>
        public bool RegisterNow(object objRegDataInfo)
        {
            try
            {
                HttpClient httpClient = new HttpClient();

                if (ConnectAPI(httpClient))
                {
                    string url_path = string.Format("api/frappe/entry");
                    string strContent = JsonConvert.SerializeObject(objRegDataInfo);

                    // Safe to add each time because the client is new for this call, so the header
                    // is not duplicated.
                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    // The JSON is sent as UTF-8 bytes with an explicit application/json content
                    // type.
                    ByteArrayContent content = new ByteArrayContent(Encoding.UTF8.GetBytes(strContent));
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    HttpResponseMessage reponse_message = httpClient.PostAsync(url_path, content).Result;

                    // The HTTP status of the POST is not checked; the body is parsed whatever it
                    // is. A body without a "status" key throws KeyNotFoundException, which
                    // propagates to the caller.
                    var dicKeys = JsonConvert.DeserializeObject<Dictionary<string, object>>(reponse_message.Content.ReadAsStringAsync().Result);
                    if (dicKeys["status"].ToString() == "success")
                    {
                        // "data" is turned back into text and reparsed, so it must be a JSON
                        // array; an object or a scalar makes JArray.Parse throw.
                        JArray jsonObject = JArray.Parse(dicKeys["data"].ToString());
                        if (jsonObject.Count > 0)
                        {
                            if (jsonObject[0]["status"].ToString() == "success")
                            {
                                // A missing company_code gives a null token, and ToString on it
                                // throws. The empty catch swallows that and leaves the previous
                                // Company_Code untouched.
                                try { Company_Code = jsonObject[0]["company_code"].ToString(); } catch { }
                            }
                            // Read from the first element whatever its own status is, so the
                            // message is set on inner success and inner failure alike.
                            try { MessageResult_RegCompany = jsonObject[0]["message"].ToString(); } catch { }
                        }
                    }
                    else
                    {
                        // The outer failure path; a missing "message" key here throws instead of
                        // being swallowed.
                        MessageResult_RegCompany = dicKeys["message"].ToString();
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (GARRERIAException exGARRERIA)
            {
                // Exceptions from the POST or from parsing reach the caller; only the probe in
                // ConnectAPI logs and swallows its own.
                throw exGARRERIA;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same steps as RegisterNow against the same path, with the same true/false
        /// meaning and the same field updates. Only the payload object differs.
        /// </summary>
        public bool CompanyInfoStatus(object objComInfo)
        {
            try
            {
                HttpClient httpClient = new HttpClient();

                if (ConnectAPI(httpClient))
                {
                    string url_path = string.Format("api/frappe/entry");
                    string strContent = JsonConvert.SerializeObject(objComInfo);

                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    ByteArrayContent content = new ByteArrayContent(Encoding.UTF8.GetBytes(strContent));
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    HttpResponseMessage reponse_message = httpClient.PostAsync(url_path, content).Result;

                    var dicKeys = JsonConvert.DeserializeObject<Dictionary<string, object>>(reponse_message.Content.ReadAsStringAsync().Result);
                    if (dicKeys["status"].ToString() == "success")
                    {
                        JArray jsonObject = JArray.Parse(dicKeys["data"].ToString());
                        if (jsonObject.Count > 0)
                        {
                            if (jsonObject[0]["status"].ToString() == "success")
                            {
                                try { Company_Code = jsonObject[0]["company_code"].ToString(); } catch { }
                            }
                            try { MessageResult_RegCompany = jsonObject[0]["message"].ToString(); } catch { }
                        }
                    }
                    else
                    {
                        MessageResult_RegCompany = dicKeys["message"].ToString();
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (GARRERIAException exGARRERIA)
            {
                throw exGARRERIA;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Register on Weway
        /// <summary>
        /// Returns the first "data" element as a dictionary. It returns an empty dictionary when
        /// the probe fails or the server reports failure (with MessageResult_RegCompany set in that
        /// case), and null when the status is success but "data" is an empty array.
        /// </summary>
        public Dictionary<string, object> RegisterEmployee(object objRegDataEmployee, bool is_update)
        {
            try
            {
                Dictionary<string, object> dicResult = new Dictionary<string, object>();
                HttpClient httpClient                = new HttpClient();

                if (ConnectAPI(httpClient))
                {
                    string url_path = string.Format("api/frappe/entry");
                    // The flag only switches the endpoint; the payload is serialized the same way
                    // either way.
                    if (is_update)
                    {
                        url_path = string.Format("api/frappe/update-entry");
                    }
                    
                    string strContent = JsonConvert.SerializeObject(objRegDataEmployee);

                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    ByteArrayContent content = new ByteArrayContent(Encoding.UTF8.GetBytes(strContent));
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    HttpResponseMessage reponse_message = httpClient.PostAsync(url_path, content).Result;

                    var dicKeys = JsonConvert.DeserializeObject<Dictionary<string, object>>(reponse_message.Content.ReadAsStringAsync().Result);
                    if (dicKeys["status"].ToString() == "success")
                    {
                        JArray jsonObject = JArray.Parse(dicKeys["data"].ToString());
                        if (jsonObject.Count > 0)
                        {
                            // Only the first element is returned; any further elements in "data"
                            // are dropped.
                            dicResult = JsonConvert.DeserializeObject<Dictionary<string, object>>(jsonObject[0].ToString());
                            return dicResult;
                        }
                    }
                    else
                    {
                        MessageResult_RegCompany = dicKeys["message"].ToString();
                        return dicResult;
                    }
                }
                else
                {
                    return dicResult;
                }
            }
            catch (GARRERIAException exGARRERIA)
            {
                throw exGARRERIA;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only through the success-with-empty-data case, because every other path
            // returns or throws inside the try.
            return null;
        }

        #endregion

        #region Timesheet Update To Weway
        /// <summary>
        /// Has the same three outcomes as RegisterEmployee: a populated dictionary, an empty
        /// dictionary (probe failure or server failure), or null (success with an empty "data"
        /// array).
        /// </summary>
        public Dictionary<string, object> TimesheetUpdateToWeway(object objTimeSheetInfo)
        {
            try
            {
                Dictionary<string, object> dicResult = new Dictionary<string, object>();
                HttpClient httpClient = new HttpClient();

                if (ConnectAPI(httpClient))
                {
                    string url_path = string.Format("api/frappe/update_timesheets");
                    string strContent = JsonConvert.SerializeObject(objTimeSheetInfo);

                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    ByteArrayContent content = new ByteArrayContent(Encoding.UTF8.GetBytes(strContent));
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    HttpResponseMessage reponse_message = httpClient.PostAsync(url_path, content).Result;

                    var dicKeys = JsonConvert.DeserializeObject<Dictionary<string, object>>(reponse_message.Content.ReadAsStringAsync().Result);
                    if (dicKeys["status"].ToString() == "success")
                    {
                        JArray jsonObject = JArray.Parse(dicKeys["data"].ToString());
                        if (jsonObject.Count > 0)
                        {
                            dicResult = JsonConvert.DeserializeObject<Dictionary<string, object>>(jsonObject[0].ToString());
                            return dicResult;
                        }
                    }
                    else
                    {
                        MessageResult_RegCompany = dicKeys["message"].ToString();
                        return dicResult;
                    }
                }
                else
                {
                    return dicResult;
                }
            }
            catch (GARRERIAException exGARRERIA)
            {
                throw exGARRERIA;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return null;
        }
        #endregion

        #region GetSalaryAdvanceFromWeway
        /// <summary>
        /// Return codes are 0 when jArrayAdvance holds a non-empty array, -1 when the server
        /// reported failure (message stored), -99 when the probe failed, and -2 when the status is
        /// success but "data" is empty. jArrayAdvance is non-null only for 0.
        /// </summary>
        public int GetSalaryAdvanceFromWeway(object objCompanyInfo, out JArray jArrayAdvance)
        {
            try
            {
                // Assigned before anything else so that every exit, including -99 and -2, leaves
                // the out value null rather than unassigned.
                jArrayAdvance = null;
                HttpClient httpClient = new HttpClient();

                if (ConnectAPI(httpClient))
                {
                    string url_path = string.Format("api/frappe/get_company_advance");
                    string strContent = JsonConvert.SerializeObject(objCompanyInfo);

                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    ByteArrayContent content = new ByteArrayContent(Encoding.UTF8.GetBytes(strContent));
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    HttpResponseMessage reponse_message = httpClient.PostAsync(url_path, content).Result;

                    var dicKeys = JsonConvert.DeserializeObject<Dictionary<string, object>>(reponse_message.Content.ReadAsStringAsync().Result);
                    if (dicKeys["status"].ToString() == "success")
                    {
                        JArray jsonObject = JArray.Parse(dicKeys["data"].ToString());
                        if (jsonObject.Count > 0)
                        {
                            // The whole array is handed back, unlike the dictionary methods, which
                            // keep only the first element.
                            jArrayAdvance = jsonObject;
                            return 0;
                        }
                    }
                    else
                    {
                        MessageResult_RegCompany = dicKeys["message"].ToString();
                        return -1;
                    }
                }
                else
                {
                    return -99;
                }
            }
            catch (GARRERIAException exGARRERIA)
            {
                throw exGARRERIA;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return -2;
        }

        #endregion
    }

    #region Register Class (output)
    /// <summary>
    /// Top-level registration payload: a company code plus a list of employee entries. The list is
    /// null until set, and would then serialize as null.
    /// </summary>
    public class EmployeeRegInfo
    {
        private string _company_code;
        private List<EmployeeRegInfoData> _data;

        public EmployeeRegInfo()
        {
        }

        public string company_code
        {
            get { return _company_code; }
            set { _company_code = value; }
        }

        public List<EmployeeRegInfoData> data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
    /// <summary>
    /// One employee entry for registration. Every field, including the salary amounts, is a string,
    /// so number formatting is up to whoever fills it in.
    /// </summary>
    public class EmployeeRegInfoData
    {
        private string _name;
        private string _mobile;
        private string _work_email;
        private string _bank_account;
        private string _bank_target;
        private string _bank_account_name;
        private string _net_salary;
        private string _contract_salary;

        public EmployeeRegInfoData()
        {
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        public string work_email
        {
            get { return _work_email; }
            set { _work_email = value; }
        }

        public string bank_account
        {
            get { return _bank_account; }
            set { _bank_account = value; }
        }

        public string bank_target
        {
            get { return _bank_target; }
            set { _bank_target = value; }
        }

        public string bank_account_name
        {
            get { return _bank_account_name; }
            set { _bank_account_name = value; }
        }

        public string net_salary
        {
            get { return _net_salary; }
            set { _net_salary = value; }
        }

        public string contract_salary
        {
            get { return _contract_salary; }
            set { _contract_salary = value; }
        }
    }
    #endregion

    #region Update Class (Output)
    /// <summary>
    /// Top-level update payload, with the same outer shape as EmployeeRegInfo but holding
    /// EmployeeUpdateInfoData items.
    /// </summary>
    public class EmployeeUpdateInfo
    {
        private string _company_code;
        private List<EmployeeUpdateInfoData> _data;

        public EmployeeUpdateInfo()
        {
        }

        public string company_code
        {
            get { return _company_code; }
            set { _company_code = value; }
        }

        public List<EmployeeUpdateInfoData> data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
    /// <summary>
    /// Update entry: the registration fields plus employee_code and status.
    /// </summary>
    public class EmployeeUpdateInfoData
    {
        private string _employee_code;
        private string _name;
        private string _mobile;
        private string _work_email;
        private string _bank_account;
        private string _bank_target;
        private string _bank_account_name;
        private string _net_salary;
        private string _contract_salary;
        private string _status;

        public EmployeeUpdateInfoData()
        {
        }

        /// <summary>
        /// Carried only by the update entry; the registration entry has no such field.
        /// </summary>
        public string employee_code
        {
            get { return _employee_code; }
            set { _employee_code = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        public string work_email
        {
            get { return _work_email; }
            set { _work_email = value; }
        }

        public string bank_account
        {
            get { return _bank_account; }
            set { _bank_account = value; }
        }

        public string bank_target
        {
            get { return _bank_target; }
            set { _bank_target = value; }
        }

        public string bank_account_name
        {
            get { return _bank_account_name; }
            set { _bank_account_name = value; }
        }

        public string net_salary
        {
            get { return _net_salary; }
            set { _net_salary = value; }
        }

        public string contract_salary
        {
            get { return _contract_salary; }
            set { _contract_salary = value; }
        }

        /// <summary>
        /// Sent as free text; no values are checked or restricted here.
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
    #endregion
}

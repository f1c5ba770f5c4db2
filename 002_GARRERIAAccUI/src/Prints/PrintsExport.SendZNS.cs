/*
 * Sends ZALO template notifications for a customer by posting JSON bodies to a configured HTTP
 * endpoint, and writes a notification log row for each attempt through Add_Pos_Notifications_log.
 * SendZNS reads the endpoint, Authorization value and sender from system variables and loads the
 * customer row, its phone rows and the matching active templates. It then posts one request per
 * template and recipient, so errors from one recipient do not stop the others. Small static
 * helpers normalise phone numbers, split and validate email lists, and create directories. The
 * file also stamps a fixed line onto the first page of a PDF and marks invoice XML files as
 * converted, writing the TCDoi text and date returned by GetStatusPrintsConvert at positions
 * chosen by the XML layout.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using System.Windows.Forms;
using System.Xml;
using iTextSharp.text.pdf;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Linq;
using System.Threading;
using System.Net.Http;
using GARRERIA.AccBusiness;
using iTextSharp.text;
using System.Xml.Schema;
using System.Drawing;
using iTextSharp.text.exceptions;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Net;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.ShareBusiness.POS;
using System.Security.Cryptography.X509Certificates;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// Sends the configured ZALO templates for one customer and reports the outcome through
        /// err. err ends as "TRUE" if the last request that ran got a response, or as that
        /// request's WebException message if it failed. If nothing is sent, err keeps the value the
        /// caller passed in. tranclass_id selects the recipients: "POS_SALE" sends to every row in
        /// DM_PR_DETAIL_PHONE plus the template's extra numbers, and "SALE" sends only to the
        /// MOBILE_PHONE of DM_PR_DETAIL. Any other value sends nothing.
        /// </summary>
        public static void SendZNS(GARRERIAMain garreriaMain, string prDetailId, string org_id, string verification_code, Guid pr_key, string tranclass_id, ref string err)
        {
            try
            {
                // Enable TLS 1.2
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // Both ServicePointManager settings are process-wide, so they also apply to every
                // later HTTP request in the application. Assigning SecurityProtocol replaces the
                // whole set of allowed protocols, which leaves only TLS 1.2 in effect.
                System.Net.ServicePointManager.Expect100Continue = true;

                //Get URL_SEND_SMS_ZNS
                string smsUrl = garreriaMain.SystemVars.GetSystemVar("URL_SEND_SMS_ZNS").ToString();
                // authorization is copied unchanged into the Authorization header of each request.
                // from becomes the from field of each JSON body.
                string authorization = garreriaMain.SystemVars.GetSystemVar("AUTHORIZATION_SEND_SMS_ZNS").ToString();
                string from = garreriaMain.SystemVars.GetSystemVar("FROM_SEND_SMS_ZNS").ToString();
                // These three values stay empty when no DM_PR_DETAIL row matches. In that case the
                // SALE branch skips every template, and the LIKE filter on class id below reduces
                // to "%%".
                string mobilePhone = string.Empty;
                string prDetailName = String.Empty;
                string prDetailClassId = String.Empty;
                // The customer row supplies the SALE recipient, the name placed into template_data
                // and the class id used to filter templates.
                DataRow prRow = ObjectBase.GetRowByID(garreriaMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prDetailId);
                if (prRow != null)
                {
                    mobilePhone = prRow["MOBILE_PHONE"].ToString();
                    prDetailName = prRow["PR_DETAIL_NAME"].ToString();
                    prDetailClassId = prRow["PR_DETAIL_CLASS_ID"].ToString();
                }

                // The phone list is read through a bound parameter. A null prDetailId is sent as
                // an empty string, which matches no rows in the usual case.
                string selectSqlPhone = "SELECT PR_DETAIL_ID, PHONE FROM DM_PR_DETAIL_PHONE WHERE PR_DETAIL_ID = " + garreriaMain.BuildParameterName("PR_DETAIL_ID");
                DbCommand cmdPhone = garreriaMain.DbMain.GetSqlStringCommand(selectSqlPhone);
                garreriaMain.DbMain.AddInParameter(cmdPhone, "PR_DETAIL_ID", DbType.String, prDetailId ?? string.Empty);
                DataTable _phone = garreriaMain.DbMain.LoadDataTable(cmdPhone, "TBL_PHONE");

                // Both LIKE filters wrap the value in '%', so they match it as a substring of the
                // list columns. For example, org_id "A1" also matches a LIST_ORG that contains
                // only "A10". Rows come back in INDEX_TYPE order, and because each send overwrites
                // err, the last template sent has the final say on err.
                string selectSqlTemplate = "SELECT * FROM POS_NOTIFICATIONS_CONFIG WHERE ACTIVE = 1 AND LIST_ORG LIKE "
                                        + garreriaMain.BuildParameterName("ORGANIZATION_ID") + " and NOTIFICATIONS_TYPE = " + garreriaMain.BuildParameterName("NOTIFICATIONS_TYPE") + " AND LABEL_ID = " + garreriaMain.BuildParameterName("LABEL_ID") + " AND LIST_PR_DETAIL_CLASS_ID LIKE " + garreriaMain.BuildParameterName("PR_DETAIL_CLASS_ID") + " order by INDEX_TYPE";
                DbCommand cmdTemplate = garreriaMain.DbMain.GetSqlStringCommand(selectSqlTemplate);
                garreriaMain.DbMain.AddInParameter(cmdTemplate, "ORGANIZATION_ID", DbType.String, "%" + org_id + "%");
                garreriaMain.DbMain.AddInParameter(cmdTemplate, "NOTIFICATIONS_TYPE", DbType.String, Pos_Notifications_Type.THUONG_XUYEN); 
                garreriaMain.DbMain.AddInParameter(cmdTemplate, "LABEL_ID", DbType.String, "ZALO");
                garreriaMain.DbMain.AddInParameter(cmdTemplate, "PR_DETAIL_CLASS_ID", DbType.String, "%" + prDetailClassId + "%");
                DataTable _ctTemplate = garreriaMain.DbMain.LoadDataTable(cmdTemplate, "TBL_TEMPLATE");
                // In the POS_SALE branch every template is sent to every phone row. With 2
                // templates and 3 phone rows that makes 6 posts, followed by the template's
                // MOBILE_PHONE_OTHER numbers.
                if (tranclass_id == "POS_SALE")
                {
                    foreach (DataRow row in _ctTemplate.Rows)
                    {
                        //thêm logic gửi

                        foreach(DataRow _ctphone in _phone.Rows)
                        {
                            // This reassigns the method-wide mobilePhone. After this loop it holds
                            // the last phone row's value, or still the DM_PR_DETAIL value if there
                            // are no phone rows.
                            mobilePhone = _ctphone["PHONE"].ToString();
                            // The same id is sent as client_req_id and used as the id of the log
                            // row written in finally, which ties each log entry to its request.
                            var id = Guid.NewGuid();
                            string _request = string.Empty;
                            // Blank phone rows are skipped before the try block, so they produce
                            // neither a request nor a log row.
                            if (string.IsNullOrEmpty(mobilePhone)) continue;

                            // Only WebException is caught here. Any other exception still runs the
                            // finally block and then leaves SendZNS, because the outer catch also
                            // takes only WebException.
                            try
                            {
                                // Only templates 408803 and 408886 have a body builder. 408803
                                // carries ma_tra_cuu and 408886 does not. Newtonsoft uses the
                                // property names as JSON keys, so the two bodies spell the name
                                // key differently: ten_khach_hang and Ten_khach_hang.
                                if (row["TEMPLATE_ID"].ToString() == "408803") // mẫu tb
                                {
                                    _request = Newtonsoft.Json.JsonConvert.SerializeObject(new RequestDataInvZNS
                                    {
                                        from = from,
                                        to = NormalizePhoneNumber(mobilePhone),
                                        client_req_id = id.ToString(), // tự tạo tránh trùng
                                        template_id = row["TEMPLATE_ID"].ToString(),
                                        template_data = new TemplateDataInv
                                        {
                                            ten_khach_hang = prDetailName, //chỉ thêm biến , nếu có dấu ngoặc đơn thì ko gửi đc                             
                                            ma_khach_hang = prDetailId,
                                            ma_tra_cuu = verification_code
                                        },
                                        dlr = 1
                                    }) ;

                                }
                                if (row["TEMPLATE_ID"].ToString() == "408886") // mẫu tb bảo hành
                                {
                                    _request = Newtonsoft.Json.JsonConvert.SerializeObject(new RequestDataBHZNS
                                    {
                                        from = from,
                                        to = NormalizePhoneNumber(mobilePhone),
                                        client_req_id = id.ToString(), // tự tạo tránh trùng
                                        template_id = row["TEMPLATE_ID"].ToString(),
                                        template_data = new TemplateDataBH
                                        {
                                            Ten_khach_hang = prDetailName, //chỉ thêm biến , nếu có dấu ngoặc đơn thì ko gửi đc                             
                                            ma_khach_hang = prDetailId
                                        },
                                        dlr = 1
                                    });

                                }


                                // A new HttpWebRequest is needed for each send because an
                                // HttpWebRequest cannot be reused. The 30000 ms Timeout covers
                                // GetRequestStream and GetResponse, and when it expires a
                                // WebException is raised and handled by the catch below.
                                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(smsUrl);
                                request.Method = "POST";
                                request.ContentType = "application/json";
                                request.Headers.Add("Authorization", authorization);
                                request.Timeout = 30000; // Timeout 30s

                                //Ghi request
                                garreriaMain.ExceptionManager.LogError("Request: " + _request);
                                // The body must be fully written and the writer disposed before
                                // GetResponse is called. StreamWriter encodes the text as UTF-8 by
                                // default.
                                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                                {
                                    streamWriter.Write(_request);
                                }

                                // Lấy response
                                using (var webResponse = (HttpWebResponse)request.GetResponse())
                                using (var streamReader = new StreamReader(webResponse.GetResponseStream()))
                                {
                                    string result = streamReader.ReadToEnd();
                                    garreriaMain.ExceptionManager.LogError("Response: " + result);

                                    // GetResponse throws WebException for error status codes, so
                                    // reaching this line means the server returned a success
                                    // status. The response body is only logged and never parsed.
                                    err = "TRUE"; // Thành công
                                }
                            } catch (WebException ex)
                            {
                                garreriaMain.ExceptionManager.LogError(ex.Message);

                                // Ghi chi tiết lỗi nếu có phản hồi từ server
                                string errorDetails = string.Empty;
                                // ex.Response is set only when the server answered, for example
                                // with a 4xx or 5xx status. After a timeout or a connection
                                // failure it is null, and errorDetails stays empty.
                                if (ex.Response != null)
                                {
                                    using (var errorResponse = (HttpWebResponse)ex.Response)
                                    using (var errorStream = new StreamReader(errorResponse.GetResponseStream()))
                                    {
                                        errorDetails = errorStream.ReadToEnd();
                                        garreriaMain.ExceptionManager.LogError("Error details: " + errorDetails);
                                    }
                                }

                                // The error row gets a fresh Guid and empty phone and org fields,
                                // separate from the row written in finally. As a result a failed
                                // send leaves two log rows.
                                Add_Pos_Notifications_log(garreriaMain, Guid.NewGuid(), string.Empty, row["NOTIFICATIONS_ID"].ToString(), Pos_Notifications_Type.THUONG_XUYEN, errorDetails, false, false,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID, row["TEMPLATE_ID"].ToString(), "ZALO");
                                // This logs the err left by the previous send, or the caller's
                                // value on the first one, before err is replaced by this failure's
                                // message.
                                garreriaMain.ExceptionManager.LogError(err);
                                err = ex.Message;
                            }
                            finally
                            {                              
                                //thêm đoạn này để hiện đủ nội dung trên grid POS_SALE

                                DataRow template_content_row = ObjectBase.GetRowByID(garreriaMain, "DM_TEMPLATESMS", "TEMPLATE_ID", row["TEMPLATE_ID"].ToString());
                                // The finally block runs after both a success and a caught
                                // failure, so every attempted send is logged with readable text.
                                // Replace is case-sensitive and exact. For example, CONTENT "Hi
                                // <Ten_khach_hang>, code <ma_tra_cuu>" with name "ABC" and code
                                // "X1" becomes "Hi ABC, code X1".
                                string template_content = string.Empty;
                                if (template_content_row != null)
                                {
                                    template_content = template_content_row["CONTENT"].ToString().Replace("<Ten_khach_hang>", prDetailName).Replace("<ma_khach_hang>", prDetailId).Replace("<ma_tra_cuu>", verification_code);
                                }
                                // The success-path log row reuses id and records the phone
                                // actually used, the customer id and org_id.
                                Add_Pos_Notifications_log(garreriaMain, id, string.Empty, row["NOTIFICATIONS_ID"].ToString(), Pos_Notifications_Type.THUONG_XUYEN, template_content, false, false,
                                        mobilePhone, prDetailId, string.Empty, string.Empty, string.Empty, org_id, garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID, row["TEMPLATE_ID"].ToString(), "ZALO");
                            }
                        }

                        // Ghi log phone_other trong dm_template

                        // The extra numbers come from the current template row, so each template
                        // sends to its own MOBILE_PHONE_OTHER list. Entries are separated by ';'.
                        string[] ListEmailFromObject = row["MOBILE_PHONE_OTHER"].ToString().Split(';');
                        // A blank MOBILE_PHONE_OTHER skips the extra-number block. Entries are not
                        // trimmed, so any spaces around a number reach Functions.Is_Phone and
                        // NormalizePhoneNumber as they are.
                        if (row["MOBILE_PHONE_OTHER"].ToString().Length > 0)
                        {
                            if (ListEmailFromObject.Length > 0)
                            {
                                for (int _ctREmail = 0; _ctREmail < ListEmailFromObject.Length; _ctREmail++)
                                {

                                    // Entries that Functions.Is_Phone rejects are passed over
                                    // without a request or a log row.
                                    if (Functions.Is_Phone(ListEmailFromObject[_ctREmail].ToString()))
                                    {

                                        // Each extra number gets its own id, which serves as both
                                        // client_req_id and the log row id.
                                        var id = Guid.NewGuid();
                                        string _request = string.Empty;
                                        if (string.IsNullOrEmpty(mobilePhone)) continue;

                                        try
                                        {
                                            // The body is built the same way as for phone rows,
                                            // except that "to" is the extra number. The customer
                                            // name and id in template_data still belong to the
                                            // customer.
                                            if (row["TEMPLATE_ID"].ToString() == "408803") // mẫu tb
                                            {
                                                _request = Newtonsoft.Json.JsonConvert.SerializeObject(new RequestDataInvZNS
                                                {
                                                    from = from,
                                                    to = NormalizePhoneNumber(ListEmailFromObject[_ctREmail].ToString()),
                                                    client_req_id = id.ToString(), // tự tạo tránh trùng
                                                    template_id = row["TEMPLATE_ID"].ToString(),
                                                    template_data = new TemplateDataInv
                                                    {
                                                        ten_khach_hang = prDetailName, //chỉ thêm biến , nếu có dấu ngoặc đơn thì ko gửi đc                             
                                                        ma_khach_hang = prDetailId,
                                                        ma_tra_cuu = verification_code
                                                    },
                                                    dlr = 1
                                                });

                                            }
                                            if (row["TEMPLATE_ID"].ToString() == "408886") // mẫu tb bảo hành
                                            {
                                                _request = Newtonsoft.Json.JsonConvert.SerializeObject(new RequestDataBHZNS
                                                {
                                                    from = from,
                                                    to = NormalizePhoneNumber(ListEmailFromObject[_ctREmail].ToString()),
                                                    client_req_id = id.ToString(), // tự tạo tránh trùng
                                                    template_id = row["TEMPLATE_ID"].ToString(),
                                                    template_data = new TemplateDataBH
                                                    {
                                                        Ten_khach_hang = prDetailName, //chỉ thêm biến , nếu có dấu ngoặc đơn thì ko gửi đc                             
                                                        ma_khach_hang = prDetailId
                                                    },
                                                    dlr = 1
                                                }) ;

                                            }


                                            // This uses the same transport as the phone-row sends:
                                            // a POST with a JSON body, the configured
                                            // Authorization header and a 30 s timeout.
                                            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(smsUrl);
                                            request.Method = "POST";
                                            request.ContentType = "application/json";
                                            request.Headers.Add("Authorization", authorization);
                                            request.Timeout = 30000; // Timeout 30s

                                            //Ghi request
                                            garreriaMain.ExceptionManager.LogError("Request: " + _request);
                                            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                                            {
                                                streamWriter.Write(_request);
                                            }

                                            // Lấy response
                                            using (var webResponse = (HttpWebResponse)request.GetResponse())
                                            using (var streamReader = new StreamReader(webResponse.GetResponseStream()))
                                            {
                                                string result = streamReader.ReadToEnd();
                                                garreriaMain.ExceptionManager.LogError("Response: " + result);
                                                // Extra numbers are sent after the phone rows of the
                                                // same template, so their outcome overwrites err
                                                // from those rows.
                                                err = "TRUE"; // Thành công
                                            }
                                        }
                                        catch (WebException ex)
                                        {
                                            // The failure handling matches the phone-row path: the
                                            // message and any server error body are logged, an
                                            // error row is written with a fresh Guid, then the old
                                            // err is logged before it is replaced.
                                            garreriaMain.ExceptionManager.LogError(ex.Message);

                                            // Ghi chi tiết lỗi nếu có phản hồi từ server
                                            string errorDetails = string.Empty;
                                            if (ex.Response != null)
                                            {
                                                using (var errorResponse = (HttpWebResponse)ex.Response)
                                                using (var errorStream = new StreamReader(errorResponse.GetResponseStream()))
                                                {
                                                    errorDetails = errorStream.ReadToEnd();
                                                    garreriaMain.ExceptionManager.LogError("Error details: " + errorDetails);
                                                }
                                            }

                                            Add_Pos_Notifications_log(garreriaMain, Guid.NewGuid(), string.Empty, row["NOTIFICATIONS_ID"].ToString(), Pos_Notifications_Type.THUONG_XUYEN, errorDetails, false, false,
                                                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID, row["TEMPLATE_ID"].ToString(), "ZALO");
                                            garreriaMain.ExceptionManager.LogError(err);
                                            err = ex.Message;
                                        }
                                        finally
                                        {                                            
                                            // Only <Ten_khach_hang> and <ma_khach_hang> are
                                            // substituted here. A <ma_tra_cuu> in CONTENT stays as
                                            // written in the log text for extra numbers.
                                            DataRow template_content_row = ObjectBase.GetRowByID(garreriaMain, "DM_TEMPLATESMS", "TEMPLATE_ID", row["TEMPLATE_ID"].ToString());
                                            string template_content = string.Empty;
                                            if (template_content_row != null)
                                            {
                                                template_content = template_content_row["CONTENT"].ToString().Replace("<Ten_khach_hang>", prDetailName).Replace("<ma_khach_hang>", prDetailId);
                                            }
                                            // The log records the extra number that was sent to.
                                            Add_Pos_Notifications_log(garreriaMain, id, string.Empty, row["NOTIFICATIONS_ID"].ToString(), Pos_Notifications_Type.THUONG_XUYEN, template_content, false, false,
                                                    ListEmailFromObject[_ctREmail].ToString(), prDetailId, string.Empty, string.Empty, string.Empty, org_id, garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID, row["TEMPLATE_ID"].ToString(), "ZALO");
                                        }
                                    }



                                }
                            }


                        }
                        //end ghì log phone_other trong dm_template
                    }

                }

                // The SALE branch makes one send per template, to the MOBILE_PHONE read from
                // DM_PR_DETAIL. The phone table and MOBILE_PHONE_OTHER are not used in this
                // branch.
                if (tranclass_id == "SALE")
                {
                    foreach (DataRow row in _ctTemplate.Rows)
                    {
                        // One id is used per template. If mobilePhone is empty, the continue below
                        // skips the template before the try block, so no log row is written.
                        var id = Guid.NewGuid();
                        string _request = string.Empty;

                        //thêm logic gửi
                        if (string.IsNullOrEmpty(mobilePhone)) continue;

                        try
                        {
                            // These are the same two body builders as the POS_SALE branch,
                            // addressed to the DM_PR_DETAIL mobile number.
                            if (row["TEMPLATE_ID"].ToString() == "408803") // mẫu tb
                            {
                                _request = Newtonsoft.Json.JsonConvert.SerializeObject(new RequestDataInvZNS
                                {
                                    from = from,
                                    to = NormalizePhoneNumber(mobilePhone),
                                    client_req_id = id.ToString(), // tự tạo tránh trùng
                                    template_id = row["TEMPLATE_ID"].ToString(),
                                    template_data = new TemplateDataInv
                                    {
                                        ten_khach_hang = prDetailName, //chỉ thêm biến , nếu có dấu ngoặc đơn thì ko gửi đc                             
                                        ma_khach_hang = prDetailId,
                                        ma_tra_cuu = verification_code
                                    },
                                    dlr = 1
                                });

                            }
                            if (row["TEMPLATE_ID"].ToString() == "408886") // mẫu tb bảo hành
                            {
                                _request = Newtonsoft.Json.JsonConvert.SerializeObject(new RequestDataBHZNS
                                {
                                    from = from,
                                    to = NormalizePhoneNumber(mobilePhone),
                                    client_req_id = id.ToString(), // tự tạo tránh trùng
                                    template_id = row["TEMPLATE_ID"].ToString(),
                                    template_data = new TemplateDataBH
                                    {
                                        Ten_khach_hang = prDetailName, //chỉ thêm biến , nếu có dấu ngoặc đơn thì ko gửi đc                             
                                        ma_khach_hang = prDetailId
                                    },
                                    dlr = 1
                                });
                            }


                            // This branch uses the same request setup and 30 s timeout as the
                            // POS_SALE sends.
                            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(smsUrl);
                            request.Method = "POST";
                            request.ContentType = "application/json";
                            request.Headers.Add("Authorization", authorization);
                            request.Timeout = 30000; // Timeout 30s

                            //Ghi request
                            garreriaMain.ExceptionManager.LogError("Request: " + _request);
                            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                            {
                                streamWriter.Write(_request);
                            }

                            // Lấy response
                            using (var webResponse = (HttpWebResponse)request.GetResponse())
                            using (var streamReader = new StreamReader(webResponse.GetResponseStream()))
                            {
                                string result = streamReader.ReadToEnd();
                                garreriaMain.ExceptionManager.LogError("Response: " + result);

                                // A success sets err to "TRUE", but a later template's failure in
                                // this loop still overwrites it.
                                err = "TRUE"; // Thành công
                            }
                        }
                        catch (WebException ex)
                        {
                            garreriaMain.ExceptionManager.LogError(ex.Message);

                            // Ghi chi tiết lỗi nếu có phản hồi từ server
                            string errorDetails = string.Empty;
                            if (ex.Response != null)
                            {
                                using (var errorResponse = (HttpWebResponse)ex.Response)
                                using (var errorStream = new StreamReader(errorResponse.GetResponseStream()))
                                {
                                    errorDetails = errorStream.ReadToEnd();
                                    garreriaMain.ExceptionManager.LogError("Error details: " + errorDetails);
                                }
                            }

                            // A failure writes a separate error row with a fresh Guid, then the
                            // finally block writes the content row under id.
                            Add_Pos_Notifications_log(garreriaMain, Guid.NewGuid(), string.Empty, row["NOTIFICATIONS_ID"].ToString(), Pos_Notifications_Type.THUONG_XUYEN, errorDetails, false, false,
                                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID, row["TEMPLATE_ID"].ToString(), "ZALO");
                            garreriaMain.ExceptionManager.LogError(err);
                            err = ex.Message;
                        }
                        finally
                        {
                            //thêm đoạn này để hiện đủ nội dung trên grid POS_SALE

                            DataRow template_content_row = ObjectBase.GetRowByID(garreriaMain, "DM_TEMPLATESMS", "TEMPLATE_ID", row["TEMPLATE_ID"].ToString());
                            string template_content = string.Empty;
                            if (template_content_row != null)
                            {
                                // As with extra numbers, <ma_tra_cuu> is not substituted in the
                                // logged text for this branch.
                                template_content = template_content_row["CONTENT"].ToString().Replace("<Ten_khach_hang>", prDetailName).Replace("<ma_khach_hang>", prDetailId);
                            }
                            // The logged phone is the DM_PR_DETAIL mobile number, the same for
                            // every template in this branch.
                            Add_Pos_Notifications_log(garreriaMain, id, string.Empty, row["NOTIFICATIONS_ID"].ToString(), Pos_Notifications_Type.THUONG_XUYEN, template_content, false, false,
                                    mobilePhone, prDetailId, string.Empty, string.Empty, string.Empty, org_id, garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID, row["TEMPLATE_ID"].ToString(), "ZALO");
                        }
                    }

                }


            }
            catch (WebException ex)
            {
                // This catch sees WebExceptions raised outside the per-send try blocks only.
                // Database and other exceptions leave the method to the caller.
                garreriaMain.ExceptionManager.LogError(ex.Message);
            }

        }

        // Xử lý số điện thoại
        public static string NormalizePhoneNumber(string phoneNumber)
        {
            // A 10-character number that starts with "0" has the "0" replaced by "84". For
            // example, "0912345678" becomes "84912345678". Any other length or first character is
            // returned unchanged, spaces included, and a null argument throws at Length.
            if (phoneNumber.Length == 10 && phoneNumber.StartsWith("0"))
            {
                return "84" + phoneNumber.Substring(1);
            }
            return phoneNumber;
        }

        // Kiểm tra chứng chỉ SSL của máy chủ
        public static bool RemoteServerCertificateValidationCallback(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // The certificate is accepted only when the TLS handshake reported no policy errors at
            // all: no name mismatch, no chain problem and no missing certificate.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
        public static string[] GetListEmail(string strEmail)
        {
            strEmail = strEmail.Replace(" ", "");
            strEmail = strEmail.Replace("/", ";");
            strEmail = strEmail.Replace(",", ";");

            return strEmail.Split(';');

        }
        public static bool CheckValidEmail(string Email)
        {
            string pattern = String.Empty;
            pattern = @"^([0-9a-zA-Z]([-\.\w]*[0-9a-zA-Z])?@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$";
            return Regex.IsMatch(Email, pattern) ? true : false;
        }

        public static void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                // Directory.CreateDirectory also creates any missing parent folders, so a nested
                // path works in one call.
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Writes a copy of InputFile to OutputFile with one fixed blue line stamped on page 1.
        /// OutputFile is created or overwritten. InputFile is opened for reading and must exist,
        /// and it must be a different path from OutputFile because both stay open together.
        /// </summary>
        public static void ExportPdfTemp(GARRERIAMain GARRERIAMain, string InputFile, string OutputFile, string Message)
        {
            //Khởi tạo một FileStream sử dụng file Input,
            using (System.IO.Stream _fileInPut = new System.IO.FileStream(InputFile, FileMode.Open))
            {
                //Tạo một FileStream để lưu dữ liệu sau khi được ghi.
                using (Stream _fileOutPut = new FileStream(OutputFile, FileMode.Create, FileAccess.ReadWrite))
                {
                    //Sử dụng thêm một PdfReader để thao tác trên dữ liệu của file đầu vào
                    PdfStamper _pdfStamper = new PdfStamper(new PdfReader(_fileInPut), _fileOutPut);
                    //Lấy lớp nội dung trên (trên lớp nội dung bình thường của bất kỳ một trang nào), thêm chuỗi
                    PdfContentByte _content = _pdfStamper.GetOverContent(1);

                    //Tạo font Unicode từ các file font hệ thống
                    //Thông thường (trong Windows), các file font fonts sẽ nằm trong thư mục Fonts của Windows
                    //Mã hoá nhận dạng : Identity-H
                    //Font kiểu : không nhúng
                    BaseFont _baseFont = BaseFont.CreateFont(@"C:\\Windows\\Fonts\\times.ttf", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                    //Thiết lập kiểu màu nổi bật khi ghi chuỗi lên trên PDF
                    _content.SetColorFill(BaseColor.Blue);
                    //Thiết lập Font / Kích thước chữ mặc định sử dụng
                    _content.SetFontAndSize(_baseFont, 11);
                    //Viết chuỗi tại vị trí nào đó (BEGIN_TEXT ... END_TEXT)

                    _content.BeginText();
                    // The text is centred on x = 270 and sits on baseline y = 735 in PDF points,
                    // measured from the page's lower-left corner, with no rotation. It uses Times
                    // from the Windows Fonts folder through Identity-H, without embedding the
                    // font.
                    _content.ShowTextAligned(Element.ALIGN_CENTER, "(Hóa đơn chuyển đổi từ hóa đơn giấy)", 270, 735, 0);
                    _content.EndText();
                    // Closing the stamper writes the stamped PDF, so it must run while both
                    // streams are still open inside the using blocks.
                    _pdfStamper.Close();
                }
            }
        }

        /// <summary>
        /// Marks an invoice XML as converted and writes the TCDoi text and conversion date returned
        /// by GetStatusPrintsConvert. Slot 1 of that array is the text and slot 2 the date, and a
        /// null slot becomes an empty string. Where the values go depends on xmltype, IS_NEW_XML,
        /// the root layout and the version string. Most layouts are addressed by fixed child
        /// positions, so those elements must keep their order.
        /// </summary>
        public static void ExportXmlConvert(GARRERIAMain GARRERIAMain, string vat_tran_no, string prints_id, string vat_tran_serie, string InputFile, string OutputFile, string xmltype)
        {
            //Khởi tạo một FileStream sử dụng file Input,
            XmlDocument _doc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            _doc.XmlResolver = null;
            _doc.Load(InputFile);
            // For XMLTT78, the version read from the first child of DLHDon's first child picks one
            // of three layouts.
            if (xmltype == "XMLTT78")
            {
                XmlNode _root = _doc.DocumentElement["DLHDon"];
                // A file without DLHDon gets an empty version and falls to the InvoiceData branch.
                string _clientversion = _root != null ? (_root.ChildNodes[0] as XmlNode).ChildNodes[0].InnerText : string.Empty;
                // The version matches if it equals "2.0.0" or one of the three PBAN_XML_* system
                // variables after trimming. The version itself is not trimmed.
                if (_root != null && (_clientversion == "2.0.0" || _clientversion == GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDGTGT").ToString().Trim() || _clientversion == GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDBH").ToString().Trim() || _clientversion == GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_PXK").ToString().Trim()))
                {

                    object[] _status = GetStatusPrintsConvert(GARRERIAMain, vat_tran_no, prints_id, vat_tran_serie);
                    string _tcdoi = string.Empty;
                    string _cdoi_date = string.Empty;
                    if (_status[1] != null)
                    {
                        _tcdoi = _status[1].ToString();
                    }
                    else { _tcdoi = string.Empty; }
                    if (_status[2] != null)
                    {
                        // In the DLHDon layouts the date is written as a four-digit year, month
                        // and day joined by hyphens. Slot 2 must be a DateTime for this cast to
                        // succeed.
                        _cdoi_date = ((DateTime)_status[2]).ToString("yyyy-MM-dd");
                    }
                    else { _cdoi_date = string.Empty; }

                    // TTKhac is taken as the third child of DLHDon by position, not by name.
                    XmlNode _ttkhac = _doc.DocumentElement["DLHDon"].ChildNodes[2];
                    // The absolute path counts TTin entries only if the root element is HDon.
                    // Otherwise _count is 0.
                    int _count = _doc.SelectNodes("/HDon/DLHDon/TTKhac/TTin").Count;
                    // GetElementsByTagName searches the whole document, so a CDoi entry anywhere
                    // counts as already present. Every TTin found must have a TTruong child, or
                    // reading it throws.
                    XmlNodeList _ttkhacNodeList = _doc.GetElementsByTagName("TTin");
                    string _ttruong_status = String.Empty;
                    foreach (XmlNode _dynode in _ttkhacNodeList)
                    {
                        if (_dynode["TTruong"].InnerText == "CDoi")
                        {
                            _ttruong_status = _dynode["TTruong"].InnerText;
                        }
                    }
                    // When no CDoi entry exists, three TTin entries are appended in order: CDoi
                    // with "true", TCDoi with the status text and NCDoi with the date, each with
                    // KDLieu "string". If CDoi is already present, the document is saved
                    // unchanged.
                    if (_ttruong_status != "CDoi")
                    {
                        XmlNode _nTTin = _doc.CreateNode(XmlNodeType.Element, "TTin", null);
                        _ttkhac.AppendChild(_nTTin);
                        _nTTin = _doc.CreateNode(XmlNodeType.Element, "TTruong", null);
                        _nTTin.InnerText = "CDoi";
                        // Indexing by _count finds the new TTin only when TTKhac holds nothing but
                        // TTin children. For example, with _count = 3 the three new entries sit at
                        // indexes 3, 4 and 5.
                        _ttkhac.ChildNodes[_count].AppendChild(_nTTin);
                        _nTTin = _doc.CreateNode(XmlNodeType.Element, "KDLieu", null);
                        _nTTin.InnerText = "string";
                        _ttkhac.ChildNodes[_count].AppendChild(_nTTin);
                        _nTTin = _doc.CreateNode(XmlNodeType.Element, "DLieu", null);
                        _nTTin.InnerText = "true";
                        _ttkhac.ChildNodes[_count].AppendChild(_nTTin);

                        _nTTin = _doc.CreateNode(XmlNodeType.Element, "TTin", null);
                        _ttkhac.AppendChild(_nTTin);
                        _nTTin = _doc.CreateNode(XmlNodeType.Element, "TTruong", null);
                        _nTTin.InnerText = "TCDoi";
                        _ttkhac.ChildNodes[_count + 1].AppendChild(_nTTin);
                        _nTTin = _doc.CreateNode(XmlNodeType.Element, "KDLieu", null);
                        _nTTin.InnerText = "string";
                        _ttkhac.ChildNodes[_count + 1].AppendChild(_nTTin);
                        _nTTin = _doc.CreateNode(XmlNodeType.Element, "DLieu", null);
                        _nTTin.InnerText = _tcdoi;
                        _ttkhac.ChildNodes[_count + 1].AppendChild(_nTTin);

                        _nTTin = _doc.CreateNode(XmlNodeType.Element, "TTin", null);
                        _ttkhac.AppendChild(_nTTin);
                        _nTTin = _doc.CreateNode(XmlNodeType.Element, "TTruong", null);
                        _nTTin.InnerText = "NCDoi";
                        _ttkhac.ChildNodes[_count + 2].AppendChild(_nTTin);
                        _nTTin = _doc.CreateNode(XmlNodeType.Element, "KDLieu", null);
                        _nTTin.InnerText = "string";
                        _ttkhac.ChildNodes[_count + 2].AppendChild(_nTTin);
                        _nTTin = _doc.CreateNode(XmlNodeType.Element, "DLieu", null);
                        _nTTin.InnerText = _cdoi_date;
                        _ttkhac.ChildNodes[_count + 2].AppendChild(_nTTin);
                    }
                }
                else if (_root != null && _clientversion == "1.0.0")
                {
                    // The 1.0.0 layout uses fixed positions under DLHDon's first child: index 15
                    // is set to "true", 17 gets the TCDoi text and 16 the date.
                    _root.ChildNodes[0].ChildNodes[15].InnerText = "true";

                    object[] _status = GetStatusPrintsConvert(GARRERIAMain, vat_tran_no, prints_id, vat_tran_serie);
                    string _tcdoi = string.Empty;
                    string _cdoi_date = string.Empty;
                    if (_status[1] != null)
                    {
                        _tcdoi = _status[1].ToString();
                    }
                    else { _tcdoi = string.Empty; }
                    if (_status[2] != null)
                    {
                        _cdoi_date = ((DateTime)_status[2]).ToString("yyyy-MM-dd");
                    }
                    else { _cdoi_date = string.Empty; }
                    _root.ChildNodes[0].ChildNodes[17].InnerText = _tcdoi;
                    _root.ChildNodes[0].ChildNodes[16].InnerText = _cdoi_date;
                }
                else
                {
                    // This branch is also reached when DLHDon is missing or its version is not
                    // recognised. InvoiceData must then exist, or the next line throws.
                    _root = _doc.DocumentElement["InvoiceData"];
                    _root.FirstChild.InnerText = "true";

                    object[] _status = GetStatusPrintsConvert(GARRERIAMain, vat_tran_no, prints_id, vat_tran_serie);
                    string _tcdoi = string.Empty;
                    string _cdoi_date = string.Empty;
                    if (_status[1] != null)
                    {
                        _tcdoi = _status[1].ToString();
                    }
                    else { _tcdoi = string.Empty; }
                    if (_status[2] != null)
                    {
                        // This layout takes its date text from Functions.ConvertDateToString
                        // instead of the fixed hyphen format.
                        _cdoi_date = Functions.ConvertDateToString((DateTime)_status[2]);
                    }
                    else { _cdoi_date = string.Empty; }
                    // In the InvoiceData layout, child 0 is the converted flag, child 20 the TCDoi
                    // text and child 21 the date.
                    _root.ChildNodes[20].InnerText = _tcdoi;
                    _root.ChildNodes[21].InnerText = _cdoi_date;
                }
            }
            else if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
            {
                // This runs when xmltype is not XMLTT78 and IS_NEW_XML is false. The system
                // variable must hold a bool, or the cast throws.
                XmlElement _root = _doc.DocumentElement["InvoiceData"];
                _root.FirstChild.InnerText = "true";
                object[] _status = GetStatusPrintsConvert(GARRERIAMain, vat_tran_no, prints_id, vat_tran_serie);
                string _tcdoi = string.Empty;
                string _cdoi_date = string.Empty;
                if (_status[1] != null)
                {
                    _tcdoi = _status[1].ToString();
                }
                else { _tcdoi = string.Empty; }
                if (_status[2] != null)
                {
                    _cdoi_date = Functions.ConvertDateToString((DateTime)_status[2]);
                }
                else { _cdoi_date = string.Empty; }
                _root.ChildNodes[20].InnerText = _tcdoi;
                _root.ChildNodes[21].InnerText = _cdoi_date;
            }
            else
            {
                // The element indexer matches the qualified name, so the root must use exactly the
                // prefix "inv". A different prefix falls through to the InvoiceData branch.
                XmlElement _root = _doc.DocumentElement["inv:invoiceData"];
                if (_root != null)
                {
                    // In the inv:invoiceData layout, child 53 gets "true", 56 the TCDoi text and
                    // 57 the date.
                    _root.ChildNodes[53].InnerText = "true";
                    object[] _status = GetStatusPrintsConvert(GARRERIAMain, vat_tran_no, prints_id, vat_tran_serie);
                    string _tcdoi = string.Empty;
                    string _cdoi_date = string.Empty;
                    if (_status[1] != null)
                    {
                        _tcdoi = _status[1].ToString();
                    }
                    else { _tcdoi = string.Empty; }
                    if (_status[2] != null)
                    {
                        _cdoi_date = Functions.ConvertDateToString((DateTime)_status[2]);
                    }
                    else { _cdoi_date = string.Empty; }
                    _root.ChildNodes[56].InnerText = _tcdoi;
                    _root.ChildNodes[57].InnerText = _cdoi_date;
                }
                else
                {
                    // This is the same InvoiceData layout used by the other fallbacks: child 0, 20
                    // and 21.
                    _root = _doc.DocumentElement["InvoiceData"];
                    _root.FirstChild.InnerText = "true";
                    object[] _status = GetStatusPrintsConvert(GARRERIAMain, vat_tran_no, prints_id, vat_tran_serie);
                    string _tcdoi = string.Empty;
                    string _cdoi_date = string.Empty;
                    if (_status[1] != null)
                    {
                        _tcdoi = _status[1].ToString();
                    }
                    else { _tcdoi = string.Empty; }
                    if (_status[2] != null)
                    {
                        _cdoi_date = Functions.ConvertDateToString((DateTime)_status[2]);
                    }
                    else { _cdoi_date = string.Empty; }
                    _root.ChildNodes[20].InnerText = _tcdoi;
                    _root.ChildNodes[21].InnerText = _cdoi_date;
                }
            }

            // Load has already read the input completely, so OutputFile may be the same path as
            // InputFile.
            _doc.Save(OutputFile);
        }
    }
}

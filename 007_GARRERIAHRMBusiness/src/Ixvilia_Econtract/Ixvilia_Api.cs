using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Text;
using GARRERIA.HRMBusiness.Ixvilia_Econtract.EcontractModels;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
    public class Ixvilia_Api
    {

        /// <summary>
        /// Phuong thuc kiem tra nhan vien da ky cap chu ky chua
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="Employee_Id">Mã nhân viên</param>
        /// <returns></returns>
        public static bool StaffCheckAndProvideSignature(GARRERIAMain garreriaMain, string Employee_Id)
        {
            try
            {
                var Url = "api/v1/EmployeeCheckAndProvideSignature";

                var objInput = new
                {
                    employee_id = Employee_Id,
                };

                string errorCode = string.Empty;
                var rimData = ConnectApiIxvilia(garreriaMain, objInput, Url, ref errorCode);

                // A response without "status" throws a null reference here, and it surfaces as a
                // plain Exception.
                if (rimData["status"].ToString() == "success")
                {
                    // "data" must be a JSON boolean when it is present, otherwise the cast throws.
                    // A null or absent value counts as false.
                    var str = rimData["data"] != null && (bool)rimData["data"] ? "TRUE" : "FALSE";
                    return str == "TRUE";
                }
                else
                {
                    throw new Exception("Api://" + rimData["code"]
                        + ":Api://" + rimData["message"] + ":Code://"
                        + errorCode
                        + ":End://" + Employee_Id);
                }
            }
            catch (GARRERIAException garreria)
            {
                // Re-throwing keeps only the resource id, so the original stack trace is lost. The
                // generic catch below likewise keeps only the message.
                throw new GARRERIAException(garreria.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Phuong thuc gui ma OTP khi ký hợp đồng
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="contract_id">Mã hợp đồng</param>
        /// <returns></returns>
        public static JObject SendOTPSignature(GARRERIAMain garreriaMain, string contract_id)
        {
            try
            {
                var Url = "api/v1/ContractSendOTPSignature";

                var objInput = new
                {
                    contract_id = contract_id,
                };

                string errorCode = string.Empty;
                var rimData = ConnectApiIxvilia(garreriaMain, objInput, Url, ref errorCode);

                if (rimData["status"].ToString() == "success")
                {
                    return rimData;
                }
                else
                {
                    // Here the code is null-guarded but the message is not, so a body missing
                    // "message" throws a null reference instead of this error.
                    throw new Exception(rimData["code"]?.ToString()
                        + ":Api://" + rimData["message"].ToString()
                        + ":Api://" + contract_id);
                }
            }
            catch (GARRERIAException garreria)
            {
                throw new GARRERIAException(garreria.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Function kiểm tra nhân sự trên phần mềm đã đồng bộ trên Ixvilia hay chưa
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="Employee_Id">Mã nhân viên</param>
        /// <returns></returns>
        public static bool CheckValidIxviliaEmployee(GARRERIAMain garreriaMain, string Employee_Id)
        {
            try
            {
                // The employee id goes into the query string unescaped; id_key fixes the search
                // field as employee_id.
                var Url = "api/v1/FindEmployeeFrom3rdSystem?id_key=employee_id&id_value=" + Employee_Id;
                var objInput = new
                {

                };

                string errorCode = string.Empty;
                var rimData = ConnectApiIxvilia(garreriaMain, objInput, Url, ref errorCode);

                if (rimData["status"].ToString() == "success")
                {
                    // "data.data" holds the matches, and any non-empty list means the employee
                    // exists on the service. A missing "data" node throws here instead of
                    // returning false.
                    if (((JContainer)rimData["data"]["data"]).Count > 0) return true;
                    else return false;
                }
                else
                    return false;
            }
            catch (GARRERIAException garreria)
            {
                throw new GARRERIAException(garreria.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Function cập nhật thông tin nhân viên
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="_Econtract">Đối tượng thông tin nhân sự cần cập nhật</param>
        public static bool UpdateStaff(GARRERIAMain garreriaMain, Hrm_Employee _Econtract)
        {
            try
            {
                var Url = "api/v1/EmployeeUpdate";

                string errorCode = string.Empty;
                // The employee object is serialized exactly as given, so its property names form
                // the request body.
                var rimData = ConnectApiIxvilia(garreriaMain, _Econtract, Url, ref errorCode);

                if (rimData["status"].ToString() == "success")
                {
                    return true;
                }
                else
                {
                    // Same marker layout as the signature check, with the staff name added after
                    // the other_id.
                    throw new Exception("Api://" + rimData["code"]
                        + ":Api://" + rimData["message"] + ":Code://"
                        + errorCode
                        + ":End://" + _Econtract.staff.other_id + ":Name://" + _Econtract.staff.name);
                }
            }
            catch (GARRERIAException garreria)
            {
                throw new GARRERIAException(garreria.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Function tạo hợp đồng trên hệ thống Ixvilia
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="Template_Id">Mã mẫu hợp đồng</param>
        /// <param name="Contract_Id">Mã hợp đồng</param>
        /// <param name="Employee_Id">Mã nhân viên</param>
        /// <param name="Contract_No">Số hợp đồng</param>
        /// <param name="Contract_Date">Ngày hợp đồng</param>
        /// <param name="Contract_Name">Tên hợp đồng</param>
        /// <param name="NotifyType">Loại thông báo</param>
        /// <param name="SignType">Loại chữ ký</param>
        /// <param name="File">mảng byte của file hợp đồng</param>
        /// <returns></returns>
        public static bool Create_Contract(GARRERIAMain garreriaMain,
            object Template_Id, string Contract_Id,
            string Employee_Id, string Contract_No, DateTime Contract_Date
            , string Contract_Name, string NotifyType, string SignType, byte[]File)
        {
            // This method has no try/catch, so errors from the transport propagate with their
            // original type and stack.
            var Url = "api/v1/ContractCreate";
            var objInput = new
            {
                contract_id = Contract_Id,
                template_contract_id = Template_Id,
                signer_employee_id = Employee_Id,
                contract_no = Contract_No,
                contract_date = Contract_Date.ToString("yyyy-MM-dd"),
                contract_name = Contract_Name,
                file= File,
                type_notify = NotifyType,
                type_sign= SignType
            };

            string errorCode = string.Empty;
            var rimData = ConnectApiIxvilia(garreriaMain, objInput, Url, ref errorCode);

            if (rimData["status"].ToString() == "success")
                return true;
            else if (rimData["code"].ToString() == "CONTRACT_ADDED")
                return true;
            else
                throw new Exception("Api://" + rimData["code"] + ":Code://" + rimData["message"] + ":End://" + errorCode);
        }
        /// <summary>
        /// Function nhân viên xác nhận ký hợp đồng với mã OTP
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="Contract_Id">Mã hợp đồng</param>
        /// <param name="Authorize_Code">Mã xác thực</param>
        /// <returns></returns>
        public static JObject StaffSignEContract(GARRERIAMain garreriaMain, string Contract_Id, string Authorize_Code)
        {
            try
            {
                var Url = "api/v1/EmployeeSignHrmContract";

                var objInput = new
                {
                    contract_id = Contract_Id,
                    authorize_code = Authorize_Code,
                };

                string errorCode = string.Empty;
                // From here on, the signing, approval, refusal, cancel and PIN methods return the
                // raw response without checking its status; callers must read "status" themselves.
                return ConnectApiIxvilia(garreriaMain, objInput, Url, ref errorCode);
            }
            catch (GARRERIAException garreria)
            {
                throw new GARRERIAException(garreria.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Function nhân viên xác nhận ký hợp đồng với mã OTP
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="contract_id">Mã hợp đồng</param>
        /// <param name="otp">Mã OTP</param>
        /// <returns></returns>
        public static JObject StaffSignEContractOTP(GARRERIAMain garreriaMain,string contract_id,string otp)
        {
            try
            {
                var Url = "api/v1/ContractSignOTPStaff";

                var objInput = new
                {
                    contract_id = contract_id,
                    otp = otp,
                };

                string errorCode = string.Empty;
                return ConnectApiIxvilia(garreriaMain, objInput, Url, ref errorCode);
            }
            catch (GARRERIAException garreria)
            {
                throw new GARRERIAException(garreria.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Function Cấp trên ký duyệt hợp đồng lao động của nhân viên
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="Contract_Id">Mã hợp đồng</param>
        /// <param name="User_Id">Mã người dùng</param>
        /// <param name="Authorize_Code">Mã xác thực</param>
        /// <returns></returns>
        public static JObject OwnerSignEContract(GARRERIAMain garreriaMain, string Contract_Id, string User_Id, string Authorize_Code)
        {
            try
            {
                var Url = "api/v1/OrganizationalUnitApproveHrmContract";

                var objInput = new
                {
                    contract_id = Contract_Id,
                    user_id = User_Id,
                    password = Authorize_Code,
                };

                string errorCode = string.Empty;
                return ConnectApiIxvilia(garreriaMain, objInput, Url, ref errorCode);
            }
            catch (GARRERIAException garreria)
            {
                throw new GARRERIAException(garreria.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Function nhân viên từ chối ký duyệt hợp đồng
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="Contract_Id">Mã hợp đồng</param>
        /// <param name="Reason">Lý do</param>
        /// <returns></returns>
        public static JObject StaffRefuseContract(GARRERIAMain garreriaMain, string Contract_Id, string Reason)
        {
            try
            {
                var Url = "api/v1/EmployeeRefuseHrmContract";

                var objInput = new
                {
                    contract_id = Contract_Id,
                    reason = Reason
                };

                string errorCode = string.Empty;
                return ConnectApiIxvilia(garreriaMain, objInput, Url, ref errorCode);
            }
            catch (GARRERIAException garreria)
            {
                throw new GARRERIAException(garreria.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Function hủy hợp đồng
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="Contract_Id">Mã hợp đồng</param>
        /// <param name="Reason">Lý do</param>
        /// <returns></returns>
        public static JObject CancelContract(GARRERIAMain garreriaMain, string Contract_Id, string Reason)
        {
            try
            {
                var Url = "api/v1/ContractCancel";

                var objInput = new
                {
                    contract_id = Contract_Id,
                    reason = Reason
                };

                string errorCode = string.Empty;
                return ConnectApiIxvilia(garreriaMain, objInput, Url, ref errorCode);
            }
            catch (GARRERIAException garreria)
            {
                throw new GARRERIAException(garreria.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Function dùng chức năng thay đồi mã pin
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="EmployeeId">Mã nhân viên</param>
        /// <param name="OldPin">Mã pin cũ</param>
        /// <param name="NewPin">Mã pin mới</param>
        /// <returns></returns>
        public static JObject StaffChangePin(GARRERIAMain garreriaMain, string EmployeeId, string OldPin, string NewPin)
        {
            try
            {
                var Url = "api/v1/ContractUpdateEmployeePIN";

                var objInput = new
                {
                    employee_id = EmployeeId,
                    old_pin = OldPin,
                    pin = NewPin
                };

                string errorCode = string.Empty;
                return ConnectApiIxvilia(garreriaMain, objInput, Url, ref errorCode);
            }
            catch (GARRERIAException garreria)
            {
                throw new GARRERIAException(garreria.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Üy quyền cho người dùng
        /// </summary>
        /// <param name="objInput">Object chứa giá trị cần hứng dữ liệu</param>
        /// <param name="urlAdd">Đường dẫn cần chuyển đến</param>
        /// <param name="errorCode">Giá trị trả về của link kết nối</param>
        /// <returns></returns>
        public static JObject ConnectApiIxvilia(GARRERIAMain garreriaMain, object objInput, string urlAdd, ref string errorCode)
        {
            // Shared transport for every call in this class: reads stored credentials and base
            // address, then posts or gets against base address plus urlAdd. Returns the parsed
            // JSON body whatever the HTTP status, so callers must inspect the "status" field
            // themselves; errorCode receives the HTTP status name.
            try
            {
                var rs = Functions.GetUserPassWordApi(garreriaMain,GARRERIAHrmBussinessApi.Ixvilia_Econtract, Type_Signature.Hrm_Contract);
                var UserName = rs[0];
                // The password is kept encrypted and decrypted only for building the Basic header.
                var Pass = Functions.Decrypt(rs[1]);
                var url = Functions.GetApiAdrress(garreriaMain,GARRERIAHrmBussinessApi.Ixvilia_Econtract, Type_Signature.Hrm_Contract);

                // Only an empty string is checked here; a null address would pass this test and
                // fail later when the request is built.
                if (url == string.Empty)
                    throw new GARRERIAException(garreriaMain.ResourceManager.GetLocalizedText("error", "HRM_LINK_API_INVALID"));

                // The stored base address must end with a slash because urlAdd starts with
                // "api/v1/" and is simply appended.
                url = url + urlAdd;

                var Client = new HttpClient();
                Client.DefaultRequestHeaders.Accept.Clear();
                //Xác thực
                var Authentication = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes($"{UserName}:{Pass}")));
                Client.DefaultRequestHeaders.Authorization = Authentication;
                Client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage Response = new HttpResponseMessage();
                if (objInput != null)
                {
                    // Anonymous-type property names become the JSON field names, so renaming a
                    // property (for example contract_id) changes the request the service receives.
                    var stringContent = new StringContent(JsonConvert.SerializeObject(objInput, Formatting.Indented), Encoding.UTF8, "application/json");
                    // Blocks on the task result, so a transport failure arrives as an
                    // AggregateException and the caller receives only its outer message.
                    Response = Client.PostAsync(url, stringContent).Result;
                }
                else
                {
                    // Reached only when objInput is null; every caller in this class passes a
                    // non-null object, even CheckValidIxviliaEmployee with an empty one, so all shown
                    // calls are POSTs.
                    Response = Client.GetAsync(url).Result;
                }

                errorCode = Response.StatusCode.ToString();
                // A non-JSON body, such as an HTML error page, makes Parse throw, and the caller
                // sees that parse error rather than the HTTP status.
                var rimData = JObject.Parse(Response.Content.ReadAsStringAsync().Result);


                return rimData;
            }
            catch (GARRERIAException garreria)
            {
                // The catch blocks rethrow the caught object, and this resets its stack trace to
                // this point.
                throw garreria;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

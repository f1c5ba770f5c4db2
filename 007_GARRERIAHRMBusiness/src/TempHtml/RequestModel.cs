/*
 * Rebuilds a workflow request from an encrypted id. The id is decrypted to JSON, deserialized into
 * a second RequestModel, and that object's fields are copied onto this instance. If the id, the
 * decrypted text or the deserialized object is empty, every property keeps its default.
 */
using GARRERIA.Base.Utilities;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class RequestModel
    {
        public RequestModel(string id = null)
        {
            if (id != null && id != "")
            {
                var key = Functions.Decrypt(id);
                if (key != null && key != "")
                {
                    var request = JsonConvert.DeserializeObject<RequestModel>(key);
                    if (request != null)
                    {
                        // EMPLOYEE_NAME_NEXT and DATA are not copied, so after this constructor
                        // they stay at their defaults.
                        PR_KEY = request.PR_KEY;
                        STEP_ID = request.STEP_ID;
                        JOB_TRAN_ID = request.JOB_TRAN_ID;
                        JOB_TRAN_STATUS_ID = request.JOB_TRAN_STATUS_ID;
                        EMPLOYEE_ID = request.EMPLOYEE_ID;
                        EMPLOYEE_NAME = request.EMPLOYEE_NAME;
                        EMPLOYEE_ID_NEXT = request.EMPLOYEE_ID_NEXT;
                        NOTE = request.NOTE;
                        // The flag depends only on whether the system config has an EMAIL_PRKEY
                        // entry, not on anything in the decrypted request.
                        IS_WITHOUT_USERINFO = Constants.ParaConfigSystem.ContainsKey("EMAIL_PRKEY") ? true : false;//Để trường hợp xét duyệt ngoài outlook mà không cần đăng nhập vẫn lấy được thông tin
                    }
                }
            }
        }
        public string PR_KEY { set; get; }
        public int STEP_ID { set; get; }
        public string JOB_TRAN_ID { set; get; }
        public string JOB_TRAN_STATUS_ID { set; get; }
        public string EMPLOYEE_ID { set; get; }
        public string EMPLOYEE_NAME { set; get; }
        public string EMPLOYEE_ID_NEXT { set; get; }
        public string EMPLOYEE_NAME_NEXT { set; get; }
        public string NOTE { set; get; }
        public System.Data.DataTable DATA { set; get; }
        public bool IS_WITHOUT_USERINFO { set; get; }
    }
}

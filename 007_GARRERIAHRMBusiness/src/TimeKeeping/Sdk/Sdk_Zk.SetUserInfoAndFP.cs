using System;
using System.Linq;
using System.Data;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public partial class Sdk_Zk
    {
        #region [ Get All User]
        /// <summary>
        ///  Lấy toàn bộ thông tin người dùng kèm chữ ký khuôn mặt trong máy chấm công
        /// </summary>
        /// <param name="MachineID">Mã máy chấm công</param>
        /// <param name="dt">Thông tin trả về là một datatable bao gồm các cột field : UserID, Enabled, Name, Password, Privilege, LenFace, Face</param>
        /// <param name="msg">Nội dung lỗi khi có sự cố trong trường hợp hàm trả về 0 (thất bại)</param>
        /// <returns></returns>

        public int GetAllUserFace(int MachineID, out DataTable dt, out string msg)
        {
            // Builds the result table before the connection check, so the caller gets an empty
            // table with the same columns even when the method returns 0.
            dt = new DataTable("MFace");
            DataColumn dc = dt.Columns.Add("UserID", Type.GetType("System.String"));
            DataColumn dc1 = dt.Columns.Add("Enabled", Type.GetType("System.Boolean"));
            DataColumn dc2 = dt.Columns.Add("Name", Type.GetType("System.String"));
            DataColumn dc3 = dt.Columns.Add("Password", Type.GetType("System.String"));
            DataColumn dc4 = dt.Columns.Add("Privilege", Type.GetType("System.String"));
            DataColumn dc5 = dt.Columns.Add("LenFace", Type.GetType("System.Int32"));
            DataColumn dc6 = dt.Columns.Add("Face", Type.GetType("System.String"));
            // UserID is the primary key, so a second row with the same enroll number makes
            // Rows.Add throw; the catch block then returns 0 and the table keeps only the rows
            // added before that.
            DataColumn[] pk = new DataColumn[] { dt.Columns["UserID"] };
            dt.PrimaryKey = pk;
            try
            {
                if (!Connected) { msg = "Chưa thiết lập kết nối thiết bị chấm công "; return 0; }
                string sdwEnrollNumber = "";
                string sName = "";
                string sPassword = "";
                int iPrivilege = 0;
                bool bEnabled = false;
                int iFlag = 0;
                string TMPData = "";
                int iTmpLength = 0;
                // The terminal is disabled while its user list is read and enabled again only
                // after the loop; if an exception occurs, the catch block enables it again.
                bool enables = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, false);
                bool loads = c93ec996f4d67ad14295762db19fec6a3.ReadAllUserID(MachineNumber);//read all the user information to the memory
                while (c93ec996f4d67ad14295762db19fec6a3.SSR_GetAllUserInfo(MachineNumber, out sdwEnrollNumber, out sName, out sPassword, out iPrivilege, out bEnabled))
                {
                    // Only users that have a face template get a row; users without one are
                    // silently left out, so the row count is not the number of users on the
                    // device.
                    if (c93ec996f4d67ad14295762db19fec6a3.GetUserFaceStr(MachineNumber, sdwEnrollNumber, iFlag, ref TMPData, ref iTmpLength))
                    {
                        DataRow row = dt.NewRow();
                        row["UserID"] = sdwEnrollNumber;
                        row["Enabled"] = bEnabled;
                        row["Name"] = sName;
                        row["Password"] = sPassword;
                        row["Privilege"] = iPrivilege.ToString();
                        row["LenFace"] = iTmpLength;
                        row["Face"] = TMPData;
                        dt.Rows.Add(row);
                    }

                }
                // On success msg holds the row count rather than an error text, so callers must
                // check the return value, not whether msg is empty.
                msg = "Triển khai " + dt.Rows.Count.ToString();
                bool enablesas = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, true);
                return 1;
            }
            catch (Exception er)
            {
                ExceptionManager.SaveLogError("Get Mearsger", er);
                c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, true);
                msg = er.Message;
                return 0;

            }


        }
        #endregion

        #region [Đặt Thông tin người dùng]
        /// <summary>
        /// Tạo mới user cho máy chấm công
        /// </summary>
        /// <param name="machineID">Mã máy chấm công</param>
        /// <param name="EnrollNumber">Mã User ID</param>
        /// <param name="UserName">Tên hiển thị trên máy chấm công</param>
        /// <param name="Password">Mật khẩu dạng Int</param>
        /// <param name="Enable">Có kích hoạt hay không</param>
        /// <param name="Privilege">Phân Quyền</param>
        /// <param name="msg">Thông tin chi tiết</param>
        /// <param name="CardNo">Mã thẻ</param>
        /// <returns></returns>
        public int SetUserInfo(int machineID, string EnrollNumber, string UserName, string Password, Boolean Enable, int Privilege, out string msg, string CardNo = "")
        {
            try
            {
                if (!Connected) { msg = "Chưa thiết lập kết nối thiết bị chấm công "; return 0; }
                // A null EnrollNumber throws here rather than being reported as a message.
                // Privilege must be zero or more.
                if (EnrollNumber.Trim() == "" || Privilege < 0) { msg = "Ban phải nhập vào mã User ID và tên hiển thị trên máy chấm công"; return 0; }
                // Privilege 9 is always refused before anything reaches the device.
                if (Privilege == 9) { msg = "User  Mã này đã tồn tại , hãy sử dụng mã khác :)"; return 0; }
                int iStrPasswordLength = 0;
                int iPINWidth = 0;
                int iSsnNumber = 0;
                string llValue = "";
                // These three options are read from the terminal on every call; Convert.ToInt32
                // throws if a value is not numeric, and the exception is logged and rethrown.
                bool enable = c93ec996f4d67ad14295762db19fec6a3.GetSysOption(machineID, "~PIN2NameLen", out llValue);

                iStrPasswordLength = Convert.ToInt32(llValue);

                bool enable1 = c93ec996f4d67ad14295762db19fec6a3.GetSysOption(machineID, "PIN2WidthOn", out llValue);
                iPINWidth = Convert.ToInt32(llValue);

                bool enable2 = c93ec996f4d67ad14295762db19fec6a3.GetSysOption(machineID, "~SSR", out llValue);
                iSsnNumber = Convert.ToInt32(llValue);

                // The length is checked before trimming, so surrounding spaces count toward the
                // limit. For example, with a limit of 9, "123456789 " (10 characters) is refused.
                if (EnrollNumber.Length > iStrPasswordLength) { msg = "Chiều dài của Mã người dùng không nhập không được vượt quá " + iStrPasswordLength; return 0; }

                // The digits-only rule applies when either option reads 0. Under it "0123" is
                // refused for its leading zero and "12A" for its letter; when both options are
                // non-zero, any text is allowed.
                if (iPINWidth == 0 || iSsnNumber == 0)
                {
                    if (EnrollNumber.Substring(0, 1) == "0")
                    {
                        msg = "Mã người dùng phải là số!";
                        return 0;
                    }
                    foreach (char charValue in EnrollNumber.ToCharArray())
                    {
                        if (!char.IsDigit(charValue))
                        {
                            msg = "Mã người dùng phải là số!";
                            return 0;
                        }
                    }
                }

                int idwErrorCode = 0;

                string sdwEnrollNumber = EnrollNumber.Trim();
                string sName = UserName.Trim();
                string sCardNo = CardNo.Trim();
                string sPassword = Password.Trim();
                bool bEnabled = false;
                if (Enable == true)
                {
                    bEnabled = true;
                }
                else
                {
                    bEnabled = false;
                }
                bool hrmasdasd = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, false);

                // A card number is set only when one is given and it is not "0". The value passed
                // to SetStrCardNumber is used by the SSR_SetUserInfo call that follows.
                if (sCardNo != "")
                {
                    if (sCardNo != "0")
                    {
                        bool enables3 = c93ec996f4d67ad14295762db19fec6a3.SetStrCardNumber(sCardNo); 
                    }
                }

                // The method returns 0 when this upload fails; success or the device
                // error code is reported through msg.
                int iResult = 1;
                if (c93ec996f4d67ad14295762db19fec6a3.SSR_SetUserInfo(machineID, sdwEnrollNumber, sName, sPassword, Privilege, bEnabled))//upload the user's information(including its fingerprint)
                {
                    msg = "Số thuê bao này đã được khởi tạo mới thành công trên thiết bị chấm công !";
                }
                else
                {
                    c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                    msg = "Operation failed,ErrorCode=" + idwErrorCode.ToString();
                    iResult = 0;
                }
                // RefreshData runs before the device is enabled again so that the terminal works
                // from the updated user list.
                bool b = c93ec996f4d67ad14295762db19fec6a3.RefreshData(machineID);//the data in the device should be refreshed
                bool enables = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, true);
                return iResult;
            }
            catch (Exception er)
            {
                ExceptionManager.SaveLogError("Chấm công -> Setuserinfo", er);
                // Unlike the other failure paths, this one rethrows instead of returning 0, and it
                // leaves the device disabled.
                throw;
            }
        }
        /// <summary>
        /// Đặt danh sách User về máy chấm công
        /// Phiên bản dùng datatable với lý do là không loc được các user nào đã có trên máy chấm công rồi
        /// </summary>
        /// <param name="machineID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public int SetAllUserInfo(int machineID, DataTable dt)
        {

            // The device is disabled before the try block so that the catch block can always
            // enable it again.
            bool enableda = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, false);
            try
            {

                // If BeginBatchUpdate fails, the loop still runs and the calls are not flushed
                // through BatchUpdate.
                bool blsa = c93ec996f4d67ad14295762db19fec6a3.BeginBatchUpdate(machineID,1);
                    // Every row needs CardNumber, UserID, Name, Password and Privilege columns. A
                    // missing column, or a Privilege that is not an integer, throws and sends
                    // control to the catch block, so the rows after it are not uploaded. Every
                    // user is uploaded as enabled.
                    foreach (DataRow r in dt.Rows)
                    {
                        bool enables1 = c93ec996f4d67ad14295762db19fec6a3.SetStrCardNumber(r["CardNumber"].ToString().Trim());
                        bool enable = c93ec996f4d67ad14295762db19fec6a3.SSR_SetUserInfo(machineID,
                                                        r["UserID"].ToString().Trim(),
                                                        r["Name"].ToString().Trim(),
                                                        r["Password"].ToString().Trim(),
                                                        Convert.ToInt32(r["Privilege"].ToString().Trim()), true);
                    }
                // The queued users are sent to the terminal only here, so failures from the
                // individual SSR_SetUserInfo calls are not checked one by one.
                if (blsa)
                {
                    bool assda = c93ec996f4d67ad14295762db19fec6a3.BatchUpdate(machineID);
                    blsa = false;
                }
                bool enables2 = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, true);
                return 1;
            }
            catch (Exception er)
            {
                ExceptionManager.SaveLogError("Chấm công -> Set Tat ca User len ", er);
                bool enables2 = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, true);
                return 0;
            }
        }

        #endregion
        #region [Get User Fingerprint] 

        /// <summary>
        /// Lưu dấu vân tay online 
        /// </summary>
        /// <param name="machineID">Mã máy chấm công</param>
        /// <param name="EnrollNumber">Mã User nhận diện</param>
        /// <param name="FPOrder">Vị trí FingerPrint ( 0-9) </param>
        /// <param name="msg">Thông điệp</param>
        /// <param name="Flag">0 là lưu mặc định</param>
        /// <returns></returns>
        public int SetUserFPOnline(int machineID,string EnrollNumber, int FPOrder, out string msg, Int32 Flag = 0)
        {
            try
            {
                if (!Connected) { msg = "Chưa thiết lập kết nối thiết bị chấm công "; return 0; }
                // Finger positions run from 0 to 9 and Flag may only be 0 or 1.
                if (EnrollNumber.Trim() == "" || FPOrder < 0 || FPOrder > 9 || Flag < 0 || Flag > 1)
                {
                    msg = "Thiếu dữ liệu, Vui lòng check thông tin";
                    return 0;
                }
                int idwErrorCode = 0;
                int iStrPasswordLength = 0;
                int iPINWidth = 0;
                int iSsnNumber = 0;
                string llValue = "";
                // Uses the same enroll-number length and digit rules as SetUserInfo.
                bool enable = c93ec996f4d67ad14295762db19fec6a3.GetSysOption(machineID, "~PIN2NameLen", out llValue);

                iStrPasswordLength = Convert.ToInt32(llValue);

                bool enable1 = c93ec996f4d67ad14295762db19fec6a3.GetSysOption(machineID, "PIN2WidthOn", out llValue);
                iPINWidth = Convert.ToInt32(llValue);

                bool enable2 = c93ec996f4d67ad14295762db19fec6a3.GetSysOption(machineID, "~SSR", out llValue);
                iSsnNumber = Convert.ToInt32(llValue);

                if (EnrollNumber.Length > iStrPasswordLength) { msg = "Chiều dài của Mã người dùng không nhập không được vượt quá " + iStrPasswordLength; return 0; }

                if (iPINWidth == 0 || iSsnNumber == 0)
                {
                    if (EnrollNumber.Substring(0, 1) == "0")
                    {
                        msg = "Mã người dùng phải là số!";
                        return 0;
                    }
                    foreach (char charValue in EnrollNumber.ToCharArray())
                    {
                        if (!char.IsDigit(charValue))
                        {
                            msg = "Mã người dùng phải là số!";
                            return 0;
                        }
                    }
                }

                string sName = EnrollNumber.Trim();
                // This variable holds the finger index, not a machine number.
                int iMachineNumber = FPOrder;
                int iFlag = Flag;
                // Any enrollment already running on the terminal is cancelled first, and the
                // user's existing template at this finger position is deleted before a new one is
                // captured.
                bool enables2 = c93ec996f4d67ad14295762db19fec6a3.CancelOperation();
                bool enables3 = c93ec996f4d67ad14295762db19fec6a3.SSR_DelUserTmpExt(machineID, sName, iMachineNumber);

                if (c93ec996f4d67ad14295762db19fec6a3.StartEnrollEx(sName, iMachineNumber, iFlag))
                {
                    string[] listObj = {"Mã Vân Tay : \nMã User : " , sName , "\nVị trí Vân tay : " , iMachineNumber.ToString() , "\nLoại Vân tay : " , iFlag.ToString()};
                    msg = string.Concat(listObj);
                    // On success msg first shows the enrollment details; if identification also
                    // starts, that text is replaced by a prompt asking the user to press the
                    // finger.
                    if (c93ec996f4d67ad14295762db19fec6a3.StartIdentify())
                    {
                        msg = "Chức năng nhận diện đang chạy, vui lòng bấm vào vân tay của :"+ sName;
                    }
                }
                else
                {

                    c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                    msg = "Operation failed,ErrorCode=" + idwErrorCode.ToString();
                    return 0;

                }
                // When StartEnrollEx fails the method returns 0; the error code is given
                // in msg.
                return 1;
            }
            catch (Exception er)
            {
                ExceptionManager.SaveLogError("Get Mearsger", er);
                throw;

            }
        }

        /// <summary>
        /// Lưu vân tay nhanh cho user lên máy chấm công
        /// </summary>
        /// <param name="machineID">Mã máy chấm công</param>
        /// <param name="Enroll_number">User Enroll</param>
        /// <param name="FP_DATA">Chữ ký vân tay </param>
        /// <param name="FP_index">Vị trí vân tay ( Có tối đa 10 vị trí vân tay được lưu, từ 0 đến 9)</param>
        /// <param name="flag">0 mặc định là chữ ký của User lớn nhất</param>
        /// <param name="isEx">Sử dụng khóa bảo mật mặc định nếu = false</param>
        /// <returns></returns>

        public int SetUserFP(int machineID, string Enroll_number, string FP_DATA, int FP_index, int flag, Boolean isEx = true)
        {
            // Return codes: -1 means no enroll number, -2 means not connected, -3 means no
            // template, 0 means the index is out of range, and 1 means an upload was attempted. A
            // null Enroll_number or FP_DATA does not match these checks.
            if (Enroll_number == string.Empty) { return -1; }
            if (!Connected)
            {
                return -2;
            }
            if (FP_DATA == string.Empty) { return -3; }
            bool enables = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, false);
            if (FP_index > -1 && FP_index < 10)
            {
                if (FP_DATA != "")
                {
                    // The non-Ex path converts the enroll number to an integer, so a non-numeric
                    // ID throws here after the device is enabled again.
                    if (isEx == true)
                    {
                        bool enables1 = c93ec996f4d67ad14295762db19fec6a3.SetUserTmpExStr(machineID, Enroll_number, FP_index, flag, FP_DATA);
                    }
                    else
                    {
                        try
                        {
                            bool enables1 = c93ec996f4d67ad14295762db19fec6a3.SetUserTmpStr(machineID, Convert.ToInt32(Enroll_number), FP_index, FP_DATA);
                        }
                        catch
                        {
                            c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, true);
                            throw;
                        }
                    }
                    // The upload's own result is not checked, so 1 does not confirm that the
                    // template was stored.
                    bool enables1s = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, true);
                    return 1;
                }
            }
            bool enables12s = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, true);
            return 0;
        }
        #endregion
    }
}

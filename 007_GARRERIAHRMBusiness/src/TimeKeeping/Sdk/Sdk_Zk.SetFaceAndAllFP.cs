/*
 * Pushes user accounts, fingerprint templates and face templates from data rows to a connected
 * device through the c93ec996f4d67ad14295762db19fec6a3 object. The bulk methods disable the device
 * before writing and re-enable it on each of their exits. They read fixed column names from each
 * DataTable row and stop at the first user record the device rejects, reading its code through
 * GetLastError. Face data travels as a "flag;;template" string that is split into a numeric flag
 * and the template text before SetUserFaceStr. The bulk methods report through an out message plus
 * 1 for success or 0 for a handled failure, while unexpected exceptions are logged and rethrown
 * after the device is re-enabled.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Net.NetworkInformation;
using GARRERIA.Tools;
using GARRERIA.Base;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public partial class Sdk_Zk
    {
        //setuser face data string
        public int SetUserFaceData(int machineID, string Enroll_Number, string FaceData, int length)
        {
            // Return codes: -1 when not connected, 1 when there is no face data to send, 3 when
            // SetUserFaceStr succeeds, 4 when it fails.
            if (!Connected)
                return -1;
            if (FaceData == string.Empty)
                return 1;
            string AnotheryID = "";
            int FlagID = 2;
            string aa = FaceData;
            // Worked example: "5;;ABC" splits into two non-empty parts, giving FlagID 5 and
            // template "ABC". A plain "ABC" has one part, so the whole string is the template and
            // FlagID keeps its default of 2. A non-numeric first part makes Convert.ToInt32 throw,
            // and this method does not catch it.
            if (aa.Split(new[] { ";;" }, StringSplitOptions.RemoveEmptyEntries).Length > 1)
            {
                AnotheryID = FaceData.Split(new[] { ";;" }, StringSplitOptions.None)[1];
                FlagID = Convert.ToInt32(FaceData.Split(new[] { ";;" }, StringSplitOptions.None)[0]);
            }
            else
                AnotheryID = FaceData;

            c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, false);
            if (c93ec996f4d67ad14295762db19fec6a3.SetUserFaceStr(machineID, Enroll_Number, FlagID, AnotheryID, 0))
            {
                return 3;
            }
            else
            {
                c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, true);
                return 4;
            }
        }

        //setuser multi fingerprint
        public int SetAllUserFP(int MachineID, DataTable dt, out string msg, bool BatchMode = false)
        {
            // Returns 1 with a success message once every row has been written, or 0 with a
            // message on any checked failure. Exceptions go to the catch at the end.
            try
            {
                int idwErrorCode = 0;
                // The null check runs before the connection check, so a null table gets the
                // no-account message even when the device is disconnected.
                if (dt == null)
                {
                    msg = "Thiết bị không có tài khoản với thông tin vừa chọn!";
                    return 0;
                }
                if (!Connected)
                {
                    msg = "Vui lòng kết nối thiết bị trước!";
                    return 0;
                }
                if (dt.Rows.Count == 0)
                {
                    msg = "Thiết bị không có tài khoản với thông tin vừa chọn!";
                    return 0;
                }

                string UserID = "";
                bool enable = true;
                string name = "";
                string card = "";
                int privilege = 0;
                string Shift_Fps = "";
                int Fmd_Flag = 0;
                int Temp_Flag = 0;
                string Fmd_Data = "";
                // Counts rows whose user record the device accepted.
                int cnt_error = 0;
                // In batch mode the writes made after BeginBatchUpdate are committed together by
                // BatchUpdate after the loop. Otherwise each call goes to the device as it is
                // made.
                if (BatchMode)
                {
                    c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, false);
                    if (c93ec996f4d67ad14295762db19fec6a3.BeginBatchUpdate(MachineID, 1))
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            UserID = dr["KV_MaChamCongMayChamCong"].ToString().Trim();
                            // Convert.ToBoolean throws on a DBNull cell, and that exception ends
                            // in the catch below.
                            if (Convert.ToBoolean(dr["KV_TrangThaiTKNangCao"]))
                                enable = true;
                            else
                                enable = false;
                            name = dr["KV_TenNhanVien"].ToString().Trim();
                            Shift_Fps = dr["KV_MatKhau"].ToString().Trim();
                            card = dr["KV_SoThe"].ToString().Trim();
                            privilege = Convert.ToInt32(dr["KV_MaQuyen"].ToString().Trim());
                            // A blank card or "0" means no card, so SetStrCardNumber is skipped. A
                            // real card number is set before SSR_SetUserInfo, the call that writes
                            // the user record.
                            if(!card.Equals(""))
                                if (!card.Equals("0"))
                                    c93ec996f4d67ad14295762db19fec6a3.SetStrCardNumber(card);
                            // A rejected user ends the whole method: the error code is fetched,
                            // the device is re-enabled and 0 is returned. BatchUpdate is never
                            // reached for rows already queued.
                            if (c93ec996f4d67ad14295762db19fec6a3.SSR_SetUserInfo(MachineID, UserID, name, Shift_Fps, privilege, enable))
                            {
                                Fmd_Data = dr["ChuoiVanTay"].ToString().Trim();
                                // The fingerprint values "", "0" and the text "null" mean no
                                // template. The user record is still written and counted. The two
                                // flag columns are parsed only for rows that carry a template, so
                                // a non-numeric flag matters only there.
                                if (!Fmd_Data.Equals("") && !Fmd_Data.Equals("0") && !Fmd_Data.Equals("null"))
                                {
                                    Fmd_Flag = Convert.ToInt32(dr["KV_CoVanHay"].ToString().Trim());
                                    Temp_Flag = Convert.ToInt32(dr["KV_CoMatKhau"].ToString().Trim());
                                    c93ec996f4d67ad14295762db19fec6a3.SetUserTmpExStr(MachineID, UserID, Fmd_Flag, Temp_Flag, Fmd_Data);
                                }
                                cnt_error = cnt_error +1;
                            }
                            else
                            {
                                c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                                msg = string.Format("Thiết bị failed, ID = {0}, error = {1}", UserID, idwErrorCode.ToString());
                                c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                                return 0;
                            }
                        }

                    }
                    else
                    {
                        // If BeginBatchUpdate fails, no row is read and the device is re-enabled
                        // before returning 0.
                        c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                        msg = string.Format("Thiết bị failed, error = {0}", idwErrorCode.ToString());
                        c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                        return 0;
                    }
                    // The queued writes are committed first, then RefreshData runs, and only then
                    // is the device re-enabled.
                    c93ec996f4d67ad14295762db19fec6a3.BatchUpdate(MachineID);
                    c93ec996f4d67ad14295762db19fec6a3.RefreshData(MachineID);
                    c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                }
                else
                {
                    // Every call in this branch addresses the device by the MachineNumber member
                    // rather than the MachineID parameter, and the catch below matches that
                    // choice.
                    c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, false);
                    foreach (DataRow dr in dt.Rows)
                    {
                        UserID = dr["KV_MaChamCongMayChamCong"].ToString().Trim();
                        if (Convert.ToBoolean(dr["KV_TrangThaiTKNangCao"]))
                            enable = true;
                        else
                            enable = false;
                        name = dr["KV_TenNhanVien"].ToString().Trim();
                        Shift_Fps = dr["KV_MatKhau"].ToString().Trim();
                        card = dr["KV_SoThe"].ToString().Trim();
                        privilege = Convert.ToInt32(dr["KV_MaQuyen"].ToString().Trim());

                        if (!card.Equals(""))
                            if (!card.Equals("0"))
                                c93ec996f4d67ad14295762db19fec6a3.SetStrCardNumber(card);

                        if (c93ec996f4d67ad14295762db19fec6a3.SSR_SetUserInfo(MachineNumber, UserID, name, Shift_Fps, privilege, enable))
                        {
                            Fmd_Data = dr["ChuoiVanTay"].ToString().Trim();
                            if (!Fmd_Data.Equals("") && !Fmd_Data.Equals("0") && !Fmd_Data.Equals("null"))
                            {
                                Fmd_Flag = Convert.ToInt32(dr["KV_CoVanHay"].ToString().Trim());
                                Temp_Flag = Convert.ToInt32(dr["KV_CoMatKhau"].ToString().Trim());
                                c93ec996f4d67ad14295762db19fec6a3.SetUserTmpExStr(MachineNumber, UserID, Fmd_Flag, Temp_Flag, Fmd_Data);
                            }
                            cnt_error = cnt_error + 1;
                        }
                        else
                        {
                            c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                            msg = string.Format("Thiết bị failed, ID = {0}, error = {1}", UserID, idwErrorCode.ToString());
                            c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, true);
                            return 0;
                        }
                    }
                    // There is no batch to commit here, so only RefreshData and re-enabling
                    // remain.
                    c93ec996f4d67ad14295762db19fec6a3.RefreshData(MachineNumber);
                    c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, true);
                }
                msg = "Đồng bộ tài khoản thành công!";
                return 1;
            }
            catch (Exception ex)
            {
                // Re-enables the same machine number the active branch used, logs under the method
                // name, and rethrows the original exception with its stack trace intact.
                c93ec996f4d67ad14295762db19fec6a3.EnableDevice(BatchMode ? MachineID : MachineNumber, true);
                ExceptionManager.SaveLogError("SetAllUserFP::", ex);
                throw;
            }

        }

        //setuser multi face id
        public int SetAllUserFace(int MachineID, DataTable dt, out string msg)
        {
            // Follows the same checks and row loop as the non-batch path of SetAllUserFP. It
            // writes a face template from KV_NguoiDungFaceID instead of a fingerprint and uses
            // MachineID for every call.
            try
            {
                if (!Connected)
                {
                    msg = "Vui lòng kết nối thiết bị trước!";
                    return 0;
                }
                if (dt.Rows.Count == 0)
                {
                    msg = "Thiết bị không có tài khoản với thông tin vừa chọn!";
                    return 0;
                }
                string UserID = "";
                bool enable = true;
                int idwErrorCode = 0;
                int privilege = 0;
                string name = "";
                string card = "";
                string passw = "";
                int FlagID = 2;
                string AnotheryID = "";
                int cnt_error = 0;
                c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, false);

                foreach(DataRow dr in dt.Rows)
                {
                    UserID = dr["KV_MaChamCongMayChamCong"].ToString().Trim();
                    if (Convert.ToBoolean(dr["KV_TrangThaiTKNangCao"]))
                        enable = true;
                    else
                        enable = false;
                    name = dr["KV_TenNhanVien"].ToString().Trim();
                    passw = dr["KV_MatKhau"].ToString().Trim();
                    card = dr["KV_SoThe"].ToString().Trim();
                    privilege = Convert.ToInt32(dr["KV_MaQuyen"].ToString().Trim());
                    string aa = dr["KV_NguoiDungFaceID"].ToString().Trim();
                    // A non-empty value must hold face data as "flag;;template". A value without ";;"
                    // leaves only one part, and indexing [1] throws an IndexOutOfRangeException.
                    AnotheryID = "";
                    // AnotheryID is cleared for every row, so a row without face data cannot
                    // resend the previous row's template. FlagID may carry over, but it is only
                    // used together with a template. Example: "7;;XYZ" gives FlagID 7 and template
                    // "XYZ".
                    if (aa != string.Empty)
                    {
                        FlagID = Convert.ToInt32(aa.Split(new[] { ";;" }, StringSplitOptions.RemoveEmptyEntries)[0]);
                        AnotheryID = dr["KV_NguoiDungFaceID"].ToString().Trim().Split(new[] { ";;" }, StringSplitOptions.RemoveEmptyEntries)[1];
                    }

                    if (card != string.Empty)
                        if (card != "0")
                            c93ec996f4d67ad14295762db19fec6a3.SetStrCardNumber(card);
                    // The face template is sent only after the user record is accepted. The result
                    // of SetUserFaceStr is not checked, so a failed face write still counts the
                    // row and the loop goes on.
                    if (c93ec996f4d67ad14295762db19fec6a3.SSR_SetUserInfo(MachineID, UserID, name, passw, privilege, enable))
                    {
                        if (AnotheryID != string.Empty)
                            c93ec996f4d67ad14295762db19fec6a3.SetUserFaceStr(MachineID, UserID, FlagID, AnotheryID, 0);
                        cnt_error = cnt_error + 1;
                    }
                    else
                    {
                        c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                        msg = string.Format("Thiết bị failed, ID = {0}, error = {1}", UserID, idwErrorCode.ToString());
                        c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                        return 0;
                    }
                }
                // After all rows, RefreshData runs before the device is re-enabled and the success
                // message is set.
                c93ec996f4d67ad14295762db19fec6a3.RefreshData(MachineID);
                c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                msg = "Đồng bộ tài khoản thành công!";
                return 1;
            }
            catch (Exception ex)
            {
                // Re-enables the device on MachineID, logs the error under this method's name, and
                // rethrows.
                c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                ExceptionManager.SaveLogError("SetAllUserFace::", ex);
                throw;
            }
        }
    }

}

/*
 * Pushes employee records with card, face and fingerprint templates to an attendance device, and
 * deletes fingerprint, face, whole-user or all-user data from it, all through calls on
 * c93ec996f4d67ad14295762db19fec6a3. Each public method checks Connected and validates its
 * arguments before any device call. On a successful write it calls RefreshData; on failure it
 * reads GetLastError. The bulk upload and the clear-all wrap their work between
 * EnableDevice(false) and EnableDevice(true), and the upload re-enables the device on every exit
 * taken after disabling it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public partial class Sdk_Zk
    {
        /// <summary>
        /// Returns -2 if not connected, -3 for an empty table, -4 when a user's info upload fails
        /// and 1 when all rows are written. Any exception is logged and rethrown after re-enabling
        /// the device. Rows are processed in table order, so rows before a failing one stay on the
        /// device.
        /// </summary>
        public int SetAllUserFPAndFace(int machineNumber, DataTable dt, out string msg)
        {
            int resultCode;
            try
            {
                if (!Connected)
                {
                    msg = "机器未连接";
                    return -2;
                }
                if (dt.Rows.Count == 0)
                {
                    msg = "没有对应数据";
                    return -3;
                }
                var juhao = "";
                var FPPrivilege = false;
                var errorCode = 0;
                var empid = "";
                var xm = "";
                var pr = 0;
                var ss = "";
                var faceLength = 0;
                var faceIndex = 50;
                var nk = 0;
                var tmpData = "";
                var fp = 0;
                var cardNo = "";

                // The device stays disabled for the whole loop. The -2 and -3 returns above come
                // before this call, so they need no re-enable.
                c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineNumber, false);
                foreach (DataRow thisRow in dt.Rows)
                {
                    var templist = new List<string>();
                    juhao = thisRow["no"].ToString().Trim();
                    FPPrivilege =
                        Convert.ToBoolean(thisRow["FPAdminRole"]);

                    empid = thisRow["empid"].ToString().Trim();
                    xm = thisRow["empcname"].ToString().Trim();
                    
                    pr = Convert.ToInt32(thisRow["FPPassword"].ToString().Trim());
                    cardNo = thisRow["EmpCardNo"].ToString().Trim();
                    var str4 =
                   thisRow["FacePassword"].ToString().Trim();
                    // FacePassword must hold "data-length". For example, "ABCD-1024" gives
                    // faceLength 1024 here and ss "ABCD" below. Without a '-', indexing [1] throws
                    // and control goes to the catch.
                    faceLength = Convert.ToInt32(str4.Split(new[] { '-' })[1]);

                    var faceStr =
                   thisRow["FacePassword"].ToString().Trim();
                    ss = faceStr.Split(new[] { '-' })[0];

                    var str5 =
                   thisRow["FPData"].ToString().Trim();
                    // FPData holds one template entry per '-'-separated piece. An empty value
                    // still yields one empty entry, and that entry makes Substring(5) throw in the
                    // loop below.
                    templist = str5.Split(new[] { '-' }).ToList();
                    if (!string.IsNullOrEmpty(cardNo))
                    {
                        // An empty card number or "0000000000" skips SetStrCardNumber. Otherwise
                        // the card number is set before SSR_SetUserInfo for the same row.
                        if (!cardNo.Equals("0000000000"))
                        {
                            c93ec996f4d67ad14295762db19fec6a3.SetStrCardNumber(cardNo);
                        }
                    }

                    if (!c93ec996f4d67ad14295762db19fec6a3.SSR_SetUserInfo(machineNumber, juhao, empid, xm, pr, FPPrivilege))
                    {
                        c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref errorCode);
                        msg = "上传用户信息到设备失败！错误代码：" + errorCode.ToString();
                        // This path has to re-enable the device itself, because returning -4 here
                        // bypasses the EnableDevice call after the loop.
                        c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineNumber, true);
                        return -4;
                    }
                    // The face is always written at index 50. Its return value is not checked, so
                    // a face failure does not stop the upload.
                    c93ec996f4d67ad14295762db19fec6a3.SetUserFaceStr(machineNumber, juhao, faceIndex, ss, faceLength);

                    foreach (var t in templist)
                    {

                        // Each entry must be at least 5 characters. For "ab07cDATA",
                        // Substring(2,2) gives "07", so fp is 7, and tmpData is "DATA".
                        tmpData = t.Substring(5);
                        fp = Convert.ToInt32(t.Substring(2, 2));

                        c93ec996f4d67ad14295762db19fec6a3.SetUserTmpExStr(machineNumber, juhao, fp, 1, tmpData);

                    }

                    nk++;
                  
                }
               // RefreshData runs once after all rows rather than once per row.
               c93ec996f4d67ad14295762db19fec6a3.RefreshData(machineNumber);

                c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineNumber, true);
                msg = "操作完成";
                resultCode = 1;
            }
            catch (Exception exception1)
            {
                ExceptionManager.SaveLogError("SetAllUserFPAndFace", exception1);
                // The device is re-enabled here as well, so a throw from any row does not leave it
                // disabled.
                c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineNumber, true);
                throw;
            }

            return resultCode;
        }


        /// <summary>
        /// Returns 1 on success, -2 if not connected, -3 for a blank number or a negative index,
        /// the device error code when deletion fails and -1 on an exception. The device call uses
        /// MachineNumber rather than the MachineID argument.
        /// </summary>
        public int DeleteUserFP(int MachineID, string EnrollNumber, int FPIndex, out string msg)
        {
            try
            {
                if (!Connected)
                {
                    msg = "机器未连接";
                    return -2;
                }

                // A null EnrollNumber throws on Trim and ends in the catch, returning -1.
                if (string.IsNullOrEmpty(EnrollNumber.Trim()) || FPIndex < 0)
                {
                    msg = "可能参数不符合规则";
                    return -3;
                }

                var idwErrorCode = 0;
                var sEnrollNumber = EnrollNumber.Trim();
                if (c93ec996f4d67ad14295762db19fec6a3.SSR_DelUserTmpExt(MachineNumber, sEnrollNumber, FPIndex))
                {
                    c93ec996f4d67ad14295762db19fec6a3.RefreshData(MachineNumber);
                    msg = string.Format("工号为{0},手指为{1}删除成功", sEnrollNumber, FPIndex);
                }
                else
                {
                    c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                    msg = string.Format("删除此手指模板数据失败!错误号:{0}", idwErrorCode);
                    // The raw device error code becomes the return value, so callers must compare
                    // it against 1 to detect success.
                    return idwErrorCode;
                }

                return 1;
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError(nameof(DeleteUserFP), ex);
                msg = ex.Message;
                // Exceptions are swallowed here, and the message is passed back in msg.
                return -1;
            }
        }

        /// <summary>
        /// Returns true only when the finger template at fingerIndex is deleted. Any other outcome
        /// gives false with no error detail. There is no try block, so a null EnrollNumber throws
        /// to the caller.
        /// </summary>
        public bool DeleteUserFPAll(int MachineID, string EnrollNumber, int fingerIndex = 13)
        {
            if (!Connected)
            {
                return false;
            }

            // fingerIndex must lie between 0 and 13 inclusive, and 13 is the default.
            if (string.IsNullOrEmpty(EnrollNumber.Trim()) || fingerIndex < 0 || fingerIndex > 13)
            {
                return false;
            }

            var idwErrorCode = 0;
            if (c93ec996f4d67ad14295762db19fec6a3.SSR_DelUserTmpExt(MachineID, EnrollNumber, fingerIndex))
            {
                c93ec996f4d67ad14295762db19fec6a3.RefreshData(MachineID);
            }
            else
            {
                c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Deletes the face template at faceIndex and returns true only on success. faceIndex must
        /// lie between 0 and 59, with 50 as the default, which matches the index the upload writes.
        /// </summary>
        public bool DeleteUserFaceData(int MachineID, string EnrollNumber, int faceIndex = 50)
        {
            if (!Connected)
            {
                return false;
            }

            if (string.IsNullOrEmpty(EnrollNumber.Trim()) || faceIndex < 0 || faceIndex > 59)
            {
                return false;
            }

            var idwErrorCode = 0;
            if (c93ec996f4d67ad14295762db19fec6a3.DelUserFace(MachineID, EnrollNumber, faceIndex))
            {
                c93ec996f4d67ad14295762db19fec6a3.RefreshData(MachineID);
            }
            else
            {
                c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns -1 if not connected and -2 for a blank number. After that it returns 1 whether
        /// or not deletion succeeded, so msg is the only place the outcome shows. Exceptions are
        /// logged and rethrown.
        /// </summary>
        public int DeleteUser(int MachineID, string EnrollNumber, out string msg)
        {
            try
            {
                if (!Connected)
                {
                    msg = "机器未连接";
                    return -1;
                }

                if (string.IsNullOrEmpty(EnrollNumber.Trim()))
                {
                    msg = "可能参数不符合规则";
                    return -2;
                }

                var idwErrorCode = 0;
                var sEnrollNumber = EnrollNumber.Trim();
                // The backup number is fixed at 12 and passed to SSR_DeleteEnrollData unchanged.
                var bbackupnumber = 12;
                if (c93ec996f4d67ad14295762db19fec6a3.SSR_DeleteEnrollData(MachineNumber, sEnrollNumber, bbackupnumber))
                {
                    c93ec996f4d67ad14295762db19fec6a3.RefreshData(MachineNumber);
                  msg=  string.Format("工号为{0}、备份号码为{1}的数据删除成功", sEnrollNumber, bbackupnumber);
                }
                else
                {
                    c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                    // bbackupnumber is always 12 here, so a failure with error code 0 still
                    // produces the success message.
                    if ((idwErrorCode == 0) && (bbackupnumber == 12))
                    {
                       msg=  string.Format("工号为{0}、备份号码为{1}的数据删除成功", sEnrollNumber, bbackupnumber);
                    }
                    else
                    {
                        msg = string.Format("删除姓名数据失败!错误号:{0}", idwErrorCode);
                    }
                }

                return 1;
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError(nameof(DeleteUser), ex);
                throw;
            }
        }


        /// <summary>
        /// Returns -1 if not connected, 1 after a successful ClearData with argument 5, and
        /// otherwise the device error code.
        /// </summary>
        public int DeleteAllUsers(int machineID)
        {
            if (!Connected)
            {
                return -1;
            }

            var resultCode = 1;
            c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, false);
            if (c93ec996f4d67ad14295762db19fec6a3.ClearData(machineID, 5))
            {
                c93ec996f4d67ad14295762db19fec6a3.RefreshData(machineID);
                resultCode = 1;
            }
            else
            {
                var err = 0;
                c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref err);
                resultCode = err;
            }

            // The device is re-enabled after both the success and failure branches, but not if
            // ClearData throws, because there is no try block.
            c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, true);
            return resultCode;
        }
    }
}

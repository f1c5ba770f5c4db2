/*
 * Reads capacity counters, user records, fingerprint templates and face data from a connected
 * device through the field c93ec996f4d67ad14295762db19fec6a3, and hands the results back through
 * out parameters or a DataTable. Every method first checks Connected and returns early with a
 * message if it is false. Most then call EnableDevice(false), do their reads, and call
 * EnableDevice(true) before returning. The bulk readers call ReadAllUserID (and ReadAllTemplate)
 * first, then loop on SSR_GetAllUserInfo until it returns false. Where a method catches
 * exceptions, it logs them through ExceptionManager.SaveLogError and puts the exception message in
 * msg.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public partial class Sdk_Zk
    {
        /// <summary>
        /// Fills seven counters through GetDeviceStatus. Each call pairs a status code with one out
        /// parameter: 2 with UserCount, 1 with AdminCount, 21 with FaceCount, and so on. The bool
        /// results are not checked, so msg gets the success text whenever no exception occurs, and
        /// a counter whose read fails stays at 0.
        /// </summary>
        public void GetDevicesCapacity(int MachineNumber, out int AdminCount, out int UserCount, out int FpCount, out int RecordCount, out int PasswordCount, out int OPLogCount, out int FaceCount, out string msg)
        {
            // Every counter is zeroed before the try, so each out parameter has a value on every
            // exit path, including the not-connected return and the catch.
            AdminCount = 0;
            UserCount = 0;
            FpCount = 0;
            RecordCount = 0;
            PasswordCount = 0;
            OPLogCount = 0;
            FaceCount = 0;
            try
            {
                if (!Connected)
                {
                    msg = "Hãy kết nối tới máy và thử lại!!!";
                    return;
                }
                // All status reads sit between EnableDevice(false) and EnableDevice(true). The
                // flags these calls return are stored but never used.
                bool bEnabled = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, false);
                bool bRet = c93ec996f4d67ad14295762db19fec6a3.GetDeviceStatus(MachineNumber, 2, ref UserCount);
                bool bRet2 = c93ec996f4d67ad14295762db19fec6a3.GetDeviceStatus(MachineNumber, 1, ref AdminCount);
                bool bRet3 = c93ec996f4d67ad14295762db19fec6a3.GetDeviceStatus(MachineNumber, 3, ref FpCount);
                bool bRet4 = c93ec996f4d67ad14295762db19fec6a3.GetDeviceStatus(MachineNumber, 4, ref PasswordCount);
                bool bRet5 = c93ec996f4d67ad14295762db19fec6a3.GetDeviceStatus(MachineNumber, 5, ref OPLogCount);
                bool bRet6 = c93ec996f4d67ad14295762db19fec6a3.GetDeviceStatus(MachineNumber, 6, ref RecordCount);
                bool bRet7 = c93ec996f4d67ad14295762db19fec6a3.GetDeviceStatus(MachineNumber, 21, ref FaceCount);
                bool benabled = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, true);

                msg = "Thành công";
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Sdk_Zk.GetDevicesCapacity()", ex);
                msg = ex.Message;
            }
        }
        /// <summary>
        /// Returns the device error code. It is 0 after a successful read and also after each early
        /// rejection or exception, so the caller must check msg to tell these apart. A nonzero
        /// value can only come from GetLastError after SSR_GetUserInfo fails.
        /// </summary>
        public int GetUserInfo(int MachineID, string EnrollNumber, out string msg, out string UserName, out string Password, out string CardNo, out int Privilege, out bool Enable)
        {
            int dwErrorCode = 0;
            Privilege = 0;
            UserName = "";
            CardNo = "";
            Password = "";
            Enable = false;
            try
            {
                if (!Connected)
                {
                    msg = "Hãy kết nối tới máy và thử lại!!!";
                    return 0;
                }

                // Only the empty string is rejected here. A null EnrollNumber passes this test,
                // then throws at the Length check below, and the catch reports it with a return of
                // 0.
                if (EnrollNumber == "")
                {
                    msg = "Hãy nhập userid";
                    return 0;
                }
                int Length = 10;
                string lValue = "";
                // The maximum user ID length comes from the device option "~PIN2Width".
                // If the option cannot be read or comes back empty or non-numeric, the default
                // length above is kept.
                bool bRet0 = c93ec996f4d67ad14295762db19fec6a3.GetSysOption(MachineID, "~PIN2Width", ref lValue);
                int parsedLength;
                if (bRet0 && int.TryParse(lValue, out parsedLength))
                {
                    Length = parsedLength;
                }
                // Example: with the default width of 10, "12345678901" (11 characters) is rejected
                // here. If the device reports a ~PIN2Width of 12, the same ID is accepted.
                if (EnrollNumber.Length > Length)
                {
                    msg = string.Format("Mã nhân viên không được vượt quá {0} ký tự.", Length);
                    return 0;
                }
                bool bEnabled = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, false);
                if (c93ec996f4d67ad14295762db19fec6a3.SSR_GetUserInfo(MachineID, EnrollNumber, ref UserName, ref Password, ref Privilege,
                    ref Enable))
                {
                    // GetStrCardNumber takes no user ID, so it is called only after
                    // SSR_GetUserInfo has succeeded for EnrollNumber.
                    bool bRet = c93ec996f4d67ad14295762db19fec6a3.GetStrCardNumber(ref CardNo);
                    // A card number of "65535" is treated as no card and returned as an empty
                    // string.
                    if (CardNo.Equals("65535"))
                    {
                        CardNo = "";
                    }
                    msg = "Thành công";
                }
                else
                {
                    c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref dwErrorCode);
                    msg = string.Format("Đọc không thành công - ECode={0}", dwErrorCode);
                }
                // Re-enabling runs after both the success and the failure branch, before the error
                // code is returned.
                bool benabled = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                return dwErrorCode;
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Sdk_Zk.GetUserInfo()", ex);
                msg = ex.Message;
                return 0;
            }
        }

        /// <summary>
        /// Reads one fingerprint slot, chosen by FPIndex, as a string template. Unlike most methods
        /// here, it does not disable the device around the read. templateFlag is read but not
        /// returned, so the caller gets only the template and its length.
        /// </summary>
        public bool GetUserFPData(int MachineID, string EnrollNumber, int FPIndex, out string msg, out int TmpLength, out string FPTemplate)
        {
            TmpLength = 0;
            FPTemplate = string.Empty;
            try
            {
                if (!Connected)
                {
                    msg = "Hãy kết nối tới máy và thử lại!!!";
                    return false;
                }

                int templateFlag = 0;
                if (c93ec996f4d67ad14295762db19fec6a3.GetUserTmpExStr(MachineID, EnrollNumber, FPIndex, ref templateFlag, ref FPTemplate, ref TmpLength))//Dwonload FpTemplate ,and show the TmpLength 
                {
                    msg = "Thành công";
                    return true;
                }
                else//get FPTemplate failed 
                {
                    msg = "Không có dữ liệu";
                    return false;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Sdk_Zk.GetUserFPData()", ex);
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads face index 0 for the user. This method has no try/catch, so an exception from a
        /// device call passes to the caller. msg is empty on both outcomes, so only the returned
        /// bool tells success from failure.
        /// </summary>
        public bool GetUserFaceData(int MachineID, string EnrollNumber, out string msg, out string FaceDataStr, out int length)
        {
            FaceDataStr = "";
            length = 0;
            if (!Connected)
            {
                msg = "Hãy kết nối tới máy và thử lại!!!";
                return false;
            }
            string enrollNumber = EnrollNumber;
            int faceIndex = 0;
            string tmpData = "";
            int tmpLength = 0;
            bool bEnabled = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, false);
            if (c93ec996f4d67ad14295762db19fec6a3.GetUserFaceStr(MachineID, enrollNumber, faceIndex, ref tmpData, ref tmpLength))
            {
                FaceDataStr = tmpData;
                length = tmpLength;
                bool benabled = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                msg = "";
                return true;
            }
            else
            {
                bool benabled = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                msg = "";
                return false;
            }
        }
        /// <summary>
        /// The table and its columns are built before the connection check, so the caller gets this
        /// schema on every return. The table is empty when not connected or when no user is read.
        /// The user ID goes into the column named MachineNumber.
        /// </summary>
        public void GetAllUserInfo(int machineID, out DataTable dt, out string msg)
        {
            dt = new DataTable("Tongtin");
            DataColumn colUserID = dt.Columns.Add("MachineNumber", typeof(string));
            DataColumn colEnabled = dt.Columns.Add("Enabled", typeof(bool));
            DataColumn colName = dt.Columns.Add("Name", typeof(string));
            DataColumn colPassword = dt.Columns.Add("Password", typeof(string));
            DataColumn colPrivilege = dt.Columns.Add("Privilege", typeof(int));
            try
            {
                if (!Connected)
                {
                    msg = "Hãy kết nối tới máy và thử lại!!!";
                    return;
                }
                string userid = "", name = "", password = "";
                int privilege = 0;
                bool enabled = true;
                bool bEnabled = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, false);

                  // ReadAllUserID runs before the loop. Each SSR_GetAllUserInfo call then yields
                  // the next user until it returns false.
                  bool bRet= c93ec996f4d67ad14295762db19fec6a3.ReadAllUserID(machineID);
                   // The same ref variables are reused for every user. Each row copies their
                   // values at the moment it is built.
                   while( c93ec996f4d67ad14295762db19fec6a3.SSR_GetAllUserInfo(machineID,ref userid, ref name, ref password , ref privilege, ref enabled))
                   {
                       DataRow dr = dt.NewRow();
                       dr["MachineNumber"] = userid;
                       dr["Enabled"] = enabled;
                       dr["Name"] = name;
                       dr["Password"] = password;
                       dr["Privilege"] = privilege;
                       dt.Rows.Add(dr);
                   }
                bool benabled = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, true);

                msg = "Thành công";
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Sdk_Zk.GetAllUserInfo()", ex);
                msg = ex.Message;
            }
        }
     
        /// <summary>
        /// Returns 1 on success and -1 when not connected or on any exception. It builds one row
        /// per user holding the card number, the privilege as text, and all found fingerprint
        /// templates joined in the Template column.
        /// </summary>
        public int GetAllUserFP(int machineID, out DataTable dt, out string msg)
        {
            dt = new DataTable("Tongtin");
            DataColumn colUserID = dt.Columns.Add("MachineNumber", typeof(string));
            DataColumn colEnabled = dt.Columns.Add("Enabled", typeof(bool));
            DataColumn colName = dt.Columns.Add("Name", typeof(string));
            DataColumn colCardno = dt.Columns.Add("CardNo", typeof(string));
            DataColumn colPassword = dt.Columns.Add("Password", typeof(string));
            DataColumn colFlag = dt.Columns.Add("Flag", typeof(string));
            DataColumn colLength = dt.Columns.Add("Length", typeof(string));
            DataColumn colTemplate = dt.Columns.Add("Template", typeof(string));
            DataColumn colPrivilege = dt.Columns.Add("Privilege", typeof(string));
            DataTable table = dt;

            // MachineNumber is the primary key. If the same user ID comes back twice, Rows.Add
            // throws a ConstraintException, and the catch turns it into a return of -1.
            table.PrimaryKey = new DataColumn[] { dt.Columns["MachineNumber"] };

            try
            {
                if (!Connected)
                {
                    msg = "Hãy kết nối tới máy và thử lại!!!";
                    return -1;
                }
                string userid = "", name = "", password = "";
                int privilege = 0;
                bool enabled = true;
                int CNT = 0;
                int iTmpLength = 0;
                int iFail = 0;
                int RecordCnt = 0;
                bool bEnabled = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, false);
                bool bRet = c93ec996f4d67ad14295762db19fec6a3.ReadAllUserID(machineID);
                // Both bulk reads happen before the loop. GetUserTmpExStr is then called for each
                // slot of each user inside it.
                bool bRet2 = c93ec996f4d67ad14295762db19fec6a3.ReadAllTemplate(machineID);

                while (c93ec996f4d67ad14295762db19fec6a3.SSR_GetAllUserInfo(machineID, ref userid, ref name, ref password, ref privilege, ref enabled))
                {
                    List<string> fingerList = new List<string>();
                    string fingerID = "";
                    // GetStrCardNumber is called after each SSR_GetAllUserInfo step, and its value
                    // goes into CardNo. Unlike GetUserInfo, this method keeps "65535" as it is.
                    bool bRet4 = c93ec996f4d67ad14295762db19fec6a3.GetStrCardNumber(ref fingerID);

                    DataRow dr = dt.NewRow();
                    dr["MachineNumber"] = userid;
                    if (enabled)
                    {
                        dr["Enabled"] = true;
                    }
                    else
                    {
                        dr["Enabled"] = false;
                    }
                    dr["Name"] = name;
                    dr["CardNo"] = fingerID;
                    dr["Password"] = password;
                    dr["Privilege"] = privilege.ToString();
                    // The Flag and Length columns end up holding the values from the last slot
                    // that returned a template. For a user with no templates, both columns stay
                    // DBNull.
                    int Flag = 0;
                    int length = 0;
                    string tmpData = "";
                    int templateFlag = 0;
                    // Slots 0 to 9 are tried for every user. Each miss increments iFail, and each
                    // hit adds to CNT and iTmpLength; none of these counters is returned.
                    for (int j = 0; j < 10; j++)
                    {
                        if (c93ec996f4d67ad14295762db19fec6a3.GetUserTmpExStr(machineID, userid, j, ref templateFlag, ref tmpData, ref length))
                        {
                            // Each template is prefixed with a marker. If templateFlag is 1, the marker is
                            // slot+1 (slot 0 gives "1"). Otherwise it is slot+16 (slot 2 gives
                            // "18"). Because the markers have no separator, a reader must know the
                            // marker width to split the marker from the template.
                            if (templateFlag == 1)
                            {
                                Flag = 1;
                                dr["Flag"] = Flag; dr["Length"] = length.ToString();
                                fingerList.Add((j + 1).ToString() + tmpData);
                            }
                            else
                            {
                                Flag = 3;
                                dr["Flag"] = Flag; dr["Length"] = length.ToString();
                                fingerList.Add((j + 0x10).ToString() + tmpData);
                            }
                            CNT++;
                            Flag = 0;
                            iTmpLength += length;
                        }
                        else
                        {
                            iFail++;
                        }
                    }
                    // Example: templates in slot 0 with flag 1 and in slot 2 with flag 0 give
                    // "1<template0>;18<template2>". A user without any template gets an empty
                    // string.
                    dr["Template"] = string.Join(";", fingerList);
                    dt.Rows.Add(dr);
                    RecordCnt++;
                }

                bool benabled = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, true);
                msg = "Thành công";
                return 1;
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Sdk_Zk.GetUserFPData()", ex);
                msg = ex.Message;
                return -1;
            }
        }

    }

}

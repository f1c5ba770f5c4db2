/*
 * Handles requests from remote time-keeping devices and loads and queries the device-connection
 * table that stores their settings. HTTP_Response reads the SN and COMMANDTYPE query values, picks
 * a branch by the command's prefix, and, where the request carries a body, stores it in MainStream
 * before calling the matching process method, which reads MainStream. Attendance bodies go through
 * AttLogsProcess, which splits them into records and fields. LoadData and LoadEmptyData fill
 * DataTable keyed on device_id. Get_No_Order and the Check_Is_ methods run single queries and fall
 * back to fixed defaults on error.
 */
using System;
using System.Linq;
using System.IO;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Global;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections:ObjectBase
    {
        /// <summary>
        /// Matches on prefix only, so anything after the verb and slash is ignored. The prefix is
        /// upper-cased first, so "post /x" is treated like "POST /x". Each body is stored in
        /// MainStream before its process method runs, because those methods read MainStream rather
        /// than taking a parameter.
        /// </summary>
        void HTTP_Response()
        {
            try
            {
                string SN = c366777e4e17fd383ea6fcb167ea54b34.QueryString["SN"];
                // "POST COUNTER /abc" does not match the "POST /" test, because its sixth
                // character is 'C' and not '/'. It therefore falls through to the last branch.
                string COMPARISON = c366777e4e17fd383ea6fcb167ea54b34.QueryString["COMMANDTYPE"];
                if (COMPARISON.ToUpper().StartsWith("POST /"))
                {
                    StreamReader read = new StreamReader(c366777e4e17fd383ea6fcb167ea54b34.InputStream);
                    this.MainStream = read.ReadToEnd();
                    read.Close();
                    this.UserInfoProcess();
                    if (SN != null)
                    {
                        this.UpdateOpStamp(this.GARRERIAMain, SN, c060f038a9bf3eb439dd5aaa03adb8aa0); //Update Opstamp
                    }

                }
                else if (COMPARISON.ToUpper().StartsWith("PUT /"))
                {
                    StreamReader read = new StreamReader(c366777e4e17fd383ea6fcb167ea54b34.InputStream);
                    // Only the first line of the body is kept for the PUT branch; ReadToEnd is
                    // used in every other branch that reads a body.
                    this.MainStream = read.ReadLine();
                    read.Close();
                    this.UserFPTmpProcess();
                    if (SN != null)
                    {
                        this.UpdateOpStamp(this.GARRERIAMain, SN, c060f038a9bf3eb439dd5aaa03adb8aa0); //Update Opstamp
                    }
                }
                else if (COMPARISON.ToUpper().StartsWith("GET /"))
                {
                    Device_Getrequest();
                    if (SN != null)
                    {
                        this.UpdateOpStamp(this.GARRERIAMain, SN, c060f038a9bf3eb439dd5aaa03adb8aa0); //Update Opstamp
                    }
                }
                else if (COMPARISON.ToUpper().StartsWith("DELETE /"))
                {
                    Device_Deleterequest();
                    if (SN != null)
                    {
                        this.UpdateOpStamp(this.GARRERIAMain, SN, c060f038a9bf3eb439dd5aaa03adb8aa0); //Update Opstamp
                    }
                }
                else if (COMPARISON.ToUpper().StartsWith("PUSH /"))
                {
                    StreamReader read = new StreamReader(c366777e4e17fd383ea6fcb167ea54b34.InputStream);
                    this.MainStream = read.ReadToEnd();
                    read.Close();
                    this.AttLogsProcess();
                    string sSN = c366777e4e17fd383ea6fcb167ea54b34.QueryString["SN"];
                    if (sSN != null)
                    {
                        this.UpdateStamp(this.GARRERIAMain, sSN, c060f038a9bf3eb439dd5aaa03adb8aa0);//Update Stamp
                    }
                }
                else if (COMPARISON.ToUpper().StartsWith("POST COUNTER /"))
                {
                    // The body is read into MainStream, but nothing processes it and no stamp is
                    // updated.
                    StreamReader read = new StreamReader(c366777e4e17fd383ea6fcb167ea54b34.InputStream);
                    this.MainStream = read.ReadToEnd();
                    read.Close();
                }
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Device_Remote_Connections_HTTP_Response" + ex.Message);
                // Resets the Visual Basic runtime's error state after the failure has been logged.
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Loads every row of ATT_Device_Remote_Connections into DataSet under TableName. Errors
        /// are logged, not thrown.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                string strStatement = "SELECT * FROM ATT_Device_Remote_Connections";
                DbCommand cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strStatement);
                //Remove data before all add new rows.
                if (DataTable != null)
                {
                    // Without the clear, a second call would load into the existing table along
                    // with its earlier rows.
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.TableName);
                DataTable = DataSet.Tables[TableName];
                // Keying on device_id lets callers look rows up by device through the table's
                // primary key.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["device_id"] };
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Device_Remote_Connections_LoadData" + ex.Message);
            }
        }
        /// <summary>
        /// The WHERE 0 = 1 condition matches no row, so only the column schema is loaded. This
        /// leaves an empty, keyed table ready for new rows.
        /// </summary>
        public override void LoadEmptyData()
        {
            try
            {
                string strStatement = "SELECT * FROM ATT_Device_Remote_Connections WHERE 0 = 1";
                DbCommand cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strStatement);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.TableName);
                DataTable = DataSet.Tables[TableName];
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["device_id"] };
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Device_Remote_Connections_LoadEmptyData" + ex.Message);
            }
        }
        /// <summary>
        /// Returns the largest RemoteCode in ATT_Device_Connections. If there are no rows, it
        /// returns 1, and it also returns 1 on any exception, without logging. For example, codes
        /// 3, 7 and 5 give 7.
        /// </summary>
        public static int Get_No_Order(GARRERIAMain garreriaMain)
        {
            try
            {
                string strSQL = "SELECT TOP 1 RemoteCode FROM ATT_Device_Connections ORDER BY RemoteCode DESC";
                DbCommand cm = garreriaMain.DbMain.GetSqlStringCommand(strSQL);
                DataTable dt = garreriaMain.DbMain.LoadDataTable(cm, "Table");
                if (dt.Rows.Count > 0)
                {
                    return Convert.ToInt32(dt.Rows[0]["RemoteCode"]);
                }
                return 1;
            }
            catch (Exception)
            {
                return 1;
            }
        }
        /// <summary>
        /// ExecuteScalar yields the first column of the first row. It gives null when no row comes
        /// back and DBNull when the column is empty. Both cases, and any exception, produce false.
        /// </summary>
        public bool Check_Is_Face(int device_id)
        {
            try
            {
                bool result = false;
                string strSQL = "SELECT IsFace FROM ATT_Device_Remote_Connections " + this.GARRERIAMain.BuildParameterName("device_id");
                DbCommand cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.AddInParameter(cm, "device_id", DbType.Int32, device_id);
                object isFaceValue = new object();
                isFaceValue = this.GARRERIAMain.DbMain.ExecuteScalar(cm);
                if (isFaceValue != null)
                {
                    if (isFaceValue != DBNull.Value)
                    {
                        result = Convert.ToBoolean(isFaceValue);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Device_Remote_Connections_Check_Is_Face" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Follows the same steps as Check_Is_Face but reads IsFinger. So no row, an empty value or
        /// a failure all give false.
        /// </summary>
        public bool Check_Is_Finger(int device_id)
        {
            try
            {
                bool result = false;
                string strSQL = "SELECT IsFinger FROM ATT_Device_Remote_Connections " + this.GARRERIAMain.BuildParameterName("device_id");
                DbCommand cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.AddInParameter(cm, "device_id", DbType.Int32, device_id);
                object isFingerValue = new object();
                isFingerValue = this.GARRERIAMain.DbMain.ExecuteScalar(cm);
                if (isFingerValue != null)
                {
                    if (isFingerValue != DBNull.Value)
                    {
                        result = Convert.ToBoolean(isFingerValue);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Device_Remote_Connections_Check_Is_Finger" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Parses MainStream as attendance records and hands each non-empty record to UploadAttLog.
        /// A failure partway through is logged and stops processing of the remaining records.
        /// </summary>
        public void AttLogsProcess()
        {
            try
            {
                string[] allData;
                // Records are separated by carriage return (13) or line feed (10).
                allData = this.MainStream.Split((Char)13, (Char)10);
             
                // Every segment is visited, including whatever follows the final separator.
                // Example: "a\rb\r" splits into "a", "b", "" and the empty tail is skipped below.
                for (int index = 0; index <= allData.Count() - 1; index++)
                {
                    if (allData[index] != "")
                    {
                        // Fields within a record are separated by tab (9).
                        string[] spl = allData[index].Split((char)9);
                        UploadAttLog(spl);
                    }
                }
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("AttLogsProcess" + ex.Message);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }


        /// <summary>
        /// Expects at least four tab-separated fields: user id, log time, in/out mode and verify
        /// mode, plus an optional work code. With fewer than four fields, or an unparseable value,
        /// the exception is caught and logged.
        /// </summary>
        void FormatAttLog(string[] spl)
        {
            try
            {
                long UserID = Microsoft.VisualBasic.CompilerServices.Conversions.ToLong(spl[0]);
                DateTime LogTime = Convert.ToDateTime(spl[1]);
                int InOutMode = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(spl[2]);
                int VerifyMode = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(spl[3]);
                int WorkCode = 0;
                // A fifth field that is not numeric becomes 0. For example, a work-code field of
                // "abc" gives WorkCode = 0, while "15" gives 15.
                if (spl.Count() > 4)
                {
                    WorkCode = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Microsoft.VisualBasic.Interaction.IIf(Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(spl[4]), spl[4], 0));
                }
                string strIO;
                // Modes 0 to 5, 8 and 9 each get their own label. Any other mode, such as 6 or 7,
                // gets the default branch's label, which is the same one used for mode 1.
                switch (InOutMode)
                {
                    case 0:
                        strIO = "الحضور";
                        break;
                    case 1:
                        strIO = "الإنصراف";
                        break;
                    case 2:
                        strIO = "بدء إستراحة";
                        break;
                    case 3:
                        strIO = "نهاية إستراحة";
                        break;
                    case 4:
                        strIO = "بدء إضافي";
                        break;
                    case 5:
                        strIO = "نهاية إضافي";
                        break;
                    case 8:
                        strIO = "دخول عمل إضافي";
                        break;
                    case 9:
                        strIO = "خروج عمل اضافي";
                        break;
                    default:
                        strIO = "الإنصراف";
                        break;
                }
                string strVM;
                // Only verify modes 0, 1 and 2 have labels. Every other value gives " Unkown".
                switch (VerifyMode)
                {
                    case 0:
                        strVM = " بكلمة مرور";
                        break;
                    case 1:
                        strVM = " ببصمة الإصبع";
                        break;
                    case 2:
                        strVM = " ببطاقة تحضير";
                        break;
                    default:
                        strVM = " Unkown";
                        break;
                }
                string strRTLOG = "UserID = " + UserID + ",LogTime = " + LogTime.ToString() + ", " + strIO + strVM + ",WorkCode = " + WorkCode;
                // Joins the five values with "*" placed between them. For example, user 12 with
                // work code 0 gives "12*" + time + "*" + in/out label + "*" + verify label + "*0".
                string[] strToRec = new string[9];
                strToRec[0] = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(UserID);
                strToRec[1] = "*";
                strToRec[2] = LogTime.ToString();
                strToRec[3] = "*";
                strToRec[4] = strIO;
                strToRec[5] = "*";
                strToRec[6] = strVM;
                strToRec[7] = "*";
                strToRec[8] = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(WorkCode);
                string strInfo = string.Concat(strToRec);
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("ڤUploadAttLog" + ex.ToString());
            }
        }
    }
}

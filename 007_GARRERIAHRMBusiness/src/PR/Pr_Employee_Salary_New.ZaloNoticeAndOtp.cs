/*
 * Sends one employee's payslip for a pay period to their Zalo account, and manages the salary OTP
 * rows in Sec_User_Verify. SendZaloNoticationMedia reads the first pending Hr_Salary_Send_Zalo row
 * for a Zalo user and waits until the period plus its configured delay has passed. It then has
 * GetFilePrint write the stored report layout to a temporary .repx file and renders the payslip
 * from it as PNG and PDF. After a successful send it flags the row as sent and logs the run.
 * GenOtpSalry and DeleteOtpSalary create, refresh and remove the OTP row keyed by employee id and
 * module key "0".
 */
namespace GARRERIA.HRMBusiness.PR
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.IO;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Utilities;
	using GARRERIA.Base.Security;
	using DevExpress.XtraReports.UI;

    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.ShareBusiness.HR;
    using GARRERIA.ShareBusiness.Security;
    using RalsaTia;
    using GARRERIA.HRMBusiness.TimeKeeping;

    public partial class Pr_Employee_Salary_New : ObjectBase
    {
        /// <summary>
        /// Returns quietly when there is no row, the delay has not elapsed, or the row is already
        /// flagged. Send and report errors are written to the timer log instead of being thrown.
        /// </summary>
        public static void SendZaloNoticationMedia(GARRERIAMain garreRiaMain, string userId_Zalo)
        {
            Hr_Salary_Send_Zalo db = new Hr_Salary_Send_Zalo(garreRiaMain, GalveLor.USE_SQL_CACHE);
            db.LoadDataByUser_Id(userId_Zalo);
            if (db.DataTable.Rows.Count == 0 || db.DataTable == null)
            {
                return;
            }

            // Only the first returned row is handled per call, so each call sends at most one
            // period.
            DataRow drCompany = db.DataTable.Rows[0];
            int numberDays = drCompany[ConstantDb.fSend_Zalo_After_Day] == DBNull.Value ? GalveLor.FALSE : Convert.ToInt32(drCompany[ConstantDb.fSend_Zalo_After_Day]);
            DateTime date_from = Convert.ToDateTime(drCompany[ConstantDb.fDate_From]);
            DateTime date_to = Convert.ToDateTime(drCompany[ConstantDb.fDate_To]);
            DateTime now_server = Functions.GetDateTimeServer(garreRiaMain);
            // Nothing is sent until Date_To plus Send_Zalo_After_Day has passed on the server
            // clock; e.g. Date_To 31 Jan with 5 days waits until after 5 Feb. A null day count
            // falls back to GalveLor.FALSE as the offset.
            if (Tools.CompareDates(date_to.AddDays(numberDays), now_server))
                return;

            // Only rows whose Is_Send_Zalo still equals GalveLor.FALSE go on, so a period already
            // marked sent is not sent again.
            if (Convert.ToInt32(drCompany[ConstantDb.fIs_Send_Zalo]) != GalveLor.FALSE)
                return;
            // FormatKey selects the stored layout. The temporary file returned here is removed at
            // the end of the method once the report has been built.
            string file = Pr_Employee_Salary_New.GetFilePrint(garreRiaMain, Convert.ToDecimal(drCompany[ConstantDb.fFormatKey]));
            string ZaloLog = string.Empty;
            XtraReport _ReportTemplate = garreRiaMain.ReportTemplate;
            string strZaloLog = string.Empty;
            try
            {
                string StrSQL = string.Empty;
                DataSet ds = new DataSet();
                Hr_Zalo_Oa oaSend = new Hr_Zalo_Oa(garreRiaMain);
                string _Employee_Id = drCompany[ConstantDb.fEmployee_Id].ToString();
                string _UserId_Zalo = drCompany[ConstantDb.fUserId_Zalo].ToString();
                string Zalo_Oa_Id = drCompany[ConstantDb.fZalo_Oa_Id].ToString();
                string _FrameWorkId = drCompany[Pr_Employee_Salary.fFrameWorkId].ToString();
                try
                {
                    XtraReport hrEmployeeResume = new XtraReport();
                    var lastWriteTime = File.GetLastWriteTimeUtc(file);
                    // Renders the payslip from the template file for this framework and employee
                    // over date_from to date_to.
                    var rptPr_Employee_Salary = new Rpt_Pr_Employee_Salary_NewV2(garreRiaMain, file, GalveLor.FALSE, _FrameWorkId, _Employee_Id, "", date_from, date_to, false, true, false);
                    var pngImage = Functions.GetTempFilePathWithExtension(ConstantDb.EXTENSION_PNG);
                    var pdfFile = Functions.GetTempFilePathWithExtension(ConstantDb.EXTENSION_PDF);
                    // The PNG and PDF are written to new temporary paths and are sent together as
                    // one ZaloOA_SendFile payload.
                    rptPr_Employee_Salary.ExportToImage(pngImage, System.Drawing.Imaging.ImageFormat.Png);
                    rptPr_Employee_Salary.ExportToPdf(pdfFile);
                    var dataimagepdfFile = new ZaloOA_SendFile() { ImageName = pngImage, PdfName = pdfFile };
                    // The message title is the localized text with the month number of date_to
                    // appended, e.g. a March period ends the title with "3".
                    if (oaSend.SendMsgZaloBoolean(_UserId_Zalo,
                            garreRiaMain.ResourceManager.GetLocalizedText("Hr_Salary_Salary_Info_zalo", "Hr_Salary_Salary_Info_zalo") + date_to.Month,
                            dataimagepdfFile, TransactionType.Appointment))
                    {
                        // Update trạng thái Đã gửi zalo
                        StrSQL = "Update Hr_Salary_Send_Zalo set Is_Send_Zalo=1, User_Send = null, Date_Send= Getdate() where Employee_Id=@Employee_Id and Date_From=@Date_From and Date_To=@Date_To and Zalo_Oa_Id=@Zalo_Oa_Id";
                        // The row is flagged only when the send reports success. A failed send
                        // leaves Is_Send_Zalo unchanged, so a later call tries the same period
                        // again.
                        System.Data.Common.DbCommand dbCmdMain = garreRiaMain.DbMain.GetSqlStringCommand(StrSQL);
                        garreRiaMain.DbMain.AddInParameter(dbCmdMain, ConstantDb.fEmployee_Id, DbType.Int64, _Employee_Id);
                        garreRiaMain.DbMain.AddInParameter(dbCmdMain, ConstantDb.fDate_From, DbType.DateTime, date_from);
                        garreRiaMain.DbMain.AddInParameter(dbCmdMain, ConstantDb.fDate_To, DbType.DateTime, date_to);
                        garreRiaMain.DbMain.AddInParameter(dbCmdMain, ConstantDb.fZalo_Oa_Id, DbType.Int64, Zalo_Oa_Id); //Cập nhật Oa_Id trước đó
                        int intRecord = garreRiaMain.DbMain.ExecuteNonQuery(dbCmdMain);
                    }
                }
                catch (Exception ex)
                {
                    // Collects the framework and employee ids as log context. The exception
                    // message goes into strZaloLog, and both strings are written by the timer log
                    // step below.
                    string[] param = new string[8];
                    param = new string[] { "Fr_Key: ", ConstantDb.strFrame_Work_Id, _FrameWorkId, "; Employee_Id: ", _Employee_Id, "; Date_From: ", "Cannot convert to byte", "; Date_To: ", "Cannot convert to byte" };
                    ZaloLog += GalveLor.CombinationParam(param);
                    strZaloLog = Tools.Concat(strZaloLog, "\r\n" + ex.Message.ToString());
                }

                // The timer log runs whether or not the send succeeded. Its start time is the
                // current server time with the seconds replaced by GalveLor.FALSE.
                var nowDt = Functions.GetDateTimeServer(garreRiaMain);
                var dtStart = new DateTime(nowDt.Year, nowDt.Month, nowDt.Day, nowDt.Hour, nowDt.Minute, GalveLor.FALSE);
                try
                {
                    Hr_Calculate_Timer_Log db_Timer = new Hr_Calculate_Timer_Log(garreRiaMain, GalveLor.USE_SQL_CACHE);
                    db_Timer.Logging(dtStart, nowDt, garreRiaMain.UserInfo.ClientMachineName, garreRiaMain.UserInfo.ClientIP, string.Empty, string.Empty, strZaloLog, ZaloLog);
                    db_Timer.UpdateData();

                }
                catch (Exception ex)
                {
                    // Logging failures are recorded here and not rethrown, so they never reach the
                    // outer handler.
                    ExceptionManager.SaveLogError("Send Zalo: ", ex);
                }
            }
            catch (Exception ex)
            {

                // Errors outside the inner blocks are passed to the background exception handler
                // rather than to the caller.
                garreRiaMain.ExceptionManager.BackgroundProcessException(ex);
            }
            Functions.FileDelete(file);
        }

        /// <summary>
        /// Returns the path of a new temporary .repx file holding the layout bytes, or an empty
        /// string when no row or a null value is found. The caller owns the file and must delete
        /// it.
        /// </summary>
        public static string GetFilePrint(GARRERIAMain ftsmain, decimal pr_key)
        {
            string StrSQL = string.Empty;
            StrSQL = Tools.Concat(ConstantDb.strFrame_Work_Id, ConstantDb.fFrame_Work_Image, ConstantDb.strFrom, ftsmain.TABLE_CfFrame_Work, ConstantDb.strWhere, ConstantDb.fFrame_Work_Id, ConstantDb.strEqual, ConstantDb.sBindParameterMark, ConstantDb.fFrame_Work_Id);
            DbCommand dbCmdMain = ftsmain.DbMain.GetSqlStringCommand(StrSQL);
            ftsmain.DbMain.AddInParameter(dbCmdMain, ConstantDb.fFrame_Work_Id, DbType.Decimal, pr_key);
            object dbValue = ftsmain.DbMain.ExecuteScalar(dbCmdMain);
            // ExecuteScalar gives null when no row matches and DBNull when the column is null.
            // Both cases fall through to the empty-string return.
            if (dbValue != null)
            {
                if (dbValue != DBNull.Value)
                {
                    // The scalar is cast directly to byte[]. The whole blob is written in one
                    // call, and the stream is closed before the path is returned.
                    byte[] blob = (byte[])dbValue;
                    string fileTemp = Functions.GetTempFilePathWithExtension(ConstantDb.EXTENSION_REPX);
                    System.IO.FileStream stream = new System.IO.FileStream(fileTemp, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    stream.Write(blob, GalveLor.FALSE, (int)blob.Length);
                    stream.Close();
                    return fileTemp;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the new OTP, or an empty string if anything fails, so callers must treat "" as
        /// failure. Date_Sent holds the end of the validity window, now plus addDay days.
        /// </summary>
        public static string GenOtpSalry(GARRERIAMain garreRiaMain, string employee_id, int addDay)
        {

            System.Guid newGuid = Guid.NewGuid();

            string otp = Functions.GenerateOTP();
            try
            {
                Sec_User_Verify usr = new Sec_User_Verify(garreRiaMain, GalveLor.USE_SQL_CACHE);
                // The lookup uses the table's key of employee id and module key "0".
                // DeleteOtpSalary uses the same pair.
                DataRow dr = usr.DataTable.Rows.Find(new object[] { employee_id, "0" });
                if (dr == null)
                {
                    // Điền giá trị cho 1 Row mới
                    DataRow drNew = usr.DataTable.NewRow();
                    drNew[ConstantDb.fUser_Verify_Id] = newGuid;
                    drNew[ConstantDb.fClient_User] = employee_id;
                    drNew[ConstantDb.fSystem_Module_Key] = "0";
                    drNew[Sec_User_Verify.fOTP] = otp;
                    drNew[Sec_User_Verify.fDate_Create] = DateTime.Now;
                    // With addDay 3, a row created on Monday at 10:00 gets Date_Sent Thursday at
                    // 10:00.
                    drNew[Sec_User_Verify.fDate_Sent] = DateTime.Now.AddDays(addDay);
                    drNew[Sec_User_Verify.fSent_Type] = GalveLor.SENT_TYPE_EMAIL;
                    drNew[Sec_User_Verify.fHint_Question] = "";
                    drNew[Sec_User_Verify.fHint_Answer] = "";
                    drNew[Sec_User_Verify.fNote] = "";
                    drNew[Sec_User_Verify.fDescription] = "";
                    DataRow rowInserted = usr.AddRow(drNew);
                }
                else
                {
                    // When the stored window has passed, the OTP, creation time and window are all
                    // renewed from now.
                    if (Convert.ToDateTime(dr[Sec_User_Verify.fDate_Sent]) <= DateTime.Now)
                    {
                        dr[Sec_User_Verify.fOTP] = otp;
                        dr[Sec_User_Verify.fDate_Create] = DateTime.Now;
                        dr[Sec_User_Verify.fDate_Sent] = DateTime.Now.AddDays(addDay);
                    }
                    else
                    {
                        // While the window is still open, only the code changes and the original
                        // expiry is kept.
                        dr[Sec_User_Verify.fOTP] = otp;
                    }
                }
                // UpdateData writes the inserted or changed row back to the database before the
                // OTP is returned.
                usr.UpdateData();
                return otp;
            }
            catch
            {
                return "";
            }

        }
        public static void DeleteOtpSalary(GARRERIAMain garreRiaMain, string UserId)
        {
            try
            {
                // Removes every verify row for this user with module key "0", which ends any OTP
                // issued by GenOtpSalry.
                string SQL = "DELETE FROM Sec_User_Verify WHERE Client_User = @Client_User and System_Module_Key =@System_Module_Key";
                DbCommand dbcmd = garreRiaMain.DbMain.GetSqlStringCommand(SQL);
                garreRiaMain.DbMain.AddInParameter(dbcmd, ConstantDb.fClient_User, DbType.AnsiStringFixedLength, UserId);
                garreRiaMain.DbMain.AddInParameter(dbcmd, ConstantDb.fSystem_Module_Key, DbType.AnsiStringFixedLength, "0");
                int a = garreRiaMain.DbMain.ExecuteNonQuery(dbcmd);
            }
            catch (Exception ex)
            {
                // Failures are logged and not thrown, so the caller cannot tell whether any row
                // was deleted.
                ExceptionManager.SaveLogError("DeleteOtpSalary", ex);
            }
        }

    }
}

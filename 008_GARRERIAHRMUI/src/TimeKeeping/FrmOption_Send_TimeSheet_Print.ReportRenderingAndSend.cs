/*
 * Checks a name-and-date count against the database, reads a stored value either by the selected
 * report's key or by a department name, renders a timesheet report to an HTML string, and handles
 * the send button. Both database helpers concatenate looked-up SQL text around placeholders from
 * BuildParameterName and bind the values separately before calling ExecuteScalar; a null or DBNull
 * result means no result. The send handler reads two popup selections into the form fields
 * sheetTitle and endEmployeeCode, checks them, rewrites characters in both, and passes them with
 * timeWork to Sent_Email.
 */
using System;
using System.Data;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using System.IO;
using System.Linq;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmOption_Send_TimeSheet_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        #region --- IS CREATE EMAIL ---
        /// <summary>
        /// Returns true only when the scalar result converts to an integer above zero, so a count
        /// of 3 gives true and 0 gives false. A null or DBNull result gives false, and so does any
        /// exception from the query or the conversion, which the catch below turns into false.
        /// </summary>
        private bool TimeSheetExists(string str_Name, DateTime pr_Date)
        {
            try
            {
                DbCommand Sql_Statement = null;
                string Sql_Query = string.Empty;
                // The placeholders are built from the same lookup keys later passed to
                // AddInParameter, so the names match, and the name and date reach the database as
                // bound values, not as SQL text.
                Sql_Query = string.Concat(Lookups.StringTable.Get(766307), GARRERIAMain.BuildParameterName(Lookups.StringTable.Get(4996)), Lookups.StringTable.Get(766441), GARRERIAMain.BuildParameterName(Lookups.StringTable.Get(684072)));
                Sql_Statement = GARRERIAMain.DbMain.GetSqlStringCommand(Sql_Query);
                this.GARRERIAMain.DbMain.AddInParameter(Sql_Statement, Lookups.StringTable.Get(4996), DbType.String, str_Name);
                this.GARRERIAMain.DbMain.AddInParameter(Sql_Statement, Lookups.StringTable.Get(684072), DbType.DateTime, pr_Date);
                object object_Result = GARRERIAMain.DbMain.ExecuteScalar(Sql_Statement);
                if (object_Result != null && object_Result != DBNull.Value)
                {
                    return Convert.ToInt32(object_Result) > 0;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region --- GET CONFIG ---
        /// <summary>
        /// When a TransactionOutputObject is selected in listReport, the query filters by its
        /// Pr_Key and pr_Name_Department is ignored; otherwise the department name is used.
        /// Exceptions are not caught here and go to the caller, and null means no row or a DBNull
        /// value.
        /// </summary>
        private object GetOutputRecord(string pr_Name_Department)
        {
            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject pr_TransactionOutput_Object = listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;
            DbCommand Sql_Statement = null;
            if (pr_TransactionOutput_Object != null)
            {
                string Sql_Query = string.Concat(Lookups.StringTable.Get(766474), GARRERIAMain.BuildParameterName(Lookups.StringTable.Get(4761)));
                Sql_Statement = GARRERIAMain.DbMain.GetSqlStringCommand(Sql_Query);
                this.GARRERIAMain.DbMain.AddInParameter(Sql_Statement, Lookups.StringTable.Get(4761), (DbType)Lookups.IntConstants.Get(318620), pr_TransactionOutput_Object.Pr_Key);
            }
            else
            {
                string Sql_Query = string.Concat(Lookups.StringTable.Get(766610), GARRERIAMain.BuildParameterName(Lookups.StringTable.Get(179187)), Lookups.StringTable.Get(766762));
                Sql_Statement = GARRERIAMain.DbMain.GetSqlStringCommand(Sql_Query);
                this.GARRERIAMain.DbMain.AddInParameter(Sql_Statement, Lookups.StringTable.Get(51618), (DbType)Lookups.IntConstants.Get(318624), pr_Name_Department);
            }
            object object_Result = GARRERIAMain.DbMain.ExecuteScalar(Sql_Statement);
            if (object_Result != null && object_Result != DBNull.Value)
            {
                return object_Result;
            }
            return null;
        }
        #endregion
        #region</SEND_MAIL_BY_REPORT>
        /// <summary>
        /// Returns an empty string when oLogo is null or DBNull and no report is built. Otherwise
        /// oLogo must be a byte array, or the cast throws.
        /// </summary>
        private string RenderReportHtml(object oLogo, string str_Name_Department, DateTime pr_Date)
        {
            try
            {
                if (oLogo != null && oLogo != DBNull.Value)
                {
                    byte[] buffer = (byte[])oLogo; //Gan File Anh Vao Bien Mang Byte
                    // The report constructor takes a file path, not bytes, so the logo is written
                    // to a temporary file first and that path is passed on.
                    string FilePath = Functions.GetTempFilePathWithExtension(Lookups.StringTable.Get(65466));
                    // Tao doi tuong de ghi file
                    FileStream Fs = new FileStream(FilePath, (FileMode)Lookups.IntConstants.Get(318628), (FileAccess)Lookups.IntConstants.Get(318632));
                    //Ghi du lieu tu mang Byte xuong File vua tao
                    Fs.Write(buffer, Lookups.IntConstants.Get(318636), (int)buffer.Length);
                    // Dong doi tuong tao file
                    Fs.Close();
                    // The department name and date given to this method go straight into the
                    // report, which makes them decide what the HTML shows.
                    XtraReport Rpt_HTML = new Rpt_Option_Send_TimeSheet(GARRERIAMain, Lookups.StringTable.Get(762505), FilePath, Lookups.IntConstants.Get(318640), str_Name_Department, pr_Date);
                    MemoryStream memoryDocumentStream = new MemoryStream();
                    string strTemp = string.Empty;
                    try
                    {
                        Rpt_HTML.ExportToHtml(memoryDocumentStream, Lookups.HtmlExportHolder.HtmlOptions);
                        // ExportToHtml leaves the stream positioned after the written data, and
                        // ReadToEnd reads only from the current position, so the stream is
                        // repositioned before the StreamReader is created.
                        long returnValue = memoryDocumentStream.Seek(Lookups.IntConstants.Get(318644), (SeekOrigin)Lookups.IntConstants.Get(318648));
                        strTemp = new StreamReader(memoryDocumentStream).ReadToEnd();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // strTemp has already been read in full, so closing the stream here does
                        // not change the returned string.
                        memoryDocumentStream.Close();
                        memoryDocumentStream.Flush();
                    }
                    return strTemp;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region --- ON CHECK CHANGE PrintResults ---
        private void HandleListChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #region --- EVENT ON_CLICK ON BTN SHOW ---
        /// <summary>
        /// Both popups need a value, because ToString on a null EditValue throws before any check
        /// runs.
        /// </summary>
        private void SendTimeSheetClick(object sender, EventArgs e)
        {
            string str_Email = string.Empty;
            string str_Error = string.Empty;
            int int_Success = 0;
            sheetTitle = notificationList.PopupEdit.EditValue.ToString();
            endEmployeeCode = endEmployeeList.PopupEdit.EditValue.ToString();
            // An empty employee selection and a title of five characters or fewer both show the
            // same error. A title "Leave" (5) is refused; "Leaves" (6) goes on.
            if (endEmployeeCode.Length > 0)
            {
                if (sheetTitle.Length > 5)
                {
                    // The same character replacement is applied to both strings, so Sent_Email
                    // receives them in the same form.
                    endEmployeeCode = endEmployeeCode.Replace(Lookups.StringTable.Get(11826), Lookups.StringTable.Get(11829));
                    sheetTitle = sheetTitle.Replace(Lookups.StringTable.Get(11826), Lookups.StringTable.Get(11829));
                    // The error text and success count come back through ref, but the outcome
                    // shown to the user rests only on the returned string.
                    str_Email = Sent_Email(ref str_Error, ref int_Success, timeWork, timeWork.Day_Start, Lookups.IntConstants.Get(318664) != 0, Lookups.IntConstants.Get(318668) != 0, endEmployeeCode, sheetTitle, Lookups.IntConstants.Get(318672) != 0);
                    // A non-empty result is appended to a localized message; an empty result shows
                    // a different localized message with nothing appended.
                    if (str_Email != string.Empty)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringTable.Get(715697), Lookups.StringTable.Get(366461)) + str_Email);
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringTable.Get(715752), Lookups.StringTable.Get(715833)));
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringTable.Get(766831), Lookups.StringTable.Get(766924)));
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringTable.Get(766831), Lookups.StringTable.Get(766924)));
            }
        }
        #endregion
        private void HandleSendOptionChanged(object sender, EventArgs e)
        {
        }
        #region --- DISPOSE THE FORM ---
        /// <summary>
        /// The components container is disposed only on an explicit dispose, not from a finalizer,
        /// and the base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Supports e-mailing timesheet reports from the print options form. HasTimeSheet and
 * QueryScalarValue run single-value SQL lookups through DbMain with named parameters, against
 * tables whose names come from GARRERIAMain.GetTableName. RenderReportHtml writes image bytes to a
 * temporary jpg file, builds the Rpt_Option_Send_TimeSheet_V4 report around that file and returns
 * the report exported as HTML text. OnSendClick reads the chosen timesheet and sender from two
 * checklist popups and checks them. It then passes them, with the radio group choices, to
 * Sent_Email and shows the outcome in a message box.
 */
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ReportBase;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmOption_Send_TimeSheet_V4_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        /// <summary>
        /// Reads Is_Del from the HRM_TimeSheet_V4 row for one employee and export day and returns
        /// it as a bool. It returns true when no row exists, when the column is DBNull, or when the
        /// query or the cast throws.
        /// </summary>
        bool HasTimeSheet(string Employee_Code, DateTime K_Day)
        {
            try
            {

                System.Data.Common.DbCommand cmd = null;
                string Command_SQL = "";
                Command_SQL = string.Format("select Is_Del from {0} where Employee_code = @Employee_code and day_Export = @day_Export",
                    ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).GetTableName("HRM_TimeSheet_V4"));

                cmd = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(Command_SQL);
                ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, "@Employee_code", DbType.String, Employee_Code);
                ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, "@day_Export", DbType.DateTime, K_Day);
                // ExecuteScalar yields the first column of the first row, or null when the query
                // returns no rows.
                var IS_Active = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.ExecuteScalar(cmd);
                if (IS_Active != null)
                {
                    if ((IS_Active != System.DBNull.Value))
                    {
                        // The cast only succeeds if the column holds a boolean; any other type
                        // throws InvalidCastException, which the outer catch turns into true.
                        return (bool)IS_Active;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return true;
            }
        }
        /// <summary>
        /// Returns the image column of the Employee_DigiSign_V4 row whose Ref_No matches. The
        /// result is null when no row matches and DBNull when the column is empty, so callers must
        /// test for both, as RenderReportHtml does.
        /// </summary>
        private object QueryScalarValue(string cref_No)
        {
            System.Data.Common.DbCommand cmd = null;
            string Command_SQL = "";
            Command_SQL = "select image from " + ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).GetTableName("Employee_DigiSign_V4") + " where Ref_No = @Ref_No";
            cmd = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(Command_SQL);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, "@Ref_No", DbType.String, cref_No);

            var IS_Active = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.ExecuteScalar(cmd);
            if (IS_Active != null)
            {
                return IS_Active;
            }
            return null;
        }
        private string RenderReportHtml(object Picture, string sEmployeeCode, DateTime K_Day, bool tagconvert = true)
        {
            try
            {
                // Without image bytes no report is built and an empty string is returned.
                if (Picture != null && Picture != DBNull.Value)
                {
                    byte[] byteArray = (byte[])Picture;
                    var fileName = Functions.GetTempFilePathWithExtension("jpg");
                    // FileMode.CreateNew throws if a file already exists at the temporary path.
                    var stream = new System.IO.FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                    stream.Write(byteArray, 0, byteArray.Length);
                    stream.Close();
                    // The report is given the file path rather than the bytes, so the file must be
                    // fully written and closed before this point.
                    XtraReport xtr_Step1 = new Rpt_Option_Send_TimeSheet_V4(this.GARRERIAMain, "", fileName, 0, sEmployeeCode, K_Day, tagconvert);
                    MemoryStream ms = new MemoryStream();
                    string s = string.Empty;
                    try
                    {
                        xtr_Step1.ExportToHtml(ms, null);
                        // The HTML export leaves the stream position at its end; without
                        // rewinding, ReadToEnd would return an empty string.
                        var x = ms.Seek(0, SeekOrigin.Begin);
                        s = new StreamReader(ms).ReadToEnd();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        ms.Close();
                        ms.Flush();
                    }
                    return s;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void OnSendClick(object sender, EventArgs e)
        {
            string Link = string.Empty;
            string Err = string.Empty;
            int sEMPSentCnt = 0;
            fromCode = fromCheckList.PopupEdit.EditValue.ToString();
            reportTitle = dataCheckList.PopupEdit.EditValue.ToString();

            // The timesheet value is checked first, then the sender; each must be longer than 10
            // characters or an error message is shown and nothing is sent.
            if (reportTitle.Length > 10)
            {
                if (fromCode.Length > 10)
                {
                    // Strips the type-name prefix from the popup text, so
                    // "System.Data.DataRowView#ABC" becomes "ABC".
                    reportTitle = reportTitle.Replace("System.Data.DataRowView#", "");
                    fromCode = fromCode.Replace("System.Data.DataRowView#", "");

                    // For each radio group, selected index 0 is passed as true and any other index
                    // as false.
                    Link = Sent_Email(ref Err,
                                      ref sEMPSentCnt,
                                      timeWork,
                                      timeWork.Day_Start,
                                      radioGroup_Report_PublishType.SelectedIndex == 0,
                                      radioGroup_Sent_Email_NotSign.SelectedIndex == 0,
                                      reportTitle,
                                      fromCode,
                                      radioGroup_Sent_Email_V4.SelectedIndex == 0
                                     );

                    // An empty Err after the call is treated as success; any text in it shows the
                    // partial-failure message.
                    if (Err == string.Empty)
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Senddatamail", "Send Mail ứng dụng thành công"));
                    else
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("mailisnotsend", "Có mail gửi bị lỗi"));

                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PleaseSelectdestination", "Vui lòng chọn nơi gửi đến"));
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Pleaseselecttimesheet", "Vui lòng chọn timesheet cần gửi"));
            }
        }

        private void OnFormShown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container before the base form is disposed.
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
    }
}

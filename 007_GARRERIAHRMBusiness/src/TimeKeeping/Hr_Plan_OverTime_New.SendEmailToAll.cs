/*
 * Emails an overtime-plan notification to every address configured for the job's organizations. It
 * picks organizations from the mail-all configuration for the job and plan code and joins their
 * SentMail values. It then runs a SQL query built around that list and removes duplicate and empty
 * addresses. Next it renders the title and body from an HTML template and sends the message. A
 * failed send or any exception is written to Error_Log and never reaches the caller.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Controls;

using DevExpress.Pdf.Native;
using GARRERIA.Base.Systems;
using System.Data.SqlClient;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {       
        #region send mail
        public static void SendEmailToAll(GARRERIAMain GarreriaMain,DataRow RowJob , DataRow Row, string TemplateId)
        {
            string list_to = "";
            string list_sent = string.Empty;
            string list_cc = string.Empty;
            string title = string.Empty;
            string body = string.Empty;
            try
            {
                // The organization codes go into an IN filter on the in-memory organization table,
                // so an empty configuration yields no rows and list_to stays empty.
                DataRow[] fRows = GarreriaMain.TablePr_Hr_Organization.Select("Pr_Garreria_Organization_Code IN "+ Functions.PopulateString(Job_Tran_Config.GetPrOrganizationMailAll(GarreriaMain, RowJob["Job_Tran_Code"].ToString(), Row["Hr_Plan_OverTime_CodeTmp"].ToString())));
                if (fRows.Length > 0)
                {
                    foreach (DataRow row in fRows)
                    {
                        if (row["SentMail"] != null)
                        {
                            // A DBNull SentMail turns into an empty string here, so it is skipped
                            // like an empty address.
                            if (!string.IsNullOrEmpty(row["SentMail"].ToString()))
                            {
                                list_to = list_to + "," + row["SentMail"].ToString();
                            }
                        }
                    }
                    if (list_to.Length > 1)
                    {
                        // Each address is prefixed with a comma, so the first one is dropped:
                        // ",a@x,b@y" becomes "a@x,b@y".
                        list_to = list_to.Remove(0, 1); 
                    }
                }
                string _sql = "<query-start>" + list_to + "<query-end>";
                DataTable tableContent =GarreriaMain.DbMain.LoadDataTable(GarreriaMain.DbMain.GetSqlStringCommand(_sql), "TableContent");
                // The result must have a SentMail column; for example "a@x", "a@x" and "" become
                // "a@x".
                list_sent = string.Join(",", tableContent.AsEnumerable().Select(i => i.Field<string>("SentMail")).Distinct().ToArray().Where(l => !string.IsNullOrEmpty(l)));

                TempHtml.TemplateHtm temp = new TempHtml.Rpt_Hr_Plan_OverTime_New_Mail(GarreriaMain, Row["Created_By"].ToString());
                // GetHtml runs before the bind calls, which read temp's mDataSet, mtitle and
                // mContent.
                temp.GetHtml(null, TemplateId);
                title = temp.bindTitle(temp.mDataSet, temp.mtitle);
                body = temp.bindSource(temp.mDataSet, temp.mContent);

                Sys_SendMail sendmail = new Sys_SendMail(GarreriaMain, list_sent, title, body);
                sendmail.list_to = list_sent;
                // list_cc is never filled, so it is always empty here.
                sendmail.list_cc = list_cc;

                // A false result is only logged, not thrown.
                bool isSendMail = sendmail.Send_Mail(true);
                if (!isSendMail)
                {
                    Error_Log.Logging(GarreriaMain, "Hr_Plan_OverTime_Config", Row["Job_Tran_Code"].ToString(),
                        string.Concat(new string[] { "list_to", list_sent, "list_cc", list_cc, "title", title, "Isok" }));
                }
            }
            catch (Exception e)
            {
                // The log key comes from Row, not RowJob, so Row must hold a Job_Tran_Code column.
                Error_Log.Logging(GarreriaMain, "Hr_Plan_OverTime_Config", Row["Job_Tran_Code"].ToString(),
                       string.Concat(new string[] { "list_to", list_sent, "list_cc", list_cc, "title", title, "RptRun", e.Message }));
            }
        }
        #endregion
    }
}

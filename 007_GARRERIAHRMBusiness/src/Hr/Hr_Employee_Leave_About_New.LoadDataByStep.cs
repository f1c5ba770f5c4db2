/*
 * Loads leave-report rows for the signed-in user into the shared DataSet, and sends workflow
 * e-mails for single leave records. LoadDataByStep resolves the user's approval chain with
 * Job_Tran_Config.GetReverseOrg and adds its checker, approver and organization tables to DataSet
 * only when they are missing. It then builds a command text from UserType, status, key list, dates
 * and condition, runs it, and points DataTable at the table named TableName. SendEmail_V2 works on
 * one row: it returns early when mail is switched off, chooses recipients by template id, renders
 * the subject and body through the leave e-mail report, and logs failures instead of throwing.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using DevExpress.XtraReports.UI;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.JobOfferManagement;
    using GARRERIA.HRMBusiness.TempHtml;
    using GARRERIA.ShareBusiness.HR;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Linq;

    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        #region	  加载数据

        public void LoadDataByStep()
        {
            DbCommand command;
            string SQL = string.Empty;
            Job_Step job;
            // job supplies the organization list, the special and excluded employee lists, and the
            // checker and approver tables used below.
            job = Job_Tran_Config.GetReverseOrg(GARRERIAMain, "EMPLOYEE", GARRERIAMain.UserInfo.EmployeeId, "");

            // The IndexOf checks mean that a repeat call keeps the tables added by the first call
            // and never adds job's newer copies.
            if (DataSet.Tables.IndexOf("Dm_Checker") < 0)
            {
                DataSet.Tables.Add(job.Dm_Checker);
            }
            if (DataSet.Tables.IndexOf("Dm_Approver") < 0)
            {
                DataSet.Tables.Add(job.Dm_Approver);
            }
            if (DataSet.Tables.IndexOf("Dm_Emp_Org") < 0)
            {
                SQL = "W_Data_Organization_History_Pro ";
                SQL += Functions.PopulateString(job.listPrOrg);
                // The result is stored in DataSet under "Dm_Emp_Org", so the check above skips
                // this load on later calls.
                DataTable ptable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Emp_Org", "@Organization_History_Id", "''", SQL);
            }
            SQL = "W_Hr_Employee_Leave_Report_About";
            string sCompare = UserType;
            // When UserType is "1", the text is limited to the current employee's Data_Id. When it
            // is "0", the organization, status and employee-list pieces are added. Any other value
            // adds nothing here.
            switch (sCompare)
            {
                case "1":
                    SQL = SQL + " and (ln.Data_Id='" + GARRERIAMain.UserInfo.EmployeeId + "'";
                    break;

                case "0":
                    // string.Concat joins the seven pieces with no separators, so any spacing
                    // comes from the pieces themselves.
                    string[] ExecuteReturn = new string[7];
                    ExecuteReturn[0] = SQL;
                    ExecuteReturn[1] = "@UserType";
                    ExecuteReturn[2] = Job_Tran_Status.WITHDRAW;
                    ExecuteReturn[3] = "W_Data_Organization_History_Pro ";
                    ExecuteReturn[4] = Job_Tran_Status.DRAFT;
                    ExecuteReturn[5] = "W_Hr_Employee_Leave_Report_GetReturn";
                    ExecuteReturn[6] = Functions.PopulateString(job.listPrOrg);
                    SQL = string.Concat(ExecuteReturn);

                    // Each optional piece below is added only when its value is non-empty, so an
                    // empty organization id or employee list leaves the text unchanged.
                    if (!string.IsNullOrEmpty(Pr_Organization_Id))
                    {
                        SQL = SQL + "@Organization_Id" + Pr_Organization_Id + "'";
                    }

                    if (!string.IsNullOrEmpty(job.EmployeeSpecial))
                    {
                        SQL = SQL + "@EmployeeSpecial" + Functions.PopulateString(job.EmployeeSpecial);
                    }
                    if (!string.IsNullOrEmpty(job.EmployeeExclude))
                    {
                        SQL = SQL + "@EmployeeExclude" + Functions.PopulateString(job.EmployeeExclude);
                    }
                    break;

                default:
                    break;
            }

            if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
            {
                SQL = SQL + "@Job_Tran_Status_Id" + Job_Tran_Status_Id + "";
            }
            // A non-empty ListPrKey takes the place of the date range. When it is empty, ten
            // pieces are joined instead: Start_Date is parsed at positions 2 and 6, and End_Date
            // at positions 4 and 8.
            if (!string.IsNullOrEmpty(ListPrKey))
            {
                SQL = SQL + "@ListPrKey" + Functions.PopulateString(ListPrKey) + "";
            }
            else
            {
                string[] ExecuteReturn = new string[10];
                ExecuteReturn[0] = SQL;
                ExecuteReturn[1] = "@StartDate";
                ExecuteReturn[2] = Functions.ParseDate(Start_Date);
                ExecuteReturn[3] = "@EndTime";
                ExecuteReturn[4] = Functions.ParseDate(End_Date);
                ExecuteReturn[5] = "@EndDate";
                ExecuteReturn[6] = Functions.ParseDate(Start_Date);
                ExecuteReturn[7] = "@EndTime";
                ExecuteReturn[8] = Functions.ParseDate(End_Date);
                ExecuteReturn[9] = "@UserId";
                SQL = string.Concat(ExecuteReturn);
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                // Before Condittion is appended, Work_Configuration_Detail_Code is renamed in it.
                // For example, "Work_Configuration_Detail_Code='A'" becomes
                // "Hr_Timekeeping_Journey_Content_Code='A'".
                SQL = SQL + "@EndTime" + Condittion.Replace("Work_Configuration_Detail_Code", "Hr_Timekeeping_Journey_Content_Code");
            }

            SQL = SQL + "";


            command = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // Rows from an earlier load are cleared first. After the fill, DataTable is re-pointed
            // at DataSet.Tables[TableName].
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }

        #endregion

        #region Gửi Mail--phê duyệt,reject cho từng bước phê duyệt(new)
        /// <summary>
        /// Row must contain Creator_Id, StepId, Job_Tran_Status_Id and Data_Id. Any exception
        /// inside the try is logged under Creator_Id and is not rethrown.
        /// </summary>
        public void SendEmail_V2(GARRERIAMain GarreriaMain, DataRow Row, string TemplateId)
        {
            string sTo = string.Empty, sCc = string.Empty;
            string sTitle = string.Empty;
            string sContent = string.Empty;
            try
            {
                // If the MAIL_SUPPORT system variable is missing, or IsSendEmail returns false for
                // this creator, step and status, the method returns without writing a log entry.
                if (GarreriaMain.SystemVars["MAIL_SUPPORT"] == null)
                {
                    return;
                }
                if (!Job_Tran_Config.IsSendEmail(GarreriaMain, Convert.ToString(Row["Creator_Id"]), Convert.ToString(Row["StepId"]), Convert.ToString(Row["Job_Tran_Status_Id"]))) { return; };

                // EmployeeName and positionName join, with commas, the values from every row whose
                // Job_Tran_Status_Id equals this object's Job_Tran_Status_Id property. empName
                // takes the first row whose Step_Type is "1".
                DataTable dt = ToDataTable(Row);

                string EmployeeName = string.Join(",", dt.AsEnumerable().Where(r => r.Field<string>("Job_Tran_Status_Id") == Job_Tran_Status_Id).Select(x => x.Field<string>("Employee_Name")).ToList());
                string positionName = string.Join(",", dt.AsEnumerable().Where(r => r.Field<string>("Job_Tran_Status_Id") == Job_Tran_Status_Id).Select(x => x.Field<string>("Position_Name")).ToList());
                string empName = dt.AsEnumerable().Where(r => r.Field<string>("Step_Type") == "1").Select(x => x.Field<string>("Employee_Name")).FirstOrDefault();
                
                // SE0054 and SE0055 both send to EmployeeName. SE0051 falls back to positionName
                // when no names matched. SE0052 sends to empName. Any other id leaves sTo empty,
                // which leads to the "Not Found Receipt Email" log.
                switch (TemplateId)
                {
                    case "SE0054":
                        if (!string.IsNullOrEmpty(EmployeeName))
                        {
                            sTo = EmployeeName;
                        }
                        break;
                    case "SE0051":
                        if (!string.IsNullOrEmpty(EmployeeName))
                        {
                            sTo = EmployeeName;
                        }
                        else
                        {
                            sTo = positionName;
                        }
                        break;
                    case "SE0052":
                        sTo = empName;
                        break;
                    case "SE0055":
                        sTo = EmployeeName;
                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(sTo))
                {
                    // GetHtml runs before bindTitle and bindSource, which read rp.mDataSet,
                    // rp.mtitle and rp.mContent.
                    Rpt_Email_Hr_Employee_Leave_New rp = new Rpt_Email_Hr_Employee_Leave_New(GarreriaMain, Row["Data_Id"].ToString());
                    rp.GetHtml(string.Empty, TemplateId);
                    sTitle = rp.bindTitle(rp.mDataSet, rp.mtitle);
                    sContent = rp.bindSource(rp.mDataSet, rp.mContent);
                    // sCc is never assigned, so only list_to carries recipients. A false result
                    // from Send_Mail is logged, not thrown.
                    bool sendOK = (new Sys_SendMail(GarreriaMain, sTo, sTitle, sContent) { list_to = sTo, list_cc = sCc }).Send_Mail();
                    if (!sendOK)
                    {
                        Error_Log.Logging(GarreriaMain, "Send Email Fail", Row["Creator_Id"].ToString(), string.Concat(new string[] {
                            "@Employee_Name", sTo,
                            "@Receipt_Email", sCc,
                            "@Subject", sTitle,
                            "Send Mail Transfer Error"
                        }));
                    }
                }
                else
                {
                    // sTitle is still empty here because the report is never built when there is
                    // no recipient.
                    Error_Log.Logging(GarreriaMain, "Send Email Fail", Row["Creator_Id"].ToString(), string.Concat(new string[] {
                            "@Employee_Name", sTo,
                            "@Receipt_Email", sCc,
                            "@Subject", sTitle,
                            "Not Found Receipt Email"
                        }));
                }

            }
            catch (Exception ex)
            {
                // The logged recipient and subject are whatever had been set before the exception,
                // so they may be empty.
                Error_Log.Logging(GarreriaMain, "Send Email Fail", Row["Creator_Id"].ToString(), string.Concat(new string[] {
                            "@Employee_Name", sTo,
                            "@Receipt_Email", sCc,
                            "@Subject", sTitle,
                            "@Description", ex.Message
                        }));
            }
        }
        #endregion
    }
}

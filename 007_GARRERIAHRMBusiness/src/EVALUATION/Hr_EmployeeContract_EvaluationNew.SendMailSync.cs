/*
 * Sends the evaluation notification email for an employee contract. With no transfer row, it
 * gathers recipient user ids, looks up their company addresses with a parameterized query joined
 * to personal profiles, fills the evaluation template and sends one mail. With a transfer row, the
 * old flow with the approve-result template mails the transfer row's user directly. Every other
 * case is handed to the step-based email sender. GetHtml is called before bindTitle and
 * bindSource, which read the template's mDataSet, mtitle and mContent.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Web;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_EmployeeContract_EvaluationNew : ObjectBase
    {
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // Any exception from the config lookup or the conversion is swallowed, so the flag
            // stays false and the old flow is used.
            bool isAllowNewForm = false;
            // Kiểm tra xem config key có tồn tại hay không
            try
            {
                isAllowNewForm = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemClasses.ALLOW_NEW_FORM]);
            }
            catch
            {
            }
            //send mail tbh moi
            if (RowTransfer == null)
            {
                // Recipients come from the permit-code lists when the new form is off or the row's
                // permit code matches CHECK. Otherwise only the row's next user id is used.
                string recipientUserIds = string.Empty;
                //gui mail theo cac tblthantham
                if (!isAllowNewForm || Hr_CommonFunction.StringCompareNotNull(Row[StringClasses.PERMIT_CODE].ToString(), Job_Tran_Status.CHECK))
                {
                    // IndexOf returns -1 for an absent column, so an embedded permit list on the
                    // row is preferred and the dataset's permit table, filtered to this contract,
                    // is the fallback.
                    if (Row.Table.Columns.IndexOf(StringClasses.ReAuto_List_Permit_Code) >= 0)
                    {
                        DataTable dt = StaticMain.ConvertDataTable(Row[StringClasses.ReAuto_List_Permit_Code].ToString());
                        // Distinct drops repeated users before joining, so users A, B, A give
                        // "A,B".
                        recipientUserIds = string.Join(",", dt.AsEnumerable().Select(u => u[StringClasses.USER]).Distinct());
                    }
                    else
                    {
                        recipientUserIds = string.Join(",", DataSet.Tables[CoreKeyJobOfferManagementConstant.TABLE_PERMIT_CODE].AsEnumerable()
                            .Where(u => u[StringClasses.EmployeeContractID].ToString() == Row[StringClasses.EmployeeContractID].ToString())
                            .Select(u => u[StringClasses.USER].ToString()).Distinct());
                    }
                }
                else
                {
                    recipientUserIds = Row[StringClasses.Next_User_Id].ToString();
                }
                var template = new Rpt_Email_Contract_Evaluation_New(GARRERIAMain, Row[StringClasses.EmployeeContractID].ToString(), Sys_Language.GetLanguageText(TokenKeys.Template_Approve, StringClasses.NoneAccent));


                var Title = string.Empty;
                var Content = string.Empty;
                var To = string.Empty;

                // Each id gets its own LIKE parameter, so "A,B" yields "@User0 OR @User1". An
                // empty id string still splits into one empty id.
                var userIds = recipientUserIds.Split(',');
                var sql_thantham = StringClasses.SELECT_STAR +
                                   CoreKeyJobOfferManagementConstant.TABLE_PERMIT_CODE_AS_PA +
                                   " INNER JOIN MST_PersonalProfile MD WITH(NOLOCK) ON (MD.UserId=PA.UserId AND MD.Status > -1) WHERE PA.EmployeeContractID NOT LIKE '%-%' AND PA.Status>0 and (" +
                                   string.Join(" OR ", userIds.Select((u, n) => "PA." + StringClasses.USER + " LIKE @User" + n)) + ")";

                var cm_thantham = GARRERIAMain.DbMain.GetSqlStringCommand(sql_thantham);
                // Parameter names use the same index n as the clause built above, so both loops
                // must stay aligned.
                for (int n = 0; n < userIds.Length; n++)
                {
                    var parameter = cm_thantham.CreateParameter();
                    parameter.ParameterName = "@User" + n;
                    parameter.Value = userIds[n];
                    cm_thantham.Parameters.Add(parameter);
                }
                var dt_thantham = GARRERIAMain.DbMain.LoadDataTable(cm_thantham, TABLE_REPORT);
                // To stays empty when no profile matches, and duplicate company emails are joined
                // only once.
                if (dt_thantham.Rows.Count > 0)
                    To = string.Join(StringClasses.ENDROW, dt_thantham.AsEnumerable().Select(u => u[StringClasses.EMAIL_COMPANY].ToString()).Distinct());

                template.GetHtml(string.Empty, TemplateId);
                Title = template.bindTitle(template.mDataSet, template.mtitle);
                Content = template.bindSource(template.mDataSet, template.mContent);

                // The same joined address string is passed as the recipient and also set on
                // list_to.
                var sendMail = new Sys_SendMail(GARRERIAMain, To, Title, Content) { list_to = To };
                var result = sendMail.Send_Mail();
            }
            else
            {
                // This template receives the transfer row and an empty language text, unlike the
                // one built in the branch above.
                var template = new Rpt_Email_Contract_Evaluation_New(GARRERIAMain, Row[StringClasses.EmployeeContractID].ToString(), string.Empty, RowTransfer);
                if (!isAllowNewForm)
                {
                    if (Hr_CommonFunction.StringCompareNotNull(TemplateId, Language.LanguageText.templateApproveResult))
                    {
                        string To = string.Empty;
                        string Title = string.Empty;
                        string Content = string.Empty;
                        // Single quotes in the user value are doubled because the value is
                        // formatted into the SQL text rather than passed as a parameter.
                        string select = string.Format(
                            StringClasses.SELECT_SYS_USER_ID_BY_ROW_USER, RowTransfer[StringClasses.USER].ToString().Replace("'", "''"));
                        var cm = GARRERIAMain.DbMain.GetSqlStringCommand(select);
                        var dt = GARRERIAMain.DbMain.LoadDataTable(cm, STR_DATA_TABLE);
                        if (dt.Rows.Count > ZERO)
                            To = string.Join(StringClasses.ENDROW, dt.AsEnumerable().Select(u => u[StringClasses.SYSUSERID].ToString()).Distinct());

                        template.GetHtml(string.Empty, TemplateId);
                        Title = template.bindTitle(template.mDataSet, template.mtitle);
                        Content = template.bindSource(template.mDataSet, template.mContent);
                        var sendMail = new Sys_SendMail(GARRERIAMain, To, Title, Content) { list_to = To };
                        var result = sendMail.Send_Mail();
                        // Returning here keeps the step-based sender below from sending a second
                        // mail for the same transfer.
                        return;
                    }
                }
                // Reached when the new form is on or the template is not the approve-result one.
                Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, template, TemplateId);
            }
        }
    }
}

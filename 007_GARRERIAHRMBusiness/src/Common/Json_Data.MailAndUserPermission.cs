/*
 * Builds and sends the system email for a Json_Data record. The row's notice_config_text is
 * wrapped in an Rpt_Email_Json_Data template, then passed to
 * Job_Tran_Config_Employee_Step.SendEmailStep, with DebugFunction.CheckSendMail deciding the send
 * flag. UserPermission pairs a table name with a list of editable column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Common
{
    #region Json_Data
    public partial class Json_Data : GARRERIA.Base.Classes.ObjectBase
    {
        // send email hệ thống
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, String TemplateId)
        {
            TempHtml.TemplateHtm EmailContent;
            // Row must contain a notice_config_text column, or the indexer throws; a DBNull value
            // gives an empty template text.
            EmailContent = new TempHtml.Rpt_Email_Json_Data(this.GARRERIAMain, Row["notice_config_text"].ToString(), RowTransfer);
            JobOfferManagement.Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowTransfer, Row, EmailContent, TemplateId, null, null, DebugFunction.CheckSendMail(this.GARRERIAMain));
        }

        /// <summary>
        /// Repeats the steps of SendMailSync exactly, so a change to one has to be copied to the
        /// other to keep both sends the same.
        /// </summary>
        public void SendEmailStep(DataRow RowTransfer, DataRow Row, String TemplateId)
        {
            TempHtml.TemplateHtm EmailContent;
            EmailContent = new TempHtml.Rpt_Email_Json_Data(this.GARRERIAMain, Row["notice_config_text"].ToString(), RowTransfer);
            JobOfferManagement.Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowTransfer, Row, EmailContent, TemplateId, null, null, DebugFunction.CheckSendMail(this.GARRERIAMain));
        }
    }

    public class UserPermission
    {
        public UserPermission() { }

        string TableName1;

        public string TableName
        {
            get { return TableName1; }
            set { TableName1 = value; }
        }
        /// <summary>
        /// Never initialized here, so ListColumnEdit returns null until a list is assigned.
        /// </summary>
        List<string> ListColumn;

        public List<string> ListColumnEdit
        {
            get { return ListColumn; }
            set { ListColumn = value; }
        }

    }
    #endregion
}

/*
 * Loads and creates KPI evaluation transaction rows. LoadDataByID takes a stored SQL text and
 * fills its placeholder tokens with quoted status codes, property codes and localized messages. It
 * binds the transaction id as the only real parameter, loads the result into the shared DataSet
 * under TableName, and points DataTable at it. AddNew builds a row with defaults taken from the
 * class's Job_Tran_Id, Employee_Id and Evaluation_Type and from the signed-in user. It then asks
 * the approval configuration for that transaction type and employee, and copies the first step,
 * message and approver it returns into the row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Global;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.Recruitment;

//<PowerTool version = "5.8.2.0">>}
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Emp_Kpi_New : ObjectBase
    {
        //<PowerTool>{<LoadDataByID>}
        public override void LoadDataByID(object idvalue)
        {
            // The query text comes from I.f, keyed by namespace and number. It holds named tokens
            // rather than SQL parameters, so each token below must be turned into a literal before
            // the command is built.
            string sqlCommand = I.f("GARRERIA.HRMBusiness.EVALUATION", 410020);
            // String.Replace is ordinal and case-sensitive and replaces every occurrence. So
            // "rowstatus" does not touch tokens such as "testedStatus", and the later
            // "contractsStatus" replacements do not match "okContractsStatus".
            sqlCommand = sqlCommand.Replace("rowstatus", "TRAN.Rowstatus");
            // Each status code is inserted as a single-quoted string literal: a code X becomes 'X'
            // in the query text.
            sqlCommand = sqlCommand.Replace("testedStatus", "'" + Hr_Candidates_Rec_Status.PASS_REVIEW + "'");
            sqlCommand = sqlCommand.Replace("testPropertyCode", "'TESTED'");
            // The localized message is wrapped as N'...', so SQL Server reads it as a Unicode
            // string literal.
            sqlCommand = sqlCommand.Replace("@testedIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW) + "'");
            sqlCommand = sqlCommand.Replace("interviewedStatus", "'" + Hr_Candidates_Rec_Status.PASS_INTERVIEW + "'");
            sqlCommand = sqlCommand.Replace("interviewPropertyCode", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@interviewedIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW) + "'");
            sqlCommand = sqlCommand.Replace("testsuccessStatus", "'" + Hr_Candidates_Rec_Status.PASS_TEST + "'");
            sqlCommand = sqlCommand.Replace("testsuccessPropertyCode", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@testsuccessIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST) + "'");
            sqlCommand = sqlCommand.Replace("okContractsStatus", "'" + Hr_Candidates_Rec_Status.WAIT_CONTRACT + "'");
            sqlCommand = sqlCommand.Replace("okContractsPropertyCode", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@okContractsIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT) + "'");
            sqlCommand = sqlCommand.Replace("examineStatus", "'" + Hr_Candidates_Rec_Status.IS_EMPLOYEE + "'");
            sqlCommand = sqlCommand.Replace("examinePropertyCode", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@examineIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE) + "'");
            sqlCommand = sqlCommand.Replace("offcialStatus", "'" + Hr_Candidates_Rec_Status.IS_OFFICIAL + "'");
            sqlCommand = sqlCommand.Replace("offcialPropertyCode", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@offcialIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL) + "'");
            sqlCommand = sqlCommand.Replace("contractsStatus", "'" + Hr_Candidates_Rec_Status.Not_Join_Recruitment + "'");
            sqlCommand = sqlCommand.Replace("contractsPropertyCod", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@contractsIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Not_Join_Recruitment) + "'");
            sqlCommand = sqlCommand.Replace("contractsStatus", "'" + Hr_Candidates_Rec_Status.New_Join_Recruitment + "'");
            sqlCommand = sqlCommand.Replace("contractsPropertyCod", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@contractsIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.New_Join_Recruitment) + "'");
            sqlCommand = sqlCommand.Replace("contractsStatus", "'" + Hr_Candidates_Rec_Status.Joining_Recruitment + "'");
            sqlCommand = sqlCommand.Replace("contractsPropertyCod", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@contractsIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Joining_Recruitment) + "'");
            sqlCommand = sqlCommand.Replace("contractsStatus", "'" + Hr_Candidates_Rec_Status.Fail_Recruitment + "'");
            sqlCommand = sqlCommand.Replace("contractsPropertyCod", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@contractsIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Fail_Recruitment) + "'");
            sqlCommand = sqlCommand.Replace("contractsStatus", "'" + Hr_Candidates_Rec_Status.Waiting_browse + "'");
            sqlCommand = sqlCommand.Replace("contractsPropertyCod", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@contractsIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Waiting_browse) + "'");
            sqlCommand = sqlCommand.Replace("contractsStatus", "'" + Hr_Candidates_Rec_Status.Can_Approved + "'");
            sqlCommand = sqlCommand.Replace("contractsPropertyCod", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@contractsIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Can_Approved) + "'");
            sqlCommand = sqlCommand.Replace("contractsStatus", "'" + Hr_Candidates_Rec_Status.Is_Employee + "'");
            sqlCommand = sqlCommand.Replace("contractsPropertyCod", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@contractsIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Is_Employee) + "'");
            sqlCommand = sqlCommand.Replace("contractsStatus", "'" + Hr_Candidates_Rec_Status.Is_Official + "'");
            sqlCommand = sqlCommand.Replace("contractsPropertyCod", "'TESTED'");
            sqlCommand = sqlCommand.Replace("@contractsIsExistMessage", "N'" + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Is_Official) + "'");
            sqlCommand = sqlCommand.Replace("evaltypeStatus", "'" + Evaluation_Type_Id.RECURRENT + "'");
            sqlCommand = sqlCommand.Replace("evaltypePropertyCod", "'EVALUATION_TYPE'");
            // Evaluation-type messages come from the resource manager instead of MsgManager. Each
            // is looked up by "EX" joined to the type id, with "#ISEXISTEDMSG#" as the second
            // argument.
            sqlCommand = sqlCommand.Replace("@evaltypeIsExistMessage", "N'" + GARRERIAMain.ResourceManager.GetLocalizedText("EX" + Evaluation_Type_Id.RECURRENT, "#ISEXISTEDMSG#") + "'");
            sqlCommand = sqlCommand.Replace("evaltypeStatus", "'" + Evaluation_Type_Id.TOPIC + "'");
            sqlCommand = sqlCommand.Replace("evaltypePropertyCod", "'EVALUATION_TYPE'");
            sqlCommand = sqlCommand.Replace("@evaltypeIsExistMessage", "N'" + GARRERIAMain.ResourceManager.GetLocalizedText("EX" + Evaluation_Type_Id.TOPIC, "#ISEXISTEDMSG#") + "'");
            sqlCommand = sqlCommand.Replace("evaltypeStatus", "'" + Evaluation_Type_Id.SUDDEN + "'");
            sqlCommand = sqlCommand.Replace("evaltypePropertyCod", "'EVALUATION_TYPE'");
            sqlCommand = sqlCommand.Replace("@evaltypeIsExistMessage", "N'" + GARRERIAMain.ResourceManager.GetLocalizedText("EX" + Evaluation_Type_Id.SUDDEN, "#ISEXISTEDMSG#") + "'");
            // Only the all-lowercase spelling is rewritten, because Replace is case-sensitive.
            sqlCommand = sqlCommand.Replace("hr_evaluation_recur", "Hr_Evaluation_Recur");

            // The command is built only after every substitution, so the text sent to the database
            // contains no remaining tokens that the replacements above cover.
            DbCommand selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // idvalue.ToString() must be GUID text, or Guid.Parse throws FormatException. A null
            // idvalue throws before any database call.
            GARRERIAMain.DbMain.AddInParameter(selectCommand, "tran_id", DbType.Guid, Guid.Parse(idvalue.ToString()));
            // The result is loaded into the table named TableName inside the shared DataSet.
            GARRERIAMain.DbMain.LoadDataSet(selectCommand, DataSet, TableName);
            // DataTable is reassigned after loading so that it refers to the table object the
            // DataSet now holds.
            DataTable = DataSet.Tables[TableName];
        }

        //<PowerTool>{</LoadDataByID>}

        //<PowerTool>{<AddNew>}
        public override DataRow AddNew()
        {
            // Starts as false, so the new row gets CHECK status unless the system variable
            // converts to true.
            bool isDraft = false;

            try
            {
                // Any exception while reading or converting the variable is swallowed by the empty
                // catch, and isDraft stays false.
                isDraft = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("HRS_JOB_OFFER_ENABLE_DRAFT"));
            }
            catch { }

            // The base class supplies the row, and the assignments below overwrite its column
            // values.
            DataRow drTemp = base.AddNew();

            // Only an empty string triggers the default. A null Job_Tran_Id does not equal
            // string.Empty and is stored unchanged.
            drTemp["Job_Tran_Id"] = ((Job_Tran_Id == string.Empty) ? Job_Tran_Id_Not_Required.DEFAULT : Job_Tran_Id);
            drTemp["Status"] = (isDraft ? Job_Tran_Status.DRAFT : Job_Tran_Status.CHECK);
            // Employee_Id falls back to the signed-in user's employee, while Applicator_Id below
            // is always the signed-in user.
            drTemp["Employee_Id"] = ((Employee_Id == string.Empty) ? GARRERIAMain.UserInfo.EmployeeId : Employee_Id);
            drTemp["Applicator_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            drTemp["Evaluation_Type"] = Evaluation_Type;
            drTemp["Physical_View"] = "1";

            // The approval lookup uses the same Job_Tran_Id fallback and the employee id already
            // written to the row, so a defaulted employee drives which route is returned.
            DataSet dsTemps = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, (Job_Tran_Id != string.Empty) ? Job_Tran_Id : Job_Tran_Id_Not_Required.DEFAULT, drTemp["Employee_Id"].ToString(), string.Empty, null, GARRERIAMain.HRMEntPara.ApprovalConern);

            #region 添加审批信息
            // Each of the three result tables is optional. When a table is missing or empty, its
            // columns keep the values from base.AddNew, and only the first row of a table is ever
            // used.
            if (dsTemps.Tables.IndexOf("hr_job_tran_config_step") >= 0)
            {
                if (dsTemps.Tables["hr_job_tran_config_step"].Rows.Count > 0)
                {
                    drTemp["FROM_CONFIG_STEP_ID"] = dsTemps.Tables["hr_job_tran_config_step"].Rows[0]["FROM_CONFIG_STEP_ID"];
                    // STEP_TAG is set to "NEW" only together with the step ids, so a row with no
                    // configured step gets no tag here.
                    drTemp["STEP_TAG"] = "NEW";
                    drTemp["Action_Type"] = dsTemps.Tables["hr_job_tran_config_step"].Rows[0]["Action_Type"];
                    drTemp["TO_CONFIG_STEP_ID"] = dsTemps.Tables["hr_job_tran_config_step"].Rows[0]["TO_CONFIG_STEP_ID"];
                }
            }

            if (dsTemps.Tables.IndexOf("hr_job_tran_config_message") > -1)
            {
                if (dsTemps.Tables["hr_job_tran_config_message"].Rows.Count > 0)
                {
                    // The source column is read as upper-case CONFIG_MESSAGE_ID but stored in the
                    // row's Config_Message_Id.
                    drTemp["Config_Message_Id"] = dsTemps.Tables["hr_job_tran_config_message"].Rows[0]["CONFIG_MESSAGE_ID"];
                }
            }

            if (dsTemps.Tables.IndexOf("hr_job_tran_config_step_emp") > -1)
            {
                if (dsTemps.Tables["hr_job_tran_config_step_emp"].Rows.Count > 0)
                {
                    // Applicator_User_Id comes from the first step-employee row and is separate
                    // from the Applicator_Id set earlier from the signed-in user.
                    drTemp["Applicator_User_Id"] = dsTemps.Tables["hr_job_tran_config_step_emp"].Rows[0]["Emp_User_Id"];
                }
            }
            #endregion
            // The returned row carries the defaults and any approval details that were found.
            return drTemp;
        }
        //<PowerTool>{</AddNew>}
    }
}

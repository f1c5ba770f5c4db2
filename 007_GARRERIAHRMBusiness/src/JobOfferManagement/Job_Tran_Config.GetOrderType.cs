/*
 * Sends job-transaction notification emails and records, per row, which approval step has been
 * mailed. GetOrderType loads pending rows through a named SQL command and splits them into
 * cancelled-or-rejected rows and open rows whose StepEmailUser is still below their ApprovalLevel.
 * It then loads the checker and approver chain for the open keys. Cancelled rows are mailed per
 * creator and key with the cancel template. Open rows are mailed to the next checker level, or to
 * the approvers once the last checker level is reached. After each successful send,
 * SetIsSendMail_Service writes IsSentMail and StepEmailUser back, so later passes select the row
 * at its new step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Global.Utilities;
using Functions = GARRERIA.Base.Utilities.Functions;
using System.Data.OleDb;
using HtmlAgilityPack;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config : ObjectBase
    {
        #region --SendMail_W_JobOfferManagement--
        /// <summary>
        /// Marks every row whose key column value is in the comma-separated ListKey as mailed and
        /// sets its StepEmailUser to StepEmail. Nothing runs when the table name, key column or
        /// list is empty, or when the step is negative. The affected row count is read but not
        /// returned.
        /// </summary>
        public static void SetIsSendMail_Service(GARRERIAMain ftsmain, string TableName, string KeyField, string ListKey, int StepEmail)
        {
            if (!string.IsNullOrEmpty(TableName))
            {
                if (!string.IsNullOrEmpty(KeyField))
                {
                    if (!string.IsNullOrEmpty(ListKey) && StepEmail >= 0)
                    {
                        // Table, schema and column names cannot be bound as parameters, so the
                        // UPDATE is built as text with QUOTENAME bracketing each name. It is then
                        // run through sp_executesql with the step and list bound as parameters.
                        // GARRERIA_SplitString splits the list on commas, so "A1,B2" updates the
                        // rows keyed A1 and B2.
                        string SQL_CMD = @"DECLARE @sql nvarchar(max) = N'UPDATE ' + QUOTENAME(@Schema) + N'.' + QUOTENAME(@TableName) + N'
                                        SET IsSentMail = 1,
                                        StepEmailUser = @StepEmail
                                        where ' + QUOTENAME(@KeyField) + N' in (select * from GARRERIA_SplitString(@List,'',''))';
                                        EXEC sp_executesql @sql, N'@StepEmail int, @List nvarchar(max)', @StepEmail = @StepEmail, @List = @List;";
                        DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL_CMD);
                        dbCommand.CommandType = System.Data.CommandType.Text;
                        DbParameter ps = dbCommand.CreateParameter();
                        ftsmain.DbMain.AddInParameter(dbCommand, "@TableName", DbType.String, TableName);
                        ftsmain.DbMain.AddInParameter(dbCommand, "@KeyField", DbType.String, KeyField);
                        // The schema is fixed to dbo; only the table and key column vary per call.
                        ftsmain.DbMain.AddInParameter(dbCommand, "@Schema", DbType.String, "dbo");
                        ftsmain.DbMain.AddInParameter(dbCommand, "@List", DbType.String, ListKey);
                        ftsmain.DbMain.AddInParameter(dbCommand, "@StepEmail", DbType.Int32, StepEmail);
                        int result = ftsmain.DbMain.ExecuteNonQuery(dbCommand);
                    }
                }
            }
        }
        /// <summary>
        /// Runs one notification pass over TableName. job_tran_temp_mail and job_tran_id are handed
        /// unchanged to every SendEmail_Service call, and job_tran_id also fills a slot of the
        /// status query.
        /// </summary>
        public static void GetOrderType(GARRERIAMain ftsmain, string TableName, string job_tran_temp_mail, string job_tran_id)
        {
            try
            {
                var TemplateService = GetTemplateService(ftsmain, TableName);
                bool sendmail;

                DbCommand DMT = null;
                string SQL_CMD = string.Empty;
                // GetStringFormat returns the format array for the listed names. Slots 800 to 805
                // are then filled with the schema, table, key column and three status codes before
                // GetSQLCMD builds the W_JobTranData text.
                String[] stringformat = GetStringFormat(ftsmain, "TableName_3,KeyField,Status_3,TurnOff,ApprovalLevel");
                stringformat[800] = "dbo";
                stringformat[801] = TableName;
                stringformat[802] = "KeyField";
                stringformat[803] = Job_Tran_Status.CHECKED;
                stringformat[804] = Job_Tran_Status.CHECK;
                stringformat[805] = Job_Tran_Status.CANCEL;
                SQL_CMD = ftsmain.GarreriaFw.GetSQLCMD("W_JobTranData", stringformat);
                DMT = ftsmain.DbMain.GetSqlStringCommand(SQL_CMD);
                DataTable dtData_T = ftsmain.DbMain.LoadDataTable(DMT, "W_JobTranData");
                // With no pending rows, no mail is sent and no row is updated.
                if (dtData_T.Rows.Count == 0)
                    return;

                // CopyToDataTable throws on an empty sequence, so Any() is checked first and Clone
                // supplies an empty table with the same columns. The same pattern recurs below.
                DataTable dtData_Cancel = dtData_T.AsEnumerable().Where(z => z.Field<string>("Status") == Job_Tran_Status.CANCEL || z.Field<string>("Status") == Job_Tran_Status.REJECT)
                    .Any() ? dtData_T.AsEnumerable().Where(z => z.Field<string>("Status") == Job_Tran_Status.CANCEL || z.Field<string>("Status") == Job_Tran_Status.REJECT).CopyToDataTable() : dtData_T.Clone();
                // Open rows still short of their approval level are kept. For example,
                // StepEmailUser 1 with ApprovalLevel 3 stays, while 3 with 3 is dropped as fully
                // notified.
                DataTable dtData_Notify_User = dtData_T.AsEnumerable().Where(z => z.Field<string>("Status") != Job_Tran_Status.CANCEL && z.Field<string>("Status") != Job_Tran_Status.REJECT && (z.Field<int>("StepEmailUser") < z.Field<int>("ApprovalLevel")))
                    .Any() ? dtData_T.AsEnumerable().Where(z => z.Field<string>("Status") != Job_Tran_Status.CANCEL && z.Field<string>("Status") != Job_Tran_Status.REJECT && (z.Field<int>("StepEmailUser") < z.Field<int>("ApprovalLevel"))).CopyToDataTable() : dtData_T.Clone();

                // The distinct open keys are joined with commas, passed through
                // Functions.PopulateString and placed into W_JobTranStatus. Its result is later
                // split per key by GetManagerOrg into checkers and approvers.
                List<string> listKeyField = dtData_Notify_User.AsEnumerable().Select(r => r.Field<string>("KeyField")).Distinct().ToList();
                string strKeyField = string.Join(",", listKeyField);
                String[] stringformat2 = GetStringFormat(ftsmain, "Main,TableName,KeyField");
                stringformat2[800] = "dbo";
                stringformat2[801] = Functions.PopulateString(strKeyField);
                stringformat2[802] = job_tran_id;
                SQL_CMD = ftsmain.GarreriaFw.GetSQLCMD("W_JobTranStatus", stringformat2);
                DMT = ftsmain.DbMain.GetSqlStringCommand(SQL_CMD);
                DataTable dtEmployeeStatus = ftsmain.DbMain.LoadDataTable(DMT, "GET_EMPLOYEE_STATUS");

                // The employee table is built once from the status rows and all pending rows, then
                // shared by every send below.
                DataTable dtEmployeeInfo = GetEmployeeInfo(ftsmain, dtEmployeeStatus, dtData_T);

                #region cancel
                if (dtData_Cancel.Rows.Count > 0)
                {
                    // Cancelled rows are grouped first by creator, then by key, giving one mail
                    // per creator and key pair.
                    List<string> lstUserInfo_Cancle = dtData_Cancel.AsEnumerable().Select(r => r.Field<string>("CreatedId")).Distinct().ToList();
                    foreach (var itemTempCancleUser in lstUserInfo_Cancle)
                    {
                        List<string> lstKeyField_Cancel = dtData_Cancel.AsEnumerable().Where(z => z.Field<string>("CreatedId") == itemTempCancleUser).Select(r => r.Field<string>("KeyField")).Distinct().ToList();
                        for (int i = 0; i < lstKeyField_Cancel.Count; i++)
                        {
                            DataTable dtData_Temp_Cancel = dtData_Cancel.AsEnumerable().Where(z => z.Field<string>("CreatedId") == itemTempCancleUser && z.Field<string>("KeyField") == lstKeyField_Cancel[i]).CopyToDataTable();
                            // All distinct CreatedLogin GUIDs of the group are passed as one
                            // comma-separated string.
                            string strLoginID = string.Join(",", dtData_Temp_Cancel.AsEnumerable().Select(r => r.Field<Guid>("CreatedLogin")).Distinct().ToList());
                            // Writing back the group's highest StepEmailUser marks the rows as
                            // mailed without moving their step forward.
                            int nStepEmailUser = dtData_Temp_Cancel.AsEnumerable().Max(z => z.Field<int>("StepEmailUser"));
                            sendmail = SendEmail_Service(ftsmain, TableName, strLoginID, itemTempCancleUser, dtEmployeeInfo, job_tran_temp_mail, job_tran_id
                                , TemplateService.template_canceled
                                );
                            if (sendmail == true)
                            {
                                SetIsSendMail_Service(ftsmain, TableName, "KeyField", lstKeyField_Cancel[i], nStepEmailUser);
                            }
                        }
                    }
                }
                #endregion
                #region submit or sendmail notify
                List<string> listKeyField_Notify_User = dtData_Notify_User.AsEnumerable().Select(r => r.Field<string>("KeyField")).Distinct().ToList();
                foreach (var itemTempKeyFiled in listKeyField_Notify_User)
                {
                    // A key is mailed only when GetManagerOrg finds both checker rows and approver
                    // rows for it; otherwise its rows are left untouched.
                    Job_Step jstep = GetManagerOrg(dtEmployeeStatus, itemTempKeyFiled);

                    if (jstep.Dm_Checker.Rows.Count > 0)
                    {

                        if (jstep.Dm_Approver.Rows.Count > 0)
                        {

                            DataTable dtData_Notify_Key = dtData_Notify_User.AsEnumerable().Where(z => z.Field<string>("KeyField") == itemTempKeyFiled)
                                .Any() ? dtData_Notify_User.AsEnumerable().Where(z => z.Field<string>("KeyField") == itemTempKeyFiled).CopyToDataTable() : dtData_T.Clone();

                            if (dtData_Notify_Key.Rows.Count > 0)
                            {
                                // Steps run from 0 up to the highest checker level, inclusive.
                                // With checker levels 1 and 2: step 0 goes to level-1 checkers,
                                // step 1 to level-2 checkers, and step 2 goes to the approvers.
                                int maxCheckedLevel = jstep.Dm_Checker.AsEnumerable().Max(z => z.Field<int>("ApprovalLevel"));
                                for (int i = 0; i <= maxCheckedLevel; i++)
                                {
                                    DataTable dtdataUser = dtData_Notify_Key.AsEnumerable().Where(z => z.Field<int>("StepEmailUser") == i)
                                        .Any() ? dtData_Notify_Key.AsEnumerable().Where(z => z.Field<int>("StepEmailUser") == i).CopyToDataTable() : dtData_Notify_Key.Clone();

                                    if (dtdataUser.Rows.Count > 0)
                                    {
                                        string listApproverUserEmail = string.Empty;
                                        if (i == maxCheckedLevel)
                                        {
                                            // At the last checker step, the recipients are the
                                            // approvers whose ApprovalLevel is 100.
                                            listApproverUserEmail = string.Join(",", jstep.Dm_Approver.AsEnumerable().Where(z => z.Field<int>("ApprovalLevel") == 100).Select(r => r.Field<string>("USR_EMAIL")).Distinct().ToList());
                                        }
                                        else
                                        {

                                            // Before the last step, the recipients are the
                                            // checkers one level above the rows' current step.
                                            listApproverUserEmail = string.Join(",", jstep.Dm_Checker.AsEnumerable().Where(z => z.Field<int>("ApprovalLevel") == i + 1).Select(r => r.Field<string>("USR_EMAIL")).Distinct().ToList());
                                        }

                                        List<string> listUserInfo = dtdataUser.AsEnumerable().Select(r => r.Field<string>("CreatedId")).Distinct().ToList();

                                        // When the target level has no email addresses, nothing is
                                        // sent and the step stays where it was.
                                        if (!string.IsNullOrEmpty(listApproverUserEmail))
                                        {

                                            foreach (var itemUserList in listUserInfo)
                                            {
                                                // The creator's distinct login GUIDs are joined with
                                                // commas, matching the cancel branch.
                                                string strUserID = string.Join(",", dtdataUser.AsEnumerable().Where(z => z.Field<string>("CreatedId") == itemUserList).Select(r => r.Field<Guid>("CreatedLogin")).Distinct().ToList());
                                                // Step 0 rows have not been mailed to anyone yet, so
                                                // they use the submitted template; later steps use
                                                // the checked template.
                                                if (i == 0)
                                                {
                                                    sendmail = SendEmail_Service(ftsmain, TableName, strUserID, listApproverUserEmail, dtEmployeeInfo, job_tran_temp_mail, job_tran_id
                                                 , TemplateService.template_submited
                                                 );
                                                }
                                                else {

                                                    sendmail = SendEmail_Service(ftsmain, TableName, strUserID, listApproverUserEmail, dtEmployeeInfo, job_tran_temp_mail, job_tran_id
                                                 , TemplateService.template_checked
                                                 );
                                                }

                                                if (sendmail == true)
                                                {
                                                    // The step stored is i + 1, the step just notified. Only
                                                    // a successful send advances it.
                                                    SetIsSendMail_Service(ftsmain, TableName, "KeyField", itemTempKeyFiled, i + 1);
                                                }
                                            }

                                        }
                                    }

                                }

                            }
                        }
                    }

                }
                #endregion

            }
            catch (GARRERIAException fex)
            {
                // Exceptions are rethrown as new objects that carry only the message. A
                // GARRERIAException keeps its type, and anything else becomes a base Exception.
                throw new GARRERIAException(fex.Message);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }



        #endregion


    }




}

/*
 * Sends the workflow notification emails for the HR request table named by TableName, then passes
 * the handled IDs to SetIsSendMail_Service. One query loads the active, not-yet-mailed, not-paused
 * records in six watched statuses and splits them into two groups. Pending records (CHECK or
 * CHECKED) are expanded into an in-memory staging table and mailed in bulk through
 * SendEmail_Service with the "checked" template. Finished records (APPROVED, CANCEL, REJECT,
 * WITHDRAW) are mailed one at a time through a table-specific entity class and HTML builder. In
 * both paths SetIsSendMail_Service is called only after the sending step, grouped by template
 * type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.CheckInOut;
using GARRERIA.HRMBusiness.EVALUATION;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config : ObjectBase
    {
        /// <summary>
        /// TableName chooses the SQL source, the offer join path, the entity class and the HTML
        /// builder. Failures inside one finished-status group are logged and skipped. Any other
        /// exception is rethrown to the caller.
        /// </summary>
        public static void SendEmail_TaskService(GARRERIAMain ftsmain, string TableName)
        {
            try
            {
                // Holds one template ID per status. An empty ID for a status means no mail is sent
                // for that status.
                TemplateService template = Job_Tran_Config.GetTemplateService(ftsmain, TableName);

                // Staging table for the pending branch only. It gets one row per ';'-separated
                // entry of a pending record's Job_Tran_Type_ID.
                var templateMultipleInfoTb = new System.Data.DataTable("Table");
                DataColumn column_Template_ID = templateMultipleInfoTb.Columns.Add("Template_ID", System.Type.GetType("System.String"));
                DataColumn column_Email_Description = templateMultipleInfoTb.Columns.Add("Email_Description", System.Type.GetType("System.String"));
                DataColumn column_Hr_Employee_ID = templateMultipleInfoTb.Columns.Add("Hr_Employee_ID", System.Type.GetType("System.String"));
                DataColumn column_Template_Type = templateMultipleInfoTb.Columns.Add("Template_Type", System.Type.GetType("System.Decimal"));
                DataColumn column_IsSendMail = templateMultipleInfoTb.Columns.Add("IsSendMail", System.Type.GetType("System.String"));
                DataColumn column_StatusChild = templateMultipleInfoTb.Columns.Add("StatusChild", System.Type.GetType("System.String"));


                System.Data.Common.DbCommand cmd = null;
                var commandText = string.Empty;
                string table_offer = string.Empty;
                // Leave-about records reach the offer table directly. Every other table goes
                // through the offer-basc table first, so the offer's Hr_Employee_ID can be read in
                // both cases.
                if (TableName != Job_Tran_Config.TABLE_HR_EMPLOYEE_LEAVE_ABOUT)
                    table_offer = " Join " + Job_Tran_Config.TABLE_HR_RECRUITMENT_OFFER_BASC + " offerbasc ON a.Hr_Recruitment_Offer_ID = offerbasc.Hr_Recruitment_Offer_ID Join " + Job_Tran_Config.TABLE_HR_RECRUITMENT_OFFER+" offer On offerbasc.Hr_Recruitment_Offer_Id=offer.Hr_Recruitment_Offer_Id";
                else
                    table_offer = "Join " + Job_Tran_Config.TABLE_HR_RECRUITMENT_OFFER + " offer On a.Hr_Recruitment_Offer_Id=offer.Hr_Recruitment_Offer_Id";

                // Placeholder {2} sits inside quotes, so every row's Job_Tran_Type_ID is the
                // constant TEMPLATE_EMPLOYEE_SUBMIT, not a table column. DISTINCT merges rows that
                // agree on all four columns. A missing offer employee yields 0, and rows come out
                // ordered by Language_Index.
                commandText = StringHelper.Format(
                    @"
SELECT	DISTINCT a.{0} Job_Tran_Status_ID, '{2}' Job_Tran_Type_ID , a.Language_Index, isnull(offer.Hr_Employee_ID, 0) Hr_Employee_ID
FROM	{3} as a 
		{7}
WHERE	IsActive = 1 
	AND isnull(IsSendMail, '') <> 'Y' 
	AND isnull(a.IsPause, '') <> 'Y' 
	AND a.{0} IN ({1}, {4}, {5}, {6}, {8}, {9})
ORDER BY a.Language_Index",
                    Job_Tran_Config.JOB_TRAN_STATUS_ID,
                    Job_Tran_Status.CHECKED,
                    Job_Tran_Config.TEMPLATE_EMPLOYEE_SUBMIT,
                    TableName,
                    Job_Tran_Status.CHECK,
                    Job_Tran_Status.APPROVED,
                    Job_Tran_Status.CANCEL,
                   table_offer,
                    Job_Tran_Status.REJECT,
                    Job_Tran_Status.WITHDRAW);

                // Create Command
                cmd = ftsmain.DbMain.GetSqlStringCommand(commandText);

                // init data
                var dtNothing = ftsmain.DbMain.LoadDataTable(cmd, "");

                // With no qualifying records the method returns before running the signature
                // query, and nothing is mailed or marked.
                if (dtNothing.Rows.Count == 0)
                {
                    return;
                }

                // Builds an ID string from the employee, status and language columns of the loaded
                // rows.
                var empIdStr = Functions.MergeIdColumn(dtNothing, Job_Tran_Config.HR_EMPLOYEE_ID, Job_Tran_Config.JOB_TRAN_STATUS_ID, Job_Tran_Config.LANGUAGE_INDEX);

                // Returns one row per active employee in the new-employee list who has active sign
                // rows with a status other than DLV. Null sign flags and language index count as
                // 0, and MAX folds several sign rows into one. The result is handed to
                // SendEmail_Service.
                commandText = StringHelper.Format(
                    @"
SELECT	a.Hr_Employee_ID, MAX(isnull(b.Employee_Sign, 0)) Employee_Sign, MAX(isnull(b.Supervisor_Sign, 0)) Supervisor_Sign, max(isnull(b.Language_Index, 0)) Language_Index
FROM	(
			SELECT DISTINCT Hr_Employee_ID FROM {2} WHERE IsActive = 1
		) as a 
		INNER JOIN {0} as b ON b.IsActive = 1 AND a.Hr_Employee_ID = b.Hr_Employee_ID
WHERE	b.Employee_Status <> '{1}' 
GROUP BY a.Hr_Employee_ID",
                    Job_Signature_Config.TABLE_HR_EMPLOYEE_SIGN,
                    Dm_Employee_Status.DLV,
                    Job_Signature_Config.TABLE_HR_LIST_EMPLOYEE_NEW,
                    Functions.PopulateString(empIdStr));

                // dtEmpSign is loaded once and reused for every bulk send below.
                DbCommand cmdEmpSign = ftsmain.DbMain.GetSqlStringCommand(commandText);
                var dtEmpSign = ftsmain.DbMain.LoadDataTable(cmdEmpSign, "");

                // A DataTable.Select filter with the status constants inserted as bare values. It
                // picks the pending rows.
                var dtNothingSelected = dtNothing.Select(
                    Job_Tran_Config.JOB_TRAN_STATUS_ID + " in ( " + Job_Tran_Status.CHECK + ", " + Job_Tran_Status.CHECKED + ")");


                // The finished statuses. Each of them is mapped to its own template further down.
                var dtWasTreat = dtNothing.Select(
                    "Job_Tran_Status_ID in ( " +
                    Job_Tran_Status.APPROVED + ", " +
                    Job_Tran_Status.CANCEL + ", " +
                    Job_Tran_Status.REJECT + ", " +
                    Job_Tran_Status.WITHDRAW + ")");

                if (dtNothingSelected.Length > 0)
                {
                    // Each pending row contributes its employee and language to every staging row
                    // created from it.
                    foreach (var dr in dtNothingSelected)
                    {
                        var staffNo = dr[Job_Tran_Config.HR_EMPLOYEE_ID].ToString();
                        var jobTranType = dr[Job_Tran_Config.JOB_TRAN_TYPE_ID]?.ToString() ?? string.Empty;
                        // RemoveEmptyEntries drops blank pieces. For example, "A;B;" gives two
                        // staging rows, A and B, and an empty value gives none.
                        string[] jobTranTypeArr = jobTranType.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var addEmpId in jobTranTypeArr)
                        {
                            var newRow = templateMultipleInfoTb.NewRow();

                            newRow[Job_Tran_Config.TEMPLATE_ID] = addEmpId;
                            newRow[Job_Tran_Config.TEMPLATE_TYPE] = dr[Job_Tran_Config.COLUMN_TEMPLATE_TYPE];
                            newRow[Job_Tran_Config.EMAIL_DESCRIPTION] = dr[Job_Tran_Config.EMAIL_DESCRIPTION];
                            newRow[Job_Tran_Config.HR_EMPLOYEE_ID] = staffNo;
                            // The IsSendMail column of the staging row receives the record's
                            // Language_Index.
                            newRow[Job_Tran_Config.IS_SEND_MAIL] = dr[Job_Tran_Config.LANGUAGE_INDEX];
                            // StatusChild holds the checked template ID. It is compared against
                            // the status keys when the send lists are built.
                            newRow[Job_Tran_Config.STATUS_CHILD] = template.template_checked;

                            newRow.EndEdit();
                            templateMultipleInfoTb.Rows.Add(newRow);
                        }
                    }

                    if (templateMultipleInfoTb.Rows.Count > 0)
                    {
                        // The outer loop runs once per distinct Template_ID, so duplicate entries
                        // across records are visited once here.
                        var listTemplateID = templateMultipleInfoTb.AsEnumerable().Select(r => (string)r[Job_Tran_Config.TEMPLATE_ID]).Distinct().ToList();

                        Dictionary<int, List<string>> dicJobTranIdAutoApproved = new Dictionary<int, List<string>>();
                        foreach (var idTemplate in listTemplateID)
                        {
                            // Both pending statuses map to the same checked template, so each key
                            // below yields the same template ID.
                            Dictionary<string, string> jobTranStatus_TempSendMail = new Dictionary<string, string>
                            { { Job_Tran_Status.CHECK, template.template_checked }, { Job_Tran_Status.CHECKED, template.template_checked } };

                            foreach (var item in jobTranStatus_TempSendMail)
                            {
                                string template_ID = item.Value;
                                // With no checked template configured, nothing from the pending
                                // branch is sent or marked.
                                if (string.IsNullOrEmpty(item.Value)) continue;

                                // Collects the Template_ID of every staging row whose StatusChild
                                // equals the status key. The list is not narrowed to idTemplate,
                                // which is passed separately to SendEmail_Service.
                                var listJobTranID = templateMultipleInfoTb.AsEnumerable().Where(r => (string)r[Job_Tran_Config.STATUS_CHILD] == item.Key).Select(r => (string)r[Job_Tran_Config.TEMPLATE_ID]).ToList();

                                if (listJobTranID.Count <= 0) continue;

                                // The IDs are joined with CSV_SEPARATE into one call. Only when
                                // the call returns true are the IDs queued for marking.
                                if (Job_Tran_Config.SendEmail_Service(ftsmain, TableName, string.Join(StringHelper.CSV_SEPARATE, listJobTranID),
                                        idTemplate, dtEmpSign, string.Empty, string.Empty, template_ID))
                                {
                                    foreach (var jobTranItem in listJobTranID)
                                    {
                                        // Reads the Template_Type of the first staging row with
                                        // this Template_ID. That type becomes the dictionary key,
                                        // so the IDs are marked per type. The list can receive the
                                        // same ID again in a later pass.
                                        int jobTranType = Convert.ToInt32(templateMultipleInfoTb
                                            .Select(Job_Tran_Config.TEMPLATE_ID + " in ( " + jobTranItem + ")")[0][Job_Tran_Config.TEMPLATE_TYPE]);
                                        if (dicJobTranIdAutoApproved.ContainsKey(jobTranType) == false)
                                        {
                                            dicJobTranIdAutoApproved[jobTranType] = new List<string>();
                                        }

                                        dicJobTranIdAutoApproved[jobTranType].Add(jobTranItem);
                                    }
                                }
                            }
                        }


                        // Makes one SetIsSendMail_Service call per template type. For example, IDs
                        // X and Y of type 1 plus Z of type 2 give two calls: "X,Y" with 1 and "Z"
                        // with 2.
                        foreach (var item in dicJobTranIdAutoApproved)
                        {
                            var listIDBeforProcess = item.Value;
                            if (listIDBeforProcess.Count > 0)
                            {
                                var idProcess = string.Join(StringHelper
                                    .CSV_SEPARATE, listIDBeforProcess);

                                SetIsSendMail_Service(ftsmain, TableName, Job_Tran_Config.JOB_TRAN_TYPE_ID, idProcess, item.Key);
                            }
                        }
                    }
                }

                if (dtWasTreat.Length > 0)
                {
                    // Groups the finished rows by status into lists of Job_Tran_Type_ID strings.
                    // For example, two APPROVED rows and one REJECT row give two keys.
                    var dictionaries = dtWasTreat.GroupBy(r => r[Job_Tran_Config.JOB_TRAN_STATUS_ID].ToString()).ToDictionary(r => r.Key, r => r.Select(row => row[JOB_TRAN_TYPE_ID] + "").ToList());
                    foreach (var item in dictionaries)
                    {
                        var listIDBeforProcess = item.Value;
                        var idProcess = string.Join(StringHelper.CSV_SEPARATE, listIDBeforProcess);

                        // A status outside the four below keeps an empty ID, and its group is
                        // skipped.
                        string template_ID = string.Empty;

                        if (item.Key == Job_Tran_Status.APPROVED)
                        {
                            template_ID = template.template_approved;
                        }
                        else if (item.Key == Job_Tran_Status.CANCEL)
                        {
                            template_ID = template.template_canceled;
                        }
                        else if (item.Key == Job_Tran_Status.REJECT)
                        {
                            template_ID = template.template_rejected;
                        }
                        else if (item.Key == Job_Tran_Status.WITHDRAW)
                        {
                            template_ID = template.template_withdraw;
                        }

                        // Only groups with a configured template are loaded, mailed and marked.
                        if (!string.IsNullOrEmpty(template_ID))
                        {
                            try
                            {
                                ObjectBase objBase = null;

                                // Picks the entity class that can load records of TableName. An
                                // unknown table is logged and the loop moves to the next status
                                // group without marking anything.
                                switch (TableName)
                                {
                                    case Job_Tran_Config.TABLE_HR_EMPLOYEE_LEAVE_ABOUT_WEB:
                                        objBase = new Hr_Employee_Leave_About_Web(ftsmain);
                                        break;
                                    case Job_Tran_Config.TABLE_HR_TEMP_PLAN_OVERTIME_NEW:
                                        objBase = new Hr_Plan_OverTime_New(ftsmain);
                                        break;
                                    case Job_Tran_Config.TABLE_HR_TIME_CHECKINOUT_MAP:
                                        objBase = new Hr_Time_Checkinout_Map(ftsmain, new DataSet(), TableName);
                                        break;
                                    case Job_Tran_Config.TABLE_HR_EMPLOYEE_LEAVE_ABOUT:
                                        objBase = new Hr_Employee_Leave_About_New(ftsmain);
                                        break;
                                    case Job_Tran_Config.TABLE_HR_EMPLOYEE_PRIORITY:
                                        objBase = new Hr_Employee_Priority(ftsmain);
                                        break;
                                    case Job_Tran_Config.TABLE_HR_RECRUITMENT_REQUEST:
                                        objBase = new Hr_Recruitment_Request_New(ftsmain);
                                        break;
                                    case Job_Tran_Config.TABLE_HR_CONTRACT_EVALUATION:
                                        objBase = new Hr_EmployeeContract_EvaluationNew(ftsmain, false);
                                        break;
                                    default:
                                        Error_Log.Logging(ftsmain, Job_Tran_Config.JOB_TRAN_CONFIG_URL, Job_Tran_Config.ERROR_TABLE_NAME_NOT_FOUND, string.Format("TableName {0}", TableName));
                                        continue;
                                }

                                // Loads the records of the group by the joined ID list. If none
                                // come back, the group is logged and skipped.
                                objBase.LoadDataByIDList(idProcess);

                                if (objBase.DataTable.Rows.Count == 0)
                                {
                                    Error_Log.Logging(ftsmain, Job_Tran_Config.JOB_TRAN_CONFIG_URL, Job_Tran_Config.ERROR_TABLE_EMPTY, string.Format("idProcess {0}", idProcess));
                                    continue;
                                }

                                Job_Transaction job_Transaction = new Job_Transaction(ftsmain);
                                // Loads the workflow transactions whose foreign key matches the
                                // key references read from the loaded records. These supply the
                                // step row each email is built from.
                                job_Transaction.LoadByListFrKeyReference(idProcess, Job_Transaction.GetIdStr(objBase.DataTable, Job_Transaction.KeyReferenceField, true));
                                if (job_Transaction.DataTable.Rows.Count == 0)
                                {
                                    Error_Log.Logging(ftsmain, Job_Tran_Config.JOB_TRAN_CONFIG_URL, Job_Tran_Config.ERROR_TABLE_EMPTY, string.Format("idProcess {0}", idProcess));
                                    continue;
                                }

                                foreach (DataRow Oro_Row in objBase.DataTable.Rows)
                                {
                                    // Reading fields of a deleted DataRow throws, so deleted rows
                                    // are passed over first.
                                    if (Oro_Row.RowState == DataRowState.Deleted) continue;
                                    var jobTranIdtemp = Oro_Row[objBase.IdField].ToString();

                                    // A loaded record whose current status differs from the
                                    // group's status is not mailed in this group.
                                    if (Oro_Row[Job_Tran_Config.JOB_TRAN_STATUS_ID].ToString() != item.Key) continue;
                                    // Matches this record's transactions for the group's status.
                                    // Sorting by ORDER_NO descending makes rows[0] the
                                    // highest-numbered step.
                                    var rows = job_Transaction.DataTable.Select(Job_Tran_Config.FK_COMMAND + "='" + jobTranIdtemp + "' AND " +
                                        Job_Tran_Config.TEMPLATE_TYPE_ID + "='" + item.Key + "'", Job_Tran_Config.ORDER_NO + " Desc");
                                    if (rows.Length > 0)
                                    {
                                        try
                                        {
                                            // A record whose ID is the empty Guid gets no email.
                                            if (jobTranIdtemp != Guid.Empty.ToString())
                                            {
                                                TemplateHtm templateHtm = null;

                                                // Picks the HTML builder for the table. Some
                                                // builders also take the step row. An unknown table
                                                // is logged and only the current record is skipped.
                                                switch (TableName)
                                                {
                                                    case Job_Tran_Config.TABLE_HR_EMPLOYEE_LEAVE_ABOUT_WEB:
                                                        templateHtm = new Rpt_Email_Employee_Leave(ftsmain, jobTranIdtemp, rows[0]);
                                                        break;
                                                    case Job_Tran_Config.TABLE_HR_TEMP_PLAN_OVERTIME_NEW:
                                                        templateHtm = new Rpt_Hr_Plan_OverTime_New_Mail(ftsmain, jobTranIdtemp);
                                                        break;
                                                    case Job_Tran_Config.TABLE_HR_TIME_CHECKINOUT_MAP:
                                                        templateHtm = new Rpt_Check_In_Out_Map(ftsmain, jobTranIdtemp, rows[0]);
                                                        break;
                                                    case Job_Tran_Config.TABLE_HR_EMPLOYEE_LEAVE_ABOUT:
                                                        templateHtm = new Rpt_Email_Hr_Employee_Leave_New(ftsmain, jobTranIdtemp);
                                                        break;
                                                    case Job_Tran_Config.TABLE_HR_EMPLOYEE_PRIORITY:
                                                        templateHtm = new Rpt_Msg_Hr_Employee_Priority(ftsmain, jobTranIdtemp, rows[0]);
                                                        break;
                                                    case Job_Tran_Config.TABLE_HR_RECRUITMENT_REQUEST:
                                                        templateHtm = new Rpt_Email_Recruitment_Request_New(ftsmain, jobTranIdtemp);
                                                        break;
                                                    case Job_Tran_Config.TABLE_HR_CONTRACT_EVALUATION:
                                                        templateHtm = new Rpt_Email_Contract_Evaluation_New(ftsmain, jobTranIdtemp);
                                                        break;
                                                    default:
                                                        Error_Log.Logging(ftsmain, Job_Tran_Config.JOB_TRAN_CONFIG_URL, "Template not found", string.Format("TableName {0}", TableName));
                                                        continue;
                                                }

                                                // If the system variable is missing or not numeric,
                                                // the conversion fails silently and the value stays
                                                // 0, which selects SendEmailStep.
                                                int sendMailSkipLogin = 0;
                                                try
                                                {
                                                    sendMailSkipLogin = Convert.ToInt32(ftsmain.SystemVars.GetSystemVar("SendMailSkipLogin"));
                                                }
                                                catch (Exception)
                                                {
                                                }

                                                // A value of 1 routes the mail through
                                                // SendEmailSkipLogin. Every other value uses
                                                // SendEmailStep.
                                                if (sendMailSkipLogin == 1)
                                                {
                                                    Job_Tran_Config_Employee_Step.SendEmailSkipLogin(ftsmain, rows[0], Oro_Row, templateHtm, template_ID, null);
                                                }
                                                else
                                                {
                                                    Job_Tran_Config_Employee_Step.SendEmailStep(ftsmain, rows[0], Oro_Row, templateHtm, template_ID, null, null, false);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure for one record is logged with its ID and
                                            // status, and the remaining records of the group are
                                            // still processed.
                                            Error_Log.Logging(ftsmain, Job_Tran_Config.JOB_TRAN_CONFIG_URL, "Send mail error", "jobTranId " + jobTranIdtemp + ", status " + item.Key + ", Exception " + ex.Message);
                                        }
                                    }
                                }

                                // Keeps the group's IDs that match a loaded row by
                                // Job_Tran_Type_ID. This marking step runs after the record loop
                                // whatever the individual send outcomes were.
                                var listIDProcessed = new List<string>();
                                foreach (var jobTranId in listIDBeforProcess)
                                {
                                    var rowsProcessed = dtNothing.Select(Job_Tran_Config.JOB_TRAN_TYPE_ID + " in ( " + jobTranId + ")");
                                    if (rowsProcessed.Length > 0)
                                    {
                                        listIDProcessed.Add(jobTranId);
                                    }
                                }

                                if (listIDProcessed.Count > 0)
                                {
                                    var rowsFirst = dtNothing.Select(Job_Tran_Config.JOB_TRAN_TYPE_ID + " in ( " + listIDProcessed[0] + ")");
                                    if (rowsFirst.Length > 0)
                                    {
                                        // The template type of the first match is applied to every
                                        // ID in the single marking call.
                                        int templateType = Convert.ToInt32(rowsFirst[0][Job_Tran_Config.COLUMN_TEMPLATE_TYPE]);
                                        var idProcessed = string.Join(StringHelper.CSV_SEPARATE, listIDProcessed);
                                        SetIsSendMail_Service(ftsmain, TableName, Job_Tran_Config.JOB_TRAN_TYPE_ID, idProcessed, templateType);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure anywhere in a group is logged with its status and IDs,
                                // and processing goes on with the next group.
                                Error_Log.Logging(ftsmain, Job_Tran_Config.JOB_TRAN_CONFIG_URL, Job_Tran_Config.ERROR_TABLE_EMPTY, "Exception " + item.Key + ", idProcess " + idProcess + ", Exception " + ex.Message);
                                continue;
                            }
                        }
                    } // End foreach (KeyValuePair<string, List<string>> item in dictionaries)
                } // End if(dtWasTreat.Length > 0)
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ftse)
            {
                // Rethrown as a new GARRERIAException carrying only the message, so the original
                // stack trace is not passed on.
                throw new GARRERIAException(ftse.Message);
            }
            catch (Exception ex)
            {
                // Any other exception is likewise rethrown as a plain Exception with only its
                // message.
                throw new Exception(ex.Message);
            }
        }
    }
}

/*
 * Builds the To and Cc lists for a leave-request notification, renders the email from an HTML
 * template and sends it; failures are logged and never thrown to the caller. SendEmail first
 * branches on the leave row's free-type flag. For type "1", recipients come from the approver, the
 * employee ids listed on the row, and the checker or approver tables chosen by period step. For
 * other types, role and email rows are loaded for every employee tied to the job, and recipients
 * are picked per template. Both paths first ask Job_Tran_Config whether mail is enabled, and
 * configured Cc addresses are merged in just before sending.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        /// <summary>
        /// Adds a string-typed parameter to cmd. A null value is stored as DBNull.Value so the
        /// query receives SQL NULL for it; the type-"1" lookups below use this instead of
        /// concatenating ids into SQL text.
        /// </summary>
        private static void AddTextParameter(IDbCommand cmd, string name, string value)
        {
            var prm = cmd.CreateParameter();
            prm.ParameterName = name;
            prm.DbType = DbType.String;
            prm.Value = (object)value ?? DBNull.Value;
            cmd.Parameters.Add(prm);
        }
        /// <summary>
        /// Row is the leave record and RowJob the job-transaction row. The type-"1" path tolerates
        /// a null RowJob, but the other path reads it directly. Dm_Checker and Dm_Approve are only
        /// consulted for type "1" when the period step is above zero. list_employee_approved is a
        /// comma-separated id list added to the job's ids on the other path.
        /// </summary>
        public static void SendEmail(GARRERIAMain GarreriaMain, DataRow RowJob, DataRow Row, string TemplateId, string list_employee_approved, DataTable Dm_Checker = null, DataTable Dm_Approve = null)
        {
            // Declared outside the try so the catch handler can log whatever recipients had been
            // built before a failure.
            var list_mail = string.Empty;
            var list_cc = string.Empty;
            string Subject = string.Empty, BodyHtml = string.Empty;

            try
            {
                #region <Send Email>

                if (ComFunc.NVL(Row[Hr_EmployeeLeaveConstants.FreeTypeField]).Equals("1"))
                {
                    // IsSendEmail gates by employee, free type and request id; false ends the
                    // method with no mail and no log entry.
                    if (!JobOfferManagement.Job_Tran_Config.IsSendEmail(GarreriaMain, Row[Hr_EmployeeConstants.EmployeeId].ToString(), Row[Hr_EmployeeLeaveConstants.FreeTypeField].ToString(), Row[Hr_Job_TranConstants.RequestIdField].ToString())) return;
                    if (ComFunc.NVL(TemplateId).Equals(NEW_EMPLOYEE_LEAVE))
                    {
                        // At step 0 the approver receives the mail and the employees listed in the
                        // row's EmployeeIdField become Cc.
                        if (ComFunc.CheckInt(Row[Hr_EmployeeLeaveConstants.PeriodStepField]) == 0)
                        {
                            string approved = string.Empty;
                            // The approver comes from the leave row first and falls back to
                            // RowJob's next-pass employee. If both are blank, approved stays empty
                            // and the lookup below finds no email.
                            if (Row[Hr_EmployeeLeaveConstants.ApprovedField].ToString().Trim() != string.Empty)
                            {
                                approved = Row[Hr_EmployeeLeaveConstants.ApprovedField].ToString();
                            }
                            else if (RowJob != null)
                            {
                                if (RowJob[Hr_Job_TranConstants.EmployeeNextPassField].ToString() != string.Empty)
                                {
                                    approved = RowJob[Hr_Job_TranConstants.EmployeeNextPassField].ToString();
                                }
                            }
                            var sqlApproved = "select Email from HR_Employee where EmployeeId = @EmployeeId";
                            var cmd = GarreriaMain.DbMain.GetSqlStringCommand(sqlApproved);
                            AddTextParameter(cmd, "@EmployeeId", approved);
                            var email = GarreriaMain.DbMain.ExecuteScalar(cmd);
                            // ExecuteScalar gives null when no employee matches, which leaves the
                            // To list empty.
                            list_mail = email == null ? string.Empty : ComFunc.NVL(email);

                            // Wrapping both sides in commas matches whole ids only: for
                            // EmployeeIds "E12,E3", ",E1," is not found in ",E12,E3,", although a
                            // plain search would find "E1" inside "E12".
                            var sqlRoleChecker = "select Email as UserId from HR_Employee where CHARINDEX(',' + EmployeeId + ',', ',' + @EmployeeIds + ',') > 0";
                            cmd = GarreriaMain.DbMain.GetSqlStringCommand(sqlRoleChecker);
                            AddTextParameter(cmd, "@EmployeeIds", ComFunc.NVL(Row[Sys_LanguageConstants.EmployeeIdField]));
                            var ds = GarreriaMain.DbMain.LoadDataTable(cmd, "data");
                            // Repeated addresses and strings failing Check.IsValidEmail are
                            // dropped before joining with the separator.
                            list_cc = String.Join(Description_FormCaption.Semicolon, ds.AsEnumerable().Select(d => d.Field<String>("UserId")).Distinct().Where(d => Check.IsValidEmail(d)));
                        }
                        else
                        {
                            // Later steps need the checker table; without it nothing is sent.
                            if (Dm_Checker == null) return;
                            // EmployeeIdName is filled with the request id and the step plus the
                            // checker offset from Enum_PeriodTran. Checker matches take priority
                            // over approvers for the same step.
                            DataRow[] drs = Dm_Checker.Select(String.Format(Hr_EmployeeLeaveConstants.EmployeeIdName, ComFunc.NVL(Row[Hr_Job_TranConstants.RequestIdField]), ComFunc.CheckInt(Row[Hr_EmployeeLeaveConstants.PeriodStepField]) + (int)Enum_PeriodTran.PeriodChecker));
                            if ((drs?.Length ?? 0) > 0)
                            {
                                // Checker RoleId values are joined as they are, without the
                                // distinct and validity filter used for the approver list below.
                                list_mail = String.Join(Description_FormCaption.Semicolon, drs.ToList().Select(d => d.Field<String>("RoleId")));
                            }
                            else
                            {
                                // Reached only when no checker row matched, and uses the approve
                                // offset instead of the checker one.
                                DataRow[] drsApprove = Dm_Approve.Select(String.Format(Hr_EmployeeLeaveConstants.EmployeeIdName, ComFunc.NVL(Row[Hr_Job_TranConstants.RequestIdField]), ComFunc.CheckInt(Row[Hr_EmployeeLeaveConstants.PeriodStepField]) + (int)Enum_PeriodTran.PeriodApprove));
                                if ((drsApprove?.Length ?? 0) > 0)
                                {
                                    list_mail = String.Join(Description_FormCaption.Semicolon, drsApprove.ToList().Select(d => d.Field<String>("RoleId")).Distinct().Where(d => Check.IsValidEmail(d)));
                                }
                            }

                        }
                    }
                    else if (ComFunc.NVL(TemplateId).Equals(EDIT_EMPLOYEE_LEAVE))
                    {
                        // For type "1", the edit template sends only to the row's RoleId column,
                        // with no Cc from this branch.
                        list_mail = ComFunc.NVL(Row[Hr_EmployeeConstants.RoleId]);
                    }
                }
                else
                {
                    if (!JobOfferManagement.Job_Tran_Config.IsSendEmail(GarreriaMain, Row[Hr_EmployeeConstants.EmployeeId].ToString(), Row[Hr_EmployeeLeaveConstants.FreeTypeField].ToString(), Row[Hr_Job_TranConstants.RequestIdField].ToString())) return;
                    // Gathers the requester, next-pass, checker, JobCode, department field and the
                    // caller's approved ids into one comma-separated string. PopulateString
                    // appends it to the role and email query so one load covers every candidate
                    // recipient.
                    var ListEmail = String.Concat(new string[] { RowJob[Hr_EmployeeConstants.EmployeeId].ToString(), ",", RowJob[Hr_Job_TranConstants.EmployeeNextPassField].ToString(), ",", RowJob[Hr_Job_TranConstants.EmployeeCheckField].ToString(), ",", RowJob[Hr_Job_TranConstants.JobCodeField].ToString(), ",", RowJob[Hr_JobConstants.HR_Job_DeptField].ToString(), ",", list_employee_approved });
                    var sqlIntroduced = Hr_EmployeeConstants.sqlLoadRoleIdAndEmail + GARRERIA.Base.Utilities.Functions.PopulateString(ListEmail);
                    var dt = GarreriaMain.DbMain.LoadDataTable(GarreriaMain.DbMain.GetSqlStringCommand(sqlIntroduced), "data");
                    // These three selects pick the rows for the requester, the approver and the
                    // employee held in JobCodeField. Each may be empty and is length-checked
                    // before use.
                    var rs_employee = dt.Select("EmployeeId = '" + Row[Hr_EmployeeConstants.EmployeeId].ToString() + "'");
                    var rs_approve = dt.Select("EmployeeId = '" + Row[Hr_EmployeeLeaveConstants.ApprovedField].ToString() + "'");
                    var rs_introduced = dt.Select("EmployeeId = '" + Row[Hr_Job_TranConstants.JobCodeField].ToString() + "'");
                    // When related mail is configured, every valid loaded address goes to To
                    // whatever the template, and the template branches are skipped.
                    if (JobOfferManagement.Job_Tran_Config.IsSendMailRelated(GarreriaMain, ComFunc.NVL(Row[Hr_EmployeeLeaveConstants.FreeTypeField]), ComFunc.NVL(Row[Hr_Job_TranConstants.RequestIdField])))
                    {
                        list_mail = String.Join(Description_FormCaption.Semicolon, dt.AsEnumerable().Select(row => row.Field<String>(Hr_EmployeeConstants.RoleId)).Where(row => Check.IsValidEmail(row)).ToArray().Distinct());
                    }
                    else
                    {
                        if (ComFunc.NVL(TemplateId).Equals(NEW_EMPLOYEE_LEAVE))
                        {
                            // If the checker equals the approver, or a checker other than the
                            // requester is set, only the JobCode employee is addressed. Otherwise
                            // the approver is addressed, plus the JobCode employee unless IsFinal
                            // returns true.
                            if (RowJob[Hr_Job_TranConstants.EmployeeCheckField].ToString().Equals(Row[Hr_EmployeeLeaveConstants.ApprovedField].ToString()) || (RowJob[Hr_Job_TranConstants.EmployeeCheckField].ToString() != string.Empty && RowJob[Hr_Job_TranConstants.EmployeeCheckField].ToString() != Row[Hr_EmployeeConstants.EmployeeId].ToString()))
                            {
                                if ((rs_introduced?.Length ?? 0) > 0)
                                {
                                    list_mail = string.IsNullOrEmpty(ComFunc.NVL(list_mail)) ? rs_introduced[0][Hr_EmployeeConstants.RoleId].ToString() : Description_FormCaption.Semicolon + rs_introduced[0][Hr_EmployeeConstants.RoleId].ToString();
                                }
                            }
                            else
                            {
                                if ((rs_approve?.Length ?? 0) > 0)
                                {
                                    list_mail = string.IsNullOrEmpty(ComFunc.NVL(list_mail)) ? rs_approve[0][Hr_EmployeeConstants.RoleId].ToString() : Description_FormCaption.Semicolon + rs_approve[0][Hr_EmployeeConstants.RoleId].ToString();
                                }
                                if (!JobOfferManagement.Job_Tran_Config.IsFinal(GarreriaMain, ComFunc.NVL(Row[Hr_EmployeeLeaveConstants.FreeTypeField]), ComFunc.NVL(Row[Hr_Job_TranConstants.RequestIdField])))
                                {
                                    if ((rs_introduced?.Length ?? 0) > 0)
                                    {
                                        list_mail = list_mail + (string.IsNullOrEmpty(ComFunc.NVL(list_mail)) ? rs_introduced[0][Hr_EmployeeConstants.RoleId].ToString() : Description_FormCaption.Semicolon + rs_introduced[0][Hr_EmployeeConstants.RoleId].ToString());
                                    }
                                }
                            }
                            // Splitting on the separator and then deduplicating and filtering with
                            // Check.IsValidEmail removes repeats and entries that fail validation
                            // from the concatenated list.
                            var list = list_mail.Split(Description_FormCaption.Semicolon.ToCharArray()).ToList();
                            list_mail = String.Join(Description_FormCaption.Semicolon, list.Distinct().ToArray().Where(d => Check.IsValidEmail(d)));
                        }
                        // This is a separate if rather than else-if, so it is tested even after
                        // the block above. It puts the approver and then the JobCode employee in
                        // To.
                        if (ComFunc.NVL(TemplateId).Equals(NEW_EMPLOYEE_APPROVE))
                        {
                            if ((rs_approve?.Length ?? 0) > 0)
                            {
                                list_mail = string.IsNullOrEmpty(ComFunc.NVL(list_mail)) ? rs_approve[0][Hr_EmployeeConstants.RoleId].ToString() : Description_FormCaption.Semicolon + rs_approve[0][Hr_EmployeeConstants.RoleId].ToString();
                            }
                            if ((rs_introduced?.Length ?? 0) > 0)
                            {
                                list_mail = list_mail + (string.IsNullOrEmpty(ComFunc.NVL(list_mail)) ? rs_introduced[0][Hr_EmployeeConstants.RoleId].ToString() : Description_FormCaption.Semicolon + rs_introduced[0][Hr_EmployeeConstants.RoleId].ToString());
                            }
                            var list = list_mail.Split(Description_FormCaption.Semicolon.ToCharArray()).ToList();
                            list_mail = String.Join(Description_FormCaption.Semicolon, list.Distinct().ToArray().Where(d => Check.IsValidEmail(d)));
                        }
                        else if (ComFunc.NVL(TemplateId).Equals(EDIT_EMPLOYEE_LEAVE))
                        {
                            // For edits, the requester is addressed directly.
                            if ((rs_employee?.Length ?? 0) > 0)
                            {
                                list_mail = string.IsNullOrEmpty(ComFunc.NVL(list_mail)) ? rs_employee[0][Hr_EmployeeConstants.RoleId].ToString() : Description_FormCaption.Semicolon + rs_employee[0][Hr_EmployeeConstants.RoleId].ToString();
                            }
                            // Every loaded employee other than the requester whose id appears in
                            // the row's comma-separated EmployeeIdField is added to Cc.
                            // Array.IndexOf matches whole ids exactly, so ids with surrounding
                            // spaces do not match.
                            foreach (DataRow rs in dt.Rows)
                            {
                                if (rs[Hr_EmployeeConstants.EmployeeId].ToString() != Row[Hr_EmployeeConstants.EmployeeId].ToString())
                                {
                                    string strUserId = Row[Sys_LanguageConstants.EmployeeIdField].ToString();
                                    string[] list1 = strUserId.Split(',');
                                    if (Array.IndexOf(list1, rs[Hr_EmployeeConstants.EmployeeId].ToString()) != -1)
                                    {
                                        list_cc = list_cc + (string.IsNullOrEmpty(ComFunc.NVL(list_cc)) ? rs[Hr_EmployeeConstants.RoleId].ToString() : Description_FormCaption.Semicolon + rs[Hr_EmployeeConstants.RoleId].ToString());
                                    }
                                }
                            }

                            var list = list_mail.Split(Description_FormCaption.Semicolon.ToCharArray()).ToList();
                            list_mail = String.Join(Description_FormCaption.Semicolon, list.Distinct().ToArray().Where(d => Check.IsValidEmail(d)));
                            var listCc = list_cc.Split(Description_FormCaption.Semicolon.ToCharArray()).ToList();
                            list_cc = String.Join(Description_FormCaption.Semicolon, listCc.Distinct().ToArray().Where(d => Check.IsValidEmail(d)));
                        }
                    }
                }

                #endregion

                // Renders the template for the row's company. GetHtml runs first, and the subject
                // and body are then bound from the dataset, title and content the report exposes.
                TempHtml.TemplateHtm mReport = new TempHtml.Rpt_Email_Employee_Leave(GarreriaMain, Row[Sys_CompanyConstants.CompanyIdField].ToString());
                mReport.GetHtml(string.Empty, TemplateId);
                Subject = mReport.bindTitle(mReport.mDataSet, mReport.mtitle);
                BodyHtml = mReport.bindSource(mReport.mDataSet, mReport.mContent);
                var xid = new ShareBusiness.HR.Sys_SendMail(GarreriaMain, list_mail, Subject, BodyHtml);
                xid.list_to = list_mail;

                // Configured Cc addresses depend on free type, request, requester and the leave's
                // from and to dates.
                string listUserCC = JobOfferManagement.Job_Tran_Config.GetListEmailCC(GarreriaMain, Row[Hr_EmployeeLeaveConstants.FreeTypeField].ToString(), Row[Hr_Job_TranConstants.RequestIdField].ToString(), Row[Hr_EmployeeLeaveConstants.FromDateField].ToString(), Row[Hr_EmployeeConstants.EmployeeId].ToString(), Row[Hr_EmployeeLeaveConstants.ToDateField].ToString());

                if (!String.IsNullOrEmpty(listUserCC))
                {
                    list_cc = string.IsNullOrEmpty(list_cc) ? listUserCC : list_cc + Description_FormCaption.Semicolon + listUserCC;

                    // The merged Cc string is split, empty entries and repeats are removed, and it
                    // is rejoined. If list_cc holds a@x and listUserCC holds a@x and b@x, the
                    // result lists a@x once, then b@x. Configured addresses are not checked with
                    // Check.IsValidEmail.
                    list_cc = string.Join(Description_FormCaption.Semicolon, list_cc.Split(Description_FormCaption.Semicolon.ToCharArray()).Where(position => !string.IsNullOrEmpty(position)).Distinct().ToList());
                }

                xid.list_cc = list_cc;

                // Send_Mail reports failure through its return value. That case is logged with
                // recipients and subject, while thrown errors reach the catch below.
                if (!xid.Send_Mail(false))
                {
                    JobOfferManagement.Error_Log.Logging(GarreriaMain, typeof(Hr_Employee_Leave_About_Web).Name, Row[Hr_EmployeeLeaveConstants.FreeTypeField].ToString(), "Desc: SendEmail , List_mail: " + list_mail + " , List_cc: " + list_cc + " , SUBJECT: " + Subject + " ... Send mail failed");
                }

            }
            catch (Exception ex)
            {
                // Exceptions end here rather than reaching the caller. The log entry records the
                // To, Cc and subject that existed at the moment of failure, which may be empty.
                JobOfferManagement.Error_Log.Logging(GarreriaMain, typeof(Hr_Employee_Leave_About_Web).Name, Row[Hr_EmployeeLeaveConstants.FreeTypeField].ToString(), "Desc: SendEmail , List_mail: " + list_mail + " , List_cc: " + list_cc + " , SUBJECT: " + Subject + " ... Message: " + ex.Message);
            }
        }
    }
}

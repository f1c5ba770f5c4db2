/*
 * Works out who should receive the notification email for a job transaction and, for some
 * statuses, builds a signed PDF to attach. The constructor sets the transaction identifiers,
 * either through a caller's delegate or from the row's columns, and then runs LoadConfig at once,
 * so all database work happens during construction. LoadConfig reads the email settings through up
 * to three stored procedures, each tried only if the previous one returned nothing. When sending
 * is enabled, it sets Is_Send_All, calls GetEmailStep to fill the checker, approver and over-step
 * recipients and tables, and merges approval-document addresses into the CC list. When the status
 * belongs to the configured group, it sets Sign_Type_Approved and then calls GetEmailAttachment,
 * which reads that field, so both calls depend on fields being set in this order.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.DisciplinaryTreat;
using GARRERIA.HRMBusiness.Digital;
using GARRERIA.HRMBusiness.Digital.Dg_Print;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net.Mail;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Email
    {
        /// <summary>
        /// GetEmailStep replaces this with a new set on each call, holding the raw step table
        /// "job_tran_step" and its checker ("tb1") and approver ("tb2") subsets.
        /// </summary>
        private DataSet _ds;
        private GARRERIAMain _ftsmain;
        private string _job_tran_id;
        private string _job_tran_status_id;
        private string _employee_id;
        private string _position_id;
        private string _pr_organization_id;
        /// <summary>
        /// Semicolon-separated CC addresses. GetEmailStep overwrites this only when Is_Send_All is
        /// true, and LoadConfig later appends approval-document addresses and removes empty
        /// entries.
        /// </summary>
        private string _EmailCC;
        private string _Email_Checker;
        private string _Email_Approver;
        private string _Email_OverStep;
        private string _Email_Reg;
        /// <summary>
        /// Set from the first row of the config lookup, and false when that value cannot be
        /// converted. When false, LoadConfig computes no recipients and no attachment.
        /// </summary>
        private bool _Is_Send_Email;
        /// <summary>
        /// True when the transaction status is in the config's job_status_listid. It must be set
        /// before GetEmailStep runs, because it decides whether the sign-in emails become the CC
        /// list.
        /// </summary>
        private bool _Is_Send_All;
        /// <summary>
        /// True when the status is in the config's gr_job_tran_status group. It controls whether
        /// GetEmailAttachment is called.
        /// </summary>
        private bool _Is_Attachment;
        
        /// <summary>
        /// Stays null unless Is_Attachment is true and GetEmailAttachment produced a signed PDF.
        /// </summary>
        private Attachment _FileAttachment;
        /// <summary>
        /// Copied into the sign manager's SignType inside GetEmailAttachment, so LoadConfig assigns
        /// it before that call.
        /// </summary>
        private string _Sign_Type_Approved;

        public string job_tran_id { get => _job_tran_id; set => _job_tran_id = value; }
        public string job_tran_status_id { get => _job_tran_status_id; set => _job_tran_status_id = value; }
        public string employee_id { get => _employee_id; set => _employee_id = value; }
        public string position_id { get => _position_id; set => _position_id = value; }
        public string pr_organization_id { get => _pr_organization_id; set => _pr_organization_id = value; }
        public string listEmailCC { get => _EmailCC; set => _EmailCC = value; }
        public string Email_Checker { get => _Email_Checker; set => _Email_Checker = value; }
        public string Email_Approver { get => _Email_Approver; set => _Email_Approver = value; }
        public string Email_OverStep { get => _Email_OverStep; set => _Email_OverStep = value; }
        public string Email_Reg { get => _Email_Reg; set => _Email_Reg = value; }
        public DataSet ds { get => _ds; set => _ds = value; }
        public bool Is_Send_Email { get => _Is_Send_Email; set => _Is_Send_Email = value; }
        public bool Is_Send_All { get => _Is_Send_All; set => _Is_Send_All = value; }
        public bool Is_Attachment { get => _Is_Attachment; set => _Is_Attachment = value; }
        public Attachment FileAttachment { get => _FileAttachment; set => _FileAttachment = value; }
        public string Sign_Type_Approved { get => _Sign_Type_Approved; set => _Sign_Type_Approved = value; }

        /// <summary>
        /// These hold the step rows chosen as the next checkers, approvers and over-step approver.
        /// Each has the step table's schema once GetEmailStep has rows to process.
        /// </summary>
        public DataTable TableChecker { get; set; }
        public DataTable TableApprover { get; set; }
        public DataTable TableOverStep { get; set; }

        /// <summary>
        /// With setVariable given, the delegate alone must set the identifiers that LoadConfig
        /// reads (job_tran_id, employee_id, position_id, pr_organization_id, job_tran_status_id).
        /// Without it, they come from Row's columns.
        /// </summary>
        public Job_Tran_Email(GARRERIAMain GarreriaMain, DataRow Row, DataRow RowTransf, SetVariable setVariable = null)
        {
            _ftsmain = GarreriaMain;
            if(setVariable != null)
            {
                setVariable(this, Row, RowTransf);
            }
            else
            {
                // job_tran_id, pr_organization_id and job_tran_status_id are read without a column
                // check, so Row must contain them. employee_id and ed_position_id are optional and
                // default to empty, which changes which lookup LoadConfig tries first.
                job_tran_id = Row["job_tran_id"].ToString();
                employee_id = string.Empty;
                if (Row.Table.Columns.Contains("employee_id"))
                    employee_id = Row["employee_id"].ToString();
                position_id = string.Empty;
                if (Row.Table.Columns.Contains("ed_position_id"))
                    position_id = Row["ed_position_id"].ToString();
                pr_organization_id = Row["pr_organization_id"].ToString();
                job_tran_status_id = Row["job_tran_status_id"].ToString();
            }
            // Empty tables are created so that callers see non-null tables even when sending is
            // disabled and GetEmailStep never runs. They are created before LoadConfig, which may
            // replace them.
            TableChecker = new DataTable();
            TableApprover = new DataTable();
            TableOverStep = new DataTable();
            LoadConfig(Row, RowTransf);
        }

        /// <summary>
        /// Loads the ordered sign steps for the registrant's email and splits them into checker
        /// steps (tb1: CHECKED) and approver steps (tb2: APPROVED or ACCEPT). It then uses the
        /// row's current step_no to pick the next recipients into the Email_* properties and the
        /// matching tables.
        /// </summary>
        public void GetEmailStep(DataRow Row, DataRow RowTransf)
        {
            DbCommand cm = null;
            ds = new DataSet();
            string strsql = string.Empty;

            string email_reg = string.Empty;
            if (Is_Send_All)
            {
                // Example: checker_ids "5,7", approver_ids "" and sign_ids "7,9" join to
                // "5,7,,7,9". The split gives ["5","7","","7","9"], Distinct gives
                // ["5","7","","9"], and removing empties gives "5,7,9".
                string listSignIds = string.Concat(new string[] { RowTransf["checker_ids"].ToString(), ",", RowTransf["approver_ids"].ToString(), ",", RowTransf["sign_ids"].ToString() });
                listSignIds = string.Join(",", listSignIds.Split(new char[] { ',' }).Distinct().Where(i => string.IsNullOrEmpty(i) == false));
                strsql = "EXEC dbo.uspt_job_get_email_signin @sign_ids";
                cm = _ftsmain.DbMain.GetSqlStringCommand(strsql);
                _ftsmain.DbMain.AddInParameter(cm, "sign_ids", DbType.String, listSignIds);
                var TableSignIn = _ftsmain.DbMain.LoadDataTable(cm, "tb_signin");
                // This overwrites any earlier CC value. A null email_signin joins as an empty
                // segment, which LoadConfig later removes when it splits on ';'.
                listEmailCC = string.Join(";", TableSignIn.AsEnumerable().Select(r => r.Field<string>("email_signin")).Distinct());
            }
            // Row must have an email_reg column. A null or empty value leaves the parameter as an
            // empty string.
            if (!string.IsNullOrEmpty(Row["email_reg"].ToString()))
                email_reg = Row["email_reg"].ToString();
            strsql = "EXEC dbo.uspt_job_get_tran_step @email_reg";
            cm = _ftsmain.DbMain.GetSqlStringCommand(strsql);
            _ftsmain.DbMain.AddInParameter(cm, "email_reg", DbType.String, email_reg);
            var TableSignOrder = _ftsmain.DbMain.LoadDataTable(cm, "job_tran_step");
            // CopyToDataTable throws on an empty sequence, so Clone is used to keep an empty table
            // with the same columns when no row matches.
            var rows = TableSignOrder.AsEnumerable().Where(r => string.Equals(r.Field<string>("job_tran_status_id"), Job_Tran_Status.CHECKED));
            DataTable tb1 = rows.Any() ? rows.CopyToDataTable() : TableSignOrder.Clone();
            rows = TableSignOrder.AsEnumerable().Where(r => string.Equals(r.Field<string>("job_tran_status_id"), Job_Tran_Status.APPROVED)
                                                       || string.Equals(r.Field<string>("job_tran_status_id"), Job_Tran_Status.ACCEPT));
            DataTable tb2 = rows.Any() ? rows.CopyToDataTable() : TableSignOrder.Clone();
            ds.Tables.Add(TableSignOrder);
            tb1.TableName = "tb1";
            ds.Tables.Add(tb1);
            tb2.TableName = "tb2";
            ds.Tables.Add(tb2);
            if (ds.Tables.Contains("job_tran_step"))
            {
                if (ds.Tables["job_tran_step"].Rows.Count > 0)
                {
                    TableChecker = TableSignOrder.Clone();
                    TableApprover = TableSignOrder.Clone();
                    TableOverStep = TableSignOrder.Clone();
                    List<string> Email_Check = new List<string>();
                    List<string> Email_App = new List<string>();
                    List<string> Email_OverS = new List<string>();
                    DataTable row1 = new DataTable();
                    DataTable row2 = new DataTable();
                    // nStep is the step already reached, and an empty value counts as 0. Example:
                    // checker steps 1 and 2 give maxStep 2. With nStep 0, the step-1 checkers are
                    // picked. With nStep 2, every approver step after 2 is picked.
                    int nStep = string.IsNullOrEmpty(Row["step_no"].ToString()) ? 0 : Convert.ToInt32(Row["step_no"]);
                    // step_no and is_team_sign are read with Field<int> and Field<bool>, so these
                    // columns must be non-null and of those types.
                    int maxStep = tb1.Rows.Count > 0 ? tb1.AsEnumerable().Select(r => r.Field<int>("step_no")).Max() : 0;
                    // A negative nStep, or one above maxStep, matches neither branch and leaves
                    // the checker and approver lists empty.
                    if (nStep < maxStep && nStep >= 0)
                    {
                        if (tb1.Rows.Count > 0)
                        {
                            // Checker
                            var rows3 = tb1.AsEnumerable().Where(r => r.Field<int>("step_no") == nStep + 1 && r.Field<bool>("is_team_sign"));
                            row1 = rows3.Any() ? rows3.CopyToDataTable() : tb1.Clone();
                            if (row1.Rows.Count > 0)
                            {
                                foreach (DataRow r in row1.Rows)
                                {
                                    Email_Check.Add(r["pr_employee_email"].ToString());
                                    TableChecker.ImportRow(r);
                                }
                            }
                            else
                            {
                                var rows4 = tb1.AsEnumerable().Where(r => r.Field<int>("step_no") == nStep + 1);
                                row1 = rows4.Any() ? rows4.CopyToDataTable() : tb1.Clone();
                                if (row1.Rows.Count > 0)
                                {
                                    foreach (DataRow r in row1.Rows)
                                    {
                                        Email_Check.Add(r["pr_employee_email"].ToString());
                                        TableChecker.ImportRow(r);
                                    }
                                }
                            }
                        }
                        else if (tb2.Rows.Count > 0)
                        {
                            // Approver
                            var rows4 = tb2.AsEnumerable().Where(r => r.Field<int>("step_no") == nStep + 1 && r.Field<bool>("is_team_sign"));
                            row2 = rows4.Any() ? rows4.CopyToDataTable() : tb2.Clone();

                            if (row2.Rows.Count > 0)
                            {
                                Email_App.Add(row2.Rows[0]["pr_employee_email"].ToString());
                                TableApprover.ImportRow(row2.Rows[0]);
                            }
                            else
                            {
                                var rows5 = tb2.AsEnumerable().Where(r => r.Field<int>("step_no") == nStep + 1);
                                row2 = rows5.Any() ? rows5.CopyToDataTable() : tb2.Clone();
                                if (row2.Rows.Count > 0)
                                {
                                    foreach (DataRow r in row2.Rows)
                                    {
                                        Email_Check.Add(r["pr_employee_email"].ToString());
                                        TableChecker.ImportRow(r);
                                    }
                                }
                            }
                        }
                    }
                    else if (nStep == maxStep)
                    {
                        if (tb2.Rows.Count > 0)
                        {
                            // Example: nStep 2 with approver steps 3 and 4 (neither a team sign)
                            // falls through to the unfiltered query below and takes both.
                            var rows4 = tb2.AsEnumerable().Where(r => r.Field<int>("step_no") > nStep && r.Field<bool>("is_team_sign"));
                            row2 = rows4.Any() ? rows4.CopyToDataTable() : tb2.Clone();
                            if (row2.Rows.Count > 0)
                            {
                                foreach (DataRow r in row2.Rows)
                                {
                                    Email_App.Add(r["pr_employee_email"].ToString());
                                    TableApprover.ImportRow(r);
                                }
                            }
                            else
                            {
                                var rows5 = tb2.AsEnumerable().Where(r => r.Field<int>("step_no") > nStep);
                                row2 = rows5.Any() ? rows5.CopyToDataTable() : tb2.Clone();
                                if (row2.Rows.Count > 0)
                                {
                                    foreach (DataRow r in row2.Rows)
                                    {
                                        Email_App.Add(r["pr_employee_email"].ToString());
                                        TableApprover.ImportRow(r);
                                    }
                                }
                            }
                        }
                    }

                    // This picks the over-step recipient: the lowest-step approver is added only
                    // when its position_id equals the registrant's position. position_reg_id is
                    // used when Row has it, and ed_position_id otherwise.
                    if (tb2.Columns.Contains("ed_position_id"))
                    {
                        if (tb2.Columns.Contains("is_team_sign"))
                        {
                            // An empty filter with sort "step_no" returns all tb2 rows in
                            // ascending step order, so dr2[0] is the first approver step.
                            var dr2 = tb2.Select(string.Empty, "step_no");
                            if (dr2.Length != 0)
                            {
                                if (Row.Table.Columns.Contains("position_reg_id"))
                                {
                                    if (Row["position_reg_id"].ToString().Equals(dr2[0]["position_id"].ToString()))
                                    {
                                        Email_OverS.Add(dr2[0]["pr_employee_email"].ToString());
                                        TableOverStep.ImportRow(dr2[0]);
                                    }
                                }
                                else if (Row.Table.Columns.Contains("ed_position_id"))
                                {
                                    if (Row["ed_position_id"].ToString().Equals(dr2[0]["position_id"].ToString()))
                                    {
                                        Email_OverS.Add(dr2[0]["pr_employee_email"].ToString());
                                        TableOverStep.ImportRow(dr2[0]);
                                    }
                                }
                            }
                        }
                    }

                    // List email checker
                    Email_Checker = Email_Check.Count > 0 ? string.Join(";", Email_Check.Distinct()) : string.Empty;
                    // List email approver
                    Email_Approver = Email_App.Count > 0 ? string.Join(";", Email_App.Distinct()) : string.Empty;
                    // List email over step
                    Email_OverStep = Email_OverS.Count > 0 ? string.Join(";", Email_OverS.Distinct()) : string.Empty;
                    // Row 0 exists here because the enclosing check requires at least one step
                    // row.
                    Email_Reg = TableSignOrder.Rows[0]["email_signin"].ToString();
                }
            }
        }

        /// <summary>
        /// Returns true only when job_tran_status_id exactly equals one of the comma-separated
        /// items. Example: "CK,AP," with status "AP" gives true. Items are not trimmed, so " AP"
        /// would not match. listStatus must not be null, because Trim is called on it.
        /// </summary>
        public bool IsExistStatus(string listStatus)
        {
            if (!string.IsNullOrEmpty(listStatus.Trim()))
            {
                var listStr = listStatus.Split(new char[] { ',' }).Where(i => string.IsNullOrEmpty(i) == false);
                if (Array.IndexOf(listStr.ToArray(), job_tran_status_id) != -1)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Tries the employee lookup first, then the position lookup, then the organization
        /// default, moving on whenever the previous result is null or empty. Only the first row of
        /// whichever table is found supplies the settings.
        /// </summary>
        public void LoadConfig(DataRow Row, DataRow RowTransf)
        {
            string strsql = string.Empty;
            DbCommand cm = null;
            DataTable tb = null;
            if (!string.IsNullOrEmpty(employee_id))
            {
                strsql = string.Concat("EXEC dbo.uspt_tm_get_email_employee ", _ftsmain.BuildParameterName("job_tran_id"), ", ", _ftsmain.BuildParameterName("employee_ids"), " ");
                cm = _ftsmain.DbMain.GetSqlStringCommand(strsql);
                _ftsmain.DbMain.AddInParameter(cm, "job_tran_id", DbType.String, job_tran_id);
                // The employee id is passed wrapped in commas, for example ",123,".
                _ftsmain.DbMain.AddInParameter(cm, "employee_ids", DbType.String, string.Concat(",", employee_id, ","));
                tb = _ftsmain.DbMain.LoadDataTable(cm, "tb");
            }
            // tb is still null here when employee_id was empty, since the first query was skipped.
            if (tb == null || tb.Rows.Count == 0)
            {
                if (!string.IsNullOrEmpty(position_id))
                {
                    strsql = string.Concat("EXEC dbo.uspt_tm_get_email_employee_position ", _ftsmain.BuildParameterName("job_tran_id"), ", ",
                        _ftsmain.BuildParameterName("pr_organization_id"), ", ", _ftsmain.BuildParameterName("ed_position_id"), " ");
                    cm = _ftsmain.DbMain.GetSqlStringCommand(strsql);
                    _ftsmain.DbMain.AddInParameter(cm, "job_tran_id", DbType.String, job_tran_id);
                    _ftsmain.DbMain.AddInParameter(cm, "pr_organization_id", DbType.String, pr_organization_id);
                    _ftsmain.DbMain.AddInParameter(cm, "ed_position_id", DbType.String, position_id);
                    tb = _ftsmain.DbMain.LoadDataTable(cm, "tb");
                }
                // The organization default runs when the position lookup returned no rows or was
                // skipped because position_id was empty.
                if (tb == null || tb.Rows.Count == 0)
                {
                    strsql = string.Concat("EXEC dbo.uspt_tm_get_email_checker_approver_position_default ", _ftsmain.BuildParameterName("job_tran_id"), ", ",
                        _ftsmain.BuildParameterName("pr_organization_id"), " ");
                    cm = _ftsmain.DbMain.GetSqlStringCommand(strsql);
                    _ftsmain.DbMain.AddInParameter(cm, "job_tran_id", DbType.String, job_tran_id);
                    _ftsmain.DbMain.AddInParameter(cm, "pr_organization_id", DbType.String, pr_organization_id);
                    tb = _ftsmain.DbMain.LoadDataTable(cm, "tb");
                }
            }
            if (tb != null)
            {
                if (tb.Rows.Count > 0)
                {
                    // A DBNull or unconvertible is_send_email value throws inside
                    // Convert.ToBoolean. It is caught here and treated as false.
                    try
                    {
                        Is_Send_Email = Convert.ToBoolean(tb.Rows[0]["is_send_email"]);
                    }
                    catch (Exception)
                    {
                        Is_Send_Email = false;
                    }
                    if (Is_Send_Email)
                    {
                        Is_Send_All = IsExistStatus(tb.Rows[0]["job_status_listid"].ToString());

                        // GetEmailStep needs Is_Send_All, which was set just above.
                        GetEmailStep(Row, RowTransf);

                        string Email_appr_doc = string.Empty;
                        List<string> listApproveDoc = tb.Rows[0]["appr_doc_emails"].ToString()
                                                        .Replace(";", string.Empty)
                                                        .Replace("\r", string.Empty)
                                                        .Replace("\n", string.Empty)
                                                            .Split(new char[] { ',' }
                                                            ).Where(i => string.IsNullOrEmpty(i) == false).Distinct().ToList();
                        Email_appr_doc = string.Join(";", listApproveDoc);

                        // When a status group is configured, it alone decides whether the
                        // approval-document addresses join the CC list. Otherwise they join for
                        // CHECK, APPROVED, CANCEL and REJECT.
                        if (!string.IsNullOrEmpty(tb.Rows[0]["gr_job_tran_status"].ToString().Trim()))
                        {
                            // nếu job tran status thuộc nhóm status đặc biệt 
                            if (IsExistStatus(tb.Rows[0]["gr_job_tran_status"].ToString()))
                            {
                                // string.Concat treats a null listEmailCC as empty, which can
                                // leave a leading ';'. The cleanup below removes it.
                                listEmailCC = string.Concat(listEmailCC, ";", Email_appr_doc);
                            }
                        }
                        else
                        {
                            if (String.Equals(job_tran_status_id, Job_Tran_Status.CHECK))
                            {
                                listEmailCC = string.Concat(listEmailCC, ";", Email_appr_doc);
                            }
                            else if (String.Equals(job_tran_status_id, Job_Tran_Status.APPROVED)
                                 || String.Equals(job_tran_status_id, Job_Tran_Status.CANCEL)
                                 || String.Equals(job_tran_status_id, Job_Tran_Status.REJECT))
                            {
                                listEmailCC = string.Concat(listEmailCC, ";", Email_appr_doc);
                            }
                        }

                        // listEmailCC can only be null here when no concatenation ran and
                        // GetEmailStep did not set it.
                        if (listEmailCC == null)
                        {
                            listEmailCC = string.Empty;
                        }
                        string[] listmailCC = listEmailCC.Split(new char[] { ';' }).Where(i => string.IsNullOrEmpty(i) == false).ToArray();
                        listEmailCC = string.Join(";",listmailCC );
                        // attachment
                        Is_Attachment = IsExistStatus(tb.Rows[0]["gr_job_tran_status"].ToString());
                        if (Is_Attachment)
                        {
                            Sign_Type_Approved = tb.Rows[0]["job_email_type_result"].ToString(); // 0 là list email, 1 là ds kí tên (vẽ chữ ký)
                            // Sign_Type_Approved is assigned first because GetEmailAttachment
                            // copies it into the sign manager.
                            FileAttachment = GetEmailAttachment(_ftsmain, Row, RowTransf);
                        }
                        else
                            Sign_Type_Approved = string.Empty;

                    }
                }
            }
        }

        /// <summary>
        /// Chooses a report class from the trimmed, upper-cased code in Row's job_tran_id column,
        /// exports it to a temporary PDF, and wraps the signed bytes returned by SignSetting in an
        /// Attachment. It returns null for an unknown code or when signing throws.
        /// </summary>
        public Attachment GetEmailAttachment(GARRERIAMain ftsmain, DataRow Row, DataRow RowTransf)
        {
            Attachment att = null;
            string Job_type_id = string.Empty;
            if (Row.Table.Columns.Contains("job_tran_id"))
            {
                Job_type_id = Row["job_tran_id"].ToString();
            }
            // Besides the report name, this also returns tableAction, which SignSetting uses, and
            // emp_id, which becomes the attachment's file name.
            string reportName = GARRERIA.Base.Utilities.Functions.GetFilePrint(ftsmain, Job_type_id, out string tableAction, out string emp_id);
            DevExpress.XtraReports.UI.XtraReport oRpt = ftsmain.ReportTemplate;

            GARRERIA.Base.Web.SignSetting signSetting = new GARRERIA.Base.Web.SignSetting(ftsmain, Job_type_id, tableAction);

            // Matching ignores case and surrounding spaces, so " r77 " selects the R77 report.
            // Each branch reads Row["id"], except DI, which reads emp_involved_ids. C-I and DI
            // also require an employee_id column.
            switch (Job_type_id.Trim().ToUpper())
            {
                case "R77":
                    oRpt = new Rpt_Hr_Employee_Leave_About_Print(ftsmain, "hr_employee_leave_about_print", reportName, id: Row["id"].ToString());
                    break;
                case "I30":
                    oRpt = new Rpt_Dg_Plan_Source(ftsmain, reportName, id: Row["id"].ToString());
                    break;
                case "I32":
                    oRpt = new Rpt_Dg_Export_Items(ftsmain, reportName, id: Row["id"].ToString());
                    break;
                case "I42":
                    oRpt = new Rpt_Dg_Export_Items(ftsmain, reportName, id: Row["id"].ToString());
                    break;
                case "IE":
                    oRpt = new Rpt_Dg_Plan_Im_Ex(ftsmain, reportName, id: Row["id"].ToString());
                    break;
                case "II":
                    oRpt = new Rpt_Dg_Plan_Import(ftsmain, reportName, id: Row["id"].ToString());
                    break;
                case "RE":
                    oRpt = new Rpt_Dg_Plan_Import(ftsmain, reportName, id: Row["id"].ToString());
                    break;
                case "E9":
                    oRpt = new Rpt_Dg_Plan_Import(ftsmain, reportName, id: Row["id"].ToString());
                    break;
                case "CE":
                    oRpt = new Rpt_Dg_Plan_Import(ftsmain, reportName, id: Row["id"].ToString());
                    break;
                case "C-I":
                    oRpt = new Rpt_Meeting_Invitation(ftsmain, reportName, id: Row["id"].ToString(), employee_id: Row["employee_id"].ToString());
                    break;
                case "DI":
                    oRpt = new Rpt_Disciplinary_Action(ftsmain, reportName, id: Row["emp_involved_ids"].ToString(), employee_id: Row["employee_id"].ToString());
                    break;
                case "G3":
                    oRpt = new Rpt_Dg_Shift_Handover(ftsmain, reportName, id: Row["id"].ToString());
                    break;
                case "H3":
                    oRpt = new Rpt_Dg_Shift_H101(ftsmain, reportName, id: Row["id"].ToString());
                    break;
                // A code without a report here produces no attachment, and null is returned.
                default:
                    oRpt = null;
                    break;
            }

            if (oRpt != null)
            {
                string temppath = GARRERIA.Base.Utilities.Functions.GetTempFilePathWithExtension(".pdf");
                string fileName = emp_id;
                // The attachment name is emp_id plus ".pdf", for example "E01.pdf". When emp_id is
                // empty, a new GUID is used instead. The temporary export path is separate from
                // this name.
                fileName = (string.IsNullOrEmpty(fileName) ? Guid.NewGuid().ToString() : fileName);
                fileName = string.Concat(fileName, ".pdf");

                // The export runs outside the try block, so an error here propagates through
                // LoadConfig to the constructor.
                oRpt.ExportToPdf(temppath, null);
                try
                {
                    signSetting.Manager.SignType = Sign_Type_Approved;
                    // The MemoryStream wraps the bytes returned by AddEmployeeSign and is passed
                    // to the Attachment. If signing throws, the exception is swallowed and att
                    // stays null.
                    att = new Attachment(new MemoryStream(signSetting.AddEmployeeSign(ftsmain, oRpt, temppath)), fileName, "application/pdf");
                }
                catch (Exception)
                {

                }
            }
            return att;
        }

        /// <summary>
        /// Lets a caller fill the identifiers itself instead of the default column reads. It
        /// receives the instance while it is still being constructed, before LoadConfig runs.
        /// </summary>
        public delegate void SetVariable(Job_Tran_Email that, DataRow Row, DataRow RowTransf);
    }
}

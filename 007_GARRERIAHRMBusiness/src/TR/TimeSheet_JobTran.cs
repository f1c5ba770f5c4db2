/*
 * Reads and writes timesheet job-transaction rows in the TIME_SHEET_JOB_TRANS table, and sends the
 * notification mail for a transaction. The DataSet, DataTable and TableName come from ObjectBase.
 * The constructors may load data and then always register field metadata; AddNew fills a new row
 * from the current user and from the manager chain that Job_Tran_Config_Employee_Step returns. The
 * loaders build their SQL text from the instance fields mStartDate, mEndDate, Pr_Key and
 * isManager, so those fields must be set before a loader is called. Each loader fills the table
 * named TableName and points DataTable at it. The static SendMail resolves a recipient, renders
 * the template, merges the CC list, sends, and logs any failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;



namespace GARRERIA.HRMBusiness.TR
{
    public partial class TimeSheet_JobTran : ObjectBase
    {
        /// <summary>
        /// When Pr_Key is empty, this picks which SQL text LoadDataByStep appends: the manager
        /// branch with status and employee markers, or the shorter date-only branch.
        /// </summary>
        public bool isManager = false;
        /// <summary>
        /// Backs Job_Tran_Status_ID. While this is null, the getter returns Status_TS.Draft and the
        /// setter does nothing.
        /// </summary>
        private DataRow _Row;
        // === data for record ==//

        public DateTime mStartDate = DateTime.Now;
        public DateTime mEndDate = DateTime.Now;
        public string mEmployee_ID = string.Empty;
        public string mJob_Tran_Id = string.Empty;
        /// <summary>
        /// An empty string means no specific record. Any other value must parse as a Guid, because
        /// it is passed to new Guid(Pr_Key), which throws on malformed text. A null value is not
        /// equal to string.Empty, so it also reaches new Guid and throws.
        /// </summary>
        public string Pr_Key = string.Empty;

        /// <summary>
        /// With isempty false, LoadData runs before LoadFields. FieldCollection is built in both
        /// cases, so an empty object still has its field metadata.
        /// </summary>
        public TimeSheet_JobTran(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Constant.TIME_SHEET_JOB_TRANS)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Runs the same load-then-fields sequence as the two-argument constructor.
        /// </summary>
        public TimeSheet_JobTran(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhmuc)
            : base(garreriaMain, Constant.TIME_SHEET_JOB_TRANS)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        #region Base Methods

        /// <summary>
        /// Replaces FieldCollection with a fresh list on each call, so repeated calls do not add
        /// duplicates. The 16 entries are all requested from FieldManager with the same false flag.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<Base.Systems.FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_ID", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MM_Subject_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mail_Subject", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_Status_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_Type", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Manager_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Process_Flow_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Stage_Process_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Stage_Order", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Email_To", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Checker", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approver", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ReportTo", DbType.String, false));

            // A comma-separated list with no spaces. It also names columns that FieldCollection
            // does not register, such as Status and TimeSheet_Date, so a name added here must
            // follow the same format.
            this.ExcludedFieldList = "Department_ID,Job_Tran_ID,Mail_Subject,Employee_ID,Manager_ID,MM_Subject_ID,Remark,Status,Work_Location_ID,Employee_Name,Position_ID,Project_ID,User_Create_ID,User_Create_Date,User_Modified_ID,User_Modified_Date,Account_ID,Process_Flow_ID,Stage_Process_ID,Stage_Order,Job_Tran_Type,Job_Tran_Status_ID,Email_To,Checker,Approver,TimeSheet_Date,ReportTo";
        }
        /// <summary>
        /// Adds the localized EMPLOYEE table to this DataSet under the relation name
        /// FK_TIME_SHEET_JOB_TRANS_EMPLOYEE. It does this only when NoDanhmuc is false and the
        /// table is not already present, so repeated calls do not reload it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(Constant.EMPLOYEE) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constant.EMPLOYEE, "FK_TIME_SHEET_JOB_TRANS_EMPLOYEE", "Trans");
                }
            }

        }
        public override void LoadEmptyData()
        {
            // The condition 1=0 returns no rows, so the fill gives the table its column schema
            // with zero rows. The Status test has no effect on the result.
            string sql = "SELECT * FROM [" + Constant.TIME_SHEET_JOB_TRANS + "] WHERE Status = '" + Job_Tran_Status.CANCEL + "' AND 1=0";

            DbCommand Command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clears rows from an earlier load so that they do not remain in the table this fill
            // targets.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(Command, this.DataSet, this.TableName);
            // Re-reads the table from the DataSet, because the fill may create it under TableName.
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Runs after the fill so that the employee lookup table sits beside the empty
            // transaction table.
            this.LoadOtherDm();
        }
        /// <summary>
        /// The base call creates the row, then defaults are applied: the current user as
        /// Employee_ID, the subject constant, and DRAFT status. The manager chain is then copied
        /// from the first row of each optional table that GetManager returns. Fields are left as
        /// the base set them when a table is missing or empty.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow Row = base.AddNew();

            Row["Employee_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            Row["MM_Subject_ID"] = Constant.TIME_SHEET_JOB_TRANS;
            Row["Job_Tran_Status_ID"] = Job_Tran_Status.DRAFT;

            // Uses the Employee_ID just written, so the chain looked up is the current user's.
            DataSet Manager_Step = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Constant.TIME_SHEET_JOB_TRANS, Row["Employee_ID"].ToString());
            if (Manager_Step.Tables.IndexOf("Head_Department") >= 0)
            {
                if (Manager_Step.Tables["Head_Department"].Rows.Count > 0)
                {
                    Row["Manager_ID"] = Manager_Step.Tables["Head_Department"].Rows[0]["Manager_ID"];
                    // Stage_Process_ID is set to 1 only when a Head_Department row exists,
                    // together with Manager_ID, Process_Flow_ID and Department_ID.
                    Row["Stage_Process_ID"] = 1;
                    Row["Process_Flow_ID"] = Manager_Step.Tables["Head_Department"].Rows[0]["Process_Flow_ID"];
                    Row["Department_ID"] = Manager_Step.Tables["Head_Department"].Rows[0]["Department_ID"];
                }
            }
            if (Manager_Step.Tables.IndexOf("Checker") > 0)
            {
                if (Manager_Step.Tables["Checker"].Rows.Count>0)
                {
                    // Checker is taken from the Approver column of the Checker table, and Approver
                    // from the same column of the Approver table.
                    Row["Checker"] = Manager_Step.Tables["Checker"].Rows[0]["Approver"];
                }
            }
            if (Manager_Step.Tables.IndexOf("Approver") > 0)
            {
                if (Manager_Step.Tables["Approver"].Rows.Count > 0)
                {
                    Row["Approver"] = Manager_Step.Tables["Approver"].Rows[0]["Approver"];
                }
            }
            
            return Row;
        }
        /// <summary>
        /// With Pr_Key empty, the text is the table constant joined with literal markers, the
        /// current employee id and the two formatted dates, and no parameters are bound. With
        /// Pr_Key set, the text is the constant plus a Manager_ID filter on the current user, and
        /// Pr_Key is bound as a Guid.
        /// </summary>
        public void LoadData_By_PM_Project()
        {
            string sql = Constant.TIME_SHEET_JOB_TRANS;
            if (Pr_Key == string.Empty)
            {
                string[] Parameter = {sql, 
                                   "Manager_ID",
                                       GARRERIAMain.UserInfo.EmployeeId,
                                   "@StartDate",
                                       GARRERIA.Base.Utilities.Functions.ParseDate(mStartDate),
                                   "EndDate",
                                       GARRERIA.Base.Utilities.Functions.ParseDate(mEndDate),
                                   "ParameterTime"
                                       };
                sql = string.Concat(Parameter);
            }
            else
            {
                sql = sql + " WHERE Manager_ID = '" + GARRERIAMain.UserInfo.EmployeeId + "'";
            }

            DbCommand Command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Binds the parameter only in the Pr_Key branch. new Guid throws FormatException here
            // for text that is not a Guid.
            if (Pr_Key != string.Empty)
            {
                this.GARRERIAMain.DbMain.AddInParameter(Command, "Pr_Key", DbType.Guid, new Guid(Pr_Key));
            }
            this.GARRERIAMain.DbMain.LoadDataSet(Command, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Joins the table constant, the two formatted dates and literal markers into one string.
        /// It binds no parameters and does not filter by the current user.
        /// </summary>
        public void LoadData_By_Account()
        {
            string[] Parameter = {Constant.TIME_SHEET_JOB_TRANS,
                                   GARRERIA.Base.Utilities.Functions.ParseDate(mStartDate),
                                   "EndDate",
                                   GARRERIA.Base.Utilities.Functions.ParseDate(mEndDate),
                                   "ParameterTime"
                                       };
            string sql = string.Concat(Parameter);

            DbCommand Command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(Command, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Clears DataTable first, so DataTable must already exist, for example after
        /// LoadEmptyData. A null DataTable throws here.
        /// </summary>
        public void LoadDataByStep()
        {
            this.DataTable.Clear();

            // The base text is the view constant, the CANCEL status, markers, and the result of
            // QueryPrKey, which adds a column only when Pr_Key is set.
            string[] Parameter = {Constant.VIEW_JOB_TESTING,
                                   Job_Tran_Status.CANCEL,
                                   "QueryPrKey",
                                   QueryPrKey(),
                                   "ParameterPrkey"
                                       };
            string sql = string.Concat(Parameter);
            // When Pr_Key is set, no date, status or manager pieces are appended, and the base
            // text is used as it stands.
            if (Pr_Key == string.Empty)
            {
                if (isManager)
                {

                    // Appends the date range, the DRAFT, WITHDRAW and REJECT status values, the
                    // current employee id, and three BuildParameterName("Employee_ID") names that
                    // refer to the Employee_ID parameter bound below.
                    string[] Parameters = {sql,
                                   "StartDate",
                                       GARRERIA.Base.Utilities.Functions.ParseDate(mStartDate),
                                   "EndDate",
                                       GARRERIA.Base.Utilities.Functions.ParseDate(mEndDate),
                                   "Draft",
                                   Job_Tran_Status.DRAFT,
                                   "Withdraw",
                                   Job_Tran_Status.WITHDRAW,
                                   "Withdraw",
                                   Job_Tran_Status.REJECT,
                                   "ParameterManager",
                                       GARRERIAMain.UserInfo.EmployeeId,
                                   "EmailFrom",
                                       GARRERIAMain.BuildParameterName("Employee_ID"),
                                   "EmailTo",
                                       GARRERIAMain.BuildParameterName("Employee_ID"),
                                   "EmailCC",
                                       GARRERIAMain.BuildParameterName("Employee_ID"),
                                   "@Manager_ID"
                                       };
                    sql = string.Concat(Parameters);
                }
                else
                {
                    string[] Parameters = {sql,
                                   "StartDate",
                                       GARRERIA.Base.Utilities.Functions.ParseDate(mStartDate),
                                   "EndDate",
                                       GARRERIA.Base.Utilities.Functions.ParseDate(mEndDate),
                                   "HumanTalentTest_ViewByBGD"
                                       };
                    sql = string.Concat(Parameters);
                }
            }

            DbCommand Command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Pr_Key is bound as a Guid parameter in every case. An empty string is bound as
            // DBNull.
            this.GARRERIAMain.DbMain.AddInParameter(Command, "Pr_Key", DbType.Guid, Pr_Key == string.Empty ? (object)DBNull.Value : new Guid(Pr_Key));
            // Bound on every path as the current user's employee id, whether or not the chosen
            // text refers to it.
            this.GARRERIAMain.DbMain.AddInParameter(Command, "Employee_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);

            this.GARRERIAMain.DbMain.LoadDataSet(Command, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

        }
        /// <summary>
        /// Returns a select-list fragment that starts with a comma, so it can follow existing
        /// columns. The fragment is a correlated subquery that takes Pr_Key from POSITION where
        /// POSITION_ID matches the JOB_TRANS row. It returns an empty string when Pr_Key is empty.
        /// </summary>
        public string QueryPrKey()
        {
            if (Pr_Key != string.Empty)
            {
                return " ,(Select Pr_Key FROM " + Constant.POSITION + " WHERE " + Constant.POSITION + "." + Constant.POSITION_ID + "=" + Constant.JOB_TRANS + "." + Constant.POSITION_ID + ") AS Pr_Key";
            }
            return "";
        }


        #endregion

        #region Send Email Step

        /// <summary>
        /// Builds the email template from this row's key value and delegates to
        /// Job_Tran_Config_Employee_Step.SendEmailStep, passing null for both lookup tables.
        /// </summary>
        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId, bool isDayone)
        {
            Rpt_Email_TS_JobTran TEMPLSTS = new Rpt_Email_TS_JobTran(this.GARRERIAMain, Row[this.KeyFieldName]);
            Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowJob, Row, TEMPLSTS, TemplateId, null, null, isDayone);
        }
        #endregion
        #region Setup Send Mail Step

        /// <summary>
        /// Returns silently when Job_Tran_Config.IsSendEmail is false. Every exception inside the
        /// try is caught and logged, so a caller never sees a mail failure.
        /// </summary>
        public static void SendMail(GARRERIAMain GarreriaMain, DataRow RowJob, DataRow Row, string TemplateId, string list_employee_approved, DataTable Dm_Checker = null, DataTable Dm_Approve = null)
        {
            #region Step 0 - Khởi tạo biến ban đầu

            string emailto = String.Empty;
            string emailcc = String.Empty;
            string Title = String.Empty;
            string content = string.Empty;

            try
            {
                // The send check is keyed by the employee and subject on RowJob and by the
                // department on Row.
                if (!GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.IsSendEmail(GarreriaMain, Convert.ToString(RowJob[Constant.EMPLOYEE_ID]), Convert.ToString(RowJob[Constant.MM_SUBJECT_ID]), Convert.ToString(Row[Constant.DEPARTMENT_ID])))
                {
                    return;
                }

                #region Step 1 - Lấy thông tin user gửi trình và quản lý

                // The submit and approve templates run the same lookup: Approver_ID from RowJob,
                // then a scalar query for FIRST_NAME + ' ' + LAST_NAME. No matching employee
                // leaves emailto empty. Any other TemplateId also leaves emailto empty.
                if (TemplateId == "TS_Mail_JD_JobTran_Submit")
                {
                    string Employee_ID = string.Empty;
                    if (RowJob["Approver_ID"].ToString().Trim() != string.Empty)
                    {
                        Employee_ID = RowJob["Approver_ID"].ToString();
                    }
                    else if (RowJob != null)
                    {
                        if (RowJob["Approver_ID"].ToString() != string.Empty)
                        {
                            Employee_ID = RowJob["Approver_ID"].ToString();
                        }
                    }
                    string _sql_ = "SELECT (FIRST_NAME + ' ' + LAST_NAME) as EmpName FROM [EMPLOYEE] WHERE EMPLOYEE_ID = @EMPLOYEE_ID";
                    DbCommand _Command_ = GarreriaMain.DbMain.GetSqlStringCommand(_sql_);
                    GarreriaMain.DbMain.AddInParameter(_Command_, "EMPLOYEE_ID", DbType.String, Employee_ID);
                    var QueryManagerName = GarreriaMain.DbMain.ExecuteScalar(_Command_);
                    emailto = QueryManagerName == null ? string.Empty : Convert.ToString(QueryManagerName);
                }
                if (TemplateId == "TS_Mail_JD_JobTran_Approve")
                {
                    string Employee_ID = string.Empty;
                    if (RowJob["Approver_ID"].ToString().Trim() != string.Empty)
                    {
                        Employee_ID = RowJob["Approver_ID"].ToString();
                    }
                    else if (RowJob != null)
                    {
                        if (RowJob["Approver_ID"].ToString() != string.Empty)
                        {
                            Employee_ID = RowJob["Approver_ID"].ToString();
                        }
                    }
                    string _sql_ = "SELECT (FIRST_NAME + ' ' + LAST_NAME) as EmpName FROM [EMPLOYEE] WHERE EMPLOYEE_ID = @EMPLOYEE_ID";
                    DbCommand _Command_ = GarreriaMain.DbMain.GetSqlStringCommand(_sql_);
                    GarreriaMain.DbMain.AddInParameter(_Command_, "EMPLOYEE_ID", DbType.String, Employee_ID);
                    var QueryManagerName = GarreriaMain.DbMain.ExecuteScalar(_Command_);
                    emailto = QueryManagerName == null ? string.Empty : Convert.ToString(QueryManagerName);
                }
                #endregion

                #region Step 2 - Lấy thông tin email Manager hoặc list emila gửi đến
                // The template is keyed by Row's KEY_FIELD value. bindTitle and bindSource read
                // mDataSet, mtitle and mContent from the template object after GetHtml has run for
                // TemplateId.
                Rpt_Email_TS_JobTran html_template = new Rpt_Email_TS_JobTran(GarreriaMain, Row[Constant.KEY_FIELD].ToString());
                html_template.GetHtml(String.Empty, TemplateId);
                Title = html_template.bindTitle(html_template.mDataSet, html_template.mtitle);
                content = html_template.bindSource(html_template.mDataSet, html_template.mContent);

                //Send mail Manager
                Sys_SendMail clsMail = new Sys_SendMail(GarreriaMain, emailto, Title, content);
                clsMail.list_to = emailto;
                // Gets the configured CC list for the row's subject, department and status, with
                // the last two arguments passed as empty strings.
                string _emailcc = Job_Tran_Config.GetListEmailCC(GarreriaMain, Row[Constant.MM_SUBJECT_ID].ToString(), Row[Constant.DEPARTMENT_ID].ToString(), Row[Constant.JOB_TRANS_STATUS_ID].ToString(), "", "");
                if (!string.IsNullOrEmpty(_emailcc))
                {
                    // emailcc is still empty at this point, so it simply takes _emailcc before
                    // deduplication.
                    emailcc = string.IsNullOrEmpty(emailcc) ? _emailcc : emailcc + ";" + _emailcc;

                    //Remove duplicate and empty list
                    string separator = ";", allItems = emailcc;
                    // Splits on ';', drops empty entries and keeps the first copy of each repeat.
                    // For example, "A;B;;A" becomes "A;B". The comparison is case-sensitive and
                    // does not trim, so "A" and " A" both survive.
                    emailcc = String.Join(separator, allItems.Split(separator.ToCharArray()).Where(c => !String.IsNullOrEmpty(c)).Distinct().ToList());
                }
                clsMail.list_cc = emailcc;
                // A false result is logged with the recipients and the subject. The log's Content
                // part is left empty.
                if (!clsMail.Send_Mail())
                {
                    Error_Log.Logging(GarreriaMain, "Mail_JD_Job_Tran_General", Row[Constant.MM_SUBJECT_ID].ToString(), "emailby:,emailto:" + emailto + ",emailcc:" + emailcc + ",emailbcc:,,Subject:" + Title + ",Content:");
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Logs the exception message together with whatever recipients and title had been
                // built before the failure.
                Error_Log.Logging(GarreriaMain, "Mail_JD_Job_Tran_General", Row[Constant.MM_SUBJECT_ID].ToString(), "emailby:,emailto:" + emailto + ",emailcc:" + emailcc + ",emailbcc:,,Subject:" + Title + ",Error:" + ex.Message);
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Reads and writes the Status column of _Row, not the Job_Tran_Status_ID column. A deleted
        /// row returns an empty string instead of reading the value, and the setter skips deleted
        /// or missing rows.
        /// </summary>
        public string Job_Tran_Status_ID
        {
            get
            {
                if (_Row != null)
                {
                    if (_Row.RowState != DataRowState.Deleted)
                    {
                        return _Row["Status"].ToString();
                    }
                    return string.Empty;
                }
                return Status_TS.Draft;
            }
            set
            {
                if (_Row != null)
                {
                    if (_Row.RowState != DataRowState.Deleted)
                    {
                        _Row["Status"] = value;
                    }
                }
            }
        }
    }
}

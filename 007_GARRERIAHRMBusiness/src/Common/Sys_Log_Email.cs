/*
 * Keeps an email log table: it reads log rows into a shared DataSet/DataTable, sends queued
 * messages and writes the outcome back. The constructor and LoadData read the public fields
 * LimitCount, Date_Start and Date_End, so callers set those before a reload. Each loader replaces
 * the rows already held, then re-points DataTable at the table named after this object.
 * RefreshData loads a day range, tries each row through Sys_SendMail, flags rows in the sent
 * column and saves them with UpdateData.
 */
namespace GARRERIA.HRMBusiness.Common
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.ShareBusiness.HR;
    using System;
    using System.Data;
    /// <summary>
    /// Bound to the table name "Sys_Log_Email", which every loader uses as the DataSet table key.
    /// </summary>
    public class Sys_Log_Email : ObjectBase
    {
        /// <summary>
        /// Row cap for LoadData and LoadDataSendMail; zero or less means no TOP clause, e.g. 50
        /// produces SELECT TOP(50).
        /// </summary>
        public int LimitCount;

        /// <summary>
        /// Start of the date range, default today; only its date part is used, widened to midnight
        /// when bound.
        /// </summary>
        public DateTime Date_Start = DateTime.Today;

        /// <summary>
        /// End of the date range, default today; only its date part is used, widened to 23:59:59
        /// when bound.
        /// </summary>
        public DateTime Date_End = DateTime.Today;

    /// <summary>
    /// Field initializers run before this body, so a non-empty construction loads with LimitCount 0
    /// and today's start and end, taking the uncapped branch of LoadData.
    /// </summary>
    public Sys_Log_Email(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Sys_Log_Email")
    {
      if (!isempty)
      {
        // Data is loaded before the field list is built, so LoadData must not depend on
        // FieldCollection.
        this.LoadData();
      }
      this.LoadFields();
    }

    /// <summary>
    /// Rebuilds the field list from scratch on each call, with one FieldManager entry per column
    /// and its DbType.
    /// </summary>
    public override void LoadFields()
    {
      this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // d_create is the only field passed false and is also the one name put in
            // ExcludedFieldList.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "d_create", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "tran_type", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "date_email", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "employee_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "pr_key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "tran_no", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "d_sent", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "show_delete", DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "emp_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "list_to", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "list_cc", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "list_bcc", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "subject_email", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "content_email", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "file_mail", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "file_nm", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "sent", DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "pr_key_email", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "error_sent", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "status", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "note", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "type_mail", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "file_pass", DbType.String, true));
      this.ExcludedFieldList = "d_create";
    }

    public override void SetRole()
    {
      this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_LOG_EMAIL;
    }

    /// <summary>
    /// Reloads log rows for the Date_Start to Date_End range, capped by LimitCount when it is
    /// positive.
    /// </summary>
    public override void LoadData()
    {
      string strString = string.Empty;
      if (this.LimitCount <= 0)
      {
                strString = string.Concat("ef_sys_load_log_email_by_day",
                    this.GARRERIAMain.BuildParameterName("pr_key"),
                    "default_sys_date_01",
                    this.GARRERIAMain.BuildParameterName("tran_no"));
      }
      else
      {
                // LimitCount is an int formatted into the text, so only digits reach the TOP
                // clause; rows come newest first by d_create.
                strString = string.Concat(string.Format("SELECT TOP({0}) * FROM sys_log_email WITH (NOLOCK) WHERE pr_key != @default_sys_text_01 AND tran_no != @default_sys_text_01 ORDER BY d_create DESC", LimitCount),
                    this.GARRERIAMain.BuildParameterName("pr_key"),
                    "default_sys_date_01",
                    this.GARRERIAMain.BuildParameterName("tran_no"));
      }
            System.Data.Common.DbCommand cmmDB = this.GARRERIAMain.DbMain.GetSqlStringCommand(strString);
            // Time of day is dropped and replaced, so a Date_Start at any hour becomes that day at
            // 00:00:00.
            DateTime dStart = new DateTime(Date_Start.Year, Date_Start.Month, Date_Start.Day,
                0,
                0,
                0);

            // Likewise Date_End becomes 23:59:59 of its day, so start and end on the same day
            // cover that whole day.
            DateTime dEnd = new DateTime(Date_End.Year, Date_End.Month, Date_End.Day,
                23,
                59,
                59);
            // Both range bounds are bound as DateTime under the parameter names pr_key and
            // tran_no, whatever the column names suggest.
            this.GARRERIAMain.DbMain.AddInParameter(cmmDB, "pr_key", DbType.DateTime, dStart);
      this.GARRERIAMain.DbMain.AddInParameter(cmmDB, "tran_no", DbType.DateTime, dEnd);
      // Clearing first keeps the reload from adding to rows already held; on first use DataTable
      // is null and there is nothing to clear.
      if (this.DataTable != null)
      {
        this.DataTable.Clear();
      }
      this.GARRERIAMain.DbMain.LoadDataSet(cmmDB, this.DataSet, base.TableName);
      // The table reference is taken again after filling, since LoadDataSet may have created it.
      this.DataTable = this.DataSet.Tables[base.TableName];
    }

    /// <summary>
    /// Loads log rows for the same day range and cap as LoadData, but from a fixed SELECT that
    /// filters on d_sent and d_create.
    /// </summary>
    public void LoadDataSendMail()
    {
      string strString = string.Empty;
      if (this.LimitCount <= 0)
      {
                strString = "SELECT * FROM sys_log_email WITH (NOLOCK) WHERE d_sent = @default_sys_date_01 AND d_create >= @tran_type AND d_create <= @tran_no ORDER BY d_create DESC";
      }
      else
      {
                strString = string.Format("SELECT TOP({0}) * FROM sys_log_email WITH (NOLOCK) WHERE d_sent = @default_sys_date_01 AND d_create >= @tran_type AND d_create <= @tran_no ORDER BY d_create desc", LimitCount);
      }
            System.Data.Common.DbCommand cmmDB = this.GARRERIAMain.DbMain.GetSqlStringCommand(strString);
            // Same widening as LoadData: start at midnight, end at 23:59:59, so a single-day range
            // covers the full day.
            DateTime dStart = new DateTime(Date_Start.Year, Date_Start.Month, Date_Start.Day,
                0,
                0,
                0);
            DateTime dEnd = new DateTime(Date_End.Year, Date_End.Month, Date_End.Day,
                23,
                59,
                59);
            this.GARRERIAMain.DbMain.AddInParameter(cmmDB, "pr_key", DbType.DateTime, dStart);
      this.GARRERIAMain.DbMain.AddInParameter(cmmDB, "tran_no", DbType.DateTime, dEnd);
      if (this.DataTable != null)
      {
        this.DataTable.Clear();
      }
      this.GARRERIAMain.DbMain.LoadDataSet(cmmDB, this.DataSet, base.TableName);
      this.DataTable = this.DataSet.Tables[base.TableName];
    }

    /// <summary>
    /// Loads log rows for one employee, email date and pr_key_email value, replacing the rows held.
    /// </summary>
    public void LoadData(string employee_id, DateTime dateEmail, string pr_key_email)
    {
      // Only slots 0 to 5 are filled; string.Concat treats the unset null slots as empty strings.
      string[] ls = new string[12];
            ls[0] = "SELECT * FROM sys_log_email WITH (NOLOCK) WHERE d_sent = @default_sys_date_01 AND pr_key_email = @default_sys_date_01 AND employee_id = @default_sys_date_01 AND d_email = @default_sys_date_01 ORDER BY d_create DESC;";
            ls[1] = this.GARRERIAMain.BuildParameterName("pr_key_email");
            ls[2] = " AND employee_id = ";
            ls[3] = this.GARRERIAMain.BuildParameterName("emp_id");
            ls[4] = " AND d_email = ";
            ls[5] = this.GARRERIAMain.BuildParameterName("date_email");
      string strSQL = string.Concat(ls);
            System.Data.Common.DbCommand cmm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
      // Arguments are bound in order date, employee, key, each under the name built into the text
      // above.
      this.GARRERIAMain.DbMain.AddInParameter(cmm, "date_email", DbType.DateTime, dateEmail);
      this.GARRERIAMain.DbMain.AddInParameter(cmm, "emp_id", DbType.String, employee_id);
      this.GARRERIAMain.DbMain.AddInParameter(cmm, "pr_key_email", DbType.String, pr_key_email);
      if (this.DataTable != null)
      {
        this.DataTable.Clear();
      }
      this.GARRERIAMain.DbMain.LoadDataSet(cmm, this.DataSet, base.TableName);
      this.DataTable = this.DataSet.Tables[base.TableName];

    }

    /// <summary>
    /// Loads rows whose tran_type is the salary email type for the given range.
    /// </summary>
    public void LoadDataEmailSalary(DateTime day_start, DateTime day_end)
    {
      string[] ls = new string[8];
            ls[0] = @"SELECT * FROM sys_log_email WITH (NOLOCK) 
            WHERE d_sent = @default_sys_date_01 
            AND tran_type = @default_sys_date_01
            AND d_create >= @tran_type
            AND d_create <= @tran_no
            ORDER BY d_create desc;";
            // Six of the eight slots are filled; the two unset ones add nothing to the
            // concatenated text.
            ls[1] = this.GARRERIAMain.BuildParameterName("tran_type");
            ls[2] = " AND pr_key = ";
            ls[3] = this.GARRERIAMain.BuildParameterName("pr_key");
            ls[4] = "default_sys_date_01";
            ls[5] = this.GARRERIAMain.BuildParameterName("tran_no");

            string strSQL = string.Concat(ls);
            System.Data.Common.DbCommand cmm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
      // Unlike LoadData, the bounds are bound exactly as passed, so callers wanting whole days
      // must supply midnight and 23:59:59 themselves.
      this.GARRERIAMain.DbMain.AddInParameter(cmm, "pr_key", DbType.DateTime, day_start);
      this.GARRERIAMain.DbMain.AddInParameter(cmm, "tran_no", DbType.DateTime, day_end);
      // tran_type is fixed to Email_Tran_Type.EMAIL_SALARY rather than taken from the caller.
      this.GARRERIAMain.DbMain.AddInParameter(cmm, "tran_type", DbType.String, Email_Tran_Type.EMAIL_SALARY);
      if (this.DataTable != null)
      {
        this.DataTable.Clear();
      }
      this.GARRERIAMain.DbMain.LoadDataSet(cmm, this.DataSet, base.TableName);
      this.DataTable = this.DataSet.Tables[base.TableName];

    }

    /// <summary>
    /// Loads the log rows for day_start to day_end, attempts to send them, flags them in the sent
    /// column and saves them in one pass.
    /// </summary>
    public void RefreshData(DateTime day_start, DateTime day_end)
    {
      string strSQL = string.Concat("ef_sys_load_log_email_by_day",
                this.GARRERIAMain.BuildParameterName("pr_key"),
                "default_sys_date_01",
                this.GARRERIAMain.BuildParameterName("tran_no"));

      System.Data.Common.DbCommand cmm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
      // Bounds are bound exactly as passed, with no widening to whole days.
      this.GARRERIAMain.DbMain.AddInParameter(cmm, "pr_key", DbType.DateTime, day_start);
      this.GARRERIAMain.DbMain.AddInParameter(cmm, "tran_no", DbType.DateTime, day_end);
      if (this.DataTable != null)
      {
        this.DataTable.Clear();
      }
      this.GARRERIAMain.DbMain.LoadDataSet(cmm, this.DataSet, base.TableName);
      this.DataTable = this.DataSet.Tables[base.TableName];
      // With no rows the loop is skipped, but UpdateData still runs below.
      if (this.DataTable.Rows.Count > 0)
      {
                Sys_SendMail objSendMail = null;
                bool isSend = false;
                bool isEmailTest = false;
                // Assigning to a column of a deleted row throws, so deleted rows are skipped.
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // isEmailTest stays false in this method, so each live row builds a fresh
                        // Sys_SendMail.
                        if (!isEmailTest)
                        {
                            objSendMail = new Sys_SendMail(this.GARRERIAMain);
                            // Recipients, subject and HTML body are copied from the row's columns;
                            // ToString turns DBNull into an empty string.
                            objSendMail.list_to = dr["list_to"].ToString();
                            objSendMail.list_cc = dr["list_cc"].ToString();
                            objSendMail.list_bcc = dr["list_bcc"].ToString();
                            objSendMail.subject_mail = dr["subject_email"].ToString();
                            objSendMail.htmlBody = dr["content_email"].ToString();
                            string email = dr["file_nm"].ToString();
                            // Send_Mail is only called when file_nm is empty.
                            if (email == string.Empty)
                            {
                                isSend = objSendMail.Send_Mail(true);
                            }
                        }

                        if (isSend)
                        {
                            dr["sent"] = true;
                        }
                        // Ends any pending edit so the row's change is in place before UpdateData.
                        dr.EndEdit();
                    }
                }

            }
      // Writes the sent flags set above back to the table.
      this.UpdateData();
    }

  }
}

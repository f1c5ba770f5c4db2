/*
 * Loads, checks and emails about overtime claim detail rows. The constructor stores the caller's
 * condition, runs LoadData and then registers the column list. LoadData builds one SQL string from
 * _list plus date, user, status and condition clauses, fills the table of the same name, then
 * calls LoadOtherDm to add lookup tables to the same DataSet only when they are missing.
 * CheckBusinessRules validates added and modified rows before saving. The static SendMail renders
 * a template for one row, picks recipients from the template id and the row status, and logs each
 * case where no mail is sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Base;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.TR
{
    public partial class Hr_Request_Claim_Overtime_Detail : ObjectBase
    {
        /// <summary>
        /// Text that starts every query in LoadData and LoadDataByID; every filter in this class is
        /// appended to it.
        /// </summary>
        string _list;
        /// <summary>
        /// Start and end of the period used by LoadData's overlap filter; start_Date also bounds
        /// the employee lookup in LoadOtherDm.
        /// </summary>
        public DateTime start_Date;
        public DateTime end_Date;
        public string status;
        /// <summary>
        /// Compared against the Status_TS role constants in LoadData to add the current user's id
        /// under manager_id, checker_id or employee_id.
        /// </summary>
        public string UserType;
        /// <summary>
        /// When true, LoadData adds the date overlap clause, unless the condition already mentions
        /// status.
        /// </summary>
        public bool isWeb;

        /// <summary>
        /// Because LoadData runs inside the constructor, the public filter fields still hold their
        /// defaults on this first load: isWeb is false, so no date clause is added, and status is
        /// null, so the status filter takes its empty branch.
        /// </summary>
        public Hr_Request_Claim_Overtime_Detail(GARRERIAMain ftsmain, DataSet ds, string condittion)
            : base(ftsmain, ds, "Hr_Request_Claim_Overtime_Detail")
        {
            // Set before LoadData because LoadData reads Condittion, both to decide on the date
            // clause and to append it as a predicate.
            Condittion = condittion;
            this.LoadData();
            this.LoadFields();
        }


        public override void LoadFields()
        {
            // Rebuilt from scratch on every call, so the list holds exactly the columns registered
            // below, each with its DbType.
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "create_user", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "create_date", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modi_user", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modi_date", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "total_shifttime", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "workday_type", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "remark", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "type", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_payroll", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "client_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "lock_mode", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cost_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "from_date", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "to_date", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "reg_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ot_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Working_day", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "client_detail_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ot_time_voucher", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "creative_fund", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_reason_time", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "actual_time", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "charge_month", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nguon_muc_phi", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "muc_phi", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "muc_phi2", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "muc_phi3", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "chia_muc_phi", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "month_control", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column_sign", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "guid", DbType.Guid, true));

            // These two columns are excluded from the field handling inherited from ObjectBase.
            this.ExcludedFieldList = "ChangeDate, ChangeLog";
        }

        public override void LoadOtherDm()
        {
            // Each lookup is added only when the DataSet lacks a table of that name, so repeated
            // LoadData calls reuse the first copy; DataSet.Tables.Add would throw
            // DuplicateNameException for a second table with the same name.
            if (this.DataSet.Tables.IndexOf("DM_EMPLOYEE") < 0)
            {
                // Keeps only employees whose end_date is on or after start_Date; on the
                // constructor's first load start_Date is still DateTime.MinValue.
                string sWhere = "end_date >= " + Functions.ParseDate(this.start_Date);
                DataTable dtdm_employee = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_EMPLOYEE", "start_date", sWhere);
            }
            if (this.DataSet.Tables.IndexOf("DM_CLIENT") < 0)
            {
                DataTable dtdm_client = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CLIENT", "client_code, client_name", "");
            }
            if (this.DataSet.Tables.IndexOf("dm_invoice_mode") < 0)
            {
                DataTable dtdm_invoice_mode = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_invoice_mode", "invoice_mode, invoice_mode_name", "");
            }
            if (this.DataSet.Tables.IndexOf("Hr_Employee_DVFees") < 0)
            {
                // Limits the fee rows to the logged-in user's own employee id.
                DataTable dtHr_Employee_DVFees = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_DVFees", "client_code, employee_id,client_detail_code, employee_code, start_date", "employee_id = '" + GARRERIAMain.UserInfo.EmployeeId + "'");
            }
            if (this.DataSet.Tables.IndexOf("status.Status_TS") < 0)
            {
                this.DataSet.Tables.Add(Status_TS.GetCheckStatus());
            }
            if (this.DataSet.Tables.IndexOf("Status_Pheduyet") < 0)
            {
                DataTable dtStatus_Pheduyet = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Status_Pheduyet", string.Empty, string.Empty, "DM_COST_CODE");
            }
            if (this.DataSet.Tables.IndexOf("Hr_OT_Type") < 0)
            {
                DataTable dtHr_OT_Type = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_OT_Type", string.Empty, string.Empty, "Hr_OT_Type");
            }
            if (this.DataSet.Tables.IndexOf("Sys_Var") < 0)
            {
                // Built in memory instead of queried: one column named value and one row holding
                // the OT_CONFIG system variable, so the configuration travels with the DataSet.
                DataTable dtSys_Var = new DataTable("Sys_Var");
                dtSys_Var.Columns.Add("value", typeof(string));
                dtSys_Var.Rows.Add(new object[] { this.GARRERIAMain.SystemVars.GetSystemVar("OT_CONFIG") });
                this.DataSet.Tables.Add(dtSys_Var);
            }
            if (this.DataSet.Tables.IndexOf("DM_REG_CODE") < 0)
            {
                DataTable dtDM_REG_CODE = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_REG_CODE", "reg_code, reg_name", "");
            }
            if (this.DataSet.Tables.IndexOf("DM_WORKDAY_TYPE") < 0)
            {
                this.DataSet.Tables.Add(Hr_Workday_Type.DM_WORKDAY_TYPE(this.GARRERIAMain));
            }
            if (this.DataSet.Tables.IndexOf("DM_SHIFT") < 0)
            {
                // The rows come from dm_shift_norlelio, but the table is stored as DM_SHIFT, which
                // is the name checked above.
                string TableName = "dm_shift_norlelio";
                DataTable dtDM_SHIFT = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "DM_SHIFT", "shift_code, shift_name", "", TableName);
            }
        }


        /// <summary>
        /// Load Empty Data
        /// </summary>
        public override void LoadEmptyData()
        {
            // The stored procedure is given the table name and its result fills DataTable; the
            // method name suggests a result with columns and no rows.
            string sql = @"Exec sp_Get_Table_Empty '" + this.TableName + @"'";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }


        /// <summary>
        /// Load Data
        /// </summary>
        public override void LoadData()
        {
            DbCommand dbCommand = null;
            // Every clause below begins with " and ", so the text in _list must already end in a
            // WHERE clause that they can extend.
            string strCommand = this._list;
            if (isWeb)
            {
                // The date clause is skipped when the caller's condition contains "status", which
                // is a case-sensitive IndexOf, so "Status" does not count.
                if (string.IsNullOrEmpty(Condittion) || this.Condittion.IndexOf("status") < 0)
                {
                    // Three OR'd tests select any row whose period overlaps start_Date..end_Date.
                    // With 1–31 March: 25 Feb–5 Mar passes on to_date, 28 Mar–3 Apr passes on
                    // from_date, 20 Feb–10 Apr passes on the spanning test, and 1–20 Feb fails all
                    // three.
                    strCommand = strCommand + " and ((from_date between " + Functions.ParseDate(this.start_Date) + " and " + Functions.ParseDate(this.end_Date) + ") or (to_date between " + Functions.ParseDate(this.start_Date) + " and " + Functions.ParseDate(this.end_Date) + ") or (from_date <= " + Functions.ParseDate(this.start_Date) + " and " + Functions.ParseDate(this.end_Date) + " <= to_date))";
                }
            }
            // Restricts rows to those tied to the current user in the column that matches the
            // role; a UserType that matches no case adds no restriction.
            switch (this.UserType)
            {
                case Status_TS.Manager:
                    strCommand = strCommand + " and manager_id = '" + this.GARRERIAMain.UserInfo.EmployeeId + "'";
                    break;

                case Status_TS.Chuyenmon:
                    strCommand = strCommand + " and checker_id = '" + this.GARRERIAMain.UserInfo.EmployeeId + "'";
                    break;

                case Status_TS.My:
                    strCommand = strCommand + " and employee_id = '" + this.GARRERIAMain.UserInfo.EmployeeId + "'";
                    break;

            }
            if (!string.IsNullOrEmpty(this.status))
            {
                // With "I", the Chuyenmon role sees Checked, Reject, Approve and Submit rows, the
                // My role sees the same without Submit, and any other role gets no status clause.
                if (this.status == "I")
                {
                    switch (this.UserType)
                    {
                        case Status_TS.Chuyenmon:
                            strCommand = strCommand + " and status in ('" + Status_TS.Checked + "', '" + Status_TS.Reject + "', '" + Status_TS.Approve + "', '" + Status_TS.Submit + "')";
                            break;

                        case Status_TS.My:
                            strCommand = strCommand + " and status in ('" + Status_TS.Checked + "', '" + Status_TS.Reject + "', '" + Status_TS.Approve + "')";
                            break;

                    }
                }
                else
                {
                    // Any other explicit status is bound as a parameter; the matching parameter is
                    // added after the command is built.
                    strCommand = strCommand + " and status = @status";
                }
            }
            else
            {
                // With no status given, Chuyenmon defaults to Submit rows only, My to Checked rows
                // only, and other roles see every status.
                switch (this.UserType)
                {
                    case Status_TS.Chuyenmon:
                        strCommand = strCommand + " and status = '" + Status_TS.Submit + "'";
                        break;

                    case Status_TS.My:
                        strCommand = strCommand + " and status = '" + Status_TS.Checked + "'";
                        break;

                }
            }
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                // The caller's condition is appended as a raw predicate before ORDER BY, so it has
                // to be a bare boolean expression without its own ORDER BY.
                strCommand = strCommand + " and " + this.Condittion;
            }
            strCommand = strCommand + " ORDER BY from_date";
            // Clearing first keeps LoadDataSet from merging the new result with rows from an
            // earlier load.
            if (this.DataTable != null) this.DataTable.Clear();
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            // The parameter is added whenever status is non-empty, which covers the @status
            // placeholder that the explicit-status branch appends.
            if (!string.IsNullOrEmpty(status)) this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "status", DbType.String, this.status);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookups load after the main rows; the employee lookup reads start_Date, which the
            // caller may have changed since the last load.
            this.LoadOtherDm();
            Hr_Request_Claim_Overtime_Detail.SetIDGrid(this.DataSet.Tables["Hr_Request_Claim_Overtime_Detail"]);
        }


        #region Load Data

        /// <summary>
        /// Load Data By ID
        /// </summary>
        /// <param name="idvalue"></param>
        public override void LoadDataByID(object idvalue)
        {
            // The id predicate is appended straight onto _list with no " and ", and the parameter
            // name comes from GetFieldName applied to IdField.
            string strCommand = this._list + this.IdField + " = @" + GARRERIAMain.GetFieldName(this.IdField);

            if (this.DataTable != null) this.DataTable.Clear();
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            // The value is bound with the id field's own DbType, so idvalue must convert to that
            // type.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
            Hr_Request_Claim_Overtime_Detail.SetIDGrid(this.DataSet.Tables["Hr_Request_Claim_Overtime_Detail"]);
        }
        public string GetClient_Name(string sClientID, GARRERIAMain GARRERIAMain)
        {
            // Single quotes are doubled before the code is embedded, and a null id becomes an
            // empty code.
            DataTable dt = GARRERIAMain.TableManager.LoadTableWithFilter("DM_CLIENT", "client_code = '" + (sClientID ?? string.Empty).Replace("'", "''") + "'");
            // When several rows match, the first row's name is returned, trimmed; when none match,
            // the result is an empty string.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["client_name"].ToString().Trim();
            }
            return "";
        }
        #endregion

        public override void CheckBusinessRules()
        {
            // The base rules run first, so their exceptions come before the row checks below.
            base.CheckBusinessRules();

            foreach (DataRow oRow in DataTable.Rows)
            {
                // Unchanged and deleted rows are skipped, so only rows about to be inserted or
                // updated are validated.
                if (oRow.RowState != DataRowState.Added && oRow.RowState != DataRowState.Modified)
                    continue;
                // DBNull.ToString() gives an empty string, so a null employee_id fails here the
                // same as a blank one.
                if (string.Equals(oRow["employee_id"].ToString(), string.Empty))
                {
                    throw new GARRERIAException("Chưa nhập mã nhân viên!");
                }
                if (string.Equals(oRow["employee_payroll"].ToString(), string.Empty))
                {
                    throw new GARRERIAException("Chưa nhập mã nhân viên chấm công!");
                }
                // Both times are formatted to the minute before comparison, so 08:00:30 and
                // 08:00:50 both become "… 08:00" and the row is rejected. Only equality is
                // checked, not which time comes first.
                DateTime dtFrom_Date = Convert.ToDateTime(oRow["from_date"]);
                string dateFrom_Date = dtFrom_Date.ToString("yyyy-MM-dd HH:mm");

                DateTime dtTo_Date = Convert.ToDateTime(oRow["to_date"]);
                string dateTo_Date = dtTo_Date.ToString("yyyy-MM-dd HH:mm");

                if (string.Equals(dateFrom_Date, dateTo_Date))
                {
                    throw new GARRERIAException("Thời gian bắt đầu phải khác thời gian kết thúc");
                }
            }
        }
        #region mail 
        public static void SendMail(GARRERIAMain garreriaMain, DataRow row, string TemplateId)
        {
            string list_to = string.Empty;
            string list_cc = string.Empty;
            string title = string.Empty;
            string content = string.Empty;
            DataTable dtEmail = new DataTable();
            // The template object is built from the row's status and the template id; GetHtml then
            // fills mContent, mtitle and mDataSet.
            TemplateHtm TempHtml = new Rpt_Request_Claim_OverTime(garreriaMain, row["status"], TemplateId);
            TempHtml.GetHtml(string.Empty, TemplateId);
            // Title and content are bound only when both templates exist; otherwise the problem is
            // logged and the method carries on with an empty title and content.
            if (TempHtml.mContent != null)
            {
                if (TempHtml.mtitle != null)
                {
                    title = TempHtml.bindTitle(TempHtml.mDataSet, TempHtml.mtitle);
                    content = TempHtml.bindSource(TempHtml.mDataSet, TempHtml.mContent);
                }
                else
                {
                    Error_Log.Logging(garreriaMain, "Hr_Request_Claim_Overtime_Detail", "SendMail", "list_to: " + list_to + ", title: " + title + ", TempHtml.mContent or TempHtml.mtitle is null");
                }
            }
            else
            {
                Error_Log.Logging(garreriaMain, "Hr_Request_Claim_Overtime_Detail", "SendMail", "list_to: " + list_to + ", title: " + title + ", TempHtml.mContent or TempHtml.mtitle is null");
            }

            // The template's dtEmail table provides the addresses; only its first row is read
            // below.
            dtEmail = TempHtml.mDataSet.Tables["dtEmail"];
            // No address row means no mail, so the method logs and stops.
            if (dtEmail.Rows.Count == 0)
            {
                Error_Log.Logging(garreriaMain, "Hr_Request_Claim_Overtime_Detail", "SendMail", "list_to: " + list_to + ", title: " + title + ", mDataSet.Tables[dtEmail].Rows.Count == 0");
                return;
            }

            // A submitted claim needs an email_to address; without one the method logs and stops.
            if (string.Equals(row["status"].ToString(), Status_TS.Submit))
            {
                if (string.Equals(dtEmail.Rows[0]["email_to"].ToString().Trim(), string.Empty))
                {
                    Error_Log.Logging(garreriaMain, "Hr_Request_Claim_Overtime_Detail", "SendMail", "list_to: " + list_to + ", title: " + title + ", Không tìm thấy người chấm");
                    return;
                }
            }

            // Cancelling a claim with Form_Huy_OT while it is still Draft also needs email_to.
            if (string.Equals(TemplateId, TempTS.Form_Huy_OT))
            {
                if (string.Equals(row["status"].ToString(), Status_TS.Draft))
                {
                    if (string.Equals(dtEmail.Rows[0]["email_to"].ToString().Trim(), string.Empty))
                    {
                        Error_Log.Logging(garreriaMain, "Hr_Request_Claim_Overtime_Detail", "SendMail", "list_to: " + list_to + ", title: " + title + ", Không tìm thấy người chấm");
                        return;
                    }
                }
            }
            // A checked claim needs an email_cc address, whatever the template.
            if (string.Equals(row["status"].ToString(), Status_TS.Checked))
            {
                if (string.Equals(dtEmail.Rows[0]["email_cc"].ToString().Trim(), string.Empty))
                {
                    Error_Log.Logging(garreriaMain, "Hr_Request_Claim_Overtime_Detail", "SendMail", "list_to: " + list_to + ", title: " + title + ", Không tìm thấy người phê duyệt");
                    return;
                }
            }

            // Recipients are chosen by template first and row status second; any combination not
            // listed below leaves list_to empty, and Send_Mail is still called.
            if (string.Equals(TemplateId, TempTS.Form_Duyet_OT))
            {
                list_to = dtEmail.Rows[0]["email_to"].ToString();
            }
            else if (string.Equals(TemplateId, TempTS.Form_Huy_OT))
            {
                list_to = dtEmail.Rows[0]["email_to"].ToString();
            }
            else if (string.Equals(TemplateId, TempTS.Form_Huy_phe_duyet_OT))
            {
                // With Form_Huy_phe_duyet_OT, the cc-column address becomes the main recipient,
                // and only for Checked rows.
                if (string.Equals(row["status"].ToString(), Status_TS.Checked))
                {
                    list_to = dtEmail.Rows[0]["email_cc"].ToString();
                }
            }
            else if (string.Equals(TemplateId, TempTS.Form_Huy_Dang_ky_OT))
            {
                if (string.Equals(row["status"].ToString(), Status_TS.Checked))
                {
                    // With Form_Huy_Dang_ky_OT on a Checked row, the recipient comes from the
                    // row's client_detail_code rather than from dtEmail.
                    list_to = row["client_detail_code"].ToString();
                }
            }
            else if (string.Equals(TemplateId, TempTS.Form_Phe_Duyet_OT))
            {
                if (string.Equals(row["status"].ToString(), Status_TS.Approve)) //Sếp gửi cho người tạo vs người chấm
                {
                    list_to = row["client_detail_code"].ToString();
                    list_cc = dtEmail.Rows[0]["email_to"].ToString();
                }
                else if (string.Equals(row["status"].ToString(), Status_TS.Reject))
                {
                    // A rejected claim goes only to the address in client_detail_code, with no cc.
                    list_to = row["client_detail_code"].ToString();
                }
            }

            // list_to and list_cc are passed to the constructor and also set as properties; a
            // false result means no mail was sent and is logged below.
            bool sendmail = new Sys_SendMail(garreriaMain, list_to, title, content) { list_to = list_to, list_cc = list_cc }.Send_Mail(false);
            if (!sendmail)
            {
                Error_Log.Logging(garreriaMain, "Hr_Request_Claim_Overtime_Detail", "SendMail", "list_to: " + list_to + ", title: " + title + ", Không gửi mail được");
            }
        }
        #endregion

    }
}

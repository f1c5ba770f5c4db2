/*
 * Loads leave-registration records into the DataSet table named TableName, and adds the lookup
 * tables the rows refer to. LoadData builds one SELECT over the leave table, left-joined to
 * employee, shift-transfer, leave-reason and job-status tables. It filters that query by a date
 * window and by optional ids, runs it and passes the result to SetTimeDataTable. LoadEmptyData and
 * LoadDataByIDList fill the same table with no rows or with chosen ids, then call LoadOtherDm,
 * which adds each lookup table only when the DataSet lacks it. LoadSystemVar copies settings from
 * SystemVars into fields.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        /// <summary>
        /// Copies five settings in order. A missing key or a failed conversion ends the block at
        /// that point: fields assigned before the failure keep their new values, and the later
        /// fields keep whatever they held before.
        /// </summary>
        private void LoadSystemVar()
        {
            try
            {
                numHoursPastReg = Convert.ToDouble(GARRERIAMain.SystemVars["numHoursPastReg"]);
                c6abd927167e02e36a1da798e72b65573 = Convert.ToInt32(GARRERIAMain.SystemVars["xMinuteScan"]);
                ced3d95108f31ae9e662f6510ce819cb8 = Convert.ToInt32(GARRERIAMain.SystemVars["xNumMinuteWorktimeLimit"]);
                c6d5e227f1271679c65f775d6f8a41b0d = GARRERIAMain.SystemVars["xTypeOfWorktime_Id"].ToString();
                c0ec4e36b75cad2bb22c5936d50759e9e = Convert.ToBoolean(GARRERIAMain.SystemVars["Slot_is_Allow_Over_Time"]);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Picks the column used for the date-window test and for ordering. The leave start date is
        /// used only when Datefilter holds exactly that column name; any other value, including
        /// null or empty, selects the shift-transfer registration date.
        /// </summary>
        private string GetDatefilter()
        {
            if (Datefilter != "hr_employee_leave_about.start_date") return "hr_employee_shift_period_transfer.reg_transfer_date";
            return "hr_employee_leave_about.start_date";
        }
        /// <summary>
        /// Builds and runs the main list query. The same GetDatefilter column is inlined into the
        /// WHERE and ORDER BY clauses, so switching Datefilter changes both the filtering and the
        /// sort.
        /// </summary>
        public override void LoadData()
        {
            // Joins five column expressions resolved by TableHelper.GetFieldName for the leave
            // table. The list has no trailing comma, because the SELECT appends its own separator
            // after it.
            var textRegister = string.Empty;
            textRegister += GARRERIAMain.TableHelper.GetFieldName("is_register", "hr_employee_leave_about");
            textRegister += ",";
            textRegister +=
                GARRERIAMain.TableHelper.GetFieldName("numHoursRegLeaveAbout", "hr_employee_leave_about");
            textRegister += ",";
            textRegister +=
                GARRERIAMain.TableHelper.GetFieldName("numHoursPastReg", "hr_employee_leave_about");
            textRegister += ",";
            textRegister +=
                GARRERIAMain.TableHelper.GetFieldName("isPastHoursSubLabor", "hr_employee_leave_about");
            textRegister += ",";
            textRegister +=
                GARRERIAMain.TableHelper.GetFieldName("Payroll_Period_Month_Id", "hr_employee_leave_about");

            var SQLScript = "SELECT hr_employee_leave_about.*, ";
            SQLScript += string.Concat(textRegister, ",");
            // Approved hours fall back to approved days times hours per day. For example, a null
            // approved_hours with 2 days and 8 hours per day gives 16.
            SQLScript += string.Concat(
                "isnull(hr_employee_leave_about.approved_hours, hr_employee_leave_about.approved_days * hr_employee_leave_about.num_hours_1day) AS num_hours_Approved",
                ",");
            SQLScript += string.Concat(
                "isnull(hr_employee_leave_about.num_hours_1day,8) AS num_hours_Per_Day", ",");
            // transfer_time_min counts minutes, and subtracting 1 before the integer division by
            // 1440 moves an exact day boundary into the previous day. So 1440 gives 0, 1441 gives
            // 1 and 2880 gives 1.
            SQLScript += string.Concat(
                "((hr_employee_shift_period_transfer.transfer_time_min - 1) / 1440 ) AS transfer_date", ",");
            // The same day index is added to the base date in the string and truncated to a date.
            // The next column applies the same conversion to the transfer-out minute count.
            SQLScript += string.Concat(
                "convert(date,DATEADD(DAY,(( hr_employee_shift_period_transfer.transfer_time_min - 1) / 1440 ), '1970/01/01' )) AS transfer_date1",
                ",");
            SQLScript += string.Concat(
                "convert(date,DATEADD(DAY,(( hr_employee_shift_period_transfer.transfer_out_time_min - 1) / 1440 ), '1970/01/01' )) AS transfer_out_date1",
                ",");
            SQLScript += string.Concat(
                "hr_employee_shift_period_transfer.hr_employee_shift_period_transfer_id ", ",");
            SQLScript += string.Concat(
                "employee_code_name.employee_code_name", ",");
            SQLScript += string.Concat(
                "hr_leave_reason.leave_reason_name_multi", ",");
            SQLScript += string.Concat(
                "hr_job_tran_status.job_tran_status_name_multi", ",");
            SQLScript += string.Concat(
                "hr_leave_reason.is_compensated_leave", ",");
            SQLScript += string.Concat(
                "hr_leave_reason.is_allow_over_leave", ",");
            SQLScript += string.Concat("hr_employee.pr_status_id",
                ",");
            SQLScript += string.Concat(
                "hr_employee.pr_status_id", ",");
            SQLScript += string.Concat(
                "hr_employee.date_quit_job", ",");
            SQLScript += string.Concat(
                "hr_employee_leave_about.hours_Remaining", ",");
            SQLScript += string.Concat(
                "hr_leave_reason.un_team_id", ",");
            SQLScript += string.Concat(
                "hr_employee_ct.pr_group_hr_type_id", ",");
            SQLScript += string.Concat(
                "hr_leave_reason.payroll_allowance_type_id", ",");
            SQLScript += string.Concat(
                "hr_leave_reason.payroll_allowance_add_id,hr_leave_reason.payroll_allowance_sub_id", ",");
            SQLScript += string.Concat(
                "hr_leave_reason.attachment_unpaid_id,hr_leave_reason.sub_child_length_to_year_id", ",");
            SQLScript += string.Concat(
                "hr_leave_reason.is_permission,hr_leave_reason.is_register_before,hr_leave_reason.is_visa_not_required,hr_leave_reason.is_used_residence_card",
                ",");

            SQLScript += string.Concat("hr_job_tran_status.type",
                ",");
            SQLScript += string.Concat(
                "hr_leave_reason.is_payroll,hr_leave_reason.not_delete,hr_leave_reason.is_Payroll_Work,hr_leave_reason.list_Hr_Leave_Form_Len_Ids",
                ",");

            SQLScript += string.Concat(
                "format(hr_employee_leave_about.num_hours_reg_used,'0.00') AS num_Days_Rg", ",");
            // Divides by a fixed 8 hours per day, not by num_hours_1day, and takes the absolute
            // difference. For example, 40 approved and 12 used give |5 − 1.5| = 3.50. A null
            // approved_hours makes the whole value null.
            SQLScript += string.Concat(
                "format(abs((hr_employee_leave_about.approved_hours / 8) - (hr_employee_leave_about.num_hours_reg_used / 8)),'0.00') AS num_Days_Remaining",
                ",");
            SQLScript += string.Concat(
                "hr_employee_shift_period_transfer.data_type", ",");
            SQLScript += string.Concat(
                "hr_Employee_Ct.shift_tran_type_id AS shift_tran_type_id1,hr_leave_reason.isView_change", ",");
            // A constant text column with the same value on every row, not computed from data.
            SQLScript += string.Concat(
                "'0.00' AS num_hours_used_reg", " ");
            SQLScript += string.Concat(
                "FROM	dbo.hr_employee_leave_about ", "");

            SQLScript +=
                "LEFT JOIN dbo.employee_code_name ON dbo.hr_employee_leave_about.employee_id=dbo.employee_code_name.employee_id ";
            SQLScript +=
                "LEFT JOIN dbo.hr_employee ON dbo.hr_employee_leave_about.employee_id=dbo.hr_employee.employee_id ";
            // A leave record with several transfer rows appears once per transfer row. A leave
            // record with none still appears, with null transfer columns.
            SQLScript +=
                "LEFT JOIN dbo.hr_employee_shift_period_transfer ON dbo.hr_employee_leave_about.hr_employee_leave_about_id=dbo.hr_employee_shift_period_transfer.hr_employee_leave_about_id ";
            // hr_employee_ct is reached through the transfer row, so its columns are null whenever
            // no transfer matched.
            SQLScript +=
                "LEFT JOIN dbo.hr_employee_ct ON dbo.hr_employee_shift_period_transfer.hr_employee_ct_id=dbo.hr_employee_ct.hr_employee_ct_id ";
            SQLScript +=
                "LEFT JOIN dbo.hr_leave_reason ON dbo.hr_employee_leave_about.leave_reason_id=dbo.hr_leave_reason.leave_reason_id ";
            SQLScript +=
                "LEFT JOIN dbo.hr_job_tran_status on hr_employee_leave_about.job_tran_status_id = dbo.hr_job_tran_status.job_tran_status_id  ";

            // Drops rows with e_status 1 and keeps dates inside the window, with both bounds
            // inclusive. When the filter column is the transfer registration date and no transfer
            // row joined, that date is null, the comparisons are not true and the leave record is
            // not returned.
            SQLScript +=
                "WHERE  hr_employee_leave_about.e_status <>1 AND ((" +
                GetDatefilter() + " >= @Start_Date AND " + GetDatefilter()+" <= @End_Date) or ( " + GetDatefilter() + " <= @End_Date and " + GetDatefilter() + " >= @Start_Date and ((hr_employee_shift_period_transfer.data_type in (3,4) and exists (select 1 from hr_employee_transfer_calendar where hr_employee_leave_about.hr_employee_id = hr_employee_transfer_calendar.hr_employee_id and './.' <> hr_employee_transfer_calendar.data and hr_employee_transfer_calendar.reg_transfer_date = " + GetDatefilter()+" and hr_employee_transfer_calendar.reg_transfer_date >= @Start_Date and hr_employee_transfer_calendar.reg_transfer_date <= @End_Date)) or (hr_employee_shift_period_transfer.data_type in (1,2,5)))))";

            // Each optional filter is appended only when its value is non-empty. The parameters
            // below are added for all of them whether or not the SQL names them.
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                SQLScript = string.Concat(SQLScript, " AND hr_employee_leave_about.employee_id=@Employee_Id");
            }

            if (!string.IsNullOrEmpty(Pr_Organization_Id))
            {
                SQLScript = string.Concat(SQLScript, " AND hr_employee_leave_about.pr_organization_id=@Pr_Organization_Id");
            }

            if (!string.IsNullOrEmpty(Leave_Reason_Id))
            {
                SQLScript = string.Concat(SQLScript, " AND hr_employee_leave_about.leave_reason_id=@Leave_Reason_Id");
            }

            if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
            {
                SQLScript = string.Concat(SQLScript, " AND hr_employee_leave_about.job_tran_status_id=@Job_Tran_Status_Id");
            }

            // Reuses the user's organization filter text with its column renamed. String.Replace
            // is case-sensitive, so only the uppercase PR_ORGANIZATION_ID spelling is rewritten.
            if (!string.IsNullOrEmpty(GARRERIAMain.UserInfo.ListPrOrganizationID))
            {
                SQLScript = string.Concat(SQLScript, " AND ", this.GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "hr_employee_leave_about.pr_organization_id"));
            }

            if (!string.IsNullOrEmpty(Status))
            {
                // Functions.PopulateString turns Status into the text placed after IN.
                SQLScript = string.Concat(SQLScript, " AND hr_employee_leave_about.pr_status_id IN " + Functions.PopulateString(Status));
            }

            // Newest first, by the same column used for the window.
            SQLScript = string.Concat(SQLScript, " ORDER BY " + GetDatefilter() + " DESC");

            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLScript);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_Date", DbType.Date, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "End_Date", DbType.Date, End_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Leave_Reason_Id", DbType.String, Leave_Reason_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Job_Tran_Status_Id", DbType.String, Job_Tran_Status_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.String, Employee_Id);
            // A null organization id is sent as an empty string. The other ids are passed as they
            // stand.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Organization_Id", DbType.String, Pr_Organization_Id == null ? string.Empty : Pr_Organization_Id);

            //Clear du lieu dataset
            if (DataSet.Tables[TableName] != null)
            {
                // Rows are cleared first so the fill does not add to rows left from an earlier
                // load.
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The filled table is reassigned to DataTable before SetTimeDataTable receives it.
            SetTimeDataTable(DataTable);
        }

        /// <summary>
        /// TOP 0 returns the table's columns and no rows. The branch and is_Register conditions
        /// therefore shape the query but never change the row count, which is always zero.
        /// </summary>
        public override void LoadEmptyData()
        {
            var condition = string.Empty;
            if (is_Register)
            {
                condition += " AND hr_employee_leave_about.pr_status_id<>2 AND hr_employee_leave_about.date_quit_job IS NULL";
            }

            var SQLScript = string.Concat("SELECT top 0 * from hr_employee_leave_about where pr_branch_id = 'MN' ", condition, " order by Start_Date desc");
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLScript);

            //Clear du lieu dataset
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded after the schema so the empty table has its reference lists
            // ready.
            LoadOtherDm();
        }

        /// <summary>
        /// Loads one leave record with its reason name into TableName. Unlike the other loaders it
        /// neither reassigns DataTable nor calls LoadOtherDm.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string SQLScript = "SELECT hr_employee_leave_about.*, hr_leave_reason.leave_reason_name_multi FROM hr_employee_leave_about LEFT JOIN hr_leave_reason ON hr_employee_leave_about.leave_reason_id = hr_leave_reason.leave_reason_id WHERE hr_employee_leave_about_id = @hr_employee_leave_about_id";
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLScript);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "hr_employee_leave_about_id", DbType.String, idvalue);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "End_Date", DbType.Date, End_Date);

            //Clear du lieu dataset
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
        }

        public override void LoadDataByIDList(string lisIdKey)
        {
            var ids = lisIdKey.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var paramNames = new string[ids.Length];
            for (var i = 0; i < ids.Length; i++)
            {
                paramNames[i] = "@lisIdKey" + i;
            }
            var SQLScript = string.Concat("Select * from ", IdTable, " where ", IdField, " in (", string.Join(",", paramNames), ")");
            // Clears the table currently held in DataTable, not a lookup by TableName.
            if (DataTable != null) DataTable.Clear();
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLScript);
            for (var i = 0; i < ids.Length; i++)
            {
                // Each id is unquoted first, so ids written as SQL literals bind as their plain
                // values.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "lisIdKey" + i, DbType.String, UnquoteId(ids[i]));
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Strips SQL literal quoting from one id. For example, N'abc' loses the N and then the
        /// quotes to give abc, and 'a''b' gives a'b. Unquoted input is only trimmed.
        /// </summary>
        private static string UnquoteId(string value)
        {
            var id = value.Trim();
            // The length check of 3 requires at least N plus two quotes before the N is dropped.
            if (id.Length >= 3 && (id[0] == 'N' || id[0] == 'n') && id[1] == '\'') id = id.Substring(1);
            if (id.Length >= 2 && id[0] == '\'' && id[id.Length - 1] == '\'')
            {
                id = id.Substring(1, id.Length - 2).Replace("''", "'");
            }
            return id;
        }

        /// <summary>
        /// Returns at once when NoDanhmuc is set. Each table is added only when absent, so repeated
        /// calls do not reload it; to refresh a lookup, that table must first be removed from the
        /// DataSet.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc) return;
            if (DataSet.Tables.IndexOf("Pr_Branch") < 0)
            {
                // The branch query joins five pieces. The organization filter's column is renamed
                // to pr_branch_id, and because Replace is case-sensitive, only the lowercase
                // spelling is matched.
                var array = new string[5];
                array[0] = "select pr_branch_id as id, pr_branch_name_multi as text, pr_branch_name, sort_order from dbo.Pr_Branch where marked_deleted=0 AND ";
                array[1] = GetOrganizationFilter();
                array[2] = " AND ";
                array[3] = GetPrOrganizationFilter().Replace("pr_organization_id", "pr_branch_id");
                array[4] = " order by sort_order";
                var SQLScript = string.Concat(array);
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Branch", "id", "text", SQLScript);
            }
            if (DataSet.Tables.IndexOf("hr_leave_reason") < 0)
            {
                var text = string.Empty;
                try
                {
                    // Appending string.Empty turns a null setting into "". A missing key is
                    // caught, so text stays empty and all active reasons are loaded.
                    text = GARRERIAMain.SystemVars["xListIdLeaveReasonAdd"] + string.Empty;
                }
                catch (Exception)
                {
                }

                // When the setting lists ids, only those active reasons are loaded, with no ORDER
                // BY. Otherwise every active reason is loaded in sort_order. The web and non-web
                // paths send the same query text.
                if (GARRERIAMain.IsWeb)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // The CASE picks the English name when @is_web is 1 and the multi-language
                        // name otherwise.
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                            "hr_leave_reason", "id",
                            string.Concat("select leave_reason_id AS id, leave_reason_name_multi AS TEXT ,types_of_org, is_vice_director, sort_order,is_payroll,(CASE WHEN @is_web=1 THEN leave_reason_name_eng WHEN 1=1 THEN leave_reason_name_multi ELSE leave_reason_name_multi END) AS text  from hr_leave_reason where e_status=0 and leave_reason_id in ", Functions.PopulateString(text)));
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_leave_reason", "id",
                            "select leave_reason_id AS id, leave_reason_name_multi AS TEXT ,types_of_org, is_vice_director, sort_order,is_payroll,(CASE WHEN @is_web=1 THEN leave_reason_name_eng WHEN 1=1 THEN leave_reason_name_multi ELSE leave_reason_name_multi END) AS text  from hr_leave_reason  where e_status=0 order by sort_order asc");
                    }
                }
                else if (!string.IsNullOrEmpty(text))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_leave_reason", "id",
                        string.Concat("select leave_reason_id AS id, leave_reason_name_multi AS TEXT ,types_of_org, is_vice_director, sort_order,is_payroll,(CASE WHEN @is_web=1 THEN leave_reason_name_eng WHEN 1=1 THEN leave_reason_name_multi ELSE leave_reason_name_multi END) AS text  from hr_leave_reason where e_status=0 and leave_reason_id in ", Functions.PopulateString(text)));
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_leave_reason", "id",
                        "select leave_reason_id AS id, leave_reason_name_multi AS TEXT ,types_of_org, is_vice_director, sort_order,is_payroll,(CASE WHEN @is_web=1 THEN leave_reason_name_eng WHEN 1=1 THEN leave_reason_name_multi ELSE leave_reason_name_multi END) AS text  from hr_leave_reason  where e_status=0 order by sort_order asc");
                }
            }
            if (DataSet.Tables.IndexOf("Pr_Department") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Department", "id", "text");
            }
            if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                // Adds a copy of the shared organization table, so edits inside this DataSet do
                // not reach the shared instance.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("Pr_Status_Permission") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Status_Permission", "id", "text");
            }
            if (DataSet.Tables.IndexOf("hr_job_tran_status") < 0)
            {
                // The leading row with an empty id and text gives the list a blank choice.
                // DISTINCT applies only to that first SELECT, and the statuses are limited to
                // types_of_org '3'.
                var tSQLScript = "select distinct '' AS id, '' AS text UNION ALL select job_tran_status_id AS id, job_Tran_status_name_multi AS text from hr_job_tran_status where types_of_org='3' ";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "hr_job_tran_status", "id", "text", tSQLScript);
            }
        }
    }
}

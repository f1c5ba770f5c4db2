/*
 * Builds the checker and approver data for a job transaction as one DataSet. GetManager loads the
 * employee's job configuration rows for today's date and fills each row with the checker and
 * finisher that GetChecker returns for that row's config id. Using the last row's values, it then
 * runs two listing queries, one with the checked status and one with the approved status. The
 * checker ids returned, plus the requester, finisher and approved list, feed a final dynamic
 * approval call. The DataSet holds the checker, finish and level-add tables plus a copy of the
 * configuration table.
 */
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    using System;
    using System.Data;
    using System.Linq;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Global;
    using System.Data.Common;

    /// <summary>
    /// Container for Job offer Management
    /// </summary>
    public partial class Job_Tran_Config : ObjectBase
    {
        /// <summary>
        /// Get Checker, approver of Job Tran
        /// </summary>
        /// <param name="ftsmain">Object Main</param>
        /// <param name="job_tran_id">Id form</param>
        /// <param name="employee_id">Employee Id request</param>
        public static DataSet GetManager(GARRERIAMain ftsmain, string job_tran_id, string employee_id)
        {
            DataSet ds = new DataSet();
            // ji and config_id keep the values of the last non-deleted configuration row after the
            // loop, and every later query uses only those; with no rows, ji stays a fresh Job_item
            // and config_id stays empty.
            Job_item ji = new Job_item();
            string config_id = string.Empty;
            string role_can_check = string.Empty;
            string[] pro = new string[5];
            pro[0] = "fc_getJob_Config(";
            pro[1] = ftsmain.BuildParameterName(FieldName.EMPLOYEE_ID);
            pro[2] = ", ";
            pro[3] = ftsmain.BuildParameterName(FieldName.CREATED_DATE);
            pro[4] = ")";
            string sql = string.Concat(pro);
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, FieldName.EMPLOYEE_ID, DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, FieldName.CREATED_DATE, DbType.Date, DateTime.Today);
            DataTable dtConfig = ftsmain.DbMain.LoadDataTable(cmd, "tableGetLevel");
            foreach (DataRow row in dtConfig.Rows)
            {
                // Rows in the Deleted state are skipped because reading or writing their fields
                // throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    config_id = Functions.ToStr(row[FieldName.CONFIG_ID]);
                    ji = GetChecker(ftsmain, employee_id, job_tran_id, config_id, "");
                    // Null results become empty strings, so each row column gets an empty string
                    // rather than null, and a missing id and name give " - " in the name columns.
                    if (string.IsNullOrEmpty(ji.Employee_Id_Check)) { ji.Employee_Id_Check = string.Empty; }
                    if (string.IsNullOrEmpty(ji.Employee_Name_Check)) { ji.Employee_Name_Check = string.Empty; }
                    if (string.IsNullOrEmpty(ji.Employee_Id_Finish)) { ji.Employee_Id_Finish = string.Empty; }
                    if (string.IsNullOrEmpty(ji.Employee_Name_Finish)) { ji.Employee_Name_Finish = string.Empty; }
                    if (string.IsNullOrEmpty(ji.List_Employee_Id_Check)) { ji.List_Employee_Id_Check = string.Empty; }
                    if (string.IsNullOrEmpty(ji.List_Employee_Id_Approved)) { ji.List_Employee_Id_Approved = string.Empty; }
                    row[FieldName.EDITED_DATE] = DateTime.Now;
                    row[FieldName.EFFECTIVE_FROM_DATE] = DateTime.Today;
                    row["employee_id_check"] = ji.Employee_Id_Check;
                    row["employee_id_finish"] = ji.Employee_Id_Finish;
                    row["employee_name_check"] = string.Concat(ji.Employee_Id_Check, " - ", ji.Employee_Name_Check);
                    row["employee_name_finish"] = string.Concat(ji.Employee_Id_Finish, " - ", ji.Employee_Name_Finish);
                    row["list_employee_id_check"] = ji.List_Employee_Id_Check;
                    row["list_employee_id_approval"] = ji.List_Employee_Id_Approved;
                    row["is_visable_all"] = ji.Is_Check_Approval;
                }
            }

            // is special append for role can check
            if (ji.Is_special) { role_can_check = Sql.ROLE_CAN_CHECK; } else { role_can_check = string.Empty; }


            string[] stringChecker = new string[7];
            stringChecker[0] = "fc_hrm_admin_listUserCheckAproval('";
            // The main checker id and the extra checker list are joined with the separator and
            // passed through PopulateString before going between the quotes.
            stringChecker[1] = Functions.PopulateString(string.Concat(ji.Employee_Id_Check, Sql.LIST_COMMA_SEPARATOR, ji.List_Employee_Id_Check));
            stringChecker[2] = "', '";
            stringChecker[3] = Job_Tran_Status.CHECKED;
            stringChecker[4] = "'";
            stringChecker[5] = role_can_check;
            stringChecker[6] = ")";
            sql = string.Concat(stringChecker);
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            // The employee id is wrapped in commas, so E01 is sent as ",E01,".
            ftsmain.DbMain.AddInParameter(cmd, FieldName.EMPLOYEE_ID, DbType.String, string.Concat(",", employee_id, ","));
            ftsmain.DbMain.AddInParameter(cmd, FieldName.JOB_TRAN_ID, DbType.String, job_tran_id);
            ftsmain.DbMain.AddInParameter(cmd, FieldName.CONFIG_ID, DbType.String, config_id);
            ftsmain.DbMain.LoadDataSet(cmd, ds, TABLE_NAME_CHECKER);

            // Same call as above, but for the finisher and approved list with the approved status,
            // loaded into the finish table of the same DataSet.
            string[] stringFinish = new string[7];
            stringFinish[0] = "fc_hrm_admin_listUserCheckAproval('";
            stringFinish[1] = Functions.PopulateString(string.Concat(ji.Employee_Id_Finish, Sql.LIST_COMMA_SEPARATOR, ji.List_Employee_Id_Approved));
            stringFinish[2] = "', '";
            stringFinish[3] = Job_Tran_Status.APPROVED;
            stringFinish[4] = "'";
            stringFinish[5] = role_can_check;
            stringFinish[6] = ")";
            sql = string.Concat(stringFinish);
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, FieldName.EMPLOYEE_ID, DbType.String, string.Concat(",", employee_id, ","));
            ftsmain.DbMain.AddInParameter(cmd, FieldName.JOB_TRAN_ID, DbType.String, job_tran_id);
            ftsmain.DbMain.AddInParameter(cmd, FieldName.CONFIG_ID, DbType.String, config_id);
            ftsmain.DbMain.LoadDataSet(cmd, ds, TABLE_NAME_FINISH);
            // Deleted rows would throw on field access, so each one adds an empty entry between
            // separators instead of being dropped.
            string list_checker = string.Join(Sql.LIST_COMMA_SEPARATOR, ds.Tables[TABLE_NAME_CHECKER].AsEnumerable().Select(x => x.RowState != DataRowState.Deleted ? x["Employee_Id"].ToString() : string.Empty).ToList());

            string checker_name = Sql.PROC_CHECK_APPROVAL_DYNAMIC;
            // For requester E01, checkers C1 and C2, finisher F1 and approved list A1, the text is
            // E01, separator, C1 separator C2, separator, F1, separator, A1, separator, so a
            // separator always ends the list.
            string[] addChecker = { employee_id, Sql.LIST_COMMA_SEPARATOR, list_checker, Sql.LIST_COMMA_SEPARATOR, ji.Employee_Id_Finish, Sql.LIST_COMMA_SEPARATOR, ji.List_Employee_Id_Approved, Sql.LIST_COMMA_SEPARATOR };
            // NULL is appended straight after the populated list as the last argument text.
            sql = string.Concat(checker_name, Functions.PopulateString(string.Concat(addChecker)), "NULL");
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.LoadDataSet(cmd, ds, TABLE_NAME_LEVEL_ADD);

            // Copy gives ds its own instance of the configuration table, including the values
            // written in the loop.
            ds.Tables.Add(dtConfig.Copy());
            return ds;
        }
    }
}

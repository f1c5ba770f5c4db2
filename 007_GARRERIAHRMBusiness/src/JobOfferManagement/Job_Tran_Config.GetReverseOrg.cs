/*
 * Builds a Job_Step that lists the checkers and approvers for one job transaction, employee and
 * position, using d_jof_tran_config joined to d_jof_job_tran. Four queries run in a fixed order.
 * The first gathers org keys into listPrOrg, and the third splices that string into its IN list,
 * so the order cannot change. The second to fourth queries fill two in-memory tables with the same
 * key (seq code, employee, sequence): rows with CHECKED status go to the checker table and
 * APPROVED rows go to the approver table. The result also carries a two-column employee/org L3
 * projection of both tables.
 */
using GARRERIA.Base.Systems;
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config : GARRERIA.Base.Classes.ObjectBase
    {
        public static Job_Step GetReverseOrg(GARRERIAMain GARRERIAMain, string job_tran_id, string employee_id, string position_id = "")
        {
            #region Orgn
            // The employee argument is bound under the EMPLOYEE_ID parameter name in the first and
            // last queries.
            string user_id = employee_id;
            DataTable dt = null;
            System.Data.Common.DbCommand cmd = null;
            string query = string.Empty;
            Job_Step _job_step = new Job_Step();
            // Checker table. Columns are added in this exact order because every positional
            // Rows.Add call below supplies ten values in this order.
            DataTable dmCheckerTemp = new DataTable("dmCheckerTemp");
            DataColumn jtc_c0 = dmCheckerTemp.Columns.Add(Code.SEQ_CODE, typeof(string));
            DataColumn jtc_c1 = dmCheckerTemp.Columns.Add(Code.EMPLOYEE_ID, typeof(string));
            DataColumn jtc_c2 = dmCheckerTemp.Columns.Add(Code.SEQUENCE, typeof(int));
            DataColumn jtc_c3 = dmCheckerTemp.Columns.Add(Code.ORG_L3_KID, typeof(string));
            DataColumn jtc_c4 = dmCheckerTemp.Columns.Add(Code.ORG_L4_KID, typeof(string));
            DataColumn jtc_c5 = dmCheckerTemp.Columns.Add(Code.ORG_L5_KID, typeof(string));
            DataColumn jtc_c6 = dmCheckerTemp.Columns.Add(Code.IS_SPECIAL, typeof(bool));
            DataColumn jtc_c7 = dmCheckerTemp.Columns.Add(Code.EXTRA_EMP_STATUS, typeof(string));
            DataColumn jtc_c8 = dmCheckerTemp.Columns.Add(Code.IS_FIXED, typeof(bool));
            DataColumn jtc_c9 = dmCheckerTemp.Columns.Add(Code.ACT_STFNO, typeof(bool));
            DataTable jtc = dmCheckerTemp;
            DataColumn[] jtc_k = new DataColumn[3];
            jtc_k[0] = dmCheckerTemp.Columns[Code.SEQ_CODE];
            jtc_k[1] = dmCheckerTemp.Columns[Code.EMPLOYEE_ID];
            jtc_k[2] = dmCheckerTemp.Columns[Code.SEQUENCE];
            // The composite key lets Rows.Find look up (seq code, employee, sequence). Without the
            // Find checks below, adding a row with a duplicate key would throw.
            jtc.PrimaryKey = jtc_k;
            // Approver table, with the same schema and key as the checker table, so the same
            // ten-value positional adds fit it.
            DataTable dmApproverTemp = new DataTable("dmApproverTemp");
            DataColumn jta_c0 = dmApproverTemp.Columns.Add(Code.SEQ_CODE, typeof(string));
            DataColumn jta_c1 = dmApproverTemp.Columns.Add(Code.EMPLOYEE_ID, typeof(string));
            DataColumn jta_c2 = dmApproverTemp.Columns.Add(Code.SEQUENCE, typeof(int));
            DataColumn jta_c3 = dmApproverTemp.Columns.Add(Code.ORG_L3_KID, typeof(string));
            DataColumn jta_c4 = dmApproverTemp.Columns.Add(Code.ORG_L4_KID, typeof(string));
            DataColumn jta_c5 = dmApproverTemp.Columns.Add(Code.ORG_L5_KID, typeof(string));
            DataColumn jta_c6 = dmApproverTemp.Columns.Add(Code.IS_SPECIAL, typeof(bool));
            DataColumn jta_c7 = dmApproverTemp.Columns.Add(Code.EXTRA_EMP_STATUS, typeof(string));
            DataColumn jta_c8 = dmApproverTemp.Columns.Add(Code.IS_FIXED, typeof(bool));
            DataColumn jta_c9 = dmApproverTemp.Columns.Add(Code.ACT_STFNO, typeof(bool));
            DataTable jta = dmApproverTemp;
            DataColumn[] jta_k = new DataColumn[3];
            jta_k[0] = dmApproverTemp.Columns[Code.SEQ_CODE];
            jta_k[1] = dmApproverTemp.Columns[Code.EMPLOYEE_ID];
            jta_k[2] = dmApproverTemp.Columns[Code.SEQUENCE];
            jta.PrimaryKey = jta_k;
            #region All
            // Keeps job transaction rows whose L3, L4 and L5 org keys equal the employee's current
            // work record (end_date after sysdate). The row's position must equal both the config
            // position and the position argument. The join condition is 1=1, so all filtering
            // happens in the WHERE clause.
            query = "" +
                    "select distinct tcfg.seq_code, wrk.job_tran_id, wrk.employee_id,wrk.position_id, wrk.org_l1_kid, wrk.org_l2_kid, wrk.org_l3_kid, wrk.org_l4_kid, wrk.org_l5_kid from d_jof_tran_config tcfg  " +
                    "left join d_jof_job_tran wrk on (1=1) " +
                    "where  wrk.job_tran_id = " + GARRERIAMain.BuildParameterName(Code.JOB_TRAN_ID) + " " +
                    "and wrk.org_l3_kid = (select org_l3_kid from d_gbl_employee_work where employee_id = " + GARRERIAMain.BuildParameterName(Code.EMPLOYEE_ID) + " and end_date > sysdate) " +
                    "and wrk.org_l4_kid = (select org_l4_kid from d_gbl_employee_work where employee_id = " + GARRERIAMain.BuildParameterName(Code.EMPLOYEE_ID) + " and end_date > sysdate) " +
                    "and wrk.org_l5_kid = (select org_l5_kid from d_gbl_employee_work where employee_id = " + GARRERIAMain.BuildParameterName(Code.EMPLOYEE_ID) + " and end_date > sysdate) " +
                    "and (wrk.position_id = tcfg.position_id and wrk.position_id = " + GARRERIAMain.BuildParameterName(Code.POSITION_ID) + ") ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, Code.JOB_TRAN_ID, DbType.String, job_tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, Code.EMPLOYEE_ID, DbType.String, user_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, Code.POSITION_ID, DbType.String, position_id);
            dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "d_jof_job_tran");
            // For each row, takes the deepest non-null org key: L5, else L4, else L3. The distinct
            // values are joined with "','". For example, rows (L5 "A"), (L5 null, L4 "B") and (L5
            // "A") give "A','B". The quote characters around the whole list are added later, when
            // it is spliced into SQL.
            _job_step.listPrOrg = string.Join("','", DataTableExtensions.AsEnumerable(dt).Select(a => a.Field<string>(Code.ORG_L5_KID) ?? a.Field<string>(Code.ORG_L4_KID) ?? a.Field<string>(Code.ORG_L3_KID)).Distinct().ToList());
            #endregion

            #region Special Employee Step1
            // Special configs for the position are those with all five org levels null. They apply
            // only when the job transaction's position matches.
            query = "" +
                    "select distinct tcfg.* from d_jof_tran_config tcfg  " +
                    "left join d_jof_job_tran wrk on (1=1) " +
                    "where  wrk.job_tran_id = " + GARRERIAMain.BuildParameterName(Code.JOB_TRAN_ID) + " " +
                    "and (wrk.position_id = tcfg.position_id and wrk.position_id = " + GARRERIAMain.BuildParameterName(Code.POSITION_ID) + ") " +
                    "and tcfg.org_l1_kid is null and tcfg.org_l2_kid is null and tcfg.org_l3_kid is null and tcfg.org_l4_kid is null and tcfg.org_l5_kid is null ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, Code.JOB_TRAN_ID, DbType.String, job_tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, Code.POSITION_ID, DbType.String, position_id);
            DataTable spc = GARRERIAMain.DbMain.LoadDataTable(cmd, "d_jof_job_tran");
            // EmployeeSpecial holds the distinct non-empty EXTRA_EMP_ID values, joined in the same
            // "','" format as listPrOrg.
            _job_step.EmployeeSpecial = string.Join("','", DataTableExtensions.AsEnumerable(spc).Where(a => !string.IsNullOrEmpty(a.Field<string>(Code.EXTRA_EMP_ID))).Select(a => a.Field<string>(Code.EXTRA_EMP_ID) ?? "").Distinct().ToList());
            string sub_emp_id = string.Join("','", DataTableExtensions.AsEnumerable(spc).Where(a => !string.IsNullOrEmpty(a.Field<string>(Code.SUB_EMP_ID))).Select(a => (a.Field<string>(Code.SUB_EMP_ID) ?? "")).Distinct().ToList());
            // EmployeeExclude holds the distinct non-empty EXCEPT_EMP_ID values, in the same
            // joined format.
            _job_step.EmployeeExclude = string.Join("','", DataTableExtensions.AsEnumerable(spc).Where(a => !string.IsNullOrEmpty(a.Field<string>(Code.EXCEPT_EMP_ID))).Select(a => (a.Field<string>(Code.EXCEPT_EMP_ID) ?? "")).Distinct().ToList());
            foreach (DataRow _row in spc.Rows)
            {
                if (_row[Code.ORG_L2_KID].ToString() != user_id || _row[Code.ORG_L1_KID].ToString() != user_id || _row[Code.EMPLOYEE_ID].ToString() != user_id)
                {
                    // Rows are routed by EXTRA_EMP_STATUS. CHECKED rows go to the checkers and
                    // APPROVED rows go to the approvers. Rows with any other status are dropped.
                    // Rows added here have IS_FIXED set to true.
                    if (_row[Code.EXTRA_EMP_STATUS].ToString().Equals(Job_Tran_Status.CHECKED))
                    {
                        // Checks for the key before adding, so when keys repeat the first row wins
                        // and no constraint exception is raised.
                        if (jtc.Rows.Find(new object[] { _row[Code.SEQ_CODE], _row[Code.EMPLOYEE_ID], _row[Code.SEQUENCE] }) == null)
                            jtc.Rows.Add(_row[Code.SEQ_CODE], _row[Code.EMPLOYEE_ID], _row[Code.SEQUENCE], _row[Code.ORG_L3_ID], _row[Code.ORG_L4_KID], _row[Code.ORG_L5_KID], _row[Code.IS_SPECIAL], _row[Code.EXTRA_EMP_STATUS], true, _row[Code.ACT_STFNO]);
                    }
                    else if (_row[Code.EXTRA_EMP_STATUS].ToString().Equals(Job_Tran_Status.APPROVED))
                    {
                        if (jta.Rows.Find(new object[] { _row[Code.SEQ_CODE], _row[Code.EMPLOYEE_ID], _row[Code.SEQUENCE] }) == null)
                            jta.Rows.Add(_row[Code.SEQ_CODE], _row[Code.EMPLOYEE_ID], _row[Code.SEQUENCE], _row[Code.ORG_L3_ID], _row[Code.ORG_L4_KID], _row[Code.ORG_L5_KID], _row[Code.IS_SPECIAL], _row[Code.EXTRA_EMP_STATUS], true, _row[Code.ACT_STFNO]);
                    }
                }
            }
            #endregion

            #region Special Position Step2
            // Selects configs whose org_l5_kid is in listPrOrg. The list passes through
            // Functions.PopulateString and is wrapped in quotes inside the SQL text, not bound as
            // a parameter. Only L5 is compared, so a key that came from the L4 or L3 fallback
            // matches only a config that stores it as L5.
            query = "" +
             "select distinct tcfg.* from d_jof_tran_config tcfg  " +
             "left join d_jof_job_tran wrk on (1=1) " +
             "where  wrk.job_tran_id = " + GARRERIAMain.BuildParameterName(Code.JOB_TRAN_ID) + " " +
             "and tcfg.org_l5_kid in ('" + GARRERIA.Base.Utilities.Functions.PopulateString(_job_step.listPrOrg) + "') " +
             "and (wrk.position_id = tcfg.position_id  and wrk.position_id = " + GARRERIAMain.BuildParameterName(Code.POSITION_ID) + ") ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, Code.JOB_TRAN_ID, DbType.String, job_tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, Code.POSITION_ID, DbType.String, position_id);
            dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "d_jof_job_tran");
            // Uses the same CHECKED/APPROVED routing and first-wins duplicate handling as the
            // special employee step, with IS_FIXED true.
            foreach (DataRow _row in dt.Rows)
            {
                if (_row[Code.EXTRA_EMP_STATUS].ToString().Equals(Job_Tran_Status.CHECKED))
                {
                    if (jtc.Rows.Find(new object[] { _row[Code.SEQ_CODE], _row[Code.EMPLOYEE_ID], _row[Code.SEQUENCE] }) == null)
                        jtc.Rows.Add(_row[Code.SEQ_CODE], _row[Code.EMPLOYEE_ID], _row[Code.SEQUENCE], _row[Code.ORG_L3_ID], _row[Code.ORG_L4_KID], _row[Code.ORG_L5_KID], _row[Code.IS_SPECIAL], _row[Code.EXTRA_EMP_STATUS], true, _row[Code.ACT_STFNO]);
                }
                else if (_row[Code.EXTRA_EMP_STATUS].ToString().Equals(Job_Tran_Status.APPROVED))
                {
                    if (jta.Rows.Find(new object[] { _row[Code.SEQ_CODE], _row[Code.EMPLOYEE_ID], _row[Code.SEQUENCE] }) == null)
                        jta.Rows.Add(_row[Code.SEQ_CODE], _row[Code.EMPLOYEE_ID], _row[Code.SEQUENCE], _row[Code.ORG_L3_ID], _row[Code.ORG_L4_KID], _row[Code.ORG_L5_KID], _row[Code.IS_SPECIAL], _row[Code.EXTRA_EMP_STATUS], true, _row[Code.ACT_STFNO]);
                }
            }
            #endregion
            #endregion

            #region Default Orgn And Owner,Org-Position
            // Selects configs for the position that have not ended (end_date on or after today),
            // provided the employee has a row for this job transaction. The date is written into
            // the SQL text by Functions.ParseDate; the other values are bound as parameters.
            query = "" +
                    "select distinct tcfg.* from d_jof_tran_config tcfg  " +
                    "left join d_jof_job_tran wrk on (1=1) " +
                    "where  wrk.employee_id in (" + GARRERIAMain.BuildParameterName(Code.EMPLOYEE_ID) + ") " +
                    "and tcfg.end_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(DateTime.Today) + " " +
                    "and wrk.job_tran_id = " + GARRERIAMain.BuildParameterName(Code.JOB_TRAN_ID) + " " +
                    "and (tcfg.position_id = " + GARRERIAMain.BuildParameterName(Code.POSITION_ID) + ")";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, Code.EMPLOYEE_ID, DbType.String, user_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, Code.JOB_TRAN_ID, DbType.String, job_tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, Code.POSITION_ID, DbType.String, position_id);
            DataTable dm_OrgConfig = GARRERIAMain.DbMain.LoadDataTable(cmd, "d_jof_tran_config");

            // With no rows, both tables and listPrOrg keep what the earlier steps produced.
            if (dm_OrgConfig.Rows.Count > 0)
            {
                // listPrOrg gets a "','" separator only when it already has content, so the result
                // never starts with a separator. Distinct applies within each step only, so an org
                // key found in both steps appears twice.
                if (string.IsNullOrEmpty(_job_step.listPrOrg))
                {
                    _job_step.listPrOrg = string.Join("','", DataTableExtensions.AsEnumerable(dm_OrgConfig).Select(a => a.Field<string>(Code.ORG_L5_KID) ?? a.Field<string>(Code.ORG_L4_KID) ?? a.Field<string>(Code.ORG_L3_KID)).Distinct().ToList());
                }
                else
                    _job_step.listPrOrg = _job_step.listPrOrg + "','" + string.Join("','", DataTableExtensions.AsEnumerable(dm_OrgConfig).Select(a => a.Field<string>(Code.ORG_L5_KID) ?? a.Field<string>(Code.ORG_L4_KID) ?? a.Field<string>(Code.ORG_L3_KID)).Distinct().ToList());

                foreach (DataRow dt2 in dm_OrgConfig.Rows)
                {
                    // Each default config gets a checker at sequence 0 with status CHECKED and
                    // IS_FIXED false. Its L5 column is set to an empty string rather than the
                    // config's value.
                    if (jtc.Rows.Find(new object[] { dt2[Code.SEQ_CODE], dt2[Code.EMPLOYEE_ID], 0 }) == null)
                    {
                        jtc.Rows.Add(dt2[Code.SEQ_CODE], dt2[Code.EMPLOYEE_ID], 0, dt2[Code.ORG_L3_KID], dt2[Code.ORG_L4_KID], string.Empty, false, Job_Tran_Status.CHECKED, false, false);
                    }
                    Int32 max = 0;

                    // After the previous step a checker row always exists for this seq code and
                    // employee, either found or just added, so Max never sees an empty sequence.
                    // For example, special checkers at sequences 1 and 2 give max 2, and the
                    // approver goes at 3. With only the default row at 0, the approver goes at 1.
                    if (jtc.Rows.Count > 0)
                        max =
                            DataTableExtensions.AsEnumerable(jtc)
                                    .Where(
                                        a =>
                                            a.Field<string>(Code.SEQ_CODE) == dt2[Code.SEQ_CODE].ToString() && a.Field<string>(Code.EMPLOYEE_ID) == dt2[Code.EMPLOYEE_ID].ToString())
                                    .Select(a => a.Field<int>(Code.SEQUENCE))
                                    .Max();

                    // The approver is placed one sequence after the last checker for the same seq
                    // code and employee, with status APPROVED and IS_FIXED false. It is skipped if
                    // that key already exists.
                    if (jta.Rows.Find(new object[] { dt2[Code.SEQ_CODE], dt2[Code.EMPLOYEE_ID], max + 1 }) == null)
                    {
                        jta.Rows.Add(dt2[Code.SEQ_CODE], dt2[Code.EMPLOYEE_ID], max + 1, dt2[Code.ORG_L3_KID], dt2[Code.ORG_L4_KID], string.Empty, false, Job_Tran_Status.APPROVED, false, false);
                    }
                }
            }
            #endregion

            // The key-bearing tables themselves go into the step, so callers see every row added
            // above, with their full columns.
            _job_step.Dm_Checker = jtc;
            _job_step.Dm_Approver = jta;
            // Projects checkers to employee id and org L3, then merges the approvers' same
            // two-column projection into it.
            _job_step.Dm_Employee = jtc.DefaultView.ToTable(false, Code.EMPLOYEE_ID, Code.ORG_L3_KID);
            _job_step.Dm_Employee.Merge(jta.DefaultView.ToTable(false, Code.EMPLOYEE_ID, Code.ORG_L3_KID));
            // The projection is rebuilt with distinct set to false, so repeated employee/org pairs
            // stay in the table.
            _job_step.Dm_Employee = _job_step.Dm_Employee.DefaultView.ToTable(false, Code.EMPLOYEE_ID, Code.ORG_L3_KID);
            // The table name is fixed as "employee" regardless of which projection produced it.
            _job_step.Dm_Employee.TableName = "employee";

            return _job_step;
        }
    }
}

/*
 * Looks up the step configuration of a job transaction and picks out who may check, approve or
 * cancel at its current step group, plus the step errors and pending check steps for one employee.
 * GetStepError and getStep_Permission each run one query and reduce the result to a string: an XML
 * error text, or a semicolon-joined list of step keys. The three ByStep methods share one pattern.
 * They call GetManagerStep_ByOrder with the row's order_id and go on only if its steps table
 * exists and has rows. They then keep rows whose step_group equals the row's current_step_group
 * and whose branch_id is the row's branch, the default company key or empty.
 */
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.Common;

    public partial class Job_Tran_Config_Employee_Step : ObjectBase
    {
        /// <summary>
        /// Returns an empty string unless pr_org_id, job_tran_id and employee_id are all non-empty.
        /// For example, with employee_id "" no query runs and "" comes back.
        /// </summary>
        public static string GetStepError(GARRERIAMain ftsmain, string pr_org_id = "", string job_tran_id = "", string employee_id = "")
        {
            string xml_step_errors = string.Empty;
            if (!string.IsNullOrEmpty(pr_org_id))
            {
                if (!string.IsNullOrEmpty(job_tran_id))
                {
                    if (!string.IsNullOrEmpty(employee_id))
                    {
                        // The three ids are passed as named command parameters rather than placed
                        // in the query text.
                        string QueryV2 = WAH_Queries.GetStepError();
                        DbCommand cmd_step = ftsmain.DbMain.GetSqlStringCommand(QueryV2);
                        ftsmain.DbMain.AddInParameter(cmd_step, "pr_org_id", DbType.String, pr_org_id);
                        ftsmain.DbMain.AddInParameter(cmd_step, "job_tran_id", DbType.String, job_tran_id);
                        ftsmain.DbMain.AddInParameter(cmd_step, "employee_id", DbType.String, employee_id);


                        DataTable dt_step_error = ftsmain.DbMain.LoadDataTable(cmd_step, "step_error");



                        // ReadXmlStep turns the loaded table into a tuple, and only its first item
                        // is used. If that item is null or empty, the result stays the empty
                        // string.
                        var Step = ReadXmlStep(ftsmain, dt_step_error);
                        if (String.IsNullOrEmpty(Step.Item1) == false)
                        {
                            xml_step_errors = Step.Item1;
                        }
                    }
                }
            }

            return xml_step_errors;
        }
        /// <summary>
        /// Returns the raw step rows under the name table_name, together with the distinct keys of
        /// steps still waiting for a check.
        /// </summary>
        public static Step_Permission getStep_Permission(GARRERIAMain ftsmain, string employee_id, string job_tran_id, string table_name)
        {
            Step_Permission _Step_Permission = new Step_Permission();
            List<string> list_current_frkey_step_error = new List<string>();

            // The array is sized to WAH_Table.readordered so that every readorder_* index has a
            // slot. Slots not assigned below stay null, and PR_Org is passed as an empty string.
            string[] param1 = new string[WAH_Table.readordered.Length];
            param1[WAH_Table.readorder_JobTran] = Job_Tran_Config_Employee_Step_Info.TableName;
            param1[WAH_Table.readorder_JobTranID] = job_tran_id;
            param1[WAH_Table.readorder_TableName] = WAH_Table.tbl_Setting_System_Code_Config_Information;
            param1[WAH_Table.readorder_EmployeeID] = employee_id;
            param1[WAH_Table.readorder_PR_Org] = "";

            string strQuery_step_permission = WAH_Queries_Format.GetTranStep_ByTranID(param1);
            DataTable dt_step_permission = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(strQuery_step_permission), table_name);


            // Keeps rows whose status is CHECK and whose frkey_step is not the fixed key in the
            // literal. A row must also have an empty reject_by_step, or one that differs from its
            // own frkey_step. For example, a row with frkey_step A and reject_by_step A is
            // dropped, while one with reject_by_step B is kept.
            list_current_frkey_step_error = dt_step_permission.AsEnumerable().Where(i => i[Job_Tran_Config_Employee_Step_Info.status].ToString().StringIsEqual(Job_Tran_Config_Employee_Step_Status.CHECK)
                      && i[Job_Tran_Config_Employee_Step_Info.frkey_step].ToString().StringIsEqual("972d91de-e6c4-414f-acfa-ed067ab4331b") == false
                      && (string.IsNullOrEmpty(i[Job_Tran_Config_Employee_Step_Info.reject_by_step].ToString())
                       || i[Job_Tran_Config_Employee_Step_Info.reject_by_step].ToString().StringIsEqual(i[Job_Tran_Config_Employee_Step_Info.frkey_step].ToString()) == false)).Select(i => i[Job_Tran_Config_Employee_Step_Info.frkey_step].ToString()).ToList<string>();

            // Distinct keeps the first occurrence of each key in order, so A, B, A becomes "A;B".
            // An empty list gives "".
            _Step_Permission.list_frkey_step = String.Join(";", list_current_frkey_step_error.Distinct());
            _Step_Permission.step_Permission = dt_step_permission;

            return _Step_Permission;
        }

        /// <summary>
        /// Always returns a DataSet with two tables: USER-type checkers under
        /// tbl_HRM_Job_Type_Manager_Step and ORG-type checkers under
        /// tbl_HRM_Job_Type_Manager_Step_All. When the steps table is missing or empty, both are
        /// column-less empty tables.
        /// </summary>
        public static DataSet GetCheckerByStep(GARRERIAMain ftsmain, DataRow Row)
        {

            DataSet ds_Step = new DataSet();
            DataTable dt_Row_return = new DataTable();
            DataTable dt_Row_All_Return = new DataTable();
            DataSet dsManager = GetManagerStep_ByOrder(ftsmain, Row[Job_Tran_Info.order_id].ToString());
            if (dsManager.Tables.Contains(Job_Config_Type_Step_Manager_Info.tableSteps))
            {
                if (dsManager.Tables[Job_Config_Type_Step_Manager_Info.tableSteps].Rows.Count > 0)
                {
                    DataTable dtTranHistory = dsManager.Tables[Job_Config_Type_Step_Manager_Info.tableTranHistory];
                    DataTable dt_step_Manage = dsManager.Tables[Job_Config_Type_Step_Manager_Info.tableStepManagers];

                    // An empty current_step_group becomes -1, so only rows whose step_group is -1
                    // can match it. A non-numeric value makes Convert.ToInt32 throw.
                    int current_step_order = string.IsNullOrEmpty(Row[Job_Tran_Info.current_step_group].ToString()) ? -1 : Convert.ToInt32(Row[Job_Tran_Info.current_step_group]);


                    // USER checkers are taken only from the transaction history table and have no
                    // fallback source. The filter requires is_delete "N", is_active "Y" and the
                    // checker step type.
                    var dt_rows_User = dtTranHistory.AsEnumerable().Where(infor =>
                               infor.Field<int>(Job_Config_Type_Step_Manager_Info.step_group) == current_step_order && infor.Field<string>(Job_Config_Type_Step_Manager_Info.is_delete) == "N"
                               && infor.Field<string>(Job_Config_Type_Step_Manager_Info.is_active) == "Y" && infor.Field<string>(Job_Config_Type_Step_Manager_Info.step_type) == Job_Config_Type_Step_Manager_Info.STEP_TYPE_CHECKER && (
                   infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Row[Job_Tran_Info.branch_id].ToString() ||
                   infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Organization_Constant.DEFAULT_COMPANY_KEY ||
                   string.IsNullOrEmpty(infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id)))
                               && infor.Field<string>(Job_Config_Type_Step_Manager_Info.type) == "USER");

                    // CopyToDataTable throws on an empty sequence, so an empty result falls back
                    // to a Clone, which keeps the history columns but holds no rows.
                    DataTable dt_User = dt_rows_User.Any() ? dt_rows_User.CopyToDataTable() : dtTranHistory.Clone();
                    if (dt_User.Rows.Count > 0)
                    {
                        dt_Row_return = dt_User.Copy();
                    }

                    // ORG checkers are looked for first in the transaction history, using the same
                    // filter apart from type "ORG".
                    var dt_rows_Org = dtTranHistory.AsEnumerable().Where(infor =>
                               infor.Field<int>(Job_Config_Type_Step_Manager_Info.step_group) == current_step_order && infor.Field<string>(Job_Config_Type_Step_Manager_Info.is_delete) == "N"
                               && infor.Field<string>(Job_Config_Type_Step_Manager_Info.is_active) == "Y" && infor.Field<string>(Job_Config_Type_Step_Manager_Info.step_type) == Job_Config_Type_Step_Manager_Info.STEP_TYPE_CHECKER && (
                   infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Row[Job_Tran_Info.branch_id].ToString() ||
                   infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Organization_Constant.DEFAULT_COMPANY_KEY ||
                   string.IsNullOrEmpty(infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id)))
                               && infor.Field<string>(Job_Config_Type_Step_Manager_Info.type) == "ORG");

                    DataTable dt_Org = dt_rows_Org.Any() ? dt_rows_Org.CopyToDataTable() : dtTranHistory.Clone();
                    if (dt_Org.Rows.Count > 0)
                    {
                        dt_Row_All_Return = dt_Org.Copy();
                    }
                    else
                    {
                        // Only when the history has no ORG checker for this step are the
                        // configured step managers searched with the same filter.
                        dt_rows_Org = dt_step_Manage.AsEnumerable().Where(infor =>
                               infor.Field<int>(Job_Config_Type_Step_Manager_Info.step_group) == current_step_order && infor.Field<string>(Job_Config_Type_Step_Manager_Info.is_delete) == "N"
                               && infor.Field<string>(Job_Config_Type_Step_Manager_Info.is_active) == "Y" && infor.Field<string>(Job_Config_Type_Step_Manager_Info.step_type) == Job_Config_Type_Step_Manager_Info.STEP_TYPE_CHECKER && (
                   infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Row[Job_Tran_Info.branch_id].ToString() ||
                   infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Organization_Constant.DEFAULT_COMPANY_KEY ||
                   string.IsNullOrEmpty(infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id)))
                               && infor.Field<string>(Job_Config_Type_Step_Manager_Info.type) == "ORG");

                        // The fallback clones dt_Org, which already has the history table's
                        // columns, so an empty result keeps that schema.
                        dt_Org = dt_rows_Org.Any() ? dt_rows_Org.CopyToDataTable() : dt_Org.Clone();

                        if (dt_Org.Rows.Count > 0)
                        {
                            dt_Row_All_Return = dt_Org.Copy();
                        }
                    }
                }

            }



            // Names are set just before adding the tables. The two names differ, so the tables can
            // sit in one DataSet. Both tables are fresh or copied, so neither already belongs to
            // another DataSet, which Tables.Add would reject.
            dt_Row_return.TableName = WAH_Table.tbl_HRM_Job_Type_Manager_Step;
            ds_Step.Tables.Add(dt_Row_return);

            dt_Row_All_Return.TableName = WAH_Table.tbl_HRM_Job_Type_Manager_Step_All;
            ds_Step.Tables.Add(dt_Row_All_Return);
            return ds_Step;
        }

        /// <summary>
        /// Returns the approvers of the row's current step group, taken from the step managers
        /// table. If nothing matches, or the steps table is missing or empty, the result is a
        /// DataTable with no columns.
        /// </summary>
        public static DataTable GetApproverByStep(GARRERIAMain ftsmain, DataRow Row)
        {
            DataTable dt_Approver = new DataTable();
            DataSet dsManager = GetManagerStep_ByOrder(ftsmain, Row[Job_Tran_Info.order_id].ToString());
            if (dsManager.Tables.Contains(Job_Config_Type_Step_Manager_Info.tableSteps))
            {
                if (dsManager.Tables[Job_Config_Type_Step_Manager_Info.tableSteps].Rows.Count > 0)
                {
                    int current_step_order = string.IsNullOrEmpty(Row[Job_Tran_Info.current_step_group].ToString()) ? -1 : Convert.ToInt32(Row[Job_Tran_Info.current_step_group]);


                    DataTable dtTranHistory = dsManager.Tables[Job_Config_Type_Step_Manager_Info.tableTranHistory];

                    DataTable dt_step_Manage = dsManager.Tables[Job_Config_Type_Step_Manager_Info.tableStepManagers];

                    var dt_rows_Approver = dt_step_Manage.AsEnumerable().Where(
                     infor =>
                           infor.Field<int>(Job_Config_Type_Step_Manager_Info.step_group) == current_step_order
                           && infor.Field<string>(Job_Config_Type_Step_Manager_Info.is_delete) == "N"
                           && infor.Field<string>(Job_Config_Type_Step_Manager_Info.is_active) == "Y"
                           && infor.Field<string>(Job_Config_Type_Step_Manager_Info.step_type) == Job_Config_Type_Step_Manager_Info.STEP_TYPE_APPROVER
                           && (infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Row[Job_Tran_Info.branch_id].ToString() ||
                              infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Organization_Constant.DEFAULT_COMPANY_KEY ||
                              string.IsNullOrEmpty(infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id))));
                    // When the row's name equals the CANCEL or REJECT status, the is_delete and
                    // is_active conditions are dropped. Deleted or inactive approvers of the step
                    // then count as well.
                    if (Row[Job_Tran_Info.name].ToString().StringIsEqual(Job_Tran_Status.CANCEL)
                        || Row[Job_Tran_Info.name].ToString().StringIsEqual(Job_Tran_Status.REJECT))
                    {
                        dt_rows_Approver = dt_step_Manage.AsEnumerable().Where(
                         infor =>
                               infor.Field<int>(Job_Config_Type_Step_Manager_Info.step_group) == current_step_order
                               && infor.Field<string>(Job_Config_Type_Step_Manager_Info.step_type) == Job_Config_Type_Step_Manager_Info.STEP_TYPE_APPROVER
                               && (infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Row[Job_Tran_Info.branch_id].ToString() ||
                                  infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Organization_Constant.DEFAULT_COMPANY_KEY ||
                                  string.IsNullOrEmpty(infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id))));
                    }

                    // The Clone fallback is used because CopyToDataTable throws on an empty
                    // sequence.
                    DataTable dt_rows_Approver_Check = dt_rows_Approver.Any() ? dt_rows_Approver.CopyToDataTable() : dt_step_Manage.Clone();
                    if (dt_rows_Approver_Check.Rows.Count > 0)
                    {
                        // The highest step_group in the history, or 0 if the history is empty, is
                        // taken as the last step. For example, with history groups 1, 2 and 3,
                        // current group 2 yields only final approvers, and group 3 yields all of
                        // them.
                        int Max_Step_Order = dtTranHistory.Rows.Count > 0 ? dtTranHistory.AsEnumerable().Select(infor => infor.Field<int>(Job_Tran_Config_Employee_Step_Info.step_group)).Max() : 0;
                        // Before the last step only rows with is_final_apr = "Y" are returned, and
                        // an empty table with the manager columns is returned if none match. At or
                        // past the last step all matching approvers of the current step are returned.
                        if (current_step_order < Max_Step_Order)
                        {
                            dt_rows_Approver = dt_rows_Approver_Check.AsEnumerable().Where(infor => infor.Field<string>(Job_Config_Type_Step_Manager_Info.is_final_apr) == "Y");
                            dt_rows_Approver_Check = dt_rows_Approver.Any() ? dt_rows_Approver.CopyToDataTable() : dt_rows_Approver_Check.Clone();

                            dt_Approver = dt_rows_Approver_Check.Copy();
                        }
                        else if (current_step_order == Max_Step_Order)
                        {
                            dt_Approver = dt_rows_Approver_Check.Copy();
                        }
                        else
                        {
                            dt_Approver = dt_rows_Approver_Check.Copy();
                        }
                    }
                }
            }

            return dt_Approver;
        }
        /// <summary>
        /// Returns the canceller rows of the current step group, read from the steps table itself
        /// rather than the managers or history tables. Only rows with is_delete "N" and is_active
        /// "Y" that match the branch count.
        /// </summary>
        public static DataTable GetCancelerByStep(GARRERIAMain ftsmain, DataRow Row)
        {
            DataTable dt_Canceler = new DataTable();

            DataSet dsManager = GetManagerStep_ByOrder(ftsmain, Row[Job_Tran_Info.order_id].ToString());
            if (dsManager.Tables.Contains(Job_Config_Type_Step_Manager_Info.tableSteps))
            {
                if (dsManager.Tables[Job_Config_Type_Step_Manager_Info.tableSteps].Rows.Count > 0)
                {
                    DataTable dt_step = dsManager.Tables[Job_Config_Type_Step_Manager_Info.tableSteps];
                    int current_step_order = string.IsNullOrEmpty(Row[Job_Tran_Info.current_step_group].ToString()) ? -1 : Convert.ToInt32(Row[Job_Tran_Info.current_step_group]);

                    var dt_rows_Canceler = dt_step.AsEnumerable().Where(infor =>
                        infor.Field<int>(Job_Config_Type_Step_Manager_Info.step_group) == current_step_order && infor.Field<string>(Job_Config_Type_Step_Manager_Info.is_delete) == "N"
                        && infor.Field<string>(Job_Config_Type_Step_Manager_Info.is_active) == "Y" && infor.Field<string>(Job_Config_Type_Step_Manager_Info.step_type) == Job_Config_Type_Step_Manager_Info.STEP_TYPE_CANCELLER && (
                        infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Row[Job_Tran_Info.branch_id].ToString() ||
                        infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id) == Organization_Constant.DEFAULT_COMPANY_KEY ||
                        string.IsNullOrEmpty(infor.Field<string>(Job_Config_Type_Step_Manager_Info.branch_id))));
                    // dt_step is replaced by the filtered rows, or by an empty clone with the
                    // steps columns, so later code sees only the cancellers.
                    dt_step = dt_rows_Canceler.Any() ? dt_rows_Canceler.CopyToDataTable() : dt_step.Clone();
                    if (dt_step.Rows.Count > 0)
                    {
                        dt_Canceler = dt_step.Copy();
                    }
                }
            }
            // With no steps, or no canceller matching the step, this is a DataTable with no
            // columns.
            return dt_Canceler;
        }
    }
}

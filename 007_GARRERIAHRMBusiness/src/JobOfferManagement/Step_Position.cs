/*
 * Works out where a job offer transaction stands in its step workflow for one employee and one
 * action, and which step and approver go with it. GetStepPosition reads the step list stored as
 * JSON in the row and sends the work to a helper by status: GetStepCancel for CANCEL,
 * GetStepReject for REJECT and GetStepNext for any other status. Each helper checks that the
 * employee's id appears in the step text or the approved-stack JSON, and throws a permission
 * exception when it does not. It then copies step id, employee id and status from the matching row
 * into a new Step_Position. Every method is static and works only on the arguments it is given, so
 * call order does not matter.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    /// <summary>
    /// Holds the result of a step lookup. Fields that no matching row fills keep their defaults, 0
    /// for ints and null for strings, so callers must treat Step_Id 0 or a null Next_Employee_Id as
    /// "not found".
    /// </summary>
    public class Step_Position
    {
        public Step_Position()
        {

        }
        /// <summary>
        /// Step held by the acting employee, read from the row of the step list or approved stack
        /// that matched.
        /// </summary>
        public int Step_Id { get; set; }
        public string Step_Employee_Id { get; set; }
        public string Status_Id { get; set; }
        /// <summary>
        /// Filled only from the approved-stack JSON, so it stays 0 when the row has no
        /// approved-stack column or no entry matches.
        /// </summary>
        public int Next_Step_Id { get; set; }
        public string Next_Employee_Id { get; set; }
        public string Next_Status_Id { get; set; }
        /// <summary>
        /// Set only by GetStepNext; the cancel and reject paths leave it null.
        /// </summary>
        public string Employee_Id_Approved { get; set; }
        /// <summary>
        /// Returns an empty Step_Position, without throwing, when the row's table lacks the step id
        /// column or the JSON column. IsCancelFromApproved reaches only the cancel and reject
        /// helpers, IsApprovedFromCancel only GetStepNext, and nextStep only GetStepReject. A null
        /// status_id throws NullReferenceException at the Equals calls.
        /// </summary>
        public static Step_Position GetStepPosition(Base.Systems.GARRERIAMain GarreriaMain,
            DataRow row, string step_employee_id, string status_id,
            bool IsCancelFromApproved = false,
            bool IsApprovedFromCancel = false, int nextStep = -1)
        {
            Step_Position step = new Step_Position();
            if (row.Table.Columns.Contains(ConstantSql.COL_STEP_ID))
            {
                if (row.Table.Columns.Contains(ConstantSql.COL_JSON))
                {
                    // Used only for the substring permission checks, with every occurrence of
                    // COL_STAUS_NEW_LINE removed. The DataTable below is parsed from the
                    // unmodified column text, so the two views can differ in those characters.
                    string stepNow = row[ConstantSql.COL_JSON].ToString().Replace(ConstantSql.COL_STAUS_NEW_LINE, "");
                    // Json.NET builds one DataRow per JSON object, so the text must be an array of
                    // objects; malformed JSON throws here before any permission check.
                    DataTable dt = JsonConvert.DeserializeObject<DataTable>(row[ConstantSql.COL_JSON].ToString());
                    if (status_id.Equals(Job_Tran_Status.CANCEL))
                    {
                        step = GetStepCancel(GarreriaMain, stepNow, dt, row, step_employee_id, status_id, IsCancelFromApproved);
                    }
                    else if (status_id.Equals(Job_Tran_Status.REJECT))
                    {
                        step = GetStepReject(GarreriaMain, stepNow, dt, row, step_employee_id, status_id, IsCancelFromApproved, nextStep);
                    }
                    else
                    {
                        step = GetStepNext(GarreriaMain, stepNow, dt, row, step_employee_id, status_id, IsApprovedFromCancel);
                    }
                }
            }
            return step;
        }
        /// <summary>
        /// Has three branches. A plain reject (IsCancelFromApproved false) and a
        /// cancel-from-approved on a row already APPROVED both run the same text check and
        /// step-list lookup. Any other cancel-from-approved falls to the approved stack, keyed on
        /// the logged-in user. For example, a plain reject by a listed employee with nextStep 3
        /// takes the step from dt and the Next_* fields from the approved-stack row that COL_SQL_4
        /// selects with 3.
        /// </summary>
        public static Step_Position GetStepReject(Base.Systems.GARRERIAMain GarreriaMain, string stepnow, DataTable dt, DataRow row,
            string step_employee_id, string status_id, bool IsCancelFromApproved, int nextStep)
        {
            Step_Position result = new Step_Position();
            if (IsCancelFromApproved == false)
            {
                // The check passes when either pattern, formatted with the employee id, occurs
                // anywhere in the step text; it throws only when both are missing.
                if (stepnow.IndexOf(string.Format(ConstantSql.COL_SQL_1, step_employee_id)) == -1)
                {
                    if (stepnow.IndexOf(string.Format(ConstantSql.COL_SQL_2, step_employee_id)) == -1)
                    {
                        throw new Exception(ConstantSql.COL_STAUS_EMPLOYEE_PERMISSSION);
                    }
                }
                // Passing the text check does not promise a row here: if the filter selects
                // nothing, the result comes back empty instead of throwing.
                DataRow[] rows = dt.Select(string.Format(ConstantSql.COL_SQL_3, step_employee_id));
                // Comparing Length with Customize_Constant.VALUE_0 keeps the index VALUE_0 used on
                // the next lines inside the array.
                if (rows.Length > Customize_Constant.VALUE_0)
                {
                    result.Step_Id = Convert.ToInt32(rows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                    result.Step_Employee_Id = rows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                    result.Status_Id = rows[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                    // The approved stack is read only when nextStep exceeds
                    // Customize_Constant.VALUE_0; otherwise the Next_* fields stay at their
                    // defaults.
                    if (nextStep > Customize_Constant.VALUE_0)
                    {
                        if (row.Table.Columns.Contains(ConstantSql.COL_APPROVED_STACK))
                        {
                            DataTable dtApproved = JsonConvert.DeserializeObject<DataTable>(row[ConstantSql.COL_APPROVED_STACK].ToString());
                            DataRow[] rowApprovedStacks = dtApproved.Select(string.Format(ConstantSql.COL_SQL_4, nextStep));
                            if (rowApprovedStacks.Length > Customize_Constant.VALUE_0)
                            {
                                result.Next_Step_Id = Convert.ToInt32(rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                                result.Next_Employee_Id = rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                                result.Next_Status_Id = rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                            }
                        }
                    }
                }
            }
            else if (row[ConstantSql.COL_STATUS_ID].ToString() == Job_Tran_Status.APPROVED)
            {
                if (stepnow.IndexOf(string.Format(ConstantSql.COL_SQL_1, step_employee_id)) == -1)
                {
                    if (stepnow.IndexOf(string.Format(ConstantSql.COL_SQL_2, step_employee_id)) == -1)
                    {
                        throw new Exception(ConstantSql.COL_STAUS_EMPLOYEE_PERMISSSION);
                    }
                }
                DataRow[] rows = dt.Select(string.Format(ConstantSql.COL_SQL_3, step_employee_id));
                if (rows.Length > Customize_Constant.VALUE_0)
                {
                    result.Step_Id = Convert.ToInt32(rows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                    result.Step_Employee_Id = rows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                    result.Status_Id = rows[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                    if (nextStep > Customize_Constant.VALUE_0)
                    {
                        if (row.Table.Columns.Contains(ConstantSql.COL_APPROVED_STACK))
                        {
                            DataTable dtApproved = JsonConvert.DeserializeObject<DataTable>(row[ConstantSql.COL_APPROVED_STACK].ToString());
                            DataRow[] rowApprovedStacks = dtApproved.Select(string.Format(ConstantSql.COL_SQL_4, nextStep));
                            if (rowApprovedStacks.Length > Customize_Constant.VALUE_0)
                            {
                                result.Next_Step_Id = Convert.ToInt32(rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                                result.Next_Employee_Id = rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                                result.Next_Status_Id = rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                // No step-text check runs on this path. When the row has no approved-stack column,
                // nothing is looked up and an empty result comes back without an exception.
                if (row.Table.Columns.Contains(ConstantSql.COL_APPROVED_STACK))
                {
                    DataTable dtApproved = JsonConvert.DeserializeObject<DataTable>(row[ConstantSql.COL_APPROVED_STACK].ToString());
                    // The filter uses the row's own step id, the APPROVED status and the logged-in
                    // user's employee id from GarreriaMain, not the step_employee_id argument.
                    DataRow[] rowApprovedStacks = dtApproved.Select(string.Format(ConstantSql.COL_SQL_5,
                        Convert.ToInt32(row[ConstantSql.COL_STEP_ID]), Job_Tran_Status.APPROVED, GarreriaMain.UserInfo.EmployeeId));
                    if (rowApprovedStacks.Length > Customize_Constant.VALUE_0)
                    {
                        result.Step_Id = Convert.ToInt32(rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                        result.Step_Employee_Id = rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                        result.Status_Id = rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                        if (nextStep > Customize_Constant.VALUE_0)
                        {
                            // COL_SQL_6 is used with no format arguments, so the row chosen here
                            // does not depend on nextStep's value; nextStep only decides whether
                            // this lookup runs.
                            DataRow[] nextRows = dtApproved.Select(ConstantSql.COL_SQL_6);
                            if (nextRows.Length > Customize_Constant.VALUE_0)
                            {
                                result.Next_Step_Id = Convert.ToInt32(nextRows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                                result.Next_Employee_Id = nextRows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                                result.Next_Status_Id = nextRows[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                            }
                        }
                    }
                    else
                    {
                        // Throws when the logged-in user has no matching approved-stack entry for
                        // this step.
                        throw new Exception(ConstantSql.COL_STAUS_EMPLOYEE_PERMISSSION);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Follows the same three-branch shape as GetStepReject but never fills the Next_* fields,
        /// so a cancel result carries only the current step.
        /// </summary>
        public static Step_Position GetStepCancel(Base.Systems.GARRERIAMain GarreriaMain, string stepnow, DataTable dt, DataRow row,
            string step_employee_id, string status_id, bool IsCancelFromApproved)
        {
            Step_Position result = new Step_Position();
            if (IsCancelFromApproved == false)
            {
                if (stepnow.IndexOf(string.Format(ConstantSql.COL_SQL_1, step_employee_id)) == -1)
                {
                    if (stepnow.IndexOf(string.Format(ConstantSql.COL_SQL_2, step_employee_id)) == -1)
                    {
                        throw new Exception(ConstantSql.COL_STAUS_EMPLOYEE_PERMISSSION);
                    }
                }
                DataRow[] rows = dt.Select(string.Format(ConstantSql.COL_SQL_3, step_employee_id));
                if (rows.Length > Customize_Constant.VALUE_0)
                {
                    result.Step_Id = Convert.ToInt32(rows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                    result.Step_Employee_Id = rows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                    result.Status_Id = rows[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                }
            }
            else if (row[ConstantSql.COL_STATUS_ID].ToString() == Job_Tran_Status.APPROVED)
            {
                if (stepnow.IndexOf(string.Format(ConstantSql.COL_SQL_1, step_employee_id)) == -1)
                {
                    if (stepnow.IndexOf(string.Format(ConstantSql.COL_SQL_2, step_employee_id)) == -1)
                    {
                        throw new Exception(ConstantSql.COL_STAUS_EMPLOYEE_PERMISSSION);
                    }
                }
                DataRow[] rows = dt.Select(string.Format(ConstantSql.COL_SQL_3, step_employee_id));
                if (rows.Length > Customize_Constant.VALUE_0)
                {
                    result.Step_Id = Convert.ToInt32(rows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                    result.Step_Employee_Id = rows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                    result.Status_Id = rows[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                }
            }
            else
            {
                if (row.Table.Columns.Contains(ConstantSql.COL_APPROVED_STACK))
                {
                    DataTable dtApproved = JsonConvert.DeserializeObject<DataTable>(row[ConstantSql.COL_APPROVED_STACK].ToString());
                    // Matches on the row's step id and the logged-in user's employee id, and
                    // passes both APPROVED and CANCEL statuses to COL_SQL_7; no match throws.
                    DataRow[] rowApprovedStacks = dtApproved.Select(string.Format(ConstantSql.COL_SQL_7,
                        Convert.ToInt32(row[ConstantSql.COL_STEP_ID]), GarreriaMain.UserInfo.EmployeeId, Job_Tran_Status.APPROVED, Job_Tran_Status.CANCEL));
                    if (rowApprovedStacks.Length > Customize_Constant.VALUE_0)
                    {
                        result.Step_Id = Convert.ToInt32(rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                        result.Step_Employee_Id = rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                        result.Status_Id = rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                    }
                    else
                    {
                        throw new Exception(ConstantSql.COL_STAUS_EMPLOYEE_PERMISSSION);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Resolves the acting employee's step for statuses other than CANCEL and REJECT, plus the
        /// following step and the approver. Unlike the other two helpers, the text check and the
        /// step-list filter include status_id as well as the employee id.
        /// </summary>
        public static Step_Position GetStepNext(Base.Systems.GARRERIAMain GarreriaMain, string stepnow, DataTable dt, DataRow row,
            string step_employee_id, string status_id, bool IsApprovedFromCancel)
        {
            Step_Position result = new Step_Position();
            // This shortcut applies only when the row is CANCEL. With the flag set on any other
            // row, control falls through to the normal path below.
            if (IsApprovedFromCancel == true)
            {
                if (row[ConstantSql.COL_STATUS_ID].ToString().Equals(Job_Tran_Status.CANCEL))
                {
                    if (row.Table.Columns.Contains(ConstantSql.COL_APPROVED_STACK))
                    {
                        DataTable dtApproved = JsonConvert.DeserializeObject<DataTable>(row[ConstantSql.COL_APPROVED_STACK].ToString());
                        // Selects by the employee argument, the row's step id and APPROVED status;
                        // the first match supplies both the step and the approver.
                        DataRow[] approvedRows = dtApproved.Select(string.Format(ConstantSql.COL_SQL_8,
                            step_employee_id, Convert.ToInt32(row[ConstantSql.COL_STEP_ID]), Job_Tran_Status.APPROVED));
                        if (approvedRows.Length > Customize_Constant.VALUE_0)
                        {
                            result.Step_Id = Convert.ToInt32(approvedRows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                            result.Step_Employee_Id = approvedRows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                            result.Status_Id = approvedRows[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                            // The approver is the same employee id as Step_Employee_Id, read from
                            // the matched approved-stack row.
                            result.Employee_Id_Approved = approvedRows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                            return result;
                        }
                        else
                        {
                            throw new Exception(ConstantSql.COL_STAUS_EMPLOYEE_PERMISSSION);
                        }
                    }
                    // Reached only when the row has no approved-stack column, so restoring
                    // approval from a cancelled row cannot go ahead without that history.
                    throw new Exception(ConstantSql.COL_STAUS_NO_ACTION_APPROVED);
                }
            }
            // Both patterns take the employee id and status_id; the method throws only when
            // neither occurs in the step text.
            if (stepnow.IndexOf(string.Format(ConstantSql.COL_SQL_9, step_employee_id, status_id)) == -1)
            {
                if (stepnow.IndexOf(string.Format(ConstantSql.COL_SQL_10, step_employee_id, status_id)) == -1)
                {
                    throw new Exception(ConstantSql.COL_STAUS_EMPLOYEE_PERMISSSION);
                }
            }
            // As in the other helpers, passing the text check does not promise a row, and an empty
            // selection returns a default result.
            DataRow[] rows = dt.Select(string.Format(ConstantSql.COL_SQL_11, step_employee_id, status_id));
            if (rows.Length > Customize_Constant.VALUE_0)
            {
                result.Step_Id = Convert.ToInt32(rows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                result.Step_Employee_Id = rows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                result.Status_Id = rows[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                // The Next_* fields and Employee_Id_Approved are filled only when the
                // approved-stack column exists; otherwise only the current step is returned.
                if (row.Table.Columns.Contains(ConstantSql.COL_APPROVED_STACK))
                {
                    DataTable dtApproved = JsonConvert.DeserializeObject<DataTable>(row[ConstantSql.COL_APPROVED_STACK].ToString());
                    // The next step is keyed on the step just found, result.Step_Id, whereas
                    // GetStepReject keys it on its nextStep argument.
                    DataRow[] rowApprovedStacks = dtApproved.Select(string.Format(ConstantSql.COL_SQL_4, result.Step_Id));
                    if (rowApprovedStacks.Length > Customize_Constant.VALUE_0)
                    {
                        result.Next_Step_Id = Convert.ToInt32(rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_ID]);
                        result.Next_Employee_Id = rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                        result.Next_Status_Id = rowApprovedStacks[Customize_Constant.VALUE_0][ConstantSql.COL_STATUS_ID].ToString();
                    }
                    // When the action itself is APPROVED, the acting employee is the approver. For
                    // any other status, the approver comes from the approved-stack entry for this
                    // step with APPROVED status, and stays null if there is none.
                    if (status_id.Equals(Job_Tran_Status.APPROVED))
                    {
                        result.Employee_Id_Approved = rows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                    }
                    else
                    {
                        DataRow[] addApprovedRows = dtApproved.Select(string.Format(ConstantSql.COL_SQL_12, result.Step_Id, Job_Tran_Status.APPROVED));
                        if (addApprovedRows.Length > Customize_Constant.VALUE_0)
                        {
                            result.Employee_Id_Approved = addApprovedRows[Customize_Constant.VALUE_0][ConstantSql.COL_STEP_EMPLOYEE_ID].ToString();
                        }
                    }
                }
            }
            return result;
        }
    }
}

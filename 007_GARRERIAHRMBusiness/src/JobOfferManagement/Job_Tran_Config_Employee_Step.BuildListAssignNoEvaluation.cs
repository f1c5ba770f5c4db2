/*
 * Builds a table of evaluation assignment rows for one job step from a user-config query that is
 * retried with looser filters until it returns rows. A detail row supplies the job, department,
 * node and employee values that are stamped onto the new rows. Each config row is expanded into
 * zero or more assignment rows. Which expansion applies depends on whether the config row names an
 * employee, a department pattern, an anyone-will-vote flag, or an inspector id to look up in a
 * caller-supplied people map. The table then passes through SetDefaultInspectUser and then
 * AssignUser, and AssignUser's result is returned.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config_Employee_Step : ObjectBase
    {
        /// <summary>
        /// pVresion is bound as the Program_GUIDString parameter on every config query. dicPeople
        /// is read only for config rows with no employee, no department and no anyone-will-vote
        /// flag. Department is read only for config rows that have a department but no employee,
        /// and it must be non-null there.
        /// </summary>
        private static DataTable buildListAssignNoEvaluation(GARRERIAMain pGARRERIAMain, string pVresion, string pStep_GUIDString, DataRow pDetailRow, Dictionary<int, eStep> dicPeople = null, DataRow Department = null)
        {
            DbCommand dbCommand;
            DataTable loTableUserConfig = new DataTable();
            DataTable loTableAssignEvaluation = new DataTable();
            string loSql = string.Empty;
            // These six values are read once from the detail row and reused for every generated
            // row; the node GUID is used only by the last fallback query. The EmployeeID column
            // name comes from Job_Tran_Config_Employee_Step_Definition_Detail_Meta, not this
            // class's own meta.
            string lcNode_GUIDString = Convert.ToString(pDetailRow[Job_Tran_Config_Employee_Step_Meta.Node_GUIDString]);
            string lcJob_GUIDString = Convert.ToString(pDetailRow[Job_Tran_Config_Employee_Step_Meta.Job_GUIDString]);
            string lcDepartment_GUIDString = Convert.ToString(pDetailRow[Job_Tran_Config_Employee_Step_Meta.Department_GUIDString]);

            string lcEmployeeName = Convert.ToString(pDetailRow[Job_Tran_Config_Employee_Step_Meta.EmployeeName]);
            string lcEmployeeEmail = Convert.ToString(pDetailRow[Job_Tran_Config_Employee_Step_Meta.EmployeeEmail]);
            string lcEmployeeID = Convert.ToString(pDetailRow[Job_Tran_Config_Employee_Step_Definition_Detail_Meta.EmployeeID]);
            //Lay tu the table Assign Evaluation
            loSql = SQLDef.SQLAssign_Evaluation_Event_Get_UserConfig;
            // This load runs the config SQL with no parameters. Its columns shape every row
            // created with NewRow below, and any rows it returns stay in the final result.
            loTableAssignEvaluation = pGARRERIAMain.DbMain.LoadDataTable(pGARRERIAMain.DbMain.GetSqlStringCommand(loSql), nameof(loTableAssignEvaluation));
            #region LoadAssignEvaluation
            loSql = SQLDef.SQLAssign_Evaluation_Event_Get_UserConfig;
            // First attempt filters by program, step and job together.
            dbCommand = pGARRERIAMain.DbMain.GetSqlStringCommand(loSql);
            pGARRERIAMain.DbMain.AddInParameter(dbCommand, Program_Tran_Evaluation_Meta.Program_GUIDString, DbType.String, pVresion);
            pGARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Config_Employee_Step_Meta.Step_GUIDString, DbType.String, pStep_GUIDString);
            pGARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Config_Employee_Step_Meta.Job_GUIDString, DbType.String, lcJob_GUIDString);

            loTableUserConfig = pGARRERIAMain.DbMain.LoadDataTable(dbCommand, "loTableUserConfig");

            //Trường hợp khỏi tạo
            if (loTableUserConfig.Rows.Count == 0)
            {
                // The fallbacks and the row-building loop sit inside this branch, which runs only
                // when the first query returns nothing. If the first query finds rows, nothing is
                // added and only the rows from the unparameterised load go on. The fallbacks then
                // try program and step, then program, job and department, then program and job,
                // and finally the node GUID.
                loSql = SQLDef.SQLAssign_Evaluation_Event_Get_UserConfig;
                dbCommand = pGARRERIAMain.DbMain.GetSqlStringCommand(loSql);
                pGARRERIAMain.DbMain.AddInParameter(dbCommand, Program_Tran_Evaluation_Meta.Program_GUIDString, DbType.String, pVresion);
                pGARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Config_Employee_Step_Meta.Step_GUIDString, DbType.String, pStep_GUIDString);

                loTableUserConfig = pGARRERIAMain.DbMain.LoadDataTable(dbCommand, "loTableUserConfig");
                if (loTableUserConfig.Rows.Count == 0)
                {
                    loSql = SQLDef.SQLAssign_Evaluation_Event_Get_UserConfig;
                    dbCommand = pGARRERIAMain.DbMain.GetSqlStringCommand(loSql);
                    pGARRERIAMain.DbMain.AddInParameter(dbCommand, Program_Tran_Evaluation_Meta.Program_GUIDString, DbType.String, pVresion);
                    pGARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Config_Employee_Step_Meta.Job_GUIDString, DbType.String, lcJob_GUIDString);
                    pGARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Config_Employee_Step_Meta.Department_GUIDString, DbType.String, lcDepartment_GUIDString);

                    loTableUserConfig = pGARRERIAMain.DbMain.LoadDataTable(dbCommand, "loTableUserConfig");
                    if (loTableUserConfig.Rows.Count == 0)
                    {
                        loSql = SQLDef.SQLAssign_Evaluation_Event_Get_UserConfig;
                        dbCommand = pGARRERIAMain.DbMain.GetSqlStringCommand(loSql);
                        pGARRERIAMain.DbMain.AddInParameter(dbCommand, Program_Tran_Evaluation_Meta.Program_GUIDString, DbType.String, pVresion);
                        pGARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Config_Employee_Step_Meta.Job_GUIDString, DbType.String, lcJob_GUIDString);

                        loTableUserConfig = pGARRERIAMain.DbMain.LoadDataTable(dbCommand, "loTableUserConfig");
                        if (loTableUserConfig.Rows.Count == 0)
                        {
                            // loSql still holds the same config SQL. The node GUID is bound under
                            // the Job_GUIDString parameter name, so the query's job filter is
                            // matched against the node.
                            dbCommand = pGARRERIAMain.DbMain.GetSqlStringCommand(loSql);
                            pGARRERIAMain.DbMain.AddInParameter(dbCommand, Program_Tran_Evaluation_Meta.Program_GUIDString, DbType.String, pVresion);
                            pGARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Config_Employee_Step_Meta.Job_GUIDString, DbType.String, lcNode_GUIDString);

                            loTableUserConfig = pGARRERIAMain.DbMain.LoadDataTable(dbCommand, "loTableUserConfig");
                        }
                    }
                }
                // The loop iterates whichever table the last attempt produced; if all five
                // attempts are empty, nothing is added here.
                foreach (DataRow vRow in loTableUserConfig.Rows)
                {
                    // Rows in the Unchanged state are skipped and produce no assignment.
                    if (vRow.RowState != DataRowState.Unchanged)
                    {
                        if (string.IsNullOrEmpty(vRow[Job_Tran_Config_Employee_Step_Meta.EmployeeID].ToString()))
                        {
                            if (string.IsNullOrEmpty(vRow[Job_Tran_Config_Employee_Step_Meta.Department_GUIDString].ToString()))
                            {
                                // An empty or null AnyoneWillVote counts as false. A non-empty
                                // value must be convertible by Convert.ToBoolean, or the exception
                                // propagates out of this method. When the flag is true, one row is
                                // built carrying the detail row's own employee id, name and email.
                                if (!string.IsNullOrEmpty(vRow[Job_Tran_Config_Employee_Step_Meta.AnyoneWillVote].ToString())
                                    && Convert.ToBoolean(vRow[Job_Tran_Config_Employee_Step_Meta.AnyoneWillVote]))
                                {
                                    DataRow vNewRow = loTableAssignEvaluation.NewRow();
                                    vNewRow = ConvertRow2Rowdetail(vNewRow, vRow);
                                    vNewRow[Job_Tran_Config_Employee_Step_Meta.Step_GUIDString] = pStep_GUIDString;
                                    vNewRow[Job_Tran_Config_Employee_Step_Meta.Job_GUIDString] = lcJob_GUIDString;
                                    // The Department column is optional in the target table,
                                    // because setting a missing column would throw. Step and job
                                    // are assigned without a check, so the target table must
                                    // contain those columns.
                                    if (vNewRow.Table.Columns.Contains(Job_Tran_Config_Employee_Step_Meta.Department_GUIDString))
                                    {
                                        vNewRow[Job_Tran_Config_Employee_Step_Meta.Department_GUIDString] = lcDepartment_GUIDString;
                                    }
                                    vNewRow[Job_Tran_Config_Employee_Step_Meta.EmployeeID] = lcEmployeeID;
                                    vNewRow[Job_Tran_Config_Employee_Step_Meta.EmployeeName] = lcEmployeeName;
                                    vNewRow[Job_Tran_Config_Employee_Step_Meta.EmployeeEmail] = lcEmployeeEmail;
                                    loTableAssignEvaluation.Rows.Add(vNewRow);
                                }
                                else
                                {
                                    // With a null or empty people map, a config row that reaches
                                    // this branch produces no assignment.
                                    if (dicPeople != null)
                                    {
                                        if (dicPeople.Count > 0)
                                        {

                                            try
                                            {
                                                // InspectUserID must convert to int. DBNull or
                                                // non-numeric text throws, and the empty catch below
                                                // drops the row silently. For example, InspectUserID
                                                // "7" with key 7 in dicPeople yields a row with
                                                // dicPeople[7].Id, Name and Mail; if the key is
                                                // absent, no row is added.
                                                int lastInspectId = Convert.ToInt32(vRow[Job_Tran_Config_Employee_Step_Meta.InspectUserID]);
                                                if (dicPeople.ContainsKey(lastInspectId))
                                                {
                                                    DataRow newRow = loTableAssignEvaluation.NewRow();
                                                    newRow = ConvertRow2Rowdetail(newRow, vRow);
                                                    newRow[Job_Tran_Config_Employee_Step_Meta.Step_GUIDString] = pStep_GUIDString;
                                                    newRow[Job_Tran_Config_Employee_Step_Meta.Job_GUIDString] = lcJob_GUIDString;
                                                    if (newRow.Table.Columns.Contains(Job_Tran_Config_Employee_Step_Meta.Department_GUIDString))
                                                    {
                                                        newRow[Job_Tran_Config_Employee_Step_Meta.Department_GUIDString] = lcDepartment_GUIDString;
                                                    }
                                                    newRow[Job_Tran_Config_Employee_Step_Meta.EmployeeID] = dicPeople[lastInspectId].Id;
                                                    newRow[Job_Tran_Config_Employee_Step_Meta.EmployeeName] = dicPeople[lastInspectId].Name;
                                                    newRow[Job_Tran_Config_Employee_Step_Meta.EmployeeEmail] = dicPeople[lastInspectId].Mail;
                                                    loTableAssignEvaluation.Rows.Add(newRow);
                                                }
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The Id text is treated as a template whose "[[Department]]"
                                // token is replaced by "D" plus the department's Key. For example,
                                // Id "[[Department]]" with Key 12 becomes "D12". A null Department
                                // throws NullReferenceException here, which is not caught.
                                var combineDepartmenttxt = vRow[Job_Tran_Config_Employee_Step_Meta.Id].ToString().Replace("[[Department]]", "D" + Department["Key"].ToString());
                                // The PopulateString output is inserted into the shared SQL
                                // template with string.Format and executed. Each returned row
                                // becomes one assignment row, and an empty result adds none.
                                var sql = string.Format(SQLDef.SQLSharedFunction_PopulateString, Functions.PopulateString(combineDepartmenttxt));
                                DataTable replace = pGARRERIAMain.DbMain.LoadDataTable(pGARRERIAMain.DbMain.GetSqlStringCommand(sql), "DataTable");

                                foreach (DataRow replaceRow in replace.Rows)
                                {
                                    DataRow newRow = loTableAssignEvaluation.NewRow();
                                    newRow = ConvertRow2Rowdetail(newRow, vRow);
                                    newRow[Job_Tran_Config_Employee_Step_Meta.Step_GUIDString] = pStep_GUIDString;
                                    newRow[Job_Tran_Config_Employee_Step_Meta.Job_GUIDString] = lcJob_GUIDString;
                                    if (newRow.Table.Columns.Contains(Job_Tran_Config_Employee_Step_Meta.Department_GUIDString))
                                    {
                                        newRow[Job_Tran_Config_Employee_Step_Meta.Department_GUIDString] = lcDepartment_GUIDString;
                                    }
                                    // The employee id, name and email come from the returned row,
                                    // not from the detail row.
                                    newRow[Job_Tran_Config_Employee_Step_Meta.EmployeeID] = replaceRow[Job_Tran_Config_Employee_Step_Meta.EmployeeID];
                                    newRow[Job_Tran_Config_Employee_Step_Meta.EmployeeName] = replaceRow[Job_Tran_Config_Employee_Step_Meta.EmployeeName];
                                    newRow[Job_Tran_Config_Employee_Step_Meta.EmployeeEmail] = replaceRow[Job_Tran_Config_Employee_Step_Meta.EmployeeEmail];
                                    loTableAssignEvaluation.Rows.Add(newRow);
                                }
                            }
                        }
                        else
                        {
                            // The config row already names an employee, so it is copied with step,
                            // job and department overwritten; the employee fields are left as
                            // ConvertRow2Rowdetail set them.
                            DataRow newRow = loTableAssignEvaluation.NewRow();
                            newRow = ConvertRow2Rowdetail(newRow, vRow);
                            newRow[Job_Tran_Config_Employee_Step_Meta.Step_GUIDString] = pStep_GUIDString;
                            newRow[Job_Tran_Config_Employee_Step_Meta.Job_GUIDString] = lcJob_GUIDString;
                            if (newRow.Table.Columns.Contains(Job_Tran_Config_Employee_Step_Meta.Department_GUIDString))
                            {
                                newRow[Job_Tran_Config_Employee_Step_Meta.Department_GUIDString] = lcDepartment_GUIDString;
                            }
                            loTableAssignEvaluation.Rows.Add(newRow);
                        }
                    }
                }
            }
            #endregion

            // The assembled table is passed to SetDefaultInspectUser first. Its result is then
            // passed to AssignUser together with the step and the detail row's job GUID.
            loTableAssignEvaluation = SetDefaultInspectUser(pGARRERIAMain, loTableAssignEvaluation, pVresion);
            return AssignUser(pGARRERIAMain, loTableAssignEvaluation, pVresion, pStep_GUIDString, lcJob_GUIDString);
        }
    }
}

/*
 * Builds the evaluation step chain for the current user on one job transaction, organization and
 * position, and returns it as a DataSet of three step tables. The method loads the user's current
 * saved steps and the organization's configuration rows. It expands each configuration row into
 * one row per next employee, in three groups, and checks whether every expanded row already exists
 * among the saved steps. If any is missing, it inserts the whole chain under a new key, closes the
 * user's older step rows and saves. Either way it then copies the saved steps into tables named
 * GET_STEP_EVA, GET_STEP_EVA_FINISH and GET_STEP_EVA_2, or returns no tables at all when the
 * configuration already has an evaluation start status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Emp_Kpi_New: ObjectBase
    {

        /// <summary>
        /// Returns the step tables for the current user; fr_key_Step receives the group key of the
        /// steps, and isChange_Config_Step is true only when a new chain was written to the
        /// database in this call.
        /// </summary>
        public DataSet GetManager_Step_Evaluation_Candidate(string Pr_Organization_Id, string Position_Id, string Job_Tran_Id, out string fr_key_Step, out bool isChange_Config_Step)
        {
            // The new key is used only if rows are inserted; the else branch further down replaces
            // it with the key of the already saved steps.
            Guid gid = Guid.NewGuid();
            fr_key_Step = gid.ToString();
            isChange_Config_Step = false;
            DataSet DTO1Set = new DataSet();
            // Holds the saved step rows for this job transaction and the current employee; the
            // same object is later used for inserts, closing old rows, saving and building the
            // result, so it is the only state shared through the method.
            Job_Tran_Config_Employee_Step table_Step = new Job_Tran_Config_Employee_Step(this.GARRERIAMain, false, false);
            table_Step.Job_Tran_Id = Job_Tran_Id;
            table_Step.Employee_Id = GARRERIAMain.UserInfo.EmployeeId;
            table_Step.IsCurrent = true;
            table_Step.LoadData();

            string sql = "SELECT * FROM Hr_Pr_Organization_Config WHERE Job_Tran_Id = @Job_Tran_Id AND PR_ORGANIZATION_ID = @PR_ORGANIZATION_ID";

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DbParameter paramJobTran = command.CreateParameter();
            paramJobTran.ParameterName = "@Job_Tran_Id";
            // A null argument is sent as an empty string, so a null id matches only rows whose key
            // is stored as an empty string.
            paramJobTran.Value = (object)Job_Tran_Id ?? string.Empty;
            command.Parameters.Add(paramJobTran);
            DbParameter paramOrganization = command.CreateParameter();
            paramOrganization.ParameterName = "@PR_ORGANIZATION_ID";
            paramOrganization.Value = (object)Pr_Organization_Id ?? string.Empty;
            command.Parameters.Add(paramOrganization);
            // The configuration table is read once and then filtered in memory three times below.
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(command, "GetOrganizationConfig");
            // Counts configuration rows whose START_STATUS equals the evaluation status constant.
            int total = dt.AsEnumerable().Where(x => x.Field<string>("START_STATUS") == Job_Tran_Status.EVALUATION).Count();
            // When such a row exists the method leaves early: the DataSet has no tables,
            // fr_key_Step keeps the fresh Guid and isChange_Config_Step stays false.
            if (total > 0)
            {
                return DTO1Set;
            }

            // Looks up a value for the current employee through a database function; it serves
            // below as the fallback NEXT_EMPLOYEE_ID for configuration rows without a
            // START_EMPLOYEE_ID.
            DbCommand commandCandidate = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT  dbo.Get_Candidate_ID_By_Employee_ID(0,@EMPLOYEE_ID) as tem");
            DbParameter paramEmployee = commandCandidate.CreateParameter();
            paramEmployee.ParameterName = "@EMPLOYEE_ID";
            paramEmployee.Value = (object)GARRERIAMain.UserInfo.EmployeeId ?? string.Empty;
            commandCandidate.Parameters.Add(paramEmployee);
            Object ObjCandidate_Mgr = GARRERIAMain.DbMain.ExecuteScalar(commandCandidate);


            // First group: every configuration row for the requested position, whatever its
            // END_STATUS.
            var rows = dt.Select("AX_PR_POSITION_ID = '" + Position_Id + "'");

            // Every expanded row holds one employee and one next employee; NEXT_EMPLOYEE_ID is an
            // int column, so each value put into it must convert to an integer or adding the row
            // fails.
            DataTable dtc = new DataTable();
            DataColumn dtc1 = dtc.Columns.Add("PR_EMPLOYEE_ID", typeof(string));
            DataColumn dtc2 = dtc.Columns.Add("PR_JOB_TITLE_ID", typeof(string));
            DataColumn dtc3 = dtc.Columns.Add("PR_POSITION_ID", typeof(string));

            DataColumn dtc4 = dtc.Columns.Add("STEP_STATUS", typeof(int));
            DataColumn dtc5 = dtc.Columns.Add("NEXT_EMPLOYEE_ID", typeof(int));
            foreach (DataRow row in rows)
            {
                // A comma-separated NEXT_EMPLOYEE_ID is split into one row per entry; for example
                // "12,15" yields two rows with the same PR_EMPLOYEE_ID and NEXT_EMPLOYEE_ID 12 and
                // 15.
                if (row["NEXT_EMPLOYEE_ID"].ToString() != string.Empty)
                {
                    string[] arrList = row["NEXT_EMPLOYEE_ID"].ToString().Split(new char[] { ',' });
                    foreach (string newNext in arrList)
                    {
                        DataRow dr1 = dtc.NewRow();
                        dr1["PR_EMPLOYEE_ID"] = row["PR_EMPLOYEE_ID"];
                        dr1["PR_JOB_TITLE_ID"] = row["PR_JOB_TITLE_ID"];
                        dr1["PR_POSITION_ID"] = row["PR_POSITION_ID"];

                        dr1["STEP_STATUS"] = row["STEP_STATUS"];
                        dr1["NEXT_EMPLOYEE_ID"] = newNext;
                        dtc.Rows.Add(dr1);
                    }
                }
                else
                {
                    // With no NEXT_EMPLOYEE_ID the row is kept as one row, so configuration
                    // entries are never dropped by the expansion.
                    DataRow dr1 = dtc.NewRow();
                    dr1["PR_EMPLOYEE_ID"] = row["PR_EMPLOYEE_ID"];
                    dr1["PR_JOB_TITLE_ID"] = row["PR_JOB_TITLE_ID"];
                    dr1["PR_POSITION_ID"] = row["PR_POSITION_ID"];

                    dr1["STEP_STATUS"] = row["STEP_STATUS"];
                    // START_EMPLOYEE_ID is preferred when present; only a DBNull value falls back
                    // to the looked-up value from the database function.
                    dr1["NEXT_EMPLOYEE_ID"] = !Convert.IsDBNull(row["START_EMPLOYEE_ID"]) ? row["START_EMPLOYEE_ID"] : ObjCandidate_Mgr;
                    dtc.Rows.Add(dr1);
                }


            }



            // Second group: the same position, narrowed to rows whose END_STATUS is '30', so these
            // rows are also part of the first group.
            var rows_next = dt.Select("AX_PR_POSITION_ID = '" + Position_Id + "' And END_STATUS = '30'");
            DataTable dtc_next = new DataTable();
            DataColumn dtc_next_step1 = dtc_next.Columns.Add("PR_EMPLOYEE_ID", typeof(string));
            DataColumn dtc_next_step2 = dtc_next.Columns.Add("PR_JOB_TITLE_ID", typeof(string));
            DataColumn dtc_next_step3 = dtc_next.Columns.Add("PR_POSITION_ID", typeof(string));

            DataColumn dtc_next_step4 = dtc_next.Columns.Add("STEP_STATUS", typeof(int));
            DataColumn dtc_next_step5 = dtc_next.Columns.Add("NEXT_EMPLOYEE_ID", typeof(int));
            // Expands the second group exactly like the first, one row per comma-separated next
            // employee.
            foreach (DataRow row in rows_next)
            {
                if (row["NEXT_EMPLOYEE_ID"].ToString() != string.Empty)
                {
                    string[] arrList = row["NEXT_EMPLOYEE_ID"].ToString().Split(new char[] { ',' });
                    foreach (string newNext in arrList)
                    {
                        DataRow dr1 = dtc_next.NewRow();
                        dr1["PR_EMPLOYEE_ID"] = row["PR_EMPLOYEE_ID"];
                        dr1["PR_JOB_TITLE_ID"] = row["PR_JOB_TITLE_ID"];
                        dr1["PR_POSITION_ID"] = row["PR_POSITION_ID"];

                        dr1["STEP_STATUS"] = row["STEP_STATUS"];
                        dr1["NEXT_EMPLOYEE_ID"] = newNext;
                        dtc_next.Rows.Add(dr1);
                    }
                }
                else
                {
                    DataRow dr1 = dtc_next.NewRow();
                    dr1["PR_EMPLOYEE_ID"] = row["PR_EMPLOYEE_ID"];
                    dr1["PR_JOB_TITLE_ID"] = row["PR_JOB_TITLE_ID"];
                    dr1["PR_POSITION_ID"] = row["PR_POSITION_ID"];

                    dr1["STEP_STATUS"] = row["STEP_STATUS"];
                    dr1["NEXT_EMPLOYEE_ID"] = !Convert.IsDBNull(row["START_EMPLOYEE_ID"]) ? row["START_EMPLOYEE_ID"] : ObjCandidate_Mgr;
                    dtc_next.Rows.Add(dr1);
                }


            }



            // Third group: rows for the position whose END_STATUS equals the view status constant.
            var rows_Finished = dt.Select("AX_PR_POSITION_ID = '" + Position_Id + "' And END_STATUS = '" + Job_Tran_Status.VIEW + "'");

            DataTable dtc_finish = new DataTable();
            DataColumn dtc_finish_step1 = dtc_finish.Columns.Add("PR_EMPLOYEE_ID", typeof(string));
            DataColumn dtc_finish_step2 = dtc_finish.Columns.Add("PR_JOB_TITLE_ID", typeof(string));
            DataColumn dtc_finish_step3 = dtc_finish.Columns.Add("PR_POSITION_ID", typeof(string));

            DataColumn dtc_finish_step4 = dtc_finish.Columns.Add("STEP_STATUS", typeof(int));
            DataColumn dtc_finish_step5 = dtc_finish.Columns.Add("NEXT_EMPLOYEE_ID", typeof(int));
            // Expands the third group the same way.
            foreach (DataRow row in rows_Finished)
            {
                if (row["NEXT_EMPLOYEE_ID"].ToString() != string.Empty)
                {
                    string[] arrList = row["NEXT_EMPLOYEE_ID"].ToString().Split(new char[] { ',' });
                    foreach (string newNext in arrList)
                    {
                        DataRow dr1 = dtc_finish.NewRow();
                        dr1["PR_EMPLOYEE_ID"] = row["PR_EMPLOYEE_ID"];
                        dr1["PR_JOB_TITLE_ID"] = row["PR_JOB_TITLE_ID"];
                        dr1["PR_POSITION_ID"] = row["PR_POSITION_ID"];

                        dr1["STEP_STATUS"] = row["STEP_STATUS"];
                        dr1["NEXT_EMPLOYEE_ID"] = newNext;
                        dtc_finish.Rows.Add(dr1);
                    }
                }
                else
                {
                    DataRow dr1 = dtc_finish.NewRow();
                    dr1["PR_EMPLOYEE_ID"] = row["PR_EMPLOYEE_ID"];
                    dr1["PR_JOB_TITLE_ID"] = row["PR_JOB_TITLE_ID"];
                    dr1["PR_POSITION_ID"] = row["PR_POSITION_ID"];

                    dr1["STEP_STATUS"] = row["STEP_STATUS"];
                    dr1["NEXT_EMPLOYEE_ID"] = !Convert.IsDBNull(row["START_EMPLOYEE_ID"]) ? row["START_EMPLOYEE_ID"] : ObjCandidate_Mgr;
                    dtc_finish.Rows.Add(dr1);
                }


            }


            // Each expanded row must match a saved step by PR_EMPLOYEE_ID and NEXT_EMPLOYEE_ID
            // compared as strings; the int column gives text such as "12", which is compared with
            // the saved row's text. The first row without a match sets the flag and stops the
            // loop.
            foreach (DataRow rowSave in dtc.Rows)
            {
                var rows_Check_Save = table_Step.DataTable.AsEnumerable().Where(x => x.Field<string>("PR_EMPLOYEE_ID") == rowSave["PR_EMPLOYEE_ID"].ToString()
                                                    && x.Field<string>("NEXT_EMPLOYEE_ID") == rowSave["NEXT_EMPLOYEE_ID"].ToString());
                // Only expanded rows missing from the saved steps set the flag; when all three
                // groups are empty, nothing is checked and the flag stays false.
                if (rows_Check_Save.Count() == 0)
                {
                    isChange_Config_Step = true;
                    break;
                }
            }

            // The second group is checked only while no difference has been found yet.
            if (isChange_Config_Step == false)
            {
                foreach (DataRow rowSave in dtc_next.Rows)
                {
                    var rows_Check_Save = table_Step.DataTable.AsEnumerable().Where(x => x.Field<string>("PR_EMPLOYEE_ID") == rowSave["PR_EMPLOYEE_ID"].ToString()
                                                        && x.Field<string>("NEXT_EMPLOYEE_ID") == rowSave["NEXT_EMPLOYEE_ID"].ToString());
                    if (rows_Check_Save.Count() == 0)
                    {
                        isChange_Config_Step = true;
                        break;
                    }
                }
            }



            // The third group is checked last under the same condition.
            if (isChange_Config_Step == false)
            {
                foreach (DataRow rowSave in dtc_finish.Rows)
                {
                    var rows_Check_Save = table_Step.DataTable.AsEnumerable().Where(x => x.Field<string>("PR_EMPLOYEE_ID") == rowSave["PR_EMPLOYEE_ID"].ToString()
                                                        && x.Field<string>("NEXT_EMPLOYEE_ID") == rowSave["NEXT_EMPLOYEE_ID"].ToString());
                    if (rows_Check_Save.Count() == 0)
                    {
                        isChange_Config_Step = true;
                        break;
                    }
                }
            }



            // A difference means the whole chain is written again, all three groups together,
            // instead of only the missing rows.
            if (isChange_Config_Step)
            {
                // One timestamp is taken so that the START_DATE of every new row equals the
                // END_DATE given to the closed rows below.
                DateTime dateSysDateTime = DateTime.Now;
                foreach (DataRow rowSave in dtc.Rows)
                {
                    DataRow NewRow = table_Step.AddNew();
                    // START_STATUS_ID records which group the row came from: 1 for the first group
                    // here, 2 and 3 in the two loops below.
                    NewRow["START_STATUS_ID"] = 1;
                    NewRow["START_EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
                    // All rows inserted in this call share fr_key_Step as HR_EVALUATION_CV_ID,
                    // which is how the chain is grouped.
                    NewRow["HR_EVALUATION_CV_ID"] = fr_key_Step;
                    NewRow["Job_Tran_Id"] = Job_Tran_Id;
                    NewRow["PR_ORGANIZATION_ID"] = Pr_Organization_Id;
                    NewRow["PR_POSITION_ID"] = Position_Id;
                    NewRow["PR_EMPLOYEE_ID"] = rowSave["PR_EMPLOYEE_ID"];
                    // The stored STEP_STATUS comes from a Job_Tran_Status constant per group, not
                    // from the configuration row's STEP_STATUS.
                    NewRow["STEP_STATUS"] = Job_Tran_Status.CHECKED;
                    NewRow["NEXT_EMPLOYEE_ID"] = rowSave["NEXT_EMPLOYEE_ID"];
                    NewRow["START_DATE"] = dateSysDateTime;
                    NewRow["END_DATE"] = new DateTime(2999, 1, 1, 0, 0, 0, 0);

                }

                // Second-group rows are stored with the approved status constant.
                foreach (DataRow rowSave in dtc_next.Rows)
                {
                    DataRow NewRow = table_Step.AddNew();
                    NewRow["START_STATUS_ID"] = 2;
                    NewRow["START_EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
                    NewRow["HR_EVALUATION_CV_ID"] = fr_key_Step;
                    NewRow["Job_Tran_Id"] = Job_Tran_Id;
                    NewRow["PR_ORGANIZATION_ID"] = Pr_Organization_Id;
                    NewRow["PR_POSITION_ID"] = Position_Id;
                    NewRow["PR_EMPLOYEE_ID"] = rowSave["PR_EMPLOYEE_ID"];
                    NewRow["STEP_STATUS"] = Job_Tran_Status.APPROVED;
                    NewRow["NEXT_EMPLOYEE_ID"] = rowSave["NEXT_EMPLOYEE_ID"];
                    NewRow["START_DATE"] = dateSysDateTime;
                    NewRow["END_DATE"] = new DateTime(2999, 1, 1, 0, 0, 0, 0);

                }
                // Third-group rows are stored with the view status constant.
                foreach (DataRow rowSave in dtc_finish.Rows)
                {
                    DataRow NewRow = table_Step.AddNew();
                    NewRow["START_STATUS_ID"] = 3;
                    NewRow["START_EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
                    NewRow["HR_EVALUATION_CV_ID"] = fr_key_Step;
                    NewRow["Job_Tran_Id"] = Job_Tran_Id;
                    NewRow["PR_ORGANIZATION_ID"] = Pr_Organization_Id;
                    NewRow["PR_POSITION_ID"] = Position_Id;
                    NewRow["PR_EMPLOYEE_ID"] = rowSave["PR_EMPLOYEE_ID"];
                    NewRow["STEP_STATUS"] = Job_Tran_Status.VIEW;
                    NewRow["NEXT_EMPLOYEE_ID"] = rowSave["NEXT_EMPLOYEE_ID"];
                    NewRow["START_DATE"] = dateSysDateTime;
                    NewRow["END_DATE"] = new DateTime(2999, 1, 1, 0, 0, 0, 0);
                }


                DataTable Row_Step = table_Step.DataTable;

                // Builds a row filter for every step row started by the current employee for this
                // organization and position.
                string[] wh = new string[7];
                wh[0] = "START_EMPLOYEE_ID = '";
                wh[1] = GARRERIAMain.UserInfo.EmployeeId;
                wh[2] = "' AND PR_ORGANIZATION_ID = '";
                wh[3] = Pr_Organization_Id;
                wh[4] = "' AND PR_POSITION_ID = '";
                wh[5] = Position_Id;
                wh[6] = "'";
                // The result still includes the rows just added, because they match the same
                // filter.
                DataRow[] RowHR_Pr_Organization_Disable = Row_Step.Select(string.Concat(wh));


                foreach (DataRow RowHR_Pr_Organization_Disables in RowHR_Pr_Organization_Disable)
                {
                    // Rows added in this call are skipped, so only the previously loaded steps get
                    // an END_DATE; without this check the new chain would be closed at the moment
                    // it is created.
                    if (RowHR_Pr_Organization_Disables.RowState != DataRowState.Added)
                    {
                        RowHR_Pr_Organization_Disables["END_DATE"] = dateSysDateTime;
                    }
                }
                // Saves the inserts and the closed rows in one call, after both have been applied
                // to the table.
                table_Step.UpdateData();


                // Clone copies the schema without rows, so an empty table with the right columns
                // is ready if the copy below fails.
                DataTable request_config_1 = table_Step.DataTable.Clone();
                try
                {
                    DataTable DataTable = table_Step.DataTable;
                    string[] mg = new string[7];
                    mg[0] = "START_EMPLOYEE_ID = '";
                    mg[1] = GARRERIAMain.UserInfo.EmployeeId;
                    mg[2] = "' AND PR_ORGANIZATION_ID = '";
                    mg[3] = Pr_Organization_Id;
                    mg[4] = "' AND PR_POSITION_ID = '";
                    mg[5] = Position_Id;
                    mg[6] = "' and STEP_STATUS = '1'";
                    // CopyToDataTable throws when the selection is empty; the catch then adds the
                    // empty clone under the same name, so the DataSet always gets all three
                    // tables.
                    request_config_1 = DataTable.Select(string.Concat(mg)).CopyToDataTable();
                    request_config_1.TableName = "GET_STEP_EVA";
                    DTO1Set.Tables.Add(request_config_1);
                }
                catch
                {
                    request_config_1.TableName = "GET_STEP_EVA";
                    DTO1Set.Tables.Add(request_config_1);
                }

                // Same pattern for rows whose STEP_STATUS is '30', returned as
                // GET_STEP_EVA_FINISH.
                DataTable request_config_2 = table_Step.DataTable.Clone();
                try
                {
                    DataTable DataTable = table_Step.DataTable;
                    string[] mq = new string[7];
                    mq[0] = "START_EMPLOYEE_ID = '";
                    mq[1] = GARRERIAMain.UserInfo.EmployeeId;
                    mq[2] = "' AND PR_ORGANIZATION_ID = '";
                    mq[3] = Pr_Organization_Id;
                    mq[4] = "' AND PR_POSITION_ID = '";
                    mq[5] = Position_Id;
                    mq[6] = "' and STEP_STATUS = '30'";
                    // These filters add a STEP_STATUS condition but no date condition, so the
                    // result is whatever table_Step.DataTable holds after the save.
                    request_config_2 = DataTable.Select(string.Concat(mq)).CopyToDataTable();
                    request_config_2.TableName = "GET_STEP_EVA_FINISH";
                    DTO1Set.Tables.Add(request_config_2);
                }
                catch
                {
                    request_config_2.TableName = "GET_STEP_EVA_FINISH";
                    DTO1Set.Tables.Add(request_config_2);
                }

                // Same pattern for rows whose STEP_STATUS is '3', returned as GET_STEP_EVA_2.
                DataTable request_config_3 = table_Step.DataTable.Clone();
                try
                {
                    DataTable DataTable = table_Step.DataTable;
                    string[] mu = new string[7];
                    mu[0] = "START_EMPLOYEE_ID = '";
                    mu[1] = GARRERIAMain.UserInfo.EmployeeId;
                    mu[2] = "' AND PR_ORGANIZATION_ID = '";
                    mu[3] = Pr_Organization_Id;
                    mu[4] = "' AND PR_POSITION_ID = '";
                    mu[5] = Position_Id;
                    mu[6] = "' and STEP_STATUS = '3'";
                    request_config_3 = DataTable.Select(string.Concat(mu)).CopyToDataTable();
                    request_config_3.TableName = "GET_STEP_EVA_2";
                    DTO1Set.Tables.Add(request_config_3);
                }
                catch
                {
                    request_config_3.TableName = "GET_STEP_EVA_2";
                    DTO1Set.Tables.Add(request_config_3);
                }


                // In this branch isChange_Config_Step is true and fr_key_Step is the key just used
                // for the new rows.
                return DTO1Set;
            }
            else
            {
                // No difference was found, so nothing is written; the saved steps are returned as
                // they are.
                string result_Key = "";
                // Selects the saved steps started by the current employee for this organization
                // and position with STEP_STATUS "1", read as a string column here.
                IEnumerable<DataRow> row_group = table_Step.DataTable.AsEnumerable().Where(x => x.Field<string>("START_EMPLOYEE_ID") == GARRERIAMain.UserInfo.EmployeeId
                    && x.Field<string>("PR_ORGANIZATION_ID") == Pr_Organization_Id
                    && x.Field<string>("PR_POSITION_ID") == Position_Id
                    && x.Field<string>("STEP_STATUS") == "1");
                // fr_key_Step becomes the distinct HR_EVALUATION_CV_ID values of those rows joined
                // with an empty separator; one saved key gives that key unchanged, and no matching
                // rows give an empty string in place of the Guid.
                fr_key_Step = String.Join(result_Key, row_group.Select(d => d.Field<string>("HR_EVALUATION_CV_ID")).Distinct());


                // The result tables are built exactly as in the other branch, with the same names
                // and the same fallback to an empty clone.
                DataTable request_config_1 = table_Step.DataTable.Clone();
                try
                {
                    DataTable DataTable = table_Step.DataTable;
                    string[] si = new string[7];
                    si[0] = "START_EMPLOYEE_ID = '";
                    si[1] = GARRERIAMain.UserInfo.EmployeeId;
                    si[2] = "' AND PR_ORGANIZATION_ID = '";
                    si[3] = Pr_Organization_Id;
                    si[4] = "' AND PR_POSITION_ID = '";
                    si[5] = Position_Id;
                    si[6] = "' and STEP_STATUS = '1'";
                    // An empty selection makes CopyToDataTable throw, and the catch adds the empty
                    // clone named GET_STEP_EVA.
                    request_config_1 = DataTable.Select(string.Concat(si)).CopyToDataTable();
                    request_config_1.TableName = "GET_STEP_EVA";
                    DTO1Set.Tables.Add(request_config_1);
                }
                catch
                {
                    request_config_1.TableName = "GET_STEP_EVA";
                    DTO1Set.Tables.Add(request_config_1);
                }

                // Rows with STEP_STATUS '30' become GET_STEP_EVA_FINISH.
                DataTable request_config_2 = table_Step.DataTable.Clone();
                try
                {
                    DataTable DataTable = table_Step.DataTable;
                    string[] aej = new string[7];
                    aej[0] = "START_EMPLOYEE_ID = '";
                    aej[1] = GARRERIAMain.UserInfo.EmployeeId;
                    aej[2] = "' AND PR_ORGANIZATION_ID = '";
                    aej[3] = Pr_Organization_Id;
                    aej[4] = "' AND PR_POSITION_ID = '";
                    aej[5] = Position_Id;
                    aej[6] = "' and STEP_STATUS = '30'";
                    request_config_2 = DataTable.Select(string.Concat(aej)).CopyToDataTable();
                    request_config_2.TableName = "GET_STEP_EVA_FINISH";
                    DTO1Set.Tables.Add(request_config_2);
                }
                catch
                {
                    request_config_2.TableName = "GET_STEP_EVA_FINISH";
                    DTO1Set.Tables.Add(request_config_2);
                }

                // Rows with STEP_STATUS '3' become GET_STEP_EVA_2.
                DataTable request_config_3 = table_Step.DataTable.Clone();
                try
                {
                    DataTable DataTable = table_Step.DataTable;
                    string[] ap = new string[7];
                    ap[0] = "START_EMPLOYEE_ID = '";
                    ap[1] = GARRERIAMain.UserInfo.EmployeeId;
                    ap[2] = "' AND PR_ORGANIZATION_ID = '";
                    ap[3] = Pr_Organization_Id;
                    ap[4] = "' AND PR_POSITION_ID = '";
                    ap[5] = Position_Id;
                    ap[6] = "' and STEP_STATUS = '3'";
                    request_config_3 = DataTable.Select(string.Concat(ap)).CopyToDataTable();
                    request_config_3.TableName = "GET_STEP_EVA_2";
                    DTO1Set.Tables.Add(request_config_3);
                }
                catch
                {
                    request_config_3.TableName = "GET_STEP_EVA_2";
                    DTO1Set.Tables.Add(request_config_3);
                }


                // Returns the saved steps with isChange_Config_Step still false.
                return DTO1Set;
            }


        }

    }
}

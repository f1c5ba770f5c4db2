/*
 * Generates the first batch of task rows for a project within a group project when the object
 * holds none, then saves them in one database transaction and reloads. A calendar row fetched by
 * both ids decides whether to generate, and it supplies the shared names, people, milestone and
 * time limit. When task templates exist for the group project, each template row yields a detail
 * row, and the first row for each task_code also yields a header row that detail rows name as
 * their parent. Without templates, and only when Calendar_task_period is 1, one row is made per
 * '|'-separated tracking_stage entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base;
using System.Data.Common;



namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Task_Assign : ObjectBase
    {
        #region [ Function ]

        /// <summary>
        /// Takes no arguments and returns nothing. It reads GroupProjectId, projectId and the
        /// current DataTable, fills rows obtained from AddNew, and reports its outcome only through
        /// isAutoTask: true after a committed save, false after a rolled-back one. Save errors are
        /// caught and never rethrown, so callers see a failure only through that flag and the
        /// reloaded data. If any of the three guard checks fails, nothing runs at all, including
        /// the save and the reload, and isAutoTask keeps its previous value.
        /// </summary>
        void CreateAutoTasks()
        {
            if (!string.IsNullOrEmpty(this.GroupProjectId))               //Kiem tra group project
            {
                // projectId must also be non-empty, because both ids are sent as parameters of the
                // calendar query below.
                if (!string.IsNullOrEmpty(projectId))
                {
                    // Generation happens only on an empty object. Once the reload has brought rows
                    // back, a later call adds nothing and does not save again.
                    if (DataTable.Rows.Count == 0)
                    {
                        string sqlCmd = "Calendar_Getinfo";
                        // The command text is Calendar_Getinfo, and the project id and group
                        // project id are added to it as string input parameters.
                        DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "project_id", DbType.String, projectId);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "group_project_id", DbType.String, GroupProjectId);
                        // Only the first row of this result is ever read. Its project_name,
                        // plan_name, milestone_sub_id, milestone_sub_name, total_minute,
                        // group_project_item_id, manager_user_id, manager_user_name and
                        // employee_id are copied onto generated rows.
                        DataTable tblCalendarLog = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "tblCalendarLog");
                        // With no calendar row nothing is generated, but control still reaches the
                        // save below, which then runs on the still-empty object.
                        if (tblCalendarLog.Rows.Count > 0)
                        {
                            // start_auto is read as a string and converted with ValueConstants.Yes
                            // as the second argument. Only a true result leads to generation;
                            // otherwise the method goes straight to the save.
                            if (SystemConverts.ToBoolean(tblCalendarLog.Rows[0]["start_auto"].ToString(), C.Info.Global.ValueConstants.Yes))
                            {
                                // Maps each task_code that already has a header row to that
                                // header's task_name. It keeps header rows unique per code, and
                                // later it supplies the name that detail rows use as their parent.
                                Dictionary<string, string> taskLog = new Dictionary<string, string>();
                                // Captured once, so every row in the template branch uses the same
                                // calendar day even if the loop crosses midnight. A run on the
                                // 14th gives the 14th at 08:30:59 to the 14th at 17:30:59. It also
                                // serves as the fallback date in the else branch.
                                var date = DateTime.Now;
                                // The constructor receives true and false as its second and third
                                // arguments. The loader is given this group project id before
                                // LoadData is called.
                                Dm_Task_Tmp taskTmp = new Dm_Task_Tmp(this.GARRERIAMain, (2 == 2), (2 == 1));
                                taskTmp.group_project_id = GroupProjectId;
                                taskTmp.LoadData();
                                // Rows present means template-driven generation. No rows means the
                                // tracking_stage fallback in the else branch.
                                if (taskTmp.DataTable.Rows.Count > 0)
                                {
                                    // Each template row produces exactly one detail row, plus a
                                    // header row when its task_code is new. Template codes A, A, B
                                    // give header A, detail A, detail A, header B, detail B, in
                                    // that order: five rows in total.
                                    foreach (DataRow taskRow in taskTmp.DataTable.Rows)
                                    {
                                        // Codes are compared through ToString, so a DBNull code
                                        // becomes the empty string and all such rows share one
                                        // header.
                                        if (!taskLog.ContainsKey(taskRow["task_code"].ToString()))
                                        {
                                            // The header copies identity fields from the first
                                            // template row with this code and shared fields from
                                            // the calendar row. Unlike a detail row, it gets no
                                            // parent fields and no calendar people defaults.
                                            DataRow headerTaskRow = AddNew();
                                            headerTaskRow["task_name"] = taskRow["task_name"];
                                            headerTaskRow["task_code"] = taskRow["task_code"];
                                            headerTaskRow["task_type_id"] = taskRow["task_type_id"];
                                            headerTaskRow["group_project_id"] = taskRow["group_project_id"];
                                            headerTaskRow["group_project_name"] = taskRow["group_project_name"];
                                            // projectId comes from the object rather than the
                                            // template row, so every generated row belongs to the
                                            // requested project even if templates are shared
                                            // across projects.
                                            headerTaskRow["project_id"] = projectId;
                                            headerTaskRow["project_name"] = tblCalendarLog.Rows[0]["project_name"];
                                            // The working window is fixed at 08:30:59 to 17:30:59
                                            // of the captured day. No date from the template row
                                            // is read.
                                            headerTaskRow["start_day"] = new DateTime(date.Year, date.Month, date.Day, 08, 30, 59);
                                            headerTaskRow["end_day"] = new DateTime(date.Year, date.Month, date.Day, 17, 30, 59);
                                            // Every generated row starts as draft with low
                                            // priority and with the editable, deletable and
                                            // assignable flags off.
                                            headerTaskRow["task_process"] = Task_Process.Draft;
                                            headerTaskRow["status_id"] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
                                            headerTaskRow["task_priority_level"] = Job_Priority_Level.LOW;
                                            // The creator and the last updater (user_update_code)
                                            // are the logged-in user from GARRERIAMain.UserInfo.
                                            // The creator name takes UserName directly, with no
                                            // lookup.
                                            headerTaskRow["creator_employee_id"] = GARRERIAMain.UserInfo.EmployeeId;
                                            headerTaskRow["creator_employee_name"] = GARRERIAMain.UserInfo.UserName;
                                            headerTaskRow["was_editable"] = false;
                                            headerTaskRow["was_deletable"] = false;
                                            headerTaskRow["was_assignable"] = false;
                                            // The assignee is cleared first and its name is looked
                                            // up from that cleared value. DBNull.Value.ToString()
                                            // is the empty string, so GetListEmployeeName receives
                                            // an empty list. A template assignee applied further
                                            // down replaces task_user_assign but leaves this name
                                            // as looked up here.
                                            headerTaskRow["task_user_assign"] = System.DBNull.Value;
                                            headerTaskRow["task_user_assign_name"] = Hrm_Job.Hr_Employee_Task_Assign.GetListEmployeeName(this.GARRERIAMain, headerTaskRow["task_user_assign"].ToString());
                                            headerTaskRow["plan_name"] = tblCalendarLog.Rows[0]["plan_name"];
                                            // The current tick count gives rows an order that
                                            // follows creation. Rows built within one system clock
                                            // update can share a value.
                                            headerTaskRow["task_order"] = DateTime.Now.Ticks;
                                            headerTaskRow["user_update_code"] = GARRERIAMain.UserInfo.EmployeeId;
                                            headerTaskRow["milestone_sub_name"] = tblCalendarLog.Rows[0]["milestone_sub_name"];
                                            headerTaskRow["milestone_sub_id"] = tblCalendarLog.Rows[0]["milestone_sub_id"];
                                            // total_minute from the calendar row is copied as is
                                            // into time_limit, the same for every generated row.
                                            headerTaskRow["time_limit"] = tblCalendarLog.Rows[0]["total_minute"];
                                            headerTaskRow["group_project_item_id"] = tblCalendarLog.Rows[0]["group_project_item_id"];
                                            // Header rows get last_day 1 and template detail rows
                                            // get 0, which tells the two kinds apart in stored
                                            // data.
                                            headerTaskRow["last_day"] = 1;
                                            headerTaskRow["last_day_work"] = false;

                                            // Each optional template column below is applied only
                                            // if the column exists, holds neither DBNull nor null,
                                            // and converts to a non-empty string; otherwise the
                                            // value set above stays. Checking Contains first
                                            // matters, because reading a missing column through
                                            // the indexer would throw.
                                            if (taskRow.Table.Columns.Contains("task_user_assign_id"))
                                            {
                                                if (taskRow["task_user_assign_id"] != System.DBNull.Value)
                                                {
                                                    if (taskRow["task_user_assign_id"] != null)
                                                    {
                                                        if (ObjectAndString.ObjectToString(taskRow["task_user_assign_id"]) != string.Empty)
                                                        {
                                                            headerTaskRow["task_user_assign"] = taskRow["task_user_assign_id"];
                                                        }
                                                    }
                                                }
                                            }
                                            // Header rows set completion_percent only from
                                            // progress_value. Without it the column keeps whatever
                                            // AddNew gave it.
                                            if (taskRow.Table.Columns.Contains("progress_value"))
                                            {
                                                if (taskRow["progress_value"] != System.DBNull.Value)
                                                {
                                                    if (taskRow["progress_value"] != null)
                                                    {
                                                        if (ObjectAndString.ObjectToString(taskRow["progress_value"]) != string.Empty)
                                                        {
                                                            headerTaskRow["completion_percent"] = taskRow["progress_value"];
                                                        }
                                                    }
                                                }
                                            }
                                            // Template points become volum_total. There is no
                                            // default for it above.
                                            if (taskRow.Table.Columns.Contains("points"))
                                            {
                                                if (taskRow["points"] != System.DBNull.Value)
                                                {
                                                    if (taskRow["points"] != null)
                                                    {
                                                        if (ObjectAndString.ObjectToString(taskRow["points"]) != string.Empty)
                                                        {
                                                            headerTaskRow["volum_total"] = taskRow["points"];
                                                        }
                                                    }
                                                }
                                            }
                                            // On the header, template level columns shift down one
                                            // place: level_1 fills manager_user_code, level_2
                                            // fills level_1, level_3 fills both level_2 and
                                            // incharge_user_code, and level_4 fills level_3. A
                                            // template with level_3 = E7 gives a header whose
                                            // level_2 and incharge_user_code are both E7.
                                            if (taskRow.Table.Columns.Contains("level_1"))
                                            {
                                                if (taskRow["level_1"] != System.DBNull.Value)
                                                {
                                                    if (taskRow["level_1"] != null)
                                                    {
                                                        if (ObjectAndString.ObjectToString(taskRow["level_1"]) != string.Empty)
                                                        {
                                                            headerTaskRow["manager_user_code"] = taskRow["level_1"];
                                                        }
                                                    }
                                                }
                                            }
                                            if (taskRow.Table.Columns.Contains("level_2"))
                                            {
                                                if (taskRow["level_2"] != System.DBNull.Value)
                                                {
                                                    if (taskRow["level_2"] != null)
                                                    {
                                                        if (ObjectAndString.ObjectToString(taskRow["level_2"]) != string.Empty)
                                                        {
                                                            headerTaskRow["level_1"] = taskRow["level_2"];
                                                        }
                                                    }
                                                }
                                            }
                                            // This is the only header override that writes two
                                            // columns. incharge_user_code has no default on header
                                            // rows, so without a template level_3 it stays as
                                            // AddNew left it.
                                            if (taskRow.Table.Columns.Contains("level_3"))
                                            {
                                                if (taskRow["level_3"] != System.DBNull.Value)
                                                {
                                                    if (taskRow["level_3"] != null)
                                                    {
                                                        if (ObjectAndString.ObjectToString(taskRow["level_3"]) != string.Empty)
                                                        {
                                                            headerTaskRow["level_2"] = taskRow["level_3"];
                                                            headerTaskRow["incharge_user_code"] = taskRow["level_3"];
                                                        }
                                                    }
                                                }
                                            }
                                            if (taskRow.Table.Columns.Contains("level_4"))
                                            {
                                                if (taskRow["level_4"] != System.DBNull.Value)
                                                {
                                                    if (taskRow["level_4"] != null)
                                                    {
                                                        if (ObjectAndString.ObjectToString(taskRow["level_4"]) != string.Empty)
                                                        {
                                                            headerTaskRow["level_3"] = taskRow["level_4"];
                                                        }
                                                    }
                                                }
                                            }

                                            // Recorded only after the header is fully filled, so
                                            // later rows with this code skip the header block. The
                                            // ContainsKey check above keeps Add from meeting a
                                            // duplicate key, which would throw.
                                            taskLog.Add(taskRow["task_code"].ToString(), headerTaskRow["task_name"].ToString());
                                        }

                                        // Every template row continues here to build its detail
                                        // row, whether its code was new or already seen.
                                        string parentCode = string.Empty;
                                        string parentName = string.Empty;
                                        // A fresh row is requested for each template row, so a
                                        // header and its first detail row are separate rows with
                                        // the same task_code.
                                        DataRow dataRowD = AddNew();

                                        string storedTaskName = string.Empty;
                                        // The code was stored either just above or by an earlier
                                        // row, so this lookup succeeds for every template row.
                                        // Whether the parent fields are filled therefore depends
                                        // only on the name query below.
                                        if (taskLog.TryGetValue(taskRow["task_code"].ToString(), out storedTaskName))
                                        {
                                            // Finds template rows whose task_name equals the
                                            // stored header name. Single quotes are doubled so a
                                            // name such as Client's review does not break the
                                            // filter expression. A DBNull name was stored as the
                                            // empty string, which matches no null task_name, so
                                            // parentCode stays empty.
                                            var taskItemTmps = taskTmp.DataTable.Select("task_name = '" + storedTaskName.Replace("'", "''") + "'");
                                            if (taskItemTmps.Length > 0)
                                            {
                                                // The first match's task_name is the same text as
                                                // the stored name, so the parent code is the
                                                // header's task name rather than its task_code.
                                                parentCode = taskItemTmps[0]["task_name"].ToString();
                                                // The parent name is the R_FORM_DEFINE system
                                                // parameter keyed by this row's task type id, not
                                                // the header's own name.
                                                parentName = SystemParam.GetParamValue("R_FORM_DEFINE", taskRow["task_type_id"].ToString());
                                            }
                                        }

                                        // level comes from the template's last_day. It falls back
                                        // to 1 when the conversion throws, and 0 is raised to 1.
                                        // last_day 3 gives 3; last_day 0 or an unconvertible value
                                        // gives 1. It becomes completion_percent unless
                                        // progress_value overrides it.
                                        Decimal level = 1;
                                        try
                                        {
                                            level = ObjectAndString.ObjectToDecimal(taskRow["last_day"]);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        level = level == Decimal.Zero ? Decimal.One : level;

                                        // The detail row repeats the header's identity and
                                        // calendar fields, then adds parent fields and calendar
                                        // people defaults, and uses last_day 0.
                                        dataRowD["task_name"] = taskRow["task_name"];
                                        dataRowD["task_code"] = taskRow["task_code"];
                                        dataRowD["task_type_id"] = taskRow["task_type_id"];
                                        dataRowD["group_project_id"] = taskRow["group_project_id"];
                                        dataRowD["group_project_name"] = taskRow["group_project_name"];
                                        dataRowD["project_id"] = projectId;
                                        dataRowD["project_name"] = tblCalendarLog.Rows[0]["project_name"];
                                        dataRowD["start_day"] = new DateTime(date.Year, date.Month, date.Day, 08, 30, 59);
                                        dataRowD["end_day"] = new DateTime(date.Year, date.Month, date.Day, 17, 30, 59);
                                        dataRowD["task_process"] = Task_Process.Draft;
                                        dataRowD["status_id"] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
                                        dataRowD["task_priority_level"] = Job_Priority_Level.LOW;
                                        dataRowD["creator_employee_id"] = GARRERIAMain.UserInfo.EmployeeId;
                                        dataRowD["creator_employee_name"] = GARRERIAMain.UserInfo.UserName;
                                        dataRowD["was_editable"] = false;
                                        dataRowD["was_deletable"] = false;
                                        dataRowD["was_assignable"] = false;
                                        // Empty when the name query found no match. The detail row
                                        // is still saved, just without a parent link.
                                        dataRowD["task_parent_code"] = parentCode;
                                        // The fallback repeats the same R_FORM_DEFINE lookup,
                                        // keyed by the task_type_id copied from the same template
                                        // row, so both paths read one key.
                                        dataRowD["task_parent_name"] = !string.IsNullOrEmpty(parentName) ? parentName : SystemParam.GetParamValue("R_FORM_DEFINE", dataRowD["task_type_id"].ToString());
                                        // People defaults come from the calendar row. The manager
                                        // is the assignee and manager_user_code and sits in
                                        // level_2, while employee_id is incharge_user_code and
                                        // level_3. Template columns below may replace any of these
                                        // except level_2.
                                        dataRowD["task_user_assign"] = tblCalendarLog.Rows[0]["manager_user_id"];
                                        dataRowD["task_user_assign_name"] = tblCalendarLog.Rows[0]["manager_user_name"];
                                        dataRowD["manager_user_code"] = tblCalendarLog.Rows[0]["manager_user_id"];
                                        dataRowD["incharge_user_code"] = tblCalendarLog.Rows[0]["employee_id"];
                                        dataRowD["level_3"] = tblCalendarLog.Rows[0]["employee_id"];
                                        dataRowD["level_2"] = tblCalendarLog.Rows[0]["manager_user_id"];
                                        dataRowD["plan_name"] = tblCalendarLog.Rows[0]["plan_name"];
                                        dataRowD["task_order"] = DateTime.Now.Ticks;
                                        // Holds level from above, for example 1 when last_day was
                                        // empty or zero, unless progress_value replaces it further
                                        // down.
                                        dataRowD["completion_percent"] = level;
                                        dataRowD["user_update_code"] = GARRERIAMain.UserInfo.EmployeeId;
                                        dataRowD["milestone_sub_name"] = tblCalendarLog.Rows[0]["milestone_sub_name"];
                                        dataRowD["milestone_sub_id"] = tblCalendarLog.Rows[0]["milestone_sub_id"];
                                        dataRowD["time_limit"] = tblCalendarLog.Rows[0]["total_minute"];
                                        dataRowD["group_project_item_id"] = tblCalendarLog.Rows[0]["group_project_item_id"];
                                        dataRowD["last_day"] = 0;
                                        dataRowD["last_day_work"] = false;

                                        // Detail overrides run in this order, so later ones win.
                                        // For task_user_assign, level_2 beats task_user_assign_id;
                                        // for incharge_user_code, level_3 beats level_1. A
                                        // template with level_1 = E1 and level_3 = E3 ends with
                                        // incharge_user_code E3 and manager_user_code E3. The
                                        // assignee name stays the calendar manager's name.
                                        if (taskRow.Table.Columns.Contains("task_user_assign_id"))
                                        {
                                            if (taskRow["task_user_assign_id"] != System.DBNull.Value)
                                            {
                                                if (taskRow["task_user_assign_id"] != null)
                                                {
                                                    if (ObjectAndString.ObjectToString(taskRow["task_user_assign_id"]) != string.Empty)
                                                    {
                                                        dataRowD["task_user_assign"] = taskRow["task_user_assign_id"];
                                                    }
                                                }
                                            }
                                        }
                                        // A non-empty progress_value replaces the level-based
                                        // completion value, so last_day matters only when the
                                        // template lacks progress_value.
                                        if (taskRow.Table.Columns.Contains("progress_value"))
                                        {
                                            if (taskRow["progress_value"] != System.DBNull.Value)
                                            {
                                                if (taskRow["progress_value"] != null)
                                                {
                                                    if (ObjectAndString.ObjectToString(taskRow["progress_value"]) != string.Empty)
                                                    {
                                                        dataRowD["completion_percent"] = taskRow["progress_value"];
                                                    }
                                                }
                                            }
                                        }
                                        if (taskRow.Table.Columns.Contains("points"))
                                        {
                                            if (taskRow["points"] != System.DBNull.Value)
                                            {
                                                if (taskRow["points"] != null)
                                                {
                                                    if (ObjectAndString.ObjectToString(taskRow["points"]) != string.Empty)
                                                    {
                                                        dataRowD["volum_total"] = taskRow["points"];
                                                    }
                                                }
                                            }
                                        }
                                        // The level mapping on detail rows differs from the
                                        // header's: level_1 goes to incharge, level_2 to level_3
                                        // and the assignee, and level_3 to the manager and
                                        // incharge. level_4 is not read for detail rows.
                                        if (taskRow.Table.Columns.Contains("level_1"))
                                        {
                                            if (taskRow["level_1"] != System.DBNull.Value)
                                            {
                                                if (taskRow["level_1"] != null)
                                                {
                                                    if (ObjectAndString.ObjectToString(taskRow["level_1"]) != string.Empty)
                                                    {
                                                        dataRowD["incharge_user_code"] = taskRow["level_1"];
                                                    }
                                                }
                                            }
                                        }
                                        // Template level_2 replaces both the calendar employee in
                                        // level_3 and the assignee chosen from task_user_assign_id
                                        // or the manager.
                                        if (taskRow.Table.Columns.Contains("level_2"))
                                        {
                                            if (taskRow["level_2"] != System.DBNull.Value)
                                            {
                                                if (taskRow["level_2"] != null)
                                                {
                                                    if (ObjectAndString.ObjectToString(taskRow["level_2"]) != string.Empty)
                                                    {
                                                        dataRowD["level_3"] = taskRow["level_2"];
                                                        dataRowD["task_user_assign"] = taskRow["level_2"];
                                                    }
                                                }
                                            }
                                        }
                                        // Read last, so template level_3 overrides both the
                                        // calendar manager and any incharge value taken from
                                        // level_1.
                                        if (taskRow.Table.Columns.Contains("level_3"))
                                        {
                                            if (taskRow["level_3"] != System.DBNull.Value)
                                            {
                                                if (taskRow["level_3"] != null)
                                                {
                                                    if (ObjectAndString.ObjectToString(taskRow["level_3"]) != string.Empty)
                                                    {
                                                        dataRowD["manager_user_code"] = taskRow["level_3"];
                                                        dataRowD["incharge_user_code"] = taskRow["level_3"];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {                                    
                                    // Without templates, generation depends on the
                                    // Calendar_task_period system variable. A missing or
                                    // unconvertible value leaves period at 0, and any value other
                                    // than 1 generates nothing, though the save still runs.
                                    int period = 0;
                                    try
                                    {
                                        period = SystemConverts.ToInt(this.GARRERIAMain.SystemVars.Variables["Calendar_task_period"]);
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    if (period == 1)
                                    {
                                        // The object is still empty here, since no rows have been
                                        // added since the outer check.
                                        if (DataTable.Rows.Count == 0)
                                        {
                                            // This branch builds rows from the calendar row alone
                                            // and sets no task_name, task_code, task_type_id or
                                            // parent fields.
                                            DataRow dataRowUp = tblCalendarLog.Rows[0];
                                            // tracking_stage must exist, be non-DBNull and be
                                            // non-empty; otherwise no rows are made.
                                            if (dataRowUp.Table.Columns.Contains("tracking_stage"))
                                            {
                                                if (dataRowUp["tracking_stage"] != System.DBNull.Value)
                                                {
                                                    if (!string.IsNullOrEmpty(dataRowUp["tracking_stage"].ToString()))
                                                    {
                                                        string sDataTime = dataRowUp["tracking_stage"].ToString();
                                                        char[] splitchar = { '|' };
                                                        // One row is made per '|'-separated entry, with
                                                        // empty entries kept. "E1|E2|E3" gives three rows,
                                                        // and "E1||E3" also gives three, the middle one with
                                                        // an empty incharge_user_code.
                                                        string[] arrTime = sDataTime.Split(splitchar);
                                                        char[] splitcharComma = { ',' };

                                                        if (arrTime.Length > 0)
                                                        {
                                                            foreach (var item in arrTime)
                                                            {
                                                                // start_day and end_day are re-read for every entry
                                                                // and fall back to the captured current time when
                                                                // conversion throws. All entries therefore get the
                                                                // same dates.
                                                                DateTime sDate = date;
                                                                try
                                                                {
                                                                    sDate = SystemConverts.ToDateTime(dataRowUp["start_day"]);
                                                                }
                                                                catch (Exception)
                                                                {
                                                                }

                                                                DateTime eDate = date;
                                                                try
                                                                {
                                                                    eDate = SystemConverts.ToDateTime(dataRowUp["end_day"]);
                                                                }
                                                                catch (Exception)
                                                                {
                                                                }
                                                                // Each entry gets its own row, so the rows differ
                                                                // only in incharge_user_code.
                                                                DataRow dataRowD = AddNew();

                                                                dataRowD["project_id"] = projectId;
                                                                dataRowD["project_name"] = dataRowUp["project_name"];
                                                                // The task runs on the calendar start day from
                                                                // 08:30:59 to 17:30:59, whatever the calendar's own
                                                                // times are.
                                                                dataRowD["start_day"] = new DateTime(sDate.Year, sDate.Month, sDate.Day, 08, 30, 59);
                                                                dataRowD["end_day"] = new DateTime(sDate.Year, sDate.Month, sDate.Day, 17, 30, 59);
                                                                dataRowD["end_day_baseline"] = new DateTime(sDate.Year, sDate.Month, sDate.Day, 17, 30, 59);
                                                                dataRowD["start_day_baseline"] = new DateTime(eDate.Year, eDate.Month, eDate.Day, 17, 30, 59);
                                                                dataRowD["task_process"] = Task_Process.Draft;
                                                                dataRowD["status_id"] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
                                                                dataRowD["task_priority_level"] = Job_Priority_Level.LOW;
                                                                dataRowD["creator_employee_id"] = GARRERIAMain.UserInfo.EmployeeId;
                                                                dataRowD["creator_employee_name"] = GARRERIAMain.UserInfo.UserName;
                                                                dataRowD["was_editable"] = false;
                                                                dataRowD["was_deletable"] = false;
                                                                dataRowD["was_assignable"] = false;
                                                                dataRowD["task_user_assign"] = System.DBNull.Value;
                                                                dataRowD["task_user_assign_name"] = Hrm_Job.Hr_Employee_Task_Assign.GetListEmployeeName(this.GARRERIAMain, dataRowD["task_user_assign"].ToString());
                                                                // The calendar manager becomes the assignee, the
                                                                // assignee name and manager_user_code, replacing the
                                                                // empty assignee set just above.
                                                                dataRowD["task_user_assign"] = dataRowUp["manager_user_id"];
                                                                dataRowD["task_user_assign_name"] = dataRowUp["manager_user_name"];
                                                                dataRowD["manager_user_code"] = dataRowUp["manager_user_id"];
                                                                // The tracking_stage entry is the only per-row
                                                                // value. A non-empty level_2 on the calendar row
                                                                // replaces it further down, and then every row gets
                                                                // the same incharge_user_code.
                                                                dataRowD["incharge_user_code"] = item;
                                                                dataRowD["level_3"] = dataRowUp["employee_id"];
                                                                dataRowD["level_2"] = dataRowUp["manager_user_id"];
                                                                dataRowD["plan_name"] = dataRowUp["plan_name"];
                                                                dataRowD["task_order"] = DateTime.Now.Ticks;
                                                                // Completion starts at 0 here, unlike template
                                                                // detail rows, which start at level.
                                                                dataRowD["completion_percent"] = 0;
                                                                dataRowD["user_update_code"] = GARRERIAMain.UserInfo.EmployeeId;
                                                                dataRowD["milestone_sub_name"] = dataRowUp["milestone_sub_name"];
                                                                dataRowD["milestone_sub_id"] = dataRowUp["milestone_sub_id"];
                                                                dataRowD["time_limit"] = dataRowUp["total_minute"];
                                                                dataRowD["group_project_item_id"] = dataRowUp["group_project_item_id"];
                                                                dataRowD["last_day"] = 1;
                                                                dataRowD["last_day_work"] = false;

                                                                // These overrides read the calendar row itself and
                                                                // run in order, so later ones win. task_user_assign
                                                                // ends as level_3, else level_1, else
                                                                // task_user_assign_id, else manager_user_id; level_3
                                                                // ends as level_4, else level_3, else employee_id.
                                                                // With level_1 = E1 and level_3 = E3, the assignee,
                                                                // level_2 and level_3 are all E3.
                                                                if (dataRowUp.Table.Columns.Contains("task_user_assign_id"))
                                                                {
                                                                    if (dataRowUp["task_user_assign_id"] != System.DBNull.Value)
                                                                    {
                                                                        if (dataRowUp["task_user_assign_id"] != null)
                                                                        {
                                                                            if (ObjectAndString.ObjectToString(dataRowUp["task_user_assign_id"]) != string.Empty)
                                                                            {
                                                                                dataRowD["task_user_assign"] = dataRowUp["task_user_assign_id"];
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // progress_value on the calendar row replaces the
                                                                // starting 0 for every generated row alike.
                                                                if (dataRowUp.Table.Columns.Contains("progress_value"))
                                                                {
                                                                    if (dataRowUp["progress_value"] != System.DBNull.Value)
                                                                    {
                                                                        if (dataRowUp["progress_value"] != null)
                                                                        {
                                                                            if (ObjectAndString.ObjectToString(dataRowUp["progress_value"]) != string.Empty)
                                                                            {
                                                                                dataRowD["completion_percent"] = dataRowUp["progress_value"];
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                if (dataRowUp.Table.Columns.Contains("points"))
                                                                {
                                                                    if (dataRowUp["points"] != System.DBNull.Value)
                                                                    {
                                                                        if (dataRowUp["points"] != null)
                                                                        {
                                                                            if (ObjectAndString.ObjectToString(dataRowUp["points"]) != string.Empty)
                                                                            {
                                                                                dataRowD["volum_total"] = dataRowUp["points"];
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                if (dataRowUp.Table.Columns.Contains("level_1"))
                                                                {
                                                                    if (dataRowUp["level_1"] != System.DBNull.Value)
                                                                    {
                                                                        if (dataRowUp["level_1"] != null)
                                                                        {
                                                                            if (ObjectAndString.ObjectToString(dataRowUp["level_1"]) != string.Empty)
                                                                            {
                                                                                dataRowD["task_user_assign"] = dataRowUp["level_1"];
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                if (dataRowUp.Table.Columns.Contains("level_2"))
                                                                {
                                                                    if (dataRowUp["level_2"] != System.DBNull.Value)
                                                                    {
                                                                        if (dataRowUp["level_2"] != null)
                                                                        {
                                                                            if (ObjectAndString.ObjectToString(dataRowUp["level_2"]) != string.Empty)
                                                                            {
                                                                                // level_2 replaces both the tracking_stage entry in
                                                                                // incharge_user_code and the calendar manager in
                                                                                // manager_user_code.
                                                                                dataRowD["incharge_user_code"] = dataRowUp["level_2"];
                                                                                dataRowD["manager_user_code"] = dataRowUp["level_2"];
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                if (dataRowUp.Table.Columns.Contains("level_3"))
                                                                {
                                                                    if (dataRowUp["level_3"] != System.DBNull.Value)
                                                                    {
                                                                        if (dataRowUp["level_3"] != null)
                                                                        {
                                                                            if (ObjectAndString.ObjectToString(dataRowUp["level_3"]) != string.Empty)
                                                                            {
                                                                                // Calendar level_3 sets three columns at once. Any
                                                                                // level_4 read next still replaces level_3.
                                                                                dataRowD["level_3"] = dataRowUp["level_3"];
                                                                                dataRowD["task_user_assign"] = dataRowUp["level_3"];
                                                                                dataRowD["level_2"] = dataRowUp["level_3"];
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                if (dataRowUp.Table.Columns.Contains("level_4"))
                                                                {
                                                                    if (dataRowUp["level_4"] != System.DBNull.Value)
                                                                    {
                                                                        if (dataRowUp["level_4"] != null)
                                                                        {
                                                                            if (ObjectAndString.ObjectToString(dataRowUp["level_4"]) != string.Empty)
                                                                            {
                                                                                dataRowD["level_3"] = dataRowUp["level_4"];
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Reached by every call that passed the three guards, even when nothing
                        // was generated. It opens a new connection, which the using block closes,
                        // and one transaction covering the whole save.
                        DbTransaction dbTran = null;
                        using (var conn = this.GARRERIAMain.DbMain.CreateConnection())
                        {
                            conn.Open();
                            dbTran = conn.BeginTransaction();
                            try
                            {
                                // UpdateData writes this object's rows through the transaction.
                                // The commit follows only if it returns normally.
                                this.UpdateData(dbTran);
                                if (dbTran != null)
                                {
                                    dbTran.Commit();
                                }
                                // isAutoTask becomes true only after a commit, and LoadData is
                                // then called to refresh the object from the database.
                                isAutoTask = true;
                                this.LoadData();
                            }
                            catch (GARRERIAException)
                            {
                                // Both handlers roll back, set isAutoTask false and call LoadData,
                                // then swallow the exception, so nothing propagates to the caller.
                                if (dbTran != null)
                                {
                                    dbTran.Rollback();
                                    isAutoTask = false;
                                    this.LoadData();
                                }
                            }
                            catch (Exception)
                            {
                                // Covers every exception type other than GARRERIAException with
                                // the same rollback, flag and reload steps.
                                if (dbTran != null)
                                {
                                    dbTran.Rollback();
                                    isAutoTask = false;
                                    this.LoadData();
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}

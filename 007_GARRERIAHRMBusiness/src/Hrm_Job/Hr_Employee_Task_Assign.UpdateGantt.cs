/*
 * Pushes the pending row changes of this task-assignment table into a separate Gantt table in one
 * transaction. Project or plan IDs are first collected from the rows, and the Gantt data is loaded
 * either by plan ID list or by project ID list, depending on type_plan. Each row is then handled
 * by its state: added rows are checked and copied, modified rows are checked and mirrored, and
 * deleted rows are permission-checked and then cascaded. In plan mode, milestone flags and
 * Complete are then recomputed. Finally DeleteDetail and the Gantt UpdateData run on the same
 * transaction.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.JobOfferManagement;


namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Task_Assign : ObjectBase
    {
        /// <summary>
        /// Rebuilt on every UpdateGantt call and only holds the Gantt rows loaded for the current
        /// save.
        /// </summary>
        Hr_Employee_Task_Assign_Gantt hr_Employee_Task_Assign_Gantt;
        #region update
        public void UpdateGantt(DbTransaction tran)
        {
            string[] arrayprojectid = { };
            // Field<string> throws if the ProjectID column cannot be read, so the
            // Selected_ProjectId column is tried instead. IDs are de-duplicated and empty strings
            // dropped before joining.
            try
            {
                arrayprojectid = (from r in this.DataTable.AsEnumerable() select r.Field<string>("ProjectID")).Distinct().Where(x => x != string.Empty).ToArray();
            }
            catch (Exception)
            {
                arrayprojectid = (from r in this.DataTable.AsEnumerable() select r.Field<string>("Selected_ProjectId")).Distinct().Where(x => x != string.Empty).ToArray();

            }
            // The Gantt loader gets the IDs as one semicolon-separated string, e.g. {"P1","P2"}
            // becomes "P1;P2".
            string list_projectid = string.Join(";", arrayprojectid);
            string[] planids;
            string list_planids;
            if (type_plan == "Hr.Employee.Task_Assign_Plan")
            {
                planids = new string[] { };
                // Same fallback as for projects: Task_PlanID first, Selected_Task_PlanID if that
                // read throws.
                try
                {
                    planids = (from r in this.DataTable.AsEnumerable() select r.Field<string>("Task_PlanID")).Distinct().Where(x => x != string.Empty).ToArray();
                }
                catch (Exception)
                {
                    planids = (from r in this.DataTable.AsEnumerable() select r.Field<string>("Selected_Task_PlanID")).Distinct().Where(x => x != string.Empty).ToArray();
                }
                list_planids = string.Join(";", planids);
                // The two loading modes differ in the third constructor argument: false here, true
                // in the project branch.
                this.hr_Employee_Task_Assign_Gantt = new Hr_Employee_Task_Assign_Gantt(this.GARRERIAMain, false, false);
                this.hr_Employee_Task_Assign_Gantt.LoadDataByIDList(list_planids);
            }
            else
            {
                this.hr_Employee_Task_Assign_Gantt = new Hr_Employee_Task_Assign_Gantt(this.GARRERIAMain, false, true);
                this.hr_Employee_Task_Assign_Gantt.LoadDataByProject(list_projectid);
            }

            // Each row falls into at most one of the added, modified or deleted branches below.
            // The continue statements stop an added or modified row from reaching the later
            // checks.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if ((dr.RowState == DataRowState.Added) || (dr.RowState == DataRowState.Modified))
                {
                    // Only rows with a Sprint_Time value get the date check; otherwise the plan
                    // dates are not read here.
                    if (dr["Sprint_Time"] != DBNull.Value)
                    {
                        if (dr["Sprint_Time"] != null)
                        {
                            DateTime fd = Convert.ToDateTime(dr["Sprint_Time"]);
                            // Cuts Sprint_Time to midnight of its day. A plan end at 08:00 on that
                            // same day is therefore later than fd and is rejected; only plan dates
                            // up to that midnight pass.
                            fd = new DateTime(fd.Year, fd.Month, fd.Day, 0, 0, 0);

                            DateTime d1 = Convert.ToDateTime(dr["Plan_StartDate"]);
                            DateTime d2 = Convert.ToDateTime(dr["Plan_EndDate"]);

                            if (d1 > fd)
                            {
                                // The thrown exception carries the row's ResourceID under
                                // "task_name" in Data, alongside the message text.
                                throw new Exception("Ngày bắt đầu [Kế hoạch] không được lớn hơn hoặc nằm ngoài Sprint_Time, @") { Data = { ["task_name"] = dr["ResourceID"].ToString() } };
                            }
                            if (d2 > fd)
                            {
                                throw new Exception("Ngày hoàn thành [Kế hoạch] không được lớn hơn hoặc nằm ngoài Sprint_Time, @") { Data = { ["task_name"] = dr["ResourceID"].ToString() } };
                            }
                        }

                    }
                }



                if (dr.RowState == DataRowState.Added)
                {
                    // New rows are stamped with the current user's UserID in OrgID and the current
                    // time in CreatedDate before copying, so the Gantt copy gets these values too.
                    dr["OrgID"] = this.GARRERIAMain.UserInfo.UserID;
                    dr["CreatedDate"] = DateTime.Now;

                    DataRow drd = this.hr_Employee_Task_Assign_Gantt.DataTable.NewRow();

                    // Copies only the columns whose names exist in both tables. Gantt columns with
                    // no matching source column keep the defaults from NewRow.
                    foreach (DataColumn cl in this.hr_Employee_Task_Assign_Gantt.DataTable.Columns)
                    {
                        if (dr.Table.Columns.Contains(cl.ColumnName))
                        {
                            drd[cl.ColumnName] = dr[cl.ColumnName];
                        }
                    }

                    this.hr_Employee_Task_Assign_Gantt.DataTable.Rows.Add(drd);
                    continue;
                }

                if (dr.RowState == DataRowState.Modified)
                {
                    dr["LastModifiedID"] = this.GARRERIAMain.UserInfo.UserID;
                    dr["LastModifiedDate"] = DateTime.Now;

                    // Rows.Find needs a primary key on the Gantt table, so the key is set to its
                    // IdField column before each lookup.
                    hr_Employee_Task_Assign_Gantt.DataTable.PrimaryKey = new DataColumn[1]
                    {
            hr_Employee_Task_Assign_Gantt.DataTable.Columns[hr_Employee_Task_Assign_Gantt.IdField]
                    };


                    DataRow dr2 = hr_Employee_Task_Assign_Gantt.DataTable.Rows.Find(dr[hr_Employee_Task_Assign_Gantt.IdField].ToString());

                    // If no Gantt row with this ID was loaded, the edit is not mirrored and no
                    // error is raised.
                    if (dr2 != null)
                    {
                        foreach (DataColumn cl in this.hr_Employee_Task_Assign_Gantt.DataTable.Columns)
                        {
                            if (dr.Table.Columns.Contains(cl.ColumnName))
                            {
                                dr2[cl.ColumnName] = dr[cl.ColumnName];
                            }
                        }
                    }

                    continue;
                }

                if (dr.RowState == DataRowState.Deleted)
                {
                    // A deleted row's current values can't be read, so every field is taken from
                    // DataRowVersion.Original. Only tasks whose original status was Draft or Wait
                    // may be deleted; others raise the localized Data_Delete_99 message.
                    if ((dr["TaskStatus", DataRowVersion.Original].ToString() != Task_Process.Draft)
                        && (dr["TaskStatus", DataRowVersion.Original].ToString() != Task_Process.Wait))
                    {

                        throw new GARRERIAException("Data_Delete_99", string.Format(this.GARRERIAMain.ResourceManager.GetLocalizedText("Data_Delete_99", "Data_Delete_99_1@"), dr["ResourceID", DataRowVersion.Original].ToString())) { Data = { ["task_name"] = dr["ResourceID", DataRowVersion.Original].ToString() } };
                    }


                    string id = dr[this.hr_Employee_Task_Assign_Gantt.IdField, DataRowVersion.Original].ToString();

                    // Picks the Gantt row with this ID plus every row whose ParentTaskID equals
                    // it, so direct children are deleted together with the task.
                    DataRow[] arrayDr2 = hr_Employee_Task_Assign_Gantt.DataTable.Select
                        (string.Format("({0}='{1}' or ParentTaskID='{2}')", this.hr_Employee_Task_Assign_Gantt.IdField, id, id));
                    if (arrayDr2.Length > 0)
                    {
                        foreach (DataRow dr2 in arrayDr2)
                        {
                            // A matched row passes if its original TaskStatus is Draft or Wait, or
                            // its AppliedStatus is APPROVED; any other combination stops the whole
                            // save.
                            if (dr2["TaskStatus", DataRowVersion.Original].ToString() == Task_Process.Draft) { }
                            else if (dr2["TaskStatus", DataRowVersion.Original].ToString() == Task_Process.Wait) { }
                            else if (dr2["AppliedStatus", DataRowVersion.Original].ToString() == Job_Tran_Status.APPROVED) { }
                            else
                            {
                                throw new Exception("Data_Delete_99") { Data = { ["task_name"] = dr2["ResourceID", DataRowVersion.Original].ToString() } };
                            }

                            // Ownership check: in plan mode Task_PlanID must equal the user's
                            // EmployeeId, otherwise ResourceID must. A mismatch throws
                            // Delete_Task_Not_Do_09.
                            if (type_plan == "Hr.Employee.Task_Assign_Plan")
                            {
                                if (dr2["Task_PlanID", DataRowVersion.Original].ToString() != this.GARRERIAMain.UserInfo.EmployeeId)
                                {
                                    throw new Exception("Delete_Task_Not_Do_09") { Data = { ["task_name"] = dr2["ResourceID", DataRowVersion.Original].ToString() } };
                                }
                            }
                            else
                            {
                                if (dr2["ResourceID", DataRowVersion.Original].ToString() != this.GARRERIAMain.UserInfo.EmployeeId)
                                {
                                    throw new Exception("Delete_Task_Not_Do_09") { Data = { ["task_name"] = dr2["ResourceID", DataRowVersion.Original].ToString() } };
                                }
                            }



                            // Only marks the Gantt row as deleted; the removal reaches the
                            // database in UpdateData at the end.
                            dr2.Delete();
                        }
                    }
                }
            }

            if (this.type_plan == "Hr.Employee.Task_Assign_Plan")
            {
                foreach (DataRow dr in this.hr_Employee_Task_Assign_Gantt.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Child rows here are those whose ParentTaskID equals this row's
                        // ResourceID and whose ResourceID differs from this row's ID. A row with
                        // none is forced to be a milestone.
                        DataRow[] arrayDr = this.hr_Employee_Task_Assign_Gantt.DataTable.Select(string.Format("ParentTaskID='{0}' and ResourceID<>'{1}'", dr["ResourceID"], dr[this.hr_Employee_Task_Assign_Gantt.IdField].ToString()));
                        if (arrayDr.Length == 0)
                        {
                            dr["IsMilestone"] = true;
                        }
                        else
                        {
                            if (!Convert.ToBoolean(dr["IsMilestone"]))
                            {
                                dr["IsMilestone"] = false;
                            }
                        }

                        // c defaults to 1 and p to 100, so a milestone with no child rows gets
                        // Complete = 100.
                        int c = 1;
                        int p = 100;
                        decimal Complete = 0;
                        if (Convert.ToBoolean(dr["IsMilestone"]))
                        {
                            if (arrayDr.Length != 0)
                            {
                                // c counts child milestones and p counts those that are Completed
                                // or Canceled. p keeps 100 when none match.
                                DataRow[] arrayDr2 = (from x in arrayDr.AsEnumerable() where (bool)x["IsMilestone"] select x).ToArray();
                                c = arrayDr2.Length;
                                if (arrayDr2.Length != 0)
                                {
                                    DataRow[] arrayDr3 = (from x in arrayDr2.AsEnumerable() where (x["TaskStatus"].ToString() == Task_Process.Completed || x["TaskStatus"].ToString() == Task_Process.Canceled) select x).ToArray();
                                    if (arrayDr3.Length != 0)
                                        p = arrayDr3.Length;
                                }
                            }

                            if (c == 0)
                                Complete = 0;
                            else
                                Complete = Convert.ToDecimal(((Math.Round(Convert.ToDecimal(100 / c), 2)) * p) / 100);
                            dr["Complete"] = Complete;
                        }
                    }
                }
            }
            // Runs after all Gantt rows are changed and before they are saved, on the same
            // transaction.
            this.DeleteDetail(tran);

            if (this.hr_Employee_Task_Assign_Gantt != null)
                this.hr_Employee_Task_Assign_Gantt.UpdateData(tran);
        }
        #endregion

    }
}

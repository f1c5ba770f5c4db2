/*
 * Brings the bell notifications held in a Job_Bell_Now object in line with the pending changes in
 * this Job_Transaction's DataTable, then saves them. Added or modified rows that have an employee
 * create or refresh a notification keyed by job id and employee id. Modified rows whose employee
 * is empty, and deleted rows, remove the matching notification. All notifications for the affected
 * job ids are loaded first, so each lookup runs against one in-memory table. The method relies on
 * RowState and Original row versions, so it has to run before this table's changes are accepted.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.JobOfferManagement {
    public partial class Job_Transaction : ObjectBase {
        private void UpdateGlobalBellWhenUpdateTran(System.Data.Common.DbTransaction tran) {
            try {
                // Unchanged rows are ignored, so only edits that are still pending produce
                // notification work.
                var lstchanged = this.DataTable.AsEnumerable().Where(c => c.RowState == System.Data.DataRowState.Added || c.RowState == System.Data.DataRowState.Modified).ToArray();
                // Deleted rows can only be read through their Original version, which is why the
                // job id and employee id lookups for them pass DataRowVersion.Original.
                var lstdelete = this.DataTable.AsEnumerable().Where(c => c.RowState == System.Data.DataRowState.Deleted).ToArray();
                // A DBNull employee turns into an empty string through ToString, so a row with no
                // employee falls into the unassign list.
                var lstassign = lstchanged.Where(c => c[Job_TransactionProperties.EMPLOYEE_ID].ToString() != "").ToArray();
                var lstunassign = lstchanged.Where(c => c[Job_TransactionProperties.EMPLOYEE_ID].ToString() == "").ToArray();
                var lstjob = lstchanged.Select(c => c[Job_TransactionProperties.JOB_TRAN_ID].ToString()).Distinct().ToArray();
                var lstjobdelete = lstdelete.Select(c => c[Job_TransactionProperties.JOB_TRAN_ID, System.Data.DataRowVersion.Original].ToString()).Distinct().ToArray();

                // Ids from both changed and deleted rows go into one list for a single load. A
                // notification that is not loaded here cannot be found by Rows.Find, and an
                // existing assignment would then be added as a new row instead of being updated.
                string lstid = Functions.Join(",", lstjob, lstjobdelete);

                Job_Bell_Now res = new Job_Bell_Now(this.GARRERIAMain, false, false);
                res.LoadDataByIDList(lstid);

                // The flag stays false if the system variable is missing or cannot be converted,
                // because the exception is swallowed.
                bool admin_view_all = false;
                try {
                    admin_view_all = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(GARRERIA_System_VariableProperties.JOB_GLOBAL_BELLNOW_ADMIN_VIEW_ALL));
                } catch {
                }

                foreach (var insert in lstassign) {
                    // The key joins job id and employee id with an underscore, so job "J1" and
                    // employee "E5" give "J1_E5". The same string is stored in REF_NOTIFY_ITEM_ID
                    // on new rows, and Find needs a primary key on res.DataTable.
                    string notifid = insert[Job_TransactionProperties.JOB_TRAN_ID].ToString() + "_" + insert[Job_TransactionProperties.EMPLOYEE_ID].ToString();
                    var rownotif = res.DataTable.Rows.Find(notifid);
                    if (rownotif == null) {
                        // TABLE_CODE, ASSIGN_EMP, ORG_UNIT_ID and ASSIGN_DATE are copied without a
                        // column check, so the transaction table must contain them or indexing
                        // throws.
                        var rownew = res.DataTable.NewRow();
                        rownew[GARRERIA_Bell_NowProperties.REF_NOTIFY_ITEM_ID] = notifid;
                        rownew[Job_Bell_NowProperties.JOB_TRAN_ID] = insert[Job_TransactionProperties.JOB_TRAN_ID];
                        rownew[Job_TransactionProperties.EMPLOYEE_ID] = insert[Job_TransactionProperties.EMPLOYEE_ID];
                        rownew[AppModuleProperties.TABLE_CODE] = insert[AppModuleProperties.TABLE_CODE];
                        rownew[GARRERIA_Bell_NowProperties.ASSIGN_EMP] = insert[GARRERIA_Bell_NowProperties.ASSIGN_EMP];
                        rownew[Job_TransactionProperties.ORG_UNIT_ID] = insert[Job_TransactionProperties.ORG_UNIT_ID];
                        rownew[GARRERIA_Bell_NowProperties.CONTENT] = this.GetContentBell(rownew, insert);

                        // Optional columns are copied only when both tables have them; indexing a
                        // missing column throws ArgumentException.
                        if (rownew.Table.Columns.Contains(EmployeeWFProperties.CURRENT_USER_APPROVE)) {
                            if (insert.Table.Columns.Contains(GARRERIA_System_Worklfow_Status_TransactionProperties.CURRENT_USER_APPROVE_ID)) {
                                rownew[EmployeeWFProperties.CURRENT_USER_APPROVE] = insert[GARRERIA_System_Worklfow_Status_TransactionProperties.CURRENT_USER_APPROVE_ID];
                            }
                        }
                        if (rownew.Table.Columns.Contains(EmployeeWFProperties.CURRENT_ROLE)) {
                            if (insert.Table.Columns.Contains(GARRERIA_System_Worklfow_Status_TransactionProperties.CURRENT_ROLE_ID)) {
                                rownew[EmployeeWFProperties.CURRENT_ROLE] = insert[GARRERIA_System_Worklfow_Status_TransactionProperties.CURRENT_ROLE_ID];
                            }
                        }
                        rownew[GARRERIA_Bell_NowProperties.ASSIGN_DATE] = insert[GARRERIA_Bell_NowProperties.ASSIGN_DATE];
                        if (insert.Table.Columns.Contains(Job_TransactionProperties.RESULT_CODE)) {
                            rownew[Job_Bell_NowProperties.RESULT_CODE] = insert[Job_TransactionProperties.RESULT_CODE];
                        }
                        if (rownew.Table.Columns.Contains(GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STEP_ID)) {
                            if (insert.Table.Columns.Contains(GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STEP_ID)) {
                                rownew[GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STEP_ID] = insert[GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STEP_ID];
                            }
                        }
                        if (insert.Table.Columns.Contains(GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STATE_ID)) {
                            // If RESULT_CODE is DBNull or not numeric, Convert throws, the catch
                            // swallows it, and GetNotifyAction receives 0.
                            int statevalue = 0;
                            try {
                                statevalue = Convert.ToInt32(rownew[Job_Bell_NowProperties.RESULT_CODE]);
                            } catch (Exception) {

                            }
                            rownew[GARRERIA_Bell_NowProperties.URL_ACTION] = this.GetNotifyAction(statevalue, insert[GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STATE_ID]);
                        } else {
                            // Without a workflow state column, the workflow step id is used as the
                            // action value. That column is read without a check.
                            rownew[GARRERIA_Bell_NowProperties.URL_ACTION] = insert[GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STEP_ID];
                        }
                        if (rownew.Table.Columns.Contains(Job_Bell_NowProperties.STATUS)) {
                            if (insert.Table.Columns.Contains(Job_TransactionProperties.STATUS)) {
                                rownew[Job_Bell_NowProperties.STATUS] = insert[Job_TransactionProperties.STATUS];
                            }
                        }
                        if (rownew.Table.Columns.Contains(GARRERIA_Bell_NowProperties.MINI_AVATAR)) {
                            if (insert.Table.Columns.Contains(GARRERIA_Bell_NowProperties.MINI_AVATAR)) {
                                rownew[GARRERIA_Bell_NowProperties.MINI_AVATAR] = insert[GARRERIA_Bell_NowProperties.MINI_AVATAR];
                            }
                        }
                        // The notification is addressed to the assigning employee, with the org
                        // unit as the copy address.
                        rownew[AppModuleNotification_TransactionProperties.ADR_NO] = insert[GARRERIA_Bell_NowProperties.ASSIGN_EMP];
                        rownew[GARRERIA_Bell_NowProperties.ADR_CC] = insert[Job_TransactionProperties.ORG_UNIT_ID];
                        res.DataTable.Rows.Add(rownew);
                    } else {
                        // An existing notification keeps its key fields; only content, date,
                        // result, workflow step, action, status, avatar and addresses are
                        // refreshed.
                        rownotif[GARRERIA_Bell_NowProperties.CONTENT] = this.GetContentBell(rownotif, insert);
                        rownotif[GARRERIA_Bell_NowProperties.ASSIGN_DATE] = insert[GARRERIA_Bell_NowProperties.ASSIGN_DATE];
                        if (insert.Table.Columns.Contains(Job_TransactionProperties.RESULT_CODE)) {
                            rownotif[Job_Bell_NowProperties.RESULT_CODE] = insert[Job_TransactionProperties.RESULT_CODE];
                        }
                        if (insert.Table.Columns.Contains(Job_TransactionProperties.STATUS)) {
                            // A rejected transaction forces RESULT_CODE to 0 after it was copied,
                            // so the statevalue read below becomes 0.
                            if (Functions.StrComp(insert[Job_TransactionProperties.STATUS].ToString(), Job_Tran_Status.REJECT)) {
                                rownotif[Job_Bell_NowProperties.RESULT_CODE] = 0;
                            }
                        }
                        if (rownotif.Table.Columns.Contains(GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STEP_ID)) {
                            if (insert.Table.Columns.Contains(GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STEP_ID)) {
                                rownotif[GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STEP_ID] = insert[GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STEP_ID];
                            }
                        }
                        if (insert.Table.Columns.Contains(GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STATE_ID)) {
                            int statevalue = 0;
                            try {
                                statevalue = Convert.ToInt32(rownotif[Job_Bell_NowProperties.RESULT_CODE]);
                            } catch (Exception) {

                            }
                            // On reject, the action falls back to the workflow step id instead of
                            // a value computed by GetNotifyAction.
                            if (insert.Table.Columns.Contains(Job_TransactionProperties.STATUS) && Functions.StrComp(insert[Job_TransactionProperties.STATUS].ToString(), Job_Tran_Status.REJECT)) {
                                rownotif[GARRERIA_Bell_NowProperties.URL_ACTION] = insert[GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STEP_ID];
                            } else {
                                rownotif[GARRERIA_Bell_NowProperties.URL_ACTION] = this.GetNotifyAction(statevalue, insert[GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STATE_ID]);
                            }
                        } else {
                            rownotif[GARRERIA_Bell_NowProperties.URL_ACTION] = insert[GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STEP_ID];
                        }
                        if (rownotif.Table.Columns.Contains(Job_Bell_NowProperties.STATUS)) {
                            if (insert.Table.Columns.Contains(Job_TransactionProperties.STATUS)) {
                                rownotif[Job_Bell_NowProperties.STATUS] = insert[Job_TransactionProperties.STATUS];
                            }
                        }
                        if (rownotif.Table.Columns.Contains(GARRERIA_Bell_NowProperties.MINI_AVATAR)) {
                            if (insert.Table.Columns.Contains(GARRERIA_Bell_NowProperties.MINI_AVATAR)) {
                                rownotif[GARRERIA_Bell_NowProperties.MINI_AVATAR] = insert[GARRERIA_Bell_NowProperties.MINI_AVATAR];
                            }
                        }
                        rownotif[AppModuleNotification_TransactionProperties.ADR_NO] = insert[GARRERIA_Bell_NowProperties.ASSIGN_EMP];
                        rownotif[GARRERIA_Bell_NowProperties.ADR_CC] = insert[Job_TransactionProperties.ORG_UNIT_ID];

                        string employeeid = insert[Job_TransactionProperties.EMPLOYEE_ID].ToString();
                        // For the unhierarchy or root employee id, when admins do not view all and
                        // the status is reject, the result code is copied back from the
                        // transaction. This undoes the earlier forced 0, and the action is then
                        // recomputed from that code. STATUS is read here without a column check.
                        if (Functions.StrComp(employeeid, GARRERIA_System_EmployeeProperties.UnHierarchyEmployeeID) || Functions.StrComp(employeeid, GARRERIA_System_EmployeeProperties.RootEmployeeID)) {
                            if (!admin_view_all && Functions.StrComp(insert[Job_TransactionProperties.STATUS].ToString(), Job_Tran_Status.REJECT)) {
                                if (insert.Table.Columns.Contains(Job_TransactionProperties.RESULT_CODE)) {
                                    rownotif[Job_Bell_NowProperties.RESULT_CODE] = insert[Job_TransactionProperties.RESULT_CODE];
                                }
                                if (insert.Table.Columns.Contains(GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STATE_ID)) {
                                    // Unlike the earlier conversions, this Convert.ToInt32 is not
                                    // wrapped, so a non-numeric result code ends the whole method
                                    // with an exception.
                                    rownotif[GARRERIA_Bell_NowProperties.URL_ACTION] = this.GetNotifyAction(Convert.ToInt32(rownotif[Job_Bell_NowProperties.RESULT_CODE]), insert[GARRERIA_System_Worklfow_Status_TransactionProperties.WF_STATE_ID]);
                                }
                            }
                        }
                    }
                }

                // The key uses the current, empty employee id, so job "J1" looks up "J1_". It
                // matches only a notification stored with that suffix.
                foreach (var unassign in lstunassign) {
                    string notifid = unassign[Job_TransactionProperties.JOB_TRAN_ID].ToString() + "_" + unassign[Job_TransactionProperties.EMPLOYEE_ID].ToString();
                    var rownotif = res.DataTable.Rows.Find(notifid);
                    if (rownotif != null) {
                        // A row in Added state is skipped; calling Delete on it would detach it
                        // rather than mark it for deletion.
                        if (rownotif.RowState != System.Data.DataRowState.Added) {
                            rownotif.Delete();
                        }
                    }
                }

                foreach (var delete in lstdelete) {
                    // Both key parts come from the Original version, because reading the current
                    // version of a deleted row throws DeletedRowInaccessibleException.
                    string notifid = delete[Job_TransactionProperties.JOB_TRAN_ID, System.Data.DataRowVersion.Original].ToString() + "_" + delete[Job_TransactionProperties.EMPLOYEE_ID, System.Data.DataRowVersion.Original].ToString();
                    var rownotif = res.DataTable.Rows.Find(notifid);
                    if (rownotif != null) {
                        if (rownotif.RowState != System.Data.DataRowState.Added) {
                            rownotif.Delete();
                        }
                    }
                }

                // With no transaction the notifications are saved on their own; otherwise the
                // caller's transaction is passed along so they share its outcome.
                if (tran == null) {
                    res.UpdateData();
                } else {
                    res.UpdateData(tran);
                }

            } catch (Exception ex) {
                // Any failure reaches the caller. If it happens before UpdateData, the
                // notification changes built in res are not saved.
                throw ex;
            }
        }
    }
}

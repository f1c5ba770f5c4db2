/*
 * Saves an employee's leave days edited in a grid and rebuilds per-lot minute summaries for two
 * detail grids. UpdateRecord matches the grid table _Hr_Employee_Part against
 * employeeLeaveBusiness.DataTable by the pair (HrEmpID, LeaveDate). Grid rows with no match become
 * new leave rows, matched rows take over changed fields, and stored rows missing from the grid are
 * deleted. Everything is then written by one UpdateData call, and the local tables are marked
 * unchanged. RebuildLotSummaries turns the LOT1/LOT2 values of the _Hr_Employee_Remain rows into
 * minute totals in _Hr_Employee_Part_Value, then merges those with _Hr_Employee_Part_Used_Before
 * into _Hr_Employee_Part_Used.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraReports.UI;
using DevExpress.Export;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_By_Employee : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// All steps run inside one try block that catches only GARRERIAException and hands it to
        /// the exception manager. The isUpdate flag and the success message are reached only when
        /// every step, including the database write, completes.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                this.EndEdit();
                CheckGridRequire(grid);
                SyncLotRows();
                // Only grid rows whose state is not Unchanged are pushed to the business table.
                // Rows left Unchanged by the last AcceptChanges are skipped, so after a save
                // nothing here repeats unless the user edits again.
                foreach (DataRow dr in employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part].Rows)
                {
                    if (dr.RowState != DataRowState.Unchanged)
                    {
                        // Rows.Find with two values needs the business table's primary key to be
                        // exactly (HrEmpID, LeaveDate) in that order; otherwise
                        // DataRowCollection.Find throws.
                        DataRow drData = employeeLeaveBusiness.DataTable.Rows.Find(new object[] { dr[Hr_Employee_Leave.HrEmpID], dr[Hr_Employee_Leave.LeaveDate] });
                        if (drData == null)
                        {
                            // No stored leave exists for this employee and date yet, so a new
                            // record is built from the grid row, stamped with employeeId as
                            // RecordBy and a fresh Guid as LeaveID.
                            DataRow drNewRow = employeeLeaveBusiness.AddNew();
                            drNewRow[Hr_Employee_Leave.HrEmpID] = dr[Hr_Employee_Leave.HrEmpID];
                            drNewRow[Hr_Employee_Leave.LeaveDate] = dr[Hr_Employee_Leave.LeaveDate];
                            drNewRow[Hr_Employee_Leave.RecordBy] = employeeId;
                            drNewRow[Hr_Employee_Leave.TimeType] = dr[Hr_Employee_Leave.TimeType];
                            drNewRow[Hr_Employee_Leave.Leave2] = dr[Hr_Employee_Leave.Leave2];
                            drNewRow[Hr_Employee_Leave.Leave1] = dr[Hr_Employee_Leave.Leave1];
                            drNewRow[Hr_Employee_Leave.LeaveID] = Guid.NewGuid();
                            drNewRow.EndEdit();

                            // Only the date text goes into strDateLeave, joined with ';', so any
                            // time-of-day part of LeaveDate is dropped and two rows on the same
                            // day give the same text.
                            this.strDateLeave = GARRERIAUtilities.GARRERIACommon.TextListAdd(this.strDateLeave, ";", Convert.ToDateTime(dr[Hr_Employee_Leave.LeaveDate]).ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            // For an existing record, each field is compared as trimmed text and
                            // written only if it differs, so an unchanged field keeps its value.
                            // RecordBy here becomes recordGuid, whereas new rows above receive
                            // employeeId.
                            if (!CheckUtilities.CheckStringIsEquals(drData[Hr_Employee_Leave.RecordBy].ToString().Trim(), recordGuid.ToString()))
                            {
                                drData[Hr_Employee_Leave.RecordBy] = recordGuid;
                                drData.EndEdit();
                            }

                            // Of the fields copied in this branch, only a TimeType change adds the
                            // day to strDateLeave; a change to Leave1 or Leave2 alone does not.
                            if (!CheckUtilities.CheckStringIsEquals(drData[Hr_Employee_Leave.TimeType].ToString().Trim(), dr[Hr_Employee_Leave.TimeType].ToString().Trim()))
                            {
                                drData[Hr_Employee_Leave.TimeType] = dr[Hr_Employee_Leave.TimeType];
                                drData.EndEdit();

                                this.strDateLeave = GARRERIAUtilities.GARRERIACommon.TextListAdd(this.strDateLeave, ";", Convert.ToDateTime(dr[Hr_Employee_Leave.LeaveDate]).ToString("yyyy-MM-dd"));
                            }

                            if (!CheckUtilities.CheckStringIsEquals(drData[Hr_Employee_Leave.Leave1].ToString().Trim(), dr[Hr_Employee_Leave.Leave1].ToString().Trim()))
                            {
                                drData[Hr_Employee_Leave.Leave1] = dr[Hr_Employee_Leave.Leave1];
                                drData.EndEdit();
                            }

                            if (!CheckUtilities.CheckStringIsEquals(drData[Hr_Employee_Leave.Leave2].ToString().Trim(), dr[Hr_Employee_Leave.Leave2].ToString().Trim()))
                            {
                                drData[Hr_Employee_Leave.Leave2] = dr[Hr_Employee_Leave.Leave2];
                                drData.EndEdit();
                            }
                        }

                    }
                }

                // This reverse pass walks the stored records and matches them against the grid
                // table by the same (HrEmpID, LeaveDate) key, so that table must also have this
                // pair as its primary key.
                foreach (DataRow dr in employeeLeaveBusiness.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Every row not already deleted is checked, so any stored leave day that
                        // is missing from the editing grid is deleted here.
                        DataRow drData = employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part].Rows.Find(new object[] { dr[Hr_Employee_Leave.HrEmpID], dr[Hr_Employee_Leave.LeaveDate] });
                        // The removed day is listed in strDateLeave before Delete, because reading
                        // LeaveDate from a row once it is marked Deleted would throw.
                        if (drData == null)
                        {
                            this.strDateLeave = GARRERIAUtilities.GARRERIACommon.TextListAdd(this.strDateLeave, ";", Convert.ToDateTime(dr[Hr_Employee_Leave.LeaveDate]).ToString("yyyy-MM-dd"));
                            dr.Delete();
                            dr.EndEdit();
                        }
                    }
                }

                // Inserts, updates and deletes are written in one call; if it throws a
                // GARRERIAException, the AcceptChanges calls below are skipped and the pending row
                // states remain.
                this.employeeLeaveBusiness.UpdateData();
                // After a successful write, AcceptChanges on the form's own table and the four
                // dataset tables resets their rows to Unchanged. The first loop of the next save
                // then sees only edits made after this one.
                this.employeeLeave.DataTable.AcceptChanges();


                this.employeeLeave.DataSet.Tables[HRMBusiness.HR.Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part].AcceptChanges();
                this.employeeLeave.DataSet.Tables[HRMBusiness.HR.Hr_Employee_Leave_New_By_Employee._Hr_Employee_Remain].AcceptChanges();
                this.employeeLeave.DataSet.Tables[HRMBusiness.HR.Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Value].AcceptChanges();
                this.employeeLeave.DataSet.Tables[HRMBusiness.HR.Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Used].AcceptChanges();

                // isUpdate is set only on this success path, never in the catch branch.
                isUpdate = true;
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MsgSaveSuccess"));
            }
            catch (GARRERIAException GARRERIAException)
            {
                // Because the AcceptChanges calls were skipped, the grid rows keep their Added or
                // Modified states, and a later save resends them.
                this.GARRERIAMain.ExceptionManager.ProcessException(GARRERIAException);
            }
        }

        /// <summary>
        /// Rebuilds two summary tables from scratch. Each block does nothing when
        /// _Hr_Employee_Remain has no rows, and in that case Part_Value and Part_Used keep whatever
        /// rows they already held.
        /// </summary>
        private void RebuildLotSummaries()
        {
            if (employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Remain].Rows.Count > 0)
            {
                //LOT_Status_Part
                employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Value].Clear();
                // The loop walks a copy of Remain made by DataView.ToTable, which holds only the
                // view's current, non-deleted rows.
                DataTable tbl = new DataView(employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Remain]).ToTable();

                foreach (DataRow dr in tbl.Rows)
                {
                    // A blank LOT1 is skipped; a non-blank one either adds to the matching
                    // Part_Value row or starts a new one. Find receives one value here, so
                    // Part_Value's primary key must be the single short-name column.
                    if (CheckUtilities.CheckStringIsEquals(dr[Hr_LOT_Status.LOT1].ToString(), string.Empty) == false)
                    {
                        DataRow drData = employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Value].Rows.Find(new object[] { dr[Hr_LOT_Status.LOT1] });
                        if (drData != null)
                        {
                            // Repeated lot values accumulate: each further Remain row naming the
                            // same lot adds Hr_LOT_Status.Minutes again to that row's LeaveMinute.
                            drData[Hr_Employee_Leave_New_By_Employee.LeaveMinute] = Convert.ToDecimal(drData[Hr_Employee_Leave_New_By_Employee.LeaveMinute]) + Convert.ToDecimal(Hr_LOT_Status.Minutes);
                            drData.EndEdit();
                        }
                        else
                        {
                            // A new summary row uses the lot value alike for its short name, start
                            // and end.
                            DataRow drNewRow = employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Value].NewRow();
                            drNewRow[Hr_LOT_Status.LOTShortName] = dr[Hr_LOT_Status.LOT1];
                            drNewRow[Hr_LOT_Status.LOTStart] = dr[Hr_LOT_Status.LOT1];
                            drNewRow[Hr_LOT_Status.LOTEnd] = dr[Hr_LOT_Status.LOT1];
                            drNewRow[Hr_Employee_Leave_New_By_Employee.LeaveMinute] = Hr_LOT_Status.Minutes;
                            drNewRow.EndEdit();
                            employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Value].Rows.Add(drNewRow);
                        }
                    }

                    // LOT2 gets the same treatment as LOT1, so one Remain row can add to two lots,
                    // or twice to one lot when LOT1 and LOT2 are equal.
                    if (CheckUtilities.CheckStringIsEquals(dr[Hr_LOT_Status.LOT2].ToString(), string.Empty) == false)
                    {
                        DataRow drData = employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Value].Rows.Find(new object[] { dr[Hr_LOT_Status.LOT2] });
                        if (drData != null)
                        {
                            drData[Hr_Employee_Leave_New_By_Employee.LeaveMinute] = Convert.ToDecimal(drData[Hr_Employee_Leave_New_By_Employee.LeaveMinute]) + Convert.ToDecimal(Hr_LOT_Status.Minutes);
                            drData.EndEdit();
                        }
                        else
                        {
                            DataRow drNewRow = employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Value].NewRow();
                            drNewRow[Hr_LOT_Status.LOTShortName] = dr[Hr_LOT_Status.LOT2];
                            drNewRow[Hr_LOT_Status.LOTStart] = dr[Hr_LOT_Status.LOT2];
                            drNewRow[Hr_LOT_Status.LOTEnd] = dr[Hr_LOT_Status.LOT2];
                            drNewRow[Hr_Employee_Leave_New_By_Employee.LeaveMinute] = Hr_LOT_Status.Minutes;
                            drNewRow.EndEdit();
                            employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Value].Rows.Add(drNewRow);
                        }
                    }
                }

                ((DevExpress.XtraGrid.Views.Base.ColumnView)this.detailGrid.ViewGrid).Columns[Hr_LOT_Status.LOTShortName].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }

            // This uses the same test as the first block, so both summaries are rebuilt together
            // or neither is.
            if (employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Remain].Rows.Count > 0)
            {
                //HR_Employee_Part_Used

                DataTable tbl1 = employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Used_Before];


                // Part_Used is cleared and reseeded from _Hr_Employee_Part_Used_Before. The totals
                // below then start from that earlier usage rather than stacking onto the previous
                // rebuild.
                employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Used].Clear();

                foreach (DataRow dr in tbl1.Rows)
                {
                    DataRow drNewRow = employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Used].NewRow();
                    drNewRow[Hr_LOT_Status.LOTShortName] = dr[Hr_LOT_Status.LOTShortName];
                    drNewRow[Hr_LOT_Status.LOTStart] = dr[Hr_LOT_Status.LOTShortName];
                    drNewRow[Hr_LOT_Status.LOTEnd] = dr[Hr_LOT_Status.LOTShortName];
                    drNewRow[Hr_Employee_Leave_New_By_Employee.LeaveMinute] = dr[Hr_Employee_Leave_New_By_Employee.LeaveMinute];
                    drNewRow.EndEdit();
                    employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Used].Rows.Add(drNewRow);
                }

                // Current minutes are merged per lot. For example, Before holding lot A with 60
                // and Part_Value holding A with 30 and B with 15 gives Part_Used rows A = 90 and B
                // = 15.
                foreach (DataRow dr in employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Value].Rows)
                {
                    DataRow drData = employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Used].Rows.Find(new object[] { dr[Hr_LOT_Status.LOTShortName] });

                    if (drData != null)
                    {
                        // Both LeaveMinute values must convert to decimal; a DBNull in either
                        // makes Convert.ToDecimal throw.
                        drData[Hr_Employee_Leave_New_By_Employee.LeaveMinute] = Convert.ToDecimal(drData[Hr_Employee_Leave_New_By_Employee.LeaveMinute]) + Convert.ToDecimal(dr[Hr_Employee_Leave_New_By_Employee.LeaveMinute]);
                        drData.EndEdit();
                    }
                    else
                    {
                        DataRow drNewRow = employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Used].NewRow();
                        drNewRow[Hr_LOT_Status.LOTShortName] = dr[Hr_LOT_Status.LOTShortName];
                        drNewRow[Hr_LOT_Status.LOTStart] = dr[Hr_LOT_Status.LOTShortName];
                        drNewRow[Hr_LOT_Status.LOTEnd] = dr[Hr_LOT_Status.LOTShortName];
                        drNewRow[Hr_Employee_Leave_New_By_Employee.LeaveMinute] = dr[Hr_Employee_Leave_New_By_Employee.LeaveMinute];
                        drNewRow.EndEdit();
                        employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Used].Rows.Add(drNewRow);
                    }
                }

                // Both rebuilt summaries are accepted, so their rows show as Unchanged and are not
                // mistaken for user edits.
                employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Used].AcceptChanges();
                employeeLeave.DataSet.Tables[Hr_Employee_Leave_New_By_Employee._Hr_Employee_Part_Value].AcceptChanges();

                ((DevExpress.XtraGrid.Views.Base.ColumnView)this.summaryGrid.ViewGrid).Columns[Hr_LOT_Status.LOTShortName].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
        }

    }

}

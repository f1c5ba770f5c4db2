/*
 * Saves the planned leave rows shown on this form into the employee leave business table, and
 * rebuilds those planned rows and their date totals from the lot status data. UpdateRecord matches
 * the New_Day table against employeeLeaveBusiness.DataTable on a three-value key (employee ID,
 * leave year, employee type). It adds missing rows, updates changed fields and marks leave rows
 * with no New_Day match as deleted, then calls UpdateData and accepts changes on the form's
 * tables. RebuildLotStatus clears four DataSet tables and refills them. If New_Day is empty when
 * UpdateRecord runs, the second pass marks every live leave row as deleted.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_Day : FrmDataEditList
    {
        #region Button Event
        /// <summary>
        /// Збереження документа
        /// </summary>
        public override void UpdateRecord()
        {
            // Only GARRERIAException is caught here; any other exception type leaves the method
            // unhandled.
            try
            {
                base.EndEdit();
                this.CheckGridRequire(this.grid);
                // Deleted rows are skipped because reading their current field values throws
                // DeletedRowInaccessibleException.
                foreach (DataRow r in this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_New_DayTable].Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        // Find needs a primary key on the leave table made of exactly three
                        // columns, in this order: employee ID, leave year, employee type. Without
                        // that key, Find throws MissingPrimaryKeyException. The employee ID is
                        // passed as its string form.
                        DataRowCollection dRows0 = this.employeeLeaveBusiness.DataTable.Rows;
                        object[] values = new object[3];
                        values[0] = r[Hr_Employee_Leave.Col_Employee_ID].ToString();
                        values[1] = r[Hr_Employee_Leave.Col_Leave_Year];
                        values[2] = r[Hr_Employee_Leave.Col_Employee_Type];
                        DataRow dRow = dRows0.Find(values);
                        if (dRow == null)
                        {
                            // No leave row has this key yet, so one is created and filled from the
                            // New_Day row, including Leave_Day.
                            DataRow r0 = this.employeeLeaveBusiness.AddNew();
                            r0[Hr_Employee_Leave.Col_Leave_Year] = r[Hr_Employee_Leave.Col_Leave_Year];
                            r0[Hr_Employee_Leave.Col_Employee_Type] = r[Hr_Employee_Leave.Col_Employee_Type];
                            r0[Hr_Employee_Leave.Col_Employee_ID] = r[Hr_Employee_Leave.Col_Employee_ID];
                            r0[Hr_Employee_Leave.Col_Leave_Date] = r[Hr_Employee_Leave.Col_Leave_Date];
                            r0[Hr_Employee_Leave.Col_Leave_Day] = r[Hr_Employee_Leave.Col_Leave_Day];
                            r0[Hr_Employee_Leave.Col_Leave_Month] = r[Hr_Employee_Leave.Col_Leave_Month];
                            r0[Hr_Employee_Leave.Col_User_ID] = r[Hr_Employee_Leave.Col_User_ID];
                            // Each newly added row gets its own fresh GUID, while rows matched
                            // below get the shared currentGuid.
                            r0[Hr_Employee_Leave.Col_Group_Id] = Guid.NewGuid();
                            r0.EndEdit();
                        }
                        else
                        {
                            // Each field is written only when its trimmed text differs, so a row
                            // whose values already match is left alone. Leave_Day and the key
                            // columns are not compared in this branch.
                            if (dRow[Hr_Employee_Leave.Col_Group_Id].ToString().Trim() != currentGuid.ToString())
                            {
                                dRow[Hr_Employee_Leave.Col_Group_Id] = currentGuid;
                                dRow.EndEdit();
                            }
                            // Dates are compared as text, so two values that print the same count
                            // as equal and cause no write.
                            if (dRow[Hr_Employee_Leave.Col_Leave_Date].ToString().Trim() != r[Hr_Employee_Leave.Col_Leave_Date].ToString().Trim())
                            {
                                dRow[Hr_Employee_Leave.Col_Leave_Date] = r[Hr_Employee_Leave.Col_Leave_Date];
                                dRow.EndEdit();
                            }
                            if (dRow[Hr_Employee_Leave.Col_Leave_Month].ToString().Trim() != r[Hr_Employee_Leave.Col_Leave_Month].ToString().Trim())
                            {
                                dRow[Hr_Employee_Leave.Col_Leave_Month] = r[Hr_Employee_Leave.Col_Leave_Month];
                                dRow.EndEdit();
                            }
                            if (dRow[Hr_Employee_Leave.Col_User_ID].ToString().Trim() != r[Hr_Employee_Leave.Col_User_ID].ToString().Trim())
                            {
                                dRow[Hr_Employee_Leave.Col_User_ID] = r[Hr_Employee_Leave.Col_User_ID];
                                dRow.EndEdit();
                            }
                        }
                    }
                }
                // The second pass runs in the other direction. A live leave row whose key has no
                // New_Day row is marked deleted, so UpdateData can remove it.
                foreach (DataRow r in this.employeeLeaveBusiness.DataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        // The New_Day table needs the same three-column primary key, in the same
                        // order, for this Find.
                        DataRowCollection dRows0 = this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_New_DayTable].Rows;
                        object[] values = new object[3];
                        values[0] = r[Hr_Employee_Leave.Col_Employee_ID].ToString();
                        values[1] = r[Hr_Employee_Leave.Col_Leave_Year];
                        values[2] = r[Hr_Employee_Leave.Col_Employee_Type];
                        DataRow dRow = dRows0.Find(values);
                        if (dRow == null)
                        {
                            r.Delete();
                            r.EndEdit();
                        }
                    }
                }

                // UpdateData is the only write to the leave data in this method. If it throws
                // GARRERIAException, the AcceptChanges calls and the info message below are
                // skipped, and the form's tables keep their row states.
                this.employeeLeaveBusiness.UpdateData();

                // After a successful save, the form's local tables have their row states reset to
                // Unchanged.
                this.businessObject.DataTable.AcceptChanges();           
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_New_DayTable].AcceptChanges();
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_MultiTable].AcceptChanges();
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_Multi_NewTable].AcceptChanges();
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_AddTable].AcceptChanges();
                // The message text comes from Localize, called with the form's Name.
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(Name));
            }
            catch (GARRERIAException ex)
            {
                // On failure, no success message is shown and no changes are accepted.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Does nothing when businessObject.DataTable is empty. In that case the four tables below
        /// keep whatever they held before.
        /// </summary>
        private void RebuildLotStatus()
        {
            if (this.businessObject.DataTable.Rows.Count > 0)
            {
                // The tables are cleared first so that repeated rebuilds do not duplicate New_Day
                // rows or keep adding to earlier date totals.
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_Multi_NewTable].Clear();
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_MultiTable].Clear();
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_AddTable].Clear();
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_New_DayTable].Clear();
                // The view keeps rows where either the LOT1 or the LOT2 column is greater than
                // Date_Null_System. ToTable copies the matches into a separate table, and the loop
                // reads from that copy.
                DataTable dt = new DataView(this.businessObject.DataTable)
                {
                    RowFilter =
                    Hr_LOT_Status.LOT1 + $" > {DateExtensions.Date_Null_System}" + $" or {Hr_LOT_Status.LOT2} > {DateExtensions.Date_Null_System}"
                }.ToTable();
                // For each filtered row, SyncLotRows is called for three tables. Then one New_Day
                // row is added for each LOT column whose value is not empty.
                foreach (DataRow r in dt.Rows)
                {
                    SyncLotRows(r, Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_Multi_NewTable);
                    SyncLotRows(r, Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_MultiTable);
                    SyncLotRows(r, Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_AddTable);
                    // ToString of DBNull is an empty string, so a null LOT1 adds no row. Example:
                    // a row with LOT1 null and LOT2 set passes the filter and yields only the LOT2
                    // row.
                    if (!string.Compare(r[Hr_LOT_Status.LOT1].ToString(), string.Empty, false).Equals(0))
                    {
                        // The constant LOT1 is stored as the employee type. The month value comes
                        // from the column named Col_Leave_12_Months followed by LOT1. Because
                        // New_Day is keyed on employee ID, year and type, a second filtered row
                        // with the same employee ID makes Rows.Add throw ConstraintException.
                        DataRow dr0 = this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_New_DayTable].NewRow();
                        dr0[Hr_Employee_Leave.Col_Employee_Type] = Hr_LOT_Status.LOT1;
                        dr0[Hr_Employee_Leave.Col_Employee_ID] = r[Hr_Employee_Leave.Col_Employee_ID];
                        dr0[Hr_Employee_Leave.Col_Leave_Year] = this.startDate;
                        dr0[Hr_Employee_Leave.Col_Leave_Date] = r[Hr_LOT_Status.LOT1];
                        dr0[Hr_Employee_Leave.Col_Leave_Day] = Hr_Employee_Leave.IntLeave_Day;
                        dr0[Hr_Employee_Leave.Col_Leave_Month] = r[r.Table.Columns[Hr_Employee_Leave.Col_Leave_12_Months + Hr_LOT_Status.LOT1]];
                        dr0[Hr_Employee_Leave.Col_User_ID] = GARRERIAMain.UserInfo.UserID;
                        dr0.EndEdit();
                        this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_New_DayTable].Rows.Add(dr0);
                    }
                    // Same as the LOT1 case above, using LOT2 as both the type value and the
                    // column-name suffix.
                    if (!string.Compare(r[Hr_LOT_Status.LOT2].ToString(), string.Empty, false).Equals(0))
                    {
                        DataRow dr1 = this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_New_DayTable].NewRow();
                        dr1[Hr_Employee_Leave.Col_Employee_Type] = Hr_LOT_Status.LOT2;
                        dr1[Hr_Employee_Leave.Col_Employee_ID] = r[Hr_Employee_Leave.Col_Employee_ID];
                        dr1[Hr_Employee_Leave.Col_Leave_Year] = this.startDate;
                        dr1[Hr_Employee_Leave.Col_Leave_Date] = r[Hr_LOT_Status.LOT2];
                        dr1[Hr_Employee_Leave.Col_Leave_Day] = Hr_Employee_Leave.IntLeave_Day;
                        dr1[Hr_Employee_Leave.Col_Leave_Month] = r[r.Table.Columns[Hr_Employee_Leave.Col_Leave_12_Months + Hr_LOT_Status.LOT2]];
                        dr1[Hr_Employee_Leave.Col_User_ID] = GARRERIAMain.UserInfo.UserID;
                        dr1.EndEdit();
                        this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_New_DayTable].Rows.Add(dr1);
                    }
                }
                // Totals the Multi_Detail rows into the Multi table, one row per leave date. The
                // first detail row for a date creates the summary row, and later ones add to its
                // amount. Example: detail rows (d, 2) and (d, 3) give one row for d with 5. Find
                // needs a single-column primary key on leave date.
                foreach (DataRow r in this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_Multi_DetailTable].Rows)
                {
                    DataRowCollection dRows0 = this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_MultiTable].Rows;
                    object[] values = new object[1];
                    values[0] = r[Hr_Employee_Leave.Col_Leave_Date];
                    DataRow dr0 = dRows0.Find(values);
                    if (dr0 != null)
                    {
                        // A null value in either row counts as zero, so it
                        // adds nothing to the total.
                        dr0[Hr_Employee_Leave_New_Day.Col_Leave_12_Months] = (Convert.IsDBNull(dr0[Hr_Employee_Leave_New_Day.Col_Leave_12_Months]) ? 0m : Convert.ToDecimal(dr0[Hr_Employee_Leave_New_Day.Col_Leave_12_Months])) + (Convert.IsDBNull(r[Hr_Employee_Leave_New_Day.Col_Leave_12_Months]) ? 0m : Convert.ToDecimal(r[Hr_Employee_Leave_New_Day.Col_Leave_12_Months]));
                        dr0.EndEdit();
                    }
                    else
                    {
                        // A new summary row spans one day, with From and To both set to the detail
                        // date. The amount is copied as is, so it may be DBNull. A later addition
                        // treats that as 0, so (d, null) then (d, 3) gives 3.
                        DataRow dr1 = this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_MultiTable].NewRow();
                        dr1[Hr_Employee_Leave.Col_Leave_Date] = r[Hr_Employee_Leave.Col_Leave_Date];
                        dr1[Hr_Employee_Leave_New_Day.Col_Date_From] = r[Hr_Employee_Leave.Col_Leave_Date];
                        dr1[Hr_Employee_Leave_New_Day.Col_Date_To] = r[Hr_Employee_Leave.Col_Leave_Date];
                        dr1[Hr_Employee_Leave_New_Day.Col_Leave_12_Months] = r[Hr_Employee_Leave_New_Day.Col_Leave_12_Months];
                        dr1.EndEdit();
                        this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_MultiTable].Rows.Add(dr1);
                    }
                }
                // The same per-date totalling as the loop above, this time from the Add_Detail
                // table into the Add table.
                foreach (DataRow r in this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_DetailTable].Rows)
                {
                    DataRowCollection dRows0 = this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_AddTable].Rows;
                    object[] values = new object[1];
                    values[0] = r[Hr_Employee_Leave.Col_Leave_Date];
                    DataRow dr0 = dRows0.Find(values);
                    if (dr0 != null)
                    {
                        dr0[Hr_Employee_Leave_New_Day.Col_Leave_12_Months] = (Convert.IsDBNull(dr0[Hr_Employee_Leave_New_Day.Col_Leave_12_Months]) ? 0m : Convert.ToDecimal(dr0[Hr_Employee_Leave_New_Day.Col_Leave_12_Months])) + (Convert.IsDBNull(r[Hr_Employee_Leave_New_Day.Col_Leave_12_Months]) ? 0m : Convert.ToDecimal(r[Hr_Employee_Leave_New_Day.Col_Leave_12_Months]));
                        dr0.EndEdit();
                    }
                    else
                    {
                        DataRow dr1 = this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_AddTable].NewRow();
                        dr1[Hr_Employee_Leave.Col_Leave_Date] = r[Hr_Employee_Leave.Col_Leave_Date];
                        dr1[Hr_Employee_Leave_New_Day.Col_Date_From] = r[Hr_Employee_Leave.Col_Leave_Date];
                        dr1[Hr_Employee_Leave_New_Day.Col_Date_To] = r[Hr_Employee_Leave.Col_Leave_Date];
                        dr1[Hr_Employee_Leave_New_Day.Col_Leave_12_Months] = r[Hr_Employee_Leave_New_Day.Col_Leave_12_Months];
                        dr1.EndEdit();
                        this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_AddTable].Rows.Add(dr1);
                    }
                }
                // Rebuilt rows are accepted so they start as Unchanged, and any later edit to them
                // then shows as Modified.
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_Multi_NewTable].AcceptChanges();
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_Add_MultiTable].AcceptChanges();
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_Count_Day_AddTable].AcceptChanges();
                this.businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.Hr_Employee_Leave_New_DayTable].AcceptChanges();
                // All three grids are sorted ascending by leave date after the rebuild.
                columnGridTwo.ViewGrid.Columns[Hr_Employee_Leave.Col_Leave_Date].SortOrder = ColumnSortOrder.Ascending;
                auxiliaryGrid.ViewGrid.Columns[Hr_Employee_Leave.Col_Leave_Date].SortOrder = ColumnSortOrder.Ascending;
                columnGridFour.ViewGrid.Columns[Hr_Employee_Leave.Col_Leave_Date].SortOrder = ColumnSortOrder.Ascending;
            }
        }
        #endregion
    }
}

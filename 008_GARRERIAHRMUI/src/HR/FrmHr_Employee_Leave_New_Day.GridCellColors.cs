/*
 * Keeps per-employee day-off tallies and colours employee cells in three grids by leave schedule.
 * SyncLotRows adds a quarter day to the total row of each employee named in a row's two lot
 * columns, and creates that total row when it is missing. The three colouring handlers share one
 * pattern: take the employee id from the grid row being painted, find that employee in the base
 * data object's employee table, and paint the cell with a colour derived from the employee's leave
 * schedule. New total rows carry the employee id in the same three columns that two of the
 * handlers colour.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_Day : FrmDataEditList
    {
        /// <summary>
        /// The two lot columns are handled the same way, LOT1 first. When both hold the same id,
        /// the LOT2 pass finds the row the LOT1 pass just added, so that employee gains 0.5 in one
        /// call. Example: LOT1 = E01 with no total row and LOT2 = E02 with a total of 1.00 leave
        /// E01 at 0.25 and E02 at 1.25.
        /// </summary>
        private void SyncLotRows(DataRow row, string TableName)
        {
            // A null or DBNull lot value becomes an empty string here, so an empty lot slot adds
            // nothing.
            if (row[Hr_LOT_Status.LOT1].ToString() != String.Empty) {
                DataRowCollection rows = businessObject.DataSet.Tables[TableName].Rows;
                object[] keys = new object[] { row[Hr_LOT_Status.LOT1] };
                // Rows.Find needs a primary key on the target table, or it throws
                // MissingPrimaryKeyException. It matches rows created below only if that key is
                // the employee id column they fill.
                DataRow existRow = rows.Find(keys);
                if (existRow != null) {
                    // The sum is done in decimal, so repeated quarters stay exact. The stored
                    // total must already be numeric, because converting DBNull throws.
                    existRow[Hr_Employee_DayOff_Total.TotalDayOff] = Convert.ToDecimal(existRow[Hr_Employee_DayOff_Total.TotalDayOff]) + Convert.ToDecimal(0.25);
                    existRow.EndEdit();
                } else {
                    DataRow newRow = businessObject.DataSet.Tables[TableName].NewRow();
                    newRow[Hr_Employee_DayOff_Total.HR_Employee_ID] = row[Hr_LOT_Status.LOT1];
                    // The created and modified user columns get the employee id too. The day-off
                    // grid handlers colour these columns from the id column of the same row.
                    newRow[Hr_Employee_DayOff_Total.CreatedUser] = row[Hr_LOT_Status.LOT1];
                    newRow[Hr_Employee_DayOff_Total.ModifiedUser] = row[Hr_LOT_Status.LOT1];
                    newRow[Hr_Employee_DayOff_Total.TotalDayOff] = 0.25;
                    newRow.EndEdit();
                    // Once added, the row can be found by the next Find, which the LOT2 pass
                    // depends on when both lots name the same employee.
                    businessObject.DataSet.Tables[TableName].Rows.Add(newRow);
                }
            }

            // Runs after the LOT1 pass, so it sees any row that pass created.
            if (row[Hr_LOT_Status.LOT2].ToString() != String.Empty) {
                DataRowCollection rows2 = businessObject.DataSet.Tables[TableName].Rows;
                object[] keys2 = new object[] { row[Hr_LOT_Status.LOT2] };
                DataRow existRow2 = rows2.Find(keys2);
                if (existRow2 != null) {
                    existRow2[Hr_Employee_DayOff_Total.TotalDayOff] = Convert.ToDecimal(existRow2[Hr_Employee_DayOff_Total.TotalDayOff]) + Convert.ToDecimal(0.25);
                    existRow2.EndEdit();
                } else {
                    DataRow newRow = businessObject.DataSet.Tables[TableName].NewRow();
                    newRow[Hr_Employee_DayOff_Total.HR_Employee_ID] = row[Hr_LOT_Status.LOT2];
                    newRow[Hr_Employee_DayOff_Total.CreatedUser] = row[Hr_LOT_Status.LOT2];
                    newRow[Hr_Employee_DayOff_Total.ModifiedUser] = row[Hr_LOT_Status.LOT2];
                    newRow[Hr_Employee_DayOff_Total.TotalDayOff] = 0.25;
                    newRow.EndEdit();
                    businessObject.DataSet.Tables[TableName].Rows.Add(newRow);
                }
            }
        }

        /// <summary>
        /// Matches the RowCellStyle handler signature and runs once per painted cell. Columns
        /// outside the three cases keep their default appearance.
        /// </summary>
        private void ColorGridCells(object sender, RowCellStyleEventArgs e)
        {
            try {
                // Negative handles are not data rows, for example group or new-item rows, so there
                // is no employee code to look up.
                if (e.RowHandle >= 0) {
                    switch (e.Column.FieldName) {
                        case Hr_Employee.FIELD_CODE:
                            // The employee table is searched by its primary key. The name cases
                            // pass the row's employee code as well, so a row is coloured the
                            // same across these columns.
                            DataRow dr1 = base.DataObject.DataSet.Tables[Hr_Employee.TABLE_NAME].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee.FIELD_CODE));
                            if (dr1 != null) {
                                // An employee whose schedule equals HOCLINHKHONGTACAP keeps the
                                // default background. Any other schedule string is turned into a
                                // colour by Functions.String2Color.
                                if (!dr1[Hr_Employee.LEAVESCHEDULE].ToString().Equals(Hr_Leave_Schedule.HOCLINHKHONGTACAP)) {
                                    e.Appearance.BackColor = Functions.String2Color((string)dr1[Hr_Employee.LEAVESCHEDULE]);
                                }
                            }
                            break;

                        case Hr_Employee.LAST_NAME:
                            DataRow dr2 = base.DataObject.DataSet.Tables[Hr_Employee.TABLE_NAME].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee.FIELD_CODE));
                            if (dr2 != null) {
                                if (!dr2[Hr_Employee.LEAVESCHEDULE].ToString().Equals(Hr_Leave_Schedule.HOCLINHKHONGTACAP)) {
                                    e.Appearance.BackColor = Functions.String2Color((string)dr2[Hr_Employee.LEAVESCHEDULE]);
                                }
                            }
                            break;

                        case Hr_Employee.FIRST_NAME:
                            DataRow dr3 = base.DataObject.DataSet.Tables[Hr_Employee.TABLE_NAME].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee.FIELD_CODE));
                            if (dr3 != null) {
                                if (!dr3[Hr_Employee.LEAVESCHEDULE].ToString().Equals(Hr_Leave_Schedule.HOCLINHKHONGTACAP)) {
                                    e.Appearance.BackColor = Functions.String2Color((string)dr3[Hr_Employee.LEAVESCHEDULE]);
                                }
                            }
                            break;
                    }
                }
            } catch (Exception ex)
            {
                // Any failure while looking up or colouring, such as a schedule value that is not
                // a string, goes to the shared exception manager and does not leave the paint
                // event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Colours the id, created user and modified user columns of columnGridTwo rows. It looks
        /// the employee up by the row's HR_Employee_ID, the key that total rows from SyncLotRows
        /// carry. Employees not found in the employee table keep the normal colour.
        /// </summary>
        private void ColorFirstGridCells(object sender, RowCellStyleEventArgs e)
        {
            try {
                if (e.RowHandle >= 0) {
                    switch (e.Column.FieldName) {
                        case Hr_Employee_DayOff_Total.HR_Employee_ID:
                            // The id comes from columnGridTwo, but the lookup goes to the base
                            // data object's employee table, so colouring appears only when that
                            // table holds the employee.
                            DataRow dr1 = base.DataObject.DataSet.Tables[Hr_Employee.TABLE_NAME].Rows.Find(columnGridTwo.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee_DayOff_Total.HR_Employee_ID));
                            if (dr1 != null) {
                                if (!dr1[Hr_Employee.LEAVESCHEDULE].ToString().Equals(Hr_Leave_Schedule.HOCLINHKHONGTACAP)) {
                                    e.Appearance.BackColor = Functions.String2Color((string)dr1[Hr_Employee.LEAVESCHEDULE]);
                                }
                            }

                            break;

                        case Hr_Employee_DayOff_Total.CreatedUser:
                            DataRow dr2 = base.DataObject.DataSet.Tables[Hr_Employee.TABLE_NAME].Rows.Find(columnGridTwo.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee_DayOff_Total.HR_Employee_ID));
                            if (dr2 != null) {
                                if (!dr2[Hr_Employee.LEAVESCHEDULE].ToString().Equals(Hr_Leave_Schedule.HOCLINHKHONGTACAP)) {
                                    e.Appearance.BackColor = Functions.String2Color((string)dr2[Hr_Employee.LEAVESCHEDULE]);
                                }
                            }

                            break;

                        case Hr_Employee_DayOff_Total.ModifiedUser:
                            DataRow dr3 = base.DataObject.DataSet.Tables[Hr_Employee.TABLE_NAME].Rows.Find(columnGridTwo.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee_DayOff_Total.HR_Employee_ID));
                            if (dr3 != null) {
                                if (!dr3[Hr_Employee.LEAVESCHEDULE].ToString().Equals(Hr_Leave_Schedule.HOCLINHKHONGTACAP)) {
                                    e.Appearance.BackColor = Functions.String2Color((string)dr3[Hr_Employee.LEAVESCHEDULE]);
                                }
                            }

                            break;
                    }
                }
            } catch (Exception ex)
            {
                // Errors are reported here, so a bad row does not stop the grid from painting.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Applies the same rule as ColorFirstGridCells to auxiliaryGrid, so both grids colour a
        /// given employee alike.
        /// </summary>
        private void ColorSecondGridCells(object sender, RowCellStyleEventArgs e)
        {
            try {
                if (e.RowHandle >= 0) {
                    switch (e.Column.FieldName) {
                        case Hr_Employee_DayOff_Total.HR_Employee_ID:
                            // The id is read from auxiliaryGrid at the painted row handle, so this
                            // handler has to serve that grid's view. On another view the handle
                            // would point at a different row.
                            DataRow dr1 = base.DataObject.DataSet.Tables[Hr_Employee.TABLE_NAME].Rows.Find(auxiliaryGrid.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee_DayOff_Total.HR_Employee_ID));
                            if (dr1 != null) {
                                if (!dr1[Hr_Employee.LEAVESCHEDULE].ToString().Equals(Hr_Leave_Schedule.HOCLINHKHONGTACAP)) {
                                    e.Appearance.BackColor = Functions.String2Color((string)dr1[Hr_Employee.LEAVESCHEDULE]);
                                }
                            }

                            break;

                        case Hr_Employee_DayOff_Total.CreatedUser:
                            DataRow dr2 = base.DataObject.DataSet.Tables[Hr_Employee.TABLE_NAME].Rows.Find(auxiliaryGrid.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee_DayOff_Total.HR_Employee_ID));
                            if (dr2 != null) {
                                if (!dr2[Hr_Employee.LEAVESCHEDULE].ToString().Equals(Hr_Leave_Schedule.HOCLINHKHONGTACAP)) {
                                    e.Appearance.BackColor = Functions.String2Color((string)dr2[Hr_Employee.LEAVESCHEDULE]);
                                }
                            }

                            break;

                        case Hr_Employee_DayOff_Total.ModifiedUser:
                            DataRow dr3 = base.DataObject.DataSet.Tables[Hr_Employee.TABLE_NAME].Rows.Find(auxiliaryGrid.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee_DayOff_Total.HR_Employee_ID));
                            if (dr3 != null) {
                                if (!dr3[Hr_Employee.LEAVESCHEDULE].ToString().Equals(Hr_Leave_Schedule.HOCLINHKHONGTACAP)) {
                                    e.Appearance.BackColor = Functions.String2Color((string)dr3[Hr_Employee.LEAVESCHEDULE]);
                                }
                            }

                            break;
                    }
                }
            } catch (Exception ex)
            {
                // Reported the same way as in the other two handlers.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}

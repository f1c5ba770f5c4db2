/*
 * Colours cells in this form's two detail grids as they are painted. Both methods are RowCellStyle
 * handlers: the grid calls them once per cell, and they set e.Appearance.BackColor only when a
 * rule matches, so a later rule in the same call overwrites an earlier one. Codes in the cells are
 * matched against the primary key of the Hr_Vacation_type table in DataObject.DataSet, which
 * supplies a ColorName for each matched code. The first handler also reads the row focused in the
 * master grid, so its colours change when a different master row is focused. Any exception goes to
 * the main form's exception manager instead of escaping the paint loop.
 */
using System;
using System.Data;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Danh sách nhập chấm công hằng ngày
    /// </summary>
    public partial class FrmHr_Employee_Leave_New : FrmDataEditList
    {
        #region Events_Methods

        /// <summary>
        /// Styles cells of detailGrid. The leave-code columns LVDay, NewShiftID, MFrom and MTo take
        /// the colour of their code. DayOfWeek and StartDate are coloured by the calendar. Every
        /// one of these columns can then be overridden by the master-row status check.
        /// </summary>
        private void ApplyLeaveRowStyles(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are rows that are not data rows, such as group rows, so they
                // get no cell values and are skipped.
                if (e.RowHandle >= 0)
                {
                    // The cell's code is looked up with Rows.Find, which needs a primary key on
                    // Hr_Vacation_type. Without one it throws, and the catch below reports the
                    // error.
                    if (e.Column.FieldName == "LVDay")
                    {
                        DataRow dr = DataObject.DataSet.Tables["Hr_Vacation_type"].Rows.Find(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "LVDay"));
                        if (dr != null)
                        {
                            // A ColorName of "Y" is treated as no colour, and the cell keeps its
                            // default appearance. Any other text is turned into a colour by
                            // String2Color.
                            if (dr["ColorName"].ToString() != "Y")
                                e.Appearance.BackColor = dr["ColorName"].ToString().String2Color();
                        }
                        // This runs after the code colour so that it takes priority. For example,
                        // if the focused master row has a StartDate equal to this detail row's
                        // StartDate, CompareTo returns 0 and the cell turns pink even when its
                        // code has a colour of its own.
                        if (grid.ViewGrid.FocusedRowHandle >= 0)
                        {
                            // The override applies only when the focused master row's Pos_Status
                            // differs from the default employee status. A null Pos_Status makes
                            // ToString throw, and the exception manager handles it.
                            if (grid.ViewGrid.GetFocusedRowCellValue("Pos_Status").ToString() != Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain))
                            {
                                DateTime it = Convert.ToDateTime(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "StartDate"));
                                // Only detail rows whose StartDate is on or after the master row's
                                // StartDate are marked. Earlier rows keep the colour set above.
                                if (it.CompareTo(Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("StartDate"))) >= 0)
                                    e.Appearance.BackColor = "R=255, G=110, B=177".String2Color();
                            }
                        }
                    }

                    // This is the same lookup-then-override sequence as LVDay, applied to the
                    // NewShiftID code.
                    if (e.Column.FieldName == "NewShiftID")
                    {
                        DataRow dr = DataObject.DataSet.Tables["Hr_Vacation_type"].Rows.Find(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "NewShiftID"));
                        if (dr != null)
                        {
                            if (dr["ColorName"].ToString() != "Y")
                                e.Appearance.BackColor = dr["ColorName"].ToString().String2Color();
                        }
                        if (grid.ViewGrid.FocusedRowHandle >= 0)
                        {
                            if (grid.ViewGrid.GetFocusedRowCellValue("Pos_Status").ToString() != Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain))
                            {
                                DateTime it = Convert.ToDateTime(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "StartDate"));
                                if (it.CompareTo(Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("StartDate"))) >= 0)
                                    e.Appearance.BackColor = "R=255, G=110, B=177".String2Color();
                            }
                        }
                    }

                    // This is the same sequence, applied to the MFrom code.
                    if (e.Column.FieldName == "MFrom")
                    {
                        DataRow dr = DataObject.DataSet.Tables["Hr_Vacation_type"].Rows.Find(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "MFrom"));
                        if (dr != null)
                        {
                            if (dr["ColorName"].ToString() != "Y")
                                e.Appearance.BackColor = dr["ColorName"].ToString().String2Color();
                        }
                        if (grid.ViewGrid.FocusedRowHandle >= 0)
                        {
                            if (grid.ViewGrid.GetFocusedRowCellValue("Pos_Status").ToString() != Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain))
                            {
                                DateTime it = Convert.ToDateTime(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "StartDate"));
                                if (it.CompareTo(Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("StartDate"))) >= 0)
                                    e.Appearance.BackColor = "R=255, G=110, B=177".String2Color();
                            }
                        }
                    }

                    // This is the same sequence, applied to the MTo code.
                    if (e.Column.FieldName == "MTo")
                    {
                        DataRow dr = DataObject.DataSet.Tables["Hr_Vacation_type"].Rows.Find(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "MTo"));
                        if (dr != null)
                        {
                            if (dr["ColorName"].ToString() != "Y")
                                e.Appearance.BackColor = dr["ColorName"].ToString().String2Color();
                        }
                        if (grid.ViewGrid.FocusedRowHandle >= 0)
                        {
                            if (grid.ViewGrid.GetFocusedRowCellValue("Pos_Status").ToString() != Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain))
                            {
                                DateTime it = Convert.ToDateTime(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "StartDate"));
                                if (it.CompareTo(Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("StartDate"))) >= 0)
                                    e.Appearance.BackColor = "R=255, G=110, B=177".String2Color();
                            }
                        }
                    }

                    // DayOfWeek and StartDate share a calendar rule that reads both columns of the
                    // row, so the two cells of a row always get the same colour.
                    if (e.Column.FieldName == "DayOfWeek")
                    {
                        string s = detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "DayOfWeek").ToString();
                        DateTime date = Convert.ToDateTime(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "StartDate"));
                        // ToUpper makes the "CN" match case-insensitive. When "CN" matches, the
                        // holiday check is skipped, so that cell can only be red, never orange.
                        if (s.ToUpper() == "CN")
                        {
                            e.Appearance.BackColor = "R=254, G=0, B=2".String2Color();
                        }
                        else if (employeeLeave2.IsHoliday(date))
                        {
                            e.Appearance.BackColor = "R=255, G=143, B=38".String2Color();
                        }
                        // The status override runs last, so a marked row shows pink even on a "CN"
                        // or holiday date.
                        if (grid.ViewGrid.FocusedRowHandle >= 0)
                        {
                            if (grid.ViewGrid.GetFocusedRowCellValue("Pos_Status").ToString() != Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain))
                            {
                                DateTime it = Convert.ToDateTime(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "StartDate"));
                                if (it.CompareTo(Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("StartDate"))) >= 0)
                                    e.Appearance.BackColor = "R=255, G=110, B=177".String2Color();
                            }
                        }
                    }

                    // This repeats the DayOfWeek rule for the StartDate cell, so the date and the
                    // weekday colour together.
                    if (e.Column.FieldName == "StartDate")
                    {
                        string s = detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "DayOfWeek").ToString();
                        DateTime date = Convert.ToDateTime(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "StartDate"));
                        if (s.ToUpper() == "CN")
                        {
                            e.Appearance.BackColor = "R=254, G=0, B=2".String2Color();
                        }
                        else if (employeeLeave2.IsHoliday(date))
                        {
                            e.Appearance.BackColor = "R=255, G=143, B=38".String2Color();
                        }
                        if (grid.ViewGrid.FocusedRowHandle >= 0)
                        {
                            if (grid.ViewGrid.GetFocusedRowCellValue("Pos_Status").ToString() != Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain))
                            {
                                DateTime it = Convert.ToDateTime(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "StartDate"));
                                if (it.CompareTo(Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("StartDate"))) >= 0)
                                    e.Appearance.BackColor = "R=255, G=110, B=177".String2Color();
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        /// <summary>
        /// Styles cells of detailGrid2 using only the leave-type colour lookup. This handler never
        /// reads the master grid, so its colours do not depend on the focused employee.
        /// </summary>
        private void ApplyDetailRowStyles(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // As in the first handler, only data rows with non-negative handles are styled.
                if (e.RowHandle >= 0)
                {

                    // The MTo, NewShiftID and Shift_Code columns each look up their own code. A
                    // code with no match in the table, or one whose ColorName is "Y", leaves the
                    // cell unchanged.
                    if (e.Column.FieldName == "MTo")
                    {
                        DataRow dr = DataObject.DataSet.Tables["Hr_Vacation_type"].Rows.Find(detailGrid2.ViewGrid.GetRowCellValue(e.RowHandle, "MTo"));
                        if (dr != null)
                        {
                            if (dr["ColorName"].ToString() != "Y")
                                e.Appearance.BackColor = dr["ColorName"].ToString().String2Color();
                        }
                    }

                    if (e.Column.FieldName == "NewShiftID")
                    {
                        DataRow dr = DataObject.DataSet.Tables["Hr_Vacation_type"].Rows.Find(detailGrid2.ViewGrid.GetRowCellValue(e.RowHandle, "NewShiftID"));
                        if (dr != null)
                        {
                            if (dr["ColorName"].ToString() != "Y")
                                e.Appearance.BackColor = dr["ColorName"].ToString().String2Color();
                        }
                    }

                    // Shift_Code is coloured only in this grid. The first handler has no rule for
                    // it.
                    if (e.Column.FieldName == "Shift_Code")
                    {
                        DataRow dr = DataObject.DataSet.Tables["Hr_Vacation_type"].Rows.Find(detailGrid2.ViewGrid.GetRowCellValue(e.RowHandle, "Shift_Code"));
                        if (dr != null)
                        {
                            if (dr["ColorName"].ToString() != "Y")
                                e.Appearance.BackColor = dr["ColorName"].ToString().String2Color();
                        }
                    }
                }
            }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        #endregion
    }
}

/*
 * Fills the form's header day labels from shift-plan data, switches editing of one day's grid
 * column on or off after a lock check, and holds Excel interop helpers and the form's Dispose
 * override. ShowData_Header merges the HR_SHIFT_PLAN and HR_SHIFT_PLAN_REQUEST tables of
 * mHr_Shift_Plan_V2.DataSet into a temporary table keyed on ID. It then writes each row's caption
 * and colour into the labels in order. DisableShift reads the dayWork field and passes that date
 * to mHr_Shift_Plan_V2.Check_LockData. releaseObject and MergeCell work on Excel COM objects, and
 * releaseObject forces a garbage collection after every release attempt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraTreeList;
using DevExpress.XtraSplashScreen;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMReport;
using _Excel = Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors.CalendarControl;
using DevExpress.Utils;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_With_Day : FrmDataEditList
    {
        /// <summary>
        /// Labels are only overwritten, never cleared, so when there are fewer rows than labels the
        /// later labels keep their previous text and colour. Nothing changes when HR_SHIFT_PLAN has
        /// no rows, even if the request table has some.
        /// </summary>
        private void ShowData_Header()
        {
            try
            {
                // tTemp is a slot counter, and slot minus 5 is the row's position. The first row
                // goes to dayLabel0 and the fifteenth (slot 19) to dayEndLabel. Slots 20 to 24 go
                // to dayLabel15 through dayLabel19, and rows past the twentieth match no branch
                // and are not shown.
                int tTemp = 5;

                if (mHr_Shift_Plan_V2.DataSet.Tables[SQLName.HR_SHIFT_PLAN].Rows.Count > 0)
                {
                    // Copy brings both schema and data, but the rows are cleared below, so only
                    // the column layout is reused; the new name sets it apart from the source
                    // table.
                    DataTable dtTemp1 = mHr_Shift_Plan_V2.DataSet.Tables[SQLName.HR_SHIFT_PLAN].Copy();
                    dtTemp1.TableName = "Temp_dtTemp1";

                    // The key on ID lets Rows.Find in the second loop skip request rows already
                    // present. It also makes Rows.Add throw ConstraintException if HR_SHIFT_PLAN
                    // holds two rows with the same ID, and the handler below does not catch that
                    // type.
                    dtTemp1.PrimaryKey = new DataColumn[] { dtTemp1.Columns["ID"] };
                    dtTemp1.Clear();

                    foreach (DataRow row in mHr_Shift_Plan_V2.DataSet.Tables[SQLName.HR_SHIFT_PLAN].Rows)
                    {
                        DataRow labelRow = dtTemp1.NewRow();
                        labelRow["ID"] = row["ID"];
                        labelRow["WideddrsssR"] = row["WideddrsssR"];
                        labelRow["Type"] = row["Type"].ToString();
                        // The caption joins WideddrsssR, the SQLName.Hr_Shift_Plan_V2_Picker.ID
                        // constant and REMARK in that order. A null REMARK gives an empty tail,
                        // because DBNull.ToString() returns an empty string.
                        labelRow["REMARK"] = row["WideddrsssR"].ToString() + SQLName.Hr_Shift_Plan_V2_Picker.ID + row["REMARK"].ToString();
                        labelRow.EndEdit();
                        dtTemp1.Rows.Add(labelRow);
                    }

                    // A request row is added only when its ID is not yet present, so a plan row
                    // wins over a request row with the same ID. For example, 3 plan rows with IDs
                    // 1 to 3 plus request rows with IDs 2 and 9 give 4 rows, filling dayLabel0 to
                    // dayLabel3.
                    foreach (DataRow row in mHr_Shift_Plan_V2.DataSet.Tables[SQLName.HR_SHIFT_PLAN_REQUEST].Rows)
                    {
                        if (dtTemp1.Rows.Find(row["ID"]) == null)
                        {
                            DataRow labelRow = dtTemp1.NewRow();
                            labelRow["ID"] = row["ID"];
                            labelRow["WideddrsssR"] = row["WideddrsssR"];
                            labelRow["Type"] = row["Type"].ToString();
                            labelRow["REMARK"] = row["WideddrsssR"].ToString() + SQLName.Hr_Shift_Plan_V2_Picker.ID + row["REMARK"].ToString();
                            labelRow.EndEdit();
                            dtTemp1.Rows.Add(labelRow);
                        }
                    }


                    // Rows are read in insertion order: all plan rows first, then the request rows
                    // that were added.
                    foreach (DataRow row in dtTemp1.Rows)
                    {
                        if (tTemp == 5)
                        {
                            dayLabel0.Text = row["REMARK"].ToString();
                            // Type was copied with ToString above, so a missing Type arrives here
                            // as an empty string and the direct cast to string does not throw.
                            dayLabel0.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 6)
                        {
                            dayLabel1.Text = row["REMARK"].ToString();
                            dayLabel1.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 7)
                        {
                            dayLabel2.Text = row["REMARK"].ToString();
                            dayLabel2.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 8)
                        {
                            dayLabel3.Text = row["REMARK"].ToString();
                            dayLabel3.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 9)
                        {
                            dayLabel4.Text = row["REMARK"].ToString();
                            dayLabel4.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 10)
                        {
                            dayLabel5.Text = row["REMARK"].ToString();
                            dayLabel5.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 11)
                        {
                            dayLabel6.Text = row["REMARK"].ToString();
                            dayLabel6.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 12)
                        {
                            dayLabel7.Text = row["REMARK"].ToString();
                            dayLabel7.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 13)
                        {
                            dayLabel8.Text = row["REMARK"].ToString();
                            dayLabel8.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 14)
                        {
                            dayLabel9.Text = row["REMARK"].ToString();
                            dayLabel9.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 15)
                        {
                            dayLabel10.Text = row["REMARK"].ToString();
                            dayLabel10.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 16)
                        {
                            dayLabel11.Text = row["REMARK"].ToString();
                            dayLabel11.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 17)
                        {
                            dayLabel12.Text = row["REMARK"].ToString();
                            dayLabel12.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 18)
                        {
                            dayLabel13.Text = row["REMARK"].ToString();
                            dayLabel13.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 19)
                        {
                            dayEndLabel.Text = row["REMARK"].ToString();
                            dayEndLabel.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 20)
                        {
                            dayLabel15.Text = row["REMARK"].ToString();
                            dayLabel15.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 21)
                        {
                            dayLabel16.Text = row["REMARK"].ToString();
                            dayLabel16.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 22)
                        {
                            dayLabel17.Text = row["REMARK"].ToString();
                            dayLabel17.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 23)
                        {
                            dayLabel18.Text = row["REMARK"].ToString();
                            dayLabel18.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        else if (tTemp == 24)
                        {
                            dayLabel19.Text = row["REMARK"].ToString();
                            dayLabel19.BackColor = Functions.String2Color((string)row["Type"]);
                        }
                        tTemp = tTemp + 1;
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught and shown; other exceptions pass up to the
                // caller.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The column name is built from the day of the month, so a dayWork on the 7th targets
        /// "D_7". A locked date makes that column read-only, and an unlocked one makes it editable
        /// again.
        /// </summary>
        private void DisableShift()
        {
            DateTime pTransactionDate = dayWork;
            try
            {
                if (mHr_Shift_Plan_V2.Check_LockData(pTransactionDate))
                    ((GridColumn)((GridView)grid.ViewGrid).Columns["D_" + pTransactionDate.Day.ToString()]).OptionsColumn.AllowEdit = false;
                else
                    ((GridColumn)((GridView)grid.ViewGrid).Columns["D_" + pTransactionDate.Day.ToString()]).OptionsColumn.AllowEdit = true;
            }
            catch (Exception ex)
            {
                // Any failure is shown rather than thrown, together with the date and the full
                // exception text. This includes a missing column, where the cast yields null and
                // reading OptionsColumn throws.
                GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("28576") + pTransactionDate.ToShortDateString() + ex.ToString());
            }
        }

        #region Export Excel

        public void releaseObject(object obj)
        {
            try
            {
                // ReleaseComObject decrements the reference count of the runtime callable wrapper
                // around the COM object.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                // The caller gets a plain Exception whose message carries the original exception's
                // full text.
                throw new Exception("Exception occurred while releasing object " + ex.ToString());
            }
            finally
            {
                // This runs whether the release succeeded or threw, so every call forces a full
                // collection.
                GC.Collect();
            }
        }

        private void MergeCell(_Excel._Worksheet worksheet, int firstY, int lastY)
        {
            // Cells takes the row first and then the column, so the range is the single cell at
            // row firstY, column lastY.
            _Excel.Range cell = worksheet.Cells[firstY, lastY];

            // Merge(true) merges across each row of the range separately instead of into one
            // block.
            cell.Merge(true);
            object select = cell.Select();

            cell.HorizontalAlignment = _Excel.XlVAlign.xlVAlignCenter;
            cell.VerticalAlignment = _Excel.XlVAlign.xlVAlignCenter;
            cell.Font.Size = 12;
            cell.Font.Name = "Calibri";

            cell.Interior.ColorIndex = 0;
        }

        #endregion

        /// <summary>
        /// components is disposed only on the explicit disposing path. base.Dispose runs in both
        /// cases so the base form still releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Colors the shift plan grid's day cells by the shift each cell holds, marks late-coming cells in
 * red, builds a numbered color legend of shifts, and runs shift plan generation before reloading
 * the form. ApplyRowCellColors and BuildShiftLegend both read the shift plan table in
 * mHr_Shift_Plan_V4's DataSet, keyed by shift code, so cell colors and legend colors come from the
 * same ColorShift values. Every painted cell is also passed to grid.AddListItemCellColor with its
 * display text. GenerateShiftPlan runs the generation through mHr_Shift_Plan_V4 and then calls
 * LoadData.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V4_Editlist : FrmDataEditList
    {
        #region Member functions

        /// <summary>
        /// Cell style handler for the grid view. Day columns use the cell's value as a key into the
        /// shift plan table, and InLateComing cells are compared with a fixed text. Other columns
        /// keep the default appearance.
        /// </summary>
        private void ApplyRowCellColors(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Row handles 0 and 1, and negative handles, are left unstyled.
                if (e.RowHandle >= 2)
                {
                    #region Initial prerequisites

                    // Only these named day columns are looked up, so a column outside this list
                    // gets no shift color even when its value matches a shift.
                    if (e.Column.FieldName == "D_"
                        || e.Column.FieldName == "F_"
                        || e.Column.FieldName == "S_"
                        || e.Column.FieldName == "S2_"
                        || e.Column.FieldName == "D1_"
                        || e.Column.FieldName == "D2_"
                        || e.Column.FieldName == "F1_"
                        || e.Column.FieldName == "F2_"
                        || e.Column.FieldName == "S1_"
                        || e.Column.FieldName == "S3_"
                        || e.Column.FieldName == "D3_"
                        || e.Column.FieldName == "D4_"
                        || e.Column.FieldName == "F3_"
                        || e.Column.FieldName == "F4_"
                        || e.Column.FieldName == "S4_"
                        || e.Column.FieldName == "S5_"
                        || e.Column.FieldName == "D5_"
                        || e.Column.FieldName == "D6_"
                        || e.Column.FieldName == "F5_"
                        || e.Column.FieldName == "F6_"
                        || e.Column.FieldName == "S6_"
                        || e.Column.FieldName == "S7_"
                        || e.Column.FieldName == "D7_"
                        || e.Column.FieldName == "D8_"
                        || e.Column.FieldName == "F7_"
                        || e.Column.FieldName == "F8_"
                        || e.Column.FieldName == "S8_"
                        || e.Column.FieldName == "S9_"
                        || e.Column.FieldName == "D9_"
                        || e.Column.FieldName == "D10_"
                        || e.Column.FieldName == "F9_")
                    {
                        // Rows.Find matches the cell value against the table's primary key, so a
                        // value that is not a shift code yields null and the cell stays unpainted.
                        DataRow row = (mHr_Shift_Plan_V4 as ObjectBase).DataSet.Tables[Hr_Shift_Plan_V4.TABLE_NAME].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName));

                        // Cells keep the default background when the shift has no row, has a
                        // DBNull or empty ColorShift, or has the exact text "-16777216".
                        if (row != null
                            && row["ColorShift"] != DBNull.Value
                            && row["ColorShift"].ToString() != string.Empty
                            && row["ColorShift"].ToString() != "-16777216")
                        {
                            e.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color(row["ColorShift"].ToString());
                            // The same color is handed to the grid along with the column and the
                            // display text, so the grid's record is keyed by what the user sees
                            // rather than by the stored code.
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), GARRERIA.Base.Utilities.Functions.String2Color(row["ColorShift"].ToString()));
                        }


                    }
                    else if (e.Column.FieldName == "InLateComing")
                    {
                        // Any value other than the exact text "Có" is painted red, including an
                        // empty string.
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString() != "Có")
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }

                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised while styling a cell go to the exception manager instead of
                // leaving the event handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Fills legendPanel with one colored label per distinct shift code, taken first from the
        /// shift plan table and then from ShiftFormat.
        /// </summary>
        private void BuildShiftLegend()
        {
            try
            {
                // When the shift plan table has zero or one row, no legend is built at all.
                if ((mHr_Shift_Plan_V4 as ObjectBase).DataSet.Tables[Hr_Shift_Plan_V4.TABLE_NAME].Rows.Count > 1)
                {
                    // Copy brings over both the schema and the rows, and Clear then removes the
                    // rows while keeping the columns, so the working table starts empty with the
                    // same layout.
                    DataTable linkTable = (mHr_Shift_Plan_V4 as ObjectBase).DataSet.Tables[Hr_Shift_Plan_V4.TABLE_NAME].Copy();
                    linkTable.TableName = "LinkTable";
                    // Making ShiftCode the primary key lets Find detect duplicates below. A
                    // ShiftCode repeated inside the shift plan table makes Add throw a constraint
                    // exception, which this handler does not catch.
                    linkTable.PrimaryKey = new DataColumn[] { linkTable.Columns["ShiftCode"] };
                    linkTable.Clear();

                    #region copy from table Hr_Shift_Plan_V4 into working table
                    foreach (DataRow row in (mHr_Shift_Plan_V4 as ObjectBase).DataSet.Tables[Hr_Shift_Plan_V4.TABLE_NAME].Rows)
                    {
                        DataRow newRow = linkTable.NewRow();
                        newRow["ShiftCode"] = row["ShiftCode"];
                        newRow["ShiftName"] = row["ShiftName"];
                        newRow["ColorShift"] = row["ColorShift"];
                        newRow["TableName"] = (row["TableName"]).ToString();
                        newRow.EndEdit();
                        linkTable.Rows.Add(newRow);
                    }
                    #endregion

                    #region copy from table ShiftFormat into working table
                    foreach (DataRow row in (mHr_Shift_Plan_V4 as ObjectBase).DataSet.Tables["ShiftFormat"].Rows)
                    {
                        // Plan rows were added first, so for a code present in both tables the
                        // plan table's name and color win.
                        if (linkTable.Rows.Find(row["ShiftCode"]) == null)//the row not exists
                        {
                            DataRow newRow = linkTable.NewRow();
                            newRow["ShiftCode"] = row["ShiftCode"];
                            newRow["ShiftName"] = row["ShiftName"];
                            newRow["ColorShift"] = row["ColorShift"];
                            newRow["TableName"] = (row["TableName"]).ToString();
                            newRow.EndEdit();
                            linkTable.Rows.Add(newRow);
                        }
                    }
                    #endregion


                    // Labels flow left to right starting at (10, 10), 5 pixels apart.
                    int x = 10;
                    int y = 10;
                    int height = 20;
                    GARRERIALabel lbl = new GARRERIALabel();

                    int tabIndex = 100;
                    // Each label's number, name and tab index share one counter starting at 100,
                    // so the first legend entry reads "100:" followed by its TableName.
                    foreach (DataRow row in linkTable.Rows)
                    {
                        lbl = new GARRERIALabel();
                        lbl.AutoSize = true;
                        lbl.HelpText = "";
                        lbl.Location = new System.Drawing.Point(x, y);
                        lbl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
                        lbl.Name = tabIndex.ToString();
                        lbl.Size = new System.Drawing.Size(35, height);
                        lbl.Text = tabIndex.ToString()+":"+ row["TableName"].ToString();
                        lbl.BackColor = GARRERIA.Base.Utilities.Functions.String2Color(row["ColorShift"].ToString());
                        lbl.TabIndex = tabIndex;
                        this.legendPanel.Controls.Add(lbl);
                        // The wrap check runs after a label is placed, so the last label in a row
                        // can run past the panel edge. For a 200-wide panel and 60-wide labels, x
                        // goes 10, 75, 140 and then 205, which sends the next label to x 10 and y
                        // 35.
                        x = x + lbl.Width + 5;
                        y = lbl.Location.Y;
                        if (x >= this.legendPanel.Width)
                        {
                            x = 10;
                            y = y + height + 5;
                        }

                        tabIndex += 1;
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; other exceptions propagate to the caller.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs shift plan creation behind a wait dialog, reports any message it returns, and
        /// reloads the form data.
        /// </summary>
        private void GenerateShiftPlan(object sender, EventArgs e)
        {
            try
            {
                string ErrorMess = string.Empty;
                waitDialog = new DevExpress.Utils.WaitDialogForm("Xin chờ trong giây lát", GARRERIAMain.ResourceManager.GetString("Message.Wait"), new Size(250, 50));
                waitDialog.SetCaption("Cập nhật lịch làm việc");
                // The call reports problems through ErrorMess rather than by throwing.
                mHr_Shift_Plan_V4.GetUsp_CreateHrShiftPlan(ref ErrorMess);

                // A returned message is shown, but the reload still happens afterwards.
                if (ErrorMess != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ErrorMess);
                }
                waitDialog.SetCaption("Lấy dữ liệu...");
                LoadData();

            }
            catch (System.Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // The dialog is hidden whether generation, reload or the message box succeeded or
                // threw.
                waitDialog.Hide();
            }
        }

        #endregion
    }
}

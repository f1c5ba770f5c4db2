/*
 * Creates the temporary shift plan through the business object, then styles the grid and draws a
 * legend of colored shift labels. CreateShiftPlan runs the create routine on mHr_Shift_Plan_V4_Tmp
 * behind a wait dialog and then reloads the form's data. OnRowCellStyle colors cells in a fixed
 * set of columns by the color of the plan row their value points to, and colors FNValue cells red.
 * BuildShiftLabels merges the codes from the plan table and the title table into one list and lays
 * out one label per code in shadowPanel. All three read the DataSet held by mHr_Shift_Plan_V4_Tmp,
 * so its tables must be filled before styling or building labels.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Properties;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V4_Tmp_Editlist : FrmDataEditList
    {
        private void CreateShiftPlan(object sender, EventArgs e)
        {
            try
            {
                string msError = string.Empty;
                // The wait dialog is kept in the waitDialog field so the finally block can hide it
                // on every path after it is created.
                waitDialog = new DevExpress.Utils.WaitDialogForm(this.Name, GARRERIAMain.ResourceManager.GetLocalizedText(ConstTextCommon.TextMessage_CommonWaiting, ConstTextCommon.Group_Common_Module), new Size(200, 35));
                waitDialog.SetCaption(this.Name);

                // Errors from the create routine come back through msError rather than as an
                // exception.
                mHr_Shift_Plan_V4_Tmp.GetUsp_CreateHrShiftPlan(ref msError);

                // A non-empty message is shown, but the data is still reloaded below, so the grid
                // reflects whatever state the routine left.
                if (msError != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(msError);
                }
                waitDialog.SetCaption(Helpers2.TextLookup.Get(306930));
                // LoadData runs while the wait dialog is still visible; the dialog is hidden only
                // in the finally block.
                LoadData();
            }
            catch (Exception ex)
            {
                // Any exception from the create call or the reload is shown to the user instead of
                // being rethrown.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                waitDialog.Hide();
            }
        }
        private void OnRowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles belong to group or special rows, which carry no plan data,
                // so they are skipped.
                if (e.RowHandle >= 0)
                {
                    // Every listed column holds a value that is used as a key into the plan table;
                    // some of the column names are resolved at run time through TextLookup.
                    if (e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNWorkDay) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNDayOfWeek) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNWeekOfMonth) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNMonthOfYear) ||
                       e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNWeekday) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNWeekend) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNHoliday) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNHoliday2) ||
                       e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNSat) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNSun) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNMon) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNTue) ||
                       e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNWed) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNThu) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNFri) || e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNWorkingDayInCycle) ||
                       e.Column.FieldName.Equals(Helpers2.TextLookup.Get(671775)) || e.Column.FieldName.Equals(Helpers2.TextLookup.Get(671798)) || e.Column.FieldName.Equals(Helpers2.TextLookup.Get(671821)) || e.Column.FieldName.Equals(Helpers2.TextLookup.Get(671844)) ||
                       e.Column.FieldName.Equals(Helpers2.TextLookup.Get(671867)) || e.Column.FieldName.Equals(Helpers2.TextLookup.Get(671890)) || e.Column.FieldName.Equals(Helpers2.TextLookup.Get(671913)) || e.Column.FieldName.Equals(Helpers2.TextLookup.Get(671936)) ||
                       e.Column.FieldName.Equals(Helpers2.TextLookup.Get(671959)) || e.Column.FieldName.Equals(Helpers2.TextLookup.Get(671982)) || e.Column.FieldName.Equals(Helpers2.TextLookup.Get(672005)) || e.Column.FieldName.Equals(Helpers2.TextLookup.Get(672028)) ||
                       e.Column.FieldName.Equals(Helpers2.TextLookup.Get(672051)) || e.Column.FieldName.Equals(Helpers2.TextLookup.Get(672074)) || e.Column.FieldName.Equals(Helpers2.TextLookup.Get(672097))
                       )
                    {
                        // Find uses the primary key of the plan table, so the cell value must
                        // match a key value for a color to be applied.
                        System.Data.DataRow mRow = mHr_Shift_Plan_V4_Tmp.DataSet.Tables[Hr_Shift_Plan_V4_Tmp.TableName].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                        // A DBNull color gives an empty string from ToString, so the empty check
                        // also skips rows with no color stored.
                        if (mRow != null && mRow[Hr_Shift_Plan_V4_Tmp.FNReasonColor] != null && !mRow[Hr_Shift_Plan_V4_Tmp.FNReasonColor].ToString().Equals(string.Empty) && !mRow[Hr_Shift_Plan_V4_Tmp.FNReasonColor].ToString().Equals(Helpers2.TextLookup.Get(601969)))
                        {
                            e.Appearance.BackColor = Functions.String2Color((string)mRow[Hr_Shift_Plan_V4_Tmp.FNReasonColor]);
                            // The color is also recorded in the grid's cell color list under the
                            // column name and display text.
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color((string)mRow[Hr_Shift_Plan_V4_Tmp.FNReasonColor]));
                        }
                    }
                    else
                    {
                        if (e.Column.FieldName.Equals(Hr_Shift_Plan_V4_Tmp.FNValue))
                        {
                            // Any FNValue whose text differs from the looked-up value is painted
                            // red and recorded in the same list.
                            if (!grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString().Equals(Helpers2.TextLookup.Get(126287)))
                            {
                                e.Appearance.BackColor = Color.Red;
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // Styling runs for every painted cell, so failures go to the exception manager
                // instead of a message box.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void BuildShiftLabels()
        {
            try
            {
                if (mHr_Shift_Plan_V4_Tmp.DataSet.Tables[Hr_Shift_Plan_V4_Tmp.TableName].Rows.Count > 0)
                {
                    // Copy followed by Clear keeps the plan table's columns and drops its rows,
                    // giving an empty table with the same schema.
                    System.Data.DataTable mDataTable = mHr_Shift_Plan_V4_Tmp.DataSet.Tables[Hr_Shift_Plan_V4_Tmp.TableName].Copy();
                    mDataTable.TableName = "DataTable_Copy";
                    // The key on FNCode lets the title loop below check by code before adding a
                    // row; a second plan row with a code already present would make Rows.Add
                    // throw, and that exception is not caught by the GARRERIAException handler.
                    mDataTable.PrimaryKey = new System.Data.DataColumn[1] { mDataTable.Columns[Hr_Shift_Plan_V4_Tmp.FNCode] };
                    mDataTable.Clear();

                    foreach (System.Data.DataRow mRowTmp in mHr_Shift_Plan_V4_Tmp.DataSet.Tables[Hr_Shift_Plan_V4_Tmp.TableName].Rows)
                    {
                        System.Data.DataRow mRow = mDataTable.NewRow();
                        mRow[Hr_Shift_Plan_V4_Tmp.FNCode] = mRowTmp[Hr_Shift_Plan_V4_Tmp.FNCode];
                        mRow[Hr_Shift_Plan_V4_Tmp.FNName] = mRowTmp[Hr_Shift_Plan_V4_Tmp.FNName];
                        mRow[Hr_Shift_Plan_V4_Tmp.FNReasonColor] = mRowTmp[Hr_Shift_Plan_V4_Tmp.FNReasonColor];
                        // The description is stored as text, so a DBNull description becomes an
                        // empty string.
                        mRow[Hr_Shift_Plan_V4_Tmp.FNDescription] = mRowTmp[Hr_Shift_Plan_V4_Tmp.FNDescription].ToString();
                        mRow.EndEdit();
                        mDataTable.Rows.Add(mRow);
                    }

                    // Title rows are added only for codes not already taken from the plan table,
                    // so each code gets one label and plan rows come first.
                    foreach (System.Data.DataRow mRow in mHr_Shift_Plan_V4_Tmp.DataSet.Tables[Hr_Shift_Plan_V4_Tmp.TableName_Title].Rows)
                    {
                        if (mDataTable.Rows.Find(mRow[Hr_Shift_Plan_V4_Tmp.FNCode]) == null)
                        {
                            System.Data.DataRow mRowTmp = mDataTable.NewRow();
                            mRowTmp[Hr_Shift_Plan_V4_Tmp.FNCode] = mRow[Hr_Shift_Plan_V4_Tmp.FNCode];
                            mRowTmp[Hr_Shift_Plan_V4_Tmp.FNName] = mRow[Hr_Shift_Plan_V4_Tmp.FNName];
                            mRowTmp[Hr_Shift_Plan_V4_Tmp.FNReasonColor] = mRow[Hr_Shift_Plan_V4_Tmp.FNReasonColor];
                            mRowTmp[Hr_Shift_Plan_V4_Tmp.FNDescription] = mRow[Hr_Shift_Plan_V4_Tmp.FNDescription].ToString();
                            mRowTmp.EndEdit();
                            mDataTable.Rows.Add(mRowTmp);
                        }
                    }

                    // The labels are placed like words on a line: mXPoint is the next left edge,
                    // mYPoint the current row, and mLRPoint is both the horizontal gap and the row
                    // step.
                    int mWidthPanel = shadowPanel.Width, mXPoint = ConstLogicValue.NumberZero, mYPoint = ConstLogicValue.NumberOne, mLRPoint = ConstLogicValue.NumberTen, mTaBIndex = ConstLogicValue.NumberOne;
                    GARRERIALabel mGARRERIALabel = null;
                    foreach (System.Data.DataRow mRow in mDataTable.Rows)
                    {
                        mGARRERIALabel = new GARRERIALabel();
                        mGARRERIALabel.AutoSize = true;
                        mGARRERIALabel.HelpText = "";
                        mGARRERIALabel.Location = new System.Drawing.Point(mXPoint, mYPoint);
                        mGARRERIALabel.Margin = new System.Windows.Forms.Padding(ConstLogicValue.NumberZero, ConstLogicValue.NumberOne, ConstLogicValue.NumberTen, ConstLogicValue.NumberOne);
                        mGARRERIALabel.Name = ConstTextCommon.TabNamePrefixLabel + mTaBIndex;
                        mGARRERIALabel.Size = new System.Drawing.Size(ConstLogicValue.NumberTen, ConstLogicValue.NumberThirteen);
                        // The label shows its sequence number, the RecordResult separator and the
                        // description.
                        mGARRERIALabel.Text = mTaBIndex.ToString() + ConstTextCommon.RecordResult + mRow[Hr_Shift_Plan_V4_Tmp.FNDescription].ToString();
                        mGARRERIALabel.BackColor = Functions.String2Color((string)mRow[Hr_Shift_Plan_V4_Tmp.FNReasonColor]);
                        mGARRERIALabel.TabIndex = mTaBIndex;
                        shadowPanel.Controls.Add(mGARRERIALabel);

                        // Example, if the gap is 10, the panel is 300 wide and each label 120
                        // wide: the first label sits at (0,1) and x becomes 130, the second at
                        // (130,1) and x becomes 260, the third at (260,1) and x becomes 390.
                        mXPoint = mXPoint + mGARRERIALabel.Width + mLRPoint;
                        mYPoint = mGARRERIALabel.Location.Y;
                        // The wrap is checked only after a label has been placed, so the label
                        // that crosses the edge stays on the current row; in the example the
                        // fourth label starts at (0,11).
                        if (mXPoint >= mWidthPanel)
                        {
                            mXPoint = ConstLogicValue.NumberZero;
                            mYPoint = mYPoint + mLRPoint;
                        }
                        mTaBIndex++;
                    }
                }
                return;
            }
            catch (GARRERIAException mGARRERIAException)
            {
                // Only GARRERIAException is caught here; other exceptions pass to the caller.
                GARRERIAMessageBox.ShowErrorMessage(mGARRERIAException.Message);
            }
        }
    }
}

/*
 * Holds the time-keeping edit list's handlers for reloading data, styling grid cells and
 * recalculating shift-code columns. ConfirmSaveAndReload asks whether to save pending edits, then
 * reloads timeWork for the dayStart–dayEnd range and reapplies column edit permissions.
 * OnRowCellStyle colors employee cells from the Empl_Profile table and error-mark cells in red,
 * and records each color with the grid. RecalculateAll applies per-column formulas from the config
 * table to REG_SHIFT_CODE and REAL_SHIFT_CODE columns, or stores one given rule through
 * UpdateConfigValue, then has Hr_Time_Work_V4.UpdateAllColumn recompute the data table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid.Views.Base;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Sự kiện



        private void ConfirmSaveAndReload()
        {
            try
            {
                // Only unsaved changes trigger the prompt. Yes saves before reloading, No reloads
                // and so drops the edits, and Cancel leaves without reloading.
                if (timeWork.HasChanged())
                {
                    DialogResult rs = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MessageTitle/Gtri_Co", " Bạn có muốn mã lỗi không ? "));
                    if (rs == DialogResult.Yes)
                    {
                        this.UpdateRecord();
                    }
                    else if (rs == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // Hides the dialog held in waitDialog before a new one replaces it, so the old one
                // is not left on screen.
                waitDialog.Hide();
                waitDialog = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.ResourceManager.GetLocalizedText("Loading/Sheet_Processing", "Processing sheets..."), new Size(300, 50));
                
                // The range must be set before LoadData, which loads for timeWork's current
                // Day_Start and Day_End.
                timeWork.Day_Start = dayStart;
                timeWork.Day_End = dayEnd;
                timeWork.LoadData();
                // Runs after the load so the edit permissions apply to the reloaded columns.
                ApplyColumnEditPermissions();
                waitDialog.Hide();

            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                waitDialog.Hide();
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(ex.Message);
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("FrmDataList_OnLoadDatasource", ex);
            }
        }

        private void OnRefreshClicked(object sender, EventArgs e)
        {
            ApplyGridFilter();
        }

        

        /// <summary>
        /// Handles each cell paint, so the lookups below run once per visible cell on every
        /// repaint.
        /// </summary>
        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are not data rows, so they are left unstyled.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == "Empl_Code")
                    {
                        // Rows.Find uses the table's primary key, here matched against the cell's
                        // own value. A missing row or an empty Color_Class leaves the default
                        // look.
                        DataRow row = timeWork.DataSet.Tables["Empl_Profile"].Rows.Find(e.CellValue.ToString());
                        if (row != null)
                        {
                            if (row["Color_Class"].ToString() != "")
                            {

                                e.Appearance.BackColor = Functions.String2Color((string)row["Color_Class"]);
                                // Besides painting the cell, the color is also registered with the
                                // grid under the field name and the cell's display text.
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color((string)row["Color_Class"]));
                            }
                        }
                    }
                    else if (e.Column.FieldName == "LastName")
                    {
                        DataRow row = timeWork.DataSet.Tables["Empl_Profile"].Rows.Find(e.CellValue.ToString());
                        if (row != null)
                        {
                            if (row["Color_Class"].ToString() != "")
                            {

                                e.Appearance.BackColor = Functions.String2Color((string)row["Color_Class"]);
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color((string)row["Color_Class"]));
                            }
                        }
                    }
                    else if (e.Column.FieldName == "FirstName")
                    {
                        DataRow row = timeWork.DataSet.Tables["Empl_Profile"].Rows.Find(e.CellValue.ToString());
                        if (row != null)
                        {
                            if (row["Color_Class"].ToString() != "")
                            {

                                e.Appearance.BackColor = Functions.String2Color((string)row["Color_Class"]);
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color((string)row["Color_Class"]));
                            }
                        }
                    }
                    else if (e.Column.FieldName.StartsWith("Date"))
                    {
                        // Hides a Date cell's text by setting its fore color to its back color
                        // when the date equals dayStart exactly, time part included.
                        if (Convert.ToDateTime(e.CellValue).CompareTo(dayStart) == 0)
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }
                    else if (e.Column.FieldName == "Err_Mark")
                    {
                        // Only the value 1 marks an error and turns the cell red; any other number
                        // keeps the default look.
                        if (Convert.ToInt16(e.CellValue) == 1)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }

                    }
                    else if (e.Column.FieldName == "Err_Mark_Detail")
                    {
                        if (Convert.ToInt16(e.CellValue) == 1)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }



        #endregion
        #region Hàm

        /// <summary>
        /// With no formula and no colName, every REG_SHIFT_CODE or REAL_SHIFT_CODE column gets its
        /// rule from the config table. With a colName, that rule is stored first. With only a
        /// formula, the columns are recomputed as they are.
        /// </summary>
        private void RecalculateAll(bool isUpdateSelectedCell, string formula = "", string colName = "")
        {
            try
            {
                // With isUpdateSelectedCell set, locked data for dayStart ends the call early. The
                // finally block still runs and hides and disposes whatever waitDialog holds then.
                if (isUpdateSelectedCell)
                {
                    if (timeWork.Check_LockData(dayStart))
                    {
                        return;
                    }
                }
                
                waitDialog = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.ResourceManager.GetLocalizedText("Loading/Data_Checking", "Checking data..."), new Size(300, 50));
                // Gathers text for each invalid formula. Any text stops the call before
                // UpdateAllColumn, and UpdateAllColumn can add to it through ref.
                string mErrDoubleClock = String.Empty;
                if (string.IsNullOrEmpty(formula) && string.IsNullOrEmpty(colName))
                {
                    DataRow drFormula = null;
                    foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
                    {
                        if (col.Name.StartsWith("REG_SHIFT_CODE") || col.Name.StartsWith("REAL_SHIFT_CODE"))
                        {
                            // The config row's key is the literal "4" with the column name. A
                            // column with no row or an empty Att_Rule keeps its current
                            // expression.
                            drFormula = timeWork.mHr_Time_Work_Config.DataTable.Rows.Find(new object[] { "4", col.Name });
                            if (drFormula != null)
                            {
                                if (!string.IsNullOrEmpty(drFormula["Att_Rule"].ToString()))
                                {
                                    try
                                    {
                                        formula = drFormula["Att_Rule"].ToString();
                                        // Only a changed rule is applied, to both the grid
                                        // column's expression and the data table through
                                        // SetExpression.
                                        if (!string.IsNullOrEmpty(formula) && formula != col.UnboundExpression)
                                        {
                                            col.UnboundExpression = formula;
                                            Hr_Time_Work_V4.SetExpression(formula, col.Name, timeWork.DataTable);
                                        }
                                    }
                                    catch (System.Exception)
                                    {
                                        // An invalid rule is cleared from the config row and from
                                        // the column, and a message naming the column and its rule
                                        // is added to mErrDoubleClock.
                                        string[] arrRowError = new string[9];
                                        arrRowError[0] = mErrDoubleClock;

                                        arrRowError[1] = " <Ca ";
                                        arrRowError[2] = col.Name;
                                        arrRowError[3] = " có công thức ";
                                        arrRowError[4] = drFormula["Att_Rule"].ToString();
                                        arrRowError[5] = " không hợp lệ>";
                                        mErrDoubleClock = string.Concat(arrRowError);
                                        drFormula["Att_Rule"] = string.Empty;
                                        drFormula.EndEdit();
                                        col.UnboundExpression = "";

                                    }

                                }
                            }

                        }


                    }

                }
                else if (!string.IsNullOrEmpty(colName))
                {
                    UpdateConfigValue(colName, formula);
                }            

                // Shows all invalid-formula messages at once and skips the recompute so no bad
                // rule reaches UpdateAllColumn.
                if (!string.IsNullOrEmpty(mErrDoubleClock))
                {
                    GARRERIAMessageBox.ShowErrorMessage(mErrDoubleClock);
                    return;
                }

                // Recomputes all columns of timeWork's data table from the config rules, reporting
                // problems through mErrDoubleClock.
                Hr_Time_Work_V4.UpdateAllColumn(timeWork.DataTable, null, timeWork.mHr_Time_Work_Config.DataTable, ref mErrDoubleClock);

                if (!string.IsNullOrEmpty(mErrDoubleClock))
                {
                    GARRERIAMessageBox.ShowErrorMessage(mErrDoubleClock);
                    return;
                }
            }
            catch (Exception ex)
            {
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("FrmHr_Time_Work_Sheets_EditList.UpdateAllColumn", ex);
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // Runs on every exit, the early returns included.
                waitDialog.Hide();
                waitDialog.Dispose();
            }
        }

       

        /// <summary>
        /// Acts only on REG_SHIFT_CODE or REAL_SHIFT_CODE columns, with the prefix checked in any
        /// case. Names not found in the config table are skipped, so no row is added.
        /// </summary>
        private void UpdateConfigValue(string ColName, string Rule)
        {


            if (ColName.ToUpper().StartsWith("REG_SHIFT_CODE") || ColName.ToUpper().StartsWith("REAL_SHIFT_CODE"))
            {
                DataRow drFormula = timeWork.mHr_Time_Work_Config.DataTable.Rows.Find(new object[] { "4", ColName });
                if (drFormula != null)
                {
                    // The compare ignores case, so a rule that differs only in case is not
                    // written. Otherwise the rule is stored and the edit committed with EndEdit.
                    if (drFormula["Att_Rule"].ToString().ToUpper() != Rule.ToUpper())
                    {
                        drFormula["Att_Rule"] = Rule;
                        drFormula.EndEdit();
                    }
                }
            }

        }
        #endregion
    }
}

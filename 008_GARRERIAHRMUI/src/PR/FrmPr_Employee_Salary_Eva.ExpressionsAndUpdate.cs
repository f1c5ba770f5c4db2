/*
 * Binds the employee salary evaluation tree, sets control state from lookup constants, applies
 * per-column formulas kept in config rows to grid columns, and saves records. Config rows are
 * found by a three-part key: the form's upper-cased Name, a string-table value and a field name,
 * and their DataValue column holds the formula. UpdateRecord saves the config first. In Forward
 * working mode it then takes the Sum/Eva "_SAL" columns out of the data table for the base save
 * and adds them back afterwards with their formulas set again. The lock flag stops saving and
 * stops new formulas from being applied.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva : FrmDataEditList
    {
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["View"],"SystemCode","Name");
            // Each visibility-style flag is true for any non-zero lookup constant and false for
            // zero.
            treeList.SetTextColumn(DataObject.GetFieldInfo("SystemCode"), Lookups.IntConstants.Get(142892) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Name"), Lookups.IntConstants.Get(142896) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("JobTitle"), Lookups.IntConstants.Get(142900) != 0);

            treeList.BindData();
        }
        public override void SetControls()
        {
            periodCombo.ComboBox.Enabled = Lookups.IntConstants.Get(142904) != 0;
            // The font size comes from a float resource rather than a fixed number.
            calculator.Calculator.Font = new Font("Arial", Lookups.IntConstants.FloatResources(142908));

        }

        /// <summary>
        /// Walks the grid columns and copies each changed config formula into the column and into
        /// employeeSalaryEva. Bad formulas are collected into one message instead of stopping the
        /// loop.
        /// </summary>
        private void ApplyColumnExpressions()
        {
            try
            {
                String error = string.Empty;
                String temp = string.Empty;
                DataRow drConfig = null;

                foreach (GridColumn gColumn in grid.ViewGrid.Columns)
                {
                    // && binds tighter than ||, so "SumBASE" and "EvaX" match, while "SumBASE_SAL"
                    // does not.
                    if (gColumn.Name.StartsWith("Sum") && !gColumn.Name.EndsWith("_SAL")
                        || gColumn.Name.StartsWith("Eva") && !gColumn.Name.EndsWith("_SAL"))
                    {
                        DataRowCollection drcConfig = employeeSalaryEva.mPr_Employee_Salary_Config.DataTable.Rows;
                        // Find needs a three-column primary key in this order and returns null
                        // when no row matches, so such columns are skipped.
                        drConfig = drcConfig.Find(new object[] { Name.ToUpper(), Lookups.StringTable.Get(24628), gColumn.Name }); 

                        if (drConfig != null)
                        {
                            if (!drConfig["DataValue"].ToString().Equals(string.Empty))
                            {
                                try
                                {
                                    temp = drConfig["DataValue"].ToString();
                                    if (!temp.Equals(gColumn.UnboundExpression))
                                    {
                                        // When locked, a changed formula is left unapplied and the
                                        // column keeps its current expression.
                                        if (!employeeSalaryEva.Is_lock)
                                        {
                                            gColumn.UnboundExpression = temp;
                                            employeeSalaryEva.SetExpression(temp, gColumn.Name);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // A formula that throws is reported, cleared in the config row
                                    // so later passes skip it, and replaced by "0" so the column
                                    // shows zero.
                                    error = error + Lookups.StringTable.Get(383734) + gColumn.Name + Lookups.StringTable.Get(383783) + drConfig["DataValue"].ToString() + Lookups.StringTable.Get(383824);
                                    drConfig["DataValue"] = string.Empty;
                                    drConfig.EndEdit();
                                    gColumn.UnboundExpression = "0";
                                }
                            }
                        }
                    }
                }
                // UpdateAllColumn runs only when every formula was applied without error.
                if (!error.Equals(string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(error);
                }
                else
                    employeeSalaryEva.UpdateAllColumn(Lookups.IntConstants.Get(142956) != 0);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void UpdateRecord()
        {
            if (employeeSalaryEva.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("M000024", "Locked"));
                return;
            }
            // The dialog is hidden and disposed on both the success path and the catch path.
            waitDialog = new DevExpress.Utils.WaitDialogForm("Please wait!", GARRERIAMain.ResourceManager.GetLocalizedText("M000025", "Save data"), new Size(371, 40));
            DateTime startDate = DateTime.Now;
            try
            {
                // Config rows are saved before the data table, including any formulas cleared as
                // invalid.
                employeeSalaryEva.mPr_Employee_Salary_Config.UpdateData();

                // Clone copies the schema without rows, so dtTable keeps the full column list and
                // shows later which columns were removed.
                DataTable dtTable = employeeSalaryEva.DataTable.Clone();
                if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Forward)
                {
                    // The loop runs over the clone's columns, so removing from the live table does
                    // not change the collection being enumerated.
                    foreach (DataColumn dColumns in dtTable.Columns)
                    {
                        if (dColumns.ColumnName.StartsWith("Sum") && dColumns.ColumnName.EndsWith("_SAL")
                            || dColumns.ColumnName.StartsWith("Eva") && dColumns.ColumnName.EndsWith("_SAL"))
                        {
                            // Removed columns are absent from the table that base.UpdateRecord
                            // works on.
                            employeeSalaryEva.DataTable.Columns.Remove(dColumns.ColumnName);
                        }
                    }
                }
                // The restore block runs even when the save throws, so the removed columns are
                // always put back.
                try
                {
                    base.UpdateRecord();
                }
                finally
                {

                if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Forward)
                {
                    DataColumn newColumn = null;
                    DataRow drConfig = null;
                    String drValue = string.Empty;
                    String FieldName = string.Empty;

                    foreach (DataColumn dColumns in dtTable.Columns)
                    {
                        // Only columns taken out before the save are missing here, so the other
                        // columns are left alone.
                        if (!employeeSalaryEva.DataTable.Columns.Contains(dColumns.ColumnName))
                        {
                            // Strips the four-character "_SAL" suffix and keeps the prefix,
                            // so "SumBASE_SAL" gives "SumBASE". The name is at least seven
                            // characters, because only columns matched by the earlier prefix and
                            // "_SAL" suffix test were removed.
                            FieldName = dColumns.ColumnName.Substring(0, dColumns.ColumnName.Length - 4);
                            newColumn = new DataColumn(dColumns.ColumnName, dColumns.DataType);
                            // The column is rebuilt, not restored, so its earlier values are not
                            // carried over and it starts from the default 0.
                            newColumn.DefaultValue = 0;

                            employeeSalaryEva.DataTable.Columns.Add(newColumn);

                            DataRowCollection drcConfig = employeeSalaryEva.mPr_Employee_Salary_Config.DataTable.Rows;
                            // The lookup uses the prefix name, so a "_SAL" column is tied to the
                            // formula of its matching Sum or Eva field.
                            drConfig = drcConfig.Find(new object[] { Name.ToUpper(), Lookups.StringTable.Get(24628), FieldName });

                            if (drConfig != null)
                            {
                                if (!drConfig["DataValue"].ToString().Equals(string.Empty))
                                {
                                    drValue = drConfig["DataValue"].ToString();
                                    employeeSalaryEva.SetExpression(drValue, FieldName);
                                }
                            }
                        }
                    }
                }
                }

                // Closing happens only after both the save and the column restore have finished.
                waitDialog.Hide();
                waitDialog.Dispose();

            }
            catch (Exception ex)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                // The full exception text is added after the message so the stack trace is shown
                // too.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message + Environment.NewLine + Environment.NewLine +
                    "Details of the error:" + Environment.NewLine + ex.ToString());
            }
        }
        /// <summary>
        /// Writes pValue into the DataValue of the matching config row for names starting with SUM
        /// or EVA, in any case. If no row matches, nothing changes, and the lock flag is not
        /// checked here.
        /// </summary>
        private void UpdateConfigValue(String pFieldName, String pValue)
        {
            DataRow drConfig=null;
            
            if (pFieldName.ToUpper().StartsWith("SUM") || pFieldName.ToUpper().StartsWith("EVA"))
            {
                DataRowCollection drcConfig = employeeSalaryEva.mPr_Employee_Salary_Config.DataTable.Rows;
                drConfig = drcConfig.Find(new object[] { Name.ToUpper(), Lookups.StringTable.Get(24628), pFieldName });
                if (drConfig != null)
                {
                    // The case-insensitive compare means a change only in letter case does not
                    // edit the row.
                    if (!drConfig["DataValue"].ToString().ToUpper().Equals(pValue.ToUpper()))
                    {
                        drConfig["DataValue"] = pValue;
                        drConfig.EndEdit();
                    }
                }
            }
        }
    }
}

/*
 * Keeps the salary grid's per-column formulas in step with a configuration table, whose rows are
 * found by a three-part key: the form's upper-cased Name, a fixed resource string, and a column
 * name. ApplyColumnExpressions copies each stored P0102 formula onto its m1_/m2_ grid column and
 * registers it with salaryBusiness. SaveGridExpressions and SaveFieldExpression write formulas
 * back into those configuration rows in memory. UpdateRecord saves them through UpdateData before
 * the salary data. Under SQL Server it drops the m1_/m2_ columns ending in "y" around the base
 * save and then rebuilds them. While salaryBusiness.Is_lock is set, formulas are not applied and
 * saving is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using System.Drawing;
using DevExpress.Utils;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_12_Month : FrmDataEditList {
        /// <summary>
        /// Builds the tree from the MONTH table with CODE and CAPTION, adds text columns for CODE,
        /// CAPTION and CODE_ADD, and binds only after all columns are set.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["MONTH"], "CODE", "CAPTION");
            treeList.SetTextColumn(DataObject.GetFieldInfo("CODE"), ChooseColumnCode);
            treeList.SetTextColumn(DataObject.GetFieldInfo("CAPTION"), ChooseColumnCaption);
            treeList.SetTextColumn(DataObject.GetFieldInfo("CODE_ADD"), ChooseColumnAS);
            treeList.BindData();
        }
        public override void SetControls()
        {
            // The period combo can only be changed when IsChooseRateNum is true.
            this.periodCombo.ComboBox.Enabled = IsChooseRateNum;
            this.calculatorControl.Calculator.Font = new Font(DefaultFont.FontFamily, StandardFontSize);
        }
         /// <summary>
         /// Pushes stored formulas onto qualifying grid columns, collecting per-column failures
         /// instead of stopping at the first one.
         /// </summary>
         private void ApplyColumnExpressions()
        {
            try
            {
                // strError grows across the loop, because each failure message is built with the
                // earlier text as its first part.
                string strError = string.Empty;
                string strExpression = string.Empty;
                string strTemp;
                DataRow drExpression = this.DataNull;
                foreach (GridColumn gc in grid.ViewGrid.Columns)
                {
                    gc.OptionsColumn.AllowSort = IsAllowSort;
                    // Only formula columns qualify. For example "m1_basic" is processed, while
                    // "m1_basicy" is skipped; the "y" columns are the ones UpdateRecord removes
                    // and rebuilds.
                    if ((gc.Name.StartsWith("m1_") && !gc.Name.EndsWith("y")) || (gc.Name.StartsWith("m2_") && !gc.Name.EndsWith("y")))
                    {
                        DataRowCollection drcs = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                        // Key order must match the config table's primary key.
                        // DataRowCollection.Find throws if the table has no primary key, and the
                        // outer catch reports that.
                        object[] oFind = new object[] { Name.ToUpper()
                            , ObjectBase.Sr.g("0E15BD40-B80C-4122-AAA3-06B7A408588F")
                            , gc.Name
                        };
                        drExpression = drcs.Find(oFind);
                        if (drExpression != null)
                        {
                            // An empty P0102 leaves the column's current expression untouched.
                            if (Util.NotEqual(drExpression["P0102"].ToString(), string.Empty))
                            {
                                try
                                {
                                    strTemp = drExpression["P0102"].ToString();
                                    if (Util.NotEqual(strTemp, gc.UnboundExpression))
                                    {
                                        // When locked, a changed stored formula is ignored and the
                                        // grid keeps its existing expression.
                                        if (!salaryBusiness.Is_lock)
                                        {
                                            gc.UnboundExpression = strTemp;
                                            salaryBusiness.SetExpression(strTemp, gc.Name);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // Reached when assigning or registering the formula throws.
                                    // The bad formula is reported, cleared from the config row,
                                    // and the column falls back to the constant expression "0" so
                                    // the grid can still evaluate.
                                    string[] strMsgs = new string[] { strError
                                        , ObjectBase.Sr.g("EEC68391-432B-4FC9-8C80-81C3F6A615E4")
                                        , gc.Name
                                        , ObjectBase.Sr.g("0E5AADFC-3027-4443-B57E-895DF07A6F56")
                                        , drExpression["P0102"].ToString()
                                        , ObjectBase.Sr.g("C9DD4BD7-7505-428B-B165-C2D8603AFE94")
                                    };
                                    strError = Util.g(strMsgs);
                                    drExpression["P0102"] = string.Empty; drExpression.EndEdit();
                                    gc.UnboundExpression = "0";
                                }
                            }
                        }
                    }
                }
                // UpdateAllColumn runs only when every column applied cleanly; a single failure
                // skips the recalculation entirely.
                if (Util.NotEqual(strError, string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(strError);
                }
                else 
                {
                    salaryBusiness.UpdateAllColumn(IsTrueHangeField);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            
        }

        /// <summary>
        /// Saves configuration and salary data, refusing with a message when salaryBusiness is
        /// locked.
        /// </summary>
        public override void UpdateRecord()
        {
            if (salaryBusiness.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("THIS_SYSTEM", "IS_LOCKED"));
                return;
            }
            // The wait dialog is hidden and disposed on both the success and the error path.
            waitForm = new DevExpress.Utils.WaitDialogForm("Updating...", GARRERIAMain.ResourceManager.GetLocalizedText("PROGRESS", "LOADING"), new Size(250, 59));
            DateTime t1 = DateTime.Now;
            try
            {
                // Config rows, including formulas written by the Save*Expression methods, are
                // saved before the salary table.
                salaryBusiness.mPr_Employee_Salary_Config.UpdateData();
                // Clone copies only the schema. It keeps the original column list so columns can
                // be removed without changing the collection being looped over, and restored
                // afterwards.
                DataTable dtTemp = salaryBusiness.DataTable.Clone();
                if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.SQLSERVER)
                {
                    foreach (DataColumn dc in dtTemp.Columns) {
                        if ((dc.ColumnName.StartsWith("m1_") && dc.ColumnName.EndsWith("y")) || (dc.ColumnName.StartsWith("m2_") && dc.ColumnName.EndsWith("y")))
                        {
                            // Removes calculated "y" columns such as "m1_basicy" so the base save
                            // does not see them; "m1_basic" stays.
                            salaryBusiness.DataTable.Columns.Remove(dc.ColumnName);
                        }
                    }
                }
                try
                {
                base.UpdateRecord();
                }
                finally
                {
                if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.SQLSERVER)
                {
                    DataColumn dtCol = new DataColumn();
                    DataRow drTemp = this.DataNull;
                    string strTemp = string.Empty; string strFld = string.Empty;
                    foreach (DataColumn dc in dtTemp.Columns)
                    {
                        // Only columns removed above are missing here, so other columns are not
                        // touched.
                        if (!salaryBusiness.DataTable.Columns.Contains(dc.ColumnName))
                        {
                            // Drops the trailing "y": "m1_basicy" gives "m1_basic". That base
                            // column's config row supplies the formula that SetExpression
                            // registers again.
                            strFld = dc.ColumnName.Substring(0, dc.ColumnName.Length - 1);
                            dtCol = new DataColumn(dc.ColumnName, dc.DataType);
                            // DefaultValue 0 fills the recreated column in existing rows until the
                            // formula is registered again.
                            dtCol.DefaultValue = 0;
                            salaryBusiness.DataTable.Columns.Add(dtCol);
                            DataRowCollection drcs = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                            object[] oFind = new object[] { Name.ToUpper()
                            , ObjectBase.Sr.g("0E15BD40-B80C-4122-AAA3-06B7A408588F")
                            , strFld
                            };
                            drTemp = drcs.Find(oFind);
                            if (drTemp != null)
                            {
                                if (Util.NotEqual(drTemp["P0102"].ToString(), string.Empty))
                                {
                                    strTemp = drTemp["P0102"].ToString();
                                    salaryBusiness.SetExpression(strTemp, strFld);
                                }
                            }
                        }
                    }
                }
                }
                waitForm.Hide();
                waitForm.Dispose();
            }
            catch (Exception ex)
            {
                waitForm.Hide();
                waitForm.Dispose();
                // Shows both the short message and the full exception text, including the stack
                // trace.
                GARRERIAMessageBox.ShowErrorMessage(
                    Util.g(ex.Message, "PROGRESS", ex.ToString()));
            }
        }
        /// <summary>
        /// Copies each m1_/m2_ column's non-empty expression into its config row in memory;
        /// UpdateRecord persists it through UpdateData. The prefix test ignores case here, and "y"
        /// columns are not excluded.
        /// </summary>
        private void SaveGridExpressions()
        {
            DataRow dr = this.DataNull;
            foreach (GridColumn gc in grid.ViewGrid.Columns)
            {
                if (gc.FieldName.ToUpper().StartsWith("M1_") || gc.FieldName.ToUpper().StartsWith("M2_"))
                {
                    if (Util.NotEqual(gc.UnboundExpression.ToString(), string.Empty))
                    {
                        DataRowCollection drcs = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                        object[] oFind = new object[] { Name.ToUpper()
                            , ObjectBase.Sr.g("0E15BD40-B80C-4122-AAA3-06B7A408588F")
                            , gc.FieldName
                        };
                        dr = drcs.Find(oFind);
                        if (dr != null)
                        {
                            // The comparison ignores case, so a formula that differs only in
                            // letter case is not written back.
                            if (Util.NotEqual(dr["P0102"].ToString().ToUpper(), gc.UnboundExpression.ToString().ToUpper()))
                            {
                                dr["P0102"] = gc.UnboundExpression;
                                dr.EndEdit();
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Stores one field's formula in its config row. Unlike SaveGridExpressions, an empty
        /// strExpression is written, which clears the stored formula.
        /// </summary>
        private void SaveFieldExpression(string strField, string strExpression) 
        {
            DataRow dr = this.DataNull;
            if (strField.ToUpper().StartsWith("M1_") || strField.ToUpper().StartsWith("M2_"))
            {
                DataRowCollection drcs = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                object[] oFind = new object[] { Name.ToUpper()
                , ObjectBase.Sr.g("0E15BD40-B80C-4122-AAA3-06B7A408588F")
                , strField
                };
                dr = drcs.Find(oFind);
                // A field with no config row is silently ignored; no row is created.
                if (dr != null)
                {
                    if (Util.NotEqual(dr["P0102"].ToString().ToUpper(), strExpression.ToUpper()))
                    {
                        dr["P0102"] = strExpression;
                        dr.EndEdit();
                    }
                }
            }
        }
    }
}

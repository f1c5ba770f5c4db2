using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.HRMBusiness.PR;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva_NS : FrmDataEditList
    {
        #region Methods

        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(DataObject.DataSet.Tables[Pr_Employee_Salary_Eva_NSField.TABLE_NAME],
                Pr_Employee_Salary_Eva_NSField.PR_COMPONENT_DE, Pr_Employee_Salary_Eva_NSField.PR_COMPONENT_VALUE_DE);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Employee_Salary_Eva_NSField.PR_COMPONENT_DE),
                Sys_Settings.Instance.LanguageMode != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Employee_Salary_Eva_NSField.PR_COMPONENT_VALUE_DE),
                Sys_Settings.Instance.LanguageMode != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Employee_Salary_Eva_NSField.PARENT_DE),
                Sys_Settings.Instance.LanguageMode != 0);
            this.treeList.BindData();

        }


        public override void SetControls()
        {
            this.periodCombo.ComboBox.Enabled = false;
            this.calculator.Calculator.Font = new Font(defaultFont, defaultFontSize + 5);
        }
        private void UpdateColumnExpressions()
        {
            try
            {
                string err = string.Empty;
                string expression = string.Empty;
                DataRow dr = null;
                foreach (GridColumn col in grid.ViewGrid.Columns)
                {
                    // Only computed columns named COL_F_…_ND or COL_D_…_ND are processed. Every
                    // other grid column is skipped.
                    if ((!col.Name.StartsWith("COL_F_") || !col.Name.EndsWith("_ND"))
                        && !(col.Name.StartsWith("COL_D_") && col.Name.EndsWith("_ND")))
                        continue;
                    // The config key is the form name in upper case, the report master code and
                    // the column name.
                    dr = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[]
                    {
                        Name.ToUpper(), GARRERIACommon.C_RPT_MASTER_CODE_EN,
                        col.Name
                    });
                    if (dr != null && !dr[Pr_Employee_Salary_ConfigField.UNBOUND_EXPRESSION_EN].ToString().Equals(string.Empty))
                    {
                        try
                        {
                            expression = dr[Pr_Employee_Salary_ConfigField.UNBOUND_EXPRESSION_EN].ToString();
                            // An unchanged expression is skipped so the grid and business layer
                            // are not reapplied for nothing.
                            if (expression.Equals(col.UnboundExpression))
                                continue;
                            // While the period is locked, expressions are read but never applied.
                            if (!salaryEvaBusiness.Is_lock)
                            {
                                col.UnboundExpression = expression;
                                salaryEvaBusiness.SetExpression(expression, col.Name);
                            }
                        }
                        catch (Exception)
                        {
                            // A failing expression is collected with its column name so that every
                            // bad formula is reported in one message.
                            err = err + "COLUMN<" + col.Name + "> EXPRESSION<"
                                + dr[Pr_Employee_Salary_ConfigField.UNBOUND_EXPRESSION_EN].ToString() + ">\n";
                            // The bad formula is cleared in the config row and the column shows 0,
                            // so the same failure is not hit again.
                            dr[Pr_Employee_Salary_ConfigField.UNBOUND_EXPRESSION_EN] = string.Empty;
                            dr.EndEdit();
                            col.UnboundExpression = "0";
                        }
                    }
                }
                // Columns are recalculated only when every expression was accepted. Otherwise the
                // error list is shown instead.
                if (!err.Equals(string.Empty))
                    GARRERIAMessageBox.ShowErrorMessage(err);
                else
                    salaryEvaBusiness.UpdateAllColumn(!Is_Lock);
            }
            catch(Exception ex) { GARRERIAMessageBox.ShowErrorMessage(ex.Message); }
            
        }

        public override void UpdateRecord()
        {
            // Saving is refused while the period is locked. Nothing is written, and no wait dialog
            // is opened.
            if(salaryEvaBusiness.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(TableName.PR_SALARY_COMPONENT_TABLE, 
                    SystemField.IS_LOCK_EN));
                return;
            }    
            waitDialog = new WaitDialogForm("Waiting For Update Data",
                GARRERIAMain.ResourceManager.GetLocalizedText(SystemField.GENERATE_DATA_EN, SystemField.GENERATE_DATA_VN), new Size(300, 44));
            DateTime start = DateTime.Now;
            try
            {
                // Config changes, such as cleared or edited expressions, are saved before the
                // salary rows.
                salaryEvaBusiness.mPr_Employee_Salary_Config.UpdateData(); 
                // The clone keeps the full column list, computed columns included, so they can be
                // re-created after the save even though they are removed from the live table
                // below.
                DataTable dt = salaryEvaBusiness.DataTable.Clone();
                if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.CLIENT)
                { 
                    foreach(DataColumn col in dt.Columns)
                     {
                        if((col.ColumnName.StartsWith("COL_F_") && col.ColumnName.EndsWith("_ND"))
                        || (col.ColumnName.StartsWith("COL_D_") && col.ColumnName.EndsWith("_ND")))
                        {
                            // In client mode the computed COL_F_…_ND and COL_D_…_ND columns are
                            // dropped before saving, so only stored columns reach
                            // base.UpdateRecord. The loop walks the clone, so removing from the
                            // live table does not disturb the enumeration.
                            salaryEvaBusiness.DataTable.Columns.Remove(col.ColumnName);
                        }
                    }
                }
                
                try
                {
                    base.UpdateRecord();
                }
                finally
                {

                if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.CLIENT)
                {
                    DataColumn dcol = null;
                    DataRow dr = null;
                    string exp = string.Empty;
                    string cName = string.Empty;
       
                    foreach(DataColumn col in dt.Columns)
                    {
                        // Only columns missing after the save are re-created. A column that is
                        // still present keeps its existing definition.
                        if (!salaryEvaBusiness.DataTable.Columns.Contains(col.ColumnName))
                        {
                            // The full column name is the config key.
                            cName = col.ColumnName;
                            dcol = new DataColumn(col.ColumnName, col.DataType);
                            // Re-created columns default to 0 so that existing rows get a value
                            // before the expression is applied.
                            dcol.DefaultValue = 0;
                            salaryEvaBusiness.DataTable.Columns.Add(dcol);
                            dr = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[]
                            {
                                Name.ToUpper(), GARRERIACommon.C_RPT_MASTER_CODE_EN, cName
                            });
                            if (dr != null && !dr[Pr_Employee_Salary_ConfigField.UNBOUND_EXPRESSION_EN].ToString().Equals(string.Empty))
                            {
                                exp = dr[Pr_Employee_Salary_ConfigField.UNBOUND_EXPRESSION_EN].ToString();
                                salaryEvaBusiness.SetExpression(exp, cName);
                            }
                        }
                        
                    }
                }
                }

                waitDialog.Hide();
                waitDialog.Dispose();
            }
            catch (Exception ex)
            {
                // The dialog is closed on failure too, so it never stays open over the error
                // message.
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message + Environment.NewLine + ex.ToString());
            }
        }
        private void SetConfigValue(string columnName, string refvalue)
        {
            DataRow dr = null;
            // Only computed-column names, checked without regard to case, have an expression entry
            // in the config.
            if (columnName.ToUpper().StartsWith("COL_F_") || columnName.ToUpper().StartsWith("COL_D_"))
            {
                dr = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[]
                {
                    Name.ToUpper(), GARRERIACommon.C_RPT_MASTER_CODE_EN, columnName
                });
                // The row is written only when the text differs, ignoring case, so an unchanged
                // value does not mark the row as modified.
                if (dr!=null && !dr[Pr_Employee_Salary_ConfigField.UNBOUND_EXPRESSION_EN].ToString().ToUpper().Equals(refvalue.ToUpper()))
                {
                    dr[Pr_Employee_Salary_ConfigField.UNBOUND_EXPRESSION_EN] = refvalue;
                    dr.EndEdit();
                }
            }
        }
        #endregion
    }
}

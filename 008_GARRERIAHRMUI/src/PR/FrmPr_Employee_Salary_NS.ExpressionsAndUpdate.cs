/*
 * Keeps the salary grid's computed columns in step with a config table, shades warning cells,
 * binds the employee tree and saves the salary data. Config rows are found by a three-part key:
 * the form name in upper case, the data object's type name and a column name. The MakeUpExpression
 * stored in each config row becomes a grid column's UnboundExpression and is passed to
 * salaryBusiness.SetExpression. SyncGridExpressions and SaveColumnExpression write values back
 * into those rows. UpdateRecord saves the config table before the salary data, and in offline mode
 * it removes the "...Name" expression columns around the base save and then rebuilds them.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Controls;

using System.IO.Ports;
using System.Web;
using System.Text;

using DevExpress.XtraSplashScreen;
using DevExpress.XtraPrinting;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_NS : FrmDataEditList
    {
        /// <summary>
        /// Row-cell style handler that paints DayOffset and Late_Day_Deduct cells red when their
        /// value is zero. A value that is not numeric or falls outside Int16 range makes
        /// Convert.ToInt16 throw, and the catch passes that to ExceptionManager.
        /// </summary>
        private void HighlightWarningCells(object sender, RowCellStyleEventArgs e)

        {
            try
            {
                // Only real data rows have non-negative handles, so group rows and the new-item
                // row are never colored.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == "DayOffset")
                    {
                        // The DBNull test comes first so empty cells stay uncolored, because
                        // Convert.ToInt16 throws on DBNull.
                        if (e.CellValue != DBNull.Value && Convert.ToInt16(e.CellValue) == 0)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                    if (e.Column.FieldName == "Late_Day_Deduct")
                    {
                        if (e.CellValue != DBNull.Value && Convert.ToInt16(e.CellValue) == 0)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region ================= PROPERTIES =================
        #region ----- treeList -----
        public override void BindTreeList()
        {
            // Builds the hierarchy from Pr_Employee: each row's ParentId points to another row's
            // Empl_Id.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Pr_Employee"], "Empl_Id", "ParentId");
            treeList.SetTextColumn(DataObject.GetFieldInfo("Empl_Code"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Empl_Name"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Pos_Name"), false);
            treeList.BindData();
        }
        #endregion

        #region ================= SetControls =================
        public override void SetControls()
        {
            periodCombo.ComboBox.Enabled = false;
            amountCalculator.Calculator.Font = new Font("Segoe UI", 10, FontStyle.Bold);
        }
        #endregion

        #region ================= SaveTemplate =================
        /// <summary>
        /// Copies the stored expression onto each computed grid column and hands it to
        /// salaryBusiness, then recalculates every column if nothing failed. Sorting is turned off
        /// for every column before any filtering, so even skipped columns lose sorting.
        /// </summary>
        private void RefreshUnboundExpressions()
        {
            try
            {
                string Statement = string.Empty;
                string lExpression = string.Empty;
                DataRow ldrTemp = DataObject.CurrentRow;
                foreach (GridColumn lCol in grid.ViewGrid.Columns)
                {
                    lCol.OptionsColumn.AllowSort = DefaultBoolean.False;
                    //neu la expression
                    if (lCol.Name.StartsWith("Column_"))
                    {
                        // Together with the else-if below, only Column_* and GradeColumn_* columns
                        // whose names do not end in "Name" go on. For example, Column_Basic is
                        // processed, while Column_BasicName and Empl_Code are skipped.
                        if (lCol.Name.EndsWith("Name"))
                        {
                            continue;
                        }
                    }
                    //nếu là expression cho thang bảng lương
                    else if (!lCol.Name.StartsWith("GradeColumn_") || lCol.Name.EndsWith("Name"))
                    {
                        continue;
                    }
                    DataRowCollection ldrRows = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                    // DataRowCollection.Find needs a primary key on the config table with these
                    // three parts in this order, and it throws if the table has none. Here the key
                    // uses the grid column's full Name.
                    ldrTemp = ldrRows.Find(new object[] { Name.ToUpper(), DataObject.GetType().Name, lCol.Name });

                    if (ldrTemp != null)
                    {
                        if (!string.IsNullOrEmpty(ldrTemp["MakeUpExpression"].ToString()))
                        {
                            try
                            {
                                lExpression = ldrTemp["MakeUpExpression"].ToString();
                                // An expression is applied only when it differs from the current
                                // one and the salary is not locked. A locked salary keeps whatever
                                // expression the column already has.
                                if (lExpression != lCol.UnboundExpression)
                                {
                                    if (!salaryBusiness.Is_lock)
                                    {
                                        lCol.UnboundExpression = lExpression;
                                        salaryBusiness.SetExpression(lExpression, lCol.Name);
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // This SQL text goes only into the error message shown to the user
                                // and is not run here.
                                string lStatement = string.Format("Update EC_MUGRIDCOLUMNMAKEUP set MakeUpExpression = '{0}' where TableName = '{1}' and ColumnName = '{2}' and MakeUpExpression = '{3}'", string.Empty, DataObject.GetType().Name, lCol.Name, ldrTemp["MakeUpExpression"].ToString());
                                string ls = ex.Message.Replace("RuleSet", lCol.Name);
                                Statement += ls + string.Format("\n{0} -> expression:{1}\n\tSQL statement {2}", lCol.Name, ldrTemp["MakeUpExpression"].ToString(), lStatement);
                                // Clears the bad expression in the in-memory config row and sets
                                // the column to "0", so the grid shows zeros instead of failing
                                // again.
                                ldrTemp["MakeUpExpression"] = string.Empty;
                                ldrTemp.EndEdit();

                                lCol.UnboundExpression = "0";
                            }
                        }
                    }
                }

                // A single failed expression skips UpdateAllColumn for all columns, but the
                // expressions that did apply stay on their columns.
                if (!string.IsNullOrEmpty(Statement))
                {
                    GARRERIAMessageBox.ShowErrorMessage(Statement);
                    return;
                }
                salaryBusiness.UpdateAllColumn(true);
            }
            catch (System.Exception ex)
            {
                ExceptionManager.SaveLogError("PRC06010170", ex);
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
        #region ----- UpdateRecord -----
        ///<summary>This is database transactions</summary>
        public override void UpdateRecord()
        {
            try
            {
                // Any exception from the permission check ends the save without a message and
                // before the wait dialog is created.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
            }
            catch { return; }
            //
            if (salaryBusiness.CheckLockSalary(salaryDate))
            {
                // A locked salary period blocks saving.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PRC06010170.Msg_Close_SalPeriod1", "PRC06010170.Msg_Close_SalPeriod2"));
                return;
            }
            waitDialog = new DevExpress.Utils.WaitDialogForm("Please wait...", GARRERIAMain.ResourceManager.GetLocalizedText("LOADING", "Loading..."), new Size(300, 50));
            DateTime startTime = DateTime.Now;
            //
            try
            {
                // Config rows, including expressions changed by the methods below, are saved
                // before the salary data.
                salaryBusiness.mPr_Employee_Salary_Config.UpdateData();
                // Clone copies only the schema. It is a snapshot of the column list, used after
                // the save to find which columns were removed.
                DataTable dt = salaryBusiness.DataTable.Clone();
                if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if ((dc.ColumnName.StartsWith("Column_") && dc.ColumnName.EndsWith("Name")) || (dc.ColumnName.StartsWith("GradeColumn_") && dc.ColumnName.EndsWith("Name")))
                        {
                            // Columns are removed from salaryBusiness.DataTable while the loop
                            // walks the clone's columns, so the collection being iterated never
                            // changes.
                            salaryBusiness.DataTable.Columns.Remove(dc.ColumnName);
                        }
                    }
                }
                //ghi thông tin trong detail và master
                try
                {
                    // The try/finally makes sure the removed columns come back even if the base
                    // save throws.
                    base.UpdateRecord();
                }
                finally
                {
                if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                {
                    DataColumn dco = null;
                    DataRow dr = null;
                    string Expression = string.Empty;
                    string Col_Name = string.Empty;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        // Only columns missing since the snapshot are rebuilt. For
                        // "GradeColumn_BasicName" (21 characters), Substring(12, 5) gives "Basic".
                        if (!salaryBusiness.DataTable.Columns.Contains(dc.ColumnName))
                        {
                            // Strips the "Column_" or "GradeColumn_" prefix and the last 4 (the "Name" suffix).
                            // For "Column_BasicName" this gives "Basic".
                            Col_Name = dc.ColumnName.StartsWith("GradeColumn_") ? dc.ColumnName.Substring(12, dc.ColumnName.Length - 16) : dc.ColumnName.Substring(7, dc.ColumnName.Length - 11);
                            dco = new DataColumn(dc.ColumnName, dc.DataType);
                            // The rebuilt column gets a default of 0 and its snapshot data type.
                            dco.DefaultValue = 0;
                            salaryBusiness.DataTable.Columns.Add(dco);
                            DataRowCollection ldrRows = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                            // Unlike RefreshUnboundExpressions, this lookup uses the stripped name
                            // (for example "Basic") as the third key part.
                            dr = ldrRows.Find(new object[] { Name.ToUpper(), DataObject.GetType().Name, Col_Name });

                            if (dr != null)
                            {
                                if (!string.IsNullOrEmpty(dr["MakeUpExpression"].ToString()))
                                {
                                    Expression = dr["MakeUpExpression"].ToString();
                                    salaryBusiness.SetExpression(Expression, Col_Name);
                                }
                            }
                        }
                    }
                }
                }
                // Warnings are shown only after the columns are restored and the save has finished
                // without an exception.
                ShowSalaryWarnings();
                waitDialog.Hide();
                waitDialog.Dispose();
            }
            catch (System.Exception ex)
            {
                // The dialog is closed and the error is logged before it is rethrown to the
                // caller.
                waitDialog.Hide();
                waitDialog.Dispose();
                ExceptionManager.SaveLogError("PRC06010170.01", ex);
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// Copies each non-empty UnboundExpression on a Column_* or GradeColumn_* grid column back
        /// into its config row. The prefix match ignores case and uses FieldName rather than Name.
        /// A row is written only when the texts differ ignoring case, so case-only changes are not
        /// stored. These edits stay in the config DataTable until UpdateRecord calls UpdateData on
        /// it.
        /// </summary>
        private void SyncGridExpressions()
        {
            DataRow ldrTemp = DataObject.CurrentRow;
            //-------------------------------------------------------

            foreach (GridColumn lCol in grid.ViewGrid.Columns)
            {
                //neu la expression
                if (!lCol.FieldName.ToUpper().StartsWith("COLUMN_") && !lCol.FieldName.ToUpper().StartsWith("GRADECOLUMN_"))
                {
                    continue;
                }
                if (!string.IsNullOrEmpty(lCol.UnboundExpression.ToString()))
                {
                    DataRowCollection ldrRows = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                    ldrTemp = ldrRows.Find(new object[] { Name.ToUpper(), DataObject.GetType().Name, lCol.FieldName });
                    if (ldrTemp != null)
                    {
                        if (ldrTemp["MakeUpExpression"].ToString().ToUpper() != lCol.UnboundExpression.ToString().ToUpper())
                        {
                            ldrTemp["MakeUpExpression"] = lCol.UnboundExpression;
                            ldrTemp.EndEdit();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The first argument is used as the column part of the config key, and only when it starts
        /// with COLUMN_ or GRADECOLUMN_ in any case. The second argument is stored as that row's
        /// MakeUpExpression. Missing rows are ignored, and a value that matches ignoring case is
        /// left unchanged.
        /// </summary>
        private void SaveColumnExpression(string MakeUpExpression, string ColumnName)
        {
            DataRow ldrTemp = DataObject.CurrentRow;
            if (MakeUpExpression.ToUpper().StartsWith("COLUMN_") || MakeUpExpression.ToUpper().StartsWith("GRADECOLUMN_"))
            {
                //--
                DataRowCollection ldrRows = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                ldrTemp = ldrRows.Find(new object[] { Name.ToUpper(), DataObject.GetType().Name, MakeUpExpression });
                if (ldrTemp != null)
                {
                    if (ldrTemp["MakeUpExpression"].ToString().ToUpper() != ColumnName.ToUpper())
                    {
                        ldrTemp["MakeUpExpression"] = ColumnName;
                        ldrTemp.EndEdit();
                    }
                }
            }
        }
        #endregion
    }
}

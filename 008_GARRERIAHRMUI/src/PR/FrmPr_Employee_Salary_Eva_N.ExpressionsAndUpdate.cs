/*
 * Part of an edit-list form. It binds a tree list, locks or unlocks grid columns from two flags on
 * salaryEvaBusiness, and keeps the grid columns' unbound expressions in step with rows of
 * salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable. ApplyColumnExpressions pushes stored
 * expressions into matching grid columns and into salaryEvaBusiness.SetExpression. UpdateRecord
 * saves the config table and, in online mode, removes the computed columns from the business table
 * around the base save, then re-adds them. SaveColumnExpressions and SaveColumnExpression write
 * expression text back into config rows. Those rows are found by a three-part key: the form's
 * upper-cased Name, a fixed string and a column name.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using System.ComponentModel;
using GARRERIA.Base.Controls;
using DevExpress.XtraTreeList.Nodes.Operations;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Classes;
using DevExpress.Utils;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Tools;
using DevExpress.XtraGrid.Columns;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    #region Class FrmPr_Employee_Salary_Eva_N
    /// <summary>
    /// Class Sáng tao mơi*(Tạo mới)* Header “Đánh giá lương” dành cho nhân viên
    /// </summary>
    public partial class FrmPr_Employee_Salary_Eva_N : FrmDataEditList  // GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Overrides
        /// <summary>
        /// Builds the tree from one table of DataObject.DataSet using two field names, then
        /// registers three text columns. Each column's flag is true when its IntConstants value is
        /// non-zero. BindData runs only after the columns are set up.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[StringTable.Get(3119)], StringTable.Get(3162), StringTable.Get(59603));
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(145256) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(59603)), IntConstants.Get(145260) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(145264) != 0);
            treeList.BindData();
        }

        public override void SetControls()
        {
            // The base setup runs first so the settings below override it.
            base.SetControls();
            periodCombo.ComboBox.Enabled = IntConstants.Get(145268) != 0;


            amountCalculator.Calculator.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(145272));
            // Either lock flag makes the five columns read-only and disables btnSave and
            // periodCombo. The unlocked branch only re-enables the columns and leaves btnSave and
            // periodCombo as they were.
            if ((!salaryEvaBusiness.Is_lock && !salaryEvaBusiness.Receive_lock))
            {
                gridColEMPLOYEE_LEAVE_OF_ABSENCE_BASIC_RATE.OptionsColumn.AllowEdit = true;
                gridColBEFORE_CASH_VND.OptionsColumn.AllowEdit = true;
                gridColSALARY_PROBABLY_VND.OptionsColumn.AllowEdit = true;
                gridColGROSS_OF_SOCIAL_INSURANCE_SALARY_VND.OptionsColumn.AllowEdit = true;
                gridColGROSS_OF_SOCIAL_INSURANCE_SALARY_UNITED_STATES_DOLLAR.OptionsColumn.AllowEdit = true;

            }
            else
            {
                gridColEMPLOYEE_LEAVE_OF_ABSENCE_BASIC_RATE.OptionsColumn.AllowEdit = false;
                gridColBEFORE_CASH_VND.OptionsColumn.AllowEdit = false;
                gridColSALARY_PROBABLY_VND.OptionsColumn.AllowEdit = false;
                gridColGROSS_OF_SOCIAL_INSURANCE_SALARY_VND.OptionsColumn.AllowEdit = false;
                gridColGROSS_OF_SOCIAL_INSURANCE_SALARY_UNITED_STATES_DOLLAR.OptionsColumn.AllowEdit = false;
                btnSave.Enabled = false;
                periodCombo.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Applies stored expressions to the computed grid columns. Every failing expression is
        /// collected into one message. UpdateAllColumn runs only when no expression failed.
        /// </summary>
        private void ApplyColumnExpressions()
        {
            try
            {
                string strError = string.Empty;
                string strExpression = string.Empty;
                DataRow dr = null;
                foreach (GridColumn column in grid.ViewGrid.Columns)
                {
                    // A column qualifies when its Name has either of two prefixes together with
                    // the shared suffix.
                    if ((column.Name.StartsWith(StringTable.Get(383711)) && column.Name.EndsWith(StringTable.Get(383718)))
                      || (column.Name.StartsWith(StringTable.Get(383723)) && column.Name.EndsWith(StringTable.Get(383718))))
                    {
                        DataRowCollection drc = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                        // DataRowCollection.Find needs the config table to have a primary key of
                        // these three parts, in this order. Without that key it throws, and the
                        // outer catch reports it.
                        dr = drc.Find(new object[] { Name.ToUpper(), StringTable.Get(24628), column.Name });
                        //check if expression.empty do not excute
                        if (dr != null)
                        {
                            if (!(dr[StringTable.Get(307930)].ToString().Equals(string.Empty)))
                            {
                                try
                                {
                                    strExpression = dr[StringTable.Get(307930)].ToString();

                                    //Nếu cột có thay đổi giá trị tính toán
                                    if (!(strExpression.Equals(column.UnboundExpression)))
                                    {
                                        // While Is_lock is set, a changed stored expression is
                                        // neither applied to the column nor passed to the business
                                        // object.
                                        if (!salaryEvaBusiness.Is_lock)
                                        {
                                            column.UnboundExpression = strExpression;
                                            salaryEvaBusiness.SetExpression(strExpression, column.Name);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // Appends the column name and the rejected text to the error
                                    // message. It then clears the stored expression so the next
                                    // call does not retry it, and resets the column's expression
                                    // from a fixed string.
                                    strError = string.Concat(strError, StringTable.Get(383734), column.Name, StringTable.Get(383783), dr[StringTable.Get(307930)].ToString(), StringTable.Get(383824));
                                    dr[StringTable.Get(307930)] = string.Empty;
                                    dr.EndEdit();
                                    column.UnboundExpression = StringTable.Get(33837);
                                }
                            }
                        }
                    }
                }


                // Any failure blocks the full recalculation; otherwise UpdateAllColumn recomputes
                // once after all expressions are in place.
                if (string.Empty != strError)
                {
                    GARRERIAMessageBox.ShowErrorMessage(strError);
                }
                else
                {
                    salaryEvaBusiness.UpdateAllColumn(IntConstants.Get(145320) != 0);
                }
            }
            catch (Exception ex)
            {
                // Exceptions outside the per-column try, such as from Find, end the loop and are
                // shown as a message.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Saves config and data. In online mode the computed columns are taken out of the business
        /// table for the base save and restored afterwards.
        /// </summary>
        public override void UpdateRecord()
        {

            // Returns before the wait dialog is created, so nothing needs disposing on this path.
            if ((salaryEvaBusiness.Is_lock))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(288710), StringTable.Get(288759)));
                return;
            }

            // The dialog is hidden and disposed both after success and in the catch below.
            waitDialog = new WaitDialogForm(StringTable.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(197927), StringTable.Get(204153)), new System.Drawing.Size(IntConstants.Get(145324), IntConstants.Get(145328)));

            // Nếu có thay đổi sửa hay xóa thì lưu lại config
            try
            {
                // Config rows, including expression changes, are saved before the data itself.
                salaryEvaBusiness.mPr_Employee_Salary_Config.UpdateData();

                // Clone copies only the schema, so dt keeps the full column list for restoring the
                // removed columns later.
                DataTable dt = salaryEvaBusiness.DataTable.Clone();

                // The loop enumerates dt's columns rather than the live table's, because removing
                // from a collection while enumerating it would throw.
                if ((this.GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Online))
                {
                    //Xóa những column User do tính toán ra
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if ((dc.ColumnName.StartsWith(StringTable.Get(383711)) && dc.ColumnName.EndsWith(StringTable.Get(383718)))
                            || (dc.ColumnName.StartsWith(StringTable.Get(383723)) && dc.ColumnName.EndsWith(StringTable.Get(383718))))
                        {
                            salaryEvaBusiness.DataTable.Columns.Remove(dc.ColumnName);
                        }
                    }
                }


                //Update dữ liệu
                try
                {
                    // The finally block restores the columns even if the base save throws; the
                    // exception then reaches the outer catch.
                    base.UpdateRecord();
                }
                finally
                {


                if ((this.GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Online))
                {
                    DataColumn adColumn = null;
                    DataRow drdr = null;
                    string strExpression = string.Empty;
                    string strfn = string.Empty;//ten cot

                    foreach (DataColumn dc in dt.Columns)
                    {
                        // Only columns that were removed are re-added, so columns the base save
                        // kept are not duplicated.
                        if (!(salaryEvaBusiness.DataTable.Columns.Contains(dc.ColumnName)))
                        {
                            // The config lookup below uses this cut-down name, strfn, and not the
                            // full column name as ApplyColumnExpressions does. The expression is
                            // also registered under strfn.
                            strfn = dc.ColumnName.Substring(IntConstants.Get(145332), dc.ColumnName.Length - IntConstants.Get(145336));
                            //Nếu Dynamic column chưa được insert vào DataTable
                            adColumn = new DataColumn(dc.ColumnName, dc.DataType);
                            // Existing rows get this default in the re-added column.
                            adColumn.DefaultValue = IntConstants.Get(145340);
                            salaryEvaBusiness.DataTable.Columns.Add(adColumn);

                            //Insert dynamic column to DataTable 
                            DataRowCollection drc = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                            // An empty or missing stored expression leaves the re-added column
                            // without a SetExpression call.
                            drdr = drc.Find(new object[] { Name.ToUpper(), StringTable.Get(24628), strfn });
                            if (!(drdr == null))
                            {
                                if (!(drdr[StringTable.Get(307930)].ToString().Equals(string.Empty)))
                                {
                                    strExpression = drdr[StringTable.Get(307930)].ToString();
                                    salaryEvaBusiness.SetExpression(strExpression, strfn);
                                }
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
                waitDialog.Hide();
                waitDialog.Dispose();
                // Shows both the short message and the full exception text, joined by a fixed
                // separator.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message + StringTable.Get(92772) + ex.ToString());
            }
        }

        /// <summary>
        /// Copies each computed grid column's current expression into its config row. Here a column
        /// matches on the upper-cased FieldName prefix alone, with no suffix test.
        /// </summary>
        private void SaveColumnExpressions()
        {
            DataRow dr = null;

            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                if (column.FieldName.ToUpper().StartsWith(StringTable.Get(383711))
                 || column.FieldName.ToUpper().StartsWith(StringTable.Get(383723)))
                {
                    // Columns with no expression are skipped, so an empty expression never
                    // overwrites a stored one.
                    if (!(column.UnboundExpression.ToString().Equals(string.Empty)))
                    {
                        DataRowCollection drc = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                        dr = drc.Find(new object[] { Name.ToUpper(), StringTable.Get(24628), column.FieldName });
                        if (!(dr == null))
                        {
                            // The case-insensitive compare means only real text changes mark the
                            // row as edited.
                            if (!(dr[StringTable.Get(307930)].ToString().ToUpper().Equals(column.UnboundExpression.ToString().ToUpper())))
                            {
                                dr[StringTable.Get(307930)] = column.UnboundExpression;
                                dr.EndEdit();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first argument is checked for the two prefixes and used as the column name in the
        /// key. The second argument is the text written into the expression field.
        /// </summary>
        private void SaveColumnExpression(string UnboundExpression, string strName)
        {
            DataRow dr = null;

            if (UnboundExpression.ToUpper().StartsWith(StringTable.Get(383711)) || UnboundExpression.ToUpper().StartsWith(StringTable.Get(383723)))
            {
                DataRowCollection drc = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                dr = drc.Find(new object[] { Name.ToUpper(), StringTable.Get(24628), UnboundExpression });
                if (!(dr == null))
                {
                    // Writes only when the text differs ignoring case, so an unchanged row stays
                    // unmodified for the next UpdateData.
                    if (!(dr[StringTable.Get(307930)].ToString().ToUpper().Equals(strName.ToUpper())))
                    {
                        dr[StringTable.Get(307930)] = strName;
                        dr.EndEdit();
                    }
                }
            }
        }

    }
    #endregion
}

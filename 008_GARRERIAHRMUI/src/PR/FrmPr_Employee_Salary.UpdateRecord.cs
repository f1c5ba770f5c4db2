/*
 * Saves the employee salary grid to the database after a security check, a month-lock check and a
 * Yes/No confirmation, with a wait dialog shown during the save. In single working mode, columns
 * named CAP_T_…_T or P_T_…_T are removed from the business table before the base save. Afterwards
 * they are re-added with a zero default and their stored formula, when the config table holds one.
 * Two helpers copy expressions from the grid into config rows, which are keyed by form name, table
 * name and field name; imported columns are skipped.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary : FrmDataEditList
    {
        #region Method
        #region 3.Sự kiện update dữ liệu lên database

        public override void UpdateRecord()
        {
            try
            {
                // Access denial is signalled by an exception; the catch returns silently, so
                // nothing is saved and no message is shown here.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
            }
            catch
            {
                return;
            }

            // A locked salary month stops the save after an info message.
            if (salaryBusiness.CheckLockSalary(salaryDate))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("LOCK_MONTH_CONTENT", "LOCK_MONTH_CONTENT"));
                return;
            }

            // The always-true filter replaces any user filter on the ID column, so the summary is
            // recomputed over all rows before saving.
            grid.ViewGrid.Columns["PR_EMPLOYEE_SALARY_ID"].FilterInfo = new ColumnFilterInfo("1=1");
            grid.ViewGrid.UpdateSummary();
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_SALARY_CONFIRM_UPDATE", "ST_UPDATE_TITLE")) == DialogResult.Yes)
            {
                waitDialog = new WaitDialogForm("", GARRERIAMain.ResourceManager.GetLocalizedText("PR_SALARY_UPDATING", "PR_SALARY_UPDATING"), new Size(300, 40));
                try
                {
                    // Config rows, which hold the column expressions, are persisted before the
                    // salary table is touched.
                    salaryBusiness.mPr_Employee_Salary_Config.UpdateData();
                    // Clone copies only the schema, so this table remembers every column,
                    // including those about to be removed, for re-adding after the save.
                    DataTable _dtSourceTemp = salaryBusiness.DataTable.Clone();
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Single)
                    {
                        foreach (DataColumn _dataC in _dtSourceTemp.Columns)
                        {
                            // && binds tighter than ||, so either prefix must pair with the _T
                            // suffix: CAP_T_BONUS_T is removed, CAP_T_BONUS stays. Enumerating the
                            // clone's columns lets the real table's collection be changed inside
                            // the loop.
                            if (_dataC.ColumnName.StartsWith("CAP_T_") && _dataC.ColumnName.EndsWith("_T") || _dataC.ColumnName.StartsWith("P_T_") && _dataC.ColumnName.EndsWith("_T"))
                            {
                                salaryBusiness.DataTable.Columns.Remove(_dataC.ColumnName);
                            }
                        }
                    }

                    try
                    {
                    base.UpdateRecord();
                    }
                    finally
                    {
                    // Running in finally restores the removed columns even when the base save
                    // throws; that exception still reaches the outer catch.
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Single)
                    {
                        DataColumn _dataColumn = null;

                        DataRow _drFind = null;
                        string _sExpression = string.Empty;
                        string _sFiledExpression = string.Empty;


                        foreach (DataColumn _dataC in _dtSourceTemp.Columns)
                        {
                            // Only columns missing from the table, namely those removed before the
                            // save, are rebuilt.
                            if (!salaryBusiness.DataTable.Columns.Contains(_dataC.ColumnName))
                            {
                                // The full column name is the config lookup key, the same as the
                                // grid field name used when the formulas are saved.
                                _sFiledExpression = _dataC.ColumnName;
                                _dataColumn = new DataColumn(_dataC.ColumnName, _dataC.DataType);
                                _dataColumn.DefaultValue = 0;
                                salaryBusiness.DataTable.Columns.Add(_dataColumn);

                                DataRowCollection _drColl = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                                object[] _oFind = { Name.ToUpper(), "PR_EMPLOYEE_SALARY", _sFiledExpression };
                                // Find searches by the config table's three-part primary key and
                                // returns null when no row matches, leaving the column as a plain
                                // zero column.
                                _drFind = _drColl.Find(_oFind);
                                if (_drFind != null)
                                {
                                    if (!_drFind["EXPRESSION"].ToString().Equals(string.Empty))
                                    {
                                        _sExpression = _drFind["EXPRESSION"].ToString();
                                        salaryBusiness.SetExpression(_sExpression, _sFiledExpression);
                                    }
                                }
                            }

                        }
                    }
                    }


                    ShowSalaryWarnings();

                    // Clears the always-true filter set before the save.
                    grid.ViewGrid.ClearColumnsFilter();
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }
                catch (Exception ex)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                    // Shows the message followed by the full exception text, including its stack
                    // trace.
                    GARRERIAMessageBox.ShowErrorMessage(string.Format("{0}{1}{2}", ex.Message, Environment.NewLine, ex.ToString()));
                }
            }


            return;
        }


        /// <summary>
        /// Walks the grid's CAP_T_/P_T_ columns; unlike the removal test above, the prefix check is
        /// case-insensitive. For each with a non-empty unbound expression, it writes that
        /// expression into the matching config row when the two differ ignoring case. EndEdit only
        /// commits the in-memory row; the database sees it when the config UpdateData runs.
        /// </summary>
        private void SaveUnboundExpressions()
        {
            DataRow _drFind = null;
            foreach (GridColumn _gridC in grid.ViewGrid.Columns)
            {
                if (!_gridC.FieldName.ToUpper().StartsWith("CAP_T_") && !_gridC.FieldName.ToUpper().StartsWith("P_T_"))
                {
                    continue;
                }
                if (!_gridC.UnboundExpression.ToString().Equals(string.Empty))
                {
                    DataRowCollection _drColl = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                    object[] _oFind = { Name.ToUpper(), "PR_EMPLOYEE_SALARY", _gridC.FieldName };
                    _drFind = _drColl.Find(_oFind);
                    if (_drFind != null)
                    {
                        if (!_drFind["EXPRESSION"].ToString().ToUpper().Equals(_gridC.UnboundExpression.ToString().ToUpper()))
                        {
                            // Imported columns keep their stored expression.
                            if (!salaryBusiness.Check_Column_IsImport(_gridC.FieldName))
                            {
                                _drFind["EXPRESSION"] = _gridC.UnboundExpression;
                                _drFind.EndEdit();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rule to a single field, except that the stored expression becomes the
        /// data field name itself. It runs only for CAP_T_/P_T_ fields that have a config row and
        /// are not imported.
        /// </summary>
        private void UpdateColumnExpression(string sFieldName, string sDataFieldName)
        {
            DataRow _drFind = null;
            if (sFieldName.ToUpper().StartsWith("CAP_T_") || sFieldName.ToUpper().StartsWith("P_T_"))
            {
                DataRowCollection _drColl = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                object[] _oFind = { Name.ToUpper(), "PR_EMPLOYEE_SALARY", sFieldName };
                _drFind = _drColl.Find(_oFind);
                if (_drFind != null)
                {
                    if (!_drFind["EXPRESSION"].ToString().ToUpper().Equals(sDataFieldName.ToUpper()))
                    {
                        if (!salaryBusiness.Check_Column_IsImport(sFieldName))
                        {
                            _drFind["EXPRESSION"] = sDataFieldName;
                            _drFind.EndEdit();
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

    }
}

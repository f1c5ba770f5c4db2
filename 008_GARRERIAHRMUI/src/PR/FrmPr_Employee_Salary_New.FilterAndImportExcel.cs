/*
 * Part of the salary form: it filters the grid down to edited rows marked inactive, runs an Excel
 * import after a security check, and releases designer components on disposal. ApplyRowFilter
 * reads the business object's table and writes the grid's filter string, returning whether a
 * filter was set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.ImportData;
using GARRERIA.Data;
using GARRERIA.Tools;
using GARRERIA.ShareUI;
using GARRERIA.HRMBusiness.PR;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;

namespace GARRERIA.HRMUI.PR
{
    //Mần HRM: PR_EMPLOYEE_SALARY_NEW
    public partial class FrmPr_Employee_Salary_New : GARRERIA.Base.Forms.FrmDataEditList
    {
        private bool ApplyRowFilter()
        {
            string strFilter = string.Empty;
            // Only added or modified rows count; deleted and unchanged rows are skipped.
            foreach (DataRow drSelect in salaryBusiness.DataTable.Rows)
            {
                if (drSelect.RowState == DataRowState.Deleted || drSelect.RowState == DataRowState.Unchanged)
                    continue;

                // Example: modified inactive rows with codes A and O'B give "X = 'A' OR X =
                // 'O''B'", where X is the PR_EMPLOYEE_SALARY column; doubling the quote keeps the
                // value inside the literal.
                if (!Convert.ToBoolean(drSelect[Pr_Employee_Salary_New.ISACTIVE]))
                {
                    if (strFilter == string.Empty)
                        strFilter = Pr_Employee_Salary_New.PR_EMPLOYEE_SALARY + " = '" + drSelect[Pr_Employee_Salary_New.EMPLOYEE_CODE].ToString().Replace("'", "''") + "'";
                    else
                        strFilter += " OR " + Pr_Employee_Salary_New.PR_EMPLOYEE_SALARY + " = '" + drSelect[Pr_Employee_Salary_New.EMPLOYEE_CODE].ToString().Replace("'", "''") + "'";
                }
            }

            // Column filters are cleared first so only this expression applies, and rows whose
            // PR_EMPLOYEE_SALARY value is '000000' are always left out.
            if (strFilter != string.Empty)
            {
                ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).ClearColumnsFilter();
                ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).ActiveFilterString = "[" + Pr_Employee_Salary_New.PR_EMPLOYEE_SALARY + "]" + " <> " + "'000000'" + " AND " + "(" + strFilter + ")";
                // Recomputes summaries over the filtered rows; true tells the caller a filter is
                // active.
                grid.ViewGrid.UpdateSummary();

                return true;
            }
            else
                ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).ClearColumnsFilter();

            // With no qualifying rows the grid is left unfiltered.
            return false;
        }

        /// <summary>
        /// Import dữ liệu bảng lương cơ bản mới
        /// </summary>
        protected override void ImportExcel()
        {
            try
            {
                // The import form is created only after this check returns.
                this.GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_IMPORT_SYSTEM, DataAction.ExecuteAction, "");
                // The last argument filters PR_COMPANY_CODE by employeeCode; null becomes an empty
                // string and quotes are doubled.
                FrmImportExcel frmImport = new FrmImportExcel(this.GARRERIAMain, this.DataObject, null, this.DataObject.ExcludedFieldList, string.Format("{0} = '{1}'", Pr_Employee.PR_COMPANY_CODE, (employeeCode ?? string.Empty).Replace("'", "''")));
                DialogResult dialogResult = frmImport.ShowDialog();
            }
            catch (GARRERIAException ex)
            {
                // Both catch blocks pass the exception to the same manager, so no exception leaves
                // the import.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Components are released only on explicit disposal; base disposal runs in both cases.
            base.Dispose(disposing);
        }
    }
}

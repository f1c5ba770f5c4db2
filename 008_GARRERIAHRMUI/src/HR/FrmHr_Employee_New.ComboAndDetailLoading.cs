/*
 * Event handlers for the employee form that fill linked combos from tables in the employee
 * manager's shared DataSet. Three handlers filter a source table by the current combo selection
 * into a target table and bind a dependent combo to it. Three others first bind several combos and
 * then find a row by a lookup's value to set the combos' selections. LoadEmployeeDetails also
 * copies the found keys into Hr_Info when a configured row state matches. Each handler except
 * InitializeCombos shows a GARRERIAException's message, and other exceptions propagate.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Resources;
using System;
using System.Data;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New : FrmBase2
    {
        #region Event methods
        /// <summary>
        /// Builds the filter text as prefix, branch id and a closing string, lets
        /// CreateFilteredTable fill the target table from the source table, and then binds the
        /// department combo to that target table. It has no try/catch, so a GARRERIAException
        /// raised here reaches the caller.
        /// </summary>
        private void InitializeCombos(object sender, EventArgs e)
        {
            DataSet employeeDataSet = employeeManager.DataSet;
            string targetTable = StringTable.Get(915425);
            string sourceTable = StringTable.Get(136485);
            string filterPrefix = StringTable.Get(446095);
            // The selection is read once and turned into text only when it is non-null, so a
            // cleared branch combo does not throw on ToString.
            object branchValue = alternateBranchCombo.ComboBox.EditValue;
            string branchId;
            if (branchValue == null)
            {
                branchId = null;
            }
            else
            {
                branchId = branchValue.ToString();
            }
            // The text filter and the last argument both use the null-safe branch id.
            CreateFilteredTable(employeeDataSet, targetTable, sourceTable, StringConcatenator2.Concatenate(filterPrefix, branchId, StringTable.Get(6511)), branchId);
            // The table key here is the same one used for targetTable, so the department combo
            // lists only the rows that were just filtered. The trailing flag is true whenever its
            // constant is non-zero.
            alternateDepartmentCombo.Set(GARRERIAMain, StringTable.Get(915425), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(610592), IntConstants.Get(610596) != 0);
        }

        /// <summary>
        /// Maps the chosen department back to its branch and company by a primary-key lookup in the
        /// source table. DataRowCollection.Find needs a primary key on that table, or it throws
        /// MissingPrimaryKeyException, which the catch does not handle.
        /// </summary>
        private void ShowSelectedEmployee(object sender, EventArgs e)
        {
            try
            {
                // A null department selection is converted to an empty key, which finds no row.
                DataRow row = employeeManager.DataSet.Tables[StringTable.Get(136485)].Rows.Find(Convert.ToString(alternateDepartmentCombo.ComboBox.EditValue));
                if (row != null)
                {
                    // Both combos are set only when a row was found, so an unknown key leaves the
                    // current branch and company unchanged.
                    alternateBranchCombo.ComboBox.EditValue = row[StringTable.Get(189212)].ToString();
                    alternateCompanyCombo.ComboBox.EditValue = row[StringTable.Get(184837)].ToString();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Rebinds company, branch and department to their full tables before any value is
        /// assigned. It then reads all three keys from the row that matches the employee lookup, in
        /// the same table that ShowSelectedEmployee searches.
        /// </summary>
        private void LoadEmployeeDetails(object sender, EventArgs e)
        {
            try
            {
                alternateCompanyCombo.Set(GARRERIAMain, StringTable.Get(136460), employeeManager.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(610600), IntConstants.Get(610604) != 0);
                alternateBranchCombo.Set(GARRERIAMain, StringTable.Get(136572), employeeManager.DataSet, StringTable.Get(189212), StringTable.Get(915537), (ComboComType)IntConstants.Get(610608), IntConstants.Get(610612) != 0);
                alternateDepartmentCombo.Set(GARRERIAMain, StringTable.Get(136485), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(915574), (ComboComType)IntConstants.Get(610616), IntConstants.Get(610620) != 0);
                DataRow row = employeeManager.DataSet.Tables[StringTable.Get(136485)].Rows.Find(Convert.ToString(employeeLookup.EditValue));
                if (row != null)
                {
                    alternateBranchCombo.ComboBox.EditValue = row[StringTable.Get(189212)].ToString();
                    alternateCompanyCombo.ComboBox.EditValue = row[StringTable.Get(184837)].ToString();
                    alternateDepartmentCombo.ComboBox.EditValue = row[StringTable.Get(189320)].ToString();
                    // RowState is cast to int and compared with a configured constant. Only on a
                    // match are the three keys written into Hr_Info. Each write takes its row
                    // index from its own constant. An index past the table's rows throws
                    // IndexOutOfRangeException, which is not caught.
                    if ((int)employeeManager.Hr_Info.DataTable.Rows[IntConstants.Get(610624)].RowState == IntConstants.Get(610628))
                    {
                        employeeManager.Hr_Info.DataTable.Rows[IntConstants.Get(610632)][StringTable.Get(613030)] = row[StringTable.Get(189212)].ToString();
                        employeeManager.Hr_Info.DataTable.Rows[IntConstants.Get(610636)][StringTable.Get(613003)] = row[StringTable.Get(184837)].ToString();
                        employeeManager.Hr_Info.DataTable.Rows[IntConstants.Get(610640)][StringTable.Get(613057)] = row[StringTable.Get(189320)].ToString();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same pattern as InitializeCombos: it filters the source table by the grade
        /// selection into its own target table and binds gradeDetailCombo to the result.
        /// </summary>
        private void LoadGradeCombo(object sender, EventArgs e)
        {
            try
            {
                DataSet employeeDataSet = employeeManager.DataSet;
                string targetTable = StringTable.Get(915731);
                string sourceTable = StringTable.Get(136541);
                string filterPrefix = StringTable.Get(446064);
                object gradeValue = gradeCombo.ComboBox.EditValue;
                string gradeId;
                if (gradeValue == null)
                {
                    gradeId = null;
                }
                else
                {
                    gradeId = gradeValue.ToString();
                }
                // As with the branch filter, both the filter text and the last argument use the
                // null-safe grade id.
                CreateFilteredTable(employeeDataSet, targetTable, sourceTable, StringConcatenator2.Concatenate(filterPrefix, gradeId, StringTable.Get(6511)), gradeId);
                gradeDetailCombo.Set(GARRERIAMain, StringTable.Get(915731), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(610644), IntConstants.Get(610648) != 0);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Shares LoadGradeCombo's source table and filter prefix but filters by the cost-center
        /// selection into a separate target table. Because the target is separate, the two filters
        /// do not overwrite each other. The result is bound to evaluationResultCombo.
        /// </summary>
        private void LoadCostCenterCombo(object sender, EventArgs e)
        {
            try
            {
                DataSet employeeDataSet = employeeManager.DataSet;
                string targetTable = StringTable.Get(915803);
                string sourceTable = StringTable.Get(136541);
                string filterPrefix = StringTable.Get(446064);
                object costCenterValue = costCenterCombo.ComboBox.EditValue;
                string costCenterId;
                if (costCenterValue == null)
                {
                    costCenterId = null;
                }
                else
                {
                    costCenterId = costCenterValue.ToString();
                }
                // With a null cost center, both the filter text and the last argument receive
                // null.
                CreateFilteredTable(employeeDataSet, targetTable, sourceTable, StringConcatenator2.Concatenate(filterPrefix, costCenterId, StringTable.Get(6511)), costCenterId);
                evaluationResultCombo.Set(GARRERIAMain, StringTable.Get(915803), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(610652), IntConstants.Get(610656) != 0);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Binds costCenterCombo and evaluationResultCombo to their full tables, then selects the
        /// values taken from the row keyed by the department lookup.
        /// </summary>
        private void LoadDepartmentDetails(object sender, EventArgs e)
        {
            try
            {
                costCenterCombo.Set(GARRERIAMain, StringTable.Get(136508), employeeManager.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(610660), IntConstants.Get(610664) != 0);
                evaluationResultCombo.Set(GARRERIAMain, StringTable.Get(136541), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(610668), IntConstants.Get(610672) != 0);
                // This calls EditValue.ToString() directly instead of Convert.ToString. A null
                // lookup value therefore raises NullReferenceException, which falls outside the
                // GARRERIAException catch.
                DataRow row = employeeManager.DataSet.Tables[StringTable.Get(136541)].Rows.Find(departmentLookup.EditValue.ToString());
                if (row != null)
                {
                    costCenterCombo.ComboBox.EditValue = row[StringTable.Get(184837)].ToString();
                    evaluationResultCombo.ComboBox.EditValue = row[StringTable.Get(189320)].ToString();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same steps as LoadDepartmentDetails against the same two tables, but for
        /// gradeCombo and gradeDetailCombo, keyed by the job lookup.
        /// </summary>
        private void LoadJobDetails(object sender, EventArgs e)
        {
            try
            {
                gradeCombo.Set(GARRERIAMain, StringTable.Get(136508), employeeManager.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(610676), IntConstants.Get(610680) != 0);
                gradeDetailCombo.Set(GARRERIAMain, StringTable.Get(136541), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(610684), IntConstants.Get(610688) != 0);
                // As in LoadDepartmentDetails, a null job lookup value throws here before any row
                // is searched.
                DataRow row = employeeManager.DataSet.Tables[StringTable.Get(136541)].Rows.Find(jobLookup.EditValue.ToString());
                if (row != null)
                {
                    gradeCombo.ComboBox.EditValue = row[StringTable.Get(184837)].ToString();
                    gradeDetailCombo.ComboBox.EditValue = row[StringTable.Get(189320)].ToString();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container only on an explicit dispose, that is when disposing is
        /// true. The base class is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

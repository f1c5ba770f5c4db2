/*
 * Builds, from a KPI source table, the set of employee rows the signed-in user may see, and
 * provides row tests that compare KPI rows against that user's employee id. AppendGroupRows takes
 * the rows of one group and, row by row, imports matching source rows into a result table. It
 * chooses among three ways of matching: the row's semicolon-separated evaluation list, a filter on
 * group and code name restricted to the user as evaluator, or the same filter without that
 * restriction. The result table is shared across calls, and its primary-key lookup keeps each
 * employee from being imported twice. The remaining predicates compare a single row with the
 * user's id and with a reference KPI row's period, status and flags.
 */
using System;
using System.Data;
using System.Linq;

using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    /// <summary>
    /// Hr_Emp_Kpi_New : Business Object
    /// </summary>
    public partial class Hr_Emp_Kpi_New : GARRERIA.Base.Classes.ObjectBase
    {


        #region Utility Methods
        /// <summary>
        /// Reads dtSource but never changes it, and only adds rows to dtResult. dtResult must have
        /// a primary key, because Rows.Find throws without one; each Find call below checks
        /// EMPLOYEE_ID against that key.
        /// </summary>
        private void AppendGroupRows(IGrouping<Guid, DataRow> group, DataTable dtSource, DataTable dtResult)
        {
            // CopyToDataTable throws on an empty sequence, so empty groups are skipped before any
            // copy is made.
            if (group.Count() > 0)
            {
                DataTable filteredTable = group.CopyToDataTable();
                if (filteredTable != null)
                {
                    foreach (DataRow dr in filteredTable.Rows)
                    {
                        DataRow drNew = dr;
                        // A null or false KPI_GET_OPTION falls through to the evaluator check
                        // further down; only an explicit true takes this branch.
                        if (drNew["KPI_GET_OPTION"] != DBNull.Value && Convert.ToBoolean(drNew["KPI_GET_OPTION"]))
                        {
                            if (drNew[Hr_Emp_Kpi_New.UDF.ALL_EVALUATION_ID].ToString() != string.Empty)
                            {
                                // The query is lazy and captures drNew, so both Count() and
                                // CopyToDataTable run it again, splitting the list for each source
                                // row. Here a source row must also name the signed-in user in
                                // KPI_EVALUATION_ID.
                                EnumerableRowCollection<DataRow> evaluatedRows = dtSource.AsEnumerable().Where(x =>
                                    x[Hr_Emp_Kpi_New.UDF.KPI_EVALUATION_ID].ToString() == this.GARRERIAMain.UserInfo.EmployeeId.ToString()
                                    && drNew[Hr_Emp_Kpi_New.UDF.ALL_EVALUATION_ID].ToString().Split(';').ToList().IndexOf(x.Field<string>(Hr_Emp_Kpi_New.UDF.EMPLOYEE_ID)) > 0);
                                if (evaluatedRows.Count() > 0)
                                {
                                    foreach (DataRow row in evaluatedRows.CopyToDataTable().Rows)
                                    {
                                        // If a key is already in dtResult, the row is not imported
                                        // again, so the first match for an employee is kept and
                                        // later ones are dropped.
                                        if (dtResult.Rows.Find(row[Hr_Emp_Kpi_New.UDF.EMPLOYEE_ID]) == null)
                                            dtResult.ImportRow(row);
                                    }
                                }
                                // Once the evaluation list has been used, the group/code filter
                                // below is not applied to this row.
                                continue;
                            }
                            // Builds a DataTable.Select expression from whichever of group name
                            // and code name are filled in. A row with both empty is filtered only
                            // on the evaluator id.
                            string strCode = string.Empty;
                            if (drNew[Hr_Emp_Kpi_New.UDF.KPI_GROUP_NAME].ToString() != string.Empty)
                                strCode = string.Format(Hr_Emp_Kpi_New.UDF.KPI_GROUP_NAME + "='{0}'", drNew[Hr_Emp_Kpi_New.UDF.KPI_GROUP_NAME]);
                            if (drNew[Hr_Emp_Kpi_New.UDF.KPI_CODE_NAME].ToString() != string.Empty)
                                strCode = Utility.AppendFilterConditon(strCode, string.Format(Hr_Emp_Kpi_New.UDF.KPI_CODE_NAME + "='{0}'", drNew[Hr_Emp_Kpi_New.UDF.KPI_CODE_NAME]));
                            strCode = Utility.AppendFilterConditon(strCode, Hr_Emp_Kpi_New.UDF.KPI_EVALUATION_ID + "=" + this.GARRERIAMain.UserInfo.EmployeeId);
                            // Select returns rows in the source table's own order; ImportRow adds
                            // copies to dtResult, so dtSource keeps its rows.
                            DataRow[] drChilds = dtSource.Select(strCode);
                            for (int j = 0; j < drChilds.Length; j++)
                            {
                                DataRow drChild = drChilds[j];
                                if (dtResult.Rows.Find(drChild[Hr_Emp_Kpi_New.UDF.EMPLOYEE_ID]) == null)
                                    dtResult.ImportRow(drChild);
                            }
                            continue;
                        }
                        // Runs when KPI_GET_OPTION is not true, and only if the copied group has
                        // at least one row that IsEvaluatorRow accepts. The test looks at the
                        // whole group, not at the current row.
                        if (filteredTable.AsEnumerable().Where(this.IsEvaluatorRow).Count() > 0)
                        {
                            if (drNew[Hr_Emp_Kpi_New.UDF.ALL_EVALUATION_ID].ToString() != string.Empty)
                            {
                                // Same list test as the option branch but without the
                                // KPI_EVALUATION_ID condition, so source rows are taken whoever
                                // their evaluator is.
                                EnumerableRowCollection<DataRow> listedRows = dtSource.AsEnumerable().Where(x =>
                                    drNew[Hr_Emp_Kpi_New.UDF.ALL_EVALUATION_ID].ToString().Split(';').ToList().IndexOf(x.Field<string>(Hr_Emp_Kpi_New.UDF.EMPLOYEE_ID)) > 0);
                                if (listedRows.Count() > 0)
                                {
                                    foreach (DataRow row in listedRows.CopyToDataTable().Rows)
                                    {
                                        if (dtResult.Rows.Find(row[Hr_Emp_Kpi_New.UDF.EMPLOYEE_ID]) == null)
                                            dtResult.ImportRow(row);
                                    }
                                }
                            }
                            else
                            {
                                // With no evaluator restriction, a row whose group and code names
                                // are both empty leaves strGroup empty. DataTable.Select with an
                                // empty filter returns every row, so the whole source is imported.
                                string strGroup = string.Empty;
                                if (drNew[Hr_Emp_Kpi_New.UDF.KPI_GROUP_NAME].ToString() != string.Empty)
                                    strGroup = string.Format(Hr_Emp_Kpi_New.UDF.KPI_GROUP_NAME + "='{0}'", drNew[Hr_Emp_Kpi_New.UDF.KPI_GROUP_NAME]);
                                if (drNew[Hr_Emp_Kpi_New.UDF.KPI_CODE_NAME].ToString() != string.Empty)
                                    strGroup = Utility.AppendFilterConditon(strGroup, string.Format(Hr_Emp_Kpi_New.UDF.KPI_CODE_NAME + "='{0}'", drNew[Hr_Emp_Kpi_New.UDF.KPI_CODE_NAME]));
                                DataRow[] drChilds = dtSource.Select(strGroup);
                                for (int j = 0; j < drChilds.Length; j++)
                                {
                                    DataRow drChild = drChilds[j];
                                    if (dtResult.Rows.Find(drChild[Hr_Emp_Kpi_New.UDF.EMPLOYEE_ID]) == null)
                                        dtResult.ImportRow(drChild);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the user's employee id equals any one entry of the semicolon-separated
        /// ALL_EVALUATION_ID, at any position.
        /// </summary>
        private bool IsInEvaluationList(DataRow row)
        {
            string allEvaluation = row[Hr_Emp_Kpi_New.UDF.ALL_EVALUATION_ID].ToString();
            // Example: "E1;E2;E3" with user E2 gives index 1, so the result is true. Comparison is
            // exact and case-sensitive, and no entries are trimmed.
            return Array.IndexOf(allEvaluation.Split(';'), this.GARRERIAMain.UserInfo.EmployeeId) >= 0;
        }

        /// <summary>
        /// True when the row belongs to the signed-in user and its group and code names equal the
        /// given ones exactly.
        /// </summary>
        private bool IsOwnKpi(DataRow row, string groupName, string codeName)
        {
            return row[Hr_Emp_Kpi_New.UDF.EMPLOYEE_ID].ToString() == this.GARRERIAMain.UserInfo.EmployeeId
                && row[Hr_Emp_Kpi_New.UDF.KPI_CODE_NAME].ToString() == codeName
                && row[Hr_Emp_Kpi_New.UDF.KPI_GROUP_NAME].ToString() == groupName;
        }

        /// <summary>
        /// drKpi is the reference KPI; row must belong to the user, have the same period and
        /// KPI_ID, and have status CHECKED. drKpi stores IS_EVALUATION and KPI_IS_GROUP as numbers,
        /// where anything above 0 counts as true, and row stores them as booleans. A DBNull period
        /// or flag makes Convert throw rather than return false.
        /// </summary>
        private bool IsCheckedKpi(DataRow row, DataRow drKpi, string groupName, string codeName)
        {
            return row[Hr_Emp_Kpi_New.UDF.EMPLOYEE_ID].ToString() == this.GARRERIAMain.UserInfo.EmployeeId
                && Convert.ToInt32(row[Hr_Emp_Kpi_New.UDF.PERIOD_ID]) == Convert.ToInt32(drKpi[Hr_Emp_Kpi_New.UDF.PERIOD_ID])
                && row[Hr_Emp_Kpi_New.UDF.TRAN_STATUS].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED
                && drKpi[Hr_Emp_Kpi_New.UDF.KPI_ID].ToString() == row[Hr_Emp_Kpi_New.UDF.KPI_ID].ToString()
                && row[Hr_Emp_Kpi_New.UDF.KPI_GROUP_NAME].ToString() == groupName
                && row[Hr_Emp_Kpi_New.UDF.KPI_CODE_NAME].ToString() == codeName
                && (Convert.ToInt32(drKpi[Hr_Emp_Kpi_New.UDF.IS_EVALUATION]) > 0) == Convert.ToBoolean(row[Hr_Emp_Kpi_New.UDF.IS_EVALUATION])
                && (Convert.ToInt32(drKpi[Hr_Emp_Kpi_New.UDF.KPI_IS_GROUP]) > 0) == Convert.ToBoolean(row[Hr_Emp_Kpi_New.UDF.KPI_IS_GROUP]);
        }

        /// <summary>
        /// Applies the same checks as IsCheckedKpi, except that the row's status must be APPROVED
        /// instead of CHECKED.
        /// </summary>
        private bool IsApprovedKpi(DataRow row, DataRow drKpi, string groupName, string codeName)
        {
            return row[Hr_Emp_Kpi_New.UDF.EMPLOYEE_ID].ToString() == this.GARRERIAMain.UserInfo.EmployeeId
                && Convert.ToInt32(row[Hr_Emp_Kpi_New.UDF.PERIOD_ID]) == Convert.ToInt32(drKpi[Hr_Emp_Kpi_New.UDF.PERIOD_ID])
                && row[Hr_Emp_Kpi_New.UDF.TRAN_STATUS].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED
                && drKpi[Hr_Emp_Kpi_New.UDF.KPI_ID].ToString() == row[Hr_Emp_Kpi_New.UDF.KPI_ID].ToString()
                && row[Hr_Emp_Kpi_New.UDF.KPI_GROUP_NAME].ToString() == groupName
                && row[Hr_Emp_Kpi_New.UDF.KPI_CODE_NAME].ToString() == codeName
                && (Convert.ToInt32(drKpi[Hr_Emp_Kpi_New.UDF.IS_EVALUATION]) > 0) == Convert.ToBoolean(row[Hr_Emp_Kpi_New.UDF.IS_EVALUATION])
                && (Convert.ToInt32(drKpi[Hr_Emp_Kpi_New.UDF.KPI_IS_GROUP]) > 0) == Convert.ToBoolean(row[Hr_Emp_Kpi_New.UDF.KPI_IS_GROUP]);
        }

        #endregion

    }
}

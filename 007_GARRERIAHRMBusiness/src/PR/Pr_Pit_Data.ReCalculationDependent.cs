/*
 * Recomputes per-employee income tax deduction amounts on the class's DataTable for a year that
 * starts at daystart. First it reloads a configuration table, then runs twelve month-by-month
 * queries into a dependent table. It hands the dependent table to Functions.GroupTable, keyed by
 * employee code and writing into the configuration table. It then copies the deduction columns
 * from there into each matching row of DataTable. The is_final flag picks the SQL templates and
 * how many deduction columns are carried across: twelve when true, three when false. SetExpression
 * separately sets or clears the formula on a custom-suffixed computed column unless the object is
 * locked.
 */
using System;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Pit_Data : ObjectBase
    {

        /// <summary>
        /// Rows of DataTable whose employee code has no match in the configuration table keep
        /// whatever deduction values they already held.
        /// </summary>
        public void ReCalculationDependent(DateTime daystart, DateTime dayend, Boolean is_final)
        {
            String sql = "";
            System.Data.Common.DbCommand cmd = null;
            DataRow dr = null;
            if (is_final)
            {
                // The configuration table is cleared before it is filled, so rows from an earlier
                // call are not mixed with this call's rows.
                sql = SQLPR.Select(Config.TABLENAME_PR_PIT_DEPENDENT_ANUAL);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                if (DataSet.Tables[Config.TABLENAME_DATACONFIG_PIT] != null)
                    DataSet.Tables[Config.TABLENAME_DATACONFIG_PIT].Clear();

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Config.TABLENAME_DATACONFIG_PIT);

                // d2 is only a starting value and is replaced at the top of every pass.
                DateTime d1 = daystart;
                DateTime d2 = daystart;

                // The dependent table is cleared once, before the loop, so that the twelve monthly
                // loads below collect only this call's months.
                if (DataSet.Tables[Config.TABLENAME_PR_PIT_DEPENDENT] != null)
                    DataSet.Tables[Config.TABLENAME_PR_PIT_DEPENDENT].Clear();

                // The final pass runs twelve queries, one per month, with i = 1 to 12 passed into
                // the SQL template, and d1 moves forward one month each time. For daystart of
                // 1 January, the passes start in each month from January to December. On each
                // pass, d2 is the last day of d1's month.
                for (int i = 1; i <= 12; i += 1)
                {
                    // DayEndOfMonth gets d1's month and year, so the range for each query stays
                    // inside a single month.
                    d2 = Functions.DayEndOfMonth(d1.Month, d1.Year);

                    // The template is chosen by the database type, and i fills positional
                    // placeholder {2}. Parameter names go through BuildParameterName, so they
                    // carry the provider's prefix and line up with the two parameters added next
                    // under the same column names.
                    sql = String.Format(Xml_Settings.TABLENAME_PR_PIT_DEPENDENT_ANUAL[GARRERIAMain.DbMain.DatabaseType], Config.TABLENAME_PR_PIT_DEPENDENT, Config.VIEW_EMPLOYEENAME, i, Config.VIEW_ORGANIZATIONSTRUCTURE_EMPLOYEE_CODE, Config.VIEW_ORGANIZATIONSTRUCTURE, GARRERIAMain.DbMain.BuildParameterName(Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYSTART), Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYEND, GARRERIAMain.DbMain.BuildParameterName(Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYEND), Config.VIEW_ORGANIZATIONSTRUCTURE_EMPLOYEE_CODE, GARRERIAMain.DbMain.BuildParameterName(Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYEND), Config.VIEW_EMPLOYEENAME_EMPLOYEE_CODE, GARRERIAMain.DbMain.BuildParameterName(Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYSTART));

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYSTART, DbType.Date, d1);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYEND, DbType.Date, d2);
                    // Each pass adds its month's rows to the same dependent table rather than
                    // replacing them.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Config.TABLENAME_PR_PIT_DEPENDENT);

                    // AddMonths keeps the day of the month but clamps it to the month's length.
                    // For example, a daystart of 31 January 2024 gives 29 February, then 29 March,
                    // and so on. Only the month and year feed the end date, though.
                    d1 = d1.AddMonths(1);
                }

                // Twelve deduction columns are named here, and all of them are copied back below.
                Functions.GroupTable(DataSet, Config.TABLENAME_PR_PIT_DEPENDENT, Config.TABLENAME_DATACONFIG_PIT, Config.COLUMN_EMPLOYEE_CODE, String.Join(",", new String[] { Config.COLUMN_DEDUCTION_SELF, Config.COLUMN_DEDUCTION_THEOLD, Config.COLUMN_DEDUCTION_CHILDREN, Config.COLUMN_DEDUCTION_DB, Config.COLUMN_DEDUCTION_INSURANCE, Config.COLUMN_DEDUCTION_CHARITABLE, Config.COLUMN_DEDUCTION_COMPANY_WELFARE, Config.COLUMN_DEDUCTION_DEVELOPMENT_FUND, Config.COLUMN_DEDUCTION_VOLUNTARY_PENSION, Config.COLUMN_DEDUCTION_VOLUNTARY, Config.COLUMN_DEDUCTION_CHARITY, Config.COLUMN_DEDUCTION_THREE_PURPOSES }));

                DataTable dt = DataSet.Tables[Config.TABLENAME_DATACONFIG_PIT];
                // A primary key on employee code is what lets Rows.Find below work. Setting it
                // fails if the table holds the same employee code twice.
                dt.PrimaryKey = new DataColumn[] { DataSet.Tables[Config.TABLENAME_DATACONFIG_PIT].Columns[Config.COLUMN_EMPLOYEE_CODE] };

                // The loop walks the class's own DataTable, not the tables in DataSet. Deleted
                // rows are skipped because reading fields of a deleted row throws.
                foreach (DataRow drG in DataTable.Rows)
                {
                    dr = drG;
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        DataRow row = DataSet.Tables[Config.TABLENAME_DATACONFIG_PIT].Rows.Find(dr[Config.COLUMN_EMPLOYEE_CODE]);
                        if (row != null)
                        {
                            // Convert.ToDecimal throws on a DBNull value, so every listed column
                            // in the matched row must hold a value. The THEOLD column feeds the
                            // depending-deduction column.
                            dr[Config.COLUMN_PR_PIT_DEDUCTION_SELF] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_SELF]);
                            dr[Config.COLUMN_PR_PIT_DEPENDING_DEDUCTION] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_THEOLD]);
                            dr[Config.COLUMN_PR_PIT_CHILDREN_DEDUCTION] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_CHILDREN]);
                            dr[Config.COLUMN_PR_PIT_DEDUCTION_DB] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_DB]);
                            dr[Config.COLUMN_PR_PIT_DEDUCTION_INSURANCE] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_INSURANCE]);
                            dr[Config.COLUMN_PR_PIT_DEDUCTION_CHARITABLE] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_CHARITABLE]);
                            dr[Config.COLUMN_PR_PIT_DEDUCTION_COMPANY_WELFARE] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_COMPANY_WELFARE]);
                            dr[Config.COLUMN_PR_PIT_DEDUCTION_DEVELOPMENT_FUND] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_DEVELOPMENT_FUND]);
                            dr[Config.COLUMN_PR_PIT_DEDUCTION_VOLUNTARY_PENSION] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_VOLUNTARY_PENSION]);
                            dr[Config.COLUMN_PR_PIT_DEDUCTION_VOLUNTARY] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_VOLUNTARY]);
                            dr[Config.COLUMN_PR_PIT_DEDUCTION_CHARITY] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_CHARITY]);
                            dr[Config.COLUMN_PR_PIT_DEDUCTION_THREE_PURPOSES] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_THREE_PURPOSES]);
                        }
                    }
                }
            }
            else
            {
                // The non-final path has the same structure but uses the import templates for both
                // the configuration query and the monthly query.
                sql = SQLPR.Select(Config.TABLENAME_PR_PIT_DEPENDENT_ANUAL_IMPORT);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (DataSet.Tables[Config.TABLENAME_DATACONFIG_PIT] != null)
                    DataSet.Tables[Config.TABLENAME_DATACONFIG_PIT].Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Config.TABLENAME_DATACONFIG_PIT);

                DateTime d1 = daystart;
                DateTime d2 = daystart;

                if (DataSet.Tables[Config.TABLENAME_PR_PIT_DEPENDENT] != null)
                    DataSet.Tables[Config.TABLENAME_PR_PIT_DEPENDENT].Clear();

                for (int i = 1; i <= 12; i += 1)
                {
                    d2 = Functions.DayEndOfMonth(d1.Month, d1.Year);
                    sql = String.Format(Xml_Settings.TABLENAME_PR_PIT_DEPENDENT_ANUAL_IMPORT[GARRERIAMain.DbMain.DatabaseType], Config.TABLENAME_PR_PIT_DEPENDENT, Config.VIEW_EMPLOYEENAME, i, Config.VIEW_ORGANIZATIONSTRUCTURE_EMPLOYEE_CODE, Config.VIEW_ORGANIZATIONSTRUCTURE, GARRERIAMain.DbMain.BuildParameterName(Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYSTART), Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYEND, GARRERIAMain.DbMain.BuildParameterName(Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYEND), Config.VIEW_ORGANIZATIONSTRUCTURE_EMPLOYEE_CODE, GARRERIAMain.DbMain.BuildParameterName(Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYSTART));

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYSTART, DbType.Date, d1);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Config.VIEW_ORGANIZATIONSTRUCTURE_COLUMN_DAYEND, DbType.Date, d2);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Config.TABLENAME_PR_PIT_DEPENDENT);
                    d1 = d1.AddMonths(1);
                }

                // Only three columns are named for grouping here. The primary key is then set on
                // the configuration table for the lookup, as in the final path.
                Functions.GroupTable(DataSet, Config.TABLENAME_PR_PIT_DEPENDENT, Config.TABLENAME_DATACONFIG_PIT, Config.COLUMN_EMPLOYEE_CODE, String.Join(",", new String[] { Config.COLUMN_DEDUCTION_THEOLD, Config.COLUMN_DEDUCTION_SELF, Config.COLUMN_DEDUCTION_CHILDREN })); DataTable dt = DataSet.Tables[Config.TABLENAME_DATACONFIG_PIT];
                dt.PrimaryKey = new DataColumn[] { DataSet.Tables[Config.TABLENAME_DATACONFIG_PIT].Columns[Config.COLUMN_EMPLOYEE_CODE] };

                // Only the self, depending and children deductions are written in this path, so
                // the other deduction columns of DataTable keep their earlier values.
                foreach (DataRow drG in DataTable.Rows)
                {
                    dr = drG;
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        DataRow row = DataSet.Tables[Config.TABLENAME_DATACONFIG_PIT].Rows.Find(dr[Config.COLUMN_EMPLOYEE_CODE]);
                        if (row != null)
                        {
                            dr[Config.COLUMN_PR_PIT_DEDUCTION_SELF] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_SELF]);
                            dr[Config.COLUMN_PR_PIT_DEPENDING_DEDUCTION] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_THEOLD]);
                            dr[Config.COLUMN_PR_PIT_CHILDREN_DEDUCTION] = Convert.ToDecimal(row[Config.COLUMN_DEDUCTION_CHILDREN]);
                        }
                    }
                }
            }
        }

        public void LoadDataEmployeeContract(DateTime daystart, DateTime dayend)
        {
        }

        /// <summary>
        /// The target column is column_name with the custom alias suffix appended. A name with no
        /// such column returns null from Columns and fails when Expression is set. An invalid
        /// expression is rejected by DataColumn when it is assigned.
        /// </summary>
        public void SetExpression(string expression, string column_name)
        {
            try
            {
                // When Is_lock is true, the column's current formula is left exactly as it is.
                if (Is_lock)
                    return;
                // A null or empty expression resets the formula to an empty string, so the column
                // stops being computed.
                if (string.IsNullOrEmpty(expression))
                {
                    DataTable.Columns[column_name + Config.VIEW_COLUMNALLOWANCEFORMULA_ALIAS_CUSTOM]
                        .Expression = "";
                    return;
                }

                DataTable.Columns[column_name + Config.VIEW_COLUMNALLOWANCEFORMULA_ALIAS_CUSTOM]
                    .Expression = expression;
            }
            catch (Exception ex)
            {
                // Any failure from the column lookup or the expression assignment reaches the
                // caller.
                throw ex;
            }
        }
    }
}

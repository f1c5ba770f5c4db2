/*
 * Reads an employee's salary figures from Pr_Pit and counts the dependents used for tax reduction.
 * GetPr_Salary_Level_ByEmployee loads the Pr_Pit rows of one salary type that take effect on or
 * before a date into the object's shared DataSet table "Pr_Pit". It returns either the
 * basic_salary or the poa_vas value from those rows. GetNumberPerson_Reduction either reuses that
 * method, reading the dependent count as the value stored under Salary_Type_For_Dependents, or
 * counts qualifying dependent declarations directly. Each call to the first method replaces
 * whatever the "Pr_Pit" table held before.
 */
using System;
using GARRERIA.Base.Systems;
using System.Data;
using System.Windows;
using DevExpress.XtraReports;
using System.Data.Common;
using DevExpress.Xpo;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;


namespace GARRERIA.HRMBusiness.PIT
{
    public partial class Pr_Pit_Detail : ObjectBase
    {

        /// <summary>
        /// Lấy giá trị lương cơ bản, thỏa thuận hoặc chú ý..
        /// </summary>
        /// <param name="employee_id"></param>
        /// <param name="effective_date"></param>
        /// <param name="salary_type_id"></param>
        /// <param name="poa"></param>
        /// <param name="checkDate_Sa_Change">Danh kiểm tra ngày thay đổi lương</param>
        /// <returns></returns>
        public object GetPr_Salary_Level_ByEmployee(string employee_id, DateTime effective_date, string salary_type_id, bool poa, bool checkDate_Sa_Change)
        {
            // Stays null when no row is chosen below, and the caller receives null.
            object salaryValue = default(object);
            string str_sql = string.Empty;
            // poa picks which value column is selected and read later. Both queries sort newest
            // first, so the first row is the latest record not after effective_date.
            if (poa)
            {
                str_sql = string.Concat("select poa_vas, effective_date from Pr_Pit where employee_id = ",
                                        GARRERIAMain.BuildParameterName("employee_id"),
                                        " and salary_type_id = ",
                                        GARRERIAMain.BuildParameterName("salary_type_id"),
                                        " and effective_date <= ",
                                        GARRERIAMain.BuildParameterName("effective_date"),
                                        " order by effective_date desc");
            }
            else
            {
                str_sql = string.Concat("select basic_salary, effective_date from Pr_Pit where employee_id = ",
                                        GARRERIAMain.BuildParameterName("employee_id"),
                                        " and salary_type_id = ",
                                        GARRERIAMain.BuildParameterName("salary_type_id"),
                                        " and effective_date <= ",
                                        GARRERIAMain.BuildParameterName("effective_date"),
                                        " order by effective_date desc");
            }
            // Parameters are bound by the same names that BuildParameterName placed in the SQL
            // text. The date is bound as a date-only type.
            DbCommand dbCommmand = GARRERIAMain.DbMain.GetSqlStringCommand(str_sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommmand, "employee_id", System.Data.DbType.StringFixedLength, employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommmand, "salary_type_id", System.Data.DbType.StringFixedLength, salary_type_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommmand, "effective_date", System.Data.DbType.Date, effective_date);
            // The table is cleared so that rows from an earlier call do not stay alongside the new
            // ones and upset the row count and order checked below.
            if (DataSet.Tables["Pr_Pit"] != null)
            {
                DataSet.Tables["Pr_Pit"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommmand, DataSet, "Pr_Pit");
            if (DataSet.Tables["Pr_Pit"] != null)
            {
                // A single row is taken as it is, without the date check, even when
                // checkDate_Sa_Change is true.
                if (DataSet.Tables["Pr_Pit"].Rows.Count == 1)
                {
                    if (poa)
                    {
                        salaryValue = DataSet.Tables["Pr_Pit"].Rows[0]["poa_vas"];
                    }
                    else
                    {
                        salaryValue = DataSet.Tables["Pr_Pit"].Rows[0]["basic_salary"];
                    }
                }
                else
                {
                    // With zero rows this loop does not run, so the method returns null.
                    foreach (DataRow dr in DataSet.Tables["Pr_Pit"].Rows)
                    {
                        // With the check on, only a row whose effective_date equals
                        // mDateCheckSalaryChange is used. For example, with three rows and none
                        // equal, salaryValue stays null.
                        if (checkDate_Sa_Change)
                        {
                            if (Convert.ToDateTime(dr["effective_date"]) == mDateCheckSalaryChange)
                            {
                                if (poa)
                                {
                                    salaryValue = dr["poa_vas"];
                                }
                                else
                                {
                                    salaryValue = dr["basic_salary"];
                                }
                                break;
                            }
                        }
                        else
                        {
                            // Without the check, the first row, which is the newest by the sort
                            // order, is taken and the loop stops.
                            if (poa)
                            {
                                salaryValue = dr["poa_vas"];
                            }
                            else
                            {
                                salaryValue = dr["basic_salary"];
                            }
                            break;
                        }
                    }
                }
            }
            return salaryValue;
        }
        /// <summary>
        /// Lấy số người giảm trừ
        /// </summary>
        /// <param name="employee_id"></param>
        /// <param name="day_start"></param>
        /// <param name="day_end"></param>
        /// <returns></returns>
        public int GetNumberPerson_Reduction(string employee_id, DateTime day_start, DateTime day_end)
        {
            // Stays 0 when the declaration query returns no table.
            int ret = 0;
            // kiểm tra xem sổ lương có tính giảm trừ cho con,thì lấy tổng số con hiện tại
            //là bao nhiêu,rồi tính luôn
            if (Salary_Type_For_Dependents.Length > 0)
            {
                // The dependent count is stored as a salary value under this type and read as of
                // day_end with the date check on. Convert.ToInt16 turns a null result, meaning no
                // matching row, into 0.
                ret = Convert.ToInt16(GetPr_Salary_Level_ByEmployee(employee_id, day_end, Salary_Type_For_Dependents, false, true));
            }
            else
            {
                // DISTINCT on the relation id makes a dependent with several declarations in the
                // range count once. The date range includes both day_start and day_end, and only
                // declarations that are neither amended nor disabled count.
                string str_sql = string.Concat("select Distinct ",
                                                    "Hr_Employee_Relation.EMPLOYEE_RELATION_ID ",
                                                 "from   Hr_Employee_Relation ",
                                                         "inner join Hr_Taxdeclaration ",
                                                        "on  Hr_Employee_Relation.employee_relation_id   = Hr_Taxdeclaration.employee_relation_id  ",
                                                 "where  Hr_Employee_Relation.dependent = 1 ",
                                                        "and  Hr_Taxdeclaration.date_declare  <= @day_end ",
                                                          "and  Hr_Taxdeclaration.date_declare >= @day_start ",
                                                          "and  Hr_Employee_Relation.employee_id = @employee_id ",
                                                          "and  Hr_Taxdeclaration.amended = 0 ",
                                                          "and  Hr_Taxdeclaration.disable = 0");

                // The parameter names here are written straight into the SQL with an @ prefix,
                // unlike the query above, and they are bound by those names.
                DbCommand dbCommmand = GARRERIAMain.DbMain.GetSqlStringCommand(str_sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommmand, "day_end", System.Data.DbType.Date, day_end);
                GARRERIAMain.DbMain.AddInParameter(dbCommmand, "day_start", System.Data.DbType.Date, day_start);
                GARRERIAMain.DbMain.AddInParameter(dbCommmand, "employee_id", System.Data.DbType.StringFixedLength, employee_id);
                DataTable declarationTable = GARRERIAMain.DbMain.LoadDataTable(dbCommmand, "LoadDataTable");
                if (declarationTable != null)
                {
                    // Each returned row is one distinct dependent, so the row count is the number
                    // of people for the reduction.
                    ret = declarationTable.Rows.Count;
                }
            }
            return ret;
        }
    }
}

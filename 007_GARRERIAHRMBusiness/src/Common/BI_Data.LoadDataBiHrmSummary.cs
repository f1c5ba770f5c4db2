/*
 * Builds an HR summary for a date range into named tables of the shared DataSet. It loads active
 * employees from one query and a second list joined with work locations, then counts them by sex,
 * organization, education level, level category, employee category and seniority band. Each result
 * table is first created empty by a "WHERE 1=0" select, which fixes its columns, and is then
 * filled with rows computed in memory from the loaded employee table. The grouping loops read
 * lookup tables "OGD_Org", "EduLevel", "emplevel", "empcat" and "empcontract", which must already
 * be in DataSet before the call.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : Base.Classes.ObjectBase
    {

        /// <summary>
        /// Load du lieu hrm
        /// </summary>
        public void LoadDataBiHrmSummary(DateTime day_start, DateTime day_end, string level_id, string org, string Condition)
        {

            string workgroup_id = string.Empty;
            string emp_id = string.Empty;
            if (workgroup_id.Length == 0)
            {
                // The workgroup id and user id both fall back to an empty string when the session
                // lookup throws, for example on a missing key or a null value. An empty id adds no
                // filter later on.
                try
                {
                    workgroup_id = GARRERIAMain.SystemVars[Global.GARRERIASession.WorkGroupId].ToString();
                }
                catch
                {
                    workgroup_id = "";
                }
            }
            try
            {
                // When the user id is set, it limits the first query (if no Condition is given)
                // and always limits the second query to that one employee.
                emp_id = GARRERIAMain.SystemVars[Global.GARRERIASession.UserId].ToString();
            }
            catch
            {
                emp_id = "";
            }
            // The SQL is kept in pieces so the placeholders from BuildParameterName sit between
            // literal fragments. All three workday placeholders use one parameter name, which is
            // bound to day_end. An employee therefore qualifies if they started on or before
            // day_end and have no off day or an off day on or after day_end. The constant "1 AS
            // Result_Number" gives every row a count of one, so summing that column counts rows.
            string[] sqlString = new string[]{
                                "SELECT " + Hr_Employee_.c_org_id + "," + Hr_Employee_.c_emp_id + "," + Hr_Employee_.c_fullname + "," + Hr_Employee_.c_sex + "," + Hr_Employee_.c_employee_status + ", 1 AS " + Employee.Result_Number +
                                    " FROM " + Hr_Employee_.__TableName + " WHERE " + Hr_Employee_.c_workday + "<=",
                                GARRERIAMain.BuildParameterName(Hr_Employee_.c_workday),
                                " AND (" + Hr_Employee_.c_work_off_day + " IS NULL OR " + Hr_Employee_.c_work_off_day + ">=",
                                GARRERIAMain.BuildParameterName(Hr_Employee_.c_workday),
                                ") AND " + Hr_Employee_.c_workday + " IS NOT NULL AND " + Hr_Employee_.c_workday + "<=",
                                GARRERIAMain.BuildParameterName(Hr_Employee_.c_workday),
                                " AND " + Hr_Employee_.c_employee_status + "=",
                                GARRERIAMain.BuildParameterName(Hr_Employee_.c_employee_status)
            };

            string sql = string.Concat(sqlString);
            // Rows without an employee id are left out, so every row counted later has one.
            sql = string.Concat(sql, " AND " + Hr_Employee_.c_emp_id + " IS NOT NULL");

            // A non-empty Condition is appended as given and takes the place of all four filters
            // in the else branch. With it, the user, workgroup, level and organization filters are
            // not applied to this query.
            if (!string.IsNullOrEmpty(Condition))
            {
                sql = string.Format("{0} AND {1}", sql, Condition);
            }
            else
            {
                if (!string.IsNullOrEmpty(emp_id))
                {
                    // Each filter value is passed through PopulateString and wrapped in single
                    // quotes before it is put into the SQL text.
                    sql = string.Format("{0} AND {1}='{2}'", sql, Hr_Employee_.c_emp_id, PopulateString(emp_id));
                }

                if (!string.IsNullOrEmpty(workgroup_id))
                {
                    sql = string.Format("{0} AND {1}='{2}'", sql, Hr_Employee_.c_workgroup_id, PopulateString(workgroup_id));
                }

                if (!string.IsNullOrEmpty(level_id))
                {
                    sql = string.Format("{0} AND {1}='{2}'", sql, Hr_Employee_.c_level_id, PopulateString(level_id));
                }

                if (!string.IsNullOrEmpty(org))
                {
                    // A comma means a list of organizations. For example, "A, 'B'" becomes IN
                    // ('A','B') through BuildOrgInList. A single value is compared with '='.
                    if (org.IndexOf(",") != -1)
                    {
                        sql = string.Format("{0} AND {1} {2} ({3})", sql, Hr_Employee_.c_organization_id, "IN", BuildOrgInList(org));
                    }
                    else
                    {
                        sql = string.Format("{0} AND {1}='{2}'", sql, Hr_Employee_.c_organization_id, PopulateString(org));
                    }

                }
            }
            // Ordering by employee id gives the "Employee" table a stable row order.
            sql = string.Format("{0} ORDER BY {1}", sql, Hr_Employee_.c_emp_id);

            #region Xoa du lieu
            // Result tables from an earlier call are emptied so that new rows are not mixed with
            // old ones. The checks for null cover the first call, when these tables do not exist
            // yet. "EmployeeLevel" and "EmployeeContract" are cleared later instead, just before
            // they are loaded.
            if (DataSet.Tables[Employee.Result_Number] != null) DataSet.Tables[Employee.Result_Number].Clear();
            if (DataSet.Tables["EmployeeFunerals"] != null) DataSet.Tables["EmployeeFunerals"].Clear();
            if (DataSet.Tables["EmployeeMarriages"] != null) DataSet.Tables["EmployeeMarriages"].Clear();
            if (DataSet.Tables["FixedTime"] != null) DataSet.Tables["FixedTime"].Clear();
            if (DataSet.Tables["RshInOut"] != null) DataSet.Tables["RshInOut"].Clear();
            if (DataSet.Tables["ShiftTimeKeeping"] != null) DataSet.Tables["ShiftTimeKeeping"].Clear();
            if (DataSet.Tables["R05DateLeaveDay"] != null) DataSet.Tables["R05DateLeaveDay"].Clear();
            #endregion
            DbCommand cmdTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The status parameter holds Employee_Status_Active, so the first list has only active
            // employees. The workday parameter receives day_end for all three placeholders.
            GARRERIAMain.DbMain.AddInParameter(cmdTemp, Hr_Employee_.c_employee_status, DbType.String, Employee_Status_Active);
            GARRERIAMain.DbMain.AddInParameter(cmdTemp, Hr_Employee_.c_workday, DbType.DateTime, day_end);
            // LoadDataSet adds rows to an existing table, so "Employee" is cleared first to avoid
            // counting employees twice across calls.
            if (DataSet.Tables["Employee"] != null) DataSet.Tables["Employee"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmdTemp, DataSet, "Employee");
            DataTable tbl_employee = DataSet.Tables["Employee"];
            // The second query joins the employee table with the locations table; the join
            // condition is added below. It has no status filter. Its conditions are combined with
            // AND, so the off day must be null or on or after both day_end and day_start. For
            // example, with the range 1 to 31 January, an employee who started on 10 January and
            // has no off day passes every condition.
            sql = string.Concat(new string[] {
                "SELECT " + Hr_Employee_.c_org_id + "," + Hr_Employee_.c_emp_id + "," + Hr_Employee_.c_fullname + "," + Hr_Employee_.c_sex + "," + Hr_Employee_.c_employee_status + "," + HrLocations.c_location_name + ", 1 AS " + Employee.Result_Number +
                    " FROM " + Hr_Employee_.__TableName + "," + HrLocations.__TableName + " WHERE " + Hr_Employee_.c_workday + "<=",
                GARRERIAMain.BuildParameterName(Hr_Employee_.c_workday),
                " AND (" + Hr_Employee_.c_work_off_day + " IS NULL OR " + Hr_Employee_.c_work_off_day + ">=",
                GARRERIAMain.BuildParameterName(Hr_Employee_.c_workday),
                ") AND " + Hr_Employee_.c_workday + " IS NOT NULL AND " + Hr_Employee_.c_workday + "<=",
                GARRERIAMain.BuildParameterName(Hr_Employee_.c_workday),
                " AND (" + Hr_Employee_.c_work_off_day + " IS NULL OR " + Hr_Employee_.c_work_off_day + ">=",
                GARRERIAMain.BuildParameterName(Hr_Employee_.c_work_off_day),
                ") AND " + Hr_Employee_.c_workday + "<=",
                GARRERIAMain.BuildParameterName("day_end")
            });
            // The same organization filter is repeated here. The level and workgroup filters and
            // Condition are not applied to this query, and the user filter applies even when
            // Condition is given.
            if (!string.IsNullOrEmpty(org))
            {
                if (org.IndexOf(",") != -1)
                {
                    sql = string.Format("{0} AND {1} {2} ({3})", sql, Hr_Employee_.c_organization_id, "IN", BuildOrgInList(org));
                }
                else
                {
                    sql = string.Format("{0} AND {1}='{2}'", sql, Hr_Employee_.c_organization_id, PopulateString(org));
                }

            }
            if (!string.IsNullOrEmpty(emp_id))
            {
                sql = string.Format("{0} AND {1}='{2}'", sql, Hr_Employee_.c_emp_id, PopulateString(emp_id));
            }
            // This join condition links each employee's work place id to a location id, so
            // employees whose work place matches no location are dropped.
            sql = string.Format("{0} AND {1}={2}.{3}", sql, Hr_Employee_.c_work_place_id, HrLocations.__TableName, HrLocations.c_location_id);
            sql = string.Format("{0} ORDER BY {1}", sql, Hr_Employee_.c_work_place_id);

            cmdTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmdTemp, Hr_Employee_.c_workday, DbType.DateTime, day_end);
            // Three parameters are bound: workday and day_end both get day_end, and work_off_day
            // gets day_start.
            GARRERIAMain.DbMain.AddInParameter(cmdTemp, Hr_Employee_.c_work_off_day, DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmdTemp, "day_end", DbType.DateTime, day_end);

            if (DataSet.Tables["EmployeeWorkPlace"] != null) DataSet.Tables["EmployeeWorkPlace"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmdTemp, DataSet, "EmployeeWorkPlace");
            DataTable tbl_employee_workplace = DataSet.Tables["EmployeeWorkPlace"];

            // These counters start at zero, so the percentages stay zero when no employees are
            // loaded.
            decimal total_emp = 0;
            decimal totalmale_emp = 0;
            decimal totalfemale_emp = 0;
            decimal total_member = 0;
            decimal workday_men_emp = 0;
            decimal workday_women_emp = 0;
            decimal workday_scxh_emp = 0;
            decimal working_emp = 0;
            decimal dailyworker_emp = 0;
            decimal welfare_rate_emp = 0;

            // "WHERE 1=0" returns no rows but creates the table with a text Row_Name column and a
            // numeric Value column, ready for the summary rows added below.
            sql = "SELECT '' AS " + Employee.Row_Name + ", 0.0 AS Value WHERE 1=0";
            if (DataSet.Tables[Employee.Result_Number] != null) DataSet.Tables[Employee.Result_Number].Clear();
            cmdTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmdTemp, DataSet, Employee.Result_Number);
            DataTable tbl_employee_totallabor = DataSet.Tables[Employee.Result_Number];

            // This table holds the breakdown by sex: a key, a label, a count in Total_Work, a
            // percentage in Total_Work_Not, and a sort order. It is cleared only at the top of the
            // method.
            sql = "SELECT '' AS " + Employee.Org_Name_Key + ", '' AS " + Employee.Total_Number + ", 0.0 AS " + Employee.Total_Work + ", 0.0 AS " + Employee.Total_Work_Not + ", 0 AS " + Employee.SORT_COLUMN + " WHERE 1=0";
            cmdTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmdTemp, DataSet, "EmployeeFunerals");
            DataTable tbl_employee_totallabor_byorg = DataSet.Tables["EmployeeFunerals"];

            sql = "SELECT '' AS " + Organization.c_org_id + ", '' AS " + Organization.c_org_name + ", '' AS org_level, 0.0 AS " + Employee.Result_Number + ", 0.0 AS Percent WHERE 1=0";
            if (DataSet.Tables["EmployeeMarriages"] != null) DataSet.Tables["EmployeeMarriages"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "EmployeeMarriages");
            DataTable tbl_employee_org_byGD = DataSet.Tables["EmployeeMarriages"];

            sql = "SELECT '' AS " + Hr_Edu_Level.c_edu_level + ", '' AS " + Hrm_TypeCategories.c_att_type_code + ", '' AS edu_level_name, 0.0 AS " + Employee.Result_Number + " WHERE 1=0";
            if (DataSet.Tables["FixedTime"] != null) DataSet.Tables["FixedTime"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "FixedTime");
            DataTable tbl_employee_educaton = DataSet.Tables["FixedTime"];

            sql = "SELECT '' AS category_id, '' AS category_name, 0.0 AS " + Employee.Result_Number + " WHERE 1=0";
            if (DataSet.Tables["RshInOut"] != null) DataSet.Tables["RshInOut"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "RshInOut");
            DataTable tbl_employee_category = DataSet.Tables["RshInOut"];

            sql = "SELECT '' AS " + Hrm_TypeCategories.c_att_type_code + ", '' AS " + Hrm_TypeCategories.c_att_type_name + ", 0.0 AS " + Employee.Result_Number + " WHERE 1=0";
            if (DataSet.Tables["EmployeeLevel"] != null) DataSet.Tables["EmployeeLevel"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "EmployeeLevel");
            DataTable tbl_employee_level = DataSet.Tables["EmployeeLevel"];

            sql = "SELECT '' AS " + Hr_Employee_.c_org_id + ", '' AS organization_name, 0 AS " + Employee.Result_Number + " WHERE 1=0";
            if (DataSet.Tables["ShiftTimeKeeping"] != null) DataSet.Tables["ShiftTimeKeeping"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "ShiftTimeKeeping");
            DataTable tbl_employee_organization = DataSet.Tables["ShiftTimeKeeping"];
            // Org id is made the primary key so that Rows.Find can look up an organization's row
            // and add to its count further down.
            DataColumn[] columns = new DataColumn[1];
            columns[0] = tbl_employee_organization.Columns[Hr_Employee_.c_org_id];
            tbl_employee_organization.PrimaryKey = columns;

            sql = "SELECT '' AS " + Hr_Employee_Contract_Info.c_contract_no + ", 0.0 AS " + Employee.Result_Number + " WHERE 1=0";
            if (DataSet.Tables["EmployeeContract"] != null) DataSet.Tables["EmployeeContract"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "EmployeeContract");
            DataTable tbl_employee_contract = DataSet.Tables["EmployeeContract"];

            // SumColumn sums Result_Number over the rows that match a filter expression; an empty
            // filter takes every row. Because every row carries 1, these sums are headcounts.
            // total_member counts rows whose sex is neither the male value nor the female value.
            total_emp = Convert.ToDecimal(SumColumn(tbl_employee, Employee.Result_Number, string.Empty));
            totalmale_emp = Convert.ToDecimal(SumColumn(tbl_employee, Employee.Result_Number, string.Format("{0}='{1}'", Employee.Sex, Hr_Employee_Sex.Male)));
            totalfemale_emp = Convert.ToDecimal(SumColumn(tbl_employee, Employee.Result_Number, string.Format("{0}='{1}'", Employee.Sex, Hr_Employee_Sex.Female)));
            total_member = Convert.ToDecimal(SumColumn(tbl_employee, Employee.Result_Number, string.Format("{0} NOT IN ('{1}','{2}')", Employee.Sex, Hr_Employee_Sex.Female, Hr_Employee_Sex.Male)));
            // These two counts come from the work-place list rather than the main list and are
            // split by the status column.
            working_emp = Convert.ToDecimal(SumColumn(tbl_employee_workplace, Employee.Result_Number, string.Format("{0}='{1}'", Employee.Status, Employee_Status_Active)));
            dailyworker_emp = Convert.ToDecimal(SumColumn(tbl_employee_workplace, Employee.Result_Number, string.Format("{0}='{1}'", Employee.Status, Employee_Status_WorkOff)));
            // The guard avoids division by zero. The shares are rounded to whole percent: for
            // example, 37 men out of 120 gives 30.83, which becomes 31.
            if (total_emp != 0)
            {
                workday_men_emp = Functions.Round(totalmale_emp / total_emp * 100, 0);
                workday_women_emp = Functions.Round(totalfemale_emp / total_emp * 100, 0);
                workday_scxh_emp = Functions.Round(total_member / total_emp * 100, 0);
            }
            // welfare_rate_emp is the average of the Welfare_Rate column over the main employee
            // list.
            welfare_rate_emp = AvgColumnDecimal(tbl_employee, Employee.Welfare_Rate, "");
            // Four summary rows are added in a fixed order: total, male, female and welfare rate.
            // The last row uses the column name itself as its label.
            DataRow aNewRow = tbl_employee_totallabor.NewRow();
            aNewRow[Employee.Row_Name] = title_Number_Employee;
            aNewRow["Value"] = total_emp;
            tbl_employee_totallabor.Rows.Add(aNewRow);
            aNewRow = tbl_employee_totallabor.NewRow();
            aNewRow[Employee.Row_Name] = title_Number_Employee_Male;
            aNewRow["Value"] = totalmale_emp;
            tbl_employee_totallabor.Rows.Add(aNewRow);
            aNewRow = tbl_employee_totallabor.NewRow();
            aNewRow[Employee.Row_Name] = title_Number_Employee_Female;
            aNewRow["Value"] = totalfemale_emp;
            tbl_employee_totallabor.Rows.Add(aNewRow);
            aNewRow = tbl_employee_totallabor.NewRow();
            aNewRow[Employee.Row_Name] = Employee.Welfare_Rate;
            aNewRow["Value"] = welfare_rate_emp;
            tbl_employee_totallabor.Rows.Add(aNewRow);
            // Male and female rows always get SORT_COLUMN values 1 and 2. The "other" row, with
            // value 3, is added only when some employees are outside both sexes.
            aNewRow = tbl_employee_totallabor_byorg.NewRow();
            aNewRow[Employee.Org_Name_Key] = Hr_Employee_Sex.Male;
            aNewRow[Employee.Total_Number] = title_Male;
            aNewRow[Employee.Total_Work] = totalmale_emp;
            aNewRow[Employee.Total_Work_Not] = workday_men_emp;
            aNewRow[Employee.SORT_COLUMN] = 1;
            tbl_employee_totallabor_byorg.Rows.Add(aNewRow);
            aNewRow = tbl_employee_totallabor_byorg.NewRow();
            aNewRow[Employee.Org_Name_Key] = Hr_Employee_Sex.Female;
            aNewRow[Employee.Total_Number] = title_Female;
            aNewRow[Employee.Total_Work] = totalfemale_emp;
            aNewRow[Employee.Total_Work_Not] = workday_women_emp;
            aNewRow[Employee.SORT_COLUMN] = 2;
            tbl_employee_totallabor_byorg.Rows.Add(aNewRow);
            if (total_member > 0)
            {
                aNewRow = tbl_employee_totallabor_byorg.NewRow();
                aNewRow[Employee.Org_Name_Key] = Org_Total;
                aNewRow[Employee.Total_Number] = title_Other;
                aNewRow[Employee.Total_Work] = total_member;
                aNewRow[Employee.Total_Work_Not] = workday_scxh_emp;
                aNewRow[Employee.SORT_COLUMN] = 3;
                tbl_employee_totallabor_byorg.Rows.Add(aNewRow);
            }
            decimal row_totalKeys = 0;
            // For each organization in "OGD_Org", employees whose organization id matches are
            // counted, and only organizations with at least one employee get a row.
            foreach (DataRow _row in DataSet.Tables["OGD_Org"].Rows)
            {
                row_totalKeys = Convert.ToDecimal(Convert.ToInt32(SumColumn(tbl_employee, Employee.Result_Number, string.Format("{0}='{1}'", Organization.Organization_Id, _row[Organization.c_org_id].ToString()))));
                if (row_totalKeys > 0)
                {
                    aNewRow = tbl_employee_org_byGD.NewRow();
                    aNewRow[Organization.c_org_id] = _row[Organization.c_org_id].ToString();
                    // The name column is chosen by the language setting: VN uses the plain name,
                    // EN uses the _e column, and any other language uses the _c column.
                    if (GARRERIAMain.Language == Language.VN)
                    {
                        aNewRow[Organization.c_org_name] = _row[Organization.c_org_name].ToString();
                    }
                    else if (GARRERIAMain.Language == Language.EN)
                    {
                        aNewRow[Organization.c_org_name] = _row[Organization.c_org_name_e].ToString();
                    }
                    else
                    {
                        aNewRow[Organization.c_org_name] = _row[Organization.c_org_name_c].ToString();
                    }
                    aNewRow["org_level"] = _row["org_level"].ToString();
                    aNewRow[Employee.Result_Number] = row_totalKeys;
                    // Percent is computed against total_employee_count and rounded to two places:
                    // for example, 15 out of 120 gives 12.5. When that total is not above zero,
                    // Percent stays empty.
                    if (total_employee_count > 0)
                    {
                        aNewRow["Percent"] = Functions.Round(row_totalKeys / Convert.ToDecimal(total_employee_count) * 100, 2);
                    }
                    tbl_employee_org_byGD.Rows.Add(aNewRow);
                }
            }
            decimal row_totalByEduKeys = 0;
            // Education levels follow the same pattern. Each row also copies the type code from
            // the lookup, which the next loop groups by.
            foreach (DataRow _row in DataSet.Tables["EduLevel"].Rows)
            {
                row_totalByEduKeys = Convert.ToDecimal(Convert.ToInt32(SumColumn(tbl_employee, Employee.Result_Number, string.Format("{0}='{1}'", Employee.Edu_Level, _row[Hr_Edu_Level.c_edu_level].ToString()))));
                if (row_totalByEduKeys > 0)
                {
                    aNewRow = tbl_employee_educaton.NewRow();
                    aNewRow[Hr_Edu_Level.c_edu_level] = _row[Hr_Edu_Level.c_edu_level].ToString();
                    aNewRow[Hrm_TypeCategories.c_att_type_code] = _row[Hrm_TypeCategories.c_att_type_code].ToString();
                    if (GARRERIAMain.Language == Language.VN)
                    {
                        aNewRow["edu_level_name"] = _row["edu_level_name"].ToString();
                    }
                    else if (GARRERIAMain.Language == Language.EN)
                    {
                        aNewRow["edu_level_name"] = _row["edu_level_name_e"].ToString();
                    }
                    else
                    {
                        aNewRow["edu_level_name"] = _row["edu_level_name_c"].ToString();
                    }
                    aNewRow[Employee.Result_Number] = row_totalByEduKeys;
                    tbl_employee_educaton.Rows.Add(aNewRow);
                }
            }
            decimal row_totalBylevelKeys = 0;
            foreach (DataRow _row in DataSet.Tables["emplevel"].Rows)
            {
                // Level totals are summed from the education table built above, not from the
                // employees. For example, two education rows with code X and counts 4 and 6 give X
                // a total of 10, so this loop must run after the education loop.
                row_totalBylevelKeys = Convert.ToDecimal(Convert.ToInt32(SumColumn(tbl_employee_educaton, Employee.Result_Number, string.Format("{0}='{1}'", Hrm_TypeCategories.c_att_type_code, _row[Hrm_TypeCategories.c_att_type_code].ToString()))));
                if (row_totalBylevelKeys > 0)
                {
                    aNewRow = tbl_employee_level.NewRow();
                    aNewRow[Hrm_TypeCategories.c_att_type_code] = _row[Hrm_TypeCategories.c_att_type_code].ToString();
                    if (GARRERIAMain.Language == Language.VN)
                    {
                        aNewRow[Hrm_TypeCategories.c_att_type_name] = _row[Hrm_TypeCategories.c_att_type_name].ToString();
                    }
                    else if (GARRERIAMain.Language == Language.EN)
                    {
                        aNewRow[Hrm_TypeCategories.c_att_type_name] = _row[Hrm_TypeCategories.c_att_type_e].ToString();
                    }
                    else
                    {
                        aNewRow[Hrm_TypeCategories.c_att_type_name] = _row[Hrm_TypeCategories.c_att_type_c].ToString();
                    }
                    aNewRow[Employee.Result_Number] = row_totalBylevelKeys;
                    tbl_employee_level.Rows.Add(aNewRow);
                }
            }
            decimal row_totalBySexKeys = 0;
            foreach (DataRow _row in DataSet.Tables["empcat"].Rows)
            {
                // Employees are grouped here by their category_id column, and categories with no
                // employees are skipped.
                row_totalBySexKeys = Convert.ToDecimal(Convert.ToInt32(SumColumn(tbl_employee, Employee.Result_Number, string.Format("{0}='{1}'", "category_id", _row["category_id"].ToString()))));
                if (row_totalBySexKeys > 0)
                {
                    aNewRow = tbl_employee_category.NewRow();
                    aNewRow["category_id"] = _row["category_id"].ToString();
                    if (GARRERIAMain.Language == Language.VN)
                    {
                        aNewRow["category_name"] = _row["category_name"].ToString();
                    }
                    else if (GARRERIAMain.Language == Language.EN)
                    {
                        aNewRow["category_name"] = _row["category_name_e"].ToString();
                    }
                    else
                    {
                        aNewRow["category_name"] = _row["category_name_c"].ToString();
                    }
                    aNewRow[Employee.Result_Number] = row_totalBySexKeys;
                    tbl_employee_category.Rows.Add(aNewRow);
                }
            }
            DataRow foundRow = null;
            // Counts are collected per organization. The first employee of an organization adds a
            // row, named through GetPrOrganizationName, and later employees add to it through
            // Find. For example, three rows with org "A" give one row with a count of 3. Rows with
            // a count of zero are skipped.
            foreach (DataRow _row in tbl_employee.Rows)
            {
                if (Convert.ToDecimal(Convert.ToInt32(_row[Employee.Result_Number])) != 0)
                {
                    foundRow = tbl_employee_organization.Rows.Find(_row[Hr_Employee_.c_org_id]);
                    if (foundRow != null)
                    {
                        foundRow[Employee.Result_Number] = Convert.ToInt32(foundRow[Employee.Result_Number]) + Convert.ToInt32(_row[Employee.Result_Number]);
                    }
                    else
                    {
                        aNewRow = tbl_employee_organization.NewRow();
                        aNewRow[Hr_Employee_.c_org_id] = _row[Hr_Employee_.c_org_id].ToString();
                        aNewRow["organization_name"] = GetPrOrganizationName(_row[Hr_Employee_.c_org_id].ToString());
                        aNewRow[Employee.Result_Number] = Convert.ToInt32(_row[Employee.Result_Number]);
                        tbl_employee_organization.Rows.Add(aNewRow);
                    }
                }
            }
            decimal row_totalContractByOrg = 0;
            decimal from_value = 0;
            decimal to_value = 0;
            foreach (DataRow _row in DataSet.Tables["empcontract"].Rows)
            {
                // Band bounds are converted to whole numbers and form half-open ranges. With from
                // 0 and to 12, a seniority of 11.9 is counted and 12 falls into the next band, so
                // adjacent bands do not overlap.
                from_value = Convert.ToDecimal(Convert.ToInt32(_row["from_value"]));
                to_value = Convert.ToDecimal(Convert.ToInt32(_row["to_value"]));
                row_totalContractByOrg = Convert.ToDecimal(SumColumn(tbl_employee, Employee.Result_Number, string.Format("seniority>={0} AND seniority<{1}", from_value.ToString(), to_value.ToString())));
                if (row_totalContractByOrg > 0)
                {
                    aNewRow = tbl_employee_contract.NewRow();
                    aNewRow[Hr_Employee_Contract_Info.c_contract_no] = _row[Hr_Employee_Contract_Info.c_contract_no].ToString();
                    aNewRow[Employee.Result_Number] = row_totalContractByOrg;
                    tbl_employee_contract.Rows.Add(aNewRow);
                }
            }
        }

        /// <summary>
        /// Splits the organization text on commas and trims spaces and single quotes from each
        /// part. Empty parts are dropped, and each remaining part is passed through PopulateString
        /// and quoted again. For example, " 'A', B ,," yields the parts "A" and "B", which become
        /// 'A','B' for use inside IN (...).
        /// </summary>
        private string BuildOrgInList(string org)
        {
            return string.Join(",", org.Split(',')
                .Select(s => s.Trim().Trim('\'').Trim())
                .Where(s => s.Length > 0)
                .Select(s => "'" + PopulateString(s) + "'"));
        }
    }
}

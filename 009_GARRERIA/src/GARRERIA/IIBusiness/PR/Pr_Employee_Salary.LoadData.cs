/*
 * Loads one pay period's employee salary data and the settings that go with it into the shared
 * DataSet. LoadDataConfig fills the config object and builds the column lookup that
 * UpdateColumnPosType writes and Get_Cal_Pos_Type reads. LoadData fetches each employee's latest
 * salary log row as of startDate, plus the task list and department assignments, then derives
 * StatusCode1 and builds a sorted view of unlocked rows. LoadEmptyData sets up the same table with
 * no rows, adds a key and an approval table, then calls LoadOtherDm.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        #region  --- Phan Config  ---

        /// <summary>
        /// Loads the config for the given menu and form, then rebuilds the column lookup from it.
        /// Get_Cal_Pos_Type reads that lookup, so this call has to come first.
        /// </summary>
        public void LoadDataConfig(string menuid, string _name_form)
        {
            expressionText = _name_form;

            // Creates the config object only once and then reuses it, so later calls only refresh
            // its fields and data.
            if (mPr_Employee_Salary_Config == null)
            {
                this.mPr_Employee_Salary_Config = new Pr_Employee_Salary_Config(this.GARRERIAMain, true);
            }

            // The menu id, grid name and timekeeping type are upper-cased before LoadData runs, so
            // it gets the same key whatever case the caller used.
            mPr_Employee_Salary_Config.Day_Start = startDate;
            mPr_Employee_Salary_Config.mMenuId = menuid.ToUpper();
            mPr_Employee_Salary_Config.mGridName = expressionText.ToUpper();
            mPr_Employee_Salary_Config.Timekeeping_type = TypeData.ToUpper();
            mPr_Employee_Salary_Config.LoadData();
          
            // The lookup is made new on every call, so fields taken out of the config do not stay
            // in it from an earlier load.
            mColumn_Pos_Type = new Hashtable();
            foreach (DataRow RowTmp in mPr_Employee_Salary_Config.DataTable.Rows)
            {
                if (RowTmp.RowState == DataRowState.Deleted) continue;

                if (!string.Equals(RowTmp["FIELD_NAME"].ToString(), string.Empty))
                {
                    if (!string.Equals(RowTmp["FIELD_NAME"].ToString(), Pr_Calculate_Position_Type.NONE))
                    {
                        // The key and the value are both FIELD_NAME. Get_Cal_Pos_Type therefore
                        // returns the column's own name for every listed field. Blank fields and
                        // fields set to NONE are left out.
                        UpdateColumnPosType(RowTmp["FIELD_NAME"].ToString(), RowTmp["FIELD_NAME"].ToString());
                    }
                }
            }
          

        }
        /// <summary>
        /// Adds or replaces an entry. A repeated FIELD_NAME overwrites the earlier one instead of
        /// making Hashtable.Add throw on a duplicate key.
        /// </summary>
        public void UpdateColumnPosType(object key, object value)
        {
            if (mColumn_Pos_Type.ContainsKey(key) == true)
            {
                mColumn_Pos_Type[key] = value;
                return;
            }
            mColumn_Pos_Type.Add(key, value);
        }
        /// <summary>
        /// Does the same add-or-replace on hashList_All_Column_Tmp, so the last value for a key is
        /// the one kept.
        /// </summary>
        public void UpdateColumnTmp_Index(object key, object value)
        {
            if (hashList_All_Column_Tmp.ContainsKey(key) == true)
            {
                hashList_All_Column_Tmp[key] = value;
                return;
            }
            hashList_All_Column_Tmp.Add(key, value);
        }
        /// <summary>
        /// Returns an empty string for a column that is not in the lookup. Callers cannot tell an
        /// unknown column from one that was never configured. Hashtable keys match
        /// case-sensitively, and FIELD_NAME is not upper-cased.
        /// </summary>
        public string Get_Cal_Pos_Type(string column_name)
        {

            if (mColumn_Pos_Type.ContainsKey(column_name) == true)
            {
                return mColumn_Pos_Type[column_name].ToString();
            }
            return string.Empty;
        }
        #endregion

        #region  --- LoadData -------------------------------------------------
        public override void LoadData()
        {
            var mCheck_Locked = Check_LockData(startDate);
            string sql = string.Empty;
            DbCommand cmd;

            // Both branches run the same SQL. The only difference is that this one also binds
            // WORKINGTIME from employeeStatus.
            if (!string.Equals(employeeStatus, string.Empty))
            {
                // The subquery finds, for each employee, the latest EFFECT_DATE on or after… no:
                // on or before @DAY, and the join keeps only the log row with that date. For
                // example, with rows effective before and after @DAY, only the latest row not
                // after @DAY is kept. An employee with no row on or before @DAY does not appear,
                // and two rows sharing that latest date would both be kept. Only people whose
                // POSITION_CODE is empty or null are included.
                sql = @"SELECT LG_HR_EMPLOYEE_SALARY.EMPLOYEE_ID, LG_HR_EMPLOYEE_SALARY.EFFECT_DATE, LG_HR_EMPLOYEE_SALARY.USER_INS, LG_HR_EMPLOYEE_SALARY.DATE_INS, LG_HR_EMPLOYEE_SALARY.USER_UPD, LG_HR_EMPLOYEE_SALARY.DATE_UPD, LG_HR_EMPLOYEE_SALARY.EMPLOYEE_CODE, LG_HR_EMPLOYEE_SALARY.LOCK, LG_HR_EMPLOYEE_SALARY.NOTE, LG_HR_EMPLOYEE_SALARY.LOCK_SAL
                        FROM (SELECT EMPLOYEE_ID, EFFECT_DATE, USER_INS, DATE_INS, USER_UPD, DATE_UPD, EMPLOYEE_CODE, LOCK, NOTE, LOCK_SAL
                              FROM MAX_LOG_HR_EMPLOYEE_SALARY WHERE EFFECT_DATE<=@DAY) AS LG_HR_EMPLOYEE_SALARY INNER JOIN
                    (SELECT EMPLOYEE_ID, MAX(EFFECT_DATE) AS EFFECT_DATE
                       FROM MAX_LOG_HR_EMPLOYEE_SALARY WHERE EFFECT_DATE<=@DAY
                       GROUP BY EMPLOYEE_ID) AS MAXEFFDATE ON LG_HR_EMPLOYEE_SALARY.EMPLOYEE_ID = MAXEFFDATE.EMPLOYEE_ID AND LG_HR_EMPLOYEE_SALARY.EFFECT_DATE = MAXEFFDATE.EFFECT_DATE INNER JOIN
                  HR_Personal ON HR_Personal.EMPLOYEE_CODE = LG_HR_EMPLOYEE_SALARY.EMPLOYEE_CODE 
                        AND (POSITION_CODE = '' OR POSITION_CODE IS NULL)";
                // The organization filter is added for every organization except MST, with the
                // shown prefix removed from the filter text first.
                if (!string.Equals(GARRERIAMain.UserInfo.OrganizationID, "MST"))
                {
                    sql += GetOrganizationFilter().Replace("QLBC_HR_2018_SAMPLE"+ "WHERE", "");
                }
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "DAY", DbType.Date, startDate);
                GARRERIAMain.DbMain.AddInParameter(cmd, "DAY1", DbType.Date, endDate);
                GARRERIAMain.DbMain.AddInParameter(cmd, "WORKINGTIME", DbType.String, employeeStatus);
                GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS_TYPE", DbType.String, HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));

                // Clears the old rows before filling again, so a reload does not mix the previous
                // period's rows with the new result.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                sql = @"SELECT LG_HR_EMPLOYEE_SALARY.EMPLOYEE_ID, LG_HR_EMPLOYEE_SALARY.EFFECT_DATE, LG_HR_EMPLOYEE_SALARY.USER_INS, LG_HR_EMPLOYEE_SALARY.DATE_INS, LG_HR_EMPLOYEE_SALARY.USER_UPD, LG_HR_EMPLOYEE_SALARY.DATE_UPD, LG_HR_EMPLOYEE_SALARY.EMPLOYEE_CODE, LG_HR_EMPLOYEE_SALARY.LOCK, LG_HR_EMPLOYEE_SALARY.NOTE, LG_HR_EMPLOYEE_SALARY.LOCK_SAL
                        FROM (SELECT EMPLOYEE_ID, EFFECT_DATE, USER_INS, DATE_INS, USER_UPD, DATE_UPD, EMPLOYEE_CODE, LOCK, NOTE, LOCK_SAL
                              FROM MAX_LOG_HR_EMPLOYEE_SALARY WHERE EFFECT_DATE<=@DAY) AS LG_HR_EMPLOYEE_SALARY INNER JOIN
                    (SELECT EMPLOYEE_ID, MAX(EFFECT_DATE) AS EFFECT_DATE
                       FROM MAX_LOG_HR_EMPLOYEE_SALARY WHERE EFFECT_DATE<=@DAY
                       GROUP BY EMPLOYEE_ID) AS MAXEFFDATE ON LG_HR_EMPLOYEE_SALARY.EMPLOYEE_ID = MAXEFFDATE.EMPLOYEE_ID AND LG_HR_EMPLOYEE_SALARY.EFFECT_DATE = MAXEFFDATE.EFFECT_DATE INNER JOIN
                  HR_Personal ON HR_Personal.EMPLOYEE_CODE = LG_HR_EMPLOYEE_SALARY.EMPLOYEE_CODE 
                        AND (POSITION_CODE = '' OR POSITION_CODE IS NULL)";
                if (!string.Equals(GARRERIAMain.UserInfo.OrganizationID, "MST"))
                {
                    sql += GetOrganizationFilter().Replace("QLBC_HR_2018_SAMPLE" + "WHERE", "");

                }
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "DAY", DbType.Date, startDate);
                GARRERIAMain.DbMain.AddInParameter(cmd, "DAY1", DbType.Date, endDate);
                GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS_TYPE", DbType.String, HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));

                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                DataTable = DataSet.Tables[TableName];
            }
            // The task list is loaded only while POSITION_TABLE_TEMP is not yet in the DataSet. If
            // dataTableName changes later, this table is not reloaded. Single quotes in the group
            // code are doubled before it is put into the SQL.
            if (DataSet.Tables.IndexOf("POSITION_TABLE_TEMP") < 0)
            {
                sql = string.Concat("SELECT * FROM HR_HvTasks WHERE Lock = 0 AND Group_Code='", (dataTableName ?? string.Empty).Replace("'", "''"), "'");

                DataTable dtB35 = GARRERIAMain.TableManager.LoadTable(DataSet, "POSITION_TABLE_TEMP", sql, GARRERIAMain.mMainDataBase);

            }

            sql = "";
            // Takes every assignment at the single latest SDATE on or before @DAY. That date is
            // chosen across all employees, not per employee.
            sql += "Select DEPARTMENT_CODE, EMPLOYEE_CODE From dbo.HR_Employee_Organization where SDATE ="
                       + " (SELECT MAX(SDATE) FROM dbo.HR_Employee_Organization where SDATE <= @DAY)";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY", DbType.Date, startDate);

            // Clears the old department rows first, so loading for a new day replaces them.
            if (DataSet.Tables["HR_EmployeeOrganization_Table_Temp"] != null)
            {
                DataSet.Tables["HR_EmployeeOrganization_Table_Temp"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HR_EmployeeOrganization_Table_Temp");
            foreach (DataRow rowTemp in DataTable.Rows)
            {
                if (rowTemp.RowState == DataRowState.Deleted) continue;
                // When StatusCode has more than five comma-separated parts, StatusCode1 gets the
                // fourth part from the end. For example, "a,b,c,d,e,f" has six parts, so hv[2] =
                // "c" is used. With five or fewer parts the whole string is copied.
                string hsc = rowTemp["StatusCode"].ToString();
                string[] hv = hsc.Split(',');
                if (hv.Length > 5)
                {
                    string lst = hv[hv.Length - 4];
                    rowTemp["StatusCode1"] = lst;
                }
                else {
                    rowTemp["StatusCode1"] = rowTemp["StatusCode"];
                }
            }
            // Sorts the total view by department and then employee code, and shows only rows with
            // Lock = 0.
            view_DataTable_Total = new DataView(DataTable);
            view_DataTable_Total.Sort = "Department_Code ASC ,Employee_Code ASC";
            view_DataTable_Total.RowFilter = "Lock = 0";

        }
        #endregion
        #region  --- LoadEmptyData ---------------------------------------------

        public override void LoadEmptyData()
        {
            // The condition 1 = 0 returns the table's columns with no rows, giving an empty table
            // of the right shape.
            string sql = "SELECT * FROM " + TableName + " where 1 = 0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Keys each row on employee, insert date and the two period columns, so a row that
            // repeats all four cannot be added to the table.
            DataTable.PrimaryKey =
              new DataColumn[] {
          DataTable.Columns["EMPLOYEE_ID"],
          DataTable.Columns["DATE_INS"],
          DataTable.Columns["DAY"],
          DataTable.Columns["DAY1"],

              };
            // The approval table is created only once per DataSet. Its key is EMPLOYEE_ID, so it
            // holds at most one S_DATE/E_DATE range per employee.
            if (!DataSet.Tables.Contains("t_SAL_EMPLOYEE_SALARY_APPROVE"))
            {
                DataTable t_SAL_EMPLOYEE_SALARY_APPROVE = new DataTable("t_SAL_EMPLOYEE_SALARY_APPROVE");
                t_SAL_EMPLOYEE_SALARY_APPROVE.Columns.Add("EMPLOYEE_ID", Type.GetType("System.Int32"));
                t_SAL_EMPLOYEE_SALARY_APPROVE.Columns.Add("S_DATE", Type.GetType("System.DateTime"));
                t_SAL_EMPLOYEE_SALARY_APPROVE.Columns.Add("E_DATE", Type.GetType("System.DateTime"));
                DataSet.Tables.Add(t_SAL_EMPLOYEE_SALARY_APPROVE);

                DataSet.Tables["t_SAL_EMPLOYEE_SALARY_APPROVE"].PrimaryKey = new DataColumn[1] { DataSet.Tables["t_SAL_EMPLOYEE_SALARY_APPROVE"].Columns["EMPLOYEE_ID"], };
            }


            // This uses the table's DefaultView with the same sort, but unlike LoadData it sets no
            // Lock filter. LoadOtherDm is called only after this view and the tables are ready.
            view_DataTable = DataTable.DefaultView;
            view_DataTable.Sort = "Department_Code ASC ,Employee_Code ASC";

            LoadOtherDm();
        }
        #endregion
    }

}

/*
 * Loads, clears and refreshes employee salary rows for one timekeeping type and date range, plus
 * the lookup tables and configuration the salary form uses. LoadDataConfig loads the salary
 * configuration and builds mColumn_Pos_Type, a map from position code to calculated position type
 * that Get_Cal_Pos_Type reads. LoadEmptyData prepares the table schema, its four-column key, the
 * decimal working columns and the SAL_MON_HOL table. LoadData fills TableName and a parameter
 * table using the fields passed as DAY_START, DAY_END and TIMEKEEPING_TYPE.
 * DeleteInDataWithCondition removes the period's rows in the database and then calls LoadData to
 * reload.
 */
using System;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_12_Month : ObjectBase
    {
        /// <summary>
        /// Stores the form name, then either creates the configuration object or loads it and
        /// rebuilds the position-type map from its rows.
        /// </summary>
        public void LoadDataConfig(string _name_form)
        {
            c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;
            // When no configuration exists yet it is only constructed here; loading and the map
            // rebuild run only on a call where it already exists.
            if (mPr_Employee_Salary_Config == null)
            {
                mPr_Employee_Salary_Config = new Pr_Employee_Salary_Config(GARRERIAMain);
            }
            else
            {
                mPr_Employee_Salary_Config.Day_Start = cb8d368a79b7aad7e47559a9683fcd4d0;
                // Form name and timekeeping type are upper-cased before the configuration loads,
                // so its lookup does not depend on the caller's casing.
                mPr_Employee_Salary_Config.FormName = c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
                mPr_Employee_Salary_Config.Timekeeping_type = c70d6f5559b639748edaab1992ccf65d2.ToUpper();
                mPr_Employee_Salary_Config.LoadData();
                // A fresh Hashtable on each load drops position codes that an earlier load mapped
                // but this configuration no longer lists.
                mColumn_Pos_Type = new Hashtable();
                foreach (DataRow rows in mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading a field of a deleted DataRow
                    // throws.
                    if (rows.RowState != System.Data.DataRowState.Deleted)
                    {
                        if (rows["POSITION_TYPE_IS_CALCULATED"].ToString() != string.Empty)
                        {
                            // Both an empty value and NONE leave the code out of the map, so
                            // Get_Cal_Pos_Type returns an empty string for that code.
                            if (rows["POSITION_TYPE_IS_CALCULATED"].ToString() != Pr_Calculate_Position_Type.NONE)
                            {
                                // For example, a row with POSITION_CODE "P01" and a non-NONE type
                                // "X" maps "P01" to "X"; a later row with the same code overwrites
                                // it.
                                UpdateColumnPosType(rows["POSITION_CODE"].ToString(), rows["POSITION_TYPE_IS_CALCULATED"].ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts or overwrites, so repeated keys never throw the duplicate-key error that
        /// Hashtable.Add raises.
        /// </summary>
        public void UpdateColumnPosType(object key, object value)
        {
            if (mColumn_Pos_Type.ContainsKey(key))
            {
                mColumn_Pos_Type[key] = value;
                return;
            }
            mColumn_Pos_Type.Add(key, value);
        }

        /// <summary>
        /// Same insert-or-overwrite rule as UpdateColumnPosType, applied to
        /// hashList_All_Column_Tmp.
        /// </summary>
        public void UpdateColumnTmp_Index(object key, object value)
        {
            if (hashList_All_Column_Tmp.ContainsKey(key))
            {
                hashList_All_Column_Tmp[key] = value;
                return;
            }
            hashList_All_Column_Tmp.Add(key, value);
        }

        /// <summary>
        /// Keys are stored as strings from POSITION_CODE, so the lookup matches only a string equal
        /// to that code; anything unmapped yields an empty string.
        /// </summary>
        public string Get_Cal_Pos_Type(string column_name)
        {

            if (mColumn_Pos_Type.ContainsKey(column_name))
            {
                return mColumn_Pos_Type[column_name].ToString();
            }

            return string.Empty;
        }

        public override void LoadData()
        {
            bool IsDataOld = Check_LockData(cb8d368a79b7aad7e47559a9683fcd4d0);
            string cmdText = string.Empty;
            DbCommand cmdLoad = null;

            // The subquery keeps employees with at least one row of the timekeeping type; the
            // outer conditions then limit rows to that type and to the DAY_START to DAY_END window
            // on both the TIME_EXSIT and DAY columns.
            cmdText = "\r\n\r\n-- -----------------EMPLOYEE SALARY 12 THANG    ------------- --\r\n\r\nselect a.*,\r\n\r\n a.EMPLOYEE_CODE,\r\n a.EMPLOYEE_NAME,\r\n a.EMPLOYEE_FULL_NAME,\r\n\r\n a.GENDER_CODE,\r\n a.GENDER_NAME,\r\n a.POSITION_CODE,\r\n a.POSITION_NAME,\r\n a.POSITION_TYPE_CALCULATE_CODE,\r\n a.POSITION_TYPE_CALCULATE_NAME,\r\n a.ORGANIZATION_LEVEL,\r\n a.ORGANIZATION_CODE,\r\n a.ORGANIZATION_NAME\r\n"
                        + " from " + TableName + " a " + " \r\nwhere a.EMPLOYEE_ID in (select b.EMPLOYEE_ID from " + TableName + " b where b.TIMEKEEPING_TYPE = " + GARRERIAMain.BuildParameterName("TIMEKEEPING_TYPE")
                        + ")\r\n and a.TIME_EXSIT_BEGIN >= " + GARRERIAMain.BuildParameterName("DAY_START")
                        + "\r\n and a.TIME_EXSIT_END <=  " + GARRERIAMain.BuildParameterName("DAY_END")
                        + "\r\n and a.DAY_START >= " + GARRERIAMain.BuildParameterName("DAY_START")
                        + "\r\n and a.DAY_END <= " + GARRERIAMain.BuildParameterName("DAY_END")
                        + "\r\n and a.TIMEKEEPING_TYPE = " + GARRERIAMain.BuildParameterName("TIMEKEEPING_TYPE");

            // OrganizationID is compared with the text of int.MinValue; any other value adds the
            // organization filter.
            if (GARRERIAMain.UserInfo.OrganizationID != int.MinValue.ToString())
            {
                // The filter is written for an alias m, so its prefix is rewritten to match alias
                // a in this query.
                cmdText += " and " + GetOrganizationFilter().Replace("m.", "a.");
            }
            cmdText += ""
                        + " order by ORGANIZATION_CODE,POSITION_CODE,TIME_EXSIT_BEGIN, EMPLOYEE_FULL_NAME ";

            cmdLoad = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // Each named parameter is added once, and the query text refers to DAY_START, DAY_END
            // and TIMEKEEPING_TYPE twice each through the same names.
            GARRERIAMain.DbMain.AddInParameter(cmdLoad, "DAY_START", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
            GARRERIAMain.DbMain.AddInParameter(cmdLoad, "DAY_END", DbType.DateTime, c8243badc6a5905726e2f04ab7b07a33a);
            GARRERIAMain.DbMain.AddInParameter(cmdLoad, "TIMEKEEPING_TYPE", DbType.String, c70d6f5559b639748edaab1992ccf65d2);
            // Both the held DataTable and the DataSet's table are emptied first so the table holds
            // only this load's rows.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmdLoad, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The parameter function takes only the start date, so its result depends on DAY_START
            // and not on the type or end date.
            cmdText = "select * from dbo.PR_HR_PARAMETER_GET_PR_EMPLOYEE_SALARY(" + GARRERIAMain.BuildParameterName("DAY_START") + ")";
            cmdLoad = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.AddInParameter(cmdLoad, "DAY_START", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
            if (DataSet.Tables["Pr_Hr_Parameter_Get_Pr_Employee_Salary"] != null)
            {
                DataSet.Tables["Pr_Hr_Parameter_Get_Pr_Employee_Salary"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmdLoad, DataSet, "Pr_Hr_Parameter_Get_Pr_Employee_Salary");
            // AcceptChanges marks every loaded row unchanged, so the fresh data is not seen as
            // pending edits.
            DataSet.AcceptChanges();
            // A new view with no sort or filter exposes all rows of the reloaded table.
            view_DataTable_Total = new DataView(DataTable);
            view_DataTable_Total.Sort = "";
            view_DataTable_Total.RowFilter = "";
        }

        public override void LoadEmptyData()
        {
            LoadOtherDm();
            // Loads the table's columns with a filter on EMPLOYEE_ID = -1, giving the schema that
            // the key and working columns are added to.
            string cmdText = "Select * from " + TableName + " where EMPLOYEE_ID = -1";
            DbCommand cmdLoad = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmdLoad, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Rows are keyed by employee, timekeeping type, start and end date together; setting
            // the key throws if loaded rows already repeat that combination.
            DataTable.PrimaryKey = new DataColumn[4] { DataTable.Columns["EMPLOYEE_ID"], DataTable.Columns["TIMEKEEPING_TYPE"], DataTable.Columns["DAY_START"], DataTable.Columns["DAY_END"] };
            // The working columns are decimal and default to 0, so new rows start from zero
            // instead of DBNull. A name that already exists is skipped.
            for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i += 1)
            {
                if (DataSet.Tables[TableName].Columns.Contains(ARR_LIST_COLUMN_TMP[i]))
                {
                    continue;
                }
                DataColumn dc = new DataColumn(ARR_LIST_COLUMN_TMP[i], Type.GetType("System.Decimal"));
                dc.DefaultValue = 0;
                DataSet.Tables[TableName].Columns.Add(dc);
            }
            // SAL_MON_HOL is built once per DataSet and keyed by EMPLOYEE_ID, so it holds at most
            // one row per employee.
            if (DataSet.Tables["SAL_MON_HOL"] == null)
            {
                DataTable tb_salary_holiday = new DataTable("SAL_MON_HOL");
                DataColumn dc_salary_holiday_1 = tb_salary_holiday.Columns.Add("EMPLOYEE_ID", Type.GetType("System.Decimal"));
                DataColumn dc_salary_holiday_2 = tb_salary_holiday.Columns.Add("DAY_IN_YEAR_HOLIDAY", Type.GetType("System.Double"));
                DataColumn dc_salary_holiday_3 = tb_salary_holiday.Columns.Add("DAY_WORKING_ACTUAL", Type.GetType("System.Double"));
                DataSet.Tables.Add(tb_salary_holiday);
                DataSet.Tables["SAL_MON_HOL"].PrimaryKey = new DataColumn[1] { DataSet.Tables["SAL_MON_HOL"].Columns["EMPLOYEE_ID"] };
            }
            view_DataTable = DataTable.DefaultView;
            view_DataTable.Sort = "";
        }

        public void DeleteInDataWithCondition()
        {
            // The transaction stays null unless the offline multi-site path opens one.
            DbTransaction transaction = null;
            try
            {
                // The delete filters by date range and timekeeping type, not by organization,
                // so it removes the loaded type's rows in the period.
                string cmdText = ""
                            + " delete a from " + TableName
                            + " a where "
                            + "\r\na.TIME_EXSIT_BEGIN >= " + GARRERIAMain.BuildParameterName("DAY_START")
                            + "\r\n and a.TIME_EXSIT_END <=  " + GARRERIAMain.BuildParameterName("DAY_END")
                            + "\r\n and a.TIMEKEEPING_TYPE = " + GARRERIAMain.BuildParameterName("TIMEKEEPING_TYPE")
                            + "";

                DbCommand cmdDelete = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.AddInParameter(cmdDelete, "DAY_START", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
                GARRERIAMain.DbMain.AddInParameter(cmdDelete, "DAY_END", DbType.DateTime, c8243badc6a5905726e2f04ab7b07a33a);
                GARRERIAMain.DbMain.AddInParameter(cmdDelete, "TIMEKEEPING_TYPE", DbType.String, c70d6f5559b639748edaab1992ccf65d2);

                // Only the logged multi-site path uses a transaction; the other two paths run the
                // delete directly.
                if (IsDataLog)
                {
                    if (GARRERIAMain.IsMultiSite)
                    {
                        using (DbConnection connection = GARRERIAMain.DbMain.CreateConnection())
                        {
                            // Offline mode opens its own connection and transaction; online mode
                            // hands transaction control to DbMain and passes the null local
                            // transaction to ExecuteNonQuery.
                            if (GARRERIAMain.DbMain.WorkingMode == DatabaseWorkingMode.OFFLINE)
                            {
                                connection.Open();
                                // Serializable isolation is chosen when Global.IsNull reports the
                                // IsotationLevelSerializable system variable as null; otherwise
                                // the connection's default level applies.
                                if (Global.IsNull(GARRERIAMain.SystemVars["IsotationLevelSerializable"]))
                                {
                                    transaction = connection.BeginTransaction(IsolationLevel.Serializable);
                                }
                                else
                                {
                                    transaction = connection.BeginTransaction();
                                }
                            }
                            else
                            {
                                GARRERIAMain.DbMain.BeginTransactionOnline();
                            }
                            int deletedCount = GARRERIAMain.DbMain.ExecuteNonQuery(cmdDelete, transaction);
                            // The commit follows the same offline or online choice as the begin,
                            // so each mode closes the transaction it started.
                            if (GARRERIAMain.DbMain.WorkingMode == DatabaseWorkingMode.OFFLINE)
                            {
                                transaction.Commit();
                            }
                            else
                            {
                                GARRERIAMain.DbMain.CommitTransactionOnline();
                            }
                        }
                    }
                    else
                    {
                        int deletedCountSingleSite = GARRERIAMain.DbMain.ExecuteNonQuery(cmdDelete);
                    }
                }
                else
                {
                    int deletedCountNoLog = GARRERIAMain.DbMain.ExecuteNonQuery(cmdDelete);
                }
                // Reloading after the delete makes DataTable match the database.
                LoadData();
            }
            catch (Exception ex)
            {
                // A failing rollback, including when no transaction was opened, is swallowed so
                // the original exception still reaches the handler.
                try
                {
                    transaction.Rollback();
                }
                catch (Exception)
                {
                }
                GARRERIAMain.ExceptionManager.HandlingDbException(ex, DataTable, TableNameOrig, IdField);
                // After the exception manager handles it, the original exception is rethrown to
                // the caller.
                throw;
            }
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is added only if absent, so repeated calls keep the tables already
            // in the DataSet.
            if (DataSet.Tables.IndexOf("PR_HR_ORGANIZATION") < 0)
            {
                // The shared organization table is copied, so changes in this DataSet do not reach
                // GARRERIAMain.TablePr_Hr_Organization.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("PR_HR_GENDER") < 0)
            {
                DataTable tmpPr_Hr_Gender = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_GENDER", "RECORD_STATUS", "01");
            }
            if (DataSet.Tables.IndexOf("PR_HR_POSITION") < 0)
            {
                DataTable tmpPr_Hr_Position = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_POSITION", "RECORD_STATUS", "99");
            }
        }

        public override void RefreshDm()
        {
            // With multiple organizations the organization filter is passed as the
            // ORGANIZATION_CODE value; otherwise the fixed value "01" is used.
            if (GARRERIAMain.IsMultiOrganization)
            {
                DataTable tbOrganizationtype = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_ORGANIZATION", "ORGANIZATION_CODE", GetOrganizationFilter());
            }
            else
            {
                DataTable tbPr_Hr_Organization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_ORGANIZATION", "ORGANIZATION_CODE", "01");
            }
            // Gender is reloaded on every refresh, unlike LoadOtherDm, which loads it only when
            // missing.
            DataTable tmpPr_Hr_Gender = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_GENDER", "RECORD_STATUS", "01");
        }

        /// <summary>
        /// Adds no checks beyond those of ObjectBase.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}

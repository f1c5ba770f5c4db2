/*
 * Loads, clears and deletes one pay period of salary evaluation rows, and keeps per-column
 * settings for them. LoadEmptyData builds the empty table shape with its composite key, extra
 * string columns and a staff_code sort. LoadData refills that same DataSet table with the rows
 * whose Day_Start and Day_End equal cb8d368a79b7aad7e47559a9683fcd4d0 and
 * c8243badc6a5905726e2f04ab7b07a33a. DeleteInDataWithCondition removes the stored rows for that
 * period and then calls LoadData. LoadDataConfig resets the column hashtable, which the Update
 * helpers fill and Get_Cal_Pos_Type reads.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_NS : ObjectBase
    {
        /// <summary>
        /// Stores the form name, then either creates the salary config or pushes the current
        /// period, form name and timekeeping type into the existing one and reloads it.
        /// </summary>
        public void LoadDataConfig(string _name_form)
        {
            c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;
            // On the first call the config is only constructed, so no LoadData runs on it and
            // mColumn_Pos_Type is not replaced here.
            if (mPr_Employee_Salary_Config == null)
            {
                mPr_Employee_Salary_Config = new Pr_Employee_Salary_Config(GARRERIAMain, true);
            }
            else
            {
                // FormName and Timekeeping_type are uppercased before the config reloads with
                // them.
                mPr_Employee_Salary_Config.Day_Start = cb8d368a79b7aad7e47559a9683fcd4d0;
                mPr_Employee_Salary_Config.FormName = c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
                mPr_Employee_Salary_Config.Timekeeping_type = c70d6f5559b639748edaab1992ccf65d2.ToUpper();
                mPr_Employee_Salary_Config.LoadData();
                // A new hashtable drops every earlier column setting, so UpdateColumnPosType calls
                // must come after this reset.
                mColumn_Pos_Type = new Hashtable();
            }
        }

        /// <summary>
        /// Inserts the key or overwrites its value, so a repeated key keeps only the latest value.
        /// </summary>
        public void UpdateColumnPosType(object key, object value)
        {
            if (mColumn_Pos_Type.ContainsKey(key))
            {
                mColumn_Pos_Type[key] = value;
            }
            else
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
            }
            else
                hashList_All_Column_Tmp.Add(key, value);
        }

        /// <summary>
        /// Returns the stored value as text, or an empty string for an unknown column; for example,
        /// after UpdateColumnPosType("A", 3) the call with "A" gives "3".
        /// </summary>
        public string Get_Cal_Pos_Type(string column_name)
        {
            if (mColumn_Pos_Type.ContainsKey(column_name))
            {
                return mColumn_Pos_Type[column_name].ToString();
            }
            else
                return string.Empty;
        }


        //*******************************************************************************************
        // Ham LoadData: Load du lieu theo cac bien dieu kien
        //*******************************************************************************************
        public override void LoadData()
        {
            // KIem tra bang luong ca nhan co bi khoa ko ( đã tính toán xong )
            bool lock_data = Check_LockData(cb8d368a79b7aad7e47559a9683fcd4d0);
            // The query joins the period's salary rows with two sources of people, both active at
            // Day_End. Hr_Employee rows must end after Day_End and Hr_Resume rows on or after it.
            // Resume ids are aliased as employee_id so both sources join on a.employee_id. Anyone
            // with a status record dated on or before Day_End whose status differs from the
            // default status is left out.
            string rsql = string.Empty;
            DbCommand cmd;
            //*******************************************************************************************
            // buoc 1 tao cau lenh select
            //*******************************************************************************************
            rsql = Set.ArrStr("SELECT a.*, e.full_name, e.staff_code, e.file_anh FROM Pr_Employee_Salary_Eva_NS AS a INNER JOIN (SELECT employee_id, full_name, staff_code, file_anh FROM Hr_Employee WHERE start_date <= ", // 0
                              GARRERIAMain.BuildParameterName("Day_End"), // 1
                              " AND (end_date IS NULL OR end_date > ", // 2
                              GARRERIAMain.BuildParameterName("Day_End"), // 3
                              ") AND employee_id NOT IN (SELECT employee_id FROM Hr_Employee_Status WHERE status_date <= ", // 4
                              GARRERIAMain.BuildParameterName("Day_End"), // 5
                              " AND emp_status <> ", // 6
                              GARRERIAMain.BuildParameterName("emp_status"), // 7
                              ") UNION ALL SELECT hr_resume_id AS employee_id, full_name, staff_code, file_anh FROM Hr_Resume WHERE start_date <= ", // 8
                              GARRERIAMain.BuildParameterName("Day_End"), // 9
                              " AND (end_date IS NULL OR end_date >= ", // 10
                              GARRERIAMain.BuildParameterName("Day_End"), // 11
                              ") AND hr_resume_id NOT IN (SELECT employee_id FROM Hr_Employee_Status WHERE status_date <= ", // 12
                              GARRERIAMain.BuildParameterName("Day_End"), // 13
                              " AND emp_status <> ", // 14
                              GARRERIAMain.BuildParameterName("emp_status"), // 15
                              ")) AS e ON a.employee_id = e.employee_id WHERE a.Day_Start = ", // 16
                              GARRERIAMain.BuildParameterName("Day_Start"), // 17
                              " AND a.Day_End = ", // 18
                              GARRERIAMain.BuildParameterName("Day_End") // 19
                              );

            // The organization filter is written against a bare organization_id, so it is
            // qualified with the salary table alias.
            if (GARRERIAMain.UserInfo.OrganizationID != "")
            {
                rsql = String.Concat(rsql, " AND ", GetOrganizationFilter().Replace("organization_id", "a.organization_id"));
            }
            if (Condittion.Trim().Length > 0)
            {
                // Both a and e expose employee_id, so the condition is qualified. Replace rewrites
                // every occurrence of that text in the condition.
                rsql = String.Concat(rsql, " AND ", Condittion.Replace("employee_id", "a.employee_id"), " ");
            }
            // Rows come back in staff_code order, matching the sort set on the view in
            // LoadEmptyData.
            rsql = String.Concat(rsql, " ORDER BY e.staff_code");

            //*******************************************************************************************
            // buoc 2 thực thực hiên lenh sql
            //*******************************************************************************************
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(rsql);
            // Day_End appears several times in the SQL text but is added as a parameter once, like
            // Day_Start and emp_status.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, c8243badc6a5905726e2f04ab7b07a33a);
            GARRERIAMain.DbMain.AddInParameter(cmd, "emp_status", DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            // Both the cached table and the DataSet table are emptied so the fill shows only this
            // period's rows.
            if (DataTable != null)
                DataTable.Clear();
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is re-pointed at the filled table, keeping any columns and key added
            // earlier by LoadEmptyData.
            DataTable = DataSet.Tables[TableName];
            foreach (DataRow row in DataTable.Rows)
            {
                // Rows marked Deleted cannot be read, so they are skipped.
                if (row.RowState != DataRowState.Deleted)
                {
                    // given_name is the last space-separated word, so "Nguyen Van An" gives "An".
                    // The table must already have a given_name column, or the assignment throws.
                    string full_name = row["full_name"].ToString();
                    string[] parts = full_name.Split(new char[] { ' ' });
                    // A trailing space makes the last part empty, so given_name becomes an empty
                    // string.
                    if (parts.Length > 1)
                    {
                        string given_name = parts[parts.Length - 1];
                        row["given_name"] = given_name;
                    }
                    else
                    {
                        // A one-word or empty name, including a DBNull that ToString turns into
                        // "", is copied as the given name unchanged.
                        row["given_name"] = full_name;
                    }
                    row.EndEdit();
                }
            }
            // Accepting changes marks the given_name edits as unchanged, so they do not appear as
            // pending modifications when the table is later saved.
            DataSet.AcceptChanges();
        }

        //---------------------------------------------------------------------------------------------------------------------
        // Ham LoadData: Load du lieu trong
        //---------------------------------------------------------------------------------------------------------------------
        public override void LoadEmptyData()
        {
            // LoadOtherDm runs before the schema load.
            LoadOtherDm();

            // The always-false filter returns the table's columns with no rows.
            string sql = String.Concat("SELECT * FROM ", TableName, " WHERE 1 = 0");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Rows are unique by person, period, staff code and evaluation date together, so one
            // person can hold several evaluation dates in a period.
            DataTable.PrimaryKey = new DataColumn[]
                                       {
                                           DataTable.Columns["employee_id"],
                                           DataTable.Columns["Day_Start"],
                                           DataTable.Columns["Day_End"],
                                           DataTable.Columns["staff_code"],
                                           DataTable.Columns["evaluation_date"]
                                       };
            // add the temporary column
            for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
            {
                // Temporary columns are typed as string yet default to 0, so new rows show "0"
                // until a value is set. They are added after the load and are not part of the
                // stored table. A name that already exists is skipped.
                if (DataSet.Tables[TableName].Columns.Contains(ARR_LIST_COLUMN_TMP[i]))
                {
                    continue;
                }
                // Type.GetType("System.String") gives the same type as typeof(string).
                var column = new DataColumn(ARR_LIST_COLUMN_TMP[i], Type.GetType("System.String"));
                column.DefaultValue = 0;
                DataSet.Tables[TableName].Columns.Add(column);
            }

            // view_DataTable is the table's own default view sorted by staff_code, so it tracks
            // every later change to DataTable.
            DataView view = DataTable.DefaultView;
            view.Sort = "staff_code ASC";
            view_DataTable = view;
        }

        /// <summary>
        /// Deletes every stored row for the period, with no organization filter or Condittion
        /// applied, then reloads through LoadData.
        /// </summary>
        public void DeleteInDataWithCondition()
        {
            DbTransaction tran = null;
            try
            {
                string sql = Set.ArrStr("DELETE FROM Pr_Employee_Salary_Eva_NS WHERE Day_Start = ",
                                        GARRERIAMain.BuildParameterName("Day_Start"),
                                        " AND Day_End = ",
                                        GARRERIAMain.BuildParameterName("Day_End"));
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, c8243badc6a5905726e2f04ab7b07a33a);
                // An explicit transaction is used only when both IsDataLog and IsMultiSite are
                // set; every other case runs the delete directly.
                if (IsDataLog)
                {
                    if (GARRERIAMain.IsMultiSite)
                    {
                        using (DbConnection db_connect = GARRERIAMain.DbMain.CreateConnection())
                        {
                            // NORMAL mode opens its own connection and transaction; the other mode
                            // uses the online transaction held by DbMain, and tran stays null.
                            if (GARRERIAMain.DbMain.WorkingMode == WorkingModuleScreen.NORMAL)
                            {
                                db_connect.Open();
                                // The IsolationLevel system variable, when true, makes the delete
                                // run under ReadUncommitted.
                                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IsolationLevel")))
                                {
                                    tran = db_connect.BeginTransaction(IsolationLevel.ReadUncommitted);
                                }
                                else
                                    tran = db_connect.BeginTransaction();
                            }
                            else
                            {
                                GARRERIAMain.DbMain.BeginTransactionOnline();
                            }
                            GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
                            if (GARRERIAMain.DbMain.WorkingMode == WorkingModuleScreen.NORMAL)
                                tran.Commit();
                            else
                                GARRERIAMain.DbMain.CommitTransactionOnline();
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    }
                }
                else
                {
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
                // Reloading makes DataTable match the database after the delete.
                LoadData();
            }
            catch (Exception dbError)
            {
                // The rollback sits in its own try so that its failure, including a null tran when
                // no transaction was started, cannot replace the original error.
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {
                }
                GARRERIAMain.ExceptionManager.HandlingDbException(dbError, DataTable, TableNameOrig, IdField);
                // The original exception is rethrown after the handler has seen it.
                throw;
            }
        }

        //*******************************************************************************************
        // Ham RefreshDm: lam moi lai du lieu bang
        //*******************************************************************************************
        public override void RefreshDm()
        {
            // With several organizations, salary steps are limited by the organization filter;
            // otherwise "1=1" loads all of them.
            if (GARRERIAMain.IsMultiOrganization)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_salary_step", "str_pr_salary_step", GetOrganizationFilter());
            }
            else
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_salary_step", "str_pr_salary_step", "1=1");
            // Employee groups are always loaded unfiltered.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_group_employee", "str_hrm_group_employee", "1=1");
        }

        /// <summary>
        /// Adds no rules of its own beyond the base checks.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}

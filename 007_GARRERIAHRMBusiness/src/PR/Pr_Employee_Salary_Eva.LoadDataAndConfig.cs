/*
 * Loads evaluation work rows for one period into the shared DataSet, builds an empty table shape
 * for new entries, reloads lookup tables and deletes a period's rows. LoadDataConfig keeps a
 * salary config object and, once that object exists, rebuilds the column-to-position-type map that
 * Get_Cal_Pos_Type reads. LoadData and DeleteInDataWithCondition both take the period from
 * cb8d368a79b7aad7e47559a9683fcd4d0, and the delete ends by calling LoadData so the in-memory
 * table matches the database. LoadEmptyData sets the composite primary key, adds missing text
 * columns from ARR_LIST_COLUMN_TMP, creates the code list table and sorts the default view.
 */
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{

    public partial class Pr_Employee_Salary_Eva : ObjectBase
    {
        /// <summary>
        /// On the first call only the config object is created. Later calls copy the period start,
        /// form name and timekeeping type into it, reload its rows and rebuild mColumn_Pos_Type
        /// from scratch.
        /// </summary>
        public void LoadDataConfig(string _name_form)
        {
            c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;
            if (mPr_Employee_Salary_Config == null)
            {
                // TRANSFER_WEB is read through string concatenation, so a missing or null system
                // variable becomes an empty string and compares as false instead of throwing.
                mPr_Employee_Salary_Config = new Pr_Employee_Salary_Config(GARRERIAMain, ("" + GARRERIAMain.SystemVars["TRANSFER_WEB"]) == "1");
            }
            else
            {                 
                mPr_Employee_Salary_Config.Day_Start = cb8d368a79b7aad7e47559a9683fcd4d0;                
                // ToUpper is called on both fields, so the form name and
                // c70d6f5559b639748edaab1992ccf65d2 must be non-null when this branch runs.
                mPr_Employee_Salary_Config.FormName = c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
                mPr_Employee_Salary_Config.Timekeeping_type = c70d6f5559b639748edaab1992ccf65d2.ToUpper();
                mPr_Employee_Salary_Config.LoadData();

                // A new Hashtable drops the mappings from the previous load, so a column removed
                // from the config does not keep an old position type.
                mColumn_Pos_Type = new Hashtable();
                foreach (DataRow _row in mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    // Reading a field of a deleted DataRow throws DeletedRowInaccessibleException,
                    // so deleted rows are skipped before any access.
                    if (_row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // Only rows whose type is non-empty and not NONE get an entry. For example, a
                    // row with COL_NAME "X" and an empty type is left out, so
                    // Get_Cal_Pos_Type("X") returns an empty string.
                    if (("" + _row[Pr_Employee_Salary_Config_Key.CAL_POSITION_TYPE]) != String.Empty)
                    {
                        if (("" + _row[Pr_Employee_Salary_Config_Key.CAL_POSITION_TYPE]) != Pr_Calculate_Position_Type.NONE)
                        {
                            UpdateColumnPosType(_row[Pr_Employee_Salary_Config_Key.COL_NAME].ToString(), _row[Pr_Employee_Salary_Config_Key.CAL_POSITION_TYPE]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is an insert-or-overwrite, because Hashtable.Add throws on a duplicate key. When
        /// two config rows share a column name, the later row wins.
        /// </summary>
        public void UpdateColumnPosType(object key, object value)
        {
            if (mColumn_Pos_Type.ContainsKey(key))
            {
                mColumn_Pos_Type[key] = value;
            }
            else
            {
                mColumn_Pos_Type.Add(key, value);
            }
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
            {
                hashList_All_Column_Tmp.Add(key, value);
            }
        }
        /// <summary>
        /// The lookup uses the exact string key, so the case must match the COL_NAME text stored by
        /// LoadDataConfig. An unmapped column gives an empty string, not null.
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
            bool _Check_LockData = Check_LockData(cb8d368a79b7aad7e47559a9683fcd4d0);

            string strSQL = string.Empty;
            DbCommand cmd;
            // The query takes DATA_EVALUATE_WORK rows and left-joins employee, organization and
            // position data. It keeps the period start, the default employee status, the
            // organization filter, timekeeping types other than LISTTIME, and any base condition.
            // The PRIORITY_ORDER expression maps null or 0 to 1 and negatives to 0, so priorities
            // null, -3 and 5 sort as 1, 0 and 5, with ties ordered by employee code.
            strSQL = "SELECT	[ORGANIZATION_ID],[DM_ORGANIZATION].[NAME] AS ORGANIZATION_NAME," + GARRERIAMain.setField("[HRM_EMPLOYEE].[CODE] AS EMPLOYEE_CODE", "[HRM_EMPLOYEE].[CODE] AS EMPLOYEE_CODE") + ", "
                                    + GARRERIAMain.setField("[HRM_EMPLOYEE].[NAME] AS EMPLOYEE_NAME", "[HRM_EMPLOYEE].[NAME] AS EMPLOYEE_NAME ") + ", "
                                    + GARRERIAMain.setField("[HRM_EMPLOYEE].[NICK_NAME] AS EMPLOYEE_NICK_NAME", "[HRM_EMPLOYEE].[NICK_NAME] AS EMPLOYEE_NICK_NAME") + ", "
                                    + "[IMAGE_NAME] as IMAGEFILE,"
                                     + GARRERIAMain.setField("[HRM_EMPLOYEE].[POSITION_ID],[TMP].[NAME] AS POSITION_NAME", "[HRM_EMPLOYEE].[POSITION_ID],[TMP].[NAME] AS POSITION_NAME") + @",
                                    [HRM_EMPLOYEE].[CONTRACT_END_DATE]," + GARRERIAMain.setField("[HRM_EMPLOYEE].[DEPARTMENT_ID],[TMB],[ORDER_ORGANIZATION]", "[HRM_EMPLOYEE].[DEPARTMENT_ID],[TMB],[ORDER_ORGANIZATION]") + @",[HRM_EMPLOYEE].[Status] As Employee_Status,* 
                                    FROM	[DATA_EVALUATE_WORK]
                                    LEFT JOIN [HRM_EMPLOYEE]		
                                    ON [HRM_EMPLOYEE].[ID] = [DATA_EVALUATE_WORK].[EMPLOYEE_ID]
                                    LEFT JOIN [DM_ORGANIZATION]		
                                    ON [HRM_EMPLOYEE].[ORGANIZATION_ID] = [DM_ORGANIZATION].[ID]
                                left outer join (
				                    select " + GARRERIAMain.setField("[DM_POSITION].[ID] AS POSITION_ID,[DM_POSITION].[NAME] ", "[DM_POSITION].[ID] AS POSITION_ID,[DM_POSITION].[NAME] ")
                                    + @" ,[DM_POSITION].[IS_STATISTIC],[DM_POSITION].[IS_PART],[DM_POSITION].[IS_SOCIALIZATION],[DM_POSITION].[HAS_4_SHIFT],[DM_POSITION].[WITH_OT],[DM_POSITION].[INFORMATION_TECHNOLOGY],
				                    case when " + GARRERIAMain.Isnull() + @"(PRIORITY_ORDER,0) = 0 THEN 1 ELSE CASE WHEN " + GARRERIAMain.Isnull() + @"(PRIORITY_ORDER,0) <0 THEN 0 ELSE " + GARRERIAMain.Isnull() + @" (PRIORITY_ORDER,0) END END AS [PRIORITY_ORDER]  from [DM_POSITION]
                                ) as [TMP] on [HRM_EMPLOYEE].POSITION_ID = [TMP].POSITION_ID
                                WHERE (1=1) AND (DAY_START=@DATE_START) AND (" + GARRERIAMain.OrganizationFilter + @")
                                AND ([HRM_EMPLOYEE].[STATUS]=@STATUS)
                                AND " + GARRERIAMain.Isnull() + " ([TIMEKEEPING_TYPE],'') <> 'LISTTIME' " + base.Condittion + @"
                                ORDER BY [TMP].[PRIORITY_ORDER],[HRM_EMPLOYEE].[CODE]";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DATE_START", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DATE_END", DbType.DateTime, c8243badc6a5905726e2f04ab7b07a33a);
            // Only employees whose status equals the default status from Hr_Default_Values are
            // loaded.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));

            // Both the cached DataTable and the named table in DataSet are cleared before the
            // fill, so a reload replaces the earlier rows instead of adding to them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            foreach (DataRow _row in DataTable.Rows)
            {
                if (_row.RowState == DataRowState.Deleted)
                {
                    continue;
                }


                // Position_ID may hold segments joined by the platform directory separator, and
                // only the last segment is kept; on Windows "A\B\C" becomes "C". A value with no
                // separator, including an empty one (Split gives one element), is replaced by
                // POSITION_DEFAULT.
                string str_Position_ID = "" + _row["Position_ID"];
                string[] str_priority_order = str_Position_ID.Split(System.IO.Path.DirectorySeparatorChar);
                if (str_priority_order.Length > 1)
                {
                    string Position_ID = str_priority_order[str_priority_order.Length - 1];
                    _row["Position_ID"] = Position_ID;
                }
                else
                {
                    _row["Position_ID"] = _row["POSITION_DEFAULT"];
                }
                _row.EndEdit();
            }
            // AcceptChanges marks the Position_ID rewrites as unchanged, so they do not appear as
            // pending edits when changes are collected later.
            DataSet.AcceptChanges();


            // Setting RowFilter needs an IS_VAC_CHILDREN column in the loaded result; without it
            // the DataView throws when the filter is evaluated.
            view_DataTable_Total = new DataView(DataTable);
            view_DataTable_Total.Sort = "EMPLOYEE_ID ASC";
            view_DataTable_Total.RowFilter = "IS_VAC_CHILDREN=0";
        }
        public override void LoadEmptyData()
        {
            LoadOtherDm();

            // WHERE 1=2 matches no rows, so only the table schema is loaded into DataSet.
            string strSQL = string.Format(@"SELECT * FROM [{0}] WHERE 1=2", this.TableName);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            // The key is employee, period start and period end, so only one row is allowed per
            // employee per period. Adding a second row with the same three values throws
            // ConstraintException.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[Pr_Employee_Timekeeping_Key.EMPLOYEE_ID], DataTable.Columns[Pr_Employee_Timekeeping_Key.DAY_START], DataTable.Columns[Pr_Employee_Timekeeping_Key.DAY_END] };
            // Names from ARR_LIST_COLUMN_TMP that the schema lacks are added as string columns
            // with an empty-string default. Columns already in the table keep their database type.
            for (int idx_ARR_LIST_COLUMN_TMP = 0; idx_ARR_LIST_COLUMN_TMP < ARR_LIST_COLUMN_TMP.Length; idx_ARR_LIST_COLUMN_TMP++)
            {
                if (DataSet.Tables[TableName].Columns.Contains(ARR_LIST_COLUMN_TMP[idx_ARR_LIST_COLUMN_TMP]))
                {
                    continue;
                }
                DataColumn _column_Add = new DataColumn(ARR_LIST_COLUMN_TMP[idx_ARR_LIST_COLUMN_TMP], Type.GetType("System.String"));
                _column_Add.DefaultValue = "";
                DataSet.Tables[TableName].Columns.Add(_column_Add);
            }

            // The code list table is created once per DataSet. It is keyed by employee id alone,
            // so each employee can have at most one code list row.
            if (DataSet.Tables[Pr_Calculate_Config_Key.TABLE_CODE_LIST] == null)
            {
                System.Data.DataTable _detailConfig = new DataTable(Pr_Calculate_Config_Key.TABLE_CODE_LIST);
                _detailConfig.Columns.Add(Pr_Employee_Timekeeping_Key.EMPLOYEE_ID, System.Type.GetType("System.String"));
                _detailConfig.Columns.Add(Pr_Calculate_Config_Key.TABLE_CODE, System.Type.GetType("System.String"));
                _detailConfig.Columns.Add(Pr_Calculate_Config_Key.ORGANIZATION_ID, System.Type.GetType("System.String"));

                DataSet.Tables.Add(_detailConfig);
                DataSet.Tables[Pr_Calculate_Config_Key.TABLE_CODE_LIST].PrimaryKey = new DataColumn[] { DataSet.Tables[Pr_Calculate_Config_Key.TABLE_CODE_LIST].Columns[Pr_Employee_Timekeeping_Key.EMPLOYEE_ID] };
            }

            // view_DataTable is the table's DefaultView, so this sort also applies to any binding
            // that uses the default view. It needs an ITEM_ID column in the schema.
            view_DataTable = DataTable.DefaultView;
            view_DataTable.Sort = "EMPLOYEE_ID,ITEM_ID ASC";
        }
        public void DeleteInDataWithCondition()
        {
            DbTransaction transaction = null;
            try
            {
                string strSQL = string.Format("delete [{0}] WHERE [{1}]=@{1} and [{2}]=@{2}", TableName, Pr_Employee_Timekeeping_Key.DAY_START, Pr_Employee_Timekeeping_Key.DAY_END);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Employee_Timekeeping_Key.DAY_START, DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
                GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Employee_Timekeeping_Key.DAY_END, DbType.DateTime, c8243badc6a5905726e2f04ab7b07a33a);

                // An explicit transaction is opened only when logging is on and the system is
                // multi-site. On premise it runs on a new connection, using ReadUncommitted when
                // TRANSACTION_LEVEL is numeric. In online mode the DbMain transaction methods are
                // used and the local transaction stays null.
                if (IsDataLog)
                {
                    if (GARRERIAMain.IsMultiSite)
                    {
                        using (System.Data.Common.DbConnection systemConnect = GARRERIAMain.DbMain.CreateConnection())
                        {
                            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OnPremise)
                            {
                                systemConnect.Open();
                                if (Check.IsNumber(GARRERIAMain.SystemVars[TransactionKey.TRANSACTION_LEVEL]))
                                {
                                    transaction = systemConnect.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                                }
                                else
                                {
                                    transaction = systemConnect.BeginTransaction();
                                }
                            }
                            else
                            {
                                GARRERIAMain.DbMain.BeginTransactionOnline();
                            }
                            int result1 = GARRERIAMain.DbMain.ExecuteNonQuery(cmd, transaction);
                            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OnPremise)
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
                        int result = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    }
                }
                else
                {
                    int result = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
                // Reloading keeps DataTable and view_DataTable_Total in line with the database
                // after the delete.
                LoadData();
                return;
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed so that the original exception is the one passed
                // to HandlingDbException and rethrown.
                try
                {
                    if (GARRERIAMain.IsMultiSite)
                    {
                        transaction.Rollback();
                    }
                }
                catch (Exception) { }
                GARRERIAMain.ExceptionManager.HandlingDbException(ex, DataTable, TableNameOrig, IdField);
                // A bare throw keeps the original stack trace after the exception manager has
                // handled it.
                throw;
            }
        }
        /// <summary>
        /// Reloads the employee lookup into DataSet, filtered by organization in multi-organization
        /// mode and passed the literal '' otherwise, then reloads the timekeeping symbol table. The
        /// returned tables are held only in locals, so callers must read them from DataSet.
        /// </summary>
        public override void RefreshDm()
        {
            if (GARRERIAMain.IsMultiOrganization)
            {
                DataTable _DataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SysTable.DM_EMPLOYEE, DM_Employee_Key.S_DM_EMPLOYEE, GetOrganizationFilter());
            }
            else
            {
                DataTable _DataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SysTable.DM_EMPLOYEE, DM_Employee_Key.S_DM_EMPLOYEE, "''");
            }

            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SysTable.Pr_Timekeeping_Symbol, Pr_Timekeeping_Symbol_Key.S_Pr_Timekeeping_Symbol, "''");
        }
        /// <summary>
        /// Adds no rules of its own; every check comes from the base ObjectBase implementation.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}

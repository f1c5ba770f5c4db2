/*
 * Loads, creates and fills payroll salary warning rows for one timekeeping type and one day. A
 * warning mode, chosen by a config setting, reads rows through the Sp_Pr_Salary_Warning_Detail
 * stored procedure instead of the Pr_Salary_Warning table. The constructors store the day and
 * type, then call LoadData and LoadFields. LoadData and LoadEmptyData each fill the table named by
 * TableName in the shared DataSet, point DataTable at it and call LoadOtherDm to add lookup
 * tables. AddNew stamps new rows with the day, type, user and organization, and outside warning
 * mode CopyData uses AddNew to copy rows from Pr_TimeKeeping_Detail into this table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Salary_Warning: ObjectBase
    {
        /// <summary>
        /// Set only by the second constructor from the PR_SALARY_SHOW_WARNING config value.
        /// LoadFields, LoadData, LoadEmptyData and CopyData all branch on it, so it must be set
        /// before LoadData and LoadFields run.
        /// </summary>
        bool is_warning = false;
        /// <summary>
        /// Day passed as the TimeKeeping_Day parameter when loading, and the day stamped on new and
        /// copied rows.
        /// </summary>
        private DateTime day_start = DateTime.Today;
        /// <summary>
        /// Timekeeping type code. While it is empty, LoadData and CopyData do nothing, and a null
        /// value makes them throw when its Length is read.
        /// </summary>
        private string timekeeping_type = string.Empty;
        /// <summary>
        /// Cached by LoadOtherDm from GetOrganizationFilter after the lookup tables are checked.
        /// </summary>
        private string organizationfilter = string.Empty;

        /// <summary>
        /// Leaves is_warning false, so rows come from the Pr_Salary_Warning table and the four time
        /// fields are not registered; LoadData runs before LoadFields.
        /// </summary>
        public Pr_Salary_Warning(GARRERIAMain ftsmain, DateTime day_start
            , string datatype ):base(ftsmain,"Pr_Salary_Warning")
        {
            this.day_start = day_start;
            timekeeping_type = datatype;
            LoadData();
            LoadFields();
        }
        public Pr_Salary_Warning(GARRERIAMain ftsmain, DateTime day_start
         , string datatype,bool iswarning) : base(ftsmain, "Pr_Salary_Warning")
        {
            // The flag is on for any config value other than "0", and the default "0" leaves it
            // off. It is assigned before LoadData and LoadFields because both read it.
            is_warning = GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_SHOW_WARNING", "0")!="0";
            this.day_start = day_start;
            timekeeping_type = datatype;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Setting it only stores the day; LoadData must be called again for the loaded rows to
        /// match.
        /// </summary>
        public DateTime DayStart
        {
            get { return day_start; }
            set { day_start = value;
            }
        }

        /// <summary>
        /// Setting it only stores the code; LoadData must be called again to reload rows for the
        /// new type.
        /// </summary>
        public string TimeKeepingType
        {
            get { return timekeeping_type; }
            set
            {
                timekeeping_type = value;
                
            }
        }
        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call; each entry's last argument is true
        /// when its config key holds anything but "0". Nine fields are always added, and Work_In,
        /// Work_Out, Overtime_Start and Overtime_End are added only in warning mode, giving
        /// thirteen.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeKeeping_Value", DbType.Double, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_WARNING_VALUE_INT", "0") != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_Organization_ID", DbType.Int32, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_WARNING_GROUP_ID_INT", "0") != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_ID", DbType.Int32, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_WARNING_USER_ID_INT", "0") != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeKeeping_Type", DbType.String, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_TIME_KEEPING_TYPE_NVARCHAR", "0") != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeKeeping_Day", DbType.DateTime, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_TIME_KEEPING_DATE", "0") != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_Employee_ID", DbType.Int32, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_EMPLOYEE_ID_INT", "0") != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Warning_Hour", DbType.Double, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_HOURS_WARNING_BIT", "0") != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Warning_Lunch", DbType.Double, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_WATING_LUNCH_BIT", "0") != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remart", DbType.Double, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_REMART_NVARCHAR", "0") != "0"));
            if (is_warning)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_In", DbType.DateTime, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_WORK_IN_DATETIME", "0") != "0"));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Out", DbType.DateTime, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_WORK_OUT_DATETIME", "0") != "0"));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Overtime_Start", DbType.DateTime, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_OT_START_DATETIME", "0") != "0"));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Overtime_End", DbType.DateTime, GARRERIAMain.GetConfigInformationOrDefaulValue("PR_SALARY_OT_END_DATETIME", "0") != "0"));

            }
        }

        /// <summary>
        /// Ties this object to the CRUD_PR_SALARY_WARNING permission entry.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_PR_SALARY_WARNING;
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet does not already hold it, so
            // repeated LoadData calls reuse the first copy.
            if (DataSet.Tables.IndexOf("Pr_TimeKeeping_PhanLoai") < 0)
            {
                if (GARRERIAMain.IsMultiOrganization)
                {
                    // In multi-organization mode the type lookup is filtered by the organization
                    // filter, passed both as is and after Format.GetFieldNameWithoutTablePrefix
                    // with TimeKeeping_Type_Code.
                    string organization_filter = Format.GetFieldNameWithoutTablePrefix(GetOrganizationFilter(), "TimeKeeping_Type_Code");
                    DataTable tmp9 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_TimeKeeping_PhanLoai", "TimeKeeping_Type_Code", GetOrganizationFilter(), organization_filter);
                }
                else
                {
                    // In single-organization mode only type rows with organization 0 are loaded.
                    string organizationinformationfilter = "HR_Organization_ID = 0";
                    DataTable tmp9 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_TimeKeeping_PhanLoai", "TimeKeeping_Type_Code", "", organizationinformationfilter);
                }
            }
            if (DataSet.Tables.IndexOf("Tl_Employee_Contract_ACA") < 0)
            {
                DataTable tmp10 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Tl_Employee_Contract_ACA", "");
            }


            // Refreshed on every call, even when both lookups were already present.
            organizationfilter = GetOrganizationFilter();

        }

        /// <summary>
        /// Outside warning mode this gives the table its columns with no rows; in warning mode it
        /// loads the stored procedure result. Lookups are added after either.
        /// </summary>
        public override void LoadEmptyData()
        {

            string command_text = string.Empty;
            DbCommand com = null;
            if (is_warning == true)
            {
                command_text = "exec [Sp_Pr_Salary_Warning_Detail] @TimeKeeping_Type, @TimeKeeping_Day, "
                    + "@HR_Organization_ID, @User_ID";

            }
            else
            {
                // The always-false condition 1=2 returns no rows but still gives the table its
                // columns.
                command_text = "select * from Pr_Salary_Warning where 1=2";
            }
            com = GARRERIAMain.DbMain.GetSqlStringCommand(command_text);
            // The four parameters match the placeholders in the procedure call built above, in the
            // same order; the plain select needs none.
            if (is_warning == true)
            {
                GARRERIAMain.DbMain.AddInParameter(com, "TimeKeeping_Type", DbType.String, timekeeping_type);
                GARRERIAMain.DbMain.AddInParameter(com, "TimeKeeping_Day", DbType.DateTime, day_start);
                GARRERIAMain.DbMain.AddInParameter(com, "HR_Organization_ID", DbType.Int32, GARRERIAMain.UserInfo.OrganizationID);
                GARRERIAMain.DbMain.AddInParameter(com, "User_ID", DbType.Int32, GARRERIAMain.UserInfo.UserID);
            }

            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Nothing is loaded when the type is empty, so DataTable keeps whatever it held before.
        /// </summary>
        public override void LoadData()
        {

            string command_text = string.Empty;
            DbCommand com = null;
            if (timekeeping_type.Length > 0)
            {
                if (is_warning == true)
                {
                    // The command text is completed by Format.GetFullSQLForInsertOrUpdate with the
                    // current user's organization and user IDs.
                    command_text = Format.GetFullSQLForInsertOrUpdate("exec [Sp_Pr_Salary_Warning_Detail] @TimeKeeping_Type, @TimeKeeping_Day, "
                        , GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
                    com = GARRERIAMain.DbMain.GetSqlStringCommand(command_text);

                }
                else
                {
                    command_text = Format.GetFullSQLForInsertOrUpdate("select * from Pr_Salary_Warning "
                        , GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
                    com = GARRERIAMain.DbMain.GetSqlStringCommand(command_text);
                }
                if (DataSet.Tables[TableName] != null)
                {
                    // Rows from an earlier load are removed before the new result is read, so a
                    // change of day or type does not mix old rows in.
                    DataSet.Tables[TableName].Clear();
                }
                // Both modes get the type and day parameters here; the organization and user go
                // into the command text instead.
                GARRERIAMain.DbMain.AddInParameter(com, "TimeKeeping_Type", DbType.String, timekeeping_type);
                GARRERIAMain.DbMain.AddInParameter(com, "TimeKeeping_Day", DbType.DateTime, day_start);
                GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();
            }
        }

        /// <summary>
        /// New rows get the object's day and type plus the current user and organization; CopyData
        /// relies on these defaults and overwrites only the fields it copies.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow tmp2 = base.AddNew();
            tmp2["TimeKeeping_Day"] = day_start;
            tmp2["TimeKeeping_Type"] = timekeeping_type;
            tmp2["User_ID"] = GARRERIAMain.UserInfo.UserID;
            tmp2["HR_Organization_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            return tmp2;
        }
        /// <summary>
        /// Copies timekeeping detail rows for the given day into this table as new rows dated with
        /// the object's own day. It returns true only when at least one row is added; warning mode,
        /// an empty type and an empty result all return false.
        /// </summary>
        public bool CopyData(DateTime day_start, DateTime day_end)
        {
            
            string command_text = string.Empty;
            DbCommand com = null;

            if(is_warning == true)
            {
                return false;
            }
            if (timekeeping_type.Length > 0)
            {
                // Detail rows are selected by organization filter and type. The day parameter
                // gives the source day, taken from the method's day_start argument, not the field.
                command_text = Format.GetFullSQLForInsertOrUpdate("select * from Pr_TimeKeeping_Detail "
                    , GetOrganizationFilter());

                if (timekeeping_type.Length > 0)
                {
                    command_text = Format.ConcatSQLWhereClauseAnd(command_text
                           , GARRERIAMain.DbMain.BuildQuery("TimeKeeping_Type", timekeeping_type));
                }

                com = GARRERIAMain.DbMain.GetSqlStringCommand(command_text);
                GARRERIAMain.DbMain.AddInParameter(com, "TimeKeeping_Day", DbType.DateTime, day_start);

                GARRERIAMain.DbMain.LoadDataSet(com, DataSet, "Pr_TimeKeeping_Detail");
                // No detail rows means nothing to copy, so the method returns false before
                // DataTable is touched.
                if (DataSet.Tables["Pr_TimeKeeping_Detail"].Rows.Count == 0)
                {
                    return false;
                }

                int count_row_add = 0;
                // Above 25000 detail rows, the rows already in DataTable are cleared before
                // copying; at 25000 or fewer, new rows are added after the existing ones.
                if (DataSet.Tables["Pr_TimeKeeping_Detail"].Rows.Count > 25000)
                {
                    DataTable.Clear();
                }
                foreach (DataRow tmp_row in DataSet.Tables["Pr_TimeKeeping_Detail"].Rows)
                {
                    // Only detail rows whose state is not Deleted are copied, so rows the data
                    // set holds as deleted are skipped.
                    if (tmp_row.RowState != DataRowState.Deleted)
                    {
                        DataRow tmp_newrow = AddNew();
                        tmp_newrow["TimeKeeping_Type"] = timekeeping_type;

                        tmp_newrow["HR_Employee_ID"] = tmp_row["HR_Employee_ID"];
                        // The day comes from the field, not the argument, so rows read for the
                        // argument's day are stored under the object's day.
                        tmp_newrow["TimeKeeping_Day"] = this.day_start;
                        tmp_newrow["TimeKeeping_Value"] = tmp_row["TimeKeeping_Value"];
                        tmp_newrow["Note"] = tmp_row["Note"];
                        tmp_newrow["Remart"] = tmp_row["Remart"];

                        count_row_add += 1;
                    }
                }
                // For example, four detail rows of which one is deleted add three rows and return
                // true; if all are deleted the count stays 0 and the result is false.
                if (count_row_add > 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }


    }
}

/*
 * Builds the SQL text and parameters that fill this register object's DataTable from the
 * Hr_Register_Get_For_WEB procedure, then loads the result into DataSet under TableName.
 * GetAllFromSQL and GetSQlStringByLoad supply the shared "exec <procedure> " prefix.
 * LoadEmptyData, LoadDataByID and LoadData each extend that prefix, build a command through
 * GARRERIAMain.DbMain, clear any existing DataTable, load, and rebind DataTable to the refreshed
 * table. LoadData picks its filter from Condittion, the web flag, IsManage, pr_key, IsLoadNow, the
 * time_start/time_end pair and Job_Tran_Status_Id, reading them at call time, so they must be set
 * before it runs.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : Base.Classes.ObjectBase
    {
        #region Function
        /// <summary>
        /// Returns the bare procedure name with no exec keyword, so GetSQlStringByLoad and
        /// LoadEmptyData can put it after exec or append text to it.
        /// </summary>
        private string GetAllFromSQL()
        {
            return "Hr_Register_Get_For_WEB";
        }

        /// <summary>
        /// orderby holds the text placed after exec. Empty or null falls back to the procedure
        /// name, so GetSQlStringByLoad("") yields "exec Hr_Register_Get_For_WEB " and its trailing
        /// space lets callers append clauses directly.
        /// </summary>
        private string GetSQlStringByLoad(string orderby = "")
        {
            if (string.IsNullOrEmpty(orderby))
            {
                orderby = GetAllFromSQL();
            }
            return string.Concat("exec ", orderby, " ");
        }

        /// <summary>
        /// Returns an empty string while Step_Employee_Id is unset. Otherwise it joins the
        /// procedure name, f_Value (default STEP_1) and GARRERIAMain.PopulateString of
        /// Step_Employee_Id with no separators and no exec prefix.
        /// </summary>
        private string GetSQlStringByLoad2(string f_Value = "STEP_1")
        {

            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(f_Value))
                {

                    return string.Concat("Hr_Register_Get_For_WEB", GARRERIAMain.PopulateString("Step_Employee_Id"), "");
                }
                string[] data =
                {
                "Hr_Register_Get_For_WEB",f_Value,""
                ,GARRERIAMain.PopulateString("Step_Employee_Id"),""
                };
                return string.Concat(data);
            }

            return string.Empty;

        }

        /// <summary>
        /// Yields hr_register_load_alldata only while pr_key is set and an empty string otherwise,
        /// so callers can test the result for emptiness.
        /// </summary>
        private string GetSQlStringByLoad3()
        {
            if (!string.IsNullOrEmpty(pr_key))
            {
                return "hr_register_load_alldata";
            }
            return string.Empty;
        }
        #endregion
        /// <summary>
        /// Appends AND 1=0 to the procedure name before building the command. It then runs the same
        /// clear, load, rebind and LoadOtherDm steps as the other loaders, and finally assigns a
        /// new Sys_SendMail built from GARRERIAMain to cb95559af9d7067a0492dbe701b073801.
        /// </summary>
        public override void LoadEmptyData()
        {
            string selectGetAllOrderPaging = string.Concat(GetAllFromSQL(), " AND 1=0 ");
            string sqlGetAllOrderPaging = string.Concat("", GetSQlStringByLoad(selectGetAllOrderPaging), " ");
            DbCommand dmdGetAllOrderPaging = GARRERIAMain.DbMain.GetSqlStringCommand(sqlGetAllOrderPaging);

            // Clearing first stops rows from an earlier load from mixing with the new result,
            // because every load targets the same TableName in the same DataSet.
            if (DataTable != null)
                DataTable.Clear();


            GARRERIAMain.DbMain.LoadDataSet(dmdGetAllOrderPaging, DataSet, TableName);
            // DataTable is re-read from DataSet so it points at the table the load filled, even
            // when it was null before.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();

            cb95559af9d7067a0492dbe701b073801 = new Sys_SendMail(GARRERIAMain);
        }
        /// <summary>
        /// The text becomes exec &lt;procedure&gt; &lt;IdField&gt; = PopulateString(IdField), and
        /// the parameter added next, also named IdField and typed by IdFieldType, carries idvalue;
        /// the two must share that name for the value to bind.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] data =
            {
                "",GetSQlStringByLoad(""),""
                ,IdField," = ",GARRERIAMain.PopulateString(IdField)
            };
            string selectGetAllOrderPaging = string.Concat(data);
            DbCommand dmdGetAllOrderPaging = GARRERIAMain.DbMain.GetSqlStringCommand(selectGetAllOrderPaging);
            GARRERIAMain.DbMain.AddInParameter(dmdGetAllOrderPaging, IdField, IdFieldType, idvalue);

            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(dmdGetAllOrderPaging, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            string sqlGetAllOrderPaging = string.Concat("", GetSQlStringByLoad(""), " ");

            // A non-empty Condittion replaces every web-specific filter below and is appended
            // verbatim after WHERE.
            if (Condittion.Length > 0)
            {
                sqlGetAllOrderPaging = string.Concat(sqlGetAllOrderPaging, " WHERE ", Condittion);

            }
            else if (GARRERIAMain.IsWeb)
            {
                if (!IsManage)
                {
                    // With pr_key set, the value is compared to 1 and tied to the current user's
                    // EmployeeId through the company, creator and employee keys; SQL gives AND
                    // precedence over OR, so the final OR stands as its own alternative.
                    if (!string.IsNullOrEmpty(pr_key))
                    {
                        string[] data =
                    {
                        sqlGetAllOrderPaging
                        ," WHERE 1=", Functions.PopulateString(pr_key)
                        ," AND " + Common_Pr.CONST_COMPANY_KEY + "=",GARRERIAMain.UserInfo.EmployeeId
                        ," AND " + Common_Pr.CONST_USER_CREATED_KEY + "=",GARRERIAMain.UserInfo.EmployeeId
                        ," OR " + Common_Pr.CONST_EMPLOYEE_KEY + "=",GARRERIAMain.UserInfo.EmployeeId
                        ,""
                    };
                        sqlGetAllOrderPaging = string.Concat(data);
                    }
                    else
                    {
                        // Without pr_key, only rows created by the current user are listed, with
                        // the EmployeeId quoted as a literal.
                        sqlGetAllOrderPaging = string.Concat(sqlGetAllOrderPaging, " WHERE (" + Common_Pr.CONST_USER_CREATED_KEY + "='", GARRERIAMain.UserInfo.EmployeeId, "')");
                        // Year 1 is default(DateTime), so the range is added only when both
                        // time_start and time_end are set; a start alone adds nothing. The
                        // Functions helpers widen the start to the beginning of its day and the
                        // end to the end of its day.
                        if (time_start.Year != 1)
                        {
                            if (time_end.Year != 1)
                            {
                                string[] data =
                                {
                                    sqlGetAllOrderPaging
                                    ," AND " + Common_Pr.CONST_REGISTER_BEGIN_TIME_KEY + " between '", GARRERIA.Base.Utilities.Functions.ParseDateFullTimeStartDay(time_start)
                                    ,"' and '", GARRERIA.Base.Utilities.Functions.ParseDateFullTimeEndDay(time_end)
                                    ,"'"
                                };
                                sqlGetAllOrderPaging = string.Concat(data);
                            }
                        }
                        // Compares against the named status parameter that is added after the text
                        // is built, not against the value itself.
                        if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
                        {
                            sqlGetAllOrderPaging = string.Concat(sqlGetAllOrderPaging, " AND " + Common_Pr.CONST_JOB_TRANS_STATUS_KEY + "=", GARRERIAMain.PopulateString(Common_Pr.CONST_JOB_TRANS_STATUS_KEY), "");
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(pr_key))
                {
                    // For managers, PopulateString(pr_key) becomes the whole WHERE clause.
                    sqlGetAllOrderPaging = string.Concat(sqlGetAllOrderPaging, " WHERE ", Functions.PopulateString(pr_key), "");
                }
                else
                {
                    // With IsLoadNow, cond_1 narrows the user's created rows to spans covering the
                    // begin parameter, and cond_2 adds, as a separate OR alternative, rows lying
                    // between the begin and end parameters. Without IsLoadNow both are empty and
                    // ownership, employee or follow-staff match alone decides.
                    string cond_1 = IsLoadNow ? " AND " + Common_Pr.CONST_REGISTER_BEGIN_TIME_KEY + "<=@" + Common_Pr.CONST_REGISTER_BEGIN_TIME_KEY + " AND " + Common_Pr.CONST_REGISTER_END_TIME_KEY + ">=@" + Common_Pr.CONST_REGISTER_BEGIN_TIME_KEY : "";
                    string cond_2 = IsLoadNow ? " OR (" + Common_Pr.CONST_REGISTER_BEGIN_TIME_KEY + ">=@" + Common_Pr.CONST_REGISTER_BEGIN_TIME_KEY + " AND " + Common_Pr.CONST_REGISTER_END_TIME_KEY + "<=@" + Common_Pr.CONST_REGISTER_END_TIME_KEY + ")" : "";
                    string[] data =
                    {
                        sqlGetAllOrderPaging
                        ," WHERE ((" + Common_Pr.CONST_USER_CREATED_KEY + "='"
                        ,GARRERIAMain.UserInfo.EmployeeId
                        , "')"
                        , cond_1
                        , " OR (" + Common_Pr.CONST_EMPLOYEE_KEY + "='"
                        ,GARRERIAMain.UserInfo.EmployeeId
                        , "')"
                        ,cond_2
                        , " OR " + Common_Pr.CONST_REGISTER_FOLLOW_STAFF_KEY + "='"
                        ,GARRERIAMain.UserInfo.EmployeeId
                        , "')"
                    };
                    sqlGetAllOrderPaging = string.Concat(data);
                    // Same range rule as the non-manage branch: both dates must be set.
                    if (time_start.Year != 1)
                    {
                        if (time_end.Year != 1)
                        {
                            string[] data1 =
                            {
                                sqlGetAllOrderPaging
                                ," AND " + Common_Pr.CONST_REGISTER_BEGIN_TIME_KEY + " between '", GARRERIA.Base.Utilities.Functions.ParseDateFullTimeStartDay(time_start)
                                ,"' and '", GARRERIA.Base.Utilities.Functions.ParseDateFullTimeEndDay(time_end)
                                ,"'"
                            };
                            sqlGetAllOrderPaging = string.Concat(data1);
                        }
                    }
                    if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
                    {
                        sqlGetAllOrderPaging = string.Concat(sqlGetAllOrderPaging, " AND " + Common_Pr.CONST_JOB_TRANS_STATUS_KEY + "=", GARRERIAMain.PopulateString(Common_Pr.CONST_JOB_TRANS_STATUS_KEY), "");
                    }
                }

            }
            // Outside the web the range uses the begin and end parameters instead of literal date
            // strings.
            if (!GARRERIAMain.IsWeb)
            {
                if (time_start.Year != 1)
                {
                    if (time_end.Year != 1)
                    {
                        string[] data =
                        {
                            sqlGetAllOrderPaging
                            ," WHERE " + Common_Pr.CONST_REGISTER_BEGIN_TIME_KEY + " between "
                            ,GARRERIAMain.PopulateString(Common_Pr.CONST_REGISTER_BEGIN_TIME_KEY)
                            ," and "
                            ,GARRERIAMain.PopulateString(Common_Pr.CONST_REGISTER_END_TIME_KEY)
                        };
                        sqlGetAllOrderPaging = string.Concat(data);
                    }
                }
            }
            DbCommand dmdGetAllOrderPaging;



            dmdGetAllOrderPaging = GARRERIAMain.DbMain.GetSqlStringCommand(sqlGetAllOrderPaging);

            // Both dates are truncated to midnight, so a start at 14:30 binds as 00:00 of that
            // day, and the end also binds as 00:00 of its own day.
            if (time_start.Year != 1)
            {
                if (time_end.Year != 1)
                {
                    GARRERIAMain.DbMain.AddInParameter(dmdGetAllOrderPaging, Common_Pr.CONST_REGISTER_BEGIN_TIME_KEY, DbType.DateTime, new DateTime(time_start.Year, time_start.Month, time_start.Day, 0, 0, 0));//load from begin day to end day
                    GARRERIAMain.DbMain.AddInParameter(dmdGetAllOrderPaging, Common_Pr.CONST_REGISTER_END_TIME_KEY, DbType.DateTime, new DateTime(time_end.Year, time_end.Month, time_end.Day, 0, 0, 0));
                }
            }
            // The status parameter is added on every call, even when Job_Tran_Status_Id is empty
            // and no clause names it.
            GARRERIAMain.DbMain.AddInParameter(dmdGetAllOrderPaging, Common_Pr.CONST_JOB_TRANS_STATUS_KEY, DbType.String, Job_Tran_Status_Id);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dmdGetAllOrderPaging, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Desktop only: rows with a non-blank employee list get the names from
            // GetListEmployeeName in the new-approver column, and rows with a non-blank follow
            // list get theirs in the CC column.
            if (!GARRERIAMain.IsWeb)
            {
                foreach (DataRow item in DataTable.Rows)
                {
                    if (item[Common_Pr.CONST_EMPLOYEE_KEY].ToString().Trim().Length > 0)
                    {
                        item[Common_Pr.CONST_NEW_APPROVER_KEY] = GetListEmployeeName(item[Common_Pr.CONST_EMPLOYEE_KEY].ToString());
                    }
                    if (item[Common_Pr.CONST_EMPLOYEE_FOLLOW_KEY].ToString().Trim().Length > 0)
                    {
                        item[Common_Pr.CONST_CC_KEY] = GetListEmployeeName(item[Common_Pr.CONST_EMPLOYEE_FOLLOW_KEY].ToString());
                    }
                }
            }
            // AcceptChanges marks every row Unchanged, so the name columns written above do not
            // show as pending edits when this table is saved later.
            DataTable.AcceptChanges();
        }
    }
}

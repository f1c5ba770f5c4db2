/*
 * Builds and runs the SQL that fills this object's leave table, and triggers mail sending for it.
 * LoadData appends AND clauses for leave type, order type, date range, status, a web manager view
 * and a register view to a SELECT over the {TABLE} placeholder. It then binds the matching
 * parameters and reloads DataSet under TableName, replacing DataTable. LoadEmptyData runs only the
 * HSMT_VIA filter. Private helpers return SQL fragments. EmailService and SendTaskService pick a
 * mail path from system variables and report failure as a message string instead of throwing.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        private string mSearchFilter;

        /// <summary>
        /// Chooses the date column to filter on. Only an exact, case-sensitive match of Datefilter
        /// to "A.LEAVE_DATE_TO" selects that column; null, empty or any other value falls back to
        /// A.LEAVE_DATE_FROM.
        /// </summary>
        private string DateValiable()
        {
            if (ConvertUtility.ToString(Datefilter).Equals("A.LEAVE_DATE_TO"))
            {
                return "A.LEAVE_DATE_TO";
            }
            else
            {
                return "A.LEAVE_DATE_FROM";
            }
        }
        /// <summary>
        /// Fixed markers compared against HSMT_VIA by the filter builders below.
        /// </summary>
        private string StepEmployeeStatus1()
        {
            return "STEP_EMPLOYEE_STATUS_1";
        }
        private string StepEmployeeStatus2()
        {
            return "STEP_EMPLOYEE_STATUS_2";
        }

        /// <summary>
        /// Produces a clause excluding rows whose HSMT_VIA equals the marker; ISNULL maps NULL to
        /// '' so such rows pass. An empty or omitted argument means STEP_EMPLOYEE_STATUS_1, e.g.
        /// LoadData's call with "" yields ISNULL(HSMT_VIA,'')&lt;&gt;'STEP_EMPLOYEE_STATUS_1'.
        /// </summary>
        private string _WhereFtmDefault(string ladingControl = "")
        {
            if (string.IsNullOrEmpty(ladingControl))
            {
                ladingControl = StepEmployeeStatus1();
            }
            return "ISNULL(HSMT_VIA,'')<>'" + ladingControl + "'";
        }
        /// <summary>
        /// Builds the same text as _WhereFtmDefault for the same argument.
        /// </summary>
        private string _WhereFtmDefault_Icon(string ladingControl = "")
        {
            if (string.IsNullOrEmpty(ladingControl))
            {
                ladingControl = StepEmployeeStatus1();
            }
            return "ISNULL(HSMT_VIA,'')<>'" + ladingControl + "'";
        }
        /// <summary>
        /// Returns a STEP_EMPLOYEE_ID fragment using the provider-specific parameter name, but only
        /// when Step_Employee_Id is set; otherwise empty, so callers must handle an empty clause.
        /// </summary>
        private string _STEP_NOW(string View = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                return "A.STEP_EMPLOYEE_ID = '" + GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID") + " ";
            }
            return string.Empty;
        }
        /// <summary>
        /// When Step_Employee_Id is set, returns an existence subquery over the #TRAN# placeholder
        /// that inserts View as raw SQL and requires IS_ACCEPT_APPROVE = 1 and a non-deleted row;
        /// otherwise empty.
        /// </summary>
        private string _ACCEPT_NOW(string View = "ACCEPT_NOW")
        {
            string output;
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                output = "(SELECT TOP 1 1 FROM #TRAN# WHERE " + View + " AND ISNULL(IS_ACCEPT_APPROVE,0) = 1 AND DELETE_FLAG<>'Y') ";

                return output;
            }
            else
            {
                output = "";
            }
            return output;
        }

        /// <summary>
        /// Same shape as _ACCEPT_NOW but requires IS_ACCEPT_APPROVE other than 1 and a POSITION_ID
        /// match; slots 1 and 3 of the array are filled before concatenation.
        /// </summary>
        private string _ACCEPT_STEP(string View = "ACCEPT_NOW")
        {
            string output;
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                string[] v = new string[]
                {
                    "(SELECT TOP 1 1 FROM #TRAN# WHERE ",
                    null,
                    " AND ISNULL(IS_ACCEPT_APPROVE,0) <> 1 AND DELETE_FLAG<>'Y' AND POSITION_ID = '",
                    null,
                    "')"
                };

                v[1] = View;
                v[3] = GARRERIAMain.BuildParameterName("POSITION_ID");

                output = string.Concat(v);

                return output;
            }
            else
            {
                output = "";
            }
            return output;
        }
        /// <summary>
        /// The #PRKEYLIST# placeholder must be replaced with the key list by the caller before
        /// execution.
        /// </summary>
        private string _PrkeyList()
        {
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                return "A.HR_EMPLOYEE_LEAVE_ID IN (#PRKEYLIST#)";
            }
            else
            {
                return "";
            }
        }
        private string _Status()
        {
            if (!string.IsNullOrEmpty(Status))
            {
                return "A.STATUS=@STATUS";
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// A missing or unconvertible HR_EMPLOYEE_VERSION leaves 0 and gives an empty string. Only
        /// version 2 yields a CASE that maps an employee listed in a concurrently detail row with
        /// an existing header to 'OTHER_EMPLOYEE_CONCURRENTLY', and otherwise to A.HR_EMPLOYEE_ID.
        /// </summary>
        private string _emp_version_id()
        {
            int empVersion = 0;
            string output = "";
            try
            {
                empVersion = Convert.ToInt32(GARRERIAMain.SystemVars["HR_EMPLOYEE_VERSION"]);
            }
            catch
            {
            }
            if (empVersion == 2)
            {
                output = @"CASE WHEN EXISTS(SELECT TOP 1 1 FROM HR_EMPLOYEE_CONCURRENTLY WHERE HR_EMPLOYEE_CONCURRENTLY_ID = (SELECT TOP 1 HR_EMPLOYEE_CONCURRENTLY_ID 
                                                 FROM HR_EMPLOYEE_CONCURRENTLY_DETAIL WHERE HR_EMPLOYEE_ID = A.HR_EMPLOYEE_ID)) 
                                                    THEN 'OTHER_EMPLOYEE_CONCURRENTLY' ELSE A.HR_EMPLOYEE_ID END ";
            }
            return output;
        }
        /// <summary>
        /// The marker passed is "STEP_EMPLOYEE_STATUS_1" + "0", i.e. STEP_EMPLOYEE_STATUS_10, so
        /// only rows with that HSMT_VIA are left out.
        /// </summary>
        public override void LoadEmptyData()
        {

            string Sql = StepEmployeeStatus1() + "0";

            // Doubled braces survive string.Format as the literal [{TABLE}] placeholder.
            string Com = string.Format(@"SELECT *
                                         FROM [{{TABLE}}] 
                                         WHERE {0}", _WhereFtmDefault(Sql));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Com);
            if (DataTable != null)
            {
                // Rows are cleared first so the load replaces rather than appends.
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            // Refreshes the organization filter before the query is built.
            mOrganizationFilter = GetOrganizationFilter();
            string Sql = string.Empty;            
            DbCommand cmd;

            // The leading "WHERE 1=1" lets every later clause start with AND, and the web branch
            // below finds this exact text to splice its joins in front of it.
            Sql = "SELECT A.* FROM [{TABLE}] A WHERE 1=1 AND " + _WhereFtmDefault("");


            if (!string.IsNullOrEmpty(this.Condittion))
            {
                // Condittion is appended raw, and only when it mentions HR_EMPLOYEE_LEAVE_TYPE_ID;
                // any other condition is ignored.
                if (Condittion.Contains("HR_EMPLOYEE_LEAVE_TYPE_ID"))
                {
                    Sql +=string.Format(" AND {0}", Condittion);
                }
            }
            if (!string.IsNullOrEmpty(mSearchFilter))
            {
                Sql = Sql + " AND A.ORDER_TYPE=@ORDER_TYPE";
            }
            // Both bounds must be on or after 1900-01-01, so a default DateTime skips the range.
            // The dates go in as ParseDate literals, not parameters.
            if (Start >= new DateTime(1900, 1, 1))
            {
                if (End >= new DateTime(1900, 1, 1))
                {
                    string[] v = new string[]
                    {
                        Sql,
                        " AND ",
                        null,
                        " BETWEEN ",
                        null,
                        " AND ",
                        null,
                        " "
                    };
                    v[2] = this.DateValiable();
                    v[4] = GARRERIA.Base.Utilities.Functions.ParseDate(Start);
                    v[6] = GARRERIA.Base.Utilities.Functions.ParseDate(End);

                    Sql = string.Concat(v);
                }
            }
            if (!string.IsNullOrEmpty(Status))
            {
                Sql = Sql + " AND A.STATUS=@STATUS";
            }

            // For a web manager, joins EMP on the logged-in employee and requires that employee to
            // have an email. It then drops rows belonging to that employee. With IsLoadNow it also
            // joins the CC employee and requires a CC email.
            if (GARRERIAMain.IsWeb && IsManage)
            {
                string cc_empID = this.IsLoadNow ? " LEFT JOIN HR_EMPLOYEE CC (NOLOCK) ON A.CC_EMPLOYEE_ID=CC.HR_EMPLOYEE_ID " : "";
                string laden_cuadore = this.IsLoadNow ? " AND COALESCE(CC.EMAIL,'')<>'' " : "";
                string[] v = new string[]
                {
                    Sql.Replace(" WHERE 1=1", " LEFT JOIN HR_EMPLOYEE EMP (NOLOCK) ON EMP.HR_EMPLOYEE_ID IN (@LOGIN_EMPLOYEE_ID) " + cc_empID + " WHERE 1=1"),
                    " AND COALESCE(EMP.EMAIL,'')<>'' AND A.HR_EMPLOYEE_ID NOT IN (",
                    "@LOGIN_EMPLOYEE_ID",
                    ") ",
                    laden_cuadore,
                    " AND A.HR_EMPLOYEE_ID<>",
                    "@LOGIN_EMPLOYEE_ID",
                    " "
                };
                Sql = string.Concat(v);
            }

            // Register mode adds parameterized bounds checked by Year > 1900. When both dates are
            // set, these sit alongside the BETWEEN literal added above.
            if (is_Register)
			{
                if (Start.Year > 1900)
                {
                    Sql = Sql + " AND " + this.DateValiable() + ">=@LEAVE_DATE_FROM";
                }
                if(End.Year > 1900)
                {
                    Sql = Sql + " AND " + this.DateValiable() + "<=@LEAVE_DATE_TO";
                }          
                if (!string.IsNullOrEmpty(employee_id_reg))
				{
                    Sql += " AND A.CERTIFIED_EMPLOYEE_ID=@CERTIFIED_EMPLOYEE_ID ";
                }
            }
            // Newest leave start first.
            Sql += " ORDER BY A.LEAVE_DATE_FROM DESC ";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);

            // Parameters are bound under the same conditions that added their placeholders;
            // @LOGIN_EMPLOYEE_ID comes from the current user's EmployeeId.
            if (GARRERIAMain.IsWeb && IsManage)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "LOGIN_EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            }
            if (!string.IsNullOrEmpty(mSearchFilter))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "ORDER_TYPE", DbType.String, mSearchFilter);
            }
            if (!string.IsNullOrEmpty(employee_id_reg))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "CERTIFIED_EMPLOYEE_ID", DbType.String, this.employee_id_reg);

            }
            // Outside register mode, both dates are bound only when the BETWEEN block would also
            // have run.
            if (is_Register)
            {
                if (Start >= new DateTime(1900, 1, 1))
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "LEAVE_DATE_FROM", DbType.DateTime, Start);
                }
                if (End >= new DateTime(1900, 1, 1))
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "LEAVE_DATE_TO", DbType.DateTime, End);
                }
            }
            else
            {
                if (Start >= new DateTime(1900, 1, 1))
                {
                    if (End >= new DateTime(1900, 1, 1))
                    {
                        GARRERIAMain.DbMain.AddInParameter(cmd, "LEAVE_DATE_FROM", DbType.DateTime, Start);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "LEAVE_DATE_TO", DbType.DateTime, End);
                    }
                }
            }
            if (!string.IsNullOrEmpty(Status))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, Status);
            }

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The helper leave object is created once and reused on later loads.
            if (mHr_Employee_Leave == null)
            {
                mHr_Employee_Leave = new GARRERIA.HRMBusiness.HR.Hr_Employee_Leave(GARRERIAMain, IsOtherDm:true, IsWeb: true);
            }
        }
        /// <summary>
        /// Checks run in a fixed order. WORK_FOR_HOME_SERVICE returns a fixed message.
        /// LEAVE_SERVICE delegates to SendTaskService. Otherwise order types are fetched with
        /// TRANSPORT_MODEL_TYPE, or JOB_OFFER_BY_POSITION when isByPosition is set. A system
        /// variable that can't be read counts as false.
        /// </summary>
        public string EmailService(bool isByPosition = false)
        {
            bool wfhService = false;
            try
            {
                wfhService = ConvertUtility.ToBoolean(GARRERIAMain.SystemVars["WORK_FOR_HOME_SERVICE"]);
            }
            catch
            {
            }
            if (wfhService)
            {
                return "GỬI MAIL DEPLOY WFH SERVICE";
            }
            bool leaveService = false;
            try
            {
                leaveService = ConvertUtility.ToBoolean(GARRERIAMain.SystemVars["LEAVE_SERVICE"]);
            }
            catch
            {
            }
            if (leaveService)
            {
                return SendTaskService();
            }
            // Exceptions are captured, not rethrown: an empty result means success, and any other
            // value is the exception message.
            Exception ex = null;
            try
            {
                string orderType = "ORDER_TYPE";
                string tranType = "TRANSPORT_MODEL_TYPE";
                if (!isByPosition)
                {
                    JobOfferManagement.Job_Tran_Config.GetOrderTypes(GARRERIAMain, TableName, orderType, tranType);
                }
                else
                {
                    orderType = "ORDER_TYPE";
                    tranType = "JOB_OFFER_BY_POSITION";
                    JobOfferManagement.Job_Tran_Config.GetOrderTypesByPosition(GARRERIAMain, TableName, orderType, tranType);
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException exception)
            {
                ex = exception;
            }
            catch (Exception exception)
            {
                ex = exception;
            }
            if (ex == null)
            {
                return string.Empty;
            }
            return ex.Message;
        }
        /// <summary>
        /// Sends task-service mail for TableName and returns empty on success or the exception
        /// message on failure.
        /// </summary>
        public string SendTaskService()
        {
            Exception ex = null;
            try
            {
                JobOfferManagement.Job_Tran_Config.SendEmail_TaskService(GARRERIAMain, TableName);
            }
            catch (GARRERIA.Base.Systems.GARRERIAException exception)
            {
                ex = exception;
            }
            catch (Exception exception)
            {
                ex = exception;
            }
            if (ex == null)
            {
                return string.Empty;
            }
            return ex.Message;
        }

    }
}

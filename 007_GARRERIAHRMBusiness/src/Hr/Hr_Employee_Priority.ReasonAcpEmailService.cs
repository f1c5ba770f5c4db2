/*
 * Reads reason data and triggers mail dispatch for employee priority records. The two query
 * methods build command text by appending literal names and provider-formatted parameter
 * placeholders to an ObjectNames prefix. They bind values, then either fold the returned rows into
 * one reason string or report whether a scalar came back. EmailService checks two system variables
 * in turn. Depending on them, it returns a label key, hands off to SendTaskService, or asks
 * Job_Tran_Config to process order types. Both service methods return an empty string on success
 * and the caught exception's message otherwise.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Priority : GARRERIA.Base.Classes.ObjectBase
    {
        #region STORE

        /// <summary>
        /// Returns every matching row's reason joined into one string, or an empty string when the
        /// query yields a null table or no rows.
        /// </summary>
        public string GetReasonAcp_Employee(string employee_id, DateTime start_date, DateTime end_date)
        {
            string reason = string.Empty;
            try
            {
                string old_acp_info = string.Empty;
                // old_acp_info is read only when the object's loaded DataTable holds exactly one
                // row; with zero or several rows, an empty string is bound instead.
                if (this.DataTable != null)
                {
                    if (DataTable.Rows.Count == 1)
                    {
                        old_acp_info = DataTable.Rows[0]["acp_info"].ToString();
                    }
                }
                // Entries after the prefix alternate between a literal name and a
                // BuildParameterName placeholder, and string.Concat joins them with no separator.
                string[] param = new string[17];
                param[0] = ObjectNames.SP_GET;
                param[1] = "employee_id";
                param[2] = GARRERIAMain.BuildParameterName("employee_id");
                param[3] = "old_acp_info";
                param[4] = GARRERIAMain.BuildParameterName("acp_info");
                param[5] = "start_date";
                param[6] = GARRERIAMain.BuildParameterName("start_date");
                param[7] = "end_date";
                param[8] = GARRERIAMain.BuildParameterName("end_date");
                param[9] = "table_name";
                param[10] = GARRERIAMain.BuildParameterName("start_date");
                param[11] = "user_id";
                param[12] = GARRERIAMain.BuildParameterName("end_date");
                param[13] = "org_id";
                param[14] = GARRERIAMain.BuildParameterName("start_date");
                param[15] = "lang_id";
                param[16] = GARRERIAMain.BuildParameterName("end_date");
                string commandText = string.Concat(param);
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                // Four values are bound here, under the names passed to BuildParameterName above.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "acp_info", DbType.String, old_acp_info);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "start_date", DbType.DateTime, start_date);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "end_date", DbType.DateTime, end_date);
                DataTable tmpTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, ObjectNames.PROGRAM_NOT_NECESSARY_SP_GET_FORMAT);
                if (tmpTable != null)
                {
                    if (tmpTable.Rows.Count > 0)
                    {
                        foreach (DataRow row in tmpTable.Rows)
                        {
                            // iSpace is 10 minus the type id length, so an id of "AB12" gives 6
                            // and the prefix "RC_6". An id longer than ten characters gives a
                            // negative number, such as "RC_-2" for twelve characters.
                            int iSpace = 10 - row["acp_type_id"].ToString().Length;
                            // Each row appends "RC_n - TYPE / name / reason" with the type id
                            // upper-cased, and consecutive rows are joined with no separator
                            // between them.
                            reason += string.Format(string.Concat("RC_", iSpace.ToString(), " - {0} / {1} / {2}"), row["acp_type_id"].ToString().ToUpper(), row["acp_name"].ToString(), row["acp_reason"].ToString());
                        }
                    }
                }
                return reason;
            }
            catch (Exception err) { throw err; }
        }

        /// <summary>
        /// Returns true whenever the command yields any non-null, non-DBNull scalar, so a value
        /// such as 0 or false still counts as found.
        /// </summary>
        public bool CheckReasonAcp_Employee(string employee_id, DateTime start_date, DateTime end_date)
        {
            try
            {
                string result = string.Empty;
                string[] param = new string[16];
                param[0] = ObjectNames.SP_CHECK;
                param[1] = GARRERIAMain.BuildParameterName("employee_id");
                param[2] = "old_acp_info";
                param[3] = GARRERIAMain.BuildParameterName("start_date");
                param[4] = "start_date";
                param[5] = GARRERIAMain.BuildParameterName("end_date");
                param[6] = "end_date";
                param[7] = GARRERIAMain.BuildParameterName("start_date");
                param[8] = "table_name";
                param[9] = GARRERIAMain.BuildParameterName("end_date");
                param[10] = "user_id";
                param[11] = GARRERIAMain.BuildParameterName("start_date");
                param[12] = "org_id";
                param[13] = GARRERIAMain.BuildParameterName("end_date");
                param[14] = "lang_id";
                string commandText = string.Concat(param);
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "start_date", DbType.DateTime, start_date);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "end_date", DbType.DateTime, end_date);
                // ExecuteScalar returns only the first column of the first row.
                object tmpResult = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                if (tmpResult != null && tmpResult != DBNull.Value)
                {
                    return true;
                }
                return false;
            }
            catch (Exception err) { throw err; }
        }
        #endregion STORE
        #region APISERVICE

        /// <summary>
        /// Looks the id up by primary key in the hr_employees table of the loaded DataSet and
        /// returns true when a row is found. DataRowCollection.Find throws if that table has no
        /// primary key, and the exception propagates.
        /// </summary>
        public bool ChekInvalidEmployeeId(string employeeId)
        {
            try
            {
                var emp = DataSet.Tables["hr_employees"].Rows.Find(employeeId);
                if (emp != null) { return true; }
                return false;
            }
            catch (Exception err) { throw err; }
        }

        /// <summary>
        /// The checks run in a fixed order: CheckOrderType first, then IsUseTaskMailQueue, then the
        /// order-type processing. A missing or non-boolean system variable is swallowed by its
        /// empty catch and treated as false.
        /// </summary>
        public string EmailService(bool isByPosition=false)
        {
            var isCheckOrderType = false;
            try
            {
                isCheckOrderType = Convert.ToBoolean(GARRERIAMain.SystemVars["CheckOrderType"]);
            }
            catch (Exception) { }
            if (isCheckOrderType)
            {
                // When CheckOrderType is true, the method returns this label key without sending
                // anything.
                return "lbl_allowed_mail_service";
            }
            var isUserTaskMail = false;
            try
            {
                isUserTaskMail = Convert.ToBoolean(GARRERIAMain.SystemVars["IsUseTaskMailQueue"]);
            }
            catch (Exception) { }
            if (isUserTaskMail)
            {
                return SendTaskService();
            }
            Exception okExecute = null;
            try
            {
                // The table name and org id are fixed values, passed alongside this object's own
                // TableName.
                var tableName = "HT_NGHI_VIEC_1_HD"; var orgId = "368";
                // isByPosition chooses between GetOrderTypes and GetOrderTypesByPosition, and both
                // calls receive the same arguments.
                if (!isByPosition)
                {
                    Job_Tran_Config.GetOrderTypes(GARRERIAMain, TableName, tableName, orgId);
                }
                else
                {
                     orgId = "368";
                    Job_Tran_Config.GetOrderTypesByPosition(GARRERIAMain, TableName, tableName, orgId);
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException fe) { okExecute = fe; }
            catch (Exception err) { okExecute = err; }
            // An empty string signals success. GARRERIAException and any other exception are
            // handled the same way, with the message returned.
            if (okExecute == null) { return string.Empty; }
            return okExecute.Message;
        }

        /// <summary>
        /// Sends through the task-service mail path and keeps EmailService's contract: an empty
        /// string on success, otherwise the caught exception's message.
        /// </summary>
        public string SendTaskService()
        {
            Exception okExecute = null;
            try
            {
                Job_Tran_Config.SendEmail_TaskService(GARRERIAMain, TableName);
            }
            catch (GARRERIA.Base.Systems.GARRERIAException fe) { okExecute = fe; }
            catch (Exception err) { okExecute = err; }
            if (okExecute == null) { return string.Empty; }
            return okExecute.Message;
        }

        #endregion APISERVICE
    }
}

/*
 * Counts one employee's leave records and totals their days, using filters drawn from the object's
 * state. CountAllData builds its SQL text in steps: a fixed base query first, then AND clauses
 * chosen by the manage and step flags, status text, a date range and organization and position
 * values. It then binds every named parameter, whether or not the text uses it, and loads the
 * result through DbMain. The four row predicates compare a DataRow's Pr_Org_Id with
 * c7997ce08e2789922a15a3c724e840047. Data_Leave is a nested holder for a leave, a day count and a
 * message.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Returns the aggregate result as a DataTable named base.TableName. The query has no GROUP
        /// BY, so it yields one row even when nothing matches.
        /// </summary>
        public DataTable CountAllData()
        {
            DbCommand cmd = null;
            string sqlCommand = string.Empty;
            // Nine pieces are joined with string.Concat, so each slot must hold its piece of text
            // in order for the SQL to come out valid.
            string[] parts = new string[9];
            // The LEFT JOINs keep leaves that have no job transaction or no workflow manager.
            // ISNULL turns the empty-set SUM into 0, so TOTAL_DAY is 0 rather than NULL when
            // NUM_DATA is 0.
            parts[0] = @"SELECT COUNT(Employee_Leave_Id) AS NUM_DATA, ISNULL(SUM(Number_Day), 0) AS TOTAL_DAY
                        FROM  HRM_EMPLOYEE_LEAVE LEFT JOIN
                      HR_JOB_TRANS ON HRM_EMPLOYEE_LEAVE.Job_Tran_Id = HR_JOB_TRANS.Job_Tran_Id LEFT JOIN
                      HR_WORK_FLOW_MANAGER ON HR_JOB_TRANS.WF_Manager_Id = HR_WORK_FLOW_MANAGER.Work_Flow_Manager_Id
                        WHERE HRM_EMPLOYEE_LEAVE.Employee_Id = ";
            // This placeholder is bound further down to the value of Step_Employee_Id, not to a
            // separate employee field.
            parts[1] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("Employee_Id");
            // The REJECT and CANCEL constants go into the text as quoted literals, not as
            // parameters, so leaves in either status never count.
            parts[2] = " AND HRM_EMPLOYEE_LEAVE.Status NOT IN ('";
            parts[3] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.REJECT;
            parts[4] = "', '";
            parts[5] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL;
            parts[6] = "') AND ";
            // GetTables supplies the prefix for the Inactive column, so only rows with Inactive =
            // 0 count.
            parts[7] = GetTables("HRM_EMPLOYEE_LEAVE");
            parts[8] = ".Inactive = 0";
            sqlCommand = string.Concat(parts);
            // The GW parameter is bound whatever happens here; only the clause that uses it
            // depends on the field being non-empty.
            if (!string.IsNullOrEmpty(c17bf8dceebb46002f8bc93ad70dc5fb0))
            {
                // Concatenating '%' on both sides of @GW in SQL makes this a substring match on
                // Wf_Group_Id.
                sqlCommand = sqlCommand + " AND HR_WORK_FLOW_MANAGER.Wf_Group_Id LIKE '%'+@GW+'%'";
            }
            // In manage mode, withdrawn and draft leaves are also left out of the count.
            if (IsManage)
            {
                string[] manageParts = new string[6];
                manageParts[0] = sqlCommand;
                manageParts[1] = " AND HRM_EMPLOYEE_LEAVE.Status NOT IN ('";
                manageParts[2] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW;
                manageParts[3] = "', '";
                manageParts[4] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
                manageParts[5] = "')";
                sqlCommand = string.Concat(manageParts);

                // Each flag adds its own NOT IN clause joined by AND, so the exclusions add up.
                if (diff_cancel)
                {
                    sqlCommand = string.Concat(sqlCommand, " AND HRM_EMPLOYEE_LEAVE.Status NOT IN ('", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL, "')");
                }

                // With diff_approved set, approved leaves are left out too.
                if (diff_approved)
                {
                    sqlCommand = string.Concat(sqlCommand, " AND HRM_EMPLOYEE_LEAVE.Status NOT IN ('", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED, "')");
                }
            }
            // The GetStatuses text is appended with no separator, so it must bring its own leading
            // connector.
            if (!string.IsNullOrEmpty(Status))
            {
                sqlCommand = sqlCommand + GetStatuses();
            }

            // A leave counts if the employee is listed in Step_Employee_Ids, created the
            // transaction, or holds an active position or organization that the transaction
            // targets. The parameter is bound with wildcards on both sides; for example "E5"
            // becomes "%E5%".
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                string[] stepParts = new string[10];
                stepParts[0] = sqlCommand;
                stepParts[1] = " AND (HR_JOB_TRANS.Step_Employee_Ids LIKE ";
                stepParts[2] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("Step_Employee_Id");
                stepParts[3] = " OR HR_JOB_TRANS.Create_By = ";
                stepParts[4] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("Employee_Id");
                stepParts[5] = " OR HR_JOB_TRANS.Position_Id IN (SELECT Position_Id FROM HR_EMPLOYEE_POSITION WHERE Inactive = 0 AND Employee_Id = ";
                stepParts[6] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("Employee_Id");
                stepParts[7] = ") OR HR_JOB_TRANS.Organization_Id IN (SELECT Organization_Id FROM HR_EMPLOYEE_POSITION WHERE Inactive = 0 AND Employee_Id = ";
                stepParts[8] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("Employee_Id");
                stepParts[9] = "))";
                sqlCommand = string.Concat(stepParts);
                // A manager with IsShowByStep == 1 gets the manager step condition. Otherwise
                // IsNotShowByStep == 1 selects the employee one. If neither holds, no extra step
                // clause is added.
                if (IsManage && IsShowByStep == 1)
                {
                    sqlCommand = sqlCommand + BuildManagerStepCondition("HRM_EMPLOYEE_LEAVE");
                }
                else if (IsNotShowByStep == 1)
                {
                    sqlCommand = sqlCommand + BuildEmployeeStepCondition("HRM_EMPLOYEE_LEAVE");
                }
            }
            // Both bounds must be later than 1900-01-01 to apply a date filter, so that value or
            // anything earlier counts as unset.
            if (Start > new DateTime(1900, 1, 1))
            {
                if (End > new DateTime(1900, 1, 1))
                {
                    // The dates are formatted by ParseDate and written into the text. Padding with
                    // 00:00:00 and 23:59:59 covers whole days, so a range where Start equals End
                    // still spans all of that day.
                    string[] dateParts = new string[8];
                    dateParts[0] = sqlCommand;
                    dateParts[1] = " AND  (";
                    dateParts[2] = GetLeaveTableName();
                    dateParts[3] = ".Action_Date BETWEEN '";
                    dateParts[4] = GARRERIA.Base.Utilities.Functions.ParseDate(Start);
                    dateParts[5] = " 00:00:00' AND '";
                    dateParts[6] = GARRERIA.Base.Utilities.Functions.ParseDate(End);
                    dateParts[7] = " 23:59:59')";
                    sqlCommand = string.Concat(dateParts);
                }
            }
            if (!string.IsNullOrEmpty(Group_Position_Id))
            {
                // Group_Position_Id is matched by equality through its bound parameter.
                sqlCommand = string.Concat(sqlCommand, " AND (HRM_EMPLOYEE_LEAVE.Group_Position_Id = ", ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("Group_Position_Id"), ")");
            }
            // Each of these filters is added only when its field is non-empty, and each compares a
            // HR_JOB_TRANS column with a single bound parameter.
            if (!string.IsNullOrEmpty(Pr_Org_Id))
            {
                sqlCommand = string.Concat(sqlCommand, " AND HR_JOB_TRANS.PR_Org_Id IN (", ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("Pr_Org_Id"), ")");
            }
            if (!string.IsNullOrEmpty(Organization_Id_Search))
            {
                sqlCommand = string.Concat(sqlCommand, " AND HR_JOB_TRANS.Organization_Id IN (", ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("Organization_Id"), ")");
            }
            if (!string.IsNullOrEmpty(Position_Id_Search))
            {
                sqlCommand = string.Concat(sqlCommand, " AND HR_JOB_TRANS.Position_Id IN (", ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("Position_Id"), ")");
            }
            // The command is created from the finished text, so every clause must be appended
            // before this point.
            cmd = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(sqlCommand);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "GW", DbType.String, c17bf8dceebb46002f8bc93ad70dc5fb0);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "Job_Tran_Id", DbType.String, Job_Tran_Id);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "Step_Employee_Id", DbType.String, string.Concat("%", Step_Employee_Id, "%"));
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "Step_Employee_Id1", DbType.String, string.Concat("%,", Step_Employee_Id, ",%"));
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "Step_Employee_Id2", DbType.String, string.Concat("%,", Step_Employee_Id, ",%"));
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "Employee_Id", DbType.String, Step_Employee_Id);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "Start", DbType.DateTime, Start);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "End", DbType.DateTime, End);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "Status", DbType.String, Status);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "Pr_Org_Id", DbType.String, Pr_Org_Id);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "Organization_Id", DbType.String, Organization_Id_Search);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "Position_Id", DbType.String, Position_Id_Search);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(cmd, "Group_Position_Id", DbType.String, Group_Position_Id);

            return ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataTable(cmd, base.TableName);
        }

        /// <summary>
        /// For a row in the Added state, reads the Original version of Pr_Org_Id and passes it to
        /// Functions.InList with c7997ce08e2789922a15a3c724e840047. Any other state returns false.
        /// </summary>
        private bool MatchesOriginalPrOrg(DataRow row)
        {
            if (row.RowState == DataRowState.Added)
            {
                return Functions.InList(row.Field<string>("Pr_Org_Id", DataRowVersion.Original), c7997ce08e2789922a15a3c724e840047);
            }
            return false;
        }
        /// <summary>
        /// Skips deleted rows, whose current values cannot be read in ADO.NET, and tests the
        /// current Pr_Org_Id with the same list check.
        /// </summary>
        private bool MatchesCurrentPrOrg(DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                return Functions.InList(row.Field<string>("Pr_Org_Id"), c7997ce08e2789922a15a3c724e840047);
            }
            return false;
        }

        /// <summary>
        /// Performs the same test as MatchesOriginalPrOrg.
        /// </summary>
        private bool MatchesOriginalPrOrgFilter(DataRow row)
        {
            if (row.RowState == DataRowState.Added)
            {
                return Functions.InList(row.Field<string>("Pr_Org_Id", DataRowVersion.Original), c7997ce08e2789922a15a3c724e840047);
            }
            return false;
        }
        /// <summary>
        /// Performs the same test as MatchesCurrentPrOrg.
        /// </summary>
        private bool MatchesCurrentPrOrgFilter(DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                return Functions.InList(row.Field<string>("Pr_Org_Id"), c7997ce08e2789922a15a3c724e840047);
            }
            return false;
        }

        /// <summary>
        /// Groups a Hr_Employee_Leave with a decimal day figure in Acp_Num_Day and a text message
        /// in Msg. All three are plain read-write properties with no checks.
        /// </summary>
        public class Data_Leave
        {
            private Hr_Employee_Leave _leave;
            private decimal _acpNumDay;
            private string _msg;

            public Data_Leave()
            {
            }

            public Hr_Employee_Leave leave
            {
                get
                {
                    return _leave;
                }
                set
                {
                    _leave = value;
                }
            }
            public decimal Acp_Num_Day
            {
                get
                {
                    return _acpNumDay;
                }
                set
                {
                    _acpNumDay = value;
                }
            }
            public string Msg
            {
                get
                {
                    return _msg;
                }
                set
                {
                    _msg = value;
                }
            }
        }
    }
}

/*
 * Loads the leave records the current user may see at their approval step. The user's
 * reverse-organization job step supplies the checker, approver and employee tables and the
 * organization scope. An SQL command is then built from the select clause, a status value, the
 * where clause from GetWhereClause and the step condition, and its result is loaded into the
 * DataSet table named by TableName. The where clause reads the same filter properties (Start, End,
 * Status, and the organization, position and group ids) whose values are bound as parameters, so
 * set them before calling LoadDataByStep.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase	
    {
        #region Load data
        public void LoadDataByStep()
        {
            DbCommand command = null;
            string commandText = string.Empty;
            // The job step is computed for the logged-in employee and supplies the organization
            // list, excluded employees and step condition used later.
            var mJob_Step = JobOfferManagement.Job_Tran_Config.GetReverseOrg(GARRERIAMain, JobOfferManagement.Job_Tran_Common.Hr_Employee_Leave_Management, GARRERIAMain.UserInfo.EmployeeId, "");
            // Each lookup table is added only when the DataSet has no table of that name, so
            // repeated loads keep the first copy instead of adding duplicates.
            if (DataSet.Tables.IndexOf(TableName.Dm_Checker_Table) < 0)
            {
                DataSet.Tables.Add(mJob_Step.Dm_Checker);
            }
            if (DataSet.Tables.IndexOf(TableName.Dm_Approver_Table) < 0)
            {
                DataSet.Tables.Add(mJob_Step.Dm_Approver);
            }
            if (DataSet.Tables.IndexOf(TableName.Dm_Employee_Table) < 0)
            {
                DataSet.Tables.Add(mJob_Step.Dm_Employee);
            }

            // The organization lookup is limited to children of the organizations in the step's
            // listPrOrg and is loaded once per DataSet.
            if (DataSet.Tables.IndexOf(TableName.Hr_Organization_Table) < 0)
            {
                commandText = Hr_Organization_Columns.Pr_Organization_Id + Functions.PopulateString(mJob_Step.listPrOrg);
                var data1 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, TableName.Hr_Organization_Table, Hr_Organization_Columns.Organization_Id, Dm_Organization_Columns.Organization_Name, commandText);
            }
            commandText = string.Concat(new string[]
            {
                GetSelectClause(""),
                "",
                JobOfferManagement.Job_Tran_Status.DRAFT,
                "",
                GetWhereClause(mJob_Step),
                "",
                GetStepCondition(mJob_Step),
                ""
            });
            commandText = commandText + "";

            #region Load Data

            command = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            // Every filter value is bound even when GetWhereClause left its condition out, so the
            // command carries the same seven parameters on each call.
            GARRERIAMain.DbMain.AddInParameter(command, PublicParameterFieldNames.PublicParameterStartDate, DbType.Date, Start);
            GARRERIAMain.DbMain.AddInParameter(command, PublicParameterFieldNames.PublicParameterEndDate, DbType.Date, End);
            GARRERIAMain.DbMain.AddInParameter(command, JobOff_AttFieldNames.Status, DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(command, Hr_Employee_Columns.Pr_Organization_Id, DbType.String, Pr_Org_Id);
            GARRERIAMain.DbMain.AddInParameter(command, Hr_Employee_Columns.Organization_Id, DbType.String, Organization_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(command, Hr_Employee_Columns.DM_Org_Position_Id, DbType.String, Position_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(command, Group_Position_Columns.Group_Position_Id, DbType.String, Group_Position_Id);
            
            // Existing rows are cleared before reloading so LoadDataSet refills the table rather
            // than appending to the previous result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            // DataTable is rebound to the table LoadDataSet filled, which also covers the first
            // call, when it was null.
            DataTable = DataSet.Tables[TableName];
            #endregion

            // The leave business object is created lazily and reused on later loads.
            if (mHr_Employee_Leave == null)
            {
                mHr_Employee_Leave = new Hr_Employee_Leave(GARRERIAMain);
            }
        }

        /// <summary>
        /// Builds the filter text by appending conditions to an initially empty string, each block
        /// adding its own connecting text.
        /// </summary>
        private string GetWhereClause(JobOfferManagement.Job_Step jobStep)
        {
            string where = string.Empty;
            // The date range applies only when both Start and End are later than 1 January 1900,
            // e.g. a default DateTime End leaves the range out even if Start is set.
            if (Start > new DateTime(1900, 1, 1))
            {
                if (End > new DateTime(1900, 1, 1))
                {
                    where = string.Concat(new string[]
                    {
                        where,
                        "",
                        GetDateExpression(),
                        "",
                        Functions.ParseDate(Start),
                        "",
                        Functions.ParseDate(End),
                        ""
                    });
                }
            }
            // When Status is null or empty, the clause names the WITHDRAW and DRAFT statuses
            // directly instead of using a parameter.
            if (!string.IsNullOrEmpty(Status))
            {
                if (Status == "")
                {
                    where = string.Concat(new string[]
                    {
                        where,
                        "",
                        JobOfferManagement.Job_Tran_Status.CHECK,
                        "",
                        JobOfferManagement.Job_Tran_Status.CHECKED,
                        ""
                    });
                }
                else
                {
                    where = where + "" + GARRERIAMain.BuildParameterName(JobOff_AttFieldNames.Status) + "";
                }
            }
            else
            {
                where = string.Concat(new string[]
                {
                    where,
                    "",
                    JobOfferManagement.Job_Tran_Status.WITHDRAW,
                    "",
                    JobOfferManagement.Job_Tran_Status.DRAFT,
                    ""
                });
            }
            if (!string.IsNullOrEmpty(Group_Position_Id))
            {
                where = where + "" + GARRERIAMain.BuildParameterName(Group_Position_Columns.Group_Position_Id) + "";
            }
            if (!string.IsNullOrEmpty(Pr_Org_Id))
            {
                where = where + "" + GARRERIAMain.BuildParameterName(Hr_Employee_Columns.Pr_Organization_Id) + "";
            }
            // An explicit PrkeyList replaces the step-based scope: the organization list, employee
            // exclusion and the organization and position searches apply only when PrkeyList is
            // empty.
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                where = where + "" + Functions.PopulateString(PrkeyList) + "";
            }
            else
            {
                where = where + "" + Functions.PopulateString(jobStep.listPrOrg) + "";
                // Employees excluded by the job step are filtered out only when the step provides
                // any.
                if (!string.IsNullOrEmpty(jobStep.EmployeeExclude))
                {
                    where = where + "" + Functions.PopulateString(jobStep.EmployeeExclude);
                }
                if (!string.IsNullOrEmpty(Organization_Id_Search))
                {
                    where = where + "" + GARRERIAMain.BuildParameterName(Hr_Employee_Columns.Organization_Id) + "";
                }
                if (!string.IsNullOrEmpty(Position_Id_Search))
                {
                    where = where + "" + GARRERIAMain.BuildParameterName(Hr_Employee_Columns.DM_Org_Position_Id) + "";
                }
            }
            // The result is placed in the command text between the draft status and the step
            // condition.
            return where;
        }

        #endregion Load data
    }
}

/*
 * Loads this task-assignment record, or only its empty schema, into the object's DataSet. Each
 * load adds a TaskName column whose value is looked up beforehand. Get_Stask_NameOrProject builds
 * a T-SQL select list from the current projectId, StartDate, EndDate and type_display fields, then
 * runs it as a scalar against Job_Task joined to Job_Project. That name is bound as the @TaskName
 * parameter, so every loaded row carries the same value. LoadOtherDm runs last, after DataTable
 * points at the freshly filled table.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using DevExpress.Xpo;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Data.Common;
using DevExpress.Xpo.Logger;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Task_Assign : ObjectBase
    {
        /// <summary>
        /// Returns the name of the task row's project for the current projectId, wrapped in single
        /// quotes, or an empty string when there is no matching row or the name is empty.
        /// </summary>
        private string GetProjectName()
        {
            var @projectColumn = GetProjectName_Column();

            // The extra column text is placed after other select items, so it needs a leading
            // comma; an empty result adds nothing.
            if (@projectColumn != String.Empty)
            {
                @projectColumn = ", " + @projectColumn + " ";
            }

            #region sql ProjectName
            // "ProjectId = @ProjectId" is T-SQL alias syntax: it returns a column named ProjectId
            // holding the parameter value, not a comparison.
            var @sql = new string[]{
                                            "Select top(1) Job_Task.ProjectName, ProjectId = "
                                            , GARRERIAMain.BuildParameterName("ProjectId")
                                            , " "
                                            , @projectColumn
                                            , " FROM Job_Task LEFT JOIN Job_Project ON Job_Project.ProjectID = Job_Task.ProjectId where Job_Task.ProjectId = @ProjectId " };
            var @sqlGetProjectName = String.Join("", @sql);
            #endregion
            #region excute scalar
            DbCommand cmdGetProjectName = GARRERIAMain.DbMain.GetSqlStringCommand(@sqlGetProjectName);
            GARRERIAMain.DbMain.AddInParameter(cmdGetProjectName, "ProjectId", DbType.String, projectId);
            // ExecuteScalar yields the first column of the first row, so only Job_Task.ProjectName
            // comes back; it is null when no Job_Task row has this ProjectId.
            var projectName = GARRERIAMain.DbMain.ExecuteScalar(cmdGetProjectName);
            if (projectName != null)
            {
                if (projectName.ToString().IsNotEmpty())
                {
                    // A name such as Alpha is returned as 'Alpha'.
                    return String.Concat("'", projectName.ToString(), "'");
                }
            }
            return String.Empty;
            #endregion
        }
        /// <summary>
        /// Ham su dung hien thong tin o task
        /// </summary>
        private string Get_Stask_NameOrProject(string idvalue = "")
        {
            //lấy hết cột 
            var @projectColumn = GetProjectName_Column();
            if (@projectColumn != String.Empty)
            {
                @projectColumn = ", " + @projectColumn + " ";
            }

            // With an id, the select list gains a column named after IdField that holds the
            // @IdValue parameter, again via alias syntax.
            var @idCondition = String.Empty;
            if (!String.IsNullOrEmpty(idvalue))
            {
                @idCondition = ", " + base.IdField + " = @IdValue";
            }

            // The ProjectId column is added only when projectId is set, but @ProjectId is still
            // used in the WHERE clause and is always bound below.
            var @projectCondition = String.IsNullOrEmpty(projectId) ? "" : ", ProjectId = " + GARRERIAMain.BuildParameterName("ProjectId") + " ";

            #region check ngày có bao trùm tổng giờ
            var @DdateString = "";
            // Year 1 marks an unset DateTime (the default value), so DateFrom and DateTo are added
            // only when both dates are set.
            if (StartDate.Year != 1 && EndDate.Year != 1)
            {
                @DdateString = String.Concat(", DateFrom = ", GARRERIAMain.BuildParameterName("StartDate"), ", DateTo = ", GARRERIAMain.BuildParameterName("EndDate"));
            }
            #endregion
            // hourColumns starts as the date columns and is replaced whole by the hour columns
            // further down, so DateFrom and DateTo drop out when those apply.
            var @hourColumns = @DdateString;
            #region tính giờ khi pheduyet
            var @processDraftString = String.Empty;
            var @processNotDraftOrNotWait = String.Empty;
            // The hour columns are built only for the Approved, WaitApprove and Finish display
            // modes; HourDraft then holds the Draft constant as a literal.
            if (type_display == Task_Process.Approved || type_display == Task_Process.WaitApprove ||
                type_display == Task_Process.Finish)
            {
                @processDraftString = String.Concat(", HourDraft = ", Task_Process.Draft, " ");
                // These CASE columns split HourApprove by task status and by whether the task date
                // falls after EndDate.
                if (EndDate.Year != 1)
                {
                    var @processNotDraftOrNotWaitSql = new string[]
                    {
                        ", HourApproved = CASE WHEN Job_Task.Status IN (", Task_Process.Wait, ", ", Task_Process.InProgress, ", ", Task_Process.Finish,
                        ") THEN Job_Task.HourApprove ELSE 0 END, HourRemain_Cancel = CASE WHEN Job_Task.Status IN (", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL, ", ", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED,
                        ") AND Job_Task.[Date] > ", GARRERIAMain.BuildParameterName("EndDate"),
                        " THEN Job_Task.HourApprove ELSE 0 END, HourRemain_Approve = CASE WHEN Job_Task.[Date] <= ", GARRERIAMain.BuildParameterName("EndDate"),
                        " THEN Job_Task.HourApprove ELSE 0 END"
                    };
                    @processNotDraftOrNotWait = String.Join("", @processNotDraftOrNotWaitSql);
                }

                #region check year
                // HourTimesheet sums Job_Timesheet.TimeReal for the task within the date range. It
                // converts the time to decimals to add them and formats the total back.
                if (StartDate.Year != 1)
                {
                    if (EndDate.Year != 1)
                    {
                        var @sql = new string[]
                                        {
                                            ", HourInprogress = CASE WHEN Job_Task.[Date] BETWEEN ", GARRERIAMain.BuildParameterName("StartDate"), " AND ", GARRERIAMain.BuildParameterName("EndDate")
                                            , " THEN Job_Task.HourApprove ELSE 0 END, HourTimesheet = (SELECT dbo.FormatDecimalTime(SUM(dbo.ConvertTimetoDecimal(Job_Timesheet.TimeReal))) FROM Job_Timesheet WHERE Job_Task.TaskId = Job_Timesheet.TaskId AND Job_Timesheet.[Date] BETWEEN ", GARRERIAMain.BuildParameterName("StartDate"), " AND ", GARRERIAMain.BuildParameterName("EndDate")
                                            , "), HourInProcess = CASE WHEN Job_Task.[Date] BETWEEN ", GARRERIAMain.BuildParameterName("StartDate"), " AND ", GARRERIAMain.BuildParameterName("EndDate")
                                            , " THEN Job_Task.HourApprove ELSE 0 END, HourRemain = CASE WHEN Job_Task.[Date] BETWEEN ", GARRERIAMain.BuildParameterName("StartDate"), " AND ", GARRERIAMain.BuildParameterName("EndDate")
                                            , " THEN 0 ELSE Job_Task.HourApprove END, HourRemain_Late = CASE WHEN Job_Task.[Date] BETWEEN ", GARRERIAMain.BuildParameterName("StartDate"), " AND ", GARRERIAMain.BuildParameterName("EndDate")
                                            , " THEN 0 ELSE Job_Task.HourApprove END"
                                            , @processNotDraftOrNotWait
                                            , " "
                                        };
                        // The status-based columns from above are appended here, so they are
                        // present only when both dates are set.
                        @hourColumns = String.Join("", @sql);
                    }
                }
                #endregion
            }
            #endregion

            #region sql
            // An unused piece is empty, so the query just holds extra spaces. TaskName stays the
            // first column, and it is the value ExecuteScalar returns.
            var @sql3 = new string[]{
                                            "SELECT TOP(1) TaskName"
                                            , @idCondition
                                            , " "
                                            , @processDraftString
                                            , " "
                                            , @projectColumn
                                            , " "
                                            , @projectCondition
                                            , " "
                                            , @hourColumns
                                            , " FROM Job_Task LEFT JOIN Job_Project ON Job_Project.ProjectID = Job_Task.ProjectId where Job_Task.ProjectId = @ProjectId " };
            var @result = String.Join("", @sql3);
            #endregion

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(@result);
            if (!String.IsNullOrEmpty(idvalue))
            {
                GARRERIAMain.DbMain.AddInParameter(command, "IdValue", DbType.String, idvalue);
            }
            // StartDate and EndDate are bound even when the query does not use them; the parse
            // helpers get the raw values, unset dates included.
            GARRERIAMain.DbMain.AddInParameter(command, "ProjectId", DbType.String, projectId);
            GARRERIAMain.DbMain.AddInParameter(command, "StartDate", DbType.DateTime2, Functions.ParseStartDateFullTime(StartDate));
            GARRERIAMain.DbMain.AddInParameter(command, "EndDate", DbType.DateTime2, Functions.ParseEndDateFullTime(EndDate));

            // A missing row or an empty TaskName both give an empty string, never null.
            var taskName = GARRERIAMain.DbMain.ExecuteScalar(command);
            if (taskName != null)
            {
                if (taskName.ToString() != String.Empty)
                {
                    return taskName.ToString();
                }
            }
            return String.Empty;
        }
        /// <summary>
        /// Fetches no rows but gives the table its schema plus a TaskName column, with the name
        /// looked up for the current project.
        /// </summary>
        public override void LoadEmptyData()
        {
            // TOP (0) returns columns only, and @TaskName adds the TaskName column with the bound
            // value.
            var @sql = string.Format(@"SELECT TOP (0) *, {0} as TaskName FROM {1}" , GARRERIAMain.BuildParameterName("TaskName"), base.TableName);
            DbCommand emptyCommand = GARRERIAMain.DbMain.GetSqlStringCommand(@sql);
            // The call has no id argument, so the lookup query gets no IdValue column or
            // parameter.
            GARRERIAMain.DbMain.AddInParameter(emptyCommand, "TaskName", DbType.String, Get_Stask_NameOrProject());
            GARRERIAMain.DbMain.LoadDataSet(emptyCommand, DataSet, TableName);
            DataTable = base.DataSet.Tables[base.TableName];

            // LoadOtherDm runs after DataTable has been reassigned to the loaded table.
            LoadOtherDm();
        }

        /// <summary>
        /// Loads the record whose IdField equals idvalue and adds the TaskName column, which has
        /// the same looked-up value in every row.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            var @sql = new string[]{
                "SELECT *, "," ",GARRERIAMain.BuildParameterName("TaskName"), " as TaskName ", " FROM ",base.TableName, " WHERE ", base.IdField, "=", GARRERIAMain.BuildParameterName(base.IdField),""};
            var sqlStr = String.Join("", @sql);

            // Clearing first keeps rows from an earlier load from staying alongside the new one
            // when LoadDataSet fills the same table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TaskName", DbType.String, Get_Stask_NameOrProject());
            // The id parameter is named after IdField and typed by IdFieldType, to match the
            // placeholder built into the WHERE clause.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, base.IdField, base.IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];

            LoadOtherDm();
        }
    }
}

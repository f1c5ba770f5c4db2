/*
 * Loads overtime plan rows for one type and overtime type, narrows them by employee, status,
 * approval step, date range and organisation or position filters, and orders them by day, newest
 * first. The rows go into the object's DataSet under TableName. LeftJoinDataTable then enriches
 * each row with employee, user, organisation, position and job transaction details. Those details
 * come from three lookups that GetEmployeeAndOrgInfoAsync runs in parallel. The async work is
 * blocked on with GetAwaiter().GetResult(), so callers use these methods synchronously.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Sql;
using System.Linq;
using System.Threading.Tasks;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Builds the query text in stages, then adds every parameter after the text is complete,
        /// whichever filters were used.
        /// </summary>
        public void LoadDataByOrg()
        {
            DbCommand cmd;
            var sql = string.Empty;
            var sql_main = "SELECT * FROM Hr_Plan_OverTime WHERE Type = {0} AND OverTimeType = {1} {2} {3}";
            // The two fields fill {0} and {1} as written. The fragments returned by
            // GetQueryByColumn and GetQueryCondition fill {2} and {3} and are appended as they
            // are.
            sql = string.Format(sql_main, c727a8c4568e65945ee8da0d192fbae88, cf0aea9af25a156ac9043e198853417d4, GetQueryByColumn(Hr_Plan_OverTime.mDay), GetQueryCondition());
            // A null or empty employee value means no employee filter, so rows for all employees
            // are returned.
            if (!string.IsNullOrEmpty(c17bf8dceebb46002f8bc93ad70dc5fb0))
            {
                sql += " AND Employee_Id = @Employee_Id";
            }

            // When ListPrKey is set, this whole block of filters is skipped. Only the base
            // conditions, the employee filter and the ordering apply.
            if (string.IsNullOrEmpty(ListPrKey))
            {
                // For managers, withdrawn and draft records are always excluded, and the two flags
                // can also exclude cancelled or approved ones. Example: IsManage true, diff_cancel
                // true and diff_approved false excludes WITHDRAW, DRAFT and CANCEL.
                if (IsManage)
                {
                    sql = string.Concat(new[] { sql, " AND Status <> '", Job_Tran_Status.WITHDRAW, "' AND Status <> '", Job_Tran_Status.DRAFT, "'" });
                    if (diff_cancel)
                    {
                        sql = string.Concat(sql, " AND Status <> '", Job_Tran_Status.CANCEL, "'");
                    }
                    if (diff_approved)
                    {
                        sql = string.Concat(sql, " AND Status <> '", Job_Tran_Status.APPROVED, "'");
                    }
                }

                if (!string.IsNullOrEmpty(Status))
                {
                    sql += GetQueryByStatus();
                }

                // A row matches if the id appears anywhere in Step_Employee_Id, through the %id%
                // pattern bound below. It also matches if the row's employee, creator or direct
                // manager equals the id.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    sql = string.Concat(new[]
                        {
                            sql,
                            " AND (Step_Employee_Id LIKE ",
                            GARRERIAMain.BuildParameterName("Step_Employee_Like"),
                            " OR Employee_Id = ",
                            GARRERIAMain.BuildParameterName(Hr_Plan_OverTime.Step_Employee_Id),
                            " OR Create_User = ",
                            GARRERIAMain.BuildParameterName(Hr_Plan_OverTime.Step_Employee_Id),
                            " OR Direct_Manager = ",
                            GARRERIAMain.BuildParameterName(Hr_Plan_OverTime.Step_Employee_Id),
                            ")"
                        });
                    // Only one step condition is added. The manager step view takes precedence
                    // over the not-signed view.
                    if (IsManage && IsShowByStep == 1)
                    {
                        sql += GetAndQueryStep(Hr_Plan_OverTime.Step);
                    }
                    else if (IsNotShowByStep == 1)
                    {
                        sql += GetAndQueryNotStepSigned(Hr_Plan_OverTime.Step);
                    }
                }

                // Both bounds must be later than 1950, so an unset value such as DateTime.MinValue
                // means no date filter. The dates are written into the text through
                // Functions.ParseDate.
                if (mDay_Start > new DateTime(1950, 1, 1) && mDay_End > new DateTime(1950, 1, 1))
                {
                    sql = string.Concat(new[]
                                                        {
                                                            sql,
                                                            " AND (mDay BETWEEN ",
                                                            Functions.ParseDate(mDay_Start),
                                                            " AND ",
                                                            Functions.ParseDate(mDay_End),
                                                            ")"
                                                        });
                }

                // Each of these list filters is added only when its field is non-empty.
                if (!string.IsNullOrEmpty(Group_Position_Id))
                {
                    sql = string.Concat(sql, " AND Group_Position_Id IN (", GARRERIAMain.BuildParameterName(Hr_Plan_OverTime.Group_Position_Id), ")");
                }
                if (!string.IsNullOrEmpty(Org_Id))
                {
                    sql = string.Concat(sql, " AND Org_Id IN (", GARRERIAMain.BuildParameterName(Hr_Plan_OverTime.Org_Id), ")");
                }
                if (!string.IsNullOrEmpty(Organization_Id_Search))
                {
                    sql = string.Concat(sql, " AND Organization_Id IN (", GARRERIAMain.BuildParameterName(Hr_Plan_OverTime.Organization_Id), ")");
                }
                if (!string.IsNullOrEmpty(Position_Id_Search))
                {
                    sql = string.Concat(sql, " AND Position_Id IN (", GARRERIAMain.BuildParameterName(Hr_Plan_OverTime.Position_Id), ")");
                }
            }
            sql += " ORDER BY mDay DESC";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Patterns are built here from Step_Employee_Id. Step_Employee_Like wraps it in %
            // signs. Single_Employee_Id and Step wrap it in "%," and ",%" so that it matches an
            // element of a comma-delimited list, for example E01 gives %,E01,%.
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Plan_OverTime.Employee_Id, DbType.String, c17bf8dceebb46002f8bc93ad70dc5fb0);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Plan_OverTime.ListPrKey, DbType.String, ListPrKey);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Plan_OverTime.Job_Tran_Id, DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Step_Employee_Like", DbType.String, "%" + Step_Employee_Id + "%");
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Plan_OverTime.Single_Employee_Id, DbType.String, "%," + Step_Employee_Id + ",%");
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Plan_OverTime.Step, DbType.String, "%," + Step_Employee_Id + ",%");
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Plan_OverTime.Step_Employee_Id, DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "mDay_Start", DbType.DateTime, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "mDay_End", DbType.DateTime, mDay_End);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Plan_OverTime.Status, DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Plan_OverTime.Org_Id, DbType.String, Org_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Plan_OverTime.Organization_Id, DbType.String, Organization_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Plan_OverTime.Position_Id, DbType.String, Position_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Plan_OverTime.Group_Position_Id, DbType.String, Group_Position_Id);

            // Clearing the rows first stops a reload from appending onto earlier results. The ?.
            // covers the first load, when DataTable is still null.
            DataTable?.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is pointed at the table LoadDataSet filled, so later code reads the table
            // held in DataSet.
            DataTable = DataSet.Tables[TableName];
            LeftJoinDataTable(DataTable);
        }

        #region Đổ và gộp dữ liệu

        /// <summary>
        /// Does nothing for an empty table. Otherwise it gathers ids from the listed column pairs
        /// with Functions.MergeIdColumn, fetches the lookup dictionaries, and runs the row handler
        /// through SetFieldInfoAsync.
        /// </summary>
        public void LeftJoinDataTable(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                var employeeIds = Functions.MergeIdColumn(dt, Hr_Plan_OverTime.Employee_Id, Employee.Employee_Id, Hr_Plan_OverTime.Create_User, User.User_Id, Hr_Plan_OverTime.Job_Tran_Id, Hr_Plan_OverTime.Step);
                var infos = GetEmployeeAndOrgInfoAsync(employeeIds).GetAwaiter().GetResult();
                SetFieldInfoAsync(dt, async (row, dictionaries) =>
                {
                    // For each row, the handler fills employee details, then the creator's user
                    // details, then three organisation columns, the position, and finally the job
                    // transaction together with its step.
                    await Hr_Employee_InfoHelper.handleRowEmployee(row, dictionaries, Hr_Plan_OverTime.Employee_Id);
                    await Hr_Employee_InfoHelper.handleRowUser(row, dictionaries, Hr_Plan_OverTime.Create_User);
                    await Hr_Employee_InfoHelper.handleRowOrg(row, dictionaries, Hr_Plan_OverTime.Org_Id);
                    await Hr_Employee_InfoHelper.handleRowOrg(row, dictionaries, Hr_Plan_OverTime.Create_Org_Id);
                    await Hr_Employee_InfoHelper.handleRowOrg(row, dictionaries, "Organization_Manager_Id");
                    await Hr_Employee_InfoHelper.handleRowPosition(row, dictionaries, Hr_Plan_OverTime.Position_Id);
                    await Hr_Employee_InfoHelper.HandleRowJobTran(row, dictionaries, Hr_Plan_OverTime.Job_Tran_Id, Hr_Plan_OverTime.Step);
                }, infos).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Starts three lookups on the thread pool at once. The array order is employee info,
        /// users, then job transactions, fixed by the order of the awaits rather than by which task
        /// finishes first.
        /// </summary>
        public async Task<Dictionary<string, DataRow>[]> GetEmployeeAndOrgInfoAsync(string employeeIdList)
        {
            var task1 = Task.Run(() => Hr_Employee_InfoHelper.CreateEmployeeInfoRowsAsync(GARRERIAMain, employeeIdList));
            // Only users that are not hidden are loaded, keyed by User_Id.
            var task65 = Task.Run(() => Hr_Employee_InfoHelper.CreateRowDictionaryAsync(GARRERIAMain.DbMain.GetSqlStringCommand(@"SELECT * FROM Base_User WHERE Is_Hidden = 0"), "User_Id"));
            var task7 = Task.Run(() => Hr_Employee_InfoHelper.CreateJobTranInfoRowsAsync(GARRERIAMain));

            return new Dictionary<string, DataRow>[] { await task1, await task65, await task7 };
        }


        /// <summary>
        /// Runs synchronously and returns rows keyed by Position_Id. Wrapping both sides in commas
        /// makes only whole ids match: for "P1,P2" the search string becomes ",P1,P2,", so P1
        /// matches but P10 does not. A duplicate Position_Id makes setting the primary key and
        /// ToDictionary throw.
        /// </summary>
        private Dictionary<string, DataRow> CreatePositionRowsAsync(string positionIdList)
        {
            var sql = "SELECT * FROM Hr_Org_Position WHERE CHARINDEX(',' + Position_Id + ',', ',' + @Position_Id + ',') > 0";
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Org_Position.Position_Id, DbType.String, positionIdList);
            var dataTable = GARRERIAMain.DbMain.LoadDataTable(cmd, "Hr_Org_Position");
            dataTable.PrimaryKey = new[] { dataTable.Columns[Hr_Org_Position.Position_Id] };
            return dataTable.AsEnumerable().ToDictionary(r => r.Field<string>(Hr_Org_Position.Position_Id), r => r);
        }

        #endregion
    }
}

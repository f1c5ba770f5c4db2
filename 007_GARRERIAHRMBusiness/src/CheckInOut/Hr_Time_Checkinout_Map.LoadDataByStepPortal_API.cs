/*
 * Builds and runs one SQL query that lists check-in/out requests with their status code and name
 * and the names of the users who created and last modified them, newest first. The text starts
 * from a fixed select plus the joins from BuildJoinSql and a cancel rule, then gets either a
 * key-list filter or status, step, date, unit and position filters, each taken from fields of the
 * object. Parameters are bound only after the text is complete, and an optional SyncStep call
 * follows the load.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.CheckInOut
{
	public partial class Hr_Time_Checkinout_Map : ObjectBase
	{
        public DataTable LoadDataByStepPortal_API(bool isSyncStep = false)
        {
            #region Command
            DbCommand mCommandI = null;

            // The Where clause drops cancelled requests unless they were created by the employee
            // in @Step_Employee_Id. The alias i used by the unit filter below is not joined here,
            // so it has to come from BuildJoinSql.
            string commandSqlText = " Select 1 as Module, a.Note as t_Note, a.Prkey, a.Hr_Time_Leave_Process_Type_Id, e.Code as Tran_Status, e.Name, a.Created_Date, (g.First_Name + ' ' + g.Last_Name) as Created_By_Name, a.Last_Modified_Date, (h.First_Name + ' ' + h.Last_Name) as Last_Modified_By_Name From Hr_Time_Checkinout_Request a (NOLOCK) "
                                    + BuildJoinSql()
                                    + " inner join Hr_Job_Tran_Status e (NOLOCK) ON e.Code = a.Tran_Status LEFT JOIN Sys_users g (NOLOCK) ON a.Created_By = g.Employee_Id LEFT JOIN Sys_users h (NOLOCK) ON a.Last_Modified_By = h.Employee_Id Where (e.Code != '"
                                    + Job_Tran_Status.CANCEL
                                    + "' Or a.Created_By = "
                                    + GARRERIAMain.BuildParameterName("@Step_Employee_Id")
                                    + ")";

            // When this field is set, its value reaches the query through the @Employee_Id
            // parameter bound further down and is compared with the creator's Organization_Id.
            if (!string.IsNullOrEmpty(cf34aef31258c3b10e9e37605c5ef9944))
            {
                commandSqlText = commandSqlText + " And g.Organization_Id = @Employee_Id";
            }

            // A non-empty PrkeyList replaces every status, step, date, unit and position filter
            // below with a filter on the listed keys. The cancel rule and the filter above stay
            // in force.
            if (string.IsNullOrEmpty(PrkeyList))
            {
                if (!string.IsNullOrEmpty(Status))
                {
                    commandSqlText = commandSqlText + BuildStatusCondition();
                }
                else
                {
                    // With no Status given, withdrawn and draft requests are hidden unless isSelf
                    // is set. For example, with isSelf false, diff_cancel true and diff_approved
                    // false, withdrawn, draft and cancelled requests are excluded, and approved
                    // ones still show.
                    if (!isSelf)
                    {
                        commandSqlText = commandSqlText + " And e.Code not in ('" + Job_Tran_Status.WITHDRAW + "','" + Job_Tran_Status.DRAFT + "')";

                        if (diff_cancel)
                        {
                            commandSqlText = commandSqlText + " And e.Code not in ('" + Job_Tran_Status.CANCEL + "')";
                        }
                        if (diff_approved)
                        {
                            commandSqlText = commandSqlText + " And e.Code not in ('" + Job_Tran_Status.APPROVED + "')";
                        }
                    }
                }

                // Keeps only requests with a step on the approve task's workflow that names this
                // employee in one of four ways. Employee_List is matched with LIKE against
                // "%,id,%", so an id of 15 matches ",3,15,20," but not ",115,". An id only matches
                // if Employee_List has a comma on both sides of it.
                if (!string.IsNullOrEmpty(Step_Employee_Id) && !isSelf)
                {
                    commandSqlText = commandSqlText
                                     + " And a.Prkey In (Select m.Hr_Time_Checkinout_Request_Id From Hr_Time_Checkinout_Request_Step m (NOLOCK) INNER JOIN Hr_Task t (NOLOCK) ON t.Task_Code = 'Hr_Time_Checkinout_Request.PROCESS.APPROVE' INNER JOIN Hr_Task_WF o (NOLOCK) ON o.Hr_Task_Id = t.Prkey And o.Step = m.Step And o.Hr_Task_Group_Id = m.Hr_Task_Group_Id Where (o.Employee_List Like "
                                     + GARRERIAMain.BuildParameterName("@Criminal_Employee_Id")
                                     + " Or m.Employee_Id = "
                                     + GARRERIAMain.BuildParameterName("@Step_Employee_Id")
                                     + " Or o.Employee_Id = "
                                     + GARRERIAMain.BuildParameterName("@Step_Employee_Id")
                                     + " Or m.Approved_By = "
                                     + GARRERIAMain.BuildParameterName("@Step_Employee_Id")
                                     + "))";

                    // The two flags are checked on their own, so both helpers can add conditions.
                    // Both receive the same subquery prefix.
                    if (IsShowByStep == 1)
                    {
                        commandSqlText = commandSqlText + BuildShowByStepSql("(Select TOP 1 Prkey FROM Hr_Time_Checkinout_Request WITH (NOLOCK) WHERE Created_By");
                    }
                    if (IsNotShowByStep == 1)
                    {
                        commandSqlText = commandSqlText + BuildNotShowByStepSql("(Select TOP 1 Prkey FROM Hr_Time_Checkinout_Request WITH (NOLOCK) WHERE Created_By");
                    }
                }

                // The 1900-01-01 value means the date is unset. The range is added only when both
                // ends are set, so giving just a start date adds no date filter. Both bounds are
                // inclusive on Day_Start.
                if (mDay_Start != new DateTime(1900, 1, 1))
                {
                    if (mDay_End != new DateTime(1900, 1, 1))
                    {
                        commandSqlText = commandSqlText + " And (a.Day_Start >= " + Functions.ParseDate(mDay_Start) + " And a.Day_Start <= " + Functions.ParseDate(mDay_End) + ")";
                    }
                }
                // Each of these three values is bound as one string inside In(...). The column is
                // therefore compared with the whole text, so "5,6" is not split into 5 and 6.
                if (!string.IsNullOrEmpty(Pr_Org_Id))
                {
                    commandSqlText = commandSqlText + " And i.Pr_Org_Id In (" + GARRERIAMain.BuildParameterName("@PR_ORG_ID") + ")";
                }
                if (!string.IsNullOrEmpty(Organization))
                {
                    commandSqlText = commandSqlText + " And  g.Organization_Id In (" + GARRERIAMain.BuildParameterName("@Organization") + ")";
                }
                if (!string.IsNullOrEmpty(Position_Id))
                {
                    commandSqlText = commandSqlText + " And  g.PositionId In (" + GARRERIAMain.BuildParameterName("@Position_Id") + ")";
                }
            }
            else
            {
                // STRING_SPLIT breaks the list at commas, so "10,11" selects keys 10 and 11.
                commandSqlText = commandSqlText + " And a.Prkey In (Select value From STRING_SPLIT(@PrkeyList, ','))";
            }
            commandSqlText = commandSqlText + " Order By a.Created_Date Desc";
            #endregion

            mCommandI = GARRERIAMain.DbMain.GetSqlStringCommand(commandSqlText);

            // Every parameter is bound whether or not the built text uses it. This is why the
            // parameter set stays the same for every combination of filters.
            GARRERIAMain.DbMain.AddInParameter(mCommandI, "@PrkeyList", DbType.String, PrkeyList);
            GARRERIAMain.DbMain.AddInParameter(mCommandI, "@Status", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(mCommandI, "@Organization", DbType.String, Organization);
            GARRERIAMain.DbMain.AddInParameter(mCommandI, "@PR_ORG_ID", DbType.String, Pr_Org_Id);
            GARRERIAMain.DbMain.AddInParameter(mCommandI, "@Position_Id", DbType.String, Position_Id);
            GARRERIAMain.DbMain.AddInParameter(mCommandI, "@Employee_Id", DbType.String, cf34aef31258c3b10e9e37605c5ef9944);
            GARRERIAMain.DbMain.AddInParameter(mCommandI, "@Step_Employee_Id", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(mCommandI, "@Criminal_Employee_Id", DbType.String, "%," + Step_Employee_Id + ",%");
            GARRERIAMain.DbMain.AddInParameter(mCommandI, "@Employee_Step_Id", DbType.String, "%," + Step_Employee_Id + ",%");
            GARRERIAMain.DbMain.AddInParameter(mCommandI, "@Employee_Step_Id2", DbType.String, "%," + Step_Employee_Id + ",%");

            // The table returned is the one loaded here. SyncStep runs after it, and only when the
            // caller passes isSyncStep as true.
            DataTable mData = GARRERIAMain.DbMain.LoadDataTable(mCommandI, "Hr_Time_Checkinout_Request");
            if (isSyncStep)
            {
                SyncStep();
            }
            return mData;
        }
    }
}

/*
 * Loads the KPI evaluation grid for this business object by building one SQL text from resource
 * fragments and then running it. LoadData reads a system flag, picks filter fragments from the
 * object's search properties (copy view, single key, import, manager or staff mode), binds the
 * same set of named parameters, and fills DataSet under TableName. It then fills in a missing
 * Enable value for rows that share a TopId. User-supplied IDs that are pasted into the text go
 * through EscapeSql first, while the current user's ID is also bound as a parameter for the
 * placeholders that BuildParameterName produces.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.Base.Utilities;
using DevExpress.Utils.Extensions;
using OfficeOpenXml;
using System.Data.OleDb;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Emp_Kpi_New : ObjectBase
    {
        /// <summary>
        /// Rebuilds DataTable from the database using the current search properties; it must run
        /// after those properties are set, because each branch reads them only once, here.
        /// </summary>
        public override void LoadData()
        {
            // Any conversion failure, including a missing or non-boolean system value, is
            // swallowed and leaves the flag false, so the stricter edit-day filter applies by
            // default.
            var isManagerKPIEditDayValid = false;
            try
            {
                isManagerKPIEditDayValid = Convert.ToBoolean(this.GARRERIAMain.SystemVars[ConstantSys.IS_KPI_DATEEND_VALID]);
            }
            catch { }
            // Clears the old rows first so a reload never mixes earlier results with the new ones.
            this.DataTable.Clear();

            // The select part maps each candidate and recruitment status code to a localized
            // label, and each evaluation type to localized text with Recurrent, Topic or Sudden as
            // the fallback. The manager column comes from IsManagerAll(). Every path below appends
            // its filters to this same prefix.
            var sqlCommand = Resources.SelectListFormat
                + Hr_Candidates_Rec_Status.PASS_REVIEW + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW) + Resources.SqlStatusWhen
                + Hr_Candidates_Rec_Status.PASS_INTERVIEW + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW) + Resources.SqlStatusWhen
                + Hr_Candidates_Rec_Status.PASS_TEST + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST) + Resources.SqlStatusWhen
                + Hr_Candidates_Rec_Status.WAIT_CONTRACT + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT) + Resources.SqlStatusWhen
                + Hr_Candidates_Rec_Status.IS_EMPLOYEE + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE) + Resources.SqlStatusWhen
                + Hr_Candidates_Rec_Status.IS_OFFICIAL + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL) + Resources.SqlRecStatusCase
                + Hr_Candidates_Rec_Status.Not_Join_Recruitment + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Not_Join_Recruitment) + Resources.SqlRecStatusWhen
                + Hr_Candidates_Rec_Status.New_Join_Recruitment + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.New_Join_Recruitment) + Resources.SqlRecStatusWhen
                + Hr_Candidates_Rec_Status.Joining_Recruitment + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Joining_Recruitment) + Resources.SqlRecStatusWhen
                + Hr_Candidates_Rec_Status.Fail_Recruitment + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Fail_Recruitment) + Resources.SqlRecStatusWhen
                + Hr_Candidates_Rec_Status.Waiting_browse + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Waiting_browse) + Resources.SqlRecStatusWhen
                + Hr_Candidates_Rec_Status.Can_Approved + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Can_Approved) + Resources.SqlRecStatusWhen
                + Hr_Candidates_Rec_Status.Is_Employee + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Is_Employee) + Resources.SqlRecStatusWhen
                + Hr_Candidates_Rec_Status.Is_Official + Resources.SqlStatusThen + this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Is_Official) + Resources.SqlEvaluationTypeCase
                + Evaluation_Type_Id.RECURRENT + Resources.SqlEvaluationTypeThen + this.GARRERIAMain.ResourceManager.GetLocalizedText(Resources.EvaluationTypeKey + Evaluation_Type_Id.RECURRENT, Resources.Recurrent) + Resources.SqlEvaluationTypeWhenTopic
                + Evaluation_Type_Id.TOPIC + Resources.SqlEvaluationTypeThen + this.GARRERIAMain.ResourceManager.GetLocalizedText(Resources.EvaluationTypeKey + Evaluation_Type_Id.TOPIC, Resources.Topic) + Resources.SqlEvaluationTypeWhenSudden
                + Evaluation_Type_Id.SUDDEN + Resources.SqlEvaluationTypeThen + this.GARRERIAMain.ResourceManager.GetLocalizedText(Resources.EvaluationTypeKey + Evaluation_Type_Id.SUDDEN, Resources.Sudden) + Resources.MANAGER
                + IsManagerAll() + "is_view";

            // Copy view reads from the copy source instead of the date-ranged list. It is matched
            // through the key_copy parameter bound below.
            if (isView_Copy)
            {
                sqlCommand = sqlCommand + Resources.FromKpiCopy;
                // For managers, the copy view adds an HR filter over the Draft, Withdraw and
                // Reject statuses.
                if (isManager)
                    sqlCommand = sqlCommand + Resources.SqlGridHROther
                        + Job_Tran_Status.DRAFT + Resources.NotReview
                        + Job_Tran_Status.WITHDRAW + Resources.NotReview
                        + Job_Tran_Status.REJECT + Resources.IsDraft;
            }
            else if (Pr_Key == string.Empty)
            {
                // Import mode filters only on the Day_Start to Day_End range. The shared filters
                // after the mode branches still apply.
                if (isImport)
                {
                    sqlCommand = sqlCommand + Resources.SelectListFormat_Kpi + Day_Start.ParseDate() + Resources.AndDayEnd + Day_End.ParseDate() + Resources.SqlDateRangeEnd;
                }
                else if (isManager)
                {
                    // When the edit-day flag is true, managers also get a status list built from
                    // Draft, Withdraw and Reject. When it is false, that list is dropped and the
                    // per-user edit-day filter is added in the branches below instead.
                    sqlCommand = sqlCommand + Resources.CLAU + Day_Start.ParseDate() + Resources.AndDayEnd + Day_End.ParseDate() + Resources.SqlStatusFilter
                        + (isManagerKPIEditDayValid ? Resources.SqlKpiStatusStart
                            + Job_Tran_Status.DRAFT + Resources.IsWithDraw
                            + Job_Tran_Status.WITHDRAW + Resources.IsWithDraw
                            + Job_Tran_Status.REJECT + Resources.SqlStatusEnd : "");
                    if (Pr_Key_Plan_Detail != string.Empty)
                    {
                        // Compares against true.ToString(), which is "True", so this branch needs
                        // that exact casing. Any other non-empty text falls to the single-plan
                        // query.
                        if (Job_Tran_Plan_Detail == true.ToString())
                        {
                            // The user's ID appears both as escaped literal text and as the shared
                            // USER_EMPLOYEE_ID parameter placeholder. Both forms refer to the same
                            // value bound once further down.
                            sqlCommand = sqlCommand + Resources.SqlListByPlan
                                + (!isManagerKPIEditDayValid ? Resources.SqlEditDayFilter + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId) + Resources.SqlEditDayFilterEnd : "")
                                + Resources.DATX + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId)
                                + Resources.DPTNX + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                                + Resources.DPTNX2 + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                                + Resources.DPTNX3 + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                                + Resources.EMLOY + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId)
                                + Resources.EMLOY2 + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId)
                                + Resources.EMLOY3 + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId)
                                + Resources.SqlListByPlanEnd;
                        }
                        else
                        {
                            sqlCommand = sqlCommand + Resources.SqlListByPlanOne + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId)
                                + Resources.DPTNX + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                                + Resources.DPTNX2 + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                                + Resources.DPTNX3 + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                                + Resources.SqlListByPlanOneEnd;
                        }
                    }
                    else
                    {
                        // Without a plan detail key, managers see rows scored by or belonging to
                        // their own employee ID, plus those reached through the three parameter
                        // placeholders.
                        sqlCommand = sqlCommand + Resources.SqlWhereAndAnd
                            + (!isManagerKPIEditDayValid ? Resources.SqlEditDayFilter + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId) + Resources.SqlEditDayFilterEnd : "")
                            + Resources.NewScore + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId)
                            + Resources.NewScoreEmployee + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId)
                            + Resources.DPTNX + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                            + Resources.DPTNX2 + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                            + Resources.DPTNX3 + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                            + Resources.NewScoreEnd;
                    }

                    // These fragments refer to parameters that are bound later. Employee and
                    // candidate-position filters are added only when those values are non-empty.
                    sqlCommand = sqlCommand + (Employee_Id != string.Empty ? Resources.AndEmployeeId : "");
                    if (Pr_Key_Candidates_Position != string.Empty)
                    {
                        sqlCommand = sqlCommand + Resources.AndCandidatesPositionId;
                    }
                    // diff_cancel and diff_approved each exclude one status, Cancel or Approved.
                    // Setting both excludes both.
                    if (diff_cancel)
                    {
                        sqlCommand = sqlCommand + Resources.DiffStatus + Job_Tran_Status.CANCEL + Resources.EquClosed;
                    }
                    if (diff_approved)
                    {
                        sqlCommand = sqlCommand + Resources.DiffStatus + Job_Tran_Status.APPROVED + Resources.EquClosed;
                    }

                    // The step filters only check for a positive count. Their exact value beyond
                    // that is not used here.
                    if (IsShowByStep > 0)
                    {
                        sqlCommand = sqlCommand + Resources.IsShowByStep + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId) + Resources.SQuoteClosed;
                    }

                    if (IsNotShowByStep > 0)
                    {
                        sqlCommand = sqlCommand + Resources.IsNotShowByStep + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId) + Resources.SQuoteClosed;
                    }
                }
                else
                {
                    // The date range is skipped when a candidate position is given, so a position
                    // lookup is not limited to Day_Start through Day_End.
                    if (Pr_Key_Candidates_Position == string.Empty)
                    {
                        sqlCommand = sqlCommand + Resources.CLAU + Day_Start.ParseDate() + Resources.AndDayEnd + Day_End.ParseDate() + Resources.SqlDateRangeEnd;
                    }

                    if (Pr_Key_Plan_Detail != string.Empty)
                    {
                        if (Job_Tran_Plan_Detail == true.ToString())
                        {
                            sqlCommand = sqlCommand + Resources.SqlGridStaffPlanDetail + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId)
                                + Resources.DPTNX + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                                + Resources.DPTNX2 + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                                + Resources.DPTNX3 + this.GARRERIAMain.BuildParameterName(ConstantSys.USER_EMPLOYEE_ID)
                                + Resources.SqlGridStaffPlanDetailEnd;
                        }
                        else if (Job_Tran_Plan_Detail == Resources.PlanOrganization)
                        {
                            // The organization ID list is escaped first and then each
                            // ListSeparator is replaced with SQuote. Quotes already inside an ID
                            // are doubled, while the quotes that mark list items come only from
                            // the replacement.
                            sqlCommand = sqlCommand + Resources.SqlOrganizationIn
                                + EscapeSql(this.GARRERIAMain.UserInfo.ListPrOrganizationID).Replace(Resources.ListSeparator, Resources.SQuote)
                                + Resources.SqlOrganizationInEnd;
                        }
                        else
                        {
                            sqlCommand = sqlCommand + Resources.SqlPlanOther;
                        }
                    }
                    else if (Pr_Key_Candidates_Position != string.Empty)
                    {
                        sqlCommand = sqlCommand + Resources.AndCandidatesPositionId;
                    }
                    else if (List_Employee_Id != string.Empty)
                    {
                        // List_Employee_Id is turned into a quoted list in the same way as the
                        // organization IDs: escape first, then split the items through SQuote.
                        sqlCommand = sqlCommand + Resources.SqlGridStaffPlan + EscapeSql(List_Employee_Id).Replace(Resources.ListSeparator, Resources.SQuote) + Resources.EvaluationTypeId;
                    }
                    else
                    {
                        sqlCommand = sqlCommand + Resources.SqlGridStaff;
                    }
                }
                // These filters apply to import, manager and staff modes alike, but never to the
                // copy view or a single-key load.
                if (Evaluation_Type != string.Empty)
                {
                    sqlCommand = sqlCommand + Resources.AndEvaluationType;
                }
                if (Job_Tran_Id != string.Empty)
                {
                    // Job_Tran_Id may hold several separated IDs. Each one becomes a quoted list
                    // item, using the same escape-then-replace order as the other lists.
                    sqlCommand = sqlCommand + Resources.SqlWhereAndAndParam + EscapeSql(Job_Tran_Id).Replace(Resources.ListSeparator, Resources.SQuote) + Resources.EvaluationTypeId;
                }
                if (Pr_Key_Plan_Detail != string.Empty)
                {
                    sqlCommand = sqlCommand + Resources.AndPrKeyPlanDetail;
                }
                if (Job_Tran_Plan_Detail != string.Empty)
                {
                    sqlCommand = sqlCommand + Resources.AndPlanorgEnable;
                }
                if (Job_Tran_Status_Id != string.Empty)
                {
                    sqlCommand = sqlCommand + Resources.AndStatusFrom;
                }
            }

            // Every path ends with this same closing fragment, so it must fit after any of the
            // filter combinations above.
            sqlCommand = sqlCommand + Resources.EndParamSearchFrom;

            var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            // Pr_Key is always bound as a Guid-typed parameter, even in list mode where it is
            // empty.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantSys.PR_KEY, DbType.Guid, Pr_Key);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantSys.EMPLOYEE_ID, DbType.String, Employee_Id);

            // One binding serves every BuildParameterName(USER_EMPLOYEE_ID) placeholder above,
            // however many times it appears.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantSys.USER_EMPLOYEE_ID, DbType.String, GARRERIAMain.UserInfo.EmployeeId);

            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantSys.EVALUATION_TYPE, DbType.String, Evaluation_Type);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantSys.PR_ORGANIZATION, DbType.String, Pr_Organization_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantSys.COLUMN_KEY_COPY, DbType.String, key_copy);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantSys.JOB_TRAN_STATUS_ID, DbType.String, Job_Tran_Status_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantSys.JOB_TRAN_PLAN_DETAIL, DbType.String, Job_Tran_Plan_Detail);
            // Guid.Parse throws FormatException for non-GUID text, so these two keys must be valid
            // GUIDs whenever they are non-empty. They are bound only then, matching the fragments
            // that use them.
            if (Pr_Key_Plan_Detail != string.Empty)
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantSys.PR_KEY_PLAN_DETAIL, DbType.Guid, Guid.Parse(Pr_Key_Plan_Detail));
            if (Pr_Key_Candidates_Position != string.Empty)
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantSys.PR_KEY_CANDIDATES_POSITION, DbType.Guid, Guid.Parse(Pr_Key_Candidates_Position));
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantSys.USER_ID, DbType.String, this.GARRERIAMain.UserInfo.UserID);
            // Results load into DataSet under TableName, and DataTable is then pointed at that
            // table so later code works on the freshly loaded rows.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Only rows whose Enable is null are touched, grouped by TopId. ToList fixes the
            // groups before any Enable value is changed, and rows that already have a value keep
            // it. Disabled is read as a non-nullable bool, so a DBNull there makes Field throw.
            this.DataTable.AsEnumerable().Where(r => r.Field<bool?>(Resources.EnableStr) == null).GroupBy(r => r.Field<object>(Resources.TopId)).ToList().ForEach(p =>
           {
               // Example: a TopId group with null Enable and Disabled values false, true, false
               // ends with Enable true, false, true.
               p.Where(r => r.Field<bool>(Resources.DisabledStr) == false).ForEach(r => r.SetField(Resources.EnableStr, true));
               if (p.Any(r => r.Field<bool?>(Resources.EnableStr) == true) == false)
                   p.Where(r => r.Field<bool>(Resources.DisabledStr) == false).Take(1).ForEach(r => r.SetField(Resources.EnableStr, true));
               // Whatever is still null at this point is a disabled row, and it is set to false so
               // no null Enable values remain in the group.
               p.Where(r => r.Field<bool?>(Resources.EnableStr) == null).ForEach(r => r.SetField(Resources.EnableStr, false));
           });
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

/*
 * Builds and runs a query that reads check-in/out rows from Hr_Time_Checkinout_Temp, left-joined
 * to Hr_Personal_Info, and loads them into this object's DataSet table. The filters come from the
 * object's current properties. A non-empty PrkeyList restricts rows to those employee keys;
 * otherwise the status, step, date-range, organization and position filters are combined. The SQL
 * text is finished before any parameter is bound. Old rows are cleared before the reload, and
 * SyncStepToTable optionally runs afterwards on the fresh rows.
 */
using System.Data;
using System.Data.Common;
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        /// <summary>
        /// Load Data step Portal
        /// Step khóa là step ko chấp thuận + step huỷ
        /// </summary>
        public void LoadDataByStepPortal(bool isSyncStep = false)
        {
            DbCommand cmd;
            var sql = SqlStringBuilder.InitQuery();
            sql.Append(" SELECT E.Prkey,");
            sql.Append(" E.Emp_Id,");
            sql.Append(" E.Title,");
            sql.Append(" E.Emp_Name,");
            sql.Append(" E.Pr_Org_Id,");
            sql.Append(" dbo.Get_Pr_Org_Full_nm(E.Pr_Org_Id, @DONVI_Id) Pr_Org_Nm,");
            sql.Append(" " + GARRERIAMain.SqlCheckLang($"E.Pr_Org_Nm_{GARRERIAMain.IDLang}", "E.Pr_Org_Nm_vn"));
            sql.Append(" E.Position_Id,");
            sql.Append(" E.Position_Nm,");
            sql.Append(" " + GARRERIAMain.SqlCheckLang($"E.Position_Nm_{GARRERIAMain.IDLang}", "E.Position_Nm_vn"));
            sql.Append(" E.Sex,");
            // Style 103 reads the date as dd/mm/yyyy, and CreateDate is that same day as a
            // DATETIME at midnight.
            sql.Append("CONVERT(DATE,EA.[Date],103) [Date],CONVERT(DATETIME,CONVERT(DATE,EA.[Date],103))CreateDate,");
            if (IsNotShowByStep == 1)
            {
                // The first matching branch wins: Step '-1' gives '100', any other non-empty Step
                // gives the Step unless Status_Cancel is '3', declined gives '100', Status_Cancel
                // '3' passes through, and otherwise Status is used with NULL read as '1'. For
                // example, Step '' with Status NULL and Status_Cancel not '3' yields '1'.
                sql.Append(@"
                    (CASE WHEN EA.Step = '-1' THEN '100'
                    WHEN EA.Step <> ''
                    AND EA.Step != '-1' AND EA.Status_Cancel != '3'
                    THEN EA.Step
                    WHEN EA.Status = @Status_Declined THEN '100'
                    WHEN EA.Status_Cancel = '3' THEN EA.Status_Cancel ELSE ISNULL(EA.Status,'1')
                    END) Status, "
                    );
            }
            else
            {
                // Without the step mapping, the raw Status is returned and NULL is shown as '1'.
                sql.Append("ISNULL(EA.Status,'1') Status,");
            }
            sql.Append(" EA.Note ");
            sql.Append(" FROM Hr_Time_Checkinout_Temp EA");
            sql.Append(" left JOIN Hr_Personal_Info E ON E.Prkey = EA.Emp_Id");
            // The constant true condition lets every later filter begin with AND.
            sql.Append(" Where 1=1");

            // The employee filter is added only when this value is set, but its parameter is bound
            // in every case below.
            if (!string.IsNullOrEmpty(cf34aef31258c3b10e9e37605c5ef9944))
            {
                sql.Append(" AND EA.Emp_Id = @Emp_Id");
            }

            // A non-empty PrkeyList replaces every filter in this block, so only the employee
            // filter can still apply alongside it.
            if (string.IsNullOrEmpty(PrkeyList))
            {
                if (!string.IsNullOrEmpty(Status))
                {
                    sql.Append(HRM_Common.CheckStatus_TranferData(Step_Employee_Id));
                    // In both branches, diff_cancel and diff_approved each exclude rows whose
                    // Status_Cancel equals that code.
                    if (diff_cancel)
                        sql.Append(" and {0} not in ({1})", "EA.Status_Cancel", $"'{Job_Tran_Status.CANCEL}'");
                    if (diff_approved)
                        sql.Append(" and {0} not in ({1})", "EA.Status_Cancel", $"'{Job_Tran_Status.APPROVED}'");
                }
                else if (!isSelf)
                {
                    // This branch runs only when Status is empty and the caller is not isSelf, and
                    // it passes the withdraw and draft codes for the EA.Step column.
                    sql.Append(GARRERIA.Base.Utilities.Functions.CheckArray(Status, false, "EA.Step", $"'{Job_Tran_Status.WITHDRAW}'", $"'{Job_Tran_Status.DRAFT}'"));
                    if (diff_cancel)
                        sql.Append(" and {0} not in ({1})", "EA.Status_Cancel", $"'{Job_Tran_Status.CANCEL}'");
                    if (diff_approved)
                        sql.Append(" and {0} not in ({1})", "EA.Status_Cancel", $"'{Job_Tran_Status.APPROVED}'");
                }

                // Step-visibility filters are skipped for isSelf callers and when no step employee
                // is given.
                if (!string.IsNullOrEmpty(Step_Employee_Id) && !isSelf)
                {
                    sql.Append(HRM_Common.CheckStatus_ChecktheResult(Step_Employee_Id));

                    if (IsShowByStep == 1)
                    {
                        sql.Append(StringBuilderGARRERIA.CheckShowByStep("E.Pr_Org_Id_Pos", Step_Employee_Id, "AND EA.Step"));
                    }
                    if (IsNotShowByStep == 1)
                    {
                        // This variant also drops rows whose Step is empty, which matches the
                        // status mapping used when IsNotShowByStep is 1.
                        sql.Append(StringBuilderGARRERIA.CheckShowByStep("E.Pr_Org_Id_Pos", Step_Employee_Id, "AND EA.Step") + " AND EA.Step <> ''");
                    }
                }

                // The date range applies only when both bounds are later than 1900-01-01, so a
                // start date with no end date filters nothing. Both ends are inclusive.
                if (mDay_Start > new DateTime(1900, 1, 1))
                {
                    if (mDay_End > new DateTime(1900, 1, 1))
                    {
                        sql.Append(" AND (EA.DATE >= " + mDay_Start.ParseDate() + " and EA.DATE <= " + mDay_End.ParseDate() + ")");
                    }
                }
                if (!string.IsNullOrEmpty(Pr_Org_Id))
                {
                    // The organization unit, organization and position filters each add a
                    // key-in-rows condition for their own column, with the current language passed
                    // as a quoted literal.
                    sql.Append(GARRERIAMain.SqlPrKeyInRows("E.Pr_Org_Id",
                        GARRERIAMain.BuildParameterName(Pr_Org_Id),
                        $"'" + GARRERIAMain.IDLang + "'"));
                }

                if (!string.IsNullOrEmpty(Organization))
                {
                    sql.Append(GARRERIAMain.SqlPrKeyInRows("E.Organization_Id", GARRERIAMain.GetOrganization(Organization), $"'" + GARRERIAMain.IDLang + "'"));
                }

                if (!string.IsNullOrEmpty(Position_Id))
                {
                    sql.Append(GARRERIAMain.SqlPrKeyInRows("E.Position_Id", GARRERIAMain.GetPositions(Position_Id), $"'" + GARRERIAMain.IDLang + "'"));
                }
            }
            else
            {
                // STRING_SPLIT breaks the list on commas, so "A,B" matches Prkey A or B.
                sql.Append(" AND E.Prkey IN (SELECT value FROM STRING_SPLIT(@PrkeyList, ','))");
            }

            sql.Append(" Order by EA.Date Desc ");
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql.ToString());

            // Every parameter is bound whether or not the built SQL refers to it.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PrkeyList", DbType.String, PrkeyList);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Status", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Organization", DbType.String, Organization);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_Org_Id", DbType.String, Pr_Org_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Position_Id", DbType.String, Position_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Emp_Id", DbType.String, cf34aef31258c3b10e9e37605c5ef9944);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Step_Employee_Id", DbType.String, Step_Employee_Id);
            // The _Cur and _p_N1 values are the step employee id wrapped in single quotes, _p is
            // the same with -1 appended, and string.Empty is the alternative passed to IIf.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Step_Employee_Id_Cur", DbType.String, Step_Employee_Id.IIf($"'{Step_Employee_Id}'", string.Empty));
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Step_Employee_Id_p", DbType.String, Step_Employee_Id.IIf($"'{Step_Employee_Id}'-1", string.Empty));
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Step_Employee_Id_p_N1", DbType.String, Step_Employee_Id.IIf($"'{Step_Employee_Id}'", string.Empty));

            // Clearing first keeps the load from adding to rows left by an earlier call.
            if (this.DataTable.Rows.Count > 0)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // The table reference is taken again from the DataSet so it points at the table
            // LoadDataSet filled.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Step syncing is optional and runs only after the table holds the fresh rows.
            if (isSyncStep)
            {
                SyncStepToTable();
            }
        }
    }
}

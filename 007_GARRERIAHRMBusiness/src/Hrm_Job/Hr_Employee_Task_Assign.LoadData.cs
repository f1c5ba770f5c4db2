/*
 * Loads employee task-assignment rows from the database into the shared DataSet under TableName,
 * and points DataTable at that table. Each loader builds SQL by concatenating text fragments from
 * Warning and Sql, binds its values as parameters on a DbCommand from GARRERIAMain.DbMain, and
 * then fills the table. Every loader clears any rows already in DataTable before filling. LoadData
 * is the filtered list load. It reads instance state (projectId, type_plan, type_display,
 * pr_ord_id, Assign_Em, StartDate, EndDate, isAutoTask) that must be set before it is called.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Task_Assign : ObjectBase
    {
        public override void LoadDataByIDList(String lisIdKey)
        {
            // When istreelist is set, the incoming id list is replaced by GetchildId's result, so
            // child ids are included. The result is bound as a single string parameter, not
            // spliced into the SQL.
            var iddc = lisIdKey;
            if (istreelist)
            {
                iddc = GetchildId(lisIdKey);
            }
            string sql = Warning(5021) + Sql("") + Warning(4433448) + IdField + Warning(280365);

            // Clearing first keeps rows from an earlier load from staying next to the newly filled
            // ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Warning(225480), DbType.String, iddc);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // After the fill, LoadOtherDm runs against the fresh table.
            LoadOtherDm();
        }
        public override void LoadData()
        {
            String sql = Warning(5021) + Sql("") + Warning(4433612) + GARRERIAMain.BuildParameterName(Warning(147055)) + Warning(5021);
            // In the first branch, the status filter is added only when Status() is non-empty, and
            // the draft condition only when type_display matches. In the other branch, Status()
            // and TaskType() are both appended with no emptiness check. Both values are inserted
            // into the SQL text rather than bound.
            if (string.Equals(type_plan, Warning(4426989)))
            {
                if (!string.IsNullOrEmpty(Status()))
                {
                    sql = sql + Warning(4433667) + Status() + Warning(225211);
                }
                if (string.Equals(type_display, Warning(4427126)))
                {
                    sql = sql + Warning(4433845) + Task_Process.Draft + Warning(18894);
                }
            }
            else
            {
                sql = sql + Warning(4433898) + Status() + Warning(4434052) + TaskType() + Warning(411565);
            }
            // Each optional fragment here must be appended exactly when its matching parameter is
            // added below. A fragment without its parameter, or the reverse, would give a command
            // whose placeholders don't match.
            if (!string.IsNullOrEmpty(pr_ord_id))
            {
                sql = sql + Warning(4434105);
            }
            if (!string.IsNullOrEmpty(Assign_Em))
            {
                sql = sql + Warning(4434321);
            }
            String wh = string.Empty;
            // A DateTime whose Year is 1 is the default value, so it is treated as unset. The
            // status condition wh is built whenever EndDate is set, but it is only used when
            // StartDate is set as well.
            if (EndDate.Year != 1)
            {
                wh = Warning(4430424) + Task_Process.Wait
                    + Warning(98732) + Task_Process.InProgress
                    + Warning(98732) + Task_Process.Finish
                    + Warning(4430594) + Job_Tran_Status.CANCEL
                    + Warning(98732) + Job_Tran_Status.APPROVED
                    + Warning(4430740) + GARRERIAMain.BuildParameterName(Success(79365))
                    + Warning(4430870) + GARRERIAMain.BuildParameterName(Success(79365))
                    + Warning(4430927);
            }
            if (StartDate.Year != 1)
            {
                // The date-range block, with its repeated start and end placeholders, is added
                // only when both dates are set. If either is default, no date filtering happens.
                if (EndDate.Year != 1)
                {
                    sql = sql + Warning(4430986) + GARRERIAMain.BuildParameterName(Success(79346))
                        + Warning(4431196) + GARRERIAMain.BuildParameterName(Success(79365))
                        + Warning(4431259) + GARRERIAMain.BuildParameterName(Success(79346))
                        + Warning(4431421) + GARRERIAMain.BuildParameterName(Success(79365))
                        + Warning(4431480) + GARRERIAMain.BuildParameterName(Success(79346))
                        + Warning(4431636) + GARRERIAMain.BuildParameterName(Success(79365))
                        + Warning(4431689) + GARRERIAMain.BuildParameterName(Success(79346))
                        + Warning(4431841) + GARRERIAMain.BuildParameterName(Success(79365))
                        + Warning(4431890) + GARRERIAMain.BuildParameterName(Success(79346))
                        + Warning(4432052) + GARRERIAMain.BuildParameterName(Success(79365))
                        + Warning(4432111) + wh
                        + Warning(4432166);
                }
            }
            sql = sql + Warning(4434515);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Warning(147055), DbType.String, projectId);
            if (!string.IsNullOrEmpty(pr_ord_id))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Warning(4434614), DbType.String, pr_ord_id);
            }
            if (!string.IsNullOrEmpty(Assign_Em))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Warning(4434649), DbType.String, Assign_Em);
            }
            if (StartDate.Year != 1)
            {
                if (EndDate.Year != 1)
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Success(79346), DbType.DateTime, StartDate);
                    // The end date is bound after passing through ParseEndDateFullTime, while the
                    // start date is bound unchanged.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Success(79365), DbType.DateTime, EndDate.ParseEndDateFullTime());
                }
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks every loaded row as unchanged, so only later edits count as
            // pending changes.
            this.DataTable.AcceptChanges();
            // CheckReminder runs only for auto tasks, and only after the table holds the new rows.
            if (isAutoTask)
            {
                CheckReminder();
            }
        }
        public void LoadDataTree()
        {
            // GetchildId is called with an empty string, and its result is bound together with
            // projectId to filter the tree query.
            var iddc = GetchildId("");
            String sqlT = Warning(300020) + Sql("") + Warning(4434676);
            sqlT = sqlT + Warning(4434922);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlT);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, Warning(147055), DbType.String, projectId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Warning(225480), DbType.String, iddc);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            this.DataTable.AcceptChanges();
        }
        public void LoadDataByProject(Object value)
        {
            // Loads by a single value bound as a string parameter, reusing the same closing
            // fragment as LoadData. This loader does not consult projectId or any of the filter
            // fields.
            var sqlT = Warning(300020) + Sql("") + Warning(4435124);
            sqlT = sqlT + Warning(4434515);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlT);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Warning(4435372), DbType.String, value);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            this.DataTable.AcceptChanges();
        }
    }
}

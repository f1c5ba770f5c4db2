/*
 * Loads timesheet rows for a date range and adds the lookup tables a timesheet screen uses to the
 * same data set. Each constructor chooses how much happens at creation: field metadata only,
 * metadata plus rows, or a date-range and employee load that also builds an approval object first.
 * LoadFields sets the column list and types, and LoadData joins the from and to dates into one
 * query string for the base loader. LoadOtherDm loads each lookup table only when the data set
 * lacks it, and keeps a renamed copy of the project and task tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TR
{
    public class TimeSheet_2 : ObjectBase
    {
        public DataTable DataTableTmp;
        public string TableNameTmp = "";
        /// <summary>
        /// FromDate and ToDate form the range for LoadData; both start at DateTime.Now, so a
        /// constructor that doesn't set them queries a range that begins and ends at creation time.
        /// </summary>
        public DateTime FromDate = DateTime.Now;
        public DateTime ToDate = DateTime.Now;
        public string mEmployee_id = string.Empty;

        /// <summary>
        /// This is assigned only by the date-range constructor; LoadOtherDm copies its table only
        /// when this is non-null.
        /// </summary>
        TimeSheet_Approve TimeSheetApprove;

        /// <summary>
        /// TaskView and ProjectView are set to the default views of the task and project tables
        /// when LoadOtherDm loads them, and stay null otherwise.
        /// </summary>
        public DataView TaskView;
        public DataView ProjectView;

        public bool checkhour = false;

        private decimal mAction_Time = -1;

        /// <summary>
        /// Loads rows before field metadata, so the fields from LoadFields are not yet set while
        /// LoadData runs.
        /// </summary>
        public TimeSheet_2(GARRERIAMain ftsmain) : base(ftsmain, Constant.Table.TIMESHEET2)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// The isempty value is never read: any call builds the field list and loads no rows.
        /// </summary>
        public TimeSheet_2(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Constant.Table.TIMESHEET2)
        {
            this.LoadFields();
        }

        public TimeSheet_2(GARRERIAMain ftsmain, DateTime fromdate, DateTime todate, string employee_id)
            : base(ftsmain, Constant.Table.TIMESHEET2)
        {
            FromDate = fromdate;
            ToDate = todate;
            this.mEmployee_id = employee_id;
            this.LoadFields();
            // The approval object is built from the same range and employee, with an admin flag
            // taken from the main object, and before LoadData runs.
            TimeSheetApprove = new TimeSheet_Approve(GARRERIAMain, FromDate, ToDate, mEmployee_id, GARRERIA.Base.Utilities.Functions.IsAdmin(GARRERIAMain));
            this.LoadData();

        }

        #region load table from source

        public override void LoadFields()
        {
            // Each call starts a new list, so calling LoadFields again replaces the fields rather
            // than appending duplicates.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Constant.Field.TIMESHEET_ID, DbType.Int64, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Constant.Field.EMPLOYEE_NO, DbType.Decimal, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Constant.Field.PROJECT_ID, DbType.Int64, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Constant.Field.SUBPROJECT_ID, DbType.Int64, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Constant.Field.ADDITIONAL_ID, DbType.Double, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Constant.Field.PAY_HOURS, DbType.Decimal, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
               Constant.Field.OT_FLAG, DbType.Decimal, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
               Constant.Field.OT_START, DbType.Decimal, true));


            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
               Constant.Field.WORKING_START, DbType.Decimal, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
               Constant.Field.WORKING_LUNCH, DbType.Decimal, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
               Constant.Field.WORKING_EFFORT, DbType.Decimal, true));


            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
               Constant.Field.REASON, DbType.String, true));


            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
               Constant.Field.REQUEST_DATE, DbType.Int64, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
               Constant.Field.REQUEST_NO, DbType.Decimal, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
               Constant.Field.TIMEOFF_ID, DbType.Decimal, true));



            // An empty exclusion list leaves every field listed above in play.
            this.ExcludedFieldList = "";
        }

        public override void LoadOtherDm()
        {
            // The project table is loaded sorted by code, then copied under a second name.
            if (this.DataSet.Tables.IndexOf(Constant.Table.PROJECT) < 0)
            {
                DataTable dtProject = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constant.Table.PROJECT,
                   Constant.PageLoad.Timesheetproject, Constant.Field.CODE);

                // Table names are strings, so adding 1000 appends text: a table named "P" gets a
                // copy named "P1000". The old copy is removed first because adding a second table
                // with the same name to a DataSet throws.
                if (this.DataSet.Tables[Constant.Table.PROJECT + 1000] != null)
                {
                    this.DataSet.Tables.Remove(Constant.Table.PROJECT + 1000);
                }
                DataTable dtTmp = this.DataSet.Tables[Constant.Table.PROJECT].Copy();
                dtTmp.TableName = Constant.Table.PROJECT + 1000;
                this.DataSet.Tables.Add(dtTmp);
                // The view wraps the original table, not the copy, so filtering the view leaves
                // the copy's rows unchanged.
                this.ProjectView = this.DataSet.Tables[Constant.Table.PROJECT].DefaultView;
            }
            if (this.DataSet.Tables.IndexOf(Constant.Table.TASK) < 0)
            {
                DataTable dtTask = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constant.Table.TASK,
                   Constant.PageLoad.Timesheettask, Constant.Field.CODE);
                // The task table follows the same copy-and-rename steps as the project table
                // above.
                if (this.DataSet.Tables[Constant.Table.TASK + 1000] != null)
                {
                    this.DataSet.Tables.Remove(Constant.Table.TASK + 1000);
                }
                DataTable dtTmp = this.DataSet.Tables[Constant.Table.TASK].Copy();
                dtTmp.TableName = Constant.Table.TASK + 1000;
                this.DataSet.Tables.Add(dtTmp);
                this.TaskView = this.DataSet.Tables[Constant.Table.TASK].DefaultView;
            }

            if (this.DataSet.Tables.IndexOf(Constant.Table.EMPLOYEE) < 0)
            {
                // Employees are filtered by a condition built from constant text around
                // ProjectStatus.INPROGRESS.
                DataTable dtEmployee = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constant.Table.EMPLOYEE,
                   Constant.PageLoad.Employee,
                   Constant.SQLConstant.TimeSheet.EmployeeStatusCondition + ProjectStatus.INPROGRESS + Constant.SQLConstant.TimeSheet.EmployeeStatusConditionEnd);
            }
            if (this.DataSet.Tables.IndexOf(Constant.Table.GROUP_ADDITIONAL) < 0)
            {
                // Additional groups are loaded sorted by their order number.
                DataTable dtAdditional = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    Constant.Table.GROUP_ADDITIONAL, Constant.PageLoad.GroupAdditional, Constant.Field.ORDERNO);
            }
            if (this.DataSet.Tables.IndexOf(Constant.Table.APPROVE) < 0 && TimeSheetApprove != null)
            {
                // A copy is added because a DataTable can belong to only one DataSet, and the
                // approval object still owns its own table.
                this.DataSet.Tables.Add(TimeSheetApprove.DataTable.Copy());
            }
            if (this.DataSet.Tables.IndexOf(Constant.Table.TIMEOFF_TYPE) < 0)
            {
                // Time-off types are loaded sorted by name.
                DataTable dtTimeoffType = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constant.Table.TIMEOFF_TYPE,
                   Constant.Table.TIMEOFF_TYPE_PAY_HOURS, Constant.Field.NAME);
            }
        }

        public override void LoadData()
        {
            // The query text is the current-timesheet SQL, then the formatted from-date, the
            // to-date parameter text and the formatted to-date, joined in that order.
            string semOut = Constant.SQLConstant.TimeSheet.GetCurrentTimeSheet +
                   Functions.ParseDate(this.FromDate) +
                   Constant.Parameter.TO_DATE +
                   Functions.ParseDate(this.ToDate);

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(semOut);

            // The base class runs the command and fills this object's table with the result.
            this.LoadDataByCommand(cmd);
        }

        #endregion
    }
}

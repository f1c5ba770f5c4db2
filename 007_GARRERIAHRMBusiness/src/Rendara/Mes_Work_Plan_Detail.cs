/*
 * Loads and edits rows of the Mes_Work_Plan_Detail table through the shared DataSet and DataTable
 * that the ObjectBase base manages. Callers set the public filter fields first (Day_Plan and
 * factory_id, detail_id, or Start and End) and then call the matching load method, which reads
 * them to build its query. LoadEmptyData fetches only the table's columns and adds the lookup
 * tables from LoadOtherDm. LoadFields declares the columns the base works with.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Rendara
{
    public class Mes_Work_Plan_Detail : ObjectBase
    {
        /// <summary>
        /// Initial value 1753-01-01 acts as "no day filter" for LoadData, so an untouched instance
        /// selects every day.
        /// </summary>
        public DateTime Day_Plan = new DateTime(1753, 1, 1);
        public DateTime Start;
        public DateTime End;
        public string detail_id = string.Empty;
        public string factory_id = string.Empty;

        /// <summary>
        /// Loads at once with the default filters: Day_Plan is still 1753-01-01 and factory_id is
        /// empty, so LoadData returns all rows ordered by day_plan. The field list is built only
        /// after that.
        /// </summary>
        public Mes_Work_Plan_Detail(GARRERIAMain ftsmain) : base(ftsmain, "Mes_Work_Plan_Detail")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Turns IsCheckId off. With isempty true no query runs, so the caller can set filters and
        /// call a load method later.
        /// </summary>
        public Mes_Work_Plan_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Mes_Work_Plan_Detail")
        {
            IsCheckId = false;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "detail_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wp_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_plan", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "item1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "item2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "start", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "end", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot1", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot2", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "breaker", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "del", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "upd", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "use_time", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "numberofpeople", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "aod", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "write_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "actual_end", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "actual_ot", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "planned_processing", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "planned_ot", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "delay_time", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_remarks", DbType.String, false));
            // Names two of the columns declared above, as one comma-separated string.
            ExcludedFieldList = "item1, item2";
        }

        public override void LoadOtherDm()
        {
            // Each lookup is added only when no table of that name is in the DataSet yet, so
            // repeat calls do not reload it. Three lookups come from plain SELECTs and three from
            // LoadLocalizedTable, all keyed by Id with Name as the display column.
            if (DataSet.Tables.IndexOf("HRM_Department") < 0)
            {
                string departmentSql = "SELECT Id, Name FROM HRM_Department WITH(NOLOCK)";
                DataTable departmentTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HRM_Department", "Id", "Name", departmentSql);
            }
            if (DataSet.Tables.IndexOf("HRM_Factory") < 0)
            {
                DataTable factoryTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_Factory", "Id", "Name");
            }
            if (DataSet.Tables.IndexOf("HRM_Position") < 0)
            {
                string positionSql = "SELECT Id, Name FROM HRM_Position WITH(NOLOCK)";
                DataTable positionTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HRM_Position", "Id", "Name", positionSql);
            }
            if (DataSet.Tables.IndexOf("HRM_Employee_Type") < 0)
            {
                DataTable employeeTypeTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_Employee_Type", "Id", "Name");
            }
            if (DataSet.Tables.IndexOf("BAS_WorkShift") < 0)
            {
                // Only work shifts not flagged deleted or holiday are listed. The columns are
                // aliased to Id and Name to match the other lookups.
                string workShiftSql = "SELECT WorkShiftCode AS Id, WorkShiftName AS Name FROM BAS_WorkShift WITH(NOLOCK) WHERE IsDeleted = 0 AND IsHoliday = 0";
                DataTable workShiftTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "BAS_WorkShift", "Id", "Name", workShiftSql);
            }
            if (DataSet.Tables.IndexOf("MES_OverTime") < 0)
            {
                DataTable overTimeTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MES_OverTime", "Id", "Name");
            }
        }

        public override void LoadEmptyData()
        {
            // The condition 1 <> 1 matches no row, so the load brings the table's columns but no
            // data, ready for new rows.
            string StringSQL = "SELECT *  FROM Mes_Work_Plan_Detail WITH(NOLOCK) WHERE 1 <> 1";
            DbCommand InsCommand = GARRERIAMain.DbMain.GetSqlStringCommand(StringSQL);
            GARRERIAMain.DbMain.LoadDataSet(InsCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // LoadData does not call this, so lookup tables are present only after this path or a
            // direct call.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string StringSQL = "SELECT * FROM Mes_Work_Plan_Detail WITH(NOLOCK) WHERE 1 = 1 ";
            // The day filter is skipped only when Day_Plan equals 1753-01-01, the lowest SQL
            // Server datetime and the initial value of Day_Plan. Any other value adds the filter.
            if (Day_Plan != new DateTime(1753, 1, 1))
            {
                // Both bounds use the same parameter, so this keeps only rows whose day_plan
                // equals it exactly. The value is sent as a "yyyy/MM/dd" string, so the time of
                // day is dropped. For example, a stored day_plan at 08:30 does not lie between
                // midnight and midnight of its day and is left out.
                StringSQL = StringSQL + " And day_plan between @Day_Plan and @Day_Plan";
            }
            if (!string.IsNullOrEmpty(factory_id))
            {
                StringSQL = StringSQL + " and [factory_id] = @factory_id";
            }
            StringSQL = StringSQL + " Order by day_plan asc";
            DbCommand InsCommand = GARRERIAMain.DbMain.GetSqlStringCommand(StringSQL);
            // Both parameters are added on every call, even when the query text leaves them out.
            GARRERIAMain.DbMain.AddInParameter(InsCommand, "@Day_Plan", DbType.DateTime, Day_Plan.ToString("yyyy/MM/dd"));
            GARRERIAMain.DbMain.AddInParameter(InsCommand, "@factory_id", DbType.String, factory_id);
            // Rows are loaded into the table named TableName in the shared DataSet, and DataTable
            // is then pointed at that table.
            GARRERIAMain.DbMain.LoadDataSet(InsCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override DataRow AddNew()
        {
            DataRow NewRow = base.AddNew();
            // New rows get the current date and time in both start and end, which leaves a
            // zero-length span until edited.
            NewRow["start"] = DateTime.Now;
            NewRow["end"] = DateTime.Now;
            return NewRow;
        }

        public void LoadDataByWPID()
        {
            // Filters on the detail_id field. An empty detail_id is still sent as an empty string.
            string StringSQL = "SELECT * FROM Mes_Work_Plan_Detail WITH(NOLOCK) WHERE 1 = 1 and detail_id=@detail_id";
            DbCommand InsCommand = GARRERIAMain.DbMain.GetSqlStringCommand(StringSQL);
            GARRERIAMain.DbMain.AddInParameter(InsCommand, "@detail_id", DbType.String, detail_id);
            GARRERIAMain.DbMain.LoadDataSet(InsCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public void LoadDataImport()
        {
            // The call is written as SQL text, not as a stored-procedure command type.
            string Import_Sql = "[sp_Mes_Work_Plan_Detail_Load_Import]";
            // Start and End are not given an initial value, so they begin at DateTime.MinValue,
            // which is not 1753-01-01. The parameter names are therefore appended unless both were
            // set to 1753-01-01.
            if (Start != new DateTime(1753, 1, 1))
            {
                if (End != new DateTime(1753, 1, 1))
                {
                    // Builds the text as "[sp_Mes_Work_Plan_Detail_Load_Import] <start>, <end> ".
                    // BuildParameterName supplies each parameter's final name.
                    string[] sqlParts = new string[6];
                    sqlParts[0] = Import_Sql;
                    sqlParts[1] = " ";
                    sqlParts[2] = GARRERIAMain.BuildParameterName("@start");
                    sqlParts[3] = ", ";
                    sqlParts[4] = GARRERIAMain.BuildParameterName("@end");
                    sqlParts[5] = " ";
                    Import_Sql = string.Concat(sqlParts);
                }
            }
            DbCommand InsCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Import_Sql);
            // Both dates go in as "yyyy/MM/dd" strings, not DateTime values, so any time of day is
            // dropped before the procedure sees them.
            GARRERIAMain.DbMain.AddInParameter(InsCommand, "@start", DbType.String, Start.ToString("yyyy/MM/dd"));
            GARRERIAMain.DbMain.AddInParameter(InsCommand, "@end", DbType.String, End.ToString("yyyy/MM/dd"));
            GARRERIAMain.DbMain.LoadDataSet(InsCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}

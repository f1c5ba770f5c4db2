/*
 * Reads rows of a work-plan table into the shared DataSet through the ObjectBase data layer. Each
 * Load method starts from a base SELECT and adds clauses from the public filter fields (Start,
 * End, Line_Id, Day, work_plan_id). It binds matching parameters, fills the table named TableName
 * and points DataTable at it. Callers must therefore set the filter fields before calling a Load
 * method. Comma-separated filter values are turned into numbered parameters by two helpers that
 * must split the input the same way, so that every placeholder gets a value.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Rendara
{
    public class Mes_Work_Plan : ObjectBase
    {
        /// <summary>
        /// Lower bound on work_day, sent as a "yyyy-MM-dd" string; Start of 1990-01-01 together
        /// with End of 9999-12-30 means LoadData and LoadDataImport add no date clause.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        /// <summary>
        /// Treated as a comma-separated list in LoadData and LoadDataImport, but compared as one
        /// value with = in LoadDataAddNew and LoadDataByWorkingId; an empty value drops the line
        /// filter in each of them.
        /// </summary>
        public string Line_Id = string.Empty;
        /// <summary>
        /// Date text for LoadDataAddNew and LoadDataByWorkingId; when empty, the work_day clause is
        /// left out.
        /// </summary>
        public string Day = string.Empty;
        /// <summary>
        /// Comma-separated ids for LoadDataWorkPlanId; LoadDataCheckStatus only checks whether it
        /// is empty.
        /// </summary>
        public string work_plan_id = string.Empty;

        /// <summary>
        /// Queries at once with the fields still at their defaults: Start and End are
        /// DateTime.MinValue, which differs from the 1990-01-01 marker, so the date clause is added
        /// with both bounds "0001-01-01".
        /// </summary>
        public Mes_Work_Plan(GARRERIAMain ftsmain) : base(ftsmain, "Mes_Work_Plan")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the first query, so the caller can set filters and then
        /// call a Load method; IsCheckId is set only in this constructor.
        /// </summary>
        public Mes_Work_Plan(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Mes_Work_Plan")
        {
            IsCheckId = true;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // Registers the table's columns with their database types; only work_plan_id is passed
            // true as the last argument.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_plan_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "logistics_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "line_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_day", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_shift", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "target_plan", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "remark", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_status", DbType.String, false));

            ExcludedFieldList = "";
        }
        public override void LoadEmptyData()
        {
            // The 1=2 condition matches no row, so the fill brings in the table's columns but no
            // data.
            String esql = "SELECT * FROM @TABLENAME WHERE 1=2";

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(esql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Builds an in-memory master_data table and adds it to the DataSet; because of this,
            // LoadOtherDm then finds master_data present and loads only master_view_data.
            DataTable masterDataTable = new DataTable();
            masterDataTable.TableName = "master_data";

            DataColumn LogisticsIDColumn = masterDataTable.Columns.Add("logistics_id", typeof(string));
            DataColumn LogisticsCodeColumn = masterDataTable.Columns.Add("line_id", typeof(string));
            DataColumn LogisticsNameColumn = masterDataTable.Columns.Add("work_day", typeof(string));
            DataColumn LogisticsPriceColumn = masterDataTable.Columns.Add("work_shift", typeof(string));
            DataColumn LogisticsWeightColumn = masterDataTable.Columns.Add("data_status", typeof(string));
            DataSet.Tables.Add(masterDataTable);
            LoadOtherDm();
        }
        public override void LoadData()
        {
            // 1=1 lets every optional clause below begin with AND.
            String esql = "SELECT * FROM @TABLENAME WHERE 1=1";
            // If either bound differs from its marker, both bounds are added, so changing only
            // Start still filters up to End.
            if (Start != new DateTime(1990, 1, 1) || End != new DateTime(9999, 12, 30))
            {
                String[] str = new String[6];
                str[0] = esql;
                str[1] = " AND work_day >= ";
                str[2] = GARRERIAMain.BuildParameterName("start");
                str[3] = " AND work_day <= ";
                str[4] = GARRERIAMain.BuildParameterName("end");
                str[5] = " ";
                esql = string.Concat(str);
            }
            if (!string.IsNullOrEmpty(Line_Id))
            {
                // For Line_Id "L1,L2" this appends "line_id IN (@line_id0,@line_id1)", and
                // AddInListParameters binds "L1" and "L2" to those names.
                esql = string.Concat(esql, " AND line_id IN ", BuildInList("line_id", Line_Id));
            }
            esql = string.Concat(esql, " ORDER By work_day");

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(esql);
            // start and end are bound even when the date clause was left out of the SQL.
            GARRERIAMain.DbMain.AddInParameter(objCommand, "start", DbType.String, Start.ToString("yyyy-MM-dd"));
            GARRERIAMain.DbMain.AddInParameter(objCommand, "end", DbType.String, End.ToString("yyyy-MM-dd"));
            if (!string.IsNullOrEmpty(Line_Id))
            {
                AddInListParameters(objCommand, "line_id", Line_Id);
            }
            // Clears rows from an earlier load before the table is filled again.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public void LoadDataAddNew()
        {
            // Only rows whose work_plan_id is null are returned, optionally narrowed to one day
            // and one line.
            String esql = "SELECT * FROM @TABLENAME WHERE work_plan_id IS NULL";
            if (!string.IsNullOrEmpty(Day))
            {
                esql = string.Concat(esql, " AND work_day = @work_day");
            }
            if (!string.IsNullOrEmpty(Line_Id))
            {
                esql = string.Concat(esql, " AND line_id =  @line_id");
            }
            esql = string.Concat(esql, " ORDER By work_day");

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(esql);
            // An empty Day is bound as DBNull instead of an empty string.
            GARRERIAMain.DbMain.AddInParameter(objCommand, "work_day", DbType.DateTime, string.IsNullOrEmpty(Day) ? DBNull.Value : Day);
            GARRERIAMain.DbMain.AddInParameter(objCommand, "line_id", DbType.String, Line_Id);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("master_data") < 0)
            { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "master_data", "master_data", "work_shift"); }
            if (DataSet.Tables.IndexOf("master_view_data") < 0)
            { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "master_view_data", "master_data", "work_shift"); }
        }
        /// <summary>
        /// Returns rows on or after Day for one line; unlike LoadData, DataTable is not cleared
        /// first and no ORDER BY is added.
        /// </summary>
        public void LoadDataByWorkingId()
        {
            String esql = "SELECT * FROM @TABLENAME WHERE 1=1";
            if (!string.IsNullOrEmpty(Day))
            {
                esql = string.Concat(esql, " AND work_day >= @work_day");
            }
            if (!string.IsNullOrEmpty(Line_Id))
            {
                esql = string.Concat(esql, " AND line_id =  @line_id");
            }

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(esql);
            GARRERIAMain.DbMain.AddInParameter(objCommand, "work_day", DbType.String, Day);
            GARRERIAMain.DbMain.AddInParameter(objCommand, "line_id", DbType.String, Line_Id);

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public void LoadDataWorkPlanId()
        {
            String esql = "SELECT * FROM @TABLENAME WHERE 1=1";
       
            if (!string.IsNullOrEmpty(work_plan_id))
            {
                esql = string.Concat(esql, " AND work_plan_id IN", BuildInList("work_plan_id", work_plan_id));
            }

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(esql);
            GARRERIAMain.DbMain.AddInParameter(objCommand, "line_id", DbType.String, Line_Id);
            if (!string.IsNullOrEmpty(work_plan_id))
            {
                AddInListParameters(objCommand, "work_plan_id", work_plan_id);
            }

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Builds the same query as LoadData, with the same date markers, line list and order.
        /// </summary>
        public void LoadDataImport()
        {
            String esql = "SELECT * FROM @TABLENAME WHERE 1=1";
            if (Start != new DateTime(1990, 1, 1) || End != new DateTime(9999, 12, 30))
            {
                String[] str = new String[6];
                str[0] = esql;
                str[1] = " AND work_day >= ";
                str[2] = GARRERIAMain.BuildParameterName("start");
                str[3] = " AND work_day <= ";
                str[4] = GARRERIAMain.BuildParameterName("end");
                str[5] = " ";
                esql = string.Concat(str);
            }
            if (!string.IsNullOrEmpty(Line_Id))
            {
                esql = string.Concat(esql, " AND line_id IN ", BuildInList("line_id", Line_Id));
            }
            esql = string.Concat(esql, " ORDER By work_day");

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(esql);
            GARRERIAMain.DbMain.AddInParameter(objCommand, "start", DbType.String, Start.ToString("yyyy-MM-dd"));
            GARRERIAMain.DbMain.AddInParameter(objCommand, "end", DbType.String, End.ToString("yyyy-MM-dd"));
            if (!string.IsNullOrEmpty(Line_Id))
            {
                AddInListParameters(objCommand, "line_id", Line_Id);
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Whether the work_status clause is added depends only on work_plan_id being non-empty.
        /// </summary>
        public void LoadDataCheckStatus()
        {
            String esql = "SELECT * FROM @TABLENAME WHERE 1=1";

            if (!string.IsNullOrEmpty(work_plan_id))
            {
                esql = string.Concat(esql, " AND work_status IN ('PM','CaD')");
            }

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(esql);
            GARRERIAMain.DbMain.AddInParameter(objCommand, "work_plan_id", DbType.String, work_plan_id);

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        private static string BuildInList(string prefix, string values)
        {
            string[] items = values.Split(',');
            string[] names = new string[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                names[i] = "@" + prefix + i;
            }
            return "(" + string.Join(",", names) + ")";
        }

        private void AddInListParameters(DbCommand objCommand, string prefix, string values)
        {
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, prefix + i, DbType.String, items[i]);
            }
        }

        public override void SetRole()
        {
            // Registers the permission function for this table under the name "Mes_Work_Plan" with
            // the display label and flags shown.
            GARRERIAFunction = new GARRERIAFunction("Mes_Work_Plan", "Nhà máy", true, true, true, true, true);
        }
    }
}

/*
 * Loads and prepares maintenance configuration rows from asm_mt_maintain_config, joined to
 * asm_assets_maintenance by assets_type. The constructors register the field list with LoadFields
 * and may call LoadData. LoadData builds its query through GetSortString, fills the table of that
 * name in the shared DataSet, then calls LoadOtherDm to add lookup tables once per DataSet. Field
 * initializers run before any constructor body, so Assets_no is still empty when a constructor
 * calls LoadData. To load filtered rows, a caller must set Assets_no and call LoadData again.
 * GetDataTask is separate: it returns a new table of active tasks for one asset type, with a cycle
 * step and a last-maintenance date added to each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Mt_Maintenance_Config : ObjectBase
    {
        public DateTime Start;
        public DateTime End;

        /// <summary>
        /// Turns id checking on and registers the fields before loading, which is the reverse order
        /// of the other two constructors.
        /// </summary>
        public Asm_Mt_Maintenance_Config(GARRERIAMain ftsmain)
            : base(ftsmain, "asm_mt_maintain_config")
        {
            IsCheckId = true;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isEmpty is false, data is loaded before the fields. When it is true, no data is
        /// loaded.
        /// </summary>
        public Asm_Mt_Maintenance_Config(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "asm_mt_maintain_config")
        {

            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works like the two-argument constructor but passes the third flag on to the base
        /// constructor.
        /// </summary>
        public Asm_Mt_Maintenance_Config(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "asm_mt_maintain_config", NoDanhmuc)
        {

            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // Rebuilds the list on every call, so calling this again replaces the fields rather
            // than adding to them.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rowid", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "task_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "assets_type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cycle", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "operation", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_user", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_datetime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "update_user", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "update_datetime", DbType.DateTime, false));


            // rowid is the only field registered with the final argument true, and it is also the
            // one excluded field.
            ExcludedFieldList = "rowid";
        }

        private string GetSelectString()
        {
            // The joined description is aliased assets_description so it does not clash with the
            // config row's own description column.
            return "a.task_id, a.assets_type, a.`status`, a.cycle, a.`time`, a.description , b.description assets_description, b.assets_no";
        }

        //Get Sort
        private string GetSortString(string Sort = "")
        {
            // An empty argument falls back to the default column list; any other value replaces
            // the whole column list.
            if (string.IsNullOrEmpty(Sort))
            {
                Sort = GetSelectString();
            }
            string[] arrResult = new string[4];
            arrResult[0] = @" Select "; //lay du lieu select co so
            arrResult[1] = Sort;
            arrResult[2] = @" from ";
            // The LEFT JOIN keeps config rows that have no matching asset type, leaving their
            // joined columns null. For example, GetSortString("a.task_id") gives " Select
            // a.task_id from asm_mt_maintain_config a LEFT JOIN asm_assets_maintenance b ON
            // a.assets_type=b.assets_type ".
            arrResult[3] = TableName + @" a LEFT JOIN asm_assets_maintenance b ON a.assets_type=b.assets_type ";
            return string.Concat(arrResult);
        }

        //Override loadotherdm
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet lacks a table of that name, so
            // repeated LoadData calls do not query it again.
            if (DataSet.Tables.IndexOf("Asm_Assets_Maintenance") == -1)
            {
                DataTable dtasm_assets_maintenance = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Asm_Assets_Maintenance", "a.assets_type", "Select assets_type , description From asm_assets_maintenance");
            }

            if (DataSet.Tables.IndexOf("Asm_Status") == -1)
            {
                DataTable dtasm_status = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Asm_Status", "a.status", "Select code , name From Adm_Datalist Where number_id=10110 Order by code");
            }

            if (DataSet.Tables.IndexOf("Asm_Status1") == -1)
            {
                // Uses the same query as Asm_Status; only the table name and the column argument
                // differ ("status" here, "a.status" there).
                DataTable dtasm_status1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Asm_Status1", "status", "Select code , name From Adm_Datalist Where number_id=10110 Order by code");
            }

            if (DataSet.Tables.IndexOf("Asm_Assets_Item") == -1)
            {
                // The two item tables are filled by plain LoadDataSet calls, not through the
                // localized loader used above.
                string sql_Asm_Assets_Item = @"Select assets_no , description From asm_assets_item" ;
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql_Asm_Assets_Item), DataSet, "Asm_Assets_Item");
            }

            if (DataSet.Tables.IndexOf("Asm_Assets_Item1") == -1)
            {
                string sql_Asm_Assets_Item1 = @"Select assets_no , description From asm_assets_item";
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql_Asm_Assets_Item1), DataSet, "Asm_Assets_Item1");
            }

        }

        public string Assets_no = "";

        public override void LoadData()
        {
            // Both branches clear and refill the table named TableName and then load the lookup
            // tables.
            string Sql = "";
            if (Assets_no.Length > 0)
            {
                Sql = DbCommon.SmartFormat(GetSortString(), "Where {0}={1}", GARRERIAMain.BuildParameterName("Assets_no"), "@Assets_no");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                // The Assets_no value goes in as a bound parameter, not as text in the SQL string.
                GARRERIAMain.DbMain.AddInParameter(cmd, "Assets_no", DbType.String, Assets_no);

                // Clearing first stops a reload from keeping rows left from the previous load in
                // the same table.
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // When the filter matches nothing, AddNew is called so the caller gets a row to
                // work with.
                if (DataTable.Rows.Count == 0)
                    AddNew();
            }
            else
            {
                // This condition is never true, so the query returns the column layout with no
                // rows.
                Sql = DbCommon.SmartFormat(GetSortString(), "Where (select 1 from dual)=0");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            LoadOtherDm();
        }

        public void LoadViewConfig()
        {
            // Passes an empty filter, so every config row is loaded without an Assets_no
            // restriction.
            string Sql = DbCommon.SmartFormat(GetSortString(), "");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public DataTable GetDataTask(string assetType)
        {
            DataTable dt = new DataTable();

            // Keeps only rows for the given type whose status equals 1. The three-row derived
            // table joins on 1=1, so it repeats each config row three times, and GROUP BY c.cycle
            // then leaves one row per distinct cycle value. Rows are ordered by time, not by
            // cycle.
            string Sql = @"SELECT
                        c.task_id,
                        c.assets_type,
                        c.`status`,
                        c.cycle,
                        c.time,
                        c.description,
                        c.operation,
                        a.Row_index
                        FROM
                        asm_mt_maintain_config AS c Inner JOIN
                        asm_assets_maintenance as b ON
                        c.assets_type = b.assets_type
                        left join (
                        select 0 as Row_index ,'time0' as time , ADDDATE(current_date(),32) as curr_time
                        UNION ALL
                        select 1 as Row_index ,'time1' as time , DATE_ADD(current_date(), INTERVAL 30 DAY) as curr_time
                        UNION ALL
                        select 2 as Row_index ,'time2' as time , DATE_ADD(current_date(), INTERVAL 365 DAY) as curr_time
                        ) as a on 1=1
                        where c.assets_type = @assetType and c.status =1
                        group by c.cycle
                        order by c.time ";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);

            GARRERIAMain.DbMain.AddInParameter(cmd, "assetType", DbType.String, assetType);

            dt = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
            // Adds the two computed columns only when the query result does not already have them.
            if (!dt.Columns.Contains("op_cycle"))
                dt.Columns.Add("op_cycle", typeof(int));
            if (!dt.Columns.Contains("last_op_date"))
                dt.Columns.Add("last_op_date", typeof(DateTime));
            // op_cycle is this row's cycle minus the previous row's, and the first row is measured
            // from 0. For example, cycles 3, 6 and 12 in that order give 3, 3 and 6.
            int previousCycle = 0;
            foreach (DataRow row in dt.Rows)
            {
                row["op_cycle"] = Convert.ToInt16(row["cycle"]) - previousCycle;
                previousCycle = Convert.ToInt16(row["cycle"]);

                // Runs two scalar queries for every row: the latest MT history op_date with status
                // Done, and the latest with status NotDone. All rows share the assetType filter,
                // so every row gets the same result.
                string strCommand = String.Format("select max(op_date) as op_date from asm_hist_maintenance where method = 'MT' and assets_type = @assets_type and status= {0}", "'Done'");
                DbCommand cmdDone = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                GARRERIAMain.DbMain.AddInParameter(cmdDone, "assets_type", DbType.String, row["assets_type"].ToString());
                object lastOpdate = GARRERIAMain.DbMain.ExecuteScalar(cmdDone);
                strCommand = String.Format("select max(op_date) as op_date from asm_hist_maintenance where method = 'MT' and assets_type = @assets_type and status= {0}", "'NotDone'");
                DbCommand cmdNotDone = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                GARRERIAMain.DbMain.AddInParameter(cmdNotDone, "assets_type", DbType.String, row["assets_type"].ToString());
                object lastOpdateNotDone = GARRERIAMain.DbMain.ExecuteScalar(cmdNotDone);

                DateTime? doneDate = ToNullableDate(lastOpdate);
                DateTime? notDoneDate = ToNullableDate(lastOpdateNotDone);
                // Uses whichever date exists. When both exist, the later one is kept, and equal
                // dates fall through to notDoneDate.
                DateTime? latestDate = !doneDate.HasValue ? notDoneDate : (!notDoneDate.HasValue || doneDate.Value > notDoneDate.Value ? doneDate : notDoneDate);
                // Stays DBNull when neither status has any history.
                row["last_op_date"] = latestDate.HasValue ? latestDate.Value : DBNull.Value;
            }
            return dt;
        }

        /// <summary>
        /// MAX over no matching rows returns SQL NULL, which reaches here as DBNull. Both that and
        /// a null reference map to a null DateTime.
        /// </summary>
        private static DateTime? ToNullableDate(object value)
        {
            if (value == null || value == DBNull.Value)
                return null;
            return Convert.ToDateTime(value);
        }
    }
}

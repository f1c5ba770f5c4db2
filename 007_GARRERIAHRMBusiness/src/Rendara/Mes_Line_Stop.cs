/*
 * Loads the rows of the mes_line_stop table into a DataSet, optionally only those of one work
 * plan, and describes the table's 16 columns as a field list for the ObjectBase it extends. The
 * constructors call LoadData before any caller can set work_plan_id, so the first load is always
 * unfiltered. To filter, set work_plan_id and then call LoadData again.
 */
namespace GARRERIA.HRMBusiness.Rendara

{
    using GARRERIA.Base.Systems;
    using GARRERIA.Global.Classes;
    using GARRERIA.Tools;
    using System;
    using System.Collections.Generic;
    using System.Data;

    ///<summary>
    ///Summary description for "Mes_Line_Stop".
    ///</summary> 
    public class Mes_Line_Stop : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Filter for LoadData. Empty means no WHERE clause. A value such as "42" limits the rows
        /// to work_plan_id = 42.
        /// </summary>
        public String work_plan_id = string.Empty;
        /// <summary>
        /// Contructor Mes_Line_Stop
        /// </summary>
        /// <param name="ftsmain"></param>
        public Mes_Line_Stop(GARRERIAMain ftsmain) : base(ftsmain, "mes_line_stop")
        {
            // Rows are loaded before the field list is built. Either order works, because LoadData
            // uses neither the field list nor the flag.
            this.LoadData();
            this.LoadFields();
        }

        public Mes_Line_Stop(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "mes_line_stop")
        {
            // The literal "id" is never empty, so IsCheckId is always set to true.
            this.IsCheckId = @"id".Length != 0;
            // With isempty true, no query runs. The object gets its field list but no data is
            // loaded.
            if (!(isempty))
            {
                this.LoadData();
            }
            LoadFields();

        }

        /// <summary>
        /// Public method LoadFields
        /// </summary>
        public override void LoadFields() 
        {
            // A new list replaces any earlier one, so calling this again does not add duplicate
            // fields.
            this.FieldCollection = new List<FieldInfo>();
            // Each final argument compares a non-empty literal's length with zero, so it is always
            // true.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.Int32, @"id".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_start", DbType.DateTime, @"date_start".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_end", DbType.DateTime, @"date_end".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "duration", DbType.Double, @"duration".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "active", DbType.Boolean, @"active".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "work_plan_id", DbType.Int32, @"work_plan_id".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "done_qty", DbType.Int32, @"done_qty".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ct_date", DbType.DateTime, @"ct_date".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "reason_id", DbType.Int32, @"reason_id".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "notes", DbType.String, @"notes".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_id", DbType.Int32, @"user_id".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_name", DbType.String, @"user_name".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "create_uid", DbType.Int32, @"create_uid".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "create_date", DbType.DateTime, @"create_date".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "write_uid", DbType.Int32, @"write_uid".Length != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "write_date", DbType.DateTime, @"write_date".Length != 0));
        }

        public override void LoadData()
        {
            // The table name is double-quoted as a quoted identifier in the SQL.
            string qury = @"select * from ""mes_line_stop"" ";
            // The text is passed as a parameter, not spliced into the SQL. It is declared as Int32
            // and left to the database layer to convert.
            if (!string.IsNullOrEmpty(work_plan_id))
            {
                qury += $" where work_plan_id = @work_plan_id";
            }
            var command = this.GARRERIAMain.DbMain.GetSqlStringCommand(qury);
            if (!string.IsNullOrEmpty(work_plan_id))
            {
                this.GARRERIAMain.DbMain.AddInParameter(command, "work_plan_id", DbType.Int32, work_plan_id);
            }
            // Clearing the table first keeps rows from an earlier call out of the reloaded table.
            if (this.DataSet.Tables.Contains(this.TableName))
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            // DataTable is re-pointed at the filled table, so callers see this load's rows.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}

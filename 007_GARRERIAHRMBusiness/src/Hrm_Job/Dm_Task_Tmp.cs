/*
 * Loads, filters and creates task-template rows from the Dm_Task_Tmp table for the project item,
 * through the data-access helpers inherited from ObjectBase. The group_project_id field is shared
 * state: LoadData reads it to choose between rows of one group and rows with no group, and AddNew
 * copies it into new rows. The constructors that load data run LoadData at once, before a caller
 * can set that field, so the first load always takes the no-group rows. A caller who wants one
 * group's rows sets group_project_id and then calls LoadData again. Each load ends in LoadOtherDm,
 * which adds the lookup tables to the same DataSet.
 */
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class Dm_Task_Tmp : ObjectBase
    {
        /// <summary>
        /// Scope filter used by LoadData and AddNew; an empty value means rows whose
        /// group_project_id is NULL.
        /// </summary>
        public string group_project_id = string.Empty;
        public Dm_Task_Tmp(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Task_Tmp")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true, only the field list is built and no query runs.
        /// </summary>
        public Dm_Task_Tmp(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Task_Tmp")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// The nodanhmuc flag is passed to the base class; LoadOtherDm checks NoDanhmuc and skips
        /// the lookup tables when it is set.
        /// </summary>
        public Dm_Task_Tmp(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Dm_Task_Tmp", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is rebuilt on each call, so calling this again does not add duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            // task_tmp_id is the only entry passed true; every field is declared as DbType.String,
            // dates and costs included.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "task_tmp_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "task_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "task_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "group_project_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "department_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "start_date", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "expect_finish_date", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "main_task", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "owner", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "completion", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "finish_date", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "number_person_managed", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "effort", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cost_budget", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "actual_cost", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_by", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "level", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description_file", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "idparent", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_receive", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "frequency", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "min_done", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "task_type", DbType.String, false));
            // These names are set apart from the rest of the field list.
            ExcludedFieldList = "effort,owner,finish_date,task_type,approve";
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet does not already hold it, so
            // repeated loads reuse the first copy.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Dm_Task_Type_Organize") < 0)
                {
                    var dr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Task_Type_Organize", "", "");
                }
                if (DataSet.Tables.IndexOf("Pr_Group_Task") < 0)
                {
                    // The bounds are quoted literals; on a text column the comparison goes
                    // character by character, so, for example, '2' and '25' both fall inside it.
                    var where = "group_project_id >= '1' and group_project_id < '3' and not (is_delete = 1)";
                    var fs = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Group_Task", "", "", where);
                }
            }
        }
        public override void LoadData()
        {
            // Only project-item templates are returned, and rows flagged is_delete = 1 are left
            // out.
            var sql = "select * from Dm_Task_Tmp where item = '" + Dm_Type_Premission_Approval.PROJECT + "'";
            sql = sql + " and not (is_delete = 1)";
            if (!string.IsNullOrEmpty(group_project_id))
            {
                sql = sql + " and group_project_id = ?";
            }
            else
            {
                // With no group set, the query matches NULL only, so a row whose group_project_id
                // is an empty string is not returned.
                sql = sql + " and group_project_id is NULL";
            }
            sql = sql + " order by task_code";

            // Earlier rows are cleared so the reload replaces them instead of adding to them in
            // the same named table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            var dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "group_project_id", DbType.String, group_project_id);
            GARRERIAMain.DbMain.LoadDataSet(dbcmd, DataSet, TableName);
            LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            // The condition 1 = 0 returns no rows, so the DataSet gets only the table's columns,
            // ready for AddNew.
            var sql = "select * from Dm_Task_Tmp where item = '" + Dm_Type_Premission_Approval.PROJECT + "' and 1 = 0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadDataByID(object idvalue)
        {
            // The query has no is_delete or group filter, so a row can be loaded by its id even
            // when it is flagged deleted or belongs to another group.
            var where = new string[7];
            where[0] = "select * from Dm_Task_Tmp where item = '";
            where[1] = Dm_Type_Premission_Approval.PROJECT;
            where[2] = "' and ";
            where[3] = IdField;
            where[4] = "=";
            where[5] = GARRERIAMain.BuildParameterName(IdField);
            where[6] = "";
            var sql = string.Concat(where);

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            var dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The id value goes through a typed parameter named after IdField, not into the SQL
            // text.
            GARRERIAMain.DbMain.AddInParameter(dbcmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbcmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override DataRow AddNew()
        {
            // Whether the group is set or not, task_type is given the same value below before the
            // edit is ended.
            var row = base.AddNew();
            // When no group is set, group_project_id keeps whatever the base row gives it.
            if (!string.IsNullOrEmpty(group_project_id))
            {
                row["group_project_id"] = group_project_id;
            }
            row["task_type"] = GARRERIA.ShareBusiness.HR.Dm_Type_Task_Project.NORMAL;
            // EndEdit commits these assignments before the row is returned to the caller.
            row.EndEdit();
            return row;
        }
    }
}

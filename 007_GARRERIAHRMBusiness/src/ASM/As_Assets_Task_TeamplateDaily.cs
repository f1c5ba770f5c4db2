/*
 * Loads daily template rows for asset tasks into a shared DataSet table and adds the task-class
 * lookup table beside them. Callers pick the query by setting the Assets_no or Assets_group
 * filters, or the inherited Condittion text, before calling LoadData. Every load path clears the
 * current rows, fills the table by TableName, repoints DataTable at the filled table, and then
 * calls LoadOtherDm. GetDataTask is separate: it returns a table for one asset group without
 * changing DataTable.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Assets_Task_TeamplateDaily : ObjectBase
    {
        /// <summary>
        /// LoadData reads this filter; when it and Assets_group are both non-empty, Assets_no wins.
        /// </summary>
        public string Assets_no = string.Empty;
        public string Assets_group = string.Empty;

        /// <summary>
        /// Field metadata is built before the data load, and then every matching row is loaded at
        /// once.
        /// </summary>
        public As_Assets_Task_TeamplateDaily(GARRERIAMain ftsmain) : base(ftsmain, GARRERIATableNameCollection.AS_ASSETS_TASKAS_ASSETS_TASK_TEAMPLATEDAILY)
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Passing isempty as true sets up only the field metadata and loads no rows.
        /// </summary>
        public As_Assets_Task_TeamplateDaily(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, GARRERIATableNameCollection.AS_ASSETS_TASKAS_ASSETS_TASK_TEAMPLATEDAILY)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Works on a DataSet the caller already holds, so no query runs here.
        /// </summary>
        public As_Assets_Task_TeamplateDaily(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, GARRERIATableNameCollection.AS_ASSETS_TASKAS_ASSETS_TASK_TEAMPLATEDAILY)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFieldCollection.AS_ASSETS_TASK_Ascode, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFieldCollection.ASSETS_NO, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFieldCollection.AS_ASSETS_TASK_ASSETS_GROUP, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFieldCollection.AS_ASSETS_TASK_TEAMPLATE_NO, DbType.Int32, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFieldCollection.AS_ASSETS_TASK_TEAMPLATE_NAME, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFieldCollection.COMMENTS, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFieldCollection.ORGANIZATION_ID, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFieldCollection.AS_ASSETS_TASK_CLASS_NO, DbType.Int32, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFieldCollection.AS_ASSETS_TASK_CLASS_NAME, DbType.String, false),
            };
            // All nine fields from FieldCollection are repeated here as one comma-separated
            // string.
            ExcludedFieldList = GARRERIAFieldCollection.AS_ASSETS_TASK_Ascode + "," +
                                GARRERIAFieldCollection.ASSETS_NO + "," +
                                GARRERIAFieldCollection.AS_ASSETS_TASK_ASSETS_GROUP + "," +
                                GARRERIAFieldCollection.AS_ASSETS_TASK_TEAMPLATE_NO + "," +
                                GARRERIAFieldCollection.AS_ASSETS_TASK_TEAMPLATE_NAME + "," +
                                GARRERIAFieldCollection.COMMENTS + "," +
                                GARRERIAFieldCollection.ORGANIZATION_ID + "," +
                                GARRERIAFieldCollection.AS_ASSETS_TASK_CLASS_NO + "," +
                                GARRERIAFieldCollection.AS_ASSETS_TASK_CLASS_NAME;
        }

        public override void LoadOtherDm()
        {
            // The lookup table is loaded only when the DataSet does not yet contain it, so
            // repeated loads add it once.
            if (DataSet.Tables.IndexOf(GARRERIATableNameCollection.AS_ASSETS_TASK_CLASS) < 0)
            {
                DataTable dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableNameCollection.AS_ASSETS_TASK_CLASS, TableName, GARRERIAFieldCollection.AS_ASSETS_TASK_CLASS_NO);
            }
        }
        public override void LoadData()
        {
            string cmd = "";
            // Substring starts at index 1, so the class-no field name must begin at the second
            // character of Condittion. The length test before it keeps Substring within range.
            if (Condittion.Length > GARRERIAFieldCollection.AS_ASSETS_TASK_CLASS_NO.Length && Condittion.Substring(1, GARRERIAFieldCollection.AS_ASSETS_TASK_CLASS_NO.Length) == GARRERIAFieldCollection.AS_ASSETS_TASK_CLASS_NO)
            {
                // Rows come from the task table, matched through Ascode against rows of this table
                // that meet the condition and are not deleted. They are still loaded under this
                // object's TableName.
                cmd = GARRERIATableNameCollection.AS_ASSETS_TASK + " as t1 where Ascode in (Select Ascode from " + TableName + " where " + Condittion + " And is_deleted<>1)";
                if (GARRERIAMain.IsMultiOrganization)
                {
                    // In multi-organization mode, the organization filter is added unless the
                    // user's organization ID equals this one value; for that ID every
                    // organization's rows are returned.
                    cmd = (GARRERIAMain.UserInfo.OrganizationID != "4824045941613828" ? "Select  * from " + cmd + " and t1.organization_id in (" + GetOrganizationFilter() + ")" : "Select  * from " + cmd);
                }
                else
                {
                    cmd = "Select  * from " + cmd;
                }
                cmd = cmd + " order by " + GARRERIAFieldCollection.ASSETS_NO;
                var command = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                // Clears the old rows so they are not kept next to the newly filled ones.
                // DataTable is null before the first load.
                DataTable?.Clear();
                GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
                // DataTable is repointed at the DataSet's table, which LoadDataSet may have just
                // created.
                DataTable = DataSet.Tables[TableName];
            }
            else if (Assets_no.Length > 0 || Assets_group.Length > 0)
            {
                // Only one filter is applied: the asset number is checked first, and the group is
                // used only when the number is empty.
                if (Assets_no.Length > 0)
                {
                    // Condittion is added after the ORDER BY on the asset number, so here it can
                    // only add sort terms or a sort direction.
                    cmd = "Select * From " + GARRERIATableNameCollection.AS_ASSETS_TASK_TEAMPLATEDAILY + " Where organization_id= @organization_id and " + GARRERIAFieldCollection.ASSETS_NO + "=@" + GARRERIAFieldCollection.ASSETS_NO + " order by " + GARRERIAFieldCollection.ASSETS_NO + " " + Condittion;
                }
                else if (Assets_group.Length > 0)
                {
                    cmd = "Select * From " + GARRERIATableNameCollection.AS_ASSETS_TASK_TEAMPLATEDAILY + " Where organization_id= @organization_id and " + GARRERIAFieldCollection.AS_ASSETS_TASK_ASSETS_GROUP + "=@" + GARRERIAFieldCollection.AS_ASSETS_TASK_ASSETS_GROUP + " order by " + GARRERIAFieldCollection.ASSETS_NO + " " + Condittion;
                }
                var command = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                // The bound parameter follows the same precedence as the query text above, so the
                // placeholder in the SQL always matches the value given.
                if (Assets_no.Length > 0)
                {
                    GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldCollection.ASSETS_NO, DbType.String, Assets_no);
                }
                else if (Assets_group.Length > 0)
                {
                    GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldCollection.AS_ASSETS_TASK_ASSETS_GROUP, DbType.String, Assets_group);
                }
                DataTable?.Clear();
                GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // With no filter set, the whole table is read, sorted by asset number plus any
                // extra text in Condittion.
                cmd = "Select  * from " + TableName + " order by " + TableName + "." + GARRERIAFieldCollection.ASSETS_NO + " " + Condittion;
                var command = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                DataTable?.Clear();
                GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            // Runs after every branch, so the class lookup is there whatever query filled the
            // table.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // TOP 0 returns only the column schema, which gives an empty table ready for new rows.
            string cm = "Select Top 0 * From " + TableName + "";
            var dbc = GARRERIAMain.DbMain.GetSqlStringCommand(cm);
            GARRERIAMain.DbMain.LoadDataSet(dbc, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // The key column and its type come from the base class, and the value is bound as a
            // parameter.
            string cmd = "Select * From " + TableName + " where " + IdField + "=@" + IdField + "";
            DataTable?.Clear();
            var command = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            GARRERIAMain.DbMain.AddInParameter(command, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void SetRole()
        {
            // Links this object to its CRUD permission function for the role checks done
            // elsewhere.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_TASKAS_ASSETS_TASK_TEAMPLATEDAILY_DAILY;
        }

        public DataTable GetDataTask(string assetGroup)
        {
            // Filters only on the asset group and binds it as a parameter. It adds no organization
            // condition and no deleted-row condition.
            string sql = "Select * From " + TableName + "  where " + GARRERIAFieldCollection.AS_ASSETS_TASK_ASSETS_GROUP + "=@" + GARRERIAFieldCollection.AS_ASSETS_TASK_ASSETS_GROUP;
            var dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbc, GARRERIAFieldCollection.AS_ASSETS_TASK_ASSETS_GROUP, DbType.String, assetGroup);
            // The result is returned straight to the caller. It is not assigned to DataTable, and
            // no lookup tables are loaded.
            return GARRERIAMain.DbMain.LoadDataTable(dbc, TableName);
        }
    }
}

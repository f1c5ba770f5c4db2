/*
 * Wraps the dm_hr_level_training table: the constructors decide whether rows are queried and then
 * build the field list, LoadData reads every row plus a computed _display_level column, and
 * LoadOtherDm adds the dm_status table to the same DataSet once. Get_Group_Level_Id is static,
 * runs its own parameterized query against this table, and needs no instance.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
	public class Dm_Hr_Level_Training: ObjectBase
	{
        /// <summary>
        /// Queries rows before building fields; LoadData also brings in dm_status through
        /// LoadOtherDm.
        /// </summary>
        public Dm_Hr_Level_Training(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_hr_level_training")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs at all, so neither this table nor dm_status is loaded;
        /// only the field list is built.
        /// </summary>
        public Dm_Hr_Level_Training(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_hr_level_training")
        {
            if (isempty == false)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Runs no query; only the field list is built over the given DataSet.
        /// </summary>
        public Dm_Hr_Level_Training(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_hr_level_training")
        {
            LoadFields();
        }

        public Dm_Hr_Level_Training(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "dm_hr_level_training")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // Replaces any earlier list, so calling LoadFields again does not duplicate entries;
            // every column is registered as a string, level_floor included.
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "group_level_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "level_floor", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "level_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "display_level_vn", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "display_level_jp", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "display_level_en", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "display_level_cn", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_id", DbType.String, true));
        }

        public override void LoadData()
        {
            // MySQL CONCAT turns display_level_vn 'Basic' with level_floor '2' into 'Basic (2)';
            // if either column is NULL the whole _display_level is NULL.
            string sSql = "select *, CONCAT(CONVERT(display_level_vn USING utf8), ' (', level_floor, ')') AS _display_level FROM " + TableName;
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // The false condition 1=2 returns no rows but still gives the table its columns.
            string sSql = "select * from " + TableName + " where 1=2 ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_LEVEL_TRAINING;
        }

        public override void LoadOtherDm()
        {
            // Skips the query when dm_status is already in the DataSet, so repeated loads reuse
            // it.
            if (this.DataSet.Tables.IndexOf("dm_status") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_status", "SELECT * from dm_status", "key view access assign");
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, reloads dm_status with no presence check.
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_status", "SELECT * from dm_status", "key view access assign");
        }

        public static string Get_Group_Level_Id(GARRERIAMain garreriaMain, string level_floor)
        {
            // An empty level_floor returns an empty string without touching the database.
            if (level_floor != string.Empty)
            {
                string select = "SELECT * FROM dm_hr_level_training WHERE level_floor = " + garreriaMain.BuildParameterName("level_floor");
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(select);
                garreriaMain.DbMain.AddInParameter(dbCommand, "level_floor", DbType.String, level_floor);
                DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCommand, "f-views-business-main-helper-get_group_level_id");

                // Zero or several matching rows both fall through to the empty return, so an
                // ambiguous level_floor yields no group; a DBNull group_level_id becomes an empty
                // string through ToString.
                if (dt.Rows.Count == 1)
                {
                    return dt.Rows[0]["group_level_id"].ToString();
                }
            }

            return string.Empty;
        }
	}
}

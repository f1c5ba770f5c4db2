/*
 * Wraps the HRMB_COMMON.JSON_DATA_TABLE_PERMISSION table, which pairs a JSON data table name with
 * a user id and a set of flag columns, on top of the shared ObjectBase data handling. Each
 * constructor decides whether rows are queried from the database or taken from a supplied DataSet,
 * and every one then registers the column list through LoadFields. Before saving,
 * CheckBusinessRules walks the rows and stops at the first one missing a table name, user id or
 * permit flag. LoadOtherDm adds a localized lookup table of data table names to the same DataSet.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Collections.Generic;


namespace GARRERIA.HRMBusiness.Common
{
    #region 

    public class Json_Data_Table_Permission : ObjectBase
    {

        /// <summary>
        /// The default path queries the rows first and then describes the columns.
        /// </summary>
        public Json_Data_Table_Permission(GARRERIAMain ftsmain)
            : base(ftsmain, "HRMB_COMMON.JSON_DATA_TABLE_PERMISSION")
        {

            LoadData();
            LoadFields();
        }

        public Json_Data_Table_Permission(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HRMB_COMMON.JSON_DATA_TABLE_PERMISSION")
        {

            // Passing true builds an object with its columns defined but no rows fetched.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Reuses rows already held in ds instead of querying; the overload with tablename picks a
        /// table inside ds by name.
        /// </summary>
        public Json_Data_Table_Permission(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HRMB_COMMON.JSON_DATA_TABLE_PERMISSION")
        {

            LoadFields();
        }

        public Json_Data_Table_Permission(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "HRMB_COMMON.JSON_DATA_TABLE_PERMISSION")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so calling LoadFields twice does not
            // duplicate fields.
            base.FieldCollection = new List<FieldInfo>();

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PK_SEQ", DbType.Int32, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "json_data_table_name", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "user_id", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "permit_flag", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "acc_flag", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "upd_flag", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "del_flag", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ext1", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ext2", DbType.String, false));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "create_date", DbType.DateTime, false));
            // These last three audit columns use the overload without the trailing flag argument,
            // unlike every column above them.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "create_user", DbType.String));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "update_date", DbType.DateTime));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "update_user", DbType.String));
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_JSON_DATA_TABLE_PERMISSION;
        }

        public override void LoadOtherDm()
        {
            // The IndexOf check keeps the lookup from being loaded twice into the same DataSet
            // when this runs more than once.
            if (this.DataSet.Tables.IndexOf("json_data_table_name") < 0)
            {
                DataTable ch = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "json_data_table_name", "JSON_DATA_TABLE_NAME_ID", "DATA_TABLE_NAME");
            }
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // The reported row position starts at 2 and grows by 2 per row, so the third row is
            // reported as 6; deleted rows skip the checks but still advance the counter.
            int i = 2;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Deleted rows are excluded because reading a deleted row's current values through
                // the indexer throws.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // ToString().Trim() makes DBNull, empty and whitespace-only values all fail
                    // the same check.
                    if (dr["json_data_table_name"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException("JSON-DATA-TABLE-NAME-NULL", "json_data_table_name", i, this.TableName);
                    if (dr["user_id"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException("USER-ID-NULL", "user_id", i, this.TableName);
                    if (dr["permit_flag"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException("PERMIT-FLAG-NULL", "permit_flag", i, this.TableName);
                }
                i += 2;

            }
        }
    }
    #endregion
}

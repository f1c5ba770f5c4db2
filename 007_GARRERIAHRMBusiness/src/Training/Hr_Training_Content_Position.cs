/*
 * Loads the training-content rows linked to one position into a shared DataSet, along with each
 * position's code and name from the position tables, and describes the table's columns for the
 * base class. Both constructors load data before fields. Because `position_id` is still empty at
 * that point, the constructor load returns only an empty schema. To get real rows, set
 * `position_id` and call `LoadData` again. `LoadData` hands off to `LoadEmptyData` when nothing
 * matches, and both paths finish in `LoadOtherDm`, which adds organization and position lookup
 * tables once per DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Training
{
    public class Hr_Training_Content_Position : ObjectBase
    {
        #region Public Fields
        /// <summary>
        /// Filter used by `LoadData`. While empty, the query is forced to return no rows.
        /// </summary>
        public string position_id = String.Empty;
        #endregion
        #region Costructor
        public Hr_Training_Content_Position(GARRERIAMain garreriaMain)
            : base(garreriaMain, "hr_training_content_position")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When `isempty` is true, no query runs and only the field list is built. `nodanhmuc` goes
        /// to the base constructor.
        /// </summary>
        public Hr_Training_Content_Position(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "hr_training_content_position", nodanhmuc)
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        #endregion

        #region Public Methods
        #region LoadFields
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            // Unlike every other field here, this key column is registered with false as the last
            // argument.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "content_position_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "position_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, true));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "training_content_position_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "file_path", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "file_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "file_type", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "file_size", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_edited", DbType.String, true));

            // `date_edited` stays in the field collection but is also named here as excluded.
            this.ExcludedFieldList = "date_edited";
        }

        #endregion

        #region LoadData
        public override void LoadData()
        {
            string sql = string.Empty;
            // Here `position_code` is taken from `hr_position.employee_code`, and `position_name`
            // from `description_functions`. The file columns are selected again after `u.*`.
            sql = @"SELECT u.*,a.employee_code position_code , b.description_functions position_name , file_path,file_name,file_type,file_size,date_edited  FROM       hr_training_content_position u
                                        LEFT JOIN hr_position a ON a.position_id=u.position_id LEFT JOIN hr_position_description b ON b.position_id=a.position_id";
            // An empty id appends `WHERE 1 = 0`, so the table comes back with its columns but no
            // rows.
            if (!string.IsNullOrEmpty(this.position_id))
            {
                // The column name is passed through `GetFieldName` before it is compared with the
                // `@position_id` parameter.
                sql = StringHelper.Concat(sql, " WHERE ", this.GARRERIAMain.GetFieldName("u.position_id"), " = @position_id");
            }
            else
                sql = StringHelper.Concat(sql, " WHERE 1 = 0");

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter is added even on the `1 = 0` path, where the query does not use it.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "position_id", DbType.String, this.position_id);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            // No matching rows, for example a position with no content yet, sends control to
            // `LoadEmptyData`, which rebuilds the same table with a different query.
            if (this.DataSet.Tables[this.TableName].Rows.Count == 0)
            {
                this.LoadEmptyData();
            }
            else
            {
                this.DataTable = this.DataSet.Tables[this.TableName];
                this.LoadOtherDm();
            }
        }
        #endregion
        #region LoadEmptyData
        public override void LoadEmptyData()
        {
            // The template has six slots; every slot is overwritten with a piece of the query
            // before the pieces are joined into one SQL string.
            string[] param = StringHelper.Split("table;fields;table2;fields2;sub;sub_fields");
            // Joined in order, the six slots give `SELECT u.*, <columns> FROM <table> u LEFT JOIN
            // ... LEFT JOIN ... WHERE 1 = 0`.
            param[0] = "SELECT u.*, ";
            // In this empty-schema query, `position_code` comes from `hr_position.position_id`
            // rather than `employee_code` as in `LoadData`.
            param[1] = "hr_position.position_id position_code ,description_functions position_name";
            param[2] = " FROM ";
            param[3] = StringHelper.Concat(this.TableName, " u LEFT JOIN hr_position ON hr_position.position_id = u.position_id");
            param[4] = " LEFT JOIN hr_position_description b ON b.position_id = hr_position.position_id";
            param[5] = " WHERE 1 = 0";
            string sql = StringHelper.Concat(param);
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        #endregion

        #region SetRole
        public override void SetRole()
        {
        }
        #endregion

        #region LoadOtherDm
        public override void LoadOtherDm()
        {

            // Lookup tables load only when `NoDanhmuc` is false.
            if (!this.NoDanhmuc)
            {
                // Each lookup table is loaded only if the DataSet lacks it, so repeated `LoadData`
                // calls reuse the first copy.
                if (this.DataSet.Tables.IndexOf("organization_table") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "organization_table", this.GetOrganizationFilter());
                }
                if (this.DataSet.Tables.IndexOf("position_table") < 0)
                {
                    // The filter is passed as this fixed name, not as SQL text.
                    string filter = "position_filter";
                    this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "position_table", "position_key", "position_name", filter);
                }
            }
        }
        #endregion

        #region RefreshDm
        /// <summary>
        /// Unlike `LoadOtherDm`, this reloads both lookup tables unconditionally and ignores
        /// `NoDanhmuc`.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "organization_table", this.GetOrganizationFilter());
            this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "position_table", "position_key", "position_name", "position_filter");
        }

        #endregion

        #endregion
    }
}

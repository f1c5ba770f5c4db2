/*
 * Describes the columns of one business table (TableBp) and loads its rows into a DataSet: all at
 * once, as an empty shape, by id, or by a fr_key value. Each constructor hands the main
 * application object and the TableBp table to the base class, then builds the field list and may
 * also load rows. The constructors that take a DataSet use the caller's set. Queries are built by
 * joining SqlFieldDefinition fragments with table and column names. LoadDataByID and
 * LoadDataByFrkey bind their key as a command parameter and, like LoadEmptyData, run through the
 * inherited LoadDataByCommand, while LoadData fills the DataSet itself.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using System.Data;

namespace GARRERIA.HRMBusiness.Building
{
    public partial class Hr_Building_Maintenance : ObjectBase
    {
        /// <summary>
        /// Only LoadData reads this field, and its text becomes part of that SQL string. No
        /// constructor here assigns it, and LoadDataByFrkey uses its own argument and leaves this
        /// field unchanged.
        /// </summary>
        public Guid fr_key;

        # region Ham khoi tao

        /// <summary>
        /// Loads rows with LoadData before LoadFields runs, so the data arrives before
        /// FieldCollection is built.
        /// </summary>
        public Hr_Building_Maintenance(GARRERIAMain ftsmain)
            : base(ftsmain, ObjTable.TableBp)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true the row load is skipped and only the field list is built. With false
        /// it behaves like the one-argument constructor.
        /// </summary>
        public Hr_Building_Maintenance(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, ObjTable.TableBp)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a caller-supplied DataSet for the TableBp table and only builds the field list.
        /// No query runs here.
        /// </summary>
        public Hr_Building_Maintenance(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, ObjTable.TableBp, true)
        {
            LoadFields();
        }

        /// <summary>
        /// Like the previous constructor but passes an explicit table name to the base, with the
        /// arguments in a different order. No query runs here.
        /// </summary>
        public Hr_Building_Maintenance(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, ObjTable.TableBp)
        {
            LoadFields();
        }

        /// <summary>
        /// Builds fields first, then loads by the given key only when it is non-null and its text
        /// is non-empty. For example, null or "" runs no query, while a Guid argument runs
        /// LoadDataByFrkey.
        /// </summary>
        public Hr_Building_Maintenance(GARRERIAMain ftsmain, DataSet dataset, object fr_key)
            : base(ftsmain, dataset, ObjTable.TableBp, true)
        {
            LoadFields();
            if (fr_key != null)
            {
                if (fr_key.ToString() != string.Empty)
                {
                    LoadDataByFrkey(fr_key);
                }
            }
        }

        #endregion

        /// <summary>
        /// Replaces FieldCollection with a new list that pairs each column of TableName with its
        /// DbType, each looked up through the main FieldManager with false as the last argument.
        /// Calling it again discards the earlier list.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>
            {
                __garreriaMain.FieldManager.GetFieldInfo(TableName, ObjField.CodeField, DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "fr_key", DbType.Guid, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "building_recordat", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "building_type", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "building_code", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "building_name", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "area_code", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "building_des", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "repeat_type", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "build_dayvalue", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "build_datevalue", DbType.Int32, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "build_time", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "build_timevalue", DbType.DateTime, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "build_start", DbType.DateTime, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "build_end", DbType.DateTime, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "waiting_time1", DbType.Double, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "waiting_time2", DbType.Double, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "building_day", DbType.DateTime, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "is_used_end", DbType.Boolean, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "build_name", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "build_des", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "build_type", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "build_rdate", DbType.DateTime, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "c_status", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.DateTime, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "modified_date", DbType.DateTime, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "modified_user", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "created_user", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "row_numbers", DbType.Int32, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "row_status", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "ma_building_type", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "building_area", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "building_deadline", DbType.DateTime, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "nguoi_tao_yc", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "date_request", DbType.DateTime, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "creator", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "executor", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "des_temperature_humidity_value", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "des_other_all_value", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "des_situation_systems", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "temperature_humidity_value", DbType.Double, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "other_all_value", DbType.Double, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "situation_systems_value", DbType.Double, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "CheckerCode", DbType.AnsiString, false),
                __garreriaMain.FieldManager.GetFieldInfo(TableName, "Tag", DbType.AnsiString, false)
            };
        }

        /// <summary>
        /// Has no body, so calls on this type do nothing.
        /// </summary>
        public override void LoadOtherDm()
        {
        }

        public override void RefreshDm()
        {

        }

        /// <summary>
        /// Joins the seven fragments in the indexed order, putting the fr_key field's text straight
        /// into the SQL rather than binding it. The DataSet is then filled directly instead of
        /// through LoadDataByCommand. This method uses TableName where the other loaders use
        /// TableNameOrig.
        /// </summary>
        public override void LoadData()
        {
            string strSql = string.Empty;

            string[] sqlSpace =
            {
                SqlFieldDefinition.LoadDataByFrkeyCommandTextBegin(), // 0
    CodeField, // 1
    TableName, // 2
    FrameworkParams.AND, // 3
    "fr_key", // 4
    fr_key.ToString(), // 5
    SqlFieldDefinition.LoadDataByFrkeyCommandTextEnd() // 6
            };

            strSql = StringUtil.ConcatStrings(sqlSpace);

            // Clearing first removes rows from an earlier load so the refill does not add to them.
            // On a first call DataTable can still be null, which is why the check is there.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // DataTable is read back from the DataSet after the load, so it refers to the table
            // that was just filled, even if none existed before.
            __garreriaMain.DbMain.LoadDataSet(__garreriaMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // Fragments are joined in index order, with TableNameOrig at positions 1 and 3. No
            // parameter is bound, so the command runs exactly as built.
            string[] sqlSpace =
            {
                SqlFieldDefinition.LoadEmptyDataCommandTextBegin(), // 0
    TableNameOrig, // 1
    SqlFieldDefinition.LoadEmptyDataCommandTextMiddle(), // 2
    TableNameOrig, // 3
    SqlFieldDefinition.LoadEmptyDataCommandTextEnd() // 4
            };

            string strSql = StringUtil.ConcatStrings(sqlSpace);

            DbCommand command = __garreriaMain.DbMain.GetSqlStringCommand(strSql);
            LoadDataByCommand(command);
        }

        public override void LoadDataByID(object idvalue)
        {
            // The WHERE part ends with a placeholder made from IdField by BuildParameterName.
            // AddInParameter below binds the value under IdField with IdFieldType, so the two
            // names have to match for the value to reach the query.
            string[] sqlSpace =
            {
                SqlFieldDefinition.LoadDataByIdCommandTextBegin(),
    TableNameOrig,
    SqlFieldDefinition.LoadDataByIdCommandTextMiddle1(),
    TableNameOrig,
    SqlFieldDefinition.LoadDataByIdCommandTextMiddle2(),
                IdField,
    SqlFieldDefinition.SqlWhere(),
    __garreriaMain.BuildParameterName(IdField)
            };

            string strSql = StringUtil.ConcatStrings(sqlSpace);

            DbCommand command = __garreriaMain.DbMain.GetSqlStringCommand(strSql);
            __garreriaMain.DbMain.AddInParameter(command, IdField, IdFieldType, idvalue);

            LoadDataByCommand(command);
        }

        /// <summary>
        /// Follows the same pattern as LoadDataByID, but the placeholder is built from "fr_key".
        /// The argument hides the fr_key field of the same name, so loading this way leaves that
        /// field as it was.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {

            string strSql = string.Empty;
            string[] sqlSpace =
            {
                SqlFieldDefinition.LoadDataByFrkeyCommandTextBegin(),
    TableNameOrig,
    SqlFieldDefinition.LoadDataByFrkeyCommandTextMiddle1(),
    TableNameOrig,
    SqlFieldDefinition.LoadDataByFrkeyCommandTextMiddle2(),
    __garreriaMain.BuildParameterName("fr_key"),
    SqlFieldDefinition.LoadDataByFrkeyCommandTextEnd()
            };

            strSql = StringUtil.ConcatStrings(sqlSpace);

            DbCommand command = __garreriaMain.DbMain.GetSqlStringCommand(strSql);
            // The value is bound under "fr_key" to match the placeholder above, and it is typed
            // with IdFieldType rather than DbType.Guid.
            __garreriaMain.DbMain.AddInParameter(command, "fr_key", IdFieldType, fr_key);

            LoadDataByCommand(command);
        }

        /// <summary>
        /// Has no body, so nothing role-related is applied for this type.
        /// </summary>
        public override void SetRole()
        {

        }
    }
}

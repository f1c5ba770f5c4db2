/*
 * Maps the json_data_table_config table into the ObjectBase framework. The constructors decide
 * whether rows come from LoadData or from a supplied DataSet. Each constructor then calls
 * LoadFields to declare the nine column definitions. SetRole binds the object to a CRUD permission
 * function, and CheckBusinessRules rejects live rows with a blank table name or description.
 * GetColumnName runs its own query, optionally against a language-suffixed table, that returns
 * only the column layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data.Common;


namespace GARRERIA.HRMBusiness.Common
{
    #region Json_Data_Table_Config
    public class Json_Data_Table_Config : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Khởi tạo GARRERIAJson_Data_Table_Config với các control mặc định
        /// </summary>

        public Json_Data_Table_Config(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "25b1ad63-82ff-48a2-ba3a-18ef44b2fd20")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true, LoadData is skipped and only the field definitions are built, so the
        /// object starts with no rows read.
        /// </summary>
        public Json_Data_Table_Config(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "25b1ad63-82ff-48a2-ba3a-18ef44b2fd20")
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Rows come from ds instead of LoadData.
        /// </summary>
        public Json_Data_Table_Config(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "25b1ad63-82ff-48a2-ba3a-18ef44b2fd20")
        {
            LoadFields();
        }

        /// <summary>
        /// tablename tells the base which table inside ds holds this object's rows.
        /// </summary>
        public Json_Data_Table_Config(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "25b1ad63-82ff-48a2-ba3a-18ef44b2fd20")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the
            // definitions rather than appending duplicates.
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "database_system_id", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "table_name", DbType.String, false));
            // desc and admin are bracketed because both are SQL keywords; the brackets are part of
            // the name passed to the field manager.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[desc]", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[desc_Trans]", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_sql_view", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "inside_api_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_use_token", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[admin]", DbType.String, false));

        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_JSON_DATA_TABLE_CONFIG;
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // i is the 1-based position reported in the exception, and it also counts deleted
            // rows, so it matches the row's index in DataTable.Rows plus one: a blank third row
            // reports 3.
            int i = 1;
            foreach (DataRow drTemp in this.DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values would throw.
                if (drTemp.RowState != DataRowState.Deleted)
                {

                    // Trim makes whitespace-only values blank too, and DBNull converts to an empty
                    // string, so nulls fail here as well; only the first failing field of the
                    // first failing row is reported.
                    if (drTemp["table_name"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(GARRERIA.Base.Systems.GARRERIAException.GARRERIAExeptionType.BlankError, "table_name", i, TableName);
                    }
                    // The column is looked up by the literal bracketed name, so the DataTable
                    // column must carry the brackets.
                    if (drTemp["[desc]"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(GARRERIA.Base.Systems.GARRERIAException.GARRERIAExeptionType.BlankError, "[desc]", i, TableName);
                    }
                    if (drTemp["[desc_Trans]"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(GARRERIA.Base.Systems.GARRERIAException.GARRERIAExeptionType.BlankError, "[desc_Trans]", i, TableName);
                    }
                }
                i += 1;
            }
        }

        public DataTable GetColumnName(string tableName)
        {
            // TOP 0 returns no rows, only the column schema, so the WHERE filter does not change
            // the result's columns.
            String SQLSelect = "SELECT TOP 0 * FROM json_data_table_config";
            // Vietnamese queries the base table; any other language appends "_" and the enum name,
            // e.g. EN selects from json_data_table_config_EN.
            String SQLLanguage = (GARRERIAMain.Language != GARRERIA.Base.Systems.Language.VN) ? "_" + GARRERIAMain.Language : "";
            String SQL = SQLSelect + SQLLanguage + " WHERE table_name = @table_name";

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // The table name is passed as a parameter instead of being concatenated into the SQL
            // string.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "table_name", DbType.String, tableName);
            return GARRERIAMain.DbMain.LoadDataTable(dbCmd, "json_data_table_config");
        }




    }
    #endregion
}

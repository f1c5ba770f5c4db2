/*
 * Loads and describes rows of the import-scheme detail table, where each row ties a column name
 * and an ordinal position to a parent record through RELATION_ID. Each row can also carry a fixed
 * value, a description and a category map table id. The constructors choose whether LoadData runs
 * before LoadFields. LoadData builds a filtered query ordered by ORDINAL_POSITION and fills the
 * shared DataSet under this.TableName; the other loaders read only the schema, a single row by id,
 * or all rows of one parent. LoadOtherDm adds lookup tables to that same DataSet, each one only
 * once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// The DataSet, DataTable, FieldCollection, condition and filter flags used below are inherited
    /// from ObjectBase, and the table name passed to base is the key every load uses.
    /// </summary>
    public class Dg_Import_Scheme_Detail: ObjectBase
    {
        #region Contructor-Destructor

        /// <summary>
        /// Khởi tạo đối tượng
        /// </summary>
        public Dg_Import_Scheme_Detail(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, CTableName.TABLE__DG_IMPORT_SCHEME_DETAIL)
        {
            // With isEmpty true the rows are fetched through LoadData; with false no rows are
            // fetched here, and LoadFields runs in both cases.
            if (isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// This overload always loads data first and then fields.
        /// </summary>
        public Dg_Import_Scheme_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, CTableName.TABLE__DG_IMPORT_SCHEME_DETAIL)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Same flow as the two-flag overload, but nodanhmuc is handed on to the base constructor;
        /// LoadOtherDm's NoDanhmuc check later decides whether lookup tables are added.
        /// </summary>
        public Dg_Import_Scheme_Detail(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc)
            : base(ftsmain, CTableName.TABLE__DG_IMPORT_SCHEME_DETAIL, nodanhmuc)
        {
            if (isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        #endregion

        #region Public functions

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not stack
            // duplicate entries before the seven below are added.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CIDField.IDFIELD, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CColumnName.RELATION_ID, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CColumnName.COLUMN_NAME, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CColumnName.ORDINAL_POSITION, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CColumnName.FIXED_VALUE, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CFieldName.DESCRIPTION, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CColumnName.ID_CATEGORY_MAP_TABLE, DbType.String, true));
            
            // Runs last, once all seven fields are already in the list.
            base.LoadFields();
        }

        public override void LoadData()
        {
            // Starts from the SELECT_TOP_N template filled with the table name and
            // ORDINAL_POSITION; each branch below joins further filter parts with AND.
            string query = GARRERIAString.FormatString(CSQL.SELECT_TOP_N, this.TableName, CColumnName.ORDINAL_POSITION);
            // Four cases: a caller condition is present or absent, crossed with
            // IsOrganizationFilter. When that flag is set, the single GetOrganizationFilter clause
            // is used; otherwise two clauses are used, from IdManager and OrgManager, both built
            // from the current user's OrganizationID, with UserID also given to OrgManager.
            if (this.Condittion.Length > 0)
            {
                if (this.IsOrganizationFilter)
                {
                    query = GARRERIAString.FormatString(query
                    , CSQL.AND, this.Condittion
                    , CSQL.AND, this.GetOrganizationFilter());
                }
                else
                {
                    query = GARRERIAString.FormatString(query
                    , CSQL.AND, this.Condittion
                    , CSQL.AND                    
                    , this.GARRERIAMain.IdManager.GetFilterByOrganizationId(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID)
                    , CSQL.AND
                    , this.GARRERIAMain.OrgManager.GetFilterByOrganizationId(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID));
                }
            }
            else
            {
                if (this.IsOrganizationFilter)
                {
                    query = GARRERIAString.FormatString(query, CSQL.AND, this.GetOrganizationFilter());
                }
                else
                {
                    query = GARRERIAString.FormatString(query, CSQL.AND
                    , this.GARRERIAMain.IdManager.GetFilterByOrganizationId(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID)
                    , CSQL.AND
                    , this.GARRERIAMain.OrgManager.GetFilterByOrganizationId(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID));
                }
            }
            // ORDER_BY is added only after every filter part, so it ends the statement.
            query = GARRERIAString.FormatString(query, CSQL.ORDER_BY);
            // Old rows are removed before reloading into the same DataSet table; the null check
            // covers the first load, when no table has been taken yet.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            
            // The result is loaded under this.TableName, then the lookup tables are added and
            // RefreshDm runs; DataTable is not reassigned on this path.
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(query), this.DataSet, this.TableName);
            this.LoadOtherDm();
            this.RefreshDm();
            
        }

        public override void LoadEmptyData()
        {
            // Uses the SELECT_SCHEMA template instead of SELECT_TOP_N, and skips the organization
            // filters, the clearing step and RefreshDm.
            string query = GARRERIAString.FormatString(CSQL.SELECT_SCHEMA, this.TableName, CColumnName.ORDINAL_POSITION);
            
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(query), this.DataSet, this.TableName);
            // DataTable is read back from the DataSet after the load, so it refers to the table
            // that was just filled.
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();

            
        }

        public override void LoadDataByID(object idvalue)
        {
            // IdField is compared with a parameter name from MakeParameterName, and idvalue is
            // bound as a parameter below instead of being written into the SQL text.
            string query = GARRERIAString.FormatString(CSQL.SELECT_STAR, CSQL.FROM, this.TableName
                                                                                , CSQL.WHERE, this.IdField, CSQL.EQUAL, this.GARRERIAMain.FieldManager.MakeParameterName(this.IdField));
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // IdFieldType comes from the object, so the parameter's type does not depend on the
            // runtime type of idvalue.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Selects every detail row whose RELATION_ID matches the FR_KEY placeholder, giving
            // all lines of one parent scheme, and ORDER_BY is added after it.
            string query = GARRERIAString.FormatString(CSQL.SELECT_STAR, CSQL.FROM, this.TableName
                                                                                , CSQL.WHERE, CColumnName.RELATION_ID, CSQL.EQUAL, CSQL.FR_KEY);
            query = GARRERIAString.FormatString(query, CSQL.ORDER_BY);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // fr_key is passed as its ToString() text with DbType.Int32, so a null fr_key throws
            // NullReferenceException here, and the text has to be convertible to an Int32.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, CColumnName.RELATION_ID, DbType.Int32, fr_key.ToString());
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // LoadOtherDm is not called on this path, so lookup tables exist only if an earlier
            // load added them.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookups are loaded at all. Otherwise each of the four
            // tables is requested only when the DataSet has no table of that name, so repeated
            // calls from LoadData, LoadEmptyData and LoadDataByID do not fetch it again.
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(CTableName.TABLE__CATEGORY_COLUMN) < 0)
                {
                    DataTable newCategoryColumnTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet
                                                                                            , CTableName.TABLE__CATEGORY_COLUMN
                                                                                            , CColumnName.COLUMN_NAME
                                                                                            , CColumnCaption.OTHER_DM_EMPTY_ROW);

                }
                if (this.DataSet.Tables.IndexOf(CTableName.TABLE__CATEGORY_MAP_TABLE) < 0)
                {
                    DataTable newCategoryMaptableTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet
                                                                                            , CTableName.TABLE__CATEGORY_MAP_TABLE
                                                                                            , CColumnName.TABLE_NAME
                                                                                            , CColumnCaption.OTHER_DM_EMPTY_ROW);

                }
                if (this.DataSet.Tables.IndexOf(CTableName.TABLE__EDIT_COLUMN) < 0)
                {
                    DataTable newEditColumnTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet
                                                                                            , CTableName.TABLE__EDIT_COLUMN
                                                                                            , CColumnName.COLUMN_ID
                                                                                            , CColumnCaption.OTHER_DM_EMPTY_ROW);

                }
                if (this.DataSet.Tables.IndexOf(CTableName.TABLE__DATATABLE_LOOKUPTABLE) < 0)
                {
                    // This lookup uses OTHER_DM_EMPTY_ROW_ALL as its caption, unlike the three
                    // above, which use OTHER_DM_EMPTY_ROW.
                    DataTable newDataTableLookupTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet
                                                                                            , CTableName.TABLE__DATATABLE_LOOKUPTABLE
                                                                                            , CColumnName.ID_DATATABLE
                                                                                            , CColumnCaption.OTHER_DM_EMPTY_ROW_ALL);

                }
            }
        }
        #endregion
    }

}

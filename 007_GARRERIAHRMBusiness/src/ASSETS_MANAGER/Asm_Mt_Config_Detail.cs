/*
 * Loads rows of the asset configuration detail table into the base object's DataSet and runs
 * filtered queries against that table. The constructors build the field list and, unless an empty
 * object is requested, call LoadData. FR_KEY, Detail_Type and List_PrKey are public filter values
 * that a caller sets before calling a load method again. LoadData, LoadDataByFrKeys and
 * LoadDataByFKey clear and refill the object's own DataTable, while LoadDataByListPrKey and
 * LoadDataByAssets return a separate table. When NoDanhmuc is false, LoadOtherDm adds lookup
 * tables for related lists to the same DataSet.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
#endregion
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Mt_Config_Detail : ObjectBase
    {
        #region Field Members
        public string Detail_Type;//Truong dung phan biet cac bang du lieu danh muc doi tuong tham gia
        /// <summary>
        /// Filters by equality in LoadData and by IN in LoadDataByFrKeys and LoadDataByFKey. It is
        /// null until a caller sets it.
        /// </summary>
        public string FR_KEY;
        /// <summary>
        /// Bound as the single PR_KEY parameter in LoadDataByListPrKey and LoadDataByAssets.
        /// </summary>
        public string List_PrKey;
        #endregion

        #region Constructors
        /// <summary>
        /// Fields are loaded before data here. FR_KEY and Detail_Type are still null when any
        /// constructor runs, so a constructor load returns every row not marked deleted.
        /// </summary>
        public Asm_Mt_Config_Detail(GARRERIAMain ftsmain) : base(ftsmain, TableList.ASM_MT_CONFIG_DETAIL_TABLE)
        {
            this.IsCheckId = false;
            LoadFields();
            LoadData();
        }
        public Asm_Mt_Config_Detail(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, TableList.ASM_MT_CONFIG_DETAIL_TABLE)
        {
            this.IsCheckId = false;
            // When isEmpty is false, the load runs before LoadFields. When it is true, no rows are
            // loaded and only the field list is built.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// NoDanhmuc goes to the base constructor and later decides whether LoadOtherDm loads
        /// anything.
        /// </summary>
        public Asm_Mt_Config_Detail(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, TableList.ASM_MT_CONFIG_DETAIL_TABLE, NoDanhmuc)
        {
            this.IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion
        #region Process Data
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the field
            // set instead of appending to it.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.PR_KEY, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.ACCOUNT_ID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.CREATE_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.TIME_STAMP, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.PO_KEY, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.FR_KEY, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.ON_RECEIPT, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.CONFIG_TYPE, DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are added.
            if (NoDanhmuc == false)
            {
                // Each lookup table is loaded only if the DataSet has no table with that name yet.
                // This means repeated calls neither reload a lookup nor add a second table with
                // the same name.
                if (DataSet.Tables.IndexOf(TableList.ASM_CONFIG_DETAIL_TABLE) < 0)
                {
                    DataSet.Tables.Add(Asm_Config_Detail.Get_Asm_Config_Detail(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf(TableList.ASM_MT_ASSETS_TABLE) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableList.ASM_MT_ASSETS_TABLE, FIELD_NAME.FR_KEY, FIELD_NAME.PR_KEY);
                }
                if (DataSet.Tables.IndexOf(TableList.ASM_MT_ASSET_GROUP_TABLE) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableList.ASM_MT_ASSET_GROUP_TABLE, FIELD_NAME.PR_KEY, FIELD_NAME.PR_KEY);
                }
                if (DataSet.Tables.IndexOf(TableList.STD_MT_DEFAULT_VALUE_TABLE) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableList.STD_MT_DEFAULT_VALUE_TABLE, FIELD_NAME.PR_KEY, FIELD_NAME.PR_KEY);
                }
                if (DataSet.Tables.IndexOf(TableList.STD_MT_EMPLOYEE_TABLE) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableList.STD_MT_EMPLOYEE_TABLE, FIELD_NAME.FR_KEY, FIELD_NAME.PR_KEY);
                }
            }
        }

        public override void LoadData()
        {
            // The WHERE clause is built from whichever filters are set, with each condition joined
            // by AND.
            string SqlCmd = SQLSyntax.Select(this.TableName, Field.ALL_FIELDS);
            if (!string.IsNullOrEmpty(this.FR_KEY))
            {
                SqlCmd = SQLSyntax.AppendWhereAnd(SqlCmd, FIELD_NAME.FR_KEY + CommandText.EQUAL + FIELD_NAME.FR_KEY);
            }
            if (!string.IsNullOrEmpty(this.Detail_Type))
            {
                SqlCmd = SQLSyntax.AppendWhereAnd(SqlCmd, FIELD_NAME.CONFIG_TYPE + CommandText.EQUAL + FIELD_NAME.CONFIG_TYPE);
            }
            // The deleted-row filter is added only when at least one filter is empty. For example,
            // with FR_KEY "A" and Detail_Type empty, the query filters on FR_KEY and excludes
            // deleted rows. With both set, it filters on both columns and deleted rows are
            // returned too.
            if (string.IsNullOrEmpty(this.FR_KEY) || string.IsNullOrEmpty(this.Detail_Type))
            {
                SqlCmd = SQLSyntax.AppendWhereAnd(SqlCmd, SQLSyntax.IsNotTrue(FIELD_NAME.IS_DELETED));
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCmd);
            // Both parameters are always added, even when their condition was not appended to the
            // SQL.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FIELD_NAME.CONFIG_TYPE, DbType.String, this.Detail_Type);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FIELD_NAME.FR_KEY, DbType.String, this.FR_KEY);
            // The existing rows are cleared first, so the fill does not keep the previous load's
            // rows next to the new ones.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // The table reference is read back from the DataSet, which covers the case where the
            // fill created the table.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public void LoadDataByFrKeys()
        {
            string SqlCmd = SQLSyntax.Select(this.TableName, Field.ALL_FIELDS);
            // Matches FR_KEY with an IN condition on the FR_KEY parameter. Unlike LoadData, it has
            // no deleted-row filter.
            SqlCmd = SQLSyntax.AppendWhereAnd(SqlCmd, FIELD_NAME.FR_KEY + CommandText.IN + CommandText.LeftRoundBracket + CommandText.USING + FIELD_NAME.FR_KEY + CommandText.RightRoundBracket);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCmd);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FIELD_NAME.FR_KEY, DbType.String, this.FR_KEY);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public void LoadDataByFKey()
        {
            string SqlCmd = SQLSyntax.Select(this.TableName, Field.ALL_FIELDS);
            // Builds the same query, parameter and refill steps as LoadDataByFrKeys.
            SqlCmd = SQLSyntax.AppendWhereAnd(SqlCmd, FIELD_NAME.FR_KEY + CommandText.IN + CommandText.LeftRoundBracket + CommandText.USING + FIELD_NAME.FR_KEY + CommandText.RightRoundBracket);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCmd);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FIELD_NAME.FR_KEY, DbType.String, this.FR_KEY);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public DataTable LoadDataByListPrKey()
        {
            string SqlCmd = SQLSyntax.Select(this.TableName, Field.ALL_FIELDS);
            SqlCmd = SQLSyntax.AppendWhereAnd(SqlCmd, SQLSyntax.IsNotTrue(FIELD_NAME.IS_DELETED));
            // The parameter here is named PR_KEY, but it is compared against the FR_KEY column.
            // Its value comes from List_PrKey.
            SqlCmd = SQLSyntax.AppendWhereAnd(SqlCmd, FIELD_NAME.FR_KEY + CommandText.IN + CommandText.LeftRoundBracket + CommandText.USING + FIELD_NAME.PR_KEY + CommandText.RightRoundBracket);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCmd);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FIELD_NAME.PR_KEY, DbType.String, this.List_PrKey);
            // Returns a new table. this.DataTable and the DataSet are left as they were.
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.TableName);
        }

        public DataTable LoadDataByAssets()
        {
            // Selects default-value rows that are not deleted and whose PR_KEY equals the FR_KEY
            // of some non-deleted config detail row with a PR_KEY in @PR_KEY.
            string SqlCmd = "SELECT * FROM STD_MT_DEFAULT_VALUE WHERE IS_DELETED = 0 AND PR_KEY IN ( SELECT DET.FR_KEY FROM ASM_MT_CONFIG_DETAIL DET WHERE DET.IS_DELETED = 0 AND DET.PR_KEY IN (@PR_KEY))";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCmd);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FIELD_NAME.PR_KEY, DbType.String, this.List_PrKey);
            // The returned table is named after this object's table, even though it holds
            // STD_MT_DEFAULT_VALUE rows.
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.TableName);
        }
        #endregion
    }
}

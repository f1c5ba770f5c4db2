/*
 * Maps the asset-group table onto the ObjectBase list. A constructor sets the id-check flag,
 * registers column descriptions in FieldCollection and, unless asked to start empty, loads rows
 * into the shared DataSet under TableName. LoadData reads the table, filtered by Condittion when
 * it is set, and makes ASSETS_GROUP_ID the primary key. It then calls LoadOtherDm, which may add a
 * localized lookup table only when NoDanhmuc is false. LoadData2 reloads the whole table with a
 * fixed query and marks the result unchanged. The LoadData shown here never reads FieldCollection,
 * so constructors may run it before or after LoadFields.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Dm_Assets_Group : GARRERIA.Base.Classes.ObjectBase
    {
        public Asm_Dm_Assets_Group(GARRERIAMain ftsmain) : base(ftsmain, "AssetsManager_DM_Assets_Group")
        {
            // string.IsNullOrEmpty on a non-empty literal is false, so IsCheckId is false here;
            // only the three-argument constructor, which passes an empty string, sets it true.
            this.IsCheckId = string.IsNullOrEmpty("TX_ASSETS_GROUP");
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// Rows are loaded only when isEmpty is false. Otherwise the list starts without data. When
        /// it does load, LoadData runs before LoadFields.
        /// </summary>
        public Asm_Dm_Assets_Group(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "AssetsManager_DM_Assets_Group")
        {
            this.IsCheckId = string.IsNullOrEmpty("TX_ASSETS_GROUP");
            if (!isEmpty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Works like the two-argument constructor, but it forwards NoDanhmuc to the base, where
        /// LoadOtherDm later checks it, and it sets IsCheckId to true because the empty string
        /// makes string.IsNullOrEmpty return true.
        /// </summary>
        public Asm_Dm_Assets_Group(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "AssetsManager_DM_Assets_Group", NoDanhmuc)
        {
            this.IsCheckId = string.IsNullOrEmpty("");
            if (!isEmpty)
                this.LoadData();
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list on each call, so calling LoadFields again replaces the descriptions
            // instead of duplicating them; the fourth argument is false for every non-empty
            // literal and true only for CREATED_DATE, UPDATED_DATE and IS_ACTIVE.
            this.FieldCollection = new global::System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_GROUP_ID", DbType.String, string.IsNullOrEmpty("1")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_ID", DbType.String, string.IsNullOrEmpty("2")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMPANY_CODE", DbType.String, string.IsNullOrEmpty("3")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USED_YEARS", DbType.Int32, string.IsNullOrEmpty("4")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", DbType.String, string.IsNullOrEmpty("6")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.DateTime, string.IsNullOrEmpty("")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATED_BY", DbType.String, string.IsNullOrEmpty("1")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATED_DATE", DbType.DateTime, string.IsNullOrEmpty("")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_ACTIVE", DbType.String, string.IsNullOrEmpty("")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK", DbType.String, string.IsNullOrEmpty("13")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTIONS", DbType.String, string.IsNullOrEmpty("13")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_CODE", DbType.String, string.IsNullOrEmpty("13")));
        }

        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // Skips the localized ASSETS_GROUP_ID/DESCRIPTIONS load when DataSet already holds
                // a table of this name, so repeated calls add it at most once.
                if (this.DataSet.Tables.IndexOf("AssetsManager_DM_Assets_Group") < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "AssetsManager_DM_Assets_Group", "ASSETS_GROUP_ID", "DESCRIPTIONS");
            }
        }

        public void LoadData2()
        {
            // Unlike LoadData, this ignores Condittion, sets no primary key and does not call
            // LoadOtherDm.
            string StrSql = "select * from AssetsManager_DM_ASSETS_Group";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(StrSql);
            if (this.DataTable != null)
            {
                // Clearing first keeps rows from an earlier load from staying in the table beside
                // the new ones.
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
            this.DataTable = base.DataSet.Tables[base.TableName];
            // Marks every loaded row Unchanged, so later change tracking reports only edits made
            // after this reload.
            this.DataTable.AcceptChanges();
        }

        public override void LoadData()
        {
            try
            {
                string StrSql = "select * from " + this.TableName;
                // Condittion is appended verbatim as the WHERE clause; null or empty reads every
                // row, while a value X gives "select * from AssetsManager_DM_Assets_Group  Where
                // X".
                if (!string.IsNullOrEmpty(this.Condittion))
                    StrSql = StrSql + "  Where " + this.Condittion;
                if (this.DataTable != null)
                    this.DataTable.Clear();
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(StrSql);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
                this.DataTable = base.DataSet.Tables[base.TableName];
                global::System.Data.DataTable groupTable = this.DataTable;
                global::System.Data.DataColumn[] keyColumns = new global::System.Data.DataColumn[1];
                keyColumns[0] = this.DataTable.Columns["ASSETS_GROUP_ID"];
                // Keying on ASSETS_GROUP_ID lets rows be looked up by id; setting the key fails if
                // the loaded rows repeat an id, and the catch below then logs the error and
                // rethrows it.
                groupTable.PrimaryKey = keyColumns;
                this.LoadOtherDm();
            }
            catch (Exception ex)
            {
                // Logs under a fixed label, then rethrows the same exception so callers still see
                // the failure.
                ExceptionManager.SaveLogError("AssetsManager_DM_ASSETS_GROUP.LoadData", ex);
                throw;
            }
        }
    }
}

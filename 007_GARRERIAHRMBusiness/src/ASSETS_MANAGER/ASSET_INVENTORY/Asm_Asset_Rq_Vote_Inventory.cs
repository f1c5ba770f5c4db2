/*
 * Holds the asset inventory records tied to asset requests, backed by one database table inside
 * the shared DataSet that ObjectBase manages. Each constructor binds the table name, and most then
 * build the field list and fill the rows. LoadFields describes the six string columns the base
 * class works with, and LoadData reloads rows through a list query that can be narrowed to one
 * request detail through Pr_key_Rq_detail. LoadEmptyData loads the table through a filter on the
 * system id column and then adds the lookup tables through LoadOtherDm, which adds nothing when
 * NoDanhmuc is set.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
    /// <summary>
    /// Description : Kiểm kê tài sản
    /// </summary>
    public class Asm_Asset_Rq_Vote_Inventory : ObjectBase
    {
        /// <summary>
        /// Request detail key for narrowing LoadData; when empty the detail clause is not appended,
        /// though the parameter is still added with this value.
        /// </summary>
        public string Pr_key_Rq_detail = "";

        public string condittion_popup = string.Empty;

        public Asm_Asset_Rq_Vote_Inventory(GARRERIAMain ftsmain)
            : base(ftsmain, Asset_SA_Define.ASM_ASSET_RQ_VOTE_INVENTORY_TABLE)
        {
            // Fields are described before rows are loaded, so the field list exists when LoadData
            // runs.
            LoadFields();
            LoadData();
        }

        public Asm_Asset_Rq_Vote_Inventory(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Asset_SA_Define.ASM_ASSET_RQ_VOTE_INVENTORY_TABLE)
        {
            // With isempty false, rows load before LoadFields runs, the reverse of the default
            // constructor's order.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Asm_Asset_Rq_Vote_Inventory(GARRERIAMain garreRiaMain, string Condittion)
            : base(garreRiaMain, Asset_SA_Define.ASM_ASSET_RQ_VOTE_INVENTORY_TABLE, Condittion)
        {
            // The condition goes to the base constructor and is also assigned to base.Condittion
            // here whenever StringTool.CheckValueString accepts it against an empty string.
            if (StringTool.CheckValueString(Condittion, string.Empty))
            {
                base.Condittion = Condittion;
            }

            LoadFields();
            LoadData();
        }

        /// <summary>
        /// NoDanhMuc goes to the base constructor, and LoadOtherDm reads it as NoDanhmuc to decide
        /// whether any lookup tables are loaded.
        /// </summary>
        public Asm_Asset_Rq_Vote_Inventory(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, Asset_SA_Define.ASM_ASSET_RQ_VOTE_INVENTORY_TABLE, NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again does not add the same
            // fields twice.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Asset_SA_Define.ASM_ASSET_RQ_VOTE_INVENTORY_KEY, DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Asset_SA_Define.ASM_ASSET_RQ_KEY, DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Asset_SA_Define.ASM_ASSET_RQ_DETAIL_KEY, DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Asset_SA_Define.ASSET_KEY, DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Org_SA_Define.EMPLOYEE_KEY, DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Asset_SA_Define.REMARK, DbType.String, true));

            // The record key column is named as the excluded field, which sets it apart from the
            // other five columns in the base class.
            base.ExcludedFieldList = Asset_SA_Define.ASM_ASSET_RQ_VOTE_INVENTORY_KEY;
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup table is added to the DataSet.
            if (!base.NoDanhmuc)
            {
                #region Dm

                #region Loai_Tai_San Table -->DataSet.Tables["Loai_Tai_San"]
                // Each lookup table is loaded only when DataSet.Tables.IndexOf gives a value below
                // 1 for its name, so later calls skip tables already held at a higher index.
                if (base.DataSet.Tables.IndexOf(Asset_SA_Define.ASSET_TYPE_TABLE) < 1)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Asset_SA_Define.ASSET_TYPE_TABLE, Asset_SA_Define.SYSTEM_ID_COLUMN,
                                                                Asset_SA_Define.ASSET_TYPE_KEY);
                }
                #endregion


                #region Trang_Thai_Tai_San Table -->DataSet.Tables["Trang_Thai"]
                if (base.DataSet.Tables.IndexOf(Asset_SA_Define.ASSET_STATUS_TABLE) < 1)
                {
                    // Here the key column comes before the system id column, while the type, group
                    // status and group position tables pass the system id column first.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Asset_SA_Define.ASSET_STATUS_TABLE, Asset_SA_Define.ASSET_STATUS_KEY,
                                                                Asset_SA_Define.SYSTEM_ID_COLUMN);
                }
                #endregion


                #region Tinh_Trang_Tai_San Table -->DataSet.Tables["Tinh_Trang"]
                if (base.DataSet.Tables.IndexOf(Asset_SA_Define.ASSET_CONDITION_TABLE) < 1)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Asset_SA_Define.ASSET_CONDITION_TABLE, Asset_SA_Define.ASSET_CONDITION_KEY,
                                                                Asset_SA_Define.SYSTEM_ID_COLUMN);
                }
                #endregion

                #region Nhom_Tinh_Trang Table -->DataSet.Tables["Nhom_Tinh_Trang"]
                if (base.DataSet.Tables.IndexOf(Asset_SA_Define.ASSET_GROUP_STATUS_TABLE) < 1)
                {
                    System.Data.DataTable dtAssetGroupStatus = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                                                                                                    Asset_SA_Define.ASSET_GROUP_STATUS_TABLE,
                                                                                                    Asset_SA_Define.SYSTEM_ID_COLUMN,
                                                                                                    Asset_SA_Define.ASSET_STATUS_KEY);
                }
                #endregion

                #region Nhom_Vi_Tri Table -->DataSet.Tables["Nhom_Vi_Tri"]
                if (base.DataSet.Tables.IndexOf(Asset_SA_Define.ASSET_GROUP_POSITION_TABLE) < 1)
                {
                    System.Data.DataTable dtAssetGroupPosition = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                                                                                                    Asset_SA_Define.ASSET_GROUP_POSITION_TABLE,
                                                                                                    Asset_SA_Define.SYSTEM_ID_COLUMN,
                                                                                                    Asset_SA_Define.ASSET_POSITION_KEY);
                }
                #endregion

                #endregion
            }
        }

        public override void LoadEmptyData()
        {
            // Builds a select on the inventory table with a filter of system id equal to 0, giving
            // the table its columns from the database.
            string sql = Asset_SA_Define.SELECT_CLAUSE + Asset_SA_Define.ASM_ASSET_RQ_VOTE_INVENTORY_TABLE
                         + " " + Asset_SA_Define.WHERE_CLAUSE + Asset_SA_Define.SYSTEM_ID_COLUMN + "=0";

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, TableName);
            base.DataTable = this.DataSet.Tables[TableName];
            // Only this path loads the lookup tables; LoadData does not call LoadOtherDm.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string sql = string.Empty;

            // The table is null until the first load, so clearing happens only on reloads.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            sql = Asset_SA_Define.SELECT_LIST_ASSET_INVENTORY;

            // Example: with Pr_key_Rq_detail set to a detail key, the detail clause is appended to
            // the list query and the parameter filters on that key; with it empty, the plain list
            // query runs.
            if (!string.IsNullOrEmpty(Pr_key_Rq_detail))
            {
                sql = sql.StringAppend(Asset_SA_Define.ASM_ASSET_RQ_DETAIL_KEY__SQL_CLAUSE);
            }

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Asset_SA_Define.CONST_ASM_ASSET_RQ_DETAIL_KEY, DbType.String, Pr_key_Rq_detail);

            if (this.DataTable != null)
                this.DataTable.Clear();
            // The rows go into the shared DataSet under TableName, and DataTable is then pointed
            // at that table so later calls see the new rows.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, TableName);
            base.DataTable = this.DataSet.Tables[TableName];
        }
    }
}

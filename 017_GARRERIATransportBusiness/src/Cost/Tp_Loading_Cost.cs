/*
 * Wraps the loading-cost table as an ObjectBase. The constructors turn on organization filtering,
 * optionally load rows, and then register the field list. LoadData runs a query that joins in item
 * and item-class names, appends an organization WHERE clause, refills the table, and then makes
 * sure the item and item-class lookup tables are present. LoadEmptyData fetches the same column
 * shape with no rows. LoadOtherDm loads the lookups only when they are missing, while RefreshDm
 * reloads them every time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.TransportBusiness.Cost
{
    /// <summary>
    /// Bảng khai báo chi phí khác 
    /// </summary>
    public class Tp_Loading_Cost : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Tp_Loading_Cost(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Tp_Loading_Cost")
        {
            // This flag is set before LoadData runs because LoadData reads it to choose which
            // WHERE clause to append.
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Tp_Loading_Cost(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Tp_Loading_Cost")
        {
            IsOrganizationFilter = true;
            // When isempty is true, no query runs here, but the field list is still registered
            // below.
            if (!isempty)
                LoadData();

            LoadFields();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Tp_Loading_Cost(Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Tp_Loading_Cost")
        {
            // The caller's DataSet goes to the base constructor, so no query runs here and only
            // the field list is built.
            IsOrganizationFilter = true;
            LoadFields();
        }

        /// <summary>
        /// Load các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each GetFieldInfo call takes the table name, column name, DbType and a flag. In this
            // list the flag is true only for PR_KEY, the Guid column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_FOLLOW_CLASS", System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            // ITEM_CLASS_NAME and ITEM_NAME are filled by the joins in LoadData rather than stored
            // in TP_LOADING_COST, and they are named here although they stay in the field list.
            ExcludedFieldList = "ITEM_CLASS_NAME,ITEM_NAME";
        }
        /// <summary>
        /// Thiết lập các quyền được xử lý
        /// </summary>
        public override void SetRole()
        {
            //(Gán quyền truy cập new edit delete save ... )
            GARRERIAFunction = GARRERIAFunctionCollection.TP_LOADING_COST;
        }
        /// <summary>
        /// Nạp tất cả dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // The LEFT JOINs keep cost rows whose ITEM_ID or ITEM_CLASS_ID has no match in the
            // catalogs. In that case ITEM_NAME or ITEM_CLASS_NAME is null.
            string sql = @"SELECT  dbo.TP_LOADING_COST.*,
                                    dbo.DM_ITEM.ITEM_NAME ,
                                    dbo.DM_ITEM_CLASS.ITEM_CLASS_NAME
                            FROM    dbo.TP_LOADING_COST
                                    LEFT JOIN dbo.DM_ITEM ON dbo.TP_LOADING_COST.ITEM_ID = dbo.DM_ITEM.ITEM_ID
                                    LEFT JOIN dbo.DM_ITEM_CLASS ON dbo.TP_LOADING_COST.ITEM_CLASS_ID = dbo.DM_ITEM_CLASS.ITEM_CLASS_ID";
            // Whichever branch is taken, the text that follows must be a complete SQL condition,
            // because it is placed directly after WHERE.
            if (IsOrganizationFilter)
                sql = sql + " where " + GetOrganizationFilter();
            else
                sql = sql + " where " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            // Rows from an earlier load are dropped before the new result set is loaded into the
            // same table.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            // Lookups are loaded after the main table. LoadOtherDm skips any lookup table that the
            // DataSet already holds.
            LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but the same columns as LoadData, including the joined
            // names, so it gives an empty table ready for new entries.
            string sql = @"
                    SELECT  dbo.TP_LOADING_COST.*,
                                    dbo.DM_ITEM.ITEM_NAME ,
                                    dbo.DM_ITEM_CLASS.ITEM_CLASS_NAME
                            FROM    dbo.TP_LOADING_COST
                                    LEFT JOIN dbo.DM_ITEM ON dbo.TP_LOADING_COST.ITEM_ID = dbo.DM_ITEM.ITEM_ID
                                    LEFT JOIN dbo.DM_ITEM_CLASS ON dbo.TP_LOADING_COST.ITEM_CLASS_ID = dbo.DM_ITEM_CLASS.ITEM_CLASS_ID
                    WHERE 1=0";

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            // DataTable is taken from the DataSet after loading so that it refers to the table
            // just filled.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Nạp các bảng danh mục dùng chung
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the table is absent, so within one DataSet this method loads
            // each lookup only once.
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_ITEM_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_CLASS", "ITEM_CLASS_ID,ITEM_CLASS_NAME", "1=1");
            }
        }
        /// <summary>
        /// Nạp các bảng danh mục dùng chung
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads both lookup tables even when they already exist, so
            // catalog changes are picked up.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_CLASS", "ITEM_CLASS_ID,ITEM_CLASS_NAME", "1=1");
        }
    }
}

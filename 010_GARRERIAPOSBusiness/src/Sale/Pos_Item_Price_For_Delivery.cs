/*
 * Loads and describes per-item delivery price rows on top of ObjectBase. LoadData reads every
 * POS_ITEM_PRICE_FOR_DELIVERY row with item and shipping-method names joined in. LoadOtherDm then
 * adds active item, organization, unit and shipping-method lookup tables to the same DataSet, and
 * LoadFields declares the column types. No parameter, organization filter or condition narrows the
 * query.
 */
using System;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Security;

namespace GARRERIA.POSBusiness.Sale
{
    public class Pos_Item_Price_For_Delivery : ObjectBase
    {
        public Pos_Item_Price_For_Delivery(GARRERIAMain ftsmain)
            : base(ftsmain, "Pos_Item_Price_For_Delivery")
        {
            LoadData();
            LoadFields();
        }
        public Pos_Item_Price_For_Delivery(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pos_Item_Price_For_Delivery")
        {
            // With isempty true no query runs and only the field list is built.
            if (!isempty) LoadData();
            LoadFields();
        }
        public Pos_Item_Price_For_Delivery(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Pos_Item_Price_For_Delivery")
        {
            // Uses the given DataSet without querying.
            LoadFields();
        }


        #region Public methods
        // Khởi tạo các trường
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // PR_KEY is the only field passed true as the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EFFECTIVE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIPPING_METHOD_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIPPING_METHOD_NAME", DbType.String, false));

            // ITEM_NAME and SHIPPING_METHOD_NAME come from the joins, not from
            // POS_ITEM_PRICE_FOR_DELIVERY, and are listed as excluded.
            ExcludedFieldList = "ITEM_NAME, SHIPPING_METHOD_NAME";
        }

        // Load dữ liệu cho table 
        public override void LoadData()
        {
            // LEFT JOINs keep price rows whose item or shipping method has no match; the joined
            // name is then null for that row.
            string sql = @"
           SELECT   dbo.POS_ITEM_PRICE_FOR_DELIVERY.* ,
                    dbo.DM_ITEM.ITEM_NAME, dbo.DM_SHIPPING_METHOD.SHIPPING_METHOD_NAME
           FROM     dbo.POS_ITEM_PRICE_FOR_DELIVERY
                    LEFT JOIN dbo.DM_ITEM ON dbo.POS_ITEM_PRICE_FOR_DELIVERY.ITEM_ID = dbo.DM_ITEM.ITEM_ID 
                    LEFT JOIN dbo.DM_SHIPPING_METHOD ON dbo.POS_ITEM_PRICE_FOR_DELIVERY.SHIPPING_METHOD_ID = dbo.DM_SHIPPING_METHOD.SHIPPING_METHOD_ID ";
            // Clears earlier rows before refilling so a reload does not keep stale rows.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            LoadOtherDm();
        }   


        // Load dữ liệu trống
        public override void LoadEmptyData()
        {
            // 1=0 yields no rows but the table's columns plus blank ITEM_NAME and
            // SHIPPING_METHOD_NAME, so the empty table matches the shape of LoadData's result.
            string sql = "select POS_ITEM_PRICE_FOR_DELIVERY .*,'' AS ITEM_NAME, '' AS SHIPPING_METHOD_NAME  from  dbo.POS_ITEM_PRICE_FOR_DELIVERY where 1=0";


            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Loads through the base LoadDataByCommand rather than LoadDataSet, and does not call
            // LoadOtherDm itself.
            LoadDataByCommand(cm);
        }

        // Thực hiện việc cài đặt reload lại các relation table 
        public override void LoadOtherDm()
        {
            // Each lookup loads only if absent and reads only ACTIVE = 1 rows, so an inactive item
            // or shipping method has no lookup entry even though LoadData's join still shows its
            // name.
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID, ITEM_NAME, ITEM_CLASS_ID", "ACTIVE = 1");
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE = 1");
            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_NAME, UNIT_ID", "ACTIVE = 1");
            if (DataSet.Tables.IndexOf("DM_SHIPPING_METHOD") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SHIPPING_METHOD", "SHIPPING_METHOD_ID, SHIPPING_METHOD_NAME", "ACTIVE = 1");
        }

        // Tạo lại các relation table
        public override void RefreshDm()
        {
            // Reloads all four lookup tables unconditionally, with the same columns and ACTIVE
            // filter as LoadOtherDm.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID, ITEM_NAME , ITEM_CLASS_ID", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_NAME, UNIT_ID", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SHIPPING_METHOD", "SHIPPING_METHOD_ID, SHIPPING_METHOD_NAME", "ACTIVE = 1");

        }

        // Thiết lập quyền cho table 
        public override void SetRole()
        {
        }
        #endregion
    }
}

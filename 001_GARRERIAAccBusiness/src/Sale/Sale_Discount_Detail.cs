/*
 * Handles the detail rows of a sales discount. Each row ties an item, item class, customer or
 * customer class to a quantity range and a discount value. It works in the caller's DataSet, and
 * its checks expect a DM_ITEM lookup there. Rows are read either empty, to get the schema, or by
 * parent key with display names joined in. CheckBusinessRules validates every non-deleted row,
 * while SetAllRow and CopyAllRow apply one change across many rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    public class Sale_Discount_Detail : ObjectBase
    {
        private Dm_Account dm_account;
        public Dm_Currency dm_currency;
        public Sale_Discount_Detail(GARRERIAMain ftsmain,DataSet ds) : base(ftsmain,ds,"sale_discount_detail",true)
        {
            LoadFields();
            
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_START", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_END", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_DISCOUNT_VALUE_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_VALUE", DbType.Currency, false));
            // These three names are not columns of sale_discount_detail. The load queries supply
            // them through joins or blank literals.
            ExcludedFieldList = "ITEM_NAME,PR_DETAIL_NAME,DISCOUNT_ITEM_NAME";
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int i = 0;

            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped and not counted, so i is the position among the
                // remaining rows.
                if (row.RowState != DataRowState.Deleted)
                {
                    // A QUANTITY_OTHER_ITEM row needs its DISCOUNT_ITEM_ID to be found in DM_ITEM.
                    if ((row["ITEM_DISCOUNT_VALUE_TYPE"].ToString() == ItemDiscountValueType.QUANTITY_OTHER_ITEM) && DataSet.Tables["DM_ITEM"].Rows.Find(row["DISCOUNT_ITEM_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_DISCOUNT_ITEM_ID", TableName, "DISCOUNT_ITEM_ID", i);
                    }
                    // A percentage may go up to 100: exactly 100 passes, and 100.5 fails.
                    if ((row["ITEM_DISCOUNT_VALUE_TYPE"].ToString() == ItemDiscountValueType.PERCENTAGE) && ((decimal)row["DISCOUNT_VALUE"]) > 100)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_DISCOUNT_VALUE", TableName, "DISCOUNT_VALUE", i);
                    }
                    // Equal bounds pass, such as 5 to 5, while 6 to 5 fails on QUANTITY_END.
                    if (((decimal)row["QUANTITY_START"]) > ((decimal)row["QUANTITY_END"]))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_RANGE", TableName, "QUANTITY_END", i);
                    }
                    // Zero is rejected whatever the value type.
                    if (((decimal)row["DISCOUNT_VALUE"]) == 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_DISCOUNT_VALUE", TableName, "DISCOUNT_VALUE", i);
                    }
                    i++;
                }
            }
        }
        /// <summary>
        /// Sets one column on every row that is not deleted, without consulting IsValidRow, and
        /// ends each edit.
        /// </summary>
        public void SetAllRow(string fieldname, object fieldvalue)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row[fieldname] = fieldvalue;
                    row.EndEdit();
                }
            }
        }
        /// <summary>
        /// Copies one column into another within each row, only for rows that IsValidRow accepts.
        /// </summary>
        public void CopyAllRow(string fieldsource, string fielddes)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (IsValidRow(row))
                {
                    row[fielddes] = row[fieldsource];
                    row.EndEdit();
                }
            }
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but yields the table's columns plus the three empty name
            // columns, so new rows have the same shape as loaded ones.
            string sqlString = "select sale_discount_detail.*,'' as ITEM_NAME, '' as PR_DETAIL_NAME, '' as DISCOUNT_ITEM_NAME " +
                                "FROM sale_discount_detail " +
                                "WHERE 1=0";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sqlString));
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // LEFT JOINs keep rows whose IDs have no lookup match, leaving their names null.
            // DM_ITEM is joined twice, once for ITEM_ID and once as DM_ITEM1 for DISCOUNT_ITEM_ID.
            // Rows for the given parent key come back in list_order.
            string sqlStr = "select sale_discount_detail.*,DM_ITEM.ITEM_NAME, DM_PR_DETAIL.PR_DETAIL_NAME, DM_ITEM1.ITEM_NAME AS DISCOUNT_ITEM_NAME " +
                "FROM SALE_DISCOUNT_DETAIL "
                    + " LEFT JOIN DM_ITEM ON SALE_DISCOUNT_DETAIL.ITEM_ID=DM_ITEM.ITEM_ID "
                    + " LEFT JOIN DM_PR_DETAIL ON SALE_DISCOUNT_DETAIL.PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID "
                    + " LEFT JOIN DM_ITEM DM_ITEM1 ON SALE_DISCOUNT_DETAIL.DISCOUNT_ITEM_ID=DM_ITEM1.ITEM_ID "
                    + " where fr_key= " + GARRERIAMain.BuildParameterName("fr_key") + " order by list_order";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            // The parent key is bound as a parameter typed with IdFieldType, not spliced into the
            // SQL text.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", this.IdFieldType, fr_key);
            LoadDataByCommand(dbCommand);
        }
        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            // New rows start as PERCENTAGE, so the 100 ceiling in CheckBusinessRules applies until
            // the type is changed.
            newrow["ITEM_DISCOUNT_VALUE_TYPE"] = ItemDiscountValueType.PERCENTAGE;
            newrow.EndEdit();
            return newrow;
        }

    }
}

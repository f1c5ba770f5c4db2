/*
 * Describes the PR_ITEM_PRICE_KT table to the shared ObjectBase layer. Each constructor passes the
 * table name to the base class and calls LoadFields, which builds the column list from
 * FieldManager. The one- and two-argument constructors call LoadData before LoadFields. The
 * DataSet overload builds the field list first and then calls LoadData. SetRole ties the class to
 * its CRUD function entry.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Item_Price_Kt : ObjectBase
    {
        #region Contructors
        public Pr_Item_Price_Kt(GARRERIAMain ftsmain)
            : base(ftsmain, "PR_ITEM_PRICE_KT")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, LoadData is skipped, but the field list is still built, so the
        /// object keeps its column metadata without any loaded rows.
        /// </summary>
        public Pr_Item_Price_Kt(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "PR_ITEM_PRICE_KT")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Unlike the other constructors, this one passes the caller's DataSet to the base and runs
        /// LoadFields before LoadData.
        /// </summary>
        public Pr_Item_Price_Kt(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "PR_ITEM_PRICE_KT")
        {
            LoadFields();
            LoadData();
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Assigns a new list on every call, so calling it again replaces the columns instead of
        /// appending duplicates. It registers 20 columns, each typed with a DbType.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_TIME", DbType.DateTime, false));
            // Only PR_ITEM_PRICE_ID passes true as the last GetFieldInfo argument; every other
            // column passes false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_VALID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_QUANTITY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_VALUE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_CURRENCY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_RATE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_VALUE_TRANS", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_CURRENCY_TRANS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INV_PARTNER_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_LOCK_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_KT_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_KT_STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SM_USER_CASHIER_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_AUTO", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_PERCENT", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_PRICE_SYS_VALUE", DbType.Decimal, false));
        }
        /// <summary>
        /// Sets mMIRORIAFunction to the CRUD_PR_ITEM_PRICE_KT entry of MIRORIAFunctionCollection,
        /// linking this table to its own function identifier.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_ITEM_PRICE_KT;
        }



        #endregion
    }
}

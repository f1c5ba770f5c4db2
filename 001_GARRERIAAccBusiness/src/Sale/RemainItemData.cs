/*
 * Wraps the REMAINITEMDATA table as a list of item rows, each with receive and expiry dates, lot,
 * price, quantity and amount. The rows also hold dimensions, location, serial numbers, grades,
 * status, an IS_SELECTED flag and a job code. The three constructors differ only in where rows
 * come from: a fresh load, a load that can be skipped, or a DataSet the caller supplies. Every
 * constructor calls LoadFields last, so column metadata is registered after any load has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.AccBusiness.Enums;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    public class RemainItemData : ObjectBase
    {
        // We want to preload the Header rows when we create a list, so we 
        // need a constructor that does that.

        public RemainItemData(GARRERIAMain ftsmain)
            : base(ftsmain, "REMAINITEMDATA")
        {
            this.LoadData();
            LoadFields();
        }

        // And a constructor that doesn't preload the Header rows, so
        // that Get() can fill it.
        public RemainItemData(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "REMAINITEMDATA")
        {
            // Passing true skips LoadData and leaves the table without rows. Passing false behaves
            // exactly like the one-argument constructor.
            if (!isempty)
                this.LoadData();
            LoadFields();
        }

        // A constructor that works on an already loaded data set.
        public RemainItemData(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "REMAINITEMDATA")
        {
            // No LoadData call happens here, so the rows are whatever the supplied DataSet already
            // holds for this table.
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is created on each call, so repeated calls replace the field entries
            // instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVE_DATE", DbType.Date, false));//fieldname, type, isFieldPrimaryKey
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRED_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOT_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));

            // The height, width, depth and size columns use DbType.Currency, so they are treated
            // as decimal values like the money columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_HEIGHT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_WIDTH", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_DEPTH", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SIZE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_LOCATION", DbType.String, false));

            // The three serial-number columns are independent string fields, and none of them is
            // flagged as a key.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SERI_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SERI_NO1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SERI_NO2", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_GRADE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_GRADE1_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_STATUS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));


            //-CONTROL
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SELECTED", DbType.Boolean, false));


            // JOB_ID is registered as a plain string field after the IS_SELECTED boolean control
            // column, with its key flag set to false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
        }

    }
}

/*
 * Holds a conversion rate for each item, keyed by ITEM_ID, with active items loaded from DM_ITEM
 * as the lookup. Constructors load data and then field definitions, skip the data load when
 * isempty is true, or take over a caller's DataSet.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;


namespace GARRERIA.TransportBusiness.Fuel
{
    public class TP_Item_Conversion : GARRERIA.Base.Classes.ObjectBase
    {
        public TP_Item_Conversion(GARRERIAMain ftsmain)
            : base(ftsmain, "TP_Item_Conversion")
        {
            LoadData();
            LoadFields();
        }
        public TP_Item_Conversion(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "TP_Item_Conversion")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public TP_Item_Conversion(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "TP_Item_Conversion")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // ITEM_ID is the only entry that passes true as the last argument; this table has no
            // PR_KEY entry.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONVERSION_RATE", DbType.Currency, false));
        }

        /// <summary>
        /// No security function is assigned here, so GARRERIAFunction keeps whatever value the base
        /// class gives it.
        /// </summary>
        public override void SetRole()
        {
        }

        public override void LoadOtherDm()
        {
            // Only active items are loaded, and only when DM_ITEM is not already in the DataSet.
            // RefreshDm reloads the table unconditionally.
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            }
        }

        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
        }
    }
}

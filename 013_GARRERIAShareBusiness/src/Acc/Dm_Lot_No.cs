/*
 * Describes the lot-number table to the shared data-object base with four columns. Its key is
 * KEY_COLUMN, and the table has two date columns but no ACTIVE or USER_ID. It does not override
 * SetRole, so it keeps whatever the base class does there. The constructors load rows before the
 * field list, skip the load when isempty is true, or wrap a supplied DataSet.
 */
using System;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Lot_No : ObjectBase
    {
        /// <summary>
        /// Loads rows, then builds the field list.
        /// </summary>
        public Dm_Lot_No(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_lot_no")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// isempty true leaves the object with fields but no loaded rows.
        /// </summary>
        public Dm_Lot_No(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_lot_no")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Uses the caller's DataSet and skips LoadData.
        /// </summary>
        public Dm_Lot_No(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_lot_no")
        {
            this.LoadFields();
        }

        #region Dm_Lot_No Members

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // KEY_COLUMN, not LOT_NO, is the field passed true; LOT_NO is an ordinary string
            // field.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KEY_COLUMN", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOT_NO", System.Data.DbType.String, false));
            // Both dates use DbType.Date rather than DateTime.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANU_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRED_DATE", System.Data.DbType.Date, false));
        }
        #endregion

    }
}

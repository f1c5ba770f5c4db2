/*
 * Maps the first item-class list onto the shared data-object base with four columns: ID, name,
 * ACTIVE and USER_ID. Rows are loaded before the field list is built, unless isempty is true or an
 * existing DataSet is passed. SetRole binds the object to DM_ITEM_CLASS1.
 */
using System;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Item_Class1 : ObjectBase 
    {
        /// <summary>
        /// Loads rows, then the field list.
        /// </summary>
        public Dm_Item_Class1(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_item_class1")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// isempty true builds the field list without fetching rows.
        /// </summary>
        public Dm_Item_Class1(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_item_class1")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Uses the given DataSet as its data; LoadData is not called.
        /// </summary>
        public Dm_Item_Class1(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_item_class1")
        {
            this.LoadFields();
        }

        #region Dm_Item_Class1 Members

        public override void LoadFields()
        {
            // A new list on each call keeps the field set at four entries; ITEM_CLASS1_ID alone is
            // passed true.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS1_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS1_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM_CLASS1;
        }
        #endregion

    }
}

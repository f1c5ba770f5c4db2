/*
 * Describes the dm_item_sbo list to the shared data-object base with four columns keyed by
 * ITEM_SBO_ID. The constructors load rows before the field list, skip the load when isempty is
 * true, or take a DataSet already filled by the caller.
 */
using System;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Item_SBO : ObjectBase 
    {
        /// <summary>
        /// Loads the rows, then describes the fields.
        /// </summary>
        public Dm_Item_SBO(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_item_sbo")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// isempty true skips LoadData and only builds the field list.
        /// </summary>
        public Dm_Item_SBO(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_item_sbo")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Relies on the passed DataSet for its rows; nothing is loaded here.
        /// </summary>
        public Dm_Item_SBO(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_item_sbo")
        {
            this.LoadFields();
        }

        #region Dm_Item_SBO Members

        public override void LoadFields()
        {
            // The list is recreated on every call; ITEM_SBO_ID is the only field passed true as
            // the last argument.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SBO_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SBO_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
        }

        /// <summary>
        /// Leaves GARRERIAFunction unset, so this list gets no access right of its own.
        /// </summary>
        public override void SetRole()
        {
        }
        #endregion

    }
}

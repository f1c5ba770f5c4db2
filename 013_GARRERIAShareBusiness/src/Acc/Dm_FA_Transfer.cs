/*
 * Maps the fixed-asset transfer list onto the shared data-object base with ID, name, ACTIVE and
 * USER_ID columns. Rows are loaded before the fields are described, unless isempty is true or a
 * filled DataSet is handed in. SetRole binds the object to DM_FA_TRANSFER.
 */
using System;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_FA_Transfer : ObjectBase 
    {
        /// <summary>
        /// Loads rows, then builds the field list.
        /// </summary>
        public Dm_FA_Transfer(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_FA_Transfer")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// isempty true skips the row load and only builds the field list.
        /// </summary>
        public Dm_FA_Transfer(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_FA_Transfer")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Rows come from the supplied DataSet, with no LoadData call.
        /// </summary>
        public Dm_FA_Transfer(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_FA_Transfer")
        {
            this.LoadFields();
        }

        #region Dm_FA_Transfer Members

        public override void LoadFields()
        {
            // The field list is rebuilt each time, so repeated calls never append duplicates.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // FA_TRANSFER_ID is the one field passed true.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_TRANSFER_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_TRANSFER_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_FA_TRANSFER;
        }
        #endregion

    }
}

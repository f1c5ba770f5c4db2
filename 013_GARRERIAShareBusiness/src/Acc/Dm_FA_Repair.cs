/*
 * Gives the shared data-object base the four columns of the fixed-asset repair list. Rows are
 * loaded before the field list is built, unless isempty is true or an existing DataSet is passed
 * in. SetRole binds the object to DM_FA_REPAIR.
 */
using System;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_FA_Repair : ObjectBase 
    {
        /// <summary>
        /// Loads the data, then describes its fields.
        /// </summary>
        public Dm_FA_Repair(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_FA_Repair")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, no rows are fetched, but the field list is still built.
        /// </summary>
        public Dm_FA_Repair(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_FA_Repair")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// The given DataSet supplies the rows and LoadData is never called.
        /// </summary>
        public Dm_FA_Repair(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_FA_Repair")
        {
            this.LoadFields();
        }

        #region Dm_FA_Repair Members

        public override void LoadFields()
        {
            // The field list is recreated on every call; FA_REPAIR_ID is the only field passed
            // true.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_REPAIR_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_REPAIR_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_FA_REPAIR;
        }
        #endregion

    }
}

/*
 * Maps the fixed-asset source list onto the shared data-object base with four columns: ID, name,
 * ACTIVE and USER_ID. The constructors load rows before describing fields, skip the load when
 * isempty is true, or take a caller's DataSet. SetRole links the object to DM_FA_SOURCE.
 */
using System;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_FA_Source : ObjectBase
    {
        /// <summary>
        /// Loads rows first, then the field list.
        /// </summary>
        public Dm_FA_Source(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_fa_source")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// isempty true gives an object with a field list but no fetched rows.
        /// </summary>
        public Dm_FA_Source(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_fa_source")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Rows come from the passed DataSet; LoadData is not called.
        /// </summary>
        public Dm_FA_Source(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_fa_source")
        {
            this.LoadFields();
        }

        #region Dm_FA_Source Members

        public override void LoadFields()
        {
            // A new list on each call, so fields are never added twice; FA_SOURCE_ID alone is
            // passed true.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_SOURCE_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_SOURCE_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_FA_SOURCE;
        }
        #endregion

    }
}

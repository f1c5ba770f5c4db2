/*
 * Describes the fixed-asset status list to the shared data-object base with four columns. Each
 * constructor ends by building the field list; the first loads rows before it, the second only
 * when isempty is false, and the third relies on a supplied DataSet. SetRole binds it to
 * DM_FA_STATUS.
 */
using System;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_FA_Status : ObjectBase
    {
        /// <summary>
        /// Loads rows, then describes the fields.
        /// </summary>
        public Dm_FA_Status(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_fa_status")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// isempty true skips LoadData and only builds the field list.
        /// </summary>
        public Dm_FA_Status(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_fa_status")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps the caller's DataSet without loading rows.
        /// </summary>
        public Dm_FA_Status(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_fa_status")
        {
            this.LoadFields();
        }

        #region Dm_FA_Status Members

        public override void LoadFields()
        {
            // The list is recreated each call; FA_STATUS_ID is the only field passed true.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_STATUS_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_STATUS_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_FA_STATUS;
        }
        #endregion

    }
}

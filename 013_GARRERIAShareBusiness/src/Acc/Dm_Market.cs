/*
 * Maps the market list onto the shared data-object base with ID, name, ACTIVE and USER_ID columns.
 * Each constructor builds the field list, loading rows first unless isempty is true or a ready
 * DataSet is passed. SetRole binds the object to DM_MARKET.
 */
using System;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Market : ObjectBase
    {
        /// <summary>
        /// Loads rows, then describes the fields.
        /// </summary>
        public Dm_Market(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_market")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// isempty true skips LoadData but still builds the field list.
        /// </summary>
        public Dm_Market(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_market")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Rows come from the supplied DataSet; LoadData is not called.
        /// </summary>
        public Dm_Market(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_market")
        {
            this.LoadFields();
        }

        #region Dm_Market Members

        public override void LoadFields()
        {
            // The list is rebuilt on each call, so fields never duplicate; MARKET_ID is the only
            // one passed true.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARKET_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARKET_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_MARKET;
        }
        #endregion
    }
}

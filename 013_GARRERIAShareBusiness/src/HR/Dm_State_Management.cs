/*
 * Wraps the state-management catalogue table bound to DMObjects.DM_STATE_MANAGEMENT, in the same
 * order as the other catalogue classes: base binding, optional LoadData, then LoadFields. It
 * registers STATUS, CODE and NAME with the true flag and CREATED_BY with false, so STATUS comes
 * first in the field list.
 */
namespace GARRERIA.ShareBusiness.HR
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;
    public class Dm_State_Management : ObjectBase
    {
        #region Constructors
        public Dm_State_Management(GARRERIAMain ftsmain)
            : base(ftsmain, DMObjects.DM_STATE_MANAGEMENT)
        {
            LoadData();
            LoadFields();
        }
        public Dm_State_Management(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, DMObjects.DM_STATE_MANAGEMENT)
        {
            // Skipping LoadData when isempty is true still leaves the field list built, because
            // LoadFields runs unconditionally afterwards.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_State_Management(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, DMObjects.DM_STATE_MANAGEMENT)
        {
            LoadFields();
        }
        /// <summary>
        /// Forwards tablename to the base with the DataSet; like the DataSet-only constructor, it
        /// skips LoadData.
        /// </summary>
        public Dm_State_Management(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, DMObjects.DM_STATE_MANAGEMENT)
        {
            LoadFields();
        }
        #endregion
        #region Methods
        public override void LoadFields()
        {
            // Rebuilt on every call, in the order STATUS, CODE, NAME, CREATED_BY.
            base.FieldCollection = new List<FieldInfo>();
            //Public fields
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.STATUS, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.CREATED_BY, DbType.String, false));
        }
        public override void SetRole()
        {
        }
        #endregion
    }

}

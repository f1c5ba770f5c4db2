/*
 * Describes the asset-manufacturer table for ObjectBase. Each constructor sets the id-check flag
 * and, depending on its arguments, calls the inherited LoadData and this class's LoadFields, which
 * registers column descriptions in FieldCollection. Only LoadFields is overridden here, so reading
 * rows is left entirely to the base class.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Dm_Assets_Manufacturer : ObjectBase
    {
        public Asm_Dm_Assets_Manufacturer(GARRERIAMain ftsmain) : base(ftsmain, "AssetsManager_DM_Assets_Manufacturer")
        {
            // A non-empty literal, so IsCheckId is false; only the three-argument constructor sets
            // it true.
            IsCheckId = string.IsNullOrEmpty("TX_ASSETS_MANUFACTURER");
            LoadFields();
            // Runs after LoadFields here, the reverse of the order the other two constructors use
            // when they load.
            LoadData();
        }
        /// <summary>
        /// The inherited LoadData runs only when isEmpty is false, and then before LoadFields.
        /// </summary>
        public Asm_Dm_Assets_Manufacturer(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "AssetsManager_DM_Assets_Manufacturer")
        {
            IsCheckId = string.IsNullOrEmpty("TX_ASSETS_MANUFACTURER");
            if (!isEmpty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Forwards NoDanhmuc to the base constructor; the empty string makes IsCheckId true, and
        /// rows load before fields unless isEmpty is true.
        /// </summary>
        public Asm_Dm_Assets_Manufacturer(GARRERIAMain ftsmain, bool isEmpty,bool NoDanhmuc) : base(ftsmain, "AssetsManager_DM_Assets_Manufacturer",NoDanhmuc)
        {
            IsCheckId = string.IsNullOrEmpty("");
            if (!isEmpty)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // Rebuilt on each call, so repeated calls do not duplicate entries; the fourth
            // argument is true only for CREATED_DATE, UPDATED_DATE and IS_ACTIVE, whose literals
            // are empty.
            FieldCollection = new global::System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANUFACTURER_ID", DbType.String, string.IsNullOrEmpty("2")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANUFACTURER_NAME", DbType.String, string.IsNullOrEmpty("13")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANUFACTURER_NAME_EN", DbType.String, string.IsNullOrEmpty("13")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_CODE", DbType.Boolean, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, string.IsNullOrEmpty("6")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, string.IsNullOrEmpty("")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_BY", DbType.String, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_DATE", DbType.DateTime, string.IsNullOrEmpty("")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ACTIVE", DbType.String, string.IsNullOrEmpty("")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String, string.IsNullOrEmpty("13")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTIONS", DbType.String, string.IsNullOrEmpty("13")));
        }
    }
}

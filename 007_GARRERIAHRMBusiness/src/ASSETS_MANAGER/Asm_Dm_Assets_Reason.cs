/*
 * Describes the asset-reason table ASSETS_MANAGER_DM_ASSETS_REASON for ObjectBase in the same
 * pattern. Constructors set IsCheckId, build FieldCollection through LoadFields and may call the
 * inherited LoadData. No data-loading method is overridden, so the rows come from base-class code.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Dm_Assets_Reason : ObjectBase
    {
        public Asm_Dm_Assets_Reason(GARRERIAMain ftsmain) : base(ftsmain, "ASSETS_MANAGER_DM_ASSETS_REASON")
        {
            // False, as it is for any non-empty literal; the three-argument constructor's empty
            // string gives true.
            IsCheckId = string.IsNullOrEmpty("TX_REASON");
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Rows load only when isEmpty is false, and LoadData then runs before LoadFields.
        /// </summary>
        public Asm_Dm_Assets_Reason(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "ASSETS_MANAGER_DM_ASSETS_REASON")
        {
            IsCheckId = string.IsNullOrEmpty("TX_REASON");
            if (!isEmpty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passes NoDanhmuc on to the base and, unless isEmpty is true, loads rows before
        /// registering fields.
        /// </summary>
        public Asm_Dm_Assets_Reason(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "ASSETS_MANAGER_DM_ASSETS_REASON", NoDanhmuc)
        {
            IsCheckId = string.IsNullOrEmpty("");
            if (!isEmpty)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list on each call; the fourth argument is true only for CREATED_DATE and
            // UPDATED_DATE, the two entries with an empty literal.
            FieldCollection = new global::System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON_CODE", DbType.String, string.IsNullOrEmpty("5")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON_NAME", DbType.String, string.IsNullOrEmpty("8")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARKS", DbType.String, string.IsNullOrEmpty("13")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_CODE", DbType.String, string.IsNullOrEmpty("13")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_CODE", DbType.Boolean, string.IsNullOrEmpty("8")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, string.IsNullOrEmpty("6")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, string.IsNullOrEmpty("")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_BY", DbType.String, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_DATE", DbType.DateTime, string.IsNullOrEmpty("")));
        }
    }
}

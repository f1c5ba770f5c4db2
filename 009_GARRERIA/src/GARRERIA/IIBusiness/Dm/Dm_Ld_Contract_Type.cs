/*
 * Describes the contract-type lookup table to the ObjectBase framework: each constructor passes
 * the name "Dm_Ld_Contract_Type" to the base, calls LoadData unless told otherwise, and always
 * finishes with LoadFields to register the column list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.IIBusiness.Dm {
    public class Dm_Ld_Contract_Type : ObjectBase {
        public Dm_Ld_Contract_Type(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Ld_Contract_Type") {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true for isemtpy skips LoadData, giving an instance with field definitions but
        /// no data load; LoadFields still runs in both constructors.
        /// </summary>
        public Dm_Ld_Contract_Type(GARRERIAMain ftsmain, bool isemtpy) : base(ftsmain, "Dm_Ld_Contract_Type") {
            if (!isemtpy) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so repeated calls replace earlier
        /// entries rather than appending; fld_ctt_type_id is the only column passed true.
        /// </summary>
        public override void LoadFields() {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_ctt_type_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_ctt_type_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_inactive", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_sys_note", DbType.String, false));
        }
    }
}

/*
 * Sets up the soil-classification lookup table for ObjectBase under the name
 * "dm_ld_soil_classification"; each constructor ends with LoadFields, and only the overload given
 * isempty true skips LoadData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.IIBusiness.Dm {
    public class Dm_Ld_Soil_Classification : ObjectBase {
        public Dm_Ld_Soil_Classification(GARRERIAMain ftsmain) : base(ftsmain, "dm_ld_soil_classification") {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true leaves LoadData uncalled while LoadFields still registers the columns.
        /// </summary>
        public Dm_Ld_Soil_Classification(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "dm_ld_soil_classification") {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// This table has no code column: fld_soil_class_id, the only entry passed true, is
        /// followed by fld_auth_note, the description, the inactive flag and the system note, all
        /// rebuilt into a fresh list per call.
        /// </summary>
        public override void LoadFields() {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_soil_class_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_auth_note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_inactive", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_sys_note", DbType.String, false));
        }
    }
}

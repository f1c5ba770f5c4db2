/*
 * Maps the position lookup table onto ObjectBase: construction passes "Dm_Ld_Position" to the
 * base, calls LoadData unless isempty is true, and always calls LoadFields afterwards to list the
 * five columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.IIBusiness.Dm {
    public class Dm_Ld_Position : ObjectBase {
        public Dm_Ld_Position(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Ld_Position") {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// This overload lets callers obtain the column definitions without LoadData being called.
        /// </summary>
        public Dm_Ld_Position(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Ld_Position") {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// A new list is built on every call, so calling it again discards earlier entries; only
        /// fld_pos_id is passed true.
        /// </summary>
        public override void LoadFields() {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_pos_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_pos_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_inactive", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_sys_note", DbType.String, false));
        }
    }
}

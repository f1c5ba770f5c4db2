/*
 * Registers the form lookup table with ObjectBase under the lowercase name "dm_ld_form_user";
 * construction calls LoadData unless the isempty flag is true, and then LoadFields defines five
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.IIBusiness.Dm {
    public class Dm_Ld_Form_User : ObjectBase {
        public Dm_Ld_Form_User(GARRERIAMain ftsmain) : base(ftsmain, "dm_ld_form_user") {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// isempty true skips only LoadData; LoadFields still runs.
        /// </summary>
        public Dm_Ld_Form_User(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "dm_ld_form_user") {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on each call; fld_form_id is the one column
        /// passed true and fld_inactive the one Boolean.
        /// </summary>
        public override void LoadFields() {

            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_form_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_form_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_inactive", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_sys_note", DbType.String, false));
        }
    }
}

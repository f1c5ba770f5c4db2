/*
 * Describes the payment-method lookup table to ObjectBase under the name "Dm_payment_method"; the
 * constructors call LoadData unless isempty is true, then LoadFields to register five columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.IIBusiness.Dm {
    public class Dm_payment_method : ObjectBase {
        public Dm_payment_method(GARRERIAMain ftsmain) : base(ftsmain, "Dm_payment_method") {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// isempty true skips LoadData only; the field list is still built.
        /// </summary>
        public Dm_payment_method(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_payment_method") {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Creates a new list on each call; fld_pay_met_id is the only column passed true, and
        /// fld_inactive is registered as Int16 and comes after fld_sys_note here.
        /// </summary>
        public override void LoadFields() {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_pay_met_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_pay_met_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_sys_note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_inactive", DbType.Int16, false));
        }
    }
}

/*
 * Describes the airline company catalogue table, which the air ticket class object loads as its
 * lookup. The constructor reads the rows unless isEmpty is set, then registers eight string
 * fields. The field set differs from the ticket class: it adds a RefNo code and a TagID and uses
 * Name instead of Name_VN.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Airline_Company : ObjectBase
    {
        public MELTETIX_Dm_Airline_Company(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, "MELTETIX_Dm_Airline_Company", NoDanhMuc)
        {
            // Check isEmpty data
            if (!isEmpty)
            {
                // Rows are loaded only for a non-empty object; the field list below is built in
                // both cases.
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            #region Load Fields
            // A new list is created each time, so this field set fully replaces any earlier one.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RefNo", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_English", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Inactive", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auto", DbType.String, false));
            // TagID comes last. It also appears in the airport fields but not in the ticket class
            // fields.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TagID", DbType.String, false));
            #endregion
        }
    }

}

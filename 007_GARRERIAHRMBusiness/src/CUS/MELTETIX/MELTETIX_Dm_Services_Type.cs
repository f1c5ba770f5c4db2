/*
 * Gives an ObjectBase view of supplier rows. The constructor optionally loads data through the
 * inherited LoadData, then builds metadata for the name, address, note and audit columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    /// <summary>
    /// This record is bound to the MELTETIX_Suppliers table, not to a table of its own name.
    /// </summary>
    public class MELTETIX_Dm_Services_Type : ObjectBase
    {
        public MELTETIX_Dm_Services_Type(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "MELTETIX_Suppliers", nodanhmuc)
        {
            // Passing isEmpty as true skips the load; the field list is built in both cases,
            // always after any load.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // Replacing the list on each call keeps the five entries from doubling if LoadFields
            // runs again.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Supplier_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Supplier_Address", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Update_Date", DbType.DateTime));
        }
    }
}

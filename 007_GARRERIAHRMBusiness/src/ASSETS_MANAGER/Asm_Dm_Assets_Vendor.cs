/*
 * Binds ObjectBase to the Asm_Dm_Assets_Vendor table and declares eleven columns: an id and name,
 * contact and tax details, a comment, a lock flag and a creator. The constructors pass the table
 * name to the base. They differ in IsCheckId, in whether rows are loaded, and in whether
 * LoadFields runs before or after LoadData. LoadFields starts a fresh FieldCollection on each
 * call, so the Add calls below fix both the set and the order of columns.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Dm_Assets_Vendor : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Sets IsCheckId to true, declares the columns first, and then always loads rows.
        /// </summary>
        public Asm_Dm_Assets_Vendor(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_Dm_Assets_Vendor")
        {
            IsCheckId = true;
            LoadFields();
            LoadData();
        }

        public Asm_Dm_Assets_Vendor(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Asm_Dm_Assets_Vendor")
        {
            IsCheckId = false;
            // Rows load only when isEmpty is false, and before LoadFields runs. The one-argument
            // constructor uses the opposite order.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Like the two-argument overload, but NoDanhmuc is forwarded to the base constructor as a
        /// third argument.
        /// </summary>
        public Asm_Dm_Assets_Vendor(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_Dm_Assets_Vendor", NoDanhmuc)
        {
            IsCheckId = false;
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            //tạo custom field
            FieldCollection = new List<FieldInfo>(); // BẮT Buộc Cũng Phải Khai Báo
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VendorId", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VendorName", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tel", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fax", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Address", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxCode", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContactName", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContactPosition", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "comment", System.Data.DbType.String, true));
            // islock is the only Int32 column and the only one passed false as the last
            // GetFieldInfo argument; every other column is a String passed true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "islock", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "createby", System.Data.DbType.String, true));
        }
    }
}

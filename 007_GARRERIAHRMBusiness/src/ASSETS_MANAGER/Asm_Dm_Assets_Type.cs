/*
 * Binds ObjectBase to the Asm_Dm_Assets_Type table and declares its five columns through
 * FieldManager. Each constructor passes the table name to the base and sets IsCheckId. It then
 * calls LoadFields and LoadData in an order that depends on the overload. LoadFields rebuilds
 * FieldCollection from scratch on every call, so the Add calls fix both the set and the order of
 * columns.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;


namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Dm_Assets_Type : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Sets IsCheckId to true and declares the columns before loading rows, which is the
        /// reverse of the other two overloads.
        /// </summary>
        public Asm_Dm_Assets_Type(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_Dm_Assets_Type")
        {
            IsCheckId = true;
            LoadFields();
            LoadData();
        }

        public Asm_Dm_Assets_Type(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Asm_Dm_Assets_Type")
        {
            IsCheckId = false;
            // Rows load here only when isEmpty is false, and before LoadFields runs.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument overload, except that NoDanhmuc is passed on to the base
        /// constructor.
        /// </summary>
        public Asm_Dm_Assets_Type(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_Dm_Assets_Type", NoDanhmuc)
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
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeId", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeName", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "comment", System.Data.DbType.String, true));
            // islock is the only Int32 column and the only one passed false as the last argument;
            // every other column is a String passed true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "islock", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "createby", System.Data.DbType.String, true));
        }
    }
}

/*
 * Binds ObjectBase to the Asm_Dm_Crash_Type table with five columns keyed by a lowercase id and
 * name, the same layout that Asm_MtDm_Brand uses. The constructors forward the table name, set
 * IsCheckId, and call LoadFields and LoadData in an order that depends on the overload.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Dm_Crash_Type : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Only this overload sets IsCheckId to true; it declares the columns before reading rows.
        /// </summary>
        public Asm_Dm_Crash_Type(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_Dm_Crash_Type")
        {
            IsCheckId = true;
            LoadFields();
            LoadData();
        }

        public Asm_Dm_Crash_Type(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Asm_Dm_Crash_Type")
        {
            IsCheckId = false;
            // Rows load only when isEmpty is false, and before LoadFields runs.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Forwards NoDanhmuc to the base constructor and otherwise behaves like the two-argument
        /// overload.
        /// </summary>
        public Asm_Dm_Crash_Type(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_Dm_Crash_Type", NoDanhmuc)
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
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "name", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "comment", System.Data.DbType.String, true));
            // This column is Int32 and passed false, unlike the String columns around it, which
            // are all passed true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "islock", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "createby", System.Data.DbType.String, true));
        }
    }
}

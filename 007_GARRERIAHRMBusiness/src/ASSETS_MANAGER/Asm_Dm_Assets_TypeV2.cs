/*
 * Declares a second descriptor for the same Asm_Dm_Assets_Type table. It matches
 * Asm_Dm_Assets_Type except that TypeId is typed as Int16 instead of String. The constructors set
 * IsCheckId and load columns and rows in the same orders as that class. LoadFields replaces
 * FieldCollection with a new list each time it runs.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;


namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Dm_Assets_TypeV2 : Base.Classes.ObjectBase
    {
        /// <summary>
        /// This is the only overload that sets IsCheckId to true and runs LoadFields before
        /// LoadData.
        /// </summary>
        public Asm_Dm_Assets_TypeV2(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_Dm_Assets_Type")
        {
            IsCheckId = true;
            LoadFields();
            LoadData();
        }

        public Asm_Dm_Assets_TypeV2(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Asm_Dm_Assets_Type")
        {
            IsCheckId = false;
            // Rows load here only when isEmpty is false, and before the columns are declared.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        public Asm_Dm_Assets_TypeV2(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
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
            // TypeId is Int16 here but String in Asm_Dm_Assets_Type, so the two classes describe
            // the same column of the same table name differently.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeId", System.Data.DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeName", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "comment", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "islock", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "createby", System.Data.DbType.String, true));
        }
    }
}

/*
 * Binds ObjectBase to the Asm_MtDm_Brand table with the same five-column layout as
 * Asm_Dm_Crash_Type. Unlike the four classes beside it, every constructor here sets IsCheckId to
 * false and loads rows before declaring columns.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_MtDm_Brand : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Always loads rows; no overload in this class sets IsCheckId to true.
        /// </summary>
        public Asm_MtDm_Brand(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_MtDm_Brand")
        {
            IsCheckId = false;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// no_dm goes to the base constructor, and when is_empty is true, LoadData is skipped so
        /// only the columns are declared.
        /// </summary>
        public Asm_MtDm_Brand(GARRERIAMain ftsmain, bool is_empty, bool no_dm)
            : base(ftsmain, "Asm_MtDm_Brand", no_dm)
        {
            IsCheckId = false;
            if (is_empty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Asm_MtDm_Brand(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, "Asm_MtDm_Brand")
        {
            IsCheckId = false;
            if (is_empty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Each call replaces FieldCollection with a fresh list, so the columns are not duplicated
        /// if this runs again.
        /// </summary>
        public override void LoadFields()
        {
            //tạo custom field
            FieldCollection = new List<FieldInfo>(); // BẮT Buộc Cũng Phải Khai Báo
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "name", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "comment", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "islock", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "createby", System.Data.DbType.String, true));
        }
    }
}

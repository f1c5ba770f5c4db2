using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Dm_Assets_Country : ObjectBase
    {
        public Asm_Dm_Assets_Country(GARRERIAMain ftsmain)
            : base(ftsmain, "ASM_DM_ASSETS_COUNTRY")
        {
            // Only this constructor enables the id check, and it loads data before the field
            // definitions.
            IsCheckId = true;
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// isEmpty== true tạo đối tượng kèm dòng dữ liệu trống
        /// isEmppty==false => tạo đối tượng không kèm dòng dữ liệu trống
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isEmpty"></param>
        public Asm_Dm_Assets_Country(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "ASM_DM_ASSETS_COUNTRY")
        {
            IsCheckId = false;
            // With isEmpty true no data is loaded, and fields are loaded after data here, the
            // reverse of the first constructor.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// isEmpty== true tạo đối tượng kèm dòng dữ liệu trống
        /// isEmppty==false => tạo đối tượng không kèm dòng dữ liệu trống
        /// NoDanhmuc== true danh mục độc lập
        /// NoDanhmuc== false danh mục phụ thuộc
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isEmpty"></param>
        /// <param name="NoDanhmuc"></param>
        public Asm_Dm_Assets_Country(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "ASM_DM_ASSETS_COUNTRY", NoDanhmuc)
        {
            // Same as the two-argument form, but NoDanhmuc is passed to the base to choose an
            // independent or a dependent catalogue.
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // The id and CODE entries are passed true and the others are not; SORT_ORDER and
            // INACTIVE are integers.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASM_DM_ASSETS_COUNTRY_ID", DbType.Int32, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SORT_ORDER", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INACTIVE", DbType.Int32)
           };
        }
    }
}

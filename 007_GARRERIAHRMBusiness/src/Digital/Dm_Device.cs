using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
/*
  ------------------------------------------------------------------------
  * Class Name: Dm_Device
  * Mô tả: Bảng cấu trúc Danh mục thiết bị
  ------------------------------------------------------------------------
*/
namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Catalogue of devices, each with a required part code and name.
    /// </summary>
    public class Dm_Device : ObjectBase
    {
        // Constructor tạo mới bảng
        public Dm_Device(GARRERIAMain ftsmain)
            : base(ftsmain, DBNAME.DM_DEVICE)
        {
            this.LoadFields();
            this.LoadData();
        }

        // Constructor khi đã có bảng sẵn
        public Dm_Device(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, DBNAME.DM_DEVICE)
        {
            // Data loads only when isEmpty is true; with false, only the field list is set.
            if (isEmpty == true)
            {
                this.LoadData();
            }
            // Fields are set after any loading, the reverse of the one-argument constructor.
            this.LoadFields();
        }

        // Thiết lập danh sách field 
        public override void LoadFields()
        {
            //  FieldInfo: Tên bảng, Tên field, Kiểu dữ liệu, Bắt buộc nhập
            this.FieldCollection = new List<FieldInfo>();
            // Both PART_CODE and PART_NAME are required; MDKEY is the generated key field.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PART_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PART_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MDKEY", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGIS_TIME", DbType.DateTime));

        }
    }
}

using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
/*
  ------------------------------------------------------------------------
  * Class Name: Dm_Feedback
  * Mô tả: Bảng cấu trúc Danh mục cảm nhận ứng dụng
  ------------------------------------------------------------------------
*/
namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Catalogue of app-feedback options, each with required text and an optional numeric type.
    /// </summary>
    public class Dm_Feedback : ObjectBase
    {
        // Constructor tạo mới bảng
        public Dm_Feedback(GARRERIAMain ftsmain)
            : base(ftsmain, DBNAME.DM_FEEDBACK)
        {
            this.LoadFields();
            this.LoadData();
        }

        // Constructor khi đã có bảng sẵn
        public Dm_Feedback(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, DBNAME.DM_FEEDBACK)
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
            // FEED_BACK is the only required field; FEED_TYPE is an optional integer.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FEED_BACK", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FEED_TYPE", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MDKEY", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGIS_TIME", DbType.DateTime));

        }
    }
}

using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
/*
  ------------------------------------------------------------------------
  * Class Name: Dg_User_NextShift
  * Mô tả: Bảng lưu thông tin đăng ký ca làm việc
  ------------------------------------------------------------------------
*/
namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Table definition for next-shift registrations by user, with shift, quarters and registration
    /// time.
    /// </summary>
    public class Dg_User_NextShift : ObjectBase
    {
        // Constructor tạo mới bảng
        public Dg_User_NextShift(GARRERIAMain ftsmain)
            : base(ftsmain, DBNAME.DG_USER_NEXT_SHIFT)
        {
            this.LoadFields();
            this.LoadData();
        }

        // Constructor khi đã có bảng sẵn
        public Dg_User_NextShift(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, DBNAME.DG_USER_NEXT_SHIFT)
        {
            // In this overload data loads when isEmpty is true, the opposite of the three-argument
            // overload, so the flag's meaning depends on which constructor is called.
            if (isEmpty == true)
            {
                this.LoadData();
            }
            this.LoadFields();
        }


        // Constructor khi đã có bảng sẵn
        public Dg_User_NextShift(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, DBNAME.DG_USER_NEXT_SHIFT, NoDanhmuc)
        {
            // Here isEmpty follows its name: data loads only when it is false.
            if (isEmpty == false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        // Thiết lập danh sách field 
        public override void LoadFields()
        {
            //  FieldInfo: Tên bảng, Tên field, Kiểu dữ liệu, Bắt buộc nhập
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUARTERS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MDKEY", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGIS_TIME", DbType.DateTime));

        }

        // Gọi datatable dữ liệu phụ trợ khi tạo bảng
        public override void LoadOtherDm()
        {
            // Each lookup table is requested only if the DataSet does not already hold one by that
            // name, so sharing a DataSet between tables avoids duplicate adds.
            if (NoDanhmuc == false)
            {
                // Bảng danh mục ca làm việc
                if (DataSet.Tables.IndexOf(DBNAME.DG_DM_SHIFT_ID) < 0)
                {
                    // The returned table is not used here; only the call itself is made, with the
                    // DataSet passed in.
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DBNAME.DG_DM_SHIFT_ID, MDKEY.CODE, OTHER.BRANCH);
                }

                // Bảng vị trí
                if (DataSet.Tables.IndexOf(DBNAME.DM_QUARTERS) < 0)
                {
                    // The quarters lookup is keyed by MDKEY.GRADE, while the shift and office
                    // lookups use MDKEY.CODE.
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DBNAME.DM_QUARTERS, MDKEY.GRADE, OTHER.BRANCH);
                }

                // Bảng khu vực phần mềm
                if (DataSet.Tables.IndexOf(DBNAME.DM_OFFICE_SOURCE) < 0)
                {
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DBNAME.DM_OFFICE_SOURCE, MDKEY.CODE, OTHER.BRANCH);
                }
            }
        }
    }
}

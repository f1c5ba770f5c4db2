using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
/*
  ------------------------------------------------------------------------
  * Class Name: Dg_Tran_Purpose
  * Mô tả: Bảng cấu trúc Mục đích trình xin làm 
  ------------------------------------------------------------------------
*/
namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Table definition for request purposes, tied to a parent record through FR_KEY and to a
    /// request type through TRANS_TYPE.
    /// </summary>
    public class Dg_Tran_Purpose : ObjectBase
    {
        // Constructor tạo mới bảng
        public Dg_Tran_Purpose(GARRERIAMain ftsmain) : base(ftsmain, DBNAME.DG_TRAN_PURPOSE)
        {
            this.LoadFields();
            this.LoadData();
        }

        // Constructor khi đã có bảng sẵn
        public Dg_Tran_Purpose(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, DBNAME.DG_TRAN_PURPOSE, NoDanhmuc)
        {
            // Data is loaded only when isEmpty is false; the fields are then set up after loading,
            // the reverse of the one-argument constructor.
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
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MDKEY", DbType.String, true));
            // TRANS_TYPE is built as a lookup-key field like MDKEY, so its values are expected to
            // match codes in the request-type lookup table.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANS_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_MAIN", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANS_CODE", DbType.String));

        }

        // Gọi datatable dữ liệu phụ trợ khi tạo bảng
        public override void LoadOtherDm()
        {
            // The lookup table is added only once per DataSet, and never when the caller passed
            // NoDanhmuc as true.
            if (NoDanhmuc == false)
            {
                // Bảng danh mục loại đơn
                if (DataSet.Tables.IndexOf(DBNAME.DG_DM_TRANS_TYPE) < 0)
                {
                    DataSet.Tables.Add(Dg_Trans_Type.Dg_Dm_Trans_Type(GARRERIAMain));
                }
            }
        }
    }
}

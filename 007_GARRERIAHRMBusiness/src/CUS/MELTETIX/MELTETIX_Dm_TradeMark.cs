/*
 * Wraps the record kind named by GARRERIAConstant._DM_TRADEMARK in an ObjectBase. It optionally
 * loads its data when constructed, then describes its columns as five string field descriptors
 * taken from the shared field manager.
 */
using DevExpress.XtraReports.Localization.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.IO;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_TradeMark : ObjectBase
    {
        /// <summary>
        /// Constructor tạo mới một thương hiệu.
        /// </summary>
        /// <param name="garreriaMain">Đối tượng nghiệp vụ gốc.</param>
        /// <param name="isEmpty">Tạo đối tượng rỗng.</param>
        public MELTETIX_Dm_TradeMark(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, GARRERIAConstant._DM_TRADEMARK, NoDanhMuc)
        {
            // When isEmpty is true, LoadData is skipped and the object starts without loaded data;
            // LoadFields below runs in both cases.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
          {
              //Khởi tạo cấu trúc table ảo.
              FieldCollection = new List<FieldInfo>();
              // The list is rebuilt on each call, so calling it again replaces the descriptors
              // instead of appending to them. Every column is requested as DbType.String with the
              // same false flag.
              FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRADEMARK_NAME", DbType.String, false));
              FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRADEMARK_CODE", DbType.String, false));
              FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));
              FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODE_F", DbType.String, false));
              FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECORD_STATUS", DbType.String, false));
        }
    }
}

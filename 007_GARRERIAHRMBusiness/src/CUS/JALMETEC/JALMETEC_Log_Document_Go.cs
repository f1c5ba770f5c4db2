using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
    /// <summary>
    /// Business object for table JALMETEC_Log_Document_Go, one row per document step in the workflow.
    /// </summary>
    public class JALMETEC_Log_Document_Go : ObjectBase
    {
        public string Fr_Key = String.Empty;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="garreriaMain">Thuộc tính kết nối tới CSDL của chương trình</param>
        /// <param name="nodanhmuc">Không cần lấy result set danh mục. True: không lấy, ngược lại lấy</param>
        public JALMETEC_Log_Document_Go(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "JALMETEC_Log_Document_Go", nodanhmuc)
        {
            // When isEmpty is true no rows are queried, but the field list is still built below.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Every field is registered with the last argument true; the string comparisons
            // evaluate to true as well.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Doc_Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Extend_Time", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Int_Time", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Time", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Extended_Day", DbType.Int32, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Current_Key", DbType.String, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_Key", DbType.String, "1" == "1"));

        }
    }

}

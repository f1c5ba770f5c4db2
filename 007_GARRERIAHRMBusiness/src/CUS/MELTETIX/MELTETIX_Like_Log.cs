/*
 * Wraps the MELTETIX_Like_Log table as a business object. The constructor can fill the DataSet
 * first, using the inherited LoadData because this class does not override it. Then it always
 * builds the column list. The table records likes against a foreign key and a type, with audit
 * columns for creation and change.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Like_Log : ObjectBase
    {
        public MELTETIX_Like_Log(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "", NoDanhMuc)
        {

            // When isEmpty is true, nothing is read and the table starts empty. Loading comes
            // before LoadFields, so it cannot depend on FieldCollection.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {

            // Total_Like is the only Int32 column. The rest are registered as strings, including
            // the two Datetime columns.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Fr_Key]", DbType.String, "[Fr_Key]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Type]", DbType.String, "[Type]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Total_Like]", DbType.Int32, "[Total_Like]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Username_Like]", DbType.String, "[Username_Like]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Username_Create]", DbType.String, "[Username_Create]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Datetime_Create]", DbType.String, "[Datetime_Create]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Username_Modify]", DbType.String, "[Username_Modify]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Datetime_Modify]", DbType.String, "[Datetime_Modify]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Remark]", DbType.String, "[Remark]".Length != 0),
            };
        }
    }

}

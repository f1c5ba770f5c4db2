/*
 * Describes the convenient-group columns to the base entity class, using the same sequence as the
 * card-type reward entity: the base constructor gets the table name, data is loaded unless isEmpty
 * is set, and then the fields are listed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    /// <summary>
    /// Entity over the MELTETIX_Convenient_Group table, named by the base constructor argument.
    /// </summary>
    public class MELTETIX_Convenient_Group : GARRERIA.Base.Classes.ObjectBase
    {
        public MELTETIX_Convenient_Group(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhmuc)
            : base(garreriaMain, "MELTETIX_Convenient_Group", NoDanhmuc)
        {
            // LoadData runs only for a non-empty instance; LoadFields below runs either way.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // Reassigning the list on each call keeps the collection at exactly these five
            // columns, in the order they are added.
            FieldCollection = new List<FieldInfo>();
            // Emp_ID is a String column, not a numeric key.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Emp_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "P_Close_Date_Num", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Del_YN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Upd_Num", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
        }
    }
}

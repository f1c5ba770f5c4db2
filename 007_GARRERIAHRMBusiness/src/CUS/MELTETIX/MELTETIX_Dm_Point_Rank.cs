/*
 * Holds the catalog of point ranks: the constructor can load its rows through the base ObjectBase
 * and then always registers five field descriptors.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Point_Rank : ObjectBase
    {
        public MELTETIX_Dm_Point_Rank(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "MELTETIX_Dm_Point_Rank", nodanhmuc)
        {
            // With isEmpty true no rows are loaded, but the object still gets its field list
            // below.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            //Detail list
            FieldCollection = new List<FieldInfo>();

            // Each of the five fields is declared non-nullable, and the list is rebuilt from
            // scratch on every call.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nom", DbType.Int32, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lock", DbType.Boolean, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Others", DbType.String, false /*allowNull*/));

        }
    }
}

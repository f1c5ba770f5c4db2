/*
 * Describes the airport catalogue table. The constructor reads the rows unless isEmpty is set,
 * then registers eight string fields, including RefNo, Location, Country and TagID. The
 * LoadOtherDm override adds the shared country table to the same DataSet, next to the Country
 * field, unless the no-catalogue flag is set.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Airport : ObjectBase
    {
        public MELTETIX_Dm_Airport(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, "MELTETIX_Dm_Airport", NoDanhMuc)
        {
            // Check isEmpty data
            if (!isEmpty)
            {
                // Skipped when isEmpty is true, which leaves the object without rows but with
                // fields.
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            #region Load Fields
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RefNo", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Location", DbType.String, false));
            // Country is registered as a plain string; the related country table is added
            // separately in LoadOtherDm.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Country", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Inactive", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auto", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TagID", DbType.String, false));
            #endregion
        }

        public override void LoadOtherDm()
        {
            // When the no-catalogue flag is set, no lookup table is loaded at all.
            if (!NoDanhmuc)
            {
                // Dm_Country
                if (DataSet.Tables.IndexOf("Dm_Country") < 0)
                {
                    // Unlike the other lookups in these files, which pass Name_VN or Name, this
                    // one passes ColCode; the IndexOf check still keeps the table from being added
                    // twice.
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Country", "ColCode", "*");
                } ;
            }
        }
    }

}

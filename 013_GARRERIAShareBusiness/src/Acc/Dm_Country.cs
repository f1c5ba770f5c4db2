/*
 * Describes the dm_country table to ObjectBase. The constructors bind the table name, optionally
 * load rows, and register five columns through LoadFields. SetRole picks the permission constant
 * the security check should use, based on which security mode is active.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Country : ObjectBase
    {
        public Dm_Country(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_country")
        {
            // Both rows and field metadata are loaded here, data first.
            LoadData();
            LoadFields();
        }

        public Dm_Country(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_country")
        {
            // Only a true isempty triggers LoadData; false leaves the object with field metadata
            // and no loaded rows.
            if (isempty == true)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Country(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_country")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "country_code", DbType.String, false));
            // From country_name onward the last argument is true, while id and country_code pass
            // false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "country_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dflag", DbType.Int64, true));
        }

        public override void SetRole()
        {
            // The IsCheckSecurityNew flag decides which of two permission fields is filled. Only
            // one is assigned per call, so the other keeps whatever value it already had.
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_COUNTRY;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_COUNTRY;
            }
        }
    }
}

/*
 * Describes the dm_currency table the same way as the country class. The constructors bind the
 * table name, optionally load rows, and then list five columns, and SetRole picks the currency
 * permission constant. The class carries the [Serializable] attribute, which makes it eligible for
 * .NET runtime serialization.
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
    [Serializable()]
    public class Dm_Currency : ObjectBase
    {
		public Dm_Currency(GARRERIAMain ftsmain) 
            : base(ftsmain, "dm_currency")
        {
            // This constructor always loads rows before building the field list.
            LoadData();
            LoadFields();
        }

        public Dm_Currency(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_currency")
        {
            // LoadData runs only for a true isempty; with false the object holds field metadata
            // only.
            if (isempty == true)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Currency(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_currency")
        {
            // No LoadData call is made because the caller's DataSet is used as given.
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "currency_code", DbType.String, false));
            // The last argument is false for id and currency_code and true for the remaining three
            // columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "currency_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dflag", DbType.Int64, true));
        }

        public override void SetRole()
        {
            // With IsCheckSecurityNew set, only mMIRORIAFunction is assigned; otherwise only
            // GARRERIAFunction is, so exactly one of them changes per call.
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_CURRENCY;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_CURRENCY;
            }
        }
    }
}

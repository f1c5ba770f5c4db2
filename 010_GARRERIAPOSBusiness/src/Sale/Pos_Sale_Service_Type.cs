/*
 * Reads and saves the service type lookup rows that Pos_Sale_Service loads, filtered to active
 * ones, for its type column. The constructors either run the query, skip it, or wrap an existing
 * DataSet, and each then registers the field list. SetRole ties the object to its own function
 * code.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.POSBusiness.Sale
{
    public class Pos_Sale_Service_Type : ObjectBase
    {
        #region Constructors
        public Pos_Sale_Service_Type(GARRERIAMain ftsmain)
            : base(ftsmain, "POS_SALE_SERVICE_TYPE")
        {
            // LoadData runs before LoadFields, so the first query is built before the field list
            // is registered.
            LoadData();
            LoadFields();
        }
        public Pos_Sale_Service_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "POS_SALE_SERVICE_TYPE")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Pos_Sale_Service_Type(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "POS_SALE_SERVICE_TYPE")
        {
            LoadFields();
        }


        #endregion

        #region Extend Methods

        

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // SERVICE_TYPE_ID is the only field registered with the extra true argument, the same
            // way PR_KEY is registered in the service class.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_TYPE_ID", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_TYPE_NAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.POS_SALE_SERVICE_TYPE;
        }
        #endregion
    }
}

/*
 * Route class master data with an id, name, active flag and user. It only sets up loading, the
 * field list and its permission function. No extra lookups or business rules are added.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.TP.Route
{
    public class Dm_Route_Class : ObjectBase
    {
        public Dm_Route_Class(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Route_Class")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing true for isempty builds the field list without loading any rows.
        /// </summary>
        public Dm_Route_Class(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Route_Class")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Route_Class(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Route_Class")
        {
            LoadFields();
        }

        /// <summary>
        /// ROUTE_CLASS_ID is the only field passed true as the last argument. The list is replaced
        /// on each call.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_CLASS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_CLASS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));            
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_ROUTE_CLASS;
        }
    }
}

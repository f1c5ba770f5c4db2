/*
 * Route point class master data with an id, name, active flag and user. It only sets up loading,
 * the field list and its permission function. These classes are what route points reference
 * through ROUTE_POINT_CLASS_ID.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.TP.Route
{
    public class Dm_Route_Point_Class : ObjectBase
    {
        public Dm_Route_Point_Class(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Route_Point_Class")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing true for isempty skips LoadData. Only the field list is built.
        /// </summary>
        public Dm_Route_Point_Class(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Route_Point_Class")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Route_Point_Class(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Route_Point_Class")
        {
            LoadFields();
        }

        /// <summary>
        /// ROUTE_POINT_CLASS_ID is the only field passed true as the last argument. The list is
        /// rebuilt from scratch on each call.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_CLASS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_CLASS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_ROUTE_POINT_CLASS;
        }
    }
}

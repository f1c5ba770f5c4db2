/*
 * Route point master data, with each point tied to a point class and an organization, and flagged
 * by IS_ROUTE_OUT. The constructors read VEHICLE_BY_ORGANIZATION into IsOrganizationFilter before
 * loading rows and building the field list. LoadOtherDm and RefreshDm supply the point class and
 * organization lookup tables in the shared DataSet.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.TP.Route
{
    public class Dm_Route_Point : ObjectBase
    {
        public Dm_Route_Point(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Route_Point")
        {
            // The system variable is unboxed to bool and throws if it is null or not a boolean. It
            // is set before LoadData so the value is in place for the load.
            this.IsOrganizationFilter = (bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION");
            LoadData();
            LoadFields();
        }
        public Dm_Route_Point(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Route_Point")
        {
            this.IsOrganizationFilter = (bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION");
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Route_Point(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Route_Point")
        {
            this.IsOrganizationFilter = (bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION");
            LoadFields();
        }

        /// <summary>
        /// ROUTE_POINT_ID is the only field passed true as the last argument, even though
        /// ROUTE_POINT_CLASS_ID is listed first. IS_ROUTE_OUT is declared Boolean.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ROUTE_OUT", DbType.Boolean, false));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_ROUTE_POINT;
        }

        /// <summary>
        /// Both lookups are loaded only if missing, and only ACTIVE = 1 rows are kept. Point
        /// classes or organizations that are inactive do not appear in the lookup tables.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ROUTE_POINT_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE_POINT_CLASS", "ROUTE_POINT_CLASS_ID,ROUTE_POINT_CLASS_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }            
        }

        /// <summary>
        /// Reloads both lookup tables unconditionally, with the same columns and ACTIVE = 1 filter
        /// as LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE_POINT_CLASS", "ROUTE_POINT_CLASS_ID,ROUTE_POINT_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
        }
    }
}

/*
 * Links between routes and PR details, one row per pair keyed by a Guid PR_KEY, with an IS_MAIN
 * flag. Dm_Route.UpdateDefaultPrDetail queries the same table to pick a route's shipping PR
 * detail. The condition given at construction also narrows the DM_ROUTE lookup that LoadOtherDm
 * and RefreshDm build. RouteId must be set before AddNew for new rows to point at a route.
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
    public class Dm_Route_Pr_Detail : ObjectBase
    {
        /// <summary>
        /// Starts as an empty string. AddNew writes this value into ROUTE_ID unchanged, so it must
        /// be set before rows are added.
        /// </summary>
        object mRouteId = string.Empty;
        /// <summary>
        /// Unlike Dm_Route's condition constructor, this one stores the condition and then really
        /// calls LoadData.
        /// </summary>
        public Dm_Route_Pr_Detail(GARRERIAMain ftsmain, string condition)
            : base(ftsmain, "DM_ROUTE_PR_DETAIL")
        {
            this.Condittion = condition;
            LoadData();
            LoadFields();
        }

        public Dm_Route_Pr_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_ROUTE_PR_DETAIL")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Route_Pr_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_ROUTE_PR_DETAIL")
        {
            LoadFields();
        }

        public object RouteId
        {
            get { return mRouteId; }
            set { mRouteId = value; }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_MAIN", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
        }

        /// <summary>
        /// Only ROUTE_ID is defaulted, and EndEdit is not called here, unlike Dm_Route.AddNew.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["ROUTE_ID"] = RouteId;
            return dr;
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_ROUTE_PR_DETAIL;
        }

        /// <summary>
        /// All three lookups are loaded only when missing. DM_ORGANIZATION is loaded before
        /// DM_ROUTE because the organization filter for routes reads it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The condition 0=1 returns no rows, so only the PR_DETAIL_ID and PR_DETAIL_NAME
                // columns are set up.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
            // The route lookup filter is built from 1=1, then the stored condition, then the
            // organization filter, each joined with AND. For example, a condition of ACTIVE=1 with
            // organization filtering on gives 1=1 AND ACTIVE=1 AND followed by the organization
            // clause.
            if (DataSet.Tables.IndexOf("DM_ROUTE") < 0)
            {
                // Only an exactly empty string skips the condition. Condittion is concatenated as
                // raw SQL text into the filter.
                if (Condittion == string.Empty)
                {
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME", "1=1 AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME", "1=1");
                    }
                }
                else
                {
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME", "1=1 AND " + Condittion + " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME", "1=1 AND " + Condittion);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds only DM_ROUTE, with the same four-way choice as LoadOtherDm. The PR detail and
        /// organization tables are not reloaded, so the organization filter uses whatever
        /// DM_ORGANIZATION rows are already present.
        /// </summary>
        public override void RefreshDm()
        {
            if (Condittion == string.Empty)
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME", "1=1 AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME", "1=1");
                }
            }
            else
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME", "1=1 AND " + Condittion + " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME", "1=1 AND " + Condittion);
                }
            }
        }

        /// <summary>
        /// Only delegates to base.LoadData, so it loads exactly what the base class would.
        /// </summary>
        public override void LoadData()
        {
            base.LoadData();
        }
        
    }
}

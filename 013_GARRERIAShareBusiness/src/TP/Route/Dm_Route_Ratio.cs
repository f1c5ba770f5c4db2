/*
 * Business object over DM_ROUTE_RATIO with NO_POINT, ORGANIZATION_ID, ROUTE_RATIO and PR_KEY
 * fields; the loading itself comes from the base class. Each constructor sets IsOrganizationFilter
 * before anything is loaded, so the first load already sees the flag.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.TP.Route
{
    public class Dm_Route_Ratio : ObjectBase
    {
        public Dm_Route_Ratio(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_ROUTE_RATIO")
        {
            this.IsOrganizationFilter = true;              
            this.LoadData();           
            this.LoadFields();
        }

        public Dm_Route_Ratio(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_ROUTE_RATIO")
        {
            this.IsOrganizationFilter = true;
            if (!isempty)
            {
                this.LoadData(); 
            }
            
            this.LoadFields();
        }

        /// <summary>
        /// LoadData is not called here; the passed DataSet is used as it is.
        /// </summary>
        public Dm_Route_Ratio(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_ROUTE_RATIO")
        {
            this.IsOrganizationFilter = true;
            this.LoadFields();
        }

        /// <summary>
        /// PR_KEY is the only field passed true; ROUTE_RATIO is typed as currency and NO_POINT as a
        /// whole number.
        /// </summary>
        public override void LoadFields()
        {            
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NO_POINT", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROUTE_RATIO", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
        }

        /// <summary>
        /// Links the object to the DM_ROUTE_RATIO entry of the function collection.
        /// </summary>
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_ROUTE_RATIO;
        }
    }
}

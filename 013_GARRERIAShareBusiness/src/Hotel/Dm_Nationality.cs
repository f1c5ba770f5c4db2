/*
 * Holds the nationality list and describes its four columns for the shared base class. The first
 * constructor always loads it, the second loads it unless isempty is true, and the other two take
 * a DataSet.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Global.Utilities;
using GARRERIA.Global.Classes;

namespace GARRERIA.ShareBusiness.Hotel
{
    public class Dm_Nationality : ObjectBase
    {
        public Dm_Nationality(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Nationality")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true the query is skipped; only the field list is set up.
        /// </summary>
        public Dm_Nationality(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Nationality")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Nationality(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Nationality")
        {
            LoadFields();
        }

        /// <summary>
        /// Passes the caller's tablename together with Dm_Nationality to the base constructor; no
        /// query runs here.
        /// </summary>
        public Dm_Nationality(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Nationality")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // NATIONALITY_ID is the only column passing true as the last argument. ACTIVE is
            // Boolean and the rest are strings.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NATIONALITY_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NATIONALITY_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
        }

        public override void SetRole()
        {
            // Sets the function used for permission checks on this list.
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_NATIONALITY;
        }
    }
}

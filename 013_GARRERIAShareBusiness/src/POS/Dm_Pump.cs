/*
 * Manages the fuel pumps of a filling station, stored in Dm_Pump. Each pump is tied to an
 * organization. New rows are stamped with the current user's ID. The active organizations are
 * loaded into the shared DataSet as a lookup, and RefreshDm reloads them on demand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.POS
{
    /// <summary>
    /// Vòi bán của cây xăng
    /// </summary>
    public class Dm_Pump : ObjectBase
    {
        /// <summary>
        /// Loads every pump row and then builds the field list.
        /// </summary>
        public Dm_Pump(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Pump")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Pump(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Pump")
        {
            if (!isempty)
            { LoadData(); }
            LoadFields();
        }

        public Dm_Pump(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Pump")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            // PUMP_ID is the only field registered with the key flag set to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUMP_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUMP_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            
        }
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // Records the logged-in user as the creator of the new row, taken from
            // GARRERIAMain.UserInfo.
            dr["USER_ID"] = GARRERIAMain.UserInfo.UserID;
            return dr;
        }

        public override void LoadOtherDm()
        {
            // The organization lookup is loaded only when it is missing, with the same columns and
            // ACTIVE=1 filter used in RefreshDm.
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
        }


        public override void RefreshDm()
        {
            // Reloads the organization lookup unconditionally, so any new or deactivated
            // organizations show up after a refresh.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1"); 
        }
        public override void SetRole()
        {
            // Ties this object to the DM_PUMP function entry for permission handling.
            base.GARRERIAFunction =GARRERIAFunctionCollection.DM_PUMP;
        }
    }
}

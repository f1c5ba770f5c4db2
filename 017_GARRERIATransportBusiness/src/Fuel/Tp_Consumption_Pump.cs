/*
 * Holds pump fuel amounts for each vehicle type and organization with a valid date, using the base
 * ObjectBase loading with organization filtering turned on in every constructor. LoadOtherDm adds
 * active organizations and all vehicle types to the DataSet when they are absent, and RefreshDm
 * reloads only the vehicle types.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;

namespace GARRERIA.TransportBusiness.Fuel
{
    public class Tp_Consumption_Pump : GARRERIA.Base.Classes.ObjectBase
    {
        public Tp_Consumption_Pump(GARRERIAMain ftsmain)
            : base(ftsmain, "Tp_Consumption_Pump")
        {
            // The flag is set before LoadData so it is already in place when loading runs.
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }
        public Tp_Consumption_Pump(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Tp_Consumption_Pump")
        {
            IsOrganizationFilter = true;
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Tp_Consumption_Pump(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Tp_Consumption_Pump")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        public override void LoadFields()
        {
            // Rebuilt on each call. Only PR_KEY passes true as the last argument.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUMP_FUEL", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.TP_PUMP;
        }

        public override void LoadOtherDm()
        {

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_VEHICLE_TYPE") < 0)
            {
                // The condition '1=1' loads vehicle types whether active or not, unlike the
                // organization lookup above.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE_TYPE", "VEHICLE_TYPE_ID,VEHICLE_TYPE_NAME", "1=1");
            }
        }

        /// <summary>
        /// Reloads only the vehicle type lookup; DM_ORGANIZATION keeps the rows loaded by
        /// LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE_TYPE", "VEHICLE_TYPE_ID,VEHICLE_TYPE_NAME", "1=1");
        }
    }
}

/*
 * Manages fuel balance rows for each driver, vehicle, fuel type and VAT tax, with price, amount,
 * date, user and organization, and turns on organization filtering in every constructor.
 * LoadOtherDm adds the lookup tables it needs to the shared DataSet only where they are absent,
 * while RefreshDm reloads all four. DM_ORGANIZATION is loaded first in both methods. When the
 * VEHICLE_BY_ORGANIZATION system variable is true, the vehicle query is restricted by a filter
 * built from that table.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;


namespace GARRERIA.TransportBusiness.Cost
{
    public class Tp_Fuel_Balance : GARRERIA.Base.Classes.ObjectBase
    {
        public Tp_Fuel_Balance(GARRERIAMain ftsmain)
            : base(ftsmain, "Tp_Fuel_Balance")
        {
            // The flag is set before LoadData in each constructor so it is already in place when
            // loading runs; the isempty and DataSet constructors set it the same way.
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }
        public Tp_Fuel_Balance(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Tp_Fuel_Balance")
        {
            IsOrganizationFilter = true;
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Tp_Fuel_Balance(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Tp_Fuel_Balance")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        public override void LoadFields()
        {
            // Eleven field definitions, rebuilt from scratch on each call. Only PR_KEY passes true
            // as the last argument.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_FUEL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUALITY", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.TP_FUEL_BALANCE;
        }

        public override void LoadOtherDm()
        {

            // Only active organizations are loaded. This table must come first because the vehicle
            // filter below reads it.
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
            {
                // The condition '1=1' puts no restriction on which employees are loaded.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");
            }

            if (DataSet.Tables.IndexOf("DM_VEHICLE") < 0)
            {
                // The system variable is unboxed to bool, so it must hold a bool value; a null or
                // any other type makes the cast throw.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
                {
                    // Loads active vehicles, restricted by the condition that
                    // Dm_Organization.GetOrganizationFilter builds from the organization rows
                    // already in the DataSet.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1 AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1");
                }
            }

            if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
            {
                // '*' loads every column of the active VAT tax rows.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "*", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads each lookup whether or not it is already present. It
        /// keeps the organization-before-vehicle order because the vehicle filter reads the freshly
        /// loaded organizations.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");

            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1 AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1");
            }

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "*", "ACTIVE=1");

        }
    }
}

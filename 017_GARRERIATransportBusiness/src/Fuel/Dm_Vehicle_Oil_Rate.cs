/*
 * Keeps per-vehicle oil consumption rates with their valid date, user and active flag, and shows
 * each vehicle's team and type beside them. LoadData and LoadEmptyData replace the base loading
 * with a join of DM_VEHICLE_OIL_RATE to DM_VEHICLE, then call LoadOtherDm to add the organization,
 * vehicle and vehicle type lookups. When the VEHICLE_BY_ORGANIZATION system variable is true, both
 * the rate query and the vehicle lookup are narrowed by an organization filter built from
 * DM_ORGANIZATION. AddNew stamps each new row with the current user.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;

namespace GARRERIA.TransportBusiness.Fuel
{
    public class Dm_Vehicle_Oil_Rate : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Vehicle_Oil_Rate(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Vehicle_Oil_Rate")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Vehicle_Oil_Rate(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Vehicle_Oil_Rate")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Dm_Vehicle_Oil_Rate(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Vehicle_Oil_Rate")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_TEAM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OIL_CONSUMPTION_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.String, false));
            // These two columns come from the DM_VEHICLE join in LoadData, not from
            // DM_VEHICLE_OIL_RATE itself.
            ExcludedFieldList = "VEHICLE_TEAM_ID, VEHICLE_TYPE_ID";
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_VEHICLE_OIL_RATE;
        }

        public override void LoadOtherDm()
        {

            // Loads all organizations, active or not ('1=1'). This must precede DM_VEHICLE because
            // the filtered vehicle query reads this table.
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }

            if (DataSet.Tables.IndexOf("DM_VEHICLE") < 0)
            {
                // Casts the system variable to bool, so it has to hold a bool value or the
                // unboxing throws.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TEAM_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1 AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TEAM_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1");
                }
            }

            if (DataSet.Tables.IndexOf("DM_VEHICLE_TYPE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE_TYPE", "VEHICLE_TYPE_ID,VEHICLE_TYPE_NAME", "ACTIVE=1");
            }
        }

        public override void LoadData()
        {
            // The comma join with the WHERE match works as an inner join. A rate row whose
            // VEHICLE_ID has no DM_VEHICLE row is not loaded, and each loaded row carries that
            // vehicle's team and type.
            string strSelect = @"
                    SELECT  DM_VEHICLE_OIL_RATE.* ,
                            dbo.DM_VEHICLE.VEHICLE_TEAM_ID ,
                            dbo.DM_VEHICLE.VEHICLE_TYPE_ID
                    FROM    dbo.DM_VEHICLE_OIL_RATE ,
                            dbo.DM_VEHICLE
                    WHERE   dbo.DM_VEHICLE.VEHICLE_ID = dbo.DM_VEHICLE_OIL_RATE.VEHICLE_ID";
            // Appends the same organization condition the vehicle lookup uses, built from whatever
            // DM_ORGANIZATION rows are in the DataSet at this point.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
                strSelect += " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]);
            // Empties the current table first so a reload starts from no rows. DataTable is null
            // before the first load, hence the check.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSelect), DataSet, TableName);
            // Re-binds DataTable to the table the fill placed under TableName.
            DataTable = DataSet.Tables[TableName];
            // Lookups load after the data, and only those absent from the DataSet.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // The '1=0' condition matches no row, so this yields the joined column layout, team
            // and type included, with no data. For that reason no organization filter is added.
            string strSelect = @"
                    SELECT  DM_VEHICLE_OIL_RATE.* ,
                            dbo.DM_VEHICLE.VEHICLE_TEAM_ID ,
                            dbo.DM_VEHICLE.VEHICLE_TYPE_ID
                    FROM    dbo.DM_VEHICLE_OIL_RATE ,
                            dbo.DM_VEHICLE
                    WHERE   dbo.DM_VEHICLE.VEHICLE_ID = dbo.DM_VEHICLE_OIL_RATE.VEHICLE_ID and 1=0";
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSelect), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Reloads the vehicle, vehicle type and organization lookups unconditionally. The vehicle
        /// filter here reads the organization table as it stands before the organization reload on
        /// the last line.
        /// </summary>
        public override void RefreshDm()
        {
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TEAM_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1 AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TEAM_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1");
            }

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE_TYPE", "VEHICLE_TYPE_ID,VEHICLE_TYPE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }

        public override DataRow AddNew()
        {
            // After the base row is created, USER_ID is set to the current user's ID, and EndEdit
            // commits the pending edit before the row is returned.
            DataRow dr = base.AddNew();
            dr["USER_ID"] = GARRERIAMain.UserInfo.UserID;
            dr.EndEdit();
            return dr;
        }

    }
}

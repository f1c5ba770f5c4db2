/*
 * Stores fuel consumption norms by vehicle type, vehicle quality, volume range, valid date,
 * non-item flag and organization. LoadData chooses between the base load and a query from
 * TranFunctions.GetSQLValidate according to xCondition. CheckBusinessRules rejects new or edited
 * rows that have a negative consumption or an empty quality or type. Lookups for organizations,
 * vehicle types and vehicle qualities come from LoadOtherDm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.TransportBusiness.Systems;
using System.Data.Common;

namespace GARRERIA.TransportBusiness.Fuel
{
    public class Tp_Fuel_Consumption : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// False by default, and it can only be set after the constructor has run, so the load in
        /// the first two constructors always takes the base path. To load through the
        /// GetSQLValidate query, set it and call LoadData again.
        /// </summary>
        public bool xCondition;
        public Tp_Fuel_Consumption(GARRERIAMain ftsmain)
            : base(ftsmain, "Tp_Fuel_Consumption")
        {
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }
        public Tp_Fuel_Consumption(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Tp_Fuel_Consumption")
        {
            IsOrganizationFilter = true;
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Tp_Fuel_Consumption(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Tp_Fuel_Consumption")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME_MIN", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME_MAX", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_QUALITY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FUEL_CONSUMPTION", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_NON_ITEM", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.TP_FUEL_CONSUMPTION;
        }

        public override void LoadData()
        {
            // The query text, with its organization filter built from the DataSet's
            // DM_ORGANIZATION rows, is built before the branch, so GetOrganizationFilter runs on
            // every call whichever path is taken.
            string sSql = TranFunctions.GetSQLValidate("VEHICLE_TYPE_ID,VEHICLE_QUALITY_ID,IS_NON_ITEM", "TP_FUEL_CONSUMPTION", Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
            if (!xCondition)
            {
                base.LoadData();
            }
            else
            {
                // The generated SQL is wrapped in a command and passed to LoadDataByCommand in
                // place of the base load.
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                LoadDataByCommand(dbCommand);
            }
           
        }

        public override void LoadOtherDm()
        {

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_VEHICLE_TYPE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE_TYPE", "VEHICLE_TYPE_ID,VEHICLE_TYPE_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_VEHICLE_QUALITY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE_QUALITY", "VEHICLE_QUALITY_ID,VEHICLE_QUALITY_NAME", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Reloads vehicle types and qualities only; organizations stay as first loaded.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE_TYPE", "VEHICLE_TYPE_ID,VEHICLE_TYPE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE_QUALITY", "VEHICLE_QUALITY_ID,VEHICLE_QUALITY_NAME", "ACTIVE=1");
        }

        public override void CheckBusinessRules()
        {
            // Base rules run first, and then each row of this table is checked.
            base.CheckBusinessRules();
            // The row counter counts every row, including unchanged and deleted ones, so the
            // number passed to the exception is the row's position in DataTable.Rows. For rows
            // [Unchanged, Modified with FUEL_CONSUMPTION -1], the error names row 1.
            int row = 0;
            foreach (DataRow r in DataTable.Rows)
            {
                // Only new or edited rows are checked, and only the first failing rule per row is
                // reported. A row with a negative consumption and an empty quality raises only the
                // consumption message.
                if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                {
                    // Convert.ToDecimal throws on a DBNull value, so a null FUEL_CONSUMPTION ends
                    // with a cast error rather than this message.
                    if (Convert.ToDecimal(r["FUEL_CONSUMPTION"]) < 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_FUEL_CONSUMPTION_LESS_THAN_0", TableName,
                                               "FUEL_CONSUMPTION", row);
                    }

                    else if (r["VEHICLE_QUALITY_ID"].ToString() == string.Empty)
                    {
                        // DBNull.ToString() returns an empty string, so a null VEHICLE_QUALITY_ID
                        // fails the check above just as an empty one does; the same holds for
                        // VEHICLE_TYPE_ID below.
                        throw new GARRERIAException(null, "MSG_INVALID_VEHICLE_QUALITY_ID_NOT_EMPTY", TableName,
                                               "VEHICLE_QUALITY_ID", row);
                    }
                    else if (r["VEHICLE_TYPE_ID"].ToString() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VEHICLE_TYPE_ID", TableName,
                                               "VEHICLE_TYPE_ID", row);
                    }
                }
                row++;
            }
        }
    }
}

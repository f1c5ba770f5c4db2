/*
 * Route master data kept as one row per route, with its distances, point values, route class,
 * route points and organization. The constructors decide whether rows are loaded, then register
 * the field list. LoadOtherDm fills the lookup tables in the shared DataSet. CheckBusinessRules
 * rejects negative point values. UpdateData creates a cost record for each newly added route,
 * saves through the base class, then writes a log entry for the first row. The
 * VEHICLE_BY_ORGANIZATION system variable is read in every constructor and again whenever route
 * points are loaded.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Cost;

namespace GARRERIA.ShareBusiness.TP.Route
{
	public class Dm_Route : ObjectBase
	{
        object mRouteCombinationId = string.Empty;
        /// <summary>
        /// Rows are fetched by LoadData before LoadFields builds the field list.
        /// IsOrganizationFilter is set before either call, so the value is already in place when
        /// the load runs.
        /// </summary>
        public Dm_Route(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Route")
        {
            // The system variable is unboxed straight to bool. A null value or a value of another
            // type throws here, before anything is loaded.
            this.IsOrganizationFilter = (bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION");
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// The condition is stored in Condittion, but LoadEmptyData is called instead of LoadData.
        /// No route rows are fetched by this constructor.
        /// </summary>
        public Dm_Route(GARRERIAMain ftsmain, string condition)
            : base(ftsmain, "Dm_Route")
        {
            this.IsOrganizationFilter = (bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION");
            this.Condittion = condition;
            LoadEmptyData();
            LoadFields();
        }
        /// <summary>
        /// Passing true for isempty gives an object with its field definitions but no rows. Passing
        /// false behaves like the one-argument constructor.
        /// </summary>
        public Dm_Route(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Route")
        {
            this.IsOrganizationFilter = (bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION");
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds and loads nothing. Only the field list is
        /// built.
        /// </summary>
        public Dm_Route(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Route")
        {
            this.IsOrganizationFilter = (bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION");
            LoadFields();
        }

        /// <summary>
        /// The list is rebuilt on every call, so repeated calls do not add duplicates. ROUTE_ID is
        /// the only field passed true as the last argument. Distances and point values are all
        /// declared as Currency.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTANCE_INBOUND", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTANCE_OUTBOUND", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_IN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_INBOUND", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_OUT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_OUTBOUND", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_POINT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIPPING_PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_RATIO", DbType.Currency, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_ROUTE;
        }
        /// <summary>
        /// Each lookup table is loaded only when the DataSet does not already contain it, so tables
        /// loaded by another object that shares the DataSet are kept. DM_ORGANIZATION is loaded
        /// first because the route point filter below reads that table.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The condition 0=1 matches no rows. DM_PR_DETAIL therefore arrives with its
                // columns but empty.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "DM_PR_DETAIL.*", "0=1");
            }
            if (DataSet.Tables.IndexOf("DM_ROUTE_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE_CLASS", "*", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_ROUTE_POINT") < 0)
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
                {
                    // The 1=1 prefix turns the organization filter into a plain AND clause. The
                    // filter is built from the DM_ORGANIZATION rows already in the DataSet.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE_POINT", "*", "1=1 AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE_POINT", "*", "1=1");
                }
            }
        }
        /// <summary>
        /// Unlike LoadOtherDm, every table here is reloaded whether or not it already exists.
        /// DM_ROUTE_POINT is filtered before DM_ORGANIZATION is reloaded, so it uses the
        /// organization rows that were present before this call.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE_CLASS", "*", "1=1");
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE_POINT", "*", "1=1 AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE_POINT", "*", "1=1");
            }
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }

        /// <summary>
        /// Only added and modified rows are checked, in the order outbound points, inbound points,
        /// salary points, and the first failure throws. The counter i is incremented for every row,
        /// unchanged ones included, so it reports the row's position in DataTable.Rows. For
        /// example, with rows [Unchanged, Added with SALARY_POINT = -1], the exception carries
        /// index 1.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int i = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                {
                    // The value goes through ToString and double.Parse. A DBNull value becomes an
                    // empty string, which makes Parse throw a FormatException rather than the
                    // business exception.
                    if (double.Parse(dr["ROUTE_POINT_OUTBOUND"].ToString()) < 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ROUTE_POINT_OUTBOUND", TableName, "ROUTE_POINT_OUTBOUND", i);
                    }
                    if (double.Parse(dr["ROUTE_POINT_INBOUND"].ToString()) < 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ROUTE_POINT_INBOUND", TableName, "ROUTE_POINT_INBOUND", i);
                    }
                    if (double.Parse(dr["SALARY_POINT"].ToString()) < 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_SALARY_POINT", TableName, "SALARY_POINT", i);
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Only DataTable.Rows[0] is logged. For a valid row, Added gives an ADD entry and any
        /// other state gives EDIT. Otherwise the values are read through DataRowVersion.Original,
        /// which ADO.NET requires when a row is in the Deleted state.
        /// </summary>
        private void DoLogging()
        {
            if (DataTable.Rows.Count > 0)
            {
                DataRow dtrow = DataTable.Rows[0];
                if (IsValidRow(dtrow))
                {
                    if (dtrow.RowState == DataRowState.Added)
                    {
                        // The message joins, with commas: ROUTE_ID, the date part of VALID_DATE,
                        // outbound distance, inbound distance, outbound points, inbound points and
                        // salary points. The cast to DateTime throws if VALID_DATE is DBNull.
                        Logging.Log(GARRERIAMain, ActionType.ADD, dtrow["ROUTE_ID"] + "," + ((DateTime)dtrow["VALID_DATE"]).Date.ToString() + "," + dtrow["DISTANCE_OUTBOUND"] + "," + dtrow["DISTANCE_INBOUND"] + "," + dtrow["ROUTE_POINT_OUTBOUND"] + "," + dtrow["ROUTE_POINT_INBOUND"] + "," + dtrow["SALARY_POINT"]);
                        return;
                    }
                    Logging.Log(GARRERIAMain, ActionType.EDIT, dtrow["ROUTE_ID"] + "," + ((DateTime)dtrow["VALID_DATE"]).Date.ToString() + "," + dtrow["DISTANCE_OUTBOUND"] + "," + dtrow["DISTANCE_INBOUND"] + "," + dtrow["ROUTE_POINT_OUTBOUND"] + "," + dtrow["ROUTE_POINT_INBOUND"] + "," + dtrow["SALARY_POINT"]);
                }
                else
                {
                    Logging.Log(GARRERIAMain, ActionType.DELETE, dtrow["ROUTE_ID", DataRowVersion.Original] + "," + ((DateTime)dtrow["VALID_DATE", DataRowVersion.Original]).Date.ToString() + "," + dtrow["DISTANCE_OUTBOUND", DataRowVersion.Original] + "," + dtrow["DISTANCE_INBOUND", DataRowVersion.Original] + "," + dtrow["ROUTE_POINT_OUTBOUND", DataRowVersion.Original] + "," + dtrow["ROUTE_POINT_INBOUND", DataRowVersion.Original] + "," + dtrow["SALARY_POINT", DataRowVersion.Original]);
                }
            }
        }

		/// <summary>
		/// For each added route, one Tp_Cost row is created. Its DISTANCE_PAYMENT comes from
		/// DISTANCE_OUTBOUND, and ROUTE_ID and ROUTE_NAME are copied. GetPrice then fills in the
		/// price, and costData is saved once per added route. The RowState checks run before the
		/// routes themselves are saved by base.UpdateData.
		/// </summary>
		public override void UpdateData() {
            Tp_Cost costData = new Tp_Cost(GARRERIAMain);
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    DataRow costRow = costData.AddNew();
                    costRow["DISTANCE_PAYMENT"] = dr["DISTANCE_OUTBOUND"];
                    costRow["ROUTE_ID"] = dr["ROUTE_ID"];
                    costRow["ROUTE_NAME"] = dr["ROUTE_NAME"];
                    
                    costData.GetPrice(costRow, true);
                    costData.UpdateData();
                }
            }
			base.UpdateData();
            // Logging runs only after base.UpdateData returns. A save that throws is therefore
            // never logged.
            DoLogging();
		}

        /// <summary>
        /// A new route defaults to today's date with no time part and to the current user's
        /// organization. EndEdit commits these defaults into the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["VALID_DATE"] = DateTime.Today;
            dr["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Fills SHIPPING_PR_DETAIL_ID for the route in row 0, and only when that row is valid. A
        /// PR detail flagged IS_MAIN = 1 is preferred; if none exists, any PR detail linked to the
        /// route is used. If neither query returns a value, the field is left unchanged.
        /// </summary>
        public void UpdateDefaultPrDetail()
        {
            string sql;
            object prDetailId;
            DbCommand cmd;
            
            if (IsValidRow(0))
            {
               sql= "SELECT TOP 1 PR_DETAIL_ID FROM DM_ROUTE_PR_DETAIL WHERE IS_MAIN=1 AND ROUTE_ID=@ROUTE_ID";
               cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
               // ROUTE_ID is sent as a parameter, not spliced into the SQL text.
               GARRERIAMain.DbMain.AddInParameter(cmd, "@ROUTE_ID", DbType.String, Convert.ToString(GetValue("ROUTE_ID")));
               prDetailId = GARRERIAMain.DbMain.ExecuteScalar(cmd);
               // ExecuteScalar gives null when no row matches and DBNull when the column itself is
               // null. Both cases fall through to the second query.
               if (prDetailId != null && prDetailId != DBNull.Value)
               {
                   SetValue("SHIPPING_PR_DETAIL_ID", prDetailId);                   
               }  
               else{
                   sql = "SELECT TOP 1 PR_DETAIL_ID FROM DM_ROUTE_PR_DETAIL WHERE ROUTE_ID=@ROUTE_ID";
                   cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                   GARRERIAMain.DbMain.AddInParameter(cmd, "@ROUTE_ID", DbType.String, Convert.ToString(GetValue("ROUTE_ID")));
                   prDetailId = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                   if (prDetailId != null && prDetailId != DBNull.Value)
                   {
                       SetValue("SHIPPING_PR_DETAIL_ID", prDetailId);
                   }
               }
            }
        }

	}
}

/*
 * Keeps the TP_COST rows of one report period in a DataSet, joined with their route names, and
 * fills each row's fuel price from the TP_PRICE_RANGES lookup table by distance, cost method and
 * date. LoadData picks rows by mReportPeriod and, when one is set, by the vendor in
 * mPaymentVendorID, then LoadOtherDm adds the organization, route, price range, DM_PR_DETAIL and
 * VAT lookup tables to the same DataSet. AddNew and the first CopyLastMonth read the shared date
 * mValiDate. AddNew and LoadCurrentData read RouteCombinationId, so set these before calling them.
 * SetValidDate and SetPaymentCustomer reload the data at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Security;


namespace GARRERIA.ShareBusiness.Cost
{
    public class Tp_Cost : ObjectBase
    {
        private string mPaymentVendorID = string.Empty;

        /// <summary>
        /// Public so callers can choose the period; LoadData fills it with the current month when
        /// it is null.
        /// </summary>
        public ReportPeriod mReportPeriod;

        /// <summary>
        /// Date given to rows made by AddNew and by the first CopyLastMonth; it starts as today and
        /// changes only through SetValidDate.
        /// </summary>
        private DateTime mValiDate = DateTime.Today;

        /// <summary>
        /// Held as object and turned to text by AddStringParameter; it is the route put on new rows
        /// and the route LoadCurrentData looks up.
        /// </summary>
        private object mRouteCombinationId = string.Empty;
               

        public object RouteCombinationId
        {
            get { return mRouteCombinationId; }
            set { mRouteCombinationId = value; }
        }

        /// <summary>
        /// Loads the current period's rows before the field list is built.
        /// </summary>
        public Tp_Cost(GARRERIAMain ftsmain) : base(ftsmain, "TP_COST")
        {
            this.LoadData();
            this.LoadFields();            
        }

        /// <summary>
        /// With isempty true LoadData is skipped and only the field list is built.
        /// </summary>
        public Tp_Cost(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "TP_COST")
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// Does not call LoadData; it works on the DataSet passed to the base constructor.
        /// </summary>
        public Tp_Cost(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "TP_COST")
        {            
            this.LoadFields();
        }

        /// <summary>
        /// Puts defaults on the base row: VAT_TAX_ID 10, bridge toll included, cost method TANKM,
        /// the current RouteCombinationId and mValiDate as the valid date.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["VAT_TAX_ID"] = "10";
            row["BRIDGE_TOLL_INCLUDED"] = 1;
            row["FUEL_COST_METHOD"] = Tp_Cost_Method_Type.TANKM;
            row["ROUTE_ID"] = this.RouteCombinationId;
            row["VALID_DATE"] = mValiDate;
            return row;
        }

        /// <summary>
        /// PR_KEY is the only field passed true. ROUTE_NAME is listed as excluded because it is not
        /// a TP_COST column; the queries take it from DM_ROUTE.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROUTE_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROUTE_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISTANCE_PAYMENT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FUEL_COST_METHOD", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FUEL_PRICE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FUEL_BRIDGE_COST", DbType.Currency, false));           
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String, false));           
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BRIDGE_TOLL_INCLUDED", DbType.Boolean, false));          
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VALID_DATE", DbType.Date, false));           
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String, false));
            this.ExcludedFieldList = "ROUTE_NAME";
        }

        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.TP_COST;
        }        

        /// <summary>
        /// The 1=0 condition returns no rows, so the table gets the TP_COST columns plus ROUTE_NAME
        /// and no data, then the lookup tables are added.
        /// </summary>
        public override void LoadEmptyData()
        {
            string querystring = @"
                    SELECT  TP_COST.*,DM_ROUTE.ROUTE_NAME
                    FROM        
                    TP_COST,DM_ROUTE
                    WHERE 1=0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(querystring), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            // With no period chosen, costs valid in the current month are loaded.
            if (mReportPeriod == null)
            {
                // The start is day 1 of the current month; adding one month and taking away one
                // day gives its last day, e.g. day 30 for a 30-day month. The label joins the
                // month and year numbers.
                mReportPeriod = new ReportPeriod("Tháng " + DateTime.Now.Month.ToString() + " Năm " + DateTime.Now.Year.ToString(), Functions.DayStartOfMonth(DateTime.Now.Month, DateTime.Now.Year), Functions.DayStartOfMonth(DateTime.Now.Month, DateTime.Now.Year).AddMonths(1).AddDays(-1));
            }

            // An empty vendor ID loads every vendor's costs; the LEFT JOIN keeps cost rows whose
            // route is not in DM_ROUTE, with a null ROUTE_NAME.
            if (mPaymentVendorID == string.Empty)
            {
                string querystring = @"
                    SELECT  TP_COST.*,DM_ROUTE.ROUTE_NAME
                    FROM        
                    TP_COST LEFT JOIN DM_ROUTE
                    ON TP_COST.ROUTE_ID=DM_ROUTE.ROUTE_ID
                    WHERE  TP_COST.VALID_DATE BETWEEN " + GARRERIA.Base.Utilities.Functions.ParseDate(mReportPeriod.DayStart) + " AND " + GARRERIA.Base.Utilities.Functions.ParseDate(mReportPeriod.DayEnd) + @" AND " + this.GARRERIAMain.IdManager.GetStringValue("TP_COST", this.GARRERIAMain.UserInfo.OrganizationID) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]);

                if (this.DataTable != null)
                {
                    // Old rows are removed first, since filling a table that already exists adds
                    // rows to it rather than replacing them.
                    this.DataTable.Rows.Clear();
                }

                this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(querystring), this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                this.LoadOtherDm();
            }
            else
            {
                // Same query with one more condition on SHIPPING_PR_DETAIL_ID, whose value goes in
                // as a parameter rather than as text in the SQL.
                string querystring = @"
                     SELECT  TP_COST.*,DM_ROUTE.ROUTE_NAME
                    FROM        
                    TP_COST LEFT JOIN DM_ROUTE
                    ON TP_COST.ROUTE_ID=DM_ROUTE.ROUTE_ID
                    WHERE VALID_DATE BETWEEN " + GARRERIA.Base.Utilities.Functions.ParseDate(mReportPeriod.DayStart) + " AND " + GARRERIA.Base.Utilities.Functions.ParseDate(mReportPeriod.DayEnd) + @" AND SHIPPING_PR_DETAIL_ID=@PAYMENT_VENDOR_ID
                                         AND " + this.GARRERIAMain.IdManager.GetStringValue("TP_COST", this.GARRERIAMain.UserInfo.OrganizationID) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]);

                if (this.DataTable != null)
                {
                    this.DataTable.Rows.Clear();
                }

                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(querystring);
                this.AddStringParameter(cmd, "@PAYMENT_VENDOR_ID", mPaymentVendorID);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                this.LoadOtherDm();
            }
        }

        public void CalculateCost()
        {
            
        }

        /// <summary>
        /// Each lookup table is loaded only when the DataSet lacks it, so repeated LoadData calls
        /// reuse them; RefreshDm forces a reload. DM_ORGANIZATION comes first because the route and
        /// price range filters are built from it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }

            if (this.DataSet.Tables.IndexOf("DM_ROUTE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME,DISTANCE_OUTBOUND,DISTANCE_INBOUND", Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]));
            }

            if (this.DataSet.Tables.IndexOf("TP_PRICE_RANGES") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "TP_PRICE_RANGES", "VALID_DATE,KM_FROM,KM_TO,PRICE,FUEL_COST_METHOD", Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]));
            }

            if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The filter opens with 1=0, so DM_PR_DETAIL gets its columns but no rows.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=0 AND EXISTS(SELECT 'TRUE' FROM DM_ROUTE WHERE DM_ROUTE.SHIPPING_PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID) AND " + this.GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", this.GARRERIAMain.UserInfo.OrganizationID));
            }

            if (this.DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME", "1=1");
            }
        }
        
        /// <summary>
        /// Reloads VAT, price ranges and routes whether or not they are already present, so changed
        /// lookup data shows up; DM_ORGANIZATION and DM_PR_DETAIL are left as they are.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME", "1=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "TP_PRICE_RANGES", "VALID_DATE,KM_FROM,KM_TO,PRICE,FUEL_COST_METHOD", Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]));
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME,DISTANCE_OUTBOUND,DISTANCE_INBOUND", Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]));
        }

        /// <summary>
        /// The reload still filters by mReportPeriod, not by this date; the new date is read by
        /// AddNew, the first CopyLastMonth and GetValidDate.
        /// </summary>
        public void SetValidDate(DateTime validdate)
        {
            this.mValiDate = validdate;
            this.LoadData();
        }

        /// <summary>
        /// Passing an empty string returns LoadData to all vendors.
        /// </summary>
        public void SetPaymentCustomer(string prdetailid)
        {
             mPaymentVendorID = prdetailid;
             this.LoadData();
        }

        public string GetPaymentCustomer()
        {
            return mPaymentVendorID;
        }

        public DateTime GetValidDate()
        {
            return mValiDate;
        }

        /// <summary>
        /// Loads only the latest row for RouteCombinationId, by highest VALID_DATE. ROUTE_NAME is
        /// added blank so the columns match the joined queries, and no lookup tables are loaded
        /// here.
        /// </summary>
        public void LoadCurrentData()
        {
            string sqlstring = "select top 1 *,'' AS ROUTE_NAME from " + this.TableName + " where ROUTE_ID=@ROUTE_ID ORDER BY VALID_DATE DESC";
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            this.AddStringParameter(cmd, "@ROUTE_ID", this.RouteCombinationId);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Copies rows dated exactly one month before mValiDate; AddMonths keeps the day where it
        /// can and otherwise takes the last day, so the 31st maps to the 30th of a 30-day month
        /// before it. Routes already in the table are skipped, so a second run adds nothing new.
        /// </summary>
        public void CopyLastMonth()
        {
            string querystring;
            if (mPaymentVendorID == string.Empty)
            {
                querystring = @"
                    SELECT  TP_COST.*,DM_ROUTE.ROUTE_NAME
                    FROM        
                    TP_COST LEFT JOIN DM_ROUTE
                    ON TP_COST.ROUTE_ID=DM_ROUTE.ROUTE_ID
                    WHERE TP_COST.VALID_DATE=" + Functions.ParseDate(mValiDate.AddMonths(-1)) + " AND " + this.GARRERIAMain.IdManager.GetStringValue("TP_COST", this.GARRERIAMain.UserInfo.OrganizationID) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]);
            }
            else
            {
                querystring = @"
                     SELECT  TP_COST.*,DM_ROUTE.ROUTE_NAME
                    FROM        
                    TP_COST LEFT JOIN DM_ROUTE
                    ON TP_COST.ROUTE_ID=DM_ROUTE.ROUTE_ID
                    WHERE TP_COST.VALID_DATE=" + Functions.ParseDate(mValiDate.AddMonths(-1)) + " AND PAYMENT_PR_DETAIL_ID=@PAYMENT_VENDOR_ID AND " + this.GARRERIAMain.IdManager.GetStringValue("TP_COST", this.GARRERIAMain.UserInfo.OrganizationID) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]);
            }

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(querystring);
            // The parameter is added in both branches; the query only refers to it when a vendor
            // is set.
            this.AddStringParameter(cmd, "@PAYMENT_VENDOR_ID", mPaymentVendorID);
            DataTable tmptable = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "tmp");            
            // ROUTE_ID becomes the key for the loop so Rows.Find can spot routes already present;
            // setting it throws if the table already holds two rows with the same ROUTE_ID or one
            // with a null ROUTE_ID.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["ROUTE_ID"] };
            foreach (DataRow row in tmptable.Rows)
            {
                if (this.DataTable.Rows.Find(row["ROUTE_ID"]) == null)
                {
                    DataRow temprow = AddNew(row);
                    temprow["VALID_DATE"] = mValiDate;
                    // The price is looked up on the new row, so it takes the price valid on the
                    // new date.
                    this.GetPrice(temprow,false);                    
                }                
               
            }

            // The temporary table is cleared and the key is set back to none after the loop.
            tmptable.Clear();
            this.DataTable.PrimaryKey = new DataColumn[] { };     

        }

        /// <summary>
        /// Builds rows for the date given by day, month and year from all rows valid in rptPeriod,
        /// saves them at once and shows a success message. The date goes into the query as text
        /// without zero padding, e.g. day 5 and month 3 give year-3-5. Only the copyable columns
        /// are selected, so a PR_KEY is made for each row below. Any failure is wrapped in a
        /// GARRERIAException with the key CANNOT_COPY_TP_COST.
        /// </summary>
        public void CopyLastMonth(ReportPeriod rptPeriod, int day, int month, int year)
        {
            try
            {
                string querystring;
                if (mPaymentVendorID == string.Empty)
                {
                    querystring = @"
                    SELECT  TP_COST.[ROUTE_ID]
                          ,[FUEL_COST_METHOD]
                          ,[FUEL_PRICE]
                          ,[FUEL_BRIDGE_COST]
                          ,[VAT_TAX_ID]
                          ,[BRIDGE_TOLL_INCLUDED]
                          ,[COMMENTS]
                          ,[DISTANCE_PAYMENT],
                            DM_ROUTE.ROUTE_NAME, '" + year.ToString() + "-" + month.ToString() + "-" + day.ToString() + @"' as VALID_DATE
                    FROM        
                    TP_COST LEFT JOIN DM_ROUTE
                    ON TP_COST.ROUTE_ID=DM_ROUTE.ROUTE_ID
                    WHERE TP_COST.VALID_DATE BETWEEN " + GARRERIA.Base.Utilities.Functions.ParseDate(rptPeriod.DayStart) + " AND " + GARRERIA.Base.Utilities.Functions.ParseDate(rptPeriod.DayEnd) + @" AND " + this.GARRERIAMain.IdManager.GetStringValue("TP_COST", this.GARRERIAMain.UserInfo.OrganizationID) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]);
                }
                else
                {
                    querystring = @"
                     SELECT  TP_COST.[ROUTE_ID]
                          ,[FUEL_COST_METHOD]
                          ,[FUEL_PRICE]
                          ,[FUEL_BRIDGE_COST]
                          ,[VAT_TAX_ID]
                          ,[BRIDGE_TOLL_INCLUDED]
                          ,[COMMENTS]
                          ,[DISTANCE_PAYMENT],
                            DM_ROUTE.ROUTE_NAME, '" + year.ToString() + "-" + month.ToString() + "-" + day.ToString() + @"' as VALID_DATE
                    FROM        
                    TP_COST LEFT JOIN DM_ROUTE
                    ON TP_COST.ROUTE_ID=DM_ROUTE.ROUTE_ID
                    WHERE TP_COST.VALID_DATE BETWEEN " + GARRERIA.Base.Utilities.Functions.ParseDate(rptPeriod.DayStart) + " AND " + GARRERIA.Base.Utilities.Functions.ParseDate(rptPeriod.DayEnd) + " AND PAYMENT_PR_DETAIL_ID=@PAYMENT_VENDOR_ID AND " + this.GARRERIAMain.IdManager.GetStringValue("TP_COST", this.GARRERIAMain.UserInfo.OrganizationID) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]);
                                        
                }

               

                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(querystring);
                this.AddStringParameter(cmd, "@PAYMENT_VENDOR_ID", mPaymentVendorID);
                this.LoadDataByCommand(cmd);
               
                foreach (DataRow row in this.DataTable.Rows)
                {                                      
                    // SetAdded marks each loaded row as new so UpdateData inserts it; it needs the
                    // row to be in the Unchanged state.
                    row.SetAdded();
                    // The source PR_KEY was not selected, so each copy gets a fresh Guid.
                    row["PR_KEY"] = Guid.NewGuid();
                    Convert.ToDateTime(row["VALID_DATE"]);
                    // Passing false keeps the date from the parameters instead of the price
                    // range's date.
                    this.GetPrice(row, false);

                    row.EndEdit();
                }

                this.UpdateData();
                GARRERIAMessageBox.ShowInfoMessage("UPDATE_SUCCESSFUL");

            }
            catch (Exception e)
            {
                throw new GARRERIAException(e, "CANNOT_COPY_TP_COST", this.TableName, this.IdField, 0);
            }
        }

        /// <summary>
        /// Copies the route's name and outbound distance into the row, then prices it and moves
        /// VALID_DATE to the chosen price range's date. Rows.Find needs DM_ROUTE to have a primary
        /// key; an unknown route leaves the row unchanged.
        /// </summary>
        public void RouteChanged(DataRow row)
        {
            if (this.IsValidRow(row))
            {
                DataRow drtemp=null;
                
                drtemp = this.DataSet.Tables["DM_ROUTE"].Rows.Find(row["ROUTE_ID"]);
                if (drtemp != null)
                {
                    row["ROUTE_NAME"] = drtemp["ROUTE_NAME"];
                    row["DISTANCE_PAYMENT"] = drtemp["DISTANCE_OUTBOUND"];                                                            
                    this.GetPrice(row, true);
                }               
            }
        }

        /// <summary>
        /// Picks the price range whose KM_FROM to KM_TO holds the row's distance, with the row's
        /// cost method and valid on or before the row's date; sorting by VALID_DATE DESC makes
        /// dv[0] the newest. E.g. distance 120, ranges 100 to 200 dated day 1 and day 10, row date
        /// day 15: the day-10 price is taken. No match leaves FUEL_PRICE as it was. Convert.ToInt32
        /// rounds a fractional distance to even, 12.5 to 12.
        /// </summary>
        public void GetPrice(DataRow row, bool includeValidDate)
        {
            // The filter is built before IsValidRow is checked, so a null distance or VALID_DATE
            // throws here even for rows the check would reject.
            string filterstring = "KM_FROM <= " + Convert.ToInt32(row["DISTANCE_PAYMENT"]) + " \r\n                            AND KM_TO >= " + Convert.ToInt32(row["DISTANCE_PAYMENT"]) + " \r\n                            AND FUEL_COST_METHOD = '" + row["FUEL_COST_METHOD"] + "'\r\n                            AND VALID_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDateFilter((DateTime)row["VALID_DATE"]);
            if (this.IsValidRow(row))
            {
                DataView dv = new DataView(this.DataSet.Tables["TP_PRICE_RANGES"], filterstring, "VALID_DATE DESC", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    row["FUEL_PRICE"] = dv[0]["PRICE"];
                    if (includeValidDate)
                    {
                        row["VALID_DATE"] = dv[0]["VALID_DATE"];
                    }
                }
            }
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Null becomes an empty string and any other value its ToString text, so object values
        /// such as RouteCombinationId can be passed.
        /// </summary>
        private void AddStringParameter(DbCommand cmd, string name, object value)
        {
            DbParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = DbType.String;
            parameter.Value = value == null ? string.Empty : value.ToString();
            cmd.Parameters.Add(parameter);
        }
    }
}

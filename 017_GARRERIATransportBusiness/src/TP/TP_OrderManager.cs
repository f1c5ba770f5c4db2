/*
 * Manages one transport order, held as a single header row and its detail lines in a shared
 * DataSet, together with the reference tables that LoadDm loads in the constructor. Editing events
 * (ItemChanged, RouteChanged, VehicleChanged, ColumnValueChanged, UpdateVB) fill detail columns
 * from those tables. RouteChanged in turn refreshes cost, the per-trip longest-distance flag and
 * the bridge cost. On save, UpdateData runs Calculate, which totals the order quantity and sets
 * loading cost, fuel and revenue per line, before the base save and logging. Header values are
 * always read from the row at index 0, so most methods first check IsValidRow(0).
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Data;
using System.Data.Common;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Cost;
using GARRERIA.Tools;
using GARRERIA.TransportBusiness.Systems;

namespace GARRERIA.TransportBusiness.TP
{
    /// <summary>
    /// Order manager with organization filtering switched on. Detail lines are grouped by TRIP_NO,
    /// and several calculations scan the whole detail table for the lines of one trip.
    /// </summary>
    public class TP_OrderManager : ManagerBase
    {
        /// <summary>
        /// Header wrapper. Its row at index 0 carries the vehicle, the dates, STATUS and ORDER_NO
        /// that every calculation reads.
        /// </summary>
        public TP_Order tp_order;
        /// <summary>
        /// Detail lines. Per-trip logic (distance flag, salary points, route ratio) works across
        /// all rows of this table.
        /// </summary>
        public TP_Order_Detail tp_order_detail;
        /// <summary>
        /// Used by SetQuantityWH to express QUANTITY or QUANTITY_CONFIRM in UNIT_ID_WH and store
        /// the result in QUANTITY_QD.
        /// </summary>
        public QuantityConversion quantityconversion;
        /// <summary>
        /// Sale invoice lines in the same DataSet. UpdateTPOrderDetail rebuilds the detail lines
        /// from them when they have changed.
        /// </summary>
        public TP_Sale_Invoice sale_invoice;

        public TP_OrderManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            // Makes the base apply the filter from GetOrganizationFilter below.
            this.IsOrganizationFilter = true;

            // Runs first so the reference tables exist in DataSet before the order objects and
            // their default values are set up.
            this.LoadDm();
            this.tp_order = new TP_Order(ftsmain, this.DataSet, this.TranId);
            // Header defaults depend on the transaction id. ChangeTranId repeats this step when
            // the id changes later.
            this.tp_order.LoadDefaultValue(this.TranId);

            this.tp_order_detail = new TP_Order_Detail(ftsmain, this.DataSet);
            this.tp_order_detail.LoadDefaultValue(this.TranId);

            this.sale_invoice = new TP_Sale_Invoice(ftsmain, this.DataSet);


            // The three objects are added in header, detail, invoice order.
            this.ObjectList.Add(this.tp_order);
            this.ObjectList.Add(this.tp_order_detail);
            this.ObjectList.Add(this.sale_invoice);

            // These name the header columns the base uses for the transaction date, number and id.
            // CheckBusinessRules reads TranNoField as well.
            this.TranDateField = "order_date";
            this.TranNoField = "order_no";
            this.TranIdField = "tran_id";
            this.quantityconversion = new QuantityConversion(GARRERIAMain);
            // Runs last, after every object it may refer to exists.
            this.RegisterDefaultValues();
        }

        /// <summary>
        /// Recomputes loading cost, fuel and revenue for every valid line. It returns early without
        /// a valid header or a VEHICLE_ID, because the fuel lookups key on the vehicle's type and
        /// quality. Two passes are needed: the first builds the order's TotalQuantity and sets
        /// DISTANCE_MAX per trip, and the second pass uses both.
        /// </summary>
        public void Calculate()
        {
            if (!this.tp_order.IsValidRow(0))
            {
                return;
            }

            if (tp_order.GetValue("VEHICLE_ID").ToString() == string.Empty)
            {
                return;
            }

            // Example: lines with quantities 4 and 6 give a TotalQuantity of 10. A confirmed order
            // sums QUANTITY_CONFIRM instead.
            decimal TotalQuantity = 0;
            foreach (DataRow row in this.tp_order_detail.DataTable.Rows)
            {
                if (this.tp_order_detail.IsValidRow(row))
                {
                    // Runs once per line, so a trip with several lines is processed again for each
                    // of them. Each call zeroes fuel and DISTANCE_MAX across the trip and then
                    // marks the line with the largest DISTANCE_INBOUND.
                    this.SetMaxDistance(Convert.ToInt32(row["TRIP_NO"]));
                    if (tp_order.DataTable.Rows[0]["STATUS"].ToString() == TP_Status.TP_CONFIRM)
                    {
                        TotalQuantity += Convert.ToDecimal(row["QUANTITY_CONFIRM"]);
                    }
                    else
                    {
                        TotalQuantity += Convert.ToDecimal(row["QUANTITY"]);
                    }
                }
            }

            // The second pass starts only after TotalQuantity is complete and every trip's
            // DISTANCE_MAX flag is set.
            foreach (DataRow row in this.tp_order_detail.DataTable.Rows)
            {
                if (this.tp_order_detail.IsValidRow(row))
                {
                    // Sets UPLOADING_COST from quantity and unit price before revenue is computed.
                    this.GetLoadingCost(row);
                    decimal routepoint_inbound = Convert.ToDecimal(row["ROUTE_POINT_INBOUND"]);
                    decimal routepoint_outbound = Convert.ToDecimal(row["ROUTE_POINT_OUTBOUND"]);

                    decimal DISTANCE_INBOUND = Convert.ToDecimal(row["DISTANCE_INBOUND"]);
                    decimal DISTANCE_OUTBOUND = Convert.ToDecimal(row["DISTANCE_OUTBOUND"]);
                    // km_hd combines both legs and their route points. km_hd_non passes zero for
                    // the inbound values, so only the outbound leg counts.
                    decimal km_hd = TranFunctions.GetKM_hd(DISTANCE_INBOUND, DISTANCE_OUTBOUND,routepoint_inbound, routepoint_outbound);
                    decimal km_hd_non = TranFunctions.GetKM_hd(0, DISTANCE_OUTBOUND,0, routepoint_outbound);  

                    // For fuel, both ratios stay at 1. GetRevenue reads its own ratios from
                    // DM_VEHICLE and the row.
                    decimal VehicleLoadRatio = 1;
                    
                    decimal RouteRatio = 1;

                    // Only the longest line of each trip carries fuel. The other lines keep the
                    // zeros that SetMaxDistance wrote.
                    if (row["DISTANCE_MAX"].ToString() == "1")
                    {
                        // For these two organization IDs, fuel is split into three figures.
                        // FUEL_HAS_ITEM uses the outbound-only km and the whole order's
                        // TotalQuantity. FUEL_NON_ITEM uses the full km_hd. FUEL_PUMP comes from
                        // TP_CONSUMPTION_PUMP by vehicle type and TotalQuantity.
                        if (this.GetOrganizationID() == "111000" || this.GetOrganizationID() == "111400")
                        {
                            row["FUEL_HAS_ITEM"] = TranFunctions.GetFuel_Has_Item(this.GARRERIAMain, this.DataSet.Tables["TP_FUEL_CONSUMPTION"],tp_order.DataTable.Rows[0]["VEHICLE_QUALITY_ID"].ToString(), tp_order.DataTable.Rows[0]["VEHICLE_TYPE_ID"].ToString(),km_hd_non,TotalQuantity,VehicleLoadRatio,RouteRatio);
                            row["FUEL_NON_ITEM"] = TranFunctions.GetFuel_Non_Item(this.GARRERIAMain, this.DataSet.Tables["TP_FUEL_CONSUMPTION"], tp_order.DataTable.Rows[0]["VEHICLE_QUALITY_ID"].ToString(), tp_order.DataTable.Rows[0]["VEHICLE_TYPE_ID"].ToString(),km_hd,VehicleLoadRatio,RouteRatio);
                            row["FUEL_PUMP"] = TranFunctions.GetFuel_Pump(this.GARRERIAMain, this.DataSet.Tables["TP_CONSUMPTION_PUMP"], tp_order.DataTable.Rows[0]["VEHICLE_TYPE_ID"].ToString(), TotalQuantity);
                        }
                        else
                        {
                            // Other organizations get a single fuel figure on the full km_hd, with
                            // non-item and pump fuel set to 0.
                            row["FUEL_HAS_ITEM"] = TranFunctions.GetFuel(this.GARRERIAMain, this.DataSet.Tables["TP_FUEL_CONSUMPTION"], tp_order.DataTable.Rows[0]["VEHICLE_QUALITY_ID"].ToString(), tp_order.DataTable.Rows[0]["VEHICLE_TYPE_ID"].ToString(), km_hd, VehicleLoadRatio, RouteRatio);

                            row["FUEL_NON_ITEM"] = 0;
                            row["FUEL_PUMP"] = 0;
                        }
                    }

                    // Passing false keeps DISTANCE_PAYMENT as loaded from TP_COST instead of
                    // replacing it with km_hd.
                    this.GetRevenue(row, false);
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Sets RETURN_DATE to DEPART_DATE plus the floor of the summed salary points, taking the
        /// highest SALARY_POINT of each trip. Example: trip 1 has lines worth 0.5 and 1.5 and trip
        /// 2 has one worth 2.0, giving 1.5 + 2.0 = 3.5, so the return date is three days after
        /// departure.
        /// </summary>
        public void CalculateReturnDate()
        {
            if (this.tp_order.IsValidRow(0))
            {
                List<int> triplist = this.GetTripList();
                decimal salary_point = 0;
                foreach (int trip in triplist)
                {
                    decimal max_salary_point = 0;
                    foreach (DataRow row in this.tp_order_detail.DataTable.Rows)
                    {
                        // The maximum starts at 0 and is updated with >=, so a trip whose points
                        // are all zero or negative adds 0.
                        if ((this.tp_order_detail.IsValidRow(row)) && (int)(row["TRIP_NO"]) == trip && (decimal)(row["SALARY_POINT"]) >= max_salary_point)
                        {
                            max_salary_point = (decimal)(row["SALARY_POINT"]);
                        }
                    }
                    salary_point += max_salary_point;
                }
                // Math.Floor drops fractional days before AddDays.
                this.tp_order.SetValue("RETURN_DATE", ((DateTime)this.tp_order.GetValue("DEPART_DATE")).AddDays(Convert.ToInt32(Math.Floor(salary_point))));
            }
        }

        /// <summary>
        /// Uses QUANTITY while QUANTITY_CONFIRM reads as the string "0", otherwise
        /// QUANTITY_CONFIRM. The converted figure is stored in QUANTITY_QD.
        /// </summary>
        public void SetQuantityWH(DataRow row)
        {
            string quantity_method = "";
            if (row["QUANTITY_CONFIRM"].ToString() == "0")
            {
                quantity_method = "QUANTITY";
            }
            else
            {
                quantity_method = "QUANTITY_CONFIRM";
            }

            row["QUANTITY_QD"] = this.quantityconversion.ConvertQuantity(Convert.ToDecimal(row[quantity_method]), row["UNIT_ID"].ToString(), row["UNIT_ID_WH"].ToString());
            row.EndEdit();
        }

        /// <summary>
        /// Re-reads TP_COST for the row's route and newly chosen FUEL_COST_METHOD, then refreshes
        /// the return date.
        /// </summary>
        public void ChangeFuelCostMethod(DataRow row)
        {
            this.GetCost(row);
        }

        /// <summary>
        /// Reloads header defaults, registered default values and config values for the current
        /// TranId. Nothing happens before tp_order has been constructed.
        /// </summary>
        public override void ChangeTranId()
        {
            if (this.tp_order != null)
            {
                this.tp_order.SetTranId(this.TranId);
                this.tp_order.LoadDefaultValue(this.TranId);
                this.RegisterDefaultValues();

                this.LoadConfigValue();
            }
        }

        /// <summary>
        /// Runs the base rules first. For a header that is not deleted, it then throws, in this
        /// order, for a duplicate order number, an ORDER_DATE outside the current year, a
        /// DEPART_DATE before ORDER_DATE, and an empty order number.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (this.tp_order.DataTable.Rows.Count > 0)
            {
                if (this.tp_order.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    // The duplicate check runs unless config ALLOW_DUPLICATE_TRAN_NO is true. It
                    // looks for another record with the same tran_id and order_no and a
                    // DEPART_DATE inside the current year. The record itself is excluded by
                    // pr_key, so saving an existing order does not match itself.
                    if (!Convert.ToBoolean(this.GetConfigValue("ALLOW_DUPLICATE_TRAN_NO")))
                    {
                        DataRow drv = this.tp_order.DataTable.Rows[0];
                        string strSQL = "select top 1 pr_key from " + this.tp_order.TableName
                           + " where tran_id=" + this.GARRERIAMain.BuildParameterName("tran_id")
                           + " and order_no=" + this.GARRERIAMain.BuildParameterName("order_no")
                           + " and pr_key <> " + this.GARRERIAMain.BuildParameterName("pr_key") + " AND DEPART_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear)
                            + " AND DEPART_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                        DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, drv["tran_id"]);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "order_no", DbType.String, drv["order_no"]);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, drv["pr_key"]);

                        object duplicateOrder = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
                        // Any returned key, meaning a scalar that is neither null nor DBNull,
                        // counts as a clash.
                        if ((duplicateOrder != null) && (duplicateOrder != DBNull.Value))
                        {
                            throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_ORDER_NO", tp_order.TableName, "order_no");
                        }
                    }

                    // Together with the next check, this keeps ORDER_DATE within
                    // DayStartOfCurrentYear and DayEndOfCurrentYear, both ends included.
                    if (DateTime.Compare((DateTime)this.tp_order.DataTable.Rows[0]["order_date"], GARRERIAMain.DayStartOfCurrentYear) < 0)
                    {
                        throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", tp_order.TableName, "ORDER_DATE");
                    }
                    if (DateTime.Compare((DateTime)this.tp_order.DataTable.Rows[0]["order_date"], GARRERIAMain.DayEndOfCurrentYear) > 0)
                    {
                        throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", tp_order.TableName, "ORDER_DATE");
                    }
                    // Equal dates pass; only a departure strictly earlier than the order date is
                    // rejected.
                    if (DateTime.Compare((DateTime)this.tp_order.DataTable.Rows[0]["depart_date"], (DateTime)this.tp_order.DataTable.Rows[0]["order_date"]) < 0)
                    {
                        throw new GARRERIAException(null, "ORDER_DATE_MUST_BE_LESS_THAN_DEPART_DATE", this.tp_order.TableName, "DEPART_DATE");
                    }
                    if (this.tp_order.DataTable.Rows[0][this.TranNoField].ToString() == string.Empty)
                    {
                        throw new GARRERIAException(null, "TRAN_NO_EMPTY", this.tp_order.TableName, "ORDER_NO");
                    }
                }
            }
        }

        /// <summary>
        /// Re-evaluates, for one detail row, every SYS_TRAN_CALCULATION formula that mentions
        /// fieldName. It then recurses on each field it wrote, so formulas built on those fields
        /// update too. Field names are wrapped in dots inside formulas, so the LIKE pattern
        /// '*.QUANTITY.*' finds formulas using QUANTITY. Removing the dots turns, for example,
        /// .QUANTITY.*.PRICE. into the DataColumn expression QUANTITY*PRICE.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            // Returns at once when there is no header row.
            if (this.tp_order.DataTable.Rows.Count == 0)
            {
                return;
            }

            ArrayList ar = new ArrayList();

            foreach (DataRowView drv in new DataView(this.DataSet.Tables["SYS_TRAN_CALCULATION"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
            {
                // DISCOUNT_AMOUNT is left as it stands when the row's DISCOUNT_RATE is 0.
                if ((drv["field_id"].ToString() == "DISCOUNT_AMOUNT") && ((decimal)row["DISCOUNT_RATE"] == 0))
                {
                    continue;
                }

                ar.Add(drv["FIELD_ID"].ToString().Trim());

                // A temporary expression column named CALCULATION evaluates the formula on the
                // row. It is removed after each formula because a second column with the same name
                // cannot be added.
                DataColumn dc = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), drv["formula"].ToString().Replace(".", string.Empty));
                this.tp_order_detail.DataTable.Columns.Add(dc);

                this.SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                row.EndEdit();

                this.tp_order_detail.DataTable.Columns.Remove(dc);
            }

            // Recursion happens after the view loop, once for each field set here, so the view is
            // not enumerated while other formulas are being applied.
            foreach (object fieldId in ar)
            {
                this.ColumnValueChanged(row, fieldId.ToString());
            }
        }

        public void ColumnValueChanged()
        {
        }

        /// <summary>
        /// Works like the single-row overload, but applies each formula to every non-deleted detail
        /// row and has no DISCOUNT_AMOUNT exception.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (this.tp_order.DataTable.Rows.Count == 0)
            {
                return;
            }

            ArrayList ar = new ArrayList();

            foreach (DataRowView drv in new DataView(this.DataSet.Tables["SYS_TRAN_CALCULATION"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
            {
                ar.Add(drv["FIELD_ID"].ToString().Trim());

                DataColumn dc = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), drv["formula"].ToString().Replace(".", string.Empty));
                this.tp_order_detail.DataTable.Columns.Add(dc);

                // Deleted rows are skipped because their current values cannot be read or written.
                foreach (DataRow row in this.tp_order_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        this.SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                    }
                }

                this.tp_order_detail.DataTable.Columns.Remove(dc);
            }

            foreach (object fieldId in ar)
            {
                this.ColumnValueChanged(fieldId.ToString());
            }
        }

        public void ColumnValueChanged(DataRow row)
        {
        }

        /// <summary>
        /// Writes one log entry for the header when logging is on: ADD for an added row, EDIT for
        /// any other valid row, and DELETE otherwise. Each message is TRAN_ID, the date part of
        /// DEPART_DATE and ORDER_NO, joined by commas.
        /// </summary>
        private void DoLogging()
        {
            if (!this.IsLogging)
            {
                return;
            }

            if (this.tp_order.DataTable.Rows.Count > 0)
            {
                DataRow row = this.tp_order.DataTable.Rows[0];
                if (this.tp_order.IsValidRow(row))
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        Logging.Log(this.GARRERIAMain, ActionType.ADD, row["TRAN_ID"].ToString() + "," + ((DateTime)row["DEPART_DATE"]).Date + "," + row["ORDER_NO"]);
                    }
                    else
                    {
                        Logging.Log(this.GARRERIAMain, ActionType.EDIT, row["TRAN_ID"].ToString() + "," + ((DateTime)row["DEPART_DATE"]).Date + "," + row["ORDER_NO"]);
                    }
                }
                else
                {
                    // A deleted row only exposes its Original version, so the values are read from
                    // that version.
                    Logging.Log(this.GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original].ToString() + "," + ((DateTime)row["DEPART_DATE", DataRowVersion.Original]).Date + "," + row["ORDER_NO", DataRowVersion.Original]);
                }
            }
        }

        /// <summary>
        /// After the base end-edit, DEPART_DATE on a valid header is reset to ORDER_DATE whenever
        /// the two differ.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            if ((this.tp_order.IsValidRow(0)) && (DateTime.Compare((DateTime)this.tp_order.GetValue("DEPART_DATE"), (DateTime)this.tp_order.GetValue("ORDER_DATE")) != 0))
            {
                this.tp_order.SetValue("DEPART_DATE", this.tp_order.GetValue("ORDER_DATE"));
            }
        }

        /// <summary>
        /// Totals BRIDGE_COST for the row's route over the bridges listed in DM_BRIDGE_ROUTE. A
        /// bridge adds nothing when TP_MONTHLY_TICKET holds a ticket for the header vehicle, that
        /// bridge, and the month and year of DEPART_DATE. Otherwise the first
        /// TP_BRIDGE_TICKET_PRICE row whose volume band contains the header VOLUME_TOTAL is used,
        /// doubled when IS_RETURN is 1. Example: a one-way bridge at 30000 and a return bridge at
        /// 20000 give 30000 + 40000 = 70000.
        /// </summary>
        public void GetBridgeCost(DataRow row)
        {
            double BridgeCost = 0;
            string filter = "";
            DataView dvBridgePrice = null;

            // Single quotes in ROUTE_ID are doubled so the value stays inside the filter literal.
            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_BRIDGE_ROUTE", "ROUTE_ID = '" + row["ROUTE_ID"].ToString().Replace("'", "''") + "'");
            foreach (DataRow rowBr in this.DataSet.Tables["DM_BRIDGE_ROUTE"].Rows)
            {
                if (this.tp_order.DataTable.Rows.Count > 0)
                {
                    filter = "VEHICLE_ID = '" + this.tp_order.DataTable.Rows[0]["VEHICLE_ID"] + "' AND " +
                         "\r\n bridge_id = '" + rowBr["BRIDGE_ID"] + "'" +
                         "\r\n AND [MONTH] = " + Convert.ToDateTime(this.tp_order.DataTable.Rows[0]["DEPART_DATE"]).Month +
                         "\r\n AND [YEAR] =  " + Convert.ToDateTime(this.tp_order.DataTable.Rows[0]["DEPART_DATE"]).Year;
                    DataView dv = new DataView(this.DataSet.Tables["TP_MONTHLY_TICKET"], filter, "VEHICLE_ID", DataViewRowState.CurrentRows);
                    if (dv.Count <= 0)
                    {
                        // Commas become dots because DataView filter expressions parse numbers
                        // with a dot as the decimal point, whatever the current culture.
                        filter = "bridge_id = '" + rowBr["BRIDGE_ID"] + @"'
                                        AND VOLUME_MIN <= " + this.tp_order.DataTable.Rows[0]["VOLUME_TOTAL"].ToString().Replace(",", ".") + @"
                                       AND VOLUME_MAX >= " + this.tp_order.DataTable.Rows[0]["VOLUME_TOTAL"].ToString().Replace(",", ".");

                        dvBridgePrice = new DataView(this.DataSet.Tables["TP_BRIDGE_TICKET_PRICE"], filter, "", DataViewRowState.CurrentRows);
                        // Without a matching volume band, the bridge adds nothing.
                        if (dvBridgePrice.Count > 0)
                        {
                            double curTicketPrice = Convert.ToDouble(dvBridgePrice[0]["TICKET_PRICE"]);
                            if (rowBr["IS_RETURN"].ToString() == "1")
                            {
                                curTicketPrice *= 2;
                            }
                            BridgeCost += curTicketPrice;
                        }
                    }
                }
            }
            // Written even when nothing matched, so a route without bridges sets the cost to 0.
            row["BRIDGE_COST"] = BridgeCost;
        }

        /// <summary>
        /// Looks up TP_COST by the composite key ROUTE_ID plus FUEL_COST_METHOD that LoadDm sets.
        /// On a match, it copies the method, DISTANCE_PAYMENT and FUEL_PRICE (into the row's
        /// TP_COST column). Without a match, the row keeps its values. Salary points and the return
        /// date are refreshed either way.
        /// </summary>
        private void GetCost(DataRow row)
        {
            if (this.tp_order_detail.IsValidRow(row))
            {
                if (this.tp_order.IsValidRow(0))
                {
                    DataRow rowCost = this.DataSet.Tables["TP_COST"].Rows.Find(new object[] { 
                        row["ROUTE_ID"], row["FUEL_COST_METHOD"] });
                    if (rowCost != null)
                    {
                        row["FUEL_COST_METHOD"] = rowCost["FUEL_COST_METHOD"];
                        row["DISTANCE_PAYMENT"] = rowCost["DISTANCE_PAYMENT"];
                        row["TP_COST"] = rowCost["FUEL_PRICE"];
                    }
                }
            }
            this.GetSalaryPoint(row);
        }

        /// <summary>
        /// Reuses DM_ORGANIZATION when it is already in the DataSet. Otherwise it loads an
        /// active-only definition of the table, and builds the filter from whichever table it has.
        /// </summary>
        protected override string GetOrganizationFilter()
        {
            DataTable dmOrganization = null;
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                dmOrganization = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE =1");
            }
            else
            {
                dmOrganization = this.DataSet.Tables["DM_ORGANIZATION"];
            }
            return Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, dmOrganization);            
        }

        /// <summary>
        /// Computes REVENUE for a line from its TP_COST, quantity, conversion rate and two ratios,
        /// writes the result to the row and returns it. A missing or non-positive vehicle load
        /// ratio or route ratio falls back to 1, and so does a missing or zero conversion rate.
        /// </summary>
        public decimal GetRevenue(DataRow row, bool IsHasKMHD)
        {
            if (!this.tp_order.IsValidRow(row))
            {
                return 0;
            }

            decimal TPCost = Convert.ToDecimal(row["TP_COST"]);
            decimal quantity = 0;

            decimal Distance_Payment = Convert.ToDecimal(row["DISTANCE_PAYMENT"]);

            decimal VehicleLoadRatio = 1;
            DataRow rowVehicle = this.DataSet.Tables["DM_VEHICLE"].Rows.Find(this.tp_order.GetValue("VEHICLE_ID"));
            if (rowVehicle != null)
            {
                VehicleLoadRatio = (decimal)rowVehicle["VEHICLE_LOAD_RATIO"];
            }
            if (VehicleLoadRatio <= 0)
            {
                VehicleLoadRatio = 1;
            }
            decimal RouteRatio = Convert.ToDecimal(row["ROUTE_POINT_RATIO"]);
            if (RouteRatio <= 0)
            {
                RouteRatio = 1;
            }

            // When IsHasKMHD is true, DISTANCE_PAYMENT is replaced by the km_hd computed from the
            // row's distances and route points.
            if (IsHasKMHD)
            {
                Distance_Payment = TranFunctions.GetKM_hd(row["DISTANCE_INBOUND"], row["DISTANCE_OUTBOUND"], row["ROUTE_POINT_INBOUND"], row["ROUTE_POINT_OUTBOUND"]);
            }

            decimal Conversion_Rate = 1;
            // TP_ITEM_CONVERSION is looked up by ITEM_ID. Its rate scales both the outbound and
            // the inbound quantity.
            DataRow rowItemConversion = this.GetDm("TP_ITEM_CONVERSION").Rows.Find(row["ITEM_ID"]);
            if (rowItemConversion != null)
            {
                Conversion_Rate = (decimal)rowItemConversion["CONVERSION_RATE"];
            }
            if (Conversion_Rate == 0)
            {
                Conversion_Rate = 1;
            }

            //Get quantity
            if (this.tp_order.DataTable.Rows[0]["STATUS"].ToString() == TP_Status.TP_CONFIRM)
            {
                // Confirmed TANKM lines use the confirmed quantities. DKG lines use QUANTITY and
                // QUANTITY_IN in both statuses.
                if (row["FUEL_COST_METHOD"].ToString() == Tp_Cost_Method_Type.TANKM)
                {
                    quantity = Convert.ToDecimal(row["QUANTITY_CONFIRM"]) * Conversion_Rate + Convert.ToDecimal(row["QUANTITY_CONFIRM_IN"]) * Conversion_Rate;
                }
                else if (row["FUEL_COST_METHOD"].ToString() == Tp_Cost_Method_Type.DKG)
                {
                    quantity = Convert.ToDecimal(row["QUANTITY"]) * Conversion_Rate + Convert.ToDecimal(row["QUANTITY_IN"]) * Conversion_Rate;
                }
            }
            else
            {
                if (row["FUEL_COST_METHOD"].ToString() == Tp_Cost_Method_Type.TANKM)
                {
                    quantity = Convert.ToDecimal(row["QUANTITY"]) * Conversion_Rate + Convert.ToDecimal(row["QUANTITY_IN"]) * (Conversion_Rate);
                }
                else if (row["FUEL_COST_METHOD"].ToString() == Tp_Cost_Method_Type.DKG)
                {
                    quantity = Convert.ToDecimal(row["QUANTITY"]) * Conversion_Rate + Convert.ToDecimal(row["QUANTITY_IN"]) * Conversion_Rate;

                }
            }

            //Calculate revenue
            if (row["FUEL_COST_METHOD"].ToString() == Tp_Cost_Method_Type.TANKM)
            {
                decimal rev = 0;
                // TANKM revenue is TPCost × quantity / 1000 × DISTANCE_PAYMENT × both ratios,
                // rounded with TPSTVND. Example: 2000 × 10 / 1000 × 50 × 1 × 1.2 = 1200.
                rev = Functions.Round((TPCost * quantity / 1000 * Distance_Payment * (RouteRatio) * (VehicleLoadRatio)), GARRERIAMain.TPSTVND);
                row["REVENUE"] = rev;
                return rev;
            }
            else if (row["FUEL_COST_METHOD"].ToString() == Tp_Cost_Method_Type.DKG)
            {
                decimal rev = 0;
                // DKG revenue has no distance factor. Example: 2000 × 10 × 1 × 1.2 = 24000 before
                // rounding.
                rev = Functions.Round((TPCost * quantity * (RouteRatio) * (VehicleLoadRatio)), GARRERIAMain.TPSTVND);
                row["REVENUE"] = rev;
                return rev;
            }
            // With any other method, quantity stays 0, REVENUE is left untouched and its stored
            // value is returned.
            return Convert.ToDecimal(row["REVENUE"]);
        }

        /// <summary>
        /// Keeps a paired line (the item's VB_ID for this unit) right after the row. If the next
        /// line by LIST_ORDER already holds that item, its quantity is synced and recalculated. If
        /// there is no next line, or the next line is not valid, a new line is inserted just after
        /// the row, as it is when the next line holds another item. Nothing happens when the
        /// item has no pair.
        /// </summary>
        public void UpdateVB(DataRow row)
        {
            int list_order = (int)row["LIST_ORDER"];
            string vb_item_id = this.GetVBID(row["ITEM_ID"].ToString(), row["UNIT_ID"].ToString());
            // vb_op_id is the paired operation read from DM_ITEM_OP. An unknown ITEM_OP_ID leaves
            // it empty.
            DataRow rowItemOp = this.DataSet.Tables["DM_ITEM_OP"].Rows.Find(row["ITEM_OP_ID"]);
            string vb_op_id = string.Empty;
            if (rowItemOp != null)
            {
                vb_op_id = rowItemOp["VB_ITEM_OP_ID"].ToString();
            }

            // The table position directly after this row, where a new paired line is inserted.
            int current_row_index = this.tp_order_detail.DataTable.Rows.IndexOf(row);

            if (vb_item_id != string.Empty)
            {
                // Takes the next line by LIST_ORDER among the current rows, so a gap in numbering
                // still finds the following line.
                DataView dv = new DataView(this.tp_order_detail.DataTable, "LIST_ORDER>" + list_order, "LIST_ORDER ASC", DataViewRowState.CurrentRows);
                if (dv.Count > 0 && this.tp_order_detail.IsValidRow(dv[0].Row) && dv[0].Row["ITEM_ID"].ToString() == vb_item_id)
                {
                    if (dv[0].Row["ITEM_ID"].ToString() == vb_item_id)
                    {
                        dv[0].Row["QUANTITY"] = row["QUANTITY"];
                        // After copying the quantity, the paired line's formulas, item data and
                        // route data are recomputed in turn.
                        this.ColumnValueChanged(dv[0].Row, "QUANTITY");
                        this.ItemChanged(dv[0].Row);
                        this.RouteChanged(dv[0].Row);
                    }
                }
                else
                {
                    // ItemChanged fills in the units and loading price before RouteChanged copies
                    // the route data and costs. QUANTITY is copied last.
                    DataRow newrow = this.InsertDetail(1, current_row_index + 1);
                    newrow["TRIP_NO"] = row["TRIP_NO"];
                    newrow["DES_NO"] = row["DES_NO"];
                    newrow["ROUTE_ID"] = row["ROUTE_ID"];
                    newrow["ITEM_ID"] = vb_item_id;
                    newrow["ITEM_OP_ID"] = row["ITEM_OP_ID"];
                    this.ItemChanged(newrow);
                    this.RouteChanged(newrow);
                    newrow["QUANTITY"] = row["QUANTITY"];
                }
            }
        }

        /// <summary>
        /// Recalculates RETURN_DATE, but only when both the line and the header are valid.
        /// </summary>
        private void GetSalaryPoint(DataRow row)
        {
            if (this.tp_order_detail.IsValidRow(row))
            {
                if (this.tp_order.IsValidRow(0))
                {
                    this.CalculateReturnDate();
                }
            }
        }

        /// <summary>
        /// Returns the distinct TRIP_NO values of valid lines in first-seen order. InList is a
        /// linear membership test. Example: trips 2, 1, 2 give [2, 1].
        /// </summary>
        private List<int> GetTripList()
        {
            List<int> triplist = new List<int>();
            foreach (DataRow row in this.tp_order_detail.DataTable.Rows)
            {
                if (this.tp_order_detail.IsValidRow(row))
                {

                    if (!this.InList(triplist, (int)(row["TRIP_NO"])))
                    {
                        triplist.Add((int)(row["TRIP_NO"]));
                    }
                }
            }
            return triplist;
        }

        private bool InList(List<int> triplist, int trip)
        {
            for (int i = 0; i < triplist.Count; i++)
            {
                if (triplist[i] == trip)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Registers defaults for the config values this manager reads: TRAN_NO_BY_ORGANIZATION
        /// switched off, and TRAN_ID_INVOICE.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            this.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", false);
            this.InsertConfigValue("TRAN_ID_INVOICE", "STRING", "BH");
        }

        /// <summary>
        /// Copies the item's unit into both UNIT_ID and UNIT_ID_WH, and its extra unit into
        /// EXTRA_UNIT_ID. It then takes UPLOADING_UNIT_PRICE from the newest TP_LOADING_COST entry
        /// for that item and the user's organization whose VALID_DATE is on or before DEPART_DATE.
        /// An unknown item changes nothing, and a missing cost entry leaves the price as it was;
        /// the edit is ended in both cases.
        /// </summary>
        public void ItemChanged(DataRow row)
        {
            DataRow rowItem = this.DataSet.Tables["DM_ITEM"].Rows.Find(row["ITEM_ID"]);
            if (rowItem != null)
            {
                row["UNIT_ID"] = rowItem["UNIT_ID"];
                row["UNIT_ID_WH"] = rowItem["UNIT_ID"];
                row["EXTRA_UNIT_ID"] = rowItem["UNIT_ID_EXTRA"];

                // Sorting by VALID_DATE DESC puts the latest applicable entry at index 0. Example:
                // entries valid from two earlier months yield the more recent one, and an entry
                // dated after departure is filtered out.
                DataView dv = new DataView(this.DataSet.Tables["TP_LOADING_COST"], "ITEM_ID='" + row["ITEM_ID"].ToString() + "' and ORGANIZATION_ID='"+this.GARRERIAMain.UserInfo.OrganizationID+"' AND VALID_DATE <= " + Functions.ParseDateFilter((DateTime)this.tp_order.GetValue("DEPART_DATE")), "VALID_DATE DESC", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    row["UPLOADING_UNIT_PRICE"] = (decimal)dv[0]["COST"];
                }
            }
            row.EndEdit();
        }

        /// <summary>
        /// Loads DM_ITEM_VB on first use. Returns the VB_ID of the first active entry for the item
        /// and unit, or an empty string when there is none, which UpdateVB treats as no pair.
        /// </summary>
        public string GetVBID(string itemid, string unitid)
        {
            if (this.DataSet.Tables.IndexOf("DM_ITEM_VB") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_VB", "ITEM_ID,UNIT_ID,VB_ID", "ACTIVE=1");
            }
            DataView dv = new DataView(this.DataSet.Tables["DM_ITEM_VB"], "ITEM_ID='" + itemid + "' and UNIT_ID='" + unitid + "'", string.Empty, DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return dv[0]["VB_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Switches to the confirmation of the current order number. When a confirmed record with
        /// that ORDER_NO and a DEPART_DATE in the current year exists, the data is cleared, TranId
        /// is set to TP_ORDER and that record is loaded. Otherwise the loaded order is turned into
        /// a confirmation in place: STATUS is set to confirmed, and each valid line copies QUANTITY
        /// and QUANTITY_IN into the confirm columns.
        /// </summary>
        public void LoadConfirm()
        {
            if (this.tp_order.IsValidRow(0))
            {
                // The order number is read before ClearData can empty the header.
                string orderno = this.tp_order.DataTable.Rows[0]["ORDER_NO"].ToString();
                string strsql = "select PR_KEY from TP_ORDER WHERE ORDER_NO=" + this.GARRERIAMain.BuildParameterName("ORDER_NO") + " AND STATUS='" + TP_Status.TP_CONFIRM + "' AND DEPART_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear)
                            + " AND DEPART_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ORDER_NO", DbType.String, orderno);
                DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "TP_ORDER");
                if (dt.Rows.Count > 0)
                {
                    object pr_key = dt.Rows[0]["PR_KEY"];
                    this.ClearData();
                    this.TranId = TPTranIDType.TP_ORDER;
                    this.ChangeTranId();
                    this.LoadRecordWithPrkey((Guid)pr_key);
                }
                else
                {
                    // ChangeTranId reloads the defaults before the header's TRAN_ID, ORDER_NO and
                    // STATUS are written, so these three values are not overwritten by the
                    // defaults.
                    this.ChangeTranId();
                    this.tp_order.DataTable.Rows[0]["TRAN_ID"] = this.TranId;
                    this.tp_order.DataTable.Rows[0]["ORDER_NO"] = orderno;
                    this.tp_order.DataTable.Rows[0]["STATUS"] = TP_Status.TP_CONFIRM;

                    foreach (DataRow row in this.tp_order_detail.DataTable.Rows)
                    {
                        if (this.tp_order_detail.IsValidRow(row))
                        {
                            row["QUANTITY_CONFIRM"] = row["QUANTITY"];
                            row["QUANTITY_CONFIRM_IN"] = row["QUANTITY_IN"];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads each reference table only when the DataSet does not hold it yet, so repeated calls
        /// are cheap and tables already present are kept. DM_ORGANIZATION comes first because the
        /// later organization filters are built from it. Primary keys are set on the tables that
        /// other methods search with Rows.Find.
        /// </summary>
        public override void LoadDm()
        {
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE=1");
            }

            if (this.DataSet.Tables.IndexOf("DM_BRIDGE_ROUTE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "DM_BRIDGE_ROUTE");
            }

            if (this.DataSet.Tables.IndexOf("DM_ROUTE_POINT") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_ROUTE_POINT", Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]));
            }

            if (this.DataSet.Tables.IndexOf("DM_VEHICLE") < 0)
            {
                if (this.DataSet.Tables.IndexOf("DM_VEHICLE") < 0)
                {
                    // The system variable VEHICLE_BY_ORGANIZATION narrows the vehicles to the
                    // user's organizations.
                    if (Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION")))
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VEHICLE", "*", "ACTIVE=1 AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]));
                    }
                    else
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VEHICLE", "*", "ACTIVE=1");
                    }
                }
            }

            if (this.DataSet.Tables.IndexOf("DM_VEHICLE_TYPE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_VEHICLE_TYPE", "ACTIVE = 1");
            }
            if (this.DataSet.Tables.IndexOf("DM_VEHICLE_QUALITY") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_VEHICLE_QUALITY", "ACTIVE = 1");
            }

            if (this.DataSet.Tables.IndexOf("DM_ROUTE") < 0)
            {

                string strSQL = TranFunctions.GetSQLValidate("ROUTE_ID", "DM_ROUTE", "ACTIVE=1 AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]));
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "DM_ROUTE");
                // The key on ROUTE_ID lets RouteChanged find a route with Rows.Find.
                this.DataSet.Tables["DM_ROUTE"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["DM_ROUTE"].Columns["ROUTE_ID"] };
            }

            if (this.DataSet.Tables.IndexOf("TP_CONSUMPTION_PUMP") < 0)
            {
                string strSQL = TranFunctions.GetSQLValidate("VEHICLE_TYPE_ID", "TP_CONSUMPTION_PUMP", Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]));
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TP_CONSUMPTION_PUMP");
                this.DataSet.Tables["TP_CONSUMPTION_PUMP"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["TP_CONSUMPTION_PUMP"].Columns["VEHICLE_TYPE_ID"] };
            }

            if (this.DataSet.Tables.IndexOf("TP_LOADING_COST") < 0)
            {
                // The organization is passed as a parameter, so only the user's own loading costs
                // are loaded.
                string strsql = "SELECT * FROM TP_LOADING_COST WHERE ORGANIZATION_ID=" + this.GARRERIAMain.BuildParameterName("ORGANIZATION_ID");
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, this.GARRERIAMain.UserInfo.OrganizationID);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TP_LOADING_COST");
            }

            if (this.DataSet.Tables.IndexOf("TP_BRIDGE_TICKET_PRICE") < 0)
            {
                // For each bridge and volume band, keeps the price rows with the latest valid_date
                // that is not after the server's current date.
                string strsql = @"select a.* from TP_BRIDGE_TICKET_PRICE a,
                                            (select bridge_id,MAX(valid_date) valid_date,volume_min,volume_max from
                                            TP_BRIDGE_TICKET_PRICE where valid_date <= getdate() group by bridge_id,volume_min,volume_max) b
                                            where a.bridge_id = b.bridge_id and a.valid_date = b.valid_date and a.volume_min = b.volume_min
                                            and a.volume_max = b.volume_max";
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TP_BRIDGE_TICKET_PRICE");
            }

            if (this.DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,ITEM_CLASS_ID,UNIT_ID,UNIT_ID_EXTRA", "1=1");
            }

            if (this.DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME,TRANSFER_ITEM_OP_ID,OP_TYPE,VB_ITEM_OP_ID", "ACTIVE=1");
            }

            if (this.DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "1=1");
            }

            if (this.DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME", "1=1");
            }

            if (this.DataSet.Tables.IndexOf("TP_ITEM_CONVERSION") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "TP_ITEM_CONVERSION", "ITEM_ID,CONVERSION_RATE", "1=1");
            }

            if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE_INFO", "*", "1=1");
                // Keyed by EMPLOYEE_ID so that VehicleChanged can find the driver's name.
                this.DataSet.Tables["HR_EMPLOYEE_INFO"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["HR_EMPLOYEE_INFO"].Columns["EMPLOYEE_ID"] };
            }

            if (this.DataSet.Tables.IndexOf("DM_VEHICLE_DRIVER") < 0)
            {
                string strSQL = TranFunctions.GetSQLValidate("VEHICLE_ID", "DM_VEHICLE_DRIVER", "ACTIVE=1");
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "DM_VEHICLE_DRIVER");
                // Keyed by VEHICLE_ID, which gives one driver lookup per vehicle in
                // VehicleChanged.
                this.DataSet.Tables["DM_VEHICLE_DRIVER"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["DM_VEHICLE_DRIVER"].Columns["VEHICLE_ID"] };
            }

            if (this.DataSet.Tables.IndexOf("TP_FUEL_CONSUMPTION") < 0)
            {
                string strSQL = TranFunctions.GetSQLValidate("VEHICLE_TYPE_ID,VEHICLE_QUALITY_ID,IS_NON_ITEM", "TP_FUEL_CONSUMPTION", Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]));
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TP_FUEL_CONSUMPTION");
                // The three-part key lets fuel lookups find a row by vehicle type, vehicle quality
                // and IS_NON_ITEM.
                this.DataSet.Tables["TP_FUEL_CONSUMPTION"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["TP_FUEL_CONSUMPTION"].Columns["VEHICLE_TYPE_ID"], this.DataSet.Tables["TP_FUEL_CONSUMPTION"].Columns["VEHICLE_QUALITY_ID"], this.DataSet.Tables["TP_FUEL_CONSUMPTION"].Columns["IS_NON_ITEM"] };
            }

            if (this.DataSet.Tables.IndexOf("TP_MONTHLY_TICKET") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "TP_MONTHLY_TICKET", "1=1");
            }

            if (this.DataSet.Tables.IndexOf("DM_BRIDGE_ROUTE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_BRIDGE_ROUTE", "1=0");
            }

            if (this.DataSet.Tables.IndexOf("DM_VEHICLE_OIL_RATE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_VEHICLE_OIL_RATE", "1=1");
            }

                if (this.DataSet.Tables.IndexOf("TP_COST") < 0)
                {
                    string strSQL = TranFunctions.GetSQLValidate("ROUTE_ID, FUEL_COST_METHOD", "TP_COST", "1=1");
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TP_COST");
                    // The composite key matches the two values that GetCost passes to Rows.Find.
                    this.DataSet.Tables["TP_COST"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["TP_COST"].Columns["ROUTE_ID"], this.DataSet.Tables["TP_COST"].Columns["FUEL_COST_METHOD"] };
                }
            
        }

        /// <summary>
        /// Replaces the current data with the TP_ORDER-type record that has the same order number
        /// and a DEPART_DATE in the current year. When there is no such record, nothing changes.
        /// </summary>
        public void LoadOrder()
        {
            if (this.tp_order.IsValidRow(0))
            {
                string orderno = this.tp_order.DataTable.Rows[0]["ORDER_NO"].ToString();
                string strsql = "select PR_KEY from TP_ORDER WHERE ORDER_NO=" + this.GARRERIAMain.BuildParameterName("ORDER_NO") + " AND TRAN_ID='" + TPTranIDType.TP_ORDER + "' AND DEPART_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear)
                            + " AND DEPART_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ORDER_NO", DbType.String, orderno);
                DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "TP_ORDER");
                if (dt.Rows.Count > 0)
                {
                    object pr_key = dt.Rows[0]["PR_KEY"];
                    this.ClearData();
                    this.TranId = TPTranIDType.TP_ORDER;
                    this.ChangeTranId();
                    this.LoadRecordWithPrkey(pr_key);
                }
            }
        }

        /// <summary>
        /// Reloads the reference tables unconditionally, unlike LoadDm, and sets the primary keys
        /// again after each SQL load.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "DM_BRIDGE_ROUTE");
            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_VEHICLE", "ACTIVE = 1");
            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_VEHICLE_TYPE", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_VEHICLE_QUALITY", "ACTIVE=1");


            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME,TRANSFER_ITEM_OP_ID,OP_TYPE,VB_ITEM_OP_ID", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_ROUTE", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_SHIPPING_METHOD", "SHIPPING_METHOD_ID,SHIPPING_METHOD_NAME", "1=1");

            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,ITEM_CLASS_ID,UNIT_ID,UNIT_ID_EXTRA", "1=1");

            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");

            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "1=1");

            this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "DM_ROUTE_POINT");

            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "TP_MONTHLY_TICKET", "1=1");
            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "TP_BRIDGE_TICKET_PRICE", "1=1");

            string strSQL = TranFunctions.GetSQLValidate("VEHICLE_ID,DRIVER_ID", "DM_VEHICLE_DRIVER", "IS_ACTIVE=1");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "DM_VEHICLE_DRIVER");
            this.DataSet.Tables["DM_VEHICLE_DRIVER"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["DM_VEHICLE_DRIVER"].Columns["VEHICLE_ID"] };

            strSQL = TranFunctions.GetSQLValidate("ROUTE_ID", "DM_ROUTE", "1=1");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "DM_ROUTE");
            this.DataSet.Tables["DM_ROUTE"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["DM_ROUTE"].Columns["ROUTE_ID"] };

            strSQL = TranFunctions.GetSQLValidate("ROUTE_ID", "TP_COST", "1=1");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TP_COST");
            this.DataSet.Tables["TP_COST"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["TP_COST"].Columns["ROUTE_ID"] };
            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_VEHICLE_OIL_RATE", "1=1");

            strSQL = TranFunctions.GetSQLValidate("ITEM_CLASS_ID,ITEM_ID,IS_FOLLOW_CLASS", "TP_LOADING_COST", Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]));
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TP_LOADING_COST");
            this.DataSet.Tables["TP_LOADING_COST"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["TP_LOADING_COST"].Columns["ITEM_CLASS_ID"], this.DataSet.Tables["TP_LOADING_COST"].Columns["ITEM_ID"], this.DataSet.Tables["TP_LOADING_COST"].Columns["IS_FOLLOW_CLASS"] };
        }

        /// <summary>
        /// Only detail lines are pruned; the header is left alone.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            this.tp_order_detail.RemoveEmptyRows();
        }

        /// <summary>
        /// For a valid line under a valid header, copies distances, route points, salary point,
        /// name, shipping detail and route ratio from DM_ROUTE. It then always refreshes cost and
        /// return date, the trip's DISTANCE_MAX flag and BRIDGE_COST, in that order.
        /// </summary>
        public void RouteChanged(DataRow row)
        {
            DataRow rowRoute = this.DataSet.Tables["DM_ROUTE"].Rows.Find(row["ROUTE_ID"]);

            if (this.tp_order_detail.IsValidRow(row) && this.tp_order.IsValidRow(0) && rowRoute != null)
            {

                row["DESCRIPTION"] = rowRoute["ROUTE_NAME"];
                row["DISTANCE_INBOUND"] = rowRoute["DISTANCE_INBOUND"];
                row["DISTANCE_OUTBOUND"] = rowRoute["DISTANCE_OUTBOUND"];
                row["ROUTE_POINT_INBOUND"] = rowRoute["ROUTE_POINT_INBOUND"];
                row["ROUTE_POINT_OUTBOUND"] = rowRoute["ROUTE_POINT_OUTBOUND"];
                row["SALARY_POINT"] = rowRoute["SALARY_POINT"];

                row["ROUTE_ID"] = rowRoute["ROUTE_ID"];
                row["DESCRIPTION"] = rowRoute["ROUTE_NAME"];
                // SHIPPING_PR_DETAIL_NAME is looked up only when the shipping detail id actually
                // changes.
                if (row["SHIPPING_PR_DETAIL_ID"].ToString() != rowRoute["SHIPPING_PR_DETAIL_ID"].ToString())
                {
                    row["SHIPPING_PR_DETAIL_ID"] = rowRoute["SHIPPING_PR_DETAIL_ID"];
                    row["SHIPPING_PR_DETAIL_NAME"] = this.GARRERIAMain.TableManager.GetRowValueByColumn(this.GetDm("DM_PR_DETAIL"), "DM_PR_DETAIL", "PR_DETAIL_NAME", row["SHIPPING_PR_DETAIL_ID"].ToString());
                }
                row["ROUTE_POINT_RATIO"] = rowRoute["ROUTE_POINT_RATIO"];              
            }
            this.GetCost(row);
            this.SetMaxDistance(Convert.ToInt32(row["TRIP_NO"]));            
             this.GetBridgeCost(row);
        }

        /// <summary>
        /// Used by both ColumnValueChanged overloads to write a formula result into the named
        /// column.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            fieldname.ToUpper();
            row[fieldname] = value;
        }

        /// <summary>
        /// For one trip, zeroes DISTANCE_MAX, FUEL_NON_ITEM, FUEL_HAS_ITEM and SALARY_POINT on
        /// every valid line, then sets DISTANCE_MAX to 1 on the line with the largest
        /// DISTANCE_INBOUND. The strict &gt; keeps the first of tied lines, and the start value of
        /// -1 lets a line with zero distance still be chosen. Example: inbound distances 12, 30, 30
        /// mark the second line.
        /// </summary>
        private void SetMaxDistance(int trip)
        {
            decimal max_distance = -1;
            DataRow row_max = null;
            foreach (DataRow row in this.tp_order_detail.DataTable.Rows)
            {
                if (this.tp_order_detail.IsValidRow(row) && (int)(row["TRIP_NO"]) == trip)
                {
                    row["DISTANCE_MAX"] = 0;
                    row["FUEL_NON_ITEM"] = 0;
                    row["FUEL_HAS_ITEM"] = 0;
                    row["SALARY_POINT"] = 0;
                    if ((decimal)row["DISTANCE_INBOUND"] > max_distance)
                    {
                        max_distance = (decimal)row["DISTANCE_INBOUND"];
                        row_max = row;
                    }
                }
            }
          
            // A trip with no valid lines gets no mark.
            if (row_max != null)
            {
                row_max["DISTANCE_MAX"] = 1;
            }
            
        }

        /// <summary>
        /// The order matters: the lock check runs first, Calculate stores fuel, loading cost and
        /// revenue before the base save writes the rows, and logging follows the save.
        /// </summary>
        public override void UpdateData()
        {
            this.CheckLock();
            this.Calculate();
            base.UpdateData();
            this.DoLogging();
        }

        /// <summary>
        /// Within the given transaction, copies the header STATUS to every TP_ORDER-type record
        /// with the same ORDER_NO.
        /// </summary>
        private void UpdateTPOrder(DbTransaction tran)
        {
            if (this.tp_order.IsValidRow(0))
            {
                string orderno = this.tp_order.DataTable.Rows[0]["ORDER_NO"].ToString();
                string strsql = "update TP_ORDER SET STATUS=" + this.GARRERIAMain.BuildParameterName("STATUS") + " where ORDER_NO=" + this.GARRERIAMain.BuildParameterName("ORDER_NO") + " AND TRAN_ID='" + TPTranIDType.TP_ORDER + "'";
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, this.tp_order.DataTable.Rows[0]["STATUS"]);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ORDER_NO", DbType.String, orderno);
                this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
            }
        }

        /// <summary>
        /// Copies the vehicle's hire flag, engine type, team, type, quality and total volume into
        /// the header, plus the assigned driver and the driver's name when they are found. It also
        /// writes the vehicle's mapped job into JOB_ID on the detail rows. An unknown vehicle
        /// changes nothing.
        /// </summary>
        public void VehicleChanged(string vehicleid)
        {
            if (this.tp_order.IsValidRow(0))
            {
                DataRow rowVehicle = this.DataSet.Tables["DM_VEHICLE"].Rows.Find(vehicleid);
                if (rowVehicle != null)
                {
                    this.tp_order.DataTable.Rows[0]["IS_HIRE_OUTSIDE"] = rowVehicle["IS_HIRE_OUTSIDE"];
                    this.tp_order.DataTable.Rows[0]["ENGINE_TYPE"] = rowVehicle["ENGINE_TYPE"];
                    this.tp_order.DataTable.Rows[0]["VEHICLE_TEAM_ID"] = rowVehicle["VEHICLE_TEAM_ID"];
                    this.tp_order.DataTable.Rows[0]["VEHICLE_TYPE_ID"] = rowVehicle["VEHICLE_TYPE_ID"];
                    this.tp_order.DataTable.Rows[0]["VEHICLE_QUALITY_ID"] = rowVehicle["VEHICLE_QUALITY_ID"];
                    this.tp_order.DataTable.Rows[0]["VOLUME_TOTAL"] = rowVehicle["VOLUME_TOTAL"];
                    DataRow rowDriver = this.DataSet.Tables["DM_VEHICLE_DRIVER"].Rows.Find(vehicleid);
                    if (rowDriver != null)
                    {
                        this.tp_order.DataTable.Rows[0]["DRIVER_ID"] = rowDriver["DRIVER_ID"];

                        DataRow rowEmp = this.DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(rowDriver["DRIVER_ID"]);
                        if (rowEmp != null)
                        {
                            this.tp_order.DataTable.Rows[0]["DRIVER_NAME"] = rowEmp["EMPLOYEE_NAME"];
                        }
                    }
                    string jobid = Dm_Job_Mapping.GetJob(this.GARRERIAMain, vehicleid);
                    foreach (var row in this.tp_order_detail.DataTable.Rows)
                    {
                        ((DataRow)row)["JOB_ID"] = jobid;
                    }
                }
            }
        }

        /// <summary>
        /// Picks a unit cost from TP_LOADING_COST and passes it, together with amount_shell, to
        /// TranFunctions.GetLoadingCost. An item-specific row (IS_FOLLOW_CLASS "0") wins and ends
        /// the scan. Until then, the last class-wide row (IS_FOLLOW_CLASS "1") for the item's class
        /// holds. With neither, the cost is 0.
        /// </summary>
        public decimal GetLoadingCost(string item_id, int amount_shell)
        {
            decimal temp = 0;
            DataRow rowItem = this.DataSet.Tables["DM_ITEM"].Rows.Find(item_id);
            string classid = "";
            // For an unknown item, classid stays empty, so only class-wide rows with an empty
            // ITEM_CLASS_ID can match.
            if (rowItem != null)
            {
                classid = rowItem["ITEM_CLASS_ID"].ToString();
            }
            foreach (DataRow row in this.DataSet.Tables["TP_LOADING_COST"].Rows)
            {
                if (row["ITEM_CLASS_ID"].ToString() == classid && row["IS_FOLLOW_CLASS"].ToString() == "1")
                {
                    temp = Convert.ToDecimal(row["COST"]);
                }
                if (row["ITEM_ID"].ToString() == item_id && row["IS_FOLLOW_CLASS"].ToString()=="0")
                {
                    temp = Convert.ToDecimal(row["COST"]);
                    break;
                }
            }
            return TranFunctions.GetLoadingCost(amount_shell, temp);
        }

        /// <summary>
        /// Sets UPLOADING_COST to half of the total quantity times UPLOADING_UNIT_PRICE, rounded to
        /// whole units. Once the order is confirmed, the confirmed quantities are used. Example:
        /// (10 + 2) × 500 / 2 = 3000.
        /// </summary>
        public void GetLoadingCost(DataRow row)
        {
            if (tp_order.DataTable.Rows[0]["STATUS"].ToString() != TP_Status.TP_CONFIRM)
            {
                row["UPLOADING_COST"] = Functions.Round(((decimal)row["QUANTITY"] + (decimal)row["QUANTITY_IN"]) * (decimal)row["UPLOADING_UNIT_PRICE"] / 2, 0);
            }
            else
            {
                row["UPLOADING_COST"] = Functions.Round(((decimal)row["QUANTITY_CONFIRM"] + (decimal)row["QUANTITY_CONFIRM_IN"]) * (decimal)row["UPLOADING_UNIT_PRICE"] / 2, 0);
            }
            row.EndEdit();
        }

        /// <summary>
        /// For detail set 1 under a valid header, presets JOB_ID from the vehicle's job mapping
        /// when one exists. It also recomputes route ratios, because a new line changes its trip's
        /// line count.
        /// </summary>
        public override DataRow AddNewDetail(int detailID)
        {
            DataRow row = base.AddNewDetail(detailID);
            if (detailID == 1)
            {
                if (this.tp_order.IsValidRow(0))
                {
                    string jobid = Dm_Job_Mapping.GetJob(this.GARRERIAMain, this.tp_order.GetValue("VEHICLE_ID").ToString());
                    if (jobid != string.Empty)
                    {
                        row["JOB_ID"]= jobid;
                    }                  
                    this.UpdateRouteRatio();
                }
            }
            return row;
        }

        /// <summary>
        /// Applies the same JOB_ID preset as AddNewDetail, at a given position. Route ratios are
        /// not recomputed here.
        /// </summary>
        public override DataRow InsertDetail(int detailID, int pos)
        {
            DataRow row = base.InsertDetail(detailID, pos);
            if (detailID == 1)
            {
                if (this.tp_order.IsValidRow(0))
                {
                    string jobid = Dm_Job_Mapping.GetJob(this.GARRERIAMain, this.tp_order.GetValue("VEHICLE_ID").ToString());
                    if (jobid != string.Empty)
                    {
                        row["JOB_ID"]= jobid;
                    }
                }
            }
            return row;
        }

        /// <summary>
        /// When invoice lines exist and have changed, rebuilds all detail lines from them. A copy
        /// of the invoice table is grouped by PR_DETAIL_ID, PR_DETAIL_NAME, ITEM_ID and UNIT_ID
        /// over QUANTITY and QUANTITY_ORIG, so the live invoice table is left untouched. Every
        /// existing line is then deleted and one line is added per group.
        /// </summary>
        public void UpdateTPOrderDetail()
        {
            if (this.sale_invoice.DataTable.Rows.Count > 0)
            {
                if (this.sale_invoice.HasChanged())
                {
                    DataSet ds = new DataSet();
                    ds.Tables.Add(this.sale_invoice.DataTable.Copy());
                    // Accepting changes on the copy marks its rows Unchanged before grouping; the
                    // original table's row states are not affected.
                    ds.AcceptChanges();
                    Functions.GroupTable(ds, this.sale_invoice.TableName, this.sale_invoice.TableName, "PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,UNIT_ID", "QUANTITY,QUANTITY_ORIG");
                    this.tp_order_detail.DeleteAll();
                    foreach (DataRow row0 in ds.Tables[this.sale_invoice.TableName].Rows)
                    {
                        DataRow row = this.AddNewDetail(1);
                        // The route is derived from the shipping detail, and RouteChanged runs
                        // only when a route was found.
                        row["ROUTE_ID"] = this.GetRoute(row0["PR_DETAIL_ID"].ToString());
                        if (row["ROUTE_ID"].ToString().Trim() != string.Empty)
                        {
                            this.RouteChanged(row);
                        }
                        row["SHIPPING_PR_DETAIL_ID"] = row0["PR_DETAIL_ID"];
                        row["SHIPPING_PR_DETAIL_NAME"] = row0["PR_DETAIL_NAME"];

                        row["ITEM_ID"] = row0["ITEM_ID"];
                        this.ItemChanged(row);

                        // UNIT_ID is set after ItemChanged, which writes the item's default unit.
                        // QUANTITY_QD is recomputed again once the quantity is in place.
                        row["UNIT_ID"] = row0["UNIT_ID"];
                        this.SetQuantityWH(row);

                        row["QUANTITY"] = row0["QUANTITY"];
                        this.SetQuantityWH(row);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first DM_ROUTE route whose SHIPPING_PR_DETAIL_ID matches, or an empty
        /// string.
        /// </summary>
        public string GetRoute(string prdetailid)
        {
            DataView dvRoute = new DataView(this.GetDm("DM_ROUTE"), "SHIPPING_PR_DETAIL_ID='" + prdetailid + "'", "", DataViewRowState.CurrentRows);
            if (dvRoute.Count > 0)
            {
                return dvRoute[0]["ROUTE_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// For each valid line, counts the non-deleted lines on its trip and looks up
        /// DM_ROUTE_RATIO with NO_POINT equal to that count. The ratio found, with 0 taken as 1, is
        /// written to every non-deleted line of the trip. Example: a trip with three lines and a
        /// NO_POINT 3 entry of 1.2 gets 1.2 on all three. When no entry exists for the count, the
        /// trip's ratios are left as they are.
        /// </summary>
        public void UpdateRouteRatio()
        {
            foreach (DataRow row in this.tp_order_detail.DataTable.Rows)
            {
                if (this.tp_order_detail.IsValidRow(row))
                {
                    // DM_ROUTE_RATIO is loaded once, on first need.
                    if (this.DataSet.Tables["DM_ROUTE_RATIO"] == null)
                    {
                        this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_ROUTE_RATIO"), this.DataSet, "DM_ROUTE_RATIO");
                    }
                    int no = 0;
                    foreach (var row1 in this.tp_order_detail.DataTable.Rows)
                    {
                        if (((DataRow)row1).RowState != DataRowState.Deleted && (int)((DataRow)row1)["TRIP_NO"] == (int)row["TRIP_NO"])
                            no++;
                    }
                    DataView dv = new DataView(this.DataSet.Tables["DM_ROUTE_RATIO"], "NO_POINT=" + no, string.Empty, DataViewRowState.CurrentRows);
                    if (dv.Count != 0)
                    {
                        decimal route_ratio = (decimal)dv[0]["ROUTE_RATIO"];
                        if (route_ratio == 0)
                        {
                            route_ratio = 1;
                        }
                        foreach (DataRow row1 in this.tp_order_detail.DataTable.Rows)
                        {
                            if (row1.RowState != DataRowState.Deleted && (int)row1["TRIP_NO"] == (int)row["TRIP_NO"])
                            {
                                row1["ROUTE_POINT_RATIO"] = route_ratio;
                            }
                        }
                    }
                }
            }
        }
    }
}

/*
 * Builds a per-driver salary report from confirmed trips in the report period. Trip rows are
 * loaded into Template_Table_Tmp, and each is matched to the newest 'LXE' salary tier for its
 * organization, route and volume. Rows are then merged by organization, route, driver, tier,
 * shipping detail and payment distance, with TRIP_NUMBER totalled, and SALARY_AMOUNT is set to
 * price times trips. One bold subtotal row per organization and driver is then appended from the
 * TOTAL table, marked SYSORDER '000' against '011' for detail rows.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
namespace GARRERIA.TransportReport.TP
{
    [Serializable]
    public class Rpt_TP_Driver_Salary : GARRERIAReport
    {
        public Rpt_TP_Driver_Salary(string report_id, GARRERIAMain garreriaMain)
            : base(report_id, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            // If reading STR_ITEM_ID throws, this empty default stays and the filter built below
            // becomes (ITEM_ID LIKE '%').
            string str_Item_Id = string.Empty;
            string Where_Item = string.Empty;
            try
            {
                str_Item_Id = Sys_Report_Config.GetConfigValue("STR_ITEM_ID").ToString();
            }
            catch
            {

            }
            // Turns the comma-separated prefix list into OR'ed LIKE clauses, doubling quotes first
            // so they stay inside the literal; for example "A,B" ends as (ITEM_ID LIKE 'A%' OR
            // ITEM_ID LIKE 'B%').
            Where_Item = str_Item_Id.Replace("'", "''").Replace(",", "%' OR ITEM_ID LIKE '");
            // Each "????" becomes two bracket character classes, so a prefix written AB????
            // matches AB followed by two letters or digits.
            Where_Item = Where_Item.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            Where_Item = "(ITEM_ID LIKE '" + Where_Item + "%')";
            //Mã tuyến , Đơn vị, Ngày , số chuyến
            GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");

            // Every trip row starts with TRIP_NUMBER 1.00, so summing it during grouping counts
            // trips; the shared filter's PR_DETAIL_ID is renamed to the view's
            // SHIPPING_PR_DETAIL_ID.
            string sql = "SELECT '011' AS SYSORDER, ORGANIZATION_ID, PR_KEY, ROUTE_ID, ROUTE_NAME, SHIPPING_PR_DETAIL_ID, " +
                    "PR_DETAIL_NAME, DRIVER_ID , DRIVER_NAME, VEHICLE_ID, VOLUME_TOTAL, DISTANCE_PAYMENT, DEPART_DATE, 1.00 AS TRIP_NUMBER " +
                    "  FROM  TP_ORDER_VIEW  WHERE DRIVER_ID  <> '' and   STATUS = 'TP_CONFIRM'" +
                    " AND DISTANCE_MAX = 1  AND DEPART_DATE BETWEEN " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                    " AND " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND " + Where_Item + " AND " +
                    this.FilterStringWithoutOrganization.Replace("PR_DETAIL_ID", "SHIPPING_PR_DETAIL_ID") +
                    @"
                                        ORDER BY DRIVER_ID, VEHICLE_ID, ROUTE_ID, SHIPPING_PR_DETAIL_ID ";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);

            // Loads every 'LXE' tier valid on or before the period end; the per-row lookup below
            // narrows this to each trip's departure date.
            sql = "SELECT ORGANIZATION_ID, ROUTE_ID, VOLUME_TOTAL_FROM, " +
                "VOLUME_TOTAL_TO, PRICE, VALID_DATE " +
                " FROM  tp_salary_cost "+
                " WHERE PRICE_TYPE = 'LXE'   AND VALID_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TP_SALARY_COST");

            // These columns default to 0, so a trip with no matching tier keeps price 0 and ends
            // with a zero salary.
            DataColumn dc = new DataColumn("VOLUME_TOTAL_FROM", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("VOLUME_TOTAL_TO", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("PRICE", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            DataView dv = null;

            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Keeps tiers for the trip's route and organization whose range contains
                // VOLUME_TOTAL at both ends and that are valid by departure; sorting VALID_DATE
                // descending makes dv[0] the newest. Invariant formatting keeps a dot decimal
                // separator in the filter. A volume of 12 with tiers 10–15 and 15–20 matches only
                // the first; a volume of 15 matches both, and the newer tier wins.
                dv = new DataView(this.DataSet.Tables["TP_SALARY_COST"],
                    "ROUTE_ID = '" + row["ROUTE_ID"].ToString() +
                    "' AND VOLUME_TOTAL_FROM <= " + ((decimal)row["VOLUME_TOTAL"]).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    " AND VOLUME_TOTAL_TO >= " + ((decimal)row["VOLUME_TOTAL"]).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    " AND ORGANIZATION_ID = '" + row["ORGANIZATION_ID"].ToString() + "'" +
                    " AND VALID_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDateFilter((DateTime)row["DEPART_DATE"]) + " ",
                    "VALID_DATE DESC",
                    DataViewRowState.CurrentRows);

                if (dv.Count > 0)
                {
                    row["VOLUME_TOTAL_FROM"] = dv[0]["VOLUME_TOTAL_FROM"];
                    row["VOLUME_TOTAL_TO"] = dv[0]["VOLUME_TOTAL_TO"];
                    row["PRICE"] = dv[0]["PRICE"];
                }

            }

            // Regroups the table in place on tier and trip keys, totalling TRIP_NUMBER, so three
            // trips of one driver on the same route and tier become one row with TRIP_NUMBER 3.
            Functions.GroupTable(this.DataSet,
                Template_Table_Tmp,
                Template_Table_Tmp,
                "ORGANIZATION_ID, ROUTE_ID, DRIVER_ID, VOLUME_TOTAL_FROM," +
                "VOLUME_TOTAL_TO, PRICE, SHIPPING_PR_DETAIL_ID,DISTANCE_PAYMENT ",
                "TRIP_NUMBER");

            dc = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
            dc.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("SALARY_AMOUNT", System.Type.GetType("System.Decimal"));
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("SYSORDERGROUP", System.Type.GetType("System.String"));
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            decimal m_price = 0;
            decimal m_so_chuyen = 0;

            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (row["PRICE"] != null)
                {
                    m_price = (decimal)row["PRICE"];
                }
                else
                {
                    m_price = 0;
                }
                if (row["TRIP_NUMBER"] != null)
                {
                    m_so_chuyen = (decimal)row["TRIP_NUMBER"];
                }
                else
                {
                    m_so_chuyen = 0;
                }
                // For example a tier price of 200 and TRIP_NUMBER 3 give SALARY_AMOUNT 600.
                row["SALARY_AMOUNT"] = m_price * m_so_chuyen;
                // Concatenates the rounded tier bounds, so a 10.4 to 15.6 tier gives "10" + "16" =
                // "1016".
                row["SYSORDERGROUP"] = Math.Round((decimal)row["VOLUME_TOTAL_FROM"], 0).ToString()
                + Math.Round((decimal)row["VOLUME_TOTAL_TO"], 0).ToString();
            }
            // Empties any TOTAL table left in the DataSet before GroupTable fills it with this
            // run's sums.
            if (this.DataSet.Tables["TOTAL"] != null)
            {
                this.DataSet.Tables["TOTAL"].Clear();
            }
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet,
                Template_Table_Tmp,
                "TOTAL",
                "ORGANIZATION_ID, DRIVER_ID",
                "TRIP_NUMBER, SALARY_AMOUNT");
            DataRow rowNew = null;
            foreach (DataRow row in this.DataSet.Tables["TOTAL"].Rows)
            {
                // Subtotal rows reuse ROUTE_ID and ROUTE_NAME to show the driver's id and name,
                // bolded and marked with SYSORDER '000'.
                rowNew = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                rowNew["FONT_BOLD"] = 1;
                rowNew["SYSORDER"] = "000";
                rowNew["ORGANIZATION_ID"] = row["ORGANIZATION_ID"];
                rowNew["ROUTE_ID"] = row["DRIVER_ID"];
                rowNew["ROUTE_NAME"] = row["DRIVER_NAME"];
                rowNew["TRIP_NUMBER"] = row["TRIP_NUMBER"];
                rowNew["DRIVER_ID"] = row["DRIVER_ID"];
                rowNew["SALARY_AMOUNT"] = row["SALARY_AMOUNT"];
                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(rowNew);
            }
            // Commits the edited and appended rows so every row is handed on as unchanged.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            this.DataSet.AcceptChanges();

        }
    }


}

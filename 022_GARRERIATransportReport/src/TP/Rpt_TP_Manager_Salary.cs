/*
 * Builds an organization salary report with a fixed part and a volume-based part, both over
 * confirmed trips in the report period. Trip quantities, weighted by payment distance, are loaded
 * twice. One copy goes into Template_Table_Tmp, priced from TP_SALARY_FIX; the other goes into
 * SALARY, priced from the 'QLY' volume tiers. Each copy is grouped and given SALARY_AMOUNT as
 * price times quantity, and SALARY also gets one total row per organization through TOTAL. Finally
 * every SALARY row is appended to Template_Table_Tmp with a description, so fixed lines, volume
 * totals and tier lines end up in one table.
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
    public class Rpt_TP_Manager_Salary : GARRERIAReport
    {
        public Rpt_TP_Manager_Salary(string report_id, GARRERIAMain garreriaMain)
            : base(report_id, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            DataView dv = null;
            string str_Item_Id = string.Empty;
            string Where_Item = string.Empty;
            try
            {
                str_Item_Id = Sys_Report_Config.GetConfigValue("STR_ITEM_ID").ToString();
            }
            catch
            {

            }
            Where_Item = str_Item_Id.Replace("'", "''").Replace(",", "%' OR ITEM_ID LIKE '");
            Where_Item = Where_Item.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            Where_Item = "(ITEM_ID LIKE '" + Where_Item + "%')";
            GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");

            // These rows get SYSORDER '000' and become the fixed-salary lines; QUANTITY is scaled
            // by payment distance, so 5 units over 2000 give 5*2000/1000 = 10.
            string sql = "SELECT '000' AS SYSORDER, ORGANIZATION_ID, PR_KEY,VEHICLE_ID,DEPART_DATE, VOLUME_TOTAL, 0 As VOLUME_TOTAL_FROM, 0 AS VOLUME_TOTAL_TO, " +
                "QUANTITY*DISTANCE_PAYMENT/1000  As QUANTITY " +
                " FROM  TP_ORDER_VIEW   WHERE   STATUS = 'TP_CONFIRM'" +
                " AND DISTANCE_MAX = 1  AND DEPART_DATE BETWEEN " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " AND " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND " +
                this.FilterStringWithoutOrganization.Replace("PR_DETAIL_ID", "SHIPPING_PR_DETAIL_ID") +
                @"
                                                    ORDER BY VEHICLE_ID";

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);

            // Loads fixed prices valid on or before the period end; the loop below picks, per
            // trip, the newest one valid at departure.
            sql = "SELECT ORGANIZATION_ID, PRICE, VALID_DATE FROM " +
                "TP_SALARY_FIX  WHERE "+
                " VALID_DATE <=  "+Functions.ParseDate(this.ReportPeriod.DayEnd);

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TP_SALARY_FIX");

            // PRICE defaults to 0, so a trip with no fixed price found adds nothing to the fixed
            // salary.
            DataColumn dc = new DataColumn("PRICE", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // The match is by organization only, newest VALID_DATE first, so dv[0] is the
                // fixed price in force on the trip's departure date.
                dv = new DataView(this.DataSet.Tables["TP_SALARY_FIX"],
                    "ORGANIZATION_ID  = '" + row["ORGANIZATION_ID"].ToString() + "'" +
                    " AND VALID_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDateFilter((DateTime)row["DEPART_DATE"]) + " ",
                    "VALID_DATE DESC",
                    DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    row["PRICE"] = dv[0]["PRICE"];
                }
            }
            // Collapses the fixed-price rows to one per organization and price, totalling
            // QUANTITY; a price change inside the period leaves two rows for that organization.
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet,
                Template_Table_Tmp,
                Template_Table_Tmp,
                "ORGANIZATION_ID, PRICE ",
                "QUANTITY");

            // The same trips again, loaded into SALARY with SYSORDER '011'; they become the
            // per-tier volume lines.
            sql = "SELECT '011' AS SYSORDER,ORGANIZATION_ID, PR_KEY,VEHICLE_ID,DEPART_DATE,VOLUME_TOTAL, " +
                "QUANTITY*DISTANCE_PAYMENT/1000  As QUANTITY " +
                " FROM  TP_ORDER_VIEW   WHERE   STATUS = 'TP_CONFIRM'" +
                " AND DISTANCE_MAX = 1  AND DEPART_DATE BETWEEN " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " AND " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND " +
                this.FilterStringWithoutOrganization.Replace("PR_DETAIL_ID", "SHIPPING_PR_DETAIL_ID") +
                @"
                                        ORDER BY VEHICLE_ID";

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "SALARY");

            // 'QLY' tiers carry no route, so only organization, volume range and validity decide
            // the match below.
            sql = "SELECT ORGANIZATION_ID, VOLUME_TOTAL_FROM, " +
                "VOLUME_TOTAL_TO, PRICE, VALID_DATE " +
                " FROM " +
                " TP_SALARY_COST  WHERE PRICE_TYPE = 'QLY' AND VALID_DATE <= " +
                Functions.ParseDate(this.ReportPeriod.DayEnd);

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TP_SALARY_COST");

            // With these 0 defaults, trips that match no tier group together under a 0 to 0 range
            // with price 0.
            dc = new DataColumn("PRICE", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            this.DataSet.Tables["SALARY"].Columns.Add(dc);

            dc = new DataColumn("VOLUME_TOTAL_FROM", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            this.DataSet.Tables["SALARY"].Columns.Add(dc);

            dc = new DataColumn("VOLUME_TOTAL_TO", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            this.DataSet.Tables["SALARY"].Columns.Add(dc);

            foreach (DataRow row in this.DataSet.Tables["SALARY"].Rows)
            {
                // Requires an inclusive volume range, the same organization and validity by
                // departure, and the newest VALID_DATE wins. The volume is formatted with the
                // invariant culture to keep a dot separator in the filter expression.
                dv = new DataView(this.DataSet.Tables["TP_SALARY_COST"],
                    "VOLUME_TOTAL_FROM <= " + ((decimal)row["VOLUME_TOTAL"]).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    " AND VOLUME_TOTAL_TO >= " + ((decimal)row["VOLUME_TOTAL"]).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    " AND ORGANIZATION_ID = '" + row["ORGANIZATION_ID"].ToString() + "'" +
                    " AND VALID_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDateFilter((DateTime)row["DEPART_DATE"]) + " ",
                    "VALID_DATE DESC",
                    DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    row["PRICE"] = dv[0]["PRICE"];
                    row["VOLUME_TOTAL_FROM"] = dv[0]["VOLUME_TOTAL_FROM"];
                    row["VOLUME_TOTAL_TO"] = dv[0]["VOLUME_TOTAL_TO"];
                }
            }

            // One row per organization and tier remains, with QUANTITY totalled across its trips.
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet,
                "SALARY",
                "SALARY",
                "ORGANIZATION_ID, PRICE, VOLUME_TOTAL_FROM, VOLUME_TOTAL_TO ",
                "QUANTITY");

            DataRow rowNew = null;
            dc = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
            dc.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("DESCRIPTION", System.Type.GetType("System.String"));
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            // SALARY_AMOUNT is added to both tables; each table is filled by its own loop below.
            dc = new DataColumn("SALARY_AMOUNT", System.Type.GetType("System.Decimal"));
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("SALARY_AMOUNT", System.Type.GetType("System.Decimal"));
            this.DataSet.Tables["SALARY"].Columns.Add(dc);

            decimal m_price = 0;
            decimal m_quantity = 0;
            foreach (DataRow row in this.DataSet.Tables["SALARY"].Rows)
            {
                if (row["PRICE"] != null)
                {
                    m_price = (decimal)row["PRICE"];
                }
                else
                {
                    m_price = 0;
                }
                if (row["QUANTITY"] != null)
                {
                    m_quantity = (decimal)row["QUANTITY"];
                }
                else
                {
                    m_quantity = 0;
                }
                // For example a tier price of 50 and a grouped QUANTITY of 120 give 6000.
                row["SALARY_AMOUNT"] = m_price * m_quantity;
            }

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
                if (row["QUANTITY"] != null)
                {
                    m_quantity = (decimal)row["QUANTITY"];
                }
                else
                {
                    m_quantity = 0;
                }

                row["SALARY_AMOUNT"] = m_price * m_quantity;
                // Every fixed-price row is labelled as fixed salary and shown bold.
                row["DESCRIPTION"] = "Lương cố định";
                row["FONT_BOLD"] = 1;
            }

            // Empties any TOTAL table left in the DataSet before GroupTable refills it; TOTAL is
            // computed from SALARY only, so the fixed part is not in these sums.
            if (this.DataSet.Tables["TOTAL"] != null)
            {
                this.DataSet.Tables["TOTAL"].Clear();
            }
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, 
                "SALARY", 
                "TOTAL", 
                "ORGANIZATION_ID", 
                "QUANTITY,SALARY_AMOUNT");

            // Each organization total is added to SALARY as a SYSORDER '010' row, with PRICE and
            // the tier bounds left at their 0 defaults.
            foreach (DataRow row in this.DataSet.Tables["TOTAL"].Rows)
            {
                rowNew = this.DataSet.Tables["SALARY"].NewRow();
                rowNew["SYSORDER"] = "010";
                rowNew["ORGANIZATION_ID"] = row["ORGANIZATION_ID"];
                rowNew["QUANTITY"] = row["QUANTITY"];
                rowNew["SALARY_AMOUNT"] = row["SALARY_AMOUNT"];
                this.DataSet.Tables["SALARY"].Rows.Add(rowNew);
            }


            // Copies tier rows and total rows alike. The '010' totals become bold volume-salary
            // headings. The other rows get a range text, so bounds 10.4 and 15.6 read "Xe từ 10
            // đến 16".
            foreach (DataRow row in this.DataSet.Tables["SALARY"].Rows)
            {
                rowNew = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                rowNew["SYSORDER"] = row["SYSORDER"];
                rowNew["ORGANIZATION_ID"] = row["ORGANIZATION_ID"];
                if (row["SYSORDER"].ToString() == "010")
                {
                    rowNew["DESCRIPTION"] = "Lương tính theo sản lượng ";
                    rowNew["FONT_BOLD"] = 1;
                }
                else
                {
                    rowNew["DESCRIPTION"] = "Xe từ " + Math.Round((decimal)row["VOLUME_TOTAL_FROM"], 0).ToString()
                        + " đến " + Math.Round((decimal)row["VOLUME_TOTAL_TO"], 0).ToString();
                    rowNew["FONT_BOLD"] = 0;
                }
                rowNew["QUANTITY"] = row["QUANTITY"];
                rowNew["PRICE"] = row["PRICE"];
                rowNew["SALARY_AMOUNT"] = row["SALARY_AMOUNT"];
                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(rowNew);
            }


            // Commits every row, including the appended ones, before the table is handed on.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            this.DataSet.AcceptChanges();

        }
    }


}

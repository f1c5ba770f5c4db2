/*
 * Builds a salary cost report from confirmed trips on routes matched by item prefix. Each trip is
 * priced by the latest LXE band covering its volume, and the trips are regrouped and priced. A
 * bold total row per organization and vehicle is then appended. The totals depend on SALARY_AMOUNT
 * being filled in before the second grouping runs.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;

using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.TransportBusiness.Systems;

namespace GARRERIA.TransportReport.TP
{
    /// <summary>
    /// Báo cáo định mức tiền chi phí (common)
    /// </summary>
    [Serializable]
    public class Rpt_TP_Vehicle_Salary : GARRERIAReport
    {
        #region Contructors

        public Rpt_TP_Vehicle_Salary(string report_id, GARRERIAMain garreriaMain)
            : base(report_id, garreriaMain)
        {
        }

        #endregion

        #region Override Methods
        public override void CalculateReport()
        {
            // If the config lookup throws, the exception is swallowed and the value stays empty,
            // so the filter becomes (A.ITEM_ID LIKE '%').
            string str_ITEM_ID = string.Empty;
            string str_ITEM_ID_REPLACE = string.Empty;
            try
            {
                str_ITEM_ID = this.Sys_Report_Config.GetConfigValue("STR_ITEM_ID").ToString();
            }
            catch { }
            // Quotes are doubled for the SQL literal, and each comma starts a new prefix: AB,CD
            // ends up as (A.ITEM_ID LIKE 'AB%' OR A.ITEM_ID LIKE 'CD%').
            str_ITEM_ID_REPLACE = str_ITEM_ID.Replace("'", "''").Replace(",", "%' OR A.ITEM_ID LIKE '");
            // Each run of four question marks becomes two bracketed character sets, so X????
            // matches X followed by two characters from those sets.
            str_ITEM_ID_REPLACE = str_ITEM_ID_REPLACE.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            str_ITEM_ID_REPLACE = "(A.ITEM_ID LIKE '" + str_ITEM_ID_REPLACE + "%')";
            this.GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");
            // Subquery B keeps, for each organization, route and volume band, only the row with
            // the latest VALID_DATE, matched through a concatenated key. A trip is kept only if
            // the band holding its VOLUME_TOTAL is dated on or before DEPART_DATE. Every trip
            // starts with TRIP_NUMBER 1.00 and SYSORDER '011'.
            string strSQL = @"SELECT '011' AS SYSORDER,A.ORGANIZATION_ID, A.PR_KEY,A.ROUTE_ID, A.ROUTE_NAME,A.SHIPPING_PR_DETAIL_ID, A.PR_DETAIL_NAME, A.DRIVER_ID ,A.DRIVER_NAME,A.VEHICLE_ID, A.VOLUME_TOTAL,A.DISTANCE_PAYMENT,A.DEPART_DATE, 
                                        B.VOLUME_TOTAL_FROM,B.VOLUME_TOTAL_TO,B.PRICE, 1.00 AS TRIP_NUMBER,B.VALID_DATE
                                        FROM {0} A
                                        LEFT JOIN 
                                        (select organization_id, route_id, VOLUME_TOTAL_FROM, VOLUME_TOTAL_TO, PRICE, VALID_DATE 
                                        from tp_salary_cost 
                                        WHERE PRICE_TYPE = 'LXE' AND ORGANIZATION_ID + ROUTE_ID + STR(VOLUME_TOTAL_FROM) + STR(VOLUME_TOTAL_TO) + CONVERT(VARCHAR(20),VALID_DATE) 
                                        IN 
                                        (SELECT ORGANIZATION_ID + ROUTE_ID + STR(VOLUME_TOTAL_FROM) + STR(VOLUME_TOTAL_TO)+ CONVERT(VARCHAR(20),MAX(VALID_DATE))
                                        FROM tp_salary_cost WHERE PRICE_TYPE = 'LXE' GROUP BY organization_id, route_id, VOLUME_TOTAL_FROM, VOLUME_TOTAL_TO )
                                        ) B
                                        ON A.ROUTE_ID = B.ROUTE_ID AND A.VOLUME_TOTAL BETWEEN B.VOLUME_TOTAL_FROM AND B.VOLUME_TOTAL_TO 
                                        AND A.ORGANIZATION_ID = B.ORGANIZATION_ID
                                        WHERE   A.STATUS = 'TP_CONFIRM'
                                        AND A.DISTANCE_MAX = 1 AND B.VALID_DATE<= A.DEPART_DATE
                                        AND DEPART_DATE BETWEEN {1} AND {2} AND {3} AND {4}
                                        ORDER BY A.DRIVER_ID,A.VEHICLE_ID,A.ROUTE_ID, A.SHIPPING_PR_DETAIL_ID ";
            // Here the PR_DETAIL_ID rename touches only the filter string, which fills slot {4}.
            DbCommand _sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(string.Format(strSQL, "TP_ORDER_VIEW", Functions.ParseDate(this.ReportPeriod.DayStart), Functions.ParseDate(this.ReportPeriod.DayEnd),
                                                                     str_ITEM_ID_REPLACE, this.FilterStringWithoutOrganization.Replace("PR_DETAIL_ID", "SHIPPING_PR_DETAIL_ID")));
            this.GARRERIAMain.DbMain.LoadDataSet(_sqlCommand, this.DataSet, this.Template_Table_Tmp);

            // Regroups the table into itself on the listed keys, with TRIP_NUMBER as the value
            // column, which starts at one per trip.
            Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, this.Template_Table_Tmp, "ORGANIZATION_ID, ROUTE_ID, VEHICLE_ID, VOLUME_TOTAL_FROM,VOLUME_TOTAL_TO, PRICE, SHIPPING_PR_DETAIL_ID,DISTANCE_PAYMENT ", "TRIP_NUMBER");
            // With a default of 0, FONT_BOLD marks the existing detail rows as normal weight.
            DataColumn FONT_BOLD = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            FONT_BOLD.DefaultValue = 0;
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(FONT_BOLD);
            DataColumn SALARY_AMOUNT = new DataColumn("SALARY_AMOUNT", Type.GetType("System.Decimal"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(SALARY_AMOUNT);
            DataColumn SYSORDERGROUP = new DataColumn("SYSORDERGROUP", Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(SYSORDERGROUP);
            decimal _priceBill = 0;
            decimal _count = 0;
            foreach (DataRow _rowBill in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
            {
                if (_rowBill["PRICE"] != null)
                    _priceBill = (decimal)_rowBill["PRICE"];
                else
                    _priceBill = 0;
                if (_rowBill["TRIP_NUMBER"] != null)
                    _count = (decimal)_rowBill["TRIP_NUMBER"];
                else
                    _count = 0;
                // For example, a band price of 150000 over 3 trips gives 450000.
                _rowBill["SALARY_AMOUNT"] = _priceBill * _count;
                // Both rounded bounds are joined as text: bounds 10.4 and 20.6 give "10" and "21",
                // so "1021".
                _rowBill["SYSORDERGROUP"] = Math.Round((decimal)_rowBill["VOLUME_TOTAL_FROM"], 0).ToString() +
                    Math.Round((decimal)_rowBill["VOLUME_TOTAL_TO"], 0).ToString();
            }
            // Clearing TRIP first keeps rows from an earlier run on the same DataSet out of the
            // totals.
            if (this.DataSet.Tables["TOTAL"] != null)
                this.DataSet.Tables["TOTAL"].Clear();
            Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, "TOTAL", "ORGANIZATION_ID, VEHICLE_ID", "TRIP_NUMBER, SALARY_AMOUNT");
            DataRow _newRow = null;
            foreach (DataRow _rowTotal in this.DataSet.Tables["TOTAL"].Rows)
            {
                // Summary rows use SYSORDER '000', which sorts as text ahead of '011'. They also
                // copy the vehicle ID into ROUTE_ID and ROUTE_NAME, so the vehicle appears in the
                // route columns.
                _newRow = this.DataSet.Tables[this.Template_Table_Tmp].NewRow();
                _newRow["FONT_BOLD"] = 1;
                _newRow["SYSORDER"] = "000";
                _newRow["ORGANIZATION_ID"] = _rowTotal["ORGANIZATION_ID"];
                _newRow["ROUTE_ID"] = _rowTotal["VEHICLE_ID"];
                _newRow["ROUTE_NAME"] = _rowTotal["VEHICLE_ID"];
                _newRow["TRIP_NUMBER"] = _rowTotal["TRIP_NUMBER"];
                _newRow["VEHICLE_ID"] = _rowTotal["VEHICLE_ID"];
                _newRow["SALARY_AMOUNT"] = _rowTotal["SALARY_AMOUNT"];
                this.DataSet.Tables[this.Template_Table_Tmp].Rows.Add(_newRow);
            }
            this.DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
            this.DataSet.AcceptChanges();
        }
        #endregion
    }
}

/*
 * Builds a trip-count and pay table with one column pair per driver. A first query collects the
 * drivers with confirmed trips in the period. Their ids and names are spliced into a PIVOT query
 * that counts trips per shipping detail, month, price and distance, so each driver gets a trip
 * column named after the driver and an AMOUNT_ column. CalculateReport fills each AMOUNT_ column
 * as trips times PRICE. Prepare then reads the same TP_ORDER_DRIVER table to order, show and
 * caption those columns in sys_reportfield, pairing each driver's two columns in one field group.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.TransportBusiness.Systems;
namespace GARRERIA.TransportReport.TP
{
    [Serializable]
    public class Rpt_TP_Order_Salary : GARRERIAReport
    {
        public Rpt_TP_Order_Salary(string report_id, GARRERIAMain garreriaMain)
            : base(report_id, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            base.CalculateReport();
            //Organization Table
            DataTable dtOrg = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");            
            //Select distinct DRIVER_ID to create Column 
            string sql = @"SELECT DISTINCT  DRIVER_ID ,
                                                DRIVER_NAME,VEHICLE_TYPE_ID
                                        FROM    dbo.TP_ORDER_VIEW

                                        WHERE   TRAN_ID = 'TP_CONFIRM' 
                                            AND DEPART_DATE BETWEEN " + Functions.ParseDate(this.ReportPeriod.DayStart) + @" 
                                                                AND " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @" 
                                            AND " + this.FilterStringWithoutOrganization + @" 
                                        GROUP BY DRIVER_ID ,
                                                DRIVER_NAME, VEHICLE_TYPE_ID ";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql.Replace("PR_DETAIL_ID", "SHIPPING_PR_DETAIL_ID"));
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TP_ORDER_DRIVER");

            //Create Column for Driver Name
            string strADD1 = "ISNULL([@driver_id],0) as  N'@driver_name', 0 as [AMOUNT_@driver_id],";
            string strPivot = "[@driver_id],";
            string addSQL = "";
            string pivotSQL = "";

            foreach (DataRow row in this.DataSet.Tables["TP_ORDER_DRIVER"].Rows)
            {
                // Each driver adds a select fragment and a pivot entry; ']' is doubled to stay
                // inside bracket identifiers and quotes are doubled for the N'' alias. Driver D01
                // named Name1 yields "ISNULL([D01],0) as N'Name1', 0 as [AMOUNT_D01]," and
                // "[D01],".
                addSQL += strADD1.Replace("@driver_id", row["DRIVER_ID"].ToString().Replace("]", "]]")).Replace("@driver_name", row["DRIVER_NAME"].ToString().Replace("'", "''"));
                pivotSQL += strPivot.Replace("@driver_id", row["DRIVER_ID"].ToString().Replace("]", "]]"));
            }
            // With no drivers the PIVOT IN list would be empty, so only an empty result table is
            // ensured and the query is skipped.
            if (addSQL.Length == 0)
            {
                if (!this.DataSet.Tables.Contains(Template_Table_Tmp))
                    this.DataSet.Tables.Add(Template_Table_Tmp);
                return;
            }
            // Drops the trailing comma left by the last fragment in each list.
            addSQL = addSQL.Remove(addSQL.Length - 1, 1);
            pivotSQL = pivotSQL.Remove(pivotSQL.Length - 1, 1);

            // The inner query counts trips (SO_CHUYEN) per driver, shipping detail, month, price
            // and round-trip distance CU_LY. It joins the salary-cost rows on vehicle type and
            // detail to get PRICE. PIVOT sums the counts into one column per driver id, and the
            // outer select renames it to the driver's name, with ISNULL turning no trips into 0.
            sql = @"SELECT  SHIPPING_PR_DETAIL_ID ,
		                                PR_DETAIL_NAME,
                                        THANG ,
                                        PRICE,
                                        CU_LY ,
                                        @driver
                                FROM    ( SELECT    DRIVER_ID ,
                                                    DRIVER_NAME ,
                                                    SHIPPING_PR_DETAIL_ID ,
					                                PR_DETAIL_NAME,
                                                    COUNT(*) SO_CHUYEN ,
                                                    MONTH(DEPART_DATE) THANG ,
                                                    PRICE,
                                                    DISTANCE_INBOUND + DISTANCE_OUTBOUND CU_LY
                                          FROM      dbo.TP_ORDER_VIEW
                                                    INNER JOIN (" + TranFunctions.GetSQLValidate("VEHICLE_TYPE_ID , DISTANCE , PR_DETAIL_ID", "TP_SALARY_COST", this.ReportPeriod.DayEnd,Dm_Organization.GetOrganizationFilter(GARRERIAMain,dtOrg)) +
                                                            @") TP_SALARY_COST 
                                                ON TP_SALARY_COST.VEHICLE_TYPE_ID = dbo.TP_ORDER_VIEW.VEHICLE_TYPE_ID
                                                AND TP_SALARY_COST.PR_DETAIL_ID = dbo.TP_ORDER_VIEW.SHIPPING_PR_DETAIL_ID
                                          WHERE     TRAN_ID = 'TP_CONFIRM'
                                            AND DEPART_DATE BETWEEN " + Functions.ParseDate(this.ReportPeriod.DayStart) + @" 
                                            AND " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @"
                                            AND " + this.FilterStringWithoutOrganization.Replace("PR_DETAIL_ID", "SHIPPING_PR_DETAIL_ID") + @"
                                          GROUP BY  DRIVER_ID ,
                                                    DRIVER_NAME ,
                                                    SHIPPING_PR_DETAIL_ID ,
					                                PR_DETAIL_NAME,
                                                    MONTH(DEPART_DATE) ,
                                                    PRICE,
                                                    DISTANCE_INBOUND + DISTANCE_OUTBOUND
                                        ) AS SourceTable PIVOT
                                ( SUM(so_chuyen) FOR DRIVER_ID IN ( @pivot_driver ) ) AS PivotTable";
            //Replace Sql ADD and Pivot
            sql = sql.Replace("@driver", addSQL).Replace("@pivot_driver", pivotSQL);
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            //Execute Sql
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);
            //Cal value for Drivers
            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                foreach (DataRow drv in this.DataSet.Tables["TP_ORDER_DRIVER"].Rows)
                {
                    // The trip column is read by driver name, as aliased in the query, so 4 trips
                    // at PRICE 150 put 600 in that driver's AMOUNT_ column.
                    row["AMOUNT_" + drv["DRIVER_ID"].ToString()] = Convert.ToDecimal(row[(string)drv["DRIVER_NAME"]]) * (decimal)row["PRICE"];
                }
            }
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            this.DataSet.AcceptChanges();
        }
        /// <summary>
        /// Needs both tables CalculateReport loaded. Columns are read in query order, and x gives
        /// consecutive FIELD_ORDER values only to columns that have a sys_reportfield row.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();

            int x = 0;
            int fieldGroupId = 0;
            foreach (DataColumn dc in this.DataSet.Tables[Template_Table_Tmp].Columns)
            {
                // PR_DETAIL_NAME, CU_LY and PRICE are made visible in the order they appear; THANG
                // and SHIPPING_PR_DETAIL_ID are not touched here.
                if (dc.ColumnName == "PR_DETAIL_NAME")
                {
                    DataRow[] drs = sys_reportfield.DataTable.Select("FIELD_ID = '" + dc.ColumnName + "'");
                    if (drs.Length != 0)
                    {
                        drs[0]["FIELD_ORDER"] = x++;
                        drs[0]["VISIBLE"] = 1;
                    }
                }
                if (dc.ColumnName == "CU_LY")
                {
                    DataRow[] drs = sys_reportfield.DataTable.Select("FIELD_ID = '" + dc.ColumnName + "'");
                    if (drs.Length != 0)
                    {
                        drs[0]["FIELD_ORDER"] = x++;
                        drs[0]["VISIBLE"] = 1;
                    }
                }
                if (dc.ColumnName == "PRICE")
                {
                    DataRow[] drs = sys_reportfield.DataTable.Select("FIELD_ID = '" + dc.ColumnName + "'");
                    if (drs.Length != 0)
                    {
                        drs[0]["FIELD_ORDER"] = x++;
                        drs[0]["VISIBLE"] = 1;
                    }
                }

                // At most one driver is applied per column, since the loop breaks on a match or
                // when the field has no sys_reportfield row.
                foreach (DataRow r in this.DataSet.Tables["TP_ORDER_DRIVER"].Rows)
                {
                    //Đưa thông tin lái xe , số chuyến vào Báo cáo

                    if (dc.ColumnName == r["DRIVER_NAME"].ToString())
                    {
                        DataRow[] drs = sys_reportfield.DataTable.Select("FIELD_ID = '" + dc.ColumnName + "'");
                        if (drs.Length == 0) break;
                        drs[0]["FIELD_ORDER"] = x++;
                        drs[0]["VISIBLE"] = 1;
                        // The trip column joins group fieldGroupId + 2 without advancing the
                        // counter. The same driver's AMOUNT_ column, placed right after it by the
                        // query, therefore lands in the same group: the first driver's pair gets
                        // "2", the next "3".
                        drs[0]["FIELD_GROUP_ID"] = Convert.ToString(fieldGroupId + 2);//Đặt tên cho Field SO_CHUYEN

                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dc.ColumnName, "Số chuyến");

                        break;
                    }

                    if (dc.ColumnName == "AMOUNT_" + r["DRIVER_ID"].ToString())
                    {
                        DataRow[] drs = sys_reportfield.DataTable.Select("FIELD_ID = '" + dc.ColumnName + "'");
                        if (drs.Length == 0) break;
                        drs[0]["FIELD_ORDER"] = x++;
                        drs[0]["VISIBLE"] = 1;
                        drs[0]["FIELD_GROUP_ID"] = Convert.ToString(fieldGroupId + 2);

                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dc.ColumnName, "Thành tiền");
                        // The group caption is the driver's name, and the counter advances only
                        // after the amount column, closing this driver's pair.
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, drs[0]["FIELD_GROUP_ID"], r["DRIVER_NAME"].ToString());
                        fieldGroupId++;

                        break;
                    }

                }

                // Saves sys_reportfield after each column has been processed.
                sys_reportfield.UpdateData();
            }
        }
    }
}

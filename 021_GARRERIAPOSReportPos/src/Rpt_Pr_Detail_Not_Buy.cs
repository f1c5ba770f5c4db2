/*
 * Lists customers for the user's organization, then uses their recent sales to drop some and to
 * estimate when each will buy again. A first query loads the matching DM_PR_DETAIL rows with
 * placeholder forecast columns, the organization found through the first six characters of
 * PR_DETAIL_ID, and the assigned active employee. The table is then keyed on PR_DETAIL_ID. A
 * second query reads one row per customer and sale date from the period start up to the server's
 * current time, newest first. Walking those rows, a customer with a sale after the period end is
 * removed; otherwise its three newest purchase dates fill SO_LAN_LAY, CYCLE_AUTO, DATE_FORECAST
 * and SUM_DAY_FORECAST.
 */
using System;

using System.Data;
using System.Data.Common;
using GARRERIA.POSBusiness.Sale;


using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace GARRERIA.POSReport.Pos
{
    public class Rpt_Pr_Detail_Not_Buy : GARRERIAReport
    {
        public Rpt_Pr_Detail_Not_Buy(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        /// <summary>
        /// The code after LoadDataSet indexes DataSet.Tables directly, so the inherited DataSet
        /// must be non-null by then.
        /// </summary>
        public override void CalculateReport()
        {

            // The organization restriction from IdManager comes first, and the user's FilterString
            // is joined to it with " and ". Its ORGANIZATION_ID then refers to the OUTER APPLY row
            // aliased DM_ORGANIZATION, not to a column of DM_PR_DETAIL.
            string str_Filter = GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", GARRERIAMain.UserInfo.OrganizationID) + " and " + FilterString.Replace("ORGANIZATION_ID",
                  "DM_ORGANIZATION.ORGANIZATION_ID");
            // Runs over the whole combined filter, including the IdManager part, so every bare
            // PR_DETAIL_ID is qualified to the customer table.
            str_Filter = str_Filter.Replace("PR_DETAIL_ID", "DM_PR_DETAIL.PR_DETAIL_ID");
            // The CAST placeholders give the loaded table typed DATE_ITEM_NEAREST, DATE_FORECAST,
            // SUM_DAY_FORECAST, CYCLE_AUTO and SELECTS columns for the loop below to write into.
            // OUTER APPLY keeps customers with no matching organization, leaving NULL in those
            // columns. TOP 1 means the apply adds at most one row per customer. Its employee is an
            // active one in that organization whose position is in group 'NV_CHT', and with
            // several such employees and no ORDER BY, which one appears is not fixed.
            string strSql = "select DM_PR_DETAIL.*,"
            + "CAST(null as date) as DATE_ITEM_NEAREST" + ","
            + "CAST(null as date)  as DATE_FORECAST" + ","
            + "CAST(0 as int) as SUM_DAY_FORECAST" + ","
            + "CAST(0 as int) as CYCLE_AUTO" + ","
            + "DM_ORGANIZATION.ORGANIZATION_NAME,"
            + "DM_ORGANIZATION.PHONE AS ORGANIZATION_PHONE,"
            + "DM_ORGANIZATION.EMAIL ORGANIZATION_EMAIL,"
            + "HR_EMPLOYEE_INFO.EMPLOYEE_NAME,"
            + "HR_EMPLOYEE_INFO.POSITION_ID POSITION_ID_EMPLOYEE,"
            + "HR_EMPLOYEE_INFO.INFO_EXTRA_STRING_1 POSITION_ID_EMPLOYEE_TEXT,"
            + "HR_EMPLOYEE_INFO.MOBILE_PHONE MOBILE_PHONE_EMPLOYEE,"
            + "EMPLOYEE_NAME_TDV,"
            + "MOBILE_PHONE_TDV,"
            + "CAST(0 as int) as SELECTS "
            + "from DM_PR_DETAIL "

            + "OUTER APPLY "
            + " ( "
            + " select TOP 1 EMP.EMPLOYEE_NAME EMPLOYEE_NAME_TDV, EMP.MOBILE_PHONE MOBILE_PHONE_TDV, DM_ORGANIZATION.* from DM_ORGANIZATION "

            + " LEFT JOIN"
            + "(SELECT * FROM "
            + " ( "
            + " SELECT EMPLOYEE_NAME, MOBILE_PHONE, ORGANIZATION_ID, POSITION_ID FROM HR_EMPLOYEE_INFO "
            + " WHERE HR_EMPLOYEE_INFO.ACTIVE = 1 AND (SELECT COUNT(POSITION_ID) FROM DM_POSITION WHERE HR_EMPLOYEE_INFO.POSITION_ID = DM_POSITION.POSITION_ID AND GROUP_POSITION_ID = 'NV_CHT') >= 1 "
            + " )TBL"
            + ")EMP ON DM_ORGANIZATION.ORGANIZATION_ID = EMP.ORGANIZATION_ID WHERE LEFT(DM_PR_DETAIL.PR_DETAIL_ID, 6) = DM_ORGANIZATION.ORGANIZATION_ID "

            + " )DM_ORGANIZATION "

            + " LEFT JOIN HR_EMPLOYEE_INFO ON DM_PR_DETAIL.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID AND HR_EMPLOYEE_INFO.ACTIVE = 1 "


            + "where " + str_Filter;
            // Removes rows from an earlier run while keeping the table's columns, which is why the
            // SO_LAN_LAY check below can find the computed columns already present.
            if (DataSet != null)
            {
                //Clear cave report
                DataSet.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, Template_Table_Tmp);
            // Rows.Find below needs this key, and setting it throws if any PR_DETAIL_ID appears in
            // two loaded rows.
            DataSet.Tables[this.Template_Table_Tmp].PrimaryKey = new DataColumn[] { DataSet.Tables[this.Template_Table_Tmp].Columns["PR_DETAIL_ID"] };

            //Them gia tri cac cot tinh toan
            if (!DataSet.Tables[this.Template_Table_Tmp].Columns.Contains("SO_LAN_LAY"))
            {
                //Số lần lấy
                DataColumn dc0 = new System.Data.DataColumn("SO_LAN_LAY", Type.GetType("System.Int32"));
                // Adding a column with a default fills the rows already loaded as well. The branch
                // chain below treats 0 as no purchase seen yet.
                dc0.DefaultValue = 0;
                DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc0);
                //Ngày lấy gần nhất
                dc0 = new System.Data.DataColumn("TIME_START", Type.GetType("System.DateTime"));
                DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc0);
                //Khoảng thời gian tính theo chu kỳ
                dc0 = new System.Data.DataColumn("KHOANG_CHU_KY", Type.GetType("System.Int32"));
                dc0.DefaultValue = 0;
                DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc0);
            }
            // The sales query reuses only the IdManager restriction, not FilterString. Sales of
            // customers outside the first result simply find no row below.
            str_Filter = GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", GARRERIAMain.UserInfo.OrganizationID);
            // Server time serves both as the upper bound of the sales query and as "now" when
            // counting days to the forecast.
            System.DateTime dteDateNow = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            str_Filter = str_Filter.Replace("PR_DETAIL_ID", "POS_SALE_VIEW_GAS.PR_DETAIL_ID");
            // Grouping by customer and date gives one row per customer per TRAN_DATE value. The
            // DESC order makes each customer's newest sale arrive first, which the counting below
            // depends on. Only sales with ITEM_CLASS_ID '01', OP_TYPE 'X' and QUANTITY_WH above
            // zero are read.
            string strSql0 = " SELECT PR_DETAIL_ID,TRAN_DATE FROM POS_SALE_VIEW_GAS WHERE tran_date >= " + GARRERIAMain.BuildParameterName("START_DATE") + " AND tran_date <= " + GARRERIAMain.BuildParameterName("END_DATE") +
                              " and POS_SALE_VIEW_GAS.ITEM_CLASS_ID = '01' AND OP_TYPE = 'X' AND QUANTITY_WH >0 " +
                              " AND " + str_Filter +
                              "  group by PR_DETAIL_ID,TRAN_DATE ORDER BY TRAN_DATE DESC";

            DbCommand dbCommand0 = GARRERIAMain.DbMain.GetSqlStringCommand(strSql0);
            GARRERIAMain.DbMain.AddInParameter(dbCommand0, "START_DATE", DbType.DateTime, ReportPeriod.DayStart);
            // END_DATE is the server time rather than ReportPeriod.DayEnd, so sales after the
            // period are loaded too and handled at the date check below.
            GARRERIAMain.DbMain.AddInParameter(dbCommand0, "END_DATE", DbType.DateTime, dteDateNow);


            DataTable dt0 = GARRERIAMain.DbMain.LoadDataTable(dbCommand0, "PR_DETAIL_VIEW");


            // Rows come in overall date order, so every sale after DayEnd is seen before any sale
            // inside the period.
            foreach (DataRow dr0 in dt0.Rows)
            {
                // Find returns null for sales of customers not in the first result, and those
                // sales are skipped.
                DataRow drFind = DataSet.Tables[this.Template_Table_Tmp].Rows.Find(dr0["PR_DETAIL_ID"].ToString());
                if (drFind != null)
                {
                    // A sale strictly later than DayEnd removes the customer from the report.
                    if (Convert.ToDateTime(dr0["TRAN_DATE"]).CompareTo(ReportPeriod.DayEnd) > 0)  //Dữ liệu bán hàng sau khi kết thúc kỳ báo cáo
                    {
                        // Delete only marks the row; it leaves the table at AcceptChanges.
                        drFind.Delete();
                    }
                    else
                    {
                        //Lần 1: số lần lấy bằng 0
                        if (Convert.ToInt32(drFind["SO_LAN_LAY"]) == 0)
                        {
                            //Mua hàng lần 1
                            drFind["SO_LAN_LAY"] = 1;
                            // The first match is the newest in-period purchase, and it stays as
                            // DATE_ITEM_NEAREST. With no history yet, the cycle is 60 days. For
                            // example, a purchase on day 100 with now at day 105 gives a forecast
                            // on day 160 and SUM_DAY_FORECAST 55.
                            drFind["DATE_ITEM_NEAREST"] = Convert.ToDateTime(dr0["TRAN_DATE"]); // ngày lấy lần 1 cũng là ngày lấy gần nhất                         
                            drFind["TIME_START"] = dr0["TRAN_DATE"]; //Ngày lên khách thì lấy ngày bán hàng của lần cuối cùng                         

                            //tự tính chu kỳ là 60 ngày     
                            drFind["CYCLE_AUTO"] = 60;

                            //Ngày dự báo chu kỳ lấy hàng tiếp theo
                            drFind["DATE_FORECAST"] = Convert.ToDateTime(drFind["DATE_ITEM_NEAREST"]).AddDays(60);
                            //Số ngày còn lại cho đến ngày dự báo
                            TimeSpan SpanDiff = Convert.ToDateTime(drFind["DATE_FORECAST"]) - dteDateNow;
                            // TimeSpan.Days keeps whole days and drops the fraction toward zero,
                            // so 54.6 days gives 54 and -0.4 gives 0.
                            drFind["SUM_DAY_FORECAST"] = SpanDiff.Days;
                            drFind.EndEdit();

                        }
                        else if (Convert.ToInt32(drFind["SO_LAN_LAY"]) == 1)
                        {
                            //Lần 2: số lần lấy bằng 1
                            //Mua hàng lần 2
                            drFind["SO_LAN_LAY"] = 2;
                            drFind["TIME_START"] = dr0["TRAN_DATE"]; //Ngày lên khách thì lấy ngày bán hàng của lần cuối cùng 
                            // This is the second-newest purchase, and the cycle becomes the gap
                            // back to the newest. For example, with the newest purchase on day 100
                            // and this one on day 81, CYCLE_AUTO is 19 and the forecast is day
                            // 119. With now at day 105, SUM_DAY_FORECAST is 14. TIME_START now
                            // holds this older date, which the third step measures from.
                            drFind["CYCLE_AUTO"] = (Convert.ToDateTime(drFind["DATE_ITEM_NEAREST"]) - Convert.ToDateTime(dr0["TRAN_DATE"])).Days;
                            //Ngày dự báo chu kỳ lấy hàng tiếp theo
                            drFind["DATE_FORECAST"] = Convert.ToDateTime(drFind["DATE_ITEM_NEAREST"]).AddDays(Convert.ToInt32(drFind["CYCLE_AUTO"]));
                            //Số ngày còn lại cho đến ngày dự báo
                            TimeSpan SpanDiff = Convert.ToDateTime(drFind["DATE_FORECAST"]) - dteDateNow;
                            drFind["SUM_DAY_FORECAST"] = SpanDiff.Days;
                            drFind.EndEdit();
                        }
                        else if (Convert.ToInt32(drFind["SO_LAN_LAY"]) == 2)
                        {
                            //Lần 3: số lần lấy bằng 2
                            //Mua hàng lần 3
                            drFind["SO_LAN_LAY"] = 3;

                            // Measures the gap between the second and third newest purchases, and
                            // the shorter of that gap and the current cycle is kept. For example,
                            // a third purchase on day 72 against TIME_START day 81 gives 9, which
                            // is below 19. CYCLE_AUTO becomes 9, the forecast day 109, and
                            // SUM_DAY_FORECAST 4.
                            int ngayCuaLanLayThu3 = (Convert.ToDateTime(drFind["TIME_START"]) - Convert.ToDateTime(dr0["TRAN_DATE"])).Days;
                            if (ngayCuaLanLayThu3 < Convert.ToInt32(drFind["CYCLE_AUTO"]))
                            {
                                drFind["CYCLE_AUTO"] = ngayCuaLanLayThu3;
                            }

                            //Ngày dự báo chu kỳ lấy hàng tiếp theo
                            drFind["DATE_FORECAST"] = Convert.ToDateTime(drFind["DATE_ITEM_NEAREST"]).AddDays(Convert.ToInt32(drFind["CYCLE_AUTO"]));

                            //Số ngày còn lại cho đến ngày dự báo
                            TimeSpan SpanDiff = Convert.ToDateTime(drFind["DATE_FORECAST"]) - dteDateNow;
                            // Once SO_LAN_LAY is 3, no branch matches, so any older sales leave
                            // the row as it is.
                            drFind["SUM_DAY_FORECAST"] = SpanDiff.Days;
                            drFind.EndEdit();
                        }
                    }
                }

            }
            // Commits every edit and removes the rows marked by Delete, leaving only kept
            // customers, all in the Unchanged state.
            DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
        }

    }
}

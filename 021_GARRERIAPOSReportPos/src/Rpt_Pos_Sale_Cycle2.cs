/*
 * Builds one row per customer and item that tracks how often and how regularly the customer takes
 * goods in the report period. It first qualifies the column names in the user filter. It then
 * loads the sale rows for the period, grouped per transaction and joined to customer, location and
 * employee details. Those rows are folded in date order into one running row per customer and
 * item. Each fold updates totals, the number of takes, the average per take, the gap between
 * takes, and a predicted next-take date measured against the server's current date. The result
 * table, named by Template_Table_Tmp, is added to the report's DataSet and its changes are
 * accepted.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.ReportBase;

namespace GARRERIA.POSReport.Pos
{
    /// <summary>
    /// Báo cáo hiện trạng giao dịch
    /// </summary> 
    public class Rpt_Pos_Sale_Cycle2 : GARRERIAReport
    {
        public Rpt_Pos_Sale_Cycle2(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            // The filter arrives with bare column names, and several of those names exist in more
            // than one joined table. Each Replace prefixes one name with the alias it must refer
            // to in the query below. COMMUNES_ID is also renamed to the COMMUNE_ID column of
            // PR_DET.
            string SQL_Where_TMP = this.FilterString.Replace("ORGANIZATION_ID", "SALE_VIEW.ORGANIZATION_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("PR_DETAIL_CLASS_ID", "PR_DET.PR_DETAIL_CLASS_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("PROVINCE_ID", "PR_DET.PROVINCE_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("DISTRICT_ID", "PR_DET.DISTRICT_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("HAMLET_ID", "PR_DET.HAMLET_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("COMMUNES_ID", "PR_DET.COMMUNE_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("REGION_ID", "PR_DET.REGION_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("STREET_ID", "PR_DET.STREET_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("ITEM_CLASS_ID", "PR_DET.ITEM_CLASS_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("PR_DETAIL_ID", "PR_DET.PR_DETAIL_ID");

            // These are anchored on "(" or "or " rather than replacing bare SALE_EMPLOYEE_ID and
            // EMPLOYEE_ID. A plain Replace of EMPLOYEE_ID would also rewrite the tail of
            // SALE_EMPLOYEE_ID. "(EMPLOYEE_ID" cannot match the already qualified
            // "(DM_SALE_EMPLOYEE.SALE_EMPLOYEE_ID".
            SQL_Where_TMP = SQL_Where_TMP.Replace("(SALE_EMPLOYEE_ID", "(DM_SALE_EMPLOYEE.SALE_EMPLOYEE_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("or SALE_EMPLOYEE_ID", "or DM_SALE_EMPLOYEE.SALE_EMPLOYEE_ID");

            SQL_Where_TMP = SQL_Where_TMP.Replace("(EMPLOYEE_ID", "(SALE_VIEW.EMPLOYEE_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("or EMPLOYEE_ID", "or SALE_VIEW.EMPLOYEE_ID");

            // Returns one row per transaction and item, summing QUANTITY_WH. Rows are limited to
            // ITEM_CLASS_ID '01', OP_TYPE 'X', positive quantities inside DayStart..DayEnd, and
            // units with a KG conversion, so CONVERSION_RATE is never null in the loop. ORDER BY
            // TRAN_DATE is required: the loop treats each later row as the next take and measures
            // gaps from the previous TIME_END.
            string SQL = "select SALE_VIEW.ORGANIZATION_ID"
                        + ",TRAN_DATE,TRAN_ID,SALE_VIEW.ITEM_ID,DESCRIPTION,ITEM_NAME,SUM(QUANTITY_WH) SUM_QUANTITY_WH"
                        + ", PR_DET.PR_DETAIL_CLASS_ID,DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_NAME,PR_DET.PR_DETAIL_ID,PR_DET.ADDRESS,PR_DET.ITEM_CLASS_ID,PR_DET.PR_DETAIL_NAME,PR_DET.MOBILE_PHONE,PR_DET.PHONE"
                        + ", PR_DET.PROVINCE_ID,PR_DET.DISTRICT_ID,PR_DET.COMMUNE_ID,DM_COMMUNES.COMMUNES_NAME,PR_DET.HAMLET_ID,PR_DET.STREET_ID,DM_STREETS.STREET_NAME"
                        + ",CONVERSION_RATE,  "
                        + "SALE_VIEW.EMPLOYEE_ID,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,POS_SALE.IMPLEMENTED_EMPLOYEE_ID,DM_SALE_EMPLOYEE.SALE_EMPLOYEE_NAME"
                        + ",DM_PROVINCES.PROVINCE_NAME,DM_HAMLETS.HAMLET_NAME,DM_DISTRICTS.DISTRICT_NAME,DM_REGION.REGION_NAME"
                        + ",PR_DET.REGION_ID"
                        + " from SALE_VIEW LEFT JOIN DM_PR_DETAIL PR_DET ON SALE_VIEW.PR_DETAIL_ID = PR_DET.PR_DETAIL_ID LEFT JOIN DM_PR_DETAIL_CLASS ON PR_DET.PR_DETAIL_CLASS_ID = DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_ID "
                        + "LEFT JOIN DM_UNIT_CONVERSION ON SALE_VIEW.UNIT_ID = DM_UNIT_CONVERSION.MAIN_UNIT_ID and EXTRA_UNIT_ID = 'KG' "
                        + "LEFT JOIN DM_STREETS ON PR_DET.STREET_ID = DM_STREETS.STREET_ID LEFT JOIN DM_PROVINCES ON PR_DET.PROVINCE_ID = DM_PROVINCES.PROVINCE_ID LEFT JOIN DM_COMMUNES ON PR_DET.COMMUNE_ID = DM_COMMUNES.COMMUNES_ID "
                        + "LEFT JOIN DM_REGION ON PR_DET.REGION_ID = DM_REGION.REGION_ID LEFT JOIN DM_HAMLETS ON PR_DET.HAMLET_ID = DM_HAMLETS.HAMLET_ID LEFT JOIN DM_DISTRICTS ON PR_DET.DISTRICT_ID = DM_DISTRICTS.DISTRICT_ID "
                        + "LEFT JOIN (SELECT PR_KEY,IMPLEMENTED_EMPLOYEE_ID FROM POS_SALE) AS POS_SALE "
                        + " ON SALE_VIEW.PR_KEY_CTU = POS_SALE.PR_KEY LEFT JOIN DM_SALE_EMPLOYEE ON POS_SALE.IMPLEMENTED_EMPLOYEE_ID = DM_SALE_EMPLOYEE.SALE_EMPLOYEE_ID "
                        + "LEFT JOIN HR_EMPLOYEE_INFO ON SALE_VIEW.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID  where " + SQL_Where_TMP + " and SALE_VIEW.tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and SALE_VIEW.tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and SALE_VIEW.ITEM_CLASS_ID = '01' AND OP_TYPE = 'X'  AND CONVERSION_RATE IS NOT NULL AND QUANTITY_WH >0 "
                        + "GROUP BY  SALE_VIEW.ORGANIZATION_ID"
                        + ",TRAN_DATE,TRAN_ID,SALE_VIEW.ITEM_ID,DESCRIPTION,ITEM_NAME,PR_KEY_CTU, PR_DET.PR_DETAIL_CLASS_ID,DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_NAME,PR_DET.PR_DETAIL_ID,PR_DET.ADDRESS,PR_DET.ITEM_CLASS_ID,PR_DET.PR_DETAIL_NAME,PR_DET.MOBILE_PHONE,PR_DET.PHONE"
                        + ", PR_DET.PROVINCE_ID,PR_DET.DISTRICT_ID,PR_DET.COMMUNE_ID,DM_COMMUNES.COMMUNES_NAME,PR_DET.HAMLET_ID,PR_DET.STREET_ID,DM_STREETS.STREET_NAME"
                        + ",OP_TYPE,CONVERSION_RATE,SALE_VIEW.EMPLOYEE_ID,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,POS_SALE.IMPLEMENTED_EMPLOYEE_ID,DM_SALE_EMPLOYEE.SALE_EMPLOYEE_NAME"
                        + ",DM_PROVINCES.PROVINCE_NAME,DM_HAMLETS.HAMLET_NAME,DM_DISTRICTS.DISTRICT_NAME,DM_REGION.REGION_NAME"
                        + ",PR_DET.REGION_ID ORDER BY TRAN_DATE";
            DbCommand SqlCom = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            DataTable Tbl = GARRERIAMain.DbMain.LoadDataTable(SqlCom, "TMP_SALE_VIEW");

            // Tmp takes Tbl's columns but none of its rows; the columns added below hold the
            // running per-customer, per-item values.
            DataTable Tmp = Tbl.Clone();
            Tmp.TableName = this.Template_Table_Tmp;
            Tmp.Clear();
            DataColumn Col;
            Col = new DataColumn("SUM_SO_BINH", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);
            //Bình quân 1 lần lấy
            Col = new DataColumn("BQ_1_LAN", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);
            //Số lần lấy
            Col = new DataColumn("SO_LAN_LAY", System.Type.GetType("System.Int32"));
            Col.DefaultValue = 1;
            Tmp.Columns.Add(Col);
            //Số quãng
            Col = new DataColumn("SO_QUANG", System.Type.GetType("System.Int32"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);
            Col = new DataColumn("TIME_START", System.Type.GetType("System.DateTime"));
            Tmp.Columns.Add(Col);
            Col = new DataColumn("TIME_END", System.Type.GetType("System.DateTime"));
            Tmp.Columns.Add(Col);

            //Khoảng(khoảng thời gian từ lần lấy đầu tiên đến nay)
            Col = new DataColumn("TIME_KHOANG", System.Type.GetType("System.Int32"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);

            //Ngày lỗ
            Col = new DataColumn("NGAY_LO", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);
            //Ngày bình
            Col = new DataColumn("NGAY_BINH", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);

            //Số điểm bán
            Col = new DataColumn("COUNT_PR_DETAIL", System.Type.GetType("System.Int32"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);

            //Số bình bóng ga
            Col = new DataColumn("SO_BINH_GN", System.Type.GetType("System.Int32"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);

            //Sản lượng bóng ga
            Col = new DataColumn("SAN_LUONG_GN", System.Type.GetType("System.Int32"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);

            //Thời gian CB tới
            Col = new DataColumn("TIME_CHU_KY", System.Type.GetType("System.DateTime"));
            Tmp.Columns.Add(Col);
            //Khoảng thời gian CB
            Col = new DataColumn("KHOANG_CHU_KY", System.Type.GetType("System.Int32"));
            Col.DefaultValue = 60;
            Tmp.Columns.Add(Col);
            //Số ngày CB
            Col = new DataColumn("NUM_CHU_KY", System.Type.GetType("System.Int32"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);

            // Keying on PR_DETAIL_ID and ITEM_ID lets Rows.Find return the running row for a
            // customer and item.
            Tmp.PrimaryKey = new DataColumn[] {
            Tmp.Columns["PR_DETAIL_ID"],
            Tmp.Columns["ITEM_ID"]
            };
            this.DataSet.Tables.Add(Tmp);
            DataRow newRow = null;
            DataRow rowTmp = null;
            // Current date from the server; NUM_CHU_KY counts days from it to the predicted next
            // take.
            DateTime dateEnd = Functions.GetShortDateTimeServer(GARRERIAMain);
            // Records customers already seen, so COUNT_PR_DETAIL is 1 on only the first row of
            // each customer. Summing that column then counts distinct customers across items.
            Hashtable hashPR = new Hashtable();
            foreach (DataRow row in Tbl.Rows)
            {
                rowTmp = null;
                // Keys are looked up as strings, so a null PR_DETAIL_ID is searched as "".
                newRow = Tmp.Rows.Find(new object[] { row["PR_DETAIL_ID"].ToString(), row["ITEM_ID"].ToString() });
                if (newRow == null)
                {
                    rowTmp = Tmp.NewRow();
                    foreach (DataColumn column in Tbl.Columns)
                    {
                        rowTmp[column.ColumnName] = row[column.ColumnName];
                    }
                    // A null PR_DETAIL_ID from the LEFT JOIN is stored as "" so it matches the
                    // string key passed to Find. All sales without a customer therefore fold into
                    // one row per item.
                    if (rowTmp["PR_DETAIL_ID"] == DBNull.Value)
                        rowTmp["PR_DETAIL_ID"] = row["PR_DETAIL_ID"].ToString();
                    // First-take example: SUM_QUANTITY_WH 24 with CONVERSION_RATE 12 gives
                    // SUM_SO_BINH 2, SO_BINH_GN 2 and SAN_LUONG_GN 24. BQ_1_LAN is 24/1 = 24 and
                    // SO_QUANG is 0.
                    rowTmp["SUM_SO_BINH"] = Convert.ToDecimal(rowTmp["SUM_QUANTITY_WH"]) / Convert.ToDecimal(rowTmp["CONVERSION_RATE"]);
                    rowTmp["SO_BINH_GN"] = Convert.ToDecimal(rowTmp["SUM_QUANTITY_WH"]) / Convert.ToDecimal(rowTmp["CONVERSION_RATE"]);
                    rowTmp["SAN_LUONG_GN"] = Convert.ToDecimal(rowTmp["SUM_QUANTITY_WH"]);
                    rowTmp["BQ_1_LAN"] = Convert.ToDecimal(rowTmp["SUM_QUANTITY_WH"]) / Convert.ToDecimal(rowTmp["SO_LAN_LAY"]);
                    rowTmp["SO_QUANG"] = Convert.ToInt32(rowTmp["SO_LAN_LAY"]) - 1;
                    rowTmp["TIME_START"] = rowTmp["TRAN_DATE"];
                    rowTmp["TIME_END"] = rowTmp["TRAN_DATE"];
                    // The first prediction is 60 days after this take, matching KHOANG_CHU_KY's
                    // default.
                    rowTmp["TIME_CHU_KY"] = Convert.ToDateTime(rowTmp["TIME_END"]).AddDays(60);
                    rowTmp["TIME_KHOANG"] = 1;
                    if (!hashPR.ContainsKey(row["PR_DETAIL_ID"]))
                    {
                        hashPR.Add(row["PR_DETAIL_ID"], row["PR_DETAIL_ID"]);
                        rowTmp["COUNT_PR_DETAIL"] = 1;
                    }
                    // SO_LAN_LAY still holds its default of 1 here, so SO_QUANG is 0 and NGAY_LO
                    // and NGAY_BINH keep their default 0 on a new row.
                    if(Convert.ToInt32(rowTmp["SO_QUANG"]) > 0)
                    {
                        rowTmp["NGAY_LO"] = Convert.ToDecimal(rowTmp["TIME_KHOANG"]) / Convert.ToDecimal(rowTmp["SO_QUANG"]);
                        rowTmp["NGAY_BINH"] = Convert.ToDecimal(rowTmp["NGAY_LO"]) / (Convert.ToDecimal(rowTmp["BQ_1_LAN"]) * Convert.ToDecimal(rowTmp["CONVERSION_RATE"]));
                    }
                    // Negative once the predicted date has passed. A take 70 days before dateEnd
                    // predicts a date 10 days ago, giving -10.
                    rowTmp["NUM_CHU_KY"] = (Convert.ToDateTime(rowTmp["TIME_CHU_KY"]) - dateEnd).Days;
                    rowTmp.EndEdit();
                    Tmp.Rows.Add(rowTmp);
                }
                else
                {
                    // SO_BINH_GN and SAN_LUONG_GN are overwritten with this take alone, so they
                    // describe the latest take. SUM_QUANTITY_WH, by contrast, accumulates every
                    // take.
                    newRow["SO_BINH_GN"] = Convert.ToDecimal(row["SUM_QUANTITY_WH"]) / Convert.ToDecimal(row["CONVERSION_RATE"]);
                    newRow["SAN_LUONG_GN"] = Convert.ToDecimal(row["SUM_QUANTITY_WH"]);
                    newRow["SUM_QUANTITY_WH"] = Convert.ToDecimal(newRow["SUM_QUANTITY_WH"]) + Convert.ToDecimal(row["SUM_QUANTITY_WH"]);
                    newRow["SO_LAN_LAY"] = Convert.ToInt32(newRow["SO_LAN_LAY"]) + 1;
                    newRow["SUM_SO_BINH"] = Convert.ToDecimal(Convert.ToDecimal(newRow["SUM_QUANTITY_WH"]) / Convert.ToDecimal(newRow["CONVERSION_RATE"]));
                    // Example: after takes of 24 and 36, SUM_QUANTITY_WH is 60 and SO_LAN_LAY is
                    // 2, giving BQ_1_LAN 30 and SO_QUANG 1.
                    newRow["BQ_1_LAN"] = Convert.ToDecimal(newRow["SUM_QUANTITY_WH"]) / Convert.ToDecimal(newRow["SO_LAN_LAY"]);
                    newRow["SO_QUANG"] = Convert.ToInt32(newRow["SO_LAN_LAY"]) - 1;
                    // Up to the third take, KHOANG_CHU_KY is replaced by the latest gap in days;
                    // from the fourth take on, it only shrinks to the smallest gap. Example with
                    // gaps 30, 25 and 40: it is 30 after take 2, 25 after take 3, and stays 25
                    // after take 4. Two takes on the same date give a gap of 0.
                    if (Convert.ToInt32(newRow["SO_LAN_LAY"]) > 3)
                    {
                        if (Convert.ToDecimal(newRow["KHOANG_CHU_KY"]) > Convert.ToDecimal((Convert.ToDateTime(row["TRAN_DATE"]) - Convert.ToDateTime(newRow["TIME_END"])).Days))
                        {
                            newRow["KHOANG_CHU_KY"] = (Convert.ToDateTime(row["TRAN_DATE"]) - Convert.ToDateTime(newRow["TIME_END"])).Days;
                        }
                    }
                    else
                    {
                        newRow["KHOANG_CHU_KY"] = (Convert.ToDateTime(row["TRAN_DATE"]) - Convert.ToDateTime(newRow["TIME_END"])).Days;
                    }

                    // TIME_END must advance only after the gap above has been measured from the
                    // previous take's date.
                    newRow["TIME_END"] = row["TRAN_DATE"];
                    // The next take is predicted as the latest take plus KHOANG_CHU_KY, and
                    // NUM_CHU_KY is that date's distance in days from dateEnd.
                    newRow["TIME_CHU_KY"] = Convert.ToDateTime(newRow["TIME_END"]).AddDays(Convert.ToInt32(newRow["KHOANG_CHU_KY"]));
                    newRow["NUM_CHU_KY"] = (Convert.ToDateTime(newRow["TIME_CHU_KY"]) - dateEnd).Days;
                    // Days from the first to the latest take; this replaces the 1 set on the first
                    // take.
                    newRow["TIME_KHOANG"] = (Convert.ToDateTime(newRow["TIME_END"]) - Convert.ToDateTime(newRow["TIME_START"])).Days;
                    if (Convert.ToInt32(newRow["SO_QUANG"]) > 0)
                    {
                        // NGAY_LO is the average number of days per interval, and NGAY_BINH
                        // divides it by the average take expressed in CONVERSION_RATE units.
                        // Example: TIME_KHOANG 60 and SO_QUANG 2 give NGAY_LO 30. BQ_1_LAN 24 at
                        // rate 12 gives 2, so NGAY_BINH is 15.
                        newRow["NGAY_LO"] = Convert.ToDecimal(newRow["TIME_KHOANG"]) / Convert.ToDecimal(newRow["SO_QUANG"]);
                        newRow["NGAY_BINH"] = Convert.ToDecimal(newRow["NGAY_LO"]) / (Convert.ToDecimal(newRow["BQ_1_LAN"]) / Convert.ToDecimal(newRow["CONVERSION_RATE"]));
                    }
                    newRow.EndEdit();
                }
            }
            // Marks every added and edited row as unchanged before the report reads the table.
            this.DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
        }
    }
}

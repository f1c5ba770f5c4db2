/*
 * Lists the customer and item pairs whose first qualifying sale (ITEM_CLASS_ID '01', OP_TYPE 'X',
 * positive QUANTITY_WH) falls inside the report period, for customers with PR_DETAIL_TYPE_ID '00'.
 * The query returns the sale rows on that first date. The loop keeps one row per customer and item
 * and marks one row per customer for counting. For each kept row it runs two scalar queries whose
 * sums decide a flag. Results go into the DataSet table named by Template_Table_Tmp.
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
    public class Rpt_Pos_Sale_New_Detail2 : GARRERIAReport
    {
        public Rpt_Pos_Sale_New_Detail2(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            // Prefixes bare filter column names with the alias they must refer to, and renames
            // COMMUNES_ID to PR_DET.COMMUNE_ID. Unlike the cycle report, PR_DETAIL_CLASS_ID is
            // taken from SALE_VIEW here.
            string SQL_Where_TMP = this.FilterString.Replace("ORGANIZATION_ID", "SALE_VIEW.ORGANIZATION_ID"); ;
            SQL_Where_TMP = SQL_Where_TMP.Replace("PR_DETAIL_CLASS_ID", "SALE_VIEW.PR_DETAIL_CLASS_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("STREET_ID", "PR_DET.STREET_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("ITEM_CLASS_ID", "PR_DET.ITEM_CLASS_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("PR_DETAIL_ID", "PR_DET.PR_DETAIL_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("PROVINCE_ID", "PR_DET.PROVINCE_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("DISTRICT_ID", "PR_DET.DISTRICT_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("HAMLET_ID", "PR_DET.HAMLET_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("COMMUNES_ID", "PR_DET.COMMUNE_ID");
            SQL_Where_TMP = SQL_Where_TMP.Replace("REGION_ID", "PR_DET.REGION_ID");
            // tbl_min finds the earliest qualifying date per customer and item across all dates.
            // The join brings back every SALE_VIEW row of that pair on that date. The test on
            // tran_date_min keeps only pairs whose first sale lies in DayStart..DayEnd. ITEM_ID in
            // the filter is qualified here because tbl_min also has an ITEM_ID column.
            string SQL = "select SALE_VIEW.PR_DETAIL_ID,SALE_VIEW.ORGANIZATION_ID,TRAN_DATE,SALE_VIEW.REC_PR_DETAIL_ID,SALE_VIEW.PR_DETAIL_CLASS_ID,SALE_VIEW.ITEM_ID,ITEM_NAME,DESCRIPTION," +
            "QUANTITY,QUANTITY_WH,CONVERSION_RATE,SALE_VIEW.ADDRESS, " +
            "DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_NAME,PR_DET.PR_DETAIL_NAME,PR_DET.MOBILE_PHONE,PR_DET.PHONE," +
            "PR_DET.PROVINCE_ID,PR_DET.DISTRICT_ID,PR_DET.COMMUNE_ID,PR_DET.HAMLET_ID,PR_DET.STREET_ID,DM_STREETS.STREET_NAME," +
            "DM_PROVINCES.PROVINCE_NAME,DM_DISTRICTS.DISTRICT_NAME,DM_HAMLETS.HAMLET_NAME,DM_COMMUNES.COMMUNES_NAME,DM_REGION.REGION_NAME" +
            " from(select PR_DETAIL_ID, ITEM_ID, MIN(tran_date) tran_date_min from SALE_VIEW where SALE_VIEW.ITEM_CLASS_ID = '01'  AND OP_TYPE = 'X'   AND QUANTITY_WH > 0  group by PR_DETAIL_ID,ITEM_ID) tbl_min LEFT JOIN SALE_VIEW on tbl_min.PR_DETAIL_ID = SALE_VIEW.PR_DETAIL_ID AND tbl_min.ITEM_ID = SALE_VIEW.ITEM_ID AND tbl_min.tran_date_min = SALE_VIEW.TRAN_DATE " +
            "LEFT JOIN DM_PR_DETAIL PR_DET ON SALE_VIEW.PR_DETAIL_ID = PR_DET.PR_DETAIL_ID LEFT JOIN DM_PR_DETAIL_CLASS ON SALE_VIEW.PR_DETAIL_CLASS_ID = DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_ID " +
            "LEFT JOIN DM_PROVINCES ON PR_DET.PROVINCE_ID = DM_PROVINCES.PROVINCE_ID LEFT JOIN DM_COMMUNES ON PR_DET.COMMUNE_ID = DM_COMMUNES.COMMUNES_ID " +
            "LEFT JOIN DM_REGION ON PR_DET.REGION_ID = DM_REGION.REGION_ID LEFT JOIN DM_HAMLETS ON PR_DET.HAMLET_ID = DM_HAMLETS.HAMLET_ID LEFT JOIN DM_DISTRICTS ON PR_DET.DISTRICT_ID = DM_DISTRICTS.DISTRICT_ID " +
            "LEFT JOIN DM_UNIT_CONVERSION ON SALE_VIEW.UNIT_ID = DM_UNIT_CONVERSION.MAIN_UNIT_ID and EXTRA_UNIT_ID = 'KG' LEFT JOIN DM_STREETS ON PR_DET.STREET_ID = DM_STREETS.STREET_ID " +
            "where " + SQL_Where_TMP.Replace("ITEM_ID","SALE_VIEW.ITEM_ID") +
            " AND tran_date_min >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date_min <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
              + " AND PR_DET.PR_DETAIL_TYPE_ID = '00' ORDER BY TRAN_DATE";
            DbCommand SqlCom = null;
            SqlCom = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            DataTable Tbl = GARRERIAMain.DbMain.LoadDataTable(SqlCom, "TMP_SALE_VIEW");
            DataTable Tmp = Tbl.Clone();
            Tmp.TableName = this.Template_Table_Tmp;
            Tmp.Clear();
            DataColumn Col;
            // COUNT_PR_DETAIL is 1 on one row per customer, so its sum counts customers.
            // IS_PR_DETAIL_CVB becomes 1 only through the quantity check below.
            Col = new DataColumn("COUNT_PR_DETAIL", System.Type.GetType("System.Int32"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);
            Col = new DataColumn("IS_PR_DETAIL_CVB", System.Type.GetType("System.Int32"));
            Col.DefaultValue = 0;
            Tmp.Columns.Add(Col);
            // Used with Find so only the first row per customer and item, in TRAN_DATE order, is
            // kept; later rows for the same key do nothing.
            Tmp.PrimaryKey = new DataColumn[] {
            Tmp.Columns["PR_DETAIL_ID"],
            Tmp.Columns["ITEM_ID"]
            };
            this.DataSet.Tables.Add(Tmp);
            DataRow newRow = null;
            Hashtable hashPR = new Hashtable();
            foreach (DataRow row in Tbl.Rows)
            {
                    newRow = null;
                    newRow = Tmp.Rows.Find(new object[]{ row["PR_DETAIL_ID"].ToString(),row["ITEM_ID"].ToString()});

                    if (newRow == null)
                    {
                        newRow = Tmp.NewRow();
                        foreach (DataColumn column in Tbl.Columns)
                        {
                            newRow[column.ColumnName] = row[column.ColumnName];
                        }
                        if (!hashPR.ContainsKey(row["PR_DETAIL_ID"]))
                        {
                            hashPR.Add(row["PR_DETAIL_ID"], row["PR_DETAIL_ID"]);
                            newRow["COUNT_PR_DETAIL"] = 1;
                        }

                        // Sums QUANTITY_WH for this customer on the first-sale date for one
                        // ITEM_OP_ID. Single quotes in PR_DETAIL_ID are doubled to keep the SQL
                        // literal intact. A null or missing sum leaves the value at 0.
                        SQL = "select SUM(QUANTITY_WH) AS QTY_XV FROM SALE_VIEW where PR_DETAIL_ID = '" + row["PR_DETAIL_ID"].ToString().Replace("'", "''") + "' AND TRAN_DATE = "  + Functions.ParseDate((DateTime)row["TRAN_DATE"]) + " AND ITEM_OP_ID = '13080888'";
                        decimal QTY_XV = 0;
                        SqlCom = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                        object tgPeriod2 = GARRERIAMain.DbMain.ExecuteScalar(SqlCom);
                        if (tgPeriod2 != null && tgPeriod2 != System.DBNull.Value)
                        {
                            QTY_XV = Convert.ToDecimal(tgPeriod2);
                        }
                        SQL = "select SUM(QUANTITY_WH) AS QTY_XV FROM SALE_VIEW where PR_DETAIL_ID = '" + row["PR_DETAIL_ID"].ToString().Replace("'", "''") + "' AND TRAN_DATE = " + Functions.ParseDate((DateTime)row["TRAN_DATE"]) + " AND ITEM_OP_ID = '03080888'";
                        decimal QTY_XM = 0;
                        SqlCom = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                        object tgPeriod3 = GARRERIAMain.DbMain.ExecuteScalar(SqlCom);
                        if (tgPeriod3 != null && tgPeriod3 != System.DBNull.Value)
                        {
                            QTY_XM = Convert.ToDecimal(tgPeriod3);
                        }
                        // The flag is set only when the first sum exceeds the second. For example,
                        // 48 against 24 gives 1, while equal sums or no matching rows leave 0.
                        if (QTY_XV - QTY_XM > 0)
                        {
                            newRow["IS_PR_DETAIL_CVB"] = 1;
                        }
                        newRow.EndEdit();
                        Tmp.Rows.Add(newRow);
                }
            }
            // Marks the added rows as unchanged before the report reads the table.
            this.DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
        }
    }
}

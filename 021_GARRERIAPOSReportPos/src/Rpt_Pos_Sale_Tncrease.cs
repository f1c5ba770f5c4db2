/*
 * Builds a report of customers whose earliest sale falls inside the report period, taking only
 * that first day's qualifying lines. The query returns those lines, joined with the customer's
 * contact and address details and street name. The lines are then copied into the report's
 * template table, keeping one row per customer and item. A COUNT_PR_DETAIL column is set to 1 on
 * just one row per customer, so summing it counts distinct customers.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Data;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness.POS;

namespace GARRERIA.POSReport.Pos
{
       public class Rpt_Pos_Sale_Tncrease : GARRERIAReport
    {
        public Rpt_Pos_Sale_Tncrease(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) { }
        public override void CalculateReport()
        {
            // The user filter names columns without a table, and several of them exist in more
            // than one joined table, so each is qualified with the alias used in the query; the
            // filter field COMMUNES_ID maps to the column COMMUNE_ID.
            string filterString = FilterString.Replace("ORGANIZATION_ID", "POS_SALE_VIEW.ORGANIZATION_ID");
            filterString = filterString.Replace("PR_DETAIL_CLASS_ID", "PR_DET.PR_DETAIL_CLASS_ID");
            filterString = filterString.Replace("PROVINCE_ID", "PR_DET.PROVINCE_ID");
            filterString = filterString.Replace("DISTRICT_ID", "PR_DET.DISTRICT_ID");
            filterString = filterString.Replace("COMMUNES_ID", "PR_DET.COMMUNE_ID");
            filterString = filterString.Replace("STREET_ID", "PR_DET.STREET_ID");
            filterString = filterString.Replace("ITEM_CLASS_ID", "PR_DET.ITEM_CLASS_ID");
            filterString = filterString.Replace("PR_DETAIL_ID", "PR_DET.PR_DETAIL_ID");

            // The subquery takes each customer's earliest TRAN_DATE, and joining back on it keeps
            // only that day's sales; the period test is on that earliest date, so customers who
            // first bought before DayStart are left out.
            string sSQL = @"select POS_SALE_VIEW.PR_DETAIL_ID,POS_SALE_VIEW.ORGANIZATION_ID,TRAN_DATE,POS_SALE_VIEW.PR_DETAIL_CLASS_ID,
                            POS_SALE_VIEW.REC_PR_DETAIL_ID,POS_SALE_VIEW.PR_DETAIL_CLASS_ID,ITEM_ID,DESCRIPTION,QUANTITY,QUANTITY_WH,
                            CONVERSION_RATE, PR_DET.MOBILE_PHONE,PR_DET.PHONE,PR_DET.PROVINCE_ID,PR_DET.DISTRICT_ID,PR_DET.COMMUNE_ID,
                            PR_DET.HAMLET_ID,PR_DET.STREET_ID,DM_STREETS.STREET_NAME
                            from(select PR_DETAIL_ID, MIN(tran_date) tran_date_min from POS_SALE_VIEW group by PR_DETAIL_ID) tbl_min 
                            LEFT JOIN POS_SALE_VIEW on tbl_min.PR_DETAIL_ID = POS_SALE_VIEW.PR_DETAIL_ID and POS_SALE_VIEW.TRAN_DATE = tbl_min.tran_date_min 
                            LEFT JOIN DM_PR_DETAIL PR_DET ON POS_SALE_VIEW.PR_DETAIL_ID = PR_DET.PR_DETAIL_ID 
                            LEFT JOIN DM_UNIT_CONVERSION ON POS_SALE_VIEW.UNIT_ID = DM_UNIT_CONVERSION.MAIN_UNIT_ID and EXTRA_UNIT_ID = 'KG' 
                            LEFT JOIN DM_STREETS ON PR_DET.STREET_ID = DM_STREETS.STREET_ID where " +
                            filterString + " and tran_date_min >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                            " and tran_date_min <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                            @" and POS_SALE_VIEW.ITEM_CLASS_ID = '01' AND OP_TYPE = 'X' 
                             AND CONVERSION_RATE IS NOT NULL AND QUANTITY_WH > 0";
            DbCommand dbQuery = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            DataTable dt =  GARRERIAMain.DbMain.LoadDataTable(dbQuery, "TMP_POS_SALE_VIEW");
            // Clone copies only the column schema, giving an empty table under the template name
            // the report layout reads.
            DataTable newTable = dt.Clone();
            newTable.TableName = Template_Table_Tmp;
            newTable.Clear();
           
            DataColumn newColumn = new DataColumn("COUNT_PR_DETAIL", System.Type.GetType("System.Int32"));
            newColumn.DefaultValue = 0;
            newTable.Columns.Add(newColumn);
            // The key on customer and item lets Rows.Find detect a pair already copied; adding a
            // second row with the same pair would throw.
            newTable.PrimaryKey = new DataColumn[] { newTable.Columns["PR_DETAIL_ID"], newTable.Columns["ITEM_ID"] };
            DataSet.Tables.Add(newTable);
            DataRow newRow = null;
            Hashtable countCustomer = new Hashtable();
            foreach (DataRow dr in dt.Rows)
            {
                newRow = null;
                // Only the first query row for each customer and item pair is kept: if customer A
                // bought item X twice on the first day, the second line is skipped.
                if (newTable.Rows.Find(new object[] { dr["PR_DETAIL_ID"].ToString(),
                                                   dr["ITEM_ID"].ToString()
                                                 }) == null)
                { 
                    newRow = newTable.NewRow();
                    foreach (DataColumn col in dt.Columns)
                    {
                        newRow[col.ColumnName] = dr[col.ColumnName];
                    }
                    // The Hashtable remembers customers already counted, so if customer A has
                    // items X and Y, the X row gets 1 and the Y row keeps the default 0, and the
                    // column sums to 1 for A.
                    if (!countCustomer.ContainsKey(dr["PR_DETAIL_ID"]))
                    {
                        countCustomer.Add(dr["PR_DETAIL_ID"], dr["PR_DETAIL_ID"]);
                        newRow["COUNT_PR_DETAIL"] = 1;
                    }
                    newRow.EndEdit();
                    newTable.Rows.Add(newRow);
                }
            }
            // Marks the copied rows as unchanged.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }
}

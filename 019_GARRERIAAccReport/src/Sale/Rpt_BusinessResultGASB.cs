/*
 * Builds a per-line business result from ledger sales, then nets out returns.
 * Rpt_BusinessResultGASB loads credit sales lines into Template_Table_Tmp and groups them. It
 * loads job expense totals into COST and quoted prices into DELIVERY_PRICE. Each sales row is
 * priced from DELIVERY_PRICE and given a share of its job's cost. Return lines with negated
 * figures are then appended, and the table is regrouped without job and date so that returns
 * reduce the totals. Average columns are added last. The two subclasses reuse this result and
 * regroup it, by item or by ITEM_OP_ID.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccReport.Sale
{
    [Serializable]

    public class Rpt_BusinessResultGASB : GARRERIAReport
    {
        public Rpt_BusinessResultGASB(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }
        public override void CalculateReport()
        {
            DataView drView = null;
            // The sales query joins LEDGER_VIEW with DM_JOB_MAPPING, so bare column names in the
            // filter are qualified to the table that holds them.
            FilterString = FilterString.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID");
            FilterString = FilterString.Replace("PR_DETAIL_ID", "LEDGER_VIEW.PR_DETAIL_ID");
            FilterString = FilterString.Replace("JOB_ID", "LEDGER_VIEW.JOB_ID");
            FilterString = FilterString.Replace("ITEM_ID", "LEDGER_VIEW.ITEM_ID");
            FilterString = FilterString.Replace("ITEM_OP_ID", "DM_JOB_MAPPING.ITEM_OP_ID");
            
            // QUANTITY is derived as AMOUNT / UNIT_PRICE, or 0 when the unit price is 0. For
            // example, amount 1000 at unit price 250 gives 4. The 0*column terms create numeric
            // DELIVERY and COST columns that are filled in later.
            string sql = @"select 
                      LEDGER_VIEW.JOB_ID, LEDGER_VIEW.PR_DETAIL_ID, LEDGER_VIEW.ORGANIZATION_ID,LEDGER_VIEW.ITEM_ID,LEDGER_VIEW.ITEM_NAME,DM_JOB_MAPPING.ITEM_OP_ID, LEDGER_VIEW.TRAN_DATE,
                      CASE WHEN LEDGER_VIEW.UNIT_PRICE =0 THEN 0 ELSE LEDGER_VIEW.AMOUNT/LEDGER_VIEW.UNIT_PRICE END AS QUANTITY, 0*LEDGER_VIEW.UNIT_PRICE AS DELIVERY_PRICE,0*LEDGER_VIEW.AMOUNT AS DELIVERY_AMOUNT,
                      LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_ORIG, LEDGER_VIEW.AMOUNT AS AMOUNT, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_EXTRA,
                      0*LEDGER_VIEW.AMOUNT AS COST_AMOUNT from ledger_view " +
                     @" LEFT JOIN DM_JOB_MAPPING ON LEDGER_VIEW.JOB_ID = DM_JOB_MAPPING.JOB_ID AND LEDGER_VIEW.ORGANIZATION_ID = DM_JOB_MAPPING.ORGANIZATION_ID
                        AND LEDGER_VIEW.ITEM_ID = DM_JOB_MAPPING.ITEM_ID" +
                     @" where  LEDGER_VIEW.ACCOUNT_ID LIKE '511%' AND DEBIT_CREDIT = 'CRD' AND (LEDGER_VIEW.ITEM_ID LIKE '1211%' OR LEDGER_VIEW.ITEM_ID LIKE '1221%' OR LEDGER_VIEW.ITEM_ID LIKE '1299%') ";
            
            // Both period bounds are inclusive, and FilterString is joined in with AND, so it must
            // be a complete condition.
            sql += " AND " + FilterString +
                    " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and LEDGER_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)+" ";
            
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);

            // Merges lines sharing organization, job, detail, date and item by summing the listed
            // measures, so later lookups work on one row per combination.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,JOB_ID, PR_DETAIL_ID, TRAN_DATE, ITEM_ID, ITEM_NAME, ITEM_OP_ID", "QUANTITY,DELIVERY_PRICE,DELIVERY_AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT,COST_AMOUNT");


            /////// Cost theo hồ sơ thi công
            sql = @"select 
                      JOB_ID, ORGANIZATION_ID,
                      SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA 
                      from CA_EXPENSE_RESULT " +
                     @" where (ACCOUNT_ID LIKE '641%' OR ACCOUNT_ID LIKE '642%' OR ACCOUNT_ID LIKE '635%' OR ACCOUNT_ID LIKE '711%') " +
               " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " " +
                " GROUP BY " +
                      @"JOB_ID, ORGANIZATION_ID";

            // COST holds one total per job and organization for expense records whose DAY_START
            // and DAY_END both fall inside the report period.
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "COST");

            /// Cost theo báo giá
            sql = @"select ORGANIZATION_ID,PR_DETAIL_ID, UNIT_PRICE_ORIG,ITEM_ID, DAY_START, DAY_END 
                  from sale_base_price_view WHERE PRICE_LEVEL_ID = '03' AND (ITEM_ID LIKE '1211%' OR ITEM_ID LIKE '1221%' OR ITEM_ID LIKE '1299%') ";

            // DELIVERY_PRICE is loaded without a date filter; the date match against each row's
            // TRAN_DATE is done in the loop below.
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "DELIVERY_PRICE");

            // At this point the table holds only grouped sales rows, because returns are loaded
            // after this loop, so job totals computed here exclude returns.
            foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // The DataView filter matches price rows whose DAY_START..DAY_END range contains
                // the row's transaction date. The view has no sort, so if several rows match, the
                // first in table order is used.
                drView = new DataView(DataSet.Tables["DELIVERY_PRICE"], "ORGANIZATION_ID = '" + r["ORGANIZATION_ID"].ToString().Trim() + "' AND ITEM_ID = '" + r["ITEM_ID"].ToString().Trim() + 
                                                                      "' AND PR_DETAIL_ID = '" + r["PR_DETAIL_ID"].ToString().Trim() + "' AND DAY_START <= '" + (DateTime)r["TRAN_DATE"] +
                                                                          "' AND DAY_END >= '" + (DateTime)r["TRAN_DATE"] + "' ", "", DataViewRowState.CurrentRows);
                                /// Đơn giá xuất bán chưa thuế
                if (drView.Count != 0)
                {
                    r["DELIVERY_PRICE"] = drView[0]["UNIT_PRICE_ORIG"];
                    r["DELIVERY_AMOUNT"] = (decimal)r["DELIVERY_PRICE"] * (decimal)r["QUANTITY"];
                }
                else // Nếu trường hợp ko có mã chi tiết, thì tìm trong bảng báo giá chỉ với điều kiện hàng và ngày
                {

                    drView = new DataView(DataSet.Tables["DELIVERY_PRICE"], "ORGANIZATION_ID = '" + r["ORGANIZATION_ID"].ToString().Trim() + "' AND ITEM_ID = '" + r["ITEM_ID"].ToString().Trim() +
                                                                         "'  AND DAY_START <= '" + (DateTime)r["TRAN_DATE"] + "' AND DAY_END >= '" + (DateTime)r["TRAN_DATE"] + "' ", "", DataViewRowState.CurrentRows);
                    if (drView.Count != 0)
                    {
                        r["DELIVERY_PRICE"] = drView[0]["UNIT_PRICE_ORIG"];
                        r["DELIVERY_AMOUNT"] = (decimal)r["DELIVERY_PRICE"] * (decimal)r["QUANTITY"];
                    }
                    else
                    {
                        // When no price matches, DELIVERY_AMOUNT keeps the 0 it got from the
                        // query.
                        r["DELIVERY_PRICE"] = 0;
                    }
                }
                ///Giá vốn
                drView = new DataView(DataSet.Tables["COST"], "ORGANIZATION_ID = '" + r["ORGANIZATION_ID"].ToString().Trim() + "' AND JOB_ID = '" + r["JOB_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);
                // A job's cost is applied only when COST holds a row for the same organization and
                // job.
                if (drView.Count != 0)
                {
                    // Chia giá vốn của hồ sơ theo tỷ lệ doanh thu của từng dòng
                    string jobFilter = "ORGANIZATION_ID = '" + r["ORGANIZATION_ID"].ToString().Trim() + "' AND JOB_ID = '" + r["JOB_ID"].ToString().Trim() + "' ";
                    decimal jobAmount = Convert.ToDecimal(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT)", jobFilter));
                    int jobRows = DataSet.Tables[Template_Table_Tmp].Select(jobFilter).Length;
                    decimal jobCost = Convert.ToDecimal(drView[0]["AMOUNT"]);
                    // For example, job cost 900 with job sales of 3000 gives a 1000 row 300. When
                    // the job's sales sum to 0, the cost is split evenly instead: 900 over 3 rows
                    // is 300 each.
                    r["COST_AMOUNT"] = jobAmount != 0 ? jobCost * Convert.ToDecimal(r["AMOUNT"]) / jobAmount : jobCost / jobRows;
                }
                else
                {
                    r["COST_AMOUNT"] = 0;
                }

            }

            //////////////////////////////////////////////////////////////// Hàng trả lại
            sql = @"select 
                      LEDGER_VIEW.PR_DETAIL_ID, LEDGER_VIEW.ORGANIZATION_ID,LEDGER_VIEW.ITEM_ID,LEDGER_VIEW.ITEM_NAME, DM_JOB_MAPPING.ITEM_OP_ID,
                      CASE WHEN LEDGER_VIEW.UNIT_PRICE =0 THEN 0 ELSE (-1)*LEDGER_VIEW.AMOUNT/LEDGER_VIEW.UNIT_PRICE END AS QUANTITY , 0*LEDGER_VIEW.UNIT_PRICE AS DELIVERY_PRICE,0*LEDGER_VIEW.AMOUNT AS DELIVERY_AMOUNT,
                      (-1)*LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_ORIG, (-1)*LEDGER_VIEW.AMOUNT AS AMOUNT, (-1)*LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_EXTRA,
                      0*LEDGER_VIEW.AMOUNT AS COST_AMOUNT from ledger_view" +
                     @" LEFT JOIN DM_JOB_MAPPING ON LEDGER_VIEW.JOB_ID = DM_JOB_MAPPING.JOB_ID AND LEDGER_VIEW.ORGANIZATION_ID = DM_JOB_MAPPING.ORGANIZATION_ID 
                        AND LEDGER_VIEW.ITEM_ID = DM_JOB_MAPPING.ITEM_ID " +
                     @" where  LEDGER_VIEW.ACCOUNT_ID LIKE '531%' " +
                    @" AND DEBIT_CREDIT = 'DEB' AND (LEDGER_VIEW.ITEM_ID LIKE '1211%' OR LEDGER_VIEW.ITEM_ID LIKE '1221%' OR LEDGER_VIEW.ITEM_ID LIKE '1299%') ";

            sql += " AND " + FilterString +
                     " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                        " and LEDGER_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " ";


            // Return rows are loaded into the same Template_Table_Tmp with negated quantity and
            // amounts, and with zero delivery and cost amounts.
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);

            // This grouping drops JOB_ID and TRAN_DATE, so sales and returns for the same
            // organization, detail and item fall into one row and the negative return figures are
            // netted against the sales.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,PR_DETAIL_ID, ITEM_ID, ITEM_NAME, ITEM_OP_ID", "QUANTITY,DELIVERY_AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT,COST_AMOUNT");

            // Expression columns recompute from the grouped values and return 0 when QUANTITY is
            // 0. For example, AMOUNT 1200 over QUANTITY 4 gives AVR_PRICE 300.
            DataColumn colAvrPc = new DataColumn("AVR_PRICE", Type.GetType("System.Decimal"),
                    "IIF(QUANTITY = 0,0,AMOUNT/QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colAvrPc);

            DataColumn colAvrDelPc = new DataColumn("AVR_DELIVERY_PRICE", Type.GetType("System.Decimal"),
                    "IIF(QUANTITY = 0,0,DELIVERY_AMOUNT/QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colAvrDelPc);

            DataColumn colAvrCostAmt = new DataColumn("AVR_AMOUNT_COST", Type.GetType("System.Decimal"),
                   "IIF(QUANTITY = 0, 0, COST_AMOUNT/QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colAvrCostAmt);

            // Accepts all changes so the loaded, edited and grouped rows carry no pending row
            // state.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

        }
        
    }

    /// <summary>
    /// Reuses the full base calculation, then collapses the result to one row per organization and
    /// item.
    /// </summary>
    [Serializable]
    public class Rpt_BusinessResultGASBItem : Rpt_BusinessResultGASB
    {
        public Rpt_BusinessResultGASBItem(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }
        public override void CalculateReport()
        {
            base.CalculateReport();

            // Summing only the listed measures leaves the per-row averages and prices out of this
            // grouping; new _SUM averages are then computed from the regrouped totals.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,ITEM_ID, ITEM_NAME", "QUANTITY,DELIVERY_AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT,COST_AMOUNT");


            DataColumn colAvrPc = new DataColumn("AVR_PRICE_SUM", Type.GetType("System.Decimal"),
                   "IIF(QUANTITY = 0,0,AMOUNT/QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colAvrPc);

            DataColumn colAvrCostAmt = new DataColumn("AVR_COST_AMOUNT_SUM", Type.GetType("System.Decimal"),
                   "IIF(QUANTITY = 0,0,COST_AMOUNT/QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colAvrCostAmt);

            DataColumn colAvrDelPc = new DataColumn("AVR_DELIVERY_PRICE_SUM", Type.GetType("System.Decimal"),
                  "IIF(QUANTITY = 0,0,DELIVERY_AMOUNT/QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colAvrDelPc);


            DataSet.Tables[Template_Table_Tmp].AcceptChanges();


        }

    }

    /// <summary>
    /// Reuses the base calculation, then collapses rows to organization and ITEM_OP_ID, and adds
    /// the ITEM_OP_NAME text.
    /// </summary>
    [Serializable]
    public class Rpt_BusinessResultSumGASB : Rpt_BusinessResultGASB
    {
        public Rpt_BusinessResultSumGASB(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }
        public override void CalculateReport()
        {
            DataRow r = null;

            base.CalculateReport();

            // Sales rows without a DM_JOB_MAPPING match carry an empty ITEM_OP_ID and are grouped
            // together under it.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,ITEM_OP_ID", "QUANTITY,DELIVERY_AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT,COST_AMOUNT");


            DataColumn colAvrPc = new DataColumn("AVR_PRICE_SUM", Type.GetType("System.Decimal"),
                   "IIF(QUANTITY = 0,0,AMOUNT/QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colAvrPc);

            DataColumn colAvrCostAmt = new DataColumn("AVR_COST_AMOUNT_SUM", Type.GetType("System.Decimal"),
                   "IIF(QUANTITY = 0,0,COST_AMOUNT/QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colAvrCostAmt);

            DataColumn colAvrDelPc = new DataColumn("AVR_DELIVERY_PRICE_SUM", Type.GetType("System.Decimal"),
                  "IIF(QUANTITY = 0,0,DELIVERY_AMOUNT/QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colAvrDelPc);

            ////////////////// Update noi dung so: 
            DataTable dtItemOp = GARRERIAMain.TableManager.LoadTableDefinition("DM_ITEM_OP");
            DataColumn colItemOpName = new DataColumn("ITEM_OP_NAME", Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(colItemOpName);

            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Rows with a blank ITEM_OP_ID are skipped, so their ITEM_OP_NAME stays unset.
                if (row["ITEM_OP_ID"].ToString().Trim() != String.Empty)
                {
                    r = dtItemOp.Rows.Find(row["ITEM_OP_ID"]);
                    if (r != null)
                    {
                        row["ITEM_OP_NAME"] = r["ITEM_OP_NAME"];
                    }
                    else
                    {
                        // An ID with no match in DM_ITEM_OP gets an empty name rather than staying
                        // unset.
                        row["ITEM_OP_NAME"] = string.Empty;
                    }

                }
            }

            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

        }

    }


}

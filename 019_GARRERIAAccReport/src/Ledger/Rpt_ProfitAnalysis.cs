/*
 * Builds a report that compares a period with the previous one. It pulls ledger, expense and price
 * rows from the database, writes quantities, amounts and per-unit values into the template table's
 * C columns, and then evaluates the template's formula rows. CalculateReport runs the base
 * calculation and loads the distinct item and operation key texts from this report's formula
 * details. For every pair of those keys it rebuilds the DELIVERY_AMOUNT, COST and DELIVERY_PRICE
 * tables in the shared DataSet, then copies results into fixed template rows: current-period
 * values go to C2 to C6 and previous-period values to C8 to C12. TinhCacTruongCongThuc then calls
 * TinhCacTruongCongThuc1 over and over, which uses ParseCongThuc, CanBeCalculated and one of the
 * TinhCacTruongCongThucChoRow overloads to fill one pending formula row per pass, until none
 * remain or 100 passes have run.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using System.Collections;
using System.Data;
using GARRERIA.Base.Utilities;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace GARRERIA.AccReport.Ledger
{
    /// <summary>
    /// Report subclass whose work happens in CalculateReport and the formula helpers below.
    /// DataSet, Template_Table_Tmp, FilterString, ReportPeriod, Report_ID, crosstabdata and
    /// crossidfield are used here but not declared here; they come through Rpt_FinancialReport. The
    /// type is marked serializable, so its one field, numColumns, is part of a serialized instance.
    /// </summary>
    [System.Serializable]
    public class Rpt_ProfitAnalysis : Rpt_FinancialReport
    {

        /// <summary>
        /// Number of C and c_extra column pairs the plain formula evaluator walks, from C1/c_extra1
        /// up to C12/c_extra12. CalculateReport writes only C2 to C6 and C8 to C12, which lie
        /// inside that range. A larger value needs matching columns in the template table, because
        /// indexing a DataRow by a column name it lacks throws. The crosstab overload ignores this
        /// field and uses 5.
        /// </summary>
        int numColumns = 12;

        /// <summary>
        /// Passes both arguments unchanged to the Rpt_FinancialReport constructor. Nothing else is
        /// set up here; numColumns already gets its value from its declaration.
        /// </summary>
        public Rpt_ProfitAnalysis(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Fills the template rows for one run, in a fixed order: the base work first, then the two
        /// key lists, then a nested loop over every ITEM_OP_ID row and every ITEM_ID row that
        /// rebuilds the working tables and copies results into template cells, and last the formula
        /// pass. The formula pass must come last because formula rows read the cells written here.
        /// </summary>
        public override void CalculateReport()
        {
            // Runs before anything else. Everything below reads and writes the DataSet and its
            // Template_Table_Tmp table through the base class, and builds on whatever state this
            // call leaves there.
            base.CalculateReport();

            // Reused for every SQL text built in this method; each query overwrites the previous
            // text.
            string sql;

            // Collects each distinct ITEM_ID text stored in the formula details of this report's
            // formulas. GROUP BY makes each stored string appear once, so a comma-separated value
            // holding several item patterns is one row, not several.
            sql = "select ITEM_ID from SYS_REPORT_FORMULA_DETAIL where FR_KEY IN (SELECT PR_KEY FROM SYS_REPORT_FORMULA where REPORT_ID = @REPORT_ID) GROUP BY ITEM_ID";

            // The first two lookups bind REPORT_ID as a parameter. All later queries instead
            // splice their filters and dates straight into the SQL text.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@REPORT_ID", DbType.String, Report_ID);
            // Loads into a DataSet table named ITEM_ID, whose rows drive the inner loop.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "ITEM_ID");

            // The same lookup for ITEM_OP_ID, giving the outer loop its keys. The two lists are
            // independent, so the loops visit every combination: with 6 operation keys and 5 item
            // keys the body runs 30 times, and each pass issues seven queries.
            sql = "select ITEM_OP_ID from SYS_REPORT_FORMULA_DETAIL where FR_KEY IN (SELECT PR_KEY FROM SYS_REPORT_FORMULA where REPORT_ID = @REPORT_ID) GROUP BY ITEM_OP_ID";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@REPORT_ID", DbType.String, Report_ID);
            // Loaded into its own table, ITEM_OP_ID, so the two key lists never mix.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "ITEM_OP_ID");


            // Rebuilt from the raw key text at the start of each inner pass, so no SQL fragment
            // carries over from one pair to the next.
            string itemIDFilterKey;
            string itemOPIDFilterKey;
            // One DataView variable, reassigned for each price and cost lookup inside the pricing
            // loop.
            DataView dv = null;

            // Prefixes ORGANIZATION_ID in the filter with LEDGER_VIEW. because the ledger queries
            // join DM_JOB_MAPPING, which has its own ORGANIZATION_ID, and an unqualified name
            // would be ambiguous. The result is assigned back to the FilterString property, not to
            // a local, so the qualified text stays in the property after this method returns.
            FilterString = FilterString.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID");
            

            // Outer loop, one pass per distinct ITEM_OP_ID text. The raw text in dr1 is kept for
            // the exact-string checks in the template copy, while itemOPIDFilterKey holds its SQL
            // form.
            foreach (DataRow dr1 in DataSet.Tables["ITEM_OP_ID"].Rows)
            {

                // The cast needs a non-null string; a NULL ITEM_OP_ID in the formula details makes
                // it throw before any query runs.
                itemOPIDFilterKey = (string)dr1["ITEM_OP_ID"];
                // Turns a comma list into OR-ed prefix matches. Example: 11110101,11110102 becomes
                // 11110101%' OR DM_JOB_MAPPING.ITEM_OP_ID LIKE '11110102, and the next statement
                // completes it to DM_JOB_MAPPING.ITEM_OP_ID LIKE '11110101%' OR
                // DM_JOB_MAPPING.ITEM_OP_ID LIKE '11110102%'. A space after a comma would stay
                // inside the next pattern.
                itemOPIDFilterKey = itemOPIDFilterKey.Replace(",", "%' OR DM_JOB_MAPPING.ITEM_OP_ID LIKE '");

                // Adds the leading column test and the trailing %, so every listed key matches as
                // a prefix. A single key such as 11120201 gives one LIKE test with no OR.
                itemOPIDFilterKey = "DM_JOB_MAPPING.ITEM_OP_ID LIKE '" + itemOPIDFilterKey + "%'";

                // Inner loop, one pass per distinct ITEM_ID text. Everything from here to the end
                // of the template copy runs once per operation/item pair.
                foreach (DataRow dr in DataSet.Tables["ITEM_ID"].Rows)
                {
                    // The three working tables are emptied at the start of each pair because the
                    // loads below add rows to them. Without the clear, rows from the previous pair
                    // would be priced, grouped and copied again. Contains guards the first pass,
                    // when the tables may not exist yet.
                    if (DataSet.Tables.Contains("DELIVERY_AMOUNT"))
                        DataSet.Tables["DELIVERY_AMOUNT"].Clear();
                    if (DataSet.Tables.Contains("COST"))
                        DataSet.Tables["COST"].Clear();
                    if (DataSet.Tables.Contains("DELIVERY_PRICE"))
                        DataSet.Tables["DELIVERY_PRICE"].Clear();
                    // The raw text in dr stays untouched for the template checks; only this local
                    // copy is rewritten into SQL, so a NULL ITEM_ID throws at the cast.
                    itemIDFilterKey = (string)dr["ITEM_ID"];
                    // The same comma expansion as for ITEM_OP_ID, this time against
                    // LEDGER_VIEW.ITEM_ID.
                    itemIDFilterKey = itemIDFilterKey.Replace(",", "%' OR LEDGER_VIEW.ITEM_ID LIKE '");
                    // Replaces runs of ? with SQL Server LIKE character classes, each bracket
                    // matching exactly one character from 0-9, a comma, A-Z or a-z. Because the
                    // four-mark run is replaced first, it becomes two classes; doing the two-mark
                    // replacement first would turn it into four. Example: 1210????,1220???? ends
                    // up as LEDGER_VIEW.ITEM_ID LIKE '1210[0-9,A-Z,a-z][0-9,A-Z,a-z]%' OR
                    // LEDGER_VIEW.ITEM_ID LIKE '1220[0-9,A-Z,a-z][0-9,A-Z,a-z]%'.
                    itemIDFilterKey = itemIDFilterKey.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
                    // Each remaining ?? pair becomes two classes in place. Example: 12??4801
                    // becomes 12[0-9,A-Z,a-z][0-9,A-Z,a-z]4801, which matches any two such
                    // characters in that position.
                    itemIDFilterKey = itemIDFilterKey.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");

                    // Wraps the first pattern. The final % makes every pattern a prefix match, so
                    // 12??4801 also matches longer IDs that start that way.
                    itemIDFilterKey = "LEDGER_VIEW.ITEM_ID LIKE '" + itemIDFilterKey + "%'";

                    // Current-period rows from LEDGER_VIEW with account IDs starting 511 and
                    // DEBIT_CREDIT 'CRD', tagged TRAN_ORDER '01'. QUANTITY is AMOUNT divided by
                    // UNIT_PRICE, or 0 when the price is 0, so AMOUNT 1,200 with UNIT_PRICE 40
                    // gives 30. Every column this query does not feed is written as 0 times a
                    // source column, so all loads into DELIVERY_AMOUNT share one column list while
                    // the unused values stay zero.
                    sql = "select '01' AS TRAN_ORDER, '' AS TRAN_GROUP, LEDGER_VIEW.JOB_ID, LEDGER_VIEW.PR_DETAIL_ID, LEDGER_VIEW.ORGANIZATION_ID,LEDGER_VIEW.ITEM_ID, DM_JOB_MAPPING.ITEM_OP_ID, LEDGER_VIEW.TRAN_DATE, CASE WHEN LEDGER_VIEW.UNIT_PRICE = 0 THEN 0 ELSE LEDGER_VIEW.AMOUNT/LEDGER_VIEW.UNIT_PRICE END AS QUANTITY , 0*LEDGER_VIEW.QUANTITY AS QUANTITY_PREV, 0*LEDGER_VIEW.UNIT_PRICE AS DELIVERY_PRICE, 0*LEDGER_VIEW.UNIT_PRICE AS DELIVERY_PRICE_PREV, 0*LEDGER_VIEW.AMOUNT AS DELIVERY_AMOUNT, 0*LEDGER_VIEW.AMOUNT AS DELIVERY_AMOUNT_PREV, LEDGER_VIEW.AMOUNT AS AMOUNT, 0*LEDGER_VIEW.AMOUNT AS AMOUNT_PREV, 0*LEDGER_VIEW.AMOUNT AS COST_AMOUNT,0*LEDGER_VIEW.AMOUNT AS COST_AMOUNT_PREV from ledger_view " +
                          " LEFT JOIN DM_JOB_MAPPING ON LEDGER_VIEW.JOB_ID = DM_JOB_MAPPING.JOB_ID AND LEDGER_VIEW.ORGANIZATION_ID = DM_JOB_MAPPING.ORGANIZATION_ID AND LEDGER_VIEW.ITEM_ID = DM_JOB_MAPPING.ITEM_ID" +
                         " where " + 
                         " LEDGER_VIEW.ACCOUNT_ID LIKE '511%' AND DEBIT_CREDIT = 'CRD' " +
                         " AND " + itemIDFilterKey +
                         " AND " + itemOPIDFilterKey +
                         " AND " + FilterString +
                         " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                         " and LEDGER_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                         " ";

                    // No parameters are bound: the filters and the dates returned by
                    // Functions.ParseDate are already part of the SQL text.
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // First of four loads into DELIVERY_AMOUNT for this pair.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DELIVERY_AMOUNT");

                // Previous-period twin of the query above. It uses the same filters with
                // DayStartLastPeriod and DayEndLastPeriod, tags rows '02', and moves the quantity
                // and amount into QUANTITY_PREV and AMOUNT_PREV while QUANTITY and AMOUNT are
                // zero. Keeping each period in its own columns lets a single row carry both.
                sql = "select '02' AS TRAN_ORDER, '' AS TRAN_GROUP, LEDGER_VIEW.JOB_ID, LEDGER_VIEW.PR_DETAIL_ID, LEDGER_VIEW.ORGANIZATION_ID,LEDGER_VIEW.ITEM_ID, DM_JOB_MAPPING.ITEM_OP_ID, LEDGER_VIEW.TRAN_DATE, 0*LEDGER_VIEW.QUANTITY AS QUANTITY , CASE WHEN LEDGER_VIEW.UNIT_PRICE = 0 THEN 0 ELSE LEDGER_VIEW.AMOUNT/LEDGER_VIEW.UNIT_PRICE END AS QUANTITY_PREV , 0*LEDGER_VIEW.UNIT_PRICE AS DELIVERY_PRICE, 0*LEDGER_VIEW.UNIT_PRICE AS DELIVERY_PRICE_PREV, 0*LEDGER_VIEW.AMOUNT AS DELIVERY_AMOUNT, 0*LEDGER_VIEW.AMOUNT AS DELIVERY_AMOUNT_PREV, 0*LEDGER_VIEW.AMOUNT AS AMOUNT, LEDGER_VIEW.AMOUNT AS AMOUNT_PREV, 0*LEDGER_VIEW.AMOUNT AS COST_AMOUNT,0*LEDGER_VIEW.AMOUNT AS COST_AMOUNT_PREV from ledger_view " +
                      " LEFT JOIN DM_JOB_MAPPING ON LEDGER_VIEW.JOB_ID = DM_JOB_MAPPING.JOB_ID AND LEDGER_VIEW.ORGANIZATION_ID = DM_JOB_MAPPING.ORGANIZATION_ID AND LEDGER_VIEW.ITEM_ID = DM_JOB_MAPPING.ITEM_ID" +
                     " where " +
                     " LEDGER_VIEW.ACCOUNT_ID LIKE '511%' AND DEBIT_CREDIT = 'CRD' " +
                     " AND " + itemIDFilterKey +
                     " AND " + itemOPIDFilterKey +
                     " AND " + FilterString +
                         " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod) +
                         " and LEDGER_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod) +
                         " ";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // Loaded into the same table, so current and previous rows now sit side by
                    // side, each with zeros in the other period's columns.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DELIVERY_AMOUNT");

                    // Functions.GroupTable is given DELIVERY_AMOUNT as both source and target
                    // name, the seven key columns from TRAN_GROUP to ITEM_OP_ID, and the ten
                    // numeric columns as values. TRAN_ORDER is in neither list. TRAN_DATE is a key
                    // column, so rows from different dates stay on separate keys. The pricing loop
                    // below then runs over whatever rows the table holds after this call.
                    Functions.GroupTable(DataSet, "DELIVERY_AMOUNT", "DELIVERY_AMOUNT", "TRAN_GROUP,JOB_ID, PR_DETAIL_ID, ORGANIZATION_ID, TRAN_DATE,ITEM_ID,ITEM_OP_ID",
                    "QUANTITY, QUANTITY_PREV, DELIVERY_PRICE, DELIVERY_AMOUNT, DELIVERY_AMOUNT_PREV, DELIVERY_PRICE_PREV, AMOUNT, AMOUNT_PREV,COST_AMOUNT, COST_AMOUNT_PREV");

                // Current-period costs: CA_EXPENSE_RESULT rows whose account ID starts with 641,
                // 642, 635 or 711 and whose DAY_START to DAY_END span lies inside the report
                // period, summed per JOB_ID and ORGANIZATION_ID and tagged '01'. The query uses
                // neither the item nor the operation filter nor FilterString, so every pair
                // reloads the same totals.
                sql = "select " +
                      "'01' AS TRAN_ORDER, JOB_ID, ORGANIZATION_ID," +
                      "SUM(AMOUNT) AS AMOUNT, SUM(0*AMOUNT) AS AMOUNT_PREV " +
                      "from CA_EXPENSE_RESULT " +
                      " where " +
                      "(ACCOUNT_ID LIKE '641%' OR ACCOUNT_ID LIKE '642%' " +
                      " OR ACCOUNT_ID LIKE '635%'" +
                      " OR ACCOUNT_ID LIKE '711%') " + 
                      " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) +
               " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + 
               " GROUP BY " +
                      "JOB_ID, ORGANIZATION_ID";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // COST was cleared at the top of the pair, so it holds only this load and the
                // next.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "COST");

                // Previous-period costs over the last-period dates, tagged '02'. In these rows the
                // sum is in AMOUNT_PREV and AMOUNT is 0.
                sql = "select " +
                      "'02' AS TRAN_ORDER, JOB_ID, ORGANIZATION_ID," +
                      "SUM(0*AMOUNT) AS AMOUNT, SUM(AMOUNT) AS AMOUNT_PREV " +
                      "from CA_EXPENSE_RESULT " +
                      " where " +
                      "(ACCOUNT_ID LIKE '641%' OR ACCOUNT_ID LIKE '642%' " +
                      " OR ACCOUNT_ID LIKE '635%'" +
                      " OR ACCOUNT_ID LIKE '711%') " +
                      " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod) +
               " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod) +
               " GROUP BY " +
                      "JOB_ID, ORGANIZATION_ID";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // After both loads, the GROUP BY leaves at most one '01' row and one '02' row per
                // job and organization.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "COST");


                    // Removes the LEDGER_VIEW. prefix because the price query reads
                    // sale_base_price_view, which has no such alias. The change stays in
                    // itemIDFilterKey, which is why the later 531 queries put the prefix back with
                    // Replace.
                    itemIDFilterKey = itemIDFilterKey.Replace("LEDGER_VIEW.ITEM_ID", "ITEM_ID");
                    // Price rows at PRICE_LEVEL_ID '03' for the pair's item patterns, with their
                    // validity span DAY_START to DAY_END. No date filter is applied in SQL; the
                    // span is checked for each row in the loop below.
                    sql = "select ORGANIZATION_ID,PR_DETAIL_ID, UNIT_PRICE_ORIG,ITEM_ID, DAY_START, DAY_END " +
                          "  from sale_base_price_view WHERE " +
                          "PRICE_LEVEL_ID = '03' AND " +
                          itemIDFilterKey;

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // DELIVERY_PRICE now holds every candidate price row for this pair's items,
                    // across all dates and organizations.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DELIVERY_PRICE");

                    // Prices every row in DELIVERY_AMOUNT and attaches its cost. Only the 511 rows
                    // exist at this point; the 531 rows are loaded after this loop, so they never
                    // get a delivery price or a cost.
                    foreach (DataRow dr2 in DataSet.Tables["DELIVERY_AMOUNT"].Rows)
                    {
                        // First looks for a price row with the same organization, item and
                        // PR_DETAIL_ID whose span covers the transaction date. The values are
                        // trimmed and quoted into the filter text, and the date goes in as the
                        // DateTime's default string form for DataView's expression engine to
                        // compare. When several spans match, dv[0] is used.
                        dv = new DataView(DataSet.Tables["DELIVERY_PRICE"], "ORGANIZATION_ID = '" + dr2["ORGANIZATION_ID"].ToString().Trim() + "' AND ITEM_ID = '" + dr2["ITEM_ID"].ToString().Trim() + "' AND PR_DETAIL_ID = '" + dr2["PR_DETAIL_ID"].ToString().Trim() + "' AND DAY_START <= '" + (DateTime)dr2["TRAN_DATE"] + "' AND DAY_END >= '" + (DateTime)dr2["TRAN_DATE"] + "' ", "", DataViewRowState.CurrentRows);

                        if (dv.Count != 0)
                        {
                            // Example: price 20 with QUANTITY 3 and QUANTITY_PREV 5 gives
                            // DELIVERY_AMOUNT 60 and DELIVERY_AMOUNT_PREV 100. The casts read the
                            // price back from the row, so a null UNIT_PRICE_ORIG or null quantity
                            // throws here.
                            dr2["DELIVERY_PRICE"] = dv[0]["UNIT_PRICE_ORIG"];
                            dr2["DELIVERY_AMOUNT"] = (decimal)dr2["DELIVERY_PRICE"] * (decimal)dr2["QUANTITY"];
                            dr2["DELIVERY_AMOUNT_PREV"] = (decimal)dr2["DELIVERY_PRICE"] * (decimal)dr2["QUANTITY_PREV"];
                        }
                        else
                        {
                            // Fallback when no price row has the same PR_DETAIL_ID: the same
                            // search without that column, so a price set for the organization and
                            // item still applies.
                            dv = new DataView(DataSet.Tables["DELIVERY_PRICE"], "ORGANIZATION_ID = '" + dr2["ORGANIZATION_ID"].ToString().Trim() + "' AND ITEM_ID = '" + dr2["ITEM_ID"].ToString().Trim() + "'  AND DAY_START <= '" + (DateTime)dr2["TRAN_DATE"] + "' AND DAY_END >= '" + (DateTime)dr2["TRAN_DATE"] + "' ", "", DataViewRowState.CurrentRows);
                            // If this search also finds nothing, only DELIVERY_PRICE is set to 0.
                            // The two delivery amounts keep the values from the load, which every
                            // query sets to zero, so sections built on them show 0 for unpriced
                            // rows.
                            if (dv.Count != 0)
                            {
                                // The same three assignments as the exact match, using the first
                                // price row found by the wider search.
                                dr2["DELIVERY_PRICE"] = dv[0]["UNIT_PRICE_ORIG"];
                                dr2["DELIVERY_AMOUNT"] = (decimal)dr2["DELIVERY_PRICE"] * (decimal)dr2["QUANTITY"];
                                dr2["DELIVERY_AMOUNT_PREV"] = (decimal)dr2["DELIVERY_PRICE"] * (decimal)dr2["QUANTITY_PREV"];
                            }
                            else
                                dr2["DELIVERY_PRICE"] = 0;
                        }

                        //COST

                        dv = new DataView(DataSet.Tables["COST"], "TRAN_ORDER = '01' AND ORGANIZATION_ID = '" + dr2["ORGANIZATION_ID"].ToString().Trim() + "' AND JOB_ID = '" + dr2["JOB_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);

                        // The lookup matches the '01' COST row for this row's organization and
                        // job.
                        if (dv.Count != 0)
                        {
                            // Copies the job's current cost to the row, then sets that COST row's
                            // AMOUNT to 0 in memory, so the cost lands only on the first
                            // DELIVERY_AMOUNT row of the job. Example: two rows for one job with a
                            // cost of 500 get COST_AMOUNT 500 and then 0, keeping the column total
                            // at 500. The zero lasts only until COST is cleared for the next pair.
                            dr2["COST_AMOUNT"] = dv[0]["AMOUNT"];
                            dv[0]["AMOUNT"] = 0;
                        }
                        else
                        {
                            // A job with no cost row gets 0, so the later division by quantity
                            // never reads a null here.
                            dr2["COST_AMOUNT"] = 0;
                        }


                        // Previous-period lookup on the '02' rows. It copies that row's AMOUNT
                        // column and does not zero it afterwards, so every row of the same job
                        // receives the same value.
                        dv = new DataView(DataSet.Tables["COST"], "TRAN_ORDER = '02' AND ORGANIZATION_ID = '" + dr2["ORGANIZATION_ID"].ToString().Trim() + "' AND JOB_ID = '" + dr2["JOB_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);
                        if (dv.Count != 0)
                        {
                            dr2["COST_AMOUNT_PREV"] = dv[0]["AMOUNT"];
                        }
                        else
                        {
                            // Defaults to 0 when the job has no '02' row.
                            dr2["COST_AMOUNT_PREV"] = 0;
                        }
                    }

                    // Adds current-period LEDGER_VIEW rows with account IDs starting 531 and
                    // DEBIT_CREDIT 'DEB', with QUANTITY and AMOUNT multiplied by -1, so an amount
                    // of 300 enters as -300. Replace restores the LEDGER_VIEW. prefix, and both
                    // key filters are wrapped in parentheses so their OR terms group before the
                    // ANDs. Through the LEFT JOIN, a ledger row with no mapping row has NULL
                    // ITEM_OP_ID, which no LIKE matches. TRAN_ORDER and TRAN_GROUP are empty
                    // strings.
                    sql = "SELECT  '' AS TRAN_ORDER,  '' AS TRAN_GROUP, LEDGER_VIEW.JOB_ID, LEDGER_VIEW.PR_DETAIL_ID, LEDGER_VIEW.ORGANIZATION_ID,LEDGER_VIEW.ITEM_ID, DM_JOB_MAPPING.ITEM_OP_ID,LEDGER_VIEW.TRAN_DATE AS TRAN_DATE, CASE WHEN LEDGER_VIEW.UNIT_PRICE = 0 THEN 0 ELSE (-1)*LEDGER_VIEW.AMOUNT/LEDGER_VIEW.UNIT_PRICE END AS QUANTITY , 0*LEDGER_VIEW.QUANTITY AS QUANTITY_PREV, 0*LEDGER_VIEW.UNIT_PRICE AS DELIVERY_PRICE, 0*LEDGER_VIEW.UNIT_PRICE AS DELIVERY_PRICE_PREV, 0*LEDGER_VIEW.AMOUNT AS DELIVERY_AMOUNT, 0*LEDGER_VIEW.AMOUNT AS DELIVERY_AMOUNT_PREV, (-1)*LEDGER_VIEW.AMOUNT AS AMOUNT, 0*LEDGER_VIEW.AMOUNT AS AMOUNT_PREV, 0*LEDGER_VIEW.AMOUNT AS COST_AMOUNT,0*LEDGER_VIEW.AMOUNT AS COST_AMOUNT_PREV from ledger_view " +
                          " LEFT JOIN DM_JOB_MAPPING ON LEDGER_VIEW.JOB_ID = DM_JOB_MAPPING.JOB_ID AND LEDGER_VIEW.ORGANIZATION_ID = DM_JOB_MAPPING.ORGANIZATION_ID  AND LEDGER_VIEW.ITEM_ID = DM_JOB_MAPPING.ITEM_ID" +
                         " where " +
                         " LEDGER_VIEW.ACCOUNT_ID LIKE '531%' " +
                         " AND DEBIT_CREDIT = 'DEB' " +
                         " AND (" + itemIDFilterKey.Replace("ITEM_ID", "LEDGER_VIEW.ITEM_ID") + ")" +
                         " AND (" + itemOPIDFilterKey + ")" +
                         " AND " + FilterString +
                         " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                         " and LEDGER_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                         " ";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // Third load into DELIVERY_AMOUNT, after the pricing loop, so these rows keep
                    // zero delivery and cost columns.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DELIVERY_AMOUNT");

                    // Previous-period twin of the query above, with the negated values in
                    // QUANTITY_PREV and AMOUNT_PREV and zeros in QUANTITY and AMOUNT.
                    sql = "SELECT '' AS TRAN_ORDER, '' AS TRAN_GROUP,  LEDGER_VIEW.JOB_ID,LEDGER_VIEW.PR_DETAIL_ID, LEDGER_VIEW.ORGANIZATION_ID,LEDGER_VIEW.ITEM_ID, DM_JOB_MAPPING.ITEM_OP_ID,LEDGER_VIEW.TRAN_DATE AS TRAN_DATE, 0*LEDGER_VIEW.QUANTITY AS QUANTITY , CASE WHEN LEDGER_VIEW.UNIT_PRICE = 0 THEN 0 ELSE (-1)*LEDGER_VIEW.AMOUNT/LEDGER_VIEW.UNIT_PRICE END AS QUANTITY_PREV, 0*LEDGER_VIEW.UNIT_PRICE AS DELIVERY_PRICE, 0*LEDGER_VIEW.UNIT_PRICE AS DELIVERY_PRICE_PREV, 0*LEDGER_VIEW.AMOUNT AS DELIVERY_AMOUNT, 0*LEDGER_VIEW.AMOUNT AS DELIVERY_AMOUNT_PREV, 0*LEDGER_VIEW.AMOUNT AS AMOUNT, (-1)*LEDGER_VIEW.AMOUNT AS AMOUNT_PREV, 0*LEDGER_VIEW.AMOUNT AS COST_AMOUNT,0*LEDGER_VIEW.AMOUNT AS COST_AMOUNT_PREV from ledger_view " +
                          " LEFT JOIN DM_JOB_MAPPING ON LEDGER_VIEW.JOB_ID = DM_JOB_MAPPING.JOB_ID AND LEDGER_VIEW.ORGANIZATION_ID = DM_JOB_MAPPING.ORGANIZATION_ID   AND LEDGER_VIEW.ITEM_ID = DM_JOB_MAPPING.ITEM_ID" +
                         " where " +
                         " LEDGER_VIEW.ACCOUNT_ID LIKE '531%' " +
                         " AND DEBIT_CREDIT = 'DEB' " +
                         " AND (" + itemIDFilterKey.Replace("ITEM_ID", "LEDGER_VIEW.ITEM_ID") + ")" +
                         " AND (" + itemOPIDFilterKey + ")" +
                         " AND " + FilterString +
                         " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod) +
                         " and LEDGER_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod) +
                         " ";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // Fourth and last load into DELIVERY_AMOUNT for this pair.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DELIVERY_AMOUNT");

                    // Groups by TRAN_GROUP alone. Every load set TRAN_GROUP to an empty string, so
                    // all rows of DELIVERY_AMOUNT share one key value. DELIVERY_PRICE and
                    // DELIVERY_PRICE_PREV are not in the value list, so the price itself is not
                    // carried as a value column here.
                    Functions.GroupTable(DataSet, "DELIVERY_AMOUNT", "DELIVERY_AMOUNT", "TRAN_GROUP",
                    "QUANTITY, QUANTITY_PREV, DELIVERY_AMOUNT, DELIVERY_AMOUNT_PREV, AMOUNT, AMOUNT_PREV,COST_AMOUNT, COST_AMOUNT_PREV");

                    // Copies from each row of DELIVERY_AMOUNT into the template. Cells are
                    // assigned, not added, so if the table holds several rows, the last one
                    // processed decides each cell. If the table is empty, this pair writes nothing
                    // and the cells keep their earlier values.
                    foreach (DataRow dr3 in DataSet.Tables["DELIVERY_AMOUNT"].Rows)
                    {

                        // Scans every template row for each data row. A block runs only when
                        // ID_FIELD and the raw ITEM_OP_ID text both match exactly, so keys stored
                        // in another order, with spaces or with extra entries reach no cell.
                        // Inside a block, the raw ITEM_ID text picks the column pair: the current
                        // value goes in Cn and the previous value in Cn+6.
                        foreach (DataRow dr4 in DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            //Sản lượng
                            
      if ((string)dr4["ID_FIELD"] == "1.1.1" && (string)dr1["ITEM_OP_ID"] == "11110201" )
                            {
                                // Row 1.1.1 with operation text 11110201: item key
                                // 1210????,1220???? feeds the C2/C8 pair with QUANTITY and
                                // QUANTITY_PREV.
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    // Both casts expect decimal values; a null quantity in the
                                    // data row would throw here.
                                    dr4["C2"] = (decimal)dr3["QUANTITY"];
                                    dr4["C8"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                // 1211????,1221????,1299???? feeds C3/C9. The string is compared
                                // as a whole, so it is a different key from the lone 1299????
                                // below, even though both contain 1299.
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????") 
                                {
                                    dr4["C3"] = (decimal)dr3["QUANTITY"];
                                    dr4["C9"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                // The four-pattern key with ?? in the third and fourth positions
                                // feeds C4/C10.
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["QUANTITY"];
                                    dr4["C10"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                // 12??4801,12??4802 feeds C5/C11.
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["QUANTITY"];
                                    dr4["C11"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                // 1299???? alone feeds C6/C12. No block in this method writes C1
                                // or C7.
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["QUANTITY"];
                                    dr4["C12"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                            }
                            // Row 1.1.2 receives quantities only for the two-code operation text
                            // 11110101,11110102, whose SQL form matched either code, so this row
                            // holds both codes together.
                            if ((string)dr4["ID_FIELD"] == "1.1.2" && (string)dr1["ITEM_OP_ID"] == "11110101,11110102")
                            {
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    dr4["C2"] = (decimal)dr3["QUANTITY"];
                                    dr4["C8"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                                {
                                    dr4["C3"] = (decimal)dr3["QUANTITY"];
                                    dr4["C9"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["QUANTITY"];
                                    dr4["C10"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["QUANTITY"];
                                    dr4["C11"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["QUANTITY"];
                                    dr4["C12"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                            }
                            // Row 1.1.3 pairs with 11120201. The five item checks are the same as
                            // in the blocks above; only the target row changes.
                            if ((string)dr4["ID_FIELD"] == "1.1.3" && (string)dr1["ITEM_OP_ID"] == "11120201")
                            {
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    dr4["C2"] = (decimal)dr3["QUANTITY"];
                                    dr4["C8"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                                {
                                    dr4["C3"] = (decimal)dr3["QUANTITY"];
                                    dr4["C9"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["QUANTITY"];
                                    dr4["C10"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["QUANTITY"];
                                    dr4["C11"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["QUANTITY"];
                                    dr4["C12"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                            }
                            // Row 1.2 pairs with 11130201. QUANTITY comes from AMOUNT/UNIT_PRICE
                            // in the ledger, so a ledger line with UNIT_PRICE 0 adds nothing to
                            // the quantity shown here even when it has an amount.
                            if ((string)dr4["ID_FIELD"] == "1.2" && (string)dr1["ITEM_OP_ID"] == "11130201")
                            {
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    dr4["C2"] = (decimal)dr3["QUANTITY"];
                                    dr4["C8"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                                {
                                    dr4["C3"] = (decimal)dr3["QUANTITY"];
                                    dr4["C9"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["QUANTITY"];
                                    dr4["C10"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["QUANTITY"];
                                    dr4["C11"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["QUANTITY"];
                                    dr4["C12"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                            }
                            // Row 1.3 pairs with 11140201. Because each pair is a separate pass,
                            // this block can run only in the pass where dr1 holds exactly that
                            // text; in every other pass the row is left as it was.
                            if ((string)dr4["ID_FIELD"] == "1.3" && (string)dr1["ITEM_OP_ID"] == "11140201")
                            {
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    dr4["C2"] = (decimal)dr3["QUANTITY"];
                                    dr4["C8"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                                {
                                    dr4["C3"] = (decimal)dr3["QUANTITY"];
                                    dr4["C9"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["QUANTITY"];
                                    dr4["C10"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["QUANTITY"];
                                    dr4["C11"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["QUANTITY"];
                                    dr4["C12"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                            }
                            // Row 1.4 pairs with 12000001,12000002 and is the last quantity row.
                            // The later sections use rows 2.x, 3.x, 8.x and 5.x, numbered 1 to 6
                            // in the same operation order as 1.1.1, 1.1.2, 1.1.3, 1.2, 1.3 and
                            // 1.4.
                            if ((string)dr4["ID_FIELD"] == "1.4" && (string)dr1["ITEM_OP_ID"] == "12000001,12000002")
                            {
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    dr4["C2"] = (decimal)dr3["QUANTITY"];
                                    dr4["C8"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                                {
                                    dr4["C3"] = (decimal)dr3["QUANTITY"];
                                    dr4["C9"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["QUANTITY"];
                                    dr4["C10"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["QUANTITY"];
                                    dr4["C11"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["QUANTITY"];
                                    dr4["C12"] = (decimal)dr3["QUANTITY_PREV"];
                                }
                            }


                            //doanh thu

                            if ((string)dr4["ID_FIELD"] == "2.1" && (string)dr1["ITEM_OP_ID"] == "11110201")
                            {
                                // Row 2.1, operation text 11110201 as for 1.1.1. This section
                                // copies AMOUNT and AMOUNT_PREV, the ledger amounts, into the same
                                // column layout.
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    // Unlike the quantity, the amount does not depend on
                                    // UNIT_PRICE, so it is filled even when the matching quantity
                                    // cell shows 0.
                                    dr4["C2"] = (decimal)dr3["AMOUNT"];
                                    dr4["C8"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                                {
                                    dr4["C3"] = (decimal)dr3["AMOUNT"];
                                    dr4["C9"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["AMOUNT"];
                                    dr4["C10"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["AMOUNT"];
                                    dr4["C11"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["AMOUNT"];
                                    dr4["C12"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                            }
                            // Row 2.2, operation text 11110101,11110102, the amount counterpart of
                            // 1.1.2.
                            if ((string)dr4["ID_FIELD"] == "2.2" && (string)dr1["ITEM_OP_ID"] == "11110101,11110102")
                            {
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    dr4["C2"] = (decimal)dr3["AMOUNT"];
                                    dr4["C8"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                                {
                                    dr4["C3"] = (decimal)dr3["AMOUNT"];
                                    dr4["C9"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["AMOUNT"];
                                    dr4["C10"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["AMOUNT"];
                                    dr4["C11"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["AMOUNT"];
                                    dr4["C12"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                            }
                            // Row 2.3, text 11120201. The same AMOUNT also feeds row 3.3 later in
                            // this loop, where it is divided by QUANTITY.
                            if ((string)dr4["ID_FIELD"] == "2.3" && (string)dr1["ITEM_OP_ID"] == "11120201")
                            {
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    dr4["C2"] = (decimal)dr3["AMOUNT"];
                                    dr4["C8"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                                {
                                    dr4["C3"] = (decimal)dr3["AMOUNT"];
                                    dr4["C9"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["AMOUNT"];
                                    dr4["C10"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["AMOUNT"];
                                    dr4["C11"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["AMOUNT"];
                                    dr4["C12"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                            }
                            // Row 2.4, text 11130201. DELIVERY_AMOUNT was cleared for each pair,
                            // so the amounts written here come only from this pair's loads.
                            if ((string)dr4["ID_FIELD"] == "2.4" && (string)dr1["ITEM_OP_ID"] == "11130201")
                            {
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    dr4["C2"] = (decimal)dr3["AMOUNT"];
                                    dr4["C8"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                                {
                                    dr4["C3"] = (decimal)dr3["AMOUNT"];
                                    dr4["C9"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["AMOUNT"];
                                    dr4["C10"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["AMOUNT"];
                                    dr4["C11"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["AMOUNT"];
                                    dr4["C12"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                            }
                            // Row 2.5, text 11140201. A value from a later data row in the same
                            // pass replaces the one written here.
                            if ((string)dr4["ID_FIELD"] == "2.5" && (string)dr1["ITEM_OP_ID"] == "11140201")
                            {
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    dr4["C2"] = (decimal)dr3["AMOUNT"];
                                    dr4["C8"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                                {
                                    dr4["C3"] = (decimal)dr3["AMOUNT"];
                                    dr4["C9"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["AMOUNT"];
                                    dr4["C10"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["AMOUNT"];
                                    dr4["C11"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["AMOUNT"];
                                    dr4["C12"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                            }
                            // Row 2.6, text 12000001,12000002, the last of the amount rows.
                            if ((string)dr4["ID_FIELD"] == "2.6" && (string)dr1["ITEM_OP_ID"] == "12000001,12000002")
                            {
                                if ((string)dr["ITEM_ID"] == "1210????,1220????")
                                {
                                    dr4["C2"] = (decimal)dr3["AMOUNT"];
                                    dr4["C8"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                                {
                                    dr4["C3"] = (decimal)dr3["AMOUNT"];
                                    dr4["C9"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                                {
                                    dr4["C4"] = (decimal)dr3["AMOUNT"];
                                    dr4["C10"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "12??4801,12??4802")
                                {
                                    dr4["C5"] = (decimal)dr3["AMOUNT"];
                                    dr4["C11"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                                if ((string)dr["ITEM_ID"] == "1299????")
                                {
                                    dr4["C6"] = (decimal)dr3["AMOUNT"];
                                    dr4["C12"] = (decimal)dr3["AMOUNT_PREV"];
                                }
                            }

                            ////Don gia

                        if((string)dr4["ID_FIELD"]=="3.1" && (string)dr1["ITEM_OP_ID"] == "11110201")
                        {
                            // Row 3.1, text 11110201. This section writes AMOUNT divided by
                            // QUANTITY for each period, or 0 when the quantity is 0, so decimal
                            // division by zero never throws. Example: AMOUNT 1,500 over QUANTITY
                            // 30 gives 50.
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                // Each period has its own guard: a pair with sales only in the
                                // previous period gets C2 = 0 and a real quotient in C8.
                                if((decimal)dr3["QUANTITY"] != 0)
                                    dr4["C2"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 3.2, text 11110101,11110102. Negative quantities are not
                        // special-cased: AMOUNT -200 over QUANTITY -4 gives 50. Only a quantity of
                        // exactly 0 is guarded.
                        if((string)dr4["ID_FIELD"]=="3.2" && (string)dr1["ITEM_OP_ID"] == "11110101,11110102")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                    dr4["C2"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 3.3, text 11120201. The quotient keeps full decimal precision;
                        // nothing here rounds it.
                        if((string)dr4["ID_FIELD"]=="3.3" && (string)dr1["ITEM_OP_ID"] == "11120201")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 3.4, text 11130201. Example for the previous period: AMOUNT_PREV
                        // 2,400 over QUANTITY_PREV 60 gives 40, written to whichever of C8 to C12
                        // the item key selects.
                        if((string)dr4["ID_FIELD"]=="3.4" && (string)dr1["ITEM_OP_ID"] == "11130201")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 3.5, text 11140201, the same division into the C columns of that
                        // row.
                        if((string)dr4["ID_FIELD"]=="3.5" && (string)dr1["ITEM_OP_ID"] == "11140201")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 3.6, text 12000001,12000002, the last unit-value row.
                        if((string)dr4["ID_FIELD"]=="3.6" && (string)dr1["ITEM_OP_ID"] == "12000001,12000002")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        
                            ////Doanh thu thu ve
                        if((string)dr4["ID_FIELD"]=="8.1" && (string)dr1["ITEM_OP_ID"] == "11110201")
                        {
                            // Row 8.1, text 11110201. This section divides DELIVERY_AMOUNT, the
                            // price-list value set in the pricing loop, by QUANTITY. Example:
                            // price 20 times quantity 30 gave 600, and 600 / 30 gives 20. When no
                            // price row was found, DELIVERY_AMOUNT stayed 0 and the cell is 0.
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                // The previous period uses DELIVERY_AMOUNT_PREV, which was priced
                                // at the same price-list row as the current period, chosen by the
                                // transaction date.
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 8.2, text 11110101,11110102. It divides by the same QUANTITY as row
                        // 3.2, so the two rows show ledger value and price-list value per unit
                        // over the same quantity.
                        if((string)dr4["ID_FIELD"]=="8.2" && (string)dr1["ITEM_OP_ID"] == "11110101,11110102")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 8.3, text 11120201, with the same zero-quantity guard per period.
                        if((string)dr4["ID_FIELD"]=="8.3" && (string)dr1["ITEM_OP_ID"] == "11120201")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 8.4, text 11130201.
                        if((string)dr4["ID_FIELD"]=="8.4" && (string)dr1["ITEM_OP_ID"] == "11130201")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 8.5, text 11140201.
                        if((string)dr4["ID_FIELD"]=="8.5" && (string)dr1["ITEM_OP_ID"] == "11140201")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 8.6, text 12000001,12000002, the last of the price-list rows.
                        if((string)dr4["ID_FIELD"]=="8.6" && (string)dr1["ITEM_OP_ID"] == "12000001,12000002")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["DELIVERY_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["DELIVERY_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }

                            /////Gia von giao hang
                        if((string)dr4["ID_FIELD"]=="5.1" && (string)dr1["ITEM_OP_ID"] == "11110201")
                        {
                            // Row 5.1, text 11110201. This section divides COST_AMOUNT, the job
                            // cost attached in the pricing loop, by QUANTITY. Example: cost 500
                            // over quantity 25 gives 20.
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                // COST_AMOUNT was set to 0 for rows with no cost row, so this cast
                                // does not meet a null from that path.
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 5.2, text 11110101,11110102. COST is matched by job and organization
                        // only and is reloaded fresh for every pair, so the same job's cost can be
                        // placed again in another pair's data.
                        if((string)dr4["ID_FIELD"]=="5.2" && (string)dr1["ITEM_OP_ID"] == "11110101,11110102")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 5.3, text 11120201. The previous-period cells divide
                        // COST_AMOUNT_PREV by QUANTITY_PREV under its own guard.
                        if((string)dr4["ID_FIELD"]=="5.3" && (string)dr1["ITEM_OP_ID"] == "11120201")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 5.4, text 11130201.
                        if((string)dr4["ID_FIELD"]=="5.4" && (string)dr1["ITEM_OP_ID"] == "11130201")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 5.5, text 11140201.
                        if((string)dr4["ID_FIELD"]=="5.5" && (string)dr1["ITEM_OP_ID"] == "11140201")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        // Row 5.6, text 12000001,12000002, the last block of the template copy.
                        // Template rows whose ID_FIELD matches none of the thirty IDs tested in
                        // these blocks are left for the formula pass or keep what the base class
                        // put there.
                        if((string)dr4["ID_FIELD"]=="5.6" && (string)dr1["ITEM_OP_ID"] == "12000001,12000002")
                        {
                            if((string)dr["ITEM_ID"] == "1210????,1220????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C2"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C2"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C8"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C8"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1211????,1221????,1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C3"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C3"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C9"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C9"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??1201,12??1203,12??1202,12??1204")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C4"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C4"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C10"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C10"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "12??4801,12??4802")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C5"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C5"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C11"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C11"] = 0;
                            }
                            if((string)dr["ITEM_ID"] == "1299????")
                            {
                                if((decimal)dr3["QUANTITY"] != 0)
                                dr4["C6"] = (decimal)dr3["COST_AMOUNT"]/(decimal)dr3["QUANTITY"];
                                else
                                    dr4["C6"] = 0;
                                if((decimal)dr3["QUANTITY_PREV"] != 0)
                                dr4["C12"] = (decimal)dr3["COST_AMOUNT_PREV"]/(decimal)dr3["QUANTITY_PREV"];
                                else
                                    dr4["C12"] = 0;
                            }
                        }
                        }


                    }
                   
                    }
                }

            // Runs once, after every pair has been copied, because formula rows combine the cells
            // written above; inside the loops it would work on partial data.
            TinhCacTruongCongThuc();

            // Commits the template edits, so the table has no pending changes when CalculateReport
            // returns.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
        /// <summary>
        /// Evaluates the template's formula rows in dependency order. Rows with an empty
        /// ROW_FORMULA count as finished data rows. The rest are computed one per pass, each pass
        /// taking the first pending row, in ID_FIELD order, whose operand rows are all finished.
        /// </summary>
        private void TinhCacTruongCongThuc()
        {
            // Holds the trimmed ID_FIELD of each template row in table order, so a key's position
            // in the list is also its index in Rows. TinhCacTruongCongThuc1 relies on that, so
            // rows must not be added, removed or reordered during the formula pass. With duplicate
            // ID_FIELD values, IndexOf returns the first.
            ArrayList listRows = new ArrayList();
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                listRows.Add(((string)dr["ID_FIELD"]).Trim());
                // ROW_FORMULA and ID_FIELD are cast to string, so a null in either column throws.
                // A formula of only spaces counts as empty.
                if (((string)dr["ROW_FORMULA"]).Trim().Length == 0)
                    dr["Done"] = true;
                else
                    dr["Done"] = false;
            }
            // The Done flags are committed before the view is built from them.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            //Tính các dòng còn lại
            DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp], "Done=false", "ID_FIELD", DataViewRowState.CurrentRows);
            // k counts passes, and the limit of 100 ends the loop when rows can never be computed.
            // Two rows whose formulas refer to each other are left with Done false instead of
            // looping forever. Because a pass computes at most one row, more than 100 formula rows
            // also leave the rest uncomputed.
            int k = 0;
            while (dv.Count > 0 && k < 100)
            {

                // Example: pending rows 4 with formula 2-3 and 9 with formula 4+2, where rows 2
                // and 3 are done. Pass one computes row 4, pass two computes row 9, and pass three
                // finds the view empty and stops. ID_FIELD is sorted as text, so 10 comes before
                // 4.
                this.TinhCacTruongCongThuc1(DataSet.Tables[Template_Table_Tmp], dv, listRows);
                k++;
                // Rebuilt after each pass so the view matches the Done flags just set.
                dv = new DataView(DataSet.Tables[Template_Table_Tmp], "Done=false", "ID_FIELD", DataViewRowState.CurrentRows);
            }
            // Final commit; rows that never became computable keep Done false.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
        /// <summary>
        /// Finds the first pending row in dv whose operand rows are all done, computes it and
        /// returns. If no row qualifies, it returns having computed nothing. listRows turns the
        /// keys in a formula into row indexes.
        /// </summary>
        internal void TinhCacTruongCongThuc1(DataTable tblMau, DataView dv, ArrayList listRows)
        {
            ArrayList operands = new ArrayList();
            ArrayList operators = new ArrayList();
            foreach (DataRowView drv in dv)
            {
                // The lists are cleared and then replaced with new ones, so ParseCongThuc always
                // starts from empty lists for each row.
                operands.Clear();
                operators.Clear();
                operands = new ArrayList();
                operators = new ArrayList();
                // operands gets the key strings and operators one symbol per gap; operators[j]
                // applies between operands j and j+1.
                ParseCongThuc(drv, operands, operators);
                for (int i = 0; i < operands.Count; i++)
                {
                    // Replaces each key with its row index. A key must equal an ID_FIELD exactly
                    // after trimming, so a constant such as 100 is also looked up as a row key.
                    string key = operands[i].ToString().Trim();
                    operands[i] = listRows.IndexOf(key);
                    // An unknown key throws MSG_WRONG_FORMULA even for a row that would not be
                    // computed in this pass, so one bad reference stops the whole calculation.
                    if((int)operands[i] < 0){
                        throw new GARRERIAException("MSG_WRONG_FORMULA");
                    }
                }
                // Every referenced row must already be done; otherwise this row waits for a later
                // pass.
                if (CanBeCalculated(tblMau, operands))
                {
                    // A null crosstabdata means the plain C1 to C12 layout; otherwise there is one
                    // column per crosstab value.
                    if (crosstabdata == null)
                    {
                        this.TinhCacTruongCongThucChoRow(drv, tblMau, operands, operators);
                    }
                    else
                    {
                        this.TinhCacTruongCongThucChoRow(drv, tblMau, operands, operators, crosstabdata, crossidfield);
                    }
                    // Returning right after computing one row means the foreach never continues
                    // over a view whose Done=false filter has just changed; the outer loop
                    // rebuilds the view instead.
                    tblMau.AcceptChanges();
                    return;
                }
            }
            // Reached only when no pending row could be computed in this pass.
            tblMau.AcceptChanges();
        }
        /// <summary>
        /// Computes one formula row over C1 to C12 and c_extra1 to c_extra12 and marks it done.
        /// Evaluation runs strictly left to right, with no precedence: the result starts at 0 with
        /// +, each operand row is applied with the current operator, then the next operator is
        /// taken. Example: formula 1+2*3 with rows 1, 2 and 3 holding 2, 3 and 4 gives ((0+2)+3)*4
        /// = 20, not 14.
        /// </summary>
        private void TinhCacTruongCongThucChoRow(DataRowView drv, DataTable tblMau, ArrayList operands, ArrayList operators)
        {
            // Each column number is evaluated on its own, so C5 of the result uses only C5 of its
            // operands.
            for (int i = 1; i <= numColumns; i++)
            {
                // result and result_extra run in parallel, one for C and one for c_extra, with the
                // same operator sequence.
                decimal result = 0;
                decimal result_extra = 0;
                // Starting with + on a zero result makes the first operand enter as its own value.
                string opt = "+";
                for (int j = 0; j < operands.Count; j++)
                {
                    // Every row whose ID_FIELD equals the operand's ID is applied, so duplicate
                    // IDs each apply under the same operator. The filter uses the untrimmed
                    // ID_FIELD read from Rows by index.
                    foreach (DataRowView drv1 in new DataView(tblMau,
                        "ID_FIELD='" + tblMau.Rows[(int)operands[j]]["ID_FIELD"] + "'", "", DataViewRowState.CurrentRows))
                    {
                        if (opt == "+")
                        {
                            // Under + and - a null C cell is skipped and counts as 0, but the
                            // c_extra cell is cast without a check, so a null there throws.
                            object o = drv1["C" + i.ToString().Trim()];
                            if (o != System.DBNull.Value)
                                result = result + (decimal)drv1["C" + i.ToString().Trim()];
                            result_extra = result_extra + (decimal)drv1["c_extra" + i.ToString().Trim()];

                        }
                        else if (opt == "-")
                        {
                            // Subtraction follows the same null rule as addition.
                            if (drv1["C" + i.ToString().Trim()] != System.DBNull.Value)
                                result = result - (decimal)drv1["C" + i.ToString().Trim()];
                            result_extra = result_extra - (decimal)drv1["c_extra" + i.ToString().Trim()];
                        }
                        else if (opt == "*")
                        {
                            // Under * the cells are cast directly, so a null C or c_extra throws,
                            // and a 0 operand makes the running product 0.
                            result = result * (decimal)drv1["C" + i.ToString().Trim()];
                            result_extra = result_extra * (decimal)drv1["c_extra" + i.ToString().Trim()];
                        }
                        else
                        {
                            // A zero divisor sets the running result to 0 instead of throwing: 10
                            // / 0 gives 0, and later operands continue from 0. Any operator other
                            // than +, - or * is treated as division.
                            if ((decimal)drv1["C" + i.ToString().Trim()] != 0)
                                result = result / (decimal)drv1["C" + i.ToString().Trim()];
                            else
                                result = 0;
                            // C and c_extra are guarded separately, so one can fall to 0 while the
                            // other is divided.
                            if ((decimal)drv1["c_extra" + i.ToString().Trim()] != 0)
                                result_extra = result_extra / (decimal)drv1["c_extra" + i.ToString().Trim()];
                            else
                                result_extra = 0;
                        }
                    }
                    // After the last operand there is no further operator, so opt keeps its last
                    // value. A trailing operator, as in 5+, has no operand left to apply to.
                    if (j < operators.Count)
                        opt = (String)operators[j];
                }
                // A POSITIVE_RESULT of 0 writes both results as computed; any other value, read
                // through Convert.ToInt32, turns on clamping.
                if (Convert.ToInt32(drv["POSITIVE_RESULT"]) == 0)
                {
                    drv["C" + i.ToString().Trim()] = result;
                    drv["c_extra" + i.ToString().Trim()] = result_extra;
                }
                else
                {
                    // Clamping tests only result: result -50 with result_extra 30 writes 0 to both
                    // cells, and a result of exactly 0 also takes the zero branch.
                    if (result > 0)
                    {
                        drv["C" + i.ToString().Trim()] = result;
                        drv["c_extra" + i.ToString().Trim()] = result_extra;
                    }
                    else
                    {
                        drv["C" + i.ToString().Trim()] = 0;
                        drv["c_extra" + i.ToString().Trim()] = 0;
                    }
                }
            }
            // Marks the row done so later formulas can use it, even if every column ended at 0.
            drv["Done"] = true;
        }
        /// <summary>
        /// Crosstab variant. For each row of crosstabData it evaluates columns C1_x to C5_x, where
        /// x is that row's crossidfield value, so value X1 gives names such as C3_X1. Only five
        /// column numbers are walked, not numColumns, and there is no c_extra side. The evaluation
        /// order and operator rules match the plain overload.
        /// </summary>
        private void TinhCacTruongCongThucChoRow(DataRowView drv, DataTable tblMau, ArrayList operands, ArrayList operators, DataTable crosstabData, string crossidfield)
        {
            foreach (DataRow row in crosstabData.Rows)
            {
                // A fresh left-to-right evaluation for each column number of each crosstab value.
                for (int i = 1; i <= 5; i++)
                {
                    decimal result = 0;
                    string opt = "+";
                    for (int j = 0; j < operands.Count; j++)
                    {
                        foreach (DataRowView drv1 in new DataView(tblMau, "ID_FIELD='" + tblMau.Rows[(int)operands[j]]["ID_FIELD"] + "'", "", DataViewRowState.CurrentRows))
                        {
                            if (opt == "+")
                            {
                                // This variant has no null checks: a null operand cell throws
                                // under every operator.
                                result = result + (decimal)drv1["C" + i.ToString().Trim() + "_" + row[crossidfield]];
                            }
                            else if (opt == "-")
                            {
                                result = result - (decimal)drv1["C" + i.ToString().Trim() + "_" + row[crossidfield]];
                            }
                            else if (opt == "*")
                            {
                                result = result * (decimal)drv1["C" + i.ToString().Trim() + "_" + row[crossidfield]];

                            }
                            else
                            {
                                // As in the plain overload, a zero divisor sets the running result
                                // to 0.
                                if ((decimal)drv1["C" + i.ToString().Trim() + "_" + row[crossidfield]] != 0)
                                    result = result / (decimal)drv1["C" + i.ToString().Trim() + "_" + row[crossidfield]];
                                else
                                    result = 0;

                            }
                        }
                        // The operator after operand j applies to operand j+1, as before.
                        if (j < operators.Count)
                            opt = (String)operators[j];
                    }
                    // The same POSITIVE_RESULT rule, applied to each crosstab column separately.
                    if (Convert.ToInt32(drv["POSITIVE_RESULT"]) == 0)
                    {
                        drv["C" + i.ToString().Trim() + "_" + row[crossidfield]] = result;
                    }
                    else
                    {
                        if (result > 0)
                        {
                            drv["C" + i.ToString().Trim() + "_" + row[crossidfield]] = result;
                        }
                        else
                        {
                            drv["C" + i.ToString().Trim() + "_" + row[crossidfield]] = 0;
                        }
                    }
                }
            }
            // Marked done only after every crosstab value has been written.
            drv["Done"] = true;
        }
        /// <summary>
        /// Splits ROW_FORMULA into operand keys and operator symbols, searching each time for the
        /// nearest +, -, * or / from the current position. Example: '1.1 + 1.2 - 1.3' gives
        /// operands 1.1, 1.2 and 1.3 and operators + and -. Parentheses and unary minus are not
        /// handled, and a key that contains an operator character, such as an ID with a hyphen, is
        /// split apart.
        /// </summary>
        private void ParseCongThuc(DataRowView drv, ArrayList operands, ArrayList operators)
        {
            // The formula is trimmed once; each operand is trimmed again as it is cut out.
            string temp = ((string)drv["ROW_FORMULA"]).Trim();
            int i = 0;
            string opt;
            // A missing operator gets a sentinel of 5000 or more. The sentinels differ per
            // operator, so the equality checks below never tie, and any real index in a formula
            // under 5000 characters is smaller.
            int plus_idx = temp.IndexOf("+", i);
            if (plus_idx < 0)
                plus_idx = 5000;
            int minus_idx = temp.IndexOf("-", i);
            if (minus_idx < 0)
                minus_idx = 5001;
            int multiply_idx = temp.IndexOf("*", i);
            if (multiply_idx < 0)
                multiply_idx = 5002;
            int divide_idx = temp.IndexOf("/", i);
            if (divide_idx < 0)
                divide_idx = 5003;

            // The smallest index is the next operator. If all four are missing, j is 5000 and the
            // loop below does not run.
            int j = Math.Min(Math.Min(Math.Min(plus_idx, minus_idx), multiply_idx), divide_idx);

            // The chosen symbol follows whichever index equals the minimum; with no operator
            // present, opt is set to + but never used.
            if (j == plus_idx)
                opt = "+";
            else if (j == minus_idx)
                opt = "-";
            else if (j == multiply_idx)
                opt = "*";
            else
                opt = "/";
            // Runs while an operator was found. Trace on '1.1 + 1.2 - 1.3': + at 4 gives operand
            // '1.1' and i = 5; - at 10 gives '1.2' and i = 11; nothing further leaves j at 5000.
            while (j < 5000)
            {
                // Takes the text between the previous operator and this one, trimmed. A leading
                // operator, as in -5, gives an empty operand, which is then looked up as a key and
                // normally raises MSG_WRONG_FORMULA.
                operands.Add(temp.Substring(i, j - i).Trim());
                operators.Add(opt);

                // Moves past the single-character operator before searching again.
                i = j + 1;
                plus_idx = temp.IndexOf("+", i);
                if (plus_idx < 0)
                    plus_idx = 5000;
                minus_idx = temp.IndexOf("-", i);
                if (minus_idx < 0)
                    minus_idx = 5001;
                multiply_idx = temp.IndexOf("*", i);
                if (multiply_idx < 0)
                    multiply_idx = 5002;
                divide_idx = temp.IndexOf("/", i);
                if (divide_idx < 0)
                    divide_idx = 5003;

                // The same minimum-and-sentinel step as before the loop, now from the new
                // position.
                j = Math.Min(Math.Min(Math.Min(plus_idx, minus_idx), multiply_idx), divide_idx);

                if (j == plus_idx)
                    opt = "+";
                else if (j == minus_idx)
                    opt = "-";
                else if (j == multiply_idx)
                    opt = "*";
                else
                    opt = "/";
            }
            // The text after the last operator is the final operand. A formula with no operator
            // becomes one operand, so '2.1' simply copies row 2.1. If the formula ends with an
            // operator, nothing more is added.
            if (i < temp.Length)
                operands.Add(temp.Substring(i, temp.Length - i).Trim());
        }
        /// <summary>
        /// Returns true when every operand index points at a row whose Done flag is true; an empty
        /// list also returns true. The cast expects Done to be a non-null boolean, which
        /// TinhCacTruongCongThuc sets for every row before the first pass.
        /// </summary>
        private bool CanBeCalculated(DataTable tblMau, ArrayList operands)
        {
            for (int i = 0; i < operands.Count; i++)
            {
                int j = (int)operands[i];
                // Stops at the first unfinished operand, so the row is deferred to a later pass.
                if ((bool)tblMau.Rows[j]["Done"] == false)
                    return false;
            }
            return true;
        }
    }
}

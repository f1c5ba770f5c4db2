/*
 * Builds a warehouse balance of serial-numbered prints for a report period: one row per serial
 * range, with opening, received, issued and closing quantities, serial counts, amounts and serial
 * bounds. CalculateReport first fills Template_Table_Tmp from an opening balance split into
 * batch-sized ranges and appends earlier receipts. It then nets earlier issues against each row to
 * get the opening position, appends in-period receipts and applies in-period issues to get the
 * closing position. Rows whose eight quantity and amount figures are all zero are removed. When
 * the style given to the constructor is "SUMMARY", neighbouring rows of the same organization,
 * warehouse, prints and series are merged into contiguous runs. All passes share the report's
 * DataSet, and their order matters because each pass reads columns that the one before rewrote.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Report whose only state of its own is the style chosen at construction; every intermediate
    /// and final table lives in the inherited DataSet.
    /// </summary>
    [Serializable]
    public class Rpt_PrintsWarehouseBalance : GARRERIAReport
    {
        /// <summary>
        /// The constructor always overwrites this initial value. Only the exact, case-sensitive
        /// string "SUMMARY" triggers the merging pass, so any other value, null included, keeps the
        /// detail rows.
        /// </summary>
        private string mStyle = "DETAIL";
        /// <summary>
        /// Passes report_id and ftsmain to the base report and keeps style for CalculateReport.
        /// </summary>
        public Rpt_PrintsWarehouseBalance(string report_id, GARRERIAMain ftsmain, string style)
            : base(report_id, ftsmain)
        {
            mStyle = style;
        }
        /// <summary>
        /// Leaves its result in Template_Table_Tmp. FilterString is appended after " and " in all
        /// five queries, so it must be a non-empty SQL condition over columns present in both
        /// PRINTS_BALANCE_VIEW and PRINTS_VIEW.
        /// </summary>
        public override void CalculateReport()
        {
            // Opening balance on the first-year start day. Only the beginning-side columns carry
            // data, and every in, out and ending figure is selected as a zero expression so the
            // row has the full column set that later passes fill. COMMENTS, DEALER_ID and
            // DEALER_NAME are empty-string literals here.
            string SQL = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,'' AS COMMENTS,EMPLOYEE_ID,'' AS DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,'' as DEALER_NAME,DEPARTMENT_NAME,BATCH_NO,BATCH_QUANTITY,PRINTS_SERIE,PRINTS_NAME,SERI_START,SERI_END,UNIT_ID,UNIT_ID_WH,UNIT_PRICE,QUANTITY as QUANTITY_BEGINNING,SERI_START as SERI_START_BEGINNING,SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*AMOUNT as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,SERI_START as SERI_START_ENDDING,SERI_END as SERI_END_ENDDING, AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING " +
            " FROM PRINTS_BALANCE_VIEW " +
            " WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " and " + this.FilterString;
            DbCommand objCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // Clearing first means a repeated calculation starts this table empty instead of
            // depending on how the load treats existing rows.
            if (this.DataSet.Tables["BEGINNING"] != null) { this.DataSet.Tables["BEGINNING"].Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(objCmd, this.DataSet, "BEGINNING");
            // Loading the same command into Template_Table_Tmp and then clearing it leaves that
            // table with the query's column layout and no rows. Every later query selects the same
            // column names, so their rows line up with it.
            GARRERIAMain.DbMain.LoadDataSet(objCmd, this.DataSet, Template_Table_Tmp);
            this.DataSet.Tables[Template_Table_Tmp].Clear();
            // Expands each opening row into up to QUANTITY_BEGINNING rows. Each covers at most
            // BATCH_QUANTITY consecutive serials and carries quantity 1 and UNIT_PRICE as its
            // amount.
            foreach (DataRow drBEGINNING in this.DataSet.Tables["BEGINNING"].Rows)
            {
                Int32 quantityBeginning = Convert.ToInt32(drBEGINNING["QUANTITY_BEGINNING"]);
                // BATCH_QUANTITY must fit in Int16, because Convert.ToInt16 throws
                // OverflowException above 32767.
                Int16 batchQuantity = Convert.ToInt16(drBEGINNING["BATCH_QUANTITY"]);
                Int32 seri_start = Convert.ToInt32(drBEGINNING["SERI_START"]);
                Int32 seri_end = Convert.ToInt32(drBEGINNING["SERI_END"]);
                for (int i = 1; i <= quantityBeginning; i++)
                {
                    DataRow dr = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                    dr.ItemArray = (object[])drBEGINNING.ItemArray.Clone();
                    dr["SERI_START"] = seri_start;
                    // A split ends at the smaller of the overall end and start plus batch size
                    // minus one. Example: serials 1 to 120 with batch 50 give 1-50, 51-100, then
                    // 101-120, because 101+50-1 = 150 exceeds 120.
                    if (seri_end <= seri_start + batchQuantity - 1)
                    {
                        dr["SERI_END"] = seri_end;
                    }
                    else {
                        dr["SERI_END"] = seri_start + batchQuantity - 1;
                    }
                    dr["SERI_START_BEGINNING"] = dr["SERI_START"];
                    dr["SERI_END_BEGINNING"] = dr["SERI_END"];
                    dr["AMOUNT_BEGINNING"] = drBEGINNING["UNIT_PRICE"];
                    dr["QUANTITY_BEGINNING"] = 1;
                    // Inclusive serial count of the split, or 0 when its end is below its start;
                    // for 101-120 this gives 20.
                    Int32 couter = Convert.ToInt32(dr["SERI_END"]) >= Convert.ToInt32(dr["SERI_START"]) ? Convert.ToInt32(dr["SERI_END"]) - Convert.ToInt32(dr["SERI_START"]) + 1 : 0;
                    dr["SERI_QUANTITY_BEGINNING"] = couter;
                    // When QUANTITY_BEGINNING exceeds the batches the range needs, the start has
                    // passed the end and the split is dropped. With serials 1 to 120, batch 50 and
                    // quantity 4, the fourth pass starts at 121 against an end of 120 and adds
                    // nothing.
                    if (seri_start <= seri_end)
                    {
                        this.DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
                    }
                    // The next split starts right after this one, which keeps the splits
                    // contiguous and non-overlapping.
                    seri_start = Convert.ToInt32(dr["SERI_END"]) + 1;
                }
            }
            // Additions flagged 'N' from the first-year start day up to, but not including, the
            // period start are appended as beginning-side rows. Unlike the opening balance, they
            // are not split by batch.
            SQL = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,COMMENTS,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,BATCH_NO,BATCH_QUANTITY,PRINTS_SERIE,PRINTS_NAME,SERI_START,SERI_END,UNIT_ID,UNIT_ID_WH,UNIT_PRICE,QUANTITY as QUANTITY_BEGINNING,SERI_START as SERI_START_BEGINNING,SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*AMOUNT as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,SERI_START as SERI_START_ENDDING,SERI_END as SERI_END_ENDDING, AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING " +
            " FROM PRINTS_VIEW " +
            " WHERE ISSUE_RECEIVE = 'N' and TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " and TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and " + this.FilterString;
            objCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.LoadDataSet(objCmd, this.DataSet, Template_Table_Tmp);

            // Rows flagged 'X' in the same window go to a separate table with SERI_QUANTITY and
            // AMOUNT negated in the beginning columns, so summing them onto a row subtracts them.
            SQL = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,COMMENTS,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,BATCH_NO,BATCH_QUANTITY,PRINTS_SERIE,PRINTS_NAME,SERI_START,SERI_END,UNIT_ID,UNIT_ID_WH,UNIT_PRICE,QUANTITY as QUANTITY_BEGINNING,SERI_START as SERI_START_BEGINNING,SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,(-1)*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*AMOUNT as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,SERI_START as SERI_START_ENDDING,SERI_END as SERI_END_ENDDING, (-1)*AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING " +
            " FROM PRINTS_VIEW " +
            " WHERE ISSUE_RECEIVE = 'X' and TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " and TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and " + this.FilterString;
            objCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // Cleared before loading so the lookups below see only this run's rows.
            if (this.DataSet.Tables["PRINTS_OUT_BEGINNING"] != null) { this.DataSet.Tables["PRINTS_OUT_BEGINNING"].Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(objCmd, this.DataSet, "PRINTS_OUT_BEGINNING");
            // Nets earlier subtractions into every row loaded so far, which gives each row its
            // opening position for the period. Rows appended later in the method do not pass
            // through this loop.
            foreach (DataRow drTemplate in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Matches rows of the same organization, warehouse, prints and series whose
                // SERI_START lies inside this row's range, read before this iteration rewrites
                // SERI_START and SERI_END.
                String stringFilter = "ORGANIZATION_ID = '" + drTemplate["ORGANIZATION_ID"] + "' and WAREHOUSE_ID = '" + drTemplate["WAREHOUSE_ID"] + "' and PRINTS_ID = '" + drTemplate["PRINTS_ID"] + "' and PRINTS_SERIE = '" + drTemplate["PRINTS_SERIE"] + "' and SERI_START >= " + drTemplate["SERI_START"] + " and SERI_START <= " + drTemplate["SERI_END"];
                DataView mDV = new DataView(this.DataSet.Tables["PRINTS_OUT_BEGINNING"], stringFilter, "SERI_START,SERI_END", DataViewRowState.CurrentRows);
                Decimal amountBegining = Convert.ToDecimal(drTemplate["AMOUNT_BEGINNING"]);
                Int32 seri_start = Convert.ToInt32(drTemplate["SERI_START"]);
                Int32 seri_end = Convert.ToInt32(drTemplate["SERI_END"]);
                Int32 quantityBeginning = Convert.ToInt32(drTemplate["SERI_QUANTITY_BEGINNING"]);
                if (mDV.Count > 0)
                {
                    // With matches, the span runs from the first match's start, in SERI_START
                    // order, to the last match's end.
                    seri_start = Convert.ToInt32(mDV[0]["SERI_START_BEGINNING"]);
                    seri_end = Convert.ToInt32(mDV[mDV.Count - 1]["SERI_END_BEGINNING"]);
                    foreach (DataRowView dr in mDV)
                    {
                        // A match that starts inside the row but ends past its SERI_END still
                        // widens the span above, but its count and amount are not added.
                        if (Convert.ToInt32(dr["SERI_END"]) <= Convert.ToInt32(drTemplate["SERI_END"]))
                        {
                            quantityBeginning += Convert.ToInt32(dr["SERI_QUANTITY_BEGINNING"]);
                            amountBegining += Convert.ToDecimal(dr["AMOUNT_BEGINNING"]);
                        }
                    }
                    drTemplate["SERI_QUANTITY_BEGINNING"] = quantityBeginning;
                    drTemplate["AMOUNT_BEGINNING"] = amountBegining;
                    drTemplate["SERI_START_BEGINNING"] = seri_start;
                    drTemplate["SERI_END_BEGINNING"] = seri_end;
                    // If the whole range was consumed, the opening range and quantity are zeroed.
                    // Example: a row 1-50 with count 50 and matches 1-20 and 21-50 carrying -20
                    // and -30 sums to 0.
                    if (Convert.ToDecimal(drTemplate["SERI_QUANTITY_BEGINNING"]) == 0)
                    {
                        drTemplate["SERI_START_BEGINNING"] = 0;
                        drTemplate["SERI_END_BEGINNING"] = 0;
                        drTemplate["QUANTITY_BEGINNING"] = 0;
                    }
                    else
                    {
                        // With serials left, the opening range becomes the serials after the
                        // highest consumed one up to the row's end. For example, row 1-50 minus a
                        // match 1-10 leaves count 40 and range 11-50. A negative total keeps the
                        // consumed span as the range, and any non-zero total sets the quantity to
                        // 1.
                        if (Convert.ToInt32(drTemplate["SERI_QUANTITY_BEGINNING"]) > 0)
                        {
                            drTemplate["SERI_START_BEGINNING"] = seri_end + 1;
                            drTemplate["SERI_END_BEGINNING"] = drTemplate["SERI_END"];
                        }
                        drTemplate["QUANTITY_BEGINNING"] = 1;
                    }
                }
                // Every row, matched or not, gets its working range and its ending figures copied
                // from the opening ones. The in-period pass filters on the rewritten SERI_START
                // and SERI_END, and a fully consumed row is left with range 0-0.
                drTemplate["SERI_START"] = drTemplate["SERI_START_BEGINNING"];
                drTemplate["SERI_END"] = drTemplate["SERI_END_BEGINNING"];
                drTemplate["SERI_START_ENDDING"] = drTemplate["SERI_START_BEGINNING"];
                drTemplate["SERI_END_ENDDING"] = drTemplate["SERI_END_BEGINNING"];
                drTemplate["SERI_QUANTITY_ENDDING"] = drTemplate["SERI_QUANTITY_BEGINNING"];
                drTemplate["QUANTITY_ENDDING"] = drTemplate["QUANTITY_BEGINNING"];
            }
            // Additions flagged 'N' inside the period, with both bounds inclusive, are appended
            // with their figures in the in columns. Their ending range comes straight from
            // SERI_START and SERI_END, while their ending quantities stay 0 until the pass below
            // recomputes them.
            SQL = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,COMMENTS,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,BATCH_NO,BATCH_QUANTITY,PRINTS_SERIE,PRINTS_NAME,SERI_START,SERI_END,UNIT_ID,UNIT_ID_WH,UNIT_PRICE,0*AMOUNT as QUANTITY_BEGINNING,0*SERI_START as SERI_START_BEGINNING,0*SERI_END as SERI_END_BEGINNING, QUANTITY as QUANTITY_IN,SERI_START as SERI_START_IN,SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, SERI_QUANTITY as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,SERI_START as SERI_START_ENDDING,SERI_END as SERI_END_ENDDING, 0*AMOUNT as AMOUNT_BEGINNING, AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING " +
            " FROM PRINTS_VIEW " +
            " WHERE ISSUE_RECEIVE = 'N' and TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND " + this.FilterString;
            objCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.LoadDataSet(objCmd, this.DataSet, Template_Table_Tmp);

            // Subtractions flagged 'X' inside the period go to PRINTS_OUT with positive out
            // figures and zero ending columns. They serve only as lookups and are not added to
            // Template_Table_Tmp.
            SQL = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,COMMENTS,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,BATCH_NO,BATCH_QUANTITY,PRINTS_SERIE,PRINTS_NAME,SERI_START,SERI_END,UNIT_ID,UNIT_ID_WH,UNIT_PRICE,0*AMOUNT as QUANTITY_BEGINNING,0*SERI_START as SERI_START_BEGINNING,0*SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, QUANTITY as  QUANTITY_OUT,SERI_START as SERI_START_OUT,SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*SERI_QUANTITY as SERI_QUANTITY_IN,SERI_QUANTITY as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,0*SERI_END as SERI_END_ENDDING, 0*AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN,AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING " +
            " FROM PRINTS_VIEW " +
            " WHERE ISSUE_RECEIVE = 'X' and TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND " + this.FilterString;
            objCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            if (this.DataSet.Tables["PRINTS_OUT"] != null) { this.DataSet.Tables["PRINTS_OUT"].Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(objCmd, this.DataSet, "PRINTS_OUT");
            // Rows left with no figures are collected here and deleted after the loop, so the Rows
            // collection does not change while it is being enumerated.
            List<DataRow> arrDelete = new List<DataRow>();
            // Applies in-period subtractions to every row now present, including the in-period
            // additions, and then computes the closing figures.
            foreach (DataRow drTemplate in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Uses the same matching rule as the opening pass, but against the range that pass
                // left in SERI_START and SERI_END. A row zeroed there only matches rows whose
                // SERI_START is 0.
                String stringFilter = "ORGANIZATION_ID = '" + drTemplate["ORGANIZATION_ID"] + "' and WAREHOUSE_ID = '" + drTemplate["WAREHOUSE_ID"] + "' and PRINTS_ID = '" + drTemplate["PRINTS_ID"] + "' and PRINTS_SERIE = '" + drTemplate["PRINTS_SERIE"] + "' and SERI_START >= " + drTemplate["SERI_START"] + " and SERI_START <= " + drTemplate["SERI_END"];
                DataView mDV = new DataView(this.DataSet.Tables["PRINTS_OUT"], stringFilter, "SERI_START,SERI_END", DataViewRowState.CurrentRows);
                Int32 quantityOut = Convert.ToInt32(drTemplate["QUANTITY_OUT"]);
                Int32 seri_start_out = 0;
                Int32 seri_end_out = 0;
                Int32 seri_quantity_out = 0;
                Decimal amount_out = 0;
                if (mDV.Count > 0)
                {
                    // The out span runs from the first match's start to the last match's end, in
                    // SERI_START order.
                    seri_start_out = Convert.ToInt32(mDV[0]["SERI_START_OUT"]);
                    seri_end_out = Convert.ToInt32(mDV[mDV.Count - 1]["SERI_END_OUT"]);
                    foreach (DataRowView dr in mDV)
                    {
                        // As in the opening pass, only matches ending within the row's SERI_END
                        // add their count and amount.
                        if (Convert.ToInt32(dr["SERI_END"]) <= Convert.ToInt32(drTemplate["SERI_END"]))
                        {
                            seri_quantity_out += Convert.ToInt32(dr["SERI_QUANTITY_OUT"]);
                            amount_out += Convert.ToDecimal(dr["AMOUNT_OUT"]);
                        }
                        // These assignments run once per match and overwrite each other, so the
                        // row keeps the running totals after the last match. QUANTITY_OUT becomes
                        // 1 as soon as any row matches, even if none of the matches ends inside
                        // the range.
                        drTemplate["QUANTITY_OUT"] = 1;
                        drTemplate["SERI_QUANTITY_OUT"] = seri_quantity_out;
                        drTemplate["AMOUNT_OUT"] = amount_out;
                        drTemplate["SERI_START_OUT"] = seri_start_out;
                        drTemplate["SERI_END_OUT"] = seri_end_out;
                        // Once the running count is positive, the closing range starts right after
                        // the last match's end and runs to the row's end. For example, row 11-50
                        // with a subtraction 11-30 closes at 31-50.
                        if (Convert.ToInt32(drTemplate["SERI_QUANTITY_OUT"]) > 0)
                        {
                            drTemplate["SERI_START_ENDDING"] = seri_end_out + 1;
                            drTemplate["SERI_END_ENDDING"] = drTemplate["SERI_END"];
                        }
                    }
                }
                // Closing amount is opening plus in minus out, for example 80 + 0 - 40 = 40. The
                // closing serial count follows the same formula: for a row with 40 serials and 20
                // taken out it is 20.
                drTemplate["AMOUNT_ENDDING"] = Convert.ToDecimal(drTemplate["AMOUNT_BEGINNING"]) + Convert.ToDecimal(drTemplate["AMOUNT_IN"]) - Convert.ToDecimal(drTemplate["AMOUNT_OUT"]);
                drTemplate["SERI_QUANTITY_ENDDING"] = Convert.ToDecimal(drTemplate["SERI_QUANTITY_BEGINNING"]) + Convert.ToDecimal(drTemplate["SERI_QUANTITY_IN"]) - Convert.ToDecimal(drTemplate["SERI_QUANTITY_OUT"]);
                // A zero closing count clears the closing range and quantity. Any other count,
                // negative included, gives a closing quantity of 1.
                if (Convert.ToDecimal(drTemplate["SERI_QUANTITY_ENDDING"]) == 0)
                {
                    drTemplate["SERI_START_ENDDING"] = 0;
                    drTemplate["SERI_END_ENDDING"] = 0;
                    drTemplate["QUANTITY_ENDDING"] = 0;
                }
                else
                {
                    drTemplate["QUANTITY_ENDDING"] = 1;
                }
                //Đơn vị tính
                DataTable mTableUnit = GARRERIAMain.TableManager.LoadTableDefinition("DM_UNIT");
                // Replaces the unit code in UNIT_ID with the UNIT_NAME of the matching DM_UNIT
                // row, or keeps the code when nothing matches. Rows.Find needs the loaded table to
                // have a primary key, and LoadTableDefinition is called once per row.
                drTemplate["UNIT_ID"] = mTableUnit.Rows.Find(drTemplate["UNIT_ID"]) != null ? mTableUnit.Rows.Find(drTemplate["UNIT_ID"])["UNIT_NAME"] : drTemplate["UNIT_ID"];
                // A row is dropped only when all four quantities and all four amounts are zero.
                // Serial counts are not part of this test.
                if (Convert.ToDecimal(drTemplate["QUANTITY_BEGINNING"]) == 0 && Convert.ToDecimal(drTemplate["QUANTITY_IN"]) == 0 &&
                        Convert.ToDecimal(drTemplate["QUANTITY_OUT"]) == 0 && Convert.ToDecimal(drTemplate["QUANTITY_ENDDING"]) == 0 &&
                        Convert.ToDecimal(drTemplate["AMOUNT_BEGINNING"]) == 0 && Convert.ToDecimal(drTemplate["AMOUNT_IN"]) == 0 &&
                        Convert.ToDecimal(drTemplate["AMOUNT_OUT"]) == 0 && Convert.ToDecimal(drTemplate["AMOUNT_ENDDING"]) == 0)
                {
                    arrDelete.Add(drTemplate);
                }
            }
            foreach (DataRow drDelete in arrDelete) { drDelete.Delete(); }
            // AcceptChanges on the table removes rows left in the deleted state, and the
            // DataSet-wide call commits the pending edits in all its tables.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            this.DataSet.AcceptChanges();
            // Summary style rebuilds Template_Table_Tmp by merging neighbouring rows of each
            // organization, warehouse, prints and series into runs.
            if (mStyle == "SUMMARY")
            {
                if (this.DataSet.Tables["PRINTS_LIST"] != null) { this.DataSet.Tables["PRINTS_LIST"].Clear(); }
                // Only the four key columns of PRINTS_LIST are read below, and each of its rows
                // drives one pass over the matching detail rows.
                Functions.GroupTable(this.DataSet, Template_Table_Tmp, "PRINTS_LIST", "ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE", "QUANTITY_BEGINNING,SERI_QUANTITY_BEGINNING,AMOUNT_BEGINNING,QUANTITY_IN,SERI_QUANTITY_IN,AMOUNT_IN,QUANTITY_OUT,SERI_QUANTITY_OUT,AMOUNT_OUT,QUANTITY_ENDDING,SERI_QUANTITY_ENDDING,AMOUNT_ENDDING");
                // The detail rows are copied to tblMau because Template_Table_Tmp is cleared next
                // and refilled with merged rows. All reads below come from the copy.
                DataTable tblMau = this.DataSet.Tables[Template_Table_Tmp].Copy();
                tblMau.TableName = "TBLMAU";
                this.DataSet.Tables[Template_Table_Tmp].Clear();
                // Accumulators for the current run. Quantities, serial counts and amounts are
                // summed, and end serials track the last merged row.
                Int32 rowIndex = 0;
                Boolean rowSplit = false;
                Int32 quantityBegining = 0;
                Int32 seriQuantityBegining = 0;
                Int32 quantityIn = 0;
                Int32 seriQuantityIn = 0;
                Int32 quantityOut = 0;
                Int32 seriQuantityOut = 0;
                Int32 quantityEnding = 0;
                Int32 seriQuantityEnding = 0;
                Int32 serieStartBegining = 0;
                Int32 serieStartIn = 0;
                Int32 serieStartOut = 0;
                Int32 serieStartEnding = 0;
                Int32 serieEndBegining = 0;
                Int32 serieEndIn = 0;
                Int32 serieEndOut = 0;
                Int32 serieEndEnding = 0;
                Decimal amountBegining = 0;
                Decimal amountIn = 0;
                Decimal amountOut = 0;
                Decimal amountEnding = 0;
                DataView vTableTotal = null;
                DataRow drTotal = null;
                foreach (DataRow drTBL in this.DataSet.Tables["PRINTS_LIST"].Rows)
                {
                    // rowIndex is reset for each group because it indexes into this group's view.
                    rowIndex = 0;
                    // The group's rows are walked in BATCH_NO order, and contiguity is tested only
                    // between neighbours in that order, not by serial number.
                    vTableTotal = new DataView(tblMau, "ORGANIZATION_ID = '" + drTBL["ORGANIZATION_ID"] + "' and WAREHOUSE_ID = '" + drTBL["WAREHOUSE_ID"] + "' and PRINTS_ID = '" + drTBL["PRINTS_ID"] + "' and PRINTS_SERIE = '" + drTBL["PRINTS_SERIE"] + "'", "BATCH_NO", DataViewRowState.CurrentRows);
                    if (vTableTotal.Count > 0)
                    {
                        #region RECORD AND DAY PRINTS END
                        // Each pass builds one merged row starting at rowIndex. The loop repeats
                        // while rows remain or the last pass ended with a split, so a split at the
                        // final row still gets its own merged row on the next pass.
                        do
                        {
                            rowSplit = false;
                            drTotal = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                            
                            // The merged row starts as a copy of the run's first row. It keeps
                            // that row's identifying columns, SERI_START, SERI_END and its
                            // opening, in and out start serials, while the totals below overwrite
                            // the rest.
                            drTotal.ItemArray = (Object[])vTableTotal[rowIndex].Row.ItemArray.Clone();

                            quantityBegining = Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_BEGINNING"]);
                            quantityIn = Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_IN"]);
                            quantityOut = Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_OUT"]);
                            quantityEnding = Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_ENDDING"]);

                            seriQuantityBegining = Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_BEGINNING"]);
                            seriQuantityIn = Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_IN"]);
                            seriQuantityOut = Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_OUT"]);
                            seriQuantityEnding = Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_ENDDING"]);

                            amountBegining = Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_BEGINNING"]);
                            amountIn = Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_IN"]);
                            amountOut = Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_OUT"]);
                            amountEnding = Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_ENDDING"]);

                            serieStartBegining = Convert.ToInt32(vTableTotal[rowIndex]["SERI_START_BEGINNING"]);
                            serieStartIn = Convert.ToInt32(vTableTotal[rowIndex]["SERI_START_IN"]);
                            serieStartOut = Convert.ToInt32(vTableTotal[rowIndex]["SERI_START_OUT"]);
                            serieStartEnding = Convert.ToInt32(vTableTotal[rowIndex]["SERI_START_ENDDING"]);
                            serieEndBegining = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_BEGINNING"]);
                            serieEndIn = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_IN"]);
                            serieEndOut = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_OUT"]);
                            serieEndEnding = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_ENDDING"]);
                            // Checks each following row in turn. rowIndex advances before the
                            // test, so after a break it points at the row that starts the next
                            // run. For a single-row group this loop does not run, and the row is
                            // added unchanged below.
                            for (Int32 i = rowIndex; i < vTableTotal.Count - 1; i++)
                            {
                                rowIndex++;
                                // A row continues the run when its opening start is one past the
                                // run's opening end, or its in start is one past the run's in end.
                                // Example: after a run 1-50, a row opening at 51 continues it,
                                // while one opening at 60 does not.
                                if (Convert.ToInt32(vTableTotal[rowIndex]["SERI_START_BEGINNING"]) == serieEndBegining + 1 ||
                                    Convert.ToInt32(vTableTotal[rowIndex]["SERI_START_IN"]) == serieEndIn + 1)
                                {
                                    // A continuing row without subtractions is added in and the
                                    // scan moves on. A continuing row with subtractions falls
                                    // through to the checks below.
                                    if (Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_OUT"]) == 0)
                                    {
                                        quantityBegining += Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_BEGINNING"]);
                                        quantityIn += Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_IN"]);
                                        quantityOut += Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_OUT"]);
                                        quantityEnding += Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_ENDDING"]);

                                        seriQuantityBegining += Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_BEGINNING"]);
                                        seriQuantityIn += Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_IN"]);
                                        seriQuantityOut += Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_OUT"]);
                                        seriQuantityEnding += Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_ENDDING"]);

                                        amountBegining += Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_BEGINNING"]);
                                        amountIn += Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_IN"]);
                                        amountOut += Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_OUT"]);
                                        amountEnding += Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_ENDDING"]);

                                        serieEndBegining = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_BEGINNING"]);
                                        serieEndIn = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_IN"]);
                                        // Only a non-zero out end moves the run's out end and sets
                                        // the closing start just past it, so rows without
                                        // subtractions leave both unchanged.
                                        if (Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_OUT"]) != 0)
                                        {
                                            serieEndOut = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_OUT"]);
                                            serieStartEnding = serieEndOut + 1;
                                        }
                                        serieEndEnding = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_ENDDING"]);
                                        continue;
                                    }
                                }
                                // A row without subtractions that did not continue the run closes
                                // it. The totals are written, the merged row is added, and
                                // rowSplit makes the outer loop start a new run at rowIndex.
                                if (Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_OUT"]) == 0)
                                {
                                    drTotal["QUANTITY_BEGINNING"] = quantityBegining;
                                    drTotal["QUANTITY_IN"] = quantityIn;
                                    drTotal["QUANTITY_OUT"] = quantityOut;
                                    drTotal["QUANTITY_ENDDING"] = quantityEnding;

                                    drTotal["SERI_QUANTITY_BEGINNING"] = seriQuantityBegining;
                                    drTotal["SERI_QUANTITY_IN"] = seriQuantityIn;
                                    drTotal["SERI_QUANTITY_OUT"] = seriQuantityOut;
                                    drTotal["SERI_QUANTITY_ENDDING"] = seriQuantityEnding;

                                    drTotal["AMOUNT_BEGINNING"] = amountBegining;
                                    drTotal["AMOUNT_IN"] = amountIn;
                                    drTotal["AMOUNT_OUT"] = amountOut;
                                    drTotal["AMOUNT_ENDDING"] = amountEnding;

                                    drTotal["SERI_START_ENDDING"] = serieStartEnding;
                                    drTotal["SERI_END_BEGINNING"] = serieEndBegining;
                                    drTotal["SERI_END_IN"] = serieEndIn;
                                    drTotal["SERI_END_OUT"] = serieEndOut;
                                    drTotal["SERI_END_ENDDING"] = serieEndEnding;
                                    // A run whose closing serial count is zero shows no closing
                                    // range.
                                    if (seriQuantityEnding == 0)
                                    {
                                        drTotal["SERI_START_ENDDING"] = 0;
                                        drTotal["SERI_END_ENDDING"] = 0;
                                    }

                                    drTotal.EndEdit();
                                    this.DataSet.Tables[Template_Table_Tmp].Rows.Add(drTotal);
                                    rowSplit = true;
                                    break;
                                }
                                // A row with subtractions joins the run when its out start is one
                                // past the run's out end, whether or not its opening or in range
                                // follows on.
                                if (Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_OUT"]) > 0 && Convert.ToInt32(vTableTotal[rowIndex]["SERI_START_OUT"]) == serieEndOut + 1)
                                {
                                    quantityBegining += Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_BEGINNING"]);
                                    quantityIn += Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_IN"]);
                                    quantityOut += Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_OUT"]);
                                    quantityEnding += Convert.ToInt32(vTableTotal[rowIndex]["QUANTITY_ENDDING"]);

                                    seriQuantityBegining += Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_BEGINNING"]);
                                    seriQuantityIn += Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_IN"]);
                                    seriQuantityOut += Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_OUT"]);
                                    seriQuantityEnding += Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_ENDDING"]);

                                    amountBegining += Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_BEGINNING"]);
                                    amountIn += Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_IN"]);
                                    amountOut += Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_OUT"]);
                                    amountEnding += Convert.ToDecimal(vTableTotal[rowIndex]["AMOUNT_ENDDING"]);

                                    serieEndBegining = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_BEGINNING"]);
                                    serieEndIn = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_IN"]);
                                    if (Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_OUT"]) != 0)
                                    {
                                        serieEndOut = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_OUT"]);
                                        serieStartEnding = serieEndOut + 1;
                                    }
                                    serieEndEnding = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_ENDDING"]);
                                }
                                else if (Convert.ToInt32(vTableTotal[rowIndex]["SERI_QUANTITY_OUT"]) > 0)
                                {
                                    // A row with subtractions whose out range does not follow the
                                    // run's closes the run, in the same way as a non-contiguous
                                    // row above.
                                    drTotal["QUANTITY_BEGINNING"] = quantityBegining;
                                    drTotal["QUANTITY_IN"] = quantityIn;
                                    drTotal["QUANTITY_OUT"] = quantityOut;
                                    drTotal["QUANTITY_ENDDING"] = quantityEnding;

                                    drTotal["SERI_QUANTITY_BEGINNING"] = seriQuantityBegining;
                                    drTotal["SERI_QUANTITY_IN"] = seriQuantityIn;
                                    drTotal["SERI_QUANTITY_OUT"] = seriQuantityOut;
                                    drTotal["SERI_QUANTITY_ENDDING"] = seriQuantityEnding;

                                    drTotal["AMOUNT_BEGINNING"] = amountBegining;
                                    drTotal["AMOUNT_IN"] = amountIn;
                                    drTotal["AMOUNT_OUT"] = amountOut;
                                    drTotal["AMOUNT_ENDDING"] = amountEnding;

                                    drTotal["SERI_START_ENDDING"] = serieStartEnding;
                                    drTotal["SERI_END_BEGINNING"] = serieEndBegining;
                                    drTotal["SERI_END_IN"] = serieEndIn;
                                    drTotal["SERI_END_OUT"] = serieEndOut;
                                    drTotal["SERI_END_ENDDING"] = serieEndEnding;
                                    if (seriQuantityEnding == 0)
                                    {
                                        drTotal["SERI_START_ENDDING"] = 0;
                                        drTotal["SERI_END_ENDDING"] = 0;
                                    }

                                    drTotal.EndEdit();
                                    this.DataSet.Tables[Template_Table_Tmp].Rows.Add(drTotal);
                                    rowSplit = true;
                                    break;
                                }
                                // Reached after merging a row with contiguous subtractions, which
                                // re-reads the same ends. It is also reached for a row with
                                // negative SERI_QUANTITY_OUT, whose ends are carried forward
                                // without adding its figures.
                                serieEndBegining = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_BEGINNING"]);
                                serieEndIn = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_IN"]);
                                serieEndEnding = Convert.ToInt32(vTableTotal[rowIndex]["SERI_END_ENDDING"]);
                            }
                            // If the scan reached the group's last row without a split, drTotal
                            // has not been added yet, and IndexOf returns -1 for it, so the totals
                            // are written here. rowIndex then equals Count - 1 and the do loop
                            // ends.
                            if (this.DataSet.Tables[Template_Table_Tmp].Rows.IndexOf(drTotal) < 0)
                            {
                                drTotal["QUANTITY_BEGINNING"] = quantityBegining;
                                drTotal["QUANTITY_IN"] = quantityIn;
                                drTotal["QUANTITY_OUT"] = quantityOut;
                                drTotal["QUANTITY_ENDDING"] = quantityEnding;

                                drTotal["SERI_QUANTITY_BEGINNING"] = seriQuantityBegining;
                                drTotal["SERI_QUANTITY_IN"] = seriQuantityIn;
                                drTotal["SERI_QUANTITY_OUT"] = seriQuantityOut;
                                drTotal["SERI_QUANTITY_ENDDING"] = seriQuantityEnding;

                                drTotal["AMOUNT_BEGINNING"] = amountBegining;
                                drTotal["AMOUNT_IN"] = amountIn;
                                drTotal["AMOUNT_OUT"] = amountOut;
                                drTotal["AMOUNT_ENDDING"] = amountEnding;

                                drTotal["SERI_START_ENDDING"] = serieStartEnding;
                                drTotal["SERI_END_BEGINNING"] = serieEndBegining;
                                drTotal["SERI_END_IN"] = serieEndIn;
                                drTotal["SERI_END_OUT"] = serieEndOut;
                                drTotal["SERI_END_ENDDING"] = serieEndEnding;
                                if (seriQuantityEnding == 0)
                                {
                                    drTotal["SERI_START_ENDDING"] = 0;
                                    drTotal["SERI_END_ENDDING"] = 0;
                                }

                                drTotal.EndEdit();
                                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(drTotal);
                            }
                        } while (rowIndex < vTableTotal.Count - 1 || rowSplit);
                        #endregion
                    }
                }
            }              
             
        }
    }
}

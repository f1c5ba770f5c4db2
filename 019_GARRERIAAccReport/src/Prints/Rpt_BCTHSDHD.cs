/*
 * Builds a stock report of serially numbered print forms for the report period, with the opening
 * stock, receipts, issues split by export type and closing stock of each print shown as serial
 * ranges. CalculateReport first rebuilds the opening stock into TMP from the balance view plus
 * receipts and issues dated before the period start. It marks each serial's position inside its
 * batch in SERI_k columns, groups per batch, and turns the marked positions back into serial
 * ranges in TMP1. It then adds the period's receipts and issues to TMP1, walks them sorted by
 * print, serie and start serial, and folds them into rows of the table named by
 * Template_Table_Tmp. Each output row then gets its name and template from DM_PRINTS when found,
 * its remaining serials from GetSeriEnd, and its serial lists compressed to ranges by MergePrints.
 */
using System;
using System.Data;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using System.Collections;
namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Report whose CalculateReport fills the DataSet table named by Template_Table_Tmp; the branch
    /// flag given at construction changes how the base filter is widened before any query runs.
    /// </summary>
    [Serializable]
    public class Rpt_BCTHSDHD : ReportBase.GARRERIAReport
    {
        /// <summary>
        /// When true, CalculateReport adds the parent organization to the filter and restricts it
        /// to the mapped warehouse; it is set only by the constructor.
        /// </summary>
        private bool mIsBranch = false;
        public Rpt_BCTHSDHD(string report_id, Base.Systems.GARRERIAMain ftsmain, bool isbranch)
            : base(report_id, ftsmain)
        {
            // Only the branch flag is kept here; report id and main object go to the base report.
            mIsBranch = isbranch;
        }
        #region Calculate Report
        /// <summary>
        /// Runs in stages that share the DataSet: TMP holds per-batch position flags, TMP1 holds
        /// serial ranges and movements, and the final table holds merged rows; each stage reads the
        /// previous table by name, so the table names and the order of the loads must stay as they
        /// are.
        /// </summary>
        public override void CalculateReport()
        {
            string filter = this.FilterString;
            if (mIsBranch)
            {
                // Every occurrence of the user's organization ID in the filter text gets "','"
                // plus the parent ID appended, so a condition such as X IN ('A') with parent P
                // becomes X IN ('A','P').
                filter = filter.Replace(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.OrganizationID + "','" + Base.Business.Dm_Organization.GetParentOrganizationID(this.GARRERIAMain, null, this.GARRERIAMain.UserInfo.OrganizationID));

                // The warehouse condition is appended after the organization change, so every
                // later query that uses filter is limited to that warehouse too.
                filter = filter + " AND WAREHOUSE_ID='" + ShareBusiness.Acc.Dm_Organization_Mapping.GetWarehouseID(this.GARRERIAMain) + "'";
            }
            // Starts as an always-true condition so it can be ANDed into each PRINTS_VIEW query
            // whether or not a warehouse was chosen.
            string filterwh = "1=1";
            // With no warehouse selected, rows whose TRAN_ID is PRINTS_XCK are left out of every
            // PRINTS_VIEW query; the balance view part of the opening query never uses filterwh.
            if (GetSelectedValue("WAREHOUSE_ID").ToString() == string.Empty)
            {
                filterwh = "TRAN_ID <> 'PRINTS_XCK'";
            }
            //Lay danh sach ho dien tu ton dau ngay
            string sql = "(SELECT '01' AS DATA_TYPE,PRINTS_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END " +
                " FROM PRINTS_BALANCE1_VIEW " +
                " WHERE " + filter + ") " +
                " UNION ALL " +
                " (" +
                "SELECT '01' AS DATA_TYPE,PRINTS_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END " +
                " FROM PRINTS_VIEW " +
                " WHERE ISSUE_RECEIVE='N' AND " + filter + " AND " + filterwh + " AND TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + ") " +
                " UNION ALL " +
                "(SELECT '02' AS DATA_TYPE,PRINTS_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END " +
                " FROM PRINTS_VIEW " +
                " WHERE ISSUE_RECEIVE='X' AND " + filter + " AND " + filterwh + " AND TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + ")";
            // The union reads opening stock as three parts: balance view rows and receipts
            // (ISSUE_RECEIVE 'N') dated before DayStart, both tagged '01', and issues ('X') dated
            // before DayStart tagged '02'. BATCH_NO is cast to int in SQL, and everything lands in
            // table TMP.
            DbCommand dbcommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(dbcommand, this.DataSet, "TMP");
            DataTable tmp = DataSet.Tables["TMP"];
            // SERI_1 to SERI_20 hold one flag per position inside a batch, defaulting to 0 meaning
            // the position is not marked; these twenty are created even when every batch is
            // smaller.
            DataColumn dc = new DataColumn("SERI_1", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_2", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_3", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_4", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_5", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_6", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_7", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_8", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_9", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_10", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_11", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_12", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_13", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_14", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_15", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_16", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_17", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_18", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_19", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_20", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            // Grows to the largest BATCH_QUANTITY so every position of every batch has a column;
            // the direct cast needs BATCH_QUANTITY to come back as a 32-bit int, or the unboxing
            // throws InvalidCastException.
            int maxBatch = 20;
            foreach (DataRow r in tmp.Rows)
                maxBatch = Math.Max(maxBatch, (int)r["BATCH_QUANTITY"]);
            // Builds the comma list of every SERI column for grouping, e.g. maxBatch 25 gives
            // "SERI_1,SERI_2,...,SERI_25".
            string seriColumns = "SERI_1";
            for (int k = 2; k <= maxBatch; k++)
            {
                // The check skips the twenty columns created above, so only positions past 20 add
                // new columns.
                if (!tmp.Columns.Contains("SERI_" + k.ToString()))
                {
                    dc = new DataColumn("SERI_" + k.ToString(), System.Type.GetType("System.Int32"));
                    dc.DefaultValue = 0;
                    tmp.Columns.Add(dc);
                }
                seriColumns = seriColumns + ",SERI_" + k.ToString();
            }
            Int32 quantity = 0;
            // Marks each serial at its position inside the batch, i % quantity with 0 meaning the
            // last position. With batch size 50, serial 51 marks SERI_1 and serial 100 marks
            // SERI_50. Rows tagged '01' write 1 and issue rows write -1; the value is set, not
            // added, so one row marks a position once.
            foreach (DataRow dr in DataSet.Tables["TMP"].Rows)
            {
                quantity = (Int32)dr["BATCH_QUANTITY"];
                // A zero batch size is treated as 1, which avoids a modulo by zero and sends every
                // serial of that row to SERI_1.
                if (quantity == 0) quantity = 1;
                // SERI_START and SERI_END are unboxed directly, so they also must be 32-bit ints
                // in the query result.
                Int32 startseri = (Int32)dr["SERI_START"];
                Int32 endseri = (Int32)dr["SERI_END"];
                for (Int32 i = startseri; i <= endseri; i++)
                {
                    Int32 mod = i % quantity;
                    if (mod == 0)
                    {
                        if (dr["DATA_TYPE"].ToString() == "01")
                        {
                            dr["SERI_" + quantity.ToString()] = 1;
                        }
                        else
                        {
                            dr["SERI_" + quantity.ToString()] = -1;
                        }
                    }
                    else
                    {
                        if (dr["DATA_TYPE"].ToString() == "01")
                        {
                            dr["SERI_" + mod.ToString()] = 1;
                        }
                        else
                        {
                            dr["SERI_" + mod.ToString()] = -1;
                        }
                    }
                }
            }
            // Collapses TMP to one row per print, serie, batch number and batch size over all SERI
            // columns. The next pass reads each grouped SERI_k as 1 for a serial in stock and 0
            // for none, and keeps any other value as its own single-serial row.
            Functions.GroupTable(this.DataSet, "TMP", "TMP", " PRINTS_ID,PRINTS_SERIE,BATCH_NO,BATCH_QUANTITY", seriColumns);
            // The WHERE 1=0 condition returns no rows; the call only creates TMP1 with the balance
            // view's columns plus SERI_QUANTITY_BEGIN.
            sql = "SELECT '01' AS DATA_TYPE,PRINTS_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY AS SERI_QUANTITY_BEGIN  FROM PRINTS_BALANCE1_VIEW WHERE 1=0";
            dbcommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(dbcommand, this.DataSet, "TMP1");
            tmp = this.DataSet.Tables["TMP1"];
            // Turns positions back into serials with (batchno - 1) * quantity + position, the
            // inverse of the marking above: batch 3 of size 50 at position 4 gives serial 104.
            foreach (DataRow dr in DataSet.Tables["TMP"].Rows)
            {
                Int32 batchno = Convert.ToInt32(dr["BATCH_NO"]);
                quantity = (Int32)dr["BATCH_QUANTITY"];
                if (quantity == 0) quantity = 1;
                // With batch size 1 only SERI_1 matters: 1 gives a one-serial row with quantity 1,
                // any other nonzero value gives a one-serial row carrying that value, and 0 gives
                // nothing.
                if (quantity == 1)
                {
                    if (Convert.ToInt32(dr["SERI_1"]) == 1)
                    {
                        DataRow row = tmp.NewRow();
                        row["DATA_TYPE"] = "01";
                        row["PRINTS_ID"] = dr["PRINTS_ID"];
                        row["PRINTS_SERIE"] = dr["PRINTS_SERIE"];
                        row["BATCH_NO"] = dr["BATCH_NO"];
                        row["BATCH_QUANTITY"] = dr["BATCH_QUANTITY"];
                        row["SERI_START"] = (batchno - 1) * quantity + 1;
                        row["SERI_END"] = (batchno - 1) * quantity + 1;
                        row["SERI_QUANTITY_BEGIN"] = 1;
                        tmp.Rows.Add(row);
                    }
                    else if (Convert.ToInt32(dr["SERI_1"]) != 0)
                    {
                        DataRow row = tmp.NewRow();
                        row["DATA_TYPE"] = "01";
                        row["PRINTS_ID"] = dr["PRINTS_ID"];
                        row["PRINTS_SERIE"] = dr["PRINTS_SERIE"];
                        row["BATCH_NO"] = dr["BATCH_NO"];
                        row["BATCH_QUANTITY"] = dr["BATCH_QUANTITY"];
                        row["SERI_START"] = (batchno - 1) * quantity + 1;
                        row["SERI_END"] = (batchno - 1) * quantity + 1;
                        row["SERI_QUANTITY_BEGIN"] = dr["SERI_1"];
                        tmp.Rows.Add(row);
                    }
                }
                else
                {
                    // seristart is the first position of the open run of 1 flags and 0 means no
                    // run is open; seriend tracks the last flagged position.
                    Int32 seristart = 0, seriend = 0;
                    // Only positions 1 to the batch size are read, so SERI columns past the batch
                    // size are ignored for this row.
                    for (Int32 i = 1; i <= quantity; i++)
                    {
                        if (Convert.ToInt32(dr["SERI_" + i.ToString()]) == 1)
                        {
                            if (seristart == 0)
                            {
                                seristart = i;
                            }
                            seriend = i;
                            // A run that reaches the last position is written here because no
                            // later position will close it. Batch 2 of size 5 with flags 1,1,0,1,1
                            // gives serials 6 to 7 with quantity 2 at the 0, then 9 to 10 with
                            // quantity 2 here.
                            if (i == quantity && seristart >= 1)
                            {
                                DataRow row = tmp.NewRow();
                                row["DATA_TYPE"] = "01";
                                row["PRINTS_ID"] = dr["PRINTS_ID"];
                                row["PRINTS_SERIE"] = dr["PRINTS_SERIE"];
                                row["BATCH_NO"] = dr["BATCH_NO"];
                                row["BATCH_QUANTITY"] = dr["BATCH_QUANTITY"];
                                row["SERI_START"] = (batchno - 1) * quantity + seristart;
                                row["SERI_END"] = (batchno - 1) * quantity + seriend;
                                // The expression reduces to seriend - seristart + 1, the number of
                                // serials in the run.
                                row["SERI_QUANTITY_BEGIN"] = (batchno - 1) * quantity + seriend - ((batchno - 1) * quantity + seristart) + 1;
                                tmp.Rows.Add(row);
                            }
                        }
                        else if (Convert.ToInt32(dr["SERI_" + i.ToString()]) == 0)
                        {
                            // A 0 closes any open run at the previous position and resets
                            // seristart so the next 1 starts a new run.
                            if (seristart >= 1)
                            {
                                seriend = i - 1;
                                DataRow row = tmp.NewRow();
                                row["DATA_TYPE"] = "01";
                                row["PRINTS_ID"] = dr["PRINTS_ID"];
                                row["PRINTS_SERIE"] = dr["PRINTS_SERIE"];
                                row["BATCH_NO"] = dr["BATCH_NO"];
                                row["BATCH_QUANTITY"] = dr["BATCH_QUANTITY"];
                                row["SERI_START"] = (batchno - 1) * quantity + seristart;
                                row["SERI_END"] = (batchno - 1) * quantity + seriend;
                                row["SERI_QUANTITY_BEGIN"] = (batchno - 1) * quantity + seriend - ((batchno - 1) * quantity + seristart) + 1;
                                tmp.Rows.Add(row);
                                seristart = 0;
                            }
                        }
                        else
                        {
                            // A value other than 0 or 1, such as -1 or 2, first closes any open
                            // run at the previous position, then is written as a single serial
                            // whose opening quantity is that value.
                            if (seristart >= 1)
                            {
                                seriend = i - 1;
                                DataRow row = tmp.NewRow();
                                row["DATA_TYPE"] = "01";
                                row["PRINTS_ID"] = dr["PRINTS_ID"];
                                row["PRINTS_SERIE"] = dr["PRINTS_SERIE"];
                                row["BATCH_NO"] = dr["BATCH_NO"];
                                row["BATCH_QUANTITY"] = dr["BATCH_QUANTITY"];
                                row["SERI_START"] = (batchno - 1) * quantity + seristart;
                                row["SERI_END"] = (batchno - 1) * quantity + seriend;
                                row["SERI_QUANTITY_BEGIN"] = (batchno - 1) * quantity + seriend - ((batchno - 1) * quantity + seristart) + 1;
                                tmp.Rows.Add(row);
                                seristart = 0;
                            }
                            DataRow row1 = tmp.NewRow();
                            row1["DATA_TYPE"] = "01";
                            row1["PRINTS_ID"] = dr["PRINTS_ID"];
                            row1["PRINTS_SERIE"] = dr["PRINTS_SERIE"];
                            row1["BATCH_NO"] = dr["BATCH_NO"];
                            row1["BATCH_QUANTITY"] = dr["BATCH_QUANTITY"];
                            row1["SERI_START"] = (batchno - 1) * quantity + i;
                            row1["SERI_END"] = (batchno - 1) * quantity + i;
                            row1["SERI_QUANTITY_BEGIN"] = dr["SERI_" + i.ToString()];
                            tmp.Rows.Add(row1);
                            seristart = 0;
                        }
                    }
                }
            }
            // The rebuilt opening rows are committed before TMP is dropped; TMP1 keeps growing in
            // the steps below.
            tmp.AcceptChanges();
            tmp = DataSet.Tables["TMP"];
            // TMP is removed from the DataSet before ClearTable so the shared DataSet no longer
            // holds it.
            DataSet.Tables.Remove(tmp);
            Functions.ClearTable(tmp);
            tmp = DataSet.Tables["TMP1"];

            // Added before the receipt load, with default 0, so the opening rows already in TMP1
            // show no receipts.
            dc = new DataColumn("SERI_QUANTITY_IN", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            // Period receipts are 'N' rows dated from DayStart to DayEnd inclusive, excluding
            // EXPORT_TYPE_ID NHANDOI. SERI_QUANTITY*0 gives them a zero opening quantity and
            // SERI_QUANTITY becomes their receipt quantity; they are loaded into the same TMP1
            // table as the opening rows.
            sql = "SELECT '01' AS DATA_TYPE,PRINTS_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY*0 AS SERI_QUANTITY_BEGIN,SERI_QUANTITY AS SERI_QUANTITY_IN FROM PRINTS_VIEW " +
                " WHERE ISSUE_RECEIVE='N' AND EXPORT_TYPE_ID <> 'NHANDOI' AND " + filter + " AND " + filterwh + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " ORDER BY TRAN_DATE";
            dbcommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(dbcommand, this.DataSet, "TMP1");
            tmp = this.DataSet.Tables["TMP1"];

            // Issue columns default to 0 so the opening and receipt rows loaded earlier show no
            // issues; EXPORT_TYPE_ID defaults to empty for them.
            dc = new DataColumn("SERI_QUANTITY_OUT_DOI", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_QUANTITY_OUT_HONG", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_QUANTITY_OUT_HUY", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_QUANTITY_OUT_MAT", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_QUANTITY_OUT_SU_DUNG", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_QUANTITY_OUT_KHAC", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_QUANTITY_OUT", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("EXPORT_TYPE_ID", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tmp.Columns.Add(dc);
            // Period issues are tagged '02'. Each CASE puts SERI_QUANTITY only into the column
            // matching EXPORT_TYPE_ID and zero elsewhere, with an empty type going to KHAC, while
            // SERI_QUANTITY_OUT always holds the full quantity; a type outside the listed ones
            // counts only in the total.
            sql = "SELECT '02' AS DATA_TYPE,PRINTS_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END" +
                ",SERI_QUANTITY*0 AS SERI_QUANTITY_BEGIN,SERI_QUANTITY*0 AS SERI_QUANTITY_IN" +
                ", CASE WHEN EXPORT_TYPE_ID='DOI' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_DOI" +
                ", CASE WHEN EXPORT_TYPE_ID='HONG' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_HONG" +
                ", CASE WHEN EXPORT_TYPE_ID='HUY' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_HUY" +
                ", CASE WHEN EXPORT_TYPE_ID='MAT' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_MAT" +
                ", CASE WHEN EXPORT_TYPE_ID='SU_DUNG' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_SU_DUNG" +
                ", CASE WHEN EXPORT_TYPE_ID='' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_KHAC" +
                ",  SERI_QUANTITY AS SERI_QUANTITY_OUT,EXPORT_TYPE_ID " +
                " FROM PRINTS_VIEW " +
                " WHERE ISSUE_RECEIVE='X' AND " + filter + " AND " + filterwh + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            dbcommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(dbcommand, this.DataSet, "TMP1");
            tmp = this.DataSet.Tables["TMP1"];

            // Closing quantity and the string serial lists are added after all loads; the lists
            // default to empty so the comma appends below start from "".
            dc = new DataColumn("SERI_QUANTITY_ENDING", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_OUT_DOI", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_OUT_HONG", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_OUT_HUY", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_OUT_MAT", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_OUT_SU_DUNG", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_OUT_KHAC", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_OUT", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_ENDING", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tmp.Columns.Add(dc);

            // Output table starts as an empty copy of TMP1's columns, so the ItemArray copies from
            // TMP1 rows line up column for column.
            DataTable outtable = this.DataSet.Tables["TMP1"].Clone();
            outtable.TableName = Template_Table_Tmp;
            this.DataSet.Tables.Add(outtable);
            // The sort on print, serie, start serial and data type puts a '01' row before a '02'
            // row with the same start, so an issue can fold into the range that starts at the same
            // serial.
            DataView dv = new DataView(this.DataSet.Tables["TMP1"], "1=1", "PRINTS_ID,PRINTS_SERIE,SERI_START,DATA_TYPE", DataViewRowState.CurrentRows);
            // current is the output row most recently added; each sorted source row either folds
            // into it or becomes a new current row.
            DataRow current = null;
            foreach (DataRowView drv in dv)
            {
                DataRow rdata = drv.Row;
                // The first row is copied as is and its closing quantity is computed as opening
                // plus received minus issued.
                if (current == null)
                {
                    current = outtable.NewRow();
                    current.ItemArray = (Object[])rdata.ItemArray.Clone();
                    current["SERI_QUANTITY_ENDING"] = (Int32)current["SERI_QUANTITY_BEGIN"] + (Int32)current["SERI_QUANTITY_IN"] - (Int32)current["SERI_QUANTITY_OUT"];
                    outtable.Rows.Add(current);
                }
                else
                {
                    // An issue folds into current when print and serie match and its range lies
                    // inside current's range; current's own data type is not checked, so an issue
                    // can also fold into an earlier issue row.
                    if (rdata["DATA_TYPE"].ToString() == "02")
                    {
                        if (current["PRINTS_ID"].ToString() == rdata["PRINTS_ID"].ToString() && current["prints_serie"].ToString() == rdata["prints_serie"].ToString()
                            && (Int32)current["SERI_START"] <= (Int32)rdata["SERI_START"]
                            && (Int32)current["SERI_END"] >= (Int32)rdata["SERI_END"])
                        {
                            // Issue quantities are summed per type and closing is recomputed:
                            // current 1 to 50 with opening 50 plus an issue of 10 to 12 with
                            // quantity 3 gives issued 3 and closing 47.
                            current["SERI_QUANTITY_OUT"] = (Int32)current["SERI_QUANTITY_OUT"] + (Int32)rdata["SERI_QUANTITY_OUT"];
                            current["SERI_QUANTITY_OUT_DOI"] = (Int32)current["SERI_QUANTITY_OUT_DOI"] + (Int32)rdata["SERI_QUANTITY_OUT_DOI"];
                            current["SERI_QUANTITY_OUT_HONG"] = (Int32)current["SERI_QUANTITY_OUT_HONG"] + (Int32)rdata["SERI_QUANTITY_OUT_HONG"];
                            current["SERI_QUANTITY_OUT_HUY"] = (Int32)current["SERI_QUANTITY_OUT_HUY"] + (Int32)rdata["SERI_QUANTITY_OUT_HUY"];
                            current["SERI_QUANTITY_OUT_MAT"] = (Int32)current["SERI_QUANTITY_OUT_MAT"] + (Int32)rdata["SERI_QUANTITY_OUT_MAT"];
                            current["SERI_QUANTITY_OUT_SU_DUNG"] = (Int32)current["SERI_QUANTITY_OUT_SU_DUNG"] + (Int32)rdata["SERI_QUANTITY_OUT_SU_DUNG"];
                            current["SERI_QUANTITY_OUT_KHAC"] = (Int32)current["SERI_QUANTITY_OUT_KHAC"] + (Int32)rdata["SERI_QUANTITY_OUT_KHAC"];
                            current["SERI_QUANTITY_ENDING"] = (Int32)current["SERI_QUANTITY_BEGIN"] + (Int32)current["SERI_QUANTITY_IN"] - (Int32)current["SERI_QUANTITY_OUT"];
                            Int32 start = (Int32)rdata["SERI_START"];
                            Int32 end = (Int32)rdata["SERI_END"];
                            // Each issued serial is appended with a leading comma to SERI_OUT and
                            // to the list for its export type, compared against the ExportType
                            // constants; any other type goes to SERI_OUT_KHAC. MergePrints
                            // compresses these lists at the end.
                            for (Int32 i = start; i <= end; i++)
                            {
                                current["SERI_OUT"] = current["SERI_OUT"] + "," + i.ToString();
                                if (rdata["EXPORT_TYPE_ID"].ToString() == ShareBusiness.Prints.ExportType.DOI)
                                {
                                    current["SERI_OUT_DOI"] = current["SERI_OUT_DOI"] + "," + i.ToString();
                                }
                                else if (rdata["EXPORT_TYPE_ID"].ToString() == ShareBusiness.Prints.ExportType.HONG)
                                {
                                    current["SERI_OUT_HONG"] = current["SERI_OUT_HONG"] + "," + i.ToString();
                                }
                                else if (rdata["EXPORT_TYPE_ID"].ToString() == ShareBusiness.Prints.ExportType.HUY)
                                {
                                    current["SERI_OUT_HUY"] = current["SERI_OUT_HUY"] + "," + i.ToString();
                                }
                                else if (rdata["EXPORT_TYPE_ID"].ToString() == ShareBusiness.Prints.ExportType.MAT)
                                {
                                    current["SERI_OUT_MAT"] = current["SERI_OUT_MAT"] + "," + i.ToString();
                                }
                                else if (rdata["EXPORT_TYPE_ID"].ToString() == ShareBusiness.Prints.ExportType.SU_DUNG)
                                {
                                    current["SERI_OUT_SU_DUNG"] = current["SERI_OUT_SU_DUNG"] + "," + i.ToString();
                                }
                                else
                                {
                                    current["SERI_OUT_KHAC"] = current["SERI_OUT_KHAC"] + "," + i.ToString();
                                }
                            }

                        }
                        else
                        {
                            // An issue outside current's range starts its own output row and
                            // becomes current, so later rows compare against it.
                            current = outtable.NewRow();
                            current.ItemArray = (Object[])rdata.ItemArray.Clone();
                            current["SERI_QUANTITY_ENDING"] = (Int32)current["SERI_QUANTITY_BEGIN"] + (Int32)current["SERI_QUANTITY_IN"] - (Int32)current["SERI_QUANTITY_OUT"];
                            outtable.Rows.Add(current);
                        }
                    }
                    else
                    {
                        // A receipt or opening row folds into current only while current is not an
                        // issue row.
                        if (current["DATA_TYPE"].ToString() != "02")
                        {
                            // Ranges that touch are joined: current 1 to 50 followed by 51 to 100
                            // with 50 received becomes 1 to 100 with receipts increased by 50.
                            if (current["PRINTS_ID"].ToString() == rdata["PRINTS_ID"].ToString() && current["prints_serie"].ToString() == rdata["prints_serie"].ToString()
                                && (Int32)current["SERI_END"] == (Int32)rdata["SERI_START"] - 1)
                            {
                                current["SERI_END"] = rdata["SERI_END"];
                                current["SERI_QUANTITY_BEGIN"] = (Int32)current["SERI_QUANTITY_BEGIN"] + (Int32)rdata["SERI_QUANTITY_BEGIN"];
                                current["SERI_QUANTITY_IN"] = (Int32)current["SERI_QUANTITY_IN"] + (Int32)rdata["SERI_QUANTITY_IN"];
                                current["SERI_QUANTITY_ENDING"] = (Int32)current["SERI_QUANTITY_BEGIN"] + (Int32)current["SERI_QUANTITY_IN"] - (Int32)current["SERI_QUANTITY_OUT"];
                            }
                            else if (current["DATA_TYPE"].ToString() != "02" && current["PRINTS_ID"].ToString() == rdata["PRINTS_ID"].ToString() && current["prints_serie"].ToString() == rdata["prints_serie"].ToString()
                            && (Int32)current["SERI_START"] <= (Int32)rdata["SERI_START"]
                            && (Int32)current["SERI_END"] >= (Int32)rdata["SERI_END"])
                            {
                                // A range inside current's range adds only its receipt quantity;
                                // the range and opening quantity stay as they are.
                                current["SERI_QUANTITY_IN"] = (Int32)current["SERI_QUANTITY_IN"] + (Int32)rdata["SERI_QUANTITY_IN"];
                                current["SERI_QUANTITY_ENDING"] = (Int32)current["SERI_QUANTITY_BEGIN"] + (Int32)current["SERI_QUANTITY_IN"] - (Int32)current["SERI_QUANTITY_OUT"];
                            }
                            else
                            {
                                current = outtable.NewRow();
                                current.ItemArray = (Object[])rdata.ItemArray.Clone();
                                current["SERI_QUANTITY_ENDING"] = (Int32)current["SERI_QUANTITY_BEGIN"] + (Int32)current["SERI_QUANTITY_IN"] - (Int32)current["SERI_QUANTITY_OUT"];
                                outtable.Rows.Add(current);
                            }
                        }
                        else
                        {
                            // Once an issue row is current, every following '01' row starts a new
                            // output row.
                            current = outtable.NewRow();
                            current.ItemArray = (Object[])rdata.ItemArray.Clone();
                            current["SERI_QUANTITY_ENDING"] = (Int32)current["SERI_QUANTITY_BEGIN"] + (Int32)current["SERI_QUANTITY_IN"] - (Int32)current["SERI_QUANTITY_OUT"];
                            outtable.Rows.Add(current);
                        }
                    }
                }
            }

            // TMP1 is dropped now that every row has been merged into the output table.
            tmp = this.DataSet.Tables["TMP1"];
            DataSet.Tables.Remove(tmp);
            Functions.ClearTable(tmp);

            tmp = this.DataSet.Tables[Template_Table_Tmp];
            // Name and template come from DM_PRINTS; the split range columns let the layout show a
            // row either as opening stock or as received stock.
            dc = new DataColumn("PRINTS_NAME", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tmp.Columns.Add(dc);
            dc = new DataColumn("PRINTS_TEMPLATE", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_START_BEGIN", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_END_BEGIN", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_START_IN", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            dc = new DataColumn("SERI_END_IN", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tmp.Columns.Add(dc);
            // Rows.Find needs a primary key on the loaded DM_PRINTS table; ADO.NET throws
            // MissingPrimaryKeyException without one.
            DataTable prints = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).TableManager.LoadTableDefinition("DM_PRINTS");
            foreach (DataRow dr in tmp.Rows)
            {
                // A row with any opening quantity shows its range in the opening columns, and only
                // a row without one shows it as received, so a row merged from opening and receipt
                // ranges appears in the opening columns alone.
                if ((Int32)dr["SERI_QUANTITY_BEGIN"] != 0)
                {
                    dr["SERI_START_BEGIN"] = dr["SERI_START"];
                    dr["SERI_END_BEGIN"] = dr["SERI_END"];
                }
                else
                {
                    dr["SERI_START_IN"] = dr["SERI_START"];
                    dr["SERI_END_IN"] = dr["SERI_END"];
                }
                // With no match, name and template keep their empty defaults.
                DataRow pr = prints.Rows.Find(dr["PRINTS_ID"]);
                if (pr != null)
                {
                    dr["PRINTS_NAME"] = pr["PRINTS_NAME"];
                    dr["PRINTS_TEMPLATE"] = pr["TEMPLATE_PRINTS"];
                }
                // Must run while SERI_OUT is still a plain comma list of single serials; after
                // MergePrints a range such as "10-12" fails to convert and would be skipped,
                // leaving issued serials in the closing list.
                GetSeriEnd(dr);
                // Each serial list is rewritten in compressed form, e.g. ",10,11,12,15" becomes
                // "10-12,15".
                dr["SERI_OUT_SU_DUNG"] = MergePrints(dr["SERI_OUT_SU_DUNG"].ToString());
                dr["SERI_OUT"] = MergePrints(dr["SERI_OUT"].ToString());
                dr["SERI_OUT_HONG"] = MergePrints(dr["SERI_OUT_HONG"].ToString());
                dr["SERI_OUT_HUY"] = MergePrints(dr["SERI_OUT_HUY"].ToString());
                dr["SERI_OUT_MAT"] = MergePrints(dr["SERI_OUT_MAT"].ToString());
                dr["SERI_OUT_KHAC"] = MergePrints(dr["SERI_OUT_KHAC"].ToString());
                dr["SERI_OUT_DOI"] = MergePrints(dr["SERI_OUT_DOI"].ToString());
            }
        }
        /// <summary>
        /// Lists every serial from SERI_START to SERI_END, removes those found in SERI_OUT, and
        /// writes the rest compressed to SERI_ENDING: range 1 to 10 with SERI_OUT ",3,4,5" gives
        /// "1-2,6-10".
        /// </summary>
        private void GetSeriEnd(DataRow row)
        {
            ArrayList listseri = new ArrayList();
            for (Int32 i = (Int32)row["SERI_START"]; i <= (Int32)row["SERI_END"]; i++)
            {
                listseri.Add(i);
            }
            // The leading comma makes the first entry empty; it and any other entry that fails to
            // convert leave seri at 0 and are skipped.
            string[] delseri = row["SERI_OUT"].ToString().Split(',');
            for (int i = 0; i < delseri.Length; i++)
            {
                Int32 seri = 0;
                try
                {
                    seri = Convert.ToInt32(delseri[i]);
                }
                catch (Exception)
                {
                }
                if (seri != 0 && listseri.Contains(seri))
                {
                    // The list is built from a range and holds no duplicates, so one Remove is
                    // enough and a serial repeated in SERI_OUT is ignored the second time because
                    // Contains is then false.
                    listseri.Remove(seri);
                }
            }
            // Built with a leading comma, the same form MergePrints accepts.
            string endstring = string.Empty;
            for (int i = 0; i < listseri.Count; i++)
            {
                endstring = endstring + "," + listseri[i].ToString();
            }
            row["SERI_ENDING"] = MergePrints(endstring);
        }
        /// <summary>
        /// Turns a comma list of serials into sorted text with consecutive runs joined by a hyphen,
        /// e.g. ",12,10,11,15" gives "10-12,15"; an empty or wholly unparsable list gives "".
        /// </summary>
        private string MergePrints(string printslist)
        {
            string[] prints;
            // Only one leading comma is stripped; any other empty entry is dropped by the check
            // below.
            if (printslist.Length > 0 && printslist.Substring(0, 1) == ",")
            {
                prints = printslist.Substring(1).Split(',');
            }
            else
            {
                prints = printslist.Split(',');
            }
            ArrayList newprints = new ArrayList();
            for (Int32 i = 0; i < prints.Length; i++)
            {
                if (prints[i] != string.Empty)
                {
                    // Entries that fail to convert, such as an already merged "10-12", are
                    // silently dropped.
                    try
                    {
                        newprints.Add(Convert.ToInt32(prints[i]));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Sorting ascending places consecutive values next to each other; duplicates stay and
            // show up repeated, e.g. "5,5".
            newprints.Sort();
            string mergestring = string.Empty;

            // serinow is the last value written, with -1 meaning none yet; isstart is true right
            // after a value opens a new group and isend is true while a hyphen waits for its
            // closing value.
            Int32 serinow = -1;
            bool isstart = false, isend = false;
            for (Int32 i = 0; i < newprints.Count; i++)
            {
                // Zero values are skipped and leave serinow unchanged.
                if ((Int32)newprints[i] != 0)
                {
                    // A value that does not follow serinow breaks the run; if a hyphen is open it
                    // is closed with serinow before the new value is added after a comma.
                    if ((Int32)newprints[i] != serinow + 1)
                    {
                        if (serinow == -1)
                        {
                            mergestring = newprints[i].ToString();
                        }
                        else if (isend)
                        {
                            mergestring = mergestring + serinow.ToString() + "," + newprints[i].ToString();
                        }
                        else
                        {
                            mergestring = mergestring + "," + newprints[i].ToString();
                        }
                        isstart = true;
                        isend = false;
                    }
                    else
                    {
                        // A value that continues the run writes the hyphen only on the run's
                        // second value; later values just move serinow forward.
                        if (isstart)
                        {
                            mergestring = mergestring + "-";
                            isend = true;
                        }
                        isstart = false;
                    }
                    serinow = (Int32)newprints[i];
                }
                // At the last element an open hyphen is closed with the final value: 1,2,3 builds
                // "1", then "1-", then "1-3".
                if (i == newprints.Count - 1)
                {
                    if (isend)
                    {
                        mergestring = mergestring + serinow.ToString();
                    }
                }
            }
            return mergestring;
        }
        #endregion
    }
}

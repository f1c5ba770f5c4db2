/*
 * Builds a serial-number balance for printed forms, with one row per PRINTS_ID and PRINTS_SERIE
 * pair, in a table added to the report's DataSet. CalculateReport first reads the organization's
 * warehouse mapping. It then runs a fixed sequence of SQL queries: activity before the period
 * gives the opening range, and activity within the period gives the in and out ranges. After each
 * step the closing range and SERI_QUANTITY_ENDING are recomputed from the row's current values.
 * Later lookups attach names, compress serial numbers per warehouse into text such as 5-7,10 and
 * count issued numbers tied to posted sales. Block order matters, because later blocks overwrite
 * or clamp columns set earlier, and rows with no opening range and no in-period receipt are
 * dropped at the end.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Report class whose only logic is CalculateReport, which fills one table in the inherited
    /// DataSet.
    /// </summary>
    [Serializable]
    public class Rpt_HDDT : GARRERIAReport
    {
        /// <summary>
        /// Passes the report id and main context straight to the base report; the class keeps no
        /// state of its own.
        /// </summary>
        public Rpt_HDDT(string report_id, GARRERIAMain ftsmain) : base(report_id, ftsmain) { }

        /// <summary>
        /// Fills the report table in place. Every SQL text starts its WHERE clause with
        /// FilterString followed by AND, so that property must hold a complete condition. Each
        /// query groups or filters by PRINTS_ID and PRINTS_SERIE so its rows can be matched against
        /// the table's two-column key.
        /// </summary>
        public override void CalculateReport()
        {
            // The organization's mapping row supplies the four warehouse ids used below; without
            // it no query can be built, so the method stops with MSG_INVALID_MAPPING before
            // creating any table.
            DataRow mapping = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_ORGANIZATION_MAPPING", "ORGANIZATION_ID", this.GARRERIAMain.UserInfo.OrganizationID);
            if (mapping == null) throw new GARRERIAException("MSG_INVALID_MAPPING");

            // Apostrophes are doubled because these ids are pasted inside single-quoted SQL
            // literals; an id such as A'B becomes A''B so the literal stays closed in the right
            // place.
            string _use_warehouse_id = mapping["USE_WAREHOUSE_ID"].ToString().Replace("'", "''");
            string _cancel_warehouse_id = mapping["CANCEL_WAREHOUSE_ID"].ToString().Replace("'", "''");
            string _delete_warehouse_id = mapping["DELETE_WAREHOUSE_ID"].ToString().Replace("'", "''");
            string _loss_warehouse_id = mapping["LOSS_WAREHOUSE_ID"].ToString().Replace("'", "''");

            // The table is created under the Template_Table_Tmp name and added to the report
            // DataSet before any column exists; everything below fills this same instance.
            DataTable dt = new DataTable(Template_Table_Tmp);
            this.DataSet.Tables.Add(dt);
            DataColumn col;

            // Text columns default to an empty string and numeric columns to 0, so a row created
            // by NewRow already reads as an empty range. The later checks for 0 rely on that
            // default to mean that no value was set.
            col = new DataColumn("PRINTS_ID", Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);

            col = new DataColumn("PRINTS_NAME", Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);

            col = new DataColumn("PRINTS_TEMPLATE", Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);

            col = new DataColumn("PRINTS_SERIE", Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);

            // The _BEGIN pair holds the opening range, the _IN pair holds in-period receipts, the
            // _OUT pair holds in-period issues, and the _END pair holds the closing range.
            col = new DataColumn("SERI_START_BEGIN", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_END_BEGIN", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_START_IN", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_END_IN", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_START_OUT", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_END_OUT", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_QUANTITY_OUT", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);


            // The SU_DUNG, XOA, MAT and HUY columns are filled only by the later per-warehouse
            // blocks; a pair with no matching data keeps 0 and an empty string.
            col = new DataColumn("SERI_QUANTITY_OUT_SU_DUNG", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_QUANTITY_OUT_XOA", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_OUT_XOA", Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_QUANTITY_OUT_MAT", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_OUT_MAT", Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_QUANTITY_OUT_HUY", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_OUT_HUY", Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);

            // SERI_QUANTITY_ENDING is always derived as SERI_END_END minus SERI_START_END plus
            // one, and it is recomputed every time either bound changes.
            col = new DataColumn("SERI_START_END", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_END_END", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_QUANTITY_ENDING", Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            // The composite key lets Rows.Find locate a row by id and serie. Rows.Add would throw
            // on a duplicate key, so new rows are only added after Find returns null, or from a
            // query that is already grouped by the two key columns.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["PRINTS_ID"], dt.Columns["PRINTS_SERIE"] };
            // Receipts with TRAN_ID PRINTS_NKHO from DayStartOfFirstYear up to, but not including,
            // DayStart give the opening range as the lowest start and the highest end per pair.
            string SQLCommand = "SELECT PRINTS_ID, PRINTS_SERIE,MIN(SERI_START) AS SERI_START,MAX(SERI_END) AS SERI_END FROM [PRINTS_RECEIPT_TRAN_VIEW] WHERE " + this.FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " and TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_ID='PRINTS_NKHO'  GROUP BY PRINTS_ID,PRINTS_SERIE";
            DataTable tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            foreach (DataRow row in tbl.Rows)
            {
                // Before any issue is applied, the opening and closing ranges are equal. For
                // example, a receipt of 1..100 sets both ranges to 1..100.
                DataRow r = dt.NewRow();
                r["PRINTS_ID"] = row["PRINTS_ID"];
                r["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                r["SERI_START_BEGIN"] = row["SERI_START"];
                r["SERI_END_BEGIN"] = row["SERI_END"];
                r["SERI_START_END"] = row["SERI_START"];
                r["SERI_END_END"] = row["SERI_END"];
                // 100 - 1 + 1 = 100 numbers on hand. The casts read the Int32 values that the
                // typed columns hold after assignment.
                r["SERI_QUANTITY_ENDING"] = (int)r["SERI_END_END"] - (int)r["SERI_START_END"] + 1;
                dt.Rows.Add(r);
            }

            // The highest serial issued from the use warehouse before the period, selected by
            // VAT_TRAN_DATE, moves the start of both the opening and the closing range.
            SQLCommand = "SELECT PRINTS_ID, PRINTS_SERIE,MAX(SERI_END) AS SERI_END FROM PRINTS_VIEW WHERE " + this.FilterString + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " and VAT_TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND WAREHOUSE_ID='" + _use_warehouse_id + "' AND ISSUE_RECEIVE='X' GROUP BY PRINTS_ID,PRINTS_SERIE";
            tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            foreach (DataRow row in tbl.Rows)
            {
                // Pairs issued before the period but with no receipt before the period are skipped
                // here; no row is created for them.
                DataRow r = dt.Rows.Find(new object[] { row["PRINTS_ID"], row["PRINTS_SERIE"] });
                if (r != null)
                {
                    // With a receipt of 1..100 and a highest issued number of 40, the opening
                    // range becomes 41..100 and the closing quantity becomes 60. The unboxing cast
                    // requires the query to return SERI_END as a 32-bit integer.
                    r["SERI_START_BEGIN"] = (int)row["SERI_END"] + 1;
                    r["SERI_START_END"] = (int)row["SERI_END"] + 1;
                    r["SERI_QUANTITY_ENDING"] = (int)r["SERI_END_END"] - (int)r["SERI_START_END"] + 1;
                    // When everything received has already been issued, for example a highest
                    // issued number of 100 against an end of 100, the start 101 passes the end and
                    // the opening range is zeroed. The closing start stays at 101, which gives a
                    // closing quantity of 0.
                    if ((int)r["SERI_START_BEGIN"] > (int)r["SERI_END_BEGIN"])
                    {
                        r["SERI_START_BEGIN"] = 0;
                        r["SERI_END_BEGIN"] = 0;
                    }
                }
            }

            // This query repeats the previous one for TRAN_ID PRINTS_HUYHD only, and it filters on
            // TRAN_DATE instead of VAT_TRAN_DATE. Its result replaces the start set just above
            // rather than taking the larger of the two.
            SQLCommand = "SELECT PRINTS_ID, PRINTS_SERIE,MAX(SERI_END) AS SERI_END FROM PRINTS_VIEW WHERE " + this.FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " and TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_ID = 'PRINTS_HUYHD' AND WAREHOUSE_ID='" + _use_warehouse_id + "' AND ISSUE_RECEIVE='X' GROUP BY PRINTS_ID,PRINTS_SERIE";
            tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            foreach (DataRow row in tbl.Rows)
            {
                DataRow r = dt.Rows.Find(new object[] { row["PRINTS_ID"], row["PRINTS_SERIE"] });
                if (r != null)
                {
                    r["SERI_START_BEGIN"] = (int)row["SERI_END"] + 1;
                    r["SERI_START_END"] = (int)row["SERI_END"] + 1;
                    r["SERI_QUANTITY_ENDING"] = (int)r["SERI_END_END"] - (int)r["SERI_START_END"] + 1;
                    if ((int)r["SERI_START_BEGIN"] > (int)r["SERI_END_BEGIN"])
                    {
                        r["SERI_START_BEGIN"] = 0;
                        r["SERI_END_BEGIN"] = 0;
                    }
                }
            }
            // In-period receipts, from DayStart through DayEnd inclusive. An existing row keeps
            // its closing start but has its closing end raised to this receipt's highest number. A
            // pair with no earlier activity gets a new row whose closing range equals the receipt.
            SQLCommand = "SELECT PRINTS_ID, PRINTS_SERIE,MIN(SERI_START) AS SERI_START,MAX(SERI_END) AS SERI_END FROM [PRINTS_RECEIPT_TRAN_VIEW] WHERE " + this.FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND TRAN_ID='PRINTS_NKHO'  GROUP BY PRINTS_ID,PRINTS_SERIE";
            tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            foreach (DataRow row in tbl.Rows)
            {
                DataRow r = dt.Rows.Find(new object[] { row["PRINTS_ID"], row["PRINTS_SERIE"] });
                if (r != null)
                {
                    r["SERI_START_IN"] = (int)row["SERI_START"];
                    r["SERI_END_IN"] = (int)row["SERI_END"];
                    // The closing end comes from the in-period receipt alone, so it can replace a
                    // higher end that came from the opening receipts.
                    r["SERI_END_END"] =  row["SERI_END"];
                    r["SERI_QUANTITY_ENDING"] = (int)r["SERI_END_END"] - (int)r["SERI_START_END"] + 1;
                }
                else
                {
                    r = dt.NewRow();
                    r["PRINTS_ID"] = row["PRINTS_ID"];
                    r["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                    r["SERI_START_IN"] = (int)row["SERI_START"];
                    r["SERI_END_IN"] = (int)row["SERI_END"];
                    r["SERI_START_END"] = row["SERI_START"];
                    r["SERI_END_END"] = row["SERI_END"];
                    r["SERI_QUANTITY_ENDING"] = (int)r["SERI_END_END"] - (int)r["SERI_START_END"] + 1;
                    dt.Rows.Add(r);
                }
            }

            // In-period issues from the use warehouse, by VAT_TRAN_DATE. The out range is the
            // lowest to highest issued number, and the closing range then starts just after the
            // highest one.
            SQLCommand = "SELECT PRINTS_ID, PRINTS_SERIE,MIN(SERI_START) AS SERI_START,MAX(SERI_END) AS SERI_END FROM PRINTS_VIEW WHERE " + this.FilterString + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and VAT_TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND WAREHOUSE_ID='" + _use_warehouse_id + "' AND ISSUE_RECEIVE='X' GROUP BY PRINTS_ID,PRINTS_SERIE";
            tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            foreach (DataRow row in tbl.Rows)
            {
                DataRow r = dt.Rows.Find(new object[] { row["PRINTS_ID"], row["PRINTS_SERIE"] });
                if (r != null)
                {
                    r["SERI_START_OUT"] = (int)row["SERI_START"];
                    r["SERI_END_OUT"] = (int)row["SERI_END"];
                    r["SERI_QUANTITY_OUT"] = (int)row["SERI_END"] - (int)row["SERI_START"] + 1;
                    // With a closing range of 41..100 and an issue of 41..55, SERI_QUANTITY_OUT
                    // becomes 15, the closing start becomes 56 and the closing quantity becomes
                    // 45.
                    r["SERI_START_END"] = (int)row["SERI_END"] + 1;
                    r["SERI_QUANTITY_ENDING"] = (int)r["SERI_END_END"] - (int)r["SERI_START_END"] + 1;
                }
                else
                {
                    // A pair issued in the period with no receipt row gets a new row whose closing
                    // end is 0. For example, issuing 1..10 gives a closing start of 11 and a
                    // quantity of -10. The final loop removes such rows because their begin and in
                    // columns are all 0.
                    r = dt.NewRow();
                    r["PRINTS_ID"] = row["PRINTS_ID"];
                    r["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                    r["SERI_START_IN"] = 0;
                    r["SERI_END_IN"] = 0;
                    r["SERI_START_END"] = 0;
                    r["SERI_END_END"] = 0;
                    r["SERI_QUANTITY_ENDING"] = 0;
                    r["SERI_START_OUT"] = (int)row["SERI_START"];
                    r["SERI_END_OUT"] = (int)row["SERI_END"];
                    r["SERI_QUANTITY_OUT"] = (int)row["SERI_END"] - (int)row["SERI_START"] + 1;
                    r["SERI_START_END"] = (int)row["SERI_END"] + 1;
                    r["SERI_QUANTITY_ENDING"] = (int)r["SERI_END_END"] - (int)r["SERI_START_END"] + 1;
                    dt.Rows.Add(r);
                }
            }

            // In-period PRINTS_HUYHD issues are merged into any out range already set. The start
            // takes the smaller value unless the current start is still the default 0, and the end
            // takes the larger value.
            SQLCommand = "SELECT PRINTS_ID, PRINTS_SERIE,MIN(SERI_START) AS SERI_START,MAX(SERI_END) AS SERI_END FROM PRINTS_VIEW WHERE " + this.FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND TRAN_ID = 'PRINTS_HUYHD' AND WAREHOUSE_ID='" + _use_warehouse_id + "' AND ISSUE_RECEIVE='X' GROUP BY PRINTS_ID,PRINTS_SERIE";
            tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            foreach (DataRow row in tbl.Rows)
            {
                DataRow r = dt.Rows.Find(new object[] { row["PRINTS_ID"], row["PRINTS_SERIE"] });
                if (r != null)
                {
                    // The 0 check stops the default from winning Math.Min. For example, with a
                    // current start of 0 and an incoming start of 60, the start becomes 60 and not
                    // 0.
                    r["SERI_START_OUT"] = (int)r["SERI_START_OUT"] == 0 ? (int)row["SERI_START"] : Math.Min((int)r["SERI_START_OUT"], (int)row["SERI_START"]);
                    r["SERI_END_OUT"] = Math.Max((int)r["SERI_END_OUT"], (int)row["SERI_END"]);
                    r["SERI_QUANTITY_OUT"] = (int)r["SERI_END_OUT"] - (int)r["SERI_START_OUT"] + 1;
                    r["SERI_START_END"] = (int)r["SERI_END_OUT"] + 1;
                    r["SERI_QUANTITY_ENDING"] = (int)r["SERI_END_END"] - (int)r["SERI_START_END"] + 1;
                    // When the issues pass the closing end, the closing range and its quantity are
                    // set to 0 instead of leaving a negative count.
                    if ((int)r["SERI_START_END"] > (int)r["SERI_END_END"])
                    {
                        r["SERI_START_END"] = 0;
                        r["SERI_END_END"] = 0;
                        r["SERI_QUANTITY_ENDING"] = 0;
                    }
                }
                else
                {
                    r = dt.NewRow();
                    r["PRINTS_ID"] = row["PRINTS_ID"];
                    r["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                    r["SERI_START_IN"] = 0;
                    r["SERI_END_IN"] = 0;
                    r["SERI_START_END"] = 0;
                    r["SERI_END_END"] = 0;
                    r["SERI_QUANTITY_ENDING"] = 0;
                    r["SERI_START_OUT"] = (int)row["SERI_START"];
                    r["SERI_END_OUT"] = (int)row["SERI_END"];
                    r["SERI_QUANTITY_OUT"] = (int)row["SERI_END"] - (int)row["SERI_START"] + 1;
                    r["SERI_START_END"] = (int)row["SERI_END"] + 1;
                    r["SERI_QUANTITY_ENDING"] = (int)r["SERI_END_END"] - (int)r["SERI_START_END"] + 1;
                    dt.Rows.Add(r);
                }
            }

            // Draft PRINTS_HUYHD entries from PRINTS_ISSUE_ALL_VIEW replace the out range outright
            // instead of merging, and the closing range is then rebuilt and clamped as above.
            SQLCommand = "SELECT PRINTS_ID, PRINTS_SERIE,MIN(SERI_START) AS SERI_START,MAX(SERI_END) AS SERI_END FROM PRINTS_ISSUE_ALL_VIEW WHERE " + this.FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND TRAN_ID = 'PRINTS_HUYHD' AND STATUS = 'DRAFT' GROUP BY PRINTS_ID,PRINTS_SERIE";
            tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            foreach (DataRow row in tbl.Rows)
            {
                DataRow r = dt.Rows.Find(new object[] { row["PRINTS_ID"], row["PRINTS_SERIE"] });
                if (r != null)
                {
                    r["SERI_START_OUT"] = (int)row["SERI_START"];
                    r["SERI_END_OUT"] = (int)row["SERI_END"];
                    r["SERI_QUANTITY_OUT"] = (int)row["SERI_END"] - (int)row["SERI_START"] + 1;
                    r["SERI_START_END"] = (int)row["SERI_END"] + 1;
                    r["SERI_QUANTITY_ENDING"] = (int)r["SERI_END_END"] - (int)r["SERI_START_END"] + 1;
                    if ((int)r["SERI_START_END"] > (int)r["SERI_END_END"])
                    {
                        r["SERI_START_END"] = 0;
                        r["SERI_END_END"] = 0;
                        r["SERI_QUANTITY_ENDING"] = 0;
                    }
                }
                else
                {
                    // As with the other issue blocks, a new row made here has no receipt. It is
                    // dropped by the final loop unless a later block changes its begin or in
                    // columns, and none does.
                    r = dt.NewRow();
                    r["PRINTS_ID"] = row["PRINTS_ID"];
                    r["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                    r["SERI_START_IN"] = 0;
                    r["SERI_END_IN"] = 0;
                    r["SERI_START_END"] = 0;
                    r["SERI_END_END"] = 0;
                    r["SERI_QUANTITY_ENDING"] = 0;
                    r["SERI_START_OUT"] = (int)row["SERI_START"];
                    r["SERI_END_OUT"] = (int)row["SERI_END"];
                    r["SERI_QUANTITY_OUT"] = (int)row["SERI_END"] - (int)row["SERI_START"] + 1;
                    r["SERI_START_END"] = (int)row["SERI_END"] + 1;
                    r["SERI_QUANTITY_ENDING"] = (int)r["SERI_END_END"] - (int)r["SERI_START_END"] + 1;
                    dt.Rows.Add(r);
                }
            }

            // Names and templates are copied from DM_PRINTS for every pair that already has a row.
            // The filter 1=1 loads all definitions, and pairs without a matching definition keep
            // empty strings.
            DataTable prints_tbl = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_PRINTS","PRINTS_ID,PRINTS_SERIE,PRINTS_NAME,TEMPLATE_PRINTS","1=1");
            foreach(DataRow row in prints_tbl.Rows)
            {
                DataRow r = dt.Rows.Find(new object[] { row["PRINTS_ID"], row["PRINTS_SERIE"] });
                if(r != null)
                {
                    r["PRINTS_NAME"] = row["PRINTS_NAME"];
                    r["PRINTS_TEMPLATE"] = row["TEMPLATE_PRINTS"];
                }
            }

            //Huỷ hóa đơn
            SQLCommand = "SELECT DISTINCT PRINTS_ID, PRINTS_SERIE,SERI_START FROM PRINTS_VIEW WHERE " + this.FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND WAREHOUSE_ID IN ('01KXBO') AND ISSUE_RECEIVE='N' ORDER BY PRINTS_ID, PRINTS_SERIE,SERI_START";
            tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            // The outer loop walks the report rows. For each one, a DataView over the loaded table
            // keeps only that pair's numbers and sorts them by SERI_START, so consecutive values
            // sit next to each other.
            foreach (DataRow row in dt.Rows)
            {
                DataView dv = new DataView(tbl, "PRINTS_ID='" + row["PRINTS_ID"]?.ToString() + "' AND PRINTS_SERIE='" + row["PRINTS_SERIE"]?.ToString() + "'", "SERI_START", DataViewRowState.CurrentRows);
                // _serie_out holds the text of the current run's first number, _serie_number holds
                // its last number, _count_seri holds its length, and _serie_tmp holds the finished
                // runs, each followed by a comma.
                string _serie_out = string.Empty;
                int _serie_number = 0;
                int _count_seri = 0;
                string _serie_tmp = string.Empty;

                foreach (DataRowView drv in dv)
                {
                    // The first number opens a run, which an empty _serie_out marks. Afterwards
                    // each number either extends the run by exactly one or closes it and starts a
                    // new run.
                    if (_serie_out == string.Empty)
                    {
                        _serie_out = drv["SERI_START"].ToString();
                        _serie_number = (int)drv["SERI_START"];
                        _count_seri++;
                    }
                    else if ((int)drv["SERI_START"] == _serie_number + 1)
                    {
                        _serie_number = (int)drv["SERI_START"];
                        _count_seri++;
                    }
                    else
                    {
                        // A run of one is written as a single number and a longer run is written
                        // as first-last. For example, 5,6,7,10,12,13 closes 5-7 at 10 and closes
                        // 10 at 12.
                        if (_count_seri == 1)
                        {
                            _serie_tmp = _serie_tmp + _serie_out + ",";
                        }
                        else
                        {
                            _serie_tmp = _serie_tmp + _serie_out + "-" + _serie_number.ToString() + ",";
                        }
                        _serie_out = drv["SERI_START"].ToString();
                        _serie_number = (int)drv["SERI_START"];
                        _count_seri = 1;
                    }
                }

                // The last run is still open when the loop ends, so it is written here. In the
                // example this adds 12-13, which gives 5-7,10,12-13, before the trailing comma is
                // cut off.
                if (dv.Count > 0 && (int)dv[dv.Count - 1]["SERI_START"] == _serie_number)
                {
                    if (_count_seri == 1)
                    {
                        _serie_tmp = _serie_tmp + _serie_out + ",";
                    }
                    else
                    {
                        _serie_tmp = _serie_tmp + _serie_out + "-" + _serie_number.ToString() + ",";
                    }
                }
                row["SERI_OUT_HUY"] = _serie_tmp.Length > 0 ? _serie_tmp.Substring(0, _serie_tmp.Length - 1) : string.Empty;
                // The quantity counts distinct numbers, not the width of the text ranges, so in
                // the example it is 6.
                row["SERI_QUANTITY_OUT_HUY"] = dv.Count;
            }

            // Draft PRINTS_HUYHD entries replace the SERI_OUT_HUY text and quantity just computed.
            // The text is written as start-end, and when a pair has several entries the one with
            // the highest SERI_START is kept.
            SQLCommand = "SELECT DISTINCT PRINTS_ID, PRINTS_SERIE,SERI_START, SERI_END, SERI_QUANTITY FROM PRINTS_ISSUE_ALL_VIEW WHERE " + this.FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND TRAN_ID = 'PRINTS_HUYHD' AND STATUS = 'DRAFT' ORDER BY PRINTS_ID, PRINTS_SERIE,SERI_START";
            tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            foreach (DataRow row in dt.Rows)
            {
                DataView dv = new DataView(tbl, "PRINTS_ID='" + row["PRINTS_ID"]?.ToString() + "' AND PRINTS_SERIE='" + row["PRINTS_SERIE"]?.ToString() + "'", "SERI_START", DataViewRowState.CurrentRows);
                foreach (DataRowView drv in dv)
                {
                    row["SERI_OUT_HUY"] = drv["SERI_START"].ToString() + "-" + drv["SERI_END"].ToString();
                    // SERI_QUANTITY is taken as given from the view and converted to Int32, not
                    // recomputed from start and end.
                    row["SERI_QUANTITY_OUT_HUY"] = Convert.ToInt32(drv["SERI_QUANTITY"]);
                }
            }

            //Xoá hóa đơn
            SQLCommand = "SELECT DISTINCT PRINTS_ID, PRINTS_SERIE,SERI_START FROM PRINTS_VIEW WHERE " + this.FilterString + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and VAT_TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND WAREHOUSE_ID IN ('" + _delete_warehouse_id + "','" + _cancel_warehouse_id + "') AND ISSUE_RECEIVE='N' ORDER BY PRINTS_ID, PRINTS_SERIE,SERI_START";
            tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            // The run state is declared inside this loop, so it starts fresh for each report row
            // and no runs carry over between pairs.
            foreach (DataRow row in dt.Rows)
            {
                DataView dv = new DataView(tbl, "PRINTS_ID='" + row["PRINTS_ID"]?.ToString() + "' AND PRINTS_SERIE='" + row["PRINTS_SERIE"]?.ToString() + "'", "SERI_START", DataViewRowState.CurrentRows);
                string _serie_out = string.Empty;
                int _serie_number = 0;
                int _count_seri = 0;
                string _serie_tmp = string.Empty;

                foreach (DataRowView drv in dv)
                {
                    if (_serie_out == string.Empty)
                    {
                        _serie_out = drv["SERI_START"].ToString();
                        _serie_number = (int)drv["SERI_START"];
                        _count_seri++;
                    }
                    else if ((int)drv["SERI_START"] == _serie_number + 1)
                    {
                        _serie_number = (int)drv["SERI_START"];
                        _count_seri++;
                    }
                    else
                    {
                        if (_count_seri == 1)
                        {
                            _serie_tmp = _serie_tmp + _serie_out + ",";
                        }
                        else
                        {
                            _serie_tmp = _serie_tmp + _serie_out + "-" + _serie_number.ToString() + ",";
                        }
                        _serie_out = drv["SERI_START"].ToString();
                        _serie_number = (int)drv["SERI_START"];
                        _count_seri = 1;
                    }
                }

                // After the loop _serie_number always holds the last SERI_START in the sorted
                // view, so this condition holds whenever the view has rows and the final run is
                // written.
                if (dv.Count > 0 && (int)dv[dv.Count - 1]["SERI_START"] == _serie_number)
                {
                    if (_count_seri == 1)
                    {
                        _serie_tmp = _serie_tmp + _serie_out + ",";
                    }
                    else
                    {
                        _serie_tmp = _serie_tmp + _serie_out + "-" + _serie_number.ToString() + ",";
                    }
                }
                row["SERI_OUT_XOA"] = _serie_tmp.Length > 0 ? _serie_tmp.Substring(0, _serie_tmp.Length - 1) : string.Empty;
                row["SERI_QUANTITY_OUT_XOA"] = dv.Count;
            }

            // The same compression fills SERI_OUT_MAT from the loss warehouse. This block and the
            // two above use identical run logic, so a change to the text format has to be made in
            // all three.
            SQLCommand = "SELECT DISTINCT PRINTS_ID, PRINTS_SERIE,SERI_START FROM PRINTS_VIEW WHERE " + this.FilterString + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and VAT_TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND WAREHOUSE_ID='" + _loss_warehouse_id + "' AND ISSUE_RECEIVE='N' ORDER BY PRINTS_ID, PRINTS_SERIE,SERI_START";
            tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            foreach (DataRow row in dt.Rows)
            {
                DataView dv = new DataView(tbl, "PRINTS_ID='" + row["PRINTS_ID"]?.ToString() + "' AND PRINTS_SERIE='" + row["PRINTS_SERIE"]?.ToString() + "'", "SERI_START", DataViewRowState.CurrentRows);
                string _serie_out = string.Empty;
                int _serie_number = 0;
                int _count_seri = 0;
                string _serie_tmp = string.Empty;

                foreach (DataRowView drv in dv)
                {
                    if (_serie_out == string.Empty)
                    {
                        _serie_out = drv["SERI_START"].ToString();
                        _serie_number = (int)drv["SERI_START"];
                        _count_seri++;
                    }
                    else if ((int)drv["SERI_START"] == _serie_number + 1)
                    {
                        _serie_number = (int)drv["SERI_START"];
                        _count_seri++;
                    }
                    else
                    {
                        if (_count_seri == 1)
                        {
                            _serie_tmp = _serie_tmp + _serie_out + ",";
                        }
                        else
                        {
                            _serie_tmp = _serie_tmp + _serie_out + "-" + _serie_number.ToString() + ",";
                        }
                        _serie_out = drv["SERI_START"].ToString();
                        _serie_number = (int)drv["SERI_START"];
                        _count_seri = 1;
                    }
                }

                if (dv.Count > 0 && (int)dv[dv.Count - 1]["SERI_START"] == _serie_number)
                {
                    if (_count_seri == 1)
                    {
                        _serie_tmp = _serie_tmp + _serie_out + ",";
                    }
                    else
                    {
                        _serie_tmp = _serie_tmp + _serie_out + "-" + _serie_number.ToString() + ",";
                    }
                }
                row["SERI_OUT_MAT"] = _serie_tmp.Length > 0 ? _serie_tmp.Substring(0, _serie_tmp.Length - 1) : string.Empty;
                row["SERI_QUANTITY_OUT_MAT"] = dv.Count;
            }

            //Số lượng đã sử dụng
            SQLCommand = "SELECT PRINTS_ID, PRINTS_SERIE,COUNT(SERI_START) AS QUANTITY FROM (SELECT DISTINCT PRINTS_ID, PRINTS_SERIE,SERI_START FROM PRINTS_VIEW WHERE EXISTS(SELECT 'TRUE' FROM ((SELECT SALE.PR_KEY,SALE.COMMENTS,SALE.STATUS FROM SALE) UNION ALL (SELECT POS_SALE.PR_KEY,POS_SALE.COMMENTS,POS_SALE.STATUS FROM POS_SALE)) SALE WHERE SALE.PR_KEY=PRINTS_VIEW.PR_KEY AND SALE.STATUS='POSTED') AND " + this.FilterString + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and VAT_TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND WAREHOUSE_ID='" + _use_warehouse_id + "' AND ISSUE_RECEIVE='X') A GROUP BY PRINTS_ID, PRINTS_SERIE";
            tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand), "dt");
            foreach (DataRow row in tbl.Rows)
            {
                DataRow r = dt.Rows.Find(new object[] { row["PRINTS_ID"], row["PRINTS_SERIE"] });
                if (r != null)
                {
                    r["SERI_QUANTITY_OUT_SU_DUNG"] = row["QUANTITY"];
                }
            }


            // Rows are collected first and deleted afterwards. Deleting an added row removes it
            // from dt.Rows at once, which would break the enumeration in the loop above.
            List<DataRow> rows_delete = new List<DataRow>();
            foreach (DataRow row in dt.Rows)
            {
                // A closing start that passed the closing end, such as 101 against 100, is zeroed
                // together with the end. SERI_QUANTITY_ENDING is not changed here.
                if ((int)row["SERI_START_END"] > (int)row["SERI_END_END"])
                {
                    row["SERI_START_END"] = 0;
                    row["SERI_END_END"] = 0;
                }

                // Only pairs that have an opening range or an in-period receipt are kept. Rows
                // created only by issue blocks, which have zeros in all four columns, are removed.
                if ((int)row["SERI_START_BEGIN"] == 0 && (int)row["SERI_END_BEGIN"] == 0 && (int)row["SERI_START_IN"] == 0 && (int)row["SERI_END_IN"] == 0)
                {
                    rows_delete.Add(row);
                }
            }

            foreach (DataRow row in rows_delete)
            {
                row.Delete();
            }

            // Every row is still in the Added state at this point. AcceptChanges marks them
            // Unchanged, and the deleted rows are already gone from the collection.
            dt.AcceptChanges();

        }
    }
}

/*
 * Builds a per-form, per-series report of serial number ranges for the signed-in user's
 * organization, all in one table added to the report's DataSet. While the table is keyed on
 * PRINTS_ID and PRINTS_SERIE, successive SQL queries merge into one summary row per pair. Receipts
 * before the period open the range, and earlier issues and PRINTS_HUYHD rows move its start.
 * In-period receipts extend its end, and in-period issues and PRINTS_HUYHD rows fill the issued
 * range and move the remaining start again. The key is then dropped and one detail row per serial
 * is appended from the cancel, delete, 01KXBO, loss and use warehouses. Step order matters,
 * because later steps overwrite what earlier ones wrote and Find works only while the key is set;
 * a final pass zeroes inverted ranges and deletes empty rows.
 */
using System;
using System.Collections.Generic;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Report class whose only work is in CalculateReport.
    /// </summary>
    [Serializable]
    public class Rpt_HDDT_Detail : GARRERIAReport
    {
        #region Constructor
        /// <summary>
        /// Does nothing beyond the base constructor; report_id and ftsmain are passed on unchanged.
        /// </summary>
        public Rpt_HDDT_Detail(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }
        #endregion

        #region Implementation Report Override Method
        /// <summary>
        /// Reads the period from ReportPeriod and row restrictions from FilterString and splices
        /// both into every query text. The finished rows are left in DataSet under the
        /// Template_Table_Tmp name.
        /// </summary>
        public override void CalculateReport()
        {
            
            // The mapping row for the current user's organization supplies the four warehouse ids
            // that decide which PRINTS_VIEW rows count as use, cancel, delete or loss. Without it
            // no warehouse filter can be built, so the report stops with MSG_INVALID_MAPPING.
            DataRow organRow = ObjectBase.GetRowByID(GARRERIAMain, "DM_ORGANIZATION_MAPPING", "ORGANIZATION_ID", GARRERIAMain.UserInfo.OrganizationID);

            if (organRow == null)
                throw new GARRERIAException("MSG_INVALID_MAPPING");

            // Each id is placed inside a single-quoted SQL literal below, so embedded quotes are
            // doubled; for example O'K becomes O''K.
            string USE_WAREHOUSE_ID = organRow["USE_WAREHOUSE_ID"].ToString().Replace("'", "''");
            string CANCEL_WAREHOUSE_ID = organRow["CANCEL_WAREHOUSE_ID"].ToString().Replace("'", "''");
            string DELETE_WAREHOUSE_ID = organRow["DELETE_WAREHOUSE_ID"].ToString().Replace("'", "''");
            string LOSS_WAREHOUSE_ID = organRow["LOSS_WAREHOUSE_ID"].ToString().Replace("'", "''");

            // A new table is created on every call and added to DataSet, which holds it under the
            // Template_Table_Tmp name.
            DataTable dtbReport = new DataTable(Template_Table_Tmp);
            DataSet.Tables.Add(dtbReport);

            DataColumn dclCol;
            // Integer columns default to 0 and text columns to empty, so a column that no step
            // touches still reads as 0 or empty. The later int casts and emptiness tests rely on
            // these defaults.
            dclCol = new DataColumn("PRINTS_ID", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("PRINTS_NAME", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("PRINTS_TEMPLATE", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("PRINTS_SERIE", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            // Serial ranges are kept as start/end pairs, with 0 to 0 meaning no range. The _BEGIN
            // pair is what was held at the period start, _IN what was received in it, _OUT what
            // left it, and the _END pair below is what remains.
            dclCol = new DataColumn("SERI_START_BEGIN", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_END_BEGIN", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_START_IN", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_END_IN", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_START_OUT", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_END_OUT", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_QUANTITY_OUT", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            // The _SU_DUNG, _XOA, _XBO, _MAT and _HUY columns are filled only on detail rows: a
            // count of 1 and the single serial as text.
            dclCol = new DataColumn("SERI_QUANTITY_OUT_SU_DUNG", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_OUT_SU_DUNG", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_QUANTITY_OUT_XOA", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_OUT_XOA", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_QUANTITY_OUT_XBO", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_OUT_XBO", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_QUANTITY_OUT_MAT", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_OUT_MAT", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_QUANTITY_OUT_HUY", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_OUT_HUY", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_START_END", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_END_END", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("SERI_QUANTITY_ENDING", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            // SERI_NO holds a detail row's serial as a number. TRAN_DATE has no default and stays
            // DBNull on summary rows.
            dclCol = new DataColumn("SERI_NO", Type.GetType("System.Int32"));
            dclCol.DefaultValue = 0;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("TRAN_ID", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("TRAN_DATE", Type.GetType("System.DateTime"));
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("TRAN_NO", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            dclCol = new DataColumn("COMMENTS", Type.GetType("System.String"));
            dclCol.DefaultValue = string.Empty;
            dtbReport.Columns.Add(dclCol);

            // This key lets Rows.Find merge every summary step into one row per form and series.
            // It would reject a second row with the same pair, so it is removed before the detail
            // rows are appended.
            dtbReport.PrimaryKey = new DataColumn[] { dtbReport.Columns["PRINTS_ID"], dtbReport.Columns["PRINTS_SERIE"] };
            // Neu Chưa SD
            string strSQL = "SELECT PRINTS_ID, PRINTS_SERIE,MIN(SERI_START) AS SERI_START,MAX(SERI_END) AS SERI_END FROM PRINTS_RECEIPT_VIEW WHERE " + FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_ID='PRINTS_NKHO'  GROUP BY PRINTS_ID,PRINTS_SERIE";

            // Receipts dated from the start of the first year up to, but not including, the period
            // start. Each pair gets one row whose begin and remaining ranges both span the lowest
            // to the highest serial received; only MIN and MAX are kept, not gaps. For example,
            // serials 1 to 50 give a count of 50 - 1 + 1 = 50.
            foreach (DataRow drBegin in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "dt").Rows)
            {
                DataRow dr = dtbReport.NewRow();
                dr["PRINTS_ID"] = drBegin["PRINTS_ID"];
                dr["PRINTS_SERIE"] = drBegin["PRINTS_SERIE"];
                dr["SERI_START_BEGIN"] = drBegin["SERI_START"];
                dr["SERI_END_BEGIN"] = drBegin["SERI_END"];
                dr["SERI_START_END"] = drBegin["SERI_START"];
                dr["SERI_END_END"] = drBegin["SERI_END"];
                dr["SERI_QUANTITY_ENDING"] = (int)dr["SERI_END_END"] - (int)dr["SERI_START_END"] + 1;
                dtbReport.Rows.Add(dr);
            }

            //Trả về SD
            strSQL = "SELECT PRINTS_ID, PRINTS_SERIE,MAX(SERI_END) AS SERI_END FROM PRINTS_VIEW WHERE " + FilterString + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and VAT_TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND WAREHOUSE_ID='" + USE_WAREHOUSE_ID + "' AND ISSUE_RECEIVE='X' GROUP BY PRINTS_ID,PRINTS_SERIE";
            // Issues from the use warehouse before the period. The highest serial issued, plus
            // one, becomes the first serial still held, at both the period start and its end. For
            // example, a range of 1 to 50 with serials up to 20 issued gives 21 to 50, count 30. A
            // pair with no earlier receipt row is skipped.
            foreach (DataRow drInReturn in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "dt").Rows)
            {
                DataRow dr = dtbReport.Rows.Find(new object[] { drInReturn["PRINTS_ID"], drInReturn["PRINTS_SERIE"] });
                if (dr != null)
                {
                    dr["SERI_START_BEGIN"] = (int)drInReturn["SERI_END"] + 1;
                    dr["SERI_START_END"] = (int)drInReturn["SERI_END"] + 1;
                    
                    dr["SERI_QUANTITY_ENDING"] = (int)dr["SERI_END_END"] - (int)dr["SERI_START_END"] + 1;
                }
            }

            //Hũy tờ khai
            strSQL = "SELECT PRINTS_ID, PRINTS_SERIE,MAX(SERI_END) AS SERI_END FROM PRINTS_VIEW WHERE " + FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_ID = 'PRINTS_HUYHD' AND WAREHOUSE_ID='" + USE_WAREHOUSE_ID + "' AND ISSUE_RECEIVE='X' GROUP BY PRINTS_ID,PRINTS_SERIE";

            // Earlier PRINTS_HUYHD rows, filtered on TRAN_DATE instead of VAT_TRAN_DATE, make the
            // same move. The start is assigned, not compared, so for a pair found by both queries
            // this query's maximum replaces the one from the previous step.
            foreach (DataRow drInReturn in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "dt").Rows)
            {
                DataRow dr = dtbReport.Rows.Find(new object[] { drInReturn["PRINTS_ID"], drInReturn["PRINTS_SERIE"] });
                if (dr != null)
                {
                    dr["SERI_START_BEGIN"] = (int)drInReturn["SERI_END"] + 1;
                    dr["SERI_START_END"] = (int)drInReturn["SERI_END"] + 1;
                    
                    dr["SERI_QUANTITY_ENDING"] = (int)dr["SERI_END_END"] - (int)dr["SERI_START_END"] + 1;
                }
            }

            //Mua trong kỳ
            strSQL = "SELECT PRINTS_ID, PRINTS_SERIE,MIN(SERI_START) AS SERI_START,MAX(SERI_END) AS SERI_END FROM PRINTS_RECEIPT_VIEW WHERE " + FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND TRAN_ID='PRINTS_NKHO'  GROUP BY PRINTS_ID,PRINTS_SERIE";

            // Receipts inside the period, both ends inclusive. On an existing row, the remaining
            // end becomes this period's highest serial while its start is kept, and SERI_END_BEGIN
            // stays as it was. For example, 21 to 50 held plus 51 to 100 received gives 21 to 100,
            // count 80.
            foreach (DataRow drIn in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "dt").Rows)
            {
                DataRow dr = dtbReport.Rows.Find(new object[] { drIn["PRINTS_ID"], drIn["PRINTS_SERIE"] });
                if (dr != null)
                {
                    dr["SERI_START_IN"] = (int)drIn["SERI_START"];
                    dr["SERI_END_IN"] = (int)drIn["SERI_END"];
                    dr["SERI_END_END"] = drIn["SERI_END"];
                    dr["SERI_QUANTITY_ENDING"] = (int)dr["SERI_END_END"] - (int)dr["SERI_START_END"] + 1;
                }
                else
                {
                    // A pair first received in this period gets a row whose begin range stays 0 to
                    // 0 and whose remaining range equals the received range.
                    dr = dtbReport.NewRow();
                    dr["PRINTS_ID"] = drIn["PRINTS_ID"];
                    dr["PRINTS_SERIE"] = drIn["PRINTS_SERIE"];
                    dr["SERI_START_IN"] = (int)drIn["SERI_START"];
                    dr["SERI_END_IN"] = (int)drIn["SERI_END"];
                    dr["SERI_START_END"] = (int)drIn["SERI_START"];
                    dr["SERI_END_END"] = (int)drIn["SERI_END"];
                    dr["SERI_QUANTITY_ENDING"] = (int)dr["SERI_END_END"] - (int)dr["SERI_START_END"] + 1;
                    dtbReport.Rows.Add(dr);
                }
            }

            //Xuat trong ky
            strSQL = "SELECT PRINTS_ID, PRINTS_SERIE,MIN(SERI_START) AS SERI_START,MAX(SERI_END) AS SERI_END FROM PRINTS_VIEW WHERE " + FilterString + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and VAT_TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND WAREHOUSE_ID='" + USE_WAREHOUSE_ID + "' AND ISSUE_RECEIVE='X' GROUP BY PRINTS_ID,PRINTS_SERIE";

            // Issues inside the period fill the OUT range and its count, and the remaining range
            // then starts one past the highest serial issued. For example, remaining 21 to 100
            // with 21 to 40 issued gives OUT count 20 and remaining 41 to 100, count 60. Pairs
            // without a row are skipped.
            foreach (DataRow drInReturn in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "dt").Rows)
            {
                DataRow dr = dtbReport.Rows.Find(new object[] { drInReturn["PRINTS_ID"], drInReturn["PRINTS_SERIE"] });
                if (dr != null)
                {
                    dr["SERI_START_OUT"] = (int)drInReturn["SERI_START"];
                    dr["SERI_END_OUT"] = (int)drInReturn["SERI_END"];

                    dr["SERI_QUANTITY_OUT"] = (int)drInReturn["SERI_END"] - (int)drInReturn["SERI_START"] + 1;

                    dr["SERI_START_END"] = (int)drInReturn["SERI_END"] + 1;
                    

                    dr["SERI_QUANTITY_ENDING"] = (int)dr["SERI_END_END"] - (int)dr["SERI_START_END"] + 1;
                }
            }

            //Hũy tờ khai trong kỳ
            strSQL = "SELECT PRINTS_ID, PRINTS_SERIE,MIN(SERI_START) AS SERI_START,MAX(SERI_END) AS SERI_END FROM PRINTS_VIEW WHERE " + FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND TRAN_ID = 'PRINTS_HUYHD' AND WAREHOUSE_ID='" + USE_WAREHOUSE_ID + "' AND ISSUE_RECEIVE='X' GROUP BY PRINTS_ID,PRINTS_SERIE";
            // In-period PRINTS_HUYHD rows, again filtered on TRAN_DATE, are merged into the OUT
            // range instead of replacing it.
            foreach (DataRow drInReturn in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "dt").Rows)
            {
                DataRow dr = dtbReport.Rows.Find(new object[] { drInReturn["PRINTS_ID"], drInReturn["PRINTS_SERIE"] });
                if (dr != null)
                {
                    // An OUT start of 0 means no in-period issue was recorded, so the cancelled
                    // start is taken as it is; otherwise the lower start wins. For example, OUT 21
                    // to 40 merged with 41 to 45 gives 21 to 45, count 25, and the remaining range
                    // then starts at 46.
                    dr["SERI_START_OUT"] = (int)dr["SERI_START_OUT"] == 0 ? (int)drInReturn["SERI_START"] : Math.Min((int)dr["SERI_START_OUT"], (int)drInReturn["SERI_START"]);
                    dr["SERI_END_OUT"] = Math.Max((int)dr["SERI_END_OUT"], (int)drInReturn["SERI_END"]);

                    dr["SERI_QUANTITY_OUT"] = (int)dr["SERI_END_OUT"] - (int)dr["SERI_START_OUT"] + 1;

                    // This step runs after the in-period issue step and widens the issued range
                    // to take in the cancelled one.
                    dr["SERI_START_END"] = (int)dr["SERI_END_OUT"] + 1;

                    dr["SERI_QUANTITY_ENDING"] = (int)dr["SERI_END_END"] - (int)dr["SERI_START_END"] + 1;
                    // When the range left after in-period cancellations starts beyond the remaining
                    // range's end, it is shown as 0 to 0. This compares with SERI_END_END, so
                    // numbers received in the period keep the range open.
                    if ((int)dr["SERI_START_END"] > (int)dr["SERI_END_END"])
                    {
                        dr["SERI_START_END"] = 0;
                        dr["SERI_END_END"] = 0;
                    }
                }

                
            }

            //Cap Nhat Ten To Khai
            DataTable temdt = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_PRINTS", "PRINTS_ID,PRINTS_SERIE,PRINTS_NAME,TEMPLATE_PRINTS", "1=1");
            // Names and templates come from the DM_PRINTS definition with no row filter, matched
            // on the form and series pair. Summary rows without a match keep their empty default.
            foreach (DataRow dr in temdt.Rows)
            {
                DataRow prow = dtbReport.Rows.Find(new object[] { dr["PRINTS_ID"], dr["PRINTS_SERIE"] });
                if (prow != null)
                {
                    prow["PRINTS_NAME"] = dr["PRINTS_NAME"];
                    prow["PRINTS_TEMPLATE"] = dr["TEMPLATE_PRINTS"];
                }
            }

            // The detail rows below repeat a pair many times, which the key would reject. From
            // here on Rows.Find cannot be used on this table, so every step that merges into
            // summary rows has to come before this point.
            dtbReport.PrimaryKey = null;
            //In Hũy Trong Kỳ
            strSQL = "SELECT DISTINCT PRINTS_ID, PRINTS_SERIE,TRAN_ID, TRAN_DATE,TRAN_NO, COMMENTS,SERI_START FROM PRINTS_VIEW WHERE " + FilterString + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and VAT_TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND WAREHOUSE_ID='" + CANCEL_WAREHOUSE_ID + "' AND ISSUE_RECEIVE='N' ORDER BY PRINTS_ID, PRINTS_SERIE,SERI_START";
            // Each serial with ISSUE_RECEIVE 'N' in the cancel warehouse during the period becomes
            // its own row. It carries the transaction's id, date, number and comments, and all its
            // range columns keep their 0 defaults.
            foreach (DataRow drIn in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "dt").Rows)
            {
                DataRow dr = dtbReport.NewRow();
                dr["PRINTS_ID"] = drIn["PRINTS_ID"];
                dr["PRINTS_SERIE"] = drIn["PRINTS_SERIE"];
                // The non-empty text is what keeps this row through the final cleanup. A DBNull
                // SERI_START would give an empty string, and the row would be removed.
                dr["SERI_OUT_HUY"] = drIn["SERI_START"].ToString();
                dr["SERI_QUANTITY_OUT_HUY"] = 1;
                dr["SERI_NO"] = drIn["SERI_START"];
                dr["TRAN_ID"] = drIn["TRAN_ID"];
                dr["TRAN_DATE"] = drIn["TRAN_DATE"];
                dr["TRAN_NO"] = drIn["TRAN_NO"];
                dr["COMMENTS"] = drIn["COMMENTS"];
                // Name and template are looked up in the DM_PRINTS table by PRINTS_ID alone; with
                // no match they stay empty.
                DataRow prow = temdt.Rows.Find(dr["PRINTS_ID"]);
                if (prow != null)
                {
                    dr["PRINTS_NAME"] = prow["PRINTS_NAME"];
                    dr["PRINTS_TEMPLATE"] = prow["TEMPLATE_PRINTS"];
                }
                dtbReport.Rows.Add(dr);
            }


            //In Xóa Trong Kỳ
            strSQL = "SELECT DISTINCT PRINTS_ID, PRINTS_SERIE,TRAN_ID, TRAN_DATE,TRAN_NO, COMMENTS,SERI_START FROM PRINTS_VIEW WHERE " + FilterString + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and VAT_TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND WAREHOUSE_ID in ('" + DELETE_WAREHOUSE_ID + "') AND ISSUE_RECEIVE='N' ORDER BY PRINTS_ID, PRINTS_SERIE,SERI_START";
            // Follows the same pattern for the delete warehouse from the mapping and fills the
            // _XOA columns; the id is the only value in the IN list.
            foreach (DataRow drIn in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "dt").Rows)
            {
                DataRow dr = dtbReport.NewRow();
                dr["PRINTS_ID"] = drIn["PRINTS_ID"];
                dr["PRINTS_SERIE"] = drIn["PRINTS_SERIE"];
                dr["SERI_OUT_XOA"] = drIn["SERI_START"].ToString();
                dr["SERI_QUANTITY_OUT_XOA"] = 1;
                dr["SERI_NO"] = drIn["SERI_START"];
                dr["TRAN_ID"] = drIn["TRAN_ID"];
                dr["TRAN_DATE"] = drIn["TRAN_DATE"];
                dr["TRAN_NO"] = drIn["TRAN_NO"];
                dr["COMMENTS"] = drIn["COMMENTS"];
                DataRow prow = temdt.Rows.Find(dr["PRINTS_ID"]);
                if (prow != null)
                {
                    dr["PRINTS_NAME"] = prow["PRINTS_NAME"];
                    dr["PRINTS_TEMPLATE"] = prow["TEMPLATE_PRINTS"];
                }
                dtbReport.Rows.Add(dr);
            }


            //Xuat XBO
            strSQL = "SELECT DISTINCT PRINTS_ID, PRINTS_SERIE,TRAN_ID, TRAN_DATE,TRAN_NO, COMMENTS,SERI_START FROM PRINTS_VIEW WHERE " + FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND WAREHOUSE_ID in ('01KXBO') AND ISSUE_RECEIVE='N' ORDER BY PRINTS_ID, PRINTS_SERIE,SERI_START";
            // Follows the same pattern for warehouse 01KXBO and fills the _XBO columns. This id is
            // not taken from the organization mapping, and the period is filtered on TRAN_DATE.
            foreach (DataRow drIn in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "dt").Rows)
            {
                DataRow dr = dtbReport.NewRow();
                dr["PRINTS_ID"] = drIn["PRINTS_ID"];
                dr["PRINTS_SERIE"] = drIn["PRINTS_SERIE"];
                dr["SERI_OUT_XBO"] = drIn["SERI_START"].ToString();
                dr["SERI_QUANTITY_OUT_XBO"] = 1;
                dr["SERI_NO"] = drIn["SERI_START"];
                dr["TRAN_ID"] = drIn["TRAN_ID"];
                dr["TRAN_DATE"] = drIn["TRAN_DATE"];
                dr["TRAN_NO"] = drIn["TRAN_NO"];
                dr["COMMENTS"] = drIn["COMMENTS"];
                DataRow prow = temdt.Rows.Find(dr["PRINTS_ID"]);
                if (prow != null)
                {
                    dr["PRINTS_NAME"] = prow["PRINTS_NAME"];
                    dr["PRINTS_TEMPLATE"] = prow["TEMPLATE_PRINTS"];
                }
                dtbReport.Rows.Add(dr);
            }


            //Mat to khai
            strSQL = "SELECT DISTINCT PRINTS_ID, PRINTS_SERIE,TRAN_ID, TRAN_DATE,TRAN_NO, COMMENTS,SERI_START FROM PRINTS_VIEW WHERE " + FilterString + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and VAT_TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND WAREHOUSE_ID='" + LOSS_WAREHOUSE_ID + "' AND ISSUE_RECEIVE='N' ORDER BY PRINTS_ID, PRINTS_SERIE,SERI_START";
            // Follows the same pattern for the loss warehouse from the mapping and fills the _MAT
            // columns.
            foreach (DataRow drIn in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "dt").Rows)
            {
                DataRow dr = dtbReport.NewRow();
                dr["PRINTS_ID"] = drIn["PRINTS_ID"];
                dr["PRINTS_SERIE"] = drIn["PRINTS_SERIE"];
                dr["SERI_OUT_MAT"] = drIn["SERI_START"].ToString();
                dr["SERI_QUANTITY_OUT_MAT"] = 1;
                dr["SERI_NO"] = drIn["SERI_START"];
                dr["TRAN_ID"] = drIn["TRAN_ID"];
                dr["TRAN_DATE"] = drIn["TRAN_DATE"];
                dr["TRAN_NO"] = drIn["TRAN_NO"];
                dr["COMMENTS"] = drIn["COMMENTS"];
                DataRow prow = temdt.Rows.Find(dr["PRINTS_ID"]);
                if (prow != null)
                {
                    dr["PRINTS_NAME"] = prow["PRINTS_NAME"];
                    dr["PRINTS_TEMPLATE"] = prow["TEMPLATE_PRINTS"];
                }
                dtbReport.Rows.Add(dr);
            }


            //Sử Dung
            strSQL = "SELECT DISTINCT PRINTS_VIEW.PRINTS_ID, PRINTS_VIEW.PRINTS_SERIE,PRINTS_VIEW.TRAN_ID, PRINTS_VIEW.TRAN_DATE,PRINTS_VIEW.TRAN_NO, SALE.COMMENTS,PRINTS_VIEW.SERI_START FROM PRINTS_VIEW INNER JOIN  ((SELECT SALE.PR_KEY,SALE.COMMENTS,SALE.STATUS FROM SALE) UNION ALL (SELECT POS_SALE.PR_KEY,POS_SALE.COMMENTS,POS_SALE.STATUS FROM POS_SALE)) SALE ON SALE.PR_KEY=PRINTS_VIEW.PR_KEY WHERE SALE.STATUS='POSTED' AND " + FilterString.Replace("ORGANIZATION_ID", "PRINTS_VIEW.ORGANIZATION_ID").Replace("PRINTS_ID", "PRINTS_VIEW.PRINTS_ID") + " AND PRINTS_VIEW.VAT_TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and PRINTS_VIEW.VAT_TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND PRINTS_VIEW.WAREHOUSE_ID='" + USE_WAREHOUSE_ID + "' AND PRINTS_VIEW.ISSUE_RECEIVE='X'";

            // Serials issued from the use warehouse in the period whose PR_KEY matches a SALE or
            // POS_SALE record with STATUS 'POSTED'. Each becomes a row with the _SU_DUNG columns,
            // and COMMENTS comes from the sale record. ORGANIZATION_ID and PRINTS_ID in
            // FilterString get the PRINTS_VIEW prefix to fit the joined query.
            foreach (DataRow drIn in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "dt").Rows)
            {
                DataRow dr = dtbReport.NewRow();
                dr["PRINTS_ID"] = drIn["PRINTS_ID"];
                dr["PRINTS_SERIE"] = drIn["PRINTS_SERIE"];
                dr["SERI_OUT_SU_DUNG"] = drIn["SERI_START"].ToString();
                dr["SERI_QUANTITY_OUT_SU_DUNG"] = 1;
                dr["SERI_NO"] = drIn["SERI_START"];
                dr["TRAN_ID"] = drIn["TRAN_ID"];
                dr["TRAN_DATE"] = drIn["TRAN_DATE"];
                dr["TRAN_NO"] = drIn["TRAN_NO"];
                dr["COMMENTS"] = drIn["COMMENTS"];
                DataRow prow = temdt.Rows.Find(dr["PRINTS_ID"]);
                if (prow != null)
                {
                    dr["PRINTS_NAME"] = prow["PRINTS_NAME"];
                    dr["PRINTS_TEMPLATE"] = prow["TEMPLATE_PRINTS"];
                }
                dtbReport.Rows.Add(dr);
            }
            // Rows are committed first, so Delete below only marks them and the last AcceptChanges
            // removes them. The doomed rows are gathered in a list, so the loop never deletes from
            // the collection it is walking.
            dtbReport.AcceptChanges();
            List<DataRow> removeDr = new List<DataRow>();
            foreach (DataRow dt in dtbReport.Rows)
            {
                // An inverted range means nothing remains, as after the last serial is issued:
                // remaining 51 to 50 becomes 0 to 0. Detail rows are already 0 to 0 and pass
                // untouched.
                if ((int)dt["SERI_START_END"] > (int)dt["SERI_END_END"])
                {
                    dt["SERI_START_END"] = 0;
                    dt["SERI_END_END"] = 0;
                }
                // The same rule applies to the begin range; everything issued before the period
                // leaves 51 to 50, which is shown as 0 to 0.
                if ((int)dt["SERI_START_BEGIN"] > (int)dt["SERI_END_BEGIN"])
                {
                    dt["SERI_START_BEGIN"] = 0;
                    dt["SERI_END_BEGIN"] = 0;
                }
                // A row is dropped only when its begin, in and out ranges are all zero and none of
                // the five detail texts is set; the _END pair and the counts are not checked. For
                // example, a pair fully issued before the period, with nothing happening in it,
                // disappears here.
                if ((int)dt["SERI_START_BEGIN"] == 0
                    && (int)dt["SERI_END_BEGIN"] == 0
                    && (int)dt["SERI_START_IN"] == 0
                    && (int)dt["SERI_END_IN"] == 0
                    && (int)dt["SERI_START_OUT"] == 0
                    && (int)dt["SERI_END_OUT"] == 0
                    && dt["SERI_OUT_SU_DUNG"].ToString().Trim().Length == 0
                    && dt["SERI_OUT_XOA"].ToString().Trim().Length == 0
                    && dt["SERI_OUT_MAT"].ToString().Trim().Length == 0
                    && dt["SERI_OUT_XBO"].ToString().Trim().Length == 0
                    && dt["SERI_OUT_HUY"].ToString().Trim().Length == 0)
                {
                    removeDr.Add(dt);
                }
            }
            foreach (DataRow row in removeDr)
            {
                row.Delete();
            }
            // Turns the marked deletions into actual removals, leaving only the kept rows, all in
            // the Unchanged state.
            dtbReport.AcceptChanges();
        }
        #endregion
    }
}

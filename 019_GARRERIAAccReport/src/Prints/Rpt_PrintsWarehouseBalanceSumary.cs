/*
 * Builds a serial-range stock report for printed forms, giving each organization, warehouse, form
 * and serie its beginning, received, issued and ending serials with quantities and amounts.
 * CalculateReport loads SQL results from balance, receipt and issue views. It then hands each
 * received range, with the issued ranges that start inside it, to ProgressCaculationBalance, which
 * cuts the range into runs and writes one row per run. A first pass turns pre-period data into
 * beginning rows in TMP. A second pass matches those rows and in-period receipts against in-period
 * issues into the Template_Table_Tmp table. GetQuantity turns a serial run into batch units.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;

using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Prints;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Report class with no fields of its own. The tables, filter, period and database access it
    /// uses (DataSet, FilterString, ReportPeriod, Template_Table_Tmp, GARRERIAMain) come from the
    /// GARRERIAReport base.
    /// </summary>
    [Serializable]
    public class Rpt_PrintsWarehouseBalanceSumary : GARRERIAReport
    {
        /// <summary>
        /// Passes the report id and the main application object straight to the base constructor
        /// and sets up nothing else. Everything CalculateReport reads must already be reachable
        /// through the base by the time it runs.
        /// </summary>
        public Rpt_PrintsWarehouseBalanceSumary(string report_id, GARRERIAMain ftsmain)

            : base(report_id, ftsmain)

        {

        }

        /// <summary>
        /// Fills the report tables in a fixed order. Beginning data goes into TMP and pre-period
        /// issues into PRINTS_OUT_BEGINNING. TMP is then rebuilt as beginning-balance runs.
        /// In-period receipts are appended to TMP and in-period issues loaded into PRINTS_OUT.
        /// Finally every TMP row is split against those issues into the Template_Table_Tmp table.
        /// Each step reads tables the step before wrote, so the steps cannot be reordered.
        /// </summary>
        public override void CalculateReport()
        {
            #region "TMP" lay toan bo du lieu default nhạp xuat
                            // Opening balances stored on the first day of the first year, tagged
                            // BEGIN, with all IN, OUT and ENDDING columns zero. The inner leo_doi
                            // value works out to (SERI_START - 1) times the row number; SERI_START
                            // 101 in row 3 gives 300. Source ranges therefore generally stay apart
                            // in the outer GROUP BY instead of merging, though ranges starting at
                            // serial 1 all give 0. FilterString is spliced straight into the WHERE
                            // clause, so it must be a complete SQL predicate.
                            string sql = @"SELECT  'BEGIN' as DATA_TYPE, ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,
            UNIT_ID,UNIT_PRICE,sum(QUANTITY) as QUANTITY_BEGINNING,MIN(SERI_START) as SERI_START_BEGINNING,MAX(SERI_END) as SERI_END_BEGINNING,
             CONVERT(decimal, 0) as QUANTITY_IN,CONVERT(decimal, 0) as SERI_START_IN,CONVERT(decimal, 0) as SERI_END_IN, CONVERT(decimal, 0) as  QUANTITY_OUT,CONVERT(decimal, 0) as SERI_START_OUT,CONVERT(decimal, 0) as SERI_END_OUT,CONVERT(decimal, 0) as QUANTITY_ENDDING,sum(SERI_QUANTITY) as SERI_QUANTITY_BEGINNING,
             CONVERT(decimal, 0) as SERI_QUANTITY_IN,CONVERT(decimal, 0) as SERI_QUANTITY_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_START_ENDDING,CONVERT(decimal, 0) as SERI_END_ENDDING,sum(AMOUNT) as AMOUNT_BEGINNING,
             CONVERT(decimal, 0) as AMOUNT_IN, CONVERT(decimal, 0) as AMOUNT_OUT, CONVERT(decimal, 0) as  AMOUNT_ENDDING 
            FROM    ( SELECT    ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY,UNIT_ID,UNIT_PRICE, SERI_START, SERI_END, CONVERT(DECIMAL,SERI_QUANTITY) as SERI_QUANTITY, QUANTITY, AMOUNT ,
                    (SERI_END - (SERI_END - SERI_START + 1 )) * ROW_NUMBER() OVER ( ORDER BY ORGANIZATION_ID , WAREHOUSE_ID , DEPARTMENT_ID , DEPARTMENT_NAME , PRINTS_ID , PRINTS_NAME , PRINTS_SERIE , BATCH_QUANTITY , UNIT_ID , UNIT_PRICE , SERI_START ) AS leo_doi
                                FROM    PRINTS_BALANCE_VIEW WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " and " + FilterString 
						+ @") R
            GROUP BY ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,BATCH_QUANTITY,UNIT_ID,UNIT_PRICE,leo_doi ";
            //--------------------------------------------------
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql); 
            // TMP is emptied and its DAYEND and DAYS_IN_WAREHOUSE columns are dropped before
            // reloading, because a previous run added those columns further down.
            // DataColumnCollection.Add throws on a duplicate name, so without this removal a
            // second calculation on the same DataSet would fail at the column adds.
            if (DataSet.Tables["TMP"] != null) DataSet.Tables["TMP"].Clear();
            if (DataSet.Tables["TMP"] != null && DataSet.Tables["TMP"].Columns.Contains("DAYEND")) DataSet.Tables["TMP"].Columns.Remove("DAYEND");
            if (DataSet.Tables["TMP"] != null && DataSet.Tables["TMP"].Columns.Contains("DAYS_IN_WAREHOUSE")) DataSet.Tables["TMP"].Columns.Remove("DAYS_IN_WAREHOUSE");
            // The same BEGIN result goes into TMP and into the Template_Table_Tmp table. The
            // template copy only gives that table its columns, since its rows are cleared before
            // the final pass writes into it.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TMP");
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Posted receipts dated from the first day of the first year up to, but not including,
            // the report start. They are also tagged BEGIN, so they count toward the beginning
            // balance. They use the same column list and leo_doi grouping as the opening query so
            // the rows fit TMP.
            sql = @"SELECT  'BEGIN' as DATA_TYPE, ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,
                  UNIT_ID,UNIT_PRICE,sum(QUANTITY) as QUANTITY_BEGINNING,MIN(SERI_START) as SERI_START_BEGINNING,MAX(SERI_END) as SERI_END_BEGINNING,
                  CONVERT(decimal, 0) as QUANTITY_IN,CONVERT(decimal, 0) as SERI_START_IN,CONVERT(decimal, 0) as SERI_END_IN, CONVERT(decimal, 0) as  QUANTITY_OUT,CONVERT(decimal, 0) as SERI_START_OUT,CONVERT(decimal, 0) as SERI_END_OUT,CONVERT(decimal, 0) as QUANTITY_ENDDING,sum(SERI_QUANTITY) as SERI_QUANTITY_BEGINNING,
                  CONVERT(decimal, 0) as SERI_QUANTITY_IN,CONVERT(decimal, 0) as SERI_QUANTITY_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_START_ENDDING,CONVERT(decimal, 0) as SERI_END_ENDDING,
                  sum(AMOUNT) as AMOUNT_BEGINNING, CONVERT(decimal, 0) as AMOUNT_IN, CONVERT(decimal, 0) as AMOUNT_OUT, CONVERT(decimal, 0) as  AMOUNT_ENDDING
            FROM   ( SELECT    ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY,UNIT_ID,UNIT_PRICE, SERI_START, SERI_END, CONVERT(DECIMAL,SERI_QUANTITY) as SERI_QUANTITY, QUANTITY, AMOUNT ,
                    (SERI_END - (SERI_END - SERI_START + 1 )) * ROW_NUMBER() OVER ( ORDER BY ORGANIZATION_ID , WAREHOUSE_ID , DEPARTMENT_ID , DEPARTMENT_NAME , PRINTS_ID , PRINTS_NAME , PRINTS_SERIE , BATCH_QUANTITY , UNIT_ID , UNIT_PRICE , SERI_START ) AS leo_doi
                    FROM    PRINTS_RECEIPT_VIEW WHERE STATUS = 'POSTED' AND TRAN_DATE >= " 
                    + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart)
                    + " AND " + FilterString + @") R
            GROUP BY ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,BATCH_QUANTITY,UNIT_ID,UNIT_PRICE,leo_doi ";
            //--------------------------------------------------
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Appended after the opening balances, so TMP now holds every range that entered stock
            // before the period.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TMP");

            // Issues dated before the report start, tagged BEGINOUT, with only the OUT columns
            // filled. The extra IS_INSERT column starts at 0 and marks an issue range as not yet
            // matched to a received range. ProgressCaculationBalance sets it to 1 once the issue
            // has been used.
            sql = @"SELECT  'BEGINOUT' as DATA_TYPE, ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,
                  UNIT_ID,UNIT_PRICE,CONVERT(decimal, 0) as QUANTITY_BEGINNING,0*MIN(SERI_START) as SERI_START_BEGINNING,0*MAX(SERI_END) as SERI_END_BEGINNING,
                  CONVERT(decimal, 0) as QUANTITY_IN,CONVERT(decimal, 0) as SERI_START_IN,CONVERT(decimal, 0) as SERI_END_IN, sum(QUANTITY) as  QUANTITY_OUT,MIN(SERI_START) as SERI_START_OUT,MAX(SERI_END) as SERI_END_OUT,CONVERT(decimal, 0) as QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_QUANTITY_BEGINNING,
                  CONVERT(decimal, 0) as SERI_QUANTITY_IN,sum(SERI_QUANTITY) as SERI_QUANTITY_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_START_ENDDING,CONVERT(decimal, 0) as SERI_END_ENDDING,
                  CONVERT(decimal, 0) as AMOUNT_BEGINNING, CONVERT(decimal, 0) as AMOUNT_IN, sum(AMOUNT) as AMOUNT_OUT, CONVERT(decimal, 0) as  AMOUNT_ENDDING, 0 as IS_INSERT
            FROM    ( SELECT    ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY,UNIT_ID,UNIT_PRICE, SERI_START, SERI_END, CONVERT(DECIMAL,SERI_QUANTITY) as SERI_QUANTITY, QUANTITY, AMOUNT ,
                    (SERI_END - (SERI_END - SERI_START + 1 )) * ROW_NUMBER() OVER ( ORDER BY ORGANIZATION_ID , WAREHOUSE_ID , DEPARTMENT_ID , DEPARTMENT_NAME , PRINTS_ID , PRINTS_NAME , PRINTS_SERIE , BATCH_QUANTITY , UNIT_ID , UNIT_PRICE , SERI_START ) AS leo_doi
                    FROM    PRINTS_ISSUE_VIEW
                     WHERE TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < "
                    + Functions.ParseDate(ReportPeriod.DayStart)
                    + " AND " + FilterString + @") R
            GROUP BY ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,BATCH_QUANTITY,UNIT_ID,UNIT_PRICE,leo_doi ";
            //--------------------------------------------------
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Cleared before loading, so the matching below sees only this run's pre-period
            // issues, with their IS_INSERT flags starting at 0.
            if (DataSet.Tables["PRINTS_OUT_BEGINNING"] != null) DataSet.Tables["PRINTS_OUT_BEGINNING"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PRINTS_OUT_BEGINNING");
            #endregion

            // dtbMain is the same object as TMP, not a copy, so clearing and refilling it rewrites
            // TMP itself.
            DataTable dtbMain = DataSet.Tables["TMP"];

            // A detached copy of the loaded rows is kept because dtbMain is cleared next and
            // refilled with split rows. Iterating TMP while writing to it would walk rows that are
            // being removed and added. The copy also lacks DAYEND and DAYS_IN_WAREHOUSE, which are
            // only appended to dtbMain.
            DataTable dtbtmp = DataSet.Tables["TMP"].Copy();

            // Ranges are visited per organization, warehouse and form in ascending SERI_START,
            // with descending SERI_END breaking ties. An issue remainder split off past one
            // range's end can therefore still be matched by a range visited after it.
            DataView dvwVoucherReceiptDetail = new DataView(dtbtmp, "", "ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,SERI_START,SERI_END desc", DataViewRowState.CurrentRows);

            #region "xoa du lieu"
            // From here TMP holds only rows produced by ProgressCaculationBalance.
            dtbMain.Clear();
            // DAYEND is appended after the queried columns with the report end date as its
            // default. Rows added later without a value for it take that date.
            DataColumn dtcDAYEND = new DataColumn("DAYEND");
            dtcDAYEND.DataType = System.Type.GetType("System.DateTime");
            dtcDAYEND.DefaultValue = ReportPeriod.DayEnd;
            dtbMain.Columns.Add(dtcDAYEND);

            // DAYS_IN_WAREHOUSE is an Int16 column defaulting to 0; nothing in this file writes
            // any other value to it.
            DataColumn dtcDAYS_IN_WAREHOUSE = new DataColumn("DAYS_IN_WAREHOUSE");
            dtcDAYS_IN_WAREHOUSE.DataType = System.Type.GetType("System.Int16");
            dtcDAYS_IN_WAREHOUSE.DefaultValue = 0;
            dtbMain.Columns.Add(dtcDAYS_IN_WAREHOUSE);
            #endregion

            PrintsManager prt = new PrintsManager(GARRERIAMain);
            DataView dvwTMPALL;
            string filter = string.Empty;
            // First pass: each opening or pre-period received range is matched against pre-period
            // issues and reduced to the serials still held at the report start. With
            // is_beginningbalance true, only the BEGINNING columns are filled.
            foreach (DataRowView drv in dvwVoucherReceiptDetail)
            {
                // Selects issues of the same organization, warehouse, form and uppercased, trimmed
                // serie that no earlier range has claimed (IS_INSERT = 0) and whose first serial
                // falls inside this range. An issue starting before this range's SERI_START is not
                // matched here even if it overlaps it. For a range 1 to 100, an issue starting at
                // 95 matches and one starting at 101 does not.
                filter = "ORGANIZATION_ID = '" + drv["ORGANIZATION_ID"] + "' and WAREHOUSE_ID = '" + drv["WAREHOUSE_ID"] + "' and PRINTS_ID = '" + drv["PRINTS_ID"]
                    + "' and PRINTS_SERIE = '" + drv["PRINTS_SERIE"].ToString().Trim().ToUpper()
                    + "' and SERI_START >= " + Convert.ToInt32(drv["SERI_START"]) + " and SERI_START <= " + Convert.ToInt32(drv["SERI_END"]) + " AND IS_INSERT = 0";
                // Issues are walked in order of SERI_START, then SERI_END.
                // ProgressCaculationBalance adds split-off remainders to this view's underlying
                // table while walking it.
                dvwTMPALL = new DataView(DataSet.Tables["PRINTS_OUT_BEGINNING"], filter, "SERI_START,SERI_END", DataViewRowState.CurrentRows);
                ProgressCaculationBalance(drv, dvwTMPALL, dtbMain, true);
            }
            #region "remove columns ~ Khong ton tai tren dau ky"
            // Rows whose beginning serial count is 0 are removed. They are collected first and
            // deleted afterwards, because deleting rows added since Clear takes them out of Rows
            // outright, which would change the collection the first loop is walking.
            List<DataRow> dataRows = new List<DataRow>();
            foreach (DataRow dtr in dtbMain.Rows)
            {
                // Rows copied unchanged from the query keep the SQL sum here, while rows built by
                // the split carry the counted run length.
                if (Convert.ToInt32(dtr["SERI_QUANTITY_BEGINNING"]) == 0)
                {
                    dataRows.Add(dtr);
                }
            }
            foreach (DataRow dtr in dataRows)
            {
                dtr.Delete();
            }
            #endregion

            // Posted receipts dated inside the report period, both ends inclusive, tagged IN, with
            // the IN columns filled and the beginning columns zeroed.
            sql = @"SELECT  'IN' as DATA_TYPE, ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,
                  UNIT_ID,UNIT_PRICE,CONVERT(decimal, 0) as QUANTITY_BEGINNING,0*MIN(SERI_START) as SERI_START_BEGINNING,0*MAX(SERI_END) as SERI_END_BEGINNING,
                  sum(QUANTITY) as QUANTITY_IN,MIN(SERI_START) as SERI_START_IN,MAX(SERI_END) as SERI_END_IN, CONVERT(decimal, 0) as  QUANTITY_OUT,CONVERT(decimal, 0) as SERI_START_OUT,CONVERT(decimal, 0) as SERI_END_OUT,CONVERT(decimal, 0) as QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_QUANTITY_BEGINNING,
                  sum(SERI_QUANTITY) as SERI_QUANTITY_IN,CONVERT(decimal, 0) as SERI_QUANTITY_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_START_ENDDING,CONVERT(decimal, 0) as SERI_END_ENDDING,
                  CONVERT(decimal, 0) as AMOUNT_BEGINNING, sum(AMOUNT) as AMOUNT_IN, CONVERT(decimal, 0) as AMOUNT_OUT, CONVERT(decimal, 0) as  AMOUNT_ENDDING
            FROM    ( SELECT    ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY,UNIT_ID,UNIT_PRICE, SERI_START, SERI_END, CONVERT(DECIMAL,SERI_QUANTITY) as SERI_QUANTITY, QUANTITY, AMOUNT ,
                    (SERI_END - (SERI_END - SERI_START + 1 )) * ROW_NUMBER() OVER ( ORDER BY ORGANIZATION_ID , WAREHOUSE_ID , DEPARTMENT_ID , DEPARTMENT_NAME , PRINTS_ID , PRINTS_NAME , PRINTS_SERIE , BATCH_QUANTITY , UNIT_ID , UNIT_PRICE , SERI_START ) AS leo_doi
                FROM      PRINTS_RECEIPT_VIEW
                      WHERE STATUS = 'POSTED' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + @" AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @" AND " + FilterString + @") R            
            GROUP BY ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,BATCH_QUANTITY,UNIT_ID,UNIT_PRICE,leo_doi ";
            //--------------------------------------------------
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Appended after the surviving beginning runs, so the second pass sees both BEGIN and
            // IN rows in one table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TMP");

            // Issues dated inside the report period, both ends inclusive, tagged OUT with
            // IS_INSERT 0, in the same shape as the pre-period issue query.
            sql = @"SELECT  'OUT' as DATA_TYPE, ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,
                  UNIT_ID,UNIT_PRICE,CONVERT(decimal, 0) as QUANTITY_BEGINNING,0*MIN(SERI_START) as SERI_START_BEGINNING,0*MAX(SERI_END) as SERI_END_BEGINNING,
                  CONVERT(decimal, 0) as QUANTITY_IN,CONVERT(decimal, 0) as SERI_START_IN,CONVERT(decimal, 0) as SERI_END_IN, sum(QUANTITY) as  QUANTITY_OUT,MIN(SERI_START) as SERI_START_OUT,MAX(SERI_END) as SERI_END_OUT,CONVERT(decimal, 0) as QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_QUANTITY_BEGINNING,
                  CONVERT(decimal, 0) as SERI_QUANTITY_IN,sum(SERI_QUANTITY) as SERI_QUANTITY_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_START_ENDDING,CONVERT(decimal, 0) as SERI_END_ENDDING,
                  CONVERT(decimal, 0) as AMOUNT_BEGINNING, CONVERT(decimal, 0) as AMOUNT_IN, sum(AMOUNT) as AMOUNT_OUT, CONVERT(decimal, 0) as  AMOUNT_ENDDING, 0 as IS_INSERT
                FROM    ( SELECT    ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY,UNIT_ID,UNIT_PRICE, SERI_START, SERI_END, CONVERT(DECIMAL,SERI_QUANTITY) as SERI_QUANTITY, QUANTITY, AMOUNT ,
                    (SERI_END - (SERI_END - SERI_START + 1 )) * ROW_NUMBER() OVER ( ORDER BY ORGANIZATION_ID , WAREHOUSE_ID , DEPARTMENT_ID , DEPARTMENT_NAME , PRINTS_ID , PRINTS_NAME , PRINTS_SERIE , BATCH_QUANTITY , UNIT_ID , UNIT_PRICE , SERI_START ) AS leo_doi
                                FROM    PRINTS_ISSUE_VIEW
                                WHERE TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + @" AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @" AND " + FilterString + @") R
            GROUP BY ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,BATCH_QUANTITY,UNIT_PRICE,UNIT_ID,leo_doi ";
            //--------------------------------------------------
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Cleared so the second pass matches only this run's in-period issues, all of them
            // unclaimed.
            if (DataSet.Tables["PRINTS_OUT"] != null) DataSet.Tables["PRINTS_OUT"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PRINTS_OUT");
			
			#region "Update du lieu"
			// The output table named by Template_Table_Tmp was loaded with the BEGIN query earlier
			// only to get its columns. It is emptied here before it receives the final rows.
			DataTable dtb = DataSet.Tables[Template_Table_Tmp];
					#region "Ghi lai so lieu"
						dtb.Clear();
						// The same two columns as TMP are added here, so the output layout lines
						// up with the TMP rows copied into it.
						DataColumn dtcDAYEND1 = new DataColumn("DAYEND");
						dtcDAYEND1.DataType = System.Type.GetType("System.DateTime");
						dtcDAYEND1.DefaultValue = ReportPeriod.DayEnd;
						dtb.Columns.Add(dtcDAYEND1);

						DataColumn dtcDAYS_IN_WAREHOUSE1 = new DataColumn("DAYS_IN_WAREHOUSE");
						dtcDAYS_IN_WAREHOUSE1.DataType = System.Type.GetType("System.Int16");
						dtcDAYS_IN_WAREHOUSE1.DefaultValue = 0;
						dtb.Columns.Add(dtcDAYS_IN_WAREHOUSE1);

						// Second pass: every BEGIN and IN row in TMP, sorted the same way as in
						// the first pass, is matched against in-period issues. TMP can be iterated
						// directly here because ProgressCaculationBalance writes only into dtb and
						// the issue table.
						foreach (DataRowView drv in new DataView(DataSet.Tables["TMP"], "", "ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,SERI_START,SERI_END desc", DataViewRowState.CurrentRows))
						{
							// Same matching rule as the first pass, applied to PRINTS_OUT:
							// unclaimed issues of the same form and serie whose first serial lies
							// inside this range.
							filter = "ORGANIZATION_ID = '" + drv["ORGANIZATION_ID"] + "' and WAREHOUSE_ID = '" + drv["WAREHOUSE_ID"] + "' and PRINTS_ID = '" + drv["PRINTS_ID"]
                    + "' and PRINTS_SERIE = '" + drv["PRINTS_SERIE"].ToString().Trim().ToUpper()
                    + "' and SERI_START >= " + Convert.ToInt32(drv["SERI_START"]) + " and SERI_START <= " + Convert.ToInt32(drv["SERI_END"]) + " AND IS_INSERT = 0";
							DataView dvwALL = new DataView(DataSet.Tables["PRINTS_OUT"], filter, "SERI_START,SERI_END", DataViewRowState.CurrentRows);
							// With is_beginningbalance false, each run gets ENDDING columns and,
							// where serials were issued, OUT columns too.
							ProgressCaculationBalance(drv, dvwALL, dtb, false);
						}
						// AcceptChanges on the output table and then on the whole DataSet marks
						// every added row as unchanged, so the rows are left as committed state
						// rather than pending edits.
						dtb.AcceptChanges();
						DataSet.AcceptChanges();
						#endregion
			#endregion
        }

        /// <summary>
        /// Converts a serial run into a number of batch units. With a batch size of 1 it returns
        /// the serial count as given. Otherwise it rounds both ends up to the batch that holds them
        /// and counts batches inclusively, so a run that touches only part of a batch still counts
        /// that whole batch.
        /// </summary>
        private int GetQuantity(object objseri_start, object objseri_end, object objseri_quantity, object objbatch_quantity)
        {
            int result = 0;
            int seri_quantity = Convert.ToInt32(objseri_quantity);
            int seri_start = Convert.ToInt32(objseri_start);
            int seri_end = Convert.ToInt32(objseri_end);


            int batch_quantity = Convert.ToInt32(objbatch_quantity);

            // Any count or end that is 0 or negative gives 0 units, whatever the batch size; a
            // batch size of 0 or less also gives 0.
            if (seri_quantity > 0 && seri_start > 0 && seri_end > 0)
            {
                if (Convert.ToInt32(batch_quantity) > 0)
                {
                    // Convert.ToInt16 throws OverflowException for a batch size above 32767, so
                    // batch sizes must stay within Int16 range here.
                    if (Convert.ToInt16(batch_quantity) == 1)
                    {
                        result = Convert.ToInt32(seri_quantity);
                    }
                    else
                    {
                        // Ceiling division: serial 101 with batch 50 gives 101 / 50 = 2 remainder
                        // 1, so batch 3; serial 100 gives exactly batch 2.
                        int int_seri_start = 0;
                        if (seri_start % batch_quantity > 0)
                            int_seri_start = seri_start / batch_quantity + 1;
                        else
                            int_seri_start = seri_start / batch_quantity;

                        int int_seri_end = 0;
                        if (seri_end % batch_quantity > 0)
                            int_seri_end = seri_end / batch_quantity + 1;
                        else
                            int_seri_end = seri_end / batch_quantity;

                        // Worked case: batch 50 with serials 101 to 250 gives batches 3 and 5, so
                        // 3 units. Serials 120 to 130 give batches 3 and 3, so 1 unit.
                        result = int_seri_end - int_seri_start + 1;
                    }
                }
                else
                {
                    result = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Splits one received range (drvIn) against the issue ranges in dvOut and adds the
        /// resulting rows to DesTable. Each serial of the range goes into a hashtable, serials
        /// covered by an issue are removed, and the remaining keys are walked in order to form
        /// runs. In beginning mode each still-held run becomes a BEGINNING row. In period mode each
        /// row carries the issued part as OUT and the held part as ENDDING. Quantities come from
        /// GetQuantity and amounts from UNIT_PRICE times quantity.
        /// </summary>
        private void ProgressCaculationBalance(
            DataRowView drvIn,
            DataView dvOut,
            DataTable DesTable, bool is_beginningbalance)
        {
            DataRow dtr = null;
            // With at least one matching issue the range is split. With none, the code after this
            // block copies the range as a single row.
            if (dvOut.Count > 0)
            {
                // One key per serial from SERI_START to SERI_END inclusive, so time and memory
                // grow with the length of the range. A range whose start exceeds its end adds no
                // keys.
                System.Collections.Hashtable htb = new System.Collections.Hashtable();
                // Lap danh sach so duoc nhap
                for (int intj = Convert.ToInt32(drvIn["SERI_START"]); intj <= Convert.ToInt32(drvIn["SERI_END"]); intj++)
                {
                    htb.Add(intj, intj);
                }

                int intseriend = Convert.ToInt32(drvIn["SERI_END"]);
                // Each matched issue removes its serials from the set. Serials outside this range
                // are not in the set, so removing them changes nothing.
                foreach (DataRowView drvout in dvOut)
                {
                    for (int intj = Convert.ToInt32(drvout["SERI_START"]); intj <= Convert.ToInt32(drvout["SERI_END"]); intj++)
                    {
                        if (htb.ContainsKey(intj))
                            htb.Remove(intj);
                    }
                    // Marks the issue as claimed so it no longer passes the IS_INSERT = 0 filter
                    // for later ranges.
                    drvout["IS_INSERT"] = 1;

                    // When an issue runs past this range's end, the part beyond it is added to the
                    // issue table as a fresh unclaimed row. Example: range 1 to 100 and issue 91
                    // to 120 remove serials 91 to 100 here and leave a new issue 101 to 120. That
                    // issue lies outside this view's SERI_START bound and waits for a later range
                    // whose span contains 101.
                    if (Convert.ToInt32(drvIn["SERI_END"]) < Convert.ToInt32(drvout["SERI_END"]))
                    {
                        dtr = dvOut.Table.NewRow();
                        dtr.ItemArray = (object[])drvout.Row.ItemArray.Clone();
                        dtr["IS_INSERT"] = 0;
                        dtr["SERI_START"] = Convert.ToInt32(drvIn["SERI_END"]) + 1;
                        dtr["SERI_END"] = Convert.ToInt32(drvout["SERI_END"]);

                        dtr["SERI_START_OUT"] = Convert.ToInt32(drvIn["SERI_END"]) + 1;
                        dtr["SERI_END_OUT"] = Convert.ToInt32(drvout["SERI_END"]);
                        dvOut.Table.Rows.Add(dtr);
                    }
                }

                //Tinh so luong
                int intpreviousnext = Convert.ToInt32(drvIn["SERI_START"]);
                // intpreviousnext tracks the first serial of the run being built and
                // intcurenttonext its last serial. Both begin at the range's first serial.
                int intcurenttonext = Convert.ToInt32(drvIn["SERI_START"]);

                // Beginning mode writes only the serials still held. If every serial was issued,
                // htb is empty and no row is written, so the range drops out of TMP.
                if (is_beginningbalance == true)
                {
                    if (htb.Count > 0)//SERI_QUANTITY_BEGINNING
                    {
                        //hai vong lap se giai quyet
                        System.Collections.ArrayList alst = new System.Collections.ArrayList(htb.Keys);
                        // Keys are sorted because a Hashtable enumerates in no defined order, and
                        // runs must be found lowest serial first.
                        alst.Sort();
                        intpreviousnext = Convert.ToInt32(alst[0]);
                        intcurenttonext = Convert.ToInt32(alst[0]);
                        int intseriendHashtable = Convert.ToInt32(alst[alst.Count - 1]);
                        // Each pass of this loop writes one contiguous run of held serials and
                        // removes it from htb. Example: range 1 to 10 with issue 4 to 6 leaves
                        // {1,2,3,7,8,9,10}. The first pass writes 1 to 3 and sets the start to 4.
                        // The second re-sorts the remaining keys, writes 7 to 10 and sets the
                        // start to 11, which is past the highest key and ends the loop.
                        while (intpreviousnext <= intseriendHashtable)
                        {
                            System.Collections.ArrayList alstnext = new System.Collections.ArrayList(htb.Keys);
                            alstnext.Sort();
                            intpreviousnext = Convert.ToInt32(alstnext[0]);
                            intcurenttonext = Convert.ToInt32(alstnext[0]);
                            foreach (int key in alstnext)
                            {
                                if (htb.ContainsKey(key))
                                {
                                    intcurenttonext = key;
                                    htb.Remove(key);
                                }

                                // A run ends at the first key whose successor is no longer held,
                                // or at the range's last serial.
                                if (htb.ContainsKey(key + 1) == false || key == Convert.ToInt32(drvIn["SERI_END"]))
                                {
                                    dtr = DesTable.NewRow();
                                    dtr.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                                    dtr["SERI_START"] = intpreviousnext;
                                    dtr["SERI_END"] = intcurenttonext;
                                    dtr["SERI_START_BEGINNING"] = intpreviousnext;
                                    dtr["SERI_END_BEGINNING"] = intcurenttonext;
                                    // The beginning count is the run length; run 7 to 10 gives 4
                                    // serials. Quantity and amount are recomputed for that run,
                                    // replacing the totals copied from the source row.
                                    dtr["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(dtr["SERI_END_BEGINNING"]) - Convert.ToInt32(dtr["SERI_START_BEGINNING"]) + 1;
                                    dtr["QUANTITY_BEGINNING"] = this.GetQuantity(dtr["SERI_START_BEGINNING"], dtr["SERI_END_BEGINNING"], dtr["SERI_QUANTITY_BEGINNING"], dtr["BATCH_QUANTITY"]);
                                    dtr["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_BEGINNING"]);
                                    DesTable.Rows.Add(dtr);
                                    if (key == Convert.ToInt32(drvIn["SERI_END"]))
                                    {
                                        htb.Remove(key);
                                    }
                                    // The next run starts after this run's end, and the break
                                    // restarts the scan from the re-sorted remaining keys.
                                    intpreviousnext = key + 1;
                                    break;
                                }
                            }
                        }//First Loop
                    }
                }
                else
                {
                    // Period mode with serials still held. Each row is either a held run
                    // (BEGINNING or IN plus ENDDING) or an issued run followed by a held run (OUT
                    // plus ENDDING).
                    if (htb.Count > 0)//So du so chi tiet
                    {
                        // Walks the range from its first serial and stops once the run start
                        // reaches SERI_END. Any tail not yet written is handled after the loop.
                        while (intpreviousnext < Convert.ToInt32(drvIn["SERI_END"]))
                        {
                            // The run starts on a held serial, extends while serials stay held,
                            // and is written without an OUT part.
                            if (htb.ContainsKey(intpreviousnext) == true)
                            {
                                for (int intj = intpreviousnext; intj <= Convert.ToInt32(drvIn["SERI_END"]); intj++)
                                {
                                    if (htb.ContainsKey(intj))
                                        intcurenttonext = intj;
                                    // A held run ends at the first issued serial or at the range
                                    // end. The row's source columns are BEGINNING for BEGIN rows
                                    // and IN otherwise, and its ENDDING columns repeat the same
                                    // run.
                                    if (htb.ContainsKey(intj) == false || intj == Convert.ToInt32(drvIn["SERI_END"]))
                                    {
                                        // Nhap moi
                                        dtr = DesTable.NewRow();
                                        dtr.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                                        dtr["SERI_START"] = intpreviousnext;
                                        dtr["SERI_END"] = intcurenttonext;
                                        #region "Nhap tung truong hop"
                                        if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                                        {
                                            dtr["SERI_START_BEGINNING"] = intpreviousnext;
                                            dtr["SERI_END_BEGINNING"] = intcurenttonext;
                                            dtr["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(dtr["SERI_END_BEGINNING"]) - Convert.ToInt32(dtr["SERI_START_BEGINNING"]) + 1;
                                            dtr["QUANTITY_BEGINNING"] = this.GetQuantity(dtr["SERI_START_BEGINNING"], dtr["SERI_END_BEGINNING"], dtr["SERI_QUANTITY_BEGINNING"], dtr["BATCH_QUANTITY"]);
                                            dtr["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_BEGINNING"]);
                                        }
                                        else
                                        {
                                            dtr["SERI_START_IN"] = intpreviousnext;
                                            dtr["SERI_END_IN"] = intcurenttonext;
                                            dtr["SERI_QUANTITY_IN"] = Convert.ToInt32(dtr["SERI_END_IN"]) - Convert.ToInt32(dtr["SERI_START_IN"]) + 1;
                                            dtr["QUANTITY_IN"] = this.GetQuantity(dtr["SERI_START_IN"], dtr["SERI_END_IN"], dtr["SERI_QUANTITY_IN"], dtr["BATCH_QUANTITY"]);
                                            dtr["AMOUNT_IN"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_IN"]);
                                        }
                                        #endregion
                                        dtr["SERI_START_ENDDING"] = intpreviousnext;
                                        dtr["SERI_END_ENDDING"] = intcurenttonext;
                                        dtr["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(dtr["SERI_END_ENDDING"]) - Convert.ToInt32(dtr["SERI_START_ENDDING"]) + 1;
                                        dtr["QUANTITY_ENDDING"] = this.GetQuantity(dtr["SERI_START_ENDDING"], dtr["SERI_END_ENDDING"], dtr["SERI_QUANTITY_ENDDING"], dtr["BATCH_QUANTITY"]);
                                        dtr["AMOUNT_ENDDING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_ENDDING"]);
                                        DesTable.Rows.Add(dtr);
                                        // The next run starts at the issued serial that ended this
                                        // one, not after it, so the next pass takes the issued
                                        // branch. If the run reached SERI_END, the start now
                                        // equals SERI_END and the loop stops.
                                        intpreviousnext = intj;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // The run starts on an issued serial. int_summary_out_dau and
                                // int_summary_out_cuoi bound the issued stretch, and the row also
                                // carries the held serials that follow it as ENDDING.
                                int int_summary_out_dau = intpreviousnext;
                                int int_summary_out_cuoi = intpreviousnext;
                                for (int intj = intpreviousnext; intj <= Convert.ToInt32(drvIn["SERI_END"]); intj++)
                                {
                                    if (htb.ContainsKey(intj) == false)
                                    {
                                        int_summary_out_cuoi = intj;
                                        intcurenttonext = intj;
                                        // Issued serials reach the range end, so the row shows the
                                        // whole stretch as OUT with a zero ENDDING. Setting the
                                        // start to SERI_END then stops the while loop.
                                        if (intj == Convert.ToInt32(drvIn["SERI_END"]))
                                        {
                                            #region "Fix xuat giua doan dong, chi co 1 su kien"
                                            // Nhap moi
                                            dtr = DesTable.NewRow();
                                            dtr.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                                            dtr["SERI_START"] = intpreviousnext;
                                            dtr["SERI_END"] = intcurenttonext;
                                            #region "Nhap tung truong hop"
                                            if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                                            {
                                                dtr["SERI_START_BEGINNING"] = intpreviousnext;
                                                dtr["SERI_END_BEGINNING"] = intcurenttonext;
                                                dtr["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(dtr["SERI_END_BEGINNING"]) - Convert.ToInt32(dtr["SERI_START_BEGINNING"]) + 1;
                                                dtr["QUANTITY_BEGINNING"] = this.GetQuantity(dtr["SERI_START_BEGINNING"], dtr["SERI_END_BEGINNING"], dtr["SERI_QUANTITY_BEGINNING"], dtr["BATCH_QUANTITY"]);
                                                dtr["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_BEGINNING"]);
                                            }
                                            else
                                            {
                                                dtr["SERI_START_IN"] = intpreviousnext;
                                                dtr["SERI_END_IN"] = intcurenttonext;
                                                dtr["SERI_QUANTITY_IN"] = Convert.ToInt32(dtr["SERI_END_IN"]) - Convert.ToInt32(dtr["SERI_START_IN"]) + 1;
                                                dtr["QUANTITY_IN"] = this.GetQuantity(dtr["SERI_START_IN"], dtr["SERI_END_IN"], dtr["SERI_QUANTITY_IN"], dtr["BATCH_QUANTITY"]);
                                                dtr["AMOUNT_IN"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_IN"]);
                                            }
                                            #endregion
                                            dtr["SERI_START_ENDDING"] = 0;
                                            dtr["SERI_END_ENDDING"] = 0;
                                            dtr["SERI_START_OUT"] = int_summary_out_dau;
                                            dtr["SERI_END_OUT"] = int_summary_out_cuoi;
                                            dtr["SERI_QUANTITY_OUT"] = Convert.ToInt32(dtr["SERI_END_OUT"]) - Convert.ToInt32(dtr["SERI_START_OUT"]) + 1;
                                            dtr["QUANTITY_OUT"] = this.GetQuantity(dtr["SERI_START_OUT"], dtr["SERI_END_OUT"], dtr["SERI_QUANTITY_OUT"], dtr["BATCH_QUANTITY"]);
                                            dtr["AMOUNT_OUT"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_OUT"]);
                                            dtr["SERI_QUANTITY_ENDDING"] = 0;
                                            dtr["QUANTITY_ENDDING"] = 0;
                                            dtr["AMOUNT_ENDDING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_ENDDING"]);
                                            DesTable.Rows.Add(dtr);
                                            intpreviousnext = intj;
                                            #endregion
                                        }
                                    }
                                    else
                                    {
                                        intcurenttonext = intj;
                                        // The held stretch after the issued one ends where the
                                        // next serial is issued or at the range end. Example:
                                        // range 1 to 10 with issues 1 to 3 and 7 to 8 gives a row
                                        // 1 to 6 with OUT 1 to 3 and ENDDING 4 to 6. It then gives
                                        // a row 7 to 10 with OUT 7 to 8 and ENDDING 9 to 10.
                                        if (intj + 1 <= Convert.ToInt32(drvIn["SERI_END"]) && htb.ContainsKey(intj + 1) == false || intj == Convert.ToInt32(drvIn["SERI_END"]))
                                        {
                                            // Nhap moi
                                            dtr = DesTable.NewRow();
                                            dtr.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                                            dtr["SERI_START"] = intpreviousnext;
                                            dtr["SERI_END"] = intcurenttonext;

                                            #region "Nhap tung truong hop"
                                            if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                                            {
                                                dtr["SERI_START_BEGINNING"] = intpreviousnext;
                                                dtr["SERI_END_BEGINNING"] = intcurenttonext;
                                                dtr["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(dtr["SERI_END_BEGINNING"]) - Convert.ToInt32(dtr["SERI_START_BEGINNING"]) + 1;
                                                dtr["QUANTITY_BEGINNING"] = this.GetQuantity(dtr["SERI_START_BEGINNING"], dtr["SERI_END_BEGINNING"], dtr["SERI_QUANTITY_BEGINNING"], dtr["BATCH_QUANTITY"]);
                                                dtr["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_BEGINNING"]);
                                            }
                                            else
                                            {
                                                dtr["SERI_START_IN"] = intpreviousnext;
                                                dtr["SERI_END_IN"] = intcurenttonext;
                                                dtr["SERI_QUANTITY_IN"] = Convert.ToInt32(dtr["SERI_END_IN"]) - Convert.ToInt32(dtr["SERI_START_IN"]) + 1;
                                                dtr["QUANTITY_IN"] = this.GetQuantity(dtr["SERI_START_IN"], dtr["SERI_END_IN"], dtr["SERI_QUANTITY_IN"], dtr["BATCH_QUANTITY"]);
                                                dtr["AMOUNT_IN"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_IN"]);
                                            }
                                            #endregion

                                            // ENDDING starts one past the last issued serial and
                                            // ends at the last held one.
                                            dtr["SERI_START_ENDDING"] = int_summary_out_cuoi + 1;
                                            dtr["SERI_END_ENDDING"] = intcurenttonext;
                                            dtr["SERI_START_OUT"] = int_summary_out_dau;
                                            dtr["SERI_END_OUT"] = int_summary_out_cuoi;
                                            dtr["SERI_QUANTITY_OUT"] = Convert.ToInt32(dtr["SERI_END_OUT"]) - Convert.ToInt32(dtr["SERI_START_OUT"]) + 1;
                                            dtr["QUANTITY_OUT"] = this.GetQuantity(dtr["SERI_START_OUT"], dtr["SERI_END_OUT"], dtr["SERI_QUANTITY_OUT"], dtr["BATCH_QUANTITY"]);
                                            dtr["AMOUNT_OUT"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_OUT"]);
                                            dtr["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(dtr["SERI_END_ENDDING"]) - Convert.ToInt32(dtr["SERI_START_ENDDING"]) + 1;
                                            dtr["QUANTITY_ENDDING"] = this.GetQuantity(dtr["SERI_START_ENDDING"], dtr["SERI_END_ENDDING"], dtr["SERI_QUANTITY_ENDDING"], dtr["BATCH_QUANTITY"]);
                                            dtr["AMOUNT_ENDDING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_ENDDING"]);

                                            DesTable.Rows.Add(dtr);
                                            // The next run starts right after the held stretch,
                                            // which is either an issued serial or past SERI_END.
                                            intpreviousnext = intj + 1;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // If the scan stopped before SERI_END, the serials after the last one
                        // reached were issued. One more row shows them as both source and OUT,
                        // with zero ENDDING. Example: range 1 to 10 with issue 10 to 10 writes 1
                        // to 9 as held and stops with the start at 10; this row then covers 10 to
                        // 10.
                        if (intcurenttonext < intseriend)
                        {
                            dtr = DesTable.NewRow();
                            dtr.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                            dtr["SERI_START"] = intcurenttonext + 1;
                            dtr["SERI_END"] = intseriend;

                            #region "Nhap tung truong hop"
                            if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                            {
                                dtr["SERI_START_BEGINNING"] = intcurenttonext + 1;
                                dtr["SERI_END_BEGINNING"] = intseriend;
                                dtr["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(dtr["SERI_END_BEGINNING"]) - Convert.ToInt32(dtr["SERI_START_BEGINNING"]) + 1;
                                dtr["QUANTITY_BEGINNING"] = this.GetQuantity(dtr["SERI_START_BEGINNING"], dtr["SERI_END_BEGINNING"], dtr["SERI_QUANTITY_BEGINNING"], dtr["BATCH_QUANTITY"]);
                                dtr["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_BEGINNING"]);
                            }
                            else
                            {
                                dtr["SERI_START_IN"] = intcurenttonext + 1;
                                dtr["SERI_END_IN"] = intseriend;
                                dtr["SERI_QUANTITY_IN"] = Convert.ToInt32(dtr["SERI_END_IN"]) - Convert.ToInt32(dtr["SERI_START_IN"]) + 1;
                                dtr["QUANTITY_IN"] = this.GetQuantity(dtr["SERI_START_IN"], dtr["SERI_END_IN"], dtr["SERI_QUANTITY_IN"], dtr["BATCH_QUANTITY"]);
                                dtr["AMOUNT_IN"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_IN"]);
                            }

                            dtr["SERI_START_ENDDING"] = 0;
                            dtr["SERI_END_ENDDING"] = 0;
                            dtr["SERI_START_OUT"] = intcurenttonext + 1;
                            dtr["SERI_END_OUT"] = intseriend;
                            dtr["SERI_QUANTITY_OUT"] = Convert.ToInt32(dtr["SERI_END_OUT"]) - Convert.ToInt32(dtr["SERI_START_OUT"]) + 1;
                            dtr["QUANTITY_OUT"] = this.GetQuantity(dtr["SERI_START_OUT"], dtr["SERI_END_OUT"], dtr["SERI_QUANTITY_OUT"], dtr["BATCH_QUANTITY"]);
                            dtr["AMOUNT_OUT"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_OUT"]);
                            dtr["SERI_QUANTITY_ENDDING"] = 0;
                            dtr["QUANTITY_ENDDING"] = 0;
                            dtr["AMOUNT_ENDDING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_ENDDING"]);
                            #endregion
                            DesTable.Rows.Add(dtr);
                        }
                    }
                    else
                    {
                        // Every serial of the range was issued, so one row covers the whole range
                        // as both source and OUT, with zero ENDDING.
                        dtr = DesTable.NewRow();
                        dtr.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                        dtr["SERI_START"] = intpreviousnext;
                        dtr["SERI_END"] = intseriend;

                        #region "Nhap tung truong hop"
                        if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                        {
                            dtr["SERI_START_BEGINNING"] = intpreviousnext;
                            dtr["SERI_END_BEGINNING"] = intseriend;
                            dtr["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(dtr["SERI_END_BEGINNING"]) - Convert.ToInt32(dtr["SERI_START_BEGINNING"]) + 1;
                            dtr["QUANTITY_BEGINNING"] = this.GetQuantity(dtr["SERI_START_BEGINNING"], dtr["SERI_END_BEGINNING"], dtr["SERI_QUANTITY_BEGINNING"], dtr["BATCH_QUANTITY"]);
                            dtr["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_BEGINNING"]);
                        }
                        else
                        {
                            dtr["SERI_START_IN"] = intpreviousnext;
                            dtr["SERI_END_IN"] = intseriend;
                            dtr["SERI_QUANTITY_IN"] = Convert.ToInt32(dtr["SERI_END_IN"]) - Convert.ToInt32(dtr["SERI_START_IN"]) + 1;
                            dtr["QUANTITY_IN"] = this.GetQuantity(dtr["SERI_START_IN"], dtr["SERI_END_IN"], dtr["SERI_QUANTITY_IN"], dtr["BATCH_QUANTITY"]);
                            dtr["AMOUNT_IN"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_IN"]);
                        }

                        dtr["SERI_START_ENDDING"] = 0;
                        dtr["SERI_END_ENDDING"] = 0;
                        dtr["SERI_START_OUT"] = intpreviousnext;
                        dtr["SERI_END_OUT"] = intseriend;
                        dtr["SERI_QUANTITY_OUT"] = Convert.ToInt32(dtr["SERI_END_OUT"]) - Convert.ToInt32(dtr["SERI_START_OUT"]) + 1;
                        dtr["QUANTITY_OUT"] = this.GetQuantity(dtr["SERI_START_OUT"], dtr["SERI_END_OUT"], dtr["SERI_QUANTITY_OUT"], dtr["BATCH_QUANTITY"]);
                        dtr["AMOUNT_OUT"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_OUT"]);
                        dtr["SERI_QUANTITY_ENDDING"] = 0;
                        dtr["QUANTITY_ENDDING"] = 0;
                        dtr["AMOUNT_ENDDING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) * Convert.ToDecimal(dtr["QUANTITY_ENDDING"]);
                        #endregion

                        DesTable.Rows.Add(dtr);
                    }
                }
                htb.Clear();

                return;
            }
            // No issue starts inside this range. In beginning mode the source row is copied
            // unchanged and keeps its SQL totals.
            if (is_beginningbalance)
            {
                dtr = DesTable.NewRow();
                dtr.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                DesTable.Rows.Add(dtr);
                return;
            }
            // In period mode, a range with no matching issues is carried whole into the ending
            // balance.
            dtr = DesTable.NewRow();
            dtr.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
            
            #region "Nhap tung truong hop"
            if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
            {
                // For BEGIN rows, ENDDING repeats the beginning serials. QUANTITY_BEGINNING is
                // recomputed in batch units by GetQuantity and copied to QUANTITY_ENDDING, while
                // the amount is carried over as stored on the row.
                dtr["SERI_START_ENDDING"] = dtr["SERI_START_BEGINNING"];
                dtr["SERI_END_ENDDING"] = dtr["SERI_END_BEGINNING"];
                dtr["SERI_QUANTITY_ENDDING"] = dtr["SERI_QUANTITY_BEGINNING"];
                dtr["QUANTITY_BEGINNING"] = this.GetQuantity(dtr["SERI_START_BEGINNING"], dtr["SERI_END_BEGINNING"], dtr["SERI_QUANTITY_BEGINNING"], dtr["BATCH_QUANTITY"]);
                dtr["QUANTITY_ENDDING"] = dtr["QUANTITY_BEGINNING"];
                dtr["AMOUNT_ENDDING"] = dtr["AMOUNT_BEGINNING"];
            }
            else
            {
                // For IN rows, the same steps use the IN columns as the source.
                dtr["SERI_START_ENDDING"] = dtr["SERI_START_IN"];
                dtr["SERI_END_ENDDING"] = dtr["SERI_END_IN"];
                dtr["SERI_QUANTITY_ENDDING"] = dtr["SERI_QUANTITY_IN"];
                dtr["QUANTITY_IN"] = this.GetQuantity(dtr["SERI_START_IN"], dtr["SERI_END_IN"], dtr["SERI_QUANTITY_IN"], dtr["BATCH_QUANTITY"]);
                dtr["QUANTITY_ENDDING"] = dtr["QUANTITY_IN"];
                dtr["AMOUNT_ENDDING"] = dtr["AMOUNT_IN"];
            }
            #endregion
            DesTable.Rows.Add(dtr);
        }
    }
}

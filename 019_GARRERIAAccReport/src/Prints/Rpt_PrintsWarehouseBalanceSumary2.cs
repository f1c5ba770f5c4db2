/*
 * Builds a stock balance for serial-numbered print items in two passes: first the opening stock at
 * the report start, then the opening or receipt, issue and closing figures for each serial range.
 * CalculateReport loads receipt rows and issue rows into the shared DataSet. For each receipt
 * range, oldest TRAN_DATE first, it passes the matching issue rows to ProgressCaculationBalance,
 * which splits the range into runs still on hand and runs issued. The first pass writes opening
 * runs into TMP; those rows, plus the period's receipts, feed the second pass, which writes its
 * rows into Template_Table_Tmp. GetQuantity turns each serial run into a batch count, and
 * GetDaysInWarehouse stamps each written row with its age at the report end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.AccBusiness.Prints;


namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Declares no fields of its own; all working state lives in the DataSet tables TMP,
    /// PRINTS_OUT_BEGINNING, PRINTS_OUT and Template_Table_Tmp, which CalculateReport clears and
    /// refills on every run.
    /// </summary>
    public class Rpt_PrintsWarehouseBalanceSumary2 : GARRERIAReport
    {
        public Rpt_PrintsWarehouseBalanceSumary2(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
            // Marks HR_EMPLOYEE_INFO as excluded. CalculateReport then reads that table's filter
            // from FilterStringTables itself and appends it as strFilterString1, only to the
            // balance and receipt queries.
            ExcludedFilterStringTables = "HR_EMPLOYEE_INFO";
        }

        public override void CalculateReport()
        {
            // Stays empty unless an employee filter is present and non-blank; then it becomes "
            // and (<filter>)", ready to follow FilterString in a WHERE clause.
            string strFilterString1 = string.Empty;
            if (FilterStringTables.Contains("HR_EMPLOYEE_INFO")
                && FilterStringTables["HR_EMPLOYEE_INFO"].ToString().Trim() != string.Empty)
            {
                strFilterString1 = strFilterString1 + " and (" + FilterStringTables["HR_EMPLOYEE_INFO"].ToString().Trim() + ")";
            }

            //De lay du lieu BEGIN truoc
            string strSql = string.Empty;
            // Gets the opening stock as held on the first day of the first year, tagged BEGIN,
            // with every receipt, issue and closing column returned as a decimal zero. The inner
            // leo_doi equals (SERI_START - 1) times the row number, e.g. SERI_START 101 on row 3
            // gives 100 * 3 = 300. Because leo_doi is in the GROUP BY, rows whose other grouping
            // columns match can still stay separate, except rows starting at serial 1, which all
            // give 0.
            strSql =
            @"SELECT 'BEGIN' as DATA_TYPE,'' as EXPORT_TYPE_ID,PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,'' as DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,'' as DEALER_NAME,DEPARTMENT_NAME,TRAN_DATE,RECEIPT_TRAN_NO,RECEIPT_DATE,UPPER(PRINTS_SERIE) as PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,UNIT_ID,UNIT_PRICE,SUM(QUANTITY) as QUANTITY_BEGINNING,MIN(SERI_START) as SERI_START_BEGINNING,MAX(SERI_END) as SERI_END_BEGINNING,
                 CONVERT(decimal, 0) as QUANTITY_IN,CONVERT(decimal, 0) as SERI_START_IN,CONVERT(decimal, 0) as SERI_END_IN, CONVERT(decimal, 0) as  QUANTITY_OUT,CONVERT(decimal, 0) as SERI_START_OUT,CONVERT(decimal, 0) as SERI_END_OUT,CONVERT(decimal, 0) as QUANTITY_ENDDING,sum(SERI_QUANTITY) as SERI_QUANTITY_BEGINNING,
                 CONVERT(decimal, 0) as SERI_QUANTITY_IN,CONVERT(decimal, 0) as SERI_QUANTITY_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_START_ENDDING,CONVERT(decimal, 0) as SERI_END_ENDDING,
                 sum(AMOUNT) as AMOUNT_BEGINNING, CONVERT(decimal, 0) as AMOUNT_IN, CONVERT(decimal, 0) as AMOUNT_OUT, CONVERT(decimal, 0) as  AMOUNT_ENDDING
            FROM    ( SELECT    PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEPARTMENT_NAME,TRAN_DATE,RECEIPT_TRAN_NO,RECEIPT_DATE,UPPER(PRINTS_SERIE) as PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,UNIT_ID,UNIT_PRICE, SERI_START, SERI_END, CONVERT(DECIMAL,SERI_QUANTITY) as SERI_QUANTITY, QUANTITY, AMOUNT ,
                    (SERI_END - (SERI_END - SERI_START + 1 )) * ROW_NUMBER() OVER ( ORDER BY ORGANIZATION_ID , WAREHOUSE_ID , DEPARTMENT_ID , DEPARTMENT_NAME , EMPLOYEE_ID , EMPLOYEE_NAME , PRINTS_ID , PRINTS_NAME , PRINTS_SERIE , BATCH_QUANTITY , UNIT_ID , UNIT_PRICE , SERI_START ) AS leo_doi
                                FROM    PRINTS_BALANCE_VIEW WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " and " + FilterString + strFilterString1 + @") R
            GROUP BY ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,BATCH_QUANTITY,UNIT_ID,UNIT_PRICE,TRAN_DATE,RECEIPT_DATE,RECEIPT_TRAN_NO,leo_doi ";


            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // On a rerun TMP still holds the previous run's data: its rows are cleared and DAYEND
            // and DAYS_IN_WAREHOUSE are removed, because both columns are added again below and a
            // DataColumnCollection rejects a duplicate name.
            if (DataSet.Tables["TMP"] != null)
            {
                DataSet.Tables["TMP"].Clear();
                if (DataSet.Tables["TMP"].Columns.Contains("DAYEND")) DataSet.Tables["TMP"].Columns.Remove("DAYEND");
                if (DataSet.Tables["TMP"].Columns.Contains("DAYS_IN_WAREHOUSE")) DataSet.Tables["TMP"].Columns.Remove("DAYS_IN_WAREHOUSE");
            }
            // The same command is loaded twice. TMP receives the opening rows. Template_Table_Tmp
            // receives the same columns in the same order; its rows are cleared before the second
            // pass, so only its schema is used.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "TMP");
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            
            


            //Can bang vao
            strSql =
            @" SELECT 'BEGIN' as DATA_TYPE,'' as EXPORT_TYPE_ID,PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,TRAN_DATE,TRAN_NO as RECEIPT_TRAN_NO,TRAN_DATE as RECEIPT_DATE,UPPER(PRINTS_SERIE) as PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_ID,UNIT_PRICE,QUANTITY as QUANTITY_BEGINNING,SERI_START as SERI_START_BEGINNING,SERI_END as SERI_END_BEGINNING, 0*QUANTITY as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*SERI_QUANTITY as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,0*SERI_END as SERI_END_ENDDING, AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING  FROM PRINTS_RECEIPT_VIEW  WHERE STATUS = 'POSTED' AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
            " AND TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) +
            " AND " + FilterString + strFilterString1;


            // Receipts posted from the first day of the first year up to, but not including, the
            // report start also count as opening stock and are appended to TMP as BEGIN rows, with
            // RECEIPT_DATE taken from TRAN_DATE. Each 0*column term yields zero in a column that
            // this kind of row does not fill.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "TMP");

            
            

            //trang thai dat biet 
            //xuat SD trong ky
            strSql =
            @" SELECT 'BEGINOUT' as DATA_TYPE,EXPORT_TYPE_ID,PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,TRAN_DATE,'' as RECEIPT_TRAN_NO,RECEIPT_DATE,UPPER(PRINTS_SERIE) as PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_ID,UNIT_PRICE,0*AMOUNT as QUANTITY_BEGINNING,0*SERI_START as SERI_START_BEGINNING,0*SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, QUANTITY as  QUANTITY_OUT,SERI_START as SERI_START_OUT,SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*SERI_QUANTITY as SERI_QUANTITY_IN,SERI_QUANTITY as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,0*SERI_END as SERI_END_ENDDING, 0*AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN,AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING, 0 as IS_INSERT  FROM PRINTS_VIEW   WHERE ISSUE_RECEIVE = 'X' AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
            " AND TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) +
            " AND " + FilterString;
            // Issues (ISSUE_RECEIVE = 'X') over the same pre-period window become BEGINOUT rows,
            // filtered by FilterString alone. Their extra IS_INSERT column loads as 0, and the
            // balance step sets it to 1 once an issue is wholly absorbed by one receipt.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Cleared first so that issue rows and split rows left from an earlier run cannot be
            // matched again.
            if (DataSet.Tables["PRINTS_OUT_BEGINNING"] != null)
            {
                DataSet.Tables["PRINTS_OUT_BEGINNING"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "PRINTS_OUT_BEGINNING");

            
            // The loop below refills TMP with split rows, so it reads from this copy; enumerating
            // TMP itself would run into its own output.
            DataTable srcTmpTable = DataSet.Tables["TMP"].Copy();
            DataTable desTable = DataSet.Tables["TMP"];
            desTable.Clear();
            // DAYEND defaults to the report end and DAYS_IN_WAREHOUSE to 0. srcTmpTable was copied
            // before these columns were added, so rows cloned from it by position leave both at
            // their defaults until GetDaysInWarehouse sets them.
            DataColumn dc = new DataColumn("DAYEND", Type.GetType("System.DateTime"));
            dc.DefaultValue = ReportPeriod.DayEnd;
            desTable.Columns.Add(dc);
            dc = new DataColumn("DAYS_IN_WAREHOUSE", Type.GetType("System.Int16"));
            dc.DefaultValue = 0;
            desTable.Columns.Add(dc);

            PrintsManager prMan = new PrintsManager(GARRERIAMain);

            // Sorted by TRAN_DATE so older stock meets the issues first. An issue wholly taken by
            // an earlier row is flagged IS_INSERT = 1, and later rows no longer see it.
            DataView dvIn = new DataView(srcTmpTable, "", "TRAN_DATE", DataViewRowState.CurrentRows);
            string filterString = string.Empty;
            DataView dvOut;

            foreach (DataRowView drvIn in dvIn)// chay tren tan RC
            {
                // Matches issues with the same organization, warehouse, item and upper-cased
                // series whose first serial falls inside this row's range and that are not yet
                // consumed. For example, range 101-200 matches an issue 150-250 but not one at
                // 90-120. The part of an issue beyond the range is handled by a split row added in
                // ProgressCaculationBalance.
                filterString = "ORGANIZATION_ID = '" + drvIn["ORGANIZATION_ID"]
                               + "' and WAREHOUSE_ID = '" + drvIn["WAREHOUSE_ID"] + "' and PRINTS_ID = '" + drvIn["PRINTS_ID"]
                               + "' and PRINTS_SERIE = '" + drvIn["PRINTS_SERIE"].ToString().Trim().ToUpper()
                               + "' and SERI_START >= " + (Convert.ToInt32(drvIn["SERI_START"]))
                               + " and SERI_START <= " + (Convert.ToInt32(drvIn["SERI_END"])) + " AND IS_INSERT = 0"; //add them thuoc tinh ben tinh ton cao cap
                // Orders the matching issues by date, then by serials, which is the order in which
                // they are subtracted from the range.
                dvOut = new DataView(DataSet.Tables["PRINTS_OUT_BEGINNING"], filterString, "TRAN_DATE,SERI_START,SERI_END",
                                     DataViewRowState.CurrentRows);


                // With true, only the runs still on hand are written to desTable, as opening
                // stock.
                ProgressCaculationBalance(drvIn, dvOut, desTable, true);
            }


            //loai nhung ban ghi 0
            List<DataRow> deleteRow = new List<DataRow>();
            // A row whose SERI_QUANTITY_BEGINNING is 0 holds no opening stock. Such rows are
            // collected first and deleted afterwards, because deleting newly added rows removes
            // them from Rows, which would break the enumeration.
            foreach (DataRow dr in desTable.Rows)
            {
                if (Convert.ToInt32(dr["SERI_QUANTITY_BEGINNING"]) == 0)
                {
                    deleteRow.Add(dr);
                }
            }

            foreach (DataRow dr in deleteRow)
            {
                dr.Delete();
            }



            //Can bang nhap
            strSql =
            @" SELECT 'IN' as DATA_TYPE,'' as EXPORT_TYPE_ID,PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,TRAN_DATE,TRAN_NO as RECEIPT_TRAN_NO,TRAN_DATE as RECEIPT_DATE,UPPER(PRINTS_SERIE) as PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_ID,UNIT_PRICE,0*AMOUNT as QUANTITY_BEGINNING,0*SERI_START as SERI_START_BEGINNING,0*SERI_END as SERI_END_BEGINNING, QUANTITY as QUANTITY_IN,SERI_START as SERI_START_IN,SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, SERI_QUANTITY as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,0*SERI_END as SERI_END_ENDDING, 0*AMOUNT as AMOUNT_BEGINNING, AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING  FROM PRINTS_RECEIPT_VIEW  WHERE TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) +
            " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
            " AND " + FilterString + strFilterString1;
            // Receipts dated inside the report period, inclusive at both ends, are appended to TMP
            // as IN rows next to the opening runs that survived the first pass.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "TMP");

            


            //xuat trong ky
            strSql =
            @" SELECT 'OUT' as DATA_TYPE,EXPORT_TYPE_ID,PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,TRAN_DATE,'' as RECEIPT_TRAN_NO,RECEIPT_DATE,UPPER(PRINTS_SERIE) as PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_ID,UNIT_PRICE,0*AMOUNT as QUANTITY_BEGINNING,0*SERI_START as SERI_START_BEGINNING,0*SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, QUANTITY as  QUANTITY_OUT,SERI_START as SERI_START_OUT,SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*SERI_QUANTITY as SERI_QUANTITY_IN,SERI_QUANTITY as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,0*SERI_END as SERI_END_ENDDING, 0*AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN,AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING, 0 as IS_INSERT  FROM PRINTS_VIEW  WHERE ISSUE_RECEIVE = 'X' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) +
            " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
            " AND " + FilterString;
            // Issues inside the period become OUT rows in PRINTS_OUT, with the same IS_INSERT flag
            // as the pre-period issues.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (DataSet.Tables["PRINTS_OUT"] != null)
            {
                DataSet.Tables["PRINTS_OUT"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "PRINTS_OUT");

            

            // Template_Table_Tmp got its columns from the opening query and gains DAYEND and
            // DAYS_IN_WAREHOUSE here. Its column order therefore matches TMP's, so positional
            // ItemArray copies from TMP rows line up.
            DataTable desTmpTable = DataSet.Tables[Template_Table_Tmp];
            desTmpTable.Clear();
            dc = new DataColumn("DAYEND", Type.GetType("System.DateTime"));
            dc.DefaultValue = ReportPeriod.DayEnd;
            desTmpTable.Columns.Add(dc);
            dc = new DataColumn("DAYS_IN_WAREHOUSE", Type.GetType("System.Int16"));
            dc.DefaultValue = 0;
            desTmpTable.Columns.Add(dc);


            // TMP now holds the split opening runs plus the period's IN rows; CurrentRows skips
            // rows marked deleted. The TRAN_DATE order again decides which row claims an issue
            // first.
            DataView dvTmpIn = new DataView(DataSet.Tables["TMP"], "", "TRAN_DATE", DataViewRowState.CurrentRows);


            foreach (DataRowView drvIn in dvTmpIn)
            {
                // Uses the same matching rule as the first pass, here against the period's issues
                // in PRINTS_OUT.
                filterString = "ORGANIZATION_ID = '" + drvIn["ORGANIZATION_ID"]
                               + "' and WAREHOUSE_ID = '" + drvIn["WAREHOUSE_ID"] + "' and PRINTS_ID = '" + drvIn["PRINTS_ID"]
                               + "' and PRINTS_SERIE = '" + drvIn["PRINTS_SERIE"].ToString().Trim().ToUpper()
                               + "' and SERI_START >= " + (Convert.ToInt32(drvIn["SERI_START"]))
                               + " and SERI_START <= " + (Convert.ToInt32(drvIn["SERI_END"])) + " AND IS_INSERT = 0" ; //add them thuoc tinh ben tinh ton cao cap
                dvOut = new DataView(DataSet.Tables["PRINTS_OUT"], filterString, "TRAN_DATE,SERI_START,SERI_END",
                                     DataViewRowState.CurrentRows);

                

                // With false, each row is split into runs carrying opening or receipt, issued and
                // closing figures, written to desTmpTable.
                ProgressCaculationBalance(drvIn, dvOut, desTmpTable, false);
                
            }


           


            // Commits the added output rows, the IS_INSERT updates and the split issue rows, so
            // every table is left with no pending changes.
            desTmpTable.AcceptChanges();

            DataSet.AcceptChanges();

        }




        /// <summary>
        /// Counts the batches a serial run touches, where batch n holds serials
        /// (n-1)*batch_quantity+1 to n*batch_quantity. Both ends are rounded up to their batch
        /// number, and the difference plus one is returned. With batch_quantity 50, start 101 gives
        /// 101/50 + 1 = 3 and end 200 gives 200/50 = 4, so the result is 4 - 3 + 1 = 2.
        /// </summary>
        private int GetQuantity(object objseri_start, object objseri_end, object objseri_quantity, object objbatch_quantity)
        {
            int result = 0;
            int seri_quantity = Convert.ToInt32(objseri_quantity);
            int seri_start = Convert.ToInt32(objseri_start);
            int seri_end = Convert.ToInt32(objseri_end);
            int batch_quantity = Convert.ToInt32(objbatch_quantity);


            // A serial count, start or end of zero or below returns 0; inside, a batch size of
            // zero or below also returns 0.
            if (seri_quantity > 0 && seri_start > 0 && seri_end > 0)
            {
                if (Convert.ToInt32(batch_quantity) > 0)
                {
                    // With one serial per batch the serial count is returned as is, e.g. 101-200
                    // gives 100.
                    if (Convert.ToInt16(batch_quantity) == 1)
                    {
                        result = Convert.ToInt32(seri_quantity);
                    }
                    else
                    {
                        int seri_start_tmp = 0;
                        int seri_end_tmp = 0;
                        // Integer division plus one when there is a remainder is a ceiling: with
                        // batch 50, serial 50 lies in batch 1 and serial 51 in batch 2.
                        if (seri_start % batch_quantity > 0)
                        {
                            seri_start_tmp = (seri_start / batch_quantity) + 1;
                        }
                        else
                        {
                            seri_start_tmp = (seri_start / batch_quantity);
                        }


                        if (seri_end % batch_quantity > 0)
                        {
                            seri_end_tmp = (seri_end / batch_quantity) + 1;
                        }
                        else
                        {
                            seri_end_tmp = (seri_end / batch_quantity);
                        }
                        // A run inside a single batch, e.g. 51-60 with batch 50, gives 2 - 2 + 1 =
                        // 1.
                        result = seri_end_tmp - seri_start_tmp + 1;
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
        /// Resets DAYEND to the report end, then stores the whole days between it and RECEIPT_DATE.
        /// TimeSpan.Days drops any part of a day, so a receipt 1.5 days before DAYEND counts as 1.
        /// A DBNull RECEIPT_DATE makes Convert.ToDateTime throw.
        /// </summary>
        public void GetDaysInWarehouse(DataRow row)
        {
            //cap nhat la DayEnd cua bao cao
            row["DAYEND"] = ReportPeriod.DayEnd;

            TimeSpan tmp = Convert.ToDateTime(row["DAYEND"]) - Convert.ToDateTime(row["RECEIPT_DATE"]);
            row["DAYS_IN_WAREHOUSE"] = tmp.Days;

        }




        /// <summary>
        /// Splits one receipt row drvIn into contiguous serial runs against the issue rows in dvOut
        /// and adds one row per run to DesTable. Each written row starts as a positional copy of
        /// drvIn, so DesTable needs drvIn's columns in the same order, with any extra columns after
        /// them. As a side effect, issue rows in dvOut's table may be flagged or split.
        /// </summary>
        private void ProgressCaculationBalance(DataRowView drvIn, DataView dvOut, DataTable DesTable,
                                               bool is_beginningbalance)
        {
            DataRow drdes = null;
            if (dvOut.Count > 0)
            {
                // Every serial of the receipt range becomes a key, e.g. 1-100 gives 100 entries.
                // Issues remove keys, so the keys left are on hand. Time and memory grow with the
                // width of the range.
                Hashtable list = new Hashtable();

                for (int i = Convert.ToInt32(drvIn["SERI_START"]); i <= Convert.ToInt32(drvIn["SERI_END"]); i++)
                {
                    list.Add(i, i);
                }
                int ir_seri_end = Convert.ToInt32(drvIn["SERI_END"]);
                foreach (DataRowView drvOut in dvOut) //xuat
                {
                    bool is_deleterow = true;
                    // Removes each issued serial. A serial that is not found, because it lies past
                    // this receipt's end or an earlier issue already removed it, sets is_deleterow
                    // to false.
                    for (int i = Convert.ToInt32(drvOut["SERI_START"]); i <= Convert.ToInt32(drvOut["SERI_END"]); i++)
                    {
                        if (list.ContainsKey(i))
                        {
                            list.Remove(i);
                        }
                        else
                        {
                            is_deleterow = false;
                        }
                        
                    }
                    // Only an issue wholly absorbed by this receipt gets IS_INSERT = 1, which
                    // takes it out of the IS_INSERT = 0 filter used for later receipts.
                    if (is_deleterow)
                    {
                        drvOut["IS_INSERT"] = 1;
                    }
                    
                    //xuat du
                    if (Convert.ToInt32(drvIn["SERI_END"]) < Convert.ToInt32(drvOut["SERI_END"]))
                    {
                        // For an issue that runs past this receipt's end, a copy covering only the
                        // overflow, with IS_INSERT 0, is added so that a later receipt holding
                        // that first serial can match it. For example, receipt 1-100 and issue
                        // 91-120 add an issue row for 101-120. Its SERI_START lies past this
                        // receipt's end, so it stays outside the dvOut being enumerated.
                        drdes = dvOut.Table.NewRow();
                        drdes.ItemArray = (object[])drvOut.Row.ItemArray.Clone();
                        drdes["IS_INSERT"] = 0;
                        drdes["SERI_START"] = Convert.ToInt32(drvIn["SERI_END"]) + 1;
                        drdes["SERI_END"] = Convert.ToInt32(drvOut["SERI_END"]);

                        drdes["SERI_START_OUT"] = Convert.ToInt32(drvIn["SERI_END"]) + 1;
                        drdes["SERI_END_OUT"] = Convert.ToInt32(drvOut["SERI_END"]);
                        //insert
                        dvOut.Table.Rows.Add(drdes);
                    }
                }

                // Both start at the receipt's first serial. In the closing pass start_ir walks
                // forward from here, and end_ir tracks the last serial of the current run.
                int start_ir = Convert.ToInt32(drvIn["SERI_START"]);
                int end_ir = Convert.ToInt32(drvIn["SERI_START"]);

                // tinh ton dau
                if (is_beginningbalance)
                {
                    // If every serial was issued, the list is empty and this receipt produces no
                    // opening row.
                    if (list.Count > 0)
                    {
                        ArrayList keys = new ArrayList(list.Keys);
                        keys.Sort();

                        start_ir = Convert.ToInt32(keys[0]);
                        end_ir = Convert.ToInt32(keys[0]);

                        // j is the highest serial still on hand; the loop stops once start_ir
                        // moves past it.
                        int j = Convert.ToInt32(keys[keys.Count - 1]);

                        // Each pass takes the lowest remaining serial, removes the consecutive
                        // serials that follow it, writes that run as one row and breaks to start
                        // over. For receipt 1-100 with issue 21-40, the first pass writes 1-20 and
                        // sets start_ir to 21. The second writes 41-100 and sets start_ir to 101 >
                        // j = 100, which ends the loop.
                        while (start_ir <= j)
                        {
                            // Keys are re-read and re-sorted because the previous pass removed
                            // some of them.
                            keys = new ArrayList(list.Keys);
                            keys.Sort();
                            start_ir = Convert.ToInt32(keys[0]);
                            end_ir = Convert.ToInt32(keys[0]);

                            foreach (Int32 ir_seri in keys)
                            {
                                if (list.ContainsKey(ir_seri))
                                {
                                    end_ir = ir_seri;
                                    list.Remove(ir_seri);
                                }
                                // The run ends where the next serial is missing or at the
                                // receipt's last serial.
                                if (!list.ContainsKey(ir_seri + 1) || ir_seri == Convert.ToInt32(drvIn["SERI_END"]))
                                {
                                    drdes = DesTable.NewRow();
                                    drdes.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                                    drdes["SERI_START"] = start_ir;
                                    drdes["SERI_END"] = end_ir;

                                    drdes["SERI_START_BEGINNING"] = start_ir;
                                    drdes["SERI_END_BEGINNING"] = end_ir;
                                    // The serial count of a run is end minus start plus one, e.g.
                                    // 41-100 gives 60. QUANTITY_BEGINNING is the batch count from
                                    // GetQuantity, and the amount is UNIT_PRICE times that batch
                                    // count.
                                    drdes["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(drdes["SERI_END_BEGINNING"]) -
                                                                       Convert.ToInt32(drdes["SERI_START_BEGINNING"]) + 1;
                                    drdes["QUANTITY_BEGINNING"] = GetQuantity(drdes["SERI_START_BEGINNING"], drdes["SERI_END_BEGINNING"], drdes["SERI_QUANTITY_BEGINNING"], drdes["BATCH_QUANTITY"]);

                                    
                                    //xac dinh ton dau

                                    drdes["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                Convert.ToDecimal(drdes["QUANTITY_BEGINNING"]);

                                    GetDaysInWarehouse(drdes);

                                    DesTable.Rows.Add(drdes);
                                    if (ir_seri == Convert.ToInt32(drvIn["SERI_END"]))
                                    {
                                        list.Remove(ir_seri);
                                    }

                                    start_ir = ir_seri + 1;
                                    break;
                                }
                            }
                        }
                    }


                }
                else//tinh ton cuoi
                {
                    if (list.Count > 0)
                    {
                        // Each pass writes one row. A pass starting on a serial still on hand
                        // writes the run kept whole. A pass starting on an issued serial writes
                        // the issued run together with the on-hand run after it. A start_ir equal
                        // to the last serial ends the loop and is handled after it.
                        while (start_ir < Convert.ToInt32(drvIn["SERI_END"]))
                        {
                            if (list.ContainsKey(start_ir))
                            {
                                // With receipt 1-100 and issue 41-60, the scan from 1 stops at the
                                // missing 41 and writes 1-40 with equal opening and closing
                                // ranges.
                                for (int i = start_ir; i <= Convert.ToInt32(drvIn["SERI_END"]); i++)
                                {
                                    if (list.ContainsKey(i))
                                    {
                                        end_ir = i;
                                    }
                                    if (!list.ContainsKey(i) || i == Convert.ToInt32(drvIn["SERI_END"]))
                                    {
                                        drdes = DesTable.NewRow();

                                        drdes.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                                        drdes["SERI_START"] = start_ir;
                                        drdes["SERI_END"] = end_ir;

                                        // A BEGIN source fills the opening columns and any other
                                        // DATA_TYPE fills the receipt (IN) columns; the closing
                                        // columns get the same run in both cases.
                                        if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                                        {
                                            drdes["SERI_START_BEGINNING"] = start_ir;
                                            drdes["SERI_END_BEGINNING"] = end_ir;
                                            drdes["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(drdes["SERI_END_BEGINNING"]) - Convert.ToInt32(drdes["SERI_START_BEGINNING"]) + 1;
                                            drdes["QUANTITY_BEGINNING"] = GetQuantity(drdes["SERI_START_BEGINNING"], drdes["SERI_END_BEGINNING"], drdes["SERI_QUANTITY_BEGINNING"], drdes["BATCH_QUANTITY"]);
                                            drdes["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                        Convert.ToDecimal(drdes["QUANTITY_BEGINNING"]);

                                        }
                                        else
                                        {
                                            drdes["SERI_START_IN"] = start_ir;
                                            drdes["SERI_END_IN"] = end_ir;
                                            drdes["SERI_QUANTITY_IN"] = Convert.ToInt32(drdes["SERI_END_IN"]) - Convert.ToInt32(drdes["SERI_START_IN"]) + 1;
                                            drdes["QUANTITY_IN"] = GetQuantity(drdes["SERI_START_IN"], drdes["SERI_END_IN"], drdes["SERI_QUANTITY_IN"], drdes["BATCH_QUANTITY"]);
                                            drdes["AMOUNT_IN"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                Convert.ToDecimal(drdes["QUANTITY_IN"]);

                                        }

                                        drdes["SERI_START_ENDDING"] = start_ir;
                                        drdes["SERI_END_ENDDING"] = end_ir;
                                        drdes["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(drdes["SERI_END_ENDDING"]) - Convert.ToInt32(drdes["SERI_START_ENDDING"]) + 1;
                                        drdes["QUANTITY_ENDDING"] = GetQuantity(drdes["SERI_START_ENDDING"], drdes["SERI_END_ENDDING"], drdes["SERI_QUANTITY_ENDDING"], drdes["BATCH_QUANTITY"]);
                                        drdes["AMOUNT_ENDDING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                   Convert.ToDecimal(drdes["QUANTITY_ENDDING"]);

                                        
                                            

                                        GetDaysInWarehouse(drdes);

                                        DesTable.Rows.Add(drdes);

                                        // start_ir becomes the serial that ended the scan, not the
                                        // one after it. That is either a missing serial, so the
                                        // next pass takes the issued branch, or the last serial,
                                        // which stops the loop.
                                        start_ir = i;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // start_in stays at the first issued serial, and end_out follows
                                // the last issued serial seen so far.
                                int start_in = start_ir;
                                int end_out = start_ir;

                                // Continuing the 1-100 / 41-60 example: serials 41-60 are missing
                                // and move end_out to 60, while 61-100 are present. At 100 one row
                                // is written for 41-100, with issue 41-60 and closing 61-100.
                                for (int i = start_ir; i <= Convert.ToInt32(drvIn["SERI_END"]); i++)//xuat trong ky
                                {
                                    if (!list.ContainsKey(i))
                                    {
                                        end_out = i;
                                        end_ir = i;
                                        // Issued all the way to the receipt's last serial, so the
                                        // row carries an issue range and zero closing figures;
                                        // e.g. receipt 1-100 with issue 81-100 writes 81-100 here.
                                        if (i == Convert.ToInt32(drvIn["SERI_END"]))
                                        {
                                            drdes = DesTable.NewRow();

                                            drdes.ItemArray =
                                                (object[])drvIn.Row.ItemArray.Clone();
                                            drdes["SERI_START"] = start_ir;
                                            drdes["SERI_END"] = end_ir;

                                            if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                                            {
                                                drdes["SERI_START_BEGINNING"] = start_ir;
                                                drdes["SERI_END_BEGINNING"] = end_ir;
                                                drdes["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(drdes["SERI_END_BEGINNING"]) - Convert.ToInt32(drdes["SERI_START_BEGINNING"]) + 1;
                                                drdes["QUANTITY_BEGINNING"] = GetQuantity(drdes["SERI_START_BEGINNING"], drdes["SERI_END_BEGINNING"], drdes["SERI_QUANTITY_BEGINNING"], drdes["BATCH_QUANTITY"]);
                                                drdes["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                            Convert.ToDecimal(drdes["QUANTITY_BEGINNING"]);

                                            }
                                            else
                                            {
                                                drdes["SERI_START_IN"] = start_ir;
                                                drdes["SERI_END_IN"] = end_ir;
                                                drdes["SERI_QUANTITY_IN"] = Convert.ToInt32(drdes["SERI_END_IN"]) - Convert.ToInt32(drdes["SERI_START_IN"]) + 1;
                                                drdes["QUANTITY_IN"] = GetQuantity(drdes["SERI_START_IN"], drdes["SERI_END_IN"], drdes["SERI_QUANTITY_IN"], drdes["BATCH_QUANTITY"]);
                                                drdes["AMOUNT_IN"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                    Convert.ToDecimal(drdes["QUANTITY_IN"]);

                                            }

                                            drdes["SERI_START_ENDDING"] = 0;
                                            drdes["SERI_END_ENDDING"] = 0;
                                            drdes["SERI_START_OUT"] = start_in;
                                            drdes["SERI_END_OUT"] = end_out;
                                            drdes["SERI_QUANTITY_OUT"] = Convert.ToInt32(drdes["SERI_END_OUT"]) - Convert.ToInt32(drdes["SERI_START_OUT"]) + 1;
                                            drdes["QUANTITY_OUT"] = GetQuantity(drdes["SERI_START_OUT"], drdes["SERI_END_OUT"], drdes["SERI_QUANTITY_OUT"], drdes["BATCH_QUANTITY"]);
                                            drdes["AMOUNT_OUT"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                Convert.ToDecimal(drdes["QUANTITY_OUT"]);


                                            drdes["SERI_QUANTITY_ENDDING"] = 0;
                                            drdes["QUANTITY_ENDDING"] = 0;
                                            drdes["AMOUNT_ENDDING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                       Convert.ToDecimal(drdes["QUANTITY_ENDDING"]);
                                            GetDaysInWarehouse(drdes);

                                            DesTable.Rows.Add(drdes);

                                            // No break is needed: i is the last serial, so the for
                                            // loop ends, and start_ir equal to the receipt end
                                            // stops the while loop.
                                            start_ir = i;
                                        }
                                    }
                                    else
                                    {
                                        end_ir = i;

                                        // The on-hand run that follows the issued run ends at the
                                        // next gap or at the receipt end. One row then covers
                                        // both, with issue start_in..end_out and closing end_out +
                                        // 1..end_ir.
                                        if (((i + 1) <= Convert.ToInt32(drvIn["SERI_END"]) && !list.ContainsKey(i + 1))
                                            || i == Convert.ToInt32(drvIn["SERI_END"]))
                                        {
                                            drdes = DesTable.NewRow();
                                            drdes.ItemArray =
                                                (object[])drvIn.Row.ItemArray.Clone();
                                            drdes["SERI_START"] = start_ir;
                                            drdes["SERI_END"] = end_ir;

                                            if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                                            {
                                                drdes["SERI_START_BEGINNING"] = start_ir;
                                                drdes["SERI_END_BEGINNING"] = end_ir;
                                                drdes["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(drdes["SERI_END_BEGINNING"]) - Convert.ToInt32(drdes["SERI_START_BEGINNING"]) + 1;
                                                drdes["QUANTITY_BEGINNING"] = GetQuantity(drdes["SERI_START_BEGINNING"], drdes["SERI_END_BEGINNING"], drdes["SERI_QUANTITY_BEGINNING"], drdes["BATCH_QUANTITY"]);
                                                drdes["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                            Convert.ToDecimal(drdes["QUANTITY_BEGINNING"]);
                                            }
                                            else
                                            {
                                                drdes["SERI_START_IN"] = start_ir;
                                                drdes["SERI_END_IN"] = end_ir;
                                                drdes["SERI_QUANTITY_IN"] = Convert.ToInt32(drdes["SERI_END_IN"]) - Convert.ToInt32(drdes["SERI_START_IN"]) + 1;
                                                drdes["QUANTITY_IN"] = GetQuantity(drdes["SERI_START_IN"], drdes["SERI_END_IN"], drdes["SERI_QUANTITY_IN"], drdes["BATCH_QUANTITY"]);
                                                drdes["AMOUNT_IN"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                    Convert.ToDecimal(drdes["QUANTITY_IN"]);

                                            }


                                            drdes["SERI_START_ENDDING"] = end_out + 1;
                                            drdes["SERI_END_ENDDING"] = end_ir;
                                            drdes["SERI_START_OUT"] = start_in;
                                            drdes["SERI_END_OUT"] = end_out;
                                            drdes["SERI_QUANTITY_OUT"] = Convert.ToInt32(drdes["SERI_END_OUT"]) - Convert.ToInt32(drdes["SERI_START_OUT"]) + 1;
                                            drdes["QUANTITY_OUT"] = GetQuantity(drdes["SERI_START_OUT"], drdes["SERI_END_OUT"], drdes["SERI_QUANTITY_OUT"], drdes["BATCH_QUANTITY"]);
                                            drdes["AMOUNT_OUT"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                Convert.ToDecimal(drdes["QUANTITY_OUT"]);

                                            drdes["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(drdes["SERI_END_ENDDING"]) - Convert.ToInt32(drdes["SERI_START_ENDDING"]) + 1;
                                            drdes["QUANTITY_ENDDING"] = GetQuantity(drdes["SERI_START_ENDDING"], drdes["SERI_END_ENDDING"], drdes["SERI_QUANTITY_ENDDING"], drdes["BATCH_QUANTITY"]);
                                            drdes["AMOUNT_ENDDING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                                       Convert.ToDecimal(drdes["QUANTITY_ENDDING"]);
                                            GetDaysInWarehouse(drdes);

                                            DesTable.Rows.Add(drdes);
                                            // Unlike the on-hand branch, start_ir moves past the
                                            // run, onto the next missing serial.
                                            start_ir = i + 1;
                                            break;

                                        }
                                    }
                                }
                            }
                        }



                        // Covers serials from end_ir + 1 to the receipt end when the loop stopped
                        // before writing them. For receipt 1-100 with issue 100, the loop writes
                        // 1-99 and stops with end_ir 99, and this block adds 100-100 as fully
                        // issued.
                        if (end_ir < ir_seri_end)
                        {
                            drdes = DesTable.NewRow();
                            drdes.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                            drdes["SERI_START"] = end_ir + 1;
                            drdes["SERI_END"] = ir_seri_end;

                            if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                            {
                                drdes["SERI_START_BEGINNING"] = end_ir + 1;
                                drdes["SERI_END_BEGINNING"] = ir_seri_end;
                                drdes["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(drdes["SERI_END_BEGINNING"]) - Convert.ToInt32(drdes["SERI_START_BEGINNING"]) + 1;
                                drdes["QUANTITY_BEGINNING"] = GetQuantity(drdes["SERI_START_BEGINNING"], drdes["SERI_END_BEGINNING"], drdes["SERI_QUANTITY_BEGINNING"], drdes["BATCH_QUANTITY"]);
                                drdes["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                            Convert.ToDecimal(drdes["QUANTITY_BEGINNING"]);

                            }
                            else
                            {

                                drdes["SERI_START_IN"] = end_ir + 1;
                                drdes["SERI_END_IN"] = ir_seri_end;
                                drdes["SERI_QUANTITY_IN"] = Convert.ToInt32(drdes["SERI_END_IN"]) - Convert.ToInt32(drdes["SERI_START_IN"]) + 1;
                                drdes["QUANTITY_IN"] = GetQuantity(drdes["SERI_START_IN"], drdes["SERI_END_IN"], drdes["SERI_QUANTITY_IN"], drdes["BATCH_QUANTITY"]);
                                drdes["AMOUNT_IN"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                              Convert.ToDecimal(drdes["QUANTITY_IN"]);
                            }

                            drdes["SERI_START_ENDDING"] = 0;
                            drdes["SERI_END_ENDDING"] = 0;
                            drdes["SERI_START_OUT"] = end_ir + 1;
                            drdes["SERI_END_OUT"] = ir_seri_end;
                            drdes["SERI_QUANTITY_OUT"] = Convert.ToInt32(drdes["SERI_END_OUT"]) - Convert.ToInt32(drdes["SERI_START_OUT"]) + 1;
                            drdes["QUANTITY_OUT"] = GetQuantity(drdes["SERI_START_OUT"], drdes["SERI_END_OUT"], drdes["SERI_QUANTITY_OUT"], drdes["BATCH_QUANTITY"]);
                            drdes["AMOUNT_OUT"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                  Convert.ToDecimal(drdes["QUANTITY_OUT"]);

                            drdes["SERI_QUANTITY_ENDDING"] = 0;
                            drdes["QUANTITY_ENDDING"] = 0;
                            drdes["AMOUNT_ENDDING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                      Convert.ToDecimal(drdes["QUANTITY_ENDDING"]);
                            GetDaysInWarehouse(drdes);

                            DesTable.Rows.Add(drdes);
                        }


                    }
                    else //list ==0
                    {
                        // Every serial was issued: one row spans the whole receipt range, with its
                        // receipt and issue ranges equal and zero closing figures.
                        drdes = DesTable.NewRow();
                        drdes.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                        drdes["SERI_START"] = start_ir;
                        drdes["SERI_END"] = ir_seri_end;

                        if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                        {
                            drdes["SERI_START_BEGINNING"] = start_ir;
                            drdes["SERI_END_BEGINNING"] = ir_seri_end;
                            drdes["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(drdes["SERI_END_BEGINNING"]) - Convert.ToInt32(drdes["SERI_START_BEGINNING"]) + 1;
                            drdes["QUANTITY_BEGINNING"] = GetQuantity(drdes["SERI_START_BEGINNING"], drdes["SERI_END_BEGINNING"], drdes["SERI_QUANTITY_BEGINNING"], drdes["BATCH_QUANTITY"]);
                            drdes["AMOUNT_BEGINNING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                        Convert.ToDecimal(drdes["QUANTITY_BEGINNING"]);

                        }
                        else
                        {
                            drdes["SERI_START_IN"] = start_ir;
                            drdes["SERI_END_IN"] = ir_seri_end;
                            drdes["SERI_QUANTITY_IN"] = Convert.ToInt32(drdes["SERI_END_IN"]) - Convert.ToInt32(drdes["SERI_START_IN"]) + 1;
                            drdes["QUANTITY_IN"] = GetQuantity(drdes["SERI_START_IN"], drdes["SERI_END_IN"], drdes["SERI_QUANTITY_IN"], drdes["BATCH_QUANTITY"]);
                            drdes["AMOUNT_IN"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                Convert.ToDecimal(drdes["QUANTITY_IN"]);

                        }


                        drdes["SERI_START_ENDDING"] = 0;
                        drdes["SERI_END_ENDDING"] = 0;
                        drdes["SERI_START_OUT"] = start_ir;
                        drdes["SERI_END_OUT"] = ir_seri_end;
                        drdes["SERI_QUANTITY_OUT"] = Convert.ToInt32(drdes["SERI_END_OUT"]) - Convert.ToInt32(drdes["SERI_START_OUT"]) + 1;
                        drdes["QUANTITY_OUT"] = GetQuantity(drdes["SERI_START_OUT"], drdes["SERI_END_OUT"], drdes["SERI_QUANTITY_OUT"], drdes["BATCH_QUANTITY"]);
                        drdes["AMOUNT_OUT"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                              Convert.ToDecimal(drdes["QUANTITY_OUT"]);

                        drdes["SERI_QUANTITY_ENDDING"] = 0;
                        drdes["QUANTITY_ENDDING"] = 0;
                        drdes["AMOUNT_ENDDING"] = Convert.ToDecimal(drvIn["UNIT_PRICE"]) *
                                                  Convert.ToDecimal(drdes["QUANTITY_ENDDING"]);
                        GetDaysInWarehouse(drdes);

                        DesTable.Rows.Add(drdes);
                    }
                }
                list.Clear();
            }
            else //khong co ban ghi xuat
            {
                // No unconsumed issue starts inside this receipt's range.
                if (is_beginningbalance)
                {
                    // Opening pass: the row is copied unchanged, keeping the opening figures
                    // loaded by the query.
                    drdes = DesTable.NewRow();
                    drdes.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                    GetDaysInWarehouse(drdes);
                    DesTable.Rows.Add(drdes);
                }
                else
                {
                    // Closing pass: nothing was issued, so the closing columns copy the opening
                    // figures for a BEGIN row, or the receipt figures otherwise.
                    drdes = DesTable.NewRow();
                    drdes.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                    if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                    {
                        drdes["SERI_START_ENDDING"] = drdes["SERI_START_BEGINNING"];
                        drdes["SERI_END_ENDDING"] = drdes["SERI_END_BEGINNING"];
                        drdes["SERI_QUANTITY_ENDDING"] = drdes["SERI_QUANTITY_BEGINNING"];
                        drdes["QUANTITY_ENDDING"] = drdes["QUANTITY_BEGINNING"];
                        drdes["AMOUNT_ENDDING"] = drdes["AMOUNT_BEGINNING"];
                    }
                    else
                    {
                        drdes["SERI_START_ENDDING"] = drdes["SERI_START_IN"];
                        drdes["SERI_END_ENDDING"] = drdes["SERI_END_IN"];
                        drdes["SERI_QUANTITY_ENDDING"] = drdes["SERI_QUANTITY_IN"];
                        drdes["QUANTITY_ENDDING"] = drdes["QUANTITY_IN"];
                        drdes["AMOUNT_ENDDING"] = drdes["AMOUNT_IN"];
                    }
                    GetDaysInWarehouse(drdes);
                    DesTable.Rows.Add(drdes);
                }
            }
        }

    }
}

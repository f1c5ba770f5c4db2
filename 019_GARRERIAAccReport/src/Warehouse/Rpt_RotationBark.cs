/*
 * Builds a per-item table that compares the report period with the same period one year earlier,
 * keyed by organization, unit and VB_ID. Sale quantities and amounts for both periods, minus
 * configured return operations, are loaded into the shared Template_Table_Tmp and grouped.
 * Conversion rates, item names and empty computed columns are then added to those rows. A
 * month-by-month loop loads balances of the accounts under parents 2421111 and 2421112 from
 * BALANCE_VIEW and LEDGER_VIEW, nets them by each account's balance type, and copies them and base
 * prices into the template rows. From these the loop derives QUANTITY_ENDING, QUANTITY_AVG,
 * QUANTITY_ROTATION and PERCENT, and the method then clears every scratch table, so each step
 * depends on tables and columns made by the one before it.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Warehouse
{
     /// <summary>
     /// Report class whose only logic is CalculateReport. DataSet, Template_Table_Tmp,
     /// FilterString, ReportPeriod and GARRERIAMain are not declared here, so they come from the
     /// GARRERIAReport base, and every step below reads or writes through them.
     /// </summary>
     [System.Serializable]
    public class Rpt_RotationBark: GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and the main application object straight to the base constructor
        /// and sets up no state of its own.
        /// </summary>
        public Rpt_RotationBark(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain){}
        /// <summary>
        /// Fills Template_Table_Tmp in a fixed order: sales and returns, then grouping, conversion
        /// rates and names, then the monthly balance and price passes. Scratch tables are emptied
        /// at the end, and only the template keeps the finished rows.
        /// </summary>
        public override void CalculateReport()
        {
            // Both operation lists stay empty unless the config read below succeeds. An empty sale
            // list switches the sales queries to their unfiltered form, and an empty return list
            // skips the returns block entirely.
            string itemOpIdReturn = string.Empty;
            string itemOpIdSale = string.Empty;
            // Sql and cmd are reused for every query in the method, and each command is built from
            // the string just before it is run.
            string Sql = string.Empty;
            DbCommand cmd = null;

            // Any exception from either lookup or its ToString is swallowed. If the return key
            // fails, the sale key is never read, so both lists stay empty. If only the sale key
            // fails, returns are still subtracted while sales go unfiltered.
            try
            {
                itemOpIdReturn = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                itemOpIdSale = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE").ToString();
            }
            catch { }
            // Every occurrence of the text ITEM_ID in the user filter is rewritten, so a condition
            // such as ITEM_ID = 'X' selects on DM_ITEM_VB.VB_ID in the sales and returns queries.
            // The replacement is undone further down, before the balance queries, which use
            // ITEM_ID again.
            FilterString = FilterString.Replace("ITEM_ID", "DM_ITEM_VB.VB_ID");

            //Add khối Sale vào chung data tạm //------------------------------------
            if (itemOpIdSale != String.Empty)
            {
                // Current-period sales. Real sums go into the *_CURRENT columns, and the *_PREV
                // columns are 0*SUM so they come out as zero. Because of this, the current and
                // previous-year result sets have the same columns and can be stacked in one table
                // and added up. The WHERE test on DM_ITEM.ITEM_CLASS_ID drops rows whose item has
                // no DM_ITEM match despite the LEFT JOIN. FilterString is pasted in after AND, so
                // it must be a complete condition.
                Sql = "select SALE_VIEW.ORGANIZATION_ID, "  +
                        "DM_ITEM_VB.UNIT_ID," +
                        "DM_ITEM_VB.VB_ID, " +
                        "SUM(SALE_VIEW.QUANTITY_WH) " + "AS QUANTITY_CURRENT, " +
                        "SUM(SALE_VIEW.QUANTITY_EXTRA) " + "AS QUANTITY_EXTRA_CURRENT," +
                        "SUM(SALE_VIEW.AMOUNT) " + "AS AMOUNT_CURRENT, " +
                        "SUM(SALE_VIEW.AMOUNT_EXTRA) " + "AS AMOUNT_EXTRA_CURRENT, " +

                        "0*SUM(SALE_VIEW.QUANTITY_WH) " + "as QUANTITY_PREV, " +
                        "0*SUM(SALE_VIEW.QUANTITY_EXTRA) " + "as QUANTITY_EXTRA_PREV," +
                        "0*SUM(SALE_VIEW.AMOUNT) " + "as AMOUNT_PREV, " +
                        "0*SUM(SALE_VIEW.AMOUNT) " + "as AMOUNT_EXTRA_PREV " +

                  " FROM SALE_VIEW LEFT JOIN DM_ITEM ON SALE_VIEW.ITEM_ID = DM_ITEM.ITEM_ID LEFT JOIN DM_ITEM_VB ON SALE_VIEW.ITEM_ID = DM_ITEM_VB.ITEM_ID " +
                  " WHERE DM_ITEM.ITEM_CLASS_ID = '01' AND " +
                        FilterString +
                        " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                        " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                        " and SALE_VIEW.ITEM_OP_ID in " + Functions.PopulateString(itemOpIdSale) +

                  " GROUP BY SALE_VIEW.ORGANIZATION_ID,DM_ITEM_VB.UNIT_ID, DM_ITEM_VB.VB_ID  ";

                // GetSqlStringCommand wraps the text as a plain SQL command. LoadDataSet adds the
                // result rows to Template_Table_Tmp, and the next query adds more rows to the same
                // table.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


                // Previous-year sales with the same shape, mirrored: the *_CURRENT columns are
                // zeroed and the *_PREV columns carry the sums. Both bounds of the period move
                // back with AddYears(-1), so a March-to-May period reads March to May of the year
                // before.
                Sql = "select SALE_VIEW.ORGANIZATION_ID, "  +
                        "DM_ITEM_VB.UNIT_ID," +
                        "DM_ITEM_VB.VB_ID, " +
                        "0*SUM(SALE_VIEW.QUANTITY_WH) " + "as QUANTITY_CURRENT, " +
                        "0*SUM(SALE_VIEW.QUANTITY_EXTRA) " + "as QUANTITY_EXTRA_CURRENT," +
                        "0*SUM(SALE_VIEW.AMOUNT) " + "as AMOUNT_CURRENT, " +
                        "0*SUM(SALE_VIEW.AMOUNT) " + "as AMOUNT_EXTRA_CURRENT, " +

                        "SUM(SALE_VIEW.QUANTITY_WH) " + "AS QUANTITY_PREV, " +
                        "SUM(SALE_VIEW.QUANTITY_EXTRA) " + "AS QUANTITY_EXTRA_PREV," +
                        "SUM(SALE_VIEW.AMOUNT) " + "AS AMOUNT_PREV, " +
                        "SUM(SALE_VIEW.AMOUNT_EXTRA) " + "AS AMOUNT_EXTRA_PREV " +

                  " FROM SALE_VIEW LEFT JOIN DM_ITEM ON SALE_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                  " LEFT JOIN DM_ITEM_VB ON SALE_VIEW.ITEM_ID = DM_ITEM_VB.ITEM_ID WHERE DM_ITEM.ITEM_CLASS_ID = '01' and " +
                        FilterString +
                        " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) +
                        " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
                        " and SALE_VIEW.ITEM_OP_ID in " + Functions.PopulateString(itemOpIdSale) +

                  " GROUP BY SALE_VIEW.ORGANIZATION_ID,DM_ITEM_VB.UNIT_ID ,DM_ITEM_VB.VB_ID " ;

                // These rows sit beside the current-period rows, so one key can have two rows
                // until the grouping step merges them.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            }
          else
          {
                // Used when no sale operation list was configured. The query matches the filtered
                // branch except that the ITEM_OP_ID condition is left out, so every operation in
                // SALE_VIEW counts.
                Sql = "select SALE_VIEW.ORGANIZATION_ID, " +
                       "DM_ITEM_VB.UNIT_ID," +
                       "DM_ITEM_VB.VB_ID, " +
                       "SUM(SALE_VIEW.QUANTITY_WH) " + "AS QUANTITY_CURRENT, " +
                       "SUM(SALE_VIEW.QUANTITY_EXTRA) " + "AS QUANTITY_EXTRA_CURRENT," +
                       "SUM(SALE_VIEW.AMOUNT) " + "AS AMOUNT_CURRENT, " +
                       "SUM(SALE_VIEW.AMOUNT_EXTRA) " + "AS AMOUNT_EXTRA_CURRENT, " +

                       "0*SUM(SALE_VIEW.QUANTITY_WH) " + "as QUANTITY_PREV, " +
                       "0*SUM(SALE_VIEW.QUANTITY_EXTRA) " + "as QUANTITY_EXTRA_PREV," +
                       "0*SUM(SALE_VIEW.AMOUNT) " + "as AMOUNT_PREV, " +
                       "0*SUM(SALE_VIEW.AMOUNT) " + "as AMOUNT_EXTRA_PREV " +

                 " FROM SALE_VIEW LEFT JOIN DM_ITEM ON SALE_VIEW.ITEM_ID = DM_ITEM.ITEM_ID LEFT JOIN DM_ITEM_VB ON SALE_VIEW.ITEM_ID = DM_ITEM_VB.ITEM_ID " +
                 " WHERE DM_ITEM.ITEM_CLASS_ID = '01' AND " +
                       FilterString +
                       " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                       " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +

                 " GROUP BY SALE_VIEW.ORGANIZATION_ID,DM_ITEM_VB.UNIT_ID, DM_ITEM_VB.VB_ID  ";


                // Appends the unfiltered current-period rows to Template_Table_Tmp, just as the
                // filtered branch does.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


                // Unfiltered previous-year sales, with the window moved back one year like the
                // filtered version.
                Sql = "select SALE_VIEW.ORGANIZATION_ID, " +
                      "DM_ITEM_VB.UNIT_ID," +
                      "DM_ITEM_VB.VB_ID, " +
                      "0*SUM(SALE_VIEW.QUANTITY_WH) " + "as QUANTITY_CURRENT, " +
                      "0*SUM(SALE_VIEW.QUANTITY_EXTRA) " + "as QUANTITY_EXTRA_CURRENT," +
                      "0*SUM(SALE_VIEW.AMOUNT) " + "as AMOUNT_CURRENT, " +
                      "0*SUM(SALE_VIEW.AMOUNT) " + "as AMOUNT_EXTRA_CURRENT, " +

                      "SUM(SALE_VIEW.QUANTITY_WH) " + "AS QUANTITY_PREV, " +
                      "SUM(SALE_VIEW.QUANTITY_EXTRA) " + "AS QUANTITY_EXTRA_PREV," +
                      "SUM(SALE_VIEW.AMOUNT) " + "AS AMOUNT_PREV, " +
                      "SUM(SALE_VIEW.AMOUNT_EXTRA) " + "AS AMOUNT_EXTRA_PREV " +

                " FROM SALE_VIEW LEFT JOIN DM_ITEM ON SALE_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                " LEFT JOIN DM_ITEM_VB ON SALE_VIEW.ITEM_ID = DM_ITEM_VB.ITEM_ID WHERE DM_ITEM.ITEM_CLASS_ID = '01' AND " +
                      FilterString +
                      " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) +
                      " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +

                " GROUP BY SALE_VIEW.ORGANIZATION_ID,DM_ITEM_VB.UNIT_ID ,DM_ITEM_VB.VB_ID ";

                // After this load the table holds one current and one previous-year result set,
                // whichever branch ran.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
          }
    
            //------------------------------------------

            //Add khối PURCHASE_ALL vào chung data tạm //------------------------------------
            if (itemOpIdReturn != String.Empty)
            {
                // Returns block, run only when a return operation list exists. PURCHASE_ALL_VIEW
                // sums for those operations are multiplied by -1. After grouping they therefore
                // reduce the sales figures: 100 sold and 15 returned for the same key end up as
                // 85.
                Sql = "select PURCHASE_ALL_VIEW.ORGANIZATION_ID, "  +
                        "DM_ITEM_VB.UNIT_ID," +
                        "DM_ITEM_VB.VB_ID, " +
                        "(-1)*SUM(PURCHASE_ALL_VIEW.QUANTITY_WH) " + "AS QUANTITY_CURRENT, " +
                        "(-1)*SUM(PURCHASE_ALL_VIEW.QUANTITY_EXTRA) " + "AS QUANTITY_EXTRA_CURRENT," +
                        "(-1)*SUM(PURCHASE_ALL_VIEW.AMOUNT) " + "AS AMOUNT_CURRENT, " +
                        "(-1)*SUM(PURCHASE_ALL_VIEW.AMOUNT_EXTRA) " + "AS AMOUNT_EXTRA_CURRENT, " +

                        "0*SUM(PURCHASE_ALL_VIEW.QUANTITY_WH) " + "as QUANTITY_PREV, " +
                        "0*SUM(PURCHASE_ALL_VIEW.QUANTITY_EXTRA) " + "as QUANTITY_EXTRA_PREV," +
                        "0*SUM(PURCHASE_ALL_VIEW.AMOUNT) " + "as AMOUNT_PREV, " +
                        "0*SUM(PURCHASE_ALL_VIEW.AMOUNT) " + "as AMOUNT_EXTRA_PREV " +

                  " FROM PURCHASE_ALL_VIEW LEFT JOIN DM_ITEM ON PURCHASE_ALL_VIEW.ITEM_ID = DM_ITEM.ITEM_ID LEFT JOIN DM_ITEM_VB ON PURCHASE_ALL_VIEW.ITEM_ID = DM_ITEM_VB.ITEM_ID " +
                  " WHERE DM_ITEM.ITEM_CLASS_ID = '01' AND " +
                        FilterString +
                        " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                        " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                        " and PURCHASE_ALL_VIEW.ITEM_OP_ID in " + Functions.PopulateString(itemOpIdReturn) +

                  " GROUP BY PURCHASE_ALL_VIEW.ORGANIZATION_ID,DM_ITEM_VB.UNIT_ID, DM_ITEM_VB.VB_ID  ";

                // Appends the negated current-period returns to the same table as the sales rows.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


                // Previous-year returns, negated and moved back one year like the sales query for
                // that period.
                Sql = "select PURCHASE_ALL_VIEW.ORGANIZATION_ID, "  +
                        "DM_ITEM_VB.UNIT_ID," +
                        "DM_ITEM_VB.VB_ID, " +
                        "0*SUM(PURCHASE_ALL_VIEW.QUANTITY_WH) " + "as QUANTITY_CURRENT, " +
                        "0*SUM(PURCHASE_ALL_VIEW.QUANTITY_EXTRA) " + "as QUANTITY_EXTRA_CURRENT," +
                        "0*SUM(PURCHASE_ALL_VIEW.AMOUNT) " + "as AMOUNT_CURRENT, " +
                        "0*SUM(PURCHASE_ALL_VIEW.AMOUNT) " + "as AMOUNT_EXTRA_CURRENT, " +

                        "(-1)*SUM(PURCHASE_ALL_VIEW.QUANTITY_WH) " + "AS QUANTITY_PREV, " +
                        "(-1)*SUM(PURCHASE_ALL_VIEW.QUANTITY_EXTRA) " + "AS QUANTITY_EXTRA_PREV," +
                        "(-1)*SUM(PURCHASE_ALL_VIEW.AMOUNT) " + "AS AMOUNT_PREV, " +
                        "(-1)*SUM(PURCHASE_ALL_VIEW.AMOUNT_EXTRA) " + "AS AMOUNT_EXTRA_PREV " +

                  " FROM PURCHASE_ALL_VIEW LEFT JOIN DM_ITEM ON PURCHASE_ALL_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                  " LEFT JOIN DM_ITEM_VB ON PURCHASE_ALL_VIEW.ITEM_ID = DM_ITEM_VB.ITEM_ID WHERE DM_ITEM.ITEM_CLASS_ID = '01' AND " +
                        FilterString +
                        " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) +
                        " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
                        " and PURCHASE_ALL_VIEW.ITEM_OP_ID in " + Functions.PopulateString(itemOpIdReturn) +

                  " GROUP BY PURCHASE_ALL_VIEW.ORGANIZATION_ID,DM_ITEM_VB.UNIT_ID ,DM_ITEM_VB.VB_ID " ;

                // The grouping call that follows has ORGANIZATION_ID, UNIT_ID and VB_ID as key
                // columns and the eight quantity and amount columns as values. The per-row loops
                // further down expect one row per key.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            }

            //------------------------------------------




            	Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp
				, "ORGANIZATION_ID, UNIT_ID, VB_ID  "
				, "QUANTITY_CURRENT, QUANTITY_EXTRA_CURRENT, AMOUNT_CURRENT, AMOUNT_EXTRA_CURRENT, QUANTITY_PREV,QUANTITY_EXTRA_PREV,AMOUNT_PREV,AMOUNT_EXTRA_PREV ");
       
        /****************DM_UNIT_CONVERSION DATA*********************/
                Sql = "SELECT DM_UNIT_CONVERSION.MAIN_UNIT_ID, DM_UNIT_CONVERSION.CONVERSION_RATE,  DM_UNIT_CONVERSION.ORGANIZATION_ID " +
                      " FROM DM_UNIT_CONVERSION " ;
              // Loads the conversion rates for every unit and organization with no filter. The
              // per-row loop below matches on MAIN_UNIT_ID only and takes the first matching row.
              cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
              GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "UNIT_CONVERSION");
        //----------------------------------------------------------------------------

            //Add 1 column rỗng
            DataColumn Col = new DataColumn("CONVERSION_RATE", Type.GetType("System.Decimal"));
            // CONVERSION_RATE is added after grouping, so it is not a grouping value. It stays
            // DBNull until the row loop below sets it.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);


            //Thực hiện thêm dữ liệu qui đổi từ bảng DM_UNIT_CONVERSION
            Col = new DataColumn("ITEM_VB_NAME", Type.GetType("System.String"));
            // Holds the name found through VB_ID. Rows with an empty VB_ID are skipped by the loop
            // and keep DBNull here.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            Col = new DataColumn("PRICE_CURRENT", Type.GetType("System.Decimal"));
            // PRICE_CURRENT and PRICE_PREV are set again on every month pass from the base price
            // tables. A zero price blocks the quantity calculation for that side.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

           Col = new DataColumn("PRICE_PREV", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            // dtb_Item is searched with Rows.Find, which needs the loaded table to carry a primary
            // key. The key value passed is the row's VB_ID. The table is cleared at the very end.
            DataTable dtb_Item = GARRERIAMain.TableManager.LoadTableDefinition("DM_ITEM");

            GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");


            // dvUnitConversion is a scratch view that is filtered in turn over UNIT_CONVERSION,
            // AMOUNT_REFE and AMOUNT_BALANCE. dvItem is reused the same way for the two price
            // tables.
            DataView dvUnitConversion = null;
            DataView dvItem = null;
            DataRow drTmpOr = null;

            // The column name carries the start month, so a period beginning in April gives
            // AMOUNT_BEGINING_CURRENT4. Every later read has to build the name from
            // ReportPeriod.DayStart.Month in the same way.
            Col = new DataColumn("AMOUNT_BEGINING_CURRENT" + ReportPeriod.DayStart.Month, Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            Col = new DataColumn("AMOUNT_BEGINING_PREV" + ReportPeriod.DayStart.Month, Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            // AMOUNT_ENDING_CURRENT and AMOUNT_ENDING_PREV are running totals. Each month pass
            // except the last adds the opening amount plus that pass's monthly balance to them.
            Col = new DataColumn("AMOUNT_ENDING_CURRENT", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            Col = new DataColumn("AMOUNT_ENDING_PREV", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            // The QUANTITY_ENDING columns are recomputed at the end of every month pass from the
            // running totals divided by price and by the number of passes so far.
            Col = new DataColumn("QUANTITY_ENDING_CURRENT", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            Col = new DataColumn("QUANTITY_ENDING_PREV", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            // The QUANTITY_AVG columns are sale quantity per conversion rate divided by
            // QUANTITY_ENDING. They stay 0 when the rate or the ending quantity is 0.
            Col = new DataColumn("QUANTITY_AVG_CURRENT", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            Col = new DataColumn("QUANTITY_AVG_PREV", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            // Rotation uses the average together with the sale quantity and rate. PERCENT compares
            // current rotation to previous rotation.
            Col = new DataColumn("QUANTITY_ROTATION_CURRENT", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            Col = new DataColumn("QUANTITY_ROTATION_PREV", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            Col = new DataColumn("PERCENT", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);

            // Gives every grouped row its conversion rate and name and sets every computed decimal
            // column to 0. Later code reads these columns with a (decimal) cast, which throws
            // InvalidCastException on DBNull.
            for (int iRow = 0; iRow < DataSet.Tables[Template_Table_Tmp].Rows.Count; iRow++)
            {
                // Builds a row filter expression from the trimmed UNIT_ID inside single quotes.
                // Only current rows of UNIT_CONVERSION are searched.
                dvUnitConversion = new DataView(DataSet.Tables["UNIT_CONVERSION"], "MAIN_UNIT_ID = '"
                     + DataSet.Tables[Template_Table_Tmp].Rows[iRow]["UNIT_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);
                // A unit with no conversion row gets rate 0. The average and rotation steps test
                // for a non-zero rate, so such rows keep zeros there.
                if (dvUnitConversion.Count != 0)
                {
                    DataSet.Tables[Template_Table_Tmp].Rows[iRow]["CONVERSION_RATE"] = dvUnitConversion[0]["CONVERSION_RATE"];
                }
                else
                {
                    DataSet.Tables[Template_Table_Tmp].Rows[iRow]["CONVERSION_RATE"] = 0;
                }

                // Rows with an empty VB_ID skip the name lookup.
                if (DataSet.Tables[Template_Table_Tmp].Rows[iRow]["VB_ID"].ToString().Trim() != String.Empty)
                {
                    // Find matches on the primary key of dtb_Item and returns null when no row has
                    // that key. The null branch stores an empty string instead.
                    drTmpOr = dtb_Item.Rows.Find(DataSet.Tables[Template_Table_Tmp].Rows[iRow]["VB_ID"]);
                    if (drTmpOr != null)
                    {
                        DataSet.Tables[Template_Table_Tmp].Rows[iRow]["ITEM_VB_NAME"] = drTmpOr["ITEM_NAME"];
                    }
                    else
                    {
                        DataSet.Tables[Template_Table_Tmp].Rows[iRow]["ITEM_VB_NAME"] = String.Empty;
                    }
                }

                // These zeros are the starting values that the month passes add to or overwrite.
                DataSet.Tables[Template_Table_Tmp].Rows[iRow]["AMOUNT_ENDING_CURRENT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows[iRow]["AMOUNT_ENDING_PREV"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows[iRow]["QUANTITY_ENDING_CURRENT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows[iRow]["QUANTITY_ENDING_PREV"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows[iRow]["QUANTITY_AVG_CURRENT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows[iRow]["QUANTITY_AVG_PREV"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows[iRow]["PERCENT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows[iRow]["QUANTITY_ROTATION_CURRENT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows[iRow]["QUANTITY_ROTATION_PREV"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows[iRow]["AMOUNT_BEGINING_CURRENT" + ReportPeriod.DayStart.Month] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows[iRow]["AMOUNT_BEGINING_PREV" + ReportPeriod.DayStart.Month] = 0;
            }


            // The account list with its BALANCE_TYPE column is handed to
            // Dm_Account.GetBalanceType, which decides how each account's debit and credit totals
            // are netted.
            DataTable dtbAcc = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT"
                    , "ACCOUNT_ID,ACCOUNT_NAME,ACCOUNT_TYPE_ID,BALANCE_TYPE", "1=1");

            // Collects account and item pairs for items of class '02' from postings whose credit
            // or debit account starts with 242. UNION ALL keeps both halves, so one pair can
            // appear twice. The table is used only to fill empty ITEM_ID values on balance rows by
            // matching the account.
            Sql = "SELECT DM_POSTING_VIEW.ACCOUNT_ID_CREDIT AS ACCOUNT_ID,DM_POSTING_VIEW.ITEM_ID " +
                  "  FROM DM_POSTING_VIEW LEFT JOIN DM_ITEM ON DM_POSTING_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                  " WHERE DM_ITEM.ITEM_CLASS_ID = '02' AND DM_POSTING_VIEW.ACCOUNT_ID_CREDIT LIKE '242%' " +
                  "   GROUP BY DM_POSTING_VIEW.ACCOUNT_ID_CREDIT,DM_POSTING_VIEW.ITEM_ID " +
                  " UNION ALL SELECT DM_POSTING_VIEW.ACCOUNT_ID_DEBIT AS ACCOUNT_ID,DM_POSTING_VIEW.ITEM_ID " +
                  "  FROM DM_POSTING_VIEW LEFT JOIN DM_ITEM ON DM_POSTING_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                  " WHERE DM_ITEM.ITEM_CLASS_ID = '02' AND DM_POSTING_VIEW.ACCOUNT_ID_DEBIT LIKE '242%' " +
                  "   GROUP BY DM_POSTING_VIEW.ACCOUNT_ID_DEBIT,DM_POSTING_VIEW.ITEM_ID ";


            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
            // AMOUNT_REFE is loaded once and kept for every month pass, then cleared at the end.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_REFE");

            // Turns the VB_ID filter back into ITEM_ID, because BALANCE_VIEW and LEDGER_VIEW are
            // filtered on their own ITEM_ID column.
            FilterString = FilterString.Replace("DM_ITEM_VB.VB_ID", "ITEM_ID");
            // DayStart is a pass offset, not a day. It is -1 on the opening pass and 0, 1, 2… on
            // the passes that follow. Time counts finished passes and is the divisor for the
            // quantity averages.
            int DayStart = -1;
            int Time = 0;
            // lastMonth counts months from the start of DayStart's year. A period from November to
            // February of the next year gives 2 + 12 = 14.
            int lastMonth = ReportPeriod.DayEnd.Month + 12 * (ReportPeriod.DayEnd.Year - ReportPeriod.DayStart.Year);
            // The loop runs one pass per month from the start month through lastMonth + 1. For a
            // January to March period, timeMonth goes 1, 2, 3, 4, which is four passes. The last
            // pass adds no columns and stores no monthly balance, but it still refreshes prices
            // and recomputes quantities.
            for(int timeMonth=ReportPeriod.DayStart.Month;timeMonth<=lastMonth+1;timeMonth++)
            {
                // Makes the pair of monthly balance columns for this pass, for example
                // AMOUNT_ENDING_CURRENT2. No columns are made on the extra final pass.
                if (timeMonth != Convert.ToInt16(lastMonth + 1))
                {
                    Col = new DataColumn("AMOUNT_ENDING_PREV" + timeMonth, Type.GetType("System.Decimal"));
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);
                    Col = new DataColumn("AMOUNT_ENDING_CURRENT" + timeMonth, Type.GetType("System.Decimal"));
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);
                }

                // Loads base prices at price level '99' for items of class '02' whose
                // DAY_START..DAY_END covers the whole report period moved forward by DayStart + 1
                // months. The opening pass moves it by 0 months and the next pass by 1. Rows are
                // appended and cleared at the end of each pass.
                Sql = "select SALE_BASE_PRICE_VIEW.* from SALE_BASE_PRICE_VIEW LEFT JOIN DM_ITEM ON SALE_BASE_PRICE_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                    " WHERE PRICE_LEVEL_ID = '99' AND DM_ITEM.ITEM_CLASS_ID = '02' AND DAY_START <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart.AddMonths(DayStart + 1)) +
                    " AND DAY_END >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd.AddMonths(DayStart + 1)) +  " " ;

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PRICEHT_CURRENT");

                // The same price lookup one year back. The month shift is applied first and
                // AddYears(-1) second, and the rows go to PRICEHT_PREV.
                Sql = "select SALE_BASE_PRICE_VIEW.* from SALE_BASE_PRICE_VIEW LEFT JOIN DM_ITEM ON SALE_BASE_PRICE_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                    " WHERE PRICE_LEVEL_ID = '99' AND DM_ITEM.ITEM_CLASS_ID = '02' AND DAY_START <= " + Functions.ParseDate(ReportPeriod.DayStart.AddMonths(DayStart + 1).AddYears(-1)) +
                    " AND DAY_END >= " + Functions.ParseDate(ReportPeriod.DayEnd.AddMonths(DayStart + 1).AddYears(-1)) + " " ;

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PRICEHT_PREV");
                //AMOUNT_BALANCE
                Sql = "select ORGANIZATION_ID, "
                    + " ACCOUNT_ID, "
                    + " ITEM_ID, "
                    + " SUM(AMOUNT) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                    + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                    + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_DEBIT_PREV, "
                    + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_PREV "
                    + " from " + "BALANCE_VIEW" + " where "
                    + " DEBIT_CREDIT='DEB' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                    + FilterString + " and "
                    + " TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " "
                    + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0 ";


                // Debit balances from BALANCE_VIEW up to DayStartOfCurrentYear for accounts whose
                // parent is 2421111 or 2421112, with sums only in the *_DEBIT_CURRENT columns.
                // HAVING drops groups whose AMOUNT, AMOUNT_ORIG and AMOUNT_EXTRA add up to zero.
                // These balance queries run again on every pass, and each one appends to
                // AMOUNT_BALANCE.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");
                // Previous-year debit balances: the same query with the cut-off moved back one
                // year and the sums placed in the *_DEBIT_PREV columns.
                Sql = "select ORGANIZATION_ID, "
                    + " ACCOUNT_ID, "
                    + " ITEM_ID, "
                    + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                    + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                    + " SUM(AMOUNT) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT_PREV, "
                    + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_PREV "
                    + " from " + "BALANCE_VIEW" + " where "
                    + " DEBIT_CREDIT='DEB' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                    + FilterString + " and "
                    + " TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " "
                    + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0 ";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                // All four BALANCE_VIEW results share one column layout, so they stack in
                // AMOUNT_BALANCE and can be summed by the grouping further down.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");

                // Current credit balances from BALANCE_VIEW, keeping the DEBIT_CREDIT='CRD' rows
                // and putting the sums in *_CREDIT_CURRENT.
                Sql = "select ORGANIZATION_ID,"
                    + " ACCOUNT_ID, "
                    + " ITEM_ID, "
                    + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                    + " SUM(AMOUNT) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                    + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT_PREV, "
                    + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_PREV "
                    + " from " + "BALANCE_VIEW" + " where "
                    + " DEBIT_CREDIT='CRD' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                    + FilterString + " and "
                    + " TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " "
                    + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID  HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");


                // Previous-year credit balances, with the sums in *_CREDIT_PREV and the cut-off
                // moved back one year.
                Sql = "select ORGANIZATION_ID,"
                    + " ACCOUNT_ID, "
                    + " ITEM_ID, "
                    + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                    + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                    + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT_PREV, "
                    + " SUM(AMOUNT) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT_PREV "
                    + " from " + "BALANCE_VIEW" + " where "
                    + " DEBIT_CREDIT='CRD' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                    + FilterString + " and "
                    + " TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " "
                    + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID  HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");



                // On the opening pass the ledger runs from DayStartOfFirstYear to
                // ReportPeriod.DayStart.AddDays(-1), the day before the period starts. The result
                // adds to the BALANCE_VIEW figures to give the opening amount.
                if (DayStart == -1)
                {
                    // Current debit movements up to the day before the period starts, placed in
                    // *_DEBIT_CURRENT and filtered by the same account parents and FilterString.
                    Sql = "select ORGANIZATION_ID,"
                       + " ACCOUNT_ID, "
                       + " ITEM_ID, "
                       + " SUM(AMOUNT) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                       + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                       + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_DEBIT_PREV, "
                       + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_PREV "
                       + " from " + "LEDGER_VIEW" + " where "
                       + " DEBIT_CREDIT='DEB' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                       + FilterString + " and "
                       + " TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " "
                       + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart.AddDays(DayStart)) + " "
                       + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID  HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");

                    // Previous-year debit movements. Both ends of the range move back one year, so
                    // the upper bound is the day before the start of the earlier year's period.
                    Sql = "select ORGANIZATION_ID,"
                        + " ACCOUNT_ID, "
                        + " ITEM_ID, "
                        + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                        + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                        + " SUM(AMOUNT) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT_PREV, "
                        + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_PREV "
                        + " from " + "LEDGER_VIEW" + " where "
                        + " DEBIT_CREDIT='DEB' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                        + FilterString + " and "
                        + " TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear.AddYears(-1)) + " "
                        + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart.AddDays(DayStart).AddYears(-1)) + " "
                        + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID  HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");
                }
                else
                {
                    // On later passes the upper bound is the last day of the month DayStart months
                    // after the start month: the first of the start month, plus DayStart + 1
                    // months, minus one day. With an April start, DayStart 0 gives 30 April and
                    // DayStart 1 gives 31 May.
                    Sql = "select ORGANIZATION_ID,"
                      + " ACCOUNT_ID, "
                      + " ITEM_ID, "
                      + " SUM(AMOUNT) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                      + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                      + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_DEBIT_PREV, "
                      + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_PREV "
                      + " from " + "LEDGER_VIEW" + " where "
                      + " DEBIT_CREDIT='DEB' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                      + FilterString + " and "
                      + " TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " "
                      + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(new DateTime(ReportPeriod.DayStart.Year, ReportPeriod.DayStart.Month, 1).AddMonths(DayStart + 1).AddDays(-1)) + " "
                      + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID  HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");

                    // Previous-year version of that month-end bound. AddYears(-1) is applied after
                    // the month end is worked out.
                    Sql = "select ORGANIZATION_ID,"
                        + " ACCOUNT_ID, "
                        + " ITEM_ID, "
                        + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                        + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                        + " SUM(AMOUNT) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT_PREV, "
                        + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_PREV "
                        + " from " + "LEDGER_VIEW" + " where "
                        + " DEBIT_CREDIT='DEB' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                        + FilterString + " and "
                        + " TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear.AddYears(-1)) + " "
                        + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(new DateTime(ReportPeriod.DayStart.Year, ReportPeriod.DayStart.Month, 1).AddMonths(DayStart + 1).AddDays(-1).AddYears(-1)) + " "
                        + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID  HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");
                }

                // The credit side repeats the same choice between the day before the period and a
                // month-end bound.
                if (DayStart == -1)
                {
                    // Opening-pass credit movements, with the sums placed in *_CREDIT_CURRENT.
                    Sql = "select ORGANIZATION_ID, "
                    + " ACCOUNT_ID, "
                    + " ITEM_ID, "
                    + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                    + " SUM(AMOUNT) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                    + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT_PREV, "
                    + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_PREV "
                    + " from " + "LEDGER_VIEW" + " where "
                    + " DEBIT_CREDIT='CRD' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                    + FilterString + " and "
                    + " TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " "
                    + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart.AddDays(DayStart)) + " "
                    + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID  HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");

                    // Opening-pass previous-year credit movements, placed in *_CREDIT_PREV.
                    Sql = "select ORGANIZATION_ID, "
                        + " ACCOUNT_ID, "
                        + " ITEM_ID, "
                        + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                        + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                        + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT_PREV, "
                        + " SUM(AMOUNT) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT_PREV "
                        + " from " + "LEDGER_VIEW" + " where "
                        + " DEBIT_CREDIT='CRD' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                        + FilterString + " and "
                        + " TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear.AddYears(-1)) + " "
                        + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart.AddDays(DayStart).AddYears(-1)) + " "
                        + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID  HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");
                }
                else
                {
                    // Later-pass credit movements up to the month end for this pass.
                    Sql = "select ORGANIZATION_ID, "
                     + " ACCOUNT_ID, "
                     + " ITEM_ID, "
                     + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                     + " SUM(AMOUNT) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                     + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT_PREV, "
                     + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_PREV "
                     + " from " + "LEDGER_VIEW" + " where "
                     + " DEBIT_CREDIT='CRD' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                     + FilterString + " and "
                     + " TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " "
                     + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(new DateTime(ReportPeriod.DayStart.Year, ReportPeriod.DayStart.Month, 1).AddMonths(DayStart + 1).AddDays(-1)) + " "
                     + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID  HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");

                    // Later-pass previous-year credit movements, with the month end worked out
                    // first and then moved back one year.
                    Sql = "select ORGANIZATION_ID, "
                        + " ACCOUNT_ID, "
                        + " ITEM_ID, "
                        + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_CURRENT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_DEBIT_CURRENT, "
                        + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_CURRENT, SUM(AMOUNT_ORIG * 0) AS AMOUNT_ORIG_CREDIT_CURRENT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT_CURRENT, "
                        + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PREV, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT_PREV, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT_PREV, "
                        + " SUM(AMOUNT) AS AMOUNT_CREDIT_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CREDIT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT_PREV "
                        + " from " + "LEDGER_VIEW" + " where "
                        + " DEBIT_CREDIT='CRD' and (ACCOUNT_ID IN(SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE PARENT_ACCOUNT_ID IN ('2421111','2421112') ) ) and "
                        + FilterString + " and "
                        + " TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear.AddYears(-1)) + " "
                        + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(new DateTime(ReportPeriod.DayStart.Year, ReportPeriod.DayStart.Month, 1).AddMonths(DayStart + 1).AddDays(-1).AddYears(-1)) + " "
                        + " group by ACCOUNT_ID, ITEM_ID,ORGANIZATION_ID  HAVING SUM(AMOUNT+AMOUNT_ORIG+AMOUNT_EXTRA)<>0";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "AMOUNT_BALANCE");
                }


                // A balance row with an empty ITEM_ID takes the ITEM_ID of the first AMOUNT_REFE
                // row with the same ACCOUNT_ID. Rows that already have an item, or whose account
                // has no match, are left unchanged.
                foreach (DataRow dtr in DataSet.Tables["AMOUNT_BALANCE"].Rows)
                {
                    dvUnitConversion = new DataView(DataSet.Tables["AMOUNT_REFE"], "ACCOUNT_ID = '"
                         + dtr["ACCOUNT_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);

                    if (dvUnitConversion.Count != 0)
                    {
                        if (dtr["ITEM_ID"].ToString() == string.Empty)
                        {
                            dtr["ITEM_ID"] = dvUnitConversion[0]["ITEM_ID"];
                        }
                    }


                }
                // The grouping has ORGANIZATION_ID, ACCOUNT_ID and ITEM_ID as keys, so the eight
                // stacked query results can be combined into one row per account and item before
                // netting.
                Functions.GroupTableAllowZero(DataSet, "AMOUNT_BALANCE"
                 , "AMOUNT_BALANCE"
                 , "ORGANIZATION_ID,ACCOUNT_ID,ITEM_ID"
                 , "AMOUNT_DEBIT_CURRENT,AMOUNT_ORIG_DEBIT_CURRENT,AMOUNT_EXTRA_DEBIT_CURRENT,AMOUNT_CREDIT_CURRENT,AMOUNT_ORIG_CREDIT_CURRENT,AMOUNT_EXTRA_CREDIT_CURRENT,AMOUNT_DEBIT_PREV,AMOUNT_ORIG_DEBIT_PREV,AMOUNT_EXTRA_DEBIT_PREV,AMOUNT_CREDIT_PREV,AMOUNT_ORIG_CREDIT_PREV,AMOUNT_EXTRA_CREDIT_PREV");

                // Nets debit against credit on each row according to the account's balance type.
                // Each amount kind (AMOUNT, AMOUNT_ORIG, AMOUNT_EXTRA) is netted separately, and
                // current and previous are handled apart.
                foreach (DataRow dtr in DataSet.Tables["AMOUNT_BALANCE"].Rows)
                {
                    string AccountId = dtr["ACCOUNT_ID"].ToString();
                    string debCredKT = Dm_Account.GetBalanceType(GARRERIAMain, dtbAcc, AccountId);
                    // Two-sided accounts keep the net on whichever side it falls, as a positive
                    // number. Debit 500 and credit 800 give tongcong = -300, so debit becomes 0
                    // and credit 300.
                    if (debCredKT == DebitCredit.DEBCRD)
                    {
                        decimal tongcong = (decimal)dtr["AMOUNT_DEBIT_CURRENT"] - (decimal)dtr["AMOUNT_CREDIT_CURRENT"];

                        dtr["AMOUNT_DEBIT_CURRENT"] = (tongcong >= 0) ? tongcong : 0;
                        dtr["AMOUNT_CREDIT_CURRENT"] = (tongcong >= 0) ? 0 : tongcong * (-1);

                        tongcong = (decimal)dtr["AMOUNT_ORIG_DEBIT_CURRENT"] - (decimal)dtr["AMOUNT_ORIG_CREDIT_CURRENT"];
                        dtr["AMOUNT_ORIG_DEBIT_CURRENT"] = (tongcong >= 0) ? tongcong : 0;
                        dtr["AMOUNT_ORIG_CREDIT_CURRENT"] = (tongcong >= 0) ? 0 : tongcong * (-1);

                        tongcong = (decimal)dtr["AMOUNT_EXTRA_DEBIT_CURRENT"] - (decimal)dtr["AMOUNT_EXTRA_CREDIT_CURRENT"];
                        dtr["AMOUNT_EXTRA_DEBIT_CURRENT"] = (tongcong >= 0) ? tongcong : 0;
                        dtr["AMOUNT_EXTRA_CREDIT_CURRENT"] = (tongcong >= 0) ? 0 : tongcong * (-1);

                        tongcong = (decimal)dtr["AMOUNT_DEBIT_PREV"] - (decimal)dtr["AMOUNT_CREDIT_PREV"];
                        dtr["AMOUNT_DEBIT_PREV"] = (tongcong >= 0) ? tongcong : 0;
                        dtr["AMOUNT_CREDIT_PREV"] = (tongcong >= 0) ? 0 : tongcong * (-1);

                        tongcong = (decimal)dtr["AMOUNT_ORIG_DEBIT_PREV"] - (decimal)dtr["AMOUNT_ORIG_CREDIT_PREV"];
                        dtr["AMOUNT_ORIG_DEBIT_PREV"] = (tongcong >= 0) ? tongcong : 0;
                        dtr["AMOUNT_ORIG_CREDIT_PREV"] = (tongcong >= 0) ? 0 : tongcong * (-1);

                        tongcong = (decimal)dtr["AMOUNT_EXTRA_DEBIT_PREV"] - (decimal)dtr["AMOUNT_EXTRA_CREDIT_PREV"];
                        dtr["AMOUNT_EXTRA_DEBIT_PREV"] = (tongcong >= 0) ? tongcong : 0;
                        dtr["AMOUNT_EXTRA_CREDIT_PREV"] = (tongcong >= 0) ? 0 : tongcong * (-1);


                    }
                    else if (debCredKT == DebitCredit.DEB)
                    {
                        // Debit-type accounts keep debit minus credit on the debit side even when
                        // it is negative. Debit 500 and credit 800 leave debit at -300 and credit
                        // at 0.
                        dtr["AMOUNT_DEBIT_CURRENT"] = (decimal)dtr["AMOUNT_DEBIT_CURRENT"] - (decimal)dtr["AMOUNT_CREDIT_CURRENT"];
                        dtr["AMOUNT_CREDIT_CURRENT"] = 0;

                        dtr["AMOUNT_ORIG_DEBIT_CURRENT"] = (decimal)dtr["AMOUNT_ORIG_DEBIT_CURRENT"] - (decimal)dtr["AMOUNT_ORIG_CREDIT_CURRENT"];
                        dtr["AMOUNT_ORIG_CREDIT_CURRENT"] = 0;

                        dtr["AMOUNT_EXTRA_DEBIT_CURRENT"] = (decimal)dtr["AMOUNT_EXTRA_DEBIT_CURRENT"] - (decimal)dtr["AMOUNT_EXTRA_CREDIT_CURRENT"];
                        dtr["AMOUNT_EXTRA_CREDIT_CURRENT"] = 0;

                        dtr["AMOUNT_DEBIT_PREV"] = (decimal)dtr["AMOUNT_DEBIT_PREV"] - (decimal)dtr["AMOUNT_CREDIT_PREV"];
                        dtr["AMOUNT_CREDIT_PREV"] = 0;

                        dtr["AMOUNT_ORIG_DEBIT_PREV"] = (decimal)dtr["AMOUNT_ORIG_DEBIT_PREV"] - (decimal)dtr["AMOUNT_ORIG_CREDIT_PREV"];
                        dtr["AMOUNT_ORIG_CREDIT_PREV"] = 0;


                        dtr["AMOUNT_EXTRA_DEBIT_PREV"] = (decimal)dtr["AMOUNT_EXTRA_DEBIT_PREV"] - (decimal)dtr["AMOUNT_EXTRA_CREDIT_PREV"];
                        dtr["AMOUNT_EXTRA_CREDIT_PREV"] = 0;
                    }
                    else
                    {
                        // Any other balance type keeps credit minus debit on the credit side,
                        // which can also be negative, and sets the debit side to 0.
                        dtr["AMOUNT_CREDIT_CURRENT"] = (decimal)dtr["AMOUNT_CREDIT_CURRENT"] - (decimal)dtr["AMOUNT_DEBIT_CURRENT"];
                        dtr["AMOUNT_DEBIT_CURRENT"] = 0;

                        dtr["AMOUNT_ORIG_CREDIT_CURRENT"] = (decimal)dtr["AMOUNT_ORIG_CREDIT_CURRENT"] - (decimal)dtr["AMOUNT_ORIG_DEBIT_CURRENT"];
                        dtr["AMOUNT_ORIG_DEBIT_CURRENT"] = 0;



                        dtr["AMOUNT_EXTRA_CREDIT_CURRENT"] = (decimal)dtr["AMOUNT_EXTRA_CREDIT_CURRENT"] - (decimal)dtr["AMOUNT_EXTRA_DEBIT_CURRENT"];
                        dtr["AMOUNT_EXTRA_DEBIT_CURRENT"] = 0;

                        dtr["AMOUNT_CREDIT_PREV"] = (decimal)dtr["AMOUNT_CREDIT_PREV"] - (decimal)dtr["AMOUNT_DEBIT_PREV"];
                        dtr["AMOUNT_DEBIT_PREV"] = 0;


                        dtr["AMOUNT_ORIG_CREDIT_PREV"] = (decimal)dtr["AMOUNT_ORIG_CREDIT_PREV"] - (decimal)dtr["AMOUNT_ORIG_DEBIT_PREV"];
                        dtr["AMOUNT_ORIG_DEBIT_PREV"] = 0;

                        dtr["AMOUNT_EXTRA_CREDIT_PREV"] = (decimal)dtr["AMOUNT_EXTRA_CREDIT_PREV"] - (decimal)dtr["AMOUNT_EXTRA_DEBIT_PREV"];
                        dtr["AMOUNT_EXTRA_DEBIT_PREV"] = 0;
                    }
                }

                // The second grouping drops ACCOUNT_ID from the key, so every account balance of
                // one item in one organization merges into a single row for the lookup below.
                Functions.GroupTableAllowZero(DataSet, "AMOUNT_BALANCE"
               , "AMOUNT_BALANCE"
               , "ORGANIZATION_ID,ITEM_ID"
                  , "AMOUNT_DEBIT_CURRENT,AMOUNT_ORIG_DEBIT_CURRENT,AMOUNT_EXTRA_DEBIT_CURRENT,AMOUNT_CREDIT_CURRENT,AMOUNT_ORIG_CREDIT_CURRENT,AMOUNT_EXTRA_CREDIT_CURRENT,AMOUNT_DEBIT_PREV,AMOUNT_ORIG_DEBIT_PREV,AMOUNT_EXTRA_DEBIT_PREV,AMOUNT_CREDIT_PREV,AMOUNT_ORIG_CREDIT_PREV,AMOUNT_EXTRA_CREDIT_PREV");


                // AmountCu and AmountPrev hold the running totals as they were before this pass
                // adds to them.
                decimal AmountCu = 0;
                decimal AmountPrev = 0;
                foreach (DataRow dtrw in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // Matches a template row's VB_ID against the balance ITEM_ID within the same
                    // organization and reads only the first matching row.
                    dvUnitConversion = new DataView(DataSet.Tables["AMOUNT_BALANCE"], "ITEM_ID = '"
                        + dtrw["VB_ID"].ToString().Trim()
                        + "' AND ORGANIZATION_ID = '" + dtrw["ORGANIZATION_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);

                    if (dvUnitConversion.Count != 0)
                    {
                        // On the opening pass the matched balance becomes the opening amount, and
                        // the monthly columns for this pass are set to 0.
                        if (DayStart == -1)
                        {
                            // Takes the credit side when it is non-zero and the debit side
                            // otherwise. Credit 250 with debit 0 gives 250, and credit 0 with
                            // debit 400 gives 400.
                            if (Convert.ToDecimal(dvUnitConversion[0]["AMOUNT_CREDIT_CURRENT"]) == 0)
                            {
                                dtrw["AMOUNT_BEGINING_CURRENT" + ReportPeriod.DayStart.Month] = dvUnitConversion[0]["AMOUNT_DEBIT_CURRENT"];
                            }
                            else
                            {
                                dtrw["AMOUNT_BEGINING_CURRENT" + ReportPeriod.DayStart.Month] = dvUnitConversion[0]["AMOUNT_CREDIT_CURRENT"];
                            }

                            if (Convert.ToDecimal(dvUnitConversion[0]["AMOUNT_CREDIT_PREV"]) == 0)
                            {
                                dtrw["AMOUNT_BEGINING_PREV" + ReportPeriod.DayStart.Month] = dvUnitConversion[0]["AMOUNT_DEBIT_PREV"];
                            }
                            else
                            {
                                dtrw["AMOUNT_BEGINING_PREV" + ReportPeriod.DayStart.Month] = dvUnitConversion[0]["AMOUNT_CREDIT_PREV"];
                            }

                            // Holds for every pass except the extra final one, whose monthly
                            // columns were never created.
                            if (timeMonth != Convert.ToInt16(lastMonth + 1))
                            {
                                dtrw["AMOUNT_ENDING_CURRENT" + timeMonth] = 0;
                                dtrw["AMOUNT_ENDING_PREV" + timeMonth] = 0;
                            }
                        }
                        else
                        {
                            // Later passes store the balance in the column named after timeMonth,
                            // which is one month ahead of the month the balance closes. With a
                            // January start, the pass with timeMonth 2 holds the balance through
                            // the end of January in AMOUNT_ENDING_CURRENT2.
                            if (timeMonth != Convert.ToInt16(lastMonth + 1))
                            {
                                if (Convert.ToDecimal(dvUnitConversion[0]["AMOUNT_CREDIT_CURRENT"]) == 0)
                                {
                                    dtrw["AMOUNT_ENDING_CURRENT" + timeMonth] = dvUnitConversion[0]["AMOUNT_DEBIT_CURRENT"];
                                }
                                else
                                {
                                    dtrw["AMOUNT_ENDING_CURRENT" + timeMonth] = dvUnitConversion[0]["AMOUNT_CREDIT_CURRENT"];
                                }

                                if (Convert.ToDecimal(dvUnitConversion[0]["AMOUNT_CREDIT_PREV"]) == 0)
                                {
                                    dtrw["AMOUNT_ENDING_PREV" + timeMonth] = dvUnitConversion[0]["AMOUNT_DEBIT_PREV"];
                                }
                                else
                                {
                                    dtrw["AMOUNT_ENDING_PREV" + timeMonth] = dvUnitConversion[0]["AMOUNT_CREDIT_PREV"];
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no matching balance row, the opening columns and this pass's
                        // monthly columns are set to 0, on the opening pass and on later passes
                        // alike.
                        dtrw["AMOUNT_BEGINING_CURRENT" + ReportPeriod.DayStart.Month] = 0;
                        dtrw["AMOUNT_BEGINING_PREV" + ReportPeriod.DayStart.Month] = 0;

                        if (timeMonth != Convert.ToInt16(lastMonth + 1))
                        {
                            dtrw["AMOUNT_ENDING_CURRENT" + timeMonth] = 0;
                            dtrw["AMOUNT_ENDING_PREV" + timeMonth] = 0;
                        }
                    }



                    // Takes UNIT_PRICE_ORIG from the first current price row for the item, or 0
                    // when the item has none for this pass's window.
                    dvItem = new DataView(DataSet.Tables["PRICEHT_CURRENT"], "ITEM_ID = '"
                        + dtrw["VB_ID"].ToString().Trim()
                        + "' ", "", DataViewRowState.CurrentRows);

                    if (dvItem.Count != 0)
                    {
                        dtrw["PRICE_CURRENT"] = dvItem[0]["UNIT_PRICE_ORIG"];
                    }
                    else
                    {
                        dtrw["PRICE_CURRENT"] = 0;
                    }

                    // The same lookup in PRICEHT_PREV gives the previous-year price.
                    dvItem = new DataView(DataSet.Tables["PRICEHT_PREV"], "ITEM_ID = '"
                        + dtrw["VB_ID"].ToString().Trim()
                        + "' ", "", DataViewRowState.CurrentRows);

                    if (dvItem.Count != 0)
                    {
                        dtrw["PRICE_PREV"] = dvItem[0]["UNIT_PRICE_ORIG"];
                    }
                    else
                    {
                        dtrw["PRICE_PREV"] = 0;
                    }

                    // Adds the opening amount plus this pass's monthly balance to the running
                    // total. With opening 1000 on each pass, pass 1 adds 1000. Pass 2 adds 1000 +
                    // 1200 and pass 3 adds 1000 + 800, which brings the total to 5000.
                    if (timeMonth != Convert.ToInt16(lastMonth + 1))
                    {
                        AmountCu = (decimal)dtrw["AMOUNT_ENDING_CURRENT"];
                        AmountPrev = (decimal)dtrw["AMOUNT_ENDING_PREV"];

                        dtrw["AMOUNT_ENDING_CURRENT"] = AmountCu + (decimal)dtrw["AMOUNT_BEGINING_CURRENT" + ReportPeriod.DayStart.Month] + (decimal)dtrw["AMOUNT_ENDING_CURRENT" + timeMonth];
                        dtrw["AMOUNT_ENDING_PREV"] = AmountPrev + (decimal)dtrw["AMOUNT_BEGINING_PREV" + ReportPeriod.DayStart.Month] + (decimal)dtrw["AMOUNT_ENDING_PREV" + timeMonth];
                    }
                }


                // Time is raised before the quantity loop, so on the final pass of a January to
                // March period it equals 4, the number of passes.
                DayStart = DayStart + 1;
                Time = Time + 1;

                // Quantities are worked out again on every pass, each time overwriting the last,
                // so the values left after the final pass are the result. Where a price is 0, the
                // column keeps whatever an earlier pass wrote.
                foreach (DataRow dtrw in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    if ((decimal)dtrw["PRICE_CURRENT"] != 0)
                    {
                        // The running total plus the opening amount, divided by price and by Time.
                        // For the example above with price 50 on the final pass, (5000 + 1000) /
                        // 50 / 4 = 30.
                        dtrw["QUANTITY_ENDING_CURRENT"] = ((decimal)dtrw["AMOUNT_ENDING_CURRENT"] + (decimal)dtrw["AMOUNT_BEGINING_CURRENT" + ReportPeriod.DayStart.Month]) / (decimal)dtrw["PRICE_CURRENT"] / Time;
                    }

                    if ((decimal)dtrw["PRICE_PREV"] != 0)
                    {
                        dtrw["QUANTITY_ENDING_PREV"] = ((decimal)dtrw["AMOUNT_ENDING_PREV"] + (decimal)dtrw["AMOUNT_BEGINING_PREV" + ReportPeriod.DayStart.Month]) / (decimal)dtrw["PRICE_PREV"] / Time;
                    }


                    // A zero conversion rate leaves both averages at their earlier value, so
                    // division by zero is avoided. The ending quantity is also checked before it
                    // is used as a divisor.
                    if ((decimal)dtrw["CONVERSION_RATE"] != 0)
                    {
                        if ((decimal)dtrw["QUANTITY_ENDING_CURRENT"] != 0)
                        {
                            // Sale quantity divided by rate and by ending quantity. With 1200
                            // sold, rate 12 and ending quantity 5, 1200 / 12 / 5 = 20.
                            dtrw["QUANTITY_AVG_CURRENT"] = (decimal)dtrw["QUANTITY_CURRENT"] / (decimal)dtrw["CONVERSION_RATE"] / (decimal)dtrw["QUANTITY_ENDING_CURRENT"];
                        }

                        if ((decimal)dtrw["QUANTITY_ENDING_PREV"] != 0)
                        {
                            dtrw["QUANTITY_AVG_PREV"] = (decimal)dtrw["QUANTITY_PREV"] / (decimal)dtrw["CONVERSION_RATE"] / (decimal)dtrw["QUANTITY_ENDING_PREV"];
                        }
                    }

                    if ((decimal)dtrw["QUANTITY_AVG_CURRENT"] != 0)
                    {
                        // Sale quantity divided by the average, then multiplied by the rate.
                        // Continuing the example, 1200 / 20 * 12 = 720.
                        dtrw["QUANTITY_ROTATION_CURRENT"] = (decimal)dtrw["QUANTITY_CURRENT"] / (decimal)dtrw["QUANTITY_AVG_CURRENT"] * (decimal)dtrw["CONVERSION_RATE"];
                    }
                    if ((decimal)dtrw["QUANTITY_AVG_PREV"] != 0)
                    {
                        dtrw["QUANTITY_ROTATION_PREV"] = (decimal)dtrw["QUANTITY_PREV"] / (decimal)dtrw["QUANTITY_AVG_PREV"] * (decimal)dtrw["CONVERSION_RATE"];
                    }

                    // Current rotation as a percentage of previous rotation. Rotations of 720 and
                    // 600 give 120. The cell stays 0 when previous rotation is 0.
                    if ((decimal)dtrw["QUANTITY_ROTATION_PREV"] != 0)
                    {
                        dtrw["PERCENT"] = (decimal)dtrw["QUANTITY_ROTATION_CURRENT"] / (decimal)dtrw["QUANTITY_ROTATION_PREV"] * 100;
                    }
                }

                // These tables are emptied so the next pass's LoadDataSet calls start from no rows
                // instead of adding to this pass's data.
                DataSet.Tables["PRICEHT_CURRENT"].Clear();
                DataSet.Tables["PRICEHT_PREV"].Clear();
                DataSet.Tables["AMOUNT_BALANCE"].Clear();
            }

			// Marks every added and changed template row as unchanged, so the finished table
			// carries no pending row states.
			DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            // Empties the scratch tables loaded during the method. Template_Table_Tmp is left
            // filled as the output.
            DataSet.Tables["AMOUNT_BALANCE"].Clear();
            DataSet.Tables["AMOUNT_REFE"].Clear();
            DataSet.Tables["UNIT_CONVERSION"].Clear();
            DataSet.Tables["PRICEHT_CURRENT"].Clear();
            DataSet.Tables["PRICEHT_PREV"].Clear();
            // dtb_Item is emptied once every name has been copied into ITEM_VB_NAME.
            dtb_Item.Clear(); 
        }
    }
}

/*
 * Builds a data table for a report that, for four groups of accounts, puts opening balances and
 * monthly debit and credit movements for the current year beside the same figures one year
 * earlier. GetData clears the shared DataSet and runs ProgressData once per group, passing a type
 * code and an account filter. ProgressData runs twelve SQL queries whose rows all land in the one
 * "SOURCE" table, then groups that table on its key columns. Every query also reads FieldList,
 * FilterString and ReportPeriod, so SetParemeter has to run before GetData.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Sale
{
    public class QT07BGas
    {
        /// <summary>
        /// Comma-separated column list placed into every SELECT and GROUP BY, and into the key list
        /// given to GroupTable. With its empty default the SELECT would read "'' as TIME,
        /// ,SUM(...)", so it must be set to at least one column first.
        /// </summary>
        public static string FieldList =string.Empty;
        /// <summary>
        /// SQL predicate inserted after "AND" in every query's WHERE clause, so it must be a
        /// complete condition; left empty, the clause would read "AND  AND".
        /// </summary>
        public static string FilterString =string.Empty;
        /// <summary>
        /// Only DayEnd is read: it closes the current-year movement range, and a shifted copy
        /// closes the prior-year one.
        /// </summary>
        public static ReportPeriod ReportPeriod;
        /// <summary>
        /// Shared by every call to the class: GetData replaces it, and each ProgressData call adds
        /// rows to its "SOURCE" table.
        /// </summary>
        public static DataSet dataset;

        /// <summary>
        /// Stores the column list, filter and period in the static fields, where they stay for
        /// every later GetData call until this is called again.
        /// </summary>
        public static void SetParemeter(string fieldlist, string filterstring,ReportPeriod reportperiod)
        {
            FieldList = fieldlist;
            FilterString = filterstring;
            ReportPeriod = reportperiod;
        }

        /// <summary>
        /// Each account argument is a SQL predicate, not a bare id, since ProgressData inserts it
        /// after "AND" in each WHERE clause.
        /// </summary>
        public static DataTable GetData(GARRERIAMain garreriaMain, string account_id_gas_binh, string account_id_gas_roi, string account_id_vb, string account_id_khac)
        {
            // A new DataSet keeps rows from an earlier report out of this one, because every load
            // below adds to the same table.
            dataset = new DataSet();


            // Each call tags its rows with a DATA_TYPE code, so rows from the four account groups
            // stay apart even when all other key columns match.
            ProgressData(garreriaMain, "GB", account_id_gas_binh);
            ProgressData(garreriaMain, "GR", account_id_gas_roi);
            ProgressData(garreriaMain, "GVB", account_id_vb);
            ProgressData(garreriaMain, "KHAC", account_id_khac);
           
            // This is the table that all twelve queries of each of the four calls loaded into,
            // after the last GroupTable pass.
            return dataset.Tables["SOURCE"];
        }

        /// <summary>
        /// Runs twelve queries for one account group, in three pairs for the current year and three
        /// pairs for the prior year. Each pair is a debit query and a credit query. Every query
        /// returns the same columns in the same order: SOURCE, PARENT_ID, DATA_TYPE, FONT_BOLD,
        /// MONTH, TIME, the FieldList columns, then nine amount columns. This is what lets them all
        /// load into one table. Debits keep their sign and credits are negated, so summing AMOUNT
        /// gives debit minus credit: a debit of 100 and a credit of 30 net to 70.
        /// </summary>
        private static void ProgressData(GARRERIAMain garreriaMain, string datatype, string filteracc)
        {

            #region SELECT DEB IN BALANCE

            // First part of the current-year opening balance: debit rows from BALANCE_VIEW dated
            // up to DayStartOfFirstYear. PARENT_ID is the first character of ORGANIZATION_ID
            // followed by five zeros, so "A12345" becomes "A00000". The movement columns are built
            // as SUM(x*0), which fills them with zero but keeps them numeric, so they line up with
            // the movement queries.
            string strSQL11 = "select 'BEGINYEAR' as SOURCE"
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                            + ",1 as MONTH"
                            + ",'' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG) AS AMOUNT_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG"

                            + "  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND "
                            + FilterString
                            + " AND " + filteracc
                            + " AND TRAN_DATE <= " + garreriaMain.DayStartOfFirstYear.ParseDate()
                            + " GROUP BY " + FieldList 
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";

            DbCommand dbCommand11 = garreriaMain.DbMain.GetSqlStringCommand(strSQL11);
            // Loading under the same table name puts these rows into the one "SOURCE" table that
            // the later queries also fill.
            garreriaMain.DbMain.LoadDataSet(dbCommand11, dataset, "SOURCE");

            #endregion

            #region SELECT CRD IN BALANCE

            // Credit side of the BALANCE_VIEW opening balance, with all three amounts negated. Its
            // GROUP BY also includes MONTH(TRAN_DATE), so one key can return several rows, each
            // with MONTH set to the constant 1.
            string strSQL12 = "select 'BEGINYEAR' as SOURCE"
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                            + ",1 as MONTH"
                            + ", '' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT * (-1)) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG"

                            + "  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND "
                            + FilterString
                            + " AND " + filteracc
                            + " AND TRAN_DATE <= " + garreriaMain.DayStartOfFirstYear.ParseDate()
                            + " GROUP BY " + FieldList
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";


            DbCommand dbCommand12 = garreriaMain.DbMain.GetSqlStringCommand(strSQL12);
            garreriaMain.DbMain.LoadDataSet(dbCommand12, dataset, "SOURCE");

            #endregion

            #region SELECT DEB IN LEDGER

            // Adds ledger debits dated from DayStartOfFirstYear up to, but not including,
            // DayStartOfCurrentYear. These rows carry the BEGINYEAR tag too, so after grouping
            // they add to the balance-view rows to give the opening balance at the start of the
            // current year.
            string strSQL21 = "select 'BEGINYEAR' as SOURCE"
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                            + ",1 as MONTH"
                            + ", '' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG) AS AMOUNT_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG"

                            + "  from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND "
                            + FilterString
                            + " AND " + filteracc
                            + " AND TRAN_DATE >= " + garreriaMain.DayStartOfFirstYear.ParseDate()
                            + " AND TRAN_DATE <" + garreriaMain.DayStartOfCurrentYear.ParseDate()
                            + " GROUP BY " + FieldList 
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";

            DbCommand dbCommand21 = garreriaMain.DbMain.GetSqlStringCommand(strSQL21);
            garreriaMain.DbMain.LoadDataSet(dbCommand21, dataset, "SOURCE");

            #endregion

            #region SELECT CRD IN LEDGER

            // Ledger credits over the same range as the query above, negated so they reduce the
            // opening balance.
            string strSQL22 = "select 'BEGINYEAR' as SOURCE"
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                            + ",1 as MONTH"
                            + ", '' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT * (-1)) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG"
                            + ",  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG"
                            + ",  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG"
                            + "  from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'"
                            + "AND " + FilterString
                            + " AND "+filteracc
                            + " AND TRAN_DATE >= " + garreriaMain.DayStartOfFirstYear.ParseDate()
                            + " AND TRAN_DATE < " + garreriaMain.DayStartOfCurrentYear.ParseDate()
                            + " GROUP BY " + FieldList 
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";
            garreriaMain.DbMain.LoadDataSet(garreriaMain.DbMain.GetSqlStringCommand(strSQL22), dataset, "SOURCE");

            #endregion

            #region SELECT DEB IN LEDGER PS IN YEAR (FROM 1 TO MONTH OF TIME ID)

            // Current-year debit movements from the first day of the current year through
            // ReportPeriod.DayEnd, one row per month. MONTH comes from TRAN_DATE, so each month
            // keeps its own key. The debit amount fills both AMOUNT and AMOUNT_DEBIT_PS, and the
            // credit movement columns are zero.
            string strSQL31 = "select 'PS' as SOURCE"
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                            + ",MONTH(TRAN_DATE) as MONTH"
                            + ", '' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG) AS AMOUNT_ORIG"

                            + ",  SUM(AMOUNT) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG"

                            + "  from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "'"
                            + " AND " + FilterString
                            + " AND " + filteracc
                            + " AND TRAN_DATE >= " + garreriaMain.DayStartOfCurrentYear.ParseDate()
                            + " AND TRAN_DATE <=" + ReportPeriod.DayEnd.ParseDate()
                            + " GROUP BY " + FieldList
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";

            DbCommand dbCommand31 = garreriaMain.DbMain.GetSqlStringCommand(strSQL31);
            garreriaMain.DbMain.LoadDataSet(garreriaMain.DbMain.GetSqlStringCommand(strSQL31), dataset, "SOURCE");

            #endregion

            #region SELECT CRD IN LEDGER  PS IN YEAR (FROM 1 TO MONTH OF TIME ID)

            // Credit counterpart: AMOUNT is negated so the month's net is right, but
            // AMOUNT_CREDIT_PS holds the positive credit total for display.
            string strSQL32 = "select 'PS' as SOURCE"
                          + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                            + ",MONTH(TRAN_DATE) as MONTH"
                              + ", '' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT * (-1)) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG"
                            + ",  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG"
                            + ",  SUM(AMOUNT) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG"

                            + "  from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'"
                            + "AND " + FilterString
                            + " AND " + filteracc
                            + " AND TRAN_DATE >= " + garreriaMain.DayStartOfCurrentYear.ParseDate()
                            + " AND TRAN_DATE <= " + ReportPeriod.DayEnd.ParseDate()
                            + " GROUP BY " + FieldList
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";
            garreriaMain.DbMain.LoadDataSet(garreriaMain.DbMain.GetSqlStringCommand(strSQL32), dataset, "SOURCE");

            #endregion



            #region SO SANH VOI NAM TRUOC
            #region SELECT DEB IN BALANCE

            // Opening balance for the prior-year comparison starts from the same BALANCE_VIEW
            // debit filter as the current year. These rows differ only in the BEGINYEAR_LASTYEAR
            // tag, which keeps them apart when grouped.
            string strSQL41 = "select 'BEGINYEAR_LASTYEAR' as SOURCE"
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                            + ",1 as MONTH"
                            + ",'' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG) AS AMOUNT_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG"

                            + "  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND "
                            + FilterString
                            + " AND " + filteracc
                            + " AND TRAN_DATE <= " + garreriaMain.DayStartOfFirstYear.ParseDate()
                            + " GROUP BY " + FieldList
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";


            DbCommand dbCommand41 = garreriaMain.DbMain.GetSqlStringCommand(strSQL41);
            garreriaMain.DbMain.LoadDataSet(dbCommand41, dataset, "SOURCE");

            #endregion

            #region SELECT CRD IN BALANCE

            // Credit side of the prior-year BALANCE_VIEW figure, negated, with the same extra
            // MONTH(TRAN_DATE) grouping as the current-year credit query.
            string strSQL42 = "select 'BEGINYEAR_LASTYEAR' as SOURCE"
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                             + ",1 as MONTH"
                              + ", '' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT * (-1)) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG"

                            + "  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND "
                            + FilterString
                            + " AND " + filteracc
                            + " AND TRAN_DATE <= " + garreriaMain.DayStartOfFirstYear.ParseDate()
                            + " GROUP BY "  + FieldList
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";

            DbCommand dbCommand42 = garreriaMain.DbMain.GetSqlStringCommand(strSQL42);
            garreriaMain.DbMain.LoadDataSet(dbCommand42, dataset, "SOURCE");

            #endregion

            #region SELECT DEB IN LEDGER

            // Ledger debits from DayStartOfFirstYear up to the start of the year before the
            // current one. The end date comes from DayStartOfCurrentYear.AddYears(-1), so one year
            // fewer of movements goes into the prior-year opening balance.
            string strSQL51 = "select 'BEGINYEAR_LASTYEAR' as SOURCE"
                           + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                            + ",1 as MONTH"
                            + ", '' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG) AS AMOUNT_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG"

                            + "  from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND "
                            + FilterString
                            + " AND " + filteracc
                            + " AND TRAN_DATE >= " + garreriaMain.DayStartOfFirstYear.ParseDate()
                            + " AND TRAN_DATE <" + garreriaMain.DayStartOfCurrentYear.AddYears(-1).ParseDate()
                            + " GROUP BY " + FieldList
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";

            DbCommand dbCommand51 = garreriaMain.DbMain.GetSqlStringCommand(strSQL51);
            garreriaMain.DbMain.LoadDataSet(garreriaMain.DbMain.GetSqlStringCommand(strSQL51), dataset, "SOURCE");

            #endregion

            #region SELECT CRD IN LEDGER

            // Ledger credits over the same shortened range, negated, completing the prior-year
            // opening balance.
            string strSQL52 = "select 'BEGINYEAR_LASTYEAR' as SOURCE"
                          + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                            + ",1 as MONTH"
                            + ", '' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT * (-1)) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG"

                            + "  from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'"
                            + "AND " + FilterString
                            + " AND " + filteracc
                            + " AND TRAN_DATE >= " + garreriaMain.DayStartOfFirstYear.ParseDate()
                            + " AND TRAN_DATE < " + garreriaMain.DayStartOfCurrentYear.AddYears(-1).ParseDate()
                            + " GROUP BY " + FieldList
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";
            garreriaMain.DbMain.LoadDataSet(garreriaMain.DbMain.GetSqlStringCommand(strSQL52), dataset, "SOURCE");

            #endregion

            #region SELECT DEB IN LEDGER PS IN YEAR (FROM 1 TO MONTH OF TIME ID)

            // Prior-year monthly debit movements, tagged PS_LASTYEAR, from the first day of the
            // prior year to DayEnd moved back one year. The move adds a day, steps back a year,
            // then subtracts a day, so a month-end maps to a month-end. If DayEnd is the 28th of
            // February and the prior year is a leap year, this gives the 1st of March, then the
            // 1st of March a year earlier, then the 29th of February.
            string strSQL61 = "select 'PS_LASTYEAR' as SOURCE"
                          + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                            + ",MONTH(TRAN_DATE) as MONTH"
                            + ", '' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG) AS AMOUNT_ORIG"

                            + ",  SUM(AMOUNT) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG"

                            + "  from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "'"
                            + " AND " + FilterString
                            + " AND " + filteracc
                            + " AND TRAN_DATE >= " + garreriaMain.DayStartOfCurrentYear.AddYears(-1).ParseDate()
                            + " AND TRAN_DATE <=" + ReportPeriod.DayEnd.AddDays(1).AddYears(-1).AddDays(-1).ParseDate()
                            + " GROUP BY " + FieldList
                             + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";

            DbCommand dbCommand61 = garreriaMain.DbMain.GetSqlStringCommand(strSQL61);
            garreriaMain.DbMain.LoadDataSet(garreriaMain.DbMain.GetSqlStringCommand(strSQL61), dataset, "SOURCE");

            #endregion

            #region SELECT CRD IN LEDGER  PS IN YEAR (FROM 1 TO MONTH OF TIME ID)

            // Prior-year credit movements over the same shifted range: AMOUNT is negated and
            // AMOUNT_CREDIT_PS holds the positive total, as in the current-year credit query.
            string strSQL62 = "select 'PS_LASTYEAR' as SOURCE"
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID"
                            + ",'" + datatype + "' as DATA_TYPE,"
                            + " 0 as FONT_BOLD"
                            + ",MONTH(TRAN_DATE) as MONTH"
                              + ", '' as TIME, "
                            + FieldList
                            + ",SUM(AMOUNT * (-1)) AS AMOUNT"
                            + ",SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA"
                            + ",SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG"

                            + ",  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS"
                            + ",SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG"

                            + ",  SUM(AMOUNT) AS AMOUNT_CREDIT_PS"
                            + ",SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA"
                            + ",SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG"

                            + "  from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'"
                            + "AND " + FilterString
                            + " AND " + filteracc
                            + " AND TRAN_DATE >= " + garreriaMain.DayStartOfCurrentYear.AddYears(-1).ParseDate()
                            + " AND TRAN_DATE <= " + ReportPeriod.DayEnd.AddDays(1).AddYears(-1).AddDays(-1).ParseDate()
                            + " GROUP BY " + FieldList 
                            + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";
            garreriaMain.DbMain.LoadDataSet(garreriaMain.DbMain.GetSqlStringCommand(strSQL62), dataset, "SOURCE");

            #endregion

            #endregion



            // Called with "SOURCE" as both table names, the fixed label columns plus FieldList as
            // keys, and the three net amount columns. It runs at the end of each ProgressData
            // call, so each pass covers every row loaded so far, from earlier account groups as
            // well as this one.
            GARRERIA.Base.Utilities.Functions.GroupTable(dataset, "SOURCE", "SOURCE", "SOURCE,PARENT_ID,DATA_TYPE,FONT_BOLD,MONTH,TIME," + FieldList, "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG");


        }
    }
}

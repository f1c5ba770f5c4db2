/*
 * Builds an asset journal report for one transaction id: about ten queries against ASSET_VIEW,
 * some joined to ASSET_DEP, load rows into the single table named by Template_Table_Tmp. Each
 * query fills one group of amount columns (beginning, increase, decrease, depreciation, year
 * depreciation) and returns zero placeholders for the rest. The query windows are cut by
 * ReportPeriod dates and narrowed by FilterString and TRAN_ID. Two helper tables follow: TMP holds
 * depreciation-month counts and TBL_BEGIN holds opening values. A loop then adds derived columns
 * row by row, and the table is grouped by ASSET_NO, ASSET_ID and DEP_LENGTH. The transaction id
 * must be set by a constructor before CalculateReport runs.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Asset
{
    /// <summary>
    /// Marked serializable; an instance carries the transaction id and, when built through the
    /// two-argument constructor, the Asset_View table loaded at construction time.
    /// </summary>
    [Serializable]
    public class Rpt_AssetJournal : GARRERIAReport
    {
        /// <summary>
        /// Points at the "Asset_View" table that the two-argument constructor loads into the base
        /// DataSet; the three-argument constructor leaves it null.
        /// </summary>
        private DataTable asset_view;

        /// <summary>
        /// Raw transaction id as passed to a constructor; every query reads it through TranIdSql
        /// rather than directly.
        /// </summary>
        private string mTranID = string.Empty;

        /// <summary>
        /// Doubles each apostrophe so the id can sit inside a single-quoted SQL literal, e.g. A'B
        /// becomes A''B. A null id stays null, and string concatenation then turns it into
        /// TRAN_ID='' in each query.
        /// </summary>
        private string TranIdSql
        {
            get { return mTranID == null ? null : mTranID.Replace("'", "''"); }
        }

        /// <summary>
        /// Takes the report code from the caller and only stores the id; unlike the other
        /// constructor, it runs no query, so asset_view stays null.
        /// </summary>
        public Rpt_AssetJournal(string ma_baocao, GARRERIAMain garreriaMain, string tranid)
            : base(ma_baocao, garreriaMain)
        {
            mTranID = tranid;
        }

        /// <summary>
        /// Uses the fixed report code RPT_ASSETJOURNAL and loads every ASSET_VIEW row for the id
        /// straight away.
        /// </summary>
        public Rpt_AssetJournal(GARRERIAMain garreriaMain, string tranid)
            : base("RPT_ASSETJOURNAL", garreriaMain)
        {
            mTranID = tranid;

            // The id is spliced into the SQL text through TranIdSql, not passed as a command
            // parameter.
            string strSql = "select * from asset_view where TRAN_ID='" + TranIdSql + "'";
            DbCommand dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, "Asset_View");
            asset_view = DataSet.Tables["Asset_View"];
        }

        /// <summary>
        /// Runs every load into one table, then derives the ending, remaining, month and key
        /// columns, then groups. The loads depend on ReportPeriod and FilterString from the base
        /// report, and they go through three dates. DayStartOfFirstYear ends the oldest window,
        /// DayStart ends the before-period windows, and DayEnd closes the period. The
        /// EFFECTIVE_DATE windows are half-open, so a row dated exactly on DayStart falls only into
        /// the in-period windows.
        /// </summary>
        public override void CalculateReport()
        {
            
            // Shared select list for queries that read ASSET_VIEW alone; FA_STATUS_ID appears
            // twice in it.
            string s = "ASSET_VIEW.PR_KEY, ASSET_VIEW.ASSET_NO,ASSET_VIEW.ASSET_ID,ASSET_VIEW.FA_CLASS_ID,ASSET_VIEW.FA_SOURCE_ID,ASSET_VIEW.FA_SOURCE_NAME,ASSET_VIEW.FA_STATUS_ID,ASSET_VIEW.DESCRIPTION,ASSET_VIEW.FA_OPERATION_ID,ASSET_VIEW.ACCOUNT_ID,ASSET_VIEW.MANU_YEAR,ASSET_VIEW.MANU_COUNTRY,ASSET_VIEW.PR_DETAIL_ID,ASSET_VIEW.PR_DETAIL_NAME,ASSET_VIEW.DEP_LENGTH,ASSET_VIEW.EFFECTIVE_DATE,ASSET_VIEW.USE_DATE,ASSET_VIEW.PURCHASE_DATE,ASSET_VIEW.END_DATE,ASSET_VIEW.QUANTITY,ASSET_VIEW.DEP_CEASE_DATE,ASSET_VIEW.LIQUID_DATE,ASSET_VIEW.TRAN_NO,ASSET_VIEW.UNIT,ASSET_VIEW.VALUE_ORIG,ASSET_VIEW.CANCEL_DATE,ASSET_VIEW.FA_STATUS_ID,ASSET_VIEW.DEP_ACCOUNT_ID,ASSET_VIEW.EXPENSE_ACCOUNT_ID,ASSET_VIEW.EXPENSE_ID,ASSET_VIEW.JOB_ID,ASSET_VIEW.DEP_RATE,ASSET_VIEW.COMMENTS";
            // Same list as s, except that FA_OPERATION_ID is the literal 'DEP'. This marks rows
            // coming from depreciation entries, and the loop later uses the mark to skip
            // VALUE_BEGINNING0 for them.
            string s1 = "ASSET_VIEW.PR_KEY, ASSET_VIEW.ASSET_NO,ASSET_VIEW.ASSET_ID,ASSET_VIEW.FA_CLASS_ID,ASSET_VIEW.FA_SOURCE_ID,ASSET_VIEW.FA_SOURCE_NAME,ASSET_VIEW.FA_STATUS_ID,ASSET_VIEW.DESCRIPTION,'DEP' AS FA_OPERATION_ID,ASSET_VIEW.ACCOUNT_ID,ASSET_VIEW.MANU_YEAR,ASSET_VIEW.MANU_COUNTRY,ASSET_VIEW.PR_DETAIL_ID,ASSET_VIEW.PR_DETAIL_NAME,ASSET_VIEW.DEP_LENGTH,ASSET_VIEW.EFFECTIVE_DATE,ASSET_VIEW.USE_DATE,ASSET_VIEW.PURCHASE_DATE,ASSET_VIEW.END_DATE,ASSET_VIEW.QUANTITY,ASSET_VIEW.DEP_CEASE_DATE,ASSET_VIEW.LIQUID_DATE,ASSET_VIEW.TRAN_NO,ASSET_VIEW.UNIT,ASSET_VIEW.VALUE_ORIG,ASSET_VIEW.CANCEL_DATE,ASSET_VIEW.FA_STATUS_ID,ASSET_VIEW.DEP_ACCOUNT_ID,ASSET_VIEW.EXPENSE_ACCOUNT_ID,ASSET_VIEW.EXPENSE_ID,ASSET_VIEW.JOB_ID,ASSET_VIEW.DEP_RATE,ASSET_VIEW.COMMENTS";

            // Assets effective before the first-year start: VALUE_ORIG and DEP_VALUE_ORIG go to
            // the beginning columns. Every other amount is a zero placeholder, so this query
            // returns the same aliases as the later ones.
            string strSql = "select " + s + ",VALUE_ORIG AS VALUE_BEGINNING,VALUE_ORIG_EXTRA AS VALUE_BEGINNING_EXTRA, QUANTITY as QUANTITY_BEGINNING,VALUE_ORIG * 0 AS VALUE_INCREASE,VALUE_ORIG * 0 AS VALUE_INCREASE_EXTRA,QUANTITY*0 as QUANTITY_INCREASE,VALUE_ORIG * 0 AS VALUE_DECREASE,VALUE_ORIG * 0 AS VALUE_DECREASE_EXTRA,QUANTITY*0 as QUANTITY_DECREASE,DEP_VALUE_ORIG AS DEP_BEGINNING, DEP_VALUE_ORIG_EXTRA AS DEP_BEGINNING_EXTRA, VALUE_ORIG * 0 AS DEP_INCREASE,VALUE_ORIG * 0 AS DEP_YEAR, VALUE_ORIG*0 AS DEP_YEAR0,VALUE_ORIG * 0 AS DEP_INCREASE_EXTRA,VALUE_ORIG * 0 AS DEP_DECREASE,VALUE_ORIG * 0 AS DEP_DECREASE_EXTRA, 0* DEP_LENGTH AS DEP_MONTHS " +
                            " from ASSET_VIEW " +
                            " Where EFFECTIVE_DATE < " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + FilterString + " AND TRAN_ID='" + TranIdSql + "'"; 
            DbCommand dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The first load creates the table; the later loads use the same table name, so their
            // rows land in it too.
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, Template_Table_Tmp);
            // tbl keeps a reference to this table, so the columns added later reach rows from
            // every query.
            DataTable tbl = DataSet.Tables[Template_Table_Tmp];


            // Rows effective from the first-year start up to, but not including, DayStart. Their
            // VALUE_INCREASE and DEP_VALUE_INCREASE count as opening balances for the period.
            strSql = "select " + s + ",VALUE_INCREASE AS VALUE_BEGINNING,VALUE_INCREASE_EXTRA AS VALUE_BEGINNING_EXTRA,QUANTITY as QUANTITY_BEGINNING,VALUE_ORIG * 0 AS VALUE_INCREASE,VALUE_ORIG * 0 AS VALUE_INCREASE_EXTRA,QUANTITY*0 as QUANTITY_INCREASE,VALUE_ORIG * 0 AS VALUE_DECREASE,VALUE_ORIG * 0 AS VALUE_DECREASE_EXTRA,QUANTITY*0 as QUANTITY_DECREASE,DEP_VALUE_INCREASE AS DEP_BEGINNING, DEP_VALUE_INCREASE_EXTRA AS DEP_BEGINNING_EXTRA, VALUE_ORIG * 0 AS DEP_INCREASE,VALUE_ORIG * 0 AS DEP_YEAR, VALUE_ORIG*0 AS DEP_YEAR0,VALUE_ORIG * 0 AS DEP_INCREASE_EXTRA,VALUE_ORIG * 0 AS DEP_DECREASE,VALUE_ORIG * 0 AS DEP_DECREASE_EXTRA, 0* DEP_LENGTH AS DEP_MONTHS" +
                            " from ASSET_VIEW " +
                            " Where EFFECTIVE_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                            " AND EFFECTIVE_DATE < " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) + " and " + FilterString + " AND TRAN_ID='" + TranIdSql + "'";
            
            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, Template_Table_Tmp);

            // Depreciation entries whose DAY_START is on or after the first-year start and whose
            // DAY_END is before DayStart; AMOUNT adds to DEP_BEGINNING. With both tables in FROM,
            // the FilterString column names are prefixed with a table name by substring
            // replacement.
            strSql = "select " + s1 + ",VALUE_ORIG * 0 AS VALUE_BEGINNING,VALUE_ORIG * 0 AS VALUE_BEGINNING_EXTRA,QUANTITY*0 as QUANTITY_BEGINNING,VALUE_ORIG * 0 AS VALUE_INCREASE,VALUE_ORIG * 0 AS VALUE_INCREASE_EXTRA,QUANTITY*0 as QUANTITY_INCREASE,VALUE_ORIG * 0 AS VALUE_DECREASE,VALUE_ORIG * 0 AS VALUE_DECREASE_EXTRA,QUANTITY*0 as QUANTITY_DECREASE,AMOUNT AS DEP_BEGINNING, AMOUNT_EXTRA AS DEP_BEGINNING_EXTRA, VALUE_ORIG * 0 AS DEP_INCREASE,VALUE_ORIG * 0 AS DEP_YEAR, VALUE_ORIG*0 AS DEP_YEAR0,VALUE_ORIG * 0 AS DEP_INCREASE_EXTRA,VALUE_ORIG * 0 AS DEP_DECREASE,VALUE_ORIG * 0 AS DEP_DECREASE_EXTRA, 0* DEP_LENGTH AS DEP_MONTHS" +
                            " from ASSET_VIEW INNER JOIN ASSET_DEP ON ASSET_VIEW.PR_KEY=ASSET_DEP.FR_KEY " +
                            " Where DAY_START >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                            " AND DAY_END < " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) + " and " + FilterString.Replace("ACCOUNT_ID", "ASSET_VIEW.ACCOUNT_ID").Replace("PR_DETAIL_ID", "ASSET_VIEW.PR_DETAIL_ID").Replace("JOB_ID", "ASSET_DEP.JOB_ID").Replace("EXPENSE_ID", "ASSET_DEP.EXPENSE_ID").Replace("ORGANIZATION_ID", "ASSET_VIEW.ORGANIZATION_ID") + " AND TRAN_ID='" + TranIdSql + "'"; 

            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, Template_Table_Tmp);
            
            // Assets whose END_DATE equals a non-null LIQUID_DATE between the first-year start and
            // DayStart. They add negative value, quantity and current depreciation to the
            // beginning columns. For example, VALUE_ORIG 500 here adds -500 to VALUE_BEGINNING.
            strSql = "select " + s + ",VALUE_ORIG * (-1)  AS VALUE_BEGINNING,VALUE_ORIG_EXTRA * (-1) AS VALUE_BEGINNING_EXTRA,QUANTITY*(-1) as QUANTITY_BEGINNING,VALUE_ORIG * 0 AS VALUE_INCREASE,VALUE_ORIG * 0 AS VALUE_INCREASE_EXTRA,QUANTITY*0 as QUANTITY_INCREASE,VALUE_ORIG * 0 AS VALUE_DECREASE,VALUE_ORIG * 0 AS VALUE_DECREASE_EXTRA,QUANTITY*0 as QUANTITY_DECREASE,DEP_VALUE_CURRENT * (-1) AS DEP_BEGINNING, DEP_VALUE_CURRENT_EXTRA * (-1) AS DEP_BEGINNING_EXTRA, VALUE_ORIG * 0 AS DEP_INCREASE,VALUE_ORIG * 0 AS DEP_YEAR, VALUE_ORIG*0 AS DEP_YEAR0,VALUE_ORIG * 0 AS DEP_INCREASE_EXTRA,VALUE_ORIG * 0 AS DEP_DECREASE,VALUE_ORIG * 0 AS DEP_DECREASE_EXTRA, 0* DEP_LENGTH AS DEP_MONTHS" +
                            " from ASSET_VIEW " +
                            " Where END_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                            " AND END_DATE < " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) + " AND LIQUID_DATE IS NOT NULL AND END_DATE = LIQUID_DATE " + " and " + FilterString + " AND TRAN_ID='" + TranIdSql + "'";

            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, Template_Table_Tmp);

            // Rows effective inside the period with INC_DEC = 1 fill only the increase columns,
            // for value, quantity and depreciation.
            strSql = "select " + s + ",VALUE_ORIG * 0 AS VALUE_BEGINNING,VALUE_ORIG * 0 AS VALUE_BEGINNING_EXTRA,QUANTITY*0 as QUANTITY_BEGINNING,VALUE_INCREASE,VALUE_INCREASE_EXTRA,QUANTITY as QUANTITY_INCREASE,VALUE_ORIG * 0 AS VALUE_DECREASE,VALUE_ORIG * 0 AS VALUE_DECREASE_EXTRA,QUANTITY*0 as QUANTITY_DECREASE,VALUE_ORIG * 0 AS DEP_BEGINNING, VALUE_ORIG * 0 AS DEP_BEGINNING_EXTRA, DEP_VALUE_INCREASE AS DEP_INCREASE,VALUE_ORIG * 0 AS DEP_YEAR, VALUE_ORIG*0 AS DEP_YEAR0,DEP_VALUE_INCREASE_EXTRA AS DEP_INCREASE_EXTRA,VALUE_ORIG * 0 AS DEP_DECREASE,VALUE_ORIG * 0 AS DEP_DECREASE_EXTRA, 0* DEP_LENGTH AS DEP_MONTHS" +
                            " from ASSET_VIEW " +
                            " Where EFFECTIVE_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
                            " AND EFFECTIVE_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) + " AND INC_DEC = 1 and " + FilterString + " AND TRAN_ID='" + TranIdSql + "'";

            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, Template_Table_Tmp);

            // Depreciation entries lying wholly inside the period add AMOUNT to DEP_INCREASE.
            strSql = "select " + s1 + ",VALUE_ORIG * 0 AS VALUE_BEGINNING,VALUE_ORIG * 0 AS VALUE_BEGINNING_EXTRA,QUANTITY*0 as QUANTITY_BEGINNING,VALUE_ORIG * 0 AS VALUE_INCREASE,VALUE_ORIG * 0 AS VALUE_INCREASE_EXTRA,QUANTITY*0 as QUANTITY_INCREASE,VALUE_ORIG * 0 AS VALUE_DECREASE,VALUE_ORIG * 0 AS VALUE_DECREASE_EXTRA,QUANTITY*0 as QUANTITY_DECREASE,VALUE_ORIG * 0 AS DEP_BEGINNING, VALUE_ORIG * 0 AS DEP_BEGINNING_EXTRA, AMOUNT AS DEP_INCREASE,VALUE_ORIG * 0 AS DEP_YEAR, VALUE_ORIG*0 AS DEP_YEAR0,AMOUNT_EXTRA AS DEP_INCREASE_EXTRA,VALUE_ORIG * 0 AS DEP_DECREASE,VALUE_ORIG * 0 AS DEP_DECREASE_EXTRA, 0* DEP_LENGTH AS DEP_MONTHS" +
                            " from ASSET_VIEW INNER JOIN ASSET_DEP ON ASSET_VIEW.PR_KEY=ASSET_DEP.FR_KEY " +
                            " Where DAY_START >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
                            " AND DAY_END <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) + " and " + FilterString.Replace("ACCOUNT_ID", "ASSET_VIEW.ACCOUNT_ID").Replace("PR_DETAIL_ID", "ASSET_VIEW.PR_DETAIL_ID").Replace("JOB_ID", "ASSET_DEP.JOB_ID").Replace("EXPENSE_ID", "ASSET_DEP.EXPENSE_ID").Replace("ORGANIZATION_ID", "ASSET_VIEW.ORGANIZATION_ID") + " AND TRAN_ID='" + TranIdSql + "'";

            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, Template_Table_Tmp);

            // Depreciation entries that ended before the first-year start add AMOUNT to
            // DEP_BEGINNING. This query has no lower date bound.
            strSql = "select " + s1 + ",VALUE_ORIG * 0 AS VALUE_BEGINNING,VALUE_ORIG * 0 AS VALUE_BEGINNING_EXTRA,QUANTITY*0 as QUANTITY_BEGINNING,VALUE_ORIG * 0 AS VALUE_INCREASE,VALUE_ORIG * 0 AS VALUE_INCREASE_EXTRA,QUANTITY*0 as QUANTITY_INCREASE,VALUE_ORIG * 0 AS VALUE_DECREASE,VALUE_ORIG * 0 AS VALUE_DECREASE_EXTRA,QUANTITY*0 as QUANTITY_DECREASE,ASSET_DEP.AMOUNT AS DEP_BEGINNING, ASSET_DEP.AMOUNT_EXTRA AS DEP_BEGINNING_EXTRA, AMOUNT*0 AS DEP_INCREASE,VALUE_ORIG * 0 AS DEP_YEAR, VALUE_ORIG*0 AS DEP_YEAR0,AMOUNT_EXTRA*0 AS DEP_INCREASE_EXTRA,VALUE_ORIG * 0 AS DEP_DECREASE,VALUE_ORIG * 0 AS DEP_DECREASE_EXTRA, 0* DEP_LENGTH AS DEP_MONTHS" +
                            " from ASSET_VIEW INNER JOIN ASSET_DEP ON ASSET_VIEW.PR_KEY=ASSET_DEP.FR_KEY " +
                            " Where DAY_END < " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + FilterString.Replace("ACCOUNT_ID", "ASSET_VIEW.ACCOUNT_ID").Replace("PR_DETAIL_ID", "ASSET_VIEW.PR_DETAIL_ID").Replace("JOB_ID", "ASSET_DEP.JOB_ID").Replace("EXPENSE_ID", "ASSET_DEP.EXPENSE_ID").Replace("ORGANIZATION_ID", "ASSET_VIEW.ORGANIZATION_ID") + " AND TRAN_ID='" + TranIdSql + "'"; 

            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, Template_Table_Tmp);

            // Rows effective inside the period with INC_DEC = 0 fill the decrease columns with
            // VALUE_INCREASE times -1. For example, a VALUE_INCREASE of -30 becomes a
            // VALUE_DECREASE of 30, which later lowers VALUE_ENDING by 30. QUANTITY is taken
            // without a sign change.
            strSql = "select " + s + ",VALUE_ORIG * 0 AS VALUE_BEGINNING,VALUE_ORIG * 0 AS VALUE_BEGINNING_EXTRA,QUANTITY*0 as QUANTITY_BEGINNING,VALUE_ORIG * 0 AS VALUE_INCREASE,VALUE_ORIG * 0 AS VALUE_INCREASE_EXTRA,QUANTITY*0 as QUANTITY_INCREASE,VALUE_INCREASE * (-1) AS VALUE_DECREASE,VALUE_INCREASE_EXTRA * (-1) AS VALUE_DECREASE_EXTRA,QUANTITY as QUANTITY_DECREASE,VALUE_ORIG * 0 AS DEP_BEGINNING,VALUE_ORIG * 0 AS DEP_BEGINNING_EXTRA,VALUE_ORIG * 0 AS DEP_INCREASE,VALUE_ORIG * 0 AS DEP_YEAR, VALUE_ORIG*0 AS DEP_YEAR0,VALUE_ORIG * 0 AS DEP_INCREASE_EXTRA,DEP_VALUE_INCREASE*(-1) AS DEP_DECREASE,DEP_VALUE_INCREASE_EXTRA*(-1) AS DEP_DECREASE_EXTRA, 0* DEP_LENGTH AS DEP_MONTHS" +
                            " from ASSET_VIEW " +
                            " Where EFFECTIVE_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
                            " AND EFFECTIVE_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) + " AND INC_DEC = 0 and " + FilterString + " AND TRAN_ID='" + TranIdSql + "'";

            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, Template_Table_Tmp);

            // Depreciation entries from DayStartOfCurrentYear through DayEnd set DEP_YEAR from
            // AMOUNT; DEP_YEAR0 stays zero here.
            strSql = "select " + s1 + ",VALUE_ORIG * 0 AS VALUE_BEGINNING,VALUE_ORIG * 0 AS VALUE_BEGINNING_EXTRA,QUANTITY*0 as QUANTITY_BEGINNING,VALUE_ORIG * 0 AS VALUE_INCREASE,VALUE_ORIG * 0 AS VALUE_INCREASE_EXTRA,QUANTITY*0 as QUANTITY_INCREASE,VALUE_ORIG * 0 AS VALUE_DECREASE,VALUE_ORIG * 0 AS VALUE_DECREASE_EXTRA,QUANTITY*0 as QUANTITY_DECREASE,VALUE_ORIG * 0 AS DEP_BEGINNING, VALUE_ORIG * 0 AS DEP_BEGINNING_EXTRA,VALUE_ORIG * 0  AS DEP_INCREASE, AMOUNT AS DEP_YEAR, AMOUNT*0 AS DEP_YEAR0,AMOUNT_EXTRA AS DEP_INCREASE_EXTRA,VALUE_ORIG * 0 AS DEP_DECREASE,VALUE_ORIG * 0 AS DEP_DECREASE_EXTRA, 0* DEP_LENGTH AS DEP_MONTHS" +
                            " from ASSET_VIEW INNER JOIN ASSET_DEP ON ASSET_VIEW.PR_KEY=ASSET_DEP.FR_KEY " +
                            " Where DAY_START >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                            " AND DAY_END <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) + " and " + FilterString.Replace("ACCOUNT_ID", "ASSET_VIEW.ACCOUNT_ID").Replace("PR_DETAIL_ID", "ASSET_VIEW.PR_DETAIL_ID").Replace("JOB_ID", "ASSET_DEP.JOB_ID").Replace("EXPENSE_ID", "ASSET_DEP.EXPENSE_ID").Replace("ORGANIZATION_ID", "ASSET_VIEW.ORGANIZATION_ID") + " AND TRAN_ID='" + TranIdSql + "'";

            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, Template_Table_Tmp);

            // Depreciation entries from the first-year start through the end of the previous year
            // set DEP_YEAR0. The end of the previous year is DayEndOfCurrentYear moved back one
            // year.
            strSql = "select " + s1 + ",VALUE_ORIG * 0 AS VALUE_BEGINNING,VALUE_ORIG * 0 AS VALUE_BEGINNING_EXTRA,QUANTITY*0 as QUANTITY_BEGINNING,VALUE_ORIG * 0 AS VALUE_INCREASE,VALUE_ORIG * 0 AS VALUE_INCREASE_EXTRA,QUANTITY*0 as QUANTITY_INCREASE,VALUE_ORIG * 0 AS VALUE_DECREASE,VALUE_ORIG * 0 AS VALUE_DECREASE_EXTRA,QUANTITY*0 as QUANTITY_DECREASE,VALUE_ORIG * 0 AS DEP_BEGINNING, VALUE_ORIG * 0 AS DEP_BEGINNING_EXTRA,VALUE_ORIG * 0  AS DEP_INCREASE, AMOUNT*0 AS DEP_YEAR, AMOUNT AS DEP_YEAR0,AMOUNT_EXTRA AS DEP_INCREASE_EXTRA,VALUE_ORIG * 0 AS DEP_DECREASE,VALUE_ORIG * 0 AS DEP_DECREASE_EXTRA, 0* DEP_LENGTH AS DEP_MONTHS" +
                            " from ASSET_VIEW INNER JOIN ASSET_DEP ON ASSET_VIEW.PR_KEY=ASSET_DEP.FR_KEY " +
                            " Where DAY_START >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                            " AND DAY_END <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear.AddYears(-1)) + " and " + FilterString.Replace("ACCOUNT_ID", "ASSET_VIEW.ACCOUNT_ID").Replace("PR_DETAIL_ID", "ASSET_VIEW.PR_DETAIL_ID").Replace("JOB_ID", "ASSET_DEP.JOB_ID").Replace("EXPENSE_ID", "ASSET_DEP.EXPENSE_ID").Replace("ORGANIZATION_ID", "ASSET_VIEW.ORGANIZATION_ID") + " AND TRAN_ID='" + TranIdSql + "'";

            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, Template_Table_Tmp);

            //TMP
            strSql = "select ASSET_DEP.FR_KEY, MAX(ASSET_VIEW.ASSET_NO) As ASSET_NO, MAX(ASSET_VIEW.ASSET_ID) AS ASSET_ID,COUNT(ASSET_DEP.day_start) AS MONTHS_DEP FROM ASSET_DEP LEFT JOIN ASSET_VIEW ON ASSET_DEP.FR_KEY = ASSET_VIEW.PR_KEY WHERE ASSET_VIEW.TRAN_ID = '" + TranIdSql + "' AND DAY_START <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY ASSET_DEP.FR_KEY,ASSET_VIEW.ASSET_NO,ASSET_VIEW.ASSET_ID ";
            // Counts depreciation entries per FR_KEY that start on or before DayEnd, into
            // MONTHS_DEP. The filter on ASSET_VIEW.TRAN_ID sits in WHERE, so ASSET_DEP rows with
            // no matching asset drop out despite the LEFT JOIN.
            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, "TMP");

            //TBL_BEGIN
            strSql = "select " + s + ", VALUE_ORIG, VALUE_ORIG_EXTRA, QUANTITY  from ASSET_VIEW " +
                     " Where VALUE_PREVIOUS = 0 AND LIST_ORDER = 1 and " + FilterString + " AND TRAN_ID='" + TranIdSql + "'";
            // Opening rows (VALUE_PREVIOUS = 0, LIST_ORDER = 1) for the id. The loop reads their
            // VALUE_ORIG as the first recorded value of each asset.
            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, "TBL_BEGIN");

            // The key lets Rows.Find look up a row by asset key, ASSET_ID and ASSET_NO. FR_KEY is
            // compared with the report row's PR_KEY, which matches the join condition in the TMP
            // query.
            DataSet.Tables["TMP"].PrimaryKey = new DataColumn[] { DataSet.Tables["TMP"].Columns["FR_KEY"], DataSet.Tables["TMP"].Columns["ASSET_ID"], DataSet.Tables["TMP"].Columns["ASSET_NO"] };

            // The derived columns are added after all the loads, so none of the queries has to
            // return them.
            DataColumn dc = new DataColumn("VALUE_ENDING", Type.GetType("System.Decimal"));
            tbl.Columns.Add(dc);

            dc = new DataColumn("VALUE_ENDING_EXTRA", Type.GetType("System.Decimal"));
            tbl.Columns.Add(dc);

            dc = new DataColumn("QUANTITY_ENDING", Type.GetType("System.Decimal"));
            tbl.Columns.Add(dc);

            dc = new DataColumn("DEP_ENDING", Type.GetType("System.Decimal"));
            tbl.Columns.Add(dc);

            dc = new DataColumn("DEP_ENDING_EXTRA", Type.GetType("System.Decimal"));
            tbl.Columns.Add(dc);

            dc = new DataColumn("REMAIN_BEGINNING", Type.GetType("System.Decimal"));
            tbl.Columns.Add(dc);

            dc = new DataColumn("REMAIN_BEGINNING_EXTRA", Type.GetType("System.Decimal"));
            tbl.Columns.Add(dc);

            dc = new DataColumn("REMAIN_ENDING", Type.GetType("System.Decimal"));
            tbl.Columns.Add(dc);

            dc = new DataColumn("REMAIN_ENDING_EXTRA", Type.GetType("System.Decimal"));
            tbl.Columns.Add(dc);

            dc = new DataColumn("ASSET_KEY", Type.GetType("System.String"));
            tbl.Columns.Add(dc);

            // With DefaultValue 0, rows the loop leaves untouched (MONTHS_DEP without a TMP match,
            // VALUE_BEGINNING0 on DEP rows) hold 0 instead of DBNull.
            dc = new DataColumn("MONTHS_USE", Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tbl.Columns.Add(dc);

            dc = new DataColumn("MONTHS_DEP", Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tbl.Columns.Add(dc);

            dc = new DataColumn("VALUE_BEGINNING0", Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            tbl.Columns.Add(dc);

            dc = new DataColumn("VALUE_BEGINNING0_EXTRA", Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            tbl.Columns.Add(dc);

            // Scratch variables reused for every row in the loop.
            int mts = 0;

            DataView dview = null;

            // Fills the derived columns on every loaded row. The casts need EFFECTIVE_DATE to hold
            // a DateTime and the amount columns to hold decimals; a DBNull in any of them makes
            // the cast throw.
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Counts calendar months from the effective month through the DayEnd month,
                // inclusive. For example, an effective month of November in year Y-1 and a DayEnd
                // in March of year Y give 12+3-11+1 = 5.
                mts = ReportPeriod.DayEnd.Year * 12 + ReportPeriod.DayEnd.Month - ((DateTime)dr["EFFECTIVE_DATE"]).Year * 12 - ((DateTime)dr["EFFECTIVE_DATE"]).Month + 1;
                dr["MONTHS_USE"] = mts;

                // Ending = beginning + increase - decrease. For example, 100 + 20 - 5 gives 115.
                dr["VALUE_ENDING"] = (decimal)dr["VALUE_BEGINNING"] + (decimal)dr["VALUE_INCREASE"] - (decimal)dr["VALUE_DECREASE"];
                dr["VALUE_ENDING_EXTRA"] = (decimal)dr["VALUE_BEGINNING_EXTRA"] + (decimal)dr["VALUE_INCREASE_EXTRA"] - (decimal)dr["VALUE_DECREASE_EXTRA"];

                dr["QUANTITY_ENDING"] = (decimal)dr["QUANTITY_BEGINNING"] + (decimal)dr["QUANTITY_INCREASE"] - (decimal)dr["QUANTITY_DECREASE"];

                // Depreciation ending follows the same rule. DEP_YEAR and DEP_YEAR0 are not part
                // of it.
                dr["DEP_ENDING"] = (decimal)dr["DEP_BEGINNING"] + (decimal)dr["DEP_INCREASE"] - (decimal)dr["DEP_DECREASE"];
                dr["DEP_ENDING_EXTRA"] = (decimal)dr["DEP_BEGINNING_EXTRA"] + (decimal)dr["DEP_INCREASE_EXTRA"] - (decimal)dr["DEP_DECREASE_EXTRA"];

                // Remaining value is value minus depreciation. For example, VALUE_BEGINNING 1000
                // and DEP_BEGINNING 400 give REMAIN_BEGINNING 600.
                dr["REMAIN_BEGINNING"] = (decimal)dr["VALUE_BEGINNING"] - (decimal)dr["DEP_BEGINNING"];
                dr["REMAIN_BEGINNING_EXTRA"] = (decimal)dr["VALUE_BEGINNING_EXTRA"] - (decimal)dr["DEP_BEGINNING_EXTRA"];
                dr["REMAIN_ENDING"] = (decimal)dr["VALUE_ENDING"] - (decimal)dr["DEP_ENDING"];
                dr["REMAIN_ENDING_EXTRA"] = (decimal)dr["VALUE_ENDING_EXTRA"] - (decimal)dr["DEP_ENDING_EXTRA"];

                // Concatenates the parts with no separator. For example, ASSET_NO A1, ASSET_ID X,
                // MONTHS_USE 5 and DEP_LENGTH 36 give A1X536.
                dr["ASSET_KEY"] = dr["ASSET_NO"].ToString() + dr["ASSET_ID"].ToString() + dr["MONTHS_USE"].ToString() + dr["DEP_LENGTH"].ToString();

                DataRow row = null;
                // The key must have been set on TMP before Find is called, or Find throws.
                if (DataSet.Tables["TMP"] != null)
                {
                    // A row with no depreciation entries up to DayEnd finds nothing and keeps
                    // MONTHS_DEP at 0.
                    row = DataSet.Tables["TMP"].Rows.Find(new object[] { dr["PR_KEY"], dr["ASSET_ID"], dr["ASSET_NO"] });
                }
                if (row != null)
                {
                    dr["MONTHS_DEP"] = row["MONTHS_DEP"];
                }

                // Selects the TBL_BEGIN rows for this asset, earliest EFFECTIVE_DATE first. The
                // values are quoted literals inside a DataView filter expression.
                dview = new DataView(DataSet.Tables["TBL_BEGIN"], "ASSET_NO = '" + dr["ASSET_NO"].ToString() + "' AND ASSET_ID = '" + dr["ASSET_ID"].ToString() + "' AND PR_KEY = '" + dr["PR_KEY"].ToString() + "' ", " EFFECTIVE_DATE ASC", DataViewRowState.CurrentRows);

                // Only rows not marked 'DEP' by s1 receive the opening value, taken from the
                // earliest matching TBL_BEGIN row.
                if (dview.Count > 0 && dr["FA_OPERATION_ID"].ToString() != "DEP")
                {
                    dr["VALUE_BEGINNING0"] = dview[0]["VALUE_ORIG"];
                    dr["VALUE_BEGINNING0_EXTRA"] = dview[0]["VALUE_ORIG_EXTRA"];
                }
            }

            // Writes back to the same table name, with ASSET_NO, ASSET_ID and DEP_LENGTH as the
            // key list and the amount columns as the second list. PR_KEY and MONTHS_USE are not in
            // the key list.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, @"ASSET_NO, ASSET_ID,DEP_LENGTH",
                @"VALUE_BEGINNING0,VALUE_BEGINNING0_EXTRA,VALUE_BEGINNING,VALUE_BEGINNING_EXTRA,QUANTITY_BEGINNING,VALUE_INCREASE,VALUE_INCREASE_EXTRA,QUANTITY_INCREASE,VALUE_DECREASE,VALUE_DECREASE_EXTRA,QUANTITY_DECREASE,DEP_BEGINNING, DEP_BEGINNING_EXTRA, DEP_INCREASE,DEP_INCREASE_EXTRA,DEP_DECREASE,DEP_DECREASE_EXTRA,DEP_YEAR,DEP_YEAR0,VALUE_ENDING,VALUE_ENDING_EXTRA,QUANTITY_ENDING,DEP_ENDING,DEP_ENDING_EXTRA,REMAIN_BEGINNING,REMAIN_BEGINNING_EXTRA,REMAIN_ENDING,REMAIN_ENDING_EXTRA");

            // Marks every row in the result table as unchanged, so none of the rows shows as added
            // or modified.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }
}

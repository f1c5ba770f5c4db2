/*
  BalanceSheet
*/
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.AccBusiness;
using GARRERIA.AccReport.Sale;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Ledger
{
    /// <summary>
    /// Builds the balance-sheet rows in the shared Template_Table_Tmp table of DataSet. The table
    /// holds per-account net amounts tagged with a group code, subtotal and grand-total rows,
    /// roll-up rows for parent accounts, and bold heading rows. DESCRIPTION, FONT_BOLD and
    /// FONT_UNDERLINE columns carry the layout. DrillDown opens an account journal when an account
    /// row is chosen.
    /// </summary>
    [Serializable]
    public class Rpt_BalanceSheet : GARRERIAReport
    {
        #region ---------- Contructor ------------
        /// <summary>
        /// Passes the report code and main object straight to the base report; all setup happens in
        /// CalculateReport.
        /// </summary>
        public Rpt_BalanceSheet(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
        {
        }
        #endregion
        #region ---------- Private Method ----------
        /// <summary>
        /// Runs four queries for one account type and loads each result into Template_Table_Tmp,
        /// tagging every row with trantype so later steps can group and total by it. Two queries
        /// read LEDGER_VIEW and two read BALANCE_VIEW, with debit and credit sides queried
        /// separately. The signs are chosen so that the natural side of the group counts as
        /// positive. For example, an asset account with debits of 500 and credits of 200 yields
        /// rows of 500 and -200, which net to 300.
        /// </summary>
        private void GetBalanceGroup(string trantype, string accounttypeid, string debitcredit)
        {
            // Multipliers that are spliced into the SQL as text. By default debits add and credits
            // subtract, which suits debit-nature groups such as assets.
            string DrCr = "1";
            string CrDr = "-1";

            // For credit-nature groups the multipliers swap. A liability with debits of 100 and
            // credits of 400 yields -100 and 400, which net to a positive 300.
            if (debitcredit == DebitCredit.CRD)
            {
                CrDr = "1";
                DrCr = "-1";
            }

            // Debit entries dated from DayStartOfFirstYear through DayEnd, limited by the report's
            // FilterString and by the EXISTS test to accounts whose DM_ACCOUNT type equals
            // accounttypeid, summed per ACCOUNT_ID.
            string sql = "select '" + trantype + "' as TRAN_TYPE, ACCOUNT_ID" +
                ",SUM(AMOUNT * " + DrCr + ") AS AMOUNT " +
                " FROM LEDGER_VIEW " +
                " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                "AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + accounttypeid + "') GROUP BY ACCOUNT_ID";

            // The command and the load go through GARRERIAMain.DbMain, and all four results target
            // the same table name, Template_Table_Tmp.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Same date range and account-type test as the debit query, but for credit entries,
            // using the CrDr multiplier.
            sql = "select '" + trantype + "' as TRAN_TYPE, ACCOUNT_ID" +
                ",SUM(AMOUNT * " + CrDr + ") AS AMOUNT " +
                " FROM LEDGER_VIEW " +
                " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                "AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + accounttypeid + "') GROUP BY ACCOUNT_ID";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Debit entries from BALANCE_VIEW dated on or before DayStartOfCurrentYear. Unlike the
            // ledger queries, these have no lower date bound.
            sql = "select '" + trantype + "' as TRAN_TYPE, ACCOUNT_ID" +
                ",SUM(AMOUNT * " + DrCr + ") AS AMOUNT " +
                " FROM BALANCE_VIEW " +
                " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                "AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=BALANCE_VIEW.ACCOUNT_ID AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + accounttypeid + "') GROUP BY ACCOUNT_ID";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Credit counterpart of the BALANCE_VIEW query, signed with CrDr.
            sql = "select '" + trantype + "' as TRAN_TYPE, ACCOUNT_ID" +
                ",SUM(AMOUNT * " + CrDr + ") AS AMOUNT " +
                " FROM BALANCE_VIEW " +
                " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + FilterString + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                "AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=BALANCE_VIEW.ACCOUNT_ID AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + accounttypeid + "') GROUP BY ACCOUNT_ID";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
        }
        #endregion
        #region ---------- public Method ----------
        /// <summary>
        /// Fills the table in a fixed order, and each step depends on the one before. First the raw
        /// group rows are loaded and grouped. Next the layout columns are added and group subtotals
        /// are accumulated, then the derived totals are computed. Account names and parent ids are
        /// attached, and parent roll-up rows are inserted. Finally the heading rows are added.
        /// </summary>
        public override void CalculateReport()
        {
            // Group codes "010" to "090" drive the subtotal switch below. Cash and bank share
            // "010", and payables and loans share "060", so each pair lands in a single subtotal.
            // Codes up to "050" use debit signs; the rest use credit signs.
            GetBalanceGroup("010", AccountType.CASH, DebitCredit.DEB);
            GetBalanceGroup("010", AccountType.BANK, DebitCredit.DEB);
            GetBalanceGroup("020", AccountType.ACCOUNT_RECEIVABLE, DebitCredit.DEB);
            GetBalanceGroup("030", AccountType.OTHER_CURRENT_ASSET, DebitCredit.DEB);
            GetBalanceGroup("040", AccountType.FIXED_ASSET, DebitCredit.DEB);
            GetBalanceGroup("050", AccountType.OTHER_ASSET, DebitCredit.DEB);
            GetBalanceGroup("060", AccountType.ACCOUNT_PAYABLE, DebitCredit.CRD);
            GetBalanceGroup("060", AccountType.LOAN, DebitCredit.CRD);
            GetBalanceGroup("070", AccountType.OTHER_CURRENT_LIABILITY, DebitCredit.CRD);
            GetBalanceGroup("080", AccountType.LONG_TERM_LIABILITY, DebitCredit.CRD);
            GetBalanceGroup("090", AccountType.EQUITY, DebitCredit.CRD);

            // Functions.GroupTable receives the table as both source and target, with
            // TRAN_TYPE,ACCOUNT_ID as the key list and AMOUNT as the value list. This merges the
            // four partial rows per account that GetBalanceGroup loads.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp
                , "TRAN_TYPE,ACCOUNT_ID", "AMOUNT");

            // Columns are added after grouping. Rows already in the table take the default values:
            // 0 for both font flags and an empty DESCRIPTION.
            DataColumn dtcFontBold = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            dtcFontBold.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtcFontBold);

            DataColumn dtcFontUnderLine = new DataColumn("FONT_UNDERLINE", Type.GetType("System.Int16"));
            dtcFontUnderLine.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtcFontUnderLine);

            DataColumn dtcDescription = new DataColumn("DESCRIPTION", Type.GetType("System.String"));
            dtcDescription.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtcDescription);

            // The nine group-subtotal rows, "01a" through "09a", are created detached. They are
            // only added after the accumulation loop, so that loop enumerates group rows alone
            // while these rows collect the sums.
            DataRow rowTemp;
            rowTemp = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp["DESCRIPTION"] = "    Total Current/Savings";
            rowTemp["TRAN_TYPE"] = "01a";
            rowTemp["ACCOUNT_ID"] = string.Empty;
            rowTemp["AMOUNT"] = 0;
            rowTemp["FONT_BOLD"] = 1;
            rowTemp["FONT_UNDERLINE"] = 1;

            DataRow rowTemp01A;
            rowTemp01A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp01A["DESCRIPTION"] = "    Total Account Receivable";
            rowTemp01A["TRAN_TYPE"] = "02a";
            rowTemp01A["ACCOUNT_ID"] = string.Empty;
            rowTemp01A["AMOUNT"] = 0;
            rowTemp01A["FONT_BOLD"] = 1;
            rowTemp01A["FONT_UNDERLINE"] = 1;

            DataRow rowTemp02A;
            rowTemp02A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp02A["DESCRIPTION"] = "    Total Other Current Assets";
            rowTemp02A["TRAN_TYPE"] = "03a";
            rowTemp02A["ACCOUNT_ID"] = string.Empty;
            rowTemp02A["AMOUNT"] = 0;
            rowTemp02A["FONT_BOLD"] = 1;
            rowTemp02A["FONT_UNDERLINE"] = 1;

            DataRow rowTemp03A;
            rowTemp03A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp03A["DESCRIPTION"] = "    Total Fixed Assets";
            rowTemp03A["TRAN_TYPE"] = "04a";
            rowTemp03A["ACCOUNT_ID"] = string.Empty;
            rowTemp03A["AMOUNT"] = 0;
            rowTemp03A["FONT_BOLD"] = 1;
            rowTemp03A["FONT_UNDERLINE"] = 1;

            DataRow rowTemp04A;
            rowTemp04A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp04A["DESCRIPTION"] = "    Total Other Assets";
            rowTemp04A["TRAN_TYPE"] = "05a";
            rowTemp04A["ACCOUNT_ID"] = string.Empty;
            rowTemp04A["AMOUNT"] = 0;
            rowTemp04A["FONT_BOLD"] = 1;
            rowTemp04A["FONT_UNDERLINE"] = 1;

            DataRow rowTemp05A;
            rowTemp05A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp05A["DESCRIPTION"] = "    Total Account Payable";
            rowTemp05A["TRAN_TYPE"] = "06a";
            rowTemp05A["ACCOUNT_ID"] = string.Empty;
            rowTemp05A["AMOUNT"] = 0;
            rowTemp05A["FONT_BOLD"] = 1;
            rowTemp05A["FONT_UNDERLINE"] = 1;

            DataRow rowTemp06A;
            rowTemp06A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp06A["DESCRIPTION"] = "    Total Other Current Liabilities";
            rowTemp06A["TRAN_TYPE"] = "07a";
            rowTemp06A["ACCOUNT_ID"] = string.Empty;
            rowTemp06A["AMOUNT"] = 0;
            rowTemp06A["FONT_BOLD"] = 1;
            rowTemp06A["FONT_UNDERLINE"] = 1;

            DataRow rowTemp07A;
            rowTemp07A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp07A["DESCRIPTION"] = "    Total Long Term Liabilities";
            rowTemp07A["TRAN_TYPE"] = "08a";
            rowTemp07A["ACCOUNT_ID"] = string.Empty;
            rowTemp07A["AMOUNT"] = 0;
            rowTemp07A["FONT_BOLD"] = 1;
            rowTemp07A["FONT_UNDERLINE"] = 1;

            DataRow rowTemp08A;
            rowTemp08A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp08A["DESCRIPTION"] = "    TOTAL EQUITY";
            rowTemp08A["TRAN_TYPE"] = "09a";
            rowTemp08A["ACCOUNT_ID"] = string.Empty;
            rowTemp08A["AMOUNT"] = 0;
            rowTemp08A["FONT_BOLD"] = 1;
            rowTemp08A["FONT_UNDERLINE"] = 1;

            // The derived-total rows are added right away. Their codes ("03b", "05b", "07b",
            // "08b", "08c") match no case in the switch, so they never feed a subtotal, and their
            // amounts are filled after the loop.
            DataRow rowTemp09A;
            rowTemp09A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp09A["DESCRIPTION"] = "    Total Current Assets";
            rowTemp09A["TRAN_TYPE"] = "03b";
            rowTemp09A["ACCOUNT_ID"] = string.Empty;
            rowTemp09A["AMOUNT"] = 0;
            rowTemp09A["FONT_BOLD"] = 1;
            rowTemp09A["FONT_UNDERLINE"] = 1;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp09A);

            DataRow rowTemp10A;
            rowTemp10A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp10A["DESCRIPTION"] = "    TOTAL ASSETS";
            rowTemp10A["TRAN_TYPE"] = "05b";
            rowTemp10A["ACCOUNT_ID"] = string.Empty;
            rowTemp10A["AMOUNT"] = 0;
            rowTemp10A["FONT_BOLD"] = 1;
            rowTemp10A["FONT_UNDERLINE"] = 1;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp10A);

            DataRow rowTemp11A;
            rowTemp11A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp11A["DESCRIPTION"] = "    Total Current Liabilities";
            rowTemp11A["TRAN_TYPE"] = "07b";
            rowTemp11A["ACCOUNT_ID"] = string.Empty;
            rowTemp11A["AMOUNT"] = 0;
            rowTemp11A["FONT_BOLD"] = 1;
            rowTemp11A["FONT_UNDERLINE"] = 1;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp11A);

            DataRow rowTemp12A;
            rowTemp12A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp12A["DESCRIPTION"] = "    TOTAL LIABILITIES";
            rowTemp12A["TRAN_TYPE"] = "08b";
            rowTemp12A["ACCOUNT_ID"] = string.Empty;
            rowTemp12A["AMOUNT"] = 0;
            rowTemp12A["FONT_BOLD"] = 1;
            rowTemp12A["FONT_UNDERLINE"] = 1;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp12A);

            DataRow rowTemp13A;
            rowTemp13A = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTemp13A["DESCRIPTION"] = "    NET ASSETS";
            rowTemp13A["TRAN_TYPE"] = "08c";
            rowTemp13A["ACCOUNT_ID"] = string.Empty;
            rowTemp13A["AMOUNT"] = 0;
            rowTemp13A["FONT_BOLD"] = 1;
            rowTemp13A["FONT_UNDERLINE"] = 1;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp13A);

            // Adds each grouped row's AMOUNT to the subtotal for its code. For example, cash rows
            // of 120 and 80 plus a bank row of 300, all tagged "010", give Total Current/Savings
            // 500. Rows with other codes fall through unchanged.
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                switch (dr["TRAN_TYPE"].ToString())
                {
                    case "010":
                        rowTemp["AMOUNT"] = (decimal)rowTemp["AMOUNT"] + (decimal)dr["AMOUNT"];
                        break;
                    case "020":
                        rowTemp01A["AMOUNT"] = (decimal)rowTemp01A["AMOUNT"] + (decimal)dr["AMOUNT"];
                        break;
                    case "030":
                        rowTemp02A["AMOUNT"] = (decimal)rowTemp02A["AMOUNT"] + (decimal)dr["AMOUNT"];
                        break;
                    case "040":
                        rowTemp03A["AMOUNT"] = (decimal)rowTemp03A["AMOUNT"] + (decimal)dr["AMOUNT"];
                        break;
                    case "050":
                        rowTemp04A["AMOUNT"] = (decimal)rowTemp04A["AMOUNT"] + (decimal)dr["AMOUNT"];
                        break;
                    case "060":
                        rowTemp05A["AMOUNT"] = (decimal)rowTemp05A["AMOUNT"] + (decimal)dr["AMOUNT"];
                        break;
                    case "070":
                        rowTemp06A["AMOUNT"] = (decimal)rowTemp06A["AMOUNT"] + (decimal)dr["AMOUNT"];
                        break;
                    case "080":
                        rowTemp07A["AMOUNT"] = (decimal)rowTemp07A["AMOUNT"] + (decimal)dr["AMOUNT"];
                        break;
                    case "090":
                        rowTemp08A["AMOUNT"] = (decimal)rowTemp08A["AMOUNT"] + (decimal)dr["AMOUNT"];
                        break;
                }
            }

            // Rows are added only once the loop is over, because adding rows to a DataTable while
            // enumerating its Rows throws InvalidOperationException.
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp01A);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp02A);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp03A);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp04A);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp05A);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp06A);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp07A);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTemp08A);

            // Current assets = "01a" + "02a" + "03a". Total assets then adds fixed ("04a") and
            // other ("05a") assets. For example, 500 + 200 + 100 gives 800, and adding 150 and 50
            // gives 1000.
            rowTemp09A["AMOUNT"] = (decimal)rowTemp["AMOUNT"] + (decimal)rowTemp01A["AMOUNT"]  +(decimal)rowTemp02A["AMOUNT"];
            rowTemp10A["AMOUNT"] = (decimal)rowTemp09A["AMOUNT"] + (decimal)rowTemp03A["AMOUNT"] + (decimal)rowTemp04A["AMOUNT"];
            // Current liabilities = payables and loans ("06a") + other current ("07a"). Total
            // liabilities then adds long-term ("08a"). Equity ("09a") is not part of either total.
            rowTemp11A["AMOUNT"] = (decimal)rowTemp05A["AMOUNT"] + (decimal)rowTemp06A["AMOUNT"];
            rowTemp12A["AMOUNT"] = (decimal)rowTemp11A["AMOUNT"] + (decimal)rowTemp07A["AMOUNT"];
            // Net assets = total assets - total liabilities. For example, 1000 - 400 gives 600.
            rowTemp13A["AMOUNT"] = (decimal)rowTemp10A["AMOUNT"] - (decimal)rowTemp12A["AMOUNT"];

            // Chart of accounts with name and parent id, loaded with the filter "1=1" so every
            // account is available for the name and parent lookups below.
            DataTable dtbAccount = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,PARENT_ACCOUNT_ID", "1=1");

            // The dtcDescription variable is reused here to add PARENT_ACCOUNT_ID. Its default of
            // "" leaves subtotal, total and heading rows without a parent.
            dtcDescription = new DataColumn("PARENT_ACCOUNT_ID", Type.GetType("System.String"));
            dtcDescription.DefaultValue = "";
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtcDescription);

            DataRow drAccountFind;

            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Rows.Find matches on the primary key of dtbAccount, so this lookup relies on
                // that table being keyed by ACCOUNT_ID.
                drAccountFind = dtbAccount.Rows.Find(dr["ACCOUNT_ID"]);
                // Rows with an empty ACCOUNT_ID (the subtotals and totals) keep their own
                // descriptions. Accounts missing from DM_ACCOUNT keep an empty DESCRIPTION and no
                // parent.
                if (drAccountFind != null && dr["ACCOUNT_ID"].ToString() != string.Empty)
                {
                    // Detail rows are indented eight spaces and labelled "id - name". Account 1111
                    // named Petty Cash becomes "        1111 - Petty Cash".
                    dr["DESCRIPTION"] = "        " + dr["ACCOUNT_ID"].ToString() + " - " +
                        drAccountFind["ACCOUNT_NAME"].ToString();
                    dr["PARENT_ACCOUNT_ID"] = drAccountFind["PARENT_ACCOUNT_ID"]; 
                }
            }
            
            // Marks every row as unchanged before the snapshot is taken.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            // The roll-up loop reads from this snapshot rather than from the live table. Parent
            // rows that the loop adds, and the description changes it makes, therefore never feed
            // later views.
            DataTable dttTemp = DataSet.Tables[Template_Table_Tmp].Copy();
            foreach (DataRow dr in dtbAccount.Rows)
            {
                // Finds the snapshot rows whose parent is the current chart account, ordered by
                // ACCOUNT_ID. Only accounts with at least one such child get a roll-up row.
                DataView dvTemp = new DataView(dttTemp,
                    "PARENT_ACCOUNT_ID = '" + dr["ACCOUNT_ID"].ToString() + "'", "ACCOUNT_ID",
                    DataViewRowState.CurrentRows);

                if (dvTemp.Count > 0)
                {
                    DataRow dr1;
                    dr1 = DataSet.Tables[Template_Table_Tmp].NewRow();
                    // DataRow column lookup ignores case when there is no exact match, so
                    // "account_id" reaches the ACCOUNT_ID column. FONT_UNDERLINE and
                    // PARENT_ACCOUNT_ID keep their defaults.
                    dr1["account_id"] = dr["account_id"];
                    dr1["FONT_BOLD"] = 0;
                    dr1["DESCRIPTION"] = "        " + dr["ACCOUNT_ID"].ToString() + " - " +
                        dr["ACCOUNT_NAME"].ToString();
                    dr1["AMOUNT"] = 0;

                    foreach (DataRowView drv in dvTemp)
                    {
                        // The parent takes the TRAN_TYPE of each child in turn, so the last child
                        // in ACCOUNT_ID order decides the parent's group. Amounts add up: children
                        // of 200 and 300 give a parent of 500.
                        dr1["TRAN_TYPE"] = drv["TRAN_TYPE"];
                        dr1["AMOUNT"] = (decimal)dr1["AMOUNT"] + (decimal)drv["AMOUNT"];

                        // Every live row carrying the child's ACCOUNT_ID gets four more leading
                        // spaces, so each child is indented under its parent row.
                        DataView dvTemp1 =
                            new DataView(DataSet.Tables[Template_Table_Tmp],
                            "ACCOUNT_ID='" + drv["ACCOUNT_ID"] + "'", "",
                            DataViewRowState.CurrentRows);

                        foreach (DataRowView drv1 in dvTemp1)
                        {
                            drv1.Row["DESCRIPTION"] = "    " + drv1.Row["DESCRIPTION"];
                        }
                    }

                    // The parent row is added after its children are processed; its
                    // PARENT_ACCOUNT_ID stays "".
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(dr1);
                }
            }

            //Done Balance Sheet Details
            DataRow rowTempBalDetail = DataSet.Tables[Template_Table_Tmp].NewRow();
            // Heading rows "01" to "09" are bold, not underlined, and have zero amounts. Under
            // ordinal string order each code sorts before its group's details ("01" < "010" <
            // "01a").
            rowTempBalDetail["DESCRIPTION"] = "    Current/Savings";
            rowTempBalDetail["TRAN_TYPE"] = "01";
            rowTempBalDetail["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail["AMOUNT"] = 0;
            rowTempBalDetail["FONT_BOLD"] = 1;

            DataRow rowTempBalDetail01;
            rowTempBalDetail01 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail01["DESCRIPTION"] = "    Account Receivable";
            rowTempBalDetail01["TRAN_TYPE"] = "02";
            rowTempBalDetail01["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail01["AMOUNT"] = 0;
            rowTempBalDetail01["FONT_BOLD"] = 1;

            DataRow rowTempBalDetail02;
            rowTempBalDetail02 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail02["DESCRIPTION"] = "    Other Current Assets";
            rowTempBalDetail02["TRAN_TYPE"] = "03";
            rowTempBalDetail02["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail02["AMOUNT"] = 0;
            rowTempBalDetail02["FONT_BOLD"] = 1;

            DataRow rowTempBalDetail03;
            rowTempBalDetail03 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail03["DESCRIPTION"] = "    Fixed Assets";
            rowTempBalDetail03["TRAN_TYPE"] = "04";
            rowTempBalDetail03["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail03["AMOUNT"] = 0;
            rowTempBalDetail03["FONT_BOLD"] = 1;

            DataRow rowTempBalDetail04;
            rowTempBalDetail04 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail04["DESCRIPTION"] = "    Other Assets";
            rowTempBalDetail04["TRAN_TYPE"] = "05";
            rowTempBalDetail04["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail04["AMOUNT"] = 0;
            rowTempBalDetail04["FONT_BOLD"] = 1;

            DataRow rowTempBalDetail05;
            rowTempBalDetail05 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail05["DESCRIPTION"] = "    Account Payable";
            rowTempBalDetail05["TRAN_TYPE"] = "06";
            rowTempBalDetail05["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail05["AMOUNT"] = 0;
            rowTempBalDetail05["FONT_BOLD"] = 1;

            DataRow rowTempBalDetail06;
            rowTempBalDetail06 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail06["DESCRIPTION"] = "    Other Current Liabilities";
            rowTempBalDetail06["TRAN_TYPE"] = "07";
            rowTempBalDetail06["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail06["AMOUNT"] = 0;
            rowTempBalDetail06["FONT_BOLD"] = 1;

            DataRow rowTempBalDetail07;
            rowTempBalDetail07 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail07["DESCRIPTION"] = "    Long Term Liabilities";
            rowTempBalDetail07["TRAN_TYPE"] = "08";
            rowTempBalDetail07["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail07["AMOUNT"] = 0;
            rowTempBalDetail07["FONT_BOLD"] = 1;

            DataRow rowTempBalDetail08;
            rowTempBalDetail08 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail08["DESCRIPTION"] = "    EQUITY";
            rowTempBalDetail08["TRAN_TYPE"] = "09";
            rowTempBalDetail08["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail08["AMOUNT"] = 0;
            rowTempBalDetail08["FONT_BOLD"] = 1;

            DataRow rowTempBalDetail09;
            rowTempBalDetail09 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail09["DESCRIPTION"] = "    Current Assets";
            // Section headings use codes that place them around the groups in ordinal order: "0"
            // (ASSETS) sorts before "00" (Current Assets), which sorts before "01". "05c"
            // (LIABILITIES) and "05d" (Current Liabilities) sort after "05b" (TOTAL ASSETS) and
            // before "06".
            rowTempBalDetail09["TRAN_TYPE"] = "00";
            rowTempBalDetail09["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail09["AMOUNT"] = 0;
            rowTempBalDetail09["FONT_BOLD"] = 1;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail09);

            DataRow rowTempBalDetail10;
            rowTempBalDetail10 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail10["DESCRIPTION"] = "    ASSETS";
            rowTempBalDetail10["TRAN_TYPE"] = "0";
            rowTempBalDetail10["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail10["AMOUNT"] = 0;
            rowTempBalDetail10["FONT_BOLD"] = 1;

            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail10);

            DataRow rowTempBalDetail11;
            rowTempBalDetail11 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail11["DESCRIPTION"] = "    Current Liabilities";
            rowTempBalDetail11["TRAN_TYPE"] = "05d";
            rowTempBalDetail11["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail11["AMOUNT"] = 0;
            rowTempBalDetail11["FONT_BOLD"] = 1;

            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail11);

            DataRow rowTempBalDetail12;
            rowTempBalDetail12 = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTempBalDetail12["DESCRIPTION"] = "    LIABILITIES";
            rowTempBalDetail12["TRAN_TYPE"] = "05c";
            rowTempBalDetail12["ACCOUNT_ID"] = string.Empty;
            rowTempBalDetail12["AMOUNT"] = 0;
            rowTempBalDetail12["FONT_BOLD"] = 1;

            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail12);

            // The remaining group headings are appended last. Their position in the table differs
            // from their place in the codes' ordering.
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail01);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail02);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail03);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail04);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail05);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail06);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail07);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTempBalDetail08);
        }
        /// <summary>
        /// Opens the account-journal report for the account on the chosen row, using this report's
        /// period. It returns without action for a null row or a row with an empty ACCOUNT_ID,
        /// which covers the heading, subtotal and total rows.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if (row == null) return;

            string AccountID = row["ACCOUNT_ID"].ToString();

            if (AccountID == string.Empty) return;

            string subTitle1;

            // Loaded only so that GetRowValue can supply the account name for the subtitle.
            DataTable dtbAccount = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,PARENT_ACCOUNT_ID", "1=1");

            subTitle1 = "RPT_ACCOUNTJOURNAL";

            GARRERIAReport rpt;
            rpt = new AccReport.Voucher.Rpt_AccountJournal(subTitle1, GARRERIAMain);
            // The journal shares this report's ReportPeriod object, so it covers the same dates.
            rpt.ReportPeriod = this.ReportPeriod;

            rpt.SetSelectedValue("DM_ACCOUNT", "ACCOUNT_ID", AccountID, row["DESCRIPTION"].ToString());

            // The journal's filter uses the account list returned by Functions.GetSubAccount for
            // the chosen id, rather than the single id.
            rpt.FilterString = "ACCOUNT_ID in " + Functions.GetSubAccount(GARRERIAMain, AccountID);

            // Subtitle: the localized DM_ACCOUNT caption, then "id - name".
            rpt.SubtitleString[0] = GARRERIAMain.TableManager.GetMessage("DM_ACCOUNT") + ": " + AccountID + " - "
                + GARRERIAMain.TableManager.GetRowValue(dtbAccount, "DM_ACCOUNT", AccountID);
            // The journal runs straight away through ReportManager.RunWithoutPrompt.
            ReportManager mng = new ReportManager(rpt, GARRERIAMain);
            mng.RunWithoutPrompt();
        }
        #endregion
    }
}

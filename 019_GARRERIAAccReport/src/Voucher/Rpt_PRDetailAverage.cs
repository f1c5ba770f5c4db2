/*
 * Builds a day-by-day debit, credit and running-balance listing from ledger_view for the report
 * period, followed by summary rows. Two queries load debit and credit totals per date into one
 * table, which is then merged by TRAN_DATE. A loop adds zero rows for dates without postings and
 * carries a running balance forward from the opening balance. Opening and closing balances and
 * year-to-date debit and credit totals go into base-class fields. Rows typed 02, 03 and 04 add
 * period totals, the day count and daily averages, and Prepare sorts on TRAN_TYPE so these rows
 * follow the daily rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using GARRERIA.ReportBase;
using GARRERIA.AccBusiness;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.ShareBusiness.Acc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccReport.Voucher
{
    public class Rpt_PRDetailAverage : GARRERIAReport
    {
        public Rpt_PRDetailAverage(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        public override void CalculateReport()
        {
            DbCommand cmd;
            string sql;

            //Mua hang

            sql = "select TRAN_DATE, SUM(AMOUNT) as AMOUNT_DEBIT," +
                    "SUM(AMOUNT*0) as AMOUNT_CREDIT," +
                    "SUM(AMOUNT*0) as BALANCE_DEBIT," +
                    "SUM(AMOUNT*0) as BALANCE_CREDIT " +
                    "from ledger_view " +
                    " where Debit_Credit='DEB' and " + FilterString +
                    " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    " GROUP BY TRAN_DATE";

            // Debit lines fill AMOUNT_DEBIT while the other columns are SUM(AMOUNT*0), giving both
            // queries the same four numeric columns so their rows can share one table.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Ban hang
            sql = "select TRAN_DATE, SUM(AMOUNT*0) as AMOUNT_DEBIT," +
                    "SUM(AMOUNT) as AMOUNT_CREDIT," +
                    "SUM(AMOUNT*0) as BALANCE_DEBIT," +
                    "SUM(AMOUNT*0) as BALANCE_CREDIT " +
                    "from ledger_view " +
                    " where Debit_Credit='CRD' and " + FilterString +
                    " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    " GROUP BY TRAN_DATE";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // This second load appends credit rows to the debit rows, so a date with both kinds of
            // posting has two rows until GroupTable merges them on TRAN_DATE. The primary key set
            // next needs each date to be unique.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Tong hop
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "TRAN_DATE",
                "AMOUNT_DEBIT,AMOUNT_CREDIT,BALANCE_DEBIT,BALANCE_CREDIT");

            // The key lets Rows.Find look up each date in the loop below; it is cleared again
            // before the dateless summary rows are added.
            DataSet.Tables[Template_Table_Tmp].PrimaryKey = new DataColumn[] { DataSet.Tables[Template_Table_Tmp].Columns["TRAN_DATE"] };
            LedgerManager LedgerMngr = new LedgerManager(GARRERIAMain);

            #region begging balance
            // Each ledger call returns three values, read by index 0 to 2 into the plain, Nte and
            // Extra fields; the balance at DayStart serves as the opening balance.
            decimal[] arrBalance = LedgerMngr.GetBalance(this.FilterString, ReportPeriod.DayStart);
            BeginningBalance = arrBalance[0];
            BeginningBalanceNte = arrBalance[1];
            BeginningBalanceExtra = arrBalance[2];

            // By the same rule, asking for the day after DayEnd gives a closing balance that
            // includes postings dated on DayEnd.
            arrBalance = LedgerMngr.GetBalance(this.FilterString, ReportPeriod.DayEnd.AddDays(1));
            EndingBalance = arrBalance[0];
            EndingBalanceNte = arrBalance[1];
            EndingBalanceExtra = arrBalance[2];

            // These debit and credit accumulations run from the start of the current year to
            // DayEnd, not only over the report period.
            arrBalance = LedgerMngr.GetAccumulation(DebitCredit.DEB, this.FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeNo = arrBalance[0];
            LkeNoNte = arrBalance[1];
            LkeNoExtra = arrBalance[2];

            arrBalance = LedgerMngr.GetAccumulation(DebitCredit.CRD, this.FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeCo = arrBalance[0];
            LkeCoNte = arrBalance[1];
            LkeCoExtra = arrBalance[2];
            #endregion

            #region complete data

            DataTable tbl = DataSet.Tables[Template_Table_Tmp];

            DataColumn addCol;
            // Existing rows receive the default 01 for TRAN_TYPE, which marks them as daily rows;
            // the summary rows use 02 to 04, and Prepare sorts on this column.
            addCol = new DataColumn("TRAN_TYPE", Type.GetType("System.String"));
            addCol.DefaultValue = "01";
            tbl.Columns.Add(addCol);

            addCol = new DataColumn("PR_DETAIL_ID", Type.GetType("System.String"));
            addCol.DefaultValue = "";
            tbl.Columns.Add(addCol);

            addCol = new DataColumn("PR_DETAIL_NAME", Type.GetType("System.String"));
            addCol.DefaultValue = "";
            tbl.Columns.Add(addCol);

            // The summary rows added at the end leave TRAN_DATE empty, so the column is made to
            // accept nulls.
            tbl.Columns["TRAN_DATE"].AllowDBNull = true;

            DataTable acc_tbl = GARRERIAMain.TableManager.LoadTableDefinition("DM_ACCOUNT");
            DataRow row = null;

            // Days counts the days between the two dates, one less than the days in the period: 1
            // to 31 January gives 30, and the loop runs 31 times.
            TimeSpan TimeForPeriod = ReportPeriod.DayEnd.Date - ReportPeriod.DayStart.Date;

            decimal Bal = BeginningBalance;
            decimal totalAmtDebInPeriod = 0, totalAmtCreInPeriod = 0,
                totalNteDebInPeriod = 0, totalNteCreInPeriod = 0;

            for (int i = 0; i <= TimeForPeriod.Days; i++)
            {
                DateTime dt = ReportPeriod.DayStart.AddDays(i);
                row = DataSet.Tables[Template_Table_Tmp].Rows.Find(dt);

                // A date with no postings gets a zero row, so the listing has one row, and one
                // balance, for every day.
                if (row == null)
                {
                    //Them mot dong
                    row = DataSet.Tables[Template_Table_Tmp].NewRow();
                    row["TRAN_DATE"] = dt;
                    row["AMOUNT_DEBIT"] = 0;
                    row["AMOUNT_CREDIT"] = 0;
                    row["BALANCE_DEBIT"] = 0;
                    row["BALANCE_CREDIT"] = 0;

                    DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                }

                // Running balance example: an opening of 1,000 with debit 200 and credit 50 gives
                // 1,150 in BALANCE_DEBIT. A balance of -300 shows as 300 in BALANCE_CREDIT, and
                // the other side is zero.
                Bal = Bal + (decimal)row["AMOUNT_DEBIT"] - (decimal)row["AMOUNT_CREDIT"];
                row["BALANCE_DEBIT"] = Bal > 0 ? Bal : Decimal.Zero;
                row["BALANCE_CREDIT"] = Bal < 0 ? Bal * (-1) : Decimal.Zero;

                // Only the first day's row carries a label. When a PR_DETAIL_ID filter value is
                // selected, the row gets that value and its name; otherwise it gets the selected
                // ACCOUNT_ID and its DM_ACCOUNT name.
                if (i == 0) //Lay ma tai khoan thong ke
                {
                    if (this.GetSelectedValue("PR_DETAIL_ID") != string.Empty)
                    {
                        row["PR_DETAIL_ID"] = GetSelectedValue("PR_DETAIL_ID");
                        row["PR_DETAIL_NAME"] = GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", GetSelectedValue("PR_DETAIL_ID"));
                    }
                    else
                    {
                        row["PR_DETAIL_ID"] = this.GetSelectedValue("ACCOUNT_ID");
                        row["PR_DETAIL_NAME"] = GARRERIAMain.TableManager.GetRowValue(acc_tbl, "DM_ACCOUNT", this.GetSelectedValue("ACCOUNT_ID"));
                    }
                }

                // The two balance totals add up each day's closing balance rather than amounts;
                // divided by the day count, they give the daily average row.
                totalAmtDebInPeriod += (decimal)row["AMOUNT_DEBIT"];
                totalAmtCreInPeriod += (decimal)row["AMOUNT_CREDIT"];
                totalNteDebInPeriod += (decimal)row["BALANCE_DEBIT"];
                totalNteCreInPeriod += (decimal)row["BALANCE_CREDIT"];
            }
            //Tinh renbevan
            DataSet.Tables[Template_Table_Tmp].PrimaryKey = null;
            {
                // Row 02 holds the period totals: summed debits and credits, and the summed daily
                // balances that the average uses.
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["TRAN_TYPE"] = "02";
                row["PR_DETAIL_NAME"] = "Tổng cộng phát sinh trong tháng";
                row["AMOUNT_DEBIT"] = totalAmtDebInPeriod;
                row["AMOUNT_CREDIT"] = totalAmtCreInPeriod;
                row["BALANCE_DEBIT"] = totalNteDebInPeriod;
                row["BALANCE_CREDIT"] = totalNteCreInPeriod;

                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            }
            {
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["TRAN_TYPE"] = "03";
                row["PR_DETAIL_NAME"] = "Số ngày trong tháng";
                row["AMOUNT_DEBIT"] = 0;
                row["AMOUNT_CREDIT"] = 0;
                row["BALANCE_DEBIT"] = TimeForPeriod.Days + 1;
                row["BALANCE_CREDIT"] = 0;

                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            }
            {
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["TRAN_TYPE"] = "04";
                row["PR_DETAIL_NAME"] = "Bình quân ngày";
                row["AMOUNT_DEBIT"] = 0;
                row["AMOUNT_CREDIT"] = 0;
                // The average daily balance is rounded to whole units: balances summing to 31,000
                // over 31 days give 1,000.
                row["BALANCE_DEBIT"] = Functions.Round(totalNteDebInPeriod / (TimeForPeriod.Days + 1), 0);
                row["BALANCE_CREDIT"] = Functions.Round(totalNteCreInPeriod / (TimeForPeriod.Days + 1), 0);

                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            }

            #endregion

        }


        public override void Prepare()
        {
            base.Prepare();

            // IS_SUM is switched off for the four amount fields because the table already holds
            // its own total row, and a built-in sum would add the summary rows and balances in
            // again.
            foreach (DataRow item in sys_reportfield.DataTable.Rows)
            {
                if (item["FIELD_ID"].ToString() == "AMOUNT_DEBIT" || item["FIELD_ID"].ToString() == "AMOUNT_CREDIT" ||
                    item["FIELD_ID"].ToString() == "BALANCE_DEBIT" || item["FIELD_ID"].ToString() == "BALANCE_CREDIT")
                {
                    item["IS_SUM"] = 0;
                    item.EndEdit();
                }
            }

            int DecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            DataRow row;

            #region Decimal code for each columns

            // All four amount fields use the DECIMAL_AMOUNT system setting; a field missing from
            // the layout is skipped.
            row = sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = DecimalAmount;
            }

            row = sys_reportfield.GetRow("AMOUNT_CREDIT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = DecimalAmount;
            }

            row = sys_reportfield.GetRow("BALANCE_DEBIT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = DecimalAmount;
            }

            row = sys_reportfield.GetRow("BALANCE_CREDIT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = DecimalAmount;
            }

            sys_reportfield.UpdateData();

            #endregion

            // Sorting on TRAN_TYPE first keeps the 01 daily rows ahead of the 02 to 04 summary
            // rows, whose TRAN_DATE is null; dates then order the daily rows.
            Sort_Field[0] = "TRAN_TYPE";
            Sort_Direction[0] = "ASC";
            Sort_Field[1] = "TRAN_DATE";
            Sort_Direction[1] = "ASC";
            this.UpdateReport();
        }
    }
}

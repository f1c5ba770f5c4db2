/*
 * Computes opening debt balances for a financial report by loading signed ledger totals into
 * DataSet tables and netting them per partner reference. The result goes into a new table named
 * "tmp": one row, or one row per value of the report's group columns. The temporary tables "ps"
 * and "pssum" are built and then dropped. RowEqual matches grouped rows by their key columns.
 * Prepare sets the decimal places for the report columns, assigns each visible column's formula as
 * a DataColumn expression, and fills in missing row descriptions before the report is rendered.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.ReportBase;


namespace GARRERIA.AccReport.Ledger
{
    public partial class Rpt_FinancialReport : GARRERIAReport
    {
        /// <summary>
        /// Builds a balance as of the day before ngay. It adds the opening amounts posted on the
        /// first day of the financial year to the booked movements from that day through ngay minus
        /// one day. Credits are negated so that each key nets to a debit-positive figure. no_co
        /// chooses whether positive (debit) or negative (credit) net balances are summed. op "+"
        /// keeps the sign of the total and any other value flips it.
        /// </summary>
        private void TinhSoDuCongNoRef(string sqlQuery, string no_co, DateTime ngay,string op)
        {
            string sql;

            // The result table is named "tmp" and is added to this.DataSet at the end, where
            // callers find it under that name.
            System.Data.DataTable dt = new System.Data.DataTable("tmp");

            // Both amount columns are declared in upper case but are read and written below in
            // lower case; DataRow column lookup ignores case when no two columns differ only by
            // case.
            DataColumn col = new DataColumn("TONG_RENBEVAN", Type.GetType("System.Decimal"));
            dt.Columns.Add(col);

            col = new DataColumn("TONG_RENBEVAN_EXTRA", Type.GetType("System.Decimal"));
            dt.Columns.Add(col);

            // An empty grouplist gives a single grand-total row. Otherwise there is one row per
            // distinct combination of the grouplist columns.
            if (this.grouplist == string.Empty)
            {
                // When this system flag is set, balances are kept apart per organization. Without
                // it, ORGANIZATION_ID is selected as the literal '' so all organizations fall into
                // one key.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                {
                    //Lấy các PS NỢ  phát sinh trong kỳ
                    sql = "select " +
                          "ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID ,sum(AMOUNT) as tong_renbevan,sum(AMOUNT_EXTRA) as tong_renbevan_extra " +
                          "from BALANCE_VIEW  " +
                          "where DEBIT_CREDIT='DEB' " +
                          "AND TRAN_DATE = " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " " +
                          "and " + sqlQuery + " and " + this.FilterString + " group by ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID";
                    // Opening debit amounts come from BALANCE_VIEW rows dated exactly on the first
                    // day of the year. The next query adds the matching credits with AMOUNT
                    // multiplied by -1, so summing both gives the net.
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");

                    //Lấy các PS CO phát sinh trong kỳ
                    sql = "select " +
                          "ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID ,sum(AMOUNT * (-1)) as tong_renbevan,sum(AMOUNT_EXTRA * (-1)) as tong_renbevan_extra " +
                          "from BALANCE_VIEW  " +
                          "where DEBIT_CREDIT='CRD' " +
                          "AND TRAN_DATE = " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " " +
                          "and " + sqlQuery + " and " + this.FilterString + " group by ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID";
                    // All four queries in this branch load under the same table name "ps", and the
                    // grouping below sums over that table.
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");

                    //Lấy các PS NỢ phát sinh cho tới trước ngày không liên quan tới năm tài chính
                    sql = "select " +
                          "ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID ,sum(AMOUNT) as tong_renbevan,sum(AMOUNT_EXTRA) as tong_renbevan_extra " +
                          "from LEDGER_SUMMARY_VIEW  " +
                          "where TRAN_DATE between " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) +
                          " and " + GARRERIA.Base.Utilities.Functions.ParseDate(ngay.AddDays(-1)) + " and IS_BOOKED=1 and DEBIT_CREDIT='DEB' " +
                          "AND " + this.FilterString + " and " + sqlQuery + "  group by ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID";
                    // Booked debits (IS_BOOKED=1) from the first day of the year up to the day
                    // before ngay. Because of ngay.AddDays(-1), postings on ngay itself are
                    // excluded.
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");
                    //Lấy các PS CO phát sinh cho tới trước ngày không liên quan tới năm tài chính
                    sql = "select " +
                          "ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID ,sum(AMOUNT * (-1)) as tong_renbevan,sum(AMOUNT_EXTRA * (-1)) as tong_renbevan_extra " +
                          "from LEDGER_SUMMARY_VIEW  " +
                          "where TRAN_DATE between " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) +
                          " and " + GARRERIA.Base.Utilities.Functions.ParseDate(ngay.AddDays(-1)) + " and IS_BOOKED=1 and DEBIT_CREDIT='CRD' " +
                          "AND " + this.FilterString + " and " + sqlQuery + "  group by ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");
                }
                else
                {
                    //Lấy các PS NỢ  phát sinh trong kỳ
                    sql = "select " +
                          "'' as ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID ,sum(AMOUNT) as tong_renbevan,sum(AMOUNT_EXTRA) as tong_renbevan_extra " +
                          "from BALANCE_VIEW  " +
                          "where DEBIT_CREDIT='DEB' " +
                          "AND TRAN_DATE = " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " " +
                          "and " + sqlQuery + " and " + this.FilterString + " group by ACCOUNT_ID,REF_PR_DETAIL_ID";
                    // Same four queries as above, but grouped only by account and reference, with
                    // a blank organization.
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");

                    //Lấy các PS CO phát sinh trong kỳ
                    sql = "select " +
                          "'' as ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID ,sum(AMOUNT * (-1)) as tong_renbevan,sum(AMOUNT_EXTRA * (-1)) as tong_renbevan_extra " +
                          "from BALANCE_VIEW  " +
                          "where DEBIT_CREDIT='CRD' " +
                          "AND TRAN_DATE = " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " " +
                          "and " + sqlQuery + " and " + this.FilterString + " group by ACCOUNT_ID,REF_PR_DETAIL_ID";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");

                    //Lấy các PS NỢ phát sinh cho tới trước ngày không liên quan tới năm tài chính
                    sql = "select " +
                          "'' as ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID ,sum(AMOUNT) as tong_renbevan,sum(AMOUNT_EXTRA) as tong_renbevan_extra " +
                          "from LEDGER_SUMMARY_VIEW  " +
                          "where TRAN_DATE between " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) +
                          " and " + GARRERIA.Base.Utilities.Functions.ParseDate(ngay.AddDays(-1)) + " and IS_BOOKED=1 and DEBIT_CREDIT='DEB' " +
                          "AND " + this.FilterString + " and " + sqlQuery + "  group by ACCOUNT_ID,REF_PR_DETAIL_ID";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");
                    //Lấy các PS CO phát sinh cho tới trước ngày không liên quan tới năm tài chính
                    sql = "select " +
                          "'' as ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID ,sum(AMOUNT * (-1)) as tong_renbevan,sum(AMOUNT_EXTRA * (-1)) as tong_renbevan_extra " +
                          "from LEDGER_SUMMARY_VIEW  " +
                          "where TRAN_DATE between " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) +
                          " and " + GARRERIA.Base.Utilities.Functions.ParseDate(ngay.AddDays(-1)) + " and IS_BOOKED=1 and DEBIT_CREDIT='CRD' " +
                          "AND " + this.FilterString + " and " + sqlQuery + "  group by ACCOUNT_ID,REF_PR_DETAIL_ID";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");
                }

                //Xác định tài khoản chi tiết theo khách hàng
                foreach (DataRow r in this.DataSet.Tables["ps"].Rows)
                {
                    // DM_ACCOUNT is loaded once, the first time this loop runs, with just
                    // ACCOUNT_ID and IS_PR_DETAIL. Later iterations and later calls reuse the
                    // cached table.
                    if (this.DataSet.Tables["DM_ACCOUNT"] == null) GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,IS_PR_DETAIL", "1=1");
                    // For an account not related to IS_PR_DETAIL, the partner reference is
                    // blanked. All of that account's rows then collapse into a single key during
                    // grouping and are netted together rather than per reference.
                    if (!GARRERIA.ShareBusiness.Acc.Dm_Account.IsRelated(this.DataSet.Tables["DM_ACCOUNT"], r["ACCOUNT_ID"].ToString(), "IS_PR_DETAIL"))
                    {
                        r["REF_PR_DETAIL_ID"] = string.Empty;
                    }
                }

                // Sums the debit and negated credit rows of "ps" into "pssum", one row per
                // organization, account and reference. Each row's tong_renbevan is then the net
                // debit-positive balance of that key.
                Functions.GroupTable(this.DataSet, "ps", "pssum", "ORGANIZATION_ID,ACCOUNT_ID,REF_PR_DETAIL_ID"
                                                                , "tong_renbevan,tong_renbevan_extra");

                // Only keys whose net balance has the requested side are counted. For example, if
                // reference A nets +100 and reference B nets -40, DEB gives 100 and the other side
                // gives 40, not 60. Each extra amount is summed only when its row's main amount
                // passes the sign test.
                decimal sum = 0, sum_extra = 0;
                foreach (DataRow rr in this.DataSet.Tables["pssum"].Rows)
                {
                    if (no_co == GARRERIA.ShareBusiness.Acc.DebitCredit.DEB)
                    {
                        if ((decimal)rr["tong_renbevan"] > 0)
                        {
                            sum += (decimal)rr["tong_renbevan"];
                            sum_extra += (decimal)rr["tong_renbevan_extra"];
                        }
                    }
                    else
                    {
                        // Credit balances are negative here, so they are multiplied by -1 to build
                        // a positive total.
                        if ((decimal)rr["tong_renbevan"] < 0)
                        {
                            sum += -1 * (decimal)rr["tong_renbevan"];
                            sum_extra += -1 * (decimal)rr["tong_renbevan_extra"];
                        }
                    }
                }

                DataRow rn = dt.NewRow();
                // op decides the sign stored in "tmp". With sum 100, "+" stores 100 and any other
                // value stores -100.
                if (op == "+")
                {
                    rn["tong_renbevan"] = sum;
                    rn["tong_renbevan_extra"] = sum_extra;
                }
                else
                {
                    rn["tong_renbevan"] = sum * -1;
                    rn["tong_renbevan_extra"] = sum_extra * -1;
                }
                dt.Rows.Add(rn);
                // The table holds exactly one row in this branch, even when "ps" was empty (then
                // both amounts are 0).
                dt.AcceptChanges();
            }
            else
            {
                //Lấy các PS NỢ  phát sinh trong kỳ
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                {
                    // grouplist is placed as-is into both the select list and the group by.
                    // Grouping also uses REF_PR_DETAIL_ID, so each reference stays a separate row
                    // in "ps" until the GroupTable calls below.
                    sql = "select " + this.grouplist + ",ORGANIZATION_ID ,sum(AMOUNT) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA) as TONG_RENBEVAN_EXTRA " +
                          "from BALANCE_VIEW  " +
                          "where DEBIT_CREDIT='DEB' " +
                          "AND TRAN_DATE = " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " " +
                          "and " + sqlQuery + " and " + this.FilterString + " group by " + this.grouplist + ", ORGANIZATION_ID,REF_PR_DETAIL_ID";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");

                    //Lấy các PS CO phát sinh trong kỳ
                    sql = "select " + this.grouplist + ",ORGANIZATION_ID ,sum(AMOUNT * (-1)) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA * (-1)) as TONG_RENBEVAN_EXTRA " +
                          "from BALANCE_VIEW  " +
                          "where DEBIT_CREDIT='CRD' " +
                          "AND TRAN_DATE = " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " " +
                          "and " + sqlQuery + " and " + this.FilterString + " group by " + this.grouplist + ", ORGANIZATION_ID,REF_PR_DETAIL_ID";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");

                    //Lấy các PS NỢ phát sinh cho tới trước ngày không liên quan tới năm tài chính
                    sql = "select " + this.grouplist + ",ORGANIZATION_ID ,sum(AMOUNT) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA) as TONG_RENBEVAN_EXTRA " +
                          "from LEDGER_SUMMARY_VIEW  " +
                          "where TRAN_DATE between " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) +
                          " and " + GARRERIA.Base.Utilities.Functions.ParseDate(ngay.AddDays(-1)) + " and IS_BOOKED=1 and DEBIT_CREDIT='DEB' " +
                          "AND " + this.FilterString + " and " + sqlQuery + "  group by " + this.grouplist + ", ORGANIZATION_ID,REF_PR_DETAIL_ID";
                    // The opening credits that follow, like the debits, are negated so that
                    // summing a group gives its net balance.
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");
                    //Lấy các PS CO phát sinh cho tới trước ngày không liên quan tới năm tài chính
                    sql = "select " + this.grouplist + ",ORGANIZATION_ID, REF_PR_DETAIL_ID ,sum(AMOUNT * (-1)) as TONG_RENBEVAN,sum(AMOUNT_EXTRA * (-1)) as TONG_RENBEVAN_EXTRA " +
                          "from LEDGER_SUMMARY_VIEW  " +
                          "where TRAN_DATE between " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) +
                          " and " + GARRERIA.Base.Utilities.Functions.ParseDate(ngay.AddDays(-1)) + " and IS_BOOKED=1 and DEBIT_CREDIT='CRD' " +
                          "AND " + this.FilterString + " and " + sqlQuery + "  group by " + this.grouplist + ",ORGANIZATION_ID, REF_PR_DETAIL_ID";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");
                }
                else
                {
                    //Lấy các PS NỢ  phát sinh trong kỳ
                    sql = "select " + this.grouplist + ",'' as ORGANIZATION_ID ,sum(AMOUNT) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA) as TONG_RENBEVAN_EXTRA " +
                          "from BALANCE_VIEW  " +
                          "where DEBIT_CREDIT='DEB' " +
                          "AND TRAN_DATE = " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " " +
                          "and " + sqlQuery + " and " + this.FilterString + " group by " + this.grouplist + ", REF_PR_DETAIL_ID";
                    // Without organization grouping, the organization column is blank and rows are
                    // keyed by the grouplist columns and reference only.
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");

                    //Lấy các PS CO phát sinh trong kỳ
                    sql = "select " + this.grouplist + ",'' as ORGANIZATION_ID ,sum(AMOUNT * (-1)) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA * (-1)) as TONG_RENBEVAN_EXTRA " +
                          "from BALANCE_VIEW  " +
                          "where DEBIT_CREDIT='CRD' " +
                          "AND TRAN_DATE = " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " " +
                          "and " + sqlQuery + " and " + this.FilterString + " group by " + this.grouplist + ", REF_PR_DETAIL_ID";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");

                    //Lấy các PS NỢ phát sinh cho tới trước ngày không liên quan tới năm tài chính
                    sql = "select " + this.grouplist + ",'' as ORGANIZATION_ID ,sum(AMOUNT) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA) as TONG_RENBEVAN_EXTRA " +
                          "from LEDGER_SUMMARY_VIEW  " +
                          "where TRAN_DATE between " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) +
                          " and " + GARRERIA.Base.Utilities.Functions.ParseDate(ngay.AddDays(-1)) + " and IS_BOOKED=1 and DEBIT_CREDIT='DEB' " +
                          "AND " + this.FilterString + " and " + sqlQuery + "  group by " + this.grouplist + ", REF_PR_DETAIL_ID";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");
                    //Lấy các PS CO phát sinh cho tới trước ngày không liên quan tới năm tài chính
                    sql = "select " + this.grouplist + ",'' as ORGANIZATION_ID ,sum(AMOUNT * (-1)) as TONG_RENBEVAN,sum(AMOUNT_EXTRA * (-1)) as TONG_RENBEVAN_EXTRA " +
                          "from LEDGER_SUMMARY_VIEW  " +
                          "where TRAN_DATE between " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) +
                          " and " + GARRERIA.Base.Utilities.Functions.ParseDate(ngay.AddDays(-1)) + " and IS_BOOKED=1 and DEBIT_CREDIT='CRD' " +
                          "AND " + this.FilterString + " and " + sqlQuery + "  group by " + this.grouplist + ", REF_PR_DETAIL_ID";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, "ps");
                }

                // "pssum1" holds one row per grouplist combination and provides the output rows.
                // "pssum" keeps the finer grouplist-plus-organization totals, to which the sign
                // test is applied.
                Functions.GroupTable(this.DataSet, "ps", "pssum1", this.grouplist, "TONG_RENBEVAN,TONG_RENBEVAN_EXTRA");
                // Unlike the single-total branch, there is no per-account blanking of the
                // reference here. The sign test sees organization-level net totals, not
                // per-reference balances.
                Functions.GroupTable(this.DataSet, "ps", "pssum"
                                                        , this.grouplist + ",ORGANIZATION_ID", "TONG_RENBEVAN,TONG_RENBEVAN_EXTRA");

                foreach (DataColumn groupCol in this.DataSet.Tables["pssum1"].Columns)
                {
                    // The result table gets every non-amount column of "pssum1", with the same
                    // name and type, so each output row carries its group key.
                    if (groupCol.ColumnName.ToUpper() != "TONG_RENBEVAN" && groupCol.ColumnName.ToUpper() != "TONG_RENBEVAN_EXTRA") dt.Columns.Add(new DataColumn(groupCol.ColumnName, groupCol.DataType));
                }

                foreach (DataRow pr in this.DataSet.Tables["pssum1"].Rows)
                {
                    decimal sum = 0, sum_extra = 0;
                    // Every "pssum" row is scanned for each "pssum1" row, so the work grows with
                    // the product of the two row counts.
                    foreach (DataRow po in this.DataSet.Tables["pssum"].Rows)
                    {
                        // A "pssum" row belongs to the current group when all grouplist columns
                        // match. Its extra ORGANIZATION_ID column is not compared, because
                        // RowEqual checks only the columns of pr's table.
                        if (RowEqual(pr, po))
                        {
                            if (no_co == GARRERIA.ShareBusiness.Acc.DebitCredit.DEB)
                            {
                                if ((decimal)po["tong_renbevan"] > 0)
                                {
                                    sum += (decimal)po["tong_renbevan"];
                                    sum_extra += (decimal)po["tong_renbevan_extra"];
                                }
                            }
                            else
                            {
                                if ((decimal)po["tong_renbevan"] < 0)
                                {
                                    sum += -1 * (decimal)po["tong_renbevan"];
                                    sum_extra += -1 * (decimal)po["tong_renbevan_extra"];
                                }
                            }
                        }
                    }
                    DataRow rn = dt.NewRow();
                    foreach (DataColumn groupCol in this.DataSet.Tables["pssum1"].Columns)
                    {
                        // Copies the key values of the current group into the output row before
                        // the amounts are set.
                        if (groupCol.ColumnName.ToUpper() != "TONG_RENBEVAN" && groupCol.ColumnName.ToUpper() != "TONG_RENBEVAN_EXTRA") rn[groupCol.ColumnName] = pr[groupCol.ColumnName];
                    }

                    if (op == "+")
                    {
                        rn["tong_renbevan"] = sum;
                        rn["tong_renbevan_extra"] = sum_extra;
                    }
                    else
                    {
                        rn["tong_renbevan"] = sum * -1;
                        rn["tong_renbevan_extra"] = sum_extra * -1;
                    }
                    dt.Rows.Add(rn);
                    // Groups with no matching balance of the requested side still get a row, with
                    // amounts 0.
                    dt.AcceptChanges();
                }
            }

            // Adding a second table named "tmp" to the same DataSet raises an exception, so the
            // caller has to remove the previous one before calling again.
            this.DataSet.Tables.Add(dt);

            // The intermediate tables are emptied and removed. "pssum1" is left in the DataSet.
            Functions.ClearTable(this.DataSet.Tables["ps"]);
            this.DataSet.Tables.Remove("ps");

            Functions.ClearTable(this.DataSet.Tables["pssum"]);
            this.DataSet.Tables.Remove("pssum");
        }

        /// <summary>
        /// Returns true when every column of parentrow's table, apart from the two amount columns
        /// and PR_DETAIL_ID, has the same string value in row. The first mismatch returns false.
        /// row must contain each of those column names or the indexer throws. Values are compared
        /// as text, so DBNull and an empty string are treated as equal.
        /// </summary>
        private bool RowEqual(DataRow parentrow, DataRow row)
        {
            foreach (DataColumn col in parentrow.Table.Columns)
            {
                if (
                    (col.ColumnName.ToUpper() != "TONG_RENBEVAN")
                    && (col.ColumnName.ToUpper() != "TONG_RENBEVAN_EXTRA")
                    && (col.ColumnName.ToUpper() != "PR_DETAIL_ID")
                    && (row[col.ColumnName].ToString() != parentrow[col.ColumnName].ToString())
                    ) return false;
            }
            return true;
        }

        #region Override methods
        /// <summary>
        /// Runs after the base preparation, so sys_reportfield and the template table are expected
        /// to be loaded by then.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();

            // Report value columns are numbered C1 to C27, with matching C_EXTRA1 to C_EXTRA27 for
            // the second currency.
            this.numColumns = 27;
            // Both system values are unboxed straight to int, so they must be stored as Int32.
            int decimalDigitNum = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalDigitOrigNum = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            for (int j = 1; j <= numColumns; j++)
            {
                // Fields that are not defined return null and are skipped, so a report may use
                // fewer than 27 columns.
                DataRow rowReportField = this.sys_reportfield.GetRow("C" + j.ToString());
                if (rowReportField != null) rowReportField["DECIMAL_DIGIT"] = decimalDigitNum;
                // Second-currency columns get their own precision only when the main and second
                // currencies differ. Otherwise their DECIMAL_DIGIT is left as loaded.
                if (this.GARRERIAMain.MainCurrency != this.GARRERIAMain.SecondCurrency)
                {
                    rowReportField = this.sys_reportfield.GetRow("C_EXTRA" + j.ToString());
                    if (rowReportField != null) rowReportField["DECIMAL_DIGIT"] = decimalDigitOrigNum;
                }
            }
            #region Tính lại biểu thức
            // Formulas are checked for C1 to C30, a wider range than the 27 columns formatted
            // above.
            for (int i = 0; i < 30; i++)
            {
                string columnName = "C" + System.Convert.ToString(i + 1);
                DataRow row = this.sys_reportfield.GetRow(columnName);
                // Only visible fields with a non-blank formula get an expression. The visible
                // value is unboxed as Int16, so the field must hold that exact type.
                if (row != null && (System.Int16)row["visible"] == 1 && row["formula"].ToString().Trim() != string.Empty)
                {
                    try
                    {
                        // Setting Expression makes the template column a computed column. ADO.NET
                        // parses the formula here and throws on invalid syntax or unknown column
                        // references.
                        this.DataSet.Tables[Template_Table_Tmp].Columns[columnName].Expression = row["formula"].ToString().Trim();
                    }
                    catch (Exception)
                    {
                        // When a formula is rejected, the column's expression is cleared and
                        // MSG_WRONG_FORMULA is reported through the exception manager instead of
                        // stopping Prepare. Later columns are still processed.
                        this.DataSet.Tables[Template_Table_Tmp].Columns[columnName].Expression = string.Empty;
                        this.GARRERIAMain.ExceptionManager.ProcessException(new GARRERIAException("MSG_WRONG_FORMULA"));
                    }
                }
            }
            #endregion
            // Saves the DECIMAL_DIGIT changes made above to the field definitions.
            this.sys_reportfield.UpdateData();

            //Lấy mô tả chỉ tiêu theo ngôn ngữ
            foreach (DataRow r in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // A description is filled in only for rows that have an ID_FIELD and an empty
                // DESCRIPTION. The resource manager looks it up by report id and field id, and
                // text already present is kept.
                if (r["ID_FIELD"].ToString() != "" && r["DESCRIPTION"].ToString() == "")
                    r["DESCRIPTION"] = GARRERIAMain.ResourceManager.GetFinancialReportDescription(this.Report_ID, r["ID_FIELD"].ToString(), r["DESCRIPTION"].ToString());
            }
            // Marks the description edits as accepted, so the template table reports no pending
            // changes afterwards.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        #endregion
    }
}

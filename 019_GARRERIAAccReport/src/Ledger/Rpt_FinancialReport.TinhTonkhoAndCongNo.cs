/*
 * Computes opening balances and period movements for two report figures, warehouse stock and debt
 * balances, and leaves the results as tables in the shared base.DataSet. The stock methods read
 * the year start date from the system variables, then rewrite a caller's SQL template by plain
 * string replacement into three queries: opening balance, receipts and issues. Their results are
 * loaded into the tables tmp and tmp_extra. The debt entry point picks TinhSoDuCongNoRef or
 * TinhSoDuCongNoNoRef by looking at grouplist. TinhSoDuCongNoNoRef nets debit and credit rows per
 * detail in the work tables ps and pssum, keeps only the requested side and adds the result as a
 * new table tmp. Every method reads the fields grouplist and FilterString as shared state.
 */
using System;
using System.Collections.Generic;

namespace GARRERIA.AccReport.Ledger
{
    using System;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ReportBase;
    using GARRERIA.ShareBusiness.Acc;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    public partial class Rpt_FinancialReport : GARRERIAReport
    {
       /// <summary>
       /// Builds quantity rows for stock: the opening quantity at the year start, receipts from the
       /// year start up to but not including todate, and issues over the same span with their sign
       /// flipped. Adding the rows therefore gives stock at todate, e.g. 50 + 30 + (-20) = 60. The
       /// rewrites are case-sensitive and replace every occurrence, so sqlCommand must use
       /// lowercase where and select.
       /// </summary>
       private void TinhTonkho(Database dbmain, DataRow ctrow, string sqlCommand, DateTime todate)
        {
            // Falls back to today when DAY_START_YEAR is missing or null. The stored text is
            // parsed with the application culture, so a value in another date format throws
            // FormatException.
            DateTime startdate=DateTime.Today;
            // Only this lookup goes through dbmain; every later query runs on
            // base.GARRERIAMain.DbMain.
            string sql = "select VAR_VALUE FROM SYS_SYSTEMVAR WHERE VAR_NAME='DAY_START_YEAR'";
            object dayStartYear = dbmain.ExecuteScalar(dbmain.GetSqlStringCommand(sql));
              
            if (dayStartYear != null && dayStartYear != DBNull.Value)
            {
                startdate = Convert.ToDateTime(dayStartYear.ToString(), base.GARRERIAMain.GARRERIACultureInfo);
            }
            //lấy tồn đâu kỳ 
            string sqlkehoach = sqlCommand.Replace("where", "where " + base.FilterString + " and TRAN_DATE=" + Functions.ParseDate(startdate) + " and ");
            // Grouping columns are added only when grouplist is set and this row's APPLY_ALL_ROWS
            // is 0. The column is cast to short, so it must hold a 16-bit integer or the cast
            // throws. The group by is appended at the very end, so the template must not already
            // end in a group by or order by clause.
            if (this.grouplist != "" && ((short)ctrow["APPLY_ALL_ROWS"]==0))
            {
                sqlkehoach = sqlkehoach.Replace("select", "select " + this.grouplist + ",");
                sqlkehoach = sqlkehoach + " group by " + this.grouplist;
            }

            // Opening quantities go into tmp; the receipt and issue queries below load into the
            // same table, so tmp ends up holding all three sets of rows.
            base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach), base.DataSet, "tmp");
            // The extra load into tmp_extra runs only when the main and second currencies differ.
            if (base.GARRERIAMain.MainCurrency != base.GARRERIAMain.SecondCurrency)
            {
                string sqlkehoach2 = sqlkehoach.Replace("QUANTITY)", "QUANTITY)");
                base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach2), base.DataSet, "tmp_extra");
            }
            // tong_nhap
            sqlkehoach = sqlCommand.Replace("where", "where ISSUE_RECEIVE='N' and " + base.FilterString + " and TRAN_DATE >= " + Functions.ParseDate(startdate) + " and TRAN_DATE < " + Functions.ParseDate(todate) + " and ").Replace("WAREHOUSE_BALANCE_VIEW", "WAREHOUSE_VIEW");

            // Receipts (ISSUE_RECEIVE N) are read from WAREHOUSE_VIEW instead of the balance view,
            // from startdate inclusive to todate exclusive, so a movement dated on todate is left
            // out.
            if (this.grouplist != "" && ((short)ctrow["APPLY_ALL_ROWS"] == 0))
            {
                sqlkehoach = sqlkehoach.Replace("select", "select " + this.grouplist + ",");
                sqlkehoach = sqlkehoach + " group by " + this.grouplist;
            }
            base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach), base.DataSet, "tmp");
            if (base.GARRERIAMain.MainCurrency != base.GARRERIAMain.SecondCurrency)
            {
                string sqlkehoach2 = sqlkehoach.Replace("QUANTITY)", "QUANTITY)");
                base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach2), base.DataSet, "tmp_extra");
            }
            //tong_xuat
            sqlkehoach = sqlCommand.Replace("where", "where ISSUE_RECEIVE='X' and " + base.FilterString + " and TRAN_DATE >= " + Functions.ParseDate(startdate) + " and TRAN_DATE < " + Functions.ParseDate(todate) + " and ").Replace("QUANTITY)", "QUANTITY*-1)").Replace("WAREHOUSE_BALANCE_VIEW", "WAREHOUSE_VIEW");
            // Issues (X) had QUANTITY) rewritten to QUANTITY*-1), so sum(QUANTITY) returns a
            // negative total, e.g. 20 issued units give -20. This only works if the template
            // spells the aggregate as QUANTITY).
            if (this.grouplist != "" && ((short)ctrow["APPLY_ALL_ROWS"] == 0))
            {   
                sqlkehoach = sqlkehoach.Replace("select", "select " + this.grouplist + ",");
                sqlkehoach = sqlkehoach + " group by " + this.grouplist;
            }

            base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach), base.DataSet, "tmp");
            if (base.GARRERIAMain.MainCurrency != base.GARRERIAMain.SecondCurrency)
            {
                string sqlkehoach3 =sqlkehoach.Replace("QUANTITY*-1)", "QUANTITY*-1)");
                base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach3), base.DataSet, "tmp_extra");
            }
        }

       /// <summary>
       /// Same three-step pattern as TinhTonkho, but for stock value: AMOUNT is summed, and issues
       /// are negated through the AMOUNT*-1) rewrite.
       /// </summary>
       private void TinhRenbevanTonkho(Database dbmain, DataRow ctrow, string sqlCommand, DateTime todate)
       {
           DateTime startdate = DateTime.Today;
           string sql = "select VAR_VALUE FROM SYS_SYSTEMVAR WHERE VAR_NAME='DAY_START_YEAR'";
           object dayStartYear = dbmain.ExecuteScalar(dbmain.GetSqlStringCommand(sql));
           
           if (dayStartYear != null && dayStartYear != DBNull.Value)
           {
               startdate = Convert.ToDateTime(dayStartYear.ToString(), base.GARRERIAMain.GARRERIACultureInfo);
           }
           //lấy tồn đâu kỳ 
           string sqlkehoach = sqlCommand.Replace("where", "where " + base.FilterString + " and TRAN_DATE=" + Functions.ParseDate(startdate) + " and ");
           if (this.grouplist != "" && ((short)ctrow["APPLY_ALL_ROWS"] == 0))
           {
               sqlkehoach = sqlkehoach.Replace("select", "select " + this.grouplist + ",");
               sqlkehoach = sqlkehoach + " group by " + this.grouplist;
           }

           base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach), base.DataSet, "tmp");
           if (base.GARRERIAMain.MainCurrency != base.GARRERIAMain.SecondCurrency)
           {
               // Switches the sums to the second-currency column. Replacing AMOUNT) also turns
               // FIXED_AMOUNT) into FIXED_AMOUNT_EXTRA), so the second Replace puts it back. For
               // example, sum(AMOUNT),sum(FIXED_AMOUNT) becomes
               // sum(AMOUNT_EXTRA),sum(FIXED_AMOUNT).
               string sqlkehoach4 = sqlkehoach.Replace("AMOUNT)", "AMOUNT_EXTRA)").Replace("FIXED_AMOUNT_EXTRA)", "FIXED_AMOUNT)");
               base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach4), base.DataSet, "tmp_extra");
           }
           
           //tong_nhap
           sqlkehoach = sqlCommand.Replace("where", "where ISSUE_RECEIVE='N' and " + base.FilterString + " and TRAN_DATE >= " + Functions.ParseDate(startdate) + " and TRAN_DATE < " + Functions.ParseDate(todate) + " and ").Replace("WAREHOUSE_BALANCE_VIEW", "WAREHOUSE_VIEW");

           if (this.grouplist != "" && ((short)ctrow["APPLY_ALL_ROWS"] == 0))
           {
               sqlkehoach = sqlkehoach.Replace("select", "select " + this.grouplist + ",");
               sqlkehoach = sqlkehoach + " group by " + this.grouplist;
           }
           base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach), base.DataSet, "tmp");
           if (base.GARRERIAMain.MainCurrency != base.GARRERIAMain.SecondCurrency)
           {
               string sqlkehoach2 = sqlkehoach.Replace("AMOUNT)", "AMOUNT_EXTRA)").Replace("FIXED_AMOUNT_EXTRA)", "FIXED_AMOUNT)");
               base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach2), base.DataSet, "tmp_extra");
           }
           //tong_xuat
           sqlkehoach = sqlCommand.Replace("where", "where ISSUE_RECEIVE='X' and " + base.FilterString + " and TRAN_DATE >= " + Functions.ParseDate(startdate) + " and TRAN_DATE < " + Functions.ParseDate(todate) + " and ").Replace("AMOUNT)", "AMOUNT*-1)").Replace("WAREHOUSE_BALANCE_VIEW", "WAREHOUSE_VIEW");
           // The AMOUNT*-1) rewrite for issues also reaches FIXED_AMOUNT) because it ends in the
           // same text, so both sums come out negative.
           if (this.grouplist != "" && ((short)ctrow["APPLY_ALL_ROWS"] == 0))
           {
               sqlkehoach = sqlkehoach.Replace("select", "select " + this.grouplist + ",");
               sqlkehoach = sqlkehoach + " group by " + this.grouplist;
           }

           base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach), base.DataSet, "tmp");
           if (base.GARRERIAMain.MainCurrency != base.GARRERIAMain.SecondCurrency)
           {
               // Works on the negated forms: sum(AMOUNT*-1) becomes sum(AMOUNT_EXTRA*-1), and
               // FIXED_AMOUNT*-1), which the first Replace changed, is restored.
               string sqlkehoach2 = sqlkehoach.Replace("AMOUNT*-1)", "AMOUNT_EXTRA*-1)").Replace("FIXED_AMOUNT_EXTRA*-1)", "FIXED_AMOUNT*-1)");
               base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlkehoach2), base.DataSet, "tmp_extra");
           }
       }

       /// <summary>
       /// Chooses the debt balance routine by whether grouplist mentions REF_PR_DETAIL_ID. The test
       /// is a substring match, so any column name containing that text also selects
       /// TinhSoDuCongNoRef. All four arguments are passed through unchanged.
       /// </summary>
       private void TinhSoDuCongNo(string sqlQuery, string no_co, DateTime ngay, string op)
       {
           if(this.grouplist.IndexOf("REF_PR_DETAIL_ID") >=0)
           {
               TinhSoDuCongNoRef(sqlQuery, no_co, ngay, op);
           }
           else
           {
               TinhSoDuCongNoNoRef(sqlQuery, no_co, ngay, op);
           }
       }

       /// <summary>
       /// Produces a table named "tmp" that holds TONG_RENBEVAN and TONG_RENBEVAN_EXTRA. First, each debit
       /// minus credit is netted per organization, account and detail. Then only debit-side nets
       /// (no_co DEB, net &gt; 0) or only credit-side nets (net &lt;= 0, sign flipped) are summed.
       /// Example: detail A nets 100 and detail B nets -40. DEB gives 100 and CRD gives 40, so they
       /// are not netted to 60. With op "-" the result is negated.
       /// </summary>
       private void TinhSoDuCongNoNoRef(string sqlQuery, string no_co, DateTime ngay, string op)
       {
           string sql;
           // Result table. It is added to base.DataSet as tmp at the end, which throws
           // DuplicateNameException if a table named tmp is already there.
           DataTable dt = new DataTable("tmp");
           DataColumn dc = new DataColumn("TONG_RENBEVAN", Type.GetType("System.Decimal"));
           dt.Columns.Add(dc);
           dc = new DataColumn("TONG_RENBEVAN_EXTRA", Type.GetType("System.Decimal"));
           dt.Columns.Add(dc);
           // With no grouplist the method produces a single overall row; otherwise it produces one
           // row per grouplist key.
           if (this.grouplist == string.Empty)
           {
               // The system variable is cast to bool, so it must hold a boolean. When it is false,
               // ORGANIZATION_ID is selected as an empty string, so one detail's balances across
               // organizations net together.
               if ((bool)base.GARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
               {
                   // Four queries append to ps. First come opening balance rows at
                   // DayStartOfFirstYear, with debits positive and credits negated. Then come
                   // booked ledger entries (IS_BOOKED=1) from DayStartOfFirstYear through ngay
                   // minus one day. BETWEEN includes both ends, so for ngay on the 10th the ledger
                   // part runs through the 9th and the result is the balance at the start of ngay.
                   sql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID ,sum(AMOUNT) as tong_renbevan,sum(AMOUNT_EXTRA) as tong_renbevan_extra from BALANCE_VIEW " + " where DEBIT_CREDIT='DEB' AND TRAN_DATE = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + sqlQuery + " and " + FilterString + " group by ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID ,sum(AMOUNT * (-1)) as tong_renbevan,sum(AMOUNT_EXTRA * (-1)) as tong_renbevan_extra from BALANCE_VIEW " + " where DEBIT_CREDIT='CRD' AND TRAN_DATE = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + sqlQuery + " and " + FilterString + " group by ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID ,sum(AMOUNT) as tong_renbevan,sum(AMOUNT_EXTRA) as tong_renbevan_extra from LEDGER_SUMMARY_VIEW " + " where TRAN_DATE between " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + Functions.ParseDate(ngay.AddDays(-1.0)) + " and IS_BOOKED=1 and DEBIT_CREDIT='DEB' AND " + FilterString + " and " + sqlQuery + "  group by ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID ,sum(AMOUNT * (-1)) as tong_renbevan,sum(AMOUNT_EXTRA * (-1)) as tong_renbevan_extra from LEDGER_SUMMARY_VIEW " + " where TRAN_DATE between " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + Functions.ParseDate(ngay.AddDays(-1.0)) + " and IS_BOOKED=1 and DEBIT_CREDIT='CRD' AND " + FilterString + " and " + sqlQuery + "  group by ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
               }
               else
               {
                   sql = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID ,sum(AMOUNT) as tong_renbevan,sum(AMOUNT_EXTRA) as tong_renbevan_extra from BALANCE_VIEW " + " where DEBIT_CREDIT='DEB' AND TRAN_DATE = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + sqlQuery + " and " + FilterString + " group by ACCOUNT_ID,PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID ,sum(AMOUNT * (-1)) as tong_renbevan,sum(AMOUNT_EXTRA * (-1)) as tong_renbevan_extra from BALANCE_VIEW " + " where DEBIT_CREDIT='CRD' AND TRAN_DATE = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + sqlQuery + " and " + FilterString + " group by ACCOUNT_ID,PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID ,sum(AMOUNT) as tong_renbevan,sum(AMOUNT_EXTRA) as tong_renbevan_extra from LEDGER_SUMMARY_VIEW " + " where TRAN_DATE between " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + Functions.ParseDate(ngay.AddDays(-1.0)) + " and IS_BOOKED=1 and DEBIT_CREDIT='DEB' AND " + FilterString + " and " + sqlQuery + "  group by ACCOUNT_ID,PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID ,sum(AMOUNT * (-1)) as tong_renbevan,sum(AMOUNT_EXTRA * (-1)) as tong_renbevan_extra from LEDGER_SUMMARY_VIEW " + " where TRAN_DATE between " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + Functions.ParseDate(ngay.AddDays(-1.0)) + " and IS_BOOKED=1 and DEBIT_CREDIT='CRD' AND " + FilterString + " and " + sqlQuery + "  group by ACCOUNT_ID,PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
               }
               // Rows on accounts that IsRelated does not report as IS_PR_DETAIL get an empty
               // PR_DETAIL_ID, so all their details fall into one group and net as a single
               // account balance. DM_ACCOUNT is loaded on the first row that needs it and reused
               // after that; if ps is empty it is never loaded.
               foreach (DataRow dong in base.DataSet.Tables["ps"].Rows)
               {
                   if (base.DataSet.Tables["DM_ACCOUNT"] == null)
                   {
                       base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,IS_PR_DETAIL", "1=1");
                   }
                   if (!ShareBusiness.Acc.Dm_Account.IsRelated(base.DataSet.Tables["DM_ACCOUNT"], dong["ACCOUNT_ID"].ToString(), "IS_PR_DETAIL"))
                   {
                       dong["PR_DETAIL_ID"] = string.Empty;
                   }
               }
               
               // Sums the debit and negated credit rows per organization, account and detail, so
               // each pssum row holds that key's net of debits minus credits.
               Functions.GroupTable(base.DataSet, "ps", "pssum", "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID", "tong_renbevan,tong_renbevan_extra");
               decimal tong = 0;
               decimal tong_extra = 0;
               // The totals accumulate across every key in pssum, over all accounts and details.
               foreach (DataRow dong in base.DataSet.Tables["pssum"].Rows)
               {
                   if (no_co == DebitCredit.DEB)
                   {
                       if ((decimal)dong["tong_renbevan"] > decimal.Zero)
                       {
                           tong += (decimal)dong["tong_renbevan"];
                           tong_extra += (decimal)dong["tong_renbevan_extra"];
                       }
                   }
                   else
                   {
                       // A net of exactly zero falls into the credit branch but adds nothing, so
                       // it changes neither total.
                       if ((decimal)dong["tong_renbevan"] <= decimal.Zero)
                       {
                           tong += decimal.MinusOne * (decimal)dong["tong_renbevan"];
                           tong_extra += decimal.MinusOne * (decimal)dong["tong_renbevan_extra"];
                       }
                   }
               }
               // One row is always added in this path. If pssum is empty, both totals are 0.
               DataRow dr = dt.NewRow();
               if (op == "+")
               {
                   dr["tong_renbevan"] = tong;
                   dr["tong_renbevan_extra"] = tong_extra;
               }
               else
               {
                   dr["tong_renbevan"] = tong * decimal.MinusOne;
                   dr["tong_renbevan_extra"] = tong_extra * decimal.MinusOne;
               }
               dt.Rows.Add(dr);
               dt.AcceptChanges();
           }
           else
           {
               // The grouped queries put grouplist in front of ORGANIZATION_ID and PR_DETAIL_ID,
               // so grouplist must be a comma-separated column list that is valid in both
               // BALANCE_VIEW and LEDGER_SUMMARY_VIEW.
               if ((bool)base.GARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
               {
                   // In the grouped path, the opening balance is also taken at DayStartOfFirstYear,
                   // and the ledger part starts at DayStartOfFirstYear.
                   sql = "select " + this.grouplist + ",ORGANIZATION_ID,PR_DETAIL_ID ,sum(AMOUNT) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA) as TONG_RENBEVAN_EXTRA from BALANCE_VIEW " + " where DEBIT_CREDIT='DEB' AND TRAN_DATE = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + sqlQuery + " and " + FilterString + " group by " + this.grouplist + ", ORGANIZATION_ID,PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select " + this.grouplist + ",ORGANIZATION_ID, PR_DETAIL_ID ,sum(AMOUNT * (-1)) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA * (-1)) as TONG_RENBEVAN_EXTRA from BALANCE_VIEW " + " where DEBIT_CREDIT='CRD' AND TRAN_DATE = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + sqlQuery + " and " + FilterString + " group by " + this.grouplist + ", ORGANIZATION_ID,PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select " + this.grouplist + ",ORGANIZATION_ID, PR_DETAIL_ID ,sum(AMOUNT) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA) as TONG_RENBEVAN_EXTRA from LEDGER_SUMMARY_VIEW " + " where TRAN_DATE between " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + Functions.ParseDate(ngay.AddDays(-1.0)) + " and IS_BOOKED=1 and DEBIT_CREDIT='DEB' AND " + FilterString + " and " + sqlQuery + "  group by " + this.grouplist + ", ORGANIZATION_ID,PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select " + this.grouplist + ",ORGANIZATION_ID, PR_DETAIL_ID ,sum(AMOUNT * (-1)) as TONG_RENBEVAN,sum(AMOUNT_EXTRA * (-1)) as TONG_RENBEVAN_EXTRA from LEDGER_SUMMARY_VIEW " + " where TRAN_DATE between " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + Functions.ParseDate(ngay.AddDays(-1.0)) + " and IS_BOOKED=1 and DEBIT_CREDIT='CRD' AND " + FilterString + " and " + sqlQuery + "  group by " + this.grouplist + ",ORGANIZATION_ID, PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
               }
               else
               {
                   sql = "select " + this.grouplist + ",'' as ORGANIZATION_ID,PR_DETAIL_ID ,sum(AMOUNT) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA) as TONG_RENBEVAN_EXTRA from BALANCE_VIEW " + " where DEBIT_CREDIT='DEB' AND TRAN_DATE = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + sqlQuery + " and " + FilterString + " group by " + this.grouplist + ", PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select " + this.grouplist + ",'' as ORGANIZATION_ID, PR_DETAIL_ID ,sum(AMOUNT * (-1)) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA * (-1)) as TONG_RENBEVAN_EXTRA from BALANCE_VIEW " + " where DEBIT_CREDIT='CRD' AND TRAN_DATE = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + sqlQuery + " and " + FilterString + " group by " + this.grouplist + ", PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select " + this.grouplist + ",'' as ORGANIZATION_ID, PR_DETAIL_ID ,sum(AMOUNT) as TONG_RENBEVAN ,sum(AMOUNT_EXTRA) as TONG_RENBEVAN_EXTRA from LEDGER_SUMMARY_VIEW " + " where TRAN_DATE between " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + Functions.ParseDate(ngay.AddDays(-1.0)) + " and IS_BOOKED=1 and DEBIT_CREDIT='DEB' AND " + FilterString + " and " + sqlQuery + "  group by " + this.grouplist + ", PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
                   sql = "select " + this.grouplist + ",'' as ORGANIZATION_ID, PR_DETAIL_ID ,sum(AMOUNT * (-1)) as TONG_RENBEVAN,sum(AMOUNT_EXTRA * (-1)) as TONG_RENBEVAN_EXTRA from LEDGER_SUMMARY_VIEW " + " where TRAN_DATE between " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + Functions.ParseDate(ngay.AddDays(-1.0)) + " and IS_BOOKED=1 and DEBIT_CREDIT='CRD' AND " + FilterString + " and " + sqlQuery + "  group by " + this.grouplist + ", PR_DETAIL_ID";
                   base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "ps");
               }

               // pssum1 holds one row per grouplist key and drives the output. pssum keeps the
               // finer split by organization and detail, so each detail's sign can be tested
               // before it is summed.
               Functions.GroupTable(base.DataSet, "ps", "pssum1", this.grouplist, "TONG_RENBEVAN,TONG_RENBEVAN_EXTRA");

               Functions.GroupTable(base.DataSet, "ps", "pssum", this.grouplist + ",ORGANIZATION_ID,PR_DETAIL_ID", "TONG_RENBEVAN,TONG_RENBEVAN_EXTRA");
               // dt gets a column of the same name and type for each pssum1 column except the two
               // sums, which dt already has, and PR_DETAIL_ID.
               foreach (DataColumn c in base.DataSet.Tables["pssum1"].Columns)
               {
                   if (((c.ColumnName.ToUpper() != "TONG_RENBEVAN") && (c.ColumnName.ToUpper() != "TONG_RENBEVAN_EXTRA")) && (c.ColumnName.ToUpper() != "PR_DETAIL_ID"))
                   {
                       dt.Columns.Add(new DataColumn(c.ColumnName, c.DataType));
                   }
               }
               foreach (DataRow dong in base.DataSet.Tables["pssum1"].Rows)
               {
                   decimal tong = new decimal();
                   decimal tong_extra = new decimal();
                   // For each pssum1 key the totals restart at zero, and every pssum row is
                   // scanned, so the work grows with the product of the two row counts. RowEqual
                   // decides which detail rows belong to the current key.
                   foreach (DataRow dong2 in base.DataSet.Tables["pssum"].Rows)
                   {
                       if (RowEqual(dong, dong2))
                       {
                           // Same side selection as the ungrouped path. For example, within one
                           // key, details netting 70 and -30 give 70 for DEB or 30 for CRD.
                           if (no_co == DebitCredit.DEB)
                           {
                               if ((decimal)dong2["tong_renbevan"] > decimal.Zero)
                               {
                                   tong += (decimal)dong2["tong_renbevan"];
                                   tong_extra += (decimal)dong2["tong_renbevan_extra"];
                               }
                           }
                           else
                           {
                               if ((decimal)dong2["tong_renbevan"] <= decimal.Zero)
                               {
                                   tong += decimal.MinusOne * (decimal)dong2["tong_renbevan"];
                                   tong_extra += decimal.MinusOne * (decimal)dong2["tong_renbevan_extra"];
                               }
                           }
                       }
                   }
                   // Column lookup by name is case-insensitive when the name is unique, so
                   // "tong_renbevan" reaches the TONG_RENBEVAN column.
                   DataRow drnew = dt.NewRow();
                   foreach (DataColumn c in base.DataSet.Tables["pssum1"].Columns)
                   {
                       if (((c.ColumnName.ToUpper() != "TONG_RENBEVAN") && (c.ColumnName.ToUpper() != "TONG_RENBEVAN_EXTRA")) && (c.ColumnName.ToUpper() != "PR_DETAIL_ID"))
                       {
                           drnew[c.ColumnName] = dong[c.ColumnName];
                       }
                   }
                   // Any op other than "+" takes the else branch, so any other string negates both
                   // totals.
                   if (op == "+")
                   {
                       drnew["tong_renbevan"] = tong;
                       drnew["tong_renbevan_extra"] = tong_extra;
                   }
                   else
                   {
                       drnew["tong_renbevan"] = tong * decimal.MinusOne;
                       drnew["tong_renbevan_extra"] = tong_extra * decimal.MinusOne;
                   }
                   dt.Rows.Add(drnew);
                   // Each row is committed as soon as it is added, so dt holds no pending Added
                   // rows when it is placed in the DataSet.
                   dt.AcceptChanges();
               }
           }
           // ps and pssum are emptied and removed so that the next call's loads start from empty
           // tables instead of adding to old rows. The result stays in the DataSet under the name
           // tmp.
           base.DataSet.Tables.Add(dt);
           Functions.ClearTable(base.DataSet.Tables["ps"]);
           base.DataSet.Tables.Remove("ps");
           Functions.ClearTable(base.DataSet.Tables["pssum"]);
           base.DataSet.Tables.Remove("pssum");
       }
    }
}

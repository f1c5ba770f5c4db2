/*
 * Builds a ledger report for one debit or credit side that spreads each posting's QUANTITY,
 * AMOUNT, AMOUNT_ORIG and AMOUNT_EXTRA over one computed column per value of a configured
 * dimension: either calendar month or the key of a lookup table. CalculateReport fills the period
 * balances and year-to-date accumulations, loads grouped ledger rows into Template_Table_Tmp,
 * records the dimension values in crosstabledata and crosstable, and adds the pivot columns.
 * Prepare reads those same fields to show, title, group and order the matching report field
 * definitions. It only has an effect once CalculateReport has set crosstable on the same instance.
 */
using System;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Ledger
{
    /// <summary>
    /// The protected fields are shared with subclasses, which read crosstabledata and crossidfield
    /// after calling base.CalculateReport.
    /// </summary>
    [Serializable]
    public class Rpt_AccountCrossTab : GARRERIAReport
    {
        /// <summary>
        /// Side filter compared against ledger_view's Debit_Credit column in both SQL queries; set
        /// once by the constructor.
        /// </summary>
        private string mDebitCredit;
        /// <summary>
        /// Dimension name read from the CROSS_TAB_TABLE_NAME setting. MONTH and QUARTER group rows
        /// by month, DAY or an empty value leaves rows unpivoted, and any other value is treated as
        /// a lookup table name.
        /// </summary>
        protected string crosstablename;
        /// <summary>
        /// Pivot values that actually occur in the period, one row each; every row yields four
        /// computed columns and one set of visible report fields.
        /// </summary>
        protected DataTable crosstabledata;
        /// <summary>
        /// Full set of possible pivot values, either a copy of the month list or the whole lookup
        /// table. It is used to hide every per-value field and to look up descriptions; it stays
        /// null when no pivot is built, which turns UpdateField into a no-op.
        /// </summary>
        protected DataTable crosstable;
        /// <summary>
        /// Column holding the pivot value in both crosstabledata and crosstable; its value also
        /// forms the suffix of each pivot column name.
        /// </summary>
        protected string crossidfield;
        public Rpt_AccountCrossTab(string ma_baocao, GARRERIAMain garreriaMain, string debitcredit)
            : base(ma_baocao, garreriaMain)
        {
            mDebitCredit = debitcredit;
        }

        public override void CalculateReport()
        {
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // The balance type of the selected ACCOUNT_ID sets ReportDebitCredit for the report.
            ReportDebitCredit = Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));

            LedgerManager mLedger = new LedgerManager(GARRERIAMain,null,null,null);
            //Xay dung so du dau ky
            decimal[] value = mLedger.GetBalance(FilterString, ReportPeriod.DayStart);
            // Indexes 0, 1 and 2 of each result go into the base, Nte and Extra variants; every
            // later balance and accumulation uses the same order.
            BeginningBalance = value[0];
            BeginningBalanceNte = value[1];
            BeginningBalanceExtra = value[2];

            //Xay dung so du cuoi ky
            value = mLedger.GetBalance(FilterString, ReportPeriod.DayEnd.AddDays(1));
            // The closing figures are taken at the day after DayEnd, while the opening figures are
            // taken at DayStart itself.
            EndingBalance = value[0];
            EndingBalanceNte = value[1];
            EndingBalanceExtra = value[2];

            // Debit totals run from the first day of the current year to DayEnd, whatever the
            // period start is; the next block does the same for credits.
            value = mLedger.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeNo = value[0];
            LkeNoNte = value[1];
            LkeNoExtra = value[2];

            value = mLedger.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeCo = value[0];
            LkeCoNte = value[1];
            LkeCoExtra = value[2];

            String query = string.Empty;
            DbCommand dbCommand = null;

            // MONTH and QUARTER collapse postings into one row per month and per distinct
            // attribute set, summing QUANTITY and the three amounts. Every other setting keeps one
            // row per transaction (TRAN_ID, TRAN_NO, date and texts) with the same sums.
            if (crosstablename == "QUARTER" || crosstablename == "MONTH")
            {
                // MONTH(TRAN_DATE) yields only the month number, so the same month from two
                // different years falls into one group. Both date bounds are inclusive.
                query = "select MONTH(TRAN_DATE) as MONTH, ACCOUNT_ID, ACCOUNT_NAME, ACCOUNT_NAME_ULS, ACCOUNT_NAME_CONTRA, ACCOUNT_NAME_CONTRA_ULS, ACCOUNT_ID_CONTRA,\r\n                    CURRENCY_ID, SUM(QUANTITY) AS QUANTITY, UNIT_PRICE, UNIT_PRICE_ORIG,PR_DETAIL_ID, EXPENSE_ID, JOB_ID, ITEM_ID, ORGANIZATION_ID, EXPENSE_CLASS_ID,\r\n                    JOB_CLASS_ID, PR_DETAIL_CLASS_ID, PR_DETAIL_NAME, JOB_NAME, EXPENSE_NAME, BANK_ID, BANK_NAME, BANK_BRANCH, ITEM_CLASS_ID,ITEM_NAME,\r\n                    REF_PR_DETAIL_ID, sum(AMOUNT) as AMOUNT, sum(AMOUNT_ORIG) as AMOUNT_ORIG, sum(AMOUNT_EXTRA) as AMOUNT_EXTRA from ledger_view \r\n                    where Debit_Credit='" + mDebitCredit + "' and " + FilterString + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                        " GROUP BY MONTH(TRAN_DATE), ACCOUNT_ID, ACCOUNT_NAME, ACCOUNT_NAME_ULS, ACCOUNT_NAME_CONTRA, ACCOUNT_NAME_CONTRA_ULS, ACCOUNT_ID_CONTRA,\r\n                    CURRENCY_ID, UNIT_PRICE, UNIT_PRICE_ORIG,PR_DETAIL_ID, EXPENSE_ID, JOB_ID, ITEM_ID, ORGANIZATION_ID, EXPENSE_CLASS_ID,\r\n                    JOB_CLASS_ID, PR_DETAIL_CLASS_ID, PR_DETAIL_NAME, JOB_NAME, EXPENSE_NAME, BANK_ID, BANK_NAME, BANK_BRANCH, ITEM_CLASS_ID,ITEM_NAME,\r\n                    REF_PR_DETAIL_ID";
            }
            else
            {
                query = "select TRAN_ID,TRAN_NO,TRAN_DATE,COMMENTS,DESCRIPTION,ACCOUNT_ID, ACCOUNT_NAME, ACCOUNT_NAME_ULS, ACCOUNT_NAME_CONTRA, ACCOUNT_NAME_CONTRA_ULS, ACCOUNT_ID_CONTRA,\r\n                    CURRENCY_ID, SUM(QUANTITY) AS QUANTITY, UNIT_PRICE, UNIT_PRICE_ORIG,PR_DETAIL_ID, EXPENSE_ID, JOB_ID, ITEM_ID, ORGANIZATION_ID, EXPENSE_CLASS_ID,\r\n                    JOB_CLASS_ID, PR_DETAIL_CLASS_ID, PR_DETAIL_NAME, JOB_NAME, EXPENSE_NAME, BANK_ID, BANK_NAME, BANK_BRANCH, ITEM_CLASS_ID,ITEM_NAME,\r\n                    REF_PR_DETAIL_ID, sum(AMOUNT) as AMOUNT, sum(AMOUNT_ORIG) as AMOUNT_ORIG, sum(AMOUNT_EXTRA) as AMOUNT_EXTRA from ledger_view \r\n                    where Debit_Credit='" + mDebitCredit + "' and " + FilterString + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                        " GROUP BY TRAN_ID,TRAN_NO,TRAN_DATE,COMMENTS,DESCRIPTION,ACCOUNT_ID, ACCOUNT_NAME, ACCOUNT_NAME_ULS, ACCOUNT_NAME_CONTRA, ACCOUNT_NAME_CONTRA_ULS, ACCOUNT_ID_CONTRA,\r\n                    CURRENCY_ID, UNIT_PRICE, UNIT_PRICE_ORIG,PR_DETAIL_ID, EXPENSE_ID, JOB_ID, ITEM_ID, ORGANIZATION_ID, EXPENSE_CLASS_ID,\r\n                    JOB_CLASS_ID, PR_DETAIL_CLASS_ID, PR_DETAIL_NAME, JOB_NAME, EXPENSE_NAME, BANK_ID, BANK_NAME, BANK_BRANCH, ITEM_CLASS_ID,ITEM_NAME,\r\n                    REF_PR_DETAIL_ID";

            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The loaded rows land in the DataSet table Template_Table_Tmp, and every pivot column
            // below is added to that table.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // QUARTER passes this test but matches neither inner branch, so it adds no columns and
            // crosstable stays null.
            if (crosstablename != string.Empty && crosstablename != "DAY")
            {
                if (crosstablename == "MONTH")
                {
                    crosstabledata = new DataTable();

                    DataColumn col = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(col);

                    col = new DataColumn("MONTH_NAME", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(col);
                    // Together with the next line this gives the number of months after the start
                    // month: (endYear - startYear) * 12 + endMonth - startMonth. For example,
                    // start month 11 and end month 2 of the following year give 12 + 2 - 11 = 3,
                    // so the loop runs i = 0..3 and lists months 11, 12, 01 and 02.
                    int number = ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12 - ReportPeriod.DayStart.Month ;
                    int quater = number - ReportPeriod.DayStart.Year* 12;
                    for (int i = 0; i <= quater; i++)
                    {
                        DataRow row = this.crosstabledata.NewRow();
                        // MONTH_ID holds only the two-digit month number (3 becomes "03"),
                        // matching the padded value written into the data rows below.
                        row["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // The localized month name plus the year becomes the column title that
                        // UpdateField shows for this month.
                        row["MONTH_NAME"] = GARRERIA.Base.Systems.ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;

                        crosstabledata.Rows.Add(row);
                        crosstabledata.AcceptChanges();
                    }

                    // A plain text column with an empty default, filled once from the SQL MONTH
                    // value. It gives the iif expressions a padded string to compare against.
                    col = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    col.DefaultValue = string.Empty;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                    foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // Pads the numeric month, for example 7 to "07", so that it equals the
                        // MONTH_ID in crosstabledata.
                        row["MONTH_ID"] = row["MONTH"].ToString().PadLeft(2, '0');
                    }

                    // crosstable gets a copy of the same month list, so the hiding loop and the
                    // description lookup in UpdateField see the same months.
                    crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";
                    foreach (DataRow xable in crosstabledata.Rows)
                    {
                        // Each expression column shows the row's value only under its own key and
                        // 0 otherwise. A row with MONTH_ID "03" and AMOUNT 500 gives AMOUNT_03 =
                        // 500 and AMOUNT_04 = 0, so summing one column yields that month's total.
                        // The name pattern fieldname_value is what UpdateField uses to find the
                        // matching report fields.
                        col = new DataColumn("AMOUNT_" + xable[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + xable[crossidfield].ToString() + "',AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("QUANTITY_" + xable[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + xable[crossidfield].ToString() + "',QUANTITY,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("AMOUNT_ORIG_" + xable[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + xable[crossidfield].ToString() + "',AMOUNT_ORIG,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("AMOUNT_EXTRA_" + xable[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + xable[crossidfield].ToString() + "',AMOUNT_EXTRA,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                    }
                }
                else if (crosstablename != "QUARTER")
                {
                    // The lookup table's key column must also exist in ledger_view, because both
                    // the distinct query and the iif expressions refer to it by this name.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    // Only key values posted on this side within the period are read, sorted by
                    // key. Only those values get columns, and their sorted position sets their
                    // left-to-right order in UpdateField.
                    query = "select distinct " + crossidfield + " from ledger_view " +
                        " where Debit_Credit='" + mDebitCredit + "' and " + FilterString + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " order by " + crossidfield;
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);

                    foreach (DataRow xable in crosstabledata.Rows)
                    {
                        // These are the same four computed columns as in the month branch; the key
                        // is compared as quoted text.
                        DataColumn col = new DataColumn("AMOUNT_" + xable[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + xable[crossidfield].ToString() + "',AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("QUANTITY_" + xable[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + xable[crossidfield].ToString() + "',QUANTITY,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("AMOUNT_ORIG_" + xable[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + xable[crossidfield].ToString() + "',AMOUNT_ORIG,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("AMOUNT_EXTRA_" + xable[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + xable[crossidfield].ToString() + "',AMOUNT_EXTRA,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                    }

                    // The whole lookup table is loaded, not just the keys in use, so UpdateField
                    // can hide the fields of unused keys and read descriptions by key.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            }
        }

        /// <summary>
        /// After the base preparation, the visible base fields QUANTITY, AMOUNT_ORIG, AMOUNT and
        /// AMOUNT_EXTRA are given consecutive field_order values. Each base field's per-value
        /// fields are then configured through UpdateField.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // Rows.Find needs a primary key. field_id is set here and cleared at the end, and the
            // Find calls in UpdateField depend on it still being set while they run.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            int colcount = 0;
            int order = 0;
            DataRow row = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (row != null && (short)row["visible"] == 1)
            {
                order = (int)row["field_order"];
                colcount++;
            }

            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_ORIG");
            if (row != null && (short)row["visible"] == 1)
            {
                colcount++;
                // The first visible base field keeps its own order, and each later visible one
                // moves to the next number. With QUANTITY at 10, AMOUNT_ORIG hidden and AMOUNT
                // visible, AMOUNT becomes 11. An existing order of 0 counts as not yet set.
                if (order > 0)
                {
                    order++;
                    row["field_order"] = order;
                }
                else
                {
                    order = (int)row["field_order"];
                }
            }

            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null && (short)row["visible"] == 1)
            {
                colcount++;
                if (order > 0)
                {
                    order++;
                    row["field_order"] = order;
                }
                else
                {
                    order = (int)row["field_order"];
                }
            }

            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null && (short)row["visible"] == 1)
            {
                colcount++;
                if (order > 0)
                {
                    order++;
                    row["field_order"] = order;
                }
            }

            bool onlyone = false;
            // With exactly one visible base field, each pivot value becomes a single column titled
            // by the value. Otherwise each value becomes a column group holding one column per
            // base field.
            if (colcount == 1)
                onlyone = true;
            // UpdateField runs for every base field that exists, hidden or not, so the per-value
            // fields copy the base field's visible flag.
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (row != null)
            {
                UpdateField("QUANTITY", row, onlyone);
            }

            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_ORIG");
            if (row != null)
            {
                UpdateField("AMOUNT_ORIG", row, onlyone);
            }

            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null)
            {
                UpdateField("AMOUNT", row, onlyone);
            }

            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null)
            {
                UpdateField("AMOUNT_EXTRA", row, onlyone);
            }
            sys_reportfield.DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// Configures the per-value report fields named fieldname_value for one base field, copying
        /// visibility, width, decimals, is_sum and a title from the base row, and saving the field
        /// table at the end.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // No pivot was built, so there are no per-value fields to change.
            if (crosstable == null)
                return;
            // Every per-value field is hidden for all possible values first, so that values with
            // no postings in the period stay hidden. The next loop re-shows only the values in
            // crosstabledata.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow datafield = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (datafield != null)
                {
                    datafield["visible"] = 0;
                }
            }

            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow datafield = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                string datadescription;
                if (crosstablename == "MONTH")
                {
                    datadescription = crosstabledata.Rows[i]["MONTH_NAME"].ToString();
                }
                else
                {
                    // For table pivots the description comes from the lookup table row whose key
                    // matches this value.
                    datadescription = GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString());
                }
                if (datafield != null)
                {
                    // In single-field mode the base field's group header is reused, but only when
                    // it has localized text; otherwise the group is cleared and each column is
                    // titled by its value.
                    if (onlyone)
                    {
                        datafield["visible"] = row["visible"];
                        datafield["field_width"] = row["field_width"];
                        datafield["decimal_digit"] = row["decimal_digit"];
                        datafield["is_sum"] = row["is_sum"];
                        string fieldgroup = row["FIELD_GROUP_ID"].ToString();
                        string displayName = string.Empty;
                        if (fieldgroup != string.Empty)
                        {
                            displayName = GARRERIAMain.ResourceManager.GetLocalizedText(this.Report_ID, fieldgroup);
                        }
                        if (displayName == string.Empty)
                        {
                            datafield["field_group_id"] = "";
                        }
                        else
                        {
                            datafield["field_group_id"] = row["field_group_id"];
                            GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(this.Report_ID, datafield["field_group_id"], displayName);
                        }

                        // For contra-account pivots the raw account id is shown instead of the
                        // looked-up description.
                        if (crossidfield != "ACCOUNT_ID_CONTRA")
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, datafield["field_id"], datadescription);
                        else
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, datafield["field_id"], crosstabledata.Rows[i][crossidfield].ToString());
                        // Value i is placed at base order + (i + 1) * 6 + 6. With base orders 10,
                        // 11 and 12, the first value's fields get 22, 23 and 24 and the second
                        // value's get 28, 29 and 30, so each value's fields stay together.
                        datafield["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;

                    }
                    else
                    {
                        datafield["visible"] = row["visible"];
                        datafield["field_width"] = row["field_width"];
                        datafield["decimal_digit"] = row["decimal_digit"];
                        datafield["is_sum"] = row["is_sum"];
                        // Groups are numbered from "2" upward by pivot position and titled by the
                        // value; inside each group the column keeps the base field's own display
                        // name.
                        datafield["field_group_id"] = Convert.ToString(i + 2);
                        if (crossidfield != "ACCOUNT_ID_CONTRA")
                            GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(this.Report_ID, datafield["field_group_id"], datadescription);
                        else
                            GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(this.Report_ID, datafield["field_group_id"], crosstabledata.Rows[i][crossidfield].ToString());

                        GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, datafield["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(this.Report_ID, row["FIELD_ID"]));
                        datafield["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }
            // The changed rows are saved at the end of every call, so a full Prepare saves up to
            // four times.
            sys_reportfield.UpdateData();
        }
    }
}

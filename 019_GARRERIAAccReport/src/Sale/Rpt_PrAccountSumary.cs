/*
 * Builds a report table that holds, for each account and PR_DETAIL_ID key, the movement over the
 * report period, a balance snapshot at the period start and at up to twelve month ends, and
 * averages derived from them. CalculateReport fills date_month with dd/MM labels and calls
 * GetPRAccount and GetPRAccountBalanceList, which load many partial SQL result rows into
 * Template_Table_Tmp. It then groups that table twice: first per key and label, then per key,
 * spreading each label's balance into its own AMOUNT_<label> columns. Prepare edits the report's
 * field definitions so those per-label columns take the layout of the AMOUNT, AMOUNT_EXTRA and
 * AMOUNT_ORIG fields. fieldlist and date_month are the state shared between these steps, and
 * Prepare skips null date_month slots, so it changes label fields only once CalculateReport has
 * filled them.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// The SQL in this report is put together at run time from fieldlist, the caller's FilterString
    /// and the period dates. Every result is loaded into Template_Table_Tmp of DataSet and reshaped
    /// there.
    /// </summary>
    [Serializable]
    public class Rpt_PrAccountSumary : GARRERIAReport
    {

        #region Fields
        /// <summary>
        /// Active organizations with ID, name, type and parent, loaded once in the constructor.
        /// Both query methods hand this table to Dm_Organization.GetOrganizationFilter to build the
        /// organization condition.
        /// </summary>
        private DataTable mDmOrganization;
        /// <summary>
        /// Comma-separated key columns used in every SELECT list and GROUP BY and in both
        /// GroupTable calls. It is rebuilt at the start of CalculateReport, so the query methods
        /// must run after that point.
        /// </summary>
        private string fieldlist = string.Empty;
        private string result = string.Empty;
        /// <summary>
        /// Slot 0 holds the period start as dd/MM and slots 1 to 12 hold month-end labels. Slots
        /// past the last month of the period stay null, and every loop over the array checks for
        /// that. Labels become column-name suffixes such as AMOUNT_31/01.
        /// </summary>
        private string[] date_month = new string[13];
        #endregion

        #region Constructors

        public Rpt_PrAccountSumary(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            // Only rows with ACTIVE=1 are loaded, so inactive organizations are absent from the
            // table passed to GetOrganizationFilter.
            mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");


        }

        #endregion

        #region Methods

        /// <summary>
        /// The order matters here. fieldlist is built before any query because every SELECT and
        /// GROUP BY uses it. The label columns are added before the first GroupTable and filled
        /// after it. Averages come after the second GroupTable because they divide sums taken over
        /// all snapshots.
        /// </summary>
        public override void CalculateReport()
        {
            // With GROUP_PR_BY_ORGANIZATION set, ORGANIZATION_ID leads the key list, so each
            // organization keeps its own rows; otherwise organizations are merged. The system var
            // is cast straight to bool.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
            {
                this.fieldlist = "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
            }
            else
            {
                this.fieldlist = "ACCOUNT_ID,PR_DETAIL_ID";
            }
            // Extra group fields are appended after the fixed keys. Blanks and the two fixed keys
            // are skipped so those are not listed twice. Example: Group_Field { "account_id", "
            // field_a" } with the flag off gives ACCOUNT_ID,PR_DETAIL_ID,FIELD_A.
            for (int i = 0; i < this.Group_Field.Length; i++)
            {
                string item = this.Group_Field[i].ToUpper().Trim();
                if ((item != string.Empty) && (item != "ACCOUNT_ID") && (item != "PR_DETAIL_ID"))
                {
                    this.fieldlist = this.fieldlist + "," + item;
                }
            }
            // Day and month are each zero-padded to two digits, so a start on 5 March gives
            // "05/03". This label tags both the movement rows and the opening balance, so they
            // share one key-and-label group.
            date_month[0] = (ReportPeriod.DayStart.Day.ToString().Trim().Length != 1 ? ReportPeriod.DayStart.Day.ToString().Trim() : "0" + ReportPeriod.DayStart.Day.ToString().Trim()) + "/" + (ReportPeriod.DayStart.Month.ToString().Trim().Length != 1 ? ReportPeriod.DayStart.Month.ToString().Trim() : "0" + ReportPeriod.DayStart.Month.ToString().Trim());
            // Loads the period movement tagged with the start label. It fills only the *_PS
            // columns and leaves AMOUNT at zero.
            GetPRAccount(
            GARRERIAMain.UserInfo.OrganizationID,
            GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(),
            this.FilterString,
            date_month[0].ToString()
            );
            // Opening balance: todate is the day before the period start, so the snapshot under
            // the start label covers everything before the period.
            GetPRAccountBalanceList(
            GARRERIAMain.UserInfo.OrganizationID,
            GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(),
            (ReportPeriod.DayStart.AddDays(-1)),
            this.FilterString,
            this.date_month[0].ToString()
            );
            // monthstart counts calendar months from the start month to the end month across
            // years, and j caps the count at 12. Example: 1 Jan to 31 Mar of one year gives
            // monthstart 1, 2, 3 with j 1, 2, 3. A span longer than twelve months stops at j = 12.
            for (int j = 1, monthstart = ReportPeriod.DayStart.Month; monthstart <= ReportPeriod.DayEnd.Month + (ReportPeriod.DayEnd.Year - ReportPeriod.DayStart.Year) * 12 && j < date_month.Length; j++, monthstart++)
            {
                // Label j is the day before DayStart plus j months, and the balance is loaded up
                // to that same date. From 1 Jan, j=1 gives 31/01, j=2 the last day of February and
                // j=3 gives 31/03. From 15 Jan the labels fall on the 14th instead.
                date_month[j] = (ReportPeriod.DayStart.AddMonths(j).AddDays(-1).Day.ToString().Trim().Length != 1 ? ReportPeriod.DayStart.AddMonths(j).AddDays(-1).Day.ToString().Trim() : "0" + ReportPeriod.DayStart.AddMonths(j).AddDays(-1).Day.ToString().Trim()) + "/" + (ReportPeriod.DayStart.AddMonths(j).AddDays(-1).Month.ToString().Trim().Length != 1 ? ReportPeriod.DayStart.AddMonths(j).AddDays(-1).Month.ToString().Trim() : "0" + ReportPeriod.DayStart.AddMonths(j).AddDays(-1).Month.ToString().Trim());
                GetPRAccountBalanceList(
                GARRERIAMain.UserInfo.OrganizationID,
                GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(),
                (ReportPeriod.DayStart.AddMonths(j).AddDays(-1)),
                this.FilterString,
                this.date_month[j].ToString()
                );
            }
            // PR_DETAIL_NAME starts empty and is filled from DM_PR_DETAIL at the end of the
            // method.
            DataColumn dc = new DataColumn("PR_DETAIL_NAME", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            string firstparams = string.Empty;
            // Three decimal columns are added per filled label, defaulting to 0. firstparams
            // gathers their names with a leading comma for the second GroupTable, e.g.
            // ",AMOUNT_05/03,AMOUNT_EXTRA_05/03,AMOUNT_ORIG_05/03".
            foreach (object month in date_month)
            {
                if (month != null)
                {
                    dc = new DataColumn("AMOUNT_" + (month).ToString(), System.Type.GetType("System.Decimal"));
                    dc.DefaultValue = (decimal)(0);
                    this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("AMOUNT_EXTRA_" + (month).ToString(), System.Type.GetType("System.Decimal"));
                    dc.DefaultValue = (decimal)(0);
                    this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("AMOUNT_ORIG_" + (month).ToString(), System.Type.GetType("System.Decimal"));
                    dc.DefaultValue = (decimal)(0);
                    this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    firstparams = firstparams + ",AMOUNT_" + month.ToString().Trim();
                    firstparams = firstparams + ",AMOUNT_EXTRA_" + month.ToString().Trim();
                    firstparams = firstparams + ",AMOUNT_ORIG_" + month.ToString().Trim();
                }
            }
            // This GroupTable call is keyed on fieldlist plus DATE_MONTH and combines the amount
            // columns. Up to six partial rows share a key and the start label (two movement rows
            // and four balance rows), and up to four share a key and a month-end label.
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, this.fieldlist + ",DATE_MONTH", "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,AMOUNT_DEBIT_PS,AMOUNT_DEBIT_PS_EXTRA,AMOUNT_DEBIT_PS_ORIG,AMOUNT_CREDIT_PS,AMOUNT_CREDIT_PS_EXTRA,AMOUNT_CREDIT_PS_ORIG,AMOUNT_DEBIT_PS,AMOUNT_DEBIT_PS_EXTRA,AMOUNT_DEBIT_PS_ORIG,AMOUNT_CREDIT_PS,AMOUNT_CREDIT_PS_EXTRA,AMOUNT_CREDIT_PS_ORIG");
            // A row's balance is copied into its own label's columns only when AMOUNT is above
            // zero. A zero or negative balance leaves those columns at 0. AMOUNT itself stays in
            // place and is still combined by the next grouping.
            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                foreach (object month in date_month)
                {
                    if ((month != null) && ((row["DATE_MONTH"]).ToString() == (month).ToString().Trim()) && ((decimal)(row["AMOUNT"]) > 0m))
                    {
                        row["AMOUNT_" + (month).ToString().Trim()] = row["AMOUNT"];
                        row["AMOUNT_EXTRA_" + (month).ToString().Trim()] = row["AMOUNT_EXTRA"];
                        row["AMOUNT_ORIG_" + (month).ToString().Trim()] = row["AMOUNT_ORIG"];
                    }
                }
            }
            // DATE_MONTH is dropped from the keys here, giving one row per key. Each label column
            // carries one label's value. AMOUNT, AMOUNT_EXTRA and AMOUNT_ORIG are in the value
            // list, so they add up across all snapshots, negative ones included.
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, this.fieldlist, "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,AMOUNT_DEBIT_PS,AMOUNT_DEBIT_PS_EXTRA,AMOUNT_DEBIT_PS_ORIG,AMOUNT_CREDIT_PS,AMOUNT_CREDIT_PS_EXTRA,AMOUNT_CREDIT_PS_ORIG" + firstparams);
            // Snapshot count: the start label plus one label per month. For 1 Jan to 31 Mar this
            // is 3 − 1 + 0 + 2 = 4, matching labels 0 to 3. It is the divisor for the average
            // balances below.
            int NumMonth = ReportPeriod.DayEnd.Month - ReportPeriod.DayStart.Month + (ReportPeriod.DayEnd.Year - ReportPeriod.DayStart.Year) * 12 + 2;
            TimeSpan NumDays = ReportPeriod.DayEnd - ReportPeriod.DayStart;
            // Inclusive day count of the period. In a leap year, 1 Jan to 31 Mar is 90 days apart,
            // so NumD = 91.
            int NumD = NumDays.Days + 1;
            // These columns are added after both groupings and default to 0 or empty. Any row the
            // lookup below does not reach keeps those defaults.
            dc = new DataColumn("AMOUNT_PS_AVERAGE", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = (decimal)(0);
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_AVERAGE", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = (decimal)(0);
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_EXTRA_AVERAGE", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = (decimal)(0);
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_ORIG_AVERAGE", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = (decimal)(0);
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("DAYS_AVERAGE", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = (decimal)(0);
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("REF_PR_DETAIL_ID", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            // Names, references and averages are filled only when the grouped table has a
            // PR_DETAIL_ID column; otherwise every average column stays 0.
            if (this.DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("PR_DETAIL_ID") >= 0)
            {
                DataTable prd = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT PR_DETAIL_ID,PR_DETAIL_NAME,REF_PR_DETAIL_ID FROM DM_PR_DETAIL"), "DM_PR_DETAIL");
                // All of DM_PR_DETAIL is loaded and keyed on PR_DETAIL_ID so Find can match each
                // row. A detail ID that is not found leaves the name and reference empty, but the
                // averages are still computed.
                prd.PrimaryKey = new DataColumn[] { prd.Columns["PR_DETAIL_ID"] };
                foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    DataRow rowdetail = prd.Rows.Find(row["PR_DETAIL_ID"]);
                    if (rowdetail != null)
                    {
                        row["REF_PR_DETAIL_ID"] = rowdetail["REF_PR_DETAIL_ID"];
                        row["PR_DETAIL_NAME"] = rowdetail["PR_DETAIL_NAME"];
                    }
                    if (NumD != 0)
                    {
                        // Daily debit movement: AMOUNT_DEBIT_PS divided by the inclusive day
                        // count. Credit movement plays no part in it.
                        row["AMOUNT_PS_AVERAGE"] = (decimal)(row["AMOUNT_DEBIT_PS"]) / NumD;
                    }
                    if (NumMonth != 0)
                    {
                        // Average balance over the snapshots, e.g. a snapshot total of 400 over
                        // NumMonth 4 gives 100.
                        row["AMOUNT_AVERAGE"] = (decimal)(row["AMOUNT"]) / NumMonth;
                        row["AMOUNT_EXTRA_AVERAGE"] = (decimal)(row["AMOUNT_EXTRA"]) / NumMonth;
                        row["AMOUNT_ORIG_AVERAGE"] = (decimal)(row["AMOUNT_ORIG"]) / NumMonth;
                    }
                    // DAYS_AVERAGE is the average balance divided by the daily debit movement.
                    // With an average of 100 and 910 debited over 91 days (10 a day), it is 10.
                    // Without debit movement the division is skipped and the value stays 0.
                    if ((decimal)(row["AMOUNT_PS_AVERAGE"]) != 0)
                    {
                        row["DAYS_AVERAGE"] = (decimal)(row["AMOUNT_AVERAGE"]) / (decimal)(row["AMOUNT_PS_AVERAGE"]);
                    }
                }
            }
            // Marks every row of the result table as unchanged after the values written above.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
        /// <summary>
        /// Lays out the field definitions for the per-label columns. sys_reportfield's table is
        /// keyed on field_id only while this runs, so Rows.Find can be used; the key is cleared
        /// again at the end.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            int numselected = 0;
            int

            numdecimalamount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            int

            fieldOrder = 0;
            int numdecimalamountorig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // When AMOUNT is visible, its field_order becomes the anchor, and AMOUNT_EXTRA and
            // AMOUNT_ORIG, if visible, are renumbered to follow it. Example: AMOUNT at 10 with
            // both others visible gives 11 and 12. If AMOUNT is hidden or its order is 0 or less,
            // the other two keep their own orders.
            DataRow row1 = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if ((row1 != null) && ((short)row1["visible"] == 1))
            {
                numselected++;

                if (fieldOrder > 0)
                {
                    fieldOrder++;
                    row1["field_order"] = fieldOrder;
                }
                else
                {
                    fieldOrder = (int)row1["field_order"];
                }
            }
            row1 = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if ((row1 != null) && ((short)row1["visible"] == 1))
            {
                numselected++;
                if (fieldOrder > 0)
                {
                    fieldOrder++;
                    row1["field_order"] = fieldOrder;
                }
            }
            row1 = sys_reportfield.DataTable.Rows.Find("AMOUNT_ORIG");
            if ((row1 != null) && ((short)row1["visible"] == 1))
            {
                numselected++;
                if (fieldOrder > 0)
                {
                    fieldOrder++;
                    row1["field_order"] = fieldOrder;
                }
            }
            // onlyone is true when exactly one of the three measures is visible. It selects the
            // layout used in UpdateField.
            bool onlyone = false;
            if (numselected == 1)
            {
                onlyone = true;
            }


            // UpdateField runs for each measure that exists, visible or not, so a hidden measure
            // also passes its hidden state to its label fields.
            row1 = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row1 != null)
            {
                UpdateField("AMOUNT", row1, onlyone);
            }
            row1 = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row1 != null)
            {
                UpdateField("AMOUNT_EXTRA", row1, onlyone);

            }
            row1 = sys_reportfield.DataTable.Rows.Find("AMOUNT_ORIG");
            if (row1 != null)
            {
                UpdateField("AMOUNT_ORIG", row1, onlyone);
            }
            sys_reportfield.DataTable.PrimaryKey = null;
        }
        
        /// <summary>
        /// Copies the layout of one measure field onto each of its label fields, named
        /// &lt;fieldname&gt;_&lt;label&gt; such as AMOUNT_31/01. Null date_month slots are skipped,
        /// and so are label fields that are absent from sys_reportfield.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            DataRow fieldAmount = sys_reportfield.DataTable.Rows.Find(fieldname);
            // This pass hides every existing label field of this measure. The next pass sets
            // visible again on the same fields from the measure's own flag.
            for (int i = 0; i < date_month.Length; i++)
            {
                if (date_month[i] != null)
                {
                    DataRow field = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + date_month[i].ToString());
                    if (field != null)
                    {
                        field["visible"] = 0;
                    }
                }
            }

            for (int i = 0; i < date_month.Length; i++)
            {
                if (date_month[i] != null)
                {
                    DataRow field = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + date_month[i].ToString());
                    if (field != null)
                    {
                        // With a single visible measure, the label fields stay in the measure's
                        // own group, and each is captioned with its date label alone.
                        if (onlyone)
                        {
                            field["visible"] = row["visible"];
                            field["field_width"] = row["field_width"];
                            field["decimal_digit"] = row["decimal_digit"];
                            field["is_sum"] = row["is_sum"];
                            field["field_group_id"] = fieldAmount["field_group_id"];
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, field["FIELD_ID"], date_month[i].ToString());
                            // The order leaves six slots per label after the measure: a measure at
                            // 10 gives 22 for label 0, 28 for label 1 and 34 for label 2. With
                            // AMOUNT_EXTRA renumbered to 11 in Prepare, its label 0 field lands at
                            // 23, next to AMOUNT's.
                            field["field_order"] = (int)row["field_order"] + ((i + 1) * 6) + 6;
                        }
                        else
                        {
                            field["visible"] = row["visible"];
                            field["field_width"] = row["field_width"];
                            field["decimal_digit"] = row["decimal_digit"];
                            field["is_sum"] = row["is_sum"];
                            // With several measures, each label gets its own group: G2 for label
                            // 0, G3 for label 1 and so on. The group is captioned with the date
                            // label, and each field in it carries the measure's own caption.
                            field["field_group_id"] = "G" + Convert.ToString(i + 2);
                            GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, field["field_group_id"], date_month[i].ToString());
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, field["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["field_id"]));
                            field["field_order"] = (int)row["field_order"] + ((i + 1) * 6) + 6; ;
                        }
                    }
                }
            }

            // Runs at the end of each call, so Prepare reaches it once for every measure that
            // exists.
            sys_reportfield.UpdateData();
        }
        /// <summary>
        /// Loads a balance snapshot up to todate as four row sets per key, all tagged with
        /// strdatemonth. BALANCE_VIEW supplies debit sums and negated credit sums up to the start
        /// of the current year. LEDGER_VIEW supplies debit sums and negated credit sums from the
        /// start of the first year to todate. The movement columns are selected as SUM(x*0), so
        /// these rows carry the same columns as GetPRAccount's rows without adding movement.
        /// </summary>
        public void GetPRAccountBalanceList(string organizationid, string currencyid, DateTime todate, string filter, string strdatemonth)
        {

            // organization is an SQL condition built over mDmOrganization. Only the branches for a
            // non-empty organizationid use it.
            string organization = Dm_Organization.GetOrganizationFilter(GARRERIAMain, mDmOrganization, organizationid);
            // Single quotes in the currency id are doubled before it goes between quotes in the
            // SQL. A null id stays null, and because null differs from string.Empty it still takes
            // the currency branch.
            string currencyvalue = (currencyid == null) ? null : currencyid.Replace("'", "''");
            String strFilter = string.Empty;
            // The four branches differ only in whether the organization and currency conditions
            // are added; an empty organizationid or currencyid drops that condition. filter and
            // strdatemonth are inserted as they are, so filter must be a valid SQL condition and
            // the label must not contain a quote.
            if (organizationid != string.Empty)
            {
                if (currencyid != string.Empty)
                {
                    // Worked example for one key: BALANCE_VIEW debits 500 and credits 200,
                    // LEDGER_VIEW debits 300 and credits 100. These four queries give rows of 500,
                    // −200, 300 and −100, which add up to a balance of 500.
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID='" + currencyvalue + "' AND " + organization + " AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND CURRENCY_ID='" + currencyvalue + "' AND " + organization + " AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID='" + currencyvalue + "' AND " + organization + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'AND CURRENCY_ID='" + currencyvalue + "' AND " + organization + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <= " + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                }
                else
                {
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + organization + " AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'AND " + organization + " AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + organization + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + organization + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <= " + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                }
                // Returns so that the branches below, which leave out the organization condition,
                // do not run as well.
                return;
            }
            if (currencyid != string.Empty)
            {

                strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID='" + currencyvalue + "' AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND CURRENCY_ID='" + currencyvalue + "' AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID='" + currencyvalue + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);

                strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND CURRENCY_ID='" + currencyvalue + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <= " + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                return;
            }
            // With neither organization nor currency given, only DEBIT_CREDIT, filter and the date
            // bounds restrict the rows.
            strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
            strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
            strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
            strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <= " + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
        }




        /// <summary>
        /// Loads the movement over the report period from LEDGER_VIEW as two rows per key, tagged
        /// with strdatemonth. Debits go to the AMOUNT_DEBIT_PS columns and credits to the
        /// AMOUNT_CREDIT_PS columns. The balance columns are selected as zero, so these rows add
        /// nothing to AMOUNT. Debits are limited to contra accounts starting with 511 or 333.
        /// </summary>
        public void GetPRAccount(string organizationid, string currencyid, string filter, string strdatemonth)
        {

            string organization = Dm_Organization.GetOrganizationFilter(GARRERIAMain, mDmOrganization, organizationid);
            string currencyvalue = (currencyid == null) ? null : currencyid.Replace("'", "''");
            String strFilter = string.Empty;
            if (organizationid != string.Empty)
            {
                if (currencyid != string.Empty)
                {
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID='" + currencyvalue + "' AND " + organization + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <=" + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                    // The credit query here has no contra-account condition, so every credit in
                    // the period counts. The organization-only and currency-only branches below
                    // behave the same way.
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG, SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND CURRENCY_ID='" + currencyvalue + "' AND " + organization + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <=" + Functions.ParseDate(this.ReportPeriod.DayEnd) + " GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                }
                else
                {
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,  SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + organization + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <=" + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                    strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + organization + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <=" + Functions.ParseDate(this.ReportPeriod.DayEnd) + " GROUP BY " + fieldlist;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                }
                return;
            }
            // Without an organization, only currency, filter and the period bound the rows.
            if (currencyid != string.Empty)
            {
                strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,  SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID = '" + currencyvalue + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <=" + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY " + fieldlist;
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND CURRENCY_ID = '" + currencyvalue + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <=" + Functions.ParseDate(this.ReportPeriod.DayEnd) + " GROUP BY " + fieldlist;
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
                return;
            }
            strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,  SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <=" + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY " + fieldlist;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
            // In this branch the credit query also carries the 511/333 contra condition, unlike
            // the other three branches.
            strFilter = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <=" + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY " + fieldlist;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strFilter), DataSet, Template_Table_Tmp);
        }


        #endregion

    }
}

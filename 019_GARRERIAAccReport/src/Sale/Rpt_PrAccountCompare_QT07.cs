/*
 * Builds a per-organization comparison of current-year and prior-year balances for four configured
 * account groups, with opening, closing and month-end figures and their averages. The constructor
 * loads the active corporation and company organizations. CalculateReport turns config account
 * lists into SQL filters, gets source rows from QT07BGas, copies each into TIME-tagged rows of the
 * template table and groups that table twice. Between the two groupings, positive amounts move
 * into per-TIME bucket columns, so the second grouping leaves one wide row per parent and data
 * type. A last pass adds labels, list order, totals and averages, plus one bold total row per
 * organization built with SumField.
 */
using System;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ReportBase;
using GARRERIA.AccBusiness;
using GARRERIA.Base;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// The report writes its result into the DataSet table named by Template_Table_Tmp. Each
    /// CalculateReport call rebuilds it from the fields below. The exception is the account
    /// filters: they keep their last value whenever a config lookup fails.
    /// </summary>
    [Serializable]
    public class Rpt_PrAccountCompare_QT07 : GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and the main application object to the base report, then loads
        /// the organization list that CalculateReport later walks to add one total row per
        /// organization.
        /// </summary>
        public Rpt_PrAccountCompare_QT07(String ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            ExcludedFilterStringTables = "DM_ORGANIZATION";
            // Only organizations with ACTIVE=1 and type CORP or COMPANY are loaded. Their row
            // order fixes l_org_index in CalculateReport and so the two-digit LIST_ORDER prefix of
            // each group. For example, the third organization gets "03" for its total row and
            // "03.1", "03.2" for its detail rows.
            mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1 AND ORGANIZATION_TYPE in ('" + OrganizationType.CORP + "','" + OrganizationType.COMPANY + "')");
        }

        /// <summary>
        /// CalculateReport reads two columns from it. ORGANIZATION_ID is matched against PARENT_ID
        /// in the working table. ORGANIZATION_NAME becomes the COMMENTS text of that organization's
        /// total row.
        /// </summary>
        private DataTable mDmOrganization;

        /// <summary>
        /// Key column list shared by the steps of CalculateReport. It holds
        /// ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID when handed to QT07BGas and spliced into the
        /// template query. It is then reassigned to the grouping key chosen by
        /// GROUP_PR_BY_ORGANIZATION before the first grouping.
        /// </summary>
        private string fieldlist = string.Empty;
        private string result = string.Empty;
        private string[] date_month = new string[13];

        /// <summary>
        /// WHERE-clause fragments, one per account group, handed to QT07BGas. The initial " 1 = 1"
        /// is always true, so a group whose configuration is missing or blank is not restricted by
        /// account.
        /// </summary>
        private string account_id_gas_roi = " 1 = 1";
        private string account_id_gas_binh = " 1 = 1";
        private string account_id_vb = " 1 = 1";
        private string account_id_khac = " 1 = 1";


        /// <summary>
        /// Each step reads columns the previous step produced, so the order matters. The template
        /// table and every bucket column must exist before source rows are copied in. Bucket
        /// columns are filled only after the first grouping, and averages and total rows are
        /// computed only after the second grouping. The result is left in DataSet under
        /// Template_Table_Tmp, and sales is emptied.
        /// </summary>
        public override void CalculateReport()
        {
            //Ham nay thuc hien tinh toan du lieu
            fieldlist = "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
            DateTime day_start = ReportPeriod.DayStart;
            String l_day_start = day_start.ToShortDateString();
            day_start = ReportPeriod.DayEnd;
            String l_day_end = day_start.ToShortDateString();
            day_start = ReportPeriod.DayEnd;
            day_start = day_start.AddYears(-1);
            String l_day_end_last = day_start.ToShortDateString();
            day_start = ReportPeriod.DayStart;
            day_start = day_start.AddYears(-1);
            String l_day_start_last = day_start.ToShortDateString();
            day_start = GARRERIAMain.DayStartOfCurrentYear;
            String l_day_start_year = day_start.ToShortDateString();
            day_start = GARRERIAMain.DayStartOfCurrentYear;
            day_start = day_start.AddYears(-1);
            String l_day_start_year_last = day_start.ToShortDateString();
            // Each of the four blocks turns a config value into an " ACCOUNT_ID in ..." fragment
            // built by Functions.PopulateString, or into " 1=1 " when the trimmed value is empty.
            // If the lookup or ToString throws, the empty catch leaves the field unchanged. On a
            // new instance that is the " 1 = 1" initializer; on an instance run before, it is the
            // fragment from the earlier run.
            try
            {
                account_id_gas_binh = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_GAS_BINH").ToString().Trim();
                if (account_id_gas_binh.ToString().Trim() != String.Empty)
                    account_id_gas_binh = " ACCOUNT_ID in " + Functions.PopulateString(account_id_gas_binh);
                else
                    account_id_gas_binh = " 1=1 ";

            }
            catch (Exception e)
            {
            }
            try
            {
                account_id_gas_roi = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_GAS_ROI").ToString().Trim();
                if (account_id_gas_roi.ToString().Trim() != String.Empty)
                    account_id_gas_roi = " ACCOUNT_ID in " + Functions.PopulateString(account_id_gas_roi);
                else
                    account_id_gas_roi = " 1=1 ";
            }
            catch (Exception e)
            {
            }
            try
            {
                account_id_vb = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VB").ToString().Trim();
                if (account_id_vb.ToString().Trim() != String.Empty)
                    account_id_vb = " ACCOUNT_ID in " + Functions.PopulateString(account_id_vb);
                else
                    account_id_vb = " 1=1 ";
            }
            catch (Exception e)
            {
            }
            try
            {
                account_id_khac = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_KHAC").ToString().Trim();
                if (account_id_khac.ToString().Trim() != String.Empty)
                    account_id_khac = " ACCOUNT_ID in " + Functions.PopulateString(account_id_khac);
                else
                    account_id_khac = " 1=1 ";
            }
            catch (Exception e)
            {
            }


            // SetParemeter is called first with the current key list, the user's FilterString and
            // the report period. GetData then receives the four filters in the order gas_binh,
            // gas_roi, vb, khac. The loops below expect each returned row to carry SOURCE
            // (BEGINYEAR, PS, BEGINYEAR_LASTYEAR or PS_LASTYEAR), DATA_TYPE and MONTH, in the same
            // leading column order as the template.
            QT07BGas.SetParemeter(fieldlist, FilterString, ReportPeriod);
            DataTable sales = QT07BGas.GetData(GARRERIAMain, account_id_gas_binh, account_id_gas_roi, account_id_vb, account_id_khac);


            // WHERE 1=0 returns no rows, so this query only gives the column layout. That layout
            // is SOURCE, PARENT_ID, DATA_TYPE, FONT_BOLD, MONTH, TIME, the key fields, AMOUNT with
            // its EXTRA and ORIG variants, and then the debit and credit movement columns.
            string strSQL = "select '' as SOURCE,'' as PARENT_ID,'' as DATA_TYPE, 0 as FONT_BOLD,0 as MONTH, '' as TIME, "
                + fieldlist + ",AMOUNT AS AMOUNT,AMOUNT_EXTRA AS AMOUNT_EXTRA,AMOUNT_ORIG AS AMOUNT_ORIG, "
                + " AMOUNT AS AMOUNT_DEBIT_PS,AMOUNT_EXTRA AS AMOUNT_DEBIT_PS_EXTRA,AMOUNT_ORIG AS AMOUNT_DEBIT_PS_ORIG, "
                + " AMOUNT AS AMOUNT_CREDIT_PS,AMOUNT_EXTRA AS AMOUNT_CREDIT_PS_EXTRA,AMOUNT_ORIG AS AMOUNT_CREDIT_PS_ORIG " +
                " from LEDGER WHERE 1=0 ";
            GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Loads the empty result into the DataSet under Template_Table_Tmp. That table becomes
            // NEW_TABLE, which collects the copied rows and later holds the report output.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, Template_Table_Tmp);
            DataTable NEW_TABLE = DataSet.Tables[Template_Table_Tmp];
            // Collects a comma-prefixed list of every decimal column added to both tables, e.g.
            // ",AMOUNT_DAYSTARTYEAR,AMOUNT_DAYSTARTYEAR_LASTYEAR,AMOUNT_MONTH1,AMOUNT_LASTYEAR_MONTH1,...".
            // It is appended to the value lists of both grouping calls and to the total-row
            // fields, so each bucket column added here is carried through to the end.
            String added_field_list = String.Empty;

            // Each extra column is created twice, because a DataColumn instance can belong to only
            // one table. The two copies are added to NEW_TABLE and to sales in the same sequence.
            // The row copies below assign ItemArray, which maps values by position, so sales must
            // match NEW_TABLE column for column, including these additions. The default of 0 keeps
            // every bucket a zero decimal until it is filled.
            DataColumn col = new DataColumn("AMOUNT_DAYSTARTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("AMOUNT_DAYSTARTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            sales.Columns.Add(col);
            added_field_list += ",AMOUNT_DAYSTARTYEAR";

            col = new DataColumn("AMOUNT_DAYSTARTYEAR_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("AMOUNT_DAYSTARTYEAR_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            sales.Columns.Add(col);
            added_field_list += ",AMOUNT_DAYSTARTYEAR_LASTYEAR";
            day_start = GARRERIAMain.DayStartOfCurrentYear;
            // Example: a year starting in January and a period ending on 30 April give i = 1..4.
            // That adds eight columns: AMOUNT_MONTH1..4 and AMOUNT_LASTYEAR_MONTH1..4. Every later
            // month loop uses the same bounds, so the T{i} and LASTYEAR_T{i} tags always have
            // matching columns. If DayEnd's month comes before the year's start month, the loop
            // body never runs and no month columns exist.
            for (int i = day_start.Month; i <= ReportPeriod.DayEnd.Month; i++)
            {
                col = new DataColumn("AMOUNT_MONTH" + i, Type.GetType("System.Decimal"));
                col.DefaultValue = 0;
                NEW_TABLE.Columns.Add(col);
                col = new DataColumn("AMOUNT_MONTH" + i, Type.GetType("System.Decimal"));
                col.DefaultValue = 0;
                sales.Columns.Add(col);

                added_field_list += ",AMOUNT_MONTH" + i;

                col = new DataColumn("AMOUNT_LASTYEAR_MONTH" + i, Type.GetType("System.Decimal"));
                col.DefaultValue = 0;
                NEW_TABLE.Columns.Add(col);
                col = new DataColumn("AMOUNT_LASTYEAR_MONTH" + i, Type.GetType("System.Decimal"));
                col.DefaultValue = 0;
                sales.Columns.Add(col);
                added_field_list += ",AMOUNT_LASTYEAR_MONTH" + i;
            }

            DataView dv;
            DataRow dr3 = null;

            // Each opening-balance row is copied under every current-year TIME tag, because the
            // opening balance is part of each of those balances. The DAYSTART and DAYEND copies
            // keep the source movement columns. The DAYSTARTYEAR and T{i} copies have all six
            // debit and credit movement columns zeroed, so they carry only the amount.
            dv = new DataView(sales, "SOURCE = 'BEGINYEAR'", "DATA_TYPE,MONTH", DataViewRowState.CurrentRows);
            foreach (DataRowView dr in dv)
            {
                dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "DAYSTART";
                NEW_TABLE.Rows.Add(dr3);

                dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "DAYEND";
                NEW_TABLE.Rows.Add(dr3);

                dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "DAYSTARTYEAR";
                dr3["AMOUNT_DEBIT_PS"] = 0; dr3["AMOUNT_DEBIT_PS_ORIG"] = 0; dr3["AMOUNT_DEBIT_PS_EXTRA"] = 0;
                dr3["AMOUNT_CREDIT_PS"] = 0; dr3["AMOUNT_CREDIT_PS_ORIG"] = 0; dr3["AMOUNT_CREDIT_PS_EXTRA"] = 0;
                NEW_TABLE.Rows.Add(dr3);

                // One copy per month tag, so that each month-end bucket T{i} starts from the
                // opening balance before that year's movements are added.
                for (int i = GARRERIAMain.DayStartOfCurrentYear.Month; i <= ReportPeriod.DayEnd.Month; i++)
                {

                    dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "T" + i;
                    dr3["AMOUNT_DEBIT_PS"] = 0; dr3["AMOUNT_DEBIT_PS_ORIG"] = 0; dr3["AMOUNT_DEBIT_PS_EXTRA"] = 0;
                    dr3["AMOUNT_CREDIT_PS"] = 0; dr3["AMOUNT_CREDIT_PS_ORIG"] = 0; dr3["AMOUNT_CREDIT_PS_EXTRA"] = 0;
                    NEW_TABLE.Rows.Add(dr3);
                }

            }
            // Movement rows go to a bucket only when their month falls inside it. Example: year
            // from January, period 1 March to 30 April, and a row for month 2. Because 2 < 3 it
            // joins DAYSTART, because 2 <= 4 it joins DAYEND, and it also joins T2, T3 and T4, but
            // not T1.
            dv = new DataView(sales, "SOURCE='PS'", "DATA_TYPE,MONTH", DataViewRowState.CurrentRows);
            foreach (DataRowView dr in dv)
            {
                if (Convert.ToInt16(dr["MONTH"]) < ReportPeriod.DayStart.Month)
                {
                    dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "DAYSTART";
                    NEW_TABLE.Rows.Add(dr3);
                }
                if (Convert.ToInt16(dr["MONTH"]) <= ReportPeriod.DayEnd.Month)
                {
                    dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "DAYEND";
                    NEW_TABLE.Rows.Add(dr3);
                }


                // A movement in month m is added to every tag T{i} with i >= m. After grouping,
                // T{i} therefore holds the opening balance plus all movements through month i,
                // which is the balance at the end of that month.
                for (int i = GARRERIAMain.DayStartOfCurrentYear.Month; i <= ReportPeriod.DayEnd.Month; i++)
                    if (Convert.ToInt16(dr["MONTH"]) <= i)
                    {
                        dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "T" + i;
                        dr3["AMOUNT_DEBIT_PS"] = 0; dr3["AMOUNT_DEBIT_PS_ORIG"] = 0; dr3["AMOUNT_DEBIT_PS_EXTRA"] = 0;
                        dr3["AMOUNT_CREDIT_PS"] = 0; dr3["AMOUNT_CREDIT_PS_ORIG"] = 0; dr3["AMOUNT_CREDIT_PS_EXTRA"] = 0;
                        NEW_TABLE.Rows.Add(dr3);
                    }
            }
            // Mirrors the current-year opening logic under _LASTYEAR and LASTYEAR_T tags. The
            // month bounds still come from the current ReportPeriod and DayStartOfCurrentYear, so
            // prior-year buckets cover the same month numbers as the current-year ones.
            dv = new DataView(sales, "SOURCE='BEGINYEAR_LASTYEAR'", "DATA_TYPE,MONTH", DataViewRowState.CurrentRows);
            foreach (DataRowView dr in dv)
            {
                dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "DAYSTART_LASTYEAR";
                NEW_TABLE.Rows.Add(dr3);

                dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "DAYEND_LASTYEAR";
                NEW_TABLE.Rows.Add(dr3);

                dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "DAYSTARTYEAR_LASTYEAR";
                dr3["AMOUNT_DEBIT_PS"] = 0; dr3["AMOUNT_DEBIT_PS_ORIG"] = 0; dr3["AMOUNT_DEBIT_PS_EXTRA"] = 0;
                dr3["AMOUNT_CREDIT_PS"] = 0; dr3["AMOUNT_CREDIT_PS_ORIG"] = 0; dr3["AMOUNT_CREDIT_PS_EXTRA"] = 0;
                NEW_TABLE.Rows.Add(dr3);

                for (int i = GARRERIAMain.DayStartOfCurrentYear.Month; i <= ReportPeriod.DayEnd.Month; i++)
                {

                    dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "LASTYEAR_T" + i;
                    dr3["AMOUNT_DEBIT_PS"] = 0; dr3["AMOUNT_DEBIT_PS_ORIG"] = 0; dr3["AMOUNT_DEBIT_PS_EXTRA"] = 0;
                    dr3["AMOUNT_CREDIT_PS"] = 0; dr3["AMOUNT_CREDIT_PS_ORIG"] = 0; dr3["AMOUNT_CREDIT_PS_EXTRA"] = 0;
                    NEW_TABLE.Rows.Add(dr3);
                }

            }
            // Mirrors the current-year movement logic. A prior-year row for month m lands in
            // DAYSTART_LASTYEAR when m is before the period's start month, in DAYEND_LASTYEAR when
            // m is up to the end month, and in LASTYEAR_T{i} for every i >= m.
            dv = new DataView(sales, "SOURCE='PS_LASTYEAR'", "DATA_TYPE,MONTH", DataViewRowState.CurrentRows);
            foreach (DataRowView dr in dv)
            {
                if (Convert.ToInt16(dr["MONTH"]) < ReportPeriod.DayStart.Month)
                {
                    dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "DAYSTART_LASTYEAR";
                    NEW_TABLE.Rows.Add(dr3);
                }

                if (Convert.ToInt16(dr["MONTH"]) <= ReportPeriod.DayEnd.Month)
                {
                    dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "DAYEND_LASTYEAR";
                    NEW_TABLE.Rows.Add(dr3);
                }

                for (int i = GARRERIAMain.DayStartOfCurrentYear.Month; i <= ReportPeriod.DayEnd.Month; i++)
                    if (Convert.ToInt16(dr["MONTH"]) <= i)
                    {
                        dr3 = NEW_TABLE.NewRow(); dr3.ItemArray = dr.Row.ItemArray; dr3["TIME"] = "LASTYEAR_T" + i;
                        dr3["AMOUNT_DEBIT_PS"] = 0; dr3["AMOUNT_DEBIT_PS_ORIG"] = 0; dr3["AMOUNT_DEBIT_PS_EXTRA"] = 0;
                        dr3["AMOUNT_CREDIT_PS"] = 0; dr3["AMOUNT_CREDIT_PS_ORIG"] = 0; dr3["AMOUNT_CREDIT_PS_EXTRA"] = 0;
                        NEW_TABLE.Rows.Add(dr3);
                    }
            }

            // Every source row has been copied into NEW_TABLE by now, so only the rows are
            // cleared; the columns added above remain.
            sales.Clear();

            string l_order_by = string.Empty;
            // Gan gia tri cho truong GROUP .
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                fieldlist = "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
            else
                fieldlist = "PARENT_ID,ACCOUNT_ID,PR_DETAIL_ID";

            // First grouping, in place on the template table. The keys include TIME, so each
            // bucket (DAYSTART, DAYEND, T1, T2, ...) stays a separate row per data type and key.
            // Those rows gather the amount and movement columns of all copies that share the same
            // tag.
            GARRERIA.Base.Utilities.Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "FONT_BOLD,DATA_TYPE,TIME," + fieldlist, "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,AMOUNT_DEBIT_PS,AMOUNT_DEBIT_PS_EXTRA,AMOUNT_DEBIT_PS_ORIG,AMOUNT_CREDIT_PS,AMOUNT_CREDIT_PS_EXTRA,AMOUNT_CREDIT_PS_ORIG" + added_field_list);

            // These columns are added after the first grouping, so they are not in its value list.
            // Each starts at 0 and is filled only on rows whose TIME matches it.
            col = new DataColumn("AMOUNT_DAYEND_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);

            col = new DataColumn("AMOUNT_DAYSTART_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);


            col = new DataColumn("AMOUNT_DAYSTART", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("AMOUNT_DAYEND", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);

            col = new DataColumn("TOTAL_AMOUNT_DAYSTART", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("TOTAL_AMOUNT_DAYEND", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);

            col = new DataColumn("TOTAL_AMOUNT_DAYSTART_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("TOTAL_AMOUNT_DAYEND_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);


            col = new DataColumn("TOTAL_AMOUNT_PS_DAYSTART", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("TOTAL_AMOUNT_PS_DAYEND", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);

            col = new DataColumn("TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("TOTAL_AMOUNT_PS_DAYEND_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);

            // Commits the grouped rows and the new columns before the per-row edits below.
            NEW_TABLE.AcceptChanges();

            List<DataRow> need_deleted_rows = new List<DataRow>();
            String[] check_field = new String[4];
            int j = 0;
            foreach (DataColumn col1 in NEW_TABLE.Columns)
            {
                if (Functions.InListAbsolute(col1.ColumnName, "AMOUNT_DAYSTART,AMOUNT_DAYEND,AMOUNT_DAYSTART_LASTYEAR,AMOUNT_DAYEND_LASTYEAR"))
                {
                    DataRow d1 = sys_reportfield.DataTable.Rows.Find(col1.ColumnName);
                    if ((d1 != null) && ((Int16)d1["VISIBLE"] == 1))
                        check_field[j] = col1.ColumnName;
                    j++;
                }
            }
            // Moves each grouped row's AMOUNT into the bucket column named by its TIME tag, but
            // only when AMOUNT is positive. A zero or negative balance leaves that bucket at 0.
            // Because every other bucket on the row stays 0, the second grouping can sum rows with
            // different tags into one wide row without mixing them.
            foreach (DataRow dr in NEW_TABLE.Rows)
            {
                for (int i = GARRERIAMain.DayStartOfCurrentYear.Month; i <= ReportPeriod.DayEnd.Month; i++)
                {
                    if (dr["TIME"].ToString().Trim() == "T" + i && (decimal)dr["AMOUNT"] > 0)
                        dr["AMOUNT_MONTH" + i] = dr["AMOUNT"];
                    if (dr["TIME"].ToString().Trim() == "LASTYEAR_T" + i && (decimal)dr["AMOUNT"] > 0)
                        dr["AMOUNT_LASTYEAR_MONTH" + i] = dr["AMOUNT"];
                }

                if (dr["TIME"].ToString().Trim() == "DAYSTARTYEAR" && (decimal)dr["AMOUNT"] > 0)
                    dr["AMOUNT_DAYSTARTYEAR"] = dr["AMOUNT"];

                if (dr["TIME"].ToString().Trim() == "DAYSTARTYEAR_LASTYEAR" && (decimal)dr["AMOUNT"] > 0)
                    dr["AMOUNT_DAYSTARTYEAR_LASTYEAR"] = dr["AMOUNT"];

                // AMOUNT_DAYSTART follows the positive-only rule. TOTAL_AMOUNT_PS_DAYSTART copies
                // the row's debit movement whatever its sign; for a DAYSTART row that is the debit
                // movement of the months before the period start. It later serves as the numerator
                // of the average daily debit.
                if (dr["TIME"].ToString().Trim() == "DAYSTART")
                {
                    if ((decimal)dr["AMOUNT"] > 0)
                        dr["AMOUNT_DAYSTART"] = dr["AMOUNT"];
                    dr["TOTAL_AMOUNT_PS_DAYSTART"] = dr["AMOUNT_DEBIT_PS"];
                }
                // The same split for the period end. TOTAL_AMOUNT_PS_DAYEND receives the debit
                // movement gathered from the year start through the end month of the period.
                if (dr["TIME"].ToString().Trim() == "DAYEND")
                {
                    if ((decimal)dr["AMOUNT"] > 0)
                        dr["AMOUNT_DAYEND"] = dr["AMOUNT"];
                    dr["TOTAL_AMOUNT_PS_DAYEND"] = dr["AMOUNT_DEBIT_PS"];
                }
                // Prior-year counterparts of the two blocks above, filled only from
                // DAYSTART_LASTYEAR and DAYEND_LASTYEAR rows.
                if (dr["TIME"].ToString().Trim() == "DAYSTART_LASTYEAR")
                {
                    if ((decimal)dr["AMOUNT"] > 0)
                        dr["AMOUNT_DAYSTART_LASTYEAR"] = dr["AMOUNT"];
                    dr["TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR"] = dr["AMOUNT_DEBIT_PS"];
                }
                if (dr["TIME"].ToString().Trim() == "DAYEND_LASTYEAR")
                {
                    if ((decimal)dr["AMOUNT"] > 0)
                        dr["AMOUNT_DAYEND_LASTYEAR"] = dr["AMOUNT"];
                    dr["TOTAL_AMOUNT_PS_DAYEND_LASTYEAR"] = dr["AMOUNT_DEBIT_PS"];
                }
                if (dr["TIME"].ToString().Trim() == "TOTALDAYSTART_LASTYEAR" && (decimal)dr["AMOUNT"] > 0)
                    dr["TOTAL_AMOUNT_DAYSTART_LASTYEAR"] = dr["AMOUNT"];
                if (dr["TIME"].ToString().Trim() == "TOTALDAYEND_LASTYEAR" && (decimal)dr["AMOUNT"] > 0)
                    dr["TOTAL_AMOUNT_DAYEND_LASTYEAR"] = dr["AMOUNT"];
                if (dr["PARENT_ID"].ToString().Trim() == "000000")
                    need_deleted_rows.Add(dr);

                bool have_data = true;
                foreach (string l_field_name in check_field)
                    if (l_field_name != null && l_field_name != String.Empty && (decimal)dr[l_field_name] != 0)
                    {
                        have_data = false;
                    }
                if (have_data)
                    need_deleted_rows.Add(dr);
            }

            // Second grouping, keyed on FONT_BOLD, PARENT_ID and DATA_TYPE only. TIME and the
            // account keys drop out, so the separate bucket rows of one parent and data type
            // collapse into a single row whose bucket columns each come from the matching tag.
            String fields1 = "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,AMOUNT_DAYSTART,AMOUNT_DAYEND,AMOUNT_DAYSTART_LASTYEAR,AMOUNT_DAYEND_LASTYEAR,TOTAL_AMOUNT_DAYSTART,TOTAL_AMOUNT_DAYEND,TOTAL_AMOUNT_DAYSTART_LASTYEAR,TOTAL_AMOUNT_DAYEND_LASTYEAR,TOTAL_AMOUNT_PS_DAYSTART,TOTAL_AMOUNT_PS_DAYEND,TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR,TOTAL_AMOUNT_PS_DAYEND_LASTYEAR";
            GARRERIA.Base.Utilities.Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "FONT_BOLD,PARENT_ID,DATA_TYPE", fields1 + added_field_list);

            // These columns are added after the second grouping, so they start at their defaults
            // on every grouped row and are filled in the organization loop below.
            col = new DataColumn("COMMENTS", Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            NEW_TABLE.Columns.Add(col);


            col = new DataColumn("AMOUNT_PS_DAYSTART_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("AMOUNT_PS_DAYEND_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);

            col = new DataColumn("AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);


            col = new DataColumn("AMOUNT_DAYSTART_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("AMOUNT_DAYEND_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);

            col = new DataColumn("AMOUNT_DAYSTART_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("AMOUNT_DAYEND_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);

            col = new DataColumn("DAYS_DAYSTART_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("DAYS_DAYEND_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);

            col = new DataColumn("DAYS_DAYSTART_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);
            col = new DataColumn("DAYS_DAYEND_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            NEW_TABLE.Columns.Add(col);

            col = new DataColumn("LIST_ORDER", Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            NEW_TABLE.Columns.Add(col);


            day_start = ReportPeriod.DayStart;
            day_start = day_start.AddDays(-1);
            // This is the divisor for the average balance. It counts the opening balance plus the
            // month-end balances summed into the totals below. With the year starting in month 1
            // and the period starting in month 3, this gives 3 - 1 + 1 = 3: opening plus months 1
            // and 2.
            int l_month = ReportPeriod.DayStart.Month - GARRERIAMain.DayStartOfCurrentYear.Month + 1;
            // Divisor for the period-end average balance: the opening balance plus one month-end
            // balance per month through the period end. Example: a year starting in January and a
            // period ending in April give 4 - 1 + 1 + 1 = 5 terms, which are the opening balance
            // and months 1 to 4.
            day_start = ReportPeriod.DayEnd;
            int l_month1 = day_start.Month - GARRERIAMain.DayStartOfCurrentYear.Month + 1 + 1;

            day_start = ReportPeriod.DayStart;
            // Day count from the year start through the day before the period start, inclusive.
            // Example: year from 1 January and period from 1 March in a non-leap year give 58 + 1
            // = 59 days. When the period starts on the year's first day the span is -1 day, so the
            // count is 0, and the averages below guard that case.
            TimeSpan l_date_span = (day_start.AddDays(-1) - GARRERIAMain.DayStartOfCurrentYear);
            int l_days = l_date_span.Days + 1;
            // Day count from the year start through the period end, inclusive. Example: 1 January
            // to 30 April in a non-leap year gives 119 + 1 = 120 days.
            l_date_span = (ReportPeriod.DayEnd - GARRERIAMain.DayStartOfCurrentYear);
            int l_days1 = l_date_span.Days + 1;
            // The same two counts for the prior year, with both ends shifted back one year. When
            // only one of the two years has 29 February inside the span, the prior-year count
            // differs from the current one by a day.
            day_start = ReportPeriod.DayStart;
            day_start = day_start.AddYears(-1);
            l_date_span = (day_start.AddDays(-1) - GARRERIAMain.DayStartOfCurrentYear.AddYears(-1));
            int l_days_last = l_date_span.Days + 1;
            day_start = ReportPeriod.DayEnd;
            l_date_span = (day_start.AddYears(-1) - GARRERIAMain.DayStartOfCurrentYear.AddYears(-1));
            int l_days_last1 = l_date_span.Days + 1;

            //Dat tung loai khach hang
            String[] fields = (fields1 + added_field_list).Split(',');

            int l_org_index = 0;
            // One pass per loaded organization. It labels and totals that organization's detail
            // rows, then appends a bold total row for it. l_org_index counts from 1 in
            // mDmOrganization row order.
            foreach (DataRow dr_org in mDmOrganization.Rows)
            {
                l_org_index++;

                int l_data_index = 0;

                // Picks the grouped rows whose PARENT_ID equals this organization's ID, sorted by
                // DATA_TYPE so the sub-index numbering follows the data type order.
                DataView l_data_orders = new DataView(NEW_TABLE, "PARENT_ID = '" + dr_org["ORGANIZATION_ID"] + "'", "DATA_TYPE", DataViewRowState.CurrentRows);
                foreach (DataRowView dr1 in l_data_orders)
                {
                    // Labels, list order and balance totals are set only for rows with a data
                    // type. The average block further down sits outside this check, so a row with
                    // an empty DATA_TYPE still gets averages, computed from whatever totals it
                    // holds.
                    if (dr1["DATA_TYPE"].ToString().Trim() != String.Empty)
                    {
                        l_data_index++;
                        // A label is filled only when COMMENTS is still blank. GB, GR, GVB and
                        // KHAC each map to a localized message; any other data type stays blank.
                        if (dr1["COMMENTS"].ToString().Trim() == string.Empty)
                        {
                            if (dr1["DATA_TYPE"].ToString().Trim() == "GB")
                                dr1["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_DEBT_GAS_COMBO");
                            if (dr1["DATA_TYPE"].ToString().Trim() == "GR")
                                dr1["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_DEBT_GAS");
                            if (dr1["DATA_TYPE"].ToString().Trim() == "GVB")
                                dr1["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_DEBT_COMBO");
                            if (dr1["DATA_TYPE"].ToString().Trim() == "KHAC")
                                dr1["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_DEBT_OTHER");
                        }



                        // Example: the second data row of the third organization gets "03.2". The
                        // total row of that organization gets "03", which sorts as text ahead of
                        // its detail rows.
                        dr1["LIST_ORDER"] = l_org_index.ToString().Trim().PadLeft(2, '0') + "." + l_data_index.ToString().Trim();

                        // Both sums start from the year-opening balance bucket. The first loop
                        // adds month-end buckets before the period start month; the second adds
                        // them through the end month. Example: year from January and period March
                        // to April give opening + M1 + M2 (3 terms, matching l_month) and opening
                        // + M1..M4 (5 terms, matching l_month1). Prior-year sums use the LASTYEAR
                        // columns the same way.
                        Decimal l_amount_daystart = Convert.ToDecimal(dr1["AMOUNT_DAYSTARTYEAR"]);
                        Decimal l_amount_dayend = Convert.ToDecimal(dr1["AMOUNT_DAYSTARTYEAR"]);
                        Decimal l_amount_daystart_last = Convert.ToDecimal(dr1["AMOUNT_DAYSTARTYEAR_LASTYEAR"]);
                        Decimal l_amount_dayend_last = Convert.ToDecimal(dr1["AMOUNT_DAYSTARTYEAR_LASTYEAR"]);


                        for (int k = GARRERIAMain.DayStartOfCurrentYear.Month; k < ReportPeriod.DayStart.Month; k++)
                        {
                            l_amount_daystart = l_amount_daystart + Convert.ToDecimal(dr1["AMOUNT_MONTH" + k]);
                            l_amount_daystart_last = l_amount_daystart_last + Convert.ToDecimal(dr1["AMOUNT_LASTYEAR_MONTH" + k]);
                        }

                        for (int k = GARRERIAMain.DayStartOfCurrentYear.Month; k <= ReportPeriod.DayEnd.Month; k++)
                        {
                            l_amount_dayend = l_amount_dayend + Convert.ToDecimal(dr1["AMOUNT_MONTH" + k]);
                            l_amount_dayend_last = l_amount_dayend_last + Convert.ToDecimal(dr1["AMOUNT_LASTYEAR_MONTH" + k]);
                        }
                        dr1["TOTAL_AMOUNT_DAYSTART"] = l_amount_daystart;
                        dr1["TOTAL_AMOUNT_DAYEND"] = l_amount_dayend;
                        dr1["TOTAL_AMOUNT_DAYSTART_LASTYEAR"] = l_amount_daystart_last;
                        dr1["TOTAL_AMOUNT_DAYEND_LASTYEAR"] = l_amount_dayend_last;

                    }
                    // GVB rows skip this block and keep 0 in all average and day columns. Average
                    // balances divide the summed balances by the month term counts. Average daily
                    // debits divide the summed debit movement by the day counts. Each divisor is
                    // tested for zero first, so an empty span yields 0 instead of a divide-by-zero
                    // exception.
                    if (dr1["DATA_TYPE"].ToString().Trim() != "GVB")
                    {
                        dr1["AMOUNT_PS_DAYSTART_AVERAGE"] = l_days == 0 ? 0 : (decimal)dr1["TOTAL_AMOUNT_PS_DAYSTART"] / l_days;
                        dr1["AMOUNT_PS_DAYEND_AVERAGE"] = l_days1 == 0 ? 0 : (decimal)dr1["TOTAL_AMOUNT_PS_DAYEND"] / l_days1;
                        dr1["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"] = l_days_last == 0 ? 0 : (decimal)dr1["TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR"] / l_days_last;
                        dr1["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"] = l_days_last1 == 0 ? 0 : (decimal)dr1["TOTAL_AMOUNT_PS_DAYEND_LASTYEAR"] / l_days_last1;
                        dr1["AMOUNT_DAYSTART_AVERAGE"] = l_month == 0 ? 0 : (decimal)dr1["TOTAL_AMOUNT_DAYSTART"] / l_month;
                        dr1["AMOUNT_DAYEND_AVERAGE"] = l_month1 == 0 ? 0 : (decimal)dr1["TOTAL_AMOUNT_DAYEND"] / l_month1;
                        dr1["AMOUNT_DAYSTART_LASTYEAR_AVERAGE"] = l_month == 0 ? 0 : (decimal)dr1["TOTAL_AMOUNT_DAYSTART_LASTYEAR"] / l_month;
                        dr1["AMOUNT_DAYEND_LASTYEAR_AVERAGE"] = l_month1 == 0 ? 0 : (decimal)dr1["TOTAL_AMOUNT_DAYEND_LASTYEAR"] / l_month1;
                        // The day figure is average balance divided by average daily debit.
                        // Example: an average balance of 3,000 and an average daily debit of 100
                        // give 30. A zero daily average yields 0.
                        dr1["DAYS_DAYSTART_AVERAGE"] = (decimal)dr1["AMOUNT_PS_DAYSTART_AVERAGE"] == 0 ? 0 : (decimal)dr1["AMOUNT_DAYSTART_AVERAGE"] / (decimal)dr1["AMOUNT_PS_DAYSTART_AVERAGE"];
                        dr1["DAYS_DAYEND_AVERAGE"] = (decimal)dr1["AMOUNT_PS_DAYEND_AVERAGE"] == 0 ? 0 : (decimal)dr1["AMOUNT_DAYEND_AVERAGE"] / (decimal)dr1["AMOUNT_PS_DAYEND_AVERAGE"];
                        dr1["DAYS_DAYSTART_LASTYEAR_AVERAGE"] = (decimal)dr1["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"] == 0 ? 0 : (decimal)dr1["AMOUNT_DAYSTART_LASTYEAR_AVERAGE"] / (decimal)dr1["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"];
                        dr1["DAYS_DAYEND_LASTYEAR_AVERAGE"] = (decimal)dr1["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"] == 0 ? 0 : (decimal)dr1["AMOUNT_DAYEND_LASTYEAR_AVERAGE"] / (decimal)dr1["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"];
                    }
                }
                //Dong tong

                dr3 = NEW_TABLE.NewRow();

                // Fills every column of the new total row by type: empty text, today's date, a new
                // Guid, or 0 for all other types. This keeps the later decimal casts on it from
                // meeting DBNull.
                foreach (DataColumn col1 in NEW_TABLE.Columns)
                {
                    if (col1.DataType == Type.GetType("System.String"))
                        dr3[col1.ColumnName] = string.Empty;
                    else if (col1.DataType == Type.GetType("System.DateTime"))
                        dr3[col1.ColumnName] = DateTime.Today;
                    else if (col1.DataType == Type.GetType("System.Guid"))
                        dr3[col1.ColumnName] = Guid.NewGuid();
                    else
                        dr3[col1.ColumnName] = 0;
                }
                // Tags the row to this organization with FONT_BOLD=1. COMMENTS shows the
                // organization's name, and the bare two-digit LIST_ORDER places it ahead of the
                // organization's detail rows.
                dr3["PARENT_ID"] = dr_org["ORGANIZATION_ID"];
                dr3["FONT_BOLD"] = 1;
                dr3["LIST_ORDER"] = l_org_index.ToString().PadLeft(2, '0');
                dr3["COMMENTS"] = dr_org["ORGANIZATION_NAME"];


                // Each value column is summed over every row whose trimmed PARENT_ID equals the
                // organization ID. GVB rows are included in these totals even though they received
                // no averages.
                foreach (String field in fields)
                    dr3[field] = SumField(field, dr_org["ORGANIZATION_ID"].ToString().Trim());

                // Averages for the total row are recomputed from its summed totals with the same
                // divisors, not summed from the detail rows' averages, since averages do not add.
                dr3["AMOUNT_PS_DAYSTART_AVERAGE"] = l_days == 0 ? 0 : (decimal)dr3["TOTAL_AMOUNT_PS_DAYSTART"] / l_days;
                dr3["AMOUNT_PS_DAYEND_AVERAGE"] = l_days1 == 0 ? 0 : (decimal)dr3["TOTAL_AMOUNT_PS_DAYEND"] / l_days1;
                dr3["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"] = l_days_last == 0 ? 0 : (decimal)dr3["TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR"] / l_days_last;
                dr3["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"] = l_days_last1 == 0 ? 0 : (decimal)dr3["TOTAL_AMOUNT_PS_DAYEND_LASTYEAR"] / l_days_last1;
                dr3["AMOUNT_DAYSTART_AVERAGE"] = l_month == 0 ? 0 : (decimal)dr3["TOTAL_AMOUNT_DAYSTART"] / l_month;
                dr3["AMOUNT_DAYEND_AVERAGE"] = l_month1 == 0 ? 0 : (decimal)dr3["TOTAL_AMOUNT_DAYEND"] / l_month1;
                dr3["AMOUNT_DAYSTART_LASTYEAR_AVERAGE"] = l_month == 0 ? 0 : (decimal)dr3["TOTAL_AMOUNT_DAYSTART_LASTYEAR"] / l_month;
                dr3["AMOUNT_DAYEND_LASTYEAR_AVERAGE"] = l_month1 == 0 ? 0 : (decimal)dr3["TOTAL_AMOUNT_DAYEND_LASTYEAR"] / l_month1;
                dr3["DAYS_DAYSTART_AVERAGE"] = (decimal)dr3["AMOUNT_PS_DAYSTART_AVERAGE"] == 0 ? 0 : (decimal)dr3["AMOUNT_DAYSTART_AVERAGE"] / (decimal)dr3["AMOUNT_PS_DAYSTART_AVERAGE"];
                dr3["DAYS_DAYEND_AVERAGE"] = (decimal)dr3["AMOUNT_PS_DAYEND_AVERAGE"] == 0 ? 0 : (decimal)dr3["AMOUNT_DAYEND_AVERAGE"] / (decimal)dr3["AMOUNT_PS_DAYEND_AVERAGE"];
                dr3["DAYS_DAYSTART_LASTYEAR_AVERAGE"] = (decimal)dr3["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"] == 0 ? 0 : (decimal)dr3["AMOUNT_DAYSTART_LASTYEAR_AVERAGE"] / (decimal)dr3["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"];
                dr3["DAYS_DAYEND_LASTYEAR_AVERAGE"] = (decimal)dr3["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"] == 0 ? 0 : (decimal)dr3["AMOUNT_DAYEND_LASTYEAR_AVERAGE"] / (decimal)dr3["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"];


                // Added only after all sums are taken. SumField therefore does not count the
                // organization's own total row, and the DataView of later organizations does not
                // match it.
                NEW_TABLE.Rows.Add(dr3);
            }
            // Commits all labels, averages and total rows as the final state of the output table.
            NEW_TABLE.AcceptChanges();

            sales.Clear();

        }

        /// <summary>
        /// Sums one decimal column over the whole template table. With an empty organization_id it
        /// sums every row; otherwise it sums only rows whose trimmed PARENT_ID equals the ID. Each
        /// cell is unboxed as decimal, so a DBNull or non-decimal value throws
        /// InvalidCastException. The table is scanned once per field and organization call.
        /// </summary>
        private decimal SumField(string fieldname, string organization_id)
        {
            decimal sum;
            sum = 0;
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (organization_id != String.Empty)
                {
                    if (dr["PARENT_ID"].ToString().Trim() == organization_id)
                        sum += (decimal)dr[fieldname];
                }
                else
                    sum += (decimal)dr[fieldname];
            }
            return sum;
        }
        private void GetData(string datatype, string filteracc)
        {
            string strSQL = "select 'BEGINYEAR' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,1 as MONTH,'' as TIME, "
                + fieldlist + ",SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG " +
                " from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE <= " +
                " " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";

            DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, "SOURCE");

            strSQL = "select 'BEGINYEAR' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,1 as MONTH, '' as TIME, "
                + fieldlist + ",SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG " +
                " from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE <= " +
                " " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";

            dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, "SOURCE");


            //Truong hop ghi no
            strSQL = "select 'BEGINYEAR' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,1 as MONTH, '' as TIME, "
               + fieldlist + ",SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, "
               + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
               + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG " +
               " from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE >= " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " " +
               "AND TRAN_DATE <" + " " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";

            dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, "SOURCE");


            strSQL = "select 'BEGINYEAR' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,1 as MONTH, '' as TIME, "
                + fieldlist + ",SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG " +
                " from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE >= " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " " +
                "AND TRAN_DATE < " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, "SOURCE");

            //Tinh vao thang
            strSQL = "select 'PS' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,MONTH(TRAN_DATE) as MONTH, '' as TIME, "
                   + fieldlist + ",SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, "
                   + " SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG, "
                   + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG " +
                   " from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE >= " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " " +
                   "AND TRAN_DATE <=" + " " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";

            dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, "SOURCE");


            strSQL = "select 'PS' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,MONTH(TRAN_DATE) as MONTH, '' as TIME, "
                + fieldlist + ",SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                + " SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG " +
                " from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE >= " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " " +
                "AND TRAN_DATE <= " + " " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, "SOURCE");

            strSQL = "select 'BEGINYEAR_LASTYEAR' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,1 as MONTH,'' as TIME, "
                + fieldlist + ",SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG " +
                " from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE <= " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " " +
                "GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";

            dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, "SOURCE");

            strSQL = "select 'BEGINYEAR_LASTYEAR' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,1 as MONTH, '' as TIME, "
                + fieldlist + ",SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG " +
                " from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE <= " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " " +
                "GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";

            dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, "SOURCE");

            //Truong hop ghi no
            strSQL = "select 'BEGINYEAR_LASTYEAR' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,1 as MONTH, '' as TIME, "
                + fieldlist + ",SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG " +
                " from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE >= " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + " " +
                "GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";

            dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, "SOURCE");
            strSQL = "select 'BEGINYEAR_LASTYEAR' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,1 as MONTH, '' as TIME, "
                + fieldlist + ",SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG " +
                " from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE >= " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + " " +
                "GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'";

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, "SOURCE");

            //Ghi no
            strSQL = "select 'PS_LASTYEAR' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,MONTH(TRAN_DATE) as MONTH, '' as TIME, "
                + fieldlist + ",SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, "
                + " SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG " +
                " from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE >= " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + " " +
                "AND TRAN_DATE <= " + " " + Functions.ParseDate(ReportPeriod.DayEnd.AddDays(1).AddYears(-1).AddDays(-1)) + " GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";

            dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, "SOURCE");


            strSQL = "select 'PS_LASTYEAR' as SOURCE,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'" + datatype + "' as DATA_TYPE, 0 as FONT_BOLD,MONTH(TRAN_DATE) as MONTH, '' as TIME, "
                + fieldlist + ",SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, "
                + " SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                + " SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG " +
                " from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'AND " + FilterString + " AND " + filteracc + " AND TRAN_DATE >= " + " " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + " " +
                "AND TRAN_DATE <= " + " " + Functions.ParseDate(ReportPeriod.DayEnd.AddDays(1).AddYears(-1).AddDays(-1)) + " GROUP BY " + fieldlist + ",SUBSTRING(ORGANIZATION_ID,1,1) + '00000',MONTH(TRAN_DATE)";

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, "SOURCE");
            GARRERIA.Base.Utilities.Functions.GroupTable(DataSet, "SOURCE", "SOURCE", "SOURCE," + "PARENT_ID,DATA_TYPE,FONT_BOLD,MONTH,TIME," + fieldlist, "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG");
        }
    }
}

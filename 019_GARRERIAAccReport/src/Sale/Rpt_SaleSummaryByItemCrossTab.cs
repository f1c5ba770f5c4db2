/*
 * Builds a per-item sales summary in which the warehouse quantity is also split into one column
 * per month or per value of a configured lookup table. CalculateReport runs SQL queries for the
 * current period, the year to date, the budget and returns, and loads them all into the template
 * table. It tags each item with one of two configured groups and adds the split columns. It then
 * appends company, organization and group total rows, collapses everything by organization, item
 * and group, and adds budget comparison columns. Prepare runs UpdateField, which reads the split
 * state CalculateReport left in the four fields to hide, show, order and name the matching report
 * fields.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Report class whose CalculateReport fills the template table and whose Prepare adjusts the
    /// report field settings to match the split columns that calculation produced.
    /// </summary>
    [Serializable()]
    public class Rpt_SaleSummaryByItemCrossTab : GARRERIAReport
    {
        //gia tri mac dinh phan bao cao cheo
        private string crosstablename;
        /// <summary>
        /// Rows of the split columns built in the current run, one per month id or per distinct
        /// lookup id. The same row order drives the total loops and the field updates.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Full list used by UpdateField to hide every possible split field and to look up display
        /// names. For months it is a copy of crosstabledata; for a lookup table it is the whole
        /// table definition.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Name of the id column in both crosstabledata and crosstable, either MONTH_ID or the
        /// lookup table's key column. The new template columns are named QUANTITY_WH_CURRENT_
        /// followed by the id.
        /// </summary>
        private string crossidfield;

        /// <summary>
        /// Passes the report code and main object to the base report and keeps no state of its own.
        /// </summary>
        public Rpt_SaleSummaryByItemCrossTab(string ma_baocao, GARRERIAMain garreriaMain):base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Fills the template table in a fixed order: data queries, then group tagging, split
        /// columns, total rows, a final collapse and the comparison columns. Each later step
        /// depends on the columns an earlier one added, so the steps cannot be reordered freely.
        /// </summary>
        public override void CalculateReport()
        {
            DataRow row = null;
            string str_retail_return_type_id = string.Empty;
            string str_retail_sale_type_id = string.Empty;

            string str_item_gas_id_gb = string.Empty;
            string str_item_gas_id_gr = string.Empty;
            string str_class_gas_id = string.Empty;
            string str_item_gas = string.Empty;
            string str_group_gas_gr = string.Empty;
            string str_group_gas_gb = string.Empty;
            string str_budget_type_id = string.Empty;
            string sqlString;
            string item_condition = string.Empty;
            string item_condition_gb = string.Empty;
            string item_condition_gr = string.Empty;

            string select_condition = string.Empty;

            string str_field_select_pt = string.Empty;

            DbCommand commandDb = null;
            DataTable group_1;
            DataTable group_2;
            DataTable table;

            decimal decimal_digit_amount_orig;

            DataColumn column = null;
            try
            {
                // The seven settings are read in sequence inside one try. If a read throws, that
                // value and every later one stay as empty strings. An empty sale, budget or return
                // setting then switches off the query branches that test for it.
                str_retail_return_type_id = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                str_retail_sale_type_id = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE").ToString();

                str_item_gas_id_gb = this.Sys_Report_Config.GetConfigValue("ITEM_ID_GB").ToString();
                str_item_gas_id_gr = this.Sys_Report_Config.GetConfigValue("ITEM_ID_GR").ToString();

                str_class_gas_id = this.Sys_Report_Config.GetConfigValue("ITEM_CLASS_ID_GAS").ToString();

                str_group_gas_gr = this.Sys_Report_Config.GetConfigValue("ITEM_GROUP_GR").ToString();
                str_group_gas_gb = this.Sys_Report_Config.GetConfigValue("ITEM_GROUP_GB").ToString();

                str_budget_type_id = this.Sys_Report_Config.GetConfigValue("BUDGET_TYPE_ID").ToString();
                // Joins the two item id lists with a comma so item_condition covers both groups in
                // one filter.
                str_item_gas = str_item_gas_id_gb + "," + str_item_gas_id_gr;
            }
            catch (Exception ex)
            {
                
            }
            // Turns a comma list into OR-ed LIKE prefix tests. With "X1,Y2" the result after the
            // next two lines is "(ITEM_ID LIKE 'X1%' OR ITEM_ID LIKE 'Y2%')". Doubling single
            // quotes keeps a quote in an id inside the SQL literal.
            item_condition = str_item_gas.Replace("'", "''").Replace(",", "%' OR ITEM_ID LIKE '");
            // Each "????" in an id pattern becomes two bracketed character classes, so it matches
            // exactly two characters from those ranges and not any four characters.
            item_condition = item_condition.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_condition = "(ITEM_ID LIKE '" + item_condition + "%')";
            
            // Same conversion for the first group only. Its result filters the item lookup used to
            // tag rows with that group.
            item_condition_gb = str_item_gas_id_gb.Replace("'", "''").Replace(",", "%' OR ITEM_ID LIKE '");
            item_condition_gb = item_condition_gb.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_condition_gb = "(ITEM_ID LIKE '" + item_condition_gb + "%')";

            // Same conversion for the second group only, used for the second item lookup.
            item_condition_gr = str_item_gas_id_gr.Replace("'", "''").Replace(",", "%' OR ITEM_ID LIKE '");
            item_condition_gr = item_condition_gr.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_condition_gr = "(ITEM_ID LIKE '" + item_condition_gr + "%')";
            

            // Selects the split mode. MONTH builds month columns, another table name builds
            // columns per id of that table, and DAY, QUARTER or an empty value build none.
            crosstablename = this.Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            crosstabledata = new DataTable();

            int iM;

            // Number of whole calendar months between the period's start and end month. For a
            // start in month 11 of year Y and an end in month 2 of year Y+1, this gives 2 +
            // 12(Y+1) − 11 − 12Y = 3.
            iM = this.ReportPeriod.DayEnd.Month + this.ReportPeriod.DayEnd.Year * 12 - this.ReportPeriod.DayStart.Month - this.ReportPeriod.DayStart.Year * 12;

            //Calculate Report

            //Lay nguyen bang chỉ tiêu Chỉ tiêu tháng hiện tại -------------
            if (str_retail_sale_type_id != string.Empty)
            {
                //Chi tiêu Tháng hiện tại
                sqlString = "select " + 
                            "'' AS TRAN_GROUP,"+
                            "ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_ID, " +
                            "MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
                             " SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                             " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                             "from sale_view " + 
                             " where " + 
                             FilterString + " and tran_date >= " +Functions.ParseDate(ReportPeriod.DayStart) +
                             " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_condition +
                             " and ITEM_OP_ID in " + Functions.PopulateString(str_retail_sale_type_id) +
                             " GROUP BY " +
                             " ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID";

                // Current-period sales per organization, month and item. Every query in this
                // method returns the same aliased measure columns and fills the ones it does not
                // own with SUM(0*…) zeros, so all result rows fit one table and sum correctly
                // later.
                commandDb = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.LoadDataSet(commandDb, DataSet, Template_Table_Tmp);


                //Chi tiêu Lũy kế Đầu năm -------------
                sqlString = "select " +
                             "'' AS TRAN_GROUP,"+
                             "ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_ID, " +
                             "MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
                             " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                             " SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                             "from sale_view " + 
                             " where " + 
                             FilterString + " and tran_date >= " +Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                             " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_condition +
                             " and ITEM_OP_ID in " + Functions.PopulateString(str_retail_sale_type_id) +
                             " GROUP BY " +
                             " ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID";
                // Year-to-date sales from the first day of the current year to the period end.
                // Only the _LK_ columns carry values here, so after grouping each item row holds
                // both the current and the year-to-date figures.
                commandDb = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.LoadDataSet(commandDb, DataSet, Template_Table_Tmp);

                //Chi tiêu kế hoạch  -------------
                if (str_budget_type_id != string.Empty)
                {
                    // Budget totals for the whole current year, selected by budget type and with
                    // PR_DETAIL_ID equal to the empty string. MONTH is the literal start month
                    // because budget rows have no transaction date, and no ITEM_NAME is selected,
                    // so the name comes from the later item lookup.
                    sqlString =
                              "select " +
                              "'' AS TRAN_GROUP,"+
                              "ORGANIZATION_ID, " + ReportPeriod.DayStart.Month  + " AS MONTH, ITEM_ID, " +
                              " SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, " +
                              " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, " +
                              " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT " +
                              "from budget_view " +
                              " where PR_DETAIL_ID = '' AND budget_type_id IN " + Functions.PopulateString(str_budget_type_id) +
                              " AND " +
                              FilterString +
                              " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                              " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
                              " and " + item_condition +
                              " and ITEM_OP_ID in " + Functions.PopulateString(str_retail_sale_type_id) +
                              " GROUP BY " +
                              " ORGANIZATION_ID, ITEM_ID";
                              
                    // Budget rows go into the same template table as the sales rows; only their
                    // BUDGET_ columns are non-zero.
                    commandDb = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    GARRERIAMain.DbMain.LoadDataSet(commandDb, DataSet, Template_Table_Tmp);
                }
            }
            else
            {
                //Chi tiêu Tháng hiện tại
                sqlString = "select " + 
                            "'' AS TRAN_GROUP,"+
                            "ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_ID, " +
                            "MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
                            " SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                            " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                            "from sale_view " + 
                           " where " + 
                           FilterString + " and tran_date >= " +Functions.ParseDate(ReportPeriod.DayStart) +
                           " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_condition +
                           " GROUP BY " +
                           " ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID";
                // Without a configured sale operation id, the same current-period query runs with
                // no ITEM_OP_ID filter, so every operation on the matching items is counted.
                commandDb = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.LoadDataSet(commandDb, DataSet, Template_Table_Tmp);

                //Chi tiêu Lũy kế Đầu năm -------------
                sqlString = "select " +
                            "'' AS TRAN_GROUP,"+
                            "ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_ID, " +
                            "MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
                            " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                            " SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                            "from sale_view " + 
                            " where " + 
                            FilterString + " and tran_date >= " +Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                            " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_condition +
                            " GROUP BY " +
                            " ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID";
                // Year-to-date query without the operation filter, paired with the one above.
                commandDb = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.LoadDataSet(commandDb, DataSet, Template_Table_Tmp);

                //Chi tiêu kế hoạch  -------------
                if (str_budget_type_id != string.Empty)
                {
                    // Budget query without the operation filter. Its date bounds and budget type
                    // filter match the filtered version.
                    sqlString =
                              "select " +
                              "'' AS TRAN_GROUP,"+
                              "ORGANIZATION_ID, " + ReportPeriod.DayStart.Month  + " AS MONTH, ITEM_ID, " +
                              " SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, " +
                              " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, " +
                              " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT " +
                              "from budget_view " +
                              " where PR_DETAIL_ID = '' AND budget_type_id IN " + Functions.PopulateString(str_budget_type_id) +
                              " AND " +
                              FilterString +
                              " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                              " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
                              " and " + item_condition +
                              " GROUP BY " +
                              " ORGANIZATION_ID, ITEM_ID ";
                    // Budget rows are loaded only when a budget type id was read from the
                    // settings.
                    commandDb = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    GARRERIAMain.DbMain.LoadDataSet(commandDb, DataSet, Template_Table_Tmp);
                }
            }

            
            //Tinh phan tra ve
            if (str_retail_return_type_id != string.Empty)
            {
                //Chi tiêu Tháng hiện tại
                sqlString = "select " + 
                            "'' AS TRAN_GROUP,"+
                            "ORGANIZATION_ID, ITEM_ID, MONTH(TRAN_DATE) AS MONTH, " +
                            "MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
                            " (-1) * SUM(QUANTITY) AS QUANTITY_CURRENT , (-1) * SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, (-1) *SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1) * SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, (-1) * SUM(AMOUNT) AS AMOUNT_CURRENT, (-1) * SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                            " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                            "from purchase_all_view " + 
                            " where " + 
                            FilterString + " and tran_date >= " +Functions.ParseDate(ReportPeriod.DayStart) +
                            " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_condition +
                            " and ITEM_OP_ID in " + Functions.PopulateString(str_retail_return_type_id) +
                            " GROUP BY " +
                           " ORGANIZATION_ID, ITEM_ID, MONTH(TRAN_DATE)";
                // Returns come from the purchase view filtered by the return operation ids. Each
                // sum is multiplied by −1, so when rows are grouped later a return of 5 offsets a
                // sale of 5 to 0.
                commandDb = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.LoadDataSet(commandDb, DataSet, Template_Table_Tmp);

                //Chi tiêu Lũy kế Đầu năm -------------
                sqlString = "select " +
                            "'' AS TRAN_GROUP,"+
                            "ORGANIZATION_ID, ITEM_ID, MONTH(TRAN_DATE) AS MONTH, " +
                            "MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
                            " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                            " (-1) * SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1) * SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, (-1) * SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1) * SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, (-1) * SUM(AMOUNT) AS AMOUNT_LK_CURRENT, (-1) * SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                            "from purchase_all_view " + 
                            " where " + 
                            FilterString + " and tran_date >= " +Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                            " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_condition +
                            " and ITEM_OP_ID in " + Functions.PopulateString(str_retail_return_type_id) +
                            " GROUP BY " +
                           " ORGANIZATION_ID, ITEM_ID,MONTH(TRAN_DATE)";
                // Year-to-date returns, negated the same way into the _LK_ columns only.
                commandDb = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.LoadDataSet(commandDb, DataSet, Template_Table_Tmp);

            }

            // Item id and localized name for items matching the first group's patterns. Rows.Find
            // below looks rows up by ITEM_ID in these tables.
            group_1 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", item_condition_gb);
            group_2 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", item_condition_gr);

            // Total rows added later set this to 1; data rows keep the default 0, which lets the
            // layout tell them apart.
            column = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"))
            {
                DefaultValue = 0
            };
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            // Each data row gets the localized item name and a group label. The second lookup runs
            // after the first, so an item matching both groups ends up with the second group's
            // label. An item in neither group keeps the empty TRAN_GROUP the queries produced.
            foreach (DataRow row2 in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                row = group_1.Rows.Find(row2["ITEM_ID"]);
                if (row != null)
                {
                    row2["ITEM_NAME"] = row["ITEM_NAME"];
                    row2["TRAN_GROUP"] = str_group_gas_gb;
                }
                row = group_2.Rows.Find(row2["ITEM_ID"]);
                if (row != null)
                {
                    row2["ITEM_NAME"] = row["ITEM_NAME"];
                    row2["TRAN_GROUP"] = str_group_gas_gr;
                }
            }

            // Organization id and name for the organizations allowed by the report filter, used to
            // label the organization total rows.
            table = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", GetOrganizationFilter());

            //load bang crosstab
            decimal_digit_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");


            // Cross-tab columns are built only for the MONTH setting or for a lookup-table name.
            // For "DAY", "QUARTER" or an empty setting, crosstabledata stays empty and adds no
            // cross columns.
            if (crosstablename != string.Empty && crosstablename != "DAY")
            {
                // Month mode builds its own id table instead of reading one from the database.
                if (crosstablename == "MONTH")
                {
                    //tao bang crosstable thang
                    crosstabledata = new DataTable();
                    // MONTH_ID is a string and the primary key, so Rows.Find can spot a month that
                    // is already present.
                    column = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(column);
                    column = new DataColumn("MONTH_NAME", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(column);
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };

                    // Template rows get a matching two-digit text id. Later code copies MONTH_ID
                    // in every mode, so this column must exist before the total rows are built.
                    column = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    column.DefaultValue = string.Empty;
                    this.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                    foreach (DataRow row2 in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // Pads the numeric month to two digits, for example 3 becomes "03", so it
                        // equals the ids made in the loop below.
                        row2["MONTH_ID"] = row2["MONTH"].ToString().PadLeft(2, '0') ;             
                    }

                    // The bound is inclusive, so iM+1 columns are made. Ids hold only the month,
                    // so a period of more than 12 months makes a repeated id. A repeated id is
                    // skipped, and the same month in different years would
                    // share one column.
                    for (int i = 0; i <= iM; i++)
                    {
                        DataRow new_row = crosstabledata.NewRow();
                        // Same two-digit padding as the data rows. With a start in month 11 and iM
                        // = 3, the ids are "11", "12", "01" and "02".
                        new_row["MONTH_ID"] = Convert.ToString(this.ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // The column label is the localized month name, " - " and the year of that
                        // month.
                        new_row["MONTH_NAME"] = ReportPeriod.GetMonth(this.GARRERIAMain,  this.ReportPeriod.DayStart.AddMonths(i).Month) + " - " + this.ReportPeriod.DayStart.AddMonths(i).Year;
                        if (crosstabledata.Rows.Find(new_row["MONTH_ID"]) == null)
                            crosstabledata.Rows.Add(new_row);
                        // Commits each added row at once so the next Find sees it.
                        crosstabledata.AcceptChanges();
                    }
                    // Month mode has no lookup table, so the copied list also serves as the source
                    // of display names in UpdateField.
                    crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";

                    //tao them cac field va update lai field moi
                    foreach (DataRow hang in crosstabledata.Rows)
                    {
                        // One decimal column per month, such as QUANTITY_WH_CURRENT_03. A row from
                        // month 3 holding 40 gets 40 there and 0 in every other month column, so
                        // grouping later sums each month on its own.
                        column = new DataColumn("QUANTITY_WH_CURRENT_" + hang[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                        foreach (DataRow row2 in DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            if (row2["MONTH_ID"].ToString() == hang[crossidfield].ToString())
                                row2["QUANTITY_WH_CURRENT_" + hang[crossidfield]] = row2["QUANTITY_WH_CURRENT"];
                            else
                                row2["QUANTITY_WH_CURRENT_" + hang[crossidfield]] = 0; 
                        }
                    }
                }
                else if (crosstablename != "QUARTER")
                {
                    //tao bang crosstable cac cap con
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);


                    // The column values are the distinct ids found in sales over the period. The
                    // fill below compares them with the same id field in each row.
                    sqlString = "select distinct " + crossidfield + " from sale_view " +
                                " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                                " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                                " order by " + crossidfield;

                    // Loads the distinct ids into a table named after the lookup table. Its row
                    // order sets the order of the new columns.
                    commandDb = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(commandDb, crosstablename);

                    // Added here as well because the total loops copy MONTH_ID in every mode. It
                    // stays empty in this mode.
                    column = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    column.DefaultValue = string.Empty;
                    this.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                    //tao them cac field va update lai
                    foreach (DataRow hang in crosstabledata.Rows)
                    {
                        // The comparison below reads a column named after the key from each
                        // template row, so the template table must already have that column.
                        column = new DataColumn("QUANTITY_WH_CURRENT_" + hang[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                        foreach (DataRow row2 in DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            if (row2[crossidfield].ToString() == hang[crossidfield].ToString())
                                row2["QUANTITY_WH_CURRENT_" + hang[crossidfield]] = row2["QUANTITY_WH_CURRENT"];
                            else
                                row2["QUANTITY_WH_CURRENT_" + hang[crossidfield]] = 0; 
                        }
                    }

                    // The full definition of the lookup table, so UpdateField can hide fields for
                    // ids absent from this period and resolve a name for each shown id.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);


                }
            }

            // Measure columns summed by every grouping below. One entry is appended per split
            // column so those sums are kept too.
            select_condition="BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT";


             
            foreach (DataRow hang in crosstabledata.Rows)
            {

                // With no split columns, for example in DAY or QUARTER mode, nothing is appended
                // and only the base measures are grouped.
                select_condition = select_condition + ",QUANTITY_WH_CURRENT_" + hang[crossidfield];
                
            }

            // Clears any rows left in TOTAL before it is rebuilt for this grouping.
            if (DataSet.Tables["TOTAL"] != null)
            {
                DataSet.Tables["TOTAL"].Clear();
            }
            // Sums the rows per group and item across all organizations. These sums become the
            // company-wide item rows added below.
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, Template_Table_Tmp, "TOTAL", "TRAN_GROUP,ITEM_ID", str_field_select_pt + select_condition);
            
            
            //Tổng cộng theo cả company -------------------------------
            row = null;
            // Counts passes over the split columns so the shared measures are copied only on the
            // first pass.
            int should_add = 0;

            // For each split column and each item total, adds a row with organization id "0000000"
            // that carries only that column's value. With 3 split columns an item gets 3 such
            // rows, and only the first carries budget and period figures, so the final collapse
            // sums them once. With no split columns, no company rows are added.
            foreach (DataRow hang in crosstabledata.Rows)
            {
                should_add = should_add + 1;

                foreach (DataRow row2 in DataSet.Tables["TOTAL"].Rows)
                {
                    row = DataSet.Tables[Template_Table_Tmp].NewRow();
                    row["TRAN_GROUP"] = row2["TRAN_GROUP"];
                    row["ITEM_ID"] = row2["ITEM_ID"];
                    row["ORGANIZATION_ID"] = "0000000";
                    row["ITEM_NAME"] = row2["ITEM_NAME"];
                    row["QUANTITY_WH_CURRENT_" + hang[crossidfield]] = row2["QUANTITY_WH_CURRENT_" + hang[crossidfield]];
                    if (should_add == 1)
                    {
                        row["BUDGET_QUANTITY"] = row2["BUDGET_QUANTITY"];
                        row["BUDGET_AMOUNT"] = row2["BUDGET_AMOUNT"];
                        row["QUANTITY_CURRENT"] = row2["QUANTITY_CURRENT"];
                        row["QUANTITY_WH_CURRENT"] = row2["QUANTITY_WH_CURRENT"];
                        row["AMOUNT_CURRENT"] = row2["AMOUNT_CURRENT"];
                        row["QUANTITY_LK_CURRENT"] = row2["QUANTITY_LK_CURRENT"];
                        row["QUANTITY_WH_LK_CURRENT"] = row2["QUANTITY_WH_LK_CURRENT"];
                        row["AMOUNT_LK_CURRENT"] = row2["AMOUNT_LK_CURRENT"];
                    }
                    row["MONTH_ID"] = row2["MONTH_ID"];

                    DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                }

             }
            
            //Create Total
            if (DataSet.Tables["TOTAL"] != null)
            {
                DataSet.Tables["TOTAL"].Clear();
            }
            // Regrouped by organization only. The "0000000" rows added above now form their own
            // total, next to each real organization's total.
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, Template_Table_Tmp, "TOTAL", "ORGANIZATION_ID", str_field_select_pt + select_condition);
            
            
            if (DataSet.Tables["TOTAL2"] != null)
            {
                DataSet.Tables["TOTAL2"].Clear();
            }
            // Per organization and group, the source of the group subtotal rows.
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, Template_Table_Tmp, "TOTAL2", "ORGANIZATION_ID, TRAN_GROUP", str_field_select_pt + select_condition);
            
            
            //Tổng cộng theo cả company -------------------------------
            should_add = 0;

            // Adds bold organization total rows, with the measures copied only on the first pass
            // as above. ITEM_ID holds the organization id so each total collapses into a separate
            // row.
            foreach (DataRow hang in crosstabledata.Rows)
            {
                should_add = should_add + 1;

                foreach (DataRow row2 in DataSet.Tables["TOTAL"].Rows)
                {
                    row = DataSet.Tables[Template_Table_Tmp].NewRow();
                    row["FONT_BOLD"] = 1;
                    row["ORGANIZATION_ID"] = row2["ORGANIZATION_ID"];
                    row["ITEM_ID"] = row2["ORGANIZATION_ID"];
                    // An organization missing from the filtered lookup gets the fixed label
                    // instead of a name.
                    DataRow org_row = table.Rows.Find(row2["ORGANIZATION_ID"]);
                    if (org_row != null)
                        row["ITEM_NAME"] = org_row["ORGANIZATION_NAME"];
                    else
                        row["ITEM_NAME"] = "Tổng cộng các đơn vị";

                    row["QUANTITY_WH_CURRENT_"+ hang[crossidfield]] = row2["QUANTITY_WH_CURRENT_" + hang[crossidfield]];
                    if (should_add == 1)
                    {
                        row["BUDGET_QUANTITY"] = row2["BUDGET_QUANTITY"];
                        row["BUDGET_AMOUNT"] = row2["BUDGET_AMOUNT"];
                        row["QUANTITY_CURRENT"] = row2["QUANTITY_CURRENT"];
                        row["QUANTITY_WH_CURRENT"] = row2["QUANTITY_WH_CURRENT"];
                        row["AMOUNT_CURRENT"] = row2["AMOUNT_CURRENT"];
                        row["QUANTITY_LK_CURRENT"] = row2["QUANTITY_LK_CURRENT"];
                        row["QUANTITY_WH_LK_CURRENT"] = row2["QUANTITY_WH_LK_CURRENT"];
                        row["AMOUNT_LK_CURRENT"] = row2["AMOUNT_LK_CURRENT"];
                    }
                    row["MONTH_ID"] = row2["MONTH_ID"];

                    DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                }

  
             }


            should_add = 0;

            // Adds bold group subtotal rows per organization, again one per split column, with the
            // shared measures copied once.
            foreach (DataRow hang in crosstabledata.Rows)
            {
                should_add = should_add + 1;


                foreach (DataRow row2 in DataSet.Tables["TOTAL2"].Rows)
                {
                    row = DataSet.Tables[Template_Table_Tmp].NewRow();
                    row["FONT_BOLD"] = 1;
                    row["TRAN_GROUP"] = row2["TRAN_GROUP"];
                    row["ORGANIZATION_ID"] = row2["ORGANIZATION_ID"];
                    // Subtotal rows for the two configured groups get item ids "01" and "02". A
                    // row for any other group label keeps no ITEM_ID.
                    if (row2["TRAN_GROUP"].ToString() == str_group_gas_gb)
                        row["ITEM_ID"] = "01";
                    else if (row2["TRAN_GROUP"].ToString() == str_group_gas_gr)
                        row["ITEM_ID"] = "02";

                    // The subtotal row is labelled with the group text itself.
                    row["ITEM_NAME"] = row2["TRAN_GROUP"];
                    row["QUANTITY_WH_CURRENT_" + hang[crossidfield]] = row2["QUANTITY_WH_CURRENT_" + hang[crossidfield]];
                    if (should_add == 1)
                    {
                        row["BUDGET_QUANTITY"] = row2["BUDGET_QUANTITY"];
                        row["BUDGET_AMOUNT"] = row2["BUDGET_AMOUNT"];
                        row["QUANTITY_CURRENT"] = row2["QUANTITY_CURRENT"];
                        row["QUANTITY_WH_CURRENT"] = row2["QUANTITY_WH_CURRENT"];
                        row["AMOUNT_CURRENT"] = row2["AMOUNT_CURRENT"];
                        row["QUANTITY_LK_CURRENT"] = row2["QUANTITY_LK_CURRENT"];
                        row["QUANTITY_WH_LK_CURRENT"] = row2["QUANTITY_WH_LK_CURRENT"];
                        row["AMOUNT_LK_CURRENT"] = row2["AMOUNT_LK_CURRENT"];
                    }
                    row["MONTH_ID"] = row2["MONTH_ID"];

                    DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                }

                
            }

            //update lai cai bang ho
            GARRERIA.Base.Utilities.Functions.GroupTableAllowZero(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID, ITEM_ID, TRAN_GROUP", str_field_select_pt + select_condition);

            // Year-to-date quantity as a percentage of budget, 0 when there is no budget. A
            // year-to-date figure of 150 against a budget of 200 gives 75.
            column = new DataColumn("COMPARE_QUANTITY_TL", Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT/BUDGET_QUANTITY*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            // Year-to-date quantity minus budget, also forced to 0 when the budget is 0.
            column = new DataColumn("COMPARE_QUANTITY", Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT-BUDGET_QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("STR_COMPARE_QUANTITY_TL", Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            // Formats non-zero percentages for display. 33.3333 becomes "33.33%". Rows with 0 keep
            // a null text, so no percentage shows.
            foreach (DataRow hang in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if ((decimal)hang["COMPARE_QUANTITY_TL"] != 0)
                {
                    hang["STR_COMPARE_QUANTITY_TL"] = Math.Round((decimal)hang["COMPARE_QUANTITY_TL"],2).ToString() + "%";
                }
            }

            // Commits all added and changed rows so the table holds no pending edits.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            
        }

        /// <summary>
        /// Runs after the base preparation and reads the split state CalculateReport stored.
        /// Without that state, UpdateField returns at once.
        /// </summary>
        public override void Prepare() 
       {
            base.Prepare();

            // A primary key on field_id lets the lookups below find fields by id. It is removed
            // again at the end.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };

            int number_count = 0; 
            int order_of_last_report_field = 0;
            // The template field whose settings each split column copies. It counts only when its
            // visible flag, read as a short, is 1.
            DataRow lastreportfield = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
            if (lastreportfield != null)
            {
                if ((short)lastreportfield["visible"] == 1)
                {
                    number_count++;

                    // The order counter starts at 0, so the first visible field sets it from its
                    // own field_order.
                    if (order_of_last_report_field > 0)
                    {
                        order_of_last_report_field = order_of_last_report_field + 1;
                        lastreportfield["field_order"] = order_of_last_report_field;
                    }
                    else
                    {
                        order_of_last_report_field = (int)lastreportfield["field_order"];
                    }
                }
            }

            // True puts each split column on its own with the lookup name as its title. False
            // places them in numbered field groups under the base field's title.
            bool only = false; //false: Phan nhom, true: tung cot don
            if (number_count == 1)
            {
                only = true;
            }      

            lastreportfield = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
            if (lastreportfield != null)
            {
                // Shows the split fields only when the template field exists in this report's
                // field table.
                UpdateField("QUANTITY_WH_CURRENT", lastreportfield, only);
            }

            sys_reportfield.DataTable.PrimaryKey = null;

       }

        /// <summary>
        /// Configures the report fields named fieldname_id that match the split columns, using row
        /// as the template for visibility, width, decimals and summing.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // Stays null until CalculateReport sets it in a mode that builds split columns, so
            // DAY, QUARTER and empty modes leave the fields untouched.
            if (crosstable == null)
                return;
            //Off hien cac field cu
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                // Hides the field for every id in the full list first, so ids from an earlier
                // period that are absent now do not stay visible.
                DataRow templatefiel = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (templatefiel != null)
                {
                    templatefiel["visible"] = 0;
                }
            }

            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                // A split column with no matching predefined field is skipped, so only ids with a
                // field such as QUANTITY_WH_CURRENT_03 appear.
                DataRow templatefiel = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (templatefiel != null)
                {
                    if (onlyone == true)
                    {
                        templatefiel["visible"] = row["visible"];
                        templatefiel["field_width"] = row["field_width"];
                        templatefiel["decimal_digit"] = row["decimal_digit"];
                        templatefiel["is_sum"] = row["is_sum"];
                        templatefiel["field_group_id"] = "";
                        // The field title is the lookup table's value for this id, resolved from
                        // crosstable.
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, templatefiel["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));

                        // Places split fields after the template field in steps of 6. With a
                        // template order of 10, i = 0 gives 22 and i = 1 gives 28.
                        templatefiel["field_order"] = ((int)row["field_order"]) + ((i + 1) * 6 + 6);
                    }
                    else
                    {
                        templatefiel["visible"] = row["visible"];
                        templatefiel["field_width"] = row["field_width"];
                        templatefiel["decimal_digit"] = row["decimal_digit"];
                        templatefiel["is_sum"] = row["is_sum"];
                        // Each split column gets its own group id starting at "2": the first
                        // column is group 2, the next group 3.
                        templatefiel["field_group_id"] = Convert.ToString(i + 2);
                        // The group header takes the lookup name for the id, and the field inside
                        // repeats the template field's title.
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, templatefiel["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable,crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, templatefiel["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));

                        templatefiel["field_order"] = ((int)row["field_order"]) + ((i + 1) * 6 + 6);
                    }
                }
            }
            // Saves the visibility, order and group changes to the report field table.
            sys_reportfield.UpdateData();
        }
    }
}

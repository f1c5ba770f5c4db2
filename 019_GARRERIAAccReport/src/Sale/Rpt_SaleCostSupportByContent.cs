/*
 * Builds a report table of expense revenue and cost by expense content for one reporting period,
 * rolled up under the units that sit directly below a configured parent organization.
 * CalculateReport first loads sales quantities and amounts, with returns negated, into
 * QUANTITY_SUM, and loads expense revenue and cost into the Template_Table_Tmp table, both keyed
 * by ORGANIZATION_ID. GetChildOrganizationRecursive expands each top unit into its descendant IDs
 * so every row can be tagged with the top unit it falls under, and both tables are then regrouped
 * by that tag. Unit subtotal rows (SYSORDER 2) and expense formality subtotal rows (SYSORDER 3)
 * are added, and every row finally takes its unit's sales totals from QUANTITY_SUM.
 */
using System;
using System.Data;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Report class whose only work is CalculateReport, which fills this.DataSet through the base
    /// report's database, table manager, period and FilterString members.
    /// </summary>
    [Serializable]
    public class Rpt_SaleCostSupportByContent : GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and main application object straight to the base report, which
        /// supplies the configuration, period, filter and DataSet used below.
        /// </summary>
        public Rpt_SaleCostSupportByContent(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        /// <summary>
        /// Runs a fixed sequence of steps: query, group, tag by parent unit, regroup, add subtotal
        /// rows, copy sales totals. Later steps rely on the columns and groupings made by earlier
        /// ones, so the order cannot be rearranged freely.
        /// </summary>
        public override void CalculateReport()
        {
            // Reused for each Template_Table_Tmp row in the final loop to find the matching unit
            // row in QUANTITY_SUM.
            DataView quantitySums;
            // Holds the result of each primary-key Find against the organization or expense
            // formality tables; null means no name is set on the new row.
            DataRow rowCur;
            string ITEM_OP_ID_RETURN = string.Empty;
            string ITEM_OP_ID_SALE = string.Empty;
            string ITEM_ID_GB = string.Empty;
            string PARENT_ORGANIZATION = string.Empty;
            string ITEM_ID_GB_FILTER = string.Empty;
            string strSQL = string.Empty;

            System.Data.Common.DbCommand cmd = null;
            //parameter
            try
            {
                // All four lookups share one try block, so if one of them throws, it and every
                // lookup after it keep their empty-string defaults.
                ITEM_OP_ID_RETURN = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                ITEM_OP_ID_SALE = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE").ToString();
                ITEM_ID_GB = this.Sys_Report_Config.GetConfigValue("ITEM_ID_GB").ToString();
                PARENT_ORGANIZATION = this.Sys_Report_Config.GetConfigValue("PARENT_ORGANIZATION").ToString();
            }
            catch { }
            ITEM_ID_GB_FILTER = ITEM_ID_GB.Replace(",", "%' OR ITEM_ID LIKE '");
            // "????" must be replaced before "??". Otherwise its two halves would each become two
            // bracket groups, giving four. Each bracket group matches one character in the LIKE
            // pattern.
            ITEM_ID_GB_FILTER = ITEM_ID_GB_FILTER.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            ITEM_ID_GB_FILTER = ITEM_ID_GB_FILTER.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            ITEM_ID_GB_FILTER = "(ITEM_ID LIKE '" + ITEM_ID_GB_FILTER + "%')";

            // With sale operation codes configured, only those ITEM_OP_ID values count. Without
            // them, the else branch takes every sale row that passes the item filter.
            if (ITEM_OP_ID_SALE != string.Empty)
            {
                // Sales are summed per ORGANIZATION_ID inside the period, the base FilterString
                // and the item prefix filter.
                strSQL = "select \r\n" +
                "                      ORGANIZATION_ID, SUM(QUANTITY) AS QUANTITY , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(QUANTITY_WH) AS QUANTITY_WH, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
                                    "from sale_view " +
                                    " where " + FilterString +

                                    " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                                    " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                                    " and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OP_ID_SALE) +
                                    " AND " + ITEM_ID_GB_FILTER +
                                    " GROUP BY \r\n" +
                                         "                       ORGANIZATION_ID ";

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "QUANTITY_SUM");
            }
            else
            {
                strSQL = "select \r\n" +
                                            "                      ORGANIZATION_ID,SUM(QUANTITY) AS QUANTITY , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(QUANTITY_WH) AS QUANTITY_WH, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
                                                "from sale_view " +
                                                " where " + FilterString +

                                                " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                                                " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                                                      " AND " + ITEM_ID_GB_FILTER +
                                                     " GROUP BY \r\n" +
                                                     "                       ORGANIZATION_ID";

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "QUANTITY_SUM");
            }

            // Returns come from purchase_all_view with every sum multiplied by -1. They are loaded
            // into the same QUANTITY_SUM table, so the grouping on the next line subtracts them
            // from sales. The step is skipped when no return operation codes are configured.
            if (ITEM_OP_ID_RETURN != string.Empty)
            {
                strSQL = "select \r\n" +
                                      "                     ORGANIZATION_ID, (-1)*SUM(QUANTITY) AS QUANTITY , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, (-1)*SUM(AMOUNT) AS AMOUNT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
                                    "from purchase_all_view " +
                                    " where " + FilterString +

                                    " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                                    " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                                    " and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OP_ID_RETURN) +
                                     " AND " + ITEM_ID_GB_FILTER +
                                     " GROUP BY \r\n" +
                                     "                      ORGANIZATION_ID";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "QUANTITY_SUM");
            }
            // Collapses the sale and return rows into one row per ORGANIZATION_ID.
            Functions.GroupTable(DataSet, "QUANTITY_SUM", "QUANTITY_SUM", "ORGANIZATION_ID", "QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT");
            #region Get dữ liệu từ khoản mục chi phí

            // Expense lines are keyed by ORGANIZATION_ID and EXPENSE_CONTENT_ID with SYSORDER 5.
            // The quantity and sales amount columns are zero placeholders that the final loop
            // overwrites from QUANTITY_SUM.
            strSQL = "select \r\n" +
                                      "                     5 AS SYSORDER, ORGANIZATION_ID,  EXPENSE_CONTENT_ID, MAX(EXPENSE_FORMALITY_ID) AS EXPENSE_FORMALITY_ID, MAX(EXPENSE_CONTENT_NAME) AS EXPENSE_CONTENT_NAME, SUM(AMOUNT_REVENUE) AS AMOUNT_REVENUE, SUM(AMOUNT_COST) AS AMOUNT_COST, 0 AS QUANTITY , 0 AS QUANTITY_EXTRA, 0 AS QUANTITY_WH, 0*SUM(AMOUNT_REVENUE) AS AMOUNT_ORIG, 0*SUM(AMOUNT_REVENUE) AS AMOUNT, 0*SUM(AMOUNT_REVENUE) AS AMOUNT_EXTRA " +
                                      "from sale_cost_view " +
                                      " where " + FilterString +

                                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                                      " GROUP BY \r\n" +
                                           "                       ORGANIZATION_ID, EXPENSE_CONTENT_ID ";

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);
            // Regroups the loaded expense rows on the same two keys, summing revenue, cost and the
            // placeholder columns.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID, EXPENSE_CONTENT_ID", "AMOUNT_REVENUE, AMOUNT_COST, QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT");
            #endregion

            #region Get tập hợp chi nhánh
            // The top units are the direct children of the configured PARENT_ORGANIZATION. If that
            // setting is empty, only rows whose PARENT_ORGANIZATION_ID equals an empty string
            // qualify.
            DataTable dtOrganization = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID", "PARENT_ORGANIZATION_ID = '" + PARENT_ORGANIZATION + "' ");
            // The full organization table is needed to walk descendants at any depth and to look
            // up unit names by primary key.
            DataTable dtOrganization_2 = this.GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");
            DataTable dmExpense = this.GARRERIAMain.TableManager.LoadTableDefinition("DM_EXPENSE_FORMALITY");
            #endregion

            #region Add thêm 2 cột PARENT_ORGANIZATION, FONT_BOLD
            // PARENT_ORGANIZATION carries the top unit each row rolls up to. Both data tables need
            // it because both are regrouped by it.
            DataColumn p = new DataColumn("PARENT_ORGANIZATION", Type.GetType("System.String"));
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(p);

            p = new DataColumn("PARENT_ORGANIZATION", Type.GetType("System.String"));
            this.DataSet.Tables["QUANTITY_SUM"].Columns.Add(p);

            // FONT_BOLD defaults to 0, so expense lines stay plain. The unit and formality rows
            // added later set it to 1.
            p = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            p.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(p);
            #endregion

            #region Cập nhật PARENT_ORGANIZATION
            string childOrganizations = string.Empty;
            foreach (DataRow rowOrgnizationDistinct in dtOrganization.Rows)
            {
                // Builds a comma-delimited list of the top unit's descendants plus the unit
                // itself. Example: unit A with child B, and B with child C, gives ",B,C,A,". The
                // surrounding commas keep an ID such as "1" from matching inside "12".
                childOrganizations = "," + GetChildOrganizationRecursive(dtOrganization_2, rowOrgnizationDistinct["ORGANIZATION_ID"].ToString()) + rowOrgnizationDistinct["ORGANIZATION_ID"].ToString() + ",";
                foreach (DataRow rowSaleCostSupportByOragnization in this.DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // A row takes the last top unit whose list contains its ORGANIZATION_ID.
                    if (childOrganizations.Contains("," + rowSaleCostSupportByOragnization["ORGANIZATION_ID"].ToString() + ","))
                    {
                        rowSaleCostSupportByOragnization["PARENT_ORGANIZATION"] = rowOrgnizationDistinct["ORGANIZATION_ID"];
                    }
                    // A row not yet matched gets "000000". Because the Contains check runs first,
                    // a later top unit that covers the row still overwrites this value. So
                    // "000000" remains only on rows that no top unit covers. If dtOrganization is
                    // empty, these loops never run and PARENT_ORGANIZATION stays null.
                    if (rowSaleCostSupportByOragnization["PARENT_ORGANIZATION"].ToString() == string.Empty)
                    {
                        rowSaleCostSupportByOragnization["PARENT_ORGANIZATION"] = "000000";
                    }
                }
                foreach (DataRow rowSaleCostSupportBySupporter in this.DataSet.Tables["QUANTITY_SUM"].Rows)
                {
                    if (childOrganizations.Contains("," + rowSaleCostSupportBySupporter["ORGANIZATION_ID"].ToString() + ","))
                    {
                        rowSaleCostSupportBySupporter["PARENT_ORGANIZATION"] = rowOrgnizationDistinct["ORGANIZATION_ID"];
                    }
                    if (rowSaleCostSupportBySupporter["PARENT_ORGANIZATION"].ToString() == string.Empty)
                    {
                        rowSaleCostSupportBySupporter["PARENT_ORGANIZATION"] = "000000";
                    }
                }
            }
            #endregion

            #region Tổng hợp dữ liệu dòng tuyến ctbh
            // After this grouping QUANTITY_SUM holds one row per top unit, which the DataView in
            // the final loop relies on when it reads only the first match.
            Functions.GroupTable(this.DataSet, "QUANTITY_SUM", "QUANTITY_SUM", "PARENT_ORGANIZATION", "QUANTITY, QUANTITY_EXTRA, QUANTITY_WH,AMOUNT_ORIG,AMOUNT, AMOUNT_EXTRA");
            // Merges expense lines from all descendant units of one top unit into one line per
            // expense content.
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, "PARENT_ORGANIZATION, EXPENSE_CONTENT_ID", "AMOUNT_REVENUE, AMOUNT_COST, QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT");
            #endregion
            #region Add dòng theo hình thức chi phí
            // Adds a zero-valued row for every pair of top unit and expense formality. This gives
            // every pair a group in TOTAL2 even when no expense was recorded for it.
            foreach (DataRow rowParent in dtOrganization.Rows)
            {
                foreach (DataRow rowExpense in dmExpense.Rows)
                {
                    DataRow newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                    newRow["PARENT_ORGANIZATION"] = rowParent["ORGANIZATION_ID"];
                    newRow["EXPENSE_FORMALITY_ID"] = rowExpense["EXPENSE_FORMALITY_ID"];
                    // The content ID is set to the formality ID so that this row and the SYSORDER
                    // 3 subtotal row for the same pair share one grouping key.
                    newRow["EXPENSE_CONTENT_ID"] = rowExpense["EXPENSE_FORMALITY_ID"];
                    rowCur = dmExpense.Rows.Find(rowExpense["EXPENSE_FORMALITY_ID"]);
                    if (rowCur != null)
                    {
                        newRow["EXPENSE_CONTENT_NAME"] = rowCur["EXPENSE_FORMALITY_NAME"];
                    }
                    // Synthetic rows belong to no single branch, so ORGANIZATION_ID is left empty.
                    newRow["ORGANIZATION_ID"] = "";
                    newRow["SYSORDER"] = 5;//DÒNG HÌNH THỨC CHI PHÍ
                    newRow["FONT_BOLD"] = 1;
                    newRow["QUANTITY"] = 0;
                    newRow["QUANTITY_WH"] = 0;
                    newRow["QUANTITY_EXTRA"] = 0;
                    newRow["AMOUNT"] = 0;
                    newRow["AMOUNT_EXTRA"] = 0;
                    newRow["AMOUNT_ORIG"] = 0;
                    newRow["AMOUNT_REVENUE"] = 0;
                    newRow["AMOUNT_COST"] = 0;
                    this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
                }
            }

            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PARENT_ORGANIZATION, EXPENSE_FORMALITY_ID, EXPENSE_CONTENT_ID", "AMOUNT_REVENUE, AMOUNT_COST");
            #endregion

            #region Đưa giá trị theo ORGANIZATION_ID, ORGANIZATION_ID-EXPENSE_FORMALITY_ID vào bảng dữ liệu
            // Clears totals left in the DataSet by an earlier calculation before they are rebuilt.
            if (this.DataSet.Tables["TOTAL"] != null)
            {
                this.DataSet.Tables["TOTAL"].Clear();
            }
            // TOTAL sums revenue and cost per top unit, and TOTAL2 sums them per top unit and
            // formality. Both are read from Template_Table_Tmp before any subtotal rows are added,
            // so the subtotals do not count themselves.
            Functions.GroupTableAllowZero(this.DataSet, Template_Table_Tmp, "TOTAL", "PARENT_ORGANIZATION", "AMOUNT_REVENUE, AMOUNT_COST");

            if (this.DataSet.Tables["TOTAL2"] != null)
            {
                this.DataSet.Tables["TOTAL2"].Clear();
            }
            Functions.GroupTableAllowZero(this.DataSet, Template_Table_Tmp, "TOTAL2", "PARENT_ORGANIZATION,EXPENSE_FORMALITY_ID", "AMOUNT_REVENUE, AMOUNT_COST");

            // Each unit subtotal row uses the unit ID as its EXPENSE_CONTENT_ID and the unit name
            // from the full organization table. Its quantity and amount values are overwritten in
            // the final loop. Only AMOUNT_REVENUE and AMOUNT_COST keep the totals copied here.
            foreach (DataRow rowByPARENT_ORGANIZATION in this.DataSet.Tables["TOTAL"].Rows)
            {
                DataRow newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                newRow["PARENT_ORGANIZATION"] = rowByPARENT_ORGANIZATION["PARENT_ORGANIZATION"];
                newRow["EXPENSE_CONTENT_ID"] = rowByPARENT_ORGANIZATION["PARENT_ORGANIZATION"];//DÒNG ĐƠN VỊ
                rowCur = dtOrganization_2.Rows.Find(rowByPARENT_ORGANIZATION["PARENT_ORGANIZATION"]);
                if (rowCur != null)
                {
                    newRow["EXPENSE_CONTENT_NAME"] = rowCur["ORGANIZATION_NAME"];
                }
                newRow["SYSORDER"] = 2;//DÒNG ĐƠN VỊ
                newRow["FONT_BOLD"] = 1;
                newRow["QUANTITY"] = rowByPARENT_ORGANIZATION["QUANTITY"];
                newRow["QUANTITY_WH"] = rowByPARENT_ORGANIZATION["QUANTITY_WH"];
                newRow["QUANTITY_EXTRA"] = rowByPARENT_ORGANIZATION["QUANTITY_EXTRA"];
                newRow["AMOUNT"] = rowByPARENT_ORGANIZATION["AMOUNT"];
                newRow["AMOUNT_EXTRA"] = rowByPARENT_ORGANIZATION["AMOUNT_EXTRA"];
                newRow["AMOUNT_ORIG"] = rowByPARENT_ORGANIZATION["AMOUNT_ORIG"];
                newRow["AMOUNT_REVENUE"] = rowByPARENT_ORGANIZATION["AMOUNT_REVENUE"];
                newRow["AMOUNT_COST"] = rowByPARENT_ORGANIZATION["AMOUNT_COST"];
                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
            }
            
            // Formality subtotal rows have SYSORDER 3 and the formality name from
            // DM_EXPENSE_FORMALITY. They share their key with the zero rows added earlier, so the
            // grouping below merges each pair into one row.
            foreach (DataRow rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID in this.DataSet.Tables["TOTAL2"].Rows)
            {
                DataRow newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                newRow["PARENT_ORGANIZATION"] = rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["PARENT_ORGANIZATION"];
                newRow["EXPENSE_FORMALITY_ID"] = rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["EXPENSE_FORMALITY_ID"];
                newRow["EXPENSE_CONTENT_ID"] = rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["EXPENSE_FORMALITY_ID"];//DÒNG HÌNH THỨC CHI PHÍ
                rowCur = dmExpense.Rows.Find(rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["EXPENSE_FORMALITY_ID"]);
                if (rowCur != null)
                {
                    newRow["EXPENSE_CONTENT_NAME"] = rowCur["EXPENSE_FORMALITY_NAME"];
                }
                newRow["SYSORDER"] = 3;//DÒNG HÌNH THỨC CHI PHÍ
                newRow["FONT_BOLD"] = 1;
                newRow["QUANTITY"] = rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["QUANTITY"];
                newRow["QUANTITY_WH"] = rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["QUANTITY_WH"];
                newRow["QUANTITY_EXTRA"] = rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["QUANTITY_EXTRA"];
                newRow["AMOUNT"] = rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["AMOUNT"];
                newRow["AMOUNT_EXTRA"] = rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["AMOUNT_EXTRA"];
                newRow["AMOUNT_ORIG"] = rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["AMOUNT_ORIG"];
                newRow["AMOUNT_REVENUE"] = rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["AMOUNT_REVENUE"];
                newRow["AMOUNT_COST"] = rowByPARENT_ORGANIZATION_EXPENSE_FORMALITY_ID["AMOUNT_COST"];
                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
            }

            // Regroups on the three keys that tell expense lines, formality rows and unit rows
            // apart, summing only revenue and cost.
            Functions.GroupTableAllowZero(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, "PARENT_ORGANIZATION, EXPENSE_FORMALITY_ID, EXPENSE_CONTENT_ID", "AMOUNT_REVENUE, AMOUNT_COST");
            #endregion

            #region Get số lượng doanh số
            // Every row receives the sales totals of its top unit, so all lines under one unit
            // show the same quantity and amount figures. Rows whose unit has no sales, such as
            // "000000" rows with no matching sales rows, get zeros.
            foreach (DataRow rowByDataEntity in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // The filter value is trimmed before it is quoted, so a unit ID with trailing
                // spaces still matches.
                quantitySums = new DataView(this.DataSet.Tables["QUANTITY_SUM"], "PARENT_ORGANIZATION = '" + rowByDataEntity["PARENT_ORGANIZATION"].ToString().Trim() + "'  ", "", DataViewRowState.CurrentRows);
                if (quantitySums.Count != 0)
                {
                    rowByDataEntity["QUANTITY"] = quantitySums[0]["QUANTITY"];
                    rowByDataEntity["QUANTITY_WH"] = quantitySums[0]["QUANTITY_WH"];
                    rowByDataEntity["QUANTITY_EXTRA"] = quantitySums[0]["QUANTITY_EXTRA"];
                    rowByDataEntity["AMOUNT"] = quantitySums[0]["AMOUNT"];
                    rowByDataEntity["AMOUNT_EXTRA"] = quantitySums[0]["AMOUNT_EXTRA"];
                    rowByDataEntity["AMOUNT_ORIG"] = quantitySums[0]["AMOUNT_ORIG"];
                }
                else
                {
                    rowByDataEntity["QUANTITY"] = 0;
                    rowByDataEntity["QUANTITY_WH"] = 0;
                    rowByDataEntity["QUANTITY_EXTRA"] = 0;
                    rowByDataEntity["AMOUNT"] = 0;
                    rowByDataEntity["AMOUNT_EXTRA"] = 0;
                    rowByDataEntity["AMOUNT_ORIG"] = 0;
                }
            }
            #endregion
            // Marks all added and modified rows as unchanged once the table is complete.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }


        /// <summary>
        /// Get Child Organization
        /// </summary>
        /// <param name="dmorganization"></param>
        /// <param name="organizationid"></param>
        /// <returns></returns>
        private static string GetChildOrganizationRecursive(DataTable dmorganization, string organizationid)
        {
            // Walks the parent links depth first. Each child is appended, followed by the child's
            // own descendants, with a comma after every ID. Example: for A with children B and D,
            // and B with child C, it returns "B,C,D,". The parent links must not form a cycle, or
            // the recursion never ends.
            string strChild = string.Empty;
            foreach (DataRow organization in dmorganization.Rows)
            {
                // The parent ID is compared as a string, so a null PARENT_ORGANIZATION_ID matches
                // only an empty organizationid.
                if (organization["PARENT_ORGANIZATION_ID"].ToString() == organizationid)
                {
                    strChild = strChild + organization["ORGANIZATION_ID"].ToString() + ",";
                    strChild = strChild + GetChildOrganizationRecursive(dmorganization, organization["ORGANIZATION_ID"].ToString());
                }
            }
            return strChild;
        }
    }
}

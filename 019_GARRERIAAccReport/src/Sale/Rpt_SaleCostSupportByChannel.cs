/*
 * Builds a sales-by-channel report: for each unit directly under a configured parent organization
 * and each sale operation, it shows net quantities and sale amounts next to revenue and cost. Sale
 * rows from sale_view and negated return rows from purchase_all_view are collected in the
 * QUANTITY_SUM table. Revenue and cost from sale_cost_view go into Template_Table_Tmp. Both tables
 * are then rolled up from individual units to their group unit, and zero rows are seeded for every
 * group and operation. Quantities are copied across by group and operation, and one bold total row
 * is added per group. Every step reads or writes tables in this.DataSet, so the queries, roll-ups
 * and merges must run in the order written.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Report whose whole computation is in CalculateReport; the constructor only forwards the
    /// report code and main object to the base class.
    /// </summary>
    [Serializable]
    public class Rpt_SaleCostSupportByChannel : GARRERIAReport
    {

        #region Contructor

        public Rpt_SaleCostSupportByChannel(string ma_baocao, GARRERIAMain garreriaMain): base(ma_baocao, garreriaMain) { }
      
        #endregion

        #region Overrides

        /// <summary>
        /// Fills this.DataSet from report configuration, FilterString and ReportPeriod. The result
        /// is Template_Table_Tmp, with TOTAL and TOTAL2 built as sums of it per group and per group
        /// and operation.
        /// </summary>
        public override void CalculateReport()
        {           

            DataView dv = null;
            DataRow rs = null;
            string returnOp = string.Empty;
            string itemOp = string.Empty;
            string prDetailClass = string.Empty;
            string prDetailClassPara = string.Empty;
            string classBB = string.Empty;
            string classTG1 = string.Empty;
            string classTG2 = string.Empty;
            string classHK = string.Empty;
            string itemOpBL = string.Empty;
            string itemOpBL2 = string.Empty;
            string itemOpBB = string.Empty;
            string itemOpTG1 = string.Empty;
            string itemOpTG2 = string.Empty;
            string itemOpHK = string.Empty;
            string parentOrgan = string.Empty;
            string itemIDGB = string.Empty;
            string filterGB = string.Empty;
            string tmpStr = string.Empty;
            DbCommand dbCmd = null;

            // Each configuration value is a comma list. If a lookup throws, the empty catch leaves
            // that variable and every later one at string.Empty, and the queries below still run
            // with those empty values.
            try
            {
                returnOp = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                itemOpBL = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL1").ToString();
                itemOpBL2 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL2").ToString();
                itemOpBB = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BB").ToString();
                itemOpTG1 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG1").ToString();
                itemOpTG2 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG2").ToString();
                itemOpHK = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_HK").ToString();
                // Once this line runs, itemOp is never empty because it holds at least the five
                // commas, so the else branch below is taken only when a configuration read failed
                // before this point.
                itemOp = itemOpBL + "," + itemOpBL2 + "," + itemOpBB + "," + itemOpHK + "," + itemOpTG1 + "," + itemOpTG2;
                prDetailClass = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BL").ToString();
                classBB = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BB").ToString();
                classTG1 = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG1").ToString();
                classTG2 = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG2").ToString();
                classHK = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_HK").ToString();
                // The class list has no counterpart for BL2, so returns can only be mapped to the
                // five operations named in the CASE below.
                prDetailClassPara = prDetailClass + "," + classBB +  "," + classHK +  "," + classTG1 +  "," + classTG2;
                parentOrgan = this.Sys_Report_Config.GetConfigValue("PARENT_ORGANIZATION").ToString();
                itemIDGB = this.Sys_Report_Config.GetConfigValue("ITEM_ID_GB").ToString();
            }
            catch
            {
            }

            // Turns the comma list of item prefixes into an OR of LIKE tests. Example: "AB,CD??"
            // becomes "(ITEM_ID LIKE 'AB%' OR ITEM_ID LIKE 'CD[0-9,A-Z,a-z][0-9,A-Z,a-z]%')". An
            // empty list gives "(ITEM_ID LIKE '%')".
            filterGB = itemIDGB.Replace(",", "%' OR ITEM_ID LIKE '");

            // This runs before the two-mark replacement, so "AB????" becomes "AB" followed by two
            // bracket sets.
            filterGB = filterGB.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");

            filterGB = filterGB.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");

            filterGB = "(ITEM_ID LIKE '" + filterGB + "%')";
            
            //Số lượng            
            if (itemOp != string.Empty)
            {
                tmpStr = @"select 
                      ORGANIZATION_ID, ITEM_OP_ID, SUM(QUANTITY) AS QUANTITY , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(QUANTITY_WH) AS QUANTITY_WH, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA from sale_view  where " + this.FilterString;

                // The period bounds are inclusive at both ends; the same pair of conditions is
                // repeated in each query below.
                tmpStr = tmpStr + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart);
                tmpStr = tmpStr + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
                // The sale query sums quantities and amounts per unit and operation, restricted to
                // the configured sale operations and the item prefix filter.
                tmpStr = tmpStr + " and ITEM_OP_ID in " + Functions.PopulateString(itemOp) + " AND " + filterGB + @" GROUP BY 
                       ORGANIZATION_ID, ITEM_OP_ID";

                dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(tmpStr);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, "QUANTITY_SUM");
            }
            else
            {
                tmpStr = @"select 
                      ORGANIZATION_ID, ITEM_OP_ID, SUM(QUANTITY) AS QUANTITY , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(QUANTITY_WH) AS QUANTITY_WH, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA from sale_view  where " + this.FilterString;

                tmpStr = tmpStr + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart);
                tmpStr = tmpStr + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
                // Same query as the branch above, without the operation restriction.
                tmpStr = tmpStr + " AND " + filterGB + @" GROUP BY 
                       ORGANIZATION_ID, ITEM_OP_ID ";

                dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(tmpStr);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, "QUANTITY_SUM");
            }

            if (returnOp != string.Empty)
            {
                // Returns are read from purchase_all_view and relabelled with the sale operation
                // of their channel, chosen by PR_DETAIL_CLASS_ID, and their sums are negated so
                // they offset sales. Example: a class listed in classTG1 is given itemOpTG1.
                tmpStr = @"select 
                      ORGANIZATION_ID, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(prDetailClass) + " THEN '" + itemOpBL.Trim().Replace("'", "''")
      + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(classBB) + " THEN '" + itemOpBB.Trim().Replace("'", "''")
      + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(classTG1) + " THEN '" + itemOpTG1.Trim().Replace("'", "''")
      + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(classTG2) + " THEN '" + itemOpTG2.Trim().Replace("'", "''")
      + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(classHK) + " THEN '" + itemOpHK.Trim().Replace("'", "''") + @"' END AS ITEM_OP_ID, (-1)*SUM(QUANTITY) AS QUANTITY , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, (-1)*SUM(AMOUNT) AS AMOUNT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA from purchase_all_view  where " + this.FilterString;

                tmpStr = tmpStr + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart);
                tmpStr = tmpStr + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);               
                // The class filter is the union of the five CASE lists, so every returned row gets
                // a non-null ITEM_OP_ID.
                tmpStr = tmpStr + " and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(prDetailClassPara) + " and ITEM_OP_ID in " + Functions.PopulateString(returnOp);
                // Grouping is by class, so one unit can yield several rows for the same operation.
                // These are appended to QUANTITY_SUM and merged by the next regroup.
                tmpStr = tmpStr + " AND " + filterGB + @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_CLASS_ID";

                dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(tmpStr);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, "QUANTITY_SUM");

            }

            // Merges sale and return rows with the same unit and operation, so QUANTITY_SUM holds
            // net figures.
            Functions.GroupTable(this.DataSet, "QUANTITY_SUM", 
                "QUANTITY_SUM", "ORGANIZATION_ID, ITEM_OP_ID",
                "QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT");

            //Thành tiền
            tmpStr = @"select 
                      5 AS SYSORDER, ORGANIZATION_ID, ITEM_OP_ID, SUM(AMOUNT_REVENUE) AS AMOUNT_REVENUE, SUM(AMOUNT_COST) AS AMOUNT_COST, 0 AS QUANTITY , 0 AS QUANTITY_EXTRA, 0 AS QUANTITY_WH, 0*SUM(AMOUNT_REVENUE) AS AMOUNT_ORIG, 0*SUM(AMOUNT_REVENUE) AS AMOUNT, 0*SUM(AMOUNT_REVENUE) AS AMOUNT_EXTRA from sale_cost_view  where " + this.FilterString;

            // The revenue and cost query carries SYSORDER 5 and zero quantity and amount columns,
            // which are overwritten from QUANTITY_SUM later. It filters by neither the operation
            // list nor the item prefix.
            tmpStr = tmpStr + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart);
            tmpStr = tmpStr + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            tmpStr = tmpStr + @" GROUP BY 
                       ORGANIZATION_ID, ITEM_OP_ID ";

            dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(tmpStr);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, Template_Table_Tmp);

            Functions.GroupTable(this.DataSet, Template_Table_Tmp,
                Template_Table_Tmp, "ORGANIZATION_ID, ITEM_OP_ID",
                "AMOUNT_REVENUE, AMOUNT_COST, QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT");

            // Name, group and FONT_BOLD columns are added after the first grouping. FONT_BOLD
            // defaults to 0, and the group total rows added later set it to 1.
            DataColumn pi = new DataColumn("ITEM_OP_NAME", System.Type.GetType("System.String"));
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(pi);
           
            // Rows.Find is used on this table below, so it must carry a primary key on ITEM_OP_ID;
            // otherwise ADO.NET throws MissingPrimaryKeyException.
            DataTable dmItemOP = this.GARRERIAMain.TableManager.LoadTableWithFilter("DM_ITEM_OP", "ITEM_OP_ID in " + Functions.PopulateString(itemOp) ?? "");
            // Units directly under the configured parent organization; each one becomes a report
            // group.
            DataTable dmOrganization = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID", "PARENT_ORGANIZATION_ID = '" + parentOrgan.Replace("'", "''") + "' ");
            // Full unit table, used to walk descendants and to find unit names by primary key.
            DataTable dmOrganizationAll = this.GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");

            pi = new DataColumn("PARENT_ORGANIZATION", System.Type.GetType("System.String"));
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(pi);

            pi = new DataColumn("PARENT_ORGANIZATION", System.Type.GetType("System.String"));
            this.DataSet.Tables["QUANTITY_SUM"].Columns.Add(pi);

            pi = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
            pi.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(pi);

            string parentOrgan2 = string.Empty;          

            DataRow dnew;
            // For each group unit, tags rows in both tables whose unit is the group itself or one
            // of its descendants. Example: group P with children C1 and C2, where C2 has child C3,
            // gives ",C1,C2,C3,P,", so a row for C3 is tagged P. If dmOrganization is empty, this
            // loop never runs and PARENT_ORGANIZATION stays null.
            foreach (DataRow rParent in dmOrganization.Rows)
            {
                // Comma list of all descendants of this unit, followed by the unit itself, with
                // a comma at both ends. Membership is tested by matching a whole comma-delimited ID.
                parentOrgan2 = "," + GetChildOrganizationRecursive(dmOrganizationAll, rParent["ORGANIZATION_ID"].ToString()) + rParent["ORGANIZATION_ID"].ToString() + ",";
                
                //THANH_RENBEVAN
                foreach (DataRow rtablerp in this.DataSet.Tables[Template_Table_Tmp].Rows)
                { 
                    if (parentOrgan2.Contains("," + rtablerp["ORGANIZATION_ID"].ToString() + ","))
                    {
                        rtablerp["PARENT_ORGANIZATION"] = rParent["ORGANIZATION_ID"];
                    }
                    // The match test runs first, so a later group containing the row still
                    // overwrites "000000". After the loop, only rows in no group keep "000000".
                    if (rtablerp["PARENT_ORGANIZATION"].ToString() == string.Empty)
                    {
                        rtablerp["PARENT_ORGANIZATION"] = "000000";
                    }
                }

                //QUANTITY_SUM
                foreach (DataRow rtablerp in this.DataSet.Tables["QUANTITY_SUM"].Rows)
                { 
                    if (parentOrgan2.Contains("," + rtablerp["ORGANIZATION_ID"].ToString() + ","))
                    {
                        rtablerp["PARENT_ORGANIZATION"] = rParent["ORGANIZATION_ID"];
                    }
                    // Same rule as for the template table above.
                    if (rtablerp["PARENT_ORGANIZATION"].ToString() == string.Empty)
                    {
                        rtablerp["PARENT_ORGANIZATION"] = "000000";
                    }
                }
            }

            // Rolls unit rows up to their group, giving one row per group and operation.
            Functions.GroupTable(this.DataSet, "QUANTITY_SUM",
                "QUANTITY_SUM", "PARENT_ORGANIZATION, ITEM_OP_ID",
                "QUANTITY, QUANTITY_EXTRA, QUANTITY_WH,AMOUNT_ORIG,AMOUNT, AMOUNT_EXTRA");

            Functions.GroupTable(this.DataSet, Template_Table_Tmp,
                Template_Table_Tmp, "PARENT_ORGANIZATION, ITEM_OP_ID",
                "AMOUNT_REVENUE, AMOUNT_COST, QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT");
            
            // Seeds a zero row for every group and configured operation, so each pair appears even
            // without data. The regroup that follows merges these rows with the ones that hold
            // figures.
            foreach (DataRow rParent in dmOrganization.Rows)
            {
                foreach (DataRow rIOP in dmItemOP.Rows)
                {
                    dnew = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                    dnew["PARENT_ORGANIZATION"] = rParent["ORGANIZATION_ID"];
                    dnew["ITEM_OP_ID"] = rIOP["ITEM_OP_ID"];
                    rs = dmItemOP.Rows.Find(rIOP["ITEM_OP_ID"]);
                    if (rs != null)
                    {
                        dnew["ITEM_OP_NAME"] = rs["ITEM_OP_NAME"];
                    }
                    // Seeded rows stand for a whole group, so no single unit is set.
                    dnew["ORGANIZATION_ID"] = string.Empty;
                    dnew["SYSORDER"] = 5;
                    dnew["FONT_BOLD"] = 0;
                    dnew["QUANTITY"] = 0;
                    dnew["QUANTITY_WH"] = 0;
                    dnew["QUANTITY_EXTRA"] = 0;
                    dnew["AMOUNT"] = 0;
                    dnew["AMOUNT_EXTRA"] = 0;
                    dnew["AMOUNT_ORIG"] = 0;
                    dnew["AMOUNT_REVENUE"] = 0;
                    dnew["AMOUNT_COST"] = 0;
                    this.DataSet.Tables[Template_Table_Tmp].Rows.Add(dnew);                    
                }
            }

            Functions.GroupTableAllowZero(this.DataSet, Template_Table_Tmp,
                Template_Table_Tmp, "PARENT_ORGANIZATION, ITEM_OP_ID",
                "AMOUNT_REVENUE, AMOUNT_COST,QUANTITY, QUANTITY_EXTRA, QUANTITY_WH,AMOUNT_ORIG,AMOUNT, AMOUNT_EXTRA");

            // Copies net quantities and sale amounts from QUANTITY_SUM onto each template row with
            // the same group and operation, using dv[0] when there is a match. Quotes in the keys
            // are doubled for the DataView filter. When nothing matches, the figures become 0, so
            // rows coming only from sale_cost_view show zero quantity. QUANTITY_SUM rows without a
            // matching template row are not carried over.
            foreach (DataRow rtable in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                dv = new DataView(this.DataSet.Tables["QUANTITY_SUM"], "PARENT_ORGANIZATION = '" + rtable["PARENT_ORGANIZATION"].ToString().Trim().Replace("'", "''") + "' AND ITEM_OP_ID = '" + rtable["ITEM_OP_ID"].ToString().Trim().Replace("'", "''") + "' ", "", DataViewRowState.CurrentRows);
                if (dv.Count != 0)
                {
                    rtable["QUANTITY"] = dv[0]["QUANTITY"];
                    rtable["QUANTITY_WH"] = dv[0]["QUANTITY_WH"];
                    rtable["QUANTITY_EXTRA"] = dv[0]["QUANTITY_EXTRA"];
                    rtable["AMOUNT"] = dv[0]["AMOUNT"];
                    rtable["AMOUNT_EXTRA"] = dv[0]["AMOUNT_EXTRA"];
                    rtable["AMOUNT_ORIG"] = dv[0]["AMOUNT_ORIG"];
                }
                else
                {
                    rtable["QUANTITY"] = 0;
                    rtable["QUANTITY_WH"] = 0;
                    rtable["QUANTITY_EXTRA"] = 0;
                    rtable["AMOUNT"] = 0;
                    rtable["AMOUNT_EXTRA"] = 0;
                    rtable["AMOUNT_ORIG"] = 0;
                }

                // Names are filled only where still empty. An operation missing from dmItemOP gets
                // an empty name.
                if (rtable["ITEM_OP_ID"].ToString().Trim() != string.Empty)
                {
                    rs = dmItemOP.Rows.Find(rtable["ITEM_OP_ID"]);

                    if (rtable["ITEM_OP_NAME"].ToString() == string.Empty)
                    {
                        if (rs != null)
                        {
                            rtable["ITEM_OP_NAME"] = rs["ITEM_OP_NAME"];
                        }
                        else
                        {
                            rtable["ITEM_OP_NAME"] = "";
                        }
                    }
                }
            }

            // Any TOTAL table from an earlier call is emptied before it is regrouped, so its
            // previous rows do not remain.
            if (this.DataSet.Tables["TOTAL"] != null)
            {
                this.DataSet.Tables["TOTAL"].Clear();
            }
            // TOTAL holds one sum per group over all operations.
            Functions.GroupTableAllowZero(this.DataSet, Template_Table_Tmp,
               "TOTAL", "PARENT_ORGANIZATION", "AMOUNT_REVENUE, AMOUNT_COST,QUANTITY, QUANTITY_EXTRA, QUANTITY_WH,AMOUNT_ORIG,AMOUNT, AMOUNT_EXTRA");

            if (this.DataSet.Tables["TOTAL2"] != null)
            {
                this.DataSet.Tables["TOTAL2"].Clear();
            }
            // TOTAL2 holds one sum per group and operation.
            Functions.GroupTableAllowZero(this.DataSet, Template_Table_Tmp,
               "TOTAL2", "PARENT_ORGANIZATION,ITEM_OP_ID", "AMOUNT_REVENUE, AMOUNT_COST,QUANTITY, QUANTITY_EXTRA, QUANTITY_WH,AMOUNT_ORIG,AMOUNT, AMOUNT_EXTRA");

            // Adds one bold header row per group with SYSORDER 2, against 5 for detail rows. Its
            // ITEM_OP_ID is the group's own ID, so the final regroup keeps it apart from operation
            // rows. Its name column shows the unit name, and the name is left unset when Find
            // returns no unit row.
            foreach (DataRow r_sum in this.DataSet.Tables["TOTAL"].Rows)
            {
                dnew = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                dnew["PARENT_ORGANIZATION"] = r_sum["PARENT_ORGANIZATION"];
                dnew["ITEM_OP_ID"] = r_sum["PARENT_ORGANIZATION"];
                rs = dmOrganizationAll.Rows.Find(r_sum["PARENT_ORGANIZATION"]);
                if (rs != null)
                {
                    dnew["ITEM_OP_NAME"] = rs["ORGANIZATION_NAME"];
                }
                dnew["SYSORDER"] = 2;
                dnew["FONT_BOLD"] = 1;
                dnew["QUANTITY"] = r_sum["QUANTITY"];
                dnew["QUANTITY_WH"] = r_sum["QUANTITY_WH"];
                dnew["QUANTITY_EXTRA"] = r_sum["QUANTITY_EXTRA"];
                dnew["AMOUNT"] = r_sum["AMOUNT"];
                dnew["AMOUNT_EXTRA"] = r_sum["AMOUNT_EXTRA"];
                dnew["AMOUNT_ORIG"] = r_sum["AMOUNT_ORIG"];
                dnew["AMOUNT_REVENUE"] = r_sum["AMOUNT_REVENUE"];
                dnew["AMOUNT_COST"] = r_sum["AMOUNT_COST"];
                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(dnew);
            }

            // Final merge by group and operation; each header row keeps its own key.
            Functions.GroupTableAllowZero(this.DataSet, Template_Table_Tmp,
                Template_Table_Tmp, "PARENT_ORGANIZATION, ITEM_OP_ID",
                "AMOUNT_REVENUE, AMOUNT_COST,QUANTITY, QUANTITY_EXTRA, QUANTITY_WH,AMOUNT_ORIG,AMOUNT, AMOUNT_EXTRA");
            
            // Marks every row as unchanged once the table is complete.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
        #endregion

        #region Helper Method

        /// <summary>
        /// Returns every descendant of organizationid in depth-first order, each followed by a
        /// comma, or an empty string when it has none. Each call scans the whole table, and the
        /// parent links must form a tree, because a cycle would recurse until the stack overflows.
        /// </summary>
        private static string GetChildOrganizationRecursive(DataTable dmorganization, string organizationid)
        {
            string listOrgan = string.Empty;
            foreach (DataRow dr in dmorganization.Rows)
            {
                // ToString makes a DBNull parent compare as an empty string.
                if (dr["PARENT_ORGANIZATION_ID"].ToString() == organizationid)
                {
                    listOrgan = listOrgan + dr["ORGANIZATION_ID"].ToString() + ",";
                    listOrgan += GetChildOrganizationRecursive(dmorganization, dr["ORGANIZATION_ID"].ToString());
                }
            }
            return listOrgan;
        }
        #endregion
    }
}

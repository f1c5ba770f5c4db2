/*
 * Builds a revenue and cost report broken down by operation type, product detail and expense
 * formality, with all rows accumulated in the Template_Table_Tmp table of the report's DataSet.
 * Configured operation and class ids are read first and turned into SQL filters. Up to three
 * queries then load rows into that table: sale quantities and amounts, negated returns, and
 * revenue and cost per expense formality. The rows are merged by key and padded with zero rows for
 * every combination. Total and subtotal rows are then added and the table is grouped again.
 * Finally, names are filled in and rows without an expense formality id are dropped.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;


namespace GARRERIA.AccReport.Sale
{
    //Bao cao doanh thu chi phi theo khach hang
    [Serializable]
    public class Rpt_SaleCostSupportByCus : GARRERIAReport
    {
        public Rpt_SaleCostSupportByCus(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        #region GARRERIAReport implementation
        /// <summary>
        /// Tinh toan bao cao
        /// </summary>
        public override void CalculateReport()
        {
            #region Khai bao
            // Reused for every catalog lookup below; each lookup overwrites it and the result is
            // checked for null before use.
            DataRow drRow = null;
            String op_return_id = string.Empty;
            String listItem = string.Empty;
            String item_list_account_code = string.Empty;

            String strSQL = string.Empty;
            String ITEM_OP_ID_BL1 = string.Empty;
            String ITEM_OP_ID_BL2 = string.Empty;
            String ITEM_OP_ID_BB = string.Empty;
            String ITEM_OP_ID_TG1 = string.Empty;
            String ITEM_OP_ID_TG2 = string.Empty;
            String ITEM_OP_ID_HK = string.Empty;
            String PR_DETAIL_CLASS_BL = string.Empty;
            String PR_DETAIL_CLASS_BB = string.Empty;
            String PR_DETAIL_CLASS_TG1 = string.Empty;
            String PR_DETAIL_CLASS_TG2 = string.Empty;
            String PR_DETAIL_CLASS_HK = string.Empty;
            String ORGANIZATION_ID = string.Empty;
            String ITEM_ID_GB = string.Empty;
            // Will hold the item-id condition built from ITEM_ID_GB, which is appended to the sale
            // and return queries.
            String TMP_YES = string.Empty;

            DbCommand sqlDbCommand = null;
            #endregion
            #region Lay cau hinh he thong

            // If any config read throws, the values read before it are kept and the later ones
            // stay empty; the empty checks on listItem and op_return_id below depend on this.
            try
            {
                op_return_id = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                ITEM_OP_ID_BL1 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL1").ToString();
                ITEM_OP_ID_BL2 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL2").ToString();
                ITEM_OP_ID_BB = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BB").ToString();
                ITEM_OP_ID_TG1 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG1").ToString();
                ITEM_OP_ID_TG2 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG2").ToString();
                ITEM_OP_ID_HK = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_HK").ToString();
                // This is empty only if a read failed before this line; otherwise it holds at
                // least the five commas, even when every value is empty.
                listItem = ITEM_OP_ID_BL1 + "," + ITEM_OP_ID_BL2 + "," + ITEM_OP_ID_BB + "," + ITEM_OP_ID_HK + "," + ITEM_OP_ID_TG1 + "," + ITEM_OP_ID_TG2;

                PR_DETAIL_CLASS_BL = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BL").ToString();
                PR_DETAIL_CLASS_BB = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BB").ToString();
                PR_DETAIL_CLASS_TG1 = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG1").ToString();
                PR_DETAIL_CLASS_TG2 = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG2").ToString();
                PR_DETAIL_CLASS_HK = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_HK").ToString();
                // This is the union of all detail classes, used to restrict the return query to
                // rows that one of its CASE branches can map to an operation.
                item_list_account_code = PR_DETAIL_CLASS_BL + "," + PR_DETAIL_CLASS_BB + "," + PR_DETAIL_CLASS_HK + "," + PR_DETAIL_CLASS_TG1 + "," + PR_DETAIL_CLASS_TG2;
                ORGANIZATION_ID = this.Sys_Report_Config.GetConfigValue("PARENT_ORGANIZATION").ToString();
                ITEM_ID_GB = this.Sys_Report_Config.GetConfigValue("ITEM_ID_GB").ToString();
            }
            catch { }
            // Turns the comma list into OR-joined LIKE patterns, for example "AB,CD??" becomes
            // "(ITEM_ID LIKE 'AB%' OR ITEM_ID LIKE 'CD[0-9,A-Z,a-z][0-9,A-Z,a-z]%')" after the
            // next three steps.
            TMP_YES = ITEM_ID_GB.Replace(",", "%' OR ITEM_ID LIKE '");
            // "????" is replaced before "??", so a run of four question marks becomes one pair of
            // character classes rather than two pairs.
            TMP_YES = TMP_YES.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            TMP_YES = TMP_YES.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            TMP_YES = "(ITEM_ID LIKE '" + TMP_YES + "%')";
            #endregion
            #region Lay du lieu
            //Lay du lieu
            if (listItem != string.Empty)
            {
                // Loads sale quantities and amounts for the configured operations. Revenue and
                // cost are zeroed with AMOUNT*0 so the rows share the column layout of the cost
                // query. PR_DETAIL_ID is kept only for TG1 and TG2; other operations get '' and
                // are collapsed by the grouping after the loads.
                strSQL = @"select 
                      ITEM_OP_ID, CASE WHEN ITEM_OP_ID = '" + ITEM_OP_ID_TG1 + @"' OR ITEM_OP_ID = '" + ITEM_OP_ID_TG2 + @"' THEN PR_DETAIL_ID ELSE '' END AS PR_DETAIL_ID,  '' AS EXPENSE_FORMALITY_ID, SUM(AMOUNT*0) AS AMOUNT_REVENUE, SUM(AMOUNT*0) AS AMOUNT_COST, SUM(QUANTITY) AS QUANTITY , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(QUANTITY_WH) AS QUANTITY_WH, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA from sale_view 
                " + " where " + FilterString
                    + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
                    + " and ITEM_OP_ID in " + Functions.PopulateString(listItem)
                    + " AND " + TMP_YES + @" GROUP BY 
                       ITEM_OP_ID, PR_DETAIL_ID ";



                sqlDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(sqlDbCommand, this.DataSet, Template_Table_Tmp);
            }
            else
            {
                // Without an operation list, every operation is loaded and PR_DETAIL_ID is kept as
                // stored for all of them.
                strSQL = @"select 
                      ITEM_OP_ID, PR_DETAIL_ID,  '' AS EXPENSE_FORMALITY_ID, SUM(AMOUNT*0) AS AMOUNT_REVENUE, SUM(AMOUNT*0) AS AMOUNT_COST, SUM(QUANTITY) AS QUANTITY , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(QUANTITY_WH) AS QUANTITY_WH, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA from sale_view 
                " + " where " + FilterString
                     + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
                     + "  AND " + TMP_YES + @" GROUP BY 
                       ITEM_OP_ID, PR_DETAIL_ID ";

                sqlDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(sqlDbCommand, this.DataSet, Template_Table_Tmp);
            }
            if (op_return_id != string.Empty)
            {
                // Loads returns and maps each detail class to its sale operation; the first
                // matching WHEN wins if a class is in several lists. Quantities and amounts are
                // negated so they subtract once grouped: a sale of 10 and a return of 3 under one
                // key give QUANTITY 7.
                strSQL = @"select 
                     CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG1) + @" OR
                       PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG2) + @" THEN PR_DETAIL_ID ELSE '' END AS PR_DETAIL_ID, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_BL) + @" THEN '" + ITEM_OP_ID_BL1.Trim() + @"'
                      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_BB) + @" THEN '" + ITEM_OP_ID_BB.Trim() + @"'
                      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG1) + @" THEN '" + ITEM_OP_ID_TG1.Trim() + @"'
                      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG2) + @" THEN '" + ITEM_OP_ID_TG2.Trim() + @"'
                      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_HK) + @" THEN '" + ITEM_OP_ID_HK.Trim() + @"' END AS ITEM_OP_ID,  '' AS EXPENSE_FORMALITY_ID, SUM(AMOUNT*0) AS AMOUNT_REVENUE, SUM(AMOUNT*0) AS AMOUNT_COST, (-1)*SUM(QUANTITY) AS QUANTITY , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, (-1)*SUM(AMOUNT) AS AMOUNT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA from purchase_all_view "
                        + " where " + FilterString
                        + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
                        + " and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(item_list_account_code) + " and ITEM_OP_ID in " + Functions.PopulateString(op_return_id)
                        + " AND " + TMP_YES + @" GROUP BY 
                      PR_DETAIL_ID, PR_DETAIL_CLASS_ID";

                // The rows go into the same table as the sale rows, so both kinds are summed
                // together at the grouping below.
                sqlDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(sqlDbCommand, this.DataSet, Template_Table_Tmp);
            }



            // Loads revenue and cost per expense formality, with quantity and amount columns
            // zeroed. These are the only loaded rows with a non-empty EXPENSE_FORMALITY_ID, so
            // only they survive the deletion at the end as detail rows.
            strSQL = @"select 
                     ITEM_OP_ID, CASE WHEN ITEM_OP_ID = '" + ITEM_OP_ID_TG1 + @"' OR ITEM_OP_ID = '" + ITEM_OP_ID_TG2 + @"' THEN PR_DETAIL_ID ELSE '' END AS PR_DETAIL_ID,  EXPENSE_FORMALITY_ID AS EXPENSE_FORMALITY_ID, SUM(AMOUNT_REVENUE) AS AMOUNT_REVENUE, SUM(AMOUNT_COST) AS AMOUNT_COST, 0 AS QUANTITY , 0 AS QUANTITY_EXTRA, 0 AS QUANTITY_WH, 0*SUM(AMOUNT_REVENUE) AS AMOUNT_ORIG, 0*SUM(AMOUNT_REVENUE) AS AMOUNT, 0*SUM(AMOUNT_REVENUE) AS AMOUNT_EXTRA from sale_cost_view "
                 + " where " + FilterString
                 + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
                 + @" GROUP BY 
                     ITEM_OP_ID, PR_DETAIL_ID, EXPENSE_FORMALITY_ID ";

            sqlDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(sqlDbCommand, this.DataSet, Template_Table_Tmp);
            // Merges the rows of all the loads, so each operation, detail and formality key
            // appears once with summed measures.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ITEM_OP_ID,PR_DETAIL_ID,EXPENSE_FORMALITY_ID", "AMOUNT_REVENUE,AMOUNT_COST,QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT");


            //Lay du lieu danh muc
            DataTable dmItemOptype = GARRERIAMain.TableManager.LoadTableWithFilter("DM_ITEM_OP", "ITEM_OP_ID in " + Functions.PopulateString(listItem) ?? "");
            DataTable dmItemExpense = GARRERIAMain.TableManager.LoadTableDefinition("DM_EXPENSE_FORMALITY");
            DataTable dmItemPRDetail = GARRERIAMain.TableManager.LoadTableDefinition("DM_PR_DETAIL");
            DataColumn newColumn;

            //Tao cac cot hien thi tuong ung cua bang tam
            newColumn = new DataColumn("EXPENSE_FORMALITY_NAME", typeof(System.String));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
            // FONT_BOLD defaults to 0 for detail rows; the total and subtotal rows below set it to
            // 1.
            newColumn = new DataColumn("FONT_BOLD", typeof(System.Int16));
            newColumn.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
            // SYSORDER tells row kinds apart: 5 for detail rows, 2 for operation totals, 3 for
            // detail subtotals.
            newColumn = new DataColumn("SYSORDER", typeof(System.Int16));
            newColumn.DefaultValue = 5; //5 -> Dong thanh pham
            DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);


            // Clearing keeps rows from an earlier run from being summed into this run's list of
            // details.
            if (DataSet.Tables["TMP"] != null)
            {
                DataSet.Tables["TMP"].Clear();
            }
            // TMP ends up with one row per distinct PR_DETAIL_ID among the loaded rows, including
            // '', and drives the padding loop.
            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TMP", "PR_DETAIL_ID", "AMOUNT_REVENUE, AMOUNT_COST,QUANTITY, QUANTITY_EXTRA, QUANTITY_WH,AMOUNT_ORIG,AMOUNT, AMOUNT_EXTRA");


            //Tao ra bảng tam
            DataRow drRowNew;

            // Adds a zero row for each detail, operation and formality, so every combination is
            // shown even without data. For example, 3 details, 6 operations and 4 formalities add
            // 72 rows. Operations other than TG1 and TG2 get '' as detail, so their copies repeat
            // and are merged by the next grouping.
            foreach (DataRow dr1 in DataSet.Tables["TMP"].Rows)
            {

                foreach (DataRow dr2 in dmItemOptype.Rows)
                {
                    foreach (DataRow dr3 in dmItemExpense.Rows)
                    {
                        drRowNew = DataSet.Tables[Template_Table_Tmp].NewRow();
                        drRowNew["ITEM_OP_ID"] = dr2["ITEM_OP_ID"];

                        if (dr2["ITEM_OP_ID"].ToString() == ITEM_OP_ID_TG1 || dr2["ITEM_OP_ID"].ToString() == ITEM_OP_ID_TG2)
                        {
                            drRowNew["PR_DETAIL_ID"] = dr1["PR_DETAIL_ID"];
                        }
                        else
                        {
                            drRowNew["PR_DETAIL_ID"] = "";
                        }

                        drRowNew["EXPENSE_FORMALITY_ID"] = dr3["EXPENSE_FORMALITY_ID"];

                        // Looks up the row that dr3 comes from, by its own id, to copy the
                        // formality name.
                        drRow = dmItemExpense.Rows.Find(dr3["EXPENSE_FORMALITY_ID"]);
                        if (drRow != null)
                        {
                            drRowNew["EXPENSE_FORMALITY_NAME"] = drRow["EXPENSE_FORMALITY_NAME"];
                        }

                        drRowNew["SYSORDER"] = 5; //5 -> Dong thanh pham
                        drRowNew["QUANTITY"] = 0;
                        drRowNew["QUANTITY_WH"] = 0;
                        drRowNew["QUANTITY_EXTRA"] = 0;
                        drRowNew["AMOUNT"] = 0;
                        drRowNew["AMOUNT_EXTRA"] = 0;
                        drRowNew["AMOUNT_ORIG"] = 0;
                        drRowNew["AMOUNT_REVENUE"] = 0;
                        drRowNew["AMOUNT_COST"] = 0;
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(drRowNew);
                    }
                }
            }


            //Tinh tong chu so cai
            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ITEM_OP_ID,PR_DETAIL_ID,EXPENSE_FORMALITY_ID", " AMOUNT_REVENUE, AMOUNT_COST,QUANTITY, QUANTITY_EXTRA, QUANTITY_WH,AMOUNT_ORIG,AMOUNT, AMOUNT_EXTRA");

            //Them bang tinh tong tam
            if (DataSet.Tables["TOTAL"] != null)
            {
                DataSet.Tables["TOTAL"].Clear();
            }
            // One row per operation, summing every row of that operation, including those with an
            // empty formality that are deleted later.
            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TOTAL", "ITEM_OP_ID", "AMOUNT_REVENUE, AMOUNT_COST,QUANTITY, QUANTITY_EXTRA, QUANTITY_WH,AMOUNT_ORIG,AMOUNT, AMOUNT_EXTRA");

            //Them bang tinh tong tam
            if (DataSet.Tables["TOTAL2"] != null)
            {
                DataSet.Tables["TOTAL2"].Clear();
            }
            // One row per operation and detail pair, used for the subtotal rows of TG1 and TG2.
            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TOTAL2", "ITEM_OP_ID,PR_DETAIL_ID", "AMOUNT_REVENUE, AMOUNT_COST,QUANTITY, QUANTITY_EXTRA, QUANTITY_WH,AMOUNT_ORIG,AMOUNT, AMOUNT_EXTRA");

            //Them dong tong
            foreach (DataRow drTotal in DataSet.Tables["TOTAL"].Rows)
            {
                drRowNew = DataSet.Tables[Template_Table_Tmp].NewRow();
                drRowNew["ITEM_OP_ID"] = drTotal["ITEM_OP_ID"];
                drRowNew["EXPENSE_FORMALITY_ID"] = drTotal["ITEM_OP_ID"];
                drRow = dmItemOptype.Rows.Find(drTotal["ITEM_OP_ID"]);
                if (drRow != null)
                {
                    drRowNew["EXPENSE_FORMALITY_NAME"] = drRow["ITEM_OP_NAME"];
                }
                drRowNew["SYSORDER"] = 2; //2 -> Dong tong
                drRowNew["FONT_BOLD"] = 1;
                drRowNew["QUANTITY"] = drTotal["QUANTITY"];
                drRowNew["QUANTITY_WH"] = drTotal["QUANTITY_WH"];
                drRowNew["QUANTITY_EXTRA"] = drTotal["QUANTITY_EXTRA"];
                drRowNew["AMOUNT"] = drTotal["AMOUNT"];
                drRowNew["AMOUNT_EXTRA"] = drTotal["AMOUNT_EXTRA"];
                drRowNew["AMOUNT_ORIG"] = drTotal["AMOUNT_ORIG"];
                drRowNew["AMOUNT_REVENUE"] = drTotal["AMOUNT_REVENUE"];
                drRowNew["AMOUNT_COST"] = drTotal["AMOUNT_COST"];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drRowNew);
            }


            //Them dong tong2
            foreach (DataRow drTotal in DataSet.Tables["TOTAL2"].Rows)
            {
                // Checks that the current table holds a row for this pair with a non-empty detail,
                // so subtotals are only made for operations that keep PR_DETAIL_ID, which are TG1
                // and TG2.
                DataView dvvDetail = new DataView(DataSet.Tables[Template_Table_Tmp], "ITEM_OP_ID = '" + (drTotal["ITEM_OP_ID"]).ToString().Trim() + "' AND PR_DETAIL_ID = '" + (drTotal["PR_DETAIL_ID"]).ToString().Trim() + "' AND PR_DETAIL_ID <> '' ", "", DataViewRowState.CurrentRows);
                if (dvvDetail.Count > 0)
                {
                    drRowNew = DataSet.Tables[Template_Table_Tmp].NewRow();
                    drRowNew["ITEM_OP_ID"] = drTotal["ITEM_OP_ID"];
                    drRowNew["PR_DETAIL_ID"] = drTotal["PR_DETAIL_ID"];
                    // The detail id doubles as the formality id, so the subtotal has its own key
                    // and is named from the detail catalog.
                    drRowNew["EXPENSE_FORMALITY_ID"] = drTotal["PR_DETAIL_ID"];
                    drRow = dmItemPRDetail.Rows.Find(drTotal["PR_DETAIL_ID"]);
                    if (drRow != null)
                    {
                        drRowNew["EXPENSE_FORMALITY_NAME"] = drRow["PR_DETAIL_NAME"];
                    }
                    drRowNew["SYSORDER"] = 3; //3 -> Dong tong2
                    drRowNew["FONT_BOLD"] = 1;
                    drRowNew["QUANTITY"] = drTotal["QUANTITY"];
                    drRowNew["QUANTITY_WH"] = drTotal["QUANTITY_WH"];
                    drRowNew["QUANTITY_EXTRA"] = drTotal["QUANTITY_EXTRA"];
                    drRowNew["AMOUNT"] = drTotal["AMOUNT"];
                    drRowNew["AMOUNT_EXTRA"] = drTotal["AMOUNT_EXTRA"];
                    drRowNew["AMOUNT_ORIG"] = drTotal["AMOUNT_ORIG"];
                    drRowNew["AMOUNT_REVENUE"] = drTotal["AMOUNT_REVENUE"];
                    drRowNew["AMOUNT_COST"] = drTotal["AMOUNT_COST"];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(drRowNew);
                }
            }

            // Groups once more on the same key, merging any added rows whose key matches an
            // existing row.
            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ITEM_OP_ID,PR_DETAIL_ID,EXPENSE_FORMALITY_ID", "AMOUNT_REVENUE, AMOUNT_COST,QUANTITY, QUANTITY_EXTRA, QUANTITY_WH,AMOUNT_ORIG,AMOUNT, AMOUNT_EXTRA");


            //Them ten cho Bang
            foreach (DataRow dr1 in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Copies formality names onto the rows; total and subtotal rows carry operation or
                // detail ids here, so they keep the names set above unless an id also exists in
                // the formality catalog.
                drRow = dmItemExpense.Rows.Find(dr1["EXPENSE_FORMALITY_ID"]);
                if (drRow != null)
                {
                    dr1["EXPENSE_FORMALITY_NAME"] = drRow["EXPENSE_FORMALITY_NAME"];
                }

                // Rows from the sale and return queries have an empty formality. They are removed
                // here after their amounts have been counted in the total and subtotal rows.
                if (dr1["EXPENSE_FORMALITY_ID"].ToString() == string.Empty)
                {
                    dr1.Delete();
                }


            }
            // Commits the deletions so the rows marked deleted leave the table before it is
            // displayed.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            #endregion



        }

        /// <summary>
        /// Walks the organization table depth first and returns a comma-terminated list of every
        /// descendant of the given id, without the id itself. If A has children B and C and B has
        /// child D, the call for A returns "B,D,C,". A node with no children gives an empty string.
        /// </summary>
        private static string GetChildOrganizationRecursive(DataTable dmorganization, string organizationid)
        {
            string lstOrganization = string.Empty;
            foreach (DataRow dr in dmorganization.Rows)
            {
                if (dr["PARENT_ORGANIZATION_ID"].ToString() == organizationid)
                {
                    lstOrganization = lstOrganization + dr["ORGANIZATION_ID"].ToString() + ",";
                    lstOrganization = lstOrganization + GetChildOrganizationRecursive(dmorganization, dr["ORGANIZATION_ID"].ToString());
                }
            }
            return lstOrganization;
        }


        #endregion GARRERIAReport implementation

    }


}

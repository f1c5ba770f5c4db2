/*
 * Builds a sales cross-tab report. Sale lines for the report period come from sale_view, and
 * purchase-return lines from PURCHASE_ALL_VIEW are appended with their signs flipped. The rows get
 * a configured operation name and are grouped. CalculateReport then spreads quantity and amount
 * measures across one block of suffixed columns per month or per key value of a configured lookup
 * table, and keeps those values in the class fields. Prepare reorders the visible base measures in
 * the report's field definitions and calls UpdateField for each measure, which hides every
 * per-value field and then shows, captions and orders those for values used in this run.
 * UpdateField depends on CalculateReport having filled the cross-tab fields; while they are null
 * it changes nothing.
 */
using System;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using System.Data.Common;
using GARRERIA.Base.Classes;

using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Report whose measures are pivoted into one column block per pivot value; the four fields
    /// below carry the pivot description from CalculateReport to Prepare and UpdateField.
    /// </summary>
    [Serializable]
    public class Rpt_SaleContractCrossTab : GARRERIAReport
    { 
        /// <summary>
        /// Pivot axis read from the CROSS_TAB_TABLE_NAME setting, tested below against empty,
        /// "DAY", "MONTH" and "QUARTER"; any other value is treated as a lookup table name.
        /// </summary>
        private string crosstablename;
        /// <summary>
        /// Pivot values used in this run, one row each, in the order their column blocks and field
        /// groups are numbered; assigned only by the MONTH and lookup-table branches.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Full set of pivot values whose fields UpdateField hides first: a copy of crosstabledata
        /// for MONTH, the whole table definition for a lookup table, so keys with no sales in the
        /// period stay hidden.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Column in crosstabledata and crosstable that holds each pivot value; its text is the
        /// suffix of every generated column and field id, such as AMOUNT_03.
        /// </summary>
        private string crossidfield;

        /// <summary>
        /// Passes the report code and main application object straight to the base report; all the
        /// work happens in the overridden methods.
        /// </summary>
        public Rpt_SaleContractCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Fills the Template_Table_Tmp table of DataSet in five stages: load sales, append negated
        /// purchase returns, name the operations and group, add the pivot columns, then group again
        /// with the pivot columns summed.
        /// </summary>
        public override void CalculateReport()
        {
            // Every config-derived value starts empty, so a lookup that fails below leaves an
            // empty string for the checks that choose which queries run.
            string itemclass = string.Empty;
            string itemclass_ULG = string.Empty;
            string itemclass_Diesel = string.Empty;
            string itemclass_ULG_name = string.Empty;
            string itemclass_Diesel_name = string.Empty;
            string itemop = string.Empty;
            string itemop_BL = string.Empty;
            string itemop_BB = string.Empty;
            string itemop_DL = string.Empty;
            string itemop_TDL = string.Empty;
            string itemop_return = string.Empty;
            string itemop_return_BL = string.Empty;
            string itemop_return_BB = string.Empty;
            string itemop_return_DL = string.Empty;
            string itemop_return_TDL = string.Empty;
            string itemop_name_BL = string.Empty;
            string itemop_name_BB = string.Empty;
            string itemop_name_DL = string.Empty;
            string itemop_name_TDL = string.Empty;
            string sql;
            DbCommand cmd = null;
            DataColumn newCol = null;
            // Read outside the try block, so any exception here, including one from ToString on a
            // null value, propagates out of CalculateReport.
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();

            // Counts month boundaries between period start and end, as months since year zero. A
            // period from November to February of the next year gives (2 + 12(Y+1)) - 11 - 12Y =
            // 3, so four months are pivoted; days do not affect the count.
            int monthcount = ((ReportPeriod.DayEnd.Month + (ReportPeriod.DayEnd.Year * 12)) - (ReportPeriod.DayStart.Month)) - (ReportPeriod.DayStart.Year * 12);
            
            // All lookups share one try with an empty catch: the first one that throws skips the
            // rest, leaving those values empty, and the checks below then fall back to the
            // unfiltered sales query or skip returns.
            try
            {
                itemclass_ULG = Sys_Report_Config.GetConfigValue("ITEM_CLASS_ID_ULG").ToString();
                itemclass_ULG_name = Sys_Report_Config.GetConfigValue("ITEM_CLASS_NAME_ULG").ToString();
                itemclass_Diesel = Sys_Report_Config.GetConfigValue("ITEM_CLASS_ID_DIESEL").ToString();
                itemclass_Diesel_name = Sys_Report_Config.GetConfigValue("ITEM_CLASS_NAME_DIESEL").ToString();
                // Comma-joined list for the IN clause; when both ids are empty it is just a comma,
                // so itemclass reads empty only when a lookup threw before this line.
                itemclass = itemclass_Diesel + "," + itemclass_ULG;

                itemop_BL = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_BL").ToString();
                itemop_BB = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_BB").ToString();
                itemop_DL = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_DL").ToString();
                itemop_TDL = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_TDL").ToString();
                // Sale operation ids of the four kinds joined for the sales IN clause and for the
                // DM_ITEM_OP lookup further down.
                itemop = itemop_TDL + "," + itemop_BB + "," + itemop_BL + "," + itemop_DL ;

                itemop_return_BL = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN_BL").ToString();
                itemop_return_BB = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN_BB").ToString();
                itemop_return_DL = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN_DL").ToString();
                itemop_return_TDL = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN_TDL").ToString();
                // Return operation ids, joined only to filter the purchase-return query; the
                // naming loop below tests each one separately.
                itemop_return = itemop_return_BB + "," + itemop_return_BL + "," + itemop_return_DL + "," + itemop_return_TDL ;

                // Each display name is shared by a sale kind and its return kind, so grouping on
                // ITEM_OP_NAME nets returns against sales.
                itemop_name_BL = Sys_Report_Config.GetConfigValue("ITEM_OP_NAME_BL").ToString();
                itemop_name_BB = Sys_Report_Config.GetConfigValue("ITEM_OP_NAME_BB").ToString();
                itemop_name_DL = Sys_Report_Config.GetConfigValue("ITEM_OP_NAME_DL").ToString();
                itemop_name_TDL = Sys_Report_Config.GetConfigValue("ITEM_OP_NAME_TDL").ToString();
            }
            catch
            {
            }
            
            // With both lists known, only the configured sale operations and item classes are
            // loaded. CONTRACT_* columns are selected as 0 times a measure, so they exist with
            // that measure's type and add nothing when summed. MONTH(TRAN_DATE) supplies the month
            // the MONTH pivot keys on.
            if (itemop != string.Empty && itemclass != string.Empty)
            {
                sql = " select TRAN_ID,MONTH(TRAN_DATE) AS MONTH,TRAN_NO,VAT_TRAN_NO,VAT_TRAN_DATE,VAT_TRAN_SERIE,ORGANIZATION_ID,PR_DETAIL_ID,PR_DETAIL_NAME," +
                      " ITEM_ID,ITEM_OP_ID,UNIT_ID,DESCRIPTION,ITEM_COMBO_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID,"+
                      " 0*QUANTITY AS CONTRACT_QUANTITY, 0*QUANTITY AS CONTRACT_QUANTITY_WH, 0*AMOUNT AS CONTRACT_AMOUNT, 0*AMOUNT AS CONTRACT_AMOUNT_ORIG, " +
                      " QUANTITY,QUANTITY_WH,AMOUNT,AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT," +
                      " TOTAL_AMOUNT_ORIG from sale_view where " + FilterString +
                      " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
                      " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) +
                    " and ITEM_OP_ID in " + Functions.PopulateString(itemop) + 
                    " and item_class_id in " + Functions.PopulateString(itemclass);
                // A later LoadDataSet into the same table name adds its rows to the rows already
                // loaded, which is how return lines join the sale lines.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.Template_Table_Tmp);
            }
            else
            {
                // Fallback when the operation or class list is empty: every sale line in the
                // filter and period is loaded, with no operation or class restriction.
                sql = " select TRAN_ID,MONTH(TRAN_DATE) AS MONTH,TRAN_NO,VAT_TRAN_NO,VAT_TRAN_DATE,VAT_TRAN_SERIE,ORGANIZATION_ID,PR_DETAIL_ID,PR_DETAIL_NAME," +
                      " ITEM_ID,ITEM_OP_ID,UNIT_ID,DESCRIPTION,ITEM_COMBO_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID,"+
                      " 0*QUANTITY AS CONTRACT_QUANTITY, 0*QUANTITY AS CONTRACT_QUANTITY_WH, 0*AMOUNT AS CONTRACT_AMOUNT, 0*AMOUNT AS CONTRACT_AMOUNT_ORIG, " +
                      " QUANTITY,QUANTITY_WH,AMOUNT,AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT," +
                      " TOTAL_AMOUNT_ORIG from sale_view where " + FilterString +
                      " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
                      " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.Template_Table_Tmp);
            }
            
            // Purchase returns for the return operations and the same item classes come from
            // PURCHASE_ALL_VIEW with every measure multiplied by -1. Grouped with sales, a return
            // of 5 units against sales of 20 sums to 15.
            if (itemop_return != string.Empty && itemclass != string.Empty)
            {
                sql = " select TRAN_ID,MONTH(TRAN_DATE) AS MONTH,TRAN_NO,VAT_TRAN_NO,VAT_TRAN_DATE,VAT_TRAN_SERIE,ORGANIZATION_ID,PR_DETAIL_ID,PR_DETAIL_NAME," +
                      " ITEM_ID,ITEM_OP_ID,UNIT_ID,DESCRIPTION,ITEM_COMBO_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID,"+
                      " 0*QUANTITY AS CONTRACT_QUANTITY, 0*QUANTITY AS CONTRACT_QUANTITY_WH, 0*AMOUNT AS CONTRACT_AMOUNT, 0*AMOUNT AS CONTRACT_AMOUNT_ORIG, " +
                      " (-1)*QUANTITY as QUANTITY,(-1)*QUANTITY_WH AS QUANTITY_WH,(-1)*AMOUNT AS AMOUNT,(-1)*AMOUNT_ORIG AS AMOUNT_ORIG,(-1)*DISCOUNT_AMOUNT AS DISCOUNT_AMOUNT," +
                      " (-1)*DISCOUNT_AMOUNT_ORIG AS DISCOUNT_AMOUNT_ORIG,(-1)*VAT_TAX_AMOUNT AS VAT_TAX_AMOUNT,(-1)*VAT_TAX_AMOUNT_ORIG AS VAT_TAX_AMOUNT_ORIG,(-1)*TOTAL_AMOUNT AS TOTAL_AMOUNT," +
                      " (-1)*TOTAL_AMOUNT_ORIG AS TOTAL_AMOUNT_ORIG from PURCHASE_ALL_VIEW where " + FilterString +
                      " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
                      " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) +
                    " and ITEM_OP_ID in " + Functions.PopulateString(itemop_return) +
                    " and ITEM_CLASS_ID in " + Functions.PopulateString(itemclass);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.Template_Table_Tmp);
            }
                       
            ///tao cot ITEM_OP_NAME
            GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ITEM_OP_ID IN " + Functions.PopulateString(itemop) + " ");
            // ITEM_OP_NAME is added after loading because neither query selects it; it stays null
            // on any row whose operation id matches none of the tests below.
            newCol = new DataColumn("ITEM_OP_NAME", Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newCol);
            foreach (DataRow dr_main in DataSet.Tables[this.Template_Table_Tmp].Rows)
            {
                // Each test asks whether the configured id string contains the row's trimmed
                // ITEM_OP_ID, so matching is by substring. All eight tests run, and when several
                // match, the last one wins. An empty ITEM_OP_ID is contained in every string, so
                // that row ends with the TDL name.
                if (itemop_BB.Contains(dr_main["ITEM_OP_ID"].ToString().Trim()))
                {
                    dr_main["ITEM_OP_NAME"] = itemop_name_BB.Trim();    
                }
                if (itemop_BL.Contains(dr_main["ITEM_OP_ID"].ToString().Trim()))
                {
                   dr_main["ITEM_OP_NAME"] = itemop_name_BL.Trim();              
                }
                if (itemop_DL.Contains(dr_main["ITEM_OP_ID"].ToString().Trim()))
                {
                  dr_main["ITEM_OP_NAME"] = itemop_name_DL.Trim() ;            
                }
                if (itemop_TDL.Contains(dr_main["ITEM_OP_ID"].ToString().Trim()))
                {
                    dr_main["ITEM_OP_NAME"] = itemop_name_TDL.Trim() ;
                }
                // Return ids map to the same names as their sale kinds, merging each return with
                // its sale in the grouping that follows.
                if (itemop_return_BB.Contains(dr_main["ITEM_OP_ID"].ToString().Trim()))
                {
                    dr_main["ITEM_OP_NAME"] = itemop_name_BB.Trim();
                }
                if (itemop_return_BL.Contains(dr_main["ITEM_OP_ID"].ToString().Trim()))
                {
                    dr_main["ITEM_OP_NAME"] = itemop_name_BL.Trim();
                }
                if (itemop_return_DL.Contains(dr_main["ITEM_OP_ID"].ToString().Trim()))
                {
                    dr_main["ITEM_OP_NAME"] = itemop_name_DL.Trim();
                }
                if (itemop_return_TDL.Contains(dr_main["ITEM_OP_ID"].ToString().Trim()))
                {
                    dr_main["ITEM_OP_NAME"] = itemop_name_TDL.Trim();
                }

            }
            // First grouping call, keyed on ITEM_CLASS_ID and ITEM_OP_NAME, over the fourteen base
            // measures, with the same table name as source and target.
            Functions.GroupTable(DataSet,this.Template_Table_Tmp, this.Template_Table_Tmp, "ITEM_CLASS_ID, ITEM_OP_NAME", "CONTRACT_QUANTITY,CONTRACT_QUANTITY_WH,CONTRACT_AMOUNT,CONTRACT_AMOUNT_ORIG,QUANTITY,QUANTITY_WH,AMOUNT,AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG");
            int Decimal = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // No pivot columns are built when the axis is empty or DAY. crosstabledata then keeps
            // whatever it held, null on a fresh report, and the final grouping sums only the base
            // measures.
            if (crosstablename != string.Empty && crosstablename != "DAY")
            {
                if (crosstablename == "MONTH")
                {
                    // The month axis is built in memory rather than read from a table: one row per
                    // month in the period, keyed by the two-digit month number.
                    crosstabledata = new DataTable();
                    newCol = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(newCol);
                    newCol = new DataColumn("MONTH_NAME", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(newCol);

                    // With MONTH_ID as primary key a repeated month number would throw on
                    // Rows.Add; the loop below stops after twelve months, so every number stays
                    // distinct.
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };

                   
                    // Each data row gets the same two-digit text key so it can be compared with
                    // the month rows: a MONTH of 3 becomes "03".
                    DataColumn newColMonth = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    newColMonth.DefaultValue = string.Empty;
                    DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newColMonth);

                    foreach (DataRow row in DataSet.Tables[this.Template_Table_Tmp].Rows)
                    {
                        row["MONTH_ID"] = row["MONTH"].ToString().PadLeft(2, '0');
                    }
                    // Runs monthcount + 1 times, at most twelve. For a November-to-February period
                    // it adds 11, 12, 01 and 02 in that order; months past the twelfth get no row.
                    for (int i = 0; i <= Math.Min(monthcount, 11); i++)
                    {
                        DataRow newRow = crosstabledata.NewRow();
                        newRow["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // Caption is the month name from ReportPeriod.GetMonth, then " - " and the
                        // year of that month, so the year advances correctly after December.
                        newRow["MONTH_NAME"] = (GARRERIA.Base.Systems.ReportPeriod.GetMonth(GARRERIAMain,ReportPeriod.DayStart.AddMonths(i).Month)) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;
                        crosstabledata.Rows.Add(newRow);
                        crosstabledata.AcceptChanges();
                    }
                    // UpdateField hides fields over crosstable; for months it holds the same rows
                    // as crosstabledata.
                    crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";

                    // Each pivot value gets eight decimal columns named by measure, "_" and the
                    // value, for example QUANTITY_03; discount, VAT and total measures are not
                    // pivoted.
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        newCol = new DataColumn("CONTRACT_QUANTITY_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("CONTRACT_QUANTITY_WH_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("CONTRACT_AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);
                        
                        newCol = new DataColumn("CONTRACT_AMOUNT_ORIG_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("QUANTITY_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("QUANTITY_WH_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("AMOUNT_ORIG_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        // Each data row copies its measures into the block of its own month and
                        // writes 0 into every other block, so summing a block counts only that
                        // month's lines.
                        foreach (DataRow row1 in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
                        {
                            if ((row1["MONTH_ID"].ToString() == row[crossidfield].ToString()))
                            {
                                row1["QUANTITY_" + row[crossidfield]] = row1["QUANTITY"];
                                row1["QUANTITY_WH_" + row[crossidfield]] = row1["QUANTITY_WH"];
                                row1["AMOUNT_" + row[crossidfield]] = row1["AMOUNT"];
                                row1["AMOUNT_ORIG_" + row[crossidfield]] = row1["AMOUNT_ORIG"];
                                row1["CONTRACT_QUANTITY_" + row[crossidfield]] = row1["CONTRACT_QUANTITY"];
                                row1["CONTRACT_QUANTITY_WH_" + row[crossidfield]] = row1["CONTRACT_QUANTITY_WH"];
                                row1["CONTRACT_AMOUNT_" + row[crossidfield]] = row1["CONTRACT_AMOUNT"];
                                row1["CONTRACT_AMOUNT_ORIG_" + row[crossidfield]] = row1["CONTRACT_AMOUNT_ORIG"];
                            }
                            else
                            {
                                row1["QUANTITY_" + row[crossidfield]] = 0;
                                row1["QUANTITY_WH_" + row[crossidfield]] = 0;
                                row1["AMOUNT_" + row[crossidfield]] = 0;
                                row1["AMOUNT_ORIG_" + row[crossidfield]] = 0;
                                row1["CONTRACT_QUANTITY_" + row[crossidfield]] = 0;
                                row1["CONTRACT_QUANTITY_WH_" + row[crossidfield]] = 0;
                                row1["CONTRACT_AMOUNT_" + row[crossidfield]] = 0;
                                row1["CONTRACT_AMOUNT_ORIG_" + row[crossidfield]] = 0;
                            }
                            
                        }
                    }
                }
                else if (crosstablename == "QUARTER")
                {
                }
                else
                {
                    // Any other axis name is treated as a lookup table. Its key column names the
                    // pivot values and must also be a column of the data table, since rows are
                    // matched on it below.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    // Pivot values are the distinct keys present in sale_view for the same filter
                    // and period, ordered by key; a key that appears only on purchase returns gets
                    // no column block.
                    sql = "select distinct " + crossidfield + " from sale_view  " +
                        " where " + this.FilterString +
                        " and tran_date >= " + Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStart) +
                        " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) +
                        " order by " + crossidfield;
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(cmd, crosstablename);

                    // Same eight-column block per key value as the month branch; a row's measures
                    // go only into the block whose key equals its own key, compared as text, and
                    // every other block gets 0.
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        newCol = new DataColumn("CONTRACT_QUANTITY_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("CONTRACT_QUANTITY_WH_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("CONTRACT_AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("CONTRACT_AMOUNT_ORIG_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("QUANTITY_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("QUANTITY_WH_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        newCol = new DataColumn("AMOUNT_ORIG_" + row[crossidfield], Type.GetType("System.Decimal"));
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newCol);

                        foreach (DataRow row1 in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
                        {
                            if ((row1[crossidfield].ToString() == row[crossidfield].ToString()))
                            {
                                row1["QUANTITY_" + row[crossidfield]] = row1["QUANTITY"];
                                row1["QUANTITY_WH_" + row[crossidfield]] = row1["QUANTITY_WH"];
                                row1["AMOUNT_" + row[crossidfield]] = row1["AMOUNT"];
                                row1["AMOUNT_ORIG_" + row[crossidfield]] = row1["AMOUNT_ORIG"];
                                row1["CONTRACT_QUANTITY_" + row[crossidfield]] = row1["CONTRACT_QUANTITY"];
                                row1["CONTRACT_QUANTITY_WH_" + row[crossidfield]] = row1["CONTRACT_QUANTITY_WH"];
                                row1["CONTRACT_AMOUNT_" + row[crossidfield]] = row1["CONTRACT_AMOUNT"];
                                row1["CONTRACT_AMOUNT_ORIG_" + row[crossidfield]] = row1["CONTRACT_AMOUNT_ORIG"];
                            }
                            else
                            {
                                row1["QUANTITY_" + row[crossidfield]] = 0;
                                row1["QUANTITY_WH_" + row[crossidfield]] = 0;
                                row1["AMOUNT_" + row[crossidfield]] = 0;
                                row1["AMOUNT_ORIG_" + row[crossidfield]] = 0;
                                row1["CONTRACT_QUANTITY_" + row[crossidfield]] = 0;
                                row1["CONTRACT_QUANTITY_WH_" + row[crossidfield]] = 0;
                                row1["CONTRACT_AMOUNT_" + row[crossidfield]] = 0;
                                row1["CONTRACT_AMOUNT_ORIG_" + row[crossidfield]] = 0;
                            }
                        }
                    }

                    // The whole lookup table definition is kept as crosstable, so UpdateField can
                    // hide fields for every key and resolve display texts, not only for keys found
                    // in the period.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            }

            // Sum list for the final grouping: the fourteen base measures plus eight pivot columns
            // per pivot value, so twelve months give 14 + 96 = 110 columns.
            string fields = "CONTRACT_QUANTITY,CONTRACT_QUANTITY_WH,CONTRACT_AMOUNT,CONTRACT_AMOUNT_ORIG,QUANTITY,QUANTITY_WH,AMOUNT,AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG";

            // Skipped when no pivot axis was built; crossidfield is read only inside the loop.
            if (crosstabledata != null)
            foreach (DataRow row in crosstabledata.Rows)
            {
                fields = fields + ",QUANTITY_" + row[crossidfield];
                fields = fields + ",QUANTITY_WH_" + row[crossidfield];
                fields = fields + ",AMOUNT_" + row[crossidfield];
                fields = fields + ",AMOUNT_ORIG_" + row[crossidfield];
                fields = fields + ",CONTRACT_QUANTITY_" + row[crossidfield];
                fields = fields + ",CONTRACT_QUANTITY_WH_" + row[crossidfield];
                fields = fields + ",CONTRACT_AMOUNT_" + row[crossidfield];
                fields = fields + ",CONTRACT_AMOUNT_ORIG_" + row[crossidfield];
            }
            // Second grouping keys on ITEM_OP_ID instead of ITEM_OP_NAME and includes every pivot
            // column in the summed list.
            Functions.GroupTable(DataSet,this.Template_Table_Tmp, this.Template_Table_Tmp, "ITEM_CLASS_ID, ITEM_OP_ID", fields);
            
        }

        /// <summary>
        /// Adjusts the report's field definitions: renumbers the visible base measures
        /// consecutively, counts them, then passes each measure to UpdateField to set up its
        /// per-value pivot fields.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();

            // field_id becomes the primary key so Rows.Find can look fields up by id; the key is
            // dropped again at the end.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };

            // i counts visible base measures; maxorder holds the order last given out and starts
            // at 0.
            int i = 0;
            int maxorder = 0;

            // The first visible measure keeps its own field_order and each later visible one gets
            // the next number. With QUANTITY_WH visible at 10 and QUANTITY the next visible
            // measure, QUANTITY becomes 11. The casts require visible to be stored as a short and
            // field_order as an int.
            DataRow r = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (r != null && (short)(r["visible"]) == 1)
            {
                i++;
                if (maxorder > 0)
                {
                    maxorder = maxorder + 1;
                    r["field_order"] = maxorder;
                }
                else maxorder = (int)r["field_order"];
            }

            // A hidden or missing field neither counts nor uses up an order number.
            r = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (r != null && (short)(r["visible"]) == 1)
            {
                i++;
                if (maxorder > 0)
                {
                    maxorder = maxorder + 1;
                    r["field_order"] = maxorder;
                }
                else maxorder = (int)r["field_order"];
            }

            // If every earlier visible field had field_order 0, maxorder is still 0 here, so this
            // field keeps its own order instead of being renumbered.
            r = sys_reportfield.DataTable.Rows.Find("CONTRACT_QUANTITY");
            if (r != null && (short)(r["visible"]) == 1)
            {
                i++;
                if (maxorder > 0)
                {
                    maxorder = maxorder + 1;
                    r["field_order"] = maxorder;
                }
                else maxorder = (int)r["field_order"];
            }


            // Order of the steps sets the numbering: quantity measures first, then amounts.
            r = sys_reportfield.DataTable.Rows.Find("CONTRACT_QUANTITY_WH");
            if (r != null && (short)(r["visible"]) == 1)
            {
                i++;
                if (maxorder > 0)
                {
                    maxorder = maxorder + 1;
                    r["field_order"] = maxorder;
                }
                else maxorder = (int)r["field_order"];
            }

            r = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (r != null && (short)(r["visible"]) == 1)
            {
                i++;
                if (maxorder > 0)
                {
                    maxorder = maxorder + 1;
                    r["field_order"] = maxorder;
                }
                else maxorder = (int)r["field_order"];
            }

            r = sys_reportfield.DataTable.Rows.Find("AMOUNT_ORIG");
            if (r != null && (short)(r["visible"]) == 1)
            {
                i++;
                if (maxorder > 0)
                {
                    maxorder = maxorder + 1;
                    r["field_order"] = maxorder;
                }
                else maxorder = (int)r["field_order"];
            }

            r = sys_reportfield.DataTable.Rows.Find("CONTRACT_AMOUNT");
            if (r != null && (short)(r["visible"]) == 1)
            {
                i++;
                if (maxorder > 0)
                {
                    maxorder = maxorder + 1;
                    r["field_order"] = maxorder;
                }
                else maxorder = (int)r["field_order"];
            }

            // Last of the eight; afterwards i holds how many base measures are visible.
            r = sys_reportfield.DataTable.Rows.Find("CONTRACT_AMOUNT_ORIG");
            if (r != null && (short)(r["visible"]) == 1)
            {
                i++;
                if (maxorder > 0)
                {
                    maxorder = maxorder + 1;
                    r["field_order"] = maxorder;
                }
                else maxorder = (int)r["field_order"];
            }

            // When exactly one measure is visible, its pivot fields are shown ungrouped and
            // captioned by the pivot value; otherwise each pivot value becomes a field group.
            bool onlyone = false;
            if (i == 1) onlyone = true;

            // UpdateField runs for each of the eight measures whether visible or not, so a hidden
            // template passes visible 0 on to its pivot fields.
            r = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (r != null)
            {
                UpdateField("QUANTITY_WH", r, onlyone);
            }
           
            r = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (r != null)
            {
                UpdateField("QUANTITY", r, onlyone);
            }

            r = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (r != null)
            {
                UpdateField("AMOUNT", r, onlyone);
            }

            r = sys_reportfield.DataTable.Rows.Find("AMOUNT_ORIG");
            if (r != null)
            {
                UpdateField("AMOUNT_ORIG", r, onlyone);
            }

            r = sys_reportfield.DataTable.Rows.Find("CONTRACT_QUANTITY_WH");
            if (r != null)
            {
                UpdateField("CONTRACT_QUANTITY_WH", r, onlyone);
            }
            r = sys_reportfield.DataTable.Rows.Find("CONTRACT_QUANTITY");
            if (r != null)
            {
                UpdateField("CONTRACT_QUANTITY", r, onlyone);
            }
            r = sys_reportfield.DataTable.Rows.Find("CONTRACT_AMOUNT");
            if (r != null)
            {
                UpdateField("CONTRACT_AMOUNT", r, onlyone);
            }
            r = sys_reportfield.DataTable.Rows.Find("CONTRACT_AMOUNT_ORIG");
            if (r != null)
            {
                UpdateField("CONTRACT_AMOUNT_ORIG", r, onlyone);
            }
            // Leaves the field table without a primary key once the lookups are done.
            sys_reportfield.DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// Sets up the per-value fields of one base measure. It first hides the field for every
        /// value in crosstable, then, for each value in crosstabledata, copies the template row's
        /// settings and gives the field a caption and an order placed after the template.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // With no pivot axis built, nothing is changed and UpdateData is not called.
            if (crosstable == null || crosstabledata == null)
                return;
            // Hiding over the full value set keeps fields for months or keys outside this period
            // hidden; the next loop shows only the values in use.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow r = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (r != null)
                {
                    r["visible"] = 0;
                }
            }

            // Index i follows crosstabledata order, so the first pivot value gets the lowest order
            // offset and group number.
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow r = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (r != null)
                {
                    if (onlyone)
                    {
                        // Single visible measure: the field stays ungrouped and its caption
                        // becomes the pivot value's text, looked up with GetRowValue on
                        // crosstable.
                        r["visible"] =  row["visible"];
                        r["field_width"] = row["field_width"];
                        r["decimal_digit"] = row["decimal_digit"];
                        r["is_sum"] = row["is_sum"];
                        r["field_group_id"] = "";
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, r["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // Order is the template's order plus 6 per value plus 6: with template
                        // order 10, the first value gets 22 and the second 28.
                        r["field_order"] = (int)row["field_order"] + ((i + 1) * 6) + 6;
                    }
                    else
                    {
                        r["visible"] = row["visible"];
                        r["field_width"] = row["field_width"];
                        r["decimal_digit"] = row["decimal_digit"];
                        r["is_sum"] = row["is_sum"];
                        // Each pivot value becomes its own group, numbered from 2 (first value
                        // "2", second "3"), so the fields of all measures for one value share a
                        // group. The group is captioned by the value's text and each field inside
                        // it like its template measure.
                        r["field_group_id"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, r["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, r["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));

                        // Same offset as the ungrouped case, so fields of one value differ only by
                        // their template orders: templates 10 and 11 give 22 and 23 for the first
                        // value.
                        r["field_order"] = ((int)row["field_order"] + ((i + 1) * 6) + 6);
                    }
                }

            }
            // Called once per UpdateField call that passes the null check, so up to eight times
            // per Prepare.
            sys_reportfield.UpdateData();
        }
    }
}

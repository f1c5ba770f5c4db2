/*
 * Builds a purchase report that spreads six measures (QUANTITY, QUANTITY_WH, COG_AMOUNT,
 * COG_AMOUNT_ORIG, AMOUNT, AMOUNT_ORIG) across one column group per month or per member of a
 * lookup table. CalculateReport reads config values and loads summed rows from purchase_view into
 * the Template_Table_Tmp table of the inherited DataSet. For each crosstab key it then adds six
 * decimal columns with the key as suffix and fills them with the row's own value where the key
 * matches and zero elsewhere. It finishes by calling Functions.GroupTable keyed on
 * PR_DETAIL_CLASS_ID and ITEM_CLASS_ID. Prepare renumbers the six base report fields and calls
 * UpdateField, which copies their layout onto the suffixed fields and titles them after the month
 * or member. The four instance fields carry the crosstab keys from CalculateReport to UpdateField,
 * and UpdateField does nothing while crosstable is null.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ReportBase;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccReport.Purchase
{
    /// <summary>
    /// State is shared between the two overrides: CalculateReport fills the crosstab fields below,
    /// and Prepare reads them through UpdateField to configure the matching report fields.
    /// </summary>
    public class Rpt_PurchaseBySupCrossTab 
        : GARRERIAReport
    {
        /// <summary>
        /// Config value that picks the crosstab dimension: empty for none, "DAY", "MONTH",
        /// "QUARTER", or any other value, which is treated as a table name.
        /// </summary>
        string crosstablename;
        /// <summary>
        /// One row per column group produced in this run; its crossidfield values become the
        /// suffixes of the added columns and report fields.
        /// </summary>
        DataTable crosstabledata;
        /// <summary>
        /// Source for the group titles in UpdateField; it is assigned only in the MONTH and table
        /// branches, so it stays null otherwise and UpdateField returns early.
        /// </summary>
        DataTable crosstable;
        /// <summary>
        /// Name of the key column read from both crosstabledata and crosstable, e.g. "MONTH_ID" for
        /// the month crosstab.
        /// </summary>
        string crossidfield;

        public Rpt_PurchaseBySupCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
               
        }
     

        public override void CalculateReport()
        {
            // The crosstab dimension is read outside the try block below, so a failing lookup here
            // is not caught by that block.
            crosstablename = (Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME")).ToString();
            crosstabledata = new DataTable();

            // These default to empty so that a config lookup that throws inside the try block
            // leaves the filters empty instead of undefined.
            string itemclassid_do=string.Empty, itemclassid_xang=string.Empty;
            string itemclassname_do=string.Empty, itemclassname_xang=string.Empty;
            string itemclassid_filter = string.Empty;

            string prgroupid_tl = string.Empty, prgroupid_vn = string.Empty;
            string prgroupname_tl = string.Empty, prgroupname_vn = string.Empty;
            string prdetailgroupid_filter = string.Empty;

            try
            {
                //Nhom mat hang
                itemclassid_do = (Sys_Report_Config.GetConfigValue("ITEM_CLASS_ID_DO")).ToString();
                // If any lookup in this block throws, the catch below swallows it and every
                // assignment after that point, including the filter concatenations, is skipped.
                itemclassname_do = (Sys_Report_Config.GetConfigValue("ITEM_CLASS_NAME_DO")).ToString();
                itemclassid_xang = (Sys_Report_Config.GetConfigValue("ITEM_CLASS_ID_XANG")).ToString();
                itemclassname_xang = (Sys_Report_Config.GetConfigValue("ITEM_CLASS_NAME_XANG")).ToString();
                // The joined list is passed to Functions.PopulateString for the IN clause; once
                // this line runs the string holds at least the comma, so it is non-empty.
                itemclassid_filter = itemclassid_do + "," + itemclassid_xang;

                //Nhom doi tuong
                prgroupid_tl = (Sys_Report_Config.GetConfigValue("PR_DETAIL_GROUP_ID_TL")).ToString();
                prgroupname_tl = (Sys_Report_Config.GetConfigValue("PR_DETAIL_GROUP_NAME_TL")).ToString();

                prgroupid_vn = (Sys_Report_Config.GetConfigValue("PR_DETAIL_GROUP_ID_VN")).ToString();
                prgroupname_vn = (Sys_Report_Config.GetConfigValue("PR_DETAIL_GROUP_NAME_VN")).ToString();
                // Same scheme as the item class list: the two detail group ids joined by a comma
                // feed the pr_detail_class_id IN clause.
                prdetailgroupid_filter = prgroupid_tl + "," + prgroupid_vn;
            }
            catch { };

            string SQL = string.Empty;
            DbCommand DbCmd = null;

            // The month-grouped query runs whenever the MONTH crosstab is chosen, so the MONTH
            // column needed later is guaranteed in that case; it also runs whenever either filter
            // was built, and then restricts rows to the configured ids.
            if (crosstablename == "MONTH" || itemclassid_filter!=string.Empty || prdetailgroupid_filter!=string.Empty)
            {
                //Report Data
                SQL = @"select
                    MONTH(TRAN_DATE) as MONTH ,
                ITEM_CLASS_ID ,PR_DETAIL_CLASS_ID ,
                sum(QUANTITY) as QUANTITY ,
                sum(QUANTITY_EXTRA) as QUANTITY_EXTRA ,
                sum(QUANTITY_WH) as QUANTITY_WH ,
                sum(AMOUNT_ORIG) as AMOUNT_ORIG ,
                sum(AMOUNT) as AMOUNT ,
                sum(AMOUNT_EXTRA) as AMOUNT_EXTRA ,                
                sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT ,
                sum(VAT_TAX_AMOUNT_EXTRA) as VAT_TAX_AMOUNT_EXTRA ,
                sum(VAT_TAX_AMOUNT_ORIG) as VAT_TAX_AMOUNT_ORIG ,
                sum(IMPORT_TAX_AMOUNT) as IMPORT_TAX_AMOUNT ,
                sum(IMPORT_TAX_AMOUNT_EXTRA) as IMPORT_TAX_AMOUNT_EXTRA ,
                sum(IMPORT_TAX_AMOUNT_ORIG) as IMPORT_TAX_AMOUNT_ORIG ,
                sum(PURCHASE_COST) as PURCHASE_COST ,
                sum(PURCHASE_COST_ORIG) as PURCHASE_COST_ORIG ,
                sum(COG_AMOUNT) as COG_AMOUNT ,
                sum(COG_AMOUNT_ORIG) as COG_AMOUNT_ORIG ,
                sum(DISCOUNT_AMOUNT) as DISCOUNT_AMOUNT ,
                sum(DISCOUNT_AMOUNT_EXTRA) as DISCOUNT_AMOUNT_EXTRA ,
                sum(DISCOUNT_AMOUNT_ORIG) as DISCOUNT_AMOUNT_ORIG ,
                sum(TOTAL_AMOUNT) as TOTAL_AMOUNT ,
                sum(TOTAL_AMOUNT_EXTRA) as TOTAL_AMOUNT_EXTRA ,
                sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG ,
                sum(LUX_TAX_AMOUNT) as LUX_TAX_AMOUNT ,
                sum(LUX_TAX_AMOUNT_ORIG) as LUX_TAX_AMOUNT_ORIG ,
                sum(LUX_TAX_AMOUNT_EXTRA) as LUX_TAX_AMOUNT_EXTRA ,                
                sum(QUANTITY_EXPECTED) as QUANTITY_EXPECTED ,                
                sum(FIXED_AMOUNT) as FIXED_AMOUNT ,
                sum(QUANTITY_BILL) as QUANTITY_BILL ,
                sum(QUANTITY_MEASURE) as QUANTITY_MEASURE ,                
                sum(TRANSPORT_FEE_AMOUNT) as TRANSPORT_FEE_AMOUNT ,
                sum(TRANSPORT_FEE_AMOUNT_EXTRA) as TRANSPORT_FEE_AMOUNT_EXTRA ,
                sum(INSURANCE_AMOUNT) as INSURANCE_AMOUNT_EXTRA ,
                sum(INSURANCE_AMOUNT_EXTRA) as INSURANCE_AMOUNT_EXTRA
                from purchase_view  where " + FilterString + " AND pr_detail_class_id in " + Functions.PopulateString(prdetailgroupid_filter) + " AND ITEM_CLASS_ID in " + Functions.PopulateString(itemclassid_filter) + 
                " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    @" GROUP BY MONTH(TRAN_DATE),
                ITEM_CLASS_ID ,PR_DETAIL_CLASS_ID ";
                // The result is loaded into the Template_Table_Tmp table, which every later step
                // reads and extends with new columns.
                DbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                GARRERIAMain.DbMain.LoadDataSet(DbCmd, DataSet, Template_Table_Tmp);
            }
            else
            {
                //Report Data
                SQL = @"select
                MARKET_ID ,CURRENCY_ID ,PR_DETAIL_ID ,PR_DETAIL_NAME ,PAYMENT_METHOD_ID ,PAYMENT_TERM_ID ,ITEM_SOURCE_ID ,
                ITEM_CLASS_ID ,ORGANIZATION_ID ,PR_DETAIL_CLASS_ID ,ITEM_ID ,UNIT_ID ,ITEM_OP_ID ,WAREHOUSE_ID ,ITEM_NAME ,UNIT_ID_WH ,UNIT_ID_EXTRA ,ITEM_COMBO_ID ,
                VEHICLE_ID ,VAT_TAX_ID ,FIXED_UNIT_PRICE ,
                sum(QUANTITY) as QUANTITY ,
                sum(QUANTITY_EXTRA) as QUANTITY_EXTRA ,
                sum(QUANTITY_WH) as QUANTITY_WH ,
                sum(AMOUNT_ORIG) as AMOUNT_ORIG ,
                sum(AMOUNT) as AMOUNT ,
                sum(AMOUNT_EXTRA) as AMOUNT_EXTRA ,                
                sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT ,
                sum(VAT_TAX_AMOUNT_EXTRA) as VAT_TAX_AMOUNT_EXTRA ,
                sum(VAT_TAX_AMOUNT_ORIG) as VAT_TAX_AMOUNT_ORIG ,
                sum(IMPORT_TAX_AMOUNT) as IMPORT_TAX_AMOUNT ,
                sum(IMPORT_TAX_AMOUNT_EXTRA) as IMPORT_TAX_AMOUNT_EXTRA ,
                sum(IMPORT_TAX_AMOUNT_ORIG) as IMPORT_TAX_AMOUNT_ORIG ,
                sum(PURCHASE_COST) as PURCHASE_COST ,
                sum(PURCHASE_COST_ORIG) as PURCHASE_COST_ORIG ,
                sum(COG_AMOUNT) as COG_AMOUNT ,
                sum(COG_AMOUNT_ORIG) as COG_AMOUNT_ORIG ,
                sum(DISCOUNT_AMOUNT) as DISCOUNT_AMOUNT ,
                sum(DISCOUNT_AMOUNT_EXTRA) as DISCOUNT_AMOUNT_EXTRA ,
                sum(DISCOUNT_AMOUNT_ORIG) as DISCOUNT_AMOUNT_ORIG ,
                sum(TOTAL_AMOUNT) as TOTAL_AMOUNT ,
                sum(TOTAL_AMOUNT_EXTRA) as TOTAL_AMOUNT_EXTRA ,
                sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG ,
                sum(LUX_TAX_AMOUNT) as LUX_TAX_AMOUNT ,
                sum(LUX_TAX_AMOUNT_ORIG) as LUX_TAX_AMOUNT_ORIG ,
                sum(LUX_TAX_AMOUNT_EXTRA) as LUX_TAX_AMOUNT_EXTRA ,                
                sum(QUANTITY_EXPECTED) as QUANTITY_EXPECTED ,                
                sum(FIXED_AMOUNT) as FIXED_AMOUNT ,
                sum(QUANTITY_BILL) as QUANTITY_BILL ,
                sum(QUANTITY_MEASURE) as QUANTITY_MEASURE ,                
                sum(TRANSPORT_FEE_AMOUNT) as TRANSPORT_FEE_AMOUNT ,
                sum(TRANSPORT_FEE_AMOUNT_EXTRA) as TRANSPORT_FEE_AMOUNT_EXTRA ,
                sum(INSURANCE_AMOUNT) as INSURANCE_AMOUNT_EXTRA ,
                sum(INSURANCE_AMOUNT_EXTRA) as INSURANCE_AMOUNT_EXTRA
                from purchase_view  where " + FilterString + 
                " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    @" GROUP BY MARKET_ID ,CURRENCY_ID ,PR_DETAIL_ID ,PR_DETAIL_NAME ,PAYMENT_METHOD_ID ,PAYMENT_TERM_ID ,ITEM_SOURCE_ID ,
                ITEM_CLASS_ID ,ORGANIZATION_ID ,PR_DETAIL_CLASS_ID ,ITEM_ID ,UNIT_ID ,ITEM_OP_ID ,WAREHOUSE_ID ,ITEM_NAME ,UNIT_ID_WH ,UNIT_ID_EXTRA ,ITEM_COMBO_ID ,
                VEHICLE_ID ,VAT_TAX_ID ,FIXED_UNIT_PRICE";
                // Without the month crosstab or the filters, rows are grouped by the full set of
                // descriptive columns, and no MONTH column is selected.
                DbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                GARRERIAMain.DbMain.LoadDataSet(DbCmd, DataSet, Template_Table_Tmp);

            }
            
            //Start crosstabs
            DataColumn col;

            // Counts whole calendar months between the period's start and end by turning each date
            // into year*12+month; for a period from November of one year to February of the next
            // this gives (2 + 12) - 11 = 3.
            int MonthBefore = (ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - (ReportPeriod.DayStart.Month + ReportPeriod.DayStart.Year * 12);

            // The cast unboxes an object, so the system var must be stored as an int or the cast
            // throws.
            int DecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
         
            #region Chuan bi crosstabs
            // With an empty dimension no columns are added and no regrouping runs, so the table
            // keeps its query grouping.
            if (crosstablename != string.Empty)
            {
                // DAY and QUARTER add nothing, so crosstabledata stays the empty table made at the
                // top and the aggregation below gets only the base sum list.
                if (crosstablename == "DAY")
                {                    
                }
                else if (crosstablename == "MONTH")
                {
                    // The fresh table holds one row per month of the period, keyed by the
                    // two-digit month number.
                    crosstabledata = new DataTable();

                    // Add columns
                    col = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(col);
                    col = new DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(col);

                    // Add primary key to DataTable.
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };


                    //Chuan bij column Month_id
                    col = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    // The default fills the new column for all existing rows; the loop below then
                    // overwrites it.
                    col.DefaultValue = string.Empty;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                    foreach (DataRow Rowx in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                            // Pads the month number to two digits (3 becomes "03") so it compares
                            // equal to the MONTH_ID values built from the period below.
                            Rowx["MONTH_ID"] = Rowx["MONTH"].ToString().PadLeft(2,'0');
                    }
                    
                    DataRow row;
                    // At most twelve rows are built, because MONTH_ID holds only the month number
                    // and is the primary key; a thirteenth month would repeat the first month's id
                    // and Rows.Add would throw. With MonthBefore = 3 the loop makes four rows, i =
                    // 0 to 3.
                    for (int i = 0; i <= Math.Min(MonthBefore, 11); i++)
                    {
                        row = crosstabledata.NewRow();
                        // AddMonths(i) walks forward from the start month and wraps across the
                        // year end, so a November start gives "11", "12", "01", "02".
                        row["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2,'0');
                        row["MONTH_NAME"] = GARRERIA.Base.Systems.ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;                        
                        crosstabledata.Rows.Add(row);
                        crosstabledata.AcceptChanges();
                    }
                    // The copy gives UpdateField its lookup table for titles while crosstabledata
                    // remains the list of groups to configure.
                    crosstable = crosstabledata.Copy();
                    // Shared with the table branch so the column-adding code, the sum list and
                    // UpdateField all read the key the same way.
                    crossidfield = "MONTH_ID";
                    
                    // Each month adds six decimal columns whose names end in its id, e.g.
                    // QUANTITY_03 and AMOUNT_ORIG_03; the primary key keeps ids unique, so the
                    // column names do not collide.
                    foreach (DataRow RowX in crosstabledata.Rows)
                    {                      

                        col = new DataColumn("QUANTITY_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("QUANTITY_WH_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("COG_AMOUNT_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("COG_AMOUNT_ORIG_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("AMOUNT_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("AMOUNT_ORIG_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);                      

                        // Moi the o
                        foreach (DataRow RowY in DataSet.Tables[Template_Table_Tmp].Rows)
                        {                           

                            // A row belongs to exactly one month, so after all months are
                            // processed its values sit in that month's six columns and every other
                            // month's columns hold zero; a row whose month is outside the built
                            // range gets zero in all of them.
                            if (RowY["MONTH_ID"].ToString() == RowX[crossidfield].ToString())
                            {
                                RowY["QUANTITY_" + RowX[crossidfield]] = RowY["QUANTITY"];
                                RowY["QUANTITY_WH_" + RowX[crossidfield]] = RowY["QUANTITY_WH"];
                                RowY["COG_AMOUNT_" + RowX[crossidfield]] = RowY["COG_AMOUNT"];
                                RowY["COG_AMOUNT_ORIG_" + RowX[crossidfield]] = RowY["COG_AMOUNT_ORIG"];
                                RowY["AMOUNT_" + RowX[crossidfield]] = RowY["AMOUNT"];
                                RowY["AMOUNT_ORIG_" + RowX[crossidfield]] = RowY["AMOUNT_ORIG"];
                             }
                            else
                            {
                                RowY["QUANTITY_" + RowX[crossidfield]] = 0;
                                RowY["QUANTITY_WH_" + RowX[crossidfield]] = 0;
                                RowY["COG_AMOUNT_" + RowX[crossidfield]] = 0;
                                RowY["COG_AMOUNT_ORIG_" + RowX[crossidfield]] = 0;
                                RowY["AMOUNT_" + RowX[crossidfield]] = 0;
                                RowY["AMOUNT_ORIG_" + RowX[crossidfield]] = 0;
                             }
                        }
                    }
                }
                else if (crosstablename == "QUARTER")
                {                    
                }
                else
                {
                    // For any other dimension, the key column comes from the table manager, and
                    // the added columns are named after the values found in that column.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);

                    //Load bang tu database
                    SQL = "select distinct " + crossidfield + " from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " order by " + crossidfield;
                    DbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                    // The loaded table replaces the empty one and is named after crosstablename.
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(DbCmd, crosstablename);

                    

                    // Same pivot as the month branch, but the key is read straight from the data
                    // row's crossidfield column, so the loaded report data must contain a column
                    // of that name.
                    foreach (DataRow RowX in crosstabledata.Rows)
                    {
                        //Chuan bi column

                        col = new DataColumn("QUANTITY_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("QUANTITY_WH_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("COG_AMOUNT_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("COG_AMOUNT_ORIG_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("AMOUNT_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("AMOUNT_ORIG_" + RowX[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        // Moi the o
                        foreach (DataRow RowY in DataSet.Tables[Template_Table_Tmp].Rows)
                        {                            

                            if (RowY[crossidfield].ToString() == RowX[crossidfield].ToString())
                            {
                                RowY["QUANTITY_" + RowX[crossidfield]] = RowY["QUANTITY"];
                                RowY["QUANTITY_WH_" + RowX[crossidfield]] = RowY["QUANTITY_WH"];
                                RowY["COG_AMOUNT_" + RowX[crossidfield]] = RowY["COG_AMOUNT"];
                                RowY["COG_AMOUNT_ORIG_" + RowX[crossidfield]] = RowY["COG_AMOUNT_ORIG"];
                                RowY["AMOUNT_" + RowX[crossidfield]] = RowY["AMOUNT"];
                                RowY["AMOUNT_ORIG_" + RowX[crossidfield]] = RowY["AMOUNT_ORIG"];
                            }
                            else
                            {
                                RowY["QUANTITY_" + RowX[crossidfield]] = 0;
                                RowY["QUANTITY_WH_" + RowX[crossidfield]] = 0;
                                RowY["COG_AMOUNT_" + RowX[crossidfield]] = 0;
                                RowY["COG_AMOUNT_ORIG_" + RowX[crossidfield]] = 0;
                                RowY["AMOUNT_" + RowX[crossidfield]] = 0;
                                RowY["AMOUNT_ORIG_" + RowX[crossidfield]] = 0;
                            }
                        }
                    }
                    // Loaded after the pivot only to serve UpdateField, which reads titles for
                    // each key from it.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }

                //Chay aggregate function
                string ColumnSUM = @"QUANTITY ,QUANTITY_EXTRA ,QUANTITY_WH ,AMOUNT_ORIG ,AMOUNT ,AMOUNT_EXTRA , VAT_TAX_AMOUNT ,VAT_TAX_AMOUNT_EXTRA ,VAT_TAX_AMOUNT_ORIG ,IMPORT_TAX_AMOUNT ,IMPORT_TAX_AMOUNT_EXTRA ,IMPORT_TAX_AMOUNT_ORIG ,PURCHASE_COST , PURCHASE_COST_ORIG ,COG_AMOUNT ,COG_AMOUNT_ORIG ,DISCOUNT_AMOUNT ,DISCOUNT_AMOUNT_EXTRA ,DISCOUNT_AMOUNT_ORIG , TOTAL_AMOUNT , TOTAL_AMOUNT_EXTRA ,TOTAL_AMOUNT_ORIG ,LUX_TAX_AMOUNT ,LUX_TAX_AMOUNT_ORIG ,LUX_TAX_AMOUNT_EXTRA , QUANTITY_EXPECTED , FIXED_AMOUNT , QUANTITY_BILL ,QUANTITY_MEASURE , TRANSPORT_FEE_AMOUNT ,TRANSPORT_FEE_AMOUNT_EXTRA ,INSURANCE_AMOUNT_EXTRA ,INSURANCE_AMOUNT_EXTRA";

                // Every added column is appended to the sum list; with month ids "01" and "02" the
                // list gains QUANTITY_01, QUANTITY_WH_01, ... AMOUNT_ORIG_01 followed by the same
                // six names for "02".
                foreach (DataRow Rs in crosstabledata.Rows)
                {
                    ColumnSUM = ColumnSUM + ",QUANTITY_" + Rs[crossidfield];
                    ColumnSUM = ColumnSUM + ",QUANTITY_WH_" + Rs[crossidfield];
                    ColumnSUM = ColumnSUM + ",COG_AMOUNT_" + Rs[crossidfield];
                    ColumnSUM = ColumnSUM + ",COG_AMOUNT_ORIG_" + Rs[crossidfield];
                    ColumnSUM = ColumnSUM + ",AMOUNT_" + Rs[crossidfield];
                    ColumnSUM = ColumnSUM + ",AMOUNT_ORIG_" + Rs[crossidfield];
                }
                // Called with Template_Table_Tmp as both source and target, keys
                // PR_DETAIL_CLASS_ID and ITEM_CLASS_ID, and ColumnSUM, so the per-period columns
                // are passed along with the base measures.
                Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_DETAIL_CLASS_ID,ITEM_CLASS_ID", ColumnSUM);
            }
            #endregion
            //End crosstab                       
        }
        public override void Prepare()
        {
            // base.Prepare runs first; the lookups below rely on sys_reportfield already holding
            // this report's field rows.
            base.Prepare();

            // The temporary key on field_id lets Rows.Find locate fields by name; it is cleared
            // again at the end of the method.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };

            int VisibleCount = 0;
            int FieldOrder = 0;
            // Each of the six base fields is checked in a fixed order: QUANTITY, QUANTITY_WH,
            // COG_AMOUNT, COG_AMOUNT_ORIG, AMOUNT, AMOUNT_ORIG.
            DataRow QuantityField;
            QuantityField = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            // Only visible fields are counted and renumbered; the casts unbox, so visible must be
            // stored as a short and field_order as an int.
            if (QuantityField != null && (short)QuantityField["visible"] == 1)
            {
                VisibleCount++;
                // The first visible field keeps its order and sets the base; later visible fields
                // get consecutive numbers, e.g. QUANTITY at 10, hidden QUANTITY_WH, then
                // COG_AMOUNT 11 and AMOUNT 12. A first order of 0 leaves FieldOrder at 0, so the
                // next visible field also keeps its own order.
                if (FieldOrder > 0)
                {
                    FieldOrder++;
                    QuantityField["field_order"] = FieldOrder;
                }
                else
                {
                    FieldOrder = (int)QuantityField["field_order"];
                }
            }
            QuantityField = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (QuantityField != null && (short)QuantityField["visible"] == 1)
            {
                VisibleCount++;
                if (FieldOrder > 0)
                {
                    FieldOrder++;
                    QuantityField["field_order"] = FieldOrder;
                }
                else
                {
                    FieldOrder = (int)QuantityField["field_order"];
                }
            }
            QuantityField = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT");
            if (QuantityField != null && (short)QuantityField["visible"] == 1)
            {
                VisibleCount++;
                if (FieldOrder > 0)
                {
                    FieldOrder++;
                    QuantityField["field_order"] = FieldOrder;
                }
                else
                {
                    FieldOrder = (int)QuantityField["field_order"];
                }
            }
            QuantityField = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT_ORIG");
            if (QuantityField != null && (short)QuantityField["visible"] == 1)
            {
                VisibleCount++;
                if (FieldOrder > 0)
                {
                    FieldOrder++;
                    QuantityField["field_order"] = FieldOrder;
                }
                else
                {
                    FieldOrder = (int)QuantityField["field_order"];
                }
            }
            QuantityField = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (QuantityField != null && (short)QuantityField["visible"] == 1)
            {
                VisibleCount++;
                if (FieldOrder > 0)
                {
                    FieldOrder++;
                    QuantityField["field_order"] = FieldOrder;
                }
                else
                {
                    FieldOrder = (int)QuantityField["field_order"];
                }
            }
            QuantityField = sys_reportfield.DataTable.Rows.Find("AMOUNT_ORIG");
            if (QuantityField != null && (short)QuantityField["visible"] == 1)
            {
                VisibleCount++;
                if (FieldOrder > 0)
                {
                    FieldOrder++;
                    QuantityField["field_order"] = FieldOrder;
                }
                else
                {
                    FieldOrder = (int)QuantityField["field_order"];
                }
            }
            
            bool OnlyOne = false;
            // With exactly one visible measure, UpdateField titles each column with the period
            // name directly instead of grouping columns under a period heading.
            if (VisibleCount == 1)
            {
                OnlyOne = true;
            }


            // UpdateField runs for each base field that exists, visible or not, so a hidden base
            // field also hides its per-period fields by copying its visible value.
            QuantityField = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (QuantityField != null)
            {
                UpdateField("QUANTITY", QuantityField, OnlyOne);
            }

            QuantityField = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (QuantityField != null)
            {
                UpdateField("QUANTITY_WH", QuantityField, OnlyOne);
            }

            QuantityField = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT");
            if (QuantityField != null)
            {
                UpdateField("COG_AMOUNT", QuantityField, OnlyOne);
            }

            QuantityField = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT_ORIG");
            if (QuantityField != null)
            {
                UpdateField("COG_AMOUNT_ORIG", QuantityField, OnlyOne);
            }

            QuantityField = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (QuantityField != null)
            {
                UpdateField("AMOUNT", QuantityField, OnlyOne);
            }

            QuantityField = sys_reportfield.DataTable.Rows.Find("AMOUNT_ORIG");
            if (QuantityField != null)
            {
                UpdateField("AMOUNT_ORIG", QuantityField, OnlyOne);
            }
                      
            
            // Clearing the key restores the table to the state base.Prepare left it in, apart from
            // the edited rows.
            sys_reportfield.DataTable.PrimaryKey = null;
        }

        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // Without a crosstab nothing is changed and UpdateData is not called.
            if (crosstable == null)
                return;
            // Hides the suffixed field for every key in crosstable first, so fields for keys
            // absent from this run's data stay hidden.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow Field = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (Field != null)
                {
                    Field["visible"] = 0;
                }
            }

            // Re-enables only the keys that produced columns in this run, copying visible, width,
            // decimal digits and is_sum from the base field so every period matches its measure.
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow Field = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (Field != null)
                {
                    if (onlyone)
                    {
                        // In single-measure mode the column has no group, and its own display name
                        // becomes the period or member title from GetRowValue.
                        Field["visible"] = row["visible"];
                        Field["field_width"] = row["field_width"];
                        Field["decimal_digit"] = row["decimal_digit"];
                        Field["is_sum"] = row["is_sum"];
                        Field["field_group_id"] = "";
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, Field["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // With six measures on consecutive base orders, base + (i + 1) * 6 + 6
                        // puts period i in its own block of six; for base orders 10 to 15, period
                        // 0 takes 22 to 27 and period 1 takes 28 to 33, with no overlap.
                        Field["field_order"] = (int)(row["field_order"]) + (i + 1) * 6 + 6 ;
                    }
                    else
                    {
                        Field["visible"] = row["visible"];
                        Field["field_width"] = row["field_width"];
                        Field["decimal_digit"] = row["decimal_digit"];
                        Field["is_sum"] = row["is_sum"];
                        // Each period gets its own group id starting at "2" for i = 0; the group
                        // carries the period title, and the field keeps the base measure's display
                        // name.
                        Field["field_group_id"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, Field["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, Field["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        // Same ordering formula as the single-measure case, so switching modes
                        // does not reorder the columns.
                        Field["field_order"] = (int)(row["field_order"]) + (i + 1) * 6 + 6 ;
                    }
                }
            }

            //update field config
            sys_reportfield.UpdateData();  
        }
    }
}

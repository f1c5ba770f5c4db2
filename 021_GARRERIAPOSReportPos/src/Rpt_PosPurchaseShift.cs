/*
 * Two report classes share this file. Rpt_PosPurchaseShift loads purchase lines for the report
 * period, adds remaining-days and month columns, and can pivot six measures into one computed
 * column per month or per key value of a configured table. Its Prepare then rewrites the report's
 * field rows so those pivot columns copy the settings of their base measures, and it picks
 * Num_File_Report from how many of them are visible. Prepare changes pivot fields only when
 * CalculateReport has already filled crosstable and crosstabledata on the same instance.
 * Rpt_Pos_Sale_Cycle folds sale lines, read in date order, into one row per customer and item that
 * tracks purchase counts, totals, gaps and a predicted next date measured against the server date.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


namespace GARRERIA.POSReport.Pos
{
    /// <summary>
    /// Purchase report with an optional crosstab: CalculateReport adds the pivot columns to the
    /// data, and Prepare and UpdateField make the matching report fields visible, grouped and
    /// ordered.
    /// </summary>
    [Serializable]
    public class Rpt_PosPurchaseShift : GARRERIAReport
    {
        /// <summary>
        /// Config value CROSS_TAB_TABLE_NAME: empty, one of DAY, MONTH or QUARTER, or the name of a
        /// table whose key values become crosstab columns.
        /// </summary>
        private string crosstablename;
        /// <summary>
        /// One row per crosstab value that gets columns; UpdateField shows and orders one field per
        /// measure for each of these rows.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Rows used to hide old crosstab fields and to look up display names; null when no
        /// crosstab was built, which makes UpdateField return at once.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Column in both crosstab tables and in the data that holds the value a computed column
        /// compares against.
        /// </summary>
        private string crossidfield;
        /// <summary>
        /// Count of visible crosstab fields, reset in Prepare and raised in UpdateField; it drives
        /// Num_File_Report.
        /// </summary>
        private int numfield;

        public Rpt_PosPurchaseShift(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        public override void CalculateReport()
        {
            // Both period bounds are inclusive, and FilterString is placed into the SQL text as it
            // stands.
            string strSql = "select pos_purchase_view.* from " + "pos_purchase_view" + " where " + FilterString
                + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            DbCommand cmdTmp = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The rows land in the DataSet table named Template_Table_Tmp, which every later step
            // reads and extends.
            this.GARRERIAMain.DbMain.LoadDataSet(cmdTmp, this.DataSet, Template_Table_Tmp);

            DataColumn newColumn = new DataColumn("REMAIN_DAYS", Type.GetType("System.Int32"));
            // Rows whose EXPIRED_DATE is null keep this default of 0 remaining days.
            newColumn.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (row["EXPIRED_DATE"] != DBNull.Value)
                    row["REMAIN_DAYS"] = ((DateTime)row["EXPIRED_DATE"]).Date.Subtract(this.ReportPeriod.DayEnd.Date).Days;
                row.EndEdit();
            }            
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
           
            newColumn = new DataColumn("MONTH_ID", Type.GetType("System.String"));
            newColumn.DefaultValue = string.Empty;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                row["MONTH_ID"] = ((DateTime)row["TRAN_DATE"]).Month.ToString().PadLeft(2, '0');
            }
            int numdec = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // Which branch runs below decides the crosstab; an empty value leaves crosstable null,
            // so Prepare alters no fields.
            crosstablename = this.Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            if (crosstablename != string.Empty)
            {
                if (crosstablename == "DAY")
                {
                }
                else if (crosstablename == "MONTH")
                {
                    // Lists the months of the period; this table is both the column source and,
                    // copied, the name lookup.
                    this.crosstabledata = new DataTable();
                    newColumn = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(newColumn);
                    newColumn = new DataColumn("MONTH_NAME", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(newColumn);
                    // The primary key makes MONTH_ID unique, which is why the loop stops at twelve
                    // months: a thirteenth month would repeat a month number.
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };
                    // Months between start and end, counted as month plus year times twelve: a
                    // start in month 11 and an end in month 2 of the next year gives 3, so four
                    // rows 11, 12, 01 and 02.
                    int monthSpan = ((((this.ReportPeriod.DayEnd.Month + (this.ReportPeriod.DayEnd.Year * 12)) - this.ReportPeriod.DayStart.Month) - (this.ReportPeriod.DayStart.Year * 12)));
                    for (int i = 0; i <= Math.Min(monthSpan, 11); i++)
                    {
                        DataRow newrow3 = crosstabledata.NewRow();
                        newrow3["MONTH_ID"] = Convert.ToString(this.ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // Column caption is the month name from ReportPeriod.GetMonth followed by
                        // " - " and the year.
                        newrow3["MONTH_NAME"] = GARRERIA.Base.Systems.ReportPeriod.GetMonth(this.GARRERIAMain, this.ReportPeriod.DayStart.AddMonths(i).Month) + " - " +
                            "" + this.ReportPeriod.DayStart.AddMonths(i).Year;
                        crosstabledata.Rows.Add(newrow3);
                        crosstabledata.AcceptChanges();
                    }
                    // For MONTH the hide list and the value list hold the same rows.
                    this.crosstable = crosstabledata.Copy();
                    this.crossidfield = "MONTH_ID";
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        // Computed columns: each data row shows its AMOUNT only in the column of
                        // its own month and 0 in the rest, so a summed group spreads totals across
                        // months. With a period longer than twelve months, the same month of
                        // different years lands in one column.
                        newColumn = new DataColumn("AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"),
                            "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("DISCOUNT_AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"),
                            "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("QUANTITY_" + row[crossidfield], Type.GetType("System.Decimal"),
                            "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',QUANTITY,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);

                        newColumn = new DataColumn("QUANTITY_WH_" + row[crossidfield], Type.GetType("System.Decimal"),
                           "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',QUANTITY_WH,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("VAT_TAX_AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"),
                            "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("TOTAL_AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"),
                            "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',TOTAL_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                       
                    }
                }
                else if (crosstablename == "QUARTER")
                {
                }
                else
                {
                    // The crosstab field is the key column that TableManager gives for the
                    // configured table, and it must also exist in pos_purchase_view.
                    this.crossidfield = this.GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    // Only key values that occur under the same filter and period get columns,
                    // sorted by key so the columns come out in that order.
                    strSql = "select distinct " + crossidfield + " from " + "pos_purchase_view"
                        + " where " + this.FilterString + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
                        + " order by " + crossidfield;
                    cmdTmp = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    this.crosstabledata = this.GARRERIAMain.DbMain.LoadDataTable(cmdTmp, crosstablename);
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        // Same six computed columns as the MONTH branch, named after the raw key
                        // value, e.g. AMOUNT_K1 for key K1.
                        newColumn = new DataColumn("AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"),
                            "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("DISCOUNT_AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"),
                            "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);

                        newColumn = new DataColumn("QUANTITY_" + row[crossidfield], Type.GetType("System.Decimal"),
                           "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',QUANTITY,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);

                        newColumn = new DataColumn("QUANTITY_WH_" + row[crossidfield], Type.GetType("System.Decimal"),
                            "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',QUANTITY_WH,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("VAT_TAX_AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"),
                            "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("TOTAL_AMOUNT_" + row[crossidfield], Type.GetType("System.Decimal"),
                            "iif(" + this.crossidfield + "='" + row[crossidfield].ToString() + "',TOTAL_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                       
                    }
                    // Unlike the MONTH case, the hide list is what TableManager loads for the
                    // table, so UpdateField can hide fields for values that have no data in this
                    // period.
                    this.crosstable = this.GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            }
        }

        public override void Prepare()
        {
            // Rows.Find below needs a primary key on field_id, which is cleared again after the
            // updates.
            base.Prepare();
            this.sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { this.sys_reportfield.DataTable.Columns["field_id"] };
            int numShow = 0;
            int orderGroup = 0;
            // Counts the visible base measures and renumbers them so they take consecutive
            // field_order values after the first visible one, e.g. QUANTITY at 20 and AMOUNT at 35
            // leave AMOUNT at 21. A first visible order of 0 is not counted as a start, so the
            // next visible measure keeps its own order.
            DataRow row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if ((row != null) && ((short)row["visible"] == 1))
            {
                orderGroup = ((int)row["field_order"]);
                numShow++;
            }
            row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if ((row != null) && ((short)row["visible"] == 1))
            {
                numShow++;
                if (orderGroup > 0)
                {
                    orderGroup++;
                    row["field_order"] = orderGroup;
                }
                else
                {
                    orderGroup = ((int)row["field_order"]);
                }
            }
            row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if ((row != null) && ((short)row["visible"] == 1))
            {
                numShow++;
                if (orderGroup > 0)
                {
                    orderGroup++;
                    row["field_order"] = orderGroup;
                }
                else
                {
                    orderGroup = ((int)row["field_order"]);
                }
            }
            row = this.sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
            if ((row != null) && ((short)row["visible"] == 1))
            {
                numShow++;
                if (orderGroup > 0)
                {
                    orderGroup++;
                    row["field_order"] = orderGroup;
                }
                else
                {
                    orderGroup = ((int)row["field_order"]);
                }
            }

            row = this.sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
            if ((row != null) && ((short)row["visible"] == 1))
            {
                numShow++;
                if (orderGroup > 0)
                {
                    orderGroup++;
                    row["field_order"] = orderGroup;
                }
                else
                {
                    orderGroup = ((int)row["field_order"]);
                }
            }

            row = this.sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
            if ((row != null) && ((short)row["visible"] == 1))
            {
                numShow++;
                if (orderGroup > 0)
                {
                    orderGroup++;
                    row["field_order"] = orderGroup;
                }
                else
                {
                    orderGroup = ((int)row["field_order"]);
                }
            }
            // With one visible measure the crosstab columns keep that measure's group and are
            // captioned by crosstab value; with more, each value becomes its own group of
            // measures.
            bool onlyone = false;
            if (numShow == 1)
            {
                onlyone = true;
            }
            // Measures are passed in the same order as the renumbering above, and hidden ones
            // still go through UpdateField so their crosstab fields are hidden as well.
            numfield = 0;
            row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (row != null)
            {
                this.UpdateField("QUANTITY", row, onlyone);
            }
            row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (row != null)
            {
                this.UpdateField("QUANTITY_WH", row, onlyone);
            }
            row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null)
            {
                this.UpdateField("AMOUNT", row, onlyone);
            }
            row = this.sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
            if (row != null)
            {
                this.UpdateField("DISCOUNT_AMOUNT", row, onlyone);
            }
            row = this.sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
            if (row != null)
            {
                this.UpdateField("VAT_TAX_AMOUNT", row, onlyone);
            }
            row = this.sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
            if (row != null)
            {
                this.UpdateField("TOTAL_AMOUNT", row, onlyone);
            }
            // The key is removed so the field table goes back to the state base.Prepare left it
            // in.
            this.sys_reportfield.DataTable.PrimaryKey = null;
            
          
            // More visible crosstab fields give a higher Num_File_Report: 4 months times 3 visible
            // measures is 12, which raises it to at least 2. Above 39 it is set to 4 whatever its
            // previous value, while the lower tiers only raise it.
            if (numfield > 39)
            {
                this.Num_File_Report = 4;
            }
            else if (numfield > 25)
            {
                if (this.Num_File_Report < 3)
                {
                    this.Num_File_Report = 3;
                }
            }
            else if (numfield > 10)
            {
                if (this.Num_File_Report < 2)
                {
                    this.Num_File_Report = 2;
                }
            }
        }

        /// <summary>
        /// Drives one base measure's crosstab fields, named fieldname + "_" + value, from the base
        /// field row; callers must have set the field_id primary key.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            if (crosstable == null)
                return;
            // Hides every field tied to a row of the hide list first, so only the values in
            // crosstabledata are shown again by the next loop.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow rowold = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" +
                    crosstable.Rows[i][crossidfield]);
                if (rowold != null)
                {
                    rowold["visible"] = 0;
                }
            }
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                // Field rows that do not exist in the report definition are skipped, so a crosstab
                // value only appears if its field is defined.
                DataRow newrow = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (newrow != null)
                {
                    // Counts a crosstab field only when its base measure is visible, once per
                    // measure and value.
                    if ((short)row["visible"] == 1)
                    {
                        numfield++;
                    }
                    if (onlyone)
                    {
                        newrow["visible"] = row["visible"];
                        newrow["field_width"] = row["field_width"];
                        newrow["decimal_digit"] = row["decimal_digit"];
                        newrow["is_sum"] = row["is_sum"];
                        newrow["field_group_id"] = row["field_group_id"];
                        // Captions the field with the name TableManager returns for this crosstab
                        // value.
                        this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID,
                            newrow["field_id"], this.GARRERIAMain.TableManager.GetRowValue(this.crosstable,
                            this.crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // Spacing of 6 per value fits the six measures: with QUANTITY at 20 and
                        // AMOUNT at 21, value i=0 gets 32 and 33, and i=1 gets 38 and 39.
                        newrow["field_order"] = ((int)row["field_order"] + ((i + 1) * 6) + 6);
                    }
                    else
                    {
                        newrow["visible"] = row["visible"];
                        newrow["field_width"] = row["field_width"];
                        newrow["decimal_digit"] = row["decimal_digit"];
                        newrow["is_sum"] = row["is_sum"];
                        // Group ids begin at "2" and rise by one per crosstab value; each group is
                        // captioned with the value's name.
                        newrow["field_group_id"] = Convert.ToString(i + 2);
                        this.GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(this.Report_ID,
                            newrow["FIELD_GROUP_ID"], this.GARRERIAMain.TableManager.GetRowValue(this.crosstable,
                            this.crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // Inside a group, each field keeps the caption of its base measure.
                        this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID,
                            newrow["field_id"], this.GARRERIAMain.ResourceManager.GetFieldDisplayName(this.Report_ID,
                            row["FIELD_ID"]));
                        newrow["field_order"] = ((int)row["field_order"] + ((i + 1) * 6) + 6);
                    }
                }
            }
            // Passes the edited visibility, widths, groups and captions to sys_reportfield after
            // the fields of this measure are done.
            this.sys_reportfield.UpdateData();
        }


    }

    #region lịch sử bình gas
    /// <summary>
    /// Per customer and item, sums sale quantities and measures the days between purchases to
    /// predict the next purchase date.
    /// </summary>
    public class Rpt_Pos_Sale_Cycle : GARRERIAReport
    {
             public Rpt_Pos_Sale_Cycle(string ma_baocao, GARRERIAMain garreriaMain)
                 : base(ma_baocao, garreriaMain)
        {

        }

        public override void CalculateReport()
        {
            
            // Filter columns are qualified with their table alias because several joined tables
            // share these names; COMMUNES_ID is also renamed to the COMMUNE_ID column of PR_DET.
            string filter = FilterString.Replace("ORGANIZATION_ID", "POS_SALE_VIEW.ORGANIZATION_ID");
            filter = filter.Replace("PR_DETAIL_CLASS_ID", "PR_DET.PR_DETAIL_CLASS_ID");
            filter = filter.Replace("PROVINCE_ID", "PR_DET.PROVINCE_ID");
            filter = filter.Replace("DISTRICT_ID", "PR_DET.DISTRICT_ID");
            filter = filter.Replace("COMMUNES_ID", "PR_DET.COMMUNE_ID");
            filter = filter.Replace("STREET_ID", "PR_DET.STREET_ID");

            filter = filter.Replace("ITEM_CLASS_ID", "PR_DET.ITEM_CLASS_ID");
            filter = filter.Replace("PR_DETAIL_ID", "PR_DET.PR_DETAIL_ID");

            // The "(" and "or " prefixes stop the EMPLOYEE_ID rewrite below from also hitting
            // SALE_EMPLOYEE_ID, whose name contains it; these rewrites only match conditions
            // written in that form.
            filter = filter.Replace("(SALE_EMPLOYEE_ID", "(DM_SALE_EMPLOYEE.SALE_EMPLOYEE_ID");
            filter = filter.Replace("or SALE_EMPLOYEE_ID", "or DM_SALE_EMPLOYEE.SALE_EMPLOYEE_ID");

            filter = filter.Replace("(EMPLOYEE_ID", "(POS_SALE_VIEW.EMPLOYEE_ID");
            filter = filter.Replace("or EMPLOYEE_ID", "or POS_SALE_VIEW.EMPLOYEE_ID");

            // One row per sale voucher (PR_KEY_CTU is grouped) with summed QUANTITY_WH, limited to
            // item class '01', OP_TYPE 'X', positive quantity and units that have a conversion to
            // KG. Requiring CONVERSION_RATE keeps the divisions below free of nulls, and ORDER BY
            // TRAN_DATE is needed because the loop treats each later row as the next purchase.
            string strSql = "select POS_SALE_VIEW.ORGANIZATION_ID,TRAN_DATE,TRAN_ID,POS_SALE_VIEW.ITEM_ID,DESCRIPTION,ITEM_NAME,SUM(QUANTITY_WH) SUM_QUANTITY_WH, "
            + "PR_DET.PR_DETAIL_CLASS_ID,DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_NAME,PR_DET.PR_DETAIL_ID,PR_DET.ADDRESS,PR_DET.ITEM_CLASS_ID,PR_DET.PR_DETAIL_NAME,"
            + "PR_DET.MOBILE_PHONE,PR_DET.PHONE,"
            + "PR_DET.PROVINCE_ID,PR_DET.DISTRICT_ID,PR_DET.COMMUNE_ID,PR_DET.HAMLET_ID,PR_DET.STREET_ID,DM_STREETS.STREET_NAME,"
            + "CONVERSION_RATE,  POS_SALE_VIEW.EMPLOYEE_ID,POS_SALE_VIEW.EMPLOYEE_NAME,POS_SALE.IMPLEMENTED_EMPLOYEE_ID,DM_SALE_EMPLOYEE.SALE_EMPLOYEE_NAME "
            + "from POS_SALE_VIEW "
            + "LEFT JOIN DM_PR_DETAIL PR_DET ON POS_SALE_VIEW.PR_DETAIL_ID = PR_DET.PR_DETAIL_ID "
            + "LEFT JOIN DM_PR_DETAIL_CLASS ON PR_DET.PR_DETAIL_CLASS_ID = DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_ID "
            + "LEFT JOIN DM_UNIT_CONVERSION ON POS_SALE_VIEW.UNIT_ID = DM_UNIT_CONVERSION.MAIN_UNIT_ID and EXTRA_UNIT_ID = 'KG' "
            + "LEFT JOIN DM_STREETS ON PR_DET.STREET_ID = DM_STREETS.STREET_ID  "
                        + "LEFT JOIN (SELECT PR_KEY,IMPLEMENTED_EMPLOYEE_ID FROM POS_SALE) AS POS_SALE "
         + "ON POS_SALE_VIEW.PR_KEY_CTU = POS_SALE.PR_KEY "
             + "LEFT JOIN DM_SALE_EMPLOYEE ON POS_SALE.IMPLEMENTED_EMPLOYEE_ID = DM_SALE_EMPLOYEE.SALE_EMPLOYEE_ID "


            + "where " + filter
                + " and POS_SALE_VIEW.tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart)
                + " and POS_SALE_VIEW.tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and POS_SALE_VIEW.ITEM_CLASS_ID = '01' AND OP_TYPE = 'X'  AND CONVERSION_RATE IS NOT NULL "
                + " AND QUANTITY_WH >0 GROUP BY  POS_SALE_VIEW.ORGANIZATION_ID,TRAN_DATE,TRAN_ID,POS_SALE_VIEW.ITEM_ID,DESCRIPTION,ITEM_NAME,PR_KEY_CTU, "
            + "PR_DET.PR_DETAIL_CLASS_ID,DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_NAME,PR_DET.PR_DETAIL_ID,PR_DET.ADDRESS,PR_DET.ITEM_CLASS_ID,PR_DET.PR_DETAIL_NAME,"
            + "PR_DET.MOBILE_PHONE,PR_DET.PHONE,"
            + "PR_DET.PROVINCE_ID,PR_DET.DISTRICT_ID,PR_DET.COMMUNE_ID,PR_DET.HAMLET_ID,PR_DET.STREET_ID,DM_STREETS.STREET_NAME,"
            + "OP_TYPE,CONVERSION_RATE, POS_SALE_VIEW.EMPLOYEE_ID,POS_SALE_VIEW.EMPLOYEE_NAME,POS_SALE.IMPLEMENTED_EMPLOYEE_ID,DM_SALE_EMPLOYEE.SALE_EMPLOYEE_NAME "
            + "ORDER BY TRAN_DATE";
         
            DbCommand cmdTmp = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            DataTable tableTmp = this.GARRERIAMain.DbMain.LoadDataTable(cmdTmp, "TMP_POS_SALE_VIEW");
                
            // Report table takes the query's columns plus the computed ones below and is added to
            // the DataSet under Template_Table_Tmp.
            DataTable tableRpt = tableTmp.Clone();
            tableRpt.TableName = this.Template_Table_Tmp;
            tableRpt.Clear();
            // SUM_QUANTITY_WH divided by CONVERSION_RATE, e.g. 24 over a rate of 12 gives 2.
            DataColumn colCount = new DataColumn("SUM_SO_BINH", Type.GetType("System.Decimal"));
            colCount.DefaultValue = 0;
            tableRpt.Columns.Add(colCount);
            colCount = new DataColumn("BQ_1_LAN", Type.GetType("System.Decimal"));
            colCount.DefaultValue = 0;
            tableRpt.Columns.Add(colCount);

            // Number of purchases; starts at 1 for a new row and rises by one per later row.
            colCount = new DataColumn("SO_LAN_LAY", Type.GetType("System.Int32"));
            colCount.DefaultValue = 1;
            tableRpt.Columns.Add(colCount);

            // Number of gaps between purchases, SO_LAN_LAY minus 1.
            colCount = new DataColumn("SO_QUANG", Type.GetType("System.Int32"));
            colCount.DefaultValue = 0;
            tableRpt.Columns.Add(colCount);

            // First and last purchase dates; their difference in days is TIME_KHOANG.
            colCount = new DataColumn("TIME_START", Type.GetType("System.DateTime"));
            tableRpt.Columns.Add(colCount);
            colCount = new DataColumn("TIME_END", Type.GetType("System.DateTime"));
            tableRpt.Columns.Add(colCount);
            colCount = new DataColumn("TIME_KHOANG", Type.GetType("System.Int32"));
            colCount.DefaultValue = 0;
            tableRpt.Columns.Add(colCount);
            colCount = new DataColumn("NGAY_LO", Type.GetType("System.Decimal"));
            colCount.DefaultValue = 0;
            tableRpt.Columns.Add(colCount);
            colCount = new DataColumn("NGAY_BINH", Type.GetType("System.Decimal"));
            colCount.DefaultValue = 0;
            tableRpt.Columns.Add(colCount);


            // 1 only on the first row of each customer, so summing it counts distinct customers
            // rather than customer-item pairs.
            colCount = new DataColumn("COUNT_PR_DETAIL", Type.GetType("System.Int32"));
            colCount.DefaultValue = 0;
            tableRpt.Columns.Add(colCount);
                          
            // Both hold the latest purchase only, overwritten on every later row.
            colCount = new DataColumn("SO_BINH_GN", Type.GetType("System.Int32"));
            colCount.DefaultValue = 0;
            tableRpt.Columns.Add(colCount);
            
            colCount = new DataColumn("SAN_LUONG_GN", Type.GetType("System.Int32"));
            colCount.DefaultValue = 0;
            tableRpt.Columns.Add(colCount);

            // Predicted next purchase: TIME_END plus KHOANG_CHU_KY days.
            colCount = new DataColumn("TIME_CHU_KY", Type.GetType("System.DateTime"));          
            tableRpt.Columns.Add(colCount);

            colCount = new DataColumn("KHOANG_CHU_KY", Type.GetType("System.Int32"));
            // A customer with one purchase is given a 60-day cycle.
            colCount.DefaultValue = 60;
            tableRpt.Columns.Add(colCount);

            // Days from the server date to TIME_CHU_KY; negative once the predicted date has
            // passed.
            colCount = new DataColumn("NUM_CHU_KY", Type.GetType("System.Int32"));
            colCount.DefaultValue = 0;
            tableRpt.Columns.Add(colCount);



            // One row per customer and item; rows without a customer share the key "" because
            // ToString of a null gives an empty string.
            tableRpt.PrimaryKey = new DataColumn[] { tableRpt.Columns["PR_DETAIL_ID"], tableRpt.Columns["ITEM_ID"] };
            this.DataSet.Tables.Add(tableRpt);

         

            DataRow rowTmpold = null;
            DataRow rowTmpnew = null;
            DateTime serverdatetime = Functions.GetShortDateTimeServer(this.GARRERIAMain);
            // Remembers which customers already have a row that carries COUNT_PR_DETAIL.
            Hashtable hashcount = new Hashtable();
            foreach (DataRow rowTmp in tableTmp.Rows)
            {
                rowTmpnew = null;
                rowTmpold = tableRpt.Rows.Find(new object[] { 
                  rowTmp["PR_DETAIL_ID"].ToString(), rowTmp["ITEM_ID"].ToString() });

                if (rowTmpold == null)
                {
                    rowTmpnew = tableRpt.NewRow();
                    // First purchase supplies all copied columns, including TRAN_DATE and
                    // CONVERSION_RATE, which later rows keep.
                    foreach (DataColumn col in tableTmp.Columns)
                    {
                        rowTmpnew[col.ColumnName] = rowTmp[col.ColumnName];                       
                    }
                    rowTmpnew["PR_DETAIL_ID"] = rowTmp["PR_DETAIL_ID"].ToString();
                    rowTmpnew["SUM_SO_BINH"] = Convert.ToDecimal(rowTmpnew["SUM_QUANTITY_WH"]) /
                        Convert.ToDecimal(rowTmpnew["CONVERSION_RATE"]);
                    rowTmpnew["SO_BINH_GN"] = Convert.ToDecimal(rowTmpnew["SUM_QUANTITY_WH"]) /
                        Convert.ToDecimal(rowTmpnew["CONVERSION_RATE"]);
                    rowTmpnew["SAN_LUONG_GN"] = Convert.ToDecimal(rowTmpnew["SUM_QUANTITY_WH"]);


                    // With SO_LAN_LAY at 1, the average per purchase equals the quantity of this
                    // purchase.
                    rowTmpnew["BQ_1_LAN"] = Convert.ToDecimal(rowTmpnew["SUM_QUANTITY_WH"]) /
                        Convert.ToDecimal(rowTmpnew["SO_LAN_LAY"]);

                    rowTmpnew["SO_QUANG"] = Convert.ToInt32(rowTmpnew["SO_LAN_LAY"]) - 1;
                    rowTmpnew["TIME_START"] = rowTmpnew["TRAN_DATE"];
                    rowTmpnew["TIME_END"] = rowTmpnew["TRAN_DATE"];
                    // Uses the same 60 days as the KHOANG_CHU_KY default.
                    rowTmpnew["TIME_CHU_KY"] = Convert.ToDateTime(rowTmpnew["TIME_END"]).AddDays(60);
                    // A customer with one purchase gets a span of 1 instead of 0.
                    rowTmpnew["TIME_KHOANG"] = 1;
                    if (!hashcount.ContainsKey(rowTmp["PR_DETAIL_ID"]))
                    {
                        hashcount.Add(rowTmp["PR_DETAIL_ID"], rowTmp["PR_DETAIL_ID"]);
                        rowTmpnew["COUNT_PR_DETAIL"] = 1;
                    }
                    if (Convert.ToInt32(rowTmpnew["SO_QUANG"]) > 0)
                    {
                        rowTmpnew["NGAY_LO"] = Convert.ToDecimal(rowTmpnew["TIME_KHOANG"]) / Convert.ToDecimal(rowTmpnew["SO_QUANG"]);
                        rowTmpnew["NGAY_BINH"] = Convert.ToDecimal(rowTmpnew["NGAY_LO"]) / (Convert.ToDecimal(rowTmpnew["BQ_1_LAN"]) * Convert.ToDecimal(rowTmpnew["CONVERSION_RATE"]));
                    }
                    // Example: a TIME_CHU_KY 5 days before the server date gives -5.
                    rowTmpnew["NUM_CHU_KY"] = (Convert.ToDateTime(rowTmpnew["TIME_CHU_KY"]) - serverdatetime).Days;

                    rowTmpnew.EndEdit();
                    tableRpt.Rows.Add(rowTmpnew);
                }
                else
                {
                    // Latest voucher's bottles and quantity replace the previous ones; the totals
                    // below add to them.
                    rowTmpold["SO_BINH_GN"] = Convert.ToDecimal(rowTmp["SUM_QUANTITY_WH"]) /
                       Convert.ToDecimal(rowTmp["CONVERSION_RATE"]);
                    rowTmpold["SAN_LUONG_GN"] = Convert.ToDecimal(rowTmp["SUM_QUANTITY_WH"]);
                   
                    rowTmpold["SUM_QUANTITY_WH"] = Convert.ToDecimal(rowTmpold["SUM_QUANTITY_WH"]) + Convert.ToDecimal(rowTmp["SUM_QUANTITY_WH"]);
                    rowTmpold["SO_LAN_LAY"] = Convert.ToInt32(rowTmpold["SO_LAN_LAY"]) + 1;
                    rowTmpold["SUM_SO_BINH"] = Convert.ToDecimal(rowTmpold["SUM_QUANTITY_WH"]) /
                    Convert.ToDecimal(rowTmpold["CONVERSION_RATE"]);
                    // Average quantity per purchase, e.g. 48 kg over 3 purchases gives 16.
                    rowTmpold["BQ_1_LAN"] = Convert.ToDecimal(rowTmpold["SUM_QUANTITY_WH"]) /
                        Convert.ToDecimal(rowTmpold["SO_LAN_LAY"]);

                    rowTmpold["SO_QUANG"] = Convert.ToInt32(rowTmpold["SO_LAN_LAY"]) - 1;
                    // For the second and third purchase the cycle is the latest gap; from the
                    // fourth on it keeps the smallest gap so far. Gaps 30, 20, 25 and 18 give 30,
                    // 20, 20 and 18.
                    if (Convert.ToInt32(rowTmpold["SO_LAN_LAY"]) > 3)
                    {
                        if (Convert.ToDecimal(rowTmpold["KHOANG_CHU_KY"]) >
                        Convert.ToDecimal((Convert.ToDateTime(rowTmp["TRAN_DATE"]) - Convert.ToDateTime(rowTmpold["TIME_END"])).Days))
                        {
                            rowTmpold["KHOANG_CHU_KY"] = (Convert.ToDateTime(rowTmp["TRAN_DATE"]) - Convert.ToDateTime(rowTmpold["TIME_END"])).Days;
                        }
                    }
                    else
                    {
                        rowTmpold["KHOANG_CHU_KY"] = (Convert.ToDateTime(rowTmp["TRAN_DATE"]) - Convert.ToDateTime(rowTmpold["TIME_END"])).Days;
                    }
                    // TIME_END moves only after the gap was measured from its old value; swapping
                    // these lines would make every gap 0.
                    rowTmpold["TIME_END"] = rowTmp["TRAN_DATE"];
                    // Prediction starts from the latest purchase, e.g. a cycle of 18 days puts
                    // TIME_CHU_KY 18 days after it.
                    rowTmpold["TIME_CHU_KY"] = Convert.ToDateTime(rowTmpold["TIME_END"]).AddDays(Convert.ToInt32(rowTmpold["KHOANG_CHU_KY"]));
                    rowTmpold["NUM_CHU_KY"] = (Convert.ToDateTime(rowTmpold["TIME_CHU_KY"]) - serverdatetime).Days;
                    // Days from the first to the latest purchase, used as the total span for
                    // NGAY_LO.
                    rowTmpold["TIME_KHOANG"] = (Convert.ToDateTime(rowTmpold["TIME_END"]) - Convert.ToDateTime(rowTmpold["TIME_START"])).Days;
                    if (Convert.ToInt32(rowTmpold["SO_QUANG"]) > 0)
                    {
                        // NGAY_LO is the average days per gap. For example, a span of 60 days with
                        // 3 purchases (2 gaps) gives 30. NGAY_BINH divides that by the bottles per
                        // purchase, BQ_1_LAN over the rate. For example, 30 / (24 / 12) = 15.
                        rowTmpold["NGAY_LO"] = Convert.ToDecimal(rowTmpold["TIME_KHOANG"]) / Convert.ToDecimal(rowTmpold["SO_QUANG"]);
                        rowTmpold["NGAY_BINH"] = Convert.ToDecimal(rowTmpold["NGAY_LO"]) / (Convert.ToDecimal(rowTmpold["BQ_1_LAN"]) / Convert.ToDecimal(rowTmpold["CONVERSION_RATE"]));
                    }
                    rowTmpold.EndEdit();
                }
            }
            // Marks all added and edited rows as unchanged once the folding is done.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
      
    }
    #endregion
}

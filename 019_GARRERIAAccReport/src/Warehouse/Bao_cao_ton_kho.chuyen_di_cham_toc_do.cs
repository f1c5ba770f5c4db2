/*
 * Builds a slow-moving stock report that spreads warehouse quantities and amounts across columns,
 * one set per month of the period or per row of a configured lookup table, and adds how many days
 * have passed since each item last moved. CalculateReport sums opening balances and movements from
 * the database into TMP, groups them into Template_Table_Tmp, adds one computed column per measure
 * and cross-tab key, and stamps each row with its latest transaction date. Prepare and UpdateField
 * read crosstabtable, crosstabledata and crosstabidfield, which only CalculateReport fills, and
 * use them to show, name and order the per-key columns in sys_reportfield.
 */
#region
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using Functions = GARRERIA.Base.Utilities.Functions;
#endregion
namespace GARRERIA.AccReport.Warehouse
{
    /// <summary>
    /// Report whose measure columns are split by a cross-tab key: the month, or the key column of
    /// the table named by the CROSS_TAB_TABLE_NAME setting.
    /// </summary>
    [Serializable()]
    public class Rpt_WarehouseSlowTranferCrossTab:GARRERIAReport
    {
        /// <summary>
        /// fieldlist and fieldlistgroup hold the SQL select and group-by column lists. Each starts
        /// with a comma or is empty until the unit columns are put in front.
        /// </summary>
        string fieldlist = string.Empty, fieldlistgroup = string.Empty;
        /// <summary>
        /// Key lists built for the in-memory grouping. They leave out UNIT_ID_ACTUAL, so rows that
        /// differ only in that column are merged.
        /// </summary>
        string fieldlist1 = string.Empty, fieldlistgroup1 = string.Empty;
	    /// <summary>
	    /// Either the literal MONTH or the name of a lookup table whose rows become the cross-tab
	    /// keys.
	    /// </summary>
	    string crosstabtablename;
	    string crosstabidfield;
        /// <summary>
        /// crosstabtable holds every possible key, used for hiding and naming columns.
        /// crosstabledata holds the keys considered for display, with ACTIVE marking the ones that
        /// get columns.
        /// </summary>
        DataTable crosstabtable;
        DataTable crosstabledata;
	    /// <summary>
	    /// Counts the visible per-key columns that UpdateField turns on. Prepare uses the count to
	    /// pick Num_File_Report.
	    /// </summary>
	    int numfield;
        /// <summary>
        /// Comma-separated ITEM_OP_ID values from the report config. When it is empty, the
        /// transfer-date query is not limited by operation.
        /// </summary>
        string itemopidlist = string.Empty;

        public Rpt_WarehouseSlowTranferCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao,garreriaMain)
        {
        }

        /// <summary>
        /// Fills Template_Table_Tmp with one row per unit and group key. It holds the four summed
        /// measures, the per-key computed columns, the last movement date and the days elapsed
        /// since then.
        /// </summary>
        public override void CalculateReport()
        {
            fieldlist = string.Empty;
            fieldlistgroup = string.Empty;
            DataColumn datacol;
            // Each non-empty group field is uppercased and appended with a leading comma. For
            // example, {"item_id", ""} gives ",ITEM_ID".
            for (int i = 0; i < Group_Field.Length; i++)
            {
                string fieldname = Group_Field[i].ToUpper().Trim();
                if (fieldname != string.Empty)
                {
                    fieldlist = fieldlist + ","+fieldname;
                    fieldlistgroup = fieldlistgroup + "," + fieldname;
                }
            }
            // If either config lookup throws, the exception is dropped and the field keeps the
            // value it already had.
            try
            {
                crosstabtablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
                itemopidlist = Sys_Report_Config.GetConfigValue("ITEM_OP_ID").ToString();
            }
            catch
            {
            }
            // For a month cross-tab, SQL returns the month number as a column named MONTH.
            // fieldlist1 refers to it by that alias, because the grouping runs on the loaded table
            // rather than in SQL.
            if (crosstabtablename == "MONTH")
            {
                fieldlist = fieldlist + ",MONTH(TRAN_DATE) AS MONTH";
                fieldlistgroup = fieldlistgroup + ",MONTH(TRAN_DATE)";

                fieldlist1 = "UNIT_ID_WH,UNIT_ID_EXTRA" + fieldlist.Replace("MONTH(TRAN_DATE) AS MONTH", "MONTH");
                fieldlistgroup1 = "UNIT_ID_WH,UNIT_ID_EXTRA" + fieldlistgroup;
            }
            else
            {
                // For a table cross-tab, only ACTIVE=1 rows of the table are loaded as candidate
                // keys. The table's key column is added to the grouping, so every row carries its
                // key value.
                crosstabidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstabtablename);
                crosstabledata = GARRERIAMain.TableManager.LoadTableWithFilter(crosstabtablename, "ACTIVE=1");
                if (crosstabidfield != string.Empty)
                {
                    fieldlist = fieldlist + "," + crosstabidfield;
                    fieldlistgroup = fieldlistgroup + "," + crosstabidfield;
                }

                fieldlist1 = "UNIT_ID_WH,UNIT_ID_EXTRA" + fieldlist ;
                fieldlistgroup1 = "UNIT_ID_WH,UNIT_ID_EXTRA" + fieldlistgroup;
            }
            // Unit columns go in front. With the ",ITEM_ID" example and a month cross-tab,
            // fieldlist becomes "UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA,ITEM_ID,MONTH(TRAN_DATE)
            // AS MONTH" and fieldlist1 becomes "UNIT_ID_WH,UNIT_ID_EXTRA,ITEM_ID,MONTH".
            fieldlist = "UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA"+fieldlist;
            fieldlistgroup = "UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA" + fieldlistgroup;
            //------------------------------------------------------
            //Load so du nguyen nam
            string strSql;
            // Opening balance as of DayStartOfFirstYear. This query and the next two load into the
            // same TMP table, and the combined rows are summed together by the grouping step
            // further down.
            strSql =
                "select  sum(QUANTITY) as QUANTITY, sum(QUANTITY_EXTRA) as QUANTITY_EXTRA, sum(AMOUNT) as AMOUNT, sum(AMOUNT_EXTRA) as AMOUNT_EXTRA,  " + fieldlist + " from WAREHOUSE_BALANCE_VIEW where WAREHOUSE_ID <> '' AND ITEM_ID <> '' and " +
                FilterString + " and TRAN_DATE = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                " group by " + fieldlistgroup;
            var cmdSql = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cmdSql, DataSet, "TMP");

            //Load bien dong khong phai chuyen kho
            strSql =
                "select  sum(QUANTITY) as QUANTITY, sum(QUANTITY_EXTRA) as QUANTITY_EXTRA, sum(AMOUNT) as AMOUNT, sum(AMOUNT_EXTRA) as AMOUNT_EXTRA,  " + fieldlist + " from WAREHOUSE_VIEW where ISSUE_RECEIVE='N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' and " +
                FilterString + " and TRAN_DATE BETWEEN " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                " and " + Functions.ParseDate(ReportPeriod.DayEnd) + " group by " + fieldlistgroup;
            cmdSql = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cmdSql, DataSet, "TMP");

            //Load bien dong phai chuyen kho
            strSql =
                "select  sum(QUANTITY * (-1)) as QUANTITY, sum(QUANTITY_EXTRA* (-1)) as QUANTITY_EXTRA, sum(AMOUNT* (-1)) as AMOUNT, sum(AMOUNT_EXTRA* (-1)) as AMOUNT_EXTRA,  " + fieldlist + " from WAREHOUSE_VIEW where ISSUE_RECEIVE='X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' and " +
                FilterString + " and TRAN_DATE BETWEEN " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                " and " + Functions.ParseDate(ReportPeriod.DayEnd) + " group by " + fieldlistgroup;
            cmdSql = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cmdSql, DataSet, "TMP");

            // When the system variable is set, the secondary unit is replaced by the main unit.
            // This must happen before grouping, because UNIT_ID_EXTRA is a grouping key and
            // UNIT_ID_ACTUAL is not.
            if ((bool) GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
            {
                //Gan don vi chuyen doi bang don vi chinh
                foreach (DataRow dr in DataSet.Tables["TMP"].Rows)
                {
                    dr["UNIT_ID_EXTRA"] = dr["UNIT_ID_ACTUAL"];
                }
            }
            // Rows.Find needs a primary key. Setting it on field_id lets the report-field row for
            // each measure be looked up by name.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] {sys_reportfield.DataTable.Columns["field_id"]};
            foreach (DataRow dr in DataSet.Tables["TMP"].Rows)
            {
                // A measure whose report field is hidden is zeroed in every loaded row, so hidden
                // measures carry no values into the grouped table. QUANTITY is never zeroed here.
                DataRow row = sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
                if (row != null && (short) row["visible"] == 0)
                {
                    dr["QUANTITY_EXTRA"] = 0;
                }
                row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
                if (row != null && (short) row["visible"] == 0)
                {
                    dr["AMOUNT"] = 0;
                }
                row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
                if (row != null && (short) row["visible"] == 0)
                {
                    dr["AMOUNT_EXTRA"] = 0;
                }
            }
            // GroupTable receives TMP, the target table Template_Table_Tmp, the key list
            // fieldlist1 and the four measure columns. All later steps read Template_Table_Tmp.
            Functions.GroupTable(DataSet, "TMP", Template_Table_Tmp, fieldlist1,
                                               "QUANTITY,QUANTITY_EXTRA,AMOUNT,AMOUNT_EXTRA");
            if (crosstabtablename == "MONTH")
            {
                // MONTH_ID is the month number padded to two digits, so 3 becomes "03". This
                // matches the keys generated for crosstabledata below.
                DataColumn datacol1 = new DataColumn("MONTH_ID", typeof (string));
                datacol1.DefaultValue = string.Empty;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(datacol1);
                foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    row["MONTH_ID"] = row["MONTH"].ToString().PadLeft(2, '0');
                }

                //tao bang MONTH theo thoi gian thuc te
                crosstabledata = new DataTable();
                datacol = new DataColumn("MONTH_ID", typeof (string));
                crosstabledata.Columns.Add(datacol);
                datacol = new DataColumn("MONTH_NAME", typeof (string));
                crosstabledata.Columns.Add(datacol);
                datacol = new DataColumn("ACTIVE", typeof (Int16));
                crosstabledata.Columns.Add(datacol);
                crosstabledata.PrimaryKey = new DataColumn[] {crosstabledata.Columns["MONTH_ID"]};
                // m counts the month boundaries between DayStart and DayEnd. A period from
                // November to the following February gives m = 3, so the loop produces "11", "12",
                // "01" and "02".
                int m = ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year*12 - ReportPeriod.DayStart.Month -
                        ReportPeriod.DayStart.Year*12;
                for (int i = 0; i <= m; i++)
                {
                    DataRow datarow = crosstabledata.NewRow();
                    // MONTH_ID holds only the month number, so a period over twelve months
                    // repeats a key; the repeated month is skipped.
                    datarow["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                    datarow["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) +
                                            " - " + ReportPeriod.DayStart.AddMonths(i).Year;
                    // Month rows start with ACTIVE at 1, and UpdateField only shows keys whose
                    // ACTIVE is 1.
                    datarow["ACTIVE"] = 1;
                    if (crosstabledata.Rows.Find(datarow["MONTH_ID"]) == null)
                        crosstabledata.Rows.Add(datarow);
                    crosstabledata.AcceptChanges();
                }

                //Lap bang crosstab
                crosstabtable = crosstabledata.Copy();
                crosstabidfield = "MONTH_ID";
                crosstabtable.AcceptChanges();
                // Every month of the period gets four computed columns, even when it has no data.
                // Each column repeats its measure only on rows whose MONTH_ID matches; for
                // example, QUANTITY_03 is QUANTITY where MONTH_ID is '03' and 0 elsewhere.
                foreach (DataRow datarow in crosstabledata.Rows)
                {
                    datacol = new DataColumn("QUANTITY_" + datarow[crosstabidfield], typeof (decimal),
                                             "iif(" + crosstabidfield + "='" + datarow[crosstabidfield] +
                                             "',QUANTITY,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(datacol);

                    datacol = new DataColumn("QUANTITY_EXTRA_" + datarow[crosstabidfield], typeof (decimal),
                                             "iif(" + crosstabidfield + "='" + datarow[crosstabidfield] +
                                             "',QUANTITY_EXTRA,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(datacol);

                    datacol = new DataColumn("AMOUNT_" + datarow[crosstabidfield], typeof (decimal),
                                             "iif(" + crosstabidfield + "='" + datarow[crosstabidfield] +
                                             "',AMOUNT,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(datacol);

                    datacol = new DataColumn("AMOUNT_EXTRA_" + datarow[crosstabidfield], typeof (decimal),
                                             "iif(" + crosstabidfield + "='" + datarow[crosstabidfield] +
                                             "',AMOUNT_EXTRA,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(datacol);
                }
            }
            else
            {
                // A key gets columns only if at least one grouped row has that key and a nonzero
                // QUANTITY or AMOUNT. Keys with data only in the extra measures are left without
                // columns.
                foreach (DataRow datarow in crosstabledata.Rows)
                {
                    DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp],
                                               crosstabidfield + "='" + datarow[crosstabidfield] +
                                               "' AND (QUANTITY <> 0 OR AMOUNT<>0)", string.Empty,
                                               DataViewRowState.CurrentRows);
                    if (dv.Count > 0)
                    {
                        datacol = new DataColumn("QUANTITY_" + datarow[crosstabidfield], typeof (decimal),
                                                 "iif(" + crosstabidfield + "='" + datarow[crosstabidfield] +
                                                 "',QUANTITY,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(datacol);

                        datacol = new DataColumn("QUANTITY_EXTRA_" + datarow[crosstabidfield], typeof (decimal),
                                                 "iif(" + crosstabidfield + "='" + datarow[crosstabidfield] +
                                                 "',QUANTITY_EXTRA,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(datacol);

                        datacol = new DataColumn("AMOUNT_" + datarow[crosstabidfield], typeof (decimal),
                                                 "iif(" + crosstabidfield + "='" + datarow[crosstabidfield] +
                                                 "',AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(datacol);

                        datacol = new DataColumn("AMOUNT_EXTRA_" + datarow[crosstabidfield], typeof (decimal),
                                                 "iif(" + crosstabidfield + "='" + datarow[crosstabidfield] +
                                                 "',AMOUNT_EXTRA,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(datacol);
                    }
                    else
                    {
                        // ACTIVE 0 makes UpdateField skip this key, so no report field is shown
                        // for a key that has no columns.
                        datarow["ACTIVE"] = 0;
                    }
                }
                crosstabledata.AcceptChanges();
                // For a table cross-tab, crosstabtable comes from LoadTableDefinition rather than
                // the ACTIVE-filtered rows. UpdateField hides fields for its rows and looks up key
                // display names through it.
                crosstabtable = GARRERIAMain.TableManager.LoadTableDefinition(crosstabtablename);
            }
            //Bo sung cac cot so ngay chuyen kho
            //Tim ngay chuyen kho gan nhat
            datacol = new DataColumn("ISSUE_TRAN_DATE", typeof(DateTime));
            // Rows with no movement date keep DateTime.MinValue here. Their DAYS_NUMBER is set
            // from the period span below instead.
            datacol.DefaultValue = DateTime.MinValue;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(datacol);

            datacol = new DataColumn("DAYS_NUMBER", typeof(decimal));
            datacol.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(datacol);

            // Latest 'X' movement date per item up to DayEnd. When ITEM_OP_ID is configured, only
            // those operations count; PopulateString builds the value list used with IN.
            if (itemopidlist != string.Empty)
            {
                strSql = "SELECT ITEM_ID, MAX(TRAN_DATE) AS TRAN_DATE FROM WAREHOUSE WHERE TRAN_DATE <= " +
                         Functions.ParseDate(ReportPeriod.DayEnd) + " AND ITEM_OP_ID IN " +
                         Functions.PopulateString(itemopidlist) + " and " + FilterString + " AND ISSUE_RECEIVE = 'X' GROUP BY ITEM_ID ";
            }
            else
            {
                strSql = "SELECT ITEM_ID, MAX(TRAN_DATE) AS TRAN_DATE FROM WAREHOUSE WHERE TRAN_DATE <= " +
                         Functions.ParseDate(ReportPeriod.DayEnd) + " and " + FilterString +
                         " AND ISSUE_RECEIVE = 'X' GROUP BY ITEM_ID ";
            }
            cmdSql = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cmdSql, DataSet, "TMP_ISSUE");

            // Latest 'N' movement date per item, appended to the same TMP_ISSUE table. An item can
            // therefore have up to two rows there.
            strSql = "SELECT ITEM_ID, MAX(TRAN_DATE) AS TRAN_DATE FROM WAREHOUSE WHERE TRAN_DATE <= " +
                         Functions.ParseDate(ReportPeriod.DayEnd) + " and " + FilterString +
                         " AND ISSUE_RECEIVE = 'N' GROUP BY ITEM_ID ";
            cmdSql = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cmdSql, DataSet, "TMP_ISSUE");

            DataView dview = null;
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Sorting by TRAN_DATE descending picks the later of the two dates. If the last
                // 'X' movement was 10 days before DayEnd and the last 'N' movement was 3 days
                // before, DAYS_NUMBER is 3.
                dview = new DataView(DataSet.Tables["TMP_ISSUE"], "ITEM_ID = '" + row["ITEM_ID"].ToString() + "'",
                                     "TRAN_DATE DESC", DataViewRowState.CurrentRows);
                if (dview.Count > 0)
                {
                    row["ISSUE_TRAN_DATE"] = dview[0]["TRAN_DATE"];
                    row["DAYS_NUMBER"] = (ReportPeriod.DayEnd - (DateTime) row["ISSUE_TRAN_DATE"]).TotalDays;
                }
                else
                {
                    // An item with no movement up to DayEnd is treated as idle for the whole span
                    // from DayStartOfFirstYear to DayEnd.
                    row["DAYS_NUMBER"] =
                        (ReportPeriod.DayEnd - ReportPeriod.DayStartOfFirstYear).TotalDays;
                }
            }
        }

        /// <summary>
        /// Prepare sets the summary print style, then rearranges the report fields.
        /// </summary>
        public override void Prepare()
        {
            Print_Style = "SUMMARY";
            base.Prepare();

            // The field_id key lets Rows.Find work below. The key is cleared again at the end of
            // Prepare.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] {sys_reportfield.DataTable.Columns["field_id"]};

            int num_of_mandetory = 0;
            int order = 0;

            // The first visible measure fixes the starting order, and each later visible measure
            // is renumbered to follow it. With QUANTITY at 20, QUANTITY_EXTRA hidden and AMOUNT
            // visible, AMOUNT becomes 21.
            DataRow row = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (row != null && (short) row["visible"] == 1)
            {
                order = (int) row["field_order"];
                num_of_mandetory++;
            }

            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
            if (row != null && (short) row["visible"] == 1)
            {
                num_of_mandetory++;
                if (order > 0)
                {
                    order++;
                    row["field_order"] = order;
                }
                else
                {
                    order = (int) row["field_order"];
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null && (short) row["visible"] == 1)
            {
                num_of_mandetory++;
                if (order > 0)
                {
                    order++;
                    row["field_order"] = order;
                }
                else
                {
                    order = (int) row["field_order"];
                }
            }
            // AMOUNT_EXTRA is renumbered only when an earlier measure already set the order;
            // otherwise its own field_order is left as is.
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null && (short) row["visible"] == 1)
            {
                num_of_mandetory++;
                if (order > 0)
                {
                    order++;
                    row["field_order"] = order;
                }
            }
            bool multicol = false;
            // With exactly one visible measure, each key's column is labelled by the key itself.
            // Otherwise the columns are grouped under one header per key.
            if (num_of_mandetory == 1)
            {
                multicol = true;
            }
            numfield = 0;
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (row != null)
            {
                UpdateField("QUANTITY", row, multicol);
            }
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
            if (row != null)
            {
                UpdateField("QUANTITY_EXTRA", row, multicol);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null)
            {
                UpdateField("AMOUNT", row, multicol);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null)
            {
                UpdateField("AMOUNT_EXTRA", row, multicol);
            }
            // More than 39 visible per-key columns sets Num_File_Report to 4 outright. The lower
            // thresholds only raise it: 3 visible measures times 5 active keys is 15, which gives
            // at least 2.
            if (numfield > 39)
            {
                Num_File_Report = 4;
            }
            else if (numfield > 25)
            {
                if (Num_File_Report < 3)
                {
                    Num_File_Report = 3;
                }
            }
            else if (numfield > 10)
            {
                if (Num_File_Report < 2)
                {
                    Num_File_Report = 2;
                }
            }
            sys_reportfield.DataTable.PrimaryKey = null;
        }
        
        /// <summary>
        /// For one measure, hides every fieldname_key report field, then shows and configures the
        /// fields for keys with ACTIVE 1. It copies the measure's visibility, width, decimals and
        /// sum flag, then saves through sys_reportfield.
        /// </summary>
        void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // This loop runs over crosstabtable, the full key set. Fields for keys missing from
            // crosstabledata, or inactive there, end up hidden.
            for (int j = 0;j<crosstabtable.Rows.Count;j++)
            {
                DataRow row1 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabtable.Rows[j][crosstabidfield]);
                if (row1 != null)
                {
                    row1["visible"] = 0;
                }
            }

            for (int j = 0; j < crosstabledata.Rows.Count; j++)
            {
                // ACTIVE is cast to short, so the ACTIVE column in crosstabledata must hold Int16
                // values.
                if ((short) crosstabledata.Rows[j]["ACTIVE"] == 1)
                {
                    DataRow row1 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[j][crosstabidfield]);
                    if (row1 != null)
                    {
                        // numfield counts a key column only when its measure is visible.
                        if ((short) row["visible"] == 1)
                        {
                            numfield++;
                        }
                        if (onlyone)
                        {
                            row1["visible"] = row["visible"];
                            row1["field_width"] = row["field_width"];
                            row1["decimal_digit"] = row["decimal_digit"];
                            row1["is_sum"] = row["is_sum"];
                            row1["field_group_id"] = "";
                            // Single-measure layout: the column is named after the key's display
                            // value from crosstabtable, and it has no group.
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row1["field_id"],
                                                            GARRERIAMain.TableManager.GetRowValue(crosstabtable,
                                                                                                   crosstabtablename,
                                                                                                   crosstabledata.
                                                                                                       Rows[j][
                                                                                                           crosstabidfield
                                                                                                           ].ToString())
                                        );
                            // Each key moves the order by 6, and visible measures have consecutive
                            // orders. Columns of one key therefore stay together: with QUANTITY at
                            // 20 and AMOUNT at 21, key 0 gets 32 and 33, and key 1 gets 38 and 39.
                            row1["field_order"] = (int) row["field_order"] + (j + 1)*6+6;
                        }
                        else
                        {
                            row1["visible"] = row["visible"];
                            row1["field_width"] = row["field_width"];
                            row1["decimal_digit"] = row["decimal_digit"];
                            row1["is_sum"] = row["is_sum"];
                            // Multi-measure layout: the group id is j + 2 and the group header
                            // shows the key's display value. Each column keeps its measure's own
                            // display name.
                            row1["field_group_id"] = Convert.ToString(j + 2);
                            GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, row1["FIELD_GROUP_ID"],
                                                                 GARRERIAMain.TableManager.GetRowValue(
                                                                     crosstabtable, crosstabtablename,
                                                                     crosstabledata.Rows[j][crosstabidfield].
                                                                         ToString()));
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row1["field_id"],
                                                            GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID,
                                                                                                   row["FIELD_ID"]));
                            row1["field_order"] = (int) row["field_order"] + (j + 1)*6+6; ;
                        }
                    }
                }
            }
            sys_reportfield.UpdateData();
        }
    }
}

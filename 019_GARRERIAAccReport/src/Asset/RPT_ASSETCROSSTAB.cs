/*
 * Builds a depreciation cross-tab from ASSET_DEP_VIEW for the report period, with one AMOUNT_<key>
 * column for each value of the dimension named by the CROSS_TAB_TABLE_NAME config value. For
 * MONTH, each row's amount is copied into its month's column and the table is then grouped by
 * asset. For other tables, each column is an expression column over TOTAL. CalculateReport leaves
 * crosstablename, crosstable, crosstabledata and crossidfield set, and Prepare reads them through
 * UpdateField to show, order and label the matching AMOUNT_<key> report fields. If Prepare runs
 * while those tables are still null, it skips UpdateField. The count of shown columns also raises
 * Num_File_Report.
 */
using System;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;


namespace GARRERIA.AccReport.Asset
{
    public class RPT_ASSETCROSSTAB : GARRERIA.ReportBase.GARRERIAReport
    {

        #region Thuoc tinh

        /// <summary>
        /// Dimension name taken from config: "MONTH", "QUARTER", "DAY", empty, or a table name that
        /// TableManager resolves to a key column.
        /// </summary>
        private string crosstablename;
        /// <summary>
        /// Keys present in the period; each row becomes one AMOUNT_&lt;key&gt; column and one
        /// report field to show.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Full list of keys for the dimension; UpdateField hides the field of every key in it, and
        /// display names are looked up in it.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Key column name shared by crosstable and crosstabledata; its values form the suffix of
        /// the AMOUNT_ column names.
        /// </summary>
        private string crossidfield;
        /// <summary>
        /// Visible cross-tab fields counted by UpdateField, used by Prepare to choose
        /// Num_File_Report.
        /// </summary>
        private int numfield;
        
        #endregion


        public RPT_ASSETCROSSTAB(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        public override void CalculateReport()
        {
            // QUARTER and MONTH use a query that also returns MONTH(DAY_START) and the raw AMOUNT;
            // every other value uses the per-asset summary query.
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            if (crosstablename == "QUARTER" || crosstablename == "MONTH")
            {
                // AMOUNT and DAY_START are in the GROUP BY, so rows stay split by period, and the
                // month loop below can spread each row's AMOUNT into its own column. Only periods
                // lying wholly between DayStart and DayEnd are read.
                String strSQL = "SELECT MONTH(DAY_START) as MONTH,ASSET_NO,ASSET_ID,[DESCRIPTION],PURCHASE_DATE,"
              + @"
             VALUE_ORIG,DEP_RATE,PR_DETAIL_ID,EFFECTIVE_DATE,PR_DETAIL_NAME,DEP_VALUE_CURRENT,REMAIN_VALUE_CURRENT,AMOUNT,
             sum(AMOUNT) as TOTAL
             FROM ASSET_DEP_VIEW
             Where  DAY_START >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + @" and DAY_END <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @"group by ASSET_NO,ASSET_ID,[DESCRIPTION],PURCHASE_DATE,PR_DETAIL_ID,USE_DATE,AMOUNT,DAY_START,
             VALUE_ORIG,DEP_RATE,EFFECTIVE_DATE,PR_DETAIL_NAME,DEP_VALUE_CURRENT,REMAIN_VALUE_CURRENT";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            }
            else
            {
                // Without the month, rows are grouped per asset and PR_KEY, so TOTAL is the
                // depreciation summed over the whole report period; the expression columns added
                // below read it.
                String strSQL = "SELECT  ASSET_NO,ASSET_ID,[DESCRIPTION],PURCHASE_DATE,"
                + @"
             VALUE_ORIG,DEP_RATE,PR_DETAIL_ID,PR_KEY,EFFECTIVE_DATE,PR_DETAIL_NAME,DEP_VALUE_CURRENT,REMAIN_VALUE_CURRENT,
             sum(AMOUNT) as TOTAL
             FROM ASSET_DEP_VIEW
              Where  DAY_START >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + @" and DAY_END <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @"group by ASSET_NO,ASSET_ID,[DESCRIPTION],PURCHASE_DATE,PR_DETAIL_ID,PR_KEY,
             VALUE_ORIG,DEP_RATE,EFFECTIVE_DATE,PR_DETAIL_NAME,DEP_VALUE_CURRENT,REMAIN_VALUE_CURRENT";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            }
            int digit_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            //Tao cac truong mo dong
            if (crosstablename != string.Empty && crosstablename != "DAY")
            {
                if (crosstablename == "MONTH")
                {

                    // The month number padded to two digits (3 becomes "03"), so it matches both
                    // the crosstabledata keys and the column names such as AMOUNT_03.
                    DataColumn dc = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    dc.DefaultValue = string.Empty;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        dr["MONTH_ID"] = dr["MONTH"].ToString().PadLeft(2, '0');
                    }
                    crosstabledata = new DataTable();
                    dc = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dc);
                    dc = new DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dc);
                    // The primary key lets Rows.Find below skip a month number that is already
                    // listed.
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };
                        // Counts month steps between start and end. For example, month 11 of one
                        // year to month 2 of the next gives (2 + 12·(Y+1)) − (11 + 12·Y) = 3, so
                        // the loop runs for i = 0..3, covering four months.
                        int Device = (ReportPeriod.DayEnd.Month + (ReportPeriod.DayEnd.Year * 12))
                             - (ReportPeriod.DayStart.Month + (ReportPeriod.DayStart.Year * 12));
                        string strField = "";
                    for (int i = 0; i <= Device; i++)
                    {
                        // Keys hold only the month number, so in a period longer than twelve
                        // months a repeated month is skipped. Its column then collects rows from
                        // every year, while its name carries the year of its first occurrence.
                        if (crosstabledata.Rows.Find(Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0')) != null)
                            continue;
                        DataRow dr = crosstabledata.NewRow();
                        dr["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // The caption is the month name from ReportPeriod.GetMonth, followed by "
                        // - " and the year.
                        dr["MONTH_NAME"] = GARRERIA.Base.Systems.ReportPeriod.GetMonth(this.GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;
                        crosstabledata.Rows.Add(dr);
                        crosstabledata.AcceptChanges();
                    }
                    // For MONTH there is no separate dimension table, so a copy of the present
                    // months serves as crosstable for UpdateField.
                    crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";
                    foreach (DataRow dr in crosstabledata.Rows)
                    {
                        // One decimal column per month. A row gets its own AMOUNT in the column of
                        // its MONTH_ID and 0 in every other one, and strField collects the names
                        // as "AMOUNT_03,AMOUNT_04,".
                        dc = new DataColumn("AMOUNT_" + dr[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                        string str = "";
                        str = "AMOUNT_" + dr[crossidfield];
                        strField = strField + str + ",";
                        foreach (DataRow dr2 in DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            if (dr2["MONTH_ID"].ToString() == dr[crossidfield].ToString())
                                dr2["AMOUNT_" + dr[crossidfield]] = dr2["AMOUNT"];
                            else
                                dr2["AMOUNT_" + dr[crossidfield]] = 0;

                        }
                    }
                    // GroupTable is given ASSET_NO,ASSET_ID as key columns and the month columns
                    // plus TOTAL as value columns, and writes back into the same table, so the
                    // split month rows collapse per asset.
                    Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ASSET_NO,ASSET_ID", strField + "TOTAL");
                   
                }
                else
                    if (crosstablename != "QUARTER")
                    {
                        // Reached only for a table name other than DAY, QUARTER or empty; QUARTER
                        // gets no cross-tab columns and leaves crosstable and crosstabledata
                        // unset.
                        crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                        // Distinct keys used in the view under the report filter and period, in
                        // key order, become the columns.
                        String strSQLCROSS = "select distinct " + crossidfield + " from ASSET_DEP_VIEW  where " + FilterString;
                        strSQLCROSS += " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd);
                        strSQLCROSS += " order by " + crossidfield;
                        DbCommand cmdcross = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCROSS);
                        crosstabledata = GARRERIAMain.DbMain.LoadDataTable(cmdcross, crosstablename);
                        foreach (DataRow dr in crosstabledata.Rows)
                        {
                            // An expression column shows TOTAL where the row's key equals this
                            // key, otherwise 0. Quotes in the key are doubled, so the literal
                            // stays valid inside the expression.
                            DataColumn dc = new DataColumn("AMOUNT_" + dr[crossidfield], System.Type.GetType("System.Decimal"),
                                "iif(" + crossidfield + "='" + dr[crossidfield].ToString().Replace("'", "''") + "',TOTAL,0)");
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                        }
                        // The full table definition supplies the display names that UpdateField
                        // writes as captions.
                        crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                    }
            }
        }

        public override void Prepare()
        {
            // The base call comes first; the primary key on field_id then lets the rows be found
            // by field name.
            base.Prepare();
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            // currentorder starts at 0, so when AMOUNT is visible the else branch takes AMOUNT's
            // field_order and count becomes 1.
            int count = 0, currentorder = 0;

            DataRow row;

            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null && (short)row["visible"] == 1)
            {
                count++;
                if (currentorder > 0)
                {
                    currentorder++;
                    row["field_order"] = currentorder;
                }
                else
                {
                    currentorder = (int)row["field_order"];
                }
            }
            // onlyone is therefore true exactly when the AMOUNT field exists and is visible.
            bool onlyone = false;
            if (count == 1)
                onlyone = true;
            
            numfield = 0;
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            // Skipped when CalculateReport left the cross tables null, as for DAY, QUARTER or an
            // empty dimension name.
            if (row != null && crosstable != null && crosstabledata != null)
                UpdateField("AMOUNT", row, onlyone);

            
            // The key is removed once the lookups are done.
            sys_reportfield.DataTable.PrimaryKey = null;
            
            // More than 39 columns always sets 4 files, more than 25 raises it to at least 3, and
            // more than 10 to at least 2. For example, twelve month columns give at least 2.
            if (numfield > 39)
            {
                Num_File_Report = 4;
            }
            else
                if (numfield > 25)
                {
                    if (Num_File_Report < 3)
                        Num_File_Report = 3;
                }
                else
                    if (numfield > 10)
                    {
                        if (Num_File_Report < 2)
                            Num_File_Report = 2;
                    }
        }

        /// <summary>
        /// Hàm cập nhật field
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            //Cập nhật trên bảng system cập nhật visible=0
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                // Every AMOUNT_<key> field of the dimension is hidden first, so keys with no data
                // in the period stay hidden.
                DataRow r2 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield] + "");
                if (r2 != null)
                {
                    r2["visible"] = 0;
                }
            }

            //Cập nhật field thỏa điều kiện crospatb field với visible=1
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                // Fields for keys that have data take AMOUNT's visibility, width, decimals and
                // is_sum; a key with no field row in sys_reportfield is skipped.
                DataRow r2 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield] + "");
                if (r2 != null)
                {
                    // Columns are counted only while the AMOUNT template field itself is visible.
                    if ((short)row["visible"] == 1)
                        numfield++;
                    // With AMOUNT visible, each column is ungrouped and captioned with its key's
                    // name. Otherwise each column gets its own group (i + 2), with the key's name
                    // as the group caption and AMOUNT's caption as the field caption.
                    if (onlyone)
                    {
                        r2["visible"] = row["visible"];
                        r2["field_width"] = row["field_width"];
                        r2["decimal_digit"] = row["decimal_digit"];
                        r2["is_sum"] = row["is_sum"];
                        r2["field_group_id"] = string.Empty;
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, r2["field_id"],
                            GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString())); //Ghi tên field cross tab vào resource
                        // Columns are placed six apart after AMOUNT: with AMOUNT at order 10, i =
                        // 0 gives 22 and i = 1 gives 28.
                        r2["field_order"] = (int)row["field_order"] + ((i + 1) * 6) + 6;
                    }
                    else
                    {
                        r2["visible"] = row["visible"];
                        r2["field_width"] = row["field_width"];
                        r2["decimal_digit"] = row["decimal_digit"];
                        r2["is_sum"] = row["is_sum"];
                        r2["field_group_id"] = System.Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, r2["FIELD_GROUP_ID"], //Ghi tên field cross tab vào resource
                            GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, r2["field_id"], //Ghi tên field cross tab vào resource
                            GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        r2["field_order"] = (int)row["field_order"] + ((i + 1) * 6) + 6;
                    }

                }
            }
            // Writes the changed visibility, widths and orders back through sys_reportfield.
            sys_reportfield.UpdateData();
        }

    }
}

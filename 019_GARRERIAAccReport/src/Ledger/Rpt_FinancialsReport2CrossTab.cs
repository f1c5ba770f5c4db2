/*
 * Builds a financial report whose amount columns C1 to C5 are spread into one column set per value
 * of a configured cross-tab dimension (month, organization, or a lookup table's key) and whose
 * detail lines are grouped under parent codes from the DM_EXPENSE table. CalculateReport runs the
 * base calculation, adds helper columns, and calls ProcessCrossTabData to create the per-key
 * columns. It then copies each row's amounts into its key's columns, repeats the base formula pass
 * until no rows are pending, and adds GROUP1/GROUP2 header rows. Prepare later renumbers the
 * visible C1 to C5 fields, and UpdateField shows, orders and names the per-key report fields. The
 * private fields carry the cross-tab state from CalculateReport to Prepare, so CalculateReport
 * must run first.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Ledger
{
    [Serializable]
	public class Rpt_FinancialsReport2CrossTab : Rpt_FinancialReport
    {
        /// <summary>
        /// DM_EXPENSE definition loaded once in the constructor; CheckExistsExpenseId and every
        /// expense name lookup read from it.
        /// </summary>
        DataTable mDmExpense = null;
        /// <summary>
        /// Cross-tab dimension read from the CROSS_TAB_TABLE_NAME setting: "MONTH", "DAY",
        /// "QUARTER", "DM_ORGANIZATION_JOB", or a table name whose key column becomes the
        /// dimension.
        /// </summary>
        string crosstablename=null;
        /// <summary>
        /// Holds one row per cross-tab key that actually occurs in the report data; each row yields
        /// five C1_key to C5_key columns.
        /// </summary>
        DataTable crosstabledata = null;
        /// <summary>
        /// Holds the full list of keys for the dimension; UpdateField uses it to hide every per-key
        /// field and to look up display names.
        /// </summary>
        DataTable crosstable = null;
        /// <summary>
        /// Column name holding the cross-tab key in both crosstabledata and crosstable (MONTH_ID,
        /// ORGANIZATION_ID, or the lookup table's key column).
        /// </summary>
        string crossidfield = null;
        /// <summary>
        /// Comma-separated list of columns to total when rows are grouped; it is seeded in
        /// CalculateReport and extended in ProcessCrossTabData.
        /// </summary>
        string sumfield = null;
        string groupfield = null;
        
        public Rpt_FinancialsReport2CrossTab(string ma_baocao, GARRERIAMain esoftMain)
            : base(ma_baocao, esoftMain)
        {
            mDmExpense = GARRERIAMain.TableManager.LoadTableDefinition("DM_EXPENSE"); 
        }

        public override void CalculateReport()
        {
            // Cleared before the base calculation so it does not see a cross-tab table left over
            // from an earlier run.
            crosstabdata = null;

            CalculationData();

            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            groupfield = Sys_Report_Config.GetConfigValue("GROUP_FIELD").ToString();

            DataTable dt = DataSet.Tables[Template_Table_Tmp];

            // Same setting as groupfield but trimmed; it is used as the column name of the code
            // that is grouped under parent codes.
            string i = Sys_Report_Config.GetConfigValue("GROUP_FIELD").ToString().Trim();
            // A non-zero value selects the branch that keeps GROUP_FIELD2 on header rows; zero
            // writes the parent code into the group column itself.
            short is_parent = Convert.ToInt16(Sys_Report_Config.GetConfigValue("IS_PARENT").ToString().Trim());

            // Adds helper columns for the two parent levels and their names; they default to empty
            // so rows that never get a parent still compare cleanly.
            DataColumn column = new DataColumn("GROUP_FIELD1", System.Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            dt.Columns.Add(column);

            column = new DataColumn("GROUP_FIELD2", System.Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            dt.Columns.Add(column);

            column = new DataColumn("FIELD_NAME", System.Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            dt.Columns.Add(column);

            column = new DataColumn("GROUP_FIELD_NAME1", System.Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            dt.Columns.Add(column);

            column = new DataColumn("GROUP_FIELD_NAME2", System.Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            dt.Columns.Add(column);

            // Every existing row starts as DETAIL; only the header rows added at the end are
            // marked GROUP1 or GROUP2, and the header filters test for DETAIL.
            column = new DataColumn("TYPE", System.Type.GetType("System.String"));
            column.DefaultValue = "DETAIL";
            dt.Columns.Add(column);
            
            if (crosstablename == "DM_ORGANIZATION_JOB")
            {
                // Expression column: a JOB_ID longer than six characters yields its first six
                // characters, and anything shorter or equal yields an empty string, which
                // ProcessCrossTabData then skips.
                column = new DataColumn("ORGANIZATION_JOB_ID", System.Type.GetType("System.String"), "iif(len(JOB_ID)>6,SUBSTRING(JOB_ID,1,6),'')");
                column.DefaultValue = "";
                dt.Columns.Add(column);
            }

            sumfield = string.Empty;            
			DataRow newRow = null;

            // Columns whose names start with EXTRA, or that are at most three characters long and
            // start with C (such as C1 to C5), are totalled during grouping.
            foreach (DataColumn col in DataSet.Tables[Template_Table_Tmp].Columns)
            {
                if ((col.ColumnName.Length >= 5 && col.ColumnName.Substring(0, 5) == "EXTRA")
                    || (col.ColumnName.Length <= 3 && col.ColumnName.Substring(0, 1) == "C"))
                {
                    sumfield = sumfield + col.ColumnName + ",";
                }
            }
            
            // Must run after sumfield is seeded, because it appends the per-key column names, and
            // before the row loop, which writes into those new columns.
            ProcessCrossTabData();
            
            ArrayList lstCacMaDaXuLy = new ArrayList();

			#region Tinh cac dong trong

            foreach (DataRow row in dt.Rows)
            {
                // An empty group setting leaves the parent and name columns at their empty
                // defaults.
                if (i.Length > 0)
                {
                    int length = row[i].ToString().Trim().Length;
                    if (length >= 3)
                    {
                        // Parents are formed by keeping a prefix and padding with zeros to the
                        // code's own length, and a parent is used only if it exists in DM_EXPENSE.
                        // Otherwise the code itself is kept. For example, with code 64211,
                        // GROUP_FIELD2 becomes 64200 and GROUP_FIELD1 becomes 64000 when both
                        // exist.
                        row["GROUP_FIELD2"] = CheckExistsExpenseId(row[i].ToString().Trim().Substring(0, 3).PadRight(length, '0')) ? row[i].ToString().Trim().Substring(0, 3).PadRight(length, '0') : row[i];
                        row["GROUP_FIELD1"] = CheckExistsExpenseId(row[i].ToString().Trim().Substring(0, 2).PadRight(length, '0')) ? row[i].ToString().Trim().Substring(0, 2).PadRight(length, '0') : row[i];
                        row["FIELD_NAME"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense, "DM_EXPENSE", row[i].ToString().Trim());
                        row["GROUP_FIELD_NAME1"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense, "DM_EXPENSE", row["GROUP_FIELD1"].ToString().Trim());
                        row["GROUP_FIELD_NAME2"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense, "DM_EXPENSE", row["GROUP_FIELD2"].ToString().Trim());
                        row["FONT_BOLD"] = 0;
                    }
                    else
                    {
                        // Codes shorter than three characters are report lines and not expense
                        // codes; they become their own parents, with a leading space, and take the
                        // report line's description.
                        row["GROUP_FIELD1"] = " " + row["ID_FIELD"];
                        row["GROUP_FIELD2"] = " " + row["ID_FIELD"];
                        row[i] = " " + row["ID_FIELD"];
                        row["FIELD_NAME"] = GARRERIAMain.ResourceManager.GetFinancialReportDescription(Report_ID, row["ID_FIELD"].ToString(), row["DESCRIPTION"].ToString());
                        row["GROUP_FIELD_NAME1"] = GARRERIAMain.ResourceManager.GetFinancialReportDescription(Report_ID, row["ID_FIELD"].ToString(), row["DESCRIPTION"].ToString());
                        row["GROUP_FIELD_NAME2"] = GARRERIAMain.ResourceManager.GetFinancialReportDescription(Report_ID, row["ID_FIELD"].ToString(), row["DESCRIPTION"].ToString());
                    }
                }

                // Copies C1 to C5 into the columns of the key that matches this row; keys with no
                // match keep the default of zero. For DM_ORGANIZATION_JOB the six-character
                // ORGANIZATION_JOB_ID is matched, and otherwise the row's own column named
                // crossidfield is matched.
                if (crosstabledata != null)
                foreach (DataRow row2 in crosstabledata.Rows)
                {
                    if (crosstablename == "DM_ORGANIZATION_JOB")
                    {
                        if (row["ORGANIZATION_JOB_ID"].ToString().Trim() == row2[crossidfield].ToString().Trim())
                        {
                            row["C1_" + row2[crossidfield].ToString()] = row["C1"];
                            row["C2_" + row2[crossidfield].ToString()] = row["C2"];
                            row["C3_" + row2[crossidfield].ToString()] = row["C3"];
                            row["C4_" + row2[crossidfield].ToString()] = row["C4"];
                            row["C5_" + row2[crossidfield].ToString()] = row["C5"];
                        }
                    }
                    else
                    {
                        if (row[crossidfield].ToString().Trim() == row2[crossidfield].ToString().Trim())
                        {
                            row["C1_" + row2[crossidfield].ToString()] = row["C1"];
                            row["C2_" + row2[crossidfield].ToString()] = row["C2"];
                            row["C3_" + row2[crossidfield].ToString()] = row["C3"];
                            row["C4_" + row2[crossidfield].ToString()] = row["C4"];
                            row["C5_" + row2[crossidfield].ToString()] = row["C5"];
                        }
                    }
                }

                // Rows without a ROW_FORMULA are final. Formula rows are left pending for the loop
                // below, and the list collects every ID_FIELD for it.
                lstCacMaDaXuLy.Add(((string)row["ID_FIELD"]).Trim());
                if (((string)row["ROW_FORMULA"]).Trim().Length == 0)
                    row["Done"] = true;
                else
                    row["Done"] = false;
            }

            DataView view = new DataView(dt, "Done=false", "ID_FIELD", DataViewRowState.CurrentRows);
            int count = 0;
            
            // Hands the key column and key table to the base class fields for the formula pass,
            // and clears the table again afterwards.
            base.crossidfield = crossidfield;
            this.crosstabdata = crosstabledata; 

            // The view is rebuilt after each pass so it only holds rows still marked Done=false.
            // The loop ends when none remain or after 100 passes.
            while (view.Count > 0 && count < 100)
            {
                TinhCacTruongCongThuc1(dt, view, lstCacMaDaXuLy);
                count++;
                view = new DataView(dt, "Done=false", "ID_FIELD", DataViewRowState.CurrentRows);
            }

            this.crosstabdata = null;
			#endregion

            #region PhatSinhMaChaCho1_2_3_4_5_KyTu

			if (groupfield != string.Empty)
			{
				// Called with ID_FIELD plus the group column as keys and sumfield as the columns
				// to total, writing back into the same table.
				Functions.GroupTableAllowZero(this.DataSet, Template_Table_Tmp, Template_Table_Tmp,
					"ID_FIELD," + groupfield, sumfield);

                if (is_parent != 0)
                {
                    Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, Template_Table_Tmp,
                        "ID_FIELD,DESCRIPTION,GROUP_FIELD1,GROUP_FIELD2,TYPE", sumfield);
                    // A row is bold when both parent levels are equal. For example, 64000 has
                    // 64000 as both its two-character and its three-character parent.
                    foreach (DataRow row in dt.Rows)
                        if (row["GROUP_FIELD1"].ToString().Trim() == row["GROUP_FIELD2"].ToString().Trim())
                            row["FONT_BOLD"] = 1;

                    Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TMP2",
                        "ID_FIELD,DESCRIPTION,GROUP_FIELD1,TYPE", sumfield);

                    // Adds one GROUP1 header for each DETAIL row in TMP2 whose first-level parent
                    // differs from its second-level parent and from its own code and exists in
                    // DM_EXPENSE. Values are copied by position from the TMP2 row.
                    foreach (DataRow rTemp in DataSet.Tables["TMP2"].Rows)
                    {
                        if (rTemp["TYPE"].ToString().Trim() == "DETAIL"
                            && rTemp["GROUP_FIELD1"].ToString().Trim() != rTemp["GROUP_FIELD2"].ToString().Trim()
                            && rTemp["GROUP_FIELD1"].ToString().Trim() != rTemp[i].ToString().Trim()
                            && CheckExistsExpenseId(rTemp["GROUP_FIELD1"].ToString().Trim()))
                        {
                            newRow = dt.NewRow();
                            newRow.ItemArray = rTemp.ItemArray;
                            newRow["GROUP_FIELD2"] = rTemp["GROUP_FIELD1"];
                            newRow["GROUP_FIELD_NAME2"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense,
                                "DM_EXPENSE", rTemp["GROUP_FIELD1"].ToString().Trim());
                            newRow["FONT_BOLD"] = 1;
                            // MAIN_KEY starts with the parent code padded to 20 characters with
                            // underscores, so all headers of one parent share that prefix. For
                            // example, 64000 becomes 64000 followed by 15 underscores, then
                            // ID_FIELD twice.
                            newRow["MAIN_KEY"] = rTemp["GROUP_FIELD1"].ToString().Trim().PadRight(
                               20, '_') + newRow["ID_FIELD"] + newRow["ID_FIELD"];
                            newRow["TYPE"] = "GROUP1";
                            dt.Rows.Add(newRow);
                        }
                    }
                }
                else
                {
                    // Here the header row's group column itself takes the parent code and its
                    // name, instead of GROUP_FIELD2.
                    Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TMP2",
                        "ID_FIELD,DESCRIPTION,GROUP_FIELD1,TYPE", sumfield);
                    foreach (DataRow rTemp in DataSet.Tables["TMP2"].Rows)
                    {
                        if (rTemp["TYPE"].ToString().Trim() == "DETAIL"
                            && rTemp["GROUP_FIELD1"].ToString().Trim() != rTemp["GROUP_FIELD2"].ToString().Trim()
                            && rTemp["GROUP_FIELD1"].ToString().Trim() != rTemp[i].ToString().Trim()
                            && CheckExistsExpenseId(rTemp["GROUP_FIELD1"].ToString().Trim()))
                        {
                            newRow = dt.NewRow();
                            newRow.ItemArray = rTemp.ItemArray;
                            newRow[i] = rTemp["GROUP_FIELD1"];
                            newRow["FIELD_NAME"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense,
                                "DM_EXPENSE", rTemp["GROUP_FIELD1"].ToString().Trim());
                            newRow["FONT_BOLD"] = 1;
                            newRow["MAIN_KEY"] = rTemp["GROUP_FIELD1"].ToString().Trim().PadRight(
                               20, '_') + newRow["ID_FIELD"] + newRow["ID_FIELD"];
                            newRow["TYPE"] = "GROUP1";
                            dt.Rows.Add(newRow);
                        }
                    }

                    Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TMP1",
                        "ID_FIELD,DESCRIPTION,GROUP_FIELD1,GROUP_FIELD2,TYPE", sumfield);
                    // Second-level headers come only from codes longer than three characters whose
                    // GROUP_FIELD2 parent differs from the code and exists in DM_EXPENSE.
                    foreach (DataRow rTemp in DataSet.Tables["TMP1"].Rows)
                    {
                        if (rTemp["TYPE"].ToString().Trim() == "DETAIL" &&
                            rTemp[i].ToString().Trim().Length > 3 &&
                            rTemp["GROUP_FIELD2"].ToString().Trim() != rTemp[i].ToString().Trim()
                            && CheckExistsExpenseId(rTemp["GROUP_FIELD2"].ToString().Trim()))
                        {
                            newRow = dt.NewRow();
                            newRow.ItemArray = rTemp.ItemArray;
                            newRow[i] = rTemp["GROUP_FIELD2"];
                            newRow["FIELD_NAME"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense,
                                "DM_EXPENSE", rTemp["GROUP_FIELD2"].ToString().Trim());
                            newRow["FONT_BOLD"] = 1;
                            newRow["MAIN_KEY"] = rTemp["GROUP_FIELD2"].ToString().Trim().PadRight(
                                20, '_') + newRow["ID_FIELD"] + newRow["ID_FIELD"];
                            newRow["TYPE"] = "GROUP2";
                            dt.Rows.Add(newRow);
                        }
                    }
                }
			}
			else
			{
				// With no group setting, rows are combined on ID_FIELD alone.
				Functions.GroupTableAllowZero(this.DataSet, Template_Table_Tmp, Template_Table_Tmp,
					"ID_FIELD", sumfield);
			}
			#endregion

        }

        /// <summary>
        /// Filters DM_EXPENSE on EXPENSE_ID, doubling single quotes so the value stays one string
        /// literal; null is matched as an empty string. Returns true when at least one row matches.
        /// </summary>
        private bool CheckExistsExpenseId(string expense_id)
        {
            DataView view = new DataView(mDmExpense, "EXPENSE_ID = '" + (expense_id ?? string.Empty).Replace("'", "''") + "'",
                "", DataViewRowState.CurrentRows);
            if (view.Count > 0)
                return true;
            return false;
        }

        private void ProcessCrossTabData()
        {
            // An empty dimension leaves the template and sumfield unchanged. DAY and QUARTER
            // create no key table here.
            if (crosstablename != string.Empty)
            {
                DataColumn column = null;
                if (crosstablename != "DAY")
                {
                    if (crosstablename == "MONTH")
                    {
                        crosstabledata = new DataTable();
                        column = new System.Data.DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                        crosstabledata.Columns.Add(column);
                        column = new System.Data.DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
                        crosstabledata.Columns.Add(column);

                        crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };

                        int numMonths;

                        // Template month numbers are padded to two digits so they equal the keys
                        // built below, such as "03".
                        foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                            row["MONTH_ID"] = row["MONTH_ID"].ToString().PadLeft(2, '0');

                        // Months are counted as year*12+month. For example, January to March of
                        // the same year gives 2, and the loop from 0 to 2 yields three months.
                        // MONTH_ID holds only the month number and is the primary key, so at most
                        // 12 months are added.
                        int begin = ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12;
                        int end = ReportPeriod.DayStart.Month + ReportPeriod.DayStart.Year * 12;

                        numMonths = begin - end;

                        // If the period ends before it starts, numMonths is negative and no month
                        // is added.
                        for (int j = 0; j <= Math.Min(numMonths, 11); j++)
                        {
                            DataRow row = crosstabledata.NewRow();
                            row["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(j).Month).PadLeft(2, '0');
                            // The label is the month name followed by " - " and the year of that
                            // month.
                            row["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(j).Month)
                                + " - " + ReportPeriod.DayStart.AddMonths(j).Year;
                            crosstabledata.Rows.Add(row);
                            crosstabledata.AcceptChanges();
                        }

                        // Both tables hold the same month keys, so hiding and showing in
                        // UpdateField cover the same fields.
                        crosstable = crosstabledata.Copy();
                        crossidfield = "MONTH_ID";
                    }
                    else if (crosstablename != "QUARTER")
                    {
                        if (crosstablename == "DM_ORGANIZATION_JOB")
                        {
                            // Clears any table left under this name before GroupTable fills it
                            // with one row per ORGANIZATION_JOB_ID.
                            if (DataSet.Tables[crosstablename] != null)                            
                                DataSet.Tables[crosstablename].Clear();                        

                            Functions.GroupTable(this.DataSet, Template_Table_Tmp, crosstablename, "ORGANIZATION_JOB_ID", "C1,C2,C3,C4,C5");

                            crosstabledata = new DataTable(crosstablename);
                            crossidfield = "ORGANIZATION_ID";
                            column = new DataColumn(crossidfield, System.Type.GetType("System.String"));
                            column.DefaultValue = string.Empty;
                            crosstabledata.Columns.Add(column);

                            // Blank keys are skipped, so rows whose JOB_ID gave an empty prefix
                            // get no per-key columns.
                            foreach (DataRow row in DataSet.Tables[crosstablename].Rows)                            
                                if (row["ORGANIZATION_JOB_ID"].ToString().Trim() != string.Empty)                                
                                {
                                    DataRow newRow = crosstabledata.NewRow();
                                    newRow[crossidfield] = row["ORGANIZATION_JOB_ID"];
                                    crosstabledata.Rows.Add(newRow);
                                }
                           
                            crosstabledata.AcceptChanges();
                            // Names and hiding use the DM_ORGANIZATION definition, keyed by
                            // ORGANIZATION_ID, although the keys themselves come from JOB_ID
                            // prefixes.
                            crosstable = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");
                        }
                        else
                        {
                            // The key column is taken from the lookup table's definition and must
                            // also exist in the template, since grouping and matching read it
                            // there.
                            crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                            if (DataSet.Tables[crosstablename] != null)                              
                                DataSet.Tables[crosstablename].Clear();                        

                            Functions.GroupTable(this.DataSet, Template_Table_Tmp, crosstablename, crossidfield, "C1,C2,C3,C4,C5");

                            crosstabledata = new DataTable(crosstablename);
                            column = new DataColumn(crossidfield, System.Type.GetType("System.String"));
                            column.DefaultValue = string.Empty;
                            crosstabledata.Columns.Add(column);

                            foreach (DataRow row in DataSet.Tables[crosstablename].Rows)                            
                                if (row[crossidfield].ToString().Trim() != string.Empty)                                
                                {
                                    DataRow newRow = crosstabledata.NewRow();
                                    newRow[crossidfield] = row[crossidfield];
                                    crosstabledata.Rows.Add(newRow);
                                }                            

                            crosstabledata.AcceptChanges();

                            crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                        }
                    }
                }
                // For each key, adds decimal columns C1_key to C5_key with a default of 0 and
                // appends them to sumfield. For example, key 05 adds C1_05 to C5_05. Keys must be
                // distinct, because adding a second column with the same name throws.
                if (crosstabledata != null)
                foreach (DataRow row in crosstabledata.Rows)
                {                    
                    column = new DataColumn("C1_" + row[crossidfield].ToString(), System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                    sumfield = sumfield + "C1_" + row[crossidfield].ToString() + ",";

                    column = new DataColumn("C2_" + row[crossidfield].ToString(), System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                    sumfield = sumfield + "C2_" + row[crossidfield].ToString() + ",";

                    column = new DataColumn("C3_" + row[crossidfield].ToString(), System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                    sumfield = sumfield + "C3_" + row[crossidfield].ToString() + ",";

                    column = new DataColumn("C4_" + row[crossidfield].ToString(), System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                    sumfield = sumfield + "C4_" + row[crossidfield].ToString() + ",";

                    column = new DataColumn("C5_" + row[crossidfield].ToString(), System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                    sumfield = sumfield + "C5_" + row[crossidfield].ToString() + ",";
                }

                // Drops the trailing comma left by the appends above.
                if (sumfield.Substring(sumfield.Length - 1, 1) == ",")               
                    sumfield = sumfield.Substring(0, sumfield.Length - 1);
                
            }
        }

        public override void Prepare()
        {
            base.Prepare();

            // The primary key is set only so that Rows.Find can look fields up by field_id, and it
            // is cleared again after the UpdateField calls.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            int dem = 0;
            int current_order = 0;

            // Counts the visible measure fields in dem and gives the visible ones after the first
            // consecutive field_order values. For example, C1 visible at 10, C2 visible, C3 hidden
            // and C4 visible gives C2 11 and C4 12.
            DataRow row2 = sys_reportfield.DataTable.Rows.Find("C1");
            if (row2 != null && (short)row2["visible"] == 1)
            {
                current_order = (int)row2["field_order"];
                dem++;
            }

            row2 = sys_reportfield.DataTable.Rows.Find("C2");
            if (row2 != null && (short)row2["visible"] == 1)
            {
                dem++;
                if (current_order > 0)
                {
                    current_order++;
                    row2["field_order"] = current_order;
                }
                else
                {
                    current_order = (int)row2["field_order"];
                }
            }
            
            row2 = sys_reportfield.DataTable.Rows.Find("C3");

            if (row2 != null && (short)row2["visible"] == 1)
            {
                dem++;
                if (current_order > 0)
                {
                    current_order++;
                    row2["field_order"] = current_order;
                }
                else
                {
                    current_order = (int)row2["field_order"];
                }
            }

            row2 = sys_reportfield.DataTable.Rows.Find("C4");

            if (row2 != null && (short)row2["visible"] == 1)
            {
                dem++;
                if (current_order > 0)
                {
                    current_order++;
                    row2["field_order"] = current_order;
                }
            }

            row2 = sys_reportfield.DataTable.Rows.Find("C5");

            if (row2 != null && (short)row2["visible"] == 1)
            {
                dem++;
                if (current_order > 0)
                {
                    current_order++;
                    row2["field_order"] = current_order;
                }
                else
                {
                    current_order = (int)row2["field_order"];
                }
            }

            // With exactly one visible measure, per-key fields are labelled by key; otherwise each
            // key becomes a field group.
            bool onlyOne = false;
            if (dem == 1) onlyOne = true;

            row2 = sys_reportfield.DataTable.Rows.Find("C1");
            if (row2 != null)
            {
                UpdateField("C1", row2, onlyOne);
            }

            row2 = sys_reportfield.DataTable.Rows.Find("C2");
            if (row2 != null)
            {
                UpdateField("C2", row2, onlyOne);
            }

            row2 = sys_reportfield.DataTable.Rows.Find("C3");
            if (row2 != null)
            {
                UpdateField("C3", row2, onlyOne);
            }

            row2 = sys_reportfield.DataTable.Rows.Find("C4");
            if (row2 != null)
            {
                UpdateField("C4", row2, onlyOne);
            }

            row2 = sys_reportfield.DataTable.Rows.Find("C5");
            if (row2 != null)
            {
                UpdateField("C5", row2, onlyOne);
            }

            this.sys_reportfield.DataTable.PrimaryKey = null;

            // Report lines with an ID but no description get one from the resource manager.
            foreach (System.Data.DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (dr["ID_FIELD"].ToString() != string.Empty
                    && dr["DESCRIPTION"].ToString() == string.Empty)
                {
                    dr["DESCRIPTION"] = GARRERIAMain.ResourceManager.GetFinancialReportDescription(Report_ID,
                        dr["ID_FIELD"].ToString(), dr["DESCRIPTION"].ToString());
                }
            }

            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Hides every per-key field for fieldname, then shows and configures those whose key
        /// occurs in the data, copying settings from the base field. It needs both key tables from
        /// CalculateReport and returns without changes if either is null.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            if (crosstable == null || crosstabledata == null)
            {
                return;
            }

            // Changes the shared field, so GetRowValue below looks names up under DM_ORGANIZATION.
            if (crosstablename == "DM_ORGANIZATION_JOB")            
                crosstablename = "DM_ORGANIZATION";            

            // Hides the field of every key in the full list, so keys absent from the data stay
            // hidden.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow row2 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (row2 != null)
                    row2["visible"] = 0;                
            }

            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow row2 = ((GARRERIA.Base.Classes.ObjectBase)this.sys_reportfield).DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (row2 != null)
                {
                    if (onlyone)
                    {
                        row2["visible"] = row["visible"];
                        row2["field_width"] = row["field_width"];
                        row2["decimal_digit"] = row["decimal_digit"];
                        row2["is_sum"] = row["is_sum"];
                        row2["field_group_id"] = row["field_group_id"];   
                        if (crosstablename != "DM_ORGANIZATION_JOB")
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row2["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        else if (crosstabledata.Rows[i][crossidfield].ToString().Length >= 6)
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row2["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString().Substring(0, 6)));
                        // Order is the base field's order plus 6 for each key position plus 6. For
                        // example, base order 10 gives 22 for the first key and 28 for the second,
                        // and C2 at 11 gives 23 and 29.
                        row2["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                    else
                    {
                        row2["visible"] = row["visible"];
                        row2["field_width"] = row["field_width"];
                        row2["decimal_digit"] = row["decimal_digit"];
                        row2["is_sum"] = row["is_sum"];
                        // Each key gets its own group id starting at 2, named after the key, and
                        // the fields inside it keep the base field's display name.
                        row2["field_group_id"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, row2["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row2["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        row2["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }            

            ((GARRERIA.Base.Classes.ObjectBase)this.sys_reportfield).UpdateData();
        }
    }
}

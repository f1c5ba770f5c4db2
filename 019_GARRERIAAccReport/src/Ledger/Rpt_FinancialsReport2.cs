/*
 * Builds a two-level grouped expense report on top of the base financial report. The constructor
 * loads the DM_EXPENSE catalog. CalculateReport runs the base calculation and adds grouping and
 * name columns to the temporary result table. It then derives two parent codes for each row from
 * prefixes of its group key, and appends bold GROUP1 and GROUP2 header rows for parents found in
 * the catalog. The IS_PARENT setting picks which of two grouping paths runs, and Prepare fills
 * blank names from DESCRIPTION and accepts the table's changes.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Ledger
{
    [Serializable]
    public class Rpt_FinancialsReport2 : Rpt_FinancialReport
    {
        /// <summary>
        /// Expense catalog loaded once in the constructor; every parent-code existence check and
        /// every catalog name lookup in this class reads it.
        /// </summary>
        private DataTable mDmExpense;

        #region --------- INIT ---------

        public Rpt_FinancialsReport2(string ma_baocao, GARRERIAMain esoftMain)
            : base(ma_baocao, esoftMain)
        {
            mDmExpense = GARRERIAMain.TableManager.LoadTableDefinition("DM_EXPENSE");
        }

        #endregion

        #region --------- DEFINE FRIENDLY FUNCTIONS-------

        public override void CalculateReport()
        {
            // Runs the base calculation first, since everything below reads and extends the rows
            // it leaves in the Template_Table_Tmp table.
            CalculationData();

            DataTable DataResult = DataSet.Tables[Template_Table_Tmp];

            // Name of the column holding the expense code used as the group key; Prepare reads the
            // same config value again.
            string _GroupField = Sys_Report_Config.GetConfigValue("GROUP_FIELD").ToString().Trim();

            // A nonzero IS_PARENT takes the first grouping path below and zero takes the second; a
            // non-numeric value makes Convert.ToInt16 throw.
            short showTotal = Convert.ToInt16(Sys_Report_Config.GetConfigValue("IS_PARENT").ToString().Trim());

            #region --------- ADD COLUMN ---------

            // Every row starts as TYPE DETAIL with empty group codes and names, so header rows
            // added later can be told apart by TYPE GROUP1 or GROUP2.
            var dataColumn = new DataColumn("GROUP_FIELD1", Type.GetType("System.String"));
            dataColumn.DefaultValue = string.Empty;
            DataResult.Columns.Add(dataColumn);
            dataColumn = new DataColumn("GROUP_FIELD2", Type.GetType("System.String")); dataColumn.DefaultValue = string.Empty;
            DataResult.Columns.Add(dataColumn);
            dataColumn = new DataColumn("FIELD_NAME", Type.GetType("System.String")); dataColumn.DefaultValue = string.Empty;
            DataResult.Columns.Add(dataColumn);
            dataColumn = new DataColumn("GROUP_FIELD_NAME1", Type.GetType("System.String")); dataColumn.DefaultValue = string.Empty;
            DataResult.Columns.Add(dataColumn);
            dataColumn = new DataColumn("GROUP_FIELD_NAME2", Type.GetType("System.String")); dataColumn.DefaultValue = string.Empty;
            DataResult.Columns.Add(dataColumn);
            dataColumn = new DataColumn("TYPE", Type.GetType("System.String")); dataColumn.DefaultValue = "DETAIL";
            DataResult.Columns.Add(dataColumn);

            #endregion

            #region --------- GENERATE GROUP_FIELD2 + GROUP_FIELD1 ---------

            foreach (DataRow row in DataResult.Rows)
            {
                int length_of_key = row[_GroupField].ToString().Trim().Length;

                // Codes of three or more characters get parents made from their first three and
                // first two characters, padded with '0' back to the code's length, and a parent is
                // kept only when it is in the catalog. For example 64211 gives 64200 for
                // GROUP_FIELD2 and 64000 for GROUP_FIELD1; if 64200 is not in the catalog,
                // GROUP_FIELD2 stays 64211.
                if (length_of_key >= 3)
                {

                    row["GROUP_FIELD2"] = CheckExistsExpenseId((row[_GroupField].ToString().Trim().Substring(0, 3)).PadRight(length_of_key, '0')) ?
                                               (row[_GroupField].ToString().Trim().Substring(0, 3)).PadRight(length_of_key, '0') : row[_GroupField];
                    row["GROUP_FIELD1"] = CheckExistsExpenseId((row[_GroupField].ToString().Trim().Substring(0, 2)).PadRight(length_of_key, '0')) ?
                                              (row[_GroupField].ToString().Trim().Substring(0, 2)).PadRight(length_of_key, '0') : row[_GroupField];

                    row["FIELD_NAME"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense, "DM_EXPENSE", row[_GroupField].ToString().Trim());

                    row["GROUP_FIELD_NAME1"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense, "DM_EXPENSE", row["GROUP_FIELD1"].ToString().Trim());
                    row["GROUP_FIELD_NAME2"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense, "DM_EXPENSE", row["GROUP_FIELD2"].ToString().Trim());
                    // Detail rows are plain; bold is set only on header rows and parent-equal rows
                    // below.
                    row["FONT_BOLD"] = 0; 
                }
                else
                {
                    // Codes shorter than three characters become their own group at both levels,
                    // keyed by a leading space plus ID_FIELD, and take all three names from the
                    // report resource text for ID_FIELD, with DESCRIPTION passed along.
                    row["GROUP_FIELD1"] = " " + row["ID_FIELD"];
                    row["GROUP_FIELD2"] = " " + row["ID_FIELD"];
                    row[_GroupField] = " " + row["ID_FIELD"];

                    row["FIELD_NAME"] = GARRERIAMain.ResourceManager.GetFinancialReportDescription(Report_ID, row["ID_FIELD"].ToString(), row["DESCRIPTION"].ToString());
                    row["GROUP_FIELD_NAME1"] = GARRERIAMain.ResourceManager.GetFinancialReportDescription(Report_ID, row["ID_FIELD"].ToString(), row["DESCRIPTION"].ToString());
                    row["GROUP_FIELD_NAME2"] = GARRERIAMain.ResourceManager.GetFinancialReportDescription(Report_ID, row["ID_FIELD"].ToString(), row["DESCRIPTION"].ToString());
                }

            }

            #endregion

            #region --------- GROUP TABLE ---------

            string _Extra_Fields = string.Empty;

            DataRow newRow = null;

            // Value columns are those whose names start with EXTRA, or whose names are at most
            // three characters and start with C; they go to the grouping calls as one
            // comma-separated list.
            foreach (DataColumn column in DataSet.Tables[Template_Table_Tmp].Columns)
            {
                if ((column.ColumnName.Length >= 5 &&
                    column.ColumnName.Substring(0, 5) == "EXTRA") || (column.ColumnName.Length <= 3 && column.ColumnName.Substring(0, 1) == "C"))
                {
                    _Extra_Fields += column.ColumnName + ",";
                }
            }

            // Drops the trailing comma the loop leaves behind.
            if (_Extra_Fields.Substring(_Extra_Fields.Length - 1, 1) == ",")
            {
                _Extra_Fields = _Extra_Fields.Substring(0, _Extra_Fields.Length - 1);
            }

            if (showTotal != 0)
            {
                // Regroups the result table in place on the five key columns; afterwards rows
                // whose two parent codes match are marked bold.
                Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ID_FIELD,DESCRIPTION,GROUP_FIELD1,GROUP_FIELD2,TYPE", _Extra_Fields);
                foreach (DataRow row in DataResult.Rows)
                {
                    if (row["GROUP_FIELD1"].ToString().Trim() == row["GROUP_FIELD2"].ToString().Trim())
                    {
                        row["FONT_BOLD"] = 1;
                    }
                }
                // TMP2 leaves GROUP_FIELD2 out of the key, so rows sharing a first-level parent
                // fall together and yield one candidate per GROUP_FIELD1.
                Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TMP2", "ID_FIELD,DESCRIPTION,GROUP_FIELD1,TYPE", _Extra_Fields);
                foreach (DataRow row in DataSet.Tables["TMP2"].Rows)
                {
                    // A GROUP1 header is added only for DETAIL rows whose first-level parent
                    // exists in the catalog and differs from both their second-level parent and
                    // their own code, so a code that is its own parent gets no extra header.
                    if (row["TYPE"].ToString().Trim() == "DETAIL" &&
                        row["GROUP_FIELD1"].ToString().Trim() != row["GROUP_FIELD2"].ToString().Trim() && row["GROUP_FIELD1"].ToString().Trim() != row[_GroupField].ToString().Trim() &&
                        CheckExistsExpenseId(row["GROUP_FIELD1"].ToString().Trim()))
                    {
                        newRow = DataResult.NewRow();
                        newRow.ItemArray = row.ItemArray;
                        // In this path the header sits at the second level, because GROUP_FIELD1
                        // is copied into GROUP_FIELD2 and the name comes from the catalog.
                        newRow["GROUP_FIELD2"] = row["GROUP_FIELD1"];
                        newRow["GROUP_FIELD_NAME2"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense, "DM_EXPENSE", row["GROUP_FIELD1"].ToString().Trim());
                        newRow["FONT_BOLD"] = 1;
                        // MAIN_KEY pads the parent code with '_' to 20 characters and appends
                        // ID_FIELD twice; parent 64000 with ID_FIELD 10 gives 64000, then 15
                        // underscores, then 1010.
                        newRow["MAIN_KEY"] = row["GROUP_FIELD1"].ToString().Trim().PadRight(20, '_') + newRow["ID_FIELD"] + newRow["ID_FIELD"];
                        newRow["TYPE"] = "GROUP1";
                        DataResult.Rows.Add(newRow);
                    }
                }
            }
            else
            {
                // Without IS_PARENT the header code is written into the group key column itself,
                // so headers show as rows carrying the parent code and its catalog name.
                Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TMP2", "ID_FIELD,DESCRIPTION,GROUP_FIELD1,TYPE", _Extra_Fields);
                foreach (DataRow row in DataSet.Tables["TMP2"].Rows)
                {
                    if (row["TYPE"].ToString().Trim() == "DETAIL" &&
                        row["GROUP_FIELD1"].ToString().Trim() != row["GROUP_FIELD2"].ToString().Trim() && row["GROUP_FIELD1"].ToString().Trim() != row[_GroupField].ToString().Trim() &&
                        CheckExistsExpenseId(row["GROUP_FIELD1"].ToString().Trim()))
                    {
                        newRow = DataResult.NewRow();
                        newRow.ItemArray = row.ItemArray;
                        newRow[_GroupField] = row["GROUP_FIELD1"];
                        newRow["FIELD_NAME"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense, "DM_EXPENSE", row["GROUP_FIELD1"].ToString().Trim());
                        newRow["FONT_BOLD"] = 1;
                        newRow["MAIN_KEY"] = row["GROUP_FIELD1"].ToString().Trim().PadRight(20, '_') + newRow["ID_FIELD"] + newRow["ID_FIELD"];
                        newRow["TYPE"] = "GROUP1";
                        DataResult.Rows.Add(newRow);
                    }
                }
                // TMP1 is built after the GROUP1 rows were added to the same table, so it contains
                // them, but the DETAIL test below keeps them from producing GROUP2 headers.
                Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TMP1", "ID_FIELD,DESCRIPTION,GROUP_FIELD1,GROUP_FIELD2,TYPE", _Extra_Fields);
                foreach (DataRow row in DataSet.Tables["TMP1"].Rows)
                {
                    // GROUP2 headers need a code longer than three characters whose second-level
                    // parent differs from it and is in the catalog; a three-character code pads to
                    // itself and so never qualifies.
                    if (row["TYPE"].ToString().Trim() == "DETAIL" && row[_GroupField].ToString().Trim().Length > 3 &&
                        row["GROUP_FIELD2"].ToString().Trim() != row[_GroupField].ToString().Trim() && CheckExistsExpenseId(row["GROUP_FIELD2"].ToString().Trim()))
                    {
                        newRow = DataResult.NewRow();
                        newRow.ItemArray = row.ItemArray;
                        newRow[_GroupField] = row["GROUP_FIELD2"];
                        newRow["FIELD_NAME"] = GARRERIAMain.TableManager.GetRowValue(mDmExpense, "DM_EXPENSE", row["GROUP_FIELD2"].ToString().Trim());
                        newRow["FONT_BOLD"] = 1;
                        newRow["MAIN_KEY"] = row["GROUP_FIELD2"].ToString().Trim().PadRight(20, '_') + newRow["ID_FIELD"] + newRow["ID_FIELD"];
                        newRow["TYPE"] = "GROUP2";
                        DataResult.Rows.Add(newRow);
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Returns true when at least one catalog row has this EXPENSE_ID. Null is treated as
        /// empty, and single quotes are doubled so the value stays one literal inside the row
        /// filter.
        /// </summary>
        private bool CheckExistsExpenseId(string expense_id)
        {
            var dv = new DataView(mDmExpense, "EXPENSE_ID = '" + (expense_id ?? string.Empty).Replace("'", "''") + "'", "",
            DataViewRowState.CurrentRows);

            if (dv.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the base preparation, then gives every row display names. Rows whose group code is
        /// shorter than three characters take DESCRIPTION for all three names, while longer codes
        /// take it only where a name is still empty.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();

            string _GroupField = Sys_Report_Config.GetConfigValue("GROUP_FIELD").ToString().Trim();

            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (row[_GroupField].ToString().Trim().Length < 3)
                {
                    row["FIELD_NAME"] = row["DESCRIPTION"].ToString();
                    row["GROUP_FIELD_NAME1"] = row["DESCRIPTION"].ToString();
                    row["GROUP_FIELD_NAME2"] = row["DESCRIPTION"].ToString();
                }
                else
                {
                    if (row["FIELD_NAME"].ToString() == string.Empty)
                    {
                        row["FIELD_NAME"] = row["DESCRIPTION"].ToString();
                    }
                    if (row["GROUP_FIELD_NAME1"].ToString() == string.Empty)
                    {
                        row["GROUP_FIELD_NAME1"] = row["DESCRIPTION"].ToString();
                    }
                    if (row["GROUP_FIELD_NAME2"].ToString() == string.Empty)
                    {
                        row["GROUP_FIELD_NAME2"] = row["DESCRIPTION"].ToString();
                    }
                }
            }
            // Accepts the name edits so the rows read as unchanged afterwards.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        #endregion

    }
}

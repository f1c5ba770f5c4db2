/*
 * Builds a cross-tab expense report. CalculateReport loads amounts from CA_EXPENSE_RESULT_VIEW for
 * the report period into the template table, grouped by six dimensions. When a cross-tab table is
 * configured, it also adds a pair of computed columns for each key value that occurs in the data.
 * Prepare then copies the settings of the base AMOUNT and AMOUNT_EXTRA field rows onto the
 * matching per-value field rows and picks how many report files to use. CalculateReport has to run
 * first, because the cross-tab fields it sets are what UpdateField needs before it changes
 * anything.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Linq;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.AccBusiness;

namespace GARRERIA.AccReport.Cost
{
    public class Rpt_ExpenseCrossTab : GARRERIAReport
    {

        /// <summary>
        /// Name of the table whose key values become columns; an empty name, DAY, MONTH or QUARTER
        /// means no extra columns are built.
        /// </summary>
        private string crosstablename;
        /// <summary>
        /// Distinct key values found in the view for this period, in key order; a row's position in
        /// this list sets its field order and group id in UpdateField.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Full definition of the cross-tab table, used to hide every possible cross field and to
        /// look up display names.
        /// </summary>
        private DataTable crosstable;
        private string crossidfield;
        /// <summary>
        /// Count of visible cross fields over both base fields; Prepare resets it and UpdateField
        /// increments it.
        /// </summary>
        private int numfield;
        #region Constructor

        public Rpt_ExpenseCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        #endregion

        public override void CalculateReport()
        {
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            string _sqlstr = string.Empty;
            // The date test keeps only rows whose whole DAY_START..DAY_END range lies inside the
            // report period. FilterString is followed by "and", so it must be a complete condition
            // on its own.
            _sqlstr = "select ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_CLASS_ID,JOB_ID,JOB_CLASS_ID,ORGANIZATION_ID, sum(AMOUNT) as AMOUNT,sum(AMOUNT_EXTRA) as AMOUNT_EXTRA from CA_EXPENSE_RESULT_VIEW  where " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_CLASS_ID,JOB_ID,JOB_CLASS_ID,ORGANIZATION_ID";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            int _decimal = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // Cross columns are built only for a named table. Otherwise the report keeps just the
            // grouped totals, and crosstable stays null so UpdateField does nothing.
            if (crosstablename != string.Empty && crosstablename != "DAY" && crosstablename != "MONTH" && crosstablename != "QUARTER")
            {
                // The column expressions below refer to this key column, so it has to be one of
                // the grouped columns selected above.
                crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);

                _sqlstr = "select distinct " + crossidfield + " from CA_EXPENSE_RESULT_VIEW  where " + FilterString + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " order by " + crossidfield;
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstr);
                crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);

                foreach (DataRow dr in crosstabledata.Rows)
                {

                    // For example, with ORGANIZATION_ID as key and a value A01, AMOUNT_A01 is
                    // iif(ORGANIZATION_ID='A01',AMOUNT,0). Each grouped row shows its amount only
                    // under its own value's column, so the column totals give per-value totals.
                    DataColumn dc = new DataColumn("AMOUNT_" + dr[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dr[crossidfield].ToString() + "',AMOUNT,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

                    dc = new DataColumn("AMOUNT_EXTRA_" + dr[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dr[crossidfield].ToString() + "',AMOUNT_EXTRA,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                }
                // Loads the whole table rather than only the values found, so UpdateField can also
                // hide fields for values that have no data in this period.
                crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
            }
        }

        public override void Prepare()
        {
            base.Prepare();
            // A key on field_id lets Rows.Find locate field rows by id; it is cleared again after
            // the edits.
            this.sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { this.sys_reportfield.DataTable.Columns["field_id"] };
            int _num_visible = 0;
            int _field_order = 0;

            // _field_order is still 0 at this point, so a visible AMOUNT only records its own
            // field_order.
            DataRow _row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (_row != null && (short)_row["visible"] == 1)
            {
                _num_visible++;

                if (_field_order > 0)
                {
                    _field_order++;
                    _row["field_order"] = _field_order;
                }
                else
                {
                    _field_order = (int)_row["field_order"];
                }
            }

            // When AMOUNT was visible with a positive order, AMOUNT_EXTRA is renumbered to sit
            // right after it, e.g. 10 and 11.
            _row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (_row != null && (short)_row["visible"] == 1)
            {
                _num_visible++;

                if (_field_order > 0)
                {
                    _field_order++;
                    _row["field_order"] = _field_order;
                }
            }

            // With exactly one base field visible, the cross fields appear as plain columns named
            // by value. With both or neither visible, they are grouped per value under the base
            // field's name.
            bool _only_one = false;
            if (_num_visible == 1)
            {
                _only_one = true;
            }

            numfield = 0;
            _row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (_row != null)
            {
                UpdateField("AMOUNT", _row, _only_one);
            }

            _row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
			if (_row != null)
			{
				UpdateField("AMOUNT_EXTRA", _row, _only_one);
			}

            this.sys_reportfield.DataTable.PrimaryKey = null;

            // Thresholds on visible cross fields: more than 39 sets 4 files, more than 25 raises
            // the count to at least 3, and more than 10 raises it to at least 2. For example, 30
            // fields lifts 1 or 2 files to 3.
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

        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // Returns without change when CalculateReport built no cross columns.
            if (crosstable == null || crosstabledata == null)
            {
                return;
            }

            // First hides the fieldname_ field for every row in the table definition, so values
            // with no data this period stay hidden.
            for (int k1 = 0; k1 < crosstable.Rows.Count; k1++)
            {
                DataRow row1 = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[k1][crossidfield]);
                if (row1 != null)
                {
                    // Ẩn trường bổ sung
                    row1["visible"] = 0;
                }
            }

            // Then shows only the values present this period, copying the base row's visibility
            // and format.
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow row1 = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (row1 != null)
                {
                    // Counts only while the base field is visible, so a hidden base field adds
                    // nothing to the file count.
                    if ((short)row["visible"] == 1)
                    {
                        numfield++;
                    }
                    if (onlyone)
                    {
                        row1["visible"] = row["visible"];
                        row1["field_width"] = row["field_width"];
                        row1["decimal_digit"] = row["decimal_digit"];
                        row1["is_sum"] = row["is_sum"];
                        row1["field_group_id"] = string.Empty;

                        this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, row1["field_id"], this.GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));

                        // Order is base + 6i + 12. With AMOUNT at 10 and AMOUNT_EXTRA at 11, value
                        // 0 gets 22 and 23 and value 1 gets 28 and 29, so each value's pair stays
                        // adjacent.
                        row1["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                    else
                    {
                        row1["visible"] = row["visible"];
                        row1["field_width"] = row["field_width"];
                        row1["decimal_digit"] = row["decimal_digit"];
                        row1["is_sum"] = row["is_sum"];
                        // Group ids run from "2" upward, one per value. Each group header takes
                        // the value's name, and each field inside it takes the base field's
                        // display name.
                        row1["field_group_id"] = Convert.ToString(i + 2);

                        this.GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(this.Report_ID, row1["FIELD_GROUP_ID"], this.GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));

                        this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, row1["field_id"], this.GARRERIAMain.ResourceManager.GetFieldDisplayName(this.Report_ID, row["FIELD_ID"]));

                        row1["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }
            this.sys_reportfield.UpdateData();
        }
    }
}

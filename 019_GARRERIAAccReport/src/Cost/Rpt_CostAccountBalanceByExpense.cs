/*
 * Spreads end-of-period amounts per expense class into separate columns and rewrites the report's
 * field layout so those columns appear beside the base amount fields. CalculateReport loads amount
 * and quantity balances for the day after the period end and passes them through
 * Functions.GroupTable by expense class, job class, job and item. It then copies each row's
 * amounts into columns named after its class. Prepare loads the DM_EXPENSE_CLASS definition into
 * crosstable, and UpdateField copies each base field's display settings onto the matching
 * per-class fields. UpdateField depends on Prepare, since it reads crosstable and looks up rows
 * through the field_id key that Prepare sets.
 */
using System;
using System.Data.Common;
using System.Data;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccReport.Cost
{
    [Serializable]
    public class Rpt_CostAccountBalanceByExpense : GARRERIAReport
    {
        /// <summary>
        /// Expense class rows loaded in Prepare; their row order sets each per-class field's order
        /// and group number.
        /// </summary>
        DataTable crosstable;
        string crosstablename = "DM_EXPENSE_CLASS";
        /// <summary>
        /// Value appended to a base field name to form a per-class field_id, e.g. AMOUNT_BEGINNING_
        /// plus 05 gives AMOUNT_BEGINNING_05.
        /// </summary>
        string crossidfield = "EXPENSE_CLASS_ID";
        public Rpt_CostAccountBalanceByExpense(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            string sqlString;

            // Despite the BEGINNING names, both queries read balances whose DAY_START is the day
            // after DayEnd. The amount query zeroes QTY_BEGINNING and the quantity query zeroes
            // both amount columns, so each row feeds only one side.
            sqlString = "select EXPENSE_CLASS_ID,JOB_CLASS_ID,JOB_ID,ITEM_ID, " +
                "SUM(AMOUNT * 0) AS QTY_BEGINNING, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA " +
                "FROM CA_BEGINNING_AMOUNT_VIEW " +
                      " where " + FilterString +
                      " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayEnd.AddDays(1)) +
                " GROUP BY EXPENSE_CLASS_ID, JOB_CLASS_ID,JOB_ID,ITEM_ID";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            sqlString = "select EXPENSE_CLASS_ID,JOB_CLASS_ID,JOB_ID,ITEM_ID, " +
                "SUM(QUANTITY) AS QTY_BEGINNING, SUM(QUANTITY * 0) AS AMOUNT_BEGINNING, SUM(QUANTITY * 0) AS AMOUNT_BEGINNING_EXTRA " +
                "FROM CA_BEGINNING_QUANTITY_VIEW " +
                      " where " + FilterString +
                      " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayEnd.AddDays(1)) +
                " GROUP BY EXPENSE_CLASS_ID, JOB_CLASS_ID,JOB_ID,ITEM_ID";
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "EXPENSE_CLASS_ID,JOB_CLASS_ID,JOB_ID,ITEM_ID",
              "QTY_BEGINNING,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA");

            // A class's columns are created the first time a row of that class is met. The check
            // uses the amount column alone, because the EXTRA column is always added with it, and
            // DefaultValue 0 gives rows of other classes a zero there.
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                string amount_beginning = "AMOUNT_BEGINNING_" + row["EXPENSE_CLASS_ID"];
                string amount_beginning_extra = "AMOUNT_BEGINNING_EXTRA_" + row["EXPENSE_CLASS_ID"];

                if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf(amount_beginning) < 0)
                {
                    DataColumn column = new DataColumn(amount_beginning, System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                    column = new DataColumn(amount_beginning_extra, System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                }
                // Each row fills only the pair of columns for its own class.
                row[amount_beginning] = row["AMOUNT_BEGINNING"];
                row[amount_beginning_extra] = row["AMOUNT_BEGINNING_EXTRA"];
            }
        }
        public override void Prepare()
        {
            base.Prepare();
            crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
            // The field_id key lets Rows.Find look fields up by name; Prepare removes it again at
            // the end.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            int count = 0;
            int fieldordermax = 0;
            // fieldordermax starts at 0, so a visible AMOUNT_BEGINNING keeps and records its
            // field_order, and a visible AMOUNT_BEGINNING_EXTRA is placed right after it, e.g. 10
            // and 11. If AMOUNT_BEGINNING is hidden or missing, EXTRA keeps its order. The casts
            // need visible stored as Int16 and field_order as Int32.
            DataRow row = sys_reportfield.DataTable.Rows.Find("AMOUNT_BEGINNING");
            if (row != null)
            {
                if ((Int16)row["visible"] == 1)
                {
                    count++;
                    if (fieldordermax > 0)
                    {
                        fieldordermax++;
                        row["field_order"] = fieldordermax;
                    }
                    else
                    {
                        fieldordermax = (int)row["field_order"];
                    }

                }

            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_BEGINNING_EXTRA");
            if (row != null)
            {
                if ((Int16)row["visible"] == 1)
                {
                    count++;
                    if (fieldordermax > 0)
                    {
                        fieldordermax++;
                        row["field_order"] = fieldordermax;
                    }
                }
            }
            // onlyone is true when exactly one of the two base fields is visible; it switches
            // UpdateField from grouped headings to plain per-class headings.
            bool onlyone = false;
            if (count == 1)
                onlyone = true;
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_BEGINNING");
            if (row != null)
            {
                UpdateField("AMOUNT_BEGINNING", row, onlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_BEGINNING_EXTRA");
            if (row != null)
            {
                UpdateField("AMOUNT_BEGINNING_EXTRA", row, onlyone);
                
            }
            sys_reportfield.DataTable.PrimaryKey = null;
        }
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // Each per-class field that exists is hidden first, then given the base field's
            // visibility, width, decimals and sum flag.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow row_edit = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (row_edit != null)
                {
                    row_edit["visible"] = 0;
                }
            }
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow row_edit = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (row_edit != null)
                {
                    // With a single visible base field, per-class fields get no group and take the
                    // class's value from GetRowValue as their title.
                    if (onlyone)
                    {
                        row_edit["visible"] = row["visible"];
                        row_edit["field_width"] = row["field_width"];
                        row_edit["decimal_digit"] = row["decimal_digit"];
                        row_edit["is_sum"] = row["is_sum"];
                        row_edit["field_group_id"] = "";
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row_edit["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstable.Rows[i][crossidfield].ToString()));
                        // Order = base order + (i + 1) * 6 + 6. A base order of 10 gives 22 for
                        // the first class and 28 for the second; with EXTRA at 11, its fields land
                        // at 23 and 29, so each class's pair sits together.
                        row_edit["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                    else
                    {
                        row_edit["visible"] = row["visible"];
                        row_edit["field_width"] = row["field_width"];
                        row_edit["decimal_digit"] = row["decimal_digit"];
                        row_edit["is_sum"] = row["is_sum"];
                        // With both base fields visible, class i gets group number i + 2, headed
                        // by the class's value, and each field keeps its base field's display name
                        // under that heading.
                        row_edit["field_group_id"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, row_edit["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstable.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row_edit["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        row_edit["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }
            // Called once per base field, after all of its per-class rows are edited.
            sys_reportfield.UpdateData();
        }

    }
}

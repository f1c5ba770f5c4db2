/*
 * Turns the pivot built by the base class into a summary by account. After the base
 * CalculateReport it collects the visible amount columns, groups rows by ACCOUNT_ID, adds bold
 * rows for parent accounts holding their descendants' sums plus a grand total row, and appends
 * AVERAGE_COLUMN. QUANTITY is left out of the grouped field list. It reads the inherited
 * crosstabledata and crossidfield, so it relies on the base class having built a pivot.
 */
using System.Data;
using GARRERIA.Base.Utilities;
using System;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccReport.Ledger
{
    [Serializable]
    public class Rpt_ExpenseAnalaysis : Rpt_AccountCrossTab
    {
        public Rpt_ExpenseAnalaysis(string ma_baocao, GARRERIAMain garreriaMain, string debitcredit)
            : base(ma_baocao, garreriaMain, debitcredit)
        {
        }

        public override void CalculateReport()
        {
            base.CalculateReport();

            // Comma-separated list of the visible amount fields, each followed by its per-value
            // columns. With only AMOUNT visible and values 01 and 02, the list is
            // "AMOUNT,AMOUNT_01,AMOUNT_02".
            string fieldlist = string.Empty;

            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            DataRow row = sys_reportfield.DataTable.Rows.Find("AMOUNT_ORIG");
            if (row != null && (short)row["visible"] == 1)
            {
                fieldlist += "AMOUNT_ORIG,";
                foreach (DataRow r in crosstabledata.Rows)
                {
                    fieldlist += "AMOUNT_ORIG_" + r[crossidfield] + ",";
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null && (short)row["visible"] == 1)
            {
                fieldlist += "AMOUNT,";
                foreach (DataRow r in crosstabledata.Rows)
                {
                    fieldlist += "AMOUNT_" + r[crossidfield] + ",";
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null && (short)row["visible"] == 1)
            {
                fieldlist += "AMOUNT_EXTRA,";
                foreach (DataRow r in crosstabledata.Rows)
                {
                    fieldlist += "AMOUNT_EXTRA_" + r[crossidfield] + ",";
                }
            }
            sys_reportfield.DataTable.PrimaryKey = null;

            // Drops the trailing comma left by the loops above.
            if (fieldlist != string.Empty)
                fieldlist = fieldlist.Substring(0, fieldlist.Length - 1);
            // Renaming frees the Template_Table_Tmp name. GroupTable receives the renamed source
            // "TMP", the target name, ACCOUNT_ID and the field list, and the code below expects a
            // table under Template_Table_Tmp again afterwards.
            DataSet.Tables[Template_Table_Tmp].TableName = "TMP";
            Functions.GroupTable(DataSet, "TMP", Template_Table_Tmp, "ACCOUNT_ID", fieldlist);

            // Detail rows default to FONT_BOLD 0 and DATA_TYPE "01"; GroupTotal marks its parent
            // and total rows with FONT_BOLD 1 and the total row with DATA_TYPE "02".
            DataColumn col = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("DATA_TYPE", Type.GetType("System.String"));
            col.DefaultValue = "01";
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            GroupTotal(fieldlist);

            // The expression is added after the totals, so it is evaluated for every row,
            // including parent and total rows; it always divides AMOUNT by 12, whatever the period
            // length.
            col = new DataColumn("AVERAGE_COLUMN", Type.GetType("System.Decimal"), "AMOUNT/12");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
        }

        public override void Prepare()
        {
            base.Prepare();

            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            DataRow row = sys_reportfield.DataTable.Rows.Find("AVERAGE_COLUMN");
            if (row != null)
            {
                // An order of 1000 sorts the average after the per-value fields as long as their
                // computed orders stay below 1000.
                row["field_order"] = 1000;
            }
            sys_reportfield.DataTable.PrimaryKey = null;
            sys_reportfield.UpdateData();
        }

        /// <summary>
        /// Uses the DM_ACCOUNT chart to insert missing parent rows, then adds each parent's
        /// descendant sums and a grand total into the decimal columns of fieldlist.
        /// </summary>
        void GroupTotal(string fieldlist)
        {
            DataTable acctable = GARRERIAMain.TableManager.LoadTableDefinition("DM_ACCOUNT");

            // The snapshot is taken before any parent or total rows are added, so all sums below
            // draw only on the grouped account rows.
            DataTable tmp = DataSet.Tables[Template_Table_Tmp].Copy();
            DataSet.Tables[Template_Table_Tmp].PrimaryKey = new DataColumn[] { DataSet.Tables[Template_Table_Tmp].Columns["ACCOUNT_ID"] };
            foreach (DataRow acc in acctable.Rows)
            {
                DataRow row = DataSet.Tables[Template_Table_Tmp].Rows.Find(acc["ACCOUNT_ID"]);
                // The prefix filter matches the account and everything under it; for example, "64"
                // matches "641" and "6421".
                tmp.DefaultView.RowFilter = "ACCOUNT_ID LIKE '" + acc["ACCOUNT_ID"].ToString().Trim() + "*'";
                // A header row is added only for an account that has no row of its own but has
                // matching rows in the snapshot.
                if (row == null && tmp.DefaultView.Count > 0)
                {
                    row = DataSet.Tables[Template_Table_Tmp].NewRow();
                    row["FONT_BOLD"] = 1;
                    row["ACCOUNT_ID"] = acc["ACCOUNT_ID"];
                    row["DESCRIPTION"] = acc["ACCOUNT_NAME"];
                    // Decimal fields start at 0 so that the decimal casts and additions below
                    // never meet a null value.
                    foreach (string field in FunctionsBase.ParseString(fieldlist))
                    {
                        if (DataSet.Tables[Template_Table_Tmp].Columns[field].DataType == Type.GetType("System.Decimal"))
                        {
                            row[field] = 0;
                        }
                    }
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                }
                else if (row != null)
                {
                    row["DESCRIPTION"] = acc["ACCOUNT_NAME"];
                }
            }

            DataRow totalrow = DataSet.Tables[Template_Table_Tmp].NewRow();

            totalrow["FONT_BOLD"] = 1;
            totalrow["ACCOUNT_ID"] = string.Empty;
            totalrow["DATA_TYPE"] = "02";
            totalrow["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_TOTAL");
            foreach (string field in FunctionsBase.ParseString(fieldlist))
            {
                if (DataSet.Tables[Template_Table_Tmp].Columns[field].DataType == Type.GetType("System.Decimal"))
                {
                    totalrow[field] = 0;
                }
            }

            DataSet.Tables[Template_Table_Tmp].Rows.Add(totalrow);

            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                DataRow acc = acctable.Rows.Find(row["ACCOUNT_ID"]);
                // Only accounts flagged IS_PARENT accumulate; each one gets the sum of every
                // snapshot row whose ACCOUNT_ID starts with its own.
                if (acc != null && (short)acc["IS_PARENT"] == 1)
                {
                    tmp.DefaultView.RowFilter = "ACCOUNT_ID LIKE '" + row["ACCOUNT_ID"].ToString().Trim() + "*'";
                    foreach (DataRowView r in tmp.DefaultView)
                    {
                        foreach (string field in FunctionsBase.ParseString(fieldlist))
                        {
                            if (DataSet.Tables[Template_Table_Tmp].Columns[field].DataType == Type.GetType("System.Decimal"))
                            {
                                row[field] = (decimal)row[field] + (decimal)r[field];
                            }
                        }
                    }
                }

                // The total row, the only row with an empty ACCOUNT_ID, adds up every snapshot
                // row.
                if (row["ACCOUNT_ID"].ToString() == string.Empty)
                {
                    tmp.DefaultView.RowFilter = "1=1";
                    foreach (DataRowView r in tmp.DefaultView)
                    {
                        foreach (string field in FunctionsBase.ParseString(fieldlist))
                        {
                            if (DataSet.Tables[Template_Table_Tmp].Columns[field].DataType == Type.GetType("System.Decimal"))
                            {
                                row[field] = (decimal)row[field] + (decimal)r[field];
                            }
                        }
                    }
                }
            }
        }
    }
}

/*
 * Builds a purchase journal from purchase, point-of-sale purchase and sale detail lines. Each line
 * is filtered by the report filter, an item operation of type 'N' or none, and the report period,
 * and its debit ledger postings are split into one column per account pair. CalculateReport loads
 * the lines into Template_Table_Tmp and their debit postings into LEDGER. It then collects each
 * distinct account pair into CROSSTABNAME, adds one AMOUNT_ column per pair, groups the postings
 * by detail key into LEDGER_SUM and copies the totals onto the matching lines. Prepare then shapes
 * the report field rows for those columns from the settings of TOTAL_AMOUNT and picks
 * Num_File_Report from how many were shown. Here crosstable and crosstabledata are only assigned
 * in CalculateReport, so it must run before Prepare.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using GARRERIA.ReportBase;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;




namespace GARRERIA.AccReport.Purchase
{
    /// <summary>
    /// So chi tiet mua hang ke toan (Nhom)
    /// </summary>
    [Serializable]
    public class Rpt_PurchaseJournalGroup : GARRERIAReport
    {
        protected string crosstablename; // Ten bang lay cac gia tri tren cot (CROSSTABNAME)
        protected DataTable crosstabledata; // Du lieu bang CROSSTABNAME
        /// <summary>
        /// Copy taken in CalculateReport; UpdateField walks it to hide each per-pair field row
        /// before the second pass sets them up.
        /// </summary>
        protected DataTable crosstable; // Du lieu bang chap nhan dc
        /// <summary>
        /// Always set to DK, the computed account-pair column, and used both in the LEDGER column
        /// expressions and in the report field lookups.
        /// </summary>
        protected string crossidfield; // Ma  dc su dung tren bang CROSSTABNAME
        /// <summary>
        /// Prepare resets this to zero, UpdateField counts the pair fields it configures while
        /// TOTAL_AMOUNT is visible, and Prepare turns the count into Num_File_Report.
        /// </summary>
        private int numfield; // So luong truong

        public Rpt_PurchaseJournalGroup(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
           
        }
        #region CalculateReport

        public override void CalculateReport()
        {
            string sqlCommand;
            DbCommand cmd;

            #region Du lieu Cac bang
            // First of three loads into the same table, Template_Table_Tmp, so their rows append.
            // Each query returns the same column names so the rows line up, and the date range
            // includes both the start and end day.
            sqlCommand = @"select PR_KEY,ORGANIZATION_ID,TRAN_ID,TRAN_DATE,TRAN_NO,VAT_TRAN_NO,VAT_TRAN_DATE,VAT_TRAN_SERIE,PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,UNIT_PRICE,UNIT_PRICE_WH,AMOUNT,AMOUNT_ORIG,VAT_TAX_ID,VAT_TAX_RATE,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,VAT_INCOME_AMOUNT,VAT_INCOME_AMOUNT_ORIG,IMPORT_TAX_RATE,IMPORT_TAX_AMOUNT,IMPORT_TAX_AMOUNT_ORIG,PURCHASE_COST,PURCHASE_COST_ORIG,DISCOUNT_RATE,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,LUX_TAX_RATE,LUX_TAX_AMOUNT,LUX_TAX_AMOUNT_ORIG,EMPLOYEE_COMMISSION_RATE,EMPLOYEE_COMMISSION,EMPLOYEE_COMMISSION_ORIG,INSURANCE_RATE,INSURANCE_AMOUNT,INSURANCE_AMOUNT_EXTRA,TRANSPORT_FEE_RATE,TRANSPORT_FEE_AMOUNT,TRANSPORT_FEE_AMOUNT_EXTRA,FIXED_UNIT_PRICE,FIXED_AMOUNT,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG from PURCHASE_ALL_VIEW  where " + FilterString + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='N'))  and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // The point-of-sale view lacks import tax, commission, insurance and transport values,
            // so VAT_TAX_RATE*0 supplies zeros under those names to keep the column set the same
            // as the first query.
            sqlCommand = @"select PR_KEY,ORGANIZATION_ID,TRAN_ID,TRAN_DATE,TRAN_NO,VAT_TRAN_NO,VAT_TRAN_DATE,VAT_TRAN_SERIE,PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,UNIT_PRICE,UNIT_PRICE_WH,AMOUNT,AMOUNT_ORIG,VAT_TAX_ID,VAT_TAX_RATE,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,VAT_INCOME_AMOUNT,VAT_INCOME_AMOUNT_ORIG,VAT_TAX_RATE*0 as IMPORT_TAX_RATE,VAT_TAX_RATE*0 as IMPORT_TAX_AMOUNT,VAT_TAX_RATE*0 as IMPORT_TAX_AMOUNT_ORIG,PURCHASE_COST,PURCHASE_COST_ORIG,DISCOUNT_RATE,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,LUX_TAX_RATE,LUX_TAX_AMOUNT,LUX_TAX_AMOUNT_ORIG,VAT_TAX_RATE*0 as EMPLOYEE_COMMISSION_RATE,VAT_TAX_RATE*0 as EMPLOYEE_COMMISSION,VAT_TAX_RATE*0 as EMPLOYEE_COMMISSION_ORIG,VAT_TAX_RATE*0 as INSURANCE_RATE,VAT_TAX_RATE*0 as INSURANCE_AMOUNT,VAT_TAX_RATE*0 as INSURANCE_AMOUNT_EXTRA,VAT_TAX_RATE*0 as TRANSPORT_FEE_RATE,VAT_TAX_RATE*0 as TRANSPORT_FEE_AMOUNT,VAT_TAX_RATE*0 as TRANSPORT_FEE_AMOUNT_EXTRA,FIXED_UNIT_PRICE,FIXED_AMOUNT,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG from pos_purchase_view  where " + FilterString + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='N'))  and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Sale lines come in with purchase cost, import tax, insurance and transport zeroed
            // the same way, while commission is read from the view itself.
            sqlCommand = @"select PR_KEY,ORGANIZATION_ID,TRAN_ID,TRAN_DATE,TRAN_NO,VAT_TRAN_NO,VAT_TRAN_DATE,VAT_TRAN_SERIE,PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,UNIT_PRICE,UNIT_PRICE_WH,AMOUNT,AMOUNT_ORIG,VAT_TAX_ID,VAT_TAX_RATE,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,VAT_INCOME_AMOUNT,VAT_INCOME_AMOUNT_ORIG,VAT_TAX_RATE*0 as IMPORT_TAX_RATE,VAT_TAX_RATE*0 as IMPORT_TAX_AMOUNT,VAT_TAX_RATE*0 as IMPORT_TAX_AMOUNT_ORIG,SALE_COST*0 as PURCHASE_COST,SALE_COST*0 as PURCHASE_COST_ORIG,DISCOUNT_RATE,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,LUX_TAX_RATE,LUX_TAX_AMOUNT,LUX_TAX_AMOUNT_ORIG,EMPLOYEE_COMMISSION_RATE,EMPLOYEE_COMMISSION,EMPLOYEE_COMMISSION_ORIG,VAT_TAX_RATE*0 as INSURANCE_RATE,VAT_TAX_RATE*0 as INSURANCE_AMOUNT,VAT_TAX_RATE*0 as INSURANCE_AMOUNT_EXTRA,VAT_TAX_RATE*0 as TRANSPORT_FEE_RATE,VAT_TAX_RATE*0 as TRANSPORT_FEE_AMOUNT,VAT_TAX_RATE*0 as TRANSPORT_FEE_AMOUNT_EXTRA,FIXED_UNIT_PRICE,FIXED_AMOUNT,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG from SALE_ALL_VIEW  where " + FilterString + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='N'))  and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            #endregion

            #region Du lieu bang LEDGER
            // Clearing first keeps rows from an earlier run out of this run's totals; the three
            // loads below then append to the same table.
            if (DataSet.Tables["LEDGER"] != null)
            {
                DataSet.Tables["LEDGER"].Clear();
            }

            // Only debit postings with a non-zero amount are taken, and only when their voucher
            // key and detail key match a line selected by the same filters above, so each LEDGER
            // row ties back to a report line through PR_KEY_DETAIL = PR_KEY. DK names the account
            // pair: ACCOUNT_ID 156 against ACCOUNT_ID_CONTRA 331 gives DEB156_CRD331.
            sqlCommand = @"select PR_KEY,PR_KEY_DETAIL,ACCOUNT_ID,ACCOUNT_ID_CONTRA,AMOUNT,
                                'DEB' + ACCOUNT_ID + '_CRD' + ACCOUNT_ID_CONTRA AS DK 
				            from LEDGER_VIEW 
				            where exists(select 'true' from PURCHASE_ALL_VIEW where PURCHASE_ALL_VIEW.PR_KEY_CTU = LEDGER_VIEW.PR_KEY and PURCHASE_ALL_VIEW.PR_KEY = LEDGER_VIEW.PR_KEY_DETAIL and " + FilterString + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='N'))  " +
                                          " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + ")  " +
                                   " and DEBIT_CREDIT = 'DEB' and AMOUNT <> 0";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "LEDGER");

            sqlCommand = @"select PR_KEY,PR_KEY_DETAIL,ACCOUNT_ID,ACCOUNT_ID_CONTRA,AMOUNT,
                                'DEB' + ACCOUNT_ID + '_CRD' + ACCOUNT_ID_CONTRA AS DK 
				            from LEDGER_VIEW 
				            where exists(select 'true' from pos_purchase_view where pos_purchase_view.PR_KEY_CTU = LEDGER_VIEW.PR_KEY and pos_purchase_view.PR_KEY = LEDGER_VIEW.PR_KEY_DETAIL and " + FilterString + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='N'))  " +
                                          " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + ")  " +
                                   " and DEBIT_CREDIT = 'DEB' and AMOUNT <> 0";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "LEDGER");

            sqlCommand = @"select PR_KEY,PR_KEY_DETAIL,ACCOUNT_ID,ACCOUNT_ID_CONTRA,AMOUNT,
                                'DEB' + ACCOUNT_ID + '_CRD' + ACCOUNT_ID_CONTRA AS DK 
				            from LEDGER_VIEW 
				            where exists(select 'true' from SALE_ALL_VIEW where SALE_ALL_VIEW.PR_KEY_CTU = LEDGER_VIEW.PR_KEY and SALE_ALL_VIEW.PR_KEY = LEDGER_VIEW.PR_KEY_DETAIL and " + FilterString + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='N'))  " +
                                          " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + ")  " +
                                   " and DEBIT_CREDIT = 'DEB' and AMOUNT <> 0";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "LEDGER");
            #endregion

            #region Cac ban ghi cot -> Table

            // UNION drops duplicates across the three sources, so CROSSTABNAME gets one row per
            // account pair, and each row becomes a report column below.
            sqlCommand = @"(select distinct 'DEB' + ACCOUNT_ID + '_CRD' + ACCOUNT_ID_CONTRA AS DK 
				            from LEDGER_VIEW 
				            where exists(select 'true' from PURCHASE_ALL_VIEW where PURCHASE_ALL_VIEW.PR_KEY_CTU = LEDGER_VIEW.PR_KEY and PURCHASE_ALL_VIEW.PR_KEY = LEDGER_VIEW.PR_KEY_DETAIL and " + FilterString + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='N'))  " +
                                          " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + ")  " +
                                   " and DEBIT_CREDIT = 'DEB' and AMOUNT <> 0)";

            sqlCommand += " UNION ";

            sqlCommand += @"(select distinct 'DEB' + ACCOUNT_ID + '_CRD' + ACCOUNT_ID_CONTRA AS DK 
				            from LEDGER_VIEW 
				            where exists(select 'true' from pos_purchase_view where pos_purchase_view.PR_KEY_CTU = LEDGER_VIEW.PR_KEY and pos_purchase_view.PR_KEY = LEDGER_VIEW.PR_KEY_DETAIL and " + FilterString + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='N'))  " +
                                          " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + ")  " +
                                   " and DEBIT_CREDIT = 'DEB' and AMOUNT <> 0)";

            sqlCommand += " UNION ";

            sqlCommand += @"(select distinct 'DEB' + ACCOUNT_ID + '_CRD' + ACCOUNT_ID_CONTRA AS DK 
				            from LEDGER_VIEW 
				            where exists(select 'true' from SALE_ALL_VIEW where SALE_ALL_VIEW.PR_KEY_CTU = LEDGER_VIEW.PR_KEY and SALE_ALL_VIEW.PR_KEY = LEDGER_VIEW.PR_KEY_DETAIL and " + FilterString + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='N'))  " +
                                          " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + ")  " +
                                   " and DEBIT_CREDIT = 'DEB' and AMOUNT <> 0)";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "CROSSTABNAME");
            #endregion

            #region Them cot // gia tri TOTAL_AMOUNT_ + DATA[0]

            crosstabledata = DataSet.Tables["CROSSTABNAME"];
            crosstable = crosstabledata.Copy();

            DataColumn newCol, tableCol;
            string crosstablesum;

            // Collects the column list GroupTable totals: AMOUNT plus one AMOUNT_ column per pair,
            // e.g. AMOUNT,AMOUNT_DEB156_CRD331,AMOUNT_DEB133_CRD331.
            crosstablesum = "AMOUNT";
            crossidfield = "DK";

            foreach (DataRow crosstabler in crosstabledata.Rows)
            {
                // Expression column: a LEDGER row puts its AMOUNT only into the column of its own
                // pair and 0 into all others, so after grouping each column holds a detail line's
                // total for that one pair.
                newCol = new DataColumn("AMOUNT_" + crosstabler["DK"].ToString().Trim(), System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crosstabler[crossidfield].ToString() + "',"
                    + "AMOUNT"
                    + ",0)");
                DataSet.Tables["LEDGER"].Columns.Add(newCol);

                // Matching plain decimal column on the report table, with no expression. It is
                // filled from LEDGER_SUM below and stays null on lines that have no postings for
                // that pair.
                tableCol = new DataColumn("AMOUNT_" + crosstabler["DK"].ToString().Trim(), System.Type.GetType("System.Decimal"));
                DataSet.Tables[Template_Table_Tmp].Columns.Add(tableCol);

                crosstablesum = crosstablesum + ",AMOUNT_" + crosstabler["DK"].ToString().Trim();
            }

            // Cleared so groups from an earlier run do not mix into the lookup below.
            if (DataSet.Tables["LEDGER_SUM"] != null)
            {
                DataSet.Tables["LEDGER_SUM"].Clear();
            }
            // Groups LEDGER by PR_KEY_DETAIL over the columns named in crosstablesum and writes
            // the result into LEDGER_SUM, which the loop below searches by detail key.
            Functions.GroupTable(DataSet, "LEDGER", "LEDGER_SUM", "PR_KEY_DETAIL", crosstablesum);

            DataView crosstableview = null;
            foreach (DataRow tableRow in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // The filter compares PR_KEY_DETAIL with the line's trimmed PR_KEY as text, and
                // only the first matching group row is read.
                crosstableview = new DataView(DataSet.Tables["LEDGER_SUM"], "PR_KEY_DETAIL = '" + tableRow["PR_KEY"].ToString().Trim() + "'", "", DataViewRowState.CurrentRows);

                if (crosstableview.Count > 0)
                {
                    foreach (DataColumn tempcol in DataSet.Tables["LEDGER_SUM"].Columns)
                    {
                        // The length test skips the plain AMOUNT column, so only the per-pair
                        // AMOUNT_ columns are copied. Each of them was also added to the report
                        // table above, so the assignment finds its column.
                        if (tempcol.ColumnName.Length > "AMOUNT_".Length && tempcol.ColumnName.Substring(0, "AMOUNT_".Length) == "AMOUNT_".ToString().Trim())
                        {
                            tableRow[tempcol.ColumnName] = crosstableview[0][tempcol.ColumnName];
                        }
                    }
                }
            }

            // Marks the copied amounts as unchanged rows once every line has been filled.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            #endregion
        }

        #endregion

        #region Prepare
        public override void Prepare()
        {
            // After the base preparation, sys_reportfield is keyed on field_id so that Rows.Find
            // can look up field rows by name. The key is removed again further down.
            base.Prepare();

            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };

            //currency
            int currnum = 0;
            int field_order = 0;

            //currency

            DataRow row = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
            // TOTAL_AMOUNT is the template field: when it exists and visible is 1, currnum becomes
            // 1. Since field_order is still 0 here, the else branch takes TOTAL_AMOUNT's own order
            // instead of renumbering it.
            if (row != null)
            {
                if ((Int16)row["visible"] == 1)
                {
                    currnum = currnum + 1;
                    if (field_order > 0)
                    {
                        field_order = field_order + 1;
                        row["field_order"] = field_order;
                    }
                    else
                    {
                        field_order = (int)row["field_order"];
                    }
                }
            }

            numfield = 0;
            //currency
            bool onlyone = false;

            // onlyone is true exactly when the TOTAL_AMOUNT row exists and is visible.
            if (currnum == 1)
            {
                onlyone = true;
            }
            else
            {
                onlyone = false;
            }

            row = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
            if (row != null)
            {
                // Passes the TOTAL_AMOUNT row as the template whose width, decimals, summing flag
                // and order the per-pair fields copy.
                UpdateField("TOTAL_AMOUNT", row, onlyone);
            }

            sys_reportfield.DataTable.PrimaryKey = null;

            // The thresholds act on the visible per-pair fields. 11 to 25 raises Num_File_Report
            // to at least 2, 26 to 39 raises it to at least 3, and 40 or more sets it to 4. With
            // 10 or fewer the value is left as it was.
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
        }
        #endregion
        #region updatefield

        /// <summary>
        /// Sets up each AMOUNT_&lt;DK&gt; report field from TOTAL_AMOUNT's row. The fieldname
        /// argument is overwritten with AMOUNT, so the name passed in does not affect the lookups.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            fieldname = "AMOUNT";

            DataRow pr_row;
            //Hide fields
            for (int k = 0; k < crosstable.Rows.Count; k++)
            {
                pr_row = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[k][crossidfield]);

                if (pr_row != null)
                {
                    pr_row["visible"] = Convert.ToInt16(0);
                }
            }

            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                // Field rows are matched by AMOUNT_ plus the untrimmed DK value. A pair with no
                // row in the field table is skipped, so its data column is not set up here.
                pr_row = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);

                if (pr_row != null)
                {
                    // Counted only when TOTAL_AMOUNT is visible, so numfield ends as the number of
                    // pair fields found, or 0.
                    if ((Int16)row["visible"] == 1)
                    {
                        numfield = numfield + 1;
                    }

                    // With TOTAL_AMOUNT visible, each pair field copies its visibility, width,
                    // decimals and summing flag, joins the GROUP field group and gets a display
                    // name derived from its id.
                    if (onlyone)
                    {
                        pr_row["visible"] = row["visible"];
                        pr_row["field_width"] = row["field_width"];
                        pr_row["decimal_digit"] = row["decimal_digit"];
                        pr_row["is_sum"] = row["is_sum"];

                        string groupid = "GROUP";

                        string groupname = string.Empty;
                        if (groupid != string.Empty)
                        {
                            groupname = GARRERIAMain.ResourceManager.GetLocalizedText(Report_ID, groupid);
                        }

                        pr_row["field_group_id"] = groupid;
                        // Orders are spaced 6 apart after TOTAL_AMOUNT. If TOTAL_AMOUNT has order
                        // 10, the first pair (i = 0) gets 22 and the second gets 28.
                        pr_row["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;

                        // The display name drops AMOUNT_, DEB and CRD and turns underscores into
                        // dashes, so AMOUNT_DEB156_CRD331 is shown as 156-331.
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, pr_row["field_id"], pr_row["field_id"].ToString().Trim().Replace("AMOUNT_", "").Replace("DEB", "").Replace("CRD", "").Replace("_", "-"));

                    }
                    else
                    {
                        // Reached only when TOTAL_AMOUNT exists but visible is not 1, so copying
                        // its visible value keeps the pair fields hidden. Each field still gets
                        // its own group id: 2 for the first pair, 3 for the second, and so on.
                        pr_row["visible"] = row["visible"];
                        pr_row["field_width"] = row["field_width"];
                        pr_row["decimal_digit"] = row["decimal_digit"];
                        pr_row["is_sum"] = row["is_sum"];
                        pr_row["field_group_id"] = System.Convert.ToString(i + 2);
                        pr_row["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }

            }

            // Runs once, after every pair field row has been changed in memory.
            sys_reportfield.UpdateData();
        }
        #endregion
    }
}

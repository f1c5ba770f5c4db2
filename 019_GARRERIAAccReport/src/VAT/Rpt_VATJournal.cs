/*
 * Builds the VAT journal for one side, debit or credit, chosen by the string passed to the
 * constructor, into the report's Template_Table_Tmp table, then derives a TEMPLATE_ID from each
 * row's template series. Two system variables pick how rows are loaded. With no summary, the raw
 * view rows are loaded as they are. With summary by item class, non-invoice lines are summed per
 * item class in a TEMP table and merged into one row per invoice, while invoice and 'KT' lines
 * load unmerged. With summary only, lines are summed per invoice and COMMENTS stands in as the
 * item name. DrillDown opens the source transaction only for the unsummarized detail print.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccReport.VAT
{
    public class Rpt_VATJournal : GARRERIAReport
    {
        /// <summary>
        /// Value written into the DEBIT_CREDIT filter of every query, so one class serves either
        /// side of the journal depending on what the caller passes.
        /// </summary>
        private string mDebitCredit;
        public Rpt_VATJournal(string ma_baocao, GARRERIAMain garreriaMain, string debitcredit)
            : base(ma_baocao, garreriaMain)
        {
            this.mDebitCredit = debitcredit;
        }

        public override void CalculateReport()
        {
            DataColumn nc_temp_id;


            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VAT_JOURNAL_SUMMARY"))
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SUMMARY_TAX_REPORT_BY_ITEM_CLASS"))
                {

                    // TEMP is reused across runs; clearing it first keeps rows from an earlier
                    // calculation from being merged again.
                    if (DataSet.Tables["TEMP"] != null)
                    {
                        DataSet.Tables["TEMP"].Clear();
                    }
                    
                    // Loads non-invoice, non-'KT' lines summed per item class, ordered so that all
                    // rows of one invoice (number, series, date, partner detail) sit next to each
                    // other, which the merge loop below relies on.
                    string sSQL = "select VAT_PURCHASE_ID,TEMPLATE_SERIE,VAT_TRAN_SERIE,VAT_TRAN_NO,TRAN_NO_ORIG,VAT_TRACKING_URL,VAT_TRACKING_CODE,ACCOUNT_ID_CONTRA,VAT_TRAN_DATE,VAT_TRANSACTION_VIEW.VAT_TAX_ID,VAT_TAX_RATE,TAX_FILE_NUMBER,PR_DETAIL_NAME, DM_ITEM_CLASS.ITEM_CLASS_NAME AS ITEM_NAME,VAT_TRANSACTION_VIEW.COMMENTS,SUM(AMOUNT_ITEM) AS AMOUNT_ITEM,SUM(AMOUNT) AS AMOUNT from VAT_TRANSACTION_VIEW, DM_ITEM,DM_ITEM_CLASS,SYS_TRAN " +
                        " where VAT_TRANSACTION_VIEW.TRAN_ID_ORIG = SYS_TRAN.TRAN_ID AND VAT_TRANSACTION_VIEW.ITEM_ID = DM_ITEM.ITEM_ID and DM_ITEM.ITEM_CLASS_ID = DM_ITEM_CLASS.ITEM_CLASS_ID and DEBIT_CREDIT='" + mDebitCredit + "' and " + FilterString +
                        " and tran_date_orig >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date_orig <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                      " and (TRAN_ID_ORIG not in ('" + TranIDType.ARINVOICE + "','" + TranIDType.APINVOICE + "') AND TRAN_CLASS <> 'KT')  " +
                        " GROUP BY VAT_PURCHASE_ID,TEMPLATE_SERIE,VAT_TRAN_SERIE,VAT_TRAN_NO,TRAN_NO_ORIG,VAT_TRACKING_URL,VAT_TRACKING_CODE,ACCOUNT_ID_CONTRA,VAT_TRAN_DATE,PR_DETAIL_NAME,VAT_TRANSACTION_VIEW.VAT_TAX_ID,VAT_TAX_RATE,TAX_FILE_NUMBER,COMMENTS,DM_ITEM_CLASS.ITEM_CLASS_NAME " +
                        " order by VAT_TRAN_NO,VAT_TRAN_SERIE,VAT_TRAN_DATE,PR_DETAIL_NAME";



                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                   GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TEMP");

                    // Counterpart of the first query: AR/AP invoice lines, lines with an empty
                    // TRAN_ID_ORIG and 'KT' lines go straight into the report table with their own
                    // item names and amounts, without the class merge.
                    sSQL = "select VAT_PURCHASE_ID,TEMPLATE_SERIE,VAT_TRAN_SERIE,VAT_TRAN_NO,TRAN_NO_ORIG,VAT_TRACKING_URL,VAT_TRACKING_CODE,ACCOUNT_ID_CONTRA,VAT_TRAN_DATE,VAT_TAX_ID,VAT_TAX_RATE,TAX_FILE_NUMBER,PR_DETAIL_NAME,ITEM_NAME,COMMENTS,AMOUNT_ITEM,AMOUNT from VAT_TRANSACTION_VIEW,SYS_TRAN " +
                   " where DEBIT_CREDIT='" + mDebitCredit + "' and " + FilterString +
                   " and tran_date_orig >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date_orig <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                   " and  VAT_TRANSACTION_VIEW.TRAN_ID_ORIG = SYS_TRAN.TRAN_ID AND (TRAN_ID_ORIG in ('" + TranIDType.ARINVOICE + "','" + TranIDType.APINVOICE + "','') OR TRAN_CLASS='KT') ";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


                    DataTable dt = DataSet.Tables[Template_Table_Tmp];


                    // key holds the current row's invoice number, date, series and partner detail;
                    // pre_key holds the previous row's, starting as empty strings so the first row
                    // always opens a group.
                    object[] key = new object[4];
                    object[] pre_key = new object[4];
                    decimal total_amount_result = 0;
                    decimal total_amount_item_result = 0;
                    string items_name = string.Empty;

                    pre_key[0] = string.Empty;
                    pre_key[1] = string.Empty;
                    pre_key[2] = string.Empty;
                    pre_key[3] = string.Empty;


                    foreach (DataRow row in DataSet.Tables["TEMP"].Rows)
                    {

                        key[0] = row["VAT_TRAN_NO"];
                        key[1] = row["VAT_TRAN_DATE"];
                        key[2] = row["VAT_TRAN_SERIE"];
                        key[3] = row["PR_DETAIL_NAME"];
                        

                        // A new group starts whenever any of the four parts differs from the
                        // previous row; since TEMP is sorted on these fields, each invoice is
                        // merged once.
                        if (key[0].ToString() != pre_key[0].ToString() || key[1].ToString() != pre_key[1].ToString() || key[2].ToString() != pre_key[2].ToString() || key[3].ToString() != pre_key[3].ToString())
                        {

                            // Filters TEMP to every row with this key, doubling single quotes so a
                            // value containing an apostrophe stays valid in the filter expression;
                            // sorting by ITEM_NAME sets the order of the joined class names.
                            DataView vw = new DataView(DataSet.Tables["TEMP"], "VAT_TRAN_NO='" + key[0].ToString().Replace("'", "''") +
                                    "' and VAT_TRAN_DATE = " + Functions.ParseDateFilter((DateTime)key[1]) +
                                    " and VAT_TRAN_SERIE='" + (key[2].ToString().Replace("'", "''")) +
                                    "' and PR_DETAIL_NAME='" + key[3].ToString().Replace("'", "''") + "'",
                                    "ITEM_NAME", DataViewRowState.CurrentRows);

                            //show result of total and items by the last row
                            if (vw.Count > 0)
                            {
                                // Totals and names are reset per group so amounts never carry over
                                // from the previous invoice.
                                total_amount_result = 0;
                                total_amount_item_result = 0;
                                items_name = string.Empty;

                                foreach (DataRowView vw_row in vw)
                                {
                                    items_name += vw_row["ITEM_NAME"].ToString().Trim() + ", ";
                                    total_amount_result += (decimal)vw_row["AMOUNT"];
                                    total_amount_item_result += (decimal)vw_row["AMOUNT_ITEM"];
                                }
                                // Cuts the trailing ", " left by the loop; vw.Count is above zero
                                // here, so at least one name and separator exist. Example: classes
                                // "A" and "B" give "A, B, " and then "A, B".
                                items_name = items_name.Substring(0, items_name.Length - 2);

                               
                                // The merged row copies every non-amount, non-name column from the
                                // first row of the view (lowest ITEM_NAME), then takes the joined
                                // names and the summed amounts, so a two-class invoice with AMOUNT
                                // 100 and 50 ends as one row with AMOUNT 150.
                                DataRow row_new_result = dt.NewRow();
                                foreach (DataColumn col in dt.Columns) {

                                    if (col.ColumnName != "AMOUNT" && col.ColumnName != "AMOUNT_ITEM" && col.ColumnName != "ITEM_NAME")
                                    {
                                        row_new_result[col.ColumnName] = vw[0][col.ColumnName];
                                    }
                                }

                                row_new_result["ITEM_NAME"] = items_name;
                                row_new_result["AMOUNT"] = total_amount_result;
                                row_new_result["AMOUNT_ITEM"] = total_amount_item_result;
                                dt.Rows.Add(row_new_result);
                               

                            }
                        }

                        // pre_key is updated after the group check so the next row is compared
                        // with this one.
                        pre_key[0] = row["VAT_TRAN_NO"];
                        pre_key[1] = row["VAT_TRAN_DATE"];
                        pre_key[2] = row["VAT_TRAN_SERIE"];
                        pre_key[3] = row["PR_DETAIL_NAME"];




                    }





                    // TEMP is emptied once its merged rows are in the report table; only
                    // Template_Table_Tmp carries the result.
                    DataSet.Tables["TEMP"].Clear();

                }
                else
                {
                    // Summary without item classes: lines are summed per invoice and COMMENTS is
                    // selected twice, once as ITEM_NAME, so the result has the same column names
                    // as the class summary.
                    string sSQL = "select VAT_PURCHASE_ID,TEMPLATE_SERIE,VAT_TRAN_SERIE,VAT_TRAN_NO,TRAN_NO_ORIG,VAT_TRACKING_URL,VAT_TRACKING_CODE,ACCOUNT_ID_CONTRA,VAT_TRAN_DATE,VAT_TAX_ID,VAT_TAX_RATE,TAX_FILE_NUMBER,PR_DETAIL_NAME,COMMENTS AS ITEM_NAME, COMMENTS,SUM(AMOUNT_ITEM) AS AMOUNT_ITEM,SUM(AMOUNT) AS AMOUNT from VAT_TRANSACTION_VIEW " +
                   " where DEBIT_CREDIT='" + mDebitCredit + "' and " + FilterString +
                   " and tran_date_orig >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date_orig <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                      " GROUP BY VAT_PURCHASE_ID,TEMPLATE_SERIE,VAT_TRAN_SERIE,VAT_TRAN_NO,TRAN_NO_ORIG,VAT_TRACKING_URL,VAT_TRACKING_CODE,ACCOUNT_ID_CONTRA,VAT_TRAN_DATE,VAT_TAX_ID,VAT_TAX_RATE,TAX_FILE_NUMBER,PR_DETAIL_NAME,COMMENTS ";



                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                }

            }
            else
            {
                // Detail mode loads every view column unsummed, which is the load DrillDown reads
                // TRAN_ID_ORIG and PR_KEY_ORIG from.
                string sSQL = "select * from VAT_TRANSACTION_VIEW " +
                        " where DEBIT_CREDIT='" + mDebitCredit + "' and " + FilterString +
                        " and tran_date_orig >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date_orig <= " + Functions.ParseDate(ReportPeriod.DayEnd);


                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            }
            

            //group by template_id
             nc_temp_id = new DataColumn("TEMPLATE_ID", System.Type.GetType("System.String"));
            // Rows whose series matches no rule below keep an empty TEMPLATE_ID instead of DBNull.
            nc_temp_id.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(nc_temp_id);

            

            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {

                // Rows with tax id "YY" get VAT_PURCHASE_ID overwritten with "YY" as well.
                if (row["VAT_TAX_ID"].ToString().Trim() == "YY")
                {
                    row["VAT_PURCHASE_ID"] = "YY";
                    row.EndEdit();
                }



                string template = row["TEMPLATE_SERIE"].ToString().Trim();

                if (template != string.Empty)
                {
                    // The three length checks run in order and a later match overwrites an earlier
                    // one. Traced: "TT120ABC" first gets "TT120A" from the six-character rule,
                    // then "TT120" from the last check; "01/ABC" ends as "01/"; "ABCDEFG" keeps
                    // "ABCDEF"; a short series such as "AB" keeps the empty default.
                    if (template.Length >= 6)
                    {
                        if (template.Substring(0,3) != "01/" || template.Substring(0, 3) != "02/" || template.Substring(0, 5) != "TT120")
                        {
                            row["TEMPLATE_ID"] = template.Substring(0, 6);
                        }
                    }
                    if (template.Length >= 3)
                    {
                        if (template.Substring(0, 3) == "01/" ||  template.Substring(0, 3) == "02/"  )
                        {
                            row["TEMPLATE_ID"] = template.Substring(0, 3);
                        }
                        
                    }
                    if (template.Length >= 5)
                    {
                        if (template.Substring(0, 5) == "TT120")
                        {
                            row["TEMPLATE_ID"] = template.Substring(0, 5);
                        }

                    }
                }

            }


            // Marks the filled-in TEMPLATE_ID and VAT_PURCHASE_ID values as unchanged so the table
            // holds no pending edits.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// The summary queries select no TRAN_ID_ORIG or PR_KEY_ORIG, so drill-down is skipped when
        /// the summary variable is on; otherwise it also needs DETAIL print style and a non-empty
        /// TRAN_ID_ORIG.
        /// </summary>
        public override void DrillDown(DataRow row)
        {


            if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("VAT_JOURNAL_SUMMARY"))
            {
                if (Print_Style == "DETAIL" && row["TRAN_ID_ORIG"].ToString() != string.Empty)
                {
                    GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID_ORIG"].ToString(), row["PR_KEY_ORIG"]);
                }
            }
        }

    }
}

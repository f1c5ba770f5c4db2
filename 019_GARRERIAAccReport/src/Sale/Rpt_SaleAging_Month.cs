/*
 * Builds a receivable aging report. The base class fills a raw table, which is regrouped on
 * document, partner and item key columns. Each grouped row gets a due date, is split into overdue
 * and in-due amounts, and has its overdue amount placed into day-range columns C1, C2 and so on.
 * Interval bounds and provision ratios come from the report configuration and decide how many
 * bucket columns exist. When ratios are found, five summary rows marked DATA_TYPE "B" are
 * appended. CalculateReport also stores report-wide totals in fields, so GetPara reflects the last
 * calculation.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Ledger ;

namespace GARRERIA.AccReport.Sale	
{
	/// <summary>
	/// Monthly sale aging report.
	/// </summary>
	[Serializable]
	public class Rpt_SaleAging_Month : Rpt_SalePayment 
	{
		#region private field
		/// <summary>
		/// Separators passed to Functions.ConvertToString in GetPara; set from system variables in
		/// the constructor.
		/// </summary>
		private string thousandsymbol;
		private string decimalsymbol;
		/// <summary>
		/// Report-wide totals accumulated by CalculateReport and read back by GetPara; cleared at
		/// the start of each calculation pass.
		/// </summary>
		private decimal mRemain_Amount = 0;
		private decimal mCredit_Limit = 0;
		private decimal mOver_Amount = 0;
		private decimal mInDue_Amount = 0;
		private decimal mOverDue_Amount = 0;
        /// <summary>
        /// Interval bounds from configuration: slots 2k and 2k+1 hold the start and end days of
        /// interval k+1 (k from 0 to 11), and slot 24 holds the start of a thirteenth interval that
        /// has no end.
        /// </summary>
        private int[] baseline = new int[25];
        /// <summary>
        /// Up to five provision ratios, written into the C columns of summary row "01".
        /// </summary>
        private int[] ratioline = new int[5];
		/// <summary>
		/// Mode flag from the constructor. "PS" makes the transaction date the due date and treats
		/// the whole remaining amount as overdue; any other value computes due dates and splits
		/// in-due from overdue.
		/// </summary>
		private string mps_tt= "PS";
		/// <summary>
		/// Due-days count of the last detail row whose credit terms give a non-zero count, returned
		/// as-is by GetPara.
		/// </summary>
		private string mDue_Days = string.Empty ;
		#endregion
		#region Constructor
		/// <summary>
		/// The ps_tt argument picks the due-date mode that CalculateReport uses for every row.
		/// </summary>
		public Rpt_SaleAging_Month(string ma_baocao, GARRERIAMain garreriaMain, string ps_tt):base(ma_baocao,garreriaMain, false)
		{
			mps_tt = ps_tt;
			thousandsymbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
			// An empty system setting falls back to a space as the thousands separator; the
			// decimal separator below falls back to a comma.
			if (thousandsymbol == "")
			{
				thousandsymbol = " ";
			}
			decimalsymbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
			if (decimalsymbol == "")
			{
				decimalsymbol = ",";
			}
		}
		#endregion
		#region public method
		//Process Data here:
		//Result wil be saved in temporary table
		//Finally, call base class to create report data
		public override void CalculateReport()
		{
			// ProcessData fills the raw "TMP" table, which the following steps regroup into
			// Template_Table_Tmp.
			ProcessData("TMP",string.Empty,string.Empty);
            // The grouping call lists ITEM_CLASS_ID as a key column, so it must exist in TMP even
            // when ProcessData did not produce it. It starts empty and is filled later from the
            // item table.
            if (DataSet.Tables["TMP"].Columns.IndexOf("ITEM_CLASS_ID") < 0)
            {
                DataColumn dt_column_1 = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
                dt_column_1.DefaultValue = "";
                DataSet.Tables["TMP"].Columns.Add(dt_column_1);
            }
            // Grouping takes the identifying columns as the first list and the three
            // remaining-amount columns as the second. All later work runs on the grouped table,
            // not on TMP.
            Functions.GroupTable(
                DataSet, "TMP", Template_Table_Tmp,"SBO_TRAN_KEY,ACCOUNT_ID,PR_DETAIL_ID,SALE_PR_KEY, SALE_TRAN_ID,SALE_TRAN_DATE,SALE_TRAN_NO,SALE_VAT_TRAN_NO,SALE_PAYMENT_DATE,SALE_PAYMENT_TERM_ID,SALE_SBO_TRAN_NO,SALE_CURRENCY_ID,COMMENTS,SALE_ITEM_ID,ITEM_CLASS_ID","REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");
			DataColumn dt_column = new DataColumn("PAYMENT_TERM_NAME", System.Type.GetType("System.String"));
			dt_column.DefaultValue = string.Empty;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(dt_column);
			// Payment term names are looked up by each row's SALE_PAYMENT_TERM_ID.
			DataTable PaymentTermTable = GARRERIAMain.TableManager.LoadTableDefinition("DM_PAYMENT_TERM");
			foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
			{
				row["PAYMENT_TERM_NAME"] = GARRERIAMain.TableManager.GetRowValueByColumn(PaymentTermTable,"DM_PAYMENT_TERM","PAYMENT_TERM_NAME",row["SALE_PAYMENT_TERM_ID"].ToString());
            }
            DataTable ItemTable = GARRERIAMain.TableManager.LoadTableDefinition("DM_ITEM");
            //Báo cáo công nợ phải thu theo Kỳ theo tháng
            int numberofinterval = 0;
            int numberofsybmol = 0;
            //Lấy dữ liệu cấu hình mốc
            try
            {
                // Each successful read increments numberofinterval, and the first read that throws
                // ends the block silently, so the count covers only values read before the first
                // failure. Example: if INTERVAL_4_START fails, the count is 6 and three closed
                // intervals are used. If INTERVAL_4_END fails instead, it is 7, and
                // INTERVAL_4_START becomes an open-ended fourth bucket.
                baseline[0] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_1_START"));
                numberofinterval += 1;
                baseline[1] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_1_END"));
                numberofinterval += 1;
                baseline[2] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_2_START"));
                numberofinterval += 1;
                baseline[3] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_2_END"));
                numberofinterval += 1;
                baseline[4] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_3_START"));
                numberofinterval += 1;
                baseline[5] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_3_END"));
                numberofinterval += 1;
                baseline[6] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_4_START"));
                numberofinterval += 1;
                baseline[7] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_4_END"));
                numberofinterval += 1;
                baseline[8] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_5_START"));
                numberofinterval += 1;
                baseline[9] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_5_END"));
                numberofinterval += 1;
                baseline[10] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_6_START"));
                numberofinterval += 1;
                baseline[11] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_6_END"));
                numberofinterval += 1;
                baseline[12] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_7_START"));
                numberofinterval += 1;
                baseline[13] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_7_END"));
                numberofinterval += 1;
                baseline[14] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_8_START"));
                numberofinterval += 1;
                baseline[15] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_8_END"));
                numberofinterval += 1;
                baseline[16] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_9_START"));
                numberofinterval += 1;
                baseline[17] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_9_END"));
                numberofinterval += 1;
                baseline[18] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_10_START"));
                numberofinterval += 1;
                baseline[19] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_10_END"));
                numberofinterval += 1;
                baseline[20] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_11_START"));
                numberofinterval += 1;
                baseline[21] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_11_END"));
                numberofinterval += 1;
                baseline[22] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_12_START"));
                numberofinterval += 1;
                baseline[23] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_12_END"));
                numberofinterval += 1;
                baseline[24] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_13_START"));
                numberofinterval += 1;
            }
            catch (Exception){}

            //Lấy dữ liệu cấu hình trích lập
            try
            {
                // Same pattern: numberofsybmol counts ratios read before the first failure, and a
                // count of zero skips the summary rows entirely.
                ratioline[0] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_1"));
                numberofsybmol += 1;
                ratioline[1] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_2"));
                numberofsybmol += 1;
                ratioline[2] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_3"));
                numberofsybmol += 1;
                ratioline[3] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_4"));
                numberofsybmol += 1;
                ratioline[4] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_5"));
                numberofsybmol += 1;
            }
            catch (Exception) { }

            // Thêm các cột
			DataColumn due_date_column = new DataColumn("DUE_DATE",System.Type.GetType("System.DateTime"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(due_date_column);
			DataColumn indue_amt_column = new DataColumn("INDUE_AMOUNT",System.Type.GetType("System.Decimal"));
			indue_amt_column.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(indue_amt_column);
			DataColumn indue_amt_column_e = new DataColumn("INDUE_AMOUNT_EXTRA",System.Type.GetType("System.Decimal"));
			indue_amt_column_e.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(indue_amt_column_e);
			DataColumn overdue_amt_column = new DataColumn("OVERDUE_AMOUNT",System.Type.GetType("System.Decimal"));
			overdue_amt_column.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(overdue_amt_column);
			DataColumn overdue_amt_column_e = new DataColumn("OVERDUE_AMOUNT_EXTRA",System.Type.GetType("System.Decimal"));
			overdue_amt_column_e.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(overdue_amt_column_e);
			DataColumn overdue_beginamt_column = new DataColumn("BEGIN_OVERDUE_AMOUNT",System.Type.GetType("System.Decimal"));
			overdue_beginamt_column.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(overdue_beginamt_column);
			DataColumn overdue_beginamt_column_e = new DataColumn("BEGIN_OVERDUE_AMOUNT_EXTRA",System.Type.GetType("System.Decimal"));
			overdue_beginamt_column_e.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(overdue_beginamt_column_e);
			DataColumn overdue_beginyearamt_column = new DataColumn("BEGIN_YEAR_OVERDUE_AMOUNT",System.Type.GetType("System.Decimal"));
			overdue_beginyearamt_column.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(overdue_beginyearamt_column);
			DataColumn overdue_beginyearamt_column_e = new DataColumn("BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA",System.Type.GetType("System.Decimal"));
			overdue_beginyearamt_column_e.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(overdue_beginyearamt_column_e);
			// Totals live in fields, so they must be cleared here; otherwise a second
			// CalculateReport call would add onto the previous totals.
			mDue_Days = string.Empty ;
            mCredit_Limit = 0;
            mInDue_Amount = 0;
            mOver_Amount = 0;
            mOverDue_Amount = 0;
            mRemain_Amount = 0;
            // Creates numberofinterval / 2 + 1 bucket pairs: one per closed interval plus one for
            // an open-ended interval. Example: 25 values read give C1 to C13. 6 values give C1 to
            // C4, and C4 stays 0 because an even count has no open-ended start.
            for (int i = 0; i <= numberofinterval / 2; i++)
            {
                DataColumn c_column = new DataColumn("C" + (i + 1), System.Type.GetType("System.Decimal"));
                c_column.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(c_column);

                DataColumn c_column_e = new DataColumn("C" + (i + 1) + "_EXTRA", System.Type.GetType("System.Decimal"));
                c_column_e.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(c_column_e);
            }
			DataColumn credit_limit_column = new DataColumn("CREDIT_LIMIT",System.Type.GetType("System.Decimal"));
			credit_limit_column.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(credit_limit_column);
			DataColumn credit_limit_fixed_column = new DataColumn("CREDIT_LIMIT_FIXED",System.Type.GetType("System.Decimal"));
			credit_limit_fixed_column.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(credit_limit_fixed_column);
			DataColumn due_days_column = new DataColumn("DUE_DAYS",System.Type.GetType("System.String"));
			due_days_column.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(due_days_column);
			DataColumn data_type_column = new DataColumn("DATA_TYPE",System.Type.GetType("System.String"));
			// Detail rows default to "A"; the appended summary rows use "B" so the layout can tell
			// the two kinds apart.
			data_type_column.DefaultValue = "A";
			DataSet.Tables[Template_Table_Tmp].Columns.Add(data_type_column);
			// Sorting by partner, document number and date puts rows of the same partner and
			// document next to each other, which the credit-limit check in the loop depends on.
			DataView data_view = new DataView(DataSet.Tables[Template_Table_Tmp],"1=1","PR_DETAIL_ID,SALE_SBO_TRAN_NO,SALE_TRAN_DATE",DataViewRowState.CurrentRows);
			string partnercode = string.Empty;
            string trancode = string.Empty;
            foreach (DataRowView row in data_view)
            {           
                // Rows.Find requires ItemTable to have a primary key; items that are not found get
                // an empty class.
                row["ITEM_CLASS_ID"] = ItemTable.Rows.Find(row["SALE_ITEM_ID"]) == null ? string.Empty 
                    : ItemTable.Rows.Find(row["SALE_ITEM_ID"])["ITEM_CLASS_ID"];

                //Tinh han thanh toan
				if (mps_tt=="PS")
				{
					// In "PS" mode, INDUE_AMOUNT and the BEGIN_* overdue columns keep their
					// default of 0.
					row["DUE_DATE"] = row["SALE_TRAN_DATE"];
					row["OVERDUE_AMOUNT"]=row["REMAIN_AMOUNT"];
					row["OVERDUE_AMOUNT_EXTRA"]=row["REMAIN_AMOUNT_EXTRA"];
				}
				else{
					// Due date rules: with no payment term, it is computed from the partner by
					// LedgerManager.GetDueDate. With a term but no payment date, it is the
					// transaction date. Otherwise it is the payment date.
					if (row["SALE_PAYMENT_TERM_ID"].ToString()==string.Empty)
					{
						row["DUE_DATE"] = LedgerManager.GetDueDate(GARRERIAMain, row["PR_DETAIL_ID"].ToString(),(DateTime) row["SALE_TRAN_DATE"]);       
					}
					else if(row["SALE_PAYMENT_DATE"]==System.DBNull.Value){
						row["DUE_DATE"] = row["SALE_TRAN_DATE"];
					}else{
						row["DUE_DATE"] =row["SALE_PAYMENT_DATE"];
					}
					//OVERDUE_AMOUNT
					if (DateTime.Compare((DateTime) row["DUE_DATE"],ReportPeriod.DayEnd)<=0)
					{
						// A due date on or before ReportPeriod.DayEnd, time of day included, makes
						// the whole remaining amount overdue; a later due date moves it to
						// INDUE_AMOUNT instead.
						row["OVERDUE_AMOUNT"]=row["REMAIN_AMOUNT"];
						row["OVERDUE_AMOUNT_EXTRA"]=row["REMAIN_AMOUNT_EXTRA"];
					}
					else{
						row["OVERDUE_AMOUNT"]=0;
						row["OVERDUE_AMOUNT_EXTRA"]=0;
						row["INDUE_AMOUNT"]=row["REMAIN_AMOUNT"];
						row["INDUE_AMOUNT_EXTRA"]=row["REMAIN_AMOUNT_EXTRA"];
					}
					//BEGIN_OVERDUE_AMOUNT
					if (DateTime.Compare((DateTime) row["DUE_DATE"],ReportPeriod.DayStart)<=0)
					{
						// The opening balance counts as overdue at period start only when due on
						// or before ReportPeriod.DayStart. The year-start columns below apply the
						// same test against DayStartOfCurrentYear, still using BEGIN_AMOUNT.
						row["BEGIN_OVERDUE_AMOUNT"]=row["BEGIN_AMOUNT"];
						row["BEGIN_OVERDUE_AMOUNT_EXTRA"]=row["BEGIN_AMOUNT_EXTRA"];
					}
					else{
						row["BEGIN_OVERDUE_AMOUNT"]=0;
						row["BEGIN_OVERDUE_AMOUNT_EXTRA"]=0;
					}
					//BEGIN_YEAR_OVERDUE_AMOUNT
					if (DateTime.Compare((DateTime) row["DUE_DATE"],GARRERIAMain.DayStartOfCurrentYear)<=0)
					{
						row["BEGIN_YEAR_OVERDUE_AMOUNT"]=row["BEGIN_AMOUNT"];
						row["BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA"]=row["BEGIN_AMOUNT_EXTRA"];
					}
					else{
						row["BEGIN_YEAR_OVERDUE_AMOUNT"]=0;
						row["BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA"]=0;
					}
				}
				// Element [1] is a count and element [0] a unit code. Example: a count of 30 with
				// unit code X gives "30 " plus the localized text for "DATE_TYPE_X"; a count of
				// "0" gives an empty string.
				object[] criteria_due_date = LedgerManager.GetCreditDueDays(GARRERIAMain,row["PR_DETAIL_ID"].ToString().Trim(),(DateTime) row["SALE_TRAN_DATE"]);	
				row["DUE_DAYS"]=criteria_due_date[1].ToString().Trim()==  "0" ? string.Empty :criteria_due_date[1].ToString().Trim() + " " + GARRERIAMain.MsgManager.Localize((criteria_due_date[0].ToString().Trim() != string.Empty) ? ("DATE_TYPE_" + criteria_due_date[0].ToString()) : criteria_due_date[0].ToString().Trim()) ;
				if (row["PR_DETAIL_ID"].ToString().Trim()!=partnercode || row["SALE_SBO_TRAN_NO"].ToString().Trim()!=trancode)
				{
					// The credit limit is looked up only on the first row of each
					// partner-and-document run in the sorted view. Later rows of the run keep 0,
					// so mCredit_Limit adds each run's limit once.
					row["CREDIT_LIMIT"] = LedgerManager.GetCreditLimit(GARRERIAMain,
						row["ORGANIZATION_ID"].ToString(),
						row["ACCOUNT_ID"].ToString(),
						row["PR_DETAIL_ID"].ToString(),
						(DateTime) row["SALE_TRAN_DATE"]);
				}
				// Days past due are counted by calendar date only. Due dates after DayEnd give
				// negative values, which land in a bucket only if some start bound is negative.
				TimeSpan dayoffset = ReportPeriod.DayEnd.Date - ((DateTime)row["DUE_DATE"]).Date ;
                for (int i = 0; i < numberofinterval / 2; i++)
                {
                    // Both bounds are inclusive and each interval is checked on its own, so
                    // overlapping configured ranges copy the amount into several columns. Example:
                    // with intervals 0–30 and 31–60, a row 45 days past due puts OVERDUE_AMOUNT
                    // into C2 only.
                    if (dayoffset.Days >= baseline[2 * i] && dayoffset.Days <= baseline[2 * i + 1])
                    {
                        row["C" + (i + 1).ToString()] = row["OVERDUE_AMOUNT"];
                        row["C" + (i + 1).ToString() + "_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                    }
                }
                // An odd count means the last value read is a start with no end, and rows at or
                // beyond it land in the extra column. Example: with 25 values and baseline[24] =
                // 360, a row 400 days past due goes to C13.
                if (numberofinterval%2==1 && dayoffset.Days >= baseline[numberofinterval-1])
                {
                    row["C" + ((numberofinterval / 2) + 1)] = row["OVERDUE_AMOUNT"];
                    row["C" + ((numberofinterval / 2) + 1) + "_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }
				partnercode = row["PR_DETAIL_ID"].ToString().Trim();
				trancode = row["SALE_SBO_TRAN_NO"].ToString().Trim();
				// INDUE_AMOUNT and CREDIT_LIMIT default to 0, so rows that never set them add
				// nothing to those totals.
				mRemain_Amount = mRemain_Amount + (decimal)row["REMAIN_AMOUNT"];
				mOverDue_Amount = mOverDue_Amount + (decimal)row["OVERDUE_AMOUNT"];
				mInDue_Amount = mInDue_Amount + (decimal)row["INDUE_AMOUNT"];
				mCredit_Limit = mCredit_Limit + (decimal)row["CREDIT_LIMIT"];
				// The value keeps being overwritten, so after the loop mDue_Days holds the count
				// from the last row in sort order that has a non-zero value.
				object[] credit_due_date = LedgerManager.GetCreditDueDays(GARRERIAMain,row["PR_DETAIL_ID"].ToString().Trim(),(DateTime) row["SALE_TRAN_DATE"]);
				if (credit_due_date!=null && credit_due_date[1].ToString().Trim()!= "0")
				{
					mDue_Days = credit_due_date[1].ToString().Trim();
				}
			}
			// Amount above the summed credit limits, floored at zero. Example: remaining 120 with
			// limits of 100 gives 20; remaining 80 gives 0.
			mOver_Amount = mRemain_Amount - mCredit_Limit > 0 ? mRemain_Amount - mCredit_Limit:0;
			if (numberofsybmol > 0)
			{
				// Every column is prefilled by type so no cell of a summary row is left null: text
				// empty, dates today, Guids new, and all other types 0.
				DataRow row1 = DataSet.Tables[Template_Table_Tmp].NewRow();
				foreach (DataColumn column in DataSet.Tables[Template_Table_Tmp].Columns)
				{
					if (column.DataType == System.Type.GetType("System.String"))
					{
						row1[column.ColumnName] = string.Empty;
					}
					else if (column.DataType== System.Type.GetType("System.DateTime"))
					{
						row1[column.ColumnName] = DateTime.Today;
					}
					else if (column.DataType== System.Type.GetType("System.Guid"))
					{
						row1[column.ColumnName] = Guid.NewGuid();
					}
					else
					{
						row1[column.ColumnName] = 0;
					}
				}
				// Row "00" opens the provision block; rows "01" to "04" follow in that order, all
				// under account "139".
				row1["DATA_TYPE"]="B";
				row1["PR_DETAIL_ID"] = "00";
				row1["COMMENTS"]= "PHẦN TRÍCH LẬP DỰ PHÒNG";
				row1["ACCOUNT_ID"]= "139";
				DataSet.Tables[Template_Table_Tmp].Rows.Add(row1);
				
				row1= DataSet.Tables[Template_Table_Tmp].NewRow();
				foreach (DataColumn column in DataSet.Tables[Template_Table_Tmp].Columns)
				{
					if (column.DataType == System.Type.GetType("System.String"))
					{
						row1[column.ColumnName] = string.Empty;
					}
					else if (column.DataType== System.Type.GetType("System.DateTime"))
					{
						row1[column.ColumnName] = DateTime.Today;
					}
					else if (column.DataType== System.Type.GetType("System.Guid"))
					{
						row1[column.ColumnName] = Guid.NewGuid();
					}
					else
					{
						row1[column.ColumnName] = 0;
					}
				}
				row1["DATA_TYPE"]="B";
				row1["PR_DETAIL_ID"] = "01";
				row1["COMMENTS"]= "Mức trích lập";
				row1["ACCOUNT_ID"]= "139";
                // The ratios are capped at numberofinterval / 2 + 1 so that rates are never written to C
                // columns past those created. Each rate goes into both Cn and Cn_EXTRA.
                if (numberofinterval / 2 + 1 < numberofsybmol)
                    numberofsybmol = numberofinterval / 2 + 1;
                for (int i = 0; i < numberofsybmol; i++)
                {
                    // Ratios are stored as whole numbers, in the same C columns that hold bucket
                    // amounts in detail rows.
                    row1["C" + (i + 1)] = ratioline[i];
                    row1["C" + (i + 1) + "_EXTRA"] = ratioline[i];
                }
				
				DataSet.Tables[Template_Table_Tmp].Rows.Add(row1);

				row1= DataSet.Tables[Template_Table_Tmp].NewRow();
				foreach (DataColumn column in DataSet.Tables[Template_Table_Tmp].Columns)
				{
					if (column.DataType == System.Type.GetType("System.String"))
					{
						row1[column.ColumnName] = string.Empty;
					}
					else if (column.DataType== System.Type.GetType("System.DateTime"))
					{
						row1[column.ColumnName] = DateTime.Today;
					}
					else if (column.DataType== System.Type.GetType("System.Guid"))
					{
						row1[column.ColumnName] = Guid.NewGuid();
					}
					else
					{
						row1[column.ColumnName] = 0;
					}
				}
				// Row "02" carries only the prefilled zeros in its numeric columns.
				row1["DATA_TYPE"]="B";
				row1["PR_DETAIL_ID"] = "02";
				row1["COMMENTS"]= "Giá trị trích lập dự phòng";
				row1["ACCOUNT_ID"]= "139";
				DataSet.Tables[Template_Table_Tmp].Rows.Add(row1);
				row1= DataSet.Tables[Template_Table_Tmp].NewRow();
				foreach (DataColumn column in DataSet.Tables[Template_Table_Tmp].Columns)
				{
					if (column.DataType == System.Type.GetType("System.String"))
					{
						row1[column.ColumnName] = string.Empty;
					}
					else if (column.DataType== System.Type.GetType("System.DateTime"))
					{
						row1[column.ColumnName] = DateTime.Today;
					}
					else if (column.DataType== System.Type.GetType("System.Guid"))
					{
						row1[column.ColumnName] = Guid.NewGuid();
					}
					else
					{
						row1[column.ColumnName] = 0;
					}
				}
				// Rows "03" and "04" end with zeros in all their C columns.
				row1["DATA_TYPE"]="B";
				row1["PR_DETAIL_ID"] = "03";
				row1["COMMENTS"]= "Giá trị đã trích lập đến đầu kỳ báo cáo";
				row1["ACCOUNT_ID"]= "139";
				if (numberofinterval < numberofsybmol)
					numberofsybmol = numberofinterval;
				for (int i=0;i<numberofsybmol;i++)
				{
					row1["C" + (i+1)] = 0;
				};
				DataSet.Tables[Template_Table_Tmp].Rows.Add(row1);

				row1= DataSet.Tables[Template_Table_Tmp].NewRow();
				foreach (DataColumn column in DataSet.Tables[Template_Table_Tmp].Columns)
				{
					if (column.DataType == System.Type.GetType("System.String"))
					{
						row1[column.ColumnName] = string.Empty;
					}
					else if (column.DataType== System.Type.GetType("System.DateTime"))
					{
						row1[column.ColumnName] = DateTime.Today;
					}
					else if (column.DataType== System.Type.GetType("System.Guid"))
					{
						row1[column.ColumnName] = Guid.NewGuid();
					}
					else
					{
						row1[column.ColumnName] = 0;
					}
				}
				row1["DATA_TYPE"]="B";
				row1["PR_DETAIL_ID"] = "04";
				row1["COMMENTS"]= "Giá trị trích lập thêm";
				row1["ACCOUNT_ID"]= "139";
				if (numberofinterval < numberofsybmol)
					numberofsybmol = numberofinterval;
				for (int i=0;i<numberofsybmol;i++)
				{  
					row1["C" + (i+1)] = 0;
				};
				DataSet.Tables[Template_Table_Tmp].Rows.Add(row1);
            }
		}
		/// <summary>
		/// Adds a column across every row of the grouped table, summary rows included. The cast
		/// throws if any cell is null or not a decimal.
		/// </summary>
		private decimal SumField (string fieldname)
		{
			decimal sum = 0;
			foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
			{
				sum = sum + (decimal)row[fieldname];
			}
			return sum;
		}
		
		#endregion

		#region Implement abstract methods

        /// <summary>
        /// Only the "DETAIL" print style opens the source transaction, using SALE_TRAN_ID and
        /// SALE_PR_KEY; other styles do nothing. Any exception is rethrown to the caller.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            try
            {
                if (Print_Style == "DETAIL")
                {
                    GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["SALE_TRAN_ID"].ToString(), row["SALE_PR_KEY"]);
                    return;
                }
            }
            catch (GARRERIAException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

		/// <summary>
		/// After base.Prepare, sets decimal places on report fields by name, skipping fields absent
		/// from sys_reportfield. OVERDUE_AMOUNT, C1 to C5 and REMAIN_AMOUNT use DECIMAL_AMOUNT, and
		/// REMAIN_AMOUNT_ORIG uses DECIMAL_AMOUNT_ORIG. Bucket columns after C5 are not touched
		/// here.
		/// </summary>
		public override void Prepare()
		{
			base.Prepare();
			//Set decimal digit
            DataRow row = this.sys_reportfield.DataTable.Rows.Find("OVERDUE_AMOUNT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            }

            row = this.sys_reportfield.DataTable.Rows.Find("C1");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            }

            row = this.sys_reportfield.DataTable.Rows.Find("C2");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            }

            row = this.sys_reportfield.DataTable.Rows.Find("C3");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            }

            row = this.sys_reportfield.DataTable.Rows.Find("C4");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            }

            row = this.sys_reportfield.DataTable.Rows.Find("C5");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            }
            row = this.sys_reportfield.DataTable.Rows.Find("REMAIN_AMOUNT_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            }
            row = this.sys_reportfield.DataTable.Rows.Find("REMAIN_AMOUNT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            }
		}
		
		/// <summary>
		/// Matches the name case-insensitively after trimming, and returns totals from the latest
		/// CalculateReport formatted with the configured separators. DUE_DAYS is returned
		/// unformatted, and any other name gives null. Before any calculation, totals format as
		/// zero and DUE_DAYS is empty.
		/// </summary>
		public override string GetPara(string para)
		{
			switch (para.ToUpper().Trim())
			{
				case "REMAIN_AMOUNT":
					return Functions.ConvertToString(mRemain_Amount,decimalsymbol,thousandsymbol);
				case "OVERDUE_AMOUNT":
					return Functions.ConvertToString(mOverDue_Amount,decimalsymbol,thousandsymbol);
				case "INDUE_AMOUNT":
					return Functions.ConvertToString(mInDue_Amount,decimalsymbol,thousandsymbol);
				case "OVER_AMOUNT":
					return Functions.ConvertToString(mOver_Amount,decimalsymbol,thousandsymbol);
				case "CREDIT_LIMIT":
					return Functions.ConvertToString(mCredit_Limit,decimalsymbol,thousandsymbol);
				case "DUE_DAYS":
					return mDue_Days;
				default :
					return null;

			}
		} 

		#endregion
	}
}

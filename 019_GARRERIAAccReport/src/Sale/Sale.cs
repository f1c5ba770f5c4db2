/*
 * Builds sale journal report data by querying sales views with the report's filter string and
 * period, then adding computed columns to the rows before the report base renders them. The three
 * journal classes share one pattern: they append an optional shift condition, load rows into the
 * template table, compute how many days remain from the period end to each row's expiry, and
 * accept changes; Rpt_SaleJournal also writes the grand total of AMOUNT into every row.
 * Rpt_SaleJournalGroup loads sales lines from two views along with their ledger postings, turns
 * each distinct debit/credit account pair into an AMOUNT_ column, and copies the per-line sums
 * onto the lines. Its Prepare relies on the crosstab tables that CalculateReport fills, and uses
 * them to show and order those columns and to choose how many report files are needed.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Sale
{
	/// <summary>
	/// Journal from sale_view joined to POS_SHIFT, with days remaining to expiry and a grand total
	/// of AMOUNT on every row.
	/// </summary>
	[Serializable]
	public class Rpt_SaleJournal : GARRERIAReport
	{

		/// <summary>
		/// DM_SHIFT is listed as excluded, and CalculateReport reads its condition from
		/// FilterStringTables and appends it to the query itself.
		/// </summary>
		public Rpt_SaleJournal(string ma_baocao, GARRERIAMain garreriaMain): base(ma_baocao,garreriaMain)
		{
			this.ExcludedFilterStringTables = "DM_SHIFT";
		}

		#region GARRERIAReport Members

		public override void CalculateReport()
		{
            string strShiftFilter = string.Empty;
            decimal totalAmount = 0;
            // The shift condition is added only when it is present and not blank; otherwise
            // strShiftFilter stays empty and the WHERE clause is unchanged.
            if (FilterStringTables.Contains("DM_SHIFT")
                && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
            {
                strShiftFilter += " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }
            // ORGANIZATION_ID in the filter is prefixed with the view name so that it points at
            // the view's column once POS_SHIFT is joined. Both period bounds are inclusive.
            string sql_string = "select sale_view.*,POS_SHIFT.SHIFT_ID AS POS_SHIFT_ID from sale_view "
                + "left outer join POS_SHIFT on POS_SHIFT.PR_KEY = sale_view.POS_SHIFT_PR_KEY "
                + " where " + this.FilterString.Replace("ORGANIZATION_ID", "sale_view.ORGANIZATION_ID") +
                "" + strShiftFilter
                + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart)
                + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);

			DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
			GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.Template_Table_Tmp);
            // The column is added after loading, so existing rows take the default 0; rows with no
            // expiry date keep that 0.
            DataColumn column = new DataColumn("REMAIN_DAYS", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // .Date drops the time of day. An expiry ten days after DayEnd gives 10, and one
                // three days before gives -3.
                if (row["EXPIRED_DATE"] != DBNull.Value)
                    row["REMAIN_DAYS"] = (((DateTime)row["EXPIRED_DATE"]).Date - this.ReportPeriod.DayEnd.Date).Days;
                row.EndEdit();
                // The cast needs every row's AMOUNT to be a non-null decimal.
                totalAmount += (decimal)row["AMOUNT"];
            }
            // Added after the loop so that its default is the finished total; every existing row
            // receives that same value, for example 150 for rows with amounts 100 and 50.
            column = new DataColumn("SUM_AMOUNT", System.Type.GetType("System.Decimal"));
            column.DefaultValue = totalAmount;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
			// Marks the computed values as unchanged so the table holds no pending edits.
			DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
		}

		/// <summary>
		/// Only the DETAIL print style opens the source transaction, identified by TRAN_ID and
		/// PR_KEY_CTU.
		/// </summary>
		public override void DrillDown(DataRow row)
		{
			if(this.Print_Style == "DETAIL")
			{
				GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
			}

		}

		#endregion
	}

	/// <summary>
	/// Same journal built from sale_tran_view, with SHIFT_ID kept under its own name and no
	/// grand-total column.
	/// </summary>
	[Serializable]
	public class Rpt_SaleJournalAll : GARRERIAReport
	{

		public Rpt_SaleJournalAll(string ma_baocao, GARRERIAMain garreriaMain): base(ma_baocao,garreriaMain)
		{
			this.ExcludedFilterStringTables = "DM_SHIFT";
		}

		#region GARRERIAReport Members

		public override void CalculateReport()
		{
            string strShiftFilter = string.Empty;
            
            if (FilterStringTables.Contains("DM_SHIFT")
                && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
            {
                strShiftFilter += " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }
            // The filter, the shift condition and the inclusive period bounds are assembled in the
            // same way as in Rpt_SaleJournal.
            string sql_string = "select sale_tran_view.*,SHIFT_ID from sale_tran_view "
                + "left outer join POS_SHIFT on POS_SHIFT.PR_KEY = sale_tran_view.POS_SHIFT_PR_KEY "
                + " where " + this.FilterString.Replace("ORGANIZATION_ID", "sale_tran_view.ORGANIZATION_ID") +
                "" + strShiftFilter 
                + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart)
                + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);

			DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
			GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.Template_Table_Tmp);
            DataColumn column = new DataColumn("REMAIN_DAYS", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Remaining days are measured from the period end, so a past expiry gives a
                // negative count.
                if (row["EXPIRED_DATE"] != DBNull.Value)
                    row["REMAIN_DAYS"] = (((DateTime)row["EXPIRED_DATE"]).Date - this.ReportPeriod.DayEnd.Date).Days;
                row.EndEdit();
            }
			DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
		}

		public override void DrillDown(DataRow row)
		{
			if(this.Print_Style == "DETAIL")
			{
				GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
			}

		}

		#endregion
	}

    /// <summary>
    /// Same journal built from sale_draftpost_view, with the shift id aliased to POS_SHIFT_ID.
    /// </summary>
    public class Rpt_SaleJournalDraft : GARRERIAReport
    {
        #region << Constructors and Destructors >>
        public Rpt_SaleJournalDraft(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            this.ExcludedFilterStringTables = "DM_SHIFT";
        }
        #endregion


        #region GARRERIAReport Members

        public override void CalculateReport()
        {
            string strShiftFilter = string.Empty;

            if (FilterStringTables.Contains("DM_SHIFT")
                && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
            {
                strShiftFilter += " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }
            // The view-qualified ORGANIZATION_ID and the optional shift condition follow the same
            // rules as in the other journals.
            string sql_string = "select sale_draftpost_view.*,SHIFT_ID AS POS_SHIFT_ID from sale_draftpost_view "
                + "left outer join POS_SHIFT on POS_SHIFT.PR_KEY = sale_draftpost_view.POS_SHIFT_PR_KEY "
                + " where " + this.FilterString.Replace("ORGANIZATION_ID", "sale_draftpost_view.ORGANIZATION_ID") +
                "" + strShiftFilter
                + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart)
                + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
            GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.Template_Table_Tmp);
            DataColumn column = new DataColumn("REMAIN_DAYS", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (row["EXPIRED_DATE"] != DBNull.Value)
                    row["REMAIN_DAYS"] = (((DateTime)row["EXPIRED_DATE"]).Date - this.ReportPeriod.DayEnd.Date).Days;
                row.EndEdit();
            }
            DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
        }

        public override void DrillDown(DataRow row)
        {
            if (this.Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }

        }

        #endregion
    }

	/// <summary>
	/// Sales lines whose amounts are spread into one column per debit/credit account pair found in
	/// their ledger postings.
	/// </summary>
	[Serializable]
	public class Rpt_SaleJournalGroup : GARRERIAReport
	{
        #region << Variables >>
        protected string crosstablename;

        /// <summary>
        /// The CROSSTABNAME rows; each row's DK value becomes one AMOUNT_ column in the data and in
        /// the report field list.
        /// </summary>
        protected DataTable crosstabledata;
        /// <summary>
        /// A copy of crosstabledata; UpdateField first hides the fields named by this table and
        /// then shows the fields named by crosstabledata.
        /// </summary>
        protected DataTable crosstable;

        /// <summary>
        /// Holds "DK" once CalculateReport has run, the column that names each account pair.
        /// </summary>
        protected string crossidfield; // Ma danh muc crosstab
        /// <summary>
        /// Counts the crosstab fields shown while TOTAL_AMOUNT is visible; Prepare uses it to
        /// decide Num_File_Report.
        /// </summary>
        private int numfield;
        #endregion
		#region << Constructors and Destructors >>
		/// <summary>
		/// No shift exclusion is set here, so FilterString is used unchanged in every query.
		/// </summary>
		public Rpt_SaleJournalGroup(string ma_baocao, GARRERIAMain garreriaMain): base(ma_baocao, garreriaMain)
		{
		}
		#endregion

		#region GARRERIAReport Members

		public override void CalculateReport()
		{
			// Only lines with no operation code, or with an operation of type 'X', are kept. The
			// three payment columns come out as the source column multiplied by 0.
			string sql_string = "select PR_KEY,ORGANIZATION_ID,TRAN_ID,TRAN_DATE,TRAN_NO,VAT_TRAN_NO,VAT_TRAN_DATE,VAT_TRAN_SERIE,PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,UNIT_PRICE,UNIT_PRICE_WH,AMOUNT,AMOUNT_ORIG,VAT_TAX_ID,VAT_TAX_RATE,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,VAT_INCOME_AMOUNT,VAT_INCOME_AMOUNT_ORIG,EXPORT_TAX_RATE,EXPORT_TAX_AMOUNT,EXPORT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,DISCOUNT_RATE,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,LUX_TAX_RATE,LUX_TAX_AMOUNT,LUX_TAX_AMOUNT_ORIG,EMPLOYEE_COMMISSION_RATE,EMPLOYEE_COMMISSION,EMPLOYEE_COMMISSION_ORIG,FIXED_UNIT_PRICE,FIXED_AMOUNT,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG, QUANTITY*0 as QUANTITY_PAYMENT, UNIT_PRICE*0 as UNIT_PRICE_PAYMENT, AMOUNT*0 as AMOUNT_PAYMENT from SALE_ALL_VIEW "
                + " where " + this.FilterString 
                + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='X'))"
                + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart)
                + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);

			DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
			GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.Template_Table_Tmp);

			// Loading into the same table appends the POS rows, so the template table then holds
			// lines from both views.
			sql_string = "select PR_KEY,ORGANIZATION_ID,TRAN_ID,TRAN_DATE,TRAN_NO,VAT_TRAN_NO,VAT_TRAN_DATE,VAT_TRAN_SERIE,PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,UNIT_PRICE,UNIT_PRICE_WH,AMOUNT,AMOUNT_ORIG,VAT_TAX_ID,VAT_TAX_RATE,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,VAT_INCOME_AMOUNT,VAT_INCOME_AMOUNT_ORIG,EXPORT_TAX_RATE,EXPORT_TAX_AMOUNT,EXPORT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,DISCOUNT_RATE,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,LUX_TAX_RATE,LUX_TAX_AMOUNT,LUX_TAX_AMOUNT_ORIG,EMPLOYEE_COMMISSION_RATE,EMPLOYEE_COMMISSION,EMPLOYEE_COMMISSION_ORIG,FIXED_UNIT_PRICE,FIXED_AMOUNT,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG, QUANTITY*0 as QUANTITY_PAYMENT, UNIT_PRICE*0 as UNIT_PRICE_PAYMENT, AMOUNT*0 as AMOUNT_PAYMENT from POS_SALE_VIEW "
                + " where " + this.FilterString 
                + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='X'))"
                + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart)
                + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);

			command = GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
			GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.Template_Table_Tmp);

			// LEDGER is cleared first so that a repeated calculation does not pile up rows from
			// earlier runs.
			if (DataSet.Tables["LEDGER"] != null)
			{
				DataSet.Tables["LEDGER"].Clear();
			}
			// Postings are matched to sales lines through PR_KEY_CTU and the detail key. DK joins
			// both accounts, so account 131 against contra 511 gives DEB131_CRD511.
			sql_string = "select PR_KEY,PR_KEY_DETAIL,ACCOUNT_ID,ACCOUNT_ID_CONTRA,AMOUNT,'DEB' + ACCOUNT_ID + '_CRD' + ACCOUNT_ID_CONTRA AS DK from LEDGER_VIEW where exists(select 'true' from SALE_ALL_VIEW where SALE_ALL_VIEW.PR_KEY_CTU = LEDGER_VIEW.PR_KEY and SALE_ALL_VIEW.PR_KEY = LEDGER_VIEW.PR_KEY_DETAIL and " + this.FilterString 
                + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='X'))" 
                + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) 
                + ")";

			command = GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
			GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "LEDGER");

			// The second load appends the POS postings to LEDGER, using the same line
			// restrictions.
			sql_string = "select PR_KEY,PR_KEY_DETAIL,ACCOUNT_ID,ACCOUNT_ID_CONTRA,AMOUNT,'DEB' + ACCOUNT_ID + '_CRD' + ACCOUNT_ID_CONTRA AS DK from LEDGER_VIEW where exists(select 'true' from pos_sale_view where pos_sale_view.PR_KEY_CTU = LEDGER_VIEW.PR_KEY and pos_sale_view.PR_KEY = LEDGER_VIEW.PR_KEY_DETAIL and " + this.FilterString 
                + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='X'))" 
                    + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) 
                    + ")";

            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
            GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "LEDGER");

            // Lists each distinct account pair found on the debit side across both sources; UNION
            // also removes pairs that appear in both, keeping the column names below distinct.
            sql_string = "(select distinct 'DEB' + ACCOUNT_ID + '_CRD' + ACCOUNT_ID_CONTRA AS DK from LEDGER_VIEW where exists(select 'true' from SALE_ALL_VIEW where SALE_ALL_VIEW.PR_KEY_CTU = LEDGER_VIEW.PR_KEY and SALE_ALL_VIEW.PR_KEY = LEDGER_VIEW.PR_KEY_DETAIL and " + this.FilterString
                + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='X'))"
                    + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) 
                    + ") and DEBIT_CREDIT = 'DEB')";
            sql_string = sql_string + " UNION ";
            sql_string = sql_string + "(select distinct 'DEB' + ACCOUNT_ID + '_CRD' + ACCOUNT_ID_CONTRA AS DK from LEDGER_VIEW where exists(select 'true' from pos_sale_view where pos_sale_view.PR_KEY_CTU = LEDGER_VIEW.PR_KEY and pos_sale_view.PR_KEY = LEDGER_VIEW.PR_KEY_DETAIL and " + this.FilterString
                + " and (ITEM_OP_ID='' OR ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE='X'))"
                    + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) 
                    + ") and DEBIT_CREDIT = 'DEB')";
            
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
            GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "CROSSTABNAME");
			
			// crosstable is filled here, and Prepare through UpdateField depends on it being set.
			crosstabledata = DataSet.Tables["CROSSTABNAME"];
			crosstable = crosstabledata.Copy();

			DataColumn column;
			string strGroup = "AMOUNT";

			crossidfield = "DK";

			// For each pair, LEDGER gets an expression column that yields AMOUNT only on rows with
			// that DK, for example iif(DK='DEB131_CRD511',AMOUNT,0). The template table gets a
			// plain decimal column of the same name, and strGroup grows to
			// "AMOUNT,AMOUNT_DEB131_CRD511,...".
			foreach (DataRow row in crosstabledata.Rows)
			{
				column = new DataColumn("AMOUNT_" + row["DK"].ToString().Trim(), System.Type.GetType("System.Decimal"),
					"iif(" + crossidfield + "='" + row[crossidfield] + "',AMOUNT,0)");
				DataSet.Tables[ "LEDGER" ].Columns.Add(column);

				column = new DataColumn("AMOUNT_" + row["DK"].ToString().Trim(), System.Type.GetType("System.Decimal"));
				DataSet.Tables[this.Template_Table_Tmp].Columns.Add(column);
				strGroup += ",AMOUNT_" + row["DK"].ToString().Trim();
			}

			// LEDGER_SUM is cleared before GroupTable fills it from LEDGER, keyed on PR_KEY_DETAIL
			// with the columns listed in strGroup.
			if(DataSet.Tables["LEDGER_SUM"]!= null)
			{
				DataSet.Tables["LEDGER_SUM"].Clear();
			}

			Functions.GroupTable(DataSet, "LEDGER", "LEDGER_SUM", "PR_KEY_DETAIL", strGroup);

			//Tinh toan tren bang tam
			DataView dv = null;
			foreach (DataRow rowMain in DataSet.Tables[this.Template_Table_Tmp].Rows)
			{

				// The sales line's PR_KEY is matched as a quoted string against PR_KEY_DETAIL, and
				// only the first match is copied.
				dv = new DataView(DataSet.Tables["LEDGER_SUM"], "PR_KEY_DETAIL = '" + rowMain["PR_KEY"].ToString().Trim() + "'", "", DataViewRowState.CurrentRows);

				// Lines with no matching postings keep their AMOUNT_ columns empty, because those
				// columns have no default.
				if(dv.Count > 0)
				{
					foreach(DataColumn subRow in DataSet.Tables["LEDGER_SUM"].Columns)
					{
						// The length check guards Substring and lets through only names that have
						// text after the AMOUNT_ prefix.
						if (subRow.ColumnName.Length > 7)
						{
							if(subRow.ColumnName.Substring(0,7) == "AMOUNT_")
							{
								rowMain[subRow.ColumnName] = dv[0][subRow.ColumnName];
							}
						}
					}
				}
			}

            DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
		}

		/// <summary>
		/// base.Prepare runs first, then field_id is made the primary key for as long as Rows.Find
		/// is needed, and is cleared again before returning.
		/// </summary>
		public override void Prepare()
		{
			base.Prepare ();
			this.sys_reportfield.DataTable.PrimaryKey = new DataColumn[] {	this.sys_reportfield.DataTable.Columns["field_id"] };

			// qty becomes 1 only when TOTAL_AMOUNT is visible, which makes isFaceOne true; when it
			// is hidden, qty stays 0.
			int qty = 0, qtyOrder = 0;
			DataRow row = this.sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
			if(row != null)
			{
				// visible is stored as a short, so it is compared with 1 after an unboxing cast.
				if((short)row["visible"] == 1)
				{
					qty += 1;
					if(qtyOrder > 0)
					{
						qtyOrder += 1;
						row["field_order"] = qtyOrder;
					}
					else
					{
						qtyOrder = (int)row["field_order"];
					}
				}
			}

			bool isFaceOne = false;
			if(qty == 1)
			{
				isFaceOne = true;
			}
			// Reset before UpdateField so the count covers only this call.
			numfield = 0;
			
			row = this.sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
			if(row != null)
				this.UpdateField("TOTAL_AMOUNT", row, isFaceOne);

			this.sys_reportfield.DataTable.PrimaryKey = null;

			// More than 39 fields forces 4 files; more than 25 raises the value to at least 3;
			// more than 10 raises it to at least 2. With 30 fields and a current value of 2, the
			// result is 3; with a current value of 4, it stays 4.
			if(this.numfield > 39)
			{
				this.Num_File_Report = 4;
			}
			else if (this.numfield > 25)
			{
				if(this.Num_File_Report < 3)
				{
					this.Num_File_Report = 3;
				}
			}
			else if (this.numfield > 10)
			{
				if(this.Num_File_Report < 2)
				{
					this.Num_File_Report = 2;
				}
			}
		}

		/// <summary>
		/// Hides every AMOUNT_ field named by crosstable, then shows the ones named by
		/// crosstabledata, copying TOTAL_AMOUNT's visibility, width, decimals and sum flag to them.
		/// </summary>
		private void UpdateField(string fieldname, DataRow row, bool onlyone)
		{
            fieldname = "AMOUNT";
			for(int i = 0; i < this.crosstable.Rows.Count; i++)
			{
				DataRow newrow = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" 
					+ this.crosstable.Rows[i][crossidfield].ToString());
				if(newrow != null)
				{
					newrow["visible"] = 0;
				}
			}

			for(int i = 0; i < this.crosstabledata.Rows.Count; i++)
			{
				DataRow newrow = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" 
					+ this.crosstabledata.Rows[i][crossidfield].ToString());
				if(newrow != null)
				{
					// Each crosstab field found counts toward numfield only while TOTAL_AMOUNT is
					// visible.
					if((short)row["visible"] == 1)
					{
						this.numfield += 1;	
					}

					// When TOTAL_AMOUNT is the only visible field, all pair columns share the
					// group "GROUP" and are relabelled from their id: AMOUNT_DEB131_CRD511 loses
					// AMOUNT_, DEB and CRD, and its underscore becomes a dash, giving 131-511.
					if(onlyone)
					{
						newrow["visible"] = row["visible"];
                        newrow["field_width"] = row["field_width"];
						newrow["decimal_digit"] = row["decimal_digit"];
						newrow["is_sum"] = row["is_sum"];

						string group = "GROUP";
						if(group != string.Empty)
						{
							this.GARRERIAMain.ResourceManager.GetLocalizedText(this.Report_ID, group);
						}

						newrow["field_group_id"] = group;
						// Columns follow TOTAL_AMOUNT in steps of 6; with field_order 20, the
						// first pair gets 32 and the second gets 38.
						newrow["field_order"] = (int)row["field_order"] + (i+1)*6 + 6;
						this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, newrow["field_id"], newrow["field_id"].ToString().Trim().Replace("AMOUNT_", "").Replace("DEB", "").Replace("CRD", "").Replace("_", "-"));
					}
					else
					{
						newrow["visible"] = row["visible"];
                        newrow["field_width"] = row["field_width"];
						newrow["decimal_digit"] = row["decimal_digit"];
						newrow["is_sum"] = row["is_sum"];
						// Otherwise each pair column gets its own group id counting up from "2".
						newrow["field_group_id"] = Convert.ToString(i+2);
						newrow["field_order"] = (int)row["field_order"] + (i+1)*6 + 6;
					}
				}
			}
			// The visibility and ordering changes made above are saved through sys_reportfield
			// after both loops have finished.
			this.sys_reportfield.UpdateData();
		}
		#endregion
	}
}

/*
 * Builds a warehouse report that spreads its measures into one column for each value of a
 * configured cross dimension, either per month or per row of a lookup table. CalculateReport reads
 * CROSS_TAB_TABLE_NAME and loads summed WAREHOUSE_VIEW rows for the chosen issue/receive side,
 * filter and period into Template_Table_Tmp. It then adds the per-value columns and keeps the list
 * of values in crosstabledata and crosstable. Prepare renumbers the base measure fields and calls
 * UpdateField for each one. UpdateField uses those two tables to show, order and caption the
 * matching cross fields in sys_reportfield, and Prepare then sets Num_File_Report from how many of
 * them are visible. Cross fields are only set up when CalculateReport has filled crosstable before
 * Prepare runs; with crosstable null, UpdateField changes nothing.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Warehouse
{
	[Serializable]
	public class Rpt_WarehouseCrossTab:GARRERIAReport
	{
		/// <summary>
		/// Configured cross dimension. Empty or DAY adds no cross columns, MONTH builds month
		/// columns, and QUARTER stops after grouping. Any other value, QUATER included, is handed
		/// to TableManager as a table name.
		/// </summary>
		private string crosstablename;

		/// <summary>
		/// Cross values that actually occur: one row per month (MONTH_ID, MONTH_NAME) in month
		/// mode, otherwise the distinct key values found for the period. UpdateField shows one
		/// field for each row.
		/// </summary>
		private DataTable crosstabledata;
        /// <summary>
        /// Full set of values, used to hide every possible cross field before the present ones are
        /// shown again. It is a copy of crosstabledata in month mode and the lookup table's
        /// definition otherwise.
        /// </summary>
        private DataTable crosstable;
		/// <summary>
		/// Column whose value is appended to a base field id, e.g. MONTH_ID "03" turns QUANTITY
		/// into QUANTITY_03.
		/// </summary>
		private string crossidfield;
		/// <summary>
		/// Number of visible cross fields. Prepare resets it and UpdateField adds to it, and the
		/// total decides Num_File_Report.
		/// </summary>
		private int numfield=0;
		/// <summary>
		/// Matched against ISSUE_RECEIVE in every query; the constructor argument replaces this
		/// default.
		/// </summary>
		private string mIssueReceipt = IssueReceive.ISSUE;
		public Rpt_WarehouseCrossTab(string ma_baocao, GARRERIAMain garreriaMain,string issuereceipt):base(ma_baocao,garreriaMain)
		{
            mIssueReceipt = issuereceipt;
		}

        public override void CalculateReport()
        {
            // Month modes add MONTH(TRAN_DATE) to both SELECT and GROUP BY, giving one summed row
            // per month and key combination. Other modes sum over the whole period. Both period
            // bounds are inclusive.
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            string sql = string.Empty;
            if (crosstablename == "MONTH" || crosstablename == "QUATER")
            {
                sql = @"select MONTH(TRAN_DATE) as MONTH,TRAN_ID,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ISSUE_RECEIVE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID,
                         JOB_ID,ORGANIZATION_ID,PR_DETAIL_ID,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_STATUS_ID
                        ,sum(QUANTITY) as QUANTITY, sum(QUANTITY_EXTRA) as QUANTITY_EXTRA,sum(AMOUNT) as AMOUNT,
                        sum(AMOUNT_EXTRA) as AMOUNT_EXTRA,sum(JOB_QTY) as JOB_QTY from WAREHOUSE_VIEW " +
                    " where ISSUE_RECEIVE='" + mIssueReceipt + "' AND " + FilterString +
                    @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @" GROUP BY MONTH(TRAN_DATE)" +
                    @",TRAN_ID,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ISSUE_RECEIVE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID,JOB_ID,
                    ORGANIZATION_ID,PR_DETAIL_ID,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_STATUS_ID";
            }
            else
            {
                sql = @"select TRAN_ID,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ISSUE_RECEIVE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID,
                        JOB_ID,ORGANIZATION_ID,PR_DETAIL_ID,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_STATUS_ID
                        ,sum(QUANTITY) as QUANTITY, sum(QUANTITY_EXTRA) as QUANTITY_EXTRA,sum(AMOUNT) as AMOUNT,
                        sum(AMOUNT_EXTRA) as AMOUNT_EXTRA,sum(JOB_QTY) as JOB_QTY from WAREHOUSE_VIEW " +
                    " where ISSUE_RECEIVE='" + mIssueReceipt + "' AND " + FilterString +
                    @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @" GROUP BY TRAN_ID,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ISSUE_RECEIVE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID,
                    JOB_ID,ORGANIZATION_ID,PR_DETAIL_ID,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_STATUS_ID";
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            int decimal_digit = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // field_id is made the key so that Rows.Find can look up report fields by id. The
            // unboxing casts below need "visible" to be stored as Int16.
            this.sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { this.sys_reportfield.DataTable.Columns["field_id"] };

            // Measures whose report field is hidden are set to 0 before regrouping, so their
            // totals come out as zero. QUANTITY is never zeroed here.
            foreach (DataRow drData in DataSet.Tables[Template_Table_Tmp].Rows)
            {

                DataRow drCol;

                drCol=sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
                if (drCol != null)
                {
                    if ((short)drCol["visible"] == 0)
                        drData["QUANTITY_EXTRA"] = 0;
                }


                drCol = sys_reportfield.DataTable.Rows.Find("AMOUNT");
                if (drCol != null)
                {
                    if ((short)drCol["visible"] == 0)
                        drData["AMOUNT"] = 0;
                }

                drCol = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
                if (drCol != null)
                {
                    if ((short)drCol["visible"] == 0)
                        drData["AMOUNT_EXTRA"] = 0;
                }

                drCol = sys_reportfield.DataTable.Rows.Find("JOB_QTY");
                if (drCol != null)
                {
                    if ((short)drCol["visible"] == 0)
                        drData["JOB_QTY"] = 0;
                }
            }

            // Regroups in memory with the same key columns as the SQL GROUP BY, with MONTH only in
            // month modes, summing the five measures.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp,
                        (crosstablename == "MONTH" || crosstablename == "QUATER" ? "MONTH," : string.Empty) + @"TRAN_ID,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ISSUE_RECEIVE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID,JOB_ID,ORGANIZATION_ID,PR_DETAIL_ID,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_STATUS_ID",
                        @"QUANTITY,QUANTITY_EXTRA,AMOUNT,AMOUNT_EXTRA,JOB_QTY");
            // Empty or DAY ends here: no cross columns are added and crosstable stays null.
            if (crosstablename != string.Empty && crosstablename != "DAY")
            {

                if (crosstablename == "MONTH")
                {
                    DataColumn monthCol = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    monthCol.DefaultValue = string.Empty;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(monthCol);
                    foreach (DataRow dr0 in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // Zero-pads the month to two characters (3 becomes "03") so it matches the
                        // MONTH_ID values built from the period below.
                        dr0["MONTH_ID"] = dr0["MONTH"].ToString().PadLeft(2, '0');
                    }

                    crosstabledata = new DataTable();
                    DataColumn dc = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dc);
                    dc = new DataColumn("MONTH_NAME", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dc);
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };

                    // Number of month steps in the period. For example, November to February of
                    // the next year gives 2 + 12(y+1) - 11 - 12y = 3, so i runs from 0 to 3 and
                    // yields 11, 12, 01, 02.
                    int leftm = this.ReportPeriod.DayEnd.Month + (this.ReportPeriod.DayEnd.Year*12) - ReportPeriod.DayStart.Month - (ReportPeriod.DayStart.Year*12);

                    string sumfield = string.Empty;
                    for (int i = 0; i <= leftm; i++)
                    {
                        // In a span longer than 12 months a month number comes up again; that
                        // repeat is skipped, so the name keeps the first year.
                        if (crosstabledata.Rows.Find(Convert.ToString((this.ReportPeriod.DayStart.AddMonths(i)).Month).PadLeft(2, '0')) != null)
                            continue;
                        DataRow dr = crosstabledata.NewRow();
                        dr["MONTH_ID"] = Convert.ToString((this.ReportPeriod.DayStart.AddMonths(i)).Month).PadLeft(2, '0');
                        dr["MONTH_NAME"] = GARRERIA.Base.Systems.ReportPeriod.GetMonth(this.GARRERIAMain, this.ReportPeriod.DayStart.AddMonths(i).Month) + " - " + this.ReportPeriod.DayStart.AddMonths(i).Year;
                        crosstabledata.Rows.Add(dr);
                        crosstabledata.AcceptChanges();
                    }

                    // Here crosstable and crosstabledata have the same rows, so UpdateField hides
                    // and then shows the same month fields.
                    this.crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";
                    foreach (DataRow dr in crosstabledata.Rows)
                    {
                        // Only QUANTITY is split by month. Each row copies its QUANTITY into its
                        // own month's column and puts 0 in the others. sumfield collects the
                        // column names with a trailing comma, e.g. "QUANTITY_11,QUANTITY_12,",
                        // which QUANTITY completes.
                        dc = new DataColumn("QUANTITY_" + dr[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                        sumfield = sumfield + "QUANTITY_" + dr[crossidfield] + ",";
                        foreach (DataRow dr1 in DataSet.Tables[Template_Table_Tmp].Rows)
                            if (dr1["MONTH_ID"].ToString() == dr[crossidfield].ToString())
                                dr1["QUANTITY_" + dr[crossidfield]] = dr1["QUANTITY"];
                            else 
                                dr1["QUANTITY_" + dr[crossidfield]] = 0;
                    }
                    // Collapses to ITEM_ID as the only grouping key, summing the month columns and
                    // QUANTITY. The return skips the lookup-table path.
                    Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp,
                        @"ITEM_ID", sumfield + "QUANTITY");
                    return;
                }

                // QUARTER returns with no cross columns and crosstable still null.
                if (crosstablename == "QUARTER")
                    return;

                // Reads the key column of the lookup table and loads its distinct values for the
                // same filter and period, ordered by that key.
                crossidfield = this.GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                sql = "select distinct " + crossidfield  +@" from WAREHOUSE_VIEW " +
                    " where ISSUE_RECEIVE='" + mIssueReceipt + "' AND " + FilterString +
                    @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @" order by " + crossidfield;
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);
                foreach (DataRow dr in crosstabledata.Rows)
                {
                    // Four expression columns per value, which ADO.NET computes from the row. For
                    // a value K, AMOUNT_K equals AMOUNT where the key is 'K' and 0 otherwise. The
                    // value is quoted, so it is compared as a string literal.
                    DataColumn dc = new DataColumn("AMOUNT_" + dr[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dr[crossidfield].ToString() + "',AMOUNT,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("AMOUNT_EXTRA_" + dr[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dr[crossidfield].ToString() + "',AMOUNT_EXTRA,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

                    dc = new DataColumn("QUANTITY_" + dr[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dr[crossidfield].ToString() + "',QUANTITY,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("QUANTITY_EXTRA_" + dr[crossidfield], Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dr[crossidfield].ToString() + "',QUANTITY_EXTRA,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                }
                // The full lookup table gives UpdateField every possible value to hide, and
                // GetRowValue reads captions from it.
                this.crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
            }
        }

		/// <summary>
		/// Runs after base.Prepare has loaded sys_reportfield, and changes the cross fields'
		/// visibility, order and captions in it.
		/// </summary>
		public override void Prepare()
		{
			base.Prepare();

			this.sys_reportfield.DataTable.PrimaryKey=new DataColumn[]{this.sys_reportfield.DataTable.Columns["field_id"]};
			// This local shadows the field. It counts the visible base measures QUANTITY,
			// QUANTITY_EXTRA, AMOUNT and AMOUNT_EXTRA; JOB_QTY is not counted.
			int numfield=0;
			int field_order=0;

			// Visible measures are chained after the first visible one. If QUANTITY has order 5
			// and QUANTITY_EXTRA and AMOUNT are visible, they become 6 and 7. If QUANTITY is
			// hidden, the next visible measure keeps its own order as the anchor, but AMOUNT_EXTRA
			// never becomes the anchor.
			DataRow dr=this.sys_reportfield.DataTable.Rows.Find("QUANTITY");
			if (dr!=null&&(short)dr["visible"]==1)
			{
				field_order=(int)dr["field_order"];
				numfield++;
			}

			dr=this.sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
			if (dr!=null&&(short)dr["visible"]==1)
			{
				numfield++;
				if (field_order>0)
				{
					field_order=field_order+1;
					dr["field_order"]=field_order;
				}
				else
				{
					field_order=(int)dr["field_order"];
				}
			}
		
			dr=this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
			if (dr!=null&&(short)dr["visible"]==1)
			{
				numfield++;
				if (field_order>0)
				{
					field_order=field_order+1;
					dr["field_order"]=field_order;
				}
				else
				{
					field_order=(int)dr["field_order"];
				}
			}

			dr=this.sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
			if (dr!=null&&(short)dr["visible"]==1)
			{
				numfield++;
				if (field_order>0)
				{
					field_order=field_order+1;
					dr["field_order"]=field_order;
				}
			}

			// When exactly one measure is visible, its cross fields are captioned with the cross
			// value alone and get no group.
			bool onlyone=false;
			if (numfield==1)
				onlyone=true;

			// UpdateField runs for every base row that exists, hidden ones included, so the cross
			// fields of a hidden measure are set hidden as well.
			this.numfield=0;
			dr=this.sys_reportfield.DataTable.Rows.Find("QUANTITY");
			if (dr!=null)
				UpdateField("QUANTITY",dr,onlyone);

			dr=this.sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
			if (dr!=null)
				UpdateField("QUANTITY_EXTRA",dr,onlyone);

			dr=this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
			if (dr!=null)
				UpdateField("AMOUNT",dr,onlyone);

			dr=this.sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
			if (dr!=null)
				UpdateField("AMOUNT_EXTRA",dr,onlyone);

			// Clears the key that was set up for Rows.Find.
			this.sys_reportfield.DataTable.PrimaryKey=null;


			// Example: 30 visible cross fields raise Num_File_Report to at least 3. Above 39 it is
			// set to 4 whatever its current value.
			if (this.numfield>39)
			{
				this.Num_File_Report=4;
			}
			else
				if (this.numfield>25)
			{
				if (this.Num_File_Report<3)
					this.Num_File_Report=3;
			}
			else
				if (this.numfield>10)
			{
				if (this.Num_File_Report<2)
					this.Num_File_Report=2;
			}
		}

		/// <summary>
		/// Copies a base measure's settings onto its cross fields, whose ids are fieldname + "_" +
		/// value.
		/// </summary>
		private void UpdateField(string fieldname,DataRow row,bool onlyone)
		{
			if (crosstable==null)
				return;
			// First hides every possible cross field, so values that do not occur in the period
			// stay hidden.
			for (int i=0;i<crosstable.Rows.Count;i++)
			{
				DataRow drField;
				drField=this.sys_reportfield.DataTable.Rows.Find(fieldname+"_"+crosstable.Rows[i][crossidfield]);
				if (drField!=null)
				{
					drField["visible"]=0;
				}
			}
			// Then shows again only the values found in the period, copying visibility, width,
			// decimals and sum flag from the base row.
			for (int i=0;i<crosstabledata.Rows.Count;i++)
			{
				DataRow drField;
				drField=this.sys_reportfield.DataTable.Rows.Find(fieldname+"_"+crosstabledata.Rows[i][crossidfield]);
				if (drField!=null)
				{
					if ((short)row["visible"]==1)
						numfield++;

					if (onlyone)
					{
						
						drField["visible"]=row["visible"];
						drField["field_width"]=row["field_width"];
						drField["decimal_digit"]=row["decimal_digit"];
						drField["is_sum"]=row["is_sum"];
						drField["field_group_id"]="";
						this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID,drField["field_id"],GARRERIAMain.TableManager.GetRowValue(crosstable,crosstablename,crosstabledata.Rows[i][crossidfield].ToString()));
                        // Order is the measure's renumbered order plus (i+1)*6+6. With base orders
                        // 5 to 8, value i=0 gets 17 to 20 and i=1 gets 23 to 26, so the measures
                        // for one value sit next to each other.
                        drField["field_order"]=(int)row["field_order"] + (i+1)*6+6;
					}
					else
					{
						drField["visible"]=row["visible"];
						drField["field_width"]=row["field_width"];
						drField["decimal_digit"]=row["decimal_digit"];
						drField["is_sum"]=row["is_sum"];
						// Each cross value gets group id i+2, with the cross value as group
						// caption; the field keeps the base measure's caption.
						drField["field_group_id"]=Convert.ToString(i+2);
						this.GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(this.Report_ID,drField["FIELD_GROUP_ID"],GARRERIAMain.TableManager.GetRowValue(crosstable,crosstablename,crosstabledata.Rows[i][crossidfield].ToString()));
						this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID,drField["field_id"],GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID,row["FIELD_ID"]));
                        drField["field_order"]=(int)row["field_order"] + (i+1)*6+6;
					}
				}
			}
			// Writes the changed field settings back through sys_reportfield.
			this.sys_reportfield.UpdateData();
		}
	}
}

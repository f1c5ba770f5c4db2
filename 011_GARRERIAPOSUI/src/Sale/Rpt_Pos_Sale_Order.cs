/*
 * Builds the data for a DevExpress sale order report. SetDataSource copies the order detail table
 * at ObjectList[1] into a new table named Rpt_Pos_Sale_Order and resolves unit ids. It also
 * derives issue, receipt and balance quantities, negates money columns on receipt lines, can group
 * lines, and pads the table with blank lines. GetParameter answers named header and total fields
 * from system variables, the first master row at ObjectList[0], sums over that report table, and
 * an optional table of extra values. Both data constructors set their option field first and then
 * call InitializeComponent, SetDataSource and SetParameter, so the totals read the finished table.
 */
using System;
using System.Data;
using System.Collections;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using System.Data.Common;


namespace GARRERIA.POSUI.Sale
{
	/// <summary>
	/// Sealed report whose rows come from the detail object of a Pos_Sale_OrderManager and whose
	/// header fields are resolved by name in GetParameter.
	/// </summary>
	public sealed class Rpt_Pos_Sale_Order : GARRERIA.Base.Forms.TransactionOutput
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Read only by SetDataSource. When it is false, blank lines are appended up to the
		/// TOTAL_GAS_LINE setting. It stays false under the parameterless constructor and the
		/// Hashtable constructor, so both of those pad.
		/// </summary>
		private bool mPrintAll ;
		/// <summary>
		/// Extra parameter values, keyed by parameter name, that GetParameter falls back to for
		/// names its switch does not handle. It starts empty, so under the first two constructors
		/// every such name resolves to an empty string.
		/// </summary>
		private Hashtable hashexpara = new Hashtable();


		/// <summary>
		/// Parameterless constructor. It builds no data source and sets no parameters, so the
		/// report it creates holds no rows.
		/// </summary>
		public Rpt_Pos_Sale_Order()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Passes the detail table name from ObjectList[1] to the base class, so the manager's
		/// object list must hold a Pos_Sale_Order_Detail at index 1.
		/// </summary>
		public Rpt_Pos_Sale_Order(GARRERIAMain ftsmain, GARRERIA.POSBusiness.Sale.Pos_Sale_OrderManager manager, string filename, int numberblank, bool printall)
            :base(ftsmain, manager, null, ((Pos_Sale_Order_Detail) manager.ObjectList[1]).TableName,filename,numberblank)
		{
			// Must be set before SetDataSource runs, because that is the only place that reads it.
			mPrintAll=printall;
			InitializeComponent();
			SetDataSource();
			SetParameter();
		}
		/// <summary>
		/// Same setup as the printall constructor, but it supplies extra parameter values instead.
		/// mPrintAll keeps its default of false, so the padding lines are always added.
		/// </summary>
		public Rpt_Pos_Sale_Order(GARRERIAMain ftsmain, GARRERIA.POSBusiness.Sale.Pos_Sale_OrderManager manager, string filename, int numberblank, Hashtable expara)
            : base(ftsmain, manager, null, ((Pos_Sale_Order_Detail)manager.ObjectList[1]).TableName, filename, numberblank)
		{
			//
			// Required for Windows Form Designer support
			//
			hashexpara=expara;
			// The extra values are already stored at this point, so parameters resolved during
			// SetParameter can find them.
			InitializeComponent();
			SetDataSource();
			SetParameter();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed designer container is released here. The base class then releases
			// its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
        /// <summary>
        /// Replaces DataSet on every call with a new one holding a single table,
        /// Rpt_Pos_Sale_Order. It then points DataSource and DataMember at that table, and the Sum
        /// helpers later read it by the same name.
        /// </summary>
        public override void SetDataSource()
        {
            DataSet = new DataSet();
            DataTable table = ((Pos_Sale_Order_Detail)ManagerBase.ObjectList[1]).DataTable;
            // Works on a copy so that the unit id rewrite and sign flips below never touch the
            // manager's own detail rows.
            DataTable table1 = table.Copy();
            DataSet data = new DataSet();
            data.Tables.Add(table1);
            // Clone copies only the schema, so table2 starts empty with the detail columns and is
            // then filled row by row from the copy.
            DataTable table2 = table.Clone();
            table2.TableName = "Rpt_Pos_Sale_Order";
            DataSet.Tables.Add(table2);
            foreach (DataRow rows in table1.Rows)
            {
                DataRow row = table2.NewRow();
                // Cloning the ItemArray gives the new row its own value array before UNIT_ID is
                // overwritten.
                row.ItemArray = (object[])rows.ItemArray.Clone();
                // UNIT_ID is replaced by whatever TableManager.GetRowValue returns from DM_UNIT
                // for that id. Any later grouping therefore groups on that returned value, not on
                // the raw id.
                row["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(ManagerBase.GetDm("DM_UNIT"), "DM_UNIT", row["UNIT_ID"].ToString());
                table2.Rows.Add(row);
            }
            //add column
            DataColumn col1;
            // Computed column evaluated by ADO.NET on read. AMOUNT 150000 with QUANTITY 3 gives
            // 50000, and QUANTITY 0 gives 0 instead of a division error. Receipt lines later have
            // AMOUNT negated but not QUANTITY, so their unit price shows negative.
            col1 = new DataColumn("UNIT_PRICE_NO_VAT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
            table2.Columns.Add(col1);
            table2.AcceptChanges();
            col1 = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
            col1.DefaultValue = string.Empty;
            table2.Columns.Add(col1);
            col1 = new DataColumn("QUANTITY_ISSUE", System.Type.GetType("System.Decimal"));
            col1.DefaultValue = 0;
            table2.Columns.Add(col1);
            col1 = new DataColumn("QUANTITY_RECEIPT", System.Type.GetType("System.Decimal"));
            col1.DefaultValue = 0;
            table2.Columns.Add(col1);
            col1 = new DataColumn("QUANTITY_BALANCE", System.Type.GetType("System.Decimal"));
            col1.DefaultValue = 0;
            table2.Columns.Add(col1);

            #region Sum Warehouse
            // The loop below sets the item class and the issue, receipt and balance quantities for
            // each row, and negates amounts on receipt lines. It assumes QUANTITY_WH and each
            // negated money column hold decimal values, because a DBNull would make the (decimal)
            // cast throw.
            if (this.ManagerBase != null)
            {
                foreach (DataRow row in table2.Rows)
                {
                    // Rows.Find searches DM_ITEM by its primary key. If no item matches,
                    // ITEM_CLASS_ID keeps the column default and still falls through to the
                    // normalising step below.
                    DataRow rowitem = this.ManagerBase.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                    if (rowitem != null)
                    {
                        row["ITEM_CLASS_ID"] = rowitem["ITEM_CLASS_ID"];
                    }
                    // Collapses every class other than "02", including an empty or unknown one,
                    // into "01", so only these two values reach the grouping and the padding rows.
                    if (row["ITEM_CLASS_ID"].ToString() != "02")
                    {
                        row["ITEM_CLASS_ID"] = "01";
                    }
                    DataRow rowitemop = this.ManagerBase.GetDm("DM_ITEM_OP").Rows.Find(row["ITEM_OP_ID"]);
                    // Only lines whose DM_ITEM_OP row has OP_TYPE equal to IssueReceive.RECEIVE
                    // are treated as receipts. A missing operation row is handled as an issue.
                    if (rowitemop != null && rowitemop["OP_TYPE"].ToString() == IssueReceive.RECEIVE)
                    {
                        // For a receipt with QUANTITY_WH 5 and AMOUNT 100000, the result is
                        // QUANTITY_RECEIPT 5, QUANTITY_BALANCE -5 and AMOUNT -100000. Column sums
                        // and SumColumn totals therefore net receipts against issues.
                        row["QUANTITY_RECEIPT"] = (decimal)row["QUANTITY_WH"];
                        row["QUANTITY_BALANCE"] = (decimal)row["QUANTITY_WH"] * -1;
                        row["AMOUNT"] = (decimal)row["AMOUNT"] * -1;
                        row["VAT_TAX_AMOUNT"] = (decimal)row["VAT_TAX_AMOUNT"] * -1;
                        row["TOTAL_AMOUNT"] = (decimal)row["TOTAL_AMOUNT"] * -1;
                        row["AMOUNT_ORIG"] = (decimal)row["AMOUNT_ORIG"] * -1;
                        row["VAT_TAX_AMOUNT_ORIG"] = (decimal)row["VAT_TAX_AMOUNT_ORIG"] * -1;
                        row["TOTAL_AMOUNT_ORIG"] = (decimal)row["TOTAL_AMOUNT_ORIG"] * -1;
                        row["DISCOUNT_AMOUNT"] = (decimal)row["DISCOUNT_AMOUNT"] * -1;
                        row["DISCOUNT_AMOUNT_ORIG"] = (decimal)row["DISCOUNT_AMOUNT_ORIG"] * -1;
                        row["SALE_COST"] = (decimal)row["SALE_COST"] * -1;
                        row["SALE_COST_ORIG"] = (decimal)row["SALE_COST_ORIG"] * -1;
                        row["FIXED_AMOUNT"] = (decimal)row["FIXED_AMOUNT"] * -1;
                    }
                    else
                    {
                        // For an issue line, issue and balance both equal QUANTITY_WH, and
                        // QUANTITY_RECEIPT keeps its default of 0.
                        row["QUANTITY_BALANCE"] = (decimal)row["QUANTITY_WH"];
                        row["QUANTITY_ISSUE"] = (decimal)row["QUANTITY_WH"];
                    }
                }
                // Commits the edits so the rows are unchanged before grouping and before the
                // report reads them.
                table2.AcceptChanges();
            }
            #endregion

            // When this configuration flag is true, Functions.GroupTable writes its result under
            // the same table name. It groups by the listed item, unit, lot, price and tax columns
            // and uses the second list as the columns to sum, so for example two lines of the same
            // item at the same price become one.
            if ((bool)this.ManagerBase.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
            {
                Functions.GroupTable(DataSet, table2.TableName, table2.TableName, @"ITEM_CLASS_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE", @"QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                // table2 is read again by name from DataSet, so the steps below work on whatever
                // table GroupTable left under that name.
                table2 = DataSet.Tables[table2.TableName];
            }

            // Added after grouping so it is computed on the final amounts. AMOUNT 200000 with
            // DISCOUNT_RATE 5 gives 200000 - 10000 = 190000.
            col1 = new DataColumn("AMOUNT_AFTER_DISCOUNT", System.Type.GetType("System.Decimal"), "IIF(AMOUNT <> 0, AMOUNT - ((AMOUNT*DISCOUNT_RATE)/100),0)");
            table2.Columns.Add(col1);
            table2.AcceptChanges();
            if (!mPrintAll)
            {
                // Counts lines whose ITEM_CLASS_ID differs from the trimmed VB_ITEM_CLASS system
                // variable. Only those lines count toward the TOTAL_GAS_LINE target.
                int gas = 0;
                foreach (DataRow rowtablebill in table2.Rows)
                {
                    if (rowtablebill["ITEM_CLASS_ID"].ToString() != ((string)GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS")).ToString().Trim())
                    {
                        gas++;
                    }
                }
                DataRow newrow = null;
                int totalline = (int)ManagerBase.GetConfigValue("TOTAL_GAS_LINE"); ;
                // With TOTAL_GAS_LINE 5 and two counted lines, three blank lines are appended.
                // When the count is already equal to or above the setting, nothing is added.
                if (gas < totalline)
                {
                    for (int i = 1; i <= (totalline - gas); i++)
                    {
                        newrow = table2.NewRow();
                        // Filler rows get class "01" and zero amounts, with ITEM_ID and the other
                        // columns left at their defaults. They add nothing to the money totals.
                        newrow["ITEM_CLASS_ID"] = "01";
                        newrow["QUANTITY"] = 0;
                        newrow["AMOUNT"] = 0;
                        newrow["VAT_TAX_AMOUNT"] = 0;
                        newrow["TOTAL_AMOUNT"] = 0;
                        newrow["AMOUNT_ORIG"] = 0;
                        newrow["VAT_TAX_AMOUNT_ORIG"] = 0;
                        newrow["TOTAL_AMOUNT_ORIG"] = 0;
                        newrow["DISCOUNT_AMOUNT"] = 0;
                        newrow["DISCOUNT_AMOUNT_ORIG"] = 0;
                        newrow.EndEdit();
                        table2.Rows.Add(newrow);
                        table2.AcceptChanges();
                    }
                }
            }
            // DataMember must match the table name set above, because SumColumn, SumGas and
            // SumShell all read DataSet.Tables[DataMember].
            DataSource = this.DataSet;
            DataMember = "Rpt_Pos_Sale_Order";
        }
        /// <summary>
        /// Fill Promotion Item
        /// </summary>
        void FillPromotion()
        {
            // Runs only when the master object has a valid first row, because the query below
            // reads that row's PR_KEY.
            if (ManagerBase.ObjectList[0].IsValidRow(0))
            {
                string strSql;
                DbCommand dbcm;
                foreach (DataRow row in DataSet.Tables["RPT_SALE_ORDER"].Rows)
                {
                    string[] itemindex = new string[0];
                }
                // Selects WAREHOUSE rows whose TRAN_ID is the promotion transaction id and whose
                // PR_KEY equals a named parameter. The parameter name is built by DbMain so it
                // matches the provider's syntax.
                strSql = "SELECT * FROM WAREHOUSE WHERE TRAN_ID=N'" + TranIDType.Promotion + "' and PR_KEY=" + this.GARRERIAMain.DbMain.BuildParameterName("PR_KEY");
                dbcm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // Binds the master row's PR_KEY as a Guid, which ties the promotion lines to this
                // order.
                this.GARRERIAMain.DbMain.AddInParameter(dbcm, "PR_KEY", DbType.Guid, this.ManagerBase.ObjectList[0].DataTable.Rows[0]["PR_KEY"]);
                DataTable tblPromotion = this.GARRERIAMain.DbMain.LoadDataTable(dbcm, "PROMOTION");
                foreach (DataRow row in tblPromotion.Rows)
                {
                    string baseitemid = row["ITEM_ID"].ToString();
                    // For each promotion line, finds current rows in RPT_SALE_ORDER whose
                    // PROMOTION_ITEM_ID equals the line's ITEM_ID. Only the first match is
                    // updated.
                    DataView vw = new DataView(DataSet.Tables["RPT_SALE_ORDER"], "PROMOTION_ITEM_ID='" + baseitemid + "'", "", DataViewRowState.CurrentRows);
                    if (vw.Count > 0)
                    {
                        vw[0].Row["PROMOTION_ITEM_ID"] = row["ITEM_ID"];
                        vw[0].Row["PROMOTION_ITEM_NAME"] = this.GARRERIAMain.TableManager.GetRowValue(ManagerBase.GetDm("DM_ITEM"), "DM_ITEM", row["ITEM_ID"].ToString());
                        // Accumulates rather than overwrites, so two promotion lines for the same
                        // item add their quantities, for example 2 and 3 give 5.
                        // PROMOTION_QUANTITY must already hold a decimal.
                        vw[0].Row["PROMOTION_QUANTITY"] = (decimal)vw[0].Row["PROMOTION_QUANTITY"] + (decimal)row["QUANTITY"];
                        vw[0].Row.EndEdit();
                    }
                }
            }
        }
        /// <summary>
        /// fill Job Name
        /// </summary>
        void FillJobName()
        {
            // Fills JOB_NAME from DM_JOB and ORIGIN from DM_ITEM for each row of RPT_SALE_ORDER.
            foreach (DataRow rsource in DataSet.Tables["RPT_SALE_ORDER"].Rows)
            {
                // Deleted rows are skipped because reading their current values throws
                // DeletedRowInaccessibleException.
                if (rsource.RowState != DataRowState.Deleted)
                {
                    rsource["JOB_NAME"] = this.GARRERIAMain.TableManager.GetRowValue(ManagerBase.GetDm("DM_JOB"), "DM_JOB", rsource["JOB_ID"].ToString());
                    DataRow rowitem = this.ManagerBase.GetDm("DM_ITEM").Rows.Find(rsource["ITEM_ID"]);
                    if (rowitem != null)
                    {
                        rsource["ORIGIN"] = rowitem["ORIGIN"];
                    }
                    // Accepting each row leaves it unchanged, so these lookup columns are not
                    // treated as pending edits.
                    rsource.AcceptChanges();
                }
            }
        }



        /// <summary>
        /// Resolves one report parameter by name to a string. It reads the first row of
        /// ObjectList[0] before the switch runs, so the master table must hold at least one row for
        /// any name to resolve.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            int DECIMAL_AMOUNT = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DECIMAL_AMOUNT_ORIG = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            Pos_Sale_OrderManager orgmanager = (Pos_Sale_OrderManager)this.ManagerBase;
            // The customer detail row is looked up once per call, even for names that do not use
            // it. It stays null when PR_DETAIL_ID matches nothing, and the PHONE, FAX and
            // PR_DETAIL_NAME cases then return an empty string.
            DataRow rowpr_detail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", orgmanager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            Pos_Sale_OrderManager manager = (Pos_Sale_OrderManager)this.ManagerBase;
            switch (paraname)
            {
                case "PARENT_COMPANY_NAME":
                    // Company fields come from system variables and are trimmed. The two address
                    // cases below are returned without trimming.
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("PARENT_COMPANY_NAME")).ToString().Trim();
                case "COMPANY_NAME":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME")).ToString().Trim();
                case "COMPANY_ADDRESS":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS")).ToString();
                case "COMPANY_PHONE":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER")).ToString().Trim();
                case "COMPANY_FAX":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("FAX")).ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER")).ToString().Trim();
                case "OFFICIAL_PARENT_COMPANY_NAME":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_PARENT_COMPANY_NAME")).ToString().Trim();
                case "OFFICIAL_COMPANY_NAME":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_COMPANY_NAME")).ToString().Trim();
                case "OFFICIAL_ADDRESS":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_ADDRESS")).ToString();
                case "OFFICIAL_PHONE":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_PHONE")).ToString().Trim();
                case "OFFICIAL_FAX":
                case "OFFICIAL_CFAX":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_FAX")).ToString().Trim();
                case "OFFICIAL_TAX_FILE_NUMBER":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_TAX_FILE_NUMBER")).ToString().Trim();
                case "ORGANIZATION_ID":
                    return ((string)this.GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID")).ToString().Trim();
                case "ADDRESS":
                    // Customer fields such as ADDRESS, TAX_FILE_NUMBER and PAYMENT_METHOD_ID are
                    // read straight from the first master row.
                    return manager.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
                case "PHONE":
                    if (rowpr_detail != null) return rowpr_detail["PHONE"].ToString();
                    return string.Empty;
                case "FAX":
                    if (rowpr_detail != null) return rowpr_detail["FAX"].ToString();
                    return string.Empty;
                case "TAX_FILE_NUMBER":
                    return manager.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                case "PAYMENT_METHOD_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString();
                case "PAYMENT_METHOD_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", manager.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());
                case "PR_DETAIL_NAME":
                    if (rowpr_detail != null) return rowpr_detail["PR_DETAIL_NAME"].ToString(); return string.Empty;
                case "PR_DETAIL_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                case "WAREHOUSE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                case "WAREHOUSE_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                case "ITEM_OP_ID":
                    // The item operation comes from the first detail row only, so an order mixing
                    // operations reports just the first one.
                    return manager.ObjectList[1].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                case "ITEM_OP_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", manager.ObjectList[1].DataTable.Rows[0]["ITEM_OP_ID"].ToString());
                case "ITEM_SOURCE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                case "ITEM_SOURCE_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_ITEM_SOURCE"), "DM_ITEM_SOURCE", manager.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString());
                case "WAREHOUSE_NAME_RECEIVE":
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID_RECEIVE"].ToString());
                case "VEHICLE_ID":
                    return string.Empty;
                case "DRIVER_NAME":
                    return string.Empty;
                case "VEHICLE_NAME":
                    return string.Empty;
                case "TRAN_DATE":
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);
                case "VAT_TRAN_DATE":
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]);
                case "STRING_TRAN_DATE":
                    // Joins localised day, month and year labels with a zero-padded day and month.
                    // Day 5 becomes "05" and month 3 becomes "03", while the year is not padded.
                    DateTime dt = (DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                    return this.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + dt.Day.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + dt.Month.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + dt.Year.ToString();
                case "STRING_VAT_TRAN_DATE":
                    DateTime dtvat = (DateTime)manager.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];
                    return this.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + dtvat.Day.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + dtvat.Month.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + dtvat.Year.ToString();
                case "COMMENTS":
                    return manager.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                case "CURRENCY_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                case "EXCHANGE_RATE":
                    return ConvertToString(manager.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"]);
                case "AMOUNT":
                    // Totals are summed over the report table built by SetDataSource. They are net
                    // of receipt lines, whose amounts were negated there.
                    return ConvertToString(SumColumn("AMOUNT"));
                case "AMOUNT_ORIG":
                    return ConvertToString(SumColumn("AMOUNT_ORIG"));
                case "FIXED_AMOUNT":
                    return ConvertToString(SumColumn("FIXED_AMOUNT"));
                case "TOTAL_AMOUNT":
                    return ConvertToString(SumColumn("TOTAL_AMOUNT"));
                case "TOTAL_AMOUNT_ORIG":
                    return ConvertToString(SumColumn("TOTAL_AMOUNT_ORIG"));
                case "STRING_AMOUNT":
                    GARRERIAReadNumberVN objfts1 = new GARRERIAReadNumberVN();
                    // Base-currency amounts use MainCurrency with DECIMAL_AMOUNT places. The _ORIG
                    // cases use the order's CURRENCY_ID with DECIMAL_AMOUNT_ORIG places.
                    return objfts1.DocRenbevan(SumColumn("AMOUNT"), (string)this.GARRERIAMain.MainCurrency, DECIMAL_AMOUNT);
                case "STRING_AMOUNT_ORIG":
                    GARRERIAReadNumberVN objfts2 = new GARRERIAReadNumberVN();
                    return objfts2.DocRenbevan(SumColumn("AMOUNT_ORIG"), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), DECIMAL_AMOUNT_ORIG);
                case "STRING_FIXED_AMOUNT":
                    GARRERIAReadNumberVN objfts5 = new GARRERIAReadNumberVN();
                    return objfts5.DocRenbevan(SumColumn("FIXED_AMOUNT"), (string)this.GARRERIAMain.MainCurrency, DECIMAL_AMOUNT);
                case "STRING_TOTAL_AMOUNT":
                    GARRERIAReadNumberVN objfts3 = new GARRERIAReadNumberVN();
                    return objfts3.DocRenbevan(SumColumn("TOTAL_AMOUNT"), (string)this.GARRERIAMain.MainCurrency, DECIMAL_AMOUNT);
                case "STRING_TOTAL_AMOUNT_ORIG":
                    GARRERIAReadNumberVN objfts4 = new GARRERIAReadNumberVN();
                    return objfts4.DocRenbevan(SumColumn("TOTAL_AMOUNT_ORIG"), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), DECIMAL_AMOUNT_ORIG);
                case "STRING_AMOUNT_EN":
                    // The _EN variants convert the decimal sum to double before passing it to
                    // GARRERIAReadNumber.changeCurrencyToWords.
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(SumColumn("AMOUNT")), (string)this.GARRERIAMain.MainCurrency);
                case "STRING_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(SumColumn("AMOUNT_ORIG")), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_TOTAL_AMOUNT_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(SumColumn("TOTAL_AMOUNT")), (string)this.GARRERIAMain.MainCurrency);
                case "STRING_TOTAL_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(SumColumn("TOTAL_AMOUNT_ORIG")), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "AMOUNT_SHELL":
                    // Sums only lines whose item class in DM_ITEM equals VB_ITEM_CLASS. The _GAS
                    // cases sum the lines whose class differs from it.
                    return ConvertToString(SumShell("AMOUNT"));
                case "VAT_TAX_AMOUNT_SHELL":
                    return ConvertToString(SumShell("VAT_TAX_AMOUNT"));
                case "TOTAL_AMOUNT_SHELL":
                    return ConvertToString(SumShell("TOTAL_AMOUNT"));
                case "FIXED_AMOUNT_SHELL":
                    return ConvertToString(SumShell("FIXED_AMOUNT"));
                case "AMOUNT_GAS":
                    return ConvertToString(SumGas("AMOUNT"));
                case "VAT_TAX_AMOUNT_GAS":
                    return ConvertToString(SumGas("VAT_TAX_AMOUNT"));
                case "TOTAL_AMOUNT_GAS":
                    return ConvertToString(SumGas("TOTAL_AMOUNT"));
                case "FIXED_AMOUNT_GAS":
                    return ConvertToString(SumGas("FIXED_AMOUNT"));
                case "STRING_TOTAL_AMOUNT_GAS":
                    GARRERIAReadNumberVN objfts7 = new GARRERIAReadNumberVN();
                    return objfts7.DocRenbevan(SumGas("TOTAL_AMOUNT"), (string)this.GARRERIAMain.MainCurrency, DECIMAL_AMOUNT);
                case "STRING_TOTAL_AMOUNT_SHELL":
                    GARRERIAReadNumberVN objfts6 = new GARRERIAReadNumberVN();
                    return objfts6.DocRenbevan(SumShell("TOTAL_AMOUNT"), (string)this.GARRERIAMain.MainCurrency, DECIMAL_AMOUNT);
                case "STRING_FIXED_AMOUNT_GAS":
                    GARRERIAReadNumberVN objfts9 = new GARRERIAReadNumberVN();
                    return objfts9.DocRenbevan(SumGas("FIXED_AMOUNT"), (string)this.GARRERIAMain.MainCurrency, DECIMAL_AMOUNT);
                case "STRING_FIXED_AMOUNT_SHELL":
                    GARRERIAReadNumberVN objfts8 = new GARRERIAReadNumberVN();
                    return objfts8.DocRenbevan(SumShell("FIXED_AMOUNT"), (string)this.GARRERIAMain.MainCurrency, DECIMAL_AMOUNT);
                default:
                    // Names not handled by the switch fall back to the extra parameter table.
                    // Listed names such as TRAN_NO, EMPLOYEE_NAME, GET_AMOUNT and the MEMBERSHIP_
                    // entries resolve only here.
                    if (hashexpara.ContainsKey(paraname))
                    {
                        try
                        {
                            // ConvertToString is tried first so values it accepts get the report's
                            // formatting. If it throws, the value's plain ToString is returned
                            // instead.
                            return ConvertToString(hashexpara[paraname]);
                        }
                        catch
                        {
                            return hashexpara[paraname].ToString();
                        }
                    }
                    else
                    {
                        // An unknown name with no extra value yields an empty string rather than
                        // an exception.
                        return string.Empty;
                    }
            }
        }
		/// <summary>
		/// Adds up one column over every row of the report table. If the column does not exist, or
		/// a cell is DBNull, that row contributes nothing, so a missing column gives 0.
		/// </summary>
		private decimal SumColumn(string fieldname)
		{
            decimal k = 0;
            foreach (DataRow r in DataSet.Tables[DataMember].Rows)
            {
                // The column check is repeated for each row. Non-null values must be decimals for
                // the cast to succeed.
                if (r.Table.Columns.IndexOf(fieldname) >= 0 && r[fieldname] != DBNull.Value)
                    k += (decimal) r[fieldname];
            }
            return k;
        }
        /// <summary>
        /// Names of the parameters the report can bind. FIXED_AMOUNT, STRING_FIXED_AMOUNT and the
        /// page-level names are handled in GetParameter but do not appear in this list.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new ArrayList 
            {
                "OFFICIAL_PARENT_COMPANY_NAME",
                "OFFICIAL_COMPANY_NAME",
                "OFFICIAL_ADDRESS" ,
                "OFFICIAL_PHONE",
                "OFFICIAL_FAX",
                "OFFICIAL_TAX_FILE_NUMBER" ,
                "PARENT_COMPANY_NAME",	
                "COMPANY_NAME",
                "COMPANY_ADDRESS"  ,
                "COMPANY_PHONE",
                "COMPANY_FAX",
                "COMPANY_TAX_FILE_NUMBER"  ,
                "EMPLOYEE_NAME",
                "EMPLOYEE_PHONE" ,
                "EMPLOYEE_FAX",
                "EMPLOYEE_EMAIL" ,
                "ORGANIZATION_ID",
                "TRAN_NO",
                "VAT_TRAN_NO",
                "VAT_TRAN_SERIE",
                "PAYMENT_METHOD_ID",
                "PAYMENT_METHOD_NAME" ,
                "CONTACT_PERSON",
                "ADDRESS" ,
                "PHONE",
                "FAX",
                "TAX_FILE_NUMBER" ,
                "PR_DETAIL_NAME" ,	
                "PR_DETAIL_ID",
                "TRAN_DATE",
                "VAT_TRAN_DATE",
                "STRING_TRAN_DATE",  
                "STRING_VAT_TRAN_DATE",
                "WAREHOUSE_ID" ,
                "WAREHOUSE_NAME" ,
                "ITEM_OP_ID" ,
                "ITEM_OP_NAME" ,	
                "ITEM_SOURCE_ID" ,
                "ITEM_SOURCE_NAME" ,
                "WAREHOUSE_NAME_RECEIVE" , 
                "VEHICLE_ID" ,
                "VEHICLE_NAME" ,
                "DRIVER_NAME" ,
                "COMMENTS",
                "CURRENCY_ID" ,
                "EXCHANGE_RATE" ,
                "AMOUNT",
                "AMOUNT_ORIG",
                "TOTAL_AMOUNT",
                "TOTAL_AMOUNT_ORIG",
                "STRING_AMOUNT",
                "STRING_AMOUNT_ORIG",
                "STRING_TOTAL_AMOUNT",
                "STRING_TOTAL_AMOUNT_ORIG" , 
                "STRING_AMOUNT_EN",
                "STRING_AMOUNT_ORIG_EN",
                "STRING_TOTAL_AMOUNT_EN" ,
                "STRING_TOTAL_AMOUNT_ORIG_EN" ,
                "AMOUNT_SHELL" , 
                "VAT_TAX_AMOUNT_SHELL" , 
                "TOTAL_AMOUNT_SHELL" , 
                "AMOUNT_GAS" ,
                "VAT_TAX_AMOUNT_GAS" , 
                "TOTAL_AMOUNT_GAS" ,
                "STRING_TOTAL_AMOUNT_SHELL" , 
                "STRING_TOTAL_AMOUNT_GAS", 
                "GET_AMOUNT",
                "RETURN_AMOUNT",
                "DISCOUNT_AMOUNT_EXTRA",
                "MEMBERSHIP_ID",
                "MEMBERSHIP_NAME",
                "MEMBERSHIP_PHONE",
                "MEMBERSHIP_ADDRESS",
                "MEMBERSHIP_NOTE",
                "MEMBERSHIP_EMAIL",
                "MEMBERSHIP_TYPE_NAME",
                "FIXED_AMOUNT_GAS",
                "STRING_FIXED_AMOUNT_GAS",
                "FIXED_AMOUNT_SHELL",
                "STRING_FIXED_AMOUNT_SHELL"
            };
        }

        /// <summary>
        /// Sums a column over lines whose DM_ITEM class differs from VB_ITEM_CLASS. The class is
        /// taken from DM_ITEM rather than the ITEM_CLASS_ID column, so the "01" normalisation has
        /// no effect here.
        /// </summary>
        private decimal SumGas(string fieldname)
        {
            decimal k = 0;
            foreach (DataRow r in DataSet.Tables[DataMember].Rows)
            {
                // Lines whose ITEM_ID is not found in DM_ITEM are left out of this sum, and also
                // out of SumShell.
                DataRow row = this.ManagerBase.GetDm("DM_ITEM").Rows.Find(r["ITEM_ID"]);
                if (row != null)
                {
                    // A DBNull cell is skipped. Any other value must be a decimal.
                    if(
                        row["ITEM_CLASS_ID"].ToString() != ((string)this.GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS")).ToString()
                        && r[fieldname] != DBNull.Value)
                    k += (decimal)r[fieldname];
                }
            }
            return k;
        }
        /// <summary>
        /// Mirror of SumGas. It sums only lines whose DM_ITEM class equals VB_ITEM_CLASS, so
        /// together the two sums cover every line with a known item.
        /// </summary>
        private decimal SumShell(string fieldname)
        {
            decimal k = 0;
            foreach (DataRow r in DataSet.Tables[DataMember].Rows)
            {
                DataRow row = this.ManagerBase.GetDm("DM_ITEM").Rows.Find(r["ITEM_ID"]);
                if (row != null)
                {
                    if (row["ITEM_CLASS_ID"].ToString() == ((string)this.GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS")).ToString()
                        && r[fieldname] != DBNull.Value)
                        k += (decimal)r[fieldname];
                }
            }
            return k;
        }
        /// <summary>
        /// Designer stub. It brackets the report's own initialisation with an empty BeginInit and
        /// EndInit pair.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        /// <summary>
        /// Walks up the organisation tree from organizationid until it finds a row with a non-blank
        /// TAX_FILE_NUMBER. A branch with a blank number and a parent that has one returns the
        /// parent.
        /// </summary>
        private DataRow GetTaxParent(DataTable dmorganization, string organizationid)
        {
            DataRow rowparent = dmorganization.Rows.Find(organizationid);
            if (rowparent != null)
            {
                // Whitespace-only tax numbers count as blank, so the search keeps climbing past
                // them.
                if (rowparent["TAX_FILE_NUMBER"].ToString().Trim() != string.Empty)
                {
                    return rowparent;
                }
                // Recurses on the parent id. The parent links in dmorganization must not form a
                // loop, or the recursion never ends.
                string parentid = rowparent["PARENT_ORGANIZATION_ID"].ToString();
                return GetTaxParent(dmorganization, parentid);
            }
            // Returned when the id is not found, including the case where the top of the tree is
            // reached without finding any tax number.
            return null;
            
        }
	}
}

/*
 * Builds the data and parameter values for the default sale document printout, as a DevExpress
 * report derived from TransactionOutput. Each constructor stores the cash, retail and attachment
 * options and then calls SetDataSource. SetDataSource copies the manager's line rows into a
 * Rpt_Sale table, fills in looked-up names, sets each line to class 01 or 02 and negates receipt
 * lines. It then pads the table with blank rows and adds the Rpt_Voucher ledger table and the
 * SALE_ADJUST_INFO table, and mCash chooses which table becomes the DataMember. GetParameter
 * answers each name listed by GetPrarameterList from the header row, lookup tables, the adjust
 * info, or sums over the DataMember table, so those answers depend on SetDataSource having run
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using System.Drawing.Printing;
using System.Data.Common;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Đây là mẫu in mặc định của chứng từ bán hàng
    /// </summary>
    /// <remarks>
    /// 	<para>
    /// 		Class id define in:
    /// 		<see cref="GARRERIA.Base.Forms.TransactionOutput">
    /// 			TransactionOutput
    /// 		</see>
    /// 	</para>
    /// </remarks>
    public sealed class Rpt_Sale : GARRERIA.Base.Forms.TransactionOutput
    {

        /// <summary>
        /// Container components.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// When true, SetDataSource makes the ledger table Rpt_Voucher the report's DataMember
        /// instead of Rpt_Sale, and SumByGrade returns zero without reading any rows.
        /// </summary>
        private bool mCash;
        /// <summary>
        /// Chooses TOTAL_GAS_LINE_RETAIL instead of TOTAL_GAS_LINE as the padded line count in
        /// SetDataSource. Only the overload taking isretail sets it, so the other overloads leave
        /// it false.
        /// </summary>
        private bool mIsRetail;
        /// <summary>
        /// Holds the CONTRACT or DM_SBO rows loaded at the end of SetDataSource for the header's
        /// SBO_TRAN_NO; only the CONTRACT_DATE parameter reads it.
        /// </summary>
        private DataTable dm_contract;
        /// <summary>
        /// Returned unchanged for the ATTACHED_DOCUMENTS parameter.
        /// </summary>
        private string mAttachments = string.Empty;
        private string mVat_Tran_No = string.Empty, mVat_Tran_Serie = string.Empty;
        private string mPrints_Id = string.Empty;

        #region Constructor Declare
        /// <summary>
        /// Constructor of Class.
        /// </summary>
        public Rpt_Sale()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
        }//end sub Rpt_Sale
        /// <summary>
        /// Mẫu in chuẩn.
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="manager"></param>
        /// <param name="filename"></param>
        /// <param name="numberblank"></param>
        /// <param name="cash"></param>
        /// <param name="attachments"></param>
        public Rpt_Sale(GARRERIAMain ftsmain, ManagerBase manager, string filename, int numberblank, bool cash, string attachments, bool isretail)
            : base(ftsmain, manager, null, manager.ObjectList[1].TableName, filename, numberblank)
        {
            //
            // Required for Windows Form Designer support.
            //            
            InitializeComponent();
            // These fields are assigned before SetDataSource because it reads mIsRetail to pick
            // the padded line count and mCash to pick the DataMember; assigning them afterwards
            // would build the data with the default false values.
            this.mIsRetail = isretail;
            mCash = cash;
            mAttachments = attachments;
            // The data set is built before SetParameter runs, and GetParameter's sums and adjust
            // lookups read the tables that SetDataSource adds.
            SetDataSource();
            SetParameter();

        }//end sub Rpt_Sale

        /// <summary>
        /// Same set-up as the retail overload, except that mIsRetail stays false, so SetDataSource
        /// pads to the TOTAL_GAS_LINE count.
        /// </summary>
        public Rpt_Sale(GARRERIAMain ftsmain, ManagerBase manager, string filename, int numberblank, bool cash, string attachments, string datamember)
            : base(ftsmain, manager, null, manager.ObjectList[1].TableName, filename, numberblank)
        {
            //
            // Required for Windows Form Designer support.
            //
            base.DataMember = datamember;
            mCash = cash;
            mAttachments = attachments;
            InitializeComponent();
            SetDataSource();
            SetParameter();
        }

        //Tao mẫu in P0435_01_VAT_TAX_AMOUNT
        public Rpt_Sale(GARRERIAMain ftsmain, ManagerBase manager, string filename, int numberblank, bool cash, string attachments, string datamember, string vat_tran_no, string vat_tran_serie, string prints_id)
            : base(ftsmain, manager, null, manager.ObjectList[1].TableName, filename, numberblank)
        {
            //
            // Required for Windows Form Designer support.
            //
            base.DataMember = datamember;
            // As in the previous overload, mIsRetail is not set here, so the non-retail line count
            // applies.
            mCash = cash;
            mAttachments = attachments;
            mVat_Tran_No = vat_tran_no;
            mVat_Tran_Serie = vat_tran_serie;
            mPrints_Id = prints_id;
            InitializeComponent();
            SetDataSource();
            SetParameter();
        }
        #endregion


        #region Dispose
        /// <summary>
        /// Releases the designer component container, if one was created, when disposing
        /// explicitly, then lets the base report release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region SetDataSource
        /// <summary>
        /// Builds every table the report prints from. Line rows are copied into Rpt_Sale, enriched
        /// from lookup tables, sign-adjusted for receipt operations, optionally grouped and padded
        /// with blank rows. The Rpt_Voucher ledger table and the SALE_ADJUST_INFO table are then
        /// added beside them. The header table ObjectList[0] must have at least one row, because
        /// several steps read Rows[0] without a check.
        /// </summary>
        public override void SetDataSource() 
        {
            // Each call starts from a fresh DataSet, so calling SetDataSource again discards the
            // previously built tables rather than adding duplicates.
            base.DataSet = new System.Data.DataSet();
            DataTable dtb = base.ManagerBase.ObjectList[1].DataTable;
            // The sort is set on the detail table's own DefaultView, so it also changes that view
            // for any other code using the manager's table.
            dtb.DefaultView.Sort = "LIST_ORDER ASC";
            // ToTable(true) returns the rows in LIST_ORDER order and drops rows that are equal in
            // every column, so two identical detail lines print once.
            DataTable dt1 = dtb.DefaultView.ToTable(true);
            DataTable dt = dt1.Copy();
            DataSet dsg = new DataSet();
            dsg.Tables.Add(dt);
            // Clone copies only the schema, giving an empty table with the detail columns that the
            // loop below fills. The name Rpt_Sale is what the non-cash DataMember refers to.
            DataTable table = dt1.Clone();
            table.TableName = "Rpt_Sale";
            base.DataSet.Tables.Add(table);
            foreach (DataRow row in dt.Rows)
            {
                DataRow newrow = table.NewRow();
                // The values are copied into a separate new row, so overwriting UNIT_ID below
                // leaves the manager's detail table unchanged.
                newrow.ItemArray = (object[])row.ItemArray.Clone();
                // UNIT_ID is replaced by whatever TableManager.GetRowValue returns for that id in
                // DM_UNIT, and later grouping and printing see that value rather than the stored
                // id.
                newrow["UNIT_ID"] = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).TableManager.GetRowValue(base.ManagerBase.GetDm("DM_UNIT"), "DM_UNIT",newrow["UNIT_ID"].ToString());
                table.Rows.Add(newrow);
            }
            //Don gia truoc thue
            DataColumn dtcmn = new DataColumn("UNIT_PRICE_NO_VAT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
            // Expression column, recomputed whenever AMOUNT or QUANTITY changes. Example: AMOUNT
            // 1,000,000 and QUANTITY 4 give 250,000, and QUANTITY 0 gives 0 instead of a division
            // error. QUANTITY is not negated for receipt rows below but AMOUNT is, so those rows
            // show a negative value.
            table.Columns.Add(dtcmn);
            table.AcceptChanges();
            //Them cot de lam xang dau
            dtcmn = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
            // The empty default matters: lines not found in DM_ITEM keep an empty class, which the
            // loop then turns into 01.
            dtcmn.DefaultValue = string.Empty;
            table.Columns.Add(dtcmn);
            //Them cot de lam phieu xuat mau 3
            dtcmn = new DataColumn("QUANTITY_ISSUE", System.Type.GetType("System.Decimal"));
            // A default of 0 lets the loop and later sums cast these fields to decimal on rows
            // that set only some of the three quantity columns.
            dtcmn.DefaultValue = 0;
            table.Columns.Add(dtcmn);
            //Them cot de lam phieu xuat mau 3
            dtcmn = new DataColumn("QUANTITY_RECEIPT", System.Type.GetType("System.Decimal"));
            dtcmn.DefaultValue = 0;
            table.Columns.Add(dtcmn);
            //Them cot de lam phieu xuat mau 3
            dtcmn = new DataColumn("QUANTITY_BALANCE", System.Type.GetType("System.Decimal"));
            dtcmn.DefaultValue = 0;
            table.Columns.Add(dtcmn);
            //Them cot de in ten ITEM_STATUS
            dtcmn = new DataColumn("ITEM_STATUS_NAME", System.Type.GetType("System.String"));
            dtcmn.DefaultValue = string.Empty;
            table.Columns.Add(dtcmn);
            //Them cot de in ten ITEM_STATUS
            dtcmn = new DataColumn("TO_ITEM_STATUS_NAME", System.Type.GetType("System.String"));
            dtcmn.DefaultValue = string.Empty;
            table.Columns.Add(dtcmn);
            //Them de in phieu chuyen doi
            if (table.Columns.IndexOf("ITEM_SOURCE_ID") < 0)
            {
                // Added only when the detail table lacks the column, because adding a second
                // column with the same name would throw. The loop below needs the column to exist
                // so it can fill it from the header.
                dtcmn = new DataColumn("ITEM_SOURCE_ID", System.Type.GetType("System.String"));
                dtcmn.DefaultValue = string.Empty;
                table.Columns.Add(dtcmn);
            }
            if (table.Columns.IndexOf("TO_ITEM_STATUS_ID") < 0)
            {
                dtcmn = new DataColumn("TO_ITEM_STATUS_ID", System.Type.GetType("System.String"));
                dtcmn.DefaultValue = string.Empty;
                table.Columns.Add(dtcmn);
            }
            if (base.ManagerBase != null)
            {
                // For each line, fills status names and class from the lookup tables, normalises
                // ITEM_CLASS_ID, and splits QUANTITY_WH into issue, receipt and balance. When
                // ITEM_SOURCE_ID is empty, it is copied from the header's first row. Rows.Find on
                // the DM tables needs each of them to have a primary key, otherwise it throws.
                foreach (DataRow row in table.Rows)
                {
                    // Lines whose status id has no match in DM_ITEM_STATUS keep the empty default
                    // name.
                    DataRow findrow = base.ManagerBase.GetDm("DM_ITEM_STATUS").Rows.Find(row["ITEM_STATUS_ID"]);
                    if (findrow != null)
                        row["ITEM_STATUS_NAME"] = findrow["ITEM_STATUS_NAME"];

                    findrow = base.ManagerBase.GetDm("DM_ITEM_STATUS").Rows.Find(row["TO_ITEM_STATUS_ID"]);
                    if (findrow != null)
                        row["TO_ITEM_STATUS_NAME"] = findrow["ITEM_STATUS_NAME"];
                    findrow = base.ManagerBase.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                    if (findrow != null)
                        row["ITEM_CLASS_ID"] = findrow["ITEM_CLASS_ID"];

                    // After this step ITEM_CLASS_ID is either 02 or 01, and an empty class left by
                    // an unmatched DM_ITEM lookup also becomes 01. The two checks below can only
                    // move a line to 01.
                    if (row["ITEM_CLASS_ID"].ToString() != "02")
                        row["ITEM_CLASS_ID"] = "01";

                    // InListAbsolute tests the line's ITEM_OP_ID against the list held in the
                    // ITEM_OP_ID_XUATBAN configuration value; a match forces class 01 even for an
                    // 02 item.
                    if (Functions.InListAbsolute(row["ITEM_OP_ID"].ToString(), base.ManagerBase.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()))
                    {//Tạm xem là hạng mục vì hiện tại ko có cột item_grade1_id
                        row["ITEM_CLASS_ID"] = "01";
                    }

                    // The emptiness test keeps an unset METHOD_IE_SHELL_GAS from being passed to
                    // InListAbsolute. When it is set and lists the line's operation, the line is
                    // also forced to 01.
                    if (this.GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString() != string.Empty
                        && Functions.InListAbsolute(row["ITEM_OP_ID"].ToString(), this.GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString()))
                    {//Tạm xem là hạng mục vì hiện tại ko có cột item_grade1_id
                        row["ITEM_CLASS_ID"] = "01";
                    }
                    
                    // The operation type in DM_ITEM_OP decides the sign of the line. For receive
                    // operations the quantity goes to QUANTITY_RECEIPT, the balance is its
                    // negative and every money column is negated, so the report totals subtract
                    // these lines. Example: QUANTITY_WH 5 and AMOUNT 100 give receipt 5, issue 0,
                    // balance -5 and amount -100. Each cast to decimal throws if the field is
                    // DBNull.
                    DataRow findrowx = base.ManagerBase.GetDm("DM_ITEM_OP").Rows.Find(row["ITEM_OP_ID"]);
                    if (findrowx != null && findrowx["OP_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.IssueReceive.RECEIVE)
                    {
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
                        // Issue lines, and lines whose operation is not found in DM_ITEM_OP, keep
                        // positive amounts. Both issue and balance equal QUANTITY_WH, and receipt
                        // stays at its default 0.
                        row["QUANTITY_BALANCE"] = (decimal)row["QUANTITY_WH"];
                        row["QUANTITY_ISSUE"] = (decimal)row["QUANTITY_WH"];
                    }

                    //Them cot ITEM_SOURCE_ID vao de nguoi dung ko can so voi E1.5
                    if (row["ITEM_SOURCE_ID"].ToString() == string.Empty)
                        row["ITEM_SOURCE_ID"] = base.ManagerBase.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"];
                }
                // Accepting changes marks the enriched rows as unchanged, so later steps work on
                // plain current rows.
                table.AcceptChanges();
            }
            // When the IS_SUM_WAREHOUSE_TRAN_OUTPUT option is on, the table goes to
            // Functions.GroupTable with the listed key columns and quantity and amount columns.
            // This runs after the sign changes, so any totals it forms use the negated receipt
            // values. The cast needs the configuration value to be a bool.
            if ((bool)base.ManagerBase.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
            {
                Functions.GroupTable(base.DataSet, table.TableName, table.TableName, "ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,COG_UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE",
                    "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                // The table is fetched again by name, so the columns added below go to the table
                // that sits in the DataSet under Rpt_Sale after grouping.
                table = base.DataSet.Tables[table.TableName];
            }
            // These columns are added after the optional grouping, so they exist on the final
            // table on either path, and FillPromotion and FillJobName can write to them.
            dtcmn = new DataColumn("PROMOTION_ITEM_ID", System.Type.GetType("System.String"));
            dtcmn.DefaultValue = string.Empty;
            table.Columns.Add(dtcmn);
            dtcmn = new DataColumn("PROMOTION_ITEM_NAME", System.Type.GetType("System.String"));
            dtcmn.DefaultValue = string.Empty;
            table.Columns.Add(dtcmn);
            dtcmn = new DataColumn("PROMOTION_QUANTITY", System.Type.GetType("System.Decimal"));
            dtcmn.DefaultValue = 0;
            table.Columns.Add(dtcmn);
            dtcmn = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
            dtcmn.DefaultValue = string.Empty;
            table.Columns.Add(dtcmn);
            dtcmn = new DataColumn("ORIGIN", System.Type.GetType("System.String"));
            dtcmn.DefaultValue = string.Empty;
            table.Columns.Add(dtcmn);            
            // Both fill methods find the table by the name RPT_SALE. DataSet name lookup falls
            // back to a case-insensitive match, which resolves to the Rpt_Sale table.
            FillPromotion();
            FillJobName();
            table.AcceptChanges();
            // Expression column for the discounted amount. It needs a DISCOUNT_RATE column in the
            // table, or adding it throws. Example: AMOUNT 200,000 with DISCOUNT_RATE 5 gives
            // 200,000 - 10,000 = 190,000, and AMOUNT 0 gives 0. Negated receipt amounts give a
            // negative result.
            dtcmn = new DataColumn("AMOUNT_AFTER_DISCOUNT", System.Type.GetType("System.Decimal"), "IIF(AMOUNT <> 0, AMOUNT - ((AMOUNT*DISCOUNT_RATE)/100),0)");
            table.Columns.Add(dtcmn);
            table.AcceptChanges();
            // Adds the Rpt_Voucher table to the same DataSet before the DataMember is chosen, so
            // the cash layout's table is in place when mCash selects it.
            GetCashData();
            // Counts lines whose class differs from the trimmed VB_ITEM_CLASS system value; only
            // those lines count against the padded line limit.
            int countrows = 0;
            foreach (DataRow row in table.Rows)
            {//chỉ đếm những d dòng hàng ko phải là xăng dầu
                if (row["ITEM_CLASS_ID"].ToString() != this.GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString().Trim())
                    countrows++;
            }
            DataRow myRow = null;
            // The padding limit comes from configuration, and the retail flag switches to the
            // retail limit. Both casts need the configuration values to be ints.
            int totallinedefault = (int)base.ManagerBase.GetConfigValue("TOTAL_GAS_LINE");
            if (mIsRetail)
            {
                totallinedefault = (int)base.ManagerBase.GetConfigValue("TOTAL_GAS_LINE_RETAIL");
            }
            // Adds blank rows until the counted lines reach the limit. Example: a limit of 10 and
            // 3 counted lines add 7 blank rows, while 10 or more counted lines add none. Blank
            // rows hold DBNull in columns without defaults, and SumColumn, SumGas and SumShell
            // skip DBNull, so these rows add nothing to those totals.
            if (countrows < totallinedefault)
            {                
                for (int i = 1; i <= totallinedefault - countrows; i++)
                {
                    myRow = table.NewRow();
                    myRow["ITEM_CLASS_ID"] = "01";//tạm xem nó là xăng dầu vì ko có trường hợp item_grade1_id
                    myRow.EndEdit();
                    table.Rows.Add(myRow);
                    table.AcceptChanges();
                }
            }
            // The header row is read through SaleManager's sale object, so ManagerBase must be a
            // SaleManager or this cast throws. Its PR_KEY selects the matching SALE_ADJUST_INFO
            // rows, which are loaded into a table of that name in the report DataSet.
            // GetParameter's *_ADJUST cases read only that table's first row.
            DataRow row_warehouse_tran = ((GARRERIA.AccBusiness.Sale.SaleManager)base.ManagerBase).sale.DataTable.Rows[0];
            string commandtext = "SELECT * FROM SALE_ADJUST_INFO WHERE FR_KEY = '" + row_warehouse_tran["PR_KEY"].ToString().Trim().Replace("'", "''") + "'";
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(commandtext), base.DataSet, "SALE_ADJUST_INFO");
            // mCash picks the ledger table, otherwise the line table is used. SumColumn, SumGas,
            // SumShell and SumByGrade all read whichever table is chosen here.
            base.DataSource = DataSet;
            if (mCash) base.DataMember = "Rpt_Voucher";
            else
                base.DataMember = "Rpt_Sale";
            // The USE_CONTRACT option decides whether the header's SBO_TRAN_NO is matched against
            // CONTRACT.CONTRACT_NO or DM_SBO.SBO_TRAN_NO. CONTRACT_DATE later reads CONTRACT_DATE
            // or TRAN_DATE from the row found here, following the same option.
            if (Convert.ToBoolean(base.ManagerBase.GetConfigValue("USE_CONTRACT")))
                dm_contract = GARRERIAMain.TableManager.LoadTableWithFilter("CONTRACT", "CONTRACT_NO = '" + base.ManagerBase.ObjectList[0].DataTable.Rows[0]["SBO_TRAN_NO"].ToString().Replace("'", "''") + "'");
            else
                dm_contract = GARRERIAMain.TableManager.LoadTableWithFilter("DM_SBO", "SBO_TRAN_NO = '" + base.ManagerBase.ObjectList[0].DataTable.Rows[0]["SBO_TRAN_NO"].ToString().Replace("'", "''") + "'");
        }

        /// <summary>
        /// Copies promotion lines onto the printed lines. It loads WAREHOUSE rows with the
        /// promotion TRAN_ID whose PR_KEY equals the header's PR_KEY. For each one it updates the
        /// first Rpt_Sale row with the same ITEM_ID. A promotion item with no matching sale line is
        /// not printed.
        /// </summary>
        private void FillPromotion()
        {
            // Nothing is done when the header has no valid first row, which also avoids reading
            // Rows[0] of an empty header.
            if (base.ManagerBase.ObjectList[0].IsValidRow(0))
            {
                string commandtext = "SELECT * FROM WAREHOUSE WHERE TRAN_ID=N'" + GARRERIA.ShareBusiness.Acc.TranIDType.Promotion + "' and PR_KEY=" + this.GARRERIAMain.DbMain.BuildParameterName("PR_KEY");
                DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
                // PR_KEY is sent as a Guid parameter, so the header's PR_KEY must be convertible
                // to a Guid.
                this.GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY", DbType.Guid, base.ManagerBase.ObjectList[0].DataTable.Rows[0]["PR_KEY"]);
                DataTable dttemp = this.GARRERIAMain.DbMain.LoadDataTable(command, "PROMOTION");
                foreach (DataRow row_proomotion in dttemp.Rows)
                {
                    string item_id = row_proomotion ["ITEM_ID"].ToString();
                    // Only current rows are searched and only the first match is updated, so an
                    // item that appears on several lines gets its promotion data on one of them.
                    DataView dv = new DataView(base.DataSet.Tables["RPT_SALE"], "ITEM_ID='" + item_id + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (dv.Count > 0)
                    {
                        dv[0].Row["PROMOTION_ITEM_ID"] = row_proomotion["ITEM_ID"];
                        dv[0].Row["PROMOTION_ITEM_NAME"] = this.GARRERIAMain.TableManager.GetRowValue(base.ManagerBase.GetDm("DM_ITEM"), "DM_ITEM",row_proomotion["ITEM_ID"].ToString());
                        // Quantities add up across promotion rows for the same item. Example: two
                        // promotion rows of 2 and 3 for one item leave PROMOTION_QUANTITY at 5 on
                        // that line, starting from the column's default 0.
                        dv[0].Row["PROMOTION_QUANTITY"] = (decimal)dv[0].Row["PROMOTION_QUANTITY"] + (decimal)row_proomotion["QUANTITY"];
                        dv[0].Row.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Fills JOB_NAME from DM_JOB via GetRowValue and ORIGIN from the matching DM_ITEM row for
        /// each non-deleted line. Lines with no DM_ITEM match keep the empty default origin.
        /// </summary>
        private void FillJobName()
        {
            foreach (DataRow row in base.DataSet.Tables["RPT_SALE"].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row["JOB_NAME"] = this.GARRERIAMain.TableManager.GetRowValue(base.ManagerBase.GetDm("DM_JOB"), "DM_JOB", row["JOB_ID"].ToString());
                    DataRow findrow = base.ManagerBase.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                    if (findrow != null) row["ORIGIN"] = findrow["ORIGIN"];
                    // Accepting each row after editing keeps its state Unchanged, matching the
                    // rest of the table.
                    row.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// Create a cash data of output warehouse
        /// </summary>
        private void GetCashData()
        {
            // Builds the Rpt_Voucher table used when mCash is set, with one row per debit-side
            // ledger_total_view row for this document's TRAN_ID and header PR_KEY. The ledger's
            // ACCOUNT_ID becomes the debit account and ACCOUNT_ID_CONTRA the credit account. A
            // document with no ledger rows yields an empty table.
            DataTable dttemp = new DataTable("Rpt_Voucher");
            DataColumn dcol = new DataColumn("DESCRIPTION", System.Type.GetType("System.String"));
            dttemp.Columns.Add(dcol);
            dcol = new DataColumn("ACCOUNT_ID_DEBIT", System.Type.GetType("System.String"));
            dttemp.Columns.Add(dcol);
            dcol = new DataColumn("ACCOUNT_ID_CREDIT", System.Type.GetType("System.String"));
            dttemp.Columns.Add(dcol);
            dcol = new DataColumn("AMOUNT", System.Type.GetType("System.Decimal"));
            dttemp.Columns.Add(dcol);
            string commandtext = "select DESCRIPTION,AMOUNT,ACCOUNT_ID,ACCOUNT_ID_CONTRA FROM ledger_total_view WHERE DEBIT_CREDIT='DEB' AND TRAN_ID='" + base.ManagerBase.TranId.Replace("'", "''") + "' and  PR_KEY = '" + base.ManagerBase.ObjectList[0].DataTable.Rows[0]["PR_KEY"].ToString().Replace("'", "''") + "'";
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(commandtext), "LEDGER");
            foreach (DataRow row in dt.Rows)
            {
                DataRow newrow = dttemp.NewRow();
                newrow["ACCOUNT_ID_CREDIT"] = row["ACCOUNT_ID_CONTRA"];
                newrow["ACCOUNT_ID_DEBIT"] = row["ACCOUNT_ID"];
                newrow["AMOUNT"] = row["AMOUNT"];
                newrow["DESCRIPTION"] = row["DESCRIPTION"];
                dttemp.Rows.Add(newrow);
            }
            dttemp.AcceptChanges();
            // The table is added under the name Rpt_Voucher, which SetDataSource uses as the
            // DataMember when mCash is true. Adding it a second time to the same DataSet would
            // throw, because the name is already taken.
            DataSet.Tables.Add(dttemp);
        }

        #endregion

        #region GetParameter
        /// <summary>
        /// Returns the value of a report parameter.
        /// </summary>
        /// <param name="paraname"></param>
        /// <returns></returns>
        protected override string GetParameter(string paraname)
        {
            // Everything before the switch runs on every call: the decimal settings, the
            // DM_PR_DETAIL, DM_PRINTS and HR_EMPLOYEE_INFO rows for the header, and the split tax
            // number. The cases below check these rows for null before reading fields and return
            // an empty string in that case.
            int decimal_amount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_amount_orig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decimal_qty = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            ManagerBase mb = base.ManagerBase;
            DataRow dr = ObjectBase.GetRowByID(GARRERIAMain,"DM_PR_DETAIL", "PR_DETAIL_ID", mb.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            DataRow dr_Prints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", mb.ObjectList[0].DataTable.Rows[0]["PRINTS_ID"].ToString());
            // Rows.Find on HR_EMPLOYEE_INFO needs that table to have a primary key. findrow is
            // null when the header's EMPLOYEE_ID has no match, and the EMPLOYEE_* cases then
            // return an empty string.
            DataRow findrow = mb.GetDm("HR_EMPLOYEE_INFO").Rows.Find(mb.ObjectList[0].DataTable.Rows[0]["EMPLOYEE_ID"]);
            string tax_file_number = mb.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
            // Splits the header's tax number into 14 one-character strings, with empty strings
            // past its end. Example: "1234567890" fills positions 0 to 9 with its digits and
            // leaves 10 to 13 empty. A longer number is cut at 14 characters.
            string[] tfns = new string[14];
            for (int i = 0; i < 14; i++)
            {
                if (i < tax_file_number.Length)
                    tfns[i] = tax_file_number.Substring(i, 1);
                else
                    tfns[i] = string.Empty;
            }
            // Unknown names fall to the default case and return an empty string, so a layout
            // asking for a parameter not handled here prints nothing.
            switch (paraname)
            {
                                
                // Company and official fields come straight from system variables. Most are
                // trimmed, while the two address values keep their spacing.
                case "COMPANY_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();


                case "COMPANY_ADDRESS":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                case "OFFICIAL_PARENT_COMPANY_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_PARENT_COMPANY_NAME").ToString().Trim();
                case "OFFICIAL_COMPANY_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_COMPANY_NAME").ToString().Trim();
                case "OFFICIAL_ADDRESS":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_ADDRESS").ToString();
                case "OFFICIAL_PHONE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_PHONE").ToString().Trim();
                case "OFFICIAL_FAX":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_FAX").ToString().Trim();
                case "OFFICIAL_TAX_FILE_NUMBER":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_TAX_FILE_NUMBER").ToString().Trim();
                case "ORGANIZATION_ID":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();
                case "TRAN_NO":
                    // Header fields are read from the first row of ObjectList[0]. Some cases cast
                    // it to the Sale business object first, which throws if the object is of
                    // another type.
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["TRAN_NO"].ToString();
                case "REFERENCE_NO":
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["REFERENCE_NO"].ToString();                
                case "SBO_TRAN_NO":
                    return mb.ObjectList[0].DataTable.Rows[0]["SBO_TRAN_NO"].ToString();
                case "SO_TRAN_NO":
                    return mb.ObjectList[0].DataTable.Rows[0]["SO_TRAN_NO"].ToString();
                case "SII_TRAN_NO":
                    return mb.ObjectList[0].DataTable.Rows[0]["SII_TRAN_NO"].ToString();
                // CONTRACT_NO returns the header's SBO_TRAN_NO, the same key SetDataSource used to
                // load dm_contract.
                case "CONTRACT_NO":
                    return mb.ObjectList[0].DataTable.Rows[0]["SBO_TRAN_NO"].ToString();
                case "CONTRACT_DATE":
                    // Falls back to today's date when dm_contract is null or has no row for the
                    // header's SBO_TRAN_NO. It also falls back when the lookup throws, for example
                    // when the loaded table has no primary key or the date field is DBNull,
                    // because the empty catch swallows those exceptions.
                    DateTime dtm = DateTime.Today;
                    if (dm_contract != null)
                    {
                        try
                        {
                            DataRow drview = dm_contract.Rows.Find(mb.ObjectList[0].DataTable.Rows[0]["SBO_TRAN_NO"].ToString());
                            if (drview != null)
                            {
                                if (Convert.ToBoolean(base.ManagerBase.GetConfigValue("USE_CONTRACT")))
                                    dtm = (DateTime)drview["CONTRACT_DATE"];
                                else
                                    dtm = (DateTime)drview["TRAN_DATE"];
                            }
                        }
                        catch
                        { }
                    }
                    return Functions.ConvertDateToString(dtm);
                case "VAT_TRAN_NO":
                    return mb.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
                case "VAT_TRAN_SERIE":
                    return mb.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString();
                case "CONTACT_PERSON":
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                case "ADDRESS":
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["ADDRESS"].ToString();
                // PHONE, FAX and BANK_ACCOUNT come from the DM_PR_DETAIL row for the header's
                // PR_DETAIL_ID, not from the header itself, and are empty when that row is not
                // found.
                case "PHONE":
                    if (dr != null)
                        return dr["PHONE"].ToString();
                    else
                        return string.Empty;
                case "EMPLOYEE_PHONE":
                    if (findrow != null)
                        return findrow["PHONE"].ToString();
                    else
                        return string.Empty;
                case "EMPLOYEE_EMAIL":
                    if (findrow != null)
                        return findrow["EMAIL"].ToString();
                    else
                        return string.Empty;
                case "EMPLOYEE_FAX":
                    if (findrow != null)
                        return findrow["FAX"].ToString();
                    else
                        return string.Empty;
                case "EMPLOYEE_NAME":
                    if (findrow != null)
                        return findrow["EMPLOYEE_NAME"].ToString();
                    else
                        return string.Empty;
                case "FAX":
                    if (dr != null)
                        return dr["FAX"].ToString();
                    else
                        return string.Empty;
                case "BANK_ACCOUNT":
                    if (dr != null)
                        return dr["BANK_ACCOUNT"].ToString();
                    else
                        return string.Empty;
                case "TAX_FILE_NUMBER":
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                // TFN1 to TFN10 return the characters at positions 0 to 9 of the split tax number
                // prepared above, each an empty string when the number is shorter.
                case "TFN1":
                    return tfns[0].ToString();
                case "TFN2":
                    return tfns[1].ToString();
                case "TFN3":
                    return tfns[2].ToString();
                case "TFN4":
                    return tfns[3].ToString();
                case "TFN5":
                    return tfns[4].ToString();
                case "TFN6":
                    return tfns[5].ToString();
                case "TFN7":
                    return tfns[6].ToString();
                case "TFN8":
                    return tfns[7].ToString();
                case "TFN9":
                    return tfns[8].ToString();
                case "TFN10":
                    return tfns[9].ToString();
                case "TFN11":
                    return tfns[11].ToString();
                case "TFN12":
                    return tfns[12].ToString();
                case "TFN13":
                    return tfns[13].ToString();
                case "TFN15":
                    return tfns[10].ToString();
                case "PAYMENT_METHOD_ID":
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString();
                // The name cases pass the header's id and the matching DM table to
                // TableManager.GetRowValue, in the same way as UNIT_ID in SetDataSource.
                case "PAYMENT_METHOD_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", mb.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());
                case "PAYMENT_TERM_ID":
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["PAYMENT_TERM_ID"].ToString();
                case "PAYMENT_TERM_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_PAYMENT_TERM"), "DM_PAYMENT_TERM", mb.ObjectList[0].DataTable.Rows[0]["PAYMENT_TERM_ID"].ToString());
                case "PR_DETAIL_NAME":
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                case "PR_DETAIL_ID":
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                case "WAREHOUSE_ID":
                    return mb.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                case "WAREHOUSE_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", mb.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                case "ITEM_OP_ID":
                    return mb.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                case "ITEM_OP_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", mb.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString());
                // These two read the first line row of ObjectList[1] instead of the header, so
                // they throw if the document has no lines.
                case "ITEM_OP_ID_DETAIL_1":
                    return mb.ObjectList[1].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                case "ITEM_OP_NAME_DETAIL_1":
                    return this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", mb.ObjectList[1].DataTable.Rows[0]["ITEM_OP_ID"].ToString());
                case "SHIPPING_METHOD_ID":
                    return mb.ObjectList[0].DataTable.Rows[0]["SHIPPING_METHOD_ID"].ToString();
                case "SHIPPING_METHOD_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_SHIPPING_METHOD"), "DM_SHIPPING_METHOD", mb.ObjectList[0].DataTable.Rows[0]["SHIPPING_METHOD_ID"].ToString());
                // The ITEM_SOURCE_ID_ON_HEADER option decides whether the source comes from the
                // header row or from the first line row. The _NAME case makes the same choice
                // before the DM_ITEM_SOURCE lookup.
                case "ITEM_SOURCE_ID":
                    if ((bool)mb.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                        return mb.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                    else
                        return mb.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                case "ITEM_SOURCE_NAME":
                    if ((bool)mb.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                        return this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_ITEM_SOURCE"), "DM_ITEM_SOURCE", mb.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString());
                    else
                        return this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_ITEM_SOURCE"), "DM_ITEM_SOURCE", mb.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString());
                case "WAREHOUSE_NAME_RECEIVE":
                    return this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["WAREHOUSE_ID_RECEIVE"].ToString());
                case "VEHICLE_ID":
                    return mb.ObjectList[0].DataTable.Rows[0]["VEHICLE_ID"].ToString();
                case "DRIVER_NAME":
                    return mb.ObjectList[0].DataTable.Rows[0]["DRIVER_NAME"].ToString();
                case "VEHICLE_NAME":
                    return mb.ObjectList[0].DataTable.Rows[0]["VEHICLE_ID"].ToString();
                // The date cases cast the field directly to DateTime, so a DBNull date throws
                // instead of printing empty.
                case "TRAN_DATE":
                    return Functions.ConvertDateToString((DateTime)mb.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);
                case "PAYMENT_DATE":
                    return Functions.ConvertDateToString((DateTime)mb.ObjectList[0].DataTable.Rows[0]["PAYMENT_DATE"]);
                // Day and month are zero-padded to two digits and the year to four; the short year
                // keeps the last two of those four characters.
                case "TRAN_DATE_DAY":
                    return ((DateTime)mb.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).Day.ToString().PadLeft(2, '0');
                case "TRAN_DATE_MONTH":
                    return ((DateTime)mb.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).Month.ToString().PadLeft(2, '0');
                case "TRAN_DATE_YEAR":
                    return ((DateTime)mb.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).Year.ToString().PadLeft(4, '0');
                case "TRAN_DATE_YEAR_SHORT":
                    return ((DateTime)mb.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).Year.ToString().PadLeft(4, '0').Substring(2, 2);
                
                case "VAT_TRAN_DATE":
                    return Functions.ConvertDateToString((DateTime)mb.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]);
                case "VAT_TRAN_DATE_DAY":
                    return ((DateTime)mb.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Day.ToString().PadLeft(2, '0');
                case "VAT_TRAN_DATE_MONTH":
                    return ((DateTime)mb.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Month.ToString().PadLeft(2, '0');
                case "VAT_TRAN_DATE_YEAR":
                    return ((DateTime)mb.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Year.ToString().PadLeft(4, '0');
                case "VAT_TRAN_DATE_YEAR_SHORT":
                    return ((DateTime)mb.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Year.ToString().PadLeft(4, '0').Substring(2, 2);

                // Builds a sentence from the localized MSG_DAY, MSG_MONTH and MSG_YEAR texts, with
                // day and month padded to two digits and the year left unpadded.
                case "STRING_TRAN_DATE":
                    DateTime date = (DateTime)mb.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                    return this.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " "
                            + date.Day.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " "
                            + date.Month.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + date.Year.ToString();
                case "STRING_PAYMENT_DATE":
                    DateTime date1 = (DateTime)mb.ObjectList[0].DataTable.Rows[0]["PAYMENT_DATE"];
                    return this.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " "
                            + date1.Day.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " "
                            + date1.Month.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + date1.Year.ToString();

                case "STRING_VAT_TRAN_DATE":
                    DateTime date2 = (DateTime)mb.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];
                    return this.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " "
                            + date2.Day.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " "
                            + date2.Month.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + date2.Year.ToString();

                case "COMMENTS":
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["COMMENTS"].ToString();
                // ACCOUNT_ID and ACCOUNT_ID_CREDIT list the distinct debit and cost accounts of
                // all line rows, joined by commas.
                case "ACCOUNT_ID":
                    return GetDebitAccountList();
                case "ACCOUNT_ID_CREDIT":
                    return GetCreditAccountList();
                case "CURRENCY_ID":
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString();
                case "EXCHANGE_RATE":
                    return ConvertToString(((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["EXCHANGE_RATE"]);
                case "STRING_DEPOSIT_AMOUNT":
                    // STRING_DEPOSIT_AMOUNT is the formatted sum of a DEPOSIT_AMOUNT line column,
                    // which SumColumn treats as 0 if the DataMember table lacks it. DEPOSIT_AMOUNT
                    // reads the header field instead.
                    return ConvertToString(this.SumColumn("DEPOSIT_AMOUNT"));
                case "DEPOSIT_AMOUNT":
                    return ConvertToString(((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["DEPOSIT_AMOUNT"]);
                // The money totals sum the DataMember table, so they include the negated receipt
                // lines. With mCash they sum the Rpt_Voucher table instead, and any column that
                // table lacks sums to 0.
                case "AMOUNT":
                    return ConvertToString(this.SumColumn("AMOUNT"));
                case "AMOUNT_ORIG":
                    return ConvertToString(this.SumColumn("AMOUNT_ORIG"));
                case "DISCOUNT_AMOUNT":
                    return ConvertToString(this.SumColumn("DISCOUNT_AMOUNT"));
                case "DISCOUNT_AMOUNT_ORIG":
                    return ConvertToString(this.SumColumn("DISCOUNT_AMOUNT_ORIG"));
                case "REMAIN_AMOUNT":
                    // Example: line amounts 300 and 200 with discounts 20 and 0 give 500 - 20 =
                    // 480.
                    return ConvertToString(this.SumColumn("AMOUNT") - this.SumColumn("DISCOUNT_AMOUNT"));
                case "REMAIN_AMOUNT_ORIG":
                    return ConvertToString(this.SumColumn("AMOUNT_ORIG") - this.SumColumn("DISCOUNT_AMOUNT_ORIG"));
                case "FIXED_AMOUNT":
                    return ConvertToString(this.SumColumn("FIXED_AMOUNT"));
                case "TOTAL_AMOUNT":
                    return ConvertToString(this.SumColumn("TOTAL_AMOUNT"));
                case "TOTAL_AMOUNT_ORIG":
                    return ConvertToString(this.SumColumn("TOTAL_AMOUNT_ORIG"));
                case "STRING_AMOUNT":
                    // The spoken-amount cases pass the column total, a currency and the decimal
                    // setting to GARRERIAReadNumberVN.DocRenbevan. Base amounts use the main
                    // currency. _ORIG amounts use the header's CURRENCY_ID together with its
                    // DM_CURRENCY value.
                    return (new GARRERIAReadNumberVN()).DocRenbevan(SumColumn("AMOUNT"), this.GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_AMOUNT_ORIG":
                    return (new GARRERIAReadNumberVN()).DocRenbevan(SumColumn("AMOUNT_ORIG"), mb.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_CURRENCY"),"DM_CURRENCY", mb.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString()), decimal_amount_orig);
                case "STRING_COG_AMOUNT":
                    return (new GARRERIAReadNumberVN()).DocRenbevan(SumColumn("COG_AMOUNT"), this.GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_COG_AMOUNT_ORIG":
                    return (new GARRERIAReadNumberVN()).DocRenbevan(SumColumn("COG_AMOUNT_ORIG"), mb.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_CURRENCY"), "DM_CURRENCY", mb.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString()), decimal_amount_orig);
                case "STRING_FIXED_AMOUNT":
                    return (new GARRERIAReadNumberVN()).DocRenbevan(SumColumn("FIXED_AMOUNT"), this.GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_TOTAL_AMOUNT":
                    return (new GARRERIAReadNumberVN()).DocRenbevan(SumColumn("TOTAL_AMOUNT"), this.GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_TOTAL_AMOUNT_ORIG":
                    return (new GARRERIAReadNumberVN()).DocRenbevan(SumColumn("TOTAL_AMOUNT_ORIG"), mb.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_CURRENCY"), "DM_CURRENCY", mb.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString()), decimal_amount_orig);
                case "STRING_AMOUNT_EN":
                    // The _EN cases convert the total to double for
                    // GARRERIAReadNumber.changeCurrencyToWords, with either the main currency or
                    // the header's CURRENCY_ID.
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(SumColumn("AMOUNT")), this.GARRERIAMain.MainCurrency);
                case "STRING_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(SumColumn("AMOUNT_ORIG")), ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_COG_AMOUNT_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(SumColumn("COG_AMOUNT")), this.GARRERIAMain.MainCurrency);
                case "STRING_COG_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(SumColumn("COG_AMOUNT_ORIG")), ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_TOTAL_AMOUNT_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(SumColumn("TOTAL_AMOUNT")), this.GARRERIAMain.MainCurrency);
                case "STRING_TOTAL_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(System.Convert.ToDouble(SumColumn("TOTAL_AMOUNT_ORIG")), ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "BALANCE_BEFORE":
                    // Both balances call Dm_Pr_Detail.GetCustomerBalance with the header's
                    // ACCOUNT_ID_PR, PR_DETAIL_ID and TRAN_ID. BALANCE_BEFORE passes the header
                    // PR_KEY cast to decimal, and BALANCE_AFTER passes -1.
                    return ConvertToString(Dm_Pr_Detail.GetCustomerBalance(GARRERIAMain, ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["ACCOUNT_ID_PR"].ToString(), ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString(), ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["TRAN_ID"].ToString(), (decimal)((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["PR_KEY"]));
                case "BALANCE_AFTER":
                    return ConvertToString(Dm_Pr_Detail.GetCustomerBalance(GARRERIAMain, ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["ACCOUNT_ID_PR"].ToString(), ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString(), ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["TRAN_ID"].ToString(), -1));
                case "ATTACHED_DOCUMENTS":
                    return mAttachments;
                //Shell + gas
                case "AMOUNT_SHELL":
                    // The shell and gas totals split the DataMember rows by whether ITEM_CLASS_ID
                    // equals the VB_ITEM_CLASS system value. The _SHELL cases use SumShell and the
                    // _GAS cases use SumGas.
                    return ConvertToString(this.SumShell("AMOUNT"));
                case "VAT_TAX_AMOUNT_SHELL":
                    return ConvertToString(this.SumShell("VAT_TAX_AMOUNT"));
                case "TOTAL_AMOUNT_SHELL":
                    return ConvertToString(this.SumShell("TOTAL_AMOUNT"));
                case "FIXED_AMOUNT_SHELL":
                    return ConvertToString(this.SumShell("FIXED_AMOUNT"));

                case "AMOUNT_GAS":
                    return ConvertToString(this.SumGas("AMOUNT"));
                case "VAT_TAX_AMOUNT_GAS":
                    return ConvertToString(this.SumGas("VAT_TAX_AMOUNT"));
                case "VAT_TAX_AMOUNT_GAS_SHOW_ZERO":
                    {
                        // Any total that is zero or negative, including one reduced by receipt
                        // lines, prints as "0". Example: -500 gives "0", and 1,250 gives its
                        // formatted value.
                        decimal sumvat_tax_amount_null = this.SumGas("VAT_TAX_AMOUNT");
                        if (sumvat_tax_amount_null > decimal.Zero)
                            return ConvertToString(sumvat_tax_amount_null);
                        else
                            return "0";
                    }
                case "TOTAL_AMOUNT_GAS":
                    return ConvertToString(this.SumGas("TOTAL_AMOUNT"));
                case "FIXED_AMOUNT_GAS":
                    return ConvertToString(this.SumGas("FIXED_AMOUNT"));

                case "STRING_TOTAL_AMOUNT_SHELL":
                    return (new GARRERIAReadNumberVN()).DocRenbevan(SumShell("TOTAL_AMOUNT"), this.GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_TOTAL_AMOUNT_GAS":
                    return (new GARRERIAReadNumberVN()).DocRenbevan(SumGas("TOTAL_AMOUNT"), this.GARRERIAMain.MainCurrency, decimal_amount);

                case "STRING_FIXED_AMOUNT_SHELL":
                    return (new GARRERIAReadNumberVN()).DocRenbevan(SumShell("FIXED_AMOUNT"), this.GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_FIXED_AMOUNT_GAS":
                    return (new GARRERIAReadNumberVN()).DocRenbevan(SumGas("FIXED_AMOUNT"), this.GARRERIAMain.MainCurrency, decimal_amount);

                case "STRING_QUANTITY":
                    // DocSoLuong receives the QUANTITY total and the DECIMAL_QTY setting.
                    return (new GARRERIAReadNumberVN()).DocSoLuong(SumColumn("QUANTITY"), decimal_qty);
                case "QUANTITY_A":
                    // The grade quantities are formatted with the TPSL precision from the main
                    // object, and SumByGrade returns 0 for every grade in cash mode.
                    return ConvertToString(this.SumByGrade("A"), (int)this.GARRERIAMain.TPSL);
                case "QUANTITY_AB":
                    return ConvertToString(this.SumByGrade("AB"), (int)this.GARRERIAMain.TPSL);
                case "QUANTITY_B":
                    return ConvertToString(this.SumByGrade("B"), (int)this.GARRERIAMain.TPSL);
                case "QUANTITY_D":
                    return ConvertToString(this.SumByGrade("D"), (int)this.GARRERIAMain.TPSL);
                // Each *_ADJUST case reads the first SALE_ADJUST_INFO row loaded in SetDataSource
                // and returns an empty string when there is none.
                case "ADDRESS_ADJUST":
                    string addr = string.Empty;
                    if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows.Count > 0)
                    {
                        addr = base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["ADDRESS"].ToString();
                    }
                    return addr;
                case "PR_DETAIL_NAME_ADJUST":
                    string pr_detail_name = string.Empty;
                    if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows.Count > 0)
                    {
                        pr_detail_name = base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["PR_DETAIL_NAME"].ToString();
                    }
                    return pr_detail_name;
                case "CONTACT_PERSON_ADJUST":
                    string contact_person = string.Empty;
                    if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows.Count > 0)
                    {
                        contact_person = base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["CONTACT_PERSON"].ToString();
                    }
                    return contact_person;
                case "PAYMENT_METHOD_ID_ADJUST":
                    string payment_method_id = string.Empty;
                    if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows.Count > 0)
                    {
                        payment_method_id = base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["PAYMENT_METHOD_ID"].ToString();
                    }
                    return payment_method_id;
                // Looks up the adjusted PAYMENT_METHOD_ID in DM_PAYMENT_METHOD through
                // GetRowValue.
                case "PAYMENT_METHOD_NAME_ADJUST":
                    string payment_method_name = string.Empty;
                    if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows.Count > 0)
                    {
                        payment_method_id = base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["PAYMENT_METHOD_ID"].ToString();
                        payment_method_name = this.GARRERIAMain.TableManager.GetRowValue(mb.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", payment_method_id);
                    }
                    return payment_method_name;
                case "TEMPLATE_SERIE":
                    return ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["TEMPLATE_SERIE"].ToString();
                case "COMMENTS_ADJUST":
                    string comments_adjust = string.Empty;
                    if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows.Count > 0)
                    {
                        comments_adjust = base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["COMMENTS"].ToString();
                    }
                    return comments_adjust;
                // Builds a two-line before-and-after entry for each adjustment field that is
                // non-empty, in the order name, address, contact person, payment method. Example:
                // if only ADDRESS is filled in the adjust row, the text holds the header address
                // line followed by the adjusted address line. The payment method lines show ids,
                // not names.
                case "CONTENT_ADJUST":
                    string content_adjust = string.Empty;
                    if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows.Count > 0)
                    {
                        if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["PR_DETAIL_NAME"].ToString() != string.Empty)
                        {                            
                            content_adjust += "- Tên đơn vị trước ghi là : " + ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_NAME"].ToString() + System.Environment.NewLine;
                            content_adjust += "  Nay điều chỉnh là : " + base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["PR_DETAIL_NAME"].ToString() + System.Environment.NewLine;
                        }
                        if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["ADDRESS"].ToString() != string.Empty)
                        {                            
                            content_adjust += "- Địa chỉ trước ghi là : " + ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["ADDRESS"].ToString() + System.Environment.NewLine;
                            content_adjust += "  Nay điều chỉnh là : " + base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["ADDRESS"].ToString() + System.Environment.NewLine;
                        }
                        if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["CONTACT_PERSON"].ToString() != string.Empty)
                        {                            
                            content_adjust += "- Người nhận trước ghi là : " + ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["CONTACT_PERSON"].ToString() + System.Environment.NewLine;
                            content_adjust += "  Nay điều chỉnh là : " + base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["CONTACT_PERSON"].ToString() + System.Environment.NewLine;
                        }
                        if (base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["PAYMENT_METHOD_ID"].ToString() != string.Empty)
                        {                            
                            content_adjust += "- Phương thức thanh toán trước là : " + ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString() + System.Environment.NewLine;
                            content_adjust += "  Nay điều chỉnh là : " + base.DataSet.Tables["SALE_ADJUST_INFO"].Rows[0]["PAYMENT_METHOD_ID"].ToString() + System.Environment.NewLine;
                        }
                    }
                    return content_adjust;
                case "PRINTS_PR_DETAIL_NAME":
                    if (dr_Prints != null)
                        return dr_Prints["PR_DETAIL_NAME"].ToString();
                    else
                        return string.Empty;
                // Falls back to PR_DETAIL_NAME when the DM_PRINTS row has an empty
                // PR_DETAIL_NAME2.
                case "PRINTS_PR_DETAIL_NAME2":
                    if (dr_Prints != null)
                    {
                        if (dr_Prints["PR_DETAIL_NAME2"].ToString() == string.Empty)
                            return dr_Prints["PR_DETAIL_NAME"].ToString();
                        else
                            return dr_Prints["PR_DETAIL_NAME2"].ToString();
                    }
                    else
                        return string.Empty;
                case "PRINTS_ADDRESS":
                    if (dr_Prints != null)
                        return dr_Prints["ADDRESS"].ToString();
                    else
                        return string.Empty;
                case "PRINTS_PHONE":
                    if (dr_Prints != null)
                        return dr_Prints["PHONE"].ToString();
                    else
                        return string.Empty;
                case "PRINTS_FAX":
                    if (dr_Prints != null)
                        return dr_Prints["FAX"].ToString();
                    else
                        return string.Empty;
                // Reads VERIFICATION_CODE from the first PDF_FILE row whose PR_KEY equals the
                // header's PR_KEY. A null or DBNull result gives an empty string.
                case "VERIFICATION_CODE":
                    string verification_code_result = string.Empty;
                    string commandtextsecure = "SELECT TOP 1 VERIFICATION_CODE FROM PDF_FILE WHERE PR_KEY = '" + ((GARRERIA.AccBusiness.Sale.Sale)mb.ObjectList[0]).DataTable.Rows[0]["PR_KEY"].ToString().Replace("'", "''") + "'";
                    object temp_secure = this.GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand(commandtextsecure));
                    if (temp_secure != null && temp_secure != DBNull.Value)
                    {
                        verification_code_result = temp_secure.ToString();
                    }
                    return verification_code_result;
                default:
                    return string.Empty;
            }
        }
        #endregion
                
        #region SumColumn/Hamtinh cong theo column
        /// <summary>
        /// Sums a column over each row of the current DataMember table. A table without that column
        /// adds nothing, and DBNull values, such as those on padding rows, are skipped. Each value
        /// is cast to decimal, so a non-decimal column throws. Example: the values 10, DBNull and
        /// -4 give 6.
        /// </summary>
        private decimal SumColumn(string fieldname)
        {
            decimal result = 0;
            foreach (DataRow row in this.DataSet.Tables[this.DataMember].Rows)
            {
                if (row.Table.Columns.IndexOf(fieldname) >= 0)
                    if (row[fieldname] != DBNull.Value)
                        result += (decimal)row[fieldname];
            }
            return result;
        }
        #endregion



        /// <summary>
        /// Lists the parameter names offered for this report. Each listed name is resolved by
        /// GetParameter, and a name without a case there yields an empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new System.Collections.ArrayList(new string[] {"OFFICIAL_PARENT_COMPANY_NAME",
                "OFFICIAL_COMPANY_NAME", "OFFICIAL_ADDRESS", "OFFICIAL_PHONE", 
                "OFFICIAL_FAX","OFFICIAL_TAX_FILE_NUMBER","PARENT_COMPANY_NAME",
                 "COMPANY_NAME"  , "COMPANY_ADDRESS" , "COMPANY_PHONE" , "COMPANY_FAX",
                "COMPANY_TAX_FILE_NUMBER","EMPLOYEE_NAME","EMPLOYEE_PHONE", "EMPLOYEE_FAX","EMPLOYEE_EMAIL", "ORGANIZATION_ID"
                , "TRAN_NO", "REFERENCE_NO", "SBO_TRAN_NO", "SO_TRAN_NO", "SII_TRAN_NO"
                ,"CONTRACT_NO","CONTRACT_DATE", "BANK_ACCOUNT", "VAT_TRAN_NO", "VAT_TRAN_SERIE"
                ,"PAYMENT_METHOD_ID","PAYMENT_METHOD_NAME","PAYMENT_TERM_ID","PAYMENT_TERM_NAME","CONTACT_PERSON","ADDRESS","PHONE","FAX"
                ,"TAX_FILE_NUMBER","PR_DETAIL_NAME","PR_DETAIL_ID","VEHICLE_ID","VEHICLE_NAME"
                ,"DRIVER_NAME","TRAN_DATE","PAYMENT_DATE","TRAN_DATE_DAY","TRAN_DATE_MONTH","TRAN_DATE_YEAR","TRAN_DATE_YEAR_SHORT"
                ,"VAT_TRAN_DATE", "VAT_TRAN_DATE_DAY", "VAT_TRAN_DATE_MONTH", "VAT_TRAN_DATE_YEAR", "VAT_TRAN_DATE_YEAR_SHORT"
                ,"STRING_TRAN_DATE"
                , "STRING_PAYMENT_DATE"
                , "STRING_VAT_TRAN_DATE"
                ,"WAREHOUSE_ID", "WAREHOUSE_NAME", "SHIPPING_METHOD_ID", "SHIPPING_METHOD_NAME"
                ,"ITEM_OP_ID","ITEM_OP_NAME"
                ,"ITEM_SOURCE_ID","ITEM_SOURCE_NAME"
                ,"WAREHOUSE_NAME_RECEIVE"
                ,"COMMENTS","ACCOUNT_ID","ACCOUNT_ID_CREDIT","CURRENCY_ID","EXCHANGE_RATE"
                ,"DEPOSIT_AMOUNT", "STRING_DEPOSIT_AMOUNT", "BALANCE_BEFORE", "BALANCE_AFTER"
                , "AMOUNT",  "AMOUNT_ORIG","DISCOUNT_AMOUNT", "DISCOUNT_AMOUNT_ORIG", "REMAIN_AMOUNT", "REMAIN_AMOUNT_ORIG"
                , "FIXED_AMOUNT", "TOTAL_AMOUNT","TOTAL_AMOUNT_ORIG", "STRING_FIXED_AMOUNT"
                , "STRING_AMOUNT", "STRING_AMOUNT_ORIG", "STRING_TOTAL_AMOUNT", "STRING_TOTAL_AMOUNT_ORIG", "STRING_COG_AMOUNT", "STRING_COG_AMOUNT_ORIG"
                , "STRING_AMOUNT_EN", "STRING_AMOUNT_ORIG_EN", "STRING_TOTAL_AMOUNT_EN", "STRING_TOTAL_AMOUNT_ORIG_EN", "STRING_COG_AMOUNT_EN", "STRING_COG_AMOUNT_ORIG_EN"
                , "AMOUNT_SHELL", "VAT_TAX_AMOUNT_SHELL","TOTAL_AMOUNT_SHELL","FIXED_AMOUNT_SHELL"
                , "AMOUNT_GAS", "VAT_TAX_AMOUNT_GAS", "VAT_TAX_AMOUNT_GAS_SHOW_ZERO", "TOTAL_AMOUNT_GAS", "FIXED_AMOUNT_GAS"
                , "STRING_TOTAL_AMOUNT_SHELL","STRING_TOTAL_AMOUNT_GAS", "STRING_FIXED_AMOUNT_SHELL", "STRING_FIXED_AMOUNT_GAS", "STRING_QUANTITY"
                , "QUANTITY_A","QUANTITY_AB","QUANTITY_B","QUANTITY_D", "TFN1","TFN2","TFN3","TFN4","TFN5","TFN6","TFN7","TFN8","TFN9"
                , "TFN10","TFN11","TFN12","TFN13","TFN15"
                ,"ITEM_OP_ID_DETAIL_1","ITEM_OP_NAME_DETAIL_1"
                ,"ADDRESS_ADJUST","PR_DETAIL_NAME_ADJUST","CONTACT_PERSON_ADJUST","PAYMENT_METHOD_ID_ADJUST","PAYMENT_METHOD_NAME_ADJUST"
                ,"TEMPLATE_SERIE","COMMENTS_ADJUST","CONTENT_ADJUST"
                ,"PRINTS_PR_DETAIL_NAME"
                , "PRINTS_PR_DETAIL_NAME2"
                , "PRINTS_ADDRESS"
                , "PRINTS_PHONE"
                , "PRINTS_FAX"
                , "VERIFICATION_CODE"});
        }

        /// <summary>
        /// Collects the distinct ACCOUNT_ID values from the manager's line rows in first-seen order
        /// and joins them with commas. Example: rows A, B, A give "A,B", and no rows give an empty
        /// string. A blank account id still counts as a value. The trailing comma is removed only
        /// when something was added.
        /// </summary>
        private string GetDebitAccountList()
        {
            List<string> list = new List<string>();
            foreach (DataRow dr in base.ManagerBase.ObjectList[1].DataTable.Rows)
            {
                string accountid = dr["ACCOUNT_ID"].ToString();
                if (!list.Contains(accountid)) list.Add(accountid);
            }
            string rt = string.Empty;
            foreach (string account in list)
            {
                rt += account + ",";
            }
            if (rt != string.Empty) rt = rt.Substring(0, rt.Length - 1);
            return rt;
        }

        /// <summary>
        /// Same procedure as GetDebitAccountList, but over the ACCOUNT_ID_COST values of the line
        /// rows.
        /// </summary>
        private string GetCreditAccountList()
        {
            List<string> list = new List<string>();
            foreach (DataRow dr in base.ManagerBase.ObjectList[1].DataTable.Rows)
            {
                string accountid = dr["ACCOUNT_ID_COST"].ToString();
                if (!list.Contains(accountid)) list.Add(accountid);
            }
            string rt = string.Empty;
            foreach (string account in list)
            {
                rt += account + ",";
            }
            if (rt != string.Empty) rt = rt.Substring(0, rt.Length - 1);
            return rt;
        }

        /// <summary>
        /// Sums a field over rows whose ITEM_CLASS_ID differs from the untrimmed VB_ITEM_CLASS
        /// system value, skipping DBNull. Together with SumShell, it puts each row into exactly one
        /// of the two sums. Both ITEM_CLASS_ID and the field must exist in the DataMember table,
        /// since neither is checked the way SumColumn checks.
        /// </summary>
        private decimal SumGas(string fieldname)
        {
            decimal result = 0;
            foreach (DataRow row in this.DataSet.Tables[this.DataMember].Rows)
            {
                if (row["ITEM_CLASS_ID"].ToString()!= this.GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString())
                {                    
                    if (row[fieldname] != DBNull.Value)
                        result += (decimal)row[fieldname];
                }
            }
            return result;
        }

        /// <summary>
        /// Counterpart of SumGas that sums only rows whose ITEM_CLASS_ID equals VB_ITEM_CLASS.
        /// Example: a class 01 row with 100 and a class 02 row with 40, with VB_ITEM_CLASS set to
        /// 02, give 40 here and 100 from SumGas.
        /// </summary>
        private decimal SumShell(string fieldname)
        {
            decimal result = 0;
            foreach (DataRow row in this.DataSet.Tables[this.DataMember].Rows)
            {
                if (row["ITEM_CLASS_ID"].ToString() == this.GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString())
                {                    
                    if (row[fieldname] != DBNull.Value)
                        result += (decimal)row[fieldname];
                }
            }
            return result;
        }

        /// <summary>
        /// Sums QUANTITY over rows whose ITEM_GRADE1_ID equals the given grade, and returns 0 in
        /// cash mode without reading the table. Padding rows have no grade, so they never match a
        /// non-empty grade. The QUANTITY cast throws on a matching row whose quantity is DBNull.
        /// </summary>
        private decimal SumByGrade(string gradeid)
        {
            decimal result = 0;
            if (!mCash)
            {
                foreach (DataRow row in this.DataSet.Tables[this.DataMember].Rows)
                {
                    if (row["ITEM_GRADE1_ID"].ToString() == gradeid)
                    {
                        result += (decimal)row["QUANTITY"];                        
                    }
                }
            }
            return result;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>		
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

    }//end class Rpt_Sale
}

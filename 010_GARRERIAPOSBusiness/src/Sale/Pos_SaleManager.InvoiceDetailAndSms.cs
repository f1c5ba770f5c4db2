/*
 * Extends the sale manager with the logic that builds and keeps sale detail rows, and with static
 * helpers that request SMS sends over HTTP and log notifications. Detail rows in mPos_Sale_Detail
 * are filled from catalog lookups (ItemChanged, SetVB, UpdateVB), from database reads of what is
 * still uninvoiced (LoadInvoiceDetail with GetQAByPrKeySaleDetail), or by regrouping invoice rows
 * (UpdateSaleDetail). Each of these paths finishes by passing values through ColumnValueChanged
 * and the price helpers, so the derived amounts stay consistent. PrepareUpdateData runs the
 * permission, lock, edit and job-mapping steps before the business rules. The SMS methods read the
 * endpoint and user from SYS_SYSTEMVAR and expect a JSON boolean back; on an exception they write
 * a Pos_Notifications_Log row and log the error.
 */
using System;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.POS;
using System.Net.Http;
using Newtonsoft.Json;

namespace GARRERIA.POSBusiness.Sale
{
    /// <summary>
    /// Summary description for Pos_Sale_Manager.
    /// </summary>
    public partial class Pos_SaleManager : ManagerBase
    {
        #region Các phương thức
        /// <summary>
        /// Loads the phone log row by its key and, only when exactly one row comes back, stamps
        /// PSO_INVOICE_DATE_TIME and saves it inside the caller's transaction; with zero or several
        /// rows nothing is written.
        /// </summary>
        public void UpdatePrDetailPhoneLog(DbTransaction tran,GARRERIAMain garreriaMain,Guid prKeyPhoneLog)
        {
            var mDm_Pr_Detail_Phone_Log = new Dm_Pr_Detail_Phone_Log(garreriaMain, true);
            mDm_Pr_Detail_Phone_Log.LoadDataByID(prKeyPhoneLog);
            if (mDm_Pr_Detail_Phone_Log.DataTable.Rows.Count == 1)
            {
                // The stamp is stored as text, not as a date value: day/month/year, a spaced
                // hyphen, then 24-hour time, taken from the client's local clock rather than the
                // server's.
                string invoiceDateTime = string.Format("{0:dd/MM/yyyy - HH:mm:ss}", DateTime.Now);
                mDm_Pr_Detail_Phone_Log.DataTable.Rows[0]["PSO_INVOICE_DATE_TIME"] = invoiceDateTime;
                // Ends the pending edit so that UpdateData picks up the new value.
                mDm_Pr_Detail_Phone_Log.DataTable.Rows[0].EndEdit();
                mDm_Pr_Detail_Phone_Log.UpdateData(tran);
            }
        }
        /// <summary>
        /// Only commits the row's pending edit; no quantity rule is checked here.
        /// </summary>
        public void ValidateQuantity(DataRow row)
        {
            row.EndEdit();
        }
        /// <summary>
        /// Keeps a companion line for the item directly below the given row. When the item and unit
        /// map to a VB_ID, the next row by LIST_ORDER is reused if it already holds that item (its
        /// option and quantity are synced); otherwise a new row is inserted after the given one and
        /// fully priced.
        /// </summary>
        public void UpdateVB(DataRow row)
        {
            //vb theo mặc hàng tặng

            int list_order = (int)row["LIST_ORDER"];
            string vb_id = GetVBID(row["ITEM_ID"].ToString(), row["UNIT_ID"].ToString());
            // Rows.Find depends on DM_ITEM_OP having a primary key; when the option is not found,
            // vb_itemop_id stays empty and the companion gets an empty option.
            DataRow row_item_op = GetDm("DM_ITEM_OP").Rows.Find(row["ITEM_OP_ID"]);
            string vb_itemop_id = string.Empty;
            if (row_item_op != null)
            {
                vb_itemop_id = row_item_op["VB_ITEM_OP_ID"].ToString();
            }
            // An empty VB_ID means the item has no companion, so nothing is changed or inserted.
            if (vb_id != string.Empty)
            {


                // Rows with a higher LIST_ORDER, sorted ascending, so view[0] is the row
                // immediately after. Example: the given row has LIST_ORDER 3 and rows 4 and 7
                // exist, so view[0] is the row with 4.
                DataView view = new DataView(mPos_Sale_Detail.DataTable, "LIST_ORDER>" + list_order.ToString(), "LIST_ORDER ASC", DataViewRowState.CurrentRows);
                // Only the very next row is checked; a matching companion further down is not
                // found, and a new one is inserted instead.
                if (view.Count > 0 && this.mPos_Sale_Detail.IsValidRow(view[0].Row) && view[0].Row["ITEM_ID"].ToString() == vb_id)
                {//Vb chi tinh cho trang thai used
                    if (view[0].Row["ITEM_ID"].ToString() == vb_id)
                    {
                        view[0].Row["ITEM_OP_ID"] = vb_itemop_id;
                        view[0].Row["QUANTITY"] = row["QUANTITY"];
                        // Recomputes the warehouse quantity first, then lets the QUANTITY change
                        // run through the dependent amounts.
                        this.SetQuantityWH(view[0].Row);
                        this.ColumnValueChanged(view[0].Row, "QUANTITY");
                    }
                }
                else
                {
                    // Uses the row's physical index in DataTable.Rows, not its LIST_ORDER, to
                    // place the new row right after it.
                    int pos = this.mPos_Sale_Detail.DataTable.Rows.IndexOf(row);
                    DataRow newrow = InsertDetail(1, pos + 1);
                    newrow["ITEM_OP_ID"] = vb_itemop_id;
                    newrow["ITEM_ID"] = vb_id;
                    // The fixed price level is set before ItemChanged so GetFixedPrice inside it
                    // prices the companion at that level; SetVB may then set the same level again
                    // and fetch a sale price.
                    newrow["PRICE_LEVEL_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
                    ItemChanged(newrow);
                    this.SetVB(newrow);
                    // Quantity is copied only after pricing, and then pushed through SetQuantityWH
                    // and ColumnValueChanged so the amount reflects the new quantity.
                    newrow["QUANTITY"] = row["QUANTITY"];
                    this.SetQuantityWH(newrow);
                    this.ColumnValueChanged(newrow, "QUANTITY");
                }
            }

        }
        /// <summary>
        /// Returns the VB_ID for an item and unit, or an empty string when there is none.
        /// DM_ITEM_VB is loaded into the DataSet on first use with only ACTIVE=1 rows, and the same
        /// copy is reused afterwards.
        /// </summary>
        public string GetVBID(string itemid, string unitid)
        {
            if (this.DataSet.Tables.IndexOf("DM_ITEM_VB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_VB", "ITEM_ID,UNIT_ID,VB_ID", "ACTIVE=1");
            }
            DataView view = new DataView(GetDm("DM_ITEM_VB"), "ITEM_ID='" + itemid + "' and UNIT_ID='" + unitid + "'", string.Empty, DataViewRowState.CurrentRows);
            // When several active rows share the item and unit, the first one in the view wins.
            if (view.Count > 0)
            {
                return view[0]["VB_ID"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Copies catalog defaults for the row's item: name, main and extra unit, warehouse unit
        /// (set to the main unit), VAT code and rate, a mapped job, then the fixed price. When the
        /// item is not in DM_ITEM, the row is left untouched.
        /// </summary>
        public void ItemChanged(DataRow row)
        {
            DataRow item_row = this.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            if (item_row != null)
            {
                row["description"] = item_row["item_name"];
                row["unit_id"] = item_row["unit_id"];
                row["unit_id_extra"] = item_row["unit_id_extra"];
                row["unit_id_wh"] = item_row["unit_id"];
                row["vat_tax_id"] = item_row["vat_tax_id"];
                DataRow row_vat_tax = this.GetDm("DM_VAT_TAX").Rows.Find(item_row["vat_tax_id"]);
                // The rate is copied only when the VAT code exists in DM_VAT_TAX; otherwise the
                // row keeps its earlier rate.
                if (row_vat_tax != null)
                {
                    row["VAT_TAX_RATE"] = row_vat_tax["VAT_TAX_RATE"];
                }
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_JOB_MAPPING"))
                {
                    // Maps with an empty item class, unlike PrepareUpdateData, which passes the
                    // class; an empty result leaves any existing JOB_ID in place.
                    string jobID = Dm_Job_Mapping.GetJob(this.GARRERIAMain, this.GetOrganizationID(), row["ITEM_OP_ID"].ToString(), string.Empty, row["ITEM_ID"].ToString(), string.Empty);
                    if (jobID != string.Empty)
                    {
                        row["JOB_ID"] = jobID;
                    }
                }
                // Runs last so the fixed price is looked up with the unit and item just set.
                this.GetFixedPrice(row);
                row.EndEdit();
            }
        }
        /// <summary>
        /// Applies the same job mapping as ItemChanged without touching any other column; an empty
        /// mapping result keeps the current JOB_ID.
        /// </summary>
        public void GetJobID(DataRow row)
        {
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_JOB_MAPPING"))
            {
                string jobID = Dm_Job_Mapping.GetJob(this.GARRERIAMain, this.GetOrganizationID(), row["ITEM_OP_ID"].ToString(), string.Empty, row["ITEM_ID"].ToString(), string.Empty);
                if (jobID != string.Empty)
                {
                    row["JOB_ID"] = jobID;
                }
            }
        }
        /// <summary>
        /// Returns the option's TRANSFER_ITEM_OP_ID, or an empty string when the option is not in
        /// DM_ITEM_OP.
        /// </summary>
        private string GetTransferItemOpID(string itemopid)
        {
            DataRow row = GetDm("DM_ITEM_OP").Rows.Find(itemopid);
            if (row == null)
            {
                return string.Empty;
            }
            else
            {
                return row["TRANSFER_ITEM_OP_ID"].ToString();
            }
        }
        /// <summary>
        /// Acts only when the item's class equals the VB_ITEM_CLASS system variable and the
        /// GET_SALE_PRICE config is true; the row is then forced to the fixed price level and a
        /// sale price is fetched.
        /// </summary>
        public void SetVB(DataRow row)
        {
            DataRow row_item = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            if (row_item != null && row_item["ITEM_CLASS_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString() && (bool)GetConfigValue("GET_SALE_PRICE")) //vb
            {
                row["PRICE_LEVEL_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
                GetSalePrice(row);
            }
        }
        /// <summary>
        /// Re-runs the fixed-price lookup on every detail row that IsValidRow accepts; other rows
        /// are skipped.
        /// </summary>
        public void RefreshFixedPrice()
        {
            foreach (DataRow row in mPos_Sale_Detail.DataTable.Rows)
            {
                if (mPos_Sale_Detail.IsValidRow(row))
                {
                    GetFixedPrice(row);
                }
            }
        }
        /// <summary>
        /// Needs a valid header row 0, else returns an empty string. The query takes the smallest
        /// SERI_START that was received (RECEIVE) for the header's series, the configured PRINTS_ID
        /// and the user's organization, and that has no ISSUE row with the same start number.
        /// </summary>
        private string GetNextVatTranNo()
        {
            if (mPos_Sale.IsValidRow(0))
            {
                string series = mPos_Sale.DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString();
                string prints_id = GetConfigValue("PRINTS_ID").ToString();
                string sql_command = "select min(SERI_START) as SERI_NO FROM PRINTS_VIEW P1 WHERE SERIE_NO=" + GARRERIAMain.BuildParameterName("SERIE_NO") +
                    " AND PRINTS_ID=" + GARRERIAMain.BuildParameterName("PRINTS_ID") + " and ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + " and ISSUE_RECEIVE='" + IssueReceive.RECEIVE + "'" +
                    " AND NOT EXISTS(SELECT 'TREU' FROM PRINTS_VIEW P2 WHERE P2.SERIE_NO=" + GARRERIAMain.BuildParameterName("SERIE_NO") +
                    " AND P1.SERI_START=P2.SERI_START AND P2.PRINTS_ID=" + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND P2.ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + " and ISSUE_RECEIVE='" + IssueReceive.ISSUE + "')";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_command);
                GARRERIAMain.DbMain.AddInParameter(cmd, "SERIE_NO", DbType.String, series);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_ID", DbType.String, prints_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (result != null && result != DBNull.Value)
                {
                    // Zero-padded to seven characters, so 42 becomes "0000042"; longer numbers are
                    // returned unchanged, and a null result falls through to an empty string.
                    return result.ToString().PadLeft(7, '0');
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Replaces all detail rows with the sale lines of the given PR_DETAIL_ID that are not yet
        /// fully invoiced, which means either no invoice row exists or the invoiced AMOUNT sum is
        /// below the line amount. Each row carries what is left after subtracting the quantities
        /// and amounts already invoiced.
        /// </summary>
        public void LoadInvoiceDetail(Object pr_detail_id)
        {
            int decimal_price = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            this.mPos_Sale_Detail.DeleteAll();
            string sql_command = "select PR_KEY,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,VAT_TAX_RATE,UNIT_PRICE,VAT_TAX_AMOUNT,DISCOUNT_RATE from POS_SALE_VIEW where PR_DETAIL_ID = " +
                this.GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " and ((AMOUNT > (select sum(AMOUNT) from POS_SALE_INVOICE_VIEW where POS_SALE_INVOICE_VIEW.PR_KEY_SALE_DETAIL = POS_SALE_VIEW.PR_KEY)) or not exists (select 'true' from POS_SALE_INVOICE_VIEW where POS_SALE_INVOICE_VIEW.PR_KEY_SALE_DETAIL = POS_SALE_VIEW.PR_KEY))";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_command);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", System.Data.DbType.String, pr_detail_id);
            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    // Index 0 is the invoiced quantity, 1 the amount, 2 the VAT amount; all are
                    // zero when nothing has been invoiced.
                    Decimal[] vals = GetQAByPrKeySaleDetail(reader["PR_KEY"]);
                    DataRow new_row = this.AddNewDetail(1);
                    new_row["PR_KEY_SALE_DETAIL"] = reader["PR_KEY"];
                    new_row["ITEM_ID"] = reader["ITEM_ID"];
                    new_row["DESCRIPTION"] = reader["DESCRIPTION"];
                    new_row["UNIT_ID"] = reader["UNIT_ID"];
                    new_row["QUANTITY"] = Convert.ToDecimal(reader["QUANTITY"]) - vals[0];
                    // Remaining amount = unit price × full quantity × (1 − discount/100) −
                    // invoiced amount, rounded to DECIMAL_AMOUNT. Example: price 100, quantity 3,
                    // discount 10 gives 270; with 90 already invoiced, 180 is stored.
                    new_row["AMOUNT"] = Functions.Round(Convert.ToDecimal(reader["UNIT_PRICE"]) * Convert.ToDecimal(reader["QUANTITY"]) * (1 - Convert.ToDecimal(reader["DISCOUNT_RATE"]) / 100) - vals[1], decimal_amount);
                    new_row["VAT_TAX_RATE"] = reader["VAT_TAX_RATE"];
                    // The VAT remainder is a plain difference and is not rounded here.
                    new_row["VAT_TAX_AMOUNT"] = Convert.ToDecimal(reader["VAT_TAX_AMOUNT"]) - vals[2];
                    // Stores the price net of discount, rounded to DECIMAL_PRICE: 100 with a 10%
                    // discount becomes 90.
                    new_row["UNIT_PRICE"] = Functions.Round(Convert.ToDecimal(reader["UNIT_PRICE"]) * (1 - Convert.ToDecimal(reader["DISCOUNT_RATE"]) / 100), decimal_price);
                    new_row.EndEdit();
                }
            }
        }
        /// <summary>
        /// Sums quantity, amount and VAT over POS_SALE_INVOICE_DETAIL for one sale line. The
        /// aggregate returns a single row whose sums are DBNull when no invoice rows match, and
        /// each of these becomes 0.
        /// </summary>
        private Decimal[] GetQAByPrKeySaleDetail(object pr_key_sale_detail)
        {
            string sql = "select sum(QUANTITY) as QUANTITY, sum(AMOUNT) as AMOUNT, sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT from POS_SALE_INVOICE_DETAIL where PR_KEY_SALE_DETAIL = " +
                GARRERIAMain.BuildParameterName("PR_KEY_SALE_DETAIL");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Bound as a Guid, so the key passed in must convert to a Guid.
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_SALE_DETAIL", DbType.Guid, pr_key_sale_detail);
            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    return new decimal[]{ 
                        reader[0] == DBNull.Value ? 0:reader.GetDecimal(0)
                        ,reader[1] == DBNull.Value ? 0:reader.GetDecimal(1)
                        ,reader[2] == DBNull.Value ? 0:reader.GetDecimal(2)
                    };
                }
            }
            // Reached only if the reader yields no row at all.
            return new decimal[] { 0, 0, 0 };
        }
        /// <summary>
        /// Rebuilds the detail rows from the invoice rows, and only when the invoice table has rows
        /// and pending changes. Invoice rows that share item, unit, VAT, discount and prices are
        /// merged, and their quantities and amounts are summed. Example: item A in the same unit at
        /// the same price with quantities 2 and 3 becomes one detail row with quantity 5.
        /// </summary>
        public void UpdateSaleDetail()
        {
            if (mPos_Sale_Invoice.DataTable.Rows.Count > 0 && mPos_Sale_Invoice.HasChanged())
            {
                DataSet ds_temp = new DataSet(){Tables = { mPos_Sale_Invoice.DataTable.Copy() }};
                // AcceptChanges on the copy drops rows that were marked Deleted, so removed
                // invoice lines are not grouped back in.
                ds_temp.AcceptChanges();
                Functions.GroupTable(ds_temp, mPos_Sale_Invoice.TableName, mPos_Sale_Invoice.TableName, "ITEM_ID,UNIT_ID,VAT_TAX_ID,VAT_TAX_RATE,DISCOUNT_RATE,UNIT_PRICE,UNIT_PRICE_ORIG",
                    "QUANTITY,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                // Every current detail row, companions included, is discarded; the loop below
                // recreates them.
                mPos_Sale_Detail.DeleteAll();
                foreach (DataRow row_temp in ds_temp.Tables[mPos_Sale_Invoice.TableName].Rows)
                {
                    DataRow row = AddNewDetail(1);
                    row["ITEM_ID"] = row_temp["ITEM_ID"];//lúc này item_id sẽ được đưa vào trong detail rồi
                    ItemChanged(row);//sau đó lấy item_id này để lấy tên
                    // UNIT_ID is set after ItemChanged because ItemChanged overwrites it with the
                    // catalog's main unit.
                    row["UNIT_ID"] = row_temp["UNIT_ID"];//lúc này unit_id sẽ được đưa vào trong detail rồi
                    row["QUANTITY"] = row_temp["QUANTITY"];//lúc này quantity sẽ được đưa vào trong detail rồi
                    ColumnValueChanged(row, "QUANTITY");//sau đó lấy quantity để tính số lượng theo ĐVT chính
                    row["UNIT_PRICE_ORIG"] = row_temp["UNIT_PRICE_ORIG"];//đơn giá gốc
                    row["UNIT_PRICE"] = row_temp["UNIT_PRICE"];//đơn giá sau khi trừ chiết khấu
                    row["DISCOUNT_RATE"] = row_temp["DISCOUNT_RATE"];//chiết khấu
                   
                    // The price and discount are looked up only when the invoice gave zero and
                    // GET_SALE_PRICE is on; the fixed price lookup below always runs.
                    if ((Decimal)row["UNIT_PRICE"] == 0 && (bool)GetConfigValue("GET_SALE_PRICE"))
                    {
                        GetSalePrice(row);
                    }
                    if ((Decimal)row["DISCOUNT_RATE"] == 0 && (bool)GetConfigValue("GET_SALE_PRICE"))
                    {
                        GetDiscountRate(row);
                    }
                    GetFixedPrice(row);
                    // A nonzero grouped invoice amount overrides the computed one; a zero amount
                    // keeps the calculated value.
                    if ((Decimal)row_temp["AMOUNT"] != 0)//tính lại amount cho hợp lý có thể làm tăng giảm để cộng vào doanh thu chẳng hạn
                    {
                        row["AMOUNT"] = row_temp["AMOUNT"];
                    }
                    // VAT comes from the invoice only when its VAT_TAX_ID is non-blank; otherwise
                    // the catalog VAT set by ItemChanged stays.
                    if (row_temp["VAT_TAX_ID"].ToString().Trim() != string.Empty)
                    {
                        row["VAT_TAX_ID"] = row_temp["VAT_TAX_ID"];//vat_tax_id
                        row["VAT_TAX_RATE"] = row_temp["VAT_TAX_RATE"];//vat tax rate
                        row["VAT_TAX_AMOUNT"] = row_temp["VAT_TAX_AMOUNT"];//vat tax amount
                        row["VAT_TAX_AMOUNT_ORIG"] = row_temp["VAT_TAX_AMOUNT_ORIG"];//vat tax amount orig
                        // In the main currency the local VAT amount drives the recalculation of
                        // the original-currency one; in other currencies the original-currency
                        // amount drives it.
                        if (mPos_Sale.GetValue("CURRENCY_ID").ToString() == this.GARRERIAMain.MainCurrency)//tính vat tax orig
                        {
                            ColumnValueChanged(row, "VAT_TAX_AMOUNT");
                        }
                        else
                        {
                            ColumnValueChanged(row, "VAT_TAX_AMOUNT_ORIG");
                        }
                    }
                    // UpdateVB may insert a companion row into the detail table; the loop walks
                    // ds_temp, so the insert does not disturb the iteration.
                    UpdateVB(row);
                    SetVB(row);
                    SetQuantityWH(row);
                    ColumnValueChanged(row);
                }
            }
        }
        /// <summary>
        /// Permission check first: with DETAILED_PERMISSION on, the state of the first row of the
        /// first object picks Add, Delete or Edit, and no check runs when that table is empty;
        /// otherwise a general Update permission is checked. Then come the lock check, EndEdit,
        /// filling of blank JOB_IDs, and finally the business rules, so the rules see the filled
        /// jobs.
        /// </summary>
        public override void PrepareUpdateData()
        {
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION"))
            {
                if (base.ObjectList[0].DataTable.Rows.Count > 0)
                {
                    if (base.ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Added)
                    {
                        base.GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, DataAction.AddAction, GetOrganizationID());
                    }
                    else if (base.ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
                    {
                        base.GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, DataAction.DeleteAction, GetOrganizationID());
                    }
                    else
                    {
                        base.GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, DataAction.EditAction, GetOrganizationID());
                    }
                }
            }
            else
            {
                base.GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, DataAction.UpdateAction, this.GetOrganizationID());
            }

            this.CheckLock();
            this.EndEdit();
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_JOB_MAPPING"))
            {
                foreach (DataRow row in this.mPos_Sale_Detail.DataTable.Rows)
                {
                    if (this.mPos_Sale_Detail.IsValidRow(row))
                    {
                        // Only blank jobs are filled; rows that already have a JOB_ID keep it.
                        if (row["JOB_ID"].ToString().Trim() == string.Empty)
                        {
                            DataRow item_row = this.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                            string classid = string.Empty;
                            if (item_row != null)
                            {
                                classid = item_row["ITEM_CLASS_ID"].ToString();
                            }

                            // Passes the item class to the mapping, and assigns the result even
                            // when it is empty.
                            row["JOB_ID"] = Dm_Job_Mapping.GetJob(this.GARRERIAMain, this.GetOrganizationID(), row["ITEM_OP_ID"].ToString(), classid, row["ITEM_ID"].ToString(), string.Empty);
                        }
                    }
                }
            }
            this.CheckBusinessRules();
        }
        /// <summary>
        /// Looks up PR_DETAIL_NAME in DM_PR_DETAIL for the given id through the table manager.
        /// </summary>
        private string Get_Detail_Name(string pr_detail_id)
        {
            return GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", pr_detail_id);
        }

        /// <summary>
        /// Returns {TRAN_ID, PR_KEY} of a voucher whose REFERENCE_PR_KEY equals the sale's PR_KEY
        /// as text, or null when none exists; TOP 1 without ORDER BY picks any one when several
        /// match.
        /// </summary>
        public object[] GetCorrespondingVoucherTransaction()
        {
            string sql_command = "select TOP 1 TRAN_ID, PR_KEY from VOUCHER WHERE REFERENCE_PR_KEY=" + GARRERIAMain.BuildParameterName("REFERENCE_PR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_command);
            GARRERIAMain.DbMain.AddInParameter(cmd, "REFERENCE_PR_KEY", DbType.String, Convert.ToString(mPos_Sale.GetValue("PR_KEY")));
            DataTable temp = GARRERIAMain.DbMain.LoadDataTable(cmd, "dt");
            if (temp.Rows.Count > 0)
            {
                return new object[] { temp.Rows[0]["TRAN_ID"], temp.Rows[0]["PR_KEY"] };
            }
            return null;
        }

        /// <summary>
        /// hàm cập nhật lại giá trị online chưa ký xuống đúng bảng online và gửi sms 
        /// 1. BH Không Nổi bật
        /// 2. BH Ko nổi bật khi đồng bộ(dòn data từ off lên on line) --> Code sẽ chạy trên phần  mếy build chứ không phải ở đây. Xử lý tương tự ở POS Core 
        /// </summary>
        public static bool ConnectApiSendSmsBh(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string pr_key, string tran_id,string org_id,ref string err)
        {
            // The base link is appended to directly, so it must end with a path separator for the
            // route to join correctly; an empty base gives a relative URL, which HttpClient
            // rejects, and that rejection lands in the catch.
            string urlLinkApi = GetSEND_SMS_LINK_API(garreriaMain).Trim();
            string userSms = GetSEND_SMS_USER_ID(garreriaMain);
            string passSms = GetSEND_SMS_PASS(garreriaMain);

            try
            {
                // Each query value goes through EscapeQueryValue, so a null becomes empty and
                // reserved characters are percent-encoded.
                string url = urlLinkApi + "api/SendSMS/Send_Sms_BH/?pr_key=" + EscapeQueryValue(pr_key) + "&_tran_id=" + EscapeQueryValue(tran_id) + "&org_id=" + EscapeQueryValue(org_id)
                    + "&user_sms=" + EscapeQueryValue(userSms) + "&pass_sms=" + EscapeQueryValue(passSms) + "&clientMachineName=" + EscapeQueryValue(garreriaMain.UserInfo.ClientMachineName) + "&clientIP=" + EscapeQueryValue(garreriaMain.UserInfo.ClientIP) + "&user_id=" + EscapeQueryValue(garreriaMain.UserInfo.UserID);

                HttpClient client = new HttpClient();
                // Blocks on the request with .Result; network errors arrive wrapped in
                // AggregateException and are caught below. The status code is not inspected, and
                // the body must deserialize to a JSON true or false.
                var response = client.GetAsync(url).Result.Content.ReadAsStringAsync().Result;
                bool valueResult = JsonConvert.DeserializeObject<bool>(response);
                // On a completed call err holds "True" or "False"; on failure it holds the
                // exception message.
                err = valueResult.ToString();
                return Convert.ToBoolean(valueResult);
            }
            catch (Exception ex)
            {
                err = ex.Message;

                // Logs a THUONG_XUYEN notification carrying the transaction id and the base link.
                // new Guid(pr_key) needs a GUID string; otherwise its FormatException propagates
                // out of this catch.
                Add_Pos_Notifications_log(garreriaMain, new Guid(pr_key), tran_id, string.Empty, Pos_Notifications_Type.THUONG_XUYEN, "Lỗi mất kết nối API - Link API: " + urlLinkApi, false, false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, org_id, garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID);
                garreriaMain.ExceptionManager.LogError(err);
                return false;
            }
        }


        /// <summary>
        /// 1. Được gửi sms từ POS lên online (Khẩn (CHU_DONG) & THUONG_XUYEN(ko nổi bật))
        /// 2. Gửi tiếp bên Core để lên API và gửi sms
        /// </summary>
        public static bool ConnectApiSendSmsCht(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string pr_key, string organization_id, string notifications_type, ref string err)
        {
            // Same flow as ConnectApiSendSmsBh, but against the Send_Sms_CHT route, with the
            // caller's notification type sent in the query and written to the failure log.
            string urlLinkApi = GetSEND_SMS_LINK_API(garreriaMain).Trim();
            string userSms = GetSEND_SMS_USER_ID(garreriaMain);
            string passSms = GetSEND_SMS_PASS(garreriaMain);

            try
            {
                string url = urlLinkApi + "api/SendSMS/Send_Sms_CHT/?pr_key=" + EscapeQueryValue(pr_key) + "&organization_id=" + EscapeQueryValue(organization_id) + "&notifications_type=" + EscapeQueryValue(notifications_type)
                    + "&user_sms=" + EscapeQueryValue(userSms) + "&pass_sms=" + EscapeQueryValue(passSms) + "&clientMachineName=" + EscapeQueryValue(garreriaMain.UserInfo.ClientMachineName) + "&clientIP=" + EscapeQueryValue(garreriaMain.UserInfo.ClientIP) + "&user_id=" + EscapeQueryValue(garreriaMain.UserInfo.UserID);

                HttpClient client = new HttpClient();
                var response = client.GetAsync(url).Result.Content.ReadAsStringAsync().Result;
                bool valueResult = JsonConvert.DeserializeObject<bool>(response);
                err = valueResult.ToString();
                return Convert.ToBoolean(valueResult);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                // The notification type passed in is written as the log's type, and the
                // transaction id is left empty.
                Add_Pos_Notifications_log(garreriaMain, new Guid(pr_key), string.Empty, string.Empty, notifications_type, "Lỗi mất kết nối API: - Link API: " + urlLinkApi, false, false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, organization_id, garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID);
                garreriaMain.ExceptionManager.LogError(err);
                return false;
            }
        }




        /// <summary>
        ///  1.Hóa đơn Chứng từ (lỗi), xuất giám sát: gửi SMS nếu có. Vinaphone + viagte
        /// </summary>
        public static bool ConnectApiSendSmsCD(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string pr_key, string organization_id, ref string err)
        {
            // Calls the Send_Sms_CD route with is_vnpt=false; ConnectApiSendSmsCDVNPT is the same
            // call with the flag set to true.
            string urlLinkApi = GetSEND_SMS_LINK_API(garreriaMain).Trim();
            string userSms = GetSEND_SMS_USER_ID(garreriaMain);
            string passSms = GetSEND_SMS_PASS(garreriaMain);

            try
            {
                string url = urlLinkApi + "api/SendSMS/Send_Sms_CD/?pr_key=" + EscapeQueryValue(pr_key) + "&organization_id=" + EscapeQueryValue(organization_id)
                    + "&user_sms=" + EscapeQueryValue(userSms) + "&pass_sms=" + EscapeQueryValue(passSms) + "&clientMachineName=" + EscapeQueryValue(garreriaMain.UserInfo.ClientMachineName) + "&clientIP=" + EscapeQueryValue(garreriaMain.UserInfo.ClientIP) + "&user_id=" + EscapeQueryValue(garreriaMain.UserInfo.UserID) + "&is_vnpt=false";

                HttpClient client = new HttpClient();
                var response = client.GetAsync(url).Result.Content.ReadAsStringAsync().Result;
                bool valueResult = JsonConvert.DeserializeObject<bool>(response);
                err = valueResult.ToString();
                return Convert.ToBoolean(valueResult);
            }
            catch (Exception ex)
            {
                err = ex.Message;

                // Here CHU_DONG goes into the notifications_Id argument and the notifications_Type
                // is an empty string.
                Add_Pos_Notifications_log(garreriaMain, new Guid(pr_key), string.Empty, Pos_Notifications_Type.CHU_DONG, "", "Lỗi mất kết nối API: - Link API: " + urlLinkApi, false, false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, organization_id, garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID);
                garreriaMain.ExceptionManager.LogError(err);
                return false;
            }
        }

        /// <summary>
        /// Identical to ConnectApiSendSmsCD except that is_vnpt=true is sent, and its failure log
        /// is filled the same way.
        /// </summary>
        public static bool ConnectApiSendSmsCDVNPT(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string pr_key, string organization_id, ref string err)
        {
            string urlLinkApi = GetSEND_SMS_LINK_API(garreriaMain).Trim();
            string userSms = GetSEND_SMS_USER_ID(garreriaMain);
            string passSms = GetSEND_SMS_PASS(garreriaMain);

            try
            {
                string url = urlLinkApi + "api/SendSMS/Send_Sms_CD/?pr_key=" + EscapeQueryValue(pr_key) + "&organization_id=" + EscapeQueryValue(organization_id)
                    + "&user_sms=" + EscapeQueryValue(userSms) + "&pass_sms=" + EscapeQueryValue(passSms) + "&clientMachineName=" + EscapeQueryValue(garreriaMain.UserInfo.ClientMachineName) + "&clientIP=" + EscapeQueryValue(garreriaMain.UserInfo.ClientIP) + "&user_id=" + EscapeQueryValue(garreriaMain.UserInfo.UserID) + "&is_vnpt=true";

                HttpClient client = new HttpClient();
                var response = client.GetAsync(url).Result.Content.ReadAsStringAsync().Result;
                bool valueResult = JsonConvert.DeserializeObject<bool>(response);
                err = valueResult.ToString();
                return Convert.ToBoolean(valueResult);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                Add_Pos_Notifications_log(garreriaMain, new Guid(pr_key), string.Empty, Pos_Notifications_Type.CHU_DONG, "", "Lỗi mất kết nối API: - Link API: " + urlLinkApi, false, false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, organization_id, garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, garreriaMain.UserInfo.UserID);
                garreriaMain.ExceptionManager.LogError(err);
                return false;
            }
        }



        /// <summary>
        /// Add Pos_Notifications_log
        /// </summary>
        public static void Add_Pos_Notifications_log(GARRERIAMain mGARRERIAMain, Guid fr_key, string tran_id, string notifications_Id, string notifications_Type, string comments, bool is_send_sms, bool is_send_mail, string phone_send, string pr_detail_id, string mailTo, string mailCc, string mailBcc, string organization_id, string clientMachineName, string clientIP, string user_id, string templateId = "", String branchName = "")
        {
            // Every exception is handed to BackgroundProcessException and not rethrown, so a
            // failed log write never reaches the SMS caller.
            try
            {
                // Server time: DATE_SENT keeps only the date part, while TIME_SENT keeps the full
                // timestamp.
                DateTime now = Functions.GetDateTimeServer(mGARRERIAMain);
                DateTime dateSent = now.Date;

                Pos_Notifications_Log mPos_Notifications_Log = new Pos_Notifications_Log(mGARRERIAMain, true);
                DataRow row = mPos_Notifications_Log.AddNew();
                row["FR_KEY"] = fr_key;
                row["TRAN_ID"] = tran_id;
                row["COMPUTER"] = clientMachineName;
                row["COMPUTER_IP"] = clientIP;
                row["NOTIFICATIONS_ID"] = notifications_Id;
                row["NOTIFICATIONS_TYPE"] = notifications_Type;
                // Comments of 1000 characters or more are cut to their first 999; a 1200-character
                // text is stored as 999, and one of 999 is kept whole.
                if (comments.Length >= 1000) comments = comments.Substring(0, 999);
                row["COMMENTS"] = comments;
                row["IS_SEND_SMS"] = is_send_sms;
                row["IS_SEND_EMAIL"] = is_send_mail;
                row["DATE_SENT"] = dateSent;
                row["TIME_SENT"] = now;
                row["PHONE_SEND"] = phone_send;
                row["PR_DETAIL_ID"] = pr_detail_id;
                row["SEND_TO"] = mailTo;
                row["SEND_CC"] = mailCc;
                row["SEND_BCC"] = mailBcc;
                row["ORGANIZATION_ID"] = organization_id;
                row["USER_ID"] = user_id;
                row["TEMPLATE_ID"] = templateId;
                // The optional branch name is stored in LABEL_ID, and templateId defaults to an
                // empty string.
                row["LABEL_ID"] = branchName;
                row.EndEdit();
                // Saves without a transaction, independent of any transaction the caller holds.
                mPos_Notifications_Log.UpdateData();
            }
            catch (GARRERIAException ex)
            {
                mGARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
            catch (Exception ex)
            {
                mGARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Reads SEND_SMS_LINK_API straight from SYS_SYSTEMVAR on every call; a missing or null
        /// value, or a query error after ProcessException, yields an empty string.
        /// </summary>
        public static string GetSEND_SMS_LINK_API(GARRERIAMain mGARRERIAMain)
        {
            String str = string.Empty;
            try
            {
                string sql_command = "SELECT VAR_VALUE FROM SYS_SYSTEMVAR WHERE VAR_NAME = 'SEND_SMS_LINK_API'";
                DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql_command);
                object temp = mGARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (temp != null && DBNull.Value != temp)
                {
                    str = temp.ToString();
                }
            }
            catch (Exception ex)
            {
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            return str;
        }

        private static string EscapeQueryValue(string value)
        {
            // Null becomes an empty string, then reserved characters are percent-encoded, so "a
            // b&c" becomes "a%20b%26c".
            return Uri.EscapeDataString(value ?? string.Empty);
        }

        /// <summary>
        /// Same lookup as GetSEND_SMS_LINK_API, for SEND_SMS_USER_ID, with an empty string on a
        /// missing value or an error.
        /// </summary>
        public static string GetSEND_SMS_USER_ID(GARRERIAMain mGARRERIAMain)
        {
            String str = string.Empty;
            try
            {
                string sql_command = "SELECT VAR_VALUE FROM SYS_SYSTEMVAR WHERE VAR_NAME = 'SEND_SMS_USER_ID'";
                DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql_command);
                object temp = mGARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (temp != null && DBNull.Value != temp)
                {
                    str = temp.ToString();
                }
            }
            catch (Exception ex)
            {
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            return str;
        }


        #endregion
    }
}

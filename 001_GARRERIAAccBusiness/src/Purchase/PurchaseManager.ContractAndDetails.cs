/*
 * Fills in and keeps in step the header row and detail rows of a purchase document. Header helpers
 * work out PAYMENT_DATE from the payment term and copy partner details, while detail helpers fill
 * item defaults, fetch a fixed price through a SalePriceDiscount created on first use, and keep a
 * VB line after an item. CreateContract runs inside the caller's transaction: it deletes the
 * contract rows stored under the header's original values, then writes contract implementation
 * rows for qualifying detail lines. Most lookups read cached lists through GetDm, and two queries
 * find the first PURCHASE or SALE record that references this purchase's PR_KEY.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Contracts;
using GARRERIA.AccBusiness.Warehouse;

namespace GARRERIA.AccBusiness.Purchase
{
    public partial class PurchaseManager: ManagerBase
    {
        #region "Private Vars"
        /// <summary>
        /// Rewrites each listed field token to its _EXTRA form, e.g. "x.AMOUNT.y" becomes
        /// "x.AMOUNT_EXTRA.y". The surrounding dots keep tokens apart: ".COG_AMOUNT." has no
        /// ".AMOUNT." inside it, so only its own rule applies, and an already rewritten
        /// ".AMOUNT_EXTRA." no longer matches, so a second call changes nothing. A null formula
        /// throws.
        /// </summary>
        private string GetExtraFormula(string formula)
        {
            return formula.Replace(".UNIT_PRICE.", ".UNIT_PRICE_EXTRA.")
                .Replace(".COG_UNIT_PRICE.", ".COG_UNIT_PRICE_EXTRA.")
                .Replace(".AMOUNT.", ".AMOUNT_EXTRA.")
                .Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_EXTRA.")
                .Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_EXTRA.")
                .Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_EXTRA.")
                .Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_EXTRA.")
                .Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_EXTRA.")
                .Replace(".IMPORT_TAX_AMOUNT.", ".IMPORT_TAX_AMOUNT_EXTRA.")
                .Replace(".COG_AMOUNT.", ".COG_AMOUNT_EXTRA.")
                .Replace(".PURCHASE_COST.", ".PURCHASE_COST_EXTRA.")
                .Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_EXTRA.")
                .Replace(".TRANSPORT_FEE_AMOUNT.", ".TRANSPORT_FEE_AMOUNT_EXTRA.")
                .Replace(".INSURANCE_AMOUNT.", ".INSURANCE_AMOUNT_EXTRA.");
        }

        /// <summary>
        /// Sets PAYMENT_DATE from TRAN_DATE and the DM_PAYMENT_TERM row for PAYMENT_TERM_ID. If
        /// there is no header row, nothing happens. If no term is found, the date equals TRAN_DATE.
        /// A DUE_DATE_TYPE matching none of the four branches leaves PAYMENT_DATE as it was.
        /// </summary>
        public void SetPaymentDate()
        {
            if (purchase.IsValidRow(0))
            {
                DataRow drMain = this.purchase.DataTable.Rows[0];

                DataRow drPaymentTerm = this.GetDm("DM_PAYMENT_TERM").Rows.Find(drMain["PAYMENT_TERM_ID"]);
                if (drPaymentTerm != null)
                {
                    if (drPaymentTerm["DUE_DATE_TYPE"].ToString() == DateType.DAY)
                    {
                        // DUE_DAYS counts days here, e.g. 2024-01-20 plus 30 gives 2024-02-19. The
                        // (int) cast requires the column to hold an Int32.
                        drMain["PAYMENT_DATE"] = ((DateTime)drMain["TRAN_DATE"]).AddDays((int)drPaymentTerm["DUE_DAYS"]);
                    }
                    else if (drPaymentTerm["DUE_DATE_TYPE"].ToString() == DateType.MONTH)
                    {
                        // Here DUE_DAYS counts months, and AddMonths clamps to the month's end,
                        // e.g. 2024-01-31 plus 1 gives 2024-02-29.
                        drMain["PAYMENT_DATE"] = ((DateTime)drMain["TRAN_DATE"]).AddMonths((int)drPaymentTerm["DUE_DAYS"]);
                    }
                    else if (drPaymentTerm["DUE_DATE_TYPE"].ToString() == DateType.FIXED_DATE_NEXT_MONTH)
                    {
                        DateTime dt = ((DateTime)drMain["TRAN_DATE"]).AddMonths(1);
                        // A DUE_DAYS past the days in that month (e.g. 31 in a 30-day month)
                        // falls on its last day; below 1 the DateTime constructor throws. Example:
                        // TRAN_DATE 2024-01-20 with DUE_DAYS 15 gives 2024-02-15.
                        drMain["PAYMENT_DATE"] = new DateTime(dt.Year, dt.Month, Math.Min((int)drPaymentTerm["DUE_DAYS"], DateTime.DaysInMonth(dt.Year, dt.Month)));
                    }
                    else if (drPaymentTerm["DUE_DATE_TYPE"].ToString() == DateType.FIXED_DATE_THIS_MONTH)
                    {
                        DateTime tranDate = (DateTime)drMain["TRAN_DATE"];
                        // Reaching the due day counts as passing it. With DUE_DAYS 20, a TRAN_DATE
                        // of 2024-03-25 or 2024-03-20 gives 2024-04-20, while 2024-03-10 gives
                        // 2024-03-20.
                        if (tranDate.Day >= (int)drPaymentTerm["DUE_DAYS"])
                        {
                            DateTime dt = ((DateTime)drMain["TRAN_DATE"]).AddMonths(1);
                            drMain["PAYMENT_DATE"] = new DateTime(dt.Year, dt.Month, Math.Min((int)drPaymentTerm["DUE_DAYS"], DateTime.DaysInMonth(dt.Year, dt.Month)));
                        }
                        else
                        {
                            drMain["PAYMENT_DATE"] = new DateTime(tranDate.Year, tranDate.Month, Math.Min((int)drPaymentTerm["DUE_DAYS"], DateTime.DaysInMonth(tranDate.Year, tranDate.Month)));
                        }
                    }
                }
                else
                {
                    drMain["PAYMENT_DATE"] = drMain["TRAN_DATE"];
                }

                // Ends the pending edit so the new date is committed to the row and bound views
                // see it.
                drMain.EndEdit();
            }
        }
        /// <summary>
        /// Rebuilds the contract entries for the header in row 0 within tran. It removes the old
        /// entries first and adds new ones second, so resaving a purchase never leaves duplicates.
        /// A deleted header gets only the removal step.
        /// </summary>
        private void CreateContract(DbTransaction tran)
        {
            DataRow drMain = purchase.DataTable.Rows[0];
            // An added row has no Original version, and reading one would throw. The Original
            // values matter because the entries were stored under them: if PO_TRAN_NO, TRAN_NO or
            // TRAN_DATE was edited, the old rows are still found.
            if (drMain.RowState != DataRowState.Added)
            {
                string contractNo = drMain["PO_TRAN_NO", DataRowVersion.Original].ToString();
                if (contractNo != string.Empty)
                {
                    //Xóa cam ket thanh toan theo doi tuong, chung tu
                    string tranID = drMain["TRAN_ID", DataRowVersion.Original].ToString();
                    string tranNo = drMain["TRAN_NO", DataRowVersion.Original].ToString();
                    DateTime tranDate = (DateTime)drMain["TRAN_DATE", DataRowVersion.Original];
                    // Both deletes match on the same four keys, bound as parameters through
                    // BuildParameterName.
                    string sql = "delete from contract_implementation where contract_no = " + GARRERIAMain.BuildParameterName("CONTRACT_NO") + " and TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " and TRAN_NO = " + GARRERIAMain.BuildParameterName("TRAN_NO") + " and TRAN_DATE = " + GARRERIAMain.BuildParameterName("TRAN_DATE");
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "CONTRACT_NO", DbType.String, contractNo);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, tranNo);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE", DbType.Date, tranDate);
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);

                    // contract_payment rows are removed too, though only contract_implementation
                    // rows are rewritten below.
                    sql = "delete from contract_payment where contract_no = " + GARRERIAMain.BuildParameterName("CONTRACT_NO") + " and TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " and TRAN_NO = " + GARRERIAMain.BuildParameterName("TRAN_NO") + " and TRAN_DATE = " + GARRERIAMain.BuildParameterName("TRAN_DATE");
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "CONTRACT_NO", DbType.String, contractNo);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, tranNo);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE", DbType.Date, tranDate);
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
                }
            }
            // Current values of a deleted row cannot be read, so a deleted header stops after the
            // deletes.
            if (drMain.RowState != DataRowState.Deleted)
            {
                if (drMain["PO_TRAN_NO"].ToString() != string.Empty)
                {
                    // The contract is looked up in the cached CONTRACT list by PO_TRAN_NO. A
                    // number missing from that list writes nothing.
                    DataRow drc = GetDm("CONTRACT").Rows.Find(drMain["PO_TRAN_NO"]);
                    if (drc != null)
                    {
                        Contract_Implementation mgrCi = new Contract_Implementation(GARRERIAMain, true, true);

                        foreach (DataRow drDetail in purchase_detail.DataTable.Rows)
                        {
                            //Neu NCC khac với NCC trên phieu nhap, Yc thi ko hach toan
                            if (drDetail.RowState != DataRowState.Deleted && drMain["ACCOUNT_ID_PR"].ToString() == drc["ACCOUNT_ID"].ToString() && drMain["PR_DETAIL_ID"].ToString() == drc["PR_DETAIL_ID"].ToString())
                            {
                                // The test above compares header fields with the contract, so for
                                // one header either every non-deleted line qualifies or none does.
                                // New rows gather in mgrCi and are saved together at the end.
                                DataRow drmgr = null;
                                switch (drc["CONTRACT_TYPE"].ToString())
                                {
                                    case "PURCHASE":
                                        drmgr = mgrCi.AddNew();
                                        drmgr["ACCOUNT_ID_CONTRA"] = drDetail["ACCOUNT_ID_COST"];
                                        drmgr["QUANTITY"] = drDetail["QUANTITY"];
                                        // Net amount is amount minus discount plus VAT, e.g. 1000
                                        // - 50 + 95 = 1045, computed the same way for base, ORIG
                                        // and EXTRA columns. A DBNull in any of these fields makes
                                        // the decimal cast throw.
                                        drmgr["AMOUNT"] = (decimal)drDetail["AMOUNT"] - (decimal)drDetail["DISCOUNT_AMOUNT"] + (decimal)drDetail["VAT_TAX_AMOUNT"];
                                        drmgr["AMOUNT_ORIG"] = (decimal)drDetail["AMOUNT_ORIG"] - (decimal)drDetail["DISCOUNT_AMOUNT_ORIG"] + (decimal)drDetail["VAT_TAX_AMOUNT_ORIG"];
                                        drmgr["AMOUNT_EXTRA"] = (decimal)drDetail["AMOUNT_EXTRA"] - (decimal)drDetail["DISCOUNT_AMOUNT_EXTRA"] + (decimal)drDetail["VAT_TAX_AMOUNT_EXTRA"];
                                        break;
                                    case "SALE":
                                        drmgr = mgrCi.AddNew();
                                        drmgr["ACCOUNT_ID_CONTRA"] = drDetail["ACCOUNT_ID_RETURN"];
                                        // SALE contracts store negated values with the return
                                        // account as contra, so 5 units at 1045 become -5 and
                                        // -1045.
                                        drmgr["QUANTITY"] = (decimal)drDetail["QUANTITY"] * (decimal)-1;
                                        drmgr["AMOUNT"] = (decimal)-1 * ((decimal)drDetail["AMOUNT"] - (decimal)drDetail["DISCOUNT_AMOUNT"] + (decimal)drDetail["VAT_TAX_AMOUNT"]);
                                        drmgr["AMOUNT_ORIG"] = (decimal)-1 * ((decimal)drDetail["AMOUNT_ORIG"] - (decimal)drDetail["DISCOUNT_AMOUNT_ORIG"] + (decimal)drDetail["VAT_TAX_AMOUNT_ORIG"]);
                                        drmgr["AMOUNT_EXTRA"] = (decimal)-1 * ((decimal)drDetail["AMOUNT_EXTRA"] - (decimal)drDetail["DISCOUNT_AMOUNT_EXTRA"] + (decimal)drDetail["VAT_TAX_AMOUNT_EXTRA"]);
                                        break;
                                }
                                // A CONTRACT_TYPE other than PURCHASE or SALE leaves drmgr null,
                                // and that line is skipped.
                                if (drmgr != null)
                                {
                                    drmgr["CONTRACT_NO"] = drc["CONTRACT_NO"];
                                    drmgr["TRAN_ID"] = drMain["TRAN_ID"];
                                    drmgr["ACCOUNT_ID"] = drMain["ACCOUNT_ID_PR"];
                                    drmgr["PR_DETAIL_ID"] = drMain["PR_DETAIL_ID"];
                                    drmgr["TRAN_NO"] = drMain["TRAN_NO"];
                                    drmgr["TRAN_DATE"] = drMain["TRAN_DATE"];
                                    drmgr["COMMENTS"] = drMain["COMMENTS"];
                                    drmgr["CURRENCY_ID"] = drMain["CURRENCY_ID"];
                                    drmgr["EXCHANGE_RATE"] = drMain["EXCHANGE_RATE"];
                                    drmgr["ITEM_ID"] = drDetail["ITEM_ID"];
                                    drmgr["UNIT_ID"] = drDetail["UNIT_ID"];
                                    drmgr["DESCRIPTION"] = drDetail["DESCRIPTION"];
                                    drmgr["UNIT_PRICE"] = drDetail["UNIT_PRICE"];
                                    drmgr["UNIT_PRICE_ORIG"] = drDetail["UNIT_PRICE_ORIG"];
                                }
                            }
                        }
                        // Saving through tran ties these inserts to the deletes above, so they
                        // commit or roll back together with the caller.
                        mgrCi.UpdateData(tran);
                    }
                }
            }
        }
        /// <summary>
        /// Looks up the item's price at the FIXED_PRICE_LEVEL_ID level, in the main currency, for
        /// the header organization on TRAN_DATE. It writes the price only when it differs from
        /// FIXED_UNIT_PRICE, and then calls ColumnValueChanged so dependent columns recalculate. An
        /// equal price triggers nothing.
        /// </summary>
        public void GetFixedPrice(DataRow row)
        {
            if (purchase.IsValidRow(0))
            {
                DateTime tranDate = (DateTime)base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string itemID = row["ITEM_ID"].ToString();
                string levelID = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString();
                //Tinh lai don gia
                if (salepricediscount == null)
                {
                    salepricediscount = new SalePriceDiscount(base.GARRERIAMain, IssueReceive.ISSUE, true);
                }
                decimal fixedPrice = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"), purchase.GetValue("ORGANIZATION_ID").ToString(), string.Empty, itemID, row["UNIT_ID"].ToString(), levelID, GARRERIAMain.MainCurrency, tranDate);
                if ((decimal) row["FIXED_UNIT_PRICE"] != fixedPrice)
                {
                    row["FIXED_UNIT_PRICE"] = fixedPrice;
                    ColumnValueChanged(row, "FIXED_UNIT_PRICE");
                }
            }
        }
        /// <summary>
        /// Works like GetFixedPrice, but when the price is unchanged and WAREHOUSE_BALANCE is on,
        /// it also checks the unit price stored in warehouse data for this line. Example: a fixed
        /// price of 12, a row at 12 and a stored 10 cause the value to be written again and
        /// ColumnValueChanged to fire. No stored row has the same effect.
        /// </summary>
        public void RefreshFixedPrice(DataRow row)
        {
            if (purchase.IsValidRow(0))
            {
                DateTime tranDate = (DateTime)base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string itemID = row["ITEM_ID"].ToString();
                string levelID = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString();
                //Tinh lai don gia
                if (salepricediscount == null)
                {
                    salepricediscount = new SalePriceDiscount(base.GARRERIAMain, IssueReceive.ISSUE, true);
                }
                decimal fixedPrice = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"), purchase.GetValue("ORGANIZATION_ID").ToString(), string.Empty, itemID, row["UNIT_ID"].ToString(), levelID, GARRERIAMain.MainCurrency, tranDate);
                if ((decimal) row["FIXED_UNIT_PRICE"] != fixedPrice)
                {
                    row["FIXED_UNIT_PRICE"] = fixedPrice;
                    ColumnValueChanged(row, "FIXED_UNIT_PRICE");
                }
                else
                {
                    if ((bool) GetConfigValue("WAREHOUSE_BALANCE"))
                    {
                        // Created on first use and reused; it takes the manager's IsDataLog
                        // setting at creation only.
                        if (mWarehouseManager == null)
                        {
                            mWarehouseManager = new WarehouseManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog);
                            mWarehouseManager.IsDataLog = IsDataLog;
                        }
                        DataTable dt = mWarehouseManager.GetWarehouseData(base.TranId, base.ObjectList[0].DataTable.Rows[0]["PR_KEY"], row["PR_KEY"]);
                        // The Count test short-circuits, so row 0 is read only when it exists.
                        if (dt.Rows.Count == 0 || (decimal)dt.Rows[0]["UNIT_PRICE"] != fixedPrice)
                        {
                            row["FIXED_UNIT_PRICE"] = fixedPrice;
                            ColumnValueChanged(row, "FIXED_UNIT_PRICE");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For detail table 1, copies ITEM_OP_ID, ITEM_SOURCE_ID and WAREHOUSE_ID from the header
        /// when the matching *_ON_HEADER config is set. Other detail ids get only the base
        /// behaviour. Each config value must be a bool or the cast throws.
        /// </summary>
        public override DataRow AddNewDetail(int detailID)
        {
            DataRow row1 = base.AddNewDetail(detailID);

            if (detailID == 1)
            {
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                {
                    row1["ITEM_OP_ID"] = this.purchase.GetValue("ITEM_OP_ID");
                }

                if ((bool)GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                {
                    row1["ITEM_SOURCE_ID"] = this.purchase.GetValue("ITEM_SOURCE_ID");
                }

                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    row1["WAREHOUSE_ID"] = this.purchase.GetValue("WAREHOUSE_ID");
                }

            }

            return row1;
        }

        /// <summary>
        /// Same header defaults as AddNewDetail, for a row inserted at pos. UpdateVB relies on this
        /// to give an inserted VB line the header's values.
        /// </summary>
        public override DataRow InsertDetail(int detailID, int pos)
        {
            DataRow row1 = base.InsertDetail(detailID, pos);

            if (detailID == 1)
            {
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                {
                    row1["ITEM_OP_ID"] = this.purchase.GetValue("ITEM_OP_ID");
                }

                if ((bool)GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                {
                    row1["ITEM_SOURCE_ID"] = this.purchase.GetValue("ITEM_SOURCE_ID");
                }

                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    row1["WAREHOUSE_ID"] = this.purchase.GetValue("WAREHOUSE_ID");
                }

            }

            return row1;
        }

        /// <summary>
        /// Copies name, address, contact person and tax number from the DM_PR_DETAIL row for
        /// prdetailid into the header. An unknown id leaves the header unchanged. PR_DETAIL_ID
        /// itself is not set here.
        /// </summary>
        public void PrDetailChanged(string prdetailid)
        {
            if (purchase.IsValidRow(0))
            {
                DataRow drPrdetails = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prdetailid);

                DataRow drMain = purchase.DataTable.Rows[0];
                if (drPrdetails != null)
                {
                    drMain["PR_DETAIL_NAME"] = drPrdetails["PR_DETAIL_NAME"];
                    drMain["ADDRESS"] = drPrdetails["ADDRESS"];
                    drMain["CONTACT_PERSON"] = drPrdetails["CONTACT_PERSON"];
                    drMain["TAX_FILE_NUMBER"] = drPrdetails["TAX_FILE_NUMBER"];
                    drMain.EndEdit();
                }
            }
        }

        /// <summary>
        /// Fills description, units and VAT from DM_ITEM for the line's ITEM_ID. An item not found
        /// leaves the row untouched. unit_id_wh is set to the base unit, not the extra unit.
        /// </summary>
        public void ItemChanged(DataRow row)
        {
            DataRow drItem = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            if (drItem != null)
            {
                row["description"] = drItem["item_name"];
                row["description_uls"] = drItem["item_name"];
                row["unit_id"] = drItem["unit_id"];
                row["unit_id_extra"] = drItem["unit_id_extra"];
                row["unit_id_wh"] = drItem["unit_id"];
                row["vat_tax_id"] = drItem["vat_tax_id"];
                DataRow drVatTax = GetDm("DM_VAT_TAX").Rows.Find(drItem["vat_tax_id"]);
                if (drVatTax != null)
                {
                    row["VAT_TAX_RATE"] = drVatTax["VAT_TAX_RATE"];
                }

                // Lines priced at the fixed level carry no VAT. The non-empty test stops an empty
                // PRICE_LEVEL_ID from matching an unset system variable.
                if (row["PRICE_LEVEL_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                {
                    row["VAT_TAX_ID"] = string.Empty;
                    row["VAT_TAX_RATE"] = 0;
                }
              
                // Runs after the VAT reset, and needs a valid header row or it does nothing.
                GetFixedPrice(row);
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_JOB_MAPPING"))
                {
                    string jobID = GARRERIA.ShareBusiness.Acc.Dm_Job_Mapping.GetJob(
                        this.GARRERIAMain, GetOrganizationID(), row["ITEM_OP_ID"].ToString(), string.Empty,
                        row["ITEM_ID"].ToString(), row["ITEM_STATUS_ID"].ToString());
                    // An empty mapping result keeps whatever JOB_ID the line already has.
                    if (jobID != string.Empty)
                    {
                        row["JOB_ID"] = jobID;
                    }
                }
                row.EndEdit();
            }
        }
        /// <summary>
        /// Keeps the packaging line that goes with an item just after it. Only the next line by
        /// LIST_ORDER is checked: if it is that packaging item, its quantity is synced. Otherwise
        /// a packaging line is inserted.
        /// </summary>
        public void UpdateVB(DataRow row)
        {
            int list_order = (int) row["LIST_ORDER"];
            string vbID = GetVBID(row["ITEM_ID"].ToString(), row["UNIT_ID"].ToString());
            // The VB line's ITEM_OP_ID comes from VB_ITEM_OP_ID on the item's operation, or stays
            // empty if that operation is not found.
            DataRow drItemOp = GetDm("DM_ITEM_OP").Rows.Find(row["ITEM_OP_ID"]);
            string newItemOpID = string.Empty;
            if (drItemOp != null)
            {
                newItemOpID = drItemOp["VB_ITEM_OP_ID"].ToString();
            }

            if (vbID != string.Empty)
            {
                // Only rows with a higher LIST_ORDER, sorted ascending, so dv[0] is the line right
                // after this one. CurrentRows leaves out deleted rows.
                DataView dv = new DataView(purchase_detail.DataTable, "LIST_ORDER>" + list_order.ToString(), "LIST_ORDER ASC", DataViewRowState.CurrentRows);
                // When the next line is a different item, or there is no valid following line, a
                // packaging line is inserted.
                if (dv.Count > 0 && purchase_detail.IsValidRow(dv[0].Row) && dv[0].Row["ITEM_ID"].ToString() == vbID)
                {
                    if (dv[0].Row["ITEM_ID"].ToString() == vbID)
                    {
                        //Cap nhat VB
                        dv[0].Row["ITEM_OP_ID"] = newItemOpID;
                        // Quantity is copied one to one. SetQuantityWH runs before
                        // ColumnValueChanged so the warehouse quantity is set before dependent
                        // values recalculate.
                        dv[0].Row["QUANTITY"] = row["QUANTITY"];
                        SetQuantityWH(dv[0].Row);
                        ColumnValueChanged(dv[0].Row, "QUANTITY");
                    }
                }
                else
                {
                    // The new row goes right after this row's position in the table's Rows
                    // collection.
                    int index = purchase_detail.DataTable.Rows.IndexOf(row);
                    //Phat sinh phat VB
                    DataRow drVB = InsertDetail(1, index + 1);
                    drVB["ITEM_OP_ID"] = newItemOpID;
                    drVB["ITEM_ID"] = vbID;
                    // The fixed level is set before ItemChanged, so ItemChanged clears the VAT and
                    // fetches the fixed price for the VB item.
                    drVB["PRICE_LEVEL_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
                    ItemChanged(drVB);
                    SetVB(drVB);
                    drVB["QUANTITY"] = row["QUANTITY"];
                    SetQuantityWH(drVB);
                    ColumnValueChanged(drVB, "QUANTITY");
                }
            }
        }
        /// <summary>
        /// Returns the VB_ID mapped to an item and unit, or an empty string. On first call it loads
        /// active DM_ITEM_VB rows (three columns) into the DataSet, and later calls reuse that
        /// copy. With several matches, the first row of the unsorted view wins.
        /// </summary>
        public string GetVBID(string itemid, string unitid)
        {
            if (DataSet.Tables.IndexOf("DM_ITEM_VB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_VB", "ITEM_ID,UNIT_ID,VB_ID", "ACTIVE=1");
            }
            DataView dv = new DataView(GetDm("DM_ITEM_VB"), "ITEM_ID='" + itemid + "' and UNIT_ID='" + unitid + "'", String.Empty, DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return dv[0]["VB_ID"].ToString();
            }
            return string.Empty;
        }
        #endregion

        #region "Public Functions"
        /// <summary>
        /// Returns the pr_key of a PURCHASE record with the given TRAN_ID whose REFERENCE_PR_KEY is
        /// this purchase's PR_KEY, or null. A null tranid or PR_KEY is sent as an empty string.
        /// With no ORDER BY, which match TOP 1 picks is left to the database. The query runs
        /// outside any transaction.
        /// </summary>
        public object GetCorrespondingTransaction(string tranid)
        {
            string sql = "select TOP 1 pr_key from PURCHASE WHERE TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID") +
                         " AND REFERENCE_PR_KEY=" + GARRERIAMain.BuildParameterName("REFERENCE_PR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "REFERENCE_PR_KEY", DbType.String, this.purchase.GetValue("PR_KEY")?.ToString() ?? string.Empty);
            object output =
                GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // A DBNull result is turned into null; no matching row already gives null from
            // ExecuteScalar.
            if (output == DBNull.Value)
            {
                return null;
            }
            return output;
        }
        /// <summary>
        /// Same lookup as GetCorrespondingTransaction, run against the SALE table.
        /// </summary>
        public object GetSaleCorrespondingTransaction(string tranid)
        {
            string sql = "select TOP 1 pr_key from SALE WHERE TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID") +
                        " AND REFERENCE_PR_KEY =" + GARRERIAMain.BuildParameterName("REFERENCE_PR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "REFERENCE_PR_KEY", DbType.String, this.purchase.GetValue("PR_KEY")?.ToString() ?? string.Empty);
           object output =
               GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (output == DBNull.Value)
            {
                return null;
            }
            return output;
        }
        #endregion
    }
}

/*
 * Supports the sale form's detail grid: it guards row deletion, copies the chosen employee onto
 * every detail row, fills cost-of-goods data for a row, and syncs header account pickers and
 * extra-unit columns when grid focus moves. GetCOGS and GetCOGSInvoice take the warehouse from the
 * header or the row, depending on configuration, and branch on the item's cost method from
 * DM_ITEM. For the pick-from-stock methods they open FrmSelectItem over the remaining stock and
 * copy the chosen row into the detail row. They then run a fixed sequence of salemanager
 * recalculation calls. All methods share salemanager (header in sale, rows in sale_detail), the
 * grid and TranId.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Warehouse;
using GARRERIA.AccUI.Systems;
using GARRERIA.ShareBusiness.Acc;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;


namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSale : FrmBase2
    {
        /// <summary>
        /// For the HT_XSD and HT_XNH transaction types, deletion of the focused row is refused by
        /// throwing GARRERIAException when its folio is checked out or the item is already paid;
        /// any other type goes straight to the base deletion.
        /// </summary>
        public override void DeleteDetail()
        {
            if (TranId == TranIDType.HT_XSD || TranId == TranIDType.HT_XNH)
            {
                DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (row != null)
                {
                    // The checkout test uses the row's folio key, while the payment test below
                    // uses the row's own PR_KEY.
                    if (salemanager.HtIsCheckOut(row["PR_KEY_HT_FOLIO"]))
                        throw new GARRERIAException("ROOM_IS_CHECK_OUT");

                    if (salemanager.HtIsPayment(row["PR_KEY"]))
                        throw new GARRERIAException("ITEM_IS_PAYMENT");
                }

            }

            // The footer totals are refreshed only after the base deletion, so they exclude the
            // removed row.
            base.DeleteDetail();
            UpdateBottom();
        }

        /// <summary>
        /// Overwrites EMPLOYEE_ID on every detail row with the text of the second employee picker,
        /// so whichever picker changed last decides the value for all rows.
        /// </summary>
        private void Employee1Changed()
        {
            salemanager.sale_detail.SetAllRow("EMPLOYEE_ID", this.txtEmployee_Id1.txtID.Text);
        }

        /// <summary>
        /// Same as Employee1Changed but takes the value from the first employee picker.
        /// </summary>
        private void EmployeeChanged()
        {
            salemanager.sale_detail.SetAllRow("EMPLOYEE_ID", this.txtEmployee_Id.txtID.Text);
        }

        /// <summary>
        /// Fills COG_UNIT_PRICE and related columns for one detail row; nothing is done for Xdc
        /// transactions, for items that are not warehouse items, or when IS_PURCHASE_RETURN is on.
        /// </summary>
        private void GetCOGS(DataRow row, string item_id)
        {
            if (TranId == TranIDType.Xdc) return;

            if (salemanager.IsWarehouse(item_id) == false) return;

            // The cast assumes the config value is a boolean; any other type throws here.
            if ((bool)salemanager.GetConfigValue("IS_PURCHASE_RETURN") == true) return;

            string warehouse_id;

            //Kiem tra co nhap warehouse_id tren header khong
            if ((bool)salemanager.GetConfigValue("WAREHOUSE_ID_ON_HEADER") == true)
                warehouse_id = salemanager.sale.GetValue("warehouse_id").ToString();
            else
                warehouse_id = row["WAREHOUSE_ID"].ToString();

            // Remaining stock for every cost method is looked up as at the header's transaction
            // date, with the row's pr_key passed along.
            DateTime Date = (DateTime)salemanager.sale.GetValue("tran_date");

            // Only the codes listed below are handled; any other cost method leaves the row
            // unchanged.
            switch (Dm_Item.GetCostMethod(GARRERIAMain, salemanager.GetDmNoLoad("DM_ITEM"), item_id))
            {
                case "DD"://Dich Danh
                    WarehouseManager whmanagerDD = new WarehouseManager(GARRERIAMain, null, null);
                    DataTable dtDD = whmanagerDD.GetRemainDataDD(warehouse_id, item_id, Date, row["pr_key"]);
                    // The user picks a stock line from dtDD; the picked line is exposed as RetRow
                    // once the dialog returns OK.
                    FrmSelectItem frmDD = new FrmSelectItem(GARRERIAMain, dtDD, CostMethod.DD, false);
                    frmDD.ShowDialog();
                    if (frmDD.DialogResult == DialogResult.OK)
                    {
                        // The dialog's values are written before the recalculation calls below, so
                        // SetQuantityWH and the change notifications see the picked quantity. The
                        // order is quantity conversion, then QUANTITY and QUANTITY_WH
                        // notifications, a general notification, validation and UpdateVB.
                        row["COG_UNIT_PRICE"] = frmDD.RetRow["unit_price"];
                        row["QUANTITY"] = frmDD.RetRow["QUANTITY"];
                        row["COG_AMOUNT"] = frmDD.RetRow["AMOUNT"];
                        //Phan chi phi
                        salemanager.SetQuantityWH(row);
                        salemanager.ColumnValueChanged(row, "QUANTITY");
                        salemanager.ColumnValueChanged(row, "QUANTITY_WH");
                        salemanager.ColumnValueChanged(row);
                        salemanager.ValidateQuantity(row);
                        salemanager.UpdateVB(row);
                    }
                    else
                    {
                        // On cancel only the unit price is zeroed; quantity and amount keep their
                        // previous values.
                        row["COG_UNIT_PRICE"] = 0;
                    }
                    // The dialog is closed explicitly after ShowDialog returns, and its source
                    // table is then emptied.
                    frmDD.Close();
                    Functions.ClearTable(dtDD);
                    break;
                case "DDLN"://Dich Danh Lo Ngay
                    WarehouseManager whmanager = new WarehouseManager(GARRERIAMain, null, null);
                    DataTable dt = whmanager.GetRemainDataDDLN(warehouse_id, item_id, Date, row["pr_key"]);
                    FrmSelectItem frm = new FrmSelectItem(GARRERIAMain, dt, CostMethod.DDLN, false);
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        row["COG_UNIT_PRICE"] = frm.RetRow["unit_price"];
                        row["RECEIVE_DATE"] = frm.RetRow["receive_date"];
                        row["QUANTITY"] = frm.RetRow["QUANTITY"];
                        //Phan chi phi
                        salemanager.SetQuantityWH(row);
                        salemanager.ColumnValueChanged(row, "QUANTITY");
                        salemanager.ColumnValueChanged(row, "QUANTITY_WH");
                        // Unlike the DD branch, COG_AMOUNT is assigned after the QUANTITY and
                        // QUANTITY_WH notifications. If those notifications compute an amount, the
                        // dialog's amount replaces it before the final ColumnValueChanged(row).
                        row["COG_AMOUNT"] = frm.RetRow["AMOUNT"];
                        salemanager.ColumnValueChanged(row);
                        salemanager.ValidateQuantity(row);
                        salemanager.UpdateVB(row);
                    }
                    else
                    {
                        row["COG_UNIT_PRICE"] = 0;
                        // Cancelling also resets RECEIVE_DATE to today, so the row never keeps a
                        // lot date from an earlier pick.
                        row["RECEIVE_DATE"] = DateTime.Today;
                    }
                    frm.Close();
                    Functions.ClearTable(dt);
                    break;
                case "NTXT":
                    // FIFO costing needs no user choice; the work is delegated entirely to
                    // salemanager.GetFIFO.
                    this.salemanager.GetFIFO(row);
                    break;
                case "BQTT":
                    WarehouseManager whmanagerBQTT = new WarehouseManager(GARRERIAMain, null, null);
                    // Average costing takes element 1 of the returned data as the unit price, with
                    // no dialog, and leaves quantity and amount untouched.
                    row["COG_UNIT_PRICE"] = whmanagerBQTT.GetRemainDataBQTT(warehouse_id, item_id, Date, row["pr_key"])[1];
                    break;
                case "DDLOT":
                    WarehouseManager whmanagerDDLOT = new WarehouseManager(GARRERIAMain, null, null);
                    // dt and frm reuse the variables declared in the DDLN section, because all
                    // sections of a switch share one scope; they are assigned fresh here.
                    dt = whmanagerDDLOT.GetRemainDataDDLOT(warehouse_id, item_id, Date, row["pr_key"]);
                    frm = new FrmSelectItem(GARRERIAMain, dt, CostMethod.DDLOT, false);
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        row["COG_UNIT_PRICE"] = frm.RetRow["unit_price"];
                        // Lot costing also carries the picked expiry date and lot number onto the
                        // row.
                        row["expired_date"] = frm.RetRow["expired_date"];
                        row["lot_no"] = frm.RetRow["lot_no"];
                        row["QUANTITY"] = frm.RetRow["QUANTITY"];
                        //Phan chi phi
                        salemanager.SetQuantityWH(row);
                        salemanager.ColumnValueChanged(row, "QUANTITY");
                        salemanager.ColumnValueChanged(row, "QUANTITY_WH");
                        row["COG_AMOUNT"] = frm.RetRow["AMOUNT"];
                        salemanager.ColumnValueChanged(row);
                        salemanager.ValidateQuantity(row);
                        salemanager.UpdateVB(row);
                    }
                    else
                    {
                        row["COG_UNIT_PRICE"] = 0;
                    }
                    frm.Close();
                    Functions.ClearTable(dt);
                    break;
                case "DDSERINO":
                    WarehouseManager whManagerDDSeriNo = new WarehouseManager(GARRERIAMain, null, null);
                    dt = whManagerDDSeriNo.GetRemainDataDDSeriNo(warehouse_id, item_id, Date, row["pr_key"]);
                    frm = new FrmSelectItem(GARRERIAMain, dt, CostMethod.DDSERINO, false);
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        row["COG_UNIT_PRICE"] = frm.RetRow["unit_price"];
                        // Serial costing copies the picked unit's dimensions, location, serial
                        // numbers, grades and status, so the row identifies one specific stock
                        // unit.
                        row["ITEM_WIDTH"] = frm.RetRow["ITEM_WIDTH"];
                        row["ITEM_HEIGHT"] = frm.RetRow["ITEM_HEIGHT"];
                        row["ITEM_DEPTH"] = frm.RetRow["ITEM_DEPTH"];
                        row["ITEM_SIZE"] = frm.RetRow["ITEM_SIZE"];
                        row["ITEM_LOCATION"] = frm.RetRow["ITEM_LOCATION"];
                        row["ITEM_SERI_NO"] = frm.RetRow["ITEM_SERI_NO"];
                        row["ITEM_SERI_NO1"] = frm.RetRow["ITEM_SERI_NO1"];
                        row["ITEM_SERI_NO2"] = frm.RetRow["ITEM_SERI_NO2"];
                        row["ITEM_GRADE_ID"] = frm.RetRow["ITEM_GRADE_ID"];
                        row["ITEM_GRADE1_ID"] = frm.RetRow["ITEM_GRADE1_ID"];
                        row["ITEM_STATUS_ID"] = frm.RetRow["ITEM_STATUS_ID"];

                        row["RECEIVE_DATE"] = frm.RetRow["RECEIVE_DATE"];
                        row["QUANTITY"] = frm.RetRow["QUANTITY"];
                        //Phan chi phi
                        salemanager.SetQuantityWH(row);
                        salemanager.ColumnValueChanged(row, "QUANTITY");
                        salemanager.ColumnValueChanged(row, "QUANTITY_WH");
                        row["COG_AMOUNT"] = frm.RetRow["AMOUNT"];
                        salemanager.ColumnValueChanged(row);
                        salemanager.ValidateQuantity(row);
                        salemanager.UpdateVB(row);
                    }
                    else
                    {
                        row["COG_UNIT_PRICE"] = 0;
                    }
                    frm.Close();
                    Functions.ClearTable(dt);
                    break;
            }
        }

        /// <summary>
        /// Invoice variant of GetCOGS: it runs only for items marked as warehouse balance in
        /// DM_ITEM, only when IS_SALE_INVOICE is on and WAREHOUSE_BALANCE is off, and only the
        /// DDSERINO method is handled.
        /// </summary>
        private void GetCOGSInvoice(DataRow row, string item_id)
        {
            //Kiem tra trong dm_item any mac dinh la vat tu hang ton kho --> cho nhap gia von
            if (Dm_Item.IsWarehouseBalance(GARRERIAMain, salemanager.GetDm("DM_ITEM"), item_id) == false) return;
            // Either condition alone is enough to skip costing; for example, a sale invoice with
            // WAREHOUSE_BALANCE on still returns here.
            if ((bool)salemanager.GetConfigValue("IS_SALE_INVOICE") == false || (bool)salemanager.GetConfigValue("WAREHOUSE_BALANCE") == true)
            {
                return;
            }


            string warehouse_id;
            //Kiem tra co nhap warehouse_id tren header khong
            if ((bool)salemanager.GetConfigValue("WAREHOUSE_ID_ON_HEADER") == true)
                warehouse_id = salemanager.sale.GetValue("warehouse_id").ToString();
            else
                warehouse_id = row["WAREHOUSE_ID"].ToString();

            // As in GetCOGS, stock is read as at the header's transaction date.
            DateTime Date = (DateTime)salemanager.sale.GetValue("tran_date");

            // Any cost method other than DDSERINO falls through with the row unchanged.
            switch (Dm_Item.GetCostMethod(GARRERIAMain, salemanager.GetDmNoLoad("DM_ITEM"), item_id))
            {


                case "DDSERINO":
                    {
                        WarehouseManager whManagerDDSeriNo = new WarehouseManager(GARRERIAMain, null, null);
                        // Remaining serial-numbered stock comes from the invoice-specific query
                        // rather than GetRemainDataDDSeriNo.
                        var dt = whManagerDDSeriNo.GetRemainDataDDSeriNoInvoice(warehouse_id, item_id, Date, row["pr_key"]);
                        FrmSelectItem frm = new FrmSelectItem(GARRERIAMain, dt, CostMethod.DDSERINO, false);
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            row["COG_UNIT_PRICE"] = frm.RetRow["unit_price"];
                            row["ITEM_WIDTH"] = frm.RetRow["ITEM_WIDTH"];
                            row["ITEM_HEIGHT"] = frm.RetRow["ITEM_HEIGHT"];
                            row["ITEM_DEPTH"] = frm.RetRow["ITEM_DEPTH"];
                            row["ITEM_SIZE"] = frm.RetRow["ITEM_SIZE"];
                            row["ITEM_LOCATION"] = frm.RetRow["ITEM_LOCATION"];
                            row["ITEM_SERI_NO"] = frm.RetRow["ITEM_SERI_NO"];
                            row["ITEM_SERI_NO1"] = frm.RetRow["ITEM_SERI_NO1"];
                            row["ITEM_SERI_NO2"] = frm.RetRow["ITEM_SERI_NO2"];
                            row["ITEM_GRADE_ID"] = frm.RetRow["ITEM_GRADE_ID"];
                            row["ITEM_GRADE1_ID"] = frm.RetRow["ITEM_GRADE1_ID"];
                            row["ITEM_STATUS_ID"] = frm.RetRow["ITEM_STATUS_ID"];

                            row["RECEIVE_DATE"] = frm.RetRow["RECEIVE_DATE"];
                            row["QUANTITY"] = frm.RetRow["QUANTITY"];
                            //Phan chi phi
                            salemanager.SetQuantityWH(row);
                            salemanager.ColumnValueChanged(row, "QUANTITY");
                            salemanager.ColumnValueChanged(row, "QUANTITY_WH");
                            // COG_AMOUNT is set after the quantity notifications, so the dialog's
                            // amount is the value the final notification sees.
                            row["COG_AMOUNT"] = frm.RetRow["AMOUNT"];
                            salemanager.ColumnValueChanged(row);
                            salemanager.ValidateQuantity(row);
                            salemanager.UpdateVB(row);
                        }
                        else
                        {
                            // On cancel only the unit price is zeroed.
                            row["COG_UNIT_PRICE"] = 0;
                        }
                        frm.Close();
                        Functions.ClearTable(dt);
                    }
                    break;
            }
        }

        /// <summary>
        /// Maps a table name to the detail edit form type through GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Maps a table name to the list form type through GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        /// <summary>
        /// After the base handling, shows the focused row's income, cost-of-goods debit and
        /// cost-of-goods credit accounts in the three header pickers, then places or hides the
        /// extra-unit columns.
        /// </summary>
        public override void GridChanged()
        {
            base.GridChanged();
            DataRow row = Grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
            // When no row is focused, the pickers keep their previous values.
            if (row != null)
            {
                txtAccount_Id_Credit_Amount.txtID.EditValue = row["account_id_income"];
                txtAccount_Id_Debit_COG_Amount.txtID.EditValue = row["account_id"];
                txtAccount_Id_Credit_COG_Amount.txtID.EditValue = row["account_id_cost"];
            }


            if (salemanager.ShowUnitExtra())
            {
                // Each VisibleIndex assignment inserts the column at that position and pushes
                // later columns right. With QUANTITY at 5: UNIT_ID_EXTRA takes 5 and QUANTITY
                // moves to 6. QUANTITY_EXTRA then takes 6 and QUANTITY moves to 7. Finally
                // QUANTITY takes 5, leaving the order QUANTITY, UNIT_ID_EXTRA, QUANTITY_EXTRA.
                this.grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex = this.grid.ViewGrid.Columns["QUANTITY"].VisibleIndex;
                this.grid.ViewGrid.Columns["QUANTITY_EXTRA"].VisibleIndex = this.grid.ViewGrid.Columns["QUANTITY"].VisibleIndex;
                this.grid.ViewGrid.Columns["QUANTITY"].VisibleIndex = this.grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex;
            }
            else
            {
                // A VisibleIndex of -1 hides the column in the DevExpress grid.
                this.grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["QUANTITY_EXTRA"].VisibleIndex = -1;
            }
        }
    }
}

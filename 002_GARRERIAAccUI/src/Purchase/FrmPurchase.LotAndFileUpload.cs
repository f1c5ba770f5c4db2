/*
 * Adds two button handlers to the purchase form, plus its Dispose override. The lot button reads
 * stock rows from the warehouse set by the BLOCK_WAREHOUSE_ID config value and shows them in a
 * selection dialog. It turns each ticked row into one or more new purchase detail lines through
 * purchasemanager. When DIVIDE_LOT_NO is on, the item and the number of lines come from a second
 * dialog. The upload button opens an attachment dialog for the current purchase header.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.AccBusiness.Purchase;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccUI.Sale;
using GARRERIA.Base.Utilities;
using GARRERIA.AccUI.Systems;
using GARRERIA.AccBusiness.Warehouse;

namespace GARRERIA.AccUI.Purchase
{
  public partial class FrmPurchase : FrmBase2
  {

    #region --- Event ---
    private void cmdSelectLot_Click(object sender, EventArgs e)
    {
      try
      {
        // Stock is read as of the date in txtTran_Date. The cast expects that editor to hold a
        // DateTime; any other value throws, and the catch below handles it.
        DataTable selitemtable = (new WarehouseManager(GARRERIAMain, null, null)).GetRemainDataDDSeriNoAllItem(purchasemanager.GetConfigValue("BLOCK_WAREHOUSE_ID").ToString(), (DateTime)txtTran_Date.DateTime.EditValue);
        // IS_SELECTED starts at 0 on every row so the dialog can set ticked rows to 1. The check
        // further down casts it to short, so the column must stay Int16.
        DataColumn isSelected = new DataColumn("IS_SELECTED", Type.GetType("System.Int16"));
        isSelected.DefaultValue = 0;
        selitemtable.Columns.Add(isSelected);

        // The dialog gets selitemtable itself, and the ticks are read back from that same table
        // after it closes.
        FrmSelectItem frmselitem = new FrmSelectItem(GARRERIAMain, selitemtable, ShareBusiness.Acc.CostMethod.DDSERINO, true);
        frmselitem.ShowDialog();
        if (frmselitem.DialogResult == DialogResult.OK)
        {
          // Blank detail rows are cleared once, before any new lines are appended.
          purchasemanager.RemoveEmptyRows();
          foreach (DataRow row in selitemtable.Rows)
          {
            if ((short)row["IS_SELECTED"] == 1)
            {
              // With lot splitting on, FrmGetSubItem opens once for each ticked row. Any answer
              // other than Yes skips that row.
              if ((Boolean)purchasemanager.GetConfigValue("DIVIDE_LOT_NO") == true)
              {
                FrmGetSubItem fsi = new FrmGetSubItem(GARRERIAMain);
                if (fsi.ShowDialog() == DialogResult.Yes)
                {
                  // One detail line is added per unit of fsi.Quantity. For example, a Quantity of
                  // 3 gives three lines, each copying the same lot's serials, QUANTITY and AMOUNT.
                  // A Quantity of 0 adds nothing.
                  for (int i = 0; i < fsi.Quantity; i++)
                  {
                    DataRow drpurdetail = purchasemanager.AddNewDetail(1);
                    drpurdetail["ITEM_ID"] = fsi.ItemID;
                    // ItemChanged runs as soon as ITEM_ID is set. The stock-row values assigned
                    // after it take precedence over anything it fills into the same columns.
                    purchasemanager.ItemChanged(drpurdetail);
                    drpurdetail["COG_UNIT_PRICE"] = row["UNIT_PRICE"];
                    // The dialog's width and depth are used only when both are non-zero; otherwise
                    // the lot's own values are kept. Height is set to 0 in both cases.
                    if (fsi.Item_Depth != 0 && fsi.Item_Width != 0)
                    {
                      drpurdetail["ITEM_WIDTH"] = fsi.Item_Width;
                      drpurdetail["ITEM_HEIGHT"] = 0;
                      drpurdetail["ITEM_DEPTH"] = fsi.Item_Depth;
                    }
                    else
                    {
                      drpurdetail["ITEM_WIDTH"] = row["ITEM_WIDTH"];
                      drpurdetail["ITEM_HEIGHT"] = 0;
                      drpurdetail["ITEM_DEPTH"] = row["ITEM_DEPTH"];
                    }
                    drpurdetail["ITEM_SIZE"] = row["ITEM_SIZE"];
                    drpurdetail["ITEM_LOCATION"] = row["ITEM_LOCATION"];
                    drpurdetail["ITEM_SERI_NO"] = row["ITEM_SERI_NO"];
                    drpurdetail["ITEM_SERI_NO1"] = row["ITEM_SERI_NO1"];
                    drpurdetail["ITEM_SERI_NO2"] = row["ITEM_SERI_NO2"];
                    drpurdetail["ITEM_GRADE_ID"] = row["ITEM_GRADE_ID"];
                    drpurdetail["ITEM_GRADE1_ID"] = row["ITEM_GRADE1_ID"];
                    drpurdetail["ITEM_STATUS_ID"] = row["ITEM_STATUS_ID"];
                    drpurdetail["RECEIVE_DATE"] = row["RECEIVE_DATE"];
                    drpurdetail["QUANTITY"] = row["QUANTITY"];
                    // SetQuantityWH runs before the three ColumnValueChanged calls. COG_AMOUNT is
                    // assigned only after them, and the final recalculation and UpdateVB then run
                    // on the finished row.
                    purchasemanager.SetQuantityWH(drpurdetail); // Tính số lượng WH
                    purchasemanager.ColumnValueChanged(drpurdetail, "ITEM_WIDTH");
                    purchasemanager.ColumnValueChanged(drpurdetail, "QUANTITY");
                    purchasemanager.ColumnValueChanged(drpurdetail, "QUANTITY_WH");
                    drpurdetail["COG_AMOUNT"] = row["AMOUNT"];
                    purchasemanager.ColumnValueChanged(drpurdetail);
                    purchasemanager.UpdateVB(drpurdetail);
                  }
                }
              }
              else
              { // Không tách lot no
                // Without splitting, each ticked row becomes exactly one line, using the stock
                // row's own item, width, height and depth.
                DataRow drpurdetail = purchasemanager.AddNewDetail(1);
                drpurdetail["ITEM_ID"] = row["ITEM_ID"];
                purchasemanager.ItemChanged(drpurdetail);
                drpurdetail["COG_UNIT_PRICE"] = row["UNIT_PRICE"];
                drpurdetail["ITEM_WIDTH"] = row["ITEM_WIDTH"];
                drpurdetail["ITEM_HEIGHT"] = row["ITEM_HEIGHT"];
                drpurdetail["ITEM_DEPTH"] = row["ITEM_DEPTH"];
                drpurdetail["ITEM_SIZE"] = row["ITEM_SIZE"];
                drpurdetail["ITEM_LOCATION"] = row["ITEM_LOCATION"];
                drpurdetail["ITEM_SERI_NO"] = row["ITEM_SERI_NO"];
                drpurdetail["ITEM_SERI_NO1"] = row["ITEM_SERI_NO1"];
                drpurdetail["ITEM_SERI_NO2"] = row["ITEM_SERI_NO2"];
                drpurdetail["ITEM_GRADE_ID"] = row["ITEM_GRADE_ID"];
                drpurdetail["ITEM_GRADE1_ID"] = row["ITEM_GRADE1_ID"];
                drpurdetail["ITEM_STATUS_ID"] = row["ITEM_STATUS_ID"];
                drpurdetail["RECEIVE_DATE"] = row["RECEIVE_DATE"];
                drpurdetail["QUANTITY"] = row["QUANTITY"];
                purchasemanager.SetQuantityWH(drpurdetail); // Tính số lượng WH
                purchasemanager.ColumnValueChanged(drpurdetail, "ITEM_WIDTH");
                purchasemanager.ColumnValueChanged(drpurdetail, "QUANTITY");
                purchasemanager.ColumnValueChanged(drpurdetail, "QUANTITY_WH");
                drpurdetail["COG_AMOUNT"] = row["AMOUNT"];
                purchasemanager.ColumnValueChanged(drpurdetail);
                purchasemanager.UpdateVB(drpurdetail);
              }

            }
          }
        }
        // The dialog is closed and the working table cleared whether or not OK was pressed. An
        // exception earlier in the handler skips both.
        frmselitem.Close();
        Functions.ClearTable(selitemtable);

      }
      catch (Exception ex)
      {
        // Errors go to the application's exception manager instead of escaping the click event.
        this.GARRERIAMain.ExceptionManager.ProcessException(ex);
      }
    }

    private void cmdFileUpload_Click(object sender, EventArgs e)
    {
      try
      {
        // Attachments are tied to the header's PR_KEY together with this fixed transaction type
        // id.
        string tran_type_id = "HDMV";
        // The upload dialog opens only when the header row at index 0 is valid; otherwise the
        // click does nothing.
        if (purchasemanager.purchase.IsValidRow(0))
        {
          Guid pr_key = (Guid)purchasemanager.purchase.GetValue("PR_KEY");
          Boolean isNew = false;
          Form frm = new FrmTranUpload(GARRERIAMain, pr_key, tran_type_id, isNew);
          frm.ShowDialog();
          frm.Close();
        }
      }
      catch (Exception ex)
      {
        GARRERIAMain.ExceptionManager.ProcessException(ex);
      }
    }
  
   #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only on an explicit dispose, not during finalization.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}

using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.AccBusiness.Warehouse;

namespace GARRERIA.AccBusiness.Sale
{
    // First-in first-out cost of goods of the sale lines (items whose COST_METHOD is NTXT): the
    // line's warehouse quantity is taken from the stock layers oldest receive date first, each
    // layer taken becomes a SALE_COG row, and the line gets the resulting cost.
    public partial class SaleManager
    {
        [NonSerialized]
        PrintsManager mPrintManager;

        /// <summary>
        /// Costs one line from the stock left in its warehouse up to the sale date (this line's own
        /// earlier issue left out). Lines of other cost methods are left as they are.
        /// </summary>
        public void GetFIFO(DataRow row)
        {
            if (!sale.IsValidRow(0) || !IsFIFOLine(row))
                return;
            if (mWarehouseManager == null)
            {
                mWarehouseManager = new WarehouseManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog);
                mWarehouseManager.IsDataLog = IsDataLog;
            }
            DataTable layers = mWarehouseManager.GetRemainDataDDLN(row["WAREHOUSE_ID"].ToString(), row["ITEM_ID"].ToString(), (DateTime)sale.GetValue("TRAN_DATE"), row["PR_KEY"]);
            ApplyFIFO(row, new DataView(layers, string.Empty, "RECEIVE_DATE", DataViewRowState.CurrentRows));
        }

        /// <summary>
        /// Costs every line of the warehouse from dt, the layers of that warehouse (WAREHOUSE_ID,
        /// ITEM_ID, RECEIVE_DATE, UNIT_PRICE, QUANTITY, AMOUNT, AMOUNT_EXTRA) built by
        /// WarehouseManager.CalculateFIFOCost. What a line takes is subtracted from dt, so the
        /// sales costed after this one see only what is left.
        /// </summary>
        public void RefreshCOG(DataTable dt, string warehouse_id)
        {
            if (!sale.IsValidRow(0))
                return;
            DateTime trandate = (DateTime)sale.GetValue("TRAN_DATE");
            foreach (DataRow row in sale_detail.DataTable.Rows)
            {
                if (!IsFIFOLine(row) || row["WAREHOUSE_ID"].ToString().Trim() != warehouse_id.Trim())
                    continue;
                string filter = "WAREHOUSE_ID='" + warehouse_id.Replace("'", "''") + "' AND ITEM_ID='" + row["ITEM_ID"].ToString().Replace("'", "''")
                    + "' AND RECEIVE_DATE <= " + Functions.ParseDateFilter(trandate);
                ApplyFIFO(row, new DataView(dt, filter, "RECEIVE_DATE", DataViewRowState.CurrentRows));
            }
        }

        bool IsFIFOLine(DataRow row)
        {
            if (!sale_detail.IsValidRow(row))
                return false;
            DataRow itemrow = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            return itemrow != null && itemrow["COST_METHOD"].ToString().Trim() == "NTXT";
        }

        void ApplyFIFO(DataRow row, DataView layers)
        {
            if (sale_cog.DataTable == null)
                sale_cog.LoadEmptyData();
            // The line's earlier layers are replaced.
            foreach (DataRow cog in new List<DataRow>(sale_cog.DataTable.Select()))
            {
                if (cog.RowState != DataRowState.Deleted && cog["FR_KEY"].Equals(row["PR_KEY"]))
                    cog.Delete();
            }

            int decimalAmount = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
            int decimalAmountOrig = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
            int decimalPrice = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            int decimalPriceOrig = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG"));
            decimal rate = Convert.ToDecimal(sale.GetValue("EXCHANGE_RATE"));
            if (rate == 0)
                rate = 1;

            decimal quantity = (decimal)row["QUANTITY_WH"];
            decimal left = quantity;
            decimal totalAmount = 0;
            decimal totalExtra = 0;
            int taken = 0;
            DateTime receiveDate = DateTime.MinValue;

            // The view is copied first: taking from a layer changes the rows it shows.
            List<DataRow> list = new List<DataRow>();
            foreach (DataRowView v in layers)
                list.Add(v.Row);
            foreach (DataRow layer in list)
            {
                if (left <= 0)
                    break;
                decimal layerQuantity = Convert.ToDecimal(layer["QUANTITY"]);
                if (layerQuantity <= 0)
                    continue;
                decimal layerAmount = Convert.ToDecimal(layer["AMOUNT"]);
                decimal layerExtra = Convert.ToDecimal(layer["AMOUNT_EXTRA"]);
                decimal take = Math.Min(left, layerQuantity);
                decimal amount, amountExtra;
                if (take == layerQuantity)
                {
                    // A layer used up whole goes at its stored amounts.
                    amount = layerAmount;
                    amountExtra = layerExtra;
                }
                else
                {
                    amount = Functions.Round(Convert.ToDecimal(layer["UNIT_PRICE"]) * take, decimalAmount);
                    amountExtra = Functions.Round(layerExtra * take / layerQuantity, decimalAmount);
                }
                layer["QUANTITY"] = layerQuantity - take;
                layer["AMOUNT"] = layerAmount - amount;
                layer["AMOUNT_EXTRA"] = layerExtra - amountExtra;
                layer.EndEdit();

                receiveDate = Convert.ToDateTime(layer["RECEIVE_DATE"]);
                sale_cog.CreateCOGRow(row["PR_KEY"], receiveDate, take, Convert.ToDecimal(layer["UNIT_PRICE"]),
                    Functions.Round(Convert.ToDecimal(layer["UNIT_PRICE"]) / rate, decimalPriceOrig),
                    amount, Functions.Round(amount / rate, decimalAmountOrig), amountExtra);
                totalAmount += amount;
                totalExtra += amountExtra;
                left -= take;
                taken++;
            }

            if (left > 0)
            {
                if (StopIfNagativeInventory)
                    throw new GARRERIAException("MSG_NOT_ENOUGH_INVENTORY", "; Item : " + row["ITEM_ID"]);
                // The shortfall is costed at zero, dated at the start of the first year.
                sale_cog.CreateCOGRow(row["PR_KEY"], GARRERIAMain.DayStartOfFirstYear, left, 0, 0, 0, 0, 0);
                taken++;
            }

            row["COG_AMOUNT"] = totalAmount;
            row["COG_AMOUNT_ORIG"] = Functions.Round(totalAmount / rate, decimalAmountOrig);
            row["COG_AMOUNT_EXTRA"] = totalExtra;
            row["COG_UNIT_PRICE"] = quantity != 0 ? Functions.Round(totalAmount / quantity, decimalPrice) : 0;
            row["COG_UNIT_PRICE_ORIG"] = quantity != 0 ? Functions.Round(totalAmount / quantity / rate, decimalPriceOrig) : 0;
            // The receive date is the layer's only when one layer covered the whole line.
            if (taken == 1 && receiveDate != DateTime.MinValue)
                row["RECEIVE_DATE"] = receiveDate;
            row.EndEdit();
        }

        /// <summary>
        /// The free numbers of an e-invoice form and serie at the sale date, from the prints
        /// balance of the warehouse the user's organization issues from.
        /// </summary>
        public override DataView GetVatTranNo(string prints_id, string prints_serie)
        {
            if (mPrintManager == null)
                mPrintManager = new PrintsManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), GetDm("DM_WAREHOUSE"));
            string useWarehouseID = string.Empty;
            DataRow rMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
            if (rMapping != null)
                useWarehouseID = rMapping["USE_WAREHOUSE_ID"].ToString();
            return mPrintManager.GetTablePrintsBalance(useWarehouseID, prints_id, prints_serie, (DateTime)sale.GetValue("TRAN_DATE"));
        }
    }
}

using System.Data;
using GARRERIA.TransportBusiness.TP;

namespace GARRERIA.AccBusiness.Sale
{
    public partial class SaleManager
    {
        /// <summary>
        /// Resets the given transport manager to a new order and fills it from this invoice, as
        /// SOManager.CreateTpOrder does from a sales order: the header dates, vehicle, driver and
        /// comments, and one transport line per valid invoice line, shipped to the invoice's
        /// customer.
        /// </summary>
        public void CreateTpOrder(TP_OrderManager tpManager)
        {
            tpManager.RestoreData();
            tpManager.AddNewData();
            tpManager.tp_order_detail.Restore();
            tpManager.tp_order.SetValue("ORDER_DATE", sale.GetValue("TRAN_DATE"));
            tpManager.tp_order.SetValue("DEPART_DATE", sale.GetValue("TRAN_DATE"));
            tpManager.tp_order.SetValue("RETURN_DATE", sale.GetValue("TRAN_DATE"));
            tpManager.tp_order.SetValue("VEHICLE_ID", sale.GetValue("VEHICLE_ID"));
            // VehicleChanged runs before DRIVER_NAME is set, so the invoice's driver wins.
            tpManager.VehicleChanged(sale.GetValue("VEHICLE_ID").ToString());
            tpManager.tp_order.SetValue("DRIVER_NAME", sale.GetValue("DRIVER_NAME"));
            tpManager.tp_order.SetValue("COMMENTS", sale.GetValue("COMMENTS"));
            foreach (DataRow r in sale_detail.DataTable.Rows)
            {
                if (!sale_detail.IsValidRow(r))
                    continue;
                DataRow r1 = tpManager.AddNewDetail(1);
                tpManager.tp_order_detail.SetValue(r1, "SHIPPING_PR_DETAIL_ID", sale.GetValue("PR_DETAIL_ID"));
                tpManager.tp_order_detail.SetValue(r1, "ITEM_ID", sale_detail.GetValue(r, "ITEM_ID"));
                // ItemChanged runs first, so the invoice's description, unit and quantity replace
                // the item defaults.
                tpManager.ItemChanged(r1);
                tpManager.tp_order_detail.SetValue(r1, "DESCRIPTION", sale_detail.GetValue(r, "DESCRIPTION"));
                tpManager.tp_order_detail.SetValue(r1, "UNIT_ID", sale_detail.GetValue(r, "UNIT_ID"));
                tpManager.tp_order_detail.SetValue(r1, "QUANTITY", sale_detail.GetValue(r, "QUANTITY"));
                tpManager.ColumnValueChanged(r1);
            }
        }
    }
}

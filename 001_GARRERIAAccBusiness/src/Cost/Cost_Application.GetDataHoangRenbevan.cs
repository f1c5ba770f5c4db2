using System;
using System.Data;

namespace GARRERIA.AccBusiness.Cost
{
    public partial class Cost_Application
    {
        /// <summary>
        /// The allocation CA_Expense uses for the cost applications listed in
        /// COST_APPLICATION_ID_HOANGTIEN: the blended finished-quantity and sales-quantity share
        /// that GetDataTelraVan computes (the same member under the name its callers use).
        /// </summary>
        public DataTable GetDataHoangRenbevan(DataRow row, DateTime daystart, DateTime dayend)
        {
            return GetDataTelraVan(row, daystart, dayend);
        }
    }
}

using System;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Base of the receivable aging over the opening balances too (Rpt_SaleAgingBalance): the
    /// unpaid sale documents and the documents carried in the opening balances.
    /// </summary>
    [Serializable]
    public class Rpt_SalePaymentBalance : Rpt_SalePayment
    {
        public Rpt_SalePaymentBalance(string ma_baocao, GARRERIAMain garreriaMain, bool option)
            : base(ma_baocao, garreriaMain, option)
        {
            mWithBalance = true;
        }
    }
}

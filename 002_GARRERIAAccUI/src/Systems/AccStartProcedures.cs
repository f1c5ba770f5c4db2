using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.AccUI.Purchase;
using GARRERIA.AccUI.Sale;
using GARRERIA.AccUI.Voucher;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Systems
{
    /// <summary>
    /// The accounting module's answers to the main window: dictionaries by menu id and vouchers by
    /// transaction id. Ids that are not the module's are answered with false.
    /// </summary>
    public class AccStartProcedures : StartProcedures
    {
        private GARRERIAMain mGARRERIAMain;

        public AccStartProcedures(GARRERIAMain ftsmain)
        {
            mGARRERIAMain = ftsmain;
        }

        /// <summary>
        /// A dictionary id (DM_...) opens the list form that GetTypeDicAcc gives for its table.
        /// </summary>
        public override bool ExecuteProcedures(string menu_id)
        {
            if (!menu_id.StartsWith("DM_"))
                return false;
            try
            {
                ((Form)Activator.CreateInstance(GetTypeDicAcc.GetTypeList(menu_id), mGARRERIAMain)).Show();
            }
            catch (Exception ex)
            {
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            return true;
        }

        /// <summary>
        /// Opens a new voucher of the form that SYS_TRAN records for the transaction id.
        /// </summary>
        public override bool RunTransaction(string tranid)
        {
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT TRAN_CLASS FROM SYS_TRAN WHERE TRAN_ID=" + mGARRERIAMain.BuildParameterName("TRAN_ID"));
            mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
            switch (Convert.ToString(mGARRERIAMain.DbMain.ExecuteScalar(cmd)))
            {
                case "SALE":
                    new FrmSale(mGARRERIAMain, string.Empty, tranid).Show();
                    return true;
                case "PURCHASE":
                    new FrmPurchase(mGARRERIAMain, string.Empty, tranid).Show();
                    return true;
                case "KT":
                    new FrmVoucher(mGARRERIAMain, string.Empty, tranid).Show();
                    return true;
                default:
                    return false;
            }
        }
    }
}

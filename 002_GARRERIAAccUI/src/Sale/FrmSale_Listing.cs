using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Find form of FrmSale (AccTranListing). Opened without a manager (FrmPurchase.7) it is a
    /// picker of the sale vouchers of one customer among a list of transaction ids, and the chosen
    /// voucher comes back in tblIssueTran.
    /// </summary>
    public class FrmSale_Listing : AccTranListing
    {
        private string mPrDetailId;

        public FrmSale_Listing()
        {
        }

        public FrmSale_Listing(GARRERIAMain ftsmain, ManagerBase mb, string tran_class, string tran_sub_class, string tran_id, bool dialog)
            : base(ftsmain, mb, tran_class, tran_id, dialog)
        {
        }

        /// <summary>
        /// tran_id is the list of transaction ids as SQL, e.g. ('A','B').
        /// </summary>
        public FrmSale_Listing(GARRERIAMain ftsmain, SaleManager mb, string tran_class, string tran_sub_class, string tran_id, bool dialog, bool is_select, string pr_detail_id)
            : base(ftsmain, mb, tran_class, tran_id, dialog)
        {
            mPrDetailId = pr_detail_id;
            Filter();
        }

        public override void LoadData()
        {
            if (ObjectManager != null)
            {
                base.LoadData();
                return;
            }
            // The picker: set before the base constructor's LoadData can read it.
            TableName = Tran_Class;
            DataSet = new DataSet();
            SqlQuery = "SELECT * FROM " + TableName + " WHERE TRAN_ID IN " + Tran_Id + " AND PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " ORDER BY TRAN_DATE, TRAN_NO";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, mPrDetailId ?? string.Empty);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// The chosen voucher row (none when the picker was closed without a choice).
        /// </summary>
        public DataTable tblIssueTran
        {
            get
            {
                DataTable table = DataTable.Clone();
                if (Ok && RetRowValue != null)
                {
                    table.ImportRow(RetRowValue);
                }
                return table;
            }
        }
    }
}

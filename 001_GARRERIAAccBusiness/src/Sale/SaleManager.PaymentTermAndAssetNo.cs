using System.Data;
using System.Data.Common;

namespace GARRERIA.AccBusiness.Sale
{
    public partial class SaleManager
    {
        /// <summary>
        /// Called for a line whose item changed on the sale kinds that carry a payment term: the
        /// term is the invoice's own (PAYMENT_TERM_ID of the header), so its due date is set
        /// again from it and the invoice date.
        /// </summary>
        public void GetPaymentTerm(DataRow row)
        {
            SetPaymentDate();
        }

        /// <summary>
        /// Called when the asset number of the invoice (ASSET_NO_ID) changes: an invoice with no
        /// comments takes the chosen asset's description from the asset number list.
        /// </summary>
        public void assetNoChanged()
        {
            if (!sale.IsValidRow(0) || DataSet.Tables.IndexOf("DM_ASSET_NO") < 0)
                return;
            DataRow header = sale.DataTable.Rows[0];
            if (header["COMMENTS"].ToString() != string.Empty)
                return;
            foreach (DataRow asset in DataSet.Tables["DM_ASSET_NO"].Rows)
            {
                if (asset["ASSET_NO"].ToString() == header["ASSET_NO_ID"].ToString())
                {
                    header["COMMENTS"] = asset["DESCRIPTION"];
                    return;
                }
            }
        }

        /// <summary>
        /// As GetCorrespondingTransactionAdjiust(tranid), keeping only the adjustments of the
        /// given kind (ADJUST_TYPE): the keys of the sales of tranid that adjust this invoice,
        /// comma separated, or empty.
        /// </summary>
        public string GetCorrespondingTransactionAdjiust(string tranid, string adjusttype)
        {
            string cmdText = "select pr_key from SALE WHERE TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID")
                + " AND ADJUST_PR_KEY=" + GARRERIAMain.BuildParameterName("ADJUST_PR_KEY")
                + " AND ADJUST_TYPE=" + GARRERIAMain.BuildParameterName("ADJUST_TYPE");
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.AddInParameter(command, "TRAN_ID", DbType.String, tranid ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(command, "ADJUST_PR_KEY", DbType.String, sale.GetValue("PR_KEY").ToString());
            GARRERIAMain.DbMain.AddInParameter(command, "ADJUST_TYPE", DbType.String, adjusttype ?? string.Empty);
            DataTable table = GARRERIAMain.DbMain.LoadDataTable(command, "TMP");
            string str = string.Empty;
            foreach (DataRow row in table.Rows)
                str = str.Length == 0 ? row["PR_KEY"].ToString() : str + "," + row["PR_KEY"].ToString();
            return str;
        }
    }
}

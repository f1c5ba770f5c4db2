using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSBusiness.Sale
{
    /// <summary>
    /// Members the other pieces of Pos_SaleManager call (written from those callers).
    /// </summary>
    public partial class Pos_SaleManager : ManagerBase
    {
        /// <summary>
        /// Reads a column of the sale header; a deleted header is read from its original version.
        /// </summary>
        private object GetSaleHeaderValue(string column)
        {
            DataRow dr = mPos_Sale.DataTable.Rows[0];
            return dr.RowState == DataRowState.Deleted ? dr[column, DataRowVersion.Original] : dr[column];
        }

        /// <summary>
        /// Records the released e-invoice's status and verification code on the stored sale row.
        /// </summary>
        private void UpdateDataReleaseInvoice(string code, string status)
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("UPDATE " + mPos_Sale.TableName + " SET STATUS = @STATUS, VERIFICATION_CODE = @VERIFICATION_CODE WHERE PR_KEY = @PR_KEY");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, status ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@VERIFICATION_CODE", DbType.String, code ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.Guid, GetSaleHeaderValue("PR_KEY"));
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Whether the customer's first-sale date can be kept: the customer exists in DM_PR_DETAIL.
        /// </summary>
        private static bool CheckDate_Sell_First(GARRERIAMain ftsmain, string pr_detail_id)
        {
            if (string.IsNullOrEmpty(pr_detail_id))
                return false;
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand("SELECT COUNT(*) FROM DM_PR_DETAIL WHERE PR_DETAIL_ID = @PR_DETAIL_ID");
            ftsmain.DbMain.AddInParameter(cmd, "@PR_DETAIL_ID", DbType.String, pr_detail_id);
            object customerCount = ftsmain.DbMain.ExecuteScalar(cmd);
            return customerCount != null && customerCount != DBNull.Value && Convert.ToInt32(customerCount) > 0;
        }

        /// <summary>
        /// Whether the sale's invoice number is already used by another stock movement of its form
        /// and serie (the check the print receipt makes before it releases a serial).
        /// </summary>
        private bool CheckIsUseSeri()
        {
            if (mPrintManager == null)
            {
                mPrintManager = new GARRERIA.AccBusiness.Prints.PrintsManager(GARRERIAMain);
            }
            string printsId = GetSaleHeaderValue("PRINTS_ID").ToString();
            string xmlType = string.Empty;
            DataRow dmPrints = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
            if (dmPrints != null)
            {
                xmlType = dmPrints["XML_TYPE"].ToString();
            }
            return mPrintManager.IsExistUseSeri(printsId, GetSaleHeaderValue("VAT_TRAN_SERIE").ToString(),
                GetSaleHeaderValue("VAT_TRAN_NO").ToString(), GetSaleHeaderValue("PR_KEY").ToString(), xmlType);
        }

        /// <summary>
        /// A sale whose invoice replaced a cancelled one cannot be deleted while that cancelled
        /// invoice is still recorded.
        /// </summary>
        private void CheckIsExistDeleteSeri()
        {
            if (mPrintManager == null)
            {
                mPrintManager = new GARRERIA.AccBusiness.Prints.PrintsManager(GARRERIAMain);
            }
            object[] printsDelete = mPrintManager.CheckExitsPrintsDelete(GetSaleHeaderValue("REPLACE_PR_KEY").ToString());
            if (printsDelete != null && printsDelete[0] != null && printsDelete[1] != null)
            {
                throw new GARRERIAException("IS_EXITS_USE_SERI");
            }
        }
    }
}

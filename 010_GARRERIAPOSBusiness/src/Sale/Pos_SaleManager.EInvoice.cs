using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Prints;

namespace GARRERIA.POSBusiness.Sale
{
    /// <summary>
    /// The e-invoice checks and builders the POS sale screen (FrmPos_Sale) calls, written from those
    /// callers; they work on this sale's header the way SaleManager does for the accounting sale.
    /// </summary>
    public partial class Pos_SaleManager : ManagerBase
    {
        PrintsManager GetPrintsManager()
        {
            if (mPrintManager == null)
                mPrintManager = new PrintsManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), GetDm("DM_WAREHOUSE"));
            return mPrintManager;
        }

        /// <summary>
        /// True when an e-invoice was already made from the sale pr_key: XMLTT78 forms are found by
        /// their e-invoice key in PRINTS, other forms by the sale key in PRINTS_VIEW.
        /// </summary>
        public bool CheckEInvoice(GARRERIAMain ftsmain, string pr_key, string xml_type)
        {
            string sql = xml_type == "XMLTT78"
                ? "SELECT COUNT(*) FROM PRINTS WHERE PR_KEY_EINVOICE=" + ftsmain.BuildParameterName("PR_KEY")
                : "SELECT COUNT(*) FROM PRINTS_VIEW WHERE PR_KEY=" + ftsmain.BuildParameterName("PR_KEY");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, pr_key);
            return Convert.ToInt32(ftsmain.DbMain.ExecuteScalar(cmd)) > 0;
        }

        /// <summary>
        /// True when this sale's e-invoice already exists, so its series is in use.
        /// </summary>
        public bool CheckIsExistUseSeri()
        {
            if (!mPos_Sale.IsValidRow(0))
                return false;
            DataRow printsRow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", mPos_Sale.GetValue("PRINTS_ID").ToString());
            string xml_type = printsRow != null ? printsRow["XML_TYPE"].ToString() : string.Empty;
            return CheckEInvoice(GARRERIAMain, mPos_Sale.GetValue("PR_KEY").ToString(), xml_type);
        }

        /// <summary>
        /// True when this sale has an e-invoice exported for use (XMLTT78 issuing).
        /// </summary>
        public bool CheckPrintsToRelease()
        {
            return GetPrintsManager().CheckPrintsToRelease(mPos_Sale.GetValue("PR_KEY").ToString());
        }

        /// <summary>
        /// True when this sale's e-invoice is released or adjusted; XMLTT78 forms are found by their
        /// e-invoice key.
        /// </summary>
        public bool CheckPrintsRelease(string xml_type)
        {
            string pr_key = mPos_Sale.GetValue("PR_KEY").ToString();
            if (xml_type == "XMLTT78")
                return GetPrintsManager().CheckPrintsReleaseTT78(pr_key);
            return GetPrintsManager().CheckPrintsRelease(pr_key);
        }

        /// <summary>
        /// True when a posted error notification (TBSS) of the replace type exists for this sale's
        /// invoice number, serie and form, which a replacing invoice needs first.
        /// </summary>
        public bool CheckPrintsTBSSRep()
        {
            return GetPrintsManager().CheckExitsPrintsTBSSReplace(mPos_Sale.GetValue("VAT_TRAN_NO").ToString(), mPos_Sale.GetValue("VAT_TRAN_SERIE").ToString(), mPos_Sale.GetValue("PRINTS_ID").ToString());
        }

        /// <summary>
        /// The invoice forms of this sale's form and serie left (QUANTITY &gt; 0) up to todate in the
        /// warehouse the user's organization issues from.
        /// </summary>
        public DataView GetSalePrints(DateTime todate)
        {
            string useWarehouseID = string.Empty;
            DataRow rMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
            if (rMapping != null)
                useWarehouseID = rMapping["USE_WAREHOUSE_ID"].ToString();
            string cwhere = "PRINTS_ID='" + mPos_Sale.GetValue("PRINTS_ID").ToString().Replace("'", "''")
                + "' AND PRINTS_SERIE='" + mPos_Sale.GetValue("VAT_TRAN_SERIE").ToString().Replace("'", "''") + "'";
            return GetPrintsManager().GetSalePrints(useWarehouseID, cwhere, todate);
        }

        /// <summary>
        /// Writes the e-invoice number and date issued for this sale back to the saved sale; only
        /// the VAT number is being filled in (is_cap_so).
        /// </summary>
        public void UpdateDataAddTax(string vat_tran_no, DateTime vat_tran_date)
        {
            mPos_Sale.SetValue("VAT_TRAN_NO", vat_tran_no);
            mPos_Sale.SetValue("VAT_TRAN_DATE", vat_tran_date.Date);
            is_cap_so = true;
            try
            {
                UpdateData();
            }
            finally
            {
                is_cap_so = false;
            }
        }

        /// <summary>
        /// Fills saleManager with a sale adjusting this one: the builder the screen uses for the
        /// trade-discount adjustment (CreateSaleTransactionAdjustCKTMERROR) is the general one.
        /// </summary>
        public void CreateSaleTransactionAdjust(Pos_SaleManager saleManager, bool isvat)
        {
            CreateSaleTransactionAdjustCKTMERROR(saleManager, isvat);
        }

        /// <summary>
        /// Fills saleManager with a sale adjusting the VAT information of this one (same builder).
        /// </summary>
        public void CreateSaleTransactionAdjustInfo(Pos_SaleManager saleManager, bool isvat)
        {
            CreateSaleTransactionAdjustCKTMERROR(saleManager, isvat);
        }

        /// <summary>
        /// The other e-invoiced sales of this sale's customer (VAT_TRAN_NO, PRINTS_ID, TRAN_DATE),
        /// newest first; the screen warns with the first one before saving.
        /// </summary>
        public DataTable GetEinvPr(GARRERIAMain ftsmain)
        {
            string sql = "SELECT VAT_TRAN_NO, PRINTS_ID, TRAN_DATE FROM " + mPos_Sale.TableName
                + " WHERE PR_DETAIL_ID=" + ftsmain.BuildParameterName("PR_DETAIL_ID")
                + " AND PR_KEY<>" + ftsmain.BuildParameterName("PR_KEY")
                + " AND VAT_TRAN_NO IS NOT NULL AND VAT_TRAN_NO<>'' ORDER BY TRAN_DATE DESC";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, mPos_Sale.GetValue("PR_DETAIL_ID").ToString());
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, mPos_Sale.GetValue("PR_KEY"));
            return ftsmain.DbMain.LoadDataTable(cmd, mPos_Sale.TableName);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.AccBusiness.Warehouse;

namespace GARRERIA.AccBusiness.Sale
{
    // Source documents, cost and stock of the lines, and the e-invoice release checks FrmSale
    // asks the sale for.
    public partial class SaleManager
    {
        /// <summary>
        /// The open quotations the invoice can be made from (DM_SBO), loaded once.
        /// </summary>
        public void LoadSBO()
        {
            if (DataSet.Tables.IndexOf("DM_SBO") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SBO", "SBO_ID,SBO_TRAN_ID,SBO_TRAN_NO,SBO_TRAN_DATE,PR_DETAIL_ID,PR_DETAIL_NAME,CURRENCY_ID,STATUS,PAYMENT_METHOD_ID,PAYMENT_TERM_ID", "STATUS ='" + SBOStatus.OPEN + "' and " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, GetDm("DM_ORGANIZATION"), GARRERIAMain.UserInfo.ParentOrganizationID));
        }

        /// <summary>
        /// The approved and delivered sale instructions the invoice can be made from (DM_SII),
        /// loaded once.
        /// </summary>
        public void LoadSII()
        {
            if (DataSet.Tables.IndexOf("DM_SII") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_SII", "STATUS in ('" + SOStatus.APPROVED + "','" + SOStatus.DELIVERED + "') and " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, GetDm("DM_ORGANIZATION"), GARRERIAMain.UserInfo.ParentOrganizationID));
        }

        /// <summary>
        /// The cost of goods of a line from its cost unit prices and warehouse quantity.
        /// </summary>
        public void SetCOGAmount(DataRow row)
        {
            decimal quantity = (decimal)row["QUANTITY_WH"];
            row["COG_AMOUNT"] = Functions.Round((decimal)row["COG_UNIT_PRICE"] * quantity, Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
            row["COG_AMOUNT_ORIG"] = Functions.Round((decimal)row["COG_UNIT_PRICE_ORIG"] * quantity, Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG")));
            row.EndEdit();
        }

        /// <summary>
        /// Removes the lines whose quantity is zero.
        /// </summary>
        public void DeleteDataRowQuantityZero()
        {
            foreach (DataRow row in new List<DataRow>(sale_detail.DataTable.Select()))
            {
                if (sale_detail.IsValidRow(row) && (decimal)row["QUANTITY"] == 0)
                    row.Delete();
            }
        }

        /// <summary>
        /// Shows on the line (CURRENT_BALANCE) the stock of its item left in its warehouse at the
        /// sale date, the line's own issue left out.
        /// </summary>
        public void SetWarehouseBalance(DataRow row)
        {
            if (!sale.IsValidRow(0))
                return;
            if (mWarehouseManager == null)
            {
                mWarehouseManager = new WarehouseManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog);
                mWarehouseManager.IsDataLog = IsDataLog;
            }
            DataTable remain = mWarehouseManager.GetRemainData(row["WAREHOUSE_ID"].ToString(), row["ITEM_ID"].ToString(), (DateTime)sale.GetValue("TRAN_DATE"), row["PR_KEY"]);
            decimal balance = 0;
            foreach (DataRow r in remain.Rows)
                balance += Convert.ToDecimal(r["QUANTITY"]);
            row["CURRENT_BALANCE"] = balance;
            row.EndEdit();
        }

        PrintsManager GetPrintsManager()
        {
            if (mPrintManager == null)
                mPrintManager = new PrintsManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), GetDm("DM_WAREHOUSE"));
            return mPrintManager;
        }

        /// <summary>
        /// True when this invoice has an e-invoice exported for use (XMLTT78 issuing).
        /// </summary>
        public bool CheckPrintsToRelease()
        {
            return GetPrintsManager().CheckPrintsToRelease(sale.GetValue("PR_KEY").ToString());
        }

        /// <summary>
        /// True when this invoice's e-invoice is released or adjusted; XMLTT78 forms are found by
        /// their e-invoice key.
        /// </summary>
        public bool CheckPrintsRelease(string xml_type)
        {
            string pr_key = sale.GetValue("PR_KEY").ToString();
            if (xml_type == "XMLTT78")
                return GetPrintsManager().CheckPrintsReleaseTT78(pr_key);
            return GetPrintsManager().CheckPrintsRelease(pr_key);
        }

        /// <summary>
        /// Writes the e-invoice number and date issued for this invoice back to the saved sale,
        /// as FrmAddVAT does: only the VAT number is being filled in (is_cap_so).
        /// </summary>
        public void UpdateDataAddTax(string vat_tran_no, DateTime vat_tran_date)
        {
            sale.SetValue("VAT_TRAN_NO", vat_tran_no);
            sale.SetValue("VAT_TRAN_DATE", vat_tran_date.Date);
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
    }
}

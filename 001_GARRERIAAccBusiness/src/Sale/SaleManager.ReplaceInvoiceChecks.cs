using System;
using System.Data;
using System.Data.Common;
using GARRERIA.AccBusiness.Purchase;

namespace GARRERIA.AccBusiness.Sale
{
    // E-invoice stock and replacement checks, and the purchase made from a replaced invoice.
    public partial class SaleManager
    {
        /// <summary>
        /// The invoice forms of this invoice's form and serie left (QUANTITY &gt; 0) up to todate in
        /// the warehouse the user's organization issues from.
        /// </summary>
        public DataView GetSalePrints(DateTime todate)
        {
            string useWarehouseID = string.Empty;
            DataRow rMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
            if (rMapping != null)
                useWarehouseID = rMapping["USE_WAREHOUSE_ID"].ToString();
            string cwhere = "PRINTS_ID='" + sale.GetValue("PRINTS_ID").ToString().Replace("'", "''")
                + "' AND PRINTS_SERIE='" + sale.GetValue("VAT_TRAN_SERIE").ToString().Replace("'", "''") + "'";
            return GetPrintsManager().GetSalePrints(useWarehouseID, cwhere, todate);
        }

        /// <summary>
        /// True when a posted error notification (TBSS) of the replace type exists for this
        /// invoice's number, serie and form, which a replacing invoice needs first.
        /// </summary>
        public bool CheckPrintsTBSSRep()
        {
            return GetPrintsManager().CheckExitsPrintsTBSSReplace(sale.GetValue("VAT_TRAN_NO").ToString(), sale.GetValue("VAT_TRAN_SERIE").ToString(), sale.GetValue("PRINTS_ID").ToString());
        }

        /// <summary>
        /// Deletes the purchases made from the sale replace_pr_key (their REFERENCE_PR_KEY), once
        /// that sale is replaced.
        /// </summary>
        public void DeletePurChase(string replace_pr_key)
        {
            Guid key;
            if (!Guid.TryParse(replace_pr_key, out key) || key == Guid.Empty)
                return;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT DISTINCT TRAN_ID FROM PURCHASE WHERE REFERENCE_PR_KEY=" + GARRERIAMain.BuildParameterName("REFERENCE_PR_KEY"));
            GARRERIAMain.DbMain.AddInParameter(cmd, "REFERENCE_PR_KEY", DbType.Guid, key);
            DataTable trans = GARRERIAMain.DbMain.LoadDataTable(cmd, "PURCHASE");
            foreach (DataRow tr in trans.Rows)
            {
                PurchaseManager purchaseManager = new PurchaseManager(GARRERIAMain, tr["TRAN_ID"].ToString());
                purchaseManager.LoadRecordWithSalePrKey(key);
                if (purchaseManager.purchase.IsValidRow(0))
                    purchaseManager.DeleteData();
            }
        }

        /// <summary>
        /// A line charged to a job takes the job's expense account (DM_JOB.EXPENSE_ACCOUNT_ID) when
        /// the job has one.
        /// </summary>
        public void SetAccountId(DataRow row)
        {
            DataRow job = GetDm("DM_JOB").Rows.Find(row["JOB_ID"]);
            if (job != null && job["EXPENSE_ACCOUNT_ID"].ToString().Trim() != string.Empty)
            {
                row["ACCOUNT_ID"] = job["EXPENSE_ACCOUNT_ID"];
                row.EndEdit();
            }
        }
    }
}

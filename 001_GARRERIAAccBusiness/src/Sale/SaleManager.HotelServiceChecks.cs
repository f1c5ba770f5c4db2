using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Sale
{
    // Hotel service issues (HT_XSD / HT_XNH: lines charged to a room's folio through
    // PR_KEY_HT_FOLIO and billed in HT_FOLIO_BILLING, whose PR_KEY_ITEM names the sale line) and
    // the e-invoice existence check FrmSale makes before a delete.
    public partial class SaleManager
    {
        /// <summary>
        /// Every line takes the room of its warehouse (DM_WAREHOUSE.ROOM_ID) after the header
        /// warehouse was pushed into the lines.
        /// </summary>
        public void SetAllRoom()
        {
            foreach (DataRow row in sale_detail.DataTable.Rows)
            {
                if (!sale_detail.IsValidRow(row))
                    continue;
                DataRow wh = GetDm("DM_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID"]);
                if (wh != null)
                {
                    row["ROOM_ID"] = wh["ROOM_ID"];
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// True when the folio is checked out.
        /// </summary>
        public bool HtIsCheckOut(object pr_key_ht_folio)
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT STATUS FROM HT_FOLIO WHERE PR_KEY=" + GARRERIAMain.BuildParameterName("PR_KEY"));
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_ht_folio);
            object status = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            return status != null && status != DBNull.Value && string.Equals(status.ToString().Trim(), "CHECKOUT", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when the folio of any line is checked out.
        /// </summary>
        public bool HtIsCheckOut()
        {
            foreach (DataRow row in sale_detail.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && HtIsCheckOut(row["PR_KEY_HT_FOLIO"]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when the line is billed on a folio and that billing is paid.
        /// </summary>
        public bool HtIsPayment(object pr_key)
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT COUNT(*) FROM HT_FOLIO_BILLING WHERE IS_PAYMENT=1 AND PR_KEY_ITEM=" + GARRERIAMain.BuildParameterName("PR_KEY_ITEM"));
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_ITEM", DbType.Guid, pr_key);
            return Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(cmd)) > 0;
        }

        /// <summary>
        /// True when any line is billed and paid.
        /// </summary>
        public bool HtIsPayment()
        {
            foreach (DataRow row in sale_detail.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && HtIsPayment(row["PR_KEY"]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when the line is billed on a folio other than its own (shared to another room).
        /// </summary>
        public bool HtIsShared(object pr_key_ht_folio, object pr_key)
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT COUNT(*) FROM HT_FOLIO_BILLING WHERE PR_KEY_ITEM=" + GARRERIAMain.BuildParameterName("PR_KEY_ITEM")
                + " AND FR_KEY<>" + GARRERIAMain.BuildParameterName("FR_KEY"));
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_ITEM", DbType.Guid, pr_key);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, pr_key_ht_folio);
            return Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(cmd)) > 0;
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
        /// True when this invoice's e-invoice already exists, so its series is in use.
        /// </summary>
        public bool CheckIsExistUseSeri()
        {
            if (!sale.IsValidRow(0))
                return false;
            DataRow printsRow = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", sale.GetValue("PRINTS_ID").ToString());
            string xml_type = printsRow != null ? printsRow["XML_TYPE"].ToString() : string.Empty;
            return CheckEInvoice(GARRERIAMain, sale.GetValue("PR_KEY").ToString(), xml_type);
        }

        /// <summary>
        /// Adds the materials of the job's bill of materials (CA_BOM, the version valid at the sale
        /// date) as lines, each quantity multiplied by quantity.
        /// </summary>
        public void GenerateBOM(string job_id, decimal quantity)
        {
            string sql = "SELECT ITEM_ID, QUANTITY FROM CA_BOM WHERE JOB_ID=" + GARRERIAMain.BuildParameterName("JOB_ID")
                + " AND VALID_DATE=(SELECT MAX(VALID_DATE) FROM CA_BOM WHERE JOB_ID=" + GARRERIAMain.BuildParameterName("JOB_ID1")
                + " AND VALID_DATE<=" + GARRERIAMain.BuildParameterName("TRAN_DATE") + ")";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, job_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID1", DbType.String, job_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE", DbType.Date, sale.GetValue("TRAN_DATE"));
            DataTable bom = GARRERIAMain.DbMain.LoadDataTable(cmd, "CA_BOM");
            foreach (DataRow b in bom.Rows)
            {
                DataRow row = AddNewDetail(1);
                row["ITEM_ID"] = b["ITEM_ID"];
                ItemChanged(row);
                row["JOB_ID"] = job_id;
                row["QUANTITY"] = Convert.ToDecimal(b["QUANTITY"]) * quantity;
                SetQuantityWH(row);
                ColumnValueChanged(row, "QUANTITY");
                ColumnValueChanged(row);
            }
        }
    }
}

/*
 * Two purchase journal reports that differ only in their source view, purchase_view or
 * purchase_tran_view. Each loads the rows matching the report filter and period and left-joins
 * POS_SHIFT to add SHIFT_ID. It applies the shift condition itself and adds a REMAIN_DAYS column
 * counting days from period end to expiry date. In DETAIL style, drilling down opens the source
 * transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccReport.Purchase
{
    /// <summary>
    /// Báo cáo mua hàng/nhập hàng
    /// </summary>
    [Serializable]
    public class Rpt_PurchaseJournal : GARRERIAReport
    {
        public Rpt_PurchaseJournal(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            // Keeps the DM_SHIFT condition out of FilterString so CalculateReport can append it
            // itself after the join to POS_SHIFT.
            ExcludedFilterStringTables = "DM_SHIFT";
        }
        public override void CalculateReport()
        {
            string queryString = String.Empty;
            // The shift condition is added only when a DM_SHIFT entry exists and is non-blank;
            // otherwise no shift limit applies.
            if (FilterStringTables.Contains("DM_SHIFT") && (FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty))
            {
                queryString += " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }
            string sql = "select purchase_view.*,SHIFT_ID from purchase_view"
                            + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = purchase_view.POS_SHIFT_PR_KEY "
                            + " where " + FilterString.Replace("ORGANIZATION_ID", "purchase_view.ORGANIZATION_ID") + queryString
                            + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                            + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            DataColumn col = new DataColumn("REMAIN_DAYS", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Counts days from period end to expiry, negative once expired. Example: expiry on
                // the 10th and DayEnd on the 3rd gives 7; a null expiry keeps the default 0.
                if (row["EXPIRED_DATE"] != DBNull.Value)
                    row["REMAIN_DAYS"] = (((DateTime)row["EXPIRED_DATE"]).Date - ReportPeriod.DayEnd.Date).Days;
                row.EndEdit();
            }
            // Marks the rows unchanged so the filled REMAIN_DAYS values are not left as pending
            // edits.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
        public override void DrillDown(DataRow row)
        {
            // Other print styles ignore drill-down; DETAIL opens the transaction identified by
            // TRAN_ID and PR_KEY_CTU.
            if (Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
        }
    }
    /// <summary>
    /// Báo cáo mua hàng/nhập hàng
    /// </summary>
    [Serializable]
    public class Rpt_PurchaseJournalAll : GARRERIAReport
    {
        public Rpt_PurchaseJournalAll(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            // The DM_SHIFT condition is handled the same way as in Rpt_PurchaseJournal.
            ExcludedFilterStringTables = "DM_SHIFT";
        }
        public override void CalculateReport()
        {
            string queryString = String.Empty;
            if (FilterStringTables.Contains("DM_SHIFT") && (FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty))
            {
                queryString += " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }
            // Same query shape as Rpt_PurchaseJournal, but read from purchase_tran_view with
            // filter columns prefixed for that view.
            string sql = "select purchase_tran_view.*,SHIFT_ID from purchase_tran_view"
                            + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = purchase_tran_view.POS_SHIFT_PR_KEY "
                            + " where " + FilterString.Replace("ORGANIZATION_ID", "purchase_tran_view.ORGANIZATION_ID") + queryString
                            + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                            + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            DataColumn col = new DataColumn("REMAIN_DAYS", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Same remaining-days rule as Rpt_PurchaseJournal: null expiry dates keep 0.
                if (row["EXPIRED_DATE"] != DBNull.Value)
                    row["REMAIN_DAYS"] = (((DateTime)row["EXPIRED_DATE"]).Date - ReportPeriod.DayEnd.Date).Days;
                row.EndEdit();
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
        public override void DrillDown(DataRow row)
        {
            if (Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
        }
    }
}

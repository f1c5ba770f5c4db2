/*
 * Loads draft and posted warehouse rows of one Issue_Receive kind for the report period from
 * WAREHOUSE_DRAFTPOST_VIEW. A STATUS_NAME label is chosen by status, and the detail name and class
 * are joined from DM_PR_DETAIL.
 */
using System;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Warehouse
{
    [Serializable()]
    public class Rpt_WarehouseJournalDraft : GARRERIAReport
    {
        private string mIssueReceive;
        public Rpt_WarehouseJournalDraft(string ma_baocao, GARRERIAMain garreriaMain, string issuereceive)
            : base(ma_baocao, garreriaMain)
        {
            this.mIssueReceive = issuereceive;
        }
        public override void CalculateReport()
        {
            // STATUS_NAME gets one label for POSTED rows and the other for every other status,
            // null included; the left join keeps rows whose PR_DETAIL_ID has no catalogue entry.
            string strsql = "select WAREHOUSE_DRAFTPOST_VIEW.*, CASE WHEN WAREHOUSE_DRAFTPOST_VIEW.STATUS = 'POSTED' THEN 'Hoàn thành' ELSE 'Chua duyet' END As STATUS_NAME, PR_DETAIL_NAME, PR_DETAIL_CLASS_ID from WAREHOUSE_DRAFTPOST_VIEW "
                + " left outer join DM_PR_DETAIL on DM_PR_DETAIL.PR_DETAIL_ID = WAREHOUSE_DRAFTPOST_VIEW.PR_DETAIL_ID where Issue_Receive='" + (this.mIssueReceive ?? string.Empty).Replace("'", "''") + "' and " + this.FilterString.Replace("ORGANIZATION_ID", "warehouse_draftpost_view.ORGANIZATION_ID") + " and tran_date >= " +
                       Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);
            // Clears the TMP table if an earlier report left one in the shared data set.
            if (this.DataSet.Tables["TMP"] != null)
            {
                this.DataSet.Tables["TMP"].Clear();
            }
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }
}

/*
 * Lists team-lead sale records whose transaction date lies in the report period, adding how many
 * days each record has left before its expiry date. The rows are loaded straight into the template
 * table, the day count is filled in, and in the detail print style a row can be opened as its
 * transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ReportBase;



namespace GARRERIA.POSReport.Pos
{
    [Serializable]
    class Rpt_Pos_Sale_View : GARRERIAReport
    {
        public Rpt_Pos_Sale_View(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) { }
        public override void CalculateReport()
        {
            // The user filter is used as written, and the period bounds apply to tran_date itself.
            string sSQL = @"select * from pos_sale_view " +
                            " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                            " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and IS_TEAM_LEAD = 1";

            DbCommand dbQuery = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbQuery, DataSet, Template_Table_Tmp);

            // REMAIN_DAYS counts whole days from the period's last day to EXPIRED_DATE: an expiry
            // ten days after DayEnd gives 10, one already past gives a negative number, and rows
            // without an expiry date keep 0.
            DataColumn dcColumn = new DataColumn("REMAIN_DAYS", System.Type.GetType("System.Int32"));
            dcColumn.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dcColumn);
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (dr["EXPIRED_DATE"] != DBNull.Value)
                    dr["REMAIN_DAYS"] = (((DateTime)dr["EXPIRED_DATE"]).Date - ReportPeriod.DayEnd.Date).Days;
                dr.EndEdit();
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        public override void DrillDown(DataRow row)
        {
            // Drill-down opens the row's transaction only in the DETAIL print style.
            if (Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
        }
    }    
}

/*
 * Loads rows of POS_SHIFT_VIEW whose SHIFT_DATE falls within the report period, narrowed further
 * by the user's filter. In the DETAIL print style, a drill-down opens the transaction named by the
 * row's TRAN_ID and PR_KEY_CTU.
 */
using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml.Serialization;

namespace GARRERIA.POSReport.Pos
{
    [Serializable]
    public class Rpt_PosShift : GARRERIAReport
    {
        public Rpt_PosShift(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            // The range is applied to SHIFT_DATE, not to a transaction date. FilterString is
            // inserted as raw SQL and must name columns of POS_SHIFT_VIEW.
            string sql = "select POS_SHIFT_VIEW.* from POS_SHIFT_VIEW where " + FilterString
                            + " and SHIFT_DATE >= " + GARRERIAMain.BuildParameterName("DAY_START") + " and SHIFT_DATE <= " + GARRERIAMain.BuildParameterName("DAY_END");
            DbCommand ts = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_START", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(ts, DataSet, Template_Table_Tmp);
        }

        public override void DrillDown(DataRow row)
        {
            if (this.Print_Style == "DETAIL")
            {
                // Reads TRAN_ID and PR_KEY_CTU from the clicked row, so both must be among the
                // view's columns.
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
        }
    }
}

/*
 * Loads sale rows dated within the report period into the template table and adds a REMAIN_DAYS
 * column: the days from the period's last day to each row's expiry date. It is left empty when no
 * expiry date is recorded. DrillDown opens a row's source transaction, but only in the DETAIL
 * print style.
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
    public class Rpt_PosSale : GARRERIAReport
    {
        public Rpt_PosSale(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            // FilterString is inserted as raw SQL ahead of the date range, so it must be a full
            // condition over sale_view's columns.
            string sql = "select * from sale_view  where " + FilterString
                            + " and tran_date >= " + GARRERIAMain.BuildParameterName("DAY_START") + " and tran_date <= " + GARRERIAMain.BuildParameterName("DAY_END");
            DbCommand ts = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_START", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(ts, DataSet, Template_Table_Tmp);
            // The default of 0 is overwritten on every row by the loop below. Rows without an
            // expiry date end up DBNull, not 0.
            DataColumn col_need = new DataColumn("REMAIN_DAYS", Type.GetType("System.Int32"));
            col_need.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col_need);
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // A NULL EXPIRED_DATE leaves the value empty. Expired goods give negative values.
                // For example, expiry on the 20th with a period ending on the 18th gives 2.
                dr["REMAIN_DAYS"] = dr["EXPIRED_DATE"] == DBNull.Value ? DBNull.Value : (((DateTime)dr["EXPIRED_DATE"]).Date - ReportPeriod.DayEnd.Date).Days;
                dr.EndEdit();
            }
            // Accepts the computed values so the table holds no pending modifications.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        public override void DrillDown(DataRow row)
        {
            // In other print styles a drill-down has no effect.
            if (this.Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
        }
    }
} 

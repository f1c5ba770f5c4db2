/*
 * Loads warehouse_view_extra rows of one Issue_Receive kind for the report period and counts their
 * distinct transaction numbers. GetPara returns that count formatted with the system thousand and
 * decimal symbols. CalculateReport must run before GetPara for the count to be filled, and until
 * then it is 0.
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
    public class Rpt_WarehouseJournal_Extra : GARRERIAReport
    {
        private string mIssueReceive;
        private decimal mTranNoCount = 0;
        private string thousandsymbol;
        private string decimalsymbol;
        public Rpt_WarehouseJournal_Extra(string ma_baocao, GARRERIAMain garreriaMain, string issuereceive) : base(ma_baocao, garreriaMain)
        {
            this.mIssueReceive = issuereceive;
            // Blank system settings fall back to a space for thousands and a comma for decimals.
            thousandsymbol = this.GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (thousandsymbol == "") { thousandsymbol = " "; }
            decimalsymbol = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (decimalsymbol == "") { decimalsymbol = ","; }
        }
        public override void CalculateReport()
        {
            string strsql = "select * from warehouse_view_extra "
                + " where Issue_Receive='" + (this.mIssueReceive ?? string.Empty).Replace("'", "''") + "' and " + this.FilterString + " and tran_date >= " +
                       Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);


            // Each distinct TRAN_NO contributes 1, so the sum is the number of distinct
            // transaction numbers; with no matching rows the SUM is NULL.
            strsql = "SELECT sum(COUNT_tran) FROM (select DISTINCT TRAN_NO, 1 AS COUNT_tran from warehouse_view_extra "
                + "where Issue_Receive='" + (this.mIssueReceive ?? string.Empty).Replace("'", "''") + "' and " + this.FilterString + " and tran_date >= " +
                       Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + ")  TRAN_NO_V";

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            object countTran = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // A null or DBNull result becomes 0 instead of reaching the conversion.
            if (countTran != null && countTran != DBNull.Value)
                mTranNoCount = Convert.ToDecimal(countTran);
            else
                mTranNoCount = 0;
        }
        public override string GetPara(string para)
        {
            // The name is matched case-insensitively after trimming; only TRAN_NO_COUNT is
            // recognised, and every other name returns null.
            string _Para = para.ToUpper().Trim();
            if (_Para == "TRAN_NO_COUNT")
            {
                return Functions.ConvertToString(mTranNoCount, decimalsymbol, thousandsymbol); ;
            }
            else
            {
                return null;
            }
        }
    }

}

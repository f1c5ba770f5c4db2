/*
 * Loads every TRANSACTION_REGISTER row that matches the report's filter and falls within the
 * report period into the report's data set, under its temporary template table.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Ledger
{
    [Serializable]
    public class Rpt_SdkCtgs : GARRERIAReport
    {
        public Rpt_SdkCtgs(String ma_baocao, GARRERIAMain esoftMain)
            : base(ma_baocao, esoftMain)
        {

        }

        #region GARRERIAReport Interface Members

        public override void CalculateReport()
        {
            StringBuilder SqlStringCommand = new StringBuilder();
            SqlStringCommand.Append("select * ");
            SqlStringCommand.Append("from TRANSACTION_REGISTER ");
            SqlStringCommand.Append("where ");
            // FilterString must be a non-empty SQL condition, because it sits directly between
            // where and the first AND.
            SqlStringCommand.Append(FilterString + " ");
            // Both date bounds are inclusive, so rows dated on DayStart or DayEnd are kept; the
            // value from Functions.ParseDate is appended directly into the SQL text.
            SqlStringCommand.Append("AND REGISTER_DATE  >= " + Functions.ParseDate(ReportPeriod.DayStart) + " ");
            SqlStringCommand.Append("AND REGISTER_DATE  <= " + Functions.ParseDate(ReportPeriod.DayEnd));

            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlStringCommand.ToString());
            GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, Template_Table_Tmp);
        }

        #endregion
    }
}

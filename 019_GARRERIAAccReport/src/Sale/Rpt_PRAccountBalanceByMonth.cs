/*
 * Splits the report period into month slices, runs the account balance report on each slice with
 * the same filter, and stacks all their rows into one temporary table. Each slice's result is
 * copied and given a MONTH label column, then either becomes the table or has its rows appended.
 * FilterString and ReportPeriod are read when CalculateReport runs.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
namespace GARRERIA.AccReport.Sale
{
    [Serializable()]
    public class Rpt_PRAccountBalanceByMonth : GARRERIAReport
    {
        #region Constructors
        public Rpt_PRAccountBalanceByMonth(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) { }
        #endregion
        #region Methods
        public override void CalculateReport()
        {
            // Month count between start and end, inclusive of zero: months 1 to 3 of one year give
            // 2, so i runs 0, 1, 2.
            int maxMonth = ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12 - ReportPeriod.DayStart.Month - ReportPeriod.DayStart.Year * 12;
            for (int i = 0; i <= maxMonth; i++)
            {
                // Label is the one-based slice number padded to two digits, then month name and
                // year, e.g. i = 0 gives a "01. " prefix.
                string MONTH = System.Convert.ToString(i + 1).PadLeft(2, '0')+ ". " + Base.Systems.ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;
                // Each month spans from its first day offset from DayStart to the day before the
                // next month's offset, so the end is the last day of that month when DayStart is a
                // month's first day; the end never goes past DayEnd.
                if (ReportPeriod.DayStart.AddMonths(i) > ReportPeriod.DayEnd) break;
                DateTime monthEnd = ReportPeriod.DayStart.AddMonths(i + 1).AddDays(-1);
                if (monthEnd > ReportPeriod.DayEnd) monthEnd = ReportPeriod.DayEnd;
                ReportPeriod reportPeriod = new ReportPeriod(MONTH, GARRERIAMain.DayStartOfFirstYear, ReportPeriod.DayStart.AddMonths(i), monthEnd, GARRERIAMain.DayStartOfCurrentYear);
                GARRERIAReport report = new Rpt_PRAccountBalance("RPT_PRACCOUNTBALANCE", GARRERIAMain);
                report.FilterString = FilterString;
                report.ReportPeriod = reportPeriod;
                report.CalculateReport();
                // The copy is needed because a DataTable can belong to only one DataSet.
                DataTable tmpTable = report.DataSet.Tables[report.Template_Table_Tmp].Copy();
                tmpTable.TableName = Template_Table_Tmp;
                DataColumn dcMONTH = new DataColumn("MONTH", Type.GetType("System.String"));
                // DefaultValue fills the new column in every row already in the copy.
                dcMONTH.DefaultValue = reportPeriod.ReportPeriodName;
                tmpTable.Columns.Add(dcMONTH);
                // The first slice supplies the table itself; later slices copy values
                // positionally, relying on identical column order.
                if (DataSet.Tables[Template_Table_Tmp] == null) DataSet.Tables.Add(tmpTable);
                else
                {
                    foreach (DataRow row in tmpTable.Rows)
                    {
                        DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();
                        dr.ItemArray = (object[])row.ItemArray.Clone();
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
                    }
                }
            }
        }
        #endregion
        #region Fields
        string fieldlist = string.Empty;
        #endregion
    }
}

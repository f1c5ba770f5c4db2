/*
 * Loads into the report's temporary table every PRINTS_VIEW row with ISSUE_RECEIVE 'X' dated
 * within the report period, narrowed by the user's filter and limited to the four listed export
 * types.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness;
namespace GARRERIA.AccReport.Prints
{
	[Serializable()]
	public class Rpt_BCTHHHMCD:GARRERIAReport
	{
		public Rpt_BCTHHHMCD(string report_id,GARRERIAMain ftsmain):base(report_id,ftsmain)
		{
		}
		public override void CalculateReport()
		{
			DbCommand cmd;
			string sql;
			
			sql=" SELECT * FROM PRINTS_VIEW WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + 
				" AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
				" AND " + this.FilterString +
				" AND EXPORT_TYPE_ID IN ('HONG','HUY','DOI','MAT')";
			cmd=GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
			// Resets the loaded rows to Unchanged, so no pending added-row state is carried into
			// later use of the table.
			DataSet.Tables[Template_Table_Tmp].AcceptChanges();

		}
	}
}

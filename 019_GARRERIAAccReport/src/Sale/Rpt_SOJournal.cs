/*
 * Loads sales order journal rows from SO_VIEW for the report period and the user filter into the
 * report's temporary table, and opens the source transaction when a row is drilled into in detail
 * style.
 */
using System;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

namespace GARRERIA.AccReport.Sale
{
[Serializable]
public class Rpt_SOJournal:GARRERIAReport
{
	public Rpt_SOJournal(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) {}
	public override void CalculateReport()
	{
		// FilterString comes straight after where, so it must be a non-empty condition; both date
		// bounds are inclusive.
		string sql = "select SO_VIEW.* from SO_VIEW  where "+ FilterString + " and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) ;
		
		DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
		GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.Template_Table_Tmp);
	}
	public override void DrillDown(DataRow row)
	{
		if (Print_Style == "DETAIL")
		{
			GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(),row["PR_KEY_CTU"]);
		}
	}
}
}

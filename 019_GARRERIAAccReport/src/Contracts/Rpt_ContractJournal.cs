/*
 * Loads the contracts of one type whose contract date lies in the report period into the report's
 * template table. The constructor stores the type, and CalculateReport joins it with the inherited
 * filter and the period bounds in one query.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using System.Data.Common;

namespace GARRERIA.AccReport.Contracts
{
	[Serializable]
	public class Rpt_ContractJournal : GARRERIAReport
	{
		private string mContractType;
		public Rpt_ContractJournal(string ma_baocao,GARRERIAMain garreriaMain,string contracttype)
			: base(ma_baocao,garreriaMain)
		{
			mContractType=contracttype;
		}
		public override void CalculateReport()
		{
			string strSQL;
			DbCommand cmd;
			strSQL="select contract_view.* from contract_view "
					+ " where CONTRACT_TYPE=@CONTRACT_TYPE AND " + FilterString
					+ " and contract_date >= " +Functions.ParseDate(this.ReportPeriod.DayStart)
					+ " and contract_date <= " +Functions.ParseDate(this.ReportPeriod.DayEnd);
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			// The type goes in as a parameter and not as query text. A null type is sent as an
			// empty string, so only rows whose CONTRACT_TYPE equals that value match.
			GARRERIAMain.DbMain.AddInParameter(cmd,"@CONTRACT_TYPE",DbType.String,mContractType ?? string.Empty);
			GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,Template_Table_Tmp);				
		}
	}
}

// Names that Rpt_Billing.cs read as Job_StatementTable.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Job_StatementTable
	{
		public const string STATEMENT_DATE_FLD = "";
	}
}

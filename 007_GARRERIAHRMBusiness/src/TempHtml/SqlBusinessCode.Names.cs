// Names that Rpt_Emai_Hr_Employee_Tardiness_Leave_Early.cs read as SqlBusinessCode.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SqlBusinessCode
	{
		public const string Rpt_Emai_Hr_Employee_Tardiness_Leave_Early_List = "Rpt_Emai_Hr_Employee_Tardiness_Leave_Early_List";
	}
}

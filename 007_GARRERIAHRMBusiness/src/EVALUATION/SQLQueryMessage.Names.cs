// Names that Hr_Setup_Employee_KPI.cs read as SQLQueryMessage.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class SQLQueryMessage
	{
		public const string EmptyDataQuery = "";
	}
}

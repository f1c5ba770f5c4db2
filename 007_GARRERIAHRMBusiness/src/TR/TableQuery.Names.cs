// Names that Job_Statement_List.cs read as TableQuery.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class TableQuery
	{
		public const string Client = "Client";
		public const string Fund_Type = "Fund_Type";
		public const string Job_Statement_Detail = "";
		public const string Job_Statement_List = "";
		public const string Master_Project = "Master_Project";
		public const string Phase = "Phase";
		public const string User = "User";
	}
}

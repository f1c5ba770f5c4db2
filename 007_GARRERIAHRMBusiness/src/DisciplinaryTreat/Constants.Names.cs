// Names that Dt_Violator_Rewards.cs read as Constants.X.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	internal static partial class Constants
	{
		public const string Dm_Departments = "Dm_Departments";
		public const string Dm_Punishment_Status = "Dm_Punishment_Status";
		public const string Dm_Reasons = "Dm_Reasons";
		public const string FORIEGN_KEY = "FORIEGN_KEY";
		public const string QUERY_All_RECORDS = "";
		public const string colDepartmentName = "colDepartmentName";
		public const string colId = "colId";
		public const string colReasonName = "colReasonName";
		public const string tbDt_Violator_Rewards = "tbDt_Violator_Rewards";
	}
}

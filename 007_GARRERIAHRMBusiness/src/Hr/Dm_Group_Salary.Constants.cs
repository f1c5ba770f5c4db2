// The names that Dm_Group_Salary.cs reads as Constants.X: its own table, the salary-type table it loads
// beside it, and the filter it loads that table with.
namespace GARRERIA.HRMBusiness.HR
{
	public partial class Dm_Group_Salary
	{
		private static class Constants
		{
			public const string DM_GROUP_SALARY = "Dm_Group_Salary";
			public const string DM_GROUP_SALARY_TYPE = "Dm_Group_Salary_Type";
		}
	}
}

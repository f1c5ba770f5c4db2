// Names that Dm_Project_Class.cs, Dm_Project_Expense_Plan.cs read as GARRERIALib.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class GARRERIALib
	{
		public static class FieldProperty
		{
			public const string UserCreate = "UserCreate";
			public const string UserModify = "UserModify";
		}
	}
}

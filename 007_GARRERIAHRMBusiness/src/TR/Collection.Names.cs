// Names that Pm_Personnel_Relationship.cs read as Collection.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Collection
	{
		public static class Pm_Emp
		{
			public const string EMP_KEY = "EMP_KEY";
		}
		public static class Pm_Emp_Relationship
		{
			public const string Dob = "Dob";
			public const string Fullname = "Fullname";
			public const string Gender = "Gender";
			public const string Job = "Job";
			public const string Passport = "Passport";
		}
	}
}

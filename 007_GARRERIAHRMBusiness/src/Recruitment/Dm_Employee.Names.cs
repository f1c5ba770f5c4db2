// Names that Hr_Recruitment_New_Manager.cs read as Dm_Employee.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Dm_Employee
	{
		public const string __TABLE = "Dm_Employee";
		public static class Fields
		{
			public const string Display_Name = "Display_Name";
			public const string FState = "FState";
		}
	}
}

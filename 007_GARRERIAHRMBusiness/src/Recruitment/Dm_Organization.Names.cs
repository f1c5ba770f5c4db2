// Names that Hr_Recruitment_New_Manager.cs read as Dm_Organization.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Dm_Organization
	{
		public const string __TABLE = "Dm_Organization";
		public static class Fields
		{
			public const string FState = "FState";
			public const string Org_Code = "Org_Code";
			public const string User_Id = "User_Id";
		}
	}
}

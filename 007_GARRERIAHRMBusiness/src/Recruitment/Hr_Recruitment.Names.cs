// Names that Hr_Recruitment_New_Manager.cs read as Hr_Recruitment.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Recruitment
	{
		public static class Fields
		{
			public const string Application_Type = "Application_Type";
			public const string Company_Id = "Company_Id";
			public const string Create_Date = "Create_Date";
			public const string Creator = "Creator";
			public const string Local_Creator = "Local_Creator";
			public const string Local_Modifier = "Local_Modifier";
			public const string Modified_Date = "Modified_Date";
			public const string Modifier = "Modifier";
			public const string Tran_Id = "Tran_Id";
		}
	}
}

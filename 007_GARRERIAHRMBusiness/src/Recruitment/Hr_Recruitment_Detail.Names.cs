// Names that Hr_Recruitment_New_Manager.cs read as Hr_Recruitment_Detail.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Recruitment_Detail
	{
		public static class Fields
		{
			public const string Create_Date = "Create_Date";
			public const string Creator = "Creator";
			public const string Local_Creator = "Local_Creator";
			public const string Local_Modifier = "Local_Modifier";
			public const string Modified_Date = "Modified_Date";
			public const string Modifier = "Modifier";
			public const string Position_Id = "Position_Id";
			public const string Tran_Id = "Tran_Id";
		}
	}
}

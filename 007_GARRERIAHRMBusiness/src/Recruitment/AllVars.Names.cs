// Names that Hr_Candidates_Info.cs read as AllVars.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class AllVars
	{
		public static class GLOBAL_VAR
		{
			public const string AGE_OF_WORKER = "AGE_OF_WORKER";
			public const string IS_CONVERT_NAME_COMMON = "IS_CONVERT_NAME_COMMON";
		}
	}
}

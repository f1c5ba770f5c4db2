// Names that Hr_Recruitment_New_Manager.cs read as Properties.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Properties
	{
		public static class Resources
		{
			public const string Hr_Recruitment_GetRateOfPositionNotExpired = "Hr_Recruitment_GetRateOfPositionNotExpired";
			public const string Hr_Recruitment_GetRateOfPositionNotExpired_v2 = "Hr_Recruitment_GetRateOfPositionNotExpired_v2";
		}
	}
}

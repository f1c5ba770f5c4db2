// Names that TimeSheet_2.cs read as SystemConfig.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class SystemConfig
	{
		public static class User
		{
			public const string IsAdmin = "IsAdmin";
		}
	}
}

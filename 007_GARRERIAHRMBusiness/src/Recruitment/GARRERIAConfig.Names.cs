// Names that Dm_Recruitment_Round.cs read as GARRERIAConfig.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class GARRERIAConfig
	{
		public const int GARRERIA_FIRST_ROW = 0;
		public const int GARRERIA_ROW_ADD = 0;
	}
}

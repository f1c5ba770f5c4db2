// Names that Hr_Recruitment_New_Manager.cs read as GARRERIAErrors.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class GARRERIAErrors
	{
		public const string INSERT_DUPLICATED_1KEYID_VALUE = "INSERT_DUPLICATED_1KEYID_VALUE";
	}
}

// Names that As_Asset_Warranty.cs read as End_User.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class End_User
	{
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EMPLOYEE_ID_MNG = "EMPLOYEE_ID_MNG";
		public const string PR_KEY_EMPLOYEE = "PR_KEY_EMPLOYEE";
		public const string USER_ID = "USER_ID";
	}
}

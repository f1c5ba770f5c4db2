// Names that Hr_Building_Provider_Manager.cs read as ErrorCode.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class ErrorCode
	{
		public const string INVALID_ORG_ID = "INVALID_ORG_ID";
		public const string SQLERR_CHECK_DUPLICATE_NODATE = "";
	}
}

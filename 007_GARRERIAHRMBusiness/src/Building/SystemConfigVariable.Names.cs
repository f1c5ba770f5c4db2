// Names that Hr_Building_Manager.cs read as SystemConfigVariable.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class SystemConfigVariable
	{
		public const string ALLOW_APPROVAL_PROCESS = "ALLOW_APPROVAL_PROCESS";
		public const string CAN_EDIT_OTHER_ORGANIZATION = "CAN_EDIT_OTHER_ORGANIZATION";
		public const string TRANNO_TEMP_PREFIX = "TRANNO_TEMP_PREFIX";
		public const string UPDATE_DATA_VIA_SERVER = "UPDATE_DATA_VIA_SERVER";
	}
}

// Names that Hr_Employee_Check.cs read as SystemData.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class SystemData
	{
		public const string CLIENT_MACHINE_NAME_FLD = "CLIENT_MACHINE_NAME_FLD";
		public const string SYSTEM_USER_ID_FLD = "SYSTEM_USER_ID_FLD";
	}
}

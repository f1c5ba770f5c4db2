// Names that Asm_Rotation_Manager.cs read as SystemVariable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class SystemVariable
	{
		public const string EMPLOYEEID = "EMPLOYEEID";
		public const string PROR_ORGANIZATION_ID = "PROR_ORGANIZATION_ID";
	}
}

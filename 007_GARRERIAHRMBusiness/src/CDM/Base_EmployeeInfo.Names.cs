// Names that Cd_Rq_Declaration.cs read as Base_EmployeeInfo.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class Base_EmployeeInfo
	{
		public const string C_TFL_Collaborator = "C_TFL_Collaborator";
		public const string C_TFL_EmployeeId = "C_TFL_EmployeeId";
		public const string C_TFL_Working = "C_TFL_Working";
	}
}

// Names that Cd_Rq_Declaration.cs read as Declaration_Detail.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class Declaration_Detail
	{
		public const string C_TFL_Employee_Id = "C_TFL_Employee_Id";
	}
}

// Names that Cd_Rq_Declaration.cs read as Dependent.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class Dependent
	{
		public const string C_SPSelectAll = "C_SPSelectAll";
	}
}

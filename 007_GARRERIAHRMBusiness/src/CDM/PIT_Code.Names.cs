// Names that Cd_Rq_Declaration.cs read as PIT_Code.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class PIT_Code
	{
		public const string C_SPSelectAll = "C_SPSelectAll";
	}
}

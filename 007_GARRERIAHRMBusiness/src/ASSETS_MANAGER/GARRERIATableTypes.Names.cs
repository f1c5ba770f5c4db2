// Names that Asm_Purchase_Summary.cs read as GARRERIATableTypes.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class GARRERIATableTypes
	{
		public const string DEPARTMENT = "DEPARTMENT";
		public const string DMNV = "DMNV";
	}
}

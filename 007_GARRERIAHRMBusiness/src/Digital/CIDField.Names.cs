// Names that Dg_Import_Scheme_Detail.cs, Dg_Mapping_Valve.cs read as CIDField.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class CIDField
	{
		public const string IDFIELD = "IDFIELD";
	}
}

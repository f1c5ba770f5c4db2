// Names that Dg_Import_Scheme_Detail.cs, Dg_Mapping_Valve.cs read as CFieldName.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class CFieldName
	{
		public const string DESCRIPTION = "";
	}
}

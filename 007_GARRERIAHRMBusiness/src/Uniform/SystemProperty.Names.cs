// Names that Hr_Uniform_Exchange.cs read as SystemProperty.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class SystemProperty
	{
		public const string ORGANIZATION_ID_OF_HO = "ORGANIZATION_ID_OF_HO";
	}
}

// Names that Hr_Assets.cs read as GARRERIAParamCollection.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GARRERIAParamCollection
	{
		public const string PARAM_ORG_ID = "PARAM_ORG_ID";
	}
}

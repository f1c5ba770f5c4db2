// Names that As_Asset_Warranty.cs read as Prop_As_Assets_Defination.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Prop_As_Assets_Defination
	{
		public const string ORG_ID = "ORG_ID";
	}
}

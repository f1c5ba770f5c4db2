// Names that As_Asset_Warranty.cs read as Pr_Field.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Pr_Field
	{
		public const string CATEGORY_TRANSACTION = "CATEGORY_TRANSACTION";
	}
}

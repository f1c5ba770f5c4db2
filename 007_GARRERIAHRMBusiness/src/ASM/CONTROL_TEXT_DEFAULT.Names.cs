// Names that As_Asset_Depreciation.cs read as CONTROL_TEXT_DEFAULT.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class CONTROL_TEXT_DEFAULT
	{
		public const int Decimal_Maxlength = 0;
	}
}

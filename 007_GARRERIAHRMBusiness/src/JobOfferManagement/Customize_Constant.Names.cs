// Names that Step_Position.cs read as Customize_Constant.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Customize_Constant
	{
		public const int VALUE_0 = 0;
	}
}

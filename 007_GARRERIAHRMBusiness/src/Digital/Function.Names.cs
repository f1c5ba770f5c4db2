// The message id that Dg_Export_Items.cs throws as Function.Constant.X (the id is its own name).
namespace GARRERIA.HRMBusiness.Digital
{
	internal static class Function
	{
		internal static class Constant
		{
			public const string RULE_NOT_BLANK = "RULE_NOT_BLANK";
		}
	}
}

// Names that Qs_Test_Answered.cs read as AdditionalConstant.X.
namespace GARRERIA.HRMBusiness.Question
{
	internal static partial class AdditionalConstant
	{
		public const string Execute_data = "Execute_data";
		public const string Execute_fr = "Execute_fr";
	}
}

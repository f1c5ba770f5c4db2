// Names that Asm_Dm_Maker.cs read as BusinessConstant.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class BusinessConstant
	{
		public static class Data_TrueFalse_Text
		{
			public const string Text_True = "Text_True";
		}
		public static class Data_YesNo_Number
		{
			public const string Number_No = "Number_No";
			public const string Number_Yes = "Number_Yes";
		}
	}
}

// Names that Asm_Mt_Config_Detail.cs read as CommandText.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class CommandText
	{
		public const string EQUAL = "EQUAL";
		public const string IN = "";
		public const string LeftRoundBracket = "LeftRoundBracket";
		public const string RightRoundBracket = "RightRoundBracket";
		public const string USING = "USING";
	}
}

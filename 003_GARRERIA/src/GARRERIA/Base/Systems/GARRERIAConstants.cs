namespace GARRERIA.Base.Systems
{
	/// <summary>The fonts of the Laotian and Japanese texts: those of GARRERIAConstant.</summary>
	public static partial class GARRERIAConstants
	{
		public const string FONT_NAME_LAOS = GARRERIA.Base.Utilities.GARRERIAConstant.LAOS_FONT;
		public const string FONT_NAME_JAPAN = GARRERIA.Base.Utilities.GARRERIAConstant.JAPANESE_FONT;
	}
}

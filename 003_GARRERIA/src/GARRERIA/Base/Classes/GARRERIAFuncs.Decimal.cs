namespace GARRERIA.Base.Classes
{
	public static partial class GARRERIAFuncs
	{
		/// <summary>Starts a decimal counter at zero.</summary>
		public static void CReplace_DC(ref decimal value)
		{
			value = 0m;
		}
	}
}

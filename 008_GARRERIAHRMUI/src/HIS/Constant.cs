namespace GARRERIA.HRMUI.HIS
{
	/// <summary>
	/// Characters the HIS reports build their SQL with (Rpt_His_Rate_Hr).
	/// </summary>
	internal static class Constant
	{
		internal const char ApostropheChar = '\'';
	}
}

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// The keys an editor sends to move on: Enter moves to the next control as Tab does.
	/// </summary>
	internal static class HelpForm
	{
		internal const string CHAR_kTAB = "{TAB}";
	}
}

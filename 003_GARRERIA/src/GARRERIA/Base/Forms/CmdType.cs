namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// How a table load's statement is given: as the text of the statement.
	/// </summary>
	internal static class CmdType
	{
		internal const string Text = "";
	}
}

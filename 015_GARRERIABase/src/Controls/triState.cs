namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Answer of a "save the changes?" check: True saved, None had nothing to save, False was
	/// cancelled by the user.
	/// </summary>
	public enum triState
	{
		False,
		True,
		None,
	}
}

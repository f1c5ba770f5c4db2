namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Bound of a number field (the callers only cast to it).
	/// </summary>
	public class NumberLimit
	{
	}
}

namespace GARRERIA.HRMBusiness.Training
{
	/// <summary>
	/// Text comparison the training reports read as UtilityCollection.Equals.
	/// </summary>
	internal static class UtilityCollection
	{
		internal static new bool Equals(object first, object second)
		{
			return string.Equals(first == null ? null : first.ToString(), second == null ? null : second.ToString());
		}
	}
}

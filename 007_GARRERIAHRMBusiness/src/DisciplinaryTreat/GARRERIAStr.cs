namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	/// <summary>
	/// Text comparison the disciplinary reports read as GARRERIAStr.Equals.
	/// </summary>
	internal static class GARRERIAStr
	{
		internal static new bool Equals(object first, object second)
		{
			return string.Equals(first == null ? null : first.ToString(), second == null ? null : second.ToString());
		}
	}
}

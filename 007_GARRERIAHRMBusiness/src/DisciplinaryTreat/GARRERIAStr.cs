namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	/// <summary>
	/// Text comparison the disciplinary reports read as GARRERIAStr.Equals, and the joining of
	/// the date text's pieces (GARRERIAStr.Merge).
	/// </summary>
	internal static class GARRERIAStr
	{
		internal static string Merge(string[] values)
		{
			return string.Concat(values);
		}

		internal static new bool Equals(object first, object second)
		{
			return string.Equals(first == null ? null : first.ToString(), second == null ? null : second.ToString());
		}
	}
}

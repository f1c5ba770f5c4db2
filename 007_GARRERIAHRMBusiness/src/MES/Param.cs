namespace GARRERIA.HRMBusiness.MES
{
	/// <summary>
	/// Param.GetBoolean(key) reads a flag of the MES settings by key ("Column.IsPrimaryKey"). The
	/// settings are not in the source tree: like a packed number, a flag reads as false.
	/// </summary>
	internal static class Param
	{
		internal static bool GetBoolean(string key)
		{
			return false;
		}
	}
}

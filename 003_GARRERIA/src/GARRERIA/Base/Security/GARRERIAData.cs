namespace GARRERIA.Base.Security
{
	/// <summary>The DataSet table of the user groups the permission screens read.</summary>
	public static class GARRERIAData
	{
		public static class BaseTable
		{
			public const string NameSecUserGroup = "SEC_USER_GROUP";
		}
	}
}

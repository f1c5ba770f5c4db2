namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Column names of the default-values form, each the name it states.
	/// </summary>
	public static partial class GARRERIAColumnNames
	{
		public const string AMD_USER_ID = "AMD_USER_ID";
		public const string COL_NAME = "COL_NAME";
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string TABLE_NAME = "TABLE_NAME";
		public const string TRANS_ID = "TRANS_ID";
	}
}

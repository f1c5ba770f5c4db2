namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Table and columns of the translated messages that ResourceManager reads and adds on the
	/// web path: one value column per language.
	/// </summary>
	internal static class SYS_MessagesTable
	{
		internal const string TABLE_NAME = "SYS_MESSAGES";
		internal const string ID = "ID";
		internal const string RESOURCEKEY = "RESOURCE_KEY";
		internal const string RESOURCEVALUE = "RESOURCE_VALUE";
		internal const string RESOURCEVALUEVIE = "RESOURCE_VALUE_VIE";
		internal const string RESOURCEVALUEKOR = "RESOURCE_VALUE_KOR";
		internal const string RESOURCEVALUEJAP = "RESOURCE_VALUE_JAP";
		internal const string RESOURCEVALUECHN = "RESOURCE_VALUE_CHN";
		internal const string RESOURCEVALUEOTHER = "RESOURCE_VALUE_OTHER";
	}
}

namespace GARRERIA.Base.Business
{
	/// <summary>
	/// Table SYS_SERVER_FILE and its column names; IS_KEY, the flag its columns are declared with, is not in the source tree (0).
	/// </summary>
	public static partial class Sys_Server_File_Constant
	{
		public const string EXT_NAME = "EXT_NAME";
		public const string FILENAME = "FILENAME";
		public const string ID = "ID";
		public const string IS_FOLDER = "IS_FOLDER";
		public static readonly int IS_KEY;
		public const string NAME = "NAME";
		public const string PARENT_FOLDER = "PARENT_FOLDER";
		public const string TABLE_NAME = "SYS_SERVER_FILE";
		public const string TYPE = "TYPE";
	}
}

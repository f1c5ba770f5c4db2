// Names that Sys_Templates_Config_Web.cs read as SysTableInfo.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SysTableInfo
	{
		public static class Sys_Templates_Config_Web
		{
			public const string Address = "Address";
			public const string Email = "Email";
			public const string Favicon = "Favicon";
			public const string Fax = "Fax";
			public const string Homepage = "Homepage";
			public const string ID = "ID";
			public const string Introduce = "Introduce";
			public const string TableName = "Sys_Templates_Config_Web";
			public const string Tel = "Tel";
			public const string Template = "Template";
			public const string Title = "Title";
		}
		public static class TableKey
		{
			public const string ID = "ID";
		}
	}
}

// Names that TemplateHtm.cs read as GARRERIADatasetTypeGlobal.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class GARRERIADatasetTypeGlobal
	{
		public const string DB_DOUBLE = "DB_DOUBLE";
		public const string DB_INT64 = "DB_INT64";
		public const string DB_STRING = "DB_STRING";
	}
}

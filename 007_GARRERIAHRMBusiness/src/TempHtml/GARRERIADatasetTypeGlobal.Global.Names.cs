// Names that TemplateHtm.cs read as GARRERIA.Global.GARRERIADatasetTypeGlobal.X.
namespace GARRERIA.Global
{
	internal static partial class GARRERIADatasetTypeGlobal
	{
		public const string DB_DOUBLE = "DB_DOUBLE";
		public const string DB_INT64 = "DB_INT64";
	}
}

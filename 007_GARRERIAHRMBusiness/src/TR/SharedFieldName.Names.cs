// Names that Pm_Personnel_Relationship.cs read as SharedFieldName.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class SharedFieldName
	{
		public const string CATEGORY_KEY = "CATEGORY_KEY";
		public const string DESCRIPTION = "";
		public const string FILE = "FILE";
		public const string POSITION = "POSITION";
		public const string PR_KEY = "PR_KEY";
	}
}

// Names that Pm_Personnel_Relationship.cs, ProjectStatus.cs read as FieldName.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class FieldName
	{
		public const string FROM_DATE = "FROM_DATE";
		public const string ID = "ID";
		public const string NAME = "NAME";
		public const string PR_KEY = "PR_KEY";
		public const string RELATIONSHIP_STATUS = "RELATIONSHIP_STATUS";
		public const string ROLE_TYPE = "ROLE_TYPE";
		public const string TO_DATE = "TO_DATE";
	}
}

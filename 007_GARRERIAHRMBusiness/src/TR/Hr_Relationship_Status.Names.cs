// Names that Pm_Personnel_Relationship.cs read as Hr_Relationship_Status.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Hr_Relationship_Status
	{
		public const string RelationshipStatus = "RelationshipStatus";
		public const string TableName = "Hr_Relationship_Status";
	}
}

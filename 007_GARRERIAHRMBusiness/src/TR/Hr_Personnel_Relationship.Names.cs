// Names that Pm_Personnel_Relationship.cs read as Hr_Personnel_Relationship.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Hr_Personnel_Relationship
	{
		public const string TableName = "Hr_Personnel_Relationship";
	}
}

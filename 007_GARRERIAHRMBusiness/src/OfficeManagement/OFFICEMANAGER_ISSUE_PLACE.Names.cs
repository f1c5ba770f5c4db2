// Names that Dm_Issue_Place.cs read as OFFICEMANAGER_ISSUE_PLACE.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class OFFICEMANAGER_ISSUE_PLACE
	{
		public const string CODE_COLUMN = "CODE_COLUMN";
		public const string NAME_COLUMN = "NAME_COLUMN";
	}
}

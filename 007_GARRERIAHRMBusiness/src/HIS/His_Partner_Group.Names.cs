// Names that His_Partner_Rate.cs read as His_Partner_Group.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class His_Partner_Group
	{
		public const string TABLE_NAME = "His_Partner_Group";
	}
}

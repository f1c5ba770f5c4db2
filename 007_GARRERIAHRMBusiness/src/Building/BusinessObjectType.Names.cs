// Names that Hr_Building_Manager.cs read as BusinessObjectType.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class BusinessObjectType
	{
		public const string HR_BUILDING = "HR_BUILDING";
	}
}

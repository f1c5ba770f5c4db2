// Names that Hr_Building_Pay_Ground.cs read as Hr_Building_MyTableNames.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class Hr_Building_MyTableNames
	{
		public const string HR_BUILDING_PAY_GROUND = "HR_BUILDING_PAY_GROUND";
	}
}

// Names that Hr_Building_Pay_Ground.cs read as Hr_Building_MyMenu.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class Hr_Building_MyMenu
	{
		public const string IsWriteAccountingHr_Building_Pay_Ground = "IsWriteAccountingHr_Building_Pay_Ground";
		public const string IsWriteAccountingHr_Building_Pay_GroundDW = "IsWriteAccountingHr_Building_Pay_GroundDW";
	}
}

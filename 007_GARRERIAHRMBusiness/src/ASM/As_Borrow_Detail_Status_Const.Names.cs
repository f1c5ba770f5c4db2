// Names that As_Rotation_Assets_Status.cs read as As_Borrow_Detail_Status_Const.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class As_Borrow_Detail_Status_Const
	{
		public const string ID = "ID";
		public const string NAME = "NAME";
		public const string TABLE_NAME = "As_Borrow_Detail_Status_Const";
	}
}

// Flags that FrmDm_Group_Uniform_List and FrmDm_Group_Uniform_EditList read as Constant.X; the code
// holds no values for them: each is 0 (off).
namespace GARRERIA.ShareUI.Acc
{
	internal static partial class Constant
	{
		public const int AccShowFooter = 0;
		public const int ColumnIsEnabled = 0;
		public const int ColumnIsVisible = 0;
		public const int Demo = 0;
	}
}

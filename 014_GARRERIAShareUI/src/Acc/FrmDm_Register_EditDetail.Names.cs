namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// The drop-down width FrmDm_Register_EditDetail gives its register-type combo
	/// (TbControlWidth.cbxControlWidthWhs); the code sets none, so it is 0 (the control's own width).
	/// </summary>
	internal static class TbControlWidth
	{
		public const int cbxControlWidthWhs = 0;
	}
}

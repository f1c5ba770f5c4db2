namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Client settings FrmDm_Account_EditDetail reads: whether the account object starts empty (a
	/// user-defined account type) and whether the header texts are upper-cased. The code sets
	/// neither; both are off.
	/// </summary>
	internal static class AppClientGlobal
	{
		public static bool IsUserDefinedType;
		public static bool IsUpperCase;
	}
}

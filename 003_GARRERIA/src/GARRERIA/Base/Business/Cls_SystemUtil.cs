namespace GARRERIA.Base.Business
{
	/// <summary>
	/// The separator of the organisation path lists: not in the source tree (empty).
	/// </summary>
	public static partial class Cls_SystemUtil
	{
		public static readonly char DiviceChar;
		public static readonly string DiviceString = string.Empty;
	}
}

using System.Data;

namespace GARRERIA.Base.Utilities
{
	public static partial class GARRERIAConst
	{
		/// <summary>The parameter type of a text value.</summary>
		public const DbType Text = DbType.String;
	}
}

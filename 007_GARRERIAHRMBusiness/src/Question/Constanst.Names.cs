// Names that Qs_Test_Result.cs read as GARRERIA.Base.Classes.Constanst.X.
namespace GARRERIA.Base.Classes
{
	internal static partial class Constanst
	{
		public static class CustomerType
		{
			public const int CustomerUser = 0;
		}
	}
}

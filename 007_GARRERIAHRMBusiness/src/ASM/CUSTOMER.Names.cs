// Names that As_Assets_Temp.cs read as GARRERIA.Base.CUSTOMER.X.
namespace GARRERIA.Base
{
	internal static partial class CUSTOMER
	{
		public const string Priretro = "Priretro";
		public const string TELRODEX = "TELRODEX";
	}
}

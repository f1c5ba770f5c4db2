// Names that Mes_Po.cs read as Structs.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class Structs
	{
		public const string EmptyData = "EmptyData";
	}
}

// Names that Mes_Po_Plan.cs read as GARRERIACustomer.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class GARRERIACustomer
	{
		public const int VALRARIX = 0;
	}
}

// Names that Hr_Employee_Kpi.cs read as GARRERIACustomerCollection.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GARRERIACustomerCollection
	{
		public const int NORVALOR = 0;
	}
}

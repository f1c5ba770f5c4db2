// Names that MELTETIX_Customer_Card.cs read as P_EMPLOYEE.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class P_EMPLOYEE
	{
	}
}

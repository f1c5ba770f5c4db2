// Names that MELTETIX_Customer_Card.cs reads as P_EMPLOYEE.X (see D_CH.Names.cs).
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal sealed class P_EMPLOYEE : MeltetixLookupTables
	{
	}
}

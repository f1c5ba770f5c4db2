// The lookup tables MELTETIX_Customer_Card.cs reads as D_CH.D_CH and P_EMPLOYEE.P_EMPLOYEE (table names:
// DataSet.Tables.IndexOf, LoadLocalizedTable). A class cannot declare a member of its own name, so each
// name class takes the table names from MeltetixLookupTables.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal class MeltetixLookupTables
	{
		public const string D_CH = "D_CH";
		public const string P_EMPLOYEE = "P_EMPLOYEE";
	}

	internal sealed class D_CH : MeltetixLookupTables
	{
	}
}

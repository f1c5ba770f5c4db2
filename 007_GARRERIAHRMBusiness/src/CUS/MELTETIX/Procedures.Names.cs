// Names that GARRERIA.HRMBusiness.CUS.MELTETIX.MELTETIX_Book_Ticket_Flight.cs read as Procedures.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class Procedures
	{
		public const string Get_Data_Tym_Table = "Get_Data_Tym_Table";
		public const string Get_Empty_Data = "Get_Empty_Data";
		public const string Get_Total_Green_In_Table = "Get_Total_Green_In_Table";
	}
}

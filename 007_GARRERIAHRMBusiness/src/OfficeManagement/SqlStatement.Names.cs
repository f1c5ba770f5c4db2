// Names that Ofm_Meeting_Room_Register.ChangingAndHistory.cs read as SqlStatement.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class SqlStatement
	{
		public const string HRMBusiness_OfficeManagement_Ofm_Meeting_Room_Register_Changing_of_Meeting_Room_IdFilter = "HRMBusiness_OfficeManagement_Ofm_Meeting_Room_Register_Changing_of_Meeting_Room_IdFilter";
	}
}

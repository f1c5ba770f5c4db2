// Names that Ofm_Meeting_Room_Register.ConfirmMail.cs read as Ofm.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Ofm
	{
		public static class EMPLOYEE_ID
		{
			public const string FieldName = "EMPLOYEE_ID";
		}
	}
}

// Names that Ofm_Meeting_Room_Register.ConfirmMail.cs read as Ofm_User.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Ofm_User
	{
		public static class EMAIL
		{
			public const string FieldName = "EMAIL";
		}
		public static class USER_NAME
		{
			public const string FieldName = "USER_NAME";
		}
	}
}

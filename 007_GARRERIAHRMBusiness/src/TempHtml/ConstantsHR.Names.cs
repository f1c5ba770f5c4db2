// Names that Rpt_MELTETIX_Service_Other.cs read as ConstantsHR.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class ConstantsHR
	{
		public const string FIELD_DIVISION_IN_HTML = "FIELD_DIVISION_IN_HTML";
		public const string FIELD_EMPLOYEE_NAME_VN = "FIELD_EMPLOYEE_NAME_VN";
		public const string FIELD_MELTETIX_STATUS = "FIELD_MELTETIX_STATUS";
		public const string FIELD_PRESENT_ADDRESS_VN = "FIELD_PRESENT_ADDRESS_VN";
		public const string FIELD_PRONOUNCE = "FIELD_PRONOUNCE";
		public const string FIELD_PR_KEY = "FIELD_PR_KEY";
		public const string FIELD_STATUS_PHE_DUYET = "FIELD_STATUS_PHE_DUYET";
		public static class ImageFingerStamp
		{
			public const string Approved = "Approved";
			public const string Cancel = "Cancel";
			public const string Checked = "Checked";
			public const string User_Check = "User_Check";
			public const string Waitting = "Waitting";
		}
	}
}

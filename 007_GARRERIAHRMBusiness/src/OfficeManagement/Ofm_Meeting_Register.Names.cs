// Names that Ofm_Meeting_Room_Register.ConfirmMail.cs read as Ofm_Meeting_Register.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Ofm_Meeting_Register
	{
		public static class EXT_MEETING_DATE
		{
			public const string FieldName = "EXT_MEETING_DATE";
		}
		public static class HLP_MEETING_DATE
		{
			public const string FieldName = "HLP_MEETING_DATE";
		}
		public static class MEETING_CONTENT
		{
			public const string FieldName = "MEETING_CONTENT";
		}
		public static class MEETING_DATE
		{
			public const string FieldName = "MEETING_DATE";
		}
		public static class MEETING_ID
		{
			public const string FieldName = "MEETING_ID";
		}
		public static class MEETING_TITLE
		{
			public const string FieldName = "MEETING_TITLE";
		}
		public static class NOTE
		{
			public const string FieldName = "NOTE";
		}
		public static class STATUS
		{
			public const string FieldName = "STATUS";
		}
		public static class U_STAMP
		{
			public const string FieldName = "U_STAMP";
		}
	}
}

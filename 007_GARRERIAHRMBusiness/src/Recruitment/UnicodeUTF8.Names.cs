// Names that Rpt_Hr_Re_Request_Print.cs, TypePlan.cs read as UnicodeUTF8.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class UnicodeUTF8
	{
		public const string FR_HRT_RE_REQUEST = "FR_HRT_RE_REQUEST";
		public const string FT_guid_empty = "FT_guid_empty";
		public const string c_na = "c_na";
		public const string co_description = "";
		public const string co_key = "co_key";
		public const string co_pk = "co_pk";
		public const string m_string = "m_string";
	}
}

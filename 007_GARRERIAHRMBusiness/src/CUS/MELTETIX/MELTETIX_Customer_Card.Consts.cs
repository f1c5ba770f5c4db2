// Members that MELTETIX_Customer_Card reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	public partial class MELTETIX_Customer_Card
	{
		public const string CHUC_VU = "CHUC_VU";
		public const string CH_ID = "CH_ID";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string HEN_LAN_SAU = "HEN_LAN_SAU";
		public const string LVL_1 = "LVL_1";
		public const string MAINID = "MAINID";
		public const string MENUID = "MENUID";
		public const string MO_TA = "MO_TA";
		public const string MUA_BAN_HANG = "MUA_BAN_HANG";
		public const string NAMECOLUMN = "NAMECOLUMN";
		public const string NGAY = "NGAY";
		public const string ORG_LV = "ORG_LV";
		public const string PROMPT = "PROMPT";
		public const string RESULT = "RESULT";
		public const string P_MELTETIX_Customer_Card = "P_MELTETIX_Customer_Card";
		public const string SDT_LIEN_HE = "SDT_LIEN_HE";
		public const string SDT_PHU = "SDT_PHU";
		public const string TEN_DAY_DU = "TEN_DAY_DU";
		public const string TINH_TRANG = "TINH_TRANG";
		public const string TINH_TRANG_NV = "TINH_TRANG_NV";
		public const string VIEC_CAN_LAM_TIEP = "VIEC_CAN_LAM_TIEP";
	}
}

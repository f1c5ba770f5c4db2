// Names that Hr_Request_Claim_Overtime_Detail.cs read as TempTS.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class TempTS
	{
		public const string Form_Duyet_OT = "Form_Duyet_OT";
		public const string Form_Huy_Dang_ky_OT = "Form_Huy_Dang_ky_OT";
		public const string Form_Huy_OT = "Form_Huy_OT";
		public const string Form_Huy_phe_duyet_OT = "Form_Huy_phe_duyet_OT";
		public const string Form_Phe_Duyet_OT = "Form_Phe_Duyet_OT";
	}
}

// Names that Hr_Recruitment_Recommendation_New.cs read as hr_recruitment_programmer_status_service.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class hr_recruitment_programmer_status_service
	{
		public const string str_Dang_Tuyen_Dung_ID = "str_Dang_Tuyen_Dung_ID";
		public const string str_Xin_Phep_Tuyen_Dung_ID = "str_Xin_Phep_Tuyen_Dung_ID";
	}
}

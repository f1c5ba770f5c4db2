// Names that Hr_Employee_Address_New.cs reads as DanhMuc.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DanhMuc
    {
        public const string COMMUNES = "COMMUNES";
        public const string HR_DIEM_LAMVIEC = "HR_DIEM_LAMVIEC";
        public const string HR_ORGANIZATION_BUSINESS = "HR_ORGANIZATION_BUSINESS";
        public const string NHOMMAU = "NHOMMAU";
        public const string PROVINCE = "PROVINCE";
        public const string PR_ORGANIZATION = "PR_ORGANIZATION";
        public const string RACE = "RACE";
    }
}

// Names that Hr_Employee_Contract_Appendix_Full.cs, Hr_Employee_Images.cs, Hr_Employee_Infor.4.cs ... read as GARRERIACustomer.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIACustomer
    {
        public const string CALDENIX_VIETNAM = "CALDENIX_VIETNAM";
        public const string CongTyTNHHToaNhaThuongMaiAlroTor = "CongTyTNHHToaNhaThuongMaiAlroTor";
        public const string ORGANIZATION_SEQUENCE = "ORGANIZATION_SEQUENCE";
        public const string Tellarix = "Tellarix";
    }
}

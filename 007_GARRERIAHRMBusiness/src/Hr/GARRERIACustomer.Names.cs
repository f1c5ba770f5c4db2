// Names that Hr_Employee_Contract_Appendix_Full.cs, Hr_Employee_Images.cs, Hr_Employee_Infor.CheckBusinessRules.cs ... read as GARRERIACustomer.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIACustomer
    {
        public const int CALDENIX_VIETNAM = 0;
        public const int CongTyTNHHToaNhaThuongMaiAlroTor = 0;
        public const int ORGANIZATION_SEQUENCE = 0;
        public const int Tellarix = 0;
    }
}

// Names that Crm_Employee_Contract_Rate.cs reads as GARRERIA.HRMBusiness.HR.Dm_Contract_Pay.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Contract_Pay
    {
        public const string CODE = "CODE";
        public const string CONTRACTPAYID = "CONTRACTPAYID";
    }
}

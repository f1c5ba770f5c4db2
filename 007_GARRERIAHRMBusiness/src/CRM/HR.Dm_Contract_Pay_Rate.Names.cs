// Names that Crm_Employee_Contract_Rate.cs reads as GARRERIA.HRMBusiness.HR.Dm_Contract_Pay_Rate.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Contract_Pay_Rate
    {
        public const string CONTRACTPAYID = "CONTRACTPAYID";
        public const string CONTRACTPAYRATEID = "CONTRACTPAYRATEID";
    }
}

// Names that Hr_Employee_Contract_Exp_View.cs reads as DatetimeSql.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DatetimeSql
    {
        public const string True = "True";
    }
}

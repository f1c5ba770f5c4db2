// Crm_Customer_Contract_Pay.cs names the parameter of a column with FieldInfoHelper.GetQParram(column).
namespace GARRERIA.HRMBusiness.CRM
{
    internal static class FieldInfoHelper
    {
        public static string GetQParram(string column) { return column; }
    }
}

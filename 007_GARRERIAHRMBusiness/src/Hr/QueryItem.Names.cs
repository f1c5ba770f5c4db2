// Names that Hr_Employee_Contract.3.cs reads as QueryItem.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class QueryItem
    {
        public const string Hr_Employee_Contract_LOADEMPTY = "Hr_Employee_Contract_LOADEMPTY";
    }
}

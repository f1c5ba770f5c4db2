// Names that Hr_Employee_Training.cs reads as Orders.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Orders
    {
        public const string COUNTRY_SORT_FIELD = "COUNTRY_SORT_FIELD";
    }
}

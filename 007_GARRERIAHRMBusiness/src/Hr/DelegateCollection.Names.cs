// Names that Hr_Employee_Cerfitication.cs reads as DelegateCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DelegateCollection
    {
        public const string EMPLOYEE_TRAIN_PASS = "EMPLOYEE_TRAIN_PASS";
    }
}

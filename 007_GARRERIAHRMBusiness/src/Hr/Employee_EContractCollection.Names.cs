// Names that Hr_Employee_EContract.cs reads as Employee_EContractCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Employee_EContractCollection
    {
        public const string Send_Remember = "Send_Remember";
    }
}

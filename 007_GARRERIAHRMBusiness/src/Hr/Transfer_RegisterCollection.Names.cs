// Names that Hr_Employee_EContract.cs reads as Transfer_RegisterCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Transfer_RegisterCollection
    {
        public const string HR_TRANSFER_REGISTER = "HR_TRANSFER_REGISTER";
    }
}
